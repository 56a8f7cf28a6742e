/*
 * The GRV report of the GRV filter panel: the GRVs of a period (by GRV date or supplier invoice
 * date), of one supplier or all, of branch suppliers, other suppliers or both; with ShowDetail,
 * what became of each GRV's stock since it was received (sold, sent on by IBT, returned on a CCV
 * against the GRV, still on hand), by inventory type and by item. The export flattens that detail
 * to one row an item.
 *
 * Usage is counted from the GRV date on and never beyond what the GRV received: sales first, then
 * IBTs, and the CCVs raised against the GRV itself. An item's unit cost is the GRV line's
 * (discounted) total over its quantity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelvinixDataLib;

namespace MiraLin
{
    public partial class Inventories
    {
        /// <summary>
        /// ByInvoiceDate wins over ByDate. When both are false, no date filter applies and every
        /// header of the chosen suppliers is returned. Both bounds are inclusive and compare the
        /// time of day as well, so a ToDate at midnight drops headers later on that day.
        /// </summary>
        public static List<GRVFilterItem> GetGRVFilterData(DateTime FromDate, DateTime ToDate, bool ByDate, bool AllSuppliers, string SupplierNumber,
            bool ShowDetail, GRVFilterOptions Option, bool ByInvoiceDate)
        {
            // The context stays open through the whole loop because FillGRVDetail runs its usage
            // queries through this same db.
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                IQueryable<GRVHeader> q = db.GRVHeaders;
                if (ByInvoiceDate)
                    q = q.Where(x => x.SupplierInvDate >= FromDate && x.SupplierInvDate <= ToDate);
                else if (ByDate)
                    q = q.Where(x => x.DeliveryDate >= FromDate && x.DeliveryDate <= ToDate);
                if (!AllSuppliers)
                {
                    // A null SupplierNumber is treated as empty and trimmed. The header's
                    // SupplierNumber is compared as stored.
                    string supp = (SupplierNumber ?? "").Trim();
                    q = q.Where(x => x.SupplierNumber == supp);
                }
                // Rows are ordered by delivery date even when filtered by invoice date. The list
                // is built here so the branch filter below runs in memory.
                List<GRVHeader> heads = q.OrderBy(x => x.DeliveryDate).ToList();

                if (Option != GRVFilterOptions.All)
                {
                    // Branch supplier numbers are loaded once and trimmed, so padded codes on
                    // either side still match.
                    HashSet<string> branches = new HashSet<string>(db.Suppliers.Where(x => x.IsBranch).Select(x => x.SupplierNumber).ToList()
                        .Select(x => (x ?? "").Trim()));
                    bool wantBranches = Option == GRVFilterOptions.Branches;
                    // A header is kept when its supplier's branch membership equals wantBranches.
                    // For NonBranches, wantBranches is false, so a supplier number not found among
                    // branch suppliers, including one absent from Suppliers, counts as non-branch.
                    heads = heads.Where(x => branches.Contains((x.SupplierNumber ?? "").Trim()) == wantBranches).ToList();
                }

                List<GRVFilterItem> list = new List<GRVFilterItem>();
                foreach (GRVHeader h in heads)
                {
                    // Null header fields become empty strings or 0. A missing delivery date
                    // becomes DateTime.MinValue, and the usage queries then count every invoice
                    // and IBT since that date, that is all of them.
                    GRVFilterItem item = new GRVFilterItem
                    {
                        GRVDate = h.DeliveryDate ?? DateTime.MinValue,
                        GRVNumber = (h.GRVNumber ?? "").Trim(),
                        OrderNumber = (h.OrderNumber ?? "").Trim(),
                        SupplierNumber = (h.SupplierNumber ?? "").Trim(),
                        SupplierName = (h.SupplierName ?? "").Trim(),
                        ByUser = (h.User ?? "").Trim(),
                        Exclusive = h.Exclusive,
                        Inclusive = h.Inclusive ?? 0,
                        POPO = h.IsPOPO
                    };
                    // Without ShowDetail, FilterItems stays unset. GetGRVExportReport fills it
                    // later when needed.
                    if (ShowDetail)
                    {
                        FillGRVDetail(db, item);
                    }
                    list.Add(item);
                }
                return list;
            }
        }

        /// <summary>Fills FilterItems (by inventory type, each with its items) and TotalSalesPerc.</summary>
        private static void FillGRVDetail(MelvinixDataContext db, GRVFilterItem item)
        {
            List<GRVCalcItem> items = CalcGRVItems(db, item.GRVNumber, item.GRVDate);
            // Items are grouped by inventory type, with a null type becoming an empty key, and the
            // groups are ordered by that key.
            item.FilterItems = items.GroupBy(x => x.InventoryType ?? "").OrderBy(x => x.Key).Select(g =>
            {
                // SalesCost values sold quantity at the GRV's own unit cost, not at invoice value.
                // Example: GRVTotal 100, GRVQty 10 and SalesQty 4 give 40.
                GRVFilterItemList t = new GRVFilterItemList
                {
                    Type = g.Key,
                    GRVAmount = Math.Round(g.Sum(x => x.GRVTotal), 2),
                    GRVQty = g.Sum(x => x.GRVQty),
                    SalesQty = g.Sum(x => x.SalesQty),
                    SalesCost = Math.Round(g.Sum(x => x.GRVQty == 0 ? 0 : x.SalesQty * x.GRVTotal / x.GRVQty), 2),
                    IBTQty = g.Sum(x => x.IBTQty),
                    IBTTotal = Math.Round(g.Sum(x => x.IBTTotal), 2),
                    CCVQty = g.Sum(x => x.CCVQty),
                    CCVTotal = Math.Round(g.Sum(x => x.CCVTotal), 2),
                    GRVOutsAmount = Math.Round(g.Sum(x => x.GRVOutsAmount), 2),
                    ItemsDetail = g.ToList()
                };
                t.TotalOutCost = Math.Round(t.SalesCost + t.IBTTotal + t.CCVTotal, 2);
                // Example: GRVAmount 100, SalesCost 40, IBTTotal 10 and CCVTotal 5 give
                // TotalOutCost 55, TotalCostToRemove 45 and SalesPerc 40.
                t.TotalCostToRemove = Math.Round(t.GRVAmount - t.TotalOutCost, 2);
                t.SalesPerc = t.GRVAmount == 0 ? 0 : Math.Round(t.SalesCost / t.GRVAmount * 100, 2);
                return t;
            }).ToList();
            double amount = item.FilterItems.Sum(x => x.GRVAmount);
            // The overall percentage is weighted by amount, not averaged over types. Example: type
            // A with 100 amount and 50 sales cost plus type B with 300 amount and 0 sales cost
            // gives 50/400 = 12.5.
            item.TotalSalesPerc = amount == 0 ? 0 : Math.Round(item.FilterItems.Sum(x => x.SalesCost) / amount * 100, 2);
        }

        /// <summary>
        /// An alias item matches on AliasItemcode only. A part matches every invoice line with that
        /// PartNumber, alias lines included. The query stays composable so the caller's join runs
        /// as one database query.
        /// </summary>
        private static IQueryable<InvoiceLine> InvoiceLinesOf(MelvinixDataContext db, bool isAlias, string code)
        {
            return isAlias ? db.InvoiceLines.Where(l => l.AliasItemcode == code) : db.InvoiceLines.Where(l => l.PartNumber == code);
        }

        /// <summary>
        /// Uses the same alias-or-part matching as InvoiceLinesOf, applied to transfer lines.
        /// </summary>
        private static IQueryable<TransfersIBTLine> IBTLinesOf(MelvinixDataContext db, bool isAlias, string code)
        {
            return isAlias ? db.TransfersIBTLines.Where(l => l.AliasItemcode == code) : db.TransfersIBTLines.Where(l => l.PartNumber == code);
        }

        /// <summary>One row an item (alias) of the GRV with its usage since the GRV date.</summary>
        private static List<GRVCalcItem> CalcGRVItems(MelvinixDataContext db, string GRVNumber, DateTime GRVDate)
        {
            List<GRVLine> lines = db.GRVLines.Where(x => x.GRVNumber == GRVNumber).ToList();
            // CCVs count only when their header names this GRV. When there are none, no CCV line
            // query is sent.
            List<string> ccvNumbers = db.CCVHeaders.Where(x => x.GRVNumber == GRVNumber).Select(x => x.CCVNumber).ToList();
            List<CCVLine> ccvLines = ccvNumbers.Count == 0 ? new List<CCVLine>() : db.CCVLines.Where(x => ccvNumbers.Contains(x.CCVNumber)).ToList();

            List<GRVCalcItem> items = new List<GRVCalcItem>();
            // Lines are grouped by trimmed part plus trimmed alias code for alias lines. Non-alias
            // lines of a part share an empty alias and merge into one item, kept apart from that
            // part's alias lines.
            foreach (var g in lines.GroupBy(x => new { Part = (x.PartNumber ?? "").Trim(), Alias = x.IsAlias ? (x.AliasItemcode ?? "").Trim() : "" }))
            {
                GRVLine first = g.First();
                double qty = g.Sum(x => x.Qty ?? 0);
                // A line's DiscountedTotal is used unless it is 0, in which case Total is used.
                // Example: lines of qty 4 and 6 with discounted totals 40 and 0 (Total 66) give
                // total 106 and unitCost 10.6.
                double total = g.Sum(x => x.DiscountedTotal != 0 ? x.DiscountedTotal : (x.Total ?? 0));
                double unitCost = qty == 0 ? 0 : total / qty;
                bool isAlias = first.IsAlias;
                string part = g.Key.Part, alias = g.Key.Alias;

                // Sales on invoices dated on or after the GRV date (cancelled invoices left out).
                var sold = (from l in InvoiceLinesOf(db, isAlias, isAlias ? alias : part)
                            join hd in db.InvoiceHeaders on l.InvoiceNumber equals hd.InvoiceNumber
                            where hd.InvoiceDate >= GRVDate && (hd.Cancelled == null || hd.Cancelled == false)
                            select new { l.Quantity, l.Total }).ToList();
                // Sales are not tied to this GRV. Any qualifying invoice since the GRV date
                // counts, and the cap below limits it to what the GRV received.
                double soldQty = sold.Sum(x => x.Quantity ?? 0);
                double soldValue = sold.Sum(x => x.Total ?? 0);

                // Only cancelled transfers are left out here. The closed and processed flags are
                // not checked.
                var ibt = (from l in IBTLinesOf(db, isAlias, isAlias ? alias : part)
                           join hd in db.TransfersIBTHeaders on l.IBTNumber equals hd.IBTNumber
                           where hd.IBTDate >= GRVDate && !hd.TransactionCancelled
                           select new { l.OHTransQty, l.ConsTransQty }).ToList();
                // Own and consignment quantities both count as transferred.
                double ibtQty = ibt.Sum(x => (x.OHTransQty ?? 0) + (x.ConsTransQty ?? 0));

                // CCV lines are already in memory, so matching trims both sides here instead of in
                // the query.
                double ccvQty = ccvLines.Where(x => isAlias ? (x.AliasItemcode ?? "").Trim() == alias : (x.PartNumber ?? "").Trim() == part).Sum(x => x.Quantity ?? 0);
                double ccvTotal = ccvLines.Where(x => isAlias ? (x.AliasItemcode ?? "").Trim() == alias : (x.PartNumber ?? "").Trim() == part).Sum(x => x.Total ?? 0);

                GRVCalcItem c = new GRVCalcItem
                {
                    ItemCode = part,
                    AliasItemCode = alias,
                    InventoryType = first.InventoryType,
                    IsAlias = isAlias,
                    GRVQty = qty,
                    GRVTotal = Math.Round(total, 2)
                };
                // Allocation order is CCV quantity first (capped at qty), then sales (capped at
                // what remains), then IBTs (capped at what then remains). The leftover is on hand.
                // Example: qty 10, CCV 2, sold 15 and IBT 3 give CCVQty 2, SalesQty 8, IBTQty 0
                // and OnHandQty 0.
                c.CCVQty = Math.Min(ccvQty, qty);
                c.CCVTotal = Math.Round(ccvTotal, 2);
                c.SalesQty = Math.Max(0, Math.Min(soldQty, qty - c.CCVQty));
                // Invoice value is prorated to the allocated share. Example: soldValue 300 over 15
                // sold with 8 allocated gives 160.
                c.SalesTotal = soldQty == 0 ? 0 : Math.Round(soldValue * c.SalesQty / soldQty, 2);
                c.IBTQty = Math.Max(0, Math.Min(ibtQty, qty - c.CCVQty - c.SalesQty));
                // IBTs are valued at the GRV unit cost, not at transfer value.
                c.IBTTotal = Math.Round(c.IBTQty * unitCost, 2);
                c.OnHandQty = qty - c.CCVQty - c.SalesQty - c.IBTQty;
                // CCVTotal is deducted in full even when CCVQty was capped. Example: total 100,
                // qty 10, sales 8, no IBTs and CCVTotal 25 give 100 - 80 - 25 = -5.
                c.GRVOutsAmount = Math.Round(total - (c.SalesQty + c.IBTQty) * unitCost - c.CCVTotal, 2);
                // This is a quantity percentage: sold quantity over received quantity.
                c.SalesPerc = qty == 0 ? 0 : Math.Round(c.SalesQty / qty * 100, 2);
                items.Add(c);
            }
            return items;
        }

        /// <summary>
        /// One row an item of the listed GRVs (their detail is worked out here when the list was
        /// loaded without it). ExcludeIBT leaves IBTs out of the usage; Returns keeps only the
        /// items with stock left to send back, costed in TotalReturnCost.
        /// </summary>
        public static List<GRVExportItem> GetGRVExportReport(List<GRVFilterItem> GRVList, bool ExcludeIBT, bool Returns)
        {
            List<GRVExportItem> export = new List<GRVExportItem>();
            // A null list yields an empty export. One context then serves every GRV and item
            // below.
            if (GRVList == null) return export;
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                foreach (GRVFilterItem g in GRVList)
                {
                    // Detail is computed only when missing and is stored on the passed item, so a
                    // later call reuses it. A GRV with no lines is recomputed each time.
                    if (g.FilterItems == null || g.FilterItems.Count == 0)
                    {
                        FillGRVDetail(db, g);
                    }
                    foreach (GRVCalcItem c in g.FilterItems.SelectMany(x => x.ItemsDetail))
                    {
                        // Cost comes from the rounded GRVTotal, so it can differ slightly from the
                        // unit cost used in CalcGRVItems.
                        double cost = c.GRVQty == 0 ? 0 : c.GRVTotal / c.GRVQty;
                        double ibtQty = ExcludeIBT ? 0 : c.IBTQty;
                        // On hand is recomputed so that ExcludeIBT puts IBT quantities back into
                        // stock. Example: qty 10, sales 4, IBT 3 and CCV 1 give 2, or 5 with
                        // ExcludeIBT.
                        double onHand = c.GRVQty - c.SalesQty - ibtQty - c.CCVQty;
                        string code = c.IsAlias ? c.AliasItemCode : c.ItemCode;
                        // The inventory record is looked up by part even for alias items. A
                        // missing record gives an empty description and IsLicensed false.
                        Inventory inv = db.Inventories.FirstOrDefault(x => x.PartNumber == c.ItemCode);
                        // An alias item takes the first alias row's on-hand quantity. A part sums
                        // every warehouse row in memory, and no rows gives 0.
                        double currentOH = c.IsAlias
                            ? db.InventoryAlias.Where(x => x.Alias == c.AliasItemCode).Select(x => (double?)x.OnHandQty).FirstOrDefault() ?? 0
                            : db.InventoryWarehouses.Where(x => x.PartNumber == c.ItemCode).Select(x => (double?)x.OnHandQty).ToList().Sum() ?? 0;
                        // LastInvoiceDate and LastIBTDate are the latest non-cancelled dates ever,
                        // not bounded by the GRV date.
                        GRVExportItem e = new GRVExportItem
                        {
                            GRVDate = g.GRVDate,
                            GRVNumber = g.GRVNumber,
                            SupplierName = g.SupplierName,
                            ItemCode = c.ItemCode,
                            AliasItemCode = c.AliasItemCode,
                            InventoryType = c.InventoryType,
                            Description = inv != null ? inv.Description : "",
                            IsAlias = c.IsAlias,
                            GRVQty = c.GRVQty,
                            GRVTotal = c.GRVTotal,
                            Cost = Math.Round(cost, 2),
                            SalesQty = c.SalesQty,
                            SalesTotal = c.SalesTotal,
                            IBTQty = ibtQty,
                            IBTTotal = Math.Round(ibtQty * cost, 2),
                            CCVQty = c.CCVQty,
                            CCVTotal = c.CCVTotal,
                            OnHandQty = onHand,
                            CurrentOHQty = currentOH,
                            SalesPerc = c.SalesPerc,
                            TotalGRVQty = c.GRVQty,
                            TotalCCVQty = c.CCVQty,
                            IsLicensed = inv != null && !string.IsNullOrEmpty(inv.FAType),
                            LastInvoiceDate = (from l in InvoiceLinesOf(db, c.IsAlias, code)
                                               join hd in db.InvoiceHeaders on l.InvoiceNumber equals hd.InvoiceNumber
                                               where (hd.Cancelled == null || hd.Cancelled == false)
                                               select hd.InvoiceDate).ToList().Max(),
                            LastIBTDate = (from l in IBTLinesOf(db, c.IsAlias, code)
                                           join hd in db.TransfersIBTHeaders on l.IBTNumber equals hd.IBTNumber
                                           where !hd.TransactionCancelled
                                           select hd.IBTDate).ToList().Max()
                        };
                        // IBTQty here is 0 under ExcludeIBT, so TotalOut and GRVOutsAmount then
                        // leave transfers out.
                        e.TotalOut = Math.Round((e.SalesQty + e.IBTQty) * cost + e.CCVTotal, 2);
                        e.GRVOutsAmount = Math.Round(e.GRVTotal - e.TotalOut, 2);
                        e.TotalRemainder = onHand;
                        // TotalReturnCost is the remaining stock at GRV cost. Example: 5 left at
                        // cost 10.6 gives 53.
                        e.TotalReturnCost = Math.Round(onHand * cost, 2);
                        // Under Returns, the row is built but dropped when nothing remains to send
                        // back, including when usage exceeds the GRV quantity.
                        if (Returns && onHand <= 0) continue;
                        export.Add(e);
                    }
                }
            }
            return export;
        }

        /// <summary>
        /// A supplier is paid incrementally (as its stock is used) once incremental payments are
        /// set up for it, i.e. it has incremental payment records.
        /// </summary>
        public static bool IsSupplierAllowIncrementalPayments(string SupplierNumber)
        {
            // A null number is treated as empty. Any header record for the trimmed supplier number
            // is enough.
            string supp = (SupplierNumber ?? "").Trim();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                return db.SuppIncrementalPaymentsHeaders.Any(x => x.SupplierNumber == supp);
            }
        }
    }
}
