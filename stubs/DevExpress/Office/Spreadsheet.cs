// Stand-in for DevExpress (Spreadsheet, XtraSpreadsheet): a workbook loaded through ClosedXML (or read as CSV/text) and
// shown sheet by sheet in a tab control of read-only grids.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.Spreadsheet
{
    public enum DocumentFormat { Undefined, Xlsx, Xls, Xlsm, Xltx, Xltm, Xlt, Csv, Text, OpenXml = Xlsx, XmlSpreadsheet2003 }

    /// <summary>The value of a cell: empty, text, number, boolean or date.</summary>
    public class CellValue
    {
        readonly object value;
        public CellValue(object value) { this.value = value is string s && s == "" ? null : value; }
        public static readonly CellValue Empty = new CellValue(null);
        public bool IsEmpty => value == null;
        public bool IsText => value is string;
        public bool IsNumeric => value is double;
        public bool IsBoolean => value is bool;
        public bool IsDateTime => value is DateTime;
        public string TextValue => value as string;
        public double NumericValue => value is double d ? d : 0;
        public bool BooleanValue => value is bool b && b;
        public DateTime DateTimeValue => value is DateTime t ? t : DateTime.MinValue;
        public override string ToString() { return value is double d ? d.ToString(System.Globalization.CultureInfo.CurrentCulture) : Convert.ToString(value) ?? ""; }
    }

    public class Cell
    {
        internal Cell(int row, int column, CellValue value) { RowIndex = row; ColumnIndex = column; Value = value; }
        public int RowIndex { get; }
        public int ColumnIndex { get; }
        public CellValue Value { get; }
        public string DisplayText => Value.ToString();
    }

    /// <summary>A rectangle of cells of a worksheet; [i] counts row by row, [row, column] is relative to its top left.</summary>
    public class Range : IEnumerable<Cell>
    {
        readonly Worksheet sheet;
        internal Range(Worksheet sheet, int top, int left, int rows, int columns) { this.sheet = sheet; TopRowIndex = top; LeftColumnIndex = left; RowCount = rows; ColumnCount = columns; }
        public int TopRowIndex { get; }
        public int LeftColumnIndex { get; }
        public int BottomRowIndex => TopRowIndex + RowCount - 1;
        public int RightColumnIndex => LeftColumnIndex + ColumnCount - 1;
        public int RowCount { get; }
        public int ColumnCount { get; }
        public int RowIndex => TopRowIndex;
        public int ColumnIndex => LeftColumnIndex;
        public Worksheet Worksheet => sheet;
        public Cell this[int rowOffset, int columnOffset] => sheet.GetCell(TopRowIndex + rowOffset, LeftColumnIndex + columnOffset);
        public Cell this[int index] => this[index / Math.Max(1, ColumnCount), index % Math.Max(1, ColumnCount)];
        public CellValue Value => this[0, 0].Value;
        public IEnumerator<Cell> GetEnumerator() { for (int i = 0; i < RowCount * ColumnCount; i++) yield return this[i]; }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Worksheet
    {
        readonly Dictionary<long, object> cells = new Dictionary<long, object>();
        int top = -1, left = -1, bottom = -1, right = -1;
        internal Worksheet(string name, int index) { Name = name; Index = index; }
        public string Name { get; set; }
        public int Index { get; }
        public Cell this[int row, int column] => GetCell(row, column);
        /// <summary>
        /// Cells spans only rows and columns up to the last value set, with at least one of each,
        /// whereas in DevExpress Cells covers the whole worksheet.
        /// </summary>
        public Range Cells => new Range(this, 0, 0, Math.Max(1, bottom + 1), Math.Max(1, right + 1));
        public Range GetUsedRange() { return top < 0 ? new Range(this, 0, 0, 1, 1) : new Range(this, top, left, bottom - top + 1, right - left + 1); }
        public override string ToString() { return Name; }

        internal Cell GetCell(int row, int column) { cells.TryGetValue(((long)row << 20) | (uint)column, out var v); return new Cell(row, column, new CellValue(v)); }

        internal void Set(int row, int column, object value)
        {
            if (value == null || value is string s && s == "") return;
            cells[((long)row << 20) | (uint)column] = value;
            if (top < 0 || row < top) top = row;
            if (left < 0 || column < left) left = column;
            bottom = Math.Max(bottom, row);
            right = Math.Max(right, column);
        }

        internal DataTable ToTable()
        {
            var t = new DataTable(Name);
            var used = Cells;
            for (int c = 0; c < used.ColumnCount; c++) t.Columns.Add(ColumnName(c + 1));
            for (int r = 0; r < used.RowCount; r++) t.Rows.Add(Enumerable.Range(0, used.ColumnCount).Select(c => (object)GetCell(r, c).DisplayText).ToArray());
            return t;
        }

        static string ColumnName(int n) { string s = ""; while (n > 0) { n--; s = (char)('A' + n % 26) + s; n /= 26; } return s; }
    }

    public class WorksheetCollection : System.Collections.ObjectModel.Collection<Worksheet>
    {
        Worksheet active;
        public Worksheet this[string name] => this.FirstOrDefault(w => string.Equals(w.Name, name, StringComparison.OrdinalIgnoreCase));
        public Worksheet ActiveWorksheet { get { return active ?? this.FirstOrDefault(); } set { active = value; ActiveChanged?.Invoke(this, EventArgs.Empty); } }
        internal event EventHandler ActiveChanged;
    }

    /// <summary>A workbook: its sheets and cell values.</summary>
    public interface IWorkbook
    {
        WorksheetCollection Worksheets { get; }
        bool LoadDocument(Stream stream, DocumentFormat format);
        bool LoadDocument(string fileName);
        event EventHandler DocumentLoaded;
    }

    /// <summary>Reads xlsx/xlsm/xltx through ClosedXML and CSV/text itself.</summary>
    public class Workbook : IWorkbook, IDisposable
    {
        public WorksheetCollection Worksheets { get; } = new WorksheetCollection();
        public event EventHandler DocumentLoaded;

        public bool LoadDocument(string fileName)
        {
            string ext = Path.GetExtension(fileName).ToLowerInvariant();
            var format = ext == ".csv" ? DocumentFormat.Csv : ext == ".txt" ? DocumentFormat.Text : ext == ".xls" ? DocumentFormat.Xls : DocumentFormat.Xlsx;
            using (var fs = File.OpenRead(fileName)) return LoadDocument(fs, format);
        }

        public bool LoadDocument(Stream stream, DocumentFormat format)
        {
            Worksheets.Clear();
            Worksheets.ActiveWorksheet = null;
            // A .xls or .xlt stream throws NotSupportedException in this stub, whereas DevExpress
            // reads the binary Excel formats.
            if (format == DocumentFormat.Csv || format == DocumentFormat.Text) Worksheets.Add(ReadText(stream, format == DocumentFormat.Csv ? ',' : '\t'));
            else if (format == DocumentFormat.Xls || format == DocumentFormat.Xlt)
                throw new NotSupportedException("The binary Excel 97-2003 format (.xls) cannot be opened here; save the file as .xlsx.");
            else
            {
                using (var wb = new ClosedXML.Excel.XLWorkbook(stream))
                    foreach (var ws in wb.Worksheets)
                    {
                        var sheet = new Worksheet(ws.Name, Worksheets.Count);
                        foreach (var c in ws.CellsUsed())
                        {
                            object v = c.Value;
                            if (v is string || v is double || v is bool || v is DateTime) sheet.Set(c.Address.RowNumber - 1, c.Address.ColumnNumber - 1, v);
                            else if (v is TimeSpan ts) sheet.Set(c.Address.RowNumber - 1, c.Address.ColumnNumber - 1, ts.TotalDays);
                            else if (v != null) sheet.Set(c.Address.RowNumber - 1, c.Address.ColumnNumber - 1, Convert.ToString(v));
                        }
                        Worksheets.Add(sheet);
                    }
            }
            DocumentLoaded?.Invoke(this, EventArgs.Empty);
            // This stub never returns false: it either loads and returns true or lets the
            // exception propagate, whereas DevExpress reports a failed load through the returned
            // value.
            return true;
        }

        static Worksheet ReadText(Stream stream, char sep)
        {
            var sheet = new Worksheet("Sheet1", 0);
            var lines = new StreamReader(stream, Encoding.UTF8).ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            for (int r = 0; r < lines.Length; r++)
            {
                var cells = Split(lines[r], sep);
                for (int c = 0; c < cells.Length; c++)
                    sheet.Set(r, c, double.TryParse(cells[c], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out double d) ? (object)d : cells[c]);
            }
            return sheet;
        }

        static string[] Split(string line, char sep)
        {
            var cells = new List<string>();
            var sb = new StringBuilder();
            bool q = false;
            for (int i = 0; i < line.Length; i++)
            {
                char ch = line[i];
                if (q) { if (ch == '"' && i + 1 < line.Length && line[i + 1] == '"') { sb.Append('"'); i++; } else if (ch == '"') q = false; else sb.Append(ch); }
                else if (ch == '"') q = true;
                else if (ch == sep) { cells.Add(sb.ToString()); sb.Clear(); }
                else sb.Append(ch);
            }
            cells.Add(sb.ToString());
            return cells.ToArray();
        }

        /// <summary>
        /// Dispose does nothing in this stub, whereas the DevExpress Workbook releases the document
        /// it holds.
        /// </summary>
        public void Dispose() { }
    }
}

namespace DevExpress.XtraSpreadsheet
{
    public class SpreadsheetControl : Control
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        public SpreadsheetControl()
        {
            var wb = new DevExpress.Spreadsheet.Workbook();
            wb.DocumentLoaded += (s, e) => ShowSheets();
            wb.Worksheets.ActiveChanged += (s, e) => { foreach (TabPage p in tabs.TabPages) if (p.Tag == wb.Worksheets.ActiveWorksheet) tabs.SelectedTab = p; };
            tabs.SelectedIndexChanged += (s, e) => { if (tabs.SelectedTab?.Tag is DevExpress.Spreadsheet.Worksheet w && w != wb.Worksheets.ActiveWorksheet) wb.Worksheets.ActiveWorksheet = w; };
            Document = wb;
            Controls.Add(tabs);
        }

        public DevExpress.Spreadsheet.IWorkbook Document { get; }
        public DevExpress.Spreadsheet.Worksheet ActiveWorksheet => Document.Worksheets.ActiveWorksheet;
        /// <summary>
        /// Setting ReadOnly has no effect in this stub, because every grid built by ShowSheets is
        /// read-only, whereas DevExpress allows editing when ReadOnly is false.
        /// </summary>
        public bool ReadOnly { get; set; } = true;
        /// <summary>
        /// Options is a bare object in this stub, with none of the settings the DevExpress
        /// SpreadsheetControl exposes.
        /// </summary>
        public object Options { get; } = new object();
        public bool LoadDocument(string fileName) { return Document.LoadDocument(fileName); }
        public bool LoadDocument(Stream stream, DevExpress.Spreadsheet.DocumentFormat format) { return Document.LoadDocument(stream, format); }

        void ShowSheets()
        {
            tabs.TabPages.Clear();
            foreach (var sheet in Document.Worksheets)
            {
                var page = new TabPage(sheet.Name) { Tag = sheet };
                page.Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = sheet.ToTable(), ReadOnly = true, AllowUserToAddRows = false, RowHeadersWidth = 50 });
                tabs.TabPages.Add(page);
            }
        }
    }
}
