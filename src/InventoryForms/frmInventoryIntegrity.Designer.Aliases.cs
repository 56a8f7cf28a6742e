using System.Drawing;

namespace MiraLin.InventoryForms
{
    partial class frmInventoryIntegrity : DevExpress.XtraEditors.XtraForm
    {
        private void InitializeComponentPart7()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(frmInventoryIntegrity));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression3 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.gvAliasWHList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAliasWHList.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gvAliasWHList.OptionsView.EnableAppearanceEvenRow = true;
            this.gvAliasWHList.OptionsView.EnableAppearanceOddRow = true;
            this.gvAliasWHList.OptionsView.ShowFooter = true;
            this.gvAliasWHList.OptionsView.ShowGroupPanel = false;
            this.gvAliasWHList.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvAliasWHList_RowClick);
            this.gvAliasWHList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvAliasWHList_FocusedRowChanged);
            // 
            // colAliasWareHouse
            // 
            this.colAliasWareHouse.Caption = "Warehouse";
            this.colAliasWareHouse.FieldName = "AliasWareHouse";
            this.colAliasWareHouse.Name = "colAliasWareHouse";
            this.colAliasWareHouse.Visible = true;
            this.colAliasWareHouse.VisibleIndex = 0;
            this.colAliasWareHouse.Width = 226;
            // 
            // colAliasWareHouseOH
            // 
            this.colAliasWareHouseOH.Caption = "OH";
            this.colAliasWareHouseOH.FieldName = "AliasWareHouseOH";
            this.colAliasWareHouseOH.Name = "colAliasWareHouseOH";
            this.colAliasWareHouseOH.OptionsColumn.AllowEdit = false;
            this.colAliasWareHouseOH.OptionsColumn.AllowFocus = false;
            this.colAliasWareHouseOH.OptionsColumn.AllowSize = false;
            this.colAliasWareHouseOH.OptionsColumn.FixedWidth = true;
            this.colAliasWareHouseOH.OptionsColumn.ReadOnly = true;
            this.colAliasWareHouseOH.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AliasWareHouseOH", "{0:0.##}")});
            this.colAliasWareHouseOH.Visible = true;
            this.colAliasWareHouseOH.VisibleIndex = 1;
            this.colAliasWareHouseOH.Width = 40;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("repositoryItemButtonEdit1.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.labelControl6.Location = new System.Drawing.Point(10, 38);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(125, 13);
            this.labelControl6.TabIndex = 233;
            this.labelControl6.Text = "Master Item Warehouses:";
            // 
            // gridControl3
            // 
            this.gridControl3.DataSource = this.bsItemInvWarehouse;
            this.gridControl3.Location = new System.Drawing.Point(10, 58);
            this.gridControl3.MainView = this.gvInvWarehouses;
            this.gridControl3.Name = "gridControl3";
            this.gridControl3.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnDeleteWarehouse});
            this.gridControl3.Size = new System.Drawing.Size(241, 112);
            this.gridControl3.TabIndex = 232;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInvWarehouses});
            // 
            // gvInvWarehouses
            // 
            this.gvInvWarehouses.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWarehouse1,
            this.colOnHandQty});
            this.gvInvWarehouses.GridControl = this.gridControl3;
            this.gvInvWarehouses.Name = "gvInvWarehouses";
            this.gvInvWarehouses.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.gvInvWarehouses.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvInvWarehouses.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gvInvWarehouses.OptionsView.EnableAppearanceEvenRow = true;
            this.gvInvWarehouses.OptionsView.EnableAppearanceOddRow = true;
            this.gvInvWarehouses.OptionsView.ShowFooter = true;
            this.gvInvWarehouses.OptionsView.ShowGroupPanel = false;
            this.gvInvWarehouses.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvInvWarehouses_RowClick);
            this.gvInvWarehouses.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvInvWarehouses_FocusedRowChanged);
            // 
            // colWarehouse1
            // 
            this.colWarehouse1.Caption = "Warehouse";
            this.colWarehouse1.FieldName = "Warehouse";
            this.colWarehouse1.Name = "colWarehouse1";
            this.colWarehouse1.OptionsColumn.AllowEdit = false;
            this.colWarehouse1.OptionsColumn.AllowFocus = false;
            this.colWarehouse1.OptionsColumn.ReadOnly = true;
            this.colWarehouse1.Visible = true;
            this.colWarehouse1.VisibleIndex = 0;
            this.colWarehouse1.Width = 216;
            // 
            // colOnHandQty
            // 
            this.colOnHandQty.Caption = "OH";
            this.colOnHandQty.FieldName = "OnHandQty";
            this.colOnHandQty.Name = "colOnHandQty";
            this.colOnHandQty.OptionsColumn.AllowEdit = false;
            this.colOnHandQty.OptionsColumn.AllowFocus = false;
            this.colOnHandQty.OptionsColumn.AllowSize = false;
            this.colOnHandQty.OptionsColumn.FixedWidth = true;
            this.colOnHandQty.OptionsColumn.ReadOnly = true;
            this.colOnHandQty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "OnHandQty", "{0:0.##}")});
            this.colOnHandQty.Visible = true;
            this.colOnHandQty.VisibleIndex = 1;
            this.colOnHandQty.Width = 45;
            // 
            // bbtnDeleteWarehouse
            // 
            this.bbtnDeleteWarehouse.AutoHeight = false;
            this.bbtnDeleteWarehouse.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("bbtnDeleteWarehouse.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.bbtnDeleteWarehouse.Name = "bbtnDeleteWarehouse";
            // 
            // btnViewInventory
            // 
            this.btnViewInventory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewInventory.Location = new System.Drawing.Point(224, 6);
            this.btnViewInventory.Name = "btnViewInventory";
            this.btnViewInventory.Size = new System.Drawing.Size(27, 20);
            this.btnViewInventory.TabIndex = 231;
            this.btnViewInventory.Text = "...";
            this.btnViewInventory.ToolTip = "View Inventory";
            this.btnViewInventory.Click += new System.EventHandler(this.btnViewInventory_Click);
            // 
            // textEdit2
            // 
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInventoryAliasAnalysisList, "Alias", true));
            this.textEdit2.Location = new System.Drawing.Point(92, 214);
            this.textEdit2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.AppearanceReadOnly.BackColor = Color.White;
            this.textEdit2.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit2.Properties.ReadOnly = true;
            this.textEdit2.Size = new System.Drawing.Size(159, 20);
            this.textEdit2.TabIndex = 224;
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInventoryAliasAnalysisList, "MasterItemCode", true));
            this.textEdit1.Location = new System.Drawing.Point(102, 8);
            this.textEdit1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.AppearanceReadOnly.BackColor = Color.White;
            this.textEdit1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.Size = new System.Drawing.Size(122, 20);
            this.textEdit1.TabIndex = 223;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(10, 216);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(74, 13);
            this.labelControl2.TabIndex = 222;
            this.labelControl2.Text = "Alias Itemcode:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(10, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(85, 13);
            this.labelControl1.TabIndex = 221;
            this.labelControl1.Text = "Master Itemcode:";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.pgpProcessInventory);
            this.groupControl1.Controls.Add(this.gridControl1);
            this.groupControl1.Controls.Add(this.panelControl4);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControl1.Location = new System.Drawing.Point(2, 36);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(498, 764);
            this.groupControl1.TabIndex = 14;
            this.groupControl1.Text = "Alias Master List";
            // 
            // pgpProcessInventory
            // 
            this.pgpProcessInventory.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessInventory.Appearance.Options.UseBackColor = true;
            this.pgpProcessInventory.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pgpProcessInventory.AppearanceCaption.Options.UseFont = true;
            this.pgpProcessInventory.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.pgpProcessInventory.AppearanceDescription.Options.UseFont = true;
            this.pgpProcessInventory.Description = "Processing Selected Inventory ...";
            this.pgpProcessInventory.Dock = System.Windows.Forms.DockStyle.Top;
            this.pgpProcessInventory.Location = new System.Drawing.Point(2, 20);
            this.pgpProcessInventory.Name = "pgpProcessInventory";
            this.pgpProcessInventory.Size = new System.Drawing.Size(494, 42);
            this.pgpProcessInventory.TabIndex = 44;
            this.pgpProcessInventory.Text = "progressPanel2";
            this.pgpProcessInventory.Visible = false;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsAliasItemList;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl1.Location = new System.Drawing.Point(2, 20);
            this.gridControl1.MainView = this.gvAliasItemList;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(494, 713);
            this.gridControl1.TabIndex = 16;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAliasItemList});
            // 
            // bsAliasItemList
            // 
            this.bsAliasItemList.DataSource = typeof(MiraLin.Inventories.AliasItemList);
            // 
            // gvAliasItemList
            // 
            this.gvAliasItemList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPartNumber,
            this.colDescription,
            this.colCurrentOHQty,
            this.colCurrentConsOHQty,
            this.colAliasItemCount,
            this.colAliasOH});
            gridFormatRule1.ApplyToRow = true;
            gridFormatRule1.Name = "Erros";
            formatConditionRuleExpression1.Expression = "[CurrentOHQty] <> [AliasOH]";
            formatConditionRuleExpression1.PredefinedName = "Red Fill";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.ApplyToRow = true;
            gridFormatRule2.Name = "Okay";
            formatConditionRuleExpression2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            formatConditionRuleExpression2.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression2.Expression = "[CurrentOHQty] = [AliasOH]";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            this.gvAliasItemList.FormatRules.Add(gridFormatRule1);
            this.gvAliasItemList.FormatRules.Add(gridFormatRule2);
            this.gvAliasItemList.GridControl = this.gridControl1;
            this.gvAliasItemList.Name = "gvAliasItemList";
            this.gvAliasItemList.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gvAliasItemList.OptionsView.ShowGroupPanel = false;
            this.gvAliasItemList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvAliasItemList_FocusedRowChanged);
            // 
            // colPartNumber
            // 
            this.colPartNumber.FieldName = "PartNumber";
            this.colPartNumber.Name = "colPartNumber";
            this.colPartNumber.OptionsColumn.AllowEdit = false;
            this.colPartNumber.OptionsColumn.AllowFocus = false;
            this.colPartNumber.OptionsColumn.FixedWidth = true;
            this.colPartNumber.OptionsColumn.ReadOnly = true;
            this.colPartNumber.Visible = true;
            this.colPartNumber.VisibleIndex = 0;
            this.colPartNumber.Width = 107;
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
            this.colDescription.Width = 1136;
            // 
            // colCurrentOHQty
            // 
            this.colCurrentOHQty.Caption = "OH";
            this.colCurrentOHQty.FieldName = "CurrentOHQty";
            this.colCurrentOHQty.Name = "colCurrentOHQty";
            this.colCurrentOHQty.OptionsColumn.AllowEdit = false;
            this.colCurrentOHQty.OptionsColumn.AllowFocus = false;
            this.colCurrentOHQty.OptionsColumn.AllowSize = false;
            this.colCurrentOHQty.OptionsColumn.FixedWidth = true;
            this.colCurrentOHQty.OptionsColumn.ReadOnly = true;
            this.colCurrentOHQty.Visible = true;
            this.colCurrentOHQty.VisibleIndex = 2;
            this.colCurrentOHQty.Width = 45;
            // 
            // colCurrentConsOHQty
            // 
            this.colCurrentConsOHQty.Caption = "COH";
            this.colCurrentConsOHQty.FieldName = "CurrentConsOHQty";
            this.colCurrentConsOHQty.Name = "colCurrentConsOHQty";
            this.colCurrentConsOHQty.OptionsColumn.AllowEdit = false;
            this.colCurrentConsOHQty.OptionsColumn.AllowFocus = false;
            this.colCurrentConsOHQty.OptionsColumn.AllowSize = false;
            this.colCurrentConsOHQty.OptionsColumn.FixedWidth = true;
            this.colCurrentConsOHQty.OptionsColumn.ReadOnly = true;
            this.colCurrentConsOHQty.Visible = true;
            this.colCurrentConsOHQty.VisibleIndex = 3;
            this.colCurrentConsOHQty.Width = 50;
            // 
            // colAliasItemCount
            // 
            this.colAliasItemCount.Caption = "Alias Count";
            this.colAliasItemCount.FieldName = "AliasItemCount";
            this.colAliasItemCount.Name = "colAliasItemCount";
            this.colAliasItemCount.OptionsColumn.AllowEdit = false;
            this.colAliasItemCount.OptionsColumn.AllowFocus = false;
            this.colAliasItemCount.OptionsColumn.AllowSize = false;
            this.colAliasItemCount.OptionsColumn.FixedWidth = true;
            this.colAliasItemCount.OptionsColumn.ReadOnly = true;
            this.colAliasItemCount.Visible = true;
            this.colAliasItemCount.VisibleIndex = 4;
            this.colAliasItemCount.Width = 55;
            // 
            // colAliasOH
            // 
            this.colAliasOH.FieldName = "AliasOH";
            this.colAliasOH.Name = "colAliasOH";
            this.colAliasOH.OptionsColumn.AllowEdit = false;
            this.colAliasOH.OptionsColumn.AllowFocus = false;
            this.colAliasOH.OptionsColumn.AllowSize = false;
            this.colAliasOH.OptionsColumn.FixedWidth = true;
            this.colAliasOH.OptionsColumn.ReadOnly = true;
            this.colAliasOH.Visible = true;
            this.colAliasOH.VisibleIndex = 5;
            this.colAliasOH.Width = 50;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.btnAnalise);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Location = new System.Drawing.Point(2, 733);
            this.panelControl4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(494, 29);
            this.panelControl4.TabIndex = 16;
            // 
            // btnAnalise
            // 
            this.btnAnalise.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAnalise.Image = ((System.Drawing.Image)(resources.GetObject("btnAnalise.Image")));
            this.btnAnalise.Location = new System.Drawing.Point(349, 2);
            this.btnAnalise.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAnalise.Name = "btnAnalise";
            this.btnAnalise.Size = new System.Drawing.Size(143, 25);
            this.btnAnalise.TabIndex = 0;
            this.btnAnalise.Text = "Analyse Select Item";
            this.btnAnalise.Click += new System.EventHandler(this.btnAnalise_Click);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.pnlDGTB);
            this.panelControl3.Controls.Add(this.btnProcessAliases);
            this.panelControl3.Controls.Add(this.labelControl10);
            this.panelControl3.Controls.Add(this.deFromDate);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(2, 2);
            this.panelControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1531, 34);
            this.panelControl3.TabIndex = 13;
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
            // btnProcessAliases
            // 
            this.btnProcessAliases.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnProcessAliases.Location = new System.Drawing.Point(1394, 2);
            this.btnProcessAliases.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnProcessAliases.Name = "btnProcessAliases";
            this.btnProcessAliases.Size = new System.Drawing.Size(135, 30);
            this.btnProcessAliases.TabIndex = 221;
            this.btnProcessAliases.Text = "Process Aliases";
            this.btnProcessAliases.Click += new System.EventHandler(this.btnProcessAliases_Click);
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
            // xtDuplicateAliasBarcodes
            // 
            this.xtDuplicateAliasBarcodes.Controls.Add(this.groupControl19);
            this.xtDuplicateAliasBarcodes.Controls.Add(this.groupControl18);
            this.xtDuplicateAliasBarcodes.Name = "xtDuplicateAliasBarcodes";
            this.xtDuplicateAliasBarcodes.Size = new System.Drawing.Size(1535, 802);
            this.xtDuplicateAliasBarcodes.Text = "Duplicate Alias Barcodes";
            // 
            // groupControl19
            // 
            this.groupControl19.Controls.Add(this.panelControl31);
            this.groupControl19.Controls.Add(this.panelControl32);
            this.groupControl19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl19.Location = new System.Drawing.Point(240, 0);
            this.groupControl19.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl19.Name = "groupControl19";
            this.groupControl19.Size = new System.Drawing.Size(1295, 802);
            this.groupControl19.TabIndex = 3;
            this.groupControl19.Text = "Alias Barcode Item List";
            // 
            // panelControl31
            // 
            this.panelControl31.Controls.Add(this.btnUpdateNewAliasBarcodes);
            this.panelControl31.Controls.Add(this.btnCreateNewBarcode);
            this.panelControl31.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl31.Location = new System.Drawing.Point(2, 348);
            this.panelControl31.Name = "panelControl31";
            this.panelControl31.Size = new System.Drawing.Size(1291, 26);
            this.panelControl31.TabIndex = 4;
            // 
            // btnUpdateNewAliasBarcodes
            // 
            this.btnUpdateNewAliasBarcodes.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnUpdateNewAliasBarcodes.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateNewAliasBarcodes.Image")));
            this.btnUpdateNewAliasBarcodes.Location = new System.Drawing.Point(145, 2);
            this.btnUpdateNewAliasBarcodes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnUpdateNewAliasBarcodes.Name = "btnUpdateNewAliasBarcodes";
            this.btnUpdateNewAliasBarcodes.Size = new System.Drawing.Size(143, 22);
            this.btnUpdateNewAliasBarcodes.TabIndex = 2;
            this.btnUpdateNewAliasBarcodes.Text = "Update New Barcode";
            this.btnUpdateNewAliasBarcodes.Click += new System.EventHandler(this.btnUpdateNewAliasBarcodes_Click);
            // 
            // btnCreateNewBarcode
            // 
            this.btnCreateNewBarcode.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCreateNewBarcode.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateNewBarcode.Image")));
            this.btnCreateNewBarcode.Location = new System.Drawing.Point(2, 2);
            this.btnCreateNewBarcode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCreateNewBarcode.Name = "btnCreateNewBarcode";
            this.btnCreateNewBarcode.Size = new System.Drawing.Size(143, 22);
            this.btnCreateNewBarcode.TabIndex = 1;
            this.btnCreateNewBarcode.Text = "Create New Barcode";
            this.btnCreateNewBarcode.Click += new System.EventHandler(this.btnCreateNewBarcode_Click);
            // 
            // panelControl32
            // 
            this.panelControl32.Controls.Add(this.gridControl21);
            this.panelControl32.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl32.Location = new System.Drawing.Point(2, 20);
            this.panelControl32.Name = "panelControl32";
            this.panelControl32.Size = new System.Drawing.Size(1291, 328);
            this.panelControl32.TabIndex = 5;
            // 
            // gridControl21
            // 
            this.gridControl21.DataSource = this.bsDuplicateAliasItems;
            this.gridControl21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl21.Location = new System.Drawing.Point(2, 2);
            this.gridControl21.MainView = this.gvAliasBarcodes;
            this.gridControl21.Name = "gridControl21";
            this.gridControl21.Size = new System.Drawing.Size(1287, 324);
            this.gridControl21.TabIndex = 0;
            this.gridControl21.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAliasBarcodes});
            // 
            // bsDuplicateAliasItems
            // 
            this.bsDuplicateAliasItems.DataSource = typeof(MiraLin.Inventories.DuplicateAliasItems);
            // 
            // gvAliasBarcodes
            // 
            this.gvAliasBarcodes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID10,
            this.colItemcode2,
            this.colDescription10,
            this.colAlias1,
            this.colAliasBarcode1,
            this.colColour1,
            this.colSize1,
            this.colOnHandQty6,
            this.colConsOHQty6,
            this.colOnOrderQty1,
            this.colLastSelling3,
            this.colLastReceived1,
            this.colAltCost,
            this.colAltSelling,
            this.colChangeBarcode,
            this.colNewAliasBarcode});
            this.gvAliasBarcodes.GridControl = this.gridControl21;
            this.gvAliasBarcodes.Name = "gvAliasBarcodes";
            this.gvAliasBarcodes.OptionsView.ColumnAutoWidth = false;
            this.gvAliasBarcodes.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gvAliasBarcodes.OptionsView.ShowGroupPanel = false;
            // 
            // colID10
            // 
            this.colID10.FieldName = "ID";
            this.colID10.Name = "colID10";
            // 
            // colItemcode2
            // 
            this.colItemcode2.FieldName = "Itemcode";
            this.colItemcode2.Name = "colItemcode2";
            this.colItemcode2.Visible = true;
            this.colItemcode2.VisibleIndex = 0;
            // 
            // colDescription10
            // 
            this.colDescription10.FieldName = "Description";
            this.colDescription10.Name = "colDescription10";
            this.colDescription10.Visible = true;
            this.colDescription10.VisibleIndex = 1;
            // 
            // colAlias1
            // 
            this.colAlias1.FieldName = "Alias";
            this.colAlias1.Name = "colAlias1";
            this.colAlias1.Visible = true;
            this.colAlias1.VisibleIndex = 2;
            // 
            // colAliasBarcode1
            // 
            this.colAliasBarcode1.FieldName = "AliasBarcode";
            this.colAliasBarcode1.Name = "colAliasBarcode1";
            this.colAliasBarcode1.OptionsColumn.AllowEdit = false;
            this.colAliasBarcode1.OptionsColumn.AllowSize = false;
            this.colAliasBarcode1.OptionsColumn.FixedWidth = true;
            this.colAliasBarcode1.OptionsColumn.ReadOnly = true;
            this.colAliasBarcode1.Visible = true;
            this.colAliasBarcode1.VisibleIndex = 3;
            this.colAliasBarcode1.Width = 100;
            // 
            // colColour1
            // 
            this.colColour1.FieldName = "Colour";
            this.colColour1.Name = "colColour1";
            this.colColour1.Visible = true;
            this.colColour1.VisibleIndex = 4;
            // 
            // colSize1
            // 
            this.colSize1.FieldName = "Size";
            this.colSize1.Name = "colSize1";
            this.colSize1.Visible = true;
            this.colSize1.VisibleIndex = 5;
            // 
            // colOnHandQty6
            // 
            this.colOnHandQty6.FieldName = "OnHandQty";
            this.colOnHandQty6.Name = "colOnHandQty6";
            this.colOnHandQty6.OptionsColumn.AllowEdit = false;
            this.colOnHandQty6.OptionsColumn.AllowFocus = false;
            this.colOnHandQty6.OptionsColumn.AllowSize = false;
            this.colOnHandQty6.OptionsColumn.FixedWidth = true;
            this.colOnHandQty6.OptionsColumn.ReadOnly = true;
            this.colOnHandQty6.Visible = true;
            this.colOnHandQty6.VisibleIndex = 6;
            this.colOnHandQty6.Width = 50;
            // 
            // colConsOHQty6
            // 
            this.colConsOHQty6.FieldName = "ConsOHQty";
            this.colConsOHQty6.Name = "colConsOHQty6";
            this.colConsOHQty6.OptionsColumn.AllowEdit = false;
            this.colConsOHQty6.OptionsColumn.AllowFocus = false;
            this.colConsOHQty6.OptionsColumn.AllowSize = false;
            this.colConsOHQty6.OptionsColumn.FixedWidth = true;
            this.colConsOHQty6.OptionsColumn.ReadOnly = true;
            this.colConsOHQty6.Visible = true;
            this.colConsOHQty6.VisibleIndex = 7;
            this.colConsOHQty6.Width = 50;
            // 
            // colOnOrderQty1
            // 
            this.colOnOrderQty1.FieldName = "OnOrderQty";
            this.colOnOrderQty1.Name = "colOnOrderQty1";
            this.colOnOrderQty1.OptionsColumn.AllowEdit = false;
            this.colOnOrderQty1.OptionsColumn.AllowFocus = false;
            this.colOnOrderQty1.OptionsColumn.AllowSize = false;
            this.colOnOrderQty1.OptionsColumn.FixedWidth = true;
            this.colOnOrderQty1.OptionsColumn.ReadOnly = true;
            this.colOnOrderQty1.Visible = true;
            this.colOnOrderQty1.VisibleIndex = 8;
            this.colOnOrderQty1.Width = 50;
            // 
            // colLastSelling3
            // 
            this.colLastSelling3.DisplayFormat.FormatString = "d";
            this.colLastSelling3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLastSelling3.FieldName = "LastSelling";
            this.colLastSelling3.Name = "colLastSelling3";
            this.colLastSelling3.OptionsColumn.AllowEdit = false;
            this.colLastSelling3.OptionsColumn.AllowFocus = false;
            this.colLastSelling3.OptionsColumn.AllowSize = false;
            this.colLastSelling3.OptionsColumn.FixedWidth = true;
            this.colLastSelling3.OptionsColumn.ReadOnly = true;
            this.colLastSelling3.Visible = true;
            this.colLastSelling3.VisibleIndex = 9;
            this.colLastSelling3.Width = 70;
            // 
            // colLastReceived1
            // 
            this.colLastReceived1.DisplayFormat.FormatString = "d";
            this.colLastReceived1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLastReceived1.FieldName = "LastReceived";
            this.colLastReceived1.Name = "colLastReceived1";
            this.colLastReceived1.OptionsColumn.AllowEdit = false;
            this.colLastReceived1.OptionsColumn.AllowFocus = false;
            this.colLastReceived1.OptionsColumn.AllowSize = false;
            this.colLastReceived1.OptionsColumn.FixedWidth = true;
            this.colLastReceived1.OptionsColumn.ReadOnly = true;
            this.colLastReceived1.Visible = true;
            this.colLastReceived1.VisibleIndex = 10;
            this.colLastReceived1.Width = 70;
            // 
            // colAltCost
            // 
            this.colAltCost.DisplayFormat.FormatString = "{0:N2}";
            this.colAltCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAltCost.FieldName = "AltCost";
            this.colAltCost.Name = "colAltCost";
            this.colAltCost.OptionsColumn.AllowEdit = false;
            this.colAltCost.OptionsColumn.AllowFocus = false;
            this.colAltCost.OptionsColumn.AllowSize = false;
            this.colAltCost.OptionsColumn.FixedWidth = true;
            this.colAltCost.OptionsColumn.ReadOnly = true;
            this.colAltCost.Visible = true;
            this.colAltCost.VisibleIndex = 11;
            this.colAltCost.Width = 70;
            // 
            // colAltSelling
            // 
            this.colAltSelling.DisplayFormat.FormatString = "{0:N2}";
            this.colAltSelling.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAltSelling.FieldName = "AltSelling";
            this.colAltSelling.Name = "colAltSelling";
            this.colAltSelling.Visible = true;
            this.colAltSelling.VisibleIndex = 12;
            this.colAltSelling.Width = 70;
            // 
            // colChangeBarcode
            // 
            this.colChangeBarcode.FieldName = "ChangeBarcode";
            this.colChangeBarcode.Name = "colChangeBarcode";
            this.colChangeBarcode.OptionsColumn.AllowSize = false;
            this.colChangeBarcode.OptionsColumn.FixedWidth = true;
            this.colChangeBarcode.Visible = true;
            this.colChangeBarcode.VisibleIndex = 13;
            this.colChangeBarcode.Width = 58;
            // 
            // colNewAliasBarcode
            // 
            this.colNewAliasBarcode.FieldName = "NewAliasBarcode";
            this.colNewAliasBarcode.Name = "colNewAliasBarcode";
            this.colNewAliasBarcode.Visible = true;
            this.colNewAliasBarcode.VisibleIndex = 14;
            // 
            // groupControl18
            // 
            this.groupControl18.Controls.Add(this.lstDuplicateAliasbarcode);
            this.groupControl18.Controls.Add(this.panelControl30);
            this.groupControl18.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControl18.Location = new System.Drawing.Point(0, 0);
            this.groupControl18.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl18.Name = "groupControl18";
            this.groupControl18.Size = new System.Drawing.Size(240, 802);
            this.groupControl18.TabIndex = 2;
            this.groupControl18.Text = "Duplicate Alias Barcodes";
            // 
            // lstDuplicateAliasbarcode
            // 
            this.lstDuplicateAliasbarcode.DataSource = this.bsDuplicateAliasBarcode;
            this.lstDuplicateAliasbarcode.DisplayMember = "AliasBarcode";
            this.lstDuplicateAliasbarcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstDuplicateAliasbarcode.Location = new System.Drawing.Point(2, 20);
            this.lstDuplicateAliasbarcode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lstDuplicateAliasbarcode.Name = "lstDuplicateAliasbarcode";
            this.lstDuplicateAliasbarcode.Size = new System.Drawing.Size(236, 749);
            this.lstDuplicateAliasbarcode.TabIndex = 2;
            this.lstDuplicateAliasbarcode.ValueMember = "AliasBarcode";
            this.lstDuplicateAliasbarcode.SelectedIndexChanged += new System.EventHandler(this.lstDuplicateAliasbarcode_SelectedIndexChanged);
            // 
            // bsDuplicateAliasBarcode
            // 
            this.bsDuplicateAliasBarcode.DataSource = typeof(MiraLin.Inventories.DuplicateAliasBarcode);
            // 
            // panelControl30
            // 
            this.panelControl30.Controls.Add(this.btnLoadAliasDuplicateBarcodes);
            this.panelControl30.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl30.Location = new System.Drawing.Point(2, 769);
            this.panelControl30.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl30.Name = "panelControl30";
            this.panelControl30.Size = new System.Drawing.Size(236, 31);
            this.panelControl30.TabIndex = 2;
            // 
            // btnLoadAliasDuplicateBarcodes
            // 
            this.btnLoadAliasDuplicateBarcodes.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnLoadAliasDuplicateBarcodes.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadAliasDuplicateBarcodes.Image")));
            this.btnLoadAliasDuplicateBarcodes.Location = new System.Drawing.Point(117, 2);
            this.btnLoadAliasDuplicateBarcodes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLoadAliasDuplicateBarcodes.Name = "btnLoadAliasDuplicateBarcodes";
            this.btnLoadAliasDuplicateBarcodes.Size = new System.Drawing.Size(117, 27);
            this.btnLoadAliasDuplicateBarcodes.TabIndex = 222;
            this.btnLoadAliasDuplicateBarcodes.Text = "Load Duplicates";
            this.btnLoadAliasDuplicateBarcodes.Click += new System.EventHandler(this.btnLoadAliasDuplicateBarcodes_Click);
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.gridControl20);
            this.xtraTabPage6.Controls.Add(this.panelControl29);
            this.xtraTabPage6.Controls.Add(this.panelControl20);
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.Size = new System.Drawing.Size(1535, 802);
            this.xtraTabPage6.Text = "Alias Update";
            // 
            // gridControl20
            // 
            this.gridControl20.DataSource = this.bsAliasItemListUpdate;
            this.gridControl20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl20.Location = new System.Drawing.Point(0, 30);
            this.gridControl20.MainView = this.gvAliasUpdate;
            this.gridControl20.Name = "gridControl20";
            this.gridControl20.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnViewAliasCleanItem});
            this.gridControl20.Size = new System.Drawing.Size(1535, 743);
            this.gridControl20.TabIndex = 18;
            this.gridControl20.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAliasUpdate});
            // 
            // bsAliasItemListUpdate
            // 
            this.bsAliasItemListUpdate.DataSource = typeof(MiraLin.Inventories.AliasItemList);
            // 
            // gvAliasUpdate
            // 
            this.gvAliasUpdate.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPartNumber12,
            this.colDescription9,
            this.colCurrentOHQty2,
            this.colCurrentConsOHQty2,
            this.colAliasItemCount1,
            this.colAliasOH1,
            this.colaliasConsOH});
            gridFormatRule3.Column = this.colCurrentOHQty2;
            gridFormatRule3.ColumnApplyTo = this.colCurrentOHQty2;
            gridFormatRule3.Name = "Variance";
            formatConditionRuleExpression3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            formatConditionRuleExpression3.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression3.Expression = "[AliasOH] <> [CurrentOHQty]";
            gridFormatRule3.Rule = formatConditionRuleExpression3;
            this.gvAliasUpdate.FormatRules.Add(gridFormatRule3);
            this.gvAliasUpdate.GridControl = this.gridControl20;
            this.gvAliasUpdate.Name = "gvAliasUpdate";
            this.gvAliasUpdate.OptionsSelection.CheckBoxSelectorColumnWidth = 30;
            this.gvAliasUpdate.OptionsSelection.MultiSelect = true;
            this.gvAliasUpdate.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvAliasUpdate.OptionsView.ShowGroupPanel = false;
            this.gvAliasUpdate.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvAliasUpdate_RowClick);
            this.gvAliasUpdate.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvAliasUpdate_FocusedRowChanged);
            // 
            // colPartNumber12
            // 
            this.colPartNumber12.ColumnEdit = this.bbtnViewAliasCleanItem;
            this.colPartNumber12.FieldName = "PartNumber";
            this.colPartNumber12.Name = "colPartNumber12";
            this.colPartNumber12.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colPartNumber12.Visible = true;
            this.colPartNumber12.VisibleIndex = 1;
            this.colPartNumber12.Width = 193;
            // 
            // bbtnViewAliasCleanItem
            // 
            this.bbtnViewAliasCleanItem.AutoHeight = false;
            this.bbtnViewAliasCleanItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bbtnViewAliasCleanItem.Name = "bbtnViewAliasCleanItem";
            this.bbtnViewAliasCleanItem.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnViewAliasCleanItem_ButtonClick);
            // 
            // colDescription9
            // 
            this.colDescription9.FieldName = "Description";
            this.colDescription9.Name = "colDescription9";
            this.colDescription9.Visible = true;
            this.colDescription9.VisibleIndex = 2;
            this.colDescription9.Width = 193;
            // 
            // colCurrentConsOHQty2
            // 
            this.colCurrentConsOHQty2.FieldName = "CurrentConsOHQty";
            this.colCurrentConsOHQty2.Name = "colCurrentConsOHQty2";
            this.colCurrentConsOHQty2.Visible = true;
            this.colCurrentConsOHQty2.VisibleIndex = 4;
            this.colCurrentConsOHQty2.Width = 146;
            // 
            // colAliasItemCount1
            // 
            this.colAliasItemCount1.FieldName = "AliasItemCount";
            this.colAliasItemCount1.Name = "colAliasItemCount1";
            this.colAliasItemCount1.Visible = true;
            this.colAliasItemCount1.VisibleIndex = 7;
            this.colAliasItemCount1.Width = 589;
            // 
            // colAliasOH1
            // 
            this.colAliasOH1.FieldName = "AliasOH";
            this.colAliasOH1.Name = "colAliasOH1";
            this.colAliasOH1.Visible = true;
            this.colAliasOH1.VisibleIndex = 5;
            this.colAliasOH1.Width = 51;
            // 
            // colaliasConsOH
            // 
            this.colaliasConsOH.Caption = "Cons OH";
            this.colaliasConsOH.FieldName = "AliasConsOH";
            this.colaliasConsOH.Name = "colaliasConsOH";
            this.colaliasConsOH.Visible = true;
            this.colaliasConsOH.VisibleIndex = 6;
            this.colaliasConsOH.Width = 108;
            // 
            // panelControl29
            // 
            this.panelControl29.Controls.Add(this.simpleButton1);
            this.panelControl29.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl29.Location = new System.Drawing.Point(0, 773);
            this.panelControl29.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl29.Name = "panelControl29";
            this.panelControl29.Size = new System.Drawing.Size(1535, 29);
            this.panelControl29.TabIndex = 17;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton1.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.Image")));
            this.simpleButton1.Location = new System.Drawing.Point(1390, 2);
            this.simpleButton1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(143, 25);
            this.simpleButton1.TabIndex = 0;
            this.simpleButton1.Text = "Analyse Select Item";
            this.simpleButton1.Visible = false;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // panelControl20
            // 
            this.panelControl20.Controls.Add(this.chkAliasWarehouseOnly);
            this.panelControl20.Controls.Add(this.btnUpdateAliasMasterOH);
            this.panelControl20.Controls.Add(this.pgpAliasList);
            this.panelControl20.Controls.Add(this.btnGetAliasList);
            this.panelControl20.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl20.Location = new System.Drawing.Point(0, 0);
            this.panelControl20.Name = "panelControl20";
            this.panelControl20.Size = new System.Drawing.Size(1535, 30);
            this.panelControl20.TabIndex = 0;
            // 
            // chkAliasWarehouseOnly
            // 
            this.chkAliasWarehouseOnly.Location = new System.Drawing.Point(11, 6);
            this.chkAliasWarehouseOnly.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkAliasWarehouseOnly.Name = "chkAliasWarehouseOnly";
            this.chkAliasWarehouseOnly.Properties.Caption = "Check Warehouses Only";
            this.chkAliasWarehouseOnly.Size = new System.Drawing.Size(147, 19);
            this.chkAliasWarehouseOnly.TabIndex = 258;
            this.chkAliasWarehouseOnly.CheckedChanged += new System.EventHandler(this.chkAliasWarehouseOnly_CheckedChanged);
            // 
            // btnUpdateAliasMasterOH
            // 
            this.btnUpdateAliasMasterOH.Location = new System.Drawing.Point(305, 3);
            this.btnUpdateAliasMasterOH.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnUpdateAliasMasterOH.Name = "btnUpdateAliasMasterOH";
            this.btnUpdateAliasMasterOH.Size = new System.Drawing.Size(171, 25);
            this.btnUpdateAliasMasterOH.TabIndex = 224;
            this.btnUpdateAliasMasterOH.Text = "Update Aliases Master OH";
            this.btnUpdateAliasMasterOH.Click += new System.EventHandler(this.btnUpdateAliasMasterOH_Click);
            // 
            // pgpAliasList
            // 
            this.pgpAliasList.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgpAliasList.Appearance.Options.UseBackColor = true;
            this.pgpAliasList.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pgpAliasList.AppearanceCaption.Options.UseFont = true;
            this.pgpAliasList.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.pgpAliasList.AppearanceDescription.Options.UseFont = true;
            this.pgpAliasList.Description = "Processing Alias Inventory ...";
            this.pgpAliasList.Dock = System.Windows.Forms.DockStyle.Right;
            this.pgpAliasList.Location = new System.Drawing.Point(1354, 2);
            this.pgpAliasList.Name = "pgpAliasList";
            this.pgpAliasList.Size = new System.Drawing.Size(179, 26);
            this.pgpAliasList.TabIndex = 223;
            this.pgpAliasList.Text = "progressPanel2";
            this.pgpAliasList.Visible = false;
            // 
            // btnGetAliasList
            // 
            this.btnGetAliasList.Location = new System.Drawing.Point(164, 3);
            this.btnGetAliasList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnGetAliasList.Name = "btnGetAliasList";
            this.btnGetAliasList.Size = new System.Drawing.Size(135, 25);
            this.btnGetAliasList.TabIndex = 222;
            this.btnGetAliasList.Text = "Get Aliases";
            this.btnGetAliasList.Click += new System.EventHandler(this.btnGetAliasList_Click);
            // 
            // xtraTabPage9
            // 
            this.xtraTabPage9.Controls.Add(this.gridControl22);
            this.xtraTabPage9.Controls.Add(this.panelControl35);
            this.xtraTabPage9.Controls.Add(this.panelControl34);
            this.xtraTabPage9.Name = "xtraTabPage9";
            this.xtraTabPage9.Size = new System.Drawing.Size(1535, 802);
            this.xtraTabPage9.Text = "Alias Cleanup";
            // 
            // gridControl22
            // 
            this.gridControl22.DataSource = this.bsAliasItemNoMaster;
            this.gridControl22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl22.Location = new System.Drawing.Point(0, 34);
            this.gridControl22.MainView = this.gvAliasNoMater;
            this.gridControl22.Name = "gridControl22";
            this.gridControl22.Size = new System.Drawing.Size(1535, 741);
            this.gridControl22.TabIndex = 50;
            this.gridControl22.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAliasNoMater});
            // 
            // bsAliasItemNoMaster
            // 
            this.bsAliasItemNoMaster.DataSource = typeof(MiraLin.Inventories.AliasItemNoMaster);
            // 
            // gvAliasNoMater
            // 
            this.gvAliasNoMater.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID11,
            this.colItemcode3,
            this.colAlias2,
            this.colAliasBarcode2,
            this.colColour2,
            this.colSize2,
            this.colOnHandQty7,
            this.colConsOHQty7});
            this.gvAliasNoMater.GridControl = this.gridControl22;
            this.gvAliasNoMater.Name = "gvAliasNoMater";
            this.gvAliasNoMater.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.gvAliasNoMater.OptionsSelection.MultiSelect = true;
            this.gvAliasNoMater.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvAliasNoMater.OptionsView.ShowGroupPanel = false;
            // 
            // colID11
            // 
            this.colID11.FieldName = "ID";
            this.colID11.Name = "colID11";
            // 
            // colItemcode3
            // 
            this.colItemcode3.FieldName = "Itemcode";
            this.colItemcode3.Name = "colItemcode3";
            this.colItemcode3.Visible = true;
            this.colItemcode3.VisibleIndex = 1;
            // 
            // colAlias2
            // 
            this.colAlias2.FieldName = "Alias";
            this.colAlias2.Name = "colAlias2";
            this.colAlias2.Visible = true;
            this.colAlias2.VisibleIndex = 2;
            // 
            // colAliasBarcode2
            // 
            this.colAliasBarcode2.FieldName = "AliasBarcode";
            this.colAliasBarcode2.Name = "colAliasBarcode2";
            this.colAliasBarcode2.Visible = true;
            this.colAliasBarcode2.VisibleIndex = 3;
            // 
            // colColour2
            // 
            this.colColour2.FieldName = "Colour";
            this.colColour2.Name = "colColour2";
            this.colColour2.Visible = true;
            this.colColour2.VisibleIndex = 4;
            // 
            // colSize2
            // 
            this.colSize2.FieldName = "Size";
            this.colSize2.Name = "colSize2";
            this.colSize2.Visible = true;
            this.colSize2.VisibleIndex = 5;
            // 
            // colOnHandQty7
            // 
            this.colOnHandQty7.FieldName = "OnHandQty";
            this.colOnHandQty7.Name = "colOnHandQty7";
            this.colOnHandQty7.Visible = true;
            this.colOnHandQty7.VisibleIndex = 6;
            // 
            // colConsOHQty7
            // 
            this.colConsOHQty7.FieldName = "ConsOHQty";
            this.colConsOHQty7.Name = "colConsOHQty7";
            this.colConsOHQty7.Visible = true;
            this.colConsOHQty7.VisibleIndex = 7;
            // 
            // panelControl35
            // 
            this.panelControl35.Controls.Add(this.btnDeleteAliasesNoWareHouse);
            this.panelControl35.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl35.Location = new System.Drawing.Point(0, 775);
            this.panelControl35.Name = "panelControl35";
            this.panelControl35.Size = new System.Drawing.Size(1535, 27);
            this.panelControl35.TabIndex = 49;
            // 
            // panelControl34
            // 
            this.panelControl34.Controls.Add(this.pgpAliasCleanUp);
            this.panelControl34.Controls.Add(this.btnCleanupAlias);
            this.panelControl34.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl34.Location = new System.Drawing.Point(0, 0);
            this.panelControl34.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl34.Name = "panelControl34";
            this.panelControl34.Size = new System.Drawing.Size(1535, 34);
            this.panelControl34.TabIndex = 48;
            // 
            // pgpAliasCleanUp
            // 
            this.pgpAliasCleanUp.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgpAliasCleanUp.Appearance.Options.UseBackColor = true;
            this.pgpAliasCleanUp.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pgpAliasCleanUp.AppearanceCaption.Options.UseFont = true;
            this.pgpAliasCleanUp.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.pgpAliasCleanUp.AppearanceDescription.Options.UseFont = true;
            this.pgpAliasCleanUp.Description = "Processing Alias Inventory ...";
            this.pgpAliasCleanUp.Dock = System.Windows.Forms.DockStyle.Right;
            this.pgpAliasCleanUp.Location = new System.Drawing.Point(1354, 2);
            this.pgpAliasCleanUp.Name = "pgpAliasCleanUp";
            this.pgpAliasCleanUp.Size = new System.Drawing.Size(179, 30);
            this.pgpAliasCleanUp.TabIndex = 224;
            this.pgpAliasCleanUp.Text = "progressPanel2";
            this.pgpAliasCleanUp.Visible = false;
            // 
            // btnCleanupAlias
            // 
            this.btnCleanupAlias.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCleanupAlias.Location = new System.Drawing.Point(2, 2);
            this.btnCleanupAlias.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCleanupAlias.Name = "btnCleanupAlias";
            this.btnCleanupAlias.Size = new System.Drawing.Size(111, 30);
            this.btnCleanupAlias.TabIndex = 221;
            this.btnCleanupAlias.Text = "Process Alias";
            this.btnCleanupAlias.Click += new System.EventHandler(this.btnCleanupAlias_Click);
            // 
            // bsInventoryAliasList
            // 
            this.bsInventoryAliasList.DataSource = typeof(MiraLin.Inventories.InventoryAliasList);
            // 
            // bsInventoryData
            // 
            this.bsInventoryData.DataSource = typeof(MelvinixDataLib.InventoryDLLINQ.InventoryData);
            // 
            // bgwAnaliseStock
            // 
            this.bgwAnaliseStock.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwAnaliseStock_DoWork);
            this.bgwAnaliseStock.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwAnaliseStock_RunWorkerCompleted);
        }
    }
}
