/*
 * Shows one supplier's goods-received history in a grid and opens the documents behind a row.
 * LoadHist queries GRVHeaderHists for a supplier number, matched case-insensitively, newest
 * delivery first, and binds the list to the binding source behind the grid. Focus and click
 * handlers keep SelectedRow on the row the user last touched. The order and GRV cell buttons read
 * their number from that row and open the matching form. Print opens the grid's print preview.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MiraLin.Classes;

namespace MiraLin
{
    public partial class ctrlSupplierHistoryGRV : DevExpress.XtraEditors.XtraUserControl
    {
        private int LastIndex = 0;
        HistoryDCDataContext db = new HistoryDCDataContext();

        public ctrlSupplierHistoryGRV()
        {
            InitializeComponent();
        }

        private void ctrlSupplierHistoryGRV_Load(object sender, EventArgs e)
        {

        }

        public void LoadHist(string SupplierNumber)
        {
            // ToList runs the query once, so the grid shows a snapshot; call LoadHist again to see
            // new history.
            bsGRVHeaderHist.DataSource = db.GRVHeaderHists.Where(x => x.SupplierNumber.ToUpper() == SupplierNumber.ToUpper()).OrderByDescending(x => x.DeliveryDate).ToList();
        }

        private void gridVHistoryGRV_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // All three row handlers write SelectedRow, so the button handlers read the row that
            // was last focused or clicked.
            SelectedRow = e.FocusedRowHandle;
        }

        private void gridVHistoryGRV_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gridVHistoryGRV_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void btnPrintHistory_Click(object sender, EventArgs e)
        {
            if (!gridCHistoryGRV.IsPrintingAvailable)
            {
                MessageBox.Show("The 'DevExpress.XtraPrinting' library is not found", "Error");
                return;
            }

            gridVHistoryGRV.ShowPrintPreview();
        }

        private void bbtnPO_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            object ponumber = gridVHistoryGRV.GetRowCellValue(SelectedRow, "OrderNumber");

            // A row with no order number opens nothing.
            if (ponumber == null)
                return;

            frmPurchaseOrders f = new frmPurchaseOrders();

            f.PONumber = ponumber.ToString();

            f.BONumber = "";
            f.IsFromSupplier = false;
            f.IsFromExternal = true;
            f.IsNewPO = false;
            f.IsSaved = false;

            // Show is non-modal, so each click opens another window and this control stays usable.
            f.Show();
        }

        private void bbtnGRV_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {

            object grvnumber = gridVHistoryGRV.GetRowCellValue(SelectedRow, "GRVNumber");

            // A row with no GRV number opens nothing.
            if (grvnumber == null)
                return;
            
            frmGRVN f = new frmGRVN();
            
            f.IsNewGRV = false;
            f.GRVNum = grvnumber.ToString();
            f.GType = eNums.GRVType.Existing;
            
            f.Show();
        }
    }
}
