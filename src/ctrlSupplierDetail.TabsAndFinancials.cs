/*
 * Handles the supplier detail control's tabs, history and statement panels, and the actions for
 * new documents, saving, financial refresh and item price updates, all keyed by the _SupplierNum
 * and ThisSupplier fields. Each radio group swaps one docked user control into its panel, and each
 * tab change loads only that tab's data. Financials are rebuilt on the bgwRefreshFin background
 * worker, which ticks progress checkboxes on the UI thread as it goes. The Items Supplied grid
 * keeps a baseline list next to the edited list, and btnUpdateSuppliedItems_Click writes only rows
 * whose suggested retail differs from that baseline. SelectedRow, FDB and DB are fields shared by
 * several handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using MelvinixFinance;
using System.Reflection;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using System.Linq.Expressions;
using MiraLin.Classes;
using System.Net.Mail;
using DevExpress.Spreadsheet;
using melvinix;
using MelvinixReports;
using DevExpress.XtraPrinting.Preview;
namespace MiraLin
{
    public partial class ctrlSupplierDetail : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Shows one supplier history list in pnlHistory, chosen by the radio group's index, and
        /// loads it for the current supplier each time it is selected.
        /// </summary>
        private void rGroupHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup rg = sender as RadioGroup;

            if (rg != null)
            {
                // Keeps the chosen index in LastIndex for use outside this handler.
                LastIndex = rg.SelectedIndex;
            }

            switch (rg.SelectedIndex)
            {
                #region "Purchase Orders"
                // Every case follows the same steps: remove the panel's child controls, fill-dock
                // the chosen history control, call its LoadHist with _SupplierNum, and add it to
                // the panel. Only the control differs from case to case.
                case 0: //Purchase Order
                    for (int i = 0; i < pnlHistory.Controls.Count; i++)
                    { pnlHistory.Controls.RemoveAt(i); }

                    HistPOCTL.Dock = DockStyle.Fill;
                    HistPOCTL.LoadHist(_SupplierNum);
                    pnlHistory.Controls.Add(HistPOCTL);
                    break;
                #endregion
                #region "GRV"
                case 1://GRV
                    for (int i = 0; i < pnlHistory.Controls.Count; i++)
                    { pnlHistory.Controls.RemoveAt(i); }

                    HistGRVCTL.Dock = DockStyle.Fill;
                    HistGRVCTL.LoadHist(_SupplierNum);
                    pnlHistory.Controls.Add(HistGRVCTL);
                    break;
                #endregion
                #region "CCV"
                case 2: //CCV
                    for (int i = 0; i < pnlHistory.Controls.Count; i++)
                    { pnlHistory.Controls.RemoveAt(i); }

                    HistCCVCTL.Dock = DockStyle.Fill;
                    HistCCVCTL.LoadHist(_SupplierNum);
                    pnlHistory.Controls.Add(HistCCVCTL);
                    break;
                #endregion
                #region "Service Dockets"
                case 3: //Service
                    for (int i = 0; i < pnlHistory.Controls.Count; i++)
                    { pnlHistory.Controls.RemoveAt(i); }

                    HistServDockCTL.Dock = DockStyle.Fill;
                    HistServDockCTL.LoadHist(_SupplierNum);
                    pnlHistory.Controls.Add(HistServDockCTL);
                    break;
                #endregion
                #region "Correspondence"
                case 4: //Correspondence
                    for (int i = 0; i < pnlHistory.Controls.Count; i++)
                    { pnlHistory.Controls.RemoveAt(i); }

                    HistCommsCTL.Dock = DockStyle.Fill;
                    HistCommsCTL.LoadHist(_SupplierNum);
                    pnlHistory.Controls.Add(HistCommsCTL);
                    break;
                #endregion
                #region "Open Tasks"
                case 5: //Open Tasks
                    for (int i = 0; i < pnlHistory.Controls.Count; i++)
                    { pnlHistory.Controls.RemoveAt(i); }

                    HistTasksCTL.Dock = DockStyle.Fill;
                    HistTasksCTL.LoadHist(_SupplierNum);
                    pnlHistory.Controls.Add(HistTasksCTL);
                    break;
                #endregion
                #region "Invoices"
                case 6: //Invoices
                    for (int i = 0; i < pnlHistory.Controls.Count; i++)
                    { pnlHistory.Controls.RemoveAt(i); }

                    SuppInvoiceHist.Dock = DockStyle.Fill;
                    SuppInvoiceHist.LoadHist(_SupplierNum);
                    pnlHistory.Controls.Add(SuppInvoiceHist);
                    break;
                #endregion
                #region "Debit Notes"
                case 7: //Debit Notes
                    for (int i = 0; i < pnlHistory.Controls.Count; i++)
                    { pnlHistory.Controls.RemoveAt(i); }

                    DebitNoteList.Dock = DockStyle.Fill;
                    DebitNoteList.LoadHist(_SupplierNum);
                    pnlHistory.Controls.Add(DebitNoteList);
                    break;
                    #endregion
            }
        }

        /// <summary>
        /// Swaps the statements panel's content between the supplier statement control and nothing.
        /// </summary>
        private void rGroupStatements_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup rg = sender as RadioGroup;

            if (rg != null)
            {
                switch (rg.SelectedIndex)
                {
                    #region "Supplier Statements"
                    // The statement control is added back without reloading. Its data comes from
                    // the LoadHist call made when the Statements tab is opened.
                    case 0:
                        for (int i = 0; i < pnlStatements.Controls.Count; i++)
                        { pnlStatements.Controls.RemoveAt(i); }

                        SuppStatementCTL.Dock = DockStyle.Fill;
                        pnlStatements.Controls.Add(SuppStatementCTL);
                        break;
                    #endregion 

                    #region "Overdue Statements"
                    // This index only removes controls and adds none, so the panel is left empty.
                    case 1:
                        for (int i = 0; i < pnlStatements.Controls.Count; i++)
                        { pnlStatements.Controls.RemoveAt(i); }
                        break;
                        #endregion
                }
            }
        }

        /// <summary>
        /// Opens a blank purchase order for this supplier in a non-modal window, so the detail view
        /// stays usable while the order is open.
        /// </summary>
        private void btnNewPOrder_Click(object sender, EventArgs e)
        {
            // Puts this supplier's ID into the shared PubClass.SUPId before the order form is
            // created.
            PubClass.SUPId = ThisSupplier.ID;
            frmPurchaseOrders frm2 = new frmPurchaseOrders();
            frm2.PONumber = "";
            frm2.BONumber = "";
            frm2.SupplierNumber = ThisSupplier.SupplierNumber;
            frm2.IsFromSupplier = true;
            frm2.IsFromExternal = true;
            frm2.IsNewPO = true;
            frm2.IsSaved = false;
            frm2.Show();
        }

        /// <summary>
        /// Opens a new goods received voucher form of type New for this supplier, in a non-modal
        /// window.
        /// </summary>
        private void btnNewGRV_Click(object sender, EventArgs e)
        {
            frmGRVN frm2 = new frmGRVN();
            frm2.IsNewGRV = true;
            frm2.IsFromExt = true;
            frm2.IsFromSupplier = true;
            frm2.SupplierNumber = ThisSupplier.SupplierNumber;
            frm2.GRVNum = "";
            frm2.GType = eNums.GRVType.New;
            frm2.Show();
        }

        /// <summary>
        /// Asks for confirmation, then opens the credit claim voucher form as a modal dialog.
        /// </summary>
        private void btnNewCCV_Click(object sender, EventArgs e)
        {
            DialogResult dlgR = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to add a new Credit Claim Voucher?", "New CCV", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (dlgR == DialogResult.Yes)
            {
                frmCCVN CCV = new frmCCVN();
                CCV.CCVNum = "";
                CCV.IsFromSupplier=true;
                CCV.IsNewCCV = true;
                CCV.SupplierNumber = _SupplierNum;
                // ShowDialog blocks until the form closes. A form shown modally is not disposed
                // when it closes, so Dispose is called explicitly here.
                CCV.ShowDialog();
                CCV.Dispose();
            }
        }

        private void btnNewTask_Click(object sender, EventArgs e)
        {
            // Opens a new task form tied to this supplier. The customer/supplier number is the
            // trimmed supplier number with a "SUP/" prefix, so " 1234 " becomes "SUP/1234".
            Form newForm = new MelvinixTasks.frmTask();
            newForm.TopMost = false;
            ((MelvinixTasks.frmTask)newForm).iAction = 1;
            ((MelvinixTasks.frmTask)newForm).iTransactionType = "SUPPLIER";
            ((MelvinixTasks.frmTask)newForm).iTransactionNumber = _SupplierNum.Trim();
            ((MelvinixTasks.frmTask)newForm).iCustSupNumber = "SUP/" + _SupplierNum.Trim();
            ((MelvinixTasks.frmTask)newForm).iName = txtSupplierName.Text.Trim();
            ((MelvinixTasks.frmTask)newForm).IsfromMainTask = false;
            newForm.StartPosition = FormStartPosition.CenterScreen;
            newForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            newForm.BringToFront();
            newForm.Show();
        }

        /// <summary>
        /// Adds the typed note to the supplier's notes after a confirmation prompt, then reloads
        /// the supplier so the saved notes show.
        /// </summary>
        private void btnNewNote_Click(object sender, EventArgs e)
        {
            DialogResult dlgR = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to this note to Supplier notes?", "Add Note", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (dlgR == DialogResult.Yes)
            {
                // An empty note box does nothing, even after the user answers Yes.
                if (meNewNote.Text != string.Empty)
                {
                    string sNotes = "";
                    // The block starts with a line break, then the current local time and the
                    // upper-cased user name as a header, followed by the note text on its own
                    // line.
                    sNotes = "\r\n" + DateTime.Now.ToString() + " : NOTE : Added By " + PubClass.PUserName.ToUpper() ?? "";
                    sNotes = sNotes + "\r\n" + meNewNote.Text;
                    CustomerCommDL.UpdateSupplierNotes(_SupplierNum, sNotes);
                    meNewNote.Text = "";
                    LoadSupplier(_SupplierNum);
                }
            }
        }

        /// <summary>
        /// Loads each tab's data only when that tab is opened. The switch matches the page caption
        /// text, so renaming a tab page breaks its case.
        /// </summary>
        private void xtbSupplier_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            switch (e.Page.Text)
            {
                #region "Notes"
                case "Notes":
                    break;
                #endregion

                #region "Financials"
                // Gets the first SupplierPayable row for this supplier from a new data context,
                // which leaves SP null when none exists. Then it starts the bgLoadData worker and
                // clears the refresh progress checkboxes.
                case "Financials":
                    bsGRVListItem.Clear();
                    SP = new SupplierPayable();
                    FDB = new FeroxDataContext();
                    SP = FDB.SupplierPayables.Where(x => x.SupplierNumber == _SupplierNum).FirstOrDefault();

                    // The worker is started only when it is idle, because RunWorkerAsync throws if
                    // it is already running.
                    if (!bgLoadData.IsBusy)
                    {
                        pgpLoading.Visible = true;
                        bgLoadData.RunWorkerAsync();
                    }
                    chkResetData.Checked = false;
                    chkAccounts.Checked = false;
                    chkJournals.Checked = false;
                    chkResetAgeing.Checked = false;
                    chkAgeing.Checked = false;
                    chkCompleted.Checked = false;
                    break;
                #endregion

                #region "Statements"
                case "Statements":
                    for (int i = 0; i < pnlStatements.Controls.Count; i++)
                    { pnlStatements.Controls.RemoveAt(i); }

                    SuppStatementCTL.Dock = DockStyle.Fill;
                    SuppStatementCTL.LoadHist(_SupplierNum, ThisSupplier.IsInternational);
                    pnlStatements.Controls.Add(SuppStatementCTL);
                    break;
                #endregion

                #region Consignment Stock
                case "Consignment Stock":
                    SetupCons();
                    FilterConsignment();
                    break;
                #endregion

                #region "Items Supplied"
                // Loads the group, type and brand lists for the Items Supplied filter combos.
                // IsItemsSupplied records which tab last filled the shared lstTypes and lstBrands
                // lists.
                case "Items Supplied":
                    IsItemsSupplied = true;
                    lstGroups = InventoryDLLINQ.GetAllGroups();
                    lstTypes = InventoryDLLINQ.GetAllTypes();
                    lstBrands = InventoryDLLINQ.GetAllBrands();
                    LoadGroupsComboIS();
                    LoadTypesComboIS();
                    LoadBrandsComboIS();
                    break;
                #endregion

                #region "Outstanding Orders"
                case "Outstanding Orders":
                    bsOutstandingOrder.DataSource = SupplierLINQ.GetSupplierOutstandingOrders(_SupplierNum);
                    break;
                #endregion

                #region "Documentation"
                case "Documentation":
                    LoadDocuments();
                    break;
                #endregion

                #region "Sales By Supplier"
                // Sets the sales range to the current month and reloads the type and brand combos.
                // The selected type and brand text is kept for later filtering.
                case "Sales By Supplier":
                    IsItemsSupplied = false;
                    deFrom.DateTime = ReportsClass.GetFirstDayOfMonth(DateTime.Now);
                    deTo.DateTime = ReportsClass.GetTheLastDayOfMonth(DateTime.Now);

                    DateFrom = Convert.ToDateTime(deFrom.EditValue.ToString()).Date;
                    DateTo = Convert.ToDateTime(deTo.EditValue.ToString()).Date;
                    // DateTo is moved to midnight after the month's last day. For a month ending
                    // on the 30th, it becomes the 1st of the next month.
                    DateTo = DateTo.AddDays(1);
                    lstTypes = InventoryDLLINQ.GetAllTypes();
                    lstBrands = InventoryDLLINQ.GetAllBrands();
                    LoadTypesCombo();
                    LoadBrandsCombo();
                    Tpe = cmbTypes.SelectedText;
                    Brn = cmbBrands.SelectedText;
                    SalesBySupplierInfoList.Clear();
                    // The working-day count is taken over DateFrom and the advanced DateTo.
                    NoOfWorkingDays = clsReports.GetNoOfWorkingDays(DateFrom, DateTo);
                    break;
                #endregion

                #region "Incremental Payments"
                case "Incremental Payments":
                    LoadIncrementalPayments();
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Binds the document list for this supplier's entity number to the documentation grid.
        /// </summary>
        private void LoadDocuments()
        {
            FileList = MelvinixDMS.Classes.DMS.GetFileListEntityNumber(_SupplierNum);
            bsDMSFile.DataSource = FileList;
        }

        /// <summary>
        /// Replaces the shared FDB context with a new one and binds this supplier's incremental
        /// payment headers to the grid.
        /// </summary>
        private void LoadIncrementalPayments()
        {
            FDB = new FeroxDataContext();

            // ToList runs the query once, so the binding source holds a fixed list and not a query
            // that would run again.
            bsSuppIncrementalPaymentsHeader.DataSource = FDB.SuppIncrementalPaymentsHeaders.Where(x => x.SupplierNumber == _SupplierNum).ToList();
        }

        /// <summary>
        /// Inserts the new supplier record bound to the form, then switches the form into view mode
        /// for that supplier.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The pool number is marked as used before the insert runs, so it stays marked
                // even if the save then fails.
                NumberPool.SetAsUsedPoolNumber(PoolField, NumberPool.NumberType.Supplier);
                this.Validate();
                // EndEdit moves pending edits from the bound controls into NewSupp before it is
                // queued for insert.
                bsSupplier.EndEdit();
                DB.Suppliers.InsertOnSubmit(NewSupp);
                DB.SubmitChanges();
                DB.GetChangeSet();
                // These steps run only after SubmitChanges succeeds. They swap the edit and view
                // indicators, show Update in place of Save, and reload the supplier by its saved
                // number.
                picEdit.Visible = false;
                picView.Visible = true;
                btnSave.Visible = false;
                btnUpdate.Visible = true;
                LoadSupplier(NewSupp.SupplierNumber);
                NewSuppSaved = true;
                ChangeButtonsEnabled();
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, is shown to the user.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString(), "Supplier Save Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Commits the bound edits, then passes the trimmed name and address fields to
        /// SupplierLINQ.UpdateSupplierNameAndAddress, keyed by the supplier number shown in
        /// txtSupplierNo.
        /// </summary>
        private void btnUpdatePhysAdd_Click(object sender, EventArgs e)
        {
            DialogResult dlgR = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to update Supplier Name and Address?", "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (dlgR == DialogResult.Yes)
            {
                // Validate and EndEdit make sure the last edited field is included before
                // SubmitChanges runs.
                this.Validate();
                bsSupplier.EndEdit();
                DB.SubmitChanges();
                picEdit.Visible = false;
                picView.Visible = true;
                
                SupplierLINQ.UpdateSupplierNameAndAddress(txtSupplierNo.Text.Trim(), txtSupplierName.Text.Trim(),
                    txtAddress1.Text.Trim(), txtAddress2.Text.Trim(), txtAddress3.Text.Trim(), txtAddress4.Text.Trim(),
                    txtAddCode.Text.Trim());
            
                LoadSupplier(_SupplierNum);
                XtraMessageBox.Show("All documents have been updated.", "Update", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #region "Reset Fin"

        /// <summary>
        /// These setters tick one progress checkbox each. The background refresh calls them through
        /// BeginInvoke so that the controls are changed only on the UI thread.
        /// </summary>
        private void CHKResetDate(bool Checked)
        {
            chkResetData.Checked = Checked;
        }

        private void CHKUpdateAccounts(bool Checked)
        {
            chkAccounts.Checked = Checked;
        }

        private void CHKUpdateJournals(bool Checked)
        {
            chkJournals.Checked = Checked;
        }

        private void CHKResetAge(bool Checked)
        {
            chkResetAgeing.Checked = Checked;
        }

        private void CHKUpdateAgeing(bool Checked)
        {
            chkAgeing.Checked = Checked;
        }
        #endregion

        /// <summary>
        /// Starts the background financial refresh after confirmation. The button stays disabled
        /// until bgwRefreshFin_RunWorkerCompleted enables it again.
        /// </summary>
        private void btnRefreshFinancials_Click(object sender, EventArgs e)
        {
            DialogResult dlgR = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Refresh Supplier Financial Data?", "Refresh", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (dlgR == DialogResult.Yes)
            {
                // The ageing cut-off date is read here, on the UI thread, into a field, because
                // the worker reads DateToAgeing and does not touch the date editor.
                DateToAgeing = Convert.ToDateTime(deToAging.EditValue.ToString()).Date;
                btnRefreshFinancials.Enabled = false;
                pgpProcessFin.Visible = true;
                chkResetData.Checked = false;
                chkAccounts.Checked = false;
                chkJournals.Checked = false;
                chkResetAgeing.Checked = false;
                chkAgeing.Checked = false;
                chkCompleted.Checked = false;
                // If a refresh is already running, the checkboxes are still cleared but no second
                // run starts.
                if (!bgwRefreshFin.IsBusy)
                {
                    bgwRefreshFin.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. Whatever RefreshSupplierFin throws reaches the completed
        /// handler as e.Error.
        /// </summary>
        private void bgwRefreshFin_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = RefreshSupplierFin(worker, e);
        }
        /// <summary>
        /// Rebuilds the supplier's financials in this order: reset the statistics, replay every
        /// journal into the purchase balances, reset the ageing, then recompute the ageing. The
        /// return value is always 0.
        /// </summary>
        private long RefreshSupplierFin(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long result = 0;

            // Cancellation is checked only once, before any work starts. A running refresh cannot
            // be stopped partway through.
            if ((worker.CancellationPending == true))
            {
                e.Cancel = true;
            }
            else
            {
                // BeginInvoke queues the checkbox tick on the UI thread and returns at once, so
                // the tick can appear after the following step has already begun.
                chkResetData.BeginInvoke((MethodInvoker)delegate { CHKResetDate(true); });
                SupplierLINQ.ResetStats(_SupplierNum);

                chkAccounts.BeginInvoke((MethodInvoker)delegate { CHKUpdateAccounts(true); });

                chkJournals.BeginInvoke((MethodInvoker)delegate { CHKUpdateJournals(true); });
                
                // Each journal's InvDate and Amount are converted and added through
                // UpdateSupplierBalancePurchases, so balances are rebuilt from journals one entry
                // at a time.
                SJ = SupplierLINQ.GetSupplierJournals(_SupplierNum);
                foreach (SupplierJournal item in SJ)
                {
                    DateTime InvoiceDate = Convert.ToDateTime(item.InvDate);
                    double Amount = Convert.ToDouble(item.Amount);
                    SupplierLINQ.UpdateSupplierBalancePurchases(_SupplierNum, Amount, InvoiceDate);
                }
               
                chkResetAgeing.BeginInvoke((MethodInvoker)delegate { CHKResetAge(true); });
                SupplierLINQ.ResetSupplierAgeing(_SupplierNum);
                chkAgeing.BeginInvoke((MethodInvoker)delegate { CHKUpdateAgeing(true); });

                // A cut-off equal to today uses the plain ageing refresh. Any other date ages the
                // balances as at DateToAgeing.
                if (DateToAgeing.Date == DateTime.Now.Date)
                {
                    SupplierLINQ.RefreshSupplierAgeing(_SupplierNum);
                }
                else
                {
                    SupplierLINQ.RefreshSupplierAgeingAtDate(_SupplierNum, DateToAgeing);
                }
            }

            return result;
        }

        /// <summary>
        /// Runs on the UI thread. An error is shown in a message; otherwise the Completed box is
        /// ticked. In both cases the supplier is reloaded and the refresh controls are restored.
        /// </summary>
        private void bgwRefreshFin_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(e.Error.Message, "Refresh Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                chkCompleted.Checked = true;
            }
            LoadSupplier(_SupplierNum);
            pgpProcessFin.Visible = false;
            btnRefreshFinancials.Enabled = true;
        }

        /// <summary>
        /// Opens the inventory view for the ItemCode in the focused row of the Items Supplied grid.
        /// </summary>
        private void bbtnItemCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            object objctValue = gridVItemsSupplied.GetRowCellValue(gridVItemsSupplied.FocusedRowHandle, "ItemCode");
            clsFormView.ViewInventory(objctValue.ToString()); 
        }

        /// <summary>
        /// These grid events store the row handle in SelectedRow, which the value-change and
        /// line-total code reads later.
        /// </summary>
        private void gridVItemsSupplied_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gridVItemsSupplied_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gridVItemsSupplied_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        /// <summary>
        /// Shows a print preview of the Items Supplied grid, or a message if printing is not
        /// available.
        /// </summary>
        private void btnPrintItemsSupplied_Click(object sender, EventArgs e)
        {
            if (!gridCItemsSupplied.IsPrintingAvailable)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("The 'DevExpress.XtraPrinting' library is not found", "Error");
                return;
            }

            gridVItemsSupplied.ShowPrintPreview();
        }

        private void bgwItemsSupplied_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = LoadItemsSupplied(worker, e);
        }
        /// <summary>
        /// Runs on a worker thread and loads the supplier's items using the current group, type,
        /// brand and AnySupplier filters.
        /// </summary>
        private long LoadItemsSupplied(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long result = 0;

            if ((worker.CancellationPending == true))
            {
                e.Cancel = true;
            }
            else
            {
                // The same query runs twice. The first result is kept as the baseline, and
                // btnUpdateSuppliedItems_Click compares the edited rows of the second result
                // against it.
                ItemsSuppliedOrig = new List<MelvinixDataLib.InventoryDLLINQ.SupplierInventory>();
                ItemsSuppliedOrig = InventoryDLLINQ.GetSupplierInventoryItems(_SupplierNum, Grp, Tpe, Brn, AnySupplier);

                ItemsSupplied = InventoryDLLINQ.GetSupplierInventoryItems(_SupplierNum, Grp, Tpe, Brn, AnySupplier);
            }

            return result;
        }

        /// <summary>
        /// Runs on the UI thread, so the loaded list is bound to the grid here and not inside the
        /// worker.
        /// </summary>
        private void bgwItemsSupplied_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ppItemsSupplied.Visible = false;
            bsSupplierInventory.DataSource = ItemsSupplied;
        }

        /// <summary>
        /// Writes back cost, selling and wholesale prices for every item whose suggested retail was
        /// changed in the grid.
        /// </summary>
        private void btnUpdateSuppliedItems_Click(object sender, EventArgs e)
        {
            DialogResult dlg;
            dlg = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to update Item Cost and Selling?",
                    "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlg.Equals(DialogResult.Yes))
            {
                try
                {
                    // Takes the rows as they now stand in the binding source, edits included.
                    List<InventoryDLLINQ.SupplierInventory> ItemsSuppliedUpd = bsSupplierInventory.List.OfType<InventoryDLLINQ.SupplierInventory>().ToList();
                    foreach (var item in ItemsSuppliedOrig)
                    {
                        // Rows are matched to the baseline by ItemCode. A baseline item with no
                        // matching row is skipped.
                        InventoryDLLINQ.SupplierInventory ItemDetailNew = ItemsSuppliedUpd.Find(f => f.ItemCode == item.ItemCode);

                        if (ItemDetailNew != null)
                        {
                            // Values are compared at two decimals: 19.004 and 19.00 both round to
                            // 19.00, so that item is not written. A row whose cost changed but
                            // whose suggested retail did not is also not written.
                            if (Math.Round(ItemDetailNew.SuggestedRetail, 2) != Math.Round(item.SuggestedRetail, 2))
                            {
                                InventoryDL.UpdateInventorySCLastRC(ItemDetailNew.ItemCode, ItemDetailNew.LastRecCost);
                                InventoryDL.UpdateInventorySelling(ItemDetailNew.ItemCode, ItemDetailNew.SuggestedRetail);
                                // The wholesale price takes the edited LastRecCost, as the
                                // selling update above takes the edited value.
                                InventoryDLLINQ.UpdateItemWholesalePrice(ItemDetailNew.ItemCode, ItemDetailNew.LastRecCost);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The loop stops at the first exception. Writes already made for earlier items
                    // are not undone here.
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Update Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Only an edit in the column whose handle is 11 recalculates the row. All other columns
        /// are ignored.
        /// </summary>
        private void gridVItemsSupplied_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            SelectedRow = e.RowHandle;
            int columnHandle = e.Column.ColumnHandle;
            if (columnHandle != 11)
            {
            }
            else
            {
                // The received cost is UnitCost times Units. For example, 2.50 × 12 gives a
                // LastRecCost of 30.
                double receivedCost = Convert.ToDouble(gridVItemsSupplied.GetRowCellValue(SelectedRow, "UnitCost"))
                                   * Convert.ToDouble(gridVItemsSupplied.GetRowCellValue(SelectedRow, "Units"));
                gridVItemsSupplied.SetRowCellValue(SelectedRow, "LastRecCost", receivedCost);
                CalculateLineTotals();
            }
        }

        /// <summary>
        /// Recalculates the focused row's suggested retail from its last received cost, markup and
        /// the item's tax rate, then writes the rounded result back to the grid.
        /// </summary>
        private void CalculateLineTotals()
        {
            string ItemCode = gridVItemsSupplied.GetRowCellValue(SelectedRow, "ItemCode").ToString();
            double TaxPerc = InventoryDLLINQ.GetItemTAXPercentage(ItemCode, TaxTypeList);
            double Cost = Convert.ToDouble(gridVItemsSupplied.GetRowCellValue(SelectedRow, "LastRecCost"));
            double Markup = Convert.ToDouble(gridVItemsSupplied.GetRowCellValue(SelectedRow, "CurrentMarkUp"));
            double Sell = Convert.ToDouble(gridVItemsSupplied.GetRowCellValue(SelectedRow, "CurrentSelling"));
            double NewSell = 0;
                                
            // Markup is applied first, then tax. For cost 30, markup 50 and tax 15: 30 × 1.5 = 45,
            // 45 × 1.15 = 51.75, which RoundSell turns into 49.
            NewSell = (Cost * ((Markup / 100.0) + 1)) * ((TaxPerc / 100.0) + 1);
            NewSell = RoundSell(NewSell);
            gridVItemsSupplied.SetRowCellValue(SelectedRow, "SuggestedRetail", NewSell);
         }

        /// <summary>
        /// Prices of 10 or less go to the nearest 0.5: 7.20 becomes 7.00 and 7.30 becomes 7.50.
        /// Higher prices go to the nearest ten minus one, using Math.Round's banker's rounding:
        /// 51.75 gives 49, 25 gives 19, and 12 gives 9.
        /// </summary>
        public static double RoundSell(double price)
        {
            // The half-step arithmetic uses decimal so that the remainder by 0.5 is exact. 0.5 is
            // exactly representable as a float, so fFive is exactly 0.5.
            decimal fPrice = (decimal)price;
            decimal fFive = new decimal(0.5f);
            double SuggestedPrice = 0;

            //if price is ten dollars or less, round to nearest 50 cents
            if (price <= 10)
                SuggestedPrice = (double)(fPrice - (fPrice % fFive)
                                        + ((fPrice % fFive < (fFive / 2))
                                                ? decimal.Zero
                                                : fFive));
            else //round to nearest 10 and then minus one
                SuggestedPrice = (Math.Round(price / 10) * 10) - 1;
            return SuggestedPrice;
        }

        /// <summary>
        /// Selects the whole text of each cell editor as it opens, so that typing replaces the old
        /// value.
        /// </summary>
        private void gridVItemsSupplied_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // ShowingEditor fires before the editor is shown. Posting the call with BeginInvoke
            // runs it after this event returns, when ActiveEditor exists.
            base.BeginInvoke(new Action(() =>
                {
                    gridVItemsSupplied.ActiveEditor.SelectAll();
                }));
        }

        private void bbtnOSOItemCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // SelectedRow is shared by several grids and holds the handle from whichever one last
            // set it, so the focused row of the outstanding orders view is read instead.
            object objctValue = gridVOutstandingOrders.GetRowCellValue(gridVOutstandingOrders.FocusedRowHandle, "PartNumber");
            clsFormView.ViewInventory(objctValue.ToString()); 
        }

        private void gridVOutstandingOrders_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gridVOutstandingOrders_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gridVOutstandingOrders_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        /// <summary>
        /// Opens the existing purchase order whose number is in the focused outstanding-order row,
        /// in a non-modal window.
        /// </summary>
        private void bbtnOSPO_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            object objctValue = gridVOutstandingOrders.GetRowCellValue(gridVOutstandingOrders.FocusedRowHandle, "OrderNumber");

            // IsNewPO is false and a PONumber is given, so the form opens that existing order
            // instead of starting a new one.
            frmPurchaseOrders PaymentForm = new frmPurchaseOrders();
            PaymentForm.PONumber = objctValue.ToString();
            PaymentForm.BONumber = "";
            PaymentForm.IsFromSupplier = false;
            PaymentForm.IsFromExternal = true;
            PaymentForm.IsNewPO = false;
            PaymentForm.IsSaved = false;
            PaymentForm.Show();
        }
    }
}
