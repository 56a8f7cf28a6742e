/*
 * Sales invoice list: the closed, not cancelled invoices between DateFrom (inclusive) and DateTo
 * (exclusive), optionally of one division (warehouse) and of retail, wholesale or both, with the
 * totals at the foot. Opened from the cash-up screen's division tab.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace FeroxReports
{
    public partial class frmSalesInvoiceList : XtraForm
    {
        /// <summary>
        /// Compared with the invoice warehouse only when IsSalesByDiv is true.
        /// </summary>
        public string Division { get; set; } = string.Empty;
        public bool IsSalesByDiv { get; set; }
        public bool IsWholesale { get; set; }
        /// <summary>
        /// When true, IsWholesale is ignored and both kinds of invoice are listed. When false, only
        /// invoices whose IsWholesale equals this form's IsWholesale are listed.
        /// </summary>
        public bool IsRetailAndWholesale { get; set; }
        public string HeaderText { get; set; } = "Sales Invoices";
        public DateTime DateFrom { get; set; } = DateTime.Today;
        /// <summary>
        /// With the defaults only today is covered: DateTo is exclusive, so today to tomorrow takes
        /// every invoice dated today.
        /// </summary>
        public DateTime DateTo { get; set; } = DateTime.Today.AddDays(1);

        private LabelControl lblHeader;
        private LabelControl lblTotals;
        private DevExpress.XtraGrid.GridControl grdInvoices;
        private DevExpress.XtraGrid.Views.Grid.GridView grvInvoices;
        private SimpleButton btnClose;
        private PanelControl pnlBottom;

        public frmSalesInvoiceList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One grid row per invoice, projected inside the query so only these columns are read.
        /// </summary>
        public class SalesInvoiceRow
        {
            public string InvoiceNumber { get; set; }
            public DateTime? InvoiceDate { get; set; }
            public string CustomerNumber { get; set; }
            public string CustomerName { get; set; }
            public string Salesman { get; set; }
            public string Warehouse { get; set; }
            public decimal Exclusive { get; set; }
            public decimal VAT { get; set; }
            public decimal Inclusive { get; set; }
        }

        /// <summary>
        /// Runs once when the form loads, so the caller must set the filter properties before
        /// showing it.
        /// </summary>
        private void frmSalesInvoiceList_Load(object sender, EventArgs e)
        {
            Text = HeaderText;
            // The header prints the exclusive DateTo, so the default range shows as today to
            // tomorrow.
            lblHeader.Text = HeaderText + "   " + DateFrom.ToString("yyyy-MM-dd") + " to " + DateTo.ToString("yyyy-MM-dd");
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The filters are composed onto one query and run together when ToList executes. A
                // null Cancelled counts as not cancelled.
                var q = db.InvoiceHeaders.Where(x => x.TransactionClosed && (x.Cancelled == null || x.Cancelled == false)
                                                     && x.InvoiceDate >= DateFrom && x.InvoiceDate < DateTo);
                if (IsSalesByDiv)
                {
                    q = q.Where(x => x.Warehouse == Division);
                }
                if (!IsRetailAndWholesale)
                {
                    q = q.Where(x => x.IsWholesale == IsWholesale);
                }
                // A null Inclusive becomes 0, so such invoices add nothing to the inclusive total.
                var rows = q.OrderBy(x => x.InvoiceNumber).Select(x => new SalesInvoiceRow
                {
                    InvoiceNumber = x.InvoiceNumber,
                    InvoiceDate = x.InvoiceDate,
                    CustomerNumber = x.CustomerNumber,
                    CustomerName = x.CustomerName,
                    Salesman = x.Salesman,
                    Warehouse = x.Warehouse,
                    Exclusive = x.Exclusive,
                    VAT = x.VAT,
                    Inclusive = x.Inclusive ?? 0
                }).ToList();
                grdInvoices.DataSource = rows;
                // The totals are summed over the loaded list, so they always match the rows in the
                // grid.
                lblTotals.Text = string.Format("{0} invoices   Exclusive {1:N2}   VAT {2:N2}   Inclusive {3:N2}",
                    rows.Count, rows.Sum(x => x.Exclusive), rows.Sum(x => x.VAT), rows.Sum(x => x.Inclusive));
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The grid is added first and the header last, so the header and bottom panel dock before
        /// the grid fills the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHeader = new LabelControl();
            this.lblTotals = new LabelControl();
            this.grdInvoices = new DevExpress.XtraGrid.GridControl();
            this.grvInvoices = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnClose = new SimpleButton();
            this.pnlBottom = new PanelControl();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Dock = DockStyle.Top;
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Padding = new Padding(6);
            this.lblHeader.Size = new System.Drawing.Size(900, 28);
            // 
            // grdInvoices
            // 
            this.grdInvoices.Dock = DockStyle.Fill;
            this.grdInvoices.MainView = this.grvInvoices;
            this.grdInvoices.Name = "grdInvoices";
            this.grvInvoices.GridControl = this.grdInvoices;
            this.grvInvoices.Name = "grvInvoices";
            this.grvInvoices.OptionsBehavior.Editable = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblTotals);
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(900, 36);
            // 
            // lblTotals
            // 
            this.lblTotals.Location = new System.Drawing.Point(100, 10);
            this.lblTotals.Name = "lblTotals";
            this.lblTotals.AutoSize = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(5, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(82, 28);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // frmSalesInvoiceList
            // 
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.grdInvoices);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.lblHeader);
            this.Name = "frmSalesInvoiceList";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sales Invoices";
            this.Load += new EventHandler(this.frmSalesInvoiceList_Load);
            this.ResumeLayout(false);
        }
    }
}
