/*
 * Builds customer statement and supplier document reports and sends each one to DocReport.Output
 * or DocReport.Mail. CustomerStatement loads the customer's whole journal, or legal journal, sorts
 * it by date and runs a balance through every entry. It then keeps the period's rows and the sum
 * before the period as the opening balance; the with-invoices variant appends one section per
 * invoice of the same period. SupplierStatement builds purchase order, GRV and CCV reports from
 * their header and lines, each header found with First so an unknown number throws. Its statement,
 * label list and payment analysis print lists the caller has already loaded.
 */
using MelvinixDataLib;
using MiraLin;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvinixPrinting.Classes
{
    /// <summary>Customer statements (and legal statements) from the customer's journal.</summary>
    public static class CustomerStatement
    {
        /// <summary>How far back a statement goes: the current month, 30 to 120 days, or all.</summary>
        public enum StatementPeriod { Current, Days30, Days60, Days90, Days120, All }

        /// <summary>
        /// One journal row with its running balance; both journal kinds are projected into it, so
        /// the rest of StatementReport treats them alike.
        /// </summary>
        class Entry
        {
            public DateTime? Date { get; set; }
            public string Reference { get; set; }
            public string Description { get; set; }
            public double Amount { get; set; }
            public double Balance { get; set; }
        }

        /// <summary>
        /// Start of a preset period. All gives DateTime.MinValue, so no entry falls before it, and
        /// Current gives the first of this month. Days30 to Days120 have the enum values 1 to 4, so
        /// Days90 (3) goes back 3 × 30 = 90 days from today.
        /// </summary>
        static DateTime From(StatementPeriod Period)
        {
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            return Period == StatementPeriod.All ? DateTime.MinValue : Period == StatementPeriod.Current ? first : DateTime.Today.AddDays(-30 * (int)Period);
        }

        /// <summary>
        /// The statement: journal entries of the period (or dates), with the running balance. Every entry of the period is
        /// listed, credits too, as each makes the balance; IncludeCredits is taken as the callers pass it and changes nothing.
        /// </summary>
        public static DocReport StatementReport(string CustomerNumber, StatementPeriod Period, bool ByDate, DateTime DateFrom, DateTime DateTo, bool Legal, bool IncludeCredits)
        {
            string number = (CustomerNumber ?? "").Trim();
            // With ByDate the end is midnight after DateTo and the row test is <, so every time on
            // DateTo counts; without ByDate there is no end.
            DateTime from = ByDate ? DateFrom.Date : From(Period), to = ByDate ? DateTo.Date.AddDays(1) : DateTime.MaxValue;
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The client's whole journal is loaded, not just the period, because the running
                // balance and the opening balance both need the earlier entries.
                List<Entry> all = Legal
                    ? db.JournalLegals.Where(x => x.Client == number).Select(x => new Entry { Date = x.JournalDate, Reference = x.Reference, Description = x.JournalDesc, Amount = x.Amount ?? 0 }).ToList()
                    : db.Journals.Where(x => x.Client == number).Select(x => new Entry { Date = x.JournalDate, Reference = x.Reference, Description = x.JournalDesc, Amount = x.Amount ?? 0 }).ToList();
                // Sorting happens in memory after loading. Entries with no date sort first and
                // enter the running balance, but a lifted comparison with null is false, so they
                // appear in neither the opening sum nor the rows.
                all = all.OrderBy(x => x.Date).ToList();
                double balance = 0;
                // Each Balance is the sum of every amount up to that entry, so the first row of
                // the period already includes the opening amount: amounts 100, -40 and 25 give
                // balances 100, 60 and 85. After the loop, balance holds the total of the whole
                // loaded journal.
                foreach (Entry e in all) e.Balance = balance += e.Amount;
                // With All the opening balance is 0, since nothing is dated before
                // DateTime.MinValue.
                double opening = all.Where(x => x.Date < from).Sum(x => x.Amount);
                List<Entry> rows = all.Where(x => x.Date >= from && x.Date < to).ToList();
                DocReport r = new DocReport((Legal ? "Legal Statement " : "Statement ") + number);
                r.Lines(FinancialDLLinq.GetTradingName());
                r.Lines(DocReport.Customer(number));
                // Without ByDate the period prints as the enum name, for example Days60.
                r.Lines("Date: " + DocReport.Date(DateTime.Today), ByDate ? "Period: " + DocReport.Date(DateFrom) + " - " + DocReport.Date(DateTo) : "Period: " + Period);
                r.DataSource = rows;
                r.Columns("Date:Date", "Reference:Reference", "Description:Description", "Amount:Amount:0.00", "Balance:Balance:0.00");
                // The closing figure is the running total after the last loaded entry.
                r.Totals("Opening balance", opening, "Closing balance", balance);
                return r;
            }
        }

        static void Mail(DocReport r, string CustomerNumber, string subject)
        {
            // The report's DisplayName serves as the subject. The fourth argument is C, the
            // trimmed number, / and the subject, so customer 1001 with STATEMENT/ gives
            // C1001/STATEMENT/.
            DocReport.Mail(r, r.DisplayName, CustomerCommDL.GetCustEMail(CustomerNumber), "C" + CustomerNumber.Trim() + "/" + subject, MiraLin.Classes.eNums.MailType.CustomerDocs, CustomerNumber);
        }

        public static void EMailStatement(string CustomerNumber, StatementPeriod Period, bool ByDate, DateTime DateFrom, DateTime DateTo, bool Legal, bool IncludeCredits)
        {
            Mail(StatementReport(CustomerNumber, Period, ByDate, DateFrom, DateTo, Legal, IncludeCredits), CustomerNumber, "STATEMENT/");
        }

        /// <summary>The statement followed by the lines of each invoice of the period.</summary>
        public static void EMailStatementWithInvoices(string CustomerNumber, StatementPeriod Period, bool ByDate, DateTime DateFrom, DateTime DateTo, bool Legal, bool IncludeCredits)
        {
            DocReport r = StatementReport(CustomerNumber, Period, ByDate, DateFrom, DateTo, Legal, IncludeCredits);
            string number = CustomerNumber.Trim();
            // The period is worked out as StatementReport does, so the invoice sections cover the
            // statement's dates.
            DateTime from = ByDate ? DateFrom.Date : From(Period), to = ByDate ? DateTo.Date.AddDays(1) : DateTime.MaxValue;
            // The headers are materialized with ToList before the loop, and each invoice's lines
            // are then read by a separate query on the same context. Each section is headed by the
            // invoice number, date and inclusive total, lists the lines in ILineID order and
            // always uses PartNumber as the code.
            using (MelvinixDataContext db = new MelvinixDataContext())
                foreach (InvoiceHeader h in db.InvoiceHeaders.Where(x => x.CustomerNumber == number && x.InvoiceDate >= from && x.InvoiceDate < to).OrderBy(x => x.InvoiceDate).ToList())
                    r.Section("Invoice " + h.InvoiceNumber + " " + DocReport.Date(h.InvoiceDate) + " total " + DocReport.Amount(h.Inclusive ?? 0),
                        db.InvoiceLines.Where(x => x.InvoiceNumber == h.InvoiceNumber).OrderBy(x => x.ILineID).ToList()
                          .Select(l => new DocLine { Code = l.PartNumber, Description = l.Description, Qty = l.Quantity ?? 0, Price = l.UnitPrice ?? 0, Total = l.Discounted_Total ?? l.Total ?? 0 }).ToList(),
                        "Code:Item Code", "Description:Description", "Qty:Qty", "Price:Unit Price:0.00", "Total:Total:0.00");
            Mail(r, CustomerNumber, "STATEMENT/");
        }

        public static void EMailLegalStatement(string CustomerNumber, StatementPeriod Period)
        {
            // ByDate is false, so the two dates passed here are not used; Legal and IncludeCredits
            // are both true.
            Mail(StatementReport(CustomerNumber, Period, false, DateTime.Today, DateTime.Today, true, true), CustomerNumber, "LEGAL/");
        }

        public static void PrintLegalStatement(string CustomerNumber, StatementPeriod Period, bool Preview)
        {
            DocReport.Output(StatementReport(CustomerNumber, Period, false, DateTime.Today, DateTime.Today, true, true), Preview, DocReport.A4Printer);
        }
    }

    /// <summary>Supplier documents: purchase orders, GRVs, CCVs (returns), the supplier statement and GRV lists.</summary>
    public static class SupplierStatement
    {
        /// <summary>The purchase order. International: amounts in the supplier's currency; ByGTB: lines by type, then item.</summary>
        public static DocReport POReport(string OrderNumber, bool International, bool ByGTB)
        {
            string number = (OrderNumber ?? "").Trim();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                OrderHeader h = db.OrderHeaders.First(x => x.OrderNumber == number);
                // Only the fields the report uses are read, and the ordering is then done in
                // memory.
                var lines = db.OrderLines.Where(x => x.OrderNumber == number)
                              .Select(x => new { x.OLineID, x.InventoryType, x.PartNumber, x.Description, x.Quantity, x.Price, x.Total, x.IntPrice, x.IntTotal }).ToList();
                // ByGTB sorts by InventoryType and then PartNumber; otherwise the lines keep their
                // entry order by OLineID.
                lines = ByGTB ? lines.OrderBy(x => x.InventoryType).ThenBy(x => x.PartNumber).ToList() : lines.OrderBy(x => x.OLineID).ToList();
                DocReport r = new DocReport("Purchase Order " + number);
                r.Lines(DocReport.Company(false, h.WarehouseShortName));
                r.Lines("Purchase Order No: " + number, "Date: " + DocReport.Date(h.OrderDate), "Expected: " + DocReport.Date(h.EDDate));
                r.Lines(DocReport.Supplier(h.SupplierNumber));
                // International adds the supplier's currency, then takes IntPrice and IntTotal for
                // each line and the Int header totals, which have no discount row.
                if (International) r.Lines("Currency: " + h.SCurrency);
                r.DataSource = lines.Select(l => new DocLine { Code = l.PartNumber, Description = l.Description, Qty = l.Quantity ?? 0,
                    Price = International ? l.IntPrice ?? 0 : l.Price ?? 0, Total = International ? l.IntTotal ?? 0 : l.Total ?? 0 }).ToList();
                r.Columns("Code:Item Code", "Description:Description", "Qty:Qty", "Price:Price:0.00", "Total:Total:0.00");
                if (International)
                    r.Totals("Sub Total", h.IntSubTotal, "Exclusive", h.IntExclusive, "VAT", h.IntVAT, "Total", h.IntInclusive);
                else
                    r.Totals("Sub Total", h.SubTotal, "Discount", h.Discount, "Exclusive", h.Exclusive, "VAT", h.VAT, "Total", h.Inclusive);
                r.Note(h.Notes);
                return r;
            }
        }

        public static void PrintPO(string OrderNumber, bool Preview, bool International, bool ByGTB)
        {
            DocReport.Output(POReport(OrderNumber, International, ByGTB), Preview, DocReport.A4Printer);
        }

        public static void EMailPO(string OrderNumber, bool International)
        {
            // The supplier number is read by a direct SQL query, with the trimmed order number as
            // the value of @p0, and is trimmed before Mail uses it.
            string supp = Sql.Text(null, "SELECT SupplierNumber FROM OrderHeader WHERE OrderNumber = @p0", OrderNumber.Trim()).Trim();
            // The mailed order is built with ByGTB false, so its lines keep their entry order.
            Mail(POReport(OrderNumber, International, false), supp, "/PO/" + OrderNumber.Trim());
        }

        static void Mail(DocReport r, string SupplierNumber, string subject)
        {
            // The address is the supplier record's EMail from GetReportSupplier. The fourth
            // argument is S, the trimmed number and the subject, so supplier 200 and order 55 give
            // S200/PO/55.
            DocReport.Mail(r, r.DisplayName, GenPrinting.GetReportSupplier(SupplierNumber).EMail, "S" + SupplierNumber.Trim() + subject, MiraLin.Classes.eNums.MailType.Supplier, SupplierNumber);
        }

        /// <summary>The goods received voucher.</summary>
        public static DocReport GRVReport(string GRVNumber, bool UseAddress2)
        {
            string number = (GRVNumber ?? "").Trim();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                GRVHeader h = db.GRVHeaders.First(x => x.GRVNumber == number);
                DocReport r = new DocReport("Goods Received Voucher " + number);
                // UseAddress2 is passed on to DocReport.Company together with the GRV's warehouse.
                r.Lines(DocReport.Company(UseAddress2, h.WarehouseShortName));
                r.Lines("GRV No: " + number, "Date: " + DocReport.Date(h.DeliveryDate), "Order No: " + h.OrderNumber, "Supplier Invoice: " + h.InvoiceNo,
                        "Supplier: " + h.SupplierNumber.Trim() + " " + h.SupplierName, DocReport.Address(h.Address1, h.Address2, h.Address3, h.Address4, h.AddressCode));
                // The lines are loaded with ToList before mapping, so the projection into DocLine
                // runs in memory.
                r.DataSource = db.GRVLines.Where(x => x.GRVNumber == number).OrderBy(x => x.GLineID).ToList()
                    .Select(l => new DocLine { Code = l.PartNumber, Description = l.Description, Qty = l.Qty ?? 0, Price = l.Price ?? 0, Discount = l.Discount, Total = l.DiscountedTotal }).ToList();
                r.Columns("Code:Item Code", "Description:Description", "Qty:Qty", "Price:Cost:0.00", "Discount:Disc %:0.##", "Total:Total:0.00");
                // The totals come from the GRV header, not from sums of the lines listed.
                r.Totals("Sub Total", h.SubTotal, "Discount", h.Discount, "Exclusive", h.Exclusive, "VAT", h.VAT, "Total", h.Inclusive ?? 0);
                r.Note(h.Notes);
                return r;
            }
        }

        public static void PrintGRV(string GRVNumber, bool Preview, bool UseAddress2)
        {
            DocReport.Output(GRVReport(GRVNumber, UseAddress2), Preview, DocReport.A4Printer);
        }

        /// <summary>The CCV: stock returned to the supplier.</summary>
        public static DocReport CCVReport(string CCVNumber)
        {
            string number = (CCVNumber ?? "").Trim();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                CCVHeader h = db.CCVHeaders.First(x => x.CCVNumber == number);
                DocReport r = new DocReport("Supplier Return (CCV) " + number);
                // The CCV heading uses the trading name rather than DocReport.Company, together
                // with the supplier address stored on the CCV in its SAddress fields.
                r.Lines(FinancialDLLinq.GetTradingName(), "CCV No: " + number, "Date: " + DocReport.Date(h.CCVDate), "GRV No: " + h.GRVNumber, "Supplier Invoice: " + h.SupInvNumber,
                        "Supplier: " + h.SupplierNumber.Trim() + " " + h.SupplierName, DocReport.Address(h.SAddress1, h.SAddress2, h.SAddress3, h.SAddress4, h.SAddressCode));
                r.DataSource = db.CCVLines.Where(x => x.CCVNumber == number).OrderBy(x => x.CCVLineID).ToList()
                    .Select(l => new DocLine { Code = l.PartNumber, Description = l.Description, Qty = l.Quantity ?? 0, Price = l.UnitPrice ?? 0, Total = l.Total ?? 0 }).ToList();
                r.Columns("Code:Item Code", "Description:Description", "Qty:Qty", "Price:Cost:0.00", "Total:Total:0.00");
                // Exclusive, VAT and Inclusive default to 0 when empty, while SubTotal is passed
                // as it is.
                r.Totals("Sub Total", h.SubTotal, "Exclusive", h.Exclusive ?? 0, "VAT", h.VAT ?? 0, "Total", h.Inclusive ?? 0);
                r.Note(h.SNotes);
                return r;
            }
        }

        public static void PrintCCV(string CCVNumber, bool Preview)
        {
            DocReport.Output(CCVReport(CCVNumber), Preview, DocReport.A4Printer);
        }

        public static void EMailCCV(string CCVNumber)
        {
            string supp = Sql.Text(null, "SELECT SupplierNumber FROM CCVHeader WHERE CCVNumber = @p0", CCVNumber.Trim()).Trim();
            Mail(CCVReport(CCVNumber), supp, "/CCV/" + CCVNumber.Trim());
        }

        /// <summary>The supplier statement as the screen loaded it.</summary>
        public static void PrintStatement(string SupplierNumber, List<MiraLin.Classes.History.SuppStatement> List, bool Preview)
        {
            // The rows are the caller's list as given and are neither re-read nor re-sorted.
            DocReport r = new DocReport("Supplier Statement " + SupplierNumber.Trim());
            r.Lines(FinancialDLLinq.GetTradingName(), "Date: " + DocReport.Date(DateTime.Today));
            r.Lines(DocReport.Supplier(SupplierNumber));
            r.DataSource = List;
            r.Columns("InvDate:Date", "Reference:Reference", "JournalDesc:Description", "RefInv:Invoice", "Debit:Debit:0.00", "Credit:Credit:0.00", "Balance:Balance:0.00");
            // The closing balance is the Balance of the list's last item, so it depends on the
            // caller's order. An empty list gives 0 rather than reaching Last, which would throw.
            r.Totals("Debits", List.Sum(x => x.Debit), "Credits", List.Sum(x => x.Credit), "Balance", List.Count == 0 ? 0 : List.Last().Balance);
            DocReport.Output(r, Preview, DocReport.A4Printer);
        }

        /// <summary>The items of a GRV for labelling: code, barcode, description, quantity and prices.</summary>
        public static void PrintGRVLablesList(List<Inventories.GRVLabelPrint> List)
        {
            DocReport r = new DocReport("GRV Labels List");
            r.DataSource = List;
            r.Columns("ItemCode:Item Code", "Barcode:Barcode", "Description:Description", "Qty:Qty", "SellingPrice:Selling:0.00", "SpecialPrice:Special:0.00");
            // Always previewed; this method has no direct-print path.
            DocReport.Output(r, true, DocReport.A4Printer);
        }

        /// <summary>The GRV items of the supplier with their sales since receipt and the suggested quantities.</summary>
        public static void PrintGRVSuppPaymentAnalysis(string SupplierNumber, List<MiraLin.Classes.clsSupplierPayments.GRVListItem> Items)
        {
            DocReport r = new DocReport("GRV Payment Analysis " + SupplierNumber.Trim());
            r.Lines(DocReport.Supplier(SupplierNumber));
            r.DataSource = Items;
            r.Columns("GRVNumber:GRV", "ItemCode:Item Code", "Description:Description", "Cost:Cost:0.00", "GRVQty:GRV Qty", "CurrentOH:On Hand", "Sold:Sold", "NoOfDays:Days",
                      "AvgDailySales:Avg/Day:0.###", "SuggestedQty:Suggested");
            // Value on hand sums Cost × CurrentOH and value sold sums Cost × Sold: costs 10 and 4
            // with 3 and 5 on hand give 30 + 20 = 50.
            r.Totals("Value on hand", Items.Sum(x => x.Cost * x.CurrentOH), "Value sold", Items.Sum(x => x.Cost * x.Sold));
            DocReport.Output(r, true, DocReport.A4Printer);
        }
    }
}
