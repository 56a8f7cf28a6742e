/*
 * Declares the state and controls of a DevExpress XtraForm that shows an amount due and takes it
 * through several tender types: cash, cheque, credit card, bank transfer, voucher, loyalty and
 * gift card, with a numeric keypad. Public fields let the code that creates the form set the
 * invoice, customer, deposit, lay-by and finance-settlement context before showing it, and read
 * values such as fPaid afterwards. Private fields hold running totals, gift card and loyalty
 * balances, and a data context that exists for the form's lifetime. The constructor builds the
 * form, the key handler defers to the base class, and the exit button collects garbage, disposes
 * the form and closes it.
 */
using System;
using System.Data.SqlClient;
using MelvinixDataLib;
using static MelvinixDataLib.TransactionsDLLinq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Threading;
using MelvinixReports;
using MelvinixPrinting;
using MelvinixAccount;
using Xpo = DevExpress.Xpo;
using MelvinixBackorder;
using MelvinixVouchers;
using MelvinixInvMan;
using MelvinixLegallyArmed;
using System.Collections.Generic;
using MelvinixJC;
using MelvinixLabel;
using MelvinixFinance;
using MelvinixRifleSure;
using MelvinixGC;
using MelvinixMyBonus;
using DevExpress.XtraGrid.Views.Layout;

namespace MiraLin
{
    public partial class frmPaymentC : DevExpress.XtraEditors.XtraForm
    {
        #region Decimal

        /// <summary>
        /// Both doubles start at zero, so any arithmetic done with them before they are assigned
        /// adds or multiplies by zero.
        /// </summary>
        double tMaxDiscount = 0;
        double dVat = 0;

        #endregion

        #region String

        string sAccount;
        public string rstReceiptNumber;
        public string CustomerNumber;
        public int PoolField;
        /// <summary>
        /// These three arrays share a length of 11, so valid indexes run from 0 to 10, and writing
        /// index 11 throws IndexOutOfRangeException. With equal lengths, one index can address a
        /// barcode, its balance and its account number together.
        /// </summary>
        private string[] GCBarcode = new string[11];
        /// <summary>
        /// The balances are decimal while TotalGCBalance is double, so moving a value between them
        /// needs an explicit cast, which can round the decimal value.
        /// </summary>
        private decimal[] GCBalance = new decimal[11];
        private string[] GCAccountNumber = new string[11];

        #endregion

        #region Bool

        /// <summary>
        /// Public and false at construction, so the caller can read it after the form closes and
        /// sees false unless the form set it.
        /// </summary>
        public bool fPaid = false;

        #endregion

        #region DevExpress

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl pnlMainButtons;
        private DevExpress.XtraEditors.PanelControl pnlPaymentOptions;
        private DevExpress.XtraEditors.SimpleButton btnLoyalty;
        private DevExpress.XtraEditors.SimpleButton btnVoucher;
        private DevExpress.XtraEditors.SimpleButton btnBankTransfer;
        private DevExpress.XtraEditors.SimpleButton btnCreditCard;
        private DevExpress.XtraEditors.SimpleButton btnCheque;
        private DevExpress.XtraEditors.SimpleButton btnCash;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private DevExpress.XtraEditors.SimpleButton btnRefund;
        private DevExpress.XtraEditors.SimpleButton btnAccPrint;
        private DevExpress.XtraEditors.PanelControl grpGCBalance;
        private DevExpress.XtraEditors.PanelControl panKeyPad;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btn00;
        private DevExpress.XtraEditors.SimpleButton btn0;
        private DevExpress.XtraEditors.SimpleButton btnDot;
        private DevExpress.XtraEditors.SimpleButton btn9;
        private DevExpress.XtraEditors.SimpleButton btn8;
        private DevExpress.XtraEditors.SimpleButton btn7;
        private DevExpress.XtraEditors.SimpleButton btn6;
        private DevExpress.XtraEditors.SimpleButton btn5;
        private DevExpress.XtraEditors.SimpleButton btn4;
        private DevExpress.XtraEditors.SimpleButton btn3;
        private DevExpress.XtraEditors.SimpleButton btn2;
        private DevExpress.XtraEditors.SimpleButton btn1;
        private DevExpress.XtraEditors.GroupControl grpTendered;
        private DevExpress.XtraEditors.GroupControl grpChange;
        private DevExpress.XtraEditors.TextEdit lblChange;
        private DevExpress.XtraEditors.TextEdit txtLoyalty;
        private DevExpress.XtraEditors.TextEdit txtVoucher;
        private DevExpress.XtraEditors.TextEdit txtBankTransfer;
        private DevExpress.XtraEditors.TextEdit txtCreditCard;
        private DevExpress.XtraEditors.TextEdit txtCheque;
        private DevExpress.XtraEditors.TextEdit txtCash;
        private DevExpress.XtraEditors.LabelControl lblCreditCard;
        private DevExpress.XtraEditors.LabelControl lblCheque;
        private DevExpress.XtraEditors.LabelControl lblCash;
        private DevExpress.XtraEditors.TextEdit lblRounding;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl lblLoyalty;
        private DevExpress.XtraEditors.LabelControl lblVoucher;
        private DevExpress.XtraEditors.LabelControl lblBankTransfer;
        private DevExpress.XtraEditors.GroupControl grpAmountDue;
        private DevExpress.XtraEditors.TextEdit lblAmountDue;
        private DevExpress.XtraEditors.GroupControl grp1;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit lblVATPerc;
        private DevExpress.XtraEditors.TextEdit lblExcl;
        private DevExpress.XtraEditors.TextEdit lblDiscount;
        private DevExpress.XtraEditors.TextEdit lblTotal;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtCustomerName;
        private DevExpress.XtraEditors.TextEdit lblUserName;
        private DevExpress.XtraEditors.DateEdit dtPaymentDate;
        private DevExpress.XtraEditors.TextEdit txtInvoiceNumber;
        private DevExpress.XtraEditors.LabelControl lblInvoiceNumber;
        private DevExpress.XtraEditors.TextEdit txtBSAmount;
        private DevExpress.XtraEditors.TextEdit txtAccountNumber;
        private DevExpress.XtraEditors.CheckEdit chkPayInvoice;
        private DevExpress.XtraEditors.TextEdit txtInternationalPayment;
        private DevExpress.XtraEditors.TextEdit txtGCBalance;
        private DevExpress.XtraEditors.TextEdit txtTotalGCBalance;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl lblGC;
        private DevExpress.XtraEditors.TextEdit txtBalance;
        private DevExpress.XtraEditors.LabelControl lblBalance;
        private DevExpress.XtraEditors.LabelControl lblBSAmount;
        private DevExpress.XtraEditors.LabelControl lblInternationalPayment;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handler can touch controls
        /// directly without Invoke.
        /// </summary>
        private System.Windows.Forms.Timer CloseTimer;
        private System.Windows.Forms.BindingSource bsCustomer;
        private System.Windows.Forms.BindingSource bsInvoiceHeader;
        private DevExpress.XtraEditors.TextEdit lblPaymentDate;
        private DevExpress.XtraEditors.GroupControl grpAccPayment;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cmbInvoiceNumber;
        private System.Windows.Forms.BindingSource bsLookupInvoiceList;
        private DevExpress.XtraEditors.TextEdit txtPaymentType;
        private DevExpress.XtraEditors.TextEdit txtRequiredDeposit;
        private DevExpress.XtraEditors.LabelControl lblRequiredDeposit;
        private DevExpress.XtraEditors.TextEdit txtJobNumber;
        private DevExpress.XtraEditors.TextEdit txtRefence;
        private DevExpress.XtraEditors.LabelControl labelControl1;

        #endregion

        #region Enumerator
        /// <summary>
        /// These four enum fields start at Invoice, Invoice, Cash and Cash. PaymentMethod and
        /// PreviousPaymentMethod therefore compare equal until one of them is assigned.
        /// </summary>
        public clsPaymentProcessing.PaymentTypePayment PType = clsPaymentProcessing.PaymentTypePayment.Invoice;
        public clsPaymentProcessing.PaymentFrom PaymentFrom = clsPaymentProcessing.PaymentFrom.Invoice;
        public clsPaymentProcessing.InvoiceTypePayment InvoicePaymentType = clsPaymentProcessing.InvoiceTypePayment.Cash;
        public string InvoiceNumber = "";
        private clsPaymentProcessing.PaymentMethodPayment PaymentMethod = clsPaymentProcessing.PaymentMethodPayment.Cash;
        private clsPaymentProcessing.PaymentMethodPayment PreviousPaymentMethod = clsPaymentProcessing.PaymentMethodPayment.Cash;
        #endregion

        /// <summary>
        /// Initialized to an empty list so code can call Add or Count on it without a null check.
        /// </summary>
        private List<MelvinixMyBonus.clsClientRegistration.MemberProfile> MPBalanceList = new List<MelvinixMyBonus.clsClientRegistration.MemberProfile>();

        double Total = 0;
        bool TakeFullCashPayment = false;
        public bool IsInternational = false;
        public bool IsCreditExchange = false;
        /// <summary>
        /// Defaults to 1 so converting by this rate leaves amounts unchanged: 250 * 1 = 250. It
        /// also cannot cause a division by zero before a real rate is set.
        /// </summary>
        double InvoiceExcRate = 1;
        bool CheckCreditCardAmount = false;
        bool CheckChequeAmount = false;
        bool GCPayment = false;

        /// <summary>
        /// Initialized empty like the other lists, while NoOfCards starts at 0, which matches that
        /// empty list.
        /// </summary>
        List<MelvinixGC.GC.GCBarcode> Barcodes = new List<MelvinixGC.GC.GCBarcode>();
        int NoOfCards = 0;

        double TotalGCBalance = 0;
        /// <summary>
        /// The string defaults to "CASH" in upper case, so any plain string comparison against it
        /// is case-sensitive.
        /// </summary>
        public string CreditExchangeInvoicePaymentMethod = "CASH";
        public string CreditExchangeInvoiceNumber = "";
        public string CreditExchangeNumber = "";
        public bool IsAccPaymentAccounting = false;

        #region Loyalty Variables

        public bool LoyaltyPayment = false;
        /// <summary>
        /// LoyaltyBalance is decimal while TotalLoyaltyBalance is double, so combining them needs
        /// an explicit conversion in one direction.
        /// </summary>
        decimal LoyaltyBalance = 0;
        double TotalLoyaltyBalance = 0;
        public string LoyaltyCardNumber = "";
        public string MembershipNumber = "";
        public decimal RedemptionAmount = 0;
        public double dAmountDue = 0;
        /// <summary>
        /// Four separate decimal totals, each starting at 0, so each one can be accumulated on its
        /// own.
        /// </summary>
        decimal MBTotalRands = 0;
        decimal MBTotalMYBO = 0;
        decimal MBTotalWM = 0;
        decimal MBTotalAGRI = 0;
        public clsLoadTransaction.Community Comm = clsLoadTransaction.Community.None;

        string RedemptionAuthCode = "";
        bool RedemptionSuccess = false;

        #endregion

        /// <summary>
        /// Field initializers run before the constructor body, so this data context is created
        /// before InitializeComponent and stays open for as long as the form instance lives.
        /// </summary>
        MelvinixDataContext DB = new MelvinixDataContext();
        /// <summary>
        /// Public and non-null from the start, so a caller can fill it with invoice lines either
        /// before or after construction.
        /// </summary>
        public List<InvoiceLine> IL = new List<InvoiceLine>();
        InvoiceHeader INVH = new InvoiceHeader();
        Customer CUST = new Customer();
        Customer CUST4 = new Customer();
        /// <summary>
        /// Starts as the literal "NA" rather than null or empty, so string operations on it are
        /// valid before it is assigned.
        /// </summary>
        string BranchCode = "NA";

        public bool IsDeposit = false;
        /// <summary>
        /// The deposit figures are doubles, so totals built from them can carry binary rounding:
        /// 0.1 + 0.2 is not exactly 0.3.
        /// </summary>
        public double RequiredDeposit = 0;
        public double RequiredDepositPaid = 0;

        public bool FinSettlementPayment = false;
        /// <summary>
        /// Float keeps about seven significant digits. From 1,048,576 upward the gap between
        /// representable values is 0.125, so cents can no longer be held exactly in this field or
        /// in LayByAmount.
        /// </summary>
        public float FinSettlementAmount = 0;
        public int LoanApplicationID = 0;

        public bool LayByPayment = false;
        public float LayByAmount = 0;
        public int LayByID = 0;

        LoyaltyResponse LR = new LoyaltyResponse();

        double VoucherAmountToPay = 0;

        /// <summary>
        /// Both lists start empty. The string list can hold repeated invoice numbers, because
        /// List&lt;string&gt; does not reject duplicates.
        /// </summary>
        List<LookupInvoiceList> INL = new List<LookupInvoiceList>();
        List<string> SelectedInvoices = new List<string>();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// By the time this constructor body runs, every field initializer above has already run,
        /// including the new data context and the empty lists.
        /// </summary>
        public frmPaymentC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only forwards to the base class, so key presses behave exactly as in XtraForm. Extra key
        /// handling would go before or after this call.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Forces a full garbage collection, then disposes the form and closes it. The method does
        /// not assign fPaid, so it keeps whatever value it already held.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            System.GC.Collect();
            this.Dispose();
            this.Close();
        }
        
    }
}
