/*
 * Recalculates the voucher's amounts whenever a grid row is committed. The row-updated handler
 * calls CalculateLineTotals, which reads every line, stores each line's rounded price times
 * quantity, and adds up subtotal, exclusive and tax. The rounded results go both to the summary
 * editors and to the CCVH header, so the header stays current only if this runs after each edit.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using MelvinixDataLib;
using Ninject;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmCCVN : XtraForm, ICCVForm
    {
        private void CalculateLineTotals()
        {
            // Items in the binding source that are not CCVLine are skipped.
            List<CCVLine> _lines = this.bsCCVLine.List.OfType<CCVLine>().ToList();


            Double _subTotal = 0;
            Double _exclusive = 0;
            Double _inclusive = 0;

            Double _vat = 0;
            Double _taxAmount = 0;
            Double _total = 0;

            // Tax is computed only when this flag is true. .Value throws if NoVat holds no value.
            bool NoVat = CCVH.NoVat.Value;

            foreach(CCVLine l in _lines)
            {
                // Each line is rounded before summing. For example, price 0.125 times quantity 3
                // gives 0.375, which becomes 0.38.
                Double _tot = Math.Round((Convert.ToDouble(l.UnitPrice) * Convert.ToDouble(l.Quantity)), 2, MidpointRounding.AwayFromZero);
                var _tax = Convert.ToDouble(l.TAX);

                l.Total = _tot;

                _taxAmount = Convert.ToDouble(l.TAX);
                _total = Convert.ToDouble(l.Total);

                Double _lineVAT = 0;
                Double _lineExclusive = 0;

                if (!NoVat)
                {
                    _lineVAT = 0;
                    _lineExclusive = _total;
                }
                else
                {
                    if (_taxAmount > 0)
                    {
                        // TAX is treated as a percentage: total 100 with TAX 15 gives 100 × 1.15 −
                        // 100 = 15. In every branch, exclusive equals the line total.
                        _lineVAT = _total * ((_taxAmount / 100) + 1.0) - _total;
                        _lineExclusive = _total;
                    }
                    else
                    {
                        _lineVAT = 0;
                        _lineExclusive = _total;
                    }
                }

                _subTotal += _total;
                _vat += _lineVAT;
                _exclusive += _lineExclusive;  
            }

            // Sums are rounded again because adding doubles can leave stray fractions. Inclusive
            // is built from the already-rounded exclusive and tax, so it matches their displayed
            // sum.
            _subTotal = Math.Round(_subTotal, 2, MidpointRounding.AwayFromZero);
            _exclusive = Math.Round(_exclusive, 2, MidpointRounding.AwayFromZero);            
            _vat = Math.Round(_vat, 2, MidpointRounding.AwayFromZero);
            _inclusive = Math.Round(_exclusive + _vat, 2, MidpointRounding.AwayFromZero);

            this.txtSubTotal.EditValue = _subTotal;
            this.txtExclusive.EditValue = _exclusive;
            this.txtVAT.Text = _vat.ToString("N2");
            this.txtInclusive.EditValue = _inclusive;

            CCVH.SubTotal = _subTotal;
            CCVH.Exclusive = _exclusive;
            CCVH.VAT = _vat;
            CCVH.Inclusive = _inclusive;
           
            // Refreshes the grid footer after the line totals were rewritten.
            this.gVCCVLine.UpdateTotalSummary();
        }       

        private void gVCCVLine_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            CalculateLineTotals();
        }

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
