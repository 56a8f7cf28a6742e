/*
 * Lists a customer's FAGuardians rows, newest first, in a read-only grid and offers a button that
 * mails the Firearms Guardian offer. LoadTransactions must run first. It stores the trimmed
 * customer number that the button uses. After mailing, the button reloads the grid so that any new
 * record appears.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;
using MiraLin.Classes;

namespace MiraLin.UserControls
{
    /// <summary>
    /// The Firearms Guardian tab of the customer profile: the customer's Firearms Guardian records (option chosen,
    /// policy accepted, mail sent, salesman), newest first, and a button that mails the offer to the customer
    /// (clsFirearmsGuardian, which records what was sent).
    /// </summary>
    public class ctrlFirearmsGuardian : XtraUserControl
    {
        private GridControl gdGuardian;
        private GridView gvGuardian;
        private PanelControl pnlButtons;
        private SimpleButton btnSendMail;
        private string CustNumber;

        public ctrlFirearmsGuardian()
        {
            InitializeComponent();
        }

        public void LoadTransactions(string CustNumber)
        {
            // A null number becomes empty, which disables the mail button's action.
            this.CustNumber = (CustNumber ?? "").Trim();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // ToList runs the query before the data context is disposed.
                gdGuardian.DataSource = db.FAGuardians.Where(x => x.CustomerNumber == this.CustNumber).OrderByDescending(x => x.CreateDate).ToList();
            }
        }

        private void btnSendMail_Click(object sender, EventArgs e)
        {
            // Before LoadTransactions, or for a blank number, a click does nothing.
            if (string.IsNullOrEmpty(CustNumber))
            {
                return;
            }
            clsFirearmsGuardian.EMailFirearmsGuardian(CustNumber);
            LoadTransactions(CustNumber);
        }

        private void InitializeComponent()
        {
            this.gdGuardian = new GridControl();
            this.gvGuardian = new GridView();
            this.pnlButtons = new PanelControl();
            this.btnSendMail = new SimpleButton();
            this.pnlButtons.Dock = DockStyle.Top;
            this.pnlButtons.Height = 34;
            this.pnlButtons.Controls.Add(this.btnSendMail);
            this.btnSendMail.Location = new System.Drawing.Point(4, 4);
            this.btnSendMail.Size = new System.Drawing.Size(150, 26);
            this.btnSendMail.Name = "btnSendMail";
            this.btnSendMail.Text = "Mail Firearms Guardian";
            this.btnSendMail.Click += new EventHandler(this.btnSendMail_Click);
            this.gdGuardian.Dock = DockStyle.Fill;
            this.gdGuardian.MainView = this.gvGuardian;
            this.gdGuardian.Name = "gdGuardian";
            this.gdGuardian.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvGuardian });
            this.gvGuardian.GridControl = this.gdGuardian;
            this.gvGuardian.Name = "gvGuardian";
            this.gvGuardian.OptionsBehavior.Editable = false;
            this.Controls.Add(this.gdGuardian);
            this.Controls.Add(this.pnlButtons);
            this.Name = "ctrlFirearmsGuardian";
            this.Size = new System.Drawing.Size(600, 400);
        }
    }
}
