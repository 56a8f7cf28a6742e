/*
 * Runs a cashier's payment for one document. Load reads the amount due; the tender buttons and
 * keypad fill the per-method Tendered amounts through SetTendered; Recalculate derives change,
 * rounding and whether accepting is allowed. ProcessPayment snapshots the tenders into a
 * PaymentCapture, reserves a pool receipt number, redeems loyalty points and saves. SavePayment
 * writes the payment, journals and ageing in one shared transaction, or, with PostWithInvoice,
 * leaves WritePayment to the invoice save through PostPayment and waits for PaymentSaved or
 * PaymentNotSaved. Calls that take no connection wait in AfterCommit until the write commits;
 * printing, gift card deduction and point loading follow the save and do not undo it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixMyBonus;

namespace MiraLin
{
    /// <summary>
    /// Payment screen: takes the tenders for an invoice, account, legal,
    /// finance settlement, lay-by or gift card sale payment and saves it.
    /// </summary>
    public partial class frmPaymentN : XtraForm, IPaymentForm
    {
        /// <summary>
        /// Static, so every payment screen writes its audit entries through this one object.
        /// </summary>
        public static MelvinixDataLib.AuditTrail Loging = new MelvinixDataLib.AuditTrail();

        /// <summary>
        /// PType picks the account, legal, peer-fin or lay-by branch for completion, saving and
        /// receipt printing. PaymentFrom picks the loader that runs on Load and the journal that
        /// WritePayment writes. InvoicePaymentType decides how the amount is recorded and whether
        /// the invoice is marked paid.
        /// </summary>
        public clsPaymentProcessing.PaymentTypePayment PType { get; set; }
        public clsPaymentProcessing.PaymentFrom PaymentFrom { get; set; }
        public clsPaymentProcessing.InvoiceTypePayment InvoicePaymentType { get; set; }

        /// <summary>
        /// When set, the account panel shows the customer's foreign-currency balance, accepting
        /// needs a non-zero international amount, and the payment row gets no redemption
        /// authorisation code.
        /// </summary>
        public bool IsInternational { get; set; }
        /// <summary>
        /// Together with a negative amount due, this marks a credit-exchange refund: Shown saves it
        /// straight away and Refund opens for it.
        /// </summary>
        public bool IsCreditExchange { get; set; }
        public string CustomerNumber { get; set; } = "";
        public string InvoiceNumber { get; set; } = "";
        /// <summary>
        /// IsDeposit shows RequiredDeposit in the header and makes WritePayment record the settled
        /// amount as the invoice's deposit paid; RequiredDepositPaid receives that amount after the
        /// write.
        /// </summary>
        public bool IsDeposit { get; set; }
        public double RequiredDeposit { get; set; }
        public double RequiredDepositPaid { get; set; }

        /// <summary>
        /// Passed to the unsaved till receipt and the A4 invoice print calls.
        /// </summary>
        public List<MelvinixDataLib.InvoiceLine> IL { get; set; } = new List<MelvinixDataLib.InvoiceLine>();
        /// <summary>
        /// These credit-exchange values are only passed on to the refund form.
        /// </summary>
        public string CreditExchangeInvoicePaymentMethod { get; set; } = "CASH";
        public string CreditExchangeInvoiceNumber { get; set; } = "";
        public string CreditExchangeNumber { get; set; } = "";
        /// <summary>
        /// Set by Shown from the customer's profile, by btnLoyalty_Click from the scanned card and
        /// by point loading; redemption passes it to each community transaction.
        /// </summary>
        public string LoyaltyCardNumber { get; set; } = "";
        public string MembershipNumber { get; set; } = "";
        /// <summary>
        /// Reserved by GetReceiptNumber. Together with PoolField it names the pool entry that is
        /// later marked used or cancelled.
        /// </summary>
        public string rstReceiptNumber { get; set; } = "";

        /// <summary>
        /// With FinSettlementPayment or LayByPayment set, WritePayment skips the invoice and
        /// journal handling and records one payment row against LoanApplicationID or LayByID.
        /// </summary>
        public bool FinSettlementPayment { get; set; }
        public float FinSettlementAmount { get; set; }
        public int LoanApplicationID { get; set; }

        public bool LayByPayment { get; set; }
        public float LayByAmount { get; set; }
        public int LayByID { get; set; }

        /// <summary>
        /// Turned on only after a successful balance enquiry; while it is false,
        /// RedeemLoyaltyPoints does nothing.
        /// </summary>
        public bool LoyaltyPayment { get; set; }
        /// <summary>
        /// SetTendered keeps this equal to the loyalty tender, and clearing the tender zeroes it;
        /// redemption is skipped when it is 1 or less.
        /// </summary>
        public decimal RedemptionAmount { get; set; }
        /// <summary>
        /// Overwritten for each community during redemption and again by point loading, so it holds
        /// whichever community was used last.
        /// </summary>
        public clsLoadTransaction.Community Comm { get; set; }

        /// <summary>
        /// Set by the caller for a gift card sale, then overwritten by WritePayment with the amount
        /// it recorded; the audit log and point loading read it afterwards.
        /// </summary>
        public double dAmountDue { get; set; }
        /// <summary>
        /// True once the write succeeded, or, with PostWithInvoice, once the payment is accepted;
        /// CloseForm returns OK from it.
        /// </summary>
        public bool fPaid { get; set; }
        /// <summary>
        /// Pool slot returned with the receipt number; it must go back with that number to mark it
        /// used or cancel it.
        /// </summary>
        public int PoolField { get; set; }

        /// <summary>
        /// The invoice save writes this payment itself on the invoice's own
        /// transaction (PostPayment), then reports back whether the whole thing
        /// saved, so that a failed invoice really does undo the payment.
        /// </summary>
        public bool PostWithInvoice { get; set; }

        /// <summary>
        /// Tender the keypad writes to. It is also passed as text to the peer-fin and lay-by
        /// receipts, which therefore show the tender selected last.
        /// </summary>
        private clsPaymentProcessing.PaymentMethodPayment PaymentMethod;
        /// <summary>
        /// Taken when accepting. Everything after that point reads amounts from here rather than
        /// from the live tenders, so later changes on screen cannot alter what is written, printed
        /// or logged.
        /// </summary>
        private PaymentCapture Captured;
        /// <summary>
        /// The amount the tenders are measured against; it is negative for a credit-exchange
        /// refund. Picking or unpicking invoices on an account payment replaces it.
        /// </summary>
        private decimal AmountDue;
        /// <summary>
        /// Recomputed on every Recalculate. Rounding is how far Change was pushed up to the next 5c
        /// step.
        /// </summary>
        private decimal Change;
        private decimal Rounding;
        /// <summary>
        /// Upper bound for the discount percentage in the invoice summary; only the figure shown is
        /// capped.
        /// </summary>
        private decimal MaxDiscount;
        /// <summary>
        /// When set, Recalculate gives no change, so all cash over the amount due stays in the
        /// account payment. It is cleared after accepting.
        /// </summary>
        private bool TakeFullCashPayment;
        /// <summary>
        /// Each of these remembers a Yes to an over-payment prompt, so further digits on the same
        /// tender do not ask again; ClearTender resets the flag for its tender.
        /// </summary>
        private bool AllowCardOverpayment;
        private bool AllowChequeOverpayment;
        private bool AllowBankTransferOverpayment;
        /// <summary>
        /// Set when a payment posted with an invoice wants its receipt; PaymentSaved prints and
        /// clears it, PaymentNotSaved only clears it.
        /// </summary>
        private bool PrintAfterSave;
        /// <summary>
        /// Once true, the keypad ignores input, no row shows as selected and the accept buttons
        /// stay off, so this form never accepts a payment twice.
        /// </summary>
        private bool Accepted;
        /// <summary>
        /// The scanned cards' combined balance and the member's available rands. LimitTender caps
        /// the matching tender at these, and clearing the tender zeroes them.
        /// </summary>
        private decimal GiftCardBalance;
        private decimal LoyaltyBalance;
        /// <summary>
        /// Available rands per community from the last balance enquiry. MBTotalRands also counts
        /// products outside AGRI, MYBO and WMAN.
        /// </summary>
        private decimal MBTotalRands;
        private decimal MBTotalMYBO;
        private decimal MBTotalWM;
        private decimal MBTotalAGRI;
        /// <summary>
        /// True whenever the date picker is shown. The picked date is then the payment date, and
        /// account payments age by it rather than by the oldest owed bucket.
        /// </summary>
        private bool UsePaymentDate;
        /// <summary>
        /// Filled by PrepareWrite before the transaction opens and read by
        /// WriteAccountPaymentJournal. A null period means no bucket had a balance, and no ageing
        /// update is made.
        /// </summary>
        private System.DateTime PreparedInvoiceDate;
        private string PreparedAgeingPeriod;

        /// <summary>
        /// The amount entered for each tender. The constructor adds every key, so the indexer never
        /// misses, and the values sum to the total tendered.
        /// </summary>
        private readonly Dictionary<clsPaymentProcessing.PaymentMethodPayment, decimal> Tendered =
            new Dictionary<clsPaymentProcessing.PaymentMethodPayment, decimal>();

        /// <summary>
        /// Links each tender to its button and amount box, so that highlighting can walk all
        /// tenders in one loop.
        /// </summary>
        private readonly Dictionary<clsPaymentProcessing.PaymentMethodPayment, TenderRow> TenderRows =
            new Dictionary<clsPaymentProcessing.PaymentMethodPayment, TenderRow>();

        /// <summary>
        /// Stays NA unless branches are enabled; every payment row carries it.
        /// </summary>
        private string BranchCode = "NA";
        /// <summary>
        /// Code from the last successful community redemption; it is written on the payment row
        /// unless the payment is international.
        /// </summary>
        private string RedemptionAuthCode = "";
        /// <summary>
        /// The reversal of each community redemption of the accept in progress; run when that
        /// accept fails, so an accept again does not redeem the same points a second time.
        /// </summary>
        private List<Action> RedemptionReversals = new List<Action>();
        /// <summary>
        /// Cards from the last scan; they are deducted only after the payment saved.
        /// </summary>
        private List<MelvinixGC.GC.GCBarcode> Barcodes = new List<MelvinixGC.GC.GCBarcode>();
        private List<clsClientRegistration.MemberProfile> MPBalanceList = new List<clsClientRegistration.MemberProfile>();
        /// <summary>
        /// Filled by LoadCustomer; the loyalty SMS takes the customer's name and cell number from
        /// it.
        /// </summary>
        private MelvinixDataLib.Customer CUST = new MelvinixDataLib.Customer();
        /// <summary>
        /// Unpaid invoices for the customer. Loaded for the invoice picker, and reloaded by
        /// PrepareWrite when MyBonusM is on, so point loading sees the list as it stood before this
        /// payment was written.
        /// </summary>
        private List<MelvinixDataLib.TransactionsDLLinq.LookupInvoiceList> INL = new List<MelvinixDataLib.TransactionsDLLinq.LookupInvoiceList>();
        /// <summary>
        /// Invoice numbers ticked in the picker; CaptureTenders copies them for the write.
        /// </summary>
        private List<string> SelectedInvoices = new List<string>();
        private string AccountNumber = "";
        /// <summary>
        /// The document the payment was recorded against: the invoice number, Acc, Legal or the
        /// joined picked invoices. Audit entries and gift card shortfall logs use it.
        /// </summary>
        private string PostedDocumentNumber = "";
        /// <summary>
        /// Actions that run only after a successful commit. The list is cleared before every write
        /// and on failure, so a failed write never leaves one behind.
        /// </summary>
        private List<Action> AfterCommit = new List<Action>();

        /// <summary>
        /// Pairs each tender with its button and amount box, and starts every tender at zero so
        /// that Tendered always has all six keys.
        /// </summary>
        public frmPaymentN()
        {
            InitializeComponent();

            TenderRows.Add(clsPaymentProcessing.PaymentMethodPayment.Cash, new TenderRow(btnCash, txtCash));
            TenderRows.Add(clsPaymentProcessing.PaymentMethodPayment.Cheque, new TenderRow(btnVoucher, txtVoucher));
            TenderRows.Add(clsPaymentProcessing.PaymentMethodPayment.CreditCard, new TenderRow(btnCreditCard, txtCreditCard));
            TenderRows.Add(clsPaymentProcessing.PaymentMethodPayment.BankTransfer, new TenderRow(btnBankTransfer, txtBankTransfer));
            TenderRows.Add(clsPaymentProcessing.PaymentMethodPayment.GiftCard, new TenderRow(btnGiftCard, txtGiftCard));
            TenderRows.Add(clsPaymentProcessing.PaymentMethodPayment.Loyalty, new TenderRow(btnLoyalty, txtLoyalty));

            foreach (clsPaymentProcessing.PaymentMethodPayment Method in TenderRows.Keys)
                Tendered[Method] = 0;
        }

        #region Setup

        /// <summary>
        /// Reads the settings and the document to be paid, then selects Cash and runs Recalculate
        /// so that the totals and accept buttons start right. Any exception, such as a missing
        /// invoice or customer, leaves the form open with accepting and tender entry turned off, so
        /// no payment can be taken against a half-loaded document.
        /// </summary>
        private void frmPaymentN_Load(object sender, EventArgs e)
        {
            try
            {
                if (MelvinixDataLib.InventoryDLLINQ.IsBranchesEnabled())
                {
                    // This code is written on every payment row.
                    this.BranchCode = MelvinixDataLib.InventoryDLLINQ.GetWarehouseBranchCode(melvinix.PubClass.PMyDefaultWH);
                }

                fPaid = false;
                melvinix.PubClass.ReceiptPrinted = false;
                melvinix.PubClass.GCBarcode = new string[1];
                MaxDiscount = (decimal)melvinix.PubClass.InvoiceMax;

                txtUserName.Text = melvinix.PubClass.PUserName;
                txtPaymentDate.Text = System.DateTime.Now.ToString();
                dtPaymentDate.EditValue = System.DateTime.Now;
                // Starts with the read-only date text; the account, legal, peer-fin and lay-by
                // setups may switch to the picker.
                ShowPaymentDatePicker(false);

                // Tender buttons follow the module settings. The setups below may turn gift card
                // and loyalty off again, but never on.
                btnVoucher.Enabled = melvinix.PubClass.VouchersPaymentM;
                btnBankTransfer.Enabled = melvinix.PubClass.AllowBankTransferPayments;
                btnGiftCard.Enabled = melvinix.PubClass.GiftCardM;
                btnLoyalty.Enabled = melvinix.PubClass.MyBonusM;

                switch (PaymentFrom)
                {
                    case clsPaymentProcessing.PaymentFrom.Invoice:
                        LoadInvoice();
                        break;
                    // An account-side payment whose PType is neither Account nor Legal loads
                    // nothing, so its amount due stays zero.
                    case clsPaymentProcessing.PaymentFrom.Account:
                        if (PType == clsPaymentProcessing.PaymentTypePayment.Account)
                            LoadAccountPayment();
                        else if (PType == clsPaymentProcessing.PaymentTypePayment.Legal)
                            LoadLegalPayment();
                        break;
                    // Peer-fin and lay-by take the amount from the caller's float property and
                    // allow a chosen payment date; they offer no gift card or loyalty tender.
                    case clsPaymentProcessing.PaymentFrom.PeerFin:
                        LoadCustomer(LoanApplicationID.ToString(), "PeerFin Settlement", (decimal)FinSettlementAmount);
                        ShowPaymentDatePicker(true);
                        btnGiftCard.Enabled = false;
                        btnLoyalty.Enabled = false;
                        break;
                    case clsPaymentProcessing.PaymentFrom.LayBy:
                        LoadCustomer(LayByID.ToString(), "Lay-by Payment", (decimal)LayByAmount);
                        ShowPaymentDatePicker(true);
                        btnGiftCard.Enabled = false;
                        btnLoyalty.Enabled = false;
                        break;
                    // A gift card sale cannot be paid with a gift card.
                    case clsPaymentProcessing.PaymentFrom.GiftCardSale:
                        LoadCustomer(InvoiceNumber, "GiftCard Sale", (decimal)dAmountDue);
                        btnGiftCard.Enabled = false;
                        break;
                }

                if (IsDeposit)
                {
                    lblRequiredDeposit.Text = "Required deposit: " + RequiredDeposit.ToString("N2");
                    lblRequiredDeposit.Visible = true;
                }

                // Cash is the tender the keypad fills until another is picked.
                SelectTender(clsPaymentProcessing.PaymentMethodPayment.Cash);
                Recalculate();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("The payment could not be set up:\r\n\r\n" + ex.Message, "Payment",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Tender entry and both accept paths are locked because the amount due could not
                // be set.
                btnAccept.Enabled = false;
                btnAcceptPrint.Enabled = false;
                pnlTenders.Enabled = false;
                pnlKeypad.Enabled = false;
            }
        }

        /// <summary>
        /// Finds the invoice by number and trimmed customer number, fills the header and takes the
        /// VAT-inclusive total, rounded to cents, as the amount due. Throws when no invoice
        /// matches, so that Load locks the form.
        /// </summary>
        private void LoadInvoice()
        {
            MelvinixDataLib.MelvinixDataContext dc = new MelvinixDataLib.MelvinixDataContext();

            // Trimmed because the query compares against the trimmed stored customer number; a
            // null becomes empty.
            CustomerNumber = (CustomerNumber ?? "").Trim();

            MelvinixDataLib.InvoiceHeader Invoice = (from x in dc.InvoiceHeaders
                                                  where x.InvoiceNumber == InvoiceNumber
                                                  && x.CustomerNumber.Trim() == CustomerNumber
                                                  select x).FirstOrDefault();

            if (Invoice == null)
                throw new InvalidOperationException("Invoice " + InvoiceNumber + " was not found for customer " + CustomerNumber + ".");

            txtDocumentNumber.Text = Invoice.InvoiceNumber;
            txtCustomerName.Text = Invoice.CustomerName;
            AccountNumber = Invoice.CustomerNumber ?? "";
            txtPaymentType.Text = InvoicePaymentType.ToString();

            // Example: an invoice at 15% with MaxDiscount 10 shows 10% in the summary. The amounts
            // and the amount due are not changed by the cap.
            decimal Discount = Convert.ToDecimal(Invoice.DiscountPerc);

            if (Discount > MaxDiscount)
                Discount = MaxDiscount;

            lblSummary.Text = String.Format("Excl {0:N2}   ·   VAT {1:N2}   ·   Discount {2:N2}%   ·   Total {3:N2}",
                Convert.ToDecimal(Invoice.Exclusive), Convert.ToDecimal(Invoice.VAT),
                Discount, Convert.ToDecimal(Invoice.SubTotal));
            lblSummary.Visible = true;

            AmountDue = Math.Round(Convert.ToDecimal(Invoice.Inclusive), 2);
        }

        /// <summary>
        /// Sets up an account payment. The amount due is the customer's journal balance; when
        /// IsInternational is set, the foreign-currency balance is shown as well.
        /// </summary>
        private void LoadAccountPayment()
        {
            LoadCustomer("", "Acc Payment", 0);

            lblDocumentCaption.Visible = false;
            txtDocumentNumber.Visible = false;
            pnlAccount.Visible = true;

            MelvinixDataLib.MelvinixDataContext dc = new MelvinixDataLib.MelvinixDataContext();
            // A sum over no rows gives null, so a customer with no journal entries owes zero.
            double dInvoiceBalance = dc.Journals.Where(x => x.Client == CustomerNumber).Sum(x => x.Amount) ?? 0;
            double dInternationalBalance = dc.Journals.Where(x => x.Client == CustomerNumber).Sum(x => x.IntAmount) ?? 0;

            AmountDue = Math.Round((decimal)dInvoiceBalance, 2);
            // txtBalance keeps the full balance, so that unticking Pay on invoice can restore it
            // after invoices were picked.
            txtBalance.Text = AmountDue.ToString("N2");

            if (melvinix.PubClass.Accounting)
                ShowPaymentDatePicker(true);

            lblInternationalPayment.Visible = IsInternational;
            txtInternationalPayment.Visible = IsInternational;
            lblBSAmount.Visible = IsInternational;
            txtBSAmount.Visible = IsInternational;

            if (IsInternational)
                txtInternationalPayment.Text = Math.Round(dInternationalBalance, 2).ToString("N2");
        }

        /// <summary>
        /// Sets up a legal payment. The amount due is the customer's legal journal balance, and
        /// gift card and loyalty tenders are not offered.
        /// </summary>
        private void LoadLegalPayment()
        {
            LoadCustomer(InvoiceNumber, "Legal Payment", 0);

            lblDocumentCaption.Visible = false;
            txtDocumentNumber.Visible = false;

            btnGiftCard.Enabled = false;
            btnLoyalty.Enabled = false;

            MelvinixDataLib.MelvinixDataContext dc = new MelvinixDataLib.MelvinixDataContext();
            double dBalance = dc.JournalLegals.Where(x => x.Client == CustomerNumber).Sum(x => x.Amount) ?? 0;
            AmountDue = Math.Round((decimal)dBalance, 2);

            pnlAccount.Visible = true;
            // Legal payments cannot be matched to invoices, so the invoice picker stays hidden.
            chkPayInvoice.Visible = false;
            cmbInvoiceNumber.Visible = false;
            txtBalance.Text = AmountDue.ToString("N2");

            if (melvinix.PubClass.Accounting)
                ShowPaymentDatePicker(true);
        }

        /// <summary>
        /// Shared setup for payments that are not on an invoice. It finds the customer by
        /// CustomerNumber, shows the given document and payment type text and sets the amount due;
        /// it throws when the customer is missing, so that Load locks the form.
        /// </summary>
        private void LoadCustomer(string documentNumber, string paymentTypeText, decimal amountDue)
        {
            MelvinixDataLib.MelvinixDataContext dc = new MelvinixDataLib.MelvinixDataContext();
            CUST = (from x in dc.Customers where x.CustomerNumber == CustomerNumber select x).FirstOrDefault();

            if (CUST == null)
                throw new InvalidOperationException("Customer " + CustomerNumber + " was not found.");

            txtDocumentNumber.Text = documentNumber;
            txtCustomerName.Text = CUST.CustomerName;
            AccountNumber = CUST.AccountNumber ?? "";
            txtPaymentType.Text = paymentTypeText;

            AmountDue = Math.Round(amountDue, 2);
        }

        /// <summary>
        /// The picker and the read-only date text share one spot, so exactly one of them is
        /// visible; UsePaymentDate follows the picker.
        /// </summary>
        private void ShowPaymentDatePicker(bool show)
        {
            UsePaymentDate = show;
            dtPaymentDate.Visible = show;
            txtPaymentDate.Visible = !show;
        }

        /// <summary>
        /// Runs once the form is visible, so that prompts and the balance check appear over it. A
        /// credit-exchange refund is saved and printed at once: with a negative amount due and no
        /// tenders, Recalculate already counts it complete, for example due -50.00 against a total
        /// of 0.00 passes Total &gt;= AmountDue.
        /// </summary>
        private void frmPaymentN_Shown(object sender, EventArgs e)
        {
            if (AmountDue < 0 & IsCreditExchange)
            {
                ProcessPayment(true);
                btnRefund.Enabled = true;
            }

            // A customer with a loyalty card gets the balance check on opening.
            if (melvinix.PubClass.MyBonusM && MelvinixDataLib.Customers.CustomerHasLoyaltyCard(CustomerNumber))
            {
                // The balance dialog is only shown; nothing is read back from it. The card number
                // is kept for the loyalty calls that come later.
                string CardNumber = MelvinixDataLib.General.CleanNumber(MelvinixDataLib.Customers.GetLoyaltyCardNumber(CustomerNumber));
                LoyaltyCardNumber = CardNumber;

                MelvinixMyBonus.frmMBBalanceCheck BalanceCheck = new MelvinixMyBonus.frmMBBalanceCheck();
                BalanceCheck.AutoCheck = true;
                BalanceCheck.LoyaltyCardNumber = CardNumber;
                BalanceCheck.ShowDialog();
            }
        }
#endregion

        #region Tenders

        /// <summary>
        /// Only the keypad target changes; the amounts already entered stay.
        /// </summary>
        private void SelectTender(clsPaymentProcessing.PaymentMethodPayment method)
        {
            PaymentMethod = method;
            RefreshTenderHighlights();
            // Keypad entry is picked up by the keyboard handler without moving
            // focus, so no manual focus juggling is needed here.
        }

        /// <summary>
        /// Repaints every amount box from Tendered. The selected tender is green while the payment
        /// is open, any other non-zero tender is blue, and the rest keep the default read-only
        /// look. It also rewrites the text, so this is what shows a tender change on screen.
        /// </summary>
        private void RefreshTenderHighlights()
        {
            foreach (KeyValuePair<clsPaymentProcessing.PaymentMethodPayment, TenderRow> Row in TenderRows)
            {
                System.Drawing.Color Back = System.Drawing.Color.Empty;

                if (Row.Key == PaymentMethod && !Accepted)
                    Back = System.Drawing.Color.PaleGreen;     // selected row
                else if (Tendered[Row.Key] != 0)
                    Back = System.Drawing.Color.LightSteelBlue; // row with a value

                AppearanceOptions(Row.Value.Amount.Properties.AppearanceReadOnly, Back, !Back.IsEmpty);
                Row.Value.Amount.Text = Tendered[Row.Key].ToString("N2");
            }

            lblKeypadTarget.Text = "Entering: " + TenderName(PaymentMethod);
        }

        /// <summary>
        /// An empty colour means not highlighted: the Use flags are turned off, so the editor falls
        /// back to its own read-only appearance.
        /// </summary>
        private static void AppearanceOptions(DevExpress.Utils.AppearanceObject appearance, System.Drawing.Color back, bool highlighted)
        {
            appearance.BackColor = back;
            appearance.ForeColor = highlighted ? System.Drawing.Color.Black : System.Drawing.Color.Empty;
            appearance.Options.UseBackColor = highlighted;
            appearance.Options.UseForeColor = highlighted;
        }

        /// <summary>
        /// Cheque is shown as Voucher; any method not listed, Cash included, shows as Cash.
        /// </summary>
        private static string TenderName(clsPaymentProcessing.PaymentMethodPayment method)
        {
            switch (method)
            {
                case clsPaymentProcessing.PaymentMethodPayment.Cheque: return "Voucher";
                case clsPaymentProcessing.PaymentMethodPayment.CreditCard: return "Credit Card";
                case clsPaymentProcessing.PaymentMethodPayment.BankTransfer: return "Bank Transfer";
                case clsPaymentProcessing.PaymentMethodPayment.GiftCard: return "Gift Card";
                case clsPaymentProcessing.PaymentMethodPayment.Loyalty: return "Loyalty Card";
                default: return "Cash";
            }
        }

        /// <summary>
        /// The one path for changing a tender from the keypad, the buttons or a failed redemption.
        /// Negatives become zero, LimitTender caps the amount, and the result is kept to cents
        /// before the screen is refreshed.
        /// </summary>
        private void SetTendered(clsPaymentProcessing.PaymentMethodPayment method, decimal amount)
        {
            if (amount < 0) amount = 0;

            // Each tender is limited to what is still outstanding (see LimitTender).
            Tendered[method] = Math.Round(LimitTender(method, amount), 2);

            // The loyalty redemption follows the loyalty tender.
            if (method == clsPaymentProcessing.PaymentMethodPayment.Loyalty)
                RedemptionAmount = Tendered[method];

            RefreshTenderHighlights();
            Recalculate();
        }

        /// <summary>
        /// What is still outstanding once the other tenders are allowed for.
        /// </summary>
        private decimal RemainingExcluding(clsPaymentProcessing.PaymentMethodPayment method)
        {
            // Example: due 500.00 with 200.00 on card gives 300.00 for Cash. The result is
            // negative when the other tenders already exceed the amount due.
            return AmountDue - Tendered.Where(x => x.Key != method).Sum(x => x.Value);
        }

        /// <summary>
        /// Caps a tender at what is still outstanding. Gift cards and loyalty
        /// points are also capped at their balance; a card or voucher
        /// over-payment away from an invoice, and a bank transfer over-payment
        /// on one, is asked about.
        /// </summary>
        private decimal LimitTender(clsPaymentProcessing.PaymentMethodPayment method, decimal amount)
        {
            // A negative outstanding amount counts as nothing left, so once the other tenders
            // cover the amount, the capped tenders go to zero.
            decimal Remaining = Math.Max(0, RemainingExcluding(method));
            bool OnAnInvoice = InvoicePaymentType == clsPaymentProcessing.InvoiceTypePayment.Invoice;

            switch (method)
            {
                // On an invoice the extra is dropped without asking. Elsewhere the cashier is
                // asked once, and a Yes keeps the full amount.
                case clsPaymentProcessing.PaymentMethodPayment.CreditCard:
                    if (amount > Remaining)
                    {
                        if (OnAnInvoice) return Remaining;

                        if (!AllowCardOverpayment &&
                            XtraMessageBox.Show("Allow the credit card payment to be more than the amount due?", "Credit Card Payment",
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                            return Remaining;

                        AllowCardOverpayment = true;
                    }
                    return amount;

                // Same rule as the card: capped on an invoice, asked once elsewhere.
                case clsPaymentProcessing.PaymentMethodPayment.Cheque:
                    if (amount > Remaining)
                    {
                        if (OnAnInvoice) return Remaining;

                        if (!AllowChequeOverpayment &&
                            XtraMessageBox.Show("Allow the voucher payment to be more than the amount due?", "Voucher Payment",
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                            return Remaining;

                        AllowChequeOverpayment = true;
                    }
                    return amount;

                case clsPaymentProcessing.PaymentMethodPayment.BankTransfer:
                    // On a cash invoice the extra of a larger bank transfer is
                    // not credited to the customer's account, so it is asked about.
                    if (amount > Remaining && OnAnInvoice && !AllowBankTransferOverpayment)
                    {
                        if (XtraMessageBox.Show("The bank transfer of " + amount.ToString("C2") + " is more than the " + Remaining.ToString("C2") +
                                                " still due on this cash invoice.\r\n\r\nThe extra is NOT credited to the customer's account. To save money up for the customer, " +
                                                "take it as an account payment instead.\r\n\r\nContinue with the larger bank transfer?",
                                                "Bank Transfer Payment", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                            return Remaining;

                        // Off an invoice, a larger bank transfer is kept without asking.
                        AllowBankTransferOverpayment = true;
                    }
                    return amount;

                case clsPaymentProcessing.PaymentMethodPayment.GiftCard:
                    // The card balance is what can actually be charged, and the
                    // cards are only deducted from up to what is still due.
                    return Math.Min(amount, Math.Min(GiftCardBalance, Remaining));

                // Example: balance 80.00, outstanding 120.00 and a request of 200.00 give 80.00.
                case clsPaymentProcessing.PaymentMethodPayment.Loyalty:
                    return Math.Min(amount, Math.Min(LoyaltyBalance, Remaining));

                // Cash is never capped, which is where change comes from.
                default:
                    return amount;
            }
        }

        /// <summary>
        /// Each keypad button carries its key code in Tag: a digit, 00, C, BACK, EXACT, R50, R100
        /// or R200.
        /// </summary>
        private void Keypad_Click(object sender, EventArgs e)
        {
            string Key = (string)((SimpleButton)sender).Tag;
            PressKey(Key);
        }

        /// <summary>
        /// Amounts are entered in cents from the right. Input is ignored once accepted or while the
        /// keypad panel is off, which blocks the keyboard handler too.
        /// </summary>
        private void PressKey(string key)
        {
            if (Accepted || !pnlKeypad.Enabled) return;

            decimal Current = Tendered[PaymentMethod];

            switch (key)
            {
                case "C":
                    ClearTender(PaymentMethod);
                    return;

                case "BACK":
                    // Drops the last cent digit: 12.34 becomes 123.4, floored to 123, which gives
                    // 1.23.
                    SetTendered(PaymentMethod, Math.Floor(Current * 10) / 100);
                    return;

                case "00":
                    // Appends two zeros: 1.23 becomes 123.00.
                    SetTendered(PaymentMethod, Current * 100);
                    return;

                case "EXACT":
                    // Fills this tender with whatever the other tenders leave, never below zero.
                    SetTendered(PaymentMethod, Math.Max(0, RemainingExcluding(PaymentMethod)));
                    return;

                case "R100":
                case "R200":
                case "R50":
                    // Adds a note value; key R50 parses to 50.
                    SetTendered(PaymentMethod, Current + decimal.Parse(key.Substring(1)));
                    return;

                // Example: 1.23 then key 4 gives 12.30 + 0.04 = 12.34. A key that does not parse
                // as a number does nothing.
                default:
                    // digit entry: shifts in from the right as on a calculator
                    if (int.TryParse(key, out int Digit))
                        SetTendered(PaymentMethod, (Current * 10) + (Digit / 100m));
                    return;
            }
        }

        /// <summary>
        /// Zeroes a tender and forgets what came with it: the over-payment approval for card,
        /// voucher and bank transfer, and the scanned cards or member details for gift card and
        /// loyalty, so that the next entry starts from scratch.
        /// </summary>
        private void ClearTender(clsPaymentProcessing.PaymentMethodPayment method)
        {
            switch (method)
            {
                case clsPaymentProcessing.PaymentMethodPayment.CreditCard:
                    AllowCardOverpayment = false;
                    break;
                case clsPaymentProcessing.PaymentMethodPayment.Cheque:
                    AllowChequeOverpayment = false;
                    break;
                case clsPaymentProcessing.PaymentMethodPayment.BankTransfer:
                    AllowBankTransferOverpayment = false;
                    break;
                case clsPaymentProcessing.PaymentMethodPayment.Loyalty:
                    LoyaltyPayment = false;
                    LoyaltyCardNumber = "";
                    MembershipNumber = "";
                    RedemptionAmount = 0;
                    LoyaltyBalance = 0;
                    ShowCardBalance("", "");
                    break;
                case clsPaymentProcessing.PaymentMethodPayment.GiftCard:
                    this.Barcodes = new List<MelvinixGC.GC.GCBarcode>();
                    GiftCardBalance = 0;
                    ShowCardBalance("", "");
                    break;
            }

            Tendered[method] = 0;
            RefreshTenderHighlights();
            Recalculate();
        }

        /// <summary>
        /// Derives change, rounding, the balance panel, Refund and whether accepting is allowed
        /// from Tendered and AmountDue. Every tender or amount change ends here.
        /// </summary>
        private void Recalculate()
        {
            decimal Total = Tendered.Values.Sum();

            // Change: the amount over the amount due is handed back in cash,
            // and it cannot exceed the cash that was tendered.
            decimal Over = Total - AmountDue;
            decimal Cash = Tendered[clsPaymentProcessing.PaymentMethodPayment.Cash];

            Change = 0;
            Rounding = 0;

            // Change is given only on a positive amount due, with cash tendered and the full-cash
            // option off. Example: due 97.42 and cash 100.00 give Over 2.58; 51.6 twentieths round
            // up to 52, so change is 2.60 and Rounding is 0.02.
            if (Over > 0 && AmountDue > 0 && Cash > 0 && !TakeFullCashPayment)
            {
                // The cap means a card or voucher over-payment is never handed back in cash: due
                // 100.00, card 120.00 and cash 10.00 give change 10.00, not 30.00.
                decimal RawChange = Math.Min(Over, Cash);
                Change = Math.Ceiling(RawChange * 20) / 20;      // 5c cash increments
                Rounding = Change - RawChange;
            }

            lblAmountDue.Text = AmountDue.ToString("N2");
            lblTendered.Text = Total.ToString("N2");

            // The panel shows change or paid in full once the total covers the amount, and
            // otherwise what is still to pay.
            if (Over >= 0 && Total > 0)
            {
                grpBalance.Text = Change > 0 ? "Change" : "Paid in full";
                lblBalance.Text = Change.ToString("N2");
            }
            else
            {
                grpBalance.Text = "Still to pay";
                lblBalance.Text = Math.Max(0, -Over).ToString("N2");
            }

            lblRounding.Text = Rounding > 0 ? "Rounding " + Rounding.ToString("N2") : "";

            // Refund opens only once a credit-exchange refund has been accepted.
            btnRefund.Enabled = AmountDue < 0 && IsCreditExchange && Accepted;

            bool Complete;

            // Account and legal payments accept any positive total, part payments included.
            // Invoice and deposit payments need the full amount due and a document number; other
            // types need only the document number, whatever was tendered.
            if (PType == clsPaymentProcessing.PaymentTypePayment.Account || PType == clsPaymentProcessing.PaymentTypePayment.Legal)
                Complete = Total > 0;
            else if (InvoicePaymentType == clsPaymentProcessing.InvoiceTypePayment.Invoice ||
                     InvoicePaymentType == clsPaymentProcessing.InvoiceTypePayment.Deposit)
                Complete = Total >= AmountDue && txtDocumentNumber.Text != "";
            else
                Complete = txtDocumentNumber.Text != "";

            btnAccept.Enabled = Complete && !Accepted;
            btnAcceptPrint.Enabled = Complete && !Accepted;
            // After accepting, the status text set by ShowAccepted is kept.
            lblStatus.Text = Accepted ? lblStatus.Text :
                             (Complete ? "Ready: Enter to accept and print, F10 to accept without printing."
                                       : "Enter the tendered amounts.");
        }

        /// <summary>
        /// An empty caption hides the card panel.
        /// </summary>
        private void ShowCardBalance(string caption, string balance)
        {
            lblCardCaption.Text = caption;
            lblCardBalance.Text = balance;
            pnlCardBalance.Visible = caption != "";
        }


        #endregion

        #region Tender button handlers

        /// <summary>
        /// Selects Cash. On an account payment it also asks whether all the cash is taken with no
        /// change, and a Yes switches change off in Recalculate.
        /// </summary>
        private void btnCash_Click(object sender, EventArgs e)
        {
            SelectTender(clsPaymentProcessing.PaymentMethodPayment.Cash);

            // The account-payment prompt for the full cash amount (instead of
            // change) is only asked once per entry - picking Cash again must
            // not raise it yet another time.
            if (PType == clsPaymentProcessing.PaymentTypePayment.Account && !TakeFullCashPayment)
            {
                TakeFullCashPayment =
                    XtraMessageBox.Show("Take the full cash amount as the account payment (no change)?",
                                        "Account Payment", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                Recalculate();
            }
        }

        /// <summary>
        /// The voucher form is offered what the other tenders leave, and its AmountToPay becomes
        /// the voucher tender, still subject to LimitTender.
        /// </summary>
        private void btnVoucher_Click(object sender, EventArgs e)
        {
            SelectTender(clsPaymentProcessing.PaymentMethodPayment.Cheque);

            if (!melvinix.PubClass.VouchersPaymentM) return;

            IVoucherBalancePaymentForm VBP = AppNavigation.CreateVoucherBalancePayment();
            VBP.AmountDue = (double)Math.Max(0, RemainingExcluding(clsPaymentProcessing.PaymentMethodPayment.Cheque));
            VBP.Redeemer = CustomerNumber;
            VBP.ShowDialog();
            if (VBP.DialogResult == DialogResult.OK)
                SetTendered(clsPaymentProcessing.PaymentMethodPayment.Cheque, (decimal)VBP.AmountToPay);
        }

        private void btnCreditCard_Click(object sender, EventArgs e)
        {
            SelectTender(clsPaymentProcessing.PaymentMethodPayment.CreditCard);
        }

        private void btnBankTransfer_Click(object sender, EventArgs e)
        {
            SelectTender(clsPaymentProcessing.PaymentMethodPayment.BankTransfer);
        }

        /// <summary>
        /// Scanning replaces any earlier cards. The whole balance is tendered and LimitTender cuts
        /// it to what is outstanding; for example, cards worth 250.00 against 180.00 outstanding
        /// tender 180.00.
        /// </summary>
        private void btnGiftCard_Click(object sender, EventArgs e)
        {
            SelectTender(clsPaymentProcessing.PaymentMethodPayment.GiftCard);

            MelvinixGC.frmScanBarcodeN ScanBarcode = new MelvinixGC.frmScanBarcodeN();
            ScanBarcode.AmountDue = (double)Math.Max(0, RemainingExcluding(clsPaymentProcessing.PaymentMethodPayment.GiftCard));
            ScanBarcode.ShowDialog();

            // Cancelling the scan keeps any earlier cards and gift card amount.
            if (!ScanBarcode.CardsScanned)
                return;

            Barcodes = ScanBarcode.Barcodes ?? new List<MelvinixGC.GC.GCBarcode>();
            GiftCardBalance = Barcodes.Sum(x => (decimal)x.Balance);
            ShowCardBalance("Gift card balance (" + Barcodes.Count.ToString() + (Barcodes.Count == 1 ? " card)" : " cards)"), GiftCardBalance.ToString("C"));

            SetTendered(clsPaymentProcessing.PaymentMethodPayment.GiftCard, GiftCardBalance);
        }

        /// <summary>
        /// Clears any earlier loyalty tender first, so declining or a failed check leaves loyalty
        /// at zero. After a scan, the card is checked against the customer's ID number and a
        /// balance is requested; only then is the loyalty tender set to that balance, capped by
        /// LimitTender.
        /// </summary>
        private void btnLoyalty_Click(object sender, EventArgs e)
        {
            SelectTender(clsPaymentProcessing.PaymentMethodPayment.Loyalty);
            ClearTender(clsPaymentProcessing.PaymentMethodPayment.Loyalty);

            if (XtraMessageBox.Show("Redeem loyalty points for this payment?", "Loyalty Card Payment",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            MelvinixMyBonus.frmScanLoyaltyCard ScanLoyalty = new MelvinixMyBonus.frmScanLoyaltyCard();
            ScanLoyalty.ShowDialog();

            if (ScanLoyalty.DialogResult != DialogResult.OK)
                return;

            Comm = ScanLoyalty.Comm;
            string LoyaltyCard = ScanLoyalty.LBarcode ?? "";

            // Redemption needs the full card number.
            if (LoyaltyCard.Length < 10)
            {
                XtraMessageBox.Show("Loyalty redemption needs the full card number. Scan the barcode on the card.",
                                    "Loyalty Card Payment", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The scanned card number must match the ID number on the
            // customer's profile.
            string ProfileID = (MelvinixDataLib.Customers.GetCustIDNumber(CustomerNumber) ?? "").Trim();
            // Both sides are trimmed and then compared exactly, case included.
            string ScannedID = LoyaltyCard.Trim();

            if (!string.Equals(ProfileID, ScannedID))
            {
                XtraMessageBox.Show("The ID number scanned is not the one on the customer's profile. Check the ID numbers.",
                                    "Loyalty Card Payment", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MPBalanceList = clsClientRegistration.BalanceEnquiryNew(LoyaltyCard, out string[] ReturnMsg);
            // Needs OK as the first message and at least one profile; anything else leaves loyalty
            // off.
            if (!(ReturnMsg != null && ReturnMsg.Length > 0 && ReturnMsg[0] == "OK" && MPBalanceList != null && MPBalanceList.Count > 0))
            {
                XtraMessageBox.Show("MyBonus is not available.", "MyBonus", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            MBTotalRands = 0;
            MBTotalMYBO = 0;
            MBTotalWM = 0;
            MBTotalAGRI = 0;
            // Profiles of other products add only to the total.
            foreach (clsClientRegistration.MemberProfile profile in MPBalanceList)
            {
                if (profile.productId == "AGRI") MBTotalAGRI += profile.availRands;
                else if (profile.productId == "MYBO") MBTotalMYBO += profile.availRands;
                else if (profile.productId == "WMAN") MBTotalWM += profile.availRands;
                MBTotalRands += profile.availRands;
            }

            LoyaltyPayment = true;
            LoyaltyCardNumber = LoyaltyCard;
            // The first profile's membership number is shown; redemption looks up each community's
            // own member number.
            MembershipNumber = MPBalanceList[0].membershipNumber;
            LoyaltyBalance = MBTotalAGRI + MBTotalMYBO + MBTotalWM;
            ShowCardBalance("Loyalty balance (" + MembershipNumber + ")", LoyaltyBalance.ToString("C"));

            SetTendered(clsPaymentProcessing.PaymentMethodPayment.Loyalty, LoyaltyBalance);
        }

        #endregion

        #region Keyboard

        /// <summary>
        /// Works from anywhere on the form because KeyPreview is on in the designer. Function keys
        /// pick tenders, Enter accepts and prints (or closes once accepted), and digits go to the
        /// keypad. Handled keys are suppressed so that no focused control sees them.
        /// </summary>
        private void frmPaymentN_KeyDown(object sender, KeyEventArgs e)
        {
            // The reference and combo boxes keep their own editing keys.
            if (txtReference.EditorContainsFocus || dtPaymentDate.EditorContainsFocus || cmbInvoiceNumber.EditorContainsFocus)
                return;

            bool Handled = true;

            switch (e.KeyCode)
            {
                case Keys.F2: ClickIfEnabled(btnCash); break;
                case Keys.F3: ClickIfEnabled(btnVoucher); break;
                case Keys.F4: ClickIfEnabled(btnCreditCard); break;
                case Keys.F5: ClickIfEnabled(btnBankTransfer); break;
                case Keys.F6: ClickIfEnabled(btnGiftCard); break;
                case Keys.F7: ClickIfEnabled(btnLoyalty); break;
                case Keys.Escape: ClickIfEnabled(btnCancel); break;
                case Keys.F10: ClickIfEnabled(btnAccept); break;
                case Keys.F9: ClickIfEnabled(btnCancel); break;
                case Keys.Enter: ClickIfEnabled(Accepted ? btnCancel : btnAcceptPrint); break;
                case Keys.Back: PressKey("BACK"); break;
                // Delete and the C key both clear the selected tender; E fills it exactly.
                case Keys.Delete:
                case Keys.C: PressKey("C"); break;
                case Keys.E: PressKey("EXACT"); break;

                default:
                    Handled = false;

                    // Shift excludes the symbols on the top-row digit keys.
                    if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9 && !e.Shift)
                    {
                        PressKey(((int)e.KeyCode - (int)Keys.D0).ToString());
                        Handled = true;
                    }
                    else if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
                    {
                        PressKey(((int)e.KeyCode - (int)Keys.NumPad0).ToString());
                        Handled = true;
                    }
                    break;
            }

            if (Handled)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// A disabled parent panel blocks the shortcut too, so once ShowAccepted disables the
        /// tender panel, F2 to F7 do nothing.
        /// </summary>
        private static void ClickIfEnabled(SimpleButton button)
        {
            if (button.Enabled && button.Visible && (button.Parent == null || button.Parent.Enabled))
                button.PerformClick();
        }
        #endregion

        #region Account invoice part payments

        /// <summary>
        /// Ticking only loads the unpaid invoices; the amount due changes when the list closes.
        /// Unticking drops the picks and puts back the full balance from txtBalance.
        /// </summary>
        private void chkPayInvoice_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPayInvoice.Checked)
            {
                INL = MelvinixDataLib.TransactionsDLLinq.GetUnpaidInvoiceList(CustomerNumber);
                bsLookupInvoiceList.DataSource = INL;
                cmbInvoiceNumber.Visible = true;
                lblBalanceCaption.Text = "Invoice Amt";
            }
            else
            {
                SelectedInvoices.Clear();
                cmbInvoiceNumber.Visible = false;
                lblBalanceCaption.Text = "Balance";

                // A balance that does not parse gives zero.
                decimal.TryParse(txtBalance.Text, out decimal FullBalance);
                AmountDue = FullBalance;
                Recalculate();
            }
        }

        /// <summary>
        /// The amount due becomes the outstanding part of each ticked invoice. Example: ticked
        /// invoices of 500.00 with 200.00 paid and 300.00 unpaid give 600.00. A ticked number not
        /// found in INL adds nothing, and ticking none gives zero.
        /// </summary>
        private void cmbInvoiceNumber_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            SelectedInvoices = cmbInvoiceNumber.Properties.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>()
                                                    .Where(Item => Item.CheckState == CheckState.Checked)
                                                    .Select(Item => Item.Value.ToString()).ToList();

            double TotalAmount = 0;

            foreach (string Number in SelectedInvoices)
            {
                MelvinixDataLib.TransactionsDLLinq.LookupInvoiceList Invoice = INL.Find(x => x.InvoiceNumber == Number);

                if (Invoice != null)
                    TotalAmount += Invoice.InvoiceAmount - Invoice.AmountPaid;
            }

            AmountDue = Math.Round((decimal)TotalAmount, 2);
            Recalculate();
        }

        #endregion

        #region Accept and print

        private void btnAccept_Click(object sender, EventArgs e)
        {
            ProcessPayment(false);
        }

        private void btnAcceptPrint_Click(object sender, EventArgs e)
        {
            ProcessPayment(true);
        }

        /// <summary>
        /// An immutable-by-use copy of the tenders and header at accept time; the write, printing,
        /// logging and gift card deduction all read it.
        /// </summary>
        private sealed class PaymentCapture
        {
            public DateTime PaymentDate;
            public decimal AmountDue;
            public decimal Cash, Cheque, CreditCard, BankTransfer, GiftCard, Loyalty, Change;
            /// <summary>
            /// Total is the gross tendered amount; change is not taken off.
            /// </summary>
            public decimal Total => Cash + Cheque + CreditCard + BankTransfer + GiftCard + Loyalty;
            public string CustomerName, AccountNumber, PaymentTypeText, Reference, DocumentNumber;
            public double InternationalPayment;
            public bool PayInvoice;
            public List<string> SelectedInvoices = new List<string>();
        }

        /// <summary>
        /// Order matters here. The receipt number is reserved before redemption because the
        /// community transaction numbers are built from it, and redemption runs before saving so
        /// that its authorisation code is written on the payment row. An early return from
        /// redemption or the save leaves Accepted false, so the cashier can adjust and try again.
        /// </summary>
        private void ProcessPayment(bool print)
        {
            // Stops a second accept from a key repeat or a click, and accepting while incomplete.
            if (Accepted || !btnAcceptPrint.Enabled) return;

            if (IsInternational)
            {
                if (txtInternationalPayment.Text == "" || txtInternationalPayment.Text == "0.00")
                {
                    XtraMessageBox.Show("Enter the international payment made in the customer's currency.",
                                        "Payment", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // A payment posted with an invoice prints through the invoice's
            // own save, so the printer is only checked here otherwise.
            if (print && !PostWithInvoice && !ReceiptPrinterOnline())
            {
                if (XtraMessageBox.Show("The receipt printer (" + (melvinix.PubClass.PReceiptPrinter ?? "").Trim() + ") is not online.\r\n\r\nSave the payment without printing? You can reprint the receipt later.",
                                        "Printer Offline", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return;

                // Saving goes on without printing; ReceiptPrinted false leaves the receipt for
                // reprinting.
                print = false;
                melvinix.PubClass.ReceiptPrinted = false;
            }

            Captured = CaptureTenders();
            GetReceiptNumber();

            if (!RedeemLoyaltyPoints())
                return;

            if (!SavePayment())
            {
                RedemptionReversals.ForEach(Reverse => Reverse());
                RedemptionReversals.Clear();
                return;
            }

            Accepted = true;
            // Reset so the full-cash answer does not carry past this payment.
            TakeFullCashPayment = false;
            SetReprintDetails();

            if (print)
                PrintPaymentReceipt();

            // Runs only after the save, so a payment that failed never takes money off the cards.
            if (Captured.GiftCard > 0 && Barcodes.Count > 0)
                DeductGiftCards();

            // Points are loaded only for account payments, from the invoice list PrepareWrite
            // read.
            if (PType == clsPaymentProcessing.PaymentTypePayment.Account && melvinix.PubClass.MyBonusM)
                LoadLoyaltyPointsForAccountPayment();

            ShowAccepted();
        }

        /// <summary>
        /// Copies the amounts and header text at accept time. The invoice list is copied, so later
        /// picks do not change what is written.
        /// </summary>
        private PaymentCapture CaptureTenders()
        {
            PaymentCapture Result = new PaymentCapture
            {
                PaymentDate = UsePaymentDate ? dtPaymentDate.DateTime : System.DateTime.Now,
                AmountDue = AmountDue,
                Cash = Tendered[clsPaymentProcessing.PaymentMethodPayment.Cash],
                Cheque = Tendered[clsPaymentProcessing.PaymentMethodPayment.Cheque],
                CreditCard = Tendered[clsPaymentProcessing.PaymentMethodPayment.CreditCard],
                BankTransfer = Tendered[clsPaymentProcessing.PaymentMethodPayment.BankTransfer],
                GiftCard = Tendered[clsPaymentProcessing.PaymentMethodPayment.GiftCard],
                Loyalty = Tendered[clsPaymentProcessing.PaymentMethodPayment.Loyalty],
                Change = Change,
                CustomerName = txtCustomerName.Text ?? "",
                AccountNumber = AccountNumber ?? "",
                PaymentTypeText = txtPaymentType.Text ?? "",
                Reference = txtReference.Text ?? "",
                DocumentNumber = txtDocumentNumber.Text ?? "",
                PayInvoice = chkPayInvoice.Checked,
                SelectedInvoices = new List<string>(SelectedInvoices)
            };

            // Empty or unparsable international text gives 0.
            double.TryParse(txtInternationalPayment.Text, out double Intl);
            Result.InternationalPayment = Intl;

            return Result;
        }

        private bool ReceiptPrinterOnline()
        {
            // Compares the status text with Online; any other status counts as offline.
            return melvinix.PrinterStatusHelper.CheckPrinterStatus(MelvinixDataLib.UserInfo.GetUserRecieptPrinter(melvinix.PubClass.PUserName)).ToString() == "Online";
        }

        /// <summary>
        /// Tops up the receipt pool and then takes the next number. The result is comma-separated
        /// text with the receipt number first and the pool field second.
        /// </summary>
        private void GetReceiptNumber()
        {
            MelvinixDataLib.NumberPool.CheckPool(
                MelvinixDataLib.NumberPool.PrefixField.Barcode,
                MelvinixDataLib.NumberPool.NumberField.Barcode,
                MelvinixDataLib.NumberPool.NumberType.Receipt);

            // Give the pool call time to commit before reading the next number.
            System.Threading.Thread.Sleep(500);
            string[] Next = MelvinixDataLib.NumberPool.GetNextItemNumber(MelvinixDataLib.NumberPool.NumberType.Receipt).Split(',');
            System.Threading.Thread.Sleep(500);

            rstReceiptNumber = Next[0];
            PoolField = Convert.ToInt32(Next[1]);
        }

        /// <summary>
        /// Saves the payment in its own transaction, unless it is posted with
        /// the invoice (PostPayment). A failed save cancels the receipt number.
        /// </summary>
        private bool SavePayment()
        {
            // Turned off before writing, so a second click cannot start a second save; Recalculate
            // turns them back on after a failure.
            btnAccept.Enabled = false;
            btnAcceptPrint.Enabled = false;

            // Invoice payments are posted by the invoice's own save, so the
            // receipt number is only confirmed once the invoice saved.
            if (PostWithInvoice)
            {
                // Nothing is written here; the receipt number stays reserved until PaymentSaved or
                // PaymentNotSaved.
                fPaid = true;
                melvinix.PubClass.fPaid = true;
                return true;
            }

            try
            {
                PrepareWrite();

                // WritePayment runs inside the shared transaction with 120 passed as the last
                // argument; any exception it throws lands in the catch below.
                using (MelvinixDataLib.MelvinixDataContext Conn = new MelvinixDataLib.MelvinixDataContext())
                    MelvinixDataLib.SharedTransaction.Run(Conn, WritePayment, 120);
            }
            catch (Exception ex)
            {
                // On failure, the queued work is dropped, the payment is marked unpaid and the
                // reserved receipt number goes back to the pool.
                AfterCommit.Clear();
                fPaid = false;
                melvinix.PubClass.fPaid = false;
                MelvinixDataLib.NumberPool.CancelPoolNumber(rstReceiptNumber, PoolField,
                    MelvinixDataLib.NumberPool.NumberType.Receipt);
                XtraMessageBox.Show("The payment was not saved:\r\n\r\n" + ex.Message, "Payment",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Accepted is still false, so this turns the accept buttons back on.
                Recalculate();
                return false;
            }

            melvinix.PubClass.fPaid = fPaid;
            // The receipt number is marked used only once the commit has gone through.
            MelvinixDataLib.NumberPool.SetAsUsedPoolNumber(rstReceiptNumber, PoolField,
                MelvinixDataLib.NumberPool.NumberType.Receipt);
            RunAfterCommit();

            if (fPaid)
                LogPayment();

            // WritePayment sets it true or throws, on every path.
            return fPaid;
        }

        /// <summary>
        /// Records the payment on a connection the caller already has - the
        /// invoice save posts its payment inside the invoice's own transaction,
        /// so the payment and its journals commit or roll back with the sale.
        /// </summary>
        public void PostPayment(SqlConnection conn)
        {
            // Clears work queued by any earlier attempt. This relies on ProcessPayment having run
            // first, since WritePayment reads Captured.
            AfterCommit.Clear();
            WritePayment(conn);
        }

        /// <summary>
        /// The invoice save confirms the posted payment here once the invoice
        /// itself saved: the receipt number is used and the optional invoice
        /// receipt printed.
        /// </summary>
        public void PaymentSaved()
        {
            MelvinixDataLib.NumberPool.SetAsUsedPoolNumber(rstReceiptNumber, PoolField,
                MelvinixDataLib.NumberPool.NumberType.Receipt);

            // Work queued while posting, such as the legal journal, runs only now.
            RunAfterCommit();
            LogPayment();

            if (PrintAfterSave)
            {
                PrintAfterSave = false;
                PrintInvoiceReceipt();
            }
        }

        /// <summary>
        /// Called by the invoice save when its write failed. The queued work and the pending
        /// receipt print are dropped, and the reserved receipt number goes back to the pool.
        /// </summary>
        public void PaymentNotSaved()
        {
            AfterCommit.Clear();
            PrintAfterSave = false;
            MelvinixDataLib.NumberPool.CancelPoolNumber(rstReceiptNumber, PoolField,
                MelvinixDataLib.NumberPool.NumberType.Receipt);
        }

        /// <summary>
        /// Everything the write needs that has to be read from the database is
        /// gathered before the SQL transaction opens.
        /// </summary>
        private void PrepareWrite()
        {
            // Starts from an empty queue and the captured date; a null ageing period means none
            // was found.
            AfterCommit.Clear();
            PreparedInvoiceDate = Captured.PaymentDate;
            PreparedAgeingPeriod = null;

            // Only plain account payments need ageing and invoice data; every other payment
            // returns here.
            if (PType != clsPaymentProcessing.PaymentTypePayment.Account || FinSettlementPayment || LayByPayment)
                return;

            // Read now for the point loading that follows the save.
            if (melvinix.PubClass.MyBonusM)
                INL = MelvinixDataLib.TransactionsDLLinq.GetUnpaidInvoiceList(CustomerNumber);

            if (Captured.PayInvoice || UsePaymentDate)
            {
                // A payment against a specific invoice is worked out from the
                // invoice's own date.
                if (!UsePaymentDate && Captured.SelectedInvoices.Count > 0)
                    PreparedInvoiceDate = MelvinixDataLib.InvoiceDL.GetInvoiceDate(Captured.SelectedInvoices[0].Trim());
            }
            else
            {
                // A plain account payment ages the oldest overdue amount.
                for (int i = 5; i >= 1; i--)
                {
                    // Checks Ageing05 down to Ageing01; the first with a positive amount is the
                    // oldest one owed. Example: 05 and 04 at zero and 03 at 150.00 give 03. If
                    // none is positive, no bucket is reduced.
                    if (MelvinixDataLib.FinancialDL.GetAgeingPeriodAmount(CustomerNumber, "Ageing0" + i.ToString()) > 0)
                    {
                        PreparedAgeingPeriod = "0" + i.ToString();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs every queued action even when earlier ones throw, then reports all their messages
        /// in one warning. The queue is emptied either way, and the payment stays saved.
        /// </summary>
        private void RunAfterCommit()
        {
            List<string> Failures = new List<string>();

            foreach (Action A in AfterCommit)
            {
                try { A(); }
                catch (Exception ex) { Failures.Add(ex.Message); }
            }

            AfterCommit.Clear();

            if (Failures.Count > 0)
                XtraMessageBox.Show("The payment is saved, but the customer's period balances were not all updated:\r\n\r\n" +
                                    string.Join("\r\n", Failures), "Payment",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Writes the payment row, the invoice flags, the deposit and the journal entries on the
        /// given connection; SavePayment and PostPayment both call it. It reads only Captured and
        /// what PrepareWrite gathered, and a failed insert throws to stop the whole write.
        /// </summary>
        private void WritePayment(SqlConnection conn)
        {
            PaymentCapture P = Captured;

            // The ageing inputs, unpaid invoice list and invoice date were
            // gathered by PrepareWrite.

            System.DateTime PaymentDate = P.PaymentDate;
            double Cash = (double)P.Cash, Cheque = (double)P.Cheque, CreditCard = (double)P.CreditCard;
            double GiftCard = (double)P.GiftCard, BankTransfer = (double)P.BankTransfer;
            double Loyalty = (double)P.Loyalty, Change = (double)P.Change;
            // Example: due 97.42, cash 100.00 and change 2.60 settle 97.40. Card over-payment is
            // not taken off, so it stays in this figure.
            double Settled = (double)(P.Total - P.Change);   // the amount owing that was settled

            PostedDocumentNumber = P.DocumentNumber;

            if (!FinSettlementPayment && !LayByPayment)
            {
                // Starts from the full amount due, which is what a normal invoice payment records.
                double Amount = (double)P.AmountDue;
                double InvoiceBalance = 0;

                // For non-invoice types the settled amount is recorded, and InvoiceBalance holds
                // the amount due, or the total when nothing is due. Example: an account due
                // 1,000.00 paid with 300.00 cash records 300.00.
                if (InvoicePaymentType != clsPaymentProcessing.InvoiceTypePayment.Invoice)
                {
                    InvoiceBalance = P.AmountDue > 0 ? (double)P.AmountDue : (double)P.Total;
                    Amount = Settled;
                }
                else if (IsDeposit)
                {
                    // A deposit on an invoice records what was paid, not the invoice total.
                    Amount = Settled;
                }

                if (IsDeposit)
                {
                    MelvinixDataLib.TransactionsDLLinq.UpdateInvoiceDepositPaid(InvoiceNumber, Amount, conn);
                    RequiredDepositPaid = Amount;
                }

                if (InvoicePaymentType == clsPaymentProcessing.InvoiceTypePayment.ProFormaInvoice)
                    InvoiceBalance = 0;

                if (PType == clsPaymentProcessing.PaymentTypePayment.Account)
                {
                    // Account and legal payments are not tied to one invoice. The balance is
                    // zeroed, and both the document number and the public InvoiceNumber become the
                    // literal Acc or Legal, which the reprint details and printing then use.
                    InvoiceBalance = 0;
                    PostedDocumentNumber = "Acc";
                    InvoiceNumber = "Acc";

                    // Each picked invoice is marked paid inside the same transaction.
                    if (P.PayInvoice)
                        foreach (string number in P.SelectedInvoices)
                            MelvinixDataLib.TransactionsDLLinq.UpdateInvoicePaid(number, conn);
                }

                if (PType == clsPaymentProcessing.PaymentTypePayment.Legal)
                {
                    InvoiceBalance = 0;
                    PostedDocumentNumber = "Legal";
                    InvoiceNumber = "Legal";
                }

                if (InvoicePaymentType == clsPaymentProcessing.InvoiceTypePayment.Invoice)
                {
                    MelvinixDataLib.TransactionsDLLinq.UpdateInvoicePaid(PostedDocumentNumber, conn);
                    MelvinixDataLib.TransactionsDLLinq.UpdateCashInvoicePaid(PostedDocumentNumber, Amount, conn);
                }

                // From here on, dAmountDue holds the recorded amount for logging and point
                // loading.
                dAmountDue = Amount;

                // A negative amount due with credit exchange marks a refund; it changes the
                // payment type and the journal below.
                bool CreditExchangeRefund = P.AmountDue < 0 && IsCreditExchange;
                // The checks below form one chain. An international payment keeps the screen's
                // type text, and only one of the other labels applies, credit exchange first.
                string PaymentType = P.PaymentTypeText;
                string AuthCode = RedemptionAuthCode;

                // An international payment carries no redemption authorisation code.
                if (IsInternational)
                    AuthCode = "";
                else if (CreditExchangeRefund && InvoicePaymentType == clsPaymentProcessing.InvoiceTypePayment.Invoice)
                    PaymentType = "Crd Exch";
                else if (InvoicePaymentType == clsPaymentProcessing.InvoiceTypePayment.GiftCard)
                {
                    PaymentType = "GiftCard Sale";
                    InvoiceBalance = 0;
                }
                else if (IsDeposit)
                    PaymentType = "Deposit";

                // A false return is turned into an exception, so the caller of the write gets this
                // message and nothing more is written.
                if (!MelvinixDataLib.FinancialDLLinq.InsertCustPayment(InvoiceNumber, PaymentDate, CustomerNumber, P.CustomerName, P.AccountNumber,
                        "", melvinix.PubClass.PUserName, Amount, Cash, Cheque, CreditCard, GiftCard, BankTransfer,
                        Change, rstReceiptNumber, 0, PaymentType, InvoiceBalance, melvinix.PubClass.TillName, melvinix.PubClass.CashDrawer,
                        "0", Loyalty, AuthCode, BranchCode, conn))
                    throw new InvalidOperationException("A payment with the same invoice, amounts and receipt number is already saved, so this one was not saved again.");

                if (PaymentFrom == clsPaymentProcessing.PaymentFrom.Invoice)
                {
                    if (InvoicePaymentType == clsPaymentProcessing.InvoiceTypePayment.ProFormaInvoice ||
                        InvoicePaymentType == clsPaymentProcessing.InvoiceTypePayment.Invoice)
                    {
                        // A credit exchange writes one invoice entry. A normal payment writes the
                        // invoice amount and an equal negative payment, so the pair nets to zero
                        // on the customer's account. A deposit writes only the payment.
                        if (CreditExchangeRefund)
                        {
                            MelvinixDataLib.FinancialDLLinq.InsertCustJournal(CustomerNumber, PaymentDate, "Invoice", InvoiceNumber,
                                Amount, "Crd Exch" + InvoiceNumber, "", Amount, melvinix.PubClass.PUserName, false, conn);
                        }
                        else if (!IsDeposit)
                        {
                            MelvinixDataLib.FinancialDLLinq.InsertCustJournal(CustomerNumber, PaymentDate, "Invoice", InvoiceNumber,
                                Amount, InvoiceNumber, "", Amount, melvinix.PubClass.PUserName, false, conn);
                            MelvinixDataLib.FinancialDLLinq.InsertCustJournal(CustomerNumber, PaymentDate, "Payment", rstReceiptNumber,
                                -Amount, InvoiceNumber, "", -Amount, melvinix.PubClass.PUserName, false, conn);
                        }
                        else
                        {
                            MelvinixDataLib.FinancialDLLinq.InsertCustJournal(CustomerNumber, PaymentDate, "Payment", rstReceiptNumber,
                                -Amount, InvoiceNumber, "Deposit", -Amount, melvinix.PubClass.PUserName, false, conn);
                        }

                        // Every invoice-side path reduces the customer's 01 ageing bucket by the
                        // recorded amount.
                        MelvinixDataLib.FinancialDL.UpdateCustAgeingPeriod(CustomerNumber, Amount, "-", "01", conn);
                    }
                }
                else if (PaymentFrom == clsPaymentProcessing.PaymentFrom.GiftCardSale)
                {
                    MelvinixDataLib.FinancialDLLinq.InsertCustJournal(CustomerNumber, PaymentDate, "GCPayment", rstReceiptNumber,
                        -Amount, PostedDocumentNumber, "", -Amount, melvinix.PubClass.PUserName, false, conn);
                }
                else if (PType == clsPaymentProcessing.PaymentTypePayment.Legal)
                {
                    // Copied into locals, so the queued action uses the values as they are now.
                    string LegalDocument = PostedDocumentNumber, Receipt = rstReceiptNumber;
                    // This call takes no connection, so it is queued to run after the commit
                    // instead of inside the transaction.
                    AfterCommit.Add(() => MelvinixDataLib.FinancialDLLinq.InsertCustJournalLegal(CustomerNumber, PaymentDate, "Legal Payment",
                        Receipt, -Amount, LegalDocument, "", melvinix.PubClass.PUserName, false));
                }
                else if (PType == clsPaymentProcessing.PaymentTypePayment.Account)
                {
                    WriteAccountPaymentJournal(conn, P, Amount, CreditExchangeRefund);
                }

                fPaid = true;
                return;
            }

            {
                // Settling a peer-fin loan or a lay-by uses the loan id / lay-by
                // id as the document number.
                dAmountDue = Settled;

                // Peer-fin and lay-by use the loan id or the lay-by id as the document.
                string Document = FinSettlementPayment ? LoanApplicationID.ToString() : LayByID.ToString();

                // Writes a single payment row, with no journal or ageing entries; a false result
                // of the insert throws, so the save is rolled back and reported.
                fPaid = MelvinixDataLib.FinancialDLLinq.InsertCustPayment(Document, PaymentDate, CustomerNumber,
                    P.CustomerName, P.AccountNumber, "", melvinix.PubClass.PUserName, Settled,
                    Cash, Cheque, CreditCard, GiftCard, BankTransfer, Change, rstReceiptNumber,
                    0, P.PaymentTypeText, 0, melvinix.PubClass.TillName, melvinix.PubClass.CashDrawer,
                    "0", Loyalty, RedemptionAuthCode, BranchCode, conn);

                if (!fPaid)
                    throw new InvalidOperationException("The payment row could not be written.");
            }
        }

        /// <summary>
        /// The ageing basis comes from the invoice date the payment is worked
        /// out against, not from the date the payment was taken.
        /// </summary>
        private void WriteAccountPaymentJournal(SqlConnection conn, PaymentCapture P, double Amount, bool CreditExchangeRefund)
        {
            // With picked invoices, the journal reference lists their numbers joined by a comma
            // and a space.
            if (P.PayInvoice && P.SelectedInvoices.Count > 0)
                PostedDocumentNumber = string.Join(", ", P.SelectedInvoices);

            // An international payment keeps the foreign amount next to the local one; a
            // credit-exchange refund writes no payment journal here.
            if (IsInternational)
            {
                MelvinixDataLib.FinancialDLLinq.InsertCustJournal(CustomerNumber, P.PaymentDate, "Payment", rstReceiptNumber,
                    -Amount, P.Reference, P.Reference, -P.InternationalPayment, melvinix.PubClass.PUserName, false, conn);
            }
            else if (!CreditExchangeRefund)
            {
                // On an invoice type the document number is the reference; otherwise the typed
                // reference fills both reference fields.
                if (InvoicePaymentType == clsPaymentProcessing.InvoiceTypePayment.Invoice)
                    MelvinixDataLib.FinancialDLLinq.InsertCustJournal(CustomerNumber, P.PaymentDate, "Payment", rstReceiptNumber,
                        -Amount, PostedDocumentNumber, "", -Amount, melvinix.PubClass.PUserName, false, conn);
                else
                    MelvinixDataLib.FinancialDLLinq.InsertCustJournal(CustomerNumber, P.PaymentDate, "Payment", rstReceiptNumber,
                        -Amount, P.Reference, P.Reference, -Amount, melvinix.PubClass.PUserName, false, conn);
            }

            // Dated or invoice-matched payments age by the period worked out from
            // PreparedInvoiceDate; plain payments reduce the oldest owed bucket that PrepareWrite
            // found.
            if (P.PayInvoice || UsePaymentDate)
            {
                GetPeriods(PreparedInvoiceDate, out string invoicePeriod, out string ageingPeriod);
                MelvinixDataLib.FinancialDL.UpdateCustAgeingPeriod(CustomerNumber, Amount, "-", ageingPeriod, conn);
            }
            else if (PreparedAgeingPeriod != null)
            {
                MelvinixDataLib.FinancialDL.UpdateCustAgeingPeriod(CustomerNumber, Amount, "-", PreparedAgeingPeriod, conn);
            }
        }

        /// <summary>
        /// Works out the invoice's period and its ageing period from its date.
        /// </summary>
        private static void GetPeriods(System.DateTime invoiceDate, out string invoicePeriod, out string ageingPeriod)
        {
            // Whole months from the first financial period to the invoice date, by DateDiff's
            // month count.
            long monthsApart = Microsoft.VisualBasic.DateAndTime.DateDiff("m",
                melvinix.PubClass.PFirstPeriod, invoiceDate.ToShortDateString());

            // The invoice's own period, counted from 1; earlier dates become period 1.
            long thisP = System.Math.Max(1, monthsApart + 1);     // ThisP
            long agingP;                                          // AgingP
            // Bucket 01 is the current period, 05 covers dates in or before the first period, and
            // anything else is one more than the number of periods back, capped at 05. Example:
            // current period 8 and an invoice four months after the first period give period 5,
            // diff 3 and bucket 04.
            if ((monthsApart + 1).ToString() == melvinix.PubClass.PThisPeriod)
            {
                agingP = 1;
            }
            else if (monthsApart < 1)
            {
                agingP = 5;
            }
            else
            {
                long diff = System.Convert.ToInt32(melvinix.PubClass.PThisPeriod) - (monthsApart + 1);
                agingP = diff > 4 ? 5 : (diff == 0 ? 1 : diff + 1);
            }

            // Both are written as two digits, such as 04.
            invoicePeriod = thisP.ToString("00");
            ageingPeriod = agingP.ToString("00");
        }

        private void LogPayment()
        {
            // One audit trail entry for the payment itself, then one for each
            // tender used against it, so the audit report shows the full
            // history and not just the payment amount.
            string Document = PostedDocumentNumber;

            // The payment entry carries dAmountDue as WritePayment left it.
            Loging.Log(System.DateTime.Now, melvinix.PubClass.PUserName, MelvinixDataLib.AuditTrail.FunctionType.Sales,
                MelvinixDataLib.AuditTrail.ActionType.PaymentMade, Document, MelvinixDataLib.AuditTrail.ObjectType.Payment,
                CustomerNumber, "", dAmountDue.ToString(), "Payment Form");

            // Loyalty is logged with the gift card tender action.
            var Tenders = new[]
            {
                new { Amount = Captured.Cash, Action = MelvinixDataLib.AuditTrail.ActionType.CashTender },
                new { Amount = Captured.Cheque, Action = MelvinixDataLib.AuditTrail.ActionType.VoucherTender },
                new { Amount = Captured.CreditCard, Action = MelvinixDataLib.AuditTrail.ActionType.CardTender },
                new { Amount = Captured.GiftCard, Action = MelvinixDataLib.AuditTrail.ActionType.GCTender },
                new { Amount = Captured.Loyalty, Action = MelvinixDataLib.AuditTrail.ActionType.GCTender },
                new { Amount = Captured.BankTransfer, Action = MelvinixDataLib.AuditTrail.ActionType.BankTransferTender },
                new { Amount = Captured.Change, Action = MelvinixDataLib.AuditTrail.ActionType.ChangeGiven },
            };

            // Unused tenders and zero change are skipped.
            foreach (var Tender in Tenders.Where(x => x.Amount > 0))
                Loging.Log(System.DateTime.Now, melvinix.PubClass.PUserName, MelvinixDataLib.AuditTrail.FunctionType.Sales,
                    Tender.Action, Document, MelvinixDataLib.AuditTrail.ObjectType.Payment,
                    CustomerNumber, "", Tender.Amount.ToString("N2"), "Payment Form");
        }

        /// <summary>
        /// Leaves this payment in the shared reprint fields. It uses InvoiceNumber after
        /// WritePayment, so account and legal payments store Acc or Legal.
        /// </summary>
        private void SetReprintDetails()
        {
            melvinix.PubClass.rCustomerNumber = CustomerNumber;
            melvinix.PubClass.rInvoiceNumber = InvoiceNumber;
            melvinix.PubClass.rReceiptNumber = rstReceiptNumber;
            melvinix.PubClass.rTotal = (double)Captured.Total;
            melvinix.PubClass.rChange = (double)Captured.Change;
        }

        private void ShowAccepted()
        {
            // Once a payment is saved the tenders are locked.
            pnlTenders.Enabled = false;
            pnlKeypad.Enabled = false;
            // Accepted is true now, so no row shows as selected and Recalculate keeps the accept
            // buttons off.
            RefreshTenderHighlights();
            Recalculate();

            // A credit-exchange refund waits for Refund and does not start the countdown.
            if (AmountDue < 0 && IsCreditExchange)
            {
                lblStatus.Text = "Payment saved. Refund the customer with Refund.";
                btnRefund.Enabled = true;
                return;
            }

            string tail = PostWithInvoice ? "Payment accepted." : "Payment saved.";
            lblStatus.Text = Captured.Change > 0
                ? tail + " Give change of " + Captured.Change.ToString("N2") + "."
                : tail;
            btnCancel.Text = "Close";

            CloseCountdown = 10;
            CloseTimer.Enabled = true;
        }

        private int CloseCountdown;

        /// <summary>
        /// The designer sets a one-second interval, so the form closes about ten seconds after
        /// accepting unless it is closed sooner.
        /// </summary>
        private void CloseTimer_Tick(object sender, EventArgs e)
        {
            CloseCountdown--;
            btnCancel.Text = "Close (" + CloseCountdown.ToString() + ")";

            if (CloseCountdown <= 0)
                CloseForm();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        /// <summary>
        /// OK tells the caller that a payment was saved or accepted for posting; otherwise the
        /// result is Cancel.
        /// </summary>
        private void CloseForm()
        {
            CloseTimer.Enabled = false;
            DialogResult = fPaid ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        #endregion

        #region Refund

        /// <summary>
        /// Opens the credit-exchange refund for the amount owed to the
        /// customer. Only AmountDue &lt; 0 reaches here (the button is
        /// disabled otherwise).
        /// </summary>
        private void btnRefund_Click(object sender, EventArgs e)
        {
            // Without the refund right, nothing is refunded and the form stays as it is.
            if (!melvinix.PubClass.RefundPayment)
            {
                XtraMessageBox.Show("You do not have the right to refund payments. Ask an administrator to add it to one of your rights groups.",
                                    "Access Rights", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            frmRefund Ref = new frmRefund();
            Ref.IsCreditExchange = true;
            Ref.InvoiceNumber = this.InvoiceNumber;
            Ref.CreditExchangeInvoiceNumber = this.CreditExchangeInvoiceNumber;
            Ref.CreditExchangeNumber = this.CreditExchangeNumber;
            Ref.CreditExchangeInvoicePaymentMethod = this.CreditExchangeInvoicePaymentMethod;
            // AmountDue is negative here, so negating it gives the amount owed back; for example,
            // -50.00 refunds 50.00.
            Ref.RefundAmount = (double)-this.AmountDue;
            Ref.CustNumber = this.CustomerNumber;
            Ref.CustName = MelvinixDataLib.CustomerCommDL.GetCustName(this.CustomerNumber);
            Ref.TillName = melvinix.PubClass.TillName;
            Ref.UserName = melvinix.PubClass.PUserName;
            Ref.CashDrawer = melvinix.PubClass.CashDrawer;
            Ref.ShowDialog();

            // The refund form's result is not read. Refund is turned off whatever happened, and
            // the close countdown starts.
            btnRefund.Enabled = false;
            btnCancel.Text = "Close";
            CloseCountdown = 10;
            CloseTimer.Enabled = true;
        }

        #endregion

        #region Printing

        /// <summary>
        /// Chooses the receipt by PType. The receipt is marked printed first, and the helpers that
        /// catch print errors clear the mark again.
        /// </summary>
        private void PrintPaymentReceipt()
        {
            melvinix.PubClass.ReceiptPrinted = true;
            double Total = (double)Captured.Total;
            double Change = (double)Captured.Change;

            switch (PType)
            {
                case clsPaymentProcessing.PaymentTypePayment.Account:
                    PrintPayment(CustomerNumber, rstReceiptNumber, Total, Change);
                    break;
                // Peer-fin and lay-by receipts name one tender, the one selected last.
                case clsPaymentProcessing.PaymentTypePayment.PeerFin:
                    MelvinixPrinting.Classes.Receipts.PrintPeerFinPaymentReceipt(CustomerNumber, LoanApplicationID, Total, Change,
                        PaymentMethod.ToString(), rstReceiptNumber, System.DateTime.Now, false);
                    break;
                case clsPaymentProcessing.PaymentTypePayment.LayBy:
                    MelvinixPrinting.Classes.Receipts.PrintLayByPaymentReceipt(CustomerNumber, "LB" + LayByID.ToString(),
                        Total, Change, PaymentMethod.ToString(), rstReceiptNumber, System.DateTime.Now, false);
                    break;
                default:
                    // A payment posted with the invoice: the invoice's own save
                    // prints the receipt once everything has saved.
                    if (PostWithInvoice)
                        PrintAfterSave = true;
                    else
                        PrintInvoiceReceipt();
                    break;
            }
        }

        /// <summary>
        /// With the A4 receipt setting on, prints an A4 invoice only when the user's A4 printer is
        /// online. With the setting off, prints a till receipt for the unsaved invoice with the
        /// captured total and change.
        /// </summary>
        private void PrintInvoiceReceipt()
        {
            if (MelvinixDataLib.FinancialDLLinq.GetPrintA4Receipt())
            {
                if (melvinix.PrinterStatusHelper.CheckPrinterStatus(MelvinixDataLib.UserInfo.GetUserA4Printer(melvinix.PubClass.PUserName)).ToString() == "Online")
                    MelvinixPrinting.Classes.CustomerInvoice.PrintA4UnsavedInvoice(InvoiceNumber, CustomerNumber, false, true, IL);
            }
            else
            {
                melvinix.PubClass.ReceiptPrinted = true;
                PrintReceipt(InvoiceNumber, (double)Captured.Total, (double)Captured.Change, false);
            }
        }

        /// <summary>
        /// With isFromInvoice, the saved receipt is printed and the form is disposed afterwards, so
        /// nothing on this form may be used after that call.
        /// </summary>
        public void PrintReceipt(string invoiceNumber, double total, double change, bool isFromInvoice)
        {
            try
            {
                if (isFromInvoice)
                    MelvinixPrinting.Classes.Receipts.PrintReceipt(invoiceNumber, total, change, false);
                else
                    MelvinixPrinting.Classes.Receipts.PrintReceiptUnSaved(invoiceNumber, total, change, IL, true);
            }
            catch (Exception)
            {
                // Print errors are not rethrown, because the payment is already saved.
                PrinterOfflineAfterSave(invoiceNumber, total, change);
            }

            if (isFromInvoice)
                Dispose();
        }

        /// <summary>
        /// Prints an account receipt for the caller. As in PrintReceipt, a print error only flags a
        /// reprint, and isFromInvoice disposes the form.
        /// </summary>
        public void PrintAccountReceipt(string invoiceNumber, double total, double change, bool isFromInvoice, string customerNumber)
        {
            try
            {
                MelvinixPrinting.Classes.Receipts.PrintAccountReceipt(invoiceNumber, customerNumber, total, change);
            }
            catch (Exception)
            {
                PrinterOfflineAfterSave(invoiceNumber, total, change);
            }

            if (isFromInvoice)
                Dispose();
        }

        private void PrinterOfflineAfterSave(string invoiceNumber, double total, double change)
        {
            // The data is saved by the time this is called, so there is nothing
            // more to save here - flag it so the user can reprint from the
            // receipt reprint screen, and keep the receipt numbers for it.
            XtraMessageBox.Show("Payment processed, but the receipt printer (" + (melvinix.PubClass.PReceiptPrinter ?? "").Trim() + ") is not online. Check the printer and reprint the receipt.",
                                "Printer Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // The reprint fields get the values passed in, so a reprint matches what failed to
            // print.
            melvinix.PubClass.ReceiptPrinted = false;
            melvinix.PubClass.rCustomerNumber = CustomerNumber;
            melvinix.PubClass.rInvoiceNumber = invoiceNumber;
            melvinix.PubClass.rReceiptNumber = rstReceiptNumber;
            melvinix.PubClass.rTotal = total;
            melvinix.PubClass.rChange = change;
        }

        /// <summary>
        /// Prints the amount kept, which is the total less the change.
        /// </summary>
        private void PrintPayment(string customerNumber, string receiptNumber, double total, double change)
        {
            try
            {
                MelvinixPrinting.Classes.Receipts.PrintPayment(customerNumber, receiptNumber, total - change);
            }
            catch (Exception)
            {
                PrinterOfflineAfterSave(InvoiceNumber, total, change);
            }
        }

        #endregion

        #region Gift cards and loyalty

        /// <summary>
        /// Deducts the gift card portion of a tender from the scanned cards.
        /// The payment is already saved at this point, so an amount that could
        /// not be deducted is logged and reported, so it can be found and
        /// done by hand.
        /// </summary>
        private void DeductGiftCards()
        {
            // The target is the gift card part of the captured tender.
            decimal AmountDeducted = Captured.GiftCard;
            decimal Deducted = 0;
            // A copy, so taking out deducted cards does not touch the scanned list.
            var Remaining = new List<MelvinixGC.GC.GCBarcode>(Barcodes);

            string CustCell = MelvinixDataLib.CustomerCommDL.GetCustCell(CustomerNumber);
            string CustName = MelvinixDataLib.CustomerCommDL.GetCustName(CustomerNumber);
            string CustMail = MelvinixDataLib.CustomerCommDL.GetCustEMail(CustomerNumber);

            // Each pass offers the cards not yet deducted and the amount still owed. The loop ends
            // when the amount is covered, no cards are left or the cashier declines. Example:
            // 300.00 on two cards with 200.00 taken from one; after a Yes, the other card and
            // 100.00 are offered again.
            while (true)
            {
                MelvinixGC.frmCardSales CardSales = new MelvinixGC.frmCardSales();
                CardSales.NoOfCards = 0;
                CardSales.Amount = AmountDeducted - Deducted;
                CardSales.CustCell = CustCell;
                CardSales.CustName = CustName;
                CardSales.CustMail = CustMail;
                CardSales.Barcodes = Remaining;
                CardSales.ShowDialog();

                Deducted += CardSales.AmountDeducted;
                // Cards reported as deducted are not offered again.
                Remaining = Remaining.Where(x => !CardSales.CardsDeducted.Contains(x.Barcode)).ToList();

                if (Math.Round(AmountDeducted - Deducted, 2) <= 0)
                    break;

                if (Remaining.Count == 0 ||
                    XtraMessageBox.Show("Only " + Deducted.ToString("C2") + " of the " + AmountDeducted.ToString("C2") +
                                        " gift card payment was deducted from the cards.\r\n\r\nTry the deduction again?",
                                        "Gift Card Payment", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    break;
            }

            decimal NotDeducted = Math.Round(AmountDeducted - Deducted, 2);

            // Any shortfall is only logged and shown; the saved payment keeps the full gift card
            // amount.
            if (NotDeducted > 0)
            {
                string CardNumbers = Remaining.Count > 0
                    ? string.Join(", ", Remaining.Select(x => x.Barcode))
                    : "none left";

                // The audit entry keeps the shortfall and the card numbers, so it can be found
                // later.
                Loging.Log(System.DateTime.Now, melvinix.PubClass.PUserName, MelvinixDataLib.AuditTrail.FunctionType.Sales,
                    MelvinixDataLib.AuditTrail.ActionType.GCTender, PostedDocumentNumber, MelvinixDataLib.AuditTrail.ObjectType.Payment,
                    CustomerNumber, "", "GC NOT DEDUCTED " + NotDeducted.ToString("N2") + " (" + CardNumbers + ")", "Payment Form");

                XtraMessageBox.Show("The payment was saved with " + AmountDeducted.ToString("C2") +
                                    " paid by gift card, but " + NotDeducted.ToString("C2") + " was NOT deducted from the cards.\r\n\r\n" +
                                    "Receipt: " + rstReceiptNumber + "\r\nCards not deducted: " + CardNumbers +
                                    "\r\n\r\nDeduct it from the card in the Gift Card module, or take another payment for it.",
                                    "Gift Card Not Deducted", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Redeems the loyalty portion of the payment, across community cards
        /// if that is what is needed to cover it.
        /// </summary>
        private bool RedeemLoyaltyPoints()
        {
            // There is nothing to redeem for a non-loyalty payment or for 1.00 or less; the
            // payment then saves without a redemption code.
            if (!LoyaltyPayment || RedemptionAmount <= 1)
                return true;

            // Each community gets its own transaction number, built from the split receipt number
            // and a digit that differs per community.
            string[] transParts = MelvinixDataLib.General.SplitMyString(rstReceiptNumber);
            decimal Remaining = RedemptionAmount;

            var Communities = new[]
            {
                new { Id = "AGRI", Community = clsLoadTransaction.Community.AgriBonus, Available = MBTotalAGRI, Number = transParts[0] + "7" + transParts[1] + "0" },
                new { Id = "MYBO", Community = clsLoadTransaction.Community.MyBonus, Available = MBTotalMYBO, Number = transParts[0] + "9" + transParts[1] + "0" },
                new { Id = "WMAN", Community = clsLoadTransaction.Community.Talbetec, Available = MBTotalWM, Number = transParts[0] + "8" + transParts[1] + "0" },
            };

            string ErrorMessage = "";
            decimal Failed = 0;

            // Communities are used in the listed order, each up to its available rands. Example:
            // redeeming 150.00 with AGRI 100.00 and MYBO 80.00 takes 100.00 from AGRI, 50.00 from
            // MYBO and nothing from WMAN.
            foreach (var C in Communities)
            {
                decimal ThisCommunity = Math.Min(Remaining, C.Available);
                if (ThisCommunity <= 0) continue;

                // Member number from this community's profile; null when the balance enquiry
                // returned none.
                string MemberCard = MPBalanceList.Where(x => x.communityId == C.Id)
                                                 .Select(x => x.membershipNumber).FirstOrDefault();

                Comm = C.Community;
                string[] ret = clsLoadTransaction.CreateRedeemTransactionFromPayment(C.Number, CustomerNumber,
                    MemberCard, LoyaltyCardNumber, (double)ThisCommunity, Comm);

                if (ret[0] == "OK")
                {
                    // Each success overwrites the code, so the payment row carries the code from
                    // the last community that succeeded.
                    RedemptionAuthCode = ret[1];
                    Remaining -= ThisCommunity;
                    RedemptionReversals.Add(() => clsLoadTransaction.CreateRedeemRefundTransactionFromPayment(C.Number, CustomerNumber,
                        MemberCard, LoyaltyCardNumber, (double)ThisCommunity, C.Community));
                }
                else
                {
                    // Remaining is not reduced, so later communities are also asked for the failed
                    // part, but any failure still stops the save below.
                    ErrorMessage = ret[0];
                    Failed += ThisCommunity;
                }
            }

            if (Failed > 0)
            {
                // The payment is not saved, so the receipt number is cancelled and the communities
                // that did redeem are reversed.
                RedemptionReversals.ForEach(Reverse => Reverse());
                RedemptionReversals.Clear();
                MelvinixDataLib.NumberPool.CancelPoolNumber(rstReceiptNumber, PoolField,
                    MelvinixDataLib.NumberPool.NumberType.Receipt);

                XtraMessageBox.Show(ErrorMessage, "Loyalty Payment Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // The loyalty tender drops by what failed; for example, 150.00 with 50.00 failed
                // leaves 100.00 for the cashier to see.
                SetTendered(clsPaymentProcessing.PaymentMethodPayment.Loyalty, RedemptionAmount - Failed);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Earns points on an account payment. Qualifying invoices from the list PrepareWrite read
        /// are summed, capped at the amount paid less any redemption, and loaded as an accrual on
        /// the customer's card; the counted invoices are then stamped with the receipt number.
        /// </summary>
        private void LoadLoyaltyPointsForAccountPayment()
        {
            // INL is filled only when MyBonusM is on; an empty list earns nothing.
            if (INL.Count == 0)
                return;

            // Only invoices closed from the loyalty start date earn points.
            System.DateTime LoyaltyStart = new System.DateTime(2016, 4, 15, 0, 0, 1);

            List<string> InvoiceList = new List<string>();
            double InvoiceAmount = 0;

            foreach (MelvinixDataLib.TransactionsDLLinq.LookupInvoiceList Item in
                INL.Where(x => x.ClosedDate >= LoyaltyStart))
            {
                // Invoices for which CheckInvoiceForTransaction reports a transaction are left
                // out.
                if (!clsLoadTransaction.CheckInvoiceForTransaction(Item.InvoiceNumber))
                {
                    InvoiceAmount += Classes.InvoiceClass.GetInvoiceBonusPayable(Item.InvoiceNumber);
                    InvoiceList.Add(Item.InvoiceNumber);
                }
            }

            // Example: bonus payable 400.00, paid 300.00 and redeemed 50.00 give 250.00. Amounts
            // of 5.00 or less load nothing.
            InvoiceAmount = Math.Min(InvoiceAmount, dAmountDue) - (double)RedemptionAmount;

            if (InvoiceAmount <= 5)
                return;

            string CardNumber;

            // With automation on and a card on the profile, the community and the card come from
            // the profile. Otherwise the cashier is asked and the card is scanned; an unknown
            // community text keeps Comm as it was.
            if (clsLoadTransaction.AutomateLoyaltyPoints() && MelvinixDataLib.Customers.CustomerHasLoyaltyCard(CustomerNumber))
            {
                switch (MelvinixDataLib.Customers.GetLoyaltyCommunity(CustomerNumber))
                {
                    case "Talbetec": Comm = clsLoadTransaction.Community.Talbetec; break;
                    case "MyBonus": Comm = clsLoadTransaction.Community.MyBonus; break;
                    case "AgriBonus": Comm = clsLoadTransaction.Community.AgriBonus; break;
                }

                CardNumber = MelvinixDataLib.General.CleanNumber(MelvinixDataLib.Customers.GetLoyaltyCardNumber(CustomerNumber));
            }
            else
            {
                if (XtraMessageBox.Show("Does the client have a loyalty card?", "MyBonus",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                MelvinixMyBonus.frmScanLoyaltyCard ScanLoyalty = new MelvinixMyBonus.frmScanLoyaltyCard();
                ScanLoyalty.ShowDialog();

                if (ScanLoyalty.DialogResult != DialogResult.OK)
                    return;

                Comm = ScanLoyalty.Comm;
                CardNumber = MelvinixDataLib.General.CleanNumber(ScanLoyalty.LBarcode);
            }

            LoyaltyCardNumber = CardNumber;

            // Balances before and after the accrual give the points earned for the SMS.
            double[] OpeningBalances = clsLoadTransaction.GetSMSBalances(CardNumber);

            string[] ret = clsLoadTransaction.CreateAccrualTransactionFromAccountPayment(rstReceiptNumber,
                CustomerNumber, CardNumber, InvoiceAmount, Comm);

            if (ret[0] != "OK")
                return;

            // Written outside the payment's transaction, and only after a successful accrual.
            MelvinixDataLib.MelvinixDataContext dc = new MelvinixDataLib.MelvinixDataContext();
            foreach (string Invoice in InvoiceList)
                dc.ExecuteCommand("Update InvoiceHeader set Reference = {0} where InvoiceNumber = {1}", rstReceiptNumber, Invoice);

            double[] ClosingBalances = clsLoadTransaction.GetSMSBalances(CardNumber);

            XtraMessageBox.Show("Loyalty points loaded.", "MyBonus", MessageBoxButtons.OK, MessageBoxIcon.Information);

            SendLoyaltySMS(OpeningBalances, ClosingBalances);
        }

        /// <summary>
        /// Sends only when SMS is allowed and a customer was loaded. Points earned are the change
        /// in the first balance, so 120 before and 145 after gives 25; the rands shown are the
        /// second closing balance.
        /// </summary>
        private void SendLoyaltySMS(double[] openingBalances, double[] closingBalances)
        {
            if (!clsLoadTransaction.AllowLoyaltySMS() || CUST == null)
                return;

            string Message =
                "Dear {0} \r\nYour Loyalty points have been loaded onto your card.\r\nPoints Earned: {1} " +
                "\r\nRands Available: {2} \r\nThank you for your support.\r\n\r\nKind Regards\r\nTalbetec";

            double Points = closingBalances[0] - openingBalances[0];
            double Rands = closingBalances[1];

            MelvinixSMS.Classes.clsAuthenticate.QuickSend(
                string.Format(Message, CUST.Title + " " + CUST.CustomertFirstName + " " + CUST.CustomerName, Points, Rands.ToString("0.00")),
                MelvinixDataLib.General.FormatMobileNumber(MelvinixDataLib.General.FormatMobileNumber(CUST.TelCellNumber)),
                melvinix.PubClass.PUserName);
        }

        #endregion

        /// <summary>
        /// Explicit interface member, so that callers holding IPaymentForm show the form modally.
        /// </summary>
        DialogResult IPaymentForm.ShowDialog()
        {
            return base.ShowDialog();
        }

        /// <summary>
        /// Pairs a tender's button with its read-only amount box; RefreshTenderHighlights uses the
        /// box.
        /// </summary>
        private class TenderRow
        {
            public SimpleButton Button;
            public TextEdit Amount;

            public TenderRow(SimpleButton button, TextEdit amount)
            {
                Button = button;
                Amount = amount;
            }
        }
    }
}
