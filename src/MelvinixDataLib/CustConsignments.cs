using System;
using System.Data.SqlClient;
using System.Linq;

namespace MelvinixDataLib
{
    /// <summary>
    /// Stock a customer holds on consignment (table CustConsignments): what was sent to the customer
    /// on consignment invoices, what the customer's usage was invoiced, and what came back on credit.
    /// </summary>
    public static class CustConsignments
    {
        /// <summary>QDocInvoice: stock sent on consignment; Invoice: usage invoiced; Credit, CreditNote: stock returned.</summary>
        public enum DocType { QDocInvoice, Invoice, Credit, CreditNote }

        public static void InsertCustConsignments(string DocumentNo, DocType Type, string PartNumber, double TransQty, double UnitPrice, double TransTotal, string Destination,
                                                  string CustomerNumber, string Warehouse, double InvCost, string ConsInvNo, string AliasItemcode, SqlConnection conn = null)
        {
            Sql.Exec(conn, "INSERT INTO CustConsignments (DocumentNo, DocType, PartNumber, TransQty, UnitCostPrice, TransTotal, Destination, CustomerNumber, WareHouse, InvCost, ConsInvNo, AliasItemcode, TransDate) " +
                           "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)",
                     (DocumentNo ?? "").Trim(), Type.ToString(), (PartNumber ?? "").Trim(), TransQty, UnitPrice, Math.Round(TransTotal, 2), Destination ?? "", (CustomerNumber ?? "").Trim(),
                     (Warehouse ?? "").Trim(), Math.Round(InvCost, 2), ConsInvNo ?? "", AliasItemcode ?? "", DateTime.Now);
        }

        /// <summary>{ value sent on consignment, value of the usage invoiced, value still held (sent less invoiced less returned) }.</summary>
        public static double[] GetCustConsBalances(string CustomerNumber)
        {
            var totals = Sql.Rows(null, "SELECT DocType, SUM(TransTotal) FROM CustConsignments WHERE CustomerNumber = @p0 GROUP BY DocType", (CustomerNumber ?? "").Trim())
                            .ToDictionary(r => (r[0] ?? "").ToString().Trim(), r => Convert.ToDouble(r[1] ?? 0));
            Func<DocType, double> sum = t => totals.ContainsKey(t.ToString()) ? totals[t.ToString()] : 0;
            double sent = sum(DocType.QDocInvoice), invoiced = sum(DocType.Invoice), returned = sum(DocType.Credit) + sum(DocType.CreditNote);
            return new[] { Math.Round(sent, 2), Math.Round(invoiced, 2), Math.Round(sent - invoiced - returned, 2) };
        }
    }
}
