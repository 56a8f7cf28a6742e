/*
 * Lists one supplier's invoice headers in a grid, newest first, with printing and a per-row button
 * that opens the capture form for an existing invoice. LoadHist fills the binding source; the
 * focus and click handlers keep SelectedRow current, and the button handler reads the invoice
 * number from that row.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;
using System;
using System.Linq;
using System.Windows.Forms;
using MiraLin.SupplierDocuments;

namespace MiraLin
{
    public partial class ctrlSupplierHistoryInvoices : DevExpress.XtraEditors.XtraUserControl
    {
        public string SupplierNumber;
        /// <summary>
        /// Grid row handle last focused or clicked; the invoice-number button reads its row.
        /// </summary>
        private int SelectedRow;

        int LastIndex = 0;

        /// <summary>
        /// One data context lives as long as the control, and each LoadHist call queries it.
        /// </summary>
        MelvinixDataContext DB = new MelvinixDataContext();

        public ctrlSupplierHistoryInvoices()
        {
            InitializeComponent();
        }

        private void btnPrintHistory_Click(object sender, EventArgs e)
        {
            if (!dgHistory.IsPrintingAvailable)
            {
                MessageBox.Show("The 'DevExpress.XtraPrinting' library is not found", "Error");
            }
            else
                gvHistory.ShowPrintPreview();
        }

        private void ctrlSupplierHistoryInvoices_Load(object sender, EventArgs e)
        {

        }

        public void LoadHist(string _SupplierNumber)
        {
            SupplierNumber = _SupplierNumber;
            // Uppercases both sides so supplier numbers match regardless of case, and materializes
            // the list so the grid binds to fixed rows that a later call replaces.
            bsSupplierInvoiceHeader.DataSource = DB.SupplierInvoiceHeaders.Where(x => x.SupplierNumber.ToUpper() == SupplierNumber.ToUpper()).OrderByDescending(x => x.InvoiceDate).ToList();
        }

        private void gvHistory_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvHistory_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvHistory_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void bbtnInvoiceNumber_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Relies on SelectedRow rather than the sender, so it opens whichever row the focus or
            // click handlers recorded last.
            var _SupplierInvoiceNumber = gvHistory.GetRowCellValue(SelectedRow, "SupplierInvoiceNumber");

            frmCaptureSupplierInvoice f = new frmCaptureSupplierInvoice();
            f.IsNew = false;
            f.SupplierNumber = SupplierNumber;
            f.SupplierInvoiceNumber = _SupplierInvoiceNumber.ToString();
            // Blocks until the form closes, then releases it.
            f.ShowDialog();
            f.Dispose();
        }
    }
}
