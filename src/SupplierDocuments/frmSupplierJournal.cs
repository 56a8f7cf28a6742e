/*
 * A journal entry on a supplier's ledger, opened from the supplier statement: the kind (the
 * journal descriptions the statement lets a user remove again), the date, reference, reason and
 * amount. "Exclusive" kinds add the supplier's VAT to the amount entered. A debit lowers what is
 * owed to the supplier (a positive ledger line), a credit raises it (negative, like an invoice).
 * The same signed amount moves the supplier's period balance, and its ageing, so the ledger,
 * balance and ageing stay in step. Needs the account-journals right.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MelvinixDataLib;

namespace MiraLin.SupplierDocuments
{
    public class frmSupplierJournal : frmFieldsDialog
    {
        public string SupplierNumber = "";
        public bool IsInternational = false;

        /// <summary>
        /// The journal kinds and whether each is a debit (lowers what is owed).
        /// </summary>
        public static readonly string[] DebitKinds = { "Debit Adjustment Inclusive", "Debit Adjustment Exclusive", "Supplier Discount", "Supplier Credit",
                                                        "Under Payment", "VAT Debit", "Rebate" };
        public static readonly string[] CreditKinds = { "Credit Adjustment Inclusive", "Credit Adjustment Exclusive", "Over Payment", "Handling Fee", "VAT Credit" };

        private TextEdit txtSupplier;
        private ComboBoxEdit cmbKind;
        private DateEdit deDate;
        private TextEdit txtReference;
        private TextEdit txtReason;
        private TextEdit txtAmount;
        private TextEdit txtInclusive;
        private SimpleButton btnPost;
        private double VATRate = 0;

        public frmSupplierJournal() : base(130, 250)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The ledger amount of a journal: inclusive of VAT for the exclusive kinds, positive for a
        /// debit and negative for a credit.
        /// </summary>
        public static double SignedAmount(string Kind, double Amount, double VATRate)
        {
            double inclusive = Kind.EndsWith("Exclusive") ? Amount * (1 + VATRate / 100) : Amount;
            inclusive = Math.Round(inclusive, 2);
            return DebitKinds.Contains(Kind) ? inclusive : -inclusive;
        }

        /// <summary>
        /// Posts a journal. Returns null when posted, else what is wrong (nothing is written then).
        /// </summary>
        public static string PostJournal(string Supplier, string Kind, double Amount, double VATRate, string Reference, string Reason, DateTime JournalDate)
        {
            if (!melvinix.PubClass.AllowAccountJournals)
            {
                return "You do not have the right to capture account journals.";
            }
            if (!DebitKinds.Contains(Kind) && !CreditKinds.Contains(Kind))
            {
                return "Please select the kind of journal.";
            }
            if (Amount <= 0)
            {
                return "Please enter an amount above 0.";
            }
            if (string.IsNullOrWhiteSpace(Reference))
            {
                return "Please enter a reference.";
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                if (!db.Suppliers.Any(x => x.SupplierNumber == Supplier))
                {
                    return "Supplier " + Supplier + " does not exist.";
                }
            }
            double signed = SignedAmount(Kind, Amount, VATRate);
            FinancialDLLinq.InsertSupplierJournal(Supplier, Kind, Reference.Trim(), signed, Reference.Trim(), JournalDate, false, "Journal",
                (Reason ?? "").Trim(), 0, melvinix.PubClass.PUserName, false);
            FinancialDLLinq.UpdateSupplierBalancePurchases(Supplier, signed, JournalDate);
            FinancialDLLinq.UpdateSupplierAgeing(Supplier, Math.Abs(signed), signed < 0 ? "+" : "-", JournalDate);
            return null;
        }

        private void frmSupplierJournal_Load(object sender, EventArgs e)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Supplier s = db.Suppliers.Where(x => x.SupplierNumber == SupplierNumber).FirstOrDefault();
                txtSupplier.Text = SupplierNumber + (s == null ? "" : " - " + s.SupplierName) + (IsInternational ? " (international)" : "");
                VATRate = frmCaptureSupplierInvoice.SupplierVATRate(s);
            }
            deDate.DateTime = DateTime.Now.Date;
        }

        private double Amount()
        {
            return Amount(txtAmount);
        }

        private void ShowInclusive()
        {
            string kind = cmbKind.Text;
            txtInclusive.Text = kind.Length == 0 ? "" : SignedAmount(kind, Amount(), VATRate).ToString("N2");
        }

        private void btnPost_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Post this journal to the supplier's account?", "Supplier Journal", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                string problem = PostJournal(SupplierNumber, cmbKind.Text, Amount(), VATRate, txtReference.Text, txtReason.Text, deDate.DateTime.Date);
                if (problem != null)
                {
                    XtraMessageBox.Show(problem, "Supplier Journal", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Supplier Journal Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void InitializeComponent()
        {
            this.txtSupplier = new TextEdit();
            this.txtSupplier.Properties.ReadOnly = true;
            this.cmbKind = new ComboBoxEdit();
            this.cmbKind.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cmbKind.Properties.Items.AddRange(DebitKinds.Concat(CreditKinds).ToArray());
            this.cmbKind.SelectedIndexChanged += (s, e) => ShowInclusive();
            this.deDate = new DateEdit();
            this.txtReference = new TextEdit();
            this.txtReason = new TextEdit();
            this.txtAmount = new TextEdit();
            this.txtAmount.EditValueChanged += (s, e) => ShowInclusive();
            this.txtInclusive = new TextEdit();
            this.txtInclusive.Properties.ReadOnly = true;
            Place("Supplier", this.txtSupplier, 0);
            Place("Journal", this.cmbKind, 1);
            Place("Date", this.deDate, 2);
            Place("Reference", this.txtReference, 3);
            Place("Reason", this.txtReason, 4);
            Place("Amount", this.txtAmount, 5);
            Place("Ledger Amount", this.txtInclusive, 6);
            this.btnPost = AddButtons("Post", this.btnPost_Click, 210, new Size(410, 250), "frmSupplierJournal", "Supplier Journal", this.frmSupplierJournal_Load);
        }
    }
}
