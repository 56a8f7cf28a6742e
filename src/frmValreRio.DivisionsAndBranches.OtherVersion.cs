/*
 * Keeps SelectedRow set to the divisions grid row that was last focused or clicked. The warehouse
 * invoices button reads that row's Warehouse cell and opens a modal sales invoice list for that
 * division and date range. Closing the branch dropdown rebuilds SelectedBranches from the checked
 * items, and Dispose releases the form's components before the base form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmValreRio : DevExpress.XtraEditors.XtraForm
    {
        private void rbtnWarehouseInvoices_Click(object sender, EventArgs e)
        {
            DateTime From = DateFrom, To = DateTo;
            if (!ByDate)
            {
                // With no date filter the range is today 00:00 to tomorrow 00:00; the form's
                // stored DateFrom and DateTo are kept.
                From = DateTime.Now.Date;
                To = From.AddDays(1);
            }

            object itm = grvDivisions.GetRowCellValue(SelectedRow, "Warehouse");
            // If the cell has no value, no report opens.
            if (itm == null)
                return;
            FeroxReports.frmSalesInvoiceList rpt = new FeroxReports.frmSalesInvoiceList();
            rpt.Division = itm.ToString().Trim();
            rpt.IsSalesByDiv = true;
            rpt.IsWholesale = false;
            rpt.IsRetailAndWholesale = true;
            rpt.HeaderText = "Sales by Division - " + itm.ToString().Trim();
            rpt.DateFrom = From;
            rpt.DateTo = To;
            // ShowDialog blocks until the report window closes, so the report is disposed only
            // after the user has finished with it.
            rpt.ShowDialog();
            rpt.Dispose();
        }

        private void grvDivisions_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // All three grid handlers write SelectedRow, so whichever of these events fired last
            // decides which row the invoice button reports on.
            SelectedRow = e.FocusedRowHandle;
        }

        private void grvDivisions_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void grvDivisions_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void cmbBranch_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            List<object> itemList = cmbBranch.Properties.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>()
                                    .Where(item => item.CheckState == CheckState.Checked)
                                    .Select(item => item.Value)
                                    .ToList();
            // The array is replaced on every close rather than appended to, and it is empty, not
            // null, when nothing is checked.
            SelectedBranches = new string[itemList.Count];
            for (int i = 0; i < itemList.Count; i++)
            {
                SelectedBranches[i] = itemList[i].ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base form is disposed whether or not disposing is true.
            base.Dispose(disposing);
        }
    }
}
