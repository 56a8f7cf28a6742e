/*
 * Loads one customer's IBT history on a background worker and shows it in the grid through the
 * binding source, filtered by the radio group choice. LoadHist records the requested customer
 * number and starts the worker unless it is already running. The worker fetches the rows into
 * List. When it finishes, the completion handler either restarts for a newer request or filters
 * List and binds the result. The radio handler and the completion handler rebuild FilterList from
 * List with the same four cases, and LastIndex carries the selection between them.
 */
using DevExpress.XtraEditors;
using MiraLin.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraSplashScreen;

namespace MiraLin.UserControls.History
{
    public partial class ctrlCustomerHistoryIBT : XtraUserControl
    {
        private int SelectedRow;
        private string _CustNumber;
        /// <summary>
        /// Holds the full result of the latest load; filtering never changes it, and the All case
        /// binds this same list directly.
        /// </summary>
        private List<TransfersIBTHeaderHist> List = new List<TransfersIBTHeaderHist>();
        private List<TransfersIBTHeaderHist> FilterList = new List<TransfersIBTHeaderHist>();
        /// <summary>
        /// Remembers the radio selection so a reload applies the same filter; 0 shows every row.
        /// </summary>
        private int LastIndex = 0;
        /// <summary>
        /// Set on the worker thread to the number actually being loaded, so the completion handler
        /// can tell whether the request changed meanwhile.
        /// </summary>
        private string _LoadedCustNumber;

        public ctrlCustomerHistoryIBT()
        {
            InitializeComponent();
        }

        private void ctrlCustomerHistoryIBT_Load(object sender, EventArgs e)
        {
        }
        public void LoadHist(string CustNumber)
        {
            _CustNumber = CustNumber;

            // A call made while a load is still running is picked up when that load completes,
            // since _CustNumber then differs from the number that was loaded.
            if (!bgwProcessFin.IsBusy)
            {
                this.pgpProcessFin.Visible = true;
                bgwProcessFin.RunWorkerAsync(_CustNumber);
            }
        }
        private void rgInvTypes_SelectedIndexChanged(object sender, EventArgs e)
        {

            RadioGroup rg = sender as RadioGroup;

            if (rg != null) LastIndex = rg.SelectedIndex;
            switch (rg.SelectedIndex)
            {
                case 0:
                    FilterList = List;
                    break;
                case 1:
                    // A row that is both closed and cancelled shows under All and Cancelled but
                    // not here.
                    FilterList = List.Where(x => x.TransactionClosed == true && x.TransactionCancelled == false).ToList();
                    break;
                case 2:
                    FilterList = List.Where(x => x.TransactionClosed == false).ToList();
                    break;
                case 3:
                    FilterList = List.Where(x => x.TransactionCancelled == true).ToList();
                    break;
            }

            bsTransfersIBTHeaderHist.DataSource = FilterList;
        }

        private void bgwProcessFin_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            _LoadedCustNumber = e.Argument as string;
            e.Result = ProcessFin(worker, e);
        }

        /// <summary>
        /// Returns 0 on every path; the loaded rows leave through the List field, not through the
        /// result. Cancellation is checked once, before the fetch.
        /// </summary>
        private long ProcessFin(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long erowdel = 0;

            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // Replaces List on the worker thread; the UI thread reads it only in the
                    // completion handler, after the work is done.
                    List = MiraLin.Classes.History.GetCustIBTHistList(_LoadedCustNumber);
                }
                catch (Exception)
                {
                    // Rethrowing lets BackgroundWorker hand the exception to the completion
                    // handler as e.Error.
                    throw;
                }
            }

            return erowdel;
        }

        private void bgwProcessFin_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Example: LoadHist("A") starts a load, then LoadHist("B") arrives while it runs; here
            // the loaded number is "A" and the requested one "B", so the worker restarts for "B",
            // the rows for "A" are never bound and the progress panel stays visible.
            if (_LoadedCustNumber != _CustNumber)
            {
                bgwProcessFin.RunWorkerAsync(_CustNumber);
                return;
            }

            if (e.Error != null)
            {
                // After an error the grid is bound to an empty list rather than to rows from an
                // earlier customer.
                List = new List<TransfersIBTHeaderHist>();
                MessageBox.Show(e.Error.Message, "Error");
            }

            // Uses the stored index instead of the radio control, applying the same four filters
            // as the selection handler.
            switch (LastIndex)
            {
                case 0:
                    FilterList = List;
                    break;
                case 1:
                    FilterList = List.Where(x => x.TransactionClosed == true && x.TransactionCancelled == false).ToList();
                    break;
                case 2:
                    FilterList = List.Where(x => x.TransactionClosed == false).ToList();
                    break;
                case 3:
                    FilterList = List.Where(x => x.TransactionCancelled == true).ToList();
                    break;
            }

            bsTransfersIBTHeaderHist.DataSource = FilterList;
            this.pgpProcessFin.Visible = false;
        }

        #region Custom
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (!gdIBTHistory.IsPrintingAvailable)
            {
                MessageBox.Show("The 'DevExpress.XtraPrinting' library is not found", "Error");
                return;
            }

            gdIBTHistory.ShowPrintPreview();
        }

        #endregion

    }
}
