namespace MiraLin
{
    partial class frmInventoryQuickFind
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInventoryQuickFind));
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.xpServerCollectionSource1 = new DevExpress.Xpo.XPServerCollectionSource(this.components);
            this.session1 = new DevExpress.Xpo.Session(this.components);
            this.gvItemList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPartNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnInventory = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBarcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOnOrderQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOnHandQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConsOHQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStandardCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSpecialPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastReceivedCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInventoryGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInventoryType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInventoryCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pnlInventory = new DevExpress.XtraEditors.PanelControl();
            this.rgOptions = new DevExpress.XtraEditors.RadioGroup();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnDuplicateAddNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpServerCollectionSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.session1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItemList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.xpServerCollectionSource1;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(2, 2);
            this.gridControl1.MainView = this.gvItemList;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnInventory});
            this.gridControl1.Size = new System.Drawing.Size(906, 354);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvItemList});
            // 
            // xpServerCollectionSource1
            // 
            this.xpServerCollectionSource1.FixedFilterString = "[WebActive] = False";
            this.xpServerCollectionSource1.ObjectType = typeof(MiraLin.NewDataSQL.Inventory);
            this.xpServerCollectionSource1.Session = this.session1;
            // 
            // session1
            // 
            this.session1.IsObjectModifiedOnNonPersistentPropertyChange = null;
            this.session1.TrackPropertiesModifications = false;
            // 
            // gvItemList
            // 
            this.gvItemList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPartNumber,
            this.colDescription,
            this.colBarcode,
            this.colOnOrderQty,
            this.colOnHandQty,
            this.colConsOHQty,
            this.colStandardCost,
            this.colUnitPrice,
            this.colSpecialPrice,
            this.colLastReceivedCost,
            this.colID,
            this.colInventoryGroup,
            this.colInventoryType,
            this.colInventoryCategory,
            this.colWebActive});
            this.gvItemList.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvItemList.GridControl = this.gridControl1;
            this.gvItemList.Name = "gvItemList";
            this.gvItemList.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvItemList.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvItemList.OptionsFind.AlwaysVisible = true;
            this.gvItemList.OptionsFind.FindFilterColumns = "Description";
            this.gvItemList.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.gvItemList.OptionsFind.SearchInPreview = true;
            this.gvItemList.OptionsFind.ShowCloseButton = false;
            this.gvItemList.OptionsFind.ShowFindButton = false;
            this.gvItemList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvItemList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvItemList.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gvItemList.OptionsView.EnableAppearanceEvenRow = true;
            this.gvItemList.OptionsView.EnableAppearanceOddRow = true;
            this.gvItemList.OptionsView.ShowGroupPanel = false;
            this.gvItemList.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvItemList_RowClick);
            this.gvItemList.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvItemList_RowCellClick);
            this.gvItemList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvItemList_FocusedRowChanged);
            this.gvItemList.DoubleClick += new System.EventHandler(this.gvItemList_DoubleClick);
            // 
            // colPartNumber
            // 
            this.colPartNumber.Caption = "Itemcode";
            this.colPartNumber.ColumnEdit = this.bbtnInventory;
            this.colPartNumber.FieldName = "PartNumber";
            this.colPartNumber.Name = "colPartNumber";
            this.colPartNumber.OptionsColumn.AllowMove = false;
            this.colPartNumber.OptionsColumn.AllowSize = false;
            this.colPartNumber.OptionsColumn.FixedWidth = true;
            this.colPartNumber.OptionsFilter.AllowFilter = false;
            this.colPartNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colPartNumber.Visible = true;
            this.colPartNumber.VisibleIndex = 0;
            this.colPartNumber.Width = 100;
            // 
            // bbtnInventory
            // 
            this.bbtnInventory.AutoHeight = false;
            this.bbtnInventory.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.bbtnInventory.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bbtnInventory.Name = "bbtnInventory";
            this.bbtnInventory.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnInventory_ButtonClick);
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.AllowMove = false;
            this.colDescription.OptionsColumn.AllowSize = false;
            this.colDescription.OptionsColumn.ReadOnly = true;
            this.colDescription.OptionsFilter.AllowFilter = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            this.colDescription.Width = 200;
            // 
            // colBarcode
            // 
            this.colBarcode.FieldName = "Barcode";
            this.colBarcode.Name = "colBarcode";
            this.colBarcode.OptionsColumn.AllowEdit = false;
            this.colBarcode.OptionsColumn.AllowMove = false;
            this.colBarcode.OptionsColumn.AllowSize = false;
            this.colBarcode.OptionsColumn.FixedWidth = true;
            this.colBarcode.OptionsColumn.ReadOnly = true;
            this.colBarcode.OptionsFilter.AllowFilter = false;
            this.colBarcode.Visible = true;
            this.colBarcode.VisibleIndex = 2;
            this.colBarcode.Width = 80;
            // 
            // colOnOrderQty
            // 
            this.colOnOrderQty.FieldName = "OnOrderQty";
            this.colOnOrderQty.Name = "colOnOrderQty";
            // 
            // colOnHandQty
            // 
            this.colOnHandQty.Caption = "On Hand";
            this.colOnHandQty.DisplayFormat.FormatString = "{0:N2}";
            this.colOnHandQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOnHandQty.FieldName = "OnHandQty";
            this.colOnHandQty.Name = "colOnHandQty";
            this.colOnHandQty.OptionsColumn.AllowEdit = false;
            this.colOnHandQty.OptionsColumn.AllowSize = false;
            this.colOnHandQty.OptionsColumn.FixedWidth = true;
            this.colOnHandQty.OptionsColumn.ReadOnly = true;
            this.colOnHandQty.OptionsFilter.AllowFilter = false;
            this.colOnHandQty.Visible = true;
            this.colOnHandQty.VisibleIndex = 3;
            this.colOnHandQty.Width = 55;
            // 
            // colConsOHQty
            // 
            this.colConsOHQty.Caption = "Cons OH";
            this.colConsOHQty.DisplayFormat.FormatString = "{0:N2}";
            this.colConsOHQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colConsOHQty.FieldName = "ConsOHQty";
            this.colConsOHQty.Name = "colConsOHQty";
            this.colConsOHQty.OptionsColumn.AllowEdit = false;
            this.colConsOHQty.OptionsColumn.AllowFocus = false;
            this.colConsOHQty.OptionsColumn.AllowSize = false;
            this.colConsOHQty.OptionsColumn.FixedWidth = true;
            this.colConsOHQty.OptionsColumn.ReadOnly = true;
            this.colConsOHQty.OptionsFilter.AllowFilter = false;
            this.colConsOHQty.Visible = true;
            this.colConsOHQty.VisibleIndex = 4;
            this.colConsOHQty.Width = 55;
            // 
            // colStandardCost
            // 
            this.colStandardCost.FieldName = "StandardCost";
            this.colStandardCost.Name = "colStandardCost";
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
            this.colUnitPrice.OptionsFilter.AllowFilter = false;
            this.colUnitPrice.Visible = true;
            this.colUnitPrice.VisibleIndex = 5;
            this.colUnitPrice.Width = 70;
            // 
            // colSpecialPrice
            // 
            this.colSpecialPrice.DisplayFormat.FormatString = "{0:N2}";
            this.colSpecialPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSpecialPrice.FieldName = "SpecialPrice";
            this.colSpecialPrice.Name = "colSpecialPrice";
            this.colSpecialPrice.OptionsColumn.AllowEdit = false;
            this.colSpecialPrice.OptionsColumn.AllowFocus = false;
            this.colSpecialPrice.OptionsColumn.AllowMove = false;
            this.colSpecialPrice.OptionsColumn.AllowSize = false;
            this.colSpecialPrice.OptionsColumn.FixedWidth = true;
            this.colSpecialPrice.OptionsColumn.ReadOnly = true;
            this.colSpecialPrice.OptionsFilter.AllowFilter = false;
            this.colSpecialPrice.Visible = true;
            this.colSpecialPrice.VisibleIndex = 6;
            this.colSpecialPrice.Width = 70;
            // 
            // colLastReceivedCost
            // 
            this.colLastReceivedCost.FieldName = "LastReceivedCost";
            this.colLastReceivedCost.Name = "colLastReceivedCost";
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            // 
            // colInventoryGroup
            // 
            this.colInventoryGroup.Caption = "Group";
            this.colInventoryGroup.FieldName = "InventoryGroup";
            this.colInventoryGroup.Name = "colInventoryGroup";
            // 
            // colInventoryType
            // 
            this.colInventoryType.Caption = "Type";
            this.colInventoryType.FieldName = "InventoryType";
            this.colInventoryType.Name = "colInventoryType";
            // 
            // colInventoryCategory
            // 
            this.colInventoryCategory.Caption = "Brand";
            this.colInventoryCategory.FieldName = "InventoryCategory";
            this.colInventoryCategory.Name = "colInventoryCategory";
            this.colInventoryCategory.OptionsColumn.AllowEdit = false;
            this.colInventoryCategory.OptionsColumn.AllowMove = false;
            this.colInventoryCategory.OptionsColumn.FixedWidth = true;
            this.colInventoryCategory.OptionsColumn.ReadOnly = true;
            this.colInventoryCategory.Visible = true;
            this.colInventoryCategory.VisibleIndex = 7;
            // 
            // colWebActive
            // 
            this.colWebActive.Caption = "gridColumn1";
            this.colWebActive.FieldName = "WebActive";
            this.colWebActive.Name = "colWebActive";
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Controls.Add(this.pnlInventory);
            this.panelControl2.Controls.Add(this.rgOptions);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panelControl2.Size = new System.Drawing.Size(910, 66);
            this.panelControl2.TabIndex = 3;
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelControl1.Location = new System.Drawing.Point(360, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Padding = new System.Windows.Forms.Padding(0, 5, 5, 0);
            this.labelControl1.Size = new System.Drawing.Size(550, 31);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = resources.GetString("labelControl1.Text");
            this.labelControl1.UseMnemonic = false;
            // 
            // pnlInventory
            // 
            this.pnlInventory.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlInventory.Location = new System.Drawing.Point(0, 38);
            this.pnlInventory.Name = "pnlInventory";
            this.pnlInventory.Size = new System.Drawing.Size(910, 28);
            this.pnlInventory.TabIndex = 2;
            // 
            // rgOptions
            // 
            this.rgOptions.Location = new System.Drawing.Point(0, 0);
            this.rgOptions.Name = "rgOptions";
            this.rgOptions.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgOptions.Properties.Appearance.Options.UseBackColor = true;
            this.rgOptions.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgOptions.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Description"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Itemcode"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Barcode")});
            this.rgOptions.Size = new System.Drawing.Size(249, 36);
            this.rgOptions.TabIndex = 0;
            this.rgOptions.SelectedIndexChanged += new System.EventHandler(this.rgOptions_SelectedIndexChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnDuplicateAddNew);
            this.panelControl1.Controls.Add(this.btnAdd);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 424);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(910, 30);
            this.panelControl1.TabIndex = 4;
            // 
            // btnDuplicateAddNew
            // 
            this.btnDuplicateAddNew.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDuplicateAddNew.Image = ((System.Drawing.Image)(resources.GetObject("btnDuplicateAddNew.Image")));
            this.btnDuplicateAddNew.Location = new System.Drawing.Point(690, 2);
            this.btnDuplicateAddNew.Name = "btnDuplicateAddNew";
            this.btnDuplicateAddNew.Size = new System.Drawing.Size(127, 26);
            this.btnDuplicateAddNew.TabIndex = 35;
            this.btnDuplicateAddNew.TabStop = false;
            this.btnDuplicateAddNew.Text = "Add New Duplicate";
            this.btnDuplicateAddNew.ToolTip = "Add a duplicate from the selected item";
            this.btnDuplicateAddNew.Click += new System.EventHandler(this.btnDuplicateAddNew_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(817, 2);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(91, 26);
            this.btnAdd.TabIndex = 34;
            this.btnAdd.Text = "Add New";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl2.Location = new System.Drawing.Point(83, 6);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Padding = new System.Windows.Forms.Padding(0, 5, 5, 0);
            this.labelControl2.Size = new System.Drawing.Size(231, 18);
            this.labelControl2.TabIndex = 33;
            this.labelControl2.Text = "Double click anywhere in the item line to select.";
            this.labelControl2.UseMnemonic = false;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(2, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 26);
            this.btnClose.TabIndex = 32;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.gridControl1);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 66);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(910, 358);
            this.panelControl3.TabIndex = 5;
            // 
            // frmInventoryQuickFind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(910, 454);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmInventoryQuickFind";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Inventory Quick Find";
            this.Load += new System.EventHandler(this.frmInventoryQuickFind_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpServerCollectionSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.session1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItemList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.Xpo.Session session1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvItemList;
        private DevExpress.XtraGrid.Columns.GridColumn colPartNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colBarcode;
        private DevExpress.XtraGrid.Columns.GridColumn colOnOrderQty;
        private DevExpress.XtraGrid.Columns.GridColumn colOnHandQty;
        private DevExpress.XtraGrid.Columns.GridColumn colStandardCost;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colLastReceivedCost;
        private DevExpress.XtraGrid.Columns.GridColumn colSpecialPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colConsOHQty;
        private DevExpress.Xpo.XPServerCollectionSource xpServerCollectionSource1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnInventory;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.RadioGroup rgOptions;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PanelControl pnlInventory;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryGroup;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryType;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryCategory;
        public DevExpress.XtraEditors.SimpleButton btnAdd;
        public DevExpress.XtraEditors.SimpleButton btnDuplicateAddNew;
        private DevExpress.XtraGrid.Columns.GridColumn colWebActive;
    }
}
