namespace MiraLin.InventoryForms {
    public partial class frmInventoryIntegrity : DevExpress.XtraEditors.XtraForm {
        private void InitializeComponentPart2()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression3 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule4 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression4 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule5 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression5 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode4 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule6 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression6 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule7 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression7 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode5 = new DevExpress.XtraGrid.GridLevelNode();
            ((System.ComponentModel.ISupportInitialize)(this.txtNonAliasOwnQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllTransactions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpectedMasterQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpectedQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAliasWHList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAliasWHList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInvWarehouses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnDeleteWarehouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAliasItemList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAliasItemList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDGTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties)).BeginInit();
            this.xtDuplicateAliasBarcodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl19)).BeginInit();
            this.groupControl19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl31)).BeginInit();
            this.panelControl31.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl32)).BeginInit();
            this.panelControl32.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDuplicateAliasItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAliasBarcodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl18)).BeginInit();
            this.groupControl18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDuplicateAliasbarcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDuplicateAliasBarcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl30)).BeginInit();
            this.panelControl30.SuspendLayout();
            this.xtraTabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAliasItemListUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAliasUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnViewAliasCleanItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl29)).BeginInit();
            this.panelControl29.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl20)).BeginInit();
            this.panelControl20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAliasWarehouseOnly.Properties)).BeginInit();
            this.xtraTabPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAliasItemNoMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAliasNoMater)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl35)).BeginInit();
            this.panelControl35.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl34)).BeginInit();
            this.panelControl34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsInventoryAliasList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInventoryData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDivision)).BeginInit();
            this.SuspendLayout();
            // 
            // gvAndetail
            // 
            this.gvAndetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDivision,
            this.colTransType,
            this.colTransNo,
            this.colCustSuppNo,
            this.colTransDate,
            this.colQty1,
            this.colQty2,
            this.colQty3,
            this.colOHQty,
            this.colConsOHQty});
            this.gvAndetail.DetailHeight = 500;
            this.gvAndetail.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvAndetail.GridControl = this.gcAliasDetail;
            this.gvAndetail.GroupCount = 1;
            this.gvAndetail.Name = "gvAndetail";
            this.gvAndetail.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvAndetail.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvAndetail.OptionsBehavior.AutoExpandAllGroups = true;
            this.gvAndetail.OptionsBehavior.ReadOnly = true;
            this.gvAndetail.OptionsDetail.AutoZoomDetail = true;
            this.gvAndetail.OptionsDetail.ShowDetailTabs = false;
            this.gvAndetail.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAndetail.OptionsView.ColumnAutoWidth = false;
            this.gvAndetail.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gvAndetail.OptionsView.EnableAppearanceEvenRow = true;
            this.gvAndetail.OptionsView.ShowFooter = true;
            this.gvAndetail.OptionsView.ShowGroupPanel = false;
            this.gvAndetail.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colDivision, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colDivision
            // 
            this.colDivision.FieldName = "Division";
            this.colDivision.Name = "colDivision";
            this.colDivision.Visible = true;
            this.colDivision.VisibleIndex = 0;
            this.colDivision.Width = 60;
            // 
            // colTransType
            // 
            this.colTransType.Caption = "Type";
            this.colTransType.FieldName = "TransType";
            this.colTransType.Name = "colTransType";
            this.colTransType.OptionsColumn.AllowEdit = false;
            this.colTransType.OptionsColumn.AllowFocus = false;
            this.colTransType.OptionsColumn.AllowSize = false;
            this.colTransType.OptionsColumn.FixedWidth = true;
            this.colTransType.OptionsColumn.ReadOnly = true;
            this.colTransType.Visible = true;
            this.colTransType.VisibleIndex = 0;
            this.colTransType.Width = 55;
            // 
            // colTransNo
            // 
            this.colTransNo.FieldName = "TransNo";
            this.colTransNo.Name = "colTransNo";
            this.colTransNo.OptionsColumn.AllowEdit = false;
            this.colTransNo.OptionsColumn.AllowFocus = false;
            this.colTransNo.OptionsColumn.AllowSize = false;
            this.colTransNo.OptionsColumn.FixedWidth = true;
            this.colTransNo.OptionsColumn.ReadOnly = true;
            this.colTransNo.Visible = true;
            this.colTransNo.VisibleIndex = 1;
            this.colTransNo.Width = 70;
            // 
            // colCustSuppNo
            // 
            this.colCustSuppNo.FieldName = "CustSuppNo";
            this.colCustSuppNo.Name = "colCustSuppNo";
            this.colCustSuppNo.OptionsColumn.AllowEdit = false;
            this.colCustSuppNo.OptionsColumn.AllowFocus = false;
            this.colCustSuppNo.OptionsColumn.AllowSize = false;
            this.colCustSuppNo.OptionsColumn.FixedWidth = true;
            this.colCustSuppNo.OptionsColumn.ReadOnly = true;
            this.colCustSuppNo.Visible = true;
            this.colCustSuppNo.VisibleIndex = 3;
            this.colCustSuppNo.Width = 70;
            // 
            // colTransDate
            // 
            this.colTransDate.FieldName = "TransDate";
            this.colTransDate.Name = "colTransDate";
            this.colTransDate.OptionsColumn.AllowEdit = false;
            this.colTransDate.OptionsColumn.AllowFocus = false;
            this.colTransDate.OptionsColumn.AllowSize = false;
            this.colTransDate.OptionsColumn.FixedWidth = true;
            this.colTransDate.OptionsColumn.ReadOnly = true;
            this.colTransDate.Visible = true;
            this.colTransDate.VisibleIndex = 2;
            this.colTransDate.Width = 80;
            // 
            // colQty1
            // 
            this.colQty1.Caption = "Qty";
            this.colQty1.FieldName = "Qty1";
            this.colQty1.Name = "colQty1";
            this.colQty1.OptionsColumn.AllowEdit = false;
            this.colQty1.OptionsColumn.AllowFocus = false;
            this.colQty1.OptionsColumn.AllowSize = false;
            this.colQty1.OptionsColumn.FixedWidth = true;
            this.colQty1.OptionsColumn.ReadOnly = true;
            this.colQty1.Visible = true;
            this.colQty1.VisibleIndex = 4;
            this.colQty1.Width = 50;
            // 
            // colQty2
            // 
            this.colQty2.Caption = "Own Qty";
            this.colQty2.FieldName = "Qty2";
            this.colQty2.Name = "colQty2";
            this.colQty2.OptionsColumn.AllowEdit = false;
            this.colQty2.OptionsColumn.AllowFocus = false;
            this.colQty2.OptionsColumn.AllowSize = false;
            this.colQty2.OptionsColumn.FixedWidth = true;
            this.colQty2.OptionsColumn.ReadOnly = true;
            this.colQty2.Visible = true;
            this.colQty2.VisibleIndex = 5;
            this.colQty2.Width = 50;
            // 
            // colQty3
            // 
            this.colQty3.Caption = "Cons Qty";
            this.colQty3.FieldName = "Qty3";
            this.colQty3.Name = "colQty3";
            this.colQty3.OptionsColumn.AllowEdit = false;
            this.colQty3.OptionsColumn.AllowFocus = false;
            this.colQty3.OptionsColumn.AllowSize = false;
            this.colQty3.OptionsColumn.FixedWidth = true;
            this.colQty3.OptionsColumn.ReadOnly = true;
            this.colQty3.Visible = true;
            this.colQty3.VisibleIndex = 6;
            this.colQty3.Width = 50;
            // 
            // colOHQty
            // 
            this.colOHQty.Caption = "Own OH";
            this.colOHQty.FieldName = "OHQty";
            this.colOHQty.Name = "colOHQty";
            this.colOHQty.OptionsColumn.AllowEdit = false;
            this.colOHQty.OptionsColumn.AllowFocus = false;
            this.colOHQty.OptionsColumn.AllowSize = false;
            this.colOHQty.OptionsColumn.FixedWidth = true;
            this.colOHQty.OptionsColumn.ReadOnly = true;
            this.colOHQty.Visible = true;
            this.colOHQty.VisibleIndex = 7;
            this.colOHQty.Width = 50;
            // 
            // colConsOHQty
            // 
            this.colConsOHQty.Caption = "Cons OH";
            this.colConsOHQty.FieldName = "ConsOHQty";
            this.colConsOHQty.Name = "colConsOHQty";
            this.colConsOHQty.OptionsColumn.AllowEdit = false;
            this.colConsOHQty.OptionsColumn.AllowFocus = false;
            this.colConsOHQty.OptionsColumn.AllowSize = false;
            this.colConsOHQty.OptionsColumn.FixedWidth = true;
            this.colConsOHQty.OptionsColumn.ReadOnly = true;
            this.colConsOHQty.Visible = true;
            this.colConsOHQty.VisibleIndex = 8;
            this.colConsOHQty.Width = 50;
            // 
            // gcAliasDetail
            // 
            this.gcAliasDetail.DataSource = this.bsInventoryAliasAnalysisList;
            this.gcAliasDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcAliasDetail.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridLevelNode1.LevelTemplate = this.gvAndetail;
            gridLevelNode1.RelationName = "IA";
            this.gcAliasDetail.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gcAliasDetail.Location = new System.Drawing.Point(2, 2);
            this.gcAliasDetail.MainView = this.gvAliasdetail;
            this.gcAliasDetail.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcAliasDetail.Name = "gcAliasDetail";
            this.gcAliasDetail.Size = new System.Drawing.Size(758, 571);
            this.gcAliasDetail.TabIndex = 0;
            this.gcAliasDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAliasdetail,
            this.gvAndetail});
            // 
            // bsInventoryAliasAnalysisList
            // 
            this.bsInventoryAliasAnalysisList.DataSource = typeof(MiraLin.Inventories.InventoryAliasAnalysisList);
            this.bsInventoryAliasAnalysisList.DataSourceChanged += new System.EventHandler(this.bsInventoryAliasAnalysisList_DataSourceChanged);
            this.bsInventoryAliasAnalysisList.CurrentItemChanged += new System.EventHandler(this.bsInventoryAliasAnalysisList_CurrentItemChanged);
            // 
            // gvAliasdetail
            // 
            this.gvAliasdetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMasterItemCode,
            this.colDescription1,
            this.colAlias,
            this.colAliasBarcode,
            this.colColour,
            this.colSize,
            this.colOnHand,
            this.colConsOnHand,
            this.colAnalisedQty,
            this.colWHTotalQty});
            gridFormatRule1.ApplyToRow = true;
            gridFormatRule1.Name = "Okay";
            formatConditionRuleExpression1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            formatConditionRuleExpression1.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression1.Expression = "[ConsOnHand] + [OnHand] = [AnalisedQty]";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.ApplyToRow = true;
            gridFormatRule2.Name = "Error";
            formatConditionRuleExpression2.Appearance.BackColor = System.Drawing.Color.MistyRose;
            formatConditionRuleExpression2.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression2.Expression = "[OnHand] + [ConsOnHand] <> [AnalisedQty]";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            gridFormatRule3.Column = this.colWHTotalQty;
            gridFormatRule3.ColumnApplyTo = this.colWHTotalQty;
            gridFormatRule3.Name = "WHError";
            formatConditionRuleExpression3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            formatConditionRuleExpression3.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression3.Expression = "[WHTotalQty] <> [OnHand]";
            gridFormatRule3.Rule = formatConditionRuleExpression3;
            this.gvAliasdetail.FormatRules.Add(gridFormatRule1);
            this.gvAliasdetail.FormatRules.Add(gridFormatRule2);
            this.gvAliasdetail.FormatRules.Add(gridFormatRule3);
            this.gvAliasdetail.GridControl = this.gcAliasDetail;
            this.gvAliasdetail.Name = "gvAliasdetail";
            this.gvAliasdetail.OptionsDetail.AllowOnlyOneMasterRowExpanded = true;
            this.gvAliasdetail.OptionsDetail.ShowDetailTabs = false;
            this.gvAliasdetail.OptionsSelection.CheckBoxSelectorColumnWidth = 35;
            this.gvAliasdetail.OptionsSelection.MultiSelect = true;
            this.gvAliasdetail.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvAliasdetail.OptionsView.ColumnAutoWidth = false;
            this.gvAliasdetail.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gvAliasdetail.OptionsView.ShowFooter = true;
            this.gvAliasdetail.OptionsView.ShowGroupPanel = false;
            this.gvAliasdetail.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvAliasdetail_RowClick);
            this.gvAliasdetail.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvAliasdetail_FocusedRowChanged);
            this.gvAliasdetail.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvAliasdetail_CellValueChanged);
            this.gvAliasdetail.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvAliasdetail_CellValueChanging);
            // 
            // colMasterItemCode
            // 
            this.colMasterItemCode.FieldName = "MasterItemCode";
            this.colMasterItemCode.Name = "colMasterItemCode";
            // 
            // colDescription1
            // 
            this.colDescription1.FieldName = "Description";
            this.colDescription1.Name = "colDescription1";
            // 
            // colAlias
            // 
            this.colAlias.FieldName = "Alias";
            this.colAlias.Name = "colAlias";
            this.colAlias.Visible = true;
            this.colAlias.VisibleIndex = 1;
            this.colAlias.Width = 150;
            // 
            // colAliasBarcode
            // 
            this.colAliasBarcode.FieldName = "AliasBarcode";
            this.colAliasBarcode.Name = "colAliasBarcode";
            this.colAliasBarcode.Visible = true;
            this.colAliasBarcode.VisibleIndex = 2;
            this.colAliasBarcode.Width = 100;
            // 
            // colColour
            // 
            this.colColour.FieldName = "Colour";
            this.colColour.Name = "colColour";
            this.colColour.OptionsColumn.AllowSize = false;
            this.colColour.OptionsColumn.FixedWidth = true;
            this.colColour.OptionsColumn.ReadOnly = true;
            this.colColour.Visible = true;
            this.colColour.VisibleIndex = 3;
            this.colColour.Width = 70;
            // 
            // colSize
            // 
            this.colSize.FieldName = "Size";
            this.colSize.Name = "colSize";
            this.colSize.OptionsColumn.AllowSize = false;
            this.colSize.OptionsColumn.FixedWidth = true;
            this.colSize.OptionsColumn.ReadOnly = true;
            this.colSize.Visible = true;
            this.colSize.VisibleIndex = 4;
            this.colSize.Width = 65;
            // 
            // colOnHand
            // 
            this.colOnHand.Caption = "OH";
            this.colOnHand.FieldName = "OnHand";
            this.colOnHand.Name = "colOnHand";
            this.colOnHand.OptionsColumn.AllowEdit = false;
            this.colOnHand.OptionsColumn.AllowSize = false;
            this.colOnHand.OptionsColumn.FixedWidth = true;
            this.colOnHand.OptionsColumn.ReadOnly = true;
            this.colOnHand.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "OnHand", "{0:0.##}")});
            this.colOnHand.Visible = true;
            this.colOnHand.VisibleIndex = 5;
            this.colOnHand.Width = 50;
            // 
            // colConsOnHand
            // 
            this.colConsOnHand.Caption = "COH";
            this.colConsOnHand.FieldName = "ConsOnHand";
            this.colConsOnHand.Name = "colConsOnHand";
            this.colConsOnHand.OptionsColumn.AllowEdit = false;
            this.colConsOnHand.OptionsColumn.AllowFocus = false;
            this.colConsOnHand.OptionsColumn.AllowSize = false;
            this.colConsOnHand.OptionsColumn.FixedWidth = true;
            this.colConsOnHand.OptionsColumn.ReadOnly = true;
            this.colConsOnHand.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ConsOnHand", "{0:0.##}")});
            this.colConsOnHand.Visible = true;
            this.colConsOnHand.VisibleIndex = 6;
            this.colConsOnHand.Width = 50;
            // 
            // colAnalisedQty
            // 
            this.colAnalisedQty.Caption = "Exp Qty";
            this.colAnalisedQty.FieldName = "AnalisedQty";
            this.colAnalisedQty.Name = "colAnalisedQty";
            this.colAnalisedQty.OptionsColumn.AllowEdit = false;
            this.colAnalisedQty.OptionsColumn.AllowSize = false;
            this.colAnalisedQty.OptionsColumn.FixedWidth = true;
            this.colAnalisedQty.OptionsColumn.ReadOnly = true;
            this.colAnalisedQty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AnalisedQty", "{0:0.##}")});
            this.colAnalisedQty.Visible = true;
            this.colAnalisedQty.VisibleIndex = 7;
            this.colAnalisedQty.Width = 50;
            // 
            // colWHTotalQty
            // 
            this.colWHTotalQty.Caption = "WH Qty";
            this.colWHTotalQty.FieldName = "WHTotalQty";
            this.colWHTotalQty.Name = "colWHTotalQty";
            this.colWHTotalQty.OptionsColumn.AllowEdit = false;
            this.colWHTotalQty.OptionsColumn.AllowFocus = false;
            this.colWHTotalQty.OptionsColumn.AllowSize = false;
            this.colWHTotalQty.OptionsColumn.FixedWidth = true;
            this.colWHTotalQty.OptionsColumn.ReadOnly = true;
            this.colWHTotalQty.Visible = true;
            this.colWHTotalQty.VisibleIndex = 8;
            this.colWHTotalQty.Width = 50;
            // 
            // gvMergeItems
            // 
            this.gvMergeItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAltPartNumber,
            this.colAltBarcode});
            this.gvMergeItems.GridControl = this.gridControl5;
            this.gvMergeItems.Name = "gvMergeItems";
            this.gvMergeItems.OptionsDetail.ShowDetailTabs = false;
            this.gvMergeItems.OptionsView.ShowGroupPanel = false;
            this.gvMergeItems.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvMergeItems_RowClick);
            // 
            // colAltPartNumber
            // 
            this.colAltPartNumber.Caption = "Original Itemcode";
            this.colAltPartNumber.FieldName = "AltPartNumber";
            this.colAltPartNumber.Name = "colAltPartNumber";
            this.colAltPartNumber.OptionsColumn.AllowEdit = false;
            this.colAltPartNumber.OptionsColumn.FixedWidth = true;
            this.colAltPartNumber.Visible = true;
            this.colAltPartNumber.VisibleIndex = 0;
            this.colAltPartNumber.Width = 160;
            // 
            // colAltBarcode
            // 
            this.colAltBarcode.Caption = "Original Barcode";
            this.colAltBarcode.FieldName = "AltBarcode";
            this.colAltBarcode.Name = "colAltBarcode";
            this.colAltBarcode.Visible = true;
            this.colAltBarcode.VisibleIndex = 1;
            this.colAltBarcode.Width = 1283;
            // 
            // gridControl5
            // 
            this.gridControl5.DataSource = this.bsMergedItemMasterList;
            this.gridControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl5.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridLevelNode2.LevelTemplate = this.gvMergeItems;
            gridLevelNode2.RelationName = "MItems";
            this.gridControl5.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode2});
            this.gridControl5.Location = new System.Drawing.Point(2, 20);
            this.gridControl5.MainView = this.gvMergeList;
            this.gridControl5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl5.Name = "gridControl5";
            this.gridControl5.Size = new System.Drawing.Size(288, 721);
            this.gridControl5.TabIndex = 1;
            this.gridControl5.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMergeList,
            this.gridView2,
            this.gvMergeItems});
            // 
            // bsMergedItemMasterList
            // 
            this.bsMergedItemMasterList.DataSource = typeof(MiraLin.Inventories.MergedItemMasterList);
            // 
            // gvMergeList
            // 
            this.gvMergeList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPartNumber1});
            this.gvMergeList.GridControl = this.gridControl5;
            this.gvMergeList.Name = "gvMergeList";
            this.gvMergeList.OptionsView.ShowGroupPanel = false;
            this.gvMergeList.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvMergeList_RowClick);
            // 
            // colPartNumber1
            // 
            this.colPartNumber1.Caption = "Itemcode";
            this.colPartNumber1.FieldName = "PartNumber";
            this.colPartNumber1.Name = "colPartNumber1";
            this.colPartNumber1.Visible = true;
            this.colPartNumber1.VisibleIndex = 0;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControl5;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // gridView9
            // 
            this.gridView9.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWH,
            this.colPartNumber4,
            this.colOnHandQty2,
            this.colConsOHQty2,
            this.colID4});
            this.gridView9.GridControl = this.gridControl12;
            this.gridView9.Name = "gridView9";
            this.gridView9.OptionsView.ColumnAutoWidth = false;
            this.gridView9.OptionsView.ShowGroupPanel = false;
            // 
            // colWH
            // 
            this.colWH.FieldName = "WH";
            this.colWH.Name = "colWH";
            this.colWH.OptionsColumn.AllowEdit = false;
            this.colWH.OptionsColumn.AllowFocus = false;
            this.colWH.OptionsColumn.AllowSize = false;
            this.colWH.OptionsColumn.FixedWidth = true;
            this.colWH.OptionsColumn.ReadOnly = true;
            this.colWH.Visible = true;
            this.colWH.VisibleIndex = 0;
            this.colWH.Width = 80;
            // 
            // colPartNumber4
            // 
            this.colPartNumber4.FieldName = "PartNumber";
            this.colPartNumber4.Name = "colPartNumber4";
            this.colPartNumber4.OptionsColumn.AllowEdit = false;
            this.colPartNumber4.OptionsColumn.AllowFocus = false;
            this.colPartNumber4.OptionsColumn.AllowSize = false;
            this.colPartNumber4.OptionsColumn.FixedWidth = true;
            this.colPartNumber4.OptionsColumn.ReadOnly = true;
            this.colPartNumber4.Visible = true;
            this.colPartNumber4.VisibleIndex = 1;
            this.colPartNumber4.Width = 120;
            // 
            // colOnHandQty2
            // 
            this.colOnHandQty2.Caption = "OH";
            this.colOnHandQty2.FieldName = "OnHandQty";
            this.colOnHandQty2.Name = "colOnHandQty2";
            this.colOnHandQty2.OptionsColumn.AllowEdit = false;
            this.colOnHandQty2.OptionsColumn.AllowFocus = false;
            this.colOnHandQty2.OptionsColumn.AllowSize = false;
            this.colOnHandQty2.OptionsColumn.FixedWidth = true;
            this.colOnHandQty2.OptionsColumn.ReadOnly = true;
            this.colOnHandQty2.Visible = true;
            this.colOnHandQty2.VisibleIndex = 2;
            this.colOnHandQty2.Width = 60;
            // 
            // colConsOHQty2
            // 
            this.colConsOHQty2.Caption = "COH";
            this.colConsOHQty2.FieldName = "ConsOHQty";
            this.colConsOHQty2.Name = "colConsOHQty2";
            this.colConsOHQty2.OptionsColumn.AllowEdit = false;
            this.colConsOHQty2.OptionsColumn.AllowFocus = false;
            this.colConsOHQty2.OptionsColumn.AllowSize = false;
            this.colConsOHQty2.OptionsColumn.FixedWidth = true;
            this.colConsOHQty2.OptionsColumn.ReadOnly = true;
            this.colConsOHQty2.Visible = true;
            this.colConsOHQty2.VisibleIndex = 3;
            this.colConsOHQty2.Width = 60;
            // 
            // colID4
            // 
            this.colID4.FieldName = "ID";
            this.colID4.Name = "colID4";
            // 
            // gridControl12
            // 
            this.gridControl12.DataSource = this.bsDuplicateItems;
            this.gridControl12.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControl12.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridLevelNode3.LevelTemplate = this.gridView9;
            gridLevelNode3.RelationName = "WHInfo";
            this.gridControl12.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode3});
            this.gridControl12.Location = new System.Drawing.Point(2, 20);
            this.gridControl12.MainView = this.gvDuplicateBarcodes;
            this.gridControl12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl12.Name = "gridControl12";
            this.gridControl12.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnViewInventoryDupBarcode});
            this.gridControl12.Size = new System.Drawing.Size(1285, 152);
            this.gridControl12.TabIndex = 0;
            this.gridControl12.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDuplicateBarcodes,
            this.gridView9});
            // 
            // bsDuplicateItems
            // 
            this.bsDuplicateItems.DataSource = typeof(MiraLin.Inventories.DuplicateItems);
            // 
            // gvDuplicateBarcodes
            // 
            this.gvDuplicateBarcodes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID3,
            this.colPartNumber3,
            this.colDescription3,
            this.colBarcode1,
            this.colOnOrderQty,
            this.colOnHandQty1,
            this.colStandardCost,
            this.colLastReceivedCost,
            this.colUnitPrice,
            this.colConsOHQty1,
            this.colGroup,
            this.colType,
            this.colBrand,
            this.colLastSelling,
            this.colLastReceived,
            this.colLastAction,
            this.colIsInMaster,
            this.colRemove,
            this.colKeep,
            this.colMasterAction});
            gridFormatRule4.ApplyToRow = true;
            gridFormatRule4.Column = this.colMasterAction;
            gridFormatRule4.Name = "MasterAction";
            formatConditionRuleExpression4.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            formatConditionRuleExpression4.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression4.Expression = "[MasterAction] = True";
            gridFormatRule4.Rule = formatConditionRuleExpression4;
            gridFormatRule5.Column = this.colOnHandQty1;
            gridFormatRule5.ColumnApplyTo = this.colOnHandQty1;
            gridFormatRule5.Name = "OH";
            formatConditionRuleExpression5.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            formatConditionRuleExpression5.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression5.Expression = "[OnHandQty] > 0";
            gridFormatRule5.Rule = formatConditionRuleExpression5;
            this.gvDuplicateBarcodes.FormatRules.Add(gridFormatRule4);
            this.gvDuplicateBarcodes.FormatRules.Add(gridFormatRule5);
            this.gvDuplicateBarcodes.GridControl = this.gridControl12;
            this.gvDuplicateBarcodes.Name = "gvDuplicateBarcodes";
            this.gvDuplicateBarcodes.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvDuplicateBarcodes.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvDuplicateBarcodes.OptionsView.ShowGroupPanel = false;
            // 
            // colID3
            // 
            this.colID3.FieldName = "ID";
            this.colID3.Name = "colID3";
            // 
            // colPartNumber3
            // 
            this.colPartNumber3.ColumnEdit = this.bbtnViewInventoryDupBarcode;
            this.colPartNumber3.FieldName = "PartNumber";
            this.colPartNumber3.Name = "colPartNumber3";
            this.colPartNumber3.OptionsColumn.AllowSize = false;
            this.colPartNumber3.OptionsColumn.FixedWidth = true;
            this.colPartNumber3.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colPartNumber3.Visible = true;
            this.colPartNumber3.VisibleIndex = 0;
            this.colPartNumber3.Width = 120;
            // 
            // bbtnViewInventoryDupBarcode
            // 
            this.bbtnViewInventoryDupBarcode.AutoHeight = false;
            this.bbtnViewInventoryDupBarcode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bbtnViewInventoryDupBarcode.Name = "bbtnViewInventoryDupBarcode";
            this.bbtnViewInventoryDupBarcode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnViewInventoryDupBarcode_ButtonClick);
            // 
            // colDescription3
            // 
            this.colDescription3.FieldName = "Description";
            this.colDescription3.Name = "colDescription3";
            this.colDescription3.Visible = true;
            this.colDescription3.VisibleIndex = 2;
            this.colDescription3.Width = 240;
            // 
            // colBarcode1
            // 
            this.colBarcode1.FieldName = "Barcode";
            this.colBarcode1.Name = "colBarcode1";
            this.colBarcode1.OptionsColumn.AllowEdit = false;
            this.colBarcode1.OptionsColumn.AllowFocus = false;
            this.colBarcode1.OptionsColumn.AllowSize = false;
            this.colBarcode1.OptionsColumn.FixedWidth = true;
            this.colBarcode1.OptionsColumn.ReadOnly = true;
            this.colBarcode1.Visible = true;
            this.colBarcode1.VisibleIndex = 1;
            this.colBarcode1.Width = 86;
            // 
            // colOnOrderQty
            // 
            this.colOnOrderQty.Caption = "OO";
            this.colOnOrderQty.FieldName = "OnOrderQty";
            this.colOnOrderQty.Name = "colOnOrderQty";
            this.colOnOrderQty.OptionsColumn.AllowEdit = false;
            this.colOnOrderQty.OptionsColumn.AllowFocus = false;
            this.colOnOrderQty.OptionsColumn.AllowSize = false;
            this.colOnOrderQty.OptionsColumn.FixedWidth = true;
            this.colOnOrderQty.OptionsColumn.ReadOnly = true;
            this.colOnOrderQty.Visible = true;
            this.colOnOrderQty.VisibleIndex = 5;
            this.colOnOrderQty.Width = 50;
            // 
            // colOnHandQty1
            // 
            this.colOnHandQty1.Caption = "OH";
            this.colOnHandQty1.FieldName = "OnHandQty";
            this.colOnHandQty1.Name = "colOnHandQty1";
            this.colOnHandQty1.OptionsColumn.AllowEdit = false;
            this.colOnHandQty1.OptionsColumn.AllowFocus = false;
            this.colOnHandQty1.OptionsColumn.AllowSize = false;
            this.colOnHandQty1.OptionsColumn.FixedWidth = true;
            this.colOnHandQty1.OptionsColumn.ReadOnly = true;
            this.colOnHandQty1.Visible = true;
            this.colOnHandQty1.VisibleIndex = 3;
            this.colOnHandQty1.Width = 50;
            // 
            // colStandardCost
            // 
            this.colStandardCost.Caption = "SC";
            this.colStandardCost.DisplayFormat.FormatString = "{0:N2}";
            this.colStandardCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colStandardCost.FieldName = "StandardCost";
            this.colStandardCost.Name = "colStandardCost";
            this.colStandardCost.OptionsColumn.AllowEdit = false;
            this.colStandardCost.OptionsColumn.AllowFocus = false;
            this.colStandardCost.OptionsColumn.AllowSize = false;
            this.colStandardCost.OptionsColumn.FixedWidth = true;
            this.colStandardCost.OptionsColumn.ReadOnly = true;
            this.colStandardCost.Visible = true;
            this.colStandardCost.VisibleIndex = 6;
            this.colStandardCost.Width = 80;
            // 
            // colLastReceivedCost
            // 
            this.colLastReceivedCost.Caption = "LRC";
            this.colLastReceivedCost.DisplayFormat.FormatString = "{0:N2}";
            this.colLastReceivedCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLastReceivedCost.FieldName = "LastReceivedCost";
            this.colLastReceivedCost.Name = "colLastReceivedCost";
            this.colLastReceivedCost.OptionsColumn.AllowEdit = false;
            this.colLastReceivedCost.OptionsColumn.AllowFocus = false;
            this.colLastReceivedCost.OptionsColumn.AllowSize = false;
            this.colLastReceivedCost.OptionsColumn.FixedWidth = true;
            this.colLastReceivedCost.OptionsColumn.ReadOnly = true;
            this.colLastReceivedCost.Visible = true;
            this.colLastReceivedCost.VisibleIndex = 7;
            this.colLastReceivedCost.Width = 80;
            // 
            // colUnitPrice
            // 
            this.colUnitPrice.DisplayFormat.FormatString = "{0:N2}";
            this.colUnitPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitPrice.FieldName = "UnitPrice";
            this.colUnitPrice.Name = "colUnitPrice";
            this.colUnitPrice.OptionsColumn.AllowEdit = false;
            this.colUnitPrice.OptionsColumn.AllowFocus = false;
            this.colUnitPrice.OptionsColumn.AllowSize = false;
            this.colUnitPrice.OptionsColumn.FixedWidth = true;
            this.colUnitPrice.OptionsColumn.ReadOnly = true;
            this.colUnitPrice.Visible = true;
            this.colUnitPrice.VisibleIndex = 8;
            this.colUnitPrice.Width = 80;
            // 
            // colConsOHQty1
            // 
            this.colConsOHQty1.Caption = "COH";
            this.colConsOHQty1.FieldName = "ConsOHQty";
            this.colConsOHQty1.Name = "colConsOHQty1";
            this.colConsOHQty1.OptionsColumn.AllowEdit = false;
            this.colConsOHQty1.OptionsColumn.AllowFocus = false;
            this.colConsOHQty1.OptionsColumn.AllowSize = false;
            this.colConsOHQty1.OptionsColumn.FixedWidth = true;
            this.colConsOHQty1.OptionsColumn.ReadOnly = true;
            this.colConsOHQty1.Visible = true;
            this.colConsOHQty1.VisibleIndex = 4;
            this.colConsOHQty1.Width = 50;
            // 
            // colGroup
            // 
            this.colGroup.FieldName = "Group";
            this.colGroup.Name = "colGroup";
            // 
            // colType
            // 
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            // 
            // colBrand
            // 
            this.colBrand.FieldName = "Brand";
            this.colBrand.Name = "colBrand";
            // 
            // colLastSelling
            // 
            this.colLastSelling.Caption = "Selling";
            this.colLastSelling.FieldName = "LastSelling";
            this.colLastSelling.Name = "colLastSelling";
            this.colLastSelling.OptionsColumn.AllowEdit = false;
            this.colLastSelling.OptionsColumn.AllowFocus = false;
            this.colLastSelling.OptionsColumn.AllowSize = false;
            this.colLastSelling.OptionsColumn.FixedWidth = true;
            this.colLastSelling.OptionsColumn.ReadOnly = true;
            this.colLastSelling.Visible = true;
            this.colLastSelling.VisibleIndex = 9;
            this.colLastSelling.Width = 80;
            // 
            // colLastReceived
            // 
            this.colLastReceived.Caption = "Received";
            this.colLastReceived.FieldName = "LastReceived";
            this.colLastReceived.Name = "colLastReceived";
            this.colLastReceived.OptionsColumn.AllowEdit = false;
            this.colLastReceived.OptionsColumn.AllowFocus = false;
            this.colLastReceived.OptionsColumn.AllowSize = false;
            this.colLastReceived.OptionsColumn.FixedWidth = true;
            this.colLastReceived.OptionsColumn.ReadOnly = true;
            this.colLastReceived.Visible = true;
            this.colLastReceived.VisibleIndex = 10;
            this.colLastReceived.Width = 80;
            // 
            // colLastAction
            // 
            this.colLastAction.Caption = "Action ";
            this.colLastAction.FieldName = "LastAction";
            this.colLastAction.Name = "colLastAction";
            this.colLastAction.OptionsColumn.AllowEdit = false;
            this.colLastAction.OptionsColumn.AllowFocus = false;
            this.colLastAction.OptionsColumn.AllowSize = false;
            this.colLastAction.OptionsColumn.FixedWidth = true;
            this.colLastAction.OptionsColumn.ReadOnly = true;
            this.colLastAction.Visible = true;
            this.colLastAction.VisibleIndex = 11;
            this.colLastAction.Width = 80;
            // 
            // colIsInMaster
            // 
            this.colIsInMaster.Caption = "Master";
            this.colIsInMaster.FieldName = "IsInMaster";
            this.colIsInMaster.Name = "colIsInMaster";
            this.colIsInMaster.OptionsColumn.AllowEdit = false;
            this.colIsInMaster.OptionsColumn.AllowFocus = false;
            this.colIsInMaster.OptionsColumn.AllowSize = false;
            this.colIsInMaster.OptionsColumn.FixedWidth = true;
            this.colIsInMaster.OptionsColumn.ReadOnly = true;
            this.colIsInMaster.Visible = true;
            this.colIsInMaster.VisibleIndex = 12;
            this.colIsInMaster.Width = 55;
            // 
            // colRemove
            // 
            this.colRemove.FieldName = "Remove";
            this.colRemove.Name = "colRemove";
            this.colRemove.OptionsColumn.AllowSize = false;
            this.colRemove.OptionsColumn.FixedWidth = true;
            this.colRemove.Visible = true;
            this.colRemove.VisibleIndex = 13;
            this.colRemove.Width = 55;
            // 
            // colKeep
            // 
            this.colKeep.FieldName = "Keep";
            this.colKeep.Name = "colKeep";
            this.colKeep.OptionsColumn.AllowSize = false;
            this.colKeep.OptionsColumn.FixedWidth = true;
            this.colKeep.Visible = true;
            this.colKeep.VisibleIndex = 14;
            this.colKeep.Width = 55;
            // 
            // colMasterAction
            // 
            this.colMasterAction.Caption = "MasterAction";
            this.colMasterAction.FieldName = "MasterAction";
            this.colMasterAction.Name = "colMasterAction";
            // 
            // gridView8
            // 
            this.gridView8.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn24,
            this.gridColumn25,
            this.gridColumn26,
            this.gridColumn27,
            this.gridColumn28});
            this.gridView8.GridControl = this.gridControl15;
            this.gridView8.Name = "gridView8";
            this.gridView8.OptionsView.ColumnAutoWidth = false;
            this.gridView8.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn24
            // 
            this.gridColumn24.FieldName = "WH";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.OptionsColumn.AllowEdit = false;
            this.gridColumn24.OptionsColumn.AllowFocus = false;
            this.gridColumn24.OptionsColumn.AllowSize = false;
            this.gridColumn24.OptionsColumn.FixedWidth = true;
            this.gridColumn24.OptionsColumn.ReadOnly = true;
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 0;
            this.gridColumn24.Width = 80;
            // 
            // gridColumn25
            // 
            this.gridColumn25.FieldName = "PartNumber";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.OptionsColumn.AllowEdit = false;
            this.gridColumn25.OptionsColumn.AllowFocus = false;
            this.gridColumn25.OptionsColumn.AllowSize = false;
            this.gridColumn25.OptionsColumn.FixedWidth = true;
            this.gridColumn25.OptionsColumn.ReadOnly = true;
            this.gridColumn25.Visible = true;
            this.gridColumn25.VisibleIndex = 1;
            this.gridColumn25.Width = 120;
            // 
            // gridColumn26
            // 
            this.gridColumn26.Caption = "OH";
            this.gridColumn26.FieldName = "OnHandQty";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.OptionsColumn.AllowEdit = false;
            this.gridColumn26.OptionsColumn.AllowFocus = false;
            this.gridColumn26.OptionsColumn.AllowSize = false;
            this.gridColumn26.OptionsColumn.FixedWidth = true;
            this.gridColumn26.OptionsColumn.ReadOnly = true;
            this.gridColumn26.Visible = true;
            this.gridColumn26.VisibleIndex = 2;
            this.gridColumn26.Width = 60;
            // 
            // gridColumn27
            // 
            this.gridColumn27.Caption = "COH";
            this.gridColumn27.FieldName = "ConsOHQty";
            this.gridColumn27.Name = "gridColumn27";
            this.gridColumn27.OptionsColumn.AllowEdit = false;
            this.gridColumn27.OptionsColumn.AllowFocus = false;
            this.gridColumn27.OptionsColumn.AllowSize = false;
            this.gridColumn27.OptionsColumn.FixedWidth = true;
            this.gridColumn27.OptionsColumn.ReadOnly = true;
            this.gridColumn27.Visible = true;
            this.gridColumn27.VisibleIndex = 3;
            this.gridColumn27.Width = 60;
            // 
            // gridColumn28
            // 
            this.gridColumn28.FieldName = "ID";
            this.gridColumn28.Name = "gridColumn28";
            // 
            // gridControl15
            // 
            this.gridControl15.DataSource = this.bsDuplicateItemsPartNumber;
            this.gridControl15.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControl15.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridLevelNode4.LevelTemplate = this.gridView8;
            gridLevelNode4.RelationName = "WHInfo";
            this.gridControl15.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode4});
            this.gridControl15.Location = new System.Drawing.Point(2, 20);
            this.gridControl15.MainView = this.gvDuplicateItemcodes;
            this.gridControl15.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl15.Name = "gridControl15";
            this.gridControl15.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit3});
            this.gridControl15.Size = new System.Drawing.Size(1285, 152);
            this.gridControl15.TabIndex = 0;
            this.gridControl15.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDuplicateItemcodes,
            this.gridView8});
            // 
            // bsDuplicateItemsPartNumber
            // 
            this.bsDuplicateItemsPartNumber.DataSource = typeof(MiraLin.Inventories.DuplicateItems);
            // 
            // gvDuplicateItemcodes
            // 
            this.gvDuplicateItemcodes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn29,
            this.gridColumn30,
            this.gridColumn31,
            this.gridColumn32,
            this.gridColumn33,
            this.colOH2,
            this.gridColumn35,
            this.gridColumn36,
            this.gridColumn37,
            this.gridColumn38,
            this.gridColumn39,
            this.gridColumn40,
            this.gridColumn41,
            this.gridColumn42,
            this.gridColumn43,
            this.gridColumn44,
            this.gridColumn45,
            this.gridColumn46,
            this.gridColumn47,
            this.colMasterActionP});
            gridFormatRule6.ApplyToRow = true;
            gridFormatRule6.Column = this.colMasterActionP;
            gridFormatRule6.Name = "Format0";
            formatConditionRuleExpression6.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            formatConditionRuleExpression6.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression6.Expression = "[MasterAction] = True";
            gridFormatRule6.Rule = formatConditionRuleExpression6;
            gridFormatRule7.Column = this.colOH2;
            gridFormatRule7.ColumnApplyTo = this.colOH2;
            gridFormatRule7.Name = "OH";
            formatConditionRuleExpression7.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            formatConditionRuleExpression7.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression7.Expression = "[OnHandQty] > 0";
            gridFormatRule7.Rule = formatConditionRuleExpression7;
            this.gvDuplicateItemcodes.FormatRules.Add(gridFormatRule6);
            this.gvDuplicateItemcodes.FormatRules.Add(gridFormatRule7);
            this.gvDuplicateItemcodes.GridControl = this.gridControl15;
            this.gvDuplicateItemcodes.Name = "gvDuplicateItemcodes";
            this.gvDuplicateItemcodes.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvDuplicateItemcodes.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvDuplicateItemcodes.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn29
            // 
            this.gridColumn29.FieldName = "ID";
            this.gridColumn29.Name = "gridColumn29";
            // 
            // gridColumn30
            // 
            this.gridColumn30.ColumnEdit = this.repositoryItemButtonEdit3;
            this.gridColumn30.FieldName = "PartNumber";
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn30.OptionsColumn.AllowSize = false;
            this.gridColumn30.OptionsColumn.FixedWidth = true;
            this.gridColumn30.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gridColumn30.Visible = true;
            this.gridColumn30.VisibleIndex = 0;
            this.gridColumn30.Width = 120;
            // 
            // repositoryItemButtonEdit3
            // 
            this.repositoryItemButtonEdit3.AutoHeight = false;
            this.repositoryItemButtonEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit3.Name = "repositoryItemButtonEdit3";
            // 
            // gridColumn31
            // 
            this.gridColumn31.FieldName = "Description";
            this.gridColumn31.Name = "gridColumn31";
            this.gridColumn31.Visible = true;
            this.gridColumn31.VisibleIndex = 2;
            this.gridColumn31.Width = 240;
            // 
            // gridColumn32
            // 
            this.gridColumn32.FieldName = "Barcode";
            this.gridColumn32.Name = "gridColumn32";
            this.gridColumn32.OptionsColumn.AllowEdit = false;
            this.gridColumn32.OptionsColumn.AllowFocus = false;
            this.gridColumn32.OptionsColumn.AllowSize = false;
            this.gridColumn32.OptionsColumn.FixedWidth = true;
            this.gridColumn32.OptionsColumn.ReadOnly = true;
            this.gridColumn32.Visible = true;
            this.gridColumn32.VisibleIndex = 1;
            this.gridColumn32.Width = 86;
            // 
            // gridColumn33
            // 
            this.gridColumn33.Caption = "OO";
            this.gridColumn33.FieldName = "OnOrderQty";
            this.gridColumn33.Name = "gridColumn33";
            this.gridColumn33.OptionsColumn.AllowEdit = false;
            this.gridColumn33.OptionsColumn.AllowFocus = false;
            this.gridColumn33.OptionsColumn.AllowSize = false;
            this.gridColumn33.OptionsColumn.FixedWidth = true;
            this.gridColumn33.OptionsColumn.ReadOnly = true;
            this.gridColumn33.Visible = true;
            this.gridColumn33.VisibleIndex = 5;
            this.gridColumn33.Width = 50;
            // 
            // colOH2
            // 
            this.colOH2.Caption = "OH";
            this.colOH2.FieldName = "OnHandQty";
            this.colOH2.Name = "colOH2";
            this.colOH2.OptionsColumn.AllowEdit = false;
            this.colOH2.OptionsColumn.AllowFocus = false;
            this.colOH2.OptionsColumn.AllowSize = false;
            this.colOH2.OptionsColumn.FixedWidth = true;
            this.colOH2.OptionsColumn.ReadOnly = true;
            this.colOH2.Visible = true;
            this.colOH2.VisibleIndex = 3;
            this.colOH2.Width = 50;
            // 
            // gridColumn35
            // 
            this.gridColumn35.Caption = "SC";
            this.gridColumn35.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn35.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn35.FieldName = "StandardCost";
            this.gridColumn35.Name = "gridColumn35";
            this.gridColumn35.OptionsColumn.AllowEdit = false;
            this.gridColumn35.OptionsColumn.AllowFocus = false;
            this.gridColumn35.OptionsColumn.AllowSize = false;
            this.gridColumn35.OptionsColumn.FixedWidth = true;
            this.gridColumn35.OptionsColumn.ReadOnly = true;
            this.gridColumn35.Visible = true;
            this.gridColumn35.VisibleIndex = 6;
            this.gridColumn35.Width = 80;
            // 
            // gridColumn36
            // 
            this.gridColumn36.Caption = "LRC";
            this.gridColumn36.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn36.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn36.FieldName = "LastReceivedCost";
            this.gridColumn36.Name = "gridColumn36";
            this.gridColumn36.OptionsColumn.AllowEdit = false;
            this.gridColumn36.OptionsColumn.AllowFocus = false;
            this.gridColumn36.OptionsColumn.AllowSize = false;
            this.gridColumn36.OptionsColumn.FixedWidth = true;
            this.gridColumn36.OptionsColumn.ReadOnly = true;
            this.gridColumn36.Visible = true;
            this.gridColumn36.VisibleIndex = 7;
            this.gridColumn36.Width = 80;
            // 
            // gridColumn37
            // 
            this.gridColumn37.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn37.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn37.FieldName = "UnitPrice";
            this.gridColumn37.Name = "gridColumn37";
            this.gridColumn37.OptionsColumn.AllowEdit = false;
            this.gridColumn37.OptionsColumn.AllowFocus = false;
            this.gridColumn37.OptionsColumn.AllowSize = false;
            this.gridColumn37.OptionsColumn.FixedWidth = true;
            this.gridColumn37.OptionsColumn.ReadOnly = true;
            this.gridColumn37.Visible = true;
            this.gridColumn37.VisibleIndex = 8;
            this.gridColumn37.Width = 80;
            // 
            // gridColumn38
            // 
            this.gridColumn38.Caption = "COH";
            this.gridColumn38.FieldName = "ConsOHQty";
            this.gridColumn38.Name = "gridColumn38";
            this.gridColumn38.OptionsColumn.AllowEdit = false;
            this.gridColumn38.OptionsColumn.AllowFocus = false;
            this.gridColumn38.OptionsColumn.AllowSize = false;
            this.gridColumn38.OptionsColumn.FixedWidth = true;
            this.gridColumn38.OptionsColumn.ReadOnly = true;
            this.gridColumn38.Visible = true;
            this.gridColumn38.VisibleIndex = 4;
            this.gridColumn38.Width = 50;
            // 
            // gridColumn39
            // 
            this.gridColumn39.FieldName = "Group";
            this.gridColumn39.Name = "gridColumn39";
            // 
            // gridColumn40
            // 
            this.gridColumn40.FieldName = "Type";
            this.gridColumn40.Name = "gridColumn40";
            // 
            // gridColumn41
            // 
            this.gridColumn41.FieldName = "Brand";
            this.gridColumn41.Name = "gridColumn41";
            // 
            // gridColumn42
            // 
            this.gridColumn42.Caption = "Selling";
            this.gridColumn42.FieldName = "LastSelling";
            this.gridColumn42.Name = "gridColumn42";
            this.gridColumn42.OptionsColumn.AllowEdit = false;
            this.gridColumn42.OptionsColumn.AllowFocus = false;
            this.gridColumn42.OptionsColumn.AllowSize = false;
            this.gridColumn42.OptionsColumn.FixedWidth = true;
            this.gridColumn42.OptionsColumn.ReadOnly = true;
            this.gridColumn42.Visible = true;
            this.gridColumn42.VisibleIndex = 9;
            this.gridColumn42.Width = 80;
            // 
            // gridColumn43
            // 
            this.gridColumn43.Caption = "Received";
            this.gridColumn43.FieldName = "LastReceived";
            this.gridColumn43.Name = "gridColumn43";
            this.gridColumn43.OptionsColumn.AllowEdit = false;
            this.gridColumn43.OptionsColumn.AllowFocus = false;
            this.gridColumn43.OptionsColumn.AllowSize = false;
            this.gridColumn43.OptionsColumn.FixedWidth = true;
            this.gridColumn43.OptionsColumn.ReadOnly = true;
            this.gridColumn43.Visible = true;
            this.gridColumn43.VisibleIndex = 10;
            this.gridColumn43.Width = 80;
            // 
            // gridColumn44
            // 
            this.gridColumn44.Caption = "Action ";
            this.gridColumn44.FieldName = "LastAction";
            this.gridColumn44.Name = "gridColumn44";
            this.gridColumn44.OptionsColumn.AllowEdit = false;
            this.gridColumn44.OptionsColumn.AllowFocus = false;
            this.gridColumn44.OptionsColumn.AllowSize = false;
            this.gridColumn44.OptionsColumn.FixedWidth = true;
            this.gridColumn44.OptionsColumn.ReadOnly = true;
            this.gridColumn44.Visible = true;
            this.gridColumn44.VisibleIndex = 11;
            this.gridColumn44.Width = 80;
            // 
            // gridColumn45
            // 
            this.gridColumn45.Caption = "Master";
            this.gridColumn45.FieldName = "IsInMaster";
            this.gridColumn45.Name = "gridColumn45";
            this.gridColumn45.OptionsColumn.AllowEdit = false;
            this.gridColumn45.OptionsColumn.AllowFocus = false;
            this.gridColumn45.OptionsColumn.AllowSize = false;
            this.gridColumn45.OptionsColumn.FixedWidth = true;
            this.gridColumn45.OptionsColumn.ReadOnly = true;
            this.gridColumn45.Visible = true;
            this.gridColumn45.VisibleIndex = 12;
            this.gridColumn45.Width = 55;
            // 
            // gridColumn46
            // 
            this.gridColumn46.FieldName = "Remove";
            this.gridColumn46.Name = "gridColumn46";
            this.gridColumn46.OptionsColumn.AllowSize = false;
            this.gridColumn46.OptionsColumn.FixedWidth = true;
            this.gridColumn46.Visible = true;
            this.gridColumn46.VisibleIndex = 13;
            this.gridColumn46.Width = 55;
            // 
            // gridColumn47
            // 
            this.gridColumn47.FieldName = "Keep";
            this.gridColumn47.Name = "gridColumn47";
            this.gridColumn47.OptionsColumn.AllowSize = false;
            this.gridColumn47.OptionsColumn.FixedWidth = true;
            this.gridColumn47.Visible = true;
            this.gridColumn47.VisibleIndex = 14;
            this.gridColumn47.Width = 55;
            // 
            // colMasterActionP
            // 
            this.colMasterActionP.Caption = "MasterAction";
            this.colMasterActionP.FieldName = "MasterAction";
            this.colMasterActionP.Name = "colMasterActionP";
            // 
            // gvDuplWHInfo
            // 
            this.gvDuplWHInfo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID7,
            this.colPartNumber9,
            this.colWarehouse4,
            this.colOnHandQty5,
            this.colConsOHQty5});
            this.gvDuplWHInfo.GridControl = this.gridControl17;
            this.gvDuplWHInfo.Name = "gvDuplWHInfo";
            this.gvDuplWHInfo.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.gvDuplWHInfo.OptionsSelection.MultiSelect = true;
            this.gvDuplWHInfo.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvDuplWHInfo.OptionsView.ColumnAutoWidth = false;
            this.gvDuplWHInfo.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gvDuplWHInfo.OptionsView.EnableAppearanceEvenRow = true;
            this.gvDuplWHInfo.OptionsView.ShowGroupPanel = false;
            // 
            // colID7
            // 
            this.colID7.FieldName = "ID";
            this.colID7.Name = "colID7";
            // 
            // colPartNumber9
            // 
            this.colPartNumber9.FieldName = "PartNumber";
            this.colPartNumber9.Name = "colPartNumber9";
            // 
            // colWarehouse4
            // 
            this.colWarehouse4.FieldName = "Warehouse";
            this.colWarehouse4.Name = "colWarehouse4";
            this.colWarehouse4.Visible = true;
            this.colWarehouse4.VisibleIndex = 1;
            this.colWarehouse4.Width = 116;
            // 
            // colOnHandQty5
            // 
            this.colOnHandQty5.FieldName = "OnHandQty";
            this.colOnHandQty5.Name = "colOnHandQty5";
            this.colOnHandQty5.Visible = true;
            this.colOnHandQty5.VisibleIndex = 2;
            this.colOnHandQty5.Width = 47;
            // 
            // colConsOHQty5
            // 
            this.colConsOHQty5.FieldName = "ConsOHQty";
            this.colConsOHQty5.Name = "colConsOHQty5";
            this.colConsOHQty5.Visible = true;
            this.colConsOHQty5.VisibleIndex = 3;
            this.colConsOHQty5.Width = 50;
            // 
            // gridControl17
            // 
            this.gridControl17.DataSource = this.bsDuplicateWHMasterItem;
            this.gridControl17.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode5.LevelTemplate = this.gvDuplWHInfo;
            gridLevelNode5.RelationName = "WHInfo";
            this.gridControl17.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode5});
            this.gridControl17.Location = new System.Drawing.Point(2, 45);
        }
    }
}
