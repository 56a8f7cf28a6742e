/*
 * Shows one customer's invoice history in a grid. LoadHist stores the customer number and starts a
 * background worker that fetches the full history into List. When the worker completes, back on
 * the UI thread, the filter last chosen (LastIndex) is applied again and the result is bound to
 * the grid through the binding source. Changing the radio group filters the list already loaded,
 * without fetching again. Grid click and focus events track SelectedRow, which the ellipsis button
 * in the number column uses to open that invoice.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using MiraLin.Classes;

namespace MiraLin.UserControls.History
{
    public partial class ctrlCustHistInvoice : XtraUserControl
    {
        /// <summary>
        /// Holds the whole history from the last load. It is replaced on the worker thread and only
        /// filtered once the worker has completed.
        /// </summary>
        private List<CustInvoiceHist> List = new List<CustInvoiceHist>();
        /// <summary>
        /// For "All" this is the same list instance as List, not a copy.
        /// </summary>
        private List<CustInvoiceHist> FilterList = new List<CustInvoiceHist>();
        /// <summary>
        /// Starts at 0, so the first load shows all invoices. It is kept so that a reload applies
        /// the same filter again.
        /// </summary>
        private int LastIndex;
        /// <summary>
        /// Grid row handle of the last clicked or focused row; starts at 0.
        /// </summary>
        private int SelectedRow;
        private string _CustNumber;
        private string _LoadingCustNumber;
        public ctrlCustHistInvoice()
        {
            InitializeComponent();
        }

        private void ctrlCustHistInvoice_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// If a load is already running, no second one starts now; the number is stored and loaded
        /// once the running load completes.
        /// </summary>
        public void LoadHist(string CustNumber)
        {
            _CustNumber = CustNumber;

            if (!this.bgwProcessFin.IsBusy)
            {
                _LoadingCustNumber = CustNumber;
                this.pgpProcessFin.Visible = true;
                this.bgwProcessFin.RunWorkerAsync();
            }
        }

        private void rgInvTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup rg = sender as RadioGroup;

            if (rg != null)
            {
                LastIndex = rg.SelectedIndex;
            }

            // Closed and Open both exclude cancelled rows, while Cancelled ignores
            // TransactionClosed. A row that is both closed and cancelled therefore appears only
            // under "Cancelled Invoices".
            switch (rg.SelectedIndex)
            {
                case 0://ALL
                    FilterList = List;
                    break;
                case 1://CLOSED
                    FilterList = List.Where(x => x.TransactionClosed == true && x.Cancelled == false).ToList();
                    break;
                case 2://OPEN
                    FilterList = List.Where(x => x.TransactionClosed == false && x.Cancelled == false).ToList();
                    break;
                case 3://CANCELLED
                    FilterList = List.Where(x => x.Cancelled == true).ToList();
                    break;
            }

            // Rebinding the grid also recomputes the footer sums of Inclusive and Rounding over
            // only the filtered rows.
            bsCustInvoiceHist.DataSource = FilterList;
        }

        private void rbtnShowInvoice_Click(object sender, EventArgs e)
        {
            // A row whose invoice number reads "NONE" has nothing to open, so the click does
            // nothing.
            object oValue = gvInvHistory.GetRowCellValue(SelectedRow, colInvoiceNumber.FieldName);

            if (oValue != null && oValue.ToString() != "NONE")
            {
                clsFormView.ViewInvoice(oValue.ToString());
            }
        }

        private void gvInvHistory_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvInvHistory_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvInvHistory_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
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

        private void bgwProcessFin_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker bw = sender as System.ComponentModel.BackgroundWorker;

            // Start the time-consuming operation.
            e.Result = ProcessFin(bw, e);
        }

        /// <summary>
        /// The returned result is always 0. The fetched data reaches the UI through the List field
        /// instead.
        /// </summary>
        private long ProcessFin(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e)
        {
            long result = 0;

            // If the operation was canceled by the user,  
            // set the DoWorkEventArgs.Cancel property to true.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    List = Classes.History.GetCustInvoiceHistList(_LoadingCustNumber);

                }
                catch (Exception)
                {
                    throw;
                }

            }

            return result;
        }

        private void bgwProcessFin_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                List = new List<CustInvoiceHist>();
                MessageBox.Show("Could not load the invoice history: " + e.Error.Message, "Error");
            }

            // Repeats the radio group's filter so that a reload keeps the user's current choice.
            switch (LastIndex)
            {

                case 0://ALL
                    FilterList = List;
                    break;
                case 1://CLOSED
                    FilterList = List.Where(x => x.TransactionClosed == true && x.Cancelled == false).ToList();
                    break;
                case 2://OPEN
                    FilterList = List.Where(x => x.TransactionClosed == false && x.Cancelled == false).ToList();
                    break;
                case 3://CANCELLED
                    FilterList = List.Where(x => x.Cancelled == true).ToList();
                    break;
            }

            bsCustInvoiceHist.DataSource = FilterList;
            pgpProcessFin.Visible = false;

            if (_LoadingCustNumber != _CustNumber)
            {
                LoadHist(_CustNumber);
            }

        }
    }
}
