/*
 * Builds invoice lines and keeps the invoice totals up to date on the invoice form. Alias choices
 * are merged into the bound invoice line list. The list's item-changed handler then reruns
 * CalcTotals. CalcTotals recomputes each line's discounted total and writes subtotal, discount,
 * VAT, rounding and inclusive figures to the form controls and to the header IVH, in both local
 * and exchange-rate amounts. CalculateMinimumDeposit reads IVH.Inclusive and CreditBalanceUpdate
 * reads txtInclusive, so both rely on CalcTotals having run first. Other helpers load a customer
 * into the header, check ammunition licences, tidy notes and print serial labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Windows;
using Inventories;
using MelvinixDataLib;
using melvinix;
using MelvinixFAC.Classes;
using MelvinixVouchers;
using DevExpress.XtraReports.UI;
using MelvinixExportExcel;
using MelvinixLabel;
using MelvinixFATracking;

namespace MiraLin
{
    public partial class frmInvoiceN : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Opens the alias picker for a scanned item and merges each chosen alias into the invoice
        /// lines. An alias already on the invoice has its quantity increased; otherwise a new alias
        /// line is added. Nothing changes unless the picker returns OK.
        /// </summary>
        private void AddAliasLines(InventoryDLLINQ.ItemScannedLine Line)
        {
            InvAliases = new List<InventoryAliasList>();
            frmSelectAliases frmSA = new frmSelectAliases();
            frmSA.Description = Line.Description;
            frmSA.ItemCode = Line.ItemCode;
            frmSA.ShowDialog();
            if (frmSA.DialogResult == DialogResult.OK)
            {
                InvAliases = frmSA.InvAliases;
                foreach (InventoryAliasList inv in InvAliases)
                {
                    double RunningTotal = 0;
                    // Lines are matched on alias code only. When no line has that alias, Find
                    // returns null, the index is -1 and the else branch adds a new line.
                    var POLL = bsInvoiceLine.List.OfType<InvoiceLine>().ToList().Find(f => f.AliasItemcode == inv.Alias);
                    int i = bsInvoiceLine.IndexOf(POLL);
                    if (i > -1)
                    {
                        // Moving the binding position makes Current the matched line, so the edits
                        // below change the bound object itself.
                        bsInvoiceLine.Position = i;
                        INVLine = new InvoiceLine();
                        INVLine = (InvoiceLine)bsInvoiceLine.Current;
                        INVLine.Quantity += inv.Qty;
                        // The line total is rebuilt from the alias selling price and the new
                        // quantity. Example: price 12.50 and quantity 2 + 1 = 3 give 37.50.
                        INVLine.Total = Math.Round(Convert.ToDouble(inv.ASelling * INVLine.Quantity), 2);
                        INVLine.Units = Line.Units;
                        INVLine.PriceByUnit = Math.Round(inv.ASelling / INVLine.Units, 2);
                        INVLine.UnitQty = (double)INVLine.Quantity * Line.Units;
                        // Wholesale or non-inclusive pricing applies the discount directly to the
                        // total. Example: 200 with 10% discount gives 180.
                        if (IVH.IsWholesale || !TaxInclusiveRetail)
                        {
                            RunningTotal = (double)INVLine.Total;
                            INVLine.Discounted_Total = RunningTotal - (RunningTotal * (double)INVLine.Discount / 100);
                        }
                        else
                        {
                            // Calculate total
                            if (INVLine.TAX <= 0)
                            {
                                RunningTotal = (double)INVLine.Total;
                            }
                            else
                            {
                                // Retail tax-inclusive pricing removes the tax before discounting
                                // and adds it back afterwards. Example: total 115 at 15% tax gives
                                // 100; a 10% discount gives 90, and 90 × 1.15 = 103.5.
                                RunningTotal = (double)INVLine.Total / ((double)INVLine.TAX / 100 + 1);
                            }
                            INVLine.Discounted_Total = INVLine.TAX <= 0 ? (RunningTotal - (RunningTotal * (double)INVLine.Discount / 100)) : ((RunningTotal - (RunningTotal * (double)INVLine.Discount / 100)) * ((INVLine.TAX / 100) + 1));
                        }
                    }
                    else
                    {
                        INVLine = new InvoiceLine();
                        // AddNew appends a blank line and makes it Current, so the fields below
                        // fill in the new bound row.
                        bsInvoiceLine.AddNew();
                        INVLine = (InvoiceLine)bsInvoiceLine.Current;
                        INVLine.InvoiceNumber = InvoiceNumber;
                        INVLine.PartNumber = Line.ItemCode;
                        // Descriptions longer than 49 characters are cut to their first 48. A
                        // 49-character description is kept whole.
                        INVLine.Description = Line.Description.Length > 49 ? Line.Description.Substring(0, 48) : Line.Description;
                        INVLine.Quantity = inv.Qty;
                        INVLine.TAX = (double)Line.TaxPercentage;
                        INVLine.UnitPrice = Math.Round(inv.ASelling, 2);
                        INVLine.Total = Math.Round(Convert.ToDouble(inv.ASelling * INVLine.Quantity), 2);
                        INVLine.Discount = 0;
                        if (IVH.IsWholesale || !TaxInclusiveRetail)
                        {
                            RunningTotal = (double)INVLine.Total;
                            INVLine.Discounted_Total = RunningTotal - (RunningTotal * (double)INVLine.Discount / 100);
                        }
                        else
                        {
                            // Calculate total
                            if (INVLine.TAX <= 0)
                            {
                                RunningTotal = (double)INVLine.Total;
                            }
                            else
                            {
                                RunningTotal = (double)INVLine.Total / ((double)INVLine.TAX / 100 + 1);
                            }
                            INVLine.Discounted_Total = INVLine.TAX <= 0 ? (RunningTotal - (RunningTotal * (double)INVLine.Discount / 100)) : ((RunningTotal - (RunningTotal * (double)INVLine.Discount / 100)) * ((INVLine.TAX / 100) + 1));
                        }
                        // Cost comes from the alias when it is nonzero. Otherwise the scanned
                        // item's last received cost is used.
                        INVLine.CostPrice = inv.ACost != 0 ? inv.ACost : Line.LRCost;
                        INVLine.LastReceivedCost = inv.ACost;
                        INVLine.Warehouse = Line.ItemWarehouse;
                        INVLine.CreditQty = 0;
                        INVLine.Serialnumber = Line.IsSerialItem ? Line.Serialnumber : string.Empty;
                        // The international amounts are the local amounts divided by the header
                        // exchange rate. Example: 100 at a rate of 16.5 gives 6.06. An exchange
                        // rate of zero throws here.
                        INVLine.IntUnitPrice = Math.Round(inv.ASelling / (double)IVH.ExchangeRate, 2);
                        INVLine.IntTotal = Math.Round(Convert.ToDouble(INVLine.Total) / (double)IVH.ExchangeRate, 2);
                        INVLine.IntDiscountedTotal = Math.Round(Convert.ToDouble(INVLine.Discounted_Total) / (double)IVH.ExchangeRate, 2);
                        INVLine.IsConsignment = false;
                        INVLine.InvQty = 0;
                        INVLine.ConsQty = 0;
                        INVLine.Units = Line.Units;
                        INVLine.PriceByUnit = Math.Round((double)inv.ASelling / INVLine.Units, 2);
                        INVLine.UnitQty = (double)INVLine.Quantity * Line.Units;
                        INVLine.IsAlias = true;
                        INVLine.Colour = inv.Colour;
                        INVLine.Size = inv.Size;
                        INVLine.AliasItemcode = inv.Alias;
                        // The promotion flag is looked up for this exact item and alias pair.
                        INVLine.IsPromotion = MelvinixMyBonus.clsPromotions.IsPromotionItemActive(Line.ItemCode, inv.Alias);
                        INVLine.PromPerc = Line.PromPerc;
                        INVLine.IsLoyaltyDiscount = false;
                        INVLine.LoyaltyDiscountAmount = 0;
                        INVLine.AccrualPomotionId = "NA";
                    }
                }
            }
            frmSA.Dispose();
        }

        /// <summary>
        /// Returns the value from the licence check and reports through ValidLicense whether the
        /// current customer holds a licence for this item. For items not on the ammunition list, it
        /// returns 0 with ValidLicense false and shows no prompt.
        /// </summary>
        private int CheckAmmo(string Itemcode, string Description, out bool ValidLicense)
        {
            int ExpiredYears = 0;
            ValidLicense = false;
            //see if item is ammunition
            if (InventoryDLLINQ.IsItemInGTBAmmo(Itemcode))
            {
                //Check if has license
                string Barcode = InventoryDLLINQ.GetItemBarcode(Itemcode);
                // The check uses the customer's ID number, the item code and the item's barcode.
                ExpiredYears = clsFAAmmoMatch.DoCustHaveLicense(ThisCust.IdCoNo, Itemcode, Barcode, out ValidLicense);
                if (!ValidLicense)
                {
                    DialogResult dlgRes = DevExpress.XtraEditors.XtraMessageBox.Show("Your Customer does not have a valid Firearm License for " + Description + " Ammunition. Do you want to capture his license?", "Firearm License Required", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dlgRes == System.Windows.Forms.DialogResult.Yes)
                    {
                        // capture license
                        MelvinixFAC.frmCustFALicence frmFQ = new MelvinixFAC.frmCustFALicence();
                        frmFQ.CustomerNumber = IVH.CustomerNumber;
                        frmFQ.IDNumber = ThisCust.IdCoNo;
                        frmFQ.ShowDialog();

                        //check again
                        ExpiredYears = clsFAAmmoMatch.DoCustHaveLicense(ThisCust.IdCoNo, Itemcode, Barcode, out ValidLicense);
                    }
                }
            }
            return ExpiredYears;
        }

        /// <summary>
        /// Reruns the totals when a bound invoice line changes. It skips a null event, an index of
        /// -1 and invoices being closed, and it only acts on new invoices or open transactions.
        /// </summary>
        private void CurrencyManager_ItemChanged(object sender, ItemChangedEventArgs e)
        {
            if (e == null)
                return;

            if (e.Index == -1)
                return;

            if (IsNewInvoice || !TransClosed)
            {
                if (!IsClosingInvoice)
                    CalcTotals();
            }
        }

        /// <summary>
        /// Recalculates every line's discounted total and then the invoice totals, in a single pass
        /// over the bound lines. SubTotal sums line totals before discount. AddingDiscounts sums
        /// the amounts after discount and without VAT. VAT sums the tax removed or added per line.
        /// Results go to the text boxes and to both the local and international fields of IVH.
        /// </summary>
        private void CalcTotals()
        {
            List<InvoiceLine> ThisList = bsInvoiceLine.List.OfType<InvoiceLine>().ToList();
            double SubTotal = 0;
            double Exclusive = 0;

            double VAT = 0;
            double TotalDiscount = 0;
            double Discount = 0;
            double Inclusive = 0;
            double TotDiscounted = 0;
            double AddingDiscounts = 0;
            double TaxPerc = 0;

            double TRunningTotal = 0, Total = 0, TotalTax = 0, TotalD = 0;
            double Qty = 0, UnitP, Disc, RunningTotal = 0, DiscountT = 0;
            bool NoVat = IVH.NoVat;

            foreach (InvoiceLine IL in ThisList)
            {
                // A line without a quantity, such as a freshly added row, stops the whole
                // recalculation. The controls and the header keep their previous values, even for
                // lines already processed.
                if (!IL.Quantity.HasValue)
                    return;

                if (IsInternational == true)
                {
                    Exclusive = Exclusive + Convert.ToDouble(IL.IntTotal);
                    TRunningTotal = TRunningTotal + Convert.ToDouble(IL.IntDiscountedTotal);
                }

                Qty = Convert.ToDouble(IL.Quantity);
                UnitP = Convert.ToDouble(IL.UnitPrice);
                Disc = Convert.ToDouble(IL.Discount);

                if (IsWholesale || !TaxInclusiveRetail)
                {
                    Total = (Qty * UnitP);
                    // Each line's Discounted_Total is rewritten here and rounded to 2 decimals, so
                    // the figures below use the rounded value.
                    IL.Discounted_Total = (Total) - (Total * Disc / 100);
                    IL.Discounted_Total = Math.Round(Convert.ToDouble(IL.Discounted_Total), 2);
                }
                else
                {
                    // Calculate total
                    TotalTax = Convert.ToDouble(IL.TAX);
                    Total = (Qty * UnitP);
                    // Tax is removed before the discount and added back after it. Example:
                    // quantity 2 at 57.50 is 115 at 15% tax; ex-tax that is 100, a 5% discount
                    // gives 95, and 95 × 1.15 = 109.25.
                    RunningTotal = TotalTax > 0 ? Total / ((TotalTax / 100) + 1) : Total;
                    double Rtotal = ((RunningTotal) - (RunningTotal * Disc / 100));
                    IL.Discounted_Total = TotalTax > 0 ? Rtotal * ((TotalTax / 100) + 1) : Rtotal;
                    IL.Discounted_Total = Math.Round(Convert.ToDouble(IL.Discounted_Total), 2);
                }

                TotalTax = Convert.ToDouble(IL.TAX);
                TotalD = Convert.ToDouble(IL.Discounted_Total);
                DiscountT = Convert.ToDouble(IL.Discount);
                Total = Convert.ToDouble(IL.Total);
                double Tax = Convert.ToDouble(IL.TAX);
                double Disc2 = Convert.ToDouble(IL.Discount);
                double subt = 0;
                double vatRem = 0;
                double Discounted_Total = Convert.ToDouble(IL.Discounted_Total);
                if (IVH.IsWholesale || !TaxInclusiveRetail)
                {
                    // When NoVat is false, this branch adds no VAT and counts the discounted total
                    // as the exclusive amount.
                    if (!NoVat)
                    {
                        vatRem = 0;
                        subt = Discounted_Total;
                        Disc2 = Convert.ToDouble(IL.Discount);
                    }
                    else
                    {
                        if (Tax > 0)
                        {
                            // VAT is added on top of the discounted total. Example: 100 at 15%
                            // gives 115 − 100 = 15.
                            vatRem = (Discounted_Total * ((Tax / 100) + 1)) - Discounted_Total;
                            subt = Discounted_Total;
                            Disc2 = Convert.ToDouble(IL.Discount);
                        }
                        else // item vat = 0
                        {
                            vatRem = 0;    // no tax logic
                            subt = Discounted_Total;
                            Disc2 = Convert.ToDouble(IL.Discount);
                        }
                    }
                }
                else  // ( Is retail)
                {
                    if (!NoVat)
                    {
                        vatRem = 0;
                        subt = Discounted_Total;
                        Disc2 = Convert.ToDouble(IL.Discount);
                    }
                    else
                    {
                        if (Tax > 0)
                        {
                            // Here the line total is reduced to its ex-tax value so SubTotal stays
                            // ex-tax. The tax is then split out of the discounted total. Example:
                            // 115 at 15% gives VAT 15 and exclusive 100.
                            Total = Total / ((Tax / 100) + 1);
                            vatRem = (Discounted_Total) - (Discounted_Total / ((Tax / 100) + 1));
                            subt = Discounted_Total - vatRem;
                            Disc2 = Convert.ToDouble(IL.Discount);
                        }
                        else // item vat = 0
                        {
                            vatRem = 0;    // no tax logic
                            subt = Discounted_Total;
                            Disc2 = Convert.ToDouble(IL.Discount);
                        }
                    }
                }

                // Disc2 adds up discount percentages, not amounts. It feeds only the average
                // percentage below.
                SubTotal = SubTotal + Total;
                VAT = VAT + vatRem;
                TotDiscounted = TotDiscounted + Disc2;
                AddingDiscounts = AddingDiscounts + subt;
            }

            //calc totals

            txtSubTotal.EditValue = Math.Round(SubTotal, 2);

            //calc discount %
            TaxPerc = ThisList.Count > 0 ? TotDiscounted / ThisList.Count : 0;
            // The invoice discount percent is the plain mean of the line discount percentages and
            // is not weighted by value. An empty list gives zero.
            txtDiscountPerc.EditValue = Math.Round(TaxPerc, 2);

            //calc discount
            Discount = SubTotal - AddingDiscounts;
            // The discount amount is the ex-tax subtotal minus the discounted exclusive total.
            // Example: subtotal 300 and exclusive 270 give a discount of 30.
            txtDiscount.EditValue = Math.Round(Discount, 2);

            txtExclusive.EditValue = Math.Round(AddingDiscounts, 2);

            txtVAT.Text = Math.Round(VAT, 2).ToString("N2");

            // The amount to round is exclusive plus VAT. The gap between the rounded and unrounded
            // values is shown and stored as the rounding adjustment.
            double ToRound = AddingDiscounts + VAT;

            // Rounding is treated as a value in hundredths. Example: Rounding 10 gives a step of
            // 0.10, so 123.46 becomes 123.50 with a rounding adjustment of 0.04.
            double roundedNumber = roundnum((double)ToRound, Rounding / 100);
            txtRounding.EditValue = roundedNumber - ToRound;

            txtInclusive.EditValue = Convert.ToDouble(roundedNumber);

            // IsDiscounted is set only when the discount amount is positive. A zero or negative
            // discount clears it.
            if (Discount > 0)
                IsDiscounted = true;
            else
                IsDiscounted = false;

            //update invoice header
            IVH.SubTotal = Math.Round((decimal)SubTotal, 2);
            IVH.Discount = Math.Round((decimal)Discount, 2);
            IVH.DiscountPerc = Math.Round(TaxPerc, 2);
            IVH.Exclusive = Math.Round((decimal)AddingDiscounts, 2);
            IVH.VAT = Math.Round((decimal)VAT, 2);
            IVH.Rounding = Math.Round(roundedNumber - ToRound, 2);
            IVH.Inclusive = Math.Round((decimal)roundedNumber, 2);
            // The international figures divide the local ones by the header exchange rate in
            // decimal arithmetic. A rate of zero throws DivideByZeroException here.
            IVH.IntSubTotal = Math.Round((decimal)SubTotal / (decimal)IVH.ExchangeRate, 2);
            IVH.IntDiscount = Math.Round((decimal)Discount / (decimal)IVH.ExchangeRate, 2);
            IVH.DiscountPerc = Math.Round(TaxPerc, 2);
            IVH.IntExclusive = Math.Round((decimal)AddingDiscounts / (decimal)IVH.ExchangeRate, 2);
            IVH.IntVAT = Math.Round((decimal)VAT / (decimal)IVH.ExchangeRate, 2);
            IVH.Rounding = Math.Round(roundedNumber - ToRound, 2);
            IVH.IntInclusive = Math.Round((decimal)roundedNumber / (decimal)IVH.ExchangeRate, 2);
            // InvoiceTotal follows the header's rounded inclusive amount.
            InvoiceTotal = (double)IVH.Inclusive;
        }

        /// <summary>
        /// Returns how much more deposit is needed. Either a global percentage of the invoice
        /// inclusive total is used, or per-item percentages of each line's discounted total. The
        /// deposit already held in IVH.Deposit is then subtracted, so the result can be zero or
        /// negative.
        /// </summary>
        private double CalculateMinimumDeposit()
        {
            double Deposit = 0;
            if (FinancialDLLinq.GetMinimumInvoiceDepositAllEnable())
            {
                // calculate all deposit from settings
                double Perc = FinancialDLLinq.GetMinimumInvoiceDeposit();
                // Example: an inclusive total of 1000 at 20% needs 200; with 50 already paid, the
                // method returns 150.
                Deposit = (double)IVH.Inclusive * (Perc / 100);
            }
            else
            {
                // calculate by item deposit percentages
                List<InvoiceLine> List = bsInvoiceLine.List.OfType<InvoiceLine>().ToList();
                foreach (InvoiceLine IL in List)
                {
                    double lineTotal = Convert.ToDouble(IL.Discounted_Total);
                    double Perc = 0;
                    // Perc is filled through ref only for items on the deposit-required list.
                    // Lines for other items add nothing.
                    bool isInList = FinancialDLLinq.IsItemInGTBDepositRequired(IL.PartNumber, ref Perc);
                    if (isInList)
                    {
                        Deposit += lineTotal * (Perc / 100);
                    }
                }
            }
            Deposit -= IVH.Deposit;
            return Deposit;
        }

        /// <summary>
        /// Rounds num to the nearest multiple of nearest, using Math.Round's default to-even rule
        /// at midpoints. Example: num 12.34 and nearest 0.05 give 246.8, which rounds to 247, and
        /// 247 × 0.05 = 12.35.
        /// </summary>
        public double roundnum(double num, double nearest)
        {
            return Math.Floor(Math.Round(num / nearest)) * nearest;
        }

        /// <summary>
        /// Reduces the customer's stored credit balance by the invoice inclusive total. It runs
        /// only when credit checking is enabled globally and enforced for this customer.
        /// </summary>
        private void CreditBalanceUpdate()
        {
            if (melvinix.PubClass.EnableCreditBalanceCheck)
            {
                if (CustomerCommDL.GetCustEnforceCreditLimit(IVH.CustomerNumber))
                {
                    //update credit line
                    try
                    {
                        // The values come from the form's text boxes, so they must already hold
                        // numbers. Example: outstanding 500 and invoice 120 store a balance of 380
                        // against the limit.
                        double TheCredLimit = Convert.ToDouble(txtCreditLimit.Text);
                        double BalOut = Convert.ToDouble(txtBalanceOutstanding.Text);
                        double NewBal = BalOut - (Convert.ToDouble(txtInclusive.Text));
                        NewBal = Math.Round(NewBal, 2);
                        CustomerCommDL.UpdateCustCreditBalance(IVH.CustomerNumber, NewBal, TheCredLimit);
                    }
                    catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// Normalises note line breaks to CR LF. A bare LF becomes CR LF. An existing CR LF first
        /// turns into CR CR LF and is then collapsed back. Example: "a\r\nb\nc" ends as
        /// "a\r\nb\r\nc".
        /// </summary>
        private void CleanupNotes()
        {
            string strNotes = IVH.Notes;

            strNotes = strNotes.Replace("\n", "\r\n");
            strNotes = strNotes.Replace("\r\r\n", "\r\n");
            IVH.Notes = strNotes;
        }

        /// <summary>
        /// Prints serial sale labels for the current invoice after the user confirms. It stops with
        /// a warning when no label printer name is configured. The status check uses the label
        /// printer stored for the logged-in user.
        /// </summary>
        void PrintSerialInfoLabel()
        {
            if (melvinix.PubClass.PLabelPrinter == String.Empty)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Label printer is not online!", "Print Label", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The status is compared as text, so only the exact "Online" result allows printing.
            if (melvinix.PrinterStatusHelper.CheckPrinterStatus(UserInfo.GetUserLabelPrinter(melvinix.PubClass.PUserName)).ToString() == "Online")
            {
                DialogResult dlgRes = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Print Serial Item Sales label?", "Print Label", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dlgRes == System.Windows.Forms.DialogResult.Yes)
                {
                    //print via MelvinixLabel
                    FALabels.PrintFALabels(IVH.InvoiceNumber);
                    DevExpress.XtraEditors.XtraMessageBox.Show("Label Printed", "Serial Sale Info Labels", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                string Msg = "Label Printer : " + melvinix.PubClass.PLabelPrinter.Trim() + "  is not online. Please check the printer.";
                DevExpress.XtraEditors.XtraMessageBox.Show(Msg, "Serial Labels", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// Fills the invoice header and the form's customer state from the customer record. A null
        /// number only shows an error. Quote invoices then take name, address and job details from
        /// the quote.
        /// </summary>
        void LoadCustomerFromExternalDocuments(string CustNumber)
        {
            if (CustNumber != null)
            {
                ThisCust = Customers.GetCustomer(CustNumber);

                IVH.CustomerNumber = ThisCust.CustomerNumber;
                // The name is built as title, initial and name separated by single spaces.
                IVH.CustomerName = ThisCust.Title + " " + ThisCust.Initial + " " + ThisCust.CustomerName;
                IVH.AccountNumber = ThisCust.AccountNumber;
                IVH.Address1 = ThisCust.Address1;
                IVH.Address2 = ThisCust.Address2;
                IVH.Address3 = ThisCust.Address3;
                IVH.Address4 = ThisCust.Address4;
                IVH.AddressCode = ThisCust.AddressCode;
                IVH.IsWholesale = (bool)ThisCust.IsWholesale;
                IVH.IsInternational = (bool)ThisCust.IsInternational;
                IVH.NoVat = (bool)ThisCust.Vatable;
                IVH.VATNumber = ThisCust.VatNumber;
                IVH.Currency = ThisCust.Currency;
                CredLimit = (double)ThisCust.CreditLimit;
                CredBalance = (double)ThisCust.CreditBalance;
                chkIsConsignment.Visible = (bool)ThisCust.AllowConsignment;
                if (IType == InvoiceType.QuoteInvoice)
                {
                    // get quote details
                    QuoteHeader QH = new QuoteHeader();
                    MelvinixDataContext dbq = new MelvinixDataContext();
                    QH = dbq.QuoteHeaders.Where(x => x.QuoteNumber == this.QuoteNumber).FirstOrDefault();
                    // The quote found by QuoteNumber overwrites the customer's name and address
                    // fields set above. AccountNumber becomes the passed customer number.
                    IVH.CustomerName = QH.CustomerName;
                    IVH.AccountNumber = CustNumber;
                    IVH.Address1 = QH.Address1;
                    IVH.Address2 = QH.Address2;
                    IVH.Address3 = QH.Address3;
                    IVH.Address4 = QH.Address4;
                    IVH.AddressCode = QH.AddressCode;
                    IVH.JobNumber = QH.JobNumber;
                }
                if (IType == InvoiceType.eCommInvoice)
                {
                    IVH.PaymentType = "WEBAccount";
                }
                else
                {
                    // Cash is chosen when the customer is on hold, is not an account customer, or
                    // has credit checking enforced with no balance left. Otherwise the customer is
                    // put on account. The hold state is read from this customer.
                    IVH.PaymentType = ThisCust.Hold.Value ? "Cash" : !(bool)ThisCust.Account ? "Cash" :
                                      !melvinix.PubClass.EnableCreditBalanceCheck ? "Account" : CustomerCommDL.GetCustEnforceCreditLimit(ThisCust.CustomerNumber) ?
                                      (CredBalance > 0 ? "Account" : "Cash") : "Account";
                }

                // The enum follows the chosen payment text: "Cash" maps to Cash, e-commerce
                // invoices to WEBAccount, and everything else to OnAccount.
                PT = IVH.PaymentType == "Cash" ? PaymentType.Cash : IType == InvoiceType.eCommInvoice ? PaymentType.WEBAccount : PaymentType.OnAccount;
                CustCell = ThisCust.TelCellNumber;
                CustMail = ThisCust.EmailAddress;

                txtCreditLimit.Text = Math.Round(CredLimit, 2).ToString("N2");
                txtBalanceOutstanding.Text = Math.Round(CredBalance, 2).ToString("N2");

                AccountCust = (bool)ThisCust.Account;
                CustNo = CustNumber;
                if (CustomerCommDL.GetCustEnforceCreditLimit(CustNumber))
                {
                    if (IType != InvoiceType.eCommInvoice)
                    {
                        // With credit limits enforced and no balance left, the payment type
                        // control is disabled, which keeps the Cash choice made above. E-commerce
                        // invoices skip this check.
                        if (CredBalance <= 0)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Customer reached his/her Credit Limit. Only Cash sales allowed.", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            cmbPaymentType.Enabled = false;
                        }
                    }
                }

                CustOnHold = ThisCust.Hold.Value;
                VATable = (bool)ThisCust.Vatable;
                IsWholesale = (bool)ThisCust.IsWholesale;
                IsInternational = (bool)ThisCust.IsInternational;

                // International customers see the international and currency groups in place of
                // the local group.
                if (IsInternational == true)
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
                // CustDiscount stays zero unless the customer has a nonzero discount.
                if (ThisCust.Discount != null && ThisCust.Discount != 0)
                {
                    // Update to zero if null
                    db.ExecuteCommand("UPDATE Customer SET Discount = 0 WHERE Discount IS NULL");
                    CustDiscount = ThisCust.Discount.Value;
                }

                // The currency box is only filled when the customer has a currency set; otherwise
                // it keeps its earlier text.
                if (ThisCust.Currency != null)
                {
                    txtCurrency.Text = ThisCust.Currency;
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Customer Number does not exist.Please check Customer Number", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
