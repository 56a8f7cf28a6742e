namespace MiraLin
{
    partial class frmConsignmentStockAdjustment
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsignmentStockAdjustment));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression3 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule4 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression4 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule5 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression5 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule6 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression6 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.colConsOHQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConsQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOwnVarQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConsVarQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.chkConsignment = new DevExpress.XtraEditors.CheckEdit();
            this.btnAdjustSelectedStock = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.pgpProcessSalesByStoc = new DevExpress.XtraWaitForm.ProgressPanel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.FromDate = new DevExpress.XtraEditors.DateEdit();
            this.btnGetStock = new DevExpress.XtraEditors.SimpleButton();
            this.CTime = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.CDate = new DevExpress.XtraEditors.DateEdit();
            this.gcAdjustStock = new DevExpress.XtraGrid.GridControl();
            this.bsConsignmentStockAdj = new System.Windows.Forms.BindingSource(this.components);
            this.gvStockAdjust = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnPartNumber = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConsGRVQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConsInvQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConsCreditQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOwnQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOwnOHQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOwnCountQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConsCountQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAfterOwn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAfterCons = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWarehouse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.leWarehouses = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsWarehouseList = new System.Windows.Forms.BindingSource(this.components);
            this.colUnits = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bgwLists = new System.ComponentModel.BackgroundWorker();
            this.bgwAdjust = new System.ComponentModel.BackgroundWorker();
            this.pmCons = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbtnGRVs = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnInvoices = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnCredits = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkConsignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FromDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FromDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAdjustStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsConsignmentStockAdj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStockAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnPartNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leWarehouses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWarehouseList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmCons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // colConsOHQty
            // 
            this.colConsOHQty.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.colConsOHQty.AppearanceCell.Options.UseBackColor = true;
            this.colConsOHQty.FieldName = "ConsOHQty";
            this.colConsOHQty.Name = "colConsOHQty";
            this.colConsOHQty.OptionsColumn.AllowEdit = false;
            this.colConsOHQty.OptionsColumn.AllowFocus = false;
            this.colConsOHQty.OptionsColumn.AllowSize = false;
            this.colConsOHQty.OptionsColumn.FixedWidth = true;
            this.colConsOHQty.OptionsColumn.ReadOnly = true;
            this.colConsOHQty.Visible = true;
            this.colConsOHQty.VisibleIndex = 9;
            this.colConsOHQty.Width = 50;
            // 
            // colConsQty
            // 
            this.colConsQty.FieldName = "ConsQty";
            this.colConsQty.Name = "colConsQty";
            this.colConsQty.OptionsColumn.AllowEdit = false;
            this.colConsQty.OptionsColumn.AllowFocus = false;
            this.colConsQty.OptionsColumn.AllowMove = false;
            this.colConsQty.OptionsColumn.AllowSize = false;
            this.colConsQty.OptionsColumn.FixedWidth = true;
            this.colConsQty.OptionsColumn.ReadOnly = true;
            this.colConsQty.Visible = true;
            this.colConsQty.VisibleIndex = 7;
            this.colConsQty.Width = 50;
            // 
            // colOwnVarQty
            // 
            this.colOwnVarQty.FieldName = "OwnVarQty";
            this.colOwnVarQty.Name = "colOwnVarQty";
            this.colOwnVarQty.OptionsColumn.AllowEdit = false;
            this.colOwnVarQty.OptionsColumn.AllowFocus = false;
            this.colOwnVarQty.OptionsColumn.AllowSize = false;
            this.colOwnVarQty.OptionsColumn.FixedWidth = true;
            this.colOwnVarQty.OptionsColumn.ReadOnly = true;
            this.colOwnVarQty.Visible = true;
            this.colOwnVarQty.VisibleIndex = 12;
            this.colOwnVarQty.Width = 50;
            // 
            // colConsVarQty
            // 
            this.colConsVarQty.FieldName = "ConsVarQty";
            this.colConsVarQty.Name = "colConsVarQty";
            this.colConsVarQty.OptionsColumn.AllowEdit = false;
            this.colConsVarQty.OptionsColumn.AllowFocus = false;
            this.colConsVarQty.OptionsColumn.AllowSize = false;
            this.colConsVarQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colConsVarQty.OptionsColumn.FixedWidth = true;
            this.colConsVarQty.OptionsColumn.ReadOnly = true;
            this.colConsVarQty.Visible = true;
            this.colConsVarQty.VisibleIndex = 13;
            this.colConsVarQty.Width = 50;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.chkConsignment);
            this.panelControl1.Controls.Add(this.btnAdjustSelectedStock);
            this.panelControl1.Controls.Add(this.btnPrint);
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 490);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1155, 27);
            this.panelControl1.TabIndex = 10;
            // 
            // chkConsignment
            // 
            this.chkConsignment.Dock = System.Windows.Forms.DockStyle.Right;
            this.chkConsignment.Location = new System.Drawing.Point(819, 2);
            this.chkConsignment.Name = "chkConsignment";
            this.chkConsignment.Properties.Caption = "Create Consignment Records";
            this.chkConsignment.Size = new System.Drawing.Size(164, 19);
            this.chkConsignment.TabIndex = 10;
            // 
            // btnAdjustSelectedStock
            // 
            this.btnAdjustSelectedStock.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAdjustSelectedStock.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAdjustSelectedStock.Image = ((System.Drawing.Image)(resources.GetObject("btnAdjustSelectedStock.Image")));
            this.btnAdjustSelectedStock.Location = new System.Drawing.Point(983, 2);
            this.btnAdjustSelectedStock.Name = "btnAdjustSelectedStock";
            this.btnAdjustSelectedStock.Size = new System.Drawing.Size(108, 23);
            this.btnAdjustSelectedStock.TabIndex = 9;
            this.btnAdjustSelectedStock.Text = "Adjust Stock";
            this.btnAdjustSelectedStock.Visible = false;
            this.btnAdjustSelectedStock.Click += new System.EventHandler(this.btnAdjustSelectedStock_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(1091, 2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(62, 23);
            this.btnPrint.TabIndex = 11;
            this.btnPrint.Text = "Print";
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(2, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.pgpProcessSalesByStoc);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.FromDate);
            this.panelControl2.Controls.Add(this.btnGetStock);
            this.panelControl2.Controls.Add(this.CTime);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Controls.Add(this.CDate);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1155, 37);
            this.panelControl2.TabIndex = 11;
            // 
            // pgpProcessSalesByStoc
            // 
            this.pgpProcessSalesByStoc.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessSalesByStoc.Appearance.Options.UseBackColor = true;
            this.pgpProcessSalesByStoc.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pgpProcessSalesByStoc.AppearanceCaption.Options.UseFont = true;
            this.pgpProcessSalesByStoc.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.pgpProcessSalesByStoc.AppearanceDescription.Options.UseFont = true;
            this.pgpProcessSalesByStoc.Description = "Processing Stock ...";
            this.pgpProcessSalesByStoc.Dock = System.Windows.Forms.DockStyle.Right;
            this.pgpProcessSalesByStoc.Location = new System.Drawing.Point(983, 2);
            this.pgpProcessSalesByStoc.Name = "pgpProcessSalesByStoc";
            this.pgpProcessSalesByStoc.Size = new System.Drawing.Size(170, 33);
            this.pgpProcessSalesByStoc.TabIndex = 36;
            this.pgpProcessSalesByStoc.Text = "progressPanel2";
            this.pgpProcessSalesByStoc.Visible = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(8, 13);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(174, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Consignment Transaction Start Date";
            // 
            // FromDate
            // 
            this.FromDate.EditValue = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.FromDate.Location = new System.Drawing.Point(188, 10);
            this.FromDate.Name = "FromDate";
            this.FromDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.FromDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.FromDate.Size = new System.Drawing.Size(82, 20);
            this.FromDate.TabIndex = 4;
            // 
            // btnGetStock
            // 
            this.btnGetStock.Location = new System.Drawing.Point(506, 8);
            this.btnGetStock.Name = "btnGetStock";
            this.btnGetStock.Size = new System.Drawing.Size(123, 23);
            this.btnGetStock.TabIndex = 3;
            this.btnGetStock.Text = "Get Stock";
            this.btnGetStock.Click += new System.EventHandler(this.btnGetStock_Click);
            // 
            // CTime
            // 
            this.CTime.EditValue = new System.DateTime(2016, 9, 23, 9, 21, 6, 0);
            this.CTime.Location = new System.Drawing.Point(435, 10);
            this.CTime.Name = "CTime";
            this.CTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CTime.Properties.DisplayFormat.FormatString = "HH:mm";
            this.CTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.CTime.Size = new System.Drawing.Size(56, 20);
            this.CTime.TabIndex = 2;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(286, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(55, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Count Date";
            // 
            // CDate
            // 
            this.CDate.EditValue = new System.DateTime(2016, 9, 23, 9, 16, 30, 0);
            this.CDate.Location = new System.Drawing.Point(347, 10);
            this.CDate.Name = "CDate";
            this.CDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CDate.Size = new System.Drawing.Size(82, 20);
            this.CDate.TabIndex = 0;
            // 
            // gcAdjustStock
            // 
            this.gcAdjustStock.DataSource = this.bsConsignmentStockAdj;
            this.gcAdjustStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcAdjustStock.Location = new System.Drawing.Point(0, 37);
            this.gcAdjustStock.MainView = this.gvStockAdjust;
            this.gcAdjustStock.Name = "gcAdjustStock";
            this.gcAdjustStock.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnPartNumber,
            this.leWarehouses});
            this.gcAdjustStock.Size = new System.Drawing.Size(1155, 453);
            this.gcAdjustStock.TabIndex = 13;
            this.gcAdjustStock.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStockAdjust});
            // 
            // bsConsignmentStockAdj
            // 
            this.bsConsignmentStockAdj.DataSource = typeof(Inventories.ConsignmentStockAdj);
            // 
            // gvStockAdjust
            // 
            this.gvStockAdjust.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colItemCode,
            this.colDescription,
            this.colConsGRVQty,
            this.colConsInvQty,
            this.colConsCreditQty,
            this.colInvoiceQty,
            this.colOwnQty,
            this.colConsQty,
            this.colOwnOHQty,
            this.colConsOHQty,
            this.colOwnCountQty,
            this.colConsCountQty,
            this.colOwnVarQty,
            this.colConsVarQty,
            this.colAfterOwn,
            this.colAfterCons,
            this.colWarehouse,
            this.colUnits});
            this.gvStockAdjust.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            gridFormatRule1.Column = this.colConsOHQty;
            gridFormatRule1.Name = "FormatConsOH";
            formatConditionRuleExpression1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            formatConditionRuleExpression1.Appearance.Options.UseFont = true;
            formatConditionRuleExpression1.Expression = "[ConsOHQty] <> [ConsGRVQty] - [ConsInvQty] + [ConsCreditQty]";
            formatConditionRuleExpression1.PredefinedName = "Red Fill, Red Text";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.Column = this.colConsQty;
            gridFormatRule2.Name = "FormatInvoiceConsQty";
            formatConditionRuleExpression2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            formatConditionRuleExpression2.Appearance.Options.UseFont = true;
            formatConditionRuleExpression2.Expression = "[ConsInvQty] <> [ConsQty]";
            formatConditionRuleExpression2.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            gridFormatRule3.Column = this.colOwnVarQty;
            gridFormatRule3.Name = "FormatOwnVar";
            formatConditionRuleExpression3.Expression = "[OwnOHQty] > [OwnCountQty]";
            formatConditionRuleExpression3.PredefinedName = "Red Fill, Red Text";
            gridFormatRule3.Rule = formatConditionRuleExpression3;
            gridFormatRule4.Column = this.colOwnVarQty;
            gridFormatRule4.Name = "FormatOwnVarOver";
            formatConditionRuleExpression4.Expression = "[OwnOHQty] < [OwnCountQty]";
            formatConditionRuleExpression4.PredefinedName = "Green Fill, Green Text";
            gridFormatRule4.Rule = formatConditionRuleExpression4;
            gridFormatRule5.Column = this.colConsVarQty;
            gridFormatRule5.Name = "FormatConsUnder";
            formatConditionRuleExpression5.Expression = "[ConsOHQty] > [ConsCountQty]";
            formatConditionRuleExpression5.PredefinedName = "Red Fill, Red Text";
            gridFormatRule5.Rule = formatConditionRuleExpression5;
            gridFormatRule6.Column = this.colConsVarQty;
            gridFormatRule6.Name = "FormatConsOver";
            formatConditionRuleExpression6.Expression = "[ConsOHQty] < [ConsCountQty]";
            formatConditionRuleExpression6.PredefinedName = "Green Fill, Green Text";
            gridFormatRule6.Rule = formatConditionRuleExpression6;
            this.gvStockAdjust.FormatRules.Add(gridFormatRule1);
            this.gvStockAdjust.FormatRules.Add(gridFormatRule2);
            this.gvStockAdjust.FormatRules.Add(gridFormatRule3);
            this.gvStockAdjust.FormatRules.Add(gridFormatRule4);
            this.gvStockAdjust.FormatRules.Add(gridFormatRule5);
            this.gvStockAdjust.FormatRules.Add(gridFormatRule6);
            this.gvStockAdjust.GridControl = this.gcAdjustStock;
            this.gvStockAdjust.Name = "gvStockAdjust";
            this.gvStockAdjust.OptionsSelection.CheckBoxSelectorColumnWidth = 30;
            this.gvStockAdjust.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvStockAdjust.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvStockAdjust.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gvStockAdjust.OptionsView.EnableAppearanceEvenRow = true;
            this.gvStockAdjust.OptionsView.EnableAppearanceOddRow = true;
            this.gvStockAdjust.OptionsView.ShowFooter = true;
            this.gvStockAdjust.OptionsView.ShowGroupPanel = false;
            this.gvStockAdjust.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvStockAdjust_RowClick);
            this.gvStockAdjust.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvStockAdjust_RowCellClick);
            this.gvStockAdjust.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvStockAdjust_FocusedRowChanged);
            this.gvStockAdjust.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvStockAdjust_CellValueChanged);
            this.gvStockAdjust.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvStockAdjust_MouseUp);
            // 
            // colItemCode
            // 
            this.colItemCode.ColumnEdit = this.bbtnPartNumber;
            this.colItemCode.FieldName = "ItemCode";
            this.colItemCode.Name = "colItemCode";
            this.colItemCode.OptionsColumn.AllowSize = false;
            this.colItemCode.OptionsColumn.FixedWidth = true;
            this.colItemCode.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colItemCode.Visible = true;
            this.colItemCode.VisibleIndex = 0;
            this.colItemCode.Width = 100;
            // 
            // bbtnPartNumber
            // 
            this.bbtnPartNumber.AutoHeight = false;
            this.bbtnPartNumber.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.bbtnPartNumber.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bbtnPartNumber.Name = "bbtnPartNumber";
            this.bbtnPartNumber.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnPartNumber_ButtonClick);
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.AllowFocus = false;
            this.colDescription.OptionsColumn.ReadOnly = true;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            this.colDescription.Width = 322;
            // 
            // colConsGRVQty
            // 
            this.colConsGRVQty.FieldName = "ConsGRVQty";
            this.colConsGRVQty.Name = "colConsGRVQty";
            this.colConsGRVQty.OptionsColumn.AllowEdit = false;
            this.colConsGRVQty.OptionsColumn.AllowFocus = false;
            this.colConsGRVQty.OptionsColumn.AllowMove = false;
            this.colConsGRVQty.OptionsColumn.AllowSize = false;
            this.colConsGRVQty.OptionsColumn.FixedWidth = true;
            this.colConsGRVQty.OptionsColumn.ReadOnly = true;
            this.colConsGRVQty.Visible = true;
            this.colConsGRVQty.VisibleIndex = 2;
            this.colConsGRVQty.Width = 50;
            // 
            // colConsInvQty
            // 
            this.colConsInvQty.FieldName = "ConsInvQty";
            this.colConsInvQty.Name = "colConsInvQty";
            this.colConsInvQty.OptionsColumn.AllowEdit = false;
            this.colConsInvQty.OptionsColumn.AllowFocus = false;
            this.colConsInvQty.OptionsColumn.AllowMove = false;
            this.colConsInvQty.OptionsColumn.AllowSize = false;
            this.colConsInvQty.OptionsColumn.FixedWidth = true;
            this.colConsInvQty.OptionsColumn.ReadOnly = true;
            this.colConsInvQty.Visible = true;
            this.colConsInvQty.VisibleIndex = 3;
            this.colConsInvQty.Width = 50;
            // 
            // colConsCreditQty
            // 
            this.colConsCreditQty.FieldName = "ConsCreditQty";
            this.colConsCreditQty.Name = "colConsCreditQty";
            this.colConsCreditQty.OptionsColumn.AllowEdit = false;
            this.colConsCreditQty.OptionsColumn.AllowFocus = false;
            this.colConsCreditQty.OptionsColumn.AllowMove = false;
            this.colConsCreditQty.OptionsColumn.AllowSize = false;
            this.colConsCreditQty.OptionsColumn.FixedWidth = true;
            this.colConsCreditQty.OptionsColumn.ReadOnly = true;
            this.colConsCreditQty.Visible = true;
            this.colConsCreditQty.VisibleIndex = 4;
            this.colConsCreditQty.Width = 50;
            // 
            // colInvoiceQty
            // 
            this.colInvoiceQty.FieldName = "InvoiceQty";
            this.colInvoiceQty.Name = "colInvoiceQty";
            this.colInvoiceQty.OptionsColumn.AllowEdit = false;
            this.colInvoiceQty.OptionsColumn.AllowFocus = false;
            this.colInvoiceQty.OptionsColumn.AllowMove = false;
            this.colInvoiceQty.OptionsColumn.AllowSize = false;
            this.colInvoiceQty.OptionsColumn.FixedWidth = true;
            this.colInvoiceQty.OptionsColumn.ReadOnly = true;
            this.colInvoiceQty.Visible = true;
            this.colInvoiceQty.VisibleIndex = 5;
            this.colInvoiceQty.Width = 50;
            // 
            // colOwnQty
            // 
            this.colOwnQty.FieldName = "OwnQty";
            this.colOwnQty.Name = "colOwnQty";
            this.colOwnQty.OptionsColumn.AllowEdit = false;
            this.colOwnQty.OptionsColumn.AllowFocus = false;
            this.colOwnQty.OptionsColumn.AllowMove = false;
            this.colOwnQty.OptionsColumn.AllowSize = false;
            this.colOwnQty.OptionsColumn.FixedWidth = true;
            this.colOwnQty.OptionsColumn.ReadOnly = true;
            this.colOwnQty.Visible = true;
            this.colOwnQty.VisibleIndex = 6;
            this.colOwnQty.Width = 50;
            // 
            // colOwnOHQty
            // 
            this.colOwnOHQty.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colOwnOHQty.AppearanceCell.Options.UseBackColor = true;
            this.colOwnOHQty.FieldName = "OwnOHQty";
            this.colOwnOHQty.Name = "colOwnOHQty";
            this.colOwnOHQty.OptionsColumn.AllowEdit = false;
            this.colOwnOHQty.OptionsColumn.AllowFocus = false;
            this.colOwnOHQty.OptionsColumn.AllowMove = false;
            this.colOwnOHQty.OptionsColumn.AllowSize = false;
            this.colOwnOHQty.OptionsColumn.FixedWidth = true;
            this.colOwnOHQty.OptionsColumn.ReadOnly = true;
            this.colOwnOHQty.Visible = true;
            this.colOwnOHQty.VisibleIndex = 8;
            this.colOwnOHQty.Width = 50;
            // 
            // colOwnCountQty
            // 
            this.colOwnCountQty.AppearanceCell.BackColor = System.Drawing.Color.Gold;
            this.colOwnCountQty.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colOwnCountQty.AppearanceCell.Options.UseBackColor = true;
            this.colOwnCountQty.AppearanceCell.Options.UseFont = true;
            this.colOwnCountQty.FieldName = "OwnCountQty";
            this.colOwnCountQty.Name = "colOwnCountQty";
            this.colOwnCountQty.OptionsColumn.AllowSize = false;
            this.colOwnCountQty.OptionsColumn.FixedWidth = true;
            this.colOwnCountQty.Visible = true;
            this.colOwnCountQty.VisibleIndex = 10;
            this.colOwnCountQty.Width = 50;
            // 
            // colConsCountQty
            // 
            this.colConsCountQty.AppearanceCell.BackColor = System.Drawing.Color.Orange;
            this.colConsCountQty.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colConsCountQty.AppearanceCell.Options.UseBackColor = true;
            this.colConsCountQty.AppearanceCell.Options.UseFont = true;
            this.colConsCountQty.FieldName = "ConsCountQty";
            this.colConsCountQty.Name = "colConsCountQty";
            this.colConsCountQty.OptionsColumn.AllowSize = false;
            this.colConsCountQty.OptionsColumn.FixedWidth = true;
            this.colConsCountQty.Visible = true;
            this.colConsCountQty.VisibleIndex = 11;
            this.colConsCountQty.Width = 50;
            // 
            // colAfterOwn
            // 
            this.colAfterOwn.FieldName = "AfterOwn";
            this.colAfterOwn.Name = "colAfterOwn";
            this.colAfterOwn.OptionsColumn.AllowEdit = false;
            this.colAfterOwn.OptionsColumn.AllowFocus = false;
            this.colAfterOwn.OptionsColumn.AllowMove = false;
            this.colAfterOwn.OptionsColumn.AllowSize = false;
            this.colAfterOwn.OptionsColumn.FixedWidth = true;
            this.colAfterOwn.OptionsColumn.ReadOnly = true;
            this.colAfterOwn.Visible = true;
            this.colAfterOwn.VisibleIndex = 14;
            this.colAfterOwn.Width = 50;
            // 
            // colAfterCons
            // 
            this.colAfterCons.FieldName = "AfterCons";
            this.colAfterCons.Name = "colAfterCons";
            this.colAfterCons.OptionsColumn.AllowEdit = false;
            this.colAfterCons.OptionsColumn.AllowFocus = false;
            this.colAfterCons.OptionsColumn.AllowMove = false;
            this.colAfterCons.OptionsColumn.AllowSize = false;
            this.colAfterCons.OptionsColumn.FixedWidth = true;
            this.colAfterCons.OptionsColumn.ReadOnly = true;
            this.colAfterCons.Visible = true;
            this.colAfterCons.VisibleIndex = 15;
            this.colAfterCons.Width = 50;
            // 
            // colWarehouse
            // 
            this.colWarehouse.ColumnEdit = this.leWarehouses;
            this.colWarehouse.FieldName = "Warehouse";
            this.colWarehouse.Name = "colWarehouse";
            this.colWarehouse.OptionsColumn.AllowSize = false;
            this.colWarehouse.OptionsColumn.FixedWidth = true;
            this.colWarehouse.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colWarehouse.Visible = true;
            this.colWarehouse.VisibleIndex = 16;
            this.colWarehouse.Width = 100;
            // 
            // leWarehouses
            // 
            this.leWarehouses.AutoHeight = false;
            this.leWarehouses.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leWarehouses.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Division", "Warehouse")});
            this.leWarehouses.DataSource = this.bsWarehouseList;
            this.leWarehouses.DisplayMember = "Division";
            this.leWarehouses.Name = "leWarehouses";
            this.leWarehouses.ValueMember = "Division";
            this.leWarehouses.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.leWarehouses_Closed);
            // 
            // bsWarehouseList
            // 
            this.bsWarehouseList.DataSource = typeof(MelvinixDataLib.InventoryDLLINQ.DivisionList);
            // 
            // colUnits
            // 
            this.colUnits.DisplayFormat.FormatString = "{0:0}";
            this.colUnits.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnits.FieldName = "Units";
            this.colUnits.Name = "colUnits";
            this.colUnits.OptionsColumn.AllowEdit = false;
            this.colUnits.OptionsColumn.AllowFocus = false;
            this.colUnits.OptionsColumn.FixedWidth = true;
            this.colUnits.OptionsColumn.ReadOnly = true;
            this.colUnits.Visible = true;
            this.colUnits.VisibleIndex = 17;
            this.colUnits.Width = 60;
            // 
            // bgwLists
            // 
            this.bgwLists.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLists_DoWork);
            this.bgwLists.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLists_RunWorkerCompleted);
            // 
            // bgwAdjust
            // 
            this.bgwAdjust.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwAdjust_DoWork);
            this.bgwAdjust.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwAdjust_RunWorkerCompleted);
            // 
            // pmCons
            // 
            this.pmCons.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnGRVs),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnInvoices),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnCredits)});
            this.pmCons.Manager = this.barManager1;
            this.pmCons.Name = "pmCons";
            // 
            // bbtnGRVs
            // 
            this.bbtnGRVs.Caption = "View GRV's";
            this.bbtnGRVs.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnGRVs.Glyph")));
            this.bbtnGRVs.Id = 0;
            this.bbtnGRVs.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnGRVs.LargeGlyph")));
            this.bbtnGRVs.Name = "bbtnGRVs";
            this.bbtnGRVs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnGRVs_ItemClick);
            // 
            // bbtnInvoices
            // 
            this.bbtnInvoices.Caption = "View Invoices";
            this.bbtnInvoices.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnInvoices.Glyph")));
            this.bbtnInvoices.Id = 1;
            this.bbtnInvoices.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnInvoices.LargeGlyph")));
            this.bbtnInvoices.Name = "bbtnInvoices";
            this.bbtnInvoices.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnInvoices_ItemClick);
            // 
            // bbtnCredits
            // 
            this.bbtnCredits.Caption = "View Credits";
            this.bbtnCredits.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnCredits.Glyph")));
            this.bbtnCredits.Id = 2;
            this.bbtnCredits.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnCredits.LargeGlyph")));
            this.bbtnCredits.Name = "bbtnCredits";
            this.bbtnCredits.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnCredits_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbtnGRVs,
            this.bbtnInvoices,
            this.bbtnCredits});
            this.barManager1.MaxItemId = 3;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1155, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 517);
            this.barDockControlBottom.Size = new System.Drawing.Size(1155, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 517);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1155, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 517);
            // 
            // frmConsignmentStockAdjustment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1155, 517);
            this.Controls.Add(this.gcAdjustStock);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmConsignmentStockAdjustment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Supplier Stock Adjustment";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmConsignmentStockAdjustment_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkConsignment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FromDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FromDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAdjustStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsConsignmentStockAdj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStockAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnPartNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leWarehouses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWarehouseList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmCons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        public DevExpress.XtraEditors.SimpleButton btnAdjustSelectedStock;
        public DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.GridControl gcAdjustStock;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStockAdjust;
        private System.Windows.Forms.BindingSource bsConsignmentStockAdj;
        private DevExpress.XtraGrid.Columns.GridColumn colItemCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colConsGRVQty;
        private DevExpress.XtraGrid.Columns.GridColumn colConsInvQty;
        private DevExpress.XtraGrid.Columns.GridColumn colConsCreditQty;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceQty;
        private DevExpress.XtraGrid.Columns.GridColumn colOwnQty;
        private DevExpress.XtraGrid.Columns.GridColumn colConsQty;
        private DevExpress.XtraGrid.Columns.GridColumn colOwnOHQty;
        private DevExpress.XtraGrid.Columns.GridColumn colConsOHQty;
        private DevExpress.XtraGrid.Columns.GridColumn colOwnCountQty;
        private DevExpress.XtraGrid.Columns.GridColumn colConsCountQty;
        private DevExpress.XtraGrid.Columns.GridColumn colOwnVarQty;
        private DevExpress.XtraGrid.Columns.GridColumn colConsVarQty;
        private DevExpress.XtraEditors.TimeEdit CTime;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit CDate;
        private DevExpress.XtraEditors.SimpleButton btnGetStock;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit FromDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnPartNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouse;
        private DevExpress.XtraGrid.Columns.GridColumn colAfterOwn;
        private DevExpress.XtraGrid.Columns.GridColumn colAfterCons;
        private System.Windows.Forms.BindingSource bsWarehouseList;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit leWarehouses;
        private DevExpress.XtraWaitForm.ProgressPanel pgpProcessSalesByStoc;
        private System.ComponentModel.BackgroundWorker bgwLists;
        private System.ComponentModel.BackgroundWorker bgwAdjust;
        private DevExpress.XtraEditors.CheckEdit chkConsignment;
        private DevExpress.XtraBars.PopupMenu pmCons;
        private DevExpress.XtraBars.BarButtonItem bbtnGRVs;
        private DevExpress.XtraBars.BarButtonItem bbtnInvoices;
        private DevExpress.XtraBars.BarButtonItem bbtnCredits;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraGrid.Columns.GridColumn colUnits;
    }
}
