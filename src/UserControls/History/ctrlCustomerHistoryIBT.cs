/*
 * Loads one customer's transfer records on a background worker and shows them in the grid through
 * the binding source, filtered by the radio group's choice. LoadHist stores the customer number,
 * shows the progress panel and starts the worker. ProcessFin replaces List off the UI thread. The
 * completion handler then reapplies the last chosen filter and hides the panel. Changing the radio
 * choice refilters the current List, and Print opens a preview of the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using MiraLin.Classes;

namespace MiraLin.UserControls.History
{
    public partial class ctrlCustomerHistoryIBT : XtraUserControl
    {
        /// <summary>
        /// List holds every record from the last load. FilterList is what the grid shows; for "All"
        /// it is the same list object, not a copy.
        /// </summary>
        List<TransfersIBTHeaderHist>  List = new List<TransfersIBTHeaderHist>();
        List<TransfersIBTHeaderHist> FilterList = new List<TransfersIBTHeaderHist>();

        public ctrlCustomerHistoryIBT()
        {
            InitializeComponent();
        }

        /// <summary>
        /// LastIndex remembers the radio choice so that a reload keeps the same filter.
        /// </summary>
        int LastIndex=0, SelectedRow=0;
        string _CustNumber;
        bool _ReloadPending;

        private void ctrlCustomerHistoryIBT_Load(object sender, EventArgs e)
        {

        }

        public void LoadHist(string CustNumber)
        {
            _CustNumber = CustNumber;
            // A call made while a load is running reloads once that load completes.
            if (!bgwProcessFin.IsBusy)
            {
                pgpProcessFin.Visible = true;
                bgwProcessFin.RunWorkerAsync();
            }
            else
            {
                _ReloadPending = true;
            }
        }

        private void rgInvTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup rg = sender as RadioGroup;

            if (rg != null)
            {
                LastIndex = rg.SelectedIndex;
            }

            switch (rg.SelectedIndex)
            {
                case 0:
                    FilterList = List;
                    break;
                case 1:
                    // Closed excludes cancelled records, but Open only tests TransactionClosed. So
                    // a record with Closed=false and Cancelled=true shows under both Open and
                    // Cancelled.
                    FilterList = List.Where(x => x.TransactionClosed == true && x.TransactionCancelled == false).ToList();
                    break;
                case 2:
                    FilterList = List.Where(x => x.TransactionClosed == false).ToList();
                    break;
                case 3:
                    FilterList = List.Where(x => x.TransactionCancelled == true).ToList();
                    break;
            }

            // Rebinding refreshes the grid, and the Inclusive footer sum then covers only the
            // filtered rows.
            bsTransfersIBTHeaderHist.DataSource = FilterList;

        }

        private void bgwProcessFin_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            e.Result = ProcessFin(worker, e);
        }

        private long ProcessFin(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long ret = 0;

            if ((worker.CancellationPending))
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // Runs on the worker thread; the UI reads List only after the completion
                    // handler fires.
                    List = Classes.History.GetCustIBTHistList(_CustNumber);

                }
                catch (Exception)
                {

                    throw;
                }
            }

            return ret;
        }

        private void bgwProcessFin_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_ReloadPending)
            {
                _ReloadPending = false;
                bgwProcessFin.RunWorkerAsync();
                return;
            }

            if (e.Error != null)
            {
                List = new List<TransfersIBTHeaderHist>();
                MessageBox.Show(e.Error.Message, "Error");
            }

            // Uses the same filter rules as the radio handler, so the two switches must change
            // together.
            switch (LastIndex)
            {
                case 0:
                    FilterList = List;
                    break;
                case 1:
                    FilterList = List.Where(x => x.TransactionClosed == true && x.TransactionCancelled == false).ToList();
                    break;
                case 2:
                    FilterList = List.Where(x => x.TransactionClosed == false ).ToList();
                    break;
                case 3:
                    FilterList = List.Where(x => x.TransactionCancelled == true).ToList();
                    break;
            }

            bsTransfersIBTHeaderHist.DataSource = FilterList;
            pgpProcessFin.Visible = false;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // When printing is unavailable, a message is shown and no preview opens.
            if (!gdIBTHistory.IsPrintingAvailable)
            {
                MessageBox.Show("The 'DevExpress.XtraPrinting' library is not found", "Error");
                return;
            }
            gdIBTHistory.ShowPrintPreview();
        }

    }
}
