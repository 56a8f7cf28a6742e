/*
 * Opens the label printing form for the current trimmed GRV number without blocking this form.
 */
namespace MiraLin
{
    public partial class frmGRVN
    {

        private void btnPrintLabels_Click(object sender, System.EventArgs e)
        {
            frmPrintGRVLabelsN frm = new frmPrintGRVLabelsN();
            frm.GRVNumber = GVH.GRVNumber.Trim();
            frm.Show();
        }

    }
}
