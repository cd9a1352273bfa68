/*
 * Recomputes results for the participants selected in the results grid by checking each punch
 * record against the participant and course tables in SQLite, then writes each row back. It also
 * clears the results, participants or courses tables, talks to a station over a serial port, and
 * switches a set of menu controls on or off. The database methods share one `command` object. Each
 * method sets its text and clears its parameters before use, so calls must not overlap. Serial
 * input arrives in chunks, which are collected in `ReceivedText` until a marker character
 * completes a message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Data.SQLite;
#pragma warning disable

namespace OrienteeringStation
{
    public partial class StartForm : Form
    {
        /// <summary>
        /// Handles each distinct row touched by the grid selection. It loads the participant by
        /// NUMBER and the course for the participant's group. It counts the punches and matches
        /// them to the course, either in the set order or in any order. It then works out the
        /// elapsed time, applies the penalty, mark-station, time-limit and finish-order rules, and
        /// saves the row. A running report goes to `richTextBox1`. At the end the grid is reloaded
        /// from the database.
        /// </summary>
        private void ReloadInfo()
        {
            try
            {
                int sum = 0;
                string name = dataGridView1.SelectedCells[0].OwningColumn.HeaderText;
                int index = dataGridView1.SelectedCells[0].ColumnIndex;
                // Each row is added once, however many of its cells are selected, so `sum` is the
                // number of distinct rows. Rows are handled in the order their first selected cell
                // appears.
                List<int> index2 = new List<int>();
                for (int i = 0; i < dataGridView1.SelectedCells.Count; i++)
                {
                    if (!index2.Contains(dataGridView1.SelectedCells[i].RowIndex))
                    {
                        sum++;
                        index2.Add(dataGridView1.SelectedCells[i].RowIndex);

                    }
                }
                for (int i = 0; i < sum; i++)
                {
                    // The command object is shared with `SaveResultRow` and the settings query
                    // below, so its text and parameters are reset before every use.
                    command.CommandText = "SELECT * FROM users WHERE NUMBER = @number;";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@number", dataGridView1.Rows[index2[i]].Cells["NUMBER"].Value.ToString());
                    adapter = new SQLiteDataAdapter(command);
                    richTextBox1.Text += "\nNUMBER: " + dataGridView1.Rows[index2[i]].Cells["NUMBER"].Value.ToString() + "\n";
                    DataSet3 = new DataSet();
                    adapter.Fill(DataSet3, "users");
                    command.Parameters.Clear();
                    // An unknown number is reported and skipped. `continue` also skips
                    // `SaveResultRow`, so that row's stored record is left unchanged.
                    if (DataSet3.Tables["users"].Rows.Count == 0)
                    {
                        MessageBox.Show("Нет участника с таким номером!\rВнесите его в таблицу участников!\rНомер: " + dataGridView1.Rows[index2[i]].Cells["NUMBER"].Value.ToString());
                        richTextBox1.Text += "Нет участника с таким номером!\tвнесите его в таблицу участников!\tномер: " + dataGridView1.Rows[index2[i]].Cells["NUMBER"].Value.ToString();
                        continue;
                    }
                    else
                    {
                        dataGridView1.Rows[index2[i]].Cells["NAME"].Value = DataSet3.Tables["users"].Rows[0]["NAME"];
                        dataGridView1.Rows[index2[i]].Cells["GROUP"].Value = DataSet3.Tables["users"].Rows[0]["GROUP"];
                        // Punch cells start at column 6. `intColKP` counts the filled cells before
                        // the first blank one. For example, if columns 6, 7 and 8 are filled and
                        // column 9 is blank, it is 3. If every column up to the last is filled, it
                        // is `ColumnCount - 6`.
                        int intColKP = 0;
                        for (int j = 6; j < dataGridView1.Columns.Count; j++)
                        {
                            if (string.IsNullOrWhiteSpace(dataGridView1.Rows[index2[i]].Cells[j].Value.ToString()))
                            {
                                intColKP = j - 6;
                                break;
                            }
                            intColKP = j - 5;
                        }
                        // The course is the `settings` row whose COMMAND equals the participant's
                        // group. The control codes are in columns 2 and up.
                        command.CommandText = "SELECT * FROM settings WHERE COMMAND = @group;";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@group", DataSet3.Tables["users"].Rows[0]["GROUP"].ToString());
                        adapter2 = new SQLiteDataAdapter(command);
                        DataSet4 = new DataSet();
                        int numberOfCP;
                        adapter2.Fill(DataSet4, "settings");
                        command.Parameters.Clear();
                        if (DataSet4.Tables["settings"].Rows.Count == 0)
                        {
                            MessageBox.Show("Группа не найдена!\t Строка:" + i.ToString() + "(" + DataSet3.Tables["users"].Rows[0]["GROUP"].ToString() + ")");
                            richTextBox1.Text += "\nГруппа не найдена!\t строка:" + i.ToString() + "(" + DataSet3.Tables["users"].Rows[0]["GROUP"].ToString() + ")";
                            // `return` leaves the whole method, not just this row. Later selected
                            // rows are not processed and `loadData` is not called. Rows handled
                            // before this one have already been saved.
                            return;
                        }
                        // `numberOfCP` is the number of filled control columns before the first
                        // empty one. With 7 settings columns and index 5 empty it is 3. With all
                        // filled it is `Columns.Count - 2`. It is 0 when the table has two columns
                        // or fewer.
                        numberOfCP = 0;
                        for (int j = 2; j < DataSet4.Tables["settings"].Columns.Count; j++)
                        {
                            if (DataSet4.Tables["settings"].Rows[0][j].ToString() == "")
                            {
                                numberOfCP = j - 2;
                                break;
                            }
                            if (j == DataSet4.Tables["settings"].Columns.Count - 1) { numberOfCP = DataSet4.Tables["settings"].Columns.Count - 2; }
                        }
                        richTextBox1.Text += "\nКП в группе: " + numberOfCP.ToString();
                        richTextBox1.Text += "\tКП собрано: " + intColKP.ToString();

                        // `numberPlusTime` marks the punch cell used as the start time when the
                        // participant starts from a station. It stays at the first punch column
                        // unless the first punch cell is blank.
                        int numberPlusTime = 6;
                        if (intColKP == 0)
                        {
                            for (int j = 6; j < dataGridView1.ColumnCount; j++)
                            {
                                if (dataGridView1.Rows[index2[i]].Cells[j].Value.ToString() != "")
                                {
                                    numberPlusTime = j;
                                    break;
                                }
                            }
                            // No punch anywhere on the row: the row is saved as it stands and the
                            // course checks are skipped.
                            if (numberPlusTime == 6) { SaveResultRow(index2[i]); continue; }
                        }

                        // `numberMiss` counts the misses shown in the report. `missedKP` is set
                        // only by the any-order branch and drives the time penalty. `timeError`
                        // suppresses the later disqualification checks.
                        int incr = 0;
                        int incrPercP = 1;
                        int numberMiss = 0;
                        int missedKP = 0;
                        bool timeError = false;
                       // In set order, `j` walks the course and `incrPercP` walks the punches. A
                       // punch matching the expected control advances both. A wrong punch is
                       // skipped and counted as a miss, and the same control is expected again.
                       // For example, course 31,32,33 with punches 31,45,32 gives OK, miss, OK,
                       // leaving control 33 unmatched.
                       if (Properties.Settings.Default.SpecifledOrder)
                        {
                                richTextBox1.Text += "\n";
                                for (int j = 0; j < numberOfCP; )
                                {
                                    // Each punch cell holds "code,time". `incrPercP` is 1-based,
                                    // so punch 1 is in column 6.
                                    string[] splitCell = dataGridView1.Rows[index2[i]].Cells[incrPercP + 5].Value.ToString().Split(',');
                                    if (int.Parse(splitCell[0]) == int.Parse(DataSet4.Tables["settings"].Rows[0][j + 2].ToString()))
                                    {
                                        richTextBox1.Text += "KP" + (j + 1).ToString() + "-OK (" + splitCell[0] + ")-->(" + int.Parse(DataSet4.Tables["settings"].Rows[0][j + 2].ToString()) + "), ";
                                        dataGridView1.Rows[index2[i]].Cells["RESULT"].Value = "OK";
                                        incrPercP++;
                                        j++;

                                    }
                                    else
                                    {
                                        // A punch index past the recorded punches is logged with
                                        // code 0 instead of a punch code.
                                        if (incrPercP > intColKP)
                                        {
                                            richTextBox1.Text += "KP" + (j + 1).ToString() + "-СНЯТИЕ (0)-->(" + int.Parse(DataSet4.Tables["settings"].Rows[0][j + 2].ToString()) + "), ";
                                            numberMiss++;
                                        }
                                        else
                                        {
                                            richTextBox1.Text += "KP" + (j + 1).ToString() + "-СНЯТИЕ (" + splitCell[0] + ")-->(" + int.Parse(DataSet4.Tables["settings"].Rows[0][j + 2].ToString()) + "), ";
                                            numberMiss++;
                                            incr++;
                                        }
                                        incrPercP++;
                                    }

                                    // All punches are used up. Any course controls still unmatched
                                    // set RESULT to disqualified. In the example above, `j` is 2,
                                    // so `disqual` is 1. If every control was matched, `disqual`
                                    // is 0 and RESULT stays OK.
                                    if (incrPercP == intColKP + 1)
                                    {
                                        int disqual = numberOfCP - j;
                                        for (int j2 = 0; j2 < disqual; j2++)
                                        {
                                            j++;
                                            dataGridView1.Rows[index2[i]].Cells["RESULT"].Value = "СНЯТИЕ";
                                        }
                                        break;
                                    }
                                }
                        }
                        else
                        {
                            // In any order, each course control counts as collected if any punch
                            // carries its code. Extra or repeated punches do not matter.
                            int incrNumberKP = 0;
                            for (int j = 0; j < numberOfCP; j++)
                            {
                                bool found = false;
                                for (int s = 0; s < intColKP; s++)
                                {
                                    string[] splitCell = dataGridView1.Rows[index2[i]].Cells[s + 6].Value.ToString().Split(',');
                                    if (int.Parse(splitCell[0]) == int.Parse(DataSet4.Tables["settings"].Rows[0][j + 2].ToString()))
                                    {
                                        incrNumberKP++;
                                        found = true;
                                        break;
                                    }

                                }

                                // `incrNumberKP == j` holds only while no earlier control was
                                // missed. The first miss therefore starts a new report line, and
                                // later misses are appended with commas.
                                if (found == false & incrNumberKP == j)
                                {
                                    richTextBox1.Text += "\nНе собрано: " + int.Parse(DataSet4.Tables["settings"].Rows[0][j + 2].ToString());
                                    numberMiss++;
                                }
                                else if (found == false)
                                {
                                    richTextBox1.Text += ", " + int.Parse(DataSet4.Tables["settings"].Rows[0][j + 2].ToString());
                                    numberMiss++;
                                }
                            }
                            if (incrNumberKP == numberOfCP)
                            {
                                dataGridView1.Rows[index2[i]].Cells["RESULT"].Value = "OK";
                            }
                            else if (incrNumberKP < numberOfCP)
                            {
                                dataGridView1.Rows[index2[i]].Cells["RESULT"].Value = "СНЯТИЕ";
                                // `missedKP` feeds the per-control penalty below. It stays 0 in
                                // set order.
                                missedKP = numberOfCP - incrNumberKP;
                            }
                        }





                        // STATION MARKER false means the start time is the participant's TIME
                        // START. STATION MARKER true means the start time comes from a punch. A
                        // value that is neither boxed false nor boxed true skips the time
                        // calculation and leaves TIME unchanged.
                        if (DataSet3.Tables["users"].Rows[0]["STATION MARKER"].Equals(false))
                        {
                            // The finish time is the time part of the last recorded punch, in
                            // column `intColKP + 5`.
                            DateTime fintime = DateTime.Parse(dataGridView1.Rows[index2[i]].Cells[intColKP + 5].Value.ToString().Split(',')[1]);
                            DateTime start = DateTime.Parse(DataSet3.Tables["users"].Rows[0]["TIME START"].ToString());
                            if (start > fintime)
                            {
                                MessageBox.Show("Ошибка Времени:\rВремя на станции финаша некорректно!\rПроверьте время станции!");
                                richTextBox1.Text += "\n•Ошибка Времени:\tвремя на станции финаша некорректно!\tпроверьте время станции!";
                                timeError = true;
                            }
                            else
                            {
                                // The elapsed `TimeSpan` is turned into a `DateTime` on today's
                                // date. This lets the penalty be added and TIME be formatted as a
                                // clock value with hundredths.
                                DateTime time1 = DateTime.Parse(fintime.Subtract(start).ToString());
                                // The penalty applies only in any-order mode. One `PenaltyTime` is
                                // added per missed control. For example, 2 misses at 00:05:00 turn
                                // 00:41:10 into 00:51:10, and the report shows a 00:10:00 penalty.
                                if (Properties.Settings.Default.Penalty & !Properties.Settings.Default.SpecifledOrder)
                                {
                                    TimeSpan penaltyTime = TimeSpan.Parse(Properties.Settings.Default.PenaltyTime);
                                    TimeSpan penalty = TimeSpan.Parse("00:00:00");
                                    for (int j =0; j < missedKP; j++)
                                    {
                                        penalty = penalty.Add(penaltyTime);
                                        time1 = time1.Add(penaltyTime);
                                        // Setting OK inside the loop means a penalised runner is
                                        // no longer disqualified, but only when `missedKP` is
                                        // above 0.
                                        dataGridView1.Rows[index2[i]].Cells["RESULT"].Value = "OK";
                                    }
                                    if (penalty.ToString() != "00:00:00")
                                    {
                                        richTextBox1.Text += "\t•Штраф: " + penalty;
                                    }
                                }
                                dataGridView1.Rows[index2[i]].Cells["TIME"].Value = (time1.ToString("HH:mm:ss.ff"));
                            }


                        }
                        else if (DataSet3.Tables["users"].Rows[0]["STATION MARKER"].Equals(true))
                        {
                            // Both times come from punches. The start is the first punch cell
                            // found, and the finish is the last recorded punch.
                            DateTime startTime = DateTime.Parse(dataGridView1.Rows[index2[i]].Cells[numberPlusTime].Value.ToString().Split(',')[1]);
                            DateTime finishTime = DateTime.Parse(dataGridView1.Rows[index2[i]].Cells[intColKP + 5].Value.ToString().Split(',')[1]);
                            if (startTime > finishTime)
                            {
                                MessageBox.Show("Ошибка Времени:\rВремя на станции старта или финаша некорректно!\rПроверьте время станций!");
                                richTextBox1.Text += "\n•Ошибка Времени:\tвремя на станции старта или финаша некорректно!\tпроверьте время станций!";
                                timeError = true;
                            }
                            else
                            {
                                // Same conversion and penalty as in the start-time branch above.
                                DateTime time1 = DateTime.Parse(finishTime.Subtract(startTime).ToString());
                                if (Properties.Settings.Default.Penalty & !Properties.Settings.Default.SpecifledOrder)
                                {
                                    TimeSpan penaltyTime = TimeSpan.Parse(Properties.Settings.Default.PenaltyTime);
                                    TimeSpan penalty = TimeSpan.Parse("00:00:00");
                                    for (int j = 0; j < missedKP; j++)
                                    {
                                        penalty = penalty.Add(penaltyTime);
                                        time1 = time1.Add(penaltyTime);
                                        dataGridView1.Rows[index2[i]].Cells["RESULT"].Value = "OK";
                                    }
                                    if (penalty.ToString() != "00:00:00")
                                    {
                                        richTextBox1.Text += "\t•Штраф: " + penalty;
                                    }
                                }
                                dataGridView1.Rows[index2[i]].Cells["TIME"].Value = (time1.ToString("HH:mm:ss.ff"));
                            }
                        }

                        //Снятие по метке
                        if (!timeError & Properties.Settings.Default.kick)
                        {
                            // Any punch whose code equals `kickNumber` disqualifies the runner.
                            // This runs after the penalty, so it overrides an OK set there.
                            for (int j = 0; j < intColKP; j++)
                            {
                                if (int.Parse(dataGridView1.Rows[index2[i]].Cells[j + 6].Value.ToString().Split(',')[0]) == int.Parse(Properties.Settings.Default.kickNumber))
                                {
                                    dataGridView1.Rows[index2[i]].Cells["RESULT"].Value = "СНЯТИЕ";
                                    richTextBox1.Text += "\n•Снятие по отметке в станции: " + int.Parse(Properties.Settings.Default.kickNumber);
                                    break;
                                }
                            }
                        }

                        //Снятие по времени дистанции
                        if (!timeError & Properties.Settings.Default.MaxTimeDistance)
                        {
                            try
                            {
                                // Both values parse to today's date, so the check compares times
                                // of day. A blank or unparsable TIME, or MaxTime, lands in the
                                // catch, which is logged, and RESULT is left unchanged.
                                DateTime time1 = DateTime.Parse(dataGridView1.Rows[index2[i]].Cells["TIME"].Value.ToString());
                                DateTime KB = DateTime.Parse(Properties.Settings.Default.MaxTime);
                                if (time1 > KB)
                                {
                                    richTextBox1.Text += "\n•Снятие по причине превышения КВ!\tКВ: " + KB.ToString("HH:mm:ss");
                                    dataGridView1.Rows[index2[i]].Cells["RESULT"].Value = "СНЯТИЕ";
                                }
                            }
                            catch
                            {
                                richTextBox1.Text += "\n•Ошибка при проверке КВ!";
                            }

                        }


                        //Снятие по финишу
                        if (!timeError & Properties.Settings.Default.SpecifledOrderFinish & Properties.Settings.Default.MaskFinish != "")
                        {
                            var MaskFinish = Properties.Settings.Default.MaskFinish;
                            string[] MaskFinishSplit = MaskFinish.Split(',');
                            // `Split` always returns at least one element, so this branch runs
                            // whenever the mask is non-empty.
                            if (MaskFinishSplit.Length >= 1)
                            {
                                var TrueFinish = 0;
                                var MaskFinishOut = MaskFinishSplit.Length - 1;
                                var incrF = 0;
                                // The recorded punches are compared from the last one backwards
                                // against the mask from its last entry backwards. With mask
                                // "100,101" and punches ending 100,101, both compare equal and
                                // `TrueFinish` is 2.
                                while (MaskFinishOut >= 0 && incrF < intColKP)
                                {
                                    string[] splitCell = dataGridView1.Rows[index2[i]].Cells[intColKP + 5 - incrF].Value.ToString().Split(',');
                                    if (int.Parse(splitCell[0]) == int.Parse(MaskFinishSplit[MaskFinishOut]))
                                    {
                                        TrueFinish++;
                                    }
                                    MaskFinishOut--;
                                    incrF++;

                                }
                               // Fewer punches than mask entries stops the loop early with
                               // `TrueFinish` short, which also disqualifies.
                               if (TrueFinish != MaskFinishSplit.Length)
                                {
                                    richTextBox1.Text += "\n•Снятие по причине нарушения порядка финиша";
                                    dataGridView1.Rows[index2[i]].Cells["RESULT"].Value = "СНЯТИЕ";
                                }
                            }
                        }


                            richTextBox1.Text += "\nОшибок: " + numberMiss.ToString() + "\tОтметка:   "+ dataGridView1.Rows[index2[i]].Cells["RESULT"].Value.ToString() + "\r";
                    }
                    // Reached for every participant found in the database, whether or not a time
                    // error occurred. The row is written with whatever values it holds now.
                    SaveResultRow(index2[i]);
                }

                // The grid is refilled from the database. Selecting the last character scrolls the
                // report to its end.
                loadData();
                richTextBox1.Focus();
                richTextBox1.Select(richTextBox1.TextLength - 1, 1);
            }
            catch (Exception ex)
            {
                // An exception stops all remaining rows. Rows saved before the failure keep their
                // updates.
                MessageBox.Show("Код ошибки #160\n" + ex.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                richTextBox1.Text += "\n•error #160";
            }

        }

        /// <summary>
        /// Writes one grid row back to the `result` table by NUMBER. The first six columns are
        /// fixed, and every column after them is treated as KP1, KP2 and so on. The statement is
        /// built with one parameter per column, so the table needs a matching KPn column for each
        /// grid column. An UPDATE that matches no NUMBER changes nothing and raises no error.
        /// </summary>
        private void SaveResultRow(int row)
        {
            // GROUP is an SQL keyword, so the column name is bracketed.
            string request = "UPDATE result SET NAME = @name, UID = @uid, [GROUP] = @group, TIME = @time, RESULT = @result";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@name", dataGridView1.Rows[row].Cells["NAME"].Value.ToString());
            command.Parameters.AddWithValue("@uid", dataGridView1.Rows[row].Cells["UID"].Value.ToString());
            command.Parameters.AddWithValue("@group", dataGridView1.Rows[row].Cells["GROUP"].Value.ToString());
            command.Parameters.AddWithValue("@time", dataGridView1.Rows[row].Cells["TIME"].Value.ToString());
            command.Parameters.AddWithValue("@result", dataGridView1.Rows[row].Cells["RESULT"].Value.ToString());
            // For a grid of 10 columns this adds KP1 to KP4, matching the punch columns that start
            // at index 6.
            for (int j = 0; j < dataGridView1.ColumnCount - 6; j++)
            {
                request = request + ", KP" + (j + 1).ToString() + " = @kp" + (j + 1).ToString();
                command.Parameters.AddWithValue("@kp" + (j + 1).ToString(), dataGridView1.Rows[row].Cells["KP" + (j + 1).ToString()].Value.ToString());
            }
            request = request + " WHERE NUMBER = @number";
            command.Parameters.AddWithValue("@number", dataGridView1.Rows[row].Cells["NUMBER"].Value.ToString());

            command.CommandText = request;
            command.ExecuteNonQuery();
            // The parameters are cleared again so the next user of the shared command starts
            // empty.
            command.Parameters.Clear();
        }


        /// <summary>
        /// Recalculates the selected rows only when the grid has at least six columns, then reloads
        /// the grid either way.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            if (SqlConnection != null)
            {
                if (dataGridView1.Columns.Count > 5)
                {
                    ReloadInfo();
                }
                loadData();
            }
        }

        /// <summary>
        /// Clears the table behind the active tab. Each tab reports failures under its own error
        /// code and log box.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedIndex == 0)
                {
                    ClearDS1();
                }
                if (tabControl1.SelectedIndex == 1)
                {
                    ClearDS2();
                }
                if (tabControl1.SelectedIndex == 2)
                {
                    ClearDS3();
                }
            }
            catch (Exception ex)
            {
                if (tabControl1.SelectedIndex == 0)
                {
                    MessageBox.Show("Код ошибки #199\n" + ex.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    richTextBox1.Text += "\n•error #199";
                }
                if (tabControl1.SelectedIndex == 1)
                {
                    MessageBox.Show("Код ошибки #299\n" + ex.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    richTextBox2.Text += "\nerror #299";
                }
                if (tabControl1.SelectedIndex == 2)
                {
                    MessageBox.Show("Код ошибки #399\n" + ex.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    richTextBox3.Text += "\nerror #399";
                }
            }
        }

        /// <summary>
        /// After confirmation, deletes every result row and drops the KP columns, which leaves the
        /// table with its fixed columns only.
        /// </summary>
        private void ClearDS1()
        {
            if (SqlConnection != null)
            {
                if (MessageBox.Show("Вы хотите удалить данные?", "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    command.CommandText = "DELETE FROM result";
                    command.ExecuteNonQuery();
                    // With 10 grid columns the loop drops KP1 to KP4, the same count
                    // `SaveResultRow` writes.
                    for(int i = 1; i < dataGridView1.Columns.Count - 5; i++)
                    {
                        command.CommandText = "ALTER TABLE result DROP COLUMN KP" + i.ToString();
                        command.ExecuteNonQuery();
                    }
                    loadData();
                    richTextBox1.Text += "\rТаблица результатов очищена!";
                    richTextBox1.Focus();
                    richTextBox1.Select(richTextBox1.TextLength - 1, 1);


                }
            }
        }
        /// <summary>
        /// Unlike the other two clear methods there is no connection check. Failures are caught
        /// here as #252, so the caller's handler does not see them.
        /// </summary>
        private void ClearDS2()
        {
            try
            {
                if (MessageBox.Show("Вы хотите удалить данные?", "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    command.CommandText = "DELETE FROM users";
                    command.ExecuteNonQuery();
                    loadData2();
                    richTextBoxUser.Text += "\rТаблица результатов очищена!";
                    richTextBoxUser.Focus();
                    richTextBoxUser.Select(richTextBoxUser.TextLength, 0);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Код ошибки #252\n" + ex.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                richTextBox2.Text += "\nerror #252";
            }

        }
        /// <summary>
        /// After confirmation, deletes all courses and drops their KP columns. The courses grid has
        /// two fixed columns before the controls.
        /// </summary>
        private void ClearDS3()
        {
            if (SqlConnection != null)
            {
                if (MessageBox.Show("Вы хотите удалить данные?", "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    command.CommandText = "DELETE FROM settings";
                    command.ExecuteNonQuery();
                    // With 7 grid columns the loop drops KP1 to KP5.
                    for (int i = 1; i < dataGridView3.Columns.Count - 1; i++)
                    {
                        command.CommandText = "ALTER TABLE settings DROP COLUMN KP" + i.ToString();
                        command.ExecuteNonQuery();
                    }
                    loadData3();

                    // The flag is saved to user settings right away, so it stays set across
                    // restarts.
                    Properties.Settings.Default.UpdateDGW3 = true;
                    Properties.Settings.Default.Save();
                    richTextBox3.Text += "\rТаблица результатов очищена!";
                    richTextBox3.Focus();
                    richTextBox3.Select(richTextBox3.TextLength - 1, 1);


                }
            }
        }

        /// <summary>
        /// The event is raised off the UI thread. The received text is handed to `LineReceived1`
        /// through `BeginInvoke` so that it can update controls.
        /// </summary>
        private void serialPort2_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            string text = serialPort2.ReadExisting();
            BeginInvoke(new LineReceivedEvent1(LineReceived1), text);
        }
        /// <summary>
        /// Each chunk is added to `ReceivedText`. The markers are checked in turn: 'k' ends a
        /// value, ';' ends a time, 's' asks for a reply, 'R' carries two flags, and 'g' carries a
        /// mode. Each handled marker empties the buffer, so later checks see nothing. Text without
        /// a marker stays buffered for the next chunk.
        /// </summary>
        private  void LineReceived1(String text)
        {
            try
            {
                ReceivedText += text;
                if (ReceivedText.Contains('k'))
                {  
                    // The 'c' and 'k' characters are stripped before the value is shown.
                    label20.Text = ReceivedText.Replace("c", "").Replace("k", "");
                    richTextBox2.Text += ReceivedText;
                    ReceivedText = ""; 
                }
                if (ReceivedText.Contains(';'))
                {

                    // The buffer minus ';' must parse as a date or time. It is shown with
                    // milliseconds.
                    DateTime dateTime = DateTime.Parse(ReceivedText.Replace(";", ""));
                    label14.Text = dateTime.ToString("HH:mm:ss.fff");
                    ReceivedText = "";    
                }
                if(ReceivedText.Contains('s'))
                { 
                    // Answers an 's' from the station with "c".
                    serialPort2.Write("c");
                    ReceivedText = ""; 
                }
                if (ReceivedText.Contains('R'))
                {
                    label18.Visible = true;
                    checkBox2.Visible = true;
                    checkBox3.Visible = true;
                    checkBox4.Visible = true;
                    checkBox5.Visible = true;
                    checkBox6.Visible = true;
                    // For example, "1,0R" becomes "1,0,". That splits into "1", "0" and "", so
                    // `checkBox3` is checked and `checkBox2` is cleared.
                    ReceivedText = ReceivedText.Replace("R", ",");
                    string[] results = ReceivedText.Split(',');
                    ReceivedText = "";
                    if (results[0] == "0")
                    {
                        checkBox3.Checked = false;
                    }
                    else
                    {
                        checkBox3.Checked = true;
                    }
                    if (results[1] == "0")
                    {
                        checkBox2.Checked = false;
                    }
                    else
                    {
                        checkBox2.Checked = true;
                    }
                }
                if (ReceivedText.Contains('g'))
                {
                    // For example, "1g" splits into "1" and "", which checks `checkBox5` alone.
                    // Values other than 0, 1 or 2 leave the three boxes unchanged.
                    ReceivedText = ReceivedText.Replace("g", ",");
                    string[] results2 = ReceivedText.Split(',');
                    ReceivedText = "";
                    if (results2[0] == "0")
                    {
                        checkBox4.Checked = true;
                        checkBox5.Checked = false;
                        checkBox6.Checked = false;
                    }
                    if (results2[0] == "1")
                    {
                        checkBox4.Checked = false;
                        checkBox5.Checked = true;
                        checkBox6.Checked = false;
                    }
                    if (results2[0] == "2")
                    {
                        checkBox4.Checked = false;
                        checkBox5.Checked = false;
                        checkBox6.Checked = true;
                    }

                }

            }
            catch (Exception ex)
            {
                // Any parse or index error in a message is shown as #450.
                MessageBox.Show("Код ошибки #450\n" + ex.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
           
        }

        private void button13_Click(object sender, EventArgs e)
        {
            
          
                // Clears the serial log.
                richTextBox2.Text = "";
                             
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Shows the computer clock to the millisecond, which can be compared with the station
            // time shown from ';' messages.
            label15.Text = DateTime.Now.ToString("HH:mm:ss.fff");
        }

        private void button14_Click(object sender, EventArgs e)
        {
            // Sends "d" now and sets `GTime` one second ahead. `timer4` then sends that time once
            // the clock reaches it.
            serialPort2.Write("d");
            GTime = DateTime.Now.AddSeconds(1);
            timer4.Enabled = true;
        }

        // синхронизация: в момент GTime станция получает это время в том виде, в котором сообщает своё
        private void timer4_Tick(object sender, EventArgs e)
        {
            // The time sent is `GTime` itself, not the current clock, so it goes out up to one
            // timer interval late. The timer is disabled first so the time is sent only once.
            if (DateTime.Now >= GTime)
            {
                timer4.Enabled = false;
                serialPort2.Write(GTime.ToString("HH:mm:ss.fff") + ";");
                serialPort2.Write("c");
            }
        }

        private void button17_Click(object sender, EventArgs e)
        {
            // Only a two-character value is sent. It is framed by "d" and "c" and ends with 'k',
            // the same marker incoming values use.
            if (textBox24.Text.Length == 2)
            {
                serialPort2.Write("d");
                serialPort2.Write(textBox24.Text + "k");
                richTextBox2.Text += textBox24.Text + "k\r";
                textBox24.Text = "";
                serialPort2.Write("c");
            }
            else
            {
                MessageBox.Show("Не верное значение поля!");
            }
        }

        private void button18_Click(object sender, EventArgs e)
        {
            // Reloads all three grids, but only when a document is open.
            if (SqlConnection != null)
            {
                loadData();
                loadData2();
                loadData3();
            }
            else
            {
                MessageBox.Show("документ не открыт!");
            }
        }

        public void button19_Click(object sender, EventArgs e)
        {
            try
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The open connection is closed before the chosen path is saved to settings
                    // and `LoadDocument` is called.
                    if (SqlConnection != null)
                    {
                        SqlConnection.Close();
                    }
                    Properties.Settings.Default.FileName = openFileDialog1.FileName;
                    Properties.Settings.Default.Save();
                    LoadDocument();
                }
            }
            catch (Exception ex)
            {
                // A failure in the dialog, the close or the load is shown as #303.
                MessageBox.Show("Код ошибки #303\n" + ex.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }
        /// <summary>
        /// Enables the same set of controls that `EnabledOff` disables.
        /// </summary>
        private void EnabledOn()
        {
            UserAdd.Enabled = true;
            UserDelete.Enabled = true;
            EditRowTS.Enabled = true;
            ColumnsAdd.Enabled = true;
            ColumnsDelete.Enabled = true;
            RowAdd.Enabled = true;
            RowDelete.Enabled = true;
            PlaninigDistance.Enabled = true;
            TableDelete.Enabled = true;
            CLASSRESULT.Enabled = true;
            ExportTable.Enabled = true;
            TrenirovkaOnOff.Enabled = true;
            PrintSplit.Enabled = true;
            TabPreview.Enabled = true;



        }
         /// <summary>
         /// Disables the controls that `EnabledOn` enables.
         /// </summary>
         private void EnabledOff()
        {
            UserAdd.Enabled = false;
            UserDelete.Enabled = false;
            EditRowTS.Enabled = false;
            ColumnsAdd.Enabled = false;
            ColumnsDelete.Enabled = false;
            RowAdd.Enabled = false;
            RowDelete.Enabled = false;
            PlaninigDistance.Enabled = false;
            TableDelete.Enabled = false;
            CLASSRESULT.Enabled = false;
            ExportTable.Enabled = false;
            TrenirovkaOnOff.Enabled = false;
            PrintSplit.Enabled = false;
            TabPreview.Enabled = false;


        }
    }
}
