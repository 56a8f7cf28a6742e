namespace MiraLin.UserControls.History
{
    partial class ctrlCustHistInvoice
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
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlCustHistInvoice));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.pgpProcessFin = new DevExpress.XtraWaitForm.ProgressPanel();
            this.gdInvHistory = new DevExpress.XtraGrid.GridControl();
            this.bsCustInvoiceHist = new System.Windows.Forms.BindingSource();
            this.gvInvHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colInvoiceDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClosedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rbtnShowInvoice = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colPaymentType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransactionClosed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWarehouse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalesman = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCancelled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCancelledBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscountPerc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInclusive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRounding = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.rgInvTypes = new DevExpress.XtraEditors.RadioGroup();
            this.bgwProcessFin = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdInvHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustInvoiceHist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInvHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnShowInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgInvTypes.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.Controls.Add(this.panelControl3);
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(656, 347);
            this.panelControl1.TabIndex = 0;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.pgpProcessFin);
            this.panelControl3.Controls.Add(this.gdInvHistory);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(2, 2);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl3.Size = new System.Drawing.Size(652, 317);
            this.panelControl3.TabIndex = 1;
            // 
            // pgpProcessFin
            // 
            this.pgpProcessFin.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessFin.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pgpProcessFin.Appearance.Options.UseBackColor = true;
            this.pgpProcessFin.Appearance.Options.UseFont = true;
            this.pgpProcessFin.AppearanceCaption.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessFin.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.pgpProcessFin.AppearanceCaption.Options.UseBackColor = true;
            this.pgpProcessFin.AppearanceCaption.Options.UseFont = true;
            this.pgpProcessFin.AppearanceDescription.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessFin.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pgpProcessFin.AppearanceDescription.Options.UseBackColor = true;
            this.pgpProcessFin.AppearanceDescription.Options.UseFont = true;
            this.pgpProcessFin.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pgpProcessFin.Description = "Processing ...";
            this.pgpProcessFin.Location = new System.Drawing.Point(269, 73);
            this.pgpProcessFin.Name = "pgpProcessFin";
            this.pgpProcessFin.Size = new System.Drawing.Size(124, 59);
            this.pgpProcessFin.TabIndex = 38;
            this.pgpProcessFin.Text = "progressPanel2";
            this.pgpProcessFin.Visible = false;
            // 
            // gdInvHistory
            // 
            this.gdInvHistory.DataSource = this.bsCustInvoiceHist;
            this.gdInvHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdInvHistory.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.gdInvHistory.Location = new System.Drawing.Point(3, 3);
            this.gdInvHistory.MainView = this.gvInvHistory;
            this.gdInvHistory.Name = "gdInvHistory";
            this.gdInvHistory.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rbtnShowInvoice});
            this.gdInvHistory.Size = new System.Drawing.Size(646, 311);
            this.gdInvHistory.TabIndex = 0;
            this.gdInvHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInvHistory});
            // 
            // bsCustInvoiceHist
            // 
            this.bsCustInvoiceHist.DataSource = typeof(CustInvoiceHist);
            // 
            // gvInvHistory
            // 
            this.gvInvHistory.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gvInvHistory.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Green;
            this.gvInvHistory.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvInvHistory.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvInvHistory.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
            this.gvInvHistory.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.gvInvHistory.Appearance.SelectedRow.BackColor = System.Drawing.Color.White;
            this.gvInvHistory.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Green;
            this.gvInvHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInvoiceDate,
            this.colClosedDate,
            this.colInvoiceNumber,
            this.colPaymentType,
            this.colTransactionClosed,
            this.colWarehouse,
            this.colSalesman,
            this.colCancelled,
            this.colCancelledBy,
            this.colDiscountPerc,
            this.colInclusive,
            this.colRounding});
            this.gvInvHistory.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvInvHistory.GridControl = this.gdInvHistory;
            this.gvInvHistory.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gvInvHistory.Name = "gvInvHistory";
            this.gvInvHistory.OptionsView.ColumnAutoWidth = false;
            this.gvInvHistory.OptionsView.ShowFooter = true;
            this.gvInvHistory.OptionsView.ShowGroupPanel = false;
            this.gvInvHistory.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvInvHistory_RowClick);
            this.gvInvHistory.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvInvHistory_RowCellClick);
            this.gvInvHistory.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvInvHistory_FocusedRowChanged);
            // 
            // colInvoiceDate
            // 
            this.colInvoiceDate.Caption = "Inv Date";
            this.colInvoiceDate.FieldName = "InvoiceDate";
            this.colInvoiceDate.Name = "colInvoiceDate";
            this.colInvoiceDate.OptionsColumn.AllowEdit = false;
            this.colInvoiceDate.OptionsColumn.AllowSize = false;
            this.colInvoiceDate.OptionsColumn.FixedWidth = true;
            this.colInvoiceDate.OptionsColumn.ReadOnly = true;
            this.colInvoiceDate.Visible = true;
            this.colInvoiceDate.VisibleIndex = 0;
            // 
            // colClosedDate
            // 
            this.colClosedDate.FieldName = "ClosedDate";
            this.colClosedDate.Name = "colClosedDate";
            this.colClosedDate.OptionsColumn.AllowEdit = false;
            this.colClosedDate.OptionsColumn.AllowSize = false;
            this.colClosedDate.OptionsColumn.FixedWidth = true;
            this.colClosedDate.OptionsColumn.ReadOnly = true;
            this.colClosedDate.Visible = true;
            this.colClosedDate.VisibleIndex = 1;
            // 
            // colInvoiceNumber
            // 
            this.colInvoiceNumber.Caption = "Number";
            this.colInvoiceNumber.ColumnEdit = this.rbtnShowInvoice;
            this.colInvoiceNumber.FieldName = "InvoiceNumber";
            this.colInvoiceNumber.Name = "colInvoiceNumber";
            this.colInvoiceNumber.OptionsColumn.AllowSize = false;
            this.colInvoiceNumber.OptionsColumn.FixedWidth = true;
            this.colInvoiceNumber.OptionsColumn.ReadOnly = true;
            this.colInvoiceNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedCell;
            this.colInvoiceNumber.Visible = true;
            this.colInvoiceNumber.VisibleIndex = 2;
            this.colInvoiceNumber.Width = 85;
            // 
            // rbtnShowInvoice
            // 
            this.rbtnShowInvoice.AutoHeight = false;
            this.rbtnShowInvoice.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.rbtnShowInvoice.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.rbtnShowInvoice.Name = "rbtnShowInvoice";
            this.rbtnShowInvoice.Click += new System.EventHandler(this.rbtnShowInvoice_Click);
            // 
            // colPaymentType
            // 
            this.colPaymentType.FieldName = "PaymentType";
            this.colPaymentType.Name = "colPaymentType";
            this.colPaymentType.OptionsColumn.AllowEdit = false;
            this.colPaymentType.OptionsColumn.AllowSize = false;
            this.colPaymentType.OptionsColumn.FixedWidth = true;
            this.colPaymentType.OptionsColumn.ReadOnly = true;
            this.colPaymentType.Visible = true;
            this.colPaymentType.VisibleIndex = 3;
            this.colPaymentType.Width = 85;
            // 
            // colTransactionClosed
            // 
            this.colTransactionClosed.Caption = "Closed";
            this.colTransactionClosed.FieldName = "TransactionClosed";
            this.colTransactionClosed.Name = "colTransactionClosed";
            this.colTransactionClosed.OptionsColumn.AllowEdit = false;
            this.colTransactionClosed.OptionsColumn.AllowSize = false;
            this.colTransactionClosed.OptionsColumn.FixedWidth = true;
            this.colTransactionClosed.OptionsColumn.ReadOnly = true;
            this.colTransactionClosed.Visible = true;
            this.colTransactionClosed.VisibleIndex = 4;
            this.colTransactionClosed.Width = 55;
            // 
            // colWarehouse
            // 
            this.colWarehouse.Caption = "Division";
            this.colWarehouse.FieldName = "Warehouse";
            this.colWarehouse.Name = "colWarehouse";
            this.colWarehouse.OptionsColumn.AllowEdit = false;
            this.colWarehouse.OptionsColumn.AllowSize = false;
            this.colWarehouse.OptionsColumn.FixedWidth = true;
            this.colWarehouse.OptionsColumn.ReadOnly = true;
            this.colWarehouse.Visible = true;
            this.colWarehouse.VisibleIndex = 10;
            this.colWarehouse.Width = 85;
            // 
            // colSalesman
            // 
            this.colSalesman.Caption = "Salesperson";
            this.colSalesman.FieldName = "Salesman";
            this.colSalesman.Name = "colSalesman";
            this.colSalesman.OptionsColumn.AllowEdit = false;
            this.colSalesman.OptionsColumn.AllowSize = false;
            this.colSalesman.OptionsColumn.FixedWidth = true;
            this.colSalesman.OptionsColumn.ReadOnly = true;
            this.colSalesman.Visible = true;
            this.colSalesman.VisibleIndex = 11;
            this.colSalesman.Width = 70;
            // 
            // colCancelled
            // 
            this.colCancelled.Caption = "Cancelled";
            this.colCancelled.FieldName = "Cancelled";
            this.colCancelled.Name = "colCancelled";
            this.colCancelled.OptionsColumn.AllowEdit = false;
            this.colCancelled.OptionsColumn.AllowSize = false;
            this.colCancelled.OptionsColumn.FixedWidth = true;
            this.colCancelled.OptionsColumn.ReadOnly = true;
            this.colCancelled.Visible = true;
            this.colCancelled.VisibleIndex = 5;
            this.colCancelled.Width = 55;
            // 
            // colCancelledBy
            // 
            this.colCancelledBy.FieldName = "CancelledBy";
            this.colCancelledBy.Name = "colCancelledBy";
            this.colCancelledBy.OptionsColumn.AllowEdit = false;
            this.colCancelledBy.OptionsColumn.AllowSize = false;
            this.colCancelledBy.OptionsColumn.FixedWidth = true;
            this.colCancelledBy.OptionsColumn.ReadOnly = true;
            this.colCancelledBy.Visible = true;
            this.colCancelledBy.VisibleIndex = 9;
            // 
            // colDiscountPerc
            // 
            this.colDiscountPerc.Caption = "Disc%";
            this.colDiscountPerc.DisplayFormat.FormatString = "{0:N2}";
            this.colDiscountPerc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDiscountPerc.FieldName = "DiscountPerc";
            this.colDiscountPerc.Name = "colDiscountPerc";
            this.colDiscountPerc.OptionsColumn.AllowEdit = false;
            this.colDiscountPerc.OptionsColumn.AllowSize = false;
            this.colDiscountPerc.OptionsColumn.FixedWidth = true;
            this.colDiscountPerc.OptionsColumn.ReadOnly = true;
            this.colDiscountPerc.Visible = true;
            this.colDiscountPerc.VisibleIndex = 6;
            this.colDiscountPerc.Width = 50;
            // 
            // colInclusive
            // 
            this.colInclusive.DisplayFormat.FormatString = "{0:N2}";
            this.colInclusive.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInclusive.FieldName = "Inclusive";
            this.colInclusive.GroupFormat.FormatString = "{0:N2}";
            this.colInclusive.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInclusive.Name = "colInclusive";
            this.colInclusive.OptionsColumn.AllowEdit = false;
            this.colInclusive.OptionsColumn.AllowSize = false;
            this.colInclusive.OptionsColumn.FixedWidth = true;
            this.colInclusive.OptionsColumn.ReadOnly = true;
            this.colInclusive.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Inclusive", "{0:N2}")});
            this.colInclusive.Visible = true;
            this.colInclusive.VisibleIndex = 7;
            this.colInclusive.Width = 65;
            // 
            // colRounding
            // 
            this.colRounding.DisplayFormat.FormatString = "{0:N2}";
            this.colRounding.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRounding.FieldName = "Rounding";
            this.colRounding.GroupFormat.FormatString = "{0:N2}";
            this.colRounding.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRounding.Name = "colRounding";
            this.colRounding.OptionsColumn.AllowEdit = false;
            this.colRounding.OptionsColumn.AllowSize = false;
            this.colRounding.OptionsColumn.FixedWidth = true;
            this.colRounding.OptionsColumn.ReadOnly = true;
            this.colRounding.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Rounding", "{0:N2}")});
            this.colRounding.Visible = true;
            this.colRounding.VisibleIndex = 8;
            this.colRounding.Width = 60;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnPrint);
            this.panelControl2.Controls.Add(this.rgInvTypes);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(2, 319);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(652, 26);
            this.panelControl2.TabIndex = 0;
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(575, 2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 22);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // rgInvTypes
            // 
            this.rgInvTypes.Dock = System.Windows.Forms.DockStyle.Left;
            this.rgInvTypes.Location = new System.Drawing.Point(2, 2);
            this.rgInvTypes.Name = "rgInvTypes";
            this.rgInvTypes.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgInvTypes.Properties.Appearance.Options.UseBackColor = true;
            this.rgInvTypes.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgInvTypes.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Closed Invoices"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Open Invoices"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Cancelled Invoices")});
            this.rgInvTypes.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.rgInvTypes.Size = new System.Drawing.Size(381, 22);
            this.rgInvTypes.TabIndex = 0;
            this.rgInvTypes.SelectedIndexChanged += new System.EventHandler(this.rgInvTypes_SelectedIndexChanged);
            // 
            // bgwProcessFin
            // 
            this.bgwProcessFin.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwProcessFin_DoWork);
            this.bgwProcessFin.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwProcessFin_RunWorkerCompleted);
            // 
            // ctrlCustHistInvoice
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "ctrlCustHistInvoice";
            this.Size = new System.Drawing.Size(656, 347);
            this.Load += new System.EventHandler(this.ctrlCustHistInvoice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdInvHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustInvoiceHist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInvHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnShowInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgInvTypes.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraGrid.GridControl gdInvHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView gvInvHistory;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private System.Windows.Forms.BindingSource bsCustInvoiceHist;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceDate;
        private DevExpress.XtraGrid.Columns.GridColumn colPaymentType;
        private DevExpress.XtraGrid.Columns.GridColumn colInclusive;
        private DevExpress.XtraGrid.Columns.GridColumn colTransactionClosed;
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouse;
        private DevExpress.XtraGrid.Columns.GridColumn colSalesman;
        private DevExpress.XtraGrid.Columns.GridColumn colClosedDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCancelled;
        private DevExpress.XtraGrid.Columns.GridColumn colCancelledBy;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountPerc;
        private DevExpress.XtraGrid.Columns.GridColumn colRounding;
        private DevExpress.XtraEditors.RadioGroup rgInvTypes;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rbtnShowInvoice;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private System.ComponentModel.BackgroundWorker bgwProcessFin;
        private DevExpress.XtraWaitForm.ProgressPanel pgpProcessFin;
    }
}
