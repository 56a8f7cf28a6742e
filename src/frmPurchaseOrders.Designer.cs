using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace MiraLin
{
    partial class frmPurchaseOrders
    {
        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPurchaseOrders));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression3 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.colROQ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnChangeSupplier = new DevExpress.XtraEditors.SimpleButton();
            this.btnImportFromIBT = new DevExpress.XtraEditors.SimpleButton();
            this.lueDefWarehouse = new DevExpress.XtraEditors.LookUpEdit();
            this.bsOrderHeader = new System.Windows.Forms.BindingSource(this.components);
            this.bsWarehouses = new System.Windows.Forms.BindingSource(this.components);
            this.txtPODate = new DevExpress.XtraEditors.TextEdit();
            this.txtPONumber = new DevExpress.XtraEditors.TextEdit();
            this.chkCons = new DevExpress.XtraEditors.CheckEdit();
            this.lblJobNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtAddCode = new DevExpress.XtraEditors.TextEdit();
            this.picOverdue = new DevExpress.XtraEditors.PictureEdit();
            this.btnViewJobCard = new DevExpress.XtraEditors.SimpleButton();
            this.txtJobNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtAdd4 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.dtpExpectedDate = new DevExpress.XtraEditors.DateEdit();
            this.txtAdd3 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtAdd2 = new DevExpress.XtraEditors.TextEdit();
            this.txtIBTNumber = new DevExpress.XtraEditors.TextEdit();
            this.grpCurrency = new DevExpress.XtraEditors.PanelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.tgSwitchCurrency = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtExchRate = new DevExpress.XtraEditors.TextEdit();
            this.txtCurrency = new DevExpress.XtraEditors.TextEdit();
            this.txtAdd1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.btnSupplier = new DevExpress.XtraEditors.SimpleButton();
            this.txtSuppName = new DevExpress.XtraEditors.TextEdit();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnCloseOrder = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnTask = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.btnGRV = new DevExpress.XtraEditors.SimpleButton();
            this.btnEMail = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.flyoutPanel = new DevExpress.Utils.FlyoutPanel();
            this.rgOptions = new DevExpress.XtraEditors.RadioGroup();
            this.chkUpdateProductSupplier = new DevExpress.XtraEditors.CheckEdit();
            this.grpAmntDescr = new DevExpress.XtraEditors.PanelControl();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.grpAmountInt = new DevExpress.XtraEditors.PanelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit5 = new DevExpress.XtraEditors.TextEdit();
            this.txtDiscountPercInt = new DevExpress.XtraEditors.TextEdit();
            this.grpAmounts = new DevExpress.XtraEditors.PanelControl();
            this.txtDiscount = new DevExpress.XtraEditors.TextEdit();
            this.txtSubTotal = new DevExpress.XtraEditors.TextEdit();
            this.txtExclusive = new DevExpress.XtraEditors.TextEdit();
            this.txtVAT = new DevExpress.XtraEditors.TextEdit();
            this.txtInclusive = new DevExpress.XtraEditors.TextEdit();
            this.txtDiscountPerc = new DevExpress.XtraEditors.TextEdit();
            this.chkAdd2 = new DevExpress.XtraEditors.CheckEdit();
            this.chkPayOnPO = new DevExpress.XtraEditors.CheckEdit();
            this.txtCancelReason = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.meNotes = new DevExpress.XtraEditors.MemoEdit();
            this.txtCreatedBy = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bsOrderLine = new System.Windows.Forms.BindingSource(this.components);
            this.gridVLineItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDelete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnDlete = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colOLineID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPartNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnItemcode = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colColour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOnHandQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMovementQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWarehouse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGRVComplete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGRVQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInventoryType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBOQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBONumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTAX = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderHeader = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSTRatio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvDays = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOverStock = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.pnlScanLine = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.bsOrderLineBO = new System.Windows.Forms.BindingSource(this.components);
            this.gvBO = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOLBOID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderNumber1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPartNumber1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBOQty1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBONumber1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPONotified = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGRVNotified = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueDefWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrderHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWarehouses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPODate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPONumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCons.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOverdue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpExpectedDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpExpectedDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIBTNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCurrency)).BeginInit();
            this.grpCurrency.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tgSwitchCurrency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExchRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel)).BeginInit();
            this.flyoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUpdateProductSupplier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAmntDescr)).BeginInit();
            this.grpAmntDescr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpAmountInt)).BeginInit();
            this.grpAmountInt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscountPercInt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAmounts)).BeginInit();
            this.grpAmounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExclusive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVAT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInclusive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscountPerc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAdd2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPayOnPO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCancelReason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrderLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVLineItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnDlete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnItemcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlScanLine)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrderLineBO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBO)).BeginInit();
            this.SuspendLayout();
            // 
            // colROQ
            // 
            this.colROQ.Caption = "ROQ";
            this.colROQ.DisplayFormat.FormatString = "{0:0}";
            this.colROQ.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colROQ.FieldName = "ROQ";
            this.colROQ.Name = "colROQ";
            this.colROQ.OptionsColumn.AllowEdit = false;
            this.colROQ.OptionsColumn.AllowFocus = false;
            this.colROQ.OptionsColumn.AllowSize = false;
            this.colROQ.OptionsColumn.FixedWidth = true;
            this.colROQ.OptionsColumn.ReadOnly = true;
            this.colROQ.Visible = true;
            this.colROQ.VisibleIndex = 14;
            this.colROQ.Width = 40;
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = "Qty";
            this.colQuantity.DisplayFormat.FormatString = "{0:N2}";
            this.colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.OptionsColumn.AllowSize = false;
            this.colQuantity.OptionsColumn.FixedWidth = true;
            this.colQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", "{0:N2}")});
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 6;
            this.colQuantity.Width = 40;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnChangeSupplier);
            this.panelControl1.Controls.Add(this.btnImportFromIBT);
            this.panelControl1.Controls.Add(this.lueDefWarehouse);
            this.panelControl1.Controls.Add(this.txtPODate);
            this.panelControl1.Controls.Add(this.txtPONumber);
            this.panelControl1.Controls.Add(this.chkCons);
            this.panelControl1.Controls.Add(this.lblJobNumber);
            this.panelControl1.Controls.Add(this.txtAddCode);
            this.panelControl1.Controls.Add(this.picOverdue);
            this.panelControl1.Controls.Add(this.btnViewJobCard);
            this.panelControl1.Controls.Add(this.txtJobNumber);
            this.panelControl1.Controls.Add(this.txtAdd4);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.dtpExpectedDate);
            this.panelControl1.Controls.Add(this.txtAdd3);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.txtAdd2);
            this.panelControl1.Controls.Add(this.txtIBTNumber);
            this.panelControl1.Controls.Add(this.grpCurrency);
            this.panelControl1.Controls.Add(this.txtAdd1);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.btnSupplier);
            this.panelControl1.Controls.Add(this.txtSuppName);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1060, 153);
            this.panelControl1.TabIndex = 0;
            // 
            // btnChangeSupplier
            // 
            this.btnChangeSupplier.Location = new System.Drawing.Point(214, 49);
            this.btnChangeSupplier.Name = "btnChangeSupplier";
            this.btnChangeSupplier.Size = new System.Drawing.Size(33, 23);
            this.btnChangeSupplier.TabIndex = 67;
            this.btnChangeSupplier.Text = "...";
            this.btnChangeSupplier.ToolTip = "Change Supplier";
            this.btnChangeSupplier.Click += new System.EventHandler(btnChangeSupplier_Click);
            // 
            // btnImportFromIBT
            // 
            this.btnImportFromIBT.Image = ((System.Drawing.Image)(resources.GetObject("btnImportFromIBT.Image")));
            this.btnImportFromIBT.Location = new System.Drawing.Point(879, 118);
            this.btnImportFromIBT.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnImportFromIBT.Name = "btnImportFromIBT";
            this.btnImportFromIBT.Size = new System.Drawing.Size(135, 23);
            this.btnImportFromIBT.TabIndex = 57;
            this.btnImportFromIBT.Text = "Import from IBT";
            this.btnImportFromIBT.Click += new System.EventHandler(btnImportFromIBT_Click);
            // 
            // lueDefWarehouse
            // 
            this.lueDefWarehouse.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "WarehouseShortName", true));
            this.lueDefWarehouse.EditValue = "None";
            this.lueDefWarehouse.Location = new System.Drawing.Point(309, 114);
            this.lueDefWarehouse.Name = "lueDefWarehouse";
            this.lueDefWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueDefWarehouse.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("WarehouseShortName", "Warehouse")});
            this.lueDefWarehouse.Properties.DataSource = this.bsWarehouses;
            this.lueDefWarehouse.Properties.DisplayMember = "WarehouseShortName";
            this.lueDefWarehouse.Properties.ValueMember = "WarehouseShortName";
            this.lueDefWarehouse.Size = new System.Drawing.Size(177, 20);
            this.lueDefWarehouse.TabIndex = 56;
            // 
            // bsOrderHeader
            // 
            this.bsOrderHeader.DataSource = typeof(MelvinixDataLib.OrderHeader);
            // 
            // bsWarehouses
            // 
            this.bsWarehouses.DataSource = typeof(MelvinixDataLib.Users.WarehouseList);
            // 
            // txtPODate
            // 
            this.txtPODate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "OrderDate", true));
            this.txtPODate.Location = new System.Drawing.Point(879, 26);
            this.txtPODate.MaximumSize = new System.Drawing.Size(173, 20);
            this.txtPODate.Name = "txtPODate";
            this.txtPODate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtPODate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtPODate.Properties.ReadOnly = true;
            this.txtPODate.Size = new System.Drawing.Size(169, 20);
            this.txtPODate.TabIndex = 55;
            // 
            // txtPONumber
            // 
            this.txtPONumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "OrderNumber", true));
            this.txtPONumber.Location = new System.Drawing.Point(879, 4);
            this.txtPONumber.MaximumSize = new System.Drawing.Size(173, 20);
            this.txtPONumber.Name = "txtPONumber";
            this.txtPONumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtPONumber.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPONumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtPONumber.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtPONumber.Properties.ReadOnly = true;
            this.txtPONumber.Size = new System.Drawing.Size(169, 20);
            this.txtPONumber.TabIndex = 54;
            // 
            // chkCons
            // 
            this.chkCons.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "IsConsignment", true));
            this.chkCons.Location = new System.Drawing.Point(495, 115);
            this.chkCons.Name = "chkCons";
            this.chkCons.Properties.Caption = "Consignment Stock";
            this.chkCons.Size = new System.Drawing.Size(113, 19);
            this.chkCons.TabIndex = 51;
            // 
            // lblJobNumber
            // 
            this.lblJobNumber.Location = new System.Drawing.Point(805, 73);
            this.lblJobNumber.Name = "lblJobNumber";
            this.lblJobNumber.Size = new System.Drawing.Size(57, 13);
            this.lblJobNumber.TabIndex = 21;
            this.lblJobNumber.Text = "Job Number";
            // 
            // txtAddCode
            // 
            this.txtAddCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "AddressCode", true));
            this.txtAddCode.Location = new System.Drawing.Point(5, 114);
            this.txtAddCode.Name = "txtAddCode";
            this.txtAddCode.Size = new System.Drawing.Size(203, 20);
            this.txtAddCode.TabIndex = 5;
            // 
            // picOverdue
            // 
            this.picOverdue.EditValue = ((object)(resources.GetObject("picOverdue.EditValue")));
            this.picOverdue.Location = new System.Drawing.Point(1020, 52);
            this.picOverdue.Name = "picOverdue";
            this.picOverdue.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picOverdue.Properties.Appearance.Options.UseBackColor = true;
            this.picOverdue.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picOverdue.Properties.InitialImage = ((System.Drawing.Image)(resources.GetObject("picOverdue.Properties.InitialImage")));
            this.picOverdue.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picOverdue.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.picOverdue.Size = new System.Drawing.Size(28, 26);
            this.picOverdue.TabIndex = 1;
            // 
            // btnViewJobCard
            // 
            this.btnViewJobCard.Location = new System.Drawing.Point(985, 72);
            this.btnViewJobCard.Name = "btnViewJobCard";
            this.btnViewJobCard.Size = new System.Drawing.Size(29, 23);
            this.btnViewJobCard.TabIndex = 13;
            this.btnViewJobCard.Text = "...";
            this.btnViewJobCard.Click += new System.EventHandler(btnViewJobCard_Click);
            // 
            // txtJobNumber
            // 
            this.txtJobNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "Type", true));
            this.txtJobNumber.Location = new System.Drawing.Point(879, 70);
            this.txtJobNumber.Name = "txtJobNumber";
            this.txtJobNumber.Size = new System.Drawing.Size(100, 20);
            this.txtJobNumber.TabIndex = 20;
            // 
            // txtAdd4
            // 
            this.txtAdd4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "Address4", true));
            this.txtAdd4.Location = new System.Drawing.Point(5, 93);
            this.txtAdd4.Name = "txtAdd4";
            this.txtAdd4.Size = new System.Drawing.Size(203, 20);
            this.txtAdd4.TabIndex = 4;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(791, 50);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(71, 13);
            this.labelControl4.TabIndex = 19;
            this.labelControl4.Text = "Expected Date";
            // 
            // dtpExpectedDate
            // 
            this.dtpExpectedDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "EDDate", true));
            this.dtpExpectedDate.EditValue = null;
            this.dtpExpectedDate.Location = new System.Drawing.Point(879, 47);
            this.dtpExpectedDate.Name = "dtpExpectedDate";
            this.dtpExpectedDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpExpectedDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpExpectedDate.Size = new System.Drawing.Size(135, 20);
            this.dtpExpectedDate.TabIndex = 18;
            // 
            // txtAdd3
            // 
            this.txtAdd3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "Address3", true));
            this.txtAdd3.Location = new System.Drawing.Point(5, 72);
            this.txtAdd3.Name = "txtAdd3";
            this.txtAdd3.Size = new System.Drawing.Size(203, 20);
            this.txtAdd3.TabIndex = 3;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(801, 96);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(59, 13);
            this.labelControl7.TabIndex = 17;
            this.labelControl7.Text = " IBT Number";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(250, 117);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(55, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Warehouse";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(808, 29);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(54, 13);
            this.labelControl6.TabIndex = 16;
            this.labelControl6.Text = "Order Date";
            // 
            // txtAdd2
            // 
            this.txtAdd2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "Address2", true));
            this.txtAdd2.Location = new System.Drawing.Point(5, 51);
            this.txtAdd2.Name = "txtAdd2";
            this.txtAdd2.Size = new System.Drawing.Size(203, 20);
            this.txtAdd2.TabIndex = 2;
            // 
            // txtIBTNumber
            // 
            this.txtIBTNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "StockList", true));
            this.txtIBTNumber.Location = new System.Drawing.Point(879, 94);
            this.txtIBTNumber.Name = "txtIBTNumber";
            this.txtIBTNumber.Size = new System.Drawing.Size(100, 20);
            this.txtIBTNumber.TabIndex = 13;
            // 
            // grpCurrency
            // 
            this.grpCurrency.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpCurrency.Controls.Add(this.labelControl8);
            this.grpCurrency.Controls.Add(this.tgSwitchCurrency);
            this.grpCurrency.Controls.Add(this.labelControl2);
            this.grpCurrency.Controls.Add(this.labelControl1);
            this.grpCurrency.Controls.Add(this.txtExchRate);
            this.grpCurrency.Controls.Add(this.txtCurrency);
            this.grpCurrency.Location = new System.Drawing.Point(309, 14);
            this.grpCurrency.Name = "grpCurrency";
            this.grpCurrency.Size = new System.Drawing.Size(177, 80);
            this.grpCurrency.TabIndex = 4;
            this.grpCurrency.Visible = false;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(6, 59);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(81, 13);
            this.labelControl8.TabIndex = 53;
            this.labelControl8.Text = "Display Currency";
            // 
            // tgSwitchCurrency
            // 
            this.tgSwitchCurrency.Location = new System.Drawing.Point(90, 53);
            this.tgSwitchCurrency.Name = "tgSwitchCurrency";
            this.tgSwitchCurrency.Properties.OffText = "R";
            this.tgSwitchCurrency.Properties.OnText = "R";
            this.tgSwitchCurrency.Size = new System.Drawing.Size(81, 24);
            this.tgSwitchCurrency.TabIndex = 52;
            this.tgSwitchCurrency.Toggled += new System.EventHandler(tgSwitchCurrency_Toggled);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(79, 8);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(44, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Currency";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(10, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(113, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Current Exchange Rate";
            // 
            // txtExchRate
            // 
            this.txtExchRate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsOrderHeader, "ExchRate", true));
            this.txtExchRate.EditValue = "1.00";
            this.txtExchRate.Location = new System.Drawing.Point(129, 31);
            this.txtExchRate.Name = "txtExchRate";
            this.txtExchRate.Size = new System.Drawing.Size(42, 20);
            this.txtExchRate.TabIndex = 1;
            this.txtExchRate.KeyDown += new System.Windows.Forms.KeyEventHandler(txtExchRate_KeyDown);
            // 
            // txtCurrency
            // 
            this.txtCurrency.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "SCurrency", true));
            this.txtCurrency.Location = new System.Drawing.Point(129, 5);
            this.txtCurrency.Name = "txtCurrency";
            this.txtCurrency.Size = new System.Drawing.Size(42, 20);
            this.txtCurrency.TabIndex = 0;
            // 
            // txtAdd1
            // 
            this.txtAdd1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "Address1", true));
            this.txtAdd1.Location = new System.Drawing.Point(5, 30);
            this.txtAdd1.Name = "txtAdd1";
            this.txtAdd1.Size = new System.Drawing.Size(203, 20);
            this.txtAdd1.TabIndex = 1;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(794, 8);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(68, 13);
            this.labelControl5.TabIndex = 11;
            this.labelControl5.Text = "Order Number";
            // 
            // btnSupplier
            // 
            this.btnSupplier.Location = new System.Drawing.Point(214, 7);
            this.btnSupplier.Name = "btnSupplier";
            this.btnSupplier.Size = new System.Drawing.Size(33, 23);
            this.btnSupplier.TabIndex = 3;
            this.btnSupplier.Text = "...";
            this.btnSupplier.Click += new System.EventHandler(btnSupplier_Click);
            // 
            // txtSuppName
            // 
            this.txtSuppName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "SupplierName", true));
            this.txtSuppName.Location = new System.Drawing.Point(5, 9);
            this.txtSuppName.Name = "txtSuppName";
            this.txtSuppName.Size = new System.Drawing.Size(203, 20);
            this.txtSuppName.TabIndex = 0;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.btnCloseOrder);
            this.panelControl3.Controls.Add(this.btnCancel);
            this.panelControl3.Controls.Add(this.btnTask);
            this.panelControl3.Controls.Add(this.btnConfirm);
            this.panelControl3.Controls.Add(this.btnGRV);
            this.panelControl3.Controls.Add(this.btnEMail);
            this.panelControl3.Controls.Add(this.btnPreview);
            this.panelControl3.Controls.Add(this.btnPrint);
            this.panelControl3.Controls.Add(this.btnClose);
            this.panelControl3.Controls.Add(this.btnUpdate);
            this.panelControl3.Controls.Add(this.btnSave);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(0, 612);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1060, 29);
            this.panelControl3.TabIndex = 1;
            // 
            // btnCloseOrder
            // 
            this.btnCloseOrder.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCloseOrder.Image = ((System.Drawing.Image)(resources.GetObject("btnCloseOrder.Image")));
            this.btnCloseOrder.Location = new System.Drawing.Point(227, 2);
            this.btnCloseOrder.Name = "btnCloseOrder";
            this.btnCloseOrder.Size = new System.Drawing.Size(93, 25);
            this.btnCloseOrder.TabIndex = 5;
            this.btnCloseOrder.Text = "Close Order";
            this.btnCloseOrder.Visible = false;
            this.btnCloseOrder.Click += new System.EventHandler(btnCloseOrder_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(158, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(69, 25);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // btnTask
            // 
            this.btnTask.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnTask.Image = ((System.Drawing.Image)(resources.GetObject("btnTask.Image")));
            this.btnTask.Location = new System.Drawing.Point(77, 2);
            this.btnTask.Name = "btnTask";
            this.btnTask.Size = new System.Drawing.Size(81, 25);
            this.btnTask.TabIndex = 62;
            this.btnTask.Text = "New Task";
            this.btnTask.Click += new System.EventHandler(btnTask_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnConfirm.Image = ((System.Drawing.Image)(resources.GetObject("btnConfirm.Image")));
            this.btnConfirm.Location = new System.Drawing.Point(556, 2);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(70, 25);
            this.btnConfirm.TabIndex = 8;
            this.btnConfirm.Text = "Confirm";
            this.btnConfirm.Visible = false;
            this.btnConfirm.Click += new System.EventHandler(btnConfirm_Click);
            // 
            // btnGRV
            // 
            this.btnGRV.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnGRV.Image = ((System.Drawing.Image)(resources.GetObject("btnGRV.Image")));
            this.btnGRV.Location = new System.Drawing.Point(626, 2);
            this.btnGRV.Name = "btnGRV";
            this.btnGRV.Size = new System.Drawing.Size(91, 25);
            this.btnGRV.TabIndex = 7;
            this.btnGRV.Text = "Create GRV";
            this.btnGRV.Visible = false;
            this.btnGRV.Click += new System.EventHandler(btnGRV_Click);
            // 
            // btnEMail
            // 
            this.btnEMail.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEMail.Image = ((System.Drawing.Image)(resources.GetObject("btnEMail.Image")));
            this.btnEMail.Location = new System.Drawing.Point(717, 2);
            this.btnEMail.Name = "btnEMail";
            this.btnEMail.Size = new System.Drawing.Size(73, 25);
            this.btnEMail.TabIndex = 6;
            this.btnEMail.Text = "e-Mail";
            this.btnEMail.Visible = false;
            this.btnEMail.Click += new System.EventHandler(btnEMail_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(790, 2);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(73, 25);
            this.btnPreview.TabIndex = 3;
            this.btnPreview.Text = "Preview";
            this.btnPreview.Visible = false;
            this.btnPreview.Click += new System.EventHandler(btnPreview_Click);
            this.btnPreview.MouseEnter += new System.EventHandler(btnPreview_MouseEnter);
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(863, 2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(62, 25);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "Print";
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(btnPrint_Click);
            this.btnPrint.MouseEnter += new System.EventHandler(btnPrint_MouseEnter);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(2, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
            this.btnUpdate.Location = new System.Drawing.Point(925, 2);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(71, 25);
            this.btnUpdate.TabIndex = 61;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(btnUpdate_Click);
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(996, 2);
            this.btnSave.Enabled = false;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(62, 25);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(btnSave_Click);
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.flyoutPanel);
            this.panelControl4.Controls.Add(this.chkUpdateProductSupplier);
            this.panelControl4.Controls.Add(this.grpAmntDescr);
            this.panelControl4.Controls.Add(this.grpAmountInt);
            this.panelControl4.Controls.Add(this.grpAmounts);
            this.panelControl4.Controls.Add(this.chkAdd2);
            this.panelControl4.Controls.Add(this.chkPayOnPO);
            this.panelControl4.Controls.Add(this.txtCancelReason);
            this.panelControl4.Controls.Add(this.labelControl10);
            this.panelControl4.Controls.Add(this.meNotes);
            this.panelControl4.Controls.Add(this.txtCreatedBy);
            this.panelControl4.Controls.Add(this.labelControl12);
            this.panelControl4.Controls.Add(this.labelControl18);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Location = new System.Drawing.Point(0, 468);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1060, 144);
            this.panelControl4.TabIndex = 2;
            // 
            // flyoutPanel
            // 
            this.flyoutPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flyoutPanel.Controls.Add(this.rgOptions);
            this.flyoutPanel.Location = new System.Drawing.Point(664, 35);
            this.flyoutPanel.Name = "flyoutPanel";
            this.flyoutPanel.Options.CloseOnOuterClick = true;
            this.flyoutPanel.OptionsBeakPanel.BeakLocation = DevExpress.Utils.BeakPanelBeakLocation.Top;
            this.flyoutPanel.OptionsButtonPanel.ButtonPanelHeight = 36;
            toolTipItem1.Text = "Exit";
            superToolTip1.Items.Add(toolTipItem1);
            this.flyoutPanel.OptionsButtonPanel.Buttons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.Utils.PeekFormButton("Button", ((System.Drawing.Image)(resources.GetObject("flyoutPanel.OptionsButtonPanel.Buttons"))), -1, DevExpress.XtraEditors.ButtonPanel.ImageLocation.Default, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Exit", false, -1, true, superToolTip1, true, false, true, null, "Exit", -1, false)});
            this.flyoutPanel.Size = new System.Drawing.Size(123, 33);
            this.flyoutPanel.TabIndex = 63;
            // 
            // rgOptions
            // 
            this.rgOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgOptions.Location = new System.Drawing.Point(0, 0);
            this.rgOptions.Name = "rgOptions";
            this.rgOptions.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Default"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "By GTB")});
            this.rgOptions.Size = new System.Drawing.Size(121, 31);
            this.rgOptions.TabIndex = 0;
            this.rgOptions.SelectedIndexChanged += new System.EventHandler(rgOptions_SelectedIndexChanged);
            // 
            // chkUpdateProductSupplier
            // 
            this.chkUpdateProductSupplier.Dock = System.Windows.Forms.DockStyle.Right;
            this.chkUpdateProductSupplier.EditValue = true;
            this.chkUpdateProductSupplier.Location = new System.Drawing.Point(664, 2);
            this.chkUpdateProductSupplier.Name = "chkUpdateProductSupplier";
            this.chkUpdateProductSupplier.Properties.Appearance.BackColor = System.Drawing.Color.MistyRose;
            this.chkUpdateProductSupplier.Properties.Appearance.Options.UseBackColor = true;
            this.chkUpdateProductSupplier.Properties.Caption = "Update Product Supplier";
            this.chkUpdateProductSupplier.Size = new System.Drawing.Size(143, 19);
            this.chkUpdateProductSupplier.TabIndex = 61;
            this.chkUpdateProductSupplier.CheckedChanged += new System.EventHandler(chkUpdateProductSupplier_CheckedChanged);
            // 
            // grpAmntDescr
            // 
            this.grpAmntDescr.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpAmntDescr.Controls.Add(this.labelControl26);
            this.grpAmntDescr.Controls.Add(this.labelControl27);
            this.grpAmntDescr.Controls.Add(this.labelControl28);
            this.grpAmntDescr.Controls.Add(this.labelControl29);
            this.grpAmntDescr.Controls.Add(this.labelControl30);
            this.grpAmntDescr.Controls.Add(this.labelControl31);
            this.grpAmntDescr.Dock = System.Windows.Forms.DockStyle.Right;
            this.grpAmntDescr.Location = new System.Drawing.Point(807, 2);
            this.grpAmntDescr.Name = "grpAmntDescr";
            this.grpAmntDescr.Size = new System.Drawing.Size(85, 140);
            this.grpAmntDescr.TabIndex = 55;
            // 
            // labelControl26
            // 
            this.labelControl26.Location = new System.Drawing.Point(29, 5);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(45, 13);
            this.labelControl26.TabIndex = 41;
            this.labelControl26.Text = "Sub Total";
            // 
            // labelControl27
            // 
            this.labelControl27.Location = new System.Drawing.Point(30, 68);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(44, 13);
            this.labelControl27.TabIndex = 42;
            this.labelControl27.Text = "Exclusive";
            // 
            // labelControl28
            // 
            this.labelControl28.Location = new System.Drawing.Point(19, 26);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(55, 13);
            this.labelControl28.TabIndex = 43;
            this.labelControl28.Text = "Discount %";
            // 
            // labelControl29
            // 
            this.labelControl29.Location = new System.Drawing.Point(55, 89);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(19, 13);
            this.labelControl29.TabIndex = 44;
            this.labelControl29.Text = "VAT";
            // 
            // labelControl30
            // 
            this.labelControl30.Location = new System.Drawing.Point(10, 110);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(68, 13);
            this.labelControl30.TabIndex = 47;
            this.labelControl30.Text = "Order Amount";
            // 
            // labelControl31
            // 
            this.labelControl31.Location = new System.Drawing.Point(33, 47);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new System.Drawing.Size(41, 13);
            this.labelControl31.TabIndex = 45;
            this.labelControl31.Text = "Discount";
            // 
            // grpAmountInt
            // 
            this.grpAmountInt.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpAmountInt.Controls.Add(this.textEdit1);
            this.grpAmountInt.Controls.Add(this.textEdit2);
            this.grpAmountInt.Controls.Add(this.textEdit3);
            this.grpAmountInt.Controls.Add(this.textEdit4);
            this.grpAmountInt.Controls.Add(this.textEdit5);
            this.grpAmountInt.Controls.Add(this.txtDiscountPercInt);
            this.grpAmountInt.Dock = System.Windows.Forms.DockStyle.Right;
            this.grpAmountInt.Location = new System.Drawing.Point(892, 2);
            this.grpAmountInt.Name = "grpAmountInt";
            this.grpAmountInt.Size = new System.Drawing.Size(83, 140);
            this.grpAmountInt.TabIndex = 54;
            this.grpAmountInt.Visible = false;
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "InternationalDiscount", true));
            this.textEdit1.EditValue = "0.00";
            this.textEdit1.Location = new System.Drawing.Point(3, 46);
            this.textEdit1.Margin = new System.Windows.Forms.Padding(1);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.AllowFocused = false;
            this.textEdit1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textEdit1.Properties.Appearance.Options.UseFont = true;
            this.textEdit1.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit1.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit1.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textEdit1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit1.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.textEdit1.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit1.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit1.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.Size = new System.Drawing.Size(76, 20);
            this.textEdit1.TabIndex = 65;
            // 
            // textEdit2
            // 
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "IntSubTotal", true));
            this.textEdit2.EditValue = "0.00";
            this.textEdit2.Location = new System.Drawing.Point(3, 4);
            this.textEdit2.Margin = new System.Windows.Forms.Padding(1);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.AllowFocused = false;
            this.textEdit2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textEdit2.Properties.Appearance.Options.UseFont = true;
            this.textEdit2.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit2.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit2.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textEdit2.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit2.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.textEdit2.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit2.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit2.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit2.Properties.ReadOnly = true;
            this.textEdit2.Size = new System.Drawing.Size(76, 20);
            this.textEdit2.TabIndex = 60;
            // 
            // textEdit3
            // 
            this.textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "IntExclusive", true));
            this.textEdit3.EditValue = "0.00";
            this.textEdit3.Location = new System.Drawing.Point(3, 67);
            this.textEdit3.Margin = new System.Windows.Forms.Padding(1);
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Properties.AllowFocused = false;
            this.textEdit3.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textEdit3.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textEdit3.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit3.Properties.Appearance.Options.UseFont = true;
            this.textEdit3.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit3.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit3.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textEdit3.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit3.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.textEdit3.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit3.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit3.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit3.Properties.ReadOnly = true;
            this.textEdit3.Size = new System.Drawing.Size(76, 20);
            this.textEdit3.TabIndex = 64;
            // 
            // textEdit4
            // 
            this.textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "IntVAT", true));
            this.textEdit4.EditValue = "0.00";
            this.textEdit4.Location = new System.Drawing.Point(3, 88);
            this.textEdit4.Margin = new System.Windows.Forms.Padding(1);
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Properties.AllowFocused = false;
            this.textEdit4.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textEdit4.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textEdit4.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit4.Properties.Appearance.Options.UseFont = true;
            this.textEdit4.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit4.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit4.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textEdit4.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit4.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.textEdit4.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit4.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit4.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit4.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit4.Properties.ReadOnly = true;
            this.textEdit4.Size = new System.Drawing.Size(76, 20);
            this.textEdit4.TabIndex = 63;
            // 
            // textEdit5
            // 
            this.textEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "IntInclusive", true));
            this.textEdit5.EditValue = "0.00";
            this.textEdit5.Location = new System.Drawing.Point(3, 109);
            this.textEdit5.Margin = new System.Windows.Forms.Padding(1);
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.Properties.AllowFocused = false;
            this.textEdit5.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textEdit5.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textEdit5.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit5.Properties.Appearance.Options.UseFont = true;
            this.textEdit5.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit5.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit5.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit5.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textEdit5.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit5.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.textEdit5.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit5.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit5.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit5.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit5.Properties.ReadOnly = true;
            this.textEdit5.Size = new System.Drawing.Size(76, 20);
            this.textEdit5.TabIndex = 62;
            // 
            // txtDiscountPercInt
            // 
            this.txtDiscountPercInt.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "DiscountPerc", true));
            this.txtDiscountPercInt.EditValue = "0.00";
            this.txtDiscountPercInt.Location = new System.Drawing.Point(3, 25);
            this.txtDiscountPercInt.Margin = new System.Windows.Forms.Padding(1);
            this.txtDiscountPercInt.Name = "txtDiscountPercInt";
            this.txtDiscountPercInt.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtDiscountPercInt.Properties.Appearance.Options.UseFont = true;
            this.txtDiscountPercInt.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDiscountPercInt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDiscountPercInt.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtDiscountPercInt.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtDiscountPercInt.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtDiscountPercInt.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtDiscountPercInt.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtDiscountPercInt.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDiscountPercInt.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtDiscountPercInt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDiscountPercInt.Size = new System.Drawing.Size(76, 20);
            this.txtDiscountPercInt.TabIndex = 61;
            this.txtDiscountPercInt.KeyDown += new System.Windows.Forms.KeyEventHandler(txtDiscountPercInt_KeyDown);
            // 
            // grpAmounts
            // 
            this.grpAmounts.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpAmounts.Controls.Add(this.txtDiscount);
            this.grpAmounts.Controls.Add(this.txtSubTotal);
            this.grpAmounts.Controls.Add(this.txtExclusive);
            this.grpAmounts.Controls.Add(this.txtVAT);
            this.grpAmounts.Controls.Add(this.txtInclusive);
            this.grpAmounts.Controls.Add(this.txtDiscountPerc);
            this.grpAmounts.Dock = System.Windows.Forms.DockStyle.Right;
            this.grpAmounts.Location = new System.Drawing.Point(975, 2);
            this.grpAmounts.Name = "grpAmounts";
            this.grpAmounts.Size = new System.Drawing.Size(83, 140);
            this.grpAmounts.TabIndex = 53;
            // 
            // txtDiscount
            // 
            this.txtDiscount.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "Discount", true));
            this.txtDiscount.EditValue = "0.00";
            this.txtDiscount.Location = new System.Drawing.Point(3, 46);
            this.txtDiscount.Margin = new System.Windows.Forms.Padding(1);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Properties.AllowFocused = false;
            this.txtDiscount.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtDiscount.Properties.Appearance.Options.UseFont = true;
            this.txtDiscount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDiscount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDiscount.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtDiscount.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtDiscount.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtDiscount.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtDiscount.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtDiscount.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDiscount.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtDiscount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDiscount.Properties.ReadOnly = true;
            this.txtDiscount.Size = new System.Drawing.Size(76, 20);
            this.txtDiscount.TabIndex = 65;
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "SubTotal", true));
            this.txtSubTotal.EditValue = "0.00";
            this.txtSubTotal.Location = new System.Drawing.Point(3, 4);
            this.txtSubTotal.Margin = new System.Windows.Forms.Padding(1);
            this.txtSubTotal.Name = "txtSubTotal";
            this.txtSubTotal.Properties.AllowFocused = false;
            this.txtSubTotal.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtSubTotal.Properties.Appearance.Options.UseFont = true;
            this.txtSubTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSubTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSubTotal.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSubTotal.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtSubTotal.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSubTotal.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtSubTotal.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtSubTotal.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSubTotal.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtSubTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSubTotal.Properties.ReadOnly = true;
            this.txtSubTotal.Size = new System.Drawing.Size(76, 20);
            this.txtSubTotal.TabIndex = 60;
            // 
            // txtExclusive
            // 
            this.txtExclusive.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "Exclusive", true));
            this.txtExclusive.EditValue = "0.00";
            this.txtExclusive.Location = new System.Drawing.Point(3, 67);
            this.txtExclusive.Margin = new System.Windows.Forms.Padding(1);
            this.txtExclusive.Name = "txtExclusive";
            this.txtExclusive.Properties.AllowFocused = false;
            this.txtExclusive.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtExclusive.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtExclusive.Properties.Appearance.Options.UseBackColor = true;
            this.txtExclusive.Properties.Appearance.Options.UseFont = true;
            this.txtExclusive.Properties.Appearance.Options.UseTextOptions = true;
            this.txtExclusive.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtExclusive.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtExclusive.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtExclusive.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtExclusive.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtExclusive.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtExclusive.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtExclusive.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtExclusive.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtExclusive.Properties.ReadOnly = true;
            this.txtExclusive.Size = new System.Drawing.Size(76, 20);
            this.txtExclusive.TabIndex = 64;
            // 
            // txtVAT
            // 
            this.txtVAT.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "VAT", true));
            this.txtVAT.EditValue = "0.00";
            this.txtVAT.Location = new System.Drawing.Point(3, 88);
            this.txtVAT.Margin = new System.Windows.Forms.Padding(1);
            this.txtVAT.Name = "txtVAT";
            this.txtVAT.Properties.AllowFocused = false;
            this.txtVAT.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtVAT.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtVAT.Properties.Appearance.Options.UseBackColor = true;
            this.txtVAT.Properties.Appearance.Options.UseFont = true;
            this.txtVAT.Properties.Appearance.Options.UseTextOptions = true;
            this.txtVAT.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtVAT.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtVAT.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtVAT.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtVAT.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtVAT.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtVAT.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtVAT.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtVAT.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtVAT.Properties.ReadOnly = true;
            this.txtVAT.Size = new System.Drawing.Size(76, 20);
            this.txtVAT.TabIndex = 63;
            // 
            // txtInclusive
            // 
            this.txtInclusive.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "Inclusive", true));
            this.txtInclusive.EditValue = "0.00";
            this.txtInclusive.Location = new System.Drawing.Point(3, 109);
            this.txtInclusive.Margin = new System.Windows.Forms.Padding(1);
            this.txtInclusive.Name = "txtInclusive";
            this.txtInclusive.Properties.AllowFocused = false;
            this.txtInclusive.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtInclusive.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtInclusive.Properties.Appearance.Options.UseBackColor = true;
            this.txtInclusive.Properties.Appearance.Options.UseFont = true;
            this.txtInclusive.Properties.Appearance.Options.UseTextOptions = true;
            this.txtInclusive.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtInclusive.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtInclusive.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtInclusive.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtInclusive.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtInclusive.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtInclusive.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtInclusive.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtInclusive.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtInclusive.Properties.ReadOnly = true;
            this.txtInclusive.Size = new System.Drawing.Size(76, 20);
            this.txtInclusive.TabIndex = 62;
            // 
            // txtDiscountPerc
            // 
            this.txtDiscountPerc.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "DiscountPerc", true));
            this.txtDiscountPerc.EditValue = "0.00";
            this.txtDiscountPerc.Location = new System.Drawing.Point(3, 25);
            this.txtDiscountPerc.Margin = new System.Windows.Forms.Padding(1);
            this.txtDiscountPerc.Name = "txtDiscountPerc";
            this.txtDiscountPerc.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtDiscountPerc.Properties.Appearance.Options.UseFont = true;
            this.txtDiscountPerc.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDiscountPerc.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDiscountPerc.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtDiscountPerc.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtDiscountPerc.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtDiscountPerc.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtDiscountPerc.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtDiscountPerc.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDiscountPerc.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtDiscountPerc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDiscountPerc.Size = new System.Drawing.Size(76, 20);
            this.txtDiscountPerc.TabIndex = 61;
            this.txtDiscountPerc.KeyDown += new System.Windows.Forms.KeyEventHandler(txtDiscountPerc_KeyDown);
            // 
            // chkAdd2
            // 
            this.chkAdd2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "UseAddr2", true));
            this.chkAdd2.Location = new System.Drawing.Point(495, 57);
            this.chkAdd2.Name = "chkAdd2";
            this.chkAdd2.Properties.Caption = "Use Address 2";
            this.chkAdd2.Size = new System.Drawing.Size(100, 19);
            this.chkAdd2.TabIndex = 52;
            // 
            // chkPayOnPO
            // 
            this.chkPayOnPO.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "PPO", true));
            this.chkPayOnPO.Location = new System.Drawing.Point(495, 21);
            this.chkPayOnPO.Name = "chkPayOnPO";
            this.chkPayOnPO.Properties.Caption = "Pay on Purchase Order";
            this.chkPayOnPO.Size = new System.Drawing.Size(135, 19);
            this.chkPayOnPO.TabIndex = 50;
            // 
            // txtCancelReason
            // 
            this.txtCancelReason.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "CancelReason", true));
            this.txtCancelReason.Location = new System.Drawing.Point(86, 119);
            this.txtCancelReason.Name = "txtCancelReason";
            this.txtCancelReason.Size = new System.Drawing.Size(397, 20);
            this.txtCancelReason.TabIndex = 48;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(5, 122);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(75, 13);
            this.labelControl10.TabIndex = 47;
            this.labelControl10.Text = "Cancel Reason:";
            // 
            // meNotes
            // 
            this.meNotes.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "Notes", true));
            this.meNotes.Location = new System.Drawing.Point(5, 22);
            this.meNotes.Name = "meNotes";
            this.meNotes.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.meNotes.Size = new System.Drawing.Size(478, 67);
            this.meNotes.TabIndex = 46;
            // 
            // txtCreatedBy
            // 
            this.txtCreatedBy.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOrderHeader, "User", true));
            this.txtCreatedBy.Location = new System.Drawing.Point(86, 94);
            this.txtCreatedBy.Name = "txtCreatedBy";
            this.txtCreatedBy.Size = new System.Drawing.Size(98, 20);
            this.txtCreatedBy.TabIndex = 45;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(22, 97);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(58, 13);
            this.labelControl12.TabIndex = 44;
            this.labelControl12.Text = "Created by:";
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(12, 7);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(32, 13);
            this.labelControl18.TabIndex = 43;
            this.labelControl18.Text = "Notes:";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 153);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(1060, 315);
            this.xtraTabControl1.TabIndex = 3;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControl1);
            this.xtraTabPage1.Controls.Add(this.panelControl5);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1056, 291);
            this.xtraTabPage1.Text = "Line Items";
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsOrderLine;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridVLineItems;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnDlete,
            this.bbtnItemcode});
            this.gridControl1.Size = new System.Drawing.Size(1056, 256);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridVLineItems});
            // 
            // bsOrderLine
            // 
            this.bsOrderLine.DataSource = typeof(MelvinixDataLib.OrderLine);
            // 
            // gridVLineItems
            // 
            this.gridVLineItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDelete,
            this.colOLineID,
            this.colOrderNumber,
            this.colPartNumber,
            this.colColour,
            this.colSize,
            this.colDescription,
            this.colOnHandQty,
            this.colQuantity,
            this.colPrice,
            this.colIntPrice,
            this.colTotal,
            this.colIntTotal,
            this.colMovementQty,
            this.colWarehouse,
            this.colGRVComplete,
            this.colGRVQty,
            this.colInventoryType,
            this.colBOQty,
            this.colBONumber,
            this.colTAX,
            this.colOrderHeader,
            this.colIsAlias,
            this.colSTRatio,
            this.colInvDays,
            this.colOverStock,
            this.colROQ});
            gridFormatRule1.ApplyToRow = true;
            gridFormatRule1.Column = this.colROQ;
            gridFormatRule1.Name = "Order";
            formatConditionRuleExpression1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            formatConditionRuleExpression1.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression1.Expression = "[ROQ] >= [Quantity]";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.ApplyToRow = true;
            gridFormatRule2.Column = this.colQuantity;
            gridFormatRule2.Name = "NotOrder";
            formatConditionRuleExpression2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            formatConditionRuleExpression2.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression2.Expression = "[Quantity] > [ROQ]";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            gridFormatRule3.ApplyToRow = true;
            gridFormatRule3.Column = this.colROQ;
            gridFormatRule3.Name = "NotOnHand";
            formatConditionRuleExpression3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            formatConditionRuleExpression3.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression3.Expression = "[OnHandQty] = 0 And [ROQ] = 0";
            gridFormatRule3.Rule = formatConditionRuleExpression3;
            this.gridVLineItems.FormatRules.Add(gridFormatRule1);
            this.gridVLineItems.FormatRules.Add(gridFormatRule2);
            this.gridVLineItems.FormatRules.Add(gridFormatRule3);
            this.gridVLineItems.GridControl = this.gridControl1;
            this.gridVLineItems.Name = "gridVLineItems";
            this.gridVLineItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridVLineItems.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridVLineItems.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gridVLineItems.OptionsView.EnableAppearanceEvenRow = true;
            this.gridVLineItems.OptionsView.EnableAppearanceOddRow = true;
            this.gridVLineItems.OptionsView.ShowFooter = true;
            this.gridVLineItems.OptionsView.ShowGroupPanel = false;
            this.gridVLineItems.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(gridVLineItems_RowClick);
            this.gridVLineItems.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(gridVLineItems_RowCellClick);
            this.gridVLineItems.ShowingEditor += new System.ComponentModel.CancelEventHandler(gridVLineItems_ShowingEditor);
            this.gridVLineItems.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridVLineItems_FocusedRowChanged);
            this.gridVLineItems.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridVLineItems_CellValueChanged);
            // 
            // colDelete
            // 
            this.colDelete.ColumnEdit = this.bbtnDlete;
            this.colDelete.FieldName = "colDelete";
            this.colDelete.Name = "colDelete";
            this.colDelete.OptionsColumn.AllowSize = false;
            this.colDelete.OptionsColumn.FixedWidth = true;
            this.colDelete.OptionsColumn.ShowCaption = false;
            this.colDelete.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colDelete.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colDelete.Visible = true;
            this.colDelete.VisibleIndex = 0;
            this.colDelete.Width = 28;
            // 
            // bbtnDlete
            // 
            this.bbtnDlete.AutoHeight = false;
            this.bbtnDlete.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("bbtnDlete.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.bbtnDlete.Name = "bbtnDlete";
            this.bbtnDlete.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(bbtnDlete_ButtonClick);
            // 
            // colOLineID
            // 
            this.colOLineID.FieldName = "OLineID";
            this.colOLineID.Name = "colOLineID";
            // 
            // colOrderNumber
            // 
            this.colOrderNumber.FieldName = "OrderNumber";
            this.colOrderNumber.Name = "colOrderNumber";
            // 
            // colPartNumber
            // 
            this.colPartNumber.Caption = "Item Code";
            this.colPartNumber.ColumnEdit = this.bbtnItemcode;
            this.colPartNumber.FieldName = "PartNumber";
            this.colPartNumber.Name = "colPartNumber";
            this.colPartNumber.OptionsColumn.AllowSize = false;
            this.colPartNumber.OptionsColumn.FixedWidth = true;
            this.colPartNumber.OptionsColumn.ReadOnly = true;
            this.colPartNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colPartNumber.Visible = true;
            this.colPartNumber.VisibleIndex = 1;
            this.colPartNumber.Width = 140;
            // 
            // bbtnItemcode
            // 
            this.bbtnItemcode.AutoHeight = false;
            this.bbtnItemcode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.bbtnItemcode.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bbtnItemcode.Name = "bbtnItemcode";
            this.bbtnItemcode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(bbtnItemcode_ButtonClick);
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
            this.colColour.Visible = true;
            this.colColour.VisibleIndex = 2;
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
            this.colSize.Visible = true;
            this.colSize.VisibleIndex = 3;
            this.colSize.Width = 65;
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 4;
            this.colDescription.Width = 169;
            // 
            // colOnHandQty
            // 
            this.colOnHandQty.Caption = "OH";
            this.colOnHandQty.DisplayFormat.FormatString = "{0:0}";
            this.colOnHandQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOnHandQty.FieldName = "OnHandQty";
            this.colOnHandQty.Name = "colOnHandQty";
            this.colOnHandQty.OptionsColumn.AllowEdit = false;
            this.colOnHandQty.OptionsColumn.AllowFocus = false;
            this.colOnHandQty.OptionsColumn.AllowSize = false;
            this.colOnHandQty.OptionsColumn.FixedWidth = true;
            this.colOnHandQty.OptionsColumn.ReadOnly = true;
            this.colOnHandQty.Visible = true;
            this.colOnHandQty.VisibleIndex = 5;
            this.colOnHandQty.Width = 40;
            // 
            // colPrice
            // 
            this.colPrice.DisplayFormat.FormatString = "{0:N2}";
            this.colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.AllowMove = false;
            this.colPrice.OptionsColumn.AllowSize = false;
            this.colPrice.OptionsColumn.FixedWidth = true;
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 7;
            this.colPrice.Width = 80;
            // 
            // colIntPrice
            // 
            this.colIntPrice.DisplayFormat.FormatString = "{0:N2}";
            this.colIntPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colIntPrice.FieldName = "IntPrice";
            this.colIntPrice.Name = "colIntPrice";
            this.colIntPrice.OptionsColumn.AllowMove = false;
            this.colIntPrice.OptionsColumn.AllowSize = false;
            this.colIntPrice.OptionsColumn.FixedWidth = true;
            this.colIntPrice.Width = 80;
            // 
            // colTotal
            // 
            this.colTotal.DisplayFormat.FormatString = "{0:N2}";
            this.colTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotal.FieldName = "Total";
            this.colTotal.Name = "colTotal";
            this.colTotal.OptionsColumn.AllowEdit = false;
            this.colTotal.OptionsColumn.AllowFocus = false;
            this.colTotal.OptionsColumn.AllowMove = false;
            this.colTotal.OptionsColumn.AllowSize = false;
            this.colTotal.OptionsColumn.FixedWidth = true;
            this.colTotal.OptionsColumn.ReadOnly = true;
            this.colTotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:N2}")});
            this.colTotal.Visible = true;
            this.colTotal.VisibleIndex = 8;
            this.colTotal.Width = 80;
            // 
            // colIntTotal
            // 
            this.colIntTotal.DisplayFormat.FormatString = "{0:N2}";
            this.colIntTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colIntTotal.FieldName = "IntTotal";
            this.colIntTotal.Name = "colIntTotal";
            this.colIntTotal.OptionsColumn.AllowEdit = false;
            this.colIntTotal.OptionsColumn.AllowFocus = false;
            this.colIntTotal.OptionsColumn.AllowMove = false;
            this.colIntTotal.OptionsColumn.AllowSize = false;
            this.colIntTotal.OptionsColumn.FixedWidth = true;
            this.colIntTotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "IntTotal", "{0:N2}")});
            this.colIntTotal.Width = 80;
            // 
            // colMovementQty
            // 
            this.colMovementQty.FieldName = "MovementQty";
            this.colMovementQty.Name = "colMovementQty";
            // 
            // colWarehouse
            // 
            this.colWarehouse.FieldName = "Warehouse";
            this.colWarehouse.Name = "colWarehouse";
            // 
            // colGRVComplete
            // 
            this.colGRVComplete.FieldName = "GRVComplete";
            this.colGRVComplete.Name = "colGRVComplete";
            // 
            // colGRVQty
            // 
            this.colGRVQty.FieldName = "GRVQty";
            this.colGRVQty.Name = "colGRVQty";
            this.colGRVQty.OptionsColumn.AllowEdit = false;
            this.colGRVQty.OptionsColumn.AllowFocus = false;
            this.colGRVQty.OptionsColumn.AllowMove = false;
            this.colGRVQty.OptionsColumn.AllowSize = false;
            this.colGRVQty.OptionsColumn.FixedWidth = true;
            this.colGRVQty.OptionsColumn.ReadOnly = true;
            this.colGRVQty.Visible = true;
            this.colGRVQty.VisibleIndex = 9;
            this.colGRVQty.Width = 50;
            // 
            // colInventoryType
            // 
            this.colInventoryType.FieldName = "InventoryType";
            this.colInventoryType.Name = "colInventoryType";
            // 
            // colBOQty
            // 
            this.colBOQty.FieldName = "BOQty";
            this.colBOQty.Name = "colBOQty";
            // 
            // colBONumber
            // 
            this.colBONumber.FieldName = "BONumber";
            this.colBONumber.Name = "colBONumber";
            // 
            // colTAX
            // 
            this.colTAX.FieldName = "TAX";
            this.colTAX.Name = "colTAX";
            this.colTAX.OptionsColumn.AllowEdit = false;
            this.colTAX.OptionsColumn.AllowFocus = false;
            this.colTAX.OptionsColumn.AllowMove = false;
            this.colTAX.OptionsColumn.AllowSize = false;
            this.colTAX.OptionsColumn.FixedWidth = true;
            this.colTAX.OptionsColumn.ReadOnly = true;
            this.colTAX.Visible = true;
            this.colTAX.VisibleIndex = 10;
            this.colTAX.Width = 45;
            // 
            // colOrderHeader
            // 
            this.colOrderHeader.FieldName = "OrderHeader";
            this.colOrderHeader.Name = "colOrderHeader";
            // 
            // colIsAlias
            // 
            this.colIsAlias.FieldName = "IsAlias";
            this.colIsAlias.Name = "colIsAlias";
            // 
            // colSTRatio
            // 
            this.colSTRatio.Caption = "ST Ratio";
            this.colSTRatio.DisplayFormat.FormatString = "{0:N2}";
            this.colSTRatio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSTRatio.FieldName = "STRatio";
            this.colSTRatio.Name = "colSTRatio";
            this.colSTRatio.OptionsColumn.AllowEdit = false;
            this.colSTRatio.OptionsColumn.AllowFocus = false;
            this.colSTRatio.OptionsColumn.AllowSize = false;
            this.colSTRatio.OptionsColumn.FixedWidth = true;
            this.colSTRatio.OptionsColumn.ReadOnly = true;
            this.colSTRatio.Visible = true;
            this.colSTRatio.VisibleIndex = 11;
            this.colSTRatio.Width = 50;
            // 
            // colInvDays
            // 
            this.colInvDays.Caption = "Inv Days";
            this.colInvDays.DisplayFormat.FormatString = "{0:0}";
            this.colInvDays.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInvDays.FieldName = "InvDaysRatio";
            this.colInvDays.Name = "colInvDays";
            this.colInvDays.OptionsColumn.AllowEdit = false;
            this.colInvDays.OptionsColumn.AllowFocus = false;
            this.colInvDays.OptionsColumn.AllowSize = false;
            this.colInvDays.OptionsColumn.FixedWidth = true;
            this.colInvDays.OptionsColumn.ReadOnly = true;
            this.colInvDays.Visible = true;
            this.colInvDays.VisibleIndex = 12;
            this.colInvDays.Width = 45;
            // 
            // colOverStock
            // 
            this.colOverStock.Caption = "Over Stock";
            this.colOverStock.DisplayFormat.FormatString = "{0:0}";
            this.colOverStock.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOverStock.FieldName = "OverStock";
            this.colOverStock.Name = "colOverStock";
            this.colOverStock.OptionsColumn.AllowEdit = false;
            this.colOverStock.OptionsColumn.AllowFocus = false;
            this.colOverStock.OptionsColumn.AllowSize = false;
            this.colOverStock.OptionsColumn.FixedWidth = true;
            this.colOverStock.OptionsColumn.ReadOnly = true;
            this.colOverStock.Visible = true;
            this.colOverStock.VisibleIndex = 13;
            this.colOverStock.Width = 50;
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.pnlScanLine);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl5.Location = new System.Drawing.Point(0, 256);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(1056, 35);
            this.panelControl5.TabIndex = 0;
            // 
            // pnlScanLine
            // 
            this.pnlScanLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlScanLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScanLine.Location = new System.Drawing.Point(2, 2);
            this.pnlScanLine.Name = "pnlScanLine";
            this.pnlScanLine.Size = new System.Drawing.Size(1052, 31);
            this.pnlScanLine.TabIndex = 6;
            this.pnlScanLine.Visible = false;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gridControl2);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(1056, 291);
            this.xtraTabPage2.Text = "Back Order Items";
            // 
            // gridControl2
            // 
            this.gridControl2.DataSource = this.bsOrderLineBO;
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.Location = new System.Drawing.Point(0, 0);
            this.gridControl2.MainView = this.gvBO;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(1056, 291);
            this.gridControl2.TabIndex = 0;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBO});
            // 
            // bsOrderLineBO
            // 
            this.bsOrderLineBO.DataSource = typeof(MelvinixDataLib.OrderLineBO);
            // 
            // gvBO
            // 
            this.gvBO.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOLBOID,
            this.colOrderNumber1,
            this.colPartNumber1,
            this.colBOQty1,
            this.colBONumber1,
            this.colPONotified,
            this.colGRVNotified});
            this.gvBO.GridControl = this.gridControl2;
            this.gvBO.Name = "gvBO";
            this.gvBO.OptionsView.ShowFooter = true;
            this.gvBO.OptionsView.ShowGroupPanel = false;
            // 
            // colOLBOID
            // 
            this.colOLBOID.FieldName = "OLBOID";
            this.colOLBOID.Name = "colOLBOID";
            // 
            // colOrderNumber1
            // 
            this.colOrderNumber1.FieldName = "OrderNumber";
            this.colOrderNumber1.Name = "colOrderNumber1";
            // 
            // colPartNumber1
            // 
            this.colPartNumber1.FieldName = "PartNumber";
            this.colPartNumber1.Name = "colPartNumber1";
            this.colPartNumber1.Visible = true;
            this.colPartNumber1.VisibleIndex = 0;
            // 
            // colBOQty1
            // 
            this.colBOQty1.FieldName = "BOQty";
            this.colBOQty1.Name = "colBOQty1";
            this.colBOQty1.Visible = true;
            this.colBOQty1.VisibleIndex = 1;
            // 
            // colBONumber1
            // 
            this.colBONumber1.FieldName = "BONumber";
            this.colBONumber1.Name = "colBONumber1";
            this.colBONumber1.Visible = true;
            this.colBONumber1.VisibleIndex = 2;
            // 
            // colPONotified
            // 
            this.colPONotified.FieldName = "PONotified";
            this.colPONotified.Name = "colPONotified";
            // 
            // colGRVNotified
            // 
            this.colGRVNotified.FieldName = "GRVNotified";
            this.colGRVNotified.Name = "colGRVNotified";
            // 
            // frmPurchaseOrders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1060, 641);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.panelControl4);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmPurchaseOrders";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Purchase Order";
            this.Load += new System.EventHandler(this.frmPurchaseOrders_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueDefWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrderHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWarehouses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPODate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPONumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCons.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOverdue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpExpectedDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpExpectedDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIBTNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCurrency)).EndInit();
            this.grpCurrency.ResumeLayout(false);
            this.grpCurrency.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tgSwitchCurrency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExchRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel)).EndInit();
            this.flyoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUpdateProductSupplier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAmntDescr)).EndInit();
            this.grpAmntDescr.ResumeLayout(false);
            this.grpAmntDescr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpAmountInt)).EndInit();
            this.grpAmountInt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscountPercInt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAmounts)).EndInit();
            this.grpAmounts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExclusive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVAT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInclusive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscountPerc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAdd2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPayOnPO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCancelReason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrderLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVLineItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnDlete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnItemcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlScanLine)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrderLineBO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBO)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
