/*
 * Reads and writes alias-level stock counts, prices and costs, and keeps two levels of alias
 * quantity in step: the InventoryAlias row holding the alias totals and the
 * InventoryAliasWarehouse rows holding per-warehouse figures. Receipts and sales adjust both
 * levels by a delta. The set-style updaters overwrite warehouse rows and then rebuild the alias
 * total by summing every warehouse row for that alias. Most methods open their own
 * FeroxDataContext, so separate calls do not share a transaction. The exception is
 * UpdateAliasConsOHOUT, which can run on a caller's connection inside the transaction
 * SharedTransaction gives for it. The warehouse helpers add zero-stock alias rows to a warehouse
 * or move an item's alias rows from one warehouse to another, writing an audit entry for each
 * change.
 */
using MiraLin;
using MelvinixDataLib;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
namespace MiraLin
{
    public partial class Inventories
    {
        /// <summary>
        /// Adds Qty to the consignment count at both the alias and warehouse levels, and stamps the
        /// last-received date on the alias row. A negative Qty lowers both. The two UPDATEs run as
        /// separate commands, so if no warehouse row matches, only the alias total changes.
        /// </summary>
        public static void UpdateAliasConsOHReceived(string AliasItemcode, double Qty, string Warehouse)

        {
            //update the inventory
            using (FeroxDataContext Data = new FeroxDataContext())
            {
                // ExecuteCommand turns {0} and {1} into SQL parameters, so the values are not
                // spliced into the SQL text.
                Data.ExecuteCommand("UPDATE InventoryAlias SET ConsOnHandQty = ConsOnHandQty + {0}, LastReceivedDate = GETDATE() WHERE Alias = {1}", Qty, AliasItemcode);
                Data.ExecuteCommand("UPDATE InventoryAliasWarehouse SET ConsOnHandQty = ConsOnHandQty + {0} WHERE Alias = {1} AND WareHouse = {2}", Qty, AliasItemcode, Warehouse.Trim());

            }
        }
        /// <summary>
        /// The mirror of UpdateAliasConsOHReceived for stock going out. It subtracts qty at both
        /// levels and stamps LastSellingDate. Any exception is rethrown to the caller. If no
        /// exception is raised, it returns true.
        /// </summary>
        public static Boolean UpdateAliasConsOHOUT(string aliasItemCode, double qty, string warehouse, SqlConnection externalConn = null)
        {
            // Records whether this method opened the connection, so that finally disposes only a
            // connection it created.
            bool ownConnection = false;
            SqlConnection conn = externalConn;

            try
            {
                // Create our own connection if one wasn't passed
                if (conn == null)
                {
                    // Used only when the caller passes no connection. The new connection is opened
                    // here and is never given a transaction by this method.
                    String connString = System.Configuration.ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                    conn = new SqlConnection(connString);
                    conn.Open();
                    ownConnection = true;
                }

                // Update InventoryAlias
                string updateAlias = @"UPDATE InventoryAlias 
                            SET ConsOnHandQty = ConsOnHandQty - @qty, 
                                LastSellingDate = GETDATE() 
                            WHERE Alias = @alias";

                // Binds the command to whatever transaction SharedTransaction.TransactionOf
                // returns for this connection. This lets both updates join a caller's open
                // transaction on the same connection.
                using (SqlCommand cmd1 = new SqlCommand(updateAlias, conn, MelvinixDataLib.SharedTransaction.TransactionOf(conn)))
                {
                    cmd1.Parameters.AddWithValue("@qty", qty);
                    cmd1.Parameters.AddWithValue("@alias", aliasItemCode);
                    cmd1.ExecuteNonQuery();
                }

                // Update InventoryAliasWarehouse
                string updateWarehouse = @"UPDATE InventoryAliasWarehouse 
                                SET ConsOnHandQty = ConsOnHandQty - @qty 
                                WHERE Alias = @alias AND WareHouse = @wh";

                // Trims the warehouse parameter. The column value is not trimmed here, so a match
                // depends on how the warehouse is stored.
                using (SqlCommand cmd2 = new SqlCommand(updateWarehouse, conn, MelvinixDataLib.SharedTransaction.TransactionOf(conn)))
                {
                    cmd2.Parameters.AddWithValue("@qty", qty);
                    cmd2.Parameters.AddWithValue("@alias", aliasItemCode);
                    cmd2.Parameters.AddWithValue("@wh", warehouse.Trim());
                    cmd2.ExecuteNonQuery();
                }

                return true;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // A connection supplied by the caller stays open and belongs to the caller. Only a
                // connection opened above is disposed.
                if (ownConnection && conn != null)
                    conn.Dispose();
            }
        }


        /// <summary>
        /// Overwrites only the alias-level consignment total. Warehouse rows are left as they are,
        /// so the two levels can differ until one of the recomputing updaters runs.
        /// </summary>
        public static void SetAliasConsOH(string AliasItemcode, double Qty)

        {
            //update the inventory
            using (FeroxDataContext Data = new FeroxDataContext())
            {
                Data.ExecuteCommand("UPDATE InventoryAlias SET ConsOnHandQty =  {0} WHERE Alias = {1}", Qty, AliasItemcode);
            }
        }
        public static string GetAliasInventoryItemCode(string AliasItemcode)
        {
            using (FeroxDataContext Data = new FeroxDataContext())
            {
                // Returns null when no alias row matches.
                return Data.InventoryAlias.Where(x => x.Alias == AliasItemcode).Select(x => x.Itemcode).FirstOrDefault();
            }
        }

        public static string GetAliasInventoryBarcode(string AliasItemcode)
        {
            using (FeroxDataContext Data = new FeroxDataContext())
            {
                return Data.InventoryAlias.Where(x => x.Alias == AliasItemcode).Select(x => x.AliasBarcode).FirstOrDefault();
            }
        }
        public static double GetAliasInventoryOnHand(string AliasItemcode)
        {
            using (FeroxDataContext Data = new FeroxDataContext())
            {
                // The double overloads of FirstOrDefault return 0 when nothing matches, so a
                // missing alias reads the same as zero stock.
                return Data.InventoryAlias.Where(x => x.Alias == AliasItemcode).Select(x => x.OnHandQty).FirstOrDefault();
            }
        }
        /// <summary>
        /// When conn is given, the data context is built on it, so the read runs on the caller's
        /// connection. Both the stored warehouse and the argument are trimmed before they are
        /// compared.
        /// </summary>
        public static double GetAliasInventoryWHOnHand(string AliasItemcode, string Warehouse, System.Data.SqlClient.SqlConnection conn = null)
        {
            using (FeroxDataContext Data = (conn == null ? new FeroxDataContext() : new FeroxDataContext(conn)))
            {
                return Data.InventoryAliasWarehouses.Where(x => x.Alias == AliasItemcode && x.WareHouse.Trim() == Warehouse.Trim()).Select(x => x.OnHandQty).FirstOrDefault();
            }
        }
        public static double GetAliasInventoryConsOnHand(string AliasItemcode)
        {
            using (FeroxDataContext Data = new FeroxDataContext())
            {
                return Data.InventoryAlias.Where(x => x.Alias == AliasItemcode).Select(x => x.ConsOnHandQty).FirstOrDefault();
            }
        }
        public static double GetItemInventoryAllOnHand(string Itemcode)
        {
            using (FeroxDataContext Data = new FeroxDataContext())
            {
                // Adds the consignment and on-hand quantities of the inventory item itself, not of
                // an alias. For example, ConsOHQty 3 and OnHandQty 5 give 8. No matching item
                // gives 0.
                return Data.Inventories.Where(x => x.PartNumber == Itemcode).Select(x => (Double)x.ConsOHQty + (Double)x.OnHandQty).FirstOrDefault();
            }
        }
        public static double GetAliasInventoryWHConsOnHand(string AliasItemcode, string Warehouse, System.Data.SqlClient.SqlConnection conn = null)
        {
            using (FeroxDataContext Data = (conn == null ? new FeroxDataContext() : new FeroxDataContext(conn)))
            {
                return Data.InventoryAliasWarehouses.Where(x => x.Alias == AliasItemcode && x.WareHouse.Trim() == Warehouse.Trim()).Select(x => x.ConsOnHandQty).FirstOrDefault();
            }
        }
        public static double GetGRVPOLineOnHand(string PONumber, string ItemCode, string AliasItemcode)
        {
            using (FeroxDataContext Data = new FeroxDataContext())
            {
                // Matches on the order number, part number and alias together. The first such
                // order line gives the value, or 0 if none match.
                return Data.OrderLines.Where(x => x.AliasItemcode == AliasItemcode && x.PartNumber == ItemCode && x.OrderNumber == PONumber).Select(x => x.OnHandQty).FirstOrDefault();
            }
        }
        public static double GetAliasSelling(string AliasItemcode)
        {
            using (FeroxDataContext Data = new FeroxDataContext())
            {
                return Data.InventoryAlias.Where(x => x.Alias == AliasItemcode).Select(x => x.AltSelling).FirstOrDefault();
            }
        }
        public static double GetAliasCost(string AliasItemcode)
        {
            using (FeroxDataContext Data = new FeroxDataContext())
            {
                return Data.InventoryAlias.Where(x => x.Alias == AliasItemcode).Select(x => x.AltCost).FirstOrDefault();
            }
        }
        public static void SetAliasSelling(string AliasItemcode, double NewSelling)
        {
            //update the inventory
            using (FeroxDataContext Data = new FeroxDataContext())
            {
                // Sets the SellingChanged flag along with the new price. The audit entry below
                // labels the change as coming from GRV.
                Data.ExecuteCommand("UPDATE InventoryAlias SET AltSelling =  {0}, SellingChanged = 1 WHERE Alias = {1}", NewSelling, AliasItemcode);
                Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.ADDAMEDMUPDATEMOVSH, AuditTrail.ActionType.UPDATE, AliasItemcode, AuditTrail.ObjectType.INVENTORY_ALIAS, "FromGRV", "", NewSelling.ToString(), "GRV");

            }
        }
        public static void SetAliasCost(string AliasItemcode, double NewCost)
        {
            //update the inventory
            using (FeroxDataContext Data = new FeroxDataContext())
            {
                // Unlike SetAliasSelling, this sets no change flag and writes no audit entry.
                Data.ExecuteCommand("UPDATE InventoryAlias SET AltCost =  {0} WHERE Alias = {1}", NewCost, AliasItemcode);
            }
        }
        public static void SetInventoryCost(string Itemcode, double NewCost)
        {
            //update the inventory
            using (FeroxDataContext Data = new FeroxDataContext())
            {
                // Writes the same value to both LastReceivedCost and StandardCost of the base
                // inventory item.
                Data.ExecuteCommand("UPDATE Inventory SET LastReceivedCost =  {0}, StandardCost =  {0} WHERE PartNumber = {1}", NewCost, Itemcode);
            }
        }
        /// <summary>
        /// For every alias of ItemCode that has no row in WareHouse, inserts a row with zero stock.
        /// Running it again adds nothing, because existing rows are skipped.
        /// </summary>
        public static void AddAliasesToWarehouse(string ItemCode, string WareHouse)
        {
            AuditTrail Log = new AuditTrail();
            using (FeroxDataContext Data = new FeroxDataContext())
            {
                List<InventoryAlia> Aliases = new List<InventoryAlia>();
                Aliases = Data.InventoryAlias.Where(x => x.Itemcode == ItemCode).ToList();

                foreach (InventoryAlia InvAlias in Aliases)
                {
                    // Warehouse names are compared after trimming, and new rows store the trimmed
                    // name.
                    if (!Data.InventoryAliasWarehouses.Any(x => x.Alias == InvAlias.Alias && x.WareHouse.Trim() == WareHouse.Trim()))
                    {
                        InventoryAliasWarehouse NewAliasWH = new InventoryAliasWarehouse();
                        NewAliasWH.Alias = InvAlias.Alias;
                        NewAliasWH.ConsOnHandQty = 0;
                        NewAliasWH.OnHandQty = 0;
                        NewAliasWH.WareHouse = WareHouse.Trim();
                        Data.InventoryAliasWarehouses.InsertOnSubmit(NewAliasWH);
                        // Submitted one alias at a time, so aliases handled before a failure stay
                        // inserted.
                        Data.SubmitChanges();
                        Log.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.ADDAMEDMUPDATEMOVSH, AuditTrail.ActionType.INVENTORY_ALIAS_WH, InvAlias.Alias, AuditTrail.ObjectType.ALIAS, InvAlias.Alias, "", WareHouse, "Inv Alias WH");
                    }
                }

            }
        }
        /// <summary>
        /// Moves each alias of ItemCode from WareHouseFrom to WareHouseTo by copying quantities and
        /// then deleting the source row. Aliases with no source row are skipped.
        /// </summary>
        public static void RemoveAliasesFromWarehouse(string ItemCode, string WareHouseFrom, string WareHouseTo)
        {
            AuditTrail Log = new AuditTrail();
            using (FeroxDataContext Data = new FeroxDataContext())
            {
                List<InventoryAlia> Aliases = new List<InventoryAlia>();
                Aliases = Data.InventoryAlias.Where(x => x.Itemcode == ItemCode).ToList();

                foreach (InventoryAlia InvAlias in Aliases)
                {
                    InventoryAliasWarehouse AliasWH = new InventoryAliasWarehouse();
                    AliasWH = Data.InventoryAliasWarehouses.Where(x => x.Alias == InvAlias.Alias && x.WareHouse.Trim() == WareHouseFrom.Trim()).FirstOrDefault();
                    if (AliasWH != null)
                    {
                        // If no destination row exists, a new one is created with the source row's
                        // quantities.
                        if (!Data.InventoryAliasWarehouses.Any(x => x.Alias == InvAlias.Alias && x.WareHouse.Trim() == WareHouseTo.Trim()))
                        {
                            InventoryAliasWarehouse NewAliasWH = new InventoryAliasWarehouse();
                            NewAliasWH.Alias = InvAlias.Alias;
                            NewAliasWH.ConsOnHandQty = AliasWH.ConsOnHandQty;
                            NewAliasWH.OnHandQty = AliasWH.OnHandQty;
                            NewAliasWH.WareHouse = WareHouseTo.Trim();
                            Data.InventoryAliasWarehouses.InsertOnSubmit(NewAliasWH);
                            Data.SubmitChanges();
                            Log.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.ADDAMEDMUPDATEMOVSH, AuditTrail.ActionType.INVENTORY_ALIAS_WH, InvAlias.Alias, AuditTrail.ObjectType.ALIAS, InvAlias.Alias, "", WareHouseTo, "Change Alias Warehouse");

                        }
                        else
                        {
                            // An existing destination row is overwritten with the source
                            // quantities, not added to. For example, a source OnHand of 7 and a
                            // destination OnHand of 2 leave the destination at 7.
                            InventoryAliasWarehouse NewAliasWH = new InventoryAliasWarehouse();
                            NewAliasWH = Data.InventoryAliasWarehouses.Where(x => x.Alias == InvAlias.Alias && x.WareHouse.Trim() == WareHouseTo.Trim()).FirstOrDefault();
                            NewAliasWH.ConsOnHandQty = AliasWH.ConsOnHandQty;
                            NewAliasWH.OnHandQty = AliasWH.OnHandQty;
                            Data.SubmitChanges();

                        }
                        // The delete runs after the copy has been submitted, so the quantities are
                        // saved in the destination first.
                        Data.ExecuteCommand("DELETE FROM InventoryAliasWarehouse WHERE Alias = {0} AND WareHouse = {1}", AliasWH.Alias, WareHouseFrom.Trim());
                        Log.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.ADDAMEDMUPDATEMOVSH, AuditTrail.ActionType.INVENTORY_ALIAS_WH_REMOVE, InvAlias.Alias, AuditTrail.ObjectType.ALIAS, InvAlias.Alias, WareHouseFrom, WareHouseTo, "Inv Alias Warehouse");

                    }
                }

            }
        }
            /// <summary>
            /// Sets one warehouse's on-hand figure to Qty and then rebuilds the alias total from
            /// every warehouse row. For example, with A=4 and B=6, setting A to 10 gives a total of
            /// 16. The sum has to be read after the first UPDATE so that it includes the new value.
            /// </summary>
            public static void UpdateAliasOH(string AliasItemcode, double Qty, string Warehouse)

            {
                //update the inventory
                using (FeroxDataContext Data = new FeroxDataContext())
                {
                    Data.ExecuteCommand("UPDATE InventoryAliasWarehouse SET OnHandQty = {0} WHERE Alias = {1} AND WareHouse = {2}", Qty, AliasItemcode, Warehouse.Trim());
                    List<InventoryAliasWarehouse> ListAliasWarehouse = new List<InventoryAliasWarehouse>();
                    ListAliasWarehouse = Data.InventoryAliasWarehouses.Where(x => x.Alias == AliasItemcode).ToList();
                    // Summing an empty list gives 0. An alias with no warehouse rows therefore has
                    // its total set to 0.
                    Double Total = ListAliasWarehouse.Sum(x => x.OnHandQty);
                    Data.ExecuteCommand("UPDATE InventoryAlias SET OnHandQty = {0} WHERE Alias = {1}", Total, AliasItemcode);
                }

            }
        
         /// <summary>
         /// The consignment version of UpdateAliasOH. It overwrites one warehouse's ConsOnHandQty
         /// and then rewrites the alias total as the sum across that alias's warehouses.
         /// </summary>
         public static void UpdateAliasConsOH(string AliasItemcode, double Qty, string Warehouse)
 
            {
                //update the inventory
                using (FeroxDataContext Data = new FeroxDataContext())
                {
                    Data.ExecuteCommand("UPDATE InventoryAliasWarehouse SET ConsOnHandQty = {0} WHERE Alias = {1} AND WareHouse = {2}", Qty, AliasItemcode, Warehouse.Trim());
                    List<InventoryAliasWarehouse> ListAliasWarehouse = new List<InventoryAliasWarehouse>();
                    ListAliasWarehouse = Data.InventoryAliasWarehouses.Where(x => x.Alias == AliasItemcode).ToList();
                    Double Total = ListAliasWarehouse.Sum(x => x.ConsOnHandQty);
                    Data.ExecuteCommand("UPDATE InventoryAlias SET ConsOnHandQty = {0} WHERE Alias = {1}", Total, AliasItemcode);
                }

            }


        /// <summary>
        /// Sets every warehouse row of the alias to the same Qty, so the rebuilt total is Qty times
        /// the number of rows. For example, three rows and Qty 5 give a total of 15.
        /// </summary>
        public static void UpdateAliasOHNoWH(string AliasItemcode, double Qty)

            {
                //update the inventory
                using (FeroxDataContext Data = new FeroxDataContext())
                {
                    Data.ExecuteCommand("UPDATE InventoryAliasWarehouse SET OnHandQty = {0} WHERE Alias = {1}", Qty, AliasItemcode);
                    List<InventoryAliasWarehouse> ListAliasWarehouse = new List<InventoryAliasWarehouse>();
                    ListAliasWarehouse = Data.InventoryAliasWarehouses.Where(x => x.Alias == AliasItemcode).ToList();
                    Double Total = ListAliasWarehouse.Sum(x => x.OnHandQty);
                    Data.ExecuteCommand("UPDATE InventoryAlias SET OnHandQty = {0} WHERE Alias = {1}", Total, AliasItemcode);
                }
            }

            /// <summary>
            /// The consignment version of UpdateAliasOHNoWH. Each warehouse row gets Qty and the
            /// alias total becomes their sum, or 0 if the alias has no warehouse rows.
            /// </summary>
            public static void UpdateAliasConsOHNoWH(string AliasItemcode, double Qty)

            {
                //update the inventory
                using (FeroxDataContext Data = new FeroxDataContext())
                {
                    Data.ExecuteCommand("UPDATE InventoryAliasWarehouse SET ConsOnHandQty = {0} WHERE Alias = {1}", Qty, AliasItemcode);
                    List<InventoryAliasWarehouse> ListAliasWarehouse = new List<InventoryAliasWarehouse>();
                    ListAliasWarehouse = Data.InventoryAliasWarehouses.Where(x => x.Alias == AliasItemcode).ToList();
                    Double Total = ListAliasWarehouse.Sum(x => x.ConsOnHandQty);
                    Data.ExecuteCommand("UPDATE InventoryAlias SET ConsOnHandQty = {0} WHERE Alias = {1}", Total, AliasItemcode);
                }

        }
    }
}
