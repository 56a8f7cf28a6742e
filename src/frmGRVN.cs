/*
 * Runs the goods-received form: on load it sets up tax types, the user's warehouse and branch
 * settings, then either starts a new receipt with a scan line or loads an existing receipt by
 * number. When the scan-line control disables its text box, the form takes the scanned line,
 * passes it to AddNewLine, and re-enables the box for the next scan. AddNewLine adds or updates
 * rows in the line binding source and counts the scan in ScannedQty. It then recalculates totals.
 * Picking a purchase order in the embedded picker loads that order, and picking a supplier records
 * it for later use.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using MiraLin.Classes;
using melvinix;
using MelvinixDataLib;
using static MelvinixDataLib.InventoryDLLINQ;

#endregion

namespace MiraLin
{
    public partial class frmGRVN : DevExpress.XtraEditors.XtraForm, IGRVForm
    {
        #region Interface

        /// <summary>
        /// Each explicit interface member reads and writes the public field of the same name, so
        /// code using IGRVForm and code using the fields directly see one shared value.
        /// </summary>
        string IGRVForm.GRVNum
        {
            get { return GRVNum; }
            set { GRVNum = value; }
        }

        eNums.GRVType IGRVForm.GType
        {
            get { return GType; }
            set { GType = value; }
        }

        bool IGRVForm.IsNewGRV
        {
            get { return IsNewGRV; }
            set { IsNewGRV = value; }
        }

        #endregion

        #region Globals

        /// <summary>
        /// Main Stuff
        /// </summary>
        public eNums.GRVType GType = eNums.GRVType.Existing;
        /// <summary>
        /// Receipt number that existingGRV loads on form load when GType is Existing.
        /// </summary>
        public string GRVNum = "";

        /// <summary>
        /// IsNewGRV is set from GType during load; IsFromTransactionsNew decides whether the
        /// purchase-order picker panel is shown.
        /// </summary>
        public bool IsNewGRV, IsFromExt, IsFromTransactionsNew, IsFromSupplier, IsFromExternal,
            IsFromTransferRequest;

        public string TransferRequestNumber = "";
        public string RequestingBranchCode = "";
        public int UserID;

        public bool isLoading, Loaded;
        /// <summary>
        /// Warehouse that AddNewLine may move a scanned line into, depending on stock in both
        /// warehouses.
        /// </summary>
        public string DefaultWarehouse = "";
        public string UserDefaultWarehouse = "";
        private MelvinixDataContext FDB = new MelvinixDataContext();

        private GRVHeader GVH = new GRVHeader();
        private List<GRVLine> GRVLines = new List<GRVLine>();
        private List<InventorySerialNumber> GRVSerialLines = new List<InventorySerialNumber>();
        public string SupplierNumber = "";

        public int oldQty;
        public bool bScratch, IsSaved;
        public double dVat;
        public bool bDelete;
        private double VAT = 15;
        private SupplierLINQ.SupplierHeaderInfo ThisSupp = new SupplierLINQ.SupplierHeaderInfo();

        public bool IsInternational, ImportCostsDone;
        private bool IsShortSupply;

        public bool IsPOPO;
        public int PoolField, RecPoolField;
        private double IntTransport;

        /// <summary>
        /// The bborder.
        /// </summary>
        public bool IsBOrder;

        private bool IsConsignment;

        /// <summary>
        /// The closed by butotn.
        /// </summary>
        public bool ClosedByButon;

        /// <summary>
        /// Purchase-order picker whose search and list events are wired in the constructor; it is
        /// placed on screen only when the form is opened from new transactions.
        /// </summary>
        private UserControls.Other.ctrlGRVPOPick POPick = new UserControls.Other.ctrlGRVPOPick();

        public string BONumber = "";
        public string PONumber = "";
        /// <summary>
        /// Copied from the picker each time its supplier search popup closes.
        /// </summary>
        private string SelectedSupplier = "";
        /// <summary>
        /// Set by double-clicking an order in the picker, then passed straight to
        /// LoadPurchaseOrder.
        /// </summary>
        public string SelectedPONumber = "";
        private string POType = "";
        private OrderHeader OH = new OrderHeader();
        private List<OrderLine> OrderLines = new List<OrderLine>();
        private List<TaxType> TaxTypeList = new List<TaxType>();

        /// <summary>
        /// Item Scanning starts here
        /// </summary>
        private UserControls.ctrlItemScanLine ISL = new UserControls.ctrlItemScanLine();

        /// <summary>
        /// Holds the line most recently taken from the scan-line control; it is replaced on every
        /// completed scan.
        /// </summary>
        private ItemScannedLine ISCLine = new ItemScannedLine();
        private bool DiscountByAmount;
        private int SelectedRow;

        /// <summary>
        /// True only while AddNewLine is running, from its first step until just before totals are
        /// recalculated.
        /// </summary>
        private bool AddingNewLine;
        /// <summary>
        /// Filled on load only when branches are enabled.
        /// </summary>
        public string DefaultBranchCode;
        public bool UseAddress2;

        private List<Inventories.InventoryAliasList> InvAliases = new List<Inventories.InventoryAliasList>();

        private bool AllowInterBranch;
        private int CurrentCell;
        private double CurrentCellValue;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private PanelControl panelControl3;
        private LabelControl lblSaved;
        private SimpleButton btnCCV;
        private SimpleButton btnPrintLabels;
        private SimpleButton btnCancelGRV;
        private SimpleButton btnNewTask;
        private SimpleButton btnPreview;
        private SimpleButton btnPrint;
        private SimpleButton btnSave;
        private SimpleButton btnClose;
        private PanelControl panelControl4;
        private PanelControl grpAmntDescr;
        private LabelControl labelControl26;
        private LabelControl labelControl27;
        private LabelControl labelControl28;
        private LabelControl labelControl29;
        private LabelControl labelControl30;
        private LabelControl labelControl31;
        private PanelControl grpAmounts;
        private TextEdit txtDiscount;
        private TextEdit txtSubTotal;
        private TextEdit txtExclusive;
        private TextEdit txtVAT;
        private TextEdit txtInclusive;
        private TextEdit txtDiscountPerc;
        private MemoEdit meNotes;
        private TextEdit txtCreatedBy;
        private LabelControl labelControl12;
        private LabelControl labelControl18;
        private PanelControl panelControl1;
        private TextEdit txtGRVDate;
        private CheckEdit chkConsign;
        private LabelControl lblJobNumber;
        private TextEdit txtAddCode;
        private SimpleButton btnPO;
        private TextEdit txtOrderNumber;
        private TextEdit txtAdd4;
        private LabelControl labelControl4;
        private TextEdit txtAdd3;
        private LabelControl labelControl7;
        private LabelControl labelControl6;
        private TextEdit txtAdd2;
        private TextEdit txtAccountNumber;
        private TextEdit txtAdd1;
        private LabelControl labelControl5;
        private SimpleButton btnSupplier;
        private TextEdit txtSupName;
        private DevExpress.XtraTab.XtraTabControl tabInv;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBO;
        private DevExpress.XtraGrid.Columns.GridColumn colOLBOID;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderNumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colPartNumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colBOQty1;
        private DevExpress.XtraGrid.Columns.GridColumn colBONumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colPONotified;
        private DevExpress.XtraGrid.Columns.GridColumn colGRVNotified;
        private TextEdit txtOrderDate;
        private LabelControl labelControl1;
        private TextEdit txtOrderBy;
        private LabelControl labelControl3;
        private TextEdit txtInvoiceNumber;
        private BindingSource bsGRVHeader;
        private BindingSource bsGRVLine;
        private SplitContainerControl scMain;
        private PanelControl panelControl2;
        private PanelControl pnlPOList;
        private DevExpress.XtraGrid.GridControl gcGRVLines;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGRVLines;
        private DevExpress.XtraGrid.Columns.GridColumn colGLineID;
        private DevExpress.XtraGrid.Columns.GridColumn colGRVNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colPartNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colBackOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colScanned;
        private DevExpress.XtraGrid.Columns.GridColumn colQty;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouse;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryType;
        private DevExpress.XtraGrid.Columns.GridColumn colShortSupply;
        private DevExpress.XtraGrid.Columns.GridColumn colNotONotR;
        private DevExpress.XtraGrid.Columns.GridColumn colBOQty;
        private DevExpress.XtraGrid.Columns.GridColumn colBONumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscount;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountedTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colLastReceivedCost;
        private DevExpress.XtraGrid.Columns.GridColumn colGRVHeader;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnItemcode;
        private TextEdit textEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrentMarkup;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrentSelling;
        private DevExpress.XtraGrid.Columns.GridColumn colSuggestedRetail;
        private PanelControl panelControl5;
        private PanelControl pnlScanLine;
        private DevExpress.XtraGrid.Columns.GridColumn colDelete;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnDelete;
        private DevExpress.XtraGrid.Columns.GridColumn colIsFromPO;
        private DevExpress.XtraGrid.Columns.GridColumn colTAX;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrentOnHand;
        private PanelControl panelControl6;
        private SimpleButton btnPrint350A;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSerialItems;
        private SimpleButton btnImportCosts;
        private LabelControl labelControl2;
        private DateEdit deSuppInvDate;
        private SimpleButton btnCaptureSerialNumbers;
        private BindingSource bsInventorySerialNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colISID;
        private DevExpress.XtraGrid.Columns.GridColumn colPartNumber2;
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouse1;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCostPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colGRVNumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colObjectnumber;
        private DevExpress.XtraGrid.Columns.GridColumn colAlternateSerialNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colTransactionClosed;
        private DevExpress.XtraGrid.Columns.GridColumn colObjecttype;
        private DevExpress.XtraGrid.Columns.GridColumn colObjectReceived;
        private DevExpress.XtraGrid.Columns.GridColumn colObjectDelivered;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialBarcodeImage;
        private DevExpress.XtraGrid.Columns.GridColumn colDispatched;
        private DevExpress.XtraGrid.Columns.GridColumn colDispDate;
        private DevExpress.XtraGrid.Columns.GridColumn colFARegID;
        private DevExpress.XtraGrid.Columns.GridColumn colTransStore;
        private DevExpress.XtraGrid.Columns.GridColumn colSellingPrice;
        private PanelControl panelControl8;
        private PanelControl pnlItemsBottom;
        private SimpleButton btnUpdateSelling;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnSerialNumber;
        private PictureEdit pictureEdit1;
        private SimpleButton btnViewDocument;
        private SimpleButton btnScan;
        private SimpleButton btnLoadDocument;
        private SimpleButton btnRemoveDocument;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colAliasItemcode;
        private DevExpress.XtraGrid.Columns.GridColumn colColour;
        private DevExpress.XtraGrid.Columns.GridColumn colIsAlias;
        private SimpleButton btnChangeSupplier;
        private BindingSource bsOrderLineBO;
        private SimpleButton btnSyncToMaster;

        #endregion

        /// <summary>
        /// Wires the scan-line control, the order picker and the line binding source to this form's
        /// handlers after the designer has built the controls.
        /// </summary>
        public frmGRVN()
        {
            this.InitializeComponent();
            // The scan-line control signals a finished scan by disabling its text box, which
            // raises this event.
            ISL.txtScanLine.EnabledChanged += txtScanLine_EnabledChanged;
            POPick.leSearch.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(leSearch_Closed);
            POPick.lstPONumbers.DoubleClick += lstPONumbers_DoubleClick;

            // Any change to an item in the receipt-line binding source is routed to
            // CurrencyManager_ItemChanged.
            bsGRVLine.CurrencyManager.ItemChanged +=
                new ItemChangedEventHandler(this.CurrencyManager_ItemChanged);
            // Makes the lines grid initialise now rather than when it is first shown, so its views
            // and columns are ready before load code fills them.
            this.gcGRVLines.ForceInitialize();
        }

        /// <summary>
        /// Records the supplier chosen in the picker's search lookup when that popup closes.
        /// </summary>
        private void leSearch_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            SelectedSupplier = POPick.SelectedSupplier;
            // A GRV scanned without an order takes the supplier picked here; an order double-clicked
            // later puts its own supplier on the header.
            if (SelectedSupplier != "" && GVH != null && GVH.OrderNumber == "")
            {
                SupplierNumber = SelectedSupplier;
                LoadSupplier();
                bsGRVHeader.ResetBindings(false);
            }
        }

        /// <summary>
        /// Takes the order number from the clicked list entry and loads that purchase order into
        /// the receipt.
        /// </summary>
        private void lstPONumbers_DoubleClick(object sender, EventArgs e)
        {
            if (POPick.lstPONumbers.SelectedValue == null)
            {
                return;
            }
            SelectedPONumber = POPick.lstPONumbers.SelectedValue.ToString();

            LoadPurchaseOrder(SelectedPONumber);
        }

        #region Form

        private bool NumberGivenBack = false;
        private bool SaveFailed = false;

        /// <summary>
        /// Prepares lookup data, then either starts a new receipt or opens the one named by GRVNum,
        /// according to GType.
        /// </summary>
        private void frmGRVN_Load(object sender, EventArgs e)
        {
            // Only forms opened from new transactions grow to 1200×650, show both split panels and
            // host the order picker, filling the left panel, centred on screen.
            if (IsFromTransactionsNew)
            {
                this.ResumeLayout(false);

                this.ClientSize = new Size(1200, 650);
                this.scMain.PanelVisibility = SplitPanelVisibility.Both;
                for (var x = this.pnlPOList.Controls.Count - 1; x >= 0; --x)
                {
                    this.pnlPOList.Controls.RemoveAt(x);
                }
                this.POPick.Dock = DockStyle.Fill;
                this.pnlPOList.Controls.Add(this.POPick);
                this.StartPosition = FormStartPosition.CenterScreen;

                this.ResumeLayout(true);
            }
            isLoading = true;

            // Tax types come from the shared list in PubClass.
            TaxTypeList = PubClass.MyTaxTypes;

            UserDefaultWarehouse = Users.GetUserDefaultWarehouse(PubClass.PUserName);

            // Branch code and the address-2 choice for the user's warehouse are looked up only
            // when branches are enabled.
            if (InventoryDLLINQ.IsBranchesEnabled())
            {
                DefaultBranchCode = LookupLists.GetUserDefaultBranchCode();
                UseAddress2 = LookupLists.UseAddr2ForBranch(UserDefaultWarehouse);
            }
            // Reads AllowInterBranch from the first inventory-parameters row; FirstOrDefault gives
            // false when the table has no rows.
            AllowInterBranch = FDB.InventoryParameters.Select(x => x.AllowInterBranch).FirstOrDefault();

            // Setup runs only while Loaded is false.
            if (!Loaded)
            {
                // A new receipt gets a fresh header and the scan line and is marked unsaved. An
                // existing receipt is loaded by number and marked saved. Any other type ends the
                // load without setup.
                switch (GType)
                {
                    case eNums.GRVType.New:
                        IsNewGRV = true;
                        newGRV();
                        IsSaved = false;
                        LoadScanLine();
                        break;
                    case eNums.GRVType.Existing:
                        IsNewGRV = false;
                        IsSaved = true;
                        existingGRV(GRVNum);
                        break;
                    default:
                        return;
                }
            }
        }

        #endregion

        #region Item Scanning

        /// <summary>
        /// Clears the scan panel, docks the scan-line control across it as a non-wholesale scanner,
        /// and focuses its text box so scanner input lands there.
        /// </summary>
        private void LoadScanLine()
        {
            pnlScanLine.Visible = true;
            for (var x = this.pnlScanLine.Controls.Count - 1; x >= 0; --x)
            {
                this.pnlScanLine.Controls.RemoveAt(x);
            }
            this.ISL.Dock = DockStyle.Fill;
            this.pnlScanLine.Controls.Add(this.ISL);
            ISL.IsWholesale = false;
            ISL.txtScanLine.Focus();
        }

        /// <summary>
        /// Hides the scan panel and removes its controls, so no further scans can be entered.
        /// </summary>
        private void UnLoadScanLine()
        {
            pnlScanLine.Visible = false;
            for (var x = 0; x < this.pnlScanLine.Controls.Count; ++x)
            {
                this.pnlScanLine.Controls.RemoveAt(x);
            }
        }

        private int SelectedSerialRow;

        /// <summary>
        /// Acts only on the change to disabled. Re-enabling the box at the end raises this event
        /// again, but the Enabled check makes that second call do nothing.
        /// </summary>
        private void txtScanLine_EnabledChanged(object sender, EventArgs e)
        {
            if (!ISL.txtScanLine.Enabled)
            {
                // Sets the control's VAT flag from the receipt header's NoVat and resets wholesale
                // to false before the next scan.
                ISL.CustVatable = GVH.NoVat;
                ISL.IsWholesale = false;
                ISCLine = new ItemScannedLine();
                // Takes the line the scan-line control built from the scan.
                ISCLine = ISL.ISCLine;
                AddNewLine(ISCLine);
                ISL.txtScanLine.Enabled = true;
                ISL.txtScanLine.Focus();
            }
        }

        /// <summary>
        /// Per-item scan counts; keys that differ only in letter case refer to the same entry.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, double> ScannedQty =
            new System.Collections.Generic.Dictionary<string, double>(System.StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Turns one scanned item into a receipt line. It may first move the item to the default
        /// warehouse. It then adds a new row or adds one to the quantity of a matching row, counts
        /// the scan, and recalculates totals.
        /// </summary>
        private void AddNewLine(ItemScannedLine Line)
        {
            AddingNewLine = true;
            // Applies only when the scanned warehouse differs from the default, compared after
            // trimming and upper-casing, and the item exists in the default warehouse.
            if ((string.Compare(DefaultWarehouse.Trim().ToUpper(), Line.ItemWarehouse.Trim().ToUpper(),
                    StringComparison.Ordinal) != 0)
                && (MelvinixDataLib.InventoryDLLINQ.IsItemInWarehouse(Line.ItemCode,
                    DefaultWarehouse.Trim().ToUpper())))
            {
                double qDefOH =
                    InventoryDL.GetInventoryWHOHQty(Line.ItemCode, DefaultWarehouse.Trim().ToUpper(), null);
                var qDefCONSOH =
                    InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode, DefaultWarehouse.Trim().ToUpper(), null);
                // With no normal or consignment stock in the default warehouse, the line moves
                // there only if its own warehouse also has none. For example, with 0 in the
                // default warehouse and 4 in the scanned one, the line stays where it was scanned.
                if (qDefOH <= 0 && qDefCONSOH <= 0)
                {
                    var qLineWHOH = InventoryDL.GetInventoryWHOHQty(Line.ItemCode,
                        Line.ItemWarehouse.Trim().ToUpper(), null);
                    var qLineWHCONSOH =
                        InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode,
                            Line.ItemWarehouse.Trim().ToUpper(), null);
                    if (qLineWHOH <= 0 && qLineWHCONSOH <= 0)
                    {
                        Line.ItemWarehouse = DefaultWarehouse.Trim().ToUpper();
                    }
                }
                else
                {
                    // Any stock in the default warehouse moves the line there.
                    Line.ItemWarehouse = DefaultWarehouse.Trim().ToUpper();
                }
            }

            // Non-alias lines flagged NotTally always get a row of their own, even when the same
            // item already has a row.
            if (Line.NotTally && !Line.IsAlias)
            {
                var NewLine = new GRVLine();
                // AddNew makes the new item the binding source's current item, so the cast reads
                // the row just added.
                this.bsGRVLine.AddNew();
                NewLine = (GRVLine) this.bsGRVLine.Current;
                NewLine.GRVNumber = this.GVH.GRVNumber;
                NewLine.PartNumber = Line.ItemCode;
                NewLine.Description = Line.Description;
                NewLine.Qty = 1;
                // Cost uses the last received cost, or the standard cost when the last received
                // cost is zero, rounded to 2 places. Both totals start as 1 × price.
                NewLine.Price = (Line.LRCost == 0) ? Math.Round(Line.SDCost, 2) : Math.Round(Line.LRCost, 2);
                NewLine.Warehouse = Line.ItemWarehouse;
                NewLine.InventoryType = Line.InventoryType;
                NewLine.BOQty = 0;
                NewLine.BONumber = "";
                NewLine.BackOrder = 1;
                NewLine.Discount = 0;
                NewLine.DiscountedTotal = (double) NewLine.Qty * (double) NewLine.Price;
                NewLine.NotONotR = false;
                NewLine.ShortSupply = false;
                NewLine.Total = (double) NewLine.Qty * (double) NewLine.Price;
                NewLine.LastReceivedCost = (Line.LRCost == 0) ? Math.Round(Line.SDCost, 2) : Math.Round(Line.LRCost, 2);
                NewLine.CurrentSelling = Line.UnitPrice;
                // A zero cost or zero selling price would make the markup meaningless or divide by
                // zero, so markup is set to 1.
                if (NewLine.LastReceivedCost == 0 || NewLine.CurrentSelling == 0)
                {
                    NewLine.CurrentMarkup = 1;
                }
                else
                {
                    // Markup is the selling price without tax, minus cost, divided by cost, as a
                    // percentage. For example, selling 115 with 15% tax and cost 50 gives 115/1.15
                    // = 100, then (100−50)/50×100 = 100.00. With no tax, selling 80 and cost 50
                    // give 60.00.
                    NewLine.CurrentMarkup = Line.TaxPercentage > 0
                        ? Math.Round(
                            (((double) NewLine.CurrentSelling / (((double) Line.TaxPercentage / 100.0) + 1.0)) -
                             System.Convert.ToDouble(NewLine.LastReceivedCost)) /
                            System.Convert.ToDouble(NewLine.LastReceivedCost) * 100, 2)
                        : Math.Round(
                            ((double) NewLine.CurrentSelling - System.Convert.ToDouble(NewLine.LastReceivedCost)) /
                            System.Convert.ToDouble(NewLine.LastReceivedCost) * 100, 2);
                }

                NewLine.SuggestedRetail = NewLine.CurrentSelling;
                NewLine.IsFromPO = false;
                // On-hand shows normal and consignment stock added together.
                NewLine.CurrentOnHand = Line.OnHandQty + Line.ConsOHQty;
                NewLine.TAX = (double) Line.TaxPercentage;
                NewLine.IsAlias = Line.IsAlias;
                // Plain items carry "NA" in colour, size and alias code.
                NewLine.Colour = "NA";
                NewLine.Size = "NA";
                NewLine.AliasItemcode = "NA";
            }
            else
            {
                // Plain items and alias-only scans merge into an existing row. Other alias scans
                // go to AddAliasLines.
                if (!Line.IsAlias || Line.IsAliasOnly)
                {
                    object match;
                    // An alias-only scan matches rows by alias code, so each size or colour keeps
                    // its own row. A plain scan matches by part number.
                    if (Line.IsAliasOnly)
                        match = this.bsGRVLine.List.OfType<GRVLine>()
                            .
                            ToList()
                            .Find(delegate(GRVLine f) { return f.AliasItemcode == Line.AliasItemCode; });
                    else
                        match = this.bsGRVLine.List.OfType<GRVLine>()
                            .
                            ToList()
                            .Find(delegate(GRVLine f) { return f.PartNumber == Line.ItemCode; });

                    // An index above -1 means a matching row exists and is updated in place.
                    var iFind = this.bsGRVLine.IndexOf(match);
                    if (iFind > -1)
                    {
                        // Moving Position makes the matched row current, so the cast reads it.
                        this.bsGRVLine.Position = iFind;
                        var NewLine = new GRVLine();

                        NewLine = (GRVLine) this.bsGRVLine.Current;
                        // Adds one unit and sets both totals to quantity × price. For example, 2
                        // units at 12.50 become 3 units and 37.50.
                        NewLine.Qty = NewLine.Qty + 1;
                        NewLine.DiscountedTotal = (double) NewLine.Qty * (double) NewLine.Price;
                        NewLine.Total = (double) NewLine.Qty * (double) NewLine.Price;
                    }
                    else
                    {
                        // No matching row, so a new one is built with the same cost, total and
                        // markup rules as the NotTally branch.
                        var NewLine = new GRVLine();
                        this.bsGRVLine.AddNew();
                        NewLine = (GRVLine) this.bsGRVLine.Current;
                        NewLine.GRVNumber = this.GVH.GRVNumber;
                        NewLine.PartNumber = Line.ItemCode;
                        NewLine.Description = Line.Description;
                        NewLine.Qty = 1;
                        NewLine.Price = (Line.LRCost == 0) ? Math.Round(Line.SDCost, 2) : Math.Round(Line.LRCost, 2);
                        NewLine.Warehouse = Line.ItemWarehouse;
                        NewLine.InventoryType = Line.InventoryType;
                        NewLine.BOQty = 0;
                        NewLine.BONumber = "";
                        NewLine.BackOrder = 1;
                        NewLine.Discount = 0;
                        NewLine.DiscountedTotal =
                            (double) NewLine.Qty * (double) NewLine.Price;
                        NewLine.NotONotR = false;
                        NewLine.ShortSupply = false;
                        NewLine.Total = (double) NewLine.Qty * (double) NewLine.Price;
                        NewLine.LastReceivedCost = (Line.LRCost == 0)
                            ? Math.Round(Line.SDCost, 2)
                            : Math.Round(Line.LRCost, 2);
                        NewLine.CurrentSelling = Line.UnitPrice;
                        if (NewLine.LastReceivedCost == 0 || NewLine.CurrentSelling == 0)
                        {
                            NewLine.CurrentMarkup = 1;
                        }
                        else
                        {
                            NewLine.CurrentMarkup = Line.TaxPercentage > 0
                                ? Math.Round(
                                    (((double) NewLine.CurrentSelling /
                                      (((double) Line.TaxPercentage / 100.0) + 1.0)) -
                                     System.Convert.ToDouble(NewLine.LastReceivedCost)) /
                                    System.Convert.ToDouble(NewLine.LastReceivedCost) * 100, 2)
                                : Math.Round(
                                    ((double) NewLine.CurrentSelling -
                                     System.Convert.ToDouble(NewLine.LastReceivedCost)) /
                                    System.Convert.ToDouble(NewLine.LastReceivedCost) * 100, 2);
                        }

                        NewLine.SuggestedRetail = NewLine.CurrentSelling;
                        NewLine.IsFromPO = false;
                        NewLine.CurrentOnHand = Line.OnHandQty + Line.ConsOHQty;
                        NewLine.TAX = (double) Line.TaxPercentage;
                        NewLine.IsAlias = Line.IsAlias;
                        // Alias-only rows take colour and size from the alias record looked up by
                        // the scanned alias code.
                        if (Line.IsAliasOnly)
                        {
                            var InvAlias = new Inventories.InventoryAliasList();
                            InvAlias = Inventories.GetAlias(Line.AliasItemCode);
                            NewLine.Colour = InvAlias.Colour;
                            NewLine.Size = InvAlias.Size;
                            NewLine.AliasItemcode = Line.AliasItemCode;
                        }
                        else
                        {
                            NewLine.Colour = "NA";
                            NewLine.Size = "NA";
                            NewLine.AliasItemcode = "NA";
                        }
                    }
                }
                else if (Line.IsAlias)
                {
                    // Alias items that are not alias-only are added through AddAliasLines.
                    AddAliasLines(Line);
                }
            }

            // Scans are counted only for plain items and alias-only scans. Alias-only counts are
            // keyed with the alias code, and plain counts with the item code alone.
            if (!Line.IsAlias || Line.IsAliasOnly)
            {
                if (Line.IsAliasOnly)
                {
                    this.CountScan(ScanKey(Line.ItemCode, true, Line.AliasItemCode));
                }
                else
                {
                    this.CountScan(ScanKey(Line.ItemCode, false, null));
                }
            }

            // The flag is cleared before totals are recalculated, so the recalculation runs
            // outside the adding state.
            AddingNewLine = false;
            this.CalculateLineTotals();
        }

        private void btnSyncToMaster_Click(object sender, EventArgs e)
        {
            DialogResult answer = XtraMessageBox.Show("Continue to synchronise Inventory, Cost and Selling to Master Branch?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (answer == DialogResult.Yes)
            {
                MelvinixInterBranch.frmSyncStockToMaster frm = new MelvinixInterBranch.frmSyncStockToMaster();
                frm.GRVNumber = GVH.GRVNumber;
                // The sync form is shown modeless and is handed only the GRV number.
                frm.Show();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    #endregion
}
