/*
 * Keeps the form's VAT rate and money totals in step with its invoice lines. ChangeVAT picks the
 * rate from the selected date, rewrites the rate on every taxed line in bsCCVLine, then calls
 * CalculateLineTotals. CalculateLineTotals is also called after each grid row edit. It sums the
 * lines, shows the rounded sums in the total boxes, and copies them to the CCVH header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FeroxDataLib;

namespace MiraLin
{
    public partial class frmCCVN : DevExpress.XtraEditors.XtraForm
    {
        private void ChangeVAT(DateTime SelectedDate)
        {
            // On or after the cutoff date the rate is 15, otherwise 14. The VAT field and the line
            // rates are set together so they always agree.
            if (SelectedDate >= new DateTime(2018, 4, 1))
            {
                VAT = 15;
                List<CCVLine> ccvl = bsCCVLine.List.OfType<CCVLine>().ToList();
                foreach (CCVLine la in ccvl)
                {
                    // Only lines with a positive rate are changed, so zero-rated lines stay at
                    // zero.
                    if (la.TAX > 0) la.TAX = 15;
                }
            }
            else
            {
                VAT = 14;
                List<CCVLine> ccvl2 = bsCCVLine.List.OfType<CCVLine>().ToList();
                foreach (CCVLine la in ccvl2)
                {
                    if (la.TAX > 0) la.TAX = 14;
                }

            }

            // Totals are rebuilt at once so the header and text boxes reflect the new rates.
            CalculateLineTotals();


        }

        private void CalculateLineTotals()
        {
            //CALCULATING LINE VALUES
            //======================

            List<CCVLine> lstLine = bsCCVLine.List.OfType<CCVLine>().ToList();

            double subtot = 0;
            double tot_TAX = 0;
            double exclusive = 0;
            bool bNoVat = CCVH.NoVat.Value;

            foreach (CCVLine jobLine in lstLine)
            {
                // The line total is price times quantity before tax, and it is written back to the
                // line.
                double unitprice = Convert.ToDouble(jobLine.UnitPrice) * Convert.ToDouble(jobLine.Quantity);
                double TaxValue = Convert.ToDouble(jobLine.TAX);
                double total = 0.0;

                total = unitprice;

                jobLine.Total = total;

                double line_tax = Convert.ToDouble(jobLine.TAX);
                double line_total = Convert.ToDouble(jobLine.Total);
                double line_tax_VALUE = 0;
                double line_exVAT = 0;

                if (!bNoVat)
                {
                    line_tax_VALUE = 0;
                    line_exVAT = line_total;
                }
                else
                {
                    if (line_tax > 0)
                    {
                        // Tax is the grossed-up total minus the total. For example, 30 at 15 gives
                        // 30 × 1.15 − 30 = 4.5.
                        line_tax_VALUE = (line_total * ((line_tax / 100) + 1)) - line_total;
                        line_exVAT = line_total;
                    }
                    else
                    {
                        line_tax_VALUE = 0;
                        line_exVAT = line_total;
                    }
                }

                subtot += line_total;
                tot_TAX += line_tax_VALUE;
                exclusive += line_exVAT;
            }

            txtSubTotal.EditValue = Math.Round(subtot, 2);
            txtExclusive.EditValue = Math.Round(exclusive, 2);
            txtVAT.Text = Math.Round(tot_TAX, 2).ToString("N2");
            // Inclusive is built from the unrounded sums and is shown unrounded, while the header
            // keeps a two-decimal copy.
            double tot_incl = exclusive + tot_TAX;
            txtInclusive.EditValue = Convert.ToDouble(tot_incl);

            //UPDATE header

            CCVH.SubTotal = Math.Round(subtot, 2);
            CCVH.Exclusive = Math.Round(exclusive, 2);
            CCVH.VAT = Math.Round(tot_TAX, 2);
            CCVH.Inclusive = Math.Round(tot_incl, 2);

            // Refreshes the grid footer so its summaries match the edited lines.
            gVCCVLine.UpdateTotalSummary();
        }

        private void gVCCVLine_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            // Every committed row edit recomputes the totals for the whole document, not just the
            // changed row.
            CalculateLineTotals();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
