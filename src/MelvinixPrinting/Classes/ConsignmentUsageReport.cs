/*
 * Builds consignment documents as DocReport objects made of header lines, a data source, column
 * specifications and totals. The two report builders return the report, so one build feeds both
 * output paths: DocReport.Output to the A4 printer or preview, and DocReport.Mail to the
 * supplier's or customer's e-mail address. The stock adjustment is built and output in one step.
 */
using MelvinixDataLib;
using MiraLin;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvinixPrinting.Classes
{
    /// <summary>Consignment documents: the usage invoice to the supplier, the customer's consignment invoice, stock adjustments.</summary>
    public static class ConsignmentUsageReport
    {
        /// <summary>The consignment stock sold, for the supplier to invoice: items, quantities, cost and totals.</summary>
        public static DocReport ConsInvoiceReport(string ConsNumber, string SupplierNumber, List<Consignment.ConsignmentReport> Lines)
        {
            // A null ConsNumber still gives a caption, but Lines must not be null, since the total
            // is summed from it.
            DocReport r = new DocReport("Consignment Usage " + (ConsNumber ?? "").Trim());
            r.Lines(FinancialDLLinq.GetTradingName(), "Consignment No: " + ConsNumber, "Date: " + DocReport.Date(DateTime.Today));
            r.Lines(DocReport.Supplier(SupplierNumber));
            r.DataSource = Lines;
            // Each spec names a field of the row type, then a heading, and for money a 0.00 number
            // format.
            r.Columns("Itemcode:Item Code", "Description:Description", "TransQty:Qty", "ItemCost:Cost:0.00", "TransTotal:Total:0.00", "SuggestedRetail:Retail:0.00");
            r.Totals("Total", Lines.Sum(x => x.TransTotal));
            return r;
        }

        public static void PrintConsInvoice(string ConsNumber, string SupplierNumber, bool Preview, List<Consignment.ConsignmentReport> Lines)
        {
            DocReport.Output(ConsInvoiceReport(ConsNumber, SupplierNumber, Lines), Preview, DocReport.A4Printer);
        }

        public static void EMailConsInvoice(string ConsNumber, string SupplierNumber, List<Consignment.ConsignmentReport> Lines)
        {
            DocReport r = ConsInvoiceReport(ConsNumber, SupplierNumber, Lines);
            // The mail reference is S, the trimmed supplier number, /CONS/ and the untrimmed
            // consignment number; supplier " SUP1" and number 42 give SSUP1/CONS/42.
            DocReport.Mail(r, r.DisplayName, GenPrinting.GetReportSupplier(SupplierNumber).EMail, "S" + SupplierNumber.Trim() + "/CONS/" + ConsNumber, MiraLin.Classes.eNums.MailType.Supplier, SupplierNumber);
        }

        /// <summary>The customer's consignment-usage invoice (InvoiceHeaderCon and its lines).</summary>
        public static DocReport InvoiceConsReport(string ConsInvoiceNumber, bool ByQty)
        {
            string number = (ConsInvoiceNumber ?? "").Trim();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // First throws when no header has this number, so a missing invoice raises an
                // exception rather than producing an empty report.
                InvoiceHeaderCon h = db.InvoiceHeaderCons.First(x => x.ConsInvoiceNumber == number);
                DocReport r = new DocReport("Consignment Invoice " + number);
                r.Lines(FinancialDLLinq.GetTradingName(), "Consignment Invoice No: " + number, "Date: " + DocReport.Date(h.InvoiceDate), "Customer: " + h.CustomerNumber.Trim() + " " + h.CustomerName,
                        DocReport.Address(h.Address1, h.Address2, h.Address3, h.Address4, h.AddressCode), string.IsNullOrWhiteSpace(h.Reference) ? "" : "Reference: " + h.Reference);
                // Lines are read through the header's association while the context is still open.
                // They are ordered by ID and materialised before being mapped, with null quantity,
                // price or total becoming 0.
                r.DataSource = h.InvoiceLineCons.OrderBy(x => x.ID).ToList()
                    .Select(l => new DocLine { Code = l.PartNumber, Description = l.Description, Qty = l.Quantity ?? 0, Price = l.UnitPrice ?? 0, Total = l.Total ?? 0 }).ToList();
                // ByQty adds the Unit Price column; without it, only quantity and line total show.
                r.Columns(ByQty ? new[] { "Code:Item Code", "Description:Description", "Qty:Qty", "Price:Unit Price:0.00", "Total:Total:0.00" }
                                : new[] { "Code:Item Code", "Description:Description", "Qty:Qty", "Total:Total:0.00" });
                r.Totals("Sub Total", h.SubTotal, "Discount", h.Discount, "Exclusive", h.Exclusive, "VAT", h.VAT, "Total", h.Inclusive);
                return r;
            }
        }

        public static void PrintInvoiceCons(string ConsInvoiceNumber, string CustomerNumber, bool Preview)
        {
            // Printing always uses the layout with unit prices.
            DocReport.Output(InvoiceConsReport(ConsInvoiceNumber, true), Preview, DocReport.A4Printer);
        }

        public static void EMailInvoice(string CustomerNumber, string ConsInvoiceNumber, bool ByQty)
        {
            DocReport r = InvoiceConsReport(ConsInvoiceNumber, ByQty);
            // The reference is C, the customer number, /CONSINV/ and the invoice number, both
            // trimmed.
            DocReport.Mail(r, r.DisplayName, CustomerCommDL.GetCustEMail(CustomerNumber), "C" + CustomerNumber.Trim() + "/CONSINV/" + ConsInvoiceNumber.Trim(),
                           MiraLin.Classes.eNums.MailType.CustomerDocs, CustomerNumber);
        }

        /// <summary>The supplier's consignment stock count: own and consignment on hand, counted, and the variances.</summary>
        public static void PrintConsStockAdjustment(List<Inventories.ConsignmentStockAdj> List, string SupplierNumber, bool Preview)
        {
            // Lines are printed as given, with no totals, and the report goes straight to output
            // instead of being returned.
            DocReport r = new DocReport("Consignment Stock Adjustment " + SupplierNumber);
            r.Lines(DocReport.Supplier(SupplierNumber));
            r.Lines("Date: " + DocReport.Date(DateTime.Today));
            r.DataSource = List;
            r.Columns("ItemCode:Item Code", "Description:Description", "Warehouse:WH", "OwnOHQty:Own OH", "ConsOHQty:Cons OH", "OwnCountQty:Own Count", "ConsCountQty:Cons Count",
                      "OwnVarQty:Own Var", "ConsVarQty:Cons Var", "AfterOwn:Own After", "AfterCons:Cons After");
            DocReport.Output(r, Preview, DocReport.A4Printer);
        }
    }
}
