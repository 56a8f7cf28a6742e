/*
 * Holds the row shapes the Inventories class uses for stock items and three pieces of logic.
 * UpdateOnOrderQty recomputes an item's outstanding purchase quantity and writes it back to the
 * Inventory table. CalcLeadTimeDemand turns twelve monthly figures into a rounded forecast, using
 * a growth percentage and a fill for empty months. DateTimeSpan splits the gap between two moments
 * into calendar years, months and days plus a time remainder. The three share no state, and the
 * only shared field is the static audit logger. The record classes are plain property bags that
 * carry no validation of their own.
 */
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MiraLin;
using Microsoft.VisualBasic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.Linq;

namespace MiraLin
{
    public partial class Inventories
    {
        /// <summary>
        /// A single AuditTrail instance, created when the Inventories type is first initialised and
        /// reached through the static field, so whatever it holds is common to every caller in the
        /// process.
        /// </summary>
        public static AuditTrail Loging = new AuditTrail();

        /// <summary>
        /// Wraps one string in a named property. This and the next several classes are one-field
        /// rows, so a list of them exposes each value under a property name rather than as a bare
        /// string.
        /// </summary>
        public class DivisionList
        {
            public string Divisions { get; set; }
        }

        public class ItemGroup
        {
            public string Groups { get; set; }
        }

        public class ItemType
        {
            public string Types { get; set; }
        }

        public class ItemCategories
        {
            public string Brands { get; set; }
        }

        public class ItemAltCal
        {
            public string Calibre { get; set; }
        }


        public class ItemAltModel
        {
            public string Model { get; set; }
        }

        public class ItemAltAction
        {
            public string Action { get; set; }
        }

        public class ItemPartnumber
        {
            public string Partnumber { get; set; }
        }

        public class ItemDesc
        {
            public string Description { get; set; }
        }

        /// <summary>
        /// The property is spelled in lower case, unlike the capitalised names in the other
        /// wrappers, so anything that binds by name must use that exact spelling.
        /// </summary>
        public class ItemBarcode
        {
            public string barcode { get; set; }
        }

        /// <summary>
        /// Pairs one group name with the item types under it, a one-to-many shape built from the
        /// ItemType wrapper.
        /// </summary>
        public class GroupTypeList
        {
            public string Group { get; set; }
            public List<ItemType> TypeList { get; set; }
            /// <summary>
            /// Creates an empty TypeList, so code can call Add on a new instance at once; setting
            /// TypeList to null afterwards undoes that.
            /// </summary>
            public GroupTypeList()
            {
                TypeList = new List<ItemType>();
            }
        }

        /// <summary>
        /// Links an item code to one warehouse, so an item held in several warehouses takes one
        /// instance per pairing.
        /// </summary>
        public class ItemWarehouses
        {
            public string ItemCode { get; set; }
            public string Warehouse { get; set; }
        }

        /// <summary>
        /// One sold line with the closing date, quantity, line total, cost, warehouse and a
        /// wholesale flag. CreditNoteLineList below has the same fields, with TransDate as its
        /// date.
        /// </summary>
        public class InvoiceLineList
        {
            public DateTime ClosedDate { get; set; }
            public string ItemCode { get; set; }
            public double Qty { get; set; }
            public double Total { get; set; }
            public double Cost { get; set; }
            public string Warehouse { get; set; }
            public bool IsWholesale { get; set; }
        }

        public class CreditNoteLineList
        {
            public DateTime TransDate { get; set; }
            public string ItemCode { get; set; }
            public double Qty { get; set; }
            public double Total { get; set; }
            public double Cost { get; set; }
            public string Warehouse { get; set; }
            public bool IsWholesale { get; set; }
        }

        /// <summary>
        /// Receipt line in the same layout as the sales lines, without Cost and IsWholesale.
        /// </summary>
        public class GRVLineList
        {
            public DateTime TransDate { get; set; }
            public string ItemCode { get; set; }
            public double Qty { get; set; }
            public double Total { get; set; }
            public string Warehouse { get; set; }
        }

        /// <summary>
        /// Purchase-order row for an item's history. Qty is a whole-unit int while the prices are
        /// double, and GRV and Closed are separate flags.
        /// </summary>
        public class ItemPOHistory
        {
            public string OrderNumber { get; set; }
            public DateTime OrderDate { get; set; }
            public int Qty { get; set; }
            public double Price { get; set; }
            public double Inclusive { get; set; }
            public bool GRV { get; set; }
            public bool Closed { get; set; }
            public string Supplier { get; set; }
            public string User { get; set; }

        }

        /// <summary>
        /// Recomputes the quantity still expected from suppliers for one item, stores it in
        /// Inventory.OnOrderQty and returns the same figure. Only lines on orders that are neither
        /// cancelled nor closed, and whose Quantity is still above GRVQty, count. Example: a line
        /// of 10 with 4 received and a line of 5 with none received give 6 + 5 = 11, while a line
        /// of 5 with 5 received is left out. When no line qualifies, the result is 0 and 0 is
        /// written, which clears any earlier value.
        /// </summary>
        public static double UpdateOnOrderQty(string ItemCode)
        {
            double Qty = 0;
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // The join lets the header's Cancelled and Closed flags filter the lines.
                    // Because the query filters on one part number, the grouping normally leaves a
                    // single group whose sum is the outstanding quantity. SingleOrDefault gives 0
                    // when there is no group and throws if more than one group comes back.
                    Qty = (from OL in
                               db.OrderLines
                           join OH in db.OrderHeaders on OL.OrderNumber equals OH.OrderNumber
                           where OH.Cancelled == false && OH.Closed == false && OL.PartNumber == ItemCode && OL.Quantity > OL.GRVQty
                           group OL by new { OL.PartNumber } into OG
                           select Convert.ToDouble(OG.Sum(x => x.Quantity - x.GRVQty))
                                  ).SingleOrDefault();

                    // LINQ to SQL turns {0} and {1} into command parameters instead of pasting the
                    // values into the text. The update runs after the sum and changes every
                    // Inventory row with that part number. If no row matches, nothing changes and
                    // the computed figure is still returned.
                    db.ExecuteCommand("UPDATE Inventory SET OnOrderQty = {0} WHERE PartNumber = {1}", Qty, ItemCode);
                }
            }
            catch (Exception) { throw; }


            return Qty;

        }

        /// <summary>
        /// Builds a twelve-month demand forecast from twelve monthly figures. It applies GrowthPerc
        /// as a percentage uplift, fills empty months from their neighbours and rounds each month
        /// to a whole number. Stats must hold at least twelve values, or the loop throws
        /// IndexOutOfRangeException, and any values past index 11 are ignored. Example: Stats[2] =
        /// 40 at 5% growth gives 40 * 1.05 = 42.
        /// </summary>
        public static double[] CalcLeadTimeDemand(double[] Stats, double GrowthPerc)
        {
            double[] Results = new double[12];
            // Turns the percentage into a fraction, so 10 becomes 0.1 and the multiplier below is
            // 1.1. A GrowthPerc of -100 makes the multiplier 0, so every month comes out 0, filled
            // or not.
            GrowthPerc = GrowthPerc / 100;

            for (int x = 0; x < 12; x++)
            {
                // The neighbour fill below reads the raw Stats values, not the already grown
                // Results, so a filled month also gets the growth applied exactly once.
                Results[x] = Stats[x] * (1 + (GrowthPerc));


                // An empty month is filled with a tenth of its neighbours so it does not forecast
                // zero demand. A middle month uses the previous month plus the next month.
                // The first month uses the next month and the
                // last month uses the previous one. Example: Stats[0] = 0 and Stats[1] = 30 at 10%
                // growth gives 3 * 1.1 = 3.3, which rounds to 3.
                if (Results[x] == 0)
                {
                    // Example at 0% growth: Stats[3] = 20, Stats[4] = 0 and Stats[5] = 30 give (20
                    // + 30) / 10 = 5 for month 4. If both neighbours are also 0, the month stays
                    // 0.
                    if (x > 0 && x < 11)
                    {
                        // Both Stats[x - 1] and Stats[x + 1] are looked at here, so a zero month in
                        // the middle draws on the months either side of it.
                        Results[x] = ((Stats[x - 1] + Stats[x + 1]) / 10) * (1 + (GrowthPerc));
                    }

                    // The three branches test index ranges that do not overlap, so exactly one of
                    // them runs for a zero month.
                    if (x == 0)
                    {
                        Results[x] = (Stats[x + 1] / 10) * (1 + (GrowthPerc));
                    }

                    if (x == 11)
                    {
                        Results[x] = (Stats[x - 1] / 10) * (1 + (GrowthPerc));
                    }
                }

                // Math.Round with no mode argument rounds halves to the even neighbour. A filled
                // value of (20 + 35) / 10 = 5.5 at 0% becomes 6, while 2.5 would become 2. Every
                // entry of Results ends as a whole number stored as a double.
                Results[x] = Math.Round(Results[x], 0);
            }
            return Results;
        }

        /// <summary>
        /// Immutable value that holds a calendar difference split into years, months, days and a
        /// part smaller than a day. CompareDates fills all seven parts from two dates, and
        /// default(DateTimeSpan) has every part at 0.
        /// </summary>
        public struct DateTimeSpan
        {
            #region --- Enums ---
            /// <summary>
            /// States of the loop in CompareDates, taken strictly in this order: whole years are
            /// counted first, then months on top of them, then days, and Done ends the loop.
            /// </summary>
            private enum Phase
            {
                Years,
                Months,
                Days,
                Done
            }
            #endregion
            #region --- Fields ---
            /// <summary>
            /// Set once in the constructor and exposed read-only, so a span never changes after it
            /// is built.
            /// </summary>
            private readonly int years;
            private readonly int months;
            private readonly int days;
            private readonly int hours;
            private readonly int minutes;
            private readonly int seconds;
            private readonly int milliseconds;
            #endregion
            #region --- Constructors ---
            /// <summary>
            /// Stores the seven parts as given without normalising them, so 90 minutes stays 90
            /// minutes rather than becoming 1 hour 30.
            /// </summary>
            public DateTimeSpan(
            int years,
            int months,
            int days,
            int hours,
            int minutes,
            int seconds,
            int milliseconds)
            {
                this.years = years;
                this.months = months;
                this.days = days;
                this.hours = hours;
                this.minutes = minutes;
                this.seconds = seconds;
                this.milliseconds = milliseconds;
            }
            #endregion
            #region --- Properties ---
            public int Years
            {
                get { return years; }
            }

            public int Months
            {
                get { return months; }
            }

            public int Days
            {
                get { return days; }
            }

            public int Hours
            {
                get { return hours; }
            }

            public int Minutes
            {
                get { return minutes; }
            }

            public int Seconds
            {
                get { return seconds; }
            }

            public int Milliseconds
            {
                get { return milliseconds; }
            }
            #endregion
            #region --- Methods ---
            /// <summary>
            /// Returns the calendar difference between two moments in either argument order. Each
            /// phase counts how many whole units fit by adding count + 1 units to a fixed starting
            /// point, and stops when that passes the later date. Because every count is added to
            /// one fixed point instead of stepping one unit at a time, month-end clamping does not
            /// pile up across steps. Equal moments give all zeros.
            /// </summary>
            public static DateTimeSpan CompareDates(DateTime date1, DateTime date2)
            {
                // Swapping makes date1 the earlier moment, so every count is non-negative and
                // CompareDates(a, b) equals CompareDates(b, a).
                if (date2 < date1)
                {
                    var sub = date1;
                    date1 = date2;
                    date2 = sub;
                }

                DateTime current = date1;
                int years = 0;
                int months = 0;
                int days = 0;

                Phase phase = Phase.Years;
                // This default value is always replaced in the Days phase, because that phase is
                // the only one that sets Done.
                DateTimeSpan span = new DateTimeSpan();

                while (phase != Phase.Done)
                {
                    switch (phase)
                    {
                        case Phase.Years:
                            // current is still date1 here, so the test compares date1 plus years +
                            // 1 whole years with date2. When that overshoots, current moves
                            // forward by the years already counted and counting goes on to months.
                            if (current.AddYears(years + 1) > date2)
                            {
                                phase = Phase.Months;
                                current = current.AddYears(years);
                            }
                            else
                            {
                                years++;
                            }
                            break;
                        case Phase.Months:
                            // Months are counted from the point reached after the whole years,
                            // using the same overshoot test.
                            if (current.AddMonths(months + 1) > date2)
                            {
                                phase = Phase.Days;
                                current = current.AddMonths(months);
                            }
                            else
                            {
                                months++;
                            }
                            break;
                        case Phase.Days:
                            // Once one more day would overshoot, current moves forward by the
                            // counted days and less than a day remains to date2. TimeSpan's Hours,
                            // Minutes, Seconds and Milliseconds therefore cover the whole
                            // remainder, and ticks finer than a millisecond are dropped. Example:
                            // from 10:00 on one day to 08:00 two days later gives 1 day and 22
                            // hours, because adding 2 days lands at 10:00, past 08:00.
                            if (current.AddDays(days + 1) > date2)
                            {
                                current = current.AddDays(days);
                                var timespan = date2 - current;
                                span = new DateTimeSpan(
                                    years, months, days, timespan.Hours, timespan.Minutes, timespan.Seconds, timespan.Milliseconds);
                                phase = Phase.Done;
                            }
                            else
                            {
                                days++;
                            }
                            break;
                    }
                }

                return span;
            }
            #endregion
        }

        /// <summary>
        /// Four blocks of twelve numbers, one block for each of the prefixes BCY, SCY, BPY and SPY,
        /// with suffixes 1 to 12. Twelve per block matches the length CalcLeadTimeDemand reads,
        /// though nothing here ties the two together.
        /// </summary>
        public class ItemStatisticsList
        {
            public double BCYy1 { get; set; }
            public double BCYy2 { get; set; }
            public double BCYy3 { get; set; }
            public double BCYy4 { get; set; }
            public double BCYy5 { get; set; }
            public double BCYy6 { get; set; }
            public double BCYy7 { get; set; }
            public double BCYy8 { get; set; }
            public double BCYy9 { get; set; }
            public double BCYy10 { get; set; }
            public double BCYy11 { get; set; }
            public double BCYy12 { get; set; }

            public double SCYy1 { get; set; }
            public double SCYy2 { get; set; }
            public double SCYy3 { get; set; }
            public double SCYy4 { get; set; }
            public double SCYy5 { get; set; }
            public double SCYy6 { get; set; }
            public double SCYy7 { get; set; }
            public double SCYy8 { get; set; }
            public double SCYy9 { get; set; }
            public double SCYy10 { get; set; }
            public double SCYy11 { get; set; }
            public double SCYy12 { get; set; }

            public double BPYy1 { get; set; }
            public double BPYy2 { get; set; }
            public double BPYy3 { get; set; }
            public double BPYy4 { get; set; }
            public double BPYy5 { get; set; }
            public double BPYy6 { get; set; }
            public double BPYy7 { get; set; }
            public double BPYy8 { get; set; }
            public double BPYy9 { get; set; }
            public double BPYy10 { get; set; }
            public double BPYy11 { get; set; }
            public double BPYy12 { get; set; }

            public double SPYy1 { get; set; }
            public double SPYy2 { get; set; }
            public double SPYy3 { get; set; }
            public double SPYy4 { get; set; }
            public double SPYy5 { get; set; }
            public double SPYy6 { get; set; }
            public double SPYy7 { get; set; }
            public double SPYy8 { get; set; }
            public double SPYy9 { get; set; }
            public double SPYy10 { get; set; }
            public double SPYy11 { get; set; }
            public double SPYy12 { get; set; }
        }

        /// <summary>
        /// One chart point, made of a text argument and a numeric value.
        /// </summary>
        public class ChartDataPoint
        {
            public string Arg { get; set; }
            public double Value { get; set; }
        }

        /// <summary>
        /// One received line for an item's receipt history, with a flag recording whether the
        /// receipt was on consignment.
        /// </summary>
        public class ItemGRVHistory
        {
            public DateTime GRVDate { get; set; }
            public string GRVNo { get; set; }
            public string OrderNo { get; set; }
            public string Warehouse { get; set; }
            public double Qty { get; set; }
            public double Price { get; set; }
            public string Supplier { get; set; }
            public bool Consignment { get; set; }
        }

        /// <summary>
        /// PayDate is a non-nullable DateTime, so a row always carries some pay date. It is
        /// DateTime.MinValue unless whoever fills the row sets another value.
        /// </summary>
        public class ItemInvoiceHistory
        {
            public DateTime InvoiceDate { get; set; }
            public string InvoiceNo { get; set; }
            public string Warehouse { get; set; }
            public double Qty { get; set; }
            public double UnitPrice { get; set; }
            public string Customer { get; set; }
            public DateTime PayDate { get; set; }
            public string Receipt { get; set; }
        }

        /// <summary>
        /// InvoiceNo ties the credit back to the invoice it refers to.
        /// </summary>
        public class ItemCreditHistory
        {
            public DateTime CreditDate { get; set; }
            public string CreditNoteNo { get; set; }
            public string Warehouse { get; set; }
            public double Qty { get; set; }
            public double UnitPrice { get; set; }
            public string InvoiceNo { get; set; }
            public string Customer { get; set; }
        }

        /// <summary>
        /// Closed, Cancelled and Processed are independent flags, so any combination of them can
        /// appear.
        /// </summary>
        public class ItemCCVHistory
        {
            public DateTime CCVDate { get; set; }
            public string CCVNo { get; set; }
            public string GRVNo { get; set; }
            public string Supplier { get; set; }
            public string Warehouse { get; set; }
            public double Qty { get; set; }
            public double Total { get; set; }
            public bool Closed { get; set; }
            public bool Cancelled { get; set; }
            public bool Processed { get; set; }
        }

        /// <summary>
        /// The moved quantity is kept as two properties, OwnQty and ConsQty, rather than as one
        /// figure.
        /// </summary>
        public class ItemIBTHistory
        {
            public DateTime IBTDate { get; set; }
            public string IBTNo { get; set; }
            public string IBTTo { get; set; }
            public string AliasItemCode { get; set; }
            public string Warehouse { get; set; }
            public double OwnQty { get; set; }
            public double ConsQty { get; set; }

            public double Total { get; set; }

            public bool Processed { get; set; }
            public bool Cancelled { get; set; }
        }

        /// <summary>
        /// Audit row that stores the before and after values as text, whatever the type of the
        /// field that changed.
        /// </summary>
        public class ItemAuditTrail
        {
            public DateTime TrailDate { get; set; }
            public string Username { get; set; }
            public string ActionType { get; set; }
            public string ObjectType { get; set; }
            public string OldValue { get; set; }
            public string NewValue { get; set; }
            public string Reason { get; set; }
        }

        /// <summary>
        /// Unlike the other history rows, the date is a string and the amounts are float. Any
        /// ordering on AdjustDate therefore compares text, and the amounts carry single precision.
        /// </summary>
        public class ItemAdjustments
        {
            public string AdjustDate { get; set; }
            public string User { get; set; }
            public string Warehouse { get; set; }
            public string Reason { get; set; }
            public float Qty { get; set; }
            public float CostPrice { get; set; }
            public float SellingPrice { get; set; }
        }

        /// <summary>
        /// Cost and ExchRate are int while CurrentCost, NewCost and Perc are double. Assigning a
        /// fractional value to either int needs an explicit conversion, and that conversion loses
        /// the fraction.
        /// </summary>
        public class ItemCostingHistory
        {
            public DateTime Date { get; set; }
            public double CurrentCost { get;  set; }
            public double NewCost { get;  set; }
            public int Cost { get; set; }
            public int ExchRate { get; set; }
            public double Perc { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// One serial number per row, with its warehouse, alternate number, cost and receipt
        /// number. FARegID is an int, so it is 0 when never set.
        /// </summary>
        public class InvSerialNoList
        {
            public string Warehouse { get; set; }
            public string SerialNo { get; set; }
            public string AltSerNo { get; set; }
            public double CostPrice { get; set; }
            public string GRVNo { get; set; }
            public int FARegID { get; set; }
        }

        /// <summary>
        /// Required and Received are whole-unit ints. The five dates are non-nullable, so a stage
        /// that has not been reached still holds a date, DateTime.MinValue by default.
        /// </summary>
        public class ItemBackOrders
        {
            public string BOnumber { get; set; }
            public DateTime BODate { get; set; }
            public string CustNo { get; set; }
            public string CustName { get; set; }
            public int Required { get; set; }
            public int Received { get; set; }
            public string PONo { get; set; }
            public string GRVNo { get; set; }
            public string InvoiceNo { get; set; }
            public DateTime RequiredDate { get; set; }
            public DateTime OrderDate { get; set; }
            public DateTime ExpectedDate { get; set; }
            public DateTime GRVDate { get; set; }
            public DateTime DeliveredDate { get; set; }
        }

        public class SerialItemForSaleList
        {
            public string SerialNumber { get; set; }
            public string Partnumber { get; set; }
            public string ObjectType { get; set; }
            public bool TransStore { get; set; }
            public int FARegID { get; set; }
        }

        /// <summary>
        /// Per-warehouse quantities for one item. Select and Remove are plain settable flags with
        /// no logic behind them here.
        /// </summary>
        public class ItemInvWarehouse
        {
            public int ID { get; set; }
            public string Warehouse { get; set; }
            public double OnHandQty { get; set; }
            public double ConsOHqty { get; set; }
            public double OnOrderQty { get; set; }
            public bool Active { get; set; }
            public bool Select { get; set; }
            public bool Remove { get; set; }
        }

        /// <summary>
        /// Row for reconciling own and consignment stock in one warehouse. Transaction totals,
        /// on-hand figures, counted figures, variances and after-values sit side by side as
        /// independent properties, and none of them is computed from the others here.
        /// </summary>
        public class ConsignmentStockAdj
        {
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public double ConsGRVQty { get; set; }
            public double ConsInvQty { get; set; }
            public double ConsCreditQty { get; set; }
            public double ConsIBTQty { get; set; }
            public double ConsCCVQty { get; set; }
            public double InvoiceQty { get; set; }
            public double OwnQty { get; set; }
            public double ConsQty { get; set; }
            public double OwnOHQty { get; set; }
            public double ConsOHQty { get; set; }
            public double OwnCountQty { get; set; }
            public double ConsCountQty { get; set; }
            public double OwnVarQty { get; set; }
            public double ConsVarQty { get; set; }
            public double AfterOwn { get; set; }
            public double AfterCons { get; set; }
            public string Warehouse { get; set; }

            public double Units { get; set; }
        }

        /// <summary>
        /// Per-part totals of receipts, invoices and credits; ConsSUMAnalize below repeats these
        /// fields and adds Cost.
        /// </summary>
        public class ConsSUM
        {
            public string PartNumber { get; set; }
            public double GRVQty { get; set; }
            public double INVQty { get; set; }
            public double CredQty { get; set; }
        }

        /// <summary>
        /// Quantity and unit cost of one transaction.
        /// </summary>
        public class ConsData
        {
            public double TransQty { get; set; }
            public double UnitCostPrice { get; set; }
        }

        public class ConsSUMAnalize
        {
            public string PartNumber { get; set; }
            public double GRVQty { get; set; }
            public double INVQty { get; set; }
            public double CredQty { get; set; }
            public double Cost { get; set; }
        }

        /// <summary>
        /// Analysis row that places receipt, invoice and credit totals beside the actual and
        /// expected consignment on-hand figures, with cost and a cost variance. Every value is set
        /// by whoever fills the row.
        /// </summary>
        public class ConsignmentStockAnalize
        {
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public double ConsGRVQty { get; set; }
            public double ConsInvQty { get; set; }
            public double ConsCreditQty { get; set; }
            public double OwnOHQty { get; set; }
            public double ConsOHQty { get; set; }
            public double ExpectedConsOHQty { get; set; }
            public double Cost { get; set; }
            public double VarCost { get; set; }
        }

        /// <summary>
        /// One search-result row that combines codes, stock quantities, prices and classification.
        /// </summary>
        public class InventoryQuickFindList
        {
            public string PartNumber { get; set; }
            public string Description { get; set; }
            public string Barcode { get; set; }
            public double OnOrderQty { get; set; }
            public double OnHandQty{ get; set; }
            public double StandardCost { get; set; }
            public double UnitPrice { get; set; }
            public double LastReceivedCost { get; set; }
            public double SpecialPrice { get; set; }
            public double ConsOHQty { get; set; }
            public string Group { get; set; }
            public string Type { get; set; }
            public string Brand { get; set; }
        }

        /// <summary>
        /// One transaction of any kind, told apart by TransType, with three numbered quantity slots
        /// and the on-hand figures.
        /// </summary>
        public class ItemAnalysis
        {
            public string TransType { get; set; }
            public DateTime TransDate { get; set; }
            public string CustSuppNo { get; set; }
            public string TransNo { get; set; }
            public bool Consignment { get; set; }
            public string PartNumber { get; set; }
            public string Description { get; set; }
            public string Division { get; set; }
            public double Qty1 { get; set; }
            public double Qty2 { get; set; }
            public double Qty3 { get; set; }
            public double OHQty { get; set; }
            public double ConsOHQty { get; set; }
        }

        /// <summary>
        /// Places the current on-hand figures next to per-type totals, each split into own and
        /// consignment quantities, plus expected on-hand values. The property names keep the GVR
        /// spelling, and anything that binds by name must match it.
        /// </summary>
        public class ItemQtyAnalysis
        {
            public string PartNumber { get; set; }
            public string Barcode { get; set; }
            public string Description { get; set; }

            public double CurrentOHQty { get; set; }
            public double CurrentConsOHQty { get; set; }
            public double TotalGVRQty { get; set; }
            public double TotalGVRConsQty { get; set; }
            public double TotalCCVQty { get; set; }
            public double TotalCCVConsQty { get; set; }
            public double TotalIBTQty { get; set; }
            public double TotalIBTConsQty { get; set; }
            public double TotalInvoiceQty { get; set; }
            public double TotalInvoiceConsQty { get; set; }
            public double TotalCreditQty { get; set; }
            public double TotalCreditConsQty { get; set; }
            public double TotalAdjustQty { get; set; }
            public double TotalAdjustConsQty { get; set; }
            public double ExpectedOHQty { get; set; }
            public double ExpectedConsOHQty { get; set; }
            public double LastReceivedCost { get; set; }
            public double TotalCost { get; set; }
            public bool IsAlias { get; set; }
        }

        public class ImpData
        {
            public string Code { get; set; }
            public string CodeDescription { get; set; }
        }

        /// <summary>
        /// The quantities here are int, unlike the double quantities used by most other rows in
        /// this class.
        /// </summary>
        public class WHouseQty
        {
            public string WareH { get; set; }
            public int OHQty { get; set; }
            public int ConsOHQty { get; set; }
        }

        /// <summary>
        /// One alias of a master item, with its own barcode, colour, size, prices and stock.
        /// </summary>
        public class InventoryAliasList
        {
            public string MasterItemCode { get; set; }
            public string Description { get; set; }
            public string Alias { get; set; }
            public string AliasBarcode { get; set; }
            public string Colour { get; set; }
            public string Size { get; set; }
            public double Qty { get; set; }
            public double CurrentOnHand { get; set; }
            public double CurrentConsOnHand { get; set; }
            public double ASelling { get; set; }
            public double ACost { get; set; }
        }

        /// <summary>
        /// Row of per-item values for a receipt label: cost, markup, selling price, special price
        /// and tax, plus alias fields that point back to MasterItemCode.
        /// </summary>
        public class GRVLabelPrint
        {
            public string ItemCode { get; set; }
            public string Barcode { get; set; }
            public string Description { get; set; }
            public double Qty{ get; set; }
            public double OnHand { get; set; }
            public double Cost { get; set; }
            public double Markup { get; set; }
            public double SellingPrice { get; set; }
            public double SpecialPrice { get; set; }
            public double TAX { get; set; }
            public bool IsSerialItem { get; set; }
            public bool IsAlias { get; set; }
            public string MasterItemCode { get; set; }
            public string Colour { get; set; }
            public string Size { get; set; }
        }

        /// <summary>
        /// Maps a supplier-side item to a local one, keeping the supplier and local code and
        /// barcode side by side. ItemMatched, AliasItemLocal and ItemFound are plain flags for the
        /// match outcome.
        /// </summary>
        public class IBTToPO
        {
            public string SuppItemCode { get; set; }
            public string LocalItemCode { get; set; }
            public string SuppBarcode { get; set; }
            public string LocalBarcode { get; set; }
            public string Description { get; set; }
            public double Qty { get; set; }
            public double Cost { get; set; }
            public double TAX { get; set; }
            public string Warehouse { get; set; }
            public string InvGroup { get; set; }
            public string InvType { get; set; }
            public string InvBrand { get; set; }
            public bool IsSerialItem { get; set; }
            public bool IsAlias { get; set; }
            public bool LocalIsAlias { get; set; }
            public string Colour { get; set; }
            public string Size { get; set; }
            public string AliasItemcode { get; set; }
            public string AliasBarcode { get; set; }
            public double AliasCost { get; set; }
            public bool ItemMatched { get; set; }
            public bool AliasItemLocal { get; set; }
            public bool ItemFound { get; set; }
        }

        /// <summary>
        /// Same layout as ItemQtyAnalysis with cost fields added: current LRC and selling price,
        /// AvgCost, on-hand variances, LRCAdjust and GPPerc.
        /// </summary>
        public class ItemQtyCostAnalysis
        {
            public string PartNumber { get; set; }
            public string Description { get; set; }

            public double CurrentOHQty { get; set; }
            public double CurrentConsOHQty { get; set; }
            public double CurrentLRC { get; set; }
            public double CurrentSelling { get; set; }
            public double TotalGVRQty { get; set; }
            public double TotalGVRConsQty { get; set; }
            public double AvgCost { get; set; }
            public double TotalCCVQty { get; set; }
            public double TotalCCVConsQty { get; set; }
            public double TotalIBTQty { get; set; }
            public double TotalIBTConsQty { get; set; }
            public double TotalInvoiceQty { get; set; }
            public double TotalInvoiceConsQty { get; set; }
            public double TotalCreditQty { get; set; }
            public double TotalCreditConsQty { get; set; }
            public double ExpectedOHQty { get; set; }
            public double ExpectedConsOHQty { get; set; }
            public double VarOHQty { get; set; }
            public double VarConsOHQty { get; set; }
            public double LRCAdjust { get; set; }
            public double GPPerc { get; set; }
        }

        public partial class AliasItemList
        {
            /// <summary>
            /// One master item with its own on-hand figures, the number of its aliases in
            /// AliasItemCount and a stock figure for them in AliasOH.
            /// </summary>
            public string PartNumber { get; set; }
            public string Description { get; set; }

            public double CurrentOHQty { get; set; }
            public double CurrentConsOHQty { get; set; }

            public double AliasItemCount { get; set; }
            public double AliasOH { get; set; }
        }
    }
}
