/*
 * A read-only form that lists participants from the competition file named in settings. Rows are
 * ordered by start time, then by number, with a running row number in front. It opens its own
 * SQLite connection instead of using a shared command. Any error shows a message and closes the
 * form.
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
    /// Стартовый протокол открытого файла соревнования: участники, как их выводит экспорт в Excel, по времени старта.
    /// </summary>
    public class Preview : Form
    {
        private IContainer components = null;
        public DataGridView dataGridView1;

        public Preview()
        {
            InitializeComponent();
        }

        private void Preview_Shown(object sender, EventArgs e)
        {
            try
            {
                // With FailIfMissing=True, opening throws when the file does not exist instead of
                // creating a new empty database.
                using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + Properties.Settings.Default.FileName + ";Version=3; FailIfMissing=True"))
                {
                    connection.Open();
                    SQLiteCommand command = new SQLiteCommand(
                        "SELECT NAME AS [Участник], NUMBER AS [Номер участника], RANK AS [Разряд], YEAR AS [Год], POL AS [Пол], " +
                        "[GROUP] AS [Зачёт], COMMAND AS [Команда], UID AS [Чип], [TIME START] AS [Время старта] " +
                        "FROM users ORDER BY [TIME START], NUMBER;", connection);
                    DataTable users = new DataTable();
                    new SQLiteDataAdapter(command).Fill(users);
                    // The running-number column is added after the fill and moved to position 0,
                    // so it becomes the first grid column.
                    DataColumn number = users.Columns.Add("№ п/п", typeof(int));
                    number.SetOrdinal(0);
                    for (int i = 0; i < users.Rows.Count; i++)
                    {
                        // Numbers follow the query order, so row 1 is the earliest start.
                        users.Rows[i][0] = i + 1;
                    }
                    dataGridView1.DataSource = users;
                }
                // The grid creates its columns only after DataSource is set, so sorting is turned
                // off here. This keeps the running numbers in start order.
                foreach (DataGridViewColumn column in dataGridView1.Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Код ошибки #500\n" + ex.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The form is closed after an error so an empty protocol is not left open.
                Close();
            }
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
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            dataGridView1 = new DataGridView();
            ((ISupportInitialize)(dataGridView1)).BeginInit();
            SuspendLayout();

            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.BackgroundColor = Color.DimGray;
            dataGridView1.BorderStyle = BorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Color.FromArgb(43, 43, 43);
            headerStyle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            headerStyle.ForeColor = Color.White;
            headerStyle.SelectionBackColor = Color.FromArgb(251, 199, 24);
            headerStyle.SelectionForeColor = Color.Black;
            headerStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            cellStyle.BackColor = Color.FromArgb(43, 43, 43);
            cellStyle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            cellStyle.ForeColor = Color.White;
            cellStyle.SelectionBackColor = Color.FromArgb(251, 199, 24);
            cellStyle.SelectionForeColor = Color.Black;
            dataGridView1.DefaultCellStyle = cellStyle;
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.GridColor = Color.White;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(43, 43, 43);
            ClientSize = new Size(1000, 560);
            Controls.Add(dataGridView1);
            Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            ForeColor = Color.White;
            Name = "Preview";
            Text = "Стартовый протокол";
            Shown += new EventHandler(Preview_Shown);
            ((ISupportInitialize)(dataGridView1)).EndInit();
            ResumeLayout(false);
        }
    }
}
