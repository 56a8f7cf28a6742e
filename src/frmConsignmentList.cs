/*
 * A supplier's consignment ledger lines of one item and one document kind (GRVs, supplier
 * invoices or supplier credits) since a date, opened from the consignment stock adjustment.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using MelvinixDataLib;

namespace MiraLin
{
    public class frmConsignmentList : XtraForm
    {
        public string PartNumber = "";
        public string SupplierNumber = "";
        public Consignment.DocType DT = Consignment.DocType.GRV;
        public DateTime TransactionStartDate = DateTime.Today;

        private GridControl gcList;
        private LabelControl lblTotals;

        public frmConsignmentList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The item's lines of the kind from the start date up to today, oldest first.
        /// </summary>
        public static System.Collections.Generic.List<ConsignmentTable> GetList(string SupplierNumber, string PartNumber, Consignment.DocType DT, DateTime From)
        {
            return Consignment.GetConsignmentInfo(From, DateTime.Today, SupplierNumber, DT, false).Where(x => x.PartNumber == PartNumber).ToList();
        }

        private void frmConsignmentList_Load(object sender, EventArgs e)
        {
            var list = GetList(SupplierNumber, PartNumber, DT, TransactionStartDate);
            gcList.DataSource = list;
            this.Text = "Consignment " + DT + ": " + PartNumber + " since " + TransactionStartDate.ToShortDateString();
            lblTotals.Text = list.Count + " lines, quantity " + list.Sum(x => x.TransQty).ToString("N2") + ", total " + list.Sum(x => x.TransTotal).ToString("N2");
        }

        private void InitializeComponent()
        {
            this.gcList = new GridControl();
            this.gcList.Dock = DockStyle.Fill;
            this.lblTotals = new LabelControl();
            this.lblTotals.Dock = DockStyle.Bottom;
            this.Controls.Add(this.gcList);
            this.Controls.Add(this.lblTotals);
            this.ClientSize = new Size(800, 400);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmConsignmentList";
            this.Load += new EventHandler(this.frmConsignmentList_Load);
        }
    }
}
