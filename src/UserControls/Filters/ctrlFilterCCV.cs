/*
 * Lets the user list CCV records filtered by date range and supplier, loads them on a background
 * worker, and shows them in a grid. On load, a date-picker control is placed inside pnlDTP and the
 * supplier lookup is filled. Get Data copies the picker dates and the lookup value into fields,
 * then starts the worker. The worker passes those fields, along with the ByDate and AllSuppliers
 * flags kept in step with the two check boxes, to Inventories.GetCCVFilterData. The completion
 * handler binds the result to the grid. Grid events track the focused row, whose CCV number the
 * button in the CCV # column opens in frmCCVN.
 */
using MelvinixReports;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin.UserControls.Filters
{
    public partial class ctrlFilterCCV : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Docked into pnlDTP during Load; its DateFrom and DateTo are only read when Get Data is
        /// clicked.
        /// </summary>
        ctrDTPicker DTP = new ctrDTPicker();
        DateTime DateFrom;
        DateTime DateTo;
        /// <summary>
        /// These defaults must match the designer, which sets both check boxes to true before their
        /// CheckedChanged handlers are attached, so the handlers do not run for the initial state.
        /// </summary>
        bool ByDate = true;
        /// <summary>
        /// Holds "0" only until the first Get Data click overwrites it with the lookup's EditValue.
        /// </summary>
        string Suppliernumber = "0";
        bool AllSuppliers = true;
        /// <summary>
        /// Row handle of the last focused or clicked grid row; starts at 0, the first data row.
        /// </summary>
        int SelectedRow = 0;
        /// <summary>
        /// Replaced by each worker run and bound to the grid when the run completes.
        /// </summary>
        List<Inventories.CCVFilterItem> CCVlist = new List<Inventories.CCVFilterItem>();
        /// <summary>
        /// Copy of CCVlist in the order of the grid's primary sort, rebuilt after each load and
        /// each sort.
        /// </summary>
        List<Inventories.CCVFilterItem> CCVlistSorted = new List<Inventories.CCVFilterItem>();

        public ctrlFilterCCV()
        {
            InitializeComponent();
        }

        private void ctrlFilterCCV_Load(object sender, EventArgs e)
        {
            // Loops backward because RemoveAt shifts later controls down, so a forward index would
            // skip every other child.
            for (int i = this.pnlDTP.Controls.Count - 1; i >= 0; i--)
            {
                pnlDTP.Controls.RemoveAt(i);
            }

            DTP.Dock = DockStyle.Fill;
            this.pnlDTP.Controls.Add(DTP);

            // Loaded synchronously on the UI thread, so Load waits for the supplier query to
            // finish.
            List<MelvinixReports.clsReports.SupplierList> SL = new List<MelvinixReports.clsReports.SupplierList>();
            SL = MelvinixReports.clsReports.GetSupplierList();
            bsSupplierList.DataSource = SL;
        }

        private void btnProcessGRV_Click(object sender, EventArgs e)
        {
            DateFrom = DTP.DateFrom;
            DateTo = DTP.DateTo;
            // The designer sets EditValue to "ALL", so Suppliernumber holds that text until a
            // supplier is picked, and a SupplierNumber value after that (empty once cleared).
            Suppliernumber = Convert.ToString(this.sluSuppliers.EditValue);

            // A click while a run is still in progress does not start a second run.
            if (!bgwProcess.IsBusy)
            {
                this.btnPrint.Visible = false;
                // Hidden again in bgwProcess_RunWorkerCompleted, whether the run succeeded or
                // failed.
                this.pgpProcess.Visible = true;
                this.bgwProcess.RunWorkerAsync();
            }
        }

        private void chkByDate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkByDate.Checked)
            {
                ByDate = true;
            }
            else
            {
                ByDate = false;
            }
        }

        private void chkALL_CheckedChanged(object sender, EventArgs e)
        {
            if (chkALL.Checked)
            {
                AllSuppliers = true;
            }
            else
            {
                AllSuppliers = false;
            }
        }

        #region BackGroundWorker

        /// <summary>
        /// Runs on a thread-pool thread; the value Process returns is stored in e.Result but is not
        /// read by the completion handler.
        /// </summary>
        private void bgwProcess_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = Process(worker, e);
        }

        /// <summary>
        /// Always returns 0. The cancellation flag is checked once, before the query starts.
        /// Rethrowing lets BackgroundWorker pass the exception to RunWorkerCompleted as e.Error.
        /// </summary>
        private long Process(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long returnVal = 0;

            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // CCVlist is replaced before the query runs. If GetCCVFilterData throws,
                    // CCVlist stays an empty list, and that empty list is what gets bound.
                    CCVlist = new List<MiraLin.Inventories.CCVFilterItem>();
                    CCVlist = Inventories.GetCCVFilterData(DateFrom, DateTo, ByDate, AllSuppliers, Suppliernumber);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Runs back on the UI thread. The grid is rebound even after an error, so a failed run
        /// shows an empty grid and still makes Print visible.
        /// </summary>
        private void bgwProcess_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.pgpProcess.Visible = false;
            if (e.Error != null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, e.Error.Message, "Processing Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.bsCCVFilterItem.DataSource = CCVlist;
            this.btnPrint.Visible = true;
            CCVlistSorted = new List<Inventories.CCVFilterItem>();
            // Resets the sorted copy to the load order, because any earlier sort refers to the
            // previous list.
            CCVlistSorted = CCVlist.ToList();
        }

        #endregion

        #region GRVIFilter Grid Functions

        /// <summary>
        /// Only the first SortInfo entry, the primary sort column, is considered. It is matched by
        /// the column's ToString text, which is the caption, such as "CCV Date" or "CCV #".
        /// Example: sorting CCV Date descending fills CCVlistSorted with CCVlist ordered by
        /// CCVDate, newest first.
        /// </summary>
        private void gvCCVFilter_EndSorting(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = this.gvCCVFilter;
            string fieldname = string.Empty;
            DevExpress.Data.ColumnSortOrder sortorder = DevExpress.Data.ColumnSortOrder.None;

            foreach (DevExpress.XtraGrid.Columns.GridColumnSortInfo item in view.SortInfo)
            {
                fieldname = item.Column.ToString();
                sortorder = item.SortOrder;
                break;
            }

            // Cleared before the switch. Clearing the sort, or sorting by Closed, Cancl, Proc or
            // Type, leaves CCVlistSorted empty.
            CCVlistSorted = new List<Inventories.CCVFilterItem>();

            switch (fieldname)
            {
                case "CCV Date":
                    switch (sortorder)
                    {
                        case DevExpress.Data.ColumnSortOrder.None:
                            break;
                        case DevExpress.Data.ColumnSortOrder.Ascending:
                            CCVlistSorted = CCVlist.OrderBy(x => x.CCVDate).ToList();
                            break;
                        case DevExpress.Data.ColumnSortOrder.Descending:
                            CCVlistSorted = CCVlist.OrderByDescending(x => x.CCVDate).ToList();
                            break;
                        default:
                            break;
                    }
                    break;
                case "CCV #":
                    switch (sortorder)
                    {
                        case DevExpress.Data.ColumnSortOrder.None:
                            break;
                        case DevExpress.Data.ColumnSortOrder.Ascending:
                            CCVlistSorted = CCVlist.OrderBy(x => x.CCVNumber).ToList();
                            break;
                        case DevExpress.Data.ColumnSortOrder.Descending:
                            CCVlistSorted = CCVlist.OrderByDescending(x => x.CCVNumber).ToList();
                            break;
                        default:
                            break;
                    }
                    break;
                case "Supplier Name":
                    switch (sortorder)
                    {
                        case DevExpress.Data.ColumnSortOrder.None:
                            break;
                        case DevExpress.Data.ColumnSortOrder.Ascending:
                            CCVlistSorted = CCVlist.OrderBy(x => x.SupplierName).ToList();
                            break;
                        case DevExpress.Data.ColumnSortOrder.Descending:
                            CCVlistSorted = CCVlist.OrderByDescending(x => x.SupplierName).ToList();
                            break;
                        default:
                            break;
                    }
                    break;
                case "User":
                    switch (sortorder)
                    {
                        case DevExpress.Data.ColumnSortOrder.None:
                            break;
                        case DevExpress.Data.ColumnSortOrder.Ascending:
                            CCVlistSorted = CCVlist.OrderBy(x => x.User).ToList();
                            break;
                        case DevExpress.Data.ColumnSortOrder.Descending:
                            CCVlistSorted = CCVlist.OrderByDescending(x => x.User).ToList();
                            break;
                        default:
                            break;
                    }
                    break;
                case "Inclusive":
                    switch (sortorder)
                    {
                        case DevExpress.Data.ColumnSortOrder.None:
                            break;
                        case DevExpress.Data.ColumnSortOrder.Ascending:
                            CCVlistSorted = CCVlist.OrderBy(x => x.Inclusive).ToList();
                            break;
                        case DevExpress.Data.ColumnSortOrder.Descending:
                            CCVlistSorted = CCVlist.OrderByDescending(x => x.Inclusive).ToList();
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        private void bbtnViewCCV_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Reads the CCV number from SelectedRow, which the click and focus handlers below keep
            // current, rather than from the button's event arguments.
            var CCVNumber = this.gvCCVFilter.GetRowCellValue(SelectedRow, "CCVNumber");

            frmCCVN CCVN = new frmCCVN();
            CCVN.CCVNum = CCVNumber.ToString();
            CCVN.IsFromSupplier = false;
            CCVN.IsNewCCV = false;
            CCVN.SupplierNumber = "";
            // Opened modally; the grid is not reloaded after the dialog closes.
            CCVN.ShowDialog();
        }

        private void gvCCVFilter_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Focus changes from the keyboard also update SelectedRow, not just mouse clicks.
            this.SelectedRow = e.FocusedRowHandle;
        }

        private void gvCCVFilter_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            this.SelectedRow = e.RowHandle;
        }

        private void gvCCVFilter_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            this.SelectedRow = e.RowHandle;
        }

        #endregion


    }
}
