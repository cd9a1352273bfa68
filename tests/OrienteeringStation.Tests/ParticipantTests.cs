/*
 * Tests participant management on the main form through the Ui driver. Each test starts from an
 * empty event made by NewEvent, or from the saved file that FileTests.SavedEvent returns. It
 * drives dialogs such as UserAdd, EditRowUser and SearchDGV2 by invoking their handlers, then
 * checks both the controls and the users table, read back through Scalar. Answering runs an action
 * with modal replies supplied in advance, either as dialog results or as a callback that receives
 * the shown form. Later asserts show the saved event holds Иванов as number 1 (UID 777, start
 * 10:00:00) and Петрова as number 2 (start 10:01:00), both in M21.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OrienteeringStation.Tests
{
    public class ParticipantTests
    {
        /// <summary>
        /// Opens the saved event and switches to tab index 1, where dataGridView2 lists
        /// participants. The caller owns the returned Ui and must dispose it, which every test does
        /// with using.
        /// </summary>
        private static Ui Opened()
        {
            string path = FileTests.SavedEvent();
            Ui ui = new Ui();
            ui.Open(path);
            ui.Tab(1);
            return ui;
        }

        /// <summary>
        /// Submits the form three times with something missing or wrong. Each of those submits must
        /// turn a label red and leave users empty. Complete submits insert a row and refill the
        /// dialog for the next entrant.
        /// </summary>
        [Fact]
        public void AddingNeedsEveryFieldThenInsertsAndPreparesTheNext()
        {
            using (Ui ui = new Ui())
            {
                ui.NewEvent();
                // Registers M21 in settings so that the Group combo lists it. Setting SelectedItem
                // to a value missing from the list would leave the combo with no selection.
                ui.Sql("INSERT INTO settings (COMMAND) VALUES ('M21');");
                ui.Tab(1);
                ui.Click("RowAdd_Click");
                UserAdd add = ui.Owned<UserAdd>();
                // Lets the just-shown dialog handle its pending messages before the test writes
                // into its controls.
                Application.DoEvents();
                Ui.Part<ComboBox>(add, "Group").SelectedItem = "M21";
                Ui.Part<TextBox>(add, "UID").Text = "777";
                Ui.Part<RadioButton>(add, "StartTime").Checked = true;
                Ui.Part<MaskedTextBox>(add, "TimeStart").Text = "10:00:00";
                // The name is still empty, so label2 turns red and nothing is inserted.
                Ui.Invoke(add, "button3_Click", null, EventArgs.Empty);
                Assert.Equal(Color.Red, Ui.Part<Label>(add, "label2").ForeColor);
                Assert.Equal(0L, ui.Scalar("SELECT COUNT(*) FROM users"));

                Ui.Part<TextBox>(add, "UserName1").Text = "Иванов";
                // The name is filled now, but the minutes are blank. label6 flags the time and the
                // table stays empty.
                Ui.Part<MaskedTextBox>(add, "TimeStart").Text = "10:  :00";
                Ui.Invoke(add, "button3_Click", null, EventArgs.Empty);
                Assert.Equal(Color.Red, Ui.Part<Label>(add, "label6").ForeColor);
                Assert.Equal(0L, ui.Scalar("SELECT COUNT(*) FROM users"));

                Ui.Part<MaskedTextBox>(add, "TimeStart").Text = "10:00:00";
                // After a successful add, the name clears, Number steps 1 → 2, UID steps 777 → 778
                // and the start steps 10:00:00 → 10:01:00.
                Ui.Invoke(add, "button3_Click", null, EventArgs.Empty);
                Assert.Equal(Color.White, Ui.Part<Label>(add, "label2").ForeColor);
                Assert.Equal("", Ui.Part<TextBox>(add, "UserName1").Text);
                Assert.Equal("2", Ui.Part<TextBox>(add, "Number").Text);
                Assert.Equal("778", Ui.Part<TextBox>(add, "UID").Text);
                Assert.Equal("10:01:00", Ui.Part<MaskedTextBox>(add, "TimeStart").Text);

                Ui.Part<TextBox>(add, "UserName1").Text = "Петров";
                Ui.Invoke(add, "button3_Click", null, EventArgs.Empty);
                // Two grid rows show that the main table reloads after each insert. Петров keeps
                // the start of 10:01:00 that the dialog proposed.
                Assert.Equal(2, ui.Form.dataGridView2.RowCount);
                Assert.Equal("10:01:00", ui.Scalar("SELECT [TIME START] FROM users WHERE NAME = 'Петров'"));

                // A blank UID does not block the add. Сидоров takes 10:02:00, left by the previous
                // add, and the box moves on to 10:03:00.
                Ui.Part<TextBox>(add, "UID").Text = "";
                Ui.Part<TextBox>(add, "UserName1").Text = "Сидоров";
                Ui.Invoke(add, "button3_Click", null, EventArgs.Empty);
                Assert.Equal("Участник добален", Ui.Part<ToolStripStatusLabel>(add, "toolStripStatusLabel1").Text);
                Assert.Equal("10:03:00", Ui.Part<MaskedTextBox>(add, "TimeStart").Text);
                add.Close();
            }
        }

        /// <summary>
        /// The settings dialog decides which fields survive an add and how far Number, UID and
        /// start time move.
        /// </summary>
        [Fact]
        public void TheAddSettingsDialogChangesWhatTheNextAddLeaves()
        {
            using (Ui ui = new Ui())
            {
                ui.NewEvent();
                ui.Sql("INSERT INTO settings (COMMAND) VALUES ('M21');");
                ui.Click("UserAdd_Click");
                UserAdd add = ui.Owned<UserAdd>();
                Application.DoEvents();
                // Runs against the settings dialog when it appears. It keeps the name, resets
                // Number to 100, steps UID by 5 and time by 00:02:30, and then confirms with OK.
                Action<Form> settings = dialog =>
                {
                    Ui.Part<CheckBox>(dialog, "ClearUsers").Checked = false;
                    Ui.Part<CheckBox>(dialog, "ClearNumber").Checked = true;
                    Ui.Part<TextBox>(dialog, "ToClearNumber").Text = "100";
                    Ui.Part<TextBox>(dialog, "ToAIUID").Text = "5";
                    Ui.Part<MaskedTextBox>(dialog, "ToAITS").Text = "00:02:30";
                    Ui.Part<Button>(dialog, "OK").PerformClick();
                };
                ui.Answering(() => Ui.Invoke(add, "Settings_Click", null, EventArgs.Empty), settings);
                // OK has written ToClearNumber into the application settings object.
                Assert.Equal(100, Properties.Settings.Default.ToClearNumber);

                Ui.Part<TextBox>(add, "UserName1").Text = "Иванов";
                Ui.Part<ComboBox>(add, "Group").SelectedItem = "M21";
                Ui.Part<TextBox>(add, "UID").Text = "10";
                Ui.Part<RadioButton>(add, "StartTime").Checked = true;
                Ui.Part<MaskedTextBox>(add, "TimeStart").Text = "10:00:00";
                // Traced: the name stays, Number is reset to 100, UID goes 10 + 5 = 15 and the
                // start goes 10:00:00 + 00:02:30 = 10:02:30.
                Ui.Invoke(add, "button3_Click", null, EventArgs.Empty);
                Assert.Equal("Иванов", Ui.Part<TextBox>(add, "UserName1").Text);
                Assert.Equal("100", Ui.Part<TextBox>(add, "Number").Text);
                Assert.Equal("15", Ui.Part<TextBox>(add, "UID").Text);
                Assert.Equal("10:02:30", Ui.Part<MaskedTextBox>(add, "TimeStart").Text);
                add.Close();
            }
        }

        /// <summary>
        /// Closing the database from the menu must leave the cancelled settings dialog disposed and
        /// the form's SqlConnection null.
        /// </summary>
        [Fact]
        public void ClosingTheFileAfterTheAddSettingsDialogFindsThatDialogDisposed()
        {
            using (Ui ui = new Ui())
            {
                ui.NewEvent();
                ui.Click("UserAdd_Click");
                UserAdd add = ui.Owned<UserAdd>();
                Application.DoEvents();
                Form settings = null;
                // Keeps a reference to the dialog so its state can be checked after the file is
                // closed, and cancels it.
                ui.Answering(() => Ui.Invoke(add, "Settings_Click", null, EventArgs.Empty), (Action<Form>)(dialog => { settings = dialog; dialog.DialogResult = DialogResult.Cancel; }));
                add.Close();
                ui.Click("отключитьБДToolStripMenuItem_Click");
                Assert.True(settings.IsDisposed);
                Assert.Null(ui.Form.SqlConnection);
            }
        }

        /// <summary>
        /// Members of a team are joined into one users row. In the grid the row expands into one
        /// line per member and collapses again.
        /// </summary>
        [Fact]
        public void ATeamIsAddedAsOneRowOfItsMembersAndExpandsBeforeAPlainParticipant()
        {
            using (Ui ui = Opened())
            {
                ui.Click("UserAdd_Click");
                UserAdd add = ui.Owned<UserAdd>();
                Application.DoEvents();
                // "Группа(4)" asks for four member names. With name 3 missing, label2 turns red
                // and only the two saved rows exist.
                Ui.Part<ComboBox>(add, "Select").SelectedItem = "Группа(4)";
                Ui.Part<ComboBox>(add, "Group").SelectedItem = "M21";
                Ui.Part<TextBox>(add, "Number").Text = "5";
                Ui.Part<TextBox>(add, "UID").Text = "900";
                Ui.Part<RadioButton>(add, "StartTime").Checked = true;
                Ui.Part<MaskedTextBox>(add, "TimeStart").Text = "10:05:00";
                foreach (int i in new[] { 1, 2, 4 })
                    Ui.Part<TextBox>(add, "UserName" + i).Text = "Член" + i;
                Ui.Invoke(add, "button3_Click", null, EventArgs.Empty);
                Assert.Equal(Color.Red, Ui.Part<Label>(add, "label2").ForeColor);
                Assert.Equal(2L, ui.Scalar("SELECT COUNT(*) FROM users"));

                // Fields are joined with commas in member order. POL shows "-" for every member
                // whose gender was left unset, and INFO stores the member count 4.
                Ui.Part<TextBox>(add, "UserName3").Text = "Член3";
                Ui.Part<ComboBox>(add, "UserPol2").SelectedItem = "Ж";
                Ui.Invoke(add, "button3_Click", null, EventArgs.Empty);
                Assert.Equal("Член1,Член2,Член3,Член4", ui.Scalar("SELECT NAME FROM users WHERE NUMBER = 5"));
                Assert.Equal("-,Ж,-,-", ui.Scalar("SELECT POL FROM users WHERE NUMBER = 5"));
                Assert.Equal("4", ui.Scalar("SELECT INFO FROM users WHERE NUMBER = 5"));
                Assert.Equal("", Ui.Part<TextBox>(add, "UserName4").Text);

                // The "Связка" entry takes two names. It is stored as number 6, continuing from 5,
                // with INFO 2.
                Ui.Part<ComboBox>(add, "Select").SelectedItem = "Связка";
                Ui.Part<TextBox>(add, "UserName1").Text = "Первый";
                Ui.Part<TextBox>(add, "UserName2").Text = "Второй";
                Ui.Invoke(add, "button3_Click", null, EventArgs.Empty);
                Assert.Equal("Первый,Второй", ui.Scalar("SELECT NAME FROM users WHERE NUMBER = 6"));
                Assert.Equal("2", ui.Scalar("SELECT INFO FROM users WHERE NUMBER = 6"));
                add.Close();

                // label22 counts people, not rows: 2 singles + 4 team members + 2 pair members =
                // 8.
                DataGridView grid = ui.Form.dataGridView2;
                Assert.Equal("8", ui.Get<ToolStripLabel>("label22").Text);
                // The team row at index 2 holds a value of the same type as the Open1 resource in
                // column C1, which marks it as expandable.
                Assert.Same(Properties.Resources.Open1.GetType(), grid["C1", 2].Value.GetType());
                // Clicking column 0 of the team row inserts its four members at rows 3–6, giving 8
                // rows. Член4 is at 6 and the pair moves to 7; a second click brings it back to 4
                // rows.
                ui.Call("dataGridView2_CellClick", grid, new DataGridViewCellEventArgs(0, 2));
                Assert.Equal(8, grid.RowCount);
                Assert.Equal("Член4", grid["NAME", 6].Value);
                Assert.Equal("Первый,Второй", grid["NAME", 7].Value);
                ui.Call("dataGridView2_CellClick", grid, new DataGridViewCellEventArgs(0, 2));
                Assert.Equal(4, grid.RowCount);
                Assert.Equal("Первый,Второй", grid["NAME", 3].Value);

                // Setting status on the team row counts every member, so label27 reads 4.
                ui.Call("dataGridView2_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["STATUS"].Index, 2));
                Assert.Equal("4", ui.Get<ToolStripLabel>("label27").Text);
            }
        }

        /// <summary>
        /// With StartStations chosen, an empty start time is accepted. STATION MARKER is then
        /// stored as True, compared through ToString because Scalar returns an object.
        /// </summary>
        [Fact]
        public void AParticipantStartedByTheStationsMarkIsAddedWithoutAStartTime()
        {
            using (Ui ui = Opened())
            {
                ui.Click("UserAdd_Click");
                UserAdd add = ui.Owned<UserAdd>();
                Application.DoEvents();
                Ui.Part<TextBox>(add, "UserName1").Text = "Сидоров";
                Ui.Part<ComboBox>(add, "Group").SelectedItem = "M21";
                Ui.Part<TextBox>(add, "Number").Text = "3";
                Ui.Part<RadioButton>(add, "StartStations").Checked = true;
                Ui.Part<MaskedTextBox>(add, "TimeStart").Text = "";
                Ui.Invoke(add, "button3_Click", null, EventArgs.Empty);
                Assert.Equal("Участник добален", Ui.Part<ToolStripStatusLabel>(add, "toolStripStatusLabel1").Text);
                Assert.Equal("True", ui.Scalar("SELECT [STATION MARKER] FROM users WHERE NUMBER = 3").ToString());
                add.Close();
            }
        }

        /// <summary>
        /// Each field is clamped to its maximum: 27 → 23, 75 → 59, 61 → 59. A partly typed "12:3"
        /// is left alone; trailing mask blanks and colons are trimmed before comparing.
        /// </summary>
        [Fact]
        public void TheStartTimeMaskKeepsHoursMinutesAndSecondsInRange()
        {
            MaskedTextBox box = new MaskedTextBox { Mask = "00:00:00", Text = "27:75:61" };
            new ClassGraphics().MaskAndTime(box);
            Assert.Equal("23:59:59", box.Text);
            box.Text = "12:3";
            new ClassGraphics().MaskAndTime(box);
            Assert.Equal("12:3", box.Text.TrimEnd(' ', ':'));
        }

        /// <summary>
        /// Renumbering to a number already in use warns first. Cancel keeps both rows; OK deletes
        /// the holder of that number and saves the edited row under it.
        /// </summary>
        [Fact]
        public void EditSavesTheRowAndANumberThatExistsReplacesThatParticipantOnlyWhenConfirmed()
        {
            using (Ui ui = Opened())
            {
                Ui.Select(ui.Form.dataGridView2, ("NAME", 0));
                ui.Click("EditRow_Click");
                EditRowUser edit = ui.Owned<EditRowUser>();
                Application.DoEvents();
                Ui.Part<TextBox>(edit, "NAME").Text = "Иванов Иван";
                // Number 2 already belongs to the second saved participant.
                Ui.Part<TextBox>(edit, "NUMBER").Text = "2";
                ui.Answering(() => Ui.Invoke(edit, "OK_Click", null, EventArgs.Empty), DialogResult.Cancel);
                Assert.Contains(ui.Messages, m => m.Contains("уже сществующий"));
                Assert.Equal(2L, ui.Scalar("SELECT COUNT(*) FROM users"));
                Assert.Equal("Иванов", ui.Scalar("SELECT NAME FROM users WHERE NUMBER = 1"));

                // Confirming leaves one row: number 2, renamed. The edit dialog has closed itself.
                ui.Answering(() => Ui.Invoke(edit, "OK_Click", null, EventArgs.Empty), DialogResult.OK);
                Assert.Equal(1L, ui.Scalar("SELECT COUNT(*) FROM users"));
                Assert.Equal("Иванов Иван", ui.Scalar("SELECT NAME FROM users WHERE NUMBER = 2"));
                Assert.True(edit.IsDisposed);

                // A raw multi-member insert, followed by a reload, checks that the edit dialog
                // shows comma-joined NAME, UID and start exactly as stored.
                ui.Sql("INSERT INTO users VALUES ('Орлов,Орлова', 3, 'I,II', '1990,1991', 'М,Ж', 'M21', 'Клуб', 780, '10:02:00', 'False', 'False', '2');");
                ui.Form.loadData2();
                Ui.Select(ui.Form.dataGridView2, ("NAME", 1));
                ui.Click("EditRow_Click");
                edit = ui.Owned<EditRowUser>();
                Application.DoEvents();
                Assert.Equal("Орлов,Орлова", Ui.Part<TextBox>(edit, "NAME").Text);
                Assert.Equal("780", Ui.Part<TextBox>(edit, "UID").Text);
                Assert.Equal("10:02:00", Ui.Part<MaskedTextBox>(edit, "TIMESTART").Text);
                edit.Close();
            }
        }

        /// <summary>
        /// The selected rows must survive when the confirmation gets No and be removed when it gets
        /// Yes. Two delete handlers are exercised.
        /// </summary>
        [Fact]
        public void DeleteRemovesTheSelectedParticipantsOnlyAfterYes()
        {
            using (Ui ui = Opened())
            {
                Ui.Select(ui.Form.dataGridView2, ("NAME", 0), ("NAME", 1));
                ui.Answering(() => ui.Click("RowDelete_Click"), DialogResult.No);
                Assert.Equal(2L, ui.Scalar("SELECT COUNT(*) FROM users"));
                Ui.Select(ui.Form.dataGridView2, ("NAME", 0), ("NAME", 1));
                // Both rows are selected again before the second delete handler runs.
                ui.Answering(() => ui.Click("UserDelete_Click"), DialogResult.Yes);
                Assert.Equal(0L, ui.Scalar("SELECT COUNT(*) FROM users"));
                Assert.Equal(0, ui.Form.dataGridView2.RowCount);
            }
        }

        /// <summary>
        /// A content click on STATUS flips one row. The menu handler sets all selected rows, and
        /// label27 counts True statuses while label22 counts participants.
        /// </summary>
        [Fact]
        public void StatusIsToggledByAClickAndSetByTheMenuAndCounted()
        {
            using (Ui ui = Opened())
            {
                DataGridView grid = ui.Form.dataGridView2;
                int status = grid.Columns["STATUS"].Index;
                // Row 0 becomes True in the table and the status counter reads 1.
                ui.Call("dataGridView2_CellContentClick", grid, new DataGridViewCellEventArgs(status, 0));
                Assert.Equal("True", ui.Scalar("SELECT STATUS FROM users WHERE NUMBER = 1").ToString());
                Assert.Equal("1", ui.Get<ToolStripLabel>("label27").Text);

                Ui.Select(grid, ("STATUS", 0), ("STATUS", 1));
                // The true-item handler is called with the false menu item as sender. Afterwards
                // no row is True, so the handler takes the value from its sender.
                ui.Call("trueToolStripMenuItem_Click", ui.Get<ToolStripMenuItem>("falseToolStripMenuItem"), EventArgs.Empty);
                Assert.Equal(0L, ui.Scalar("SELECT COUNT(*) FROM users WHERE STATUS = 'True'"));
                Assert.Equal("0", ui.Get<ToolStripLabel>("label27").Text);
                Assert.Equal("2", ui.Get<ToolStripLabel>("label22").Text);
            }
        }

        /// <summary>
        /// A two-member row inserted directly also expands into member lines. Collapsing removes
        /// only grid lines, never table rows.
        /// </summary>
        [Fact]
        public void ATeamRowExpandsIntoItsMembersAndCollapsesAgain()
        {
            using (Ui ui = Opened())
            {
                ui.Sql("INSERT INTO users VALUES ('Сидоров,Козлов', 3, 'I,II', '1991,1992', 'М,М', 'M21', 'Команда', 779, '10:02:00', 'False', 'True', '2');");
                ui.Form.loadData2();
                DataGridView grid = ui.Form.dataGridView2;
                Assert.Same(Properties.Resources.Open1.GetType(), grid["C1", 2].Value.GetType());
                // Expanding adds two lines, 3 → 5 rows. Members appear at rows 3 and 4, with INFO
                // "-" on the member lines.
                ui.Call("dataGridView2_CellClick", grid, new DataGridViewCellEventArgs(0, 2));
                Assert.Equal(5, grid.RowCount);
                Assert.Equal("Сидоров", grid["NAME", 3].Value);
                Assert.Equal("Козлов", grid["NAME", 4].Value);
                Assert.Equal("-", grid["INFO", 4].Value);
                // Toggling status while the grid is expanded must not raise the "#209" message.
                ui.Answering(() => ui.Call("dataGridView2_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["STATUS"].Index, 0)), DialogResult.OK);
                Assert.DoesNotContain(ui.Messages, m => m.Contains("#209"));
                Assert.Equal("3", ui.Get<ToolStripLabel>("label27").Text);
                // Collapsing returns to 3 grid rows, and users still holds 3 rows.
                ui.Call("dataGridView2_CellClick", grid, new DataGridViewCellEventArgs(0, 2));
                Assert.Equal(3, grid.RowCount);
                Assert.Equal(3L, ui.Scalar("SELECT COUNT(*) FROM users"));
            }
        }

        /// <summary>
        /// Ctrl+F opens the search box. Each press of Find moves the current cell to the next
        /// stored match and wraps round after the last one.
        /// </summary>
        [Fact]
        public void SearchMarksTheMatchesAndGoesRoundThem()
        {
            using (Ui ui = Opened())
            {
                DataGridView grid = ui.Form.dataGridView2;
                ui.Call("dataGridView2_KeyDown", grid, new KeyEventArgs(Keys.Control | Keys.F));
                SearchDGV2 search = ui.Owned<SearchDGV2>();
                Ui.Part<TextBox>(search, "textBox1").Text = "клуб";
                Button find = Ui.Part<Button>(search, "button1");
                // "клуб" finds both saved rows although their club is written "Клуб", so matching
                // ignores case. The caption reports the position as "Поиск: k из n".
                find.PerformClick();
                Assert.Equal(2, ui.Form.DGVCells.Count);
                Assert.Equal(0, grid.CurrentCell.RowIndex);
                Assert.Equal("Поиск: 1 из 2", search.Text);
                find.PerformClick();
                Assert.Equal(1, grid.CurrentCell.RowIndex);
                Assert.Equal("Поиск: 2 из 2", search.Text);
                // A third press wraps from match 2 back to match 1.
                find.PerformClick();
                Assert.Equal(0, grid.CurrentCell.RowIndex);
                Assert.Equal("Поиск: 1 из 2", search.Text);

                // A mouse-down on any cell clears DGVCells, so the next search starts afresh.
                ui.Call("dataGridView2_CellMouseDown", grid, new DataGridViewCellMouseEventArgs(1, 1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.Empty(ui.Form.DGVCells);
                Ui.Part<TextBox>(search, "textBox1").Text = "Петрова";
                find.PerformClick();
                Assert.Single(ui.Form.DGVCells);
                Assert.Equal("Петрова", grid.CurrentCell.Value);
                search.Close();
            }
        }

        /// <summary>
        /// The shift is added to every start. An out-of-range shift is rejected before any write.
        /// </summary>
        [Fact]
        public void StartShiftAddsTheTypedTimeToEveryStart()
        {
            using (Ui ui = Opened())
            {
                ui.Click("переносСтартаToolStripMenuItem_Click");
                Assert.Equal(1, ui.Get<TabControl>("tabControl1").SelectedIndex);
                // SQLite's total_changes() counts rows written on this connection. Comparing it
                // before and after shows that the bad input changed nothing.
                long changes = (long)ui.Scalar("SELECT total_changes()");
                ui.Get<TextBox>("textBox4").Text = "00:99:00";
                // The answers are used in order: Yes to the confirmation, then OK to the error
                // box.
                ui.Answering(() => ui.Click("button4_Click"), DialogResult.Yes, DialogResult.OK);
                Assert.Contains(ui.Messages, m => m.Contains("Время введено некорректно!"));
                Assert.Equal(changes, ui.Scalar("SELECT total_changes()"));
                ui.Get<TextBox>("textBox4").Text = "00:10:00";
                // Adding 00:10:00 gives 10:00:00 → 10:10:00 and 10:01:00 → 10:11:00.
                ui.Answering(() => ui.Click("button4_Click"), DialogResult.Yes);
                Assert.Equal("10:10:00", ui.Scalar("SELECT [TIME START] FROM users WHERE NUMBER = 1"));
                Assert.Equal("10:11:00", ui.Scalar("SELECT [TIME START] FROM users WHERE NUMBER = 2"));
            }
        }

        [Fact]
        public void PreviewListsTheStartListByStartTime()
        {
            using (Ui ui = Opened())
            {
                // Moving number 2 to 09:00:00 puts Петрова first. This shows the preview sorts by
                // start time, not by number.
                ui.Sql("UPDATE users SET [TIME START] = '09:00:00' WHERE NUMBER = 2;");
                ui.Click("toolStripButton1_Click");
                Application.DoEvents();
                Preview preview = Application.OpenForms.OfType<Preview>().Single();
                Assert.Equal(new[] { "Петрова", "Иванов" }, preview.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Участник"].Value));
                Assert.Equal("09:00:00", preview.dataGridView1["Время старта", 0].Value);
                preview.Close();
            }
        }

        [Fact]
        public void StartProtocolExportWritesTitleHeaderAndOneLinePerParticipant()
        {
            using (Ui ui = Opened())
            {
                // The export goes to an Excel folder under the user's documents. The file is
                // picked as the newest .tsv written since one second before the click.
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Excel");
                DateTime before = DateTime.Now.AddSeconds(-1);
                ui.Click("buttonToExcel_Click");
                string file = new DirectoryInfo(folder).GetFiles("*.tsv").Where(f => f.LastWriteTime >= before).OrderBy(f => f.LastWriteTime).Last().FullName;
                string[] lines = File.ReadAllLines(file);
                Assert.Equal("СТАРТОВЫЙ ПРОТОКОЛ", lines[0].Split('\t')[0]);
                Assert.StartsWith("дистанция пешеходная M21", lines[1]);
                Assert.Equal("№ п/п", lines[2].Split('\t')[0]);
                // Five lines: the title, the distance line with the group, the header, and one
                // line for each of the two participants.
                Assert.Equal(5, lines.Length);
                Assert.Equal(new[] { "1", "Иванов", "1", "I", "1990", "М", "M21", "Клуб", "777", "10:00:00" }, lines[3].Split('\t'));
            }
        }

        [Fact]
        public void ClearingTheTableRemovesEveryParticipant()
        {
            using (Ui ui = Opened())
            {
                // Setting every status to True first makes label27 read 2, so its reset to 0 can
                // be seen.
                ui.Sql("UPDATE users SET STATUS = 'True';");
                ui.Form.loadData2();
                Assert.Equal("2", ui.Get<ToolStripLabel>("label27").Text);
                ui.Answering(() => ui.Click("button10_Click"), DialogResult.Yes);
                Assert.Equal(0L, ui.Scalar("SELECT COUNT(*) FROM users"));
                Assert.Equal(0, ui.Form.dataGridView2.RowCount);
                Assert.Equal("0", ui.Get<ToolStripLabel>("label22").Text);
                Assert.Equal("0", ui.Get<ToolStripLabel>("label27").Text);
            }
        }
    }
}
