/*
 * When the supplier invoice date picker closes on a receiving GRV, the chosen date picks the VAT
 * rate, retaxes the lines and is stored on the header.
 */
using System;
using System.Linq;

namespace MiraLin
{
    public partial class frmGRVN
    {

        private void deSuppInvDate_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            if (GType == MiraLin.Classes.eNums.GRVType.receiving)
            {
                try
                {
                    // A non-date EditValue throws here and the empty catch swallows it, leaving
                    // VAT and the header date unchanged.
                    DateTime dtDate = (DateTime)deSuppInvDate.EditValue;
                    ChangeVAT(dtDate);
                    GVH.SupplierInvDate = dtDate;
                }
                catch (Exception)
                {
                }
            }
        }

        private void ChangeVAT(DateTime SelectedDate)
        {
            // On or after the cutoff the rate is 15, otherwise 14. Only lines with TAX above zero
            // are moved, so zero-rated lines stay at zero and a line at 14 becomes 15.
            if (SelectedDate >= new DateTime(2018, 4, 1))
            {
                VAT = 15;
                foreach (MelvinixDataLib.GRVLine L in bsGRVLine.List.OfType<MelvinixDataLib.GRVLine>().ToList())
                {
                    if (L.TAX > 0)
                    {
                        L.TAX = 15;
                    }
                }
            }
            else
            {
                VAT = 14;
                foreach (MelvinixDataLib.GRVLine L in bsGRVLine.List.OfType<MelvinixDataLib.GRVLine>().ToList())
                {
                    if (L.TAX > 0)
                    {
                        L.TAX = 14;
                    }
                }
            }
            CalculateLineTotals();
        }

    }
}
