/*
 * Opens the serial number capture dialog modally for an existing GRV, handing it the form's line
 * lists and the header.
 */
namespace MiraLin
{
    public partial class frmGRVN
    {

        private void btnCaptureSerialNumbers_Click(object sender, System.EventArgs e)
        {
            frmGRVSerialNumbers frm = new frmGRVSerialNumbers();
            frm.GRVLines = GRVLines;
            frm.GRVSerialLines = GRVSerialLines;
            frm.IsNew = false;
            frm.GRVH = GVH;
            frm.ShowDialog();
            frm.Dispose();
        }

    }
}
