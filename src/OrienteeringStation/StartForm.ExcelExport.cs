/*
 * Writes the start form's grids into a new, visible Excel workbook through COM interop. The click
 * handler picks a layout by the selected tab. On the first tab it runs loadData and podgotovka,
 * then either writes dataGridView1 as a numbered protocol split by group or, when the TurSorew
 * setting is on, hands the sheet to ExportLich. On the second tab it writes a fixed ten-column
 * start protocol from dataGridView2. Each path writes cell by cell and shows Excel only at the
 * end, and any exception becomes a message box with a code.
 */
using Excel = Microsoft.Office.Interop.Excel;
using System;

using System.Windows.Forms;

using System.Data.SQLite;

namespace OrienteeringStation
{
public partial class StartForm : Form
{

    private void buttonToExcel_Click(object sender, EventArgs e)
    {
        // Спортивное ориентирование старт протокол экспорт в эксель

        try
        { // Спортивное ориентирование 
            if (tabControl1.SelectedIndex == 0)
            {
                // Both preparation calls run before the Excel instance is created, so if they
                // throw, no Excel process is started.
                if (SqlConnection != null)
                {
                    // загрузка абсолютно всех данных из бд 
                    loadData();
                    // формирование "лишних" списков для обработки и сортировки 
                    podgotovka();

                    // Workbooks.Add with Type.Missing creates a workbook from the default
                    // template, and ActiveSheet is the sheet that both first-tab layouts write
                    // into.
                    Excel.Application ObjExcel = new Excel.Application();
                    ObjExcel.Workbooks.Add(Type.Missing);
                    Excel.Worksheet xlWsh = ObjExcel.ActiveSheet;

                    // создание границ 

                    if (!Properties.Settings.Default.TurSorew)
                    {
                        // group holds column 3 of the row last seen. Each change of this value
                        // opens a new section and restarts numbering, so a group whose rows are
                        // not adjacent gets two sections.
                        string group = dataGridView1.Rows[0].Cells[3].Value.ToString();
                        // The underline spans one column more than the grid because sheet column 1
                        // holds the place number and grid columns start at sheet column 2.
                        xlWsh.Range[xlWsh.Cells[1, 1], xlWsh.Cells[1, dataGridView1.Columns.Count + 1]]
                                 .Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;


                        xlWsh.Cells.Rows[1].HorizontalAlignment = Excel.Constants.xlCenter;// выравнивание по центру 

                        // line is the offset from grid row index to sheet row, so grid row i is
                        // written at sheet row i + line. Each group caption bumps it by one, which
                        // pushes all later rows down.
                        int line = 2;// строка обработки 

                        // нумерация  
                        int column = 2; // колонка обработки 
                        // podschet is the place shown in column 1, counted within the current
                        // group.
                        int podschet = 1; // подсчёт 

                        xlWsh.Cells[1, 1] = "Место"; // задать имя колонке 
                                                     // цикл который создаёт шапку 

                        for (int i = 0; i < dataGridView1.Columns.Count; i++)
                        {
                            xlWsh.Cells[1, i + column] = dataGridView1.Columns[i].HeaderCell.Value.ToString();

                        }

                        // пустой столбец из за того что в эксель он воспринимается пустой ячейкой
                        xlWsh.Cells[line, 1] = dataGridView1.Rows[0].Cells[3].Value.ToString();
                        xlWsh.Cells[line, 1].Font.Size = 12;
                        xlWsh.Cells[line, 1].Font.Bold = true;
                        xlWsh.Cells.Rows[1].Font.Bold = true;
                        // After the first caption, line is 3, so grid row 0 lands on sheet row 3.
                        line++;//добавляем строку

                        for (int i = 0; i < dataGridView1.Rows.Count; i++)// цикл добавления строку 
                        {

                            // Example: rows 0-4 are group A and row 5 is group B. B's caption goes
                            // to row 5 + 3 = 8, the medium border goes under row 7, line becomes
                            // 4, and row 5's data goes to row 9.
                            if (dataGridView1.Rows[i].Cells[3].Value.ToString() != group)//условие перехода в другую группу
                            {
                                xlWsh.Cells[i + line, 1] = dataGridView1.Rows[i].Cells[3].Value;// вывод группы
                                xlWsh.Cells[i + line, 1].Font.Size = 12;
                                xlWsh.Cells[i + line, 1].Font.Bold = true;
                                // верхняя линия сепарации категорий
                                xlWsh.Range[xlWsh.Cells[i + line - 1, 1], xlWsh.Cells[i + line - 1, dataGridView1.Columns.Count + 1]]
                                 .Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;

                                // Bumping line before the row's data is written keeps the caption
                                // and the first row of the new group on separate sheet rows.
                                line++;
                                group = dataGridView1.Rows[i].Cells[3].Value.ToString();
                                podschet = 1; // перезапуск счётчика 
                            }

                            xlWsh.Cells[i + line, 1] = podschet.ToString(); // вывод порядкового номера
                            xlWsh.Cells[i + line, 1].HorizontalAlignment = Excel.Constants.xlLeft;
                            xlWsh.Cells[i + line, 1].Font.Size = 12;
                            // Because the increment happens before the shading test, rows shown as
                            // 2, 4, 6 are shaded and 1, 3, 5 are not. The reset at each caption
                            // restarts the pattern per group.
                            podschet++; // увеличение порядкового номера 
                            // процедура создания рамки под каждой строкой 
                            xlWsh.Range[xlWsh.Cells[i + line, 1], xlWsh.Cells[i + line, dataGridView1.Columns.Count + 1]]
                         .Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;

                            // создание серого фона
                            if (podschet % 2 != 0)//добавляем серый фон 
                            {
                                // Setting Interior through Cells.Rows shades the whole sheet row,
                                // not only the used columns.
                                xlWsh.Cells.Rows[i + line].Interior.Color = System.Drawing.Color.LightGray;
                            }

                            for (int j = 0; j < dataGridView1.Columns.Count; j++)// цикл добавление остальных значений 
                            {

                                // Grid column j goes to sheet column j + 2, one to the right of
                                // the place column.
                                xlWsh.Cells[i + line, j + column] = dataGridView1[j, i].Value.ToString();
                                // выравнивание по центру 
                                xlWsh.Cells[i + line, j + column].HorizontalAlignment = Excel.Constants.xlCenter;
                                 
                                // Grid columns from index 5 on (sheet column 7 onward) get 8-point
                                // text, and the earlier ones keep the default size.
                                if (j > 4) // всё что не ФИО размер 8 
                                {
                                    xlWsh.Cells[i + line, j + column].Font.Size = 8;
                                }



                            }
                        }

                    }
                    else
                    {
                        // ExportLich writes from row 1 of the same sheet and does not read
                        // dataGridView1.
                        ExportLich(xlWsh, ObjExcel);
                    }
                    ObjExcel.Visible = true;//видимость экселя 
                    // The progress bar is reset only on this tab's path, after Excel is shown.
                    toolStripProgressBar1.Value = 0;



                }
            }

            // форма 2 

            if (tabControl1.SelectedIndex == 1)
            {
                
                // This inner try reports every second-tab error with code 316, so those errors
                // never reach the outer catch and its code 304.
                try
                {
                    if (SqlConnection != null)
                    {
                        // Rows 1 and 2 are titles merged across A:J, row 3 is the header, and data
                        // starts at row 4.
                        int line = 1;
                        Excel.Application ObjExcel = new Excel.Application();
                        ObjExcel.Workbooks.Add(Type.Missing);
                        Excel.Worksheet xlWsh = ObjExcel.ActiveSheet;
                        xlWsh.Cells.Rows[line, Type.Missing].HorizontalAlignment = Excel.Constants.xlCenter;// выравнивание по центру 
                        xlWsh.Range[
                                    "A"+ line.ToString(), 
                                    "J"+ line.ToString()
                            ].Cells.Merge(Type.Missing);
                        xlWsh.Cells[line, 1] = "СТАРТОВЫЙ ПРОТОКОЛ";
                        
                        line++;

                        xlWsh.Cells.Rows[line, Type.Missing].HorizontalAlignment = Excel.Constants.xlCenter;// выравнивание по центру 
                        xlWsh.Range[
                                   "A" + line.ToString(),
                                   "J" + line.ToString()
                           ].Cells.Merge(Type.Missing);


                        // Replace deletes each double space rather than collapsing it, so "M21  "
                        // becomes "M21". The title names only the GROUP value of the first row.
                        xlWsh.Cells[line, 1] = "дистанция пешеходная "+dataGridView2.Rows[0].Cells["GROUP"].Value.ToString().Replace("  ",""); 


                        // создание границ 
                        xlWsh.Range[xlWsh.Cells[line, 1], xlWsh.Cells[1, dataGridView2.Columns.Count-3]]
                                 .Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;

                        line++;

                        xlWsh.Cells.Rows[line, Type.Missing].HorizontalAlignment = Excel.Constants.xlCenter;// выравнивание по центру 

                        // Widths are set only for columns 1, 2, 3 and 9; the others keep Excel's
                        // default.
                        xlWsh.Columns[1].ColumnWidth = 4;
                        xlWsh.Columns[2].ColumnWidth = 20;
                        xlWsh.Columns[3].ColumnWidth = 10;
                        // The \n breaks the header text onto two lines inside the cell.
                        xlWsh.Cells[line, 1] = "№\nп/п";
                        xlWsh.Cells[line, 2] = "Участник"; 
                        xlWsh.Cells[line, 3] = "Номер\nучастника"; 
                        xlWsh.Cells[line, 4] = "Разряд"; 
                        xlWsh.Cells[line, 5] = "Год"; 
                        xlWsh.Cells[line, 6] = "Пол"; 
                        xlWsh.Cells[line, 7] = "Зачёт"; 
                        xlWsh.Cells[line, 8] = "Команда";
                        xlWsh.Columns[9].ColumnWidth = 6;
                        xlWsh.Cells[line, 9] = "Чип";
                        xlWsh.Cells[line, 10] = "Время\nстарта"; 
                        

                        xlWsh.Range[xlWsh.Cells[line, 1], xlWsh.Cells[line, 10]].Interior.Color = System.Drawing.Color.LightGray;

                        // Excel normalises a range given by two corners, so this one covers rows 1
                        // to 3 and its bottom edge is under the header row. Its right end, Count −
                        // 3, matches the ten header columns when the grid has 13 columns.
                        xlWsh.Range[xlWsh.Cells[line, 1], xlWsh.Cells[1, dataGridView2.Columns.Count - 3]]
                                 .Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;
                        // This colours all edges of each header cell black. The next two
                        // statements then thicken the outer left and right sides.
                        xlWsh.Range[xlWsh.Cells[line, 1], xlWsh.Cells[line, dataGridView2.Columns.Count - 3]]
                                 .Borders.Color = System.Drawing.Color.Black;

                        xlWsh.Cells[line, 1]
                                 .Borders[Excel.XlBordersIndex.xlEdgeLeft].Weight = Excel.XlBorderWeight.xlMedium;

                        xlWsh.Cells[line, 10]
                                 .Borders[Excel.XlBordersIndex.xlEdgeRight].Weight = Excel.XlBorderWeight.xlMedium;
                         
                        line++;
                        // добавлением строк
                        for (int i = 0; i < dataGridView2.Rows.Count; i++)
                        {
                            // The running number i + 1 counts the whole grid and does not restart
                            // per group, unlike the first tab.
                            xlWsh.Cells[line + i, 1] = (i + 1); 
                            // Copies grid columns 1 to Count − 4 into sheet columns 2 onward, so
                            // with 13 grid columns, columns 1-9 land in B-J. Each comma gets a
                            // space after it, so "a,b" becomes "a, b".
                            for (int j = 0; j < dataGridView2.Columns.Count - 4; j++)
                            {
                                // подмена , на , и 
                                xlWsh.Cells[line+i, j+2] = dataGridView2.Rows[i].Cells[j+1].Value.ToString().Replace(",", ", ");
                            }

                            xlWsh.Cells.Rows[line + i, Type.Missing].HorizontalAlignment = Excel.Constants.xlCenter;

                            // построение границ
                            xlWsh.Range[xlWsh.Cells[line + i, 1], xlWsh.Cells[line + i, dataGridView2.Columns.Count - 3]]
                                  .Borders.Color = System.Drawing.Color.Black;
                            // A medium left edge on column 1 and a medium right edge on column 10
                            // build the table's thick outer frame row by row.
                            xlWsh.Cells[line + i, 1]
                                  .Borders[Excel.XlBordersIndex.xlEdgeLeft].Weight = Excel.XlBorderWeight.xlMedium;
                            xlWsh.Cells[line + i, 10]
                                  .Borders[Excel.XlBordersIndex.xlEdgeRight].Weight = Excel.XlBorderWeight.xlMedium;

                            // The thick bottom edge is drawn only once, on the last row. Its range
                            // again reaches up to row 1, so its bottom edge falls under the last
                            // data row.
                            if (i == dataGridView2.Rows.Count-1 )
                            { // нижняя линия
                                xlWsh.Range[xlWsh.Cells[line + i, 1], xlWsh.Cells[1, dataGridView2.Columns.Count - 3]]
                                .Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;
                            }

                        }

                        // The workbook is left open and unsaved for the user.
                        ObjExcel.Visible = true;

                    }


                }
                catch (Exception ex)
                {
                    MessageBox.Show("Код ошибки #316\n" + ex.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }

            }

        }
        catch (Exception ex)
        {
            // This catch covers the whole first tab, including loadData, podgotovka and starting
            // Excel.
            MessageBox.Show("Код ошибки #304\n" + ex.Message, "Ошибка!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


    }

    // личные результаты каждой группы: места и % от победителя, как в окне результатов
    private void ExportLich(Excel.Worksheet xlWsh, Excel.Application ObjExcel)
    {
        // The Result object is used only to build the places DataSet, and it is disposed before
        // any cell is written.
        Result result = new Result(ResultsByGroup());
        System.Data.DataSet places = result.LoadPlaces(this);
        result.Dispose();
        int line = 1; // строка обработки
        // Each table becomes one block: a caption row with the table name, a bold header row with
        // a medium underline, the data rows, and then one empty row. For example, a table with 3
        // rows fills rows 1-5, row 6 stays blank, and the next caption goes on row 7.
        foreach (System.Data.DataTable group in places.Tables)
        {
            xlWsh.Cells[line, 1] = group.TableName; // вывод группы
            xlWsh.Cells[line, 1].Font.Size = 12;
            xlWsh.Cells[line, 1].Font.Bold = true;
            line++;
            for (int j = 0; j < group.Columns.Count; j++) // шапка
            {
                xlWsh.Cells[line, j + 1] = group.Columns[j].ColumnName;
                xlWsh.Cells[line, j + 1].Font.Bold = true;
            }
            xlWsh.Range[xlWsh.Cells[line, 1], xlWsh.Cells[line, group.Columns.Count]]
                     .Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;
            line++;
            // line advances in the loop header, so after the loop it points just below the last
            // data row.
            for (int i = 0; i < group.Rows.Count; i++, line++) // места
            {
                for (int j = 0; j < group.Columns.Count; j++)
                {
                    // Every value is written as text via ToString.
                    xlWsh.Cells[line, j + 1] = group.Rows[i][j].ToString();
                }
            }
            // This extra step leaves the blank separator row between groups.
            line++;
        }
    }



}
}
