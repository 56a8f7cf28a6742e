/*
 * A form that takes in received goods: a header is held in GVH and the lines sit in bsGRVLine,
 * which feeds the gcGRVLines grid. On load, GType picks the path: a new document calls newGRV and
 * shows the item scan control, and an existing one is loaded by GRVNum through existingGRV. When a
 * scan completes, the scan control disables its text box, and txtScanLine_EnabledChanged passes
 * the scanned line to AddNewLine. AddNewLine settles the warehouse, then adds a line, bumps the
 * quantity of a matching line, or hands alias items to AddAliasLines, and finally calls
 * CalculateLineTotals. The picker control POPick lets a purchase order be loaded by
 * double-clicking its number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using FeroxAccount.Classes.TaxTypes;
using MiraLin.Classes;
using MiraLin.Classes.eNums;
using MiraLin.UserControls;
using MiraLin.UserControls.Other;
using FeroxDataLib;
using FeroxDataLib.SupplierLINQ;
using Microsoft.VisualBasic;

namespace MiraLin
{
    public partial class frmGRVN : XtraForm
    {
        /// <summary>
        /// Set to true at the start of frmGRVN_Load before the data is loaded.
        /// </summary>
        public bool isLoading = false;
        /// <summary>
        /// When true, frmGRVN_Load skips the new or existing setup, so a caller can prepare the
        /// form itself.
        /// </summary>
        public bool Loaded = false;
        public int oldQty;
        public bool bScratch;
        public double dVat;
        public bool bDelete;
        public bool IsPOPO = false;
        public int PoolField;
        public int RecPoolField;
        public string DefaultBranchCode;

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
        private XtraTabControl tabInv;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage3;
        private XtraTabPage xtraTabPage2;
        private GridControl gridControl2;
        private GridView gvBO;
        private GridColumn colOLBOID;
        private GridColumn colOrderNumber1;
        private GridColumn colPartNumber1;
        private GridColumn colBOQty1;
        private GridColumn colBONumber1;
        private GridColumn colPONotified;
        private GridColumn colGRVNotified;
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
        private GridControl gcGRVLines;
        private GridView gvGRVLines;
        private GridColumn colGLineID;
        private GridColumn colGRVNumber;
        private GridColumn colPartNumber;
        private GridColumn colDescription;
        private GridColumn colBackOrder;
        private GridColumn colQty;
        private GridColumn colPrice;
        private GridColumn colTotal;
        private GridColumn colWarehouse;
        private GridColumn colInventoryType;
        private GridColumn colShortSupply;
        private GridColumn colNotONotR;
        private GridColumn colBOQty;
        private GridColumn colBONumber;
        private GridColumn colDiscount;
        private GridColumn colDiscountedTotal;
        private GridColumn colLastReceivedCost;
        private GridColumn colGRVHeader;
        private RepositoryItemButtonEdit bbtnItemcode;
        private TextEdit textEdit1;
        private GridColumn colCurrentMarkup;
        private GridColumn colCurrentSelling;
        private GridColumn colSuggestedRetail;
        private PanelControl panelControl5;
        private PanelControl pnlScanLine;
        private GridColumn colDelete;
        private RepositoryItemButtonEdit bbtnDelete;
        private GridColumn colIsFromPO;
        private GridColumn colTAX;
        private GridColumn colCurrentOnHand;
        private PanelControl panelControl6;
        private SimpleButton btnPrint350A;
        private GridControl gridControl1;
        private GridView gvSerialItems;
        private SimpleButton btnImportCosts;
        private LabelControl labelControl2;
        private DateEdit deSuppInvDate;
        private SimpleButton btnCaptureSerialNumbers;
        private BindingSource bsInventorySerialNumber;
        private GridColumn colISID;
        private GridColumn colPartNumber2;
        private GridColumn colWarehouse1;
        private GridColumn colSerialNumber;
        private GridColumn colCostPrice;
        private GridColumn colOrderNumber;
        private GridColumn colGRVNumber1;
        private GridColumn colObjectnumber;
        private GridColumn colAlternateSerialNumber;
        private GridColumn colTransactionClosed;
        private GridColumn colObjecttype;
        private GridColumn colObjectReceived;
        private GridColumn colObjectDelivered;
        private GridColumn colSerialBarcodeImage;
        private GridColumn colDispatched;
        private GridColumn colDispDate;
        private GridColumn colFARegID;
        private GridColumn colTransStore;
        private GridColumn colSellingPrice;
        private PanelControl panelControl8;
        private PanelControl pnlItemsBottom;
        private SimpleButton btnUpdateSelling;
        private RepositoryItemButtonEdit bbtnSerialNumber;
        private PictureEdit pictureEdit1;
        private SimpleButton btnViewDocument;
        private SimpleButton btnScan;
        private SimpleButton btnLoadDocument;
        private SimpleButton btnRemoveDocument;
        private GridColumn colSize;
        private GridColumn colAliasItemcode;
        private GridColumn colColour;
        private GridColumn colIsAlias;
        private SimpleButton btnChangeSupplier;
        private BindingSource bsOrderLineBO;
        private SimpleButton btnSyncToMaster;

        /// <summary>
        /// Chooses the path frmGRVN_Load takes. It defaults to Existing, so a caller that leaves it
        /// alone must set GRVNum before the form loads.
        /// </summary>
        public GRVType GType = GRVType.Existing;
        public bool IsNewGRV = false;
        public bool IsFromExt = false;
        public bool IsFromTransactionsNew = false;
        public bool IsFromSupplier = false;
        public bool IsFromExternal = false;
        public bool IsFromTransferRequest = false;
        public string TransferRequestNumber = "";
        public string RequestingBranchCode = "";
        public string GRVNum = "";
        public string SelectedPONumber = "";
        public string DefaultWarehouse = "";
        public string UserDefaultWarehouse = "";
        public string SupplierNumber = "";
        public int UserID = 0;
        public bool IsSaved = false;
        public bool IsInternational = false;
        public bool ImportCostsDone = false;

        private bool IsShortSupply = false;
        private double VAT = 15.0;
        private double IntTransport = 0.0;
        public bool IsBOrder = false;
        public string BONumber = "";
        public string PONumber = "";
        private bool IsConsignment = false;
        public bool ClosedByButon = false;
        private bool DiscountByAmount = false;
        private string SelectedSupplier = "";
        private string POType = "";
        private int SelectedRow = 0;
        /// <summary>
        /// True only while AddNewLine is building or updating a grid line, and reset before totals
        /// are recalculated.
        /// </summary>
        private bool AddingNewLine = false;

        public bool UseAddress2 = false;
        private bool AllowInterBranch = false;

        private int CurrentCell = 0;
        private double CurrentCellValue = 0.0;

        /// <summary>
        /// One data context serves the whole form; frmGRVN_Load reads the inter-branch setting
        /// through it.
        /// </summary>
        private FeroxDataContext FDB = new FeroxDataContext();
        /// <summary>
        /// Header whose GRVNumber is stamped on every line AddNewLine creates, and whose NoVat flag
        /// is handed to the scan control.
        /// </summary>
        private GRVHeader GVH = new GRVHeader();
        private List<GRVLine> GRVLines = new List<GRVLine>();
        private List<InventorySerialNumber> GRVSerialLines = new List<InventorySerialNumber>();

        private FeroxDataLib.SupplierLINQ.SupplierHeaderInfo ThisSupp = new FeroxDataLib.SupplierLINQ.SupplierHeaderInfo();

        /// <summary>
        /// Purchase order picker. Its events are wired in the constructor, but it is placed on
        /// screen in pnlPOList only when IsFromTransactionsNew is set.
        /// </summary>
        private ctrlGRVPOPick POPick = new ctrlGRVPOPick();

        private OrderHeader OH = new OrderHeader();
        private List<OrderLine> OrderLines = new List<OrderLine>();

        private List<TaxType> TaxTypeList = new List<TaxType>();

        /// <summary>
        /// Scan control hosted in pnlScanLine; it disables its own text box to signal that a
        /// scanned item is ready in its ISCLine.
        /// </summary>
        private ctrlItemScanLine ISL = new ctrlItemScanLine();
        private InventoryDLLINQ.ItemScannedLine ISCLine = new InventoryDLLINQ.ItemScannedLine();
        List<Inventories.InventoryAliasList> InvAliases = new List<Inventories.InventoryAliasList>();

        private int SelectedSerialRow = 0;
        private IContainer components = null;

        /// <summary>
        /// The handlers can only be attached after InitializeComponent has created the controls.
        /// ForceInitialize makes the grid build its views before data is bound, so the grid is
        /// ready before lines arrive.
        /// </summary>
        public frmGRVN()
        {
            InitializeComponent();
            this.ISL.txtScanLine.EnabledChanged += new System.EventHandler(this.txtScanLine_EnabledChanged);
            this.POPick.leSearch.Closed += new ClosedEventHandler(leSearch_Closed);
            this.POPick.lstPONumbers.DoubleClick += new EventHandler(lstPONumbers_DoubleClick);
            this.bsGRVLine.CurrencyManager.ItemChanged += CurrencyManager_ItemChanged;
            this.gcGRVLines.ForceInitialize();
        }

        /// <summary>
        /// Keeps the supplier chosen in the picker's search lookup once the lookup closes.
        /// </summary>
        private void leSearch_Closed(object sender, ClosedEventArgs e)
        {
            this.SelectedSupplier = POPick.SelectedSupplier;
        }

        /// <summary>
        /// Loads the double-clicked purchase order; a double-click with nothing selected does
        /// nothing.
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

        /// <summary>
        /// Handles the form's Load event. It sets up the optional PO picker layout, reads the tax,
        /// warehouse and branch settings the lines depend on, and then runs the new or existing
        /// setup unless Loaded is already set.
        /// </summary>
        private void frmGRVN_Load(object sender, EventArgs e)
        {
            if (IsFromTransactionsNew)
            {
                // Layout is resumed without a layout pass while the size, split panels and picker
                // are changed, and then resumed with a pass at the end, so the form is arranged
                // once with its final contents.
                base.ResumeLayout(false);
                base.ClientSize = new Size(1200, 650);
                this.scMain.PanelVisibility = SplitPanelVisibility.Both;
                // Removes the panel's controls from the last index down, because RemoveAt shifts
                // later controls to lower indexes and a forward loop would skip some of them.
                for (var i = pnlPOList.Controls.Count - 1; i >= 0; i--)
                {
                    pnlPOList.Controls.RemoveAt(i);
                }
                POPick.Dock = DockStyle.Fill;
                pnlPOList.Controls.Add(POPick);
                base.StartPosition = FormStartPosition.CenterScreen;
                base.ResumeLayout(true);
            }

            isLoading = true;
            // The tax type list and the user's default warehouse are read before any lines are
            // built, because warehouse and tax values feed each line.
            TaxTypeList = ferox.PubClass.MyTaxTypes;
            UserDefaultWarehouse = FeroxDataLib.Users.GetUserDefaultWarehouse(ferox.PubClass.PUserName);

            // Branch settings are read only when branches are enabled; otherwise DefaultBranchCode
            // keeps its default and UseAddress2 stays false.
            if (InventoryDLLINQ.IsBranchesEnabled())
            {
                DefaultBranchCode = LookupLists.GetUserDefaultBranchCode();
                UseAddress2 = LookupLists.UseAddr2ForBranch(UserDefaultWarehouse);
            }

            // FirstOrDefault yields false when the parameters table has no rows, so inter-branch
            // use is off by default.
            AllowInterBranch = (from x in FDB.InventoryParameters select x.AllowInterBranch).FirstOrDefault();

            if (!Loaded)
            {
                switch (GType)
                {
                    // A new document gets the scan line so items can be scanned straight in. An
                    // existing one is loaded by GRVNum and marked as saved without showing the
                    // scan line.
                    case GRVType.New:
                        IsNewGRV = true;
                        newGRV();
                        IsSaved = false;
                        LoadScanLine();
                        break;
                    case GRVType.Existing:
                        IsNewGRV = false;
                        IsSaved = true;
                        existingGRV(GRVNum);
                        break;
                }
            }
        }

        /// <summary>
        /// Shows the scan panel and makes the shared ISL control its only child, filling the panel,
        /// with the cursor in the scan box ready for the first item.
        /// </summary>
        private void LoadScanLine()
        {
            pnlScanLine.Visible = true;
            for (var i = pnlScanLine.Controls.Count - 1; i >= 0; i--)
            {
                pnlScanLine.Controls.RemoveAt(i);
            }

            ISL.Dock = DockStyle.Fill;
            pnlScanLine.Controls.Add(ISL);
            ISL.IsWholesale = false;
            ISL.txtScanLine.Focus();
        }

        /// <summary>
        /// Hides the scan panel; it is the counterpart of LoadScanLine.
        /// </summary>
        private void UnLoadScanLine()
        {
            pnlScanLine.Visible = false;
            for (var i = 0; i < pnlScanLine.Controls.Count; i++)
            {
                pnlScanLine.Controls.RemoveAt(i);
            }
        }

        /// <summary>
        /// Acts only when the scan box becomes disabled, which is the control's signal that a scan
        /// is complete. Re-enabling the box at the end raises this event again, but with Enabled
        /// true the body is skipped, so the handler does not loop.
        /// </summary>
        private void txtScanLine_EnabledChanged(object sender, EventArgs e)
        {
            if (!ISL.txtScanLine.Enabled)
            {
                // The header's NoVat flag is copied into the control before the scanned line is
                // read, and wholesale pricing is switched off.
                ISL.CustVatable = GVH.NoVat;
                ISL.IsWholesale = false;
                ISCLine = new InventoryDLLINQ.ItemScannedLine();
                ISCLine = ISL.ISCLine;

                // The field now refers to the control's own scanned-line object, and that object
                // is passed on to be added to the grid.
                AddNewLine(ISCLine);
                ISL.txtScanLine.Enabled = true;
                ISL.txtScanLine.Focus();
            }
        }

        /// <summary>
        /// Turns one scanned item into grid data through one of three cases. A line that does not
        /// tally (and is not an alias) is always added as a new row. A plain item or an alias-only
        /// item is merged into the first row with the same part number or alias code, or added if
        /// there is none. Any other alias goes to AddAliasLines. Totals are recalculated after
        /// every case.
        /// </summary>
        private void AddNewLine(InventoryDLLINQ.ItemScannedLine Line)
        {
            AddingNewLine = true;

            //check if Item Location of OnHandQty > 0, else assign the scanned warehouse
            if (String.Compare(this.DefaultWarehouse.Trim().ToUpper(), Line.ItemWarehouse.Trim().ToUpper(), StringComparison.Ordinal) != 0)
            {
                // This only runs when the scanned warehouse differs from DefaultWarehouse,
                // ignoring case and surrounding spaces, and only if the item exists in the default
                // warehouse. If the default warehouse holds stock (normal or consignment above
                // zero), the line moves there. If it holds none, the line moves only when the
                // scanned warehouse is empty as well. For example, with default A empty and
                // scanned B holding 5, the line stays in B; with A holding 3, it moves to A.
                bool itemInWarehouse = InventoryDLLINQ.IsItemInWarehouse(Line.ItemCode, DefaultWarehouse.Trim().ToUpper());
                if (itemInWarehouse)
                {
                    var onHand = InventoryDL.GetInventoryWHOHQty(Line.ItemCode, DefaultWarehouse.Trim().ToUpper());
                    var onHandCons = InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode, DefaultWarehouse.Trim().ToUpper());

                    if (onHand <= 0.0 && onHandCons <= 0.0)
                    {
                        var onHand1 = InventoryDL.GetInventoryWHOHQty(Line.ItemCode, Line.ItemWarehouse.Trim().ToUpper());
                        var onHandCons1 = InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode, Line.ItemWarehouse.Trim().ToUpper());

                        if (onHand1 <= 0.0 && onHandCons1 <= 0.0)
                        {
                            Line.ItemWarehouse = DefaultWarehouse.Trim().ToUpper();
                        }
                    }
                    else
                    {
                        Line.ItemWarehouse = DefaultWarehouse.Trim().ToUpper();
                    }
                }
            }

            // Items flagged NotTally always get a new row, even when the same part number is
            // already listed, so their quantities are never merged.
            if (Line.NotTally && !Line.IsAlias)
            {
                var GRVLine = new GRVLine();
                // AddNew appends a row and makes it Current, so the cast picks up the new object
                // and the assignments below fill in that row.
                bsGRVLine.AddNew();
                GRVLine = (GRVLine)bsGRVLine.Current;

                GRVLine.GRVNumber = GVH.GRVNumber;
                GRVLine.PartNumber = Line.ItemCode;
                GRVLine.Description = Line.Description;
                GRVLine.Qty = 1.0;
                // The price is the last received cost rounded to 2 decimals, falling back to the
                // standard cost when the last received cost is zero.
                GRVLine.Price = Line.LRCost == 0 ? Math.Round(Line.SDCost, 2) : Math.Round(Line.LRCost, 2);
                GRVLine.Warehouse = Line.ItemWarehouse;
                GRVLine.InventoryType = Line.InventoryType;
                GRVLine.BOQty = 0.0;
                GRVLine.BONumber = "";
                GRVLine.BackOrder = 1.0;
                GRVLine.Discount = 0.0;
                GRVLine.DiscountedTotal = GRVLine.Qty.Value * GRVLine.Price.Value;
                GRVLine.NotONotR = false;
                GRVLine.ShortSupply = false;
                GRVLine.Total = GRVLine.Qty.Value * GRVLine.Price.Value;
                GRVLine.LastReceivedCost = Line.LRCost == 0 ? Math.Round(Line.SDCost, 2) : Math.Round(Line.LRCost, 2);
                GRVLine.CurrentSelling = Line.UnitPrice;
                // A markup of 1.0 is used when the cost or the selling price is zero, which also
                // keeps the division below from dividing by zero.
                if (GRVLine.LastReceivedCost == 0 || GRVLine.CurrentSelling == 0)
                {
                    GRVLine.CurrentMarkup = 1.0;
                }
                else
                {
                    // Markup is the percentage profit on cost after tax is taken out of the
                    // selling price. For example, selling 115 at 15% tax gives 115/1.15 = 100, and
                    // with cost 80 the result is (100-80)/80*100 = 25. With no tax, selling 100
                    // and cost 80 also gives 25.
                    GRVLine.CurrentMarkup = Line.TaxPercentage > 0
                        ? Math.Round(
                            ((double) GRVLine.CurrentSelling / (((double) Line.TaxPercentage / 100) + 1) -
                             Convert.ToDouble(GRVLine.LastReceivedCost)) / Convert.ToDouble(GRVLine.LastReceivedCost) *
                            100, 2)
                        : Math.Round(((double) GRVLine.CurrentSelling - Convert.ToDouble(GRVLine.LastReceivedCost)) /
                                     Convert.ToDouble(GRVLine.LastReceivedCost) * 100, 2);
                }

                GRVLine.SuggestedRetail = GRVLine.CurrentSelling;
                GRVLine.IsFromPO = false;
                // On hand shows normal and consignment stock added together.
                GRVLine.CurrentOnHand = Line.OnHandQty + Line.ConsOHQty;
                GRVLine.TAX = (double) Line.TaxPercentage;
                GRVLine.IsAlias = Line.IsAlias;
                // Lines that are not aliases carry NA for colour, size and alias code.
                GRVLine.Colour = "NA";
                GRVLine.Size = "NA";
                GRVLine.AliasItemcode = "NA";
            }
            else if (!Line.IsAlias || Line.IsAliasOnly)
            {
                var FoundLine = new object();
                if (Line.IsAliasOnly)
                {
                    FoundLine = bsGRVLine.List.OfType<GRVLine>().ToList().Find(
                        delegate(GRVLine f) { return f.AliasItemcode == Line.AliasItemCode; });
                }
                else
                {
                    FoundLine = bsGRVLine.List.OfType<GRVLine>().ToList().Find(
                        delegate(GRVLine f) { return f.PartNumber == Line.ItemCode; });
                }
                // When nothing matches, FoundLine is null and IndexOf gives -1, which leads to
                // adding a new row.
                var idx = bsGRVLine.IndexOf(FoundLine);

                if (idx > -1)
                {
                    // Moving Position makes the matched row Current, so the quantity change goes
                    // through the binding source the grid shows.
                    this.bsGRVLine.Position = idx;

                    var ThisLine = new GRVLine();
                    ThisLine = (GRVLine) this.bsGRVLine.Current;

                    // A repeat scan adds one unit, and both totals are worked out again from Qty
                    // and Price alone; for example, Qty 2 at price 10 becomes Qty 3 with totals of
                    // 30.
                    ThisLine.Qty = ThisLine.Qty + 1;
                    ThisLine.DiscountedTotal = ThisLine.Qty.Value * ThisLine.Price.Value;
                    ThisLine.Total = ThisLine.Qty.Value * ThisLine.Price.Value;
                }
                else
                {
                    // No matching row exists, so a new row is filled in the same way as the
                    // NotTally case above.
                    var NewLine = new GRVLine();

                    this.bsGRVLine.AddNew();
                    NewLine = (GRVLine) this.bsGRVLine.Current;

                    NewLine.GRVNumber = GVH.GRVNumber;
                    NewLine.PartNumber = Line.ItemCode;
                    NewLine.Description = Line.Description;
                    NewLine.Qty = 1.0;
                    NewLine.Price = Line.LRCost == 0 ? Math.Round(Line.SDCost, 2) : Math.Round(Line.LRCost, 2);
                    NewLine.Warehouse = Line.ItemWarehouse;
                    NewLine.InventoryType = Line.InventoryType;
                    NewLine.BOQty = 0.0;
                    NewLine.BONumber = "";
                    NewLine.BackOrder = 1.0;
                    NewLine.Discount = 0.0;
                    NewLine.DiscountedTotal = NewLine.Qty.Value * NewLine.Price.Value;
                    NewLine.NotONotR = false;
                    NewLine.ShortSupply = false;
                    NewLine.Total = NewLine.Qty.Value *NewLine.Price.Value;
                    NewLine.LastReceivedCost = Line.LRCost == 0 ? Math.Round(Line.SDCost, 2) : Math.Round(Line.LRCost, 2);
                    NewLine.CurrentSelling = Line.UnitPrice;
                    if (NewLine.LastReceivedCost == 0 || NewLine.CurrentSelling == 0)
                    {
                        NewLine.CurrentMarkup = 1.0;
                    }
                    else
                    {
                        NewLine.CurrentMarkup = Line.TaxPercentage > 0
                            ? Math.Round(
                                ((double) NewLine.CurrentSelling / (((double) Line.TaxPercentage / 100) + 1) -
                                 Convert.ToDouble(NewLine.LastReceivedCost)) /
                                Convert.ToDouble(NewLine.LastReceivedCost) * 100, 2)
                            : Math.Round(((double) NewLine.CurrentSelling - Convert.ToDouble(NewLine.LastReceivedCost)) /
                                         Convert.ToDouble(NewLine.LastReceivedCost) * 100, 2);
                    }

                    NewLine.SuggestedRetail = NewLine.CurrentSelling;
                    NewLine.IsFromPO = false;
                    NewLine.CurrentOnHand = Line.OnHandQty + Line.ConsOHQty;
                    NewLine.TAX = (double) Line.TaxPercentage;
                    NewLine.IsAlias = Line.IsAlias;
                    // For alias-only items, the colour and size come from the alias record looked
                    // up by the scanned alias code, and that code is stored on the line so later
                    // scans can match it.
                    if (Line.IsAliasOnly)
                    {
                        var CIA = new Inventories.InventoryAliasList();
                        CIA = Inventories.GetAlias(Line.AliasItemCode);
                        NewLine.Colour = CIA.Colour;
                        NewLine.Size = CIA.Size;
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
                // The remaining case is an alias that is not alias-only; AddAliasLines builds its
                // rows.
                AddAliasLines(Line);
            }

            // The flag is cleared before the totals are recalculated, so the flag no longer
            // reports a line being added while the totals are refreshed.
            AddingNewLine = false;

            CalculateLineTotals();
        }
    }
}
