namespace MiraLin
{
    partial class frmInvoiceList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInvoiceList));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lueSalesperson = new DevExpress.XtraEditors.LookUpEdit();
            this.bsUsers = new System.Windows.Forms.BindingSource(this.components);
            this.chkAllUsers = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.chkCancelled = new DevExpress.XtraEditors.CheckEdit();
            this.rGroupTransClosed = new DevExpress.XtraEditors.RadioGroup();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.chkByDate = new DevExpress.XtraEditors.CheckEdit();
            this.rGroupTransType = new DevExpress.XtraEditors.RadioGroup();
            this.pnlDTP = new DevExpress.XtraEditors.PanelControl();
            this.gCInvoices = new DevExpress.XtraGrid.GridControl();
            this.bsInvoiceHeader = new System.Windows.Forms.BindingSource(this.components);
            this.gVInvoices = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colInvID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rbtnInvoice = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colOrderNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJobNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rbtnCustNo = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccountNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddressCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExclusive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVAT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInclusive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransactionClosed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWarehouse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalesman = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNoVat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrinted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReference = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeliveryDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReferenceDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDNPrinted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUsrLck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsWholesale = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClosedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVATNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBatched = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCancelled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCancelledBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSignature = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCommPaid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCommPaidFull = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCommAmount1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCommAmount2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCommAmount3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCommAmount4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCommAmount5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCommPayable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComm1Date = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComm2Date = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComm3Date = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComm4Date = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComm5Date = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCommCredits = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustPaidInFull = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmountPaid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBalance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsInternational = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExchangeRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntSubTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntExclusive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntVAT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntInclusive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUseAddr2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscountPerc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRounding = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueSalesperson.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllUsers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCancelled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rGroupTransClosed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkByDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rGroupTransType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gCInvoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInvoiceHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gVInvoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnCustNo)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 414);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl1.Size = new System.Drawing.Size(1003, 26);
            this.panelControl1.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(3, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 20);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnFilter);
            this.panelControl2.Controls.Add(this.panelControl5);
            this.panelControl2.Controls.Add(this.panelControl4);
            this.panelControl2.Controls.Add(this.panelControl3);
            this.panelControl2.Controls.Add(this.pnlDTP);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1003, 30);
            this.panelControl2.TabIndex = 1;
            // 
            // btnFilter
            // 
            this.btnFilter.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnFilter.Image")));
            this.btnFilter.Location = new System.Drawing.Point(936, 2);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(65, 26);
            this.btnFilter.TabIndex = 4;
            this.btnFilter.Text = "Filter";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // panelControl5
            // 
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.labelControl1);
            this.panelControl5.Controls.Add(this.lueSalesperson);
            this.panelControl5.Controls.Add(this.chkAllUsers);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl5.Location = new System.Drawing.Point(693, 2);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(239, 26);
            this.panelControl5.TabIndex = 3;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(6, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(62, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Salesperson:";
            // 
            // lueSalesperson
            // 
            this.lueSalesperson.EditValue = "";
            this.lueSalesperson.Location = new System.Drawing.Point(74, 3);
            this.lueSalesperson.Name = "lueSalesperson";
            this.lueSalesperson.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueSalesperson.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Username", "Salesperson")});
            this.lueSalesperson.Properties.DataSource = this.bsUsers;
            this.lueSalesperson.Properties.DisplayMember = "Username";
            this.lueSalesperson.Properties.ValueMember = "Username";
            this.lueSalesperson.Size = new System.Drawing.Size(117, 20);
            this.lueSalesperson.TabIndex = 3;
            // 
            // bsUsers
            // 
            this.bsUsers.DataSource = typeof(MelvinixDataLib.Users.UserList);
            // 
            // chkAllUsers
            // 
            this.chkAllUsers.Location = new System.Drawing.Point(197, 3);
            this.chkAllUsers.Name = "chkAllUsers";
            this.chkAllUsers.Properties.Caption = "All";
            this.chkAllUsers.Size = new System.Drawing.Size(39, 19);
            this.chkAllUsers.TabIndex = 2;
            this.chkAllUsers.CheckedChanged += new System.EventHandler(this.chkAllUsers_CheckedChanged);
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.chkCancelled);
            this.panelControl4.Controls.Add(this.rGroupTransClosed);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl4.Location = new System.Drawing.Point(476, 2);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(217, 26);
            this.panelControl4.TabIndex = 2;
            // 
            // chkCancelled
            // 
            this.chkCancelled.Location = new System.Drawing.Point(146, 3);
            this.chkCancelled.Name = "chkCancelled";
            this.chkCancelled.Properties.Caption = "Cancelled";
            this.chkCancelled.Size = new System.Drawing.Size(68, 19);
            this.chkCancelled.TabIndex = 2;
            this.chkCancelled.CheckedChanged += new System.EventHandler(this.chkCancelled_CheckedChanged);
            // 
            // rGroupTransClosed
            // 
            this.rGroupTransClosed.Dock = System.Windows.Forms.DockStyle.Left;
            this.rGroupTransClosed.Location = new System.Drawing.Point(0, 0);
            this.rGroupTransClosed.Name = "rGroupTransClosed";
            this.rGroupTransClosed.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rGroupTransClosed.Properties.Appearance.Options.UseBackColor = true;
            this.rGroupTransClosed.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rGroupTransClosed.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Open"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Closed")});
            this.rGroupTransClosed.Size = new System.Drawing.Size(153, 26);
            this.rGroupTransClosed.TabIndex = 0;
            this.rGroupTransClosed.SelectedIndexChanged += new System.EventHandler(this.rGroupTransClosed_SelectedIndexChanged);
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.chkByDate);
            this.panelControl3.Controls.Add(this.rGroupTransType);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl3.Location = new System.Drawing.Point(262, 2);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(214, 26);
            this.panelControl3.TabIndex = 1;
            // 
            // chkByDate
            // 
            this.chkByDate.Location = new System.Drawing.Point(6, 3);
            this.chkByDate.Name = "chkByDate";
            this.chkByDate.Properties.Caption = "By Date";
            this.chkByDate.Size = new System.Drawing.Size(60, 19);
            this.chkByDate.TabIndex = 2;
            this.chkByDate.CheckedChanged += new System.EventHandler(this.chkByDate_CheckedChanged);
            // 
            // rGroupTransType
            // 
            this.rGroupTransType.Dock = System.Windows.Forms.DockStyle.Right;
            this.rGroupTransType.Location = new System.Drawing.Point(72, 0);
            this.rGroupTransType.Name = "rGroupTransType";
            this.rGroupTransType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rGroupTransType.Properties.Appearance.Options.UseBackColor = true;
            this.rGroupTransType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rGroupTransType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Cash"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Account")});
            this.rGroupTransType.Size = new System.Drawing.Size(142, 26);
            this.rGroupTransType.TabIndex = 0;
            this.rGroupTransType.SelectedIndexChanged += new System.EventHandler(this.rGroupTransType_SelectedIndexChanged);
            // 
            // pnlDTP
            // 
            this.pnlDTP.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlDTP.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlDTP.Location = new System.Drawing.Point(2, 2);
            this.pnlDTP.Name = "pnlDTP";
            this.pnlDTP.Size = new System.Drawing.Size(260, 26);
            this.pnlDTP.TabIndex = 0;
            // 
            // gCInvoices
            // 
            this.gCInvoices.DataSource = this.bsInvoiceHeader;
            this.gCInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gCInvoices.Location = new System.Drawing.Point(0, 30);
            this.gCInvoices.MainView = this.gVInvoices;
            this.gCInvoices.Name = "gCInvoices";
            this.gCInvoices.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rbtnInvoice,
            this.rbtnCustNo});
            this.gCInvoices.Size = new System.Drawing.Size(1003, 384);
            this.gCInvoices.TabIndex = 2;
            this.gCInvoices.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gVInvoices});
            // 
            // bsInvoiceHeader
            // 
            this.bsInvoiceHeader.DataSource = typeof(MelvinixDataLib.InvoiceHeader);
            // 
            // gVInvoices
            // 
            this.gVInvoices.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInvID,
            this.colInvoiceNumber,
            this.colOrderNumber,
            this.colJobNumber,
            this.colUser,
            this.colInvoiceDate,
            this.colPaymentType,
            this.colCustomerNumber,
            this.colCustomerName,
            this.colAccountNumber,
            this.colAddress1,
            this.colAddress2,
            this.colAddress3,
            this.colAddress4,
            this.colAddressCode,
            this.colSubTotal,
            this.colDiscount,
            this.colExclusive,
            this.colVAT,
            this.colInclusive,
            this.colNotes,
            this.colTransactionClosed,
            this.colWarehouse,
            this.colSalesman,
            this.colNoVat,
            this.colPrinted,
            this.colReference,
            this.colDeliveryDate,
            this.colReferenceDate,
            this.colDNPrinted,
            this.colUsrLck,
            this.colIsWholesale,
            this.colClosedDate,
            this.colVATNumber,
            this.colPosted,
            this.colBatched,
            this.colPaid,
            this.colCancelled,
            this.colCancelledBy,
            this.colSignature,
            this.colCommPaid,
            this.colCommPaidFull,
            this.colCommAmount1,
            this.colCommAmount2,
            this.colCommAmount3,
            this.colCommAmount4,
            this.colCommAmount5,
            this.colCommPayable,
            this.colComm1Date,
            this.colComm2Date,
            this.colComm3Date,
            this.colComm4Date,
            this.colComm5Date,
            this.colCommCredits,
            this.colCustPaidInFull,
            this.colAmountPaid,
            this.colBalance,
            this.colIsInternational,
            this.colCurrency,
            this.colExchangeRate,
            this.colIntSubTotal,
            this.colIntDiscount,
            this.colIntExclusive,
            this.colIntVAT,
            this.colIntInclusive,
            this.colUseAddr2,
            this.colDiscountPerc,
            this.colRounding});
            this.gVInvoices.GridControl = this.gCInvoices;
            this.gVInvoices.Name = "gVInvoices";
            this.gVInvoices.OptionsView.ShowFooter = true;
            this.gVInvoices.OptionsView.ShowGroupPanel = false;
            this.gVInvoices.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gVInvoices_RowCellClick);
            this.gVInvoices.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gVInvoices_FocusedRowChanged);
            // 
            // colInvID
            // 
            this.colInvID.FieldName = "InvID";
            this.colInvID.Name = "colInvID";
            // 
            // colInvoiceNumber
            // 
            this.colInvoiceNumber.ColumnEdit = this.rbtnInvoice;
            this.colInvoiceNumber.FieldName = "InvoiceNumber";
            this.colInvoiceNumber.Name = "colInvoiceNumber";
            this.colInvoiceNumber.OptionsColumn.FixedWidth = true;
            this.colInvoiceNumber.OptionsColumn.ReadOnly = true;
            this.colInvoiceNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colInvoiceNumber.Visible = true;
            this.colInvoiceNumber.VisibleIndex = 0;
            this.colInvoiceNumber.Width = 135;
            // 
            // rbtnInvoice
            // 
            this.rbtnInvoice.AutoHeight = false;
            this.rbtnInvoice.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rbtnInvoice.Name = "rbtnInvoice";
            this.rbtnInvoice.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rbtnInvoice_ButtonClick);
            // 
            // colOrderNumber
            // 
            this.colOrderNumber.FieldName = "OrderNumber";
            this.colOrderNumber.Name = "colOrderNumber";
            // 
            // colJobNumber
            // 
            this.colJobNumber.FieldName = "JobNumber";
            this.colJobNumber.Name = "colJobNumber";
            // 
            // colUser
            // 
            this.colUser.FieldName = "User";
            this.colUser.Name = "colUser";
            this.colUser.OptionsColumn.AllowEdit = false;
            this.colUser.OptionsColumn.FixedWidth = true;
            this.colUser.OptionsColumn.ReadOnly = true;
            this.colUser.Visible = true;
            this.colUser.VisibleIndex = 6;
            this.colUser.Width = 156;
            // 
            // colInvoiceDate
            // 
            this.colInvoiceDate.FieldName = "InvoiceDate";
            this.colInvoiceDate.Name = "colInvoiceDate";
            this.colInvoiceDate.OptionsColumn.AllowEdit = false;
            this.colInvoiceDate.OptionsColumn.FixedWidth = true;
            this.colInvoiceDate.OptionsColumn.ReadOnly = true;
            this.colInvoiceDate.Visible = true;
            this.colInvoiceDate.VisibleIndex = 3;
            this.colInvoiceDate.Width = 176;
            // 
            // colPaymentType
            // 
            this.colPaymentType.FieldName = "PaymentType";
            this.colPaymentType.Name = "colPaymentType";
            // 
            // colCustomerNumber
            // 
            this.colCustomerNumber.ColumnEdit = this.rbtnCustNo;
            this.colCustomerNumber.FieldName = "CustomerNumber";
            this.colCustomerNumber.Name = "colCustomerNumber";
            this.colCustomerNumber.OptionsColumn.FixedWidth = true;
            this.colCustomerNumber.OptionsColumn.ReadOnly = true;
            this.colCustomerNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colCustomerNumber.Visible = true;
            this.colCustomerNumber.VisibleIndex = 2;
            this.colCustomerNumber.Width = 105;
            // 
            // rbtnCustNo
            // 
            this.rbtnCustNo.AutoHeight = false;
            this.rbtnCustNo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rbtnCustNo.Name = "rbtnCustNo";
            this.rbtnCustNo.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rbtnCustNo_ButtonClick);
            // 
            // colCustomerName
            // 
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.OptionsColumn.AllowEdit = false;
            this.colCustomerName.OptionsColumn.FixedWidth = true;
            this.colCustomerName.OptionsColumn.ReadOnly = true;
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 1;
            this.colCustomerName.Width = 197;
            // 
            // colAccountNumber
            // 
            this.colAccountNumber.FieldName = "AccountNumber";
            this.colAccountNumber.Name = "colAccountNumber";
            // 
            // colAddress1
            // 
            this.colAddress1.FieldName = "Address1";
            this.colAddress1.Name = "colAddress1";
            // 
            // colAddress2
            // 
            this.colAddress2.FieldName = "Address2";
            this.colAddress2.Name = "colAddress2";
            // 
            // colAddress3
            // 
            this.colAddress3.FieldName = "Address3";
            this.colAddress3.Name = "colAddress3";
            // 
            // colAddress4
            // 
            this.colAddress4.FieldName = "Address4";
            this.colAddress4.Name = "colAddress4";
            // 
            // colAddressCode
            // 
            this.colAddressCode.FieldName = "AddressCode";
            this.colAddressCode.Name = "colAddressCode";
            // 
            // colSubTotal
            // 
            this.colSubTotal.FieldName = "SubTotal";
            this.colSubTotal.Name = "colSubTotal";
            // 
            // colDiscount
            // 
            this.colDiscount.FieldName = "Discount";
            this.colDiscount.Name = "colDiscount";
            // 
            // colExclusive
            // 
            this.colExclusive.DisplayFormat.FormatString = "{0:N2}";
            this.colExclusive.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colExclusive.FieldName = "Exclusive";
            this.colExclusive.Name = "colExclusive";
            this.colExclusive.OptionsColumn.AllowEdit = false;
            this.colExclusive.OptionsColumn.FixedWidth = true;
            this.colExclusive.OptionsColumn.ReadOnly = true;
            this.colExclusive.Visible = true;
            this.colExclusive.VisibleIndex = 4;
            this.colExclusive.Width = 94;
            // 
            // colVAT
            // 
            this.colVAT.FieldName = "VAT";
            this.colVAT.Name = "colVAT";
            // 
            // colInclusive
            // 
            this.colInclusive.DisplayFormat.FormatString = "{0:N2}";
            this.colInclusive.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInclusive.FieldName = "Inclusive";
            this.colInclusive.Name = "colInclusive";
            this.colInclusive.OptionsColumn.AllowEdit = false;
            this.colInclusive.OptionsColumn.FixedWidth = true;
            this.colInclusive.OptionsColumn.ReadOnly = true;
            this.colInclusive.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Inclusive", "{0:N2}")});
            this.colInclusive.Visible = true;
            this.colInclusive.VisibleIndex = 5;
            this.colInclusive.Width = 84;
            // 
            // colNotes
            // 
            this.colNotes.FieldName = "Notes";
            this.colNotes.Name = "colNotes";
            // 
            // colTransactionClosed
            // 
            this.colTransactionClosed.FieldName = "TransactionClosed";
            this.colTransactionClosed.Name = "colTransactionClosed";
            // 
            // colWarehouse
            // 
            this.colWarehouse.FieldName = "Warehouse";
            this.colWarehouse.Name = "colWarehouse";
            // 
            // colSalesman
            // 
            this.colSalesman.FieldName = "Salesman";
            this.colSalesman.Name = "colSalesman";
            // 
            // colNoVat
            // 
            this.colNoVat.FieldName = "NoVat";
            this.colNoVat.Name = "colNoVat";
            // 
            // colPrinted
            // 
            this.colPrinted.FieldName = "Printed";
            this.colPrinted.Name = "colPrinted";
            // 
            // colReference
            // 
            this.colReference.FieldName = "Reference";
            this.colReference.Name = "colReference";
            // 
            // colDeliveryDate
            // 
            this.colDeliveryDate.FieldName = "DeliveryDate";
            this.colDeliveryDate.Name = "colDeliveryDate";
            // 
            // colReferenceDate
            // 
            this.colReferenceDate.FieldName = "ReferenceDate";
            this.colReferenceDate.Name = "colReferenceDate";
            // 
            // colDNPrinted
            // 
            this.colDNPrinted.FieldName = "DNPrinted";
            this.colDNPrinted.Name = "colDNPrinted";
            // 
            // colUsrLck
            // 
            this.colUsrLck.FieldName = "UsrLck";
            this.colUsrLck.Name = "colUsrLck";
            // 
            // colIsWholesale
            // 
            this.colIsWholesale.FieldName = "IsWholesale";
            this.colIsWholesale.Name = "colIsWholesale";
            // 
            // colClosedDate
            // 
            this.colClosedDate.FieldName = "ClosedDate";
            this.colClosedDate.Name = "colClosedDate";
            // 
            // colVATNumber
            // 
            this.colVATNumber.FieldName = "VATNumber";
            this.colVATNumber.Name = "colVATNumber";
            // 
            // colPosted
            // 
            this.colPosted.FieldName = "Posted";
            this.colPosted.Name = "colPosted";
            // 
            // colBatched
            // 
            this.colBatched.FieldName = "Batched";
            this.colBatched.Name = "colBatched";
            // 
            // colPaid
            // 
            this.colPaid.FieldName = "Paid";
            this.colPaid.Name = "colPaid";
            // 
            // colCancelled
            // 
            this.colCancelled.FieldName = "Cancelled";
            this.colCancelled.Name = "colCancelled";
            // 
            // colCancelledBy
            // 
            this.colCancelledBy.FieldName = "CancelledBy";
            this.colCancelledBy.Name = "colCancelledBy";
            // 
            // colSignature
            // 
            this.colSignature.FieldName = "Signature";
            this.colSignature.Name = "colSignature";
            // 
            // colCommPaid
            // 
            this.colCommPaid.FieldName = "CommPaid";
            this.colCommPaid.Name = "colCommPaid";
            // 
            // colCommPaidFull
            // 
            this.colCommPaidFull.FieldName = "CommPaidFull";
            this.colCommPaidFull.Name = "colCommPaidFull";
            // 
            // colCommAmount1
            // 
            this.colCommAmount1.FieldName = "CommAmount1";
            this.colCommAmount1.Name = "colCommAmount1";
            // 
            // colCommAmount2
            // 
            this.colCommAmount2.FieldName = "CommAmount2";
            this.colCommAmount2.Name = "colCommAmount2";
            // 
            // colCommAmount3
            // 
            this.colCommAmount3.FieldName = "CommAmount3";
            this.colCommAmount3.Name = "colCommAmount3";
            // 
            // colCommAmount4
            // 
            this.colCommAmount4.FieldName = "CommAmount4";
            this.colCommAmount4.Name = "colCommAmount4";
            // 
            // colCommAmount5
            // 
            this.colCommAmount5.FieldName = "CommAmount5";
            this.colCommAmount5.Name = "colCommAmount5";
            // 
            // colCommPayable
            // 
            this.colCommPayable.FieldName = "CommPayable";
            this.colCommPayable.Name = "colCommPayable";
            // 
            // colComm1Date
            // 
            this.colComm1Date.FieldName = "Comm1Date";
            this.colComm1Date.Name = "colComm1Date";
            // 
            // colComm2Date
            // 
            this.colComm2Date.FieldName = "Comm2Date";
            this.colComm2Date.Name = "colComm2Date";
            // 
            // colComm3Date
            // 
            this.colComm3Date.FieldName = "Comm3Date";
            this.colComm3Date.Name = "colComm3Date";
            // 
            // colComm4Date
            // 
            this.colComm4Date.FieldName = "Comm4Date";
            this.colComm4Date.Name = "colComm4Date";
            // 
            // colComm5Date
            // 
            this.colComm5Date.FieldName = "Comm5Date";
            this.colComm5Date.Name = "colComm5Date";
            // 
            // colCommCredits
            // 
            this.colCommCredits.FieldName = "CommCredits";
            this.colCommCredits.Name = "colCommCredits";
            // 
            // colCustPaidInFull
            // 
            this.colCustPaidInFull.FieldName = "CustPaidInFull";
            this.colCustPaidInFull.Name = "colCustPaidInFull";
            // 
            // colAmountPaid
            // 
            this.colAmountPaid.FieldName = "AmountPaid";
            this.colAmountPaid.Name = "colAmountPaid";
            // 
            // colBalance
            // 
            this.colBalance.FieldName = "Balance";
            this.colBalance.Name = "colBalance";
            // 
            // colIsInternational
            // 
            this.colIsInternational.FieldName = "IsInternational";
            this.colIsInternational.Name = "colIsInternational";
            // 
            // colCurrency
            // 
            this.colCurrency.FieldName = "Currency";
            this.colCurrency.Name = "colCurrency";
            // 
            // colExchangeRate
            // 
            this.colExchangeRate.FieldName = "ExchangeRate";
            this.colExchangeRate.Name = "colExchangeRate";
            // 
            // colIntSubTotal
            // 
            this.colIntSubTotal.FieldName = "IntSubTotal";
            this.colIntSubTotal.Name = "colIntSubTotal";
            // 
            // colIntDiscount
            // 
            this.colIntDiscount.FieldName = "IntDiscount";
            this.colIntDiscount.Name = "colIntDiscount";
            // 
            // colIntExclusive
            // 
            this.colIntExclusive.FieldName = "IntExclusive";
            this.colIntExclusive.Name = "colIntExclusive";
            // 
            // colIntVAT
            // 
            this.colIntVAT.FieldName = "IntVAT";
            this.colIntVAT.Name = "colIntVAT";
            // 
            // colIntInclusive
            // 
            this.colIntInclusive.FieldName = "IntInclusive";
            this.colIntInclusive.Name = "colIntInclusive";
            // 
            // colUseAddr2
            // 
            this.colUseAddr2.FieldName = "UseAddr2";
            this.colUseAddr2.Name = "colUseAddr2";
            // 
            // colDiscountPerc
            // 
            this.colDiscountPerc.FieldName = "DiscountPerc";
            this.colDiscountPerc.Name = "colDiscountPerc";
            // 
            // colRounding
            // 
            this.colRounding.FieldName = "Rounding";
            this.colRounding.Name = "colRounding";
            // 
            // frmInvoiceList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1003, 440);
            this.ControlBox = false;
            this.Controls.Add(this.gCInvoices);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmInvoiceList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Invoice List";
            this.Load += new System.EventHandler(this.frmInvoiceList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueSalesperson.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllUsers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkCancelled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rGroupTransClosed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkByDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rGroupTransType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gCInvoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInvoiceHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gVInvoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnCustNo)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl pnlDTP;
        private DevExpress.XtraEditors.CheckEdit chkByDate;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.RadioGroup rGroupTransType;
        private DevExpress.XtraEditors.CheckEdit chkCancelled;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.RadioGroup rGroupTransClosed;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit lueSalesperson;
        private DevExpress.XtraEditors.CheckEdit chkAllUsers;
        private DevExpress.XtraGrid.GridControl gCInvoices;
        private DevExpress.XtraGrid.Views.Grid.GridView gVInvoices;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private System.Windows.Forms.BindingSource bsUsers;
        private System.Windows.Forms.BindingSource bsInvoiceHeader;
        private DevExpress.XtraGrid.Columns.GridColumn colInvID;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colJobNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colUser;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceDate;
        private DevExpress.XtraGrid.Columns.GridColumn colPaymentType;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colAccountNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress1;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress2;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress3;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress4;
        private DevExpress.XtraGrid.Columns.GridColumn colAddressCode;
        private DevExpress.XtraGrid.Columns.GridColumn colSubTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscount;
        private DevExpress.XtraGrid.Columns.GridColumn colExclusive;
        private DevExpress.XtraGrid.Columns.GridColumn colVAT;
        private DevExpress.XtraGrid.Columns.GridColumn colInclusive;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes;
        private DevExpress.XtraGrid.Columns.GridColumn colTransactionClosed;
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouse;
        private DevExpress.XtraGrid.Columns.GridColumn colSalesman;
        private DevExpress.XtraGrid.Columns.GridColumn colNoVat;
        private DevExpress.XtraGrid.Columns.GridColumn colPrinted;
        private DevExpress.XtraGrid.Columns.GridColumn colReference;
        private DevExpress.XtraGrid.Columns.GridColumn colDeliveryDate;
        private DevExpress.XtraGrid.Columns.GridColumn colReferenceDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDNPrinted;
        private DevExpress.XtraGrid.Columns.GridColumn colUsrLck;
        private DevExpress.XtraGrid.Columns.GridColumn colIsWholesale;
        private DevExpress.XtraGrid.Columns.GridColumn colClosedDate;
        private DevExpress.XtraGrid.Columns.GridColumn colVATNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colPosted;
        private DevExpress.XtraGrid.Columns.GridColumn colBatched;
        private DevExpress.XtraGrid.Columns.GridColumn colPaid;
        private DevExpress.XtraGrid.Columns.GridColumn colCancelled;
        private DevExpress.XtraGrid.Columns.GridColumn colCancelledBy;
        private DevExpress.XtraGrid.Columns.GridColumn colSignature;
        private DevExpress.XtraGrid.Columns.GridColumn colCommPaid;
        private DevExpress.XtraGrid.Columns.GridColumn colCommPaidFull;
        private DevExpress.XtraGrid.Columns.GridColumn colCommAmount1;
        private DevExpress.XtraGrid.Columns.GridColumn colCommAmount2;
        private DevExpress.XtraGrid.Columns.GridColumn colCommAmount3;
        private DevExpress.XtraGrid.Columns.GridColumn colCommAmount4;
        private DevExpress.XtraGrid.Columns.GridColumn colCommAmount5;
        private DevExpress.XtraGrid.Columns.GridColumn colCommPayable;
        private DevExpress.XtraGrid.Columns.GridColumn colComm1Date;
        private DevExpress.XtraGrid.Columns.GridColumn colComm2Date;
        private DevExpress.XtraGrid.Columns.GridColumn colComm3Date;
        private DevExpress.XtraGrid.Columns.GridColumn colComm4Date;
        private DevExpress.XtraGrid.Columns.GridColumn colComm5Date;
        private DevExpress.XtraGrid.Columns.GridColumn colCommCredits;
        private DevExpress.XtraGrid.Columns.GridColumn colCustPaidInFull;
        private DevExpress.XtraGrid.Columns.GridColumn colAmountPaid;
        private DevExpress.XtraGrid.Columns.GridColumn colBalance;
        private DevExpress.XtraGrid.Columns.GridColumn colIsInternational;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrency;
        private DevExpress.XtraGrid.Columns.GridColumn colExchangeRate;
        private DevExpress.XtraGrid.Columns.GridColumn colIntSubTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colIntDiscount;
        private DevExpress.XtraGrid.Columns.GridColumn colIntExclusive;
        private DevExpress.XtraGrid.Columns.GridColumn colIntVAT;
        private DevExpress.XtraGrid.Columns.GridColumn colIntInclusive;
        private DevExpress.XtraGrid.Columns.GridColumn colUseAddr2;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountPerc;
        private DevExpress.XtraGrid.Columns.GridColumn colRounding;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rbtnInvoice;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rbtnCustNo;
    }
}
