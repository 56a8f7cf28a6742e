/*
 * Builds a dated stock ledger for one part and stamps every row with running normal (OHQty) and
 * consignment (ConsOHQty) balances. Each method fetches GRV, CCV, invoice, credit, adjustment and
 * IBT rows from its source methods and concatenates them. It then sorts them by TransDate and
 * walks each Division separately, deriving each row's balances from the row before it in that
 * division. Per-type rules decide which balance moves and whether Qty1 is a change or a counted
 * total. The three methods share these rules and differ in their sources and in a few adjustment
 * cases; rows are updated in place and returned in date order.
 */
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MiraLin
{
    public partial class Inventories
    {
        /// <summary>
        /// Combines every source for PartNumber from FromDate onward and returns all rows, each
        /// holding the balances reached at that point in its division's history; the alias status
        /// is read once and reaches only the adjustment source.
        /// </summary>
        public static List<ItemAnalysis> GetItemAnalysis(string PartNumber, DateTime FromDate)
        {
            // The result is passed only to GetItemAdjAnalysis; the other five sources take just
            // the part number and start date.
            bool isAlias = InventoryDLLINQ.IsItemAlias(PartNumber);
            List<ItemAnalysis> tr = new List<ItemAnalysis>();
            List<ItemAnalysis> bc = new List<ItemAnalysis>();

            // The order of these AddRange calls matters: OrderBy is a stable sort, so rows with
            // equal TransDate stay in the order GRV, CCV, INV, CRED, ADJ, IBT and are applied to
            // the balances in that order.
            List<ItemAnalysis> grv = GetItemGRVAnalysis(PartNumber, FromDate);
            tr.AddRange(grv);

            List<ItemAnalysis> ccv = GetItemCCVAnalysis(PartNumber, FromDate);
            tr.AddRange(ccv);

            List<ItemAnalysis> inv = GetItemInvoiceAnalysis(PartNumber, FromDate);
            tr.AddRange(inv);

            List<ItemAnalysis> cre = GetItemCreditAnalysis(PartNumber, FromDate);
            tr.AddRange(cre);

            List<ItemAnalysis> adj = GetItemAdjAnalysis(PartNumber, FromDate, isAlias);
            tr.AddRange(adj);

            List<ItemAnalysis> ibt = GetItemIBTAnalysis(PartNumber, FromDate);
            tr.AddRange(ibt);

            // Sorting before grouping is what puts each division's rows in date order, because
            // GroupBy keeps the source order inside every group.
            tr = tr.OrderBy(x => x.TransDate).ToList();

            // Each division gets its own pair of balances, so a row in one division never changes
            // another division's totals.
            var gpdv = tr.GroupBy(x => x.Division).ToList();

            // The grouped rows are the same objects held in tr (ItemAnalysis has to be a reference
            // type for these property assignments on the foreach variable to compile), so setting
            // balances here also fills in the list that is returned.
            foreach (var div in gpdv)
            {
                // openqty is the running normal balance and conopenqty the running consignment
                // balance; both start at zero for each division, so the first row's result depends
                // only on its own quantities.
                double openqty = 0;
                double conopenqty = 0;
                foreach (var item in div)
                {
                    // Each case derives the row's two balances from the previous ones; a TransType
                    // not listed sets nothing, and the row's incoming OHQty and ConsOHQty are then
                    // carried forward by the assignments after the switch.
                    switch (item.TransType)
                    {
                        // GRV adds Qty1 to one balance only: the consignment balance when the row
                        // is flagged Consignment, otherwise the normal one.
                        case "GRV":
                            item.OHQty = item.Consignment ? openqty : openqty + item.Qty1;
                            item.ConsOHQty = item.Consignment ? conopenqty + item.Qty1 : conopenqty;
                            break;
                        // CCV mirrors GRV and subtracts Qty1 from the consignment or the normal
                        // balance.
                        case "CCV":
                            item.OHQty = item.Consignment ? openqty : openqty - item.Qty1;
                            item.ConsOHQty = item.Consignment ? conopenqty - item.Qty1 : conopenqty;
                            break;
                        case "INV":
                            // A consignment invoice draws Qty3 from the consignment balance first,
                            // takes any shortfall from normal stock and also takes a positive Qty2
                            // from normal stock. Example: openqty 10, conopenqty 4, Qty3 6, Qty2 2
                            // takes 4 from consignment and 2 + 2 from normal, giving OHQty 6 and
                            // ConsOHQty 0.
                            double tempconhq = conopenqty;
                            double tempnconhq = openqty;
                            double tempConsHQQty = 0;
                            double tempNormHQQty = 0;
                            //if cons then take cons, if not take normal
                            if (item.Consignment)
                            {
                                // Equality counts as covered, so conopenqty 6 with Qty3 6 leaves
                                // ConsOHQty at 0 and takes nothing from normal stock for Qty3.
                                if (tempconhq >= item.Qty3)
                                {
                                    tempConsHQQty = item.Qty3;
                                }
                                else if (tempconhq < item.Qty3)
                                {
                                    // A negative consignment balance is used as it stands:
                                    // conopenqty -2 with Qty3 5 takes -2 from consignment, leaving
                                    // it at exactly 0, and takes 7 from normal stock.
                                    tempConsHQQty = tempconhq;
                                    tempNormHQQty = item.Qty3 - tempconhq;
                                }

                                // Qty2 is added only when positive; zero or negative Qty2 leaves
                                // the normal deduction unchanged.
                                if (item.Qty2 > 0)
                                {
                                    tempNormHQQty = tempNormHQQty + item.Qty2;
                                }
                            }
                            else
                            {
                                tempConsHQQty = 0;
                                // A non-consignment invoice ignores Qty2 and Qty3 and deducts Qty1
                                // in full, so openqty 5 with Qty1 8 gives OHQty -3.
                                tempNormHQQty = item.Qty1;
                            }
                            // Both balances drop by their deductions and neither is clamped at
                            // zero.
                            item.OHQty = openqty - tempNormHQQty;
                            item.ConsOHQty = conopenqty - tempConsHQQty;
                            break;
                        case "IBT":
                            // IBT splits Qty3 the same way as INV, but the roles of the names are
                            // swapped: tempNormqty is what comes off ConsOHQty and tempConqty is
                            // what comes off OHQty. Example: openqty 8, conopenqty 3, Qty3 5, Qty2
                            // 0 gives OHQty 6 and ConsOHQty 0.
                            double tempconBhq = conopenqty;
                            double tempnconBhq = openqty;
                            double tempConqty = 0;
                            double tempNormqty = 0;

                            if (item.Consignment)
                            {
                                if (tempconBhq >= item.Qty3)
                                {
                                    tempNormqty = item.Qty3;
                                }
                                else if (tempconBhq < item.Qty3)
                                {
                                    tempNormqty = tempconBhq;
                                    tempConqty = item.Qty3 - tempconBhq;
                                }

                                // A positive Qty2 adds to the amount taken from normal stock, as
                                // for invoices.
                                if (item.Qty2 > 0)
                                {
                                    tempConqty = tempConqty + item.Qty2;
                                }

                            }
                            else
                            {
                                tempNormqty = 0;
                                // A non-consignment IBT takes Qty2 from normal stock whatever its
                                // sign, so a negative Qty2 raises OHQty; Qty1 is not read on this
                                // path.
                                tempConqty = item.Qty2;
                            }
                            item.OHQty = openqty - tempConqty;
                            item.ConsOHQty = conopenqty - tempNormqty;

                            break;

                        case "CRED":
                            // Credits add Qty1 to normal stock whether or not the row is flagged
                            // Consignment, and the consignment balance only carries forward.
                            item.OHQty = item.Consignment ? openqty + item.Qty1 : openqty + item.Qty1;
                            item.ConsOHQty = conopenqty;
                            break;
                        case "ADJ":
                            // Adjustments are dispatched on TransNo, then on Description; string
                            // switches compare exactly and case-sensitively, which is why "STOCK
                            // ADJ" and "stock adj" are separate cases with different rules.
                            switch (item.TransNo)
                            {
                                case "STOCK ADJUSTMENT":
                                    // Two kinds of rule apply here: cases that set OHQty to Qty1
                                    // treat Qty1 as the counted total and replace the balance,
                                    // while cases that add Qty1 treat it as a signed change. With
                                    // openqty 10 and Qty1 3, "ADJ" gives 3 but "ADJ STOCK" gives
                                    // 13.
                                    switch (item.Description)
                                    {
                                        case "ADJ":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "adjust":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "ADJUST":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "ADJ STOCK":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "ADJUSTMENT":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        // This is the only description in this group that moves
                                        // the consignment balance by Qty1; normal stock stays as
                                        // it was.
                                        case "Cons Adjustment":
                                            item.OHQty = openqty;
                                            item.ConsOHQty = conopenqty + item.Qty1;
                                            break;
                                        case "STOCK TAKE":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "recount":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "STOCK RECOUND":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "STOCK RECOUNT":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "RECOUNT":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "STOCK ADJ":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "stock adj":
                                            // When normal stock is at or below zero, it is reset
                                            // to 0 and Qty1 goes to consignment instead. Example:
                                            // openqty -2, conopenqty 5, Qty1 3 gives OHQty 0 and
                                            // ConsOHQty 8; with openqty 4 it gives OHQty 7 and
                                            // ConsOHQty 5.
                                            item.OHQty = openqty <= 0 ? 0 : openqty + item.Qty1;
                                            item.ConsOHQty = openqty <= 0 ? conopenqty + item.Qty1 : conopenqty;
                                            break;
                                        case "STOCK ADJUSTMENT":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "Manual Stocktake":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "Stocktake":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        // Any other description under this TransNo is treated as a
                                        // counted total for normal stock.
                                        default:
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                    }
                                    break;
                                case "STOCKTAKE":
                                    switch (item.Description)
                                    {
                                        case "ST Finalize":
                                            // ST Finalize replaces normal stock with Qty1. It adds
                                            // Qty1 to consignment only when normal was at or below
                                            // zero, Qty1 is positive and consignment is negative.
                                            // Example: openqty -1, conopenqty -3, Qty1 5 gives
                                            // OHQty 5 and ConsOHQty 2, but with conopenqty 0
                                            // consignment stays 0.
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = openqty <= 0 && item.Qty1 > 0 && conopenqty<0 ? conopenqty + item.Qty1 : conopenqty;
                                            break;
                                        case "ST Cons Finalize":
                                            // ST Cons Finalize sets consignment to Qty1 and adds
                                            // Qty1 to normal stock, except that a normal balance
                                            // at or below zero with a negative Qty1 becomes 0.
                                            // Example: openqty -2, Qty1 -3 gives 0, while openqty
                                            // 4, Qty1 -3 gives 1.
                                            item.OHQty = openqty <= 0 && item.Qty1 > 0 ? openqty + item.Qty1 : openqty <= 0 && item.Qty1 < 0 ? 0 : openqty + item.Qty1;
                                            item.ConsOHQty = item.Qty1;
                                            break;
                                        case "ST Finalized":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "NOT COUNTED - Set to 0":
                                            // This description adds Qty1 as a change instead of
                                            // setting the balance to a fixed value.
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "NOT COUNTED - Reset":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "Stocktake":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        // Unlisted STOCKTAKE descriptions set normal stock to
                                        // Qty1.
                                        default:
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                    }
                                    break;
                                case "STOCK TRANSFER":
                                    // Transfers move normal stock by Qty1 according to the
                                    // Description prefix. A description with neither prefix
                                    // assigns nothing, so the row's own balances carry forward. A
                                    // null Description makes StartsWith throw a
                                    // NullReferenceException.
                                    if (item.Description.StartsWith("Transfer from"))
                                    {
                                        item.OHQty = openqty + item.Qty1;
                                        item.ConsOHQty = conopenqty;
                                    }
                                    else if (item.Description.StartsWith("Transfer to"))
                                    {
                                        item.OHQty = openqty - item.Qty1;
                                        item.ConsOHQty = conopenqty;
                                    }
                                    break;
                                case "ASS ADJ":
                                    // Invoice rows subtract Qty1 from normal stock and credit rows
                                    // add it; any other description sets the counted total.
                                    switch (item.Description)
                                    {
                                        case "Invoice Ass Item":
                                            item.OHQty = openqty - item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "Credit Ass Item":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        default:
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                    }
                                    break;
                                // An unlisted TransNo assigns nothing, so the next row starts from
                                // this row's incoming OHQty and ConsOHQty.
                                default:
                                    break;

                            }
                            break;
                    }
                    // Carrying the row's results forward is what makes the balances cumulative;
                    // the next row in the same division starts from these values.
                    openqty = item.OHQty;
                    conopenqty = item.ConsOHQty;
                }
            }

            // tr is still ordered by date across all divisions rather than grouped, so each row's
            // balances are meaningful only within its own Division.
            return tr;
        }

        /// <summary>
        /// Same running-total rules as GetItemAnalysis, but built from the NonAlias sources with
        /// aliases never applied to adjustments.
        /// </summary>
        public static List<ItemAnalysis> GetItemAnalysisNonAlias(string PartNumber, DateTime FromDate)
        {
            // Five sources here are the NonAlias variants, and one extra TransNo case assigns
            // nothing; otherwise each row is processed exactly as in the two-argument
            // GetItemAnalysis.
            List<ItemAnalysis> tr = new List<ItemAnalysis>();
            List<ItemAnalysis> bc = new List<ItemAnalysis>();

            List<ItemAnalysis> grv = GetItemGRVAnalysisNonAlias(PartNumber, FromDate);
            tr.AddRange(grv);

            List<ItemAnalysis> ccv = GetItemCCVAnalysisNonAlias(PartNumber, FromDate);
            tr.AddRange(ccv);

            List<ItemAnalysis> inv = GetItemInvoiceAnalysisNonAlias(PartNumber, FromDate);
            tr.AddRange(inv);

            List<ItemAnalysis> cre = GetItemCreditAnalysisNonAlias(PartNumber, FromDate);
            tr.AddRange(cre);

            // This uses the same adjustment source as the two-argument overload, but passes false
            // in place of a looked-up alias flag.
            List<ItemAnalysis> adj = GetItemAdjAnalysis(PartNumber, FromDate, false);
            tr.AddRange(adj);

            List<ItemAnalysis> ibt = GetItemIBTAnalysisNonAlias(PartNumber, FromDate);
            tr.AddRange(ibt);

            // The sort is stable, so same-date rows keep the fetch order above; moving a source
            // call changes the balances on tied dates.
            tr = tr.OrderBy(x => x.TransDate).ToList();

            // Balances are kept per Division, and the rows updated through these groups are the
            // objects returned in tr.
            var gpdv = tr.GroupBy(x => x.Division).ToList();

            foreach (var div in gpdv)
            {
                // Both running balances restart at zero for each division.
                double openqty = 0;
                double conopenqty = 0;
                foreach (var item in div)
                {
                    // The TransType rules below match the two-argument method case for case.
                    switch (item.TransType)
                    {
                        case "GRV":
                            item.OHQty = item.Consignment ? openqty : openqty + item.Qty1;
                            item.ConsOHQty = item.Consignment ? conopenqty + item.Qty1 : conopenqty;
                            break;
                        case "CCV":
                            item.OHQty = item.Consignment ? openqty : openqty - item.Qty1;
                            item.ConsOHQty = item.Consignment ? conopenqty - item.Qty1 : conopenqty;
                            break;
                        case "INV":
                            double tempconhq = conopenqty;
                            double tempnconhq = openqty;
                            double tempConsHQQty = 0;
                            double tempNormHQQty = 0;
                            //if cons then take cons, if not take normal
                            if (item.Consignment)
                            {
                                if (tempconhq >= item.Qty3)
                                {
                                    tempConsHQQty = item.Qty3;
                                }
                                else if (tempconhq < item.Qty3)
                                {
                                    tempConsHQQty = tempconhq;
                                    tempNormHQQty = item.Qty3 - tempconhq;
                                }

                                if (item.Qty2 > 0)
                                {
                                    tempNormHQQty = tempNormHQQty + item.Qty2;
                                }
                            }
                            else
                            {
                                // A non-consignment invoice leaves consignment unchanged and takes
                                // Qty1 from normal stock.
                                tempConsHQQty = 0;
                                tempNormHQQty = item.Qty1;
                            }
                            item.OHQty = openqty - tempNormHQQty;
                            item.ConsOHQty = conopenqty - tempConsHQQty;
                            break;
                        case "IBT":
                            double tempconBhq = conopenqty;
                            double tempnconBhq = openqty;
                            double tempConqty = 0;
                            double tempNormqty = 0;

                            // With a negative consignment balance, e.g. conopenqty -1 and Qty3 4,
                            // consignment ends at 0 and normal stock drops by 5 (plus any positive
                            // Qty2).
                            if (item.Consignment)
                            {
                                if (tempconBhq >= item.Qty3)
                                {
                                    tempNormqty = item.Qty3;
                                }
                                else if (tempconBhq < item.Qty3)
                                {
                                    tempNormqty = tempconBhq;
                                    tempConqty = item.Qty3 - tempconBhq;
                                }

                                if (item.Qty2 > 0)
                                {
                                    tempConqty = tempConqty + item.Qty2;
                                }
                            }
                            else
                            {
                                tempNormqty = 0;
                                // Here too, a non-consignment IBT reads Qty2 rather than Qty1.
                                tempConqty = item.Qty2;
                            }
                            item.OHQty = openqty - tempConqty;
                            item.ConsOHQty = conopenqty - tempNormqty;

                            break;
                        case "CRED":
                            // Both branches of this conditional add Qty1 to normal stock.
                            item.OHQty = item.Consignment ? openqty + item.Qty1 : openqty + item.Qty1;
                            item.ConsOHQty = conopenqty;
                            break;
                        case "ADJ":
                            // Adjustment descriptions are matched by exact, case-sensitive
                            // comparison, so a description that differs only in letter case falls
                            // to the default counted-total rule.
                            switch (item.TransNo)
                            {
                                case "STOCK ADJUSTMENT":
                                    switch (item.Description)
                                    {
                                        case "ADJ":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "adjust":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "ADJUST":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "ADJ STOCK":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "ADJUSTMENT":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "Cons Adjustment":
                                            item.OHQty = openqty;
                                            item.ConsOHQty = conopenqty + item.Qty1;
                                            break;
                                        case "STOCK TAKE":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "recount":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "STOCK RECOUND":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "STOCK RECOUNT":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "RECOUNT":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "STOCK ADJ":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "stock adj":
                                            // At or below zero, normal stock is set to 0 and Qty1
                                            // goes to consignment; above zero, Qty1 is a change to
                                            // normal stock.
                                            item.OHQty = openqty <= 0 ? 0 : openqty + item.Qty1;
                                            item.ConsOHQty = openqty <= 0 ? conopenqty + item.Qty1 : conopenqty;
                                            break;
                                        case "STOCK ADJUSTMENT":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "Manual Stocktake":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "Stocktake":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        default:
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                    }
                                    break;
                                case "STOCKTAKE":
                                    switch (item.Description)
                                    {
                                        case "ST Finalize":
                                            // The consignment change requires all three
                                            // conditions; for example, openqty 3 leaves
                                            // consignment untouched whatever Qty1 is.
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = openqty <= 0 && item.Qty1 > 0 && conopenqty < 0 ? conopenqty + item.Qty1 : conopenqty;
                                            break;
                                        case "ST Cons Finalize":
                                            // The nested conditional reduces to openqty + Qty1,
                                            // except that it becomes 0 when openqty is at or below
                                            // zero and Qty1 is negative.
                                            item.OHQty = openqty <= 0 && item.Qty1 > 0 ? openqty + item.Qty1 : openqty <= 0 && item.Qty1 < 0 ? 0 : openqty + item.Qty1;
                                            item.ConsOHQty = item.Qty1;
                                            break;
                                        case "ST Finalized":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "NOT COUNTED - Set to 0":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "NOT COUNTED - Reset":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "Stocktake":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        default:
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                    }
                                    break;
                                // This TransNo, with two spaces before F/STOCK, is matched exactly
                                // and assigns nothing, so the row's incoming balances become the
                                // running balances.
                                case "STOCK ADJUSTMENT  F/STOCK":
                                    break;
                                case "STOCK TRANSFER":
                                    // Only the two prefixes move stock; a null Description throws
                                    // a NullReferenceException in StartsWith.
                                    if (item.Description.StartsWith("Transfer from"))
                                    {
                                        item.OHQty = openqty + item.Qty1;
                                        item.ConsOHQty = conopenqty;
                                    }
                                    else if (item.Description.StartsWith("Transfer to"))
                                    {
                                        item.OHQty = openqty - item.Qty1;
                                        item.ConsOHQty = conopenqty;
                                    }
                                    break;
                                case "ASS ADJ":
                                    // Assembly invoice and credit rows move normal stock by Qty1
                                    // in opposite directions.
                                    switch (item.Description)
                                    {
                                        case "Invoice Ass Item":
                                            item.OHQty = openqty - item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "Credit Ass Item":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        default:
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                    }
                                    break;
                                default:
                                    break;

                            }
                            break;
                    }
                    // These two assignments make every row's balances cumulative within its
                    // division.
                    openqty = item.OHQty;
                    conopenqty = item.ConsOHQty;
                }
            }

            // Rows come back in date order, each carrying its own division's balances.
            return tr;
        }

        /// <summary>
        /// Passes both PartNumber and Alias to every source, including GetItemAdjAliasAnalysis for
        /// adjustments. The balance rules match the non-alias method except for the STOCKTAKE
        /// default noted below.
        /// </summary>
        public static List<ItemAnalysis> GetItemAnalysis(string PartNumber, string Alias, DateTime FromDate)
        {
            List<ItemAnalysis> tr = new List<ItemAnalysis>();
            List<ItemAnalysis> bc = new List<ItemAnalysis>();

            List<ItemAnalysis> grv = GetItemGRVAnalysis(PartNumber, Alias, FromDate);
            tr.AddRange(grv);

            List<ItemAnalysis> ccv = GetItemCCVAnalysis(PartNumber, Alias, FromDate);
            tr.AddRange(ccv);

            List<ItemAnalysis> inv = GetItemInvoiceAnalysis(PartNumber, Alias, FromDate);
            tr.AddRange(inv);

            List<ItemAnalysis> cre = GetItemCreditAnalysis(PartNumber, Alias, FromDate);
            tr.AddRange(cre);

            // Adjustments come from GetItemAdjAliasAnalysis here, so no alias flag is looked up or
            // passed.
            List<ItemAnalysis> adj = GetItemAdjAliasAnalysis(PartNumber, Alias, FromDate);
            tr.AddRange(adj);

            List<ItemAnalysis> ibt = GetItemIBTAnalysis(PartNumber, Alias, FromDate);
            tr.AddRange(ibt);

            // The stable date sort keeps fetch order on ties, as in the other two methods.
            tr = tr.OrderBy(x => x.TransDate).ToList();

            // Each division is walked on its own, with rows updated in place.
            var gpdv = tr.GroupBy(x => x.Division).ToList();

            foreach (var div in gpdv)
            {
                // Zero starting balances for each division.
                double openqty = 0;
                double conopenqty = 0;
                foreach (var item in div)
                {
                    // GRV, CCV, INV, IBT and CRED follow the same rules as the other two methods.
                    switch (item.TransType)
                    {
                        case "GRV":
                            item.OHQty = item.Consignment ? openqty : openqty + item.Qty1;
                            item.ConsOHQty = item.Consignment ? conopenqty + item.Qty1 : conopenqty;
                            break;
                        case "CCV":
                            item.OHQty = item.Consignment ? openqty : openqty - item.Qty1;
                            item.ConsOHQty = item.Consignment ? conopenqty - item.Qty1 : conopenqty;
                            break;
                        case "INV":
                            double tempconhq = conopenqty;
                            double tempnconhq = openqty;
                            double tempConsHQQty = 0;
                            double tempNormHQQty = 0;
                            //if cons then take cons, if not take normal
                            if (item.Consignment)
                            {
                                // The consignment balance is drawn down first and only the
                                // shortfall of Qty3 reaches normal stock.
                                if (tempconhq >= item.Qty3)
                                {
                                    tempConsHQQty = item.Qty3;
                                }
                                else if (tempconhq < item.Qty3)
                                {
                                    tempConsHQQty = tempconhq;
                                    tempNormHQQty = item.Qty3 - tempconhq;
                                }

                                if (item.Qty2 > 0)
                                {
                                    tempNormHQQty = tempNormHQQty + item.Qty2;
                                }
                            }
                            else
                            {
                                tempConsHQQty = 0;
                                // A non-consignment invoice deducts Qty1 from normal stock only.
                                tempNormHQQty = item.Qty1;
                            }
                            item.OHQty = openqty - tempNormHQQty;
                            item.ConsOHQty = conopenqty - tempConsHQQty;
                            break;
                        case "IBT":
                            double tempconBhq = conopenqty;
                            double tempnconBhq = openqty;
                            double tempConqty = 0;
                            double tempNormqty = 0;

                            if (item.Consignment)
                            {
                                // The names are swapped here as well: tempNormqty reduces
                                // ConsOHQty and tempConqty reduces OHQty.
                                if (tempconBhq >= item.Qty3)
                                {
                                    tempNormqty = item.Qty3;
                                }
                                else if (tempconBhq < item.Qty3)
                                {
                                    tempNormqty = tempconBhq;
                                    tempConqty = item.Qty3 - tempconBhq;
                                }

                                if (item.Qty2 > 0)
                                {
                                    tempConqty = tempConqty + item.Qty2;
                                }
                            }
                            else
                            {
                                tempNormqty = 0;
                                // A non-consignment IBT takes Qty2 from normal stock.
                                tempConqty = item.Qty2;
                            }
                            item.OHQty = openqty - tempConqty;
                            item.ConsOHQty = conopenqty - tempNormqty;

                            break;
                        case "CRED":
                            // Credits always add Qty1 to normal stock, and consignment carries
                            // forward.
                            item.OHQty = item.Consignment ? openqty + item.Qty1 : openqty + item.Qty1;
                            item.ConsOHQty = conopenqty;
                            break;
                        case "ADJ":
                            // TransNo selects the rule group and Description the rule; values are
                            // compared exactly.
                            switch (item.TransNo)
                            {
                                case "STOCK ADJUSTMENT":
                                    switch (item.Description)
                                    {
                                        case "ADJ":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "adjust":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "ADJUST":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "ADJ STOCK":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "ADJUSTMENT":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "Cons Adjustment":
                                            item.OHQty = openqty;
                                            item.ConsOHQty = conopenqty + item.Qty1;
                                            break;
                                        case "STOCK TAKE":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "recount":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "STOCK RECOUND":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "STOCK RECOUNT":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "RECOUNT":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "STOCK ADJ":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "stock adj":
                                            // For example, openqty 0 with Qty1 4 sets OHQty 0 and
                                            // raises consignment by 4.
                                            item.OHQty = openqty <= 0 ? 0 : openqty + item.Qty1;
                                            item.ConsOHQty = openqty <= 0 ? conopenqty + item.Qty1 : conopenqty;
                                            break;
                                        case "STOCK ADJUSTMENT":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "Manual Stocktake":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "Stocktake":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        default:
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                    }
                                    break;
                                case "STOCKTAKE":
                                    switch (item.Description)
                                    {
                                        case "ST Finalize":
                                            // Normal stock becomes Qty1; consignment rises by Qty1
                                            // only when normal was at or below zero, Qty1 is
                                            // positive and consignment is negative.
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = openqty <= 0 && item.Qty1 > 0 && conopenqty<0 ? conopenqty + item.Qty1 : conopenqty;
                                            break;
                                        case "ST Cons Finalize":
                                            item.OHQty = openqty <= 0 && item.Qty1 > 0 ? openqty + item.Qty1 : openqty <= 0 && item.Qty1 < 0 ? 0 : openqty + item.Qty1;
                                            item.ConsOHQty = item.Qty1;
                                            break;
                                        case "ST Finalized":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "NOT COUNTED - Set to 0":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "NOT COUNTED - Reset":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "Stocktake":
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        // Unlike the other two methods, an unrecognised STOCKTAKE
                                        // description assigns nothing here, so the row's incoming
                                        // balances carry forward instead of OHQty being set to
                                        // Qty1.
                                        default:
                                            break;
                                    }
                                    break;
                                // This TransNo assigns nothing, so the row's incoming balances
                                // carry forward.
                                case "STOCK ADJUSTMENT  F/STOCK":
                                    break;
                                case "STOCK TRANSFER":
                                    // Transfer-from adds Qty1 and transfer-to subtracts it; other
                                    // descriptions assign nothing.
                                    if (item.Description.StartsWith("Transfer from"))
                                    {
                                        item.OHQty = openqty + item.Qty1;
                                        item.ConsOHQty = conopenqty;
                                    }
                                    else if (item.Description.StartsWith("Transfer to"))
                                    {
                                        item.OHQty = openqty - item.Qty1;
                                        item.ConsOHQty = conopenqty;
                                    }
                                    break;
                                case "ASS ADJ":
                                    // Assembly invoice rows subtract Qty1 and credit rows add it;
                                    // other descriptions set the counted total.
                                    switch (item.Description)
                                    {
                                        case "Invoice Ass Item":
                                            item.OHQty = openqty - item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        case "Credit Ass Item":
                                            item.OHQty = openqty + item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                        default:
                                            item.OHQty = item.Qty1;
                                            item.ConsOHQty = conopenqty;
                                            break;
                                    }
                                    break;
                                default:
                                    break;

                            }
                            break;
                    }
                    // Each row's results become the starting balances for the next row in the same
                    // division.
                    openqty = item.OHQty;
                    conopenqty = item.ConsOHQty;
                }
            }

            // The returned rows are in date order, with balances computed separately for each
            // division.
            return tr;
        }

    }
}
