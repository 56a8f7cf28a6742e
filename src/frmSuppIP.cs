/*
 * One incremental-payment record of a supplier (the usage of consignment-style stock paid in
 * increments), opened from the supplier profile's "Incremental Payments" tab by its number.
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
    public class frmSuppIP : XtraForm
    {
        /// <summary>
        /// Both must be set before the form loads; the query needs both to match, so a number that
        /// belongs to another supplier gives an empty grid.
        /// </summary>
        public int DocNumber = 0;
        public string SupplierNumber = "";

        private GridControl gcHeader;

        public frmSuppIP()
        {
            InitializeComponent();
        }

        private void frmSuppIP_Load(object sender, EventArgs e)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // ToList reads the rows while the context is still open, because the grid keeps
                // the list after the context is disposed.
                gcHeader.DataSource = db.SuppIncrementalPaymentsHeaders.Where(x => x.ID == DocNumber && x.SupplierNumber == SupplierNumber).ToList();
            }
            this.Text = "Incremental Payment " + DocNumber + " (" + SupplierNumber + ")";
        }

        private void InitializeComponent()
        {
            this.gcHeader = new GridControl();
            this.gcHeader.Dock = DockStyle.Fill;
            this.Controls.Add(this.gcHeader);
            this.ClientSize = new Size(600, 200);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmSuppIP";
            this.Load += new EventHandler(this.frmSuppIP_Load);
        }
    }
}
