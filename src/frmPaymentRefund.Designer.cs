namespace MiraLin
{
    partial class frmPaymentRefund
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPaymentRefund));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnRefund = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit13 = new DevExpress.XtraEditors.TextEdit();
            this.bsPayment = new System.Windows.Forms.BindingSource();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit12 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit11 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit10 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit9 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit8 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit7 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit5 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.chkCash = new DevExpress.XtraEditors.CheckEdit();
            this.chkCheque = new DevExpress.XtraEditors.CheckEdit();
            this.chkCreditCard = new DevExpress.XtraEditors.CheckEdit();
            this.chkGiftCard = new DevExpress.XtraEditors.CheckEdit();
            this.chkBT = new DevExpress.XtraEditors.CheckEdit();
            this.chkLoyalty = new DevExpress.XtraEditors.CheckEdit();
            this.lblLoyalty = new DevExpress.XtraEditors.LabelControl();
            this.txtLoyaltyCard = new DevExpress.XtraEditors.TextEdit();
            this.txtLoyaltyAmount = new DevExpress.XtraEditors.TextEdit();
            this.txtAvailableRands = new DevExpress.XtraEditors.TextEdit();
            this.lblMB2 = new DevExpress.XtraEditors.LabelControl();
            this.txtAvailableUnits = new DevExpress.XtraEditors.TextEdit();
            this.lblMB1 = new DevExpress.XtraEditors.LabelControl();
            this.chkRefundToGiftcard = new DevExpress.XtraEditors.CheckEdit();
            this.chkRefundToBT = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.bsReport = new System.Windows.Forms.BindingSource();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit13.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheque.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreditCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGiftCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLoyalty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoyaltyCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoyaltyAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvailableRands.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvailableUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRefundToGiftcard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRefundToBT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReport)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnRefund);
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 308);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(514, 33);
            this.panelControl1.TabIndex = 0;
            // 
            // btnRefund
            // 
            this.btnRefund.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRefund.Image = ((System.Drawing.Image)(resources.GetObject("btnRefund.Image")));
            this.btnRefund.Location = new System.Drawing.Point(426, 2);
            this.btnRefund.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnRefund.Size = new System.Drawing.Size(86, 29);
            this.btnRefund.TabIndex = 71;
            this.btnRefund.Text = "Refund";
            this.btnRefund.Click += new System.EventHandler(this.btnRefund_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(2, 2);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 29);
            this.btnClose.TabIndex = 31;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(278, 201);
            this.labelControl13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(70, 16);
            this.labelControl13.TabIndex = 40;
            this.labelControl13.Text = "Loyalty Card";
            // 
            // textEdit13
            // 
            this.textEdit13.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPayment, "Loyalty", true));
            this.textEdit13.EditValue = "0.00";
            this.textEdit13.Location = new System.Drawing.Point(356, 197);
            this.textEdit13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit13.Name = "textEdit13";
            this.textEdit13.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit13.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit13.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit13.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit13.Properties.ReadOnly = true;
            this.textEdit13.Size = new System.Drawing.Size(108, 22);
            this.textEdit13.TabIndex = 39;
            // 
            // bsPayment
            // 
            this.bsPayment.DataSource = typeof(MelvinixDataLib.Payment);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(271, 169);
            this.labelControl12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(80, 16);
            this.labelControl12.TabIndex = 38;
            this.labelControl12.Text = "Bank Transfer";
            // 
            // textEdit12
            // 
            this.textEdit12.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPayment, "BankTransfer", true));
            this.textEdit12.EditValue = "0.00";
            this.textEdit12.Location = new System.Drawing.Point(356, 165);
            this.textEdit12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit12.Name = "textEdit12";
            this.textEdit12.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit12.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit12.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit12.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit12.Properties.ReadOnly = true;
            this.textEdit12.Size = new System.Drawing.Size(108, 22);
            this.textEdit12.TabIndex = 37;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(299, 137);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(50, 16);
            this.labelControl11.TabIndex = 36;
            this.labelControl11.Text = "Gift Card";
            // 
            // textEdit11
            // 
            this.textEdit11.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPayment, "Voucher", true));
            this.textEdit11.EditValue = "0.00";
            this.textEdit11.Location = new System.Drawing.Point(356, 133);
            this.textEdit11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit11.Name = "textEdit11";
            this.textEdit11.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit11.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit11.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit11.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit11.Properties.ReadOnly = true;
            this.textEdit11.Size = new System.Drawing.Size(108, 22);
            this.textEdit11.TabIndex = 35;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(285, 105);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(65, 16);
            this.labelControl10.TabIndex = 34;
            this.labelControl10.Text = "Credit Card";
            // 
            // textEdit10
            // 
            this.textEdit10.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPayment, "CreditCard", true));
            this.textEdit10.EditValue = "0.00";
            this.textEdit10.Location = new System.Drawing.Point(356, 101);
            this.textEdit10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit10.Name = "textEdit10";
            this.textEdit10.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit10.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit10.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit10.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit10.Properties.ReadOnly = true;
            this.textEdit10.Size = new System.Drawing.Size(108, 22);
            this.textEdit10.TabIndex = 33;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(306, 73);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(43, 16);
            this.labelControl9.TabIndex = 32;
            this.labelControl9.Text = "Cheque";
            // 
            // textEdit9
            // 
            this.textEdit9.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPayment, "Cheque", true));
            this.textEdit9.EditValue = "0.00";
            this.textEdit9.Location = new System.Drawing.Point(356, 69);
            this.textEdit9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit9.Name = "textEdit9";
            this.textEdit9.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit9.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit9.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit9.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit9.Properties.ReadOnly = true;
            this.textEdit9.Size = new System.Drawing.Size(108, 22);
            this.textEdit9.TabIndex = 31;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(321, 41);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(28, 16);
            this.labelControl8.TabIndex = 30;
            this.labelControl8.Text = "Cash";
            // 
            // textEdit8
            // 
            this.textEdit8.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPayment, "Cash", true));
            this.textEdit8.EditValue = "0.00";
            this.textEdit8.Location = new System.Drawing.Point(356, 37);
            this.textEdit8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit8.Name = "textEdit8";
            this.textEdit8.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit8.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit8.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit8.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit8.Properties.ReadOnly = true;
            this.textEdit8.Size = new System.Drawing.Size(108, 22);
            this.textEdit8.TabIndex = 29;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(280, 9);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(70, 16);
            this.labelControl7.TabIndex = 28;
            this.labelControl7.Text = "Amount Due";
            // 
            // textEdit7
            // 
            this.textEdit7.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPayment, "AmountDue", true));
            this.textEdit7.EditValue = "0.00";
            this.textEdit7.Location = new System.Drawing.Point(356, 5);
            this.textEdit7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit7.Name = "textEdit7";
            this.textEdit7.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit7.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit7.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit7.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit7.Properties.ReadOnly = true;
            this.textEdit7.Size = new System.Drawing.Size(147, 22);
            this.textEdit7.TabIndex = 27;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(13, 73);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(81, 16);
            this.labelControl5.TabIndex = 46;
            this.labelControl5.Text = "Payment Type";
            // 
            // textEdit5
            // 
            this.textEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPayment, "Payment_Type", true));
            this.textEdit5.Location = new System.Drawing.Point(100, 69);
            this.textEdit5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.Properties.ReadOnly = true;
            this.textEdit5.Size = new System.Drawing.Size(147, 22);
            this.textEdit5.TabIndex = 45;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(6, 41);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(89, 16);
            this.labelControl3.TabIndex = 44;
            this.labelControl3.Text = "Invoice Number";
            // 
            // textEdit3
            // 
            this.textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPayment, "InvoiceNumber", true));
            this.textEdit3.Location = new System.Drawing.Point(100, 37);
            this.textEdit3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Properties.ReadOnly = true;
            this.textEdit3.Size = new System.Drawing.Size(147, 22);
            this.textEdit3.TabIndex = 43;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(5, 9);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(91, 16);
            this.labelControl1.TabIndex = 42;
            this.labelControl1.Text = "Receipt Number";
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPayment, "Receipt_Number", true));
            this.textEdit1.Location = new System.Drawing.Point(100, 5);
            this.textEdit1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.Size = new System.Drawing.Size(147, 22);
            this.textEdit1.TabIndex = 41;
            // 
            // chkCash
            // 
            this.chkCash.Location = new System.Drawing.Point(474, 37);
            this.chkCash.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCash.Name = "chkCash";
            this.chkCash.Properties.Caption = "";
            this.chkCash.Size = new System.Drawing.Size(29, 19);
            this.chkCash.TabIndex = 47;
            // 
            // chkCheque
            // 
            this.chkCheque.Location = new System.Drawing.Point(474, 69);
            this.chkCheque.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCheque.Name = "chkCheque";
            this.chkCheque.Properties.Caption = "";
            this.chkCheque.Size = new System.Drawing.Size(29, 19);
            this.chkCheque.TabIndex = 48;
            // 
            // chkCreditCard
            // 
            this.chkCreditCard.Location = new System.Drawing.Point(474, 101);
            this.chkCreditCard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCreditCard.Name = "chkCreditCard";
            this.chkCreditCard.Properties.Caption = "";
            this.chkCreditCard.Size = new System.Drawing.Size(29, 19);
            this.chkCreditCard.TabIndex = 49;
            // 
            // chkGiftCard
            // 
            this.chkGiftCard.Location = new System.Drawing.Point(474, 133);
            this.chkGiftCard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkGiftCard.Name = "chkGiftCard";
            this.chkGiftCard.Properties.Caption = "";
            this.chkGiftCard.Size = new System.Drawing.Size(29, 19);
            this.chkGiftCard.TabIndex = 50;
            // 
            // chkBT
            // 
            this.chkBT.Location = new System.Drawing.Point(474, 165);
            this.chkBT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBT.Name = "chkBT";
            this.chkBT.Properties.Caption = "";
            this.chkBT.Size = new System.Drawing.Size(29, 19);
            this.chkBT.TabIndex = 51;
            // 
            // chkLoyalty
            // 
            this.chkLoyalty.Location = new System.Drawing.Point(474, 197);
            this.chkLoyalty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkLoyalty.Name = "chkLoyalty";
            this.chkLoyalty.Properties.Caption = "";
            this.chkLoyalty.Size = new System.Drawing.Size(29, 19);
            this.chkLoyalty.TabIndex = 52;
            // 
            // lblLoyalty
            // 
            this.lblLoyalty.Location = new System.Drawing.Point(25, 107);
            this.lblLoyalty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblLoyalty.Name = "lblLoyalty";
            this.lblLoyalty.Size = new System.Drawing.Size(119, 16);
            this.lblLoyalty.TabIndex = 53;
            this.lblLoyalty.Text = "Loyalty Card Number";
            // 
            // txtLoyaltyCard
            // 
            this.txtLoyaltyCard.Location = new System.Drawing.Point(25, 130);
            this.txtLoyaltyCard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLoyaltyCard.Name = "txtLoyaltyCard";
            this.txtLoyaltyCard.Properties.ReadOnly = true;
            this.txtLoyaltyCard.Size = new System.Drawing.Size(222, 22);
            this.txtLoyaltyCard.TabIndex = 54;
            // 
            // txtLoyaltyAmount
            // 
            this.txtLoyaltyAmount.EditValue = "0.00";
            this.txtLoyaltyAmount.Location = new System.Drawing.Point(138, 162);
            this.txtLoyaltyAmount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLoyaltyAmount.Name = "txtLoyaltyAmount";
            this.txtLoyaltyAmount.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtLoyaltyAmount.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtLoyaltyAmount.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtLoyaltyAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtLoyaltyAmount.Properties.ReadOnly = true;
            this.txtLoyaltyAmount.Size = new System.Drawing.Size(108, 22);
            this.txtLoyaltyAmount.TabIndex = 55;
            // 
            // txtAvailableRands
            // 
            this.txtAvailableRands.Location = new System.Drawing.Point(128, 226);
            this.txtAvailableRands.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAvailableRands.Name = "txtAvailableRands";
            this.txtAvailableRands.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtAvailableRands.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAvailableRands.Properties.ReadOnly = true;
            this.txtAvailableRands.Size = new System.Drawing.Size(118, 22);
            this.txtAvailableRands.TabIndex = 59;
            // 
            // lblMB2
            // 
            this.lblMB2.Location = new System.Drawing.Point(30, 230);
            this.lblMB2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMB2.Name = "lblMB2";
            this.lblMB2.Size = new System.Drawing.Size(90, 16);
            this.lblMB2.TabIndex = 58;
            this.lblMB2.Text = "Available Rands";
            // 
            // txtAvailableUnits
            // 
            this.txtAvailableUnits.Location = new System.Drawing.Point(128, 194);
            this.txtAvailableUnits.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAvailableUnits.Name = "txtAvailableUnits";
            this.txtAvailableUnits.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtAvailableUnits.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAvailableUnits.Properties.ReadOnly = true;
            this.txtAvailableUnits.Size = new System.Drawing.Size(118, 22);
            this.txtAvailableUnits.TabIndex = 57;
            // 
            // lblMB1
            // 
            this.lblMB1.Location = new System.Drawing.Point(30, 198);
            this.lblMB1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMB1.Name = "lblMB1";
            this.lblMB1.Size = new System.Drawing.Size(83, 16);
            this.lblMB1.TabIndex = 56;
            this.lblMB1.Text = "Available Units";
            // 
            // chkRefundToGiftcard
            // 
            this.chkRefundToGiftcard.Location = new System.Drawing.Point(356, 262);
            this.chkRefundToGiftcard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkRefundToGiftcard.Name = "chkRefundToGiftcard";
            this.chkRefundToGiftcard.Properties.Caption = "Gift Card";
            this.chkRefundToGiftcard.Size = new System.Drawing.Size(108, 20);
            this.chkRefundToGiftcard.TabIndex = 60;
            this.chkRefundToGiftcard.CheckedChanged += new System.EventHandler(this.chkRefundToGiftcard_CheckedChanged);
            // 
            // chkRefundToBT
            // 
            this.chkRefundToBT.Location = new System.Drawing.Point(356, 231);
            this.chkRefundToBT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkRefundToBT.Name = "chkRefundToBT";
            this.chkRefundToBT.Properties.Caption = "Bank Transfer";
            this.chkRefundToBT.Size = new System.Drawing.Size(108, 20);
            this.chkRefundToBT.TabIndex = 61;
            this.chkRefundToBT.CheckedChanged += new System.EventHandler(this.chkRefundToBT_CheckedChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(273, 232);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(77, 16);
            this.labelControl2.TabIndex = 62;
            this.labelControl2.Text = "Refund All To";
            // 
            // bsReport
            // 
            this.bsReport.DataSource = typeof(MelvinixDataLib.FinancialDLLinq.RefundReportInfo);
            // 
            // frmPaymentRefund
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 341);
            this.ControlBox = false;
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.chkRefundToBT);
            this.Controls.Add(this.chkRefundToGiftcard);
            this.Controls.Add(this.txtAvailableRands);
            this.Controls.Add(this.lblMB2);
            this.Controls.Add(this.txtAvailableUnits);
            this.Controls.Add(this.lblMB1);
            this.Controls.Add(this.txtLoyaltyAmount);
            this.Controls.Add(this.txtLoyaltyCard);
            this.Controls.Add(this.lblLoyalty);
            this.Controls.Add(this.chkLoyalty);
            this.Controls.Add(this.chkBT);
            this.Controls.Add(this.chkGiftCard);
            this.Controls.Add(this.chkCreditCard);
            this.Controls.Add(this.chkCheque);
            this.Controls.Add(this.chkCash);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.textEdit5);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.textEdit3);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.textEdit13);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.textEdit12);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.textEdit11);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.textEdit10);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.textEdit9);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.textEdit8);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.textEdit7);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmPaymentRefund";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Payment  Refund";
            this.Load += new System.EventHandler(this.frmPaymentRefund_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit13.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheque.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreditCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGiftCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLoyalty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoyaltyCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoyaltyAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvailableRands.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvailableUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRefundToGiftcard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRefundToBT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnRefund;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit textEdit13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit textEdit12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit textEdit11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit textEdit10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit textEdit9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit textEdit8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit textEdit7;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.CheckEdit chkCash;
        private DevExpress.XtraEditors.CheckEdit chkCheque;
        private DevExpress.XtraEditors.CheckEdit chkCreditCard;
        private DevExpress.XtraEditors.CheckEdit chkGiftCard;
        private DevExpress.XtraEditors.CheckEdit chkBT;
        private DevExpress.XtraEditors.CheckEdit chkLoyalty;
        private System.Windows.Forms.BindingSource bsPayment;
        private DevExpress.XtraEditors.LabelControl lblLoyalty;
        private DevExpress.XtraEditors.TextEdit txtLoyaltyCard;
        private DevExpress.XtraEditors.TextEdit txtLoyaltyAmount;
        private DevExpress.XtraEditors.TextEdit txtAvailableRands;
        private DevExpress.XtraEditors.LabelControl lblMB2;
        private DevExpress.XtraEditors.TextEdit txtAvailableUnits;
        private DevExpress.XtraEditors.LabelControl lblMB1;
        private DevExpress.XtraEditors.CheckEdit chkRefundToGiftcard;
        private DevExpress.XtraEditors.CheckEdit chkRefundToBT;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.BindingSource bsReport;
    }
}
