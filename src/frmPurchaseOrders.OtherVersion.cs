/*
 * Runs the purchase order form. On load it reads the user's warehouses, default warehouse and
 * branch settings. It then either reserves a new order number and fills a blank bound OrderHeader,
 * or loads an existing header and its back-order lines by order number. OH is the header the form
 * edits, shown through bsOrderHeader, while bsOrderLine and bsOrderLineBO carry the lines. Items
 * are added through the embedded ctrlItemScanLine: when its text box turns disabled, the form
 * takes the scanned line, adds it and re-enables the box. SetButtons must run after OH is set,
 * because button visibility, read-only state and the grid layout all depend on the header's flags
 * and on IsNewPO.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixAccount.Classes.TaxTypes;
using MiraLin.Classes;
using MiraLin.Classes.SysDef;
using MiraLin.Classes.Website;
using MiraLin.UserControls;
using MelvinixDataLib;
using MelvinixDataLib.Banking;
using static MelvinixDataLib.InventoryDLLINQ;
using static MelvinixDataLib.SupplierLINQ;
using static MelvinixDataLib.Users;
using MelvinixPrinting.Classes;

namespace MiraLin
{
    public partial class frmPurchaseOrders : XtraForm
    {
        #region Initializations

        /// <summary>
        /// Set by the caller before the form loads. Load uses it to choose between newPO and
        /// ExistingOrder, and SetButtons uses it to show save and IBT import for new orders or
        /// update, cancel, close, print and e-mail for saved ones.
        /// </summary>
        public bool IsNewPO = false;
        public bool IsSaved = false;
        /// <summary>
        /// When true, newPO fills the header's supplier, address, VAT and currency fields from
        /// SupplierNumber and opens the scan line. When false the header keeps empty supplier
        /// fields.
        /// </summary>
        public bool IsFromSupplier = false;
        public bool IsFromSupplierPayments = false;
        public string SupplierNumber = "";
        public string DefaultWarehouse = "";
        /// <summary>
        /// For an existing order the caller sets this before Load. For a new order newPO overwrites
        /// it with the first comma-separated part of the number reserved from the pool.
        /// </summary>
        public string PONumber = "";
        /// <summary>
        /// Second comma-separated part of the pool result, converted with Convert.ToInt32. For
        /// example, a result of "PO100,7" gives PONumber "PO100" and PoolField 7.
        /// </summary>
        public int PoolField;
        /// <summary>
        /// Selects the grid layout in SetupGrid: international orders show the IntPrice and
        /// IntTotal columns and the foreign-amount panel. It is set from the supplier in newPO and
        /// from the header in ExistingOrder.
        /// </summary>
        public Boolean IsInternational = false;
        public Boolean IsFromExternal = false;
        /// <summary>
        /// Copied into OH.Type for new orders. A type of "BORDER" hides the job number box, its
        /// label and the job card button in SetButtons.
        /// </summary>
        public string JobNumber = "";

        public Boolean IsFromBackOrder = false;
        public string BONumber = "";

        public string iGroup;
        public string iType;
        public string iBrand;
        public Boolean ioptPartNo;
        public Boolean ioptDescription;
        public string iWareHouse;

        string ItemWarehouse = "";

        double CustDiscount = 0.0;

        int ScanRow = 0;

        double VAT = 0;

        /// <summary>
        /// Closed, Cancelled and Completed copy the loaded header's flags in ExistingOrder. For a
        /// new order they stay false, so Completed only affects btnGRV and btnChangeSupplier for
        /// saved orders.
        /// </summary>
        bool Closed = false;
        bool Cancelled = false;
        bool Completed = false;
        bool ByGTB = false;

        bool PreviousYear = false;
        DateTime FirstPeriodThis;
        DateTime FirstPeriodLast;
        string ThisPeriod = "";

        public string DefaultBranchCode = "";

        /// <summary>
        /// Four separate data contexts. Load replaces FDB and FDBOrg, and newPO and ExistingOrder
        /// each replace FDB again. The header loaded in ExistingOrder therefore comes from
        /// whichever FDB was created at that moment.
        /// </summary>
        MelvinixDataContext FDB = new MelvinixDataContext();
        MelvinixDataContext FDBLookup = new MelvinixDataContext();
        MelvinixDataContext FDBS = new MelvinixDataContext();
        MelvinixDataContext FDBOrg = new MelvinixDataContext();
        /// <summary>
        /// A single scan line control, reused each time LoadScanLine runs. The constructor attaches
        /// the EnabledChanged handler to this instance's text box, so replacing the instance would
        /// leave the new one without that handler.
        /// </summary>
        ctrlItemScanLine ISL = new ctrlItemScanLine();
        ItemScannedLine ISCLine = new ItemScannedLine();

        /// <summary>
        /// The header currently being edited. newPO points it at the object created by
        /// bsOrderHeader.AddNew, and ExistingOrder points it at the row fetched by order number,
        /// which can be null if no row matches.
        /// </summary>
        OrderHeader OH = new OrderHeader();
        OrderHeader OrigOH = new OrderHeader();
        List<OrderLine> OrderLines = new List<OrderLine>();
        List<OrderLine> OrigOrderLines = new List<OrderLine>();
        OrderLine OLine = new OrderLine();

        /// <summary>
        /// Back-order lines for the loaded order. Any line with PONotified false makes btnConfirm
        /// visible.
        /// </summary>
        List<OrderLineBO> BOLines = new List<OrderLineBO>();
        OrderLineBO BOLine = new OrderLineBO();

        SupplierHeaderInfo ThisSupp = new SupplierHeaderInfo();

        bool IsConsignment = false;

        List<TaxType> TaxTypeList = new List<TaxType>();

        List<WarehouseList> WHList = new List<WarehouseList>();

        List<Inventories.InventoryAliasList> InvAliases = new List<Inventories.InventoryAliasList>();
        List<Inventories.IBTToPO> IBTToPOLines = new List<Inventories.IBTToPO>();

        /// <summary>
        /// Trimmed default warehouse of the logged-in user. When branches are enabled it decides
        /// whether the branch uses the second address.
        /// </summary>
        public string UserDefaultWH = "";

        /// <summary>
        /// Only set when branches are enabled, otherwise it stays false. newPO copies it into
        /// OH.UseAddr2.
        /// </summary>
        public Boolean UseAddress2 = false;

        public List<Classes.clsSupplierPayments.GRVListItem> GRVPOItems = new List<Classes.clsSupplierPayments.GRVListItem>();

        int SelectedRow = 0;

        public string UserName = "";

        /// <summary>
        /// Taken from the first InventoryParameters row. FirstOrDefault gives false when that table
        /// has no rows.
        /// </summary>
        Boolean AllowInterBranch = false;

        /// <summary>
        /// Starts true. ExistingOrder sets it to false for international orders and true for local
        /// ones.
        /// </summary>
        bool ChangedByLocal = true;

        bool UpdateProductSupplier = true;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit txtAddCode;
        private DevExpress.XtraEditors.TextEdit txtAdd4;
        private DevExpress.XtraEditors.TextEdit txtAdd3;
        private DevExpress.XtraEditors.TextEdit txtAdd2;
        private DevExpress.XtraEditors.TextEdit txtAdd1;
        private DevExpress.XtraEditors.TextEdit txtSuppName;
        private DevExpress.XtraEditors.SimpleButton btnSupplier;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.PanelControl grpCurrency;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtExchRate;
        private DevExpress.XtraEditors.TextEdit txtCurrency;
        private DevExpress.XtraEditors.PictureEdit picOverdue;
        private DevExpress.XtraEditors.SimpleButton btnViewJobCard;
        private DevExpress.XtraEditors.TextEdit txtJobNumber;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit dtpExpectedDate;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtIBTNumber;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblJobNumber;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.TextEdit txtCancelReason;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.MemoEdit meNotes;
        private DevExpress.XtraEditors.TextEdit txtCreatedBy;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.CheckEdit chkAdd2;
        private DevExpress.XtraEditors.CheckEdit chkCons;
        private DevExpress.XtraEditors.CheckEdit chkPayOnPO;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.SimpleButton btnGRV;
        private DevExpress.XtraEditors.SimpleButton btnEMail;
        private DevExpress.XtraEditors.SimpleButton btnCloseOrder;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private System.Windows.Forms.BindingSource bsOrderLine;
        private System.Windows.Forms.BindingSource bsOrderHeader;
        private DevExpress.XtraEditors.PanelControl grpAmounts;
        private DevExpress.XtraEditors.TextEdit txtVAT;
        private DevExpress.XtraEditors.TextEdit txtInclusive;
        private DevExpress.XtraEditors.TextEdit txtDiscountPerc;
        private DevExpress.XtraEditors.TextEdit txtSubTotal;
        private DevExpress.XtraEditors.TextEdit txtDiscount;
        private DevExpress.XtraEditors.TextEdit txtExclusive;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlScanLine;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridVLineItems;
        private DevExpress.XtraGrid.Columns.GridColumn colOLineID;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colPartNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colIntPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colIntTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colMovementQty;
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouse;
        private DevExpress.XtraGrid.Columns.GridColumn colGRVComplete;
        private DevExpress.XtraGrid.Columns.GridColumn colGRVQty;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryType;
        private DevExpress.XtraGrid.Columns.GridColumn colBOQty;
        private DevExpress.XtraGrid.Columns.GridColumn colBONumber;
        private DevExpress.XtraGrid.Columns.GridColumn colTAX;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderHeader;
        private DevExpress.XtraEditors.TextEdit txtPONumber;
        private DevExpress.XtraEditors.TextEdit txtPODate;
        private DevExpress.XtraGrid.Columns.GridColumn colDelete;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnDlete;
        public DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraEditors.SimpleButton btnTask;
        private System.Windows.Forms.BindingSource bsWarehouses;
        private DevExpress.XtraEditors.LookUpEdit lueDefWarehouse;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private System.Windows.Forms.BindingSource bsOrderLineBO;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBO;
        private DevExpress.XtraGrid.Columns.GridColumn colOLBOID;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderNumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colPartNumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colBOQty1;
        private DevExpress.XtraGrid.Columns.GridColumn colBONumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colPONotified;
        private DevExpress.XtraGrid.Columns.GridColumn colGRVNotified;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnItemcode;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.ToggleSwitch tgSwitchCurrency;
        private DevExpress.XtraEditors.PanelControl grpAmountInt;
        private DevExpress.XtraEditors.PanelControl grpAmntDescr;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.TextEdit txtDiscountPercInt;
        private DevExpress.XtraGrid.Columns.GridColumn colColour;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colIsAlias;
        private DevExpress.XtraEditors.SimpleButton btnImportFromIBT;
        private DevExpress.XtraEditors.SimpleButton btnChangeSupplier;
        private DevExpress.XtraGrid.Columns.GridColumn colOnHandQty;
        private DevExpress.XtraGrid.Columns.GridColumn colSTRatio;
        private DevExpress.XtraGrid.Columns.GridColumn colInvDays;
        private DevExpress.XtraGrid.Columns.GridColumn colOverStock;
        private DevExpress.XtraGrid.Columns.GridColumn colROQ;
        private DevExpress.XtraEditors.CheckEdit chkUpdateProductSupplier;
        private DevExpress.Utils.FlyoutPanel flyoutPanel;
        private DevExpress.XtraEditors.RadioGroup rgOptions;

        #endregion

        public frmPurchaseOrders()
        {
            // InitializeComponent must run first, because the handler hook below needs bsOrderLine
            // to exist.
            InitializeComponent();

            // Disabling the scan line's text box is the signal that a scanned line is ready.
            // txtScanLine_EnabledChanged then adds that line to the order.
            ISL.txtScanLine.EnabledChanged += new EventHandler(txtScanLine_EnabledChanged);

            // ItemChanged fires when an item in the order line binding source changes, for example
            // an edited grid cell.
            bsOrderLine.CurrencyManager.ItemChanged += CurrencyManager_ItemChanged; ;
        }

        private void frmPurchaseOrders_Load(object sender, EventArgs e)
        {
            // The warehouse list has to be bound before the header is loaded, so the
            // default-warehouse lookup can show the header's warehouse.
            WHList = Users.GetWarehouseNames();
            bsWarehouses.DataSource = WHList;
            bsWarehouses.MoveFirst();


            // The user name is needed next to read that user's default warehouse.
            UserName = melvinix.PubClass.PUserName;

            UserDefaultWH = Users.GetUserDefaultWarehouse(UserName).Trim();

            FDB = new MelvinixDataContext();
            FDBOrg = new MelvinixDataContext();
            // Whatever this reads, together with IsNewPO, controls whether the
            // update-product-supplier check box is shown.
            AllowInterBranch = FDB.InventoryParameters.Select(x => x.AllowInterBranch).FirstOrDefault();

            // Branch code and second-address use are only read when branches are enabled.
            // Otherwise DefaultBranchCode stays "" and UseAddress2 stays false.
            if (InventoryDLLINQ.IsBranchesEnabled() == true)
            {
                DefaultBranchCode = LookupLists.GetUserDefaultBranchCode();

                UseAddress2 = LookupLists.UseAddr2ForBranch(UserDefaultWH);

            }


            // New orders call SetButtons here. ExistingOrder calls SetButtons itself, and only
            // when the order is found.
            if (IsNewPO) //NEW
            {
                newPO();

                SetButtons();
            }
            else //FETCH
            {
                ExistingOrder(PONumber);

            }

        }

        private void SetButtons()
        {
            // btnGRV and btnChangeSupplier show only for a saved order that is neither cancelled
            // nor completed. For example, Cancelled=false, Completed=false and IsNewPO=false shows
            // them, while any of those being true hides them.
            btnGRV.Visible = (!OH.Cancelled ? (Completed || IsNewPO) ? false : true : false);
            btnChangeSupplier.Visible = (!OH.Cancelled ? (Completed || IsNewPO) ? false : true : false);
            // E-mail, preview, print and task actions need a saved order, so they are hidden while
            // IsNewPO is true.
            btnEMail.Visible = (IsNewPO ? false : true);
            btnPreview.Visible = (IsNewPO ? false : true);
            btnPrint.Visible = (IsNewPO ? false : true);
            // Update, close and cancel need a saved order that is neither completed nor cancelled.
            // Save is the reverse case: a new order that is not cancelled.
            btnUpdate.Visible = (!OH.Completed & !OH.Cancelled & !IsNewPO & (!OH.Completed) ? true : false);
            btnSave.Visible = (!OH.Cancelled & IsNewPO ? true : false);
            btnCloseOrder.Visible = (!OH.Cancelled & !IsNewPO & (!OH.Completed) ? true : false);
            btnCancel.Visible = (!OH.Cancelled & !IsNewPO & (!OH.Completed) ? true : false);
            btnTask.Visible = (IsNewPO ? false : true);
            // The discount percentage and default warehouse can only be changed before the first
            // save.
            txtDiscountPerc.Properties.ReadOnly = (IsNewPO ? false : true);
            lueDefWarehouse.Enabled = IsNewPO;
            // Line items can be edited unless the order is completed.
            gridVLineItems.OptionsBehavior.ReadOnly = (!OH.Completed ? false : true);
            colDelete.Visible = (!OH.Cancelled ? (OH.Completed) ? false : true : false);
            grpCurrency.Visible = (OH.IsInternational);
            txtJobNumber.Visible = (OH.Type == "BORDER" ? false : true);
            lblJobNumber.Visible = (OH.Type == "BORDER" ? false : true);
            btnViewJobCard.Visible = (OH.Type == "BORDER" ? false : true);
            btnImportFromIBT.Visible = (IsNewPO ? true : false);
            // The update-product-supplier box shows only on a new order when inter-branch is
            // allowed, and then starts unchecked. In every other case it is hidden and checked.
            chkUpdateProductSupplier.Visible = (IsNewPO && AllowInterBranch ? true : false);
            chkUpdateProductSupplier.Checked = (IsNewPO && AllowInterBranch ? false : true);

            // SetupGrid runs after the assignments above, so its settings for the same controls
            // are the ones that remain. It always makes colDelete visible, and it makes
            // grpCurrency visible for international orders. It receives the IsInternational field,
            // not OH.IsInternational.
            SetupGrid(IsInternational);
        }

        /// <summary>
        /// Orders the grid columns by VisibleIndex. Delete and part number always take positions 0
        /// and 1. Colour and size are added only when aliases are enabled, which pushes later
        /// columns two places to the right.
        /// </summary>
        private void SetupGrid(bool International)
        {
            colDelete.Visible = true;
            colDelete.VisibleIndex = 0;

            colPartNumber.Visible = true;
            colPartNumber.VisibleIndex = 1;

            if (International)
            {
                // International layout: foreign-currency price and total replace the local ones.
                // With aliases enabled the result is delete, part, colour, size, description,
                // quantity, IntPrice, IntTotal, GRV quantity, tax.
                if (InventoryDLLINQ.IsAliasesEnabled())
                {
                    colColour.Visible = true;
                    colColour.VisibleIndex = 2;

                    colSize.Visible = true;
                    colSize.VisibleIndex = 3;

                    colDescription.Visible = true;
                    colDescription.VisibleIndex = 4;

                    colQuantity.Visible = true;
                    colQuantity.VisibleIndex = 5;

                    colPrice.Visible = false;

                    colIntPrice.Visible = true;
                    colIntPrice.VisibleIndex = 6;

                    colTotal.Visible = false;

                    colIntTotal.Visible = true;
                    colIntTotal.VisibleIndex = 7;

                    colGRVQty.Visible = true;
                    colGRVQty.VisibleIndex = 8;

                    colTAX.Visible = true;
                    colTAX.VisibleIndex = 9;
                }
                else
                {
                    {
                        colColour.Visible = false;
                        colSize.Visible = false;

                        colDescription.Visible = true;
                        colDescription.VisibleIndex = 2;

                        colQuantity.Visible = true;
                        colQuantity.VisibleIndex = 3;

                        colPrice.Visible = false;

                        colIntPrice.Visible = true;
                        colIntPrice.VisibleIndex = 4;

                        colTotal.Visible = false;

                        colIntTotal.Visible = true;
                        colIntTotal.VisibleIndex = 5;

                        colGRVQty.Visible = true;
                        colGRVQty.VisibleIndex = 6;

                        colTAX.Visible = true;
                        colTAX.VisibleIndex = 7;
                    }
                }

                // The currency toggle's "on" text shows the header's supplier currency, and the
                // foreign-amount totals panel replaces the local one.
                grpCurrency.Visible = true;
                tgSwitchCurrency.Properties.OnText = OH.SCurrency;

                grpAmountInt.Visible = true;
                grpAmounts.Visible = false;
            }
            else
            {
                // Local layout adds the on-hand quantity before the quantity and uses the local
                // price and total. With aliases enabled the result is delete, part, colour, size,
                // description, on hand, quantity, price, total, GRV quantity, tax (indexes 0 to
                // 10).
                if (InventoryDLLINQ.IsAliasesEnabled())
                {
                    colColour.Visible = true;
                    colColour.VisibleIndex = 2;

                    colSize.Visible = true;
                    colSize.VisibleIndex = 3;

                    colDescription.Visible = true;
                    colDescription.VisibleIndex = 4;

                    colOnHandQty.Visible = true;
                    colOnHandQty.VisibleIndex = 5;

                    colQuantity.Visible = true;
                    colQuantity.VisibleIndex = 6;

                    colPrice.Visible = true;
                    colPrice.VisibleIndex = 7;

                    colIntPrice.Visible = false;

                    colTotal.Visible = true;
                    colTotal.VisibleIndex = 8;

                    colIntTotal.Visible = false;

                    colGRVQty.Visible = true;
                    colGRVQty.VisibleIndex = 9;

                    colTAX.Visible = true;
                    colTAX.VisibleIndex = 10;
                }
                else
                {
                    colColour.Visible = false;
                    colSize.Visible = false;

                    colDescription.Visible = true;
                    colDescription.VisibleIndex = 2;

                    colOnHandQty.Visible = true;
                    colOnHandQty.VisibleIndex = 3;

                    colQuantity.Visible = true;
                    colQuantity.VisibleIndex = 4;

                    colPrice.Visible = true;
                    colPrice.VisibleIndex = 5;

                    colIntPrice.Visible = false;

                    colTotal.Visible = true;
                    colTotal.VisibleIndex = 6;

                    colGRVQty.Visible = true;
                    colGRVQty.VisibleIndex = 7;

                    colTAX.Visible = true;
                    colTAX.VisibleIndex = 8;
                }

                grpAmountInt.Visible = false;
                grpAmounts.Visible = true;

            }
        }

        /// <summary>
        /// Reserves the next PO number from the number pool and creates a blank header in
        /// bsOrderHeader. When opened from a supplier, it fills that supplier's details and starts
        /// the scan line. When opened from supplier payments, it calls LoadFromPayments. It does
        /// nothing unless IsNewPO is true, and the catch block hides any exception.
        /// </summary>
        public void newPO()
        {
            try
            {
                if (IsNewPO)
                {
                    NumberPool.CheckPool(MelvinixDataLib.NumberPool.PrefixField.PO, 
                                         MelvinixDataLib.NumberPool.NumberField.PO, 
                                         MelvinixDataLib.NumberPool.NumberType.PO);
                    
                    // Each pause blocks the UI thread for 500 ms.
                    Thread.Sleep(500);

                    // The pool returns "number,poolfield" as one string. The split below relies on
                    // there being at least two parts and on the second part being an integer.
                    PONumber = NumberPool.GetNextItemNumber(MelvinixDataLib.NumberPool.NumberType.PO, null);
                    
                    Thread.Sleep(500);

                    string[] Nos = PONumber.Split(',');
                    PONumber = Nos[0].ToString();
                    PoolField = Convert.ToInt32(Nos[1].ToString());

                    FDB = new MelvinixDataContext();

                    // AddNew adds an item to the header binding source. Its Current item is then
                    // cast to OrderHeader and edited in place, so the bound controls show the
                    // values set below.
                    OH = new OrderHeader();
                    bsOrderHeader.AddNew();

                    OH = (OrderHeader)bsOrderHeader.Current;
                    OH.OrderNumber = PONumber;
                    OH.SupplierNumber = SupplierNumber;
                    OH.SupplierName = "";
                    OH.AccountNumber = "";
                    OH.Address1 = "";
                    OH.Address2 = "";
                    OH.Address3 = "";
                    OH.Address4 = "";
                    OH.AddressCode = "";
                    OH.User = melvinix.PubClass.PUserName;
                    // The job number is stored as the order type, so SetButtons can later compare
                    // it with "BORDER".
                    OH.Type = JobNumber;
                    OH.OrderDate = DateTime.Now;
                    OH.SubTotal = 0;
                    OH.Discount = 0;
                    OH.Exclusive = 0;
                    OH.VAT = 0;
                    OH.Inclusive = 0;
                    OH.Notes = "";
                    OH.GRV = false;
                    OH.Closed = false;
                    OH.WarehouseShortName = melvinix.PubClass.PMyDefaultWH;
                    OH.NoVat = false;
                    OH.PPO = false;
                    OH.EDDate = DateTime.Now;
                    OH.Cancelled = false;
                    OH.CancelReason = "";
                    OH.IsInternational = false;
                    OH.InternationalCost = 0;
                    OH.SCurrency = "";
                    OH.Completed = false;
                    // A new order starts local, with an exchange rate of 1, no currency and all
                    // amounts at zero. The supplier lookup below may switch it to international.
                    OH.ExchRate = 1;
                    OH.POPO = false;
                    OH.GRVCount = 0;
                    OH.StockList = "";
                    OH.IsConsignment = false;
                    OH.UseAddr2 = UseAddress2;
                    OH.DiscountPerc = 0;
                    OH.InternationalDiscount = 0;

                    if (IsFromSupplier)
                    {
                        ThisSupp = new SupplierHeaderInfo();

                        // Returns null when the supplier cannot be loaded. In that case an error
                        // is shown and the header keeps the empty supplier fields set above.
                        ThisSupp = SupplierLINQ.GetSupplierHeaderInfo(SupplierNumber); ;

                        if (ThisSupp != null)
                        {
                            OH.SupplierNumber = ThisSupp.SupplierNumber;
                            OH.SupplierName = ThisSupp.SupplierName;
                            OH.AccountNumber = ThisSupp.DefaultExpenseAccount;
                            OH.Address1 = ThisSupp.Address1;
                            OH.Address2 = ThisSupp.Address2;
                            OH.Address3 = ThisSupp.Address3;
                            OH.Address4 = ThisSupp.Address4;
                            OH.AddressCode = ThisSupp.AddressCode;
                            // NoVat is assigned the supplier's Vatable flag as-is. The scan line
                            // later receives this value as CustVatable.
                            OH.NoVat = ThisSupp.Vatable;
                            OH.IsInternational = ThisSupp.IsInternational;

                            // The form flag and the currency toggle follow the supplier, so
                            // SetupGrid picks the international layout for it.
                            IsInternational = ThisSupp.IsInternational;

                            tgSwitchCurrency.IsOn = ThisSupp.IsInternational;

                            OH.SCurrency = ThisSupp.Currency;
                            btnSave.Enabled = true;

                            // The scan line is opened only after the supplier is known, and the
                            // supplier's back-order items are then checked.
                            LoadScanLine();

                            CheckItemsOnBONotOrdered();
                        }
                        else
                        {
                            XtraMessageBox.Show("Supplier could not be loaded.", "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    if (IsFromSupplierPayments)
                    {
                        LoadFromPayments();
                    }
                    // DefaultWarehouse takes the application's default warehouse, the same value
                    // written to OH.WarehouseShortName. IsSaved=false marks the order as not yet
                    // stored.
                    DefaultWarehouse = melvinix.PubClass.PMyDefaultWH;

                    IsSaved = false;
                }
                else
                {

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads the header for the given order number into bsOrderHeader, copies its status flags,
        /// opens the scan line unless the order is completed, and binds its back-order lines. The
        /// parameter hides the PONumber field, which this method leaves unchanged. If no header
        /// matches, the bindings stay cleared, SetButtons is not called and IsSaved is still set to
        /// true.
        /// </summary>
        private void ExistingOrder(string PONumber)
        {
            try
            {
                // Both binding sources are cleared before a fresh context is created, so no rows
                // from an earlier load remain in the grids.
                bsOrderHeader.Clear();
                bsOrderLine.Clear();

                FDB = new MelvinixDataContext();

                OH = new OrderHeader();

                OH = (from fees in FDB.OrderHeaders
                      where fees.OrderNumber == PONumber
                      select fees).FirstOrDefault();

                if (OH != null)
                {
                    bsOrderHeader.DataSource = OH;

                    IsInternational = OH.IsInternational;
                    // International orders start with ChangedByLocal=false, and local orders with
                    // true.
                    ChangedByLocal = (IsInternational ? false : true);

                    Completed = OH.Completed;
                    Closed = OH.Closed;
                    Cancelled = OH.Cancelled;

                    // A completed order gets no scan line, so no new items can be added to it.
                    if (!Completed)
                    {
                        LoadScanLine();
                    }


                    BOLines = new List<OrderLineBO>();
                    BOLines = (from lbos in FDB.OrderLineBOs
                               where lbos.OrderNumber == PONumber
                               select lbos).ToList();

                    bsOrderLineBO.DataSource = BOLines;

                    // btnConfirm shows when at least one back-order line has not had its PO
                    // notification. The Count check adds nothing beyond Any, which is false for an
                    // empty list.
                    if (BOLines.Count > 0 && BOLines.Any(x => x.PONotified == false))
                    {
                        btnConfirm.Visible = true;
                    }
                    else
                    {
                        btnConfirm.Visible = false;
                    }

                    // The order status is checked before SetButtons, so the buttons reflect the
                    // header that was just loaded.
                    CheckOrderStatus();

                    SetButtons();
                }

                IsSaved = true;
            }
            catch (Exception ex)
            {
                // Shows the inner exception's message when there is one, otherwise the exception's
                // own message.
                XtraMessageBox.Show((ex.InnerException ?? ex).Message.ToString(), "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on every change of the scan line text box's Enabled state, but only acts when it
        /// becomes disabled. Re-enabling the box at the end fires this handler again, and that
        /// second call does nothing because Enabled is then true.
        /// </summary>
        void txtScanLine_EnabledChanged(object sender, EventArgs e)
        {
            if (ISL.txtScanLine.Enabled == false)
            {
                // The scan line receives the header's NoVat flag and retail mode just before its
                // scanned line is read.
                ISL.CustVatable = OH.NoVat;
                ISL.IsWholesale = false;

                ISCLine = new ItemScannedLine();
                ISCLine = ISL.ISCLine;
                // The line built by the scan control is handed to AddNewLine, which adds it to the
                // order.
                AddNewLine(ISCLine);

                // Re-enabling and focusing the text box readies it for the next scan.
                ISL.txtScanLine.Enabled = true;
                ISL.txtScanLine.Focus();
            }
        }


        /// <summary>
        /// Shows the scan line panel and docks the shared ISL control into it. It is called from
        /// newPO once a supplier is loaded, and from ExistingOrder for orders that are not
        /// completed.
        /// </summary>
        private void LoadScanLine()
        {
            pnlScanLine.Visible = true;

            for (int i = 0; i < pnlScanLine.Controls.Count; i++)
            {
                // Controls are removed from the panel before ISL is added.
                pnlScanLine.Controls.RemoveAt(i);
            }

            // Fill docking sizes the scan control to the panel.
            ISL.Dock = DockStyle.Fill;
            pnlScanLine.Controls.Add(ISL);

            ISL.IsWholesale = false;

            // Lets the scan line select serial-numbered items, then focuses its text box so
            // scanning can start right away.
            ISL.AllowSerialItemSelect = true;

            ISL.txtScanLine.Focus();
        }
    }
}
