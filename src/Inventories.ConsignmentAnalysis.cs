using MelvinixDataLib;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Threading.Tasks;

namespace MiraLin
{
    public partial class Inventories
    {
        public static List<ConsignmentStockAnalize> AnalizeConsigment(string SupplierNumber)
        {
            // Stays empty when the query throws, because the catch below swallows the exception
            // and this list is returned as is.
            var _ConsignmentList = new List<ConsignmentStockAnalize>();
            using (var ctx = new MelvinixDataContext())
            {
                try
                {
                    // The filter keeps only the three document types read below, for the one
                    // supplier. A null SupplierNumber compares as an SQL equality, which matches
                    // no rows.
                    var GrvData = (from c in ctx.ConsignmentTables
                                   where (c.DocType == "GRV" || c.DocType == "INVOICE" || c.DocType == "CREDIT")
                                   && c.SupplierNumber == SupplierNumber
                                   group c by new { c.PartNumber, c.DocType } into g
                                   select new
                                   {
                                       // Grouping is by part and document type, so each part
                                       // yields up to three rows. Cost is taken from a GRV line
                                       // only; INVOICE and CREDIT groups always get 0, and a null
                                       // GRV cost becomes 0.
                                       PartNumber = g.Key.PartNumber,
                                       DocType = g.Key.DocType,
                                       TransQty = g.Sum(x => x.TransQty),
                                       Cost = g.Where(x => x.DocType == "GRV").Select(x => x.UnitCostPrice).FirstOrDefault() ?? 0
                                   }).ToList();

                    // Step 2: Create a nested dictionary like Dictionary<PartNumber, Dictionary<DocType, ConsData>>
                    var ConsDictionary = GrvData.GroupBy(x => x.PartNumber) // Group by PartNumber first
                        .ToDictionary(
                            g => g.Key, // PartNumber as the outer key
                            g => g.ToDictionary(
                                x => x.DocType, // DocType as the inner key
                                x => new ConsData // Wrapper for QTY and Cost
                                {
                                    TransQty = x.TransQty,
                                    UnitCostPrice = x.Cost
                                }
                            )
                        );

                    // Step 3: Use ConcurrentBag for thread-safe aggregation
                    ConcurrentBag<ConsSUMAnalize> ConsStats = new ConcurrentBag<ConsSUMAnalize>();

                    // Each part builds one summary from its own inner dictionary and adds it to
                    // the bag, so the bag's order is not fixed and neither is the order of the
                    // returned list.
                    Parallel.ForEach(ConsDictionary, kvp =>
                    {
                        var PartNumber = kvp.Key;
                        var DocTypes = kvp.Value;

                        // Safely access each DocType, defaulting to null if missing
                        var grvData = DocTypes.TryGetValue("GRV", out var gData) && gData != null ? gData : null;
                        // A missing document type leaves null here, and the quantity below falls
                        // back to 0.
                        var invData = DocTypes.TryGetValue("INVOICE", out var iData) && iData != null ? iData : null;
                        var credData = DocTypes.TryGetValue("CREDIT", out var cData) && cData != null ? cData : null;

                        double grvQty = 0;
                        double invQty = 0;
                        double credQty = 0;
                        double cost = 0;

                        // Cost comes only from the GRV entry; a part with invoices or credits but
                        // no GRV gets cost 0, which makes its VarCost 0.
                        DocTypes.TryGetValue("GRV", out ConsData val);
                        if (val != null)
                        {
                            cost = val.UnitCostPrice;
                        }

                        // Extract TransQty, defaulting to 0 when the DocType is missing
                        grvQty = grvData?.TransQty ?? 0;
                        invQty = invData?.TransQty ?? 0;
                        credQty = credData?.TransQty ?? 0;

                        var ConsStat = new ConsSUMAnalize
                        {
                            PartNumber = PartNumber,
                            GRVQty = grvQty,
                            INVQty = invQty,
                            CredQty = credQty,
                            Cost = cost
                        };

                        ConsStats.Add(ConsStat);
                    });

                    // Step 2: Precompute the Inventory data for presence in `ConsStats`
                    var inventoryLookup = ctx.Inventories
                        .Where(inv => ConsStats.Select(c => c.PartNumber).Contains(inv.PartNumber))
                        .ToDictionary(inv => inv.PartNumber);

                     // Only parts that also have an Inventory row are kept; consignment parts with
                     // no stock record are dropped. Expected OH is GRV minus INVOICE minus CREDIT,
                     // floored at 0, e.g. 10 received, 4 invoiced, 1 credited gives 3. VarCost
                     // uses the unfloored difference and compares ConsOHQty against it, while ExpectedConsOHQty
                     // shows 0. VarCost is Cost times on-hand minus the unfloored expected qty, so
                     // with 2 received, 5 invoiced and none on hand it yields Cost times 3.
                     _ConsignmentList = ConsStats
    .Where(c => inventoryLookup.ContainsKey(c.PartNumber))
    .Select(c =>
    {
        var inv = inventoryLookup[c.PartNumber];
        return new ConsignmentStockAnalize
        {
            ItemCode = c.PartNumber,
            Description = inv.Description,
            ConsGRVQty = c.GRVQty,
            ConsInvQty = c.INVQty,
            ConsCreditQty = c.CredQty,
            OwnOHQty = (double)inv.OnHandQty,
            ConsOHQty = inv.ConsOHQty,
            ExpectedConsOHQty = c.GRVQty - c.INVQty - c.CredQty < 0 ? 0 : c.GRVQty - c.INVQty - c.CredQty,
            Cost = c.Cost,
            // Calculate Var Stock Cost: difference between ConsOHQty and Expected Consignment OH Qty multiplied by Cost
            VarCost = inv.ConsOHQty != (c.GRVQty - c.INVQty - c.CredQty) // Check if there's a difference
        ? c.Cost * ((double)inv.ConsOHQty - (c.GRVQty - c.INVQty - c.CredQty)) // Multiply qty difference by Cost
        : 0 // If no difference, set VarCost to 0
        };
    })
    .ToList();

                }
                catch (Exception)
                {
                }

                return _ConsignmentList;
            }
        }


        static public List<InventoryQuickFindList> GetInventoryList()
        {
            var IL = new List<InventoryQuickFindList>();

            using (var ctx = new MelvinixDataContext())
            {
                // Only items that are not discontinued and not web-active are listed. The casts
                // assume the quantity and price columns are non-null, otherwise materialising
                // fails.
                IL = ctx.Inventories.Where(I => I.Discontinued == false && I.WebActive == false).Select(I => new InventoryQuickFindList
                {
                    PartNumber = I.PartNumber,
                    Description = I.Description,
                    Barcode = I.Barcode,
                    OnOrderQty = (double)I.OnOrderQty,
                    OnHandQty = (double)I.OnHandQty,
                    StandardCost = (double)I.StandardCost,
                    UnitPrice = (double)I.UnitPrice,
                    LastReceivedCost = (double)I.LastReceivedCost,
                    SpecialPrice = (double)I.SpecialPrice,
                    ConsOHQty = (double)I.ConsOHQty
                }).ToList();
            }

            return IL;
        }

        static public List<ItemAnalysis> GetItemGRVAnalysis(string PartNumber, DateTime FromDate)
        {
            var GL = new List<ItemAnalysis>();

            using (var ctx = new MelvinixDataContext())
            {
                // The join keeps only lines whose header exists. The DeliveryDate comparison is
                // inclusive, and rows with a null DeliveryDate or IsConsignment would fail the
                // casts below.
                GL = (from T in ctx.GRVLines
                      join B in ctx.GRVHeaders on T.GRVNumber equals B.GRVNumber
                      where T.PartNumber == PartNumber && B.DeliveryDate >= FromDate
                      select new ItemAnalysis
                      {
                          // Each row is a GRV receipt. Qty1 carries the received quantity, and the
                          // other quantity and on-hand fields are fixed at 0.
                          TransType = "GRV",
                          TransDate = (DateTime)B.DeliveryDate,
                          TransNo = T.GRVNumber,
                          CustSuppNo = B.SupplierNumber,
                          Consignment = (bool)B.IsConsignment,
                          PartNumber = T.PartNumber,
                          Description = T.Description,
                          Division = T.Warehouse.Trim(),
                          Qty1 = (double)T.Qty,
                          Qty2 = 0,
                          Qty3 = 0,
                          OHQty = 0,
                          ConsOHQty = 0,
                      }).ToList();
            }

            return GL;
        }
    }
}
