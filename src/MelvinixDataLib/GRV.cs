using System;
using System.Data.SqlClient;

namespace MelvinixDataLib
{
    /// <summary>Goods received: the GRV documents and what they do to the purchase orders they receive.</summary>
    public static class GRV
    {
        /// <summary>The supplier's invoice date of the GRV, or its delivery date when no invoice date was captured.</summary>
        public static DateTime GetSupInvDate(string GRVNumber)
        {
            object[] row = Sql.Rows(null, "SELECT SupplierInvDate, DeliveryDate FROM GRVHeader WHERE GRVNumber = @p0", GRVNumber.Trim()).Find(x => true);
            if (row == null) throw new ArgumentException("No GRV " + GRVNumber, "GRVNumber");
            DateTime date;
            if (row[0] != null && DateTime.TryParse(row[0].ToString(), out date)) return date;
            return Convert.ToDateTime(row[1]);
        }

        public static void GRVHeaderDelete(string GRVNumber, SqlConnection conn = null)
        {
            Sql.Exec(conn, "DELETE FROM GRVHeader WHERE GRVNumber = @p0", GRVNumber.Trim());
        }

        public static void GRVLineDeleteAll(string GRVNumber, SqlConnection conn = null)
        {
            Sql.Exec(conn, "DELETE FROM GRVLine WHERE GRVNumber = @p0", GRVNumber.Trim());
        }

        /// <summary>
        /// A credit claim (CCV) raised against the supplier is kept as an order header of type CCV
        /// under the CCV number, so that the claim is followed up like an order.
        /// </summary>
        public static void InsertPOrderHeaderCCV(string CCVNumber, string SupplierNumber, string SupplierName, int IsInternational, SqlConnection conn = null)
        {
            Sql.Exec(conn, "INSERT INTO OrderHeader (OrderNumber, SupplierNumber, SupplierName, OrderDate, Type, IsInternational, Closed, Cancelled, Completed) VALUES (@p0, @p1, @p2, @p3, 'CCV', @p4, 0, 0, 0)",
                     CCVNumber.Trim(), SupplierNumber.Trim(), SupplierName ?? "", DateTime.Now, IsInternational == 1);
        }

        /// <summary>
        /// Received goods against an order line: its received quantity goes up by ReceivedQty and
        /// what stays on back order is BackOrderQty less that (never below 0).
        /// </summary>
        public static void OrderLineUpdate(string PONumber, string PartNumber, double BackOrderQty, double ReceivedQty, SqlConnection conn = null)
        {
            Receive("PartNumber = @p1 AND IsAlias = 0", PONumber, PartNumber, BackOrderQty, ReceivedQty, conn);
        }

        public static void OrderLineUpdateAlias(string PONumber, string AliasItemcode, double BackOrderQty, double ReceivedQty, SqlConnection conn = null)
        {
            Receive("AliasItemcode = @p1 AND IsAlias = 1", PONumber, AliasItemcode, BackOrderQty, ReceivedQty, conn);
        }

        public static void OrderLineUpdateComplete(string PONumber, string PartNumber, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE OrderLine SET GRVComplete = 1, BOQty = 0 WHERE OrderNumber = @p0 AND PartNumber = @p1 AND IsAlias = 0", PONumber.Trim(), PartNumber.Trim());
        }

        public static void OrderLineUpdateCompleteAlias(string PONumber, string AliasItemcode, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE OrderLine SET GRVComplete = 1, BOQty = 0 WHERE OrderNumber = @p0 AND AliasItemcode = @p1 AND IsAlias = 1", PONumber.Trim(), AliasItemcode.Trim());
        }

        /// <summary>The order is closed once every line of it is fully received.</summary>
        public static void CloseOrderIfReceived(string PONumber, SqlConnection conn = null)
        {
            if (Sql.Number(conn, "SELECT COUNT(*) FROM OrderLine WHERE OrderNumber = @p0 AND GRVComplete = 0 AND ISNULL(GRVQty, 0) < ISNULL(Quantity, 0)", PONumber.Trim()) == 0)
                Sql.Exec(conn, "UPDATE OrderHeader SET Closed = 1, Completed = 1 WHERE OrderNumber = @p0", PONumber.Trim());
        }

        static void Receive(string Line, string PONumber, string Item, double BackOrderQty, double ReceivedQty, SqlConnection conn)
        {
            Sql.Exec(conn, "UPDATE OrderLine SET GRVQty = ISNULL(GRVQty, 0) + @p2, BOQty = @p3 WHERE OrderNumber = @p0 AND " + Line,
                     PONumber.Trim(), Item.Trim(), ReceivedQty, Math.Max(BackOrderQty - ReceivedQty, 0));
        }
    }
}
