/*
 * Sets up a point-of-sale invoice form. The constructor builds the designer controls and, when the
 * invoice-extra parameter is on, shows the second split panel with a vehicle-info control. It also
 * hooks the scan line's EnabledChanged event and the invoice-line binding's ItemChanged event. The
 * Load handler reads the user's warehouse, branch, tax, rounding and rights settings into fields,
 * fills the salesman list and calls ConfigIType. It then either prepares a new invoice or sets the
 * price headings for an existing one. Load reads IsNewInvoice, IsWholesale and InvoiceNumber but
 * never assigns them, so those public fields must be set before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Drawing;
using System.Resources;
using System.Transactions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using MiraLin.Classes;
using MiraLin.UserControls;
using MiraLin.UserControls.Other;
using MelvinixDataLib;
using MelvinixMyBonus;
using melvinix;

namespace MiraLin
{
    public partial class frmInvoiceN : XtraForm, IInvoiceForm
    {
        #region FormVariables

        //CommonVariables
        public string UserName = string.Empty;
        /// <summary>
        /// Exposed again through the explicit IInvoiceForm.InvoiceNumber property, which reads and
        /// writes this same field. Load passes it to the vehicle-info control, to AddNew for a new
        /// invoice or to LoadInfo for an existing one.
        /// </summary>
        public string InvoiceNumber = string.Empty;
        public string RecurringInvoiceNumber = string.Empty;
        /// <summary>
        /// Two separate LINQ to SQL contexts. Each tracks only the entities it loaded, so an object
        /// read through one is not change-tracked or submitted by the other.
        /// </summary>
        private MelvinixDataContext db = new MelvinixDataContext();
        private MelvinixDataContext FDB = new MelvinixDataContext();
        public string Barcode = string.Empty;

        public string CustNo;
        public string CustCell;
        public string CustMail;
        public string SerialNumber;
        public string AltSerNumber;
        public string FARegID;
        public string ItemWarehouse;

        public string QuoteNumber;

        public string iGroup;
        public string iType;
        public string iBrand;
        public bool ioptPartNo;
        public bool ioptDescription;
        public string iWareHouse;
        public string UsedFACode = string.Empty;

        public bool IsLocked;

        public bool InternalReprint = true;
        public string UserDefaultWH = string.Empty;

        public double iInvoiceMax;
        public bool iInvoiceAmend;
        public bool iInvoiceDiscount;
        public bool iInvoicePriceOverride;
        public int UserID;

        public int PoolField;
        public int RecPoolField;
        public int InvType;

        private DateTime FirstPeriodThis;
        private DateTime FirstPeriodLast;
        private bool PreviousYear;

        public double CredLimit;
        public double CredBalance;
        private double CustDiscount;

        private bool PaymentReceived;

        //Boolean variables
        public bool IsFromExt;
        /// <summary>
        /// Chooses the Load path together with InvoiceNotFound. True runs the rights, grid, status
        /// and button setup and calls VHI.AddNew. False only sets the price captions and calls
        /// VHI.LoadInfo.
        /// </summary>
        public bool IsNewInvoice;
        public bool isLoading;
        public bool IsSaved;
        public bool IVHIsSaved;
        public bool bDelete;
        public bool IsSerialItem;
        private bool isFirearm;
        private bool SerialOpenInvoice;
        public bool ClosedByButton;
        public bool AccountCust;
        public bool TransClosed;
        public bool CustOnHold;
        public bool VATable;
        public bool IsInternational;
        /// <summary>
        /// Only consulted on the existing-invoice path of Load. There it switches the price
        /// captions to "Excl" even when retail prices are tax-inclusive.
        /// </summary>
        public bool IsWholesale;
        public bool TransStore;
        public bool FADispatched;
        public bool LoadCust;
        /// <summary>
        /// Copied from PubClass.IsSupervisor in Load. It decides whether the scan line's
        /// item-search button is enabled.
        /// </summary>
        private bool IsSuperVisor;

        public bool IsCreditExchange;
        public double InvoiceTotal;
        public string CreditExchangeNumber = string.Empty;

        public string LANumber;
        public string LAOpendBy;

        // Loyalty Variables
        public bool Loyalty;
        private decimal RedemptionAmount;
        private bool PaymentLoyaltyPayment;
        public bool IsDiscounted;

        private int SelectedRow;
        /// <summary>
        /// Reset to false in Load just before ConfigIType runs, and tested right after it. Any
        /// value from an earlier load therefore never reaches the branch.
        /// </summary>
        private bool InvoiceNotFound;

        /// <summary>
        /// Starts as true but is overwritten in Load by FinancialDLLinq.GetRetailPriceInclusive()
        /// before any caption is chosen. The initial value only matters to code that reads it
        /// before Load.
        /// </summary>
        public bool TaxInclusiveRetail = true;
        /// <summary>
        /// DefaultBranchCode and UseAddress2 are loaded only when branches are enabled. Otherwise
        /// DefaultBranchCode stays null and UseAddress2 stays false.
        /// </summary>
        public string DefaultBranchCode;
        public bool UseAddress2;

        /// <summary>
        /// Copied from PubClass in Load, so it reflects the shared setting at the moment the form
        /// opened.
        /// </summary>
        private bool AllowSalesPersonChange;

        /// <summary>
        /// Read at the very end of Load. Anything run earlier in Load, such as SetUpGrid or
        /// ButtonSetup, still sees the default false.
        /// </summary>
        private bool AllowZeroSelling;

        private InvoiceHeader IVH = new InvoiceHeader();

        private InvoiceSerial SerLine = new InvoiceSerial();
        private List<InvoiceSerial> SerLines = new List<InvoiceSerial>();

        private Customer ThisCust = new Customer();
        private List<InvoiceLine> INVLines = new List<InvoiceLine>();
        private InvoiceLine INVLine = new InvoiceLine();
        /// <summary>
        /// Created by the field initializer, so it exists before the constructor body runs. This is
        /// why the constructor can subscribe to its txtScanLine.EnabledChanged event. Load gives
        /// the scan text box focus on both paths.
        /// </summary>
        private UserControls.ctrlItemScanLine ISL = new UserControls.ctrlItemScanLine();
        private InventoryDLLINQ.ItemScannedLine ISCLine = new InventoryDLLINQ.ItemScannedLine();
        private List<Inventories.InventoryAliasList> InvAliases = new List<Inventories.InventoryAliasList>();

        private QuoteHeader ThisQuote = new QuoteHeader();

        private InvoiceHeader RecurringIVH = new InvoiceHeader();
        public int TempID;
        private List<InvoiceLine> RecurringINVLines = new List<InvoiceLine>();

        public string CustName;
        public string CustSurname;
        public string CustIDNo;

        public bool IsFromTemp;

        public string CompName;

        private bool InvoiceExtraCaptured;
        private bool IsClosingInvoice;
        private clsLoadTransaction.Community Comm;
        private bool DepositIsRequired;
        private double RequiredDeposit;
        private bool DepositPaid;
        private bool SellingPriceChanged;
        private double TotalCost;
        private double TotalSelling;
        private double TotalCostM;
        private double TotalSellingM;

        /// <summary>
        /// Defaults to 15. Unlike Rounding, Load does not overwrite it.
        /// </summary>
        private double TaxPercentage = 15;
        /// <summary>
        /// The 10 holds only until Load replaces it with FinancialDLLinq.GetRounding().
        /// </summary>
        private double Rounding = 10;

        public string sCustomerNumber = string.Empty;
        /// <summary>
        /// Starts as "CASH" rather than empty, so a payment method is present even if the caller
        /// never sets one.
        /// </summary>
        public string CreditExchangeInvoicePaymentMethod = "CASH";
        public string CreditExchangeInvoiceNumber = string.Empty;
        public string CreditExchangeSalesPerson = string.Empty;
        public string tDefaultCashAcc = string.Empty;

        /// <summary>
        /// Read after ConfigIType returns. An AccountInvoice disables btnSave on both the new and
        /// the existing path.
        /// </summary>
        public InvoiceType IType;
        private InvStatus InvSt;
        private PaymentType PT;
        /// <summary>
        /// Starts as an empty list and is replaced in Load by PubClass.MyTaxTypes.
        /// </summary>
        private List<TaxType> TaxTypeList = new List<TaxType>();

        public string sNotes = string.Empty;

        // Legally Armed Variables
        public List<LegallyArmedLine> LALineList = new List<LegallyArmedLine>();

        // Loyalty Variables

        private string LoyaltyCardNumber = string.Empty;
        private string MembershipNumber = string.Empty;

        private clsLoadTransaction.ClientLoadTransactionHeader LTH =
            new clsLoadTransaction.ClientLoadTransactionHeader();

        /// <summary>
        /// An array of length one: it holds a single TransDetail slot, and TDL is a separate
        /// instance beside it.
        /// </summary>
        private clsLoadTransaction.TransDetail[] TD = new clsLoadTransaction.TransDetail[1];
        private clsLoadTransaction.TransDetail TDL = new clsLoadTransaction.TransDetail();

        //Invoice Extra Variables
        public string JobNumber = string.Empty;
        public string JobNotes = string.Empty;

        /// <summary>
        /// Defaults to true. Like AllowZeroSelling, it is overwritten only on the last lines of
        /// Load, so earlier setup steps see this default.
        /// </summary>
        private bool AllowNegativeStock = true;

        /// <summary>
        /// Defaults to "NA" rather than null or empty.
        /// </summary>
        private string BranchCode = "NA";
        /// <summary>
        /// Assigned only in the constructor and only when the invoice-extra parameter is enabled.
        /// Otherwise it stays empty, so Load's "Vehicle Info" test fails and the vehicle-info
        /// control is never touched.
        /// </summary>
        private string InvoiceExtraType = string.Empty;
        /// <summary>
        /// Always constructed, but added to pnlExtra only when the extra type is exactly "Vehicle
        /// Info". In every other case it exists without being shown.
        /// </summary>
        private ctrlVehicleInfo VHI = new ctrlVehicleInfo();

        private bool ByQty = true;
        private bool IsPrint = true;

        private string NegativeApprovedLines;
        private string NegativeSupervisor = string.Empty;
        private string NegativeReason = string.Empty;

        /// <summary>
        /// Keyed by the InvoiceLine object itself, so each line can have at most one stored price.
        /// Adding the same line twice with Add throws ArgumentException, while the indexer
        /// overwrites. Being readonly, the dictionary reference cannot be replaced, though its
        /// entries can change.
        /// </summary>
        private readonly Dictionary<InvoiceLine, double> PriceBeforeOverride =
            new Dictionary<InvoiceLine, double>();

        /// <summary>
        /// Filled in Load from Users.GetUserList(true). Every Username in it is added to
        /// cmbSalesman in list order, duplicates included.
        /// </summary>
        private List<Users.UserList> UserLst = new List<Users.UserList>();

        //Override Supervisor Control Variables
        private const double OverrideSupervisorPercent = 10;
        private string OverrideApprovedLines;
        private string OverrideSupervisor = string.Empty;
        private string OverrideReason = string.Empty;

        private double Units;
        private double Rands;
        private bool ChangedByLocal;
        private int CellChanging;
        private double PriceCellValueOrig;

        /// <summary>
        /// A composite format string with three slots: {0} after "Dear", {1} for points earned and
        /// {2} for the rand amount. For example, string.Format(SMSText, "Ann", 120, 35.5) fills
        /// them in that order. "\r\n" gives CRLF line breaks. Passing fewer than three arguments
        /// throws FormatException.
        /// </summary>
        private string SMSText =
            "Dear {0} \r\nYour Loyalty points have been loaded onto your card.\r\nPoints Earned: {1} \r\nRands Available: {2} .\r\nPlease note that your points earned can only be used after 48 hours of purchase. \r\nThank you for your support.\r\n\r\nKind Regards\r\nSummit Gear";

        /// <summary>
        /// Has only the slots {0} and {1}. Extra format arguments are ignored, but a literal brace
        /// in this text would have to be doubled to avoid a FormatException.
        /// </summary>
        private string SMSTextMegaBonus =
            "Dear {0} \r\nYou have earned R {1} on your Mega Bonus purchase and is only valid for one (1) year. \r\nPlease note that your points earned can only be used after 48 hours of purchase. \r\nThank you for your support.\r\n\r\nKind Regards\r\nSummit Gear Outfitters";

        // Shared Size Detection variables
        private readonly HashSet<InvoiceLine> SizeReturnWarned = new HashSet<InvoiceLine>();
        /// <summary>
        /// Uses an ordinal, case-insensitive comparer, so "abc" and "ABC" count as the same key.
        /// Adding the second one returns false.
        /// </summary>
        private readonly HashSet<string> SizeWarned = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Unlike the two sets above, this list keeps insertion order and allows repeated pairs.
        /// </summary>
        private readonly List<KeyValuePair<string, string>> SizeWarnings = new List<KeyValuePair<string, string>>();

        // Low-stock warning tracking
        private readonly List<KeyValuePair<string, string>> StockWarnings = new List<KeyValuePair<string, string>>();

        #endregion

        #region Controls

        /// <summary>
        /// Designer-created controls. InitializeComponent in the constructor creates and lays them
        /// out, so none of them may be used before that call.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnContactCust;
        private DevExpress.XtraEditors.SimpleButton btnSearchCust;
        private DevExpress.XtraEditors.SimpleButton btnSendSMS;
        private DevExpress.XtraEditors.ComboBoxEdit cmbPaymentType;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSalesman;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblOpen;
        private DevExpress.XtraEditors.LabelControl lblRetail;
        private DevExpress.XtraEditors.SimpleButton btnSupervisor;
        private DevExpress.XtraEditors.SimpleButton btnChangeSalesman;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl lblCredLimit;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl lblOrderNumber;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl lblBalance;
        private DevExpress.XtraEditors.TextEdit txtCreditLimit;
        private DevExpress.XtraEditors.TextEdit txtVATNo;
        private DevExpress.XtraEditors.TextEdit txtOrderNumber;
        private DevExpress.XtraEditors.SimpleButton btnOpenJob;
        private DevExpress.XtraEditors.TextEdit txtJobNumber;
        private DevExpress.XtraEditors.TextEdit txtClosedDate;
        private DevExpress.XtraEditors.TextEdit txtInvoiceDate;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl grpCurrency;
        private DevExpress.XtraEditors.TextEdit txtExchangeR;
        private DevExpress.XtraEditors.TextEdit txtCurrency;
        private DevExpress.XtraEditors.SimpleButton btnCancelInvoice;
        private DevExpress.XtraEditors.SimpleButton btnNewTask;
        private DevExpress.XtraEditors.SimpleButton btnReprintReceipt;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.CheckEdit chkAddress2;
        private DevExpress.XtraEditors.PanelControl grpLocal;
        private DevExpress.XtraEditors.TextEdit txtDiscountPerc;
        private DevExpress.XtraEditors.TextEdit txtSubTotal;
        private DevExpress.XtraEditors.TextEdit txtInclusive;
        private DevExpress.XtraEditors.TextEdit txtVAT;
        private DevExpress.XtraEditors.TextEdit txtExclusive;
        private DevExpress.XtraEditors.TextEdit txtDiscount;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.PanelControl pnlScanLine;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.SimpleButton btnPrintSerCustInfo;
        private DevExpress.XtraEditors.SimpleButton btnDispatchAll;
        private DevExpress.XtraGrid.GridControl gridCSerial;
        private DevExpress.XtraGrid.Views.Grid.GridView gridVSerial;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraEditors.SimpleButton btnPrintCosting;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.XtraEditors.SimpleButton btnPayment;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraGrid.GridControl gridCPayment;
        private DevExpress.XtraGrid.Views.Grid.GridView gridVPayment;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraEditors.CheckEdit chkCommPaidFull;
        private DevExpress.XtraEditors.CheckEdit chkCommPaid;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtDatePaid5;
        private DevExpress.XtraEditors.TextEdit txtDatePaid4;
        private DevExpress.XtraEditors.TextEdit txtDatePaid3;
        private DevExpress.XtraEditors.TextEdit txtDatePaid2;
        private DevExpress.XtraEditors.TextEdit txtDatePaid1;
        private DevExpress.XtraEditors.TextEdit txtCreditNotes;
        private DevExpress.XtraEditors.TextEdit txtAmtPaid5;
        private DevExpress.XtraEditors.TextEdit txtAmtPaid4;
        private DevExpress.XtraEditors.TextEdit txtAmtPaid3;
        private DevExpress.XtraEditors.TextEdit txtAmtPaid2;
        private DevExpress.XtraEditors.TextEdit txtAmtPaid1;
        private DevExpress.XtraEditors.TextEdit txtAmtPayable;
        private DevExpress.XtraEditors.MemoEdit txtNotes;
        private DevExpress.XtraEditors.SimpleButton btnMail;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rbtnDispatch;
        private System.Windows.Forms.BindingSource bsInvoiceHeader;
        private DevExpress.XtraEditors.PanelControl grpInternational;
        private DevExpress.XtraEditors.TextEdit txtIntInclusive;
        private DevExpress.XtraEditors.TextEdit txtIntVAT;
        private DevExpress.XtraEditors.TextEdit txtIntExclusive;
        private DevExpress.XtraEditors.TextEdit txtIntDiscount;
        private DevExpress.XtraEditors.TextEdit txtIntDiscPerc;
        private DevExpress.XtraEditors.TextEdit txtIntSubTotal;
        private System.Windows.Forms.BindingSource bsInvoiceSerials;
        private DevExpress.XtraEditors.TextEdit txtInvoiceNumber;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtRounding;
        private DevExpress.XtraEditors.TextEdit txtIntRounding;
        private DevExpress.XtraEditors.TextEdit txtAddCode;
        private DevExpress.XtraEditors.TextEdit txtAdd4;
        private DevExpress.XtraEditors.TextEdit txtAdd3;
        private DevExpress.XtraEditors.TextEdit txtAdd2;
        private DevExpress.XtraEditors.TextEdit txtAdd1;
        private DevExpress.XtraEditors.TextEdit txtCustName;
        private DevExpress.XtraEditors.LabelControl lblDispatched;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource bsInvoiceLine;
        private DevExpress.XtraGrid.Views.Grid.GridView gVLineItems;
        private DevExpress.XtraGrid.Columns.GridColumn colILineID;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colPartNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscount;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscounted_Total;
        private DevExpress.XtraGrid.Columns.GridColumn colCostPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colLastReceivedCost;
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouse;
        private DevExpress.XtraGrid.Columns.GridColumn colCreditQty;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialnumber;
        private DevExpress.XtraGrid.Columns.GridColumn colIntUnitPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colIntTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colIntDiscountedTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colIsConsignment;
        private DevExpress.XtraGrid.Columns.GridColumn colInvQty;
        private DevExpress.XtraGrid.Columns.GridColumn colConsQty;
        private DevExpress.XtraGrid.Columns.GridColumn colTAX;
        private DevExpress.XtraGrid.Columns.GridColumn colDelete;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnDelete;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.LabelControl lblVAT;
        private DevExpress.XtraEditors.TextEdit txtPaymentType;
        private DevExpress.XtraEditors.TextEdit txtSalesman;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnInventoryView;
        private DevExpress.XtraGrid.Columns.GridColumn colPartNumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialNumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colFARegID;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouse1;
        private DevExpress.XtraGrid.Columns.GridColumn colDispatch;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnDispFirearm;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnFirearm;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private System.Windows.Forms.BindingSource bsCostingList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCosting;
        private DevExpress.XtraGrid.Columns.GridColumn colItemcode;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription1;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalSelling;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalCost;
        private DevExpress.XtraGrid.Columns.GridColumn colGP;
        private DevExpress.XtraGrid.Columns.GridColumn colGPP;
        private DevExpress.XtraGrid.Columns.GridColumn colMUP;
        private DevExpress.XtraEditors.SimpleButton btnUpdateVATNumber;
        private DevExpress.XtraEditors.SimpleButton btnUpdateOrderNumber;
        private DevExpress.XtraEditors.ToggleSwitch tsTAX;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.SimpleButton btnFinance;
        private DevExpress.XtraEditors.SimpleButton btnDeposit;
        private DevExpress.XtraEditors.ToggleSwitch tgSwitchCurrency;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.SplitContainerControl scMain;
        private DevExpress.XtraEditors.PanelControl pnlExtra;
        private DevExpress.XtraEditors.LabelControl lblSaved;
        private DevExpress.XtraEditors.SimpleButton btnFinanceQuote;
        private DevExpress.XtraEditors.LabelControl lblDeposit;
        private DevExpress.XtraEditors.TextEdit txtDeposit;
        private DevExpress.XtraEditors.DropDownButton btnFADocumentation;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem bbtnPrint;
        private DevExpress.XtraBars.BarButtonItem bbtnMail;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup rrgPeriods;
        private DevExpress.XtraBars.PopupMenu pumPrintMail;
        private DevExpress.XtraBars.BarButtonItem bbtnPrintSAPS;
        private DevExpress.XtraBars.BarButtonItem bbtnEMailSAPS;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitQty;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceByUnit;
        private DevExpress.XtraGrid.Columns.GridColumn colUnits;
        private DevExpress.Utils.FlyoutPanel flyoutPanel;
        private DevExpress.XtraEditors.RadioGroup rgOptions;
        private DevExpress.XtraEditors.SimpleButton btnDeliveryNote;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraBars.BarButtonItem bbtnPreviewSAPS271;
        private DevExpress.XtraGrid.Columns.GridColumn colIsAlias;
        private DevExpress.XtraGrid.Columns.GridColumn colColour;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colAliasItemcode;
        private DevExpress.XtraEditors.TextEdit txtBalanceOutstanding;
        private DevExpress.XtraEditors.SimpleButton btnLayBy;
        private System.ComponentModel.BackgroundWorker bgwSendFATriggerMail;
        private DevExpress.XtraEditors.SimpleButton btnChangeInvoiceDate;
        private DevExpress.XtraEditors.CheckEdit chkIsConsignment;
        private DevExpress.XtraGrid.Columns.GridColumn colIsProm;
        private DevExpress.XtraGrid.Columns.GridColumn colPromPerc;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox cmbProm;
        private DevExpress.Utils.ImageCollection PromItem;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private DevExpress.XtraEditors.PanelControl pnlPUContainer;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.LabelControl lblRands;
        private DevExpress.XtraEditors.LabelControl lblMoolhas;
        private DevExpress.XtraBars.BarButtonItem bbtnGiveLoyaltyDiscount;
        private DevExpress.XtraBars.PopupMenu pumGiveLoyaltyDiscount;
        private DevExpress.XtraBars.BarButtonItem bbtnRemoveLoyalty;
        private DevExpress.XtraBars.BarButtonItem bbtnViewLoyalty;
        private DevExpress.XtraEditors.SimpleButton btnTestAPIWA;
        private DevExpress.XtraBars.BarButtonItem bbtnLateLoyaltyDiscount;

        #endregion

        /// <summary>
        /// Explicit interface implementations are reachable only through an IInvoiceForm reference.
        /// Each one reads and writes the matching public field, so both routes always see the same
        /// value.
        /// </summary>
        string IInvoiceForm.InvoiceNumber
        {
            get { return InvoiceNumber; }
            set { InvoiceNumber = value; }
        }

        string IInvoiceForm.sCustomerNumber
        {
            get { return sCustomerNumber; }
            set { sCustomerNumber = value; }
        }

        double IInvoiceForm.InvoiceTotal
        {
            get { return InvoiceTotal; }
            set { InvoiceTotal = value; }
        }

        /// <summary>
        /// Setting IsSaved through the interface changes the public IsSaved field directly; no
        /// other state is touched.
        /// </summary>
        bool IInvoiceForm.IsSaved
        {
            get { return IsSaved; }
            set { IsSaved = value; }
        }

        public frmInvoiceN()
        {
            // Must run first, because every control referenced below, including scMain, pnlExtra
            // and bsInvoiceLine, is created here.
            InitializeComponent();

            // Checked once at construction. Enabling the parameter later does not rebuild the
            // panel of a form that already exists.
            if (MelvinixDataLib.Parameters.EnableInvoiceExtra())
            {
                // ResumeLayout(false) leaves layout unperformed while the size, split visibility
                // and panel contents change. The ResumeLayout(true) after the block then applies
                // one layout pass for all of them.
                ResumeLayout(false);
                this.ClientSize = new Size(1123, 641);
                // Shows both halves of the split container so that pnlExtra becomes visible.
                this.scMain.PanelVisibility = SplitPanelVisibility.Both;
                this.StartPosition = FormStartPosition.CenterScreen;

                InvoiceExtraType = MelvinixDataLib.Parameters.GetInvoiceExtraTypeString();
                // Counts down so each RemoveAt hits an index that still exists. With three
                // controls it removes index 2, then 1, then 0. Counting up would shift the
                // remaining controls down and skip every other one.
                for (int i = pnlExtra.Controls.Count - 1; i >= 0; i--)
                    pnlExtra.Controls.RemoveAt(i);

                // An exact, case-sensitive string match. "vehicle info" or a trailing space would
                // leave the panel empty.
                if (InvoiceExtraType == "Vehicle Info")
                {
                    VHI.Dock = System.Windows.Forms.DockStyle.Fill;
                    pnlExtra.Controls.Add(VHI);
                }

                ResumeLayout(true);
            }

            // Both handlers are wired after InitializeComponent, because bsInvoiceLine is only
            // created there. ItemChanged fires when an item in the bound invoice-line list
            // changes.
            ISL.txtScanLine.EnabledChanged += txtScanLine_EnabledChanged;
            bsInvoiceLine.CurrencyManager.ItemChanged += CurrencyManager_ItemChanged;
            WireLineChanges();
        }

        private void frmInvoice_Load(object sender, EventArgs e)
        {
            // Read first because the warehouse lookup, salesman defaults and combo text below all
            // depend on it.
            UserName = melvinix.PubClass.PUserName;

            UserDefaultWH = MelvinixDataLib.Users.GetUserDefaultWarehouse(UserName);
            TaxInclusiveRetail = MelvinixDataLib.FinancialDLLinq.GetRetailPriceInclusive();

            // With branches disabled, the branch code and address-2 flag are not loaded at all.
            if (MelvinixDataLib.InventoryDLLINQ.IsBranchesEnabled())
            {
                DefaultBranchCode = LookupLists.GetUserDefaultBranchCode();
                UseAddress2 = LookupLists.UseAddr2ForBranch(UserDefaultWH);
            }

            AllowSalesPersonChange = melvinix.PubClass.AllowSalesPersonChange;

            // Writes the user's default warehouse back into the shared PubClass state, where
            // anything else reading PMyDefaultWH sees it.
            melvinix.PubClass.PMyDefaultWH = UserDefaultWH;

            IsSuperVisor = melvinix.PubClass.IsSupervisor;

            UserLst = MelvinixDataLib.Users.GetUserList(true);

            TaxTypeList = melvinix.PubClass.MyTaxTypes;

            // Set on every load, for new and existing invoices alike.
            IsLocked = true;
            InternalReprint = true;

            InvoiceNotFound = false;

            // Fills the salesman choices before the text is set, so the logged-in user appears as
            // the initial selection in both salesman boxes.
            foreach (Users.UserList u in UserLst)
            {
                cmbSalesman.Properties.Items.Add(u.Username);
            }

            cmbSalesman.Text = UserName;
            txtSalesman.Text = UserName;

            Rounding = MelvinixDataLib.FinancialDLLinq.GetRounding();

            // Only the current period start is loaded here; FirstPeriodLast and PreviousYear are
            // not assigned in Load.
            FirstPeriodThis = MelvinixDataLib.Parameters.GetFirstPeriodThis();

            lblOpen.Visible = false;
            lblRetail.Visible = false;

            // Runs before the branch below, which then reads IType, InvoiceNotFound and
            // IsNewInvoice.
            ConfigIType();

            // Both conditions must hold. A new invoice with InvoiceNotFound set falls into the
            // else branch and gets only the caption setup.
            if (!InvoiceNotFound && IsNewInvoice)
            {
                // On the new-invoice path these four steps run in this fixed order, followed by
                // focusing the scan line.
                UserRights();

                SetUpGrid();
                SetStatus();
                ButtonSetup();
                // Focuses the scan line so the first keyboard or scanner input goes to item entry.
                ISL.txtScanLine.Focus();

                // Disabled here on both paths for account invoices. Nothing in Load re-enables it.
                if (IType == InvoiceType.AccountInvoice)
                    btnSave.Enabled = false;
            }
            else
            {
                ISL.txtScanLine.Focus();

                if (IType == InvoiceType.AccountInvoice)
                    btnSave.Enabled = false;

                //Setup headings for Totals
                if (!TaxInclusiveRetail)
                {
                    colUnitPrice.Caption = "Excl Unit Price";
                    colTotal.Caption = "Excl Total ";
                    colDiscounted_Total.Caption = "Excl Disc Total";
                }
                else if (IsWholesale)
                {
                    colUnitPrice.Caption = "Excl Unit Price";
                    colTotal.Caption = "Excl Total ";
                    colDiscounted_Total.Caption = "Excl Disc Total";
                }
                else
                {
                    colUnitPrice.Caption = "Incl Unit Price";
                    colTotal.Caption = "Incl Total ";
                    colDiscounted_Total.Caption = "Incl Disc Total";
                }
            }

            // Re-reads the parameter. Because InvoiceExtraType is filled only when the parameter
            // was on at construction, both checks agree unless the setting changed in between.
            if (MelvinixDataLib.Parameters.EnableInvoiceExtra() && InvoiceExtraType == "Vehicle Info")
            {
                // A new invoice shows the vehicle panel's save button and starts a blank record
                // for InvoiceNumber. An existing invoice hides the button and loads the stored
                // record instead.
                if (IsNewInvoice)
                {
                    VHI.btnSave.Visible = true;
                    VHI.AddNew(InvoiceNumber);
                }
                else
                {
                    VHI.btnSave.Visible = false;
                    VHI.LoadInfo(InvoiceNumber);
                }
            }

            // Only supervisors can open the item search; everyone else must scan or type codes
            // into the scan line.
            ISL.btnItemSearch.Enabled = IsSuperVisor;

            // Loaded last, after the grid, status and button setup. None of those steps sees these
            // database values; they see the field defaults instead.
            AllowNegativeStock = MelvinixDataLib.InventoryDLLINQ.AllowNegativeStocksale();
            AllowZeroSelling = MelvinixDataLib.InventoryDLLINQ.AllowZeroSelling();
        }
    }
}
