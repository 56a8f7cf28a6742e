// Stand-in for DevExpress (XtraReports): XtraReport, its bands and XR controls, parameters and bindings. A report renders
// its data as a plain table (title, header lines, headings, rows, totals) for preview, printing and export.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.Parameters
{
    /// <summary>
    /// Imitates the XtraReports object model (parameters, bands, controls, bindings, summaries) so
    /// that report code can run without the library. Every preview, print and export goes through a
    /// TableDocument that the internal ReportRender builds by walking a report's bands. While
    /// building, it raises BeforePrint on the report and on each control. It sets the current row
    /// before each detail row. It then appends sections for detail reports and subreports.
    /// </summary>
    public class Parameter : Component
    {
        public Parameter() { }
        public string Name { get; set; } = "";
        public string Description { get; set; } = "";
        public Type Type { get; set; } = typeof(string);
        public object Value { get; set; }
        public bool Visible { get; set; } = true;
        public bool MultiValue { get; set; }
        public bool AllowNull { get; set; }
        public object ValueInfo { get; set; }
        public object LookUpSettings { get; set; }
    }

    public class ParameterCollection : Collection<Parameter>
    {
        public Parameter this[string name] { get { foreach (var p in this) if (string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)) return p; return null; } }
        public void AddRange(Parameter[] items) { foreach (var p in items) Add(p); }
    }
}

namespace DevExpress.XtraReports.UI
{
    public enum SummaryRunning { None, Group, Page, Report }
    public enum SummaryFunc { Avg, Count, Max, Min, Sum, RecordNumber, Percentage, DCount, DSum, DAvg, Median, Var, StdDev, RunningSum }
    public enum BandKind { Detail, PageHeader, PageFooter, ReportHeader, ReportFooter, GroupHeader, GroupFooter, TopMargin, BottomMargin, DetailReport, SubBand }
    public enum XRColumnSortOrder { None, Ascending, Descending }
    public enum PageBreak { None, BeforeBand, AfterBand, BeforeBandExceptFirstEntry, AfterBandExceptLastEntry }
    public enum GroupUnion { None, WholePage, WithFirstDetail }

    public class XRSummary
    {
        public XRSummary() { }
        public XRSummary(SummaryRunning running, SummaryFunc func, string formatString) { Running = running; Func = func; FormatString = formatString; }
        /// <summary>
        /// This stub gives a footer summary whose Running is not None the rows of its whole report
        /// or detail report, whereas XtraReports restarts Group and Page summaries for each group
        /// or page. Median, Var, StdDev, Percentage and RecordNumber give the plain sum, and DCount
        /// counts duplicates.
        /// </summary>
        public SummaryRunning Running { get; set; }
        public SummaryFunc Func { get; set; }
        public string FormatString { get; set; }
        public bool IgnoreNullValues { get; set; }
    }

    public class ExpressionBinding
    {
        public ExpressionBinding() { }
        public ExpressionBinding(string propertyName, string expression) : this("BeforePrint", propertyName, expression) { }
        public ExpressionBinding(string eventName, string propertyName, string expression) { EventName = eventName; PropertyName = propertyName; Expression = expression; }
        public string EventName { get; set; } = "BeforePrint";
        public string PropertyName { get; set; } = "Text";
        public string Expression { get; set; } = "";
    }

    public class ExpressionBindingCollection : Collection<ExpressionBinding>
    {
        public void AddRange(ExpressionBinding[] items) { foreach (var b in items) Add(b); }
    }

    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember) : this(propertyName, dataSource, dataMember, "") { }
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        { PropertyName = propertyName; DataSource = dataSource; DataMember = dataMember ?? ""; FormatString = formatString ?? ""; }
        public string PropertyName { get; }
        public object DataSource { get; }
        public string DataMember { get; }
        public string FormatString { get; set; }
    }

    public class XRBindingCollection : Collection<XRBinding>
    {
        public XRBinding this[string propertyName] { get { foreach (var b in this) if (b.PropertyName == propertyName) return b; return null; } }
        public XRBinding Add(string propertyName, object dataSource, string dataMember) { return Add(propertyName, dataSource, dataMember, ""); }
        public XRBinding Add(string propertyName, object dataSource, string dataMember, string formatString)
        { var b = new XRBinding(propertyName, dataSource, dataMember, formatString); Add(b); return b; }
        public void AddRange(XRBinding[] items) { foreach (var b in items) Add(b); }
    }

    public class XRControlCollection : Collection<XRControl>
    {
        readonly XRControl owner;
        public XRControlCollection(XRControl owner) { this.owner = owner; }
        public XRControl this[string name] { get { foreach (var c in this) if (c.Name == name) return c; return null; } }
        public void AddRange(XRControl[] items) { foreach (var c in items) Add(c); }
        protected override void InsertItem(int index, XRControl item) { item.Parent = owner; base.InsertItem(index, item); }
    }

    /// <summary>A report element: its text comes from Text, a DataBindings entry or an ExpressionBindings entry.</summary>
    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
        public bool UseBackColor { get; set; } = true;
        public bool UseBorders { get; set; } = true;
        public bool UseBorderColor { get; set; } = true;
        public bool UseBorderWidth { get; set; } = true;
        public bool UseBorderDashStyle { get; set; } = true;
        public bool UsePadding { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
    }

    public class XRControlStyle : Component
    {
        public string Name { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public BorderSide Borders { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
    }

    public class XRControlStyleSheet : Collection<XRControlStyle>
    {
        public void AddRange(XRControlStyle[] items) { foreach (var s in items) Add(s); }
    }

    public class XRControlStyles
    {
        public XRControlStyle EvenStyle { get; set; }
        public XRControlStyle OddStyle { get; set; }
        public XRControlStyle Style { get; set; }
    }

    /// <summary>A field computed from an expression over the row; bindings name it like a data field.</summary>
    public class CalculatedField : Component
    {
        public CalculatedField() { }
        public CalculatedField(object dataSource, string dataMember) { DataSource = dataSource; DataMember = dataMember; }
        public string Name { get; set; } = "";
        public string Expression { get; set; } = "";
        public string DisplayName { get; set; }
        public FieldType FieldType { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
    }

    public enum FieldType { None, Boolean, Byte, DateTime, Decimal, Double, Int16, Int32, Float, String, Guid, TimeSpan }

    public class CalculatedFieldCollection : Collection<CalculatedField>
    {
        public CalculatedField this[string name] { get { foreach (var f in this) if (string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)) return f; return null; } }
        public void AddRange(CalculatedField[] items) { foreach (var f in items) Add(f); }
    }

    public class XRControl : Component, ISupportInitialize
    {
        public XRControl() { Controls = new XRControlCollection(this); }
        public StylePriority StylePriority { get; } = new StylePriority();
        public XRControlStyles Styles { get; } = new XRControlStyles();
        public string EvenStyleName { get; set; }
        public string OddStyleName { get; set; }
        public bool AnchorVertical { get; set; }
        public bool AnchorHorizontal { get; set; }
        public bool ProcessDuplicatesMode { get; set; }
        public bool ProcessNullValues { get; set; }
        public string Name { get; set; } = "";
        public virtual string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public XRControl Parent { get; internal set; }
        public XRControlCollection Controls { get; }
        public ExpressionBindingCollection ExpressionBindings { get; } = new ExpressionBindingCollection();
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        public XRSummary Summary { get; set; } = new XRSummary();
        public string TextFormatString { get; set; } = "";
        public string NullValueText { get; set; } = "";
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public float BorderWidth { get; set; }
        public BorderSide Borders { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public PaddingInfo Padding { get; set; }
        public string StyleName { get; set; }
        public float Dpi { get; set; } = 100f;
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public bool Multiline { get; set; }
        public bool WordWrap { get; set; } = true;
        public bool KeepTogether { get; set; }
        public bool AutoWidth { get; set; }
        public float WidthF { get; set; } = 100f;
        public float HeightF { get; set; } = 23f;
        public float LeftF { get { return LocationF.X; } set { LocationF = new PointF(value, LocationF.Y); } }
        public float TopF { get { return LocationF.Y; } set { LocationF = new PointF(LocationF.X, value); } }
        public PointF LocationF { get; set; }
        public DevExpress.Utils.PointFloat LocationFloat { get { return LocationF; } set { LocationF = value; } }
        public SizeF SizeF { get { return new SizeF(WidthF, HeightF); } set { WidthF = value.Width; HeightF = value.Height; } }
        public RectangleF BoundsF { get { return new RectangleF(LocationF, SizeF); } set { LocationF = value.Location; SizeF = value.Size; } }
        public int Width { get { return (int)WidthF; } set { WidthF = value; } }
        public int Height { get { return (int)HeightF; } set { HeightF = value; } }
        public XtraReport RootReport { get { XRControl c = this; while (c.Parent != null) c = c.Parent; return c as XtraReport; } }
        public Band Band { get { XRControl c = Parent; while (c != null && !(c is Band)) c = c.Parent; return c as Band; } }
        public XtraReport Report => RootReport;

        public event PrintEventHandler BeforePrint;
        public event EventHandler AfterPrint;
        internal void RaiseBeforePrint(PrintEventArgs e) { BeforePrint?.Invoke(this, e); }
        internal void RaiseAfterPrint() { AfterPrint?.Invoke(this, EventArgs.Empty); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XRLabel : XRControl
    {
        public bool AllowMarkupText { get; set; }
        public float Angle { get; set; }
        public string Process { get; set; }
    }

    public class XRTableCell : XRLabel
    {
        public double Weight { get; set; } = 1d;
        public int RowSpan { get; set; } = 1;
    }

    public class XRTableRow : XRControl
    {
        public XRControlCollection Cells => Controls;
        public double Weight { get; set; } = 1d;
    }

    public class XRTable : XRControl
    {
        public XRControlCollection Rows => Controls;
        /// <summary>
        /// Does nothing in this stub, whereas XtraReports resizes the table to fit its rows and
        /// cells.
        /// </summary>
        public void AdjustSize() { }
    }

    public class XRLine : XRControl { public float LineWidth { get; set; } = 1; public LineDirection LineDirection { get; set; } public DashStyle LineStyle { get; set; } }
    public enum LineDirection { Horizontal, Vertical, Slant, BackSlant }
    public enum DashStyle { Solid, Dash, Dot, DashDot, DashDotDot }
    public class XRPanel : XRControl { }
    public class XRPageBreak : XRControl { }
    public class XRShape : XRControl { }
    public class XRRichText : XRLabel { public string Rtf { get; set; } public string Html { get; set; } }
    public class XRCheckBox : XRLabel { public bool Checked { get; set; } public CheckState CheckState { get; set; } }
    public enum CheckState { Unchecked, Checked, Indeterminate }
    public class XRPictureBox : XRControl { public Image Image { get; set; } public string ImageUrl { get; set; } public ImageSizeMode Sizing { get; set; } public object ImageSource { get; set; } }
    public class XRBarCode : XRLabel { public DevExpress.XtraPrinting.BarCode.BarCodeGeneratorBase Symbology { get; set; } public bool ShowText { get; set; } = true; public float Module { get; set; } = 2; public bool AutoModule { get; set; } }
    /// <summary>
    /// Only the DateTime, UserName and None kinds give text here. Page numbers and other kinds
    /// print as empty text, unlike XtraReports, which fills them in for each page.
    /// </summary>
    public class XRPageInfo : XRLabel { public PageInfo PageInfo { get; set; } public string Format { get; set; } public int StartPageNumber { get; set; } = 1; }
    public class XRSubreport : XRControl { public XtraReport ReportSource { get; set; } public string ReportSourceUrl { get; set; } }

    public class GroupField
    {
        public GroupField() { }
        public GroupField(string fieldName) : this(fieldName, XRColumnSortOrder.Ascending) { }
        public GroupField(string fieldName, XRColumnSortOrder sortOrder) { FieldName = fieldName; SortOrder = sortOrder; }
        public string FieldName { get; set; }
        public XRColumnSortOrder SortOrder { get; set; } = XRColumnSortOrder.Ascending;
    }

    public class GroupFieldCollection : Collection<GroupField>
    {
        public void AddRange(GroupField[] items) { foreach (var f in items) Add(f); }
    }

    public class Band : XRControl
    {
        public BandCollection Bands { get; }
        public Band() { Bands = new BandCollection(this); }
        public virtual BandKind BandKind => BandKind.Detail;
        public PageBreak PageBreak { get; set; }
        public bool KeepTogetherWithDetailReports { get; set; }
        public int Level { get; set; }
    }

    public class BandCollection : Collection<Band>
    {
        readonly XRControl owner;
        public BandCollection(XRControl owner) { this.owner = owner; }
        public Band this[BandKind kind] { get { foreach (var b in this) if (b.BandKind == kind) return b; return null; } }
        public Band this[string name] { get { foreach (var b in this) if (b.Name == name) return b; return null; } }
        public Band GetBandByType(Type type) { foreach (var b in this) if (type.IsInstanceOfType(b)) return b; return null; }
        public void AddRange(Band[] items) { foreach (var b in items) Add(b); }
        protected override void InsertItem(int index, Band item) { item.Parent = owner; base.InsertItem(index, item); }
    }

    /// <summary>
    /// The renderer never reads SortFields or SortOrder, so rows keep their source order, unlike
    /// XtraReports, which sorts them.
    /// </summary>
    public class DetailBand : Band { public override BandKind BandKind => BandKind.Detail; public XRColumnSortOrder SortOrder { get; set; } public GroupFieldCollection SortFields { get; } = new GroupFieldCollection(); }
    public class TopMarginBand : Band { public override BandKind BandKind => BandKind.TopMargin; }
    public class BottomMarginBand : Band { public override BandKind BandKind => BandKind.BottomMargin; }
    public class ReportHeaderBand : Band { public override BandKind BandKind => BandKind.ReportHeader; }
    public class ReportFooterBand : Band { public override BandKind BandKind => BandKind.ReportFooter; public bool PrintAtBottom { get; set; } }
    public class PageHeaderBand : Band { public override BandKind BandKind => BandKind.PageHeader; }
    public class PageFooterBand : Band { public override BandKind BandKind => BandKind.PageFooter; }
    /// <summary>
    /// GroupFields are not read, and no groups are formed. A group header's controls print once as
    /// header lines, where XtraReports repeats the group header and footer for each group.
    /// </summary>
    public class GroupHeaderBand : Band
    {
        public override BandKind BandKind => BandKind.GroupHeader;
        public GroupFieldCollection GroupFields { get; } = new GroupFieldCollection();
        public GroupUnion GroupUnion { get; set; }
        public bool RepeatEveryPage { get; set; }
    }
    public class GroupFooterBand : Band { public override BandKind BandKind => BandKind.GroupFooter; public GroupUnion GroupUnion { get; set; } }

    /// <summary>A band with its own data (DataSource, or DataMember naming a list property of the outer rows).</summary>
    public class XtraReportBase : Band
    {
        object currentRow;
        public object DataSource { get; set; }
        public string DataMember { get; set; } = "";
        public object DataAdapter { get; set; }
        /// <summary>
        /// Never applied in this stub, whereas XtraReports filters the data rows by this criteria
        /// string.
        /// </summary>
        public string FilterString { get; set; } = "";
        public object GetCurrentRow() { return currentRow; }
        public object GetCurrentColumnValue(string columnName) { return ReportRender.Field(currentRow, columnName); }
        public T GetCurrentColumnValue<T>(string columnName) { var v = GetCurrentColumnValue(columnName); return v == null || v is DBNull ? default(T) : (T)Convert.ChangeType(v, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T)); }
        public int CurrentRowIndex { get; internal set; } = -1;
        internal void SetCurrentRow(object row, int index) { currentRow = row; CurrentRowIndex = index; }
    }

    public class DetailReportBand : XtraReportBase { public override BandKind BandKind => BandKind.DetailReport; }

    public class XtraReport : XtraReportBase, IReport
    {
        TableDocument document;
        public XtraReport() { }
        public override BandKind BandKind => BandKind.Detail;
        public ParameterCollection Parameters { get; } = new ParameterCollection();
        public string DisplayName { get; set; } = "";
        public string ReportUnit { get; set; }
        public bool Landscape { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
        public string PaperName { get; set; }
        public Size PageSize { get; set; }
        public int PageWidth { get; set; } = 827;
        public int PageHeight { get; set; } = 1169;
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public string PrinterName { get; set; } = "";
        /// <summary>
        /// This stub never reads the flag, so no parameter prompt is shown. XtraReports asks for
        /// the visible parameters' values before building the document when it is true.
        /// </summary>
        public bool RequestParameters { get; set; } = true;
        public bool ShowPrintMarginsWarning { get; set; }
        public bool ShowPreviewMarginLines { get; set; }
        public string Version { get; set; }
        public XRControlStyleSheet StyleSheet { get; } = new XRControlStyleSheet();
        public object Watermark { get; set; }
        public object ExportOptions { get; set; } = new object();
        /// <summary>
        /// Returns a new object on each get, unlike XtraReports, where a report keeps one printing
        /// system.
        /// </summary>
        public PrintingSystemBase PrintingSystem => new PrintingSystemBase(this);
        public CalculatedFieldCollection CalculatedFields { get; } = new CalculatedFieldCollection();
        public event PrintEventHandler ReportBeforePrint;

        internal TableDocument GetDocument() { return document ?? ReportRender.Build(this); }
        public void CreateDocument() { document = ReportRender.Build(this); }
        /// <summary>
        /// The argument is ignored, and the document is always built at once on the calling thread.
        /// </summary>
        public void CreateDocument(bool buildPagesInBackground) { CreateDocument(); }

        public void ShowPreview() { TableDocument.ShowPreview(GetDocument(), false); }
        public void ShowPreviewDialog() { TableDocument.ShowPreview(GetDocument(), true); }
        /// <summary>
        /// The ribbon variants open the same plain preview window in this stub.
        /// </summary>
        public void ShowRibbonPreview() { ShowPreview(); }
        public void ShowRibbonPreviewDialog() { ShowPreviewDialog(); }
        public void Print() { TableDocument.Print(GetDocument(), PrinterName, false); }
        public void Print(string printerName) { TableDocument.Print(GetDocument(), printerName, false); }
        /// <summary>
        /// Always returns true here, unlike XtraReports, whose result tells whether printing went
        /// ahead.
        /// </summary>
        public bool? PrintDialog() { TableDocument.Print(GetDocument(), PrinterName, true); return true; }
        public void ExportToPdf(string path) { GetDocument().WritePdf(path); }
        public void ExportToPdf(Stream stream) { GetDocument().WritePdf(stream); }
        /// <summary>
        /// The export options are ignored in this stub.
        /// </summary>
        public void ExportToPdf(string path, object options) { ExportToPdf(path); }
        public void ExportToPdf(Stream stream, object options) { ExportToPdf(stream); }
        public void ExportToMht(string path) { GetDocument().WriteMht(path); }
        public void ExportToMht(Stream stream) { GetDocument().WriteMht(stream); }
        public void ExportToHtml(string path) { GetDocument().WriteHtml(path); }
        public void ExportToHtml(Stream stream) { GetDocument().WriteHtml(stream); }
        public void ExportToXlsx(string path) { GetDocument().WriteXlsx(path); }
        public void ExportToXlsx(Stream stream) { GetDocument().WriteXlsx(stream); }
        /// <summary>
        /// Uses the same writer as ExportToXlsx, whereas XtraReports writes the older XLS format.
        /// </summary>
        public void ExportToXls(string path) { GetDocument().WriteXlsx(path); }
        public void ExportToCsv(string path) { GetDocument().WriteCsv(path); }
        /// <summary>
        /// Uses the same writer as ExportToCsv, unlike XtraReports, which has a separate plain-text
        /// export.
        /// </summary>
        public void ExportToText(string path) { GetDocument().WriteCsv(path); }
        /// <summary>
        /// Writes the document's text lines to the file rather than an image of the pages as
        /// XtraReports does.
        /// </summary>
        public void ExportToImage(string path) { File.WriteAllLines(path, GetDocument().ToLines()); }
        internal void RaiseReportBeforePrint(PrintEventArgs e) { RaiseBeforePrint(e); ReportBeforePrint?.Invoke(this, e); }

        /// <summary>
        /// The file is never read and loadState is ignored. The result is an empty report named
        /// after the file, whereas XtraReports restores the saved report layout.
        /// </summary>
        public static XtraReport FromFile(string path, bool loadState) { return new XtraReport { Name = Path.GetFileNameWithoutExtension(path) }; }
        /// <summary>
        /// SaveLayout and LoadLayout do nothing in this stub, whereas XtraReports writes and reads
        /// the report's layout file.
        /// </summary>
        public void SaveLayout(string path) { }
        public void LoadLayout(string path) { }
    }

    public interface IReport
    {
    }

    /// <summary>Shows or prints a report.</summary>
    public class ReportPrintTool : IDisposable
    {
        public ReportPrintTool(IReport report) : this(report, true) { }
        public ReportPrintTool(IReport report, bool createDocument) { Report = (XtraReport)report; if (createDocument) Report.CreateDocument(); }
        public XtraReport Report { get; }
        public PrintingSystemBase PrintingSystem => Report.PrintingSystem;
        public bool AutoShowParametersPanel { get; set; }
        System.Windows.Forms.Form previewForm;
        /// <summary>The preview window: made on first use, so that callers may set it up before showing it.</summary>
        public System.Windows.Forms.Form PreviewForm { get { if (previewForm == null || previewForm.IsDisposed) previewForm = TableDocument.CreatePreviewForm(Report.GetDocument()); return previewForm; } }
        public System.Windows.Forms.Form PreviewRibbonForm => PreviewForm;
        public void ShowPreview() { PreviewForm.Show(); }
        public void ShowPreviewDialog() { using (var f = PreviewForm) { f.ShowDialog(); } }
        /// <summary>
        /// The lookAndFeel argument is ignored in both overloads.
        /// </summary>
        public void ShowPreview(object lookAndFeel) { ShowPreview(); }
        public void ShowPreviewDialog(object lookAndFeel) { ShowPreviewDialog(); }
        public void ShowRibbonPreview() { ShowPreview(); }
        public void ShowRibbonPreviewDialog() { ShowPreviewDialog(); }
        public void Print() { Report.Print(); }
        public void Print(string printerName) { Report.Print(printerName); }
        public bool? PrintDialog() { return Report.PrintDialog(); }
        public void Dispose() { }
    }

    /// <summary>Turns a report and its data into a TableDocument.</summary>
    internal static class ReportRender
    {
        class Col { public string Heading; public XRControl Control; public string Field; }

        public static TableDocument Build(XtraReport report)
        {
            var doc = new TableDocument { Landscape = report.Landscape };
            report.RaiseReportBeforePrint(new PrintEventArgs());
            var rows = Rows(report.DataSource, report.DataMember, null);
            doc.Title = !string.IsNullOrEmpty(report.DisplayName) ? report.DisplayName : !string.IsNullOrEmpty(report.Name) ? report.Name : report.GetType().Name;
            report.SetCurrentRow(rows.FirstOrDefault(), rows.Count > 0 ? 0 : -1);
            FillSection(doc, doc.Sections[0], report, report, rows, true);
            return doc;
        }

        static void FillSection(TableDocument doc, TableSection section, XtraReport report, XtraReportBase owner, List<object> rows, bool headerLines)
        {
            var detail = owner.Bands[BandKind.Detail];
            var cols = new List<Col>();
            if (detail != null && detail.Visible) foreach (var c in Leaves(detail)) if (c.Visible) cols.Add(new Col { Control = c, Field = BoundField(c) });
            var headerBands = owner.Bands.Where(b => b.Visible && (b.BandKind == BandKind.PageHeader || b.BandKind == BandKind.ReportHeader || b.BandKind == BandKind.GroupHeader)).ToList();
            // Headings: the cells of a header table row that has as many cells as the detail has columns; else the field names.
            // (or the unbound labels of a header band, left to right, when there are as many as columns).
            var headingRow = headerBands.SelectMany(b => b.Controls.OfType<XRTable>()).SelectMany(t => t.Rows).FirstOrDefault(r => r.Controls.Count == cols.Count && cols.Count > 0);
            List<XRControl> headingCells = headingRow?.Controls.ToList();
            if (headingCells == null && cols.Count > 0)
                headingCells = headerBands.Select(b => b.Controls.Where(c => c is XRLabel && c.ExpressionBindings.Count == 0 && c.DataBindings.Count == 0).OrderBy(c => c.LeftF).ToList())
                    .FirstOrDefault(l => l.Count == cols.Count);
            for (int i = 0; i < cols.Count; i++)
                cols[i].Heading = headingCells != null ? headingCells[i].Text : (cols[i].Field ?? cols[i].Control.Name);
            if (cols.Count == 0 && rows.Count > 0)
                foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(rows[0]))
                    if (p.IsBrowsable && !typeof(IList).IsAssignableFrom(p.PropertyType) && p.PropertyType != typeof(byte[])) cols.Add(new Col { Heading = p.DisplayName, Field = p.Name });
            section.Headings.AddRange(cols.Select(c => c.Heading));

            if (headerLines)
                foreach (var b in headerBands)
                    foreach (var c in Leaves(b))
                        if (c.Visible && (headingCells == null || !headingCells.Contains(c)))
                        {
                            string t = Text(c, report, owner.GetCurrentRow(), null);
                            if (!string.IsNullOrWhiteSpace(t)) doc.HeaderLines.Add(t);
                        }

            for (int i = 0; i < rows.Count; i++)
            {
                owner.SetCurrentRow(rows[i], i);
                detail?.RaiseBeforePrint(new PrintEventArgs());
                section.Rows.Add(cols.Select(c => c.Control == null ? Format(Field(rows[i], c.Field), "") : c.Control.Visible ? Text(c.Control, report, rows[i], null) : "").ToArray());
            }

            // Totals: footer controls; a summary goes under the column of its field, other texts after the table.
            var footers = owner.Bands.Where(b => b.Visible && (b.BandKind == BandKind.ReportFooter || b.BandKind == BandKind.GroupFooter)).ToList();
            var totals = new string[cols.Count];
            var extra = new List<string>();
            foreach (var b in footers)
                foreach (var c in Leaves(b))
                {
                    if (!c.Visible) continue;
                    string t = Text(c, report, rows.LastOrDefault(), rows);
                    if (string.IsNullOrWhiteSpace(t)) continue;
                    string f = AggregateField(c) ?? BoundField(c);
                    int idx = f == null ? -1 : cols.FindIndex(x => string.Equals(x.Field, f, StringComparison.OrdinalIgnoreCase));
                    if (idx >= 0 && string.IsNullOrEmpty(totals[idx])) totals[idx] = t; else extra.Add(t);
                }
            if (totals.Any(t => !string.IsNullOrEmpty(t))) section.Totals = totals;
            if (extra.Count > 0) doc.Sections.Add(new TableSection { Headings = { string.Join("   ", extra) } });

            // A band of its own data prints once; a band of a list of the outer rows prints each row's list under that row's caption.
            foreach (var sub in owner.Bands.OfType<DetailReportBand>())
            {
                if (!sub.Visible) continue;
                void Add(string Caption, List<object> SubRows)
                {
                    var s = new TableSection { Caption = Caption };
                    doc.Sections.Add(s);
                    FillSection(doc, s, report, sub, SubRows, false);
                }
                if (sub.DataSource != null)
                    Add(sub.Name, Rows(sub.DataSource, sub.DataMember, null));
                else
                    for (int i = 0; i < rows.Count; i++)
                        Add(sub.Name + ": " + section.Rows[i].FirstOrDefault(), Rows(Field(rows[i], sub.DataMember), "", null));
            }
            foreach (var sr in AllControls(owner).OfType<XRSubreport>())
                if (sr.Visible && sr.ReportSource != null)
                {
                    var d = Build(sr.ReportSource);
                    doc.Sections.AddRange(d.Sections);
                }
        }

        static IEnumerable<XRControl> AllControls(XRControl c)
        {
            foreach (var x in c.Controls) { yield return x; foreach (var y in AllControls(x)) yield return y; }
            if (c is Band b && !(c is XtraReportBase)) foreach (var x in b.Bands) foreach (var y in AllControls(x)) yield return y;
        }

        // The controls that show text, in reading order (tables by cells, panels by their controls).
        static IEnumerable<XRControl> Leaves(XRControl band)
        {
            foreach (var c in band.Controls.OrderBy(x => Math.Round(x.TopF / 5)).ThenBy(x => x.LeftF))
            {
                if (c is XRLine || c is XRPictureBox || c is XRPageBreak || c is XRShape || c is XRSubreport) continue;
                if (c is XRTable || c is XRTableRow || c is XRPanel) { foreach (var x in Leaves(c)) yield return x; }
                else yield return c;
            }
        }

        static string BoundField(XRControl c)
        {
            var eb = c.ExpressionBindings.FirstOrDefault(b => b.PropertyName == "Text");
            if (eb != null) { var m = Regex.Match(eb.Expression ?? "", @"^\s*\[([^\]]+)\]\s*$"); return m.Success ? m.Groups[1].Value : null; }
            var db = c.DataBindings["Text"];
            return db == null ? null : LastPart(db.DataMember);
        }

        static string AggregateField(XRControl c)
        {
            var eb = c.ExpressionBindings.FirstOrDefault(b => b.PropertyName == "Text");
            if (eb != null) { var m = Regex.Match(eb.Expression ?? "", @"sum\w+\(\s*\[([^\]]+)\]\s*\)", RegexOptions.IgnoreCase); return m.Success ? m.Groups[1].Value : null; }
            return null;
        }

        static string LastPart(string member) { if (string.IsNullOrEmpty(member)) return null; int i = member.LastIndexOf('.'); return i < 0 ? member : member.Substring(i + 1); }

        /// <summary>The text a control shows for a row (allRows: the rows a summary runs over).</summary>
        static string Text(XRControl c, XtraReport report, object row, List<object> allRows)
        {
            var e = new PrintEventArgs();
            c.RaiseBeforePrint(e);
            if (e.Cancel) return "";
            string fmt = c.TextFormatString;
            var eb = c.ExpressionBindings.FirstOrDefault(b => b.PropertyName == "Text");
            if (eb != null) return Format(Eval(eb.Expression, report, row, allRows), fmt);
            var db = c.DataBindings["Text"];
            if (db != null)
            {
                object v;
                if (allRows != null && c.Summary != null && c.Summary.Running != SummaryRunning.None)
                {
                    v = Aggregate(c.Summary.Func.ToString(), allRows.Select(r => Field(r, LastPart(db.DataMember))).ToList());
                    fmt = c.Summary.FormatString ?? db.FormatString;
                }
                else v = ParamOrField(db.DataMember, report, row);
                return Format(v, string.IsNullOrEmpty(db.FormatString) ? fmt : db.FormatString);
            }
            if (c is XRPageInfo pi) return pi.PageInfo == PageInfo.DateTime ? Format(DateTime.Now, pi.Format ?? pi.TextFormatString) : pi.PageInfo == PageInfo.UserName ? Environment.UserName : pi.PageInfo == PageInfo.None ? c.Text : "";
            if (c is XRCheckBox cb) return cb.Checked ? "[x] " + c.Text : "[ ] " + c.Text;
            // Text with embedded [Field] / [Parameters.X] references.
            return Regex.Replace(c.Text ?? "", @"\[([^\]]+)\]", m => { var v = ParamOrField(m.Groups[1].Value, report, row); return v == null ? m.Value : Format(v, ""); });
        }

        static object ParamOrField(string name, XtraReport report, object row)
        {
            if (name == null) return null;
            if (name.StartsWith("Parameters.", StringComparison.OrdinalIgnoreCase)) return report.Parameters[name.Substring(11)]?.Value;
            if (name.StartsWith("?")) return report.Parameters[name.Substring(1)]?.Value;
            var cf = report.CalculatedFields[name] ?? (name.Contains(".") ? report.CalculatedFields[LastPart(name)] : null);
            if (cf != null) return Eval(cf.Expression, report, row, null);
            var v = Field(row, name);
            if (v == null && name.Contains(".")) v = Field(row, LastPart(name));
            return v;
        }

        public static object Field(object row, string path)
        {
            if (row == null || string.IsNullOrEmpty(path)) return null;
            object v = row;
            foreach (var part in path.Split('.'))
            {
                if (v == null || v is DBNull) return null;
                var p = TypeDescriptor.GetProperties(v).Find(part, true);
                if (p == null) return null;
                v = p.GetValue(v);
            }
            return v is DBNull ? null : v;
        }

        static object Aggregate(string func, List<object> vals)
        {
            vals = vals.Where(v => v != null && !(v is DBNull)).ToList();
            func = func.ToLowerInvariant();
            if (func.EndsWith("count")) return vals.Count;
            if (func.EndsWith("max")) return vals.Count == 0 ? null : vals.Max(v => v as IComparable);
            if (func.EndsWith("min")) return vals.Count == 0 ? null : vals.Min(v => v as IComparable);
            decimal sum = 0; int n = 0;
            foreach (var v in vals) try { sum += Convert.ToDecimal(v); n++; } catch (Exception ex) when (ex is FormatException || ex is InvalidCastException) { }
            if (func.EndsWith("avg") || func.EndsWith("average")) return n == 0 ? 0m : sum / n;
            return sum;
        }

        /// <summary>Evaluates a binding expression: fields, ?parameters, FormatString(), sumXxx() aggregates and the
        /// arithmetic, comparison and Iif forms that the DataColumn expression language shares.</summary>
        static object Eval(string expr, XtraReport report, object row, List<object> allRows)
        {
            expr = (expr ?? "").Trim();
            var single = Regex.Match(expr, @"^\[([^\]]+)\]$");
            if (single.Success) return ParamOrField(single.Groups[1].Value, report, row);
            var prm = Regex.Match(expr, @"^\?(\w+)$");
            if (prm.Success) return report.Parameters[prm.Groups[1].Value]?.Value;
            var fs = Regex.Match(expr, @"^FormatString\(\s*'((?:[^']|'')*)'\s*,(.*)\)$", RegexOptions.Singleline);
            if (fs.Success)
            {
                var args = fs.Groups[2].Value.Split(',').Select(a => Eval(a, report, row, allRows)).ToArray();
                try { return string.Format(fs.Groups[1].Value.Replace("''", "'"), args); } catch (FormatException) { return string.Join(" ", args); }
            }
            var agg = Regex.Match(expr, @"^sum(\w+)\(\s*\[([^\]]+)\]\s*\)$", RegexOptions.IgnoreCase);
            if (agg.Success) return Aggregate(agg.Groups[1].Value, (allRows ?? new List<object> { row }).Select(r => Field(r, agg.Groups[2].Value)).ToList());
            string e = Regex.Replace(expr, @"\[([^\]]+)\]|\?(\w+)", m => Literal(m.Groups[1].Success ? ParamOrField(m.Groups[1].Value, report, row) : report.Parameters[m.Groups[2].Value]?.Value));
            e = Regex.Replace(e, @"(?i)\bIif\(", "IIF(");
            try
            {
                var t = new DataTable { Locale = CultureInfo.InvariantCulture };
                t.Columns.Add("x", typeof(object), e);
                t.Rows.Add(t.NewRow());
                var v = t.Rows[0]["x"];
                return v is DBNull ? null : v;
            }
            catch (Exception ex) when (ex is EvaluateException || ex is SyntaxErrorException || ex is InvalidCastException || ex is FormatException) { return null; }
        }

        static string Literal(object v)
        {
            if (v == null || v is DBNull) return "NULL";
            if (v is string s) return "'" + s.Replace("'", "''") + "'";
            if (v is DateTime d) return "#" + d.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            if (v is bool b) return b ? "true" : "false";
            if (v is IFormattable f) return f.ToString(null, CultureInfo.InvariantCulture);
            return "'" + v.ToString().Replace("'", "''") + "'";
        }

        static string Format(object v, string fmt)
        {
            if (v == null || v is DBNull) return "";
            if (string.IsNullOrEmpty(fmt)) return v is DateTime d && d.TimeOfDay == TimeSpan.Zero ? d.ToShortDateString() : Convert.ToString(v, CultureInfo.CurrentCulture);
            try { return fmt.Contains("{") ? string.Format(fmt, v) : v is IFormattable f ? f.ToString(fmt, CultureInfo.CurrentCulture) : v.ToString(); }
            catch (FormatException) { return v.ToString(); }
        }

        public static List<object> Rows(object dataSource, string dataMember, object unused)
        {
            if (dataSource == null) return new List<object>();
            object list;
            try { list = System.Windows.Forms.ListBindingHelper.GetList(dataSource, string.IsNullOrEmpty(dataMember) ? null : dataMember); }
            catch (ArgumentException) { list = System.Windows.Forms.ListBindingHelper.GetList(dataSource); }
            if (list is string) return new List<object> { list };
            if (list is IEnumerable en) return en.Cast<object>().ToList();
            return list == null ? new List<object>() : new List<object> { list };
        }
    }
}
