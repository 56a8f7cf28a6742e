/*
 * Loyalty forms that share one licensed base: each subclass passes only a caption to LoyaltyForm,
 * which supplies the module name MyBonus and the PubClass.MyBonusM licence check. Four of the five
 * subclasses override LoadModuleData to return the rows they show, read through
 * clsClientRegistration, clsLoadTransaction or the shared Ledger helper. The scan form loads
 * nothing; it hands back a trimmed card number through LBarcode and closes with an OK dialog
 * result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MelvinixShared;

namespace MelvinixMyBonus
{
    /// <summary>Base of the loyalty module's forms: licensed by PubClass.MyBonusM.</summary>
    public class LoyaltyForm : LicensedModuleForm
    {
        public LoyaltyForm(string caption) : base("MyBonus", () => global::melvinix.PubClass.MyBonusM, caption)
        {
        }

        /// <summary>
        /// Lists the card's ledger rows in ID order. ToList runs the query before the using block
        /// disposes the context, so the caller gets materialised rows, or an empty list when the
        /// card has none.
        /// </summary>
        protected static object Ledger(string cardNumber)
        {
            using (MyBonusDataContext db = new MyBonusDataContext())
                return db.MBTransactions.Where(x => x.CardNumber == cardNumber).OrderBy(x => x.ID).ToList();
        }
    }

    /// <summary>The card's balance per community.</summary>
    public class frmMBBalanceCheck : LoyaltyForm
    {
        public string LoyaltyCardNumber { get; set; }
        public bool AutoCheck { get; set; }

        public frmMBBalanceCheck() : base("Loyalty Balance") { }

        protected override object LoadModuleData()
        {
            string[] msg;
            // The enquiry's message array is discarded; only the per-community balances are
            // returned.
            return clsClientRegistration.BalanceEnquiryNew(LoyaltyCardNumber, out msg);
        }
    }

    /// <summary>The card's transactions.</summary>
    public class frmMemberStatement : LoyaltyForm
    {
        public string LoyaltyCardNumber { get; set; }
        public object CustomerName { get; set; }

        public frmMemberStatement() : base("Loyalty Statement") { }

        protected override object LoadModuleData()
        {
            return Ledger(LoyaltyCardNumber);
        }
    }

    /// <summary>The customer's loyalty membership and transactions.</summary>
    public class frmMemberProfile : LoyaltyForm
    {
        public string CustomerNumber { get; set; }
        public clsClientRegistration.RegistrationFrom RegFrom { get; set; }

        public frmMemberProfile() : base("Loyalty Member Profile") { }

        protected override object LoadModuleData()
        {
            return clsLoadTransaction.GetCustomerTransactions(CustomerNumber);
        }
    }

    /// <summary>Takes back the points of one transaction.</summary>
    public class frmRefundPoints : LoyaltyForm
    {
        public MBTransaction transaction { get; set; }
        public bool IsFromCustomer { get; set; }

        public frmRefundPoints() : base("Refund Points") { }

        protected override object LoadModuleData()
        {
            // Wraps the one transaction in a single-row list, or returns null when none was set.
            return transaction == null ? null : new[] { transaction }.ToList();
        }
    }

    /// <summary>Reads a loyalty card: the scanned number is LBarcode, the card's scheme Comm.</summary>
    public class frmScanLoyaltyCard : LoyaltyForm
    {
        public string LBarcode { get; set; } = "";
        public clsLoadTransaction.Community Comm { get; set; } = clsLoadTransaction.Community.MyBonus;

        private readonly TextBox txtCard = new TextBox { Dock = DockStyle.Top };

        public frmScanLoyaltyCard() : base("Scan Loyalty Card")
        {
            Controls.Add(txtCard);
            txtCard.KeyDown += (s, e) =>
            {
                // Keys other than Enter are ignored, and so is Enter on blank or spaces-only text,
                // so the dialog stays open until a number is typed.
                if (e.KeyCode != Keys.Enter || txtCard.Text.Trim().Length == 0) return;
                LBarcode = txtCard.Text.Trim();
                DialogResult = DialogResult.OK;
            };
        }
    }
}
