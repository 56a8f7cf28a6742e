/*
 * Handles invoice payment state, a customer's unpaid invoice list, credit exchange look-ups and
 * lines, and the filtered back order list. SQL text goes through the Sql helper, whose parameters
 * @p0, @p1 and on are filled in argument order. The three payment updates take an optional
 * connection so a caller can run them inside its own transaction; the other writes pass null. The
 * SQL statements trim the key they match on, while the LINQ look-ups compare the key as given and
 * do any trimming or defaulting after the rows have been fetched.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace MelvinixDataLib
{
    /// <summary>Invoice payment state, invoice look-ups for the payment screens and the back order filter.</summary>
    public static class TransactionsDLLinq
    {
        /// <summary>
        /// One unpaid invoice as GetUnpaidInvoiceList returns it, with its number already trimmed.
        /// </summary>
        public class LookupInvoiceList
        {
            public string InvoiceNumber { get; set; }
            /// <summary>
            /// DateTime.MinValue stands for an invoice with no closed date.
            /// </summary>
            public DateTime ClosedDate { get; set; }
            /// <summary>
            /// Taken from the invoice's Inclusive total, so it includes VAT; AmountPaid is compared
            /// against it to see what is still owing.
            /// </summary>
            public double InvoiceAmount { get; set; }
            public double AmountPaid { get; set; }
        }

        /// <summary>
        /// The header details of the invoice a credit exchange is made against, as
        /// GetCredExchCustInfo returns them.
        /// </summary>
        public class CreditExchangeInvoiceInfo
        {
            public string InvoiceNumber { get; set; }
            public DateTime ClosedDate { get; set; }
            public string CustNumber { get; set; }
            public string CustName { get; set; }
            public string Add1 { get; set; }
            public string Add2 { get; set; }
            public string Add3 { get; set; }
            public string Add4 { get; set; }
            public string AddCode { get; set; }
            public bool IsWholesale { get; set; }
            public string PaymentType { get; set; }
            public string SalesPerson { get; set; }
            /// <summary>
            /// Filled unchanged from the invoice's NoVat column.
            /// </summary>
            public bool VAT { get; set; }
            /// <summary>
            /// The invoice's warehouse as stored, not trimmed.
            /// </summary>
            public string Warehouse { get; set; }
        }

        /// <summary>Quantity and amounts excluding VAT, VAT and including VAT of a set of lines.</summary>
        public class ExclVATInl
        {
            public double Qty { get; set; }
            public double ExclVAT { get; set; }
            public double VAT { get; set; }
            public double InclVAT { get; set; }
        }

        /// <summary>Totals of an exchange: the invoiced (I) and credited (C) side and what is due.</summary>
        public class ExclVATInlALL
        {
            public double TotalInvQty { get; set; }
            public double TotalCreditQty { get; set; }
            public double ExclVATI { get; set; }
            public double VATI { get; set; }
            public double InclVATI { get; set; }
            public double ExclVATC { get; set; }
            public double VATC { get; set; }
            public double InclVATC { get; set; }
            public double AmountDue { get; set; }
        }

        /// <summary>A customer back order line with its item, order, receipt and invoice state.</summary>
        public class BOFilter
        {
            /// <summary>
            /// The back order date as text; FilterbackOrders parses it again when filtering by
            /// date, and a value that cannot be parsed drops the line from a dated list.
            /// </summary>
            public string BODate { get; set; }
            public string BONumber { get; set; }
            public string CustomerNumber { get; set; }
            public string CustomerName { get; set; }
            public string OrderUser { get; set; }
            public string PartNumber { get; set; }
            public string Description { get; set; }
            public string InventoryGroup { get; set; }
            public string InventoryType { get; set; }
            public string InventoryCategory { get; set; }
            /// <summary>
            /// The quantities are 0 when the column is null.
            /// </summary>
            public double RequiredQty { get; set; }
            public double ReceivedQty { get; set; }
            public double InvoiceQty { get; set; }
            /// <summary>
            /// RequiredQty minus ReceivedQty; InvoiceQty plays no part. Example: 10 required and 4
            /// received gives 6.
            /// </summary>
            public double OutstandingQty { get; set; }
            public bool OrderPlaced { get; set; }
            public string OrderPlacedDate { get; set; }
            public bool Ordered { get; set; }
            public string PONumber { get; set; }
            public string SupplierID { get; set; }
            public string ExpectedDate { get; set; }
            public bool GRVed { get; set; }
            public string GRVNumber { get; set; }
            public string GRVDate { get; set; }
            /// <summary>
            /// True when the line carries a non-blank invoice number.
            /// </summary>
            public bool Invoiced { get; set; }
            public string InvoiceNumber { get; set; }
            public string DeliverDate { get; set; }
        }

        /// <summary>The customer's closed, not cancelled account invoices not yet paid in full, oldest first.</summary>
        public static List<LookupInvoiceList> GetUnpaidInvoiceList(string CustomerNumber)
        {
            // The filter, ordering and column pick run in the database; the first ToList ends that
            // part, so the trimming, the DateTime.MinValue default and the double conversions run
            // in memory afterwards. Cancelled != true keeps invoices whose Cancelled is null.
            using (MelvinixDataContext db = Sql.Context())
                return db.InvoiceHeaders.Where(x => x.CustomerNumber == CustomerNumber && x.TransactionClosed && x.Cancelled != true && !x.Paid)
                         .OrderBy(x => x.ClosedDate).Select(x => new { x.InvoiceNumber, x.ClosedDate, x.Inclusive, x.AmountPaid }).ToList()
                         .Select(x => new LookupInvoiceList { InvoiceNumber = x.InvoiceNumber.Trim(), ClosedDate = x.ClosedDate ?? DateTime.MinValue, InvoiceAmount = Convert.ToDouble(x.Inclusive), AmountPaid = Convert.ToDouble(x.AmountPaid) })
                         .ToList();
        }

        /// <summary>The invoice is paid in full: its amount paid becomes its total and nothing is left owing.</summary>
        public static void UpdateInvoicePaid(string InvoiceNumber, SqlConnection conn = null)
        {
            // Inclusive is read as 0 when it is null, so such an invoice ends with AmountPaid 0
            // and Balance 0.
            Sql.Exec(conn, "UPDATE InvoiceHeader SET Paid = 1, AmountPaid = ISNULL(Inclusive, 0), Balance = 0 WHERE InvoiceNumber = @p0", InvoiceNumber.Trim());
        }

        /// <summary>A cash sale was paid Amount at the till.</summary>
        public static void UpdateCashInvoicePaid(string InvoiceNumber, double Amount, SqlConnection conn = null)
        {
            // AmountPaid is replaced, not added to, and the amount is rounded to cents first.
            // Example: Inclusive 115.00 and Amount 120.004 gives AmountPaid 120.00 and Balance
            // -5.00.
            Sql.Exec(conn, "UPDATE InvoiceHeader SET AmountPaid = @p1, Balance = ISNULL(Inclusive, 0) - @p1 WHERE InvoiceNumber = @p0", InvoiceNumber.Trim(), Math.Round(Amount, 2));
        }

        /// <summary>A deposit of Amount was paid on the invoice.</summary>
        public static void UpdateInvoiceDepositPaid(string InvoiceNumber, double Amount, SqlConnection conn = null)
        {
            // All right-hand sides of the UPDATE see the row as it was, so Balance uses the old
            // AmountPaid. Example: Inclusive 500, AmountPaid 100, Amount 50 gives AmountPaid 150
            // and Balance 350. Deposit is overwritten with the latest amount.
            Sql.Exec(conn, "UPDATE InvoiceHeader SET DepositPaid = 1, Deposit = @p1, AmountPaid = ISNULL(AmountPaid, 0) + @p1, Balance = ISNULL(Inclusive, 0) - ISNULL(AmountPaid, 0) - @p1 WHERE InvoiceNumber = @p0",
                     InvoiceNumber.Trim(), Math.Round(Amount, 2));
        }

        /// <summary>How the invoice was paid (its PaymentType, e.g. Cash or Account).</summary>
        public static string GetInvoicePaymentMethod(string InvoiceNumber)
        {
            return Sql.Text(null, "SELECT PaymentType FROM InvoiceHeader WHERE InvoiceNumber = @p0", InvoiceNumber.Trim()).Trim();
        }

        public static bool IsInvoice(string InvoiceNumber)
        {
            // True when at least one invoice header has this trimmed number.
            return Sql.Number(null, "SELECT COUNT(*) FROM InvoiceHeader WHERE InvoiceNumber = @p0", InvoiceNumber.Trim()) > 0;
        }

        /// <summary>The customer's new name and address go onto its invoices and credit notes.</summary>
        public static void UpdateCustNameInvoiceAndCred(string CustomerNumber, string CustomerName, string Address1, string Address2, string Address3, string Address4, string AddressCode)
        {
            // One argument array serves both statements: @p0 is the trimmed customer number they
            // match on, and @p1 to @p6 are the name and address lines, stored untrimmed.
            object[] a = { CustomerNumber.Trim(), CustomerName, Address1, Address2, Address3, Address4, AddressCode };
            Sql.Exec(null, "UPDATE InvoiceHeader SET CustomerName = @p1, Address1 = @p2, Address2 = @p3, Address3 = @p4, Address4 = @p5, AddressCode = @p6 WHERE CustomerNumber = @p0", a);
            Sql.Exec(null, "UPDATE CreditNoteHeader SET CustomerName = @p1, Address1 = @p2, Address2 = @p3, Address3 = @p4, Address4 = @p5, AddressCode = @p6 WHERE CustomerNumber = @p0", a);
        }

        /// <summary>
        /// Only invoice headers take the new VAT number; a null number is stored as an empty
        /// string.
        /// </summary>
        public static void UpdateCustVATNumberInvoice(string CustomerNumber, string VATNumber)
        {
            Sql.Exec(null, "UPDATE InvoiceHeader SET VATNumber = @p1 WHERE CustomerNumber = @p0", CustomerNumber.Trim(), VATNumber ?? "");
        }

        /// <summary>The quotation was turned down: it is closed without being invoiced.</summary>
        public static void QuoteReject(string QuoteNumber)
        {
            // Accepted 0 with TransactionClosed 1 marks the quote as finished without acceptance.
            Sql.Exec(null, "UPDATE QuoteHeader SET Accepted = 0, TransactionClosed = 1 WHERE QuoteNumber = @p0", QuoteNumber.Trim());
        }

        /// <summary>
        /// Back order lines, with their item's group, type and brand: of back orders raised From-To
        /// when ByDate, of warehouse Division, by user User ("*" for any, as for group, type, brand).
        /// </summary>
        public static List<BOFilter> FilterbackOrders(DateTime From, DateTime To, bool ByDate, string Division, string Group, string Type, string Brand, string User)
        {
            // Star turns each blank filter into "*", and every condition reads "@pN = '*' OR
            // column = @pN", so "*" switches that filter off. The brand filter is compared with
            // InventoryCategory. Because of the LEFT JOIN, a line whose item has no Inventory row
            // survives only while the group, type and brand filters are all "*". User is matched
            // upper-cased on both sides, so it ignores case.
            List<object[]> rows = Sql.Rows(null,
                "SELECT H.BODate, H.BONumber, H.CustomerNumber, H.CustomerName, H.[User], L.PartNumber, L.Description, I.InventoryGroup, I.InventoryType, I.InventoryCategory, " +
                "L.RequiredQty, L.ReceivedQty, L.InvoiceQty, L.OrderPlaced, L.OrderPlacedDate, L.Ordered, L.PONumber, L.SupplierID, L.ExpectedDate, L.GRVed, L.GRVNumber, L.GRVDate, " +
                "L.InvoiceNumber, L.DeliverDate FROM InventoryBackOrderLine L JOIN InventoryBackOrder H ON H.BONumber = L.BONumber LEFT JOIN Inventory I ON I.PartNumber = L.PartNumber " +
                "WHERE H.Cancelled = 0 AND (@p0 = '*' OR H.Warehouse = @p0) AND (@p1 = '*' OR I.InventoryGroup = @p1) AND (@p2 = '*' OR I.InventoryType = @p2) " +
                "AND (@p3 = '*' OR I.InventoryCategory = @p3) AND (@p4 = '*' OR UPPER(H.[User]) = @p4) ORDER BY H.BONumber",
                Star(Division), Star(Group), Star(Type), Star(Brand), Star(User).ToUpper());
            // Null columns become "", 0 and false through these three helpers.
            Func<object, string> s = o => (o ?? "").ToString().Trim();
            Func<object, double> d = o => o == null ? 0 : Convert.ToDouble(o);
            Func<object, bool> b = o => o != null && Convert.ToBoolean(o);
            List<BOFilter> list = rows.Select(r => new BOFilter
            {
                BODate = s(r[0]), BONumber = s(r[1]), CustomerNumber = s(r[2]), CustomerName = s(r[3]), OrderUser = s(r[4]), PartNumber = s(r[5]), Description = s(r[6]),
                InventoryGroup = s(r[7]), InventoryType = s(r[8]), InventoryCategory = s(r[9]), RequiredQty = d(r[10]), ReceivedQty = d(r[11]), InvoiceQty = d(r[12]),
                OutstandingQty = d(r[10]) - d(r[11]), OrderPlaced = b(r[13]), OrderPlacedDate = s(r[14]), Ordered = b(r[15]), PONumber = s(r[16]), SupplierID = s(r[17]),
                ExpectedDate = s(r[18]), GRVed = b(r[19]), GRVNumber = s(r[20]), GRVDate = s(r[21]), InvoiceNumber = s(r[22]), Invoiced = s(r[22]).Length > 0, DeliverDate = s(r[23])
            }).ToList();
            // The date filter runs in memory after every matching row has been read.
            if (!ByDate) return list;
            DateTime day;
            // Only the date parts are compared, so both ends are inclusive whole days. Example:
            // From 10:00 on one day and To 09:00 two days later keeps all three days.
            return list.Where(x => DateTime.TryParse(x.BODate, out day) && day.Date >= From.Date && day.Date <= To.Date).ToList();
        }

        /// <summary>The invoice an exchange is made against: its customer, address, salesman, payment type and VAT status; null when there is no such invoice.</summary>
        public static CreditExchangeInvoiceInfo GetCredExchCustInfo(string InvoiceNumber)
        {
            // ToList runs the query before the Select, so Trim and the ClosedDate default run in
            // memory; FirstOrDefault gives null when no invoice has this number, compared
            // untrimmed.
            using (MelvinixDataContext db = Sql.Context())
                return db.InvoiceHeaders.Where(x => x.InvoiceNumber == InvoiceNumber).ToList().Select(x => new CreditExchangeInvoiceInfo
                {
                    InvoiceNumber = x.InvoiceNumber.Trim(), ClosedDate = x.ClosedDate ?? DateTime.MinValue, CustNumber = x.CustomerNumber, CustName = x.CustomerName,
                    Add1 = x.Address1, Add2 = x.Address2, Add3 = x.Address3, Add4 = x.Address4, AddCode = x.AddressCode, IsWholesale = x.IsWholesale,
                    PaymentType = x.PaymentType, SalesPerson = x.Salesman, VAT = x.NoVat, Warehouse = x.Warehouse
                }).FirstOrDefault();
        }

        /// <summary>
        /// Invoice-side lines of the exchange in ILineID order; GetCreditExchangeCreditLines does
        /// the same for the credit side by CNLineID.
        /// </summary>
        public static List<CreditExchangeInvoiceLine> GetCredExchInvLines(string CreditExchangeNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.CreditExchangeInvoiceLines.Where(x => x.CreditExchangeNumber == CreditExchangeNumber).OrderBy(x => x.ILineID).ToList();
        }

        public static List<CreditExchangeCreditLine> GetCreditExchangeCreditLines(string CreditExchangeNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.CreditExchangeCreditLines.Where(x => x.CreditExchangeNumber == CreditExchangeNumber).OrderBy(x => x.CNLineID).ToList();
        }

        public static bool IsItemInCEInvoiceLine(string PartNumber, string CreditExchangeNumber)
        {
            // True when any invoice-side line of the exchange holds this item.
            return Sql.Number(null, "SELECT COUNT(*) FROM CreditExchangeInvoiceLine WHERE PartNumber = @p0 AND CreditExchangeNumber = @p1", PartNumber.Trim(), CreditExchangeNumber.Trim()) > 0;
        }

        /// <summary>Quantity of the item already on the exchange's invoice side.</summary>
        public static double GetCEInvoiceLineQty(string PartNumber, string CreditExchangeNumber)
        {
            // Sums every invoice-side line of the item in this exchange.
            return Sql.Number(null, "SELECT SUM(Quantity) FROM CreditExchangeInvoiceLine WHERE PartNumber = @p0 AND CreditExchangeNumber = @p1", PartNumber.Trim(), CreditExchangeNumber.Trim());
        }

        /// <summary>A new line on the invoice side of a credit exchange.</summary>
        public static void InsertCreditExchangeInvoiceLine(string CreditExchangeNumber, string PartNumber, string Description, double Quantity, double UnitPrice, double Total,
                                                           double Discount, double DiscountedTotal, string Warehouse, string Serialnumber, bool IsAlias, double InvQty, double ConsQty, double TAX)
        {
            // IsConsignment is always written as 0. Total and DiscountedTotal are rounded to
            // cents, while UnitPrice, Discount and the quantities go in as given; a null
            // description, warehouse or serial number is stored as empty text.
            Sql.Exec(null, "INSERT INTO CreditExchangeInvoiceLine (CreditExchangeNumber, PartNumber, Description, Quantity, UnitPrice, Total, Discount, DiscountedTotal, Warehouse, " +
                           "Serialnumber, IsAlias, InvQty, ConsQty, TAX, IsConsignment) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, 0)",
                     CreditExchangeNumber.Trim(), PartNumber.Trim(), Description ?? "", Quantity, UnitPrice, Math.Round(Total, 2), Discount, Math.Round(DiscountedTotal, 2),
                     (Warehouse ?? "").Trim(), Serialnumber ?? "", IsAlias, InvQty, ConsQty, TAX);
        }

        /// <summary>The item's line on the invoice side takes a new quantity and amounts.</summary>
        public static void UpdateCreditExchangeInvoiceLinesValueLine(string PartNumber, string CreditExchangeNumber, double Quantity, double Total, double Discount, double DiscountedTotal)
        {
            // Every invoice-side line of the item in this exchange gets the same quantity and
            // amounts, with the totals rounded to cents.
            Sql.Exec(null, "UPDATE CreditExchangeInvoiceLine SET Quantity = @p2, Total = @p3, Discount = @p4, DiscountedTotal = @p5 WHERE PartNumber = @p0 AND CreditExchangeNumber = @p1",
                     PartNumber.Trim(), CreditExchangeNumber.Trim(), Quantity, Math.Round(Total, 2), Discount, Math.Round(DiscountedTotal, 2));
        }

        /// <summary>
        /// A blank or null filter becomes "*", meaning any; anything else is trimmed.
        /// </summary>
        static string Star(string Value)
        {
            return string.IsNullOrWhiteSpace(Value) ? "*" : Value.Trim();
        }
    }
}
