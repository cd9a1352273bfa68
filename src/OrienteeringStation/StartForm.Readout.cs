/*
 * Processes one chip readout at an orienteering station and keeps the SQLite-backed grids in step
 * with the database. ОбработкаРезультата finds the participant, adds KP columns to the result
 * table when needed, checks the punches against the group's course in the settings table, and
 * works out time, penalties and disqualification. It then replaces the participant's result row
 * and, depending on settings, logs a training run and prints. The load methods refill the result,
 * users and settings grids. All of them share one command object, so parameters are cleared around
 * each use.
 */
using System;
using System.IO.Ports;
using System.Data;
using System.Data.SQLite;
using System.Drawing.Printing;
using System.Windows.Forms;


namespace OrienteeringStation
{
    public partial class StartForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Result layout as the code reads it: [0] is the chip UID, [1..n] the punched control
        /// codes and [n+1..2n] the matching punch times, with n = _CountKP/2; the two trailing
        /// elements are not read here. Example: 9 elements give _CountKP 6, so three punches with
        /// codes at 1–3, times at 4–6, and Result[6] used as the finish time.
        /// </summary>
        void ОбработкаРезультата(string[] Result)
		{
			// Writes the UID, codes and times to the log and leaves out the two trailing elements.
			for (int i = 0; i < Result.Length - 2; i++)
			{
				richTextBox1.Text += Result[i];
                richTextBox1.Text += ", ";
			}
			int _CountKP = Result.Length - 3;

            // The loop leaves CreateColumns at _CountKP/2, or 0 when there are no punches;
            // _CountKP 6 gives 3.
            CreateColumns = 0;
			for (int i = 1; i <= _CountKP / 2; i++)
			{
				CreateColumns = i;
			}

			string _UID;
			// With UIDCheinge on outside training mode, the operator types the participant's start
			// number into the dialog, and cancel or empty text drops the readout without writing
			// anything. Otherwise the chip UID is matched against users.UID.
			if (!Treny && (Properties.Settings.Default.UIDCheinge == true))
			{
                MessageNumber messageNumber = new MessageNumber(int.Parse(Result[0]), SqlConnection);
                if (messageNumber.ShowDialog(this) == DialogResult.OK)
                    _UID = messageNumber.txtResult.Text;
                else
                    _UID = "";
                messageNumber.Dispose();
				if (_UID.Length == 0)
					return;

				command.Parameters.Clear();
				command.CommandText = "SELECT * FROM users WHERE NUMBER in (@uid);";
				command.Parameters.AddWithValue("@uid", _UID);
				adapter = new SQLiteDataAdapter(command);
			}
			else
			{
				_UID = Result[0];
				command.Parameters.Clear();
				command.CommandText = "SELECT * FROM users WHERE UID in (@uid);";
				command.Parameters.AddWithValue("@uid", _UID);
				adapter = new SQLiteDataAdapter(command);
			}
			DataSet3 = new DataSet();
			adapter.Fill(DataSet3, "users");
			command.Parameters.Clear();
			if (DataSet3.Tables["users"].Rows.Count == 0)
			{
				MessageBox.Show("Нет участника с таким номером(номером чипа)!\rВнесите его в таблицу участников!\rНомер(номер чипа): " + _UID);
				return;
			}
			// From here _UID holds the participant's NUMBER whichever path found them; the count,
			// delete and print lookups key on it. Only the first matching users row is used.
			_UID = DataSet3.Tables["users"].Rows[0]["NUMBER"].ToString();


			// The result grid is taken to have six non-KP columns, so Columns.Count - 6 is the
			// number of KP columns already present. Example: 8 grid columns and 3 punches add only
			// KP3.
			if (CreateColumns > dataGridView1.Columns.Count - 6)
			{
				for (int i = (dataGridView1.Columns.Count - 6); i < CreateColumns; i++)
				{
					command.CommandText = "ALTER TABLE result ADD KP" + (i + 1).ToString() + " TEXT NULL";
					command.ExecuteNonQuery();
				}
			}
			// Reload so that DataSet's result table carries any new KP columns; NewRow below uses
			// that schema, and setting a KP column the row lacks would throw.
			loadData();
			command.CommandText = "SELECT COUNT(*) FROM result WHERE NUMBER = @number;";
			command.Parameters.AddWithValue("@number", _UID);
			// Stored result rows for this participant: 0 leads to a plain insert, 1 to replacing
			// that row.
			int _CountResult = Convert.ToInt32(command.ExecuteScalar());
			command.Parameters.Clear();
			DataRow _row = DataSet.Tables["result"].NewRow();

			_row["UID"] = Result[0];
			bool _ErrorColumn = false;
			string Columns = null;
			string _KPParameters = null;
			for (int i = 1; i <= _CountKP / 2; i++)
			{
				// Each KP cell stores "code,HH:mm:ss.ff", pairing code i with the time at index
				// n+i. Columns and _KPParameters grow to ", KP1, KP2…" and ", @kp1, @kp2…" for the
				// final INSERT.
				_row["KP" + i.ToString()] = Result[i] + "," + DateTime.Parse(Result[_CountKP / 2 + i]).ToString("HH:mm:ss.ff");
				Columns += ", KP" + i.ToString();
				_KPParameters += ", @kp" + i.ToString();
				// Set on the first pass, so _ErrorColumn is true whenever there is at least one
				// punch.
				if (i <= 2)
				{
					_ErrorColumn = true;
				}
				CreateColumns = i;
			}
			_row["NAME"] = DataSet3.Tables["users"].Rows[0]["NAME"];
			_row["GROUP"] = DataSet3.Tables["users"].Rows[0]["GROUP"];
			_row["NUMBER"] = DataSet3.Tables["users"].Rows[0]["NUMBER"];
			// Empty chip: only the identity fields are saved, with no TIME or RESULT. The Start
			// flag suppresses the message once and is then cleared.
			if (_CountKP == 0)
			{
				if (!Start)
				{
					MessageBox.Show("Чип пуст");
				}
				Start = false;
				if (_CountResult == 0)
				{
					command.Parameters.Clear();
					command.CommandText = "INSERT INTO result (NUMBER, UID, NAME, [GROUP]) VALUES (@number, @uid, @name, @group)";
					command.Parameters.AddWithValue("@number", _row["NUMBER"].ToString());
					command.Parameters.AddWithValue("@uid", _row["UID"].ToString());
					command.Parameters.AddWithValue("@name", _row["NAME"].ToString());
					command.Parameters.AddWithValue("@group", _row["GROUP"].ToString());
					command.CommandType = CommandType.Text;
					command.ExecuteNonQuery();
					command.Parameters.Clear();
				}
				else if (_CountResult == 1)
				{
					command.Parameters.Clear();
					command.CommandText = "UPDATE result SET NUMBER = @number, UID = @uid, NAME = @name, [GROUP] = @group WHERE NUMBER = @number";
					command.Parameters.AddWithValue("@number", _row["NUMBER"].ToString());
					command.Parameters.AddWithValue("@uid", _row["UID"].ToString());
					command.Parameters.AddWithValue("@name", _row["NAME"].ToString());
					command.Parameters.AddWithValue("@group", _row["GROUP"].ToString());
					command.CommandType = CommandType.Text;
					command.ExecuteNonQuery();
					command.Parameters.Clear();
				}
				loadData();
				return;
			}

			int _KPNumber;
			command.Parameters.Clear();
			// The course for the participant's group is the settings row whose COMMAND equals the
			// group. With no such row the readout stops and nothing is written.
			command.CommandText = "SELECT * FROM settings WHERE COMMAND in (@group);";
			command.Parameters.AddWithValue("@group", DataSet3.Tables["users"].Rows[0]["GROUP"].ToString());
			adapter2 = new SQLiteDataAdapter(command);
			DataSet4 = new DataSet();
			adapter2.Fill(DataSet4, "settings");
			command.Parameters.Clear();
			if (DataSet4.Tables["settings"].Rows.Count == 0)
			{
				MessageBox.Show("Группа не найдена!");				
				return;
			}
			// Settings columns from index 2 hold the course codes in order, and _KPNumber counts
			// the leading non-empty cells. Example: two leading columns plus five code columns
			// with the fourth empty give 3, and all five filled give Count - 2 = 5. Fewer than
			// three columns leave it 0.
			_KPNumber = 0;
			for (int i = 2; i < DataSet4.Tables["settings"].Columns.Count; i++)
			{
				if (DataSet4.Tables["settings"].Rows[0][i].ToString() == "")
				{
					_KPNumber = i - 2;
					break;
				}
				if (i == DataSet4.Tables["settings"].Columns.Count - 1)
				{
					_KPNumber = DataSet4.Tables["settings"].Columns.Count - 2;
				}
			}
			richTextBox1.Text += "\nКП в группе: " + _KPNumber;
			richTextBox1.Text += "\tКП собрано: " + _CountKP / 2;

			int _numberOk = 0, _missedKP = 0, j = 1, _errorCount = 0, _foundKP = 0;
			int _ostkp = 0;
			// Specified order: i walks the course and j the punches. A match advances both. A
			// mismatch counts an extra punch in _ostkp and advances only j, so the course control
			// waits for a later punch. Example: course 31,32,33 with punches 31,40,32,33 gives OK
			// with one error.
			if (Properties.Settings.Default.SpecifledOrder == true)
			{
				richTextBox1.Text += "\n";
				for (int i = 0; i < _KPNumber;)
				{
					if (int.Parse(Result[j]) == int.Parse(DataSet4.Tables["settings"].Rows[0][i + 2].ToString()))
					{
						this.richTextBox1.Text += "KP" + (i + 1) + "-OK (" + Result[j] + ")-->(" + int.Parse(DataSet4.Tables["settings"].Rows[0][i + 2].ToString()) + "), ";
                        _row["RESULT"] = "OK";
                        _numberOk = i + 1;
						j++;
                        i++;
					}
					else
					{
						if (j > _CountKP / 2)
						{
							this.richTextBox1.Text += "KP" + (i + 1) + "-СНЯТИЕ (0)-->(" + int.Parse(DataSet4.Tables["settings"].Rows[0][i + 2].ToString()) + "), ";
							_ostkp++;
						}
						else
						{
							this.richTextBox1.Text += "KP" + (i + 1) + "-СНЯТИЕ (" + Result[j] + ")-->(" + int.Parse(DataSet4.Tables["settings"].Rows[0][i + 2].ToString()) + "), ";
							_ostkp++;
							_errorCount++;
						}
						j++;
					}
					// Once every punch is used up, course controls still unmatched (ind > 0) set
					// RESULT to СНЯТИЕ. If the last punch matched the last control, ind is 0 and
					// the OK from that match stands.
					if (j == _CountKP / 2 + 1)
					{
						int ind = _KPNumber - i;
						for (int f = 0; f < ind; f++)
						{
							i++;
                            _row["RESULT"] = "СНЯТИЕ";
						}
						break;
					}
				}
			}
            else
            {
                // Free order: a course control counts as found if any punch carries its code,
                // whatever its position or repetition.
                for (int i = 0; i < _KPNumber; i++)
                {
                    bool _found = false;
                    for (int o = 0; o < _CountKP / 2; o++)
                    {
                        if (int.Parse(Result[o + 1]) == int.Parse(DataSet4.Tables["settings"].Rows[0][i + 2].ToString()))
                        {
                            _foundKP = _foundKP + 1;
                            _found = true;
                            _numberOk = _numberOk + 1;
                            break;
                        }
                    }
                    // i == _foundKP holds only while no earlier control was missed. So the first
                    // missing code starts a "Не собрано" line, and later ones are appended after
                    // commas.
                    if (!_found && i == _foundKP)
                    {
                        this.richTextBox1.Text += "\nНе собрано: " + int.Parse(DataSet4.Tables["settings"].Rows[0][i + 2].ToString());
                        _ostkp = _ostkp + 1;
                    }
                    else if (!_found)
                    {
                        this.richTextBox1.Text += ", " + int.Parse(DataSet4.Tables["settings"].Rows[0][i + 2].ToString());
                        _ostkp = _ostkp + 1;
                    }
                }
				if (_foundKP == _KPNumber)
				{
                    _row["RESULT"] = "OK";
				}
				else
					if (_foundKP < _KPNumber)
				{
                    _row["RESULT"] = "СНЯТИЕ";
					// The penalty step below works from _missedKP; in specified order it stays 0.
					_missedKP = _KPNumber - _foundKP;
				}
			}
			// STATION MARKER false takes the start from the participant's TIME START; the finish
			// is the last punch time, Result[_CountKP]. If the marker is neither false nor true,
			// TIME stays unset.
			if (DataSet3.Tables["users"].Rows[0]["STATION MARKER"].Equals(false))
			{
				string min = DataSet3.Tables["users"].Rows[0]["TIME START"].ToString();
				DateTime timeFinish = DateTime.Parse(Result[_CountKP]);
				DateTime timeStart = DateTime.Parse(min);
				if (timeStart > timeFinish)
				{
					MessageBox.Show("Ошибка Времени:\rВремя на станции финаша некорректно!\rПроверьте время станции!");
				}
				else
				{
					// The elapsed TimeSpan becomes a DateTime by parsing its text. That gives
					// today's date with the elapsed time as the time of day, so HH:mm:ss.ff can
					// format it.
					DateTime timeNow = DateTime.Parse(timeFinish.Subtract(timeStart).ToString());

					// Penalties apply only in free order. Each missed control adds PenaltyTime and
					// turns the result back to OK, so the penalty takes the place of
					// disqualification. Example: two missed with 00:05:00 add 10 minutes.
					if (Properties.Settings.Default.Penalty == true & (!Properties.Settings.Default.SpecifledOrder))
					{

						TimeSpan _penalty = TimeSpan.Parse(Properties.Settings.Default.PenaltyTime);
						TimeSpan _totalPenalty = TimeSpan.Parse("00:00:00");
						for (int i = 0; i < _missedKP; i++)
						{
							_totalPenalty = _totalPenalty.Add(_penalty);
							timeNow = timeNow.Add(_penalty);
							_row["RESULT"] = "OK";
						}
						if (_totalPenalty.ToString() != "00:00:00")
						{
							this.richTextBox1.Text += "\t•Штраф: " + _totalPenalty;
						}
					}
					_row["TIME"] = timeNow.ToString("HH:mm:ss.ff");
				}
			}
			else if (DataSet3.Tables["users"].Rows[0]["STATION MARKER"].Equals(true))
			{
				// With the station marker set, the first punch time serves as the start.
				DateTime timeFinish = DateTime.Parse(Result[_CountKP]);
				DateTime timeStart = DateTime.Parse(Result[_CountKP / 2 + 1]);
				if (timeStart > timeFinish)
				{
					MessageBox.Show("Ошибка Времени:\rВремя на станции старта или финаша некорректно!\rПроверьте время станций!");
				}
				else
				{
					DateTime timeNow = DateTime.Parse(timeFinish.Subtract(timeStart).ToString());

					if (Properties.Settings.Default.Penalty == true & (!Properties.Settings.Default.SpecifledOrder))
					{

						TimeSpan _penalty = TimeSpan.Parse(Properties.Settings.Default.PenaltyTime);
						TimeSpan _totalPenalty = TimeSpan.Parse("00:00:00");
						for (int i = 0; i < _missedKP; i++)
						{
							_totalPenalty = _totalPenalty.Add(_penalty);
							timeNow = timeNow.Add(_penalty);
							_row["RESULT"] = "OK";
						}
						if (_totalPenalty.ToString() != "00:00:00")
						{
							this.richTextBox1.Text += "\t•Штраф: " + _totalPenalty;
						}
					}
					_row["TIME"] = timeNow.ToString("HH:mm:ss.ff");
				}
			}

		   // A punch at the configured kick station anywhere on the chip disqualifies, even after
		   // a penalty has turned the result to OK.
		   if (Properties.Settings.Default.kick == true)
		   {
               for (int i = 0; i < _CountKP / 2; i++)
               {
                   if (int.Parse(Result[i + 1]) == int.Parse( Properties.Settings.Default.kickNumber))
                   {
                       _row["RESULT"] = "СНЯТИЕ";
                       this.richTextBox1.Text += "\r•Снятие по отметке в станции: " + int.Parse(Properties.Settings.Default.kickNumber);
                       break;
                   }
               }
		   }
		   // TIME and MaxTime both parse to today's date, so they compare as clock times. An unset
		   // TIME, left by a time error above, fails to parse and lands in the catch.
		   if (Properties.Settings.Default.MaxTimeDistance == true)
		   {
                try
                {
                    DateTime _fact = DateTime.Parse(_row["TIME"].ToString());
                    DateTime _maximum = DateTime.Parse(Properties.Settings.Default.MaxTime);
                    if (_fact > _maximum)
                    {
                        this.richTextBox1.Text += "\n•Снятие по причине превышения КВ!\tКВ: " + _maximum.ToString("HH:mm:ss");
                        _row["RESULT"] = "СНЯТИЕ";
                    }
                }
                catch
                {
                    this.richTextBox1.Text += "\n•Ошибка при проверке КВ!";
                }
		   }
		   // MaskFinish lists the codes the final punches must carry, in order. The mask is walked
		   // from its end against the punches from the last one backwards, and all entries must
		   // match. Example: mask "90,100" needs the last punch 100 and the one before it 90;
		   // fewer punches than mask entries can never reach the full count.
		   if (Properties.Settings.Default.SpecifledOrderFinish == true && Properties.Settings.Default.MaskFinish != "")
		   {
			   string[] arg = Properties.Settings.Default.MaskFinish.Split(',');
			   if (arg.Length >= 1)
			   {
				   int kp = 0;
				   int numbKp = arg.Length - 1;
				   int cnCount= 0;
				   for(int i = numbKp; i >=0 && cnCount < _CountKP/2; i--)
				   {
					   if(int.Parse(Result[_CountKP/2 - cnCount])==int.Parse(arg[i]))
						   kp++;
					   cnCount++;
				   }
				   if(kp!=arg.Length)
				   {
					   this.richTextBox1.Text += "\n•Снятие по причине нарушения порядка финиша";
					   _row["RESULT"] = "СНЯТИЕ";
				   }
			   }
		   }
			// The existing row is deleted and a full row inserted, so KP columns beyond this
			// readout end up empty instead of keeping values from an earlier one. With more than
			// one existing row, none is deleted.
			if (_CountResult == 1)
			{
				command.Parameters.Clear();
				command.CommandText = "DELETE FROM result WHERE NUMBER = @number";
				command.Parameters.AddWithValue("@number", _row["NUMBER"].ToString());
				command.ExecuteNonQuery();
				command.Parameters.Clear();
			}

			command.Parameters.Clear();
			// The column and parameter lists built in the KP loop keep this statement in step with
			// the number of punches. An unset TIME or RESULT is stored as empty text.
			command.CommandText = "INSERT INTO result (NUMBER, UID, NAME, [GROUP], TIME, RESULT" + Columns + ") VALUES(@number, @uid, @name, @group, @time, @result" + _KPParameters + " )";
			command.Parameters.AddWithValue("@number", _row["NUMBER"].ToString());
			command.Parameters.AddWithValue("@uid", _row["UID"].ToString());
			command.Parameters.AddWithValue("@name", _row["NAME"].ToString());
			command.Parameters.AddWithValue("@group", _row["GROUP"].ToString());
			command.Parameters.AddWithValue("@time", _row["TIME"].ToString());
			command.Parameters.AddWithValue("@result", _row["RESULT"].ToString());
			for (int i = 1; i <= _CountKP / 2; i++)
			{
				command.Parameters.AddWithValue("@kp" + i.ToString(), _row["KP" + i.ToString()].ToString());
			}
			command.ExecuteNonQuery();
			command.Parameters.Clear();
			richTextBox1.Text += "\rОшибок: " + _ostkp + "\tОтметка:   " + _row["RESULT"] + "\r";

			// In training mode the run is also logged to trenirovka with only the first two KP
			// cells.
			if (Treny && _ErrorColumn)
			{
				command.Parameters.Clear();
				command.CommandText = "INSERT INTO trenirovka (UID, NAME, [GROUP], TIME, RESULT, KP1, KP2) VALUES(@uid, @name, @group, @time, @result, @kp1, @kp2);";
				command.Parameters.AddWithValue("@uid", _row["UID"].ToString());
				command.Parameters.AddWithValue("@name", _row["NAME"].ToString());
				command.Parameters.AddWithValue("@group", _row["GROUP"].ToString());
				command.Parameters.AddWithValue("@time", _row["TIME"].ToString());
				command.Parameters.AddWithValue("@result", _row["RESULT"].ToString());
				command.Parameters.AddWithValue("@kp1", _row["KP1"].ToString());
				command.Parameters.AddWithValue("@kp2", _row["KP2"].ToString());
				command.CommandType = CommandType.Text;
				command.ExecuteNonQuery();
				command.Parameters.Clear();

				reloadTreny();

				AllAndLast();

				// The second-to-last row of dataGridView4 is taken as the record just inserted.
				// Its LAST and ALL cells, as they stand after AllAndLast, are written back by ID,
				// and the grid is reloaded with that row focused.
				int u = dataGridView4.RowCount - 2;
				command.Parameters.Clear();
				command.CommandText = "UPDATE trenirovka SET [LAST] = @last, [ALL] = @all WHERE  ID = @id ;";
				command.Parameters.AddWithValue("@last", dataGridView4["LAST", u].Value.ToString());
				command.Parameters.AddWithValue("@all", dataGridView4["ALL", u].Value.ToString());
				command.Parameters.AddWithValue("@id", dataGridView4["ID", u].Value.ToString());
				command.CommandType = CommandType.Text;
				command.ExecuteNonQuery();
				command.Parameters.Clear();

				reloadTreny();

				dataGridView4.Focus();
				dataGridView4.CurrentCell = dataGridView4.Rows[dataGridView4.RowCount - 2].Cells[0];
			}
			loadData();

			if (Properties.Settings.Default.Print == true)
			{
                DialogResult dialogResult = MessageBox.Show("Напечать результат?\n" +
                                                            "Чип: " + _row["UID"] + "\n" + 
                                                            "Имя: " + _row["NAME"] + "\n" + 
                                                            "Время: " + _row["TIME"] + "\n" + 
                                                            "Результат: " + _row["RESULT"] + "\n" + 
                                                            "Ошибок: " + _ostkp, "Печать", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
				{
					// Printing needs the row in dataGridView1, so the view switches to the
					// participant's group and the row is found by NUMBER into PrintRow. Then the
					// previous SelectG and grid are restored. If no row matches, PrintRow keeps
					// its earlier value.
					string view = SelectG;
					SelectG = _row["GROUP"].ToString();
					loadData();
					for (int i = 0; i <dataGridView1.Rows.Count; i++)
					{
						if(int.Parse(dataGridView1.Rows[i].Cells["NUMBER"].Value.ToString()) == int.Parse(_UID))
						{
							PrintRow =i;
							break;
						}
					}
					PrintData();
					SelectG = view;
					loadData();
				}
			}
		}

		/// <summary>
		/// Refills dataGridView1 from result. When CLASSRESULT is not "все", the rows are filtered
		/// by SelectG with LIKE, and a null SelectG becomes an empty pattern.
		/// </summary>
		public void loadData()
		{
			try
			{
				StatusUpdate.Visible=true;
				command.Parameters.Clear();
				if (CLASSRESULT.Text != "все")
				{
					command.CommandText = "SELECT * FROM result WHERE [GROUP] like (@group)";
					command.Parameters.AddWithValue("@group", SelectG ?? "");
				}
				else
				{
					command.CommandText = "SELECT * FROM result";
				}
				adapter3 = new SQLiteDataAdapter(command);
				DataSet = new DataSet();
				adapter3.Fill(DataSet, "result");
				command.Parameters.Clear();
				// Clearing DataSource first makes the grid rebind, so KP columns added by ALTER
				// TABLE show up.
				dataGridView1.DataSource = null;
				dataGridView1.DataSource = DataSet.Tables["result"];;
				StatusUpdate.Visible=false;
			}
			catch (Exception ex)
			{
				// Clears parameters so the shared command is not left holding @group for the next
				// caller.
				command.Parameters.Clear();
				System.Windows.Forms.MessageBox.Show("Код ошибки #165\n" + ex.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				richTextBox1.Text += "\n•error #165";
				StatusUpdate.Visible=false;
			}
		}

		/// <summary>
		/// Refills dataGridView2 from users. The group filter matches either the GROUP or the
		/// COMMAND column.
		/// </summary>
		public void loadData2()
		{
			try
			{
				StatusUpdate.Visible=true;
				command.Parameters.Clear();
				if (CLASSRESULT.Text != "все")
				{
					command.CommandText = "SELECT * FROM users WHERE [GROUP] like (@group) or COMMAND like (@group);";
					command.Parameters.AddWithValue("@group", SelectG ?? "");
				}
				else
				{
					command.CommandText = "SELECT * FROM users";
				}
				adapter4 = new SQLiteDataAdapter(command);
				DataSet1 = new DataSet();
				adapter4.Fill(DataSet1, "users");
				command.Parameters.Clear();
				dataGridView2.DataSource = DataSet1.Tables["users"];
				dataGridView2.Columns["INFO"].Visible = false;
				foreach (DataGridViewColumn column in dataGridView2.Columns)
				{
					column.SortMode = DataGridViewColumnSortMode.NotSortable;
				}
				// Each row's C1 cell gets the Open1 image when INFO is above 1 and the _null image
				// otherwise. A non-numeric INFO makes int.Parse throw, which lands in the #200
				// handler.
				for (int i = 0; i < dataGridView2.Rows.Count; i++)
				{
					if (int.Parse(dataGridView2.Rows[i].Cells["INFO"].Value.ToString()) > 1)
					{
						dataGridView2.Rows[i].Cells["C1"].Value = Properties.Resources.Open1;
					}
					else
					{
						dataGridView2.Rows[i].Cells["C1"].Value = Properties.Resources._null;
					}
				}
				StatusUpdate.Visible=false;
			}
			catch (Exception ex)
			{
				command.Parameters.Clear();
				System.Windows.Forms.MessageBox.Show("Код ошибки #200\n" + ex.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				richTextBox2.Text += "\nerror #200";
				StatusUpdate.Visible=false;
			}
		}

		/// <summary>
		/// Refills dataGridView3 with the whole settings table, the same table the readout takes
		/// courses from, and hides its Id column.
		/// </summary>
		public void loadData3()
		{
			try
			{
				StatusUpdate.Visible=true;
				command.CommandText = "SELECT * FROM settings;";
				adapter5 = new SQLiteDataAdapter(command);
				DataSet2 = new DataSet();
				adapter5.Fill(DataSet2, "settings");
				dataGridView3.DataSource = DataSet2.Tables["settings"];
				StatusUpdate.Visible=false;
				dataGridView3.Columns["Id"].Visible = false;
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Код ошибки #363\n" + ex.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				richTextBox3.Text += "\nerror #363";
				StatusUpdate.Visible=false;
			}
		}
	}
}
