/*
 * Collects one start-list entry of one, two, four or six participants and inserts it as a single
 * row into the users table through the SQLite command owned by the StartForm that owns this form.
 * Choosing a mode in the Select box shows or hides participant rows. Each year list gets its years
 * the first time its row becomes visible. On Add, the visible rows are joined into comma-separated
 * fields, validated and inserted, and then the inputs are reset or advanced according to user
 * settings. The delegation and group lists are read from the same connection: on load, after every
 * Add click, and whenever a timer sees the UpdateDGW3 settings flag set.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Data;

namespace OrienteeringStation
{
    public partial class UserAdd : Form
    {
        public UserAdd()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs the queries through this.Owner, so the form must be shown with a StartForm owner
        /// whose command is ready before Load fires.
        /// </summary>
        private void UserAdd_Load(object sender, EventArgs e)
        {
            FormStart();
            UpdateDelegations();
            UpdateGroup();
        }
        void FormStart()
        {
            // Setting index 0 raises comboBox1_SelectedIndexChanged with "Личный", which leaves
            // only the first participant row visible.
            Select.SelectedIndex = 0;
            // The field named Select hides the inherited Control.Select method, so base is needed
            // to put focus on the form itself.
            base.Select();
            UserPol1.SelectedIndex = 0;
            UserYear1.SelectedIndex = 0; 
            UserRank1.SelectedIndex = 0; 
            UserPol2.SelectedIndex = 0; 
            UserYear2.SelectedIndex = 0; 
            UserRank2.SelectedIndex = 0; 
            UserPol3.SelectedIndex = 0; 
            UserYear3.SelectedIndex = 0;
            UserRank3.SelectedIndex = 0; 
            UserPol4.SelectedIndex = 0; 
            UserYear4.SelectedIndex = 0; 
            UserRank4.SelectedIndex = 0;
            UserPol5.SelectedIndex = 0; 
            UserYear5.SelectedIndex = 0; 
            UserRank5.SelectedIndex = 0; 
            UserPol6.SelectedIndex = 0; 
            UserYear6.SelectedIndex = 0; 
            UserRank6.SelectedIndex = 0;

            // Appends 1950 through 2022 (73 entries) after the "-" item. Index 0 was selected
            // above, so "-" stays the default choice. Rows 2 to 6 get the same range later through
            // LoadYear.
            int year = 1950;
            while (year < 2023)
            {
                UserYear1.Items.Add(year);
                year++;
            }
        }

        /// <summary>
        /// Shared by UserYear2 to UserYear6. It also fires when a box is hidden, so LoadYear must
        /// tolerate repeated calls.
        /// </summary>
        private void UserYear6_VisibleChanged(object sender, EventArgs e)
        {
            YearBox = sender as WindowsFormsControlLibrary2.FlatComboBox;
            LoadYear();
        }
        /// <summary>
        /// Fills only the box that raised the event, and only while it still holds just its "-"
        /// item. Showing and hiding a row again therefore never adds duplicate years. Any exception
        /// is swallowed, leaving the list as it was.
        /// </summary>
        private void LoadYear()
        {
            try
            {
                // YearBox starts as an unnamed placeholder combo box, and a sender that is not a
                // FlatComboBox leaves it null. In both cases no branch runs, or the catch absorbs
                // the null access.
                if (YearBox.Name == "UserYear2")
                {
                    if (UserYear2.Items.Count == 1)
                    {
                        int year = 1950;
                        while (year < 2023)
                        {
                            UserYear2.Items.Add(year);
                            year++;
                        }
                        return;
                    }
                }
                else if (YearBox.Name == "UserYear3")
                {
                    if (UserYear3.Items.Count == 1)
                    {
                        int year = 1950;
                        while (year < 2023)
                        {
                            UserYear3.Items.Add(year);
                            year++;
                        }
                        return;
                    }
                }
                else if (YearBox.Name == "UserYear4")
                {
                    if (UserYear4.Items.Count == 1)
                    {
                        int year = 1950;
                        while (year < 2023)
                        {
                            UserYear4.Items.Add(year);
                            year++;
                        }
                        return;
                    }
                }
                else if (YearBox.Name == "UserYear5")
                {
                    if (UserYear5.Items.Count == 1)
                    {
                        int year = 1950;
                        while (year < 2023)
                        {
                            UserYear5.Items.Add(year);
                            year++;
                        }
                        return;
                    }
                }
                else if (YearBox.Name == "UserYear6")
                {
                    if (UserYear6.Items.Count == 1)
                    {
                        int year = 1950;
                        while (year < 2023)
                        {
                            UserYear6.Items.Add(year);
                            year++;
                        }
                        return;
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Maps the Select text to a number of visible rows: Личный 1, Связка 2, Группа(4) 4,
        /// Группа(6) 6. Rows above that count are shown and rows below it are hidden. Row 1 is
        /// never hidden. The text comparisons must match the Designer item strings exactly.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hides rows 6 down to 2. Making UserYear2 to UserYear6 visible or invisible also runs
            // UserYear6_VisibleChanged for that box.
            if (Select.SelectedItem.ToString() == "Личный")
            {    if (UserName6.Visible == true)
             {
                    UserPol6.Visible = false;
                    UserYear6.Visible = false;
                    UserRank6.Visible = false;
                    UserName6.Visible = false;
                }
                if (UserName5.Visible == true)
                {
                    UserPol5.Visible = false;
                    UserYear5.Visible = false;
                    UserRank5.Visible = false;
                    UserName5.Visible = false;
                }
                if (UserName4.Visible == true)
                {
                    UserPol4.Visible = false;
                    UserYear4.Visible = false;
                    UserRank4.Visible = false;
                    UserName4.Visible = false;
                }
                if (UserName3.Visible == true)
                {
                    UserPol3.Visible = false;
                    UserYear3.Visible = false;
                    UserRank3.Visible = false;
                    UserName3.Visible = false;
                }
                if (UserName2.Visible == true)
                {
                    UserPol2.Visible = false;
                    UserYear2.Visible = false;
                    UserRank2.Visible = false;
                    UserName2.Visible = false;
                }
            }
             else if (Select.SelectedItem.ToString() == "Связка")
            {
                if (UserName2.Visible == false)
                {
                    UserName2.Visible = true;
                    UserPol2.Visible = true;
                    UserYear2.Visible = true;
                    UserRank2.Visible = true;
                }
                if (UserName6.Visible == true)
                {
                    UserPol6.Visible = false;
                    UserYear6.Visible = false;
                    UserRank6.Visible = false;
                    UserName6.Visible = false;
                }
                if (UserName5.Visible == true)
                {
                    UserPol5.Visible = false;
                    UserYear5.Visible = false;
                    UserRank5.Visible = false;
                    UserName5.Visible = false;
                }
                if (UserName4.Visible == true)
                {
                    UserPol4.Visible = false;
                    UserYear4.Visible = false;
                    UserRank4.Visible = false;
                    UserName4.Visible = false;
                }
                if (UserName3.Visible == true)
                {
                    UserPol3.Visible = false;
                    UserYear3.Visible = false;
                    UserRank3.Visible = false;
                    UserName3.Visible = false;
                }
            }
             else if (Select.SelectedItem.ToString() == "Группа(4)")
            {
                if (UserName2.Visible == false)
                {
                    UserName2.Visible = true;
                    UserPol2.Visible = true;
                    UserYear2.Visible = true;
                    UserRank2.Visible = true;
                }
                if (UserName3.Visible == false)
                {
                    UserName3.Visible = true;
                    UserPol3.Visible = true;
                    UserYear3.Visible = true;
                    UserRank3.Visible = true;
                }
                if (UserName4.Visible == false)
                {
                    UserName4.Visible = true;
                    UserPol4.Visible = true;
                    UserYear4.Visible = true;
                    UserRank4.Visible = true;
                }

                if (UserName6.Visible == true)
                {
                    UserPol6.Visible = false;
                    UserYear6.Visible = false;
                    UserRank6.Visible = false;
                    UserName6.Visible = false;
                }
                if (UserName5.Visible == true)
                {
                    UserPol5.Visible = false;
                    UserYear5.Visible = false;
                    UserRank5.Visible = false;
                    UserName5.Visible = false;
                }
            }
            else if (Select.SelectedItem.ToString() == "Группа(6)")
            {
                if (UserName2.Visible == false)
                {
                    UserName2.Visible = true;
                    UserPol2.Visible = true;
                    UserYear2.Visible = true;
                    UserRank2.Visible = true;
                }
                if (UserName3.Visible == false)
                {
                    UserName3.Visible = true;
                    UserPol3.Visible = true;
                    UserYear3.Visible = true;
                    UserRank3.Visible = true;
                }
                if (UserName4.Visible == false)
                {
                    UserName4.Visible = true;
                    UserPol4.Visible = true;
                    UserYear4.Visible = true;
                    UserRank4.Visible = true;
                }
                // Group of six makes every row visible. Rows 5 and 6 are set without a check
                // because no other mode leaves them showing.
                UserName5.Visible = true;
                UserPol5.Visible = true;
                UserYear5.Visible = true;
                UserRank5.Visible = true;
                UserName6.Visible = true;
                UserPol6.Visible = true;
                UserYear6.Visible = true;
                UserRank6.Visible = true;
            }
        }

        //Добавление пользователя
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                // If the owner is not a StartForm, main is null and the dereference lands in the
                // catch below, which shows the exception text.
                StartForm main = this.Owner as StartForm;
                if (main.SqlConnection != null)
                {
                    // участников в зачёте: Личный, Связка, Группа(4), Группа(6)
                    int count = new[] { 1, 2, 4, 6 }[Select.SelectedIndex];
                    // Parallel per-row arrays, so index i is participant i+1. The count from the
                    // table above must follow the order of the Select items, because it is indexed
                    // by SelectedIndex.
                    TextBox[] names = { UserName1, UserName2, UserName3, UserName4, UserName5, UserName6 };
                    ComboBox[] pols = { UserPol1, UserPol2, UserPol3, UserPol4, UserPol5, UserPol6 };
                    ComboBox[] years = { UserYear1, UserYear2, UserYear3, UserYear4, UserYear5, UserYear6 };
                    ComboBox[] ranks = { UserRank1, UserRank2, UserRank3, UserRank4, UserRank5, UserRank6 };
                    // Each value is the first count fields joined by commas, for example names "A"
                    // and "B" in Связка give "A,B". A null result means some visible field was
                    // empty. A DropDownList combo box has empty text only when nothing is
                    // selected.
                    string name = Members(names, count), pol = Members(pols, count), year = Members(years, count), rank = Members(ranks, count);
                    // All conditions are combined with non-short-circuit & and |, so every term is
                    // evaluated. The terms have no side effects, so the result is the same as with
                    // && and ||. "<выбрать>" is the placeholder text the reset below writes into
                    // Group. A typed start time needs all eight characters of HH:mm:ss.
                    if (name != null &
                    pol != null &
                     year != null &
                      Number.Text.Length > 0 &
                       rank != null &
                        (Group.Text.Length > 0 & Group.Text != "<выбрать>") &
                         (StartStations.Checked == true | (StartTime.Checked == true & TimeStart.Text.Length == 8)))
                    {
                        // Clears any red marks left by an earlier failed attempt before a new one
                        // is possibly set below.
                        label2.ForeColor = System.Drawing.Color.White;
                        label3.ForeColor = System.Drawing.Color.White;
                        label6.ForeColor = System.Drawing.Color.White;
                        label7.ForeColor = System.Drawing.Color.White;
                        label8.ForeColor = System.Drawing.Color.White;
                        label9.ForeColor = System.Drawing.Color.White;
                        label10.ForeColor = System.Drawing.Color.White;
                        StartStations.ForeColor = System.Drawing.Color.White;
                        StartTime.ForeColor = System.Drawing.Color.White;

                        // Default start time, stored when the mask holds no digits or when start
                        // by station mark is chosen and the typed time does not parse.
                        string TS = "00:00:00";
                        // The compared text is what the masked box holds with only its literal
                        // colons, so parsing is skipped for an untouched box.
                        if (TimeStart.Text != "  :  :")
                        {
                            try
                            {
                                TS = DateTime.Parse(TimeStart.Text).ToString("HH:mm:ss");
                            }
                            catch
                            {
                                // A bad time is always marked red, but it aborts the insert only
                                // in start-by-time mode. Otherwise the row is saved with TS still
                                // "00:00:00".
                                label6.ForeColor = System.Drawing.Color.Red;
                                if (StartTime.Checked)
                                {
                                    toolStripStatusLabel1.ForeColor = System.Drawing.Color.Red;
                                    toolStripStatusLabel1.Text = "Error";
                                    return;
                                }
                            }
                        }
                        // Parameterised insert. STATUS is always written as the literal 'false',
                        // and INFO carries the participant count.
                        string Q =
                            "INSERT INTO users " +
                            "(NAME, " +
                            "NUMBER, " +
                            "RANK, " +
                            "YEAR, " +
                            "POL, " +
                            "[GROUP], " +
                            "COMMAND, " +
                            "UID, " +
                            "[TIME START], " +
                            "[STATION MARKER], " +
                            "STATUS, " +
                            "INFO) " +
                            "VALUES" +
                            "(@name, " +
                            "@number, " +
                            "@rank, " +
                            "@year, " +
                            "@pol, " +
                            "@group, " +
                            "@command, " +
                            "@uid, " +
                            "@timestart, " +
                            "@stationmarker, " +
                            "'false', " +
                            "@info)";

                        // main.command is shared with StartForm and with UpdateDelegations and
                        // UpdateGroup here, so its text and parameters are overwritten on each
                        // use.
                        main.command.CommandText = Q;
                        main.command.Parameters.Clear();
                        main.command.Parameters.AddWithValue("@name", name);
                        main.command.Parameters.AddWithValue("@number", Number.Text);
                        main.command.Parameters.AddWithValue("@rank", rank);
                        main.command.Parameters.AddWithValue("@year", year);
                        main.command.Parameters.AddWithValue("@pol", pol);
                        main.command.Parameters.AddWithValue("@group", Group.Text);
                        main.command.Parameters.AddWithValue("@command", Delegations.Text);
                        main.command.Parameters.AddWithValue("@uid", UID.Text);
                        main.command.Parameters.AddWithValue("@timestart", TS);
                        // bool.ToString stores "True" or "False" as the station-marker flag.
                        main.command.Parameters.AddWithValue("@stationmarker", StartStations.Checked.ToString());
                        main.command.Parameters.AddWithValue("@info", count.ToString());
                        try
                        {
                            main.command.ExecuteNonQuery();
                        }
                        finally
                        {
                            // Runs even if the insert throws, so leftover parameters do not stay
                            // on the shared command for its next user.
                            main.command.Parameters.Clear();
                        }
                        // Refreshes the owner's data after the new row is saved.
                        main.loadData2();
                        toolStripStatusLabel1.ForeColor = System.Drawing.Color.Lime;
                        toolStripStatusLabel1.Text = "Участник добален";
                        
                        // Only the rows that took part in this entry are reset. Hidden rows keep
                        // whatever they held.
                        for (int i = 0; i < count; i++)
                        {
                            if (OrienteeringStation.Properties.Settings.Default.ClearUsers) 
                            names[i].Text = "";

                            if (OrienteeringStation.Properties.Settings.Default.ClearPol) 
                            pols[i].SelectedIndex = 0;

                            if (OrienteeringStation.Properties.Settings.Default.ClearYear)
                            years[i].SelectedIndex = 0;

                            if (OrienteeringStation.Properties.Settings.Default.ClearRank)
                            ranks[i].SelectedIndex = 0;
                        }

                        // Writes the placeholder that the validation above rejects, so the next
                        // entry needs a group chosen again.
                        if (OrienteeringStation.Properties.Settings.Default.ClearGroup) 
                        Group.Text = "<выбрать>";

                        if (OrienteeringStation.Properties.Settings.Default.ClearDelegations)
                        Delegations.Text = "-";

                        if (OrienteeringStation.Properties.Settings.Default.ClearStart)
                        {
                            StartStations.Checked = false;
                            StartTime.Checked = false;
                        }

                        // Either resets the number to a fixed setting or adds the step ToAINumber,
                        // for example "12" with step 1 becomes "13". If float.Parse throws here,
                        // the row is already inserted, yet the catch below reports Error and
                        // UpdateDelegations is skipped for this click.
                        if (OrienteeringStation.Properties.Settings.Default.ClearNumber)
                            Number.Text = OrienteeringStation.Properties.Settings.Default.ToClearNumber.ToString();
                            else
                                {
                            float nextNumber = float.Parse(Number.Text) + OrienteeringStation.Properties.Settings.Default.ToAINumber;
                            Number.Text = nextNumber.ToString();
                                }

                        // The UID is advanced only when it parses as an int, for example "100"
                        // with ToAIUID "1" becomes "101". A non-numeric UID is left unchanged, and
                        // a non-numeric ToAIUID throws into the outer catch.
                        if (OrienteeringStation.Properties.Settings.Default.ClearUID)
                        UID.Text = OrienteeringStation.Properties.Settings.Default.ToClearUID;
                        else if (int.TryParse(UID.Text, out int nextUID))
                        {
                            nextUID += int.Parse(OrienteeringStation.Properties.Settings.Default.ToAIUID);
                            UID.Text = nextUID.ToString();
                        }

                        if (OrienteeringStation.Properties.Settings.Default.ClearTS)
                        TimeStart.Text = OrienteeringStation.Properties.Settings.Default.ToClearTS.ToString();
                        else if (DateTime.TryParse(TimeStart.Text, out DateTime nextTimeStart))
                        {
                            // Adds the ToAITS interval and keeps only the time of day, so
                            // "23:59:30" plus one minute becomes "00:00:30".
                            nextTimeStart = nextTimeStart.Add(OrienteeringStation.Properties.Settings.Default.ToAITS);
                            TimeStart.Text = nextTimeStart.ToString("HH:mm:ss");
                        }
                    }
                    else
                    {
                        // Resets every mark first, so only the checks below that still fail turn
                        // red.
                        label2.ForeColor = System.Drawing.Color.White;
                        label3.ForeColor = System.Drawing.Color.White;
                        label6.ForeColor = System.Drawing.Color.White;
                        label7.ForeColor = System.Drawing.Color.White;
                        label8.ForeColor = System.Drawing.Color.White;
                        label9.ForeColor = System.Drawing.Color.White;
                        label10.ForeColor = System.Drawing.Color.White;
                        StartStations.ForeColor = System.Drawing.Color.White;
                        StartTime.ForeColor = System.Drawing.Color.White;

                        toolStripStatusLabel1.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel1.Text = "Error";
                        // Each failing condition from the validation marks its own label. A typed
                        // time of the wrong length marks label6, and a missing start mode marks
                        // both radio buttons.
                        if (name == null)
                        {
                            label2.ForeColor = System.Drawing.Color.Red;
                        }
                        if (pol == null)
                        {
                            label8.ForeColor = System.Drawing.Color.Red;
                        }
                        if (year == null)
                        {
                            label9.ForeColor = System.Drawing.Color.Red;
                        }
                        if (rank == null)
                        {
                            label10.ForeColor = System.Drawing.Color.Red;
                        }
                        if (Group.Text.Length == 0 | Group.Text == "<выбрать>")
                        {
                            label3.ForeColor = System.Drawing.Color.Red;
                        }

                        if (StartStations.Checked == false & StartTime.Checked == false)
                        {
                            StartStations.ForeColor = System.Drawing.Color.Red;
                            StartTime.ForeColor = System.Drawing.Color.Red;
                        }

                        if (StartTime.Checked == true & TimeStart.Text.Length != 8)
                        {
                            label6.ForeColor = System.Drawing.Color.Red;
                        }
                        if (Number.Text.Length == 0)
                        {
                            label7.ForeColor = System.Drawing.Color.Red;
                        }
                    }
                }
                // Runs after every click that does not throw, including failed validation, so a
                // newly used delegation appears in the list at once.
                UpdateDelegations();

            }
            catch (Exception EX)
            {
                // Any exception, from the database, a parse or a null owner, lands here. The full
                // exception text is shown in the status strip.
                label7.ForeColor = System.Drawing.Color.Red;
                toolStripStatusLabel1.ForeColor = System.Drawing.Color.Red;
                toolStripStatusLabel1.Text = "Error " + EX;

            }
        }

        // значения полей первых count участников через ","; null, если одно из них пусто
        string Members(Control[] fields, int count)
        {
            // Holds exactly count slots. Control[] accepts both the TextBox and the ComboBox
            // arrays because C# array references are covariant.
            string[] values = new string[count];
            for (int i = 0; i < count; i++)
            {
                // Stops at the first empty field, so the whole entry fails if any visible
                // participant is incomplete.
                if (fields[i].Text.Length == 0)
                    return null;
                values[i] = fields[i].Text;
            }
            // With count 1 there is no comma, for example "A".
            return string.Join(",", values);
        }

        //закрыть 
        private void button5_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Polled every 3000 ms by timer1. The settings flag UpdateDGW3 is the signal used to
            // reload the group list, and clearing and saving it makes each request take effect
            // once.
            if (OrienteeringStation.Properties.Settings.Default.UpdateDGW3 == true)
            {
                UpdateGroup();
                OrienteeringStation.Properties.Settings.Default.UpdateDGW3 = false;
                OrienteeringStation.Properties.Settings.Default.Save();
            }
        }

        void UpdateDelegations()
        {
            StartForm main = this.Owner as StartForm;
            // Reads the COMMAND column of every user, so the list offers delegations already
            // entered before.
            main.command.CommandText = "SELECT COMMAND FROM users;";
            SQLiteDataAdapter db = new SQLiteDataAdapter(main.command);
            DataSet ds = new DataSet();
            db.Fill(ds, "users");

            List<string> list = new List<string>();
            // Keeps each distinct value once, in the order it is first met. A NULL column becomes
            // an empty string entry.
            for (int i = 0; i < ds.Tables["users"].Rows.Count; i++)
            {
                if (!list.Contains(ds.Tables["users"].Rows[i]["COMMAND"].ToString()))
                    list.Add(ds.Tables["users"].Rows[i]["COMMAND"].ToString());
            }

            // The old items are discarded before the fresh list is added, so repeated calls do not
            // accumulate.
            Delegations.Items.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                Delegations.Items.Add(list[i]);
            }
        }
        void UpdateGroup()
        {
            StartForm main = this.Owner as StartForm;
            // Group choices come from the COMMAND column of the settings table and replace the
            // rank list set up in the Designer. These rows are not de-duplicated.
            main.command.CommandText = "SELECT COMMAND FROM settings;";
            SQLiteDataAdapter db = new SQLiteDataAdapter(main.command);
            DataSet ds = new DataSet();
            db.Fill(ds, "settings");

            // Cleared first so reloads do not stack entries.
            Group.Items.Clear();
            for (int i = 0; i < ds.Tables["settings"].Rows.Count; i++)
            {
                Group.Items.Add(ds.Tables["settings"].Rows[i]["COMMAND"].ToString());
            }
        }

        private void Settings_Click(object sender, EventArgs e)
        {
            // Opens the settings dialog modally and disposes it when it closes. The Clear and ToAI
            // values it may change are read on the next Add.
            SettingsUsersAdd userAdd = new SettingsUsersAdd();
            userAdd.ShowDialog();
            userAdd.Dispose();
        }

        private void UserAdd_Click(object sender, EventArgs e)
        {
            // base is used for the same reason as in FormStart. Clicking empty form space moves
            // focus off the input controls.
            base.Select();
            Focus();
        }

        private void TimeStart_KeyUp(object sender, KeyEventArgs e)
        {
            // Passes the masked box itself to ClassGraphics.MaskAndTime after each key release.
            ClassGraphics cg = new ClassGraphics();
            cg.MaskAndTime(sender);
        }

        private void Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            char a = e.KeyChar;
            // Attached to both Number and UID. Keys other than digits, Backspace and comma are
            // marked handled, so they never reach the text.
            if (!char.IsDigit(a) && a != (char)Keys.Back && a != ',') //цифры, клавиша BackSpace и запятая 
                e.Handled = true;
        }
    }
}
