namespace MiraLin.UserControls.Filters
{
    partial class crtlFilterPO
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(crtlFilterPO));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression3 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.rgOptions = new DevExpress.XtraEditors.RadioGroup();
            this.chkByDate = new DevExpress.XtraEditors.CheckEdit();
            this.pnlDTP = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bsOrderHeader = new System.Windows.Forms.BindingSource(this.components);
            this.gvPOFilter = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOrderNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnViewPO = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colSupplierNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSupplierName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInclusive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGRV = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClosed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEDDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCancelled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompleted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStockList = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bgwProcess = new System.ComponentModel.BackgroundWorker();
            this.pgpProcess = new DevExpress.XtraWaitForm.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkByDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrderHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPOFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnViewPO)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnPrint);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 376);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1046, 30);
            this.panelControl1.TabIndex = 0;
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(955, 2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(89, 26);
            this.btnPrint.TabIndex = 31;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.rgOptions);
            this.panelControl2.Controls.Add(this.chkByDate);
            this.panelControl2.Controls.Add(this.pnlDTP);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1046, 26);
            this.panelControl2.TabIndex = 1;
            // 
            // rgOptions
            // 
            this.rgOptions.Location = new System.Drawing.Point(344, 2);
            this.rgOptions.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rgOptions.Name = "rgOptions";
            this.rgOptions.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgOptions.Properties.Appearance.Options.UseBackColor = true;
            this.rgOptions.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgOptions.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Closed"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "GRV"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Completed"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Cancelled")});
            this.rgOptions.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.rgOptions.Size = new System.Drawing.Size(407, 21);
            this.rgOptions.TabIndex = 50;
            this.rgOptions.SelectedIndexChanged += new System.EventHandler(this.rgOptions_SelectedIndexChanged);
            // 
            // chkByDate
            // 
            this.chkByDate.EditValue = true;
            this.chkByDate.Location = new System.Drawing.Point(278, 5);
            this.chkByDate.Name = "chkByDate";
            this.chkByDate.Properties.Caption = "By Date";
            this.chkByDate.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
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
            this.pnlDTP.Size = new System.Drawing.Size(271, 22);
            this.pnlDTP.TabIndex = 48;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsOrderHeader;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl1.Location = new System.Drawing.Point(0, 26);
            this.gridControl1.MainView = this.gvPOFilter;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnViewPO});
            this.gridControl1.Size = new System.Drawing.Size(1046, 350);
            this.gridControl1.TabIndex = 2;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPOFilter});
            // 
            // bsOrderHeader
            // 
            this.bsOrderHeader.DataSource = typeof(Inventories.POFilterItem);
            // 
            // gvPOFilter
            // 
            this.gvPOFilter.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOrderNumber,
            this.colSupplierNumber,
            this.colSupplierName,
            this.colUser,
            this.colOrderDate,
            this.colInclusive,
            this.colGRV,
            this.colClosed,
            this.colEDDate,
            this.colCancelled,
            this.colCompleted,
            this.colStockList});
            gridFormatRule1.ApplyToRow = true;
            gridFormatRule1.Name = "Completed";
            formatConditionRuleExpression1.Appearance.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            formatConditionRuleExpression1.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression1.Expression = "[GRV] = True And [Completed] = True";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.ApplyToRow = true;
            gridFormatRule2.Name = "Outstanding";
            formatConditionRuleExpression2.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            formatConditionRuleExpression2.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression2.Expression = "[Completed] = False";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            gridFormatRule3.ApplyToRow = true;
            gridFormatRule3.Name = "Cancelled";
            formatConditionRuleExpression3.Appearance.BackColor = System.Drawing.Color.LightSkyBlue;
            formatConditionRuleExpression3.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression3.Expression = "[Cancelled] = True";
            gridFormatRule3.Rule = formatConditionRuleExpression3;
            this.gvPOFilter.FormatRules.Add(gridFormatRule1);
            this.gvPOFilter.FormatRules.Add(gridFormatRule2);
            this.gvPOFilter.FormatRules.Add(gridFormatRule3);
            this.gvPOFilter.GridControl = this.gridControl1;
            this.gvPOFilter.Name = "gvPOFilter";
            this.gvPOFilter.OptionsView.ShowFooter = true;
            this.gvPOFilter.OptionsView.ShowGroupPanel = false;
            this.gvPOFilter.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvPOFilter_RowCellClick);
            this.gvPOFilter.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvPOFilter_FocusedRowChanged);
            // 
            // colOrderNumber
            // 
            this.colOrderNumber.Caption = "Order #";
            this.colOrderNumber.ColumnEdit = this.bbtnViewPO;
            this.colOrderNumber.FieldName = "OrderNumber";
            this.colOrderNumber.Name = "colOrderNumber";
            this.colOrderNumber.OptionsColumn.AllowSize = false;
            this.colOrderNumber.OptionsColumn.FixedWidth = true;
            this.colOrderNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colOrderNumber.Visible = true;
            this.colOrderNumber.VisibleIndex = 0;
            this.colOrderNumber.Width = 120;
            // 
            // bbtnViewPO
            // 
            this.bbtnViewPO.AutoHeight = false;
            this.bbtnViewPO.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bbtnViewPO.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bbtnViewPO.Name = "bbtnViewPO";
            this.bbtnViewPO.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnViewPO_ButtonClick);
            // 
            // colSupplierNumber
            // 
            this.colSupplierNumber.FieldName = "SupplierNumber";
            this.colSupplierNumber.Name = "colSupplierNumber";
            // 
            // colSupplierName
            // 
            this.colSupplierName.FieldName = "SupplierName";
            this.colSupplierName.Name = "colSupplierName";
            this.colSupplierName.Visible = true;
            this.colSupplierName.VisibleIndex = 1;
            this.colSupplierName.Width = 199;
            // 
            // colUser
            // 
            this.colUser.FieldName = "User";
            this.colUser.Name = "colUser";
            this.colUser.OptionsColumn.AllowEdit = false;
            this.colUser.OptionsColumn.AllowFocus = false;
            this.colUser.OptionsColumn.AllowSize = false;
            this.colUser.OptionsColumn.FixedWidth = true;
            this.colUser.OptionsColumn.ReadOnly = true;
            this.colUser.Visible = true;
            this.colUser.VisibleIndex = 5;
            this.colUser.Width = 90;
            // 
            // colOrderDate
            // 
            this.colOrderDate.DisplayFormat.FormatString = "d";
            this.colOrderDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colOrderDate.FieldName = "OrderDate";
            this.colOrderDate.Name = "colOrderDate";
            this.colOrderDate.OptionsColumn.AllowEdit = false;
            this.colOrderDate.OptionsColumn.AllowFocus = false;
            this.colOrderDate.OptionsColumn.AllowSize = false;
            this.colOrderDate.OptionsColumn.FixedWidth = true;
            this.colOrderDate.OptionsColumn.ReadOnly = true;
            this.colOrderDate.Visible = true;
            this.colOrderDate.VisibleIndex = 2;
            this.colOrderDate.Width = 80;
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
            this.colInclusive.VisibleIndex = 4;
            this.colInclusive.Width = 80;
            // 
            // colGRV
            // 
            this.colGRV.FieldName = "GRV";
            this.colGRV.Name = "colGRV";
            this.colGRV.OptionsColumn.AllowEdit = false;
            this.colGRV.OptionsColumn.AllowFocus = false;
            this.colGRV.OptionsColumn.AllowSize = false;
            this.colGRV.OptionsColumn.FixedWidth = true;
            this.colGRV.OptionsColumn.ReadOnly = true;
            this.colGRV.Visible = true;
            this.colGRV.VisibleIndex = 8;
            this.colGRV.Width = 40;
            // 
            // colClosed
            // 
            this.colClosed.FieldName = "Closed";
            this.colClosed.Name = "colClosed";
            this.colClosed.OptionsColumn.AllowEdit = false;
            this.colClosed.OptionsColumn.AllowFocus = false;
            this.colClosed.OptionsColumn.AllowSize = false;
            this.colClosed.OptionsColumn.FixedWidth = true;
            this.colClosed.OptionsColumn.ReadOnly = true;
            this.colClosed.Visible = true;
            this.colClosed.VisibleIndex = 6;
            this.colClosed.Width = 60;
            // 
            // colEDDate
            // 
            this.colEDDate.DisplayFormat.FormatString = "d";
            this.colEDDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colEDDate.FieldName = "EDDate";
            this.colEDDate.Name = "colEDDate";
            this.colEDDate.OptionsColumn.AllowEdit = false;
            this.colEDDate.OptionsColumn.AllowFocus = false;
            this.colEDDate.OptionsColumn.AllowSize = false;
            this.colEDDate.OptionsColumn.FixedWidth = true;
            this.colEDDate.OptionsColumn.ReadOnly = true;
            this.colEDDate.Visible = true;
            this.colEDDate.VisibleIndex = 3;
            this.colEDDate.Width = 80;
            // 
            // colCancelled
            // 
            this.colCancelled.Caption = "Cancl";
            this.colCancelled.FieldName = "Cancelled";
            this.colCancelled.Name = "colCancelled";
            this.colCancelled.OptionsColumn.AllowEdit = false;
            this.colCancelled.OptionsColumn.AllowFocus = false;
            this.colCancelled.OptionsColumn.AllowSize = false;
            this.colCancelled.OptionsColumn.FixedWidth = true;
            this.colCancelled.OptionsColumn.ReadOnly = true;
            this.colCancelled.Visible = true;
            this.colCancelled.VisibleIndex = 9;
            this.colCancelled.Width = 60;
            // 
            // colCompleted
            // 
            this.colCompleted.Caption = "Compl";
            this.colCompleted.FieldName = "Completed";
            this.colCompleted.Name = "colCompleted";
            this.colCompleted.OptionsColumn.AllowEdit = false;
            this.colCompleted.OptionsColumn.AllowFocus = false;
            this.colCompleted.OptionsColumn.AllowSize = false;
            this.colCompleted.OptionsColumn.FixedWidth = true;
            this.colCompleted.OptionsColumn.ReadOnly = true;
            this.colCompleted.Visible = true;
            this.colCompleted.VisibleIndex = 7;
            this.colCompleted.Width = 60;
            // 
            // colStockList
            // 
            this.colStockList.Caption = "IBT #";
            this.colStockList.FieldName = "StockList";
            this.colStockList.Name = "colStockList";
            this.colStockList.OptionsColumn.AllowEdit = false;
            this.colStockList.OptionsColumn.AllowFocus = false;
            this.colStockList.OptionsColumn.AllowSize = false;
            this.colStockList.OptionsColumn.FixedWidth = true;
            this.colStockList.OptionsColumn.ReadOnly = true;
            this.colStockList.Visible = true;
            this.colStockList.VisibleIndex = 10;
            this.colStockList.Width = 80;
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
            this.pgpProcess.Location = new System.Drawing.Point(0, 26);
            this.pgpProcess.Name = "pgpProcess";
            this.pgpProcess.Size = new System.Drawing.Size(1046, 59);
            this.pgpProcess.TabIndex = 44;
            this.pgpProcess.Text = "progressPanel2";
            this.pgpProcess.Visible = false;
            // 
            // crtlFilterPO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pgpProcess);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "crtlFilterPO";
            this.Size = new System.Drawing.Size(1046, 406);
            this.Load += new System.EventHandler(this.crtlFilterPO_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkByDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrderHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPOFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnViewPO)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPOFilter;
        private System.Windows.Forms.BindingSource bsOrderHeader;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierName;
        private DevExpress.XtraGrid.Columns.GridColumn colUser;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderDate;
        private DevExpress.XtraGrid.Columns.GridColumn colInclusive;
        private DevExpress.XtraGrid.Columns.GridColumn colGRV;
        private DevExpress.XtraGrid.Columns.GridColumn colClosed;
        private DevExpress.XtraGrid.Columns.GridColumn colEDDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCancelled;
        private DevExpress.XtraGrid.Columns.GridColumn colCompleted;
        private DevExpress.XtraGrid.Columns.GridColumn colStockList;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnViewPO;
        private DevExpress.XtraEditors.CheckEdit chkByDate;
        private DevExpress.XtraEditors.PanelControl pnlDTP;
        private DevExpress.XtraEditors.RadioGroup rgOptions;
        private System.ComponentModel.BackgroundWorker bgwProcess;
        private DevExpress.XtraWaitForm.ProgressPanel pgpProcess;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
    }
}
