/*
 * Main window of the station program: it draws dark owner-drawn tabs, opens and closes two serial
 * ports for the master station and a second station, and turns text from the master port into rows
 * of a SQLite result table. Chunks read on the serial thread are passed with BeginInvoke to
 * LineReceived on the UI thread. LineReceived joins them in ReceivedText until a ';' marks a
 * message. A mark message is checked against the users table by chip UID, KP columns are added
 * when the point index is beyond the grid, and the runner's row is updated or inserted through the
 * shared command. Ports are opened through OpenStationPort, so one port is not opened on a name
 * the other already holds, and closing a port calls Check_Connect to reset the status indicators.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Data.SQLite;
using ClassGraphics;
using Elements;
using OrienteeringStation.Properties;
using System.Drawing.Printing;

namespace OrienteeringStation
{
    public partial class StartForm : Form
    {
        #region Перменные
        #region Строки
        private string TextSort = "";
        /// <summary>
        /// Unprocessed text from the master port. LineReceived appends each chunk here and empties
        /// it once a message is handled. It starts as null, which string concatenation treats as
        /// empty.
        /// </summary>
        private string ReceivedText;
        private Preview preview = new Preview();
        #endregion
        #region Data
        public SQLiteConnection SqlConnection;
        private SQLiteDataAdapter ExportToExcel;
        private SQLiteDataAdapter Trenirovka;
        private SQLiteDataAdapter adapter;
        private SQLiteDataAdapter adapter2;
        private SQLiteDataAdapter adapter3;
        private SQLiteDataAdapter adapter4;
        private SQLiteDataAdapter adapter5;
        private SQLiteDataAdapter adapter7;
        private DataSet DataSet;
        private DataSet DataSet1;
        private DataSet DataSet2;
        private DataSet DataSet3;
        private DataSet DataSet4;
        private DataSet DataSet5;
        private DataSet ExportExcel;
        private DataSet TrenirUser;
        #endregion
        #region BindigSourse
        private BindingSource bindingSource1 = new BindingSource();
        private BindingSource bindingSource2 = new BindingSource();
        private BindingSource bindingSource3 = new BindingSource();
        #endregion

        #region Bool
        /// <summary>
        /// Shared command for every SQL statement in LineReceived. Its text and parameters are
        /// replaced for each statement, which is why Parameters.Clear is called before and after
        /// each use.
        /// </summary>
        public SQLiteCommand command;
        private bool Treny;
        private bool Start;
        #endregion
        #region int    
        private int PrintRow;
        private int CreateColumns;
        private int[] Row = new int[10];
        private int LastRowDS = -1;
        private int LastRowDGW = -1;
        private int LastColumnClick = -2;
        private int LastCells = -1;
        private int Lenght;
        private int LastCollections;
        public int SearchColumn, SearchRow, SearchIndex;
        private string SelectG = "";
        #endregion
        #region Other
        private DataGridViewCell clickedCell;
        public List<DataGridViewCell> DGVCells = new List<DataGridViewCell>();
        public bool SelectionChangedDGV2 = true;
        #endregion
        #region Станция
        private DateTime GTime;
        public string ReturnComments = "";
        #endregion
        #region Окна
        private ResultAdd ResultAdd;
        public int[] LastClickCell = new int[2];
        #endregion
        #region Элементы формы
        private System.ComponentModel.IContainer components;
        private Timer timer1;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem подключитьСтанциюToolStripMenuItem;
        private ToolStripMenuItem подключитьToolStripMenuItem;
        private ToolStripMenuItem отключитьToolStripMenuItem;
        private ToolStripMenuItem файлToolStripMenuItem;
        private ToolStripMenuItem подключитьБДToolStripMenuItem;
        private TabPage tabPage4;
        private TextBox textBox24;
        private RichTextBox richTextBox2;
        private Button button17;
        private Button button14;
        private Label label17;
        private Label label19;
        private Label label16;
        private Label label15;
        private Label label20;
        private Label label14;
        private Button button13;
        private TabPage tabPage3;
        private TabPage tabPage2;
        private TabPage tabPage1;
        private RichTextBox richTextBox1;
        private TabControl tabControl1;
        private ToolStripMenuItem создатьБДToolStripMenuItem;
        private Timer timer2;
        private PrintPreviewDialog printPreviewDialog1;
        private ToolStripMenuItem отключитьБДToolStripMenuItem;
        private Label label23;
        private TextBox textBox4;
        private Button button4;
        private Timer timer3;
        private TabPage tabPage5;
        private DataGridView dataGridView4;
        private Button button3;
        private CheckBox checkBox3;
        private CheckBox checkBox2;
        private Label label18;
        private CheckBox checkBox6;
        private CheckBox checkBox5;
        private CheckBox checkBox4;
        private TabPage tabPage6;
        private Panel panel6;
        private Label label11;
        private Panel panel7;
        private Label label46;
        private Label label45;
        private CheckBox checkStatus;
        private CheckBox checkCommand;
        private CheckBox checkTimeStart;
        private CheckBox checkName;
        private CheckBox checkGroup;
        private CheckBox checkUID;
        private CheckBox checkNumber;
        private Label label49;
        private Timer timer4;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button button11;
        private ToolStripMenuItem настройкиToolStripMenuItem;
        private ToolStripMenuItem информацияОбУчаникахToolStripMenuItem;
        private ToolStripMenuItem переносСтартаToolStripMenuItem;
        private ToolStripMenuItem общиеНатройкиToolStripMenuItem;
        private ToolStripMenuItem планированиеДистанцииToolStripMenuItem;
        private ToolStripMenuItem открытьToolStripMenuItem;
        private ContextMenuStrip MenuStripList3;
        private ToolStrip toolStrip1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel StatusUpdate;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripStatusLabel MastersOn;
        private ToolStripStatusLabel MastersOff;
        private ToolStripStatusLabel TrenirovkaOn;
        private ToolStripStatusLabel TrenirovkaOff;
        private ToolStripStatusLabel StatusToExportExcel;
        private ToolStripStatusLabel StatusLoad;
        private ToolStripStatusLabel Create;
        private ToolStripStatusLabel StationsSettings;
        private ToolStripStatusLabel Print;
        private ToolStripButton RowAdd;
        private ToolStripButton RowDelete;
        private ToolStripButton TrenirovkaOnOff;
        private ToolStripButton toolStripStationConnection;
        private ToolStripButton toolStripButton6;
        private ToolStripButton StationsDisconnect;
        private ToolStripButton toolStripButton7;
        private ToolStripButton PlaninigDistance;
        /// <summary>
        /// Master station port, read by serialPort1_DataReceived. It is opened from the connect
        /// menu item and closed from the disconnect item.
        /// </summary>
        public System.IO.Ports.SerialPort serialPort1;
        /// <summary>
        /// Second station port, opened by toolStripButton6 and closed by toolStripButton7. While it
        /// is closed, Check_Connect hides the station settings controls.
        /// </summary>
        public System.IO.Ports.SerialPort serialPort2;
        private ToolStripButton TableDelete;
        private ToolStripButton ExportTable;
        private ToolStripComboBox CLASSRESULT;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel label27;
        private ToolStripLabel toolStripLabel3;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripLabel label32;
        private ToolStripLabel toolStripLabel1;
        private MenuStrip menuStrip2;
        private ToolStripMenuItem консольToolStripMenuItem;
        private SplitContainer splitContainerResult;
        private ToolStripMenuItem очиститьКонсольToolStripMenuItem;
        private ToolStripButton PrintSplit;
        private BindingSource bindingSource4;
        public DataGridView dataGridView1;
        private ToolStripLabel label22;
        private ToolStripLabel toolStripLabel2;
        private ToolStripSeparator toolStripSeparator6;
        private ContextMenuStrip MenuStripList1;
        private ToolStripMenuItem SummTime;
        private ToolStripMenuItem EditItem;
        private ToolStripMenuItem EditRow;
        private ToolStripMenuItem ReloadRow;
        private ToolStripMenuItem времяToolStripMenuItem;
        private ToolStripMenuItem времяИКПToolStripMenuItem;
        private ToolStripMenuItem DeleteRow;
        private ToolStripButton ColumnsDelete;
        private ToolStripButton ColumnsAdd;
        private ToolStripMenuItem PrintSplits;
        private ToolStripMenuItem InsertData;
        private ToolStripMenuItem DeleteData;
        private ToolStripMenuItem ClearData;
        private ToolStripButton EditRowTS;
        private ToolStripButton UserAdd;
        private ToolStripButton UserDelete;
        private ToolStripSeparator toolStripSeparator7;
        private SplitContainer splitContainerUser;
        private MenuStrip menuStrip3;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem ClearLogUsers;
        private RichTextBox richTextBoxUser;
        public DataGridView dataGridView2;
        private DataGridViewImageColumn C1;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private ToolStripButton TabPreview;
        public DataGridView dataGridView3;
        private SplitContainer splitContainerDistaince;
        private MenuStrip menuStrip4;
        private ToolStripMenuItem ButtonLogDistaince;
        private ToolStripMenuItem ClearLogDistaince;
        private RichTextBox richTextBox3;
        private Button button1;
        private ToolStripMenuItem планированиеДистанцииToolStripMenuItem1;
        private ToolStripMenuItem Comment;
        public PrintDocument printDocument1;
        public PrintDialog printDialog1;
        private ContextMenuStrip MenuStripList2;
        private ToolStripMenuItem CreateUsers;
        private ToolStripMenuItem nonUsed;
        private ToolStripMenuItem EditItemUser;
        private ToolStripMenuItem EditRowUser;
        private ToolStripMenuItem DeleteRowUser;
        private ToolStripMenuItem EditRowSettings;
        private ToolStripMenuItem EditItemSettings;
        private ToolStripMenuItem DeleteRowSettings;
        private ToolStripMenuItem AddItemSettings;
        private ToolStripMenuItem ClearItemSettings;
        private ToolStripMenuItem CreateRowSettings;
        private ToolStripSeparator SettingsRow1;
        private ToolStripSeparator SettingsRow2;
        private ToolStripMenuItem EditUsers;
        private ToolStripMenuItem trueToolStripMenuItem;
        private ToolStripMenuItem falseToolStripMenuItem;
        #endregion
        #endregion

        #region Расположение интерфейса

        /// <summary>
        /// Builds the designer controls, then gives the tool strip, menus and context menus their
        /// custom renderers and switches the tab control to owner drawing done by
        /// tabControl1_DrawItem. Any exception is shown as error #1 and logged to the console box,
        /// and the form still opens with whatever was built before the failure.
        /// </summary>
        public StartForm()
        {
            try
            {
                InitializeComponent();
                toolStrip1.Renderer = new MySR();
                menuStrip1.Renderer = new My_Render();
                menuStrip2.Renderer = new My_Render();
                menuStrip3.Renderer = new My_Render();
                menuStrip4.Renderer = new My_Render();
                MenuStripList1.Renderer = new My_Render();
                MenuStripList2.Renderer = new My_Render();
                MenuStripList3.Renderer = new My_Render();
                // DrawItem is only raised for owner-drawn tabs, so without this mode the handler
                // attached next would never run.
                tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
                tabControl1.DrawItem += new DrawItemEventHandler(this.tabControl1_DrawItem);
                LoadSplitContainer();

            }
            catch (Exception error1)
            {
                System.Windows.Forms.MessageBox.Show("Код ошибки #1" + "\n" + error1.Message, "Ошибка!!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                richTextBox1.Text += "\n•error #1";
            }
        }

        /// <summary>
        /// Paints the whole tab strip on every call instead of only e.Index. The client area is
        /// filled dark grey, then each header text is centred in its tab rectangle: the selected
        /// tab gets a yellow fill and black text, the others white text on the grey.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            Rectangle r = tabControl1.ClientRectangle;
            using StringFormat stringFormat = new StringFormat();
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Alignment = StringAlignment.Center;
            using SolidBrush brush1 = new SolidBrush(Color.FromArgb(43, 43, 43));
            e.Graphics.FillRectangle(brush1, r);
            Brush brush;
            Font font = e.Font;
            using Brush brush2 = new SolidBrush(Color.FromArgb(251, 199, 24));
            for (int i = 0; i < tabControl1.TabPages.Count; i++)
            {
                // Selection is read from tabControl1.SelectedIndex, not from e.State, so the
                // yellow highlight follows the selected page.
                bool Check = tabControl1.SelectedIndex == i;
                Rectangle rect = tabControl1.GetTabRect(i);
                RectangleF rectangl = tabControl1.GetTabRect(i);
                if (Check == true)
                {
                    e.Graphics.FillRectangle(brush2, rect);
                    brush = Brushes.Black;
                    e.Graphics.DrawString(tabControl1.TabPages[i].Text, font, brush, rectangl, stringFormat);
                }
                else
                {
                    brush = Brushes.White;
                    e.Graphics.DrawString(tabControl1.TabPages[i].Text, font, brush, rectangl, stringFormat);
                }
            }

        }


        /// <summary>
        /// Only reacts to ports that are closed. A closed master port switches the status strip to
        /// the off label, and a closed second port hides checkBox4 to checkBox6 and the settings
        /// label. Open ports leave the indicators untouched, so the connect handlers must set them
        /// themselves.
        /// </summary>
        private void Check_Connect(object sender, EventArgs e)
        {
            if (!serialPort1.IsOpen)
            {

                MastersOff.Visible = true;
                MastersOn.Visible = false;
            }
            if (!serialPort2.IsOpen)
            {
                checkBox4.Visible = false;
                checkBox5.Visible = false;
                checkBox6.Visible = false;
                StationsSettings.Visible = false;
            }
        }
        #endregion

        #region Evend's

        #region Общес
        private void ClicClearLogs1_Click(object sender, EventArgs e)
        {
            richTextBox1.Text = "";
        }
        #endregion
        #region Serial's

        /// <summary>
        /// Searches for a free port for the master station. On success the on label replaces the
        /// off label; otherwise a message box asks the user to check the connection.
        /// </summary>
        private void подключитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OpenStationPort(serialPort1))
            {
                MastersOn.Visible = true;
                MastersOff.Visible = false;
            }
            else
            {
                MessageBox.Show("Мастер-станция не найдена!\nПроверьте подключение.", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The port is closed first so that Check_Connect sees IsOpen as false and flips the labels
        /// back to the off state.
        /// </summary>
        private void отключитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            serialPort1.Close();
            Check_Connect(sender, e);
        }

        /// <summary>
        /// Same search for the second station. Only StationsSettings is made visible on success;
        /// checkBox4 to checkBox6 are left as they were.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            if (OpenStationPort(serialPort2))
            {
                StationsSettings.Visible = true;
            }
            else
            {
                MessageBox.Show("Станция не найдена!\nПроверьте подключение.", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// After closing, Check_Connect hides the second station's controls. It also resets the
        /// master labels if that port is closed too.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            serialPort2.Close();
            Check_Connect(sender, e);
        }

        // первый порт, который удаётся открыть и который не занят другой станцией
        private bool OpenStationPort(System.IO.Ports.SerialPort port)
        {
            // An already open port is reported as connected without changing PortName, so a
            // repeated click keeps the current connection.
            if (port.IsOpen)
            {
                return true;
            }
            foreach (string name in System.IO.Ports.SerialPort.GetPortNames())
            {
                // Skips any name held by either open port, so this method never opens the two
                // ports on the same name. Example: serialPort1 is open on COM3 and the names are
                // COM1, COM3 and COM4. Then serialPort2 tries COM1 first and, if that fails, goes
                // straight to COM4.
                if ((serialPort1.IsOpen && serialPort1.PortName == name) || (serialPort2.IsOpen && serialPort2.PortName == name))
                {
                    continue;
                }
                // A port that is busy or cannot be opened throws, and the empty catch moves on to
                // the next name. If every attempt fails, PortName keeps the last name tried.
                try
                {
                    port.PortName = name;
                    port.Open();
                    return true;
                }
                catch
                {
                }
            }
            return false;
        }

        /// <summary>
        /// Runs on the serial port's thread, so it only reads what is buffered and hands the chunk
        /// to LineReceived through BeginInvoke. BeginInvoke queues the call for the UI thread
        /// without waiting. One message can arrive split over several events, which is why
        /// LineReceived joins the chunks.
        /// </summary>
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            string Buff = serialPort1.ReadExisting();
            this.BeginInvoke(new LineReceivedEvent(LineReceived), Buff);
        }

        /// <summary>
        /// Collects chunks from the master port and acts once the buffer holds a recognised
        /// message. A start signal is answered with "z", and a buffer containing 'g' is dropped. A
        /// buffer containing ';' is split on ';' and ',' and either written to the result table as
        /// a chip mark or passed to ОбработкаРезультата. Text with none of these markers stays in
        /// ReceivedText for the next chunk. Any exception is shown as error #201, and because the
        /// buffer is emptied before parsing, the failing message is not retried.
        /// </summary>
        private void LineReceived(string text)
        {
            try
            {
                ReceivedText = ReceivedText + text;
                if (ReceivedText.Contains("StrartingMasters"))
                {
                    // Reply to the station's start signal. The buffer is then reset so the signal
                    // is not matched again by the next chunk.
                    serialPort1.Write("z");
                    ReceivedText = "";
                }
                else
                {
                    if (ReceivedText.Contains("g"))
                    {
                        ReceivedText = ReceivedText.Replace("g", ",");
                        // The buffer ends up empty here, so nothing received up to and including
                        // the 'g' reaches the parsing below.
                        ReceivedText = "";
                    }

                    #region СЧИТЫВЕНИЕ
                    else
                    {
                        // A ';' marks a complete message; until one arrives, the chunks keep
                        // piling up in ReceivedText.
                        if (ReceivedText.Contains(';'))
                        {
                            // Messages containing 'R' are treated as marks only while the
                            // UIDCheinge setting is off. With the setting on, or without an 'R',
                            // they go to the result branch.
                            if (ReceivedText.Contains('R') && !Settings.Default.UIDCheinge)
                            {
                                // Fields used below: mark[1] is the chip UID, mark[2] and mark[3]
                                // are joined into the KP cell, and mark[4] is the zero-based point
                                // index. A message with fewer than five fields, or with a
                                // non-numeric mark[4], throws and ends in error #201.
                                string[] mark = ReceivedText.Split(new char[] {';', ','});
                                ReceivedText = "";
                                richTextBox1.Text += "\n";
                                // Echoes every field to the console, each followed by a comma.
                                for (int i = 0; i < mark.Length; i++)
                                {
                                    richTextBox1.Text += mark[i];
                                    richTextBox1.Text += ",";
                                }

                                // Looks up the registered runner for the chip; NAME, GROUP and
                                // NUMBER for the result row come from this row.
                                command.CommandText = "SELECT * FROM users WHERE UID in (@uid);";
                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("@uid", mark[1]);
                                adapter = new SQLiteDataAdapter(command);
                                DataSet3 = new DataSet();
                                adapter.Fill(DataSet3, "users");
                                command.Parameters.Clear();

                                // An unknown chip is only logged. The buffer was already cleared,
                                // so the mark is dropped and nothing is written to the database.
                                if (DataSet3.Tables["users"].Rows.Count == 0)
                                {
                                    richTextBox1.Text += "Радио:\r" + "Получина отметка с радиостанции с незарегистрированным чипом!\r" + "Номер Чипа: " + mark[1];
                                    richTextBox1.Focus();
                                    // Focusing the box and selecting its last character scrolls
                                    // the console to the newest line.
                                    richTextBox1.Select(richTextBox1.TextLength - 1, 1);
                                    return;
                                }

                                #region Добавление новой колонны
                                // The grid is taken to hold six non-KP columns, so Columns.Count -
                                // 6 is the number of KP columns. Example: 9 columns give 3 KP
                                // columns. A mark with mark[4] = 4 needs KP5, and 5 > 3, so the
                                // loop runs for i = 3 and 4 and adds KP4 and KP5.
                                if (int.Parse(mark[4]) + 1 > dataGridView1.Columns.Count - 6)
                                {
                                    int points = (dataGridView1.Columns.Count) - 6;
                                    for (int i = points; i < int.Parse(mark[4]) + 1; i++)
                                    {
                                        // Each missing column is added in order, up to the one
                                        // this mark needs, so KP numbers in the table have no
                                        // gaps.
                                        command.CommandText = "ALTER TABLE result ADD KP" + (i + 1).ToString() + " TEXT NULL";
                                        command.ExecuteNonQuery();
                                    }
                                }
                                #endregion
                                #region Проверка на наличие в таблице
                                // loadData runs before NewRow because the row below is indexed by
                                // the KP column name, and that column must already exist in
                                // DataSet's "result" table or the indexer throws.
                                loadData();
                                // Result rows are matched by NUMBER, not by UID, so an existing
                                // row for this runner is updated instead of being duplicated.
                                command.CommandText = "SELECT COUNT(*) FROM result WHERE NUMBER = @number;";
                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("@number", DataSet3.Tables["users"].Rows[0]["NUMBER"]);
                                int resultCount = Convert.ToInt32(command.ExecuteScalar());
                                command.Parameters.Clear();
                                // The row only holds the values passed as parameters below; it is
                                // never added to the table.
                                DataRow dataRow = DataSet.Tables["result"].NewRow();

                                dataRow["UID"] = mark[1];
                                // Example: mark[4] = 0, mark[2] = a and mark[3] = b write "a,b"
                                // into KP1.
                                dataRow["KP" + (int.Parse(mark[4]) + 1).ToString()] = mark[2] + "," + mark[3];
                                dataRow["NAME"] = DataSet3.Tables["users"].Rows[0]["NAME"];
                                dataRow["GROUP"] = DataSet3.Tables["users"].Rows[0]["GROUP"];
                                dataRow["NUMBER"] = DataSet3.Tables["users"].Rows[0]["NUMBER"];

                                // With exactly one existing row, the identity fields and only this
                                // point's KP column are set. Marks already stored at other points
                                // stay in place.
                                if (resultCount == 1)
                                {
                                    command.CommandText = "UPDATE result SET NUMBER = @number, UID = @uid, NAME = @name, [GROUP] = @group, KP" + (int.Parse(mark[4]) + 1).ToString() + " = @kp  WHERE NUMBER = @number;";
                                    command.Parameters.Clear();
                                    command.Parameters.AddWithValue("@number", dataRow["NUMBER"]);
                                    command.Parameters.AddWithValue("@uid", dataRow["UID"]);
                                    command.Parameters.AddWithValue("@name", dataRow["NAME"]);
                                    command.Parameters.AddWithValue("@group", dataRow["GROUP"]);
                                    command.Parameters.AddWithValue("@kp", dataRow["KP" + (int.Parse(mark[4]) + 1).ToString()]);
                                    command.CommandType = CommandType.Text;
                                    command.ExecuteNonQuery();
                                    command.Parameters.Clear();
                                }
                                else if (resultCount == 0)
                                {
                                    // With no row yet, a new row is inserted with RESULT and TIME
                                    // left NULL and only this point's KP filled. If the count is
                                    // above one, neither branch runs and the mark is not stored.
                                    command.CommandText =
                                        "INSERT INTO result (RESULT, TIME, [GROUP], NAME, UID, NUMBER, KP" + (int.Parse(mark[4]) + 1).ToString() + ") VALUES (NULL, NULL, @group, @name, @uid, @number, @kp)";
                                    command.Parameters.Clear();
                                    command.Parameters.AddWithValue("@group", dataRow["GROUP"]);
                                    command.Parameters.AddWithValue("@name", dataRow["NAME"]);
                                    command.Parameters.AddWithValue("@uid", dataRow["UID"]);
                                    command.Parameters.AddWithValue("@number", dataRow["NUMBER"]);
                                    command.Parameters.AddWithValue("@kp", dataRow["KP" + (int.Parse(mark[4]) + 1).ToString()]);
                                    command.CommandType = CommandType.Text;
                                    command.ExecuteNonQuery();
                                    command.Parameters.Clear();
                                }

                                // loadData is called again after the UPDATE or INSERT so that what
                                // it fills includes this mark.
                                loadData();
                                #endregion
                                richTextBox1.Focus();
                                richTextBox1.Select(richTextBox1.TextLength - 1, 1);
                            }
                            #region ОБРАБОТКА РЕЗУЛЬТАТА
                            else
                            {
                                // Any message not handled as a mark above is split the same way
                                // and handed whole to ОбработкаРезультата. The buffer is cleared
                                // first so that new chunks start a fresh message.
                                string[] Points = ReceivedText.Split(new char[] {';', ','});
                                ReceivedText = "";
                                richTextBox1.Text += "\n";
                                ОбработкаРезультата(Points);
                            }
                            #endregion
                        }
                    }
                    #endregion
                }
            }
            catch (Exception error2)
            {
                // Parsing, database and column errors from any branch all end here. The message
                // box and the console line both carry code #201.
                System.Windows.Forms.MessageBox.Show("Код ошибки #201" + "\n" + error2.Message, "Ошибка!!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                richTextBox1.Text += "\n•error #201";
            }
        }
        #endregion
        #endregion
    }
}
