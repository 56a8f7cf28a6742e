/*
 * Provides date and statistics helpers: month bounds, a sample standard deviation, normal-curve
 * functions, a calendar-aware span between two dates, business-day and week counts, an age string
 * and a SQL-style date difference. The methods are static and keep no shared state. The only calls
 * between them are GetTheLastDayOfMonth using GetFirstDayOfMonth, the normal-curve helpers using
 * the one-argument NormInv, and CalculateBDay and DateDiff using GetWeeks. All date work is plain
 * DateTime arithmetic on the values given, with no time zone conversion.
 */
using System;
using System.Windows.Forms;

namespace MiraLin
{
    public static class clsGeneral
    {

        /// <summary>
        /// Keeps year and month and drops day and time of day, so day 17 at 15:30 gives day 1 of
        /// the same month at midnight.
        /// </summary>
        public static DateTime GetFirstDayOfMonth(DateTime givenDate)
        {
            return new DateTime(givenDate.Year, givenDate.Month, 1);
        }

        /// <summary>
        /// Moves to the first of the next month and steps back one day, so every month length works
        /// alike and December rolls through the next January. A leap-year February gives day 29,
        /// and the time of day is always dropped.
        /// </summary>
        public static DateTime GetTheLastDayOfMonth(DateTime givenDate)
        {
            var toReturn = GetFirstDayOfMonth(givenDate);
            toReturn = toReturn.AddMonths(1);
            return toReturn.Subtract(new TimeSpan(1,0,0,0));
        }

        /// <summary>
        /// One pass gathers the sum and the sum of squares, then returns sqrt((Σx² − (Σx)²/n)/(n −
        /// 1)). For 2,4,4,4,5,5,7,9 the sums are 40 and 232, so (232 − 200)/7 ≈ 4.571 and the
        /// result is ≈ 2.138. An empty array, or one with a single value, divides by zero and
        /// returns NaN.
        /// </summary>
        public static double StandardDeviation(double[] data)
        {
            double dfResult = 0;
            double dfSum = 0;
            double dfSumOfSquare = 0;
            //Calculate Sum and Sum of squares
            for (int i = 0; i < data.Length; i++)
            {
                double Number = data[i];
                dfSum += Number;
                dfSumOfSquare += (Number * Number);
            }

            // Calculate sample standard deviation

            dfResult = System.Math.Sqrt((dfSumOfSquare - (((dfSum * dfSum)) / data.Length)) * (1.0 / (data.Length - 1)));

            return dfResult;
        }

        public partial class NormalDistributionConfidenceCalculator
        {
            /// <summary>
            /// Bisects the interval 0 to 1 for the point where NormInv crosses the target value,
            /// relying on NormInv never decreasing there. The bracket is halved ten times, since
            /// the width must fall to 0.001 or below and 2^−10 ≈ 0.00098. A target above every
            /// NormInv value drives the result toward 1, and one below every value drives it toward
            /// 0.
            /// </summary>
            public static double InverseNormalDistribution(double probability, double min, double max)
            {
                double lower = 0.0;
                double mid = 0.0;
                double upper = 1.0;
                double acceptable = Math.Pow(10, -3);

                while ((upper - lower) > acceptable)
                {
                    mid = (lower + upper) / 2.0;

                    if (NormInv(mid) > probability)
                    {
                        upper = mid;
                    }
                    else
                    {
                        lower = mid;
                    }
                }

                // Only when both bounds are positive is the 0..1 point mapped linearly onto
                // min..max, so 0.25 with min 10 and max 30 gives 15; otherwise the 0..1 value is
                // returned as is.
                if (max > 0 && min > 0)
                {
                    mid = (mid) * (max - min) + min;
                }

                return mid;
            }

        /// <summary>
        /// Standardises x to z = (x − mean)/sigma and evaluates a rational approximation in one of
        /// three ranges of |z|. At the mean the result is exactly 0.5; values below the mean give a
        /// lower-tail value, and values above give 1 minus that tail.
        /// </summary>
        public static double NormalDistribution(double x, double mean, double sigma)
        {
            int i;
            double b, bb, p, q, y, pdf;

            double x1 = (x - mean) / sigma;
            double ZABS = Math.Abs(x1);

            double[] p1 = {  
                         2.2352520354606837,
                         161.02823106855587,
                         1067.6894854603709,
                         18154.98125334356,
                         0.06568233791820745
                     };

            double[] q1 = {
                         47.202581904688245,
                         976.0985517377767,
                         10260.932208618979,
                         45507.78933502673
                     };
            double[] p2 = {
                         0.39894151208813466,
                         8.883149794388377,
                         93.50665613217785,
                         597.2702763948002,
                         2494.5375852903726,
                         6848.190450536283,
                         11602.65143764735,
                         9842.714838383978,
                         1.0765576773720192e-8
                     };

            double[] q2 = {
                         22.266688044328117,
                         235.387901782625,
                         1519.3775994075547,
                         6485.558298266761,
                         18615.571640885097,
                         34900.95272114598,
                         38912.00328609327,
                         19685.429676859992
                     };


            double[] p3 = {
                         0.215898534057957,
                         0.12740116116024736,
                         0.022235277870649807,
                         0.0014216191932278934,
                         2.9112874951168793e-05,
                         0.023073441764940174
                     };
            double[] q3 = {
                         1.284260096144911,
                         0.4682382124808651,
                         0.06598813786892856,
                         0.0037823963320275824,
                         7.297515550839662e-05
                     };

            if (ZABS <= 0.66291)
            {
                // |X| <= 0.66291

                bb = 0.0;
                if (ZABS > double.Epsilon) bb = x1 * x1;

                // Horner evaluation of the p1 and q1 polynomials in z²; the result is 0.5 plus z
                // times their ratio, which is odd in z, so inputs z and −z give results summing to
                // 1.
                y = p1[4] * bb;
                q = bb;
                for (i = 0; i < 3; ++i)
                {
                    y = (y + p1[i]) * bb;
                    q = (q + q1[i]) * bb;
                }
                pdf = x1 * (y + p1[3]) / (q + q1[3]);
                pdf = (0.5 + pdf);

            }
            else
            {

                // Middle range: the ratio of the p2 and q2 polynomials in |z| is multiplied by
                // exp(−z²/2) to give the lower tail, which is replaced by 1 minus itself for
                // positive z.
                if (ZABS <= 5.656854248)
                {
                    // |X| <= 5.6568542

                    y = p2[8] * ZABS;
                    q = ZABS;
                    for (i = 0; i < 7; ++i)
                    {
                        y = (y + p2[i]) * ZABS;
                        q = (q + q2[i]) * ZABS;
                    }
                    pdf = (y + p2[7]) / (q + q2[7]);
                    // b is |z| rounded down to a multiple of 1/1.6, and b² + (|z| − b)(|z| + b)
                    // equals z², so the two Exp factors together make exp(−z²/2). For |z| = 1: b =
                    // 0.625, b² = 0.390625 and bb = 0.609375, which sum to 1.
                    b = Math.Floor(ZABS * 1.6) / 1.6;
                    bb = (ZABS - b) * (ZABS + b);
                    pdf = Math.Exp(-(b * b * 0.5)) * Math.Exp(-(bb * 0.5)) * pdf;
                    p = 1.0 - pdf;
                    if (x1 > 0.0) pdf = p;

                }
                else
                {

                    // |X| > 5.6568542
                    b = 1.0 / (x1 * x1);
                    // Outer range: the polynomials are in 1/z², the result is divided by |z|, and
                    // the same exp(−z²/2) split is applied, here rounding the signed z, which
                    // still gives b² + bb = z².
                    y = p3[5] * b;
                    q = b;
                    for (i = 0; i < 4; ++i)
                    {
                        y = (y + p3[i]) * b;
                        q = (q + q3[i]) * b;
                    }
                    pdf = b * (y + p3[4]) / (q + q3[4]);
                    pdf = (0.3989422804014327 - pdf) / ZABS;
                    b = Math.Floor(x1 * 1.6) / 1.6;
                    bb = (x1 - b) * (x1 + b);
                    pdf = Math.Exp(-(b * b * 0.5)) * Math.Exp(-(bb * 0.5)) * pdf;
                    p = 1.0 - pdf;
                    if (x1 > 0.0) pdf = p;
                }
            }
            if (pdf < double.Epsilon) pdf = 0.0;

            return pdf; /* final result */

        }

            /// <summary>
            /// Piecewise rational approximation: one formula in p − 0.5 covers the central band,
            /// and one in sqrt(−2 ln p) covers the low tail. The high tail mirrors the low tail
            /// using 1 − p and a sign flip, so inputs p and 1 − p give results that are negatives
            /// of each other. A NaN input fails every test and returns 0.
            /// </summary>
            public static double NormInv(double probability)
            {
                double z;
                double ret = 0;

                // Inputs at or beyond 0 and 1 are clamped to the band edges, so the logarithms
                // never see 0 and the low-tail branch runs only for 0 < p < 0.02425.
                if (probability <= 0) probability = 0.02425;
                if (probability >= 1) probability = 0.97575;

                if (probability < 0.02425)
                {
                    z = Math.Sqrt(-2.0 * Math.Log(probability));
                    ret = ((((((-0.00778489400243029 * z + -0.322396458041136) * z + -2.40075827716184) * z + -2.54973253934373) * z + 4.37466414146497) * z + 2.93816398269878) / (((((0.00778469570904146 * z + 0.32246712907004) * z + 2.445134137143) * z + 3.75440866190742) * z + 1.0)));
                }
                else
                {
                    if (probability <= 0.97575)
                    {
                        z = probability - 0.5;
                        double r = z * z;
                        ret = (((((((-39.6968302866538 * r + 220.946098424521) * r + -275.928510446969) * r + 138.357751867269) * r + -30.6647980661472) * r + 2.50662827745924) * z) / (((((((-54.4760987982241 * r + 161.585836858041) * r + -155.698979859887) * r + 66.8013118877197) * r + -13.2806815528857) * r + 1.0))));
                    }
                    else
                    {
                        if (probability < 1)
                        {
                            z = Math.Sqrt(-2.0 * Math.Log(1.0 - probability));
                            ret = -(((((((-0.00778489400243029 * z + -0.322396458041136) * z + -2.40075827716184) * z + -2.54973253934373) * z + 4.37466414146497) * z + 2.93816398269878)) / ((((((0.00778469570904146 * z + 0.32246712907004) * z + 2.445134137143) * z + 3.75440866190742) * z + 1.0))));
                        }
                    }
                }

                return ret;
            }

            /// <summary>
            /// Shifts and scales the standard result to mean + sigma·z; for example, z = 1 with
            /// mean 50 and sigma 10 gives 60.
            /// </summary>
            public static double NormInv(double probability, double mean, double sigma)
            {
                double x1 = NormInv(probability);
                return (((sigma * x1) + mean));
            }
        }


        /// <summary>
        /// Immutable result of CompareDates; the default value with every field zero is also what
        /// two equal dates produce.
        /// </summary>
        public struct DateTimeSpan
        {
            private readonly int years;
            private readonly int months;
            private readonly int days;
            private readonly int hours;
            private readonly int minutes;
            private readonly int seconds;
            private readonly int milliseconds;

            public DateTimeSpan(int years, int months, int days, int hours,
             int minutes, int seconds, int milliseconds)
            {
                this.years = years;
                this.months = months;
                this.days = days;
                this.hours = hours;
                this.minutes = minutes;
                this.seconds = seconds;
                this.milliseconds = milliseconds;
            }

            public int Years { get { return years; } }
            public int Months { get { return months; } }
            public int Days { get { return days; } }
            public int Hours { get { return hours; } }
            public int Minutes { get { return minutes; } }
            public int Seconds { get { return seconds; } }
            public int Milliseconds { get { return milliseconds; } }

            /// <summary>
            /// Drives CompareDates through years, then months, then days, then Done; each stage
            /// starts only after the previous count is fixed.
            /// </summary>
            enum Phase { Years, Months, Days, Done }


            /// <summary>
            /// Swaps the arguments if needed, so no component is negative. Whole years are counted
            /// from the earlier date, then whole months from the date reached, then whole days, and
            /// the remainder fills hours to milliseconds. For example, 10:00 on the 15th of month 1
            /// to 12:30 on the 20th of month 3 of the next year gives 1 year, 2 months, 5 days, 2
            /// hours and 30 minutes.
            /// </summary>
            public static DateTimeSpan CompareDates(DateTime date1, DateTime date2)
            {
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
                DateTimeSpan span = new DateTimeSpan();

                while (phase != Phase.Done)
                {
                    switch (phase)
                    {
                        case Phase.Years:
                            // Each test adds the next count to the fixed stage start rather than
                            // stepping current, and current moves only once, when the stage ends.
                            // AddMonths clamps to month end, so from the 31st a one-month step
                            // lands on the last day of a shorter month.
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
                            if (current.AddDays(days + 1) > date2)
                            {
                                current = current.AddDays(days);
                                // Less than one day remains at this point, so the Hours to
                                // Milliseconds components carry the whole remainder.
                                var timespan = date2 - current;
                                span = new DateTimeSpan(years, months, days, timespan.Hours, timespan.Minutes, timespan.Seconds, timespan.Milliseconds);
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
        }

        public partial class YearsMonths
        {
            public int TotalMonths { get; set; }
            public int Years { get; set; }
            public int Months { get; set; }
        }
        public sealed partial class CBusinessDay
        {
            /// <summary>
            /// The result is iWeeks × NoOfDayWeek plus partial counts for the first and last week,
            /// where iWeeks is GetWeeks minus one and DayOfWeek runs from Sunday 0 to Saturday 6.
            /// NoOfDayWeek 5 adjusts the partial counts for Saturday; every other value uses 7 −
            /// start weekday and end weekday − 1.
            /// </summary>
            public static double CalculateBDay(DateTime startDate, DateTime EndDate, int NoOfDayWeek, int DayType)
            {
                //this function determines the difference between two 
                //dates without including weekends
                //input: start date and end date
                //output: double representing the >"business" days between the two dates
                double iWeeks, iDateDiff, iWeekDay1, iWeekDay2;

                //get the difference between the two dates in 24hr periods
                //and the number of weeks difference & round down
                TimeSpan tsdiff = EndDate - startDate;
                iDateDiff = tsdiff.Days;
                iWeeks = GetWeeks(startDate, EndDate) - 1;

                iDateDiff = (iWeeks) * NoOfDayWeek;

                //if NoOfDayWeek 5 then Sunday and Saturday exclude

                if (NoOfDayWeek == 5)//Exclude Saturday
                {
                    if (startDate.DayOfWeek == DayOfWeek.Saturday) iWeekDay1 = 7 - (int)startDate.DayOfWeek;
                    else iWeekDay1 = 7 - (int)startDate.DayOfWeek - 1;
                }
                else
                {
                    iWeekDay1 = 7 - (int)startDate.DayOfWeek;
                }

                if (NoOfDayWeek == 5)//Exclude Saturday
                {
                    if (EndDate.DayOfWeek == DayOfWeek.Saturday) iWeekDay2 = (int)EndDate.DayOfWeek - 2;
                    else iWeekDay2 = (int)EndDate.DayOfWeek - 1;
                }
                else
                {
                    iWeekDay2 = (int)EndDate.DayOfWeek - 1;
                }

                //initialize the result
                iDateDiff = iDateDiff + iWeekDay1 + iWeekDay2;

                // From a Monday to the Friday 11 days later, GetWeeks gives 1, so iWeeks is 0.
                // iWeekDay1 is 7 − 1 − 1 = 5 and iWeekDay2 is 5 − 1 = 4, so DayType 0 returns 9
                // and any other DayType returns 11 − 9 = 2.
                if (DayType == 0)// Weekdays
                    return iDateDiff;
                else // Extra Saturday and Sunday
                    return (tsdiff.Days - iDateDiff);
            } //end function CalculateBDay


            /*
	Parameters: birth date, on date
	Return: age in years, months, days
*/
            public static string Age(DateTime DOB, DateTime OnDate)
            {
                //date
                int DOBMonth = DOB.Month;
                int OnDateMonth = OnDate.Month;
                int DOBYear = DOB.Year;
                int OnDateYear = OnDate.Year;
                double AgeMonths = 0;
                double AgeYears = 0;

                // A year counts only once DOB's month and day are reached in OnDate's year; a DOB
                // later than OnDate gives a negative year count.
                if (OnDateMonth < DOBMonth || (OnDateMonth == DOBMonth && OnDate.Day < DOB.Day))
                {// before birthday in the year
                    AgeYears = OnDateYear - DOBYear - 1;
                }
                else
                {// after birthday in the year
                    AgeYears = OnDateYear - DOBYear;
                }

                //Now calculate the Accurate Month Age

                if (OnDateMonth >= DOBMonth)
                {// does include birthdate

                    // If the day of the month has not come round yet, the month count drops by
                    // one, and in the birthday month itself it wraps to 11.
                    AgeMonths = OnDateMonth - DOBMonth;
                    if (OnDate.Day < DOB.Day)
                        AgeMonths = (OnDateMonth == DOBMonth) ? 11 : AgeMonths - 1;
                }
                else
                {//does not include birthdate

                    if (OnDate.Day > DOB.Day)
                        AgeMonths = (12 - DOBMonth) + OnDateMonth - 1;
                    else if (OnDate.Day <= DOB.Day)
                        AgeMonths = (12 - DOBMonth) + OnDateMonth - 2;


                }


                //calculate Days of the Month between DOB Date and OnDate
                double AgeDays = 0;

                //if month and day differ then extra calculate
                if (OnDate.Day != DOB.Day)
                {
                    // When OnDate's day is earlier, the days run from DOB's day in the previous
                    // month, using that month's length: born on the 25th and measured on the 10th
                    // after a 30-day month gives 30 − 25 + 10 = 15.
                    if (OnDate.Day > DOB.Day) //within the same month of only day range
                        AgeDays = OnDate.Day - DOB.Day;
                    else // Across 2 months or more
                        AgeDays = (System.DateTime.DaysInMonth(OnDate.AddMonths(-1).Year, OnDate.AddMonths(-1).Month) - DOB.Day) + OnDate.Day; //reminder DOB day is larger then OnDate day..

                }

                // The doubles hold whole numbers and format without decimals: born on day 20 of
                // month 5 and measured on day 25 of month 7 thirty-four years later gives 34/2/5.
                string returnDateString = AgeYears + "/" + AgeMonths + "/" + AgeDays;
                return returnDateString;
            }

            //end function Age



            //=========================================================================================================================================
            public static int GetWeeks(DateTime stdate, DateTime eddate)
            {
                //this function returns the number of Weeks within 2 different dates
                var dspan = eddate - stdate;

                // Under seven days the result is 1 only when the end weekday number is lower than
                // the start's, as when the span wraps past Saturday. Friday to Monday gives 1,
                // Monday to Friday gives 0.
                if (dspan.Days < 7)
                {
                    if ((int)stdate.DayOfWeek > (int)eddate.DayOfWeek)
                        return 1;
                    else
                        return 0;
                }
                // Otherwise the days beyond the first week, plus the start weekday number, are
                // covered in steps of 7. Weeks ends one above the step count and drops back by one
                // unless the end date is a Sunday. For 11 days from a Monday, FinalDays is 5, one
                // step is taken, and Weeks becomes 2 and then 1.
                int FinalDays = ((dspan.Days - 7) + (int)stdate.DayOfWeek);
                int D = 0;
                int Weeks = 0;
                for (Weeks = 1; D < FinalDays; Weeks++)
                {
                    D = D + 7;
                }

                if (Weeks > 1 && (int)eddate.DayOfWeek != 0)
                    Weeks--;

                return Weeks;
            }
            //end function GetWeeks

            //=========================================================================================================================================
            public static double DateDiff(string datePart, DateTime startDate, DateTime endDate)
            {
                //this function is the equivalent of sql datediff
                //input: date part value, start and end dates
                //out: double representing the result set of the datediff
                double iReturn;
                TimeSpan tsOne;
                tsOne = endDate - startDate;

                //get difference for years
                int sMonth = startDate.Month;

                int eMonth = endDate.Month;
                int sYear = startDate.Year;
                int eYear = endDate.Year;

                // Month and year differences use calendar fields only, so the last day of one
                // month to the first of the next gives MM 1, and the last day of a year to the
                // first of the next gives YY 1.
                double mDiff = eMonth - sMonth;
                double yDiff = eYear - sYear;

                mDiff = mDiff + (yDiff * 12);// Check month Here to get accurate total Months

                // datePart is matched ignoring case, and a null datePart throws on ToUpper. An
                // unknown code falls back to whole days, the same as DD.
                switch (datePart.ToUpper())
                {
                    case "WW":
                    case "DW":
                        return GetWeeks(startDate, endDate);
                    case "MM":
                        return mDiff;
                    case "YY":
                    case "YYYY":
                        return yDiff;
                    case "QQ":
                    case "QQQQ":
                        // Quarters are approximated as 90-day blocks rounded up, so 91 days gives
                        // 2 and 0 days gives 0.
                        return Math.Ceiling(tsOne.Days / 90d);
                    case "MI":
                    case "N":
                        // The Total values keep fractions, while Days in the DD and default cases
                        // truncates to whole days.
                        return tsOne.TotalMinutes;
                    case "HH":
                        return tsOne.TotalHours;
                    case "SS":
                        return tsOne.TotalSeconds;
                    case "MS":
                        return tsOne.TotalMilliseconds;
                    case "DD":
                        return tsOne.Days;
                    default:
                        iReturn = tsOne.Days;
                        return iReturn;
                }

            }//end function DateDiff
        }//end class sealed CBusinessDay
    }
}
