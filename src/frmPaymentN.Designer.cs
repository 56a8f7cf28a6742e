namespace MiraLin
{
    partial class frmPaymentN
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlHeader = new DevExpress.XtraEditors.PanelControl();
            this.lblRequiredDeposit = new DevExpress.XtraEditors.LabelControl();
            this.lblSummary = new DevExpress.XtraEditors.LabelControl();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.lblUserCaption = new DevExpress.XtraEditors.LabelControl();
            this.txtReference = new DevExpress.XtraEditors.TextEdit();
            this.lblReferenceCaption = new DevExpress.XtraEditors.LabelControl();
            this.txtPaymentType = new DevExpress.XtraEditors.TextEdit();
            this.lblPaymentTypeCaption = new DevExpress.XtraEditors.LabelControl();
            this.dtPaymentDate = new DevExpress.XtraEditors.DateEdit();
            this.txtPaymentDate = new DevExpress.XtraEditors.TextEdit();
            this.lblDateCaption = new DevExpress.XtraEditors.LabelControl();
            this.txtDocumentNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblDocumentCaption = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerName = new DevExpress.XtraEditors.TextEdit();
            this.lblCustomerCaption = new DevExpress.XtraEditors.LabelControl();
            this.pnlAccount = new DevExpress.XtraEditors.PanelControl();
            this.txtBSAmount = new DevExpress.XtraEditors.TextEdit();
            this.lblBSAmount = new DevExpress.XtraEditors.LabelControl();
            this.txtInternationalPayment = new DevExpress.XtraEditors.TextEdit();
            this.lblInternationalPayment = new DevExpress.XtraEditors.LabelControl();
            this.txtBalance = new DevExpress.XtraEditors.TextEdit();
            this.lblBalanceCaption = new DevExpress.XtraEditors.LabelControl();
            this.cmbInvoiceNumber = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.bsLookupInvoiceList = new System.Windows.Forms.BindingSource(this.components);
            this.chkPayInvoice = new DevExpress.XtraEditors.CheckEdit();
            this.pnlTotals = new DevExpress.XtraEditors.PanelControl();
            this.grpBalance = new DevExpress.XtraEditors.GroupControl();
            this.lblBalance = new DevExpress.XtraEditors.LabelControl();
            this.lblRounding = new DevExpress.XtraEditors.LabelControl();
            this.grpTendered = new DevExpress.XtraEditors.GroupControl();
            this.lblTendered = new DevExpress.XtraEditors.LabelControl();
            this.grpAmountDue = new DevExpress.XtraEditors.GroupControl();
            this.lblAmountDue = new DevExpress.XtraEditors.LabelControl();
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.btnRefund = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.btnAcceptPrint = new DevExpress.XtraEditors.SimpleButton();
            this.pnlTenders = new DevExpress.XtraEditors.PanelControl();
            this.pnlCardBalance = new DevExpress.XtraEditors.PanelControl();
            this.lblCardBalance = new DevExpress.XtraEditors.LabelControl();
            this.lblCardCaption = new DevExpress.XtraEditors.LabelControl();
            this.txtLoyalty = new DevExpress.XtraEditors.TextEdit();
            this.btnLoyalty = new DevExpress.XtraEditors.SimpleButton();
            this.txtGiftCard = new DevExpress.XtraEditors.TextEdit();
            this.btnGiftCard = new DevExpress.XtraEditors.SimpleButton();
            this.txtBankTransfer = new DevExpress.XtraEditors.TextEdit();
            this.btnBankTransfer = new DevExpress.XtraEditors.SimpleButton();
            this.txtCreditCard = new DevExpress.XtraEditors.TextEdit();
            this.btnCreditCard = new DevExpress.XtraEditors.SimpleButton();
            this.txtVoucher = new DevExpress.XtraEditors.TextEdit();
            this.btnVoucher = new DevExpress.XtraEditors.SimpleButton();
            this.txtCash = new DevExpress.XtraEditors.TextEdit();
            this.btnCash = new DevExpress.XtraEditors.SimpleButton();
            this.pnlKeypad = new DevExpress.XtraEditors.PanelControl();
            this.btnKey0 = new DevExpress.XtraEditors.SimpleButton();
            this.btnKey00 = new DevExpress.XtraEditors.SimpleButton();
            this.btnKeyR200 = new DevExpress.XtraEditors.SimpleButton();
            this.btnKeyExact = new DevExpress.XtraEditors.SimpleButton();
            this.btnKey3 = new DevExpress.XtraEditors.SimpleButton();
            this.btnKey2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnKey1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnKeyR100 = new DevExpress.XtraEditors.SimpleButton();
            this.btnKeyClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnKey6 = new DevExpress.XtraEditors.SimpleButton();
            this.btnKey5 = new DevExpress.XtraEditors.SimpleButton();
            this.btnKey4 = new DevExpress.XtraEditors.SimpleButton();
            this.btnKeyR50 = new DevExpress.XtraEditors.SimpleButton();
            this.btnKeyBack = new DevExpress.XtraEditors.SimpleButton();
            this.btnKey9 = new DevExpress.XtraEditors.SimpleButton();
            this.btnKey8 = new DevExpress.XtraEditors.SimpleButton();
            this.btnKey7 = new DevExpress.XtraEditors.SimpleButton();
            this.lblKeypadTarget = new DevExpress.XtraEditors.LabelControl();
            this.CloseTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPaymentDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPaymentDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAccount)).BeginInit();
            this.pnlAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBSAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInternationalPayment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBalance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvoiceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLookupInvoiceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPayInvoice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTotals)).BeginInit();
            this.pnlTotals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpBalance)).BeginInit();
            this.grpBalance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpTendered)).BeginInit();
            this.grpTendered.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpAmountDue)).BeginInit();
            this.grpAmountDue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTenders)).BeginInit();
            this.pnlTenders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCardBalance)).BeginInit();
            this.pnlCardBalance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoyalty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBankTransfer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoucher.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlKeypad)).BeginInit();
            this.pnlKeypad.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblRequiredDeposit);
            this.pnlHeader.Controls.Add(this.lblSummary);
            this.pnlHeader.Controls.Add(this.txtUserName);
            this.pnlHeader.Controls.Add(this.lblUserCaption);
            this.pnlHeader.Controls.Add(this.txtReference);
            this.pnlHeader.Controls.Add(this.lblReferenceCaption);
            this.pnlHeader.Controls.Add(this.txtPaymentType);
            this.pnlHeader.Controls.Add(this.lblPaymentTypeCaption);
            this.pnlHeader.Controls.Add(this.dtPaymentDate);
            this.pnlHeader.Controls.Add(this.txtPaymentDate);
            this.pnlHeader.Controls.Add(this.lblDateCaption);
            this.pnlHeader.Controls.Add(this.txtDocumentNumber);
            this.pnlHeader.Controls.Add(this.lblDocumentCaption);
            this.pnlHeader.Controls.Add(this.txtCustomerName);
            this.pnlHeader.Controls.Add(this.lblCustomerCaption);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(900, 98);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblRequiredDeposit
            // 
            this.lblRequiredDeposit.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblRequiredDeposit.Appearance.Options.UseFont = true;
            this.lblRequiredDeposit.Location = new System.Drawing.Point(560, 71);
            this.lblRequiredDeposit.Name = "lblRequiredDeposit";
            this.lblRequiredDeposit.Size = new System.Drawing.Size(113, 16);
            this.lblRequiredDeposit.TabIndex = 15;
            this.lblRequiredDeposit.Text = "Required deposit:";
            this.lblRequiredDeposit.Visible = false;
            // 
            // lblSummary
            // 
            this.lblSummary.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblSummary.Appearance.Options.UseFont = true;
            this.lblSummary.Location = new System.Drawing.Point(12, 71);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Size = new System.Drawing.Size(57, 16);
            this.lblSummary.TabIndex = 14;
            this.lblSummary.Text = "Summary";
            this.lblSummary.Visible = false;
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(750, 38);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtUserName.Properties.Appearance.Options.UseFont = true;
            this.txtUserName.Properties.ReadOnly = true;
            this.txtUserName.Size = new System.Drawing.Size(138, 22);
            this.txtUserName.TabIndex = 13;
            this.txtUserName.TabStop = false;
            // 
            // lblUserCaption
            // 
            this.lblUserCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblUserCaption.Appearance.Options.UseFont = true;
            this.lblUserCaption.Location = new System.Drawing.Point(700, 41);
            this.lblUserCaption.Name = "lblUserCaption";
            this.lblUserCaption.Size = new System.Drawing.Size(26, 16);
            this.lblUserCaption.TabIndex = 12;
            this.lblUserCaption.Text = "User";
            // 
            // txtReference
            // 
            this.txtReference.EditValue = "Acc";
            this.txtReference.Location = new System.Drawing.Point(360, 38);
            this.txtReference.Name = "txtReference";
            this.txtReference.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtReference.Properties.Appearance.Options.UseFont = true;
            this.txtReference.Size = new System.Drawing.Size(180, 22);
            this.txtReference.TabIndex = 11;
            // 
            // lblReferenceCaption
            // 
            this.lblReferenceCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblReferenceCaption.Appearance.Options.UseFont = true;
            this.lblReferenceCaption.Location = new System.Drawing.Point(290, 41);
            this.lblReferenceCaption.Name = "lblReferenceCaption";
            this.lblReferenceCaption.Size = new System.Drawing.Size(58, 16);
            this.lblReferenceCaption.TabIndex = 10;
            this.lblReferenceCaption.Text = "Reference";
            // 
            // txtPaymentType
            // 
            this.txtPaymentType.Location = new System.Drawing.Point(110, 38);
            this.txtPaymentType.Name = "txtPaymentType";
            this.txtPaymentType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtPaymentType.Properties.Appearance.Options.UseFont = true;
            this.txtPaymentType.Properties.ReadOnly = true;
            this.txtPaymentType.Size = new System.Drawing.Size(160, 22);
            this.txtPaymentType.TabIndex = 9;
            this.txtPaymentType.TabStop = false;
            // 
            // lblPaymentTypeCaption
            // 
            this.lblPaymentTypeCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblPaymentTypeCaption.Appearance.Options.UseFont = true;
            this.lblPaymentTypeCaption.Location = new System.Drawing.Point(12, 41);
            this.lblPaymentTypeCaption.Name = "lblPaymentTypeCaption";
            this.lblPaymentTypeCaption.Size = new System.Drawing.Size(81, 16);
            this.lblPaymentTypeCaption.TabIndex = 8;
            this.lblPaymentTypeCaption.Text = "Payment type";
            // 
            // dtPaymentDate
            // 
            this.dtPaymentDate.EditValue = null;
            this.dtPaymentDate.Location = new System.Drawing.Point(750, 10);
            this.dtPaymentDate.Name = "dtPaymentDate";
            this.dtPaymentDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.dtPaymentDate.Properties.Appearance.Options.UseFont = true;
            this.dtPaymentDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtPaymentDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtPaymentDate.Size = new System.Drawing.Size(138, 22);
            this.dtPaymentDate.TabIndex = 7;
            this.dtPaymentDate.Visible = false;
            // 
            // txtPaymentDate
            // 
            this.txtPaymentDate.Location = new System.Drawing.Point(750, 10);
            this.txtPaymentDate.Name = "txtPaymentDate";
            this.txtPaymentDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtPaymentDate.Properties.Appearance.Options.UseFont = true;
            this.txtPaymentDate.Properties.ReadOnly = true;
            this.txtPaymentDate.Size = new System.Drawing.Size(138, 22);
            this.txtPaymentDate.TabIndex = 6;
            this.txtPaymentDate.TabStop = false;
            // 
            // lblDateCaption
            // 
            this.lblDateCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblDateCaption.Appearance.Options.UseFont = true;
            this.lblDateCaption.Location = new System.Drawing.Point(700, 13);
            this.lblDateCaption.Name = "lblDateCaption";
            this.lblDateCaption.Size = new System.Drawing.Size(26, 16);
            this.lblDateCaption.TabIndex = 5;
            this.lblDateCaption.Text = "Date";
            // 
            // txtDocumentNumber
            // 
            this.txtDocumentNumber.Location = new System.Drawing.Point(540, 10);
            this.txtDocumentNumber.Name = "txtDocumentNumber";
            this.txtDocumentNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtDocumentNumber.Properties.Appearance.Options.UseFont = true;
            this.txtDocumentNumber.Properties.ReadOnly = true;
            this.txtDocumentNumber.Size = new System.Drawing.Size(140, 22);
            this.txtDocumentNumber.TabIndex = 4;
            this.txtDocumentNumber.TabStop = false;
            // 
            // lblDocumentCaption
            // 
            this.lblDocumentCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblDocumentCaption.Appearance.Options.UseFont = true;
            this.lblDocumentCaption.Location = new System.Drawing.Point(460, 13);
            this.lblDocumentCaption.Name = "lblDocumentCaption";
            this.lblDocumentCaption.Size = new System.Drawing.Size(53, 16);
            this.lblDocumentCaption.TabIndex = 3;
            this.lblDocumentCaption.Text = "Invoice #";
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Location = new System.Drawing.Point(110, 10);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.txtCustomerName.Properties.Appearance.Options.UseFont = true;
            this.txtCustomerName.Properties.ReadOnly = true;
            this.txtCustomerName.Size = new System.Drawing.Size(330, 22);
            this.txtCustomerName.TabIndex = 2;
            this.txtCustomerName.TabStop = false;
            // 
            // lblCustomerCaption
            // 
            this.lblCustomerCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblCustomerCaption.Appearance.Options.UseFont = true;
            this.lblCustomerCaption.Location = new System.Drawing.Point(12, 13);
            this.lblCustomerCaption.Name = "lblCustomerCaption";
            this.lblCustomerCaption.Size = new System.Drawing.Size(55, 16);
            this.lblCustomerCaption.TabIndex = 1;
            this.lblCustomerCaption.Text = "Customer";
            // 
            // pnlAccount
            // 
            this.pnlAccount.Controls.Add(this.txtBSAmount);
            this.pnlAccount.Controls.Add(this.lblBSAmount);
            this.pnlAccount.Controls.Add(this.txtInternationalPayment);
            this.pnlAccount.Controls.Add(this.lblInternationalPayment);
            this.pnlAccount.Controls.Add(this.txtBalance);
            this.pnlAccount.Controls.Add(this.lblBalanceCaption);
            this.pnlAccount.Controls.Add(this.cmbInvoiceNumber);
            this.pnlAccount.Controls.Add(this.chkPayInvoice);
            this.pnlAccount.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAccount.Location = new System.Drawing.Point(0, 98);
            this.pnlAccount.Name = "pnlAccount";
            this.pnlAccount.Size = new System.Drawing.Size(900, 40);
            this.pnlAccount.TabIndex = 1;
            this.pnlAccount.Visible = false;
            // 
            // txtBSAmount
            // 
            this.txtBSAmount.Location = new System.Drawing.Point(790, 9);
            this.txtBSAmount.Name = "txtBSAmount";
            this.txtBSAmount.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtBSAmount.Properties.Appearance.Options.UseFont = true;
            this.txtBSAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtBSAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtBSAmount.Properties.ReadOnly = true;
            this.txtBSAmount.Size = new System.Drawing.Size(98, 22);
            this.txtBSAmount.TabIndex = 7;
            this.txtBSAmount.Visible = false;
            // 
            // lblBSAmount
            // 
            this.lblBSAmount.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblBSAmount.Appearance.Options.UseFont = true;
            this.lblBSAmount.Location = new System.Drawing.Point(695, 12);
            this.lblBSAmount.Name = "lblBSAmount";
            this.lblBSAmount.Size = new System.Drawing.Size(86, 16);
            this.lblBSAmount.TabIndex = 6;
            this.lblBSAmount.Text = "Bank stmt amt";
            this.lblBSAmount.Visible = false;
            // 
            // txtInternationalPayment
            // 
            this.txtInternationalPayment.Location = new System.Drawing.Point(595, 9);
            this.txtInternationalPayment.Name = "txtInternationalPayment";
            this.txtInternationalPayment.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtInternationalPayment.Properties.Appearance.Options.UseFont = true;
            this.txtInternationalPayment.Properties.Appearance.Options.UseTextOptions = true;
            this.txtInternationalPayment.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtInternationalPayment.Properties.ReadOnly = true;
            this.txtInternationalPayment.Size = new System.Drawing.Size(90, 22);
            this.txtInternationalPayment.TabIndex = 5;
            this.txtInternationalPayment.Visible = false;
            // 
            // lblInternationalPayment
            // 
            this.lblInternationalPayment.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblInternationalPayment.Appearance.Options.UseFont = true;
            this.lblInternationalPayment.Location = new System.Drawing.Point(488, 12);
            this.lblInternationalPayment.Name = "lblInternationalPayment";
            this.lblInternationalPayment.Size = new System.Drawing.Size(98, 16);
            this.lblInternationalPayment.TabIndex = 4;
            this.lblInternationalPayment.Text = "Int currency pmt";
            this.lblInternationalPayment.Visible = false;
            // 
            // txtBalance
            // 
            this.txtBalance.Location = new System.Drawing.Point(375, 9);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtBalance.Properties.Appearance.Options.UseFont = true;
            this.txtBalance.Properties.Appearance.Options.UseTextOptions = true;
            this.txtBalance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtBalance.Properties.ReadOnly = true;
            this.txtBalance.Size = new System.Drawing.Size(100, 22);
            this.txtBalance.TabIndex = 3;
            this.txtBalance.TabStop = false;
            // 
            // lblBalanceCaption
            // 
            this.lblBalanceCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblBalanceCaption.Appearance.Options.UseFont = true;
            this.lblBalanceCaption.Location = new System.Drawing.Point(300, 12);
            this.lblBalanceCaption.Name = "lblBalanceCaption";
            this.lblBalanceCaption.Size = new System.Drawing.Size(45, 16);
            this.lblBalanceCaption.TabIndex = 2;
            this.lblBalanceCaption.Text = "Balance";
            // 
            // cmbInvoiceNumber
            // 
            this.cmbInvoiceNumber.EditValue = "";
            this.cmbInvoiceNumber.Location = new System.Drawing.Point(135, 9);
            this.cmbInvoiceNumber.Name = "cmbInvoiceNumber";
            this.cmbInvoiceNumber.Properties.AllowMultiSelect = true;
            this.cmbInvoiceNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInvoiceNumber.Properties.DataSource = this.bsLookupInvoiceList;
            this.cmbInvoiceNumber.Properties.DisplayMember = "InvoiceNumber";
            this.cmbInvoiceNumber.Properties.DropDownRows = 10;
            this.cmbInvoiceNumber.Properties.ValueMember = "InvoiceNumber";
            this.cmbInvoiceNumber.Size = new System.Drawing.Size(150, 20);
            this.cmbInvoiceNumber.TabIndex = 1;
            this.cmbInvoiceNumber.Visible = false;
            this.cmbInvoiceNumber.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.cmbInvoiceNumber_Closed);
            // 
            // bsLookupInvoiceList
            // 
            this.bsLookupInvoiceList.DataSource = typeof(MelvinixDataLib.TransactionsDLLinq.LookupInvoiceList);
            // 
            // chkPayInvoice
            // 
            this.chkPayInvoice.Location = new System.Drawing.Point(10, 9);
            this.chkPayInvoice.Name = "chkPayInvoice";
            this.chkPayInvoice.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.chkPayInvoice.Properties.Appearance.Options.UseFont = true;
            this.chkPayInvoice.Properties.Caption = "Pay on invoice";
            this.chkPayInvoice.Size = new System.Drawing.Size(120, 20);
            this.chkPayInvoice.TabIndex = 0;
            this.chkPayInvoice.CheckedChanged += new System.EventHandler(this.chkPayInvoice_CheckedChanged);
            // 
            // pnlTotals
            // 
            this.pnlTotals.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTotals.Controls.Add(this.grpBalance);
            this.pnlTotals.Controls.Add(this.grpTendered);
            this.pnlTotals.Controls.Add(this.grpAmountDue);
            this.pnlTotals.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTotals.Location = new System.Drawing.Point(0, 138);
            this.pnlTotals.Name = "pnlTotals";
            this.pnlTotals.Size = new System.Drawing.Size(900, 96);
            this.pnlTotals.TabIndex = 2;
            // 
            // grpBalance
            // 
            this.grpBalance.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 11F);
            this.grpBalance.AppearanceCaption.Options.UseFont = true;
            this.grpBalance.Controls.Add(this.lblBalance);
            this.grpBalance.Controls.Add(this.lblRounding);
            this.grpBalance.Location = new System.Drawing.Point(600, 4);
            this.grpBalance.Name = "grpBalance";
            this.grpBalance.Size = new System.Drawing.Size(292, 86);
            this.grpBalance.TabIndex = 2;
            this.grpBalance.Text = "Still to pay";
            // 
            // lblBalance
            // 
            this.lblBalance.Appearance.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Bold);
            this.lblBalance.Appearance.Options.UseFont = true;
            this.lblBalance.Appearance.Options.UseTextOptions = true;
            this.lblBalance.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblBalance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBalance.Location = new System.Drawing.Point(2, 23);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.lblBalance.Size = new System.Drawing.Size(288, 45);
            this.lblBalance.TabIndex = 0;
            this.lblBalance.Text = "0.00";
            // 
            // lblRounding
            // 
            this.lblRounding.Appearance.Options.UseTextOptions = true;
            this.lblRounding.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblRounding.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblRounding.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblRounding.Location = new System.Drawing.Point(2, 68);
            this.lblRounding.Name = "lblRounding";
            this.lblRounding.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.lblRounding.Size = new System.Drawing.Size(288, 16);
            this.lblRounding.TabIndex = 1;
            // 
            // grpTendered
            // 
            this.grpTendered.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 11F);
            this.grpTendered.AppearanceCaption.Options.UseFont = true;
            this.grpTendered.Controls.Add(this.lblTendered);
            this.grpTendered.Location = new System.Drawing.Point(304, 4);
            this.grpTendered.Name = "grpTendered";
            this.grpTendered.Size = new System.Drawing.Size(288, 86);
            this.grpTendered.TabIndex = 1;
            this.grpTendered.Text = "Tendered";
            // 
            // lblTendered
            // 
            this.lblTendered.Appearance.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Bold);
            this.lblTendered.Appearance.Options.UseFont = true;
            this.lblTendered.Appearance.Options.UseTextOptions = true;
            this.lblTendered.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTendered.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTendered.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTendered.Location = new System.Drawing.Point(2, 23);
            this.lblTendered.Name = "lblTendered";
            this.lblTendered.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.lblTendered.Size = new System.Drawing.Size(284, 61);
            this.lblTendered.TabIndex = 0;
            this.lblTendered.Text = "0.00";
            // 
            // grpAmountDue
            // 
            this.grpAmountDue.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 11F);
            this.grpAmountDue.AppearanceCaption.Options.UseFont = true;
            this.grpAmountDue.Controls.Add(this.lblAmountDue);
            this.grpAmountDue.Location = new System.Drawing.Point(8, 4);
            this.grpAmountDue.Name = "grpAmountDue";
            this.grpAmountDue.Size = new System.Drawing.Size(288, 86);
            this.grpAmountDue.TabIndex = 0;
            this.grpAmountDue.Text = "Amount due";
            // 
            // lblAmountDue
            // 
            this.lblAmountDue.Appearance.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Bold);
            this.lblAmountDue.Appearance.Options.UseFont = true;
            this.lblAmountDue.Appearance.Options.UseTextOptions = true;
            this.lblAmountDue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAmountDue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAmountDue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAmountDue.Location = new System.Drawing.Point(2, 23);
            this.lblAmountDue.Name = "lblAmountDue";
            this.lblAmountDue.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.lblAmountDue.Size = new System.Drawing.Size(284, 61);
            this.lblAmountDue.TabIndex = 0;
            this.lblAmountDue.Text = "0.00";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.lblStatus);
            this.pnlButtons.Controls.Add(this.btnRefund);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnAccept);
            this.pnlButtons.Controls.Add(this.btnAcceptPrint);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 576);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(900, 64);
            this.pnlButtons.TabIndex = 5;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblStatus.Appearance.Options.UseFont = true;
            this.lblStatus.Appearance.Options.UseTextOptions = true;
            this.lblStatus.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStatus.Location = new System.Drawing.Point(12, 10);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(380, 44);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "Enter the tendered amounts.";
            // 
            // btnRefund
            // 
            this.btnRefund.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefund.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnRefund.Appearance.Options.UseFont = true;
            this.btnRefund.Enabled = false;
            this.btnRefund.Location = new System.Drawing.Point(400, 8);
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.Size = new System.Drawing.Size(110, 48);
            this.btnRefund.TabIndex = 3;
            this.btnRefund.TabStop = false;
            this.btnRefund.Text = "Refund";
            this.btnRefund.Click += new System.EventHandler(this.btnRefund_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Location = new System.Drawing.Point(518, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 48);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel (Esc)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAccept.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnAccept.Appearance.Options.UseFont = true;
            this.btnAccept.Enabled = false;
            this.btnAccept.Location = new System.Drawing.Point(636, 8);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(120, 48);
            this.btnAccept.TabIndex = 1;
            this.btnAccept.TabStop = false;
            this.btnAccept.Text = "Accept (F10)";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnAcceptPrint
            // 
            this.btnAcceptPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAcceptPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnAcceptPrint.Appearance.Options.UseFont = true;
            this.btnAcceptPrint.Enabled = false;
            this.btnAcceptPrint.Location = new System.Drawing.Point(764, 8);
            this.btnAcceptPrint.Name = "btnAcceptPrint";
            this.btnAcceptPrint.Size = new System.Drawing.Size(128, 48);
            this.btnAcceptPrint.TabIndex = 0;
            this.btnAcceptPrint.TabStop = false;
            this.btnAcceptPrint.Text = "Accept && Print\r\n(Enter)";
            this.btnAcceptPrint.Click += new System.EventHandler(this.btnAcceptPrint_Click);
            // 
            // pnlTenders
            // 
            this.pnlTenders.Controls.Add(this.pnlCardBalance);
            this.pnlTenders.Controls.Add(this.txtLoyalty);
            this.pnlTenders.Controls.Add(this.btnLoyalty);
            this.pnlTenders.Controls.Add(this.txtGiftCard);
            this.pnlTenders.Controls.Add(this.btnGiftCard);
            this.pnlTenders.Controls.Add(this.txtBankTransfer);
            this.pnlTenders.Controls.Add(this.btnBankTransfer);
            this.pnlTenders.Controls.Add(this.txtCreditCard);
            this.pnlTenders.Controls.Add(this.btnCreditCard);
            this.pnlTenders.Controls.Add(this.txtVoucher);
            this.pnlTenders.Controls.Add(this.btnVoucher);
            this.pnlTenders.Controls.Add(this.txtCash);
            this.pnlTenders.Controls.Add(this.btnCash);
            this.pnlTenders.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTenders.Location = new System.Drawing.Point(0, 234);
            this.pnlTenders.Name = "pnlTenders";
            this.pnlTenders.Size = new System.Drawing.Size(340, 342);
            this.pnlTenders.TabIndex = 3;
            // 
            // pnlCardBalance
            // 
            this.pnlCardBalance.Controls.Add(this.lblCardBalance);
            this.pnlCardBalance.Controls.Add(this.lblCardCaption);
            this.pnlCardBalance.Location = new System.Drawing.Point(8, 282);
            this.pnlCardBalance.Name = "pnlCardBalance";
            this.pnlCardBalance.Size = new System.Drawing.Size(324, 50);
            this.pnlCardBalance.TabIndex = 12;
            this.pnlCardBalance.Visible = false;
            // 
            // lblCardBalance
            // 
            this.lblCardBalance.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblCardBalance.Appearance.Options.UseFont = true;
            this.lblCardBalance.Location = new System.Drawing.Point(8, 26);
            this.lblCardBalance.Name = "lblCardBalance";
            this.lblCardBalance.Size = new System.Drawing.Size(32, 18);
            this.lblCardBalance.TabIndex = 1;
            this.lblCardBalance.Text = "0.00";
            // 
            // lblCardCaption
            // 
            this.lblCardCaption.Location = new System.Drawing.Point(8, 6);
            this.lblCardCaption.Name = "lblCardCaption";
            this.lblCardCaption.Size = new System.Drawing.Size(66, 13);
            this.lblCardCaption.TabIndex = 0;
            this.lblCardCaption.Text = "Card balance";
            // 
            // txtLoyalty
            // 
            this.txtLoyalty.EditValue = "0.00";
            this.txtLoyalty.Location = new System.Drawing.Point(214, 239);
            this.txtLoyalty.Name = "txtLoyalty";
            this.txtLoyalty.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.txtLoyalty.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtLoyalty.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtLoyalty.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtLoyalty.Properties.ReadOnly = true;
            this.txtLoyalty.Size = new System.Drawing.Size(118, 30);
            this.txtLoyalty.TabIndex = 11;
            this.txtLoyalty.TabStop = false;
            // 
            // btnLoyalty
            // 
            this.btnLoyalty.Appearance.BackColor = System.Drawing.Color.Tan;
            this.btnLoyalty.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnLoyalty.Appearance.Options.UseBackColor = true;
            this.btnLoyalty.Appearance.Options.UseFont = true;
            this.btnLoyalty.Location = new System.Drawing.Point(8, 228);
            this.btnLoyalty.Name = "btnLoyalty";
            this.btnLoyalty.Size = new System.Drawing.Size(200, 50);
            this.btnLoyalty.TabIndex = 10;
            this.btnLoyalty.TabStop = false;
            this.btnLoyalty.Text = "Loyalty Card (F7)";
            this.btnLoyalty.Click += new System.EventHandler(this.btnLoyalty_Click);
            // 
            // txtGiftCard
            // 
            this.txtGiftCard.EditValue = "0.00";
            this.txtGiftCard.Location = new System.Drawing.Point(214, 195);
            this.txtGiftCard.Name = "txtGiftCard";
            this.txtGiftCard.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.txtGiftCard.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtGiftCard.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtGiftCard.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGiftCard.Properties.ReadOnly = true;
            this.txtGiftCard.Size = new System.Drawing.Size(118, 30);
            this.txtGiftCard.TabIndex = 9;
            this.txtGiftCard.TabStop = false;
            // 
            // btnGiftCard
            // 
            this.btnGiftCard.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.btnGiftCard.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnGiftCard.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnGiftCard.Appearance.Options.UseBackColor = true;
            this.btnGiftCard.Appearance.Options.UseFont = true;
            this.btnGiftCard.Appearance.Options.UseForeColor = true;
            this.btnGiftCard.Location = new System.Drawing.Point(8, 184);
            this.btnGiftCard.Name = "btnGiftCard";
            this.btnGiftCard.Size = new System.Drawing.Size(200, 50);
            this.btnGiftCard.TabIndex = 8;
            this.btnGiftCard.TabStop = false;
            this.btnGiftCard.Text = "Gift Card (F6)";
            this.btnGiftCard.Click += new System.EventHandler(this.btnGiftCard_Click);
            // 
            // txtBankTransfer
            // 
            this.txtBankTransfer.EditValue = "0.00";
            this.txtBankTransfer.Location = new System.Drawing.Point(214, 151);
            this.txtBankTransfer.Name = "txtBankTransfer";
            this.txtBankTransfer.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.txtBankTransfer.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtBankTransfer.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtBankTransfer.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtBankTransfer.Properties.ReadOnly = true;
            this.txtBankTransfer.Size = new System.Drawing.Size(118, 30);
            this.txtBankTransfer.TabIndex = 7;
            this.txtBankTransfer.TabStop = false;
            // 
            // btnBankTransfer
            // 
            this.btnBankTransfer.Appearance.BackColor = System.Drawing.Color.SkyBlue;
            this.btnBankTransfer.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnBankTransfer.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnBankTransfer.Appearance.Options.UseBackColor = true;
            this.btnBankTransfer.Appearance.Options.UseFont = true;
            this.btnBankTransfer.Appearance.Options.UseForeColor = true;
            this.btnBankTransfer.Location = new System.Drawing.Point(8, 140);
            this.btnBankTransfer.Name = "btnBankTransfer";
            this.btnBankTransfer.Size = new System.Drawing.Size(200, 50);
            this.btnBankTransfer.TabIndex = 6;
            this.btnBankTransfer.TabStop = false;
            this.btnBankTransfer.Text = "Bank Transfer (F5)";
            this.btnBankTransfer.Click += new System.EventHandler(this.btnBankTransfer_Click);
            // 
            // txtCreditCard
            // 
            this.txtCreditCard.EditValue = "0.00";
            this.txtCreditCard.Location = new System.Drawing.Point(214, 107);
            this.txtCreditCard.Name = "txtCreditCard";
            this.txtCreditCard.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.txtCreditCard.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtCreditCard.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCreditCard.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCreditCard.Properties.ReadOnly = true;
            this.txtCreditCard.Size = new System.Drawing.Size(118, 30);
            this.txtCreditCard.TabIndex = 5;
            this.txtCreditCard.TabStop = false;
            // 
            // btnCreditCard
            // 
            this.btnCreditCard.Appearance.BackColor = System.Drawing.Color.Blue;
            this.btnCreditCard.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnCreditCard.Appearance.Options.UseBackColor = true;
            this.btnCreditCard.Appearance.Options.UseFont = true;
            this.btnCreditCard.Location = new System.Drawing.Point(8, 96);
            this.btnCreditCard.Name = "btnCreditCard";
            this.btnCreditCard.Size = new System.Drawing.Size(200, 50);
            this.btnCreditCard.TabIndex = 4;
            this.btnCreditCard.TabStop = false;
            this.btnCreditCard.Text = "Credit Card (F4)";
            this.btnCreditCard.Click += new System.EventHandler(this.btnCreditCard_Click);
            // 
            // txtVoucher
            // 
            this.txtVoucher.EditValue = "0.00";
            this.txtVoucher.Location = new System.Drawing.Point(214, 63);
            this.txtVoucher.Name = "txtVoucher";
            this.txtVoucher.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.txtVoucher.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtVoucher.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtVoucher.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtVoucher.Properties.ReadOnly = true;
            this.txtVoucher.Size = new System.Drawing.Size(118, 30);
            this.txtVoucher.TabIndex = 3;
            this.txtVoucher.TabStop = false;
            // 
            // btnVoucher
            // 
            this.btnVoucher.Appearance.BackColor = System.Drawing.Color.IndianRed;
            this.btnVoucher.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnVoucher.Appearance.Options.UseBackColor = true;
            this.btnVoucher.Appearance.Options.UseFont = true;
            this.btnVoucher.Location = new System.Drawing.Point(8, 52);
            this.btnVoucher.Name = "btnVoucher";
            this.btnVoucher.Size = new System.Drawing.Size(200, 50);
            this.btnVoucher.TabIndex = 2;
            this.btnVoucher.TabStop = false;
            this.btnVoucher.Text = "Voucher (F3)";
            this.btnVoucher.Click += new System.EventHandler(this.btnVoucher_Click);
            // 
            // txtCash
            // 
            this.txtCash.EditValue = "0.00";
            this.txtCash.Location = new System.Drawing.Point(214, 19);
            this.txtCash.Name = "txtCash";
            this.txtCash.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.txtCash.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtCash.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCash.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCash.Properties.ReadOnly = true;
            this.txtCash.Size = new System.Drawing.Size(118, 30);
            this.txtCash.TabIndex = 1;
            this.txtCash.TabStop = false;
            // 
            // btnCash
            // 
            this.btnCash.Appearance.BackColor = System.Drawing.Color.LimeGreen;
            this.btnCash.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnCash.Appearance.Options.UseBackColor = true;
            this.btnCash.Appearance.Options.UseFont = true;
            this.btnCash.Location = new System.Drawing.Point(8, 8);
            this.btnCash.Name = "btnCash";
            this.btnCash.Size = new System.Drawing.Size(200, 50);
            this.btnCash.TabIndex = 0;
            this.btnCash.TabStop = false;
            this.btnCash.Text = "Cash (F2)";
            this.btnCash.Click += new System.EventHandler(this.btnCash_Click);
            // 
            // pnlKeypad
            // 
            this.pnlKeypad.Controls.Add(this.btnKey0);
            this.pnlKeypad.Controls.Add(this.btnKey00);
            this.pnlKeypad.Controls.Add(this.btnKeyR200);
            this.pnlKeypad.Controls.Add(this.btnKeyExact);
            this.pnlKeypad.Controls.Add(this.btnKey3);
            this.pnlKeypad.Controls.Add(this.btnKey2);
            this.pnlKeypad.Controls.Add(this.btnKey1);
            this.pnlKeypad.Controls.Add(this.btnKeyR100);
            this.pnlKeypad.Controls.Add(this.btnKeyClear);
            this.pnlKeypad.Controls.Add(this.btnKey6);
            this.pnlKeypad.Controls.Add(this.btnKey5);
            this.pnlKeypad.Controls.Add(this.btnKey4);
            this.pnlKeypad.Controls.Add(this.btnKeyR50);
            this.pnlKeypad.Controls.Add(this.btnKeyBack);
            this.pnlKeypad.Controls.Add(this.btnKey9);
            this.pnlKeypad.Controls.Add(this.btnKey8);
            this.pnlKeypad.Controls.Add(this.btnKey7);
            this.pnlKeypad.Controls.Add(this.lblKeypadTarget);
            this.pnlKeypad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlKeypad.Location = new System.Drawing.Point(340, 234);
            this.pnlKeypad.Name = "pnlKeypad";
            this.pnlKeypad.Size = new System.Drawing.Size(560, 342);
            this.pnlKeypad.TabIndex = 4;
            // 
            // btnKey0
            // 
            this.btnKey0.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.btnKey0.Appearance.Options.UseFont = true;
            this.btnKey0.Location = new System.Drawing.Point(114, 242);
            this.btnKey0.Name = "btnKey0";
            this.btnKey0.Size = new System.Drawing.Size(96, 62);
            this.btnKey0.TabIndex = 17;
            this.btnKey0.TabStop = false;
            this.btnKey0.Tag = "0";
            this.btnKey0.Text = "0";
            this.btnKey0.Click += new System.EventHandler(this.Keypad_Click);
            // 
            // btnKey00
            // 
            this.btnKey00.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.btnKey00.Appearance.Options.UseFont = true;
            this.btnKey00.Location = new System.Drawing.Point(12, 242);
            this.btnKey00.Name = "btnKey00";
            this.btnKey00.Size = new System.Drawing.Size(96, 62);
            this.btnKey00.TabIndex = 16;
            this.btnKey00.TabStop = false;
            this.btnKey00.Tag = "00";
            this.btnKey00.Text = "00";
            this.btnKey00.Click += new System.EventHandler(this.Keypad_Click);
            // 
            // btnKeyR200
            // 
            this.btnKeyR200.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.btnKeyR200.Appearance.Options.UseFont = true;
            this.btnKeyR200.Location = new System.Drawing.Point(420, 174);
            this.btnKeyR200.Name = "btnKeyR200";
            this.btnKeyR200.Size = new System.Drawing.Size(96, 62);
            this.btnKeyR200.TabIndex = 15;
            this.btnKeyR200.TabStop = false;
            this.btnKeyR200.Tag = "R200";
            this.btnKeyR200.Text = "+ R200";
            this.btnKeyR200.Click += new System.EventHandler(this.Keypad_Click);
            // 
            // btnKeyExact
            // 
            this.btnKeyExact.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.btnKeyExact.Appearance.Options.UseFont = true;
            this.btnKeyExact.Location = new System.Drawing.Point(318, 174);
            this.btnKeyExact.Name = "btnKeyExact";
            this.btnKeyExact.Size = new System.Drawing.Size(96, 62);
            this.btnKeyExact.TabIndex = 14;
            this.btnKeyExact.TabStop = false;
            this.btnKeyExact.Tag = "EXACT";
            this.btnKeyExact.Text = "Exact (E)";
            this.btnKeyExact.Click += new System.EventHandler(this.Keypad_Click);
            // 
            // btnKey3
            // 
            this.btnKey3.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.btnKey3.Appearance.Options.UseFont = true;
            this.btnKey3.Location = new System.Drawing.Point(216, 174);
            this.btnKey3.Name = "btnKey3";
            this.btnKey3.Size = new System.Drawing.Size(96, 62);
            this.btnKey3.TabIndex = 13;
            this.btnKey3.TabStop = false;
            this.btnKey3.Tag = "3";
            this.btnKey3.Text = "3";
            this.btnKey3.Click += new System.EventHandler(this.Keypad_Click);
            // 
            // btnKey2
            // 
            this.btnKey2.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.btnKey2.Appearance.Options.UseFont = true;
            this.btnKey2.Location = new System.Drawing.Point(114, 174);
            this.btnKey2.Name = "btnKey2";
            this.btnKey2.Size = new System.Drawing.Size(96, 62);
            this.btnKey2.TabIndex = 12;
            this.btnKey2.TabStop = false;
            this.btnKey2.Tag = "2";
            this.btnKey2.Text = "2";
            this.btnKey2.Click += new System.EventHandler(this.Keypad_Click);
            // 
            // btnKey1
            // 
            this.btnKey1.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.btnKey1.Appearance.Options.UseFont = true;
            this.btnKey1.Location = new System.Drawing.Point(12, 174);
            this.btnKey1.Name = "btnKey1";
            this.btnKey1.Size = new System.Drawing.Size(96, 62);
            this.btnKey1.TabIndex = 11;
            this.btnKey1.TabStop = false;
            this.btnKey1.Tag = "1";
            this.btnKey1.Text = "1";
            this.btnKey1.Click += new System.EventHandler(this.Keypad_Click);
            // 
            // btnKeyR100
            // 
            this.btnKeyR100.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.btnKeyR100.Appearance.Options.UseFont = true;
            this.btnKeyR100.Location = new System.Drawing.Point(420, 106);
            this.btnKeyR100.Name = "btnKeyR100";
            this.btnKeyR100.Size = new System.Drawing.Size(96, 62);
            this.btnKeyR100.TabIndex = 10;
            this.btnKeyR100.TabStop = false;
            this.btnKeyR100.Tag = "R100";
            this.btnKeyR100.Text = "+ R100";
            this.btnKeyR100.Click += new System.EventHandler(this.Keypad_Click);
            // 
            // btnKeyClear
            // 
            this.btnKeyClear.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.btnKeyClear.Appearance.Options.UseFont = true;
            this.btnKeyClear.Location = new System.Drawing.Point(318, 106);
            this.btnKeyClear.Name = "btnKeyClear";
            this.btnKeyClear.Size = new System.Drawing.Size(96, 62);
            this.btnKeyClear.TabIndex = 9;
            this.btnKeyClear.TabStop = false;
            this.btnKeyClear.Tag = "C";
            this.btnKeyClear.Text = "Clear (C)";
            this.btnKeyClear.Click += new System.EventHandler(this.Keypad_Click);
            // 
            // btnKey6
            // 
            this.btnKey6.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.btnKey6.Appearance.Options.UseFont = true;
            this.btnKey6.Location = new System.Drawing.Point(216, 106);
            this.btnKey6.Name = "btnKey6";
            this.btnKey6.Size = new System.Drawing.Size(96, 62);
            this.btnKey6.TabIndex = 8;
            this.btnKey6.TabStop = false;
            this.btnKey6.Tag = "6";
            this.btnKey6.Text = "6";
            this.btnKey6.Click += new System.EventHandler(this.Keypad_Click);
            // 
            // btnKey5
            // 
            this.btnKey5.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.btnKey5.Appearance.Options.UseFont = true;
            this.btnKey5.Location = new System.Drawing.Point(114, 106);
            this.btnKey5.Name = "btnKey5";
            this.btnKey5.Size = new System.Drawing.Size(96, 62);
            this.btnKey5.TabIndex = 7;
            this.btnKey5.TabStop = false;
            this.btnKey5.Tag = "5";
            this.btnKey5.Text = "5";
            this.btnKey5.Click += new System.EventHandler(this.Keypad_Click);
            // 
            // btnKey4
            // 
            this.btnKey4.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.btnKey4.Appearance.Options.UseFont = true;
            this.btnKey4.Location = new System.Drawing.Point(12, 106);
            this.btnKey4.Name = "btnKey4";
            this.btnKey4.Size = new System.Drawing.Size(96, 62);
            this.btnKey4.TabIndex = 6;
            this.btnKey4.TabStop = false;
            this.btnKey4.Tag = "4";
            this.btnKey4.Text = "4";
            this.btnKey4.Click += new System.EventHandler(this.Keypad_Click);
            // 
            // btnKeyR50
            // 
            this.btnKeyR50.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.btnKeyR50.Appearance.Options.UseFont = true;
            this.btnKeyR50.Location = new System.Drawing.Point(420, 38);
            this.btnKeyR50.Name = "btnKeyR50";
            this.btnKeyR50.Size = new System.Drawing.Size(96, 62);
            this.btnKeyR50.TabIndex = 5;
            this.btnKeyR50.TabStop = false;
            this.btnKeyR50.Tag = "R50";
            this.btnKeyR50.Text = "+ R50";
            this.btnKeyR50.Click += new System.EventHandler(this.Keypad_Click);
            // 
            // btnKeyBack
            // 
            this.btnKeyBack.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.btnKeyBack.Appearance.Options.UseFont = true;
            this.btnKeyBack.Location = new System.Drawing.Point(318, 38);
            this.btnKeyBack.Name = "btnKeyBack";
            this.btnKeyBack.Size = new System.Drawing.Size(96, 62);
            this.btnKeyBack.TabIndex = 4;
            this.btnKeyBack.TabStop = false;
            this.btnKeyBack.Tag = "BACK";
            this.btnKeyBack.Text = "Back";
            this.btnKeyBack.Click += new System.EventHandler(this.Keypad_Click);
            // 
            // btnKey9
            // 
            this.btnKey9.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.btnKey9.Appearance.Options.UseFont = true;
            this.btnKey9.Location = new System.Drawing.Point(216, 38);
            this.btnKey9.Name = "btnKey9";
            this.btnKey9.Size = new System.Drawing.Size(96, 62);
            this.btnKey9.TabIndex = 3;
            this.btnKey9.TabStop = false;
            this.btnKey9.Tag = "9";
            this.btnKey9.Text = "9";
            this.btnKey9.Click += new System.EventHandler(this.Keypad_Click);
            // 
            // btnKey8
            // 
            this.btnKey8.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.btnKey8.Appearance.Options.UseFont = true;
            this.btnKey8.Location = new System.Drawing.Point(114, 38);
            this.btnKey8.Name = "btnKey8";
            this.btnKey8.Size = new System.Drawing.Size(96, 62);
            this.btnKey8.TabIndex = 2;
            this.btnKey8.TabStop = false;
            this.btnKey8.Tag = "8";
            this.btnKey8.Text = "8";
            this.btnKey8.Click += new System.EventHandler(this.Keypad_Click);
            // 
            // btnKey7
            // 
            this.btnKey7.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.btnKey7.Appearance.Options.UseFont = true;
            this.btnKey7.Location = new System.Drawing.Point(12, 38);
            this.btnKey7.Name = "btnKey7";
            this.btnKey7.Size = new System.Drawing.Size(96, 62);
            this.btnKey7.TabIndex = 1;
            this.btnKey7.TabStop = false;
            this.btnKey7.Tag = "7";
            this.btnKey7.Text = "7";
            this.btnKey7.Click += new System.EventHandler(this.Keypad_Click);
            // 
            // lblKeypadTarget
            // 
            this.lblKeypadTarget.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblKeypadTarget.Appearance.Options.UseFont = true;
            this.lblKeypadTarget.Location = new System.Drawing.Point(12, 12);
            this.lblKeypadTarget.Name = "lblKeypadTarget";
            this.lblKeypadTarget.Size = new System.Drawing.Size(103, 18);
            this.lblKeypadTarget.TabIndex = 0;
            this.lblKeypadTarget.Text = "Entering: Cash";
            // 
            // CloseTimer
            // 
            this.CloseTimer.Interval = 1000;
            this.CloseTimer.Tick += new System.EventHandler(this.CloseTimer_Tick);
            // 
            // frmPaymentN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.pnlKeypad);
            this.Controls.Add(this.pnlTenders);
            this.Controls.Add(this.pnlTotals);
            this.Controls.Add(this.pnlAccount);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPaymentN";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Payment";
            this.Load += new System.EventHandler(this.frmPaymentN_Load);
            this.Shown += new System.EventHandler(this.frmPaymentN_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPaymentN_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPaymentDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPaymentDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAccount)).EndInit();
            this.pnlAccount.ResumeLayout(false);
            this.pnlAccount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBSAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInternationalPayment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBalance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvoiceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLookupInvoiceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPayInvoice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTotals)).EndInit();
            this.pnlTotals.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpBalance)).EndInit();
            this.grpBalance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpTendered)).EndInit();
            this.grpTendered.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpAmountDue)).EndInit();
            this.grpAmountDue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTenders)).EndInit();
            this.pnlTenders.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlCardBalance)).EndInit();
            this.pnlCardBalance.ResumeLayout(false);
            this.pnlCardBalance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoyalty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBankTransfer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoucher.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlKeypad)).EndInit();
            this.pnlKeypad.ResumeLayout(false);
            this.pnlKeypad.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pnlHeader;
        private DevExpress.XtraEditors.LabelControl lblRequiredDeposit;
        private DevExpress.XtraEditors.LabelControl lblSummary;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.LabelControl lblUserCaption;
        private DevExpress.XtraEditors.TextEdit txtReference;
        private DevExpress.XtraEditors.LabelControl lblReferenceCaption;
        private DevExpress.XtraEditors.TextEdit txtPaymentType;
        private DevExpress.XtraEditors.LabelControl lblPaymentTypeCaption;
        private DevExpress.XtraEditors.DateEdit dtPaymentDate;
        private DevExpress.XtraEditors.TextEdit txtPaymentDate;
        private DevExpress.XtraEditors.LabelControl lblDateCaption;
        private DevExpress.XtraEditors.TextEdit txtDocumentNumber;
        private DevExpress.XtraEditors.LabelControl lblDocumentCaption;
        private DevExpress.XtraEditors.TextEdit txtCustomerName;
        private DevExpress.XtraEditors.LabelControl lblCustomerCaption;
        private DevExpress.XtraEditors.PanelControl pnlAccount;
        private DevExpress.XtraEditors.TextEdit txtBSAmount;
        private DevExpress.XtraEditors.LabelControl lblBSAmount;
        private DevExpress.XtraEditors.TextEdit txtInternationalPayment;
        private DevExpress.XtraEditors.LabelControl lblInternationalPayment;
        private DevExpress.XtraEditors.TextEdit txtBalance;
        private DevExpress.XtraEditors.LabelControl lblBalanceCaption;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cmbInvoiceNumber;
        private System.Windows.Forms.BindingSource bsLookupInvoiceList;
        private DevExpress.XtraEditors.CheckEdit chkPayInvoice;
        private DevExpress.XtraEditors.PanelControl pnlTotals;
        private DevExpress.XtraEditors.GroupControl grpBalance;
        private DevExpress.XtraEditors.LabelControl lblBalance;
        private DevExpress.XtraEditors.LabelControl lblRounding;
        private DevExpress.XtraEditors.GroupControl grpTendered;
        private DevExpress.XtraEditors.LabelControl lblTendered;
        private DevExpress.XtraEditors.GroupControl grpAmountDue;
        private DevExpress.XtraEditors.LabelControl lblAmountDue;
        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.SimpleButton btnRefund;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private DevExpress.XtraEditors.SimpleButton btnAcceptPrint;
        private DevExpress.XtraEditors.PanelControl pnlTenders;
        private DevExpress.XtraEditors.PanelControl pnlCardBalance;
        private DevExpress.XtraEditors.LabelControl lblCardBalance;
        private DevExpress.XtraEditors.LabelControl lblCardCaption;
        private DevExpress.XtraEditors.TextEdit txtLoyalty;
        private DevExpress.XtraEditors.SimpleButton btnLoyalty;
        private DevExpress.XtraEditors.TextEdit txtGiftCard;
        private DevExpress.XtraEditors.SimpleButton btnGiftCard;
        private DevExpress.XtraEditors.TextEdit txtBankTransfer;
        private DevExpress.XtraEditors.SimpleButton btnBankTransfer;
        private DevExpress.XtraEditors.TextEdit txtCreditCard;
        private DevExpress.XtraEditors.SimpleButton btnCreditCard;
        private DevExpress.XtraEditors.TextEdit txtVoucher;
        private DevExpress.XtraEditors.SimpleButton btnVoucher;
        private DevExpress.XtraEditors.TextEdit txtCash;
        private DevExpress.XtraEditors.SimpleButton btnCash;
        private DevExpress.XtraEditors.PanelControl pnlKeypad;
        private DevExpress.XtraEditors.SimpleButton btnKey0;
        private DevExpress.XtraEditors.SimpleButton btnKey00;
        private DevExpress.XtraEditors.SimpleButton btnKeyR200;
        private DevExpress.XtraEditors.SimpleButton btnKeyExact;
        private DevExpress.XtraEditors.SimpleButton btnKey3;
        private DevExpress.XtraEditors.SimpleButton btnKey2;
        private DevExpress.XtraEditors.SimpleButton btnKey1;
        private DevExpress.XtraEditors.SimpleButton btnKeyR100;
        private DevExpress.XtraEditors.SimpleButton btnKeyClear;
        private DevExpress.XtraEditors.SimpleButton btnKey6;
        private DevExpress.XtraEditors.SimpleButton btnKey5;
        private DevExpress.XtraEditors.SimpleButton btnKey4;
        private DevExpress.XtraEditors.SimpleButton btnKeyR50;
        private DevExpress.XtraEditors.SimpleButton btnKeyBack;
        private DevExpress.XtraEditors.SimpleButton btnKey9;
        private DevExpress.XtraEditors.SimpleButton btnKey8;
        private DevExpress.XtraEditors.SimpleButton btnKey7;
        private DevExpress.XtraEditors.LabelControl lblKeypadTarget;
        private System.Windows.Forms.Timer CloseTimer;
    }
}
