/*
 * The sign-in window that Main shows before the main window. SignIn checks the user name and
 * password against the users kept by User Accounts (frmUserAccountsN) and, when they match, fills
 * the session (melvinix.PubClass): the user, the rights of the user's groups, the default
 * warehouse, the till and cash drawer of this workstation (appSettings), its printers (the
 * DefaultPrinter row of the processor ID and till, as frmUserPrinters keeps it), the tax types and
 * the financial periods. A wrong password or an unknown or inactive user is refused with a message.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MelvinixDataLib;
using melvinix;

namespace MiraLin
{
    public class frmLogin : Form
    {
        private Label lblUserName;
        private Label lblPassword;
        private TextBox txtUserName;
        private TextBox txtPassword;
        private Button btnOK;
        private Button btnCancel;

        public frmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks the password of the named user and, when it is right, fills PubClass for the
        /// session. Returns false with the reason in message when the user is refused.
        /// </summary>
        public static bool SignIn(string userName, string password, out string message)
        {
            MelvinixDataLib.User user = melvinix.Classes.Users.FindActiveUser(userName);
            if (user == null)
            {
                message = "Unknown user name, or the user is not active.";
                return false;
            }
            if ((user.Password ?? "") != (password ?? ""))
            {
                message = "Wrong password.";
                return false;
            }
            if (string.IsNullOrWhiteSpace(user.DefaultWarehouse))
            {
                message = "No default warehouse is set for " + user.Username.Trim() + ". Set one in User Accounts.";
                return false;
            }

            PubClass.PUserName = user.Username.Trim();
            PubClass.PUserID = user.UserID;
            PubClass.PSuperUserName = "";
            melvinix.Classes.Users.GetUserRights(user.UserID);
            PubClass.PMyDefaultWH = user.DefaultWarehouse.Trim();
            PubClass.iWareHouse = PubClass.PMyDefaultWH;

            PubClass.TillName = ConfigurationManager.AppSettings["Till"] ?? "";
            PubClass.CashDrawer = ConfigurationManager.AppSettings["CashDrawer"] ?? "";
            PubClass.SignaturePadEnabled = Setting("SignaturePadEnabled");
            PubClass.EnableCreditBalanceCheck = Setting("EnableCreditBalanceCheck");
            PubClass.ProcessorID = WorkstationID();

            // The same key as frmUserPrinters: processor ID and till, and the user.
            UserInfo.UserPrinters printers = UserInfo.GetUserPrinters(PubClass.PUserName, PubClass.ProcessorID + PubClass.TillName);
            PubClass.PMyDefaultPrinter = printers == null ? "" : printers.DefaultPrinter ?? "";
            PubClass.PReceiptPrinter = printers == null ? "" : printers.ReceiptPrinter ?? "";
            PubClass.PLabelPrinter = printers == null ? "" : printers.LabelPrinter ?? "";

            using (MelvinixDataContext DB = new MelvinixDataContext())
            {
                PubClass.MyTaxTypes = DB.TaxTypes.ToList();

                Parameter para = DB.Parameters.FirstOrDefault();
                SetPeriods(para, DateTime.Today);
            }

            message = "";
            return true;
        }

        /// <summary>
        /// PFirstPeriod is the start of period 1 of this financial year; PThisPeriod the number of
        /// the period that today falls in, counted in whole months from that start (1 to 12).
        /// </summary>
        private static void SetPeriods(Parameter para, DateTime today)
        {
            if (para == null || para.PerStartThis01 == null)
            {
                PubClass.PFirstPeriod = "";
                PubClass.PThisPeriod = "";
                return;
            }
            DateTime first = para.PerStartThis01.Value.Date;
            int months = (today.Year - first.Year) * 12 + today.Month - first.Month;
            PubClass.PFirstPeriod = first.ToShortDateString();
            PubClass.PThisPeriod = Math.Min(12, Math.Max(1, months + 1)).ToString();
        }

        /// <summary>
        /// PCIdent's processor ID; where WMI cannot answer, the machine name keys this
        /// workstation instead.
        /// </summary>
        private static string WorkstationID()
        {
            try
            {
                string id = MiraLin.Classes.PCIdent.GetProcessorID();
                if (!string.IsNullOrEmpty(id))
                    return id;
            }
            catch (Exception)
            {
            }
            return Environment.MachineName;
        }

        private static bool Setting(string key)
        {
            return bool.TryParse(ConfigurationManager.AppSettings[key], out bool value) && value;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string message;
            bool signedIn;
            Cursor = Cursors.WaitCursor;
            try
            {
                signedIn = SignIn(txtUserName.Text, txtPassword.Text, out message);
            }
            catch (Exception ex)
            {
                signedIn = false;
                message = "The sign-in could not be checked:\n" + ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            if (!signedIn)
            {
                MessageBox.Show(this, message, "Sign In", MessageBoxButtons.OK, MessageBoxIcon.Warning);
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

        private void InitializeComponent()
        {
            this.lblUserName = new Label();
            this.lblPassword = new Label();
            this.txtUserName = new TextBox();
            this.txtPassword = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new Point(16, 22);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Text = "User name";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new Point(100, 19);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(180, 20);
            this.txtUserName.TabIndex = 0;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(16, 54);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(100, 51);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(180, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(124, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Sign In";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(205, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmLogin
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 130);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MiraLin - Sign In";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
