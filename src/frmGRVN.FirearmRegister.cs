/*
 * Opens the firearm register entry of the focused serial row in view-only mode, provided the
 * firearm control module is licensed. The focus-changed handler keeps the focused row handle in
 * SelectedSerialRow, and the button reads that handle.
 */
using System;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmGRVN
    {

        private void bbtnSerialNumber_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (melvinix.PubClass.FirearmControlM)
            {
                // Convert.ToInt32 turns a null cell into 0.
                int RegID = Convert.ToInt32(gvSerialItems.GetRowCellValue(SelectedSerialRow, "FARegID"));
                MelvinixFAC.frmFirearmRegisterN frm = new MelvinixFAC.frmFirearmRegisterN();
                frm.ViewRegisterOnly = true;
                frm.FARegID = RegID;
                frm.IsFromInvoice = false;
                frm.InvoiceNumber = "";
                frm.ShowDialog();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Firearm Control Module not Licensed. Please contact Melvinix Software Solutions for a license.", "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvSerialItems_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedSerialRow = e.FocusedRowHandle;
        }

    }
}
