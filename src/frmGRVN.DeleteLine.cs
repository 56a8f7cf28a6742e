/*
 * Removes the current grid line from a GRV still being created, after confirmation, and
 * recalculates totals. Existing GRVs and lines that came from the purchase order are left
 * untouched, with no message.
 */
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmGRVN
    {

        private void bbtnDelete_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (IsNewGRV)
            {
                string strmsg = "Continue to Delete the selected line?";
                if (DevExpress.XtraEditors.XtraMessageBox.Show(strmsg, "Remove Line", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (!(((MelvinixDataLib.GRVLine)bsGRVLine.Current).IsFromPO))
                    {
                        bsGRVLine.RemoveCurrent();
                        CalculateLineTotals();
                    }
                }
            }

        }

    }
}
