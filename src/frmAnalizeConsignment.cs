/*
 * Reads a supplier's consignment transactions on a background worker when the form loads, sums
 * them by document type, values the stock still on hand and shows these totals with a variance in
 * the top text boxes. The Analize button starts a second worker that fetches a per-item stock
 * analysis for the same supplier and binds it to the grid. Each worker writes form fields on its
 * own thread, and only its RunWorkerCompleted handler reads them back on the UI thread, after
 * DoWork has finished. SupplierNumber must be set before the form loads, because Load starts the
 * first query at once.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmAnalizeConsignment : DevExpress.XtraEditors.XtraForm
    {
        #region Variables

        /// <summary>
        /// Read by both workers as the filter for every query, so changing it while a worker runs
        /// mixes suppliers.
        /// </summary>
        public string SupplierNumber;

        /// <summary>
        /// Totals are rebuilt from zero on each LoadCons run and shown by
        /// bgwCons_RunWorkerCompleted.
        /// </summary>
        private double TotalReceived = 0;
        private double TotalReturned = 0;
        private double TotalTransfered = 0;
        private double TotalValue = 0;
        private double CurrentValue = 0;
        private double TotalInvoiced = 0;
        private double Unpaid = 0;
        private double Paid = 0;

        List<ConsignmentTable> ConsT = new List<ConsignmentTable>();
        List<Consignment.ConsPN> ConsP = new List<Consignment.ConsPN>();

        /// <summary>
        /// One data context, used only inside LoadCons on the worker thread.
        /// </summary>
        MelvinixDataContext DB = new MelvinixDataContext();
        /// <summary>
        /// Replaced by ProcessList and bound to the grid only when that run ends without an error.
        /// </summary>
        List<Inventories.ConsignmentStockAnalize> ConsStockAdj = new List<Inventories.ConsignmentStockAnalize>();


        #endregion

        #region Forms Code

        public frmAnalizeConsignment()
        {
            InitializeComponent();
        }

        private void frmAnalizeConsignment_Load(object sender, EventArgs e)
        {
            // RunWorkerAsync throws InvalidOperationException if the worker is already running, so
            // the IsBusy check skips a second start.
            if (!bgwCons.IsBusy)
            {
                bgwCons.RunWorkerAsync();
            }
        }

        private void bgwCons_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            e.Result = LoadCons(worker, e);
        }

        /// <summary>
        /// Cancellation is checked once before any work starts. The return value is always 0; the
        /// real output is the total fields.
        /// </summary>
        private long LoadCons(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long iresult = 0;

            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                //get all cons trans
                ConsT = (from consignments in DB.ConsignmentTables
                         where consignments.SupplierNumber == SupplierNumber
                         select consignments).ToList();

                //Clear cons values
                TotalReceived = 0;
                // Resetting the totals stops a second run from adding onto the first run's sums.
                TotalValue = 0;
                CurrentValue = 0;
                TotalInvoiced = 0;
                TotalTransfered = 0;
                TotalReturned = 0;

                Unpaid = 0;
                Paid = 0;

                foreach (ConsignmentTable ct in ConsT)
                {
                    string doctype = ct.DocType;
                    double itemvalue = Convert.ToDouble(ct.TransTotal);
                    double invcost = Convert.ToDouble(ct.InvCost);
                    bool paid = Convert.ToBoolean(ct.Paid);

                    // DocType must match exactly, case included, and rows of any other type are
                    // left out of every total. Receipts, returns and transfers add TransTotal, but
                    // invoices add InvCost.
                    if (doctype == "GRV")
                    {
                        TotalReceived = TotalReceived + itemvalue;
                    }
                    else if (doctype == "CCV")
                    {
                        TotalReturned = TotalReturned + itemvalue;
                    }
                    else if (doctype == "TRANSFER")
                    {
                        TotalTransfered = TotalTransfered + itemvalue;
                    }
                    else if (doctype == "INVOICE")
                    {
                        // Each invoice's cost is added to the total and also to Unpaid or Paid,
                        // depending on its Paid flag.
                        TotalInvoiced = TotalInvoiced + invcost;

                        if (paid == false)
                        {
                            Unpaid = Unpaid + invcost;
                        }
                        else
                        {
                            Paid = Paid + invcost;
                        }
                    }
                }

                //Set consignment props
                ConsP = Consignment.GetConsignmentTotals(SupplierNumber);

                foreach (Consignment.ConsPN p in ConsP)
                {
                    double Qty = Convert.ToDouble(p.ConsOHQty);
                    double ItemValue = Convert.ToDouble(p.LastReceivedCost);

                    // Stock on hand is valued at the last received cost, so ConsOHQty 3 at 12.50
                    // adds 37.50.
                    CurrentValue = CurrentValue + (Qty * ItemValue);
                }
            }

            return iresult;
        }

        private void bgwCons_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            txtConsTotalReceived.Text = TotalReceived.ToString("N2");
            txtConsTotalReturned.Text = TotalReturned.ToString("N2");
            txtConsTotalInvoiced.Text = TotalInvoiced.ToString("N2");
            txtConsTotalTransfered.Text = TotalTransfered.ToString("N2");
            txtConsCurrentValue.Text = CurrentValue.ToString("N2");
            // Variance is CurrentValue - Received + Returned + Invoiced + Transfered. For example,
            // 100 - 500 + 50 + 300 + 50 gives 0.00, meaning everything received is matched by
            // stock on hand plus returns, invoices and transfers.
            txtConsBalance.Text = (CurrentValue - TotalReceived + TotalReturned + TotalInvoiced + TotalTransfered).ToString("N2");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Dispose();
            Close();
        }

        private void btnAnalize_Click(object sender, EventArgs e)
        {
            //lets derive the stock
            if (!bgwLists.IsBusy)
            {
                // The panel is shown before the worker starts and is hidden in
                // bgwLists_RunWorkerCompleted.
                pgpProcessSalesByStoc.Description = "Processing Stock...";
                pgpProcessSalesByStoc.Visible = true;

                bgwLists.RunWorkerAsync();
            }
        }

        private void bgwLists_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            e.Result = ProcessList(worker, e);
        }

        private long ProcessList(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long iresult = 0;

            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    //We must derive each item stock available.
                    //While looping through each item, we must check original stock and this consignment stock available.
                    //Only fix the consignment stock

                    ConsStockAdj = new List<Inventories.ConsignmentStockAnalize>();
                    // The result replaces the list only when the analysis returns. An exception is
                    // passed on to RunWorkerCompleted as e.Error, which is shown, and the grid
                    // keeps the previous list.
                    ConsStockAdj = Inventories.AnalizeConsigment(SupplierNumber);
                }
                catch (Exception)
                {
                    throw;
                }
            }

            return iresult;
        }

        private void bgwLists_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The panel is hidden before the error check, so it is also cleared when the analysis
            // fails.
            pgpProcessSalesByStoc.Visible = false;

            if (e.Error != null)
            {
                XtraMessageBox.Show(e.Error.Message, "Analyse Consignment", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The grid's format rule tints a row's expected quantity cell when ConsOHQty differs
            // from ExpectedConsOHQty.
            bsConsignmentStockAnalize.DataSource = ConsStockAdj;
        }
        #endregion
    }
}
