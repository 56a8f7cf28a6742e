/*
 * Tracks the selected division row and opens that division's sales invoice list as a modal dialog,
 * with retail and wholesale together. Three grid events all write SelectedRow, so the button acts
 * on the last row focused or clicked. Closing the branch drop-down rebuilds SelectedBranches from
 * the ticked items.
 */
using DevExpress.Data;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using System;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmValreRio : DevExpress.XtraEditors.XtraForm
    {
        private void rbtnWarehouseInvoices_Click(object sender, EventArgs e)
        {
            // Without a chosen range, the window runs from today's midnight to the next midnight;
            // a click at 14:30 gives 00:00 today to 00:00 tomorrow. The form's own range is kept.
            DateTime From = DateFrom, To = DateTo;
            if (!ByDate)
            {
                From = DateTime.Now.Date;
                To = From.AddDays(1);
            }

            // Division is read from the Warehouse column of the tracked row and trimmed for both
            // the filter and the header.
            var Division = grvDivisions.GetRowCellValue(SelectedRow, "Warehouse");
            if (Division == null)
                return;

            var frmInvoices = AppNavigation.CreateSalesInvoiceList();
            frmInvoices.Division = Division.ToString().Trim();
            frmInvoices.IsSalesByDiv = true;
            frmInvoices.IsWholesale = false;
            frmInvoices.IsRetailAndWholesale = true;
            frmInvoices.HeaderText = "Sales by Division - " + Division.ToString().Trim();
            frmInvoices.DateFrom = From;
            frmInvoices.DateTo = To;

            // The caller waits here until the invoice list closes.
            frmInvoices.ShowDialog();
            frmInvoices.Dispose();
        }

        private void grvDivisions_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void grvDivisions_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void grvDivisions_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void cmbBranch_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            var checkedItems = cmbBranch.Properties.Items
                                     .Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>()
                                     .Where(item => item.CheckState == System.Windows.Forms.CheckState.Checked)
                                     .Select(item => item.Value)
                                     .ToList();

            // The array is replaced, not appended to, so it holds exactly the ticked values in
            // list order and is empty when nothing is ticked.
            SelectedBranches = new string[checkedItems.Count];
            for (int i = 0; i < checkedItems.Count; i++)
            {
                SelectedBranches[i] = checkedItems[i].ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
