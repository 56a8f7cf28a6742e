/*
 * Builds chart points for an inventory item's monthly bought or sold totals over 24 months, and
 * loads its adjustment, audit-trail and CCV history for grid display. CreateItemDataPoints sums
 * the per-month fields of every statistics row for the part and pairs each total with a month
 * label. The three history methods each open their own FeroxDataContext, filter by part number,
 * project rows into display objects and materialize them before the context is disposed. None of
 * the queries sorts, so rows come back in whatever order the database returns them.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;

namespace MiraLin
{
    public partial class Inventories
    {
        #region inventory items Charts
        /// <summary>
        /// Each returned point's Value is a whole-number total for one month, and its Arg is a
        /// "month/year" label. The first 12 points come from the BP or SP fields and the last 12
        /// from the BC or SC fields, so the result always has 24 points.
        /// </summary>
        public static List<ChartDataPoint> CreateItemDataPoints(BoughtSold BS, string PartNumber)
        {
            List<ChartDataPoint> returnList = new List<ChartDataPoint>();
            List<ItemStatisticsList> SoldList = new List<ItemStatisticsList>();

            double BCYy1 = 0, BCYy2 = 0, BCYy3 = 0, BCYy4 = 0, BCYy5 = 0, BCYy6 = 0, BCYy7 = 0, BCYy8 = 0, BCYy9 = 0, BCYy10 = 0, BCYy11 = 0, BCYy12 = 0;
            double BPYy1 = 0, BPYy2 = 0, BPYy3 = 0, BPYy4 = 0, BPYy5 = 0, BPYy6 = 0, BPYy7 = 0, BPYy8 = 0, BPYy9 = 0, BPYy10 = 0, BPYy11 = 0, BPYy12 = 0;
            double SCYy1 = 0, SCYy2 = 0, SCYy3 = 0, SCYy4 = 0, SCYy5 = 0, SCYy6 = 0, SCYy7 = 0, SCYy8 = 0, SCYy9 = 0, SCYy10 = 0, SCYy11 = 0, SCYy12 = 0;
            double SPYy1 = 0, SPYy2 = 0, SPYy3 = 0, SPYy4 = 0, SPYy5 = 0, SPYy6 = 0, SPYy7 = 0, SPYy8 = 0, SPYy9 = 0, SPYy10 = 0, SPYy11 = 0, SPYy12 = 0;

            SoldList = GetListOfStatsForItem(PartNumber);

            // With an empty statistics list every accumulator stays 0, and the method still
            // returns 24 zero-valued points.
            foreach (ItemStatisticsList I in SoldList)
            {

                BCYy1 += Math.Round(Convert.ToDouble(I.BCYy1.ToString()), 2);
                BCYy2 += Math.Round(Convert.ToDouble(I.BCYy2.ToString()), 2);
                BCYy3 += Math.Round(Convert.ToDouble(I.BCYy3.ToString()), 2);
                BCYy4 += Math.Round(Convert.ToDouble(I.BCYy4.ToString()), 2);
                BCYy5 += Math.Round(Convert.ToDouble(I.BCYy5.ToString()), 2);
                BCYy6 += Math.Round(Convert.ToDouble(I.BCYy6.ToString()), 2);
                BCYy7 += Math.Round(Convert.ToDouble(I.BCYy7.ToString()), 2);
                BCYy8 += Math.Round(Convert.ToDouble(I.BCYy8.ToString()), 2);
                BCYy9 += Math.Round(Convert.ToDouble(I.BCYy9.ToString()), 2);
                BCYy10 += Math.Round(Convert.ToDouble(I.BCYy10.ToString()), 2);
                BCYy11 += Math.Round(Convert.ToDouble(I.BCYy11.ToString()), 2);
                BCYy12 += Math.Round(Convert.ToDouble(I.BCYy12.ToString()), 2);

                SPYy1 += Math.Round(Convert.ToDouble(I.SPYy1.ToString()), 2);
                SPYy2 += Math.Round(Convert.ToDouble(I.SPYy2.ToString()), 2);
                SPYy3 += Math.Round(Convert.ToDouble(I.SPYy3.ToString()), 2);
                SPYy4 += Math.Round(Convert.ToDouble(I.SPYy4.ToString()), 2);
                SPYy5 += Math.Round(Convert.ToDouble(I.SPYy5.ToString()), 2);
                SPYy6 += Math.Round(Convert.ToDouble(I.SPYy6.ToString()), 2);
                SPYy7 += Math.Round(Convert.ToDouble(I.SPYy7.ToString()), 2);
                SPYy8 += Math.Round(Convert.ToDouble(I.SPYy8.ToString()), 2);
                SPYy9 += Math.Round(Convert.ToDouble(I.SPYy9.ToString()), 2);
                SPYy10 += Math.Round(Convert.ToDouble(I.SPYy10.ToString()), 2);
                SPYy11 += Math.Round(Convert.ToDouble(I.SPYy11.ToString()), 2);
                SPYy12 += Math.Round(Convert.ToDouble(I.SPYy12.ToString()), 2);

                BPYy1 += Math.Round(Convert.ToDouble(I.BPYy1.ToString()), 2);
                BPYy2 += Math.Round(Convert.ToDouble(I.BPYy2.ToString()), 2);
                BPYy3 += Math.Round(Convert.ToDouble(I.BPYy3.ToString()), 2);
                BPYy4 += Math.Round(Convert.ToDouble(I.BPYy4.ToString()), 2);
                BPYy5 += Math.Round(Convert.ToDouble(I.BPYy5.ToString()), 2);
                BPYy6 += Math.Round(Convert.ToDouble(I.BPYy6.ToString()), 2);
                BPYy7 += Math.Round(Convert.ToDouble(I.BPYy7.ToString()), 2);
                BPYy8 += Math.Round(Convert.ToDouble(I.BPYy8.ToString()), 2);
                BPYy9 += Math.Round(Convert.ToDouble(I.BPYy9.ToString()), 2);
                BPYy10 += Math.Round(Convert.ToDouble(I.BPYy10.ToString()), 2);
                BPYy11 += Math.Round(Convert.ToDouble(I.BPYy11.ToString()), 2);
                BPYy12 += Math.Round(Convert.ToDouble(I.BPYy12.ToString()), 2);

                SCYy1 += Math.Round(Convert.ToDouble(I.SCYy1.ToString()), 2);
                SCYy2 += Math.Round(Convert.ToDouble(I.SCYy2.ToString()), 2);
                SCYy3 += Math.Round(Convert.ToDouble(I.SCYy3.ToString()), 2);
                SCYy4 += Math.Round(Convert.ToDouble(I.SCYy4.ToString()), 2);
                SCYy5 += Math.Round(Convert.ToDouble(I.SCYy5.ToString()), 2);
                SCYy6 += Math.Round(Convert.ToDouble(I.SCYy6.ToString()), 2);
                SCYy7 += Math.Round(Convert.ToDouble(I.SCYy7.ToString()), 2);
                SCYy8 += Math.Round(Convert.ToDouble(I.SCYy8.ToString()), 2);
                SCYy9 += Math.Round(Convert.ToDouble(I.SCYy9.ToString()), 2);
                SCYy10 += Math.Round(Convert.ToDouble(I.SCYy10.ToString()), 2);
                SCYy11 += Math.Round(Convert.ToDouble(I.SCYy11.ToString()), 2);
                SCYy12 += Math.Round(Convert.ToDouble(I.SCYy12.ToString()), 2);
            }
            // If BS is neither Bought nor Sold, this zeroed 24-slot array is used as it is, and
            // every point's value is 0.
            double[] ctl = new double[24];
            // The order sets the chart layout: indices 0 to 11 hold months 1 to 12 of the BP
            // fields, and 12 to 23 hold those of the BC fields.
            double[] bgt = { BPYy1, BPYy2, BPYy3, BPYy4, BPYy5, BPYy6, BPYy7, BPYy8, BPYy9, BPYy10, BPYy11, BPYy12, BCYy1, BCYy2, BCYy3, BCYy4, BCYy5, BCYy6, BCYy7, BCYy8, BCYy9, BCYy10, BCYy11, BCYy12 };
            double[] snt = { SPYy1, SPYy2, SPYy3, SPYy4, SPYy5, SPYy6, SPYy7, SPYy8, SPYy9, SPYy10, SPYy11, SPYy12, SCYy1, SCYy2, SCYy3, SCYy4, SCYy5, SCYy6, SCYy7, SCYy8, SCYy9, SCYy10, SCYy11, SCYy12 };

            switch (BS)
            {
                case BoughtSold.Bought:
                    ctl = bgt;
                    break;
                case BoughtSold.Sold:
                    ctl = snt;
                    break;
            }

            // Labels start at the month of this date and advance one month per index, so index i
            // is labelled with the start month plus i months.
            DateTime d1 = GetFirstPeriodLast();
            DateTime d2 = d1.AddMonths(1);
            for (int i = 0; i < 24; i++)
            {
                ChartDataPoint dp = new ChartDataPoint();
                // Neither part is zero-padded, so month 3 of year Y gives "3/Y".
                dp.Arg = d1.Month.ToString() + "/" + d1.Year.ToString();
                // This second rounding drops the two-decimal sums to whole numbers, so 5.9 is
                // plotted as 6.
                dp.Value = Math.Round(ctl[i], 0);
                returnList.Add(dp);
                // Only month and year are read, so the day that AddMonths clamps (for example, the
                // 31st becoming the 30th) does not change the labels.
                d1 = d2;
                d2 = d1.AddMonths(1);
            }

            return returnList;
        }
        #endregion
        #region inventory Item Adjustments History
        public static List<ItemAdjustments> GetItemAdjHistory(string Partnumber)
        {
            List<ItemAdjustments> list = new List<ItemAdjustments>();
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                // These updates rewrite nulls to zero across the whole InventoryTransaction table,
                // not only this part's rows. They are committed before the query runs, so the
                // float casts on the two price columns below meet no nulls.
                dc.ExecuteCommand("UPDATE InventoryTransaction SET UnitCostPrice = 0 WHERE UnitCostPrice IS NULL");
                dc.ExecuteCommand("UPDATE InventoryTransaction SET UnitSellingPrice = 0 WHERE UnitSellingPrice IS NULL");
                // Quantity is cast to float without the same null cleanup, so a null Quantity on a
                // matching row is not rewritten to 0 first.
                list = (from T in dc.InventoryTransactions
                        where T.PartNumber == Partnumber
                        select new ItemAdjustments
                        {
                            // Each matching transaction becomes one adjustment row, and Warehouse
                            // is trimmed of padding before display.
                            AdjustDate = T.DateTime,
                            CostPrice = (float)T.UnitCostPrice,
                            Qty = (float)T.Quantity,
                            Reason = T.Reason,
                            SellingPrice = (float)T.UnitSellingPrice,
                            User = T.User,
                            Warehouse = T.Warehouse.Trim()
                        }).ToList();

            }
            return list;
        }
        #endregion
        #region inventory Item Audit History
        /// <summary>
        /// Rows are matched only on ObjectID, with no ObjectType filter, so any audit entry whose
        /// ObjectID equals the part number is returned.
        /// </summary>
        public static List<ItemAuditTrail> GetItemAuditTrail(string PartNumber)
        {
            List<ItemAuditTrail> list = new List<ItemAuditTrail>();
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                list = (from T in dc.AuditTrailTAs
                        where T.ObjectID == PartNumber
                        select new ItemAuditTrail
                        {
                            // DateAndTime is cast to DateTime, so each matching row needs a value
                            // there for the projection to succeed.
                            ActionType = T.ActionType,
                            NewValue = T.NewValue,
                            ObjectType = T.ObjectType,
                            OldValue = T.OldValue,
                            TrailDate = (DateTime)T.DateAndTime,
                            Username = T.UserName,
                            Reason = T.Reason
                        }).ToList();

            }
            return list;
        }
        #endregion
        #region inventory Item CCV History
        /// <summary>
        /// The inner join drops any CCV line whose CCVNumber has no header, and it yields one row
        /// per header if a number matches several headers.
        /// </summary>
        public static List<ItemCCVHistory> GetItemCCVHistory(string Partnumber)
        {
            List<ItemCCVHistory> list = new List<ItemCCVHistory>();
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                list = (from T in dc.CCVLines
                        join B in dc.CCVHeaders on T.CCVNumber equals B.CCVNumber
                        where T.PartNumber == Partnumber
                        select new ItemCCVHistory
                        {
                            // Date, quantity, total and the three flags are cast from nullable
                            // columns, so each matching line and header must have values there.
                            // Cancelled is taken from the header's DISPNotePrinted flag.
                            CCVDate = (DateTime)B.CCVDate,
                            CCVNo = T.CCVNumber,
                            GRVNo = B.GRVNumber,
                            Qty = (double)T.Quantity,
                            Supplier = B.SupplierName,
                            Total = (double)T.Total,
                            Warehouse = T.WareHouse.Trim(),
                            Closed = (bool)B.TransactionClosed,
                            Cancelled = (bool)B.DISPNotePrinted,
                            Processed = (bool)B.Processed
                        }).ToList();
            }
            return list;
        }
        #endregion
    }
}
