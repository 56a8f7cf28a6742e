namespace MiraLin
{
    partial class frmValreRio
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txtTotalLoyalty = new DevExpress.XtraEditors.TextEdit();
            this.bsValrerioSummary = new System.Windows.Forms.BindingSource(this.components);
            this.txtLoyaltyAcc = new DevExpress.XtraEditors.TextEdit();
            this.txtLoyaltyCash = new DevExpress.XtraEditors.TextEdit();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit26 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit27 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit28 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit29 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit19 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit20 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit21 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit22 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit23 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit18 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit17 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit16 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit15 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit14 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit13 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit12 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.txtInternetPayments = new DevExpress.XtraEditors.TextEdit();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.txtTotalTotal = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txtTotalTotals = new DevExpress.XtraEditors.TextEdit();
            this.txtRefundsTotal = new DevExpress.XtraEditors.TextEdit();
            this.txtAccPaymentsTotal = new DevExpress.XtraEditors.TextEdit();
            this.txtCashSalesTotal = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtTotalBankTransfer = new DevExpress.XtraEditors.TextEdit();
            this.txtTotalGiftCard = new DevExpress.XtraEditors.TextEdit();
            this.txtTotalCreditCard = new DevExpress.XtraEditors.TextEdit();
            this.txtotalCheque = new DevExpress.XtraEditors.TextEdit();
            this.txtTotalCash = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtRefundsBankTransfer = new DevExpress.XtraEditors.TextEdit();
            this.txtRefundsGiftCard = new DevExpress.XtraEditors.TextEdit();
            this.txtRefundsCreditCard = new DevExpress.XtraEditors.TextEdit();
            this.txtRefundsCheque = new DevExpress.XtraEditors.TextEdit();
            this.txtRefundsCash = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtAccPaymentsBankTransfer = new DevExpress.XtraEditors.TextEdit();
            this.txtAccPaymentsGiftCard = new DevExpress.XtraEditors.TextEdit();
            this.txtAccPaymentsCreditCard = new DevExpress.XtraEditors.TextEdit();
            this.txtAccPaymentsCheque = new DevExpress.XtraEditors.TextEdit();
            this.txtAccPaymentsCash = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtCashSalesBankTransfer = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtCashSalesGiftCard = new DevExpress.XtraEditors.TextEdit();
            this.txtCashSalesCreditCard = new DevExpress.XtraEditors.TextEdit();
            this.txtCashSalesCheque = new DevExpress.XtraEditors.TextEdit();
            this.txtCashSalesCash = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.txtRefundTotal = new DevExpress.XtraEditors.TextEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.txtRefundsStatement = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.txtRefundsCN = new DevExpress.XtraEditors.TextEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.txtRefundsCE = new DevExpress.XtraEditors.TextEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.textEdit11 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit10 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit8 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit7 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit5 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit6 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.textEdit9 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.txtTotalCredits = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.txtAccountCredits = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.txtCashCredits = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.flyoutPanel = new DevExpress.Utils.FlyoutPanel();
            this.rgOptions = new DevExpress.XtraEditors.RadioGroup();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.grdInvoiceList = new DevExpress.XtraGrid.GridControl();
            this.bsPayment = new System.Windows.Forms.BindingSource(this.components);
            this.grvInvoiceList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colReceiptNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCashDrawer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmountDue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ripInvoiceNumber = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ripCustomer = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.grdDivision = new DevExpress.XtraGrid.GridControl();
            this.bsValreRioWarehouseInfo = new System.Windows.Forms.BindingSource(this.components);
            this.grvDivisions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWarehouse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rbtnWarehouseInvoices = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colInvoices = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExclusive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVAT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInclusive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.bsValreRioUserInfo = new System.Windows.Forms.BindingSource(this.components);
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colUser1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTill = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCash = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheque = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreditCard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiftCard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBankTransfer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLoyalty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblBranch = new DevExpress.XtraEditors.LabelControl();
            this.cmbBranch = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bbtnPaymenttype = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnShowCustomer = new DevExpress.XtraBars.BarButtonItem();
            this.bsBranchCodes = new System.Windows.Forms.BindingSource(this.components);
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnValreRio = new DevExpress.XtraEditors.SimpleButton();
            this.btnGetValreRio = new DevExpress.XtraEditors.SimpleButton();
            this.chkByDate = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.deFrom = new DevExpress.XtraEditors.DateEdit();
            this.deTo = new DevExpress.XtraEditors.DateEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.bgw = new System.ComponentModel.BackgroundWorker();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalLoyalty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsValrerioSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoyaltyAcc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoyaltyCash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit26.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit27.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit28.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit29.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit19.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit20.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit21.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit22.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit23.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit18.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit17.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit16.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit15.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit14.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit13.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInternetPayments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalTotals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefundsTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccPaymentsTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashSalesTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalBankTransfer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGiftCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCreditCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtotalCheque.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefundsBankTransfer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefundsGiftCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefundsCreditCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefundsCheque.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefundsCash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccPaymentsBankTransfer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccPaymentsGiftCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccPaymentsCreditCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccPaymentsCheque.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccPaymentsCash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashSalesBankTransfer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashSalesGiftCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashSalesCreditCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashSalesCheque.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashSalesCash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefundTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefundsStatement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefundsCN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefundsCE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCredits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountCredits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashCredits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel)).BeginInit();
            this.flyoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdInvoiceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvInvoiceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripInvoiceNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripCustomer)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDivision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsValreRioWarehouseInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDivisions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnWarehouseInvoices)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsValreRioUserInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBranchCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkByDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTo.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.txtTotalLoyalty);
            this.groupControl1.Controls.Add(this.txtLoyaltyAcc);
            this.groupControl1.Controls.Add(this.txtLoyaltyCash);
            this.groupControl1.Controls.Add(this.labelControl35);
            this.groupControl1.Controls.Add(this.textEdit26);
            this.groupControl1.Controls.Add(this.textEdit27);
            this.groupControl1.Controls.Add(this.textEdit28);
            this.groupControl1.Controls.Add(this.textEdit29);
            this.groupControl1.Controls.Add(this.labelControl34);
            this.groupControl1.Controls.Add(this.labelControl33);
            this.groupControl1.Controls.Add(this.textEdit19);
            this.groupControl1.Controls.Add(this.textEdit20);
            this.groupControl1.Controls.Add(this.textEdit21);
            this.groupControl1.Controls.Add(this.textEdit22);
            this.groupControl1.Controls.Add(this.textEdit23);
            this.groupControl1.Controls.Add(this.textEdit18);
            this.groupControl1.Controls.Add(this.textEdit17);
            this.groupControl1.Controls.Add(this.textEdit16);
            this.groupControl1.Controls.Add(this.textEdit15);
            this.groupControl1.Controls.Add(this.textEdit14);
            this.groupControl1.Controls.Add(this.textEdit13);
            this.groupControl1.Controls.Add(this.textEdit12);
            this.groupControl1.Controls.Add(this.labelControl32);
            this.groupControl1.Controls.Add(this.txtInternetPayments);
            this.groupControl1.Controls.Add(this.labelControl28);
            this.groupControl1.Controls.Add(this.labelControl11);
            this.groupControl1.Controls.Add(this.textEdit1);
            this.groupControl1.Controls.Add(this.textEdit2);
            this.groupControl1.Controls.Add(this.textEdit3);
            this.groupControl1.Controls.Add(this.textEdit4);
            this.groupControl1.Controls.Add(this.txtTotalTotal);
            this.groupControl1.Controls.Add(this.labelControl10);
            this.groupControl1.Controls.Add(this.txtTotalTotals);
            this.groupControl1.Controls.Add(this.txtRefundsTotal);
            this.groupControl1.Controls.Add(this.txtAccPaymentsTotal);
            this.groupControl1.Controls.Add(this.txtCashSalesTotal);
            this.groupControl1.Controls.Add(this.labelControl9);
            this.groupControl1.Controls.Add(this.txtTotalBankTransfer);
            this.groupControl1.Controls.Add(this.txtTotalGiftCard);
            this.groupControl1.Controls.Add(this.txtTotalCreditCard);
            this.groupControl1.Controls.Add(this.txtotalCheque);
            this.groupControl1.Controls.Add(this.txtTotalCash);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.txtRefundsBankTransfer);
            this.groupControl1.Controls.Add(this.txtRefundsGiftCard);
            this.groupControl1.Controls.Add(this.txtRefundsCreditCard);
            this.groupControl1.Controls.Add(this.txtRefundsCheque);
            this.groupControl1.Controls.Add(this.txtRefundsCash);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.txtAccPaymentsBankTransfer);
            this.groupControl1.Controls.Add(this.txtAccPaymentsGiftCard);
            this.groupControl1.Controls.Add(this.txtAccPaymentsCreditCard);
            this.groupControl1.Controls.Add(this.txtAccPaymentsCheque);
            this.groupControl1.Controls.Add(this.txtAccPaymentsCash);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.txtCashSalesBankTransfer);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.txtCashSalesGiftCard);
            this.groupControl1.Controls.Add(this.txtCashSalesCreditCard);
            this.groupControl1.Controls.Add(this.txtCashSalesCheque);
            this.groupControl1.Controls.Add(this.txtCashSalesCash);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControl1.Location = new System.Drawing.Point(2, 2);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(800, 308);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Receivables";
            // 
            // txtTotalLoyalty
            // 
            this.txtTotalLoyalty.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsValrerioSummary, "LoyaltyPaymentTotal", true));
            this.txtTotalLoyalty.EditValue = "0.00";
            this.txtTotalLoyalty.Location = new System.Drawing.Point(690, 158);
            this.txtTotalLoyalty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTotalLoyalty.Name = "txtTotalLoyalty";
            this.txtTotalLoyalty.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtTotalLoyalty.Properties.Appearance.Options.UseFont = true;
            this.txtTotalLoyalty.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalLoyalty.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtTotalLoyalty.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtTotalLoyalty.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotalLoyalty.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtTotalLoyalty.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTotalLoyalty.Properties.ReadOnly = true;
            this.txtTotalLoyalty.Size = new System.Drawing.Size(104, 22);
            this.txtTotalLoyalty.TabIndex = 84;
            // 
            // bsValrerioSummary
            // 
            this.bsValrerioSummary.DataSource = typeof(MelvinixDataLib.FinancialDLLinq.ValreRioSummary);
            // 
            // txtLoyaltyAcc
            // 
            this.txtLoyaltyAcc.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsValrerioSummary, "LoyaltyPaymentAcc", true));
            this.txtLoyaltyAcc.EditValue = "0.00";
            this.txtLoyaltyAcc.Location = new System.Drawing.Point(196, 158);
            this.txtLoyaltyAcc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLoyaltyAcc.Name = "txtLoyaltyAcc";
            this.txtLoyaltyAcc.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtLoyaltyAcc.Properties.Appearance.Options.UseFont = true;
            this.txtLoyaltyAcc.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoyaltyAcc.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtLoyaltyAcc.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtLoyaltyAcc.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtLoyaltyAcc.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtLoyaltyAcc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtLoyaltyAcc.Properties.ReadOnly = true;
            this.txtLoyaltyAcc.Size = new System.Drawing.Size(96, 22);
            this.txtLoyaltyAcc.TabIndex = 83;
            // 
            // txtLoyaltyCash
            // 
            this.txtLoyaltyCash.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsValrerioSummary, "LoyaltyPaymentCash", true));
            this.txtLoyaltyCash.EditValue = "0.00";
            this.txtLoyaltyCash.Location = new System.Drawing.Point(97, 158);
            this.txtLoyaltyCash.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLoyaltyCash.Name = "txtLoyaltyCash";
            this.txtLoyaltyCash.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtLoyaltyCash.Properties.Appearance.Options.UseFont = true;
            this.txtLoyaltyCash.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoyaltyCash.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtLoyaltyCash.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtLoyaltyCash.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtLoyaltyCash.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtLoyaltyCash.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtLoyaltyCash.Properties.ReadOnly = true;
            this.txtLoyaltyCash.Size = new System.Drawing.Size(96, 22);
            this.txtLoyaltyCash.TabIndex = 82;
            // 
            // labelControl35
            // 
            this.labelControl35.Location = new System.Drawing.Point(26, 161);
            this.labelControl35.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Size = new System.Drawing.Size(65, 16);
            this.labelControl35.TabIndex = 81;
            this.labelControl35.Text = "Loyalty Pmt";
            // 
            // textEdit26
            // 
            this.textEdit26.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsValrerioSummary, "PFPaymentsTotal", true));
            this.textEdit26.EditValue = "0.00";
            this.textEdit26.Location = new System.Drawing.Point(597, 281);
            this.textEdit26.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit26.Name = "textEdit26";
            this.textEdit26.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textEdit26.Properties.Appearance.Options.UseFont = true;
            this.textEdit26.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEdit26.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.textEdit26.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit26.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit26.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit26.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit26.Properties.ReadOnly = true;
            this.textEdit26.Size = new System.Drawing.Size(87, 22);
            this.textEdit26.TabIndex = 80;
            // 
            // textEdit27
            // 
            this.textEdit27.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsValrerioSummary, "PFPaymentsBankTransfer", true));
            this.textEdit27.EditValue = "0.00";
            this.textEdit27.Location = new System.Drawing.Point(592, 218);
            this.textEdit27.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit27.Name = "textEdit27";
            this.textEdit27.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textEdit27.Properties.Appearance.Options.UseFont = true;
            this.textEdit27.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEdit27.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.textEdit27.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit27.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit27.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit27.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit27.Properties.ReadOnly = true;
            this.textEdit27.Size = new System.Drawing.Size(92, 22);
            this.textEdit27.TabIndex = 79;
            // 
            // textEdit28
            // 
            this.textEdit28.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsValrerioSummary, "PFPaymentsCreditCard", true));
            this.textEdit28.EditValue = "0.00";
            this.textEdit28.Location = new System.Drawing.Point(592, 106);
            this.textEdit28.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit28.Name = "textEdit28";
            this.textEdit28.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textEdit28.Properties.Appearance.Options.UseFont = true;
            this.textEdit28.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEdit28.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.textEdit28.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit28.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit28.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit28.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit28.Properties.ReadOnly = true;
            this.textEdit28.Size = new System.Drawing.Size(92, 22);
            this.textEdit28.TabIndex = 78;
            // 
            // textEdit29
            // 
            this.textEdit29.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsValrerioSummary, "PFPaymentsCash", true));
            this.textEdit29.EditValue = "0.00";
            this.textEdit29.Location = new System.Drawing.Point(592, 54);
            this.textEdit29.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit29.Name = "textEdit29";
            this.textEdit29.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textEdit29.Properties.Appearance.Options.UseFont = true;
            this.textEdit29.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEdit29.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.textEdit29.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit29.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit29.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit29.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit29.Properties.ReadOnly = true;
            this.textEdit29.Size = new System.Drawing.Size(92, 22);
            this.textEdit29.TabIndex = 77;
            // 
            // labelControl34
            // 
            this.labelControl34.Location = new System.Drawing.Point(602, 31);
            this.labelControl34.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(76, 16);
            this.labelControl34.TabIndex = 76;
            this.labelControl34.Text = "Fin Payments";
            // 
            // labelControl33
            // 
            this.labelControl33.Location = new System.Drawing.Point(392, 31);
            this.labelControl33.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Size = new System.Drawing.Size(81, 16);
            this.labelControl33.TabIndex = 75;
            this.labelControl33.Text = "Pmt Reversals";
            // 
            // textEdit19
            // 
            this.textEdit19.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsValrerioSummary, "PaymentReversalTotalExBT", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "0", "N2"));
            this.textEdit19.EditValue = "0.00";
            this.textEdit19.Location = new System.Drawing.Point(392, 187);
            this.textEdit19.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit19.Name = "textEdit19";
            this.textEdit19.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textEdit19.Properties.Appearance.Options.UseFont = true;
            this.textEdit19.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEdit19.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.textEdit19.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit19.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit19.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit19.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit19.Properties.ReadOnly = true;
            this.textEdit19.Size = new System.Drawing.Size(96, 22);
            this.textEdit19.TabIndex = 74;
            // 
            // textEdit20
            // 
            this.textEdit20.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsValrerioSummary, "PaymentReversalTotal", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "0", "N2"));
            this.textEdit20.EditValue = "0.00";
            this.textEdit20.Location = new System.Drawing.Point(392, 281);
            this.textEdit20.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit20.Name = "textEdit20";
            this.textEdit20.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textEdit20.Properties.Appearance.Options.UseFont = true;
            this.textEdit20.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEdit20.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.textEdit20.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit20.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit20.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit20.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit20.Properties.ReadOnly = true;
            this.textEdit20.Size = new System.Drawing.Size(96, 22);
            this.textEdit20.TabIndex = 73;
            // 
            // textEdit21
            // 
            this.textEdit21.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsValrerioSummary, "PaymentReversalBankTransfer", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "0", "N2"));
            this.textEdit21.EditValue = "0.00";
            this.textEdit21.Location = new System.Drawing.Point(392, 217);
            this.textEdit21.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit21.Name = "textEdit21";
            this.textEdit21.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textEdit21.Properties.Appearance.Options.UseFont = true;
            this.textEdit21.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEdit21.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.textEdit21.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit21.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit21.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit21.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit21.Properties.ReadOnly = true;
            this.textEdit21.Size = new System.Drawing.Size(96, 22);
            this.textEdit21.TabIndex = 72;
            // 
            // textEdit22
            // 
            this.textEdit22.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsValrerioSummary, "PaymentReversalGiftCard", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "0", "N2"));
            this.textEdit22.EditValue = "0.00";
            this.textEdit22.Location = new System.Drawing.Point(392, 132);
            this.textEdit22.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit22.Name = "textEdit22";
            this.textEdit22.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textEdit22.Properties.Appearance.Options.UseFont = true;
            this.textEdit22.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEdit22.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.textEdit22.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit22.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit22.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit22.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit22.Properties.ReadOnly = true;
            this.textEdit22.Size = new System.Drawing.Size(96, 22);
            this.textEdit22.TabIndex = 71;
            // 
            // textEdit23
            // 
            this.textEdit23.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsValrerioSummary, "PaymentReversalCreditCard", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "0", "N2"));
            this.textEdit23.EditValue = "0.00";
            this.textEdit23.Location = new System.Drawing.Point(392, 106);
            this.textEdit23.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit23.Name = "textEdit23";
            this.textEdit23.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textEdit23.Properties.Appearance.Options.UseFont = true;
            this.textEdit23.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEdit23.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.textEdit23.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit23.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit23.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit23.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit23.Properties.ReadOnly = true;
            this.textEdit23.Size = new System.Drawing.Size(96, 22);
            this.textEdit23.TabIndex = 70;
            // 
            // textEdit18
            // 
            this.textEdit18.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsValrerioSummary, "PaymentReversalCheque", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "0", "N2"));
            this.textEdit18.EditValue = "0.00";
            this.textEdit18.Location = new System.Drawing.Point(392, 80);
            this.textEdit18.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit18.Name = "textEdit18";
            this.textEdit18.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textEdit18.Properties.Appearance.Options.UseFont = true;
            this.textEdit18.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEdit18.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.textEdit18.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit18.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit18.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit18.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit18.Properties.ReadOnly = true;
            this.textEdit18.Size = new System.Drawing.Size(96, 22);
            this.textEdit18.TabIndex = 69;
            // 
            // textEdit17
            // 
            this.textEdit17.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsValrerioSummary, "PaymentReversalCash", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "0", "N2"));
            this.textEdit17.EditValue = "0.00";
            this.textEdit17.Location = new System.Drawing.Point(392, 54);
            this.textEdit17.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit17.Name = "textEdit17";
            this.textEdit17.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textEdit17.Properties.Appearance.Options.UseFont = true;
            this.textEdit17.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEdit17.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.textEdit17.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
