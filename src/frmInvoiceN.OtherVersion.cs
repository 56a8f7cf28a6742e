/*
 * Sets up the invoice entry form: its working state, a constructor that can build an extra side
 * panel, and the Load, FormClosing and Shown handlers. Callers set public fields such as
 * IsNewInvoice, IType, InvoiceNumber and IsWholesale before showing the form, because Load reads
 * them to decide its setup. For a new invoice, Load runs the rights, grid, status and button
 * setup. For an existing invoice, it only sets the price column captions. The constructor and Load
 * both test the same invoice-extra setting and match the same type string, so the vehicle panel
 * docked in the constructor is then filled or prepared in Load.
 */
using DevExpress.Charts.Model;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking.Helpers;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraPrintingLinks.Native.Commands;
using DevExpress.XtraReports.UserDesigner;
using EAGetMail;
using MelvinixAccount.Classes.TaxTypes;
using MelvinixAccount.Core_Classes.Accounts;
using MelvinixAccount.Core_Classes.GeneralLedgers;
using MiraLin.Classes;
using MiraLin.UserControls;
using MiraLin.UserControls.Other;
using MelvinixDataLib;
using MelvinixDataLib.InventoryDLLINQ;
using MelvinixDataLib.Users;
using MelvinixInvoice;
using MelvinixLegallyArmed;
using MelvinixLEeComm;
using MelvinixMyBonus;
using MelvinixMyBonus.clsLoadTransaction;
using MelvinixMyBonus.lib_mwf;
using MelvinixPrinting;
using SigPlusNET;
using System;
using System.Collections.Generic;
using System.ComponentModel;



using System.Runtime.CompilerServices;

using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmInvoiceN : DevExpress.XtraEditors.XtraForm
    {
        MelvinixDataContext db = new MelvinixDataContext();
        MelvinixDataContext FDB = new MelvinixDataContext();

        /// <summary>
        /// Invoice lines and one working line; both start empty with each new form instance, so
        /// nothing carries over between forms.
        /// </summary>
        List<InvoiceLine> INVLines = new List<InvoiceLine>();
        InvoiceLine INVLine = new InvoiceLine();
        InvoiceHeader IVH = new InvoiceHeader();
        InvoiceSerial SerLine = new InvoiceSerial();
        List<InvoiceSerial> SerLines = new List<InvoiceSerial>();
        Customer ThisCust = new Customer();
        MelvinixDataLib.QuoteHeader ThisQuote = new MelvinixDataLib.QuoteHeader();
        ctrlItemScanLine ISL = new ctrlItemScanLine();
        InventoryDLLINQ.ItemScannedLine ISCLine = new InventoryDLLINQ.ItemScannedLine();
        List<Inventories.InventoryAliasList> InvAliases = new List<Inventories.InventoryAliasList>();
        InvoiceHeader RecurringIVH = new InvoiceHeader();
        List<InvoiceLine> RecurringINVLines = new List<InvoiceLine>();

        /// <summary>
        /// Starts empty and is replaced in Load by the session user name, which also becomes the
        /// default salesman shown on the form.
        /// </summary>
        public string UserName = string.Empty;
        
        public string CustNo;
        public string CustCell;
        public string CustMail;
        
        public string SerialNumber;
        public string AltSerNumber;
        public string FARegID;
        /// <summary>
        /// Load passes this to the vehicle info panel's AddNew or LoadInfo, so a caller opening an
        /// existing invoice must set it before the form loads; it is still empty by default at that
        /// point.
        /// </summary>
        public string InvoiceNumber = string.Empty;
        public string RecurringInvoiceNumber = string.Empty;
        
        public string Barcode = string.Empty;
        public string ItemWarehouse;
        public string QuoteNumber;
        public string UsedFACode = string.Empty;

        public int UserID = 0;
        public int PoolField = 0;
        public int InvType = 0;
        private bool PreviousYear = false;

        public string iGroup;
        public string iType;
        public string iBrand;
        public bool ioptPartNo;
        public bool ioptDescription;
        public string iWareHouse;
        private double CustDiscount = 0;
        private bool PaymentReceived = false;

        /// <summary>
        /// Load sets this to true unconditionally, so any value a caller assigns before the form
        /// loads is overwritten.
        /// </summary>
        public bool IsLocked;
        /// <summary>
        /// Load also resets this to true, discarding a value set by the caller beforehand.
        /// </summary>
        public bool InternalReprint = true;
        public bool IsFromExt = false;
        /// <summary>
        /// Chooses both the setup branch in Load and whether the vehicle info panel is prepared for
        /// a new record (AddNew) or filled from a stored one (LoadInfo).
        /// </summary>
        public bool IsNewInvoice = false;
        public bool isLoading = false;
        public bool IsSaved = false;
        public bool IVHIsSaved = false;
        public bool bDelete = false;
        public bool IsSerialItem = false;
        private bool isFirearm = false;
        private bool SerialOpenInvoice = false;
        /// <summary>
        /// FormClosing checks this flag; while it is false, closing the window by any route other
        /// than the close button still runs btnClose_Click.
        /// </summary>
        public bool ClosedByButton = false;
        public bool AccountCust = false;

        public double iInvoiceMax;
        public bool iInvoiceAmend;
        public bool iInvoiceDiscount;
        public bool iInvoicePriceOverride;
        public int RecPoolField;

        public bool TransClosed = false;
        public bool CustOnHold = false;
        public bool VATable = false;
        public bool IsInternational = false;
        /// <summary>
        /// Affects only the captions set in Load for existing invoices, and only when retail prices
        /// are tax inclusive; then true selects the "Excl" captions and false the "Incl" ones.
        /// </summary>
        public bool IsWholesale = false;
        public bool TransStore = false;
        public bool FADispatched = false;
        /// <summary>
        /// Filled in Load from the user's settings, then copied into the shared PubClass value and,
        /// when branches are enabled, used to decide UseAddress2.
        /// </summary>
        public string UserDefaultWH = string.Empty;
        public bool LoadCust = false;
        private double TaxPercentage = 15;
        
        
        /// <summary>
        /// Initial value only; Load replaces it with the configured rounding from the financial
        /// settings before any other handler here uses it.
        /// </summary>
        private double Rounding = 10;
        
        /// <summary>
        /// Read in Load from the parameters; the form keeps this period start for the rest of its
        /// life.
        /// </summary>
        System.DateTime FirstPeriodThis;
        System.DateTime FirstPeriodLast;
        private string ThisPeriod;

        /// <summary>
        /// Copied from the session in Load; it also decides whether the scan line's item search
        /// button is enabled.
        /// </summary>
        private bool IsSuperVisor = false;
        public double CredLimit;
        public double CredBalance;
        public string LANumber;
        public string LAOpendBy;

        private int SelectedRow = 0;
        public string sCustomerNumber = string.Empty;
        public string sNotes = string.Empty;

        public string DefaultBranchCode;
        public string CreditExchangeNumber = string.Empty;
        public bool IsCreditExchange = false;
        public string CreditExchangeInvoicePaymentMethod = "CASH";
        public string CreditExchangeInvoiceNumber = string.Empty;
        public string CreditExchangeSalesPerson = string.Empty;

        public string EcommOrderNumber = string.Empty;
        public string EcommPaymentMethod = "WEBAccount";
        public string EcommInvoiceNumber = string.Empty;
        public double InvoiceTotal = 0;


        public string tDefaultCashAcc = string.Empty;
        List<TaxType> TaxTypeList = new List<TaxType>();
        
        public int TempID;
        public string CustName;
        public string CustSurname;
        public string CustIDNo;
        public string CompName;
        public bool IsFromTemp;
        public List<LegallyArmedLine> LALineList = new List<LegallyArmedLine>();
        /// <summary>
        /// Defaults to a cash invoice; when it is AccountInvoice, Load disables the Save button in
        /// both its branches.
        /// </summary>
        public InvoiceType IType = InvoiceType.CashInvoice;
        private InvStatus InvSt = InvStatus.Open;
        private PaymentType PT = PaymentType.Cash;

        public bool Loyalty = false;

        private string LoyaltyCardNumber = string.Empty;
        private string MembershipNumber = string.Empty;

        private decimal RedemptionAmount = 0;
        private bool PaymentLoyaltyPayment = false;

        /// <summary>
        /// Composite format text with three placeholders: {0} the addressee, {1} the points earned
        /// and {2} the rands available. Formatting it with fewer than three arguments makes
        /// String.Format throw a FormatException.
        /// </summary>
        private string SMSText = "Dear {0} \r\nYour Loyalty points have been loaded onto your card.\r\nPoints Earned: {1} \r\nRands Available: {2} .\r\nPlease note that your points earned can only be used after 48 hours of purchase. \r\nThank you for your support.\r\n\r\nKind Regards\r\nNorthfield";
        private double Units = 0;
        private double Rands = 0;
        ClientLoadTransactionHeader LTH = new ClientLoadTransactionHeader();
        public bool IsDiscounted = false;

        TransDetail[] TD = new TransDetail[1];
        TransDetail TDL = new TransDetail();

        /// <summary>
        /// Composite format text with two placeholders, {0} the addressee and {1} the amount
        /// earned, so it needs at least two format arguments.
        /// </summary>
        private string SMSTextMegaBonus = "Dear {0} \r\nYou have earned R {1} on your Mega Bonus purchase and is only valid for one (1) year. \r\nPlease note that your points earned can only be used after 48 hours of purchase. \r\nThank you for your support.\r\n\r\nKind Regards\r\nNorthfield Sports";

        public string JobNumber = string.Empty;
        public string JobNotes = string.Empty;
        private bool InvoiceNotFound = false;

        /// <summary>
        /// Load sets this only when branches are enabled, from the user's default warehouse;
        /// otherwise it keeps its default or the caller's value.
        /// </summary>
        public bool UseAddress2 = false;

        private bool AllowSalesPersonChange = false;
        /// <summary>
        /// Defaults to true but is replaced by the stored setting as the last step of Load.
        /// </summary>
        private bool AllowNegativeStock = true;
        private string BranchCode = "NA";
        private bool InvoiceExtraCaptured = false;

        public bool TaxInclusiveRetail = true;

        /// <summary>
        /// Assigned in the constructor only when the invoice-extra setting is on, and it stays
        /// empty otherwise. Load matches it only against "Vehicle Info"; an empty or any other
        /// value leaves the extra panel alone.
        /// </summary>
        string InvoiceExtraType = string.Empty;
        bool IsClosingInvoice = false;
        /// <summary>
        /// Created with the form but placed into pnlExtra only for the "Vehicle Info" type, which
        /// is the same condition under which Load calls AddNew or LoadInfo on it.
        /// </summary>
        ctrlVehicleInfo VHI = new ctrlVehicleInfo();
        private bool ChangedByLocal = false;

        private int CellChanging = 0;

        private MelvinixMyBonus.clsLoadTransaction.Community Comm = new MelvinixMyBonus.clsLoadTransaction.Community();

        private bool DepositIsRequired = false;
        private double RequiredDeposit = 0;
        private bool DepositPaid = false;

        private bool SellingPriceChanged = false;

        /// <summary>
        /// Filled in Load; every username in it becomes an entry in the salesman combo box.
        /// </summary>
        List<MelvinixDataLib.Users.UserList> UserLst = new List<MelvinixDataLib.Users.UserList>();

        private double TotalCost = 0;
        private double TotalSelling = 0;

        private double TotalCostM = 0;
        private double TotalSellingM = 0;
        private bool ByQty = true;
        private bool IsPrint = true;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer controls; these declarations have no initializers, so they are null until
        /// InitializeComponent assigns them.
        /// </summary>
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
        private DevExpress.XtraBars.BarButtonItem bbtnLateLoyaltyDiscount;

        /// <summary>
        /// Builds the designer controls, then, when the invoice-extra setting is on, widens the
        /// layout and docks the matching extra control. Finally it hooks the scan line and invoice
        /// line binding events; InitializeComponent has to run first so that the controls these
        /// steps touch exist.
        /// </summary>
        public frmInvoiceN()
        {
            InitializeComponent();

            if(MelvinixDataLib.Parameters.EnableInvoiceExtra())
            {
                this.ResumeLayout(false);
                // Resizes the client area to 1123 by 641 pixels so that both halves of the split
                // container have room once the second panel is shown.
                this.ClientSize = new System.Drawing.Size(1123, 641);
                // Showing both split panels exposes pnlExtra next to the main invoice area;
                // without the invoice-extra setting this line is skipped.
                scMain.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
                this.StartPosition = FormStartPosition.CenterScreen;
                InvoiceExtraType = MelvinixDataLib.Parameters.GetInvoiceExtraTypeString();

                // Removes controls from the last index down to zero, so each RemoveAt leaves the
                // lower indices unchanged. With three controls the loop removes 2, then 1, then 0;
                // counting upward would skip every second control as the later ones shift down.
                for (int C = pnlExtra.Controls.Count - 1; C >= 0; C--)
                {
                    pnlExtra.Controls.RemoveAt(C);
                }

                // Only "Vehicle Info" adds a control; any other type string leaves pnlExtra empty
                // after the loop above.
                switch (InvoiceExtraType)
                {
                    case "Vehicle Info":
                        // Fill docking makes the vehicle info control take the whole of pnlExtra.
                        VHI.Dock = DockStyle.Fill;
                        pnlExtra.Controls.Add(VHI);
                        break;
                    default:
                        break;
                }

                this.ResumeLayout(true);
            }
            // Hooked on the scan line control that is created with the form, so the handler is
            // attached from the start no matter which setup branch Load takes.
            ISL.txtScanLine.EnabledChanged += txtScanLine_EnabledChanged;

            // Subscribes to item changes on the invoice line binding source's currency manager;
            // bsInvoiceLine has no initializer of its own, so this relies on InitializeComponent
            // having created it.
            bsInvoiceLine.CurrencyManager.ItemChanged += CurrencyManager_ItemChanged;
        }

        /// <summary>
        /// Reads the user, branch, tax and rounding settings from shared session values and the
        /// data layer. It then resets the lock flags, fills the salesman list and picks a setup
        /// branch from IsNewInvoice. It also prepares the vehicle info panel and sets the item
        /// search button and the negative stock rule.
        /// </summary>
        private void frmInvoice_Load(object sender, EventArgs e)
        {
            UserName = melvinix.PubClass.PUserName;
            UserDefaultWH = MelvinixDataLib.Users.GetUserDefaultWarehouse(UserName);
            TaxInclusiveRetail = MelvinixDataLib.FinancialDLLinq.GetRetailPriceInclusive();
            // The default branch code and the address-2 choice are only looked up when branches
            // are enabled; otherwise they keep their existing values.
            if(InventoryDLLINQ.IsBranchesEnabled())
            {
                this.DefaultBranchCode = LookupLists.GetUserDefaultBranchCode();
                this.UseAddress2 = LookupLists.UseAddr2ForBranch(UserDefaultWH);
            }
            this.AllowSalesPersonChange = melvinix.PubClass.AllowSalesPersonChange;

            // Writes the user's warehouse into the shared session value, so other code that reads
            // PMyDefaultWH sees this user's default warehouse.
            melvinix.PubClass.PMyDefaultWH = UserDefaultWH;
            IsSuperVisor = melvinix.PubClass.IsSupervisor;
            UserLst = MelvinixDataLib.Users.GetUserList(true, false);
            TaxTypeList = melvinix.PubClass.MyTaxTypes;

            // These resets come before the branch choice, so values set by the caller for these
            // three flags do not survive into setup.
            IsLocked = true;
            InternalReprint = true;
            InvoiceNotFound = false;
            foreach (MelvinixDataLib.Users.UserList f in UserLst)
            {
                cmbSalesman.Properties.Items.Add(f.Username);
            }

            // The combo box and the read-only text both start on the logged-in user, who must
            // appear in the user list for the combo entry to match an item.
            cmbSalesman.Text = UserName;
            txtSalesman.Text = UserName;

            Rounding = MelvinixDataLib.FinancialDLLinq.GetRounding();
            FirstPeriodThis = MelvinixDataLib.Parameters.GetFirstPeriodThis();

            lblOpen.Visible = false;
            lblRetail.Visible = false;
            ConfigIType();
            // InvoiceNotFound was reset to false at the start of Load, so this choice turns on
            // IsNewInvoice and on whatever ConfigIType leaves in InvoiceNotFound.
            if (InvoiceNotFound == false && IsNewInvoice == true)
            {
                UserRights();
                SetUpGrid();
                SetStatus();
                ButtonSetup();
                ISL.txtScanLine.Focus();

                // Account invoices open with Save disabled; the same rule is repeated in the other
                // branch.
                if (IType == InvoiceType.AccountInvoice)
                    btnSave.Enabled = false;

            }
            else
            {
                ISL.txtScanLine.Focus();
                if(IType == InvoiceType.AccountInvoice)
                    btnSave.Enabled = false;

                // Captions show "Excl" when retail prices are not tax inclusive, or when they are
                // but the invoice is wholesale; "Incl" appears only for an inclusive retail
                // setting on a non-wholesale invoice. For example, TaxInclusiveRetail true with
                // IsWholesale false gives "Incl Unit Price".
                if (TaxInclusiveRetail == false)
                {
                    colUnitPrice.Caption = "Excl Unit Price";
                    colTotal.Caption = "Excl Total ";
                    colDiscounted_Total.Caption = "Excl Disc Total";
                }
                else
                {
                    if (IsWholesale == true)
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
            }

            // Uses the same setting as the constructor, so the vehicle info control handled here
            // is the one already docked into pnlExtra there.
            if(MelvinixDataLib.Parameters.EnableInvoiceExtra())
            { 
                switch (InvoiceExtraType)
                {
                    case "Vehicle Info":
                        // A new invoice gets an editable blank record keyed by InvoiceNumber; an
                        // existing invoice hides the save button and loads the stored record
                        // instead.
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
                        break;
                    default:
                        break;
                }
            }

            // The item search button on the scan line is enabled only for supervisors; all other
            // users can still use the scan line.
            ISL.btnItemSearch.Enabled = IsSuperVisor;
            // Replaces the default of true with the stored setting for whether stock may go
            // negative on a sale.
            AllowNegativeStock = MelvinixDataLib.InventoryDLLINQ.AllowNegativeStocksale();
        }

        /// <summary>
        /// When the form closes without ClosedByButton set, the close button's handler is called
        /// with null sender and arguments, so the close path runs however the window is closed.
        /// </summary>
        private void frmInvoice_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!ClosedByButton)
                btnClose_Click(null, null);
        }

        /// <summary>
        /// Focus requested during Load can have no effect because the form is not yet visible;
        /// Shown fires after the first display, so the scan line reliably gets focus here.
        /// </summary>
        private void frmInvoiceN_Shown(object sender, EventArgs e)
        {
            ISL.txtScanLine.Focus();
        }
    }
}
