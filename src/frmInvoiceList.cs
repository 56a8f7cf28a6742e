/*
 * Lists invoice headers in a grid, filtered by payment type, open or closed state, cancellation,
 * salesperson and optionally a date range. The header controls' change handlers only copy their
 * choices into form fields, and nothing is queried until Filter is clicked, when btnFilter_Click
 * reads those fields and binds a query on the data context to bsInvoiceHeader. Grid clicks and
 * focus changes record the current row handle, which the invoice-number and customer-number cell
 * buttons use to read that row and open a detail view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using melvinix;
using MelvinixDataLib;
using System.Data.SqlTypes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace MiraLin
{
    public partial class frmInvoiceList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Date range picker placed into pnlDTP at load; btnFilter_Click reads its DateFrom and
        /// DateTo only when By Date is ticked.
        /// </summary>
        ctrDTPicker DTPCTL = new ctrDTPicker();
        List<Users.UserList> UserLst = new List<Users.UserList>();
        /// <summary>
        /// One data context is kept for the form's life, and every Filter click queries
        /// InvoiceHeaders through it.
        /// </summary>
        MelvinixDataContext db = new MelvinixDataContext();
        String Username = PubClass.PUserName;

        int ClosedIndex;
        /// <summary>
        /// Both radio group handlers write their selected index here before switching on it, so it
        /// holds whichever group changed last.
        /// </summary>
        int TransTypeIndex;
        Boolean TransClosed = false;
        Boolean Cancelled = false;
        /// <summary>
        /// Stays null until the Cash/Account group reports index 0 or 1, and any other index keeps
        /// the previous value; the query compares PaymentType to it as it stands.
        /// </summary>
        String TransType;
        String SalesPerson;
        Boolean AllSalesP;
        Boolean ByDate;

        /// <summary>
        /// Row handle kept up to date by both focus changes and cell clicks, so the cell buttons
        /// read the row the user last touched.
        /// </summary>
        int SelectedRow;

        public frmInvoiceList()
        {
            InitializeComponent();
        }

        private void frmInvoiceList_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            for (int I = 0; I < pnlDTP.Controls.Count; I++)
            { pnlDTP.Controls.RemoveAt(I); }

            DTPCTL.Dock = DockStyle.Fill;
            pnlDTP.Controls.Add(DTPCTL);

            // The list becomes bsUsers' source, which feeds lueSalesperson with Username as both
            // display and value.
            UserLst = Users.GetUserList(true, false);
            bsUsers.DataSource = UserLst;

            // Selecting the first user puts a Username into EditValue, so a Filter click with All
            // unticked matches on that name.
            lueSalesperson.ItemIndex = 0;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Dispose();
            Close();
        }

        private void rGroupTransType_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup Item = sender as RadioGroup;
            TransTypeIndex = Item.SelectedIndex;

            // Index 0 gives "Cash" and 1 gives "Account", the strings compared with PaymentType in
            // the filter.
            switch (TransTypeIndex)
            {
                case 0:
                    TransType = "Cash";
                    break;
                case 1:
                    TransType = "Account";
                    break;
            }
        }

        private void rGroupTransClosed_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup Item = sender as RadioGroup;
            TransTypeIndex = Item.SelectedIndex;

            switch (TransTypeIndex)
            {
                // Choosing Open shows the Cancelled box and choosing Closed hides and clears it,
                // so a hidden tick does not filter the query.
                case 0:
                    chkCancelled.Visible = true;
                    TransClosed = false;

                    break;
                case 1:
                    TransClosed = true;
                    chkCancelled.Checked = false;
                    chkCancelled.Visible = false;

                    break;
            }
        }

        private void chkCancelled_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCancelled.Checked == true)
                Cancelled = true;
            else
                Cancelled = false;
        }

        private void chkByDate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkByDate.Checked == true)
                ByDate = true;
            else
                ByDate = false;
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            // Chooses one of four queries from ByDate and AllSalesP; every query also requires
            // TransactionClosed, PaymentType and Cancelled to equal the current fields. Example:
            // By Date ticked, All unticked, Cash, Open, Cancelled unticked gives invoices dated
            // from DateFrom to DateTo inclusive, for the selected salesman, that are open, cash
            // and not cancelled.
            if (ByDate == true)
            {
                DateTime DateFrom = DTPCTL.DateFrom;
                DateTime DateTo = DTPCTL.DateTo;

                SalesPerson = Convert.ToString(lueSalesperson.EditValue);

                // The lambdas read the form's fields through this, not copies, so their values are
                // taken when the query is enumerated; DateFrom and DateTo are locals captured at
                // click time.
                if (AllSalesP == false)
                    bsInvoiceHeader.DataSource = db.InvoiceHeaders.Where(T => T.InvoiceDate >= DateFrom 
                                                                        && T.InvoiceDate <= DateTo 
                                                                        && T.Salesman == SalesPerson 
                                                                        && T.TransactionClosed == TransClosed
                                                                        && T.PaymentType == TransType
                                                                        && T.Cancelled == Cancelled);
                else
                    bsInvoiceHeader.DataSource = db.InvoiceHeaders.Where(T => T.InvoiceDate >= DateFrom 
                                                                        && T.InvoiceDate <= DateTo 
                                                                        && T.TransactionClosed == TransClosed
                                                                        && T.PaymentType == TransType
                                                                        && T.Cancelled == Cancelled);
            }
            else
            {
                SalesPerson = Convert.ToString(lueSalesperson.EditValue);

                if (AllSalesP == false)
                    bsInvoiceHeader.DataSource = db.InvoiceHeaders.Where(T => T.Salesman == SalesPerson
                                                                        && T.TransactionClosed == TransClosed
                                                                        && T.PaymentType == TransType
                                                                        && T.Cancelled == Cancelled);
                else
                    bsInvoiceHeader.DataSource = db.InvoiceHeaders.Where(T => T.TransactionClosed == TransClosed
                                                                        && T.PaymentType == TransType
                                                                        && T.Cancelled == Cancelled);
            }
        }

        private void chkAllUsers_CheckedChanged(object sender, EventArgs e)
        {
            if(chkAllUsers.Checked == true)
                AllSalesP = true;
            else
                AllSalesP = false;
        }

        private void gVInvoices_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void rbtnInvoice_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Reads InvoiceNumber from the recorded row and passes it as text to
            // clsFormView.ViewInvoice.
            var InvoiceNumber = gVInvoices.GetRowCellValue(SelectedRow, "InvoiceNumber");

            clsFormView.ViewInvoice(InvoiceNumber.ToString());
        }

        private void gVInvoices_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            // Set on cell click as well as on focus change, so pressing a cell button in the row
            // that already has focus still uses that row.
            SelectedRow = e.RowHandle;
        }

        private void rbtnCustNo_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var CustNo = gVInvoices.GetRowCellValue(SelectedRow, "CustomerNumber").ToString();

            // Opens the profile modally as a customer view for the customer number read from the
            // recorded row.
            frmViewProfile View = new frmViewProfile();
            View.IsCustomer = true;
            View.CustNumber = CustNo;

            View.ShowDialog();
        }
    }
}
