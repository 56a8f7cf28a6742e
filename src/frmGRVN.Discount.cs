/*
 * Recomputes the header's discount, exclusive, VAT and inclusive totals when Enter is pressed in
 * either discount box, writing each value to its text box and to GVH. A percentage entry derives
 * the amount, and an amount entry derives the percentage. DiscountByAmount records which box was
 * used last. Both paths parse the text boxes and swallow any parse error, leaving all totals as
 * they were.
 */
using System;

namespace MiraLin
{
    public partial class frmGRVN
    {

        private void txtDiscountPerc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Enter recalculates; any other key leaves the totals alone.
            if (e.KeyValue == (int)System.Windows.Forms.Keys.Enter)
            {
                CalculateDiscountPerc();
                DiscountByAmount = false;
            }
        }

        private void CalculateDiscountPerc()
        {
            try
            {
                double DiscPerc = Convert.ToDouble(txtDiscountPerc.Text);
                double Discount = Convert.ToDouble(txtDiscount.Text);
                double SubTotal = Convert.ToDouble(txtSubTotal.Text);

                // For example, a subtotal of 1000 at 10 percent gives a discount of 100 and an
                // effective subtotal of 900.
                double EffSubtotal = SubTotal - (SubTotal * DiscPerc / 100.0);

                txtDiscountPerc.EditValue = Math.Round(DiscPerc, 2);

                GVH.DiscountPerc = Math.Round(DiscPerc, 2);
                txtDiscount.EditValue = Math.Round(SubTotal * DiscPerc / 100.0, 2);

                GVH.Discount = Math.Round(SubTotal * DiscPerc / 100.0, 2);

                // When GVH.NoVat is true, VAT is added at the form's VAT rate: 900 at 15 gives VAT
                // 135 and an inclusive total of 1035. Otherwise VAT is 0 and the inclusive total
                // equals the exclusive total.
                if (GVH.NoVat)
                {
                    double effVAT = EffSubtotal * (Convert.ToDouble(VAT) / 100.0);

                    txtVAT.EditValue = effVAT;
                    GVH.VAT = effVAT;

                    txtExclusive.EditValue = Math.Round(EffSubtotal, 2);

                    GVH.Exclusive = Math.Round(EffSubtotal, 2);

                    txtInclusive.EditValue = Convert.ToDouble(EffSubtotal) + Convert.ToDouble(effVAT);

                    GVH.Inclusive = Convert.ToDouble(EffSubtotal) + Convert.ToDouble(effVAT);
                }
                else
                {
                    txtExclusive.EditValue = Math.Round(EffSubtotal, 2);
                    GVH.Exclusive = Math.Round(EffSubtotal, 2);

                    txtVAT.EditValue = 0;
                    GVH.VAT = 0;

                    txtInclusive.EditValue = Convert.ToDouble(EffSubtotal);
                    GVH.Inclusive = Convert.ToDouble(EffSubtotal);
                }
            }
            catch (Exception)
            {
            }
        }

        private void CalculateDiscountByAmount()
        {
            try
            {
                double Discount = Convert.ToDouble(txtDiscount.Text);
                double SubTotal = Convert.ToDouble(txtSubTotal.Text);

                // The amount is taken as entered: a subtotal of 1000 less 150 gives 850 and a
                // percentage of 15.
                double EffSubtotal = SubTotal - Discount;

                txtDiscount.EditValue = Math.Round(Discount, 2);
                GVH.Discount = Math.Round(Discount, 2);
                txtDiscountPerc.EditValue = SubTotal == 0 ? 0 : Math.Round(Convert.ToDouble(Discount) / SubTotal * 100, 2);
                GVH.DiscountPerc = SubTotal == 0 ? 0 : Math.Round(Convert.ToDouble(Discount) / SubTotal * 100, 2);

                // Uses the same VAT split as the percentage path, applied to the amount-based
                // effective subtotal.
                if (GVH.NoVat)
                {
                    double effVAT = EffSubtotal * (Convert.ToDouble(VAT) / 100.0);

                    txtVAT.EditValue = effVAT;
                    GVH.VAT = effVAT;

                    txtExclusive.EditValue = Math.Round(EffSubtotal, 2);

                    GVH.Exclusive = Math.Round(EffSubtotal, 2);

                    txtInclusive.EditValue = Convert.ToDouble(EffSubtotal) + Convert.ToDouble(effVAT);

                    GVH.Inclusive = Convert.ToDouble(EffSubtotal) + Convert.ToDouble(effVAT);
                }
                else
                {
                    txtExclusive.EditValue = Math.Round(EffSubtotal, 2);
                    GVH.Exclusive = Math.Round(EffSubtotal, 2);

                    txtVAT.EditValue = 0;
                    GVH.VAT = 0;

                    txtInclusive.EditValue = Convert.ToDouble(EffSubtotal);
                    GVH.Inclusive = Convert.ToDouble(EffSubtotal);
                }
            }
            catch (Exception)
            {
            }
        }

        private void txtDiscount_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == (int)System.Windows.Forms.Keys.Enter)
            {
                CalculateDiscountByAmount();
                DiscountByAmount = true;
            }
        }

    }
}
