/*
 * Shows a supplier's debit notes in a grid, newest first, with a print preview button and an
 * ellipsis button in the debit-note column that opens the chosen note. The grid has no rows until
 * LoadHist is called with a supplier number, which queries the data context and binds the result
 * to the grid's binding source. Three grid events keep SelectedRow in step with focus and clicks,
 * and the cell button reads DebitNoteNumber at that row to open frmSupplierDebitNote modally with
 * IsNew false.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MiraLin.SupplierDocuments;
using MelvinixDataLib;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraEditors.Controls;

namespace MiraLin
{
    public partial class ctrlSupplierHistoryDebitNotes : DevExpress.XtraEditors.XtraUserControl
    {
        public ctrlSupplierHistoryDebitNotes()
        {
            InitializeComponent();
        }

        private FeroxDataContext DB = new FeroxDataContext();

        public string SupplierNumber;

        private int LastIndex = 0;

        private void btnPrintHistory_Click(object sender, EventArgs e)
        {
            // Without the printing library the user gets a message and no preview is attempted.
            if (!this.dgHistory.IsPrintingAvailable)
            {
                MessageBox.Show("The 'DevExpress.XtraPrinting' library is not found", "Error");
                return;
            }

            gvHistory.ShowPrintPreview();
        }

        private void ctrlSupplierHistoryInvoices_Load(object sender, EventArgs e)
        {
            
        }

        public void LoadHist(string _SupplierNumber)
        {
            SupplierNumber = _SupplierNumber;
            // Both sides are upper-cased, so "ab12" matches "AB12"; ToList binds a fixed snapshot,
            // not a live query.
            bsSupplierDebitNoteHeader.DataSource = DB.SupplierDebitNoteHeaders.Where(x => x.SupplierNumber.ToUpper() == SupplierNumber.ToUpper()).OrderByDescending(y => y.DebitNoteDate).ToList();
        }

        private int SelectedRow;

        private void gvHistory_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // SelectedRow holds a grid row handle, so the cell button reads whichever row was last
            // focused or clicked.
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

        private void bbtnInvoiceNumber_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var _SelectedValue = gvHistory.GetRowCellValue(SelectedRow, "DebitNoteNumber");

            frmSupplierDebitNote frm = new frmSupplierDebitNote
            {
                IsNew = false,
                SupplierNumber = this.SupplierNumber,
                SupplierDebitNoteNumber = _SelectedValue.ToString()
            };
            // ShowDialog blocks until the form closes, then the form is disposed; the grid is not
            // reloaded here.
            frm.ShowDialog();
            frm.Dispose();
        }
    }
}
