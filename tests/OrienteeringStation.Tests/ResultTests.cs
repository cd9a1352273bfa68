using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OrienteeringStation.Tests
{
    /// <summary>
    /// Tests of readout processing, result checks and the result grid. They work on a fresh event
    /// built by Event.
    /// </summary>
    public class ResultTests
    {
        /// <summary>Group M21 with KP 31, 32, 33; Иванов (chip 777), Петров (778), Сидоров (779, started by the start station's mark).</summary>
        internal static Ui Event()
        {
            // The settings table gets KP1..KP3 columns for the distances. W21's distance is only
            // 41. Гость is in group X, which has no settings row.
            Ui ui = new Ui();
            ui.NewEvent();
            ui.Sql("ALTER TABLE settings ADD KP1 TEXT NULL; ALTER TABLE settings ADD KP2 TEXT NULL; ALTER TABLE settings ADD KP3 TEXT NULL;" +
                   "INSERT INTO settings (COMMAND, KP1, KP2, KP3) VALUES ('M21', '31', '32', '33'), ('W21', '41', '', '');" +
                   "INSERT INTO users VALUES ('Иванов', 1, 'I', '1990', 'М', 'M21', 'Клуб', 777, '10:00:00', 'False', 'True', '1')," +
                   " ('Петров', 2, 'II', '1991', 'М', 'M21', 'Клуб', 778, '10:01:00', 'False', 'True', '1')," +
                   " ('Сидоров', 3, 'III', '1992', 'М', 'M21', 'Клуб', 779, '10:02:00', 'True', 'True', '1')," +
                   " ('Гость', 4, 'III', '1992', 'М', 'X', 'Клуб', 780, '10:03:00', 'False', 'True', '1');");
            // Both loads run so the form sees the inserted rows.
            ui.Form.loadData2();
            ui.Form.loadData3();
            return ui;
        }

        /// <summary>
        /// Feeds a line as if it came from the station. The answers are given to the dialogs it
        /// opens, in order.
        /// </summary>
        internal static void Read(Ui ui, string text, params object[] answers) =>
            ui.Answering(() => ui.Call("LineReceived", text), answers);

        /// <summary>
        /// Returns "(no row)" when the result has no row for the number, and "" for NULL.
        /// </summary>
        private static string Cell(Ui ui, int number, string column) =>
            (ui.Scalar($"SELECT IFNULL([{column}], '') FROM result WHERE NUMBER = {number}") ?? "(no row)").ToString();

        /// <summary>
        /// Finds the grid row by NUMBER, since the grid's row order is not fixed.
        /// </summary>
        private static int RowOf(Ui ui, int number) =>
            ui.Form.dataGridView1.Rows.Cast<DataGridViewRow>().First(r => r.Cells["NUMBER"].Value.ToString() == number.ToString()).Index;

        [Fact]
        public void AReadoutInPiecesBecomesACheckedResult()
        {
            using (Ui ui = Event())
            {
                // A piece without the closing ";" creates no row yet.
                Read(ui, "777,31,32,");
                Assert.Equal("(no row)", Cell(ui, 1, "NAME"));
                Read(ui, "33,10:10:00,10:20:00,10:30:00,;");
                Assert.Equal("Иванов", Cell(ui, 1, "NAME"));
                Assert.Equal("OK", Cell(ui, 1, "RESULT"));
                // Start 10:00 and finish 10:30 give 00:30:00.00. Stored marks take the form
                // "code,time.00".
                Assert.Equal("00:30:00.00", Cell(ui, 1, "TIME"));
                Assert.Equal("31,10:10:00.00", Cell(ui, 1, "KP1"));
                Assert.Equal("33,10:30:00.00", Cell(ui, 1, "KP3"));
                Assert.Contains("КП в группе: 3", ui.Get<RichTextBox>("richTextBox1").Text);
                Assert.Equal(1, ui.Form.dataGridView1.RowCount);
                Assert.Equal("1", ui.Get<ToolStripLabel>("label32").Text);
            }
        }

        [Fact]
        public void AMissingKPDisqualifiesUnlessThePenaltySetThroughSettingsAddsTime()
        {
            using (Ui ui = Event())
            {
                Read(ui, "777,31,33,10:10:00,10:30:00,;");
                // 32 is missing.
                Assert.Equal("СНЯТИЕ", Cell(ui, 1, "RESULT"));
                Assert.Contains("Не собрано: 32", ui.Get<RichTextBox>("richTextBox1").Text);

                ui.Click("общиеНатройкиToolStripMenuItem_Click");
                SettingsForm settings = ui.Owned<SettingsForm>();
                Ui.Part<CheckBox>(settings, "Penalty").Checked = true;
                Ui.Part<MaskedTextBox>(settings, "PenaltyTime").Text = "00:05:00";
                Ui.Part<Button>(settings, "OK").PerformClick();
                Assert.True(settings.IsDisposed);
                Assert.True(Properties.Settings.Default.Penalty);

                // The same chip read again replaces the earlier row (the count stays 1). The 5
                // minute penalty turns the 30 minutes into 00:35 and the result into OK.
                Read(ui, "777,31,33,10:10:00,10:30:00,;");
                Assert.Equal("OK", Cell(ui, 1, "RESULT"));
                Assert.Equal("00:35:00.00", Cell(ui, 1, "TIME"));
                Assert.Equal(1L, ui.Scalar("SELECT COUNT(*) FROM result"));
            }
        }

        [Fact]
        public void TheOrderRuleTheKickTheControlTimeAndTheFinishMaskDisqualify()
        {
            using (Ui ui = Event())
            {
                Read(ui, "777,32,31,33,10:10:00,10:20:00,10:30:00,;");
                Assert.Equal("OK", Cell(ui, 1, "RESULT"));
                Properties.Settings.Default.SpecifledOrder = true;
                // With order required, 32 before 31 disqualifies.
                Read(ui, "777,32,31,33,10:10:00,10:20:00,10:30:00,;");
                Assert.Equal("СНЯТИЕ", Cell(ui, 1, "RESULT"));
                Read(ui, "777,31,32,33,10:10:00,10:20:00,10:30:00,;");
                Assert.Equal("OK", Cell(ui, 1, "RESULT"));
                // 39 stands where 33 is due.
                Read(ui, "777,31,32,39,10:10:00,10:20:00,10:30:00,;");
                Assert.Equal("СНЯТИЕ", Cell(ui, 1, "RESULT"));
                Properties.Settings.Default.SpecifledOrder = false;

                Properties.Settings.Default.kick = true;
                Properties.Settings.Default.kickNumber = "32";
                // A mark at the station set as the kick number disqualifies.
                Read(ui, "777,31,32,33,10:10:00,10:20:00,10:30:00,;");
                Assert.Equal("СНЯТИЕ", Cell(ui, 1, "RESULT"));
                Assert.Contains("Снятие по отметке в станции: 32", ui.Get<RichTextBox>("richTextBox1").Text);
                Properties.Settings.Default.kick = false;

                Properties.Settings.Default.MaxTimeDistance = true;
                Properties.Settings.Default.MaxTime = "00:25:00";
                // 30 minutes exceeds the 25 minute limit. Петров's 10:01 to 10:21 is 20 minutes
                // and stays OK.
                Read(ui, "777,31,32,33,10:10:00,10:20:00,10:30:00,;");
                Assert.Equal("СНЯТИЕ", Cell(ui, 1, "RESULT"));
                Read(ui, "778,31,32,33,10:10:00,10:20:00,10:21:00,;");
                Assert.Equal("OK", Cell(ui, 2, "RESULT"));
                Properties.Settings.Default.MaxTimeDistance = false;

                Properties.Settings.Default.SpecifledOrderFinish = true;
                Properties.Settings.Default.MaskFinish = "32,33";
                // The finish mask 32,33 accepts 31,32,33 and rejects 32,31,33.
                Read(ui, "777,31,32,33,10:10:00,10:20:00,10:30:00,;");
                Assert.Equal("OK", Cell(ui, 1, "RESULT"));
                Read(ui, "778,32,31,33,10:10:00,10:20:00,10:30:00,;");
                Assert.Equal("СНЯТИЕ", Cell(ui, 2, "RESULT"));
                Assert.Contains("нарушения порядка финиша", ui.Get<RichTextBox>("richTextBox1").Text);
                Properties.Settings.Default.MaskFinish = "31,32,33";
                // A readout holding only 33 is saved without the #201 message, and its 33 lands in
                // KP1.
                Read(ui, "778,33,10:30:00,;", DialogResult.OK);
                Assert.DoesNotContain(ui.Messages, m => m.Contains("#201"));
                Assert.Equal("33,10:30:00.00", Cell(ui, 2, "KP1"));
            }
        }

        [Fact]
        public void AStartByTheStationsMarkCountsFromTheFirstMark()
        {
            using (Ui ui = Event())
            {
                // Сидоров starts by the station's mark, so his time runs from the first mark:
                // 10:05 to 10:30 is 25 minutes.
                Read(ui, "779,31,32,33,10:05:00,10:20:00,10:30:00,;");
                Assert.Equal("00:25:00.00", Cell(ui, 3, "TIME"));
                // The extra 39 mark leaves the first mark, and so the time, unchanged.
                Read(ui, "779,31,39,32,33,10:05:00,10:10:00,10:20:00,10:30:00,;");
                Assert.Equal("00:25:00.00", Cell(ui, 3, "TIME"));
                // A finish at 09:30 falls before Иванов's 10:00 start.
                Read(ui, "777,31,32,33,09:05:00,09:20:00,09:30:00,;", DialogResult.OK);
                Assert.Contains(ui.Messages, m => m.Contains("Время на станции финаша некорректно"));
            }
        }

        [Fact]
        public void AnUnknownChipAGroupWithoutDistanceAndAnEmptyChipAreReported()
        {
            using (Ui ui = Event())
            {
                Read(ui, "999,31,10:10:00,;", DialogResult.OK);
                Assert.Contains(ui.Messages, m => m.Contains("Нет участника с таким номером(номером чипа)"));
                // Chip 780 belongs to group X, which has no distance, so no row is saved.
                Read(ui, "780,41,10:10:00,;", DialogResult.OK);
                Assert.Contains(ui.Messages, m => m.Contains("Группа не найдена!"));
                Assert.Equal(0L, ui.Scalar("SELECT COUNT(*) FROM result"));

                // An empty chip still creates a row with the name and an empty TIME.
                Read(ui, "778,;", DialogResult.OK);
                Assert.Contains(ui.Messages, m => m.Contains("Чип пуст"));
                Assert.Equal("Петров", Cell(ui, 2, "NAME"));
                Assert.Equal("", Cell(ui, 2, "TIME"));
            }
        }

        [Fact]
        public void WithNumberChoiceTheReadoutGoesToTheNumberChosen()
        {
            using (Ui ui = Event())
            {
                // Two participants now share chip 777, so the readout asks for the number.
                ui.Sql("UPDATE users SET UID = 777 WHERE NUMBER = 2;");
                Properties.Settings.Default.UIDCheinge = true;
                Action<Form> choose = dialog =>
                {
                    ComboBox numbers = Ui.Part<ComboBox>(dialog, "txtResult");
                    Assert.Equal(new[] { "1", "2" }, numbers.Items.Cast<object>().Select(o => o.ToString()));
                    numbers.SelectedItem = "2";
                    dialog.DialogResult = DialogResult.OK;
                };
                Read(ui, "777,31,32,33,10:10:00,10:20:00,10:30:00,;", choose);
                Assert.Equal("Петров", Cell(ui, 2, "NAME"));
                // Петров's 10:01 start against the 10:30 finish gives 00:29.
                Assert.Equal("00:29:00.00", Cell(ui, 2, "TIME"));
                Assert.Equal("(no row)", Cell(ui, 1, "NAME"));
            }
        }

        [Fact]
        public void ARadioMarkLandsInItsKPColumnForANewAndAnExistingRunner()
        {
            using (Ui ui = Event())
            {
                // A radio mark has the form "R,chip,code,time,n;". It goes to column KP(n+1), so n
                // = 1 lands in KP2 and n = 3 in KP4.
                Read(ui, "R,777,32,10:20:00,1;");
                Assert.Equal("Иванов", Cell(ui, 1, "NAME"));
                Assert.Equal("32,10:20:00", Cell(ui, 1, "KP2"));
                Read(ui, "R,777,33,10:30:00,3;");
                Assert.Equal(1L, ui.Scalar("SELECT COUNT(*) FROM result"));
                Assert.Equal("32,10:20:00", Cell(ui, 1, "KP2"));
                Assert.Equal("33,10:30:00", Cell(ui, 1, "KP4"));
                // After a chip change, a radio mark from the new chip updates the existing row and
                // its UID instead of adding a row.
                ui.Sql("UPDATE users SET UID = 791 WHERE NUMBER = 1;");
                Read(ui, "R,791,31,10:10:00,0;");
                Assert.DoesNotContain(ui.Messages, m => m.Contains("#201"));
                Assert.Equal(1L, ui.Scalar("SELECT COUNT(*) FROM result"));
                Assert.Equal("31,10:10:00", Cell(ui, 1, "KP1"));
                Assert.Equal("791", Cell(ui, 1, "UID"));
                Read(ui, "R,999,33,10:30:00,0;");
                Assert.Contains("незарегистрированным чипом", ui.Get<RichTextBox>("richTextBox1").Text);
            }
        }

        [Fact]
        public void RecomputeChecksAgainAndRecountsTheTime()
        {
            using (Ui ui = Event())
            {
                Read(ui, "778,31,32,33,10:10:00,10:20:00,10:46:00,;");
                Read(ui, "777,31,32,33,10:10:00,10:20:00,10:30:00,;");
                // KP2 of M21 becomes 39 and all times are cleared.
                ui.Sql("UPDATE settings SET KP2 = '39' WHERE COMMAND = 'M21'; UPDATE result SET TIME = '';");
                Ui.Select(ui.Form.dataGridView1, ("NAME", RowOf(ui, 1)));
                // Recomputing only touches the selected row: runner 1 is disqualified and retimed,
                // while runner 2 keeps its empty TIME.
                ui.Click("button1_Click_1");
                Assert.Equal("СНЯТИЕ", Cell(ui, 1, "RESULT"));
                Assert.Equal("00:30:00.00", Cell(ui, 1, "TIME"));
                Assert.Equal("OK", Cell(ui, 2, "RESULT"));
                Assert.Equal("", Cell(ui, 2, "TIME"));

                ui.Sql("UPDATE settings SET KP2 = '32' WHERE COMMAND = 'M21'; UPDATE result SET KP3 = '33,10:40:00.00', TIME = '' WHERE NUMBER = 1;");
                ui.Form.loadData();
                Ui.Select(ui.Form.dataGridView1, ("NAME", RowOf(ui, 1)));
                // The time command keeps 00:30 although KP3 now says 10:40. Only time-and-KP takes
                // 10:40 − 10:00 = 00:40.
                ui.Click("времяToolStripMenuItem_Click");
                Assert.Equal("00:30:00.00", Cell(ui, 1, "TIME"));
                Ui.Select(ui.Form.dataGridView1, ("NAME", RowOf(ui, 1)));
                ui.Click("времяИКПToolStripMenuItem_Click");
                Assert.Equal("00:40:00.00", Cell(ui, 1, "TIME"));

                Properties.Settings.Default.SpecifledOrder = true;
                ui.Sql("UPDATE result SET KP3 = '', RESULT = 'OK' WHERE NUMBER = 1;");
                ui.Form.loadData();
                Ui.Select(ui.Form.dataGridView1, ("NAME", RowOf(ui, 1)));
                ui.Click("button1_Click_1");
                Assert.Equal("СНЯТИЕ", Cell(ui, 1, "RESULT"));
                Properties.Settings.Default.SpecifledOrder = false;
                Properties.Settings.Default.SpecifledOrderFinish = true;
                Properties.Settings.Default.MaskFinish = "30,31,32,33";
                Ui.Select(ui.Form.dataGridView1, ("NAME", RowOf(ui, 2)));
                // Петров has no 30 for the finish mask 30,31,32,33. The dialog this opens is
                // answered OK.
                ui.Answering(() => ui.Click("button1_Click_1"), DialogResult.OK);
                Assert.Equal("СНЯТИЕ", Cell(ui, 2, "RESULT"));
            }
        }

        [Fact]
        public void WithTheViewOnOneGroupReadoutsAndRadioMarksOfAnotherGroupAreSaved()
        {
            using (Ui ui = Event())
            {
                // The view is narrowed to W21 while M21 chips are read.
                ui.Call("ClassResaultRender");
                ui.Get<ToolStripComboBox>("CLASSRESULT").SelectedItem = "W21";
                Read(ui, "777,31,32,33,10:10:00,10:20:00,10:30:00,;");
                Read(ui, "777,31,32,33,10:10:00,10:20:00,10:35:00,;");
                Assert.Equal("00:35:00.00", Cell(ui, 1, "TIME"));
                Read(ui, "R,778,32,10:20:00,1;");
                // Radio marks with n = 1 and n = 2 fill KP2 and KP3.
                Read(ui, "R,778,33,10:30:00,2;");
                Assert.Equal("33,10:30:00", Cell(ui, 2, "KP3"));
                Read(ui, "778,31,32,33,10:10:00,10:20:00,10:46:00,;");
                // 10:46 − 10:01 gives 00:45. The grid shows no rows, as it is filtered to W21.
                Assert.Equal("00:45:00.00", Cell(ui, 2, "TIME"));
                Assert.DoesNotContain(ui.Messages, m => m.Contains("#201"));
                Assert.Equal(0, ui.Form.dataGridView1.RowCount);
            }
        }

        [Fact]
        public void ACellAndARowAreEditedAndSaved()
        {
            using (Ui ui = Event())
            {
                Read(ui, "777,31,32,33,10:10:00,10:20:00,10:30:00,;");
                DataGridView grid = ui.Form.dataGridView1;
                Ui.Select(grid, ("TIME", 0));
                ui.Click("EditItem_Click");
                EditItemResult item = ui.Owned<EditItemResult>();
                Application.DoEvents();
                TextBox value = Ui.Part<TextBox>(item, "textBox1");
                Assert.Equal("00:30:00.00", value.Text);
                value.Text = "00:31:00.00";
                Ui.Invoke(item, "OK_Click", null, EventArgs.Empty);
                Assert.Equal("00:31:00.00", Cell(ui, 1, "TIME"));

                Ui.Select(grid, ("RESULT", 0));
                // A double click on a cell opens the row editor with that column's field focused.
                ui.Call("dataGridView1_CellMouseDoubleClick", grid, new DataGridViewCellMouseEventArgs(grid.Columns["RESULT"].Index, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                EditRowResult row = ui.Owned<EditRowResult>();
                Application.DoEvents();
                TableLayoutPanel fields = Ui.Part<TableLayoutPanel>(row, "tableLayoutPanel1");
                TextBox result = fields.Controls.OfType<TextBox>().Single(t => t.Name == "RESULT");
                Assert.True(result.Focused || row.ActiveControl == result);
                result.Text = "СНЯТИЕ";
                fields.Controls.OfType<TextBox>().Single(t => t.Name == "NAME").Text = "Иванов И.";
                Ui.Invoke(row, "OK_Click", null, EventArgs.Empty);
                Assert.Equal("СНЯТИЕ", Cell(ui, 1, "RESULT"));
                Assert.Equal("Иванов И.", Cell(ui, 1, "NAME"));
                Assert.Equal("00:31:00.00", Cell(ui, 1, "TIME"));
            }
        }

        [Fact]
        public void KPsAreInsertedDeletedAndClearedAndKPColumnsAddedAndDropped()
        {
            using (Ui ui = Event())
            {
                Read(ui, "777,31,32,33,10:10:00,10:20:00,10:30:00,;");
                DataGridView grid = ui.Form.dataGridView1;
                Ui.Select(grid, ("KP2", 0));
                // Inserting at KP2 shifts KP2 and KP3 into KP3 and KP4 and leaves KP2 empty.
                // Deleting shifts them back and empties KP4.
                ui.Click("InsertData_Click");
                Assert.Equal("", Cell(ui, 1, "KP2"));
                Assert.Equal("32,10:20:00.00", Cell(ui, 1, "KP3"));
                Assert.Equal("33,10:30:00.00", Cell(ui, 1, "KP4"));
                Ui.Select(grid, ("KP2", 0));
                ui.Click("DeleteData_Click");
                Assert.Equal("32,10:20:00.00", Cell(ui, 1, "KP2"));
                Assert.Equal("", Cell(ui, 1, "KP4"));
                Ui.Select(grid, ("KP3", 0));
                // Clearing empties KP3 only.
                ui.Click("ClearData_Click");
                Assert.Equal("", Cell(ui, 1, "KP3"));

                ui.Click("ColumnsDelete_Click");
                // Six fixed columns plus KP1..KP4 make 10, so dropping one leaves 9.
                Assert.Equal(9, grid.ColumnCount);
                ui.Click("ColumnsAdd_Click");
                Assert.Equal(10, grid.ColumnCount);
            }
        }

        [Fact]
        public void SelectedTimesAreSummedAndASelectedRowIsDeletedAfterYes()
        {
            using (Ui ui = Event())
            {
                Read(ui, "777,31,32,33,10:10:00,10:20:00,10:30:00,;");
                Read(ui, "778,31,32,33,10:10:00,10:20:00,10:46:00.5,;");
                DataGridView grid = ui.Form.dataGridView1;
                Ui.Select(grid, ("TIME", 0), ("TIME", 1));
                ui.Click("SummTime_Click");
                // 00:30:00 + 00:45:00.50 (the fractional finish of 10:46:00.5 after the 10:01
                // start) gives 01:15:00.50.
                Assert.Contains("Сумма времени: 01:15:00.50", ui.Get<RichTextBox>("richTextBox1").Text);

                Ui.Select(grid, ("NAME", RowOf(ui, 2)));
                ui.Answering(() => ui.Click("RowDelete_Click"), DialogResult.Yes);
                Assert.Equal("(no row)", Cell(ui, 2, "NAME"));
                Assert.Equal(1, grid.RowCount);
            }
        }

        [Fact]
        public void AResultIsAddedByTheParticipantsNumber()
        {
            using (Ui ui = Event())
            {
                ui.Click("RowAdd_Click");
                ResultAdd add = ui.Owned<ResultAdd>();
                Application.DoEvents();
                ComboBox number = Ui.Part<ComboBox>(add, "Number");
                // All four participants are offered.
                Assert.Equal(4, number.Items.Count);
                number.Text = "2";
                Ui.Invoke(add, "Add_Click", null, EventArgs.Empty);
                Assert.Equal("Петров", Cell(ui, 2, "NAME"));
                // The name and UID are taken from the participant table.
                Assert.Equal("778", Cell(ui, 2, "UID"));
                number.Text = "99";
                ui.Answering(() => Ui.Invoke(add, "Add_Click", null, EventArgs.Empty), DialogResult.OK);
                Assert.Contains(ui.Messages, m => m.Contains("Нет участника с таким номером!"));
                // The unknown number 99 adds nothing.
                Assert.Equal(1L, ui.Scalar("SELECT COUNT(*) FROM result"));
                add.Close();
            }
        }

        [Fact]
        public void TheResultsWindowPlacesEachGroupWithThePercentOfTheWinner()
        {
            using (Ui ui = Event())
            {
                Read(ui, "777,31,32,33,10:10:00,10:20:00,10:30:00,;");
                Read(ui, "778,31,32,33,10:10:00,10:20:00,10:46:00,;");
                Read(ui, "779,31,33,10:05:00,10:30:00,;");
                ui.Click("toolStripButton1_Click");
                Result window = ui.Owned<Result>();
                Application.DoEvents();
                // Only M21 has results, so there is a single tab.
                Assert.Equal(new[] { "M21" }, Ui.Part<TabControl>(window, "tabControl1").TabPages.Cast<TabPage>().Select(t => t.Text));
                DataGridView places = window.dataGridView1;
                Assert.Equal(3, places.RowCount);
                Assert.Equal("Иванов", places[1, 0].Value);
                Assert.Equal("1", places[7, 0].Value.ToString());
                Assert.Equal("Петров", places[1, 1].Value);
                Assert.Equal("2", places[7, 1].Value.ToString());
                // Columns 1, 7 and 8 hold the name, the place and the percent of the winner's
                // time: 45 / 30 min = 150%.
                Assert.StartsWith("150", places[8, 1].Value.ToString());
                // Сидоров, who is missing 32, gets "-" instead of a place.
                Assert.Equal("-", places[7, 2].Value);
                window.Close();

                // A result whose NUMBER 9 has no participant makes the window report an error.
                ui.Sql("INSERT INTO result (NUMBER, NAME, UID, [GROUP], TIME, RESULT) VALUES (9, 'Гость', 999, 'M21', '00:40:00.00', 'OK');");
                ui.Answering(() => { ui.Click("toolStripButton1_Click"); Application.DoEvents(); }, DialogResult.OK);
                Assert.Contains(ui.Messages, m => m.StartsWith("Ошибка!"));
            }
        }

        [Fact]
        public void ARunnerWithoutATimeTakesNoPlaceInTheWindowOrThePersonalExport()
        {
            using (Ui ui = Event())
            {
                Read(ui, "778,;", DialogResult.OK);
                Read(ui, "777,31,32,33,10:10:00,10:20:00,10:30:00,;");
                ui.Click("toolStripButton1_Click");
                Result window = ui.Owned<Result>();
                Application.DoEvents();
                DataGridView places = window.dataGridView1;
                Assert.Equal("Иванов", places[1, 0].Value);
                Assert.Equal("1", places[7, 0].Value.ToString());
                Assert.Equal("Петров", places[1, 1].Value);
                Assert.Equal("-", places[7, 1].Value);
                window.Close();

                Properties.Settings.Default.TurSorew = true;
                string[] sheet = Export(ui);
                // In the personal export Петров, who has no time, is listed with "-" in the place
                // column.
                Assert.Equal(new[] { "2", "Петров" }, sheet[3].Split('\t').Take(2));
                Assert.Equal("-", sheet[3].Split('\t')[7]);
            }
        }

        [Fact]
        public void ResultsAreExportedByGroupOrAsPersonalResults()
        {
            using (Ui ui = Event())
            {
                Read(ui, "777,31,32,33,10:10:00,10:20:00,10:30:00,;");
                Read(ui, "778,31,32,33,10:10:00,10:20:00,10:46:00,;");
                string[] sheet = Export(ui);
                // The group export starts with a header, then a line with the group name, then one
                // line per runner with the place first.
                Assert.Equal(new[] { "Место", "NUMBER", "NAME", "UID", "GROUP", "TIME", "RESULT", "KP1", "KP2", "KP3" }, sheet[0].Split('\t'));
                Assert.Equal("M21", sheet[1].Split('\t')[0]);
                Assert.Equal(new[] { "1", "1", "Иванов" }, sheet[2].Split('\t').Take(3));
                Assert.Equal(new[] { "2", "2", "Петров" }, sheet[3].Split('\t').Take(3));

                Properties.Settings.Default.TurSorew = true;
                sheet = Export(ui);
                Assert.Equal("M21", sheet[0].Split('\t')[0]);
                Assert.Equal("Место", sheet[1].Split('\t')[7]);
                // A personal line reads number, name, year, rank, team, time, time, place,
                // followed by the percent (100 for the winner).
                Assert.Equal(new[] { "1", "Иванов", "1990", "I", "Клуб", "00:30:00.00", "00:30:00.00", "1" }, sheet[2].Split('\t').Take(8));
                Assert.StartsWith("100", sheet[2].Split('\t')[8]);
                Assert.Equal("2", sheet[3].Split('\t')[7]);
            }
        }

        /// <summary>
        /// Clicks the export and reads the single new file in Documents\Excel as tab-separated
        /// lines. Single fails if no file or more than one file appears.
        /// </summary>
        internal static string[] Export(Ui ui)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Excel");
            Directory.CreateDirectory(folder);
            string[] before = Directory.GetFiles(folder);
            ui.Click("buttonToExcel_Click");
            return File.ReadAllLines(Directory.GetFiles(folder).Except(before).Single());
        }

        [Fact]
        public void ClearingTheResultsEmptiesTheTableAndDropsTheKPColumns()
        {
            using (Ui ui = Event())
            {
                Read(ui, "777,31,32,33,10:10:00,10:20:00,10:30:00,;");
                ui.Answering(() => ui.Click("button10_Click"), DialogResult.Yes);
                Assert.Equal(0L, ui.Scalar("SELECT COUNT(*) FROM result"));
                // Only the six fixed columns remain.
                Assert.Equal(6, ui.Form.dataGridView1.ColumnCount);
            }
        }

        [Fact]
        public void AutoStartRecordsTheStartOfParticipantsWithStatusAtTheirStartMinute()
        {
            using (Ui ui = Event())
            {
                DateTime minute = DateTime.Now.AddMinutes(1);
                string start = minute.ToString("HH:mm:00");
                ui.Sql($"UPDATE users SET [TIME START] = '{start}' WHERE NUMBER IN (1, 2); UPDATE users SET STATUS = 'False' WHERE NUMBER = 2;");
                Properties.Settings.Default.AutoAdd = true;
                // Busy-waits until the clock reaches second 00 of the start minute, so the timer
                // tick falls on the start time.
                while (DateTime.Now.ToString("HH:mm:ss") != start)
                    System.Threading.Thread.Sleep(50);
                ui.Answering(() => ui.Click("timer3_Tick"));
                // At most one message may appear.
                Assert.Empty(ui.Messages.Skip(1));
                Assert.Equal("Иванов", Cell(ui, 1, "NAME"));
                // Participant 2 has STATUS False and is not started.
                Assert.Equal("(no row)", Cell(ui, 2, "NAME"));
                // Moves past second 0 before the next tick.
                while (DateTime.Now.Second == 0)
                    System.Threading.Thread.Sleep(50);
                ui.Click("timer3_Tick");
                Assert.Equal(1000, ui.Get<Timer>("timer3").Interval);
            }
        }

        [Fact]
        public void TheMasterStationShowsWhetherItsPortIsOpen()
        {
            using (Ui ui = Event())
            {
                // Passes with or without a connected master station: the status label and the "not
                // found" message must agree with whether the port opened.
                ui.Answering(() => ui.Click("подключитьToolStripMenuItem_Click"), DialogResult.OK);
                bool open = ui.Form.serialPort1.IsOpen;
                Assert.Equal(open, ui.Get<ToolStripStatusLabel>("MastersOn").Visible);
                Assert.Equal(!open, ui.Messages.Any(m => m.Contains("Мастер-станция не найдена")));
                ui.Click("отключитьToolStripMenuItem_Click");
                Assert.False(ui.Form.serialPort1.IsOpen);
                Assert.False(ui.Get<ToolStripStatusLabel>("MastersOn").Visible);
            }
        }
    }
}
