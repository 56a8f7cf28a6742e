using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MelvinixDataLib;
using MelvinixPrinting;
using MelvinixPrinting.Classes;
using Xunit;

namespace MiraLin.Tests
{
    /// <summary>
    /// Documents printed to a PDF file hold what the database holds: an invoice and a purchase order, each saved
    /// under a fresh number with two lines, exported and read back as text.
    /// </summary>
    public class PrintingTests
    {
        static string NewCode(string Prefix) { return Prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper(); }

        static string Pdf(DocReport Report)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            Report.ExportToPdf(file);
            byte[] bytes = File.ReadAllBytes(file);
            File.Delete(file);
            Assert.StartsWith("%PDF", Encoding.ASCII.GetString(bytes, 0, 4));
            return Encoding.GetEncoding("iso-8859-1").GetString(bytes);
        }

        static string Money(double Value) { return Value.ToString("0.00"); }

        /// <summary>A totals line of the PDF: the label, then the amount at the end of the line.</summary>
        static void AssertTotal(string Text, string Label, double Value)
        {
            Assert.Matches(@"\(" + Label + @" +" + Regex.Escape(Money(Value)) + @"\) Tj", Text);
        }

        [Fact]
        public void AnInvoiceInPdfHoldsItsNumberLinesAndTotals()
        {
            string number = NewCode("INV"), cust = NewCode("C");
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                db.InvoiceHeaders.InsertOnSubmit(new InvoiceHeader
                {
                    InvoiceNumber = number, CustomerNumber = cust, CustomerName = "Printing Test Customer", InvoiceDate = new DateTime(2026, 3, 14), Address1 = "12 Long Street",
                    Salesman = "Tester", SubTotal = 300m, Discount = 0m, Exclusive = 300m, VAT = 45m, Inclusive = 345m, User = "test", Warehouse = "WHA"
                });
                db.InvoiceLines.InsertOnSubmit(new InvoiceLine { InvoiceNumber = number, PartNumber = "PA-100", Description = "Garden hose 20m", Quantity = 2, UnitPrice = 115, Discount = 0, Total = 230, Discounted_Total = 230, TAX = 15, Warehouse = "WHA" });
                db.InvoiceLines.InsertOnSubmit(new InvoiceLine { InvoiceNumber = number, PartNumber = "PA-200", Description = "Hose nozzle", Quantity = 1, UnitPrice = 115, Discount = 0, Total = 115, Discounted_Total = 115, TAX = 15, Warehouse = "WHA" });
                db.SubmitChanges();
            }

            string text = Pdf(CustomerInvoice.InvoiceReport(number, cust, true, false));

            Assert.Contains("Tax Invoice No: " + number, text);
            Assert.Contains("Printing Test Customer", text);
            Assert.Contains("PA-100", text);
            Assert.Contains("Garden hose 20m", text);
            Assert.Contains("PA-200", text);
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

            string text = Pdf(SupplierStatement.POReport(number, false, false));

            Assert.Contains("Purchase Order No: " + number, text);
            Assert.Contains("Wheelbarrow", text);
            Assert.Contains("PB-400", text);
            Assert.Contains(Money(400), text);
            AssertTotal(text, "Exclusive", 500);
            AssertTotal(text, "Total", 575);
        }
    }
}
