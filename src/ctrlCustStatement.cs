/*
 * LoadHist stores the customer number and the currency flag, then binds the statement lines and
 * shows the balance. The payment and journal buttons open modal forms and then call LoadHist again
 * with those stored values to refresh the tab. Print and mail use the stored number and
 * IncludeCredits as it stands when the button is clicked.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using melvinix;
using MelvinixPrinting;
using MelvinixPrinting.Classes;
using MiraLin.Classes;

namespace MiraLin
{
    /// <summary>
    /// The Statements tab of the customer profile: the customer's journal with debits, credits and the running balance
    /// (recomputed by History.GetCustStatement), with buttons to take an account payment, post a journal and print or
    /// mail the statement. The profile enables the payment and journal buttons by the customer's legal state.
    /// </summary>
    public class ctrlCustStatement : XtraUserControl
    {
        public SimpleButton btnAccPayments;
        public SimpleButton btnJournalEntry;
        public TextEdit txtBalance;
        /// <summary>The profile's Include Credits setting (Financials tab), handed on to the printed and mailed statements.</summary>
        public bool IncludeCredits;
        private LabelControl lblBalance;
        private SimpleButton btnPrint;
        private SimpleButton btnMail;
        private LabelControl lblCurrency;
        private PanelControl pnlButtons;
        private GridControl gdStatement;
        private GridView gvStatement;
        private string CustNumber;
        /// <summary>
        /// Kept so that the reload after a payment or journal still shows the right currency label.
        /// </summary>
        private bool IsInternational;

        public ctrlCustStatement()
        {
            InitializeComponent();
        }

        public void LoadHist(string CustNumber, bool IsInternational)
        {
            this.CustNumber = (CustNumber ?? "").Trim();
            this.IsInternational = IsInternational;
            // For domestic accounts the label is empty.
            lblCurrency.Text = IsInternational ? "International account: amounts in the customer's currency" : "";
            var lines = History.GetCustStatement(this.CustNumber, false);
            gdStatement.DataSource = lines;
            // The balance shown is the Balance of the last statement line, or 0 when there are no
            // lines, formatted to two decimals; in an English culture 1234.5 shows as "1,234.50".
            txtBalance.Text = (lines.Count > 0 ? lines[lines.Count - 1].Balance : 0).ToString("N2");
        }

        private void btnAccPayments_Click(object sender, EventArgs e)
        {
            var PaymentForm = new frmPaymentN();
            PaymentForm.PType = clsPaymentProcessing.PaymentTypePayment.Account;
            PaymentForm.PaymentFrom = clsPaymentProcessing.PaymentFrom.Account;
            PaymentForm.InvoicePaymentType = clsPaymentProcessing.InvoiceTypePayment.Account;
            PaymentForm.CustomerNumber = CustNumber;
            PaymentForm.ShowDialog();
            // ShowDialog blocks, so this reload runs only after the payment form closes and picks
            // up whatever it changed.
            LoadHist(CustNumber, IsInternational);
        }

        private void btnJournalEntry_Click(object sender, EventArgs e)
        {
            var JournalForm = new frmCustomerJournal();
            JournalForm.CustNumber = CustNumber;
            JournalForm.IsLegal = false;
            JournalForm.ShowDialog();
            LoadHist(CustNumber, IsInternational);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Always StatementPeriod.All, so the printout covers the whole account rather than a
            // date range.
            DocReport.Output(CustomerStatement.StatementReport(CustNumber, CustomerStatement.StatementPeriod.All, false, DateTime.Today, DateTime.Today, false, IncludeCredits), true, DocReport.A4Printer);
        }

        private void btnMail_Click(object sender, EventArgs e)
        {
            CustomerStatement.EMailStatement(CustNumber, CustomerStatement.StatementPeriod.All, false, DateTime.Today, DateTime.Today, false, IncludeCredits);
        }

        /// <summary>
        /// The four buttons are 100 wide and placed 104 apart, starting at 4, so x ends at 420. The
        /// balance label then sits at 428, the balance box at 480 and the currency label at 590.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButtons = new PanelControl();
            this.btnAccPayments = new SimpleButton();
            this.btnJournalEntry = new SimpleButton();
            this.btnPrint = new SimpleButton();
            this.btnMail = new SimpleButton();
            this.lblCurrency = new LabelControl();
            this.lblBalance = new LabelControl();
            this.txtBalance = new TextEdit();
            this.gdStatement = new GridControl();
            this.gvStatement = new GridView();

            this.pnlButtons.Dock = DockStyle.Top;
            this.pnlButtons.Height = 34;
            this.pnlButtons.Name = "pnlButtons";
            int x = 4;
            foreach (SimpleButton b in new[] { this.btnAccPayments, this.btnJournalEntry, this.btnPrint, this.btnMail })
            {
                b.Location = new System.Drawing.Point(x, 4);
                b.Size = new System.Drawing.Size(100, 26);
                this.pnlButtons.Controls.Add(b);
                x += 104;
            }
            this.btnAccPayments.Name = "btnAccPayments";
            this.btnAccPayments.Text = "Payment";
            this.btnAccPayments.Click += new EventHandler(this.btnAccPayments_Click);
            this.btnJournalEntry.Name = "btnJournalEntry";
            this.btnJournalEntry.Text = "Journal";
            this.btnJournalEntry.Click += new EventHandler(this.btnJournalEntry_Click);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnMail.Name = "btnMail";
            this.btnMail.Text = "Mail";
            this.btnMail.Click += new EventHandler(this.btnMail_Click);
            this.lblBalance.Location = new System.Drawing.Point(x + 8, 10);
            this.lblBalance.Text = "Balance:";
            this.txtBalance.Location = new System.Drawing.Point(x + 60, 7);
            this.txtBalance.Size = new System.Drawing.Size(100, 20);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Properties.ReadOnly = true;
            this.lblCurrency.Location = new System.Drawing.Point(x + 170, 10);
            this.pnlButtons.Controls.Add(this.lblBalance);
            this.pnlButtons.Controls.Add(this.txtBalance);
            this.pnlButtons.Controls.Add(this.lblCurrency);

            this.gdStatement.Dock = DockStyle.Fill;
            this.gdStatement.MainView = this.gvStatement;
            this.gdStatement.Name = "gdStatement";
            this.gdStatement.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvStatement });
            this.gvStatement.GridControl = this.gdStatement;
            this.gvStatement.Name = "gvStatement";
            this.gvStatement.OptionsBehavior.Editable = false;

            this.Controls.Add(this.gdStatement);
            this.Controls.Add(this.pnlButtons);
            this.Name = "ctrlCustStatement";
            this.Size = new System.Drawing.Size(700, 400);
        }
    }
}
