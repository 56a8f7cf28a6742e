namespace MiraLin
{
    partial class frmMailAccounts
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlList = new DevExpress.XtraEditors.PanelControl();
            this.lstAccounts = new DevExpress.XtraEditors.ListBoxControl();
            this.pnlListButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.cboEmail = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblType = new DevExpress.XtraEditors.LabelControl();
            this.cboType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnSignIn = new DevExpress.XtraEditors.SimpleButton();
            this.lblClientId = new DevExpress.XtraEditors.LabelControl();
            this.txtClientId = new DevExpress.XtraEditors.TextEdit();
            this.lblTenant = new DevExpress.XtraEditors.LabelControl();
            this.txtTenant = new DevExpress.XtraEditors.TextEdit();
            this.lblServer = new DevExpress.XtraEditors.LabelControl();
            this.txtServer = new DevExpress.XtraEditors.TextEdit();
            this.lblPort = new DevExpress.XtraEditors.LabelControl();
            this.spnPort = new DevExpress.XtraEditors.SpinEdit();
            this.chkSsl = new DevExpress.XtraEditors.CheckEdit();
            this.lblLogin = new DevExpress.XtraEditors.LabelControl();
            this.txtLogin = new DevExpress.XtraEditors.TextEdit();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblFetchFrom = new DevExpress.XtraEditors.LabelControl();
            this.dteFetchFrom = new DevExpress.XtraEditors.DateEdit();
            this.chkEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.lblLastFetch = new DevExpress.XtraEditors.LabelControl();
            this.lblHint = new DevExpress.XtraEditors.LabelControl();
            this.btnGmail = new DevExpress.XtraEditors.SimpleButton();
            this.btnTest = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlList)).BeginInit();
            this.pnlList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlListButtons)).BeginInit();
            this.pnlListButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenant.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSsl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFetchFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFetchFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlList
            // 
            this.pnlList.Controls.Add(this.lstAccounts);
            this.pnlList.Controls.Add(this.pnlListButtons);
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlList.Location = new System.Drawing.Point(0, 0);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(200, 425);
            this.pnlList.TabIndex = 0;
            // 
            // lstAccounts
            // 
            this.lstAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstAccounts.Location = new System.Drawing.Point(2, 2);
            this.lstAccounts.Name = "lstAccounts";
            this.lstAccounts.Size = new System.Drawing.Size(196, 389);
            this.lstAccounts.TabIndex = 0;
            this.lstAccounts.SelectedIndexChanged += new System.EventHandler(this.lstAccounts_SelectedIndexChanged);
            // 
            // pnlListButtons
            // 
            this.pnlListButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlListButtons.Controls.Add(this.btnDelete);
            this.pnlListButtons.Controls.Add(this.btnNew);
            this.pnlListButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlListButtons.Location = new System.Drawing.Point(2, 391);
            this.pnlListButtons.Name = "pnlListButtons";
            this.pnlListButtons.Size = new System.Drawing.Size(196, 32);
            this.pnlListButtons.TabIndex = 1;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(100, 5);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 23);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "Remove";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(5, 5);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(90, 23);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "Add mailbox";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(216, 17);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(68, 13);
            this.lblEmail.TabIndex = 1;
            this.lblEmail.Text = "E-mail address";
            // 
            // cboEmail
            // 
            this.cboEmail.Location = new System.Drawing.Point(330, 14);
            this.cboEmail.Name = "cboEmail";
            this.cboEmail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboEmail.Size = new System.Drawing.Size(260, 20);
            this.cboEmail.TabIndex = 2;
            this.cboEmail.EditValueChanged += new System.EventHandler(this.cboEmail_EditValueChanged);
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(216, 43);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(100, 13);
            this.lblType.TabIndex = 3;
            this.lblType.Text = "Mailbox type";
            // 
            // cboType
            // 
            this.cboType.Location = new System.Drawing.Point(330, 40);
            this.cboType.Name = "cboType";
            this.cboType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboType.Properties.Items.AddRange(new object[] {
            "POP3",
            "IMAP",
            "Outlook 365"});
            this.cboType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboType.Size = new System.Drawing.Size(120, 20);
            this.cboType.TabIndex = 4;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // btnSignIn
            // 
            this.btnSignIn.Location = new System.Drawing.Point(330, 143);
            this.btnSignIn.Name = "btnSignIn";
            this.btnSignIn.Size = new System.Drawing.Size(260, 22);
            this.btnSignIn.TabIndex = 14;
            this.btnSignIn.Text = "Sign in with Microsoft";
            this.btnSignIn.ToolTip = "Opens your browser to sign in; Melvinix never sees your Microsoft password";
            this.btnSignIn.Visible = false;
            this.btnSignIn.Click += new System.EventHandler(this.btnSignIn_Click);
            // 
            // lblClientId
            // 
            this.lblClientId.Location = new System.Drawing.Point(216, 225);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(100, 13);
            this.lblClientId.TabIndex = 18;
            this.lblClientId.Text = "Application (client) ID";
            this.lblClientId.Visible = false;
            // 
            // txtClientId
            // 
            this.txtClientId.Location = new System.Drawing.Point(330, 222);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(260, 20);
            this.txtClientId.TabIndex = 19;
            this.txtClientId.ToolTip = "The ID of the Melvinix app registration in Microsoft Entra; one for the whole company" +
    "";
            this.txtClientId.Visible = false;
            // 
            // lblTenant
            // 
            this.lblTenant.Location = new System.Drawing.Point(216, 251);
            this.lblTenant.Name = "lblTenant";
            this.lblTenant.Size = new System.Drawing.Size(100, 13);
            this.lblTenant.TabIndex = 20;
            this.lblTenant.Text = "Directory (tenant) ID";
            this.lblTenant.Visible = false;
            // 
            // txtTenant
            // 
            this.txtTenant.Location = new System.Drawing.Point(330, 248);
            this.txtTenant.Name = "txtTenant";
            this.txtTenant.Size = new System.Drawing.Size(260, 20);
            this.txtTenant.TabIndex = 21;
            this.txtTenant.ToolTip = "Leave empty when the app registration allows accounts in any organisation";
            this.txtTenant.Visible = false;
            // 
            // lblServer
            // 
            this.lblServer.Location = new System.Drawing.Point(216, 69);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(62, 13);
            this.lblServer.TabIndex = 5;
            this.lblServer.Text = "Mail server";
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(330, 66);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(260, 20);
            this.txtServer.TabIndex = 6;
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(216, 95);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(20, 13);
            this.lblPort.TabIndex = 7;
            this.lblPort.Text = "Port";
            // 
            // spnPort
            // 
            this.spnPort.EditValue = new decimal(new int[] {
            995,
            0,
            0,
            0});
            this.spnPort.Location = new System.Drawing.Point(330, 92);
            this.spnPort.Name = "spnPort";
            this.spnPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnPort.Properties.IsFloatValue = false;
            this.spnPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spnPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spnPort.Size = new System.Drawing.Size(80, 20);
            this.spnPort.TabIndex = 8;
            // 
            // chkSsl
            // 
            this.chkSsl.EditValue = true;
            this.chkSsl.Location = new System.Drawing.Point(428, 92);
            this.chkSsl.Name = "chkSsl";
            this.chkSsl.Properties.Caption = "Use SSL";
            this.chkSsl.Size = new System.Drawing.Size(100, 19);
            this.chkSsl.TabIndex = 9;
            // 
            // lblLogin
            // 
            this.lblLogin.Location = new System.Drawing.Point(216, 121);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new System.Drawing.Size(55, 13);
            this.lblLogin.TabIndex = 10;
            this.lblLogin.Text = "Login name";
            // 
            // txtLogin
            // 
            this.txtLogin.Location = new System.Drawing.Point(330, 118);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(260, 20);
            this.txtLogin.TabIndex = 11;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(216, 147);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(46, 13);
            this.lblPassword.TabIndex = 12;
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(330, 144);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.UseSystemPasswordChar = true;
            this.txtPassword.Size = new System.Drawing.Size(260, 20);
            this.txtPassword.TabIndex = 13;
            // 
            // lblFetchFrom
            // 
            this.lblFetchFrom.Location = new System.Drawing.Point(216, 173);
            this.lblFetchFrom.Name = "lblFetchFrom";
            this.lblFetchFrom.Size = new System.Drawing.Size(98, 13);
            this.lblFetchFrom.TabIndex = 15;
            this.lblFetchFrom.Text = "Read mail sent from";
            // 
            // dteFetchFrom
            // 
            this.dteFetchFrom.EditValue = null;
            this.dteFetchFrom.Location = new System.Drawing.Point(330, 170);
            this.dteFetchFrom.Name = "dteFetchFrom";
            this.dteFetchFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteFetchFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteFetchFrom.Size = new System.Drawing.Size(120, 20);
            this.dteFetchFrom.TabIndex = 16;
            // 
            // chkEnabled
            // 
            this.chkEnabled.EditValue = true;
            this.chkEnabled.Location = new System.Drawing.Point(328, 196);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Properties.Caption = "Read this mailbox every 10 minutes";
            this.chkEnabled.Size = new System.Drawing.Size(262, 19);
            this.chkEnabled.TabIndex = 17;
            // 
            // lblLastFetch
            // 
            this.lblLastFetch.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblLastFetch.Appearance.Options.UseForeColor = true;
            this.lblLastFetch.Appearance.Options.UseTextOptions = true;
            this.lblLastFetch.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblLastFetch.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblLastFetch.Location = new System.Drawing.Point(216, 275);
            this.lblLastFetch.Name = "lblLastFetch";
            this.lblLastFetch.Size = new System.Drawing.Size(374, 32);
            this.lblLastFetch.TabIndex = 22;
            // 
            // lblHint
            // 
            this.lblHint.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblHint.Appearance.Options.UseForeColor = true;
            this.lblHint.Appearance.Options.UseTextOptions = true;
            this.lblHint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblHint.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblHint.Location = new System.Drawing.Point(216, 311);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(374, 68);
            this.lblHint.TabIndex = 23;
            this.lblHint.Text = "Melvinix reads this mailbox and leaves the mail on the server.";
            // 
            // btnGmail
            // 
            this.btnGmail.Location = new System.Drawing.Point(216, 389);
            this.btnGmail.Name = "btnGmail";
            this.btnGmail.Size = new System.Drawing.Size(90, 23);
            this.btnGmail.TabIndex = 24;
            this.btnGmail.Text = "Gmail settings";
            this.btnGmail.ToolTip = "Fill in Gmail\'s server, port and SSL";
            this.btnGmail.Click += new System.EventHandler(this.btnGmail_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(312, 389);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(90, 23);
            this.btnTest.TabIndex = 25;
            this.btnTest.Text = "Test";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(408, 389);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 23);
            this.btnSave.TabIndex = 26;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(504, 389);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(86, 23);
            this.btnClose.TabIndex = 27;
            this.btnClose.Text = "Close";
            // 
            // frmMailAccounts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(606, 425);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnGmail);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.lblLastFetch);
            this.Controls.Add(this.chkEnabled);
            this.Controls.Add(this.dteFetchFrom);
            this.Controls.Add(this.lblFetchFrom);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtLogin);
            this.Controls.Add(this.lblLogin);
            this.Controls.Add(this.chkSsl);
            this.Controls.Add(this.spnPort);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.txtTenant);
            this.Controls.Add(this.lblTenant);
            this.Controls.Add(this.txtClientId);
            this.Controls.Add(this.lblClientId);
            this.Controls.Add(this.btnSignIn);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cboEmail);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.pnlList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMailAccounts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "My mailbox";
            this.Load += new System.EventHandler(this.frmMailAccounts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlList)).EndInit();
            this.pnlList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlListButtons)).EndInit();
            this.pnlListButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenant.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSsl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFetchFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFetchFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlList;
        private DevExpress.XtraEditors.ListBoxControl lstAccounts;
        private DevExpress.XtraEditors.PanelControl pnlListButtons;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.LabelControl lblEmail;
        private DevExpress.XtraEditors.ComboBoxEdit cboEmail;
        private DevExpress.XtraEditors.LabelControl lblType;
        private DevExpress.XtraEditors.ComboBoxEdit cboType;
        private DevExpress.XtraEditors.SimpleButton btnSignIn;
        private DevExpress.XtraEditors.LabelControl lblClientId;
        private DevExpress.XtraEditors.TextEdit txtClientId;
        private DevExpress.XtraEditors.LabelControl lblTenant;
        private DevExpress.XtraEditors.TextEdit txtTenant;
        private DevExpress.XtraEditors.LabelControl lblServer;
        private DevExpress.XtraEditors.TextEdit txtServer;
        private DevExpress.XtraEditors.LabelControl lblPort;
        private DevExpress.XtraEditors.SpinEdit spnPort;
        private DevExpress.XtraEditors.CheckEdit chkSsl;
        private DevExpress.XtraEditors.LabelControl lblLogin;
        private DevExpress.XtraEditors.TextEdit txtLogin;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.LabelControl lblFetchFrom;
        private DevExpress.XtraEditors.DateEdit dteFetchFrom;
        private DevExpress.XtraEditors.CheckEdit chkEnabled;
        private DevExpress.XtraEditors.LabelControl lblLastFetch;
        private DevExpress.XtraEditors.LabelControl lblHint;
        private DevExpress.XtraEditors.SimpleButton btnGmail;
        private DevExpress.XtraEditors.SimpleButton btnTest;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
