/*
 * Handles the buttons under the supplier payments control's GRV list. The create buttons ask for
 * confirmation, commit any pending grid edit, filter the bound list by a per-item flag and store
 * the result in a control field. The CCV and purchase order buttons then pass that list, the
 * supplier number and new-record flags to a newly opened form. Printing sends the supplier number
 * and GRVItems to a statement printing routine.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using MiraLin.Classes;

namespace MiraLin
{
    public partial class ctrlSupplierPayments : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Answering No leaves GRVCCVItems as it was.
        /// </summary>
        private void btnCreateCCV_Click(object sender, EventArgs e)
        {
            DialogResult dr = XtraMessageBox.Show("Continue to create a new CCV?", "CCV",
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (dr == System.Windows.Forms.DialogResult.Yes)
            {
                // add all the items marked for CCV to a new list and open CCV with it
                bsGRVListItem.EndEdit();
                GRVCCVItems = new List<clsSupplierPayments.GRVListItem>();
                // EndEdit before this line commits the row being edited, so a DoCCV tick not yet
                // left in the grid still counts; for example, four rows with two ticked give a
                // two-item list.
                GRVCCVItems = bsGRVListItem.List.OfType<clsSupplierPayments.GRVListItem>().Where(x => x.DoCCV == true).ToList();

                frmCCVN FormCCV = new frmCCVN();
                FormCCV.GRVCCVItems = GRVCCVItems;
                FormCCV.IsFromSupplierPayments = true;
                FormCCV.IsFromSupplier = true;
                FormCCV.SupplierNumber = this.SupplierNumber;
                FormCCV.IsNewCCV = true;
                // Show is non-modal, so this control stays usable while the CCV form is open.
                FormCCV.Show();
            } 
        }

        private void btnCreatePO_Click(object sender, EventArgs e)
        {
            DialogResult dr = XtraMessageBox.Show("Continue to create a new purchase order?", "PO",
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (dr == System.Windows.Forms.DialogResult.Yes)
            {
                // add all the items marked for PO to a new list and open a purchase order with it
                bsGRVListItem.EndEdit();
                GRVPOItems = new List<clsSupplierPayments.GRVListItem>();
                // Filters by DoPO rather than DoCCV, so a row ticked for both goes into both
                // lists.
                GRVPOItems = bsGRVListItem.List.OfType<clsSupplierPayments.GRVListItem>().Where(x => x.DoPO == true).ToList();

                frmPurchaseOrders FormPO = new frmPurchaseOrders();
                FormPO.GRVPOItems = GRVPOItems;
                FormPO.IsFromSupplierPayments = true;
                FormPO.IsFromSupplier = true;
                FormPO.SupplierNumber = this.SupplierNumber;
                FormPO.IsNewPO = true;
                FormPO.Show();
            }
        }

        private void btnToConsignment_Click(object sender, EventArgs e)
        {
            DialogResult dr = XtraMessageBox.Show("Continue to move stock to consignment?", "Consignment",
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (dr == System.Windows.Forms.DialogResult.Yes)
            {
                // collect all the items marked for CCV in a new list
                bsGRVListItem.EndEdit();
                GRVCCVItems = new List<clsSupplierPayments.GRVListItem>();
                // Uses the same DoCCV filter as the CCV button and replaces any list that button
                // stored.
                GRVCCVItems = bsGRVListItem.List.OfType<clsSupplierPayments.GRVListItem>().Where(x => x.DoCCV == true).ToList();
            }
        }

        private void btnPrintGRVList_Click(object sender, EventArgs e)
        {
            // Prints from GRVItems rather than from either filtered list.
            MelvinixPrinting.Classes.SupplierStatement.PrintGRVSuppPaymentAnalysis(SupplierNumber, GRVItems);
        }

        protected override void Dispose(bool disposing)
        {
            // components is null when the designer added none, hence the check.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
