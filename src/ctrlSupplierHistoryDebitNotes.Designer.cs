namespace MiraLin
{
    partial class ctrlSupplierHistoryDebitNotes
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlSupplierHistoryDebitNotes));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnPrintHistory = new DevExpress.XtraEditors.SimpleButton();
            this.dgHistory = new DevExpress.XtraGrid.GridControl();
            this.bsSupplierDebitNoteHeader = new System.Windows.Forms.BindingSource(this.components);
            this.gvHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSupplierInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnInvoiceNumber = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colByUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExclusive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVAT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInclusive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClosed = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSupplierDebitNoteHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnInvoiceNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnPrintHistory);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 314);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl2.Size = new System.Drawing.Size(768, 33);
            this.panelControl2.TabIndex = 2;
            // 
            // btnPrintHistory
            // 
            this.btnPrintHistory.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrintHistory.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintHistory.Image")));
            this.btnPrintHistory.Location = new System.Drawing.Point(678, 3);
            this.btnPrintHistory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrintHistory.Name = "btnPrintHistory";
            this.btnPrintHistory.Size = new System.Drawing.Size(87, 27);
            this.btnPrintHistory.TabIndex = 1;
            this.btnPrintHistory.Text = "Print";
            this.btnPrintHistory.Click += new System.EventHandler(this.btnPrintHistory_Click);
            // 
            // dgHistory
            // 
            this.dgHistory.DataSource = this.bsSupplierDebitNoteHeader;
            this.dgHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgHistory.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgHistory.Location = new System.Drawing.Point(0, 0);
            this.dgHistory.MainView = this.gvHistory;
            this.dgHistory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgHistory.Name = "dgHistory";
            this.dgHistory.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnInvoiceNumber});
            this.dgHistory.Size = new System.Drawing.Size(768, 314);
            this.dgHistory.TabIndex = 3;
            this.dgHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvHistory});
            // 
            // bsSupplierDebitNoteHeader
            // 
            this.bsSupplierDebitNoteHeader.DataSource = typeof(MelvinixDataLib.SupplierDebitNoteHeader);
            // 
            // gvHistory
            // 
            this.gvHistory.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gvHistory.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Green;
            this.gvHistory.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvHistory.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID,
            this.colSupplierInvoiceNumber,
            this.colByUser,
            this.colInvoiceDate,
            this.colExclusive,
            this.colVAT,
            this.colInclusive,
            this.colClosed});
            this.gvHistory.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvHistory.GridControl = this.dgHistory;
            this.gvHistory.Name = "gvHistory";
            this.gvHistory.OptionsView.ShowGroupPanel = false;
            this.gvHistory.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvHistory_RowClick);
            this.gvHistory.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvHistory_RowCellClick);
            this.gvHistory.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvHistory_FocusedRowChanged);
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colID.Width = 35;
            // 
            // colSupplierInvoiceNumber
            // 
            this.colSupplierInvoiceNumber.Caption = "Debit Note #";
            this.colSupplierInvoiceNumber.ColumnEdit = this.bbtnInvoiceNumber;
            this.colSupplierInvoiceNumber.FieldName = "DebitNoteNumber";
            this.colSupplierInvoiceNumber.Name = "colSupplierInvoiceNumber";
            this.colSupplierInvoiceNumber.OptionsColumn.AllowSize = false;
            this.colSupplierInvoiceNumber.OptionsColumn.FixedWidth = true;
            this.colSupplierInvoiceNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedCell;
            this.colSupplierInvoiceNumber.Visible = true;
            this.colSupplierInvoiceNumber.VisibleIndex = 0;
            this.colSupplierInvoiceNumber.Width = 80;
            // 
            // bbtnInvoiceNumber
            // 
            this.bbtnInvoiceNumber.AutoHeight = false;
            this.bbtnInvoiceNumber.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.bbtnInvoiceNumber.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bbtnInvoiceNumber.Name = "bbtnInvoiceNumber";
            this.bbtnInvoiceNumber.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnInvoiceNumber_ButtonClick);
            // 
            // colByUser
            // 
            this.colByUser.FieldName = "ByUser";
            this.colByUser.Name = "colByUser";
            this.colByUser.OptionsColumn.AllowEdit = false;
            this.colByUser.OptionsColumn.AllowFocus = false;
            this.colByUser.OptionsColumn.AllowSize = false;
            this.colByUser.OptionsColumn.FixedWidth = true;
            this.colByUser.OptionsColumn.ReadOnly = true;
            this.colByUser.Visible = true;
            this.colByUser.VisibleIndex = 1;
            this.colByUser.Width = 78;
            // 
            // colInvoiceDate
            // 
            this.colInvoiceDate.DisplayFormat.FormatString = "d";
            this.colInvoiceDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colInvoiceDate.FieldName = "DebitNoteDate";
            this.colInvoiceDate.Name = "colInvoiceDate";
            this.colInvoiceDate.OptionsColumn.AllowEdit = false;
            this.colInvoiceDate.OptionsColumn.AllowFocus = false;
            this.colInvoiceDate.OptionsColumn.AllowMove = false;
            this.colInvoiceDate.OptionsColumn.AllowSize = false;
            this.colInvoiceDate.OptionsColumn.FixedWidth = true;
            this.colInvoiceDate.OptionsColumn.ReadOnly = true;
            this.colInvoiceDate.Visible = true;
            this.colInvoiceDate.VisibleIndex = 2;
            this.colInvoiceDate.Width = 78;
            // 
            // colExclusive
            // 
            this.colExclusive.DisplayFormat.FormatString = "{0:N2}";
            this.colExclusive.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colExclusive.FieldName = "Exclusive";
            this.colExclusive.Name = "colExclusive";
            this.colExclusive.OptionsColumn.AllowEdit = false;
            this.colExclusive.OptionsColumn.AllowFocus = false;
            this.colExclusive.OptionsColumn.AllowMove = false;
            this.colExclusive.OptionsColumn.AllowSize = false;
            this.colExclusive.OptionsColumn.FixedWidth = true;
            this.colExclusive.OptionsColumn.ReadOnly = true;
            this.colExclusive.Visible = true;
            this.colExclusive.VisibleIndex = 3;
            this.colExclusive.Width = 78;
            // 
            // colVAT
            // 
            this.colVAT.DisplayFormat.FormatString = "{0:N2}";
            this.colVAT.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colVAT.FieldName = "VAT";
            this.colVAT.Name = "colVAT";
            this.colVAT.OptionsColumn.AllowEdit = false;
            this.colVAT.OptionsColumn.AllowFocus = false;
            this.colVAT.OptionsColumn.AllowSize = false;
            this.colVAT.OptionsColumn.FixedWidth = true;
            this.colVAT.OptionsColumn.ReadOnly = true;
            this.colVAT.Visible = true;
            this.colVAT.VisibleIndex = 4;
            this.colVAT.Width = 78;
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
            this.colInclusive.Visible = true;
            this.colInclusive.VisibleIndex = 5;
            this.colInclusive.Width = 78;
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
            this.colClosed.Width = 50;
            // 
            // ctrlSupplierHistoryDebitNotes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgHistory);
            this.Controls.Add(this.panelControl2);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctrlSupplierHistoryDebitNotes";
            this.Size = new System.Drawing.Size(768, 347);
            this.Load += new System.EventHandler(this.ctrlSupplierHistoryInvoices_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSupplierDebitNoteHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnInvoiceNumber)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnPrintHistory;
        private DevExpress.XtraGrid.GridControl dgHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView gvHistory;
        private System.Windows.Forms.BindingSource bsSupplierDebitNoteHeader;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierInvoiceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colByUser;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceDate;
        private DevExpress.XtraGrid.Columns.GridColumn colExclusive;
        private DevExpress.XtraGrid.Columns.GridColumn colVAT;
        private DevExpress.XtraGrid.Columns.GridColumn colInclusive;
        private DevExpress.XtraGrid.Columns.GridColumn colClosed;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnInvoiceNumber;
    }
}
