namespace MiraLin
{
    partial class frmAnalizeConsignment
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnalizeConsignment));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.colExpectedConsOHQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.pgpProcessSalesByStoc = new DevExpress.XtraWaitForm.ProgressPanel();
            this.btnAnalize = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl38 = new DevExpress.XtraEditors.LabelControl();
            this.txtConsBalance = new DevExpress.XtraEditors.TextEdit();
            this.labelControl37 = new DevExpress.XtraEditors.LabelControl();
            this.txtConsCurrentValue = new DevExpress.XtraEditors.TextEdit();
            this.labelControl43 = new DevExpress.XtraEditors.LabelControl();
            this.txtConsTotalReturned = new DevExpress.XtraEditors.TextEdit();
            this.labelControl44 = new DevExpress.XtraEditors.LabelControl();
            this.txtConsTotalTransfered = new DevExpress.XtraEditors.TextEdit();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.txtConsTotalInvoiced = new DevExpress.XtraEditors.TextEdit();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.txtConsTotalReceived = new DevExpress.XtraEditors.TextEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bsConsignmentStockAnalize = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConsGRVQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConsInvQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConsCreditQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOwnOHQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConsOHQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVarCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bgwCons = new System.ComponentModel.BackgroundWorker();
            this.bgwLists = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsBalance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsCurrentValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsTotalReturned.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsTotalTransfered.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsTotalInvoiced.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsTotalReceived.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsConsignmentStockAnalize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // colExpectedConsOHQty
            // 
            this.colExpectedConsOHQty.FieldName = "ExpectedConsOHQty";
            this.colExpectedConsOHQty.Name = "colExpectedConsOHQty";
            this.colExpectedConsOHQty.Visible = true;
            this.colExpectedConsOHQty.VisibleIndex = 7;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnPrint);
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 526);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1018, 27);
            this.panelControl1.TabIndex = 11;
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(954, 2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(62, 23);
            this.btnPrint.TabIndex = 11;
            this.btnPrint.Text = "Print";
            this.btnPrint.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(2, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.pgpProcessSalesByStoc);
            this.panelControl2.Controls.Add(this.btnAnalize);
            this.panelControl2.Controls.Add(this.labelControl38);
            this.panelControl2.Controls.Add(this.txtConsBalance);
            this.panelControl2.Controls.Add(this.labelControl37);
            this.panelControl2.Controls.Add(this.txtConsCurrentValue);
            this.panelControl2.Controls.Add(this.labelControl43);
            this.panelControl2.Controls.Add(this.txtConsTotalReturned);
            this.panelControl2.Controls.Add(this.labelControl44);
            this.panelControl2.Controls.Add(this.txtConsTotalTransfered);
            this.panelControl2.Controls.Add(this.labelControl33);
            this.panelControl2.Controls.Add(this.txtConsTotalInvoiced);
            this.panelControl2.Controls.Add(this.labelControl36);
            this.panelControl2.Controls.Add(this.txtConsTotalReceived);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1018, 63);
            this.panelControl2.TabIndex = 12;
            // 
            // pgpProcessSalesByStoc
            // 
            this.pgpProcessSalesByStoc.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessSalesByStoc.Appearance.Options.UseBackColor = true;
            this.pgpProcessSalesByStoc.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pgpProcessSalesByStoc.AppearanceCaption.Options.UseFont = true;
            this.pgpProcessSalesByStoc.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.pgpProcessSalesByStoc.AppearanceDescription.Options.UseFont = true;
            this.pgpProcessSalesByStoc.Description = "Processing Stock ...";
            this.pgpProcessSalesByStoc.Dock = System.Windows.Forms.DockStyle.Right;
            this.pgpProcessSalesByStoc.Location = new System.Drawing.Point(846, 2);
            this.pgpProcessSalesByStoc.Name = "pgpProcessSalesByStoc";
            this.pgpProcessSalesByStoc.Size = new System.Drawing.Size(170, 59);
            this.pgpProcessSalesByStoc.TabIndex = 39;
            this.pgpProcessSalesByStoc.Text = "progressPanel2";
            this.pgpProcessSalesByStoc.Visible = false;
            // 
            // btnAnalize
            // 
            this.btnAnalize.Image = ((System.Drawing.Image)(resources.GetObject("btnAnalize.Image")));
            this.btnAnalize.Location = new System.Drawing.Point(621, 31);
            this.btnAnalize.Name = "btnAnalize";
            this.btnAnalize.Size = new System.Drawing.Size(75, 24);
            this.btnAnalize.TabIndex = 38;
            this.btnAnalize.Text = "Analize";
            this.btnAnalize.Click += new System.EventHandler(this.btnAnalize_Click);
            // 
            // labelControl38
            // 
            this.labelControl38.Location = new System.Drawing.Point(225, 35);
            this.labelControl38.Name = "labelControl38";
            this.labelControl38.Size = new System.Drawing.Size(41, 13);
            this.labelControl38.TabIndex = 37;
            this.labelControl38.Text = "Variance";
            // 
            // txtConsBalance
            // 
            this.txtConsBalance.Location = new System.Drawing.Point(273, 32);
            this.txtConsBalance.Name = "txtConsBalance";
            this.txtConsBalance.Properties.Appearance.Options.UseTextOptions = true;
            this.txtConsBalance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtConsBalance.Size = new System.Drawing.Size(100, 20);
            this.txtConsBalance.TabIndex = 36;
            // 
            // labelControl37
            // 
            this.labelControl37.Location = new System.Drawing.Point(13, 34);
            this.labelControl37.Name = "labelControl37";
            this.labelControl37.Size = new System.Drawing.Size(66, 13);
            this.labelControl37.TabIndex = 35;
            this.labelControl37.Text = "Current Value";
            // 
            // txtConsCurrentValue
            // 
            this.txtConsCurrentValue.Location = new System.Drawing.Point(86, 31);
            this.txtConsCurrentValue.Name = "txtConsCurrentValue";
            this.txtConsCurrentValue.Properties.Appearance.Options.UseTextOptions = true;
            this.txtConsCurrentValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtConsCurrentValue.Size = new System.Drawing.Size(100, 20);
            this.txtConsCurrentValue.TabIndex = 34;
            // 
            // labelControl43
            // 
            this.labelControl43.Location = new System.Drawing.Point(543, 9);
            this.labelControl43.Name = "labelControl43";
            this.labelControl43.Size = new System.Drawing.Size(72, 13);
            this.labelControl43.TabIndex = 33;
            this.labelControl43.Text = "Total Returned";
            // 
            // txtConsTotalReturned
            // 
            this.txtConsTotalReturned.Location = new System.Drawing.Point(621, 5);
            this.txtConsTotalReturned.Name = "txtConsTotalReturned";
            this.txtConsTotalReturned.Properties.Appearance.Options.UseTextOptions = true;
            this.txtConsTotalReturned.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtConsTotalReturned.Size = new System.Drawing.Size(100, 20);
            this.txtConsTotalReturned.TabIndex = 32;
            // 
            // labelControl44
            // 
            this.labelControl44.Location = new System.Drawing.Point(385, 8);
            this.labelControl44.Name = "labelControl44";
            this.labelControl44.Size = new System.Drawing.Size(43, 13);
            this.labelControl44.TabIndex = 31;
            this.labelControl44.Text = "Total IBT";
            // 
            // txtConsTotalTransfered
            // 
            this.txtConsTotalTransfered.Location = new System.Drawing.Point(435, 6);
            this.txtConsTotalTransfered.Name = "txtConsTotalTransfered";
            this.txtConsTotalTransfered.Properties.Appearance.Options.UseTextOptions = true;
            this.txtConsTotalTransfered.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtConsTotalTransfered.Size = new System.Drawing.Size(100, 20);
            this.txtConsTotalTransfered.TabIndex = 30;
            // 
            // labelControl33
            // 
            this.labelControl33.Location = new System.Drawing.Point(199, 9);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Size = new System.Drawing.Size(68, 13);
            this.labelControl33.TabIndex = 25;
            this.labelControl33.Text = "Total Invoiced";
            // 
            // txtConsTotalInvoiced
            // 
            this.txtConsTotalInvoiced.Location = new System.Drawing.Point(273, 6);
            this.txtConsTotalInvoiced.Name = "txtConsTotalInvoiced";
            this.txtConsTotalInvoiced.Properties.Appearance.Options.UseTextOptions = true;
            this.txtConsTotalInvoiced.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtConsTotalInvoiced.Size = new System.Drawing.Size(100, 20);
            this.txtConsTotalInvoiced.TabIndex = 26;
            // 
            // labelControl36
            // 
            this.labelControl36.Location = new System.Drawing.Point(8, 9);
            this.labelControl36.Name = "labelControl36";
            this.labelControl36.Size = new System.Drawing.Size(71, 13);
            this.labelControl36.TabIndex = 24;
            this.labelControl36.Text = "Total Received";
            // 
            // txtConsTotalReceived
            // 
            this.txtConsTotalReceived.Location = new System.Drawing.Point(86, 5);
            this.txtConsTotalReceived.Name = "txtConsTotalReceived";
            this.txtConsTotalReceived.Properties.Appearance.Options.UseTextOptions = true;
            this.txtConsTotalReceived.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtConsTotalReceived.Size = new System.Drawing.Size(100, 20);
            this.txtConsTotalReceived.TabIndex = 23;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsConsignmentStockAnalize;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 63);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1018, 463);
            this.gridControl1.TabIndex = 13;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // bsConsignmentStockAnalize
            // 
            this.bsConsignmentStockAnalize.DataSource = typeof(Inventories.ConsignmentStockAnalize);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colItemCode,
            this.colDescription,
            this.colConsGRVQty,
            this.colConsInvQty,
            this.colConsCreditQty,
            this.colOwnOHQty,
            this.colConsOHQty,
            this.colExpectedConsOHQty,
            this.colCost,
            this.colVarCost});
            gridFormatRule1.Column = this.colExpectedConsOHQty;
            gridFormatRule1.ColumnApplyTo = this.colExpectedConsOHQty;
            gridFormatRule1.Name = "QtyError";
            formatConditionRuleExpression1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            formatConditionRuleExpression1.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression1.Expression = "[ConsOHQty] <> [ExpectedConsOHQty]";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            this.gridView1.FormatRules.Add(gridFormatRule1);
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colItemCode
            // 
            this.colItemCode.FieldName = "ItemCode";
            this.colItemCode.Name = "colItemCode";
            this.colItemCode.Visible = true;
            this.colItemCode.VisibleIndex = 0;
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            // 
            // colConsGRVQty
            // 
            this.colConsGRVQty.FieldName = "ConsGRVQty";
            this.colConsGRVQty.Name = "colConsGRVQty";
            this.colConsGRVQty.Visible = true;
            this.colConsGRVQty.VisibleIndex = 2;
            // 
            // colConsInvQty
            // 
            this.colConsInvQty.FieldName = "ConsInvQty";
            this.colConsInvQty.Name = "colConsInvQty";
            this.colConsInvQty.Visible = true;
            this.colConsInvQty.VisibleIndex = 3;
            // 
            // colConsCreditQty
            // 
            this.colConsCreditQty.FieldName = "ConsCreditQty";
            this.colConsCreditQty.Name = "colConsCreditQty";
            this.colConsCreditQty.Visible = true;
            this.colConsCreditQty.VisibleIndex = 4;
            // 
            // colOwnOHQty
            // 
            this.colOwnOHQty.FieldName = "OwnOHQty";
            this.colOwnOHQty.Name = "colOwnOHQty";
            this.colOwnOHQty.Visible = true;
            this.colOwnOHQty.VisibleIndex = 5;
            // 
            // colConsOHQty
            // 
            this.colConsOHQty.FieldName = "ConsOHQty";
            this.colConsOHQty.Name = "colConsOHQty";
            this.colConsOHQty.Visible = true;
            this.colConsOHQty.VisibleIndex = 6;
            // 
            // colCost
            // 
            this.colCost.FieldName = "Cost";
            this.colCost.Name = "colCost";
            this.colCost.Visible = true;
            this.colCost.VisibleIndex = 8;
            // 
            // colVarCost
            // 
            this.colVarCost.DisplayFormat.FormatString = "{0:N2}";
            this.colVarCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colVarCost.FieldName = "VarCost";
            this.colVarCost.Name = "colVarCost";
            this.colVarCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "VarCost", "{0:N2}")});
            this.colVarCost.Visible = true;
            this.colVarCost.VisibleIndex = 9;
            // 
            // bgwCons
            // 
            this.bgwCons.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwCons_DoWork);
            this.bgwCons.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwCons_RunWorkerCompleted);
            // 
            // bgwLists
            // 
            this.bgwLists.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLists_DoWork);
            this.bgwLists.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLists_RunWorkerCompleted);
            // 
            // frmAnalizeConsignment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 553);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Name = "frmAnalizeConsignment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Analize Consignment Stock";
            this.Load += new System.EventHandler(this.frmAnalizeConsignment_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsBalance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsCurrentValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsTotalReturned.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsTotalTransfered.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsTotalInvoiced.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsTotalReceived.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsConsignmentStockAnalize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        public DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.TextEdit txtConsTotalReceived;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.TextEdit txtConsTotalInvoiced;
        private DevExpress.XtraEditors.LabelControl labelControl44;
        private DevExpress.XtraEditors.TextEdit txtConsTotalTransfered;
        private DevExpress.XtraEditors.LabelControl labelControl43;
        private DevExpress.XtraEditors.TextEdit txtConsTotalReturned;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.TextEdit txtConsCurrentValue;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.TextEdit txtConsBalance;
        public DevExpress.XtraEditors.SimpleButton btnAnalize;
        private System.ComponentModel.BackgroundWorker bgwCons;
        private System.Windows.Forms.BindingSource bsConsignmentStockAnalize;
        private DevExpress.XtraGrid.Columns.GridColumn colItemCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colConsGRVQty;
        private DevExpress.XtraGrid.Columns.GridColumn colConsInvQty;
        private DevExpress.XtraGrid.Columns.GridColumn colConsCreditQty;
        private DevExpress.XtraGrid.Columns.GridColumn colOwnOHQty;
        private DevExpress.XtraGrid.Columns.GridColumn colConsOHQty;
        private DevExpress.XtraGrid.Columns.GridColumn colExpectedConsOHQty;
        private System.ComponentModel.BackgroundWorker bgwLists;
        private DevExpress.XtraWaitForm.ProgressPanel pgpProcessSalesByStoc;
        private DevExpress.XtraGrid.Columns.GridColumn colCost;
        private DevExpress.XtraGrid.Columns.GridColumn colVarCost;
    }
}
