/*
 * Each test saves a document's header and lines to the database, either through the LINQ data
 * context or through raw SQL with Exec, and then asks the printing classes for that document's
 * report. Pdf writes the report to a throwaway file and gives back its bytes as text, so the tests
 * can search for numbers, descriptions and totals. AssertTotal looks for a totals label and its
 * amount together in one text-show operator. The last two tests drive real forms instead: one
 * pumps the message loop until a filter panel has loaded, and one saves label sizes on a settings
 * screen and reads them back through a second data context.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MelvinixDataLib;
using MelvinixPrinting;
using MelvinixPrinting.Classes;
using Xunit;
using static MiraLin.Tests.TestKit;

namespace MiraLin.Tests
{
    /// <summary>
    /// Documents printed to a PDF file hold what the database holds: an invoice, a quote, a purchase order and a GRV,
    /// each saved under a fresh number with two lines, exported and read back as text. The purchase order list of the
    /// filter panel previews the orders of its period.
    /// </summary>
    public class PrintingTests
    {
        /// <summary>
        /// Exports to a uniquely named file in the temp folder, reads it whole and deletes it. It
        /// then checks that the file begins with the PDF signature. Decoding as ISO-8859-1 maps
        /// every byte to exactly one character, so the later Contains and Matches checks can only
        /// find text that the export stores as literal strings.
        /// </summary>
        static string Pdf(DocReport Report)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            Report.ExportToPdf(file);
            byte[] bytes = File.ReadAllBytes(file);
            // The file is removed before the header check, so a failing assertion leaves nothing
            // behind in the temp folder.
            File.Delete(file);
            Assert.StartsWith("%PDF", Encoding.ASCII.GetString(bytes, 0, 4));
            return Encoding.GetEncoding("iso-8859-1").GetString(bytes);
        }

        /// <summary>
        /// Two decimals in the current culture, for example 345 gives "345.00". Both the plain
        /// checks and the totals regex search for this form.
        /// </summary>
        static string Money(double Value) { return Value.ToString("0.00"); }

        /// <summary>A totals line of the PDF: the label, then the amount at the end of the line.</summary>
        static void AssertTotal(string Text, string Label, double Value)
        {
            // For Label "VAT" and 45, the pattern is \(VAT +45\.00\) Tj. The label and the amount
            // must sit in one PDF string with only spaces between them. The amount is escaped but
            // the label goes in as regex text, so the labels passed here contain no regex
            // metacharacters.
            Assert.Matches(@"\(" + Label + @" +" + Regex.Escape(Money(Value)) + @"\) Tj", Text);
        }

        [Fact]
        public void AnInvoiceInPdfHoldsItsNumberLinesAndTotals()
        {
            // Fresh codes from NewCode give each run's document and customer their own rows.
            string number = NewCode("INV"), cust = NewCode("C");
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The header figures agree with each other: exclusive 300 plus VAT 45 gives the
                // inclusive 345 that the Total line is checked for.
                db.InvoiceHeaders.InsertOnSubmit(new InvoiceHeader
                {
                    InvoiceNumber = number, CustomerNumber = cust, CustomerName = "Printing Test Customer", InvoiceDate = new DateTime(2026, 3, 14), Address1 = "12 Long Street",
                    Salesman = "Tester", SubTotal = 300m, Discount = 0m, Exclusive = 300m, VAT = 45m, Inclusive = 345m, User = "test", Warehouse = "WHA"
                });
                db.InvoiceLines.InsertOnSubmit(new InvoiceLine { InvoiceNumber = number, PartNumber = "PA-100", Description = "Garden hose 20m", Quantity = 2, UnitPrice = 115, Discount = 0, Total = 230, Discounted_Total = 230, TAX = 15, Warehouse = "WHA" });
                db.InvoiceLines.InsertOnSubmit(new InvoiceLine { InvoiceNumber = number, PartNumber = "PA-200", Description = "Hose nozzle", Quantity = 1, UnitPrice = 115, Discount = 0, Total = 115, Discounted_Total = 115, TAX = 15, Warehouse = "WHA" });
                // The rows must be committed here, because the report reads them in a separate
                // step after this context is disposed.
                db.SubmitChanges();
            }

            // The document number and customer number select what is printed. The two flags are
            // passed as they stand.
            string text = Pdf(CustomerInvoice.InvoiceReport(number, cust, true, false));

            Assert.Contains("Tax Invoice No: " + number, text);
            Assert.Contains("Printing Test Customer", text);
            Assert.Contains("PA-100", text);
            Assert.Contains("Garden hose 20m", text);
            Assert.Contains("PA-200", text);
            // 230 is the first line's total, so this checks that a line amount is printed and not
            // only the totals.
            Assert.Contains(Money(230), text);
            AssertTotal(text, "VAT", 45);
            AssertTotal(text, "Total", 345);
        }

        [Fact]
        public void APurchaseOrderInPdfHoldsItsNumberLinesAndTotals()
        {
            string number = NewCode("PO"), supp = NewCode("S");
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                db.OrderHeaders.InsertOnSubmit(new OrderHeader
                {
                    OrderNumber = number, SupplierNumber = supp, SupplierName = "Printing Test Supplier", OrderDate = new DateTime(2026, 3, 14), EDDate = new DateTime(2026, 3, 21),
                    SubTotal = 500, Discount = 0, Exclusive = 500, VAT = 75, Inclusive = 575, User = "test", WarehouseShortName = "WHA", SCurrency = "ZAR"
                });
                db.OrderLines.InsertOnSubmit(new OrderLine { OrderNumber = number, PartNumber = "PB-300", Description = "Wheelbarrow", Quantity = 4, Price = 100, Total = 400, TAX = 15, Warehouse = "WHA", InventoryType = "TOOLS" });
                db.OrderLines.InsertOnSubmit(new OrderLine { OrderNumber = number, PartNumber = "PB-400", Description = "Spade", Quantity = 2, Price = 50, Total = 100, TAX = 15, Warehouse = "WHA", InventoryType = "TOOLS" });
                db.SubmitChanges();
            }

            // Built from the order saved above: 400 + 100 line totals give the 500 exclusive, and
            // 500 + 75 VAT give 575.
            string text = Pdf(SupplierStatement.POReport(number, false, false));

            Assert.Contains("Purchase Order No: " + number, text);
            Assert.Contains("Wheelbarrow", text);
            Assert.Contains("PB-400", text);
            Assert.Contains(Money(400), text);
            AssertTotal(text, "Exclusive", 500);
            AssertTotal(text, "Total", 575);
        }

        [Fact]
        public void AQuoteInPdfHoldsItsNumberLinesAndTotals()
        {
            string number = NewCode("QT"), cust = NewCode("C");
            // The quote is seeded with SQL through Exec. The number, customer and date are handed
            // in as the {0} to {2} arguments rather than written into the text.
            Exec("INSERT INTO QuoteHeader (QuoteNumber, CustomerNumber, CustomerName, QuoteDate, Address1, Salesman, SubTotal, Discount, Exclusive, VAT, Inclusive, Notes, Warehouse) " +
                 "VALUES ({0}, {1}, 'Printing Test Customer', {2}, '3 Quote Lane', 'Tester', 160, 0, 160, 24, 184, 'Valid for 30 days', 'WHA')", number, cust, new DateTime(2026, 3, 14));
            Exec("INSERT INTO QuoteLine (QuoteNumber, PartNumber, Description, Quantity, UnitPrice, Total, Discount, DiscountedTotal, TAX, Warehouse, IsAlias) VALUES ({0}, 'PQ-1', 'Watering can', 2, 50, 100, 0, 100, 15, 'WHA', 0)", number);
            Exec("INSERT INTO QuoteLine (QuoteNumber, PartNumber, Description, Quantity, UnitPrice, Total, Discount, DiscountedTotal, TAX, Warehouse, IsAlias) VALUES ({0}, 'PQ-2', 'Rake', 1, 60, 60, 0, 60, 15, 'WHA', 0)", number);

            string text = Pdf(MelvinixPrinting.Classes.clsCustomerQuotes.QuoteReport(number, false));

            // Only " No: " followed by the number is required, so the heading word before it is
            // not checked.
            Assert.Contains(" No: " + number, text);
            Assert.Contains("Printing Test Customer", text);
            Assert.Contains("Watering can", text);
            Assert.Contains("PQ-2", text);
            // The header's Notes column must reach the printout.
            Assert.Contains("Valid for 30 days", text);
            AssertTotal(text, "VAT", 24);
            AssertTotal(text, "Total", 184);
        }

        [Fact]
        public void AGRVInPdfHoldsItsNumberLinesAndTotals()
        {
            string number = NewCode("GRV"), supp = NewCode("S");
            Exec("INSERT INTO GRVHeader (GRVNumber, SupplierNumber, SupplierName, DeliveryDate, OrderNumber, InvoiceNo, SubTotal, Discount, Exclusive, VAT, Inclusive, [User], WarehouseShortName) " +
                 "VALUES ({0}, {1}, 'Printing Test Supplier', {2}, 'PO-77', 'SUP-INV-9', 460, 0, 460, 69, 529, 'test', 'WHA')", number, supp, new DateTime(2026, 3, 14));
            Exec("INSERT INTO GRVLine (GRVNumber, PartNumber, Description, Qty, Price, Total, Discount, DiscountedTotal, TAX, Warehouse, InventoryType, IsAlias) VALUES ({0}, 'PG-1', 'Pruning shears', 5, 80, 400, 0, 400, 15, 'WHA', 'TOOLS', 0)", number);
            Exec("INSERT INTO GRVLine (GRVNumber, PartNumber, Description, Qty, Price, Total, Discount, DiscountedTotal, TAX, Warehouse, InventoryType, IsAlias) VALUES ({0}, 'PG-2', 'Twine', 2, 30, 60, 0, 60, 15, 'WHA', 'TOOLS', 0)", number);

            string text = Pdf(SupplierStatement.GRVReport(number, false));

            Assert.Contains("GRV No: " + number, text);
            // The supplier's invoice reference comes from the header's InvoiceNo column.
            Assert.Contains("Supplier Invoice: SUP-INV-9", text);
            Assert.Contains("Pruning shears", text);
            Assert.Contains("PG-2", text);
            Assert.Contains(Money(400), text);
            AssertTotal(text, "Exclusive", 460);
            AssertTotal(text, "Total", 529);
        }

        /// <summary>The purchase order list panel loads this month's orders and its Print button previews them.</summary>
        [Fact]
        public void ThePurchaseOrderListPreviewShowsTheOrdersOfThePeriod()
        {
            string number = NewCode("PO");
            // Dated now, so the order falls inside the period the panel loads on its own. The {1}
            // argument is used twice, once for OrderDate and once for EDDate.
            Exec("INSERT INTO OrderHeader (OrderNumber, SupplierNumber, SupplierName, OrderDate, EDDate, Exclusive, VAT, Inclusive, [User]) " +
                 "VALUES ({0}, 'S-LIST', 'List Test Supplier', {1}, {1}, 200, 30, 230, 'test')", number, DateTime.Now);
            using (Form host = new Form())
            {
                MiraLin.UserControls.Filters.crtlFilterPO panel = new MiraLin.UserControls.Filters.crtlFilterPO { Dock = DockStyle.Fill };
                host.Controls.Add(panel);
                // The form is shown so that the panel's load code runs and begins filling its
                // binding source.
                host.Show();
                // The panel keeps its rows in the non-public field bsOrderHeader, so reflection
                // reads it.
                BindingSource rows = (BindingSource)typeof(MiraLin.UserControls.Filters.crtlFilterPO).GetField("bsOrderHeader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(panel);
                // Loading finishes later than Show. This pumps the message loop every 50 ms until
                // a row arrives or 20 seconds pass. After a timeout the loop simply ends and the
                // assertions below fail.
                for (DateTime end = DateTime.Now.AddSeconds(20); rows.Count == 0 && DateTime.Now < end;) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }

                ((Button)panel.Controls.Find("btnPrint", true).Single()).PerformClick();

                // Single requires exactly one open form whose title starts with "Print Preview".
                // Finding none or two throws.
                Form preview = Application.OpenForms.Cast<Form>().Single(f => f.Text.StartsWith("Print Preview"));
                // The preview holds its report as text in its only TextBox.
                string text = preview.Controls.OfType<TextBox>().Single().Text;
                // Closed before asserting, so a failure does not leave the preview open.
                preview.Close();
                Assert.Contains("Purchase Order List", text);
                // Number, supplier, exclusive 200.00 and inclusive 230.00 must appear in that
                // order. Because "." in a regex does not match a newline, they must all be on one
                // line of the preview.
                Assert.Matches(number + @" .*List Test Supplier .* 200\.00 +230\.00", text);
            }
        }

        /// <summary>The label size saved on the company information screen is what GRV label printing reads (LabelSettings).</summary>
        [Fact]
        public void LabelPrintingReadsTheLabelSizeSavedWithTheCompanyInformation()
        {
            // A random width from 30 to 89, and a height of half of it by integer division; for
            // example 57 gives 28. The random value makes it unlikely that a value left by an
            // earlier run passes by chance.
            int width = new Random().Next(30, 90), height = width / 2;
            using (MiraLin.frmCompanyInformation frm = new MiraLin.frmCompanyInformation())
            {
                frm.Show();
                // Lets the form finish loading before its editors are looked up.
                Application.DoEvents();
                foreach (var edit in new[] { Tuple.Create("textEdit8", width), Tuple.Create("textEdit9", height) })
                {
                    // The editors are found by their designer names anywhere in the form. Single
                    // throws unless exactly one control matches.
                    var box = (DevExpress.XtraEditors.TextEdit)frm.Controls.Find(edit.Item1, true).Single();
                    // Walks up from the editor to its TabPage and selects that tab, so the editor
                    // is on the page being shown before its value is set and written.
                    Control page = box.Parent;
                    while (!(page is TabPage)) page = page.Parent;
                    ((TabControl)page.Parent).SelectedTab = (TabPage)page;   // the Company Logo tab
                    Application.DoEvents();
                    box.EditValue = edit.Item2;
                    box.DataBindings[0].WriteValue();       // as when the user leaves the field
                }
                ((Button)frm.Controls.Find("btnSave", true).Single()).PerformClick();
            }
            // A new data context reads what the Save button stored, not what the form holds.
            using (melvinix.MainLINQDataContext db = new melvinix.MainLINQDataContext())
            {
                // The first row of LabelSettings is the one checked.
                melvinix.LabelSettings label = db.LabelSettings.First();
                Assert.Equal(width, label.Label1Width);
                Assert.Equal(height, label.Label1Height);
            }
        }
    }
}
