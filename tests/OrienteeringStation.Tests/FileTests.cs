/*
 * Covers creating, opening, closing and reopening an event file, and the saving of user settings.
 * SavedEvent fills a new file with two groups, their participants and their results using SQL,
 * then closes it so another Ui can open it. Properties.Settings.Default.FileName links one run to
 * the next: creating or opening a file sets it, and closing clears it. A later Ui started with a
 * preset dialog answer uses it to decide whether to offer the previous file.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OrienteeringStation.Tests
{
    public class FileTests
    {
        /// <summary>An event with two groups, a participant and a result in each, closed again.</summary>
        internal static string SavedEvent()
        {
            using (Ui ui = new Ui())
            {
                string path = ui.NewEvent();
                // The KP columns are added first so the group rows can fill them. The users rows
                // give every column by position, so their order must match the created schema.
                ui.Sql("ALTER TABLE settings ADD KP1 TEXT NULL; ALTER TABLE settings ADD KP2 TEXT NULL;" +
                       "INSERT INTO settings (COMMAND, KP1, KP2) VALUES ('M21', '31', '32'), ('W21', '33', '34');" +
                       "INSERT INTO users VALUES ('Иванов', 1, 'I', '1990', 'М', 'M21', 'Клуб', 777, '10:00:00', 'False', 'False', '1')," +
                       " ('Петрова', 2, 'II', '1995', 'Ж', 'W21', 'Клуб', 778, '10:01:00', 'False', 'False', '1');" +
                       "INSERT INTO result (NUMBER, NAME, UID, [GROUP], TIME, RESULT) VALUES" +
                       " (1, 'Иванов', 777, 'M21', '00:30:00.00', 'OK'), (2, 'Петрова', 778, 'W21', '00:40:00.00', 'OK');");
                // Closing clears FileName, so the next Ui does not offer this file; the returned
                // path is opened explicitly instead.
                ui.Click("отключитьБДToolStripMenuItem_Click");
                return path;
            }
        }

        [Fact]
        public void SavedSettingsKeepTheDefaultsOfThoseNotTouched()
        {
            // Resetting the settings and deleting every user.config under the personal folder
            // makes the next instance start from defaults.
            Ui.ResetSettings();
            string home = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            foreach (string file in System.IO.Directory.GetFiles(home, "user.config", System.IO.SearchOption.AllDirectories))
                System.IO.File.Delete(file);
            Properties.Settings first = new Properties.Settings();
            first.splitContainerUser = 900;
            first.Save();
            // A fresh instance reloads the saved file. ToAIUID and ToAITS must still hold their
            // defaults after only splitContainerUser was saved.
            Properties.Settings next = new Properties.Settings();
            Assert.Equal(900, next.splitContainerUser);
            Assert.Equal("1", next.ToAIUID);
            Assert.Equal(System.TimeSpan.FromMinutes(1), next.ToAITS);
        }

        [Fact]
        public void CreateMakesTheSchemaShowsTheTablesAndEnablesTheToolbar()
        {
            using (Ui ui = new Ui())
            {
                string path = ui.NewEvent();
                Assert.True(System.IO.File.Exists(path));
                Assert.Equal(new[] { "NUMBER", "NAME", "UID", "GROUP", "TIME", "RESULT" },
                    ui.Form.dataGridView1.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                Assert.Contains("TIME START", ui.Form.dataGridView2.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                Assert.Contains("COMMAND", ui.Form.dataGridView3.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                Assert.True(ui.Get<ToolStripButton>("UserAdd").Enabled);
                Assert.True(ui.Get<ToolStripComboBox>("CLASSRESULT").Enabled);
                // Creating a file records its path as the one to offer at the next start.
                Assert.Equal(path, Properties.Settings.Default.FileName);
            }
        }

        [Fact]
        public void OpenLoadsTheGridsAndTheGroupsFilterResultsAndParticipants()
        {
            string path = SavedEvent();
            using (Ui ui = new Ui())
            {
                ui.Get<OpenFileDialog>("openFileDialog1").FileName = path;
                // The dialog is answered OK with the path already set, so button19_Click opens the
                // file from SavedEvent.
                ui.Answering(() => ui.Click("button19_Click"), DialogResult.OK);
                Assert.Equal(2, ui.Form.dataGridView1.RowCount);
                Assert.Equal(2, ui.Form.dataGridView2.RowCount);
                Assert.Equal(2, ui.Form.dataGridView3.RowCount);

                ToolStripComboBox groups = ui.Get<ToolStripComboBox>("CLASSRESULT");
                // The list starts with the all-groups entry "все", followed by one entry per
                // group.
                Assert.Equal(new[] { "все", "M21", "W21" }, groups.Items.Cast<object>().Select(o => o.ToString()));
                groups.SelectedItem = "W21";
                Assert.Equal(1, ui.Form.dataGridView1.RowCount);
                Assert.Equal("Петрова", ui.Form.dataGridView1.Rows[0].Cells["NAME"].Value);

                // The group filter applies to the grid on the selected tab, so on tab 1 it filters
                // dataGridView2.
                ui.Get<TabControl>("tabControl1").SelectedIndex = 1;
                groups.SelectedItem = "M21";
                Assert.Equal(1, ui.Form.dataGridView2.RowCount);
                Assert.Equal("Иванов", ui.Form.dataGridView2.Rows[0].Cells["NAME"].Value);
                groups.SelectedItem = "все";
                Assert.Equal(2, ui.Form.dataGridView2.RowCount);
            }
        }

        [Fact]
        public void CloseEmptiesTheGridsAndTheNextStartDoesNotAsk()
        {
            using (Ui ui = new Ui())
            {
                ui.NewEvent();
                ui.Click("отключитьБДToolStripMenuItem_Click");
                Assert.Null(ui.Form.dataGridView1.DataSource);
                Assert.Null(ui.Form.dataGridView2.DataSource);
                Assert.Null(ui.Form.dataGridView3.DataSource);
                Assert.False(ui.Get<ToolStripButton>("UserAdd").Enabled);
                Assert.False(ui.Get<ToolStripButton>("TableDelete").Enabled);
                Assert.Equal("", Properties.Settings.Default.FileName);
            }
            // FileName is empty after closing, so even with Yes preset, no question appears and no
            // connection is opened.
            using (Ui next = new Ui(false, DialogResult.Yes))
            {
                Assert.Empty(next.Messages);
                Assert.Null(next.Form.SqlConnection);
            }
        }

        [Fact]
        public void AFileLeftOpenIsOfferedAtTheNextStart()
        {
            string path = SavedEvent();
            using (Ui ui = new Ui())
            {
                ui.Get<OpenFileDialog>("openFileDialog1").FileName = path;
                ui.Answering(() => ui.Click("button19_Click"), DialogResult.OK);
            }
            // The Yes answer reopens the previous file and loads its participants.
            using (Ui next = new Ui(false, DialogResult.Yes))
            {
                Assert.Contains(next.Messages, m => m.Contains("Окрыть файл предыдущий файл?"));
                Assert.NotNull(next.Form.SqlConnection);
                Assert.Equal(2, next.Form.dataGridView2.RowCount);
            }
            // The previous Ui also ended without closing, so the question is asked again. No
            // declines it and clears FileName.
            using (Ui declined = new Ui(false, DialogResult.No))
            {
                Assert.Null(declined.Form.SqlConnection);
                Assert.Equal("", Properties.Settings.Default.FileName);
            }
        }
    }
}
