/*
 * Month bounds for the report periods of the supplier profile (sales by supplier, consignment).
 */
using System;

namespace MiraLin
{
    public static class ReportsClass
    {
        /// <summary>
        /// The first day of the date's month, at midnight.
        /// </summary>
        public static DateTime GetFirstDayOfMonth(DateTime Date)
        {
            return MelvinixDataLib.General.GetFirstDayOfMonth(Date);
        }

        /// <summary>
        /// The last day of the date's month, at midnight.
        /// </summary>
        public static DateTime GetTheLastDayOfMonth(DateTime Date)
        {
            return MelvinixDataLib.General.GetTheLastDayOfMonth(Date);
        }
    }
}
