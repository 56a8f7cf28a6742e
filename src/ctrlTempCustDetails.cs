/*
 * Shows a read-only grid of temporary customers bound to bsTempList, under a header that names the
 * company and holds a New Quote button. Nothing here fills bsTempList, so the rows come from
 * whatever is assigned to its data source. The button opens a quote form for the grid's current
 * row and passes CompName along with it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;

namespace MiraLin
{
    /// <summary>
    /// The temporary customers of one company list (CompName), bound by frmTempCust through bsTempList, with a quote
    /// for the chosen temporary customer.
    /// </summary>
    public class ctrlTempCustDetails : XtraUserControl
    {
        public string CompName
        {
            get { return _CompName; }
            // The label stays blank until CompName is first set, because InitializeComponent gives
            // it no text.
            set
            {
                _CompName = value;
                lblCompany.Text = "Company: " + value;
            }
        }

        public BindingSource bsTempList;
        private string _CompName;
        private PanelControl pnlTop;
        private LabelControl lblCompany;
        private SimpleButton btnNewQuote;
        private GridControl gdTempList;
        private GridView gvTempList;

        public ctrlTempCustDetails()
        {
            InitializeComponent();
        }

        private void btnNewQuote_Click(object sender, EventArgs e)
        {
            // The grid and this code share bsTempList, so Current is the row focused in the grid.
            // An empty list gives null, which shows the warning below.
            TemporaryCustomer tc = bsTempList.Current as TemporaryCustomer;
            if (tc == null)
            {
                XtraMessageBox.Show("Choose a temporary customer first.", "New Quote", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The quote form is shown modeless, so this control neither waits for it nor reloads
            // the list afterwards.
            frmQuoteN frm = new frmQuoteN();
            frm.QT = frmQuoteN.QuoteType.TempCustQuote;
            frm.IsFromTemp = true;
            frm.TempID = tc.ID;
            frm.CustName = tc.CustName;
            frm.CustSurname = tc.CustSurname;
            frm.CustIDNo = tc.CustIDNo;
            frm.CompName = CompName;
            frm.Show();
        }

        private void InitializeComponent()
        {
            this.bsTempList = new BindingSource();
            this.pnlTop = new PanelControl();
            this.lblCompany = new LabelControl();
            this.btnNewQuote = new SimpleButton();
            this.gdTempList = new GridControl();
            this.gvTempList = new GridView();

            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Height = 34;
            this.pnlTop.Controls.Add(this.lblCompany);
            this.pnlTop.Controls.Add(this.btnNewQuote);
            this.lblCompany.Location = new System.Drawing.Point(8, 10);
            this.lblCompany.Name = "lblCompany";
            this.btnNewQuote.Location = new System.Drawing.Point(300, 4);
            this.btnNewQuote.Size = new System.Drawing.Size(100, 26);
            this.btnNewQuote.Name = "btnNewQuote";
            this.btnNewQuote.Text = "New Quote";
            this.btnNewQuote.Click += new EventHandler(this.btnNewQuote_Click);

            this.gdTempList.DataSource = this.bsTempList;
            this.gdTempList.Dock = DockStyle.Fill;
            this.gdTempList.MainView = this.gvTempList;
            this.gdTempList.Name = "gdTempList";
            this.gdTempList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvTempList });
            this.gvTempList.GridControl = this.gdTempList;
            this.gvTempList.OptionsBehavior.Editable = false;

            this.Controls.Add(this.gdTempList);
            this.Controls.Add(this.pnlTop);
            this.Name = "ctrlTempCustDetails";
            this.Size = new System.Drawing.Size(600, 400);
        }
    }
}
