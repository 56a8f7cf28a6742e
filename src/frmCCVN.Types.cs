/*
 * Holds the claim form's supporting types and fixed text: a receipt-number holder, claim type and
 * status sets, and over-return reasons, with modal display exposed through the interface.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using MelvinixShared;


namespace MiraLin
{
    public partial class frmCCVN : DevExpress.XtraEditors.XtraForm, ICCVForm
    {
        /// <summary>
        /// Explicit implementation, so callers holding only the interface get the base modal
        /// display and its DialogResult.
        /// </summary>
        System.Windows.Forms.DialogResult ICCVForm.ShowDialog() => base.ShowDialog();

        public class GRVNumbers
        {
            public string GRVNumber { get; set; }
        }

        #region "Enumerations"

        public enum CCVTypes
        {
            CustomerRepair,
            DamagedStock,
            NotOrderedNotRequired,
            Overcharged,
            ShortSupply,
            StockReturn
        }

        /// <summary>
        /// New is the first member, so an unset status defaults to it.
        /// </summary>
        private enum CCVStatus
        {
            New,
            Saved,
            Processed,
            Cancelled
        }

        #endregion

        #region "Constants"

        /// <summary>
        /// Readonly fixes only the array reference; its entries can still be reassigned.
        /// </summary>
        private static readonly string[] OverReturnReasons = new string[]
        {
            "Also returning stock received on another GRV",
            "Supplier agreed to take back more",
            "GRV quantity was captured short"
        };

        #endregion

    }
}
