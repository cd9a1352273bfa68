/*
 * Lets the user edit one row or one cell of the settings table that the owning StartForm shows in
 * dataGridView3, then writes the change back through the owner's shared command object.
 * EditSettings_Shown reads the selected row's Id and current values and picks the editor. Complite
 * builds and runs the matching UPDATE, then reloads the grid. In whole-row mode it first adds any
 * missing KP columns. Owner must be a StartForm with a selected cell before the form is shown.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace OrienteeringStation
{
    public partial class EditSettings : Form
    {
        /// <summary>
        /// Id of the row being edited, read in EditSettings_Shown and used in every UPDATE's WHERE
        /// clause.
        /// </summary>
        private int ID;

        /// <summary>
        /// Header text of the selected KP column, used directly as the column name in single-cell
        /// KP mode.
        /// </summary>
        private string KPS = "";

        /// <summary>
        /// True edits COMMAND plus all KP columns at once; false edits only the selected cell.
        /// </summary>
        private readonly bool WholeRow;

        public EditSettings(bool wholeRow)
        {
            InitializeComponent();
            WholeRow = wholeRow;
        }

        private void OK_Click(object sender, EventArgs e)
        {
            Complite();
        }

        /// <summary>
        /// Picks the UPDATE by mode and by which single-cell editor is visible, runs it, refreshes
        /// the owner's grid and closes the dialog.
        /// </summary>
        private void Complite()
        {
            try
            {
                var main = Owner as StartForm;
                var arr = maskedTextBoxKP.Text.Split(',');
                var vs = "";
                if (WholeRow)
                {
                    // Columns.Count - 2 is taken as the number of KP columns, the other two being
                    // id and COMMAND.
                    if (main.dataGridView3.Columns.Count - 2 < arr.Count())
                    {
                        // E.g. five grid columns (three KP) and five entries: i runs 4 to 5,
                        // adding KP4 and KP5.
                        for (var i = main.dataGridView3.Columns.Count - 1; i <= arr.Count(); i++)
                        {
                            main.command.CommandText = "ALTER TABLE settings ADD KP" + i.ToString() + " TEXT NULL;";
                            main.command.ExecuteNonQuery();
                        }

                        // Reloads so Columns.Count includes the new KP columns for the loop that
                        // blanks extra columns below.
                        main.loadData3();
                    }

                    // The command object belongs to StartForm, so parameters left by earlier calls
                    // are cleared first and again after execution.
                    main.command.Parameters.Clear();
                    for (var i = 0; i < arr.Count(); i++)
                    {
                        vs = vs + ", KP" + (i + 1).ToString() + "= @kp" + (i + 1).ToString();
                        main.command.Parameters.AddWithValue("@kp" + (i + 1).ToString(), arr[i]);
                    }

                    // KP columns beyond the entered list are set to empty strings. E.g. two
                    // entries and four KP columns blank KP3 and KP4.
                    for (var i = arr.Count(); i < main.dataGridView3.Columns.Count - 2; i++)
                        vs = vs + ", KP" + (i + 1).ToString() + "= ''";


                    // vs starts with ", ", so it appends directly after the COMMAND assignment.
                    main.command.CommandText = "UPDATE settings SET COMMAND = @command " + vs + " WHERE Id = " +
                                              ID.ToString() + ";";
                    main.command.Parameters.AddWithValue("@command", textBox1.Text);
                    main.command.ExecuteNonQuery();
                    main.command.Parameters.Clear();
                }
                else if (textBox2.Visible)
                {
                    main.command.Parameters.Clear();
                    main.command.CommandText = "UPDATE settings SET COMMAND = @command WHERE Id = " +
                                              ID.ToString() + ";";
                    main.command.Parameters.AddWithValue("@command", textBox2.Text);
                    main.command.ExecuteNonQuery();
                    main.command.Parameters.Clear();
                }
                else if (maskedTextBox1.Visible)
                {
                    main.command.Parameters.Clear();
                    main.command.CommandText = "UPDATE settings SET " + KPS + " = @value WHERE Id = " +
                                              ID.ToString() + ";";
                    main.command.Parameters.AddWithValue("@value", maskedTextBox1.Text);
                    main.command.ExecuteNonQuery();
                    main.command.Parameters.Clear();
                }

                main.loadData3();
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void maskedTextBoxKP_KeyPress(object sender, KeyPressEventArgs e)
        {
            var ch = new ClassGraphics();
            ch.RenderKP(sender, e);
        }

        private void maskedTextBoxKP_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter saves, the same as the OK button.
            if (e.KeyData == Keys.Return) Complite();

            var ch = new ClassGraphics();
            ch.RenderKP(sender);
        }

        private void maskedTextBoxKP_MouseClick(object sender, MouseEventArgs e)
        {
            // On an empty mask, puts the caret at the start so typing fills the first position.
            if (maskedTextBoxKP.Text == "") maskedTextBoxKP.Select(0, 0);
        }

        private void EditSettings_Shown(object sender, EventArgs e)
        {
            try
            {
                var main = Owner as StartForm;
                // The row comes from the first selected cell, so with several cells selected only
                // that one's row is edited.
                var indeks = main.dataGridView3.SelectedCells[0].RowIndex;
                ID = int.Parse(main.dataGridView3.Rows[indeks].Cells["id"].Value.ToString());

                if (WholeRow)
                {
                    textBox1.Text = main.dataGridView3.Rows[indeks].Cells["COMMAND"].Value.ToString();
                    for (var i = 0; i < main.dataGridView3.ColumnCount - 2; i++)
                    {
                        // Stops at the first empty KP cell, so KP values after a gap are not
                        // loaded.
                        if (main.dataGridView3.Rows[indeks].Cells["KP" + (i + 1).ToString()].Value.ToString() == "") break;

                        if (i == 0)
                        {
                            var a = main.dataGridView3.Rows[indeks].Cells["KP" + (i + 1).ToString()].Value.ToString();
                            if (a.Length < 2)
                                maskedTextBoxKP.Text = "0" + a;
                            else
                                maskedTextBoxKP.Text = a;
                        }
                        else
                        {
                            var a = main.dataGridView3.Rows[indeks].Cells["KP" + (i + 1).ToString()].Value.ToString();
                            var text = maskedTextBoxKP.Text;
                            // Each KP after the first adds one ",00" group to the mask. The text
                            // is saved and reassigned around the mask change, and single digits
                            // are padded, e.g. "5" becomes "05".
                            maskedTextBoxKP.Mask += "\\,00";
                            maskedTextBoxKP.Text = text;
                            if (a.Length < 2)
                                maskedTextBoxKP.Text += "0" + a;
                            else
                                maskedTextBoxKP.Text += a;
                        }
                    }

                    textBox1.Select(textBox1.Text.Length, 0);
                }
                else
                {
                    maskedTextBoxKP.Visible = false;
                    textBox1.Visible = false;
                    label1.Visible = false;
                    // Shrinks the dialog for the single-field layout.
                    Size = new Size(230, 155);

                    // Column index 1 is edited as free text and saved to COMMAND. Any other column
                    // uses the two-digit masked box.
                    if (main.dataGridView3.SelectedCells[0].ColumnIndex != 1)
                    {
                        label2.Text = "KP:";
                        maskedTextBox1.Visible = true;
                        KPS = main.dataGridView3.Columns[main.dataGridView3.SelectedCells[0].ColumnIndex].HeaderText;
                        maskedTextBox1.Text = main.dataGridView3.Rows[indeks].Cells[main.dataGridView3.SelectedCells[0].ColumnIndex]
                            .Value.ToString();
                        maskedTextBox1.Focus();
                        maskedTextBox1.Select(maskedTextBox1.Text.Length, 0);
                    }
                    else
                    {
                        textBox2.Visible = true;
                        textBox2.Text = main.dataGridView3.Rows[indeks].Cells[main.dataGridView3.SelectedCells[0].ColumnIndex].Value
                            .ToString();
                        textBox2.Focus();
                        textBox2.Select(textBox2.Text.Length, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Closes the dialog if the selected row cannot be read.
                Close();
            }
        }

        private void maskedTextBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) Complite();
        }
    }
}
