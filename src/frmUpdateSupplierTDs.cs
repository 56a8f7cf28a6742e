/*
 * The supplier's payment terms and discounts as supplier payments uses them (payment terms and
 * settlement terms in days, trade and COD discount in %), opened from supplier payments; the
 * payable invoices are read again when it closes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace MiraLin
{
    public class frmUpdateSupplierTDs : XtraForm
    {
        public string SupplierNumber = "";

        private TextEdit txtSupplier;
        private TextEdit txtPaymentTerms;
        private TextEdit txtSettlementTerms;
        private TextEdit txtTradeDiscount;
        private TextEdit txtCODDiscount;
        private SimpleButton btnUpdate;
        private SimpleButton btnClose;

        public frmUpdateSupplierTDs()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the terms and discounts. Returns null when saved, else what is wrong.
        /// </summary>
        public static string UpdateTerms(string Supplier, double PaymentTerms, double SettlementTerms, double TradeDiscount, double CODDiscount)
        {
            if (PaymentTerms < 0 || SettlementTerms < 0)
            {
                return "Terms are days: 0 or more.";
            }
            if (TradeDiscount < 0 || TradeDiscount > 100 || CODDiscount < 0 || CODDiscount > 100)
            {
                return "Discounts are percentages from 0 to 100.";
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Supplier s = db.Suppliers.Where(x => x.SupplierNumber == Supplier).FirstOrDefault();
                if (s == null)
                {
                    return "Supplier " + Supplier + " does not exist.";
                }
                s.PaymentTerms = PaymentTerms;
                s.SettlementTerms = SettlementTerms;
                s.TradeDiscount = TradeDiscount;
                s.CODDiscount = CODDiscount;
                db.SubmitChanges();
            }
            return null;
        }

        private void frmUpdateSupplierTDs_Load(object sender, EventArgs e)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Supplier s = db.Suppliers.Where(x => x.SupplierNumber == SupplierNumber).FirstOrDefault();
                if (s == null)
                {
                    return;
                }
                txtSupplier.Text = s.SupplierNumber + " - " + s.SupplierName;
                txtPaymentTerms.Text = (s.PaymentTerms ?? 0).ToString();
                txtSettlementTerms.Text = (s.SettlementTerms ?? 0).ToString();
                txtTradeDiscount.Text = (s.TradeDiscount ?? 0).ToString();
                txtCODDiscount.Text = (s.CODDiscount ?? 0).ToString();
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            double pt, st, td, cod;
            if (!double.TryParse(txtPaymentTerms.Text, out pt) || !double.TryParse(txtSettlementTerms.Text, out st)
                || !double.TryParse(txtTradeDiscount.Text, out td) || !double.TryParse(txtCODDiscount.Text, out cod))
            {
                XtraMessageBox.Show("Please enter numbers in every field.", "Terms and Discounts", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string problem = UpdateTerms(SupplierNumber, pt, st, td, cod);
            if (problem != null)
            {
                XtraMessageBox.Show(problem, "Terms and Discounts", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private static TextEdit Place(Control Parent, string Caption, int Row)
        {
            LabelControl l = new LabelControl();
            l.Text = Caption;
            l.Location = new Point(10, 12 + Row * 28);
            Parent.Controls.Add(l);
            TextEdit t = new TextEdit();
            t.Location = new Point(150, 10 + Row * 28);
            t.Width = 220;
            Parent.Controls.Add(t);
            return t;
        }

        private void InitializeComponent()
        {
            this.txtSupplier = Place(this, "Supplier", 0);
            this.txtSupplier.Properties.ReadOnly = true;
            this.txtPaymentTerms = Place(this, "Payment Terms (days)", 1);
            this.txtSettlementTerms = Place(this, "Settlement (days)", 2);
            this.txtTradeDiscount = Place(this, "Trade Discount %", 3);
            this.txtCODDiscount = Place(this, "COD Discount %", 4);
            this.btnUpdate = new SimpleButton();
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Location = new Point(150, 155);
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            this.btnClose = new SimpleButton();
            this.btnClose.Text = "Close";
            this.btnClose.Location = new Point(250, 155);
            this.btnClose.Click += (s, e) => this.Close();
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnClose);
            this.ClientSize = new Size(390, 195);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmUpdateSupplierTDs";
            this.Text = "Supplier Terms and Discounts";
            this.Load += new EventHandler(this.frmUpdateSupplierTDs_Load);
        }
    }
}
