/*
 * A cash disbursement (a supplier payment) as the supplier statement opens it from a "Payment" or
 * "Contra Payment" line: the disbursement and the supplier invoices it paid, with the amounts.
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
    public class frmCashDisbPays : XtraForm
    {
        /// <summary>
        /// Set before the form is shown. Load matches it exactly against DisbursementNo in both
        /// CashDisbs and CashDisbPays.
        /// </summary>
        public string DisbNo = "";

        private LabelControl lblHeader;
        private GridControl gcPays;

        public frmCashDisbPays()
        {
            InitializeComponent();
        }

        private void frmCashDisbPays_Load(object sender, EventArgs e)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                CashDisb d = db.CashDisbs.Where(x => x.DisbursementNo == DisbNo).FirstOrDefault();
                var pays = db.CashDisbPays.Where(x => x.DisbursementNo == DisbNo).OrderBy(x => x.ID).ToList();
                // Without a CashDisb row, the header falls back to the line count and the sum of
                // RemitAmount, with null taken as 0. For example, lines of 100 and 250.5 give "2
                // lines, 350.50".
                lblHeader.Text = d == null
                    ? "Disbursement " + DisbNo + ": " + pays.Count + " lines, " + pays.Sum(x => x.RemitAmount ?? 0).ToString("N2")
                    : "Disbursement " + DisbNo + " to supplier " + d.SupplierNumber + (d.DisbDate == null ? "" : " on " + d.DisbDate.Value.ToShortDateString())
                      + ", payment " + d.PaymentNumber + ": " + (d.DisbAmount ?? 0).ToString("N2");
                // The grid gets only the supplier invoice and amount of each line, kept in ID
                // order.
                gcPays.DataSource = pays.Select(x => new { SupplierInvoice = x.SupInvNo, Amount = x.RemitAmount ?? 0 }).ToList();
            }
            this.Text = "Cash Disbursement " + DisbNo;
        }

        /// <summary>
        /// The grid is added before the header, so the Fill grid takes the space left under the
        /// top-docked header.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHeader = new LabelControl();
            this.lblHeader.Dock = DockStyle.Top;
            this.gcPays = new GridControl();
            this.gcPays.Dock = DockStyle.Fill;
            this.Controls.Add(this.gcPays);
            this.Controls.Add(this.lblHeader);
            this.ClientSize = new Size(520, 320);
            this.Name = "frmCashDisbPays";
            this.Load += new EventHandler(this.frmCashDisbPays_Load);
        }
    }
}
