/*
 * Sets up a point-of-sale invoice form according to its InvoiceType. ConfigIType picks the path:
 * most new kinds call NewInvoice, which draws a number from the pool, opens a data context and
 * fills a bound header with defaults, and then load the customer, scan line and source
 * transactions. ExistingInvoice instead reads the header, lines and serials for an invoice number,
 * binds them, flags firearms, submits header changes and works out any required deposit. IVH, db,
 * the binding sources and flags such as IsWholesale, VATable and TransClosed are shared by these
 * methods, so a case must set header fields after NewInvoice, which overwrites them.
 */
#pragma warning disable 1591

namespace MiraLin {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTab;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Columns;
    using MelvinixDataLib;
    using MiraLin.UserControls;
    using MelvinixShared;
    using System.Transactions;
    using MelvinixPrinting;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraGrid;
    using MelvinixMyBonus;
    using MelvinixLayBy;
    using MelvinixRifleSure;

    public partial class frmInvoiceN : DevExpress.XtraEditors.XtraForm, IInvoiceForm {


        #region Invoice Type
        /// <summary>
        /// Selects the set-up path in ConfigIType; TrainingInvoice and TransportInvoice have no
        /// branch there, so for them ConfigIType does nothing.
        /// </summary>
        public enum InvoiceType {
            CashInvoice,
            AccountInvoice,
            InvoiceFromCustProfile,
            ExistingInvoice,
            JobCardInvoice,
            QuoteInvoice,
            BackOrderInvoice,
            CreditExchangeInvoice,
            LegalyArmedInvoice,
            TempCustInvoice,
            RecurringInvoice,
            TrainingInvoice,
            TransportInvoice,
            NewInvoice = CashInvoice
        }
        #endregion

        #region Payment Type
        /// <summary>
        /// Mirrors the header's PaymentType text; ExistingInvoice maps "Cash" and "Account" and
        /// treats any other text as Cash.
        /// </summary>
        public enum PaymentType {
            Cash,
            Account
        }
        #endregion

        /// <summary>
        /// Any close that did not come from the close button runs the button handler first, so its
        /// own handling still applies.
        /// </summary>
        private void frmInvoice_FormClosing(object sender, FormClosingEventArgs e) {

            if (!this.ClosedByButton) {
                btnClose_Click(null, null);
                // If the handler still did not mark the form as closed by button and the user
                // started the close, the close is cancelled; closes for other reasons, such as
                // shutdown, go ahead.
                if (!this.ClosedByButton && e.CloseReason == CloseReason.UserClosing) {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Puts the cursor in the scan line once the form is visible, so scanning can start
        /// straight away.
        /// </summary>
        private void frmInvoiceN_Shown(object sender, EventArgs e) {
            ISL.txtScanLine.Focus();
        }

        private void ConfigIType() {
            // Each branch sets IsNewInvoice, LoadCust and IsSaved first, then builds the header;
            // fields such as OrderNumber, Notes and Salesman are assigned after NewInvoice because
            // NewInvoice resets them to defaults.
            switch (IType) {
                case InvoiceType.CashInvoice:

                    IsNewInvoice = true;
                    LoadCust = true;
                    IsSaved = false;
                    NewInvoice();
                    // PT is set after NewInvoice, which always writes "Cash" into the header's
                    // PaymentType text, so here only the form's PT marks the account invoice.
                    PT = PaymentType.Cash;
                    LoadScanLine();
                    break;

                case InvoiceType.AccountInvoice:

                    IsNewInvoice = true;
                    LoadCust = true;
                    IsSaved = false;
                    NewInvoice();
                    PT = PaymentType.Account;
                    LoadScanLine();
                    break;

                case InvoiceType.InvoiceFromCustProfile:
                    IsNewInvoice = true;
                    LoadCust = true;
                    IsSaved = false;
                    NewInvoice();
                    LoadCustomerFromExternalDocuments(sCustomerNumber);
                    LoadScanLine();

                    // Adds the loyalty member fee line only when the loyalty module is on, the
                    // customer holds a loyalty card and member fees are enabled.
                    if ((melvinix.PubClass.MyBonusM) && MelvinixDataLib.Customers.CustomerHasLoyaltyCard(sCustomerNumber)) {
                        if (MelvinixDataLib.FinancialDLLinq.GetMoolahMemberfeeEnable()) {
                            object TransactionType;
                            // Find returns null when no line has this part number, and
                            // IndexOf(null) gives -1, so the fee is added only when the list does
                            // not already hold it.
                            TransactionType = this.bsInvoiceLine.List.OfType<InvoiceLine>().ToList().Find(f => f.PartNumber == "MOOLAHMCC");
                            if (this.bsInvoiceLine.IndexOf(TransactionType) == -1) {
                                ISL.txtScanLine.Focus();
                                // Puts the part number in the scan line and fakes a Return key
                                // press, so the line is added by the same code that handles a
                                // scanned item.
                                ISL.txtScanLine.Text = "MOOLAHMCC";
                                KeyEventArgs er = new KeyEventArgs(Keys.Return);
                                ISL.txtScanLine_KeyDown(null, er);
                            }
                        }
                    }
                    break;

                case InvoiceType.ExistingInvoice:
                    // Leaves NewInvoice out, because ExistingInvoice loads the saved header, lines
                    // and serials instead of drawing a new number.
                    IsNewInvoice = false;
                    LoadCust = true;
                    IsSaved = true;
                    ExistingInvoice(InvoiceNumber);
                    break;

                case InvoiceType.JobCardInvoice:
                    IsNewInvoice = true;
                    LoadCust = false;
                    IsSaved = false;
                    LoadScanLine();
                    NewInvoice();
                    IVH.JobNumber = JobNumber;
                    IVH.Notes = JobNotes;
                    LoadCustomerFromExternalDocuments(sCustomerNumber);
                    LoadScanLine();
                    LoadJobcardTransactions(JobNumber);
                    break;

                case InvoiceType.QuoteInvoice:
                    IsNewInvoice = true;
                    LoadCust = false;
                    IsSaved = false;
                    NewInvoice();
                    IVH.OrderNumber = QuoteNumber;
                    LoadCustomerFromExternalDocuments(sCustomerNumber);
                    LoadScanLine();
                    LoadQuotationTransactions(QuoteNumber);
                    break;

                case InvoiceType.BackOrderInvoice:
                    IsNewInvoice = true;
                    LoadCust = false;
                    IsSaved = false;
                    NewInvoice();
                    IVH.OrderNumber = QuoteNumber;
                    LoadCustomerFromExternalDocuments(sCustomerNumber);
                    LoadScanLine();
                    LoadBackorderTransactions(QuoteNumber);
                    break;

                case InvoiceType.CreditExchangeInvoice:
                    IsNewInvoice = true;
                    LoadCust = false;
                    IsSaved = false;
                    NewInvoice();
                    IVH.OrderNumber = CreditExchangeNumber;
                    // The label and notes carry the source invoice number and payment method, so
                    // the new invoice shows where the credit exchange came from.
                    lblOrderNumber.Text = "Credit Exchange";
                    IVH.Notes = "Credit Exchange - Invoice:"+CreditExchangeInvoiceNumber +", Payment Method:"+ CreditExchangeInvoicePaymentMethod;
                    LoadCustomerFromExternalDocuments(sCustomerNumber);
                    LoadScanLine();
                    // The salesman comes from the credit exchange, replacing the current user that
                    // NewInvoice put there.
                    IVH.Salesman = CreditExchangeSalesPerson;
                    LoadCreditExchangeTransactions(CreditExchangeNumber);
                    break;

                case InvoiceType.LegalyArmedInvoice:
                    IsNewInvoice = true;
                    LoadCust = false;
                    IsSaved = false;
                    NewInvoice();
                    IVH.OrderNumber = LANumber;
                    lblOrderNumber.Text = "Legal & Law";
                    IVH.Notes = "Legal & Law - Invoice";
                    IVH.Salesman = LAOpendBy;
                    LoadCustomerFromExternalDocuments(sCustomerNumber);
                    LoadScanLine();
                    // LoadLATransactions takes no argument, unlike the other loaders, which are
                    // passed the number held on the form.
                    LoadLATransactions();
                    break;

                case InvoiceType.TempCustInvoice:
                    IsNewInvoice = true;
                    LoadCust = false;
                    IsSaved = false;
                    NewInvoice();
                    PT = PaymentType.Cash;
                    LoadScanLine();
                    break;

                case InvoiceType.RecurringInvoice:
                    IsNewInvoice = true;
                    LoadCust = false;
                    IsSaved = false;
                    NewInvoice();
                    // Recurring invoices get the fixed order number "NA" and no LoadScanLine call,
                    // so this branch never makes the scan panel visible.
                    IVH.OrderNumber = "NA";
                    LoadCustomerFromExternalDocuments(sCustomerNumber);
                    LoadRecurringInvoiceTransactions(RecurringInvoiceNumber);
                    break;
            }
        }

        /// <summary>
        /// Shows the scan line panel, clears the controls the loop reaches, then docks ISL to fill
        /// the panel with the form's current IsWholesale flag.
        /// </summary>
        private void LoadScanLine() {
            pnlScanLine.Visible = true;

            for (int ctrlCtr = 0; ctrlCtr < pnlScanLine.Controls.Count; ctrlCtr++) {
                pnlScanLine.Controls.RemoveAt(ctrlCtr);
            }
            ISL.Dock = System.Windows.Forms.DockStyle.Fill;
            // Copies the wholesale flag before adding ISL, so scanned items use the matching mode.
            ISL.IsWholesale = this.IsWholesale;
            pnlScanLine.Controls.Add(ISL);
            ISL.txtScanLine.Focus();
        }

        /// <summary>
        /// The number pool returns one string holding the invoice number and a pool value split by
        /// a comma; for example "INV1001,3" gives InvoiceNumber "INV1001" and PoolField 3.
        /// </summary>
        private void GetInvoiceNumber() {
            this.InvoiceNumber = MelvinixDataLib.NumberpoolDLLinq.GetNextItemNumber(NumberpoolDLLinq.NumberType.Invoice);
            string[] NumberPool = InvoiceNumber.Split(new char[] { ',' });
            this.InvoiceNumber = NumberPool[0].ToString();
            // Convert.ToInt32 throws if the second part is not a number, and indexing throws if
            // the string has no comma.
            this.PoolField = Convert.ToInt32(NumberPool[1].ToString());
        }

        #region NEW Invoice components
        /// <summary>
        /// Builds a blank header for a new invoice; the firearm item code and a fresh data context
        /// are fetched before the header, and only the cash invoice type also loads a customer
        /// here.
        /// </summary>
        private void NewInvoice() {
            try {
                UsedFACode = FirearmsDL.GetUsedFirearmsItemcode();
                GetInvoiceNumber();
                db = new MelvinixDataContext();

                IVH = new InvoiceHeader();
                // AddNew creates the bound item, and IVH is pointed at it so the defaults below
                // show in the bound controls; the header created on the line above is replaced.
                bsInvoiceHeader.AddNew();
                IVH = (InvoiceHeader)bsInvoiceHeader.Current;

                IVH.InvoiceNumber = InvoiceNumber;
                IVH.OrderNumber = String.Empty;
                IVH.JobNumber = string.Empty;
                IVH.User = melvinix.PubClass.PUserName;
                IVH.InvoiceDate = DateTime.Now;
                // Every new header starts as "Cash"; the account type is marked through PT in
                // ConfigIType.
                IVH.PaymentType = "Cash";
                IVH.CustomerNumber = String.Empty;
                IVH.CustomerName = String.Empty;
                IVH.AccountNumber = String.Empty;
                IVH.Address1 = String.Empty;
                IVH.Address2 = String.Empty;
                IVH.Address3 = String.Empty;
                IVH.Address4 = String.Empty;
                IVH.AddressCode = string.Empty;
                IVH.SubTotal = 0;
                IVH.Discount = 0;
                IVH.Exclusive = 0;
                IVH.VAT = 0;
                IVH.Inclusive = 0;
                IVH.Notes = String.Empty;
                IVH.TransactionClosed = false;
                IVH.Warehouse = this.UserDefaultWH;
                IVH.Salesman = melvinix.PubClass.PUserName;
                // NoVat starts as true, and lblVAT then shows "VAT", because the code shows "VAT"
                // whenever this flag is true.
                IVH.NoVat = true;
                IVH.Printed = false;
                IVH.Reference = "NA";
                IVH.DeliveryDate = DateTime.Now;
                IVH.ReferenceDate = string.Empty;
                IVH.DNPrinted = false;
                IVH.UsrLck = string.Empty;
                IVH.IsWholesale = false;
                IVH.ClosedDate = DateTime.Now;
                IVH.VATNumber = String.Empty;
                IVH.Posted = false;
                // Batched is the opposite of TaxInclusiveRetail, so a tax-inclusive retail setup
                // starts unbatched.
                IVH.Batched = !TaxInclusiveRetail;
                IVH.Paid = false;
                IVH.Cancelled = false;
                IVH.CancelledBy = String.Empty;
                IVH.CommPaid = false;
                IVH.CommPaidFull = false;
                IVH.CommAmount1 = 0;
                IVH.CommAmount2 = 0;
                IVH.CommAmount3 = 0;
                IVH.CommAmount4 = 0;
                IVH.CommAmount5 = 0;
                IVH.CommPayable = 0;
                IVH.Comm1Date = DateTime.Now;
                IVH.Comm2Date = DateTime.Now;
                IVH.Comm3Date = DateTime.Now;
                IVH.Comm4Date = DateTime.Now;
                IVH.Comm5Date = DateTime.Now;
                IVH.CommCredits = 0;
                IVH.CustPaidInFull = 0;
                IVH.AmountPaid = 0;
                IVH.Balance = 0;
                IVH.IsInternational = false;
                IVH.Currency = "R";
                IVH.ExchangeRate = 1;
                IVH.IntSubTotal = 0;
                IVH.IntDiscount = 0;
                IVH.IntExclusive = 0;
                IVH.IntVAT = 0;
                IVH.IntInclusive = 0;
                IVH.UseAddr2 = false;
                IVH.DiscountPerc = 0;
                IVH.Rounding = 0;
                IVH.DepositPaid = false;
                IVH.Deposit = 0;
                IVH.IsConsignment = false;

                // With branches enabled, the header follows the form's UseAddress2 choice.
                if (MelvinixDataLib.InventoryDLLINQ.IsBranchesEnabled()) {
                    IVH.UseAddr2 = UseAddress2;
                }

                // Only cash invoices get a customer here: the cash account customer, taking the
                // address-2 variant when branches are on and UseAddress2 is set.
                if (IType == InvoiceType.CashInvoice) {
                    ThisCust = new Customer();
                    string CustomerNumber = string.Empty;
                    if (MelvinixDataLib.InventoryDLLINQ.IsBranchesEnabled()) {
                        IVH.UseAddr2 = UseAddress2;
                        if (UseAddress2) {
                            CustomerNumber = Customers.GetCashAccountCustAddr2();
                        } else {
                            CustomerNumber = Customers.GetCashAccountCust();
                        }
                    } else {
                        CustomerNumber = Customers.GetCashAccountCust();
                    }
                    chkIsConsignment.Visible = false;
                    ThisCust = Customers.GetCustomer(CustomerNumber);
                    IVH.CustomerNumber = CustomerNumber;
                    // Joins title, initial and name with spaces; for example "Mr", "J" and "Smith"
                    // give "Mr J Smith".
                    IVH.CustomerName = ThisCust.Title + " " + ThisCust.Initial + " " + ThisCust.CustomerName;
                    IVH.IsWholesale = ThisCust.IsWholesale.Value;
                    IVH.IsInternational = ThisCust.IsInternational.Value;
                    // The header's NoVat is given the customer's Vatable flag, so a vatable cash
                    // customer shows "VAT".
                    IVH.NoVat = ThisCust.Vatable.Value;
                    AccountCust = false;
                    // Save Invoice
                    btnSave.Enabled = true;
                    ISL.IsWholesale = IVH.IsWholesale;
                }
                // Copies the header flags into the form's fields used elsewhere; other invoice
                // types keep the defaults set above: not wholesale, NoVat true and not
                // international.
                IsWholesale = IVH.IsWholesale;
                VATable = IVH.NoVat;
                lblVAT.Text = VATable ? "VAT" : "No VAT";
                IsInternational = IVH.IsInternational.Value;
                TransClosed = IVH.TransactionClosed;
                // The header entity raises no change events: the bound editors read it again.
                bsInvoiceHeader.ResetBindings(false);
            } catch (Exception ex) {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString(), "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion  
        #region EXISTING Invoice components
        /// <summary>
        /// Loads a saved invoice through a new data context; if no header matches, it sets
        /// InvoiceNotFound and shows a message instead of binding anything.
        /// </summary>
        private void ExistingInvoice(string InvoiceNumber) {
            try {
                UserID = melvinix.PubClass.PUserID;
                db = new MelvinixDataContext();
                IVH = new InvoiceHeader();
                IVH = db.InvoiceHeaders.Where(T => T.InvoiceNumber == InvoiceNumber).FirstOrDefault();
                
                if (IVH != null) {
                    AccountCust = Customers.IsCustAccount(IVH.CustomerNumber);
                    bsInvoiceHeader.DataSource = IVH;
                    // The form's wholesale flag follows the header, as ISL.IsWholesale does below.
                    IsWholesale = IVH.IsWholesale;
                    PT = IVH.PaymentType == "Cash" ? PaymentType.Cash : (IVH.PaymentType == "Account" ? PaymentType.Account : PaymentType.Cash);
                    VATable = IVH.NoVat;
                    lblVAT.Text = VATable ? "VAT" : "No VAT";
                    // A null IsInternational is read as false.
                    IsInternational = (IVH.IsInternational.HasValue) ? (IVH.IsInternational.Value) : false;
                    TransClosed = IVH.TransactionClosed;
                    // A closed invoice is marked as an internal reprint, and the scan line is
                    // loaded only while the invoice is still open.
                    InternalReprint = TransClosed;
                    IsSaved = true;

                        if (!TransClosed) {
                            LoadScanLine();
                        }
                        // The order number and VAT number update buttons show only for closed
                        // invoices, and the two text boxes are editable only then.
                        btnUpdateOrderNumber.Visible = TransClosed;
                        btnUpdateVATNumber.Visible = TransClosed;
                        this.txtVATNo.Properties.ReadOnly = !TransClosed;
                        this.txtOrderNumber.Properties.ReadOnly = !TransClosed;
                    // Get Invoice LINES
                    INVLines = new List<InvoiceLine>();
                    INVLines = db.InvoiceLines.Where(x => x.InvoiceNumber == InvoiceNumber).ToList();
                    bsInvoiceLine.DataSource = INVLines;
                    // Get Serials
                    SerLines = new List<InvoiceSerial>();
                    SerLines = db.InvoiceSerials.Where(x => x.InvoiceNumber == InvoiceNumber).ToList();
                    bsInvoiceSerials.DataSource = SerLines;
                    // Check for firearms
                    foreach (InvoiceSerial SN in SerLines) {
                        SerLine = new InvoiceSerial();
                        SerLine = SN;
                        if (String.Compare(FirearmsDL.GetFirearmsInventoryGroup(), InventoryDL.GetInventoryItemGroup(SerLine.PartNumber), StringComparison.Ordinal) == 0) {
                            isFirearm = true;
                        }
                    }
                    ISL.IsWholesale = IVH.IsWholesale;
                    CleanupNotes();
                    #region SAVE Invoice
                    // Ends the pending header edit before SubmitChanges, so changes made through
                    // bound controls and CleanupNotes reach the database.
                    bsInvoiceHeader.EndEdit();
                    db.SubmitChanges();
                    #endregion
                    // A deposit is worked out only while DepositPaid is false, and
                    // DepositIsRequired is set only when the minimum is above zero.
                    if (!DepositPaid) {
                        RequiredDeposit = CalculateMinimumDeposit();
                        if (RequiredDeposit > 0) {
                            DepositIsRequired = true;
                        }
                    }
                    // These UI set-up calls run after the lines, serials and deposit are known,
                    // since the grid, status and buttons reflect them.
                    UserRights();
                    SetUpGrid();
                    SetStatus();
                    ButtonSetup();
                } else {
                    InvoiceNotFound = true;
                    DevExpress.XtraEditors.XtraMessageBox.Show("Invoice Not Found!","Invoice",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                }
            } catch (Exception ex) {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString(), "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion
        #region ButtonSetup
        private void ButtonSetup()
        {
            // Save shows for new invoices and for open, uncancelled saved ones; closed or
            // cancelled invoices hide it.
            btnSave.Visible = IsNewInvoice ? true : TransClosed ? false : IVH.Cancelled.Value ? false : true;//Check if a new invoice is open
            btnOpenJob.Enabled = IsNewInvoice ? false : true;//Check if a new job is open
            // Cancel is enabled only for a saved, open, uncancelled invoice when the user setting
            // allows cancelling.
            btnCancelInvoice.Enabled = IVH.Cancelled.Value ? false : TransClosed || !IsSaved || !melvinix.PubClass.AllowInvoiceCancel ? false : true;
            btnChangeSalesman.Visible = AllowSalesPersonChange && TransClosed ? true : IVH.Cancelled.Value ? false : false;
            btnContactCust.Enabled = IsNewInvoice ? false : TransClosed ? true : false;
            // The nested condition reduces to: enabled only for a saved, closed invoice that is
            // not new.
            btnMail.Enabled = IsNewInvoice ? false : !TransClosed || !IsSaved ? TransClosed || !IsSaved ? false : true : true;
            btnNewTask.Enabled = IsNewInvoice ? false : !TransClosed || !IsSaved ? TransClosed || !IsSaved ? false : true : true;
            btnPreview.Enabled = IsNewInvoice ? false : !TransClosed || !IsSaved ? TransClosed || !IsSaved ? false : true : true;
            btnPrint.Enabled = IsNewInvoice ? false : !TransClosed || !IsSaved ? TransClosed || !IsSaved ? false : true : true;
            btnReprintReceipt.Enabled = IsNewInvoice ? false : TransClosed ? true : IVH.Cancelled.Value ? false : false;//Check if invoice is closed

            btnDeliveryNote.Visible = IsNewInvoice ? false : TransClosed && IsSaved && IVH.IsWholesale ? true : false;//Check if invoice is closed


            btnSupervisor.Visible = TransClosed ? false : !(melvinix.PubClass.IsSupervisor || melvinix.PubClass.IsMaster) ? true : IVH.Cancelled.Value ? false : false;
            txtDiscountPerc.ReadOnly = IsNewInvoice ? false : TransClosed && IsSaved;
            chkAddress2.ReadOnly = IsNewInvoice ? false : TransClosed && IsSaved ? true : !TransClosed && IsSaved ? false : true;

            txtNotes.ReadOnly = IsNewInvoice ? false : TransClosed && IsSaved ? true : !TransClosed && IsSaved ? false : IVH.Cancelled.Value ? true : true;

            // The payment type combo and the read-only text box are exact opposites, so one of
            // them is always shown.
            cmbPaymentType.Visible = IVH.PaymentType != "Cash" && !TransClosed ? true : false;
            txtPaymentType.Visible = IVH.PaymentType != "Cash" && !TransClosed ? false : true;

            btnChangeInvoiceDate.Visible = TransClosed && melvinix.PubClass.IsMaster && melvinix.PubClass.Accounting && melvinix.PubClass.AllowAccountJournals && melvinix.PubClass.AllowInvoiceCancel;

            bool StockReceived = MelvinixDataLib.Parameters.AllowOpenInvoiceFinance();

            bool ThisFinanceContractOpen = false;

            // The finance lookup runs only when serial lines exist; an open finance contract is
            // one not cancelled for this invoice.
            if (melvinix.PubClass.FeroxFinancingM && SerLines.Count > 0)
            {
                MelvinixDataLib.FeroxDataContext db = new MelvinixDataLib.FeroxDataContext();
                MelvinixDataLib.PFFinance pff = new MelvinixDataLib.PFFinance();
                pff = db.PFFinances.Where(x => x.InvoiceNumber == IVH.InvoiceNumber && x.ContractCancelled == false).FirstOrDefault();

                if ((pff) != null)
                {
                    ThisFinanceContractOpen = true;
                }
                else
                {
                    if (melvinix.PubClass.LayByM)
                    {
                        btnFinance.Visible = false;
                    }
                    else
                    {
                        btnFinance.Visible = TransClosed && IsSaved ? true : !StockReceived || !IsSaved ? false : true;
                    }
                }
            }
            else
            {
                btnFinance.Visible = false;
            }


            // This block overrides the finance button set above, so the serial-line check only
            // keeps effect when the financing module is off.
            if (melvinix.PubClass.FeroxFinancingM)
            {
                if (melvinix.PubClass.LayByM)
                {
                    btnFinance.Visible = ThisFinanceContractOpen ? true : false;
                    btnFinanceQuote.Visible = false;
                }
                else
                {
                    btnFinanceQuote.Visible = TransClosed || !IsSaved ? false : true;
                    btnFinance.Visible = TransClosed && IsSaved ? true : !StockReceived || !IsSaved ? false : true;
                }
            }


            // Deposit rules run after finance rules and can hide the finance button again when no
            // deposit is paid on a financed serial sale or an account sale.
            if ((melvinix.PubClass.FeroxFinancingM && SerLines.Count > 0 && !IVH.DepositPaid) || (!IVH.DepositPaid && IVH.PaymentType == "Account"))
            {
                if (melvinix.PubClass.LayByM)
                {
                    btnFinance.Visible = ThisFinanceContractOpen ? true : false;
                    btnFinanceQuote.Visible = false;
                }
                else
                {
                    btnFinance.Visible = false;
                }
                // The deposit button is hidden only while the invoice is both unsaved and open.
                btnDeposit.Visible = !IsSaved && !TransClosed ? false : true;
            }
            else if (IVH.PaymentType == "Account" && DepositIsRequired)
            {
                btnDeposit.Visible = true;
            }
            else if (IVH.PaymentType == "Account")
            {
                btnDeposit.Visible = TransClosed ? false : DepositIsRequired ? true : false;
            }
            else
            {
                btnDeposit.Visible = false;
            }

            if (melvinix.PubClass.LayByM)
            {
                MelvinixDataLib.FeroxDataContext db = new MelvinixDataLib.FeroxDataContext();
                // An active lay-by always shows its button; without one it shows only for closed,
                // saved invoices that have no open finance contract.
                if (db.LayByAgreements.Any(x => x.InvoiceNumber == IVH.InvoiceNumber && x.TransCancelled == false))
                {
                    btnLayBy.Visible = true;
                }
                else
                {
                    if (ThisFinanceContractOpen)
                    {
                        btnLayBy.Visible = false;
                    }
                    else
                    {
                        btnLayBy.Visible = TransClosed && IsSaved ? true : false;
                    }
                }
            }

            // The deposit field and label follow the header's paid flag only, whatever the state
            // of the buttons.
            txtDeposit.Visible = IVH.DepositPaid;
            lblDeposit.Visible = IVH.DepositPaid;
        }
        #endregion

        #region Click Events delegated methods
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Pushes pending grid edits into the lines before the save checks read them.
                CurrencyManager_ItemChanged(null, null);
                // Cash invoices also block ammunition, licensed items and firearms under firearm
                // control, since no named customer is attached; other types check only serial
                // numbers.
                if (IType == InvoiceType.CashInvoice)
                {
                    if (SerialNumberRequired())
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("A serialnumber is required before you can save this invoice! Scan the required serial item then remove the highlited line.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if (melvinix.PubClass.FirearmControlM && IsAmmoGTB())
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("You are not allowed to sell any ammunition or any items that require a valid license on the Cash account. Please select a customer from the list.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if (melvinix.PubClass.FirearmControlM && IsFirearmSale())
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("You are not allowed to sell a FIREARM on the Cash account. Please select a customer from the list.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        SaveInvoice();
                    }

                }
                else
                {
                    if (SerialNumberRequired())
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("A serialnumber is required before you can save this invoice! Scan the required serial item then remove the highlited line.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        SaveInvoice();
                    }
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString(), "Save", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion
    }
}
