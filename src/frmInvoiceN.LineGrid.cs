/*
 * Handles the invoice line grid: each cell edit goes through gVLineItems_CellValueChanged, which
 * clamps the new value against zero-price, discount-cap and minimum-margin rules and then calls
 * CalculateLineTotals to rebuild the totals. Totals are written to the row held in SelectedRow,
 * which the focus, row-click and cell-click handlers keep up to date. Writes made with
 * SetRowCellValue raise the change event again, so CellChanging is compared with the column handle
 * to decide which derived cells to recompute. After any Quantity change the short-stock and
 * size-return checks run. Short-stock warnings build up in SizeWarnings and StockWarnings until
 * LogSizeWarnings writes them to the audit trail. The discount cap and the price-column edit flags
 * come from UserRights.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.IO;
using MelvinixDataLib;


namespace MiraLin
{
    public partial class frmInvoiceN : XtraForm, IInvoiceForm
    {
		/// <summary>
		/// Opens frmSpecialDiscount in view-only mode for the current line, after the customer's
		/// loyalty card number has been passed through CleanNumber. IsNew is the inverse of
		/// TransactionClosed. Only an OK result changes the line.
		/// </summary>
		private void bbtnViewLoyalty_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoyaltyCardNumber = MelvinixDataLib.Customers.GetLoyaltyCardNumber(IVH.CustomerNumber);
            LoyaltyCardNumber = MelvinixDataLib.General.CleanNumber(LoyaltyCardNumber);

            INVLine = (MelvinixDataLib.InvoiceLine)bsInvoiceLine.Current;

            frmSpecialDiscount Dis = new frmSpecialDiscount();
                                                           
            Dis.INVLine = INVLine;
            Dis.IsViewOnly = true;
            Dis.InvoiceNumber = IVH.InvoiceNumber;
            Dis.CustomerNumber = IVH.CustomerNumber;
            Dis.LoyaltyCardNumber = LoyaltyCardNumber;
            Dis.iInvoiceMax = iInvoiceMax;
            Dis.IsNew = (IVH.TransactionClosed) ? false : true;


            Dis.ShowDialog();

            if (Dis.DialogResult == DialogResult.OK)
            {
                // Setting IsLoyaltyDiscount here is what later makes case 7 of the cell handler
                // reset any manual Discount on this line to zero.
                INVLine.AccrualPomotionId = "WGIF";
                INVLine.IsLoyaltyDiscount = true;
                INVLine.LoyaltyDiscountAmount = Dis.DiscountAmount;
            }
        }

        /// <summary>
        /// SelectedRow is written by every way of reaching a row, because CalculateLineTotals and
        /// the inventory button read this handle and not the row of the event that caused the edit.
        /// </summary>
        private void gVLineItems_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;

        }
		private void gVLineItems_RowCellClick(object sender, RowCellClickEventArgs e)
		{
            SelectedRow = e.RowHandle;
            // A click on the IsPromotion cell of a promoted line looks up loyalty values from its
            // part number, discounted total and alias code. It shows index 0 with no decimals and
            // index 1 with two, in a popup at the mouse.
            if (e.Column.FieldName == "IsPromotion")
            {
                MelvinixDataLib.InvoiceLine curInvLine = (MelvinixDataLib.InvoiceLine)bsInvoiceLine.Current;
                if (curInvLine.IsPromotion == true)
                {
                    GridHitInfo hitInfo = gVLineItems.CalcHitInfo(e.Location);
                    
                    
                    double[] LoyaltyDetails = new double[2]; 
                    LoyaltyDetails = MelvinixMyBonus.clsPromotions.GetValuesForPromItem(curInvLine.PartNumber, (double)curInvLine.Discounted_Total,curInvLine.AliasItemcode);
                    lblMoolhas.Text = LoyaltyDetails[0].ToString("N0");
                    lblRands.Text = LoyaltyDetails[1].ToString("N2");
                    this.ShowPopupControlContainer(System.Windows.Forms.Control.MousePosition);
                }
            }
		}
        
        /// <summary>
        /// Control.MousePosition is in screen coordinates, so the popup opens where the user
        /// clicked.
        /// </summary>
        private void ShowPopupControlContainer(System.Drawing.Point pt)
        {
            this.popupControlContainer1.ShowPopup(pt);
        }


		private void gVLineItems_RowClick(object sender, RowClickEventArgs e)
		{
            SelectedRow = e.RowHandle;
		}

		/// <summary>
		/// The switch runs on ColumnHandle: 4 Quantity, 5 UnitPrice, 21 UnitQty, 22 PriceByUnit, 7
		/// Discount, 14 IntUnitPrice. Every SetRowCellValue call below raises this event again,
		/// with that column as e.Column.
		/// </summary>
		private void gVLineItems_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			int i = e.RowHandle;

            // A line with a serial number always has its Quantity and UnitQty forced back to 1.
            bool hasSerial = (gVLineItems.GetRowCellValue(i, "Serialnumber").ToString().Trim() != string.Empty);
            bool isMinGP = MelvinixDataLib.InventoryDLLINQ.IsMinGPEnabled();

            switch (e.Column.ColumnHandle)
            {
                case 4: //Quantity
                    {
                        if (hasSerial)
                        {
                            if (Convert.ToDouble(gVLineItems.GetRowCellValue(i, "Quantity")) != 1) { gVLineItems.SetRowCellValue(i, "Quantity", 1); }
                        }
                        else
                        {
                            double iQuantity = Convert.ToDouble(gVLineItems.GetRowCellValue(i, "Quantity"));
                            // Negative quantities are kept only on a credit exchange. Anywhere
                            // else a negative entry becomes 1.
                            if(!IsCreditExchange)
                            {
                                if (iQuantity < 0d) { gVLineItems.SetRowCellValue(i, "Quantity", 1); }
                            }

                            double totalChange = Convert.ToDouble(gVLineItems.GetRowCellValue(i, "UnitPrice")) * Convert.ToDouble(gVLineItems.GetRowCellValue(i, "Quantity"));

                            // UnitQty is derived only when the user typed the Quantity: 3 packs
                            // with Units 12 give UnitQty 36. When case 21 writes Quantity instead,
                            // CellChanging is 21, so the user's UnitQty is not overwritten.
                            if (CellChanging == 4)
                            {
                                double iUnitQty = Math.Round((Convert.ToDouble(gVLineItems.GetRowCellValue(i, "Quantity")) * Convert.ToDouble(gVLineItems.GetRowCellValue(i, "Units"))),2);
                                gVLineItems.SetRowCellValue(i, "UnitQty", iUnitQty);
                            }

                            gVLineItems.SetRowCellValue(i, "Total", totalChange);
                            CalculateLineTotals();
                        }
                    
                        break;
                    }
                case 5: //Unit Price
                    {
                        // When zero selling is off, a zero price is reverted to PriceCellValueOrig
                        // rounded to two decimals, and the totals are rebuilt.
                        if (AllowZeroSelling == false)
                        {
                            double UP = Convert.ToDouble(gVLineItems.GetRowCellValue(i, "UnitPrice"));
                            if (UP == 0)
                            {
                                XtraMessageBox.Show("Your selling price is " + UP.ToString("N2") + " ! You are not allowed to sell items with a zero amount!", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                gVLineItems.SetRowCellValue(i, "UnitPrice", Math.Round(PriceCellValueOrig,2));
                                CalculateLineTotals();
                            }
                        }

                        // The margin is measured on the price without tax. With UnitPrice 115, TAX
                        // 15 and CostPrice 80, the net price is 100 and the margin 20%. If the
                        // minimum is 25, the net price becomes 80 / 0.75 = 106.67, giving
                        // UnitPrice 122.67. Discount is cleared whenever the check is on, even if
                        // the price was not changed.
                        if (isMinGP == true)
                        {
                            double usrMaxGP = MelvinixDataLib.InventoryDLLINQ.GetMinGP();
                            double usrUnitPrice = Convert.ToDouble(gVLineItems.GetRowCellValue(i, "UnitPrice"));
                            double usrTaxDivisor = (IsWholesale | !TaxInclusiveRetail) ? 1 : (Convert.ToDouble(gVLineItems.GetRowCellValue(i, "TAX")) / 100) + 1;
                            double usrCost = Convert.ToDouble(gVLineItems.GetRowCellValue(i, "CostPrice"));

                            double usrTmpPrice = usrUnitPrice / usrTaxDivisor;

                            if (Math.Round(((usrTmpPrice - usrCost) / usrTmpPrice) * 100, 2) < usrMaxGP)
                            {

                                usrTmpPrice = usrCost / (1 - (usrMaxGP / 100));
                                usrUnitPrice = usrTmpPrice * usrTaxDivisor;
                                gVLineItems.SetRowCellValue(i, "UnitPrice", Math.Round(usrUnitPrice, 2));

                            }
                            gVLineItems.SetRowCellValue(i, "Discount", 0);
                        }

                        // The IntUnitPrice write re-enters case 14 while ChangedByLocal is still
                        // true and the toggle is on, so it is not converted back. The flag is
                        // cleared only afterwards. For example, a local price of 185 at rate 18.5
                        // gives 10.00.
                        if (IsInternational & tgSwitchCurrency.IsOn & ChangedByLocal)
                        {
                            double tmpEditPrice = Convert.ToDouble(gVLineItems.GetRowCellValue(i, "UnitPrice"));
                            gVLineItems.SetRowCellValue(i, "IntUnitPrice", Math.Round((decimal)tmpEditPrice / (decimal)IVH.ExchangeRate.Value, 2));
                            ChangedByLocal = false;
                        }

                        // PriceByUnit is recomputed only for a typed UnitPrice: 120 with Units 12
                        // gives 10. A UnitPrice written by case 22 leaves the user's PriceByUnit
                        // untouched.
                        if (CellChanging == 5)
                        {
                            double iPriceByUnit = Math.Round((Convert.ToDouble(gVLineItems.GetRowCellValue(i, "UnitPrice")) / Convert.ToDouble(gVLineItems.GetRowCellValue(i, "Units"))), 2);
                            gVLineItems.SetRowCellValue(i, "PriceByUnit", iPriceByUnit);
                        }


                    CalculateLineTotals();
                        break;
                    }
                case 21: //UnitQty
                    {

                        // A typed UnitQty sets Quantity to UnitQty / Units without rounding: 30
                        // with Units 12 gives 2.5. That write re-enters case 4, which skips
                        // recomputing UnitQty because CellChanging is 21.
                        if (CellChanging == 21)
                        {
                            if (hasSerial)
                            {
                                if (Convert.ToDouble(gVLineItems.GetRowCellValue(i, "UnitQty")) != 1) { gVLineItems.SetRowCellValue(i, "UnitQty", 1); }
                            }
                            else
                            {
                                double iQuantity = Convert.ToDouble(gVLineItems.GetRowCellValue(i, "UnitQty")) / Convert.ToDouble(gVLineItems.GetRowCellValue(i, "Units"));
                                gVLineItems.SetRowCellValue(i, "Quantity", iQuantity);
                            }
                        }

                        CalculateLineTotals();
                        break;
                    }
                case 22: //PriceByUnit
                    {
                        // UnitPrice is PriceByUnit times Units, rounded to two decimals. The write
                        // re-enters case 5, so the zero-price and margin checks still apply.
                        if (CellChanging == 22)
                        {
                            double iUnitPrice = Math.Round((Convert.ToDouble(gVLineItems.GetRowCellValue(i, "PriceByUnit")) * Convert.ToDouble(gVLineItems.GetRowCellValue(i, "Units"))), 2);
                            gVLineItems.SetRowCellValue(i, "UnitPrice", iUnitPrice);
                        }

                    CalculateLineTotals();
                        break;
                    }
                case 7: //Discount
                    {
                        // A line with a loyalty discount refuses any positive manual Discount.
                        // Otherwise Discount is first capped at iInvoiceMax.
                        if (Convert.ToBoolean(gVLineItems.GetRowCellValue(i, "IsLoyaltyDiscount")) && Convert.ToDouble(gVLineItems.GetRowCellValue(i, "Discount")) > 0)
                        {
                            XtraMessageBox.Show("Selected line has a Special Loyalty Discount selected. Line Discount not allowed unless you clear the Loyalty Discount ", "Discount", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            gVLineItems.SetRowCellValue(i, "Discount", 0);
                        }
                        else
                        {
                            if (Convert.ToDouble(gVLineItems.GetRowCellValue(i, "Discount")) > iInvoiceMax)
                            {
                                gVLineItems.SetRowCellValue(i, "Discount", iInvoiceMax);
                            }

                            if (isMinGP == true)
                            {
                                double usrUnitPrice = Convert.ToDouble(gVLineItems.GetRowCellValue(i, "UnitPrice"));
                                double usrQty = Convert.ToDouble(gVLineItems.GetRowCellValue(i, "Quantity"));
                                double usrSubTotal = usrUnitPrice * usrQty;
                                double usrAmntCost = Convert.ToDouble(gVLineItems.GetRowCellValue(i, "CostPrice")) * usrQty;
                                double usrMaxGP = MelvinixDataLib.InventoryDLLINQ.GetMinGP();

                                double usrTaxDivisor = Convert.ToDouble(gVLineItems.GetRowCellValue(i, "TAX"));
                                double usrDiscount = Convert.ToDouble(gVLineItems.GetRowCellValue(i, "Discount"));
                                double tmpDivide = 0;
                                double usrDiscountedPrice = 0;

                                // The margin base includes tax for wholesale or tax-exclusive
                                // pricing. For tax-inclusive retail with a rate above zero, tax is
                                // removed first.
                                if (IsWholesale | !TaxInclusiveRetail)
                                {
                                    tmpDivide = usrSubTotal;
                                    usrDiscountedPrice = tmpDivide - (tmpDivide * (usrDiscount / 100));
                                }
                                else
                                {
                                    tmpDivide = usrTaxDivisor > 0 ? usrSubTotal / ((usrTaxDivisor / 100) + 1) : usrSubTotal;
                                    usrDiscountedPrice = tmpDivide - (tmpDivide * (usrDiscount / 100));
                                }
                                // This check rounds to one decimal, while the price check rounds
                                // to two. Example: UnitPrice 100, Quantity 2, CostPrice 70,
                                // tax-exclusive, Discount 20 gives a discounted 160 against a cost
                                // of 140, a margin of 12.5%. With a minimum of 20 the target is
                                // 140 / 0.8 = 175, so Discount is reset to (200 - 175) / 200 * 100
                                // = 12.5.
                                if (Math.Round(((usrDiscountedPrice - usrAmntCost) / usrDiscountedPrice) * 100, 1) < usrMaxGP)
                                {

                                    usrDiscountedPrice = usrDiscountedPrice = (usrAmntCost / (1 - (usrMaxGP / 100)));
                                    double newDisc = ((tmpDivide - usrDiscountedPrice) / tmpDivide) * 100;
                                    gVLineItems.SetRowCellValue(i, "Discount", Math.Round(newDisc, 1));
                                }
                            }
                            CalculateLineTotals();
                        }
                        break;
                    }
                case 14: // IntUnitPrice
                    {
                        // A foreign price typed while the toggle is off is multiplied by the
                        // exchange rate to give UnitPrice. The re-entered case 5 runs its checks
                        // but does not convert back, because that needs the toggle on.
                        if (IsInternational & !tgSwitchCurrency.IsOn & !ChangedByLocal)
                        {
                            double tmpEditPrice = Convert.ToDouble(gVLineItems.GetRowCellValue(i, "IntUnitPrice"));
                            gVLineItems.SetRowCellValue(i, "UnitPrice", Math.Round((decimal)tmpEditPrice * (decimal)IVH.ExchangeRate.Value, 2));
                        }
                        CalculateLineTotals();
                        break;
                    }
            }

            // Below-cost check after a price or discount edit.
            if ((e.Column.ColumnHandle == 5 && (CellChanging == 5 || CellChanging == 14 || CellChanging == 22))
                | (e.Column.ColumnHandle == 7 && CellChanging == 7))
                WarnIfBelowCost(new InvoiceLine[] { gVLineItems.GetRow(i) as InvoiceLine });


            // Quantity edits check stock by size and sizes being taken back.
            if (e.Column.FieldName == "Quantity")
            {
                // These run for every Quantity change, including Quantity values this handler
                // writes itself from case 21.
                WarnIfSizeShort();
                WarnIfSizeReturned();
            }
        }


		/// <summary>
		/// Works on SelectedRow rather than on an edited row handle. Total is UnitPrice times
		/// Quantity rounded to two decimals. For tax-inclusive retail the discount comes off the
		/// net amount and tax is added back. Total 230 with TAX 15 and Discount 10 gives net 200,
		/// 180 after discount, and 207 with tax.
		/// </summary>
		private void CalculateLineTotals()
		{
            // The foreign totals take the discount straight off IntTotal, without splitting out
            // tax and without rounding.
            if (IsInternational)
            {
                gVLineItems.SetRowCellValue(SelectedRow, "IntTotal", (Convert.ToDouble(gVLineItems.GetRowCellValue(SelectedRow, "IntUnitPrice")) * Convert.ToDouble(gVLineItems.GetRowCellValue(SelectedRow, "Quantity"))));
                gVLineItems.SetRowCellValue(SelectedRow, "IntDiscountedTotal", Convert.ToDouble(gVLineItems.GetRowCellValue(SelectedRow, "IntTotal")) - Convert.ToDouble(gVLineItems.GetRowCellValue(SelectedRow, "IntTotal")) * (Convert.ToDouble(gVLineItems.GetRowCellValue(SelectedRow, "Discount")) / 100));
            }

			double tmpUnitTotal = Math.Round(Convert.ToDouble(gVLineItems.GetRowCellValue(SelectedRow, "UnitPrice")) * Convert.ToDouble(gVLineItems.GetRowCellValue(SelectedRow, "Quantity")),2);
            gVLineItems.SetRowCellValue(SelectedRow, "Total", tmpUnitTotal);

			double tmpTaxRate = Convert.ToDouble(gVLineItems.GetRowCellValue(SelectedRow, "TAX"));
			double tmpDiscount = Convert.ToDouble(gVLineItems.GetRowCellValue(SelectedRow, "Discount"));
            double tmpDivide = 0;
			double tmpDiscountedTotal  = 0;
            // A zero tax rate in the retail branch skips the divide, so the discount comes
            // straight off Total.
            if (IsWholesale | !TaxInclusiveRetail)  // Wholesale Pricing or Tax Exclusive
			{
				tmpDivide = tmpUnitTotal;
				tmpDiscountedTotal = tmpDivide - (tmpDivide * (tmpDiscount / 100));
			}
			else // Retail Pricing Tax Is Inclusive
			{
				tmpDivide = tmpTaxRate > 0 ? tmpUnitTotal / ((tmpTaxRate / 100) + 1) : tmpUnitTotal;
				tmpDiscountedTotal = tmpTaxRate > 0 ? (tmpDivide - (tmpDivide * (tmpDiscount / 100))) * ((tmpTaxRate / 100) + 1) : tmpDivide - (tmpDivide * (tmpDiscount / 100));
			}
            gVLineItems.SetRowCellValue(SelectedRow, "Discounted_Total", tmpDiscountedTotal);
		}

        private void bbtnInventoryView_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Reads the part number from SelectedRow, the last row the user reached.
            clsFormView.ViewInventory(gVLineItems.GetRowCellValue(SelectedRow, "PartNumber").ToString());
        }

        private void gVLineItems_ShownEditor(object sender, EventArgs e)
        {
            // BeginInvoke defers SelectAll until the editor has finished showing, so that typing
            // replaces the whole cell value.
            this.BeginInvoke(new Action(() => gVLineItems.ActiveEditor.SelectAll()));
        }


        private void UserRights()
        {
            // Copies the user's rights into the fields the grid handlers read; iInvoiceMax is the
            // cap applied in case 7.
            iInvoiceMax = melvinix.PubClass.InvoiceMax;
            iInvoiceAmend = melvinix.PubClass.InvoiceAmend;
            iInvoiceDiscount = melvinix.PubClass.InvoiceDiscount;
            iInvoicePriceOverride = melvinix.PubClass.InvoicePriceOverride;
            // The price override flag gates all three price columns together. Without it a price
            // cannot be changed through PriceByUnit or the foreign price either.
            colUnitPrice.OptionsColumn.AllowEdit = iInvoicePriceOverride;
            colIntUnitPrice.OptionsColumn.AllowEdit = iInvoicePriceOverride;
            colPriceByUnit.OptionsColumn.AllowEdit = iInvoicePriceOverride;
            colDiscount.OptionsColumn.AllowEdit = iInvoiceDiscount;
            this.txtDiscountPerc.Enabled = iInvoiceDiscount;
            this.cmbPaymentType.Enabled = melvinix.PubClass.PaymentOverride;
            // The supervisor button is shown only to users who are not supervisors.
            if(melvinix.PubClass.IsSupervisor)
            {
                btnSupervisor.Visible = false;
            }
            else
            {
                btnSupervisor.Visible = true;
            }

            // Item search follows the form's IsSuperVisor, not the PubClass flag read above.
            ISL.btnItemSearch.Enabled = IsSuperVisor;
            
        }

        private List<KeyValuePair<InvoiceLine, string>> SizeReturnLines()
        {
            // Keeps only negative alias lines whose alias code is neither blank nor "NA", and
            // builds a text for each, such as "Size 8 Red of ABC1". The alias code stands in when
            // Size is blank or "NA", and the colour is left out when it is blank or "NA". A suffix
            // is added when AliasEverSold is false for this invoice number.
            return NegativeLines()
                .Where(l => l.Quantity.GetValueOrDefault() < 0
                            && l.IsAlias
                            && !string.IsNullOrWhiteSpace(l.AliasItemcode)
                            && l.AliasItemcode.Trim() != "NA")
                .Select(l => new KeyValuePair<InvoiceLine, string>(l,
                        "Size " + (((l.Size ?? "").Trim().Length > 0
                            && l.Size.Trim() != "NA") ? l.Size.Trim() : l.AliasItemcode.Trim())
                        + (((l.Colour ?? "").Trim().Length > 0
                            && l.Colour.Trim() != "NA") ? " " + l.Colour.Trim() : "")
                        + " of " + (l.PartNumber ?? "").Trim()
                        + (InventoryAliasDL.AliasEverSold(l.PartNumber, l.AliasItemcode, txtInvoiceNumber.Text)
                            ? ""
                            : ": this size was never sold here")))
                .ToList();
        }

        /// <summary>
        /// Warns once per line when an alias size is being taken back on the
        /// till with a negative quantity, pointing to Credit Exchange or a
        /// credit note instead.
        /// </summary>
        private void WarnIfSizeReturned()
        {
            // Lines already in SizeReturnWarned are dropped, and the rest are added to it before
            // the message is shown. All new lines then share one box, one line each.
            List<KeyValuePair<InvoiceLine, string>> lines = SizeReturnLines()
                .Where(x => !SizeReturnWarned.Contains(x.Key))
                .ToList();
            if (lines.Count == 0) return;

            foreach (var x in lines) SizeReturnWarned.Add(x.Key);

            string detail = string.Join("\r\n", lines.Select(x => x.Value));
            DevExpress.XtraEditors.XtraMessageBox.Show(
                "A size is being taken back on the till:\r\n\r\n" + detail
                + "\r\n\r\nPlease use Credit Exchange (or a credit note) instead: it takes the size from the customer's invoice, so the right size goes back into stock. Check the label before you carry on.",
                "Size Returned",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Looks for short stock on the sizes sold as an alias, keyed by alias
        /// code and warehouse, and on plain items sold without a size, keyed by
        /// part number and warehouse. The warnings are kept for the audit trail
        /// and shown as a message; the sale is not blocked.
        /// </summary>
        private void WarnIfSizeShort()
        {
            // Only positive quantities are counted, so lines that take stock back never offset
            // sales in the totals below.
            var lines = bsInvoiceLine.List
                .OfType<InvoiceLine>()
                .Where(l => l.Quantity.GetValueOrDefault() > 0)
                .ToList();

            // Alias lines are summed per alias code and warehouse, with a null warehouse treated
            // as blank. Two lines of 2 and 3 for the same size in the same warehouse are checked
            // as 5.
            var alienQty = lines
                .Where(l => l.IsAlias
                            && !string.IsNullOrWhiteSpace(l.AliasItemcode)
                            && l.AliasItemcode.Trim() != "NA")
                .GroupBy(l => new
                {
                    A = l.AliasItemcode.Trim(),
                    W = (l.Warehouse ?? "").Trim(),
                })
                .Select(g => Tuple.Create(g.Key.A, g.Key.W,
                    g.Sum(l => (double)l.Quantity.GetValueOrDefault())))
                .ToList();

            // The query is skipped when no alias lines exist. Its results are appended, so
            // SizeWarnings grows over the life of the invoice.
            var warnings = alienQty.Count == 0
                ? new List<KeyValuePair<string, string>>()
                : MelvinixDataLib.InventoryAliasDL
                    .SizeShortWarnings(alienQty, SizeWarned);
            SizeWarnings.AddRange(warnings);

            // This filter takes exactly the lines the alias filter rejected, and drops those with
            // a blank part number.
            var itemQty = lines
                .Where(l => !l.IsAlias
                            || string.IsNullOrWhiteSpace(l.AliasItemcode)
                            || l.AliasItemcode.Trim() == "NA")
                .Where(l => !string.IsNullOrWhiteSpace(l.PartNumber))
                .GroupBy(l => new
                {
                    P = l.PartNumber.Trim(),
                    W = (l.Warehouse ?? "").Trim(),
                })
                .Select(g => Tuple.Create(g.Key.P, g.Key.W,
                    g.Sum(l => (double)l.Quantity.GetValueOrDefault())))
                .ToList();

            var itemWarnings = itemQty.Count == 0
                ? new List<KeyValuePair<string, string>>()
                : MelvinixDataLib.InventoryDL
                    .ItemShortWarnings(itemQty, SizeWarned);
            // Item warnings go to StockWarnings, which LogSizeWarnings logs as Update, while size
            // warnings are logged as Insert.
            StockWarnings.AddRange(itemWarnings);

            // The message title reads "Size Not In Stock" when any size warning exists, and "Not
            // In Stock" when only item warnings do.
            if (warnings.Count + itemWarnings.Count == 0) return;

            string detail = string.Join("\r\n\r\n",
                warnings.Concat(itemWarnings).Select(w => w.Value));
            XtraMessageBox.Show(
                detail + "\r\n\r\nYou can carry on with the sale. It will be noted in the audit trail when the invoice is closed.",
                warnings.Count > 0 ? "Size Not In Stock" : "Not In Stock",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Writes one audit entry for each collected warning, passing its key, its text and the
        /// trimmed invoice number. In size warnings, each line break followed by three spaces is
        /// folded into one space. Stock warnings are logged as they are, and neither list is
        /// cleared here.
        /// </summary>
        private void LogSizeWarnings()
        {
            string invNo = txtInvoiceNumber.Text.Trim();
            foreach (var w in SizeWarnings)
            {
                Loging.Log(DateTime.Now, melvinix.PubClass.PUserName,
                    AuditTrail.FunctionType.Invoice, AuditTrail.ActionType.Insert,
                    w.Key, AuditTrail.ObjectType.InvoiceLine,
                    invNo, "", "", w.Value.Replace("\r\n   ", " "));
            }
            foreach (var w in StockWarnings)
            {
                Loging.Log(DateTime.Now, melvinix.PubClass.PUserName,
                    AuditTrail.FunctionType.Invoice, AuditTrail.ActionType.Update,
                    w.Key, AuditTrail.ObjectType.InvoiceLine,
                    invNo, "", "", w.Value);
            }
        }
    }
}
