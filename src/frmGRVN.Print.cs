/*
 * Prints the GRV without a preview, using the form's UseAddress2 choice for the address.
 */
namespace MiraLin
{
    public partial class frmGRVN
    {

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            MelvinixPrinting.Classes.SupplierStatement.PrintGRV(GVH.GRVNumber, false, UseAddress2);
        }

    }
}
