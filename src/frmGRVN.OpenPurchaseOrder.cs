/*
 * Opens the purchase order form for the GRV's trimmed order number, flagged as opened externally
 * and not new. Nothing opens when the trimmed number is empty.
 */
namespace MiraLin
{
    public partial class frmGRVN
    {

        private void btnPO_Click(object sender, System.EventArgs e)
        {
            string PoNum = GVH.OrderNumber.Trim();
            if (PoNum != "")
            {
                frmPurchaseOrders frm = new frmPurchaseOrders();
                frm.PONumber = PoNum;
                frm.IsFromSupplier = false;
                frm.IsFromExternal = true;
                frm.IsNewPO = false;
                frm.IsSaved = false;
                frm.Show();
            }
        }

    }
}
