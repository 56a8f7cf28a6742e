/*
 * Shows a supplier's purchase order history in a grid, with buttons to open one order or print the
 * list. LoadHist fills the binding source behind the grid. Three grid events keep SelectedRow on
 * the row last focused or clicked, and the order-number button opens that row's order in a
 * separate form.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class ctrlSupplierHistoryPO : DevExpress.XtraEditors.XtraUserControl
    {
        public string SupplierNumber; 
        private HistoryDCDataContext db = new HistoryDCDataContext();
        private int SelectedRow, LastIndex = 0;
        
        public ctrlSupplierHistoryPO()
        {
            InitializeComponent();
        }

        public void LoadHist(string SupplierNumber)
        {
            // Supplier numbers are matched case-insensitively by upper-casing both sides. Orders
            // whose number starts with CCV are left out, and the newest orders come first. ToList
            // runs the query once, so the grid binds to a fixed list.
            bsOrderHeaderHist.DataSource = (from hist in db.OrderHeaderHists where hist.SupplierNumber.ToUpper() == SupplierNumber.ToUpper() && hist.OrderNumber.StartsWith("CCV") == false orderby hist.OrderDate descending select hist).ToList();
        }

        private void gridVSuppHistPO_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gridVSuppHistPO_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gridVSuppHistPO_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void bbtnPONumber_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Reads the row tracked in SelectedRow, not the row the button sits on.
            object cellValue = gridVSuppHistPO.GetRowCellValue(SelectedRow, "OrderNumber");
            frmPurchaseOrders f = new frmPurchaseOrders();
            f.PONumber = cellValue.ToString();
            f.BONumber = "";
            f.IsFromSupplier = false;
            f.IsFromExternal = true;
            f.IsNewPO = false;
            f.IsSaved = false;
            f.Show();            
        }

        private void btnPrintHistory_Click(object sender, EventArgs e)
        {
            // Print preview needs the printing library; without it, an error message is shown
            // instead.
            if (dgSuppHistPO.IsPrintingAvailable)
                gridVSuppHistPO.ShowPrintPreview();
            else
                MessageBox.Show("The 'DevExpress.XtraPrinting' library is not found", "Error");

        }
    }
}
