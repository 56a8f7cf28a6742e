/*
 * Lets a user post a manual journal entry against one customer account from a fixed dialog. On
 * load it builds a default reference from an entry-type prefix and a six-digit tick suffix, and
 * binds the customer's receipt numbers. Choosing an entry type sets the credit or debit direction,
 * the prefix and the description. Posting reads the edited fields, makes credit amounts negative,
 * and writes balance and journal records, plus ageing and optional payment-reversal records for
 * non-legal entries. CustNumber must be set before the form loads, because both loading and
 * posting use it.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data.Common;
using System.ComponentModel;
using DevExpress.Xpo;
using MiraLin.Classes;
using MelvinixDataLib;

namespace MiraLin
{
    public class frmCustomerJournal : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Values match rgDC's item indexes, Credit first and Debit second, so they are cast to and
        /// from SelectedIndex.
        /// </summary>
        private enum CDOption
        {
            Credit = 0,
            Debit = 1
        }

        public string CustNumber;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        public DevExpress.XtraEditors.SimpleButton btnPost;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblAmount;
        private DevExpress.XtraEditors.ComboBoxEdit cmbEntryType;
        private DevExpress.XtraEditors.RadioGroup rgDC;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.SpinEdit seAmount;
        private DevExpress.XtraEditors.DateEdit dtpInvDate;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtTransReference;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtReason;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LookUpEdit leReceipts;
        private DevExpress.XtraEditors.LabelControl lblReceipt;
        private System.Windows.Forms.BindingSource bsReceiptNumbers;
        /// <summary>
        /// When true, posting writes a legal journal row in place of the regular journal, ageing
        /// and payment records.
        /// </summary>
        public bool IsLegal = false;
        private bool Saved = false;
        /// <summary>
        /// Direction of the entry. rgDC_SelectedIndexChanged keeps it in step with UpdateSign, and
        /// posting negates the amount when it is Credit.
        /// </summary>
        private CDOption CD = CDOption.Credit;
        private DateTime TransactionDate = DateTime.Now;
        private string UpdateSign = "+";
        string EntryType = "Credit Adjustment Inclusive";
        string Reference = "";
        /// <summary>
        /// Short reference prefix set per entry type. The value "PR" also makes posting write a
        /// payment-reversal record.
        /// </summary>
        string RefString = "CA";
        /// <summary>
        /// Six-digit suffix taken once on load, so every reference rebuilt after a new entry type
        /// keeps the same digits.
        /// </summary>
        string DateString = "";
        string ReceiptNumber = "";
        List<MelvinixDataLib.Customers.ReceiptNumbers> ReceiptList = new List<MelvinixDataLib.Customers.ReceiptNumbers>();
        /// <summary>
        /// Payment loaded for the chosen receipt; its tender fields feed the reversal record.
        /// </summary>
        Payment Paymentrecord = new Payment();
        /// <summary>
        /// Stays "NA" unless branches are enabled, in which case load replaces it with the default
        /// warehouse's branch code.
        /// </summary>
        private string BranchCode = "NA";
        private System.ComponentModel.IContainer components = null;

        public frmCustomerJournal()
        {
            InitializeComponent();
        }

        private void frmCustomerJournal_Load(object sender, EventArgs e)
        {
            //Check if branches is enabled.
            if (MelvinixDataLib.InventoryDLLINQ.IsBranchesEnabled())
            {
                //Get default branch code
                BranchCode = MelvinixDataLib.InventoryDLLINQ.GetWarehouseBranchCode(melvinix.PubClass.PMyDefaultWH);
            }

            dtpInvDate.EditValue = DateTime.Now;
            // The picker allows dates up to one month after the moment the form loads; no lower
            // bound is set here.
            this.dtpInvDate.Properties.MaxValue = DateTime.Now.AddMonths(1);

            // Keeps the last six digits of the current tick count. For example, ticks ending in
            // 4821937 give "821937" and the reference "CA-821937".
            DateString = System.DateTime.Now.Ticks.ToString();
            int Length = DateString.Length;
            DateString = DateString.Substring(Length-6, 6);
            Reference = RefString + "-" + DateString;
            txtTransReference.Text = Reference;

            txtDescription.Text = EntryType;
            // Matches the default entry type shown in cmbEntryType, which is a credit.
            this.rgDC.SelectedIndex = (int)CDOption.Credit;
            
            //Get Customer Receipt Numbers.
            ReceiptList = MelvinixDataLib.Customers.GetCustomerReceiptNumbers(this.CustNumber);
            // leReceipts is bound to this source and both shows and returns each item's
            // ReceiptNumber.
            bsReceiptNumbers.DataSource = ReceiptList;
        }

        /// <summary>
        /// The only way to close the dialog, because the designer turns off the control box.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Saved = false;
            this.Close();
        }

        /// <summary>
        /// rgDC is read-only, so this runs only when code sets its index, mainly from
        /// cmbEntryType_Closed. An index other than 0 or 1 leaves CD and UpdateSign unchanged.
        /// </summary>
        private void rgDC_SelectedIndexChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.RadioGroup radioGroup = sender as DevExpress.XtraEditors.RadioGroup;

            if (radioGroup == null)
                return;

            switch(radioGroup.SelectedIndex)
            {
                case ((int)CDOption.Credit):
                    CD = CDOption.Credit;
                    UpdateSign = "-";
                    break;
                case ((int)CDOption.Debit):
                    CD = CDOption.Debit;
                    UpdateSign = "+";
                    break;
            }
        }

        /// <summary>
        /// Posting reads the picker again, so this only keeps the field current between edits.
        /// </summary>
        private void dtpInvDate_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            TransactionDate = Convert.ToDateTime( dtpInvDate.EditValue) ;
        }

        /// <summary>
        /// Runs when Post Journal is clicked and the user answers Yes; answering No reads and
        /// writes nothing.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Post Journal?", "Journal", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (result == DialogResult.Yes)
            {
                EntryType = cmbEntryType.Text.Trim();
                string TransReference = txtTransReference.Text.Trim();
                // Read from the picker again so that a date typed without opening the calendar is
                // still used.
                TransactionDate = Convert.ToDateTime(dtpInvDate.EditValue);
                double Amount = Convert.ToDouble( this.seAmount.Value);
                string Description = this.txtDescription.Text.Trim();
                string Reason = txtReason.Text.Trim();

                // Credits are stored negative and debits positive. A credit of 150.00 posts as
                // -150 with UpdateSign "-".
                switch (CD)
                {
                    case CDOption.Credit:

                        Amount = Amount * -1;
                        break;
                    case CDOption.Debit:
                        Amount = Amount * 1;
                        break;
                    default:
                        break;
                };
                
                try
                {
                    // The balance, journal, ageing and payment writes run in one transaction, so a
                    // failure in any of them leaves the customer as it was.
                    using (MelvinixDataContext Conn = new MelvinixDataContext())
                    SharedTransaction.Run(Conn, conn =>
                    {
                        MelvinixDataLib.FinancialDL.UpdateCustBalance(CustNumber, Amount, UpdateSign);

                        // Legal entries write only the balance and a legal journal row; ageing and
                        // payment records are skipped.
                        if(IsLegal)
                        {
                            MelvinixDataLib.FinancialDLLinq.InsertCustJournalLegal(CustNumber, TransactionDate, Description, TransReference, Amount, "", Reason, melvinix.PubClass.PUserName, true);
                        }
                        else
                        {
                            MelvinixDataLib.FinancialDLLinq.InsertCustJournal(CustNumber, TransactionDate, Description, TransReference, Amount, "", Reason, 0, melvinix.PubClass.PUserName, true, null);
                            // Moves ageing bucket "01" by the same signed amount and sign as the
                            // balance.
                            MelvinixDataLib.FinancialDL.UpdateCustAgeingPeriod(CustNumber, Amount, UpdateSign, "01");

                            // Only the Payment Reversal entry type sets this prefix. It uses
                            // whatever Paymentrecord holds, normally the payment loaded in
                            // leReceipts_Closed.
                            if (RefString == "PR")
                            {
                                // Each tender column gets the negated amount when the original
                                // payment used it (value above zero) and keeps the original value
                                // otherwise. For example, a debit of 200 reversing a cash payment
                                // passes -200 for the overall amount and for cash, and the
                                // original zero for cheque.
                                MelvinixDataLib.FinancialDLLinq.InsertCustPayment(Paymentrecord.InvoiceNumber, TransactionDate, CustNumber,
                                Paymentrecord.CustomerName, "", "",
                                melvinix.PubClass.PUserName, Amount * -1, Convert.ToDouble(Paymentrecord.Cash) > 0 ? Amount * -1 : Convert.ToDouble(Paymentrecord.Cash),
                                Convert.ToDouble(Paymentrecord.Cheque) > 0 ? Amount * -1 : Convert.ToDouble(Paymentrecord.Cheque),
                                Convert.ToDouble(Paymentrecord.CreditCard) > 0 ? Amount * -1 : Convert.ToDouble(Paymentrecord.CreditCard),
                                Convert.ToSingle(Paymentrecord.Voucher) > 0 ? Amount * -1 : Convert.ToSingle(Paymentrecord.Voucher),
                                Convert.ToDouble(Paymentrecord.BankTransfer) > 0 ? Amount * -1 : Convert.ToSingle(Paymentrecord.BankTransfer),
                                Convert.ToDouble(0), Paymentrecord.Receipt_Number, 0, "Payment Reversal", Convert.ToDouble(Paymentrecord.Account),
                                melvinix.PubClass.TillName, melvinix.PubClass.CashDrawer,  "0",Convert.ToDouble(0), "", BranchCode, null);
                            }
                        }
                    });

                    Saved = true;


                    DevExpress.XtraEditors.XtraMessageBox.Show("Customer Journal Entry Saved", "Customer Journal", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Disabling Post after a successful save stops this form instance from posting
                    // the same entry again.
                    this.btnPost.Enabled = false;
                }
                catch(Exception ee)
                {
                    // The full exception text is shown to the user; the transaction has rolled
                    // back everything written before the failure.
                    DevExpress.XtraEditors.XtraMessageBox.Show(ee.ToString(), "Customer Journal", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Maps the chosen entry type to a direction and a reference prefix. Setting rgDC here
        /// raises rgDC_SelectedIndexChanged when the index actually changes, which updates CD and
        /// UpdateSign.
        /// </summary>
        private void cmbEntryType_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {

            // Receipt controls are hidden for every type and shown again only for Payment
            // Reversal.
            lblReceipt.Visible = false;
            leReceipts.Visible = false;

            // Text that matches no case keeps the previous direction and prefix, but the reference
            // and description below are still rebuilt.
            switch ((string)cmbEntryType.SelectedText)
            {
                case "Credit Adjustment Inclusive":
                    rgDC.SelectedIndex = (int)CDOption.Credit;
                    RefString = "CA";
                    break;
                case "Credit Adjustment Exclusive":
                    rgDC.SelectedIndex = (int)CDOption.Credit;
                    RefString = "C";
                    break;
                case "Debit Adjustment Inclusive":
                    rgDC.SelectedIndex = (int)CDOption.Debit;
                    RefString = "DA";
                    break;
                case "Debit Adjustment Exclusive":
                    rgDC.SelectedIndex = (int)CDOption.Debit;
                    RefString = "DA";
                    break;
                case "Bad Debt":
                    rgDC.SelectedIndex = (int)CDOption.Credit;
                    RefString = "BD";
                    break;
                case "Credit":
                    rgDC.SelectedIndex = (int)CDOption.Credit;
                    RefString = "C";
                    break;
                case "Discount":
                    rgDC.SelectedIndex = (int)CDOption.Credit;
                    RefString = "D";
                    break;
                case "Handling Fee":
                    rgDC.SelectedIndex = (int)CDOption.Debit;
                    RefString = "HF";
                    break;
                case "Interest":
                    rgDC.SelectedIndex = (int)CDOption.Debit;
                    RefString = "I";
                    break;
                case "Interest Reversal":
                    rgDC.SelectedIndex = (int)CDOption.Credit;
                    RefString = "IR";
                    break;
                case "Loan":
                    rgDC.SelectedIndex = (int)CDOption.Debit;
                    RefString = "L";
                    break;
                case "Loan Payment":
                    rgDC.SelectedIndex = (int)CDOption.Credit;
                    RefString = "LP";
                    break;
                case "Payment Reversal":
                    rgDC.SelectedIndex = (int)CDOption.Debit;
                    RefString = "PR";
                    lblReceipt.Visible = true;
                    leReceipts.Visible = true;
                    break;
                case "Storage Fee":
                    rgDC.SelectedIndex = (int)CDOption.Debit;
                    RefString = "SF";
                    break;
                case "VAT Credit":
                    rgDC.SelectedIndex = (int)CDOption.Credit;
                    RefString = "V";
                    break;
                case "VAT Debit":
                    rgDC.SelectedIndex = (int)CDOption.Debit;
                    RefString = "V";
                    break;
            }

            // Keeps the suffix from load: choosing Bad Debt with suffix 821937 gives "BD-821937".
            Reference = RefString + "-" + DateString;
            txtTransReference.Text = Reference;
            txtDescription.Text = cmbEntryType.SelectedText;
        }

        /// <summary>
        /// leReceipts.EditValue starts as "NA", so it holds a real receipt number only after one is
        /// picked from the list.
        /// </summary>
        private void leReceipts_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            //Get Receipt Number.
            ReceiptNumber = leReceipts.EditValue.ToString();
            Paymentrecord = new Payment();
            Paymentrecord = History.GetPayment(ReceiptNumber);
            // Prefills the amount with the payment's AmountDue, which the user can still change
            // before posting.
            seAmount.Value = (decimal)Paymentrecord.AmountDue.Value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the dialog with Post and Close docked in a bottom panel, a sixteen-item
        /// entry-type list, a read-only credit/debit radio group, and a receipt lookup that stays
        /// hidden until needed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomerJournal));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnPost = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblAmount = new DevExpress.XtraEditors.LabelControl();
            this.cmbEntryType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.rgDC = new DevExpress.XtraEditors.RadioGroup();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.seAmount = new DevExpress.XtraEditors.SpinEdit();
            this.dtpInvDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtTransReference = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtReason = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.leReceipts = new DevExpress.XtraEditors.LookUpEdit();
            this.bsReceiptNumbers = new System.Windows.Forms.BindingSource(this.components);
            this.lblReceipt = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEntryType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgDC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpInvDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpInvDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leReceipts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReceiptNumbers)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnPost);
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 231);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl1.Size = new System.Drawing.Size(384, 28);
            this.panelControl1.TabIndex = 3;
            // 
            // btnPost
            // 
            this.btnPost.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPost.Image = ((System.Drawing.Image)(resources.GetObject("btnPost.Image")));
            this.btnPost.Location = new System.Drawing.Point(285, 3);
            this.btnPost.Name = "btnPost";
            this.btnPost.Size = new System.Drawing.Size(96, 22);
            this.btnPost.TabIndex = 27;
            this.btnPost.Text = "Post Journal";
            this.btnPost.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(3, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 22);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(34, 72);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(85, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Select Entry Type";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(55, 124);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(64, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Journal Entry";
            // 
            // lblAmount
            // 
            this.lblAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAmount.Location = new System.Drawing.Point(44, 150);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(75, 13);
            this.lblAmount.TabIndex = 6;
            this.lblAmount.Text = "Journal Amount";
            // 
            // cmbEntryType
            // 
            this.cmbEntryType.EditValue = "Credit Adjustment Inclusive";
            this.cmbEntryType.Location = new System.Drawing.Point(125, 69);
            this.cmbEntryType.Name = "cmbEntryType";
            this.cmbEntryType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbEntryType.Properties.DropDownRows = 12;
            this.cmbEntryType.Properties.Items.AddRange(new object[] {
            "Credit Adjustment Inclusive",
            "Credit Adjustment Exclusive",
            "Debit Adjustment Inclusive",
            "Debit Adjustment Exclusive",
            "Bad Debt",
            "Credit",
            "Discount",
            "Handling Fee",
            "Interest",
            "Interest Reversal",
            "Loan",
            "Loan Payment",
            "Payment Reversal",
            "Storage Fee",
            "VAT Credit",
            "VAT Debit"});
            this.cmbEntryType.Size = new System.Drawing.Size(240, 20);
            this.cmbEntryType.TabIndex = 7;
            this.cmbEntryType.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.cmbEntryType_Closed);
            // 
            // rgDC
            // 
            this.rgDC.Location = new System.Drawing.Point(125, 5);
            this.rgDC.Name = "rgDC";
            this.rgDC.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgDC.Properties.Appearance.Options.UseBackColor = true;
            this.rgDC.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgDC.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Credit"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Debit")});
            this.rgDC.Properties.ReadOnly = true;
            this.rgDC.Size = new System.Drawing.Size(155, 30);
            this.rgDC.TabIndex = 8;
            this.rgDC.SelectedIndexChanged += new System.EventHandler(this.rgDC_SelectedIndexChanged);
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(125, 121);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.MaxLength = 100;
            this.txtDescription.Size = new System.Drawing.Size(240, 20);
            this.txtDescription.TabIndex = 9;
            // 
            // seAmount
            // 
            this.seAmount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seAmount.Location = new System.Drawing.Point(125, 147);
            this.seAmount.Name = "seAmount";
            this.seAmount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seAmount.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.seAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seAmount.Properties.EditFormat.FormatString = "{0:N2}";
            this.seAmount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seAmount.Size = new System.Drawing.Size(97, 20);
            this.seAmount.TabIndex = 10;
            // 
            // dtpInvDate
            // 
            this.dtpInvDate.EditValue = null;
            this.dtpInvDate.Location = new System.Drawing.Point(125, 43);
            this.dtpInvDate.Name = "dtpInvDate";
            this.dtpInvDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpInvDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpInvDate.Size = new System.Drawing.Size(155, 20);
            this.dtpInvDate.TabIndex = 11;
            this.dtpInvDate.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.dtpInvDate_Closed);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(37, 46);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(82, 13);
            this.labelControl4.TabIndex = 12;
            this.labelControl4.Text = "Transaction Date";
            // 
            // txtTransReference
            // 
            this.txtTransReference.Location = new System.Drawing.Point(125, 173);
            this.txtTransReference.Name = "txtTransReference";
            this.txtTransReference.Properties.MaxLength = 100;
            this.txtTransReference.Size = new System.Drawing.Size(240, 20);
            this.txtTransReference.TabIndex = 14;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(10, 176);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(109, 13);
            this.labelControl5.TabIndex = 13;
            this.labelControl5.Text = "Transaction Reference";
            // 
            // txtReason
            // 
            this.txtReason.Location = new System.Drawing.Point(125, 199);
            this.txtReason.Name = "txtReason";
            this.txtReason.Properties.MaxLength = 100;
            this.txtReason.Size = new System.Drawing.Size(240, 20);
            this.txtReason.TabIndex = 18;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(83, 202);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(36, 13);
            this.labelControl6.TabIndex = 17;
            this.labelControl6.Text = "Reason";
            // 
            // leReceipts
            // 
            this.leReceipts.EditValue = "NA";
            this.leReceipts.Location = new System.Drawing.Point(125, 95);
            this.leReceipts.Name = "leReceipts";
            this.leReceipts.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leReceipts.Properties.DataSource = this.bsReceiptNumbers;
            this.leReceipts.Properties.DisplayMember = "ReceiptNumber";
            this.leReceipts.Properties.ValueMember = "ReceiptNumber";
            this.leReceipts.Size = new System.Drawing.Size(131, 20);
            this.leReceipts.TabIndex = 19;
            this.leReceipts.Visible = false;
            this.leReceipts.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.leReceipts_Closed);
            // 
            // bsReceiptNumbers
            // 
            this.bsReceiptNumbers.DataSource = typeof(MelvinixDataLib.Customers.ReceiptNumbers);
            // 
            // lblReceipt
            // 
            this.lblReceipt.Location = new System.Drawing.Point(40, 98);
            this.lblReceipt.Name = "lblReceipt";
            this.lblReceipt.Size = new System.Drawing.Size(79, 13);
            this.lblReceipt.TabIndex = 20;
            this.lblReceipt.Text = "Select Receipt #";
            this.lblReceipt.Visible = false;
            // 
            // frmCustomerJournal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 259);
            this.ControlBox = false;
            this.Controls.Add(this.lblReceipt);
            this.Controls.Add(this.leReceipts);
            this.Controls.Add(this.txtReason);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.txtTransReference);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.dtpInvDate);
            this.Controls.Add(this.seAmount);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.rgDC);
            this.Controls.Add(this.cmbEntryType);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmCustomerJournal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customer Journal";
            this.Load += new System.EventHandler(this.frmCustomerJournal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbEntryType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgDC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpInvDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpInvDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leReceipts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReceiptNumbers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
