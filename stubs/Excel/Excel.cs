// Stand-in for Microsoft.Office.Interop.Excel (the Excel program driven through COM): only the
// members FrmExcel calls. The cells go into one sheet that is written as a real workbook by NPOI
// (.xlsx by its ending, else the Excel 97 .xls format).
using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlExcel9795 = 43 }

    public enum XlSaveAsAccessMode { xlNoChange = 1 }

    /// <summary>Holds the Application property (a class may not declare a member of its own name).</summary>
    public abstract class _Application
    {
        public Application Application { get { return (Application)this; } }
    }

    public class Application : _Application
    {
        public Application() { Workbooks = new Workbooks(this); }

        public Workbooks Workbooks { get; private set; }
        public Workbook ActiveWorkbook { get; internal set; }
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }
        public bool AlertBeforeOverwriting { get; set; }

        /// <summary>The cells of the active sheet, set as Cells[row, column] = value (1-based).</summary>
        public Range Cells { get { return (ActiveWorkbook ?? Workbooks.Add(null)).Cells; } }

        /// <summary>Writes the active workbook to the given file.</summary>
        public void Save(object Filename)
        {
            (ActiveWorkbook ?? Workbooks.Add(null)).Write(Convert.ToString(Filename));
        }

        /// <summary>Closes Excel; a workbook that was saved under a name keeps what was written since.</summary>
        public void Quit()
        {
            if (ActiveWorkbook != null && ActiveWorkbook.FullName != null)
            {
                ActiveWorkbook.Write(ActiveWorkbook.FullName);
            }
            ActiveWorkbook = null;
        }
    }

    public class Workbooks
    {
        private readonly Application _app;
        internal Workbooks(Application app) { _app = app; }

        public Workbook Add(object Template)
        {
            _app.ActiveWorkbook = new Workbook();
            return _app.ActiveWorkbook;
        }
    }

    public class Workbook
    {
        internal readonly Range Cells = new Range();
        public string FullName { get; private set; }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            Write(Convert.ToString(Filename));
            FullName = Convert.ToString(Filename);
        }

        internal void Write(string path)
        {
            IWorkbook book = path.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            foreach (var cell in Cells.Values)
            {
                IRow row = sheet.GetRow(cell.Key.Item1 - 1) ?? sheet.CreateRow(cell.Key.Item1 - 1);
                row.CreateCell(cell.Key.Item2 - 1).SetCellValue(cell.Value);
            }
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
        }
    }

    public class Range
    {
        internal readonly System.Collections.Generic.SortedDictionary<Tuple<int, int>, string> Values =
            new System.Collections.Generic.SortedDictionary<Tuple<int, int>, string>();

        /// <summary>A leading apostrophe marks text, as in Excel, and is not stored.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                string v;
                return Values.TryGetValue(Tuple.Create(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex)), out v) ? v : null;
            }
            set
            {
                string s = Convert.ToString(value);
                Values[Tuple.Create(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex))] = s.StartsWith("'") ? s.Substring(1) : s;
            }
        }
    }
}
