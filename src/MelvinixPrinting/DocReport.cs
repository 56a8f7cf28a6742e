using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MelvinixPrinting
{
    /// <summary>One printed line of a document: item, description, quantity, price, discount and total.</summary>
    public class DocLine
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public double Qty { get; set; }
        public double Price { get; set; }
        public double Discount { get; set; }
        public double Total { get; set; }
    }

    /// <summary>A report of the list its screen puts in bsData (all its columns, unless Columns names them).</summary>
    public class ListReport : DocReport
    {
        public BindingSource bsData = new BindingSource();

        public ListReport(string title, params string[] parameters) : base(title, parameters)
        {
            DataSource = bsData;
        }
    }

    /// <summary>
    /// A report built in code: header lines (title, company, document number, party, address), a table of rows
    /// (the columns named by Columns), and total lines under it. Text may name parameters as [Parameters.Name].
    /// The document classes fill it from the database; the list reports bind it to what their screens pass.
    /// </summary>
    public class DocReport : XtraReport
    {
        public const string Money = "0.00";
        readonly ReportHeaderBand header = new ReportHeaderBand();
        readonly PageHeaderBand headings = new PageHeaderBand();
        readonly DetailBand detail = new DetailBand();

        public DocReport() : this("") { }

        /// <summary>A report with its title and the (hidden) parameters its callers set by name.</summary>
        public DocReport(string title, params string[] parameters)
        {
            DisplayName = title;
            Name = GetType().Name;
            Bands.AddRange(new Band[] { header, headings, detail });
            foreach (string p in parameters) Parameters.Add(new Parameter { Name = p, Visible = false, Type = typeof(object) });
        }

        /// <summary>Adds header lines (blank ones are skipped).</summary>
        public DocReport Lines(params string[] lines)
        {
            foreach (string l in lines.Where(x => !string.IsNullOrWhiteSpace(x))) header.Controls.Add(new XRLabel { Text = l.Trim(), TopF = header.Controls.Count * 25 });
            return this;
        }

        /// <summary>The table's columns, each "Field:Heading" or "Field:Heading:format" (format like 0.00).</summary>
        public DocReport Columns(params string[] columns)
        {
            AddColumns(headings, detail, columns);
            return this;
        }

        /// <summary>Adds totals under the table ("Label", value pairs, values as money), as a table of their own.</summary>
        public DocReport Totals(params object[] labelValuePairs)
        {
            if (totals == null) Section("", totals = new List<TotalLine>(), "Label:Totals", "Value:Amount");
            for (int i = 0; i + 1 < labelValuePairs.Length; i += 2)
                totals.Add(new TotalLine { Label = labelValuePairs[i].ToString(), Value = Amount(labelValuePairs[i + 1]) });
            return this;
        }

        public class TotalLine
        {
            public string Label { get; set; }
            public string Value { get; set; }
        }

        List<TotalLine> totals;

        /// <summary>Adds text lines (notes, signature lines) to the document's heading.</summary>
        public DocReport Note(params string[] texts)
        {
            return Lines(texts);
        }

        /// <summary>A further table below the first, bound to its own data.</summary>
        public DetailReportBand Section(string caption, object dataSource, params string[] columns)
        {
            return Nested(this, caption, dataSource, "", columns);
        }

        /// <summary>A table inside another band: its rows are the dataMember list of each row of the parent (or dataSource).</summary>
        public static DetailReportBand Nested(Band parent, string caption, object dataSource, string dataMember, params string[] columns)
        {
            DetailReportBand band = new DetailReportBand { Name = caption, DataSource = dataSource, DataMember = dataMember };
            GroupHeaderBand head = new GroupHeaderBand();
            DetailBand rows = new DetailBand();
            band.Bands.AddRange(new Band[] { head, rows });
            AddColumns(head, rows, columns);
            parent.Bands.Add(band);
            return band;
        }

        static void AddColumns(Band headBand, Band rowBand, string[] columns)
        {
            XRTableRow head = new XRTableRow(), row = new XRTableRow();
            foreach (string c in columns)
            {
                string[] p = c.Split(':');
                head.Cells.Add(new XRTableCell { Text = p.Length > 1 ? p[1] : p[0] });
                XRTableCell cell = new XRTableCell();
                cell.DataBindings.Add("Text", null, p[0], p.Length > 2 ? p[2] : "");
                row.Cells.Add(cell);
            }
            XRTable ht = new XRTable(), rt = new XRTable();
            ht.Rows.Add(head);
            rt.Rows.Add(row);
            headBand.Controls.Add(ht);
            rowBand.Controls.Add(rt);
        }

        public static string Amount(object value)
        {
            if (value == null) return "";
            if (value is string s) return s;
            if (value is DateTime d) return d.ToString("yyyy/MM/dd");
            try { return Convert.ToDouble(value).ToString(Money, CultureInfo.CurrentCulture); }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException) { return value.ToString(); }
        }

        public static string Date(DateTime? value) { return value.HasValue ? value.Value.ToString("yyyy/MM/dd") : ""; }

        /// <summary>The address lines that are filled, joined on one line.</summary>
        public static string Address(params string[] parts)
        {
            return string.Join(", ", parts.Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.Trim()));
        }

        /// <summary>The company heading: its trading name, and with UseAddress2 the branch (warehouse) the document is from.</summary>
        public static string[] Company(bool UseAddress2, string Warehouse)
        {
            return new[] { MelvinixDataLib.FinancialDLLinq.GetTradingName(), UseAddress2 && !string.IsNullOrWhiteSpace(Warehouse) ? "Branch: " + Warehouse.Trim() : "" };
        }

        /// <summary>The customer's number, name and address from the customer record.</summary>
        public static string[] Customer(string CustomerNumber)
        {
            var c = Classes.GenPrinting.GetReportCustomer(CustomerNumber);
            return new[] { "Customer: " + c.CustomerNumber + " " + c.CustomerName, Address(c.Address1, c.Address2, c.Address3, c.Address4, c.AddressCode) };
        }

        /// <summary>The supplier's number, name and address from the supplier record.</summary>
        public static string[] Supplier(string SupplierNumber)
        {
            var s = Classes.GenPrinting.GetReportSupplier(SupplierNumber);
            return new[] { "Supplier: " + s.SupplierNumber + " " + s.SupplierName, Address(s.Address1, s.Address2, s.Address3, s.Address4, s.AddressCode) };
        }

        // ------------------------------------------------------------ output

        /// <summary>Previews the report (modal) or prints it to the printer named (the default printer when none).</summary>
        public static void Output(XtraReport report, bool preview, string printer)
        {
            if (preview)
                new ReportPrintTool(report).ShowPreviewDialog();
            else
                report.Print(printer ?? "");
        }

        /// <summary>The program's Temp folder beside the executable (made when missing).</summary>
        public static string TempFolder()
        {
            string dir = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Temp");
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Writes the report as a PDF file named after the document into the Temp folder; returns its path.</summary>
        public static string ExportPdf(XtraReport report, string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars()) name = name.Replace(c, '_');
            string file = Path.Combine(TempFolder(), name + ".pdf");
            report.ExportToPdf(file);
            return file;
        }

        /// <summary>Exports the report to PDF and opens the mail screen with it attached, addressed to sendTo.</summary>
        public static void Mail(XtraReport report, string name, string sendTo, string subject, MiraLin.Classes.eNums.MailType type, string number)
        {
            string file = ExportPdf(report, name);
            MiraLin.frmSendMailOnly f = new MiraLin.frmSendMailOnly();
            f.MTypeNumber = (number ?? "").Trim();
            f.IsNew = true;
            f.MType = type;
            f.iSubject = subject;
            f.SendTo = (sendTo ?? "").Trim();
            f.Document = file;
            f.ShowDialog();
        }

        /// <summary>A4 printer of the signed-in user.</summary>
        public static string A4Printer { get { return melvinix.PubClass.PMyDefaultPrinter; } }
        public static string ReceiptPrinter { get { return melvinix.PubClass.PReceiptPrinter; } }
        public static string LabelPrinter { get { return melvinix.PubClass.PLabelPrinter; } }
    }
}
