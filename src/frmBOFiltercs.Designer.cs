namespace MiraLin
{
    partial class frmBOFiltercs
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
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBOFiltercs));
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.scDTP = new DevExpress.XtraEditors.SplitContainerControl();
            this.rgBOMain = new DevExpress.XtraEditors.RadioGroup();
            this.chkByDate = new DevExpress.XtraEditors.CheckEdit();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.pnlDatePick = new DevExpress.XtraEditors.PanelControl();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.pnlOther = new DevExpress.XtraEditors.PanelControl();
            this.rgByFilter = new DevExpress.XtraEditors.RadioGroup();
            this.scDGTBMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.pnlDGTB = new DevExpress.XtraEditors.PanelControl();
            this.pgpProcessSalesByStoc = new DevExpress.XtraWaitForm.ProgressPanel();
            this.gdBO = new DevExpress.XtraGrid.GridControl();
            this.bsBOFilter = new System.Windows.Forms.BindingSource();
            this.gvBO = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBODate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBONumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rbtnBONumber = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colCustomerNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rbtnCust = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colPartNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rbtnItemCode = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRequiredDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderPlaced = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPONumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rbtnPONumber = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colOrdered = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderPlacedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpectedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGRVed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGRVNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rbtnGRVNumber = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colGRVDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiced = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rbtnInvoiceNumber = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colRequiredQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceivedQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustDelivered = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSupplierID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotAvailable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeliverDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOutstandingQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInventoryGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInventoryType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInventoryCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.bgwLoadBO = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scDTP)).BeginInit();
            this.scDTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgBOMain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkByDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDatePick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
            this.splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOther)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgByFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scDGTBMain)).BeginInit();
            this.scDGTBMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDGTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdBO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBOFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnBONumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnCust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnItemCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnPONumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnGRVNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnInvoiceNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "London Liquid Sky";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.IsSplitterFixed = true;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.scDTP);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.btnClose);
            this.splitContainerControl1.Panel2.Padding = new System.Windows.Forms.Padding(1);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(894, 480);
            this.splitContainerControl1.SplitterPosition = 25;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // scDTP
            // 
            this.scDTP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scDTP.Horizontal = false;
            this.scDTP.IsSplitterFixed = true;
            this.scDTP.Location = new System.Drawing.Point(0, 0);
            this.scDTP.Name = "scDTP";
            this.scDTP.Panel1.Controls.Add(this.rgBOMain);
            this.scDTP.Panel1.Controls.Add(this.chkByDate);
            this.scDTP.Panel1.Controls.Add(this.btnFilter);
            this.scDTP.Panel1.Controls.Add(this.pnlDatePick);
            this.scDTP.Panel1.Text = "Panel1";
            this.scDTP.Panel2.Controls.Add(this.splitContainerControl3);
            this.scDTP.Panel2.Text = "Panel2";
            this.scDTP.Size = new System.Drawing.Size(894, 448);
            this.scDTP.SplitterPosition = 26;
            this.scDTP.TabIndex = 0;
            this.scDTP.Text = "splitContainerControl2";
            // 
            // rgBOMain
            // 
            this.rgBOMain.Location = new System.Drawing.Point(347, 1);
            this.rgBOMain.Margin = new System.Windows.Forms.Padding(1);
            this.rgBOMain.Name = "rgBOMain";
            this.rgBOMain.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgBOMain.Properties.Appearance.Options.UseBackColor = true;
            this.rgBOMain.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgBOMain.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Ordered"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Order Placed"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "GRV"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Invoice"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Cancelled"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Closed")});
            this.rgBOMain.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.rgBOMain.Size = new System.Drawing.Size(442, 22);
            this.rgBOMain.TabIndex = 2;
            this.rgBOMain.SelectedIndexChanged += new System.EventHandler(this.rgBOMain_SelectedIndexChanged);
            // 
            // chkByDate
            // 
            this.chkByDate.Location = new System.Drawing.Point(276, 3);
            this.chkByDate.Name = "chkByDate";
            this.chkByDate.Properties.Caption = "By Date";
            this.chkByDate.Size = new System.Drawing.Size(67, 19);
            this.chkByDate.TabIndex = 36;
            this.chkByDate.CheckedChanged += new System.EventHandler(this.chkByDate_CheckedChanged);
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new System.Drawing.Point(816, 3);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(75, 23);
            this.btnFilter.TabIndex = 1;
            this.btnFilter.Text = "Filter";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // pnlDatePick
            // 
            this.pnlDatePick.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlDatePick.Appearance.Options.UseBackColor = true;
            this.pnlDatePick.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlDatePick.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlDatePick.Location = new System.Drawing.Point(0, 0);
            this.pnlDatePick.Name = "pnlDatePick";
            this.pnlDatePick.Size = new System.Drawing.Size(270, 26);
            this.pnlDatePick.TabIndex = 0;
            // 
            // splitContainerControl3
            // 
            this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl3.Horizontal = false;
            this.splitContainerControl3.IsSplitterFixed = true;
            this.splitContainerControl3.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl3.Name = "splitContainerControl3";
            this.splitContainerControl3.Panel1.Controls.Add(this.pnlOther);
            this.splitContainerControl3.Panel1.Controls.Add(this.rgByFilter);
            this.splitContainerControl3.Panel1.Text = "Panel1";
            this.splitContainerControl3.Panel2.Controls.Add(this.scDGTBMain);
            this.splitContainerControl3.Panel2.Text = "Panel2";
            this.splitContainerControl3.Size = new System.Drawing.Size(894, 415);
            this.splitContainerControl3.SplitterPosition = 26;
            this.splitContainerControl3.TabIndex = 0;
            this.splitContainerControl3.Text = "splitContainerControl3";
            // 
            // pnlOther
            // 
            this.pnlOther.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlOther.Appearance.Options.UseBackColor = true;
            this.pnlOther.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlOther.Location = new System.Drawing.Point(440, 2);
            this.pnlOther.Name = "pnlOther";
            this.pnlOther.Size = new System.Drawing.Size(451, 24);
            this.pnlOther.TabIndex = 4;
            // 
            // rgByFilter
            // 
            this.rgByFilter.Location = new System.Drawing.Point(1, 1);
            this.rgByFilter.Margin = new System.Windows.Forms.Padding(1);
            this.rgByFilter.Name = "rgByFilter";
            this.rgByFilter.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgByFilter.Properties.Appearance.Options.UseBackColor = true;
            this.rgByFilter.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgByFilter.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Any"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "By Customer"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "By Supplier"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "By Inventory"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "By Item"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "By User")});
            this.rgByFilter.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.rgByFilter.Size = new System.Drawing.Size(435, 22);
            this.rgByFilter.TabIndex = 3;
            this.rgByFilter.SelectedIndexChanged += new System.EventHandler(this.rgByFilter_SelectedIndexChanged);
            // 
            // scDGTBMain
            // 
            this.scDGTBMain.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.scDGTBMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scDGTBMain.Horizontal = false;
            this.scDGTBMain.IsSplitterFixed = true;
            this.scDGTBMain.Location = new System.Drawing.Point(0, 0);
            this.scDGTBMain.Name = "scDGTBMain";
            this.scDGTBMain.Panel1.Controls.Add(this.pnlDGTB);
            this.scDGTBMain.Panel1.Text = "Panel1";
            this.scDGTBMain.Panel2.Controls.Add(this.pgpProcessSalesByStoc);
            this.scDGTBMain.Panel2.Controls.Add(this.gdBO);
            this.scDGTBMain.Panel2.Text = "Panel2";
            this.scDGTBMain.Size = new System.Drawing.Size(894, 382);
            this.scDGTBMain.SplitterPosition = 26;
            this.scDGTBMain.TabIndex = 0;
            this.scDGTBMain.Text = "splitContainerControl4";
            // 
            // pnlDGTB
            // 
            this.pnlDGTB.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlDGTB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDGTB.Location = new System.Drawing.Point(0, 0);
            this.pnlDGTB.Name = "pnlDGTB";
            this.pnlDGTB.Size = new System.Drawing.Size(894, 26);
            this.pnlDGTB.TabIndex = 0;
            // 
            // pgpProcessSalesByStoc
            // 
            this.pgpProcessSalesByStoc.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessSalesByStoc.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.pgpProcessSalesByStoc.Appearance.Options.UseBackColor = true;
            this.pgpProcessSalesByStoc.Appearance.Options.UseFont = true;
            this.pgpProcessSalesByStoc.AppearanceCaption.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessSalesByStoc.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.pgpProcessSalesByStoc.AppearanceCaption.Options.UseBackColor = true;
            this.pgpProcessSalesByStoc.AppearanceCaption.Options.UseFont = true;
            this.pgpProcessSalesByStoc.AppearanceDescription.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessSalesByStoc.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pgpProcessSalesByStoc.AppearanceDescription.Options.UseBackColor = true;
            this.pgpProcessSalesByStoc.AppearanceDescription.Options.UseFont = true;
            this.pgpProcessSalesByStoc.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pgpProcessSalesByStoc.Description = "Processing Backorders ...";
            this.pgpProcessSalesByStoc.Location = new System.Drawing.Point(336, 138);
            this.pgpProcessSalesByStoc.Name = "pgpProcessSalesByStoc";
            this.pgpProcessSalesByStoc.Size = new System.Drawing.Size(229, 59);
            this.pgpProcessSalesByStoc.TabIndex = 36;
            this.pgpProcessSalesByStoc.Text = "progressPanel2";
            this.pgpProcessSalesByStoc.Visible = false;
            // 
            // gdBO
            // 
            this.gdBO.DataSource = this.bsBOFilter;
            this.gdBO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdBO.Location = new System.Drawing.Point(0, 0);
            this.gdBO.MainView = this.gvBO;
            this.gdBO.Name = "gdBO";
            this.gdBO.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rbtnCust,
            this.rbtnBONumber,
            this.rbtnItemCode,
            this.rbtnPONumber,
            this.rbtnGRVNumber,
            this.rbtnInvoiceNumber});
            this.gdBO.Size = new System.Drawing.Size(894, 349);
            this.gdBO.TabIndex = 0;
            this.gdBO.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBO});
            // 
            // bsBOFilter
            // 
            this.bsBOFilter.DataSource = typeof(MelvinixDataLib.TransactionsDLLinq.BOFilter);
            // 
            // gvBO
            // 
            this.gvBO.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.gvBO.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Green;
            this.gvBO.Appearance.FocusedRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gvBO.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvBO.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvBO.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBODate,
            this.colBONumber,
            this.colCustomerNumber,
            this.colCustomerName,
            this.colPartNumber,
            this.colDescription,
            this.colRequiredDate,
            this.colOrderPlaced,
            this.colPONumber,
            this.colOrdered,
            this.colOrderPlacedDate,
            this.colExpectedDate,
            this.colGRVed,
            this.colGRVNumber,
            this.colGRVDate,
            this.colInvoiced,
            this.colInvoiceNumber,
            this.colRequiredQty,
            this.colReceivedQty,
            this.colCustDelivered,
            this.colSupplierID,
            this.colNotAvailable,
            this.colDeliverDate,
            this.colOutstandingQty,
            this.colInventoryGroup,
            this.colInventoryType,
            this.colInventoryCategory,
            this.colInvoiceQty,
            this.colOrderUser});
            this.gvBO.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvBO.GridControl = this.gdBO;
            this.gvBO.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gvBO.Name = "gvBO";
            this.gvBO.OptionsBehavior.AutoSelectAllInEditor = false;
            this.gvBO.OptionsView.ColumnAutoWidth = false;
            this.gvBO.OptionsView.EnableAppearanceEvenRow = true;
            this.gvBO.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colGRVDate, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvBO.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvBO_RowClick);
            this.gvBO.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvBO_RowCellClick);
            this.gvBO.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvBO_FocusedRowChanged);
            // 
            // colBODate
            // 
            this.colBODate.Caption = "BO Date";
            this.colBODate.FieldName = "BODate";
            this.colBODate.Name = "colBODate";
            this.colBODate.OptionsColumn.AllowEdit = false;
            this.colBODate.OptionsColumn.AllowMove = false;
            this.colBODate.OptionsColumn.AllowSize = false;
            this.colBODate.OptionsColumn.FixedWidth = true;
            this.colBODate.OptionsColumn.ReadOnly = true;
            this.colBODate.Visible = true;
            this.colBODate.VisibleIndex = 0;
            this.colBODate.Width = 65;
            // 
            // colBONumber
            // 
            this.colBONumber.Caption = "BO Number";
            this.colBONumber.ColumnEdit = this.rbtnBONumber;
            this.colBONumber.FieldName = "BONumber";
            this.colBONumber.Name = "colBONumber";
            this.colBONumber.OptionsColumn.AllowSize = false;
            this.colBONumber.OptionsColumn.FixedWidth = true;
            this.colBONumber.OptionsColumn.ReadOnly = true;
            this.colBONumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colBONumber.Visible = true;
            this.colBONumber.VisibleIndex = 1;
            this.colBONumber.Width = 88;
            // 
            // rbtnBONumber
            // 
            this.rbtnBONumber.AutoHeight = false;
            this.rbtnBONumber.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.rbtnBONumber.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.rbtnBONumber.Name = "rbtnBONumber";
            this.rbtnBONumber.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rbtnBONumber_ButtonClick);
            // 
            // colCustomerNumber
            // 
            this.colCustomerNumber.FieldName = "CustomerNumber";
            this.colCustomerNumber.Name = "colCustomerNumber";
            // 
            // colCustomerName
            // 
            this.colCustomerName.Caption = "Customer";
            this.colCustomerName.ColumnEdit = this.rbtnCust;
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.OptionsColumn.AllowSize = false;
            this.colCustomerName.OptionsColumn.FixedWidth = true;
            this.colCustomerName.OptionsColumn.ReadOnly = true;
            this.colCustomerName.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 2;
            this.colCustomerName.Width = 170;
            // 
            // rbtnCust
            // 
            this.rbtnCust.AutoHeight = false;
            this.rbtnCust.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.rbtnCust.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.rbtnCust.Name = "rbtnCust";
            this.rbtnCust.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rbtnCust_ButtonClick);
            // 
            // colPartNumber
            // 
            this.colPartNumber.Caption = "Itemcode";
            this.colPartNumber.ColumnEdit = this.rbtnItemCode;
            this.colPartNumber.FieldName = "PartNumber";
            this.colPartNumber.Name = "colPartNumber";
            this.colPartNumber.OptionsColumn.AllowSize = false;
            this.colPartNumber.OptionsColumn.FixedWidth = true;
            this.colPartNumber.OptionsColumn.ReadOnly = true;
            this.colPartNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colPartNumber.Visible = true;
            this.colPartNumber.VisibleIndex = 3;
            this.colPartNumber.Width = 120;
            // 
            // rbtnItemCode
            // 
            this.rbtnItemCode.AutoHeight = false;
            this.rbtnItemCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, true)});
            this.rbtnItemCode.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.rbtnItemCode.Name = "rbtnItemCode";
            this.rbtnItemCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rbtnItemCode_ButtonClick);
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.ReadOnly = true;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 4;
            this.colDescription.Width = 156;
            // 
            // colRequiredDate
            // 
            this.colRequiredDate.Caption = "Req Date";
            this.colRequiredDate.FieldName = "RequiredDate";
            this.colRequiredDate.Name = "colRequiredDate";
            this.colRequiredDate.OptionsColumn.AllowEdit = false;
            this.colRequiredDate.OptionsColumn.AllowMove = false;
            this.colRequiredDate.OptionsColumn.AllowSize = false;
            this.colRequiredDate.OptionsColumn.FixedWidth = true;
            this.colRequiredDate.OptionsColumn.ReadOnly = true;
            this.colRequiredDate.Visible = true;
            this.colRequiredDate.VisibleIndex = 5;
            this.colRequiredDate.Width = 65;
            // 
            // colOrderPlaced
            // 
            this.colOrderPlaced.Caption = "Placed";
            this.colOrderPlaced.FieldName = "OrderPlaced";
            this.colOrderPlaced.Name = "colOrderPlaced";
            this.colOrderPlaced.OptionsColumn.AllowEdit = false;
            this.colOrderPlaced.OptionsColumn.AllowSize = false;
            this.colOrderPlaced.OptionsColumn.FixedWidth = true;
            this.colOrderPlaced.OptionsColumn.ReadOnly = true;
            this.colOrderPlaced.Visible = true;
            this.colOrderPlaced.VisibleIndex = 6;
            this.colOrderPlaced.Width = 50;
            // 
            // colPONumber
            // 
            this.colPONumber.Caption = "PO Number";
            this.colPONumber.ColumnEdit = this.rbtnPONumber;
            this.colPONumber.FieldName = "PONumber";
            this.colPONumber.Name = "colPONumber";
            this.colPONumber.OptionsColumn.AllowSize = false;
            this.colPONumber.OptionsColumn.FixedWidth = true;
            this.colPONumber.OptionsColumn.ReadOnly = true;
            this.colPONumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colPONumber.Visible = true;
            this.colPONumber.VisibleIndex = 7;
            this.colPONumber.Width = 88;
            // 
            // rbtnPONumber
            // 
            this.rbtnPONumber.AutoHeight = false;
            this.rbtnPONumber.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "", null, null, true)});
            this.rbtnPONumber.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.rbtnPONumber.Name = "rbtnPONumber";
            this.rbtnPONumber.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rbtnPONumber_ButtonClick);
            // 
            // colOrdered
            // 
            this.colOrdered.Caption = "Ordered";
            this.colOrdered.FieldName = "Ordered";
            this.colOrdered.Name = "colOrdered";
            this.colOrdered.OptionsColumn.AllowEdit = false;
            this.colOrdered.OptionsColumn.AllowSize = false;
            this.colOrdered.OptionsColumn.FixedWidth = true;
            this.colOrdered.OptionsColumn.ReadOnly = true;
            this.colOrdered.Visible = true;
            this.colOrdered.VisibleIndex = 8;
            this.colOrdered.Width = 50;
            // 
            // colOrderPlacedDate
            // 
            this.colOrderPlacedDate.Caption = "Placed";
            this.colOrderPlacedDate.FieldName = "OrderPlacedDate";
            this.colOrderPlacedDate.Name = "colOrderPlacedDate";
            this.colOrderPlacedDate.OptionsColumn.AllowEdit = false;
            this.colOrderPlacedDate.OptionsColumn.AllowMove = false;
            this.colOrderPlacedDate.OptionsColumn.AllowSize = false;
            this.colOrderPlacedDate.OptionsColumn.FixedWidth = true;
            this.colOrderPlacedDate.OptionsColumn.ReadOnly = true;
            this.colOrderPlacedDate.Visible = true;
            this.colOrderPlacedDate.VisibleIndex = 9;
            this.colOrderPlacedDate.Width = 65;
            // 
            // colExpectedDate
            // 
            this.colExpectedDate.Caption = "Expected";
            this.colExpectedDate.FieldName = "ExpectedDate";
            this.colExpectedDate.Name = "colExpectedDate";
            this.colExpectedDate.OptionsColumn.AllowEdit = false;
            this.colExpectedDate.OptionsColumn.AllowSize = false;
            this.colExpectedDate.OptionsColumn.FixedWidth = true;
            this.colExpectedDate.OptionsColumn.ReadOnly = true;
            this.colExpectedDate.Visible = true;
            this.colExpectedDate.VisibleIndex = 10;
            this.colExpectedDate.Width = 65;
            // 
            // colGRVed
            // 
            this.colGRVed.Caption = "GRV";
            this.colGRVed.FieldName = "GRVed";
            this.colGRVed.Name = "colGRVed";
            this.colGRVed.OptionsColumn.AllowEdit = false;
            this.colGRVed.OptionsColumn.AllowSize = false;
            this.colGRVed.OptionsColumn.FixedWidth = true;
            this.colGRVed.OptionsColumn.ReadOnly = true;
            this.colGRVed.Visible = true;
            this.colGRVed.VisibleIndex = 13;
            this.colGRVed.Width = 50;
            // 
            // colGRVNumber
            // 
            this.colGRVNumber.Caption = "GRV Number";
            this.colGRVNumber.ColumnEdit = this.rbtnGRVNumber;
            this.colGRVNumber.FieldName = "GRVNumber";
            this.colGRVNumber.Name = "colGRVNumber";
            this.colGRVNumber.OptionsColumn.AllowMove = false;
            this.colGRVNumber.OptionsColumn.AllowSize = false;
            this.colGRVNumber.OptionsColumn.ReadOnly = true;
            this.colGRVNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colGRVNumber.Visible = true;
            this.colGRVNumber.VisibleIndex = 14;
            this.colGRVNumber.Width = 88;
            // 
            // rbtnGRVNumber
            // 
            this.rbtnGRVNumber.AutoHeight = false;
            this.rbtnGRVNumber.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rbtnGRVNumber.Name = "rbtnGRVNumber";
            this.rbtnGRVNumber.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rbtnGRVNumber_ButtonClick);
            // 
            // colGRVDate
            // 
            this.colGRVDate.Caption = "GRV";
            this.colGRVDate.FieldName = "GRVDate";
            this.colGRVDate.Name = "colGRVDate";
            this.colGRVDate.OptionsColumn.AllowEdit = false;
            this.colGRVDate.OptionsColumn.AllowSize = false;
            this.colGRVDate.OptionsColumn.FixedWidth = true;
            this.colGRVDate.OptionsColumn.ReadOnly = true;
            this.colGRVDate.Visible = true;
            this.colGRVDate.VisibleIndex = 15;
            this.colGRVDate.Width = 65;
            // 
            // colInvoiced
            // 
            this.colInvoiced.Caption = "Inv";
            this.colInvoiced.FieldName = "Invoiced";
            this.colInvoiced.Name = "colInvoiced";
            this.colInvoiced.OptionsColumn.AllowEdit = false;
            this.colInvoiced.OptionsColumn.AllowSize = false;
            this.colInvoiced.OptionsColumn.FixedWidth = true;
            this.colInvoiced.OptionsColumn.ReadOnly = true;
            this.colInvoiced.Visible = true;
            this.colInvoiced.VisibleIndex = 16;
            this.colInvoiced.Width = 50;
            // 
            // colInvoiceNumber
            // 
            this.colInvoiceNumber.Caption = "Inv Number";
            this.colInvoiceNumber.ColumnEdit = this.rbtnInvoiceNumber;
            this.colInvoiceNumber.FieldName = "InvoiceNumber";
            this.colInvoiceNumber.Name = "colInvoiceNumber";
            this.colInvoiceNumber.OptionsColumn.AllowSize = false;
            this.colInvoiceNumber.OptionsColumn.FixedWidth = true;
            this.colInvoiceNumber.OptionsColumn.ReadOnly = true;
            this.colInvoiceNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colInvoiceNumber.Visible = true;
            this.colInvoiceNumber.VisibleIndex = 17;
            this.colInvoiceNumber.Width = 88;
            // 
            // rbtnInvoiceNumber
            // 
            this.rbtnInvoiceNumber.AutoHeight = false;
            this.rbtnInvoiceNumber.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rbtnInvoiceNumber.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.rbtnInvoiceNumber.Name = "rbtnInvoiceNumber";
            this.rbtnInvoiceNumber.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rbtnInvoiceNumber_ButtonClick);
            // 
            // colRequiredQty
            // 
            this.colRequiredQty.Caption = "Req";
            this.colRequiredQty.FieldName = "RequiredQty";
            this.colRequiredQty.Name = "colRequiredQty";
            this.colRequiredQty.OptionsColumn.AllowEdit = false;
            this.colRequiredQty.OptionsColumn.AllowSize = false;
            this.colRequiredQty.OptionsColumn.FixedWidth = true;
            this.colRequiredQty.OptionsColumn.ReadOnly = true;
            this.colRequiredQty.Visible = true;
            this.colRequiredQty.VisibleIndex = 11;
            this.colRequiredQty.Width = 32;
            // 
            // colReceivedQty
            // 
            this.colReceivedQty.Caption = "Rec";
            this.colReceivedQty.FieldName = "ReceivedQty";
            this.colReceivedQty.Name = "colReceivedQty";
            this.colReceivedQty.OptionsColumn.AllowEdit = false;
            this.colReceivedQty.OptionsColumn.AllowSize = false;
            this.colReceivedQty.OptionsColumn.FixedWidth = true;
            this.colReceivedQty.OptionsColumn.ReadOnly = true;
            this.colReceivedQty.Visible = true;
            this.colReceivedQty.VisibleIndex = 12;
            this.colReceivedQty.Width = 32;
            // 
            // colCustDelivered
            // 
            this.colCustDelivered.Caption = "Del";
            this.colCustDelivered.FieldName = "CustDelivered";
            this.colCustDelivered.Name = "colCustDelivered";
            this.colCustDelivered.OptionsColumn.AllowEdit = false;
            this.colCustDelivered.OptionsColumn.AllowSize = false;
            this.colCustDelivered.OptionsColumn.FixedWidth = true;
            this.colCustDelivered.OptionsColumn.ReadOnly = true;
            this.colCustDelivered.Visible = true;
            this.colCustDelivered.VisibleIndex = 18;
            this.colCustDelivered.Width = 32;
            // 
            // colSupplierID
            // 
            this.colSupplierID.Caption = "Supp";
            this.colSupplierID.FieldName = "SupplierID";
            this.colSupplierID.Name = "colSupplierID";
            this.colSupplierID.OptionsColumn.AllowSize = false;
            this.colSupplierID.OptionsColumn.FixedWidth = true;
            this.colSupplierID.OptionsColumn.ReadOnly = true;
            this.colSupplierID.Visible = true;
            this.colSupplierID.VisibleIndex = 19;
            this.colSupplierID.Width = 60;
            // 
            // colNotAvailable
            // 
            this.colNotAvailable.Caption = "NA";
            this.colNotAvailable.FieldName = "NotAvailable";
            this.colNotAvailable.Name = "colNotAvailable";
            this.colNotAvailable.OptionsColumn.AllowEdit = false;
            this.colNotAvailable.OptionsColumn.AllowSize = false;
            this.colNotAvailable.OptionsColumn.FixedWidth = true;
            this.colNotAvailable.OptionsColumn.ReadOnly = true;
            this.colNotAvailable.Visible = true;
            this.colNotAvailable.VisibleIndex = 20;
            this.colNotAvailable.Width = 32;
            // 
            // colDeliverDate
            // 
            this.colDeliverDate.Caption = "Del Date";
            this.colDeliverDate.FieldName = "DeliverDate";
            this.colDeliverDate.Name = "colDeliverDate";
            this.colDeliverDate.OptionsColumn.AllowEdit = false;
            this.colDeliverDate.OptionsColumn.AllowSize = false;
            this.colDeliverDate.OptionsColumn.FixedWidth = true;
            this.colDeliverDate.OptionsColumn.ReadOnly = true;
            this.colDeliverDate.Visible = true;
            this.colDeliverDate.VisibleIndex = 21;
            this.colDeliverDate.Width = 65;
            // 
            // colOutstandingQty
            // 
            this.colOutstandingQty.Caption = "Outst";
            this.colOutstandingQty.FieldName = "OutstandingQty";
            this.colOutstandingQty.Name = "colOutstandingQty";
            this.colOutstandingQty.OptionsColumn.AllowEdit = false;
            this.colOutstandingQty.OptionsColumn.AllowSize = false;
            this.colOutstandingQty.OptionsColumn.FixedWidth = true;
            this.colOutstandingQty.OptionsColumn.ReadOnly = true;
            this.colOutstandingQty.Visible = true;
            this.colOutstandingQty.VisibleIndex = 22;
            this.colOutstandingQty.Width = 35;
            // 
            // colInventoryGroup
            // 
            this.colInventoryGroup.FieldName = "InventoryGroup";
            this.colInventoryGroup.Name = "colInventoryGroup";
            // 
            // colInventoryType
            // 
            this.colInventoryType.FieldName = "InventoryType";
            this.colInventoryType.Name = "colInventoryType";
            // 
            // colInventoryCategory
            // 
            this.colInventoryCategory.FieldName = "InventoryCategory";
            this.colInventoryCategory.Name = "colInventoryCategory";
            // 
            // colInvoiceQty
            // 
            this.colInvoiceQty.Caption = "Inv";
            this.colInvoiceQty.FieldName = "InvoiceQty";
            this.colInvoiceQty.Name = "colInvoiceQty";
            this.colInvoiceQty.OptionsColumn.AllowEdit = false;
            this.colInvoiceQty.OptionsColumn.AllowFocus = false;
            this.colInvoiceQty.OptionsColumn.AllowMove = false;
            this.colInvoiceQty.OptionsColumn.AllowSize = false;
            this.colInvoiceQty.OptionsColumn.FixedWidth = true;
            this.colInvoiceQty.OptionsColumn.ReadOnly = true;
            this.colInvoiceQty.Visible = true;
            this.colInvoiceQty.VisibleIndex = 23;
            this.colInvoiceQty.Width = 25;
            // 
            // colOrderUser
            // 
            this.colOrderUser.Caption = "User";
            this.colOrderUser.FieldName = "OrderUser";
            this.colOrderUser.Name = "colOrderUser";
            this.colOrderUser.OptionsColumn.AllowEdit = false;
            this.colOrderUser.OptionsColumn.AllowSize = false;
            this.colOrderUser.OptionsColumn.FixedWidth = true;
            this.colOrderUser.OptionsColumn.ReadOnly = true;
            this.colOrderUser.Visible = true;
            this.colOrderUser.VisibleIndex = 24;
            this.colOrderUser.Width = 50;
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(1, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 23);
            this.btnClose.TabIndex = 30;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // bgwLoadBO
            // 
            this.bgwLoadBO.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadBO_DoWork);
            this.bgwLoadBO.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadBO_RunWorkerCompleted);
            // 
            // frmBOFiltercs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 480);
            this.ControlBox = false;
            this.Controls.Add(this.splitContainerControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmBOFiltercs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Back Order Filters";
            this.Load += new System.EventHandler(this.frmBOFiltercs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scDTP)).EndInit();
            this.scDTP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgBOMain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkByDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDatePick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
            this.splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlOther)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgByFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scDGTBMain)).EndInit();
            this.scDGTBMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlDGTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdBO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBOFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnBONumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnCust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnItemCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnPONumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnGRVNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnInvoiceNumber)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SplitContainerControl scDTP;
        private DevExpress.XtraEditors.PanelControl pnlDatePick;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        private DevExpress.XtraEditors.SplitContainerControl scDGTBMain;
        private DevExpress.XtraEditors.PanelControl pnlDGTB;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraEditors.RadioGroup rgBOMain;
        private DevExpress.XtraEditors.CheckEdit chkByDate;
        private DevExpress.XtraEditors.RadioGroup rgByFilter;
        private DevExpress.XtraEditors.PanelControl pnlOther;
        private System.ComponentModel.BackgroundWorker bgwLoadBO;
        private DevExpress.XtraGrid.GridControl gdBO;
        private System.Windows.Forms.BindingSource bsBOFilter;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBO;
        private DevExpress.XtraGrid.Columns.GridColumn colBODate;
        private DevExpress.XtraGrid.Columns.GridColumn colBONumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colPartNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colRequiredQty;
        private DevExpress.XtraGrid.Columns.GridColumn colPONumber;
        private DevExpress.XtraGrid.Columns.GridColumn colReceivedQty;
        private DevExpress.XtraGrid.Columns.GridColumn colGRVNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiced;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCustDelivered;
        private DevExpress.XtraGrid.Columns.GridColumn colOrdered;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierID;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderPlaced;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderPlacedDate;
        private DevExpress.XtraGrid.Columns.GridColumn colNotAvailable;
        private DevExpress.XtraGrid.Columns.GridColumn colGRVed;
        private DevExpress.XtraGrid.Columns.GridColumn colExpectedDate;
        private DevExpress.XtraGrid.Columns.GridColumn colGRVDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDeliverDate;
        private DevExpress.XtraGrid.Columns.GridColumn colOutstandingQty;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryGroup;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryType;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderUser;
        private DevExpress.XtraGrid.Columns.GridColumn colRequiredDate;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceQty;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rbtnCust;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rbtnBONumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rbtnItemCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rbtnPONumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rbtnGRVNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rbtnInvoiceNumber;
        private DevExpress.XtraWaitForm.ProgressPanel pgpProcessSalesByStoc;
    }
}
