/*
 * Scans a supplier firearm document for this GRV number when the firearm control module is
 * licensed. The scan form is built through the IFormFactory resolved from the Ninject kernel and
 * shown modally. The document buttons are refreshed once it closes.
 */
using System.Windows.Forms;
using Ninject;

namespace MiraLin
{
    public partial class frmGRVN
    {

        private void btnScan_Click(object sender, System.EventArgs e)
        {
            if (melvinix.PubClass.FirearmControlM)
            {
                MelvinixDMS.WinForms.IFormFactory formFactory = melvinix.DI.KernelManager.Kernel.Get<MelvinixDMS.WinForms.IFormFactory>();
                MelvinixDMS.WinForms.frmScan scan = formFactory.Create<MelvinixDMS.WinForms.frmScan>();

                scan.IsFromExternal = true;
                scan.DocCat = "Firearms";
                scan.DocType = "SUPPLIER SAPS350";
                scan.EntityNumber = GRVNum;
                scan.ShowDialog();
                SetFAButtons();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Firearm Control Module not Licensed. Please contact Melvinix Software Solutions for a license.", "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
