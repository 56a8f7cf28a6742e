/*
 * A form for exchanging goods against an earlier invoice, driven by three inputs. Pressing Enter
 * on an invoice number fills the exchange header CEH from that invoice and binds a zero-quantity
 * credit line for each invoice line that still has quantity left to credit. Each scanned item
 * becomes an exchange invoice line, and stock is checked for size variants. CalculateTotals then
 * rebuilds the credit and invoice totals into Totals, the text boxes and CEH, and it enables
 * saving only when both sides have quantity. SaveLines writes both bound lists through the data
 * context FDB, one SubmitChanges per line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraReports.UI;
using MelvinixDataLib;
using System.Resources;
using System.Transactions;

namespace MiraLin
{
    public partial class frmCreditExchange : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Total the header from the credit and invoice lines
        /// </summary>
        private void CalculateTotals()
        {
            try
            {
                // Separate running sums for the credit side and the new-invoice side, so each
                // starts at zero on every call and totals are never carried over from a previous
                // call.
                var CLines = new MelvinixDataLib.TransactionsDLLinq.ExclVATInl();
                var ILines = new MelvinixDataLib.TransactionsDLLinq.ExclVATInl();

                // Totals is replaced rather than updated, so the figures in it always come from
                // this pass alone.
                Totals = new MelvinixDataLib.TransactionsDLLinq.ExclVATInlALL();

                foreach (var item in bsCreditExchangeCreditLines.List.OfType<CreditExchangeCreditLine>().ToList())
                {
                    // For retail, Total already includes VAT and is split out: Total 115 at TAX 15
                    // gives ExclVAT 115 / 1.15 = 100. For wholesale, Total is taken as the
                    // exclusive amount.
                    CLines.ExclVAT = CLines.ExclVAT + (CEH.IsWholeSale == false ? (double)item.Total / (((double)item.TAX / 100) + 1) : (double)item.Total);
                    // VAT is the difference between the inclusive and exclusive amounts. Retail
                    // 115 at 15 gives 115 - 100 = 15. Wholesale 100 at 15 gives 100 * 1.15 - 100 =
                    // 15.
                    CLines.VAT     = CLines.VAT     + (CEH.IsWholeSale == false ? (Convert.ToDouble(item.Total) - Convert.ToDouble(item.Total / ((Convert.ToDouble(item.TAX) / 100) + 1))) : (Convert.ToDouble(item.Total) * ((Convert.ToDouble(item.TAX) / 100) + 1)) - (Convert.ToDouble(item.Total)));
                    // Retail keeps Total as the inclusive amount, and wholesale adds the tax. Both
                    // examples therefore end at 115 inclusive.
                    CLines.InclVAT = CLines.InclVAT + (CEH.IsWholeSale == false ? Convert.ToDouble(item.Total) : Convert.ToDouble(item.Total) * ((Convert.ToDouble(item.TAX) / 100) + 1));
                    CLines.Qty     = CLines.Qty     + (double)item.Quantity;
                }

                // Invoice lines use the same formulas, applied to DiscountedTotal instead of
                // Total. The list is kept so its count can choose the branch below.
                var InvLines = bsCreditExchangeInvoiceLines.List.OfType<CreditExchangeInvoiceLine>().ToList();
                foreach (var item in InvLines)
                {
                    ILines.ExclVAT = ILines.ExclVAT + (CEH.IsWholeSale == false ? (double)item.DiscountedTotal / (((double)item.TAX / 100) + 1) : (double)item.DiscountedTotal);
                    ILines.VAT     = ILines.VAT     + (CEH.IsWholeSale == false ? (Convert.ToDouble(item.DiscountedTotal) - Convert.ToDouble(item.DiscountedTotal / ((Convert.ToDouble(item.TAX) / 100) + 1))) : (Convert.ToDouble(item.DiscountedTotal) * ((Convert.ToDouble(item.TAX) / 100) + 1)) - (Convert.ToDouble(item.DiscountedTotal)));
                    ILines.InclVAT = ILines.InclVAT + (CEH.IsWholeSale == false ? Convert.ToDouble(item.DiscountedTotal) : Convert.ToDouble(item.DiscountedTotal) * ((Convert.ToDouble(item.TAX) / 100) + 1));
                    ILines.Qty     = ILines.Qty     + (double)item.Quantity;
                }

                Totals.ExclVATC = CLines.ExclVAT;
                Totals.VATC = CLines.VAT;
                Totals.InclVATC = CLines.InclVAT;
                Totals.TotalCreditQty = CLines.Qty;

                // With no invoice lines, the invoice figures are forced to zero. The amount due is
                // then the credit's inclusive amount made negative: a credit of 115 gives -115.
                if (InvLines.Count > 0)
                {
                    Totals.ExclVATI = ILines.ExclVAT;
                    Totals.VATI = ILines.VAT;
                    Totals.InclVATI = ILines.InclVAT;
                    // The new goods less the credit, each VAT-inclusive. An invoice of 230 against
                    // a credit of 115 gives 115, and a result below zero means the credit is
                    // larger.
                    Totals.AmountDue = ILines.InclVAT - CLines.InclVAT;
                    Totals.TotalInvQty = ILines.Qty;
                }
                else
                {
                    Totals.ExclVATI = 0.00;
                    Totals.VATI = 0.00;
                    Totals.InclVATI = 0.00;
                    Totals.AmountDue = CLines.InclVAT * -1;
                    Totals.TotalInvQty = 0;
                }

                // The displayed values are rounded to two decimals and formatted with group
                // separators. The unrounded values stay in Totals.
                txtExclCredit.Text = Math.Round(Totals.ExclVATC, 2).ToString("N2");
                txtVATCredit.Text = Math.Round(Totals.VATC, 2).ToString("N2");
                txtInclCredit.Text = Math.Round(Totals.InclVATC, 2).ToString("N2");
                txtExclInv.Text = Math.Round(Totals.ExclVATI, 2).ToString("N2");
                txtVATInv.Text = Math.Round(Totals.VATI, 2).ToString("N2");
                txtInclInv.Text = Math.Round(Totals.InclVATI, 2).ToString("N2");
                txtAmountDue.Text = Math.Round(Totals.AmountDue, 2).ToString("N2");
                TotalCreditQty = Totals.TotalCreditQty;
                TotalInvoiceQty = Totals.TotalInvQty;
                txtTotalCreditQty.Text = TotalCreditQty.ToString("N2");
                txtTotalInvoiceQty.Text = TotalInvoiceQty.ToString("N2");

                // The header receives the same rounded values that are shown, so the saved figures
                // match the screen.
                CEH.ExclusiveCred = Math.Round(Totals.ExclVATC, 2);
                CEH.VATCred = Math.Round(Totals.VATC, 2);
                CEH.InclusiveCred = Math.Round(Totals.InclVATC, 2);
                CEH.ExclusiveInv = Math.Round(Totals.ExclVATI, 2);
                CEH.VATInv = Math.Round(Totals.VATI, 2);
                CEH.InclusiveInv = Math.Round(Totals.InclVATI, 2);
                CEH.TotalExchange = Math.Round(Totals.AmountDue, 2);

                // Save stays disabled until at least one unit is being credited and at least one
                // unit is on the new invoice. Any exception above disables the button instead.
                CreditQtyOK = TotalCreditQty > 0;
                InvoiceQtyOK = TotalInvoiceQty > 0;
                btnSave.Enabled = CreditQtyOK && InvoiceQtyOK;
            }
            catch (Exception ex)
            {
                btnSave.Enabled = false;
                XtraMessageBox.Show((ex.InnerException ?? ex).Message, "Credit Exchange", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Writes both bound line lists to the database. It ends any pending grid edit first so
        /// that typed quantities reach the objects, and it shows the innermost message of the first
        /// failure. Lines submitted before that failure stay saved.
        /// </summary>
        private void SaveLines()
        {
            try
            {
                //Credit lines
                bsCreditExchangeCreditLines.EndEdit();
                foreach (var item in bsCreditExchangeCreditLines.List.OfType<CreditExchangeCreditLine>().ToList())
                {
                    //Only save the lines with a quantity selected>0
                    if (item.Quantity > 0.00)
                    {
                        //Credit
                        CLine = new MelvinixDataLib.CreditExchangeCreditLine();
                        // The bound object itself becomes CLine, so changes made here, such as the
                        // shortened description, also show in the grid.
                        CLine = item;
                        // The description is cut to its first 49 characters.
                        if(CLine.Description.Length > 49) CLine.Description = CLine.Description.Substring(0, 49);

                        // A line counts as already stored if a row with the same CNLineID returns
                        // a PartNumber. Only lines with no such row are queued for insert.
                        // SubmitChanges still runs so that edits to tracked lines are persisted.
                        if (FDB.CreditExchangeCreditLines.Where(x => x.CNLineID == CLine.CNLineID).Select(IL => IL.PartNumber).FirstOrDefault() == null)
                        {
                            FDB.CreditExchangeCreditLines.InsertOnSubmit(CLine);
                        }
                        // Each line is submitted on its own, so a failure part-way through leaves
                        // the earlier lines committed.
                        FDB.SubmitChanges();
                    }
                }
                //Invoice lines
                bsCreditExchangeInvoiceLines.EndEdit();
                // Unlike credit lines, every invoice line is saved whatever its quantity. The same
                // 49-character cut and ILineID existence check apply.
                foreach (var item in bsCreditExchangeInvoiceLines.List.OfType<CreditExchangeInvoiceLine>().ToList())
                {
                    //Invoice
                    ILine = new MelvinixDataLib.CreditExchangeInvoiceLine();
                    ILine = item;
                    if (ILine.Description.Length > 49) ILine.Description = ILine.Description.Substring(0, 49);

                    if (FDB.CreditExchangeInvoiceLines.Where(x => x.ILineID == ILine.ILineID).Select(IL => IL.PartNumber).FirstOrDefault() == null)
                    {
                        FDB.CreditExchangeInvoiceLines.InsertOnSubmit(ILine);
                    }
                    FDB.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show((ex.InnerException ?? ex).Message.ToString(), "Credit Exchange", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Reacts when the scan-line control disables its text box, which is taken here as the sign
        /// that its ISCLine is ready. The customer's VAT flag, the wholesale flag and the default
        /// warehouse are copied into ISL before its line is read.
        /// </summary>
        private void txtScanLine_EnabledChanged(object sender, EventArgs e)
        {
            if (ISL.txtScanLine.Enabled == false)
            {
                ISL.CustVatable = CEH.NoVat;
                ISL.IsWholesale = CEH.IsWholeSale;
                ISL.ThisWarehouse = UserDefaultWH;
                ISCLine = new MelvinixDataLib.InventoryDLLINQ.ItemScannedLine();
                // The object just created is replaced by the control's own line, so AddNewLine
                // receives ISL.ISCLine.
                ISCLine = ISL.ISCLine;
                AddNewLine(ISCLine);
                // The stock warning runs after the line is added, so the new quantity counts
                // toward the pending totals.
                WarnIfSizeShort();
                // Turning the box back on raises this event again. The disabled check above makes
                // that second call do nothing.
                ISL.txtScanLine.Enabled = true;
                ISL.txtScanLine.Focus();
            }
        }

        /// <summary>
        /// Checks scanned size-variant lines against stock and shows a single non-blocking message
        /// for any that fall short.
        /// </summary>
        private void WarnIfSizeShort()
        {
            // Pending qty per (alias item, warehouse)
            var pending = bsCreditExchangeInvoiceLines.List.OfType<CreditExchangeInvoiceLine>()
                .Where(l => l.IsAlias && !string.IsNullOrWhiteSpace(l.AliasItemcode)
                            && l.AliasItemcode.Trim() != "NA" && l.Quantity.GetValueOrDefault() > 0)
                .GroupBy(l => new { A = l.AliasItemcode.Trim(), W = (l.Warehouse ?? "").Trim() })
                .Select(g => Tuple.Create(g.Key.A, g.Key.W, g.Sum(l => l.Quantity.GetValueOrDefault())))
                .ToList();

            // Only alias lines with a real alias code (not blank and not "NA") and a positive
            // quantity are counted. Two lines for the same trimmed alias and warehouse are summed,
            // so 2 and 1 become 3. With nothing pending there is nothing to check.
            if (pending.Count == 0) return;

            // SizeWarned is passed in with the pending list. When no warnings come back, no
            // message is shown.
            var warnings = MelvinixDataLib.InventoryAliasDL.SizeShortWarnings(pending, SizeWarned);
            if (warnings.Count == 0) return;

            // The warning texts are separated by blank lines, and the user may carry on with the
            // exchange.
            XtraMessageBox.Show(
                string.Join("\r\n\r\n", warnings.Select(w => w.Value)) + "\r\n\r\nYou can carry on with the exchange.",
                "Size Not In Stock", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Loads an invoice when Enter (key value 13) is pressed in the invoice-number box. Any
        /// exception ends the load with a message, leaving whatever header fields were already
        /// set.
        /// </summary>
        private void txtInvoiceNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13) //Enter
            {
                try
                {
                    // The number is trimmed and upper-cased before both the header lookup and the
                    // line query, so " inv1 " and "INV1" find the same invoice.
                    string InvNumber = txtInvoiceNumber.Text.Trim().ToUpper();
                    CreditExchangeInvoiceInfo = TransactionsDLLinq.GetCredExchCustInfo(InvNumber);
                    CEH.InvoiceNumber = CreditExchangeInvoiceInfo.InvoiceNumber;
                    CEH.InvInvoiceDate = CreditExchangeInvoiceInfo.ClosedDate;
                    CEH.PaymentType = CreditExchangeInvoiceInfo.PaymentType;
                    // The new invoice number starts empty, and the exchange invoice date is
                    // stamped with the current time.
                    CEH.NewInvoiceNumber = string.Empty;
                    CEH.ExchInvDate = DateTime.Now;
                    CEH.UserName = melvinix.PubClass.PUserName;
                    CEH.CreditExchangeDate = DateTime.Now; //date of exchange not invoice
                    CEH.CustomerNumber = CreditExchangeInvoiceInfo.CustNumber;
                    CEH.CustomerName = CreditExchangeInvoiceInfo.CustName;
                    CEH.Address1 = CreditExchangeInvoiceInfo.Add1;
                    CEH.Address2 = CreditExchangeInvoiceInfo.Add2;
                    CEH.Address3 = CreditExchangeInvoiceInfo.Add3;
                    CEH.Address4 = CreditExchangeInvoiceInfo.Add4;
                    CEH.AddressCode = CreditExchangeInvoiceInfo.AddCode;
                    CEH.Warehouse = CreditExchangeInvoiceInfo.Warehouse;
                    CEH.Salesman = CreditExchangeInvoiceInfo.SalesPerson;
                    CEH.Notes = string.Empty;
                    CEH.NoVat = CreditExchangeInvoiceInfo.VAT;
                    CEH.IsWholeSale = CreditExchangeInvoiceInfo.IsWholesale;
                    // All money totals start at zero and the exchange is open and not invoiced.
                    // CalculateTotals fills the totals in later.
                    CEH.ExclusiveCred = 0.00;
                    CEH.VATCred = 0.00;
                    CEH.InclusiveCred = 0.00;
                    CEH.ExclusiveInv = 0.00;
                    CEH.VATInv = 0.00;
                    CEH.InclusiveInv = 0.00;
                    CEH.TotalExchange = 0.00;
                    CEH.Closed = false;
                    CEH.Invoiced = false;
                    CEH.PaymentMethod = TransactionsDLLinq.GetInvoicePaymentMethod(InvNumber).ToString();

                    //Get invoice lines with a Qty left to be credited
                    INVLines = new List<InvoiceLine>();
                    // Only lines with quantity still to credit are loaded. Quantity 3 with
                    // CreditQty 1 is included, while CreditQty 3 is left out.
                    INVLines = FDB.InvoiceLines.Where(x => x.InvoiceNumber == InvNumber && x.Quantity > Convert.ToDouble(x.CreditQty)).ToList();
                    //read the invoice lines into creditlines ready for the user to edit
                    CreditExchangeCreditLines = new List<CreditExchangeCreditLine>();
                    foreach (var Line in INVLines)
                    {
                        MelvinixDataLib.CreditExchangeCreditLine CEC = new MelvinixDataLib.CreditExchangeCreditLine();
                        CEC.CreditExchangeNumber = CreditExchangeNumber;
                        CEC.PartNumber = Line.PartNumber;
                        CEC.Description = Line.Description;
                        CEC.InvoiceQty = Line.Quantity;
                        // Credit quantity and total start at zero so the user chooses what to
                        // return. Unchosen lines are later skipped by SaveLines.
                        CEC.Quantity = 0.0;
                        // The per-unit price is taken from the discounted line total: 100.00 over
                        // 3 units gives 33.33. A missing Quantity, Discounted_Total or CreditQty
                        // throws and ends the load.
                        CEC.UnitPrice = Math.Round(Line.Discounted_Total.Value / Line.Quantity.Value, 2);
                        CEC.Total = 0.00;
                        CEC.CreditQty = Line.CreditQty.Value;
                        CEC.Warehouse = Line.Warehouse;
                        CEC.Serialnumber = Line.Serialnumber;
                        CEC.TAX = Line.TAX;
                        CEC.IsAlias = Line.IsAlias;
                        CEC.Colour = Line.Colour;
                        CEC.Size = Line.Size;
                        CEC.AliasItemcode = Line.AliasItemcode;
                        CreditExchangeCreditLines.Add(CEC);
                    }
                    // The same line objects are added to the header's collection and bound to the
                    // grid, so edits in the grid are seen by both.
                    CEH.CreditExchangeCreditLines.Clear();
                    CEH.CreditExchangeCreditLines.AddRange(CreditExchangeCreditLines);
                    bsCreditExchangeCreditLines.DataSource = CreditExchangeCreditLines;
                    // The scan line is prepared only after the credit lines are in place.
                    LoadScanLine();
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show((ex.InnerException ?? ex).Message, "Credit Exchange", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Adds or increments an exchange invoice line for a scanned item when Enter is pressed.
        /// Any exception ends the step with a message.
        /// </summary>
        private void txtScanLine_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13) //Enter
            {
                try
                {
                    string itemcode = ((Control)sender).Text.Trim();
                    string Stock_Code = string.Empty;
                    string Warehouse;
                    MelvinixDataLib.InventoryDLLINQ.ItemLookup item = new MelvinixDataLib.InventoryDLLINQ.ItemLookup();
                    // Stock_Code only changes from empty when a lookup result comes back, and that
                    // change is what the final totals check relies on.
                    item = MelvinixDataLib.InventoryDLLINQ.GetItemCode(itemcode);
                    if (item != null)
                    {
                        Stock_Code = item.ItemCode;

                        // Serial-tracked items are skipped here, so no line is written for them.
                        if (MelvinixDataLib.InventoryDL.IsSerialInvItem(Stock_Code) == false)
                        {
                            Warehouse = MelvinixDataLib.InventoryDLLINQ.GetItemWarehouse(Stock_Code);
                            MelvinixDataLib.InventoryDLLINQ.ItemPriceAndCost priceandcost = MelvinixDataLib.InventoryDLLINQ.GetItemPriceAndCosts(Stock_Code, chkIsWholsale.Checked, false, 0, 0, TaxTypeList, CreditExchangeInvoiceInfo.VAT, "NA");
                            var HQ = MelvinixDataLib.InventoryDL.GetInventoryWHOHQty(Stock_Code, Warehouse); //Warehouse on Hand
                            var SQ = MelvinixDataLib.InventoryDL.GetInventoryWHOHQtyCons(Stock_Code, Warehouse); //Warehouse on Cons

                            // An item already on this exchange's invoice is normally incremented.
                            // When the price data reports NotTally, a separate one-unit line is
                            // inserted instead.
                            if (MelvinixDataLib.TransactionsDLLinq.IsItemInCEInvoiceLine(Stock_Code, CreditExchangeNumber))
                            {
                                if (priceandcost.NotTally)
                                {
                                    MelvinixDataLib.TransactionsDLLinq.InsertCreditExchangeInvoiceLine(CreditExchangeNumber, Stock_Code, priceandcost.Description, 1.00, priceandcost.UnitPrice, priceandcost.UnitPrice, 0.00, priceandcost.UnitPrice, Warehouse, "", false, 0.00, 0.00, Convert.ToDouble(priceandcost.TaxPercentage));
                                }
                                else
                                {
                                    // The stored quantity is raised by one, and every amount is
                                    // recalculated from the current unit price: quantity 2 at
                                    // 50.00 becomes 3 and 150.00.
                                    var Qty = MelvinixDataLib.TransactionsDLLinq.GetCEInvoiceLineQty(Stock_Code, CreditExchangeNumber); //Qty on Invoice
                                    MelvinixDataLib.TransactionsDLLinq.UpdateCreditExchangeInvoiceLinesValueLine(Stock_Code, CreditExchangeNumber, Qty + 1, (Qty + 1) * priceandcost.UnitPrice, 0.00, (Qty + 1) * priceandcost.UnitPrice);
                                }
                            }
                            else
                            {
                                // A first scan of an item inserts a single unit at the item's unit
                                // price and tax percentage, in the item's own warehouse.
                                MelvinixDataLib.TransactionsDLLinq.InsertCreditExchangeInvoiceLine(CreditExchangeNumber, Stock_Code, priceandcost.Description, 1.00, priceandcost.UnitPrice, priceandcost.UnitPrice, 0.00, priceandcost.UnitPrice, Warehouse, "", false, 0.00, 0.00, Convert.ToDouble(priceandcost.TaxPercentage));
                            }
                        }
                    }
                    // Totals are recalculated only when an item was found.
                    if (Stock_Code != string.Empty)
                    {
                        CalculateTotals();
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show((ex.InnerException ?? ex).Message, "Credit Exchange", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Releases the designer's components only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
