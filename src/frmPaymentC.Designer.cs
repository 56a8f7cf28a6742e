/*
 * Designer part of the older cashier tender screen (frmPaymentC), whose control fields stand in
 * frmPaymentC.cs. The controls are created and laid out plainly here: the header (customer, account, invoice or picked invoices, date, cashier,
 * payment type, reference, required deposit), the invoice totals bound to the invoice header, the
 * account panel, the tender buttons (F2-F7), the tender boxes, the change, the gift card / loyalty
 * balance, the keypad and the Accept / Accept & Print / Refund / Exit buttons. Every handler the
 * pieces define for a control is wired by its name.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MiraLin
{
    partial class frmPaymentC
    {
        /// <summary>Adds a control to its parent at a fixed place.</summary>
        private static T AddAt<T>(Control Parent, T Item, string Name, int X, int Y, int Width, int Height) where T : Control
        {
            Item.Name = Name;
            Item.Location = new Point(X, Y);
            Item.Size = new Size(Width, Height);
            Parent.Controls.Add(Item);
            return Item;
        }

        /// <summary>A text box that only shows a value: read-only, right-aligned numbers where asked.</summary>
        private static void ShowOnly(TextEdit Box, bool Number)
        {
            Box.Properties.ReadOnly = true;
            Box.TabStop = false;
            if (Number) Box.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl1 = new PanelControl();
            this.panelControl2 = new PanelControl();
            this.pnlMainButtons = new PanelControl();
            this.pnlPaymentOptions = new PanelControl();
            this.btnLoyalty = new SimpleButton();
            this.btnVoucher = new SimpleButton();
            this.btnBankTransfer = new SimpleButton();
            this.btnCreditCard = new SimpleButton();
            this.btnCheque = new SimpleButton();
            this.btnCash = new SimpleButton();
            this.btnAccept = new SimpleButton();
            this.btnExit = new SimpleButton();
            this.btnRefund = new SimpleButton();
            this.btnAccPrint = new SimpleButton();
            this.grpGCBalance = new PanelControl();
            this.panKeyPad = new PanelControl();
            this.btnClear = new SimpleButton();
            this.btn00 = new SimpleButton();
            this.btn0 = new SimpleButton();
            this.btnDot = new SimpleButton();
            this.btn9 = new SimpleButton();
            this.btn8 = new SimpleButton();
            this.btn7 = new SimpleButton();
            this.btn6 = new SimpleButton();
            this.btn5 = new SimpleButton();
            this.btn4 = new SimpleButton();
            this.btn3 = new SimpleButton();
            this.btn2 = new SimpleButton();
            this.btn1 = new SimpleButton();
            this.grpTendered = new GroupControl();
            this.grpChange = new GroupControl();
            this.lblChange = new TextEdit();
            this.txtLoyalty = new TextEdit();
            this.txtVoucher = new TextEdit();
            this.txtBankTransfer = new TextEdit();
            this.txtCreditCard = new TextEdit();
            this.txtCheque = new TextEdit();
            this.txtCash = new TextEdit();
            this.lblCreditCard = new LabelControl();
            this.lblCheque = new LabelControl();
            this.lblCash = new LabelControl();
            this.lblRounding = new TextEdit();
            this.labelControl7 = new LabelControl();
            this.lblLoyalty = new LabelControl();
            this.lblVoucher = new LabelControl();
            this.lblBankTransfer = new LabelControl();
            this.grpAmountDue = new GroupControl();
            this.lblAmountDue = new TextEdit();
            this.grp1 = new GroupControl();
            this.labelControl11 = new LabelControl();
            this.labelControl12 = new LabelControl();
            this.labelControl13 = new LabelControl();
            this.labelControl14 = new LabelControl();
            this.lblVATPerc = new TextEdit();
            this.lblExcl = new TextEdit();
            this.lblDiscount = new TextEdit();
            this.lblTotal = new TextEdit();
            this.labelControl15 = new LabelControl();
            this.labelControl10 = new LabelControl();
            this.labelControl9 = new LabelControl();
            this.labelControl8 = new LabelControl();
            this.txtCustomerName = new TextEdit();
            this.lblUserName = new TextEdit();
            this.dtPaymentDate = new DateEdit();
            this.txtInvoiceNumber = new TextEdit();
            this.lblInvoiceNumber = new LabelControl();
            this.txtBSAmount = new TextEdit();
            this.txtAccountNumber = new TextEdit();
            this.chkPayInvoice = new CheckEdit();
            this.txtInternationalPayment = new TextEdit();
            this.txtGCBalance = new TextEdit();
            this.txtTotalGCBalance = new TextEdit();
            this.labelControl18 = new LabelControl();
            this.lblGC = new LabelControl();
            this.txtBalance = new TextEdit();
            this.lblBalance = new LabelControl();
            this.lblBSAmount = new LabelControl();
            this.lblInternationalPayment = new LabelControl();
            this.CloseTimer = new Timer(this.components);
            this.bsCustomer = new BindingSource(this.components);
            this.bsInvoiceHeader = new BindingSource(this.components);
            this.lblPaymentDate = new TextEdit();
            this.grpAccPayment = new GroupControl();
            this.groupControl2 = new GroupControl();
            this.cmbInvoiceNumber = new CheckedComboBoxEdit();
            this.bsLookupInvoiceList = new BindingSource(this.components);
            this.txtPaymentType = new TextEdit();
            this.txtRequiredDeposit = new TextEdit();
            this.lblRequiredDeposit = new LabelControl();
            this.txtJobNumber = new TextEdit();
            this.txtRefence = new TextEdit();
            this.labelControl1 = new LabelControl();
            this.SuspendLayout();

            Font Big = new Font("Tahoma", 14F, FontStyle.Bold);
            Font Key = new Font("Tahoma", 12F, FontStyle.Bold);

            this.bsCustomer.DataSource = typeof(MelvinixDataLib.Customer);
            this.bsInvoiceHeader.DataSource = typeof(MelvinixDataLib.InvoiceHeader);
            this.bsLookupInvoiceList.DataSource = typeof(MelvinixDataLib.TransactionsDLLinq.LookupInvoiceList);

            // 
            // panelControl1: header of the payment (who, what, when)
            // 
            AddAt(this, this.panelControl1, "panelControl1", 0, 0, 900, 150);
            this.panelControl1.Dock = DockStyle.Top;
            AddAt(this.panelControl1, this.groupControl2, "groupControl2", 4, 4, 892, 142);
            this.groupControl2.Text = "Payment";
            this.groupControl2.Dock = DockStyle.Fill;

            AddAt(this.groupControl2, this.labelControl8, "labelControl8", 10, 28, 90, 16).Text = "Customer";
            AddAt(this.groupControl2, this.txtCustomerName, "txtCustomerName", 105, 25, 300, 22);
            ShowOnly(this.txtCustomerName, false);
            AddAt(this.groupControl2, this.labelControl9, "labelControl9", 10, 56, 90, 16).Text = "Account";
            AddAt(this.groupControl2, this.txtAccountNumber, "txtAccountNumber", 105, 53, 140, 22);
            ShowOnly(this.txtAccountNumber, false);
            AddAt(this.groupControl2, this.lblInvoiceNumber, "lblInvoiceNumber", 10, 84, 90, 16).Text = "Invoice";
            AddAt(this.groupControl2, this.txtInvoiceNumber, "txtInvoiceNumber", 105, 81, 140, 22);
            ShowOnly(this.txtInvoiceNumber, false);
            AddAt(this.groupControl2, this.cmbInvoiceNumber, "cmbInvoiceNumber", 105, 81, 300, 22);
            this.cmbInvoiceNumber.Properties.DataSource = this.bsLookupInvoiceList;
            this.cmbInvoiceNumber.Properties.DisplayMember = "InvoiceNumber";
            this.cmbInvoiceNumber.Properties.ValueMember = "InvoiceNumber";
            this.cmbInvoiceNumber.Visible = false;
            AddAt(this.groupControl2, this.txtJobNumber, "txtJobNumber", 255, 53, 150, 22);
            this.txtJobNumber.Properties.NullText = "Job number";
            ShowOnly(this.txtJobNumber, false);

            AddAt(this.groupControl2, this.labelControl10, "labelControl10", 430, 28, 90, 16).Text = "Date";
            AddAt(this.groupControl2, this.lblPaymentDate, "lblPaymentDate", 525, 25, 160, 22);
            ShowOnly(this.lblPaymentDate, false);
            AddAt(this.groupControl2, this.dtPaymentDate, "dtPaymentDate", 525, 25, 160, 22);
            this.dtPaymentDate.Visible = false;
            AddAt(this.groupControl2, this.labelControl15, "labelControl15", 430, 56, 90, 16).Text = "Cashier";
            AddAt(this.groupControl2, this.lblUserName, "lblUserName", 525, 53, 160, 22);
            ShowOnly(this.lblUserName, false);
            AddAt(this.groupControl2, this.labelControl18, "labelControl18", 430, 84, 90, 16).Text = "Payment Type";
            AddAt(this.groupControl2, this.txtPaymentType, "txtPaymentType", 525, 81, 160, 22);
            ShowOnly(this.txtPaymentType, false);
            AddAt(this.groupControl2, this.labelControl1, "labelControl1", 430, 112, 90, 16).Text = "Reference";
            AddAt(this.groupControl2, this.txtRefence, "txtRefence", 525, 109, 160, 22);
            this.txtRefence.Properties.MaxLength = 50;
            AddAt(this.groupControl2, this.lblRequiredDeposit, "lblRequiredDeposit", 700, 28, 110, 16).Text = "Required Deposit";
            this.lblRequiredDeposit.Visible = false;
            AddAt(this.groupControl2, this.txtRequiredDeposit, "txtRequiredDeposit", 700, 47, 120, 22);
            ShowOnly(this.txtRequiredDeposit, true);
            this.txtRequiredDeposit.Visible = false;

            // 
            // pnlMainButtons: Accept, Accept & Print, Refund, Exit
            // 
            AddAt(this, this.pnlMainButtons, "pnlMainButtons", 0, 560, 900, 60);
            this.pnlMainButtons.Dock = DockStyle.Bottom;
            AddAt(this.pnlMainButtons, this.btnAccept, "btnAccept", 10, 8, 150, 44).Text = "Accept";
            this.btnAccept.Enabled = false;
            AddAt(this.pnlMainButtons, this.btnAccPrint, "btnAccPrint", 170, 8, 150, 44).Text = "Accept && Print";
            this.btnAccPrint.Enabled = false;
            AddAt(this.pnlMainButtons, this.btnRefund, "btnRefund", 330, 8, 150, 44).Text = "Refund";
            this.btnRefund.Enabled = false;
            AddAt(this.pnlMainButtons, this.btnExit, "btnExit", 740, 8, 150, 44).Text = "Exit (F9)";

            // 
            // pnlPaymentOptions: one button per tender, with its hot key
            // 
            AddAt(this, this.pnlPaymentOptions, "pnlPaymentOptions", 0, 150, 150, 410);
            this.pnlPaymentOptions.Dock = DockStyle.Left;
            string[] Tenders = { "Cash (F2)", "Cheque (F3)", "Card (F4)", "Bank Transfer (F5)", "Gift Card (F6)", "Loyalty (F7)" };
            SimpleButton[] TenderButtons = { this.btnCash, this.btnCheque, this.btnCreditCard, this.btnBankTransfer, this.btnVoucher, this.btnLoyalty };
            string[] TenderNames = { "btnCash", "btnCheque", "btnCreditCard", "btnBankTransfer", "btnVoucher", "btnLoyalty" };
            for (int i = 0; i < TenderButtons.Length; i++)
            {
                AddAt(this.pnlPaymentOptions, TenderButtons[i], TenderNames[i], 8, 8 + i * 62, 134, 54).Text = Tenders[i];
            }
            this.btnVoucher.Enabled = false;
            this.btnLoyalty.Enabled = false;

            // 
            // panelControl2: totals, tenders, change, balances and keypad
            // 
            AddAt(this, this.panelControl2, "panelControl2", 150, 150, 750, 410);
            this.panelControl2.Dock = DockStyle.Fill;
            // docking runs from the back: bottom and top bars first, then the tender column
            this.pnlPaymentOptions.BringToFront();
            this.panelControl2.BringToFront();

            // grp1: the invoice's totals, read from the invoice header
            AddAt(this.panelControl2, this.grp1, "grp1", 8, 4, 250, 140);
            this.grp1.Text = "Invoice";
            AddAt(this.grp1, this.labelControl11, "labelControl11", 10, 27, 80, 16).Text = "Total";
            AddAt(this.grp1, this.lblTotal, "lblTotal", 110, 24, 130, 22);
            AddAt(this.grp1, this.labelControl12, "labelControl12", 10, 53, 80, 16).Text = "Discount %";
            AddAt(this.grp1, this.lblDiscount, "lblDiscount", 110, 50, 130, 22);
            AddAt(this.grp1, this.labelControl13, "labelControl13", 10, 79, 80, 16).Text = "Exclusive";
            AddAt(this.grp1, this.lblExcl, "lblExcl", 110, 76, 130, 22);
            AddAt(this.grp1, this.labelControl14, "labelControl14", 10, 105, 80, 16).Text = "VAT";
            AddAt(this.grp1, this.lblVATPerc, "lblVATPerc", 110, 102, 130, 22);
            foreach (TextEdit Box in new[] { this.lblTotal, this.lblDiscount, this.lblExcl, this.lblVATPerc }) ShowOnly(Box, true);
            this.lblDiscount.Text = "0.00";

            // grpAccPayment: account balance, invoices to pay, bank statement and foreign amounts
            AddAt(this.panelControl2, this.grpAccPayment, "grpAccPayment", 8, 4, 250, 140);
            this.grpAccPayment.Text = "Account";
            this.grpAccPayment.Visible = false;
            AddAt(this.grpAccPayment, this.lblBalance, "lblBalance", 10, 27, 90, 16).Text = "Balance";
            this.lblBalance.Visible = false;
            AddAt(this.grpAccPayment, this.txtBalance, "txtBalance", 110, 24, 130, 22);
            ShowOnly(this.txtBalance, true);
            this.txtBalance.Visible = false;
            AddAt(this.grpAccPayment, this.chkPayInvoice, "chkPayInvoice", 8, 50, 232, 22);
            this.chkPayInvoice.Properties.Caption = "Pay on invoice";
            AddAt(this.grpAccPayment, this.lblBSAmount, "lblBSAmount", 10, 81, 90, 16).Text = "Bank Statement";
            this.lblBSAmount.Visible = false;
            AddAt(this.grpAccPayment, this.txtBSAmount, "txtBSAmount", 110, 78, 130, 22);
            this.txtBSAmount.Text = "0.00";
            this.txtBSAmount.Visible = false;
            AddAt(this.grpAccPayment, this.lblInternationalPayment, "lblInternationalPayment", 10, 107, 90, 16).Text = "Foreign Amount";
            this.lblInternationalPayment.Visible = false;
            AddAt(this.grpAccPayment, this.txtInternationalPayment, "txtInternationalPayment", 110, 104, 130, 22);
            this.txtInternationalPayment.Text = "0.00";
            this.txtInternationalPayment.Visible = false;

            // grpAmountDue
            AddAt(this.panelControl2, this.grpAmountDue, "grpAmountDue", 8, 150, 250, 70);
            this.grpAmountDue.Text = "Amount Due";
            AddAt(this.grpAmountDue, this.lblAmountDue, "lblAmountDue", 10, 26, 230, 32);
            ShowOnly(this.lblAmountDue, true);
            this.lblAmountDue.Properties.Appearance.Font = Big;

            // grpChange
            AddAt(this.panelControl2, this.grpChange, "grpChange", 8, 226, 250, 100);
            this.grpChange.Text = "Change";
            AddAt(this.grpChange, this.lblChange, "lblChange", 10, 26, 230, 32);
            ShowOnly(this.lblChange, true);
            this.lblChange.Properties.Appearance.Font = Big;
            AddAt(this.grpChange, this.labelControl7, "labelControl7", 10, 69, 90, 16).Text = "Rounding";
            AddAt(this.grpChange, this.lblRounding, "lblRounding", 110, 66, 130, 22);
            ShowOnly(this.lblRounding, true);

            // grpGCBalance: balance of the gift cards scanned or of the loyalty card
            AddAt(this.panelControl2, this.grpGCBalance, "grpGCBalance", 8, 332, 250, 70);
            this.grpGCBalance.Visible = false;
            AddAt(this.grpGCBalance, this.lblGC, "lblGC", 6, 6, 238, 16).Text = "Gift Cards";
            AddAt(this.grpGCBalance, this.txtGCBalance, "txtGCBalance", 6, 24, 238, 20);
            ShowOnly(this.txtGCBalance, false);
            AddAt(this.grpGCBalance, this.txtTotalGCBalance, "txtTotalGCBalance", 6, 46, 238, 20);
            ShowOnly(this.txtTotalGCBalance, true);

            // grpTendered: one amount per tender; the keypad fills the chosen one
            AddAt(this.panelControl2, this.grpTendered, "grpTendered", 266, 4, 230, 220);
            this.grpTendered.Text = "Tendered";
            LabelControl[] TenderLabels = { this.lblCash, this.lblCheque, this.lblCreditCard, this.lblBankTransfer, this.lblVoucher, this.lblLoyalty };
            string[] TenderLabelNames = { "lblCash", "lblCheque", "lblCreditCard", "lblBankTransfer", "lblVoucher", "lblLoyalty" };
            string[] TenderCaptions = { "Cash", "Cheque", "Card", "Bank Transfer", "Gift Card", "Loyalty" };
            TextEdit[] TenderBoxes = { this.txtCash, this.txtCheque, this.txtCreditCard, this.txtBankTransfer, this.txtVoucher, this.txtLoyalty };
            string[] TenderBoxNames = { "txtCash", "txtCheque", "txtCreditCard", "txtBankTransfer", "txtVoucher", "txtLoyalty" };
            for (int i = 0; i < TenderBoxes.Length; i++)
            {
                AddAt(this.grpTendered, TenderLabels[i], TenderLabelNames[i], 10, 29 + i * 31, 90, 16).Text = TenderCaptions[i];
                TenderLabels[i].AutoSizeMode = LabelAutoSizeMode.None;
                AddAt(this.grpTendered, TenderBoxes[i], TenderBoxNames[i], 105, 26 + i * 31, 115, 22);
                ShowOnly(TenderBoxes[i], true);
                TenderBoxes[i].Text = "0.00";
            }

            // panKeyPad: digits shift the chosen tender's amount one place left
            AddAt(this.panelControl2, this.panKeyPad, "panKeyPad", 504, 4, 236, 300);
            SimpleButton[] KeyButtons = { this.btn7, this.btn8, this.btn9, this.btn4, this.btn5, this.btn6, this.btn1, this.btn2, this.btn3, this.btn0, this.btn00, this.btnDot };
            string[] KeyNames = { "btn7", "btn8", "btn9", "btn4", "btn5", "btn6", "btn1", "btn2", "btn3", "btn0", "btn00", "btnDot" };
            string[] KeyCaptions = { "7", "8", "9", "4", "5", "6", "1", "2", "3", "0", "00", "." };
            for (int i = 0; i < KeyButtons.Length; i++)
            {
                AddAt(this.panKeyPad, KeyButtons[i], KeyNames[i], 6 + (i % 3) * 76, 6 + (i / 3) * 58, 72, 54).Text = KeyCaptions[i];
                KeyButtons[i].Appearance.Font = Key;
            }
            AddAt(this.panKeyPad, this.btnClear, "btnClear", 6, 238, 224, 54).Text = "Clear (C)";
            this.btnClear.Appearance.Font = Key;

            // 
            // data the invoice header shows (display only); amounts as text in N2, as the
            // TextChanged handlers keep them
            // 
            this.lblAmountDue.DataBindings.Add(new Binding("Text", this.bsInvoiceHeader, "Inclusive", true, DataSourceUpdateMode.Never, "0.00", "N2"));
            this.lblTotal.DataBindings.Add(new Binding("Text", this.bsInvoiceHeader, "SubTotal", true, DataSourceUpdateMode.Never, "0.00", "N2"));
            this.lblExcl.DataBindings.Add(new Binding("Text", this.bsInvoiceHeader, "Exclusive", true, DataSourceUpdateMode.Never, "0.00", "N2"));
            this.lblVATPerc.DataBindings.Add(new Binding("Text", this.bsInvoiceHeader, "VAT", true, DataSourceUpdateMode.Never, "0.00", "N2"));
            this.lblDiscount.DataBindings.Add(new Binding("Text", this.bsInvoiceHeader, "DiscountPerc", true, DataSourceUpdateMode.Never, "0.00", "N2"));
            this.txtCustomerName.DataBindings.Add(new Binding("EditValue", this.bsInvoiceHeader, "CustomerName", true, DataSourceUpdateMode.Never));
            this.txtAccountNumber.DataBindings.Add(new Binding("EditValue", this.bsInvoiceHeader, "AccountNumber", true, DataSourceUpdateMode.Never));
            this.txtJobNumber.DataBindings.Add(new Binding("EditValue", this.bsInvoiceHeader, "JobNumber", true, DataSourceUpdateMode.Never));

            // 
            // CloseTimer: closes the screen a moment after a payment is accepted
            // 
            this.CloseTimer.Interval = 1000;

            // 
            // handlers
            // 
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            this.btn3.Click += new System.EventHandler(this.btn3_Click);
            this.btn4.Click += new System.EventHandler(this.btn4_Click);
            this.btn5.Click += new System.EventHandler(this.btn5_Click);
            this.btn6.Click += new System.EventHandler(this.btn6_Click);
            this.btn7.Click += new System.EventHandler(this.btn7_Click);
            this.btn8.Click += new System.EventHandler(this.btn8_Click);
            this.btn9.Click += new System.EventHandler(this.btn9_Click);
            this.btn0.Click += new System.EventHandler(this.btn0_Click);
            this.btn00.Click += new System.EventHandler(this.btn00_Click);
            this.btnDot.Click += new System.EventHandler(this.btnDot_Click);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnCash.Click += new System.EventHandler(this.btnCash_Click);
            this.btnCheque.Click += new System.EventHandler(this.btnCheque_Click);
            this.btnCreditCard.Click += new System.EventHandler(this.btnCreditCard_Click);
            this.btnBankTransfer.Click += new System.EventHandler(this.btnBankTransfer_Click);
            this.btnVoucher.Click += new System.EventHandler(this.btnVoucher_Click);
            this.btnLoyalty.Click += new System.EventHandler(this.btnLoyalty_Click);
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            this.btnAccPrint.Click += new System.EventHandler(this.btnAccPrint_Click);
            this.btnRefund.Click += new System.EventHandler(this.btnRefund_Click);
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.lblCreditCard.Click += new System.EventHandler(this.lblCreditCard_Click);
            this.lblTotal.TextChanged += new System.EventHandler(this.lblTotal_TextChanged);
            this.lblRounding.TextChanged += new System.EventHandler(this.lblRounding_TextChanged);
            this.lblExcl.TextChanged += new System.EventHandler(this.lblExcl_TextChanged);
            this.lblVATPerc.TextChanged += new System.EventHandler(this.lblVATPerc_TextChanged);
            this.lblAmountDue.TextChanged += new System.EventHandler(this.lblAmountDue_TextChanged);
            this.lblChange.Text = "0.00";
            this.lblChange.TextChanged += new System.EventHandler(this.lblChange_TextChanged);
            this.txtCreditCard.TextChanged += new System.EventHandler(this.txtCreditCard_TextChanged);
            this.txtCheque.TextChanged += new System.EventHandler(this.txtCheque_TextChanged);
            this.txtVoucher.TextChanged += new System.EventHandler(this.txtVoucher_TextChanged);
            this.txtLoyalty.TextChanged += new System.EventHandler(this.txtLoyalty_TextChanged);
            this.chkPayInvoice.CheckedChanged += new System.EventHandler(this.chkPayInvoice_CheckedChanged);
            this.cmbInvoiceNumber.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.cmbInvoiceNumber_Closed);
            this.CloseTimer.Tick += new System.EventHandler(this.CloseTimer_Tick);

            // 
            // frmPaymentC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(900, 620);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPaymentC";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Payment";
            this.Load += new System.EventHandler(this.frmPaymentC_Load);
            this.Shown += new System.EventHandler(this.frmPaymentC_Shown);
            this.KeyDown += new KeyEventHandler(this.frmPaymentC_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
