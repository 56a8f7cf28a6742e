/*
 * Loads the reference company list on a background worker when the control loads, then binds it to
 * one binding source shared by the lookup box and the list box. Load shows the progress panel and
 * starts the worker only if it is idle. The DoWork handler calls LoadC, which fills TempList
 * unless cancellation was requested, and the completion handler, back on the UI thread, hides the
 * panel and binds. Picking a company in the lookup selects the same RefComp in the list and
 * scrolls it to the top.
 */
using System;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using System.ComponentModel;
using System.Collections.Generic;
using static MelvinixDataLib.Customers;

namespace MiraLin
{
    public partial class ctrlTempCompList : DevExpress.XtraEditors.XtraUserControl
    {
        public ctrlTempCompList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Written on the worker thread and read in RunWorkerCompleted, which runs only after
        /// DoWork has finished.
        /// </summary>
        List<TempCustList> TempList = new List<TempCustList>();

        private void ctrlTempCompList_Load(object sender, EventArgs e)
        {
            if (!bgwList.IsBusy)
            {
                pgpLoad.Visible = true;
                bgwList.RunWorkerAsync();
            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // An exception thrown in LoadC reaches the completion handler as e.Error.
            e.Result = LoadC(worker, e);
        }

        private long LoadC(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long Records = 0;

            if ((worker.CancellationPending == true))
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // Replaces the whole list rather than adding to it.
                    TempList = Customers.GetTempCustRef();
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return Records;
        }

        private void bgwList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs even if the load threw or was cancelled; a failed load is reported instead
            // of binding, and a cancelled one binds whatever TempList held.
            pgpLoad.Visible = false;
            if (e.Error != null)
            {
                XtraMessageBox.Show(e.Error.Message);
                return;
            }
            bsTempCust.DataSource = TempList;
            lueSearch.Focus();
        }

        private void lueSearch_EditValueChanged(object sender, EventArgs e)
        {
            // A null or empty value is skipped, so clearing the lookup leaves the list selection
            // as it was.
            if (lueSearch.EditValue != null && lueSearch.EditValue.ToString() != string.Empty)
            {
                lstCompList.SelectedValue = lueSearch.EditValue.ToString();

                int oldIndex = lstCompList.SelectedIndex;
                int oldTopIndex = lstCompList.TopIndex;

                // Making the selected index the top index scrolls it to the first visible row,
                // e.g. index 40 becomes the top row.
                lstCompList.TopIndex = oldIndex;
            }
        }
    }
}
