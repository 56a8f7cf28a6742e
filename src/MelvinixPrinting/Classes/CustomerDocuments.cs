/*
 * Builds customer documents as DocReport objects from the quote, credit note, invoice and payment
 * tables, and sends them to DocReport.Output or DocReport.Mail. The quote and credit note builders
 * return the report, so printing and e-mail share one layout; credit exchanges and receipts are
 * built and output directly. Receipts go to the receipt printer and share private helpers: Receipt
 * sets the header, Lines maps invoice lines to DocLine, Saved reads stored lines and Print sends
 * the report out.
 */
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvinixPrinting.Classes
{
    /// <summary>Quotations, printed, previewed or mailed.</summary>
    public static class clsCustomerQuotes
    {
        public static DocReport QuoteReport(string QuoteNumber, bool UseAddress2)
        {
            // An empty quotation caption parameter falls back to Quotation, which also heads the
            // number line.
            string number = (QuoteNumber ?? "").Trim(), caption = Parameters.GetQuotationString();
            if (caption.Length == 0) caption = "Quotation";
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The projection fetches only the listed header columns. First throws when the
                // quote number does not exist.
                var h = db.QuoteHeaders.Where(x => x.QuoteNumber == number).Select(x => new { x.Warehouse, x.QuoteDate, x.CustomerNumber, x.CustomerName, x.Address1, x.Address2, x.Address3, x.Address4,
                                                                                   x.AddressCode, x.Reference, x.Salesman, x.SubTotal, x.Discount, x.Exclusive, x.VAT, Inclusive = (double)x.Inclusive, x.Notes }).First();
                DocReport r = new DocReport(caption + " " + number);
                r.Lines(DocReport.Company(UseAddress2, h.Warehouse));
                r.Lines(caption + " No: " + number, "Date: " + DocReport.Date(h.QuoteDate), "Customer: " + h.CustomerNumber.Trim() + " " + h.CustomerName,
                        DocReport.Address(h.Address1, h.Address2, h.Address3, h.Address4, h.AddressCode), string.IsNullOrWhiteSpace(h.Reference) ? "" : "Reference: " + h.Reference,
                        "Salesman: " + h.Salesman);
                // Line totals prefer the discounted total, then the plain total, then 0. The
                // discount column shows a percentage without trailing zeros.
                r.DataSource = db.QuoteLines.Where(x => x.QuoteNumber == number).OrderBy(x => x.ID).ToList()
                    .Select(l => new DocLine { Code = l.PartNumber, Description = l.Description, Qty = l.Quantity ?? 0, Price = l.UnitPrice ?? 0, Discount = l.Discount ?? 0, Total = l.DiscountedTotal ?? l.Total ?? 0 }).ToList();
                r.Columns("Code:Item Code", "Description:Description", "Qty:Qty", "Price:Unit Price:0.00", "Discount:Disc %:0.##", "Total:Total:0.00");
                // Totals come from the stored header figures, not from the lines.
                r.Totals("Sub Total", h.SubTotal, "Discount", h.Discount, "Exclusive", h.Exclusive, "VAT", h.VAT, "Total", h.Inclusive);
                r.Note(h.Notes);
                return r;
            }
        }

        public static void PrintQuote(string QuoteNumber, bool UseAddress2, bool bPreview)
        {
            DocReport.Output(QuoteReport(QuoteNumber, UseAddress2), bPreview, DocReport.A4Printer);
        }

        public static void EMailQuote(bool UseAddress2, string QuoteNumber)
        {
            DocReport r = QuoteReport(QuoteNumber, UseAddress2);
            // The customer number is read separately and trimmed, then used for the e-mail address
            // and the reference; customer C100 and quote 7 give CC100/QUOTE/7.
            string cust = Sql.Text(null, "SELECT CustomerNumber FROM QuoteHeader WHERE QuoteNumber = @p0", QuoteNumber.Trim()).Trim();
            DocReport.Mail(r, r.DisplayName, CustomerCommDL.GetCustEMail(cust), "C" + cust + "/QUOTE/" + QuoteNumber.Trim(), MiraLin.Classes.eNums.MailType.CustomerDocs, cust);
        }
    }

    /// <summary>Credit notes and credit exchanges.</summary>
    public static class CustomerCreditNotes
    {
        public static DocReport CreditNoteReport(string CreditNoteNumber)
        {
            string number = (CreditNoteNumber ?? "").Trim();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // First throws when the credit note number does not exist.
                CreditNoteHeader h = db.CreditNoteHeaders.First(x => x.CreditNoteNumber == number);
                DocReport r = new DocReport("Credit Note " + number);
                r.Lines(DocReport.Company(h.UseAddr2, h.Warehouse));
                r.Lines("Credit Note No: " + number, "Date: " + DocReport.Date(h.CreditNoteDate), "Invoice No: " + h.InvoiceNumber, "Customer: " + h.CustomerNumber.Trim() + " " + h.CustomerName,
                        DocReport.Address(h.Address1, h.Address2, h.Address3, h.Address4, h.AddressCode));
                // Lines come in CNLineID order, and the credit quantity is converted to double
                // with null as 0.
                r.DataSource = db.CreditNoteLines.Where(x => x.CreditNoteNumber == number).OrderBy(x => x.CNLineID).ToList()
                    .Select(l => new DocLine { Code = l.PartNumber, Description = l.Description, Qty = (double)(l.CreditQty ?? 0), Price = l.Unit_Price ?? 0, Total = l.Total }).ToList();
                r.Columns("Code:Item Code", "Description:Description", "Qty:Qty", "Price:Unit Price:0.00", "Total:Total:0.00");
                // A null inclusive total prints as 0.
                r.Totals("Sub Total", h.SubTotal, "Exclusive", h.Exclusive, "VAT", h.VAT, "Total", h.Inclusive ?? 0);
                r.Note(h.Notes);
                return r;
            }
        }

        public static void PrintCreditNote(string CreditNoteNumber, string CustomerNumber, bool Preview)
        {
            DocReport.Output(CreditNoteReport(CreditNoteNumber), Preview, DocReport.A4Printer);
        }

        public static void EMailCreditNote(string CustomerNumber, string CreditNoteNumber)
        {
            // The reference is C, the customer number, /CN/ and the credit note number, both
            // trimmed.
            DocReport.Mail(CreditNoteReport(CreditNoteNumber), "Credit Note " + CreditNoteNumber.Trim(), CustomerCommDL.GetCustEMail(CustomerNumber),
                           "C" + CustomerNumber.Trim() + "/CN/" + CreditNoteNumber.Trim(), MiraLin.Classes.eNums.MailType.CustomerDocs, CustomerNumber);
        }

        /// <summary>The exchange: the items credited, the items taken instead, and what is due either way.</summary>
        public static void PrintCreditExchange(string CreditExchangeNumber, bool Preview)
        {
            string number = (CreditExchangeNumber ?? "").Trim();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // First throws when no exchange has this number. The company block is built with
                // the second-address flag off.
                CreditExchangeHeader h = db.CreditExchangeHeaders.First(x => x.CreditExchangeNumber == number);
                DocReport r = new DocReport("Credit Exchange " + number);
                r.Lines(DocReport.Company(false, h.Warehouse));
                r.Lines("Credit Exchange No: " + number, "Date: " + DocReport.Date(h.CreditExchangeDate), "Invoice No: " + h.InvoiceNumber,
                        "Customer: " + h.CustomerNumber.Trim() + " " + h.CustomerName, DocReport.Address(h.Address1, h.Address2, h.Address3, h.Address4, h.AddressCode));
                r.DataSource = db.CreditExchangeCreditLines.Where(x => x.CreditExchangeNumber == number).OrderBy(x => x.CNLineID).ToList()
                    .Select(l => new DocLine { Code = l.PartNumber, Description = l.Description, Qty = l.CreditQty, Price = l.UnitPrice ?? 0, Total = l.Total ?? 0 }).ToList();
                r.Columns("Code:Credited", "Description:Description", "Qty:Qty", "Price:Unit Price:0.00", "Total:Total:0.00");
                // A second section lists the invoice lines taken in exchange, with the same
                // fallback from discounted to plain total as quotes use.
                r.Section("Exchanged for", db.CreditExchangeInvoiceLines.Where(x => x.CreditExchangeNumber == number).OrderBy(x => x.ILineID).ToList()
                    .Select(l => new DocLine { Code = l.PartNumber, Description = l.Description, Qty = l.Quantity ?? 0, Price = l.UnitPrice ?? 0, Total = l.DiscountedTotal ?? l.Total ?? 0 }).ToList(),
                    "Code:Item Code", "Description:Description", "Qty:Qty", "Price:Unit Price:0.00", "Total:Total:0.00");
                // TotalExchange comes from the header, not from the sums of the two sections.
                r.Totals("Credit", h.InclusiveCred, "Exchanged", h.InclusiveInv, "Total Exchange", h.TotalExchange);
                DocReport.Output(r, Preview, DocReport.A4Printer);
            }
        }
    }

    /// <summary>Till and payment receipts (receipt printer).</summary>
    public static class Receipts
    {
        /// <summary>
        /// The header holds the trading name, the title and number, the current time at printing
        /// rather than the sale time, and the logged-on cashier. The customer line appears only for
        /// a non-blank customer number, and the item table only when lines are given, so payment
        /// receipts carry totals alone.
        /// </summary>
        static DocReport Receipt(string title, string number, string customerNumber, IEnumerable<DocLine> lines)
        {
            DocReport r = new DocReport(title + " " + number);
            r.Lines(FinancialDLLinq.GetTradingName(), title + " No: " + number, "Date: " + DateTime.Now.ToString("yyyy/MM/dd HH:mm"), "Cashier: " + melvinix.PubClass.PUserName);
            if (!string.IsNullOrWhiteSpace(customerNumber)) r.Lines(DocReport.Customer(customerNumber)[0]);
            if (lines != null)
            {
                r.DataSource = lines.ToList();
                r.Columns("Description:Item", "Qty:Qty", "Total:Total:0.00");
            }
            return r;
        }

        static List<DocLine> Lines(IEnumerable<InvoiceLine> lines)
        {
            // Null quantity and price become 0; the total prefers the discounted total, then the
            // plain total, then 0.
            return lines.Select(l => new DocLine { Code = l.PartNumber, Description = l.Description, Qty = l.Quantity ?? 0, Price = l.UnitPrice ?? 0, Total = l.Discounted_Total ?? l.Total ?? 0 }).ToList();
        }

        static List<InvoiceLine> Saved(string InvoiceNumber)
        {
            string number = (InvoiceNumber ?? "").Trim();
            // Lines come in ILineID order, materialised before the context is disposed; an unknown
            // number gives an empty list.
            using (MelvinixDataContext db = new MelvinixDataContext())
                return db.InvoiceLines.Where(x => x.InvoiceNumber == number).OrderBy(x => x.ILineID).ToList();
        }

        /// <summary>
        /// Every receipt goes to the receipt printer; only preview versus print varies.
        /// </summary>
        static void Print(DocReport r, bool Preview) { DocReport.Output(r, Preview, DocReport.ReceiptPrinter); }

        /// <summary>The saved cash sale: its lines, the amount tendered and the change.</summary>
        public static void PrintReceipt(string InvoiceNumber, double Total, double Change, bool Preview)
        {
            List<InvoiceLine> lines = Saved(InvoiceNumber);
            // The customer number is read untrimmed from the saved invoice header, and Receipt
            // skips it when blank.
            string cust = Sql.Text(null, "SELECT CustomerNumber FROM InvoiceHeader WHERE InvoiceNumber = @p0", InvoiceNumber.Trim());
            // Total here is the amount tendered; the sale total is summed from the saved lines.
            Print(Receipt("Receipt", InvoiceNumber, cust, Lines(lines)).Totals("Total", lines.Sum(l => l.Discounted_Total ?? l.Total ?? 0), "Tendered", Total, "Change", Change), Preview);
        }

        /// <summary>A cash sale not saved yet, from its lines; Print false only previews it.</summary>
        public static void PrintReceiptUnSaved(string InvoiceNumber, double Total, double Change, List<InvoiceLine> IL, bool Print)
        {
            // The customer line is left out and the lines come from IL, so nothing is read from
            // the database.
            DocReport r = Receipt("Receipt", InvoiceNumber, null, Lines(IL)).Totals("Total", IL.Sum(l => l.Discounted_Total ?? l.Total ?? 0), "Tendered", Total, "Change", Change);
            // The Print parameter hides the Print method, hence the class name. Print true goes to
            // the printer and false to preview.
            Receipts.Print(r, !Print);
        }

        /// <summary>An account sale: the lines charged to the customer's account.</summary>
        public static void PrintAccountReceipt(string InvoiceNumber, string CustomerNumber, double Total, double Change)
        {
            List<InvoiceLine> lines = Saved(InvoiceNumber);
            // Always printed without preview, with a signature line for the account holder.
            Print(Receipt("Account Sale", InvoiceNumber, CustomerNumber, Lines(lines)).Totals("Charged to account", lines.Sum(l => l.Discounted_Total ?? l.Total ?? 0),
                  "Tendered", Total, "Change", Change).Note("Signature: ____________________"), false);
        }

        /// <summary>A payment on account: how it was paid (table Payment) and the amount.</summary>
        public static void PrintPayment(string CustomerNumber, string ReceiptNumber, double Amount)
        {
            string number = (ReceiptNumber ?? "").Trim();
            DocReport r = Receipt("Payment Receipt", number, CustomerNumber, null);
            // Adds one set of totals per Payment row with this receipt number, split by payment
            // method with nulls as 0.
            using (MelvinixDataContext db = new MelvinixDataContext())
                foreach (Payment p in db.Payments.Where(x => x.Receipt_Number == number))
                    r.Totals("Invoice " + p.InvoiceNumber + " cash", p.Cash ?? 0, "card", p.CreditCard ?? 0, "cheque", p.Cheque ?? 0, "bank transfer", p.BankTransfer ?? 0);
            // The amount paid comes from the caller, not from the Payment rows.
            Print(r.Totals("Amount paid", Amount), false);
        }

        public static void PrintLayByPaymentReceipt(string CustomerNumber, string LayByNumber, double Total, double Change, string PaymentMethod, string ReceiptNumber, DateTime PaymentDate, bool Preview)
        {
            // Paid is tendered less change: 200.00 tendered with 35.00 change prints 165.00.
            Print(Receipt("Lay-By Payment", ReceiptNumber, CustomerNumber, null).Lines("Lay-By: " + LayByNumber, "Paid: " + PaymentDate.ToString("yyyy/MM/dd HH:mm"), "Method: " + PaymentMethod)
                  .Totals("Tendered", Total, "Change", Change, "Paid", Total - Change), Preview);
        }

        public static void PrintPeerFinPaymentReceipt(string CustomerNumber, int LoanApplicationID, double Total, double Change, string PaymentMethod, string ReceiptNumber, DateTime PaymentDate, bool Preview)
        {
            // Same layout as the lay-by receipt, keyed by the loan application ID.
            Print(Receipt("Finance Payment", ReceiptNumber, CustomerNumber, null).Lines("Loan application: " + LoanApplicationID, "Paid: " + PaymentDate.ToString("yyyy/MM/dd HH:mm"),
                  "Method: " + PaymentMethod).Totals("Tendered", Total, "Change", Change, "Paid", Total - Change), Preview);
        }
    }
}
