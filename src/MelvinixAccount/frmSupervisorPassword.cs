/*
 * Supervisor step-up: a supervisor types their user name and supervisor password (the Super
 * Password of User Accounts; their sign-in password when none is set). When the user is active,
 * holds the supervisor right and the password matches, the window closes with OK and leaves in
 * PubClass the supervisor's name (PSuperUserName) and the supervisor's invoice and quote limits,
 * which the invoice and quote screens then copy (frmInvoiceN.ButtonActions, frmQuoteN). The signed-in user is
 * not changed; the screens reload that user's own rights when they lock again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MelvinixDataLib;
using melvinix;

namespace MelvinixAccount
{
    public partial class frmSupervisorPassword : Form
    {
        public frmSupervisorPassword()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks the supervisor and, when accepted, puts the supervisor's name and limits in
        /// PubClass. Returns false with the reason in message otherwise.
        /// </summary>
        public static bool Authorize(string userName, string password, out string message)
        {
            MelvinixDataLib.User user = melvinix.Classes.Users.FindActiveUser(userName);
            if (user == null)
            {
                message = "Unknown user name, or the user is not active.";
                return false;
            }
            string expected = string.IsNullOrEmpty(user.SuperPassword) ? user.Password : user.SuperPassword;
            if ((expected ?? "") != (password ?? ""))
            {
                message = "Wrong supervisor password.";
                return false;
            }
            Dictionary<string, int> rights = melvinix.Classes.Users.GetEffectiveRights(user.UserID);
            if (!Has(rights, "IsSupervisor") && !Has(rights, "IsMaster"))
            {
                message = user.Username.Trim() + " is not a supervisor.";
                return false;
            }

            PubClass.PSuperUserName = user.Username.Trim();
            PubClass.InvoiceMax = rights.TryGetValue("InvoiceMax", out int max) ? max : 0;
            PubClass.InvoiceAmend = Has(rights, "InvoiceAmend");
            PubClass.InvoiceDiscount = Has(rights, "InvoiceDiscount");
            PubClass.InvoicePriceOverride = Has(rights, "InvoicePriceOverride");
            PubClass.qQuoteDiscount = Has(rights, "QuoteAllowDiscount");
            PubClass.qQuotePriceOverride = Has(rights, "QuotePriceOverride");
            message = "";
            return true;
        }

        private static bool Has(Dictionary<string, int> rights, string column)
        {
            return rights.TryGetValue(column, out int value) && value != 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string message;
            bool ok;
            try
            {
                ok = Authorize(txtUserName.Text, txtPassword.Text, out message);
            }
            catch (Exception ex)
            {
                ok = false;
                message = "The password could not be checked:\n" + ex.Message;
            }

            if (!ok)
            {
                MessageBox.Show(this, message, "Supervisor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPassword.Text = "";
                txtPassword.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
