/*
 * Runs an inventory cost analysis off the UI thread and shows the rows in the read-only grid.
 * Process Inventory copies the from-date and the four filter combo selections into fields, shows
 * the progress panel and starts the worker. The worker passes those fields to
 * Inventories.AnalizeInventoryCost and replaces AnaList, and the completion handler binds AnaList
 * to the grid and hides the panel.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace MiraLin {
    public partial class frmStockAnalysis : XtraForm {
        #region Global Variables
        DateTime FromDate;
        ctrInvDGTB InvDGTB = new ctrInvDGTB();
        /// <summary>
        /// Filter values default to "*" and are overwritten from the combos before each run, so the
        /// worker reads fields rather than controls.
        /// </summary>
        string DivS = "*", GrpS = "*", TpeS = "*", BrnS = "*";
        List<Inventories.ItemQtyCostAnalysis> AnaList = new List<Inventories.ItemQtyCostAnalysis>();
        #endregion

        #region Constructor
        public frmStockAnalysis() {
            InitializeComponent();
            btnPrint.Click += (s, e) => gridControl1.ShowPrintPreview();
        }
        #endregion

        #region Form Routines
        private void btnClose_Click(object sender, EventArgs e) {
            base.Dispose(); base.Close();
        }
        private void frmStockAnalysis_Load(object sender, EventArgs e) {
            InvDGTB = new ctrInvDGTB();
            for (int i = 0; i < pnlDGTB.Controls.Count; i++) {
                pnlDGTB.Controls.RemoveAt(i);
            }
            InvDGTB.Dock = DockStyle.Fill;
            pnlDGTB.Controls.Add(InvDGTB);
        }
        private void Reload() {
            // A click during a run is ignored, because RunWorkerAsync throws while the worker is
            // busy.
            if (!bgwAnaliseStock.IsBusy) {
                AnaList = new List<Inventories.ItemQtyCostAnalysis>();
                // Only the date part is kept, so any time of day is dropped.
                FromDate = Convert.ToDateTime(deFromDate.EditValue.ToString()).Date;
                DivS = InvDGTB.cmbDivisions.SelectedItem.ToString();
                GrpS = InvDGTB.cmbGroups.SelectedItem.ToString();
                TpeS = InvDGTB.cmbTypes.SelectedItem.ToString();
                BrnS = InvDGTB.cmbBrands.SelectedItem.ToString();

                pgpProcessStock.Visible = true;
                bgwAnaliseStock.RunWorkerAsync();
            }
        }

        private void bgwAnaliseStock_DoWork(object sender, DoWorkEventArgs e) {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = ProcessList(worker, e);
        }
        private long ProcessList(BackgroundWorker worker, DoWorkEventArgs e) {
            long rowCount = 0;
            if (worker.CancellationPending) {
                e.Cancel = true;
            } else {
                try {
                    AnaList = Inventories.AnalizeInventoryCost(FromDate, DivS, GrpS, TpeS, BrnS);
                } catch (Exception) {
                    throw;
                }
            }
            // The result is always 0; the grid reads AnaList instead.
            return rowCount;
        }
        private void bgwAnaliseStock_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // Runs on the UI thread. On failure, the rethrown exception arrives as e.Error and the
            // grid binds the empty list that Reload created.
            this.bsItemQtyCostAnalysis.DataSource = AnaList;
            pgpProcessStock.Visible = false;
            if (e.Error != null) {
                XtraMessageBox.Show(e.Error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnProcessInventory_Click(object sender, EventArgs e) {
            Reload();
        }

        #endregion
    }
}
