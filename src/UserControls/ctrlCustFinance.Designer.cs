#pragma warning disable 1591

namespace MiraLin.UserControls
{
    partial class ctrlCustFinance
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
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlCustFinance));
            this.gvFinItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFinanceAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSerialNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnViewFA = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bsPFFinance = new System.Windows.Forms.BindingSource(this.components);
            this.gvPFPayments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colJournalDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiptNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnViewPayment = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colJournalType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colByUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClient = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLoanAppID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPFFinance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvFinance = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnInvoice = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colApplicationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuoteGUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuoteAccepted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuoteStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuoteApproved = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuoteRejectReason = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLoanApplicationID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLoanAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepositoPaid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepositoAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepositoReceiptNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLoanTerms = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLoanFirstDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInstallment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPFAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPFAmountPaid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPFDatePaid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIDDocUploaded = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIDDocFileGUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProofOfAddressUploaded = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProofOfAddressFileGUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSignedQuoteUploaded = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuoteFileGUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSignedContractUploaded = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractFileGUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSettlementRequested = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSettlementAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSettlementDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSettlementPaidByCust = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSettlementPaidToFin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLoanPaidInFullConfirmed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAllowItemRelease = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemsReleased = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReleasedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractCancelled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractCancelDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractCancelReason = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractCancelPenalty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractCancelPenaltyAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnPeerFinPayment = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbtnView = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnGetSettlement = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnCancelFinance = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnAllowRelease = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.gvFinItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnViewFA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPFFinance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPFPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnViewPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFinance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // gvFinItems
            // 
            this.gvFinItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colItemCode,
            this.colDescription,
            this.colFinanceAmount,
            this.colSerialNumber});
            this.gvFinItems.GridControl = this.gridControl1;
            this.gvFinItems.Name = "gvFinItems";
            this.gvFinItems.OptionsView.ShowGroupPanel = false;
            this.gvFinItems.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvFinItems_RowClick);
            this.gvFinItems.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvFinItems_RowCellClick);
            this.gvFinItems.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvFinItems_FocusedRowChanged);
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
            // colFinanceAmount
            // 
            this.colFinanceAmount.FieldName = "FinanceAmount";
            this.colFinanceAmount.Name = "colFinanceAmount";
            this.colFinanceAmount.Visible = true;
            this.colFinanceAmount.VisibleIndex = 2;
            // 
            // colSerialNumber
            // 
            this.colSerialNumber.ColumnEdit = this.bbtnViewFA;
            this.colSerialNumber.FieldName = "SerialNumber";
            this.colSerialNumber.Name = "colSerialNumber";
            this.colSerialNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colSerialNumber.Visible = true;
            this.colSerialNumber.VisibleIndex = 3;
            // 
            // bbtnViewFA
            // 
            this.bbtnViewFA.AutoHeight = false;
            this.bbtnViewFA.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bbtnViewFA.Name = "bbtnViewFA";
            this.bbtnViewFA.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnViewFA_ButtonClick);
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsPFFinance;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            gridLevelNode1.LevelTemplate = this.gvFinItems;
            gridLevelNode1.RelationName = "PFFinanceItems";
            gridLevelNode3.LevelTemplate = this.gvPFPayments;
            gridLevelNode3.RelationName = "PFPayments";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode3});
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gvFinance;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnInvoice,
            this.btnViewPayment,
            this.bbtnViewFA});
            this.gridControl1.Size = new System.Drawing.Size(775, 436);
            this.gridControl1.TabIndex = 3;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPFPayments,
            this.gvFinance,
            this.gvFinItems});
            this.gridControl1.Click += new System.EventHandler(this.gridControl1_Click);
            // 
            // bsPFFinance
            // 
            this.bsPFFinance.DataSource = typeof(MelvinixDataLib.PFFinance);
            // 
            // gvPFPayments
            // 
            this.gvPFPayments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colJournalDate,
            this.colReceiptNumber,
            this.colJournalType,
            this.colAmount,
            this.colByUser,
            this.colClient,
            this.colId1,
            this.colLoanAppID,
            this.colPFFinance});
            this.gvPFPayments.GridControl = this.gridControl1;
            this.gvPFPayments.Name = "gvPFPayments";
            this.gvPFPayments.OptionsView.EnableAppearanceEvenRow = true;
            this.gvPFPayments.OptionsView.ShowFooter = true;
            this.gvPFPayments.OptionsView.ShowGroupPanel = false;
            this.gvPFPayments.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvPFPayments_RowClick);
            this.gvPFPayments.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvPFPayments_RowCellClick);
            this.gvPFPayments.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvPFPayments_FocusedRowChanged);
            // 
            // colJournalDate
            // 
            this.colJournalDate.DisplayFormat.FormatString = "d";
            this.colJournalDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colJournalDate.FieldName = "JournalDate";
            this.colJournalDate.Name = "colJournalDate";
            this.colJournalDate.OptionsColumn.AllowEdit = false;
            this.colJournalDate.OptionsColumn.AllowFocus = false;
            this.colJournalDate.OptionsColumn.AllowSize = false;
            this.colJournalDate.OptionsColumn.FixedWidth = true;
            this.colJournalDate.OptionsColumn.ReadOnly = true;
            this.colJournalDate.Visible = true;
            this.colJournalDate.VisibleIndex = 0;
            this.colJournalDate.Width = 85;
            // 
            // colReceiptNumber
            // 
            this.colReceiptNumber.Caption = "Receipt";
            this.colReceiptNumber.ColumnEdit = this.btnViewPayment;
            this.colReceiptNumber.FieldName = "ReceiptNumber";
            this.colReceiptNumber.Name = "colReceiptNumber";
            this.colReceiptNumber.OptionsColumn.AllowSize = false;
            this.colReceiptNumber.OptionsColumn.FixedWidth = true;
            this.colReceiptNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colReceiptNumber.Visible = true;
            this.colReceiptNumber.VisibleIndex = 2;
            this.colReceiptNumber.Width = 120;
            // 
            // btnViewPayment
            // 
            this.btnViewPayment.AutoHeight = false;
            this.btnViewPayment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnViewPayment.Name = "btnViewPayment";
            this.btnViewPayment.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnViewPayment_ButtonClick);
            // 
            // colJournalType
            // 
            this.colJournalType.FieldName = "JournalType";
            this.colJournalType.Name = "colJournalType";
            this.colJournalType.OptionsColumn.AllowEdit = false;
            this.colJournalType.OptionsColumn.AllowFocus = false;
            this.colJournalType.OptionsColumn.AllowSize = false;
            this.colJournalType.OptionsColumn.FixedWidth = true;
            this.colJournalType.OptionsColumn.ReadOnly = true;
            this.colJournalType.Visible = true;
            this.colJournalType.VisibleIndex = 1;
            this.colJournalType.Width = 103;
            // 
            // colAmount
            // 
            this.colAmount.DisplayFormat.FormatString = "{0:N2}";
            this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.OptionsColumn.AllowEdit = false;
            this.colAmount.OptionsColumn.AllowFocus = false;
            this.colAmount.OptionsColumn.AllowSize = false;
            this.colAmount.OptionsColumn.FixedWidth = true;
            this.colAmount.OptionsColumn.ReadOnly = true;
            this.colAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", "{0:N2}")});
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 3;
            this.colAmount.Width = 80;
            // 
            // colByUser
            // 
            this.colByUser.FieldName = "ByUser";
            this.colByUser.Name = "colByUser";
            this.colByUser.Visible = true;
            this.colByUser.VisibleIndex = 4;
            this.colByUser.Width = 1055;
            // 
            // colClient
            // 
            this.colClient.FieldName = "Client";
            this.colClient.Name = "colClient";
            // 
            // colId1
            // 
            this.colId1.FieldName = "Id";
            this.colId1.Name = "colId1";
            // 
            // colLoanAppID
            // 
            this.colLoanAppID.FieldName = "LoanAppID";
            this.colLoanAppID.Name = "colLoanAppID";
            // 
            // colPFFinance
            // 
            this.colPFFinance.FieldName = "PFFinance";
            this.colPFFinance.Name = "colPFFinance";
            // 
            // gvFinance
            // 
            this.gvFinance.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID,
            this.colCustomerNumber,
            this.colCustomerName,
            this.colInvoiceNumber,
            this.colApplicationDate,
            this.colQuoteGUID,
            this.colQuoteAccepted,
            this.colQuoteStatus,
            this.colQuoteApproved,
            this.colQuoteRejectReason,
            this.colLoanApplicationID,
            this.colLoanAmount,
            this.colDepositoPaid,
            this.colDepositoAmount,
            this.colDepositoReceiptNumber,
            this.colLoanTerms,
            this.colLoanFirstDate,
            this.colInstallment,
            this.colPFAmount,
            this.colPFAmountPaid,
            this.colPFDatePaid,
            this.colIDDocUploaded,
            this.colIDDocFileGUID,
            this.colProofOfAddressUploaded,
            this.colProofOfAddressFileGUID,
            this.colSignedQuoteUploaded,
            this.colQuoteFileGUID,
            this.colSignedContractUploaded,
            this.colContractFileGUID,
            this.colSettlementRequested,
            this.colSettlementAmount,
            this.colSettlementDate,
            this.colSettlementPaidByCust,
            this.colSettlementPaidToFin,
            this.colLoanPaidInFullConfirmed,
            this.colAllowItemRelease,
            this.colItemsReleased,
            this.colReleasedDate,
            this.colContractCancelled,
            this.colContractCancelDate,
            this.colContractCancelReason,
            this.colContractCancelPenalty,
            this.colContractCancelPenaltyAmount});
            this.gvFinance.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvFinance.GridControl = this.gridControl1;
            this.gvFinance.Name = "gvFinance";
            this.gvFinance.OptionsView.ColumnAutoWidth = false;
            this.gvFinance.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gvFinance.OptionsView.EnableAppearanceEvenRow = true;
            this.gvFinance.OptionsView.EnableAppearanceOddRow = true;
            this.gvFinance.OptionsView.ShowGroupPanel = false;
            this.gvFinance.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvFinance_RowClick);
            this.gvFinance.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvFinance_RowCellClick);
            this.gvFinance.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvFinance_FocusedRowChanged);
            this.gvFinance.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvFinance_MouseUp);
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
            // colCustomerName
            // 
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            // 
            // colInvoiceNumber
            // 
            this.colInvoiceNumber.ColumnEdit = this.bbtnInvoice;
            this.colInvoiceNumber.FieldName = "InvoiceNumber";
            this.colInvoiceNumber.Name = "colInvoiceNumber";
            this.colInvoiceNumber.OptionsColumn.AllowSize = false;
            this.colInvoiceNumber.OptionsColumn.FixedWidth = true;
            this.colInvoiceNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colInvoiceNumber.Visible = true;
            this.colInvoiceNumber.VisibleIndex = 0;
            this.colInvoiceNumber.Width = 100;
            // 
            // bbtnInvoice
            // 
            this.bbtnInvoice.AutoHeight = false;
            this.bbtnInvoice.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bbtnInvoice.Name = "bbtnInvoice";
            this.bbtnInvoice.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnInvoice_ButtonClick);
            // 
            // colApplicationDate
            // 
            this.colApplicationDate.FieldName = "ApplicationDate";
            this.colApplicationDate.Name = "colApplicationDate";
            this.colApplicationDate.OptionsColumn.AllowEdit = false;
            this.colApplicationDate.OptionsColumn.AllowFocus = false;
            this.colApplicationDate.OptionsColumn.AllowSize = false;
            this.colApplicationDate.OptionsColumn.FixedWidth = true;
            this.colApplicationDate.OptionsColumn.ReadOnly = true;
            this.colApplicationDate.Visible = true;
            this.colApplicationDate.VisibleIndex = 1;
            // 
            // colQuoteGUID
            // 
            this.colQuoteGUID.FieldName = "QuoteGUID";
            this.colQuoteGUID.Name = "colQuoteGUID";
            // 
            // colQuoteAccepted
            // 
            this.colQuoteAccepted.FieldName = "QuoteAccepted";
            this.colQuoteAccepted.Name = "colQuoteAccepted";
            this.colQuoteAccepted.OptionsColumn.AllowEdit = false;
            this.colQuoteAccepted.OptionsColumn.AllowFocus = false;
            this.colQuoteAccepted.OptionsColumn.AllowSize = false;
            this.colQuoteAccepted.OptionsColumn.FixedWidth = true;
            this.colQuoteAccepted.OptionsColumn.ReadOnly = true;
            this.colQuoteAccepted.Visible = true;
            this.colQuoteAccepted.VisibleIndex = 3;
            this.colQuoteAccepted.Width = 65;
            // 
            // colQuoteStatus
            // 
            this.colQuoteStatus.FieldName = "QuoteStatus";
            this.colQuoteStatus.Name = "colQuoteStatus";
            this.colQuoteStatus.Visible = true;
            this.colQuoteStatus.VisibleIndex = 4;
            this.colQuoteStatus.Width = 100;
            // 
            // colQuoteApproved
            // 
            this.colQuoteApproved.FieldName = "QuoteApproved";
            this.colQuoteApproved.Name = "colQuoteApproved";
            this.colQuoteApproved.OptionsColumn.AllowEdit = false;
            this.colQuoteApproved.OptionsColumn.AllowFocus = false;
            this.colQuoteApproved.OptionsColumn.AllowSize = false;
            this.colQuoteApproved.OptionsColumn.FixedWidth = true;
            this.colQuoteApproved.OptionsColumn.ReadOnly = true;
            this.colQuoteApproved.Visible = true;
            this.colQuoteApproved.VisibleIndex = 5;
            this.colQuoteApproved.Width = 65;
            // 
            // colQuoteRejectReason
            // 
            this.colQuoteRejectReason.FieldName = "QuoteRejectReason";
            this.colQuoteRejectReason.Name = "colQuoteRejectReason";
            // 
            // colLoanApplicationID
            // 
            this.colLoanApplicationID.Caption = "Loan ID";
            this.colLoanApplicationID.FieldName = "LoanApplicationID";
            this.colLoanApplicationID.Name = "colLoanApplicationID";
            this.colLoanApplicationID.OptionsColumn.AllowEdit = false;
            this.colLoanApplicationID.OptionsColumn.AllowFocus = false;
            this.colLoanApplicationID.OptionsColumn.AllowSize = false;
            this.colLoanApplicationID.OptionsColumn.FixedWidth = true;
            this.colLoanApplicationID.OptionsColumn.ReadOnly = true;
            this.colLoanApplicationID.Visible = true;
            this.colLoanApplicationID.VisibleIndex = 2;
            // 
            // colLoanAmount
            // 
            this.colLoanAmount.DisplayFormat.FormatString = "{0:N2}";
            this.colLoanAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLoanAmount.FieldName = "LoanAmount";
            this.colLoanAmount.Name = "colLoanAmount";
            this.colLoanAmount.OptionsColumn.AllowEdit = false;
            this.colLoanAmount.OptionsColumn.AllowFocus = false;
            this.colLoanAmount.OptionsColumn.AllowSize = false;
            this.colLoanAmount.OptionsColumn.FixedWidth = true;
            this.colLoanAmount.OptionsColumn.ReadOnly = true;
            this.colLoanAmount.Visible = true;
            this.colLoanAmount.VisibleIndex = 6;
            // 
            // colDepositoPaid
            // 
            this.colDepositoPaid.FieldName = "DepositoPaid";
            this.colDepositoPaid.Name = "colDepositoPaid";
            // 
            // colDepositoAmount
            // 
            this.colDepositoAmount.FieldName = "DepositoAmount";
            this.colDepositoAmount.Name = "colDepositoAmount";
            // 
            // colDepositoReceiptNumber
            // 
            this.colDepositoReceiptNumber.FieldName = "DepositoReceiptNumber";
            this.colDepositoReceiptNumber.Name = "colDepositoReceiptNumber";
            // 
            // colLoanTerms
            // 
            this.colLoanTerms.FieldName = "LoanTerms";
            this.colLoanTerms.Name = "colLoanTerms";
            this.colLoanTerms.OptionsColumn.AllowEdit = false;
            this.colLoanTerms.OptionsColumn.AllowFocus = false;
            this.colLoanTerms.OptionsColumn.AllowSize = false;
            this.colLoanTerms.OptionsColumn.FixedWidth = true;
            this.colLoanTerms.OptionsColumn.ReadOnly = true;
            this.colLoanTerms.Visible = true;
            this.colLoanTerms.VisibleIndex = 7;
            this.colLoanTerms.Width = 48;
            // 
            // colLoanFirstDate
            // 
            this.colLoanFirstDate.FieldName = "LoanFirstDate";
            this.colLoanFirstDate.Name = "colLoanFirstDate";
            this.colLoanFirstDate.Visible = true;
            this.colLoanFirstDate.VisibleIndex = 8;
            // 
            // colInstallment
            // 
            this.colInstallment.DisplayFormat.FormatString = "{0:N2}";
            this.colInstallment.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInstallment.FieldName = "Installment";
            this.colInstallment.Name = "colInstallment";
            this.colInstallment.OptionsColumn.AllowEdit = false;
            this.colInstallment.OptionsColumn.AllowFocus = false;
            this.colInstallment.OptionsColumn.AllowSize = false;
            this.colInstallment.OptionsColumn.FixedWidth = true;
            this.colInstallment.OptionsColumn.ReadOnly = true;
            this.colInstallment.Visible = true;
            this.colInstallment.VisibleIndex = 9;
            // 
            // colPFAmount
            // 
            this.colPFAmount.DisplayFormat.FormatString = "{0:N2}";
            this.colPFAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPFAmount.FieldName = "PFAmount";
            this.colPFAmount.Name = "colPFAmount";
            this.colPFAmount.OptionsColumn.AllowEdit = false;
            this.colPFAmount.OptionsColumn.AllowFocus = false;
            this.colPFAmount.OptionsColumn.AllowSize = false;
            this.colPFAmount.OptionsColumn.FixedWidth = true;
            this.colPFAmount.OptionsColumn.ReadOnly = true;
            this.colPFAmount.Visible = true;
            this.colPFAmount.VisibleIndex = 10;
            // 
            // colPFAmountPaid
            // 
            this.colPFAmountPaid.FieldName = "PFAmountPaid";
            this.colPFAmountPaid.Name = "colPFAmountPaid";
            // 
            // colPFDatePaid
            // 
            this.colPFDatePaid.FieldName = "PFDatePaid";
            this.colPFDatePaid.Name = "colPFDatePaid";
            // 
            // colIDDocUploaded
            // 
            this.colIDDocUploaded.FieldName = "IDDocUploaded";
            this.colIDDocUploaded.Name = "colIDDocUploaded";
            // 
            // colIDDocFileGUID
            // 
            this.colIDDocFileGUID.FieldName = "IDDocFileGUID";
            this.colIDDocFileGUID.Name = "colIDDocFileGUID";
            // 
            // colProofOfAddressUploaded
            // 
            this.colProofOfAddressUploaded.FieldName = "ProofOfAddressUploaded";
            this.colProofOfAddressUploaded.Name = "colProofOfAddressUploaded";
            // 
            // colProofOfAddressFileGUID
            // 
            this.colProofOfAddressFileGUID.FieldName = "ProofOfAddressFileGUID";
            this.colProofOfAddressFileGUID.Name = "colProofOfAddressFileGUID";
            // 
            // colSignedQuoteUploaded
            // 
            this.colSignedQuoteUploaded.FieldName = "SignedQuoteUploaded";
            this.colSignedQuoteUploaded.Name = "colSignedQuoteUploaded";
            // 
            // colQuoteFileGUID
            // 
            this.colQuoteFileGUID.FieldName = "QuoteFileGUID";
            this.colQuoteFileGUID.Name = "colQuoteFileGUID";
            // 
            // colSignedContractUploaded
            // 
            this.colSignedContractUploaded.FieldName = "SignedContractUploaded";
            this.colSignedContractUploaded.Name = "colSignedContractUploaded";
            // 
            // colContractFileGUID
            // 
            this.colContractFileGUID.FieldName = "ContractFileGUID";
            this.colContractFileGUID.Name = "colContractFileGUID";
            // 
            // colSettlementRequested
            // 
            this.colSettlementRequested.FieldName = "SettlementRequested";
            this.colSettlementRequested.Name = "colSettlementRequested";
            // 
            // colSettlementAmount
            // 
            this.colSettlementAmount.FieldName = "SettlementAmount";
            this.colSettlementAmount.Name = "colSettlementAmount";
            // 
            // colSettlementDate
            // 
            this.colSettlementDate.FieldName = "SettlementDate";
            this.colSettlementDate.Name = "colSettlementDate";
            // 
            // colSettlementPaidByCust
            // 
            this.colSettlementPaidByCust.FieldName = "SettlementPaidByCust";
            this.colSettlementPaidByCust.Name = "colSettlementPaidByCust";
            // 
            // colSettlementPaidToFin
            // 
            this.colSettlementPaidToFin.FieldName = "SettlementPaidToFin";
            this.colSettlementPaidToFin.Name = "colSettlementPaidToFin";
            // 
            // colLoanPaidInFullConfirmed
            // 
            this.colLoanPaidInFullConfirmed.FieldName = "LoanPaidInFullConfirmed";
            this.colLoanPaidInFullConfirmed.Name = "colLoanPaidInFullConfirmed";
            // 
            // colAllowItemRelease
            // 
            this.colAllowItemRelease.FieldName = "AllowItemRelease";
            this.colAllowItemRelease.Name = "colAllowItemRelease";
            this.colAllowItemRelease.OptionsColumn.AllowEdit = false;
            this.colAllowItemRelease.OptionsColumn.AllowFocus = false;
            this.colAllowItemRelease.OptionsColumn.AllowSize = false;
            this.colAllowItemRelease.OptionsColumn.FixedWidth = true;
            this.colAllowItemRelease.OptionsColumn.ReadOnly = true;
            this.colAllowItemRelease.Visible = true;
            this.colAllowItemRelease.VisibleIndex = 11;
            this.colAllowItemRelease.Width = 57;
            // 
            // colItemsReleased
            // 
            this.colItemsReleased.FieldName = "ItemsReleased";
            this.colItemsReleased.Name = "colItemsReleased";
            this.colItemsReleased.OptionsColumn.AllowEdit = false;
            this.colItemsReleased.OptionsColumn.AllowFocus = false;
            this.colItemsReleased.OptionsColumn.AllowSize = false;
            this.colItemsReleased.OptionsColumn.FixedWidth = true;
            this.colItemsReleased.OptionsColumn.ReadOnly = true;
            this.colItemsReleased.Visible = true;
            this.colItemsReleased.VisibleIndex = 12;
            this.colItemsReleased.Width = 61;
            // 
            // colReleasedDate
            // 
            this.colReleasedDate.FieldName = "ReleasedDate";
            this.colReleasedDate.Name = "colReleasedDate";
            // 
            // colContractCancelled
            // 
            this.colContractCancelled.FieldName = "ContractCancelled";
            this.colContractCancelled.Name = "colContractCancelled";
            this.colContractCancelled.Visible = true;
            this.colContractCancelled.VisibleIndex = 13;
            // 
            // colContractCancelDate
            // 
            this.colContractCancelDate.FieldName = "ContractCancelDate";
            this.colContractCancelDate.Name = "colContractCancelDate";
            // 
            // colContractCancelReason
            // 
            this.colContractCancelReason.FieldName = "ContractCancelReason";
            this.colContractCancelReason.Name = "colContractCancelReason";
            // 
            // colContractCancelPenalty
            // 
            this.colContractCancelPenalty.FieldName = "ContractCancelPenalty";
            this.colContractCancelPenalty.Name = "colContractCancelPenalty";
            // 
            // colContractCancelPenaltyAmount
            // 
            this.colContractCancelPenaltyAmount.FieldName = "ContractCancelPenaltyAmount";
            this.colContractCancelPenaltyAmount.Name = "colContractCancelPenaltyAmount";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnPeerFinPayment);
            this.panelControl2.Controls.Add(this.btnPrint);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 436);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl2.Size = new System.Drawing.Size(775, 37);
            this.panelControl2.TabIndex = 2;
            // 
            // btnPeerFinPayment
            // 
            this.btnPeerFinPayment.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPeerFinPayment.Image = ((System.Drawing.Image)(resources.GetObject("btnPeerFinPayment.Image")));
            this.btnPeerFinPayment.Location = new System.Drawing.Point(3, 3);
            this.btnPeerFinPayment.Name = "btnPeerFinPayment";
            this.btnPeerFinPayment.Size = new System.Drawing.Size(170, 31);
            this.btnPeerFinPayment.TabIndex = 7;
            this.btnPeerFinPayment.Text = "Take PeerFin Payment";
            this.btnPeerFinPayment.Click += new System.EventHandler(this.btnPeerFinPayment_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(686, 3);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnPrint.Size = new System.Drawing.Size(86, 31);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.Text = "Print";
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnView),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnGetSettlement),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnCancelFinance),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnAllowRelease)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // bbtnView
            // 
            this.bbtnView.Caption = "View Finance";
            this.bbtnView.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnView.Glyph")));
            this.bbtnView.Id = 1;
            this.bbtnView.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnView.LargeGlyph")));
            this.bbtnView.Name = "bbtnView";
            this.bbtnView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnView_ItemClick);
            // 
            // bbtnGetSettlement
            // 
            this.bbtnGetSettlement.Caption = "Get Settlement";
            this.bbtnGetSettlement.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnGetSettlement.Glyph")));
            this.bbtnGetSettlement.Id = 0;
            this.bbtnGetSettlement.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnGetSettlement.LargeGlyph")));
            this.bbtnGetSettlement.Name = "bbtnGetSettlement";
            this.bbtnGetSettlement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnGetSettlement_ItemClick);
            // 
            // bbtnCancelFinance
            // 
            this.bbtnCancelFinance.Caption = "Cancel Finance";
            this.bbtnCancelFinance.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnCancelFinance.Glyph")));
            this.bbtnCancelFinance.Id = 2;
            this.bbtnCancelFinance.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnCancelFinance.LargeGlyph")));
            this.bbtnCancelFinance.Name = "bbtnCancelFinance";
            this.bbtnCancelFinance.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnCancelFinance_ItemClick);
            // 
            // bbtnAllowRelease
            // 
            this.bbtnAllowRelease.Caption = "Allow Release";
            this.bbtnAllowRelease.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnAllowRelease.Glyph")));
            this.bbtnAllowRelease.Id = 3;
            this.bbtnAllowRelease.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnAllowRelease.LargeGlyph")));
            this.bbtnAllowRelease.Name = "bbtnAllowRelease";
            this.bbtnAllowRelease.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnAllowRelease_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbtnGetSettlement,
            this.bbtnView,
            this.bbtnCancelFinance,
            this.bbtnAllowRelease});
            this.barManager1.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlTop.Size = new System.Drawing.Size(775, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 473);
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlBottom.Size = new System.Drawing.Size(775, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 473);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(775, 0);
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 473);
            // 
            // ctrlCustFinance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctrlCustFinance";
            this.Size = new System.Drawing.Size(775, 473);
            this.Load += new System.EventHandler(this.ctrlCustFinance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvFinItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnViewFA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPFFinance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPFPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnViewPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFinance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFinance;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colApplicationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colQuoteGUID;
        private DevExpress.XtraGrid.Columns.GridColumn colQuoteAccepted;
        private DevExpress.XtraGrid.Columns.GridColumn colQuoteStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colQuoteApproved;
        private DevExpress.XtraGrid.Columns.GridColumn colQuoteRejectReason;
        private DevExpress.XtraGrid.Columns.GridColumn colLoanApplicationID;
        private DevExpress.XtraGrid.Columns.GridColumn colLoanAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colDepositoPaid;
        private DevExpress.XtraGrid.Columns.GridColumn colDepositoAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colDepositoReceiptNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colLoanTerms;
        private DevExpress.XtraGrid.Columns.GridColumn colLoanFirstDate;
        private DevExpress.XtraGrid.Columns.GridColumn colInstallment;
        private DevExpress.XtraGrid.Columns.GridColumn colPFAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colPFAmountPaid;
        private DevExpress.XtraGrid.Columns.GridColumn colPFDatePaid;
        private DevExpress.XtraGrid.Columns.GridColumn colIDDocUploaded;
        private DevExpress.XtraGrid.Columns.GridColumn colIDDocFileGUID;
        private DevExpress.XtraGrid.Columns.GridColumn colProofOfAddressUploaded;
        private DevExpress.XtraGrid.Columns.GridColumn colProofOfAddressFileGUID;
        private DevExpress.XtraGrid.Columns.GridColumn colSignedQuoteUploaded;
        private DevExpress.XtraGrid.Columns.GridColumn colQuoteFileGUID;
        private DevExpress.XtraGrid.Columns.GridColumn colSignedContractUploaded;
        private DevExpress.XtraGrid.Columns.GridColumn colContractFileGUID;
        private DevExpress.XtraGrid.Columns.GridColumn colSettlementRequested;
        private DevExpress.XtraGrid.Columns.GridColumn colSettlementAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colSettlementDate;
        private DevExpress.XtraGrid.Columns.GridColumn colSettlementPaidByCust;
        private DevExpress.XtraGrid.Columns.GridColumn colSettlementPaidToFin;
        private DevExpress.XtraGrid.Columns.GridColumn colLoanPaidInFullConfirmed;
        private DevExpress.XtraGrid.Columns.GridColumn colAllowItemRelease;
        private DevExpress.XtraGrid.Columns.GridColumn colItemsReleased;
        private DevExpress.XtraGrid.Columns.GridColumn colReleasedDate;
        private DevExpress.XtraGrid.Columns.GridColumn colContractCancelled;
        private DevExpress.XtraGrid.Columns.GridColumn colContractCancelDate;
        private DevExpress.XtraGrid.Columns.GridColumn colContractCancelReason;
        private DevExpress.XtraGrid.Columns.GridColumn colContractCancelPenalty;
        private DevExpress.XtraGrid.Columns.GridColumn colContractCancelPenaltyAmount;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnInvoice;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem bbtnGetSettlement;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem bbtnView;
        private DevExpress.XtraBars.BarButtonItem bbtnCancelFinance;
        private DevExpress.XtraBars.BarButtonItem bbtnAllowRelease;
        private DevExpress.XtraEditors.SimpleButton btnPeerFinPayment;
        private System.Windows.Forms.BindingSource bsPFFinance;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPFPayments;
        private DevExpress.XtraGrid.Columns.GridColumn colJournalDate;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiptNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colByUser;
        private DevExpress.XtraGrid.Columns.GridColumn colClient;
        private DevExpress.XtraGrid.Columns.GridColumn colId1;
        private DevExpress.XtraGrid.Columns.GridColumn colLoanAppID;
        private DevExpress.XtraGrid.Columns.GridColumn colPFFinance;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnViewPayment;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFinItems;
        private DevExpress.XtraGrid.Columns.GridColumn colItemCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colFinanceAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnViewFA;
        private DevExpress.XtraGrid.Columns.GridColumn colJournalType;
    }
}
