/*
 * Lets the user pick one NUMBER value stored for a given user UID. The constructor builds the
 * controls, then queries the users table through the supplied SQLite connection and fills the
 * drop-down with each matching NUMBER as text. The dialog closes with OK from the send button or
 * from Enter in the list. It closes with Cancel from the cancel button or Escape. txtResult is
 * public, so the chosen value can be read from it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace OrienteeringStation
{
    public class MessageNumber : Form
    {
        private DataSet DataSet;
        private SQLiteCommand command;
        private IContainer components = null;
        private Button BtCH;
        private Button BtOK;
        public WindowsFormsControlLibrary2.FlatComboBox txtResult;

        public MessageNumber(int UID, SQLiteConnection SqlConnection)
        {
            // Controls must exist before inputUID runs, because it fills txtResult.
            this.InitializeComponent();
            this.inputUID(UID, SqlConnection);
        }

        private void button1_Click(object sender, EventArgs e) => this.DialogResult = DialogResult.OK;

        private void button2_Click(object sender, EventArgs e) => this.DialogResult = DialogResult.Cancel;

        private void txtResult_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter confirms; other keys just edit the list text.
            if (e.KeyData != Keys.Return)
                return;
            this.DialogResult = DialogResult.OK;
        }

        private void inputUID(int UID, SQLiteConnection SqlConnection)
        {
            this.command = new SQLiteCommand(SqlConnection)
            {
                CommandText = "SELECT NUMBER FROM users WHERE UID in (@uid);"
            };
            // UID is bound as a parameter; each returned row adds one entry, so two matching rows
            // give two list items.
            this.command.Parameters.AddWithValue("@uid", UID);
            this.command.ExecuteNonQuery();
            this.DataSet = new DataSet();
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(this.command))
                adapter.Fill(this.DataSet, "users");
            this.command.Dispose();
            for (int index = 0; index < this.DataSet.Tables["users"].Rows.Count; ++index)
            {
                this.txtResult.Items.Add(this.DataSet.Tables["users"].Rows[index]["NUMBER"].ToString());
            }

            // One row is preselected. With zero rows the list stays empty and the method returns.
            // With two or more rows, focus goes to the list so the user chooses.
            if (this.txtResult.Items.Count == 1)
            {
                this.txtResult.SelectedIndex = 0;
            }
            else
            {
                if (this.txtResult.Items.Count <= 1)
                    return;
                this.txtResult.Focus();
            }
        }

        private void MessageNumber_Shown(object sender, EventArgs e)
        {
            this.txtResult.Focus();
            // Puts the caret at the start with no text highlighted.
            this.txtResult.Select(0, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MessageNumber));
            BtCH = new Button();
            BtOK = new Button();
            txtResult = new WindowsFormsControlLibrary2.FlatComboBox();
            this.SuspendLayout();
            // BtCH
            BtCH.BackColor = Color.DimGray;
            BtCH.DialogResult = DialogResult.Cancel;
            BtCH.FlatStyle = FlatStyle.Popup;
            BtCH.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            BtCH.ForeColor = Color.White;
            BtCH.Location = new Point(125, 58);
            BtCH.Name = "BtCH";
            BtCH.Size = new Size(100, 24);
            BtCH.TabIndex = 0;
            BtCH.Text = "Отмена";
            BtCH.UseVisualStyleBackColor = false;
            BtCH.Click += new EventHandler(this.button2_Click);
            // BtOK
            BtOK.BackColor = Color.DimGray;
            BtOK.DialogResult = DialogResult.OK;
            BtOK.FlatStyle = FlatStyle.Popup;
            BtOK.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            BtOK.ForeColor = Color.White;
            BtOK.Location = new Point(10, 58);
            BtOK.Name = "BtOK";
            BtOK.Size = new Size(109, 24);
            BtOK.TabIndex = 2;
            BtOK.Text = "Отправить";
            BtOK.UseVisualStyleBackColor = false;
            BtOK.Click += new EventHandler(this.button1_Click);
            // txtResult
            this.txtResult.BackColor = Color.DimGray;
            this.txtResult.BorderColor = Color.DimGray;
            this.txtResult.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            this.txtResult.ForeColor = Color.White;
            this.txtResult.FormattingEnabled = true;
            this.txtResult.Location = new Point(10, 22);
            this.txtResult.Name = "txtResult";
            this.txtResult.Size = new Size(215, 24);
            this.txtResult.TabIndex = 3;
            this.txtResult.KeyUp += new KeyEventHandler(this.txtResult_KeyUp);
            // MessageNumber
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(43, 43, 34);
            this.CancelButton = BtCH;
            this.ClientSize = new Size(237, 94);
            this.Controls.Add(this.txtResult);
            this.Controls.Add(BtOK);
            this.Controls.Add(BtCH);
            this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageNumber";
            this.Text = "Ввод номера";
            this.Shown += new EventHandler(this.MessageNumber_Shown);
            this.ResumeLayout(false);
        }
    }
}
