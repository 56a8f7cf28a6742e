namespace MiraLin.UserControls
{
    partial class ctrlCustLoyalty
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlCustLoyalty));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnManualRedemption = new DevExpress.XtraEditors.SimpleButton();
            this.btnGetStatement = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bsMBTransaction = new System.Windows.Forms.BindingSource(this.components);
            this.gvLoyalty = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransactionDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttendant = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAuthKey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCardNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLanguage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiptDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiptNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSequenceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTerminalID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransactionType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colResponse0 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colResponse1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBalance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnBalance = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colReSubmit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnReSubmit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.puMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bbtnDeductPoints = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMBTransaction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLoyalty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnReSubmit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.puMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnManualRedemption);
            this.panelControl2.Controls.Add(this.btnGetStatement);
            this.panelControl2.Controls.Add(this.btnPrint);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 354);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl2.Size = new System.Drawing.Size(664, 30);
            this.panelControl2.TabIndex = 1;
            // 
            // btnManualRedemption
            // 
            this.btnManualRedemption.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnManualRedemption.Image = ((System.Drawing.Image)(resources.GetObject("btnManualRedemption.Image")));
            this.btnManualRedemption.Location = new System.Drawing.Point(419, 3);
            this.btnManualRedemption.Name = "btnManualRedemption";
            this.btnManualRedemption.Size = new System.Drawing.Size(168, 24);
            this.btnManualRedemption.TabIndex = 8;
            this.btnManualRedemption.Text = "Create Manual Redemption";
            this.btnManualRedemption.Click += new System.EventHandler(this.btnManualRedemption_Click);
            // 
            // btnGetStatement
            // 
            this.btnGetStatement.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnGetStatement.Image = ((System.Drawing.Image)(resources.GetObject("btnGetStatement.Image")));
            this.btnGetStatement.Location = new System.Drawing.Point(3, 3);
            this.btnGetStatement.Name = "btnGetStatement";
            this.btnGetStatement.Size = new System.Drawing.Size(104, 24);
            this.btnGetStatement.TabIndex = 7;
            this.btnGetStatement.Text = "Get Statement";
            this.btnGetStatement.Click += new System.EventHandler(this.btnGetStatement_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(587, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnPrint.Size = new System.Drawing.Size(74, 24);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.Text = "Print";
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsMBTransaction;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gvLoyalty;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnBalance,
            this.bbtnReSubmit});
            this.gridControl1.Size = new System.Drawing.Size(664, 354);
            this.gridControl1.TabIndex = 3;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLoyalty});
            // 
            // bsMBTransaction
            // 
            this.bsMBTransaction.DataSource = typeof(MelvinixMyBonus.MBTransaction);
            // 
            // gvLoyalty
            // 
            this.gvLoyalty.Appearance.FocusedRow.BackColor = System.Drawing.Color.Silver;
            this.gvLoyalty.Appearance.FocusedRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.gvLoyalty.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvLoyalty.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvLoyalty.Appearance.SelectedRow.BackColor = System.Drawing.Color.Silver;
            this.gvLoyalty.Appearance.SelectedRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.gvLoyalty.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gvLoyalty.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gvLoyalty.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID,
            this.colCustomerNumber,
            this.colInvoiceNumber,
            this.colTransactionDate,
            this.colAmount,
            this.colAttendant,
            this.colAuthKey,
            this.colCardNumber,
            this.colLanguage,
            this.colReceiptDate,
            this.colReceiptNumber,
            this.colSequenceNumber,
            this.colTerminalID,
            this.colTransactionType,
            this.colResponse0,
            this.colResponse1,
            this.colBalance,
            this.colReSubmit});
            this.gvLoyalty.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvLoyalty.GridControl = this.gridControl1;
            this.gvLoyalty.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gvLoyalty.Name = "gvLoyalty";
            this.gvLoyalty.OptionsView.ColumnAutoWidth = false;
            this.gvLoyalty.OptionsView.ShowGroupPanel = false;
            this.gvLoyalty.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvLoyalty_RowClick);
            this.gvLoyalty.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvLoyalty_RowCellClick);
            this.gvLoyalty.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvLoyalty_FocusedRowChanged);
            this.gvLoyalty.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvLoyalty_ShowingEditor);
            this.gvLoyalty.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvLoyalty_MouseUp);
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            // 
            // colCustomerNumber
            // 
            this.colCustomerNumber.FieldName = "CustomerNumber";
            this.colCustomerNumber.Name = "colCustomerNumber";
            // 
            // colInvoiceNumber
            // 
            this.colInvoiceNumber.Caption = "Inv #";
            this.colInvoiceNumber.FieldName = "InvoiceNumber";
            this.colInvoiceNumber.Name = "colInvoiceNumber";
            this.colInvoiceNumber.OptionsColumn.AllowEdit = false;
            this.colInvoiceNumber.OptionsColumn.AllowFocus = false;
            this.colInvoiceNumber.OptionsColumn.AllowSize = false;
            this.colInvoiceNumber.OptionsColumn.FixedWidth = true;
            this.colInvoiceNumber.OptionsColumn.ReadOnly = true;
            this.colInvoiceNumber.Visible = true;
            this.colInvoiceNumber.VisibleIndex = 0;
            this.colInvoiceNumber.Width = 77;
            // 
            // colTransactionDate
            // 
            this.colTransactionDate.Caption = "InvDate";
            this.colTransactionDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colTransactionDate.FieldName = "TransactionDate";
            this.colTransactionDate.Name = "colTransactionDate";
            this.colTransactionDate.OptionsColumn.AllowEdit = false;
            this.colTransactionDate.OptionsColumn.AllowFocus = false;
            this.colTransactionDate.OptionsColumn.FixedWidth = true;
            this.colTransactionDate.OptionsColumn.ReadOnly = true;
            this.colTransactionDate.Visible = true;
            this.colTransactionDate.VisibleIndex = 1;
            this.colTransactionDate.Width = 85;
            // 
            // colAmount
            // 
            this.colAmount.DisplayFormat.FormatString = "{0:N0}";
            this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.OptionsColumn.AllowEdit = false;
            this.colAmount.OptionsColumn.AllowFocus = false;
            this.colAmount.OptionsColumn.AllowMove = false;
            this.colAmount.OptionsColumn.FixedWidth = true;
            this.colAmount.OptionsColumn.ReadOnly = true;
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 2;
            // 
            // colAttendant
            // 
            this.colAttendant.FieldName = "Attendant";
            this.colAttendant.Name = "colAttendant";
            this.colAttendant.OptionsColumn.AllowEdit = false;
            this.colAttendant.OptionsColumn.AllowFocus = false;
            this.colAttendant.OptionsColumn.FixedWidth = true;
            this.colAttendant.OptionsColumn.ReadOnly = true;
            this.colAttendant.Visible = true;
            this.colAttendant.VisibleIndex = 3;
            // 
            // colAuthKey
            // 
            this.colAuthKey.FieldName = "AuthKey";
            this.colAuthKey.Name = "colAuthKey";
            // 
            // colCardNumber
            // 
            this.colCardNumber.FieldName = "CardNumber";
            this.colCardNumber.Name = "colCardNumber";
            this.colCardNumber.OptionsColumn.AllowEdit = false;
            this.colCardNumber.OptionsColumn.AllowFocus = false;
            this.colCardNumber.OptionsColumn.AllowSize = false;
            this.colCardNumber.OptionsColumn.FixedWidth = true;
            this.colCardNumber.OptionsColumn.ReadOnly = true;
            this.colCardNumber.Visible = true;
            this.colCardNumber.VisibleIndex = 4;
            this.colCardNumber.Width = 120;
            // 
            // colLanguage
            // 
            this.colLanguage.FieldName = "Language";
            this.colLanguage.Name = "colLanguage";
            // 
            // colReceiptDate
            // 
            this.colReceiptDate.FieldName = "ReceiptDate";
            this.colReceiptDate.Name = "colReceiptDate";
            this.colReceiptDate.OptionsColumn.FixedWidth = true;
            // 
            // colReceiptNumber
            // 
            this.colReceiptNumber.FieldName = "ReceiptNumber";
            this.colReceiptNumber.Name = "colReceiptNumber";
            this.colReceiptNumber.OptionsColumn.FixedWidth = true;
            // 
            // colSequenceNumber
            // 
            this.colSequenceNumber.FieldName = "SequenceNumber";
            this.colSequenceNumber.Name = "colSequenceNumber";
            // 
            // colTerminalID
            // 
            this.colTerminalID.FieldName = "TerminalID";
            this.colTerminalID.Name = "colTerminalID";
            // 
            // colTransactionType
            // 
            this.colTransactionType.FieldName = "TransactionType";
            this.colTransactionType.Name = "colTransactionType";
            this.colTransactionType.OptionsColumn.AllowEdit = false;
            this.colTransactionType.OptionsColumn.AllowFocus = false;
            this.colTransactionType.OptionsColumn.AllowSize = false;
            this.colTransactionType.OptionsColumn.FixedWidth = true;
            this.colTransactionType.OptionsColumn.ReadOnly = true;
            this.colTransactionType.Visible = true;
            this.colTransactionType.VisibleIndex = 5;
            this.colTransactionType.Width = 108;
            // 
            // colResponse0
            // 
            this.colResponse0.FieldName = "Response0";
            this.colResponse0.Name = "colResponse0";
            this.colResponse0.OptionsColumn.AllowEdit = false;
            this.colResponse0.OptionsColumn.AllowFocus = false;
            this.colResponse0.OptionsColumn.AllowMove = false;
            this.colResponse0.OptionsColumn.AllowSize = false;
            this.colResponse0.OptionsColumn.FixedWidth = true;
            this.colResponse0.OptionsColumn.ReadOnly = true;
            // 
            // colResponse1
            // 
            this.colResponse1.FieldName = "Response1";
            this.colResponse1.Name = "colResponse1";
            // 
            // colBalance
            // 
            this.colBalance.Caption = "gridColumn1";
            this.colBalance.ColumnEdit = this.bbtnBalance;
            this.colBalance.FieldName = "colBalance";
            this.colBalance.Name = "colBalance";
            this.colBalance.OptionsColumn.AllowMove = false;
            this.colBalance.OptionsColumn.AllowSize = false;
            this.colBalance.OptionsColumn.FixedWidth = true;
            this.colBalance.OptionsColumn.ShowCaption = false;
            this.colBalance.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colBalance.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colBalance.Visible = true;
            this.colBalance.VisibleIndex = 6;
            this.colBalance.Width = 28;
            // 
            // bbtnBalance
            // 
            this.bbtnBalance.AutoHeight = false;
            this.bbtnBalance.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("bbtnBalance.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.bbtnBalance.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bbtnBalance.Name = "bbtnBalance";
            this.bbtnBalance.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bbtnBalance.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnBalance_ButtonClick);
            // 
            // colReSubmit
            // 
            this.colReSubmit.Caption = "gridColumn1";
            this.colReSubmit.ColumnEdit = this.bbtnReSubmit;
            this.colReSubmit.FieldName = "colReSubmit";
            this.colReSubmit.Name = "colReSubmit";
            this.colReSubmit.OptionsColumn.AllowMove = false;
            this.colReSubmit.OptionsColumn.AllowSize = false;
            this.colReSubmit.OptionsColumn.FixedWidth = true;
            this.colReSubmit.OptionsColumn.ShowCaption = false;
            this.colReSubmit.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colReSubmit.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colReSubmit.Visible = true;
            this.colReSubmit.VisibleIndex = 7;
            this.colReSubmit.Width = 28;
            // 
            // bbtnReSubmit
            // 
            this.bbtnReSubmit.AutoHeight = false;
            this.bbtnReSubmit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("bbtnReSubmit.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.bbtnReSubmit.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bbtnReSubmit.Name = "bbtnReSubmit";
            this.bbtnReSubmit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bbtnReSubmit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnReSubmit_ButtonClick);
            // 
            // puMenu
            // 
            this.puMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnDeductPoints)});
            this.puMenu.Manager = this.barManager1;
            this.puMenu.Name = "puMenu";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbtnDeductPoints});
            this.barManager1.MaxItemId = 1;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(664, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 384);
            this.barDockControlBottom.Size = new System.Drawing.Size(664, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 384);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(664, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 384);
            // 
            // bbtnDeductPoints
            // 
            this.bbtnDeductPoints.Caption = "Deduct Points";
            this.bbtnDeductPoints.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnDeductPoints.Glyph")));
            this.bbtnDeductPoints.Id = 0;
            this.bbtnDeductPoints.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnDeductPoints.LargeGlyph")));
            this.bbtnDeductPoints.Name = "bbtnDeductPoints";
            this.bbtnDeductPoints.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnDeductPoints_ItemClick);
            // 
            // ctrlCustLoyalty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ctrlCustLoyalty";
            this.Size = new System.Drawing.Size(664, 384);
            this.Load += new System.EventHandler(this.ctrlCustLoyalty_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMBTransaction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLoyalty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnReSubmit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.puMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnGetStatement;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLoyalty;
        private System.Windows.Forms.BindingSource bsMBTransaction;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colTransactionDate;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colAttendant;
        private DevExpress.XtraGrid.Columns.GridColumn colAuthKey;
        private DevExpress.XtraGrid.Columns.GridColumn colCardNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colLanguage;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiptDate;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiptNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colSequenceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colTerminalID;
        private DevExpress.XtraGrid.Columns.GridColumn colTransactionType;
        private DevExpress.XtraGrid.Columns.GridColumn colResponse0;
        private DevExpress.XtraGrid.Columns.GridColumn colResponse1;
        private DevExpress.XtraGrid.Columns.GridColumn colBalance;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnBalance;
        private DevExpress.XtraGrid.Columns.GridColumn colReSubmit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnReSubmit;
        private DevExpress.XtraEditors.SimpleButton btnManualRedemption;
        private DevExpress.XtraBars.PopupMenu puMenu;
        private DevExpress.XtraBars.BarButtonItem bbtnDeductPoints;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
    }
}
