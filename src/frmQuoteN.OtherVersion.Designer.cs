namespace MiraLin
{
    partial class frmQuoteN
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmQuoteN));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.colPartNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnInventoryView = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnSupervisor = new DevExpress.XtraEditors.SimpleButton();
            this.txtAddCode = new DevExpress.XtraEditors.TextEdit();
            this.bsQuoteHeader = new System.Windows.Forms.BindingSource(this.components);
            this.txtAdd4 = new DevExpress.XtraEditors.TextEdit();
            this.txtAdd3 = new DevExpress.XtraEditors.TextEdit();
            this.txtAdd2 = new DevExpress.XtraEditors.TextEdit();
            this.txtAdd1 = new DevExpress.XtraEditors.TextEdit();
            this.txtCustName = new DevExpress.XtraEditors.TextEdit();
            this.btnViewInvoice = new DevExpress.XtraEditors.SimpleButton();
            this.btnViewJobCard = new DevExpress.XtraEditors.SimpleButton();
            this.txtUser = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.cmbWarehouse = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtVATNo = new DevExpress.XtraEditors.TextEdit();
            this.txtInvoiceNo = new DevExpress.XtraEditors.TextEdit();
            this.lblClosed = new DevExpress.XtraEditors.LabelControl();
            this.txtJobNo = new DevExpress.XtraEditors.TextEdit();
            this.lblSaleType = new DevExpress.XtraEditors.LabelControl();
            this.txtACCNo = new DevExpress.XtraEditors.TextEdit();
            this.btnCustomer = new DevExpress.XtraEditors.SimpleButton();
            this.txtQuoteDate = new DevExpress.XtraEditors.TextEdit();
            this.txtQuoteNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnRejected = new DevExpress.XtraEditors.SimpleButton();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.btnEmail = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreateInvoice = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewJobCard = new DevExpress.XtraEditors.SimpleButton();
            this.btnTask = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.txtInclusive = new DevExpress.XtraEditors.TextEdit();
            this.txtVAT = new DevExpress.XtraEditors.TextEdit();
            this.txtExclusive = new DevExpress.XtraEditors.TextEdit();
            this.txtDisc = new DevExpress.XtraEditors.TextEdit();
            this.txtSubTotal = new DevExpress.XtraEditors.TextEdit();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.pnlScanLine = new DevExpress.XtraEditors.PanelControl();
            this.txtNotes = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.bsQuoteLine = new System.Windows.Forms.BindingSource(this.components);
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gVLineItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDelete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnDelete = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colILineID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuoteNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscounted_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastReceivedCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWarehouse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTAX = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAliasItemcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.bsCostingList = new System.Windows.Forms.BindingSource(this.components);
            this.gvCosting = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colItemcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalSelling = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGPP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMUP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this.btnPrintCosting = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnInventoryView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsQuoteHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVATNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtACCNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuoteDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuoteNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInclusive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVAT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExclusive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDisc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlScanLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsQuoteLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gVLineItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnDelete)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCostingList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCosting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
            this.panelControl9.SuspendLayout();
            this.SuspendLayout();
            // 
            // colPartNumber
            // 
            this.colPartNumber.Caption = "Itemcode";
            this.colPartNumber.ColumnEdit = this.bbtnInventoryView;
            this.colPartNumber.FieldName = "PartNumber";
            this.colPartNumber.Name = "colPartNumber";
            this.colPartNumber.OptionsColumn.AllowMove = false;
            this.colPartNumber.OptionsColumn.AllowSize = false;
            this.colPartNumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPartNumber.OptionsColumn.FixedWidth = true;
            this.colPartNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colPartNumber.Visible = true;
            this.colPartNumber.VisibleIndex = 1;
            this.colPartNumber.Width = 120;
            // 
            // bbtnInventoryView
            // 
            this.bbtnInventoryView.AutoHeight = false;
            this.bbtnInventoryView.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.bbtnInventoryView.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bbtnInventoryView.Name = "bbtnInventoryView";
            this.bbtnInventoryView.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnInventoryView_ButtonClick);
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "London Liquid Sky";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnHelp);
            this.panelControl1.Controls.Add(this.btnSupervisor);
            this.panelControl1.Controls.Add(this.txtAddCode);
            this.panelControl1.Controls.Add(this.txtAdd4);
            this.panelControl1.Controls.Add(this.txtAdd3);
            this.panelControl1.Controls.Add(this.txtAdd2);
            this.panelControl1.Controls.Add(this.txtAdd1);
            this.panelControl1.Controls.Add(this.txtCustName);
            this.panelControl1.Controls.Add(this.btnViewInvoice);
            this.panelControl1.Controls.Add(this.btnViewJobCard);
            this.panelControl1.Controls.Add(this.txtUser);
            this.panelControl1.Controls.Add(this.labelControl12);
            this.panelControl1.Controls.Add(this.labelControl9);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.labelControl8);
            this.panelControl1.Controls.Add(this.cmbWarehouse);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.txtVATNo);
            this.panelControl1.Controls.Add(this.txtInvoiceNo);
            this.panelControl1.Controls.Add(this.lblClosed);
            this.panelControl1.Controls.Add(this.txtJobNo);
            this.panelControl1.Controls.Add(this.lblSaleType);
            this.panelControl1.Controls.Add(this.txtACCNo);
            this.panelControl1.Controls.Add(this.btnCustomer);
            this.panelControl1.Controls.Add(this.txtQuoteDate);
            this.panelControl1.Controls.Add(this.txtQuoteNo);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1082, 170);
            this.panelControl1.TabIndex = 0;
            // 
            // btnHelp
            // 
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.Location = new System.Drawing.Point(1044, 3);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(26, 28);
            this.btnHelp.TabIndex = 68;
            this.btnHelp.ToolTip = "Get Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnSupervisor
            // 
            this.btnSupervisor.Location = new System.Drawing.Point(602, 103);
            this.btnSupervisor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSupervisor.Name = "btnSupervisor";
            this.btnSupervisor.Size = new System.Drawing.Size(79, 27);
            this.btnSupervisor.TabIndex = 57;
            this.btnSupervisor.Text = "Supervisor";
            this.btnSupervisor.Visible = false;
            this.btnSupervisor.Click += new System.EventHandler(this.btnSupervisor_Click);
            // 
            // txtAddCode
            // 
            this.txtAddCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "AddressCode", true));
            this.txtAddCode.Location = new System.Drawing.Point(6, 135);
            this.txtAddCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAddCode.Name = "txtAddCode";
            this.txtAddCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddCode.Size = new System.Drawing.Size(142, 22);
            this.txtAddCode.TabIndex = 56;
            // 
            // bsQuoteHeader
            // 
            this.bsQuoteHeader.DataSource = typeof(MelvinixDataLib.QuoteHeader);
            // 
            // txtAdd4
            // 
            this.txtAdd4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "Address4", true));
            this.txtAdd4.Location = new System.Drawing.Point(6, 109);
            this.txtAdd4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAdd4.Name = "txtAdd4";
            this.txtAdd4.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd4.Size = new System.Drawing.Size(237, 22);
            this.txtAdd4.TabIndex = 55;
            // 
            // txtAdd3
            // 
            this.txtAdd3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "Address3", true));
            this.txtAdd3.Location = new System.Drawing.Point(6, 83);
            this.txtAdd3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAdd3.Name = "txtAdd3";
            this.txtAdd3.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd3.Size = new System.Drawing.Size(237, 22);
            this.txtAdd3.TabIndex = 54;
            // 
            // txtAdd2
            // 
            this.txtAdd2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "Address2", true));
            this.txtAdd2.Location = new System.Drawing.Point(6, 58);
            this.txtAdd2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAdd2.Name = "txtAdd2";
            this.txtAdd2.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd2.Size = new System.Drawing.Size(237, 22);
            this.txtAdd2.TabIndex = 53;
            // 
            // txtAdd1
            // 
            this.txtAdd1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "Address1", true));
            this.txtAdd1.Location = new System.Drawing.Point(6, 32);
            this.txtAdd1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAdd1.Name = "txtAdd1";
            this.txtAdd1.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd1.Size = new System.Drawing.Size(237, 22);
            this.txtAdd1.TabIndex = 52;
            // 
            // txtCustName
            // 
            this.txtCustName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "CustomerName", true));
            this.txtCustName.Location = new System.Drawing.Point(6, 6);
            this.txtCustName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCustName.Name = "txtCustName";
            this.txtCustName.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCustName.Size = new System.Drawing.Size(237, 22);
            this.txtCustName.TabIndex = 51;
            // 
            // btnViewInvoice
            // 
            this.btnViewInvoice.Location = new System.Drawing.Point(1030, 112);
            this.btnViewInvoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnViewInvoice.Name = "btnViewInvoice";
            this.btnViewInvoice.Size = new System.Drawing.Size(40, 22);
            this.btnViewInvoice.TabIndex = 20;
            this.btnViewInvoice.Text = "...";
            this.btnViewInvoice.ToolTip = "View Invoice";
            this.btnViewInvoice.Click += new System.EventHandler(this.btnViewInvoice_Click);
            // 
            // btnViewJobCard
            // 
            this.btnViewJobCard.Location = new System.Drawing.Point(1030, 86);
            this.btnViewJobCard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnViewJobCard.Name = "btnViewJobCard";
            this.btnViewJobCard.Size = new System.Drawing.Size(40, 22);
            this.btnViewJobCard.TabIndex = 12;
            this.btnViewJobCard.Text = "...";
            this.btnViewJobCard.ToolTip = "View Jobcard";
            this.btnViewJobCard.Click += new System.EventHandler(this.btnViewJobCard_Click);
            // 
            // txtUser
            // 
            this.txtUser.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "User", true));
            this.txtUser.Location = new System.Drawing.Point(480, 135);
            this.txtUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(90, 22);
            this.txtUser.TabIndex = 13;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(397, 138);
            this.labelControl12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(67, 16);
            this.labelControl12.TabIndex = 13;
            this.labelControl12.Text = "Created by:";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(800, 114);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(89, 16);
            this.labelControl9.TabIndex = 19;
            this.labelControl9.Text = "Invoice Number";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(280, 109);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(65, 16);
            this.labelControl4.TabIndex = 9;
            this.labelControl4.Text = "Warehouse";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(821, 89);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(68, 16);
            this.labelControl8.TabIndex = 18;
            this.labelControl8.Text = "Job Number";
            // 
            // cmbWarehouse
            // 
            this.cmbWarehouse.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "Warehouse", true));
            this.cmbWarehouse.Location = new System.Drawing.Point(351, 106);
            this.cmbWarehouse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbWarehouse.Name = "cmbWarehouse";
            this.cmbWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbWarehouse.Size = new System.Drawing.Size(219, 23);
            this.cmbWarehouse.TabIndex = 8;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(795, 63);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(94, 16);
            this.labelControl7.TabIndex = 17;
            this.labelControl7.Text = "Account Number";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(818, 140);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(73, 16);
            this.labelControl3.TabIndex = 7;
            this.labelControl3.Text = "VAT Number";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(801, 37);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(85, 16);
            this.labelControl6.TabIndex = 16;
            this.labelControl6.Text = "Quotation Date";
            // 
            // txtVATNo
            // 
            this.txtVATNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "VATNumber", true));
            this.txtVATNo.Location = new System.Drawing.Point(894, 136);
            this.txtVATNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtVATNo.Name = "txtVATNo";
            this.txtVATNo.Size = new System.Drawing.Size(128, 22);
            this.txtVATNo.TabIndex = 6;
            // 
            // txtInvoiceNo
            // 
            this.txtInvoiceNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "InvoiceNumber", true));
            this.txtInvoiceNo.Location = new System.Drawing.Point(894, 111);
            this.txtInvoiceNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtInvoiceNo.Name = "txtInvoiceNo";
            this.txtInvoiceNo.Size = new System.Drawing.Size(128, 22);
            this.txtInvoiceNo.TabIndex = 15;
            // 
            // lblClosed
            // 
            this.lblClosed.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClosed.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClosed.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.lblClosed.Location = new System.Drawing.Point(447, 46);
            this.lblClosed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblClosed.Name = "lblClosed";
            this.lblClosed.Size = new System.Drawing.Size(41, 19);
            this.lblClosed.TabIndex = 3;
            this.lblClosed.Text = "OPEN";
            // 
            // txtJobNo
            // 
            this.txtJobNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "JobNumber", true));
            this.txtJobNo.Location = new System.Drawing.Point(894, 85);
            this.txtJobNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtJobNo.Name = "txtJobNo";
            this.txtJobNo.Size = new System.Drawing.Size(128, 22);
            this.txtJobNo.TabIndex = 14;
            // 
            // lblSaleType
            // 
            this.lblSaleType.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaleType.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.lblSaleType.Location = new System.Drawing.Point(433, 15);
            this.lblSaleType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblSaleType.Name = "lblSaleType";
            this.lblSaleType.Size = new System.Drawing.Size(64, 24);
            this.lblSaleType.TabIndex = 2;
            this.lblSaleType.Text = "RETAIL";
            // 
            // txtACCNo
            // 
            this.txtACCNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "AccountNumber", true));
            this.txtACCNo.Location = new System.Drawing.Point(894, 59);
            this.txtACCNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtACCNo.Name = "txtACCNo";
            this.txtACCNo.Size = new System.Drawing.Size(175, 22);
            this.txtACCNo.TabIndex = 13;
            // 
            // btnCustomer
            // 
            this.btnCustomer.Location = new System.Drawing.Point(249, 6);
            this.btnCustomer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCustomer.Name = "btnCustomer";
            this.btnCustomer.Size = new System.Drawing.Size(36, 22);
            this.btnCustomer.TabIndex = 1;
            this.btnCustomer.Text = "...";
            this.btnCustomer.Click += new System.EventHandler(this.btnCustomer_Click);
            // 
            // txtQuoteDate
            // 
            this.txtQuoteDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "QuoteDate", true));
            this.txtQuoteDate.Location = new System.Drawing.Point(894, 33);
            this.txtQuoteDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtQuoteDate.Name = "txtQuoteDate";
            this.txtQuoteDate.Size = new System.Drawing.Size(175, 22);
            this.txtQuoteDate.TabIndex = 12;
            // 
            // txtQuoteNo
            // 
            this.txtQuoteNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "QuoteNumber", true));
            this.txtQuoteNo.Location = new System.Drawing.Point(894, 7);
            this.txtQuoteNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtQuoteNo.Name = "txtQuoteNo";
            this.txtQuoteNo.Size = new System.Drawing.Size(144, 22);
            this.txtQuoteNo.TabIndex = 6;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(785, 11);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(104, 16);
            this.labelControl5.TabIndex = 11;
            this.labelControl5.Text = "Quotation Number";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnRejected);
            this.panelControl2.Controls.Add(this.btnAccept);
            this.panelControl2.Controls.Add(this.btnEmail);
            this.panelControl2.Controls.Add(this.btnPreview);
            this.panelControl2.Controls.Add(this.btnPrint);
            this.panelControl2.Controls.Add(this.btnSave);
            this.panelControl2.Controls.Add(this.btnCreateInvoice);
            this.panelControl2.Controls.Add(this.btnNewJobCard);
            this.panelControl2.Controls.Add(this.btnTask);
            this.panelControl2.Controls.Add(this.btnClose);
            this.panelControl2.Controls.Add(this.btnUpdate);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 753);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl2.Size = new System.Drawing.Size(1082, 36);
            this.panelControl2.TabIndex = 1;
            // 
            // btnRejected
            // 
            this.btnRejected.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRejected.Image = ((System.Drawing.Image)(resources.GetObject("btnRejected.Image")));
            this.btnRejected.Location = new System.Drawing.Point(488, 3);
            this.btnRejected.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRejected.Name = "btnRejected";
            this.btnRejected.Size = new System.Drawing.Size(89, 30);
            this.btnRejected.TabIndex = 9;
            this.btnRejected.Text = "Rejected";
            this.btnRejected.Visible = false;
            this.btnRejected.Click += new System.EventHandler(this.btnRejected_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAccept.Image = ((System.Drawing.Image)(resources.GetObject("btnAccept.Image")));
            this.btnAccept.Location = new System.Drawing.Point(577, 3);
            this.btnAccept.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(111, 30);
            this.btnAccept.TabIndex = 8;
            this.btnAccept.Text = "Accept Quote";
            this.btnAccept.Visible = false;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnEmail
            // 
            this.btnEmail.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEmail.Image = ((System.Drawing.Image)(resources.GetObject("btnEmail.Image")));
            this.btnEmail.Location = new System.Drawing.Point(688, 3);
            this.btnEmail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(77, 30);
            this.btnEmail.TabIndex = 7;
            this.btnEmail.Text = "Email";
            this.btnEmail.Visible = false;
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(765, 3);
            this.btnPreview.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(77, 30);
            this.btnPreview.TabIndex = 6;
            this.btnPreview.Text = "Preview";
            this.btnPreview.Visible = false;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(842, 3);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(77, 30);
            this.btnPrint.TabIndex = 5;
            this.btnPrint.Text = "Print";
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(919, 3);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(77, 30);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCreateInvoice
            // 
            this.btnCreateInvoice.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCreateInvoice.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateInvoice.Image")));
            this.btnCreateInvoice.Location = new System.Drawing.Point(290, 3);
            this.btnCreateInvoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCreateInvoice.Name = "btnCreateInvoice";
            this.btnCreateInvoice.Size = new System.Drawing.Size(124, 30);
            this.btnCreateInvoice.TabIndex = 3;
            this.btnCreateInvoice.Text = "Create Invoice";
            this.btnCreateInvoice.Visible = false;
            this.btnCreateInvoice.Click += new System.EventHandler(this.btnCreateInvoice_Click);
            // 
            // btnNewJobCard
            // 
            this.btnNewJobCard.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnNewJobCard.Image = ((System.Drawing.Image)(resources.GetObject("btnNewJobCard.Image")));
            this.btnNewJobCard.Location = new System.Drawing.Point(180, 3);
            this.btnNewJobCard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNewJobCard.Name = "btnNewJobCard";
            this.btnNewJobCard.Size = new System.Drawing.Size(110, 30);
            this.btnNewJobCard.TabIndex = 2;
            this.btnNewJobCard.Text = "New Jobcard";
            this.btnNewJobCard.Visible = false;
            this.btnNewJobCard.Click += new System.EventHandler(this.btnNewJobCard_Click);
            // 
            // btnTask
            // 
            this.btnTask.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnTask.Image = ((System.Drawing.Image)(resources.GetObject("btnTask.Image")));
            this.btnTask.Location = new System.Drawing.Point(93, 3);
            this.btnTask.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnTask.Name = "btnTask";
            this.btnTask.Size = new System.Drawing.Size(87, 30);
            this.btnTask.TabIndex = 1;
            this.btnTask.Text = "New Task";
            this.btnTask.Visible = false;
            this.btnTask.Click += new System.EventHandler(this.btnTask_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(3, 3);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
            this.btnUpdate.Location = new System.Drawing.Point(996, 3);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(83, 30);
            this.btnUpdate.TabIndex = 62;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.txtInclusive);
            this.panelControl3.Controls.Add(this.txtVAT);
            this.panelControl3.Controls.Add(this.txtExclusive);
            this.panelControl3.Controls.Add(this.txtDisc);
            this.panelControl3.Controls.Add(this.txtSubTotal);
            this.panelControl3.Controls.Add(this.panelControl5);
            this.panelControl3.Controls.Add(this.txtNotes);
            this.panelControl3.Controls.Add(this.labelControl18);
            this.panelControl3.Controls.Add(this.labelControl17);
            this.panelControl3.Controls.Add(this.labelControl16);
            this.panelControl3.Controls.Add(this.labelControl15);
            this.panelControl3.Controls.Add(this.labelControl14);
            this.panelControl3.Controls.Add(this.labelControl13);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(0, 611);
            this.panelControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1082, 142);
            this.panelControl3.TabIndex = 2;
            // 
            // txtInclusive
            // 
            this.txtInclusive.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "Inclusive", true));
            this.txtInclusive.EditValue = "0.00";
            this.txtInclusive.Location = new System.Drawing.Point(983, 110);
            this.txtInclusive.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtInclusive.Name = "txtInclusive";
            this.txtInclusive.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtInclusive.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtInclusive.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtInclusive.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtInclusive.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtInclusive.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtInclusive.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtInclusive.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtInclusive.Properties.ReadOnly = true;
            this.txtInclusive.Size = new System.Drawing.Size(89, 24);
            this.txtInclusive.TabIndex = 64;
            // 
            // txtVAT
            // 
            this.txtVAT.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "VAT", true));
            this.txtVAT.EditValue = "0.00";
            this.txtVAT.Location = new System.Drawing.Point(983, 83);
            this.txtVAT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtVAT.Name = "txtVAT";
            this.txtVAT.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtVAT.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtVAT.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtVAT.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtVAT.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtVAT.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtVAT.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtVAT.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtVAT.Properties.ReadOnly = true;
            this.txtVAT.Size = new System.Drawing.Size(89, 24);
            this.txtVAT.TabIndex = 63;
            // 
            // txtExclusive
            // 
            this.txtExclusive.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "Exclusive", true));
            this.txtExclusive.EditValue = "0.00";
            this.txtExclusive.Location = new System.Drawing.Point(983, 57);
            this.txtExclusive.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtExclusive.Name = "txtExclusive";
            this.txtExclusive.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtExclusive.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtExclusive.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtExclusive.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtExclusive.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtExclusive.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtExclusive.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtExclusive.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtExclusive.Properties.ReadOnly = true;
            this.txtExclusive.Size = new System.Drawing.Size(89, 24);
            this.txtExclusive.TabIndex = 62;
            // 
            // txtDisc
            // 
            this.txtDisc.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "Discount", true));
            this.txtDisc.EditValue = "0.00";
            this.txtDisc.Location = new System.Drawing.Point(983, 31);
            this.txtDisc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDisc.Name = "txtDisc";
            this.txtDisc.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtDisc.Properties.Appearance.Options.UseFont = true;
            this.txtDisc.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDisc.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDisc.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txtDisc.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtDisc.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtDisc.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtDisc.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtDisc.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtDisc.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtDisc.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDisc.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtDisc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDisc.Size = new System.Drawing.Size(89, 24);
            this.txtDisc.TabIndex = 61;
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "SubTotal", true));
            this.txtSubTotal.EditValue = "0.00";
            this.txtSubTotal.Location = new System.Drawing.Point(983, 5);
            this.txtSubTotal.Margin = new System.Windows.Forms.Padding(1);
            this.txtSubTotal.Name = "txtSubTotal";
            this.txtSubTotal.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSubTotal.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtSubTotal.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSubTotal.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtSubTotal.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtSubTotal.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSubTotal.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtSubTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSubTotal.Properties.ReadOnly = true;
            this.txtSubTotal.Size = new System.Drawing.Size(89, 24);
            this.txtSubTotal.TabIndex = 60;
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.pnlScanLine);
            this.panelControl5.Location = new System.Drawing.Point(6, 6);
            this.panelControl5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(858, 41);
            this.panelControl5.TabIndex = 59;
            // 
            // pnlScanLine
            // 
            this.pnlScanLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlScanLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScanLine.Location = new System.Drawing.Point(2, 2);
            this.pnlScanLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlScanLine.Name = "pnlScanLine";
            this.pnlScanLine.Size = new System.Drawing.Size(854, 37);
            this.pnlScanLine.TabIndex = 4;
            this.pnlScanLine.Visible = false;
            // 
            // txtNotes
            // 
            this.txtNotes.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "Notes", true));
            this.txtNotes.Location = new System.Drawing.Point(44, 53);
            this.txtNotes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(820, 76);
            this.txtNotes.TabIndex = 26;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(5, 53);
            this.labelControl18.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(37, 16);
            this.labelControl18.TabIndex = 13;
            this.labelControl18.Text = "Notes:";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(900, 115);
            this.labelControl17.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(77, 16);
            this.labelControl17.TabIndex = 25;
            this.labelControl17.Text = "Total Amount";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(952, 88);
            this.labelControl16.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(24, 16);
            this.labelControl16.TabIndex = 24;
            this.labelControl16.Text = "VAT";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(928, 36);
            this.labelControl15.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(48, 16);
            this.labelControl15.TabIndex = 23;
            this.labelControl15.Text = "Discount";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(925, 62);
            this.labelControl14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(51, 16);
            this.labelControl14.TabIndex = 22;
            this.labelControl14.Text = "Exclusive";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(921, 10);
            this.labelControl13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(55, 16);
            this.labelControl13.TabIndex = 21;
            this.labelControl13.Text = "Sub Total";
            // 
            // bsQuoteLine
            // 
            this.bsQuoteLine.DataSource = typeof(MelvinixDataLib.QuoteLine);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 170);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(1082, 441);
            this.xtraTabControl1.TabIndex = 5;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1078, 414);
            this.xtraTabPage1.Text = "Line Items";
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsQuoteLine;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gVLineItems;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnDelete,
            this.bbtnInventoryView});
            this.gridControl1.Size = new System.Drawing.Size(1078, 414);
            this.gridControl1.TabIndex = 6;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gVLineItems});
            // 
            // gVLineItems
            // 
            this.gVLineItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDelete,
            this.colILineID,
            this.colQuoteNumber,
            this.colPartNumber,
            this.colColour,
            this.colSize,
            this.colDescription,
            this.colQuantity,
            this.colUnitPrice,
            this.colTotal,
            this.colDiscount,
            this.colDiscounted_Total,
            this.colCostPrice,
            this.colLastReceivedCost,
            this.colWarehouse,
            this.colTAX,
            this.colIsAlias,
            this.colAliasItemcode});
            gridFormatRule1.ApplyToRow = true;
            gridFormatRule1.ColumnApplyTo = this.colPartNumber;
            gridFormatRule1.Name = "QuoteSerialLine";
            formatConditionRuleValue1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            formatConditionRuleValue1.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue1.Expression = "[Serialnumber] = 'REQUIRED                                          '";
            formatConditionRuleValue1.PredefinedName = "Red Fill";
            formatConditionRuleValue1.Value1 = "REQUIRED                                          ";
            gridFormatRule1.Rule = formatConditionRuleValue1;
            this.gVLineItems.FormatRules.Add(gridFormatRule1);
            this.gVLineItems.GridControl = this.gridControl1;
            this.gVLineItems.Name = "gVLineItems";
            this.gVLineItems.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gVLineItems.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gVLineItems.OptionsView.EnableAppearanceEvenRow = true;
            this.gVLineItems.OptionsView.EnableAppearanceOddRow = true;
            this.gVLineItems.OptionsView.ShowFooter = true;
            this.gVLineItems.OptionsView.ShowGroupPanel = false;
            this.gVLineItems.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gVLineItems_RowClick);
            this.gVLineItems.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gVLineItems_RowCellClick);
            this.gVLineItems.ShownEditor += new System.EventHandler(this.gVLineItems_ShownEditor);
            this.gVLineItems.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gVLineItems_FocusedRowChanged);
            this.gVLineItems.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gVLineItems_CellValueChanged);
            // 
            // colDelete
            // 
            this.colDelete.ColumnEdit = this.bbtnDelete;
            this.colDelete.FieldName = "colDelete";
            this.colDelete.Name = "colDelete";
            this.colDelete.OptionsColumn.AllowSize = false;
            this.colDelete.OptionsColumn.FixedWidth = true;
            this.colDelete.OptionsColumn.ShowCaption = false;
            this.colDelete.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colDelete.ToolTip = "Remove Selected Record";
            this.colDelete.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colDelete.Visible = true;
            this.colDelete.VisibleIndex = 0;
            this.colDelete.Width = 29;
            // 
            // bbtnDelete
            // 
            this.bbtnDelete.AutoHeight = false;
            this.bbtnDelete.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("bbtnDelete.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, false)});
            this.bbtnDelete.Name = "bbtnDelete";
            this.bbtnDelete.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnDelete_ButtonClick);
            // 
            // colILineID
            // 
            this.colILineID.FieldName = "ID";
            this.colILineID.Name = "colILineID";
            // 
            // colQuoteNumber
            // 
            this.colQuoteNumber.FieldName = "QuoteNumber";
            this.colQuoteNumber.Name = "colQuoteNumber";
            // 
            // colColour
            // 
            this.colColour.FieldName = "Colour";
            this.colColour.Name = "colColour";
            this.colColour.OptionsColumn.AllowEdit = false;
            this.colColour.OptionsColumn.AllowFocus = false;
            this.colColour.OptionsColumn.AllowSize = false;
            this.colColour.OptionsColumn.FixedWidth = true;
            this.colColour.OptionsColumn.ReadOnly = true;
            this.colColour.Width = 60;
            // 
            // colSize
            // 
            this.colSize.FieldName = "Size";
            this.colSize.Name = "colSize";
            this.colSize.OptionsColumn.AllowEdit = false;
            this.colSize.OptionsColumn.AllowFocus = false;
            this.colSize.OptionsColumn.AllowSize = false;
            this.colSize.OptionsColumn.FixedWidth = true;
            this.colSize.OptionsColumn.ReadOnly = true;
            this.colSize.Width = 60;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 2;
            this.colDescription.Width = 283;
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = "Qty";
            this.colQuantity.DisplayFormat.FormatString = "{0:N0}";
            this.colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.OptionsColumn.AllowMove = false;
            this.colQuantity.OptionsColumn.AllowSize = false;
            this.colQuantity.OptionsColumn.FixedWidth = true;
            this.colQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", "{0:N0}")});
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 3;
            this.colQuantity.Width = 60;
            // 
            // colUnitPrice
            // 
            this.colUnitPrice.Caption = "Unit Price";
            this.colUnitPrice.DisplayFormat.FormatString = "{0:N2}";
            this.colUnitPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitPrice.FieldName = "UnitPrice";
            this.colUnitPrice.Name = "colUnitPrice";
            this.colUnitPrice.OptionsColumn.AllowMove = false;
            this.colUnitPrice.OptionsColumn.AllowSize = false;
            this.colUnitPrice.OptionsColumn.FixedWidth = true;
            this.colUnitPrice.Visible = true;
            this.colUnitPrice.VisibleIndex = 4;
            this.colUnitPrice.Width = 80;
            // 
            // colTotal
            // 
            this.colTotal.Caption = "Total ";
            this.colTotal.DisplayFormat.FormatString = "{0:N2}";
            this.colTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotal.FieldName = "Total";
            this.colTotal.Name = "colTotal";
            this.colTotal.OptionsColumn.AllowEdit = false;
            this.colTotal.OptionsColumn.AllowFocus = false;
            this.colTotal.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTotal.OptionsColumn.AllowMove = false;
            this.colTotal.OptionsColumn.AllowSize = false;
            this.colTotal.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTotal.OptionsColumn.FixedWidth = true;
            this.colTotal.OptionsColumn.ReadOnly = true;
            this.colTotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:N2}")});
            this.colTotal.Visible = true;
            this.colTotal.VisibleIndex = 5;
            this.colTotal.Width = 90;
            // 
            // colDiscount
            // 
            this.colDiscount.Caption = "Disc%";
            this.colDiscount.DisplayFormat.FormatString = "{0:N2}";
            this.colDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDiscount.FieldName = "Discount";
            this.colDiscount.Name = "colDiscount";
            this.colDiscount.OptionsColumn.AllowMove = false;
            this.colDiscount.OptionsColumn.AllowSize = false;
            this.colDiscount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDiscount.OptionsColumn.FixedWidth = true;
            this.colDiscount.Visible = true;
            this.colDiscount.VisibleIndex = 6;
            this.colDiscount.Width = 60;
            // 
            // colDiscounted_Total
            // 
            this.colDiscounted_Total.Caption = "Discounted Total";
            this.colDiscounted_Total.DisplayFormat.FormatString = "{0:N2}";
            this.colDiscounted_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDiscounted_Total.FieldName = "DiscountedTotal";
            this.colDiscounted_Total.Name = "colDiscounted_Total";
            this.colDiscounted_Total.OptionsColumn.AllowEdit = false;
            this.colDiscounted_Total.OptionsColumn.AllowFocus = false;
            this.colDiscounted_Total.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDiscounted_Total.OptionsColumn.AllowMove = false;
            this.colDiscounted_Total.OptionsColumn.AllowSize = false;
            this.colDiscounted_Total.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDiscounted_Total.OptionsColumn.FixedWidth = true;
            this.colDiscounted_Total.OptionsColumn.ReadOnly = true;
            this.colDiscounted_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "DiscountedTotal", "{0:N2}")});
            this.colDiscounted_Total.Visible = true;
            this.colDiscounted_Total.VisibleIndex = 7;
            this.colDiscounted_Total.Width = 90;
            // 
            // colCostPrice
            // 
            this.colCostPrice.FieldName = "CostPrice";
            this.colCostPrice.Name = "colCostPrice";
            // 
            // colLastReceivedCost
            // 
            this.colLastReceivedCost.FieldName = "LastReceivedCost";
            this.colLastReceivedCost.Name = "colLastReceivedCost";
            // 
            // colWarehouse
            // 
            this.colWarehouse.FieldName = "Warehouse";
            this.colWarehouse.Name = "colWarehouse";
            // 
            // colTAX
            // 
            this.colTAX.FieldName = "TAX";
            this.colTAX.Name = "colTAX";
            this.colTAX.OptionsColumn.AllowEdit = false;
            this.colTAX.OptionsColumn.AllowFocus = false;
            this.colTAX.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTAX.OptionsColumn.AllowMove = false;
            this.colTAX.OptionsColumn.AllowSize = false;
            this.colTAX.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTAX.OptionsColumn.FixedWidth = true;
            this.colTAX.Visible = true;
            this.colTAX.VisibleIndex = 8;
            this.colTAX.Width = 45;
            // 
            // colIsAlias
            // 
            this.colIsAlias.FieldName = "IsAlias";
            this.colIsAlias.Name = "colIsAlias";
            // 
            // colAliasItemcode
            // 
            this.colAliasItemcode.FieldName = "AliasItemcode";
            this.colAliasItemcode.Name = "colAliasItemcode";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gridControl2);
            this.xtraTabPage2.Controls.Add(this.panelControl9);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(1078, 414);
            this.xtraTabPage2.Text = "Costing";
            // 
            // gridControl2
            // 
            this.gridControl2.DataSource = this.bsCostingList;
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl2.Location = new System.Drawing.Point(0, 0);
            this.gridControl2.MainView = this.gvCosting;
            this.gridControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(1078, 382);
            this.gridControl2.TabIndex = 3;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCosting});
            // 
            // bsCostingList
            // 
            this.bsCostingList.DataSource = typeof(MiraLin.Classes.InvoiceClass.CostingList);
            // 
            // gvCosting
            // 
            this.gvCosting.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colItemcode,
            this.colDescription1,
            this.colTotalSelling,
            this.colTotalCost,
            this.colGP,
            this.colGPP,
            this.colMUP});
            this.gvCosting.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvCosting.GridControl = this.gridControl2;
            this.gvCosting.Name = "gvCosting";
            this.gvCosting.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvCosting.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvCosting.OptionsView.EnableAppearanceEvenRow = true;
            this.gvCosting.OptionsView.EnableAppearanceOddRow = true;
            this.gvCosting.OptionsView.ShowFooter = true;
            this.gvCosting.OptionsView.ShowGroupPanel = false;
            this.gvCosting.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gvCosting_CustomSummaryCalculate);
            // 
            // colItemcode
            // 
            this.colItemcode.FieldName = "Itemcode";
            this.colItemcode.Name = "colItemcode";
            this.colItemcode.OptionsColumn.AllowEdit = false;
            this.colItemcode.OptionsColumn.AllowFocus = false;
            this.colItemcode.OptionsColumn.AllowMove = false;
            this.colItemcode.OptionsColumn.ReadOnly = true;
            this.colItemcode.Visible = true;
            this.colItemcode.VisibleIndex = 0;
            this.colItemcode.Width = 179;
            // 
            // colDescription1
            // 
            this.colDescription1.FieldName = "Description";
            this.colDescription1.Name = "colDescription1";
            this.colDescription1.OptionsColumn.AllowEdit = false;
            this.colDescription1.OptionsColumn.AllowFocus = false;
            this.colDescription1.OptionsColumn.AllowMove = false;
            this.colDescription1.OptionsColumn.ReadOnly = true;
            this.colDescription1.Visible = true;
            this.colDescription1.VisibleIndex = 1;
            this.colDescription1.Width = 180;
            // 
            // colTotalSelling
            // 
            this.colTotalSelling.DisplayFormat.FormatString = "{0:N2}";
            this.colTotalSelling.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalSelling.FieldName = "TotalSelling";
            this.colTotalSelling.Name = "colTotalSelling";
            this.colTotalSelling.OptionsColumn.AllowEdit = false;
            this.colTotalSelling.OptionsColumn.AllowFocus = false;
            this.colTotalSelling.OptionsColumn.AllowMove = false;
            this.colTotalSelling.OptionsColumn.AllowSize = false;
            this.colTotalSelling.OptionsColumn.FixedWidth = true;
            this.colTotalSelling.OptionsColumn.ReadOnly = true;
            this.colTotalSelling.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalSelling", "{0:N2}")});
            this.colTotalSelling.Visible = true;
            this.colTotalSelling.VisibleIndex = 2;
            this.colTotalSelling.Width = 90;
            // 
            // colTotalCost
            // 
            this.colTotalCost.DisplayFormat.FormatString = "{0:N2}";
            this.colTotalCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalCost.FieldName = "TotalCost";
            this.colTotalCost.Name = "colTotalCost";
            this.colTotalCost.OptionsColumn.AllowEdit = false;
            this.colTotalCost.OptionsColumn.AllowFocus = false;
            this.colTotalCost.OptionsColumn.AllowMove = false;
            this.colTotalCost.OptionsColumn.AllowSize = false;
            this.colTotalCost.OptionsColumn.FixedWidth = true;
            this.colTotalCost.OptionsColumn.ReadOnly = true;
            this.colTotalCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalCost", "{0:N2}")});
            this.colTotalCost.Visible = true;
            this.colTotalCost.VisibleIndex = 3;
            this.colTotalCost.Width = 90;
            // 
            // colGP
            // 
            this.colGP.DisplayFormat.FormatString = "{0:N2}";
            this.colGP.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colGP.FieldName = "GP";
            this.colGP.Name = "colGP";
            this.colGP.OptionsColumn.AllowEdit = false;
            this.colGP.OptionsColumn.AllowMove = false;
            this.colGP.OptionsColumn.AllowSize = false;
            this.colGP.OptionsColumn.FixedWidth = true;
            this.colGP.OptionsColumn.ReadOnly = true;
            this.colGP.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GP", "{0:N2}")});
            this.colGP.Visible = true;
            this.colGP.VisibleIndex = 4;
            this.colGP.Width = 90;
            // 
            // colGPP
            // 
            this.colGPP.DisplayFormat.FormatString = "{0:N2}";
            this.colGPP.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colGPP.FieldName = "GPP";
            this.colGPP.Name = "colGPP";
            this.colGPP.OptionsColumn.AllowEdit = false;
            this.colGPP.OptionsColumn.AllowFocus = false;
            this.colGPP.OptionsColumn.AllowMove = false;
            this.colGPP.OptionsColumn.AllowSize = false;
            this.colGPP.OptionsColumn.FixedWidth = true;
            this.colGPP.OptionsColumn.ReadOnly = true;
            this.colGPP.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "GPP", "{0:N2}", 1)});
            this.colGPP.Visible = true;
            this.colGPP.VisibleIndex = 5;
            this.colGPP.Width = 50;
            // 
            // colMUP
            // 
            this.colMUP.DisplayFormat.FormatString = "{0:N2}";
            this.colMUP.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMUP.FieldName = "MUP";
            this.colMUP.Name = "colMUP";
            this.colMUP.OptionsColumn.AllowEdit = false;
            this.colMUP.OptionsColumn.AllowFocus = false;
            this.colMUP.OptionsColumn.AllowMove = false;
            this.colMUP.OptionsColumn.AllowSize = false;
            this.colMUP.OptionsColumn.FixedWidth = true;
            this.colMUP.OptionsColumn.ReadOnly = true;
            this.colMUP.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "MUP", "{0:N2}", 2)});
            this.colMUP.Visible = true;
            this.colMUP.VisibleIndex = 6;
            this.colMUP.Width = 50;
            // 
            // panelControl9
            // 
            this.panelControl9.Controls.Add(this.btnPrintCosting);
            this.panelControl9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl9.Location = new System.Drawing.Point(0, 382);
            this.panelControl9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl9.Name = "panelControl9";
            this.panelControl9.Size = new System.Drawing.Size(1078, 32);
            this.panelControl9.TabIndex = 2;
            // 
            // btnPrintCosting
            // 
            this.btnPrintCosting.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrintCosting.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintCosting.Image")));
            this.btnPrintCosting.Location = new System.Drawing.Point(1001, 2);
            this.btnPrintCosting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrintCosting.Name = "btnPrintCosting";
            this.btnPrintCosting.Size = new System.Drawing.Size(75, 28);
            this.btnPrintCosting.TabIndex = 55;
            this.btnPrintCosting.Text = "Print";
            // 
            // frmQuoteN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1082, 789);
            this.ControlBox = false;
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmQuoteN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quotation";
            this.Load += new System.EventHandler(this.frmQuoteN_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bbtnInventoryView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsQuoteHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVATNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtACCNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuoteDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuoteNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInclusive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVAT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExclusive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDisc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlScanLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsQuoteLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gVLineItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnDelete)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCostingList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCosting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
            this.panelControl9.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblClosed;
        private DevExpress.XtraEditors.LabelControl lblSaleType;
        private DevExpress.XtraEditors.SimpleButton btnCustomer;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit cmbWarehouse;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtVATNo;
        private DevExpress.XtraEditors.SimpleButton btnViewInvoice;
        private DevExpress.XtraEditors.SimpleButton btnViewJobCard;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtInvoiceNo;
        private DevExpress.XtraEditors.TextEdit txtJobNo;
        private DevExpress.XtraEditors.TextEdit txtACCNo;
        private DevExpress.XtraEditors.TextEdit txtQuoteDate;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtQuoteNo;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit txtUser;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.SimpleButton btnCreateInvoice;
        private DevExpress.XtraEditors.SimpleButton btnNewJobCard;
        private DevExpress.XtraEditors.SimpleButton btnTask;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnEmail;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private DevExpress.XtraEditors.MemoEdit txtNotes;
        private System.Windows.Forms.BindingSource bsQuoteHeader;
        private System.Windows.Forms.BindingSource bsQuoteLine;
        private DevExpress.XtraEditors.SimpleButton btnRejected;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gVLineItems;
        private DevExpress.XtraGrid.Columns.GridColumn colDelete;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnDelete;
        private DevExpress.XtraGrid.Columns.GridColumn colILineID;
        private DevExpress.XtraGrid.Columns.GridColumn colQuoteNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colPartNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnInventoryView;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscount;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscounted_Total;
        private DevExpress.XtraGrid.Columns.GridColumn colCostPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colLastReceivedCost;
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouse;
        private DevExpress.XtraGrid.Columns.GridColumn colTAX;
        private DevExpress.XtraEditors.TextEdit txtAddCode;
        private DevExpress.XtraEditors.TextEdit txtAdd4;
        private DevExpress.XtraEditors.TextEdit txtAdd3;
        private DevExpress.XtraEditors.TextEdit txtAdd2;
        private DevExpress.XtraEditors.TextEdit txtAdd1;
        private DevExpress.XtraEditors.TextEdit txtCustName;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.PanelControl pnlScanLine;
        private System.Windows.Forms.BindingSource bsCostingList;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraEditors.SimpleButton btnPrintCosting;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCosting;
        private DevExpress.XtraGrid.Columns.GridColumn colItemcode;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription1;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalSelling;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalCost;
        private DevExpress.XtraGrid.Columns.GridColumn colGP;
        private DevExpress.XtraGrid.Columns.GridColumn colGPP;
        private DevExpress.XtraGrid.Columns.GridColumn colMUP;
        private DevExpress.XtraEditors.TextEdit txtSubTotal;
        private DevExpress.XtraEditors.TextEdit txtDisc;
        private DevExpress.XtraEditors.TextEdit txtExclusive;
        private DevExpress.XtraEditors.TextEdit txtVAT;
        private DevExpress.XtraEditors.TextEdit txtInclusive;
        private DevExpress.XtraEditors.SimpleButton btnSupervisor;
        public DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraGrid.Columns.GridColumn colIsAlias;
        private DevExpress.XtraGrid.Columns.GridColumn colColour;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colAliasItemcode;
    }
}
