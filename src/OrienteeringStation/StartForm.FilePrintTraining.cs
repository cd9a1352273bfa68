/*
 * Manages the SQLite competition database file, prints a participant's split receipt, and shows
 * the training log, all on the main form. CreateDB builds a new file with the result, settings,
 * users, trenirovka and comments tables. LoadDocument opens the file named in openFileDialog1.
 * Both store the connection in SqlConnection and a reusable command in command, then fill the
 * datasets and enable the controls. DBOff undoes this, and every other method treats a null
 * SqlConnection as "no database open". For printing, PrintSplits_Click stores the chosen grid row
 * in PrintRow and PrintData starts the print job, and printDocument1_PrintPage reads PrintRow to
 * lay out that row's receipt. The training part fills dataGridView4 from trenirovka and highlights
 * each name and group's fastest time.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using System.IO;
using OrienteeringStation.Properties;

namespace OrienteeringStation
{
    public partial class StartForm : Form
    {
        //*********************************************************************************
        //*                     Общие подпрограммы
        //*********************************************************************************

        //вывод на экран таблицы
        private void podgotovka()
        {
            // The grid is bound directly to the DataView below, not through bindingSource1.
            bindingSource1.DataSource = dataGridView1;
            DataView view = DataSet.Tables["result"].DefaultView;
            // The sort is set on the table's shared DefaultView, so any other consumer of that
            // default view sees the same order: group, then mark, then time.
            view.Sort = "GROUP ASC,RESULT ASC, TIME ASC";
            dataGridView1.DataSource = view;
        }

        /// <summary>
        /// Creates a fresh database at the path picked in the save dialog, replacing any file
        /// already at that path, and leaves it open as the current database.
        /// </summary>
        private void CreateDB(object sender, EventArgs e)
        {
            try
            {
                if (saveFileDialog1.ShowDialog()==DialogResult.OK)
                {
                    // Create is a busy indicator. It is hidden again on both the success path and
                    // the error path.
                    Create.Visible = true;
                    //добовление БД
                    if (saveFileDialog1.FileName.Length > 0)
                    {
                        if (SqlConnection != null)
                        {
                            // Closes any open database first. This clears the grids and datasets
                            // and releases the old file's handles, so the file can be deleted
                            // below if the user picks the same path.
                            DBOff();
                        }

                        if (File.Exists(saveFileDialog1.FileName))
                        {
                            // Deleting the old file makes CreateFile start from an empty file
                            // instead of keeping old tables, because the CREATE TABLE statements
                            // below would fail on existing tables.
                            File.Delete(saveFileDialog1.FileName);
                        }

                        // The path is remembered in the user settings. DBOff sets it back to an
                        // empty string when the database is closed.
                        Settings.Default.FileName = saveFileDialog1.FileName;
                        Settings.Default.Save();

                        SQLiteConnection.CreateFile(saveFileDialog1.FileName);
                        // Pooling is on for this connection. DBOff calls ClearAllPools so the
                        // pooled handle does not keep the file locked.
                        SqlConnection = new SQLiteConnection("Data Source=" + saveFileDialog1.FileName + ";Version=3; FailIfMissing=False; Pooling=True");                       
                        SqlConnection.Open();                                         

                        // This single command object is shared by every method in the form. Each
                        // user sets its own CommandText and clears Parameters so that values from
                        // an earlier query do not carry over.
                        command = new SQLiteCommand(SqlConnection);
                        // GROUP, LAST and ALL are bracketed because they are SQL keywords. NUMBER
                        // is the primary key of both result and users. The two AUTOINCREMENT ID
                        // columns give trenirovka rows a stable key for deleting a single row.
                        command.CommandText = @"
                                                
                                                -- Таблица: result
                                                CREATE TABLE result (
                                                    NUMBER  FLOAT        PRIMARY KEY
                                                                         NOT NULL,
                                                    NAME    VARCHAR,
                                                    UID     INT,
                                                    [GROUP] VARCHAR (50),
                                                    TIME    VARCHAR (15),
                                                    RESULT  VARCHAR (50)
                                                );


                                                -- Таблица: settings
                                                CREATE TABLE settings (
                                                    Id      INTEGER       PRIMARY KEY AUTOINCREMENT
                                                                          NOT NULL,
                                                    COMMAND NVARCHAR (50)
                                                );


                                                -- Таблица: users
                                                CREATE TABLE users (
                                                    NAME             NVARCHAR (50) NOT NULL,
                                                    NUMBER           FLOAT         PRIMARY KEY
                                                                                   NOT NULL,
                                                    RANK             NVARCHAR (50) NOT NULL,
                                                    YEAR             NVARCHAR      NOT NULL,
                                                    POL              NCHAR (1)     NOT NULL,
                                                    [GROUP]          NVARCHAR (50) NOT NULL,
                                                    COMMAND          NVARCHAR (50),
                                                    UID              INT,
                                                    [TIME START]     NVARCHAR (8),
                                                    [STATION MARKER] BIT,
                                                    STATUS           BIT,
                                                    INFO             NVARCHAR
                                                );

                                                -- Таблица: trenirovka
                                                CREATE TABLE trenirovka (
                                                    ID      INTEGER       PRIMARY KEY AUTOINCREMENT
                                                                          NOT NULL,
                                                    UID     INT,
                                                    NAME    NVARCHAR (50),
                                                    [GROUP] NCHAR (10),
                                                    TIME    NVARCHAR (50),
                                                    RESULT  NVARCHAR (50),
                                                    KP1     TEXT,
                                                    KP2     TEXT,
                                                    [LAST]  NVARCHAR (50),
                                                    [ALL]   NVARCHAR (50) 
                                                );                                                
                                                
                                                -- Таблица: comments
                                                CREATE TABLE comments (
                                                    ID INT PRIMARY KEY
                                                );
                                                ";        

                        // System.Data.SQLite runs every semicolon-separated statement in one
                        // ExecuteNonQuery, so all five tables are created by this one call.
                        command.ExecuteNonQuery();

                        // Fills the form's datasets from the new, still empty tables. EnabledOn
                        // then unlocks the controls that need an open database.
                        loadData();
                        loadData2();
                        loadData3();

                        EnabledOn();
                                               
                    }
                }
                Create.Visible = false;
            }
            catch (Exception eMain)
            {
                // Error code 305 identifies a failure while creating the database.
                MessageBox.Show("Код ошибки #305" + "\n" + eMain.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Create.Visible = false;
            }
        }

        /// <summary>
        /// Opens the database at openFileDialog1.FileName, so the caller must set that path first.
        /// FailIfMissing=False means a nonexistent path creates an empty file instead of throwing.
        /// </summary>
        private void LoadDocument()
        {
            StatusLoad.Visible = true;
            //загрузка БД
            SqlConnection = new SQLiteConnection("Data Source=" + openFileDialog1.FileName + ";Version=3; FailIfMissing=False");           
            SqlConnection.Open();                     

            command = new SQLiteCommand(SqlConnection);                    

            //загрузка данных
            loadData();
            loadData2();
            loadData3();
            EnabledOn();
            // On the results tab (index 1) the result list is reloaded once more with the class
            // filter. "все" or a blank box sets SelectG to empty, and any other text is used as
            // the class name.
            if (SqlConnection != null && tabControl1.SelectedIndex==1)
            {
                if (CLASSRESULT.Text== "все" || CLASSRESULT.Text.Length==0)
                {
                    SelectG = "";
                    loadData2();
                }
                else
                {
                    SelectG = CLASSRESULT.Text;                    
                    loadData2();
                }    
            }           
            // The status indicator is hidden before ClassResaultRender runs.
            StatusLoad.Visible = false;

            ClassResaultRender();
        }


        /// <summary>
        /// Shifts every participant's start time forward by an offset typed as exactly eight
        /// characters, such as "00:05:00". The change is written both to DataSet1 and to the users
        /// table.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                if (SqlConnection != null)
                {
                    if (textBox4.Text.Length == 8)
                    {
                        if (MessageBox.Show("Перенос времени на: " + textBox4.Text, "Перенос Времени",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // A time-only string parses to today's date at that time, and only its
                            // TimeOfDay is used as the offset. If parsing fails, the method shows
                            // a message and returns before any row is changed.
                            DateTime TimeNow = DateTime.Parse("00:00:00");
                            try
                            {
                                TimeNow = DateTime.Parse(textBox4.Text);
                            }
                            catch
                            {
                                MessageBox.Show("Время введено некорректно!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            for (int i = 0; i < DataSet1.Tables["users"].Rows.Count; i++)
                            {
                                // Example: a start of "10:00:00" plus "00:05:00" becomes
                                // "10:05:00". A start of "23:58:00" plus the same offset rolls
                                // into the next day and is stored as "00:03:00". A TIME START that
                                // does not parse throws to the #307 handler, and rows already
                                // processed keep their new times.
                                DateTime TimeOld = DateTime.Parse(DataSet1.Tables["users"].Rows[i]["TIME START"].ToString());
                                DataSet1.Tables["users"].Rows[i]["TIME START"] = TimeOld.Add(TimeNow.TimeOfDay).ToString("HH:mm:ss");

                                // The update is keyed by NUMBER, the users primary key, so each
                                // shifted value goes to exactly one database row.
                                command.CommandText = "UPDATE users SET [TIME START] = @timeStart WHERE NUMBER = @number;";
                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("@timeStart", DataSet1.Tables["users"].Rows[i]["TIME START"]?.ToString());
                                command.Parameters.AddWithValue("@number", DataSet1.Tables["users"].Rows[i]["NUMBER"]);
                                command.ExecuteNonQuery();
                                command.Parameters.Clear();
                                // The result list is reloaded after every single row update, not
                                // once after the loop.
                                loadData2();
                            }                            
                        }
                    }
                    else
                    {
                        MessageBox.Show("Время введено некорректно!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch(Exception eMain)
            {
                MessageBox.Show("Код ошибки #307" + "\n" + eMain.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //*********************************************************************************
        //*                     Печать
        //*********************************************************************************
        
        //печать карточек
        private void PrintData()
        {
            try
            {
                // Print is a busy indicator. Every exit path hides it, including cancel and
                // errors.
                Print.Visible = true;

                // When a PrintDialog is already saved in the settings, its PrinterSettings are
                // reused and no dialog is shown. Otherwise the dialog is shown once, and its
                // result is saved for later print jobs.
                if (Settings.Default.PrinerDialogSettings != null)
                    printDialog1.PrinterSettings = Settings.Default.PrinerDialogSettings.PrinterSettings;

                else
                    if (printDialog1.ShowDialog() == DialogResult.OK)
                    {
                        Settings.Default.PrinerDialogSettings = printDialog1;
                        Settings.Default.Save();
                    }
                    else
                    {                        
                        // Cancelling the printer choice stops the print job without printing.
                        Print.Visible = false;
                        return;
                    }

                if (printDialog1 != null)
                {
                    
                    // PaperSize units are hundredths of an inch, so this page is 2.2 inches wide
                    // and 25 inches long, a narrow receipt strip. RawKind 0 is the custom paper
                    // kind.
                    PaperSize ps = new PaperSize("TEST PAPER SIZE", 220, 2500);
                    ps.RawKind = 0;
                    printDialog1.Document.DefaultPageSettings.PaperSize = ps;
                    // Zero margins let the page handler draw at x = 0 on the paper edge.
                    printDialog1.Document.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                    // Print runs synchronously and raises PrintPage on the dialog's document for
                    // each page. The receipt layout is drawn by that page handler.
                    printDialog1.Document.Print();
                                    
                    Print.Visible = false;               
                }
            }
            catch (Exception ex)
            {
                Print.Visible = false;
                MessageBox.Show(ex.Message, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //печать карточки выбранного результата
        private void PrintSplits_Click(object sender, EventArgs e)
        {
            // Prints only when a database is open and a cell is selected. The first selected
            // cell's row index is stored in PrintRow for the page handler.
            if (SqlConnection != null && dataGridView1.SelectedCells.Count > 0)
            {
                PrintRow = dataGridView1.SelectedCells[0].RowIndex;
                PrintData();
            }
        }

        /// <summary>
        /// Draws one receipt for grid row PrintRow. The layout is the name at y=30, group, team,
        /// number and chip at y=50, then the splits, result and group leaders from y=100, with an
        /// optional footer image below.
        /// </summary>
        public void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                if (SqlConnection != null)
                {
                    int row = PrintRow;
                    // Loads the participant's users row by NUMBER to get the team, the
                    // station-marker flag and the start time.
                    command.CommandText = "SELECT * FROM users WHERE NUMBER in (@number)";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@number", dataGridView1.Rows[row].Cells["NUMBER"].Value);
                    adapter = new SQLiteDataAdapter(command);
                    DataSet3 = new DataSet();
                    adapter.Fill(DataSet3, "users");
                    command.Parameters.Clear();


                    command.CommandText = "SELECT * FROM settings WHERE COMMAND = @group";
                    // Rows[0] requires the number to exist in users. If it does not, the exception
                    // goes to the #324 handler and nothing more is drawn.
                    command.Parameters.AddWithValue("@group", DataSet3.Tables["users"].Rows[0]["GROUP"]?.ToString());
                    adapter2 = new SQLiteDataAdapter(command);
                    DataSet4 = new DataSet();
                    adapter2.Fill(DataSet4, "settings");                    
                    command.Parameters.Clear();

                    string FuncText = "";

                    Font printFont1 = new Font("Arial", 10);

                    e.Graphics.DrawString(FuncText, printFont1, Brushes.Black, 0, 0);
                    FuncText = dataGridView1.Rows[row].Cells["NAME"].Value.ToString();

                    Font printFont = new Font("Arial", 12);
                    e.Graphics.DrawString(FuncText, printFont, Brushes.Black, 0, 30);
                    FuncText = "Группа: " + dataGridView1.Rows[row].Cells["GROUP"].Value.ToString() +
                        "\nКомманда: " + DataSet3.Tables["users"].Rows[0]["COMMAND"].ToString() + 
                        "\nНомер: " + dataGridView1.Rows[row].Cells["NUMBER"].Value.ToString() +
                        "    Номер Чипа: " + dataGridView1.Rows[row].Cells["UID"].Value.ToString();
                    e.Graphics.DrawString(FuncText, new Font("Arial", 9), Brushes.Black, 0, 50);
                    FuncText = "";
                    // Counts consecutive non-blank cells from grid column 6 onward, stopping at
                    // the first blank one. Example: columns 6 to 8 filled and 9 blank gives
                    // COLCELL = 9 − 6 = 3. If every column through the last one, say index 9, is
                    // filled, the else branch leaves 9 − 5 = 4.
                    int COLCELL = 0;
                    for (int i = 6; i < dataGridView1.Columns.Count; i++)
                    {
                        if (String.IsNullOrWhiteSpace(dataGridView1.Rows[row].Cells[i].Value.ToString()))
                        {
                            COLCELL = i - 6;
                            break;
                        }
                        else
                        {
                            COLCELL = i - 5;
                        }
                    }
                    int StringCount = 0;
                    FuncText = "";
                    // With no split cells, the receipt skips the start, split and finish lines and
                    // goes straight to the result.
                    if (COLCELL!=0)
                    {
                        TimeSpan start = new TimeSpan();
                        // When STATION MARKER is true, the start is the time part of the KP1 cell,
                        // which is in "code,time" form. Otherwise it is the scheduled TIME START.
                        // bool.Parse accepts only "True" or "False", so any other stored value
                        // throws.
                        if (bool.Parse(DataSet3.Tables["users"].Rows[0]["STATION MARKER"].ToString()))
                        {
                            start = TimeSpan.Parse(dataGridView1.Rows[row].Cells["KP1"].Value.ToString().Split(',')[1]);
                        }
                        else
                        {
                            start = TimeSpan.Parse(DataSet3.Tables["users"].Rows[0]["TIME START"].ToString());
                        }
                        FuncText +="Старт:       "+ start.ToString(@"hh\:mm\:ss\.ff") + "\n\n";
                        TimeSpan except = new TimeSpan();
                        string[] cellsplit = new string[2];
                        // Each split cell holds "code,time". The result value is the elapsed time
                        // since the start, and resultat is the leg time from the previous split.
                        // Example: start 10:00:00, "31,10:04:10" gives 00:04:10 with a leg of
                        // 04:10, then "32,10:09:00" gives 00:09:00 with a leg of 04:50.
                        for (int i = 1;i<=COLCELL;i++)
                        {
                            cellsplit = dataGridView1.Rows[row].Cells[i + 5].Value.ToString().Split(',');
                            TimeSpan result = TimeSpan.Parse(cellsplit[1]).Subtract(start);
                            TimeSpan resultat;
                            if (i==1)
                            {
                                resultat = result;
                                except = result;
                            }
                            else
                            {
                               resultat = result.Subtract(except);
                              except = result;
                            }


                            // Split numbers below 10 get two leading spaces so their columns line
                            // up with two-digit numbers.
                            if (i < 10)
                                FuncText += "  " + i.ToString() + "    " + cellsplit[0] + "\t" + result.ToString(@"hh\:mm\:ss")
                                + "    " + resultat.ToString(@"mm\:ss") + "\n";                            
                            else
                                FuncText += i.ToString() + "    " + cellsplit[0] + "\t" + result.ToString(@"hh\:mm\:ss")
                                    + "    " + resultat.ToString(@"mm\:ss") + "\n"; 
                            

                            // StringCount counts printed lines and later sets the footer image's
                            // vertical position. It adds one per split and four for the start,
                            // finish and blank lines.
                            StringCount++;
                        }
                        // The finish time is taken from the last filled split cell left in
                        // cellsplit after the loop.
                        FuncText += "\nФиниш:     " + DateTime.Parse(cellsplit[1]).ToString("HH:mm:ss.ff") + "\n";
                        StringCount += 4;
                    }

                    FuncText += "Резульат:  " + DateTime.Parse(dataGridView1.Rows[row].Cells["TIME"].Value.ToString()).ToString("HH:mm:ss.ff") +
                    "\nОтметка:   " + dataGridView1.Rows[row].Cells["RESULT"].Value.ToString();
                    // The leaderboard uses only result rows in the same group as the printed
                    // participant.
                    command.CommandText = "SELECT * FROM result WHERE \"GROUP\" = @group";
                    command.Parameters.AddWithValue("@group", dataGridView1.Rows[row].Cells["GROUP"].Value.ToString());
                    adapter7 = new SQLiteDataAdapter(command);
                    DataSet5 = new DataSet();
                    adapter7.Fill(DataSet5, "result");
                    command.Parameters.Clear();

                    DataView dv2 = DataSet5.Tables["result"].DefaultView;
                    // Rows without a time are dropped, and the rest are sorted by mark, then time.
                    // ToTable copies the rows in view order, so row i of dt2 matches position i of
                    // the view.
                    dv2.RowFilter = "ISNULL(TIME, '') <> ''";
                    dv2.Sort = "RESULT ASC, TIME ASC";
                    DataTable dt2 = dv2.ToTable();

                    string Text = "";

                    int index = 0;

                    // Prints at most ten leaders, two lines each. Positions 1 to 9 get an extra
                    // space so they line up with "10.".
                    for (int i = 0; i < dv2.Count & i < 10; i++)
                    {
                        if (i < 9)
                        {
                            Text += "\n " + ((i + 1).ToString() + ". " + dt2.Rows[i]["NAME"]?.ToString()
                                + "\n     " + DateTime.Parse(dt2.Rows[i]["TIME"].ToString()).ToString("HH:mm:ss.ff"));
                        }
                        else
                        {
                            Text += "\n" + ((i + 1).ToString() + ". " + dt2.Rows[i]["NAME"]?.ToString()
                                + "\n     " + DateTime.Parse(dt2.Rows[i]["TIME"].ToString()).ToString("HH:mm:ss.ff"));
                        }
                        StringCount += 2;
                    }
                    // The place is the last position whose NAME matches. If no row matches, the
                    // place stays 0, and with duplicate names in the group the later position
                    // wins.
                    for (int i = 0; i < dv2.Count; i++)
                    {
                        if (dt2.Rows[i]["NAME"].ToString() == dataGridView1.Rows[row].Cells["NAME"].Value.ToString())
                            index = i + 1;
                    }

                    // The "out of" count uses every registered participant in the group, including
                    // those without a time. DataSet3 is no longer needed for the printed
                    // participant at this point, so it is replaced here.
                    command.CommandText = "SELECT * FROM users WHERE \"GROUP\" = @group";
                    command.Parameters.AddWithValue("@group", dataGridView1.Rows[row].Cells["GROUP"].Value.ToString());
                    adapter = new SQLiteDataAdapter(command);
                    DataSet3 = new DataSet();
                    adapter.Fill(DataSet3, "users");
                    command.Parameters.Clear();



                    FuncText += "\n\nПредварительные результаты\nМесто: " + index.ToString() + " из " + DataSet3.Tables["users"].Rows.Count.ToString() + "\n";
                    FuncText += Text;
                    e.Graphics.DrawString(FuncText, new Font("Arial", 9), Brushes.Black, 0, 100);



                    try
                    {
                        // The image position estimates 14.3 units per printed line. Example: 5
                        // splits and 10 leaders give StringCount = 5 + 4 + 20 = 29, so szy = 14.3
                        // × 35 = 500.5 and tom = 610.5.
                        float szy = 14.3f * (StringCount + 6);
                        float tom = 110 + szy;                        

                        using Image image = Image.FromFile(Settings.Default.ImageDown);
                        float width = image.Width;
                        float height = image.Height;

                        // Images wider than 180 are scaled down, keeping their aspect ratio.
                        // Example: 360×120 gives k = 0.5 and draws at 180×60. Narrower images are
                        // drawn at their own size.
                        if (width > 180)
                        {
                            float k = 180 / width;
                            width *= k;
                            height *= k;
                        }                        

                        e.Graphics.DrawImage(image, 0, tom, width, height);
                    }
                    catch
                    {

                    }




                }
            }
            catch (Exception eMain)
            {
                MessageBox.Show("Код ошибки #324"+ "\n" + eMain.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //псчитывает все значения из таблицы
        private void dataGridView2_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Sums the INFO column of dataGridView2 into label22, treating "-" as no value. A
            // non-numeric INFO value throws to the #202 handler, and then neither label22 nor
            // updateRegisers is updated.
            try { 
                int reg = 0;
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {

                    if (dataGridView2.Rows[i].Cells["INFO"].Value.ToString()!="-")
                    {
                        reg += int.Parse(dataGridView2.Rows[i].Cells["INFO"].Value.ToString());
                    }
                }
                label22.Text = reg.ToString();
                updateRegisers();
            }
            catch (Exception eMain)
            {
                MessageBox.Show("Код ошибки #202" + "\n" + eMain.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Menu command that closes the current database.
        /// </summary>
        private void отключитьБДToolStripMenuItem_Click(object sender, EventArgs e)
        {
           DBOff();
        }

        /// <summary>
        /// Does nothing when no database is open. Otherwise it closes the connection and returns
        /// the form to its no-database state.
        /// </summary>
        private void DBOff()
        {
            if (SqlConnection != null)
            {
                SqlConnection.Close();
                // The collect, the finalizer wait and ClearAllPools run after Close so that
                // leftover adapters and pooled handles release the file. CreateDB relies on this
                // before it deletes a file at the same path.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                command.Dispose();
                SQLiteConnection.ClearAllPools();

                // Grids are unbound before their source datasets are cleared.
                dataGridView1.DataSource = null;
                dataGridView2.DataSource = null;
                dataGridView3.DataSource = null;
                dataGridView4.DataSource = null;

                DataSet.Clear();
                DataSet1.Clear();
                DataSet2.Clear();

                EnabledOff();
                // Every other method uses a null SqlConnection as the "no database open" test.
                SqlConnection = null;
                Settings.Default.FileName = "";
                Settings.Default.Save();
            }
        }

        //автоматический старт 
        private void timer3_Tick(object sender, EventArgs e)
        {
            // Automatic start runs only while the AutoAdd setting is on. Ticks are aligned to the
            // minute: if the current second is not 0, the timer polls every second, and at second
            // 0 the next interval is set to 60000 minus the current milliseconds. Example: a tick
            // at 10:15:00.120 sets 59880 ms, so the next tick is near 10:16:00.000.
            if (Settings.Default.AutoAdd)
            {
                DateTime timeNow = DateTime.Now;
           
                if (timeNow.Second==0)
                {
                    timer3.Interval = 60000 - timeNow.Millisecond;
                    if (SqlConnection != null)
                    {
                        command.CommandText = "SELECT * FROM users WHERE \"TIME START\" = @timeStart";
                        command.Parameters.Clear();
                        // The match is an exact HH:mm:ss string that is only checked at second 0,
                        // so only start times ending in ":00" can ever trigger.
                        command.Parameters.AddWithValue("@timeStart", timeNow.ToString("HH:mm:ss"));
                        SQLiteDataAdapter adapter2 = new SQLiteDataAdapter(command);
                        // These locals hide the form's adapter2 and DataSet2 fields, so the form's
                        // DataSet2 is not changed by this query.
                        DataSet DataSet2 = new DataSet();
                        adapter2.Fill(DataSet2, "users");
                        command.Parameters.Clear();
                        if (DataSet2.Tables["users"].Rows.Count > 0)
                        {
                            for (int i = 0; i < DataSet2.Tables["users"].Rows.Count; i++)
                            {                                
                                // Participants whose STATUS is true are started by passing their
                                // chip UID to LineReceived as "UID,;" with the Start flag set.
                                if (DataSet2.Tables["users"].Rows[i]["STATUS"].ToString() == "True")
                                {
                                    Start = true;
                                    LineReceived(DataSet2.Tables["users"].Rows[i]["UID"].ToString() + ",;");
                                }
                            }
                        }               
                    }
                }
                else
                    timer3.Interval = 1000;
            }
        }
        //*********************************************************************************
        //*                     Тренировки 
        //*********************************************************************************


        //загрузка тренировок
        private void button1_Click_2(object sender, EventArgs e)
        {
            // Reloads trenirovka with an extra constant 'Delete' column on every click, and
            // toggles the Treny mode and its on/off indicators. Best results are highlighted only
            // when the mode is switched on.
            try { 
                if (SqlConnection != null)
                {
                    command.CommandText = "SELECT * ,'Delete' AS [Delete] FROM trenirovka";
                    Trenirovka = new SQLiteDataAdapter(command);
                    TrenirUser = new DataSet();
                    Trenirovka.Fill(TrenirUser, "trenirovka");
                    dataGridView4.DataSource = TrenirUser.Tables["trenirovka"];

                    for (int i = 0; i < dataGridView4.Rows.Count; i++)
                    {                        
                        // Each cell in the Delete column is replaced with a link cell so that
                        // dataGridView4_CellContentClick can react to it.
                        dataGridView4["Delete", i] = new DataGridViewLinkCell();                        
                    }
                    if (!Treny)
                    {
                        Treny = true;
                        TrenirovkaOff.Visible = false;
                        TrenirovkaOn.Visible = true;
                        PickResult();
                    }
                    else
                        if(Treny)
                    {
                        Treny = false;
                        TrenirovkaOff.Visible = true;
                        TrenirovkaOn.Visible = false;
                    }
                }
            }
            catch (Exception eMain)
            {
                MessageBox.Show("Код ошибки #312" + "\n" + eMain.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //удаление всех данных з таблицы
        private void button3_Click(object sender, EventArgs e)
        {
            // After confirmation, clears the training table both in TrenirUser and in the
            // database, then reloads the grid. TrenirUser must already hold a trenirovka table,
            // which button1_Click_2 fills.
            try { 
                if (MessageBox.Show("Вы хотите удалить данные?","Удаление",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    for (int i = 0; i < TrenirUser.Tables["trenirovka"].Rows.Count; i++)
                    {
                        TrenirUser.Tables["trenirovka"].Rows[i].Delete();
                    }
                    command.CommandText = "DELETE FROM trenirovka";
                    command.ExecuteNonQuery();
                    reloadTreny();
                } 
            }
             catch (Exception eMain)
            {
                MessageBox.Show("Код ошибки #313" + "\n" + eMain.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        


        //Перезагрузка таблицы тренировок
        private void reloadTreny()
        {
            // Refills the same TrenirUser table from the database, then reapplies the best-time
            // highlights and the Delete link cells.
            try { 
                if (SqlConnection != null)
                {
                    dataGridView4.DataSource = null; // Mono не показывает строки, заполненные в привязанную таблицу
                    TrenirUser.Tables["trenirovka"].Clear();
                    command.CommandText = "SELECT * ,'Delete' AS [Delete] FROM trenirovka";
                    Trenirovka = new SQLiteDataAdapter(command);
                    // Fill adds rows to the existing table, so the Clear above keeps rows from
                    // being duplicated.
                    Trenirovka.Fill(TrenirUser, "trenirovka");
                    dataGridView4.DataSource = TrenirUser.Tables["trenirovka"];
                    PickResult();
                    for (int i = 0; i < dataGridView4.Rows.Count; i++)
                    {
                        // The link cells are recreated after rebinding, because binding produces
                        // plain text cells for the Delete column.
                        dataGridView4["Delete", i] = new DataGridViewLinkCell();
                    }
                }
            }
            catch (Exception eMain)
            {
                MessageBox.Show("Код ошибки #314" + "\n" + eMain.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //запись в порт для регистров
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            // Sends a register command over serialPort2 as "d", then the value digit and a letter,
            // then "c". The port must be open, or Write throws.
            if (checkBox3.Checked==true)
            {
                serialPort2.Write("d");                
                serialPort2.Write("1e");
                serialPort2.Write("c");                
            }
            else
            {
                serialPort2.Write("d");
                serialPort2.Write("0e");
                serialPort2.Write("c");
            }
        }

        /// <summary>
        /// Same three-part command as checkBox3, using the letter R instead of e.
        /// </summary>
        private void checkBox2_Click(object sender, EventArgs e)
        {
            if (checkBox2.Checked == true)
            {
                serialPort2.Write("d");
                serialPort2.Write("1R");
                serialPort2.Write("c");
            }
            else
            {
                serialPort2.Write("d");
                serialPort2.Write("0R");
                serialPort2.Write("c");
            }
        }

        /// <summary>
        /// checkBox4, checkBox5 and checkBox6 behave like a radio group. Checking one unchecks the
        /// other two and sends "d" plus "0g", "1g" or "2g", without the closing "c". Unchecking
        /// sends nothing.
        /// </summary>
        private void checkBox4_Click(object sender, EventArgs e)
        {
            if (checkBox4.Checked == true)
            {
                checkBox5.Checked = false;
                checkBox6.Checked = false;
                serialPort2.Write("d");
                serialPort2.Write("0g");
            }
        }

        private void checkBox5_Click(object sender, EventArgs e)
        {
            if (checkBox5.Checked == true)
            {
                checkBox4.Checked = false;
                checkBox6.Checked = false;
                serialPort2.Write("d");
                serialPort2.Write("1g");
            }
        }

        private void checkBox6_Click(object sender, EventArgs e)
        {
            if (checkBox6.Checked == true)
            {
                checkBox4.Checked = false;
                checkBox5.Checked = false;
                serialPort2.Write("d");
                serialPort2.Write("2g");
            }
        }

        //удаление строк таблицы

        private void dataGridView4_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //проверяем, чему соответствует currentCell, если кнопке, то удаляем строку из БД
            if ((e.ColumnIndex == dataGridView4.Columns.Count - 1) && dataGridView4.Rows[e.RowIndex].Cells["Delete"].Value.ToString()== "Delete")
            {
                // The Delete column is the last column because the query appends it. The row is
                // deleted from the database by its ID and the grid is then reloaded.
                if (MessageBox.Show("Удалить эту строку?", "Удаление",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    command.CommandText = "DELETE FROM trenirovka WHERE ID = @id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", dataGridView4["ID", e.RowIndex].Value);
                    command.ExecuteNonQuery();
                    command.Parameters.Clear();
                    reloadTreny();
                }
            }
        }

        //определение лучшего результата в таблице
        private void ResuttTreny(string Name, string Group)
        {
            // Colors green the row with the earliest TIME for the given name and group. The loop
            // stops before the last grid row. The strict comparison keeps the first of several
            // equal times, and if nothing matches, row 0 is colored.
            int schetchik = 0;
            DateTime BEST = DateTime.Parse("23:59:59");
            int indexRow = 0;

            for (int i = 0; i < dataGridView4.RowCount-1; i++)
            {
                if (Name == dataGridView4["NAME", i].Value.ToString() & dataGridView4["GROUP", i].Value.ToString() == Group)                                
                    {
                        DateTime time = DateTime.Parse(dataGridView4.Rows[i].Cells["TIME"].Value.ToString());
                        schetchik++;
                        if (schetchik == 1)
                        {
                            BEST = time;
                            indexRow = i;
                        }
                        if (schetchik > 1 && time < BEST)
                        {
                            BEST = time;
                            indexRow = i;
                        }
                    }                
            }
            dataGridView4.Rows[indexRow].DefaultCellStyle.BackColor = Color.Green;
        }

        private void PickResult()
        {
            // Each distinct name and group pair is recorded once, so arrays the size of RowCount
            // can hold them all.
            string[] doneNames = new string[dataGridView4.RowCount];
            string[] doneGroups = new string[dataGridView4.RowCount];
            int doneCount = 0;      
            string name = "";
            string group = "";

            for (int i = 0; i < dataGridView4.RowCount - 1; i++)
            {
                int schetchik = 0;
                DateTime BEST = DateTime.Parse("23:59:59");
                int indexRow = 0;
                // A row starts a new scan only if its pair differs from the previous row's pair
                // and is not already in the done list. Each pair is therefore processed once,
                // whatever order the rows are in.
                if ((name != dataGridView4.Rows[i].Cells["NAME"].Value.ToString() ||  group != dataGridView4.Rows[i].Cells["GROUP"].Value.ToString()) &
                    !Enumerable.Range(0, doneCount).Any(k => doneNames[k] == dataGridView4.Rows[i].Cells["NAME"].Value.ToString() && doneGroups[k] == dataGridView4.Rows[i].Cells["GROUP"].Value.ToString()))
                {
                    name = dataGridView4.Rows[i].Cells["NAME"].Value.ToString();
                    group = dataGridView4.Rows[i].Cells["GROUP"].Value.ToString();                    
                    doneNames[doneCount] = name;
                    doneGroups[doneCount] = group;
                    doneCount++;
                    for (int j = 0; j < dataGridView4.RowCount - 1; j++)
                    {
                        if (name == dataGridView4["NAME", j].Value.ToString() & dataGridView4["GROUP", j].Value.ToString() == group)                                               
                        {
                            
                            DateTime time = DateTime.Parse(dataGridView4.Rows[j].Cells["TIME"].Value.ToString());
                            schetchik++;
                            if (schetchik == 1)
                            {
                                BEST = time;
                                indexRow = j;                                
                            }
                            // Using <= means equal best times select the later row, unlike the
                            // strict comparison in ResuttTreny. Example: A 10:05, B 09:50, A 10:01
                            // colors row 2 for A and row 1 for B.
                            if (schetchik > 1 && time <= BEST)
                            {
                                BEST = time;
                                indexRow = j;                                
                            }
                        }
                        
                    }
                    dataGridView4.Rows[indexRow].DefaultCellStyle.BackColor = Color.Lime;
                }
            }
        }

        //Подсчет разности между наилучшим результатом человека и его текущим результатом
        private void AllAndLast()
        {
            // Fills the newest attempt's row (RowCount − 2, the row above the last grid row). ALL
            // is the difference from the same person's best earlier time in the same group, and
            // LAST is the difference from their previous attempt. Both are signed: "+" is slower
            // and "-" is faster.
            bool start = true;
            int lastRow = dataGridView4.RowCount - 2;
            int otherRow = 0;
            int count = 0;
            DateTime BEST = DateTime.Parse("23:59:59.00");


            for (int i = 0; i < dataGridView4.Rows.Count - 2; i++)
            {
                if (dataGridView4.Rows[i].Cells["NAME"].Value.ToString() == dataGridView4.Rows[lastRow].Cells["NAME"].Value.ToString() &
                    dataGridView4.Rows[i].Cells["GROUP"].Value.ToString() == dataGridView4.Rows[lastRow].Cells["GROUP"].Value.ToString())
                {
                    DateTime time = DateTime.Parse(dataGridView4.Rows[i].Cells["TIME"].Value.ToString());
                    count++;
                    if (count == 1)
                    {
                        BEST = time;
                        otherRow = i;
                        start = false;
                    }
                    // Equal times move otherRow to the later row, and start turns false as soon as
                    // any earlier attempt is found.
                    if (count > 1 && time <= BEST)
                    {
                        BEST = time;
                        otherRow = i;
                        start = false;
                    }

                }
            }
            DateTime lastTime = DateTime.Parse(dataGridView4.Rows[lastRow].Cells["TIME"].Value.ToString());
            DateTime bestTime = DateTime.Parse(dataGridView4.Rows[otherRow].Cells["TIME"].Value.ToString());
            string result;
            if (lastTime > bestTime && !start)
            {
                // The TimeSpan's text parses back as a time of day, which is then formatted with
                // hundredths. Example: last 00:12:30.50 and best 00:12:00.20 gives "+
                // 00:00:30.30".
                DateTime Sub = DateTime.Parse(lastTime.Subtract(bestTime).ToString());
                result = "+ " + Sub.ToString("HH:mm:ss.ff");
            }
            else
            {
                if (bestTime > lastTime && !start)
                {
                    DateTime Sub = DateTime.Parse(bestTime.Subtract(lastTime).ToString());
                    result = "- " + Sub.ToString("HH:mm:ss.ff");
                }
                else
                    result = "00:00:00.00";

            }


            dataGridView4.Rows[lastRow].Cells["ALL"].Value = result;

            start = true;

            // Because the loop keeps overwriting otherRow, it ends on the last earlier matching
            // row, which is the previous attempt.
            for (int i = 0; i < dataGridView4.Rows.Count - 2; i++)
            {
                if (dataGridView4.Rows[i].Cells["NAME"].Value.ToString() == dataGridView4.Rows[lastRow].Cells["NAME"].Value.ToString() &
                    dataGridView4.Rows[i].Cells["GROUP"].Value.ToString() == dataGridView4.Rows[lastRow].Cells["GROUP"].Value.ToString())
                {
                    otherRow = i;
                    start = false;
                }
            }

            // When no earlier attempt exists, otherRow keeps its value from the first loop. That
            // row's TIME is still parsed, but start being true forces "00:00:00.00".
            DateTime previousTime = DateTime.Parse(dataGridView4.Rows[otherRow].Cells["TIME"].Value.ToString());


            if (lastTime > previousTime && !start)
            {
                DateTime Sub = DateTime.Parse(lastTime.Subtract(previousTime).ToString());
                result = "+ " + Sub.ToString("HH:mm:ss.ff");
            }
            else
            {
                if (previousTime > lastTime && !start)
                {
                    DateTime Sub = DateTime.Parse(previousTime.Subtract(lastTime).ToString());
                    result = "- " + Sub.ToString("HH:mm:ss.ff");
                }
                else
                    result = "00:00:00.00";

            }

            dataGridView4.Rows[lastRow].Cells["LAST"].Value = result;
        }

        /// <summary>
        /// Reapplies the best-time highlights after any column header click.
        /// </summary>
        private void dataGridView4_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            PickResult();
        }
    }
}
