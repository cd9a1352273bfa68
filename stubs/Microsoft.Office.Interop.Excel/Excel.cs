// Stand-in for Microsoft Excel (Microsoft.Office.Interop.Excel), a host program that no package
// serves here. It keeps only the members that StartProtokol.cs calls: cell values are kept per sheet,
// formatting calls are accepted and ignored, and setting Application.Visible to true writes each sheet
// as a tab-separated text file into ~/Excel and prints that file's path.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum Constants { xlLeft = -4131, xlCenter = -4108 }

    public enum XlBordersIndex { xlEdgeLeft = 7, xlEdgeBottom = 9, xlEdgeRight = 10 }

    public enum XlBorderWeight { xlThin = 2, xlMedium = -4138 }

    public class Application
    {
        private bool visible;

        public Workbooks Workbooks { get; } = new Workbooks();

        public Worksheet ActiveSheet => Workbooks.Last().ActiveSheet;

        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                if (!value) return;
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Excel");
                Directory.CreateDirectory(folder);
                foreach (Workbook book in Workbooks)
                {
                    string file = Path.Combine(folder, "Book" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".tsv");
                    File.WriteAllText(file, book.ActiveSheet.ToText(), Encoding.UTF8);
                    Console.WriteLine("Excel: " + file);
                }
            }
        }
    }

    public class Workbooks : List<Workbook>
    {
        /// <summary>
        /// The template argument is ignored, and each call adds a workbook with one empty sheet.
        /// Excel instead uses the template to choose the new workbook's file or sheet type.
        /// </summary>
        public Workbook Add(object template)
        {
            Workbook book = new Workbook();
            base.Add(book);
            return book;
        }
    }

    public class Workbook
    {
        public Worksheet ActiveSheet { get; } = new Worksheet();
    }

    public class Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, object> Values = new Dictionary<Tuple<int, int>, object>();

        public Worksheet()
        {
            Cells = new Range(this, 1, 1, int.MaxValue, int.MaxValue);
            Range = new RangeByCorners(this);
        }

        public Range Cells { get; }

        public RangeIndex Columns => Cells.Columns;

        public RangeByCorners Range { get; }

        internal string ToText()
        {
            if (Values.Count == 0) return "";
            int rows = Values.Keys.Max(k => k.Item1), columns = Values.Keys.Max(k => k.Item2);
            StringBuilder text = new StringBuilder();
            for (int row = 1; row <= rows; row++)
            {
                for (int column = 1; column <= columns; column++)
                {
                    if (column > 1) text.Append('\t');
                    object value;
                    if (Values.TryGetValue(Tuple.Create(row, column), out value) && value != null)
                        text.Append(value.ToString().Replace("\r", " ").Replace("\n", " ").Replace("\t", " "));
                }
                text.Append('\n');
            }
            return text.ToString();
        }
    }

    /// <summary>Worksheet.Range[cell1, cell2]: the rectangle between two cells or two addresses such as "A1".</summary>
    public class RangeByCorners
    {
        private readonly Worksheet sheet;

        internal RangeByCorners(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public Range this[object cell1, object cell2]
        {
            get
            {
                Range first = Corner(cell1), last = Corner(cell2);
                return new Range(sheet, Math.Min(first.Row, last.Row), Math.Min(first.Column, last.Column),
                    Math.Max(first.Row, last.Row), Math.Max(first.Column, last.Column));
            }
        }

        private Range Corner(object cell)
        {
            Range range = cell as Range;
            if (range != null) return range;
            string address = cell.ToString().ToUpperInvariant();
            int column = 0, i = 0;
            for (; i < address.Length && char.IsLetter(address[i]); i++)
                column = column * 26 + (address[i] - 'A' + 1);
            int row = int.Parse(address.Substring(i));
            return new Range(sheet, row, column, row, column);
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int lastRow, lastColumn;

        internal Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            this.sheet = sheet;
            Row = row;
            Column = column;
            this.lastRow = lastRow;
            this.lastColumn = lastColumn;
        }

        public int Row { get; }

        public int Column { get; }

        /// <summary>The cell at (row, column) counted from this range's top left; with one index, that row. Dynamic, as in Excel's own interop.</summary>
        public dynamic this[object row, object column = null]
        {
            get
            {
                int r = Row + Convert.ToInt32(row) - 1;
                if (column == null || column == Type.Missing) return new Range(sheet, r, Column, r, lastColumn);
                int c = Column + Convert.ToInt32(column) - 1;
                return new Range(sheet, r, c, r, c);
            }
            set { ((Range)this[row, column]).Value = value; }
        }

        public object Value
        {
            get
            {
                object value;
                // For a multi-cell range this stub returns only the top-left cell's value, unlike
                // Excel, which returns a two-dimensional array.
                return sheet.Values.TryGetValue(Tuple.Create(Row, Column), out value) ? value : null;
            }
            set
            {
                object cell = value is Range ? ((Range)value).Value : value;
                for (int r = Row; r <= lastRow; r++)
                    for (int c = Column; c <= lastColumn; c++)
                        sheet.Values[Tuple.Create(r, c)] = cell;
            }
        }

        public RangeIndex Rows => new RangeIndex(i => new Range(sheet, Row + i - 1, Column, Row + i - 1, lastColumn));

        public RangeIndex Columns => new RangeIndex(i => new Range(sheet, Row, Column + i - 1, lastRow, Column + i - 1));

        public Range Cells => this;

        public object HorizontalAlignment { get; set; }

        public object ColumnWidth { get; set; }

        public Font Font { get; } = new Font();

        public Interior Interior { get; } = new Interior();

        public Borders Borders { get; } = new Borders();

        /// <summary>
        /// The empty body leaves the cells unmerged, unlike Excel, which merges the range into one
        /// cell.
        /// </summary>
        public void Merge(object across)
        {
        }
    }

    /// <summary>Range.Rows / Range.Columns: indexed by number, with an optional second index that is ignored.</summary>
    public class RangeIndex
    {
        private readonly Func<int, Range> item;

        internal RangeIndex(Func<int, Range> item)
        {
            this.item = item;
        }

        public Range this[object index, object unused = null] => item(Convert.ToInt32(index));
    }

    public class Font
    {
        public object Size { get; set; }

        public object Bold { get; set; }
    }

    public class Interior
    {
        public object Color { get; set; }
    }

    public class Borders
    {
        public object Color { get; set; }

        /// <summary>
        /// Each access returns a new Border, so any Weight set on it is discarded, unlike Excel,
        /// which applies it to the cells' edge.
        /// </summary>
        public Border this[XlBordersIndex index] => new Border();
    }

    public class Border
    {
        public object Weight { get; set; }
    }
}
