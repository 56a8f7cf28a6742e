/*
 * Handles the buttons on a supplier payment screen. After a Yes to the warning prompt, it collects
 * the ticked goods-received rows into GRVCCVItems; declining leaves that list unchanged. A
 * separate action prints a supplier's payment analysis from SupplierNumber and GRVItems.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MiraLin.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class ctrlSupplierPayments : DevExpress.XtraEditors.XtraUserControl
    {
        #region ' Events '

        private void btnToConsignment_Click(object sender, EventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Continue to move stock to consignment?", "Consignment", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                // Commits any pending grid edit first, so that a checkbox the user has just ticked
                // is counted by the filter below.
                bsGRVListItem.EndEdit();
                GRVCCVItems = new List<clsSupplierPayments.GRVListItem>();
                // OfType skips entries that are not GRVListItem, and only rows with DoCCV set are
                // kept.
                GRVCCVItems = ((System.Collections.IEnumerable)bsGRVListItem.List).OfType<clsSupplierPayments.GRVListItem>().Where(x => x.DoCCV == true).ToList();
                new frmStockToConsignment { GRVCCVItems = GRVCCVItems, IsFromSupplierPayments = true, IsFromSupplier = true, SupplierNumber = SupplierNumber, IsNewCCV = true }.Show();
            }
        }

        private void btnPrintGRVList_Click(object sender, EventArgs e)
        {
            MelvinixPrinting.Classes.SupplierStatement.PrintGRVSuppPaymentAnalysis(SupplierNumber, GRVItems);
        }

        #endregion

        #region ' Routines '

        protected override void Dispose(bool disposing)
        {
            // Frees designer-created components only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
