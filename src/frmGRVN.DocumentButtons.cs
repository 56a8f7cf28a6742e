/*
 * Manages the one supplier firearm document linked to the GRV number: viewing it, removing it, and
 * switching the Serial Items buttons between load/scan and view/remove. Each action looks the file
 * up by GRV number and document type. It compares the result with the same parsed GUID constant to
 * decide whether a document exists.
 */
using System;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmGRVN
    {

        private void btnViewDocument_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Lookup or viewing errors are shown to the user in a message box.
                Guid fId = MelvinixDMS.Classes.DMS.GetFileGUIDByDocTypeANDEntityNumber(GRVNum, "SUPPLIER SAPS350");
                if (fId != Guid.Parse("{00000000-0000-0000-0000-000000000000}"))
                {
                    MelvinixDMS.Classes.DMS.ViewFile(fId);
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tabInv_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Matched on the page caption, so renaming the tab stops this refresh.
            if (tabInv.SelectedTabPage.Text == "Serial Items")
            {
                SetFAButtons();
            }
        }

        /// <summary>
        /// Load and scan show only when no document is found, and view and remove only when one is.
        /// If the lookup throws, visibility stays as it was.
        /// </summary>
        private void SetFAButtons()
        {
            try
            {
                if (MelvinixDMS.Classes.DMS.GetFileGUIDByDocTypeANDEntityNumber(GRVNum, "SUPPLIER SAPS350") == Guid.Parse("{00000000-0000-0000-0000-000000000000}"))
                {
                    btnLoadDocument.Visible = true;
                    btnScan.Visible = true;
                    btnViewDocument.Visible = false;
                    btnRemoveDocument.Visible = false;
                }
                else
                {
                    btnLoadDocument.Visible = false;
                    btnScan.Visible = false;
                    btnViewDocument.Visible = true;
                    btnRemoveDocument.Visible = true;
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnRemoveDocument_Click(object sender, System.EventArgs e)
        {
            string strmsg = "Continue to remove current document?";
            if (DevExpress.XtraEditors.XtraMessageBox.Show(strmsg, "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                Guid fId = MelvinixDMS.Classes.DMS.GetFileGUIDByDocTypeANDEntityNumber(GRVNum, "SUPPLIER SAPS350");
                if (fId != Guid.Parse("{00000000-0000-0000-0000-000000000000}"))
                {
                    string sFId = fId.ToString();

                    using (MelvinixDMS.MelvinixDMSDataContext model = new MelvinixDMS.MelvinixDMSDataContext())
                    {
                        // The Files row and then its FileMetaData rows are deleted by the id as
                        // text, each as its own command. The buttons are refreshed afterwards
                        // whether or not a file was found.
                        model.ExecuteCommand("DELETE from Files where Id = {0}", sFId);
                        model.ExecuteCommand("DELETE from FileMetaData where FileID = {0}", sFId);
                    }
                }

                SetFAButtons();
            }
        }

        private void pnlScanLine_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

    }
}
