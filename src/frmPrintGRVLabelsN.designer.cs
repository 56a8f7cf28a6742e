namespace MiraLin
{
    partial class frmPrintGRVLabelsN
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintGRVLabelsN));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnPrintList = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintLabels = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.chkPrintPrice = new DevExpress.XtraEditors.CheckEdit();
            this.chkPrintOHQty = new DevExpress.XtraEditors.CheckEdit();
            this.chkCreateBarcodes = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.seMarkup = new DevExpress.XtraEditors.SpinEdit();
            this.btnUpdatePrice = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.pgpProcessStock = new DevExpress.XtraWaitForm.ProgressPanel();
            this.chkLinePrice = new DevExpress.XtraEditors.CheckEdit();
            this.chkSpecialPrice = new DevExpress.XtraEditors.CheckEdit();
            this.gcPrintLabels = new DevExpress.XtraGrid.GridControl();
            this.bsGRVLabelPrint = new System.Windows.Forms.BindingSource(this.components);
            this.gvPrintLabels = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnViewInventory = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colBarcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOnHand = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarkup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSellingPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSpecialPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTAX = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsSerialItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMasterItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bgwLoadList = new System.ComponentModel.BackgroundWorker();
            this.chkOneOnly = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintOHQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateBarcodes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMarkup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLinePrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSpecialPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPrintLabels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGRVLabelPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrintLabels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnViewInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOneOnly.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnPrintList);
            this.panelControl1.Controls.Add(this.btnPrintLabels);
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 357);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(906, 27);
            this.panelControl1.TabIndex = 0;
            // 
            // btnPrintList
            // 
            this.btnPrintList.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrintList.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintList.Image")));
            this.btnPrintList.Location = new System.Drawing.Point(703, 2);
            this.btnPrintList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnPrintList.Name = "btnPrintList";
            this.btnPrintList.Size = new System.Drawing.Size(105, 23);
            this.btnPrintList.TabIndex = 50;
            this.btnPrintList.Text = "Print List";
            this.btnPrintList.Click += new System.EventHandler(this.btnPrintList_Click);
            // 
            // btnPrintLabels
            // 
            this.btnPrintLabels.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrintLabels.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintLabels.Image")));
            this.btnPrintLabels.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPrintLabels.Location = new System.Drawing.Point(808, 2);
            this.btnPrintLabels.Name = "btnPrintLabels";
            this.btnPrintLabels.Size = new System.Drawing.Size(96, 23);
            this.btnPrintLabels.TabIndex = 49;
            this.btnPrintLabels.Text = "Print Labels";
            this.btnPrintLabels.ToolTip = "Print Labels for selected items.";
            this.btnPrintLabels.Click += new System.EventHandler(this.btnPrintLabels_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(2, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(64, 23);
            this.btnClose.TabIndex = 48;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // chkPrintPrice
            // 
            this.chkPrintPrice.EditValue = true;
            this.chkPrintPrice.Location = new System.Drawing.Point(566, 5);
            this.chkPrintPrice.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkPrintPrice.Name = "chkPrintPrice";
            this.chkPrintPrice.Properties.Caption = "Print Price";
            this.chkPrintPrice.Size = new System.Drawing.Size(79, 19);
            this.chkPrintPrice.TabIndex = 55;
            // 
            // chkPrintOHQty
            // 
            this.chkPrintOHQty.Location = new System.Drawing.Point(474, 6);
            this.chkPrintOHQty.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkPrintOHQty.Name = "chkPrintOHQty";
            this.chkPrintOHQty.Properties.Caption = "Print OH Qty";
            this.chkPrintOHQty.Size = new System.Drawing.Size(86, 19);
            this.chkPrintOHQty.TabIndex = 54;
            // 
            // chkCreateBarcodes
            // 
            this.chkCreateBarcodes.Location = new System.Drawing.Point(365, 6);
            this.chkCreateBarcodes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCreateBarcodes.Name = "chkCreateBarcodes";
            this.chkCreateBarcodes.Properties.Caption = "Create Barcodes";
            this.chkCreateBarcodes.Size = new System.Drawing.Size(103, 19);
            this.chkCreateBarcodes.TabIndex = 53;
            this.chkCreateBarcodes.ToolTip = "Create new barcodes for selected items.";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(11, 8);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(46, 13);
            this.labelControl1.TabIndex = 50;
            this.labelControl1.Text = "Markup%";
            // 
            // seMarkup
            // 
            this.seMarkup.EditValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.seMarkup.Location = new System.Drawing.Point(63, 6);
            this.seMarkup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.seMarkup.Name = "seMarkup";
            this.seMarkup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seMarkup.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.seMarkup.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seMarkup.Properties.EditFormat.FormatString = "{0:N2}";
            this.seMarkup.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seMarkup.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.seMarkup.Properties.MaxValue = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.seMarkup.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seMarkup.Size = new System.Drawing.Size(54, 20);
            this.seMarkup.TabIndex = 51;
            this.seMarkup.ToolTip = "Set markup percentage for selected items then Update Selling Price.";
            // 
            // btnUpdatePrice
            // 
            this.btnUpdatePrice.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdatePrice.Image")));
            this.btnUpdatePrice.Location = new System.Drawing.Point(229, 5);
            this.btnUpdatePrice.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnUpdatePrice.Name = "btnUpdatePrice";
            this.btnUpdatePrice.Size = new System.Drawing.Size(130, 19);
            this.btnUpdatePrice.TabIndex = 52;
            this.btnUpdatePrice.Text = "Update Selling Price";
            this.btnUpdatePrice.ToolTip = "Update Selling Price for selected items.";
            this.btnUpdatePrice.Click += new System.EventHandler(this.btnUpdatePrice_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.chkOneOnly);
            this.panelControl2.Controls.Add(this.chkLinePrice);
            this.panelControl2.Controls.Add(this.chkSpecialPrice);
            this.panelControl2.Controls.Add(this.chkPrintPrice);
            this.panelControl2.Controls.Add(this.chkPrintOHQty);
            this.panelControl2.Controls.Add(this.btnUpdatePrice);
            this.panelControl2.Controls.Add(this.chkCreateBarcodes);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Controls.Add(this.seMarkup);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(906, 32);
            this.panelControl2.TabIndex = 1;
            // 
            // pgpProcessStock
            // 
            this.pgpProcessStock.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessStock.Appearance.Options.UseBackColor = true;
            this.pgpProcessStock.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pgpProcessStock.AppearanceCaption.Options.UseFont = true;
            this.pgpProcessStock.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.pgpProcessStock.AppearanceDescription.Options.UseFont = true;
            this.pgpProcessStock.Description = "Processing GRV Labels ...";
            this.pgpProcessStock.Location = new System.Drawing.Point(122, 267);
            this.pgpProcessStock.Name = "pgpProcessStock";
            this.pgpProcessStock.Size = new System.Drawing.Size(112, 28);
            this.pgpProcessStock.TabIndex = 56;
            this.pgpProcessStock.Text = "progressPanel2";
            this.pgpProcessStock.Visible = false;
            // 
            // chkLinePrice
            // 
            this.chkLinePrice.Location = new System.Drawing.Point(122, 6);
            this.chkLinePrice.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkLinePrice.Name = "chkLinePrice";
            this.chkLinePrice.Properties.Caption = "Line Price Only";
            this.chkLinePrice.Size = new System.Drawing.Size(103, 19);
            this.chkLinePrice.TabIndex = 58;
            this.chkLinePrice.ToolTip = "When selected the items changed selling price will be used to update selling pric" +
    "e.";
            // 
            // chkSpecialPrice
            // 
            this.chkSpecialPrice.Location = new System.Drawing.Point(651, 6);
            this.chkSpecialPrice.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkSpecialPrice.Name = "chkSpecialPrice";
            this.chkSpecialPrice.Properties.Caption = "Print Special Price";
            this.chkSpecialPrice.Size = new System.Drawing.Size(112, 19);
            this.chkSpecialPrice.TabIndex = 57;
            this.chkSpecialPrice.ToolTip = "Print Special Price on label only if the special price is not 0.";
            // 
            // gcPrintLabels
            // 
            this.gcPrintLabels.DataSource = this.bsGRVLabelPrint;
            this.gcPrintLabels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPrintLabels.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcPrintLabels.Location = new System.Drawing.Point(0, 32);
            this.gcPrintLabels.MainView = this.gvPrintLabels;
            this.gcPrintLabels.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcPrintLabels.Name = "gcPrintLabels";
            this.gcPrintLabels.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnViewInventory});
            this.gcPrintLabels.Size = new System.Drawing.Size(906, 325);
            this.gcPrintLabels.TabIndex = 2;
            this.gcPrintLabels.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPrintLabels});
            // 
            // bsGRVLabelPrint
            // 
            this.bsGRVLabelPrint.DataSource = typeof(MiraLin.Inventories.GRVLabelPrint);
            // 
            // gvPrintLabels
            // 
            this.gvPrintLabels.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gvPrintLabels.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gvPrintLabels.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvPrintLabels.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvPrintLabels.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gvPrintLabels.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gvPrintLabels.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gvPrintLabels.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gvPrintLabels.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colItemCode,
            this.colBarcode,
            this.colDescription,
            this.colQty,
            this.colOnHand,
            this.colCost,
            this.colMarkup,
            this.colSellingPrice,
            this.colSpecialPrice,
            this.colTAX,
            this.colIsSerialItem,
            this.colIsAlias,
            this.colMasterItemCode,
            this.colColour,
            this.colSize});
            this.gvPrintLabels.GridControl = this.gcPrintLabels;
            this.gvPrintLabels.Name = "gvPrintLabels";
            this.gvPrintLabels.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.gvPrintLabels.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvPrintLabels.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvPrintLabels.OptionsSelection.MultiSelect = true;
            this.gvPrintLabels.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvPrintLabels.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateFocusedItem;
            this.gvPrintLabels.OptionsView.EnableAppearanceEvenRow = true;
            this.gvPrintLabels.OptionsView.EnableAppearanceOddRow = true;
            this.gvPrintLabels.OptionsView.ShowGroupPanel = false;
            this.gvPrintLabels.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvPrintLabels_RowCellClick);
            // 
            // colItemCode
            // 
            this.colItemCode.ColumnEdit = this.bbtnViewInventory;
            this.colItemCode.FieldName = "ItemCode";
            this.colItemCode.Name = "colItemCode";
            this.colItemCode.OptionsColumn.FixedWidth = true;
            this.colItemCode.OptionsColumn.ReadOnly = true;
            this.colItemCode.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colItemCode.Visible = true;
            this.colItemCode.VisibleIndex = 1;
            this.colItemCode.Width = 140;
            // 
            // bbtnViewInventory
            // 
            this.bbtnViewInventory.AutoHeight = false;
            this.bbtnViewInventory.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bbtnViewInventory.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bbtnViewInventory.Name = "bbtnViewInventory";
            this.bbtnViewInventory.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnViewInventory_ButtonClick);
            // 
            // colBarcode
            // 
            this.colBarcode.FieldName = "Barcode";
            this.colBarcode.Name = "colBarcode";
            this.colBarcode.OptionsColumn.AllowEdit = false;
            this.colBarcode.OptionsColumn.AllowFocus = false;
            this.colBarcode.OptionsColumn.AllowSize = false;
            this.colBarcode.OptionsColumn.FixedWidth = true;
            this.colBarcode.OptionsColumn.ReadOnly = true;
            this.colBarcode.Visible = true;
            this.colBarcode.VisibleIndex = 2;
            this.colBarcode.Width = 100;
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.AllowFocus = false;
            this.colDescription.OptionsColumn.ReadOnly = true;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 3;
            this.colDescription.Width = 177;
            // 
            // colQty
            // 
            this.colQty.FieldName = "Qty";
            this.colQty.Name = "colQty";
            this.colQty.OptionsColumn.AllowEdit = false;
            this.colQty.OptionsColumn.AllowFocus = false;
            this.colQty.OptionsColumn.AllowSize = false;
            this.colQty.OptionsColumn.FixedWidth = true;
            this.colQty.OptionsColumn.ReadOnly = true;
            this.colQty.Visible = true;
            this.colQty.VisibleIndex = 4;
            this.colQty.Width = 50;
            // 
            // colOnHand
            // 
            this.colOnHand.Caption = "OH";
            this.colOnHand.FieldName = "OnHand";
            this.colOnHand.Name = "colOnHand";
            this.colOnHand.OptionsColumn.AllowEdit = false;
            this.colOnHand.OptionsColumn.AllowFocus = false;
            this.colOnHand.OptionsColumn.AllowSize = false;
            this.colOnHand.OptionsColumn.FixedWidth = true;
            this.colOnHand.OptionsColumn.ReadOnly = true;
            this.colOnHand.Visible = true;
            this.colOnHand.VisibleIndex = 5;
            this.colOnHand.Width = 50;
            // 
            // colCost
            // 
            this.colCost.DisplayFormat.FormatString = "{0:N2}";
            this.colCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCost.FieldName = "Cost";
            this.colCost.Name = "colCost";
            this.colCost.OptionsColumn.AllowEdit = false;
            this.colCost.OptionsColumn.AllowFocus = false;
            this.colCost.OptionsColumn.AllowSize = false;
            this.colCost.OptionsColumn.FixedWidth = true;
            this.colCost.OptionsColumn.ReadOnly = true;
            this.colCost.Visible = true;
            this.colCost.VisibleIndex = 6;
            this.colCost.Width = 70;
            // 
            // colMarkup
            // 
            this.colMarkup.DisplayFormat.FormatString = "{0:N2}";
            this.colMarkup.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMarkup.FieldName = "Markup";
            this.colMarkup.Name = "colMarkup";
            this.colMarkup.OptionsColumn.AllowEdit = false;
            this.colMarkup.OptionsColumn.AllowFocus = false;
            this.colMarkup.OptionsColumn.AllowSize = false;
            this.colMarkup.OptionsColumn.FixedWidth = true;
            this.colMarkup.OptionsColumn.ReadOnly = true;
            this.colMarkup.Visible = true;
            this.colMarkup.VisibleIndex = 7;
            this.colMarkup.Width = 60;
            // 
            // colSellingPrice
            // 
            this.colSellingPrice.Caption = "Selling";
            this.colSellingPrice.DisplayFormat.FormatString = "{0:N2}";
            this.colSellingPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSellingPrice.FieldName = "SellingPrice";
            this.colSellingPrice.Name = "colSellingPrice";
            this.colSellingPrice.OptionsColumn.AllowSize = false;
            this.colSellingPrice.OptionsColumn.FixedWidth = true;
            this.colSellingPrice.Visible = true;
            this.colSellingPrice.VisibleIndex = 8;
            this.colSellingPrice.Width = 70;
            // 
            // colSpecialPrice
            // 
            this.colSpecialPrice.Caption = "Special";
            this.colSpecialPrice.DisplayFormat.FormatString = "{0:N2}";
            this.colSpecialPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSpecialPrice.FieldName = "SpecialPrice";
            this.colSpecialPrice.Name = "colSpecialPrice";
            this.colSpecialPrice.OptionsColumn.AllowEdit = false;
            this.colSpecialPrice.OptionsColumn.AllowFocus = false;
            this.colSpecialPrice.OptionsColumn.AllowSize = false;
            this.colSpecialPrice.OptionsColumn.FixedWidth = true;
            this.colSpecialPrice.OptionsColumn.ReadOnly = true;
            this.colSpecialPrice.Visible = true;
            this.colSpecialPrice.VisibleIndex = 9;
            this.colSpecialPrice.Width = 70;
            // 
            // colTAX
            // 
            this.colTAX.FieldName = "TAX";
            this.colTAX.Name = "colTAX";
            // 
            // colIsSerialItem
            // 
            this.colIsSerialItem.Caption = "Serial";
            this.colIsSerialItem.FieldName = "IsSerialItem";
            this.colIsSerialItem.Name = "colIsSerialItem";
            this.colIsSerialItem.OptionsColumn.AllowEdit = false;
            this.colIsSerialItem.OptionsColumn.AllowFocus = false;
            this.colIsSerialItem.OptionsColumn.AllowSize = false;
            this.colIsSerialItem.OptionsColumn.FixedWidth = true;
            this.colIsSerialItem.OptionsColumn.ReadOnly = true;
            this.colIsSerialItem.Visible = true;
            this.colIsSerialItem.VisibleIndex = 10;
            this.colIsSerialItem.Width = 50;
            // 
            // colIsAlias
            // 
            this.colIsAlias.Caption = "Variant";
            this.colIsAlias.FieldName = "IsAlias";
            this.colIsAlias.Name = "colIsAlias";
            this.colIsAlias.OptionsColumn.AllowEdit = false;
            this.colIsAlias.OptionsColumn.AllowFocus = false;
            this.colIsAlias.OptionsColumn.AllowSize = false;
            this.colIsAlias.OptionsColumn.FixedWidth = true;
            this.colIsAlias.OptionsColumn.ReadOnly = true;
            this.colIsAlias.Visible = true;
            this.colIsAlias.VisibleIndex = 11;
            this.colIsAlias.Width = 50;
            // 
            // colMasterItemCode
            // 
            this.colMasterItemCode.FieldName = "MasterItemCode";
            this.colMasterItemCode.Name = "colMasterItemCode";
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
            this.colColour.VisibleIndex = 12;
            this.colColour.Width = 50;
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
            this.colSize.VisibleIndex = 13;
            this.colSize.Width = 50;
            // 
            // bgwLoadList
            // 
            this.bgwLoadList.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadList_DoWork);
            this.bgwLoadList.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadList_RunWorkerCompleted);
            // 
            // chkOneOnly
            // 
            this.chkOneOnly.Location = new System.Drawing.Point(769, 5);
            this.chkOneOnly.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkOneOnly.Name = "chkOneOnly";
            this.chkOneOnly.Properties.Caption = "Print One Only";
            this.chkOneOnly.Size = new System.Drawing.Size(102, 19);
            this.chkOneOnly.TabIndex = 59;
            this.chkOneOnly.ToolTip = "Print 1 of each label";
            this.chkOneOnly.CheckedChanged += new System.EventHandler(this.chkOneOnly_CheckedChanged);
            // 
            // frmPrintGRVLabelsN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 384);
            this.Controls.Add(this.pgpProcessStock);
            this.Controls.Add(this.gcPrintLabels);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "frmPrintGRVLabelsN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Print GRV Labels";
            this.Load += new System.EventHandler(this.frmPrintGRVLabelsN_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintOHQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateBarcodes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMarkup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLinePrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSpecialPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPrintLabels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGRVLabelPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrintLabels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnViewInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOneOnly.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        public DevExpress.XtraEditors.SimpleButton btnPrintLabels;
        private DevExpress.XtraEditors.SimpleButton btnUpdatePrice;
        private DevExpress.XtraEditors.SpinEdit seMarkup;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit chkPrintPrice;
        private DevExpress.XtraEditors.CheckEdit chkPrintOHQty;
        private DevExpress.XtraEditors.CheckEdit chkCreateBarcodes;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.GridControl gcPrintLabels;
        private System.Windows.Forms.BindingSource bsGRVLabelPrint;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPrintLabels;
        private DevExpress.XtraGrid.Columns.GridColumn colItemCode;
        private DevExpress.XtraGrid.Columns.GridColumn colBarcode;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colQty;
        private DevExpress.XtraGrid.Columns.GridColumn colOnHand;
        private DevExpress.XtraGrid.Columns.GridColumn colCost;
        private DevExpress.XtraGrid.Columns.GridColumn colMarkup;
        private DevExpress.XtraGrid.Columns.GridColumn colSellingPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colTAX;
        private DevExpress.XtraGrid.Columns.GridColumn colIsSerialItem;
        private DevExpress.XtraGrid.Columns.GridColumn colIsAlias;
        private DevExpress.XtraGrid.Columns.GridColumn colMasterItemCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnViewInventory;
        private System.ComponentModel.BackgroundWorker bgwLoadList;
        private DevExpress.XtraWaitForm.ProgressPanel pgpProcessStock;
        private DevExpress.XtraEditors.SimpleButton btnPrintList;
        private DevExpress.XtraGrid.Columns.GridColumn colSpecialPrice;
        private DevExpress.XtraEditors.CheckEdit chkSpecialPrice;
        private DevExpress.XtraEditors.CheckEdit chkLinePrice;
        private DevExpress.XtraGrid.Columns.GridColumn colColour;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraEditors.CheckEdit chkOneOnly;
    }
}
