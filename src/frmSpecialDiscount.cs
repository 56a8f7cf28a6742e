/*
 * Shows one invoice line and lets the user set a loyalty discount either as an amount including
 * VAT or as a percentage of the excl total, recomputing and colouring the gross profit percentage
 * after each change. Load reads INVLine, CustomerNumber, InvoiceNumber, IsViewOnly, IsNew and
 * iInvoiceMax, so callers set them before showing the form. It then derives VAT, totals, cost and
 * GP, and caps both editors. IsByPercent, switched by hovering over an editor, decides which
 * EditValueChanged handler drives and which returns early, so the two editors never update each
 * other in a loop. Accept copies the amount into DiscountAmount; Load Points posts an accrual for
 * the invoice number with "7" appended.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using MelvinixMyBonus;

namespace MiraLin
{
    public partial class frmSpecialDiscount : DevExpress.XtraEditors.XtraForm
    {
        #region Declarations

        public InvoiceLine INVLine = new InvoiceLine();
        public string CustomerNumber = string.Empty;
        public string InvoiceNumber = string.Empty;
        public string LoyaltyCardNumber = string.Empty;
        
        /// <summary>
        /// Kept as a field so btnLoadPoints_Click can pass it on to the accrual call.
        /// </summary>
        clsLoadTransaction.Community Comm = clsLoadTransaction.Community.NoCash;

        /// <summary>
        /// Filled only by Accept; the caller reads it after the dialog returns OK.
        /// </summary>
        public double DiscountAmount = 0;

        /// <summary>
        /// Working values shared by Load and both editor handlers; the handlers overwrite ThisVat,
        /// GPP and the discounted prices on every edit.
        /// </summary>
        double GPP = 0, 
        ThisVat = 0,
        DiscountPercR = Convert.ToDouble(10),
        LineTotalIncl = 0,
        LineTotalExcl = 0, 
        DiscountedTotal = 0, 
        TotalCost = 0,
        DiscountedPrice = 0, 
        DiscountedPriceExcl = 0;
        
        bool IsByPercent = false;
        public bool IsViewOnly = false;
        public bool IsNew = true;

        /// <summary>
        /// Upper limit for the discount percentage; both handlers clamp to it, so a value of 0
        /// forces the percentage to 0.
        /// </summary>
        public double iInvoiceMax = 0;
        bool BonusLoaded = false;


        MyBonusDataContext MDB = new MyBonusDataContext();

        #endregion Declarations

        public frmSpecialDiscount()
        {
            InitializeComponent();
        }

        private void frmSpecialDiscount_Load(object sender, EventArgs e)
        {
            txtPartnumber.Text = INVLine.PartNumber;
            txtDescription.Text = INVLine.Description;
           
            // VAT is backed out of the inclusive total: with UnitPrice 115, Quantity 1 and TAX 15,
            // the total 115 divided by 1.15 gives 100, leaving 15.00 VAT.
            ThisVat = (double)INVLine.UnitPrice * (double)INVLine.Quantity - ((double)INVLine.UnitPrice * (double)INVLine.Quantity / ((Convert.ToDouble(INVLine.TAX) / 100) + 1));
            LineTotalIncl = (double)INVLine.UnitPrice * (double)INVLine.Quantity;
            LineTotalExcl = Math.Round(LineTotalIncl - ThisVat, 2);
            TotalCost = Math.Round((double)INVLine.LastReceivedCost * (double)INVLine.Quantity, 2);
            // GP is on the excl total: with excl 100.00 and cost 60.00 this is 40.00%.
            GPP = Math.Round(((LineTotalExcl - TotalCost) / LineTotalExcl) * 100, 2);

            txtRLCGPPerc.Text = Math.Round(GPP, 2).ToString("N2");
            // Below 10% is coral, 10% up to 20% is bisque, and 20% or more is green.
            txtRLCGPPerc.Properties.Appearance.BackColor = GPP < 10 ? Color.LightCoral : (GPP >= 10 && GPP < 20) ? Color.Bisque : (GPP >= 20 ? Color.LightGreen : Color.LightGreen);

            txtLastReceivedCost.Text = TotalCost.ToString("N2");
            txtRetailPrice.Text = Math.Round(LineTotalIncl, 2).ToString("N2");

            // The discount may not cut the excl total below 80% of cost. With 100.00 excl and cost
            // 60.00 the excl cap is 100 - 48 = 52.00, which the amount editor holds with VAT added,
            // and the percentage cap below is 52.00%.
            seDiscountAmount.Properties.MaxValue = Convert.ToDecimal(Math.Round((LineTotalExcl - (TotalCost * 0.8)) * ((Convert.ToDouble(INVLine.TAX) / 100) + 1), 2));
            // A zero excl total sets the cap to 0 instead of dividing by it.
            seDiscountPerc.Properties.MaxValue = LineTotalExcl == 0 ? 0 : Math.Round(((decimal)LineTotalExcl - ((decimal)(TotalCost * 0.8))) / (decimal)LineTotalExcl * 100, 2);

            if (IsViewOnly)
            {

                // Setting Value here fires seDiscountAmount_EditValueChanged, which fills in GP
                // and the percentage.
                seDiscountAmount.Value = (decimal)INVLine.LoyaltyDiscountAmount;
            }
            else
            {
                // A new line starts at 10% of the excl total with VAT added, which also sets the
                // percentage through EditValueChanged.
                seDiscountAmount.Value = Convert.ToDecimal(Math.Round(LineTotalExcl * 0.1 * ((Convert.ToDouble(INVLine.TAX) / 100) + 1), 2));
            }

            btnAccept.Enabled = IsNew;


            // A MyBonus transaction for this customer under the "7"-suffixed invoice number with
            // Response0 "OK" counts as already loaded.
            bool lnqBonusLoaded = MDB.MBTransactions.Any(x => x.CustomerNumber == CustomerNumber && x.InvoiceNumber == (InvoiceNumber + "7") && x.Response0 == "OK");

            

            if (!lnqBonusLoaded)
            {
                BonusLoaded = false;
            }
            else
            {
                BonusLoaded = true;
            }

            // Load Points appears only for an existing line whose bonus is not yet loaded and only
            // when late loyalty discounts are allowed.
            btnLoadPoints.Visible = (!IsNew ? (BonusLoaded || !melvinix.PubClass.AllowLateLoyaltyDiscount ? false : true) : false);
           
            
        }
               

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }

        private void seDiscountAmount_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (IsByPercent)
                    return;

                // Example: incl 115.00 less 11.50 leaves 103.50, VAT 13.50 and excl 90.00, so with
                // cost 60.00 GP is 33.33% and the percentage below is 10.00.
                DiscountedPrice = LineTotalIncl - (double)seDiscountAmount.Value;
                ThisVat = (double)DiscountedPrice - ((double)DiscountedPrice / ((Convert.ToDouble(INVLine.TAX) / 100) + 1));
                DiscountedPriceExcl = Math.Round((double)DiscountedPrice - ThisVat, 2);

                GPP = Math.Round(((DiscountedPriceExcl - TotalCost) / (double)DiscountedPriceExcl) * 100, 2);

                txtRLCGPPerc.Text = Math.Round(GPP, 2).ToString("N2");
                txtRLCGPPerc.Properties.Appearance.BackColor = GPP < 10 ? Color.LightCoral : (GPP >= 10 && GPP < 20) ? Color.Bisque : (GPP >= 20 ? Color.LightGreen : Color.LightGreen);

                DiscountPercR = Math.Round((double)(LineTotalExcl - DiscountedPriceExcl) / LineTotalExcl * 100, 2);
                
                // Setting the percentage editor fires its handler, which returns at once because
                // IsByPercent is false.
                seDiscountPerc.Value = (decimal)DiscountPercR > (decimal)iInvoiceMax ?(decimal)iInvoiceMax : (decimal)DiscountPercR;
                
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// The button also has DialogResult OK, so the form closes with OK right after this.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            DiscountAmount = (double)seDiscountAmount.Value;
        }

        private void seDiscountPerc_EditValueChanged(object sender, EventArgs e)
        {
            if (!IsByPercent)
                return;

            // Assigning the clamped Value re-enters this handler, which then runs through with the
            // capped figure.
            if ((double)seDiscountPerc.Value > iInvoiceMax)
            {
                seDiscountPerc.Value = (decimal)iInvoiceMax;
            }
                
            DiscountPercR = (double)seDiscountPerc.Value;
            // The percentage applies to the excl total and VAT is added back: 10% of 100.00 at 15%
            // tax gives 11.50.
            DiscountedTotal = ((LineTotalExcl * DiscountPercR / 100) * ((INVLine.TAX / 100) + 1));
            // The amount handler this fires returns early while IsByPercent is true, so the amount
            // only follows.
            seDiscountAmount.Value = Math.Round((decimal)DiscountedTotal, 2);

            DiscountedPrice = LineTotalIncl - DiscountedTotal;
            ThisVat = (double)DiscountedPrice - ((double)DiscountedPrice / ((Convert.ToDouble(INVLine.TAX) / 100) + 1));
            DiscountedPriceExcl = Math.Round((double)DiscountedPrice - ThisVat, 2);

            GPP = Math.Round(((DiscountedPriceExcl - TotalCost) / DiscountedPriceExcl) * 100, 2);

            txtRLCGPPerc.Text = Math.Round(GPP, 2).ToString("N2");
            txtRLCGPPerc.Properties.Appearance.BackColor = GPP < 10 ? Color.LightCoral : (GPP >= 10 && GPP < 20) ? Color.Bisque : (GPP >= 20 ? Color.LightGreen : Color.LightGreen);
        }

        /// <summary>
        /// Hovering over an editor makes it the driving one until the pointer enters the other.
        /// </summary>
        private void seDiscountPerc_MouseEnter(object sender, EventArgs e)
        {
            IsByPercent = true;
        }

        private void seDiscountAmount_MouseEnter(object sender, EventArgs e)
        {
            IsByPercent = false;
        }

        private void btnLoadPoints_Click(object sender, EventArgs e)
        {
            // The prompt shows the amount stored on the line, not the editor's current value.
            DialogResult dlg = XtraMessageBox.Show("Continue to load Loaylty Discount of R" + INVLine.LoyaltyDiscountAmount?.ToString("N2") + " ?"
            , "Loyalty Discount"
            , MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (dlg == DialogResult.Yes)
            {
                Comm = clsLoadTransaction.Community.NoCash;

                List<InvoiceLine> liles = new List<InvoiceLine>();
                liles.Add(INVLine);

                // The "7" suffix matches the key Load checks, so a success here is what hides the
                // button on the next open; r[0] holds "OK" on success and r[1] the error text
                // otherwise.
                string[] r = clsLoadTransaction.CreateAccrualTransactionFromInvoiceLoyaltyDiscount(InvoiceNumber + "7", CustomerNumber, LoyaltyCardNumber, "", Comm, liles);



                if (r[0] == "OK")
                {
                    XtraMessageBox.Show("Loyalty Discount Loaded", "MyBonus", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    XtraMessageBox.Show("Loyalty Discount Failed: Error:" + r[1], "MyBonus", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

    }
}
