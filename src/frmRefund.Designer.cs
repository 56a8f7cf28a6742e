namespace MiraLin
{
    partial class frmRefund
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRefund));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.rgRefundMethods = new DevExpress.XtraEditors.RadioGroup();
            this.grpFromPayment = new DevExpress.XtraEditors.GroupControl();
            this.txtPaymentMethod = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtRefundAmountPayment = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtExchangeInvNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtInvoiceNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.grpFromCust = new DevExpress.XtraEditors.GroupControl();
            this.txtRefundAmountCust = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtInvoicenumberCust = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.grpCreditNote = new DevExpress.XtraEditors.GroupControl();
            this.txtCreditInvoiceNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txtPaymentMethodCredit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtCreditAmount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtCreditNoteNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.flyoutPanel = new DevExpress.Utils.FlyoutPanel();
            this.rgPrinters = new DevExpress.XtraEditors.RadioGroup();
            this.btnRefund = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.bsReport = new System.Windows.Forms.BindingSource();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgRefundMethods.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFromPayment)).BeginInit();
            this.grpFromPayment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefundAmountPayment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExchangeInvNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpFromCust)).BeginInit();
            this.grpFromCust.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefundAmountCust.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoicenumberCust.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCreditNote)).BeginInit();
            this.grpCreditNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditInvoiceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentMethodCredit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditNoteNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel)).BeginInit();
            this.flyoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgPrinters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReport)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.rgRefundMethods);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(163, 153);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Refund Method";
            // 
            // rgRefundMethods
            // 
            this.rgRefundMethods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgRefundMethods.Location = new System.Drawing.Point(2, 23);
            this.rgRefundMethods.Name = "rgRefundMethods";
            this.rgRefundMethods.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Cash"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Credit Card Reversal"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Bank Transfer"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Gift Card Load")});
            this.rgRefundMethods.Size = new System.Drawing.Size(159, 128);
            this.rgRefundMethods.TabIndex = 0;
            this.rgRefundMethods.SelectedIndexChanged += new System.EventHandler(this.rgRefundMethods_SelectedIndexChanged);
            // 
            // grpFromPayment
            // 
            this.grpFromPayment.Controls.Add(this.txtPaymentMethod);
            this.grpFromPayment.Controls.Add(this.labelControl4);
            this.grpFromPayment.Controls.Add(this.txtRefundAmountPayment);
            this.grpFromPayment.Controls.Add(this.labelControl3);
            this.grpFromPayment.Controls.Add(this.txtExchangeInvNumber);
            this.grpFromPayment.Controls.Add(this.labelControl2);
            this.grpFromPayment.Controls.Add(this.txtInvoiceNumber);
            this.grpFromPayment.Controls.Add(this.labelControl1);
            this.grpFromPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpFromPayment.Location = new System.Drawing.Point(0, 0);
            this.grpFromPayment.Name = "grpFromPayment";
            this.grpFromPayment.Size = new System.Drawing.Size(357, 153);
            this.grpFromPayment.TabIndex = 1;
            this.grpFromPayment.Text = "Transaction Type - Payment";
            this.grpFromPayment.Visible = false;
            // 
            // txtPaymentMethod
            // 
            this.txtPaymentMethod.Location = new System.Drawing.Point(302, 51);
            this.txtPaymentMethod.Name = "txtPaymentMethod";
            this.txtPaymentMethod.Properties.ReadOnly = true;
            this.txtPaymentMethod.Size = new System.Drawing.Size(52, 20);
            this.txtPaymentMethod.TabIndex = 7;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(217, 54);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(81, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Payment Method";
            // 
            // txtRefundAmountPayment
            // 
            this.txtRefundAmountPayment.EditValue = "0.00";
            this.txtRefundAmountPayment.Location = new System.Drawing.Point(111, 77);
            this.txtRefundAmountPayment.Name = "txtRefundAmountPayment";
            this.txtRefundAmountPayment.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtRefundAmountPayment.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtRefundAmountPayment.Properties.ReadOnly = true;
            this.txtRefundAmountPayment.Size = new System.Drawing.Size(100, 20);
            this.txtRefundAmountPayment.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(30, 80);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(75, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Refund Amount";
            // 
            // txtExchangeInvNumber
            // 
            this.txtExchangeInvNumber.Location = new System.Drawing.Point(111, 51);
            this.txtExchangeInvNumber.Name = "txtExchangeInvNumber";
            this.txtExchangeInvNumber.Properties.ReadOnly = true;
            this.txtExchangeInvNumber.Size = new System.Drawing.Size(100, 20);
            this.txtExchangeInvNumber.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(4, 54);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(101, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Exch Invoice Number";
            // 
            // txtInvoiceNumber
            // 
            this.txtInvoiceNumber.Location = new System.Drawing.Point(111, 25);
            this.txtInvoiceNumber.Name = "txtInvoiceNumber";
            this.txtInvoiceNumber.Properties.ReadOnly = true;
            this.txtInvoiceNumber.Size = new System.Drawing.Size(100, 20);
            this.txtInvoiceNumber.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(30, 28);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(75, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Invoice Number";
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "London Liquid Sky";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.splitContainerControl2);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.flyoutPanel);
            this.splitContainerControl1.Panel2.Controls.Add(this.btnRefund);
            this.splitContainerControl1.Panel2.Controls.Add(this.btnPrint);
            this.splitContainerControl1.Panel2.Controls.Add(this.btnClose);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(527, 195);
            this.splitContainerControl1.SplitterPosition = 153;
            this.splitContainerControl1.TabIndex = 2;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl2.IsSplitterFixed = true;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.Controls.Add(this.grpFromCust);
            this.splitContainerControl2.Panel1.Controls.Add(this.grpFromPayment);
            this.splitContainerControl2.Panel1.Controls.Add(this.grpCreditNote);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            this.splitContainerControl2.Panel2.Controls.Add(this.groupControl1);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(527, 153);
            this.splitContainerControl2.SplitterPosition = 163;
            this.splitContainerControl2.TabIndex = 0;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // grpFromCust
            // 
            this.grpFromCust.Controls.Add(this.txtRefundAmountCust);
            this.grpFromCust.Controls.Add(this.labelControl5);
            this.grpFromCust.Controls.Add(this.txtInvoicenumberCust);
            this.grpFromCust.Controls.Add(this.labelControl6);
            this.grpFromCust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpFromCust.Location = new System.Drawing.Point(0, 0);
            this.grpFromCust.Name = "grpFromCust";
            this.grpFromCust.Size = new System.Drawing.Size(357, 153);
            this.grpFromCust.TabIndex = 2;
            this.grpFromCust.Text = "Transaction Type - Customer";
            this.grpFromCust.Visible = false;
            // 
            // txtRefundAmountCust
            // 
            this.txtRefundAmountCust.EditValue = "0.00";
            this.txtRefundAmountCust.Location = new System.Drawing.Point(90, 54);
            this.txtRefundAmountCust.Name = "txtRefundAmountCust";
            this.txtRefundAmountCust.Properties.Appearance.Options.UseTextOptions = true;
            this.txtRefundAmountCust.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtRefundAmountCust.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtRefundAmountCust.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtRefundAmountCust.Properties.DisplayFormat.FormatString = "{0:n2}";
            this.txtRefundAmountCust.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtRefundAmountCust.Properties.EditFormat.FormatString = "{0:n2}";
            this.txtRefundAmountCust.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtRefundAmountCust.Size = new System.Drawing.Size(100, 20);
            this.txtRefundAmountCust.TabIndex = 9;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(9, 57);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(75, 13);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "Refund Amount";
            // 
            // txtInvoicenumberCust
            // 
            this.txtInvoicenumberCust.Location = new System.Drawing.Point(90, 28);
            this.txtInvoicenumberCust.Name = "txtInvoicenumberCust";
            this.txtInvoicenumberCust.Properties.ReadOnly = true;
            this.txtInvoicenumberCust.Size = new System.Drawing.Size(100, 20);
            this.txtInvoicenumberCust.TabIndex = 7;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(9, 31);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(75, 13);
            this.labelControl6.TabIndex = 6;
            this.labelControl6.Text = "Invoice Number";
            // 
            // grpCreditNote
            // 
            this.grpCreditNote.Controls.Add(this.txtCreditInvoiceNumber);
            this.grpCreditNote.Controls.Add(this.labelControl10);
            this.grpCreditNote.Controls.Add(this.txtPaymentMethodCredit);
            this.grpCreditNote.Controls.Add(this.labelControl9);
            this.grpCreditNote.Controls.Add(this.txtCreditAmount);
            this.grpCreditNote.Controls.Add(this.labelControl7);
            this.grpCreditNote.Controls.Add(this.txtCreditNoteNumber);
            this.grpCreditNote.Controls.Add(this.labelControl8);
            this.grpCreditNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpCreditNote.Location = new System.Drawing.Point(0, 0);
            this.grpCreditNote.Name = "grpCreditNote";
            this.grpCreditNote.Size = new System.Drawing.Size(357, 153);
            this.grpCreditNote.TabIndex = 3;
            this.grpCreditNote.Text = "Transaction Type - Credit Note";
            this.grpCreditNote.Visible = false;
            // 
            // txtCreditInvoiceNumber
            // 
            this.txtCreditInvoiceNumber.Location = new System.Drawing.Point(111, 54);
            this.txtCreditInvoiceNumber.Name = "txtCreditInvoiceNumber";
            this.txtCreditInvoiceNumber.Properties.ReadOnly = true;
            this.txtCreditInvoiceNumber.Size = new System.Drawing.Size(100, 20);
            this.txtCreditInvoiceNumber.TabIndex = 13;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(4, 57);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(101, 13);
            this.labelControl10.TabIndex = 12;
            this.labelControl10.Text = "Cred Invoice Number";
            // 
            // txtPaymentMethodCredit
            // 
            this.txtPaymentMethodCredit.Location = new System.Drawing.Point(304, 54);
            this.txtPaymentMethodCredit.Name = "txtPaymentMethodCredit";
            this.txtPaymentMethodCredit.Properties.ReadOnly = true;
            this.txtPaymentMethodCredit.Size = new System.Drawing.Size(52, 20);
            this.txtPaymentMethodCredit.TabIndex = 11;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(219, 57);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(81, 13);
            this.labelControl9.TabIndex = 10;
            this.labelControl9.Text = "Payment Method";
            // 
            // txtCreditAmount
            // 
            this.txtCreditAmount.EditValue = "0.00";
            this.txtCreditAmount.Location = new System.Drawing.Point(111, 80);
            this.txtCreditAmount.Name = "txtCreditAmount";
            this.txtCreditAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCreditAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCreditAmount.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCreditAmount.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCreditAmount.Properties.DisplayFormat.FormatString = "{0:n2}";
            this.txtCreditAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCreditAmount.Properties.EditFormat.FormatString = "{0:n2}";
            this.txtCreditAmount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCreditAmount.Properties.ReadOnly = true;
            this.txtCreditAmount.Size = new System.Drawing.Size(100, 20);
            this.txtCreditAmount.TabIndex = 9;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(29, 83);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(75, 13);
            this.labelControl7.TabIndex = 8;
            this.labelControl7.Text = "Refund Amount";
            // 
            // txtCreditNoteNumber
            // 
            this.txtCreditNoteNumber.Location = new System.Drawing.Point(111, 28);
            this.txtCreditNoteNumber.Name = "txtCreditNoteNumber";
            this.txtCreditNoteNumber.Properties.ReadOnly = true;
            this.txtCreditNoteNumber.Size = new System.Drawing.Size(100, 20);
            this.txtCreditNoteNumber.TabIndex = 7;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(9, 31);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(95, 13);
            this.labelControl8.TabIndex = 6;
            this.labelControl8.Text = "Credit Note Number";
            // 
            // flyoutPanel
            // 
            this.flyoutPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flyoutPanel.Controls.Add(this.rgPrinters);
            this.flyoutPanel.Location = new System.Drawing.Point(383, 2);
            this.flyoutPanel.Name = "flyoutPanel";
            this.flyoutPanel.Options.CloseOnOuterClick = true;
            this.flyoutPanel.OptionsBeakPanel.BeakLocation = DevExpress.Utils.BeakPanelBeakLocation.Top;
            this.flyoutPanel.OptionsButtonPanel.ButtonPanelHeight = 36;
            toolTipItem1.Text = "Exit";
            superToolTip1.Items.Add(toolTipItem1);
            this.flyoutPanel.OptionsButtonPanel.Buttons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.Utils.PeekFormButton("Button", ((System.Drawing.Image)(resources.GetObject("flyoutPanel.OptionsButtonPanel.Buttons"))), -1, DevExpress.XtraEditors.ButtonPanel.ImageLocation.Default, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Exit", false, -1, true, superToolTip1, true, false, true, null, "Exit", -1, false)});
            this.flyoutPanel.OwnerControl = this;
            this.flyoutPanel.Size = new System.Drawing.Size(134, 33);
            this.flyoutPanel.TabIndex = 31;
            // 
            // rgPrinters
            // 
            this.rgPrinters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgPrinters.Location = new System.Drawing.Point(0, 0);
            this.rgPrinters.Name = "rgPrinters";
            this.rgPrinters.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Receipt"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "A4")});
            this.rgPrinters.Size = new System.Drawing.Size(132, 31);
            this.rgPrinters.TabIndex = 0;
            this.rgPrinters.SelectedIndexChanged += new System.EventHandler(this.rgPrinters_SelectedIndexChanged);
            // 
            // btnRefund
            // 
            this.btnRefund.Location = new System.Drawing.Point(217, 6);
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.Size = new System.Drawing.Size(75, 23);
            this.btnRefund.TabIndex = 30;
            this.btnRefund.Text = "Refund";
            this.btnRefund.Click += new System.EventHandler(this.btnRefund_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(302, 6);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 29;
            this.btnPrint.Text = "Print";
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnPrint.MouseEnter += new System.EventHandler(this.btnPrint_MouseEnter);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(4, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 28;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // bsReport
            // 
            this.bsReport.DataSource = typeof(MelvinixDataLib.FinancialDLLinq.RefundReportInfo);
            // 
            // frmRefund
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 195);
            this.ControlBox = false;
            this.Controls.Add(this.splitContainerControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmRefund";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Refund";
            this.Load += new System.EventHandler(this.frmRefund_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgRefundMethods.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFromPayment)).EndInit();
            this.grpFromPayment.ResumeLayout(false);
            this.grpFromPayment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefundAmountPayment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExchangeInvNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpFromCust)).EndInit();
            this.grpFromCust.ResumeLayout(false);
            this.grpFromCust.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefundAmountCust.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoicenumberCust.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCreditNote)).EndInit();
            this.grpCreditNote.ResumeLayout(false);
            this.grpCreditNote.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditInvoiceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentMethodCredit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditNoteNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel)).EndInit();
            this.flyoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgPrinters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReport)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.RadioGroup rgRefundMethods;
        private DevExpress.XtraEditors.GroupControl grpFromPayment;
        public DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraEditors.GroupControl grpFromCust;
        private DevExpress.XtraEditors.TextEdit txtPaymentMethod;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtRefundAmountPayment;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtExchangeInvNumber;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtInvoiceNumber;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnRefund;
        private DevExpress.XtraEditors.TextEdit txtRefundAmountCust;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtInvoicenumberCust;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.GroupControl grpCreditNote;
        private DevExpress.XtraEditors.TextEdit txtCreditAmount;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtCreditNoteNumber;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtPaymentMethodCredit;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtCreditInvoiceNumber;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.RadioGroup rgPrinters;
        private DevExpress.Utils.FlyoutPanel flyoutPanel;
        private System.Windows.Forms.BindingSource bsReport;
    }
}
