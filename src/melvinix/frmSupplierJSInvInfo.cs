/*
 * A supplier invoice on the supplier statement (an "Invoice" line, whose reference is the GRV):
 * its entry on the creditors' book (invoice number and date, amounts, what is paid and owing, due
 * date) and the disbursements that paid it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using MelvinixDataLib;

namespace melvinix
{
    public class frmSupplierJSInvInfo : XtraForm
    {
        /// <summary>
        /// Load reads this number before anything is shown, so the caller must set it after
        /// construction; it is matched against either the GRV number or the supplier invoice number
        /// of the payables entry.
        /// </summary>
        public string InvNo = "";
        public string SuppNumber = "";

        private GridControl gcInvoice;
        private GridControl gcPayments;

        public frmSupplierJSInvInfo()
        {
            InitializeComponent();
        }

        private void frmSupplierJSInvInfo_Load(object sender, EventArgs e)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Several payables rows can match, for example when the same number is a GRV on
                // one entry and a supplier invoice on another, so both grids can list more than
                // one invoice.
                var invoices = db.AccountsPayables.Where(x => x.SupplierNumber == SuppNumber && (x.GRVNumber == InvNo || x.SupInvNo == InvNo)).ToList();
                // A null AmountPaid or Balance is shown as 0 rather than as a blank cell.
                gcInvoice.DataSource = invoices.Select(x => new
                {
                    x.GRVNumber, x.PONumber, x.SupInvNo, x.SupInvDate, x.SupInvExl, x.SupInvVAT, x.SupInvTotal,
                    AmountPaid = x.AmountPaid ?? 0, Balance = x.Balance ?? 0, x.PaidInFull, x.InvDueDate, x.PaymentRef
                }).ToList();
                // The supplier invoice numbers of every matched row select the disbursement lines
                // that paid them, so payments are found by invoice number and not by GRV.
                var numbers = invoices.Select(x => x.SupInvNo).ToList();
                gcPayments.DataSource = db.CashDisbPays.Where(x => numbers.Contains(x.SupInvNo)).OrderBy(x => x.ID).ToList()
                    .Select(x => new { Disbursement = x.DisbursementNo, SupplierInvoice = x.SupInvNo, Amount = x.RemitAmount ?? 0 }).ToList();
            }
            this.Text = "Supplier Invoice " + InvNo + " (" + SuppNumber + ")";
        }

        /// <summary>
        /// gcPayments is added before gcInvoice, so gcInvoice docks first and takes the top 120
        /// pixels, and the Fill grid gets what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.gcInvoice = new GridControl();
            this.gcInvoice.Dock = DockStyle.Top;
            this.gcInvoice.Height = 120;
            this.gcPayments = new GridControl();
            this.gcPayments.Dock = DockStyle.Fill;
            this.Controls.Add(this.gcPayments);
            this.Controls.Add(this.gcInvoice);
            this.ClientSize = new Size(800, 340);
            this.Name = "frmSupplierJSInvInfo";
            this.Load += new EventHandler(this.frmSupplierJSInvInfo_Load);
        }
    }
}
