using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace OrienteeringStation
{
    public partial class StartForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Closing hides every item, and Opening shows only the items that fit the current
        /// selection, so each opening starts with all items hidden.
        /// </summary>
        private void MenuStripList3_Closed(object sender, System.Windows.Forms.ToolStripDropDownClosedEventArgs e)
        {
            CreateRowSettings.Visible = false;
            AddItemSettings.Visible = false;
            EditRowSettings.Visible = false;
            EditItemSettings.Visible = false;
            SettingsRow1.Visible = false;
            Comment.Visible = false;
            SettingsRow2.Visible = false;
            DeleteRowSettings.Visible = false;
            ClearItemSettings.Visible = false;
        }
        /// <summary>
        /// With one cell selected, the full set is shown, and the KP-only items appear only on KP
        /// columns. With several cells selected, row editing appears only for one row across
        /// several columns, and clearing only when COMMAND is not among the selected columns. With
        /// no selection, nothing is made visible.
        /// </summary>
        private void MenuStripList3_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (dataGridView3.SelectedCells.Count == 1)
            {
                var coll = dataGridView3.SelectedCells[0].OwningColumn.HeaderText;
                if (coll.Contains("KP"))
                {
                    AddItemSettings.Visible = true;
                    ClearItemSettings.Visible = true;
                    SettingsRow1.Visible = true;
                    Comment.Visible = true;
                }

                CreateRowSettings.Visible = true;
                EditRowSettings.Visible = true;
                EditItemSettings.Visible = true;
                SettingsRow2.Visible = true;
                DeleteRowSettings.Visible = true;
                e.Cancel = false;
            }
            else if (dataGridView3.SelectedCells.Count > 1)
            {
                int countRows = 0;
                int countCol = 0;
                List<int> rowIndex = new List<int>();
                List<string> headColl = new List<string>();
                for (int i = 0; i < dataGridView3.SelectedCells.Count; i++)
                    if (!rowIndex.Contains(dataGridView3.SelectedCells[i].RowIndex))
                    {
                        countRows++;
                        rowIndex.Add(dataGridView3.SelectedCells[i].RowIndex);
                    }
                for (int i = 0; i < dataGridView3.SelectedCells.Count; i++)
                    if (!headColl.Contains(dataGridView3.SelectedCells[i].OwningColumn.HeaderText))
                    {
                        countCol++;
                        headColl.Add(dataGridView3.SelectedCells[i].OwningColumn.HeaderText);
                    }
                if (countRows == 1 & countCol > 1)
                {
                    EditRowSettings.Visible = true;
                }
                if (!headColl.Contains("COMMAND")) ClearItemSettings.Visible = true;

                CreateRowSettings.Visible = true;
                SettingsRow2.Visible = true;
                DeleteRowSettings.Visible = true;
                e.Cancel = false;
            }
        }
        /// <summary>
        /// Empties each selected cell in the settings table, one UPDATE per cell, then reloads the
        /// grid.
        /// </summary>
        private void ClearItemSettings_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < dataGridView3.SelectedCells.Count; i++)
            {
                int index_row = dataGridView3.SelectedCells[i].RowIndex;
                string index_column = dataGridView3.SelectedCells[i].OwningColumn.HeaderText;
                // The column name comes from the header text; only the id is bound as a parameter.
                command.CommandText = $"UPDATE settings SET '{index_column}' = '' WHERE Id = @id;";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", dataGridView3.Rows[index_row].Cells["Id"].Value.ToString());
                command.ExecuteNonQuery();
                command.Parameters.Clear();
            }
            loadData3();
            dataGridView3.ClearSelection();
        }
        /// <summary>
        /// Inserts an empty KP cell at the selected position of the row and saves the whole row.
        /// </summary>
        private void AddItemSettings_Click(object sender, System.EventArgs e)
        {
            int index_row = dataGridView3.SelectedCells[0].RowIndex;
            string index_columnText = dataGridView3.SelectedCells[0].OwningColumn.HeaderText;
            int index_column = dataGridView3.SelectedCells[0].ColumnIndex;
            // If the row's last column is already filled, a new KP column is added first so the
            // shift does not drop the last value. With two non-KP columns, ColumnCount - 1 is the
            // next KP number; for example, Id, COMMAND and KP1..KP4 give 6 columns, so KP5 is
            // added.
            if (dataGridView3.Rows[index_row].Cells[dataGridView3.ColumnCount - 1].Value.ToString() != "")
            {
                command.CommandText = "ALTER TABLE settings ADD KP" + (dataGridView3.ColumnCount - 1).ToString() + " TEXT NULL";
                command.ExecuteNonQuery();
                loadData3();
            }
            // Values shift one column right, from the end down to the selected column, which is
            // left empty. For example, KP1..KP4 = a, b, c, "" with KP2 selected become a, "", b,
            // c.
            for (int i = dataGridView3.ColumnCount - 1; i > index_column; i--)
            {
                dataGridView3.Rows[index_row].Cells[i].Value = dataGridView3.Rows[index_row].Cells[i - 1].Value.ToString();
                dataGridView3.Rows[index_row].Cells[i - 1].Value = "";
            }
            string kp_list = "UPDATE settings SET";
            command.Parameters.Clear();
            // Starts at index 2 to skip the two non-KP columns. Every KP column of the row is
            // written back, each bound to a parameter named after its header.
            for (int i = 2; i < dataGridView3.ColumnCount; i++)
            {
                string kp = dataGridView3.Columns[i].HeaderText;
                kp_list += (i == 2 ? " " : ", ") + kp + " = @" + kp;
                command.Parameters.AddWithValue("@" + kp, dataGridView3.Rows[index_row].Cells[i].Value.ToString());
            }
            kp_list += " WHERE Id = @id";
            command.Parameters.AddWithValue("@id", dataGridView3.Rows[index_row].Cells["Id"].Value.ToString());
            command.CommandText = kp_list;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
            loadData3();
            dataGridView3.ClearSelection();
            // The cell is selected again by header text because the reload replaces the grid's
            // cells.
            dataGridView3.Rows[index_row].Cells[index_columnText].Selected = true;
        }
        private void общиеНатройкиToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Form form = new SettingsForm();
            form.Owner = this;
            form.Show();
        }
        /// <summary>
        /// Colours markers in the text: "NUMBER:" plus the next 4 characters in orange, "#" plus 3
        /// in red, and "•" plus 6 in red. The user's selection is restored at the end so the typing
        /// position stays the same.
        /// </summary>
        private void richTextBox1_TextChanged(object sender, System.EventArgs e)
        {
            int selectionStart = richTextBox1.SelectionStart, selectionLength = richTextBox1.SelectionLength;
            string s = "NUMBER:";
            for (int ix = 0; ix <= richTextBox1.Text.Length - s.Length; ix += s.Length)
            {
                ix = richTextBox1.Text.IndexOf(s, ix);

                if (ix < 0)
                    break;

                // Highlight this part of text
                richTextBox1.SelectionStart = ix;
                richTextBox1.SelectionLength = s.Length + 4;
                richTextBox1.SelectionColor = System.Drawing.Color.Orange;
            }
            s = "#";
            for (int ix = 0; ix <= richTextBox1.Text.Length - s.Length; ix += s.Length)
            {
                ix = richTextBox1.Text.IndexOf(s, ix);

                if (ix < 0)
                    break;

                // Highlight this part of text
                richTextBox1.SelectionStart = ix;
                richTextBox1.SelectionLength = s.Length + 3;
                richTextBox1.SelectionColor = System.Drawing.Color.Red;
            }
            s = "•";
            for (int ix = 0; ix <= richTextBox1.Text.Length - s.Length; ix += s.Length)
            {
                ix = richTextBox1.Text.IndexOf(s, ix);

                if (ix < 0)
                    break;

                // Highlight this part of text
                richTextBox1.SelectionStart = ix;
                richTextBox1.SelectionLength = s.Length + 6;
                richTextBox1.SelectionColor = System.Drawing.Color.Red;
            }
            richTextBox1.Select(selectionStart, selectionLength);
        }
        private void dataGridView1_DoubleClick(object sender, System.EventArgs e)
        {

        }
        private void UserDelete_Click(object sender, System.EventArgs e)
        {
            // Works only on the second tab and when a connection is open.
            if (tabControl1.SelectedIndex == 1 && SqlConnection != null)
            {
                deleteDGV(ref dataGridView2);
            }
        }
        /// <summary>
        /// Rows are counted by distinct row index, so several cells in one row count as one row.
        /// One row is confirmed by number and name; several rows list all numbers and names. Each
        /// confirmed row is deleted from users by NUMBER.
        /// </summary>
        private void deleteDGV(ref System.Windows.Forms.DataGridView DGV)
        {
            int countRows = 0;
            List<int> rowIndex = new List<int>();
            for (int i = 0; i < DGV.SelectedCells.Count; i++)
                if (!rowIndex.Contains(DGV.SelectedCells[i].RowIndex))
                {
                    countRows++;
                    rowIndex.Add(DGV.SelectedCells[i].RowIndex);
                }
            if (DGV.SelectedCells.Count > 0 && countRows == 1)
            {
                string NumberSelected = DGV.Rows[DGV.SelectedCells[0].RowIndex].Cells["Number"].Value.ToString();
                string NameSelected = DGV.Rows[DGV.SelectedCells[0].RowIndex].Cells["Name"].Value.ToString();
                if (System.Windows.Forms.MessageBox.Show("Вы хотите удалить результат учасника?\n\nНомер:\t " + NumberSelected + "\nИмя:\t " + NameSelected,
                "Удаление", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    command.CommandText = "DELETE FROM users WHERE NUMBER = @number;";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@number", NumberSelected);
                    command.ExecuteNonQuery();
                    command.Parameters.Clear();
                    loadData2();
                }
            }
            else if (DGV.SelectedCells.Count > 0 && countRows > 1)
            {
                string message = "Вы хотите удалить результаты учасников?\n\nНомера:\t";
                string NumberSelected = "";
                string NameSelected = "";
                // The confirmation list is built from the last selected row back to the first.
                for (int i = countRows - 1; i >= 0; i--)
                {
                    string NumberSelected_ = DGV.Rows[rowIndex[i]].Cells["Number"].Value.ToString();
                    string NameSelected_ = DGV.Rows[rowIndex[i]].Cells["Name"].Value.ToString();
                    NumberSelected = NumberSelected + NumberSelected_ + ", ";
                    NameSelected = NameSelected + NameSelected_ + ", ";
                }
                // The trailing ", " is replaced by a full stop, so "12, 7, " becomes "12, 7.".
                NumberSelected = NumberSelected.Remove(NumberSelected.Length - 2, 2) + ".";
                NameSelected = NameSelected.Remove(NameSelected.Length - 2, 2) + ".";
                message = message + NumberSelected + "\n\nИмена:\t" + NameSelected;
                if (System.Windows.Forms.MessageBox.Show(message, "Удаление",
                System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    for (int i = 0; i < countRows; i++)
                    {
                        var NumberSelected_ = DGV.Rows[rowIndex[i]].Cells["Number"].Value.ToString();
                        command.CommandText = "DELETE FROM users WHERE NUMBER = @number;";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@number", NumberSelected_);
                        command.ExecuteNonQuery();
                        command.Parameters.Clear();
                    }
                    loadData2();
                }
            }
        }
        /// <summary>
        /// UpdateDGW3 is set and saved only when rows were actually deleted.
        /// </summary>
        private void DeleteRows()
        {
            if (SqlConnection != null && DeleteSelectedRows(dataGridView3, "settings", "Id", "COMMAND"))
            {
                loadData3();
                Properties.Settings.Default.UpdateDGW3 = true;
                Properties.Settings.Default.Save();
            }
        }
        private void DeleteRowSettings_Click(object sender, System.EventArgs e)
        {
            DeleteRows();
        }
        private void DeleteRow_Click(object sender, System.EventArgs e)
        {
            if (SqlConnection != null && DeleteSelectedRows(dataGridView1, "result", "NUMBER", "NAME"))
            {
                loadData();
            }
        }
        /// <summary>
        /// Returns false when nothing is selected or the user declines, and true after the deletes
        /// run. The table and key names go into the SQL text; key also names the grid column the
        /// value is read from, and caption names the column shown in the prompt.
        /// </summary>
        private bool DeleteSelectedRows(System.Windows.Forms.DataGridView DGV, string table, string key, string caption)
        {
            List<int> rowIndex = new List<int>();
            for (int i = 0; i < DGV.SelectedCells.Count; i++)
                if (!rowIndex.Contains(DGV.SelectedCells[i].RowIndex))
                    rowIndex.Add(DGV.SelectedCells[i].RowIndex);
            if (rowIndex.Count == 0)
                return false;
            string names = "";
            for (int i = 0; i < rowIndex.Count; i++)
                names += (i > 0 ? ", " : "") + DGV.Rows[rowIndex[i]].Cells[caption].Value.ToString();
            if (System.Windows.Forms.MessageBox.Show("Вы хотите удалить строки?\n\n" + names + ".", "Удаление",
                System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes)
                return false;
            for (int i = 0; i < rowIndex.Count; i++)
            {
                command.CommandText = "DELETE FROM " + table + " WHERE " + key + " = @key;";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@key", DGV.Rows[rowIndex[i]].Cells[key].Value.ToString());
                command.ExecuteNonQuery();
                command.Parameters.Clear();
            }
            return true;
        }
        private void CreateRowSettings_Click(object sender, System.EventArgs e)
        {
            if (SqlConnection != null)
            {
                // The new row starts with an empty COMMAND. After the reload, the last grid row is
                // taken to be the inserted one and made current.
                command.CommandText = "INSERT INTO settings (COMMAND) VALUES ('');";
                command.ExecuteNonQuery();
                loadData3();
                dataGridView3.ClearSelection();
                dataGridView3.CurrentCell = dataGridView3.Rows[dataGridView3.Rows.Count - 1].Cells["COMMAND"];
                Properties.Settings.Default.UpdateDGW3 = true;
                Properties.Settings.Default.Save();
            }
        }
        private void MenuStripList2_Closed(object sender, System.Windows.Forms.ToolStripDropDownClosedEventArgs e)
        {
            CreateUsers.Visible = false;
            nonUsed.Visible = false;
            EditItemUser.Visible = false;
            EditRowUser.Visible = false;
            DeleteRowUser.Visible = false;
            EditUsers.Visible = false;
        }
        /// <summary>
        /// STATUS and STATION MARKER columns get EditUsers instead of the single-item editor. With
        /// several rows selected, EditUsers appears only when a single such column is selected.
        /// </summary>
        private void MenuStripList2_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (dataGridView2.SelectedCells.Count == 1)
            {
                var coll = dataGridView2.SelectedCells[0].OwningColumn.HeaderText;
                if (coll.Contains("STATION MARKER") || coll.Contains("STATUS"))
                {
                    EditUsers.Visible = true;
                }
                else
                {
                    EditItemUser.Visible = true;
                }

                EditRowUser.Visible = true;
                CreateUsers.Visible = true;
                DeleteRowUser.Visible = true;
                e.Cancel = false;
            }
            else if (dataGridView2.SelectedCells.Count > 1)
            {
                int countRows = 0;
                int countCol = 0;
                List<int> rowIndex = new List<int>();
                List<string> headColl = new List<string>();
                for (int i = 0; i < dataGridView2.SelectedCells.Count; i++)
                    if (!rowIndex.Contains(dataGridView2.SelectedCells[i].RowIndex))
                    {
                        countRows++;
                        rowIndex.Add(dataGridView2.SelectedCells[i].RowIndex);
                    }
                for (int i = 0; i < dataGridView2.SelectedCells.Count; i++)
                    if (!headColl.Contains(dataGridView2.SelectedCells[i].OwningColumn.HeaderText))
                    {
                        countCol++;
                        headColl.Add(dataGridView2.SelectedCells[i].OwningColumn.HeaderText);
                    }
                if (countRows == 1 & countCol > 1)
                {
                    EditRowUser.Visible = true;
                }
                else if (countRows > 1 & countCol == 1)
                {
                    if (headColl.Contains("STATION MARKER") || headColl.Contains("STATUS"))
                    {
                        EditUsers.Visible = true;
                    }
                }
                DeleteRowUser.Visible = true;
                CreateUsers.Visible = true;
                e.Cancel = false;
            }
        }
        /// <summary>
        /// Double-clicks on header cells and on the STATUS and STATION MARKER columns do not open
        /// the row editor.
        /// </summary>
        private void dataGridView2_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                var coll = dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.HeaderText;
                if (coll != "STATUS" && coll != "STATION MARKER")
                {
                    Form form = new EditRowUser();
                    form.Owner = this;
                    form.Show();
                }
            }
        }
        private void dataGridView3_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Delete)
            {
                DeleteRows();
            }
        }
        private void dataGridView1_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // ColumnIndex -1 (the row header) is accepted, and column-header clicks are not. This
            // works only on the first tab. The editor is given the first selected cell's row and
            // column.
            if (e.ColumnIndex >= -1 && e.RowIndex >= 0 && tabControl1.SelectedIndex == 0)
            {
                LastClickCell[0] = dataGridView1.SelectedCells[0].RowIndex;
                LastClickCell[1] = dataGridView1.SelectedCells[0].ColumnIndex;
                Form form = new EditRowResult();
                form.Owner = this;
                form.Show();
            }
        }
        /// <summary>
        /// Counts rows whose TIME parses to later than midnight; empty or unparsable times are
        /// skipped. With no connection the count is 0.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, System.Windows.Forms.DataGridViewBindingCompleteEventArgs e)
        {
            int i = 0;
            if (SqlConnection != null)
            {
                for (int ix = 0; ix < dataGridView1.Rows.Count; ix++)
                {
                    try
                    {
                        if (DateTime.Parse(dataGridView1.Rows[ix].Cells["TIME"].Value.ToString()) > DateTime.Parse("00:00:00.00"))
                        {
                            i++;
                        }
                    }
                    catch
                    {

                    }
                }
            }
            label32.Text = i.ToString();
        }
        /// <summary>
        /// The menu item's text is parsed with bool.Parse. The column of the first selected cell
        /// decides which field is written for every selected cell, one UPDATE per cell. Only STATUS
        /// changes are followed by updateRegisers.
        /// </summary>
        private void trueToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            var itm = sender as System.Windows.Forms.ToolStripMenuItem;
            var headerCell = dataGridView2.Columns[dataGridView2.SelectedCells[0].ColumnIndex].HeaderText;
            var value = bool.Parse(itm.Text);
            if (headerCell == "STATUS")
            {
                for (int i = 0; i < dataGridView2.SelectedCells.Count; i++)
                {
                    int rowIndex = dataGridView2.SelectedCells[i].RowIndex;
                    if (value)
                        dataGridView2.Rows[rowIndex].Cells["STATUS"].Value = true;
                    else
                        dataGridView2.Rows[rowIndex].Cells["STATUS"].Value = false;
                    command.CommandText = "UPDATE users SET STATUS = @value WHERE NUMBER = @number";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@value", dataGridView2.Rows[rowIndex].Cells["STATUS"].Value?.ToString() ?? "");
                    command.Parameters.AddWithValue("@number", dataGridView2.Rows[rowIndex].Cells["NUMBER"].Value.ToString());
                    command.ExecuteNonQuery();
                    command.Parameters.Clear();
                }
                updateRegisers();
            }
            else if (headerCell == "STATION MARKER")
            {
                for (int i = 0; i < dataGridView2.SelectedCells.Count; i++)
                {
                    int rowIndex = dataGridView2.SelectedCells[i].RowIndex;
                    if (value)
                        dataGridView2.Rows[rowIndex].Cells["STATION MARKER"].Value = true;
                    else
                        dataGridView2.Rows[rowIndex].Cells["STATION MARKER"].Value = false;
                    // The column name contains a space, so it is bracketed.
                    command.CommandText = "UPDATE users SET [STATION MARKER] = @value WHERE NUMBER = @number";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@value", dataGridView2.Rows[rowIndex].Cells["STATION MARKER"].Value?.ToString() ?? "");
                    command.Parameters.AddWithValue("@number", dataGridView2.Rows[rowIndex].Cells["NUMBER"].Value.ToString());
                    command.ExecuteNonQuery();
                    command.Parameters.Clear();
                }
            }
        }
        private void EditItemSettings_Click(object sender, System.EventArgs e)
        {
            // false opens the editor in single-cell mode.
            Form form = new EditSettings(false);
            form.Owner = this;
            form.Show();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
