/*
 * Loads six SMTP app settings from the executable's config file into the form's editors and writes
 * them back when the user saves. Load uses defaults when a value is missing or cannot be parsed,
 * then syncs the login boxes with the checkbox. Save rejects a blank server and writes every key
 * through Set. It then refreshes appSettings so later reads in this process see the new values.
 * DialogResult becomes OK only after a successful write.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MiraLin.Classes
{
    /// <summary>
    /// Sets the SMTP server that SendMail sends through (the BulkMailSMTP* app settings of this PC).
    /// IsFromConfig is true when the user opened it to change the settings, false when SendMail
    /// found none and asks for them before a send.
    /// </summary>
    public class frmConfigSMTPC : XtraForm
    {
        /// <summary>
        /// Set this before showing the form, because Load reads it once to choose the info text.
        /// </summary>
        public bool IsFromConfig;

        private LabelControl lblInfo;
        private LabelControl lblServer;
        private TextEdit txtServer;
        private LabelControl lblPort;
        private SpinEdit spnPort;
        private CheckEdit chkAuth;
        private LabelControl lblUser;
        private TextEdit txtUser;
        private LabelControl lblPassword;
        private TextEdit txtPassword;
        private CheckEdit chkSSL;
        private SimpleButton btnSave;
        private SimpleButton btnCancel;

        public frmConfigSMTPC()
        {
            InitializeComponent();
        }

        private void frmConfigSMTPC_Load(object sender, EventArgs e)
        {
            lblInfo.Text = IsFromConfig ? "The mail server this PC sends mail through." : "No mail server is set up on this PC yet. Enter it to send the mail.";
            txtServer.Text = ConfigurationManager.AppSettings["BulkMailSMTPServer"] ?? "";
            int port;
            // A missing or non-numeric value, such as "abc", falls back to port 25.
            spnPort.Value = int.TryParse(ConfigurationManager.AppSettings["BulkMailSMTPServerPort"], out port) ? port : 25;
            bool enabled;
            // Only "true" or "false" in any case parses, so a missing or odd value leaves the box
            // unchecked.
            chkAuth.Checked = bool.TryParse(ConfigurationManager.AppSettings["BulkMailSMTPrequireAuth"], out enabled) && enabled;
            txtUser.Text = ConfigurationManager.AppSettings["BulkMailSMTPUser"] ?? "";
            txtPassword.Text = ConfigurationManager.AppSettings["BulkMailSMTPPassword"] ?? "";
            chkSSL.Checked = bool.TryParse(ConfigurationManager.AppSettings["BulkMailSMTPSSL"], out enabled) && enabled;
            // This keeps the login boxes in step with chkAuth even when Checked stayed false and
            // no CheckedChanged event fired.
            chkAuth_CheckedChanged(null, null);
        }

        private void chkAuth_CheckedChanged(object sender, EventArgs e)
        {
            txtUser.Enabled = txtPassword.Enabled = chkAuth.Checked;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtServer.Text))
            {
                XtraMessageBox.Show("Enter the mail server.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                Set(config, "BulkMailSMTPServer", txtServer.Text.Trim());
                // SpinEdit holds a decimal, so it is converted to an integer string such as "587".
                Set(config, "BulkMailSMTPServerPort", Convert.ToInt32(spnPort.Value).ToString());
                // The value is stored in lowercase, which bool.TryParse in Load reads back.
                Set(config, "BulkMailSMTPrequireAuth", chkAuth.Checked.ToString().ToLowerInvariant());
                // With login off, the user and password are stored blank.
                Set(config, "BulkMailSMTPUser", chkAuth.Checked ? txtUser.Text.Trim() : "");
                Set(config, "BulkMailSMTPPassword", chkAuth.Checked ? txtPassword.Text : "");
                Set(config, "BulkMailSMTPSSL", chkSSL.Checked.ToString().ToLowerInvariant());
                config.Save(ConfigurationSaveMode.Modified);
                // Without this, AppSettings could keep returning the cached values from before the
                // save.
                ConfigurationManager.RefreshSection("appSettings");
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // The form stays open with DialogResult unchanged, so the user can correct and
                // retry.
                XtraMessageBox.Show("The settings could not be saved: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private static void Set(Configuration config, string key, string value)
        {
            // Adds the key when it is absent and overwrites it otherwise.
            if (config.AppSettings.Settings[key] == null)
            {
                config.AppSettings.Settings.Add(key, value);
            }
            else
            {
                config.AppSettings.Settings[key].Value = value;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblInfo = new LabelControl();
            this.lblServer = new LabelControl();
            this.txtServer = new TextEdit();
            this.lblPort = new LabelControl();
            this.spnPort = new SpinEdit();
            this.chkAuth = new CheckEdit();
            this.lblUser = new LabelControl();
            this.txtUser = new TextEdit();
            this.lblPassword = new LabelControl();
            this.txtPassword = new TextEdit();
            this.chkSSL = new CheckEdit();
            this.btnSave = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.lblInfo.Location = new System.Drawing.Point(12, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblServer.Location = new System.Drawing.Point(12, 44);
            this.lblServer.Text = "SMTP server";
            this.txtServer.Location = new System.Drawing.Point(110, 41);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(220, 20);
            this.txtServer.TabIndex = 0;
            this.lblPort.Location = new System.Drawing.Point(12, 70);
            this.lblPort.Text = "Port";
            this.spnPort.Location = new System.Drawing.Point(110, 67);
            this.spnPort.Name = "spnPort";
            this.spnPort.Properties.MaxValue = 65535;
            this.spnPort.Properties.MinValue = 1;
            this.spnPort.Size = new System.Drawing.Size(80, 20);
            this.spnPort.TabIndex = 1;
            this.chkSSL.Location = new System.Drawing.Point(200, 67);
            this.chkSSL.Name = "chkSSL";
            this.chkSSL.Properties.Caption = "Use SSL";
            this.chkSSL.Size = new System.Drawing.Size(130, 19);
            this.chkSSL.TabIndex = 2;
            this.chkAuth.Location = new System.Drawing.Point(108, 93);
            this.chkAuth.Name = "chkAuth";
            this.chkAuth.Properties.Caption = "Server requires a login";
            this.chkAuth.Size = new System.Drawing.Size(220, 19);
            this.chkAuth.TabIndex = 3;
            this.chkAuth.CheckedChanged += new EventHandler(this.chkAuth_CheckedChanged);
            this.lblUser.Location = new System.Drawing.Point(12, 122);
            this.lblUser.Text = "User";
            this.txtUser.Location = new System.Drawing.Point(110, 119);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(220, 20);
            this.txtUser.TabIndex = 4;
            this.lblPassword.Location = new System.Drawing.Point(12, 148);
            this.lblPassword.Text = "Password";
            this.txtPassword.Location = new System.Drawing.Point(110, 145);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(220, 20);
            this.txtPassword.TabIndex = 5;
            this.btnSave.Location = new System.Drawing.Point(164, 180);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new System.Drawing.Point(250, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(345, 216);
            this.Controls.AddRange(new Control[] { this.lblInfo, this.lblServer, this.txtServer, this.lblPort, this.spnPort, this.chkSSL, this.chkAuth,
                this.lblUser, this.txtUser, this.lblPassword, this.txtPassword, this.btnSave, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmConfigSMTPC";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Mail Server";
            this.Load += new EventHandler(this.frmConfigSMTPC_Load);
            this.ResumeLayout(false);
        }
    }
}
