namespace MiraLin {
    partial class frmStockAnalysis {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStockAnalysis));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.pnlDGTB = new DevExpress.XtraEditors.PanelControl();
            this.btnProcessInventory = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.deFromDate = new DevExpress.XtraEditors.DateEdit();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bsItemQtyCostAnalysis = new System.Windows.Forms.BindingSource(this.components);
            this.gvItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPartNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrentOHQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrentConsOHQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrentLRC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrentSelling = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalGVRQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalGVRConsQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAvgCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalCCVQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalCCVConsQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalIBTQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalIBTConsQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalInvoiceQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalInvoiceConsQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalCreditQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalCreditConsQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpectedOHQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpectedConsOHQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVarOHQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVarConsOHQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLRCAdjust = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGPPerc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bgwAnaliseStock = new System.ComponentModel.BackgroundWorker();
            this.pgpProcessStock = new DevExpress.XtraWaitForm.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDGTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItemQtyCostAnalysis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnPrint);
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 501);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1316, 27);
            this.panelControl1.TabIndex = 11;
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(1252, 2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(62, 23);
            this.btnPrint.TabIndex = 15;
            this.btnPrint.Text = "Print";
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
            this.panelControl2.Controls.Add(this.pnlDGTB);
            this.panelControl2.Controls.Add(this.btnProcessInventory);
            this.panelControl2.Controls.Add(this.labelControl10);
            this.panelControl2.Controls.Add(this.deFromDate);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1316, 34);
            this.panelControl2.TabIndex = 12;
            // 
            // pnlDGTB
            // 
            this.pnlDGTB.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlDGTB.Location = new System.Drawing.Point(223, 5);
            this.pnlDGTB.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlDGTB.Name = "pnlDGTB";
            this.pnlDGTB.Size = new System.Drawing.Size(889, 24);
            this.pnlDGTB.TabIndex = 222;
            // 
            // btnProcessInventory
            // 
            this.btnProcessInventory.Location = new System.Drawing.Point(1126, 7);
            this.btnProcessInventory.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnProcessInventory.Name = "btnProcessInventory";
            this.btnProcessInventory.Size = new System.Drawing.Size(118, 19);
            this.btnProcessInventory.TabIndex = 221;
            this.btnProcessInventory.Text = "Process Inventory";
            this.btnProcessInventory.Click += new System.EventHandler(this.btnProcessInventory_Click);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(13, 11);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(54, 13);
            this.labelControl10.TabIndex = 220;
            this.labelControl10.Text = "From Date:";
            // 
            // deFromDate
            // 
            this.deFromDate.EditValue = new System.DateTime(2016, 12, 1, 6, 7, 34, 0);
            this.deFromDate.Location = new System.Drawing.Point(75, 8);
            this.deFromDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.deFromDate.Name = "deFromDate";
            this.deFromDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deFromDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deFromDate.Size = new System.Drawing.Size(142, 20);
            this.deFromDate.TabIndex = 219;
            // 
            // panelControl3
            // 
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(0, 469);
            this.panelControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1316, 32);
            this.panelControl3.TabIndex = 13;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsItemQtyCostAnalysis;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl1.Location = new System.Drawing.Point(0, 34);
            this.gridControl1.MainView = this.gvItems;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1316, 435);
            this.gridControl1.TabIndex = 14;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvItems});
            // 
            // bsItemQtyCostAnalysis
            // 
            this.bsItemQtyCostAnalysis.DataSource = typeof(Inventories.ItemQtyCostAnalysis);
            // 
            // gvItems
            // 
            this.gvItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPartNumber,
            this.colDescription,
            this.colCurrentOHQty,
            this.colCurrentConsOHQty,
            this.colCurrentLRC,
            this.colCurrentSelling,
            this.colTotalGVRQty,
            this.colTotalGVRConsQty,
            this.colAvgCost,
            this.colTotalCCVQty,
            this.colTotalCCVConsQty,
            this.colTotalIBTQty,
            this.colTotalIBTConsQty,
            this.colTotalInvoiceQty,
            this.colTotalInvoiceConsQty,
            this.colTotalCreditQty,
            this.colTotalCreditConsQty,
            this.colExpectedOHQty,
            this.colExpectedConsOHQty,
            this.colVarOHQty,
            this.colVarConsOHQty,
            this.colLRCAdjust,
            this.colGPPerc});
            this.gvItems.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvItems.GridControl = this.gridControl1;
            this.gvItems.Name = "gvItems";
            this.gvItems.OptionsBehavior.Editable = false;
            this.gvItems.OptionsView.ColumnAutoWidth = false;
            this.gvItems.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gvItems.OptionsView.EnableAppearanceEvenRow = true;
            this.gvItems.OptionsView.ShowGroupPanel = false;
            // 
            // colPartNumber
            // 
            this.colPartNumber.Caption = "Itemcode";
            this.colPartNumber.FieldName = "PartNumber";
            this.colPartNumber.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colPartNumber.Name = "colPartNumber";
            this.colPartNumber.OptionsColumn.AllowSize = false;
            this.colPartNumber.OptionsColumn.FixedWidth = true;
            this.colPartNumber.Visible = true;
            this.colPartNumber.VisibleIndex = 0;
            this.colPartNumber.Width = 131;
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.AllowFocus = false;
            this.colDescription.OptionsColumn.FixedWidth = true;
            this.colDescription.OptionsColumn.ReadOnly = true;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            this.colDescription.Width = 307;
            // 
            // colCurrentOHQty
            // 
            this.colCurrentOHQty.FieldName = "CurrentOHQty";
            this.colCurrentOHQty.Name = "colCurrentOHQty";
            this.colCurrentOHQty.OptionsColumn.AllowEdit = false;
            this.colCurrentOHQty.OptionsColumn.AllowFocus = false;
            this.colCurrentOHQty.OptionsColumn.AllowSize = false;
            this.colCurrentOHQty.OptionsColumn.FixedWidth = true;
            this.colCurrentOHQty.OptionsColumn.ReadOnly = true;
            this.colCurrentOHQty.Visible = true;
            this.colCurrentOHQty.VisibleIndex = 2;
            this.colCurrentOHQty.Width = 67;
            // 
            // colCurrentConsOHQty
            // 
            this.colCurrentConsOHQty.FieldName = "CurrentConsOHQty";
            this.colCurrentConsOHQty.Name = "colCurrentConsOHQty";
            this.colCurrentConsOHQty.OptionsColumn.AllowEdit = false;
            this.colCurrentConsOHQty.OptionsColumn.AllowFocus = false;
            this.colCurrentConsOHQty.OptionsColumn.AllowSize = false;
            this.colCurrentConsOHQty.OptionsColumn.FixedWidth = true;
            this.colCurrentConsOHQty.OptionsColumn.ReadOnly = true;
            this.colCurrentConsOHQty.Visible = true;
            this.colCurrentConsOHQty.VisibleIndex = 3;
            this.colCurrentConsOHQty.Width = 67;
            // 
            // colCurrentLRC
            // 
            this.colCurrentLRC.DisplayFormat.FormatString = "{0:N2}";
            this.colCurrentLRC.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCurrentLRC.FieldName = "CurrentLRC";
            this.colCurrentLRC.Name = "colCurrentLRC";
            this.colCurrentLRC.OptionsColumn.AllowEdit = false;
            this.colCurrentLRC.OptionsColumn.AllowFocus = false;
            this.colCurrentLRC.OptionsColumn.AllowSize = false;
            this.colCurrentLRC.OptionsColumn.FixedWidth = true;
            this.colCurrentLRC.OptionsColumn.ReadOnly = true;
            this.colCurrentLRC.Visible = true;
            this.colCurrentLRC.VisibleIndex = 4;
            this.colCurrentLRC.Width = 85;
            // 
            // colCurrentSelling
            // 
            this.colCurrentSelling.DisplayFormat.FormatString = "{0:N2}";
            this.colCurrentSelling.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCurrentSelling.FieldName = "CurrentSelling";
            this.colCurrentSelling.Name = "colCurrentSelling";
            this.colCurrentSelling.OptionsColumn.AllowEdit = false;
            this.colCurrentSelling.OptionsColumn.AllowFocus = false;
            this.colCurrentSelling.OptionsColumn.AllowSize = false;
            this.colCurrentSelling.OptionsColumn.FixedWidth = true;
            this.colCurrentSelling.OptionsColumn.ReadOnly = true;
            this.colCurrentSelling.Visible = true;
            this.colCurrentSelling.VisibleIndex = 5;
            this.colCurrentSelling.Width = 85;
            // 
            // colTotalGVRQty
            // 
            this.colTotalGVRQty.FieldName = "TotalGVRQty";
            this.colTotalGVRQty.Name = "colTotalGVRQty";
            this.colTotalGVRQty.OptionsColumn.AllowEdit = false;
            this.colTotalGVRQty.OptionsColumn.AllowFocus = false;
            this.colTotalGVRQty.OptionsColumn.AllowSize = false;
            this.colTotalGVRQty.OptionsColumn.FixedWidth = true;
            this.colTotalGVRQty.OptionsColumn.ReadOnly = true;
            this.colTotalGVRQty.Visible = true;
            this.colTotalGVRQty.VisibleIndex = 6;
            this.colTotalGVRQty.Width = 60;
            // 
            // colTotalGVRConsQty
            // 
            this.colTotalGVRConsQty.FieldName = "TotalGVRConsQty";
            this.colTotalGVRConsQty.Name = "colTotalGVRConsQty";
            this.colTotalGVRConsQty.OptionsColumn.AllowEdit = false;
            this.colTotalGVRConsQty.OptionsColumn.AllowFocus = false;
            this.colTotalGVRConsQty.OptionsColumn.AllowSize = false;
            this.colTotalGVRConsQty.OptionsColumn.FixedWidth = true;
            this.colTotalGVRConsQty.OptionsColumn.ReadOnly = true;
            this.colTotalGVRConsQty.Visible = true;
            this.colTotalGVRConsQty.VisibleIndex = 7;
            this.colTotalGVRConsQty.Width = 60;
            // 
            // colAvgCost
            // 
            this.colAvgCost.DisplayFormat.FormatString = "{0:N2}";
            this.colAvgCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAvgCost.FieldName = "AvgCost";
            this.colAvgCost.Name = "colAvgCost";
            this.colAvgCost.OptionsColumn.AllowEdit = false;
            this.colAvgCost.OptionsColumn.AllowFocus = false;
            this.colAvgCost.OptionsColumn.AllowSize = false;
            this.colAvgCost.OptionsColumn.FixedWidth = true;
            this.colAvgCost.OptionsColumn.ReadOnly = true;
            this.colAvgCost.Visible = true;
            this.colAvgCost.VisibleIndex = 8;
            this.colAvgCost.Width = 85;
            // 
            // colTotalCCVQty
            // 
            this.colTotalCCVQty.FieldName = "TotalCCVQty";
            this.colTotalCCVQty.Name = "colTotalCCVQty";
            this.colTotalCCVQty.OptionsColumn.AllowEdit = false;
            this.colTotalCCVQty.OptionsColumn.AllowFocus = false;
            this.colTotalCCVQty.OptionsColumn.AllowSize = false;
            this.colTotalCCVQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTotalCCVQty.OptionsColumn.FixedWidth = true;
            this.colTotalCCVQty.OptionsColumn.ReadOnly = true;
            this.colTotalCCVQty.Visible = true;
            this.colTotalCCVQty.VisibleIndex = 9;
            this.colTotalCCVQty.Width = 55;
            // 
            // colTotalCCVConsQty
            // 
            this.colTotalCCVConsQty.FieldName = "TotalCCVConsQty";
            this.colTotalCCVConsQty.Name = "colTotalCCVConsQty";
            this.colTotalCCVConsQty.OptionsColumn.AllowEdit = false;
            this.colTotalCCVConsQty.OptionsColumn.AllowFocus = false;
            this.colTotalCCVConsQty.OptionsColumn.AllowSize = false;
            this.colTotalCCVConsQty.OptionsColumn.FixedWidth = true;
            this.colTotalCCVConsQty.OptionsColumn.ReadOnly = true;
            this.colTotalCCVConsQty.Visible = true;
            this.colTotalCCVConsQty.VisibleIndex = 10;
            this.colTotalCCVConsQty.Width = 55;
            // 
            // colTotalIBTQty
            // 
            this.colTotalIBTQty.FieldName = "TotalIBTQty";
            this.colTotalIBTQty.Name = "colTotalIBTQty";
            this.colTotalIBTQty.OptionsColumn.AllowEdit = false;
            this.colTotalIBTQty.OptionsColumn.AllowFocus = false;
            this.colTotalIBTQty.OptionsColumn.AllowSize = false;
            this.colTotalIBTQty.OptionsColumn.FixedWidth = true;
            this.colTotalIBTQty.OptionsColumn.ReadOnly = true;
            this.colTotalIBTQty.Visible = true;
            this.colTotalIBTQty.VisibleIndex = 11;
            this.colTotalIBTQty.Width = 60;
            // 
            // colTotalIBTConsQty
            // 
            this.colTotalIBTConsQty.FieldName = "TotalIBTConsQty";
            this.colTotalIBTConsQty.Name = "colTotalIBTConsQty";
            this.colTotalIBTConsQty.OptionsColumn.AllowEdit = false;
            this.colTotalIBTConsQty.OptionsColumn.AllowFocus = false;
            this.colTotalIBTConsQty.OptionsColumn.AllowSize = false;
            this.colTotalIBTConsQty.OptionsColumn.FixedWidth = true;
            this.colTotalIBTConsQty.OptionsColumn.ReadOnly = true;
            this.colTotalIBTConsQty.Visible = true;
            this.colTotalIBTConsQty.VisibleIndex = 12;
            this.colTotalIBTConsQty.Width = 60;
            // 
            // colTotalInvoiceQty
            // 
            this.colTotalInvoiceQty.FieldName = "TotalInvoiceQty";
            this.colTotalInvoiceQty.Name = "colTotalInvoiceQty";
            this.colTotalInvoiceQty.OptionsColumn.AllowEdit = false;
            this.colTotalInvoiceQty.OptionsColumn.AllowFocus = false;
            this.colTotalInvoiceQty.OptionsColumn.AllowSize = false;
            this.colTotalInvoiceQty.OptionsColumn.FixedWidth = true;
            this.colTotalInvoiceQty.OptionsColumn.ReadOnly = true;
            this.colTotalInvoiceQty.Visible = true;
            this.colTotalInvoiceQty.VisibleIndex = 13;
            this.colTotalInvoiceQty.Width = 65;
            // 
            // colTotalInvoiceConsQty
            // 
            this.colTotalInvoiceConsQty.FieldName = "TotalInvoiceConsQty";
            this.colTotalInvoiceConsQty.Name = "colTotalInvoiceConsQty";
            this.colTotalInvoiceConsQty.OptionsColumn.AllowEdit = false;
            this.colTotalInvoiceConsQty.OptionsColumn.AllowFocus = false;
            this.colTotalInvoiceConsQty.OptionsColumn.AllowSize = false;
            this.colTotalInvoiceConsQty.OptionsColumn.FixedWidth = true;
            this.colTotalInvoiceConsQty.OptionsColumn.ReadOnly = true;
            this.colTotalInvoiceConsQty.Visible = true;
            this.colTotalInvoiceConsQty.VisibleIndex = 14;
            this.colTotalInvoiceConsQty.Width = 65;
            // 
            // colTotalCreditQty
            // 
            this.colTotalCreditQty.FieldName = "TotalCreditQty";
            this.colTotalCreditQty.Name = "colTotalCreditQty";
            this.colTotalCreditQty.OptionsColumn.AllowEdit = false;
            this.colTotalCreditQty.OptionsColumn.AllowFocus = false;
            this.colTotalCreditQty.OptionsColumn.AllowSize = false;
            this.colTotalCreditQty.OptionsColumn.FixedWidth = true;
            this.colTotalCreditQty.OptionsColumn.ReadOnly = true;
            this.colTotalCreditQty.Visible = true;
            this.colTotalCreditQty.VisibleIndex = 15;
            this.colTotalCreditQty.Width = 58;
            // 
            // colTotalCreditConsQty
            // 
            this.colTotalCreditConsQty.FieldName = "TotalCreditConsQty";
            this.colTotalCreditConsQty.Name = "colTotalCreditConsQty";
            this.colTotalCreditConsQty.OptionsColumn.AllowEdit = false;
            this.colTotalCreditConsQty.OptionsColumn.AllowFocus = false;
            this.colTotalCreditConsQty.OptionsColumn.AllowSize = false;
            this.colTotalCreditConsQty.OptionsColumn.FixedWidth = true;
            this.colTotalCreditConsQty.OptionsColumn.ReadOnly = true;
            this.colTotalCreditConsQty.Visible = true;
            this.colTotalCreditConsQty.VisibleIndex = 16;
            this.colTotalCreditConsQty.Width = 58;
            // 
            // colExpectedOHQty
            // 
            this.colExpectedOHQty.FieldName = "ExpectedOHQty";
            this.colExpectedOHQty.Name = "colExpectedOHQty";
            this.colExpectedOHQty.OptionsColumn.AllowEdit = false;
            this.colExpectedOHQty.OptionsColumn.AllowFocus = false;
            this.colExpectedOHQty.OptionsColumn.AllowSize = false;
            this.colExpectedOHQty.OptionsColumn.FixedWidth = true;
            this.colExpectedOHQty.OptionsColumn.ReadOnly = true;
            this.colExpectedOHQty.Visible = true;
            this.colExpectedOHQty.VisibleIndex = 17;
            this.colExpectedOHQty.Width = 77;
            // 
            // colExpectedConsOHQty
            // 
            this.colExpectedConsOHQty.FieldName = "ExpectedConsOHQty";
            this.colExpectedConsOHQty.Name = "colExpectedConsOHQty";
            this.colExpectedConsOHQty.OptionsColumn.AllowEdit = false;
            this.colExpectedConsOHQty.OptionsColumn.AllowFocus = false;
            this.colExpectedConsOHQty.OptionsColumn.AllowSize = false;
            this.colExpectedConsOHQty.OptionsColumn.FixedWidth = true;
            this.colExpectedConsOHQty.OptionsColumn.ReadOnly = true;
            this.colExpectedConsOHQty.Visible = true;
            this.colExpectedConsOHQty.VisibleIndex = 18;
            this.colExpectedConsOHQty.Width = 76;
            // 
            // colVarOHQty
            // 
            this.colVarOHQty.FieldName = "VarOHQty";
            this.colVarOHQty.Name = "colVarOHQty";
            this.colVarOHQty.OptionsColumn.AllowEdit = false;
            this.colVarOHQty.OptionsColumn.AllowFocus = false;
            this.colVarOHQty.OptionsColumn.AllowSize = false;
            this.colVarOHQty.OptionsColumn.FixedWidth = true;
            this.colVarOHQty.OptionsColumn.ReadOnly = true;
            this.colVarOHQty.Visible = true;
            this.colVarOHQty.VisibleIndex = 19;
            this.colVarOHQty.Width = 55;
            // 
            // colVarConsOHQty
            // 
            this.colVarConsOHQty.FieldName = "VarConsOHQty";
            this.colVarConsOHQty.Name = "colVarConsOHQty";
            this.colVarConsOHQty.OptionsColumn.AllowEdit = false;
            this.colVarConsOHQty.OptionsColumn.AllowFocus = false;
            this.colVarConsOHQty.OptionsColumn.AllowSize = false;
            this.colVarConsOHQty.OptionsColumn.FixedWidth = true;
            this.colVarConsOHQty.OptionsColumn.ReadOnly = true;
            this.colVarConsOHQty.Visible = true;
            this.colVarConsOHQty.VisibleIndex = 20;
            this.colVarConsOHQty.Width = 55;
            // 
            // colLRCAdjust
            // 
            this.colLRCAdjust.FieldName = "LRCAdjust";
            this.colLRCAdjust.Name = "colLRCAdjust";
            this.colLRCAdjust.OptionsColumn.AllowEdit = false;
            this.colLRCAdjust.OptionsColumn.AllowFocus = false;
            this.colLRCAdjust.OptionsColumn.AllowSize = false;
            this.colLRCAdjust.OptionsColumn.FixedWidth = true;
            this.colLRCAdjust.OptionsColumn.ReadOnly = true;
            this.colLRCAdjust.Visible = true;
            this.colLRCAdjust.VisibleIndex = 21;
            this.colLRCAdjust.Width = 60;
            // 
            // colGPPerc
            // 
            this.colGPPerc.FieldName = "GPPerc";
            this.colGPPerc.Name = "colGPPerc";
            this.colGPPerc.Visible = true;
            this.colGPPerc.VisibleIndex = 22;
            this.colGPPerc.Width = 60;
            // 
            // bgwAnaliseStock
            // 
            this.bgwAnaliseStock.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwAnaliseStock_DoWork);
            this.bgwAnaliseStock.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwAnaliseStock_RunWorkerCompleted);
            // 
            // pgpProcessStock
            // 
            this.pgpProcessStock.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessStock.Appearance.Options.UseBackColor = true;
            this.pgpProcessStock.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pgpProcessStock.AppearanceCaption.Options.UseFont = true;
            this.pgpProcessStock.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.pgpProcessStock.AppearanceDescription.Options.UseFont = true;
            this.pgpProcessStock.Description = "Processing Inventory ...";
            this.pgpProcessStock.Location = new System.Drawing.Point(30, 132);
            this.pgpProcessStock.Name = "pgpProcessStock";
            this.pgpProcessStock.Size = new System.Drawing.Size(575, 42);
            this.pgpProcessStock.TabIndex = 42;
            this.pgpProcessStock.Text = "progressPanel2";
            this.pgpProcessStock.Visible = false;
            // 
            // frmStockAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1316, 528);
            this.Controls.Add(this.pgpProcessStock);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "frmStockAnalysis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Stock Analysis";
            this.Load += new System.EventHandler(this.frmStockAnalysis_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDGTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItemQtyCostAnalysis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        public DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.DateEdit deFromDate;
        private DevExpress.XtraEditors.SimpleButton btnProcessInventory;
        private DevExpress.XtraEditors.PanelControl pnlDGTB;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvItems;
        private System.ComponentModel.BackgroundWorker bgwAnaliseStock;
        private DevExpress.XtraWaitForm.ProgressPanel pgpProcessStock;
        private System.Windows.Forms.BindingSource bsItemQtyCostAnalysis;
        private DevExpress.XtraGrid.Columns.GridColumn colPartNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrentOHQty;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrentConsOHQty;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrentLRC;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrentSelling;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalGVRQty;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalGVRConsQty;
        private DevExpress.XtraGrid.Columns.GridColumn colAvgCost;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalCCVQty;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalCCVConsQty;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalIBTQty;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalIBTConsQty;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalInvoiceQty;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalInvoiceConsQty;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalCreditQty;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalCreditConsQty;
        private DevExpress.XtraGrid.Columns.GridColumn colExpectedOHQty;
        private DevExpress.XtraGrid.Columns.GridColumn colExpectedConsOHQty;
        private DevExpress.XtraGrid.Columns.GridColumn colVarOHQty;
        private DevExpress.XtraGrid.Columns.GridColumn colVarConsOHQty;
        private DevExpress.XtraGrid.Columns.GridColumn colLRCAdjust;
        private DevExpress.XtraGrid.Columns.GridColumn colGPPerc;
    }
}
