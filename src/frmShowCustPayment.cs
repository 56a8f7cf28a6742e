/*
 * Shows one receipt read-only. Load builds a header from the receipt number and the finance or
 * lay-by id, shows a red note when RefundDone is set, and puts the receipt's Payments rows in the
 * top grid. The lower grid gets the finance lines for the receipt when IsPFPayment is set.
 * Otherwise it gets the lay-by lines for the receipt and LayByID when IsLBPayment is set, and it
 * is hidden when neither flag is set.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;

namespace MiraLin
{
    /// <summary>
    /// Shows one customer payment by its receipt number: the tenders of the receipt (Payments) and, for a finance
    /// (IsPFPayment, LoanApplicationID) or lay-by (IsLBPayment, LayByID) payment, the journal lines of that receipt.
    /// RefundDone marks a receipt that a Refund journal has already reversed.
    /// </summary>
    public class frmShowCustPayment : XtraForm
    {
        public string Receiptnumber;
        public bool IsPFPayment;
        public bool IsLBPayment;
        public bool RefundDone;
        public int LoanApplicationID;
        public int LayByID;
        public int JournalID;

        private LabelControl lblReceipt;
        private LabelControl lblRefund;
        private GridControl gdPayment;
        private GridView gvPayment;
        private GridControl gdLines;
        private GridView gvLines;
        private SimpleButton btnClose;
        private PanelControl pnlTop;

        public frmShowCustPayment()
        {
            InitializeComponent();
        }

        private void frmShowCustPayment_Load(object sender, EventArgs e)
        {
            string receipt = (Receiptnumber ?? "").Trim();
            // For example, receipt R100 with IsPFPayment and LoanApplicationID 7 gives "Receipt:
            // R100   Loan application: 7".
            lblReceipt.Text = "Receipt: " + receipt + (IsPFPayment ? "   Loan application: " + LoanApplicationID : "") + (IsLBPayment ? "   Lay-by: " + LayByID : "");
            lblRefund.Text = RefundDone ? "This payment has been refunded." : "";
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                gdPayment.DataSource = db.Payments.Where(x => x.Receipt_Number == receipt).ToList();
                IList lines = null;
                // IsPFPayment is checked first, so when both flags are set the finance lines are
                // shown.
                if (IsPFPayment)
                {
                    // Finance lines are matched on the receipt number alone, while lay-by lines
                    // must also match LayByID.
                    lines = db.PFPayments.Where(x => x.ReceiptNumber == receipt).ToList();
                }
                else if (IsLBPayment)
                {
                    lines = db.LBPayments.Where(x => x.ReceiptNumber == receipt && x.LayByID == LayByID).ToList();
                }
                gdLines.DataSource = lines;
                // With neither flag set, lines stays null and the grid is hidden.
                gdLines.Visible = lines != null;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.pnlTop = new PanelControl();
            this.lblReceipt = new LabelControl();
            this.lblRefund = new LabelControl();
            this.btnClose = new SimpleButton();
            this.gdPayment = new GridControl();
            this.gvPayment = new GridView();
            this.gdLines = new GridControl();
            this.gvLines = new GridView();

            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Height = 40;
            this.pnlTop.Controls.Add(this.lblReceipt);
            this.pnlTop.Controls.Add(this.lblRefund);
            this.pnlTop.Controls.Add(this.btnClose);
            this.lblReceipt.Location = new System.Drawing.Point(8, 12);
            this.lblReceipt.Name = "lblReceipt";
            this.lblRefund.Location = new System.Drawing.Point(360, 12);
            this.lblRefund.Name = "lblRefund";
            this.lblRefund.ForeColor = System.Drawing.Color.Red;
            this.btnClose.Location = new System.Drawing.Point(600, 7);
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            this.gdPayment.Dock = DockStyle.Top;
            this.gdPayment.Height = 120;
            this.gdPayment.MainView = this.gvPayment;
            this.gdPayment.Name = "gdPayment";
            this.gdPayment.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvPayment });
            this.gvPayment.GridControl = this.gdPayment;
            this.gvPayment.OptionsBehavior.Editable = false;
            this.gdLines.Dock = DockStyle.Fill;
            this.gdLines.MainView = this.gvLines;
            this.gdLines.Name = "gdLines";
            this.gdLines.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvLines });
            this.gvLines.GridControl = this.gdLines;
            this.gvLines.OptionsBehavior.Editable = false;

            this.Controls.Add(this.gdLines);
            this.Controls.Add(this.gdPayment);
            this.Controls.Add(this.pnlTop);
            this.ClientSize = new System.Drawing.Size(700, 360);
            this.Name = "frmShowCustPayment";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Customer Payment";
            this.Load += new EventHandler(this.frmShowCustPayment_Load);
        }
    }
}
