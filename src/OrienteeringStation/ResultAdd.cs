/*
 * A dialog that adds a result row, or refreshes an existing one, for a participant chosen by
 * number. On Load it fills the combo box with every NUMBER from users through the owner
 * StartForm's shared command. Add looks that number up in users, copies NUMBER, UID, NAME and
 * GROUP into result with an upsert, reloads the owner's data, and shows the added name in the
 * title bar. The form stays open, so several participants can be added in turn.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace OrienteeringStation
{
    /// <summary>
    /// Добавление результата участника по его номеру, как его записывает считывание пустого чипа.
    /// </summary>
    public class ResultAdd : Form
    {
        private IContainer components = null;
        private Label label1;
        /// <summary>
        /// This is an editable combo box, so a number can be typed as well as picked from the list.
        /// </summary>
        private WindowsFormsControlLibrary2.FlatComboBox Number;
        private Button Add;
        private Button Cencel;

        public ResultAdd()
        {
            InitializeComponent();
        }

        private void ResultAdd_Load(object sender, EventArgs e)
        {
            StartForm mdi = Owner as StartForm;
            // The shared command may still carry parameters from another query, so they are
            // cleared before the SELECT.
            mdi.command.Parameters.Clear();
            mdi.command.CommandText = "SELECT NUMBER FROM users ORDER BY NUMBER;";
            DataSet users = new DataSet();
            new SQLiteDataAdapter(mdi.command).Fill(users, "users");
            for (int i = 0; i < users.Tables["users"].Rows.Count; i++)
            {
                Number.Items.Add(users.Tables["users"].Rows[i]["NUMBER"].ToString());
            }
        }

        private void Add_Click(object sender, EventArgs e)
        {
            StartForm mdi = Owner as StartForm;
            mdi.command.Parameters.Clear();
            mdi.command.CommandText = "SELECT * FROM users WHERE NUMBER = @number;";
            // Number.Text is used rather than the selected item, so a typed number works too.
            mdi.command.Parameters.AddWithValue("@number", Number.Text);
            DataSet users = new DataSet();
            new SQLiteDataAdapter(mdi.command).Fill(users, "users");
            mdi.command.Parameters.Clear();
            // When no participant has that number, a message is shown and nothing is written.
            if (users.Tables["users"].Rows.Count == 0)
            {
                MessageBox.Show("Нет участника с таким номером!\rВнесите его в таблицу участников!\rНомер: " + Number.Text);
                return;
            }
            // Only the first matching participant is used.
            DataRow user = users.Tables["users"].Rows[0];
            // This is an upsert keyed on NUMBER, which SQLite accepts only if result.NUMBER has a
            // unique index or primary key. When a row for that number already exists, only UID,
            // NAME and GROUP are overwritten and the other columns are kept.
            mdi.command.CommandText = "INSERT INTO result (NUMBER, UID, NAME, [GROUP]) VALUES (@number, @uid, @name, @group) " +
                                      "ON CONFLICT(NUMBER) DO UPDATE SET UID = @uid, NAME = @name, [GROUP] = @group;";
            mdi.command.Parameters.AddWithValue("@number", user["NUMBER"].ToString());
            mdi.command.Parameters.AddWithValue("@uid", user["UID"].ToString());
            mdi.command.Parameters.AddWithValue("@name", user["NAME"].ToString());
            mdi.command.Parameters.AddWithValue("@group", user["GROUP"].ToString());
            mdi.command.ExecuteNonQuery();
            mdi.command.Parameters.Clear();
            mdi.loadData();
            // Instead of closing, the title bar shows the name last added.
            Text = "Добавлен: " + user["NAME"];
        }

        private void Cencel_Click(object sender, EventArgs e)
        {
            Close();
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
            Number = new WindowsFormsControlLibrary2.FlatComboBox();
            Add = new Button();
            Cencel = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 17);
            label1.Name = "label1";
            label1.Text = "Номер: *";
            // 
            // Number
            // 
            Number.BackColor = Color.DimGray;
            Number.BorderColor = Color.DimGray;
            Number.ForeColor = Color.White;
            Number.FormattingEnabled = true;
            Number.Location = new Point(90, 13);
            Number.Name = "Number";
            Number.Size = new Size(134, 24);
            Number.TabIndex = 0;
            // 
            // Add
            // 
            Add.BackColor = Color.MintCream;
            Add.FlatStyle = FlatStyle.Popup;
            Add.ForeColor = Color.Black;
            Add.Location = new Point(236, 13);
            Add.Name = "Add";
            Add.Size = new Size(75, 23);
            Add.TabIndex = 1;
            Add.Text = "Добавить";
            Add.UseVisualStyleBackColor = false;
            Add.Click += new EventHandler(Add_Click);
            // 
            // Cencel
            // 
            Cencel.BackColor = Color.MistyRose;
            Cencel.FlatStyle = FlatStyle.Popup;
            Cencel.ForeColor = Color.Black;
            Cencel.Location = new Point(236, 45);
            Cencel.Name = "Cencel";
            Cencel.Size = new Size(75, 23);
            Cencel.TabIndex = 2;
            Cencel.Text = "Закрыть";
            Cencel.UseVisualStyleBackColor = false;
            Cencel.Click += new EventHandler(Cencel_Click);
            // 
            // ResultAdd
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(43, 43, 43);
            ClientSize = new Size(323, 80);
            Controls.Add(label1);
            Controls.Add(Number);
            Controls.Add(Add);
            Controls.Add(Cencel);
            Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ResultAdd";
            ShowIcon = false;
            Text = "Добавление результата";
            Load += new EventHandler(ResultAdd_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
