/*
 * Declares how recurring invoices are processed and their repeat period. PeriodType gives each
 * member a fixed number, from Weekly at 0 to Unspecified at 8.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using MelvinixDataLib;
using System.Data.Linq;
using MiraLin.Classes;

namespace MiraLin.Classes
{
    public static class clsRecurringInvoices
    {
        public enum ProcessMode { Automatic, Manual }
        public enum PeriodType { Weekly = 0, Weekly_Fixed = 1, Monthly = 2, Monthly_Fixed = 3, Month_End = 4, Yearly = 5, Yearly_Fixed = 6, Periodically = 7, Unspecified = 8 }
    }
}
