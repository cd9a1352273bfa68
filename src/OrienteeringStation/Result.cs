/*
 * Shows race results per discipline in a dark-themed window. LoadPlaces turns each table of the
 * DataSet passed to the constructor into a ranked Preview table. For each participant it looks up
 * year, rank and team through the owner StartForm's SQLite command. When the form is shown,
 * Result_Shown adds one tab per Preview table, and TabLoad binds the grid to the table of the
 * selected tab. The tab strip is owner-drawn so that selected and unselected headers use the
 * form's colours. LoadPlaces is internal and returns Preview, so other code can call it to build
 * the tables without displaying the window.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace OrienteeringStation
{
    public class Result : Form
    {
        /// <summary>
        /// Source tables, one per discipline; LoadPlaces reads NAME, NUMBER, TIME and RESULT from
        /// their rows and adds a NOTIME column to each.
        /// </summary>
        private DataSet Results;
        private IContainer components;
        private TabControl tabControl1;
        public DataGridView dataGridView1;
        /// <summary>
        /// Display tables built by LoadPlaces in the same order as Results, so tab index i always
        /// matches Preview.Tables[i].
        /// </summary>
        private DataSet Preview = new DataSet();

        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="ds">результаты</param>
        public Result(DataSet ds)
        {
            InitializeComponent();
            Results = ds;
            tabControl1.DrawItem += new DrawItemEventHandler(tabControl1_DrawItem);
        }

        /// <summary>
        /// отрисовка каждой вкладки
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The whole client area, including the strip behind the tabs, is painted dark first;
            // then every tab is redrawn on each DrawItem call, not only the one in e.Index.
            Rectangle r = tabControl1.ClientRectangle;

            using StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Center;

            using SolidBrush br_header = new SolidBrush(Color.FromArgb(43, 43, 43));
            e.Graphics.FillRectangle(br_header, r);

            Brush br;
            Font fnt = e.Font;
            using Brush selectbrush = new SolidBrush(Color.FromArgb(251, 199, 24));

            for (int i = 0; i < tabControl1.TabPages.Count; i++)
            {
                bool sel = tabControl1.SelectedIndex == i;
                RectangleF tr = tabControl1.GetTabRect(i);
                // The selected tab gets a yellow fill with black text; the others keep the dark
                // background with white text.
                if (sel)
                {
                    e.Graphics.FillRectangle(selectbrush, tabControl1.GetTabRect(i));
                    br = Brushes.Black;
                    e.Graphics.DrawString(tabControl1.TabPages[i].Text, fnt, br, tr, sf);
                }
                else
                {
                    br = Brushes.White;
                    e.Graphics.DrawString(tabControl1.TabPages[i].Text, fnt, br, tr, sf);
                }
            }
        }

        /// <summary>
        /// событие смены выбранной вкладки
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabLoad();
        }

        /// <summary>
        /// отрисовка всех результатов из выбранной дисциплины
        /// </summary>
        private void TabLoad()
        {
            // The tab index doubles as the table index because Result_Shown adds tabs in Preview
            // table order.
            dataGridView1.DataSource = Preview.Tables[tabControl1.SelectedIndex];
            // Sorting is switched off so the grid keeps the place order produced by LoadPlaces.
            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// событие вызова окна
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Result_Shown(object sender, EventArgs e)
        {
            try
            {
                // If Owner is not a StartForm, start is null and LoadPlaces throws. That
                // exception, or any failed lookup or time parse, lands in the catch below, which
                // reports it and closes the window.
                StartForm start = Owner as StartForm;
                LoadPlaces(start);
                for (int i = 0; i < Preview.Tables.Count; i++)
                {
                    tabControl1.TabPages.Add(Preview.Tables[i].TableName);
                }
                TabLoad();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        /// <summary>
        /// места и % от результата победителя по каждой дисциплине (для окна и для экспорта)
        /// </summary>
        /// <param name="start">главная форма с открытым файлом</param>
        internal DataSet LoadPlaces(StartForm start)
        {
            #region Загрузка всех дисциплин

            for (int i = 0; i < Results.Tables.Count; i++)
            {

                Preview.Tables.Add(Results.Tables[i].TableName);

                Preview.Tables[i].Columns.Add("№ п/п");
                Preview.Tables[i].Columns.Add("Участник");
                Preview.Tables[i].Columns.Add("Год");
                Preview.Tables[i].Columns.Add("Разряд");
                Preview.Tables[i].Columns.Add("Команда");
                Preview.Tables[i].Columns.Add("Врем прохождения дистанции");
                Preview.Tables[i].Columns.Add("Результат");
                Preview.Tables[i].Columns.Add("Место");
                Preview.Tables[i].Columns.Add("% от результата победителя");
                Preview.Tables[i].Columns.Add("Выполенный норматив");

                DataView DV = Results.Tables[i].DefaultView;
                // NOTIME is an expression column that is true when TIME is null or empty; sorting
                // it ascending puts timed participants (false) before untimed ones.
                Results.Tables[i].Columns.Add("NOTIME", typeof(bool), "ISNULL(TIME, '') = ''");
                // With equal RESULT values, rows timed 00:10:00 and 00:12:00 and one row without a
                // time come out in that order: 10:00, 12:00, then the untimed row.
                DV.Sort = "NOTIME ASC, RESULT ASC, TIME ASC";

                for (int j = 0; j < DV.Count; j++)
                {
                    Preview.Tables[i].Rows.Add();
                    Preview.Tables[i].Rows[j][0] = j + 1;
                    Preview.Tables[i].Rows[j][1] = DV[j]["NAME"].ToString();

                    // The command object is shared with StartForm, so parameters are cleared on
                    // each pass and only the current @number is bound. Each NUMBER needs a users
                    // row, because Rows[0] below throws when the query returns none.
                    start.command.CommandText = "SELECT * FROM users WHERE NUMBER = @number;";
                    start.command.Parameters.Clear();
                    start.command.Parameters.AddWithValue("@number", DV[j]["NUMBER"]?.ToString());
                    SQLiteDataAdapter data = new SQLiteDataAdapter(start.command);
                    DataSet userset = new DataSet();
                    data.Fill(userset);

                    Preview.Tables[i].Rows[j][2] = userset.Tables[0].Rows[0]["YEAR"];
                    Preview.Tables[i].Rows[j][3] = userset.Tables[0].Rows[0]["RANK"];
                    Preview.Tables[i].Rows[j][4] = userset.Tables[0].Rows[0]["COMMAND"];
                    Preview.Tables[i].Rows[j][5] = DV[j]["TIME"];

                    // Only rows that have a time and are not СНЯТИЕ get a place and percentage;
                    // the place is simply the sorted position j + 1.
                    if (DV[j]["RESULT"].ToString() != "СНЯТИЕ" && DV[j]["TIME"].ToString() != "")
                    {
                        Preview.Tables[i].Rows[j][6] = DV[j]["TIME"];
                        Preview.Tables[i].Rows[j][7] = j + 1;
                        if (j == 0)
                        {
                            // Row 0 is the winner; P0 formats 1 as 100 percent.
                            Preview.Tables[i].Rows[j][8] = string.Format("{0:P0}", 1);
                        }
                        else
                        {
                            // This row's time divided by row 0's time: 00:12:00 against 00:10:00
                            // gives 1.2, shown as 120 percent with two decimals. Both strings must
                            // parse with TimeSpan.Parse, or the exception ends loading.
                            double p = TimeSpan.Parse(Preview.Tables[i].Rows[j][5].ToString()).TotalMilliseconds / TimeSpan.Parse(Preview.Tables[i].Rows[0][5].ToString()).TotalMilliseconds;
                            Preview.Tables[i].Rows[j][8] = string.Format("{0:P2}", p);
                        }
                    }
                    else
                    {
                        // For untimed or withdrawn rows, the result column shows СНЯТИЕ or stays
                        // blank, and place and percentage get a dash.
                        Preview.Tables[i].Rows[j][6] = DV[j]["RESULT"].ToString() == "СНЯТИЕ" ? "СНЯТИЕ" : "";
                        Preview.Tables[i].Rows[j][7] = "-";
                        Preview.Tables[i].Rows[j][8] = "-";
                    }
                }
            }
            #endregion
            return Preview;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call (disposing true), not from
            // the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tab control is 23 pixels high at y 51 and the grid starts at y 74, so only the tab
        /// headers show, directly above the grid. OwnerDrawFixed sends tab painting to
        /// tabControl1_DrawItem, EditProgrammatically keeps cells read-only for the user, and Shown
        /// starts the data load.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            tabControl1 = new TabControl();
            dataGridView1 = new DataGridView();
            ((ISupportInitialize)(dataGridView1)).BeginInit();
            SuspendLayout();

            tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControl1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            tabControl1.Location = new Point(12, 51);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(1222, 23);
            tabControl1.TabIndex = 2;
            tabControl1.DrawItem += new DrawItemEventHandler(tabControl1_DrawItem);
            tabControl1.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);

            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.BackgroundColor = Color.DimGray;
            dataGridView1.BorderStyle = BorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Color.FromArgb(43, 43, 43);
            headerStyle.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            headerStyle.ForeColor = Color.White;
            headerStyle.SelectionBackColor = Color.FromArgb(251, 199, 24);
            headerStyle.SelectionForeColor = Color.Black;
            headerStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Color.FromArgb(43, 43, 43);
            cellStyle.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            cellStyle.ForeColor = Color.White;
            cellStyle.SelectionBackColor = Color.FromArgb(251, 199, 24);
            cellStyle.SelectionForeColor = Color.Black;
            cellStyle.WrapMode = DataGridViewTriState.False;
            dataGridView1.DefaultCellStyle = cellStyle;
            dataGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.GridColor = Color.White;
            dataGridView1.ImeMode = ImeMode.On;
            dataGridView1.Location = new Point(12, 74);
            dataGridView1.Name = "dataGridView1";
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = Color.FromArgb(43, 43, 43);
            rowHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            rowHeaderStyle.ForeColor = Color.White;
            rowHeaderStyle.SelectionBackColor = Color.FromArgb(251, 199, 24);
            rowHeaderStyle.SelectionForeColor = Color.Black;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.RowHeadersDefaultCellStyle = rowHeaderStyle;
            dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridView1.Size = new Size(1222, 481);
            dataGridView1.TabIndex = 3;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(43, 43, 43);
            ClientSize = new Size(1246, 567);
            Controls.Add(dataGridView1);
            Controls.Add(tabControl1);
            Name = "Result";
            Text = "Result";
            Shown += new EventHandler(Result_Shown);
            ((ISupportInitialize)(dataGridView1)).EndInit();
            ResumeLayout(false);
        }
    }
}
