/*
 * A DevExpress user control that shows one supplier's record, lets the user edit or create it, and
 * hosts per-supplier history, financial, statement and stock views. LoadSupplier is the central
 * entry point. It reads the supplier through a fresh data context and binds it to bsSupplier. It
 * then swaps the history panel's child control according to LastIndex and runs tab-specific
 * loading based on the caption of the selected tab. Edits flow from the bound editors into that
 * same context, and btnUpdate_Click submits them and reloads. AddNewSupplier reserves a number
 * from NumberPool and binds a blank supplier with defaults; CancelAddSupplier returns the number
 * and reloads the previous supplier.
 */
using MiraLin.Classes;
using static MiraLin.Classes.clsSupplierPayments;
using MelvinixDataLib;
using static MelvinixDataLib.InventoryDLLINQ;
using MelvinixReports;
using MelvinixReports.RepRestClasses;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using melvinix;

namespace MiraLin
{
    public partial class ctrlSupplierDetail : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Replaced on every LoadSupplier call by the row matching the supplier number; it becomes
        /// null when no row matches, and the load then leaves the bindings as they were.
        /// </summary>
        private Supplier ThisSupplier = new Supplier();
        /// <summary>
        /// After AddNewSupplier this is the same object as bsSupplier.Current, so setting its
        /// properties fills the record the editors are bound to.
        /// </summary>
        private Supplier NewSupp = new Supplier();
        /// <summary>
        /// The history controls are created once and reused; each LoadSupplier call docks and
        /// reloads only the one chosen by LastIndex.
        /// </summary>
        private ctrlSupplierHistoryPO HistPOCTL = new ctrlSupplierHistoryPO();
        private ctrlSupplierHistoryCCV HistCCVCTL = new ctrlSupplierHistoryCCV();
        private ctrlSupplierHistoryComms HistCommsCTL = new ctrlSupplierHistoryComms();
        private ctrlSupplierHistoryGRV HistGRVCTL = new ctrlSupplierHistoryGRV();
        private ctrlSupplierHistoryServDock HistServDockCTL = new ctrlSupplierHistoryServDock();
        private ctrlSupplierHistoryTasks HistTasksCTL = new ctrlSupplierHistoryTasks();
        /// <summary>
        /// Reused across loads; on the Statements tab it is re-added to pnlStatements after that
        /// panel is emptied.
        /// </summary>
        private ctrlSupplierStatement SuppStatementCTL = new ctrlSupplierStatement();
        private ctrlSupplierHistoryInvoices SuppInvoiceHist = new ctrlSupplierHistoryInvoices();
        private ctrlSupplierHistoryDebitNotes DebitNoteList = new ctrlSupplierHistoryDebitNotes();


        private List<SupplierJournal> SJ = new List<SupplierJournal>();
        private List<SupplierInventory> ItemsSupplied = new List<SupplierInventory>();
        private List<SupplierInventory> ItemsSuppliedOrig = new List<SupplierInventory>();
        private List<ConsignmentTable> ConsList = new List<ConsignmentTable>();

        private List<TaxType> TaxTypeList = new List<TaxType>();

        /// <summary>
        /// Reset to ConsGRV on every successful LoadSupplier call.
        /// </summary>
        private ConsOptions COptions = ConsOptions.ConsGRV;

        /// <summary>
        /// Replaced from FDB when the Financials tab is active; it is null when the supplier has no
        /// payable row.
        /// </summary>
        private SupplierPayable SP = new SupplierPayable();

        private List<SuppInvoice> ACCPayableList = new List<SuppInvoice>();
        private List<GRVListItem> GRVItems = new List<GRVListItem>();
        private List<GRVListItem> GRVCCVItems = new List<GRVListItem>();
        private List<GRVListItem> GRVPOItems = new List<GRVListItem>();
        private List<GRVProcessing> GRVIProcessList = new List<GRVProcessing>();

        /// <summary>
        /// Holds "0" until AddNewSupplier stores the number taken from the pool; CancelAddSupplier
        /// hands this value back to the pool.
        /// </summary>
        public string NewSuppNumber = "0";

        /// <summary>
        /// Read by ChangeButtonsEnabled: false while a new supplier is being entered, which
        /// disables actions that need a saved supplier, and true again after cancelling.
        /// </summary>
        public bool NewSuppSaved = false;
        public bool IsSupplier = true;
        /// <summary>
        /// A separate context for the payable lookup on the Financials tab, recreated on each such
        /// load, so that lookup does not share DB's change tracking.
        /// </summary>
        private MelvinixDataContext FDB = new MelvinixDataContext();


        bool SelectionChanged = false;
        /// <summary>
        /// Selects which history control LoadSupplier shows (0 to 7); any other value leaves
        /// pnlHistory empty.
        /// </summary>
        int LastIndex = 0;
        bool ConsPaid = false;
        bool SuppConsPaid = false;


        /// <summary>
        /// Set true when the Items Supplied tab loads and false when Sales By Supplier loads.
        /// </summary>
        bool IsItemsSupplied = false;
        bool AnySupplier = false;

        /// <summary>
        /// DateTo is kept one day past the chosen end date, so that range covers the whole last day
        /// up to midnight.
        /// </summary>
        private DateTime DateFrom = DateTime.Now;
        private DateTime DateTo = DateTime.Now;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The ItemChanged handler is attached after InitializeComponent because bsSupplier is
        /// created there.
        /// </summary>
        public ctrlSupplierDetail()
        {
            InitializeComponent();

            this.bsSupplier.CurrencyManager.ItemChanged += new ItemChangedEventHandler(CurrencyManager_ItemChanged);
        }

        /// <summary>
        /// Copies the shared expense-account and tax lists from PubClass, binds the accounts, and
        /// defaults the sales range to the current month and the ageing date to today.
        /// </summary>
        private void ctrlSupplierDetail_Load(object sender, EventArgs e)
        {
            ExpenseAccountList = PubClass.MyExpenseAccountList;
            this.bsGLExpenseAccounts.DataSource = ExpenseAccountList;

            // The button is visible only when PubClass.IsMaster is true.
            this.btnChangeCustNumber.Visible = PubClass.IsMaster;

            TaxTypeList = new List<TaxType>();

            TaxTypeList = PubClass.MyTaxTypes;

            deFrom.DateTime = ReportsClass.GetFirstDayOfMonth(System.DateTime.Now);
            deTo.DateTime = ReportsClass.GetTheLastDayOfMonth(System.DateTime.Now);
            // The dates are read back through EditValue and trimmed with .Date, so any time part
            // set by the editor is dropped.
            DateFrom = Convert.ToDateTime(deFrom.EditValue.ToString()).Date;
            DateTo = Convert.ToDateTime(deTo.EditValue.ToString()).Date;
            // Example: with an end date of 31 January, DateTo becomes 1 February at 00:00, so
            // every time on 31 January falls inside the range.
            DateTo = DateTo.AddDays(1);

            deToAging.DateTime = System.DateTime.Now;
            // Unlike DateTo, the ageing date gets no extra day; it is today at midnight.
            DateToAgeing = Convert.ToDateTime(deToAging.EditValue.ToString()).Date;

            simpleButton4.Enabled = false;
        }

        /// <summary>
        /// The context that LoadSupplier reads the supplier from and that btnUpdate_Click submits.
        /// Edits made in the bound editors are saved only because the bound entity was loaded
        /// through this same instance.
        /// </summary>
        MelvinixDataContext DB = new MelvinixDataContext();

        /// <summary>
        /// Assigns the shared DB and the supplier number before checking whether the supplier
        /// exists, so both change even when the lookup returns null.
        /// </summary>
        public void LoadSupplier(string SupplierNumber)
        {
            // A new context on each load drops any unsaved edits held by the previous one.
            DB = new MelvinixDataContext();
            _SupplierNum = SupplierNumber;
            ThisSupplier = new Supplier();
            // FirstOrDefault yields null for an unknown number, and the whole block below is then
            // skipped.
            ThisSupplier = DB.Suppliers.Where(T => T.SupplierNumber == SupplierNumber).FirstOrDefault();
            if (ThisSupplier != null)
            {
                bsSupplier.DataSource = ThisSupplier;

                // The expense-account lookup and the invoice-capture button are available only for
                // a non-stock supplier, and then only when PubClass.AccountingM is set.
                if (ThisSupplier.NonStockSupplier)
                {
                    leExpenseAccounts.Visible = PubClass.AccountingM;
                    lblDefaultExpAccount.Visible = PubClass.AccountingM;
                    btnCaptureSuppInvoice.Enabled = PubClass.AccountingM;
                }
                else
                {
                    leExpenseAccounts.Visible = false;
                    lblDefaultExpAccount.Visible = false;
                    btnCaptureSuppInvoice.Enabled = false;
                }

                COptions = ConsOptions.ConsGRV;

                // This loop removes controls from the last index down, so the panel is cleared
                // before the new history control is added.
                for (int i = pnlHistory.Controls.Count - 1; i >= 0; i--)
                {
                    pnlHistory.Controls.RemoveAt(i);
                }

                // Each branch docks the chosen control to fill the panel, reloads it for the
                // current supplier, and adds it as the panel's only child.
                switch (LastIndex)
                {
                    case 0:
                        HistPOCTL.Dock = DockStyle.Fill;
                        HistPOCTL.LoadHist(_SupplierNum);
                        pnlHistory.Controls.Add(HistPOCTL);
                        break;
                    case 1:
                        HistGRVCTL.Dock = DockStyle.Fill;
                        HistGRVCTL.LoadHist(_SupplierNum);
                        pnlHistory.Controls.Add(HistGRVCTL);
                        break;
                    case 2:
                        HistCCVCTL.Dock = DockStyle.Fill;
                        HistCCVCTL.LoadHist(_SupplierNum);
                        pnlHistory.Controls.Add(HistCCVCTL);
                        break;
                    case 3:
                        HistServDockCTL.Dock = DockStyle.Fill;
                        HistServDockCTL.LoadHist(_SupplierNum);
                        pnlHistory.Controls.Add(HistServDockCTL);
                        break;
                    case 4:
                        HistCommsCTL.Dock = DockStyle.Fill;
                        HistCommsCTL.LoadHist(_SupplierNum);
                        pnlHistory.Controls.Add(HistCommsCTL);
                        break;
                    case 5:
                        HistTasksCTL.Dock = DockStyle.Fill;
                        HistTasksCTL.LoadHist(_SupplierNum);
                        pnlHistory.Controls.Add(HistTasksCTL);
                        break;
                    case 6:
                        SuppInvoiceHist.Dock = DockStyle.Fill;
                        SuppInvoiceHist.LoadHist(_SupplierNum);
                        pnlHistory.Controls.Add(SuppInvoiceHist);
                        break;
                    case 7: //Debit Notes
                        DebitNoteList.Dock = DockStyle.Fill;
                        DebitNoteList.LoadHist(_SupplierNum);
                        pnlHistory.Controls.Add(DebitNoteList);
                        break;
                }

                // The branch is chosen by the visible caption of the tab page; a caption that
                // matches none of these strings loads nothing extra.
                switch (xtbSupplier.SelectedTabPage.Text)
                {
                    case "Financials": //Financials
                        bsGRVListItem.Clear();
                        SP = new SupplierPayable();
                        FDB = new MelvinixDataContext();

                        // SP can be null here if the supplier has no payable row.
                        SP = FDB.SupplierPayables.Where(x => x.SupplierNumber == _SupplierNum).FirstOrDefault();


                        // The worker is started only when it is idle; if it is still running from
                        // an earlier load, no new run is queued for this supplier.
                        if (!bgLoadData.IsBusy)
                        {
                            pgpLoading.Visible = true;
                            bgLoadData.RunWorkerAsync();
                        }
                        // These six check boxes are cleared on every Financials load, independent
                        // of whether the worker was started.
                        chkResetData.Checked = false;
                        chkAccounts.Checked = false;
                        chkJournals.Checked = false;
                        chkResetAgeing.Checked = false;
                        chkAgeing.Checked = false;
                        chkCompleted.Checked = false;


                        break;
                    case "Statements": //Statements
                        // This loop clears the panel from the last index down, as the history
                        // panel loop above does.
                        for (int i1 = pnlStatements.Controls.Count - 1; i1 >= 0; i1--)
                        {
                            pnlStatements.Controls.RemoveAt(i1);
                        }
                        SuppStatementCTL.Dock = DockStyle.Fill;
                        // The supplier's IsInternational flag is passed along with its number.
                        SuppStatementCTL.LoadHist(_SupplierNum, ThisSupplier.IsInternational);
                        pnlStatements.Controls.Add(SuppStatementCTL);
                        break;
                    case "Consignment Stock": //Consignment Stock
                        // SetupCons runs before FilterConsignment, so the filter works on freshly
                        // set-up consignment data.
                        SetupCons();
                        FilterConsignment();
                        break;
                    case "Items Supplied": //Items Supplied
                        IsItemsSupplied = true;
                        // The group, type and brand lookup lists are re-fetched on each load of
                        // this tab.
                        lstGroups = GetAllGroups();
                        lstTypes = GetAllTypes();
                        lstBrands = GetAllBrands();
                        break;
                    case "Outstanding Orders": //Outstanding Orders
                        bsOutstandingOrder.DataSource = SupplierLINQ.GetSupplierOutstandingOrders(_SupplierNum);
                        break;
                    case "Sales By Supplier":
                        IsItemsSupplied = false;

                        // Each load of this tab resets the range to the current month, using the
                        // same day-past-end rule as the Load handler, and clears the previous
                        // results.
                        deFrom.DateTime = ReportsClass.GetFirstDayOfMonth(System.DateTime.Now);
                        deTo.DateTime = ReportsClass.GetTheLastDayOfMonth(System.DateTime.Now);
                        DateFrom = Convert.ToDateTime(deFrom.EditValue.ToString()).Date;
                        DateTo = Convert.ToDateTime(deTo.EditValue.ToString()).Date;
                        DateTo = DateTo.AddDays(1);

                        bsSalesBySupplierInfo.Clear();
                        SalesBySupplierInfoList.Clear();

                        break;
                }


                // Loading always ends in view mode, overriding any edit-mode icon left by
                // ItemChanged during binding.
                picEdit.Visible = false;
                picView.Visible = true;

                // All five ageing buckets are read with .Value, so each must hold a value; for
                // example, 100 + 50 + 0 + 0 + 25 gives 175, formatted as currency with two
                // decimals.
                txtTotalAgeing.Text = ((ThisSupplier.Ageing01.Value + ThisSupplier.Ageing02.Value
                                        + ThisSupplier.Ageing03.Value + ThisSupplier.Ageing04.Value
                                        + ThisSupplier.Ageing05.Value)).ToString("c2");


            }
        }

        /// <summary>
        /// Applies the same non-stock rule as LoadSupplier while the user toggles the check box,
        /// before anything is saved.
        /// </summary>
        private void chkSupNonStock_CheckedChanged(object sender, EventArgs e)
        {

            if (chkSupNonStock.Checked)
            {
                leExpenseAccounts.Visible = PubClass.AccountingM;
                lblDefaultExpAccount.Visible = PubClass.AccountingM;
                btnCaptureSuppInvoice.Enabled = PubClass.AccountingM;
            }
            else
            {
                leExpenseAccounts.Visible = false;
                lblDefaultExpAccount.Visible = false;
                btnCaptureSuppInvoice.Enabled = false;
            }
        }

        #region "stuff"

        /// <summary>
        /// bsSupplier holds a single Supplier, so index 0 is the bound record; any change to it
        /// switches the icons to edit mode.
        /// </summary>
        private void CurrencyManager_ItemChanged(object sender, ItemChangedEventArgs e)
        {
            if (e.Index == 0)
            {
                picEdit.Visible = true;
                picView.Visible = false;

            }
        }



        /// <summary>
        /// After confirmation, copies the five trimmed physical-address fields into the postal
        /// editors and saves at once.
        /// </summary>
        private void btnPostalSamePhys_Click(object sender, EventArgs e)
        {
            DialogResult Ges;
            Ges = XtraMessageBox.Show("Continue to Copy Physical Address to Postal Address?", "Copy Address", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (Ges == System.Windows.Forms.DialogResult.Yes)
            {
                txtPostAdd1.EditValue = txtAddress1.Text.Trim();
                txtPostAdd2.EditValue = txtAddress2.Text.Trim();
                txtPostAdd3.EditValue = txtAddress3.Text.Trim();
                txtPostAdd4.EditValue = txtAddress4.Text.Trim();
                txtPostAddCode.EditValue = txtAddCode.Text.Trim();
                // The save is invoked directly with null arguments; btnUpdate_Click does not read
                // sender or e.
                btnUpdate_Click(null, null);

            }
        }

        /// <summary>
        /// Validate commits the focused editor's pending value into the binding first, EndEdit then
        /// pushes the bound values into the Supplier object, and only then does SubmitChanges write
        /// them through DB.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                Validate();
                bsSupplier.EndEdit();
                DB.SubmitChanges();

                picEdit.Visible = false;
                picView.Visible = true;

                // Reloading replaces DB with a new context and rebinds the saved supplier.
                LoadSupplier(_SupplierNum);
            }

            catch (Exception ex)
            {
                // On failure the message is shown and the edit/view icons are not changed.
                XtraMessageBox.Show(ex.Message, "Update Supplier", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
        #region New Program Options

        /// <summary>
        /// Binds a new blank Supplier first, then reserves a number and fills in defaults on that
        /// same bound object.
        /// </summary>
        public void AddNewSupplier()
        {
            NewSuppSaved = false;
            bsSupplier.DataSource = new Supplier();

            // The pool is checked before a number is drawn; the reply is split on a comma into the
            // number and a pool field. For example, a reply of 1050,3 gives NewSuppNumber 1050 and
            // PoolField 3. A reply without a comma fails at pool[1].
            NumberPool.CheckPool(NumberPool.PrefixField.pCheckSupplier, NumberPool.NumberField.fCheckSupplier, NumberPool.NumberType.ntCheckSupplier);
            NewSuppNumber = NumberPool.GetNextItemNumber(NumberPool.NumberType.ntCheckSupplier);
            string[] pool = NewSuppNumber.Split(',');
            NewSuppNumber = pool[0].ToString();
            PoolField = Convert.ToInt32(pool[1].ToString());
            txtSupplierNo.EditValue = NewSuppNumber;
            picEdit.Visible = true;
            picView.Visible = false;
            btnSave.Visible = true;
            btnUpdate.Visible = false;
            // Takes the bound object rather than a new one, so the defaults below appear in the
            // editors.
            NewSupp = (Supplier)bsSupplier.Current;

            // Each field is given an explicit starting value: empty text, zero amounts, false
            // flags, and fixed defaults such as a lead time of 14, month end 25, currency "R",
            // vatable true and bank account type CHEQUE.
            NewSupp.Account = false;
            NewSupp.AccountNumber = "";
            NewSupp.Address1 = "";
            NewSupp.Address2 = "";
            NewSupp.Address3 = "";
            NewSupp.Address4 = "";
            NewSupp.AddressCode = "";
            NewSupp.Ageing01 = 0;
            NewSupp.Ageing02 = 0;
            NewSupp.Ageing03 = 0;
            NewSupp.Ageing04 = 0;
            NewSupp.Ageing05 = 0;
            NewSupp.Alert = false;
            NewSupp.BalanceLast01 = 0;
            NewSupp.BalanceLast02 = 0;
            NewSupp.BalanceLast03 = 0;
            NewSupp.BalanceLast04 = 0;
            NewSupp.BalanceLast05 = 0;
            NewSupp.BalanceLast06 = 0;
            NewSupp.BalanceLast07 = 0;
            NewSupp.BalanceLast08 = 0;
            NewSupp.BalanceLast09 = 0;
            NewSupp.BalanceLast10 = 0;
            NewSupp.BalanceLast11 = 0;
            NewSupp.BalanceLast12 = 0;
            NewSupp.BalanceLast13 = 0;
            NewSupp.BalanceThis01 = 0;
            NewSupp.BalanceThis02 = 0;
            NewSupp.BalanceThis03 = 0;
            NewSupp.BalanceThis04 = 0;
            NewSupp.BalanceThis05 = 0;
            NewSupp.BalanceThis06 = 0;
            NewSupp.BalanceThis07 = 0;
            NewSupp.BalanceThis08 = 0;
            NewSupp.BalanceThis09 = 0;
            NewSupp.BalanceThis10 = 0;
            NewSupp.BalanceThis11 = 0;
            NewSupp.BalanceThis12 = 0;
            NewSupp.BalanceThis13 = 0;
            NewSupp.BankAccountName = "";
            NewSupp.BankAccountNumber = "";
            NewSupp.BankAccountType = "CHEQUE";
            NewSupp.BankName = "";
            NewSupp.BranchCode = "";
            NewSupp.CellNumber = "";
            NewSupp.CODDiscount = 0;
            NewSupp.ContactName = "";
            NewSupp.CreditLimit = 0;
            NewSupp.CurrBalanceThis01 = 0;
            NewSupp.CurrBalanceThis02 = 0;
            NewSupp.CurrBalanceThis03 = 0;
            NewSupp.CurrBalanceThis04 = 0;
            NewSupp.CurrBalanceThis05 = 0;
            NewSupp.CurrBalanceThis06 = 0;
            NewSupp.CurrBalanceThis07 = 0;
            NewSupp.CurrBalanceThis08 = 0;
            NewSupp.CurrBalanceThis09 = 0;
            NewSupp.CurrBalanceThis10 = 0;
            NewSupp.CurrBalanceThis11 = 0;
            NewSupp.CurrBalanceThis12 = 0;
            NewSupp.CurrBalanceThis13 = 0;
            NewSupp.Deleted = false;
            NewSupp.EmailAddress = "";
            NewSupp.ExpiryDate = "";
            NewSupp.FARLicense = "";
            NewSupp.FaxCode = "";
            NewSupp.FaxNumber = "";
            NewSupp.IsInternational = false;
            NewSupp.LastCrAmount = 0;
            NewSupp.LastCrDate = DateTime.Now;
            NewSupp.LeadTime = 14;
            NewSupp.MonthEnd = 25;
            NewSupp.NonStockSupplier = false;
            NewSupp.Notes = "";
            NewSupp.OpenItem = false;
            NewSupp.PaymentMethod = "E. F. T.";
            NewSupp.PaymentTerms = 0;
            NewSupp.PaymentTerms2 = "STATEMENT";
            NewSupp.PostalAddress1 = "";
            NewSupp.PostalAddress2 = "";
            NewSupp.PostalAddress3 = "";
            NewSupp.PostalAddress4 = "";
            NewSupp.PostalAddressCode = "";
            NewSupp.Reference = "";
            NewSupp.RegNumber = "";
            NewSupp.SalesLast01 = 0;
            NewSupp.SalesLast02 = 0;
            NewSupp.SalesLast03 = 0;
            NewSupp.SalesLast04 = 0;
            NewSupp.SalesLast05 = 0;
            NewSupp.SalesLast06 = 0;
            NewSupp.SalesLast07 = 0;
            NewSupp.SalesLast08 = 0;
            NewSupp.SalesLast09 = 0;
            NewSupp.SalesLast10 = 0;
            NewSupp.SalesLast11 = 0;
            NewSupp.SalesLast12 = 0;
            NewSupp.SalesLast13 = 0;
            NewSupp.SalesThis01 = 0;
            NewSupp.SalesThis02 = 0;
            NewSupp.SalesThis03 = 0;
            NewSupp.SalesThis04 = 0;
            NewSupp.SalesThis05 = 0;
            NewSupp.SalesThis06 = 0;
            NewSupp.SalesThis07 = 0;
            NewSupp.SalesThis08 = 0;
            NewSupp.SalesThis09 = 0;
            NewSupp.SalesThis10 = 0;
            NewSupp.SalesThis11 = 0;
            NewSupp.SalesThis12 = 0;
            NewSupp.SalesThis13 = 0;
            NewSupp.SCurrency = "R";
            NewSupp.SettlementTerms = 0;
            NewSupp.SupplierName = "";
            NewSupp.SupplierNumber = NewSuppNumber;
            NewSupp.SupplierType = "";
            NewSupp.TelCode = "";
            NewSupp.TelNumber = "";
            NewSupp.TradeDiscount = 0;
            NewSupp.UpdatedOn = "";
            NewSupp.Vatable = true;
            NewSupp.VATNumber = "";            NewSupp.IsBranch = false;
            // NewSuppSaved is false at this point, so the actions that need a saved supplier are
            // disabled while the new record is being entered.
            ChangeButtonsEnabled();
        }

        /// <summary>
        /// Enables or disables the ten action buttons together from NewSuppSaved.
        /// </summary>
        private void ChangeButtonsEnabled()
        {
            btnUpdatePhysAdd.Enabled = NewSuppSaved;
            btnNewPOrder.Enabled = NewSuppSaved;
            btnNewGRV.Enabled = NewSuppSaved;
            btnNewCCV.Enabled = NewSuppSaved;
            btnNewTask.Enabled = NewSuppSaved;
            btnSendSMS.Enabled = NewSuppSaved;
            btnUpdateVATNumber.Enabled = NewSuppSaved;
            btnRefreshFinancials.Enabled = NewSuppSaved;
            btnSendMail.Enabled = NewSuppSaved;
            btnPostalSamePhys.Enabled = NewSuppSaved;
        }

        /// <summary>
        /// Relies on NewSuppNumber and PoolField set by AddNewSupplier to return the reserved
        /// number. It then restores view mode and reloads the supplier that was shown before.
        /// </summary>
        public void CancelAddSupplier()
        {
            bsSupplier.CancelEdit();
            NumberPool.CancelPoolNumber(NewSuppNumber, PoolField, NumberPool.NumberType.ntCheckSupplier);
            picEdit.Visible = false;
            picView.Visible = true;
            btnSave.Visible = false;
            btnUpdate.Visible = true;
            // If _SupplierNum no longer matches a row, LoadSupplier binds nothing, and the blank
            // new supplier stays bound.
            LoadSupplier(_SupplierNum);
            // Set true only after the reload, so ChangeButtonsEnabled re-enables every action
            // button.
            NewSuppSaved = true;
            ChangeButtonsEnabled();
        }

        #endregion

        /// <summary>
        /// Replaced in the Load handler by the shared list from PubClass, then bound to
        /// bsGLExpenseAccounts for the expense-account lookup.
        /// </summary>
        List<GLExpenseAccountsList> ExpenseAccountList = new List<GLExpenseAccountsList>();
        private List<SalesBySupplierInfo> SalesBySupplierInfoList = new List<SalesBySupplierInfo>();
        /// <summary>
        /// Filled by GetAllGroups, GetAllTypes and GetAllBrands whenever the Items Supplied tab
        /// loads.
        /// </summary>
        private List<GroupList> lstGroups = new List<GroupList>();
        private List<TypeList> lstTypes = new List<TypeList>();
        private List<BrandList> lstBrands = new List<BrandList>();
        /// <summary>
        /// These three filter values each start as "*".
        /// </summary>
        private string Grp = "*";
        private string Tpe = "*";
        private string Brn  = "*";

        int NoOfWorkingDays = 0;

        private List<ConsignmentTable> ConsT = new List<ConsignmentTable>();
        private List<Consignment.ConsPN> ConsP = new List<Consignment.ConsPN>();

        private double TotalReceived = 0;
        private double TotalReturned = 0;
        private double TotalTransfered = 0;
        private double TotalValue = 0;
        private double CurrentValue = 0;
        private double TotalInvoiced = 0;

        private double Unpaid = 0;
        private double Paid = 0;

        List<MelvinixDMS.Classes.DMS.FileList> FileList = new List<MelvinixDMS.Classes.DMS.FileList>();

    }
}
