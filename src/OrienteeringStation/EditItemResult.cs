/*
 * A dialog that edits one cell of the result grid shown by its owner StartForm and writes the new
 * value back to the result table. When the form is shown, it reads the selected cell's column
 * header and its row's NUMBER. OK then runs an UPDATE through the owner's shared command and
 * reloads the owner's data. The form expects a StartForm as Owner and at least one selected cell.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OrienteeringStation
{
    /// <summary>
    /// Редактирование одной ячейки (КП, RESULT или TIME) выбранного результата.
    /// </summary>
    public class EditItemResult : Form
    {
        private IContainer components = null;
        /// <summary>
        /// This holds the header text of the edited cell, which is used as the column name in the
        /// UPDATE.
        /// </summary>
        private string column;
        /// <summary>
        /// This holds the NUMBER of the edited row as text, which is the key in the WHERE clause.
        /// </summary>
        private string number;
        private Label label1;
        private TextBox textBox1;
        private Button OK;
        private Button Cancel;

        public EditItemResult()
        {
            InitializeComponent();
        }

        private void EditItemResult_Shown(object sender, EventArgs e)
        {
            StartForm mdi = Owner as StartForm;
            // Only the first selected cell is edited, even when several are selected.
            DataGridViewCell cell = mdi.dataGridView1.SelectedCells[0];
            column = cell.OwningColumn.HeaderText;
            number = mdi.dataGridView1.Rows[cell.RowIndex].Cells["NUMBER"].Value.ToString();
            label1.Text = column + ":";
            textBox1.Text = cell.Value.ToString();
            textBox1.Focus();
            // This places the caret after the last character with nothing selected.
            textBox1.Select(textBox1.Text.Length, 0);
        }

        private void OK_Click(object sender, EventArgs e)
        {
            StartForm mdi = Owner as StartForm;
            try
            {
                // The command is shared with the owner, so leftover parameters from another query
                // are removed first.
                mdi.command.Parameters.Clear();
                // A column name cannot be a parameter, so the header text is put into the SQL
                // inside brackets. The new value and the row key go in as parameters.
                mdi.command.CommandText = "UPDATE result SET [" + column + "] = @value WHERE NUMBER = @number;";
                mdi.command.Parameters.AddWithValue("@value", textBox1.Text);
                mdi.command.Parameters.AddWithValue("@number", number);
                mdi.command.ExecuteNonQuery();
                mdi.command.Parameters.Clear();
                mdi.loadData();
                Close();
            }
            catch (Exception ex)
            {
                // Parameters are also cleared on failure, so the next user of the shared command
                // does not inherit them.
                mdi.command.Parameters.Clear();
                MessageBox.Show("Код ошибки #170\n" + ex.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing Enter in the text box saves, the same as pressing OK.
            if (e.KeyData == Keys.Return) OK_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            textBox1 = new TextBox();
            OK = new Button();
            Cancel = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 14);
            label1.Name = "label1";
            // 
            // textBox1
            // 
            textBox1.BackColor = Color.DimGray;
            textBox1.BorderStyle = BorderStyle.FixedSingle;
            textBox1.ForeColor = Color.White;
            textBox1.Location = new Point(15, 36);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(260, 22);
            textBox1.TabIndex = 0;
            textBox1.KeyUp += new KeyEventHandler(textBox1_KeyUp);
            // 
            // OK
            // 
            OK.BackColor = Color.DimGray;
            OK.FlatStyle = FlatStyle.Popup;
            OK.ForeColor = Color.White;
            OK.Location = new Point(90, 72);
            OK.Name = "OK";
            OK.Size = new Size(98, 26);
            OK.TabIndex = 1;
            OK.Text = "Сохранить";
            OK.UseVisualStyleBackColor = false;
            OK.Click += new EventHandler(OK_Click);
            // 
            // Cancel
            // 
            Cancel.BackColor = Color.DimGray;
            Cancel.FlatStyle = FlatStyle.Popup;
            Cancel.ForeColor = Color.White;
            Cancel.Location = new Point(194, 72);
            Cancel.Name = "Cancel";
            Cancel.Size = new Size(81, 26);
            Cancel.TabIndex = 2;
            Cancel.Text = "Отмена";
            Cancel.UseVisualStyleBackColor = false;
            Cancel.Click += new EventHandler(Cancel_Click);
            // 
            // EditItemResult
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(43, 43, 43);
            ClientSize = new Size(290, 110);
            Controls.Add(label1);
            Controls.Add(textBox1);
            Controls.Add(OK);
            Controls.Add(Cancel);
            Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditItemResult";
            ShowIcon = false;
            Text = "Редактирование ячейки";
            Shown += new EventHandler(EditItemResult_Shown);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
