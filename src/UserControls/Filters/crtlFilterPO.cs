/*
 * Loads purchase-order filter rows on a background worker and shows them in the grid, reloading
 * whenever the date range, the By Date check box or the status radio group changes. LoadData
 * copies the picker dates into fields and starts bgwProcess; Process passes DateFrom, DateTo,
 * ByDate and OP to Inventories.GetPOFilterData and stores the result in Olist, which
 * RunWorkerCompleted binds to bsOrderHeader. A change made during a running load only sets
 * ReloadPending, so one further load runs when the current one finishes. The order-number button
 * opens the purchase order form for the row in SelectedRow, and Print previews a report built from
 * Olist and the dates.
 */
#pragma warning disable CS0618, CS0114  // Suppress warning CS0618 because of use of depricated MelvinixData codes
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;


using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraWaitForm;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace MiraLin.UserControls.Filters
{
    /// <summary>
    /// UserControl for filtering purchase orders by date range and status.
    /// </summary>
    public partial class crtlFilterPO : XtraUserControl
    {
        //----------------------------------------------------------------------------------
        //                                   Properties
        //----------------------------------------------------------------------------------
        private DateTime DateFrom;
        private DateTime DateTo;
        /// <summary>
        /// Created here but only placed on screen in the Load handler, where it is docked into
        /// pnlDTP; the constructor hooks its date editors so closing either dropdown reloads.
        /// </summary>
        private ctrDTPicker DTP = new ctrDTPicker();

        /// <summary>
        /// OP and ByDate are the filter arguments for GetPOFilterData; ByDate starts true to match
        /// chkByDate, whose EditValue is set to true in the designer.
        /// </summary>
        private Inventories.POFilterOptions OP = Inventories.POFilterOptions.All;
        private bool ByDate = true;                     // Report by date or by number

        /// <summary>
        /// Written by the worker thread in Process and read on the UI thread when the load
        /// completes and when printing.
        /// </summary>
        private System.Collections.Generic.List<Inventories.POFilterItem> Olist = new System.Collections.Generic.List<Inventories.POFilterItem>();

        /// <summary>
        /// A grid row handle kept current by focus changes and cell clicks, and used by the
        /// order-number button to find which order to open.
        /// </summary>
        private int SelectedRow = 0;

        /// <summary>
        /// Set when a load is requested while the worker is busy, and cleared each time a new load
        /// actually starts.
        /// </summary>
        private bool ReloadPending = false;

        //----------------------------------------------------------------------------------
        //                                   Constructors
        //----------------------------------------------------------------------------------
        public crtlFilterPO()
        {
            InitializeComponent();
            // Reloading on Closed means a query runs once the dropdown is dismissed rather than on
            // every keystroke in the date editors.
            DTP.deFrom.Closed += DeFrom_Closed;
            DTP.deTo.Closed += DeTo_Closed;
        }

        private void DeTo_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            LoadData();
        }

        private void DeFrom_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            LoadData();
        }


        //-------------------------------------------------------------------------------------
        //                                   Control Events
        //-------------------------------------------------------------------------------------
        private void crtlFilterPO_Load(object sender, EventArgs e)
        {
            // Removes whatever the designer placed in pnlDTP; walking backwards keeps each index
            // valid as controls are removed.
            for (int i = pnlDTP.Controls.Count - 1; i >= 0; i--)
            {
                pnlDTP.Controls.RemoveAt(i);
            }

            DTP.Dock = DockStyle.Fill;
            pnlDTP.Controls.Add(DTP);

            // The first load runs here, after DTP is docked, so it reads the picker's initial
            // dates.
            LoadData();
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

            LoadData();
        }

        private void rgOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup rg = sender as RadioGroup;

            if (rg != null)
            {
                switch (rg.SelectedIndex)
                {
                    // Indices follow the item order in the designer (All, Closed, GRV, Completed,
                    // Cancelled); reordering those items needs this switch changed to match. An
                    // index outside 0 to 4 leaves OP as it was but still reloads.
                    case 0:
                        OP = Inventories.POFilterOptions.All;
                        break;
                    case 1:
                        OP = Inventories.POFilterOptions.Closed;
                        break;
                    case 2:
                        OP = Inventories.POFilterOptions.GRV;
                        break;
                    case 3:
                        OP = Inventories.POFilterOptions.Completed;
                        break;
                    case 4:
                        OP = Inventories.POFilterOptions.Cancelled;
                        break;
                }
            }

            LoadData();
        }

        //-------------------------------------------------------------------------------------
        //                            Thread Functions
        //-------------------------------------------------------------------------------------
        private void bgwProcess_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = Process(worker, e);
        }

        private long Process(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long total = 0;

            // Cancellation is checked only before the query starts; once GetPOFilterData is
            // running it completes.
            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    Olist = Inventories.GetPOFilterData(DateFrom, DateTo, ByDate, OP);
                }
                catch (Exception)
                {
                    // Rethrowing lets BackgroundWorker hand the exception to RunWorkerCompleted as
                    // e.Error instead of failing on the worker thread.
                    throw;
                }
            }
            return total;
        }

        private void bgwProcess_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgpProcess.Visible = false;
            if (e.Error != null)
            {
                XtraMessageBox.Show(this, e.Error.Message, "Processing Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // This also runs after an error, binding the empty list LoadData created, so the grid
            // is cleared rather than left showing old rows.
            bsOrderHeader.DataSource = Olist;

            // BackgroundWorker is no longer busy when this event is raised, so the held reload can
            // start straight away with the latest filter settings.
            if (ReloadPending)
            {
                LoadData();
            }
        }
        //-------------------------------------------------------------------------------------
        //                            Help Functions
        //-------------------------------------------------------------------------------------
        private void LoadData()
        {
            // Dates are copied here on the UI thread so the worker reads plain fields instead of
            // touching the picker control.
            DateFrom = DTP.DateFrom;
            DateTo = DTP.DateTo;

            // A change made while a load is still running is held, and a new load starts when
            // the running one completes.
            if (!bgwProcess.IsBusy)
            {
                ReloadPending = false;

                // A fresh list before each run means a failed query leaves Olist empty instead of
                // holding the previous results.
                Olist = new System.Collections.Generic.List<Inventories.POFilterItem>();

                pgpProcess.Visible = true;
                bgwProcess.RunWorkerAsync();
            }
            else
            {
                ReloadPending = true;
            }
        }

        private void gvPOFilter_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvPOFilter_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void bbtnViewPO_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Reads the row handle from SelectedRow rather than from the button event, relying on
            // the cell click having set it first.
            Object OrderNumber = gvPOFilter.GetRowCellValue(SelectedRow, "OrderNumber");

            frmPurchaseOrders frm = new frmPurchaseOrders();
            frm.PONumber = OrderNumber.ToString();
            frm.BONumber = "";
            frm.IsFromSupplier = false;
            frm.IsFromExternal = true;
            frm.IsNewPO = false;
            frm.IsSaved = false;
            frm.Show();
        }

        //----------------------------------------
        // Reports
        //----------------------------------------
        private void btnPrint_Click(object sender, EventArgs e)
        {
            Reports.rptPOList rpt = new Reports.rptPOList();
            rpt.DataSource = Olist;
            // rptPOList must define parameters named DateFrom and DateTo, or this indexer lookup
            // fails.
            rpt.Parameters["DateFrom"].Value = DateFrom;
            rpt.Parameters["DateTo"].Value = DateTo;

            ReportPrintTool pt = new ReportPrintTool(rpt);
            pt.PreviewForm.TopMost = false;
            pt.ShowPreview();
        }

    }
}
#pragma warning restore CS0618, CS0114  
