/*
 * The stock and list helpers that the purchasing screens call on Inventories and that its other
 * pieces lack: alias on-order and on-hand updates inside a caller's transaction (the connection
 * that SharedTransaction.Run hands out), alias cost and cost lots of a GRV, the alias switch,
 * and the credit claim list.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using MelvinixDataLib;

namespace MiraLin
{
    public partial class Inventories
    {
        /// <summary>Whether colour/size aliases are switched on (InventoryParameters).</summary>
        public static bool IsAliasesEnabled()
        {
            return InventoryDLLINQ.IsAliasesEnabled();
        }

        /// <summary>Adds Qty to the alias's on-order figure on the caller's connection.</summary>
        public static void UpdateAliasOnOrder(string AliasItemcode, double Qty, SqlConnection conn)
        {
            Sql.Exec(conn, "UPDATE InventoryAlias SET OnOrderQty = OnOrderQty + @p0 WHERE Alias = @p1", Qty, AliasItemcode ?? "");
        }

        /// <summary>
        /// Adds Qty (negative lowers it) to the alias total and its warehouse row, on the caller's
        /// connection, and stamps the last received date.
        /// </summary>
        public static void UpdateAliasOHReceived(string AliasItemcode, double Qty, string Warehouse, SqlConnection conn)
        {
            Sql.Exec(conn, "UPDATE InventoryAlias SET OnHandQty = OnHandQty + @p0, LastReceivedDate = GETDATE() WHERE Alias = @p1", Qty, AliasItemcode ?? "");
            Sql.Exec(conn, "UPDATE InventoryAliasWarehouse SET OnHandQty = OnHandQty + @p0 WHERE Alias = @p1 AND WareHouse = @p2", Qty, AliasItemcode ?? "", (Warehouse ?? "").Trim());
        }

        /// <summary>The consignment counterpart of UpdateAliasOHReceived.</summary>
        public static void UpdateAliasConsOHReceived(string AliasItemcode, double Qty, string Warehouse, SqlConnection conn)
        {
            Sql.Exec(conn, "UPDATE InventoryAlias SET ConsOnHandQty = ConsOnHandQty + @p0, LastReceivedDate = GETDATE() WHERE Alias = @p1", Qty, AliasItemcode ?? "");
            Sql.Exec(conn, "UPDATE InventoryAliasWarehouse SET ConsOnHandQty = ConsOnHandQty + @p0 WHERE Alias = @p1 AND WareHouse = @p2", Qty, AliasItemcode ?? "", (Warehouse ?? "").Trim());
        }

        /// <summary>Sets the alias's cost on the caller's connection.</summary>
        public static void SetAliasCost(string AliasItemcode, double NewCost, SqlConnection conn)
        {
            Sql.Exec(conn, "UPDATE InventoryAlias SET AltCost = @p0 WHERE Alias = @p1", NewCost, AliasItemcode ?? "");
        }

        /// <summary>
        /// Adds Quantity to the cost lot of this part at exactly this cost, or starts a lot dated
        /// now, on the caller's connection.
        /// </summary>
        public static void InsertInvVarCost(string PartNumber, double ActualCost, decimal Quantity, SqlConnection conn)
        {
            string part = (PartNumber ?? "").Trim();
            int updated = Sql.Exec(conn, "UPDATE InventoryVarCost SET Quantity = Quantity + @p0 WHERE PartNumber = @p1 AND ActualCost = @p2", Quantity, part, ActualCost);
            if (updated == 0)
            {
                Sql.Exec(conn, "INSERT INTO InventoryVarCost (PartNumber, ActualCost, DateReceived, Quantity) VALUES (@p0, @p1, @p2, @p3)", part, ActualCost, DateTime.Now, Quantity);
            }
        }

        /// <summary>
        /// Credit claims by CCV date (both ends included) when ByDate, and of one supplier unless
        /// AllSuppliers. A claim counts as cancelled once its dispatch note was printed, as the
        /// CCV screen reads it.
        /// </summary>
        public static List<CCVFilterItem> GetCCVFilterData(DateTime FromDate, DateTime ToDate, bool ByDate, bool AllSuppliers, string SupplierNumber)
        {
            using (MelvinixDataContext CTX = new MelvinixDataContext())
            {
                IQueryable<CCVHeader> q = CTX.CCVHeaders;
                if (ByDate)
                    q = q.Where(x => x.CCVDate >= FromDate && x.CCVDate <= ToDate);
                if (!AllSuppliers)
                {
                    string supp = (SupplierNumber ?? "").Trim();
                    q = q.Where(x => x.SupplierNumber == supp);
                }
                return q.OrderBy(x => x.CCVDate).ToList().Select(x => new CCVFilterItem
                {
                    CCVDate = x.CCVDate ?? DateTime.MinValue,
                    CCVNumber = x.CCVNumber,
                    CCVType = x.CCVType,
                    SupplierNumber = x.SupplierNumber,
                    SupplierName = x.SupplierName,
                    Inclusive = x.Inclusive ?? 0,
                    User = x.User,
                    Closed = x.TransactionClosed == true,
                    Processed = x.Processed,
                    Cancelled = x.DISPNotePrinted == true
                }).ToList();
            }
        }
    }
}
