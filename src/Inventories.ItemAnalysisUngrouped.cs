/*
 * Merges six kinds of item movements into one date-ordered list and works out, for each row, the
 * running on-hand balance split into normal stock (OHQty) and consignment stock (ConsOHQty).
 * GetItemAnalysisUnGrouped passes the same part number, alias and start date to each per-type
 * helper, concatenates the results, sorts them by date, then walks the rows. Two running totals
 * are carried from each row into the next. FormatADJDates works on its own: it rewrites the
 * DateTime column of every InventoryTransaction row to a date without a time of day, and shares no
 * state with the analysis.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelvinixDataLib;

namespace MiraLin
{
    public partial class Inventories
    {
        #region Item Analysis

        /// <summary>
        /// Returns every row from the six helpers, in date order, with OHQty and ConsOHQty
        /// overwritten by the balance after that row. Balances start at zero, so they reflect only
        /// the rows returned, until an adjustment row sets a balance outright.
        /// </summary>
        public static List<ItemAnalysis> GetItemAnalysisUnGrouped(string PartNumber, string Alias,
            DateTime FromDate)
        {
            // Rows are appended in a fixed order: GRV, CCV, invoices, credit notes, adjustments,
            // transfers.
            var AllTrans = new List<ItemAnalysis>();

            #region Get GRVs
            var GrvTrans = GetItemGRVAnalysis(PartNumber, Alias, FromDate);

            AllTrans.AddRange(GrvTrans);
            #endregion

            #region Get CCVs

            var CCVTrans = GetItemCCVAnalysis(PartNumber, Alias, FromDate);

            AllTrans.AddRange(CCVTrans);
            #endregion

            #region Get Invoices
            var InvTrans = GetItemInvoiceAnalysis(PartNumber, Alias, FromDate);

            AllTrans.AddRange(InvTrans);
            #endregion

            #region Get Credit Notes
            var CreditNoteTrans = GetItemCreditAnalysis(PartNumber, Alias, FromDate);

            AllTrans.AddRange(CreditNoteTrans);
            #endregion

            #region Get Stock Adjustments

            var StkAdjTrans = GetItemAdjAliasAnalysis(PartNumber, Alias, FromDate);
            AllTrans.AddRange(StkAdjTrans);

            #endregion

            #region Get Stock Transfers
            var STTrans = GetItemIBTAnalysis(PartNumber, Alias, FromDate);
            AllTrans.AddRange(STTrans);

            #endregion

            // OrderBy is a stable sort, so rows with the same TransDate keep the append order
            // above. For example, a receipt and an invoice on the same date are applied receipt
            // first.
            AllTrans = AllTrans.OrderBy(x => x.TransDate).ToList();

            // thisqty is the normal balance and thisconsqty the consignment balance after the
            // previous row. The switch reads both, and the end of each pass updates them.
            double thisqty = 0, thisconsqty = 0;
            foreach (var it in AllTrans)
            {
                // Matching is case-sensitive. A TransType not listed here leaves the row's OHQty
                // and ConsOHQty as the helper returned them, and those values then become the
                // running totals.
                switch (it.TransType)
                {
                    case "GRV":
                        // Receipts go to only one bucket. A consignment receipt of 5 on balances
                        // 10/2 gives 10/7; otherwise it gives 15/2.
                        it.OHQty = it.Consignment ? thisqty : thisqty + it.Qty1;
                        it.ConsOHQty = it.Consignment ? thisconsqty + it.Qty1 : thisconsqty;
                        break;
                    case "CCV":
                        // Mirrors GRV with subtraction, taking Qty1 from whichever bucket the
                        // Consignment flag picks.
                        it.OHQty = it.Consignment ? thisqty : thisqty - it.Qty1;
                        it.ConsOHQty = it.Consignment ? thisconsqty - it.Qty1 : thisconsqty;
                        break;
                    case "INV":
                        // For consignment invoices, Qty3 is drawn from consignment stock as far as
                        // it goes, and any shortfall plus a positive Qty2 comes from normal stock.
                        // With consignment balance 3, Qty3 5 and Qty2 1, consqty is 3 and nasqty
                        // is 2 + 1 = 3.
                        double tconswip = thisconsqty;
                        double tnasswip = thisqty;
                        double consqty = 0;
                        double nasqty = 0;
                        if (it.Consignment)
                        {
                            if (tconswip >= it.Qty3)
                            {
                                consqty = it.Qty3;
                            }
                            else if (tconswip < it.Qty3)
                            {
                                consqty = tconswip;
                                nasqty = it.Qty3 - tconswip;
                            }
                            if (it.Qty2 > 0)
                                nasqty += it.Qty2;

                        }
                        else
                        {
                            consqty = 0;
                            // A non-consignment invoice takes all of Qty1 from normal stock; Qty2
                            // and Qty3 are not read.
                            nasqty = it.Qty1;
                        }

                        // Both balances may go negative; nothing here clamps them.
                        it.OHQty = thisqty - nasqty;
                        it.ConsOHQty = thisconsqty - consqty;

                        break;
                    case "IBT":
                        double tswip = thisconsqty;
                        double nswip = thisqty;
                        double sqty = 0;
                        double nqty = 0;
                        if (it.Consignment)
                        {
                            // Same split as invoices: for transfers Qty3 is the consignment
                            // part and Qty2 the normal part. E.g. cons 1, Qty3 4, Qty2 2 gives
                            // sqty 1 and nqty 5.
                            if (tswip >= it.Qty3)
                            {
                                sqty = it.Qty3;
                            }
                            else if (tswip < it.Qty3)
                            {
                                sqty = tswip;
                                nqty = it.Qty3 - tswip;
                            }
                            if (it.Qty2 > 0)
                                nqty += it.Qty2;

                        }
                        else
                        {
                            sqty = 0;
                            nqty = it.Qty1;
                        }
                        // Same arithmetic as invoices, applied to transfer rows.
                        it.OHQty = thisqty - nqty;
                        it.ConsOHQty = thisconsqty - sqty;
                        break;
                    case "CRED":
                        // Credit notes always return Qty1 to normal stock, whatever the
                        // Consignment flag says.
                        it.OHQty = thisqty + it.Qty1;
                        it.ConsOHQty = thisconsqty;
                        break;
                    case "ADJ":
                        // TransNo chooses the adjustment family and Description the rule within
                        // it. A TransNo not listed here leaves the row's quantities as loaded.
                        switch (it.TransNo)
                        {
                            case "STOCK ADJUSTMENT":
                                // Some descriptions set the normal balance outright to Qty1 (ADJ,
                                // ADJUST, ADJUSTMENT, STOCK TAKE, STOCK ADJUSTMENT, Manual
                                // Stocktake, Stocktake, and the default). Others add Qty1 to it.
                                // Because matching is case-sensitive, "adjust" adds while "ADJUST"
                                // sets.
                                switch (it.Description)
                                {
                                    case "ADJ":
                                        it.OHQty = it.Qty1;
                                        it.ConsOHQty = thisconsqty;
                                        break;
                                    case "adjust":
                                        it.OHQty = thisqty + it.Qty1;
                                        it.ConsOHQty = thisconsqty;
                                        break;
                                    case "ADJUST":
                                        it.OHQty = it.Qty1;
                                        it.ConsOHQty = thisconsqty;
                                        break;
                                    case "ADJ STOCK":
                                        it.OHQty = thisqty + it.Qty1;
                                        it.ConsOHQty = thisconsqty;
                                        break;
                                    case "ADJUSTMENT":
                                        it.OHQty = it.Qty1;
                                        it.ConsOHQty = thisconsqty;
                                        break;
                                    // Only this description here moves consignment stock, by
                                    // adding Qty1 to it.
                                    case "Cons Adjustment":
                                        it.OHQty = thisqty;
                                        it.ConsOHQty = thisconsqty + it.Qty1;
                                        break;
                                    case "STOCK TAKE":
                                        it.OHQty = it.Qty1;
                                        it.ConsOHQty = thisconsqty;
                                        break;
                                    case "recount":
                                        it.OHQty = thisqty + it.Qty1;
                                        it.ConsOHQty = thisconsqty;
                                        break;
                                    case "STOCK RECOUND":
                                        it.OHQty = thisqty + it.Qty1;
                                        it.ConsOHQty = thisconsqty;
                                        break;
                                    case "STOCK RECOUNT":
                                        it.OHQty = thisqty + it.Qty1;
                                        it.ConsOHQty = thisconsqty;
                                        break;
                                    case "RECOUNT":
                                        it.OHQty = thisqty + it.Qty1;
                                        it.ConsOHQty = thisconsqty;
                                        break;
                                    case "STOCK ADJ":
                                        it.OHQty = thisqty + it.Qty1;
                                        it.ConsOHQty = thisconsqty;
                                        break;
                                    case "stock adj":
                                        // When normal stock is zero or below, normal is set to 0
                                        // and Qty1 goes to consignment instead. With balances -2/4
                                        // and Qty1 3 the result is 0/7; with balances 5/4 it is
                                        // 8/4.
                                        it.OHQty = thisqty <= 0 ? 0 : thisqty + it.Qty1;
                                        it.ConsOHQty = thisqty <= 0 ? thisconsqty + it.Qty1 : thisconsqty;
                                        break;
                                    case "STOCK ADJUSTMENT":
                                        //Affects the total of the inventory
                                        it.OHQty = it.Qty1;
                                        it.ConsOHQty = thisconsqty;
                                        break;
                                    case "Manual Stocktake":
                                        //Affects the total of the inventory
                                        it.OHQty = it.Qty1;
                                        it.ConsOHQty = thisconsqty;
                                        break;
                                    case "Stocktake":
                                        it.OHQty = it.Qty1;
                                        it.ConsOHQty = thisconsqty;
                                        break;
                                    default:
                                        it.OHQty = it.Qty1;
                                        it.ConsOHQty = thisconsqty;
                                        break;
                                }
                                break;
                            case "STOCKTAKE":
                                switch (it.Description)
                                {
                                    case "ST Finalize":
                                        it.OHQty = it.Qty1;
                                        // Normal stock is set to Qty1. Consignment gains Qty1 only
                                        // if normal was zero or below, Qty1 is positive and
                                        // consignment was negative. With balances 0/-2 and Qty1 5
                                        // the result is 5/3.
                                        it.ConsOHQty = thisqty <= 0 && it.Qty1 > 0 && thisconsqty < 0 ? thisconsqty + it.Qty1 : thisconsqty;
                                        break;
                                    case "ST Cons Finalize":
                                        // Consignment is set to Qty1. Normal becomes 0 when it was
                                        // zero or below and Qty1 is negative; otherwise Qty1 is
                                        // added to it. With normal -1 and Qty1 -3 the result is 0,
                                        // and with normal 4 and Qty1 -3 it is 1.
                                        it.OHQty = thisqty <= 0 && it.Qty1 > 0 ? thisqty + it.Qty1 : thisqty <= 0 && it.Qty1 < 0 ? 0 : thisqty + it.Qty1;
                                        it.ConsOHQty = it.Qty1;
                                        break;
                                    case "ST Finalized":
                                        it.OHQty = thisqty + it.Qty1;
                                        it.ConsOHQty = thisconsqty;
                                        break;
                                    case "NOT COUNTED - Set to 0":
                                        it.OHQty = thisqty + it.Qty1;
                                        it.ConsOHQty = thisconsqty;
                                        break;
                                    case "NOT COUNTED - Reset":
                                        it.OHQty = it.Qty1;
                                        it.ConsOHQty = thisconsqty;
                                        break;
                                    case "Stocktake":
                                        it.OHQty = it.Qty1;
                                        it.ConsOHQty = thisconsqty;
                                        break;
                                    default:
                                        it.OHQty = it.Qty1;
                                        it.ConsOHQty = thisconsqty;
                                        break;
                                }
                                break;
                            // No rule applies here, so the row keeps the balances the helper
                            // loaded, and they carry forward.
                            case "STOCK ADJUSTMENT  F/STOCK":
                                break;
                            case "ASS ADJ":
                                switch (it.Description)
                                {
                                    // Assembly rows move only normal stock: an invoice removes
                                    // Qty1 and a credit adds it back.
                                    case "Invoice Ass Item":
                                        it.OHQty = thisqty - it.Qty1;
                                        it.ConsOHQty = thisconsqty;
                                        break;
                                    case "Credit Ass Item":
                                        it.OHQty = thisqty + it.Qty1;
                                        it.ConsOHQty = thisconsqty;
                                        break;
                                    default:
                                        it.OHQty = it.Qty1;
                                        it.ConsOHQty = thisconsqty;
                                        break;
                                }
                                break;
                        }
                        break;
                }
                // Carrying each row's result forward is what makes the balances cumulative, so a
                // row whose fields were not set above passes its loaded values on as the new
                // totals.
                thisqty = it.OHQty;
                thisconsqty = it.ConsOHQty;
            }
               
            return AllTrans;
        }
        #endregion

        //Query masters Inventoy transactions to format dates
        public static void FormatADJDates()
        {
            // The context is disposed when the loop ends, after every update has been issued.
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                var mtx = from IT in db.InventoryTransactions
                    select IT;

                // ToList loads every row before any update command is sent. The loop then writes
                // each row back by its ID.
                foreach (var it in mtx.ToList())
                {
                    string dt = it.DateTime.ToString();
                    if (dt == String.Empty) continue;

                    try
                    {
                        var xdt = Convert.ToDateTime(dt);

                        // The parsed value is kept in its stored time zone, so the date part
                        // does not depend on the machine time zone.
                        var udt = xdt.Date;

                        // The short date text depends on the current culture, and that text is
                        // what gets written.
                        var wdt = udt.ToShortDateString();

                        // The placeholders are filled with wdt and the row's ID, so each command
                        // updates one row only.
                        db.ExecuteCommand("UPDATE InventoryTransaction set DateTime = {0} where ID = {1}", wdt, it.ID);
                    }
                    catch (Exception)
                    {
                        // A row that fails to parse or update is skipped, and the loop carries on
                        // with the next row.
                        continue;
                    }
                }  
            }
        }
    }

}
