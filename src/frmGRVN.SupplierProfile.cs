/*
 * Shows the supplier's profile in view mode for the header's supplier number, but only when that
 * number is not empty.
 */
namespace MiraLin
{
    public partial class frmGRVN
    {

        private void btnSupplier_Click(object sender, System.EventArgs e)
        {
            if (GVH.SupplierNumber != "")
            {
                frmViewProfile frm = new frmViewProfile();
                frm.IsSupplier = true;
                frm.SupplierNumber = GVH.SupplierNumber.Trim();
                frm.BringToFront();
                frm.Show();
            }
        }

    }
}
