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
    public class frmUpdateSupplierTDs : frmFieldsDialog
    {
        /// <summary>
        /// Must be set before the form loads; both the load and the update look the supplier up by
        /// this exact number.
        /// </summary>
        public string SupplierNumber = "";

        private TextEdit txtSupplier;
        private TextEdit txtPaymentTerms;
        private TextEdit txtSettlementTerms;
        private TextEdit txtTradeDiscount;
        private TextEdit txtCODDiscount;

        public frmUpdateSupplierTDs() : base(150, 220)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the terms and discounts. Returns null when saved, else what is wrong.
        /// </summary>
        public static string UpdateTerms(string Supplier, double PaymentTerms, double SettlementTerms, double TradeDiscount, double CODDiscount)
        {
            // Terms are doubles, so fractional days such as 30.5 pass; only negative values are
            // rejected.
            if (PaymentTerms < 0 || SettlementTerms < 0)
            {
                return "Terms are days: 0 or more.";
            }
            // The limits are inclusive: 0 and 100 are accepted, and 100.01 or -1 is rejected.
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
                // All four values are written to the same supplier row and saved with one
                // SubmitChanges.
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
                    // When the supplier is not found, every box stays empty, so a later Update
                    // fails parsing and shows the "enter numbers" message.
                    return;
                }
                txtSupplier.Text = s.SupplierNumber + " - " + s.SupplierName;
                // Null values are shown as 0 so that Update can parse them unchanged.
                txtPaymentTerms.Text = (s.PaymentTerms ?? 0).ToString();
                txtSettlementTerms.Text = (s.SettlementTerms ?? 0).ToString();
                txtTradeDiscount.Text = (s.TradeDiscount ?? 0).ToString();
                txtCODDiscount.Text = (s.CODDiscount ?? 0).ToString();
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            double pt, st, td, cod;
            // Parsing uses the current culture, and all four boxes must parse before UpdateTerms
            // is called, so nothing is saved on bad input.
            if (!double.TryParse(txtPaymentTerms.Text, out pt) || !double.TryParse(txtSettlementTerms.Text, out st)
                || !double.TryParse(txtTradeDiscount.Text, out td) || !double.TryParse(txtCODDiscount.Text, out cod))
            {
                XtraMessageBox.Show("Please enter numbers in every field.", "Terms and Discounts", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A message from UpdateTerms keeps the form open; only a successful save sets
            // DialogResult OK and closes it.
            string problem = UpdateTerms(SupplierNumber, pt, st, td, cod);
            if (problem != null)
            {
                XtraMessageBox.Show(problem, "Terms and Discounts", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.txtSupplier = Place("Supplier", new TextEdit(), 0);
            this.txtSupplier.Properties.ReadOnly = true;
            this.txtPaymentTerms = Place("Payment Terms (days)", new TextEdit(), 1);
            this.txtSettlementTerms = Place("Settlement (days)", new TextEdit(), 2);
            this.txtTradeDiscount = Place("Trade Discount %", new TextEdit(), 3);
            this.txtCODDiscount = Place("COD Discount %", new TextEdit(), 4);
            AddButtons("Update", this.btnUpdate_Click, 155, new Size(390, 195), "frmUpdateSupplierTDs", "Supplier Terms and Discounts", this.frmUpdateSupplierTDs_Load);
        }
    }
}
