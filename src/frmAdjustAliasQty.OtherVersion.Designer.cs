namespace MiraLin
{
    partial class frmAdjustAliasQty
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
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdjustAliasQty));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.gvAliasWH = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWareHouse3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAlias2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOnHandQty3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConsOnHandQty1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInventoryAlia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.bsInventoryAlias = new System.Windows.Forms.BindingSource(this.components);
            this.gvAliases = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAliasBarcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOnHandQty1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConsOnHandQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastReceivedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastSellingDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAltCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAltSelling = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInventory1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvAliasWarehouse = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnMove = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.bsDetails = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.bsInventoryWarehouses = new System.Windows.Forms.BindingSource(this.components);
            this.gvInvWarehouses = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWarehouse1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOnHandQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConsOHqty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnDeleteWarehouse = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.textEdit5 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.txtCons = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtOH = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gvAliasWH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInventoryAlias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAliases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAliasWarehouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInventoryWarehouses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInvWarehouses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnDeleteWarehouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCons.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOH.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gvAliasWH
            // 
            this.gvAliasWH.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID5,
            this.colWareHouse3,
            this.colAlias2,
            this.colOnHandQty3,
            this.colConsOnHandQty1,
            this.colInventoryAlia});
            this.gvAliasWH.GridControl = this.gridControl3;
            this.gvAliasWH.Name = "gvAliasWH";
            this.gvAliasWH.OptionsDetail.ShowDetailTabs = false;
            this.gvAliasWH.OptionsDetail.SmartDetailExpand = false;
            this.gvAliasWH.OptionsSelection.CheckBoxSelectorColumnWidth = 30;
            this.gvAliasWH.OptionsView.EnableAppearanceEvenRow = true;
            this.gvAliasWH.OptionsView.EnableAppearanceOddRow = true;
            this.gvAliasWH.OptionsView.ShowGroupPanel = false;
            this.gvAliasWH.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvAliasWH_CellValueChanged);
            // 
            // colID5
            // 
            this.colID5.FieldName = "ID";
            this.colID5.Name = "colID5";
            // 
            // colWareHouse3
            // 
            this.colWareHouse3.Caption = "Warehouse";
            this.colWareHouse3.FieldName = "WareHouse";
            this.colWareHouse3.Name = "colWareHouse3";
            this.colWareHouse3.OptionsColumn.AllowEdit = false;
            this.colWareHouse3.OptionsColumn.AllowFocus = false;
            this.colWareHouse3.OptionsColumn.ReadOnly = true;
            this.colWareHouse3.Visible = true;
            this.colWareHouse3.VisibleIndex = 0;
            this.colWareHouse3.Width = 345;
            // 
            // colAlias2
            // 
            this.colAlias2.FieldName = "Alias";
            this.colAlias2.Name = "colAlias2";
            // 
            // colOnHandQty3
            // 
            this.colOnHandQty3.Caption = "OH";
            this.colOnHandQty3.DisplayFormat.FormatString = "{0:N0}";
            this.colOnHandQty3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOnHandQty3.FieldName = "OnHandQty";
            this.colOnHandQty3.Name = "colOnHandQty3";
            this.colOnHandQty3.OptionsColumn.AllowSize = false;
            this.colOnHandQty3.OptionsColumn.FixedWidth = true;
            this.colOnHandQty3.Visible = true;
            this.colOnHandQty3.VisibleIndex = 1;
            this.colOnHandQty3.Width = 60;
            // 
            // colConsOnHandQty1
            // 
            this.colConsOnHandQty1.Caption = "Cons OH";
            this.colConsOnHandQty1.DisplayFormat.FormatString = "{0:N0}";
            this.colConsOnHandQty1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colConsOnHandQty1.FieldName = "ConsOnHandQty";
            this.colConsOnHandQty1.Name = "colConsOnHandQty1";
            this.colConsOnHandQty1.OptionsColumn.AllowSize = false;
            this.colConsOnHandQty1.OptionsColumn.FixedWidth = true;
            this.colConsOnHandQty1.Visible = true;
            this.colConsOnHandQty1.VisibleIndex = 2;
            this.colConsOnHandQty1.Width = 60;
            // 
            // colInventoryAlia
            // 
            this.colInventoryAlia.FieldName = "InventoryAlia";
            this.colInventoryAlia.Name = "colInventoryAlia";
            // 
            // gridControl3
            // 
            this.gridControl3.DataSource = this.bsInventoryAlias;
            this.gridControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.gvAliasWH;
            gridLevelNode1.RelationName = "InventoryAliasWarehouses";
            this.gridControl3.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl3.Location = new System.Drawing.Point(0, 186);
            this.gridControl3.MainView = this.gvAliases;
            this.gridControl3.Name = "gridControl3";
            this.gridControl3.Size = new System.Drawing.Size(890, 366);
            this.gridControl3.TabIndex = 17;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAliases,
            this.gvAliasWarehouse,
            this.gridView1,
            this.gvAliasWH});
            // 
            // bsInventoryAlias
            // 
            this.bsInventoryAlias.DataSource = typeof(MelvinixDataLib.InventoryAlia);
            // 
            // gvAliases
            // 
            this.gvAliases.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID1,
            this.colItemcode,
            this.colAlias,
            this.colColour,
            this.colSize,
            this.colAliasBarcode,
            this.colOnHandQty1,
            this.colConsOnHandQty,
            this.colLastReceivedDate,
            this.colLastSellingDate,
            this.colAltCost,
            this.colAltSelling,
            this.colInventory1});
            this.gvAliases.GridControl = this.gridControl3;
            this.gvAliases.Name = "gvAliases";
            this.gvAliases.OptionsSelection.CheckBoxSelectorColumnWidth = 35;
            this.gvAliases.OptionsView.ShowGroupPanel = false;
            // 
            // colID1
            // 
            this.colID1.FieldName = "ID";
            this.colID1.Name = "colID1";
            // 
            // colItemcode
            // 
            this.colItemcode.FieldName = "Itemcode";
            this.colItemcode.Name = "colItemcode";
            // 
            // colAlias
            // 
            this.colAlias.FieldName = "Alias";
            this.colAlias.Name = "colAlias";
            this.colAlias.OptionsColumn.AllowEdit = false;
            this.colAlias.OptionsColumn.AllowFocus = false;
            this.colAlias.OptionsColumn.ReadOnly = true;
            this.colAlias.Visible = true;
            this.colAlias.VisibleIndex = 0;
            this.colAlias.Width = 188;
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
            this.colColour.VisibleIndex = 1;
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
            this.colSize.VisibleIndex = 2;
            // 
            // colAliasBarcode
            // 
            this.colAliasBarcode.FieldName = "AliasBarcode";
            this.colAliasBarcode.Name = "colAliasBarcode";
            this.colAliasBarcode.OptionsColumn.AllowEdit = false;
            this.colAliasBarcode.OptionsColumn.AllowFocus = false;
            this.colAliasBarcode.OptionsColumn.AllowSize = false;
            this.colAliasBarcode.OptionsColumn.FixedWidth = true;
            this.colAliasBarcode.OptionsColumn.ReadOnly = true;
            this.colAliasBarcode.Visible = true;
            this.colAliasBarcode.VisibleIndex = 3;
            this.colAliasBarcode.Width = 100;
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
            this.colOnHandQty1.VisibleIndex = 4;
            this.colOnHandQty1.Width = 50;
            // 
            // colConsOnHandQty
            // 
            this.colConsOnHandQty.Caption = "COH";
            this.colConsOnHandQty.FieldName = "ConsOnHandQty";
            this.colConsOnHandQty.Name = "colConsOnHandQty";
            this.colConsOnHandQty.OptionsColumn.AllowEdit = false;
            this.colConsOnHandQty.OptionsColumn.AllowFocus = false;
            this.colConsOnHandQty.OptionsColumn.AllowSize = false;
            this.colConsOnHandQty.OptionsColumn.FixedWidth = true;
            this.colConsOnHandQty.OptionsColumn.ReadOnly = true;
            this.colConsOnHandQty.Visible = true;
            this.colConsOnHandQty.VisibleIndex = 5;
            this.colConsOnHandQty.Width = 50;
            // 
            // colLastReceivedDate
            // 
            this.colLastReceivedDate.Caption = "LRD";
            this.colLastReceivedDate.DisplayFormat.FormatString = "d";
            this.colLastReceivedDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLastReceivedDate.FieldName = "LastReceivedDate";
            this.colLastReceivedDate.Name = "colLastReceivedDate";
            this.colLastReceivedDate.OptionsColumn.AllowEdit = false;
            this.colLastReceivedDate.OptionsColumn.AllowFocus = false;
            this.colLastReceivedDate.OptionsColumn.AllowSize = false;
            this.colLastReceivedDate.OptionsColumn.FixedWidth = true;
            this.colLastReceivedDate.OptionsColumn.ReadOnly = true;
            this.colLastReceivedDate.Visible = true;
            this.colLastReceivedDate.VisibleIndex = 6;
            this.colLastReceivedDate.Width = 80;
            // 
            // colLastSellingDate
            // 
            this.colLastSellingDate.Caption = "LSD";
            this.colLastSellingDate.DisplayFormat.FormatString = "d";
            this.colLastSellingDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLastSellingDate.FieldName = "LastSellingDate";
            this.colLastSellingDate.Name = "colLastSellingDate";
            this.colLastSellingDate.OptionsColumn.AllowEdit = false;
            this.colLastSellingDate.OptionsColumn.AllowFocus = false;
            this.colLastSellingDate.OptionsColumn.AllowSize = false;
            this.colLastSellingDate.OptionsColumn.FixedWidth = true;
            this.colLastSellingDate.OptionsColumn.ReadOnly = true;
            this.colLastSellingDate.Visible = true;
            this.colLastSellingDate.VisibleIndex = 7;
            this.colLastSellingDate.Width = 80;
            // 
            // colAltCost
            // 
            this.colAltCost.FieldName = "AltCost";
            this.colAltCost.Name = "colAltCost";
            // 
            // colAltSelling
            // 
            this.colAltSelling.FieldName = "AltSelling";
            this.colAltSelling.Name = "colAltSelling";
            // 
            // colInventory1
            // 
            this.colInventory1.FieldName = "Inventory";
            this.colInventory1.Name = "colInventory1";
            // 
            // gvAliasWarehouse
            // 
            this.gvAliasWarehouse.GridControl = this.gridControl3;
            this.gvAliasWarehouse.Name = "gvAliasWarehouse";
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl3;
            this.gridView1.Name = "gridView1";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnMove);
            this.panelControl2.Controls.Add(this.btnClose);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 584);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(890, 33);
            this.panelControl2.TabIndex = 13;
            // 
            // btnMove
            // 
            this.btnMove.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnMove.Image = ((System.Drawing.Image)(resources.GetObject("btnMove.Image")));
            this.btnMove.Location = new System.Drawing.Point(723, 2);
            this.btnMove.Name = "btnMove";
            this.btnMove.Size = new System.Drawing.Size(165, 29);
            this.btnMove.TabIndex = 9;
            this.btnMove.Text = "Adjust Quantities";
            this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(2, 2);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(105, 29);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.textEdit3);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.panelControl3);
            this.panelControl1.Controls.Add(this.textEdit5);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.textEdit1);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.textEdit2);
            this.panelControl1.Controls.Add(this.labelControl12);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(890, 186);
            this.panelControl1.TabIndex = 14;
            // 
            // textEdit3
            // 
            this.textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsDetails, "ConsOHQty", true));
            this.textEdit3.Location = new System.Drawing.Point(817, 12);
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit3.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit3.Properties.ReadOnly = true;
            this.textEdit3.Size = new System.Drawing.Size(52, 22);
            this.textEdit3.TabIndex = 16;
            // 
            // bsDetails
            // 
            this.bsDetails.DataSource = typeof(MelvinixDataLib.Inventory);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(757, 15);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(54, 16);
            this.labelControl2.TabIndex = 15;
            this.labelControl2.Text = "Cons OH:";
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.gridControl2);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(0, 40);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(890, 146);
            this.panelControl3.TabIndex = 14;
            // 
            // gridControl2
            // 
            this.gridControl2.DataSource = this.bsInventoryWarehouses;
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl2.Location = new System.Drawing.Point(0, 0);
            this.gridControl2.MainView = this.gvInvWarehouses;
            this.gridControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnDeleteWarehouse});
            this.gridControl2.Size = new System.Drawing.Size(890, 146);
            this.gridControl2.TabIndex = 2;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInvWarehouses});
            // 
            // bsInventoryWarehouses
            // 
            this.bsInventoryWarehouses.DataSource = typeof(MelvinixDataLib.InventoryWarehouse);
            // 
            // gvInvWarehouses
            // 
            this.gvInvWarehouses.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWarehouse1,
            this.colOnHandQty,
            this.colConsOHqty,
            this.colID});
            this.gvInvWarehouses.GridControl = this.gridControl2;
            this.gvInvWarehouses.Name = "gvInvWarehouses";
            this.gvInvWarehouses.OptionsBehavior.Editable = false;
            this.gvInvWarehouses.OptionsBehavior.ReadOnly = true;
            this.gvInvWarehouses.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvInvWarehouses.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvInvWarehouses.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gvInvWarehouses.OptionsView.EnableAppearanceEvenRow = true;
            this.gvInvWarehouses.OptionsView.EnableAppearanceOddRow = true;
            this.gvInvWarehouses.OptionsView.ShowFooter = true;
            this.gvInvWarehouses.OptionsView.ShowGroupPanel = false;
            // 
            // colWarehouse1
            // 
            this.colWarehouse1.Caption = "Warehouse";
            this.colWarehouse1.FieldName = "WareHouse";
            this.colWarehouse1.Name = "colWarehouse1";
            this.colWarehouse1.OptionsColumn.AllowEdit = false;
            this.colWarehouse1.OptionsColumn.AllowFocus = false;
            this.colWarehouse1.OptionsColumn.ReadOnly = true;
            this.colWarehouse1.Visible = true;
            this.colWarehouse1.VisibleIndex = 0;
            this.colWarehouse1.Width = 368;
            // 
            // colOnHandQty
            // 
            this.colOnHandQty.FieldName = "OnHandQty";
            this.colOnHandQty.Name = "colOnHandQty";
            this.colOnHandQty.OptionsColumn.AllowEdit = false;
            this.colOnHandQty.OptionsColumn.AllowFocus = false;
            this.colOnHandQty.OptionsColumn.AllowSize = false;
            this.colOnHandQty.OptionsColumn.FixedWidth = true;
            this.colOnHandQty.OptionsColumn.ReadOnly = true;
            this.colOnHandQty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "OnHandQty", "{0:N0}")});
            this.colOnHandQty.Visible = true;
            this.colOnHandQty.VisibleIndex = 1;
            this.colOnHandQty.Width = 50;
            // 
            // colConsOHqty
            // 
            this.colConsOHqty.Caption = "Cons OH Qty";
            this.colConsOHqty.FieldName = "ConsOHqty";
            this.colConsOHqty.Name = "colConsOHqty";
            this.colConsOHqty.OptionsColumn.AllowEdit = false;
            this.colConsOHqty.OptionsColumn.AllowFocus = false;
            this.colConsOHqty.OptionsColumn.AllowMove = false;
            this.colConsOHqty.OptionsColumn.AllowSize = false;
            this.colConsOHqty.OptionsColumn.FixedWidth = true;
            this.colConsOHqty.OptionsColumn.ReadOnly = true;
            this.colConsOHqty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ConsOHqty", "{0:N0}")});
            this.colConsOHqty.Visible = true;
            this.colConsOHqty.VisibleIndex = 2;
            this.colConsOHqty.Width = 50;
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            // 
            // bbtnDeleteWarehouse
            // 
            this.bbtnDeleteWarehouse.AutoHeight = false;
            this.bbtnDeleteWarehouse.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("bbtnDeleteWarehouse.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.bbtnDeleteWarehouse.Name = "bbtnDeleteWarehouse";
            // 
            // textEdit5
            // 
            this.textEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsDetails, "OnHandQty", true));
            this.textEdit5.Location = new System.Drawing.Point(683, 12);
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit5.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit5.Properties.ReadOnly = true;
            this.textEdit5.Size = new System.Drawing.Size(52, 22);
            this.textEdit5.TabIndex = 13;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(655, 15);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(22, 16);
            this.labelControl4.TabIndex = 12;
            this.labelControl4.Text = "OH:";
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsDetails, "Description", true));
            this.textEdit1.Location = new System.Drawing.Point(278, 12);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.Size = new System.Drawing.Size(361, 22);
            this.textEdit1.TabIndex = 5;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(209, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(63, 16);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Description";
            // 
            // textEdit2
            // 
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsDetails, "PartNumber", true));
            this.textEdit2.Location = new System.Drawing.Point(73, 12);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit2.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit2.Properties.ReadOnly = true;
            this.textEdit2.Size = new System.Drawing.Size(120, 22);
            this.textEdit2.TabIndex = 3;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(9, 15);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(58, 16);
            this.labelControl12.TabIndex = 2;
            this.labelControl12.Text = "Itemcode:";
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.txtCons);
            this.panelControl4.Controls.Add(this.labelControl3);
            this.panelControl4.Controls.Add(this.txtOH);
            this.panelControl4.Controls.Add(this.labelControl5);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Location = new System.Drawing.Point(0, 552);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(890, 32);
            this.panelControl4.TabIndex = 16;
            // 
            // txtCons
            // 
            this.txtCons.Location = new System.Drawing.Point(817, 6);
            this.txtCons.Name = "txtCons";
            this.txtCons.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtCons.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCons.Properties.ReadOnly = true;
            this.txtCons.Size = new System.Drawing.Size(52, 22);
            this.txtCons.TabIndex = 20;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(757, 9);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(54, 16);
            this.labelControl3.TabIndex = 19;
            this.labelControl3.Text = "Cons OH:";
            // 
            // txtOH
            // 
            this.txtOH.Location = new System.Drawing.Point(683, 6);
            this.txtOH.Name = "txtOH";
            this.txtOH.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtOH.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtOH.Properties.ReadOnly = true;
            this.txtOH.Size = new System.Drawing.Size(52, 22);
            this.txtOH.TabIndex = 18;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(655, 9);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(22, 16);
            this.labelControl5.TabIndex = 17;
            this.labelControl5.Text = "OH:";
            // 
            // frmAdjustAliasQty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(890, 617);
            this.ControlBox = false;
            this.Controls.Add(this.gridControl3);
            this.Controls.Add(this.panelControl4);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmAdjustAliasQty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Adjust Alias Qty";
            this.Load += new System.EventHandler(this.frmAdjustAliasQty_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvAliasWH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInventoryAlias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAliases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAliasWarehouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInventoryWarehouses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInvWarehouses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnDeleteWarehouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCons.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOH.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnMove;
        public DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.BindingSource bsInventoryAlias;
        public System.Windows.Forms.BindingSource bsDetails;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gvInvWarehouses;
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouse1;
        private DevExpress.XtraGrid.Columns.GridColumn colOnHandQty;
        private DevExpress.XtraGrid.Columns.GridColumn colConsOHqty;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnDeleteWarehouse;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.BindingSource bsInventoryWarehouses;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.TextEdit txtCons;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtOH;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAliasWH;
        private DevExpress.XtraGrid.Columns.GridColumn colID5;
        private DevExpress.XtraGrid.Columns.GridColumn colWareHouse3;
        private DevExpress.XtraGrid.Columns.GridColumn colAlias2;
        private DevExpress.XtraGrid.Columns.GridColumn colOnHandQty3;
        private DevExpress.XtraGrid.Columns.GridColumn colConsOnHandQty1;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryAlia;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAliases;
        private DevExpress.XtraGrid.Columns.GridColumn colID1;
        private DevExpress.XtraGrid.Columns.GridColumn colItemcode;
        private DevExpress.XtraGrid.Columns.GridColumn colAlias;
        private DevExpress.XtraGrid.Columns.GridColumn colColour;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colAliasBarcode;
        private DevExpress.XtraGrid.Columns.GridColumn colOnHandQty1;
        private DevExpress.XtraGrid.Columns.GridColumn colConsOnHandQty;
        private DevExpress.XtraGrid.Columns.GridColumn colLastReceivedDate;
        private DevExpress.XtraGrid.Columns.GridColumn colLastSellingDate;
        private DevExpress.XtraGrid.Columns.GridColumn colAltCost;
        private DevExpress.XtraGrid.Columns.GridColumn colAltSelling;
        private DevExpress.XtraGrid.Columns.GridColumn colInventory1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAliasWarehouse;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    }
}
