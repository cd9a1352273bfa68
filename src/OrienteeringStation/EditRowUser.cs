/*
 * A dialog for editing one participant row. On load it copies the row selected in the owner form's
 * dataGridView2 into edit controls and fills the GROUP and COMMAND lists from the database. On
 * save it writes the edited values back to the users table with one UPDATE keyed by the number
 * read at load time. The owner must be a StartForm, and every query goes through its shared
 * command object, whose CommandText and Parameters each method overwrites in turn. If the number
 * is changed to one that already exists, and the user confirms, the existing row with that number
 * is deleted before the update; the owner's grid is then reloaded and the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;
using WindowsFormsControlLibrary2;



namespace OrienteeringStation
{
    public class EditRowUser : Form
    {
        /// <summary>
        /// Row index of the first selected cell; all loaded values come from this row.
        /// </summary>
        private int row;
        private int columns;
        private string name;
        private float number;
        private string rank;
        private string year;
        private string pol;
        private string group;
        private string command;
        private string uid;
        private DateTime timeStart;
        private bool stationsMarker;

        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private FlowLayoutPanel flowLayoutPanel2;
        private TextBox NAME;
        private TextBox NUMBER;
        private FlatComboBox RANK;
        private FlatComboBox POL;
        private FlatComboBox GROUP;
        private FlatComboBox COMMAND;
        private TextBox UID;
        private MaskedTextBox TIMESTART;
        private CheckBox StationsMarker;
        private Label label10;
        private FlatComboBox YEAR;
        private Button OK;
        private Button CHENEL;

        public EditRowUser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Owner must be set before the form loads, because loading casts it to StartForm.
        /// </summary>
        private void EditRowUser_Load(object sender, EventArgs e)
        {
            ЗагрузкаДанных();
        }

        /// <summary>
        /// On each key release in TIMESTART the box is handed to ClassGraphics.MaskAndTime.
        /// </summary>
        private void TimeStart_KeyUp(object sender, KeyEventArgs e)
        {
            ClassGraphics f = new ClassGraphics();
            f.MaskAndTime(sender);
        }

        /// <summary>
        /// Attached to UID: setting Handled drops every key character except digits and Backspace.
        /// </summary>
        private void textBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            char ch = e.KeyChar;

            if (!Char.IsDigit(ch) && ch != (char)Keys.Back) e.Handled = true;
        }

        /// <summary>
        /// Attached to NUMBER, with the same digit-and-Backspace filter as UID.
        /// </summary>
        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            char ch = e.KeyChar;

            if (!Char.IsDigit(ch) && ch != (char)Keys.Back) e.Handled = true;
        }

        /// <summary>
        /// Any exception in this block is swallowed, so a failed parse leaves the controls only
        /// partly filled and the form stays open.
        /// </summary>
        private void ЗагрузкаДанных()
        {
            try
            {
                StartForm main = (StartForm)this.Owner;

                row = main.dataGridView2.SelectedCells[0].RowIndex;
                columns = main.dataGridView2.SelectedCells[0].ColumnIndex;

                name = main.dataGridView2["NAME", row].Value.ToString();
                number = float.Parse(main.dataGridView2["NUMBER", row].Value.ToString());
                rank = main.dataGridView2["RANK", row].Value.ToString();
                year = main.dataGridView2["YEAR", row].Value.ToString();
                pol = main.dataGridView2["POL", row].Value.ToString();
                group = main.dataGridView2["GROUP", row].Value.ToString();
                command = main.dataGridView2["COMMAND", row].Value.ToString();
                uid = main.dataGridView2["UID", row].Value.ToString();
                // If parsing fails, timeStart stays DateTime.MinValue, so the box shows 00:00:00.
                DateTime.TryParse(main.dataGridView2["TIME START", row].Value.ToString(), out timeStart);
                // bool.Parse accepts only "True" or "False" in any letter case; the Update method
                // stores the check box state in exactly that form.
                stationsMarker = bool.Parse(main.dataGridView2["STATION MARKER", row].Value.ToString());

                UpdateDelegations();

                // GROUP is a DropDownList, so its Text can only select a value already in Items;
                // the lists are filled before any Text is set so the loaded group can show.
                UpdateGroup();
                // Adds the years 1950 through 2022 after the designer's "-" item.
                for (int i = 1950; i < 2023; i++)
                {
                    YEAR.Items.Add(i);
                }

                NAME.Text = name;
                NUMBER.Text = number.ToString();
                RANK.Text = rank;
                YEAR.Text = year;
                POL.Text = pol;
                GROUP.Text = group;
                COMMAND.Text = command;
                UID.Text = uid;
                // 24-hour text that fills all eight positions of the 00:00:00 mask.
                TIMESTART.Text = timeStart.ToString("HH:mm:ss");
                StationsMarker.Checked = stationsMarker;
            }
            catch { }
        }

        /// <summary>
        /// Команды
        /// </summary>
        private void UpdateDelegations()
        {
            StartForm main = (StartForm)this.Owner;
            main.command.CommandText = "SELECT COMMAND FROM users;";
            SQLiteDataAdapter da = new SQLiteDataAdapter(main.command);
            DataSet ds2 = new DataSet();
            da.Fill(ds2, "users");

            List<string> Delegations = new List<string>();
            for (int i = 0; i < ds2.Tables["users"].Rows.Count; i++)
            {
                if (!Delegations.Contains(ds2.Tables["users"].Rows[i]["COMMAND"].ToString()))
                    Delegations.Add(ds2.Tables["users"].Rows[i]["COMMAND"].ToString());
            }
            COMMAND.Items.Clear();
            for (int i = 0; i < Delegations.Count; i++)
            {
                COMMAND.Items.Add(Delegations[i]);
            }
        }

        /// <summary>
        /// группы
        /// </summary>
        private void UpdateGroup()
        {
            StartForm main = (StartForm)this.Owner;
            main.command.CommandText = "SELECT COMMAND FROM settings;";
            SQLiteDataAdapter da = new SQLiteDataAdapter(main.command);
            DataSet ds2 = new DataSet();
            da.Fill(ds2, "settings");

            GROUP.Items.Clear();
            for (int i = 0; i < ds2.Tables["settings"].Rows.Count; i++)
            {
                GROUP.Items.Add(ds2.Tables["settings"].Rows[i]["COMMAND"].ToString());
            }
        }

        private void CHENEL_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OK_Click(object sender, EventArgs e)
        {
            // COMMAND and UID are optional. The time must either be fully typed (8 characters) or
            // equal "  :  :", which the code treats as empty and saves as 00:00:00.
            if (NAME.Text.Length > 0 && NUMBER.Text.Length > 0 &&
                        RANK.Text.Length > 0 && YEAR.Text.Length > 0 && POL.Text.Length > 0 &&
                        GROUP.Text.Length > 0 && (TIMESTART.Text.Length == 8 || TIMESTART.Text == "  :  :"))
            {
                DateTime dateTimeStart = DateTime.Parse("00:00:00");
                if (TIMESTART.Text.Length == 8) dateTimeStart = DateTime.Parse(TIMESTART.Text);

                // Compares numerically, so loaded 12 and typed "012" count as unchanged, and the
                // duplicate check is skipped.
                if (number != float.Parse(NUMBER.Text))
                {
                    bool numbreExists = ПроверкаНомера();
                    if (numbreExists)
                    {
                        if (MessageBox.Show("Номер был изменён на уже сществующий!\nПри продолжении будут сохранены новые данные.",
                            "Внимание!", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            // The other row is removed first, so after the update only one row
                            // carries the new number. Choosing Cancel returns with the dialog
                            // still open.
                            Delete(float.Parse(NUMBER.Text));
                            Update(dateTimeStart);
                        }
                        else return;
                    }
                    else
                    {
                        Update(dateTimeStart);
                    }
                }
                else
                {
                    Update(dateTimeStart);
                }
            }
            else
            {
                // Resets every required label to white before marking each empty field red, so
                // fields fixed since the last attempt lose their highlight.
                label1.ForeColor = Color.White;
                label2.ForeColor = Color.White;
                label3.ForeColor = Color.White;
                label10.ForeColor = Color.White;
                label4.ForeColor = Color.White;
                label5.ForeColor = Color.White;
                label8.ForeColor = Color.White;

                if (NAME.Text.Length == 0) label1.ForeColor = Color.Red;
                if (NUMBER.Text.Length == 0) label2.ForeColor = Color.Red;
                if (RANK.Text.Length == 0) label3.ForeColor = Color.Red;
                if (YEAR.Text.Length == 0) label10.ForeColor = Color.Red;
                if (POL.Text.Length == 0) label4.ForeColor = Color.Red;
                if (GROUP.Text.Length == 0) label5.ForeColor = Color.Red;
                if (TIMESTART.Text.Length != 8 && TIMESTART.Text != "  :  :") label8.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Удалить
        /// </summary>
        /// <param name="number"></param>
        private void Delete(float number)
        {
            StartForm main = (StartForm)this.Owner;
            string sSQLCommand = "DELETE FROM users WHERE NUMBER = @number;";

            main.command.CommandText = sSQLCommand;
            main.command.Parameters.Clear();
            main.command.Parameters.AddWithValue("@number", number.ToString());
            main.command.ExecuteNonQuery();
            main.command.Parameters.Clear();
        }

        /// <summary>
        /// GRID
        /// </summary>
        private void Update(DateTime TimeStart)
        {
            StartForm main = (StartForm)this.Owner;
            string sSQLCommand = "UPDATE users SET " +
            "NAME = @name, " +
            "NUMBER = @newNumber, " +
            "RANK = @rank, " +
            "YEAR = @year, " +
            "POL = @pol, " +
            "[GROUP] = @group, " +
            "COMMAND = @command, " +
            "UID = @uid, " +
            "[TIME START] = @timeStart, " +
            "[STATION MARKER] = @stationMarker " +
            "WHERE NUMBER = @oldNumber;";

            main.command.CommandText = sSQLCommand;
            main.command.Parameters.Clear();
            main.command.Parameters.AddWithValue("@name", NAME.Text);
            main.command.Parameters.AddWithValue("@newNumber", NUMBER.Text);
            main.command.Parameters.AddWithValue("@rank", RANK.Text);
            main.command.Parameters.AddWithValue("@year", YEAR.Text);
            main.command.Parameters.AddWithValue("@pol", POL.Text);
            main.command.Parameters.AddWithValue("@group", GROUP.Text);
            main.command.Parameters.AddWithValue("@command", COMMAND.Text);
            main.command.Parameters.AddWithValue("@uid", UID.Text);
            main.command.Parameters.AddWithValue("@timeStart", TimeStart.ToString("HH:mm:ss"));
            main.command.Parameters.AddWithValue("@stationMarker", StationsMarker.Checked.ToString());
            main.command.Parameters.AddWithValue("@oldNumber", number.ToString());
            main.command.ExecuteNonQuery();
            main.command.Parameters.Clear();
            main.loadData2();

            Close();
        }

        /// <summary>
        /// Проверка добавлянимого или нового номера на существование
        /// </summary>
        /// <returns></returns>
        private bool ПроверкаНомера()
        {
            StartForm main = (StartForm)this.Owner;
            bool retVal = false;

            main.command.CommandText = "SELECT * FROM users WHERE NUMBER = @number";
            main.command.Parameters.Clear();
            main.command.Parameters.AddWithValue("@number", NUMBER.Text);
            SQLiteDataAdapter da = new SQLiteDataAdapter(main.command);
            DataSet ds2 = new DataSet();
            da.Fill(ds2, "users");
            main.command.Parameters.Clear();

            if (ds2.Tables["users"].Rows.Count == 0) retVal = false;
            else retVal = true;
            return retVal;
        }

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two top-down columns, labels on the left and editors on the right in matching
        /// order, so each label sits beside its field. RANK, POL and GROUP are DropDownLists
        /// limited to their items. YEAR and COMMAND also accept free text. Input filters, the save
        /// and cancel handlers, and Load are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label10 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.NAME = new TextBox();
            this.NUMBER = new TextBox();
            this.RANK = new FlatComboBox();
            this.YEAR = new FlatComboBox();
            this.POL = new FlatComboBox();
            this.GROUP = new FlatComboBox();
            this.COMMAND = new FlatComboBox();
            this.UID = new TextBox();
            this.TIMESTART = new MaskedTextBox();
            this.StationsMarker = new CheckBox();
            this.OK = new Button();
            this.CHENEL = new Button();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Controls.Add(this.label3);
            this.flowLayoutPanel1.Controls.Add(this.label10);
            this.flowLayoutPanel1.Controls.Add(this.label4);
            this.flowLayoutPanel1.Controls.Add(this.label5);
            this.flowLayoutPanel1.Controls.Add(this.label6);
            this.flowLayoutPanel1.Controls.Add(this.label7);
            this.flowLayoutPanel1.Controls.Add(this.label8);
            this.flowLayoutPanel1.Controls.Add(this.label9);
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new Point(12, 12);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(156, 311);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new Padding(0, 5, 0, 5);
            this.label1.Size = new Size(44, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "Имя:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(3, 30);
            this.label2.Name = "label2";
            this.label2.Padding = new Padding(0, 5, 0, 5);
            this.label2.Size = new Size(63, 30);
            this.label2.TabIndex = 0;
            this.label2.Text = "Номер:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(3, 60);
            this.label3.Name = "label3";
            this.label3.Padding = new Padding(0, 5, 0, 5);
            this.label3.Size = new Size(69, 30);
            this.label3.TabIndex = 0;
            this.label3.Text = "Разряд:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label10.ForeColor = Color.White;
            this.label10.Location = new Point(3, 90);
            this.label10.Name = "label10";
            this.label10.Padding = new Padding(0, 5, 0, 5);
            this.label10.Size = new Size(42, 30);
            this.label10.TabIndex = 0;
            this.label10.Text = "Год:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(3, 120);
            this.label4.Name = "label4";
            this.label4.Padding = new Padding(0, 5, 0, 5);
            this.label4.Size = new Size(44, 30);
            this.label4.TabIndex = 0;
            this.label4.Text = "Пол:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(3, 150);
            this.label5.Name = "label5";
            this.label5.Padding = new Padding(0, 5, 0, 5);
            this.label5.Size = new Size(65, 30);
            this.label5.TabIndex = 0;
            this.label5.Text = "Группа:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label6.ForeColor = Color.White;
            this.label6.Location = new Point(3, 180);
            this.label6.Name = "label6";
            this.label6.Padding = new Padding(0, 5, 0, 5);
            this.label6.Size = new Size(81, 30);
            this.label6.TabIndex = 0;
            this.label6.Text = "Команда:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label7.ForeColor = Color.White;
            this.label7.Location = new Point(3, 210);
            this.label7.Name = "label7";
            this.label7.Padding = new Padding(0, 5, 0, 5);
            this.label7.Size = new Size(43, 30);
            this.label7.TabIndex = 0;
            this.label7.Text = "Чип:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label8.ForeColor = Color.White;
            this.label8.Location = new Point(3, 240);
            this.label8.Name = "label8";
            this.label8.Padding = new Padding(0, 5, 0, 5);
            this.label8.Size = new Size(119, 30);
            this.label8.TabIndex = 0;
            this.label8.Text = "Время старта:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label9.ForeColor = Color.White;
            this.label9.Location = new Point(3, 270);
            this.label9.Name = "label9";
            this.label9.Padding = new Padding(0, 5, 0, 5);
            this.label9.Size = new Size(150, 30);
            this.label9.TabIndex = 0;
            this.label9.Text = "Старт по отметке:";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.NAME);
            this.flowLayoutPanel2.Controls.Add(this.NUMBER);
            this.flowLayoutPanel2.Controls.Add(this.RANK);
            this.flowLayoutPanel2.Controls.Add(this.YEAR);
            this.flowLayoutPanel2.Controls.Add(this.POL);
            this.flowLayoutPanel2.Controls.Add(this.GROUP);
            this.flowLayoutPanel2.Controls.Add(this.COMMAND);
            this.flowLayoutPanel2.Controls.Add(this.UID);
            this.flowLayoutPanel2.Controls.Add(this.TIMESTART);
            this.flowLayoutPanel2.Controls.Add(this.StationsMarker);
            this.flowLayoutPanel2.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new Point(174, 12);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new Size(226, 311);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // NAME
            // 
            this.NAME.BackColor = Color.DimGray;
            this.NAME.BorderStyle = BorderStyle.FixedSingle;
            this.NAME.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.NAME.ForeColor = Color.White;
            this.NAME.Location = new Point(3, 3);
            this.NAME.Name = "NAME";
            this.NAME.Size = new Size(213, 22);
            this.NAME.TabIndex = 0;
            // 
            // NUMBER
            // 
            this.NUMBER.BackColor = Color.DimGray;
            this.NUMBER.BorderStyle = BorderStyle.FixedSingle;
            this.NUMBER.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.NUMBER.ForeColor = Color.White;
            this.NUMBER.Location = new Point(3, 31);
            this.NUMBER.Name = "NUMBER";
            this.NUMBER.Size = new Size(93, 22);
            this.NUMBER.TabIndex = 0;
            this.NUMBER.KeyPress += new KeyPressEventHandler(this.textBox2_KeyPress);
            // 
            // RANK
            // 
            this.RANK.BackColor = Color.DimGray;
            this.RANK.BorderColor = Color.DimGray;
            this.RANK.ButtonColor = Color.DarkGray;
            this.RANK.DropDownStyle = ComboBoxStyle.DropDownList;
            this.RANK.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.RANK.ForeColor = Color.White;
            this.RANK.FormattingEnabled = true;
            this.RANK.Items.AddRange(new object[] {
            "b/r",
            "3 Ю",
            "2 Ю",
            "1 Ю",
            "III",
            "II",
            "I",
            "KMC",
            "MC"});
            this.RANK.Location = new Point(3, 60);
            this.RANK.Margin = new Padding(3, 4, 3, 3);
            this.RANK.Name = "RANK";
            this.RANK.Size = new Size(93, 24);
            this.RANK.TabIndex = 1;
            // 
            // YEAR
            // 
            this.YEAR.BackColor = Color.DimGray;
            this.YEAR.BorderColor = Color.DimGray;
            this.YEAR.ButtonColor = Color.DarkGray;
            this.YEAR.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.YEAR.ForeColor = Color.White;
            this.YEAR.FormattingEnabled = true;
            this.YEAR.Items.AddRange(new object[] {
            "-"});
            this.YEAR.Location = new Point(3, 91);
            this.YEAR.Margin = new Padding(3, 4, 3, 3);
            this.YEAR.Name = "YEAR";
            this.YEAR.Size = new Size(93, 24);
            this.YEAR.TabIndex = 14;
            // 
            // POL
            // 
            this.POL.BackColor = Color.DimGray;
            this.POL.BorderColor = Color.DimGray;
            this.POL.ButtonColor = Color.DarkGray;
            this.POL.DropDownStyle = ComboBoxStyle.DropDownList;
            this.POL.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.POL.ForeColor = Color.White;
            this.POL.FormattingEnabled = true;
            this.POL.Items.AddRange(new object[] {
            "-",
            "М",
            "Ж"});
            this.POL.Location = new Point(3, 122);
            this.POL.Margin = new Padding(3, 4, 3, 3);
            this.POL.Name = "POL";
            this.POL.Size = new Size(93, 24);
            this.POL.TabIndex = 1;
            // 
            // GROUP
            // 
            this.GROUP.BackColor = Color.DimGray;
            this.GROUP.BorderColor = Color.DimGray;
            this.GROUP.ButtonColor = Color.DarkGray;
            this.GROUP.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GROUP.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.GROUP.ForeColor = Color.White;
            this.GROUP.FormattingEnabled = true;
            this.GROUP.Location = new Point(3, 153);
            this.GROUP.Margin = new Padding(3, 4, 3, 3);
            this.GROUP.Name = "GROUP";
            this.GROUP.Size = new Size(213, 24);
            this.GROUP.TabIndex = 1;
            // 
            // COMMAND
            // 
            this.COMMAND.BackColor = Color.DimGray;
            this.COMMAND.BorderColor = Color.DimGray;
            this.COMMAND.ButtonColor = Color.DarkGray;
            this.COMMAND.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.COMMAND.ForeColor = Color.White;
            this.COMMAND.FormattingEnabled = true;
            this.COMMAND.Location = new Point(3, 184);
            this.COMMAND.Margin = new Padding(3, 4, 3, 3);
            this.COMMAND.Name = "COMMAND";
            this.COMMAND.Size = new Size(213, 24);
            this.COMMAND.TabIndex = 1;
            // 
            // UID
            // 
            this.UID.BackColor = Color.DimGray;
            this.UID.BorderStyle = BorderStyle.FixedSingle;
            this.UID.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.UID.ForeColor = Color.White;
            this.UID.Location = new Point(3, 214);
            this.UID.Name = "UID";
            this.UID.Size = new Size(93, 22);
            this.UID.TabIndex = 0;
            this.UID.TextAlign = HorizontalAlignment.Center;
            this.UID.KeyPress += new KeyPressEventHandler(this.textBox3_KeyPress);
            // 
            // TIMESTART
            // 
            this.TIMESTART.BackColor = Color.DimGray;
            this.TIMESTART.BorderStyle = BorderStyle.FixedSingle;
            this.TIMESTART.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.TIMESTART.ForeColor = Color.White;
            this.TIMESTART.Location = new Point(3, 243);
            this.TIMESTART.Margin = new Padding(3, 4, 3, 3);
            this.TIMESTART.Mask = "00:00:00";
            this.TIMESTART.Name = "TIMESTART";
            this.TIMESTART.Size = new Size(65, 22);
            this.TIMESTART.TabIndex = 12;
            this.TIMESTART.TextAlign = HorizontalAlignment.Center;
            this.TIMESTART.ValidatingType = typeof(DateTime);
            this.TIMESTART.KeyUp += new KeyEventHandler(this.TimeStart_KeyUp);
            // 
            // StationsMarker
            // 
            this.StationsMarker.AutoSize = true;
            this.StationsMarker.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.StationsMarker.Location = new Point(3, 271);
            this.StationsMarker.Name = "StationsMarker";
            this.StationsMarker.Padding = new Padding(0, 10, 0, 0);
            this.StationsMarker.Size = new Size(15, 24);
            this.StationsMarker.TabIndex = 13;
            this.StationsMarker.UseVisualStyleBackColor = true;
            // 
            // OK
            // 
            this.OK.BackColor = Color.DimGray;
            this.OK.FlatStyle = FlatStyle.Popup;
            this.OK.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.OK.ForeColor = Color.White;
            this.OK.Location = new Point(206, 334);
            this.OK.Name = "OK";
            this.OK.Size = new Size(94, 23);
            this.OK.TabIndex = 1;
            this.OK.Text = "сохранить";
            this.OK.TextImageRelation = TextImageRelation.ImageAboveText;
            this.OK.UseVisualStyleBackColor = false;
            this.OK.Click += new EventHandler(this.OK_Click);
            // 
            // CHENEL
            // 
            this.CHENEL.BackColor = Color.DimGray;
            this.CHENEL.FlatStyle = FlatStyle.Popup;
            this.CHENEL.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.CHENEL.ForeColor = Color.White;
            this.CHENEL.Location = new Point(306, 334);
            this.CHENEL.Name = "CHENEL";
            this.CHENEL.Size = new Size(94, 23);
            this.CHENEL.TabIndex = 1;
            this.CHENEL.Text = "отмена";
            this.CHENEL.TextImageRelation = TextImageRelation.ImageAboveText;
            this.CHENEL.UseVisualStyleBackColor = false;
            this.CHENEL.Click += new EventHandler(this.CHENEL_Click);
            // 
            // EditRowUser
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(43, 43, 43);
            this.ClientSize = new Size(407, 369);
            this.Controls.Add(this.CHENEL);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.flowLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditRowUser";
            this.Text = "EditRowUser";
            this.Load += new EventHandler(this.EditRowUser_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
