/*
 * The stock helpers that closing a sales invoice calls on Inventories inside its shared
 * transaction: the alias warehouse on-hand figures and the cost lots taken by a sale, read and
 * written on the caller's connection (a DataContext on it carries SharedTransaction.TransactionOf(conn)).
 * Without a connection they do what the overloads without one do.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using MelvinixDataLib;

namespace MiraLin
{
    public partial class Inventories
    {
        /// <summary>The alias's own stock in one warehouse (names compared trimmed), on the caller's connection.</summary>
        public static double GetAliasInventoryWHOnHand(string AliasItemcode, string Warehouse, SqlConnection conn)
        {
            if (conn == null)
            {
                return GetAliasInventoryWHOnHand(AliasItemcode, Warehouse);
            }
            using (FeroxDataContext Data = new FeroxDataContext(conn))
            {
                return Data.InventoryAliasWarehouses.Where(x => x.Alias == AliasItemcode && x.WareHouse.Trim() == Warehouse.Trim()).Select(x => x.OnHandQty).FirstOrDefault();
            }
        }

        /// <summary>The alias's consignment stock in one warehouse, on the caller's connection.</summary>
        public static double GetAliasInventoryWHConsOnHand(string AliasItemcode, string Warehouse, SqlConnection conn)
        {
            if (conn == null)
            {
                return GetAliasInventoryWHConsOnHand(AliasItemcode, Warehouse);
            }
            using (FeroxDataContext Data = new FeroxDataContext(conn))
            {
                return Data.InventoryAliasWarehouses.Where(x => x.Alias == AliasItemcode && x.WareHouse.Trim() == Warehouse.Trim()).Select(x => x.ConsOnHandQty).FirstOrDefault();
            }
        }

        /// <summary>
        /// Takes Quantity from the item's cost lots, oldest received first, on the caller's
        /// connection, and saves the reduced lots. Returns [0] = cost of what was taken,
        /// [1] = quantity no lot covered.
        /// </summary>
        public static double[] GetInvVarCostCost(string PartNumber, decimal Quantity, SqlConnection conn)
        {
            if (conn == null)
            {
                return GetInvVarCostCost(PartNumber, Quantity);
            }
            double[] xReturn = new double[2];
            using (FeroxDataContext db = new FeroxDataContext(conn))
            {
                List<InventoryVarCost> xInvVarCostList = (from x in db.InventoryVarCosts
                                                          where x.PartNumber.ToUpper().Trim() == PartNumber.ToUpper().Trim() && x.Quantity > 0
                                                          orderby x.DateReceived
                                                          select x).ToList();
                decimal xQty = Quantity;
                double xCost = 0;
                foreach (InventoryVarCost xInvVarCost in xInvVarCostList)
                {
                    if (xQty >= xInvVarCost.Quantity)
                    {
                        xCost = xCost + ((double)xInvVarCost.Quantity * xInvVarCost.ActualCost);
                        xQty = xQty - xInvVarCost.Quantity;
                        xInvVarCost.Quantity = 0;
                    }
                    else
                    {
                        xInvVarCost.Quantity = xInvVarCost.Quantity - xQty;
                        xCost = xCost + ((double)xQty * xInvVarCost.ActualCost);
                        xQty = 0;
                        break;
                    }
                }
                db.SubmitChanges();
                xReturn[0] = xCost;
                xReturn[1] = (double)xQty;
            }
            return xReturn;
        }
    }
}
