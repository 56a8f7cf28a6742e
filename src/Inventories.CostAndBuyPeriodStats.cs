/*
 * Reads and writes per-period figures kept on an inventory-warehouse row, and reads period
 * boundary dates from the parameters table. Each method opens and disposes its own
 * FeroxDataContext, so the methods share no in-memory state and need no call order. Single-row
 * methods find the row by part number and by warehouse, with both sides of the warehouse
 * comparison trimmed. The period argument picks a column: 1 to 12 name the This columns and, for
 * the buy-quantity methods, -1 to -12 name the Last columns. The writers save at once and let
 * exceptions out, the buy-quantity reader turns any failure into 0, and the item summary copies
 * all buy and sell columns of every warehouse row for a part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class Inventories
    {
        #region InvWarehouse Cost Stats Functions

        /// <summary>
        /// Sets one of the twelve CostThis columns to Amount and saves it. Period 1 to 12 picks
        /// CostThis01 to CostThis12; for example Period 7 with Amount 12.5 stores 12.5 in
        /// CostThis07. Any other Period, including 0 and negatives, matches no case, so the row is
        /// never touched and nothing is saved. That path returns quietly even when no row matches,
        /// because the null result is only dereferenced inside a case. Unlike the buy-quantity
        /// methods, there is no negative-period mapping here.
        /// </summary>
        public static void UpdateCostPeriodValue(string ItemCode, string WareHouse, int Period, double Amount)
        {
            // Any failure ends the call without a write and passes the exception to the caller. This
            // includes a missing row, where QTResult is null, and a database error on submit.
            try
            {
                // The context is disposed at the end of the block, so the loaded row is tracked
                // only for this call and the change has to be submitted inside it.
                using (MelvinixDataLib.FeroxDataContext dc = new MelvinixDataLib.FeroxDataContext())
                {
                    // FirstOrDefault takes the first match. If several rows share this part and
                    // trimmed warehouse, only one of them is changed, and which one depends on the
                    // order the database returns. Trimming both sides lets a stored warehouse code
                    // with surrounding spaces match the argument; the part number is compared
                    // without trimming.
                    MelvinixDataLib.InventoryWarehouse QTResult = dc.InventoryWarehouses.Where(x => x.PartNumber == ItemCode && x.WareHouse.Trim() == WareHouse.Trim()).FirstOrDefault();

                    switch (Period)
                    {
                        case 1:
                            QTResult.CostThis01 = Amount;
                            // Each case submits straight after its assignment and then breaks, so
                            // one call writes exactly one column.
                            dc.SubmitChanges();
                            break;
                        case 2:
                            QTResult.CostThis02 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 3:
                            QTResult.CostThis03 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 4:
                            QTResult.CostThis04 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 5:
                            QTResult.CostThis05 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 6:
                            QTResult.CostThis06 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 7:
                            QTResult.CostThis07 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 8:
                            QTResult.CostThis08 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 9:
                            QTResult.CostThis09 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 10:
                            QTResult.CostThis10 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 11:
                            QTResult.CostThis11 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 12:
                            QTResult.CostThis12 = Amount;
                            dc.SubmitChanges();
                            break;
                    }

                }
            }
            catch (Exception)
            { throw; }
        }

        #endregion

        #region InvWareHouse Qty Buy Functions

        /// <summary>
        /// Returns one stored buy quantity for a part in a warehouse as a double. Period -1 to -12
        /// reads QtyBuyLast01 to QtyBuyLast12 and 1 to 12 reads QtyBuyThis01 to QtyBuyThis12, the
        /// same mapping UpdateQtyBuyPeriodValue writes with. For example, Period -3 returns
        /// QtyBuyLast03 and Period 4 returns QtyBuyThis04. Period 0, or any value beyond plus or
        /// minus 12, reaches the default case and returns 0 without querying.
        /// </summary>
        public static double GetCurrentQtyBuyPeriodValue(string ItemCode, string WareHouse, int Period)
        {
            // This stays 0 unless a case completes. The caller gets 0 for an unknown period and
            // for any failure, and cannot tell either from a stored zero.
            double BRes = 0;

            // The empty catch below swallows every exception, including the one Single throws when
            // no row or more than one row matches, and the method then returns 0.
            try
            {
                using (MelvinixDataLib.FeroxDataContext dc = new MelvinixDataLib.FeroxDataContext())
                {
                    switch (Period)
                    {
                        case -1:
                            // Single requires exactly one row for this part and trimmed warehouse.
                            // The projection into a one-property anonymous type fetches only the
                            // wanted column, already cast to double. The property names differ
                            // between cases only as labels, since each case reads BRes from its
                            // own variable.
                            var L01 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQty = (double)invWH.QtyBuyLast01
                          }).Single();
                            BRes = L01.PerBuyQty;
                            break;
                        case -2:
                            var L02 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQtyE2 = (double)invWH.QtyBuyLast02
                          }).Single();
                            BRes = L02.PerBuyQtyE2;
                            break;
                        case -3:
                            var L03 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQtyE3 = (double)invWH.QtyBuyLast03
                          }).Single();
                            BRes = L03.PerBuyQtyE3;
                            break;
                        case -4:
                            var L04 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQtyE4 = (double)invWH.QtyBuyLast04
                          }).Single();
                            BRes = L04.PerBuyQtyE4;
                            break;
                        case -5:
                            var L05 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQtyE5 = (double)invWH.QtyBuyLast05
                          }).Single();
                            BRes = L05.PerBuyQtyE5;
                            break;
                        case -6:
                            var L06 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQtyE6 = (double)invWH.QtyBuyLast06
                          }).Single();
                            BRes = L06.PerBuyQtyE6;
                            break;
                        case -7:
                            var L07 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQtyE7 = (double)invWH.QtyBuyLast07
                          }).Single();
                            BRes = L07.PerBuyQtyE7;
                            break;
                        case -8:
                            var L08 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQtyE8 = (double)invWH.QtyBuyLast08
                          }).Single();
                            BRes = L08.PerBuyQtyE8;
                            break;
                        case -9:
                            var L09 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQtyE9 = (double)invWH.QtyBuyLast09
                          }).Single();
                            BRes = L09.PerBuyQtyE9;
                            break;
                        case -10:
                            var L10 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQtyE10 = (double)invWH.QtyBuyLast10
                          }).Single();
                            BRes = L10.PerBuyQtyE10;
                            break;
                        case -11:
                            var L11 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQtyE11 = (double)invWH.QtyBuyLast11
                          }).Single();
                            BRes = L11.PerBuyQtyE11;
                            break;
                        case -12:
                            var L12 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQtyE12 = (double)invWH.QtyBuyLast12
                          }).Single();
                            BRes = L12.PerBuyQtyE12;
                            break;
                        // The positive cases read the This columns. Apart from the column named in
                        // the projection, they match the negative cases above.
                        case 1:
                            var T01 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQty = (double)invWH.QtyBuyThis01
                          }).Single();
                            BRes = T01.PerBuyQty;
                            break;
                        case 2:
                            var T02 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQty = (double)invWH.QtyBuyThis02
                          }).Single();
                            BRes = T02.PerBuyQty;
                            break;
                        case 3:
                            var T03 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQty = (double)invWH.QtyBuyThis03
                          }).Single();
                            BRes = T03.PerBuyQty;
                            break;
                        case 4:
                            var T04 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQty = (double)invWH.QtyBuyThis04
                          }).Single();
                            BRes = T04.PerBuyQty;
                            break;
                        case 5:
                            var T05 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQty = (double)invWH.QtyBuyThis05
                          }).Single();
                            BRes = T05.PerBuyQty;
                            break;
                        case 6:
                            var T06 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQty = (double)invWH.QtyBuyThis06
                          }).Single();
                            BRes = T06.PerBuyQty;
                            break;
                        case 7:
                            var T07 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQty = (double)invWH.QtyBuyThis07
                          }).Single();
                            BRes = T07.PerBuyQty;
                            break;
                        case 8:
                            var T08 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQty = (double)invWH.QtyBuyThis08
                          }).Single();
                            BRes = T08.PerBuyQty;
                            break;
                        case 9:
                            var T09 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQty = (double)invWH.QtyBuyThis09
                          }).Single();
                            BRes = T09.PerBuyQty;
                            break;
                        case 10:
                            var T10 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQty = (double)invWH.QtyBuyThis10
                          }).Single();
                            BRes = T10.PerBuyQty;
                            break;
                        case 11:
                            var T11 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQty = (double)invWH.QtyBuyThis11
                          }).Single();
                            BRes = T11.PerBuyQty;
                            break;
                        case 12:
                            var T12 = dc.InventoryWarehouses
                          .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse.Trim() == WareHouse.Trim())
                          .Select(invWH => new
                          {
                              PerBuyQty = (double)invWH.QtyBuyThis12
                          }).Single();
                            BRes = T12.PerBuyQty;
                            break;
                        // Reached for Period 0 and any value beyond plus or minus 12. No query
                        // runs and BRes stays 0.
                        default:
                            break;
                    }
                }

            }
            catch (Exception)
            { }

            return BRes;
        }

        /// <summary>
        /// Writes Amount to one buy-quantity column and saves it, using the same Period mapping as
        /// GetCurrentQtyBuyPeriodValue, so a value written with Period -5 is read back with Period
        /// -5 from QtyBuyLast05. The row is found with FirstOrDefault rather than Single. When
        /// duplicate rows exist, the write lands on the first one returned, while the reader
        /// returns 0 for them. A Period outside the 24 handled values writes nothing and raises
        /// nothing.
        /// </summary>
        public static void UpdateQtyBuyPeriodValue(string ItemCode, string WareHouse, int Period, double Amount)
        {
            // Failures, including a missing row, end the call with nothing saved and reach the caller.
            try
            {
                using (MelvinixDataLib.FeroxDataContext dc = new MelvinixDataLib.FeroxDataContext())
                {
                    // A null result only fails once a case dereferences it. An unmatched row
                    // combined with an unhandled Period therefore returns without error.
                    MelvinixDataLib.InventoryWarehouse QTResult = dc.InventoryWarehouses.Where(x => x.PartNumber == ItemCode && x.WareHouse.Trim() == WareHouse.Trim()).FirstOrDefault();
                    switch (Period)
                    {
                        // Negative periods map to the Last columns by absolute value: -1 to
                        // QtyBuyLast01 through -12 to QtyBuyLast12.
                        case -1:
                            QTResult.QtyBuyLast01 = Amount;
                            // Each case saves immediately and then breaks, so only the one chosen
                            // column is ever changed per call.
                            dc.SubmitChanges();
                            break;
                        case -2:
                            QTResult.QtyBuyLast02 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -3:
                            QTResult.QtyBuyLast03 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -4:
                            QTResult.QtyBuyLast04 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -5:
                            QTResult.QtyBuyLast05 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -6:
                            QTResult.QtyBuyLast06 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -7:
                            QTResult.QtyBuyLast07 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -8:
                            QTResult.QtyBuyLast08 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -9:
                            QTResult.QtyBuyLast09 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -10:
                            QTResult.QtyBuyLast10 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -11:
                            QTResult.QtyBuyLast11 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -12:
                            QTResult.QtyBuyLast12 = Amount;
                            dc.SubmitChanges();
                            break;
                        // Positive periods map to the This columns: 1 to QtyBuyThis01 through 12
                        // to QtyBuyThis12.
                        case 1:
                            QTResult.QtyBuyThis01 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 2:
                            QTResult.QtyBuyThis02 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 3:
                            QTResult.QtyBuyThis03 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 4:
                            QTResult.QtyBuyThis04 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 5:
                            QTResult.QtyBuyThis05 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 6:
                            QTResult.QtyBuyThis06 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 7:
                            QTResult.QtyBuyThis07 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 8:
                            QTResult.QtyBuyThis08 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 9:
                            QTResult.QtyBuyThis09 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 10:
                            QTResult.QtyBuyThis10 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 11:
                            QTResult.QtyBuyThis11 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 12:
                            QTResult.QtyBuyThis12 = Amount;
                            dc.SubmitChanges();
                            break;
                    }
                }

            }
            catch (Exception)
            { throw; }
        }

        /// <summary>
        /// Builds one ItemStatisticsList per InventoryWarehouse row of the part, copying twelve
        /// This and twelve Last columns for both buy and sell quantities. The filter is on part
        /// number alone, so a part held in three warehouses yields three entries. The entries carry
        /// no warehouse value and come in no defined order, since the query has no ordering. A part
        /// with no rows yields an empty list. There is no try block, so query errors reach the
        /// caller.
        /// </summary>
        public static List<ItemStatisticsList> GetListOfStatsForItem(string Partnumber)
        {
            // The query result replaces this list. Its initial value is never returned, because
            // the assignment either succeeds or throws.
            List<ItemStatisticsList> ItemStats = new List<ItemStatisticsList>();

            using (MelvinixDataLib.FeroxDataContext dc = new MelvinixDataLib.FeroxDataContext())
            {

                // ToList runs the query while the context is still open; enumerating it after
                // disposal would throw. The prefixes pair up as BCYy with QtyBuyThis, BPYy with
                // QtyBuyLast, SCYy with QtySellThis and SPYy with QtySellLast, with suffixes 1 to
                // 12 matching columns 01 to 12.
                ItemStats = dc.InventoryWarehouses
                    .Where(T => T.PartNumber == Partnumber)
                    .Select(T => new ItemStatisticsList()
                    {
                        BCYy1 = T.QtyBuyThis01,
                        BCYy2 = T.QtyBuyThis02,
                        BCYy3 = T.QtyBuyThis03,
                        BCYy4 = T.QtyBuyThis04,
                        BCYy5 = T.QtyBuyThis05,
                        BCYy6 = T.QtyBuyThis06,
                        BCYy7 = T.QtyBuyThis07,
                        BCYy8 = T.QtyBuyThis08,
                        BCYy9 = T.QtyBuyThis09,
                        BCYy10 = T.QtyBuyThis10,
                        BCYy11 = T.QtyBuyThis11,
                        BCYy12 = T.QtyBuyThis12,
                        BPYy1 = T.QtyBuyLast01,
                        BPYy2 = T.QtyBuyLast02,
                        BPYy3 = T.QtyBuyLast03,
                        BPYy4 = T.QtyBuyLast04,
                        BPYy5 = T.QtyBuyLast05,
                        BPYy6 = T.QtyBuyLast06,
                        BPYy7 = T.QtyBuyLast07,
                        BPYy8 = T.QtyBuyLast08,
                        BPYy9 = T.QtyBuyLast09,
                        BPYy10 = T.QtyBuyLast10,
                        BPYy11 = T.QtyBuyLast11,
                        BPYy12 = T.QtyBuyLast12,
                        SCYy1 = T.QtySellThis01,
                        SCYy2 = T.QtySellThis02,
                        SCYy3 = T.QtySellThis03,
                        SCYy4 = T.QtySellThis04,
                        SCYy5 = T.QtySellThis05,
                        SCYy6 = T.QtySellThis06,
                        SCYy7 = T.QtySellThis07,
                        SCYy8 = T.QtySellThis08,
                        SCYy9 = T.QtySellThis09,
                        SCYy10 = T.QtySellThis10,
                        SCYy11 = T.QtySellThis11,
                        SCYy12 = T.QtySellThis12,
                        SPYy1 = T.QtySellLast01,
                        SPYy2 = T.QtySellLast02,
                        SPYy3 = T.QtySellLast03,
                        SPYy4 = T.QtySellLast04,
                        SPYy5 = T.QtySellLast05,
                        SPYy6 = T.QtySellLast06,
                        SPYy7 = T.QtySellLast07,
                        SPYy8 = T.QtySellLast08,
                        SPYy9 = T.QtySellLast09,
                        SPYy10 = T.QtySellLast10,
                        SPYy11 = T.QtySellLast11,
                        SPYy12 = T.QtySellLast12
                    }).ToList();
            }
            // One entry per matching warehouse row, or an empty list.
            return ItemStats;
        }

        #endregion

        #region PeriodStartEnd

        /// <summary>
        /// Returns PerStartLast01 from the first Parameters row. The DateTime.Now start value is
        /// always overwritten or never returned. With no rows, FirstOrDefault on the DateTime
        /// projection gives DateTime.MinValue, not the current time. The query has no ordering, so
        /// with several rows the value comes from whichever row the database returns first.
        /// </summary>
        public static DateTime GetFirstPeriodLast()
        {
            DateTime RetDT = DateTime.Now;
            using (MelvinixDataLib.FeroxDataContext dc = new MelvinixDataLib.FeroxDataContext())
            {
                RetDT = dc.Parameters
                    .Select(T => (DateTime)T.PerStartLast01).FirstOrDefault();
            }

            return RetDT;
        }

        /// <summary>
        /// Returns PerEndThis12 from the first Parameters row under the same rules as
        /// GetFirstPeriodLast, including DateTime.MinValue when the table is empty. Each of the two
        /// bounds is read through its own context, so they are separate queries.
        /// </summary>
        public static DateTime GetLastPeriodThis()
        {
            DateTime RetDT = DateTime.Now;
            using (MelvinixDataLib.FeroxDataContext dc = new MelvinixDataLib.FeroxDataContext())
            {
                RetDT = dc.Parameters
                    .Select(T => (DateTime)T.PerEndThis12).FirstOrDefault();
            }

            return RetDT;
        }

        #endregion
    }
}
