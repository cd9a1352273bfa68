/*
 * In training mode, readouts are stored in trenirovka, each with its gap to the best run and to
 * the previous run. The best row is shown in lime; rows can be deleted one at a time or all at
 * once, and readouts are ignored once the mode is off.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OrienteeringStation.Tests
{
    public class TrainingTests
    {
        /// <summary>
        /// Reads one column of a trenirovka row as text, with NULL as "". Column names are
        /// bracketed because ALL and GROUP are SQL keywords.
        /// </summary>
        private static string Cell(Ui ui, int id, string column) =>
            ui.Scalar($"SELECT IFNULL([{column}], '') FROM trenirovka WHERE ID = {id}").ToString();

        [Fact]
        public void ReadoutsCollectWithTheirDifferencesToTheBestAndTheLastRun()
        {
            using (Ui ui = ResultTests.Event())
            {
                ui.Tab(4);
                ui.Click("button1_Click_2");
                Assert.True(ui.Get<ToolStripStatusLabel>("TrenirovkaOn").Visible);
                Assert.False(ui.Get<ToolStripStatusLabel>("TrenirovkaOff").Visible);

                // Finishes at 10:25, 10:30 and 10:27. ALL is the gap to the best: 0, +5 and +2
                // minutes. LAST is the gap to the previous run: 0, +5 and −3.
                ResultTests.Read(ui, "777,31,32,33,10:10:00,10:20:00,10:25:00,;");
                ResultTests.Read(ui, "777,31,32,33,10:10:00,10:20:00,10:30:00,;");
                ResultTests.Read(ui, "777,31,32,33,10:10:00,10:20:00,10:27:00,;");
                Assert.Equal(3L, ui.Scalar("SELECT COUNT(*) FROM trenirovka"));
                Assert.Equal("00:00:00.00", Cell(ui, 1, "ALL"));
                Assert.Equal("00:00:00.00", Cell(ui, 1, "LAST"));
                Assert.Equal("+ 00:05:00.00", Cell(ui, 2, "ALL"));
                Assert.Equal("+ 00:05:00.00", Cell(ui, 2, "LAST"));
                Assert.Equal("+ 00:02:00.00", Cell(ui, 3, "ALL"));
                Assert.Equal("- 00:03:00.00", Cell(ui, 3, "LAST"));
                Assert.Equal("31,10:10:00.00", Cell(ui, 3, "KP1"));

                DataGridView grid = ui.Get<DataGridView>("dataGridView4");
                // Four grid rows for three records. Row 0, the best run, is lime.
                Assert.Equal(4, grid.RowCount);
                Assert.Equal(Color.Lime, grid.Rows[0].DefaultCellStyle.BackColor);
                Assert.NotEqual(Color.Lime, grid.Rows[1].DefaultCellStyle.BackColor);

                ui.Answering(() => ui.Call("dataGridView4_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["Delete"].Index, 1)), DialogResult.No);
                Assert.Equal(3L, ui.Scalar("SELECT COUNT(*) FROM trenirovka"));
                // No keeps the row. Yes deletes ID 2 and leaves IDs 1 and 3.
                ui.Answering(() => ui.Call("dataGridView4_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["Delete"].Index, 1)), DialogResult.Yes);
                Assert.Equal(new[] { 1L, 3L }, Enumerable.Range(0, 2).Select(i => (long)ui.Scalar($"SELECT ID FROM trenirovka ORDER BY ID LIMIT 1 OFFSET {i}")));
                Assert.Equal(3, grid.RowCount);

                ui.Answering(() => ui.Click("button3_Click"), DialogResult.Yes);
                Assert.Equal(0L, ui.Scalar("SELECT COUNT(*) FROM trenirovka"));
                Assert.Equal(1, grid.RowCount);

                // A second click turns training off, and a readout no longer adds a record.
                ui.Click("button1_Click_2");
                Assert.True(ui.Get<ToolStripStatusLabel>("TrenirovkaOff").Visible);
                ResultTests.Read(ui, "777,31,32,33,10:10:00,10:20:00,10:25:00,;");
                Assert.Equal(0L, ui.Scalar("SELECT COUNT(*) FROM trenirovka"));

                // Inserts 103 rows in two groups. After the reload and the header-click handler,
                // rows 2 and 102 are both lime.
                ui.Sql("INSERT INTO trenirovka (NAME, [GROUP], TIME) VALUES ('Иванов', 'M21', '00:20:00.00'), ('Петров', 'W21', '00:21:00.00'), ('Иванов', 'W21', '00:22:00.00')" +
                       string.Concat(Enumerable.Range(0, 100).Select(i => $", ('R{i}', 'M21', '00:30:00.00')")));
                ui.Answering(() => ui.Call("reloadTreny"), DialogResult.OK);
                ui.Call("dataGridView4_ColumnHeaderMouseClick", grid, null);
                Assert.Equal(Color.Lime, grid.Rows[2].DefaultCellStyle.BackColor);
                Assert.Equal(Color.Lime, grid.Rows[102].DefaultCellStyle.BackColor);
            }
        }
    }
}
