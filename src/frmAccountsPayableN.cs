/*
 * Records a supplier invoice against a goods received voucher (GRVH) as an accounts payable row,
 * then posts the matching supplier balance, ageing and journal entries. The caller fills GRVH, and
 * optionally InvoiceDate, before the form loads. On Load, LoadData adds a new AccountsPayable to
 * bsACCP and copies the voucher values into it, and the editors are bound to that row. On Save,
 * the edited row is read back and inserted when the GRV number has no row yet, or the existing
 * entry is updated; the IsPOPO and IsConsignment flags choose the balance and journal postings.
 * The form then disposes and closes itself.
 */
using DevExpress.XtraEditors;
using MelvinixDataLib;
using melvinix;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public class frmAccountsPayableN : XtraForm
    {
        /// <summary>
        /// Read by both LoadData and btnSave_Click, so it must be filled before the form is shown.
        /// </summary>
        public GRVHeader GRVH = new GRVHeader();
        public DateTime InvoiceDate;
        public string GRVNumber;
        public string SupplierNo;
        /// <summary>
        /// Set by btnSave_Click to whether an accounts payable row already carries this GRV number;
        /// it chooses between insert and update.
        /// </summary>
        public bool GRVInACCP;

        private DateTime FirstPeriodThis;
        private DateTime FirstPeriodLast;
        /// <summary>
        /// Holds the row currently in bsACCP; LoadData and btnSave_Click both reassign it from
        /// bsACCP.Current.
        /// </summary>
        private AccountsPayable ACCP = new AccountsPayable();
        /// <summary>
        /// One data context serves the whole form, so the row inserted on save is tracked and
        /// submitted through it.
        /// </summary>
        private MelvinixDataContext db = new MelvinixDataContext();
        private SupplierJournal SupJournal = new SupplierJournal();
        private POPORef PORef = new POPORef();
        /// <summary>
        /// Captured when the form is constructed and used as the default discount due date.
        /// </summary>
        private DateTime ThisDay = DateTime.Now;

        private IContainer components = null;
        private PanelControl panelControl1;
        private SimpleButton btnSave;
        private GroupControl groupControl2;
        private LabelControl labelControl9;
        private DateEdit dtpDiscDate;
        private LabelControl labelControl8;
        private DateEdit dtpDueDate;
        private DateEdit dtpInvDate;
        private LabelControl labelControl7;
        private TextEdit txtInvoiceNo;
        private LabelControl labelControl6;
        private GroupControl groupControl1;
        private LabelControl labelControl5;
        private LabelControl labelControl4;
        private TextEdit txtOrderDate;
        private TextEdit txtGRVDate;
        private TextEdit txtGRVNo;
        private TextEdit txtOrderNo;
        private TextEdit txtSupplierNo;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private BindingSource bsACCP;
        private GroupControl groupControl3;
        private LabelControl labelControl12;
        private LabelControl labelControl11;
        private LabelControl labelControl10;
        private TextEdit textEdit2;
        private TextEdit textEdit1;
        private TextEdit txtInclusive;

        public frmAccountsPayableN()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With an empty invoice number nothing is posted, but control still reaches the
            // Dispose and Close calls at the end.
            if (txtInvoiceNo.Text != "")
            {
                double amountPaid = 0;
                double supInvTotal = 0;

                GRVInACCP = db.AccountsPayables.Any(x => x.GRVNumber == GRVH.GRVNumber);

                if (GRVInACCP == false)
                {
                    if (GRVH.IsConsignment == false)
                    {
                        // Validate and EndEdit push pending editor values into the bound row
                        // before it is read or inserted.
                        Validate();
                        bsACCP.EndEdit();

                        if (GRVH.IsPOPO)
                        {
                            // A POPO row is stored as already settled: the balance moves into
                            // AmountPaid, for example Balance 1150 becomes AmountPaid 1150 and
                            // Balance 0. Balance.Value needs a non-null Balance, which LoadData
                            // sets.
                            ACCP = (AccountsPayable)bsACCP.Current;
                            ACCP.SupInvExl = 0;
                            ACCP.SupInvTotal = 0;
                            ACCP.AmountPaid = (double)ACCP.Balance.Value;
                            ACCP.Balance = 0;
                            ACCP.PaidInFull = true;
                        }

                        db.AccountsPayables.InsertOnSubmit(ACCP);
                        db.SubmitChanges();
                        db.GetChangeSet();

                        if (GRVH.IsPOPO == false)
                        {
                            // Only non-POPO invoices move the supplier balance (by the negated
                            // inclusive total) and ageing (by the positive total), both dated at
                            // the invoice date.
                            FinancialDLLinq.UpdateSupplierBalancePurchases(GRVH.SupplierNumber, Convert.ToDouble(-GRVH.Inclusive), (DateTime)dtpInvDate.EditValue);
                            FinancialDLLinq.UpdateSupplierAgeing(GRVH.SupplierNumber, Convert.ToDouble(GRVH.Inclusive), "+", (DateTime)dtpInvDate.EditValue);
                        }
                    }
                    else
                    {
                        Validate();
                        bsACCP.EndEdit();

                        // A consignment row keeps no amounts and is marked paid, and its order is
                        // then closed.
                        ACCP = (AccountsPayable)bsACCP.Current;
                        ACCP.SupInvExl = 0;
                        ACCP.SupInvTotal = 0;
                        ACCP.SupInvVAT = 0;
                        ACCP.Balance = 0;
                        ACCP.PaidInFull = true;

                        db.AccountsPayables.InsertOnSubmit(ACCP);
                        db.SubmitChanges();
                        db.GetChangeSet();

                        FinancialDL.UpdateOrderClosed(GRVH.OrderNumber);
                    }
                }
                else
                {
                    if (GRVH.IsPOPO)
                    {
                        // The reference is inserted only when this order and GRV pair is missing,
                        // so saving again adds no duplicate.
                        bool PORefExists = db.POPORefs.Any(x => x.PONumber == GRVH.OrderNumber && x.GRVNumber == GRVH.GRVNumber);
                        if (PORefExists == false) FinancialDLLinq.InsertPOPORef(GRVH.OrderNumber, GRVH.GRVNumber, GRVH.InvoiceNo);
                    }
                    else
                    {
                        //Update The GRV Line In Accounts Payable To Include The Supplier INV Number.
                        FinancialDLLinq.UpdateAccPayableGRV(GRVH.GRVNumber, txtInvoiceNo.Text, (DateTime)dtpInvDate.EditValue, Convert.ToDouble(GRVH.Exclusive), Convert.ToDouble(GRVH.VAT), Convert.ToDouble(GRVH.Inclusive), (DateTime)(dtpDueDate.EditValue), (DateTime)(dtpDiscDate.EditValue));
                    }
                }

                if (GRVH.IsPOPO == false && GRVH.IsConsignment == false)
                {
                    AccountsPayable accPayable = new AccountsPayable();
                    // Reads the row back by GRV number; while nothing has been paid, its balance
                    // is reset to the voucher's inclusive total.
                    accPayable = db.AccountsPayables.Where(x => x.GRVNumber == GRVH.GRVNumber).FirstOrDefault();
                    if (accPayable != null)
                    {
                        amountPaid = Convert.ToDouble(accPayable.AmountPaid);
                        supInvTotal = Convert.ToDouble(accPayable.SupInvTotal);
                        if (amountPaid == 0) FinancialDLLinq.UpdateACCPayableBalance(GRVH.GRVNumber, (double)GRVH.Inclusive);
                    }
                }

                SupJournal = new SupplierJournal();
                // A journal line matched on GRV reference and supplier decides whether a journal
                // line is inserted or updated.
                SupJournal = db.SupplierJournals.Where(x => x.Reference == GRVH.GRVNumber && x.Supplier == GRVH.SupplierNumber).FirstOrDefault();
                if (GRVH.IsPOPO == false)
                {
                    if (GRVH.IsConsignment == false)
                    {
                        // A new journal line is inserted only when none exists and the inclusive
                        // total is positive. Otherwise the existing amount is updated to the
                        // negated total, and this includes a missing line with a zero total.
                        if (SupJournal == null && GRVH.Inclusive > 0) FinancialDLLinq.InsertSupplierJournal(
                            GRVH.SupplierNumber,
                            "Invoice",
                            GRVH.GRVNumber,
                            -(double)GRVH.Inclusive,
                            GRVH.InvoiceNo,
                            (DateTime)dtpInvDate.EditValue,
                            false,
                            "Supplier Invoice",
                            "Supplier Invoice",
                            0,
                            PubClass.PUserName,
                            false
                        );
                        else FinancialDL.UpdateSupplierJournalAmount(GRVH.GRVNumber, -(double)GRVH.Inclusive);
                    }
                    else if (SupJournal == null) { FinancialDLLinq.InsertSupplierJournal(GRVH.SupplierNumber, "Invoice Consignment", GRVH.GRVNumber, 0, GRVH.InvoiceNo, (DateTime)dtpInvDate.EditValue, true, "Supplier Invoice", "Supplier Invoice", 0, PubClass.PUserName, false); }
                }
                else
                {
                    // For POPO, a missing journal line is created only for consignments, with
                    // amount zero; an existing one gets the negated inclusive total.
                    if (SupJournal == null)
                    {
                        if (GRVH.IsConsignment != false) FinancialDLLinq.InsertSupplierJournal(GRVH.SupplierNumber, "Invoice Consignment", GRVH.GRVNumber, 0, GRVH.InvoiceNo, (DateTime)dtpInvDate.EditValue, true, "Supplier Invoice", "Supplier Invoice", 0, PubClass.PUserName, false);
                    }
                    else FinancialDLLinq.UpdateSupplierJournalAmount(GRVH.GRVNumber, -(double)GRVH.Inclusive);
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Please enter a Supplier Invoice Number", "Accounts Payable", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Runs on both paths, so the form also closes after the missing-invoice-number
            // warning.
            Dispose();
            Close();
        } 
		
        private void frmAccountsPayable_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        public void LoadData()
        {
            FirstPeriodThis = FinancialDLLinq.GetFirstFinancialPeriodThis();
            FirstPeriodLast = FinancialDLLinq.GetFirstFinancialPeriodLast();

			// These editors are bound to bsACCP, so refreshing the bindings from the new row below
			// can replace these dates with the row's own date values.
			dtpDiscDate.EditValue = GRVH.SupplierInvDate;
            dtpDueDate.EditValue = GRVH.SupplierInvDate;
            dtpInvDate.EditValue = GRVH.SupplierInvDate;
			
            // AddNew creates the AccountsPayable that bsACCP.Current returns; the fields set on
            // ACCP reach the editors through ResetBindings.
            bsACCP.AddNew();

            ACCP = (AccountsPayable)bsACCP.Current;
            ACCP.DiscountDueDate = ThisDay;
            ACCP.InvDueDate = DateTime.Now;
            ACCP.GRVDate = GRVH.DeliveryDate;
            ACCP.GRVNumber = GRVH.GRVNumber;
            ACCP.IsInternational = GRVH.IsInternational;
            ACCP.PODate = GRVH.OrderDate;
            ACCP.PONumber = GRVH.OrderNumber;
            // SupInvDate comes from the public InvoiceDate field, not from the voucher, so it
            // stays at its default unless the caller sets it.
            ACCP.SupInvDate = InvoiceDate;
            ACCP.SupInvExl = Convert.ToDecimal(GRVH.Exclusive);
            ACCP.SupInvNo = GRVH.InvoiceNo;
            ACCP.SupInvTotal = Convert.ToDecimal(GRVH.Inclusive);
            ACCP.SupInvVAT = Convert.ToDecimal(GRVH.VAT);
            ACCP.SupplierNumber = GRVH.SupplierNumber;
            ACCP.DatePaid = DateTime.Now;
            ACCP.PaymentRef = "";
            ACCP.Cheque = false;
            ACCP.EFT = false;
            ACCP.Cash = false;
            ACCP.AmountPaid = 0;
            // A new row starts with the full inclusive total outstanding and nothing paid.
            ACCP.Balance = Convert.ToDecimal(GRVH.Inclusive);
            ACCP.PaidInFull = false;
            ACCP.OtherDebit = 0;
            ACCP.OtherCredit = 0;
            ACCP.ExchRate = 0;
            ACCP.IntAmountPaid = 0;
            ACCP.IntBalance = 0;
            ACCP.IsImportCost = false;
            // Without this refresh the bound editors would not show the values assigned above.
            bsACCP.ResetBindings(false);

            txtInvoiceNo.Focus();
        }

        /// <summary>
        /// Releases designer components before the base form disposes; btnSave_Click calls Dispose
        /// directly.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds each editor to an AccountsPayable property through bsACCP, shows the three amounts
        /// read-only in N2 format, and wires the Save click and form Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAccountsPayableN));
            this.panelControl1 = new PanelControl();
            this.btnSave = new SimpleButton();
            this.groupControl2 = new GroupControl();
            this.labelControl9 = new LabelControl();
            this.dtpDiscDate = new DateEdit();
            this.bsACCP = new BindingSource();
            this.labelControl8 = new LabelControl();
            this.dtpDueDate = new DateEdit();
            this.dtpInvDate = new DateEdit();
            this.labelControl7 = new LabelControl();
            this.txtInvoiceNo = new TextEdit();
            this.labelControl6 = new LabelControl();
            this.groupControl1 = new GroupControl();
            this.labelControl5 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.txtOrderDate = new TextEdit();
            this.txtGRVDate = new TextEdit();
            this.txtGRVNo = new TextEdit();
            this.txtOrderNo = new TextEdit();
            this.txtSupplierNo = new TextEdit();
            this.labelControl3 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.groupControl3 = new GroupControl();
            this.labelControl12 = new LabelControl();
            this.labelControl11 = new LabelControl();
            this.labelControl10 = new LabelControl();
            this.txtInclusive = new TextEdit();
            this.textEdit1 = new TextEdit();
            this.textEdit2 = new TextEdit();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((ISupportInitialize)(this.dtpDiscDate.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.dtpDiscDate.Properties)).BeginInit();
            ((ISupportInitialize)(this.bsACCP)).BeginInit();
            ((ISupportInitialize)(this.dtpDueDate.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.dtpDueDate.Properties)).BeginInit();
            ((ISupportInitialize)(this.dtpInvDate.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.dtpInvDate.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtInvoiceNo.Properties)).BeginInit();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)(this.txtOrderDate.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtGRVDate.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtGRVNo.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtOrderNo.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtSupplierNo.Properties)).BeginInit();
            ((ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((ISupportInitialize)(this.txtInclusive.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnSave);
            this.panelControl1.Dock = DockStyle.Bottom;
            this.panelControl1.Location = new Point(0, 374);
            this.panelControl1.Margin = new Padding(3, 4, 3, 4);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(435, 32);
            this.panelControl1.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Dock = DockStyle.Right;
            this.btnSave.Image = ((Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new Point(346, 2);
            this.btnSave.Margin = new Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(87, 28);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.labelControl9);
            this.groupControl2.Controls.Add(this.dtpDiscDate);
            this.groupControl2.Controls.Add(this.labelControl8);
            this.groupControl2.Controls.Add(this.dtpDueDate);
            this.groupControl2.Controls.Add(this.dtpInvDate);
            this.groupControl2.Controls.Add(this.labelControl7);
            this.groupControl2.Controls.Add(this.txtInvoiceNo);
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Dock = DockStyle.Top;
            this.groupControl2.Location = new Point(0, 123);
            this.groupControl2.Margin = new Padding(3, 4, 3, 4);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(435, 128);
            this.groupControl2.TabIndex = 2;
            this.groupControl2.Text = "Supplier Invoice Detail";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new Point(228, 96);
            this.labelControl9.Margin = new Padding(3, 4, 3, 4);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new Size(78, 16);
            this.labelControl9.TabIndex = 16;
            this.labelControl9.Text = "Discount Date";
            // 
            // dtpDiscDate
            // 
            this.dtpDiscDate.DataBindings.Add(new Binding("EditValue", this.bsACCP, "DiscountDueDate", true));
            this.dtpDiscDate.EditValue = null;
            this.dtpDiscDate.Location = new Point(313, 92);
            this.dtpDiscDate.Margin = new Padding(3, 4, 3, 4);
            this.dtpDiscDate.Name = "dtpDiscDate";
            this.dtpDiscDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpDiscDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpDiscDate.Size = new Size(105, 22);
            this.dtpDiscDate.TabIndex = 15;
            // 
            // bsACCP
            // 
            this.bsACCP.DataSource = typeof(AccountsPayable);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new Point(54, 95);
            this.labelControl8.Margin = new Padding(3, 4, 3, 4);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new Size(52, 16);
            this.labelControl8.TabIndex = 14;
            this.labelControl8.Text = "Due Date";
            // 
            // dtpDueDate
            // 
            this.dtpDueDate.DataBindings.Add(new Binding("EditValue", this.bsACCP, "InvDueDate", true));
            this.dtpDueDate.EditValue = null;
            this.dtpDueDate.Location = new Point(112, 92);
            this.dtpDueDate.Margin = new Padding(3, 4, 3, 4);
            this.dtpDueDate.Name = "dtpDueDate";
            this.dtpDueDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpDueDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpDueDate.Size = new Size(105, 22);
            this.dtpDueDate.TabIndex = 13;
            // 
            // dtpInvDate
            // 
            this.dtpInvDate.DataBindings.Add(new Binding("EditValue", this.bsACCP, "SupInvDate", true));
            this.dtpInvDate.EditValue = null;
            this.dtpInvDate.Location = new Point(112, 62);
            this.dtpInvDate.Margin = new Padding(3, 4, 3, 4);
            this.dtpInvDate.Name = "dtpInvDate";
            this.dtpInvDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpInvDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpInvDate.Size = new Size(105, 22);
            this.dtpInvDate.TabIndex = 12;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new Point(34, 65);
            this.labelControl7.Margin = new Padding(3, 4, 3, 4);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new Size(70, 16);
            this.labelControl7.TabIndex = 11;
            this.labelControl7.Text = "Invoice Date";
            // 
            // txtInvoiceNo
            // 
            this.txtInvoiceNo.DataBindings.Add(new Binding("EditValue", this.bsACCP, "SupInvNo", true));
            this.txtInvoiceNo.Location = new Point(112, 32);
            this.txtInvoiceNo.Margin = new Padding(3, 4, 3, 4);
            this.txtInvoiceNo.Name = "txtInvoiceNo";
            this.txtInvoiceNo.Size = new Size(105, 22);
            this.txtInvoiceNo.TabIndex = 10;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new Point(17, 35);
            this.labelControl6.Margin = new Padding(3, 4, 3, 4);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new Size(89, 16);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "Invoice Number";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.txtOrderDate);
            this.groupControl1.Controls.Add(this.txtGRVDate);
            this.groupControl1.Controls.Add(this.txtGRVNo);
            this.groupControl1.Controls.Add(this.txtOrderNo);
            this.groupControl1.Controls.Add(this.txtSupplierNo);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Dock = DockStyle.Top;
            this.groupControl1.Location = new Point(0, 0);
            this.groupControl1.Margin = new Padding(3, 4, 3, 4);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(435, 123);
            this.groupControl1.TabIndex = 3;
            this.groupControl1.Text = "Transaction Information";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new Point(253, 96);
            this.labelControl5.Margin = new Padding(3, 4, 3, 4);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(54, 16);
            this.labelControl5.TabIndex = 9;
            this.labelControl5.Text = "GRV Date";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new Point(243, 66);
            this.labelControl4.Margin = new Padding(3, 4, 3, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(63, 16);
            this.labelControl4.TabIndex = 8;
            this.labelControl4.Text = "Order Date";
            // 
            // txtOrderDate
            // 
            this.txtOrderDate.DataBindings.Add(new Binding("EditValue", this.bsACCP, "PODate", true));
            this.txtOrderDate.Location = new Point(313, 62);
            this.txtOrderDate.Margin = new Padding(3, 4, 3, 4);
            this.txtOrderDate.Name = "txtOrderDate";
            this.txtOrderDate.Size = new Size(105, 22);
            this.txtOrderDate.TabIndex = 7;
            // 
            // txtGRVDate
            // 
            this.txtGRVDate.DataBindings.Add(new Binding("EditValue", this.bsACCP, "GRVDate", true));
            this.txtGRVDate.Location = new Point(313, 92);
            this.txtGRVDate.Margin = new Padding(3, 4, 3, 4);
            this.txtGRVDate.Name = "txtGRVDate";
            this.txtGRVDate.Size = new Size(105, 22);
            this.txtGRVDate.TabIndex = 6;
            // 
            // txtGRVNo
            // 
            this.txtGRVNo.DataBindings.Add(new Binding("EditValue", this.bsACCP, "GRVNumber", true));
            this.txtGRVNo.Location = new Point(112, 92);
            this.txtGRVNo.Margin = new Padding(3, 4, 3, 4);
            this.txtGRVNo.Name = "txtGRVNo";
            this.txtGRVNo.Size = new Size(105, 22);
            this.txtGRVNo.TabIndex = 5;
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.DataBindings.Add(new Binding("EditValue", this.bsACCP, "PONumber", true));
            this.txtOrderNo.Location = new Point(112, 62);
            this.txtOrderNo.Margin = new Padding(3, 4, 3, 4);
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Size = new Size(105, 22);
            this.txtOrderNo.TabIndex = 4;
            // 
            // txtSupplierNo
            // 
            this.txtSupplierNo.DataBindings.Add(new Binding("EditValue", this.bsACCP, "SupplierNumber", true));
            this.txtSupplierNo.Location = new Point(112, 32);
            this.txtSupplierNo.Margin = new Padding(3, 4, 3, 4);
            this.txtSupplierNo.Name = "txtSupplierNo";
            this.txtSupplierNo.Size = new Size(105, 22);
            this.txtSupplierNo.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new Point(33, 95);
            this.labelControl3.Margin = new Padding(3, 4, 3, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(73, 16);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "GRV Number";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(24, 65);
            this.labelControl2.Margin = new Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(82, 16);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Order Number";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(10, 35);
            this.labelControl1.Margin = new Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(96, 16);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Supplier Number";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.textEdit2);
            this.groupControl3.Controls.Add(this.textEdit1);
            this.groupControl3.Controls.Add(this.txtInclusive);
            this.groupControl3.Controls.Add(this.labelControl12);
            this.groupControl3.Controls.Add(this.labelControl11);
            this.groupControl3.Controls.Add(this.labelControl10);
            this.groupControl3.Dock = DockStyle.Fill;
            this.groupControl3.Location = new Point(0, 251);
            this.groupControl3.Margin = new Padding(3, 4, 3, 4);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new Size(435, 123);
            this.groupControl3.TabIndex = 4;
            this.groupControl3.Text = "Invoice Amounts";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new Point(237, 92);
            this.labelControl12.Margin = new Padding(3, 4, 3, 4);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new Size(70, 16);
            this.labelControl12.TabIndex = 19;
            this.labelControl12.Text = "Amount Due";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new Point(282, 61);
            this.labelControl11.Margin = new Padding(3, 4, 3, 4);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new Size(24, 16);
            this.labelControl11.TabIndex = 18;
            this.labelControl11.Text = "VAT";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new Point(256, 33);
            this.labelControl10.Margin = new Padding(3, 4, 3, 4);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new Size(51, 16);
            this.labelControl10.TabIndex = 17;
            this.labelControl10.Text = "Exclusive";
            // 
            // txtInclusive
            // 
            this.txtInclusive.DataBindings.Add(new Binding("EditValue", this.bsACCP, "SupInvTotal", true));
            this.txtInclusive.EditValue = "0.00";
            this.txtInclusive.Location = new Point(313, 87);
            this.txtInclusive.Margin = new Padding(3, 4, 3, 4);
            this.txtInclusive.Name = "txtInclusive";
            this.txtInclusive.Properties.AppearanceReadOnly.BackColor = Color.White;
            this.txtInclusive.Properties.AppearanceReadOnly.Font = new Font("Tahoma", 9F);
            this.txtInclusive.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtInclusive.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtInclusive.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtInclusive.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtInclusive.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtInclusive.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtInclusive.Properties.ReadOnly = true;
            this.txtInclusive.Size = new Size(105, 24);
            this.txtInclusive.TabIndex = 65;
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new Binding("EditValue", this.bsACCP, "SupInvVAT", true));
            this.textEdit1.EditValue = "0.00";
            this.textEdit1.Location = new Point(313, 56);
            this.textEdit1.Margin = new Padding(3, 4, 3, 4);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.AppearanceReadOnly.BackColor = Color.White;
            this.textEdit1.Properties.AppearanceReadOnly.Font = new Font("Tahoma", 9F);
            this.textEdit1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit1.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.textEdit1.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit1.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit1.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.Size = new Size(105, 24);
            this.textEdit1.TabIndex = 66;
            // 
            // textEdit2
            // 
            this.textEdit2.DataBindings.Add(new Binding("EditValue", this.bsACCP, "SupInvExl", true));
            this.textEdit2.EditValue = "0.00";
            this.textEdit2.Location = new Point(313, 28);
            this.textEdit2.Margin = new Padding(3, 4, 3, 4);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.AppearanceReadOnly.BackColor = Color.White;
            this.textEdit2.Properties.AppearanceReadOnly.Font = new Font("Tahoma", 9F);
            this.textEdit2.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit2.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.textEdit2.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit2.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit2.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit2.Properties.ReadOnly = true;
            this.textEdit2.Size = new Size(105, 24);
            this.textEdit2.TabIndex = 67;
            // 
            // frmAccountsPayableN
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(435, 406);
            this.ControlBox = false;
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.LookAndFeel.SkinName = "London Liquid Sky";
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "frmAccountsPayableN";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Accounts Payable";
            this.Load += new EventHandler(this.frmAccountsPayable_Load);
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((ISupportInitialize)(this.dtpDiscDate.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dtpDiscDate.Properties)).EndInit();
            ((ISupportInitialize)(this.bsACCP)).EndInit();
            ((ISupportInitialize)(this.dtpDueDate.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dtpDueDate.Properties)).EndInit();
            ((ISupportInitialize)(this.dtpInvDate.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dtpInvDate.Properties)).EndInit();
            ((ISupportInitialize)(this.txtInvoiceNo.Properties)).EndInit();
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((ISupportInitialize)(this.txtOrderDate.Properties)).EndInit();
            ((ISupportInitialize)(this.txtGRVDate.Properties)).EndInit();
            ((ISupportInitialize)(this.txtGRVNo.Properties)).EndInit();
            ((ISupportInitialize)(this.txtOrderNo.Properties)).EndInit();
            ((ISupportInitialize)(this.txtSupplierNo.Properties)).EndInit();
            ((ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((ISupportInitialize)(this.txtInclusive.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
