/*
 * Asks for the deposit on an account invoice that needs a minimum deposit before it can be
 * closed. Shows the invoice, its inclusive total, the deposit already paid and the required
 * minimum (amount and percentage). Yes returns the deposit to collect in RequiredDeposit: at least
 * the required minimum and at most the inclusive total. No leaves the invoice open.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MiraLin
{
    public partial class frmInvoiceDeposit : XtraForm
    {
        /// <summary>
        /// The caller sets this to the required minimum before the form loads, and on Yes it is
        /// overwritten with the accepted deposit.
        /// </summary>
        public double RequiredDeposit { get; set; }
        public double RequiredDepositPerc { get; set; }
        public double CurrentDeposit { get; set; }
        public double InvoiceInclusive { get; set; }
        public string InvoiceNumber { get; set; } = string.Empty;
        public string CustomerNumber { get; set; } = string.Empty;
        public string CustomerName { get; set; } = string.Empty;

        /// <summary>
        /// A rounded copy of the incoming RequiredDeposit, taken on Load. It stays the lower bound
        /// for every Yes attempt, even though RequiredDeposit itself is overwritten.
        /// </summary>
        private double MinimumDeposit;

        private LabelControl lblInvoice;
        private LabelControl lblCustomer;
        private LabelControl lblInclusive;
        private LabelControl lblCurrent;
        private LabelControl lblRequired;
        private LabelControl lblDeposit;
        private SpinEdit txtDeposit;
        private LabelControl lblPerc;
        private SimpleButton btnYes;
        private SimpleButton btnNo;

        public frmInvoiceDeposit()
        {
            InitializeComponent();
        }

        private void frmInvoiceDeposit_Load(object sender, EventArgs e)
        {
            // Rounding to 2 places matches the rounding in btnYes_Click, so 123.456 becomes 123.46
            // and an entry of 123.46 passes the minimum check.
            MinimumDeposit = Math.Round(RequiredDeposit, 2);
            lblInvoice.Text = "Invoice: " + (InvoiceNumber ?? string.Empty).Trim();
            lblCustomer.Text = "Customer: " + (CustomerNumber ?? string.Empty).Trim() + " - " + (CustomerName ?? string.Empty).Trim();
            lblInclusive.Text = "Invoice total: " + InvoiceInclusive.ToString("N2");
            lblCurrent.Text = "Deposit paid: " + CurrentDeposit.ToString("N2");
            lblRequired.Text = "Required deposit: " + MinimumDeposit.ToString("N2") + " (" + RequiredDepositPerc.ToString("N2") + "%)";
            // The spin box starts at the rounded minimum, so pressing Yes without editing takes
            // exactly the required deposit.
            txtDeposit.EditValue = (decimal)MinimumDeposit;
            ShowPercentage();
        }

        private void txtDeposit_EditValueChanged(object sender, EventArgs e)
        {
            ShowPercentage();
        }

        private void ShowPercentage()
        {
            // An empty edit value counts as 0.
            double Amount = Convert.ToDouble(txtDeposit.EditValue ?? 0);
            // The percentage is worked out against the inclusive total: 250 of 1000 shows
            // "25.00%". A zero total leaves the label blank instead of dividing by zero.
            lblPerc.Text = InvoiceInclusive != 0 ? (Amount / InvoiceInclusive * 100).ToString("N2") + "%" : string.Empty;
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            double Amount = Math.Round(Convert.ToDouble(txtDeposit.EditValue ?? 0), 2);
            if (Amount < MinimumDeposit)
            {
                XtraMessageBox.Show("The deposit may not be less than the required deposit of " + MinimumDeposit.ToString("N2") + ".", "Invoice Deposit", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // A deposit equal to the total is allowed: a total of 500.00 accepts 500.00 but
            // rejects 500.01.
            if (Amount > InvoiceInclusive)
            {
                XtraMessageBox.Show("The deposit may not be more than the invoice total of " + InvoiceInclusive.ToString("N2") + ".", "Invoice Deposit", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // This is written only after both checks pass, so a rejected attempt keeps the form
            // open and leaves RequiredDeposit unchanged.
            RequiredDeposit = Amount;
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            // RequiredDeposit keeps the value the caller passed in.
            DialogResult = DialogResult.No;
            Close();
        }

        /// <summary>
        /// The Load handler is wired here, so the caller must set the public properties before
        /// showing the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblInvoice = new LabelControl();
            this.lblCustomer = new LabelControl();
            this.lblInclusive = new LabelControl();
            this.lblCurrent = new LabelControl();
            this.lblRequired = new LabelControl();
            this.lblDeposit = new LabelControl();
            this.txtDeposit = new SpinEdit();
            this.lblPerc = new LabelControl();
            this.btnYes = new SimpleButton();
            this.btnNo = new SimpleButton();
            this.SuspendLayout();
            this.lblInvoice.Location = new System.Drawing.Point(12, 12);
            this.lblInvoice.Name = "lblInvoice";
            this.lblCustomer.Location = new System.Drawing.Point(12, 34);
            this.lblCustomer.Name = "lblCustomer";
            this.lblInclusive.Location = new System.Drawing.Point(12, 56);
            this.lblInclusive.Name = "lblInclusive";
            this.lblCurrent.Location = new System.Drawing.Point(12, 78);
            this.lblCurrent.Name = "lblCurrent";
            this.lblRequired.Location = new System.Drawing.Point(12, 100);
            this.lblRequired.Name = "lblRequired";
            this.lblDeposit.Location = new System.Drawing.Point(12, 131);
            this.lblDeposit.Name = "lblDeposit";
            this.lblDeposit.Text = "Deposit to pay";
            this.txtDeposit.Location = new System.Drawing.Point(120, 128);
            this.txtDeposit.Name = "txtDeposit";
            this.txtDeposit.Properties.DisplayFormat.FormatString = "N2";
            this.txtDeposit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDeposit.Size = new System.Drawing.Size(120, 22);
            this.txtDeposit.EditValueChanged += new EventHandler(this.txtDeposit_EditValueChanged);
            this.lblPerc.Location = new System.Drawing.Point(250, 131);
            this.lblPerc.Name = "lblPerc";
            this.btnYes.Location = new System.Drawing.Point(120, 166);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(100, 28);
            this.btnYes.Text = "Take Deposit";
            this.btnYes.Click += new EventHandler(this.btnYes_Click);
            this.btnNo.Location = new System.Drawing.Point(226, 166);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(100, 28);
            this.btnNo.Text = "Cancel";
            this.btnNo.Click += new EventHandler(this.btnNo_Click);
            this.ClientSize = new System.Drawing.Size(360, 208);
            this.Controls.Add(this.lblInvoice);
            this.Controls.Add(this.lblCustomer);
            this.Controls.Add(this.lblInclusive);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.lblRequired);
            this.Controls.Add(this.lblDeposit);
            this.Controls.Add(this.txtDeposit);
            this.Controls.Add(this.lblPerc);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInvoiceDeposit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Invoice Deposit";
            this.Load += new EventHandler(this.frmInvoiceDeposit_Load);
            this.ResumeLayout(false);
        }
    }
}
