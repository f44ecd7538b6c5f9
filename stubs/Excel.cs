// Stand-in for Microsoft Excel (Microsoft.Office.Interop.Excel), a host program that does not exist
// here. It keeps each sheet's cells; as in Excel, Application.Cells writes to the active sheet. While
// Visible is true every cell write rewrites excel/<sheet name>.txt under the working folder (rows of
// tab-separated values), so what Excel would show can be read. Formatting is accepted and changes no value.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlVAlign { xlVAlignCenter = -4108 }
    public enum XlHAlign { xlHAlignRight = -4152 }
    public enum XlBorderWeight { xlThin = 2, xlMedium = -4138 }
    public enum XlBordersIndex { xlEdgeLeft = 7, xlEdgeTop = 8, xlEdgeBottom = 9, xlEdgeRight = 10 }

    public class Application
    {
        internal _Worksheet Active;
        public Workbooks Workbooks { get; }
        public bool Visible { get; set; }

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public object ActiveSheet { get { return Active; } }
        public Range Cells { get { return new Range(Active); } }
        public Range Columns { get { return new Range(Active); } }
    }

    public class ApplicationClass : Application { }

    public class Workbooks
    {
        private readonly Application application;

        internal Workbooks(Application application)
        {
            this.application = application;
        }

        public Workbook Add(object template)
        {
            return new Workbook(application);
        }
    }

    public class _Workbook
    {
        internal Application Application;
        public Worksheets Worksheets { get; } = new Worksheets();
        public object ActiveSheet { get { return Application.Active; } }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(Application application)
        {
            Application = application;
            for (int i = 1; i <= 3; i++)
                Worksheets.Sheets.Add(new _Worksheet(application, "Sheet" + i));
            application.Active = Worksheets.Sheets[0];
        }
    }

    public class Worksheets
    {
        internal List<_Worksheet> Sheets = new List<_Worksheet>();
        public object this[object index] { get { return Sheets[System.Convert.ToInt32(index) - 1]; } }
    }

    public class _Worksheet
    {
        private readonly Application application;
        private readonly SortedDictionary<int, SortedDictionary<int, string>> rows = new SortedDictionary<int, SortedDictionary<int, string>>();
        public string Name { get; set; }

        internal _Worksheet(Application application, string name)
        {
            this.application = application;
            Name = name;
        }

        public void Activate()
        {
            application.Active = this;
        }

        /// <summary>
        /// This stub ignores cell2 and returns cell1 as it is, whereas Excel returns the range that
        /// spans from cell1 to cell2.
        /// </summary>
        public Range get_Range(object cell1, object cell2)
        {
            return (Range)cell1;
        }

        internal void Set(int row, int column, object value)
        {
            if (!rows.ContainsKey(row))
                rows[row] = new SortedDictionary<int, string>();
            rows[row][column] = System.Convert.ToString(value);
            if (!application.Visible)
                return;
            Directory.CreateDirectory("excel");
            int width = rows.Values.Max(r => r.Keys.Max());
            File.WriteAllLines(Path.Combine("excel", Name + ".txt"), Enumerable.Range(1, rows.Keys.Max()).Select(r =>
                string.Join("\t", Enumerable.Range(1, width).Select(c => rows.ContainsKey(r) && rows[r].ContainsKey(c) ? rows[r][c] : ""))));
        }
    }

    public class Range
    {
        private readonly _Worksheet sheet;

        internal Range(_Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public object this[object rowIndex, object columnIndex]
        {
            // In this stub, reading a cell gives a range over the whole sheet, whereas in Excel
            // Cells[row, column] is that single cell.
            get { return new Range(sheet); }
            set { sheet.Set((int)rowIndex, (int)columnIndex, value); }
        }

        public Font Font { get; } = new Font();
        public Borders Borders { get; } = new Borders();
        public object HorizontalAlignment { get; set; }
        public object VerticalAlignment { get; set; }
        public object RowHeight { get; set; }
        public object ColumnWidth { get; set; }
        public object NumberFormat { get; set; }
        /// <summary>
        /// Here Merge does nothing and returns null, whereas Excel merges the cells of the range.
        /// </summary>
        public object Merge(object across) { return null; }
    }

    public class Font
    {
        public object Bold { get; set; }
        public object ColorIndex { get; set; }
        public object Size { get; set; }
        public object Name { get; set; }
    }

    public class Border
    {
        public object Weight { get; set; }
    }

    public class Borders : Border
    {
        public Border this[XlBordersIndex index] { get { return new Border(); } }
    }
}
