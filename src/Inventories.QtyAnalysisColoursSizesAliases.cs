/*
 * Builds a per-item quantity analysis for non-web-active inventory, and offers small helpers that
 * look up and insert colours and sizes, check and list aliases, and adjust alias quantities.
 * AnalizeInventoryQty narrows items through one data context and loads their aliases on the
 * calling thread. It then analyses each item in parallel, collecting results in a concurrent bag.
 * Every helper except UpdateAliasOHOut opens its own data context per call. UpdateAliasOHOut can
 * instead run on a caller's open connection, using the transaction SharedTransaction returns for
 * it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using System.Data.Linq.SqlClient;
using MelvinixDataLib;

namespace MiraLin
{
    public partial class Inventories
    {
        /// <summary>
        /// Returns one entry per alias for items with LotSize set when IncludeAlias is true, and
        /// one entry per item otherwise. An item whose LotSize is set but which has no aliases
        /// yields nothing. Result order is not fixed because entries come from parallel work.
        /// FromDate is only passed on to GetItemAnalysis.
        /// </summary>
        public static List<ItemQtyAnalysis> AnalizeInventoryQty(DateTime FromDate, string Division, string Group, string Type, string Brand, bool IncludeAlias)
        {
            // Parallel.ForEach threads add to this at the same time, so a thread-safe collection
            // is needed instead of a List.
            ConcurrentBag<ItemQtyAnalysis> AnaBag = new ConcurrentBag<ItemQtyAnalysis>();

            using (MelvinixDataLib.MelvinixDataContext DC = new MelvinixDataLib.MelvinixDataContext())
            {
                // Starting from an always-true predicate lets any subset of filters be combined
                // with And; with no filters every row matches.
                System.Linq.Expressions.Expression<Func<MelvinixDataLib.Inventory, bool>> InventoryFilter = PredicateBuilder.True<MelvinixDataLib.Inventory>();
                System.Linq.Expressions.Expression<Func<MelvinixDataLib.InventoryWarehouse, bool>> InventoryWHFilter = PredicateBuilder.True<MelvinixDataLib.InventoryWarehouse>();

                // A value of "*" or an empty string skips the filter. Comparisons ignore case and
                // surrounding spaces. Division filters warehouse rows, not inventory rows.
                if (Division != "*" && Division != "")
                    InventoryWHFilter = PredicateBuilder.And(InventoryWHFilter, I => I.WareHouse.ToUpper().Trim() == Division.ToUpper().Trim());

                if (Group != "*" && Group != "")
                    InventoryFilter = PredicateBuilder.And(InventoryFilter, I => I.InventoryGroup.ToUpper().Trim() == Group.ToUpper().Trim());

                if (Type != "*" && Type != "")
                    InventoryFilter = PredicateBuilder.And(InventoryFilter, I => I.InventoryType.ToUpper().Trim() == Type.ToUpper().Trim());

                if (Brand != "*" && Brand != "")
                    InventoryFilter = PredicateBuilder.And(InventoryFilter, I => I.InventoryCategory.ToUpper().Trim() == Brand.ToUpper().Trim());

                // Only items with WebActive false are analysed; the join below repeats this
                // condition.
                InventoryFilter = PredicateBuilder.And(InventoryFilter, I => I.WebActive == false);

                // Both queries are deferred and only run when ToList is called below.
                var Inventories = DC.Inventories.Where(InventoryFilter);
                var InventoriesWH = DC.InventoryWarehouses.Where(InventoryWHFilter);

                // Each matching warehouse row yields its own entry, so the entries are then
                // reduced to one per part number.
                var InventoriesFilter = from Invent in Inventories
                                        join InvWH in InventoriesWH on
                                        Invent.PartNumber equals InvWH.PartNumber
                                        where Invent.WebActive == false
                                        select Invent;

                // Grouping happens in memory after the query runs, keeping the first entity per
                // part number. For example, a part stocked in three matching warehouses joins to
                // three rows and is kept once.
                List<MelvinixDataLib.Inventory> InventoriesSorted = InventoriesFilter.ToList()
                        .GroupBy(x => x.PartNumber).Select(x => x.First()).ToList();

                // Aliases are loaded here, before the parallel loop, so the data context is only
                // used from this thread.
                if (IncludeAlias)
                {
                    // The aliases are loaded here so that the parallel loop only reads collections
                    // that are already in memory.
                    foreach (var inv in InventoriesSorted)
                    {
                        // LotSize true is the marker for items with aliases, as set by
                        // UpdateInventoryIsAlias.
                        if (inv.LotSize == true)
                            inv.InventoryAlias.Load();
                    }
                }


                // Items with LotSize set take the else branch when IncludeAlias is false and are
                // analysed as plain items.
                System.Threading.Tasks.Parallel.ForEach(InventoriesSorted, item =>
                {
                    // A failure is caught per item, so other items still finish. If it happens
                    // partway through an item's aliases, the aliases already added stay in the
                    // result.
                    try
                    {
                        if (item.LotSize == true && IncludeAlias)
                        {
                            //get aliases
                            foreach (var item1 in item.InventoryAlias)
                            {
                                // The analysis rows are requested with the master part number and
                                // the alias code together.
                                List<ItemAnalysis> IA1 = GetItemAnalysis(item.PartNumber, item1.Alias, FromDate);
                                // Each transaction type code is summed twice, split by the
                                // Consignment flag; "GRV" rows feed the TotalGVR fields. Expected
                                // quantities come from the last analysis row, or 0 when there are
                                // none. TotalCost multiplies the expected on-hand by the alias
                                // cost and rounds to 2 decimals; for example, 4 × 2.333 = 9.332
                                // gives 9.33.
                                ItemQtyAnalysis IQA = new ItemQtyAnalysis
                                {
                                    PartNumber = item1.Alias,
                                    Description = item.Description,
                                    Barcode = item1.AliasBarcode,
                                    CurrentOHQty = (double)item1.OnHandQty,
                                    CurrentConsOHQty = item1.ConsOnHandQty,
                                    TotalGVRQty = IA1.Where(x => x.TransType == "GRV" && x.Consignment == false).Sum(x => x.Qty1),
                                    TotalGVRConsQty = IA1.Where(x => x.TransType == "GRV" && x.Consignment == true).Sum(x => x.Qty1),
                                    TotalCCVQty = IA1.Where(x => x.TransType == "CCV" && x.Consignment == false).Sum(x => x.Qty1),
                                    TotalCCVConsQty = IA1.Where(x => x.TransType == "CCV" && x.Consignment == true).Sum(x => x.Qty1),
                                    TotalIBTQty = IA1.Where(x => x.TransType == "IBT" && x.Consignment == false).Sum(x => x.Qty1),
                                    TotalIBTConsQty = IA1.Where(x => x.TransType == "IBT" && x.Consignment == true).Sum(x => x.Qty1),
                                    TotalInvoiceQty = IA1.Where(x => x.TransType == "INV" && x.Consignment == false).Sum(x => x.Qty1),
                                    TotalInvoiceConsQty = IA1.Where(x => x.TransType == "INV" && x.Consignment == true).Sum(x => x.Qty1),
                                    TotalCreditQty = IA1.Where(x => x.TransType == "CRED" && x.Consignment == false).Sum(x => x.Qty1),
                                    TotalCreditConsQty = IA1.Where(x => x.TransType == "CRED" && x.Consignment == true).Sum(x => x.Qty1),
                                    TotalAdjustQty = IA1.Where(x => x.TransType == "ADJ" && x.Consignment == false).Sum(x => x.Qty1),
                                    TotalAdjustConsQty = IA1.Where(x => x.TransType == "ADJ" && x.Consignment == true).Sum(x => x.Qty1),
                                    ExpectedOHQty = IA1.Select(x => x.OHQty).LastOrDefault(),
                                    ExpectedConsOHQty = IA1.Select(x => x.ConsOHQty).LastOrDefault(),
                                    LastReceivedCost = (double)item1.AltCost,
                                    TotalCost = Math.Round(IA1.Select(x => x.OHQty).LastOrDefault() * (double)item1.AltCost, 2),
                                    IsAlias = true
                                };

                                // Each alias produces its own entry, with IsAlias true and the
                                // alias code as PartNumber.
                                AnaBag.Add(IQA);
                            }
                        }
                        else
                        {
                            // The plain item uses the item's own barcode, quantities and
                            // LastReceivedCost instead of alias values.
                            List<ItemAnalysis> IA1 = GetItemAnalysis(item.PartNumber, FromDate);
                            ItemQtyAnalysis IQA = new ItemQtyAnalysis
                            {
                                PartNumber = item.PartNumber,
                                Description = item.Description,
                                Barcode = item.Barcode,
                                CurrentOHQty = (double)item.OnHandQty,
                                CurrentConsOHQty = item.ConsOHQty,
                                TotalGVRQty = IA1.Where(x => x.TransType == "GRV" && x.Consignment == false).Sum(x => x.Qty1),
                                TotalGVRConsQty = IA1.Where(x => x.TransType == "GRV" && x.Consignment == true).Sum(x => x.Qty1),
                                TotalCCVQty = IA1.Where(x => x.TransType == "CCV" && x.Consignment == false).Sum(x => x.Qty1),
                                TotalCCVConsQty = IA1.Where(x => x.TransType == "CCV" && x.Consignment == true).Sum(x => x.Qty1),
                                TotalIBTQty = IA1.Where(x => x.TransType == "IBT" && x.Consignment == false).Sum(x => x.Qty1),
                                TotalIBTConsQty = IA1.Where(x => x.TransType == "IBT" && x.Consignment == true).Sum(x => x.Qty1),
                                TotalInvoiceQty = IA1.Where(x => x.TransType == "INV" && x.Consignment == false).Sum(x => x.Qty1),
                                TotalInvoiceConsQty = IA1.Where(x => x.TransType == "INV" && x.Consignment == true).Sum(x => x.Qty1),
                                TotalCreditQty = IA1.Where(x => x.TransType == "CRED" && x.Consignment == false).Sum(x => x.Qty1),
                                TotalCreditConsQty = IA1.Where(x => x.TransType == "CRED" && x.Consignment == true).Sum(x => x.Qty1),
                                TotalAdjustQty = IA1.Where(x => x.TransType == "ADJ" && x.Consignment == false).Sum(x => x.Qty1),
                                TotalAdjustConsQty = IA1.Where(x => x.TransType == "ADJ" && x.Consignment == true).Sum(x => x.Qty1),
                                ExpectedOHQty = IA1.Select(x => x.OHQty).LastOrDefault(),
                                ExpectedConsOHQty = IA1.Select(x => x.ConsOHQty).LastOrDefault(),
                                LastReceivedCost = (double)item.LastReceivedCost,
                                TotalCost = Math.Round(IA1.Select(x => x.OHQty).LastOrDefault() * (double)item.LastReceivedCost, 2),
                                IsAlias = false
                            };

                            // One entry per plain item, with IsAlias false.
                            AnaBag.Add(IQA);
                        }
                    }
                    catch (Exception E)
                    {
                        // The error only goes to the console; the caller receives no entry for the
                        // item and no other signal.
                        Console.WriteLine(string.Format("Error analyzing {0}: {1}", item.PartNumber, E.Message));
                    };
                });

            }


            // The list is built after the context is disposed and holds only values already copied
            // into the entries.
            return AnaBag.ToList();

        }

        /// <summary>
        /// Returns true when any row matches both the code and the description, ignoring case and
        /// surrounding spaces.
        /// </summary>
        public static bool IsColourInTable(string Colour, string ColourDesc)
        {
            using (MelvinixDataLib.MelvinixDataContext DC = new MelvinixDataLib.MelvinixDataContext())
            {
                return (DC.InvColours.Where(C => C.Colour.ToUpper().Trim() == Colour.ToUpper().Trim() && C.ColourDesc.ToUpper().Trim() == ColourDesc.ToUpper().Trim()).FirstOrDefault() != null);
            }
        }

        /// <summary>
        /// Inserts without checking for duplicates; IsColourInTable is the matching existence
        /// check. Values are stored exactly as given, without trimming.
        /// </summary>
        public static void InsertColour(string Colour, string ColourDesc)
        {
            using (MelvinixDataLib.MelvinixDataContext DC = new MelvinixDataLib.MelvinixDataContext())
            {
                MelvinixDataLib.InvColour IC = new MelvinixDataLib.InvColour();
                IC.Colour = Colour;
                IC.ColourDesc = ColourDesc;

                DC.InvColours.InsertOnSubmit(IC);
                DC.SubmitChanges();

            }
        }

        /// <summary>
        /// Inserts without checking for duplicates; IsSizeInTable is the matching existence check.
        /// The description goes into SizeDescr.
        /// </summary>
        public static void InsertSize(string Size, string SizeDesc)
        {
            using (MelvinixDataLib.MelvinixDataContext DC = new MelvinixDataLib.MelvinixDataContext())
            {
                MelvinixDataLib.InvSize IC = new MelvinixDataLib.InvSize();
                IC.Size = Size;
                IC.SizeDescr = SizeDesc;

                DC.InvSizes.InsertOnSubmit(IC);
                DC.SubmitChanges();

            }
        }

        /// <summary>
        /// Returns true when any row matches both the size and its description, ignoring case and
        /// surrounding spaces.
        /// </summary>
        public static bool IsSizeInTable(string Size, string SizeDesc)
        {
            using (MelvinixDataLib.MelvinixDataContext DC = new MelvinixDataLib.MelvinixDataContext())
            {
                return (DC.InvSizes.Where(C => C.Size.ToUpper().Trim() == Size.ToUpper().Trim() && C.SizeDescr.ToUpper().Trim() == SizeDesc.ToUpper().Trim()).FirstOrDefault() != null);
            }
        }

        /// <summary>
        /// Matches on the alias code only, ignoring case and surrounding spaces, whichever master
        /// item it belongs to.
        /// </summary>
        public static bool IsAliasInTable(string AliasItemcode)
        {
            using (MelvinixDataLib.MelvinixDataContext DC = new MelvinixDataLib.MelvinixDataContext())
            {
                return (DC.InventoryAlias.Where(C => C.Alias.ToUpper().Trim() == AliasItemcode.ToUpper().Trim()).FirstOrDefault() != null);
            }
        }

        /// <summary>
        /// Writes IsAlias into LotSize, the column AnalizeInventoryQty reads to decide whether to
        /// analyse aliases. The {0} and {1} placeholders are sent as parameters. A null item code
        /// is turned into an empty string.
        /// </summary>
        public static void UpdateInventoryIsAlias(string Itemcode, int IsAlias)
        {
            using (MelvinixDataLib.MelvinixDataContext DC = new MelvinixDataLib.MelvinixDataContext())
            {
                DC.ExecuteCommand("UPDATE Inventory SET LotSize = {0} WHERE PartNumber = {1}", IsAlias, Itemcode ?? "");
            }
        }

        /// <summary>
        /// Every row carries the passed Description and Itemcode as its master values, and Qty
        /// always starts at 0.
        /// </summary>
        public static List<InventoryAliasList> GetAliasList(string Itemcode, string Description)
        {
            using (MelvinixDataLib.MelvinixDataContext DC = new MelvinixDataLib.MelvinixDataContext())
            {
                var Aliases = DC.InventoryAlias.Where(x => x.Itemcode == Itemcode).Select(A => new InventoryAliasList
                {
                    Alias = A.Alias,
                    AliasBarcode = A.AliasBarcode,
                    Colour = A.Colour,
                    Size = A.Size,
                    CurrentOnHand = A.OnHandQty,
                    CurrentConsOnHand = A.ConsOnHandQty,
                    Description = Description,
                    MasterItemCode = Itemcode,
                    ACost = A.AltCost,
                    ASelling = A.AltSelling,
                    Qty = 0d
                }).OrderBy(x => x.Colour).OrderBy(x => x.Size);

                // The query runs here, while the context is still open.
                return Aliases.ToList();
            }
        }

        /// <summary>
        /// Adds Qty to the alias total and to the alias's row for that warehouse, and stamps
        /// LastReceivedDate with the database server's time. The two updates are separate commands.
        /// If no warehouse row matches, only the total changes. A negative Qty lowers both.
        /// </summary>
        public static void UpdateAliasOHReceived(string AliasItemcode, double Qty, string Warehouse)
        {
            using (MelvinixDataLib.MelvinixDataContext DC = new MelvinixDataLib.MelvinixDataContext())
            {
                //update InventoryAlias OH
                DC.ExecuteCommand("UPDATE InventoryAlias SET OnHandQty = OnHandQty + {0}, LastReceivedDate = GETDATE() WHERE Alias = {1}", Qty, AliasItemcode ?? "");

                //update InventoryAliasWarehouse OH
                DC.ExecuteCommand("UPDATE InventoryAliasWarehouse SET OnHandQty = OnHandQty + {0} WHERE Alias = {1} AND WareHouse = {2}", Qty, AliasItemcode ?? "", Warehouse.Trim());

            }
        }

        /// <summary>
        /// Subtracts qty from the alias total and from its warehouse row, and stamps
        /// LastSellingDate. A passed connection is used as given and must already be open. Both
        /// commands get whatever transaction SharedTransaction.TransactionOf returns for the
        /// connection. The method returns true on success and rethrows any failure, so it never
        /// returns false.
        /// </summary>
        public static bool UpdateAliasOHOut(string aliasItemCode, double qty, string warehouse, System.Data.SqlClient.SqlConnection externalConn = null)
        {
            // Use provided connection or create new one
            System.Data.SqlClient.SqlConnection conn = externalConn;
            // Only a connection opened here is disposed here; a caller's connection is left open
            // for further work.
            bool ownsConnection = false;

            try
            {
                string aliasSql = @"UPDATE InventoryAlias 
                            SET OnHandQty = OnHandQty - @qty, 
                                LastSellingDate = GETDATE() 
                            WHERE Alias = @alias";

                string aliasWhSql = @"UPDATE InventoryAliasWarehouse 
                                SET OnHandQty = OnHandQty - @qty 
                                WHERE Alias = @alias AND WareHouse = @wh";

                if (conn == null)
                {
                    // Used only when no connection is passed in. The connection string is read by
                    // name from the application configuration.
                    string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                    conn = new System.Data.SqlClient.SqlConnection(connectionString);
                    ownsConnection = true;
                    conn.Open();
                }

                using (var cmd = new System.Data.SqlClient.SqlCommand(aliasSql, conn, MelvinixDataLib.SharedTransaction.TransactionOf(conn)))
                {
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@alias", aliasItemCode);
                    cmd.ExecuteNonQuery();
                }

                using (var cmdWh = new System.Data.SqlClient.SqlCommand(aliasWhSql, conn, MelvinixDataLib.SharedTransaction.TransactionOf(conn)))
                {
                    cmdWh.Parameters.AddWithValue("@qty", qty);
                    cmdWh.Parameters.AddWithValue("@alias", aliasItemCode);
                    cmdWh.Parameters.AddWithValue("@wh", warehouse.Trim());
                    cmdWh.ExecuteNonQuery();
                }

                // Disposes a connection opened here on the success path; the catch block handles
                // the failure path.
                if (ownsConnection)
                    conn.Dispose();

                return true;
            }
            catch (Exception)
            {
                // If reading the configuration fails, conn is still null and ownsConnection is
                // false, so nothing is disposed.
                if (ownsConnection)
                    conn.Dispose();
                // A bare throw keeps the original exception and stack trace for the caller.
                throw;
            }
        }
        /// <summary>
        /// Adds Qty to the alias's OnOrderQty only; no warehouse row is changed. A negative Qty
        /// reduces it.
        /// </summary>
        public static void UpdateAliasOnOrder(string AliasItemcode, double Qty)
        {
            using (MelvinixDataLib.MelvinixDataContext DC = new MelvinixDataLib.MelvinixDataContext())
            {
                //update InventoryAlias on order
                DC.ExecuteCommand("UPDATE InventoryAlias SET OnOrderQty = OnOrderQty + {0} WHERE Alias = {1}", Qty, AliasItemcode ?? "");
            }
        }

        /// <summary>
        /// Overwrites the alias total on-hand quantity instead of adjusting it. The alias's
        /// warehouse rows are left unchanged.
        /// </summary>
        public static void SetAliasOH(string AliasItemcode, double Qty)
        {
            using (MelvinixDataLib.MelvinixDataContext DC = new MelvinixDataLib.MelvinixDataContext())
            {
                //update InventoryAlias OH
                DC.ExecuteCommand("UPDATE InventoryAlias SET OnHandQty = {0} WHERE Alias = {1}", Qty, AliasItemcode ?? "");
            }
        }

    }
}
