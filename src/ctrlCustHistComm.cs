/*
 * LoadHist keeps the trimmed customer number in a field and binds the grid to
 * History.GetCustCommHistList. The double-click handler reuses that stored number when it opens
 * frmSendSMSC in history mode on the focused message's ID, so LoadHist has to run first for the
 * form to get the right customer.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MiraLin.Classes;

namespace MiraLin
{
    /// <summary>
    /// The SMS and mail sent to a customer (support requests in the profile window, communications in the customer's
    /// history). LoadHist lists them newest first; a double-click opens an SMS as it was sent.
    /// </summary>
    public class ctrlCustHistComm : XtraUserControl
    {
        private GridControl gdHistory;
        private GridView gvHistory;
        private string CustNumber;

        public ctrlCustHistComm()
        {
            InitializeComponent();
        }

        public void LoadHist(string CustNumber)
        {
            // A null number becomes an empty string, so the field is never null.
            this.CustNumber = (CustNumber ?? "").Trim();
            gdHistory.DataSource = History.GetCustCommHistList(this.CustNumber);
        }

        private void gvHistory_DoubleClick(object sender, EventArgs e)
        {
            CustomerCommunicationHist comm = gvHistory.GetFocusedRow() as CustomerCommunicationHist;
            // When no row is focused, or the focused row is not a CustomerCommunicationHist,
            // nothing opens.
            if (comm == null)
            {
                return;
            }
            frmSendSMSC sms = new frmSendSMSC();
            sms.IsFromHist = true;
            sms.IsCustomer = true;
            sms.iMessageID = comm.ID;
            sms.CustNumber = CustNumber;
            sms.ShowDialog();
        }

        private void InitializeComponent()
        {
            this.gdHistory = new GridControl();
            this.gvHistory = new GridView();
            this.gdHistory.Dock = DockStyle.Fill;
            this.gdHistory.MainView = this.gvHistory;
            this.gdHistory.Name = "gdHistory";
            this.gdHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvHistory });
            this.gvHistory.GridControl = this.gdHistory;
            this.gvHistory.Name = "gvHistory";
            this.gvHistory.OptionsBehavior.Editable = false;
            this.gvHistory.DoubleClick += new EventHandler(this.gvHistory_DoubleClick);
            this.Controls.Add(this.gdHistory);
            this.Name = "ctrlCustHistComm";
            this.Size = new System.Drawing.Size(600, 400);
        }
    }
}
