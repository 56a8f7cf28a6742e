namespace MiraLin.UserControls.Filters
{
    partial class ctrlFilterGRV
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression3 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule4 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression4 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule5 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression5 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule6 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression6 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule7 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression7 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule8 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression8 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule9 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression9 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlFilterGRV));
            this.colSalesPerc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvGRVListItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGRVAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGRVQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalesQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalesCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIBTQty1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIBTTotal1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCCVQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCCVTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalOutCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGRVOutsAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGRVList = new DevExpress.XtraGrid.GridControl();
            this.bsGRVFilterItem = new System.Windows.Forms.BindingSource();
            this.gvGRVList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGRVDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGRVNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnViewGRV = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colOrderNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnViewPO = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colSupplierNumber1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSupplierName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colByUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExclusive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInclusive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalSalesPerc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPOPO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvItemDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAliasItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInventoryType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGRVTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGRVQty1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalesQty1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalesTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIBTQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIBTTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCCVQty1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCCVTotal1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGRVOutsAmount1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalesPerc1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.chkExcludeIBTUsage = new DevExpress.XtraEditors.CheckEdit();
            this.btnCreateUsageReport = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.flyoutPanel = new DevExpress.Utils.FlyoutPanel();
            this.flyoutPanelControl1 = new DevExpress.Utils.FlyoutPanelControl();
            this.rgPrintOption = new DevExpress.XtraEditors.RadioGroup();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.rgOptions = new DevExpress.XtraEditors.RadioGroup();
            this.btnProcessGRV = new DevExpress.XtraEditors.SimpleButton();
            this.chkDetail = new DevExpress.XtraEditors.CheckEdit();
            this.chkALL = new DevExpress.XtraEditors.CheckEdit();
            this.sluSuppliers = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.bsSupplierList = new System.Windows.Forms.BindingSource();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSupplierNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSupplierName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.chkByDate = new DevExpress.XtraEditors.CheckEdit();
            this.pnlDTP = new DevExpress.XtraEditors.PanelControl();
            this.bgwProcess = new System.ComponentModel.BackgroundWorker();
            this.pgpProcess = new DevExpress.XtraWaitForm.ProgressPanel();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.bgwUsageReport = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.gvGRVListItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGRVList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGRVFilterItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGRVList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnViewGRV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnViewPO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItemDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkExcludeIBTUsage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel)).BeginInit();
            this.flyoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).BeginInit();
            this.flyoutPanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgPrintOption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkALL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sluSuppliers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSupplierList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkByDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.SuspendLayout();
            // 
            // colSalesPerc
            // 
            this.colSalesPerc.Caption = "Sold %";
            this.colSalesPerc.DisplayFormat.FormatString = "{0:N2}";
            this.colSalesPerc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSalesPerc.FieldName = "SalesPerc";
            this.colSalesPerc.Name = "colSalesPerc";
            this.colSalesPerc.OptionsColumn.AllowEdit = false;
            this.colSalesPerc.OptionsColumn.AllowFocus = false;
            this.colSalesPerc.OptionsColumn.AllowSize = false;
            this.colSalesPerc.OptionsColumn.FixedWidth = true;
            this.colSalesPerc.OptionsColumn.ReadOnly = true;
            this.colSalesPerc.Visible = true;
            this.colSalesPerc.VisibleIndex = 10;
            this.colSalesPerc.Width = 80;
            // 
            // gvGRVListItems
            // 
            this.gvGRVListItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colType,
            this.colGRVAmount,
            this.colGRVQty,
            this.colSalesQty,
            this.colSalesCost,
            this.colIBTQty1,
            this.colIBTTotal1,
            this.colCCVQty,
            this.colCCVTotal,
            this.colTotalOutCost,
            this.colGRVOutsAmount,
            this.colSalesPerc});
            gridFormatRule1.ApplyToRow = true;
            gridFormatRule1.Column = this.colSalesPerc;
            gridFormatRule1.Name = "60Up";
            formatConditionRuleExpression1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            formatConditionRuleExpression1.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression1.Expression = "[SalesPerc] > 40";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.ApplyToRow = true;
            gridFormatRule2.Column = this.colSalesPerc;
            gridFormatRule2.Name = "60Down";
            formatConditionRuleExpression2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            formatConditionRuleExpression2.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression2.Expression = "[SalesPerc] <= 40";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            gridFormatRule3.ApplyToRow = true;
            gridFormatRule3.Column = this.colSalesPerc;
            gridFormatRule3.Name = "40Down";
            formatConditionRuleExpression3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            formatConditionRuleExpression3.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression3.Expression = "[SalesPerc] <= 20";
            gridFormatRule3.Rule = formatConditionRuleExpression3;
            this.gvGRVListItems.FormatRules.Add(gridFormatRule1);
            this.gvGRVListItems.FormatRules.Add(gridFormatRule2);
            this.gvGRVListItems.FormatRules.Add(gridFormatRule3);
            this.gvGRVListItems.GridControl = this.gcGRVList;
            this.gvGRVListItems.Name = "gvGRVListItems";
            this.gvGRVListItems.OptionsView.ColumnAutoWidth = false;
            this.gvGRVListItems.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gvGRVListItems.OptionsView.ShowFooter = true;
            this.gvGRVListItems.OptionsView.ShowGroupPanel = false;
            // 
            // colType
            // 
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.OptionsColumn.AllowEdit = false;
            this.colType.OptionsColumn.AllowFocus = false;
            this.colType.OptionsColumn.AllowSize = false;
            this.colType.OptionsColumn.FixedWidth = true;
            this.colType.OptionsColumn.ReadOnly = true;
            this.colType.Visible = true;
            this.colType.VisibleIndex = 0;
            this.colType.Width = 180;
            // 
            // colGRVAmount
            // 
            this.colGRVAmount.Caption = "GRV Amt";
            this.colGRVAmount.DisplayFormat.FormatString = "{0:N2}";
            this.colGRVAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colGRVAmount.FieldName = "GRVAmount";
            this.colGRVAmount.Name = "colGRVAmount";
            this.colGRVAmount.OptionsColumn.AllowEdit = false;
            this.colGRVAmount.OptionsColumn.AllowFocus = false;
            this.colGRVAmount.OptionsColumn.AllowSize = false;
            this.colGRVAmount.OptionsColumn.FixedWidth = true;
            this.colGRVAmount.OptionsColumn.ReadOnly = true;
            this.colGRVAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GRVAmount", "{0:N2}")});
            this.colGRVAmount.Visible = true;
            this.colGRVAmount.VisibleIndex = 2;
            this.colGRVAmount.Width = 90;
            // 
            // colGRVQty
            // 
            this.colGRVQty.Caption = "GRV Qty";
            this.colGRVQty.DisplayFormat.FormatString = "{0:N2}";
            this.colGRVQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colGRVQty.FieldName = "GRVQty";
            this.colGRVQty.Name = "colGRVQty";
            this.colGRVQty.OptionsColumn.AllowEdit = false;
            this.colGRVQty.OptionsColumn.AllowFocus = false;
            this.colGRVQty.OptionsColumn.AllowSize = false;
            this.colGRVQty.OptionsColumn.FixedWidth = true;
            this.colGRVQty.OptionsColumn.ReadOnly = true;
            this.colGRVQty.Visible = true;
            this.colGRVQty.VisibleIndex = 1;
            this.colGRVQty.Width = 60;
            // 
            // colSalesQty
            // 
            this.colSalesQty.Caption = "Inv Qty";
            this.colSalesQty.DisplayFormat.FormatString = "{0:N2}";
            this.colSalesQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSalesQty.FieldName = "SalesQty";
            this.colSalesQty.Name = "colSalesQty";
            this.colSalesQty.OptionsColumn.AllowEdit = false;
            this.colSalesQty.OptionsColumn.AllowFocus = false;
            this.colSalesQty.OptionsColumn.AllowSize = false;
            this.colSalesQty.OptionsColumn.FixedWidth = true;
            this.colSalesQty.OptionsColumn.ReadOnly = true;
            this.colSalesQty.Visible = true;
            this.colSalesQty.VisibleIndex = 3;
            this.colSalesQty.Width = 60;
            // 
            // colSalesCost
            // 
            this.colSalesCost.Caption = "Inv Total";
            this.colSalesCost.DisplayFormat.FormatString = "{0:N2}";
            this.colSalesCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSalesCost.FieldName = "SalesCost";
            this.colSalesCost.Name = "colSalesCost";
            this.colSalesCost.OptionsColumn.AllowEdit = false;
            this.colSalesCost.OptionsColumn.AllowFocus = false;
            this.colSalesCost.OptionsColumn.AllowSize = false;
            this.colSalesCost.OptionsColumn.FixedWidth = true;
            this.colSalesCost.OptionsColumn.ReadOnly = true;
            this.colSalesCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SalesCost", "{0:N2}")});
            this.colSalesCost.Visible = true;
            this.colSalesCost.VisibleIndex = 4;
            this.colSalesCost.Width = 90;
            // 
            // colIBTQty1
            // 
            this.colIBTQty1.Caption = "IBT Qty";
            this.colIBTQty1.DisplayFormat.FormatString = "{0:N2}";
            this.colIBTQty1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colIBTQty1.FieldName = "IBTQty";
            this.colIBTQty1.Name = "colIBTQty1";
            this.colIBTQty1.OptionsColumn.AllowEdit = false;
            this.colIBTQty1.OptionsColumn.AllowFocus = false;
            this.colIBTQty1.OptionsColumn.AllowSize = false;
            this.colIBTQty1.OptionsColumn.FixedWidth = true;
            this.colIBTQty1.OptionsColumn.ReadOnly = true;
            this.colIBTQty1.Visible = true;
            this.colIBTQty1.VisibleIndex = 5;
            this.colIBTQty1.Width = 60;
            // 
            // colIBTTotal1
            // 
            this.colIBTTotal1.Caption = "IBT Total";
            this.colIBTTotal1.DisplayFormat.FormatString = "{0:N2}";
            this.colIBTTotal1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colIBTTotal1.FieldName = "IBTTotal";
            this.colIBTTotal1.Name = "colIBTTotal1";
            this.colIBTTotal1.OptionsColumn.AllowEdit = false;
            this.colIBTTotal1.OptionsColumn.AllowFocus = false;
            this.colIBTTotal1.OptionsColumn.AllowSize = false;
            this.colIBTTotal1.OptionsColumn.FixedWidth = true;
            this.colIBTTotal1.OptionsColumn.ReadOnly = true;
            this.colIBTTotal1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "IBTTotal", "{0:N2}")});
            this.colIBTTotal1.Visible = true;
            this.colIBTTotal1.VisibleIndex = 6;
            this.colIBTTotal1.Width = 90;
            // 
            // colCCVQty
            // 
            this.colCCVQty.Caption = "CCV Qty";
            this.colCCVQty.DisplayFormat.FormatString = "{0:N2}";
            this.colCCVQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCCVQty.FieldName = "CCVQty";
            this.colCCVQty.Name = "colCCVQty";
            this.colCCVQty.OptionsColumn.AllowEdit = false;
            this.colCCVQty.OptionsColumn.AllowFocus = false;
            this.colCCVQty.OptionsColumn.AllowSize = false;
            this.colCCVQty.OptionsColumn.FixedWidth = true;
            this.colCCVQty.OptionsColumn.ReadOnly = true;
            this.colCCVQty.Visible = true;
            this.colCCVQty.VisibleIndex = 7;
            this.colCCVQty.Width = 60;
            // 
            // colCCVTotal
            // 
            this.colCCVTotal.Caption = "CCV Total";
            this.colCCVTotal.DisplayFormat.FormatString = "{0:N2}";
            this.colCCVTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCCVTotal.FieldName = "CCVTotal";
            this.colCCVTotal.Name = "colCCVTotal";
            this.colCCVTotal.OptionsColumn.AllowEdit = false;
            this.colCCVTotal.OptionsColumn.AllowFocus = false;
            this.colCCVTotal.OptionsColumn.AllowSize = false;
            this.colCCVTotal.OptionsColumn.FixedWidth = true;
            this.colCCVTotal.OptionsColumn.ReadOnly = true;
            this.colCCVTotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "CCVTotal", "{0:N2}")});
            this.colCCVTotal.Visible = true;
            this.colCCVTotal.VisibleIndex = 8;
            this.colCCVTotal.Width = 90;
            // 
            // colTotalOutCost
            // 
            this.colTotalOutCost.DisplayFormat.FormatString = "{0:N2}";
            this.colTotalOutCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalOutCost.FieldName = "TotalOutCost";
            this.colTotalOutCost.Name = "colTotalOutCost";
            this.colTotalOutCost.OptionsColumn.AllowEdit = false;
            this.colTotalOutCost.OptionsColumn.AllowFocus = false;
            this.colTotalOutCost.OptionsColumn.AllowSize = false;
            this.colTotalOutCost.OptionsColumn.FixedWidth = true;
            this.colTotalOutCost.OptionsColumn.ReadOnly = true;
            // 
            // colGRVOutsAmount
            // 
            this.colGRVOutsAmount.Caption = "GRV Outs Amt";
            this.colGRVOutsAmount.DisplayFormat.FormatString = "{0:N2}";
            this.colGRVOutsAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colGRVOutsAmount.FieldName = "GRVOutsAmount";
            this.colGRVOutsAmount.Name = "colGRVOutsAmount";
            this.colGRVOutsAmount.OptionsColumn.AllowEdit = false;
            this.colGRVOutsAmount.OptionsColumn.AllowFocus = false;
            this.colGRVOutsAmount.OptionsColumn.AllowSize = false;
            this.colGRVOutsAmount.OptionsColumn.FixedWidth = true;
            this.colGRVOutsAmount.OptionsColumn.ReadOnly = true;
            this.colGRVOutsAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GRVOutsAmount", "{0:N2}")});
            this.colGRVOutsAmount.Visible = true;
            this.colGRVOutsAmount.VisibleIndex = 9;
            this.colGRVOutsAmount.Width = 90;
            // 
            // gcGRVList
            // 
            this.gcGRVList.DataSource = this.bsGRVFilterItem;
            this.gcGRVList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcGRVList.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridLevelNode1.LevelTemplate = this.gvGRVListItems;
            gridLevelNode2.LevelTemplate = this.gvItemDetail;
            gridLevelNode2.RelationName = "ItemsDetail";
            gridLevelNode1.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode2});
            gridLevelNode1.RelationName = "FilterItems";
            this.gcGRVList.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gcGRVList.Location = new System.Drawing.Point(0, 0);
            this.gcGRVList.MainView = this.gvGRVList;
            this.gcGRVList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcGRVList.Name = "gcGRVList";
            this.gcGRVList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnViewGRV,
            this.bbtnViewPO});
            this.gcGRVList.Size = new System.Drawing.Size(1080, 502);
            this.gcGRVList.TabIndex = 3;
            this.gcGRVList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGRVList,
            this.gvItemDetail,
            this.gvGRVListItems});
            this.gcGRVList.Click += new System.EventHandler(this.gcGRVList_Click);
            // 
            // bsGRVFilterItem
            // 
            this.bsGRVFilterItem.DataSource = typeof(Inventories.GRVFilterItem);
            // 
            // gvGRVList
            // 
            this.gvGRVList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGRVDate,
            this.colGRVNumber,
            this.colOrderNumber,
            this.colSupplierNumber1,
            this.colSupplierName1,
            this.colByUser,
            this.colExclusive,
            this.colInclusive,
            this.colTotalSalesPerc,
            this.colPOPO});
            gridFormatRule4.ApplyToRow = true;
            gridFormatRule4.Column = this.colTotalSalesPerc;
            gridFormatRule4.Name = "60Up";
            formatConditionRuleExpression4.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            formatConditionRuleExpression4.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression4.Expression = "[TotalSalesPerc] > 40";
            gridFormatRule4.Rule = formatConditionRuleExpression4;
            gridFormatRule5.ApplyToRow = true;
            gridFormatRule5.Column = this.colTotalSalesPerc;
            gridFormatRule5.Name = "60Less";
            formatConditionRuleExpression5.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            formatConditionRuleExpression5.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression5.Expression = "[TotalSalesPerc] <= 40";
            gridFormatRule5.Rule = formatConditionRuleExpression5;
            gridFormatRule6.ApplyToRow = true;
            gridFormatRule6.Column = this.colTotalSalesPerc;
            gridFormatRule6.Name = "40Less";
            formatConditionRuleExpression6.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            formatConditionRuleExpression6.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression6.Expression = "[TotalSalesPerc] <= 20";
            gridFormatRule6.Rule = formatConditionRuleExpression6;
            this.gvGRVList.FormatRules.Add(gridFormatRule4);
            this.gvGRVList.FormatRules.Add(gridFormatRule5);
            this.gvGRVList.FormatRules.Add(gridFormatRule6);
            this.gvGRVList.GridControl = this.gcGRVList;
            this.gvGRVList.Name = "gvGRVList";
            this.gvGRVList.OptionsView.ShowFooter = true;
            this.gvGRVList.OptionsView.ShowGroupPanel = false;
            this.gvGRVList.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvGRVList_RowClick);
            this.gvGRVList.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvGRVList_RowCellClick);
            this.gvGRVList.EndSorting += new System.EventHandler(this.gvGRVList_EndSorting);
            this.gvGRVList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvGRVList_FocusedRowChanged);
            // 
            // colGRVDate
            // 
            this.colGRVDate.DisplayFormat.FormatString = "d";
            this.colGRVDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colGRVDate.FieldName = "GRVDate";
            this.colGRVDate.Name = "colGRVDate";
            this.colGRVDate.OptionsColumn.AllowEdit = false;
            this.colGRVDate.OptionsColumn.AllowFocus = false;
            this.colGRVDate.OptionsColumn.AllowSize = false;
            this.colGRVDate.OptionsColumn.FixedWidth = true;
            this.colGRVDate.OptionsColumn.ReadOnly = true;
            this.colGRVDate.Visible = true;
            this.colGRVDate.VisibleIndex = 0;
            this.colGRVDate.Width = 90;
            // 
            // colGRVNumber
            // 
            this.colGRVNumber.ColumnEdit = this.bbtnViewGRV;
            this.colGRVNumber.FieldName = "GRVNumber";
            this.colGRVNumber.Name = "colGRVNumber";
            this.colGRVNumber.OptionsColumn.AllowSize = false;
            this.colGRVNumber.OptionsColumn.FixedWidth = true;
            this.colGRVNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colGRVNumber.Visible = true;
            this.colGRVNumber.VisibleIndex = 1;
            this.colGRVNumber.Width = 100;
            // 
            // bbtnViewGRV
            // 
            this.bbtnViewGRV.AutoHeight = false;
            this.bbtnViewGRV.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bbtnViewGRV.Name = "bbtnViewGRV";
            this.bbtnViewGRV.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnViewGRV_ButtonClick);
            // 
            // colOrderNumber
            // 
            this.colOrderNumber.ColumnEdit = this.bbtnViewPO;
            this.colOrderNumber.FieldName = "OrderNumber";
            this.colOrderNumber.Name = "colOrderNumber";
            this.colOrderNumber.OptionsColumn.AllowSize = false;
            this.colOrderNumber.OptionsColumn.FixedWidth = true;
            this.colOrderNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colOrderNumber.Visible = true;
            this.colOrderNumber.VisibleIndex = 2;
            this.colOrderNumber.Width = 100;
            // 
            // bbtnViewPO
            // 
            this.bbtnViewPO.AutoHeight = false;
            this.bbtnViewPO.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bbtnViewPO.Name = "bbtnViewPO";
            this.bbtnViewPO.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnViewPO_ButtonClick);
            // 
            // colSupplierNumber1
            // 
            this.colSupplierNumber1.FieldName = "SupplierNumber";
            this.colSupplierNumber1.Name = "colSupplierNumber1";
            // 
            // colSupplierName1
            // 
            this.colSupplierName1.FieldName = "SupplierName";
            this.colSupplierName1.Name = "colSupplierName1";
            this.colSupplierName1.OptionsColumn.AllowEdit = false;
            this.colSupplierName1.OptionsColumn.AllowFocus = false;
            this.colSupplierName1.OptionsColumn.ReadOnly = true;
            this.colSupplierName1.Visible = true;
            this.colSupplierName1.VisibleIndex = 3;
            this.colSupplierName1.Width = 438;
            // 
            // colByUser
            // 
            this.colByUser.FieldName = "ByUser";
            this.colByUser.Name = "colByUser";
            this.colByUser.OptionsColumn.AllowEdit = false;
            this.colByUser.OptionsColumn.AllowFocus = false;
            this.colByUser.OptionsColumn.AllowSize = false;
            this.colByUser.OptionsColumn.FixedWidth = true;
            this.colByUser.OptionsColumn.ReadOnly = true;
            this.colByUser.Visible = true;
            this.colByUser.VisibleIndex = 4;
            this.colByUser.Width = 80;
            // 
            // colExclusive
            // 
            this.colExclusive.DisplayFormat.FormatString = "{0:N2}";
            this.colExclusive.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colExclusive.FieldName = "Exclusive";
            this.colExclusive.Name = "colExclusive";
            this.colExclusive.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Exclusive", "{0:N2}")});
            this.colExclusive.Visible = true;
            this.colExclusive.VisibleIndex = 5;
            // 
            // colInclusive
            // 
            this.colInclusive.DisplayFormat.FormatString = "{0:N2}";
            this.colInclusive.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInclusive.FieldName = "Inclusive";
            this.colInclusive.Name = "colInclusive";
            this.colInclusive.OptionsColumn.AllowEdit = false;
            this.colInclusive.OptionsColumn.AllowFocus = false;
            this.colInclusive.OptionsColumn.AllowSize = false;
            this.colInclusive.OptionsColumn.FixedWidth = true;
            this.colInclusive.OptionsColumn.ReadOnly = true;
            this.colInclusive.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Inclusive", "{0:N2}")});
            this.colInclusive.Visible = true;
            this.colInclusive.VisibleIndex = 6;
            this.colInclusive.Width = 90;
            // 
            // colTotalSalesPerc
            // 
            this.colTotalSalesPerc.Caption = "Sales %";
            this.colTotalSalesPerc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalSalesPerc.FieldName = "TotalSalesPerc";
            this.colTotalSalesPerc.Name = "colTotalSalesPerc";
            this.colTotalSalesPerc.OptionsColumn.AllowEdit = false;
            this.colTotalSalesPerc.OptionsColumn.AllowFocus = false;
            this.colTotalSalesPerc.OptionsColumn.AllowSize = false;
            this.colTotalSalesPerc.OptionsColumn.FixedWidth = true;
            this.colTotalSalesPerc.OptionsColumn.ReadOnly = true;
            this.colTotalSalesPerc.Visible = true;
            this.colTotalSalesPerc.VisibleIndex = 7;
            this.colTotalSalesPerc.Width = 70;
            // 
            // colPOPO
            // 
            this.colPOPO.FieldName = "POPO";
            this.colPOPO.Name = "colPOPO";
            this.colPOPO.OptionsColumn.AllowEdit = false;
            this.colPOPO.OptionsColumn.AllowFocus = false;
            this.colPOPO.OptionsColumn.AllowSize = false;
            this.colPOPO.OptionsColumn.FixedWidth = true;
            this.colPOPO.OptionsColumn.ReadOnly = true;
            this.colPOPO.Visible = true;
            this.colPOPO.VisibleIndex = 8;
            this.colPOPO.Width = 70;
            // 
            // gvItemDetail
            // 
            this.gvItemDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colItemCode,
            this.colAliasItemCode,
            this.colInventoryType,
            this.colGRVTotal,
            this.colGRVQty1,
            this.colSalesQty1,
            this.colSalesTotal,
            this.colIBTQty,
            this.colIBTTotal,
            this.colIsAlias,
            this.colCCVQty1,
            this.colCCVTotal1,
            this.colGRVOutsAmount1,
            this.colSalesPerc1});
            gridFormatRule7.ApplyToRow = true;
            gridFormatRule7.Column = this.colSalesPerc1;
            gridFormatRule7.Name = "60UP";
            formatConditionRuleExpression7.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            formatConditionRuleExpression7.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression7.Expression = "[SalesPerc] > 40";
            gridFormatRule7.Rule = formatConditionRuleExpression7;
            gridFormatRule8.ApplyToRow = true;
            gridFormatRule8.Column = this.colSalesPerc1;
            gridFormatRule8.Name = "60Down";
            formatConditionRuleExpression8.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            formatConditionRuleExpression8.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression8.Expression = "[SalesPerc] <= 40";
            gridFormatRule8.Rule = formatConditionRuleExpression8;
            gridFormatRule9.ApplyToRow = true;
            gridFormatRule9.Column = this.colSalesPerc1;
            gridFormatRule9.Name = "40Down";
            formatConditionRuleExpression9.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            formatConditionRuleExpression9.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression9.Expression = "[SalesPerc] <= 20";
            gridFormatRule9.Rule = formatConditionRuleExpression9;
            this.gvItemDetail.FormatRules.Add(gridFormatRule7);
            this.gvItemDetail.FormatRules.Add(gridFormatRule8);
            this.gvItemDetail.FormatRules.Add(gridFormatRule9);
            this.gvItemDetail.GridControl = this.gcGRVList;
            this.gvItemDetail.Name = "gvItemDetail";
            this.gvItemDetail.OptionsView.ColumnAutoWidth = false;
            this.gvItemDetail.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gvItemDetail.OptionsView.ShowFooter = true;
            this.gvItemDetail.OptionsView.ShowGroupPanel = false;
            // 
            // colItemCode
            // 
            this.colItemCode.FieldName = "ItemCode";
            this.colItemCode.Name = "colItemCode";
            this.colItemCode.OptionsColumn.AllowSize = false;
            this.colItemCode.OptionsColumn.FixedWidth = true;
            this.colItemCode.OptionsColumn.ReadOnly = true;
            this.colItemCode.Visible = true;
            this.colItemCode.VisibleIndex = 0;
            this.colItemCode.Width = 120;
            // 
            // colAliasItemCode
            // 
            this.colAliasItemCode.FieldName = "AliasItemCode";
            this.colAliasItemCode.Name = "colAliasItemCode";
            this.colAliasItemCode.OptionsColumn.AllowEdit = false;
            this.colAliasItemCode.OptionsColumn.AllowFocus = false;
            this.colAliasItemCode.OptionsColumn.AllowSize = false;
            this.colAliasItemCode.OptionsColumn.FixedWidth = true;
            this.colAliasItemCode.OptionsColumn.ReadOnly = true;
            this.colAliasItemCode.Visible = true;
            this.colAliasItemCode.VisibleIndex = 1;
            this.colAliasItemCode.Width = 120;
            // 
            // colInventoryType
            // 
            this.colInventoryType.FieldName = "InventoryType";
            this.colInventoryType.Name = "colInventoryType";
            // 
            // colGRVTotal
            // 
            this.colGRVTotal.DisplayFormat.FormatString = "{0:N2}";
            this.colGRVTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colGRVTotal.FieldName = "GRVTotal";
            this.colGRVTotal.Name = "colGRVTotal";
            this.colGRVTotal.OptionsColumn.AllowEdit = false;
            this.colGRVTotal.OptionsColumn.AllowFocus = false;
            this.colGRVTotal.OptionsColumn.AllowSize = false;
            this.colGRVTotal.OptionsColumn.FixedWidth = true;
            this.colGRVTotal.OptionsColumn.ReadOnly = true;
            this.colGRVTotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GRVTotal", "{0:N2}")});
            this.colGRVTotal.Visible = true;
            this.colGRVTotal.VisibleIndex = 3;
            this.colGRVTotal.Width = 90;
            // 
            // colGRVQty1
            // 
            this.colGRVQty1.DisplayFormat.FormatString = "{0:N2}";
            this.colGRVQty1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colGRVQty1.FieldName = "GRVQty";
            this.colGRVQty1.Name = "colGRVQty1";
            this.colGRVQty1.OptionsColumn.AllowEdit = false;
            this.colGRVQty1.OptionsColumn.AllowFocus = false;
            this.colGRVQty1.OptionsColumn.AllowSize = false;
            this.colGRVQty1.OptionsColumn.FixedWidth = true;
            this.colGRVQty1.OptionsColumn.ReadOnly = true;
            this.colGRVQty1.Visible = true;
            this.colGRVQty1.VisibleIndex = 2;
            this.colGRVQty1.Width = 60;
            // 
            // colSalesQty1
            // 
            this.colSalesQty1.DisplayFormat.FormatString = "{0:N2}";
            this.colSalesQty1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSalesQty1.FieldName = "SalesQty";
            this.colSalesQty1.Name = "colSalesQty1";
            this.colSalesQty1.OptionsColumn.AllowEdit = false;
            this.colSalesQty1.OptionsColumn.AllowFocus = false;
            this.colSalesQty1.OptionsColumn.AllowSize = false;
            this.colSalesQty1.OptionsColumn.FixedWidth = true;
            this.colSalesQty1.OptionsColumn.ReadOnly = true;
            this.colSalesQty1.Visible = true;
            this.colSalesQty1.VisibleIndex = 4;
            this.colSalesQty1.Width = 60;
            // 
            // colSalesTotal
            // 
            this.colSalesTotal.DisplayFormat.FormatString = "{0:N2}";
            this.colSalesTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSalesTotal.FieldName = "SalesTotal";
            this.colSalesTotal.Name = "colSalesTotal";
            this.colSalesTotal.OptionsColumn.AllowEdit = false;
            this.colSalesTotal.OptionsColumn.AllowFocus = false;
            this.colSalesTotal.OptionsColumn.AllowSize = false;
            this.colSalesTotal.OptionsColumn.FixedWidth = true;
            this.colSalesTotal.OptionsColumn.ReadOnly = true;
            this.colSalesTotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SalesTotal", "{0:N2}")});
            this.colSalesTotal.Visible = true;
            this.colSalesTotal.VisibleIndex = 5;
            this.colSalesTotal.Width = 90;
            // 
            // colIBTQty
            // 
            this.colIBTQty.DisplayFormat.FormatString = "{0:N2}";
            this.colIBTQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colIBTQty.FieldName = "IBTQty";
            this.colIBTQty.Name = "colIBTQty";
            this.colIBTQty.OptionsColumn.AllowEdit = false;
            this.colIBTQty.OptionsColumn.AllowFocus = false;
            this.colIBTQty.OptionsColumn.AllowSize = false;
            this.colIBTQty.OptionsColumn.FixedWidth = true;
            this.colIBTQty.OptionsColumn.ReadOnly = true;
            this.colIBTQty.Visible = true;
            this.colIBTQty.VisibleIndex = 6;
            this.colIBTQty.Width = 60;
            // 
            // colIBTTotal
            // 
            this.colIBTTotal.DisplayFormat.FormatString = "{0:N2}";
            this.colIBTTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colIBTTotal.FieldName = "IBTTotal";
            this.colIBTTotal.Name = "colIBTTotal";
            this.colIBTTotal.OptionsColumn.AllowEdit = false;
            this.colIBTTotal.OptionsColumn.AllowFocus = false;
            this.colIBTTotal.OptionsColumn.AllowSize = false;
            this.colIBTTotal.OptionsColumn.FixedWidth = true;
            this.colIBTTotal.OptionsColumn.ReadOnly = true;
            this.colIBTTotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "IBTTotal", "{0:N2}")});
            this.colIBTTotal.Visible = true;
            this.colIBTTotal.VisibleIndex = 7;
            this.colIBTTotal.Width = 90;
            // 
            // colIsAlias
            // 
            this.colIsAlias.FieldName = "IsAlias";
            this.colIsAlias.Name = "colIsAlias";
            // 
            // colCCVQty1
            // 
            this.colCCVQty1.Caption = "CCV Qty";
            this.colCCVQty1.DisplayFormat.FormatString = "{0:N2}";
            this.colCCVQty1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCCVQty1.FieldName = "CCVQty";
            this.colCCVQty1.Name = "colCCVQty1";
            this.colCCVQty1.OptionsColumn.AllowEdit = false;
            this.colCCVQty1.OptionsColumn.AllowFocus = false;
            this.colCCVQty1.OptionsColumn.AllowSize = false;
            this.colCCVQty1.OptionsColumn.FixedWidth = true;
            this.colCCVQty1.OptionsColumn.ReadOnly = true;
            this.colCCVQty1.Visible = true;
            this.colCCVQty1.VisibleIndex = 8;
            this.colCCVQty1.Width = 60;
            // 
            // colCCVTotal1
            // 
            this.colCCVTotal1.Caption = "CCV Total";
            this.colCCVTotal1.DisplayFormat.FormatString = "{0:N2}";
            this.colCCVTotal1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCCVTotal1.FieldName = "CCVTotal";
            this.colCCVTotal1.Name = "colCCVTotal1";
            this.colCCVTotal1.OptionsColumn.AllowEdit = false;
            this.colCCVTotal1.OptionsColumn.AllowFocus = false;
            this.colCCVTotal1.OptionsColumn.AllowSize = false;
            this.colCCVTotal1.OptionsColumn.FixedWidth = true;
            this.colCCVTotal1.OptionsColumn.ReadOnly = true;
            this.colCCVTotal1.Visible = true;
            this.colCCVTotal1.VisibleIndex = 9;
            this.colCCVTotal1.Width = 90;
            // 
            // colGRVOutsAmount1
            // 
            this.colGRVOutsAmount1.DisplayFormat.FormatString = "{0:N2}";
            this.colGRVOutsAmount1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colGRVOutsAmount1.FieldName = "GRVOutsAmount";
            this.colGRVOutsAmount1.Name = "colGRVOutsAmount1";
            this.colGRVOutsAmount1.OptionsColumn.AllowEdit = false;
            this.colGRVOutsAmount1.OptionsColumn.AllowFocus = false;
            this.colGRVOutsAmount1.OptionsColumn.AllowSize = false;
            this.colGRVOutsAmount1.OptionsColumn.FixedWidth = true;
            this.colGRVOutsAmount1.OptionsColumn.ReadOnly = true;
            this.colGRVOutsAmount1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GRVOutsAmount", "{0:N2}")});
            this.colGRVOutsAmount1.Visible = true;
            this.colGRVOutsAmount1.VisibleIndex = 10;
            this.colGRVOutsAmount1.Width = 90;
            // 
            // colSalesPerc1
            // 
            this.colSalesPerc1.DisplayFormat.FormatString = "{0:N2}";
            this.colSalesPerc1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSalesPerc1.FieldName = "SalesPerc";
            this.colSalesPerc1.Name = "colSalesPerc1";
            this.colSalesPerc1.OptionsColumn.AllowEdit = false;
            this.colSalesPerc1.OptionsColumn.AllowFocus = false;
            this.colSalesPerc1.OptionsColumn.AllowSize = false;
            this.colSalesPerc1.OptionsColumn.FixedWidth = true;
            this.colSalesPerc1.OptionsColumn.ReadOnly = true;
            this.colSalesPerc1.Visible = true;
            this.colSalesPerc1.VisibleIndex = 11;
            this.colSalesPerc1.Width = 60;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.chkExcludeIBTUsage);
            this.panelControl1.Controls.Add(this.btnCreateUsageReport);
            this.panelControl1.Controls.Add(this.btnPrint);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 530);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1080, 30);
            this.panelControl1.TabIndex = 1;
            // 
            // chkExcludeIBTUsage
            // 
            this.chkExcludeIBTUsage.Location = new System.Drawing.Point(720, 5);
            this.chkExcludeIBTUsage.Name = "chkExcludeIBTUsage";
            this.chkExcludeIBTUsage.Properties.Caption = "Exclude IBT Usage";
            this.chkExcludeIBTUsage.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.chkExcludeIBTUsage.Size = new System.Drawing.Size(114, 19);
            this.chkExcludeIBTUsage.TabIndex = 53;
            this.chkExcludeIBTUsage.Visible = false;
            this.chkExcludeIBTUsage.CheckedChanged += new System.EventHandler(this.chkExcludeIBTUsage_CheckedChanged);
            // 
            // btnCreateUsageReport
            // 
            this.btnCreateUsageReport.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCreateUsageReport.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateUsageReport.Image")));
            this.btnCreateUsageReport.Location = new System.Drawing.Point(853, 2);
            this.btnCreateUsageReport.Name = "btnCreateUsageReport";
            this.btnCreateUsageReport.Size = new System.Drawing.Size(136, 26);
            this.btnCreateUsageReport.TabIndex = 32;
            this.btnCreateUsageReport.Text = "Create Usage Report";
            this.btnCreateUsageReport.Visible = false;
            this.btnCreateUsageReport.Click += new System.EventHandler(this.btnCreateUsageReport_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(989, 2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(89, 26);
            this.btnPrint.TabIndex = 30;
            this.btnPrint.Text = "Print";
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnPrint.MouseEnter += new System.EventHandler(this.btnPrint_MouseEnter);
            // 
            // flyoutPanel
            // 
            this.flyoutPanel.Controls.Add(this.flyoutPanelControl1);
            this.flyoutPanel.Location = new System.Drawing.Point(299, 474);
            this.flyoutPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.flyoutPanel.Name = "flyoutPanel";
            this.flyoutPanel.Size = new System.Drawing.Size(428, 24);
            this.flyoutPanel.TabIndex = 31;
            // 
            // flyoutPanelControl1
            // 
            this.flyoutPanelControl1.Controls.Add(this.rgPrintOption);
            this.flyoutPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flyoutPanelControl1.FlyoutPanel = this.flyoutPanel;
            this.flyoutPanelControl1.Location = new System.Drawing.Point(0, 0);
            this.flyoutPanelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.flyoutPanelControl1.Name = "flyoutPanelControl1";
            this.flyoutPanelControl1.Size = new System.Drawing.Size(428, 24);
            this.flyoutPanelControl1.TabIndex = 0;
            // 
            // rgPrintOption
            // 
            this.rgPrintOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgPrintOption.Location = new System.Drawing.Point(2, 2);
            this.rgPrintOption.Name = "rgPrintOption";
            this.rgPrintOption.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Summary"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Supplier"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Groups"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Detail"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Export"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Export Returns")});
            this.rgPrintOption.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.rgPrintOption.Size = new System.Drawing.Size(424, 20);
            this.rgPrintOption.TabIndex = 1;
            this.rgPrintOption.SelectedIndexChanged += new System.EventHandler(this.rgPrintOption_SelectedIndexChanged);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.rgOptions);
            this.panelControl2.Controls.Add(this.btnProcessGRV);
            this.panelControl2.Controls.Add(this.chkDetail);
            this.panelControl2.Controls.Add(this.chkALL);
            this.panelControl2.Controls.Add(this.sluSuppliers);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.chkByDate);
            this.panelControl2.Controls.Add(this.pnlDTP);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1080, 28);
            this.panelControl2.TabIndex = 2;
            // 
            // rgOptions
            // 
            this.rgOptions.Dock = System.Windows.Forms.DockStyle.Right;
            this.rgOptions.Location = new System.Drawing.Point(737, 2);
            this.rgOptions.Name = "rgOptions";
            this.rgOptions.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgOptions.Properties.Appearance.Options.UseBackColor = true;
            this.rgOptions.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgOptions.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Non Branches"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Branches"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All")});
            this.rgOptions.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.rgOptions.Size = new System.Drawing.Size(233, 24);
            this.rgOptions.TabIndex = 55;
            this.rgOptions.SelectedIndexChanged += new System.EventHandler(this.rgOptions_SelectedIndexChanged);
            // 
            // btnProcessGRV
            // 
            this.btnProcessGRV.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnProcessGRV.Image = ((System.Drawing.Image)(resources.GetObject("btnProcessGRV.Image")));
            this.btnProcessGRV.Location = new System.Drawing.Point(970, 2);
            this.btnProcessGRV.Name = "btnProcessGRV";
            this.btnProcessGRV.Size = new System.Drawing.Size(108, 24);
            this.btnProcessGRV.TabIndex = 54;
            this.btnProcessGRV.Text = "Get Data";
            this.btnProcessGRV.Click += new System.EventHandler(this.btnProcessGRV_Click);
            // 
            // chkDetail
            // 
            this.chkDetail.Location = new System.Drawing.Point(653, 5);
            this.chkDetail.Name = "chkDetail";
            this.chkDetail.Properties.Caption = "Show Detail";
            this.chkDetail.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.chkDetail.Size = new System.Drawing.Size(78, 19);
            this.chkDetail.TabIndex = 55;
            this.chkDetail.CheckedChanged += new System.EventHandler(this.chkDetail_CheckedChanged);
            // 
            // chkALL
            // 
            this.chkALL.EditValue = true;
            this.chkALL.Location = new System.Drawing.Point(607, 5);
            this.chkALL.Name = "chkALL";
            this.chkALL.Properties.Caption = "All";
            this.chkALL.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.chkALL.Size = new System.Drawing.Size(40, 19);
            this.chkALL.TabIndex = 52;
            this.chkALL.CheckedChanged += new System.EventHandler(this.chkALL_CheckedChanged);
            // 
            // sluSuppliers
            // 
            this.sluSuppliers.EditValue = "ALL";
            this.sluSuppliers.Location = new System.Drawing.Point(404, 5);
            this.sluSuppliers.Name = "sluSuppliers";
            this.sluSuppliers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sluSuppliers.Properties.DataSource = this.bsSupplierList;
            this.sluSuppliers.Properties.DisplayMember = "SupplierName";
            this.sluSuppliers.Properties.ValueMember = "SupplierNumber";
            this.sluSuppliers.Properties.View = this.searchLookUpEdit1View;
            this.sluSuppliers.Size = new System.Drawing.Size(197, 20);
            this.sluSuppliers.TabIndex = 50;
            // 
            // bsSupplierList
            // 
            this.bsSupplierList.DataSource = typeof(MelvinixReports.clsReports.SupplierList);
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSupplierNumber,
            this.colSupplierName});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colSupplierNumber
            // 
            this.colSupplierNumber.FieldName = "SupplierNumber";
            this.colSupplierNumber.Name = "colSupplierNumber";
            this.colSupplierNumber.Visible = true;
            this.colSupplierNumber.VisibleIndex = 0;
            this.colSupplierNumber.Width = 107;
            // 
            // colSupplierName
            // 
            this.colSupplierName.FieldName = "SupplierName";
            this.colSupplierName.Name = "colSupplierName";
            this.colSupplierName.Visible = true;
            this.colSupplierName.VisibleIndex = 1;
            this.colSupplierName.Width = 385;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(341, 8);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(57, 13);
            this.labelControl2.TabIndex = 51;
            this.labelControl2.Text = "Supplier List";
            // 
            // chkByDate
            // 
            this.chkByDate.EditValue = true;
            this.chkByDate.Location = new System.Drawing.Point(278, 5);
            this.chkByDate.Name = "chkByDate";
            this.chkByDate.Properties.Caption = "By Date";
            this.chkByDate.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.chkByDate.Size = new System.Drawing.Size(61, 19);
            this.chkByDate.TabIndex = 49;
            this.chkByDate.CheckedChanged += new System.EventHandler(this.chkByDate_CheckedChanged);
            // 
            // pnlDTP
            // 
            this.pnlDTP.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlDTP.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlDTP.Location = new System.Drawing.Point(2, 2);
            this.pnlDTP.Name = "pnlDTP";
            this.pnlDTP.Size = new System.Drawing.Size(271, 24);
            this.pnlDTP.TabIndex = 48;
            // 
            // bgwProcess
            // 
            this.bgwProcess.WorkerReportsProgress = true;
            this.bgwProcess.WorkerSupportsCancellation = true;
            this.bgwProcess.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwProcess_DoWork);
            this.bgwProcess.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwProcess_RunWorkerCompleted);
            // 
            // pgpProcess
            // 
            this.pgpProcess.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcess.Appearance.Options.UseBackColor = true;
            this.pgpProcess.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pgpProcess.AppearanceCaption.Options.UseFont = true;
            this.pgpProcess.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.pgpProcess.AppearanceDescription.Options.UseFont = true;
            this.pgpProcess.Description = "Processing Data ...";
            this.pgpProcess.Dock = System.Windows.Forms.DockStyle.Top;
            this.pgpProcess.Location = new System.Drawing.Point(0, 0);
            this.pgpProcess.Name = "pgpProcess";
            this.pgpProcess.Size = new System.Drawing.Size(1080, 74);
            this.pgpProcess.TabIndex = 45;
            this.pgpProcess.Text = "progressPanel2";
            this.pgpProcess.Visible = false;
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.flyoutPanel);
            this.panelControl4.Controls.Add(this.pgpProcess);
            this.panelControl4.Controls.Add(this.gcGRVList);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl4.Location = new System.Drawing.Point(0, 28);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1080, 502);
            this.panelControl4.TabIndex = 47;
            // 
            // bgwUsageReport
            // 
            this.bgwUsageReport.WorkerReportsProgress = true;
            this.bgwUsageReport.WorkerSupportsCancellation = true;
            this.bgwUsageReport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwUsageReport_DoWork);
            this.bgwUsageReport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwUsageReport_RunWorkerCompleted);
            // 
            // ctrlFilterGRV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl4);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "ctrlFilterGRV";
            this.Size = new System.Drawing.Size(1080, 560);
            this.Load += new System.EventHandler(this.ctrlFilterGRV_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvGRVListItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGRVList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGRVFilterItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGRVList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnViewGRV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnViewPO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItemDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkExcludeIBTUsage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel)).EndInit();
            this.flyoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).EndInit();
            this.flyoutPanelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgPrintOption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDetail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkALL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sluSuppliers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSupplierList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkByDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.CheckEdit chkByDate;
        private DevExpress.XtraEditors.PanelControl pnlDTP;
        private System.ComponentModel.BackgroundWorker bgwProcess;
        private DevExpress.XtraGrid.GridControl gcGRVList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGRVList;
        private DevExpress.XtraWaitForm.ProgressPanel pgpProcess;
        private System.Windows.Forms.BindingSource bsSupplierList;
        private DevExpress.XtraEditors.SearchLookUpEdit sluSuppliers;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit chkALL;
        private System.Windows.Forms.BindingSource bsGRVFilterItem;
        private DevExpress.XtraGrid.Columns.GridColumn colGRVDate;
        private DevExpress.XtraGrid.Columns.GridColumn colGRVNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierNumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierName1;
        private DevExpress.XtraGrid.Columns.GridColumn colByUser;
        private DevExpress.XtraGrid.Columns.GridColumn colInclusive;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalSalesPerc;
        private DevExpress.XtraGrid.Columns.GridColumn colPOPO;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGRVListItems;
        private DevExpress.XtraEditors.SimpleButton btnProcessGRV;
        private DevExpress.XtraGrid.Views.Grid.GridView gvItemDetail;
        private DevExpress.XtraEditors.CheckEdit chkDetail;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colGRVAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colGRVQty;
        private DevExpress.XtraGrid.Columns.GridColumn colSalesQty;
        private DevExpress.XtraGrid.Columns.GridColumn colSalesCost;
        private DevExpress.XtraGrid.Columns.GridColumn colIBTQty1;
        private DevExpress.XtraGrid.Columns.GridColumn colIBTTotal1;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalOutCost;
        private DevExpress.XtraGrid.Columns.GridColumn colGRVOutsAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colSalesPerc;
        private DevExpress.XtraGrid.Columns.GridColumn colItemCode;
        private DevExpress.XtraGrid.Columns.GridColumn colAliasItemCode;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryType;
        private DevExpress.XtraGrid.Columns.GridColumn colGRVTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colGRVQty1;
        private DevExpress.XtraGrid.Columns.GridColumn colSalesQty1;
        private DevExpress.XtraGrid.Columns.GridColumn colSalesTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colIBTQty;
        private DevExpress.XtraGrid.Columns.GridColumn colIBTTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colIsAlias;
        private DevExpress.XtraGrid.Columns.GridColumn colGRVOutsAmount1;
        private DevExpress.XtraGrid.Columns.GridColumn colSalesPerc1;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.Utils.FlyoutPanel flyoutPanel;
        private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl1;
        private DevExpress.XtraEditors.RadioGroup rgPrintOption;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnViewGRV;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnViewPO;
        private DevExpress.XtraGrid.Columns.GridColumn colCCVQty;
        private DevExpress.XtraGrid.Columns.GridColumn colCCVTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colCCVQty1;
        private DevExpress.XtraGrid.Columns.GridColumn colCCVTotal1;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.RadioGroup rgOptions;
        private DevExpress.XtraEditors.SimpleButton btnCreateUsageReport;
        private DevExpress.XtraGrid.Columns.GridColumn colExclusive;
        private System.ComponentModel.BackgroundWorker bgwUsageReport;
        private DevExpress.XtraEditors.CheckEdit chkExcludeIBTUsage;
    }
}
