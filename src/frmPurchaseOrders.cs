/*
 * Runs the purchase order window. On load it reads warehouse and branch settings, then either
 * builds a new order header with a number drawn from the pool, or loads a saved order together
 * with its back-order lines. SetButtons then sets which controls show from the header state and
 * calls SetupGrid to lay out the line grid for a local or a foreign-currency supplier. The header
 * lives in OH and is bound through bsOrderHeader; for saved orders the FDB context tracks it.
 * Scanned items reach the order through the shared scan-line control: when its text box is
 * disabled, the form takes the scanned line, adds it and re-enables the box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

namespace MiraLin
{
    public partial class frmPurchaseOrders : DevExpress.XtraEditors.XtraForm, IPurchaseOrderForm
    {
        /// <summary>
        /// Supplier chosen by the caller. newPO copies it into the new header and, when
        /// IsFromSupplier is set, uses it to fetch the supplier details.
        /// </summary>
        public string SupplierNumber = "";
        /// <summary>
        /// Set by newPO to the user's default warehouse from PubClass.
        /// </summary>
        public string DefaultWarehouse = "";
        /// <summary>
        /// Order number. For a new order, newPO replaces it with the number taken from the pool.
        /// For a saved order it must hold the number to open before the form loads.
        /// </summary>
        public string PONumber = "";        
        public string JobNumber = "";
        public string BONumber = "";
        /// <summary>
        /// Read in frmPurchaseOrders_Load to choose between newPO and ExistingOrder, so it must be
        /// set before the form is shown. SetButtons also uses it to show the new-order controls and
        /// hide those for saved orders.
        /// </summary>
        public bool IsNewPO = false;
        /// <summary>
        /// Set false once a new header is built and true after ExistingOrder runs, even when no
        /// order with that number was found.
        /// </summary>
        public bool IsSaved = false;
        public bool IsFromSupplier = false;
        public bool IsFromSupplierPayments = false;
        /// <summary>
        /// Second part of the pool reply, parsed in newPO; the first part becomes PONumber.
        /// </summary>
        public int PoolField = 0;
        /// <summary>
        /// Drives SetupGrid's choice of layout. It is taken from the supplier in newPO or from the
        /// saved header in ExistingOrder.
        /// </summary>
        public bool IsInternational = false;
        public bool IsFromExternal = false;
        public string iGroup;
        public string iType;
        public string iBrand;
        public bool ioptPartNo = false;
        public bool ioptDescription = false;
        public string iWareHouse;
        private string ItemWarehouse = "";
        public string UserDefaultWH = "";
        public string UserName = "";
        public bool IsFromBackOrder = false;
        private double CustDiscount = 0;
        private int ScanRow = 0;
        private double VAT = 0;        
        /// <summary>
        /// Closed, Cancelled and Completed copy the saved header's flags and are filled by
        /// ExistingOrder. Completed also decides whether the scan line loads and whether the GRV
        /// and change-supplier buttons show.
        /// </summary>
        private bool Closed = false;
        private bool Cancelled = false;
        private bool Completed = false;
        private bool ByGTB = false;        
        private DateTime FirstPeriodThis;
        private DateTime FirstPeriodLast;
        private string ThisPeriod;        
        private bool PreviousYear;
        private bool IsConsignment = false;
        public string DefaultBranchCode;
        public bool UseAddress2 = false;
        private int SelectedRow = 0;
        /// <summary>
        /// First AllowInterBranch value in InventoryParameters, read on load; it is false when that
        /// table has no rows.
        /// </summary>
        private bool AllowInterBranch = false;
        private bool NumberGivenBack = false;
        private bool SaveFailed = false;
        /// <summary>
        /// Main context, recreated on load, in newPO and in ExistingOrder. The saved header and
        /// back-order lines are read through it, so it tracks their changes.
        /// </summary>
        private MelvinixDataLib.MelvinixDataContext FDB = new MelvinixDataLib.MelvinixDataContext();
        private MelvinixDataLib.MelvinixDataContext FDBLookup = new MelvinixDataLib.MelvinixDataContext();
        private MelvinixDataLib.MelvinixDataContext FDBS = new MelvinixDataLib.MelvinixDataContext();
        private MelvinixDataLib.MelvinixDataContext FDBOrg = new MelvinixDataLib.MelvinixDataContext();
        /// <summary>
        /// Single scan-line control used for the form's whole life. LoadScanLine docks it into
        /// pnlScanLine, and the constructor listens to its text box.
        /// </summary>
        private MiraLin.UserControls.ctrlItemScanLine ISL = new MiraLin.UserControls.ctrlItemScanLine();
        private MelvinixDataLib.InventoryDLLINQ.ItemScannedLine ISCLine = new MelvinixDataLib.InventoryDLLINQ.ItemScannedLine();
        /// <summary>
        /// Current order header. It is the item bsOrderHeader adds for a new order, or the row FDB
        /// returns for a saved one, and it is null when that lookup finds nothing.
        /// </summary>
        private MelvinixDataLib.OrderHeader OH = new MelvinixDataLib.OrderHeader();
        private MelvinixDataLib.OrderHeader OrigOH = new MelvinixDataLib.OrderHeader();
        private List<MelvinixDataLib.OrderLine> OrderLines = new List<MelvinixDataLib.OrderLine>();
        private List<MelvinixDataLib.OrderLine> OrigOrderLines = new List<MelvinixDataLib.OrderLine>();
        private MelvinixDataLib.OrderLine OLine = new MelvinixDataLib.OrderLine();
        /// <summary>
        /// Back-order lines of the opened order, bound through bsOrderLineBO.
        /// </summary>
        private List<MelvinixDataLib.OrderLineBO> BOLines = new List<MelvinixDataLib.OrderLineBO>();
        private MelvinixDataLib.OrderLineBO BOLine = new MelvinixDataLib.OrderLineBO();
        /// <summary>
        /// Supplier details fetched by newPO; null when the lookup finds no supplier.
        /// </summary>
        private MelvinixDataLib.SupplierLINQ.SupplierHeaderInfo ThisSupp = new MelvinixDataLib.SupplierLINQ.SupplierHeaderInfo();
        private List<MelvinixDataLib.TaxType> TaxTypeList = new List<MelvinixDataLib.TaxType>();
        private List<MelvinixDataLib.Users.WarehouseList> WHList = new List<MelvinixDataLib.Users.WarehouseList>();
        private List<Inventories.InventoryAliasList> InvAliases = new List<Inventories.InventoryAliasList>();
        private List<Inventories.IBTToPO> IBTToPOLines = new List<Inventories.IBTToPO>();
        public List<Classes.clsSupplierPayments.GRVListItem> GRVPOItems = new List<Classes.clsSupplierPayments.GRVListItem>();
        /// <summary>
        /// Starts true and is set false by ExistingOrder when the saved order is international.
        /// </summary>
        private bool ChangedByLocal = true;
        private bool UpdateProductSupplier = true;        

        private System.ComponentModel.IContainer components;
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

        /// <summary>
        /// The explicit interface members read and write the same public fields. A caller holding
        /// only IPurchaseOrderForm therefore sets up the same state, such as IsNewPO and PONumber,
        /// that the load handler reads.
        /// </summary>
        string IPurchaseOrderForm.BONumber
        {
            get { return BONumber; }
            set { BONumber = value; }
        }
        bool IPurchaseOrderForm.IsFromExternal
        {
            get { return IsFromExternal; }
            set { IsFromExternal = value; }
        }
        bool IPurchaseOrderForm.IsFromSupplier
        {
            get { return IsFromSupplier; }
            set { IsFromSupplier = value; }
        }
        bool IPurchaseOrderForm.IsNewPO
        {
            get { return IsNewPO; }
            set { IsNewPO = value; }
        }
        bool IPurchaseOrderForm.IsSaved
        {
            get { return IsSaved; }
            set { IsSaved = value; }
        }
        string IPurchaseOrderForm.JobNumber
        {
            get { return JobNumber; }
            set { JobNumber = value; }
        }
        string IPurchaseOrderForm.PONumber
        {
            get { return PONumber; }
            set { PONumber = value; }
        }
        string IPurchaseOrderForm.SupplierNumber
        {
            get { return SupplierNumber; }
            set { SupplierNumber = value; }
        }

        public frmPurchaseOrders()
        {
            InitializeComponent();
            // Handlers are attached after InitializeComponent because bsOrderLine is created
            // there. Disabling the scan box is how a finished scan reaches
            // txtScanLine_EnabledChanged, and ItemChanged fires when a bound order line changes.
            this.ISL.txtScanLine.EnabledChanged += new System.EventHandler(this.txtScanLine_EnabledChanged);
            bsOrderLine.CurrencyManager.ItemChanged += new System.Windows.Forms.ItemChangedEventHandler(this.CurrencyManager_ItemChanged);
        }        
        private void frmPurchaseOrders_Load(object sender, EventArgs e)
        {            
            // The warehouse list backs the default-warehouse lookup. The user's default warehouse
            // is trimmed before it is used to pick the address-2 setting for the branch.
            WHList = MelvinixDataLib.Users.GetWarehouseNames();
            bsWarehouses.DataSource = WHList;
            bsWarehouses.MoveFirst();
            UserName = melvinix.PubClass.PUserName;
            UserDefaultWH = MelvinixDataLib.Users.GetUserDefaultWarehouse(UserName).Trim(); 
            // Both contexts are recreated here, replacing the ones made when the form was
            // constructed.
            FDB = new MelvinixDataLib.MelvinixDataContext();
            FDBOrg = new MelvinixDataLib.MelvinixDataContext();
            AllowInterBranch = FDB.InventoryParameters.Select(x => x.AllowInterBranch).FirstOrDefault();
            // Branch code and the address-2 flag are set only when branches are enabled. Otherwise
            // UseAddress2 stays false, and newPO stores false in UseAddr2.
            if (MelvinixDataLib.InventoryDLLINQ.IsBranchesEnabled())
            {
                DefaultBranchCode = MiraLin.Classes.LookupLists.GetUserDefaultBranchCode();            
                UseAddress2 = Classes.LookupLists.UseAddr2ForBranch(UserDefaultWH);
            }
            // New orders need SetButtons here. ExistingOrder calls it itself, but only when the
            // order is found.
            if (IsNewPO)
            {
                newPO();
                SetButtons();
            }
            else
            {
                ExistingOrder(PONumber);
            }            
        }
        private void SetButtons()
        {
            // GRV and change supplier are hidden for cancelled, completed or new orders. These two
            // read the Completed field, which only ExistingOrder sets, while the other buttons
            // read OH.Completed.
            btnGRV.Visible = OH.Cancelled ? false: Completed || IsNewPO? false: true;            
            btnChangeSupplier.Visible = OH.Cancelled ? false : Completed || IsNewPO ? false : true;
            btnEMail.Visible = IsNewPO ? false : true;
            btnPreview.Visible = IsNewPO ? false : true;
            btnPrint.Visible = IsNewPO ? false : true;
            // Update, close order and cancel show only for saved orders that are neither completed
            // nor cancelled. Save shows only for new orders that aren't cancelled.
            btnUpdate.Visible = !OH.Completed && !OH.Cancelled && !IsNewPO && !OH.Completed ? true : false;
            btnSave.Visible = !OH.Cancelled && IsNewPO ? true : false;
            btnCloseOrder.Visible = !OH.Cancelled && !IsNewPO && !OH.Completed ? true : false;
            btnCancel.Visible = !OH.Cancelled && !IsNewPO && !OH.Completed ? true : false;
            btnTask.Visible = IsNewPO ? false: true;           
            // The discount percentage can be edited only while the order is new, and the default
            // warehouse can be picked only then.
            txtDiscountPerc.Properties.ReadOnly = IsNewPO ? false : true;            
            lueDefWarehouse.Enabled = IsNewPO;
            gridVLineItems.OptionsBehavior.ReadOnly = OH.Completed ? true : false;
            colDelete.Visible = !OH.Cancelled && !OH.Completed;
            // grpCurrency follows the header flag here, but SetupGrid below shows it again
            // whenever the IsInternational field is true.
            grpCurrency.Visible = OH.IsInternational;
            // Headers whose Type is "BORDER" hide the job number controls. newPO stores JobNumber
            // in Type, so the caller's JobNumber decides this for new orders.
            txtJobNumber.Visible = OH.Type == "BORDER" ? false : true;
            lblJobNumber.Visible = OH.Type == "BORDER" ? false : true;
            btnViewJobCard.Visible = OH.Type == "BORDER" ? false : true;            
            btnImportFromIBT.Visible = IsNewPO ? true : false;
            // Each call resets the tick as well as the visibility, so calling SetButtons again
            // discards whatever the user chose in chkUpdateProductSupplier.
            chkUpdateProductSupplier.Visible = IsNewPO && AllowInterBranch ? true : false;
            chkUpdateProductSupplier.Checked = IsNewPO && AllowInterBranch ? true : false;
            // Uses the IsInternational field rather than OH.IsInternational. Both are set together
            // in newPO's supplier branch and in ExistingOrder.
            SetupGrid(IsInternational);
        }
        private void SetupGrid(bool International)
        {
            // Delete and part number always lead at positions 0 and 1. Every later index is set
            // explicitly for each layout.
            colDelete.Visible = true;
            colDelete.VisibleIndex = 0;
            colPartNumber.Visible = true;
            colPartNumber.VisibleIndex = 1;
            if (International)
            {
                // With aliases enabled, Colour and Size take positions 2 and 3 and push each later
                // column two places right; for example, Quantity moves from 3 to 5.
                if (MelvinixDataLib.InventoryDLLINQ.IsAliasesEnabled())
                {
                    colColour.Visible = true;
                    colColour.VisibleIndex = 2;
                    colSize.Visible = true;
                    colSize.VisibleIndex = 3;
                    colDescription.Visible = true;
                    colDescription.VisibleIndex = 4;
                    colQuantity.Visible = true;
                    colQuantity.VisibleIndex = 5;
                    // The foreign layout shows the IntPrice and IntTotal columns in place of Price
                    // and Total and doesn't place the on-hand column.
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
                grpCurrency.Visible = true;
                // The toggle's on text shows the header's supplier currency, and the international
                // amounts panel replaces the local one.
                tgSwitchCurrency.Properties.OnText = OH.SCurrency;
                grpAmountInt.Visible = true;
                grpAmounts.Visible = false;
            }
            else
            {
                if (MelvinixDataLib.InventoryDLLINQ.IsAliasesEnabled())
                {
                    colColour.Visible = true;
                    colColour.VisibleIndex = 2;
                    colSize.Visible = true;
                    colSize.VisibleIndex = 3;
                    colDescription.Visible = true;
                    colDescription.VisibleIndex = 4;
                    // The local layout puts the on-hand quantity before Quantity, so each later
                    // index is one higher than in the foreign layout; with aliases, Quantity is 6
                    // here against 5.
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
        public void newPO()
        {
            try
            {
                // Does nothing unless IsNewPO is set.
                if (IsNewPO == true)
                {
                    // Makes sure the purchase order pool is ready, then takes the next number,
                    // with half-second pauses before and after the fetch.
                    MelvinixDataLib.NumberPool.CheckPool(MelvinixDataLib.NumberPool.PrefixField.lbl007_PONumber, MelvinixDataLib.NumberPool.NumberField.Field7, MelvinixDataLib.NumberPool.NumberType.PurchaseOrder);
                    System.Threading.Thread.Sleep(500);
                    PONumber = MelvinixDataLib.NumberPool.GetNextItemNumber(MelvinixDataLib.NumberPool.NumberType.PurchaseOrder, null);
                    System.Threading.Thread.Sleep(500);
                    // The reply is split on the comma: "1042,7" gives PONumber "1042" and
                    // PoolField 7. A reply without a comma makes PoNum[1] throw, and the empty
                    // catch ends newPO before any header is added.
                    string[] PoNum = PONumber.Split(',');
                    PONumber = PoNum[0].ToString();
                    PoolField = Convert.ToInt32(PoNum[1].ToString());
                    FDB = new MelvinixDataLib.MelvinixDataContext();
                    OH = new MelvinixDataLib.OrderHeader();
                    // AddNew creates an item in bsOrderHeader's list and makes it current, so OH
                    // becomes that bound item rather than the object created just before. The cast
                    // needs the binding source's item type to be OrderHeader.
                    bsOrderHeader.AddNew();
                    OH = (MelvinixDataLib.OrderHeader)bsOrderHeader.Current;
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
                    // Type takes JobNumber, which SetButtons compares with "BORDER". ExchRate
                    // starts at 1 and all totals start at zero.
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
                    // The header's warehouse and DefaultWarehouse below both come from the user's
                    // default in PubClass.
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
                    OH.ExchRate = 1;
                    OH.POPO = false;
                    OH.GRVCount = 0;
                    OH.StockList = "";
                    OH.IsConsignment = false;
                    // Carries the branch address-2 flag worked out on load.
                    OH.UseAddr2 = UseAddress2;
                    OH.DiscountPerc = 0;
                    OH.InternationalDiscount = 0;
                    // Supplier details are filled in only when the caller opened the form for a
                    // given supplier. On success the scan line loads and save is enabled; on
                    // failure a message shows and the header keeps the blank details set above.
                    if (IsFromSupplier)
                    {
                        ThisSupp = new MelvinixDataLib.SupplierLINQ.SupplierHeaderInfo();
                        ThisSupp = MelvinixDataLib.SupplierLINQ.GetSupplierHeaderInfo(SupplierNumber);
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
                            // The supplier's Vatable flag is stored in NoVat, and the scan line
                            // later receives NoVat as CustVatable.
                            OH.NoVat = ThisSupp.Vatable;
                            OH.IsInternational = ThisSupp.IsInternational;
                            // IsInternational and the currency toggle follow the supplier, so the
                            // SetButtons call after newPO lays the grid out for that supplier.
                            IsInternational = ThisSupp.IsInternational;
                            tgSwitchCurrency.IsOn = ThisSupp.IsInternational;
                            OH.SCurrency = ThisSupp.Currency;                            
                            btnSave.Enabled = true;
                            LoadScanLine();
                            CheckItemsOnBONotOrdered();
                        }
                        else
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Supplier could not be loaded.", "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }                        
                    }
                    // Independent of the supplier branch, so both can run for the same new order.
                    if (IsFromSupplierPayments)
                    {
                        LoadFromPayments();
                    }                    
                    DefaultWarehouse = melvinix.PubClass.PMyDefaultWH;
                    IsSaved = false;
                    bsOrderHeader.ResetBindings(false);
                }                
            }
            catch (Exception)
            {

            }            
        }
        #region Data Methods
        private void ExistingOrder(string PONumber)
        {
            try
            {
                // Both binding sources are emptied first, so nothing from a previous order stays
                // bound.
                bsOrderHeader.Clear();
                bsOrderLine.Clear();
                // A fresh context reads the header, so OH is tracked by FDB. The parameter hides
                // the PONumber field, but Load passes that field's value.
                FDB = new MelvinixDataLib.MelvinixDataContext();
                OH = new MelvinixDataLib.OrderHeader();
                OH = FDB.OrderHeaders.Where(T => T.OrderNumber == PONumber).FirstOrDefault();
                // When no header matches, OH stays null, nothing is bound and SetButtons isn't
                // called, yet IsSaved still becomes true.
                if (OH != null)
                {
                    bsOrderHeader.DataSource = OH;
                    IsInternational = OH.IsInternational;
                    ChangedByLocal = IsInternational ? false : true;
                    Completed = OH.Completed;
                    Closed = OH.Closed;
                    Cancelled = OH.Cancelled;
                    // Completed orders get no scan line, so no items can be scanned onto them.
                    if (!Completed)
                    {
                        LoadScanLine();
                    }
                    BOLines = new List<MelvinixDataLib.OrderLineBO>();
                    // Back-order lines come from the same context. Confirm shows only when at
                    // least one line isn't yet PO-notified, and an empty list hides it.
                    BOLines = FDB.OrderLineBOs.Where(x => x.OrderNumber == PONumber).ToList();
                    bsOrderLineBO.DataSource = BOLines;
                    if (BOLines.Count > 0)
                    {
                        if (BOLines.Any(x => x.PONotified == false))
                        {
                            btnConfirm.Visible = true;
                        }
                        else
                        {
                            btnConfirm.Visible = false;
                        }
                    }
                    else
                    {
                        btnConfirm.Visible = false;
                    }
                    // SetButtons runs last because it reads the flags and IsInternational set
                    // above.
                    CheckOrderStatus();
                    SetButtons();
                }
                IsSaved = true;
            }
            catch (Exception exx)
            {
                // Shows the inner exception's message when there is one, otherwise the exception's
                // own.
                DevExpress.XtraEditors.XtraMessageBox.Show((exx.InnerException ?? exx).Message.ToString(), "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }            
        }
        #endregion
        #region Events
        private void txtScanLine_EnabledChanged(object sender, EventArgs e)
        {
            // The scan control disables its box when a line is ready. The handler acts only on
            // that change and ignores re-enabling.
            if (!ISL.txtScanLine.Enabled)
            {
                // NoVat is passed on as CustVatable and IsWholesale is reset to false before the
                // finished line is read.
                ISL.CustVatable = OH.NoVat;
                ISL.IsWholesale = false;
                ISCLine = new MelvinixDataLib.InventoryDLLINQ.ItemScannedLine();
                // The new object is replaced at once by the control's own ISCLine, which
                // AddNewLine then receives.
                ISCLine = ISL.ISCLine;
                AddNewLine(ISCLine);
                // Re-enabling raises EnabledChanged again, but the check above returns at once, so
                // there is no loop. Focus goes back to the box for the next scan.
                ISL.txtScanLine.Enabled = true;
                ISL.txtScanLine.Focus();
            }
        }
        #endregion
        #region Methods & Functions
        private void LoadScanLine()
        {
            pnlScanLine.Visible = true;
            for (int i = 0; i < pnlScanLine.Controls.Count; i++)
            {
                pnlScanLine.Controls.RemoveAt(i);
            }
            // The single ISL instance is docked to fill the panel. Each call resets it to
            // non-wholesale and allows selecting serial items.
            ISL.Dock = DockStyle.Fill;
            pnlScanLine.Controls.Add(ISL);
            ISL.IsWholesale = false;
            ISL.AllowSerialItemSelect = true;
            ISL.txtScanLine.Focus();
        }
        private static double RoundUpCost(double cost)
        {
            // Rounds up to the next cent: 12.341 becomes 1234.1, ceiling 1235, so 12.35, while
            // 12.30 stays 12.30. Converting to decimal first keeps 1.1 at exactly 110, where the
            // double product 110.00000000000001 would round up to 1.11. Negatives move toward
            // zero, so -12.345 gives -12.34. NaN, or a value outside the decimal range, makes the
            // cast throw OverflowException.
            return (double)(Math.Ceiling((decimal)cost * 100) / 100);
        }
        private double PurchaseLineCost(MelvinixDataLib.InventoryDLLINQ.ItemScannedLine Line)
        {
            // LRCost is used when it is non-zero, otherwise SDCost.
            double baseCost = Line.LRCost == 0 ? Line.SDCost : Line.LRCost;
            // Alias lines, and a missing header, skip the supplier lookup and use the rounded base
            // cost.
            if (Line.IsAlias || Line.IsAliasOnly || OH == null) return RoundUpCost(baseCost);
            // A positive supplier cost wins over the base cost. With LRCost 0, SDCost 10.004 and
            // supplier cost 0 the result is 10.01; a supplier cost of 9.5 gives 9.50.
            double supplierCost = MelvinixDataLib.InventorySupplierDL.GetSupplierCost(Line.ItemCode, OH.SupplierNumber);
            return RoundUpCost(supplierCost > 0 ? supplierCost : baseCost);
        }
        #endregion
    }    
}
