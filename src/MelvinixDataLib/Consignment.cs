using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace MelvinixDataLib
{
    /// <summary>
    /// Supplier consignment stock, kept as a ledger (table Consignments): what came in on GRVs, went
    /// back on CCVs, was sold on invoices (the usage the supplier then invoices, CONSINV) and was paid.
    /// </summary>
    public static class Consignment
    {
        public enum DocType { GRV, GoodsIn, GIN, CCV, Credit, DocInvoice, Invoice, NEW_CONSINV, SuppInvoice, SupplierInvoice, SupplierCredit, SUPP, Payment, PAYMENT }

        /// <summary>Consignment stock of an item: what is on hand and the cost it was last received at.</summary>
        public class ConsPN
        {
            public string PartNumber { get; set; }
            public double ConsOHQty { get; set; }
            public double LastReceivedCost { get; set; }
        }

        /// <summary>Consignment usage of an item (sold, for the supplier to invoice).</summary>
        public class ConsignmentReport
        {
            public string Itemcode { get; set; }
            public string Description { get; set; }
            public double TransQty { get; set; }
            public double ItemCost { get; set; }
            public double TransTotal { get; set; }
            public double SuggestedRetail { get; set; }
        }

        /// <summary>The DocType text the screens read back: INVOICE (also a customer's usage of the stock, SUPP), CREDIT, PAYMENT, and CONSINV for the supplier's usage invoices.</summary>
        static string Name(DocType Type)
        {
            switch (Type)
            {
                case DocType.NEW_CONSINV: case DocType.SuppInvoice: return "CONSINV";
                case DocType.DocInvoice: case DocType.Invoice: case DocType.SUPP: return "INVOICE";
                case DocType.Credit: return "CREDIT";
                case DocType.Payment: return "PAYMENT";
                default: return Type.ToString();
            }
        }

        /// <summary>
        /// One ledger line: a document's quantity of the item at a price, its total and its cost, for
        /// the supplier and warehouse. A line of no branch transfer nor alias (a payment) keeps "NA" there.
        /// </summary>
        public static void InsertConsignments(string DocumentNo, DocType Type, string PartNumber, double TransQty, double UnitPrice, double TransTotal, string Destination,
                                              string SupplierNumber, string Warehouse, double InvCost, string ConsInvNo, bool Paid = false, string BranchCodeFrom = "NA",
                                              string BranchCodeTo = "NA", string AliasItemcode = "NA", SqlConnection conn = null)
        {
            Sql.Exec(conn, "INSERT INTO Consignments (DocumentNo, DocType, PartNumber, TransQty, UnitCostPrice, TransTotal, Destination, SupplierNumber, Warehouse, InvCost, ConsInvNo, " +
                           "Paid, BranchCodeFrom, BranchCodeTo, AliasItemcode, TransDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15)",
                     (DocumentNo ?? "").Trim(), Name(Type), (PartNumber ?? "").Trim(), TransQty, UnitPrice, Math.Round(TransTotal, 2), Destination ?? "", (SupplierNumber ?? "").Trim(),
                     (Warehouse ?? "").Trim(), Math.Round(InvCost, 2), ConsInvNo ?? "", Paid, BranchCodeFrom ?? "", BranchCodeTo ?? "", AliasItemcode ?? "", DateTime.Now);
        }

        /// <summary>The document's ledger lines for the item are taken out (the line was removed or the document undone).</summary>
        public static void DeleteConsignmentsGRVItem(string DocumentNo, string PartNumber, SqlConnection conn = null)
        {
            Sql.Exec(conn, "DELETE FROM Consignments WHERE DocumentNo = @p0 AND PartNumber = @p1", DocumentNo.Trim(), PartNumber.Trim());
        }

        /// <summary>The supplier whose consignment stock the item is: the last supplier it came in from on consignment, else the item's supplier.</summary>
        public static string GetItemSupplierNumber(string PartNumber)
        {
            string supplier = Sql.Text(null, "SELECT TOP 1 SupplierNumber FROM Consignments WHERE PartNumber = @p0 AND DocType IN ('GRV', 'GoodsIn', 'GIN') ORDER BY TransDate DESC, ID DESC", PartNumber.Trim()).Trim();
            return supplier.Length > 0 ? supplier : Sql.Text(null, "SELECT Supplier FROM Inventory WHERE PartNumber = @p0", PartNumber.Trim()).Trim();
        }

        /// <summary>Consignment quantity of the item still held for the supplier: received less returned and sold.</summary>
        public static double GetSupplierItemConsQty(string PartNumber, string SupplierNumber)
        {
            return Sql.Number(null, "SELECT SUM(CASE WHEN DocType IN ('GRV', 'GoodsIn', 'GIN') THEN TransQty WHEN DocType IN ('INVOICE', 'CCV') THEN -ABS(TransQty) ELSE 0 END) " +
                                    "FROM Consignments WHERE PartNumber = @p0 AND SupplierNumber = @p1", PartNumber.Trim(), SupplierNumber.Trim());
        }

        /// <summary>The supplier's consignment items on hand, each with its last received cost.</summary>
        public static List<ConsPN> GetConsignmentTotals(string SupplierNumber)
        {
            return Sql.Rows(null, "SELECT I.PartNumber, I.ConsOHQty, I.LastReceivedCost FROM Inventory I WHERE I.ConsOHQty <> 0 AND I.PartNumber IN " +
                                  "(SELECT C.PartNumber FROM Consignments C WHERE C.SupplierNumber = @p0)", SupplierNumber.Trim())
                      .Select(r => new ConsPN { PartNumber = (r[0] ?? "").ToString().Trim(), ConsOHQty = r[1] == null ? 0 : Convert.ToDouble(r[1]), LastReceivedCost = r[2] == null ? 0 : Convert.ToDouble(r[2]) })
                      .ToList();
        }

        /// <summary>The supplier's ledger lines of one document kind between two days; for invoices only those paid (or unpaid) as asked.</summary>
        public static List<ConsignmentTable> GetConsignmentInfo(DateTime From, DateTime To, string SupplierNumber, DocType Type, bool Paid)
        {
            string type = Name(Type);
            bool invoices = Type == DocType.Invoice || Type == DocType.SuppInvoice;
            DateTime to = To.Date.AddDays(1);
            using (MelvinixDataContext db = Sql.Context())
                return db.ConsignmentTables.Where(x => x.SupplierNumber == SupplierNumber && x.DocType == type && x.TransDate >= From.Date && x.TransDate < to && (!invoices || x.Paid == Paid))
                         .OrderBy(x => x.TransDate).ToList();
        }

        /// <summary>What of the supplier's consignment stock was sold and not yet invoiced by the supplier, per item.</summary>
        public static List<ConsignmentReport> GetConsignmentUsageInfoNew(string SupplierNumber, DocType Type, bool Paid)
        {
            return Usage("C.SupplierNumber = @p0 AND C.DocType = 'INVOICE' AND ISNULL(C.ConsInvNo, '') = '' AND C.Paid = @p1", SupplierNumber.Trim(), Paid);
        }

        /// <summary>The supplier's consignment usage invoice (its CONSINV header line).</summary>
        public static ConsignmentTable GetConsignmentUsageInfoHeader(string ConsInvNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.ConsignmentTables.FirstOrDefault(x => x.DocumentNo == ConsInvNumber && x.DocType == "CONSINV");
        }

        /// <summary>The usage (per item) a consignment usage invoice covers.</summary>
        public static List<ConsignmentReport> GetConsignmentUsageInfoLinesNew(string ConsInvNumber)
        {
            return Usage("C.ConsInvNo = @p0 AND C.DocType = 'INVOICE'", ConsInvNumber.Trim(), false);
        }

        /// <summary>The supplier's open usage is now on usage invoice ConsInvNumber.</summary>
        public static void UpdateUsageInvPaid(string SupplierNumber, string ConsInvNumber)
        {
            Sql.Exec(null, "UPDATE Consignments SET ConsInvNo = @p1, ConsInvDate = @p2 WHERE SupplierNumber = @p0 AND DocType = 'INVOICE' AND ISNULL(ConsInvNo, '') = ''",
                     SupplierNumber.Trim(), ConsInvNumber.Trim(), DateTime.Now);
        }

        /// <summary>The consignment usage invoice and the usage on it are paid.</summary>
        public static void UpdateConsignmentInvoicePaid(string ConsInvNumber)
        {
            Sql.Exec(null, "UPDATE Consignments SET Paid = 1 WHERE DocumentNo = @p0 OR ConsInvNo = @p0", ConsInvNumber.Trim());
        }

        static List<ConsignmentReport> Usage(string Where, object Key, bool Paid)
        {
            return Sql.Rows(null, "SELECT C.PartNumber, MAX(I.Description), SUM(C.TransQty), SUM(C.InvCost), MAX(I.UnitPrice) FROM Consignments C LEFT JOIN Inventory I ON I.PartNumber = C.PartNumber " +
                                  "WHERE " + Where + " GROUP BY C.PartNumber ORDER BY C.PartNumber", Key, Paid)
                      .Select(r =>
                      {
                          double qty = r[2] == null ? 0 : Convert.ToDouble(r[2]), cost = r[3] == null ? 0 : Convert.ToDouble(r[3]);
                          return new ConsignmentReport
                          {
                              Itemcode = (r[0] ?? "").ToString().Trim(), Description = (r[1] ?? "").ToString().Trim(), TransQty = qty, TransTotal = Math.Round(cost, 2),
                              ItemCost = qty == 0 ? 0 : Math.Round(cost / qty, 2), SuggestedRetail = r[4] == null ? 0 : Convert.ToDouble(r[4])
                          };
                      }).ToList();
        }
    }
}
