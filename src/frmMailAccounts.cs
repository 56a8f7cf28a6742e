/*
 * Provides the form where a user keeps the list of mailboxes that are read for their login: POP3
 * and IMAP with a password, or Outlook 365 with a Microsoft sign-in. LoadAccounts fills the list
 * and ShowAccount copies one account into the editors. FromScreen builds an account back from the
 * editors for Test and Save. The _loading flag stops the change handlers from rewriting fields
 * while ShowAccount fills them. For Outlook 365 the account's Password field holds the refresh
 * token kept in _token. While a browser sign-in runs, _signIn is set and Save and Test are off.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MiraLin.Classes;
using MelvinixDataLib;
using MelvinixDataLib.Mail;

namespace MiraLin
{
    /// <summary>
    /// Lets a user set up their own mailboxes. POP or IMAP servers need the account and an
    /// app password; Outlook 365 signs in with Microsoft instead, which is dealt with here too.
    /// </summary>
    public partial class frmMailAccounts : XtraForm
    {
        /// <summary>
        /// Protocol codes by list position, so they must stay in the same order as the cboType
        /// items (POP3, IMAP, Outlook 365); "O365" is the code stored for the third item.
        /// </summary>
        private static readonly string[] Types = { "POP3", "IMAP", "O365" };
        private MailAccount _current;
        /// <summary>
        /// True while ShowAccount fills the editors, so the list, type and address handlers do not
        /// act on the values it sets.
        /// </summary>
        private bool _loading;
        private List<MailAccount> _accounts = new List<MailAccount>();

        // The Microsoft refresh token, kept while the account is shown; it is what "Save"
        // stores and what "Test" uses. Blank while the user is still to sign in.
        private string _token;
        /// <summary>
        /// Set only while a sign-in is waiting; the sign-in button uses it to decide between
        /// starting and cancelling.
        /// </summary>
        private CancellationTokenSource _signIn;

        /// <summary>The type of account the screen shows right now.</summary>
        private string SelectedType { get { return Types[Math.Max(0, cboType.SelectedIndex)]; } }

        public frmMailAccounts()
        {
            InitializeComponent();
            // Do not leave a sign-in running once the form is closed.
            FormClosed += (s, e) => CancelSignIn();
        }

        private void frmMailAccounts_Load(object sender, EventArgs e)
        {
            try
            {
                // Fills the address list with the user's own non-blank addresses; any failure is
                // swallowed and leaves the list empty or partly filled.
                foreach (UserEmail em in LookupLists.GetUserEMails(melvinix.PubClass.PUserID))
                    if (!string.IsNullOrWhiteSpace(em.UserEmail1)) cboEmail.Properties.Items.Add(em.UserEmail1.Trim());
            }
            catch { }

            MailStore store = new MailStore();
            txtClientId.Text = store.GetSetting("Office365ClientId");
            txtTenant.Text = store.GetSetting("Office365Tenant");
            // Client ID and tenant can be edited by a maintenance user, or by anyone while no
            // client ID is stored yet, so the first user can set them up.
            bool admin = melvinix.PubClass.UserMaintenance || string.IsNullOrWhiteSpace(txtClientId.Text);
            txtClientId.Properties.ReadOnly = !admin; txtTenant.Properties.ReadOnly = !admin;

            LoadAccounts(0);
        }

        // ---------- The list of mailboxes ----------

        private void LoadAccounts(int selectId)
        {
            // Reloads from the store on every call, so the list shows what was saved or removed a
            // moment ago.
            _accounts = new MailStore().GetAccounts(melvinix.PubClass.PUserName);
            lstAccounts.Items.Clear();
            foreach (MailAccount a in _accounts) lstAccounts.Items.Add(a);

            // With no accounts, the screen opens on a blank new one instead.
            if (_accounts.Count == 0) { NewAccount(); return; }
            // FindIndex gives -1 when selectId is absent (0 after a delete), and Math.Max turns
            // that into the first account.
            int i = Math.Max(0, _accounts.FindIndex(a => a.Id == selectId));
            lstAccounts.SelectedIndex = i;
            // Called explicitly because setting SelectedIndex to the index it already had raises
            // no change event.
            ShowAccount(_accounts[i]);
        }

        /// <summary>A blank one, with the user's first e-mail address as a default.</summary>
        private void NewAccount()
        {
            // Clears the list selection so no saved account looks selected while the new one is
            // edited.
            lstAccounts.SelectedIndex = -1;
            ShowAccount(new MailAccount
            {
                UserName = melvinix.PubClass.PUserName,
                EmailAddress = cboEmail.Properties.Items.Count > 0 ? Convert.ToString(cboEmail.Properties.Items[0]) : "",
                FetchFrom = DateTime.Today.AddDays(-30),
            });
        }

        private void ShowAccount(MailAccount a)
        {
            CancelSignIn(); // we are looking at a different account now
            _loading = true; _current = a;
            // A protocol not in Types gives -1 from IndexOf and shows as POP3.
            cboType.SelectedIndex = Math.Max(0, Array.IndexOf(Types, a.Protocol));
            cboEmail.Text = a.EmailAddress ?? "";
            txtServer.Text = a.Server ?? "";
            spnPort.Value = a.Port;
            chkSsl.Checked = a.UseSsl;
            txtLogin.Text = a.LoginName ?? "";
            // For Outlook 365 the stored Password is a token, so it goes into _token and the
            // password box stays empty.
            txtPassword.Text = a.IsOffice365 ? "" : a.Password ?? "";
            _token = a.IsOffice365 ? a.Password : null;
            dteFetchFrom.EditValue = a.FetchFrom;
            chkEnabled.Checked = a.Enabled;
            // Example: a saved account last read at 09:30 with no error shows "Last read
            // yyyy-MM-dd 09:30: OK."; with an error, the error text follows the colon instead.
            lblLastFetch.Text = a.Id == 0 ? "Not saved yet." : (a.LastFetch == null ? "Not read yet." : "Last read " + a.LastFetch.Value.ToString("yyyy-MM-dd HH:mm") + (string.IsNullOrWhiteSpace(a.LastError) ? ": OK." : ": " + a.LastError));
            btnDelete.Enabled = a.Id != 0;
            ShowType();
            _loading = false;
        }

        /// <summary>The screen changes with the type: Outlook 365 has no server, port, password or SSL.</summary>
        private void ShowType()
        {
            bool o365 = SelectedType == "O365";
            txtServer.Enabled = spnPort.Enabled = chkSsl.Enabled = btnGmail.Enabled = !o365;
            txtPassword.Visible = !o365;
            lblClientId.Visible = txtClientId.Visible = lblTenant.Visible = txtTenant.Visible = o365;
            btnSignIn.Visible = o365;
            lblServer.Text = o365 ? "Mail server" : SelectedType + " server";
            lblPassword.Text = o365 ? "Microsoft account" : "Password";
            // Left alone while a sign-in runs, so the "Waiting for your browser" text stays.
            if (_signIn == null) btnSignIn.Text = string.IsNullOrEmpty(_token) ? "Sign in with Microsoft" : "Signed in (click to sign in again)";
            lblHint.Text = "Melvinix reads this mailbox and leaves the mail on the server. " +
                           (o365
                               ? "Outlook 365: sign in with Microsoft instead of a password. The application ID comes from your administrator (Microsoft Entra, App registrations) and is the same for all users. IMAP must be on for the mailbox."
                               : (SelectedType == "IMAP"
                                   ? "Only the Inbox folder is read. Gmail: use an app password, not your Google password."
                                   : "Gmail: turn on POP in Gmail's settings (Forwarding and POP/IMAP) and use an app password, not your Google password."));
        }

        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_loading) return;
            CancelSignIn();
            // Read before the Outlook 365 branch may overwrite the box, so the Gmail and Microsoft
            // checks see what the user had.
            string server = txtServer.Text.Trim();
            // Switch to (or away from) Outlook 365: put the usual server and port in, so that
            // pressing Save means what it looks like.
            if (SelectedType == "O365") { txtServer.Text = "outlook.office365.com"; spnPort.Value = 993; chkSsl.Checked = true; }
            else if (server.EndsWith(".gmail.com", StringComparison.OrdinalIgnoreCase)) FillGmail();
            else
            {
                if (server == "outlook.office365.com") txtServer.Text = "";   // do not hand a Microsoft 365 server to POP or IMAP
                // Standard ports: IMAP 993 with SSL or 143 without, POP3 995 with SSL or 110
                // without.
                spnPort.Value = SelectedType == "IMAP" ? (chkSsl.Checked ? 993 : 143) : (chkSsl.Checked ? 995 : 110);
            }
            ShowType();
        }

        /// <summary>Cancels a sign-in the user no longer wants.</summary>
        private void CancelSignIn() { if (_signIn != null) _signIn.Cancel(); }

        private async void btnSignIn_Click(object sender, EventArgs e)
        {
            // A second click while waiting cancels the sign-in. The running call then finishes
            // through its catch blocks and clears _signIn.
            if (_signIn != null) { CancelSignIn(); return; }
            if (string.IsNullOrWhiteSpace(cboEmail.Text) || string.IsNullOrWhiteSpace(txtClientId.Text))
            {
                XtraMessageBox.Show("Enter the e-mail address and the Application (client) ID first.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The source also cancels itself after five minutes, so a browser window left open
            // does not keep the form waiting forever.
            _signIn = new CancellationTokenSource(TimeSpan.FromMinutes(5));
            CancellationToken cancel = _signIn.Token;
            btnSignIn.Text = "Waiting for your browser... (click to cancel)";
            // Save and Test stay off while waiting, so neither one uses a token that is about to
            // change.
            btnSave.Enabled = btnTest.Enabled = false;
            string result;
            try
            {
                Office365Auth.Tokens tok = await Office365Auth.SignInAsync(txtClientId.Text, txtTenant.Text, cboEmail.Text, cancel);
                // Drops a result that came back after the user cancelled or switched accounts.
                cancel.ThrowIfCancellationRequested();
                if (string.IsNullOrEmpty(tok.RefreshToken)) throw new InvalidOperationException("Microsoft gave no lasting sign-in; check the app registration.");
                _token = tok.RefreshToken;
                result = "Signed in" + (string.IsNullOrEmpty(tok.SignedInAs) ? "" : " as " + tok.SignedInAs) + ". Click Test, then Save.";
            }
            catch (OperationCanceledException) { result = cancel.IsCancellationRequested ? null : "Could not sign in: Microsoft did not answer."; }
            catch (Exception ex) { result = "Could not sign in: " + ex.Message; }
            _signIn.Dispose(); _signIn = null;
            // The form may have closed during the await; its controls must not be touched then.
            if (IsDisposed) return;
            btnSave.Enabled = btnTest.Enabled = true;
            if (result != null) lblLastFetch.Text = result;
            ShowType();
            // Brings the form back to the front after the browser had focus.
            Activate();
        }

        /// <summary>What the screen holds, as a mail account.</summary>
        private MailAccount FromScreen()
        {
            return new MailAccount
            {
                Id = _current == null ? 0 : _current.Id,
                UserName = melvinix.PubClass.PUserName,
                EmailAddress = cboEmail.Text.Trim(),
                Protocol = SelectedType,
                Server = txtServer.Text.Trim(),
                Port = Convert.ToInt32(spnPort.Value),
                UseSsl = chkSsl.Checked,
                LoginName = string.IsNullOrWhiteSpace(txtLogin.Text) ? cboEmail.Text.Trim() : txtLogin.Text.Trim(),
                Password = SelectedType == "O365" ? _token : txtPassword.Text,
                Enabled = chkEnabled.Checked,
                FetchFrom = dteFetchFrom.EditValue as DateTime?,
            };
        }

        private void lstAccounts_SelectedIndexChanged(object sender, EventArgs e)
        {
            MailAccount a = lstAccounts.SelectedItem as MailAccount;
            // Ignored while _loading, so the explicit ShowAccount in LoadAccounts is not repeated
            // through this event.
            if (a != null && !_loading) ShowAccount(a);
        }

        private void cboEmail_EditValueChanged(object sender, EventArgs e)
        {
            // While typing a new address, carry the login name along with it.
            if (_loading || (_current != null && _current.Id != 0)) return;
            if (string.IsNullOrWhiteSpace(txtLogin.Text) || cboEmail.Text.Trim().StartsWith(txtLogin.Text.Trim(), StringComparison.OrdinalIgnoreCase)) txtLogin.Text = cboEmail.Text.Trim();
        }

        private void btnNew_Click(object sender, EventArgs e) { NewAccount(); }

        private void btnGmail_Click(object sender, EventArgs e) { FillGmail(); }

        private void FillGmail()
        {
            bool imap = SelectedType == "IMAP";
            txtServer.Text = imap ? "imap.gmail.com" : "pop.gmail.com";
            spnPort.Value = imap ? 993 : 995; chkSsl.Checked = true;
            // Gmail logs in with the full address, so a blank login name takes the e-mail address.
            if (string.IsNullOrWhiteSpace(txtLogin.Text)) txtLogin.Text = cboEmail.Text.Trim();
        }

        private async void btnTest_Click(object sender, EventArgs e)
        {
            MailAccount a = FromScreen();
            if (string.IsNullOrWhiteSpace(a.Server) || string.IsNullOrWhiteSpace(a.EmailAddress))
            {
                XtraMessageBox.Show("Enter the e-mail address and the mail server first.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The settings typed on screen, not what was last saved: that is what Test is for.
            string clientId = txtClientId.Text, tenant = txtTenant.Text;
            btnTest.Enabled = false; lblLastFetch.Text = "Connecting to " + a.Server + "...";
            try
            {
                string result = await System.Threading.Tasks.Task.Run(delegate
                {
                    // For Outlook 365 the stored refresh token is first exchanged for an access
                    // token, which becomes the credential; other types use the password as typed.
                    return ReceiveMail.Test(a, a.IsOffice365 ? Office365Auth.Refresh(clientId, tenant, a.Password).AccessToken : a.Password);
                });
                lblLastFetch.Text = result;
            }
            catch (Exception ex) { lblLastFetch.Text = "Could not connect: " + ex.Message; }
            finally { btnTest.Enabled = true; }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            MailAccount a = FromScreen();
            try
            {
                // Thrown into the catch below, so the user sees the same message box as for a
                // store error.
                if (a.IsOffice365 && string.IsNullOrWhiteSpace(txtClientId.Text)) throw new ArgumentException("Enter the Application (client) ID.");
                MailStore store = new MailStore();
                int id = store.SaveAccount(a);
                // A read-only client ID means the user may not change the shared setting, so only
                // the account is stored.
                if (a.IsOffice365 && !txtClientId.Properties.ReadOnly)   // the administrator may change the app ID for all
                { store.SaveSetting("Office365ClientId", txtClientId.Text); store.SaveSetting("Office365Tenant", txtTenant.Text); }
                // Reloads the list and selects the saved account by the id the store returned,
                // which also covers a new account getting its first id.
                LoadAccounts(id);
                lblLastFetch.Text = "Saved. Melvinix reads this mailbox every 10 minutes while you are logged in, and when you click \"Fetch mail now\".";
            }
            catch (Exception ex) { XtraMessageBox.Show("The mailbox could not be saved: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // An unsaved account has nothing in the store to remove.
            if (_current == null || _current.Id == 0) return;
            if (XtraMessageBox.Show("Stop reading " + _current.EmailAddress + "? The mails already in Melvinix stay.", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            new MailStore().DeleteAccount(_current.Id);
            LoadAccounts(0);
        }
    }
}
