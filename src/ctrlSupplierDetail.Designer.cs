/*
 * Designer part of ctrlSupplierDetail: the controls and fields its
 * other parts use, laid out plainly. The header holds the supplier number and name (bound to
 * bsSupplier, the supplier being shown or added), the save/update buttons and the document
 * buttons; the tabs hold the details, history, notes, financials (unpaid invoices and their GRV
 * items, refresh), statements, consignment stock, items supplied, outstanding orders,
 * documentation, sales by supplier and incremental payments. The tab captions are the ones the
 * code switches on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

namespace MiraLin
{
    public partial class ctrlSupplierDetail
    {
        /// <summary>
        /// The supplier shown (set by LoadSupplier), the grid row last focused or clicked, the
        /// number-pool entry of a new supplier and the ageing cut-off date.
        /// </summary>
        private string _SupplierNum = "";
        private int SelectedRow = 0;
        private int PoolField = 0;
        private DateTime DateToAgeing = DateTime.Now.Date;

        /// <summary>
        /// True while a supplier added with AddNewSupplier has not been saved yet.
        /// </summary>
        public bool IsNewSupp
        {
            get { return !NewSuppSaved && NewSuppNumber != "0" && NewSupp != null && NewSupp.SupplierNumber == NewSuppNumber; }
        }

        public BindingSource bsSupplier;
        private BindingSource bsGLExpenseAccounts;
        private BindingSource bsConsignment;
        private BindingSource bsDMSFile;
        private BindingSource bsFileMetaData;
        private BindingSource bsGRVListItem;
        private BindingSource bsOutstandingOrder;
        private BindingSource bsSalesBySupplierInfo;
        private BindingSource bsSuppIncrementalPaymentsHeader;
        private BindingSource bsSupplierInventory;
        private BindingSource bsSupplierPayableInvoice;
        private BackgroundWorker bgLoadData;
        private BackgroundWorker bgwCons;
        private BackgroundWorker bgwGRVItems;
        private BackgroundWorker bgwItemsSupplied;
        private BackgroundWorker bgwRefreshFin;
        private BackgroundWorker bgwSalesBySupplier;

        private PanelControl pnlHeader;
        private TextEdit txtSupplierNo;
        private TextEdit txtSupplierName;
        private PictureEdit picEdit;
        private PictureEdit picView;
        private PictureEdit picAlert;
        public SimpleButton btnSave;
        private SimpleButton btnUpdate;
        private CheckEdit chkSupNonStock;
        private CheckEdit chkAlert;
        private LabelControl lblDefaultExpAccount;
        private LookUpEdit leExpenseAccounts;
        private TextEdit txtTotalAgeing;
        private GroupControl grpAlert;

        private SimpleButton btnNewPOrder;
        private SimpleButton btnNewGRV;
        private SimpleButton btnNewCCV;
        private SimpleButton btnNewTask;
        private SimpleButton btnSendSMS;
        private SimpleButton btnSendMail;
        private SimpleButton btnUpdatePhysAdd;
        private SimpleButton btnPostalSamePhys;
        private SimpleButton btnUpdateVATNumber;
        private SimpleButton btnChangeCustNumber;
        private SimpleButton btnCaptureSuppInvoice;
        private SimpleButton btnUpdateFARegLicense;
        private SimpleButton btnUpdateSupplierPriceList;

        private XtraTabControl xtbSupplier;
        private TextEdit txtAddress1;
        private TextEdit txtAddress2;
        private TextEdit txtAddress3;
        private TextEdit txtAddress4;
        private TextEdit txtAddCode;
        private TextEdit txtPostAdd1;
        private TextEdit txtPostAdd2;
        private TextEdit txtPostAdd3;
        private TextEdit txtPostAdd4;
        private TextEdit txtPostAddCode;

        private RadioGroup rGroupHistory;
        private PanelControl pnlHistory;
        private MemoEdit meNotes;
        private MemoEdit meNewNote;
        private SimpleButton btnNewNote;

        private XtraTabControl xtPayments;
        private GridControl gcUPInvoices;
        private GridView gvUPInvoices;
        private GridControl gcGRVItems;
        private GridView gvGRVItems;
        private RepositoryItemButtonEdit bbtnGRV;
        private RepositoryItemButtonEdit bbtnGrvItemCode;
        private TextEdit txtTotalCCV;
        private TextEdit txtTotalOrders;
        private SimpleButton btnCreateCCV;
        private SimpleButton btnCreatePO;
        private DateEdit deToAging;
        private SimpleButton btnRefreshFinancials;
        private CheckEdit chkResetData;
        private CheckEdit chkAccounts;
        private CheckEdit chkJournals;
        private CheckEdit chkResetAgeing;
        private CheckEdit chkAgeing;
        private CheckEdit chkCompleted;
        private DevExpress.XtraWaitForm.ProgressPanel pgpProcessFin;
        private DevExpress.XtraWaitForm.ProgressPanel pgpLoading;
        private DevExpress.XtraWaitForm.ProgressPanel pgpGRV;

        private RadioGroup rGroupStatements;
        private PanelControl pnlStatements;

        private DateEdit dtpDateFrom;
        private DateEdit dtpDateTo;
        private RadioGroup rGroupConsItems;
        private RadioGroup grpPaid;
        private CheckEdit rdbSuppInvoices;
        private RadioGroup grpSuppInvPaid;
        private GridControl gridCConsItems;
        private GridView gridVConsItems;
        private RepositoryItemButtonEdit bbtnConsPartnumber;
        private RepositoryItemButtonEdit bbtnDocument;
        private LabelControl lblReceived;
        private LabelControl lblInvoiced;
        private LabelControl lblCost;
        private TextEdit txtConsGridRecInv;
        private TextEdit txtConsGridCost;
        private TextEdit txtConsTotalReceived;
        private TextEdit txtConsTotalReturned;
        private TextEdit txtConsTotalInvoiced;
        private TextEdit txtConsTotalTransfered;
        private TextEdit txtConsUnpaid;
        private TextEdit txtConsPaid;
        private TextEdit txtConsCurrentValue;
        private TextEdit txtConsBalance;
        private SimpleButton btnCreateUsageReport;
        private SimpleButton btnConsStockAdjustment;
        private SimpleButton btnAnalizeCons;
        private SimpleButton btnPrintConsGrid;

        private ComboBoxEdit cmbGroupsIS;
        private ComboBoxEdit cmbTypesIS;
        private ComboBoxEdit cmbBrandsIS;
        private CheckEdit chkAnySupplier;
        private SimpleButton btnLoadItemsSupplied;
        private SimpleButton btnRefreshItemsSupplied;
        private SimpleButton btnUpdateSuppliedItems;
        private DateEdit deDateFromToUpdateSupplierItems;
        private SimpleButton btnPrintItemsSupplied;
        private DevExpress.XtraWaitForm.ProgressPanel ppItemsSupplied;
        private GridControl gridCItemsSupplied;
        private GridView gridVItemsSupplied;
        private RepositoryItemButtonEdit bbtnItemCode;

        private GridControl gcOutstandingOrders;
        private GridView gridVOutstandingOrders;
        private RepositoryItemButtonEdit bbtnOSOItemCode;
        private RepositoryItemButtonEdit bbtnOSPO;

        private SimpleButton btnLoadDocument;
        private SimpleButton btnScan;
        private GridControl gcDocuments;
        private GridView gvDocuments;
        private RepositoryItemButtonEdit bbtnView;
        private RepositoryItemButtonEdit bbtnDelete;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private GridControl gcIndex;
        private GridView gvIndex;

        private DateEdit deFrom;
        private DateEdit deTo;
        private ComboBoxEdit cmbTypes;
        private ComboBoxEdit cmbBrands;
        private SimpleButton btnLoadSalesBySupplier;
        private SimpleButton simpleButton4;
        private DevExpress.XtraWaitForm.ProgressPanel ppSupplierSales;
        private GridControl gcSalesBySupplier;
        private GridView grvItems;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barBtnShowItem;

        private GridControl gcIncrementalPayments;
        private GridView gcIP;
        private RepositoryItemButtonEdit bbtnViewIP;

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

        private static GridColumn ButtonColumn(string FieldName, string Caption, int Index, RepositoryItemButtonEdit Button)
        {
            GridColumn col = NewColumn(FieldName, Caption, Index, true);
            Button.TextEditStyle = TextEditStyles.DisableTextEditor;
            col.ColumnEdit = Button;
            return col;
        }

        private static GridControl NewGrid(string Name, GridView View, BindingSource Source, params GridColumn[] Columns)
        {
            GridControl g = new GridControl();
            g.Name = Name;
            View.GridControl = g;
            View.OptionsView.ShowGroupPanel = false;
            View.Columns.AddRange(Columns);
            g.MainView = View;
            g.DataSource = Source;
            g.Dock = DockStyle.Fill;
            foreach (GridColumn c in Columns)
            {
                if (c.ColumnEdit != null)
                {
                    g.RepositoryItems.Add(c.ColumnEdit);
                }
            }
            return g;
        }

        private static SimpleButton NewButton(string Name, string Text, EventHandler Click)
        {
            SimpleButton b = new SimpleButton();
            b.Name = Name;
            b.Text = Text;
            b.Size = new Size(130, 26);
            if (Click != null)
            {
                b.Click += Click;
            }
            return b;
        }

        private static T NewEdit<T>(string Name) where T : Control, new()
        {
            T c = new T();
            c.Name = Name;
            c.Width = 130;
            return c;
        }

        private static CheckEdit NewCheck(string Name, string Text)
        {
            CheckEdit c = new CheckEdit();
            c.Name = Name;
            c.Text = Text;
            c.Width = 150;
            return c;
        }

        private static RadioGroup NewRadio(string Name, int Width, params string[] Items)
        {
            RadioGroup r = new RadioGroup();
            r.Name = Name;
            for (int i = 0; i < Items.Length; i++)
            {
                r.Properties.Items.Add(new RadioGroupItem(i, Items[i]));
            }
            r.SelectedIndex = 0;
            r.Size = new Size(Width, 28);
            return r;
        }

        private static DevExpress.XtraWaitForm.ProgressPanel NewProgress(string Name)
        {
            DevExpress.XtraWaitForm.ProgressPanel p = new DevExpress.XtraWaitForm.ProgressPanel();
            p.Name = Name;
            p.Size = new Size(200, 60);
            p.Visible = false;
            return p;
        }

        private static XtraTabPage NewPage(string Text)
        {
            XtraTabPage p = new XtraTabPage();
            p.Name = "tp" + Text.Replace(" ", "");
            p.Text = Text;
            return p;
        }

        private static FlowLayoutPanel NewBar(DockStyle Dock, params Control[] Controls)
        {
            FlowLayoutPanel f = new FlowLayoutPanel();
            f.Dock = Dock;
            f.AutoSize = true;
            f.Padding = new Padding(2);
            f.Controls.AddRange(Controls);
            return f;
        }

        private static LabelControl NewLabel(string Text)
        {
            LabelControl l = new LabelControl();
            l.Text = Text;
            return l;
        }

        /// <summary>
        /// Places a caption and its editor in one cell of a plain grid of rows and columns.
        /// </summary>
        private static void Place(Control Parent, string Caption, Control Editor, int Column, int Row)
        {
            int x = 8 + Column * 300;
            int y = 8 + Row * 28;
            if (Caption != null)
            {
                LabelControl l = NewLabel(Caption);
                l.Location = new Point(x, y + 3);
                Parent.Controls.Add(l);
            }
            Editor.Location = new Point(x + 120, y);
            if (Editor.Width < 160)
            {
                Editor.Width = 160;
            }
            Parent.Controls.Add(Editor);
        }

        private TextEdit BoundText(string Name, string Field)
        {
            TextEdit t = NewEdit<TextEdit>(Name);
            Binding b = new Binding("EditValue", this.bsSupplier, Field, true, DataSourceUpdateMode.OnPropertyChanged);
            // An empty editor gives the row null, not DBNull (Mono's Binding writes DBNull as it is).
            // A value of the field's type is stored; text that does not parse leaves the row's value as it was, as .NET's formatted Binding does.
            b.Parse += (s, e) =>
            {
                if (e.Value is DBNull) e.Value = null;
                else if (!e.DesiredType.IsInstanceOfType(e.Value) && !TypeDescriptor.GetConverter(e.DesiredType).IsValid(e.Value)) e.Value = b.BindingManagerBase.GetItemProperties()[Field].GetValue(b.BindingManagerBase.Current);
            };
            t.DataBindings.Add(b);
            return t;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.bsSupplier = new BindingSource(this.components);
            this.bsSupplier.DataSource = typeof(MelvinixDataLib.Supplier);
            this.bsGLExpenseAccounts = new BindingSource(this.components);
            this.bsConsignment = new BindingSource(this.components);
            this.bsDMSFile = new BindingSource(this.components);
            this.bsFileMetaData = new BindingSource(this.components);
            this.bsGRVListItem = new BindingSource(this.components);
            this.bsOutstandingOrder = new BindingSource(this.components);
            this.bsSalesBySupplierInfo = new BindingSource(this.components);
            this.bsSuppIncrementalPaymentsHeader = new BindingSource(this.components);
            this.bsSupplierInventory = new BindingSource(this.components);
            this.bsSupplierPayableInvoice = new BindingSource(this.components);

            this.bgLoadData = new BackgroundWorker();
            this.bgLoadData.DoWork += new DoWorkEventHandler(this.bgLoadData_DoWork);
            this.bgLoadData.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgLoadData_RunWorkerCompleted);
            this.bgwCons = new BackgroundWorker();
            this.bgwCons.DoWork += new DoWorkEventHandler(this.bgwCons_DoWork);
            this.bgwCons.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwCons_RunWorkerCompleted);
            this.bgwGRVItems = new BackgroundWorker();
            this.bgwGRVItems.DoWork += new DoWorkEventHandler(this.bgwGRVItems_DoWork);
            this.bgwGRVItems.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwGRVItems_RunWorkerCompleted);
            this.bgwItemsSupplied = new BackgroundWorker();
            this.bgwItemsSupplied.DoWork += new DoWorkEventHandler(this.bgwItemsSupplied_DoWork);
            this.bgwItemsSupplied.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwItemsSupplied_RunWorkerCompleted);
            this.bgwRefreshFin = new BackgroundWorker();
            this.bgwRefreshFin.DoWork += new DoWorkEventHandler(this.bgwRefreshFin_DoWork);
            this.bgwRefreshFin.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwRefreshFin_RunWorkerCompleted);
            this.bgwSalesBySupplier = new BackgroundWorker();
            this.bgwSalesBySupplier.DoWork += new DoWorkEventHandler(this.bgwSalesBySupplier_DoWork);
            this.bgwSalesBySupplier.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwSalesBySupplier_RunWorkerCompleted);

            // Header: number, name, edit/view marks, save (new) or update (existing), alert.
            this.pnlHeader = new PanelControl();
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Height = 96;
            this.txtSupplierNo = BoundText("txtSupplierNo", "SupplierNumber");
            this.txtSupplierNo.Properties.ReadOnly = true;
            this.txtSupplierName = BoundText("txtSupplierName", "SupplierName");
            this.txtSupplierName.Width = 300;
            this.picEdit = NewEdit<PictureEdit>("picEdit");
            this.picEdit.Size = new Size(24, 24);
            this.picEdit.Visible = false;
            this.picView = NewEdit<PictureEdit>("picView");
            this.picView.Size = new Size(24, 24);
            this.picAlert = NewEdit<PictureEdit>("picAlert");
            this.picAlert.Size = new Size(24, 24);
            this.picAlert.Visible = false;
            this.btnSave = NewButton("btnSave", "Save", this.btnSave_Click);
            this.btnSave.Visible = false;
            this.btnUpdate = NewButton("btnUpdate", "Update", this.btnUpdate_Click);
            this.chkSupNonStock = NewCheck("chkSupNonStock", "Non-stock supplier");
            this.chkSupNonStock.DataBindings.Add(new Binding("EditValue", this.bsSupplier, "NonStockSupplier", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chkSupNonStock.CheckedChanged += new EventHandler(this.chkSupNonStock_CheckedChanged);
            this.chkAlert = NewCheck("chkAlert", "Alert");
            this.chkAlert.DataBindings.Add(new Binding("EditValue", this.bsSupplier, "Alert", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chkAlert.CheckedChanged += new EventHandler(this.chkAlert_CheckedChanged);
            this.lblDefaultExpAccount = NewLabel("Default Expense Account");
            this.lblDefaultExpAccount.Visible = false;
            this.leExpenseAccounts = NewEdit<LookUpEdit>("leExpenseAccounts");
            this.leExpenseAccounts.Properties.DataSource = this.bsGLExpenseAccounts;
            this.leExpenseAccounts.Visible = false;
            this.txtTotalAgeing = NewEdit<TextEdit>("txtTotalAgeing");
            this.txtTotalAgeing.Properties.ReadOnly = true;
            Place(this.pnlHeader, "Supplier No", this.txtSupplierNo, 0, 0);
            Place(this.pnlHeader, "Name", this.txtSupplierName, 1, 0);
            Place(this.pnlHeader, "Balance", this.txtTotalAgeing, 0, 1);
            Place(this.pnlHeader, null, this.chkSupNonStock, 1, 1);
            this.lblDefaultExpAccount.Location = new Point(8, 67);
            this.pnlHeader.Controls.Add(this.lblDefaultExpAccount);
            Place(this.pnlHeader, null, this.leExpenseAccounts, 0, 2);
            Place(this.pnlHeader, null, this.chkAlert, 1, 2);
            this.picEdit.Location = new Point(740, 8);
            this.picView.Location = new Point(740, 8);
            this.picAlert.Location = new Point(770, 8);
            this.btnSave.Location = new Point(800, 8);
            this.btnUpdate.Location = new Point(800, 8);
            this.pnlHeader.Controls.AddRange(new Control[] { this.picEdit, this.picView, this.picAlert, this.btnSave, this.btnUpdate });

            this.btnNewPOrder = NewButton("btnNewPOrder", "New PO", this.btnNewPOrder_Click);
            this.btnNewGRV = NewButton("btnNewGRV", "New GRV", this.btnNewGRV_Click);
            this.btnNewCCV = NewButton("btnNewCCV", "New CCV", this.btnNewCCV_Click);
            this.btnNewTask = NewButton("btnNewTask", "New Task", this.btnNewTask_Click);
            this.btnSendSMS = NewButton("btnSendSMS", "SMS", null);
            this.btnSendMail = NewButton("btnSendMail", "E-mail", this.btnSendMail_Click);
            this.btnUpdatePhysAdd = NewButton("btnUpdatePhysAdd", "Update Name/Address", this.btnUpdatePhysAdd_Click);
            this.btnPostalSamePhys = NewButton("btnPostalSamePhys", "Postal = Physical", this.btnPostalSamePhys_Click);
            this.btnUpdateVATNumber = NewButton("btnUpdateVATNumber", "Update VAT No", null);
            this.btnChangeCustNumber = NewButton("btnChangeCustNumber", "Change Number", this.btnChangeCustNumber_Click);
            this.btnCaptureSuppInvoice = NewButton("btnCaptureSuppInvoice", "Supplier Invoice", this.btnCaptureSuppInvoice_Click);
            this.btnCaptureSuppInvoice.Enabled = false;
            this.btnUpdateFARegLicense = NewButton("btnUpdateFARegLicense", "FA Register Licence", this.btnUpdateFARegLicense_Click);
            this.btnUpdateSupplierPriceList = NewButton("btnUpdateSupplierPriceList", "Price List Update", this.btnUpdateSupplierPriceList_Click);
            FlowLayoutPanel pnlButtons = NewBar(DockStyle.Bottom, this.btnNewPOrder, this.btnNewGRV, this.btnNewCCV, this.btnNewTask,
                this.btnSendSMS, this.btnSendMail, this.btnUpdatePhysAdd, this.btnPostalSamePhys, this.btnUpdateVATNumber,
                this.btnChangeCustNumber, this.btnCaptureSuppInvoice, this.btnUpdateFARegLicense, this.btnUpdateSupplierPriceList);

            this.xtbSupplier = new XtraTabControl();
            this.xtbSupplier.Name = "xtbSupplier";
            this.xtbSupplier.Dock = DockStyle.Fill;

            // Details: physical and postal address, contacts, terms.
            XtraTabPage tpDetails = NewPage("Details");
            tpDetails.AutoScroll = true;
            this.txtAddress1 = BoundText("txtAddress1", "Address1");
            this.txtAddress2 = BoundText("txtAddress2", "Address2");
            this.txtAddress3 = BoundText("txtAddress3", "Address3");
            this.txtAddress4 = BoundText("txtAddress4", "Address4");
            this.txtAddCode = BoundText("txtAddCode", "AddressCode");
            this.txtPostAdd1 = BoundText("txtPostAdd1", "PostalAddress1");
            this.txtPostAdd2 = BoundText("txtPostAdd2", "PostalAddress2");
            this.txtPostAdd3 = BoundText("txtPostAdd3", "PostalAddress3");
            this.txtPostAdd4 = BoundText("txtPostAdd4", "PostalAddress4");
            this.txtPostAddCode = BoundText("txtPostAddCode", "PostalAddressCode");
            Place(tpDetails, "Physical Address", this.txtAddress1, 0, 0);
            Place(tpDetails, null, this.txtAddress2, 0, 1);
            Place(tpDetails, null, this.txtAddress3, 0, 2);
            Place(tpDetails, null, this.txtAddress4, 0, 3);
            Place(tpDetails, "Code", this.txtAddCode, 0, 4);
            Place(tpDetails, "Postal Address", this.txtPostAdd1, 1, 0);
            Place(tpDetails, null, this.txtPostAdd2, 1, 1);
            Place(tpDetails, null, this.txtPostAdd3, 1, 2);
            Place(tpDetails, null, this.txtPostAdd4, 1, 3);
            Place(tpDetails, "Code", this.txtPostAddCode, 1, 4);
            string[][] fields = new string[][] {
                new string[] { "Contact", "ContactName" }, new string[] { "Tel Code", "TelCode" }, new string[] { "Tel No", "TelNumber" },
                new string[] { "Fax No", "FaxNumber" }, new string[] { "Cell No", "CellNumber" }, new string[] { "E-mail", "EmailAddress" },
                new string[] { "VAT No", "VATNumber" }, new string[] { "Reg No", "RegNumber" }, new string[] { "Account No", "AccountNumber" },
                new string[] { "Reference", "Reference" }, new string[] { "Payment Terms", "PaymentTerms" }, new string[] { "Settlement", "SettlementTerms" },
                new string[] { "Trade Discount", "TradeDiscount" }, new string[] { "COD Discount", "CODDiscount" }, new string[] { "Credit Limit", "CreditLimit" },
                new string[] { "Lead Time", "LeadTime" }, new string[] { "Currency", "SCurrency" }, new string[] { "FA Licence", "FARLicense" },
                new string[] { "Bank", "BankName" }, new string[] { "Bank Account", "BankAccountNumber" }, new string[] { "Branch Code", "BranchCode" } };
            for (int i = 0; i < fields.Length; i++)
            {
                Place(tpDetails, fields[i][0], BoundText("txt" + fields[i][1], fields[i][1]), i / 7, 6 + i % 7);
            }
            CheckEdit chkInternational = NewCheck("chkIsInternational", "International");
            chkInternational.DataBindings.Add(new Binding("EditValue", this.bsSupplier, "IsInternational", true, DataSourceUpdateMode.OnPropertyChanged));
            CheckEdit chkVatable = NewCheck("chkVatable", "Vatable");
            chkVatable.DataBindings.Add(new Binding("EditValue", this.bsSupplier, "Vatable", true, DataSourceUpdateMode.OnPropertyChanged));
            Place(tpDetails, null, chkInternational, 0, 14);
            Place(tpDetails, null, chkVatable, 1, 14);
            this.grpAlert = new GroupControl();
            this.grpAlert.Name = "grpAlert";
            this.grpAlert.Text = "Alert";
            this.grpAlert.Visible = false;
            this.grpAlert.Size = new Size(280, 60);
            this.grpAlert.Location = new Point(620, 8);
            tpDetails.Controls.Add(this.grpAlert);

            // History: one of the history controls in pnlHistory, picked by rGroupHistory.
            XtraTabPage tpHistory = NewPage("History");
            this.rGroupHistory = NewRadio("rGroupHistory", 800, "Purchase Orders", "GRVs", "CCVs", "Service", "Correspondence", "Open Tasks", "Invoices", "Debit Notes");
            this.rGroupHistory.Dock = DockStyle.Top;
            this.rGroupHistory.SelectedIndexChanged += new EventHandler(this.rGroupHistory_SelectedIndexChanged);
            this.pnlHistory = new PanelControl();
            this.pnlHistory.Name = "pnlHistory";
            this.pnlHistory.Dock = DockStyle.Fill;
            tpHistory.Controls.Add(this.pnlHistory);
            tpHistory.Controls.Add(this.rGroupHistory);

            // Notes: the supplier's notes (read only) and a new note to append.
            XtraTabPage tpNotes = NewPage("Notes");
            this.meNotes = NewEdit<MemoEdit>("meNotes");
            this.meNotes.DataBindings.Add(new Binding("EditValue", this.bsSupplier, "Notes", true, DataSourceUpdateMode.OnPropertyChanged));
            this.meNotes.Properties.ReadOnly = true;
            this.meNotes.Dock = DockStyle.Fill;
            this.meNewNote = NewEdit<MemoEdit>("meNewNote");
            this.meNewNote.Dock = DockStyle.Bottom;
            this.meNewNote.Height = 80;
            this.btnNewNote = NewButton("btnNewNote", "Add Note", this.btnNewNote_Click);
            tpNotes.Controls.Add(this.meNotes);
            tpNotes.Controls.Add(this.meNewNote);
            tpNotes.Controls.Add(NewBar(DockStyle.Bottom, this.btnNewNote));

            // Financials: unpaid invoices, the GRV items of the selected ones, refresh.
            XtraTabPage tpFinancials = NewPage("Financials");
            this.xtPayments = new XtraTabControl();
            this.xtPayments.Name = "xtPayments";
            this.xtPayments.Dock = DockStyle.Fill;
            XtraTabPage tpUnpaid = NewPage("Unpaid Invoices");
            XtraTabPage tpGRVItems = NewPage("GRV Items");
            this.bbtnGRV = new RepositoryItemButtonEdit();
            this.bbtnGRV.ButtonClick += new ButtonPressedEventHandler(this.bbtnGRV_ButtonClick);
            this.gvUPInvoices = new GridView();
            this.gvUPInvoices.Name = "gvUPInvoices";
            this.gcUPInvoices = NewGrid("gcUPInvoices", this.gvUPInvoices, this.bsSupplierPayableInvoice,
                NewColumn("PONumber", "PO", 0, false), ButtonColumn("GRVNumber", "GRV", 1, this.bbtnGRV),
                NewColumn("SupInvNo", "Supplier Invoice", 2, false), NewColumn("SupInvDate", "Date", 3, false),
                NewColumn("SupInvTotal", "Total", 4, false), NewColumn("Balance", "Balance", 5, false));
            this.gvUPInvoices.OptionsSelection.MultiSelect = true;
            this.gvUPInvoices.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            this.gvUPInvoices.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvUPInvoices_SelectionChanged);
            this.gvUPInvoices.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvUPInvoices_FocusedRowChanged);
            this.pgpLoading = NewProgress("pgpLoading");
            tpUnpaid.Controls.Add(this.pgpLoading);
            tpUnpaid.Controls.Add(this.gcUPInvoices);
            this.bbtnGrvItemCode = new RepositoryItemButtonEdit();
            this.bbtnGrvItemCode.ButtonClick += new ButtonPressedEventHandler(this.bbtnGrvItemCode_ButtonClick);
            this.gvGRVItems = new GridView();
            this.gvGRVItems.Name = "gvGRVItems";
            this.gcGRVItems = NewGrid("gcGRVItems", this.gvGRVItems, this.bsGRVListItem,
                NewColumn("GRVNumber", "GRV", 0, false), ButtonColumn("ItemCode", "Item Code", 1, this.bbtnGrvItemCode),
                NewColumn("Description", "Description", 2, false), NewColumn("Cost", "Cost", 3, false),
                NewColumn("GRVQty", "GRV Qty", 4, false), NewColumn("CurrentOH", "On Hand", 5, false),
                NewColumn("Sold", "Sold", 6, false), NewColumn("SuggestedQty", "Suggested", 7, true),
                NewColumn("DoCCV", "CCV", 8, true), NewColumn("DoPO", "PO", 9, true));
            this.gvGRVItems.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvGRVItems_FocusedRowChanged);
            this.txtTotalCCV = NewEdit<TextEdit>("txtTotalCCV");
            this.txtTotalCCV.Properties.ReadOnly = true;
            this.txtTotalOrders = NewEdit<TextEdit>("txtTotalOrders");
            this.txtTotalOrders.Properties.ReadOnly = true;
            this.btnCreateCCV = NewButton("btnCreateCCV", "Create CCV", this.btnCreateCCV_Click);
            this.btnCreatePO = NewButton("btnCreatePO", "Create PO", this.btnCreatePO_Click);
            this.pgpGRV = NewProgress("pgpGRV");
            tpGRVItems.Controls.Add(this.pgpGRV);
            tpGRVItems.Controls.Add(this.gcGRVItems);
            tpGRVItems.Controls.Add(NewBar(DockStyle.Bottom, NewLabel("Total CCV"), this.txtTotalCCV, NewLabel("Total Orders"), this.txtTotalOrders, this.btnCreateCCV, this.btnCreatePO));
            this.xtPayments.TabPages.AddRange(new XtraTabPage[] { tpUnpaid, tpGRVItems });
            this.xtPayments.SelectedPageChanged += new TabPageChangedEventHandler(this.xtPayments_SelectedPageChanged);
            this.deToAging = NewEdit<DateEdit>("deToAging");
            this.btnRefreshFinancials = NewButton("btnRefreshFinancials", "Refresh Financials", this.btnRefreshFinancials_Click);
            this.chkResetData = NewCheck("chkResetData", "Reset data");
            this.chkAccounts = NewCheck("chkAccounts", "Accounts");
            this.chkJournals = NewCheck("chkJournals", "Journals");
            this.chkResetAgeing = NewCheck("chkResetAgeing", "Reset ageing");
            this.chkAgeing = NewCheck("chkAgeing", "Ageing");
            this.chkCompleted = NewCheck("chkCompleted", "Completed");
            this.pgpProcessFin = NewProgress("pgpProcessFin");
            tpFinancials.Controls.Add(this.xtPayments);
            tpFinancials.Controls.Add(NewBar(DockStyle.Bottom, NewLabel("Ageing at"), this.deToAging, this.btnRefreshFinancials,
                this.chkResetData, this.chkAccounts, this.chkJournals, this.chkResetAgeing, this.chkAgeing, this.chkCompleted, this.pgpProcessFin));

            // Statements: the statement control in pnlStatements.
            XtraTabPage tpStatements = NewPage("Statements");
            this.rGroupStatements = NewRadio("rGroupStatements", 400, "Supplier Statement", "Overdue Statement");
            this.rGroupStatements.Dock = DockStyle.Top;
            this.rGroupStatements.SelectedIndexChanged += new EventHandler(this.rGroupStatements_SelectedIndexChanged);
            this.pnlStatements = new PanelControl();
            this.pnlStatements.Name = "pnlStatements";
            this.pnlStatements.Dock = DockStyle.Fill;
            tpStatements.Controls.Add(this.pnlStatements);
            tpStatements.Controls.Add(this.rGroupStatements);

            // Consignment stock: period, view (GRV / invoiced / payments, supplier invoices), totals.
            XtraTabPage tpCons = NewPage("Consignment Stock");
            this.dtpDateFrom = NewEdit<DateEdit>("dtpDateFrom");
            this.dtpDateFrom.DateTimeChanged += new EventHandler(this.dtpDateFrom_DateTimeChanged);
            this.dtpDateTo = NewEdit<DateEdit>("dtpDateTo");
            this.dtpDateTo.DateTimeChanged += new EventHandler(this.dtpDateTo_DateTimeChanged);
            this.rGroupConsItems = NewRadio("rGroupConsItems", 300, "Received", "Invoiced", "Payments");
            this.rGroupConsItems.SelectedIndexChanged += new EventHandler(this.rGroupConsItems_SelectedIndexChanged);
            this.grpPaid = NewRadio("grpPaid", 160, "Unpaid", "Paid");
            this.grpPaid.Visible = false;
            this.grpPaid.SelectedIndexChanged += new EventHandler(this.grpPaid_SelectedIndexChanged);
            this.rdbSuppInvoices = NewCheck("rdbSuppInvoices", "Supplier invoices");
            this.rdbSuppInvoices.CheckedChanged += new EventHandler(this.rdbSuppInvoices_CheckedChanged);
            this.grpSuppInvPaid = NewRadio("grpSuppInvPaid", 160, "Unpaid", "Paid");
            this.grpSuppInvPaid.Visible = false;
            this.grpSuppInvPaid.SelectedIndexChanged += new EventHandler(this.grpSuppInvPaid_SelectedIndexChanged);
            this.bbtnConsPartnumber = new RepositoryItemButtonEdit();
            this.bbtnConsPartnumber.ButtonClick += new ButtonPressedEventHandler(this.bbtnConsPartnumber_ButtonClick);
            this.bbtnDocument = new RepositoryItemButtonEdit();
            this.bbtnDocument.ButtonClick += new ButtonPressedEventHandler(this.bbtnDocument_ButtonClick);
            this.gridVConsItems = new GridView();
            this.gridVConsItems.Name = "gridVConsItems";
            this.gridCConsItems = NewGrid("gridCConsItems", this.gridVConsItems, this.bsConsignment,
                NewColumn("TransDate", "Date", 0, false), NewColumn("DocType", "Type", 1, false),
                ButtonColumn("DocumentNo", "Document", 2, this.bbtnDocument), ButtonColumn("PartNumber", "Item Code", 3, this.bbtnConsPartnumber),
                NewColumn("AliasItemcode", "Alias", 4, false), NewColumn("Warehouse", "WH", 5, false),
                NewColumn("TransQty", "Qty", 6, false), NewColumn("UnitCostPrice", "Unit Cost", 7, false),
                NewColumn("TransTotal", "Total", 8, false), NewColumn("InvCost", "Inv. Cost", 9, false),
                NewColumn("ConsInvNo", "Cons. Invoice", 10, false), NewColumn("Paid", "Paid", 11, false));
            this.gridVConsItems.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridVConsItems_FocusedRowChanged);
            this.gridVConsItems.RowCellClick += new RowCellClickEventHandler(this.gridVConsItems_RowCellClick);
            this.gridVConsItems.RowClick += new RowClickEventHandler(this.gridVConsItems_RowClick);
            this.lblReceived = NewLabel("Received");
            this.lblInvoiced = NewLabel("Invoiced");
            this.lblInvoiced.Visible = false;
            this.lblCost = NewLabel("Cost");
            this.lblCost.Visible = false;
            this.txtConsGridRecInv = NewEdit<TextEdit>("txtConsGridRecInv");
            this.txtConsGridCost = NewEdit<TextEdit>("txtConsGridCost");
            this.txtConsTotalReceived = NewEdit<TextEdit>("txtConsTotalReceived");
            this.txtConsTotalReturned = NewEdit<TextEdit>("txtConsTotalReturned");
            this.txtConsTotalInvoiced = NewEdit<TextEdit>("txtConsTotalInvoiced");
            this.txtConsTotalTransfered = NewEdit<TextEdit>("txtConsTotalTransfered");
            this.txtConsUnpaid = NewEdit<TextEdit>("txtConsUnpaid");
            this.txtConsPaid = NewEdit<TextEdit>("txtConsPaid");
            this.txtConsCurrentValue = NewEdit<TextEdit>("txtConsCurrentValue");
            this.txtConsBalance = NewEdit<TextEdit>("txtConsBalance");
            this.btnCreateUsageReport = NewButton("btnCreateUsageReport", "Usage Invoice", this.btnCreateUsageReport_Click);
            this.btnConsStockAdjustment = NewButton("btnConsStockAdjustment", "Stock Adjustment", this.btnConsStockAdjustment_Click);
            this.btnAnalizeCons = NewButton("btnAnalizeCons", "Analyse", this.btnAnalizeCons_Click);
            this.btnPrintConsGrid = NewButton("btnPrintConsGrid", "Print", this.btnPrintConsGrid_Click);
            tpCons.Controls.Add(this.gridCConsItems);
            tpCons.Controls.Add(NewBar(DockStyle.Top, NewLabel("From"), this.dtpDateFrom, NewLabel("To"), this.dtpDateTo,
                this.rGroupConsItems, this.grpPaid, this.rdbSuppInvoices, this.grpSuppInvPaid));
            tpCons.Controls.Add(NewBar(DockStyle.Bottom, this.lblReceived, this.lblInvoiced, this.txtConsGridRecInv, this.lblCost, this.txtConsGridCost,
                NewLabel("Received"), this.txtConsTotalReceived, NewLabel("Returned"), this.txtConsTotalReturned,
                NewLabel("Invoiced"), this.txtConsTotalInvoiced, NewLabel("Transferred"), this.txtConsTotalTransfered,
                NewLabel("Unpaid"), this.txtConsUnpaid, NewLabel("Paid"), this.txtConsPaid,
                NewLabel("Current Value"), this.txtConsCurrentValue, NewLabel("Balance"), this.txtConsBalance,
                this.btnCreateUsageReport, this.btnConsStockAdjustment, this.btnAnalizeCons, this.btnPrintConsGrid));

            // Items supplied: filters, grid (cost and selling editable), update from GRVs.
            XtraTabPage tpItems = NewPage("Items Supplied");
            this.cmbGroupsIS = NewEdit<ComboBoxEdit>("cmbGroupsIS");
            this.cmbGroupsIS.Closed += new ClosedEventHandler(this.cmbGroupsIS_Closed);
            this.cmbTypesIS = NewEdit<ComboBoxEdit>("cmbTypesIS");
            this.cmbTypesIS.Closed += new ClosedEventHandler(this.cmbTypesIS_Closed);
            this.cmbBrandsIS = NewEdit<ComboBoxEdit>("cmbBrandsIS");
            this.cmbBrandsIS.Closed += new ClosedEventHandler(this.cmbBrandsIS_Closed);
            this.chkAnySupplier = NewCheck("chkAnySupplier", "Any supplier");
            this.chkAnySupplier.CheckedChanged += new EventHandler(this.chkAnySupplier_CheckedChanged);
            this.btnLoadItemsSupplied = NewButton("btnLoadItemsSupplied", "Load", this.btnLoadItemsSupplied_Click);
            this.btnRefreshItemsSupplied = NewButton("btnRefreshItemsSupplied", "Save Changes", this.btnRefreshItemsSupplied_Click);
            this.deDateFromToUpdateSupplierItems = NewEdit<DateEdit>("deDateFromToUpdateSupplierItems");
            this.deDateFromToUpdateSupplierItems.DateTime = DateTime.Now.Date;
            this.btnUpdateSuppliedItems = NewButton("btnUpdateSuppliedItems", "Update From GRVs", this.btnUpdateSuppliedItems_Click);
            this.btnPrintItemsSupplied = NewButton("btnPrintItemsSupplied", "Print", this.btnPrintItemsSupplied_Click);
            this.ppItemsSupplied = NewProgress("ppItemsSupplied");
            this.bbtnItemCode = new RepositoryItemButtonEdit();
            this.bbtnItemCode.ButtonClick += new ButtonPressedEventHandler(this.bbtnItemCode_ButtonClick);
            this.gridVItemsSupplied = new GridView();
            this.gridVItemsSupplied.Name = "gridVItemsSupplied";
            this.gridCItemsSupplied = NewGrid("gridCItemsSupplied", this.gridVItemsSupplied, this.bsSupplierInventory,
                ButtonColumn("ItemCode", "Item Code", 0, this.bbtnItemCode), NewColumn("Description", "Description", 1, false),
                NewColumn("Units", "Units", 2, false), NewColumn("UnitCost", "Unit Cost", 3, true),
                NewColumn("LastRecCost", "Last Rec. Cost", 4, false), NewColumn("CurrentSelling", "Selling", 5, true),
                NewColumn("CurrentMarkUp", "Mark-up", 6, false), NewColumn("SuggestedRetail", "Suggested Retail", 7, false));
            this.gridVItemsSupplied.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridVItemsSupplied_FocusedRowChanged);
            this.gridVItemsSupplied.RowCellClick += new RowCellClickEventHandler(this.gridVItemsSupplied_RowCellClick);
            this.gridVItemsSupplied.RowClick += new RowClickEventHandler(this.gridVItemsSupplied_RowClick);
            this.gridVItemsSupplied.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridVItemsSupplied_CellValueChanged);
            this.gridVItemsSupplied.ShowingEditor += new CancelEventHandler(this.gridVItemsSupplied_ShowingEditor);
            tpItems.Controls.Add(this.ppItemsSupplied);
            tpItems.Controls.Add(this.gridCItemsSupplied);
            tpItems.Controls.Add(NewBar(DockStyle.Top, NewLabel("Group"), this.cmbGroupsIS, NewLabel("Type"), this.cmbTypesIS, NewLabel("Brand"), this.cmbBrandsIS,
                this.chkAnySupplier, this.btnLoadItemsSupplied, this.btnRefreshItemsSupplied, this.btnPrintItemsSupplied));
            tpItems.Controls.Add(NewBar(DockStyle.Bottom, NewLabel("GRVs from"), this.deDateFromToUpdateSupplierItems, this.btnUpdateSuppliedItems));

            // Outstanding orders.
            XtraTabPage tpOrders = NewPage("Outstanding Orders");
            this.bbtnOSOItemCode = new RepositoryItemButtonEdit();
            this.bbtnOSOItemCode.ButtonClick += new ButtonPressedEventHandler(this.bbtnOSOItemCode_ButtonClick);
            this.bbtnOSPO = new RepositoryItemButtonEdit();
            this.bbtnOSPO.ButtonClick += new ButtonPressedEventHandler(this.bbtnOSPO_ButtonClick);
            this.gridVOutstandingOrders = new GridView();
            this.gridVOutstandingOrders.Name = "gridVOutstandingOrders";
            this.gcOutstandingOrders = NewGrid("gcOutstandingOrders", this.gridVOutstandingOrders, this.bsOutstandingOrder,
                ButtonColumn("OrderNumber", "Order", 0, this.bbtnOSPO), ButtonColumn("PartNumber", "Item Code", 1, this.bbtnOSOItemCode),
                NewColumn("Description", "Description", 2, false));
            this.gridVOutstandingOrders.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridVOutstandingOrders_FocusedRowChanged);
            this.gridVOutstandingOrders.RowCellClick += new RowCellClickEventHandler(this.gridVOutstandingOrders_RowCellClick);
            this.gridVOutstandingOrders.RowClick += new RowClickEventHandler(this.gridVOutstandingOrders_RowClick);
            tpOrders.Controls.Add(this.gcOutstandingOrders);

            // Documentation: stored documents; right-click shows their index values.
            XtraTabPage tpDocs = NewPage("Documentation");
            this.btnLoadDocument = NewButton("btnLoadDocument", "Load Document", this.btnLoadDocument_Click);
            this.btnScan = NewButton("btnScan", "Scan", this.btnScan_Click);
            this.bbtnView = new RepositoryItemButtonEdit();
            this.bbtnView.ButtonClick += new ButtonPressedEventHandler(this.bbtnView_ButtonClick);
            this.bbtnDelete = new RepositoryItemButtonEdit();
            this.bbtnDelete.ButtonClick += new ButtonPressedEventHandler(this.bbtnDelete_ButtonClick);
            this.gvDocuments = new GridView();
            this.gvDocuments.Name = "gvDocuments";
            this.gcDocuments = NewGrid("gcDocuments", this.gvDocuments, this.bsDMSFile,
                NewColumn("FileName", "File", 0, false), NewColumn("Description", "Description", 1, false),
                ButtonColumn("Id", "View", 2, this.bbtnView), ButtonColumn("Deleted", "Delete", 3, this.bbtnDelete));
            this.gvDocuments.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvDocuments_FocusedRowChanged);
            this.gvDocuments.RowCellClick += new RowCellClickEventHandler(this.gvDocuments_RowCellClick);
            this.gvDocuments.RowClick += new RowClickEventHandler(this.gvDocuments_RowClick);
            this.gvDocuments.MouseDown += new MouseEventHandler(this.gvDocuments_MouseDown);
            this.gvIndex = new GridView();
            this.gvIndex.Name = "gvIndex";
            GridColumn colValue = NewColumn("colValue", "Value", 1, false);
            colValue.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcIndex = NewGrid("gcIndex", this.gvIndex, this.bsFileMetaData, NewColumn("KeyValue", "Key", 0, false), colValue);
            this.gvIndex.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gvIndex_CustomUnboundColumnData);
            this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer();
            this.popupControlContainer1.Name = "popupControlContainer1";
            this.popupControlContainer1.Size = new Size(400, 200);
            this.popupControlContainer1.Controls.Add(this.gcIndex);
            tpDocs.Controls.Add(this.popupControlContainer1);
            tpDocs.Controls.Add(this.gcDocuments);
            tpDocs.Controls.Add(NewBar(DockStyle.Top, this.btnLoadDocument, this.btnScan));

            // Sales by supplier: period and filters, background load, print (simpleButton4).
            XtraTabPage tpSales = NewPage("Sales By Supplier");
            this.deFrom = NewEdit<DateEdit>("deFrom");
            this.deFrom.DateTimeChanged += new EventHandler(this.deFrom_DateTimeChanged);
            this.deTo = NewEdit<DateEdit>("deTo");
            this.deTo.DateTimeChanged += new EventHandler(this.deTo_DateTimeChanged);
            this.cmbTypes = NewEdit<ComboBoxEdit>("cmbTypes");
            this.cmbTypes.Closed += new ClosedEventHandler(this.cmbTypes_Closed);
            this.cmbBrands = NewEdit<ComboBoxEdit>("cmbBrands");
            this.cmbBrands.Closed += new ClosedEventHandler(this.cmbBrands_Closed);
            this.btnLoadSalesBySupplier = NewButton("btnLoadSalesBySupplier", "Load", this.btnLoadSalesBySupplier_Click);
            this.simpleButton4 = NewButton("simpleButton4", "Print", this.simpleButton4_Click);
            this.ppSupplierSales = NewProgress("ppSupplierSales");
            this.grvItems = new GridView();
            this.grvItems.Name = "grvItems";
            this.gcSalesBySupplier = NewGrid("gcSalesBySupplier", this.grvItems, this.bsSalesBySupplierInfo,
                NewColumn("ItemCode", "Item Code", 0, false), NewColumn("Description", "Description", 1, false),
                NewColumn("InventoryType", "Type", 2, false), NewColumn("Brand", "Brand", 3, false), NewColumn("QtySold", "Qty Sold", 4, false),
                NewColumn("SalesTotal", "Sales", 5, false), NewColumn("CostTotal", "Cost", 6, false), NewColumn("OnHand", "On Hand", 7, false),
                NewColumn("AvgDailySales", "Avg/Day", 8, false));
            this.grvItems.MouseDown += new MouseEventHandler(this.grvItems_MouseDown);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barManager1.Form = this;
            this.barBtnShowItem = new DevExpress.XtraBars.BarButtonItem(this.barManager1, "Show Item");
            this.barBtnShowItem.Name = "barBtnShowItem";
            this.barBtnShowItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnShowItem_ItemClick);
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.barManager1);
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.AddItem(this.barBtnShowItem);
            this.popupControlContainer1.Manager = this.barManager1;
            tpSales.Controls.Add(this.ppSupplierSales);
            tpSales.Controls.Add(this.gcSalesBySupplier);
            tpSales.Controls.Add(NewBar(DockStyle.Top, NewLabel("From"), this.deFrom, NewLabel("To"), this.deTo, NewLabel("Type"), this.cmbTypes,
                NewLabel("Brand"), this.cmbBrands, this.btnLoadSalesBySupplier, this.simpleButton4));

            // Incremental payments.
            XtraTabPage tpIP = NewPage("Incremental Payments");
            this.bbtnViewIP = new RepositoryItemButtonEdit();
            this.bbtnViewIP.Click += new EventHandler(this.bbtnViewIP_Click);
            this.gcIP = new GridView();
            this.gcIP.Name = "gcIP";
            this.gcIncrementalPayments = NewGrid("gcIncrementalPayments", this.gcIP, this.bsSuppIncrementalPaymentsHeader,
                ButtonColumn("ID", "Document", 0, this.bbtnViewIP), NewColumn("SupplierNumber", "Supplier", 1, false));
            this.gcIP.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gcIP_FocusedRowChanged);
            this.gcIP.RowCellClick += new RowCellClickEventHandler(this.gcIP_RowCellClick);
            this.gcIP.RowClick += new RowClickEventHandler(this.gcIP_RowClick);
            tpIP.Controls.Add(this.gcIncrementalPayments);

            this.xtbSupplier.TabPages.AddRange(new XtraTabPage[] { tpDetails, tpHistory, tpNotes, tpFinancials, tpStatements, tpCons,
                tpItems, tpOrders, tpDocs, tpSales, tpIP });
            this.xtbSupplier.SelectedPageChanged += new TabPageChangedEventHandler(this.xtbSupplier_SelectedPageChanged);

            this.Controls.Add(this.xtbSupplier);
            this.Controls.Add(pnlButtons);
            this.Controls.Add(this.pnlHeader);
            this.Name = "ctrlSupplierDetail";
            this.Size = new Size(1100, 700);
            this.Load += new EventHandler(this.ctrlSupplierDetail_Load);
        }
    }
}
