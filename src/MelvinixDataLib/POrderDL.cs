using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace MelvinixDataLib
{
    /// <summary>
    /// Purchase orders after a GRV against them was cancelled: the GRV's lines and header are gone
    /// by then, so what the order has received is counted again from the GRVs left on it.
    /// </summary>
    public static class POrderDL
    {
        /// <summary>
        /// Each line of the order gets back as received (GRVQty) only what the remaining GRVs of the
        /// order hold of its item; what is short is outstanding again (BOQty) and the line is no
        /// longer complete.
        /// </summary>
        public static void UpdatePOLineNOGRV(string OrderNumber, SqlConnection conn = null)
        {
            string po = OrderNumber.Trim();
            List<object[]> lines = Sql.Rows(conn, "SELECT OLineID, PartNumber, AliasItemcode, IsAlias, Quantity FROM OrderLine WHERE OrderNumber = @p0", po);
            foreach (object[] l in lines)
            {
                bool alias = Convert.ToBoolean(l[3] ?? false);
                string item = Convert.ToString(alias ? l[2] : l[1] ?? "").Trim();
                double ordered = l[4] == null ? 0 : Convert.ToDouble(l[4]);
                double received = Sql.Number(conn, "SELECT SUM(ISNULL(L.Qty, 0)) FROM GRVLine L JOIN GRVHeader H ON H.GRVNumber = L.GRVNumber " +
                                                   "WHERE H.OrderNumber = @p0 AND L.IsAlias = @p1 AND " + (alias ? "L.AliasItemcode" : "L.PartNumber") + " = @p2",
                                             po, alias, item);
                Sql.Exec(conn, "UPDATE OrderLine SET GRVQty = @p1, BOQty = @p2, GRVComplete = @p3 WHERE OLineID = @p0",
                         Convert.ToInt32(l[0]), received, Math.Max(ordered - received, 0), received >= ordered && ordered > 0);
            }
        }

        /// <summary>
        /// The cancelled GRV no longer counts on the order: its receipt count goes down by one (each
        /// GRV save raised it by one), it is flagged received only while a GRV is left, and it is
        /// open again while any line is outstanding.
        /// </summary>
        public static void UpdatePONOGRV(string OrderNumber, SqlConnection conn = null)
        {
            string po = OrderNumber.Trim();
            int count = Math.Max((int)Sql.Number(conn, "SELECT GRVCount FROM OrderHeader WHERE OrderNumber = @p0", po) - 1, 0);
            Sql.Exec(conn, "UPDATE OrderHeader SET GRVCount = @p1, GRV = @p2 WHERE OrderNumber = @p0", po, count, count > 0);
            if (Sql.Number(conn, "SELECT COUNT(*) FROM OrderLine WHERE OrderNumber = @p0 AND GRVComplete = 0 AND ISNULL(GRVQty, 0) < ISNULL(Quantity, 0)", po) > 0)
                Sql.Exec(conn, "UPDATE OrderHeader SET Closed = 0, Completed = 0 WHERE OrderNumber = @p0", po);
        }
    }
}
