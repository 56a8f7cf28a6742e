/*
 * Builds and totals the lines of the current invoice header IVH, whose lines are bound through
 * bsInvoiceLine. Picks from the alias dialog either add quantity to an existing line with the same
 * alias code or append a new line with its tax, discount, cost and foreign-currency fields filled
 * in. Any edit to a bound line raises CurrencyManager_ItemChanged, which calls CalcTotals to sum
 * the lines into the summary boxes and into IVH, so the header totals and InvoiceTotal are only
 * current after that pass. CalculateMinimumDeposit and CreditBalanceUpdate read those totals
 * afterwards. LoadCustomerFromExternalDocuments fills the header and form state from a customer
 * record, or from the quote header when the invoice comes from a quote, and CheckAmmo and
 * PrintSerialInfoLabel guard firearm-related sales.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MelvinixDataLib;
using static MelvinixDataLib.FinancialDLLinq;
using static MelvinixDataLib.InventoryDLLINQ;
using MelvinixFAC;
using MelvinixFAC.Classes;
using MelvinixLabel;
using static MiraLin.Inventories;

namespace MiraLin
{
    public partial class frmInvoiceN : XtraForm, IInvoiceForm
    {
        private void AddAliasLines(ItemScannedLine Line)
        {
            // InvAliases is reset before the dialog opens, so a cancelled dialog leaves it empty
            // rather than still holding the previous selection.
            InvAliases = new List<InventoryAliasList>();
            var frSA = new frmSelectAliases {Description = Line.Description, ItemCode = Line.ItemCode};
            frSA.ShowDialog();
            if (frSA.DialogResult != DialogResult.OK) { frSA.Dispose(); return; }

            InvAliases = frSA.InvAliases;
            frSA.Dispose();
            foreach (var item in InvAliases)
            {
                double newitemtotal2 = 0;

                // Only the first line with the same alias code is found, so repeated picks of one
                // alias build up on a single line; when nothing matches, rw comes back as -1 and a
                // new line is added below.
                var InvLines = bsInvoiceLine.List.OfType<InvoiceLine>()
                    .ToList().Find(f => f.AliasItemcode == item.Alias);


                var rw = bsInvoiceLine.IndexOf(InvLines);
                if (rw > -1)
                {
                    // Moving Position makes Current the matched line, so the edits below land on
                    // the bound object.
                    bsInvoiceLine.Position = rw;
                    INVLine = new InvoiceLine();
                    INVLine = (InvoiceLine) bsInvoiceLine.Current;
                    INVLine.Quantity = INVLine.Quantity + item.Qty;
                    // The total is recomputed from the alias selling price times the new
                    // accumulated quantity rather than added to the old total: 2 already on the
                    // line plus 1 more at 10.50 gives 31.50.
                    INVLine.Total = Math.Round(Convert.ToDouble(item.ASelling * INVLine.Quantity), 2);
                    INVLine.Units = Line.Units;
                    INVLine.PriceByUnit = Math.Round(item.ASelling / INVLine.Units, 2);
                    INVLine.UnitQty = INVLine.Quantity.Value * Line.Units;
                    // Wholesale or tax-exclusive retail applies the discount percentage straight
                    // to the total, so 100 with 10 percent gives 90.
                    if (IVH.IsWholesale || !TaxInclusiveRetail)
                    {
                        newitemtotal2 = INVLine.Total.Value;
                        INVLine.Discounted_Total = newitemtotal2 - newitemtotal2 * INVLine.Discount.Value / 100;
                    }
                    else
                    {
                        // Tax-inclusive retail strips tax, applies the discount, then adds tax
                        // back: 115 at 15 percent tax becomes 100, then 90 after 10 percent off,
                        // then 103.50.
                        newitemtotal2 = INVLine.TAX > 0 ? INVLine.Total.Value/(INVLine.TAX/100 + 1) : INVLine.Total.Value;
                        INVLine.Discounted_Total = INVLine.TAX > 0
                            ? (newitemtotal2 - newitemtotal2*INVLine.Discount.Value/100)*(INVLine.TAX/100 + 1)
                            : newitemtotal2 - newitemtotal2*INVLine.Discount.Value/100;
                    }
                }
                else
                {
                    INVLine = new InvoiceLine();
                    // AddNew appends a bound line and makes it Current, which replaces the object
                    // created just above.
                    bsInvoiceLine.AddNew();
                    INVLine = (InvoiceLine) bsInvoiceLine.Current;

                    INVLine.InvoiceNumber = InvoiceNumber;
                    INVLine.PartNumber = Line.ItemCode;
                    // Descriptions longer than 49 characters are cut to their first 48 characters,
                    // so a 60-character description keeps 48 and one of exactly 49 is kept whole.
                    INVLine.Description = Line.Description.Length > 49
                        ? Line.Description.Substring(0, 48)
                        : Line.Description;

                    INVLine.Quantity = item.Qty;
                    INVLine.TAX = (double) Line.TaxPercentage;

                    INVLine.UnitPrice = Math.Round(item.ASelling, 2);
                    INVLine.Total = Math.Round(Convert.ToDouble(item.ASelling*INVLine.Quantity), 2);
                    // The discount starts at zero, so in both branches below Discounted_Total
                    // comes out equal to Total, because stripping and restoring tax cancel.
                    INVLine.Discount = 0;
                    if (IVH.IsWholesale || !TaxInclusiveRetail)
                    {
                        newitemtotal2 = INVLine.Total.Value;
                        INVLine.Discounted_Total = newitemtotal2 - newitemtotal2*INVLine.Discount.Value/100;
                    }
                    else
                    {
                        newitemtotal2 = INVLine.TAX > 0 ? INVLine.Total.Value/(INVLine.TAX/100 + 1) : INVLine.Total.Value;
                        INVLine.Discounted_Total = INVLine.TAX > 0
                            ? (newitemtotal2 - newitemtotal2*INVLine.Discount.Value/100)*(INVLine.TAX/100 + 1)
                            : newitemtotal2 - newitemtotal2*INVLine.Discount.Value/100;
                    }
                   

                    // The cost falls back to the scanned item's LRCost when the alias cost is
                    // zero, while LastReceivedCost keeps the alias cost even when it is zero.
                    INVLine.CostPrice = item.ACost != 0 ? item.ACost : Line.LRCost;
                    INVLine.LastReceivedCost = item.ACost;
                    INVLine.Warehouse = Line.ItemWarehouse;
                    INVLine.CreditQty = 0;
                    INVLine.Serialnumber = Line.IsSerialItem ? Line.Serialnumber : string.Empty;

                    // Each foreign-currency field is the matching local value divided by
                    // IVH.ExchangeRate, so 200 at a rate of 20 gives 10.
                    INVLine.IntUnitPrice = Math.Round(item.ASelling/(double) IVH.ExchangeRate, 2);
                    INVLine.IntTotal = Math.Round(INVLine.Total.Value/(double) IVH.ExchangeRate, 2);
                    INVLine.IntDiscountedTotal = Math.Round(INVLine.Discounted_Total.Value/(double) IVH.ExchangeRate, 2);

                    INVLine.IsConsignment = false;
                    INVLine.InvQty = 0;
                    INVLine.ConsQty = 0;

                    INVLine.Units = Line.Units;
                    INVLine.PriceByUnit = Math.Round(item.ASelling/INVLine.Units, 2);
                    INVLine.UnitQty = INVLine.Quantity.Value * Line.Units;

                    INVLine.IsAlias = true;
                    INVLine.Colour = item.Colour;
                    INVLine.Size = item.Size;
                    INVLine.AliasItemcode = item.Alias;

                    INVLine.IsPromotion = MelvinixMyBonus.clsPromotions.IsPromotionItemActive(Line.ItemCode, item.Alias);
                    INVLine.PromPerc = Line.PromPerc;
                    INVLine.IsLoyaltyDiscount = false;
                    INVLine.LoyaltyDiscountAmount = 0;
                    INVLine.AccrualPomotionId = "NA";
                }
            }
        }

        /// <summary>
        /// Returns the licence lookup result, or 0 when the item is not in the ammunition list, and
        /// ValidLicense stays false unless a lookup sets it.
        /// </summary>
        private int CheckAmmo(string Itemcode,string Description, out bool ValidLicense)
        {
            var fa = 0;
            ValidLicense = false;
            if (IsItemInGTBAmmo(Itemcode))
            {
                var barcode = GetItemBarcode(Itemcode);
                // The lookup is keyed by the customer's ID number, the item code and its barcode.
                fa = clsFAAmmoMatch.DoCustHaveLicense(ThisCust.IdCoNo, Itemcode,barcode, out ValidLicense);
                if (!ValidLicense)
                {
                    var result = XtraMessageBox.Show(
                                $"Your Customer does not have a valid Firearm License for {Description} Ammunition. Do you want to capture his license?",
                                "Firearm License Required", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (result == DialogResult.Yes)
                    {
                        var fapi = new frmCustFALicence()
                                {CustomerNumber = IVH.CustomerNumber, IDNumber = ThisCust.IdCoNo};
                        fapi.ShowDialog();
                        // After the capture dialog closes, the licence is checked once more with
                        // the same barcode, whatever the dialog returned.
                        fa = clsFAAmmoMatch.DoCustHaveLicense(ThisCust.IdCoNo, Itemcode, barcode, out ValidLicense);
                    }
                }
            }
            return fa;
        }

        private void CurrencyManager_ItemChanged(object sender, ItemChangedEventArgs e)
        {
            // An index of -1 marks a change to the whole list rather than one row, and that case
            // is skipped.
            if (e == null) return;
            if (e.Index == -1) return;
            // Totals are recalculated for new or still-open invoices, and never while the invoice
            // is being closed.
            if (IsNewInvoice || !TransClosed)
                if (!IsClosingInvoice)
                    CalcTotals();
        }

        /// <summary>
        /// Sums every bound line into sub-total, discount, exclusive, VAT, rounding and inclusive
        /// values, writes them to the text boxes and to IVH, and sets each line's rounded
        /// Discounted_Total on the way.
        /// </summary>
        private void CalcTotals()
        {
            var invoiceLines = bsInvoiceLine.List.OfType<InvoiceLine>().ToList();

            var subTotal = 0.0;
            var ittotal = 0.0;
            var itdiscountedttotal = 0.0;
            double discPerc;
            double discount = 0;
            double vatTotal = 0;
            double discountedTotal = 0;
            var unitprice = 0.0;
            var quantity = 0.0;
            var discountvalue = 0.0;

            // VATInclusive holds IVH.NoVat; when it is false, every line gets zero VAT and its
            // exclusive value equals its discounted total.
            var VATInclusive = IVH.NoVat;

            foreach (var item in invoiceLines)
            {
                // Any line without a quantity, such as a freshly added blank row, stops the whole
                // pass before anything is written.
                if (!item.Quantity.HasValue) return;
                var tax = Convert.ToDouble(item.TAX);
                if (IsInternational)
                {
                    ittotal += Convert.ToDouble(item.IntTotal);
                    itdiscountedttotal += Convert.ToDouble(item.IntDiscountedTotal);
                }
                // The line value is taken from UnitPrice times Quantity, not from the stored
                // Total.
                var itemtotalbeforetax = Convert.ToDouble(item.UnitPrice) * Convert.ToDouble(item.Quantity);
                var tax2 = Convert.ToDouble(item.TAX);
                var discount2 = Convert.ToDouble(item.Discount);
                double newitemtotal2 = 0, newitemtotaldisc = 0;

                unitprice = Convert.ToDouble(item.UnitPrice);
                quantity = Convert.ToDouble(item.Quantity);
                discountvalue = Convert.ToDouble(item.Discount);

                // This branch tests the form's IsWholesale field, while the VAT split below tests
                // IVH.IsWholesale; LoadCustomerFromExternalDocuments sets both from the same
                // customer.
                if (IsWholesale || !TaxInclusiveRetail)
                {
                    newitemtotal2 = itemtotalbeforetax;
                    newitemtotaldisc = newitemtotal2 - newitemtotal2*discount2/100;
                }
                else
                {
                    newitemtotal2 = tax2 > 0 ? itemtotalbeforetax/(tax2/100 + 1) : itemtotalbeforetax;
                    newitemtotaldisc = tax2 > 0
                        ? (newitemtotal2 - newitemtotal2*discount2/100)*(tax2/100 + 1)
                        : newitemtotal2 - newitemtotal2*discount2/100;
                }

                item.Discounted_Total = Math.Round(newitemtotaldisc,2);

                var taxx2 = Convert.ToDouble(item.TAX);
                var dsctotal = Convert.ToDouble(item.Discounted_Total);
                var total = Convert.ToDouble(item.Total);
                var disc3 = Convert.ToDouble(item.Discount);
                double vat;
                double exclusive;

                if (IVH.IsWholesale || !TaxInclusiveRetail)
                {
                    if (!VATInclusive)
                    {
                        vat = 0;
                        exclusive = dsctotal;
                        disc3 = Convert.ToDouble(item.Discount);
                    }
                    else
                    {
                        if (taxx2 > 0)
                        {
                            // VAT is added on top here: a discounted 90 at 15 percent gives 13.50
                            // VAT, and the exclusive value stays 90.
                            vat = dsctotal*(taxx2/100 + 1) - dsctotal;
                            exclusive = dsctotal;
                            disc3 = Convert.ToDouble(item.Discount);
                        }
                        else
                        {
                            vat = 0;
                            exclusive = dsctotal;
                            disc3 = Convert.ToDouble(item.Discount);
                        }
                    }
                }
                else
                {
                    if (!VATInclusive)
                    {
                        vat = 0;
                        exclusive = dsctotal;
                        disc3 = Convert.ToDouble(item.Discount);
                    }
                    else
                    {
                        if (taxx2 > 0)
                        {
                            // The line total is reduced to its ex-tax value so the sub-total is
                            // ex-tax, and VAT is taken out of the discounted total: 115 becomes
                            // 100, and 103.50 splits into 13.50 VAT and 90 exclusive.
                            total /= ((taxx2/100) + 1);
                            vat = dsctotal - dsctotal/((taxx2/100) + 1);
                            exclusive = dsctotal - vat;
                            disc3 = Convert.ToDouble(item.Discount);
                        }
                        else
                        {
                            vat = 0;
                            exclusive = dsctotal;
                            disc3 = Convert.ToDouble(item.Discount);
                        }
                    }
                }


                subTotal += total;
                vatTotal += vat;
                // The discount accumulator sums percentages, not amounts.
                discount += disc3;
                discountedTotal += exclusive;
            }
            txtSubTotal.EditValue = Math.Round(subTotal, 2);

            // The summary percentage is the plain mean of the line percentages, not weighted by
            // value, so lines at 10 and 0 percent give 5.
            discPerc = discount/invoiceLines.Count;
            txtDiscountPerc.EditValue = Math.Round(discPerc, 2);

            // The discount amount is the sub-total minus the exclusive total: 100 minus 90 gives
            // 10.
            var totaldiscount = subTotal - discountedTotal;
            txtDiscount.EditValue = Math.Round(totaldiscount, 2);
            
            txtExclusive.EditValue = Math.Round(discountedTotal, 2);
            txtVAT.Text = Math.Round(vatTotal, 2).ToString("N2");

            var totnumerator = discountedTotal + vatTotal; 
            // Rounding holds a value in hundredths, so 10 gives a step of 0.10; 103.54 rounds to
            // 103.50 and the rounding box shows -0.04.
            var rounding = roundnum(totnumerator,(Rounding/100));
            txtRounding.EditValue = rounding - totnumerator;
            txtInclusive.EditValue = rounding;
       
            IsDiscounted = totaldiscount > 0;

            IVH.SubTotal = Math.Round((decimal) subTotal, 2);
            IVH.Discount = Math.Round((decimal) totaldiscount, 2);
            IVH.DiscountPerc = Math.Round(discount/invoiceLines.Count, 2);
            IVH.Exclusive = Math.Round((decimal) discountedTotal, 2);
            IVH.VAT = Math.Round((decimal) vatTotal, 2); 
            IVH.Rounding = Math.Round(rounding - totnumerator, 2); 
            IVH.Inclusive = Math.Round((decimal) rounding, 2); 

            // The foreign-currency figures divide by IVH.ExchangeRate.Value, so the rate must be
            // set before this runs, or reading Value on the empty nullable throws.
            IVH.IntSubTotal = Math.Round((decimal) subTotal/(decimal) IVH.ExchangeRate.Value, 2);
            IVH.IntDiscount = Math.Round((decimal) totaldiscount/(decimal) IVH.ExchangeRate.Value, 2);
            IVH.DiscountPerc = Math.Round(discPerc, 2);
            IVH.IntExclusive = Math.Round((decimal) discountedTotal/(decimal) IVH.ExchangeRate.Value, 2);
            IVH.IntVAT = Math.Round((decimal) vatTotal/(decimal) IVH.ExchangeRate.Value, 2);
            IVH.Rounding = Math.Round(rounding - totnumerator, 2);
            IVH.IntInclusive = Math.Round((decimal) rounding/(decimal) IVH.ExchangeRate.Value, 2); 


            // InvoiceTotal takes the rounded inclusive value, so it includes the rounding
            // adjustment.
            InvoiceTotal = (double) IVH.Inclusive.Value;
        }

        /// <summary>
        /// Relies on CalcTotals having set IVH.Inclusive and each line's Discounted_Total, and
        /// subtracts the deposit already held, so the result can be zero or negative: a 1000 total
        /// at 20 percent with 50 paid gives 150.
        /// </summary>
        private double CalculateMinimumDeposit()
        {
            var deposit = 0.0;
            if (GetMinimumInvoiceDepositAllEnable())
            {
                var percDeposit = GetMinimumInvoiceDeposit();
                deposit = (double) IVH.Inclusive.Value*(percDeposit/100);
            }
            else
            {
                // With no store-wide percentage, only lines whose part number appears in the
                // deposit-required list add their own percentage of the discounted total.
                var invoiceLines = bsInvoiceLine.List.OfType<InvoiceLine>().ToList();
                foreach (var item in invoiceLines)
                {
                    var disctotal = Convert.ToDouble(item.Discounted_Total);
                    double percDeposit2 = 0;
                    if (IsItemInGTBDepositRequired(item.PartNumber, out percDeposit2))
                        deposit += disctotal*(percDeposit2/100);
                }
            }
            deposit -= IVH.Deposit;
            return deposit;
        }


        /// <summary>
        /// Math.Round sends midpoints to the even neighbour by default, and Floor then leaves the
        /// integral result unchanged before it is scaled back by nearest.
        /// </summary>
        public double roundnum(double num, double nearest)
        {
            return Math.Floor(Math.Round(num/nearest))*nearest;
        }

        /// <summary>
        /// Runs only when credit checks are on and the customer enforces a limit; the new balance
        /// is read from the form boxes as outstanding minus inclusive, so 5000 less 1200 gives
        /// 3800.
        /// </summary>
        private void CreditBalanceUpdate()
        {
            if (melvinix.PubClass.EnableCreditBalanceCheck)
            {
                var custhasCreditLimit =
                    CustomerCommDL.GetCustEnforceCreditLimit(IVH.CustomerNumber);
                if (custhasCreditLimit)
                {
                    try
                    {
                        // A text box that does not parse as a number ends in the empty catch, and
                        // the customer's balance is then not updated.
                        var credlimit = Convert.ToDouble(txtCreditLimit.Text);
                        var newbalance = Convert.ToDouble(txtBalanceOutstanding.Text) -
                                         Convert.ToDouble(txtInclusive.Text);
                        newbalance = Math.Round(newbalance, 2);
                        CustomerCommDL.UpdateCustCreditBalance(IVH.CustomerNumber, newbalance, credlimit);
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }
            }
        }

        /// <summary>
        /// The first replace turns every line feed into CR LF, which also doubles the CR of pairs
        /// that were already CR LF; the second replace folds those back, so "a\r\nb\nc" becomes
        /// "a\r\nb\r\nc".
        /// </summary>
        private void CleanupNotes()
        {
            var notes = IVH.Notes;
            notes = notes.Replace("\n", "\r\n");
            notes = notes.Replace("\r\r\n", "\r\n");
            IVH.Notes = notes;
        }

        private void PrintSerialInfoLabel()
        {
            // An empty configured label printer stops before any status check or print.
            if (melvinix.PubClass.PLabelPrinter == string.Empty)
            {
                XtraMessageBox.Show("Label printer is not online!", "Print Label", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
            
            var printlabelname = UserInfo.GetUserLabelPrinter(melvinix.PubClass.PUserName);
            // The status is checked for the printer set up for the signed-in user, and only the
            // text "Online" allows printing after a confirmation.
            var p = melvinix.PrinterStatusHelper.CheckPrinterStatus(printlabelname);
            if (p.ToString() == "Online")
            {
                var result = XtraMessageBox.Show("Continue to Print Serial Item Sales label?", "Print Label",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    FALabels.PrintFALabels(IVH.InvoiceNumber);
                    XtraMessageBox.Show("Label Printed", "Serial Sale Info Labels", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
            else
                XtraMessageBox.Show(
                    "Label Printer : " + melvinix.PubClass.PLabelPrinter.Trim() +
                    "  is not online. Please check the printer.", "Serial Labels",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
        }

        /// <summary>
        /// A null customer number only shows an error, and the header and form fields keep their
        /// previous values.
        /// </summary>
        private void LoadCustomerFromExternalDocuments(string CustNumber)
        {
            if (!(CustNumber is null))
            {
                ThisCust = Customers.GetCustomer(CustNumber);
                IVH.CustomerNumber = ThisCust.CustomerNumber;
                IVH.CustomerName = ThisCust.Title + " " + ThisCust.Initial + " " + ThisCust.CustomerName;

                IVH.AccountNumber = ThisCust.AccountNumber;
                IVH.Address1 = ThisCust.Address1;
                IVH.Address2 = ThisCust.Address2;
                IVH.Address3 = ThisCust.Address3;
                IVH.Address4 = ThisCust.Address4;
                IVH.AddressCode = ThisCust.AddressCode;
                // The nullable flags and the credit limit are read through Value, so a customer
                // record with these unset throws here.
                IVH.IsWholesale = ThisCust.IsWholesale.Value;
                IVH.IsInternational = ThisCust.IsInternational.Value;
                IVH.NoVat = ThisCust.Vatable.Value;
                IVH.VATNumber = ThisCust.VatNumber;
                IVH.Currency = ThisCust.Currency;

                CredLimit = ThisCust.CreditLimit.Value;
                CredBalance = ThisCust.CreditBalance;
                chkIsConsignment.Visible = (bool) ThisCust.AllowConsignment;
                // For an invoice made from a quote, the name, address and job number come from the
                // quote header instead of the customer record, and the account number becomes the
                // number passed in.
                if (IType == InvoiceType.QuoteInvoice)
                {
                    var fc = new MelvinixDataContext();
                    var selq = fc.QuoteHeaders.Where(x => x.QuoteNumber == QuoteNumber).FirstOrDefault();
                    IVH.CustomerName = selq.CustomerName;
                    IVH.AccountNumber = CustNumber;
                    IVH.Address1 = selq.Address1;
                    IVH.Address2 = selq.Address2;
                    IVH.Address3 = selq.Address3;
                    IVH.Address4 = selq.Address4;
                    IVH.AddressCode = selq.AddressCode;
                    IVH.JobNumber = selq.JobNumber;
                }

                // The hold flag is read from the customer being loaded. On hold or a non-account
                // customer gives Cash; with credit checks off it gives Account; if the customer
                // enforces a limit, Account needs a positive CredBalance; otherwise it gives
                // Account.
                IVH.PaymentType = (bool) ThisCust.Hold
                    ? "Cash"
                    : !ThisCust.Account ? "Cash" :
                    !melvinix.PubClass.EnableCreditBalanceCheck ? "Account" : 
                    CustomerCommDL.GetCustEnforceCreditLimit(ThisCust.CustomerNumber) ? 
                    (CredBalance > 0) ? "Account":"Cash" : "Account";

                PT = IVH.PaymentType == "Cash" ? PaymentType.Cash : PaymentType.Account;
                bsInvoiceHeader.ResetBindings(false);

                CustCell = ThisCust.TelCellNumber;
                CustMail = ThisCust.EmailAddress;

                txtCreditLimit.Text = Math.Round(CredLimit, 2).ToString("N2");
                txtBalanceOutstanding.Text = Math.Round(CredBalance, 2).ToString("N2");

                AccountCust = ThisCust.Account;
                CustNo = CustNumber;

                // A customer who enforces a limit and has no positive balance also gets the
                // payment-type box locked.
                if (CustomerCommDL.GetCustEnforceCreditLimit(CustNumber) && CredBalance <= 0)
                {
                    XtraMessageBox.Show("Customer reached his/her Credit Limit. Only Cash sales allowed.", "Invoice",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cmbPaymentType.Enabled = false;
                }

                CustOnHold = (bool) ThisCust.Hold;
                VATable = (bool) ThisCust.Vatable;
                IsWholesale = (bool) ThisCust.IsWholesale;
                IsInternational = (bool) ThisCust.IsInternational;

                if (IsInternational)
                {
                    grpInternational.Visible = true;
                    grpLocal.Visible = false;
                    grpCurrency.Visible = true;
                    chkAddress2.Visible = false;
                }
                else
                {
                    grpInternational.Visible = false;
                    grpLocal.Visible = true;
                    grpCurrency.Visible = false;
                }

                CustDiscount = 0;
                if (!(ThisCust.Discount is null))
                {
                    //  if no custdiscount set zero
                    if (ThisCust.Discount != 0)
                    {
                        // This statement resets every customer row with a NULL Discount to 0, not
                        // only this customer.
                        db.ExecuteCommand("UPDATE Customer SET Discount = 0 WHERE Discount IS NULL");
                        // CustDiscount takes the customer's nonzero discount; otherwise it stays
                        // zero.
                        CustDiscount = ThisCust.Discount.Value;
                    }
                }

                if (!(ThisCust.Currency is null))
                {
                    txtCurrency.Text = ThisCust.Currency;
                }
            }
            else
            {
                XtraMessageBox.Show("Customer Number does not exist.Please check Customer Number", "Invoice",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
