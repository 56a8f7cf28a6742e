/*
 * Finds customers that may be deleted and deletes them in three background stages, chained through
 * the form's two lists. The load button runs bgwLoadC to fill CList from LookupLists.GetCustList.
 * Its completion handler starts bgwGetCustToCleanup, which copies into CListToClean each customer
 * for which CustomerCommDL.CanDeleteCust returns true, then binds that list to the grid and shows
 * the cleanup button. After a Yes confirmation, bgwCleanupCustomers calls
 * CustomerCommDL.DeleteFromCustomer for every entry in CListToClean. An exception from any stage
 * ends up in a message box shown by that stage's completion handler.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.BarCode;
using MiraLin.Classes;
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CustList = MiraLin.Classes.LookupLists.CustList;

namespace MiraLin
{
    public partial class frmCleanupCustomers : XtraForm
    {
        #region Variables

        /// <summary>
        /// Full customer list from the last load, replaced by LoadC on the worker thread and then
        /// read by GetToCleanList.
        /// </summary>
        List<CustList> CList = new List<CustList>();
        /// <summary>
        /// Deletable customers: it is reset in bgwLoadC_RunWorkerCompleted before each filter run,
        /// so reloading does not add the same customers twice, and it is the grid's data source.
        /// </summary>
        List<CustList> CListToClean = new List<CustList>();

        #endregion
        #region Lifetime

        public frmCleanupCustomers()
        {
            InitializeComponent();
        }

        #endregion
        #region Event Handlers

        private void frmCleanupCustomers_Load(object sender, EventArgs e)
        {

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }

        private void bgwLoadC_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = LoadC(worker, e);
        }

        private long LoadC(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long result = 0;

            // Cancellation is checked once, before any work, so a started load runs to the end.
            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    CList = LookupLists.GetCustList(true, false, false);
                }
                catch (Exception)
                {
                    // Rethrowing lets the BackgroundWorker hand the exception to the completion
                    // handler as e.Error.
                    throw;
                }
            }
            return result;
        }

        private void bgwLoadC_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Hidden before the error check, so the panel also disappears when loading fails.
            pgpLoading.Visible = false;

            if (e.Error != null)
            {
                XtraMessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.pgpLoading.Description = "Getting customers to delete .....";

            if(bgwGetCustToCleanup.IsBusy != true)
            {
                // Cleared on the UI thread before the worker starts, while no other thread touches
                // the list.
                CListToClean = new List<CustList>();
                this.pgpLoading.Visible = true;
                bgwGetCustToCleanup.RunWorkerAsync();
            }
        }

        private void btnLoadCustList_Click(object sender, EventArgs e)
        {
            if (bgwLoadC.IsBusy != true)
            {
                // Hidden so the previous deletable list cannot be acted on while a new one is
                // being built.
                this.btnCleanupCustomers.Visible = false;
                this.pgpLoading.Description = "Loading customer list .....";
                this.pgpLoading.Visible = true;
                bgwLoadC.RunWorkerAsync();
            }
        }

        private void bgwGetCustToCleanup_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = GetToCleanList(worker, e);
        }

        private long GetToCleanList(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long result = 0;

            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    foreach (var item in CList)
                    {
                        // One call per customer, e.g. 3 loaded customers with 1 returning true
                        // leave a single entry in CListToClean.
                        var canDelete = CustomerCommDL.CanDeleteCust(item.CustomerNumber);

                        if(canDelete == true)
                        {
                            CListToClean.Add(item);
                        }
                    }

                    
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return result;
        }

        private void bgwGetCustToCleanup_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgpLoading.Visible = false;
            if (e.Error != null)
            {
                XtraMessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The grid shows only the deletable customers, not the full CList.
            this.bsCustList.DataSource = CListToClean;
            // This button stays hidden until the filter stage succeeds, so deletion is only
            // offered on a freshly built list.
            this.btnCleanupCustomers.Visible = true;
        }

        private void btnCleanupCustomers_Click(object sender, EventArgs e)
        {
            DialogResult result = XtraMessageBox.Show("Continue to delete customers?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                if (bgwCleanupCustomers.IsBusy != true)
                {
                    this.pgpLoading.Description = "Cleaning unused customers .....";
                    this.pgpLoading.Visible = true;
                    bgwCleanupCustomers.RunWorkerAsync();
                }
            }
        }

        private void bgwCleanupCustomers_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = CleanupCust(worker, e);
        }

        private long CleanupCust(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long result = 0;

            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // Every entry in the list is deleted; the grid's checkbox selection is not
                    // read. An exception stops the loop, leaving earlier deletions in place.
                    foreach (var item in CListToClean)
                    {
                        CustomerCommDL.DeleteFromCustomer(item.CustomerNumber);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return result;
        }
        
        /// <summary>
        /// The grid and the cleanup button are left unchanged here, so the deleted customers stay
        /// listed until the next load.
        /// </summary>
        private void bgwCleanupCustomers_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgpLoading.Visible = false;
            if (e.Error != null)
            {
                XtraMessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
