/*
 * Previews a customer's consignment statement. Its rows come from the lines of the customer's
 * uncancelled consignment invoices, in invoice-date order, under company, customer and date
 * headings, with the value of stock still held as the total.
 */
using MelvinixDataLib;
using System;
using System.Linq;

namespace MelvinixPrinting
{
    /// <summary>The stock a customer holds on consignment: the lines of its consignment invoices, less what was credited.</summary>
    public static class clsCustConsignments
    {
        public static void PrintCustConsignment(string CustomerNumber)
        {
            string number = (CustomerNumber ?? "").Trim();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The headers are read first and their lines are projected in memory. Held is the
                // invoiced quantity less the credited one, and a missing quantity counts as 0.
                var rows = db.InvoiceHeaderCons.Where(h => h.CustomerNumber == number && !h.Cancelled).OrderBy(h => h.InvoiceDate).ToList()
                           .SelectMany(h => h.InvoiceLineCons.Select(l => new { Invoice = h.ConsInvoiceNumber, Date = DocReport.Date(h.InvoiceDate), Code = l.PartNumber, l.Description,
                               Qty = l.Quantity ?? 0, Credited = l.CreditQty, Held = (l.Quantity ?? 0) - l.CreditQty, Price = l.UnitPrice ?? 0, Total = l.Total ?? 0 })).ToList();
                DocReport r = new DocReport("Customer Consignment " + number);
                r.Lines(FinancialDLLinq.GetTradingName());
                r.Lines(DocReport.Customer(number));
                r.Lines("Date: " + DocReport.Date(DateTime.Today));
                r.DataSource = rows;
                r.Columns("Invoice:Invoice", "Date:Date", "Code:Item Code", "Description:Description", "Qty:Qty", "Credited:Credited", "Held:Held", "Price:Price:0.00", "Total:Total:0.00");
                // Held stock is valued at the unit price, so 6 held at 12.50 gives 75.00.
                r.Totals("Value held", rows.Sum(x => x.Held * x.Price));
                DocReport.Output(r, true, DocReport.A4Printer);
            }
        }
    }
}
