/*
 * Fetches goods-received (GRV) data for a date range, supplier choice and branch filter, shows it
 * in a grid, prints several reports from it and can open a supplier usage analysis. At load the
 * control places a date-picker control into pnlDTP and fills the supplier lookup. "Get Data"
 * copies the picker dates and supplier into fields and starts bgwProcess, whose DoWork runs on a
 * worker thread and stores its result in GRVlist; the completion handler binds that list to the
 * grid. The GRV list is the main view, with the "FilterItems" and "ItemsDetail" relations as
 * nested levels. The check box and radio handlers write straight into the fields that the worker
 * and the print methods read later. Sorting the main view rebuilds GRVlistSorted, which only the
 * summary report uses. A second worker builds the usage export list and hands it to an analysis
 * form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MelvinixReports;
using static Inventories;
using DevExpress.XtraReports.UI;

namespace MiraLin.UserControls.Filters
{
    public partial class ctrlFilterGRV : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Date-range picker hosted inside pnlDTP from the Load handler; LoadData reads its
        /// DateFrom and DateTo.
        /// </summary>
        ctrDTPicker DTP = new ctrDTPicker();
        /// <summary>
        /// Snapshot of the picker range taken by LoadData; the fetch and every report parameter use
        /// this copy, not the live picker.
        /// </summary>
        DateTime DateFrom;
        DateTime DateTo;
        Boolean ByDate = true;
        /// <summary>
        /// Overwritten from the supplier lookup on every LoadData, so this starting value is never
        /// sent to a fetch.
        /// </summary>
        string Suppliernumber = "0";
        /// <summary>
        /// These defaults match the designer: chkALL and chkByDate start checked and chkDetail
        /// starts unchecked, so the flags agree with the boxes before any CheckedChanged event
        /// fires.
        /// </summary>
        Boolean AllSuppliers = true;
        Boolean ShowDetail = false;

        /// <summary>
        /// Result of the last fetch and the grid's data source; the detail, supplier, group and
        /// export reports all read it in fetched order.
        /// </summary>
        List<GRVFilterItem> GRVlist = new List<GRVFilterItem>();
        /// <summary>
        /// Copy of GRVlist kept in the main view's primary sort order; PrintSummary is its only
        /// reader.
        /// </summary>
        List<GRVFilterItem> GRVlistSorted = new List<GRVFilterItem>();

        /// <summary>
        /// Declared in the same order as the rgPrintOption items, because
        /// rgPrintOption_SelectedIndexChanged maps each radio index to the member at that position.
        /// </summary>
        enum PrintOptions{ Summary, Supplier, Groups, Detail, Export, ExportReturns}
        PrintOptions PO = PrintOptions.Summary;
        /// <summary>
        /// Kept in step with ReportType by rgOptions_SelectedIndexChanged; both defaults correspond
        /// to index 0, "Non Branches".
        /// </summary>
        GRVFilterOptions grvFilterOption = GRVFilterOptions.NonBranches;

        /// <summary>
        /// Label passed to the GRV reports as their "ReportType" parameter.
        /// </summary>
        string ReportType = "Branches Excluded";

        /// <summary>
        /// Row handle in gvGRVList used by the GRV and PO view buttons; it is updated by focus
        /// changes, row clicks and cell clicks.
        /// </summary>
        int SelectedRow = 0;
        /// <summary>
        /// Refreshed only after a detail fetch for a single supplier; any other fetch leaves the
        /// earlier value in place.
        /// </summary>
        Boolean AllowIncrementalPayments = false;
        Boolean ExcludeIBTUsage = false;

        /// <summary>
        /// Filled by the usage worker and passed unchanged to the analysis form.
        /// </summary>
        List<GRVExportItem> exportList = new List<GRVExportItem>();

        public ctrlFilterGRV()
        {
            InitializeComponent();

            // Subscribes to the picker's drop-down Closed events; both handlers are empty.
            DTP.deFrom.Closed += DeFrom_Closed;
            DTP.deTo.Closed += DeTo_Closed;
        }

        private void DeTo_Closed(object sender, ClosedEventArgs e)
        {
            
        }

        private void DeFrom_Closed(object sender, ClosedEventArgs e)
        {
            
        }

        /// <summary>
        /// Loads the supplier lookup synchronously on the UI thread, so Load does not finish until
        /// GetSupplierList returns.
        /// </summary>
        private void ctrlFilterGRV_Load(object sender, EventArgs e)
        {
            // Iterates from the end, because RemoveAt shifts the later children down and a forward
            // loop would skip every other one.
            for (int i = pnlDTP.Controls.Count - 1; i >= 0; i--)
            {
                pnlDTP.Controls.RemoveAt(i);
            }

            DTP.Dock = DockStyle.Fill;
            pnlDTP.Controls.Add(DTP);

            List<MelvinixReports.clsReports.SupplierList> lsuppliers = new List<clsReports.SupplierList>();
            lsuppliers = MelvinixReports.clsReports.GetSupplierList();
            bsSupplierList.DataSource = lsuppliers;
        }

        /// <summary>
        /// Only sets ByDate; the picker stays enabled and the new value is used at the next fetch.
        /// </summary>
        private void chkByDate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkByDate.Checked == true)
            {
                ByDate = true;
            }
            else
            {
                ByDate = false;
            }
        }

        /// <summary>
        /// Starts a fetch; the picker dates and supplier are copied first because the worker reads
        /// these fields, not the controls.
        /// </summary>
        private void LoadData()
        {
            DateFrom = DTP.DateFrom;
            DateTo = DTP.DateTo;
            // EditValue starts as "ALL" from the designer; a cleared lookup gives an empty number.
            // It is used only when AllSuppliers is false.
            Suppliernumber = Convert.ToString(sluSuppliers.EditValue);

            // The usage controls depend on the result of the new fetch, so they stay hidden until
            // the completion handler decides again.
            btnCreateUsageReport.Visible = false;
            chkExcludeIBTUsage.Visible = false;

            // A second click while a fetch is running starts nothing; only the field copies above
            // take effect.
            if (!bgwProcess.IsBusy)
            {
                // Print stays hidden until the completion handler has bound fresh data.
                btnPrint.Visible = false;
                pgpProcess.Visible = true;
                bgwProcess.RunWorkerAsync();
            }
        }

        private void bgwProcess_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = Process(worker, e);
        }

        /// <summary>
        /// Runs on the worker thread. It reads the filter fields as they stand at that moment and
        /// replaces GRVlist with the result. The returned value is always 0.
        /// </summary>
        private long Process(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long ret = 0;

            if (worker.CancellationPending == true)
            {
                // Set the e.Cancel flag so that the WorkerCompleted event
                // knows that the process was cancelled.
                e.Cancel = true;
            }
            else
            {
                try
                {
                    GRVlist = Inventories.GetGRVFilterData(DateFrom, DateTo, ByDate, AllSuppliers, Suppliernumber, ShowDetail, grvFilterOption);
                }
                catch (Exception)
                {
                    // Rethrowing lets BackgroundWorker deliver the exception to
                    // bgwProcess_RunWorkerCompleted as e.Error instead of losing it here.
                    throw;
                }
            }
            return ret;
        }

        /// <summary>
        /// Runs on the UI thread after DoWork finishes, so it can safely touch controls and bind
        /// GRVlist.
        /// </summary>
        private void bgwProcess_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure it only hides the progress panel and reports the error. Print stays
            // hidden and the grid keeps the previous data.
            if (e.Error != null)
            {
                pgpProcess.Visible = false;
                DevExpress.XtraEditors.XtraMessageBox.Show(e.Error.Message, "Processing Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if(ShowDetail == true && AllSuppliers == false)
            {
                // Checked only for a detail fetch of one supplier. For example, with AllSuppliers
                // true the previous value remains, but the test below repeats both conditions, so
                // a stale true cannot show the usage button.
                AllowIncrementalPayments = Inventories.IsSupplierAllowIncrementalPayments(Suppliernumber);
            }

            pgpProcess.Visible = false;
            bsGRVFilterItem.DataSource = GRVlist;
            btnPrint.Visible = true;

            // A new fetch resets GRVlistSorted to fetched order, even if the grid still shows a
            // sort column, until the next EndSorting.
            GRVlistSorted = new List<GRVFilterItem>();
            GRVlistSorted = GRVlist.ToList();

            if(ShowDetail == true && AllowIncrementalPayments == true && AllSuppliers == false)
            {
                btnCreateUsageReport.Visible = true;
                chkExcludeIBTUsage.Visible = true;
            }
            else
            {
                btnCreateUsageReport.Visible = false;
                chkExcludeIBTUsage.Visible = false;
            }
        }

        private void btnProcessGRV_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Unchecking forces the branch filter to "All", which raises
        /// rgOptions_SelectedIndexChanged and sets grvFilterOption and ReportType. Checking the box
        /// again does not restore the earlier option.
        /// </summary>
        private void chkALL_CheckedChanged(object sender, EventArgs e)
        {
            if (chkALL.Checked == true)
            {
                AllSuppliers = true;
            }
            else
            {
                AllSuppliers = false;
                rgOptions.SelectedIndex = 2;
            }
        }

        private void chkDetail_CheckedChanged(object sender, EventArgs e)
        {
            ShowDetail = chkDetail.Checked;
        }

        private void btnPrint_MouseEnter(object sender, EventArgs e)
        {
            EnsureShowBeakForm();
        }
        /// <summary>
        /// Shows the print-option flyout pointing at the Print button; if the flyout is already
        /// open, the call does nothing, so repeated hovering does not reopen it.
        /// </summary>
        void EnsureShowBeakForm()
        {
            if (flyoutPanel.FlyoutPanelState.IsActive)
            {
                return;
            }

            flyoutPanel.ShowBeakForm(GetHotPoint());
        }
        /// <summary>
        /// The top centre of btnPrint, converted to screen coordinates because ShowBeakForm expects
        /// a screen point; for an 89-pixel-wide button the local point is (44, 0).
        /// </summary>
        Point GetHotPoint()
        {
            Point point = new Point(btnPrint.Width / 2, 0);
            return btnPrint.PointToScreen(point);
        }

        /// <summary>
        /// Only sets PO; nothing is printed until Print is clicked.
        /// </summary>
        private void rgPrintOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.RadioGroup rg = sender as DevExpress.XtraEditors.RadioGroup;
            if (rg != null)
            {
                switch(rg.SelectedIndex)
                {
                    case 0:
                        {
                            PO = PrintOptions.Summary;
                            break;
                        }
                    case 1:
                        {
                            PO = PrintOptions.Supplier;
                            break;
                        }
                    case 2:
                        {
                            PO = PrintOptions.Groups;
                            break;
                        }
                    case 3:
                        {
                            PO = PrintOptions.Detail;
                            break;
                        }
                    case 4:
                        {
                            PO = PrintOptions.Export;
                            break;
                        }
                    case 5:
                        {
                            PO = PrintOptions.ExportReturns;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Summary, Export and Export Returns each have their own report and return early;
        /// Supplier, Groups and Detail share rptGRVList and differ only in which detail band is
        /// hidden.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if(PO == PrintOptions.Summary)
            {
                PrintSummary();
                return;
            }

            if (PO == PrintOptions.Export)
            {
                PrintExport();
                return;
            }

            if (PO == PrintOptions.ExportReturns)
            {
                PrintExportReturns();
                return;
            }

            Reports.rptGRVList rpt = new Reports.rptGRVList();
            switch (PO)
            {
                case PrintOptions.Supplier:
                    // Supplier printing hides the type band; Groups hides the item band; Detail
                    // keeps both.
                    rpt.DetailReportTypes.Visible = false;
                    break;
                case PrintOptions.Groups:
                    rpt.DetailReportItems.Visible = false;
                    break;
                case PrintOptions.Detail:
                    break;
            }

            // Uses GRVlist in fetched order, not the grid's sort order.
            rpt.DataSource = GRVlist;
            // The parameter names must match parameters defined in the report class.
            rpt.Parameters["DateFrom"].Value = DateFrom;
            rpt.Parameters["DateTo"].Value = DateTo;
            rpt.Parameters["ReportType"].Value = ReportType;

            ReportPrintTool pt = new ReportPrintTool(rpt);
            // Clears TopMost so the preview window does not stay above other windows.
            pt.PreviewForm.TopMost = false;
            pt.ShowPreview();

        }

        private void PrintSummary()
        {
            Reports.rptGRVListRaw rpt = new Reports.rptGRVListRaw();

            // The only report that follows the grid's sort, via the list rebuilt in
            // gvGRVList_EndSorting.
            rpt.DataSource = GRVlistSorted;
            rpt.Parameters["DateFrom"].Value = DateFrom;
            rpt.Parameters["DateTo"].Value = DateTo;
            rpt.Parameters["ReportType"].Value = ReportType;

            ReportPrintTool pt = new ReportPrintTool(rpt);
            pt.PreviewForm.TopMost = false;
            pt.ShowPreview();
        }

        private void PrintExport()
        {
            List<GRVExportItem> glist = new List<GRVExportItem>();
            // The third argument is false here and true in PrintExportReturns; that flag separates
            // the two exports built from the same GRVlist.
            glist = Inventories.GetGRVExportReport(GRVlist, false, false);

            Reports.rptGRVListExport rpt = new Reports.rptGRVListExport();

            rpt.DataSource = glist;
            // The title takes the supplier name from the first export row, or ends with an empty
            // name when the list is empty.
            rpt.DisplayName = "GRV List Export - " + (glist.Count > 0 ? glist[0].SupplierName : string.Empty);
            rpt.Parameters["DateFrom"].Value = DateFrom;
            rpt.Parameters["DateTo"].Value = DateTo;

            ReportPrintTool pt = new ReportPrintTool(rpt);
            pt.PreviewForm.TopMost = false;
            pt.ShowPreview();
        }

        private void PrintExportReturns()
        {
            List<GRVExportItem> glist = new List<GRVExportItem>();
            glist = Inventories.GetGRVExportReport(GRVlist, false, true);

            Reports.rptGRVListExportReturn rpt = new Reports.rptGRVListExportReturn();

            rpt.DataSource = glist;
            rpt.DisplayName = "GRV List Export Returns - " + (glist.Count > 0 ? glist[0].SupplierName : string.Empty);
            rpt.Parameters["DateFrom"].Value = DateFrom;
            rpt.Parameters["DateTo"].Value = DateTo;

            ReportPrintTool pt = new ReportPrintTool(rpt);
            pt.PreviewForm.TopMost = false;
            pt.ShowPreview();
        }

        /// <summary>
        /// Reads the GRV number from the tracked SelectedRow instead of the pressed cell, then
        /// opens the GRV form non-modally on that existing GRV.
        /// </summary>
        private void bbtnViewGRV_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            object grvnumber = gvGRVList.GetRowCellValue(SelectedRow, "GRVNumber");
            frmGRVN frmGRVUpd = new frmGRVN();
            frmGRVUpd.IsNewGRV = false;
            frmGRVUpd.GRVNum = grvnumber.ToString();
            frmGRVUpd.GType = MiraLin.Classes.eNums.GRVType.Existing;
            frmGRVUpd.Show();
        }

        private void gvGRVList_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // The three handlers that follow all update the same SelectedRow.
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvGRVList_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void bbtnViewPO_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {

        }

        /// <summary>
        /// Same pattern as the GRV button: the order number of the tracked row opens the purchase
        /// order form non-modally as an existing order.
        /// </summary>
        private void bbtnViewPO_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            object PO = gvGRVList.GetRowCellValue(SelectedRow, "OrderNumber");
            frmPurchaseOrders frmPOrd = new frmPurchaseOrders();
            frmPOrd.PONumber = PO.ToString();
            frmPOrd.BONumber = "";
            frmPOrd.IsFromSupplier = false;
            frmPOrd.IsFromExternal = true;
            frmPOrd.IsNewPO = false;
            frmPOrd.IsSaved = false;
            frmPOrd.Show();
        }

        private void gvGRVList_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        /// <summary>
        /// Only the first SortInfo entry, the primary sort column, is taken into account; secondary
        /// sort columns are ignored.
        /// </summary>
        private void gvGRVList_EndSorting(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView g;
            g = gcGRVList.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

            string colName = string.Empty;
            ColumnSortOrder sortOrder = 0;

            foreach (GridColumnSortInfo column in g.SortInfo)
            {
                // Matched against display names below; "Sales %" is the caption that the designer
                // gives colTotalSalesPerc.
                colName = column.Column.ToString();
                sortOrder = column.SortOrder;
                break;
            }

            // The list is replaced before the switch, so a None sort order or an unlisted column
            // keeps the fetched order rather than the previous ordering.
            GRVlistSorted = GRVlist.ToList();

            switch (colName)
            {
                // Exclusive and POPO have no case here, so sorting on them leaves the fetched
                // order for the summary report.
                case "GRV Date":
                    switch (sortOrder)
                    {
                        case ColumnSortOrder.None:
                            break;
                        case ColumnSortOrder.Ascending:
                            GRVlistSorted = GRVlist.OrderBy(x => x.GRVDate).ToList();
                            break;
                        case ColumnSortOrder.Descending:
                            GRVlistSorted = GRVlist.OrderByDescending(x => x.GRVDate).ToList();
                            break;
                    }
                    break;
                case "GRV Number":
                    switch (sortOrder)
                    {
                        case ColumnSortOrder.None:
                            break;
                        case ColumnSortOrder.Ascending:
                            GRVlistSorted = GRVlist.OrderBy(x => x.GRVNumber).ToList();
                            break;
                        case ColumnSortOrder.Descending:
                            GRVlistSorted = GRVlist.OrderByDescending(x => x.GRVNumber).ToList();
                            break;
                    }
                    break;
                case "Order Number":
                    switch (sortOrder)
                    {
                        case ColumnSortOrder.None:
                            break;
                        case ColumnSortOrder.Ascending:
                            GRVlistSorted = GRVlist.OrderBy(x => x.OrderNumber).ToList();
                            break;
                        case ColumnSortOrder.Descending:
                            GRVlistSorted = GRVlist.OrderByDescending(x => x.OrderNumber).ToList();
                            break;
                    }
                    break;
                case "Supplier Name":
                    switch (sortOrder)
                    {
                        case ColumnSortOrder.None:
                            break;
                        case ColumnSortOrder.Ascending:
                            GRVlistSorted = GRVlist.OrderBy(x => x.SupplierName).ToList();
                            break;
                        case ColumnSortOrder.Descending:
                            GRVlistSorted = GRVlist.OrderByDescending(x => x.SupplierName).ToList();
                            break;
                    }
                    break;
                case "By User":
                    switch (sortOrder)
                    {
                        case ColumnSortOrder.None:
                            break;
                        case ColumnSortOrder.Ascending:
                            GRVlistSorted = GRVlist.OrderBy(x => x.ByUser).ToList();
                            break;
                        case ColumnSortOrder.Descending:
                            GRVlistSorted = GRVlist.OrderByDescending(x => x.ByUser).ToList();
                            break;
                    }
                    break;
                case "Inclusive":
                    switch (sortOrder)
                    {
                        case ColumnSortOrder.None:
                            break;
                        case ColumnSortOrder.Ascending:
                            GRVlistSorted = GRVlist.OrderBy(x => x.Inclusive).ToList();
                            break;
                        case ColumnSortOrder.Descending:
                            GRVlistSorted = GRVlist.OrderByDescending(x => x.Inclusive).ToList();
                            break;
                    }
                    break;
                case "Sales %":
                    switch (sortOrder)
                    {
                        case ColumnSortOrder.None:
                            break;
                        case ColumnSortOrder.Ascending:
                            GRVlistSorted = GRVlist.OrderBy(x => x.TotalSalesPerc).ToList();
                            break;
                        case ColumnSortOrder.Descending:
                            GRVlistSorted = GRVlist.OrderByDescending(x => x.TotalSalesPerc).ToList();
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Changes the filter for the next fetch and the report label at once; the data already
        /// shown is not refetched.
        /// </summary>
        private void rgOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.RadioGroup rg = sender as DevExpress.XtraEditors.RadioGroup;
            if (rg != null)
            {
                switch (rg.SelectedIndex)
                {
                    case 0:
                        {
                            grvFilterOption = GRVFilterOptions.NonBranches;
                            ReportType = "Branches Excluded";
                            break;
                        }
                    case 1:
                        {
                            grvFilterOption = GRVFilterOptions.Branches;
                            ReportType = "Branches Only";
                            break;
                        }
                    case 2:
                        {
                            grvFilterOption = GRVFilterOptions.All;
                            ReportType = "All Suppliers";
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation first; a No answer, or a usage run already in progress, starts
        /// nothing.
        /// </summary>
        private void btnCreateUsageReport_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult;
            dialogResult = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to create a Usage report?", "Usage Report", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (dialogResult == DialogResult.Yes)
            {
                if (!bgwUsageReport.IsBusy)
                {
                    btnPrint.Visible = false;
                    pgpProcess.Visible = true;
                    bgwUsageReport.RunWorkerAsync();
                }
            }
        }

        private void bgwUsageReport_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = ProcessUsage(worker, e);
        }

        /// <summary>
        /// Runs on the worker thread and builds exportList from the current GRVlist, using the
        /// IBT-exclusion flag as it is at that moment.
        /// </summary>
        private long ProcessUsage(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long ret = 0;

            if (worker.CancellationPending == true)
            {
                // Set the e.Cancel flag so that the WorkerCompleted event
                // knows that the process was cancelled.
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // exportList is replaced before the call, so if GetGRVExportReport throws, the
                    // list remains empty rather than holding the previous run's rows.
                    exportList = new List<GRVExportItem>();
                    exportList = Inventories.GetGRVExportReport(GRVlist, ExcludeIBTUsage, false);
                }
                catch (Exception ex)
                {
                    // The exception is caught here and never reaches e.Error, so the completion
                    // handler still runs and opens the form.
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message.ToString(), "Processing Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return ret;
        }

        /// <summary>
        /// Always opens the analysis form, passing the supplier number saved by the last LoadData
        /// and the lookup's current display text.
        /// </summary>
        private void bgwUsageReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgpProcess.Visible = false;
            btnPrint.Visible = true;

            frmSupplierIncementalPaymentAnalysis frmXF = new frmSupplierIncementalPaymentAnalysis();
            frmXF.SupplierNumber = Suppliernumber;
            frmXF.SupplierName = sluSuppliers.Text;
            frmXF.exportList = exportList;
            frmXF.Show();
        }

        private void chkExcludeIBTUsage_CheckedChanged(object sender, EventArgs e)
        {
            // Read by the next usage run; the grid and GRVlist are unchanged.
            ExcludeIBTUsage = chkExcludeIBTUsage.Checked;
        }

        private void gcGRVList_Click(object sender, EventArgs e)
        {

        }
    }
}
