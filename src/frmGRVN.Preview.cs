/*
 * Shows a print preview of the GRV, using the form's UseAddress2 choice for the address.
 */
namespace MiraLin
{
    public partial class frmGRVN
    {

        private void btnPreview_Click(object sender, System.EventArgs e)
        {
            MelvinixPrinting.Classes.SupplierStatement.PrintGRV(GVH.GRVNumber, true, UseAddress2);
        }

    }
}
