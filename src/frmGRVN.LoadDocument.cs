/*
 * Lets the user load a supplier firearm document for this GRV number under the Firearms category,
 * when the firearm control module is licensed. After the modal dialog closes, the document buttons
 * are refreshed to reflect whether a document now exists.
 */
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmGRVN
    {

        private void btnLoadDocument_Click(object sender, System.EventArgs e)
        {
            if (melvinix.PubClass.FirearmControlM)
            {
                MelvinixDMS.frmLoadDocuments frm = new MelvinixDMS.frmLoadDocuments();
                frm.IsFromExternal = true;
                frm.DocCat = "Firearms";
                frm.DocType = "SUPPLIER SAPS350";
                frm.EntityNumber = GRVNum;
                frm.ShowDialog();
                SetFAButtons();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Firearm Control Module not Licensed. Please contact Melvinix Software Solutions for a license.", "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
