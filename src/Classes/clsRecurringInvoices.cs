/*
 * Declares the period and processing choices as plain enums.
 */
using System.Windows.Forms;


namespace MiraLin.Classes
{
    public static class clsRecurringInvoices
    {
        /// <summary>
        /// Values count from 0 in declaration order, so Unspecified is 8.
        /// </summary>
        public enum PeriodType { Weekly, Weekly_Fixed, Monthly, Monthly_Fixed, Month_End, Yearly, Yearly_Fixed, Periodically, Unspecified };
        public enum ProcessMode { Automatic, Manual };
    }
}
