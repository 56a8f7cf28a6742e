namespace MiraLin.UserControls.Filters
{
    partial class ctrlFilterCCV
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlFilterCCV));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression3 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.bgwProcess = new System.ComponentModel.BackgroundWorker();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnProcessGRV = new DevExpress.XtraEditors.SimpleButton();
            this.chkALL = new DevExpress.XtraEditors.CheckEdit();
            this.sluSuppliers = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.bsSupplierList = new System.Windows.Forms.BindingSource();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSupplierNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSupplierName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.chkByDate = new DevExpress.XtraEditors.CheckEdit();
            this.pnlDTP = new DevExpress.XtraEditors.PanelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bsCCVFilterItem = new System.Windows.Forms.BindingSource();
            this.gvCCVFilter = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCCVNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnViewCCV = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCCVDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInclusive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClosed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCancelled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProcessed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCCVType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pgpProcess = new DevExpress.XtraWaitForm.ProgressPanel();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkALL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sluSuppliers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSupplierList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkByDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCCVFilterItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCCVFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnViewCCV)).BeginInit();
            this.SuspendLayout();
            // 
            // bgwProcess
            // 
            this.bgwProcess.WorkerReportsProgress = true;
            this.bgwProcess.WorkerSupportsCancellation = true;
            this.bgwProcess.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwProcess_DoWork);
            this.bgwProcess.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwProcess_RunWorkerCompleted);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnProcessGRV);
            this.panelControl2.Controls.Add(this.chkALL);
            this.panelControl2.Controls.Add(this.sluSuppliers);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.chkByDate);
            this.panelControl2.Controls.Add(this.pnlDTP);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(909, 28);
            this.panelControl2.TabIndex = 3;
            // 
            // btnProcessGRV
            // 
            this.btnProcessGRV.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnProcessGRV.Image = ((System.Drawing.Image)(resources.GetObject("btnProcessGRV.Image")));
            this.btnProcessGRV.Location = new System.Drawing.Point(812, 2);
            this.btnProcessGRV.Name = "btnProcessGRV";
            this.btnProcessGRV.Size = new System.Drawing.Size(95, 24);
            this.btnProcessGRV.TabIndex = 54;
            this.btnProcessGRV.Text = "Get Data";
            this.btnProcessGRV.Click += new System.EventHandler(this.btnProcessGRV_Click);
            // 
            // chkALL
            // 
            this.chkALL.EditValue = true;
            this.chkALL.Location = new System.Drawing.Point(600, 4);
            this.chkALL.Name = "chkALL";
            this.chkALL.Properties.Caption = "All";
            this.chkALL.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.chkALL.Size = new System.Drawing.Size(46, 19);
            this.chkALL.TabIndex = 52;
            this.chkALL.CheckedChanged += new System.EventHandler(this.chkALL_CheckedChanged);
            // 
            // sluSuppliers
            // 
            this.sluSuppliers.EditValue = "ALL";
            this.sluSuppliers.Location = new System.Drawing.Point(404, 4);
            this.sluSuppliers.Name = "sluSuppliers";
            this.sluSuppliers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sluSuppliers.Properties.DataSource = this.bsSupplierList;
            this.sluSuppliers.Properties.DisplayMember = "SupplierName";
            this.sluSuppliers.Properties.ValueMember = "SupplierNumber";
            this.sluSuppliers.Properties.View = this.searchLookUpEdit1View;
            this.sluSuppliers.Size = new System.Drawing.Size(190, 20);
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
            this.labelControl2.Location = new System.Drawing.Point(340, 7);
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
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnPrint);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 384);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(909, 30);
            this.panelControl1.TabIndex = 4;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsCCVFilterItem;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl1.Location = new System.Drawing.Point(0, 28);
            this.gridControl1.MainView = this.gvCCVFilter;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnViewCCV});
            this.gridControl1.Size = new System.Drawing.Size(909, 356);
            this.gridControl1.TabIndex = 5;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCCVFilter});
            // 
            // bsCCVFilterItem
            // 
            this.bsCCVFilterItem.DataSource = typeof(Inventories.CCVFilterItem);
            // 
            // gvCCVFilter
            // 
            this.gvCCVFilter.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCCVNumber,
            this.gridColumn1,
            this.gridColumn2,
            this.colUser,
            this.colCCVDate,
            this.colInclusive,
            this.colClosed,
            this.colCancelled,
            this.colProcessed,
            this.colCCVType});
            gridFormatRule1.ApplyToRow = true;
            gridFormatRule1.Name = "Completed";
            formatConditionRuleExpression1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            formatConditionRuleExpression1.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression1.Expression = "[Closed] = True And [Processed] = True";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.ApplyToRow = true;
            gridFormatRule2.Name = "NotProcessed";
            formatConditionRuleExpression2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            formatConditionRuleExpression2.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression2.Expression = "[Closed] = True And [Processed] = False";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            gridFormatRule3.ApplyToRow = true;
            gridFormatRule3.Name = "Cancelled";
            formatConditionRuleExpression3.Appearance.BackColor = System.Drawing.Color.LightSkyBlue;
            formatConditionRuleExpression3.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression3.Expression = "[Cancelled] = True";
            gridFormatRule3.Rule = formatConditionRuleExpression3;
            this.gvCCVFilter.FormatRules.Add(gridFormatRule1);
            this.gvCCVFilter.FormatRules.Add(gridFormatRule2);
            this.gvCCVFilter.FormatRules.Add(gridFormatRule3);
            this.gvCCVFilter.GridControl = this.gridControl1;
            this.gvCCVFilter.Name = "gvCCVFilter";
            this.gvCCVFilter.OptionsView.ShowFooter = true;
            this.gvCCVFilter.OptionsView.ShowGroupPanel = false;
            this.gvCCVFilter.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvCCVFilter_RowClick);
            this.gvCCVFilter.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvCCVFilter_RowCellClick);
            this.gvCCVFilter.EndSorting += new System.EventHandler(this.gvCCVFilter_EndSorting);
            this.gvCCVFilter.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvCCVFilter_FocusedRowChanged);
            // 
            // colCCVNumber
            // 
            this.colCCVNumber.Caption = "CCV #";
            this.colCCVNumber.ColumnEdit = this.bbtnViewCCV;
            this.colCCVNumber.FieldName = "CCVNumber";
            this.colCCVNumber.Name = "colCCVNumber";
            this.colCCVNumber.OptionsColumn.AllowSize = false;
            this.colCCVNumber.OptionsColumn.FixedWidth = true;
            this.colCCVNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colCCVNumber.Visible = true;
            this.colCCVNumber.VisibleIndex = 1;
            this.colCCVNumber.Width = 120;
            // 
            // bbtnViewCCV
            // 
            this.bbtnViewCCV.AutoHeight = false;
            this.bbtnViewCCV.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bbtnViewCCV.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bbtnViewCCV.Name = "bbtnViewCCV";
            this.bbtnViewCCV.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnViewCCV_ButtonClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.FieldName = "SupplierNumber";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.FieldName = "SupplierName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 199;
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
            this.colUser.VisibleIndex = 4;
            this.colUser.Width = 90;
            // 
            // colCCVDate
            // 
            this.colCCVDate.Caption = "CCV Date";
            this.colCCVDate.DisplayFormat.FormatString = "d";
            this.colCCVDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCCVDate.FieldName = "CCVDate";
            this.colCCVDate.Name = "colCCVDate";
            this.colCCVDate.OptionsColumn.AllowEdit = false;
            this.colCCVDate.OptionsColumn.AllowFocus = false;
            this.colCCVDate.OptionsColumn.AllowSize = false;
            this.colCCVDate.OptionsColumn.FixedWidth = true;
            this.colCCVDate.OptionsColumn.ReadOnly = true;
            this.colCCVDate.Visible = true;
            this.colCCVDate.VisibleIndex = 0;
            this.colCCVDate.Width = 80;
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
            this.colInclusive.VisibleIndex = 3;
            this.colInclusive.Width = 80;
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
            this.colClosed.VisibleIndex = 5;
            this.colClosed.Width = 60;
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
            this.colCancelled.VisibleIndex = 7;
            this.colCancelled.Width = 60;
            // 
            // colProcessed
            // 
            this.colProcessed.Caption = "Proc";
            this.colProcessed.FieldName = "Processed";
            this.colProcessed.Name = "colProcessed";
            this.colProcessed.OptionsColumn.AllowEdit = false;
            this.colProcessed.OptionsColumn.AllowFocus = false;
            this.colProcessed.OptionsColumn.AllowSize = false;
            this.colProcessed.OptionsColumn.FixedWidth = true;
            this.colProcessed.OptionsColumn.ReadOnly = true;
            this.colProcessed.Visible = true;
            this.colProcessed.VisibleIndex = 6;
            this.colProcessed.Width = 60;
            // 
            // colCCVType
            // 
            this.colCCVType.Caption = "Type";
            this.colCCVType.FieldName = "CCVType";
            this.colCCVType.Name = "colCCVType";
            this.colCCVType.OptionsColumn.AllowEdit = false;
            this.colCCVType.OptionsColumn.AllowFocus = false;
            this.colCCVType.OptionsColumn.AllowSize = false;
            this.colCCVType.OptionsColumn.FixedWidth = true;
            this.colCCVType.OptionsColumn.ReadOnly = true;
            this.colCCVType.Visible = true;
            this.colCCVType.VisibleIndex = 8;
            this.colCCVType.Width = 80;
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
            this.pgpProcess.Location = new System.Drawing.Point(0, 28);
            this.pgpProcess.Name = "pgpProcess";
            this.pgpProcess.Size = new System.Drawing.Size(909, 59);
            this.pgpProcess.TabIndex = 45;
            this.pgpProcess.Text = "progressPanel2";
            this.pgpProcess.Visible = false;
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(818, 2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(89, 26);
            this.btnPrint.TabIndex = 31;
            this.btnPrint.Text = "Print";
            this.btnPrint.Visible = false;
            // 
            // ctrlFilterCCV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pgpProcess);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelControl2);
            this.Name = "ctrlFilterCCV";
            this.Size = new System.Drawing.Size(909, 414);
            this.Load += new System.EventHandler(this.ctrlFilterCCV_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkALL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sluSuppliers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSupplierList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkByDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCCVFilterItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCCVFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnViewCCV)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bsSupplierList;
        private System.ComponentModel.BackgroundWorker bgwProcess;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnProcessGRV;
        private DevExpress.XtraEditors.CheckEdit chkALL;
        private DevExpress.XtraEditors.SearchLookUpEdit sluSuppliers;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit chkByDate;
        private DevExpress.XtraEditors.PanelControl pnlDTP;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource bsCCVFilterItem;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCCVFilter;
        private DevExpress.XtraGrid.Columns.GridColumn colCCVNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnViewCCV;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn colUser;
        private DevExpress.XtraGrid.Columns.GridColumn colCCVDate;
        private DevExpress.XtraGrid.Columns.GridColumn colInclusive;
        private DevExpress.XtraGrid.Columns.GridColumn colClosed;
        private DevExpress.XtraGrid.Columns.GridColumn colCancelled;
        private DevExpress.XtraGrid.Columns.GridColumn colProcessed;
        private DevExpress.XtraGrid.Columns.GridColumn colCCVType;
        private DevExpress.XtraWaitForm.ProgressPanel pgpProcess;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
    }
}
