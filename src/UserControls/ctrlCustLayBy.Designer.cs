namespace MiraLin.UserControls
{
    partial class ctrlCustLayBy
    {
        ///
        ///  Required designer variable.
        ///
        private System.ComponentModel.IContainer components = null;

        ///
        ///  Clean up any resources being used.
        ///

        ///  true if managed resources should be disposed; otherwise, false.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        ///
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        ///

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlCustLayBy));
            this.gvItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLayById1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSerialNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLBAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLayByAgreement = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bsLayByAgreement = new System.Windows.Forms.BindingSource(this.components);
            this.gvPayments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClient = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJournalDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiptNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnViewPayment = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colJournalType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLayByID2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colByUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLayByAgreement1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvAgreement = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLayById = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreateDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgreementNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnViewAgreement = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colLayByStatusId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnViewInvoice = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colCustomerNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeposit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTerms = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmountRepayable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInstalmentAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInstalmentMethod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirstInstallmentDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFinalInstallmentDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDealerAmountPayable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDealerAmountPaid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDealerPaymentDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDealerPaymentRef = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransSettled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransSettleDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransCancelled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransCancelDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransItemReleased = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransItemReleaseDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIdNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCellphone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRepSignature = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClientSignature = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGender = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccountHolderName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccountNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTown = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInsuranceRequired = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnLayByPayment = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bbtnRequestStatement = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnRequestCancellation = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnRequestRelease = new DevExpress.XtraBars.BarButtonItem();
            this.pumLayBy = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbtnRequestSettlement = new DevExpress.XtraBars.BarButtonItem();
            this.pmPayments = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbtnResubmitPayment = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLayByAgreement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnViewPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAgreement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnViewAgreement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnViewInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumLayBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmPayments)).BeginInit();
            this.SuspendLayout();
            //
            //  gvItems
            //
            this.gvItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID1,
            this.colLayById1,
            this.colItemCode,
            this.colDescription,
            this.colSerialNumber,
            this.colLBAmount,
            this.colLayByAgreement});
            this.gvItems.GridControl = this.gridControl1;
            this.gvItems.Name = "gvItems";
            this.gvItems.OptionsView.ShowGroupPanel = false;
            //
            //  colID1
            //
            this.colID1.FieldName = "ID";
            this.colID1.Name = "colID1";
            //
            //  colLayById1
            //
            this.colLayById1.FieldName = "LayById";
            this.colLayById1.Name = "colLayById1";
            //
            //  colItemCode
            //
            this.colItemCode.FieldName = "ItemCode";
            this.colItemCode.Name = "colItemCode";
            this.colItemCode.Visible = true;
            this.colItemCode.VisibleIndex = 0;
            //
            //  colDescription
            //
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            //
            //  colSerialNumber
            //
            this.colSerialNumber.FieldName = "SerialNumber";
            this.colSerialNumber.Name = "colSerialNumber";
            this.colSerialNumber.Visible = true;
            this.colSerialNumber.VisibleIndex = 2;
            //
            //  colLBAmount
            //
            this.colLBAmount.DisplayFormat.FormatString = "{0:N2}";
            this.colLBAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLBAmount.FieldName = "LBAmount";
            this.colLBAmount.Name = "colLBAmount";
            this.colLBAmount.OptionsColumn.AllowEdit = false;
            this.colLBAmount.OptionsColumn.AllowFocus = false;
            this.colLBAmount.OptionsColumn.AllowSize = false;
            this.colLBAmount.OptionsColumn.FixedWidth = true;
            this.colLBAmount.OptionsColumn.ReadOnly = true;
            this.colLBAmount.Visible = true;
            this.colLBAmount.VisibleIndex = 3;
            this.colLBAmount.Width = 50;
            //
            //  colLayByAgreement
            //
            this.colLayByAgreement.FieldName = "LayByAgreement";
            this.colLayByAgreement.Name = "colLayByAgreement";
            //
            //  gridControl1
            //
            this.gridControl1.DataSource = this.bsLayByAgreement;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridLevelNode1.LevelTemplate = this.gvItems;
            gridLevelNode1.RelationName = "LBItems";
            gridLevelNode2.LevelTemplate = this.gvPayments;
            gridLevelNode2.RelationName = "LBPayments";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2});
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gvAgreement;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnViewAgreement,
            this.bbtnViewInvoice,
            this.btnViewPayment});
            this.gridControl1.Size = new System.Drawing.Size(664, 354);
            this.gridControl1.TabIndex = 4;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPayments,
            this.gvAgreement,
            this.gvItems});
            //
            //  bsLayByAgreement
            //
            this.bsLayByAgreement.DataSource = typeof(MelvinixDataLib.LayByAgreement);
            //
            //  gvPayments
            //
            this.gvPayments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId2,
            this.colClient,
            this.colJournalDate,
            this.colReceiptNumber,
            this.colJournalType,
            this.colAmount,
            this.colLayByID2,
            this.colByUser,
            this.colLayByAgreement1});
            this.gvPayments.GridControl = this.gridControl1;
            this.gvPayments.Name = "gvPayments";
            this.gvPayments.OptionsView.ColumnAutoWidth = false;
            this.gvPayments.OptionsView.ShowFooter = true;
            this.gvPayments.OptionsView.ShowGroupPanel = false;
            this.gvPayments.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvPayments_RowClick);
            this.gvPayments.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvPayments_RowCellClick);
            this.gvPayments.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvPayments_FocusedRowChanged);
            this.gvPayments.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvPayments_MouseUp);
            //
            //  colId2
            //
            this.colId2.FieldName = "Id";
            this.colId2.Name = "colId2";
            //
            //  colClient
            //
            this.colClient.FieldName = "Client";
            this.colClient.Name = "colClient";
            //
            //  colJournalDate
            //
            this.colJournalDate.Caption = "Journal Date";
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
            //  colReceiptNumber
            //
            this.colReceiptNumber.Caption = "Receipt #";
            this.colReceiptNumber.ColumnEdit = this.btnViewPayment;
            this.colReceiptNumber.FieldName = "ReceiptNumber";
            this.colReceiptNumber.Name = "colReceiptNumber";
            this.colReceiptNumber.OptionsColumn.AllowSize = false;
            this.colReceiptNumber.OptionsColumn.FixedWidth = true;
            this.colReceiptNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            this.colReceiptNumber.Visible = true;
            this.colReceiptNumber.VisibleIndex = 2;
            this.colReceiptNumber.Width = 120;
            //
            //  btnViewPayment
            //
            this.btnViewPayment.AutoHeight = false;
            this.btnViewPayment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnViewPayment.Name = "btnViewPayment";
            this.btnViewPayment.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnViewPayment_ButtonClick);
            //
            //  colJournalType
            //
            this.colJournalType.Caption = "Journal Type";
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
            //  colAmount
            //
            this.colAmount.Caption = "Amount";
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
            //  colLayByID2
            //
            this.colLayByID2.FieldName = "LayByID";
            this.colLayByID2.Name = "colLayByID2";
            //
            //  colByUser
            //
            this.colByUser.Caption = "By User";
            this.colByUser.FieldName = "ByUser";
            this.colByUser.Name = "colByUser";
            this.colByUser.OptionsColumn.AllowEdit = false;
            this.colByUser.OptionsColumn.AllowFocus = false;
            this.colByUser.OptionsColumn.AllowSize = false;
            this.colByUser.OptionsColumn.FixedWidth = true;
            this.colByUser.OptionsColumn.ReadOnly = true;
            this.colByUser.Visible = true;
            this.colByUser.VisibleIndex = 4;
            this.colByUser.Width = 130;
            //
            //  colLayByAgreement1
            //
            this.colLayByAgreement1.FieldName = "LayByAgreement";
            this.colLayByAgreement1.Name = "colLayByAgreement1";
            //
            //  gvAgreement
            //
            this.gvAgreement.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID,
            this.colLayById,
            this.colCreateDate,
            this.colAgreementNumber,
            this.colLayByStatusId,
            this.colInvoiceNumber,
            this.colCustomerNumber,
            this.colInvoiceDate,
            this.colInvoiceAmount,
            this.colDeposit,
            this.colTerms,
            this.colAmountRepayable,
            this.colInstalmentAmount,
            this.colInstalmentMethod,
            this.colFirstInstallmentDate,
            this.colFinalInstallmentDate,
            this.colDealerAmountPayable,
            this.colDealerAmountPaid,
            this.colDealerPaymentDate,
            this.colDealerPaymentRef,
            this.colTransSettled,
            this.colTransSettleDate,
            this.colTransCancelled,
            this.colTransCancelDate,
            this.colTransItemReleased,
            this.colTransItemReleaseDate,
            this.colTitle,
            this.colFullName,
            this.colAddress,
            this.colIdNumber,
            this.colCellphone,
            this.colEmail,
            this.colRepSignature,
            this.colClientSignature,
            this.colGender,
            this.colBank,
            this.colAccountHolderName,
            this.colAccountNumber,
            this.colTown,
            this.colInsuranceRequired});
            this.gvAgreement.GridControl = this.gridControl1;
            this.gvAgreement.Name = "gvAgreement";
            this.gvAgreement.OptionsView.ColumnAutoWidth = false;
            this.gvAgreement.OptionsView.ShowGroupPanel = false;
            this.gvAgreement.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvAgreement_RowClick);
            this.gvAgreement.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvAgreement_RowCellClick);
            this.gvAgreement.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvAgreement_FocusedRowChanged);
            this.gvAgreement.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvAgreement_MouseUp);
            //
            //  colID
            //
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            //
            //  colLayById
            //
            this.colLayById.FieldName = "LayById";
            this.colLayById.Name = "colLayById";
            //
            //  colCreateDate
            //
            this.colCreateDate.FieldName = "CreateDate";
            this.colCreateDate.Name = "colCreateDate";
            this.colCreateDate.OptionsColumn.AllowEdit = false;
            this.colCreateDate.OptionsColumn.AllowFocus = false;
            this.colCreateDate.OptionsColumn.AllowSize = false;
            this.colCreateDate.OptionsColumn.FixedWidth = true;
            this.colCreateDate.OptionsColumn.ReadOnly = true;
            this.colCreateDate.Visible = true;
            this.colCreateDate.VisibleIndex = 1;
            this.colCreateDate.Width = 80;
            //
            //  colAgreementNumber
            //
            this.colAgreementNumber.Caption = "Agreement #";
            this.colAgreementNumber.ColumnEdit = this.bbtnViewAgreement;
            this.colAgreementNumber.FieldName = "AgreementNumber";
            this.colAgreementNumber.Name = "colAgreementNumber";
            this.colAgreementNumber.OptionsColumn.AllowSize = false;
            this.colAgreementNumber.OptionsColumn.FixedWidth = true;
            this.colAgreementNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            this.colAgreementNumber.Visible = true;
            this.colAgreementNumber.VisibleIndex = 0;
            this.colAgreementNumber.Width = 100;
            //
            //  bbtnViewAgreement
            //
            this.bbtnViewAgreement.AutoHeight = false;
            this.bbtnViewAgreement.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bbtnViewAgreement.Name = "bbtnViewAgreement";
            this.bbtnViewAgreement.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnViewAgreement_ButtonClick);
            //
            //  colLayByStatusId
            //
            this.colLayByStatusId.FieldName = "LayByStatusId";
            this.colLayByStatusId.Name = "colLayByStatusId";
            //
            //  colInvoiceNumber
            //
            this.colInvoiceNumber.Caption = "Invoice #";
            this.colInvoiceNumber.ColumnEdit = this.bbtnViewInvoice;
            this.colInvoiceNumber.FieldName = "InvoiceNumber";
            this.colInvoiceNumber.Name = "colInvoiceNumber";
            this.colInvoiceNumber.OptionsColumn.AllowSize = false;
            this.colInvoiceNumber.OptionsColumn.FixedWidth = true;
            this.colInvoiceNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            this.colInvoiceNumber.Visible = true;
            this.colInvoiceNumber.VisibleIndex = 2;
            this.colInvoiceNumber.Width = 100;
            //
            //  bbtnViewInvoice
            //
            this.bbtnViewInvoice.AutoHeight = false;
            this.bbtnViewInvoice.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bbtnViewInvoice.Name = "bbtnViewInvoice";
            this.bbtnViewInvoice.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnViewInvoice_ButtonClick);
            //
            //  colCustomerNumber
            //
            this.colCustomerNumber.FieldName = "CustomerNumber";
            this.colCustomerNumber.Name = "colCustomerNumber";
            //
            //  colInvoiceDate
            //
            this.colInvoiceDate.FieldName = "InvoiceDate";
            this.colInvoiceDate.Name = "colInvoiceDate";
            //
            //  colInvoiceAmount
            //
            this.colInvoiceAmount.FieldName = "InvoiceAmount";
            this.colInvoiceAmount.Name = "colInvoiceAmount";
            //
            //  colDeposit
            //
            this.colDeposit.FieldName = "Deposit";
            this.colDeposit.Name = "colDeposit";
            //
            //  colTerms
            //
            this.colTerms.Caption = "Terms";
            this.colTerms.FieldName = "Terms";
            this.colTerms.Name = "colTerms";
            this.colTerms.OptionsColumn.AllowEdit = false;
            this.colTerms.OptionsColumn.AllowFocus = false;
            this.colTerms.OptionsColumn.AllowSize = false;
            this.colTerms.OptionsColumn.FixedWidth = true;
            this.colTerms.OptionsColumn.ReadOnly = true;
            this.colTerms.Visible = true;
            this.colTerms.VisibleIndex = 6;
            this.colTerms.Width = 50;
            //
            //  colAmountRepayable
            //
            this.colAmountRepayable.Caption = "Amount";
            this.colAmountRepayable.DisplayFormat.FormatString = "{0:N2}";
            this.colAmountRepayable.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmountRepayable.FieldName = "AmountRepayable";
            this.colAmountRepayable.Name = "colAmountRepayable";
            this.colAmountRepayable.OptionsColumn.AllowEdit = false;
            this.colAmountRepayable.OptionsColumn.AllowFocus = false;
            this.colAmountRepayable.OptionsColumn.AllowSize = false;
            this.colAmountRepayable.OptionsColumn.FixedWidth = true;
            this.colAmountRepayable.OptionsColumn.ReadOnly = true;
            this.colAmountRepayable.Visible = true;
            this.colAmountRepayable.VisibleIndex = 3;
            this.colAmountRepayable.Width = 85;
            //
            //  colInstalmentAmount
            //
            this.colInstalmentAmount.Caption = "Instalment";
            this.colInstalmentAmount.DisplayFormat.FormatString = "{0:N2}";
            this.colInstalmentAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInstalmentAmount.FieldName = "InstalmentAmount";
            this.colInstalmentAmount.Name = "colInstalmentAmount";
            this.colInstalmentAmount.OptionsColumn.AllowEdit = false;
            this.colInstalmentAmount.OptionsColumn.AllowFocus = false;
            this.colInstalmentAmount.OptionsColumn.AllowSize = false;
            this.colInstalmentAmount.OptionsColumn.FixedWidth = true;
            this.colInstalmentAmount.OptionsColumn.ReadOnly = true;
            this.colInstalmentAmount.Visible = true;
            this.colInstalmentAmount.VisibleIndex = 4;
            this.colInstalmentAmount.Width = 85;
            //
            //  colInstalmentMethod
            //
            this.colInstalmentMethod.FieldName = "InstalmentMethod";
            this.colInstalmentMethod.Name = "colInstalmentMethod";
            //
            //  colFirstInstallmentDate
            //
            this.colFirstInstallmentDate.Caption = "1st Inst";
            this.colFirstInstallmentDate.FieldName = "FirstInstallmentDate";
            this.colFirstInstallmentDate.Name = "colFirstInstallmentDate";
            this.colFirstInstallmentDate.OptionsColumn.AllowEdit = false;
            this.colFirstInstallmentDate.OptionsColumn.AllowFocus = false;
            this.colFirstInstallmentDate.OptionsColumn.AllowSize = false;
            this.colFirstInstallmentDate.OptionsColumn.FixedWidth = true;
            this.colFirstInstallmentDate.OptionsColumn.ReadOnly = true;
            this.colFirstInstallmentDate.Visible = true;
            this.colFirstInstallmentDate.VisibleIndex = 5;
            this.colFirstInstallmentDate.Width = 85;
            //
            //  colFinalInstallmentDate
            //
            this.colFinalInstallmentDate.FieldName = "FinalInstallmentDate";
            this.colFinalInstallmentDate.Name = "colFinalInstallmentDate";
            //
            //  colDealerAmountPayable
            //
            this.colDealerAmountPayable.FieldName = "DealerAmountPayable";
            this.colDealerAmountPayable.Name = "colDealerAmountPayable";
            //
            //  colDealerAmountPaid
            //
            this.colDealerAmountPaid.FieldName = "DealerAmountPaid";
            this.colDealerAmountPaid.Name = "colDealerAmountPaid";
            //
            //  colDealerPaymentDate
            //
            this.colDealerPaymentDate.FieldName = "DealerPaymentDate";
            this.colDealerPaymentDate.Name = "colDealerPaymentDate";
            //
            //  colDealerPaymentRef
            //
            this.colDealerPaymentRef.FieldName = "DealerPaymentRef";
            this.colDealerPaymentRef.Name = "colDealerPaymentRef";
            //
            //  colTransSettled
            //
            this.colTransSettled.Caption = "Settled";
            this.colTransSettled.FieldName = "TransSettled";
            this.colTransSettled.Name = "colTransSettled";
            this.colTransSettled.OptionsColumn.AllowEdit = false;
            this.colTransSettled.OptionsColumn.AllowFocus = false;
            this.colTransSettled.OptionsColumn.AllowSize = false;
            this.colTransSettled.OptionsColumn.FixedWidth = true;
            this.colTransSettled.OptionsColumn.ReadOnly = true;
            this.colTransSettled.Visible = true;
            this.colTransSettled.VisibleIndex = 7;
            this.colTransSettled.Width = 80;
            //
            //  colTransSettleDate
            //
            this.colTransSettleDate.FieldName = "TransSettleDate";
            this.colTransSettleDate.Name = "colTransSettleDate";
            //
            //  colTransCancelled
            //
            this.colTransCancelled.Caption = "Cancelled";
            this.colTransCancelled.FieldName = "TransCancelled";
            this.colTransCancelled.Name = "colTransCancelled";
            this.colTransCancelled.OptionsColumn.AllowEdit = false;
            this.colTransCancelled.OptionsColumn.AllowFocus = false;
            this.colTransCancelled.OptionsColumn.AllowSize = false;
            this.colTransCancelled.OptionsColumn.FixedWidth = true;
            this.colTransCancelled.OptionsColumn.ReadOnly = true;
            this.colTransCancelled.Visible = true;
            this.colTransCancelled.VisibleIndex = 8;
            this.colTransCancelled.Width = 80;
            //
            //  colTransCancelDate
            //
            this.colTransCancelDate.FieldName = "TransCancelDate";
            this.colTransCancelDate.Name = "colTransCancelDate";
            //
            //  colTransItemReleased
            //
            this.colTransItemReleased.Caption = "Release";
            this.colTransItemReleased.FieldName = "TransItemReleased";
            this.colTransItemReleased.Name = "colTransItemReleased";
            this.colTransItemReleased.OptionsColumn.AllowEdit = false;
            this.colTransItemReleased.OptionsColumn.AllowFocus = false;
            this.colTransItemReleased.OptionsColumn.AllowSize = false;
            this.colTransItemReleased.OptionsColumn.FixedWidth = true;
            this.colTransItemReleased.OptionsColumn.ReadOnly = true;
            this.colTransItemReleased.Visible = true;
            this.colTransItemReleased.VisibleIndex = 9;
            this.colTransItemReleased.Width = 80;
            //
            //  colTransItemReleaseDate
            //
            this.colTransItemReleaseDate.FieldName = "TransItemReleaseDate";
            this.colTransItemReleaseDate.Name = "colTransItemReleaseDate";
            //
            //  colTitle
            //
            this.colTitle.FieldName = "Title";
            this.colTitle.Name = "colTitle";
            //
            //  colFullName
            //
            this.colFullName.FieldName = "FullName";
            this.colFullName.Name = "colFullName";
            //
            //  colAddress
            //
            this.colAddress.FieldName = "Address";
            this.colAddress.Name = "colAddress";
            //
            //  colIdNumber
            //
            this.colIdNumber.FieldName = "IdNumber";
            this.colIdNumber.Name = "colIdNumber";
            //
            //  colCellphone
            //
            this.colCellphone.FieldName = "Cellphone";
            this.colCellphone.Name = "colCellphone";
            //
            //  colEmail
            //
            this.colEmail.FieldName = "Email";
            this.colEmail.Name = "colEmail";
            //
            //  colRepSignature
            //
            this.colRepSignature.FieldName = "RepSignature";
            this.colRepSignature.Name = "colRepSignature";
            //
            //  colClientSignature
            //
            this.colClientSignature.FieldName = "ClientSignature";
            this.colClientSignature.Name = "colClientSignature";
            //
            //  colGender
            //
            this.colGender.FieldName = "Gender";
            this.colGender.Name = "colGender";
            //
            //  colBank
            //
            this.colBank.FieldName = "Bank";
            this.colBank.Name = "colBank";
            //
            //  colAccountHolderName
            //
            this.colAccountHolderName.FieldName = "AccountHolderName";
            this.colAccountHolderName.Name = "colAccountHolderName";
            //
            //  colAccountNumber
            //
            this.colAccountNumber.FieldName = "AccountNumber";
            this.colAccountNumber.Name = "colAccountNumber";
            //
            //  colTown
            //
            this.colTown.FieldName = "Town";
            this.colTown.Name = "colTown";
            //
            //  colInsuranceRequired
            //
            this.colInsuranceRequired.FieldName = "InsuranceRequired";
            this.colInsuranceRequired.Name = "colInsuranceRequired";
            //
            //  panelControl2
            //
            this.panelControl2.Controls.Add(this.btnLayByPayment);
            this.panelControl2.Controls.Add(this.btnPrint);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 354);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl2.Size = new System.Drawing.Size(664, 30);
            this.panelControl2.TabIndex = 3;
            //
            //  btnLayByPayment
            //
            this.btnLayByPayment.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLayByPayment.Image = ((System.Drawing.Image)(resources.GetObject("btnLayByPayment.Image")));
            this.btnLayByPayment.Location = new System.Drawing.Point(3, 3);
            this.btnLayByPayment.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLayByPayment.Name = "btnLayByPayment";
            this.btnLayByPayment.Size = new System.Drawing.Size(146, 24);
            this.btnLayByPayment.TabIndex = 7;
            this.btnLayByPayment.Text = "Take Lay-By Payment";
            this.btnLayByPayment.Click += new System.EventHandler(this.btnLayByPayment_Click);
            //
            //  btnPrint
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
            //  barManager1
            //
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbtnRequestStatement,
            this.bbtnRequestCancellation,
            this.bbtnRequestRelease,
            this.bbtnRequestSettlement,
            this.bbtnResubmitPayment});
            this.barManager1.MaxItemId = 5;
            //
            //  barDockControlTop
            //
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlTop.Size = new System.Drawing.Size(664, 0);
            //
            //  barDockControlBottom
            //
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 384);
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlBottom.Size = new System.Drawing.Size(664, 0);
            //
            //  barDockControlLeft
            //
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 384);
            //
            //  barDockControlRight
            //
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(664, 0);
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 384);
            //
            //  bbtnRequestStatement
            //
            this.bbtnRequestStatement.Caption = "Request Statement";
            this.bbtnRequestStatement.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnRequestStatement.Glyph")));
            this.bbtnRequestStatement.Id = 0;
            this.bbtnRequestStatement.Name = "bbtnRequestStatement";
            this.bbtnRequestStatement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnRequestStatement_ItemClick);
            //
            //  bbtnRequestCancellation
            //
            this.bbtnRequestCancellation.Caption = "Request Cancellation";
            this.bbtnRequestCancellation.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnRequestCancellation.Glyph")));
            this.bbtnRequestCancellation.Id = 1;
            this.bbtnRequestCancellation.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnRequestCancellation.LargeGlyph")));
            this.bbtnRequestCancellation.Name = "bbtnRequestCancellation";
            this.bbtnRequestCancellation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnRequestCancellation_ItemClick);
            //
            //  bbtnRequestRelease
            //
            this.bbtnRequestRelease.Caption = "Request Release";
            this.bbtnRequestRelease.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnRequestRelease.Glyph")));
            this.bbtnRequestRelease.Id = 2;
            this.bbtnRequestRelease.Name = "bbtnRequestRelease";
            this.bbtnRequestRelease.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnRequestRelease_ItemClick);
            //
            //  pumLayBy
            //
            this.pumLayBy.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnRequestStatement),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnRequestCancellation),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnRequestRelease),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnRequestSettlement)});
            this.pumLayBy.Manager = this.barManager1;
            this.pumLayBy.Name = "pumLayBy";
            //
            //  bbtnRequestSettlement
            //
            this.bbtnRequestSettlement.Caption = "Request Settlement";
            this.bbtnRequestSettlement.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnRequestSettlement.Glyph")));
            this.bbtnRequestSettlement.Id = 3;
            this.bbtnRequestSettlement.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnRequestSettlement.LargeGlyph")));
            this.bbtnRequestSettlement.Name = "bbtnRequestSettlement";
            this.bbtnRequestSettlement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnRequestSettlement_ItemClick);
            //
            //  pmPayments
            //
            this.pmPayments.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnResubmitPayment)});
            this.pmPayments.Manager = this.barManager1;
            this.pmPayments.Name = "pmPayments";
            //
            //  bbtnResubmitPayment
            //
            this.bbtnResubmitPayment.Caption = "Resubmit Payment";
            this.bbtnResubmitPayment.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnResubmitPayment.Glyph")));
            this.bbtnResubmitPayment.Id = 4;
            this.bbtnResubmitPayment.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnResubmitPayment.LargeGlyph")));
            this.bbtnResubmitPayment.Name = "bbtnResubmitPayment";
            this.bbtnResubmitPayment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnResubmitPayment_ItemClick);
            //
            //  ctrlCustLayBy
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "ctrlCustLayBy";
            this.Size = new System.Drawing.Size(664, 384);
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLayByAgreement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnViewPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAgreement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnViewAgreement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnViewInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumLayBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmPayments)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.Views.Grid.GridView DetailViewFirearm;
        private DevExpress.XtraGrid.Views.Grid.GridView DetailViewPayment;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnLayByPayment;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource bsLayByAgreement;
        private DevExpress.XtraGrid.Views.Grid.GridView gvItems;
        private DevExpress.XtraGrid.Columns.GridColumn colID1;
        private DevExpress.XtraGrid.Columns.GridColumn colLayById1;
        private DevExpress.XtraGrid.Columns.GridColumn colItemCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colLBAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colLayByAgreement;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPayments;
        private DevExpress.XtraGrid.Columns.GridColumn colId2;
        private DevExpress.XtraGrid.Columns.GridColumn colClient;
        private DevExpress.XtraGrid.Columns.GridColumn colJournalDate;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiptNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colLayByID2;
        private DevExpress.XtraGrid.Columns.GridColumn colJournalType;
        private DevExpress.XtraGrid.Columns.GridColumn colByUser;
        private DevExpress.XtraGrid.Columns.GridColumn colLayByAgreement1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAgreement;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colLayById;
        private DevExpress.XtraGrid.Columns.GridColumn colAgreementNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCreateDate;
        private DevExpress.XtraGrid.Columns.GridColumn colLayByStatusId;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceDate;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colDeposit;
        private DevExpress.XtraGrid.Columns.GridColumn colTerms;
        private DevExpress.XtraGrid.Columns.GridColumn colAmountRepayable;
        private DevExpress.XtraGrid.Columns.GridColumn colInstalmentAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colInstalmentMethod;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstInstallmentDate;
        private DevExpress.XtraGrid.Columns.GridColumn colFinalInstallmentDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDealerAmountPayable;
        private DevExpress.XtraGrid.Columns.GridColumn colDealerAmountPaid;
        private DevExpress.XtraGrid.Columns.GridColumn colDealerPaymentDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDealerPaymentRef;
        private DevExpress.XtraGrid.Columns.GridColumn colTransSettled;
        private DevExpress.XtraGrid.Columns.GridColumn colTransSettleDate;
        private DevExpress.XtraGrid.Columns.GridColumn colTransCancelled;
        private DevExpress.XtraGrid.Columns.GridColumn colTransCancelDate;
        private DevExpress.XtraGrid.Columns.GridColumn colTransItemReleased;
        private DevExpress.XtraGrid.Columns.GridColumn colTransItemReleaseDate;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colIdNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCellphone;
        private DevExpress.XtraGrid.Columns.GridColumn colEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colRepSignature;
        private DevExpress.XtraGrid.Columns.GridColumn colClientSignature;
        private DevExpress.XtraGrid.Columns.GridColumn colGender;
        private DevExpress.XtraGrid.Columns.GridColumn colBank;
        private DevExpress.XtraGrid.Columns.GridColumn colAccountHolderName;
        private DevExpress.XtraGrid.Columns.GridColumn colAccountNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colTown;
        private DevExpress.XtraGrid.Columns.GridColumn colInsuranceRequired;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnViewAgreement;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnViewInvoice;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnViewPayment;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem bbtnRequestStatement;
        private DevExpress.XtraBars.BarButtonItem bbtnRequestCancellation;
        private DevExpress.XtraBars.BarButtonItem bbtnRequestRelease;
        private DevExpress.XtraBars.PopupMenu pumLayBy;
        private DevExpress.XtraBars.BarButtonItem bbtnRequestSettlement;
        private DevExpress.XtraBars.PopupMenu pmPayments;
        private DevExpress.XtraBars.BarButtonItem bbtnResubmitPayment;
    }
}
