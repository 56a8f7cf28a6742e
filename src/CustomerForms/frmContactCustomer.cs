/*
 * Shows one customer passed in through custinfo and lets the user act on it. Load fills the
 * labels, the purchase grid and the button states from custinfo. Each button hands the customer
 * number, and for e-mail the address too, to another form. custinfo must be set before the form
 * loads, or the form closes at once.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MiraLin.Classes;

namespace MiraLin.CustomerForms
{
    /// <summary>
    /// Contact one of "my customers" (custinfo, the row picked in frmMyCustomers): shows the customer's contact details,
    /// last activity and purchases, and sends an SMS or an e-mail or opens the customer's profile.
    /// </summary>
    public class frmContactCustomer : XtraForm
    {
        /// <summary>
        /// The caller sets this before showing the form. The handlers read it without a null check
        /// because Load closes the form when it is null.
        /// </summary>
        public LookupLists.CustomerListFull custinfo;

        private PanelControl pnlTop;
        private LabelControl lblName;
        private LabelControl lblContact;
        private LabelControl lblActivity;
        private SimpleButton btnSMS;
        private SimpleButton btnMail;
        private SimpleButton btnProfile;
        private SimpleButton btnClose;
        private GridControl gdPurchases;
        private GridView gvPurchases;

        public frmContactCustomer()
        {
            InitializeComponent();
        }

        private void frmContactCustomer_Load(object sender, EventArgs e)
        {
            if (custinfo == null)
            {
                Close();
                return;
            }
            Text = "Contact " + custinfo.CustomerNumber;
            lblName.Text = custinfo.CustomerNumber + "  " + custinfo.CustomerName + ", " + custinfo.CustomerFirstName;
            lblContact.Text = "Cell: " + custinfo.TelCellNumber + "    E-mail: " + custinfo.EmailAddress;
            // N2 shows 1234.5 as 1,234.50 in an English culture, and DateText turns
            // DateTime.MinValue into a dash instead of 0001-01-01.
            lblActivity.Text = "Invoiced: " + custinfo.TotalInvoice.ToString("N2") + "    Last activity: " + DateText(custinfo.LastActDate)
                + "    Last contact: " + DateText(custinfo.LastContactDate);
            // Each send button is enabled only when its target is present, so the click handlers
            // need not check for a blank number or address.
            btnSMS.Enabled = !string.IsNullOrWhiteSpace(custinfo.TelCellNumber);
            btnMail.Enabled = !string.IsNullOrWhiteSpace(custinfo.EmailAddress);
            gdPurchases.DataSource = custinfo.CustPurchases;
        }

        private static string DateText(DateTime d)
        {
            return d == DateTime.MinValue ? "-" : d.ToShortDateString();
        }

        private void btnSMS_Click(object sender, EventArgs e)
        {
            frmSendSMSC sms = new frmSendSMSC();
            sms.IsCustomer = true;
            sms.CustNumber = custinfo.CustomerNumber;
            // The SMS form is modal, while the mail form below is shown modeless, so this form
            // stays usable while the mail is written.
            sms.ShowDialog();
        }

        private void btnMail_Click(object sender, EventArgs e)
        {
            frmSendMailOnly mail = new frmSendMailOnly();
            mail.MTypeNumber = custinfo.CustomerNumber.Trim();
            mail.IsNew = true;
            mail.iCommID = 0;
            mail.MType = eNums.MailType.Customer;
            mail.SendTo = custinfo.EmailAddress;
            // The subject is C/ plus the trimmed customer number, e.g. ' 1042 ' gives C/1042.
            mail.iSubject = "C/" + custinfo.CustomerNumber.Trim();
            mail.Show();
        }

        private void btnProfile_Click(object sender, EventArgs e)
        {
            clsFormView.ViewCustomer(custinfo.CustomerNumber);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The grid is added before the top panel, so docking places the panel first and the grid
        /// fills the space below it. The buttons step 96 pixels, at x = 8, 104, 200 and 296.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTop = new PanelControl();
            this.lblName = new LabelControl();
            this.lblContact = new LabelControl();
            this.lblActivity = new LabelControl();
            this.btnSMS = new SimpleButton();
            this.btnMail = new SimpleButton();
            this.btnProfile = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.gdPurchases = new GridControl();
            this.gvPurchases = new GridView();

            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Height = 100;
            this.pnlTop.Controls.AddRange(new Control[] { this.lblName, this.lblContact, this.lblActivity, this.btnSMS, this.btnMail, this.btnProfile, this.btnClose });
            this.lblName.Location = new System.Drawing.Point(8, 8);
            this.lblName.Name = "lblName";
            this.lblContact.Location = new System.Drawing.Point(8, 28);
            this.lblContact.Name = "lblContact";
            this.lblActivity.Location = new System.Drawing.Point(8, 48);
            this.lblActivity.Name = "lblActivity";
            int x = 8;
            foreach (SimpleButton b in new[] { this.btnSMS, this.btnMail, this.btnProfile, this.btnClose })
            {
                b.Location = new System.Drawing.Point(x, 68);
                b.Size = new System.Drawing.Size(90, 26);
                x += 96;
            }
            this.btnSMS.Name = "btnSMS";
            this.btnSMS.Text = "Send SMS";
            this.btnSMS.Click += new EventHandler(this.btnSMS_Click);
            this.btnMail.Name = "btnMail";
            this.btnMail.Text = "Send e-mail";
            this.btnMail.Click += new EventHandler(this.btnMail_Click);
            this.btnProfile.Name = "btnProfile";
            this.btnProfile.Text = "Profile";
            this.btnProfile.Click += new EventHandler(this.btnProfile_Click);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            this.gdPurchases.Dock = DockStyle.Fill;
            this.gdPurchases.MainView = this.gvPurchases;
            this.gdPurchases.Name = "gdPurchases";
            this.gdPurchases.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvPurchases });
            this.gvPurchases.GridControl = this.gdPurchases;
            this.gvPurchases.OptionsBehavior.Editable = false;

            this.Controls.Add(this.gdPurchases);
            this.Controls.Add(this.pnlTop);
            this.ClientSize = new System.Drawing.Size(620, 380);
            this.Name = "frmContactCustomer";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Contact Customer";
            this.Load += new EventHandler(this.frmContactCustomer_Load);
        }
    }
}
