/*
 * Reads and writes monthly sales figures that are kept per item and warehouse, and turns a
 * transaction date into the period slot those figures are stored in. GetFinancialPeriod reads the
 * start of the current financial year from the Parameters table and maps a date to a signed index:
 * positive numbers for this year's months and negative numbers for last year's. That index then
 * picks one of twelve This or Last columns on an InventoryWarehouse row. The Sales columns are
 * read by GetCurrentSalesPeriodValue and written by UpdateSalesPeriodValue, and the QtySell
 * columns are written by UpdateQtySellPeriodValue. Each method opens and disposes its own data
 * context, so no state carries over between calls.
 */
using System;
using System.Linq;

namespace MiraLin
{
    public partial class Inventories
    {
        /// <summary>
        /// GetInventoryWarehouse
        /// Retrieve the warehouse of an item in InventoryWarehouse table
        /// </summary>
        /// <param name="ItemCode"></param>
        /// <returns></returns>
        public static string GetItemWH(string ItemCode)
        {
            string recValue = "";
            // A fresh context is used for this one lookup and is disposed as soon as the query has
            // run; FirstOrDefault runs the query at once, so the string is already fetched when
            // the context closes.
            using (MelvinixDataLib.MelvinixDataContext dc = new MelvinixDataLib.MelvinixDataContext())
            {

                // The match is on part number only and no order is given, so for an item held in
                // several warehouses the result is whichever matching row the database yields
                // first. With no match, FirstOrDefault leaves recValue null.
                recValue = (from T in dc.InventoryWarehouses
                            where T.PartNumber == ItemCode
                            select T.WareHouse).FirstOrDefault();
            }
            return recValue;
        }

        /// <summary>
        /// GetFirstFinancialPeriodLast
        /// Get the first day of the last financial period in DateTime format
        /// </summary>
        /// <returns></returns>
        public static DateTime GetFirstFinancialPeriodLast()
        {
            // This is the fallback result: if the query below throws, the current date and time
            // are returned unchanged.
            DateTime FirstDay = DateTime.Now;

            // Get the first day of the last financial period from Parameter table
            try
            {
                using (MelvinixDataLib.MelvinixDataContext dc = new MelvinixDataLib.MelvinixDataContext())
                {
                    // Single needs the Parameters table to hold exactly one row, and the cast to
                    // DateTime throws when PerStartLast01 is null. Either failure lands in the
                    // empty catch, so the caller gets the current time rather than an exception.
                    FirstDay = dc.Parameters.Select(T => (DateTime)T.PerStartLast01).Single();
                }
            }
            catch (Exception ex)
            {
            }

            return FirstDay;
        }

        /// <summary>
        /// This is a new GetFinancialPeriod to calculate the transdate financial period
        /// in terms of +/- based on today, so that the sales can be updated properly and
        /// inventory fast/slow moving can use the dates as this years
        /// </summary>
        /// <param name="_TransDate"></param>
        /// <returns></returns>
        public static int GetFinancialPeriod(DateTime _TransDate)
        {
            // The catch below is empty, so any failure inside the try returns this value of 1, the
            // same result as a transaction in period 1.
            int period = 1;

            try
            {
                DateTime dt = _TransDate;
                // If the Parameters read fails, this returns the current time, and the branches
                // below then treat today as the start of the financial year.
                DateTime FirstD = GetFirstFinancialPeriodThis();
                DateTime LastD = GetTheLastDayOfMonth(FirstD);

                // Get this financial period from today
                //
                // format the dates so the month selection will be equal to 1st day
                //
                DateTime nowfPeriod = GetFirstDayOfMonth(DateTime.Now);              // first day of this month
                // The chained assignment also resets dt, so both dates compared below fall on the
                // 1st and only their month and year affect the difference.
                DateTime fPeriod = dt = GetFirstDayOfMonth(dt);                     // first day of selected month
                DateTime todayFinPeriod = FirstD;         // first day of this financial period

                // This is the span from the start of this financial year to now. The else branch
                // uses its month count to find where last year's months sit relative to the
                // current month.
                DateTimeSpan difromtoday = DateTimeSpan.CompareDates(DateTime.Now, todayFinPeriod);
                // Only the Months part of the span is read here; it is the offset used in the
                // negative-period formula.
                int monthfrntoday = difromtoday.Months;

                // calculate the different between this month and transdate month
                DateTimeSpan difference = DateTimeSpan.CompareDates(nowfPeriod, fPeriod);
                int years = difference.Years;
                // Whole years are folded into months, so a gap reported as 1 year and 2 months
                // counts as 14.
                int months = difference.Months + (years * 12);
                int days = difference.Days;

                // A date on or after the start of this financial year gets a positive index; an
                // earlier date gets a negative one. For the earlier case, take monthfrntoday as 3.
                // Then months 14 gives (12 - (14 - 4)) * -1 = -2, months 15 gives -1, and any
                // months above 15 is held at -1 by the bound test.
                if (_TransDate >= FirstD)
                {

                    // current financial period
                    DateTime lastDay = GetTheLastDayOfMonth(_TransDate);
                    // Moving to the first day of the following month makes the span include the
                    // transaction's own month. With a period start of 1 July and a transaction on
                    // 15 September, the span runs from 1 July to 1 October, so a month count of 3
                    // gives period 3.
                    DateTimeSpan difference1 = DateTimeSpan.CompareDates(lastDay.AddDays(1), todayFinPeriod);
                    int months1 = difference1.Months;

                    period = months1;
                }
                else
                {
                    // A transaction earlier than the first month of last year's period falls back to
                    // period -1 rather than to an index below -12.
                    if (months > monthfrntoday + 12)
                        period = -1;
                    else
                        period = ((12 - (months - (monthfrntoday + 1))) * -1);
                }
            }
            catch (Exception ex)
            {
            }

            // The switches in the read and update methods below accept only -12 to -1 and 1 to 12.
            // Any other value, including 0, selects no column there.
            return period;
        }

        /// <summary>
        /// GetFirstFinancialPeriodThis
        /// Get the first day of the current financial period in DateTime format
        /// </summary>
        /// <returns></returns>
        public static DateTime GetFirstFinancialPeriodThis()
        {
            // As in the last-period lookup, the current time is the result whenever the query
            // fails.
            DateTime FirstDay = DateTime.Now;

            // Get the first day of this financial period from Parameter table
            try
            {
                using (MelvinixDataLib.MelvinixDataContext dc = new MelvinixDataLib.MelvinixDataContext())
                {
                    // This reads PerStartThis01 instead of PerStartLast01. It follows the same
                    // exactly-one-row and non-null rules, and failures are swallowed by the empty
                    // catch, so GetFinancialPeriod may run against today's date as the year start.
                    FirstDay = dc.Parameters.Select(param => (DateTime)param.PerStartThis01).Single();
                }
            }
            catch (Exception ex)
            {
            }

            return FirstDay;
        }

        /// <summary>
        /// GetFirstDayOfMonth
        /// Get the first day of this Month
        /// </summary>
        /// <param name="givenDate"></param>
        /// <returns></returns>
        public static DateTime GetFirstDayOfMonth(DateTime givenDate)
        {
            // The new value is built at midnight, so the time of day is dropped and any two dates
            // in the same month give the same result.
            return new DateTime(givenDate.Year, givenDate.Month, 1);
        }

        /// <summary>
        /// GetTheLastDayOfMonth
        /// Get the last day of this Month
        /// </summary>
        /// <param name="givenDate"></param>
        /// <returns></returns>
        static public DateTime GetTheLastDayOfMonth(DateTime givenDate)
        {
            // Example: 15 February 2024 gives 1 February, then 1 March, then one day less, which
            // is 29 February. Stepping back from the next month's first day lets the calendar
            // handle month lengths and leap years.
            DateTime firstDayOfTheMonth = GetFirstDayOfMonth(givenDate);

            // Return last day of month:
            firstDayOfTheMonth = firstDayOfTheMonth.AddMonths(1);
            // The result is at midnight, so a time later in the day on that last date compares as
            // greater than it.
            return firstDayOfTheMonth.Subtract(new TimeSpan(1, 0, 0, 0));
        }

        /// <summary>
        /// UpdateQtySellPeriodValue
        /// Update the quanity sell by period selected
        /// </summary>
        /// <param name="ItemCode"></param>
        /// <param name="WareHouse"></param>
        /// <param name="Period"></param>
        /// <param name="Amount"></param>
        public static void UpdateQtySellPeriodValue(string ItemCode, string WareHouse, int Period, double Amount)
        {
            try
            {
                // The row is loaded and tracked by this context, so the single property set in the
                // matching case is the change SubmitChanges writes back. FirstOrDefault does not
                // throw on duplicate rows; only the first match is changed.
                using (MelvinixDataLib.MelvinixDataContext dc = new MelvinixDataLib.MelvinixDataContext())
                {
                    // When no row matches the item and warehouse, recInvWH is null and the first
                    // assignment throws. The catch below passes it on, so nothing is written
                    // and the caller is told.
                    MelvinixDataLib.InventoryWarehouse recInvWH = dc.InventoryWarehouses.Where(x => x.PartNumber == ItemCode && x.WareHouse == WareHouse).FirstOrDefault();

                    // Period -n writes QtySellLast0n or QtySellLastn, and +n writes the matching
                    // QtySellThis column, for n from 1 to 12. A Period outside those values
                    // matches no case and returns without writing. If the row was also missing, no
                    // exception is raised, because the null row is never touched.
                    switch (Period)
                    {
                        case -1:
                            recInvWH.QtySellLast01 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -2:
                            recInvWH.QtySellLast02 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -3:
                            recInvWH.QtySellLast03 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -4:
                            recInvWH.QtySellLast04 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -5:
                            recInvWH.QtySellLast05 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -6:
                            recInvWH.QtySellLast06 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -7:
                            recInvWH.QtySellLast07 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -8:
                            recInvWH.QtySellLast08 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -9:
                            recInvWH.QtySellLast09 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -10:
                            recInvWH.QtySellLast10 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -11:
                            recInvWH.QtySellLast11 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -12:
                            recInvWH.QtySellLast12 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 1:
                            recInvWH.QtySellThis01 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 2:
                            recInvWH.QtySellThis02 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 3:
                            recInvWH.QtySellThis03 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 4:
                            recInvWH.QtySellThis04 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 5:
                            recInvWH.QtySellThis05 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 6:
                            recInvWH.QtySellThis06 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 7:
                            recInvWH.QtySellThis07 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 8:
                            recInvWH.QtySellThis08 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 9:
                            recInvWH.QtySellThis09 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 10:
                            recInvWH.QtySellThis10 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 11:
                            recInvWH.QtySellThis11 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 12:
                            recInvWH.QtySellThis12 = Amount;
                            dc.SubmitChanges();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // A bare throw rethrows with the original stack trace, so lookup and save failures
                // reach the caller as they were raised.
                throw;
            }
        }

        /// <summary>
        /// GetCurrentSalesPeriodValue
        /// Retrieve back the value of a particular period based on number.
        /// </summary>
        /// <param name="ItemCode"></param>
        /// <param name="WareHouse"></param>
        /// <param name="Period"></param>
        /// <returns></returns>
        public static double GetCurrentSalesPeriodValue(string ItemCode, string WareHouse, int Period)
        {
            // This 0 is what the caller gets for a Period outside the switch and for any failure,
            // because the catch below is empty.
            double CurrentValue = 0;

            try
            {
                using (MelvinixDataLib.MelvinixDataContext dc = new MelvinixDataLib.MelvinixDataContext())
                {
                    // Each case runs its own query for the item and warehouse and reads a Sales
                    // column, not the QtySell columns. Single throws when no row or more than one
                    // row matches, and the double cast throws when the column is null. All of
                    // these end in the empty catch and leave CurrentValue at 0.
                    switch (Period)
                    {
                        case -1:
                            // Example: Period -1 reads SalesLast01 and Period 1 reads SalesThis01.
                            // The number's sign picks the year group and its size picks the
                            // column.
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast01).Single();
                            break;
                        case -2:
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast02).Single();
                            break;
                        case -3:
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast03).Single();
                            break;
                        case -4:
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast04).Single();
                            break;
                        case -5:
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast05).Single();
                            break;
                        case -6:
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast06).Single();
                            break;
                        case -7:
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast07).Single();
                            break;
                        case -8:
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast08).Single();
                            break;
                        case -9:
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast09).Single();
                            break;
                        case -10:
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast10).Single();
                            break;
                        case -11:
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast11).Single();
                            break;
                        case -12:
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast12).Single();
                            break;
                        case 1:
                            // The positive cases read the SalesThis columns with the same
                            // numbering that UpdateSalesPeriodValue uses to write them.
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis01).Single();
                            break;
                        case 2:
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis02).Single();
                            break;
                        case 3:
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis03).Single();
                            break;
                        case 4:
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis04).Single();
                            break;
                        case 5:
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis05).Single();
                            break;
                        case 6:
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis06).Single();
                            break;
                        case 7:
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis07).Single();
                            break;
                        case 8:
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis08).Single();
                            break;
                        case 9:
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis09).Single();
                            break;
                        case 10:
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis10).Single();
                            break;
                        case 11:
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis11).Single();
                            break;
                        case 12:
                            CurrentValue = dc.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis12).Single();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
            }

            // A return of 0 can mean a stored zero, a missing or duplicated row, a null column, or
            // an unmatched Period. The caller cannot tell these cases apart from the value alone.
            return CurrentValue;
        }

        /// <summary>
        /// UpdateSalesPeriodValue
        /// Update the sales period value based on parameter set
        /// </summary>
        /// <param name="ItemCode"></param>
        /// <param name="WareHouse"></param>
        /// <param name="Period"></param>
        /// <param name="Amount"></param>
        public static void UpdateSalesPeriodValue(string ItemCode, string WareHouse, int Period, double Amount)
        {
            try
            {
                using (MelvinixDataLib.MelvinixDataContext dc = new MelvinixDataLib.MelvinixDataContext())
                {
                    // When no row matches, recInvWH is null and the assignment throws inside the
                    // try. Nothing is saved and the exception reaches the caller.
                    MelvinixDataLib.InventoryWarehouse recInvWH = dc.InventoryWarehouses.Where(x => x.PartNumber == ItemCode && x.WareHouse == WareHouse).FirstOrDefault();

                    // The period-to-column mapping is the same as in GetCurrentSalesPeriodValue,
                    // so a value written here for a period is what that method returns for the
                    // same number. Duplicate rows behave differently: here the first match is
                    // updated, while the reader's Single fails and it returns 0.
                    switch (Period)
                    {
                        case -1:
                            recInvWH.SalesLast01 = Amount;
                            // SubmitChanges is called only inside a matching case. For an
                            // unmatched Period the context is disposed with nothing to save.
                            dc.SubmitChanges();
                            break;
                        case -2:
                            recInvWH.SalesLast02 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -3:
                            recInvWH.SalesLast03 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -4:
                            recInvWH.SalesLast04 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -5:
                            recInvWH.SalesLast05 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -6:
                            recInvWH.SalesLast06 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -7:
                            recInvWH.SalesLast07 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -8:
                            recInvWH.SalesLast08 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -9:
                            recInvWH.SalesLast09 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -10:
                            recInvWH.SalesLast10 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -11:
                            recInvWH.SalesLast11 = Amount;
                            dc.SubmitChanges();
                            break;
                        case -12:
                            recInvWH.SalesLast12 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 1:
                            // The positive cases write this financial year's SalesThis columns,
                            // one per month index from GetFinancialPeriod's positive range.
                            recInvWH.SalesThis01 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 2:
                            recInvWH.SalesThis02 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 3:
                            recInvWH.SalesThis03 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 4:
                            recInvWH.SalesThis04 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 5:
                            recInvWH.SalesThis05 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 6:
                            recInvWH.SalesThis06 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 7:
                            recInvWH.SalesThis07 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 8:
                            recInvWH.SalesThis08 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 9:
                            recInvWH.SalesThis09 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 10:
                            recInvWH.SalesThis10 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 11:
                            recInvWH.SalesThis11 = Amount;
                            dc.SubmitChanges();
                            break;
                        case 12:
                            recInvWH.SalesThis12 = Amount;
                            dc.SubmitChanges();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures propagate to the caller here, unlike GetCurrentSalesPeriodValue, which
                // returns 0 on any error.
                throw;
            }
        }
    }
}
