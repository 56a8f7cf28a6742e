/*
 * Builds read-only report lists for inventory aliases and purchase orders, with each method
 * opening and disposing its own LINQ to SQL context. The two alias item lists share one filter
 * built with PredicateBuilder. In that filter, "*" or an empty string skips a criterion, and any
 * other value must match after upper-casing and trimming. The analysis list passes each alias of
 * an item through GetItemAnalysis and then totals that alias's warehouse rows. The purchase order
 * filter turns a POFilterOptions value into combinations of the order status flags.
 */
using melvinix;
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Linq;
using System.Xml.Serialization;


namespace MiraLin
{
    public partial class Inventories
    {
        /// <summary>
        /// Division is not used by the filter. Any exception from the query is passed on to the
        /// caller.
        /// </summary>
        public static List<AliasItemList> GetAliasItemList(string Division, string Group, string Type, string Brand)
        {
            List<AliasItemList> Data = new List<AliasItemList>();

            using (MelvinixDataContext CTX = new MelvinixDataContext())
            {
                // The filter starts from an always-true expression so each optional criterion can
                // be chained with And, and the whole tree is sent to the database by Where,
                // including the ToUpper and Trim calls.
                System.Linq.Expressions.Expression<Func<Inventory, bool>> predicate = PredicateBuilder.True<Inventory>();
                // LotSize is a nullable bit, so comparing with true drops both false and null
                // rows.
                predicate = predicate.And(I => I.LotSize == true);
                // A Group of "*" or "" leaves groups unfiltered; any other value must equal the
                // stored group once both sides are upper-cased and trimmed, so " ring " matches
                // "RING".
                if (Group != "*" && Group != "")
                    predicate = predicate.And(I => I.InventoryGroup.ToUpper().Trim() == Group.ToUpper().Trim());
                if (Type != "*" && Type != "")
                    predicate = predicate.And(I => I.InventoryType.ToUpper().Trim() == Type.ToUpper().Trim());
                if (Brand != "*" && Brand != "")
                    predicate = predicate.And(I => I.InventoryCategory.ToUpper().Trim() == Brand.ToUpper().Trim());

                predicate = predicate.And(I => I.WebActive == false);

                try
                {
                    // The projection runs inside the query, so null part numbers and descriptions
                    // come back as "NA" and a null on-hand quantity as 0 before the sort. An item
                    // with no aliases gets 0 for its count and for both alias sums.
                    Data = (from x in CTX.Inventories.Where(predicate)
                            select new AliasItemList
                            {
                                PartNumber = x.PartNumber == null ? "NA" : x.PartNumber,
                                Description = x.Description == null ? "NA" : x.Description,
                                CurrentOHQty = x.OnHandQty == null ? 0 : (double)x.OnHandQty,
                                CurrentConsOHQty = x.ConsOHQty,
                                AliasItemCount = x.InventoryAlias.Count == 0 ? 0 : x.InventoryAlias.Count,
                                AliasOH = x.InventoryAlias.Count == 0 ? 0 : x.InventoryAlias.Sum(a => a.OnHandQty),
                                AliasConsOH = x.InventoryAlias.Count == 0 ? 0 : x.InventoryAlias.Sum(a => a.ConsOnHandQty)
                            }).OrderBy(x => x.PartNumber).ToList();
                }
                catch (Exception E) { throw; }
            }

            return Data;
        }
        /// <summary>
        /// Same filters as GetAliasItemList, but only items having at least one alias with no
        /// warehouse record are returned, one row per item. Errors are passed on to the caller.
        /// </summary>
        public static List<AliasItemList> GetAliasItemListNoWareHouse(string Division, string Group, string Type, string Brand)
        {
            List<AliasItemList> Data = new List<AliasItemList>();

            using (MelvinixDataContext CTX = new MelvinixDataContext())
            {
                System.Linq.Expressions.Expression<Func<Inventory, bool>> predicate = PredicateBuilder.True<Inventory>();
                predicate = predicate.And(I => I.LotSize == true);
                if (Group != "*" && Group != "")
                    predicate = predicate.And(I => I.InventoryGroup.ToUpper().Trim() == Group.ToUpper().Trim());
                if (Type != "*" && Type != "")
                    predicate = predicate.And(I => I.InventoryType.ToUpper().Trim() == Type.ToUpper().Trim());
                if (Brand != "*" && Brand != "")
                    predicate = predicate.And(I => I.InventoryCategory.ToUpper().Trim() == Brand.ToUpper().Trim());

                predicate = predicate.And(I => I.WebActive == false);

                try
                {
                    var InvList = new List<MelvinixDataLib.Inventory>();

                    // Here the matching items are materialised first and the alias test runs in
                    // memory, reaching aliases and their warehouse rows through the entity
                    // associations, so the loop stays inside the using block.
                    InvList = CTX.Inventories.Where(predicate).ToList();

                    foreach (var Inventory in InvList)
                    {
                        foreach (var Alias in Inventory.InventoryAlias)
                        {
                            // One alias with no warehouse rows qualifies the whole item, but the
                            // row's count and sums cover all its aliases; aliases A (no warehouse)
                            // and B (two warehouses) give one row with AliasItemCount 2.
                            if (Alias.InventoryAliasWarehouses.Count == 0)
                            {
                                var add = new AliasItemList
                                {
                                    PartNumber = Inventory.PartNumber == null ? "NA" : Inventory.PartNumber,
                                    Description = Inventory.Description == null ? "NA" : Inventory.Description,
                                    CurrentOHQty = Inventory.OnHandQty != null ? (double)Inventory.OnHandQty.Value : 0,
                                    CurrentConsOHQty = Inventory.ConsOHQty,
                                    AliasItemCount = Inventory.InventoryAlias.Count == 0 ? 0 : Inventory.InventoryAlias.Count,
                                    AliasOH = Inventory.InventoryAlias.Count == 0 ? 0 : Inventory.InventoryAlias.Sum(a => a.OnHandQty),
                                    AliasConsOH = Inventory.InventoryAlias.Count == 0 ? 0 : Inventory.InventoryAlias.Sum(a => a.ConsOnHandQty)
                                };

                                Data.Add(add);
                                // Leaving the alias loop at the first match keeps a second
                                // warehouse-less alias from adding the same item again.
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }

            return Data;
        }

        /// <summary>
        /// Lists the aliases stored under one item code, each carrying its analysis history and
        /// warehouse total. Each alias costs one GetItemAnalysis call and one further warehouse
        /// query.
        /// </summary>
        public static List<InventoryAliasAnalysisList> GetAliasAnalysisList(string ItemCode)
        {

            List<InventoryAliasAnalysisList> Data = new List<InventoryAliasAnalysisList>();
            using (MelvinixDataContext CTX = new MelvinixDataContext())
            {
                Data = (from x in CTX.InventoryAlias
                        where x.Itemcode == ItemCode
                        select new InventoryAliasAnalysisList
                        {
                            MasterItemCode = x.Itemcode,
                            Alias = x.Alias,
                            AliasBarcode = x.AliasBarcode,
                            Colour = x.Colour,
                            Size = x.Size,
                            OnHand = x.OnHandQty,
                            ConsOnHand = x.ConsOnHandQty,
                            AnalisedQty = 0,
                            WHTotalQty = 0
                        }).OrderBy(x => x.Alias).OrderBy(x => x.Colour).ToList();

                foreach (var item in Data)
                {
                    var IA = new List<ItemAnalysis>();
                    // The analysis window covers the ten years before the current time.
                    IA = GetItemAnalysis(ItemCode, item.Alias, DateTime.Now.AddYears(-10));
                    item.IA = IA;
                    // AnalisedQty is on-hand plus consignment from the last analysis row, so it
                    // depends on the order GetItemAnalysis returns; an empty analysis gives the
                    // type's default value.
                    item.AnalisedQty = IA.Select(x => x.OHQty + x.ConsOHQty).LastOrDefault();


                    // Warehouse rows are matched on the alias value alone, and each row
                    // contributes its on-hand plus consignment quantity.
                    item.WHTotalQty = CTX.InventoryAliasWarehouses.Where(x => x.Alias == item.Alias).Sum(x => (x.OnHandQty + x.ConsOnHandQty));
                }
            }

            return Data;
        }

        public static List<AliasWHList> GetAliasItemWareHouses(string Alias)
        {
            List<AliasWHList> AL = new List<AliasWHList>();

            using (MelvinixDataContext CTX = new MelvinixDataContext())
            {
                AL = (from T in CTX.InventoryAliasWarehouses.Where(T => T.Alias == Alias)
                      select new AliasWHList
                      {
                          AliasWareHouse = T.WareHouse.Trim(),
                          AliasWareHouseOH = T.ConsOnHandQty + T.OnHandQty
                      }).OrderBy(x => x.AliasWareHouse).ToList();

                // The total is summed in memory and copied onto every row; rows of 3 and 5 each
                // get AllAliasWareHouseOH 8, and an alias with no rows yields an empty list.
                var AllWHSum = AL.Sum(x => x.AliasWareHouseOH);
                foreach (var al in AL)
                {
                    al.AllAliasWareHouseOH = AllWHSum;
                }

            }

            return AL;
        }

        public static List<POFilterItem> GetPOFilterData(DateTime FromDate, DateTime ToDate, bool ByDate, POFilterOptions OP)
        {
            List<POFilterItem> PO = new List<POFilterItem>();

            // The predicate is only an expression tree, so it can be built before the context
            // exists; the database is not queried until ToList.
            System.Linq.Expressions.Expression<Func<OrderHeader, bool>> predicate = PredicateBuilder.True<OrderHeader>();

            // The date range is inclusive at both ends; with ByDate false, FromDate and ToDate are
            // ignored.
            if (ByDate)
                predicate = predicate.And(I => I.OrderDate >= FromDate && I.OrderDate <= ToDate);

            // Closed, GRV and Completed each set one more flag than the last, and all three
            // exclude cancelled orders. Cancelled matches any cancelled order whatever its other
            // flags. All, like any value without a case, adds no status test.
            switch (OP)
            {
                case POFilterOptions.All:
                    break;
                case POFilterOptions.Closed:
                    predicate = predicate.And(I => I.Closed == true);
                    predicate = predicate.And(I => I.GRV == false);
                    predicate = predicate.And(I => I.Completed == false);
                    predicate = predicate.And(I => I.Cancelled == false);
                    break;
                case POFilterOptions.GRV:
                    predicate = predicate.And(I => I.Closed == true);
                    predicate = predicate.And(I => I.GRV == true);
                    predicate = predicate.And(I => I.Completed == false);
                    predicate = predicate.And(I => I.Cancelled == false);
                    break;
                case POFilterOptions.Completed:
                    predicate = predicate.And(I => I.Closed == true);
                    predicate = predicate.And(I => I.GRV == true);
                    predicate = predicate.And(I => I.Completed == true);
                    predicate = predicate.And(I => I.Cancelled == false);
                    break;
                case POFilterOptions.Cancelled:
                    predicate = predicate.And(I => I.Cancelled == true);
                    break;
            }

            // This context is wrapped in a using block, like the other methods, so it is
            // disposed here.
            using (MelvinixDataContext CTX = new MelvinixDataContext())
            {

            // Rows are projected into POFilterItem inside the query and sorted by order date.
            PO = CTX.OrderHeaders.Where(predicate).Select(x => new POFilterItem
            {
                Cancelled = x.Cancelled,
                Completed = x.Completed,
                Closed = x.Closed,
                EDDate = x.EDDate,
                GRV = x.GRV,
                Exclusive = x.Exclusive,
                Inclusive = x.Inclusive,
                OrderDate = x.OrderDate,
                OrderNumber = x.OrderNumber,
                StockList = x.StockList,
                SupplierName = x.SupplierName,
                SupplierNumber = x.SupplierNumber,
                User = x.User
            }).OrderBy(x => x.OrderDate).ToList();
            }

            return PO;
        }
    }
}
