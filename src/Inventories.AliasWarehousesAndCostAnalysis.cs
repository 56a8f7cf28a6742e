/*
 * Keeps alias on-hand and consignment figures in line with their per-warehouse rows and pushes the
 * totals into the parent item's warehouse and item quantities. It also moves or deletes an alias's
 * warehouse rows, builds GRV label lines and builds a per-item cost and quantity analysis.
 * UpdateAllAliasOH and UpdateAllAliasWHOH share one flow: load every alias of an item, settle its
 * warehouse rows, sum the rows per trimmed warehouse name across all aliases, write each warehouse
 * sum, then recompute the item totals from its warehouses. That last step must stay last because
 * it reads the warehouse figures written just before it.
 */
using MelvinixDataLib;
using melvinix;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class Inventories
    {

        /// <summary>
        /// For each alias of ItemCode it makes sure a warehouse row exists and copies the alias
        /// figures onto single-warehouse rows. It then deletes duplicate alias and warehouse rows
        /// and re-sums each alias's totals from its rows. Finally it rolls those rows up per
        /// warehouse into the parent item.
        /// </summary>
        public static void UpdateAllAliasOH(string ItemCode)
        {
            // One context is used for the whole run, so the alias entities loaded here track the
            // row inserts, edits and removals made below, and the later sums read those same
            // objects.
            using (MelvinixDataContext oDc = new MelvinixDataContext())
            {
                // Fetch all aliases assocciated
                List<InventoryAlia> InvAlias = new List<InventoryAlia>();
                // With no aliases every loop is skipped, but the two item-level recalculations at
                // the end still run.
                InvAlias = oDc.InventoryAlias.Where(x => x.Itemcode == ItemCode).ToList();

                // 1. see if the alias has an entry in no alias is made use the parent warehouse
                // 2. check if the warehouse Alias/OH == the Alia OH
                // 3. compare this against the "parent" inventory item and update accordingly
                foreach (InventoryAlia Alias in InvAlias)
                {
                    // No Warehouse, use the item warehouse
                    if (Alias.InventoryAliasWarehouses.Count == 0)
                    {
                        // An alias with no warehouse row gets one in the item's own warehouse,
                        // seeded with the alias's current figures, so the later per-warehouse sums
                        // still count its stock.
                        InventoryAliasWarehouse AliaWH = new InventoryAliasWarehouse();
                        AliaWH.Alias = Alias.Alias;
                        AliaWH.ConsOnHandQty = Alias.ConsOnHandQty;
                        AliaWH.OnHandQty = Alias.OnHandQty;
                        AliaWH.WareHouse = InventoryDLLINQ.GetItemWarehouse(ItemCode);
                        oDc.InventoryAliasWarehouses.InsertOnSubmit(AliaWH);
                        // The row is also added to the loaded collection so the checks and sums
                        // further down see it without a reload.
                        Alias.InventoryAliasWarehouses.Add(AliaWH);
                        oDc.SubmitChanges();
                    }
                    // When the alias is held in a single warehouse, its rows there are overwritten
                    // with the alias's on-hand quantity. Rows of an alias held in several
                    // warehouses keep their own figures.
                    bool OneWarehouse = Alias.InventoryAliasWarehouses.Select(x => x.WareHouse.Trim()).Distinct().Count() == 1;
                    // Warehouse names are compared trimmed, so rows for "W1" and "W1 " count as
                    // one warehouse and both are overwritten with the alias figures.
                    foreach (InventoryAliasWarehouse itemW in Alias.InventoryAliasWarehouses)
                    {
                        if (OneWarehouse && itemW.OnHandQty != Alias.OnHandQty)
                        {
                            InventoryAliasWarehouse temp = new InventoryAliasWarehouse();
                            // The row is looked up again by its ID, given the alias's quantities
                            // and submitted one row at a time. Only rows whose on-hand figure
                            // differs from the alias's are written.
                            temp = oDc.InventoryAliasWarehouses.Where(x => x.ID == itemW.ID).FirstOrDefault();
                            temp.OnHandQty = Alias.OnHandQty;
                            temp.ConsOnHandQty = Alias.ConsOnHandQty;
                            oDc.SubmitChanges();
                        }
                    }
                    // Check for duplication of Aliases
                    if (Alias.InventoryAliasWarehouses.Count > 1)
                    {
                        // Grouping on alias and warehouse runs over the database rows. Any group
                        // with more than one row is a duplicate. For example, three rows for one
                        // alias in warehouse W form one group of three, and two of them are
                        // deleted below.
                        var Duplicate = oDc.InventoryAliasWarehouses
                                    .Where(x => x.Alias == Alias.Alias)
                                    .GroupBy(x => new { x.Alias, x.WareHouse })
                                    .Where(x => x.Count() > 1)
                                    .ToList();
                        foreach (var grouping in Duplicate)
                        {
                            // Keep one entry
                            int i = 0;
                            foreach (InventoryAliasWarehouse item in grouping)
                            {
                                if (i > 0)
                                {
                                    // Rows are deleted straight in the database and taken out of
                                    // the alias's loaded rows. The first row of each group is skipped by
                                    // the counter, so exactly one row per alias and warehouse pair
                                    // is kept.
                                    oDc.ExecuteCommand("Delete from InventoryAliasWarehouse where ID = " + item.ID);
                                    // Removing the deleted row from the loaded collection keeps it
                                    // out of the alias and warehouse sums that follow.
                                    Alias.InventoryAliasWarehouses.Remove(item);
                                }
                                i++;
                            }
                        }
                    }
                }
                // Check Alias Against OH
                InvAlias = new List<InventoryAlia>();
                // Fetch all aliases assocciated
                InvAlias = oDc.InventoryAlias.Where(x => x.Itemcode == ItemCode).ToList();
                // Each alias total becomes the sum of its warehouse rows. For example, rows of 4
                // and 6 give an OnHandQty of 10. A null quantity on any row makes the Int32 cast
                // throw.
                foreach (InventoryAlia Alias in InvAlias)
                {
                    int Qty = 0;
                    int FreeQty = 0;
                    foreach (InventoryAliasWarehouse itemW in Alias.InventoryAliasWarehouses)
                    {
                        Qty = Qty + (Int32)itemW.OnHandQty;
                        FreeQty = FreeQty + (Int32)itemW.ConsOnHandQty;
                    }
                    Alias.OnHandQty = Qty;
                    Alias.ConsOnHandQty = FreeQty;
                }
                // Update Warehouse Inventory Qty
                List<WHouseQty> AliasWarehouse = new List<WHouseQty>();
                // Builds one zeroed accumulator per distinct trimmed warehouse name that appears
                // on any alias row of the item.
                foreach (InventoryAlia Alia in InvAlias)
                {
                    foreach (InventoryAliasWarehouse itemW in Alia.InventoryAliasWarehouses)
                    {
                        if (!AliasWarehouse.Any(x => x.WareH.Trim() == itemW.WareHouse.Trim()))
                        {
                            WHouseQty temp = new WHouseQty();
                            temp.WareH = itemW.WareHouse.Trim();
                            temp.OHQty = 0;
                            temp.ConsOHQty = 0;
                            AliasWarehouse.Add(temp);
                        }
                    }
                }
                // Update each warehouse
                foreach (InventoryAlia Alia in InvAlias)
                {
                    foreach (InventoryAliasWarehouse item in Alia.InventoryAliasWarehouses)
                    {
                        // Adds every alias row into the accumulator for its warehouse. For
                        // example, alias A with W1=5 and alias B with W1=3 and W2=2 give W1=8 and
                        // W2=2.
                        foreach (WHouseQty itemW in AliasWarehouse)
                        {
                            if (itemW.WareH.Trim() == item.WareHouse.Trim())
                            {
                                itemW.OHQty = itemW.OHQty + (Int32)item.OnHandQty;
                                itemW.ConsOHQty = itemW.ConsOHQty + (Int32)item.ConsOnHandQty;
                            }
                        }
                    }
                }
                // Update Inventory by totalling the warehouse
                foreach (WHouseQty item in AliasWarehouse)
                {
                    // Only warehouses that have at least one alias row are written. The item's
                    // other warehouse rows keep their current quantities.
                    InventoryDL.UpdateInventoryWarehouseQtyOHNewQty(ItemCode, item.OHQty, item.WareH.Trim());
                    InventoryDL.UpdateInventoryWarehouseQtyOHNewQtyCons(ItemCode, Convert.ToDouble(item.ConsOHQty), item.WareH.Trim());
                }
                // Recomputes the item's own on-hand and consignment totals from its warehouse
                // rows. This must follow the per-warehouse writes above.
                InventoryDL.UpdateInventoryQtyFromWarehouse(ItemCode, "Inventories");
                InventoryDL.UpdateInventoryQtyFromWarehouseCons(ItemCode, "Inventories");
            }
        }
        /// <summary>
        /// Works in the opposite direction to UpdateAllAliasOH. The alias totals are treated as
        /// correct and copied into the alias's single warehouse row, then rolled up into the
        /// parent. Missing warehouse rows are not created and duplicate rows are not removed.
        /// </summary>
        public static void UpdateAllAliasWHOH(string ItemCode, bool IsStocktake) // Ensure that all warehouse Alias OH qty is accurate
        {
            using (MelvinixDataContext oDc = new MelvinixDataContext())
            {
                // During a stocktake ItemCode holds an alias code, which is swapped for its parent
                // item code. If no alias matches, IA is null and the next line throws.
                if (IsStocktake)
                {
                    InventoryAlia IA = new InventoryAlia();
                    IA = oDc.InventoryAlias.Where(x => x.Alias == ItemCode).FirstOrDefault();
                    ItemCode = IA.Itemcode;
                }
                // Fetch all aliases association                
                List<InventoryAlia> InvAlias = new List<InventoryAlia>();
                InvAlias = oDc.InventoryAlias.Where(x => x.Itemcode == ItemCode).ToList();
                // Ensure that Aliases warehouse are updated with current OH and Cons OH and update the parent code
                foreach (InventoryAlia Alias in InvAlias)
                {
                    // Only an alias with exactly one warehouse row is overwritten. An alias with
                    // no rows adds nothing to the warehouse sums below.
                    if (Alias.InventoryAliasWarehouses.Count == 1)
                    {
                        Alias.InventoryAliasWarehouses[0].OnHandQty = Alias.OnHandQty;
                        Alias.InventoryAliasWarehouses[0].ConsOnHandQty = Alias.ConsOnHandQty;
                    }
                    // An alias with several warehouse rows keeps their own figures.
                }
                // All row changes from the loop above go out in one submit, before the sums are
                // taken.
                oDc.SubmitChanges();
                // Update Warehouse Inventory and then update the parent Qty
                List<WHouseQty> AliasWarehouse = new List<WHouseQty>();
                // Collects the distinct trimmed warehouse names, each with zeroed totals, in the
                // same way as UpdateAllAliasOH.
                foreach (InventoryAlia Alia in InvAlias)
                {
                    foreach (InventoryAliasWarehouse itemW in Alia.InventoryAliasWarehouses)
                    {
                        if (!AliasWarehouse.Any(x => x.WareH.Trim() == itemW.WareHouse.Trim()))
                        {
                            WHouseQty temp = new WHouseQty();
                            temp.WareH = itemW.WareHouse.Trim();
                            temp.OHQty = 0;
                            temp.ConsOHQty = 0;
                            AliasWarehouse.Add(temp);
                        }
                    }
                }

                // Update each warehouse
                foreach (InventoryAlia Alia in InvAlias)
                {
                    foreach (InventoryAliasWarehouse item in Alia.InventoryAliasWarehouses)
                    {
                        // Sums every alias row into its warehouse accumulator, matching on trimmed
                        // names.
                        foreach (WHouseQty itemW in AliasWarehouse)
                        {
                            if (itemW.WareH.Trim() == item.WareHouse.Trim())
                            {
                                itemW.OHQty = itemW.OHQty + (Int32)item.OnHandQty;
                                itemW.ConsOHQty = itemW.ConsOHQty + (Int32)item.ConsOnHandQty;
                            }
                        }
                    }
                }
                // Update Inventory by totalling the warehouse
                foreach (WHouseQty item in AliasWarehouse)
                {
                    // Writes the summed quantity and consignment figures to each warehouse of the
                    // parent item.
                    InventoryDL.UpdateInventoryWarehouseQtyOHNewQty(ItemCode, item.OHQty, item.WareH.Trim());
                    InventoryDL.UpdateInventoryWarehouseQtyOHNewQtyCons(ItemCode, Convert.ToDouble(item.ConsOHQty), item.WareH.Trim());
                }
                // Parent totals are recalculated from the warehouse rows just written, so this
                // call must come after them.
                InventoryDL.UpdateInventoryQtyFromWarehouse(ItemCode, "Inventories");
                InventoryDL.UpdateInventoryQtyFromWarehouseCons(ItemCode, "Inventories");
            }
        }
        /// <summary>
        /// Renames the warehouse on the alias's stock row and writes an audit entry holding the old
        /// and new warehouse. Transaction lines are not touched here; ChangeAliasWHAllTransactions
        /// moves those.
        /// </summary>
        public static void ChangeAliasWH(string AliasItemcode, string Warehouse, string NewWarehouse) // Change the Alias warehouse
        {
            AuditTrail Ad = new AuditTrail();
            using (MelvinixDataContext oDc = new MelvinixDataContext())
            {
                // Update the alias warehouse
                oDc.ExecuteCommand("UPDATE InventoryAliasWarehouse SET WareHouse = {0} WHERE Alias = {1} AND WareHouse = {2}", NewWarehouse.Trim(), AliasItemcode, Warehouse.Trim());
                // Log The Change
                Ad.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.Inventory, AuditTrail.ActionType.AliasWarehouseChanged, AliasItemcode, AuditTrail.ObjectType.InventoryAlias, AliasItemcode, Warehouse.Trim(), NewWarehouse.Trim(), "Change Alias Warehouse");
            }
        }
        /// <summary>
        /// Moves every transaction line recorded against the alias from Warehouse to NewWarehouse.
        /// It runs one UPDATE per line table, each issued as its own command.
        /// </summary>
        public static void ChangeAliasWHAllTransactions(string AliasItemcode, string Warehouse, string NewWarehouse) // Change the Alias warehouse
        {
            AuditTrail Ad = new AuditTrail();
            using (MelvinixDataContext oDc = new MelvinixDataContext())
            {
                // GRV
                oDc.ExecuteCommand("UPDATE GRVLine SET Warehouse = {0} WHERE AliasItemcode = {1} AND Warehouse = {2}", NewWarehouse.Trim(), AliasItemcode, Warehouse.Trim());
                // CCV
                oDc.ExecuteCommand("UPDATE CCVLine SET WareHouse = {0} WHERE AliasItemcode = {1} AND WareHouse = {2}", NewWarehouse.Trim(), AliasItemcode, Warehouse.Trim());
                // Invoice
                oDc.ExecuteCommand("UPDATE InvoiceLine SET Warehouse = {0} WHERE AliasItemcode = {1} AND Warehouse = {2}", NewWarehouse.Trim(), AliasItemcode, Warehouse.Trim());
                // Credit
                oDc.ExecuteCommand("UPDATE CreditNoteLine SET Warehouse = {0} WHERE AliasItemcode = {1} AND Warehouse = {2}", NewWarehouse.Trim(), AliasItemcode, Warehouse.Trim());
                // IBT
                oDc.ExecuteCommand("UPDATE TransfersIBTLines SET Warehouse = {0} WHERE AliasItemcode = {1} AND Warehouse = {2}", NewWarehouse.Trim(), AliasItemcode, Warehouse.Trim());
                // Inventory Movements
                oDc.ExecuteCommand("UPDATE InventoryTransaction SET Warehouse = {0} WHERE PartNumber = {1} AND Warehouse = {2}", NewWarehouse.Trim(), AliasItemcode, Warehouse.Trim());
            }
        }
        /// <summary>
        /// Deletes the alias's row for one warehouse and logs the delete, recording an empty new
        /// value.
        /// </summary>
        public static void RemoveAliasesWarehouse(string AliasItemcode, string WareHouseFrom)
        {
            AuditTrail Ad = new AuditTrail();
            using (MelvinixDataContext oDc = new MelvinixDataContext())
            {
                // Delete the alias warehouse
                oDc.ExecuteCommand("DELETE FROM InventoryAliasWarehouse WHERE Alias = {0} AND WareHouse = {1}", AliasItemcode, WareHouseFrom.Trim());
                // Log the Delete
                Ad.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.Inventory, AuditTrail.ActionType.DeleteAlias, AliasItemcode, AuditTrail.ObjectType.InventoryAlias, AliasItemcode, WareHouseFrom.Trim(), "", "Remove Alias Warehouse");
            }
        }
        /// <summary>
        /// Looks up a single alias by its alias code and returns null when it is not found.
        /// MasterItemCode is filled with the alias's Itemcode column.
        /// </summary>
        public static InventoryAliasList GetAlias(string Itemcode)
        {
            using (MelvinixDataContext oDc = new MelvinixDataContext())
            {
                // Description is left empty and Qty is zero. FirstOrDefault returns only the first
                // match when an alias code appears more than once.
                return oDc.InventoryAlias.Where(x => x.Alias == Itemcode)
                    .Select(A => new InventoryAliasList
                    {
                        Alias = A.Alias,
                        AliasBarcode = A.AliasBarcode,
                        Colour = A.Colour,
                        Size = A.Size,
                        CurrentOnHand = A.OnHandQty,
                        CurrentConsOnHand = A.ConsOnHandQty,
                        Description = "",
                        MasterItemCode = A.Itemcode,
                        Qty = 0
                    }).FirstOrDefault();
            }
        }
        /// <summary>
        /// Builds one label line per stock GRV line, taken in GLineID order. Alias lines take their
        /// code, barcode, on-hand quantity, cost and selling price from the alias. Other lines take
        /// them from the part number.
        /// </summary>
        public static List<GRVLabelPrint> GetGRVLabelPrintList(string GRVNumber)
        {
            List<GRVLabelPrint> LPrint = new List<GRVLabelPrint>();
            using (MelvinixDataContext oDc = new MelvinixDataContext())
            {
                List<GRVLine> GRVL = oDc.GRVLines.Where(x => x.GRVNumber == GRVNumber).OrderBy(x => x.GLineID).ToList();
                foreach (GRVLine item in GRVL)
                {
                    // Make sure is not non stock
                    if (!InventoryDLLINQ.IsNonStockInvItem(item.PartNumber))
                    {
                        GRVLabelPrint temp = new GRVLabelPrint();
                        temp.ItemCode = (item.IsAlias) ? item.AliasItemcode : item.PartNumber;
                        temp.Barcode = (item.IsAlias) ? GetAliasInventoryBarcode(item.AliasItemcode) : InventoryDL.GetItemBarcode(item.PartNumber);
                        temp.Description = item.Description;
                        // A GRV line with a null Qty throws here.
                        temp.Qty = (double)item.Qty.Value;
                        temp.OnHand = (item.IsAlias) ? GetAliasInventoryOnHand(item.AliasItemcode) : InventoryDL.GetInventoryOHQty(item.PartNumber);
                        temp.Cost = (item.IsAlias) ? GetAliasCost(item.AliasItemcode) : (double)InventoryDLLINQ.GetLastReceivedCostInventory(item.PartNumber);
                        temp.SellingPrice = (item.IsAlias) ? GetAliasSelling(item.AliasItemcode) : InventoryDL.GetInventoryCurrentUnitPrice(item.PartNumber);
                        // The special price always comes from the parent part number, even on
                        // alias lines.
                        temp.SpecialPrice = InventoryDL.GetInventoryCurrentSpecialPrice(item.PartNumber);
                        temp.TAX = item.TAX;
                        // Markup is the percentage of cost earned by the selling price. When TAX
                        // is positive, the selling price is first divided by (TAX/100 + 1).
                        // Without tax, a selling price of 75 on a cost of 50 gives (75-50)/50*100
                        // = 50. A zero cost divides by zero in double arithmetic and gives
                        // Infinity or NaN rather than an error.
                        temp.Markup = (double)((item.TAX > 0) ? Math.Round((((double)temp.SellingPrice / ((item.TAX / 100) + 1)) - Convert.ToDouble(temp.Cost)) / Convert.ToDouble(temp.Cost) * 100, 2)
                            : Math.Round(((double)temp.SellingPrice - Convert.ToDouble(temp.Cost)) / Convert.ToDouble(temp.Cost) * 100, 2));
                        temp.IsSerialItem = InventoryDL.IsSerialInvItem(item.PartNumber);
                        temp.IsAlias = item.IsAlias;
                        temp.MasterItemCode = item.PartNumber;
                        temp.Colour = item.Colour;
                        temp.Size = item.Size;
                        LPrint.Add(temp);
                    }
                }
            }
            // Labels are grouped by master item code, and alias labels sort beside their parent by
            // item code.
            return LPrint.OrderBy(x => x.MasterItemCode).ThenBy(x => x.ItemCode).ToList();
        }
        /// <summary>
        /// Lists each inventory item matching the filters with its current stock, costs and
        /// transaction totals since FromDate, plus an expected on-hand figure. The variance, LRC
        /// adjustment and GP fields are left at zero.
        /// </summary>
        public static List<ItemQtyCostAnalysis> AnalizeInventoryCost(DateTime FromDate, string Division, string Group, string Type, string Brand)
        {
            List<ItemQtyCostAnalysis> Itm = new List<ItemQtyCostAnalysis>();
            using (MelvinixDataContext oDc = new MelvinixDataContext())
            {
                var InventItem = PredicateBuilder.True<Inventory>();
                var InvItemWH = PredicateBuilder.True<InventoryWarehouse>();
                // A filter value of "*" or an empty string means no filter. The other filters
                // compare upper-cased, trimmed values.
                if (Division != "*" && Division != "")
                {
                    // Division is matched against warehouse rows, so an item appears only when it
                    // has a row in that warehouse.
                    InvItemWH = InvItemWH.And(I => I.WareHouse.ToUpper().Trim() == Division.ToUpper().Trim());
                }
                if (Group != "*" && Group != "")
                {
                    InventItem = InventItem.And(I => I.InventoryGroup.ToUpper().Trim() == Group.ToUpper().Trim());
                }
                if (Type != "*" && Type != "")
                {
                    InventItem = InventItem.And(I => I.InventoryType.ToUpper().Trim() == Type.ToUpper().Trim());
                }
                if (Brand != "*" && Brand != "")
                {
                    InventItem = InventItem.And(I => I.InventoryCategory.ToUpper().Trim() == Brand.ToUpper().Trim());
                }
                // Only items with WebActive false are included.
                InventItem = InventItem.And(I => I.WebActive == false);

                // The join yields one Inventory entry per matching warehouse row, so the entries
                // are then reduced to one per part number.
                List<Inventory> Tr = oDc.Inventories.Where<Inventory>(InventItem)
                        .Join(
                        oDc.InventoryWarehouses.Where<InventoryWarehouse>(InvItemWH),
                        Invent => Invent.PartNumber,
                        InvWH => InvWH.PartNumber,
                        (Invent, InvWH) => Invent).ToList()
                        .GroupBy(x => x.PartNumber).Select(x => x.First()).ToList();
                foreach (var item in Tr)
                {
                    double[] TransVal = new double[5];
                    double[] TransConsVal = new double[5];
                    // The two calls differ only in the last argument: false gives normal
                    // quantities and true gives consignment quantities. The array positions are
                    // read below as 0 invoice, 1 CCV, 2 GRV, 3 credit and 4 IBT.
                    TransVal = InventoryDLLINQ.GetTransactionQuantities(FromDate, item.PartNumber, false, "NA", false, "", false);
                    TransConsVal = InventoryDLLINQ.GetTransactionQuantities(FromDate, item.PartNumber, false, "NA", false, "", true);
                    ItemQtyCostAnalysis Temp = new Inventories.ItemQtyCostAnalysis();
                    Temp.PartNumber = item.PartNumber;
                    Temp.Description = item.Description;
                    // A null OnHandQty, LastReceivedCost or UnitPrice on the item throws at its
                    // .Value call.
                    Temp.CurrentOHQty = (double)item.OnHandQty.Value;
                    Temp.CurrentConsOHQty = item.ConsOHQty;
                    Temp.CurrentLRC = (double)item.LastReceivedCost.Value;
                    Temp.CurrentSelling = (double)item.UnitPrice.Value;

                    Temp.TotalGVRQty = TransVal[2];
                    Temp.TotalGVRConsQty = TransConsVal[2];

                    Temp.AvgCost = InventoryDLLINQ.GetItemWeightedCost(item.PartNumber);

                    Temp.TotalCCVQty = TransVal[1];
                    Temp.TotalCCVConsQty = TransConsVal[1];
                    Temp.TotalIBTQty = TransVal[4];
                    Temp.TotalIBTConsQty = TransConsVal[4];
                    Temp.TotalInvoiceQty = TransVal[0];
                    Temp.TotalInvoiceConsQty = TransConsVal[0];
                    Temp.TotalCreditQty = TransVal[3];
                    Temp.TotalCreditConsQty = TransConsVal[3];

                    // Var calculator
                    Temp.ExpectedOHQty = (Temp.TotalGVRQty + Temp.TotalCreditQty) - Temp.TotalCCVQty - Temp.TotalIBTQty - Temp.TotalInvoiceQty;
                    Temp.ExpectedConsOHQty = (Temp.TotalGVRConsQty + Temp.TotalCreditConsQty) - Temp.TotalCCVConsQty - Temp.TotalIBTConsQty - Temp.TotalInvoiceConsQty;
                    Temp.VarOHQty = 0;
                    Temp.VarConsOHQty = 0;
                    Temp.LRCAdjust = 0;
                    Temp.GPPerc = 0;
                    Itm.Add(Temp);
                }
            }
            return Itm;
        }
    }
}
