using System;
using System.Data.SqlClient;

namespace MelvinixDataLib
{
    /// <summary>
    /// Customer back orders (InventoryBackOrderLine): what the customer still waits for, the
    /// purchase order placed for it, what came in on GRVs and what was invoiced. The ...Alias
    /// variants find the line by its alias code instead of the part number.
    /// </summary>
    public static class BOrders
    {
        const string Part = "PartNumber = @p0 AND IsAlias = 0", Alias = "(AliasItemcode = @p0 OR PartNumber = @p0) AND IsAlias = 1";

        public static double GetBOrderLineRecQty(string PartNumber, string BONumber) { return RecQty(Part, PartNumber, BONumber); }
        public static double GetBOrderLineRecQtyAlias(string AliasItemcode, string BONumber) { return RecQty(Alias, AliasItemcode, BONumber); }

        /// <summary>Still to come for the back order line: required less received.</summary>
        public static double GetBOrderLineOutstandingQty(string PartNumber, string BONumber) { return Outstanding(Part, PartNumber, BONumber); }
        public static double GetBOrderLineOutstandingQtyAlias(string AliasItemcode, string BONumber) { return Outstanding(Alias, AliasItemcode, BONumber); }

        /// <summary>
        /// Goods for the back order came in on a GRV: ReceivedQty is the total received so far;
        /// the line counts as received (GRVed) once nothing is outstanding.
        /// </summary>
        public static void UpdateInventoryBackOrderLineGRVed(string PartNumber, string BONumber, double ReceivedQty, double OutstandingQty, string GRVNumber, SqlConnection conn = null)
        {
            GRVed(Part, PartNumber, BONumber, ReceivedQty, OutstandingQty, GRVNumber, conn);
        }

        public static void UpdateInventoryBackOrderLineGRVedAlias(string AliasItemcode, string BONumber, double ReceivedQty, double OutstandingQty, string GRVNumber, SqlConnection conn = null)
        {
            GRVed(Alias, AliasItemcode, BONumber, ReceivedQty, OutstandingQty, GRVNumber, conn);
        }

        /// <summary>The back order (by its order number) was invoiced: Qty more is delivered on InvoiceNumber.</summary>
        public static void UpdateInventoryBackOrderLineInvoiced(string PartNumber, string BONumber, string InvoiceNumber, double Qty, SqlConnection conn = null)
        {
            Invoiced(Part, PartNumber, BONumber, InvoiceNumber, Qty, conn);
        }

        public static void UpdateInventoryBackOrderLineInvoicedAlias(string AliasItemcode, string BONumber, string InvoiceNumber, double Qty, SqlConnection conn = null)
        {
            Invoiced(Alias, AliasItemcode, BONumber, InvoiceNumber, Qty, conn);
        }

        /// <summary>A purchase order was placed for the back order line.</summary>
        public static void UpdateInventoryBackOrderLinePOrderCreated(string PartNumber, string BONumber, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE InventoryBackOrderLine SET OrderPlaced = 1, Ordered = 1, OrderPlacedDate = @p2 WHERE " + Part + " AND BONumber = @p1", PartNumber.Trim(), BONumber.Trim(), DateTime.Today.ToString("yyyy-MM-dd"));
        }

        public static void UpdateInventoryBackOrderLinePOrderCreatedAlias(string AliasItemcode, string BONumber, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE InventoryBackOrderLine SET OrderPlaced = 1, Ordered = 1, OrderPlacedDate = @p2 WHERE " + Alias + " AND BONumber = @p1", AliasItemcode.Trim(), BONumber.Trim(), DateTime.Today.ToString("yyyy-MM-dd"));
        }

        /// <summary>The purchase order the back order line is on.</summary>
        public static void UpdateInventoryBackOrderLinePOrderNumber(string PartNumber, string BONumber, string PONumber, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE InventoryBackOrderLine SET PONumber = @p2 WHERE " + Part + " AND BONumber = @p1", PartNumber.Trim(), BONumber.Trim(), PONumber.Trim());
        }

        public static void UpdateInventoryBackOrderLinePOrderNumberAlias(string AliasItemcode, string BONumber, string PONumber, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE InventoryBackOrderLine SET PONumber = @p2 WHERE " + Alias + " AND BONumber = @p1", AliasItemcode.Trim(), BONumber.Trim(), PONumber.Trim());
        }

        /// <summary>The supplier the back ordered item is ordered from.</summary>
        public static void UpdateInventoryBackOrderLineSupplierID(string PartNumber, string SupplierNumber, string BONumber, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE InventoryBackOrderLine SET SupplierID = @p2 WHERE " + Part + " AND BONumber = @p1", PartNumber.Trim(), BONumber.Trim(), SupplierNumber.Trim());
        }

        public static void UpdateInventoryBackOrderLineSupplierIDAlias(string AliasItemcode, string SupplierNumber, string BONumber, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE InventoryBackOrderLine SET SupplierID = @p2 WHERE " + Alias + " AND BONumber = @p1", AliasItemcode.Trim(), BONumber.Trim(), SupplierNumber.Trim());
        }

        /// <summary>The order's Type carries the note of what the order is for (e.g. which customer's back order).</summary>
        public static void UpdateOrderHeaderType(string PONumber, string Type, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE OrderHeader SET Type = @p1 WHERE OrderNumber = @p0", PONumber.Trim(), Type ?? "");
        }

        /// <summary>The order line for the item carries the back order it is for and its quantity.</summary>
        public static void UpdateOrderLineQty(string PartNumber, string BONumber, string PONumber, double? BOQty, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE OrderLine SET BONumber = @p1, BOQty = @p3 WHERE OrderNumber = @p2 AND " + Part, PartNumber.Trim(), BONumber.Trim(), PONumber.Trim(), BOQty ?? 0);
        }

        public static void UpdateOrderLineQtyAlias(string AliasItemcode, string BONumber, string PONumber, double? BOQty, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE OrderLine SET BONumber = @p1, BOQty = @p3 WHERE OrderNumber = @p2 AND " + Alias, AliasItemcode.Trim(), BONumber.Trim(), PONumber.Trim(), BOQty ?? 0);
        }

        static double RecQty(string Line, string Item, string BONumber)
        {
            return Sql.Number(null, "SELECT SUM(ReceivedQty) FROM InventoryBackOrderLine WHERE " + Line + " AND BONumber = @p1", Item.Trim(), BONumber.Trim());
        }

        static double Outstanding(string Line, string Item, string BONumber)
        {
            return Sql.Number(null, "SELECT SUM(ISNULL(RequiredQty, 0) - ReceivedQty) FROM InventoryBackOrderLine WHERE " + Line + " AND BONumber = @p1", Item.Trim(), BONumber.Trim());
        }

        static void GRVed(string Line, string Item, string BONumber, double ReceivedQty, double OutstandingQty, string GRVNumber, SqlConnection conn)
        {
            Sql.Exec(conn, "UPDATE InventoryBackOrderLine SET ReceivedQty = @p2, GRVed = @p3, GRVNumber = @p4, GRVDate = @p5 WHERE " + Line + " AND BONumber = @p1",
                     Item.Trim(), BONumber.Trim(), ReceivedQty, OutstandingQty <= 0, GRVNumber ?? "", DateTime.Today.ToString("yyyy-MM-dd"));
        }

        static void Invoiced(string Line, string Item, string BONumber, string InvoiceNumber, double Qty, SqlConnection conn)
        {
            Sql.Exec(conn, "UPDATE InventoryBackOrderLine SET InvoiceQty = InvoiceQty + @p3, InvoiceNumber = @p2 WHERE " + Line + " AND BONumber = @p1",
                     Item.Trim(), (BONumber ?? "").Trim(), InvoiceNumber ?? "", Qty);
        }
    }
}
