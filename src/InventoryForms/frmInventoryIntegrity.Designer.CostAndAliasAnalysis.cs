/*
 * Configures the cost analysis, last-received-date and alias analysis tabs, binding their grids,
 * buttons and click handlers.
 */
namespace MiraLin.InventoryForms
{
    public partial class frmInventoryIntegrity : DevExpress.XtraEditors.XtraForm
    {
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInventoryIntegrity));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.btnDeleteFromInventory.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDeleteFromInventory.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteFromInventory.Image")));
            this.btnDeleteFromInventory.Location = new System.Drawing.Point(1289, 2);
            this.btnDeleteFromInventory.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDeleteFromInventory.Name = "btnDeleteFromInventory";
            this.btnDeleteFromInventory.Size = new System.Drawing.Size(238, 25);
            this.btnDeleteFromInventory.TabIndex = 53;
            this.btnDeleteFromInventory.Text = "Remove selected items from Inventory";
            this.btnDeleteFromInventory.Click += new System.EventHandler(this.btnDeleteFromInventory_Click);
            // 
            // xtraTabPage7
            // 
            this.xtraTabPage7.Controls.Add(this.pgpProcessCostSelling);
            this.xtraTabPage7.Controls.Add(this.gridControl19);
            this.xtraTabPage7.Controls.Add(this.gridControl18);
            this.xtraTabPage7.Controls.Add(this.panelControl28);
            this.xtraTabPage7.Controls.Add(this.panelControl27);
            this.xtraTabPage7.Name = "xtraTabPage7";
            this.xtraTabPage7.Size = new System.Drawing.Size(1529, 774);
            this.xtraTabPage7.Text = "Analise Cost";
            // 
            // pgpProcessCostSelling
            // 
            this.pgpProcessCostSelling.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessCostSelling.Appearance.Options.UseBackColor = true;
            this.pgpProcessCostSelling.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pgpProcessCostSelling.AppearanceCaption.Options.UseFont = true;
            this.pgpProcessCostSelling.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.pgpProcessCostSelling.AppearanceDescription.Options.UseFont = true;
            this.pgpProcessCostSelling.Description = "Analyzing Inventory ...";
            this.pgpProcessCostSelling.Dock = System.Windows.Forms.DockStyle.Top;
            this.pgpProcessCostSelling.Location = new System.Drawing.Point(0, 34);
            this.pgpProcessCostSelling.Name = "pgpProcessCostSelling";
            this.pgpProcessCostSelling.Size = new System.Drawing.Size(1529, 42);
            this.pgpProcessCostSelling.TabIndex = 52;
            this.pgpProcessCostSelling.Text = "progressPanel2";
            this.pgpProcessCostSelling.Visible = false;
            // 
            // gridControl19
            // 
            this.gridControl19.DataSource = this.bsItemCostAnalysis;
            this.gridControl19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl19.Location = new System.Drawing.Point(0, 34);
            this.gridControl19.MainView = this.gvProcessCostSelling;
            this.gridControl19.Name = "gridControl19";
            this.gridControl19.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnViewInventCostSelling});
            this.gridControl19.Size = new System.Drawing.Size(1529, 711);
            this.gridControl19.TabIndex = 51;
            this.gridControl19.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProcessCostSelling});
            // 
            // bsItemCostAnalysis
            // 
            this.bsItemCostAnalysis.DataSource = typeof(Inventories.ItemCostAnalysis);
            // 
            // gvProcessCostSelling
            // 
            this.gvProcessCostSelling.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID9,
            this.colPartNumber11,
            this.colDescription8,
            this.colBarcode4,
            this.colStandardCost2,
            this.colLastReceivedCost2,
            this.colLastGRVCost1,
            this.colSelling2,
            this.colLastSelling2,
            this.colCostVariance1,
            this.colSellingVariance1,
            this.colOnHand2,
            this.colLastReceivedDate,
            this.colLastSellingDate,
            this.colLastActionDate1});
            gridFormatRule1.Column = this.colLastGRVCost1;
            gridFormatRule1.ColumnApplyTo = this.colLastGRVCost1;
            gridFormatRule1.Name = "Cost";
            formatConditionRuleExpression1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            formatConditionRuleExpression1.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression1.Expression = "[LastGRVCost] <> [LastReceivedCost]";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.Column = this.colLastSelling2;
            gridFormatRule2.ColumnApplyTo = this.colLastSelling2;
            gridFormatRule2.Name = "selling";
            formatConditionRuleExpression2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            formatConditionRuleExpression2.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression2.Expression = "[LastSelling] <> [Selling]";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            this.gvProcessCostSelling.FormatRules.Add(gridFormatRule1);
            this.gvProcessCostSelling.FormatRules.Add(gridFormatRule2);
            this.gvProcessCostSelling.GridControl = this.gridControl19;
            this.gvProcessCostSelling.Name = "gvProcessCostSelling";
            this.gvProcessCostSelling.OptionsSelection.CheckBoxSelectorColumnWidth = 30;
            this.gvProcessCostSelling.OptionsSelection.MultiSelect = true;
            this.gvProcessCostSelling.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvProcessCostSelling.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gvProcessCostSelling.OptionsView.ShowGroupPanel = false;
            this.gvProcessCostSelling.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvProcessCostSelling_RowClick);
            this.gvProcessCostSelling.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvProcessCostSelling_FocusedRowChanged);
            // 
            // colID9
            // 
            this.colID9.FieldName = "ID";
            this.colID9.Name = "colID9";
            // 
            // colPartNumber11
            // 
            this.colPartNumber11.ColumnEdit = this.bbtnViewInventCostSelling;
            this.colPartNumber11.FieldName = "PartNumber";
            this.colPartNumber11.Name = "colPartNumber11";
            this.colPartNumber11.OptionsColumn.AllowSize = false;
            this.colPartNumber11.OptionsColumn.FixedWidth = true;
            this.colPartNumber11.OptionsColumn.ReadOnly = true;
            this.colPartNumber11.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colPartNumber11.Visible = true;
            this.colPartNumber11.VisibleIndex = 1;
            this.colPartNumber11.Width = 120;
            // 
            // bbtnViewInventCostSelling
            // 
            this.bbtnViewInventCostSelling.AutoHeight = false;
            this.bbtnViewInventCostSelling.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bbtnViewInventCostSelling.Name = "bbtnViewInventCostSelling";
            this.bbtnViewInventCostSelling.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnViewInventCostSelling_ButtonClick);
            // 
            // colDescription8
            // 
            this.colDescription8.FieldName = "Description";
            this.colDescription8.Name = "colDescription8";
            this.colDescription8.Visible = true;
            this.colDescription8.VisibleIndex = 2;
            this.colDescription8.Width = 271;
            // 
            // colBarcode4
            // 
            this.colBarcode4.FieldName = "Barcode";
            this.colBarcode4.Name = "colBarcode4";
            this.colBarcode4.OptionsColumn.AllowEdit = false;
            this.colBarcode4.OptionsColumn.AllowFocus = false;
            this.colBarcode4.OptionsColumn.AllowSize = false;
            this.colBarcode4.OptionsColumn.FixedWidth = true;
            this.colBarcode4.OptionsColumn.ReadOnly = true;
            this.colBarcode4.Visible = true;
            this.colBarcode4.VisibleIndex = 3;
            this.colBarcode4.Width = 100;
            // 
            // colStandardCost2
            // 
            this.colStandardCost2.DisplayFormat.FormatString = "{0:N2}";
            this.colStandardCost2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colStandardCost2.FieldName = "StandardCost";
            this.colStandardCost2.Name = "colStandardCost2";
            this.colStandardCost2.OptionsColumn.AllowEdit = false;
            this.colStandardCost2.OptionsColumn.AllowFocus = false;
            this.colStandardCost2.OptionsColumn.AllowSize = false;
            this.colStandardCost2.OptionsColumn.FixedWidth = true;
            this.colStandardCost2.OptionsColumn.ReadOnly = true;
            this.colStandardCost2.Visible = true;
            this.colStandardCost2.VisibleIndex = 4;
            this.colStandardCost2.Width = 80;
            // 
            // colLastReceivedCost2
            // 
            this.colLastReceivedCost2.DisplayFormat.FormatString = "{0:N2}";
            this.colLastReceivedCost2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLastReceivedCost2.FieldName = "LastReceivedCost";
            this.colLastReceivedCost2.Name = "colLastReceivedCost2";
            this.colLastReceivedCost2.OptionsColumn.AllowEdit = false;
            this.colLastReceivedCost2.OptionsColumn.AllowFocus = false;
            this.colLastReceivedCost2.OptionsColumn.AllowSize = false;
            this.colLastReceivedCost2.OptionsColumn.FixedWidth = true;
            this.colLastReceivedCost2.OptionsColumn.ReadOnly = true;
            this.colLastReceivedCost2.Visible = true;
            this.colLastReceivedCost2.VisibleIndex = 5;
            this.colLastReceivedCost2.Width = 80;
            // 
            // colSelling2
            // 
            this.colSelling2.DisplayFormat.FormatString = "{0:N2}";
            this.colSelling2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSelling2.FieldName = "Selling";
            this.colSelling2.Name = "colSelling2";
            this.colSelling2.OptionsColumn.AllowEdit = false;
            this.colSelling2.OptionsColumn.AllowFocus = false;
            this.colSelling2.OptionsColumn.AllowSize = false;
            this.colSelling2.OptionsColumn.FixedWidth = true;
            this.colSelling2.OptionsColumn.ReadOnly = true;
            this.colSelling2.Visible = true;
            this.colSelling2.VisibleIndex = 7;
            this.colSelling2.Width = 80;
            // 
            // colCostVariance1
            // 
            this.colCostVariance1.FieldName = "CostVariance";
            this.colCostVariance1.Name = "colCostVariance1";
            this.colCostVariance1.OptionsColumn.AllowEdit = false;
            this.colCostVariance1.OptionsColumn.AllowFocus = false;
            this.colCostVariance1.OptionsColumn.AllowSize = false;
            this.colCostVariance1.OptionsColumn.FixedWidth = true;
            this.colCostVariance1.OptionsColumn.ReadOnly = true;
            this.colCostVariance1.Visible = true;
            this.colCostVariance1.VisibleIndex = 9;
            this.colCostVariance1.Width = 50;
            // 
            // colSellingVariance1
            // 
            this.colSellingVariance1.FieldName = "SellingVariance";
            this.colSellingVariance1.Name = "colSellingVariance1";
            this.colSellingVariance1.OptionsColumn.AllowEdit = false;
            this.colSellingVariance1.OptionsColumn.AllowFocus = false;
            this.colSellingVariance1.OptionsColumn.AllowSize = false;
            this.colSellingVariance1.OptionsColumn.FixedWidth = true;
            this.colSellingVariance1.OptionsColumn.ReadOnly = true;
            this.colSellingVariance1.Visible = true;
            this.colSellingVariance1.VisibleIndex = 10;
            this.colSellingVariance1.Width = 50;
            // 
            // colOnHand2
            // 
            this.colOnHand2.Caption = "On Hand";
            this.colOnHand2.DisplayFormat.FormatString = "{0:N0}";
            this.colOnHand2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOnHand2.FieldName = "OnHand";
            this.colOnHand2.Name = "colOnHand2";
            this.colOnHand2.OptionsColumn.AllowEdit = false;
            this.colOnHand2.OptionsColumn.AllowFocus = false;
            this.colOnHand2.OptionsColumn.AllowSize = false;
            this.colOnHand2.OptionsColumn.FixedWidth = true;
            this.colOnHand2.OptionsColumn.ReadOnly = true;
            this.colOnHand2.Visible = true;
            this.colOnHand2.VisibleIndex = 11;
            this.colOnHand2.Width = 50;
            // 
            // colLastReceivedDate
            // 
            this.colLastReceivedDate.FieldName = "LastReceivedDate";
            this.colLastReceivedDate.Name = "colLastReceivedDate";
            this.colLastReceivedDate.OptionsColumn.AllowEdit = false;
            this.colLastReceivedDate.OptionsColumn.AllowFocus = false;
            this.colLastReceivedDate.OptionsColumn.AllowSize = false;
            this.colLastReceivedDate.OptionsColumn.FixedWidth = true;
            this.colLastReceivedDate.OptionsColumn.ReadOnly = true;
            this.colLastReceivedDate.Visible = true;
            this.colLastReceivedDate.VisibleIndex = 12;
            this.colLastReceivedDate.Width = 80;
            // 
            // colLastSellingDate
            // 
            this.colLastSellingDate.FieldName = "LastSellingDate";
            this.colLastSellingDate.Name = "colLastSellingDate";
            this.colLastSellingDate.OptionsColumn.AllowEdit = false;
            this.colLastSellingDate.OptionsColumn.AllowFocus = false;
            this.colLastSellingDate.OptionsColumn.AllowSize = false;
            this.colLastSellingDate.OptionsColumn.FixedWidth = true;
            this.colLastSellingDate.OptionsColumn.ReadOnly = true;
            this.colLastSellingDate.Visible = true;
            this.colLastSellingDate.VisibleIndex = 13;
            this.colLastSellingDate.Width = 80;
            // 
            // colLastActionDate1
            // 
            this.colLastActionDate1.FieldName = "LastActionDate";
            this.colLastActionDate1.Name = "colLastActionDate1";
            this.colLastActionDate1.OptionsColumn.AllowEdit = false;
            this.colLastActionDate1.OptionsColumn.AllowFocus = false;
            this.colLastActionDate1.OptionsColumn.AllowSize = false;
            this.colLastActionDate1.OptionsColumn.FixedWidth = true;
            this.colLastActionDate1.OptionsColumn.ReadOnly = true;
            this.colLastActionDate1.Visible = true;
            this.colLastActionDate1.VisibleIndex = 14;
            this.colLastActionDate1.Width = 80;
            // 
            // gridControl18
            // 
            this.gridControl18.DataSource = this.bsItemCostAnalysis;
            this.gridControl18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl18.Location = new System.Drawing.Point(0, 34);
            this.gridControl18.MainView = this.gvCostSelling;
            this.gridControl18.Name = "gridControl18";
            this.gridControl18.Size = new System.Drawing.Size(1529, 711);
            this.gridControl18.TabIndex = 50;
            this.gridControl18.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCostSelling});
            // 
            // gvCostSelling
            // 
            this.gvCostSelling.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID8,
            this.colPartNumber10,
            this.colDescription7,
            this.colBarcode3,
            this.colStandardCost1,
            this.colLastReceivedCost1,
            this.colLastGRVCost,
            this.colSelling1,
            this.colLastSelling1,
            this.colCostVariance,
            this.colSellingVariance});
            this.gvCostSelling.GridControl = this.gridControl18;
            this.gvCostSelling.Name = "gvCostSelling";
            this.gvCostSelling.OptionsSelection.CheckBoxSelectorColumnWidth = 30;
            this.gvCostSelling.OptionsSelection.MultiSelect = true;
            this.gvCostSelling.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvCostSelling.OptionsView.ShowGroupPanel = false;
            // 
            // colID8
            // 
            this.colID8.FieldName = "ID";
            this.colID8.Name = "colID8";
            // 
            // colPartNumber10
            // 
            this.colPartNumber10.FieldName = "PartNumber";
            this.colPartNumber10.Name = "colPartNumber10";
            this.colPartNumber10.Visible = true;
            this.colPartNumber10.VisibleIndex = 1;
            // 
            // colDescription7
            // 
            this.colDescription7.FieldName = "Description";
            this.colDescription7.Name = "colDescription7";
            this.colDescription7.Visible = true;
            this.colDescription7.VisibleIndex = 2;
            // 
            // colBarcode3
            // 
            this.colBarcode3.FieldName = "Barcode";
            this.colBarcode3.Name = "colBarcode3";
            this.colBarcode3.Visible = true;
            this.colBarcode3.VisibleIndex = 3;
            // 
            // colStandardCost1
            // 
            this.colStandardCost1.FieldName = "StandardCost";
            this.colStandardCost1.Name = "colStandardCost1";
            this.colStandardCost1.Visible = true;
            this.colStandardCost1.VisibleIndex = 4;
            // 
            // colLastReceivedCost1
            // 
            this.colLastReceivedCost1.FieldName = "LastReceivedCost";
            this.colLastReceivedCost1.Name = "colLastReceivedCost1";
            this.colLastReceivedCost1.Visible = true;
            this.colLastReceivedCost1.VisibleIndex = 5;
            // 
            // colLastGRVCost
            // 
            this.colLastGRVCost.FieldName = "LastGRVCost";
            this.colLastGRVCost.Name = "colLastGRVCost";
            this.colLastGRVCost.Visible = true;
            this.colLastGRVCost.VisibleIndex = 6;
            // 
            // colSelling1
            // 
            this.colSelling1.FieldName = "Selling";
            this.colSelling1.Name = "colSelling1";
            this.colSelling1.Visible = true;
            this.colSelling1.VisibleIndex = 7;
            // 
            // colLastSelling1
            // 
            this.colLastSelling1.FieldName = "LastSelling";
            this.colLastSelling1.Name = "colLastSelling1";
            this.colLastSelling1.Visible = true;
            this.colLastSelling1.VisibleIndex = 8;
            // 
            // colCostVariance
            // 
            this.colCostVariance.FieldName = "CostVariance";
            this.colCostVariance.Name = "colCostVariance";
            this.colCostVariance.Visible = true;
            this.colCostVariance.VisibleIndex = 9;
            // 
            // colSellingVariance
            // 
            this.colSellingVariance.FieldName = "SellingVariance";
            this.colSellingVariance.Name = "colSellingVariance";
            this.colSellingVariance.Visible = true;
            this.colSellingVariance.VisibleIndex = 10;
            // 
            // panelControl28
            // 
            this.panelControl28.Controls.Add(this.rgCostORSelling);
            this.panelControl28.Controls.Add(this.btnUpdateCostSelling);
            this.panelControl28.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl28.Location = new System.Drawing.Point(0, 745);
            this.panelControl28.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl28.Name = "panelControl28";
            this.panelControl28.Size = new System.Drawing.Size(1529, 29);
            this.panelControl28.TabIndex = 49;
            // 
            // rgCostORSelling
            // 
            this.rgCostORSelling.Dock = System.Windows.Forms.DockStyle.Right;
            this.rgCostORSelling.Location = new System.Drawing.Point(1241, 2);
            this.rgCostORSelling.Name = "rgCostORSelling";
            this.rgCostORSelling.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgCostORSelling.Properties.Appearance.Options.UseBackColor = true;
            this.rgCostORSelling.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Cost"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Selling")});
            this.rgCostORSelling.Size = new System.Drawing.Size(140, 25);
            this.rgCostORSelling.TabIndex = 54;
            this.rgCostORSelling.SelectedIndexChanged += new System.EventHandler(this.rgCostORSelling_SelectedIndexChanged);
            // 
            // btnUpdateCostSelling
            // 
            this.btnUpdateCostSelling.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnUpdateCostSelling.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateCostSelling.Image")));
            this.btnUpdateCostSelling.Location = new System.Drawing.Point(1381, 2);
            this.btnUpdateCostSelling.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnUpdateCostSelling.Name = "btnUpdateCostSelling";
            this.btnUpdateCostSelling.Size = new System.Drawing.Size(146, 25);
            this.btnUpdateCostSelling.TabIndex = 53;
            this.btnUpdateCostSelling.Text = "Update Cost && Selling";
            this.btnUpdateCostSelling.Click += new System.EventHandler(this.btnUpdateCostSelling_Click);
            // 
            // panelControl27
            // 
            this.panelControl27.Controls.Add(this.pnlGTBCost);
            this.panelControl27.Controls.Add(this.btnProcessCostSelling);
            this.panelControl27.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl27.Location = new System.Drawing.Point(0, 0);
            this.panelControl27.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl27.Name = "panelControl27";
            this.panelControl27.Size = new System.Drawing.Size(1529, 34);
            this.panelControl27.TabIndex = 48;
            // 
            // pnlGTBCost
            // 
            this.pnlGTBCost.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlGTBCost.Location = new System.Drawing.Point(10, 4);
            this.pnlGTBCost.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlGTBCost.Name = "pnlGTBCost";
            this.pnlGTBCost.Size = new System.Drawing.Size(889, 24);
            this.pnlGTBCost.TabIndex = 222;
            // 
            // btnProcessCostSelling
            // 
            this.btnProcessCostSelling.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnProcessCostSelling.Location = new System.Drawing.Point(1392, 2);
            this.btnProcessCostSelling.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnProcessCostSelling.Name = "btnProcessCostSelling";
            this.btnProcessCostSelling.Size = new System.Drawing.Size(135, 30);
            this.btnProcessCostSelling.TabIndex = 221;
            this.btnProcessCostSelling.Text = "Process Inventory";
            this.btnProcessCostSelling.Click += new System.EventHandler(this.btnProcessCostSelling_Click);
            // 
            // xtraTabPage8
            // 
            this.xtraTabPage8.Controls.Add(this.panelControl33);
            this.xtraTabPage8.Name = "xtraTabPage8";
            this.xtraTabPage8.Size = new System.Drawing.Size(1529, 774);
            this.xtraTabPage8.Text = "Update Last Received Date";
            // 
            // panelControl33
            // 
            this.panelControl33.Controls.Add(this.pgbUpdateLRDate);
            this.panelControl33.Controls.Add(this.btnUpdateLastReceivedDate);
            this.panelControl33.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl33.Location = new System.Drawing.Point(0, 0);
            this.panelControl33.Name = "panelControl33";
            this.panelControl33.Size = new System.Drawing.Size(1529, 40);
            this.panelControl33.TabIndex = 1;
            // 
            // pgbUpdateLRDate
            // 
            this.pgbUpdateLRDate.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgbUpdateLRDate.Appearance.Options.UseBackColor = true;
            this.pgbUpdateLRDate.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pgbUpdateLRDate.AppearanceCaption.Options.UseFont = true;
            this.pgbUpdateLRDate.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.pgbUpdateLRDate.AppearanceDescription.Options.UseFont = true;
            this.pgbUpdateLRDate.Description = "Processing Alias Inventory ...";
            this.pgbUpdateLRDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.pgbUpdateLRDate.Location = new System.Drawing.Point(1348, 2);
            this.pgbUpdateLRDate.Name = "pgbUpdateLRDate";
            this.pgbUpdateLRDate.Size = new System.Drawing.Size(179, 36);
            this.pgbUpdateLRDate.TabIndex = 223;
            this.pgbUpdateLRDate.Text = "progressPanel2";
            this.pgbUpdateLRDate.Visible = false;
            // 
            // btnUpdateLastReceivedDate
            // 
            this.btnUpdateLastReceivedDate.Location = new System.Drawing.Point(11, 4);
            this.btnUpdateLastReceivedDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnUpdateLastReceivedDate.Name = "btnUpdateLastReceivedDate";
            this.btnUpdateLastReceivedDate.Size = new System.Drawing.Size(135, 30);
            this.btnUpdateLastReceivedDate.TabIndex = 222;
            this.btnUpdateLastReceivedDate.Text = "Process";
            this.btnUpdateLastReceivedDate.Click += new System.EventHandler(this.btnUpdateLastReceivedDate_Click);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.panelControl2);
            this.xtraTabPage1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1535, 802);
            this.xtraTabPage1.Text = "Alias Analysis";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.groupControl3);
            this.panelControl2.Controls.Add(this.groupControl2);
            this.panelControl2.Controls.Add(this.groupControl1);
            this.panelControl2.Controls.Add(this.panelControl3);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1535, 802);
            this.panelControl2.TabIndex = 0;
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.panelControl6);
            this.groupControl3.Controls.Add(this.panelControl5);
            this.groupControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl3.Location = new System.Drawing.Point(500, 36);
            this.groupControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(766, 764);
            this.groupControl3.TabIndex = 16;
            this.groupControl3.Text = "Alias Detail";
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.pgpProcessStock);
            this.panelControl6.Controls.Add(this.gcAliasDetail);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl6.Location = new System.Drawing.Point(2, 20);
            this.panelControl6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(762, 575);
            this.panelControl6.TabIndex = 45;
            // 
            // pgpProcessStock
            // 
            this.pgpProcessStock.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessStock.Appearance.Options.UseBackColor = true;
            this.pgpProcessStock.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pgpProcessStock.AppearanceCaption.Options.UseFont = true;
            this.pgpProcessStock.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.pgpProcessStock.AppearanceDescription.Options.UseFont = true;
            this.pgpProcessStock.Description = "Analyzing Inventory ...";
            this.pgpProcessStock.Dock = System.Windows.Forms.DockStyle.Top;
            this.pgpProcessStock.Location = new System.Drawing.Point(2, 2);
            this.pgpProcessStock.Name = "pgpProcessStock";
            this.pgpProcessStock.Size = new System.Drawing.Size(758, 42);
            this.pgpProcessStock.TabIndex = 43;
            this.pgpProcessStock.Text = "progressPanel2";
            this.pgpProcessStock.Visible = false;
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.gridControl2);
            this.panelControl5.Controls.Add(this.panelControl7);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl5.Location = new System.Drawing.Point(2, 595);
            this.panelControl5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(762, 167);
            this.panelControl5.TabIndex = 44;
            // 
            // gridControl2
            // 
            this.gridControl2.DataSource = this.bsItemAnalysis;
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl2.Location = new System.Drawing.Point(2, 28);
            this.gridControl2.MainView = this.gridView1;
            this.gridControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(758, 137);
            this.gridControl2.TabIndex = 238;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.colConsignment,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView1.GridControl = this.gridControl2;
            this.gridView1.GroupCount = 1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.EnableAppearanceOddRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn3, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn1
            // 
            this.gridColumn1.FieldName = "TransType";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowFocus = false;
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.FieldName = "TransDate";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 80;
            // 
            // gridColumn3
            // 
            this.gridColumn3.FieldName = "Division";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "CS No";
            this.gridColumn4.FieldName = "CustSuppNo";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.OptionsColumn.AllowFocus = false;
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.OptionsColumn.ReadOnly = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            this.gridColumn4.Width = 80;
            // 
            // gridColumn5
            // 
            this.gridColumn5.FieldName = "TransNo";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.OptionsColumn.ReadOnly = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            this.gridColumn5.Width = 90;
            // 
            // colConsignment
            // 
            this.colConsignment.Caption = "Cons";
            this.colConsignment.FieldName = "Consignment";
            this.colConsignment.Name = "colConsignment";
            this.colConsignment.OptionsColumn.AllowEdit = false;
            this.colConsignment.OptionsColumn.AllowFocus = false;
            this.colConsignment.OptionsColumn.AllowSize = false;
            this.colConsignment.OptionsColumn.FixedWidth = true;
            this.colConsignment.OptionsColumn.ReadOnly = true;
            this.colConsignment.Visible = true;
            this.colConsignment.VisibleIndex = 4;
            this.colConsignment.Width = 50;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Qty";
            this.gridColumn8.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn8.FieldName = "Qty1";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.OptionsColumn.AllowSize = false;
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.OptionsColumn.ReadOnly = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 5;
            this.gridColumn8.Width = 60;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Own Qty";
            this.gridColumn9.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn9.FieldName = "Qty2";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.OptionsColumn.AllowFocus = false;
            this.gridColumn9.OptionsColumn.AllowSize = false;
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.OptionsColumn.ReadOnly = true;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 6;
            this.gridColumn9.Width = 60;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Con Qty";
            this.gridColumn10.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.FieldName = "Qty3";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.AllowEdit = false;
            this.gridColumn10.OptionsColumn.AllowFocus = false;
            this.gridColumn10.OptionsColumn.AllowSize = false;
            this.gridColumn10.OptionsColumn.FixedWidth = true;
            this.gridColumn10.OptionsColumn.ReadOnly = true;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 7;
            this.gridColumn10.Width = 60;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "OwnOH";
            this.gridColumn11.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn11.FieldName = "OHQty";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.AllowEdit = false;
            this.gridColumn11.OptionsColumn.AllowFocus = false;
            this.gridColumn11.OptionsColumn.AllowSize = false;
            this.gridColumn11.OptionsColumn.FixedWidth = true;
            this.gridColumn11.OptionsColumn.ReadOnly = true;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 8;
            this.gridColumn11.Width = 60;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "ConsOH";
            this.gridColumn12.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn12.FieldName = "ConsOHQty";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.AllowEdit = false;
            this.gridColumn12.OptionsColumn.AllowFocus = false;
            this.gridColumn12.OptionsColumn.AllowSize = false;
            this.gridColumn12.OptionsColumn.FixedWidth = true;
            this.gridColumn12.OptionsColumn.ReadOnly = true;
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 9;
            this.gridColumn12.Width = 60;
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.btnRemoveFromMasterQty);
            this.panelControl7.Controls.Add(this.txtNonAliasConsQty);
            this.panelControl7.Controls.Add(this.labelControl9);
            this.panelControl7.Controls.Add(this.labelControl8);
            this.panelControl7.Controls.Add(this.labelControl5);
            this.panelControl7.Controls.Add(this.txtNonAliasOwnQty);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl7.Location = new System.Drawing.Point(2, 2);
            this.panelControl7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(758, 26);
            this.panelControl7.TabIndex = 237;
            // 
            // btnRemoveFromMasterQty
            // 
            this.btnRemoveFromMasterQty.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRemoveFromMasterQty.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveFromMasterQty.Image")));
            this.btnRemoveFromMasterQty.Location = new System.Drawing.Point(570, 2);
            this.btnRemoveFromMasterQty.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRemoveFromMasterQty.Name = "btnRemoveFromMasterQty";
            this.btnRemoveFromMasterQty.Size = new System.Drawing.Size(186, 22);
            this.btnRemoveFromMasterQty.TabIndex = 245;
            this.btnRemoveFromMasterQty.Text = "Remove Qty from Master Item";
            this.btnRemoveFromMasterQty.Click += new System.EventHandler(this.btnRemoveFromMasterQty_Click);
            // 
            // txtNonAliasConsQty
            // 
            this.txtNonAliasConsQty.EditValue = "0";
            this.txtNonAliasConsQty.Location = new System.Drawing.Point(302, 4);
            this.txtNonAliasConsQty.MaximumSize = new System.Drawing.Size(173, 20);
            this.txtNonAliasConsQty.Name = "txtNonAliasConsQty";
            this.txtNonAliasConsQty.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNonAliasConsQty.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtNonAliasConsQty.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtNonAliasConsQty.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtNonAliasConsQty.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtNonAliasConsQty.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtNonAliasConsQty.Properties.ReadOnly = true;
            this.txtNonAliasConsQty.Size = new System.Drawing.Size(45, 20);
            this.txtNonAliasConsQty.TabIndex = 244;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(249, 6);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(49, 13);
            this.labelControl9.TabIndex = 243;
            this.labelControl9.Text = "Cons Qty:";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(140, 6);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(47, 13);
            this.labelControl8.TabIndex = 242;
            this.labelControl8.Text = "Own Qty:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(4, 6);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(128, 13);
            this.labelControl5.TabIndex = 241;
            this.labelControl5.Text = "Non Alias Transaction Qty:";
            // 
            // txtNonAliasOwnQty
            // 
            this.txtNonAliasOwnQty.EditValue = "0";
            this.txtNonAliasOwnQty.Location = new System.Drawing.Point(191, 4);
            this.txtNonAliasOwnQty.MaximumSize = new System.Drawing.Size(173, 20);
            this.txtNonAliasOwnQty.Name = "txtNonAliasOwnQty";
            this.txtNonAliasOwnQty.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNonAliasOwnQty.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtNonAliasOwnQty.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtNonAliasOwnQty.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtNonAliasOwnQty.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtNonAliasOwnQty.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtNonAliasOwnQty.Properties.ReadOnly = true;
            this.txtNonAliasOwnQty.Size = new System.Drawing.Size(45, 20);
            this.txtNonAliasOwnQty.TabIndex = 240;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.xtraScrollableControl1);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupControl2.Location = new System.Drawing.Point(1266, 36);
            this.groupControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(267, 764);
            this.groupControl2.TabIndex = 15;
            this.groupControl2.Text = "Adjustments";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.btnAdustSelectAliasWHQty);
            this.xtraScrollableControl1.Controls.Add(this.chkAllTransactions);
            this.xtraScrollableControl1.Controls.Add(this.btnChangeRemoveWH);
            this.xtraScrollableControl1.Controls.Add(this.btnAdjustAliasQty);
            this.xtraScrollableControl1.Controls.Add(this.btnAdjustMasterQty);
            this.xtraScrollableControl1.Controls.Add(this.txtExpectedMasterQty);
            this.xtraScrollableControl1.Controls.Add(this.labelControl3);
            this.xtraScrollableControl1.Controls.Add(this.txtExpectedQty);
            this.xtraScrollableControl1.Controls.Add(this.lblCredLimit);
            this.xtraScrollableControl1.Controls.Add(this.labelControl7);
            this.xtraScrollableControl1.Controls.Add(this.gridControl4);
            this.xtraScrollableControl1.Controls.Add(this.labelControl6);
            this.xtraScrollableControl1.Controls.Add(this.gridControl3);
            this.xtraScrollableControl1.Controls.Add(this.btnViewInventory);
            this.xtraScrollableControl1.Controls.Add(this.textEdit2);
            this.xtraScrollableControl1.Controls.Add(this.textEdit1);
            this.xtraScrollableControl1.Controls.Add(this.labelControl2);
            this.xtraScrollableControl1.Controls.Add(this.labelControl1);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(2, 20);
            this.xtraScrollableControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(263, 742);
            this.xtraScrollableControl1.TabIndex = 0;
            // 
            // btnAdustSelectAliasWHQty
            // 
            this.btnAdustSelectAliasWHQty.Image = ((System.Drawing.Image)(resources.GetObject("btnAdustSelectAliasWHQty.Image")));
            this.btnAdustSelectAliasWHQty.Location = new System.Drawing.Point(10, 495);
            this.btnAdustSelectAliasWHQty.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAdustSelectAliasWHQty.Name = "btnAdustSelectAliasWHQty";
            this.btnAdustSelectAliasWHQty.Size = new System.Drawing.Size(241, 20);
            this.btnAdustSelectAliasWHQty.TabIndex = 244;
            this.btnAdustSelectAliasWHQty.Text = "Adjust Selected Alias WHQty";
            this.btnAdustSelectAliasWHQty.Click += new System.EventHandler(this.btnAdustSelectAliasWHQty_Click);
            // 
            // chkAllTransactions
            // 
            this.chkAllTransactions.EditValue = true;
            this.chkAllTransactions.Location = new System.Drawing.Point(10, 374);
            this.chkAllTransactions.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkAllTransactions.Name = "chkAllTransactions";
            this.chkAllTransactions.Properties.Caption = "All Transactions";
            this.chkAllTransactions.Size = new System.Drawing.Size(105, 19);
            this.chkAllTransactions.TabIndex = 243;
            // 
            // btnChangeRemoveWH
            // 
            this.btnChangeRemoveWH.Image = ((System.Drawing.Image)(resources.GetObject("btnChangeRemoveWH.Image")));
            this.btnChangeRemoveWH.Location = new System.Drawing.Point(10, 395);
            this.btnChangeRemoveWH.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnChangeRemoveWH.Name = "btnChangeRemoveWH";
            this.btnChangeRemoveWH.Size = new System.Drawing.Size(241, 20);
            this.btnChangeRemoveWH.TabIndex = 242;
            this.btnChangeRemoveWH.Text = "Change Selected Warehouse";
            this.btnChangeRemoveWH.Click += new System.EventHandler(this.btnChangeRemoveWH_Click);
            // 
            // btnAdjustAliasQty
            // 
            this.btnAdjustAliasQty.Image = ((System.Drawing.Image)(resources.GetObject("btnAdjustAliasQty.Image")));
            this.btnAdjustAliasQty.Location = new System.Drawing.Point(133, 431);
            this.btnAdjustAliasQty.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAdjustAliasQty.Name = "btnAdjustAliasQty";
            this.btnAdjustAliasQty.Size = new System.Drawing.Size(118, 20);
            this.btnAdjustAliasQty.TabIndex = 241;
            this.btnAdjustAliasQty.Text = "Adjust Alias Qty";
            this.btnAdjustAliasQty.Click += new System.EventHandler(this.btnAdjustAliasQty_Click);
            // 
            // btnAdjustMasterQty
            // 
            this.btnAdjustMasterQty.Image = ((System.Drawing.Image)(resources.GetObject("btnAdjustMasterQty.Image")));
            this.btnAdjustMasterQty.Location = new System.Drawing.Point(133, 180);
            this.btnAdjustMasterQty.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAdjustMasterQty.Name = "btnAdjustMasterQty";
            this.btnAdjustMasterQty.Size = new System.Drawing.Size(118, 20);
            this.btnAdjustMasterQty.TabIndex = 240;
            this.btnAdjustMasterQty.Text = "Adjust Master Qty";
            this.btnAdjustMasterQty.Click += new System.EventHandler(this.btnAdjustMasterQty_Click);
            // 
            // txtExpectedMasterQty
            // 
            this.txtExpectedMasterQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExpectedMasterQty.EditValue = "0";
            this.txtExpectedMasterQty.Location = new System.Drawing.Point(82, 182);
            this.txtExpectedMasterQty.MaximumSize = new System.Drawing.Size(173, 20);
            this.txtExpectedMasterQty.Name = "txtExpectedMasterQty";
            this.txtExpectedMasterQty.Properties.Appearance.Options.UseTextOptions = true;
            this.txtExpectedMasterQty.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtExpectedMasterQty.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtExpectedMasterQty.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtExpectedMasterQty.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtExpectedMasterQty.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtExpectedMasterQty.Size = new System.Drawing.Size(45, 20);
            this.txtExpectedMasterQty.TabIndex = 239;
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl3.Location = new System.Drawing.Point(9, 184);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(70, 13);
            this.labelControl3.TabIndex = 238;
            this.labelControl3.Text = "Expected Qty:";
            // 
            // txtExpectedQty
            // 
            this.txtExpectedQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExpectedQty.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInventoryAliasAnalysisList, "AnalisedQty", true));
            this.txtExpectedQty.EditValue = "0.00";
            this.txtExpectedQty.Location = new System.Drawing.Point(82, 434);
            this.txtExpectedQty.MaximumSize = new System.Drawing.Size(173, 20);
            this.txtExpectedQty.Name = "txtExpectedQty";
            this.txtExpectedQty.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtExpectedQty.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtExpectedQty.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtExpectedQty.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtExpectedQty.Size = new System.Drawing.Size(45, 20);
            this.txtExpectedQty.TabIndex = 237;
            // 
            // lblCredLimit
            // 
            this.lblCredLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCredLimit.Location = new System.Drawing.Point(9, 436);
            this.lblCredLimit.Name = "lblCredLimit";
            this.lblCredLimit.Size = new System.Drawing.Size(70, 13);
            this.lblCredLimit.TabIndex = 236;
            this.lblCredLimit.Text = "Expected Qty:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(10, 241);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(114, 13);
            this.labelControl7.TabIndex = 235;
            this.labelControl7.Text = "Alias Item Warehouses:";
            // 
            // gridControl4
            // 
            this.gridControl4.DataSource = this.bsAliasWHList;
            this.gridControl4.Location = new System.Drawing.Point(10, 261);
            this.gridControl4.MainView = this.gvAliasWHList;
            this.gridControl4.Name = "gridControl4";
            this.gridControl4.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.gridControl4.Size = new System.Drawing.Size(241, 105);
            this.gridControl4.TabIndex = 234;
            this.gridControl4.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAliasWHList});
            // 
            // bsAliasWHList
            // 
            this.bsAliasWHList.DataSource = typeof(Inventories.AliasWHList);
            // 
            // gvAliasWHList
            // 
            this.gvAliasWHList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAliasWareHouse,
            this.colAliasWareHouseOH});
            this.gvAliasWHList.GridControl = this.gridControl4;
            this.gvAliasWHList.Name = "gvAliasWHList";
            this.gvAliasWHList.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
        }
    }
}
