/*
 * Shows one customer's invoice history in a grid. LoadHist stores the customer number and fetches
 * the list on a background worker; on completion the list is filtered by the last chosen radio
 * index and bound to the grid. The full result lives in List and the shown subset in FilterList,
 * and both are reassigned rather than edited. SelectedRow follows the grid's click and focus
 * events so the invoice-number button opens that row's invoice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using MiraLin;
using MiraLin.Classes;
using melvinix;
using MelvinixDataLib;

namespace MiraLin.UserControls.History
{
    public partial class ctrlCustHistInvoice : DevExpress.XtraEditors.XtraUserControl
    {
        int SelectedRow;
        /// <summary>
        /// Every invoice from the last fetch; it is assigned on the worker thread in ProcessFin and
        /// read on the UI thread by both filter switches. Filter case 0 makes FilterList the same
        /// object as this list.
        /// </summary>
        private List<CustInvoiceHist> List = new List<CustInvoiceHist>();
        List<CustInvoiceHist> FilterList = new List<CustInvoiceHist>();
        string _CustNumber;
        /// <summary>
        /// Remembers the filter so a finished load reapplies it; the starting value 0 means "All".
        /// </summary>
        int LastIndex = 0;
        /// <summary>
        /// Set by LoadHist while the worker is busy and cleared in the completion handler.
        /// </summary>
        bool ReloadPending = false;

        public ctrlCustHistInvoice()
        {
            InitializeComponent();
        }

        private void ctrlCustHistInvoice_Load(object sender, EventArgs e)
        {
        }

        public void LoadHist(string CustNumber)
        {
            _CustNumber = CustNumber;

            // A call while a load is running is queued; the load restarts when the running one
            // completes. The running load may read either customer number.
            if (!bgwProcessFin.IsBusy)
            {
                this.pgpProcessFin.Visible = true;
                bgwProcessFin.RunWorkerAsync();
            }
            else
            {
                ReloadPending = true;
            }
        }

        private void rgInvTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup RG = sender as RadioGroup;
            if (RG != null)
                LastIndex = RG.SelectedIndex;

            // Indexes follow the radio items: 0 all, 1 closed and not cancelled, 2 open and not
            // cancelled, 3 cancelled whether closed or not. A closed, cancelled invoice therefore
            // appears only under 0 and 3. Any other index leaves FilterList as it was.
            switch (RG.SelectedIndex)
            {
                case 0:
                    FilterList = List;
                    break;
                case 1:
                    FilterList = List.Where(x => x.TransactionClosed == true && x.Cancelled == false).ToList();
                    break;
                case 2:
                    FilterList = List.Where(x => x.TransactionClosed == false && x.Cancelled == false).ToList();
                    break;
                case 3:
                    FilterList = List.Where(x => x.Cancelled == true).ToList();
                    break;
                default:
                    break;
            }

            bsCustInvoiceHist.DataSource = FilterList;
        }

        private void rbtnShowInvoice_Click(object sender, EventArgs e)
        {
            // SelectedRow is a grid row handle, so it indexes the filtered, sorted view rather
            // than List; the value "NONE" opens nothing.
            object InvNum = gvInvHistory.GetRowCellValue(SelectedRow, "InvoiceNumber");
            if (InvNum != null && InvNum.ToString() != "NONE")
            {
                clsFormView.ViewInvoice(InvNum.ToString());
            }
        }

        private void gvInvHistory_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvInvHistory_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvInvHistory_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (!gdInvHistory.IsPrintingAvailable)
            {
                MessageBox.Show("The 'DevExpress.XtraPrinting' library is not found", "Error");
                return;
            }

            gdInvHistory.ShowPrintPreview();
        }

        private void bgwProcessFin_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = ProcessFin(worker, e);
        }

        /// <summary>
        /// The returned value is always 0; the real output is the assignment to List. The catch
        /// rethrows, so a failed fetch reaches the completion handler as e.Error.
        /// </summary>
        private Int64 ProcessFin(BackgroundWorker worker, DoWorkEventArgs e)
        {
            Int64 Result = 0;

            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    List<CustInvoiceHist> L = MiraLin.Classes.History.GetCustInvoiceHistList(_CustNumber);
                    List = L;
                }
                catch (Exception)
                {
                    throw;
                }
            }

            return Result;
        }

        private void bgwProcessFin_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Restarting before binding discards this result, including any error, so the grid
            // never shows the earlier customer's rows. The progress panel stays visible until a
            // later completion.
            if (ReloadPending)
            {
                ReloadPending = false;
                bgwProcessFin.RunWorkerAsync();
                return;
            }

            if (e.Error != null)
            {
                // On failure the grid is emptied rather than left with stale rows.
                List = new List<CustInvoiceHist>();
                MessageBox.Show(e.Error.Message, "Error");
            }
            // Same mapping as rgInvTypes_SelectedIndexChanged; keep the two switches in step.
            switch (LastIndex)
            {
                case 0:
                    FilterList = List;
                    break;
                case 1:
                    FilterList = List.Where(x => x.TransactionClosed == true && x.Cancelled == false).ToList();
                    break;
                case 2:
                    FilterList = List.Where(x => x.TransactionClosed == false && x.Cancelled == false).ToList();
                    break;
                case 3:
                    FilterList = List.Where(x => x.Cancelled == true).ToList();
                    break;
                default:
                    break;
            }

            bsCustInvoiceHist.DataSource = FilterList;

            // Hidden only here, so it stays up across queued reloads.
            this.pgpProcessFin.Visible = false;
        }
    }
}
