/*
 * Declares a private four-member enum nested in the partial supplier detail control, so only that
 * class can use it.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using System.Transactions;
using MelvinixLegallyArmed;

namespace MiraLin
{
    public partial class ctrlSupplierDetail : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Values run 0 to 3 without gaps, so casting an int in that range gives a named member.
        /// </summary>
        private enum ConsOptions
        {
            ConsGRV = 0,
            ConsInvoiced = 1,
            SuppInvoices = 2,
            Payments = 3
        }
    }
}
