/*
 * Builds one DocReport per customer invoice and sends it to DocReport.Output or DocReport.Mail.
 * Every public method only calls InvoiceReport with its own title and flags. InvoiceReport reads
 * the header and lines by the trimmed number in one data context, fills the headings, maps the
 * lines to DocLine rows, picks the columns and adds totals. When no header is on file, the
 * customer comes from the number passed and the totals are worked out from the lines.
 */
using MelvinixDataLib;
using System.Collections.Generic;
using System.Linq;

namespace MelvinixPrinting.Classes
{
    /// <summary>The customer invoice (A4), its delivery note and payment request, printed, previewed or mailed.</summary>
    public static class CustomerInvoice
    {
        /// <summary>The invoice as saved, or with the lines given (an invoice not saved yet). ByQty prints quantities and unit
        /// prices; otherwise units and the price per unit. ShowPaid adds the amount paid and the balance.</summary>
        public static DocReport InvoiceReport(string InvoiceNumber, string CustomerNumber, bool ByQty, bool ShowPaid, string Title = "Tax Invoice", List<InvoiceLine> Lines = null, bool Prices = true)
        {
            // A null number is taken as empty, and padding is trimmed before both the header and
            // the line lookups.
            string number = (InvoiceNumber ?? "").Trim();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                InvoiceHeader h = db.InvoiceHeaders.FirstOrDefault(x => x.InvoiceNumber == number);
                // Lines passed in replace the saved ones, which lets an unsaved invoice print;
                // saved lines keep their entry order by ILineID.
                List<InvoiceLine> lines = Lines ?? db.InvoiceLines.Where(x => x.InvoiceNumber == number).OrderBy(x => x.ILineID).ToList();
                DocReport r = new DocReport(Title + " " + number);
                r.Lines(DocReport.Company(h != null && h.UseAddr2, h?.Warehouse));
                // Without a header, or with no invoice date, today's date and time are printed.
                r.Lines(Title + " No: " + number, "Date: " + DocReport.Date(h?.InvoiceDate ?? System.DateTime.Now));
                if (h != null)
                    r.Lines("Customer: " + h.CustomerNumber.Trim() + " " + h.CustomerName, DocReport.Address(h.Address1, h.Address2, h.Address3, h.Address4, h.AddressCode),
                            string.IsNullOrWhiteSpace(h.VATNumber) ? "" : "VAT No: " + h.VATNumber, string.IsNullOrWhiteSpace(h.OrderNumber) ? "" : "Order No: " + h.OrderNumber,
                            "Salesman: " + h.Salesman);
                else
                    r.Lines(DocReport.Customer(CustomerNumber));
                // The alias code shows only for alias lines that have one. ByQty picks Quantity
                // and UnitPrice, otherwise Units and PriceByUnit; Total prefers the discounted
                // total, then the plain total, then 0.
                r.DataSource = lines.Select(l => new DocLine
                {
                    Code = l.IsAlias && !string.IsNullOrEmpty(l.AliasItemcode) ? l.AliasItemcode : l.PartNumber, Description = l.Description,
                    Qty = ByQty ? l.Quantity ?? 0 : l.Units, Price = ByQty ? l.UnitPrice ?? 0 : l.PriceByUnit, Discount = l.Discount ?? 0,
                    Total = l.Discounted_Total ?? l.Total ?? 0
                }).ToList();
                // Without prices the report stops here, with no price columns and no totals, only
                // a signature note; PrintDeliveryNote relies on this.
                if (!Prices)
                    return r.Columns("Code:Item Code", "Description:Description", "Qty:Qty").Note("Received in good order by: ________________  Date: ________");
                r.Columns("Code:Item Code", "Description:Description", ByQty ? "Qty:Qty" : "Qty:Units", "Price:Unit Price:0.00", "Discount:Disc %:0.##", "Total:Total:0.00");
                if (h != null)
                {
                    // A saved invoice prints the totals stored on its header, not sums of the
                    // lines shown.
                    r.Totals("Sub Total", h.SubTotal, "Discount", h.Discount, "Exclusive", h.Exclusive, "VAT", h.VAT, "Total", h.Inclusive ?? 0);
                    if (ShowPaid) r.Totals("Paid", h.AmountPaid, "Balance", h.Balance);
                }
                else
                {
                    // Line totals include VAT, so each line's VAT is total × TAX / (100 + TAX): a
                    // line of 115 at TAX 15 gives 115 × 15 / 115 = 15 VAT and 100 exclusive.
                    double total = lines.Sum(l => l.Discounted_Total ?? l.Total ?? 0), vat = lines.Sum(l => (l.Discounted_Total ?? l.Total ?? 0) * l.TAX / (100 + l.TAX));
                    r.Totals("Exclusive", total - vat, "VAT", vat, "Total", total);
                }
                return r;
            }
        }

        public static void PrintInvoice(string InvoiceNumber, string CustomerNumber, bool Preview, bool ShowPaid, bool ByQty)
        {
            // This method takes ShowPaid before ByQty, while InvoiceReport takes ByQty first, so
            // the two swap places in this call.
            DocReport.Output(InvoiceReport(InvoiceNumber, CustomerNumber, ByQty, ShowPaid), Preview, DocReport.A4Printer);
        }

        /// <summary>An invoice that is not saved yet, from its lines (A4 receipt at the till).</summary>
        public static void PrintA4UnsavedInvoice(string InvoiceNumber, string CustomerNumber, bool Preview, bool ByQty, List<InvoiceLine> IL)
        {
            DocReport.Output(InvoiceReport(InvoiceNumber, CustomerNumber, ByQty, false, "Tax Invoice", IL), Preview, DocReport.A4Printer);
        }

        public static void EMailInvoice(string CustomerNumber, string InvoiceNumber, bool ByQty)
        {
            // The fourth argument joins C, the trimmed customer number, /INV/ and the trimmed
            // invoice number: customer 1001 and invoice 55 give C1001/INV/55.
            DocReport.Mail(InvoiceReport(InvoiceNumber, CustomerNumber, ByQty, false), "Invoice " + InvoiceNumber.Trim(), CustomerCommDL.GetCustEMail(CustomerNumber),
                           "C" + CustomerNumber.Trim() + "/INV/" + InvoiceNumber.Trim(), MiraLin.Classes.eNums.MailType.CustomerDocs, CustomerNumber);
        }

        /// <summary>The closed invoice, with what was paid, to the account customer.</summary>
        public static void EmailClosedInvoice(string CustomerNumber, string InvoiceNumber, bool ByQty)
        {
            // As EMailInvoice but with ShowPaid on, which adds Paid and Balance when the header
            // exists.
            DocReport.Mail(InvoiceReport(InvoiceNumber, CustomerNumber, ByQty, true), "Invoice " + InvoiceNumber.Trim(), CustomerCommDL.GetCustEMail(CustomerNumber),
                           "C" + CustomerNumber.Trim() + "/INV/" + InvoiceNumber.Trim(), MiraLin.Classes.eNums.MailType.CustomerDocs, CustomerNumber);
        }

        /// <summary>The invoice's items and quantities, without prices.</summary>
        public static void PrintDeliveryNote(string InvoiceNumber, bool Preview)
        {
            DocReport.Output(InvoiceReport(InvoiceNumber, null, true, false, "Delivery Note", null, false), Preview, DocReport.A4Printer);
        }

        /// <summary>The invoice with its balance due, asking for payment.</summary>
        public static void PrintInvoicePaymentRequest(string InvoiceNumber)
        {
            // Preview is false, so the request goes straight to the A4 printer.
            DocReport.Output(InvoiceReport(InvoiceNumber, null, true, true, "Payment Request"), false, DocReport.A4Printer);
        }
    }
}
