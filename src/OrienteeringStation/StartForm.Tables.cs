/*
 * Handles the main window's grids: results in dataGridView1 (tab 0), the users list in
 * dataGridView2 (tab 1) and distance settings in dataGridView3 (tab 2). Edits go through the
 * shared SQLite command field, whose parameters are cleared around each use, and then the affected
 * grid is reloaded with loadData, loadData2 or loadData3. The column offsets treat the first six
 * result columns as fixed, followed by KP1..KPn, and the first two settings columns as coming
 * before their KPs. The users grid can expand a team row into member rows marked INFO "-". It
 * shares the search state DGVCells, SearchIndex and SelectionChangedDGV2 with SearchDGV2.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
namespace OrienteeringStation
{
    public partial class StartForm : Form
    {
        /// <summary>
        /// Builds the context menu from the current selection. Both selection branches set e.Cancel
        /// to false so the menu opens, and with no selected cell nothing is made visible.
        /// </summary>
        private void MenuStripList1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {       
            // For a single cell, a header containing "KP" (a substring match) allows edit, insert,
            // delete and clear. RESULT and TIME cells allow edit only. Any cell allows row reload,
            // row edit and split printing.
            if(dataGridView1.SelectedCells.Count == 1)
            {
                string headerTex = dataGridView1.SelectedCells[0].OwningColumn.HeaderText;
                if (headerTex.Contains("KP"))
                {
                    EditItem.Visible = true;

                    InsertData.Visible = true;
                    DeleteData.Visible = true;
                    ClearData.Visible = true;
                }
                else if (headerTex.Contains("RESULT"))
                {
                    EditItem.Visible = true;
                }
                else if (headerTex.Contains("TIME"))
                {
                    EditItem.Visible = true;
                }
                ReloadRow.Visible = true;
                EditRow.Visible = true;
                PrintSplits.Visible = true;
                e.Cancel = false;
            }
            else if(dataGridView1.SelectedCells.Count > 1)
            {
                // For several cells, distinct rows and distinct column headers are counted to tell
                // a row selection from a column selection. Example: three cells of one row give 1
                // row and 3 columns, which shows EditRow. TIME in four rows gives 4 rows and 1
                // column, which shows SummTime.
                int index_row = 0;
                int index_column = 0;
                List<int> indexes_row = new List<int>();
                List<string> indexes_column = new List<string>();
                for (int i = 0; i < dataGridView1.SelectedCells.Count; i++)
                {
                    if (!indexes_row.Contains(dataGridView1.SelectedCells[i].RowIndex))
                    {
                        index_row++;
                        indexes_row.Add(dataGridView1.SelectedCells[i].RowIndex);
                    }
                };
                for (int i = 0; i < dataGridView1.SelectedCells.Count; i++)
                {
                    if (!indexes_column.Contains(dataGridView1.SelectedCells[i].OwningColumn.HeaderText))
                    {
                        index_column++;
                        indexes_column.Add(dataGridView1.SelectedCells[i].OwningColumn.HeaderText);
                    }
                };
                
                if (index_row == 1 & index_column > 1)
                {
                    EditRow.Visible = true;
                    ReloadRow.Visible = true;
                    e.Cancel = false;
                }
                else if (index_row > 1 & index_column == 1)
                {
                    if (indexes_column.Contains("TIME"))
                    {
                        SummTime.Visible = true;
                    }
                }
                ReloadRow.Visible = true;
                

                // DeleteRow is offered only when whole rows are selected, not just cells.
                if (dataGridView1.SelectedRows.Count > 0)
                {
                   DeleteRow.Visible = true;
                }
                // Clearing is offered only when none of the six named columns is in the selection,
                // so those columns are never blanked from a multi-cell selection.
                if (!indexes_column.Contains("NUMBER") & !indexes_column.Contains("NAME") & !indexes_column.Contains("UID") & !indexes_column.Contains("GROUP") & !indexes_column.Contains("TIME") & !indexes_column.Contains("RESULT"))
                {
                    ClearData.Visible = true;    
                }
                PrintSplits.Visible = true;
                e.Cancel = false;
            } 

        }
        /// <summary>
        /// Hides every item again, so the next Opening starts from an all-hidden menu and shows
        /// only what that selection allows.
        /// </summary>
        private void MenuStripList1_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            DeleteRow.Visible = false;
            ReloadRow.Visible = false;
            EditItem.Visible = false;
            SummTime.Visible = false;
            EditRow.Visible = false;
            PrintSplits.Visible = false;
            InsertData.Visible = false;
            DeleteData.Visible = false;
            ClearData.Visible = false;
        }
        /// <summary>
        /// A press on a cell outside the selection, without Ctrl, makes that cell the only
        /// selection, so the context menu acts on the cell under the pointer. A press inside the
        /// selection keeps a multi-cell selection intact.
        /// </summary>
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 & e.ColumnIndex >= 0)
                {
                    if (!dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected & (!((Control.ModifierKeys & Keys.Control) == Keys.Control)))
                    {
                        dataGridView1.ClearSelection();
                        dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Adds up the non-empty selected cells as TimeSpan values and appends the total to the
        /// result log.
        /// </summary>
        private void SummTime_Click(object sender, EventArgs e)
        {
            TimeSpan sum = TimeSpan.Zero;
            for (int i = 0; i < dataGridView1.SelectedCells.Count; i++)
            {
                string time = dataGridView1.SelectedCells[i].Value.ToString();
                if (time != "")
                {
                    sum = sum.Add(TimeSpan.Parse(time));
                }
            }
            // Hours come from TotalHours, so a total of a day or more is not wrapped. Example:
            // 1:30:00 and 0:45:10.5 give 02:15:10.50, and 20:00:00 plus 6:00:00 gives 26:00:00.00.
            richTextBox1.Text += "\nСумма времени: " + ((int)sum.TotalHours).ToString("00") + sum.ToString(@"\:mm\:ss\.ff");
        }

        private void EditItem_Click(object sender, EventArgs e)
        {
            EditItemResult resultform = new EditItemResult();
                
            resultform.Owner = this;
            resultform.Show();
                
            
        }

        /// <summary>
        /// Opens a gap at the selected KP cell by moving it and every later KP of the row one
        /// column to the right, then writes the row back.
        /// </summary>
        private void InsertData_Click(object sender, EventArgs e)
        {

            int index_row = dataGridView1.SelectedCells[0].RowIndex;
            string index_columnText = dataGridView1.SelectedCells[0].OwningColumn.HeaderText;
            int index_column = dataGridView1.SelectedCells[0].ColumnIndex;

            // When the row's last column is already filled, a new KP column is added first so the
            // shift has room. With six fixed columns and n KPs it is named KP(n+1); for example, 9
            // columns give KP4.
            if (dataGridView1.Rows[index_row].Cells[dataGridView1.ColumnCount - 1].Value.ToString() != "")
            {      
                command.CommandText = "ALTER TABLE result ADD KP" + (dataGridView1.ColumnCount - 5).ToString() + " TEXT NULL";
                command.ExecuteNonQuery();
                loadData();
            }

            // Walks from the last column back to the selected one, so each value is copied before
            // it is overwritten. Example: KP1=a, KP2=b, empty KP3, inserting at KP1 gives an empty
            // KP1, KP2=a and KP3=b.
            for (int i = dataGridView1.ColumnCount - 1; i > index_column; i--)
            {
                dataGridView1.Rows[index_row].Cells[i].Value = dataGridView1.Rows[index_row].Cells[i-1].Value.ToString();
                dataGridView1.Rows[index_row].Cells[i - 1].Value = "";
            }
            // The shift changed only grid cells, so UpdateRow saves every KP of the row before the
            // reload. The cell is then selected again by header text rather than by the stored
            // column index.
            UpdateRow(index_row);
            loadData();
            dataGridView1.ClearSelection();
            dataGridView1.Rows[index_row].Cells[index_columnText].Selected = true;
        }

        /// <summary>
        /// Blanks each selected cell in the database, finding the row by NUMBER and the column by
        /// its header text, and reloads the grid once after all the updates.
        /// </summary>
        private void ClearData_Click(object sender, EventArgs e)
        {
            for (int i=0; i < dataGridView1.SelectedCells.Count; i++)
            {
                int index_row = dataGridView1.SelectedCells[i].RowIndex;
                string index_column = dataGridView1.SelectedCells[i].OwningColumn.HeaderText;
                command.CommandText = $"UPDATE result SET '{index_column}' = '' WHERE NUMBER = @number;";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@number", dataGridView1.Rows[index_row].Cells["NUMBER"].Value.ToString());
                command.ExecuteNonQuery();
                command.Parameters.Clear();
           }
            loadData();
            dataGridView1.ClearSelection();
        }

        /// <summary>
        /// Removes the selected KP from its row by moving every later value one column left, which
        /// leaves the last column empty. Example: KP1=a, KP2=b, KP3=c, deleting at KP1 gives b, c
        /// and an empty KP3.
        /// </summary>
        private void DeleteData_Click(object sender, EventArgs e)
        {
            try
            {
                int index_row = dataGridView1.SelectedCells[0].RowIndex;
                string index_column = dataGridView1.SelectedCells[0].OwningColumn.HeaderText;


                for (int i = dataGridView1.SelectedCells[0].ColumnIndex; i < dataGridView1.ColumnCount - 1; i++)
                {
                    dataGridView1.Rows[index_row].Cells[i].Value = dataGridView1.Rows[index_row].Cells[i + 1].Value.ToString();
                    dataGridView1.Rows[index_row].Cells[i + 1].Value = "";
                }
                // Saving, reload and reselection work as in InsertData_Click.
                UpdateRow(index_row);
                loadData();
                dataGridView1.ClearSelection();
                dataGridView1.Rows[index_row].Cells[index_column].Selected = true;
            }
            catch { }
            
        }

        private void UpdateRow(int Row)
        {
            string kp_list = "UPDATE result SET";
            // Cleared first because the command is shared and its parameter list is rebuilt here.
            command.Parameters.Clear();
            for (int i=0; i < dataGridView1.ColumnCount - 6; i++)
            {
                if(i == 0)
                {
                    kp_list += " KP"+ (i+1).ToString() + " = @kp" + (i + 1).ToString();
                }
                else
                {
                    kp_list += ", KP" + (i + 1).ToString() + " = @kp" + (i + 1).ToString();
                }
                command.Parameters.AddWithValue("@kp" + (i + 1).ToString(), dataGridView1.Rows[Row].Cells["KP" + (i + 1).ToString()].Value.ToString());
                
            }

            kp_list += " WHERE NUMBER = @number";
            command.Parameters.AddWithValue("@number", dataGridView1.Rows[Row].Cells["NUMBER"].Value.ToString());

            command.CommandText = kp_list;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }
        
        /// <summary>
        /// A file name kept in the settings is treated as a file still open when the program last
        /// ended, and the user can reopen it or drop it.
        /// </summary>
        private void StartForm_Shown(object sender, EventArgs e)
        {
            
            openFileDialog1.FileName = Properties.Settings.Default.FileName;
            if (openFileDialog1.FileName != "")
            {
                if (MessageBox.Show("Работа была завереша до закрытия файла!\nОкрыть файл предыдущий файл?", "Потверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    LoadDocument();
                }
                else
                {
                    // Clearing and saving the name stops the question from coming back at the next
                    // start.
                    Properties.Settings.Default.FileName = "";
                    Properties.Settings.Default.Save();
                }
            }
        }

        /// <summary>
        /// Adds one KP column to the table of the current tab; tab 1 gets none. Result columns are
        /// named KP(ColumnCount-5) and settings columns KP(ColumnCount-1), so settings with 2
        /// leading columns and 3 KPs add KP4. A failure is written to that tab's log.
        /// </summary>
        private void ColumnsAdd_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                try
                {
                    command.CommandText = "ALTER TABLE result ADD KP" + (dataGridView1.ColumnCount - 5).ToString() + " TEXT NULL";
                    command.ExecuteNonQuery();
                    loadData();
                }
                catch
                {
                    richTextBox1.Text += "\n•Ошибка в добвлении столбца KP" + (dataGridView1.ColumnCount - 5).ToString();
                }

            }
            else if (tabControl1.SelectedIndex == 2)
            {
                try
                {
                    command.CommandText = "ALTER TABLE settings ADD KP" + (dataGridView3.ColumnCount - 1).ToString() + " TEXT NULL";
                    command.ExecuteNonQuery();
                    loadData3();
                }
                catch
                {
                    richTextBox3.Text += "\nОшибка в добвлении столбца KP" + (dataGridView3.ColumnCount - 1).ToString();
                }
            }
        }

        /// <summary>
        /// Drops the highest KP column of the current tab, but only while at least one KP exists:
        /// more than six result columns or more than two settings columns.
        /// </summary>
        private void ColumnsDelete_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                if (dataGridView1.ColumnCount > 6)
                {
                    // The first row with a value in the last column triggers one confirmation. Yes
                    // drops the column, No leaves it, and either way the scan ends there. If no
                    // row has a value, the column is dropped without asking.
                    for (int i = 0; i < dataGridView1.RowCount; i++)
                    {
                        if (dataGridView1.Rows[i].Cells[dataGridView1.ColumnCount - 1].Value.ToString() != "")
                        {
                            if (MessageBox.Show("Столбец содержит данные!\nУдалить его?", "Потверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            {
                                // Example: 9 result columns hold KP1..KP3, so KP3 is the one
                                // dropped.
                                command.CommandText = "ALTER TABLE result DROP KP" + (dataGridView1.ColumnCount - 6).ToString();
                                command.ExecuteNonQuery();
                                loadData();
                                return;
                            }
                            return;
                        }
                    }

                    command.CommandText = "ALTER TABLE result DROP KP" + (dataGridView1.ColumnCount - 6).ToString();
                    command.ExecuteNonQuery();
                    loadData();
                }
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                if (dataGridView3.ColumnCount > 2)
                {
                    for (int i = 0; i < dataGridView3.RowCount; i++)
                    {
                        if (dataGridView3.Rows[i].Cells[dataGridView3.ColumnCount - 1].Value.ToString() != "")
                        {
                            if (MessageBox.Show("Столбец содержит КП!\nУдалить его?", "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            {
                                command.CommandText = "ALTER TABLE settings DROP KP" + (dataGridView3.ColumnCount - 2).ToString();
                                command.ExecuteNonQuery();
                                loadData3();
                                return;
                            }
                            return;
                        }
                    }

                    command.CommandText = "ALTER TABLE settings DROP KP" + (dataGridView3.ColumnCount - 2).ToString();
                    command.ExecuteNonQuery();
                    loadData3();
                }
            }
        }

        /// <summary>
        /// Opens the row editor that matches the current tab as a modeless window owned by this
        /// form.
        /// </summary>
        private void EditRow_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                EditRowResult resultform = new EditRowResult();
                resultform.Owner = this;
                resultform.Show();

            }
            else if (tabControl1.SelectedIndex == 1)
            {
                EditRowUser usersform = new EditRowUser();
                usersform.Owner = this;
                usersform.Show();
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                EditSettings settingsform = new EditSettings(true);
                settingsform.Owner = this;
                settingsform.Show();
            }
        }
        /// <summary>
        /// Adds a row on the current tab. Tab 0 opens a ResultAdd window kept in the ResultAdd
        /// field, and tabs 1 and 2 reuse the handlers of their own add buttons.
        /// </summary>
        private void RowAdd_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                ResultAdd = new ResultAdd();
                ResultAdd.Owner = this;
                ResultAdd.Show();
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                UserAdd_Click(sender, e);
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                CreateRowSettings_Click(sender, e);
            }
        }

        /// <summary>
        /// Deletes rows on the current tab by reusing that tab's own delete handler.
        /// </summary>
        private void RowDelete_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                DeleteRow_Click(sender, e);
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                UserDelete_Click(sender, e);
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                DeleteRows();
            }
        }

        /// <summary>
        /// Switches to the users tab and puts the focus in textBox4.
        /// </summary>
        private void переносСтартаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 1;
            textBox4.Focus();
        }

        private void PlaninigDistance_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 2;
        }

        private void времяИКПToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReloadInfo();
        }

        private void времяToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReloadTime();
        }

        /// <summary>
        /// Recomputes TIME for every row that has a selected cell, as the span between that row's
        /// first and last filled KP columns.
        /// </summary>
        private void ReloadTime()
        {
            try
            {
                int times_count = 0;
                string columns_selected = dataGridView1.SelectedCells[0].OwningColumn.HeaderText;
                int indexes_col = dataGridView1.SelectedCells[0].ColumnIndex;
                List<int> indexes_row = new List<int>();
                // Collects each row once, however many of its cells are selected.
                for (int i = 0; i < dataGridView1.SelectedCells.Count; i++)
                {
                    if (!indexes_row.Contains(dataGridView1.SelectedCells[i].RowIndex))
                    {
                        times_count++;
                        indexes_row.Add(dataGridView1.SelectedCells[i].RowIndex);
                    }
                };

                for (int i = 0; i < times_count; i++)
                {
                    int column_true = 0;
                    int column_false = 0;
                    int first = 0;
                    int last = 0;
                    bool sum = false;
                    // KP columns start at index 6. first and last end up as the leftmost and
                    // rightmost filled columns, and a row with no filled KP is skipped.
                    for (int j = 6; j < dataGridView1.ColumnCount; j++)
                    {
                        if (dataGridView1.Rows[indexes_row[i]].Cells[j].Value.ToString() == "")
                        {
                            column_false++;
                        }
                        else
                        {
                            column_true++;
                            if (!sum)
                            {
                                first = j;
                                sum = true;
                            }
                            last = j;
                            sum = true;  
                        }
                    }

                    if (sum)
                    {
                        // A KP cell holds comma-separated text with the time after the first
                        // comma. Example: "31,10:00:05.00" and "45,10:42:30.50" give 00:42:25.50.
                        string[] kp = dataGridView1.Rows[indexes_row[i]].Cells[first].Value.ToString().Split(',');
                        string[] kp1 = dataGridView1.Rows[indexes_row[i]].Cells[last].Value.ToString().Split(',');
                        DateTime d1 = DateTime.Parse(kp[1]);
                        DateTime d2 = DateTime.Parse(kp1[1]);
                        // The TimeSpan is turned into text and parsed back as a time of day so
                        // that it can be written in the HH:mm:ss.ff format.
                        command.CommandText = $"UPDATE result SET TIME = '" + DateTime.Parse(d2.Subtract(d1).ToString()).ToString("HH:mm:ss.ff") + "' WHERE NUMBER = @number";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@number", dataGridView1.Rows[indexes_row[i]].Cells["NUMBER"].Value.ToString());
                        command.ExecuteNonQuery();
                        command.Parameters.Clear();
                    }
                }
                // The grid is reloaded once after all rows. An exception stops the loop and skips
                // the reload, so later rows keep their old TIME and only error #100 is logged.
                this.loadData();
            }
            catch { this.richTextBox1.Text += "\n•Error: #100(Подсчёт времени)\n"; }
        }

        private void ClearLogUsers_Click(object sender, EventArgs e)
        {
            richTextBoxUser.Text = "";
        }

        private void UserAdd_Click(object sender, EventArgs e)
        {
            UserAdd form = new UserAdd();
            form.Owner = this;
            form.Show();
        }

        /// <summary>
        /// Applies the group filter: "все" maps to an empty SelectG, and any other item is used as
        /// is. The grid of the current tab is then reloaded; nothing happens without an open
        /// database or on the settings tab.
        /// </summary>
        private void CLASSRESULT_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SqlConnection != null & tabControl1.SelectedIndex == 0)
            {
                if (CLASSRESULT.Text != "все")
                {
                    SelectG = CLASSRESULT.Text;
                }
                else
                {
                    SelectG = "";
                }
                loadData();
            }
            else if (SqlConnection != null & tabControl1.SelectedIndex == 1)
            {
                if (CLASSRESULT.Text != "все")
                {
                    SelectG = CLASSRESULT.Text;
                }
                else
                {
                    SelectG = "";
                }
                loadData2();
            }
        }

        /// <summary>
        /// Any press on the users grid drops the current search marks.
        /// </summary>
        private void dataGridView2_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (DGVCells.Count > 0)
                {
                    ClearSearch();
                }
                if (e.RowIndex >= 0 & e.ColumnIndex >= 0)
                {
                    if (!dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected & (!((Control.ModifierKeys & Keys.Control) == Keys.Control)))
                    {
                        dataGridView2.ClearSelection();
                        dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                    }
                }
                // A header press without Ctrl starts a fresh selection; with Ctrl the earlier
                // selection is kept so more columns can be added.
                if (e.RowIndex == -1 & (!((Control.ModifierKeys & Keys.Control) == Keys.Control)))
                {
                    dataGridView2.ClearSelection();
                }
                // The pressed header becomes the anchor for dataGridView2_CellMouseMove. LastCells
                // set to -1 means the drag has not entered another column yet.
                if (e.RowIndex == -1 & e.ColumnIndex >= 0)
                {
                    LastColumnClick = e.ColumnIndex;
                    LastCells = -1;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Код ошибки #203\n" + ex.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// STATUS and STATION MARKER are toggled by hand here. The cell value is flipped and
        /// written to users as the text True or False for every row with that NUMBER. Only a STATUS
        /// change recounts the total in label27.
        /// </summary>
        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int index_row = e.RowIndex;
                if (e.RowIndex >= 0 & e.ColumnIndex >= 0)
                {
                    string headerText = dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.HeaderText;
                    int index_column = e.ColumnIndex;

                    if (headerText == "STATUS")
                    {
                        if (!bool.Parse(dataGridView2.Rows[index_row].Cells[index_column].Value.ToString()))
                        {
                            dataGridView2.Rows[index_row].Cells[index_column].Value = true;
                        }
                        else
                        {
                            dataGridView2.Rows[index_row].Cells[index_column].Value = false;
                        }
                        command.CommandText = $"UPDATE users SET STATUS = '{dataGridView2.Rows[index_row].Cells[index_column].Value}' WHERE NUMBER = @number";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@number", dataGridView2.Rows[index_row].Cells["NUMBER"].Value.ToString());
                        command.ExecuteNonQuery();
                        command.Parameters.Clear();
                        updateRegisers();
                    }
                    else if (headerText == "STATION MARKER")
                    {
                        if (!bool.Parse(dataGridView2.Rows[index_row].Cells[index_column].Value.ToString()))
                        {
                            dataGridView2.Rows[index_row].Cells[index_column].Value = true;
                        }
                        else
                        {
                            dataGridView2.Rows[index_row].Cells[index_column].Value = false;
                        }
                        command.CommandText = $"UPDATE users SET [STATION MARKER] = '{dataGridView2.Rows[index_row].Cells[index_column].Value}' WHERE NUMBER = @number";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@number", dataGridView2.Rows[index_row].Cells["NUMBER"].Value.ToString());
                        command.ExecuteNonQuery();
                        command.Parameters.Clear();
                    }
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show("Код ошибки #209\n" + ex.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds up the INFO counts of rows whose STATUS is true. Member rows carry "-" and are
        /// skipped, so an expanded team is counted once. Example: teams with INFO 3 (on), 2 (off)
        /// and 1 (on) give 4.
        /// </summary>
        private void updateRegisers()
        {
            int countSTATUS = 0;
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                if (bool.Parse(dataGridView2.Rows[i].Cells["STATUS"].Value.ToString()) && dataGridView2.Rows[i].Cells["INFO"].Value.ToString() != "-")
                {
                    countSTATUS = countSTATUS + int.Parse(dataGridView2.Rows[i].Cells["INFO"].Value.ToString());
                }
            }
            label27.Text = countSTATUS.ToString();
        }

        /// <summary>
        /// A click in column 0 of a team row (one whose INFO is a number) expands or collapses its
        /// members. Member rows have INFO "-" and sit directly after their team row.
        /// </summary>
        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (DGVCells.Count > 0)
                {
                    ClearSearch();
                }
                int index_row = e.RowIndex;
                if (e.RowIndex >= 0 & e.ColumnIndex >= 0)
                {
                    // Столбец для удаления и скрытия дополнений
                    if (dataGridView2.Rows[index_row].Cells["INFO"].Value.ToString() != "-" & e.ColumnIndex == 0 & dataGridView2.Rows.Count != index_row+1 && dataGridView2.Rows[index_row+1].Cells["INFO"].Value.ToString() == "-" && int.Parse(dataGridView2.Rows[index_row].Cells["INFO"].Value.ToString()) > 1)
                    {
                        // The collapse branch runs when the next grid row is a member row and the
                        // team has more than one member.
                        int infoCount = int.Parse(dataGridView2.Rows[index_row].Cells["INFO"].Value.ToString());
                        int Row = 0;
                        if (infoCount > 1)
                        {
                            // The team row's position in the users table is found by NUMBER rather
                            // than taken from the grid index.
                            for (int i = 0; i < DataSet1.Tables["users"].Rows.Count; i++)
                            {
                                if (DataSet1.Tables["users"].Rows[i]["NUMBER"].ToString() == dataGridView2.Rows[index_row].Cells["NUMBER"].Value.ToString())
                                {
                                    Row = i;
                                    break;
                                }
                            }
                            // Delete is called infoCount times on the row at Row + 1, the place
                            // just after the team row where the expand branch inserted the
                            // members.
                            for (int i = 0; i < infoCount; i++)
                            {
                                DataSet1.Tables["users"].Rows[Row + 1].Delete();
                            }
                            // The C1 icon goes back to Open1.
                            dataGridView2.Rows[index_row].Cells["C1"].Value = Properties.Resources.Open1;

                        }
                    }
                    // Столбец для открытия дополнений на месте
                    else if ((dataGridView2.Rows.Count == index_row + 1 ||dataGridView2.Rows[index_row+1].Cells["INFO"].Value.ToString() != "-") & dataGridView2.Rows[index_row].Cells["INFO"].Value.ToString() != "-"& e.ColumnIndex == 0)
                    {
                        // The expand branch runs when the team row is last or is not followed by a
                        // member row; a team of one has nothing to expand.
                        int infoCount = int.Parse(dataGridView2.Rows[index_row].Cells["INFO"].Value.ToString());
                        if (infoCount > 1)
                        {
                            int Row = 0;
                            for (int i = 0; i < DataSet1.Tables["users"].Rows.Count; i++)
                            {
                                if (DataSet1.Tables["users"].Rows[i]["NUMBER"].ToString() == dataGridView2.Rows[index_row].Cells["NUMBER"].Value.ToString())
                                {
                                    Row = i;
                                    break;
                                }
                            }


                            // NAME, RANK, YEAR, POL and UID hold one comma-separated entry per
                            // member. GROUP, COMMAND, the start time and both flags are shared by
                            // all members.
                            string[] NAME = dataGridView2.Rows[index_row].Cells["NAME"].Value.ToString().Split(',');
                            int NUMBER = int.Parse(dataGridView2.Rows[index_row].Cells["NUMBER"].Value.ToString());
                            string[] RANK = dataGridView2.Rows[index_row].Cells["RANK"].Value.ToString().Split(',');
                            string[] YEAR = dataGridView2.Rows[index_row].Cells["YEAR"].Value.ToString().Split(',');
                            string[] POL = dataGridView2.Rows[index_row].Cells["POL"].Value.ToString().Split(',');
                            string GROUP = dataGridView2.Rows[index_row].Cells["GROUP"].Value.ToString();
                            string COMMAND = dataGridView2.Rows[index_row].Cells["COMMAND"].Value.ToString();
                            
                            string[] UID = dataGridView2.Rows[index_row].Cells["UID"].Value.ToString().Split(',');
                            string TIME = dataGridView2.Rows[index_row].Cells["TIME START"].Value.ToString();
                            bool STATIONMARKER = bool.Parse(dataGridView2.Rows[index_row].Cells["STATION MARKER"].Value.ToString());
                            bool STATUS = bool.Parse(dataGridView2.Rows[index_row].Cells["STATUS"].Value.ToString());

                            for (int i2 = 0; i2 < infoCount; i2++)
                            {
                                DataRow newRow = DataSet1.Tables["users"].NewRow();
                                newRow["NAME"] = NAME[i2];
                                newRow["NUMBER"] = NUMBER;
                                newRow["RANK"] = RANK[i2];
                                newRow["YEAR"] = YEAR[i2];
                                newRow["POL"] = POL[i2];
                                newRow["GROUP"] = GROUP;
                                newRow["COMMAND"] = COMMAND;
                                newRow["UID"] = "0";
                                // A member gets its own UID only when the UID count matches INFO;
                                // otherwise every member gets the first one. Example: INFO 2, NAME
                                // "A,B" and UID "7" give rows A and B, both with UID 7.
                                if(UID.Count() == infoCount)
                                { 
                                    newRow["UID"] = UID[i2];
                                }
                                else
                                {
                                    newRow["UID"] = UID[0];
                                }
                                newRow["TIME START"] = TIME;
                                newRow["STATION MARKER"] = STATIONMARKER;
                                newRow["STATUS"] = STATUS;
                                newRow["INFO"] = "-";
                               
                                // Inserting at Row + i2 + 1 keeps the members in the order of the
                                // team fields, directly below the team row.
                                DataSet1.Tables["users"].Rows.InsertAt(newRow, Row + i2 + 1);
                                // The local Row hides the form's Row array, hence this.Row, which
                                // receives Row + i2 for each member.
                                this.Row[i2] = Row + i2;
                            }
                            dataGridView2.Rows[index_row].Cells["C1"].Value = Properties.Resources.Open2;
                            // The grid is bound to the users table again after the inserts.
                            // LastCollections, LastRowDS and LastRowDGW record the member count,
                            // the table row and the grid row of this expansion.
                            dataGridView2.DataSource = DataSet1.Tables["users"];
                            LastCollections = infoCount;
                            LastRowDS = Row;
                            LastRowDGW = e.RowIndex;
                       }


                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Код ошибки #204\n" + ex.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Ctrl+F opens the search window. Its Owner must be this form, because SearchDGV2.Search
        /// reaches the grid and the search state through it.
        /// </summary>
        private void dataGridView2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control & e.KeyCode == Keys.F)
                {
                    SearchDGV2 form = new SearchDGV2();
                    form.Owner = this;
                    form.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Код ошибки #205\n" + ex.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A header click without Ctrl selects just that column.
        /// </summary>
        private void dataGridView2_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.ColumnIndex >= 0 & (!((Control.ModifierKeys & Keys.Control) == Keys.Control)))
                {
                    dataGridView2.ClearSelection();
                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {
                        dataGridView2[e.ColumnIndex, i].Selected = true;
                    }
                }
                else if (e.ColumnIndex >= 0 & (Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    // With Ctrl the column is toggled: the distinct selected rows in it are
                    // counted, and a fully selected column is cleared while any other is filled.
                    // Example: with 10 rows, 10 selected clears the column and 9 selects the rest.
                    int selectedCells = dataGridView2.SelectedCells.Count;
                    int cols = 0;
                    List<int> list = new List<int>();
                    for (int i = 0; i < selectedCells; i++)
                    {
                        if (!list.Contains(dataGridView2.SelectedCells[i].RowIndex) & dataGridView2.SelectedCells[i].ColumnIndex == e.ColumnIndex)
                        {
                            list.Add(dataGridView2.SelectedCells[i].RowIndex);
                            cols++;
                        }
                    }
                    if (dataGridView2.Rows.Count == cols)
                    {
                        for (int i = 0; i < dataGridView2.Rows.Count; i++)
                        {
                            dataGridView2[e.ColumnIndex, i].Selected = false;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < dataGridView2.Rows.Count; i++)
                        {
                            dataGridView2[e.ColumnIndex, i].Selected = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Код ошибки #206\n" + ex.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Extends the column selection while the left button drags across headers from the anchor
        /// LastColumnClick. LastCells holds the column entered last, and LCells holds the one
        /// entered before it.
        /// </summary>
        private void dataGridView2_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left & e.ColumnIndex >= 0 & e.RowIndex == -1 & LastCells != e.ColumnIndex)
                {
                    int LCells = LastCells;
                    LastCells = e.ColumnIndex;
                    // Right of the anchor, moving outward selects the entered column and moving
                    // back clears the column just left. Example: with anchor 3, dragging to 4 and
                    // then 5 selects both, back to 4 clears 5, and back to 3 clears 4.
                    if ((e.ColumnIndex >= LastColumnClick) & ((LastColumnClick < LCells) | (LastColumnClick < e.ColumnIndex)))
                    {
                        if (LCells < LastCells)
                        {
                            for (int i = 0; i < dataGridView2.Rows.Count; i++)
                            {
                                dataGridView2[LastCells, i].Selected = true;
                            }
                        }
                        else if (LCells > LastCells)
                        {
                            for (int i = 0; i < dataGridView2.Rows.Count; i++)
                            {
                                dataGridView2[LCells, i].Selected = false;
                            }
                        }
                    }
                    else if ((e.ColumnIndex <= LastColumnClick) & ((LastColumnClick > LCells) | (LastColumnClick > e.ColumnIndex)))
                    {
                        // Left of the anchor this is mirrored, and the first move after the press
                        // (LCells -1) only selects the entered column. Example: with anchor 3,
                        // dragging to 2 selects 2, and back to 3 clears 2.
                        if (LCells != -1)
                        {
                            if (LCells < LastCells)
                            {
                                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                                {
                                    dataGridView2[LCells, i].Selected = false;
                                }
                            }
                            else if (LCells > LastCells)
                            {
                                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                                {
                                    dataGridView2[LastCells, i].Selected = true;
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < dataGridView2.Rows.Count; i++)
                            {
                                dataGridView2[e.ColumnIndex, i].Selected = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Код ошибки #207\n" + ex.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets each marked cell's selection color back to (251, 199, 24), the color SearchDGV2
        /// gives the current match, and replaces DGVCells with a new empty list.
        /// </summary>
        public void ClearSearch()
        {
            for (int i = 0; i < DGVCells.Count; i++)
            {
                DGVCells[i].Style.SelectionBackColor = Color.FromArgb(251, 199, 24);
            }
            DGVCells = new List<DataGridViewCell>();
        }

        private void dataGridView2_SelectionChanged(object sender, EventArgs e)
        {
            // Any selection change, including those Search itself causes, marks the match list
            // stale. The next search then rescans and starts from the first match, unless Search
            // resets the flag afterwards.
            SelectionChangedDGV2 = true;
            SearchColumn = 0;
            SearchRow = 0;
            SearchIndex = 0;

        }

        /// <summary>
        /// Works only with an open database. Tab 0 opens the Result window with the results split
        /// by group. Tab 1 shows the users preview, creating a new one if the old one was disposed.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                if (SqlConnection != null)
                {
                    if (tabControl1.SelectedIndex == 0)
                    {
                        Result resultForm = new Result(ResultsByGroup());
                        resultForm.Owner = this;
                        resultForm.Show();
                    }
                    else if (tabControl1.SelectedIndex == 1)
                    {
                        if (preview.IsDisposed)
                        {
                            preview = new Preview();
                        }
                        preview.Show();
                    }
                }
            }
            catch { }
        }

        // результаты каждой группы, показанной в таблице результатов, в своей таблице
        private DataSet ResultsByGroup()
        {
            // Groups are taken from the rows now shown, so the CLASSRESULT filter limits which
            // groups are included. Each group is queried into its own DataTable named after it;
            // for example, groups M21 and W21 give tables M21 and W21.
            List<string> SelectGroups = new List<string>();
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (!SelectGroups.Contains(dataGridView1.Rows[i].Cells["GROUP"].Value.ToString()))
                {
                    SelectGroups.Add(dataGridView1.Rows[i].Cells["GROUP"].Value.ToString());
                }
                
            }

            DataSet dataSet = new DataSet();
            for (int i = 0; i < SelectGroups.Count; i++)
            {
                command.CommandText = "SELECT * FROM result WHERE [GROUP] = @group;";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@group", SelectGroups[i]);
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                adapter.Fill(dataSet, SelectGroups[i]);
                command.Parameters.Clear();
            }
            return dataSet;
        }

        private void ClearLogDistaince_Click(object sender, EventArgs e)
        {
            richTextBox3.Text = "";
        }

        /// <summary>
        /// Each splitter position is saved to the settings as soon as it moves, and
        /// LoadSplitContainer restores it.
        /// </summary>
        private void splitContainerDistaince_SplitterMoved(object sender, SplitterEventArgs e)
        {
            Properties.Settings.Default.splitContainerDistaince = splitContainerDistaince.SplitterDistance;
            Properties.Settings.Default.Save();
        }

        private void splitContainerResult_SplitterMoved(object sender, SplitterEventArgs e)
        {
            Properties.Settings.Default.splitContainerResult = splitContainerResult.SplitterDistance;
            Properties.Settings.Default.Save();
        }

        private void splitContainerUser_SplitterMoved(object sender, SplitterEventArgs e)
        {
            Properties.Settings.Default.splitContainerUser = splitContainerUser.SplitterDistance;
            Properties.Settings.Default.Save();
        }

        private void LoadSplitContainer()
        {
            LoadSplitterDistance(splitContainerResult, Properties.Settings.Default.splitContainerResult);
            LoadSplitterDistance(splitContainerUser, Properties.Settings.Default.splitContainerUser);
            LoadSplitterDistance(splitContainerDistaince, Properties.Settings.Default.splitContainerDistaince);
        }

        private void LoadSplitterDistance(SplitContainer container, int distance)
        {
            // Keeps the stored value within what SplitterDistance accepts. With Width 800,
            // SplitterWidth 4 and Panel2MinSize 25 the maximum is 771, so 900 becomes 771. A value
            // below Panel1MinSize, such as 0, is ignored and the current position stays.
            int max = container.Width - container.SplitterWidth - container.Panel2MinSize;
            if (distance >= container.Panel1MinSize)
            {
                container.SplitterDistance = Math.Min(distance, max);
            }
        }

        /// <summary>
        /// Rebuilds the group filter with "все" first, then each distinct COMMAND value from
        /// settings once, and selects the earlier choice again. If that choice is gone, IndexOf
        /// gives -1 and the list falls back to "все".
        /// </summary>
        private void ClassResaultRender()
        {
            string selected = CLASSRESULT.Text;
            CLASSRESULT.Items.Clear();
            CLASSRESULT.Items.Add("все");
            command.CommandText = "SELECT COMMAND FROM settings;";
            SQLiteDataAdapter groupsAdapter = new SQLiteDataAdapter(command);
            DataSet groups = new DataSet();
            groupsAdapter.Fill(groups, "settings");
            for (int i = 0; i < groups.Tables["settings"].Rows.Count; i++)
            {
                string group = groups.Tables["settings"].Rows[i]["COMMAND"].ToString();
                if (!CLASSRESULT.Items.Contains(group))
                {
                    CLASSRESULT.Items.Add(group);
                }
            }
            CLASSRESULT.SelectedIndex = Math.Max(CLASSRESULT.Items.IndexOf(selected), 0);
        }

        private void информацияОбУчаникахToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }
    }
}
