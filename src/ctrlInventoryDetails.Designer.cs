/*
 * Designer part of ctrlInventoryDetails: the controls its other
 * parts use, laid out plainly. The header holds the item's code, description, barcode, codes and
 * option boxes (bound to bsDetails, the item being shown or added); the tabs hold costing and
 * pricing, warehouses, aliases, serial numbers, suppliers, back orders, statistics, assembly
 * items, history, notes, labels and the picture; the buttons along the bottom run the item jobs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

namespace MiraLin
{
    public partial class ctrlInventoryDetails
    {
        /// <summary>
        /// Grid row last focused or clicked (warehouses) or right-clicked (aliases).
        /// </summary>
        private int SelectedRow = 0;
        /// <summary>
        /// The picture last loaded and its thumbnail, as stored bytes, and the file it came from.
        /// </summary>
        private byte[] ImageData;
        private byte[] ThumbImageData;
        private string _currentFile = "";

        public BindingSource bsDetails;
        private BindingSource bsWarehouse;
        private BindingSource bsItemInvWarehouse;
        private BindingSource bsInventoryAlias;
        private BindingSource bsInventoryColours;
        private BindingSource bsInventorySize;
        private BindingSource bsInventorySerialNumber;
        private BindingSource bsInventoryAssembly;
        private BindingSource bsItemSuppliers;
        private BindingSource bsSupplierList;
        private BindingSource bsTaxType;
        public BindingSource bsFACalibre;
        private BindingSource bsFAType;
        private BackgroundWorker bgwGTB;
        private Timer tmrGP;

        private PanelControl pnlHeader;
        private FlowLayoutPanel pnlButtons;
        public TextEdit txtPartnumber;
        private TextEdit txtDescription;
        public TextEdit txtBarcode;
        public ComboBoxEdit cmbItemGroup;
        public ComboBoxEdit cmbItemType;
        public ComboBoxEdit cmbItemBrand;
        private LookUpEdit cmbTaxType;
        private LabelControl lblModel;
        public ComboBoxEdit cmbItemModel;
        private LabelControl lblCalibre;
        private LookUpEdit cmbItemCalibre;
        private LabelControl lblAction;
        public ComboBoxEdit cmbItemAction;
        private LookUpEdit leFAType;
        private GroupControl grpOptions;
        private CheckEdit chkSerial;
        private CheckEdit chkAliases;
        private CheckEdit chkAssembly;
        private CheckEdit chkImported;
        private CheckEdit chkLabourItem;
        private PanelControl pnlImported;
        public PanelControl pnlLabourItems;
        private RadioGroup rGroupLabourCheck;
        private LabelControl picEdit;
        private LabelControl picView;

        private XtraTabControl tcInventory;
        private XtraTabPage tabCosting;
        private XtraTabPage tabPricing;
        private XtraTabPage tabFinancials;
        private XtraTabPage tabWarehouse;
        private XtraTabPage tabAliases;
        private XtraTabPage tabSerialNo;
        private XtraTabPage tabSuppliers;
        private XtraTabPage tabBackOrders;
        private XtraTabPage tabStatistics;
        private XtraTabPage tabAssembly;
        private XtraTabPage tabHistory;
        private XtraTabPage tabNotes;
        private XtraTabPage tabLabels;
        private XtraTabPage tabPicture;

        private TextEdit txtStandardCost;
        private TextEdit txtLastReceivedCost;
        private TextEdit txtRetailPrice;
        private TextEdit txtDefaultMUPerc;
        private TextEdit txtSTGP;
        private TextEdit txtSTGPPerc;
        private TextEdit txtSTMarkup;
        private TextEdit txtRLRCGP;
        private TextEdit txtRLCGPPerc;
        private TextEdit txtRLCMU;
        private LabelControl lblInc;
        private TextEdit txtSpecialPrice;
        private LabelControl lblInclSpecial;
        private TextEdit txtWebPrice;
        private LabelControl lblInclECOMM;
        private TextEdit txtWholesalePrice;
        private TextEdit txtWSSGP;
        private TextEdit txtWSSGPPerc;
        private TextEdit txtWSSMU;
        private TextEdit txtWSLCGP;
        private TextEdit txtWSLCGPPerc;
        private TextEdit txtWSLCMU;
        private TextEdit txtWeightedCost;

        private GridControl gcInvWarehouses;
        private GridView gvInvWarehouses;
        private GridControl gcAliases;
        private GridView gvAliases;
        private GridControl gcColours;
        private GridView gvColours;
        private GridControl gcSizes;
        private GridView gvSizes;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.PopupMenu pmAliasEdit;
        private DevExpress.XtraBars.BarButtonItem bbtnEditAliasQty;
        private PanelControl pnlSerialNo;
        private GridControl gcItemSuppliers;
        private GridView gvItemSuppliers;
        private LookUpEdit leSupplierList;
        private PanelControl pnlBackOrders;
        private DevExpress.XtraCharts.ChartControl chartStats;
        private GridControl gcAssembly;
        private GridView gvAssembly;
        private PanelControl pnlScanLine;
        private RadioGroup rGroupHistory;
        private PanelControl pnlHistory;
        private MemoEdit meNotes;
        private MemoEdit meAddNotes;
        private CheckEdit chkPrintPrice;
        private CheckEdit chkSpecialPrice;
        private CheckEdit chkPrintSpecialPriceAlias;
        private SpinEdit spinEdtLabelQty;
        private XtraTabControl xtPrintSerAliasLabels;
        private GroupControl gpSerialLabels;
        private GridControl gcSerialLables;
        private GridView gvSerialLables;
        private GridControl gcAliasLabels;
        private GridView gvAliasLabels;
        private PictureEdit picImage;
        private PictureEdit picThumbnail;
        private TextEdit txtImagePath;

        public SimpleButton btnSave;
        public SimpleButton btnUpdate;
        public SimpleButton btnDuplicateAddNew;
        public SimpleButton btnCancelAdd;
        private SimpleButton btnChangeItemCode;
        private SimpleButton btnUpdateBarcode;
        private SimpleButton btnCreateBarcode;
        private SimpleButton btnAnalize;
        private SimpleButton btnTask;
        private SimpleButton btnHelp;
        private SimpleButton btnUpdateAVGCost;
        private SimpleButton btnAddWarehouse;
        private SimpleButton btnUpdateLRC;
        private SimpleButton btnUpdateRetailPrice;
        private SimpleButton btnUpdateMargin;
        private SimpleButton btnGetWeightedCost;
        private SimpleButton simpleButton1;
        private SimpleButton btnAddColour;
        private SimpleButton btnEditSizes;
        private SimpleButton btnEditAliases;
        private SimpleButton btnAdjustAliasQty;
        private SimpleButton btnUpdateAlias;
        private SimpleButton btnNewAliasBarcode;
        private SimpleButton btnAnailzeAlias;
        private SimpleButton btnUpdateOHFromAlias;
        private SimpleButton btnPrintAlias;
        private SimpleButton btnFAIntegrityCheck;
        private SimpleButton btnAddItemSupplier;
        private SimpleButton btnSetPreferredSupplier;
        private SimpleButton btnRemoveItemSupplier;
        private SimpleButton btnSaveItemSuppliers;
        private SimpleButton btnViewSupplier;
        private SimpleButton btnRefreshStats;
        private SimpleButton btnPrintHistory;
        private SimpleButton btnAddNote;
        private SimpleButton btnPrintLabels;
        private SimpleButton btnPrintSerialLabels;
        private SimpleButton btnPrintAliasLabels;
        private SimpleButton btnLoadImage;
        private SimpleButton btnUpdateImage;

        private static SimpleButton NewButton(string Name, string Text, EventHandler Click)
        {
            SimpleButton b = new SimpleButton();
            b.Name = Name;
            b.Text = Text;
            b.Size = new Size(Math.Max(80, Text.Length * 7 + 16), 26);
            b.Click += Click;
            return b;
        }

        private static TextEdit NewText(string Name, bool ReadOnly)
        {
            TextEdit t = new TextEdit();
            t.Name = Name;
            t.Size = new Size(110, 20);
            t.Properties.ReadOnly = ReadOnly;
            return t;
        }

        private static LabelControl NewLabel(string Text)
        {
            LabelControl l = new LabelControl();
            l.Text = Text;
            l.AutoSize = true;
            return l;
        }

        private static GridColumn NewColumn(string FieldName, string Caption, int Index, bool Editable)
        {
            GridColumn col = new GridColumn();
            col.FieldName = FieldName;
            col.Name = "col" + FieldName;
            col.Caption = Caption;
            col.OptionsColumn.AllowEdit = Editable;
            col.Visible = true;
            col.VisibleIndex = Index;
            return col;
        }

        private static GridControl NewGrid(string Name, GridView View, BindingSource Source, params GridColumn[] Columns)
        {
            GridControl g = new GridControl();
            g.Name = Name;
            View.GridControl = g;
            View.Name = Name.Replace("gc", "gv");
            View.OptionsView.ShowGroupPanel = false;
            View.Columns.AddRange(Columns);
            g.MainView = View;
            g.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { View });
            g.DataSource = Source;
            g.Dock = DockStyle.Fill;
            return g;
        }

        /// <summary>
        /// Places a caption and its editor in one cell of a plain grid of rows and columns.
        /// </summary>
        private static void Place(Control Parent, Control Caption, Control Editor, int Column, int Row)
        {
            int x = 8 + Column * 250;
            int y = 8 + Row * 26;
            if (Caption != null)
            {
                Caption.Location = new Point(x, y + 3);
                Parent.Controls.Add(Caption);
            }
            Editor.Location = new Point(x + 110, y);
            Parent.Controls.Add(Editor);
        }

        private static XtraTabPage NewPage(string Name, string Text)
        {
            XtraTabPage p = new XtraTabPage();
            p.Name = Name;
            p.Text = Text;
            return p;
        }

        private static FlowLayoutPanel NewBar(DockStyle Dock, params Control[] Buttons)
        {
            FlowLayoutPanel f = new FlowLayoutPanel();
            f.Dock = Dock;
            f.Height = 34;
            f.Padding = new Padding(2);
            f.Controls.AddRange(Buttons);
            return f;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.bsDetails = new BindingSource(this.components);
            this.bsWarehouse = new BindingSource(this.components);
            this.bsItemInvWarehouse = new BindingSource(this.components);
            this.bsInventoryAlias = new BindingSource(this.components);
            this.bsInventoryColours = new BindingSource(this.components);
            this.bsInventorySize = new BindingSource(this.components);
            this.bsInventorySerialNumber = new BindingSource(this.components);
            this.bsInventoryAssembly = new BindingSource(this.components);
            this.bsItemSuppliers = new BindingSource(this.components);
            this.bsSupplierList = new BindingSource(this.components);
            this.bsTaxType = new BindingSource(this.components);
            this.bsFACalibre = new BindingSource(this.components);
            this.bsFAType = new BindingSource(this.components);
            this.bsDetails.DataSource = typeof(MelvinixDataLib.Inventory);
            this.bsWarehouse.DataSource = typeof(MelvinixDataLib.InventoryWarehouse);
            this.bsInventoryAssembly.DataSource = typeof(MelvinixDataLib.InventoryAssembly);
            this.bgwGTB = new BackgroundWorker();
            this.bgwGTB.DoWork += new DoWorkEventHandler(this.bgwGTB_DoWork);
            this.bgwGTB.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwGTB_RunWorkerCompleted);
            this.tmrGP = new Timer(this.components);
            this.tmrGP.Interval = 500;
            this.tmrGP.Tick += new EventHandler(this.tmrGP_Tick);
            this.SuspendLayout();

            // 
            // header: code, description, barcode, codes, firearm fields and options
            // 
            this.pnlHeader = new PanelControl();
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Height = 150;
            this.pnlHeader.Name = "pnlHeader";
            this.txtPartnumber = NewText("txtPartnumber", true);
            this.txtPartnumber.DataBindings.Add(new Binding("EditValue", this.bsDetails, "PartNumber", true));
            this.txtPartnumber.Leave += new EventHandler(this.txtPartnumber_Leave);
            this.txtDescription = NewText("txtDescription", false);
            this.txtDescription.Size = new Size(360, 20);
            this.txtDescription.DataBindings.Add(new Binding("EditValue", this.bsDetails, "Description", true));
            this.txtBarcode = NewText("txtBarcode", true);
            this.txtBarcode.DataBindings.Add(new Binding("EditValue", this.bsDetails, "Barcode", true));
            this.txtBarcode.Leave += new EventHandler(this.txtBarcode_Leave);
            this.cmbItemGroup = new ComboBoxEdit();
            this.cmbItemGroup.Name = "cmbItemGroup";
            this.cmbItemGroup.Size = new Size(130, 20);
            this.cmbItemGroup.DataBindings.Add(new Binding("EditValue", this.bsDetails, "InventoryGroup", true));
            this.cmbItemGroup.SelectedIndexChanged += new EventHandler(this.cmbItemGroup_SelectedIndexChanged);
            this.cmbItemGroup.Closed += new ClosedEventHandler(this.cmbItemGroup_Closed);
            this.cmbItemType = new ComboBoxEdit();
            this.cmbItemType.Name = "cmbItemType";
            this.cmbItemType.Size = new Size(130, 20);
            this.cmbItemType.DataBindings.Add(new Binding("EditValue", this.bsDetails, "InventoryType", true));
            this.cmbItemBrand = new ComboBoxEdit();
            this.cmbItemBrand.Name = "cmbItemBrand";
            this.cmbItemBrand.Size = new Size(130, 20);
            this.cmbItemBrand.DataBindings.Add(new Binding("EditValue", this.bsDetails, "InventoryCategory", true));
            this.cmbTaxType = new LookUpEdit();
            this.cmbTaxType.Name = "cmbTaxType";
            this.cmbTaxType.Size = new Size(130, 20);
            this.cmbTaxType.Properties.DataSource = this.bsTaxType;
            this.cmbTaxType.Properties.DisplayMember = "TType";
            this.cmbTaxType.Properties.ValueMember = "TType";
            this.cmbTaxType.DataBindings.Add(new Binding("EditValue", this.bsDetails, "TaxType", true));
            this.cmbTaxType.EditValueChanged += new EventHandler(this.cmbTaxType_EditValueChanged);
            this.lblModel = NewLabel("Model");
            this.cmbItemModel = new ComboBoxEdit();
            this.cmbItemModel.Name = "cmbItemModel";
            this.cmbItemModel.Size = new Size(130, 20);
            this.cmbItemModel.DataBindings.Add(new Binding("EditValue", this.bsDetails, "FAModel", true));
            this.lblCalibre = NewLabel("Calibre");
            this.cmbItemCalibre = new LookUpEdit();
            this.cmbItemCalibre.Name = "cmbItemCalibre";
            this.cmbItemCalibre.Size = new Size(130, 20);
            this.cmbItemCalibre.Properties.DataSource = this.bsFACalibre;
            this.cmbItemCalibre.Properties.DisplayMember = "Calibre";
            this.cmbItemCalibre.Properties.ValueMember = "Calibre";
            this.cmbItemCalibre.Closed += new ClosedEventHandler(this.cmbItemCalibre_Closed);
            this.lblAction = NewLabel("Action");
            this.cmbItemAction = new ComboBoxEdit();
            this.cmbItemAction.Name = "cmbItemAction";
            this.cmbItemAction.Size = new Size(130, 20);
            this.cmbItemAction.Closed += new ClosedEventHandler(this.cmbItemAction_Closed);
            this.leFAType = new LookUpEdit();
            this.leFAType.Name = "leFAType";
            this.leFAType.Size = new Size(130, 20);
            this.leFAType.Properties.DataSource = this.bsFAType;
            this.leFAType.Properties.DisplayMember = "FAType1";
            this.leFAType.Properties.ValueMember = "FAType1";
            this.leFAType.Closed += new ClosedEventHandler(this.leFAType_Closed);
            this.lblCalibre.Visible = this.cmbItemCalibre.Visible = false;
            this.lblAction.Visible = this.cmbItemAction.Visible = false;
            Place(this.pnlHeader, NewLabel("Item Code"), this.txtPartnumber, 0, 0);
            Place(this.pnlHeader, NewLabel("Description"), this.txtDescription, 1, 0);
            Place(this.pnlHeader, NewLabel("Barcode"), this.txtBarcode, 0, 1);
            Place(this.pnlHeader, NewLabel("Tax Type"), this.cmbTaxType, 1, 1);
            Place(this.pnlHeader, NewLabel("Group"), this.cmbItemGroup, 0, 2);
            Place(this.pnlHeader, NewLabel("Type"), this.cmbItemType, 1, 2);
            Place(this.pnlHeader, NewLabel("Brand"), this.cmbItemBrand, 2, 2);
            Place(this.pnlHeader, this.lblModel, this.cmbItemModel, 0, 3);
            Place(this.pnlHeader, this.lblCalibre, this.cmbItemCalibre, 1, 3);
            Place(this.pnlHeader, this.lblAction, this.cmbItemAction, 2, 3);
            Place(this.pnlHeader, NewLabel("FA Type"), this.leFAType, 0, 4);
            this.picEdit = NewLabel("Editing");
            this.picEdit.Name = "picEdit";
            this.picEdit.ForeColor = Color.DarkRed;
            this.picEdit.Location = new Point(620, 10);
            this.picEdit.Visible = false;
            this.picView = NewLabel("Viewing");
            this.picView.Name = "picView";
            this.picView.Location = new Point(620, 10);
            this.pnlHeader.Controls.Add(this.picEdit);
            this.pnlHeader.Controls.Add(this.picView);
            // options
            this.grpOptions = new GroupControl();
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Text = "Options";
            this.grpOptions.Location = new Point(760, 4);
            this.grpOptions.Size = new Size(230, 140);
            this.chkSerial = new CheckEdit();
            this.chkSerial.Name = "chkSerial";
            this.chkSerial.Properties.Caption = "Serialised";
            this.chkSerial.DataBindings.Add(new Binding("EditValue", this.bsDetails, "Serialised", true));
            this.chkSerial.CheckedChanged += new EventHandler(this.chkSerial_CheckedChanged);
            this.chkAliases = new CheckEdit();
            this.chkAliases.Name = "chkAliases";
            this.chkAliases.Properties.Caption = "Aliases (colours / sizes)";
            this.chkAliases.DataBindings.Add(new Binding("EditValue", this.bsDetails, "LotSize", true));
            this.chkAliases.CheckedChanged += new EventHandler(this.chkAliases_CheckedChanged);
            this.chkAssembly = new CheckEdit();
            this.chkAssembly.Name = "chkAssembly";
            this.chkAssembly.Properties.Caption = "Assembly";
            this.chkAssembly.DataBindings.Add(new Binding("EditValue", this.bsDetails, "BOM", true));
            this.chkAssembly.CheckedChanged += new EventHandler(this.chkAssembly_CheckedChanged);
            this.chkImported = new CheckEdit();
            this.chkImported.Name = "chkImported";
            this.chkImported.Properties.Caption = "Imported";
            this.chkImported.DataBindings.Add(new Binding("EditValue", this.bsDetails, "Imported", true));
            this.chkImported.CheckedChanged += new EventHandler(this.chkImported_CheckedChanged);
            this.chkLabourItem = new CheckEdit();
            this.chkLabourItem.Name = "chkLabourItem";
            this.chkLabourItem.Properties.Caption = "Labour item";
            this.chkLabourItem.DataBindings.Add(new Binding("EditValue", this.bsDetails, "LabourItem", true));
            this.chkLabourItem.CheckedChanged += new EventHandler(this.chkLabourItem_CheckedChanged);
            FlowLayoutPanel options = new FlowLayoutPanel();
            options.Dock = DockStyle.Fill;
            options.FlowDirection = FlowDirection.TopDown;
            options.Controls.AddRange(new Control[] { this.chkSerial, this.chkAliases, this.chkAssembly, this.chkImported, this.chkLabourItem });
            this.grpOptions.Controls.Add(options);
            this.pnlHeader.Controls.Add(this.grpOptions);
            // imported and labour details
            this.pnlImported = new PanelControl();
            this.pnlImported.Name = "pnlImported";
            this.pnlImported.Location = new Point(8, 138);
            this.pnlImported.Size = new Size(360, 0);
            this.pnlImported.Visible = false;
            this.pnlLabourItems = new PanelControl();
            this.pnlLabourItems.Name = "pnlLabourItems";
            this.pnlLabourItems.Location = new Point(380, 116);
            this.pnlLabourItems.Size = new Size(370, 30);
            this.pnlLabourItems.Visible = false;
            this.rGroupLabourCheck = new RadioGroup();
            this.rGroupLabourCheck.Name = "rGroupLabourCheck";
            this.rGroupLabourCheck.Dock = DockStyle.Fill;
            this.rGroupLabourCheck.Properties.Columns = 3;
            this.rGroupLabourCheck.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(0, "Metal"), new RadioGroupItem(1, "Wood"), new RadioGroupItem(2, "Other")});
            this.rGroupLabourCheck.SelectedIndexChanged += new EventHandler(this.rGroupLabourCheck_SelectedIndexChanged_1);
            this.pnlLabourItems.Controls.Add(this.rGroupLabourCheck);
            this.pnlHeader.Controls.Add(this.pnlImported);
            this.pnlHeader.Controls.Add(this.pnlLabourItems);

            // 
            // tabs
            // 
            this.tcInventory = new XtraTabControl();
            this.tcInventory.Name = "tcInventory";
            this.tcInventory.Dock = DockStyle.Fill;
            this.tabCosting = NewPage("tabCosting", "Costing && Pricing");
            this.tabPricing = NewPage("tabPricing", "Prices");
            this.tabFinancials = NewPage("tabFinancials", "Financials");
            this.tabWarehouse = NewPage("tabWarehouse", "Warehouse");
            this.tabAliases = NewPage("tabAliases", "Aliases");
            this.tabSerialNo = NewPage("tabSerialNo", "Serial #");
            this.tabSuppliers = NewPage("tabSuppliers", "Suppliers");
            this.tabBackOrders = NewPage("tabBackOrders", "BackOrders");
            this.tabStatistics = NewPage("tabStatistics", "Statistics");
            this.tabAssembly = NewPage("tabAssembly", "Assembly Items");
            this.tabHistory = NewPage("tabHistory", "History");
            this.tabNotes = NewPage("tabNotes", "Notes");
            this.tabLabels = NewPage("tabLabels", "Labels");
            this.tabPicture = NewPage("tabPicture", "Picture");
            this.tcInventory.TabPages.AddRange(new XtraTabPage[] { this.tabCosting, this.tabPricing, this.tabFinancials, this.tabWarehouse,
                this.tabAliases, this.tabSerialNo, this.tabSuppliers, this.tabBackOrders, this.tabStatistics, this.tabAssembly,
                this.tabHistory, this.tabNotes, this.tabLabels, this.tabPicture });
            this.tcInventory.SelectedPageChanged += new TabPageChangedEventHandler(this.tabAssembly_SelectedPageChanged);

            // costing and pricing (retail)
            this.txtStandardCost = NewText("txtStandardCost", false);
            this.txtStandardCost.DataBindings.Add(new Binding("EditValue", this.bsDetails, "StandardCost", true));
            this.txtStandardCost.EditValueChanged += new EventHandler(this.txtStandardCost_EditValueChanged);
            this.txtLastReceivedCost = NewText("txtLastReceivedCost", false);
            this.txtLastReceivedCost.DataBindings.Add(new Binding("EditValue", this.bsDetails, "LastReceivedCost", true));
            this.txtLastReceivedCost.EditValueChanged += new EventHandler(this.txtLastReceivedCost_EditValueChanged);
            this.txtRetailPrice = NewText("txtRetailPrice", false);
            this.txtRetailPrice.DataBindings.Add(new Binding("EditValue", this.bsDetails, "UnitPrice", true));
            this.txtRetailPrice.EditValueChanged += new EventHandler(this.txtRetailPrice_EditValueChanged);
            this.txtDefaultMUPerc = NewText("txtDefaultMUPerc", false);
            this.txtDefaultMUPerc.DataBindings.Add(new Binding("EditValue", this.bsDetails, "MarkUpPerc", true));
            this.txtSTGP = NewText("txtSTGP", true);
            this.txtSTGPPerc = NewText("txtSTGPPerc", true);
            this.txtSTMarkup = NewText("txtSTMarkup", true);
            this.txtRLRCGP = NewText("txtRLRCGP", true);
            this.txtRLCGPPerc = NewText("txtRLCGPPerc", true);
            this.txtRLCMU = NewText("txtRLCMU", true);
            this.lblInc = NewLabel("INCL");
            this.lblInc.Location = new Point(480, 63);
            this.btnUpdateAVGCost = NewButton("btnUpdateAVGCost", "Update Cost", this.btnUpdateAVGCost_Click);
            this.btnUpdateLRC = NewButton("btnUpdateLRC", "Update LRC", this.btnUpdateLRC_Click);
            this.btnUpdateRetailPrice = NewButton("btnUpdateRetailPrice", "Update Retail", this.btnUpdateRetailPrice_Click);
            this.btnUpdateMargin = NewButton("btnUpdateMargin", "Update Margin", this.btnUpdateMargin_Click);
            Place(this.tabCosting, NewLabel("Cost"), this.txtStandardCost, 0, 0);
            Place(this.tabCosting, NewLabel("Last Received Cost"), this.txtLastReceivedCost, 0, 1);
            Place(this.tabCosting, NewLabel("Retail Price"), this.txtRetailPrice, 1, 2);
            Place(this.tabCosting, NewLabel("Default Markup %"), this.txtDefaultMUPerc, 0, 2);
            Place(this.tabCosting, NewLabel("GP on Cost"), this.txtSTGP, 0, 4);
            Place(this.tabCosting, NewLabel("GP % on Cost"), this.txtSTGPPerc, 1, 4);
            Place(this.tabCosting, NewLabel("Markup on Cost"), this.txtSTMarkup, 2, 4);
            Place(this.tabCosting, NewLabel("GP on LRC"), this.txtRLRCGP, 0, 5);
            Place(this.tabCosting, NewLabel("GP % on LRC"), this.txtRLCGPPerc, 1, 5);
            Place(this.tabCosting, NewLabel("Markup on LRC"), this.txtRLCMU, 2, 5);
            this.tabCosting.Controls.Add(this.lblInc);
            this.tabCosting.Controls.Add(NewBar(DockStyle.Bottom, this.btnUpdateAVGCost, this.btnUpdateLRC, this.btnUpdateRetailPrice, this.btnUpdateMargin));

            // prices (special, web, wholesale)
            this.txtSpecialPrice = NewText("txtSpecialPrice", false);
            this.txtSpecialPrice.DataBindings.Add(new Binding("EditValue", this.bsDetails, "SpecialPrice", true));
            this.lblInclSpecial = NewLabel("INCL");
            this.lblInclSpecial.Location = new Point(240, 11);
            this.txtWebPrice = NewText("txtWebPrice", false);
            this.txtWebPrice.DataBindings.Add(new Binding("EditValue", this.bsDetails, "WebPrice", true));
            this.lblInclECOMM = NewLabel("INCL");
            this.lblInclECOMM.Location = new Point(240, 37);
            this.txtWholesalePrice = NewText("txtWholesalePrice", false);
            this.txtWholesalePrice.DataBindings.Add(new Binding("EditValue", this.bsDetails, "WholesalePrice", true));
            this.txtWholesalePrice.EditValueChanged += new EventHandler(this.txtWholesalePrice_EditValueChanged);
            this.txtWSSGP = NewText("txtWSSGP", true);
            this.txtWSSGPPerc = NewText("txtWSSGPPerc", true);
            this.txtWSSMU = NewText("txtWSSMU", true);
            this.txtWSLCGP = NewText("txtWSLCGP", true);
            this.txtWSLCGPPerc = NewText("txtWSLCGPPerc", true);
            this.txtWSLCMU = NewText("txtWSLCMU", true);
            Place(this.tabPricing, NewLabel("Special Price"), this.txtSpecialPrice, 0, 0);
            Place(this.tabPricing, NewLabel("Web Price"), this.txtWebPrice, 0, 1);
            Place(this.tabPricing, NewLabel("Wholesale Price"), this.txtWholesalePrice, 0, 2);
            Place(this.tabPricing, NewLabel("WS GP on Cost"), this.txtWSSGP, 0, 3);
            Place(this.tabPricing, NewLabel("WS GP % on Cost"), this.txtWSSGPPerc, 1, 3);
            Place(this.tabPricing, NewLabel("WS Markup on Cost"), this.txtWSSMU, 2, 3);
            Place(this.tabPricing, NewLabel("WS GP on LRC"), this.txtWSLCGP, 0, 4);
            Place(this.tabPricing, NewLabel("WS GP % on LRC"), this.txtWSLCGPPerc, 1, 4);
            Place(this.tabPricing, NewLabel("WS Markup on LRC"), this.txtWSLCMU, 2, 4);
            this.tabPricing.Controls.Add(this.lblInclSpecial);
            this.tabPricing.Controls.Add(this.lblInclECOMM);

            // financials (weighted cost)
            this.txtWeightedCost = NewText("txtWeightedCost", true);
            this.btnGetWeightedCost = NewButton("btnGetWeightedCost", "Weighted Cost", this.btnGetWeightedCost_Click);
            this.simpleButton1 = NewButton("simpleButton1", "Weighted Cost On Hand", this.simpleButton1_Click);
            Place(this.tabFinancials, NewLabel("Weighted Cost"), this.txtWeightedCost, 0, 0);
            this.tabFinancials.Controls.Add(NewBar(DockStyle.Bottom, this.btnGetWeightedCost, this.simpleButton1));

            // warehouses
            this.gvInvWarehouses = new GridView();
            this.gcInvWarehouses = NewGrid("gcInvWarehouses", this.gvInvWarehouses, this.bsItemInvWarehouse,
                NewColumn("Warehouse", "Warehouse", 0, false), NewColumn("OnHandQty", "On Hand", 1, false),
                NewColumn("ConsOHqty", "Cons On Hand", 2, false), NewColumn("OnOrderQty", "On Order", 3, false),
                NewColumn("Active", "Active", 4, false));
            this.gvInvWarehouses.OptionsBehavior.Editable = false;
            this.gvInvWarehouses.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvInvWarehouses_ShowingEditor);
            this.gvInvWarehouses.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvInvWarehouses_FocusedRowChanged);
            this.gvInvWarehouses.RowCellClick += new RowCellClickEventHandler(this.gvInvWarehouses_RowCellClick);
            this.gvInvWarehouses.RowClick += new RowClickEventHandler(this.gvInvWarehouses_RowClick);
            this.tabWarehouse.Controls.Add(this.gcInvWarehouses);
            this.btnAddWarehouse = NewButton("btnAddWarehouse", "Add Warehouse", this.btnAddWarehouse_Click);
            this.tabWarehouse.Controls.Add(NewBar(DockStyle.Bottom, this.btnAddWarehouse));

            // aliases, colours and sizes
            this.gvAliases = new GridView();
            this.gcAliases = NewGrid("gcAliases", this.gvAliases, this.bsInventoryAlias,
                NewColumn("Alias", "Alias", 0, false), NewColumn("Colour", "Colour", 1, false), NewColumn("Size", "Size", 2, false),
                NewColumn("AliasBarcode", "Barcode", 3, true), NewColumn("AltCost", "Cost", 4, true), NewColumn("AltSelling", "Selling", 5, true),
                NewColumn("OnHandQty", "On Hand", 6, false), NewColumn("ConsOnHandQty", "Cons On Hand", 7, false), NewColumn("OnOrderQty", "On Order", 8, false));
            this.gvAliases.MouseUp += new MouseEventHandler(this.gvAliases_MouseUp);
            this.gvColours = new GridView();
            this.gcColours = NewGrid("gcColours", this.gvColours, this.bsInventoryColours, NewColumn("ColourCode", "Colour", 0, false));
            this.gvColours.OptionsBehavior.Editable = false;
            this.gvColours.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gvColours_CustomUnboundColumnData);
            this.gvColours.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvColours_FocusedRowChanged);
            this.gcColours.Dock = DockStyle.Top;
            this.gcColours.Height = 120;
            this.gvSizes = new GridView();
            this.gcSizes = NewGrid("gcSizes", this.gvSizes, this.bsInventorySize, NewColumn("Size", "Size", 0, false), NewColumn("SizeDesc", "Description", 1, false));
            this.gvSizes.OptionsBehavior.Editable = false;
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barManager.Form = this;
            this.bbtnEditAliasQty = new DevExpress.XtraBars.BarButtonItem(this.barManager, "Edit Quantities");
            this.bbtnEditAliasQty.Name = "bbtnEditAliasQty";
            this.bbtnEditAliasQty.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnEditAliasQty_ItemClick);
            this.pmAliasEdit = new DevExpress.XtraBars.PopupMenu(this.barManager);
            this.pmAliasEdit.Name = "pmAliasEdit";
            this.pmAliasEdit.AddItem(this.bbtnEditAliasQty);
            this.btnAddColour = NewButton("btnAddColour", "Colours", this.btnAddColour_Click);
            this.btnEditSizes = NewButton("btnEditSizes", "Sizes", this.btnEditSizes_Click);
            this.btnEditAliases = NewButton("btnEditAliases", "Edit Aliases", this.btnEditAliases_Click);
            this.btnAdjustAliasQty = NewButton("btnAdjustAliasQty", "Adjust Quantities", this.btnAdjustAliasQty_Click);
            this.btnUpdateAlias = NewButton("btnUpdateAlias", "Update Alias", this.btnUpdateAlias_Click);
            this.btnNewAliasBarcode = NewButton("btnNewAliasBarcode", "New Barcode", this.btnNewAliasBarcode_Click);
            this.btnAnailzeAlias = NewButton("btnAnailzeAlias", "Analyse Alias", this.btnAnailzeAlias_Click);
            this.btnUpdateOHFromAlias = NewButton("btnUpdateOHFromAlias", "On Hand From Aliases", this.btnUpdateOHFromAlias_Click);
            this.btnPrintAlias = NewButton("btnPrintAlias", "Print", this.btnPrintAlias_Click);
            SplitContainer aliasSplit = new SplitContainer();
            aliasSplit.Size = new Size(900, 300);
            aliasSplit.SplitterDistance = 200;
            aliasSplit.Dock = DockStyle.Fill;
            aliasSplit.Panel1.Controls.Add(this.gcSizes);
            aliasSplit.Panel1.Controls.Add(this.gcColours);
            aliasSplit.Panel2.Controls.Add(this.gcAliases);
            this.tabAliases.Controls.Add(aliasSplit);
            this.tabAliases.Controls.Add(NewBar(DockStyle.Bottom, this.btnAddColour, this.btnEditSizes, this.btnEditAliases, this.btnAdjustAliasQty,
                this.btnUpdateAlias, this.btnNewAliasBarcode, this.btnAnailzeAlias, this.btnUpdateOHFromAlias, this.btnPrintAlias));

            // serial numbers
            this.pnlSerialNo = new PanelControl();
            this.pnlSerialNo.Name = "pnlSerialNo";
            this.pnlSerialNo.Dock = DockStyle.Fill;
            this.btnFAIntegrityCheck = NewButton("btnFAIntegrityCheck", "FA Integrity Check", this.btnFAIntegrityCheck_Click);
            this.btnFAIntegrityCheck.Visible = false;
            this.tabSerialNo.Controls.Add(this.pnlSerialNo);
            this.tabSerialNo.Controls.Add(NewBar(DockStyle.Bottom, this.btnFAIntegrityCheck));

            // suppliers
            this.gvItemSuppliers = new GridView();
            this.gcItemSuppliers = NewGrid("gcItemSuppliers", this.gvItemSuppliers, this.bsItemSuppliers,
                NewColumn("SupplierNumber", "Supplier No", 0, false), NewColumn("SupplierName", "Supplier", 1, false),
                NewColumn("LastCost", "Last Cost", 2, true), NewColumn("LastReceivedDate", "Last Received", 3, false),
                NewColumn("LastOrderDate", "Last Ordered", 4, false), NewColumn("IsPreferred", "Preferred", 5, false));
            this.leSupplierList = new LookUpEdit();
            this.leSupplierList.Name = "leSupplierList";
            this.leSupplierList.Size = new Size(220, 20);
            this.leSupplierList.Properties.DataSource = this.bsSupplierList;
            this.leSupplierList.Properties.DisplayMember = "SupplierName";
            this.leSupplierList.Properties.ValueMember = "SupplierNumber";
            this.btnAddItemSupplier = NewButton("btnAddItemSupplier", "Add", this.btnAddItemSupplier_Click);
            this.btnSetPreferredSupplier = NewButton("btnSetPreferredSupplier", "Preferred", this.btnSetPreferredSupplier_Click);
            this.btnRemoveItemSupplier = NewButton("btnRemoveItemSupplier", "Remove", this.btnRemoveItemSupplier_Click);
            this.btnSaveItemSuppliers = NewButton("btnSaveItemSuppliers", "Save", this.btnSaveItemSuppliers_Click);
            this.btnViewSupplier = NewButton("btnViewSupplier", "View Supplier", this.btnViewSupplier_Click);
            this.tabSuppliers.Controls.Add(this.gcItemSuppliers);
            this.tabSuppliers.Controls.Add(NewBar(DockStyle.Bottom, this.leSupplierList, this.btnAddItemSupplier, this.btnSetPreferredSupplier,
                this.btnRemoveItemSupplier, this.btnSaveItemSuppliers, this.btnViewSupplier));

            // back orders
            this.pnlBackOrders = new PanelControl();
            this.pnlBackOrders.Name = "pnlBackOrders";
            this.pnlBackOrders.Dock = DockStyle.Fill;
            this.tabBackOrders.Controls.Add(this.pnlBackOrders);

            // statistics: bought and sold per month
            this.chartStats = new DevExpress.XtraCharts.ChartControl();
            this.chartStats.Name = "chartStats";
            this.chartStats.Dock = DockStyle.Fill;
            this.chartStats.Series.AddRange(new DevExpress.XtraCharts.Series[] {
                new DevExpress.XtraCharts.Series("Bought", DevExpress.XtraCharts.ViewType.Bar),
                new DevExpress.XtraCharts.Series("Sold", DevExpress.XtraCharts.ViewType.Bar)});
            this.btnRefreshStats = NewButton("btnRefreshStats", "Refresh", this.btnRefreshStats_Click);
            this.tabStatistics.Controls.Add(this.chartStats);
            this.tabStatistics.Controls.Add(NewBar(DockStyle.Bottom, this.btnRefreshStats));

            // assembly items and the scan line that adds them
            this.gvAssembly = new GridView();
            this.gcAssembly = NewGrid("gcAssembly", this.gvAssembly, this.bsInventoryAssembly,
                NewColumn("AssPartNumber", "Item Code", 0, false), NewColumn("Description", "Description", 1, false),
                NewColumn("Qty", "Qty", 2, true), NewColumn("Cost", "Cost", 3, false), NewColumn("Total", "Total", 4, false),
                NewColumn("WareHouse", "Warehouse", 5, false));
            this.pnlScanLine = new PanelControl();
            this.pnlScanLine.Name = "pnlScanLine";
            this.pnlScanLine.Dock = DockStyle.Top;
            this.pnlScanLine.Height = 60;
            this.pnlScanLine.Visible = false;
            this.tabAssembly.Controls.Add(this.gcAssembly);
            this.tabAssembly.Controls.Add(this.pnlScanLine);

            // history
            this.rGroupHistory = new RadioGroup();
            this.rGroupHistory.Name = "rGroupHistory";
            this.rGroupHistory.Dock = DockStyle.Top;
            this.rGroupHistory.Height = 28;
            this.rGroupHistory.Properties.Columns = 8;
            this.rGroupHistory.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(0, "Orders"), new RadioGroupItem(1, "GRVs"), new RadioGroupItem(2, "Invoices"), new RadioGroupItem(3, "Credits"),
                new RadioGroupItem(4, "CCVs"), new RadioGroupItem(5, "IBTs"), new RadioGroupItem(6, "Adjustments"), new RadioGroupItem(7, "Audit Trail")});
            this.rGroupHistory.SelectedIndexChanged += new EventHandler(this.rGroupHistory_SelectedIndexChanged);
            this.pnlHistory = new PanelControl();
            this.pnlHistory.Name = "pnlHistory";
            this.pnlHistory.Dock = DockStyle.Fill;
            this.btnPrintHistory = NewButton("btnPrintHistory", "Print", this.btnPrintHistory_Click);
            this.tabHistory.Controls.Add(this.pnlHistory);
            this.tabHistory.Controls.Add(this.rGroupHistory);

            // notes
            this.meNotes = new MemoEdit();
            this.meNotes.Name = "meNotes";
            this.meNotes.Dock = DockStyle.Fill;
            this.meNotes.Properties.ReadOnly = true;
            this.meNotes.DataBindings.Add(new Binding("EditValue", this.bsDetails, "Notes", true));
            this.meAddNotes = new MemoEdit();
            this.meAddNotes.Name = "meAddNotes";
            this.meAddNotes.Dock = DockStyle.Bottom;
            this.meAddNotes.Height = 60;
            this.btnAddNote = NewButton("btnAddNote", "Add Note", this.btnAddNote_Click);
            this.tabNotes.Controls.Add(this.meNotes);
            this.tabNotes.Controls.Add(this.meAddNotes);
            this.tabNotes.Controls.Add(NewBar(DockStyle.Bottom, this.btnAddNote));

            // labels
            this.chkPrintPrice = new CheckEdit();
            this.chkPrintPrice.Name = "chkPrintPrice";
            this.chkPrintPrice.Properties.Caption = "Print price";
            this.chkPrintPrice.Checked = true;
            this.chkSpecialPrice = new CheckEdit();
            this.chkSpecialPrice.Name = "chkSpecialPrice";
            this.chkSpecialPrice.Properties.Caption = "Special price";
            this.chkPrintSpecialPriceAlias = new CheckEdit();
            this.chkPrintSpecialPriceAlias.Name = "chkPrintSpecialPriceAlias";
            this.chkPrintSpecialPriceAlias.Properties.Caption = "Special price (aliases)";
            this.spinEdtLabelQty = new SpinEdit();
            this.spinEdtLabelQty.Name = "spinEdtLabelQty";
            this.spinEdtLabelQty.Properties.MinValue = 1m;
            this.spinEdtLabelQty.Properties.MaxValue = 1000m;
            this.spinEdtLabelQty.Value = 1m;
            this.btnPrintLabels = NewButton("btnPrintLabels", "Print Labels", this.btnPrintLabels_Click);
            this.gvSerialLables = new GridView();
            this.gcSerialLables = NewGrid("gcSerialLables", this.gvSerialLables, this.bsInventorySerialNumber,
                NewColumn("SerialNumber", "Serial No", 0, false), NewColumn("Warehouse", "Warehouse", 1, false), NewColumn("FARegID", "FA Reg ID", 2, false));
            this.gvSerialLables.OptionsSelection.MultiSelect = true;
            this.gvAliasLabels = new GridView();
            this.gcAliasLabels = NewGrid("gcAliasLabels", this.gvAliasLabels, this.bsInventoryAlias,
                NewColumn("Alias", "Alias", 0, false), NewColumn("Colour", "Colour", 1, false), NewColumn("Size", "Size", 2, false),
                NewColumn("OnHandQty", "On Hand", 3, false));
            this.gvAliasLabels.OptionsSelection.MultiSelect = true;
            this.btnPrintSerialLabels = NewButton("btnPrintSerialLabels", "Print Serial Labels", this.btnPrintSerialLabels_Click);
            this.btnPrintAliasLabels = NewButton("btnPrintAliasLabels", "Print Alias Labels", this.btnPrintAliasLabels_Click);
            this.gpSerialLabels = new GroupControl();
            this.gpSerialLabels.Name = "gpSerialLabels";
            this.gpSerialLabels.Text = "Serial Numbers";
            this.gpSerialLabels.Dock = DockStyle.Fill;
            this.gpSerialLabels.Controls.Add(this.gcSerialLables);
            this.gpSerialLabels.Controls.Add(NewBar(DockStyle.Bottom, this.btnPrintSerialLabels));
            this.xtPrintSerAliasLabels = new XtraTabControl();
            this.xtPrintSerAliasLabels.Name = "xtPrintSerAliasLabels";
            this.xtPrintSerAliasLabels.Dock = DockStyle.Fill;
            this.xtPrintSerAliasLabels.Visible = false;
            XtraTabPage serialLabelsPage = NewPage("tabSerialLabels", "Serial Labels");
            XtraTabPage aliasLabelsPage = NewPage("tabAliasLabels", "Alias Labels");
            serialLabelsPage.Controls.Add(this.gpSerialLabels);
            aliasLabelsPage.Controls.Add(this.gcAliasLabels);
            aliasLabelsPage.Controls.Add(NewBar(DockStyle.Bottom, this.chkPrintSpecialPriceAlias, this.btnPrintAliasLabels));
            this.xtPrintSerAliasLabels.TabPages.AddRange(new XtraTabPage[] { serialLabelsPage, aliasLabelsPage });
            this.tabLabels.Controls.Add(this.xtPrintSerAliasLabels);
            this.tabLabels.Controls.Add(NewBar(DockStyle.Top, this.chkPrintPrice, this.chkSpecialPrice, NewLabel("Quantity"), this.spinEdtLabelQty, this.btnPrintLabels));

            // picture
            this.picImage = new PictureEdit();
            this.picImage.Name = "picImage";
            this.picImage.Location = new Point(8, 8);
            this.picImage.Size = new Size(300, 240);
            this.picImage.EditValueChanged += new EventHandler(this.picImage_EditValueChanged);
            this.picImage.MouseUp += new MouseEventHandler(this.picImage_MouseUp);
            this.picThumbnail = new PictureEdit();
            this.picThumbnail.Name = "picThumbnail";
            this.picThumbnail.Location = new Point(320, 8);
            this.picThumbnail.Size = new Size(100, 80);
            this.txtImagePath = NewText("txtImagePath", true);
            this.txtImagePath.Location = new Point(320, 100);
            this.txtImagePath.Size = new Size(300, 20);
            this.btnLoadImage = NewButton("btnLoadImage", "Load Picture", this.btnLoadImage_Click);
            this.btnUpdateImage = NewButton("btnUpdateImage", "Save Picture", this.btnUpdateImage_Click);
            this.tabPicture.Controls.AddRange(new Control[] { this.picImage, this.picThumbnail, this.txtImagePath });
            this.tabPicture.Controls.Add(NewBar(DockStyle.Bottom, this.btnLoadImage, this.btnUpdateImage));

            // 
            // the item buttons
            // 
            this.btnSave = NewButton("btnSave", "Save", this.btnSave_Click);
            this.btnUpdate = NewButton("btnUpdate", "Update", this.btnUpdate_Click);
            this.btnDuplicateAddNew = NewButton("btnDuplicateAddNew", "Duplicate", this.btnDuplicateAddNew_Click);
            this.btnCancelAdd = NewButton("btnCancelAdd", "Cancel Add", this.btnCancelAdd_Click);
            this.btnCancelAdd.Visible = false;
            this.btnChangeItemCode = NewButton("btnChangeItemCode", "Change Item Code", this.btnChangeItemCode_Click);
            this.btnChangeItemCode.Visible = false;
            this.btnUpdateBarcode = NewButton("btnUpdateBarcode", "Change Barcode", this.btnUpdateBarcode_Click);
            this.btnCreateBarcode = NewButton("btnCreateBarcode", "Create Barcode", this.btnCreateBarcode_Click);
            this.btnAnalize = NewButton("btnAnalize", "Analyse", this.btnAnalize_Click);
            this.btnTask = NewButton("btnTask", "Task", this.btnTask_Click);
            this.btnHelp = NewButton("btnHelp", "Help", this.btnHelp_Click);
            this.pnlButtons = NewBar(DockStyle.Bottom, this.btnSave, this.btnUpdate, this.btnDuplicateAddNew, this.btnCancelAdd,
                this.btnChangeItemCode, this.btnUpdateBarcode, this.btnCreateBarcode, this.btnAnalize, this.btnTask, this.btnHelp);
            this.pnlButtons.Name = "pnlButtons";

            // 
            // ctrlInventoryDetails
            // 
            this.Controls.Add(this.tcInventory);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlHeader);
            this.Name = "ctrlInventoryDetails";
            this.Size = new Size(1000, 600);
            this.Load += new EventHandler(this.ctrlInventoryDetails_Load);
            this.ResumeLayout(false);
        }
    }
}
