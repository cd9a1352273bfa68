/*
 * A dialog that edits every column of one row of the owner StartForm's result grid and saves them
 * in a single UPDATE. When the form is shown, it builds one label and text box per grid column,
 * names each box after its column header, and focuses a field chosen from the owner's
 * LastClickCell. OK turns the fields, in column order, into a SET list with numbered parameters
 * keyed on the row's NUMBER, then reloads the owner's data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OrienteeringStation
{
    /// <summary>
    /// Редактирование всей выбранной строки результатов; после двойного щелчка в фокусе поле щёлкнутой ячейки.
    /// </summary>
    public class EditRowResult : Form
    {
        private IContainer components = null;
        /// <summary>
        /// This is the row's NUMBER as read when the form was shown, used as the key in the WHERE
        /// clause.
        /// </summary>
        private string number;
        private readonly List<TextBox> fields = new List<TextBox>();
        private TableLayoutPanel tableLayoutPanel1;
        private Button OK;
        private Button Cancel;

        public EditRowResult()
        {
            InitializeComponent();
        }

        private void EditRowResult_Shown(object sender, EventArgs e)
        {
            StartForm mdi = Owner as StartForm;
            DataGridView grid = mdi.dataGridView1;
            int row = grid.SelectedCells[0].RowIndex;
            number = grid.Rows[row].Cells["NUMBER"].Value.ToString();
            // One table row is made for each grid column.
            tableLayoutPanel1.RowCount = grid.Columns.Count;
            for (int i = 0; i < grid.Columns.Count; i++)
            {
                Label label = new Label();
                label.AutoSize = true;
                label.Anchor = AnchorStyles.Left;
                label.Text = grid.Columns[i].HeaderText + ":";
                TextBox field = new TextBox();
                field.BackColor = Color.DimGray;
                field.BorderStyle = BorderStyle.FixedSingle;
                field.ForeColor = Color.White;
                // The box's Name holds the header text so that OK_Click can use it as the column
                // name.
                field.Name = grid.Columns[i].HeaderText;
                field.Size = new Size(200, 22);
                field.Text = grid.Rows[row].Cells[i].Value.ToString();
                field.KeyUp += new KeyEventHandler(field_KeyUp);
                tableLayoutPanel1.Controls.Add(label, 0, i);
                tableLayoutPanel1.Controls.Add(field, 1, i);
                fields.Add(field);
            }
            // LastClickCell is read as [0] = row and [1] = column. If the click was on another row
            // or its column is out of range, focus falls back to the first field. With selected
            // row 5 and 10 fields, {5, 3} focuses field 3, while {4, 3} focuses field 0.
            int focus = mdi.LastClickCell[0] == row && mdi.LastClickCell[1] >= 0 && mdi.LastClickCell[1] < fields.Count ? mdi.LastClickCell[1] : 0;
            fields[focus].Focus();
            fields[focus].Select(fields[focus].Text.Length, 0);
        }

        private void OK_Click(object sender, EventArgs e)
        {
            StartForm mdi = Owner as StartForm;
            try
            {
                string request = "UPDATE result SET ";
                // The shared command's parameters are cleared before the numbered ones are added.
                mdi.command.Parameters.Clear();
                for (int i = 0; i < fields.Count; i++)
                {
                    // For example, fields named NAME and TIME give "UPDATE result SET [NAME] =
                    // @p0, [TIME] = @p1", and the WHERE part is appended below.
                    request += (i > 0 ? ", [" : "[") + fields[i].Name + "] = @p" + i.ToString();
                    mdi.command.Parameters.AddWithValue("@p" + i.ToString(), fields[i].Text);
                }
                mdi.command.CommandText = request + " WHERE NUMBER = @number;";
                mdi.command.Parameters.AddWithValue("@number", number);
                mdi.command.ExecuteNonQuery();
                // Parameters are cleared after success as well as on failure, so the owner's
                // command is left empty.
                mdi.command.Parameters.Clear();
                mdi.loadData();
                Close();
            }
            catch (Exception ex)
            {
                mdi.command.Parameters.Clear();
                MessageBox.Show("Код ошибки #171\n" + ex.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void field_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing Enter in any field saves the whole row.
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
            tableLayoutPanel1 = new TableLayoutPanel();
            OK = new Button();
            Cancel = new Button();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.AutoScroll = true;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Location = new Point(12, 12);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Size = new Size(326, 400);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // OK
            // 
            OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            OK.BackColor = Color.DimGray;
            OK.FlatStyle = FlatStyle.Popup;
            OK.ForeColor = Color.White;
            OK.Location = new Point(153, 422);
            OK.Name = "OK";
            OK.Size = new Size(98, 26);
            OK.TabIndex = 1;
            OK.Text = "Сохранить";
            OK.UseVisualStyleBackColor = false;
            OK.Click += new EventHandler(OK_Click);
            // 
            // Cancel
            // 
            Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Cancel.BackColor = Color.DimGray;
            Cancel.FlatStyle = FlatStyle.Popup;
            Cancel.ForeColor = Color.White;
            Cancel.Location = new Point(257, 422);
            Cancel.Name = "Cancel";
            Cancel.Size = new Size(81, 26);
            Cancel.TabIndex = 2;
            Cancel.Text = "Отмена";
            Cancel.UseVisualStyleBackColor = false;
            Cancel.Click += new EventHandler(Cancel_Click);
            // 
            // EditRowResult
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(43, 43, 43);
            ClientSize = new Size(350, 460);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(OK);
            Controls.Add(Cancel);
            Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            ForeColor = Color.White;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditRowResult";
            ShowIcon = false;
            Text = "Редактирование строки";
            Shown += new EventHandler(EditRowResult_Shown);
            ResumeLayout(false);
        }
    }
}
