/*
 * Handles the loyalty redemption amount, the invoice selection totals, highlighting of the payment
 * method fields, a loyalty balance check when the form is first shown, and disposal for this
 * payment form. Closing the invoice picker rebuilds SelectedInvoices from the checked items and
 * writes the outstanding total to lblAmountDue. The loyalty text handler then reads that label and
 * TotalLoyaltyBalance to cap the typed redemption and store it in RedemptionAmount.
 * PaymentMethodChanged recolours the fields of the previous method, leaving them highlighted when
 * they still hold an amount.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MelvinixDataLib;
using MelvinixMyBonus;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmPaymentC : XtraForm
    {
        /// <summary>
        /// Assigning txtLoyalty.Text here raises TextChanged again. On that second pass the text
        /// equals the cap, so neither branch fires, the recursion stops, and RedemptionAmount is
        /// set from the capped text.
        /// </summary>
        private void txtLoyalty_TextChanged(object sender, EventArgs e)
        {
            double result;
            // Empty or non-numeric text returns early, so RedemptionAmount keeps whatever value it
            // last had.
            if (!double.TryParse(txtLoyalty.Text.Trim(), out result)) return;

            double amountDue = Convert.ToDouble(lblAmountDue.Text.Trim());
            // A zero balance, or a typed value of zero or less, leaves both the text and
            // RedemptionAmount unchanged.
            if (TotalLoyaltyBalance > 0)
            {
                if (result > 0)
                {
                    // Both branches set the text to a capped value when the typed value exceeds
                    // the cap. For example, with a balance of 50.00 and 80.00 due the text becomes
                    // "50.00", and with 30.00 due it becomes "30.00".
                    if (amountDue >= TotalLoyaltyBalance && result > TotalLoyaltyBalance)
                    {
                        txtLoyalty.Text = TotalLoyaltyBalance.ToString("N2");
                    }
                    else
                    if (amountDue < TotalLoyaltyBalance && result > amountDue)
                    {
                        txtLoyalty.Text = (amountDue).ToString("N2");
                    }
                    // RedemptionAmount is read back from the text, so a capped value carries the
                    // two-decimal rounding of "N2".
                    RedemptionAmount = Convert.ToDecimal(txtLoyalty.Text);
                }
            }
        }
        /// <summary>
        /// Recomputes the amount due from the invoices checked when the dropdown closes, using the
        /// AmountPaid and InvoiceAmount values held in INL.
        /// </summary>
        private void cmbInvoiceNumber_Closed(object sender, ClosedEventArgs e)
        {
            List<object> objList = ((IEnumerable<CheckedListBoxItem>)this.cmbInvoiceNumber.Properties.Items.Cast<CheckedListBoxItem>()).Where<CheckedListBoxItem>((Func<CheckedListBoxItem, bool>)(item => item.CheckState == CheckState.Checked)).Select<CheckedListBoxItem, object>((Func<CheckedListBoxItem, object>)(item => item.Value)).ToList<object>();

            // A fresh list is built on every close, so unchecked invoices drop out. With nothing
            // checked, SelectedInvoices is empty and the amount due shows 0.00.
            SelectedInvoices = new List<string>();
            double amountPaid = 0;
            double totalAmount = 0;
            foreach (object item in objList)
            {
                SelectedInvoices.Add(item.ToString());
                // Each checked value is matched to an INL entry by its string form, and the same
                // lookup runs once per summed field.
                amountPaid += INL.Find(x => x.InvoiceNumber == item.ToString()).AmountPaid;
                totalAmount += INL.Find(x => x.InvoiceNumber == item.ToString()).InvoiceAmount;
            }
            // For example, invoices of 100.00 with 40.00 paid and 50.00 with nothing paid give
            // 150.00 - 40.00 = 110.00, shown as "110.00".
            double results = (totalAmount - amountPaid);
            lblAmountDue.Text = string.Format("{0:N2}", results);

        }
        /// <summary>
        /// Switches on PreviousPaymentMethod, not the new one, and recolours the label and
        /// read-only textbox of the method being left. White means the field reads exactly "0.00";
        /// any other text, including "0" or an empty string, gives LightSteelBlue. Methods outside
        /// the six listed cases are left alone.
        /// </summary>
        private void PaymentMethodChanged()
        {
            switch (PreviousPaymentMethod)
            {
                case clsPaymentProcessing.PaymentMethodPayment.Cash:
                    // Nothing is recoloured when the method has not actually changed.
                    if (!(PreviousPaymentMethod == PaymentMethod))
                    {
                        Color Color = new Color();
                        if (txtCash.Text == "0.00")
                        {
                            Color = System.Drawing.Color.White;
                        }
                        else
                        {
                            Color = System.Drawing.Color.LightSteelBlue;
                        }
                        lblCash.BackColor = Color;

                        txtCash.Properties.AppearanceReadOnly.BackColor = Color;
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.Cheque:
                    if (!(PreviousPaymentMethod == PaymentMethod))
                    {
                        Color Color = new Color();
                        if (txtCheque.Text == "0.00")
                        {
                            Color = System.Drawing.Color.White;
                        }
                        else
                        {
                            Color = System.Drawing.Color.LightSteelBlue;
                        }
                        lblCheque.BackColor = Color;

                        txtCheque.Properties.AppearanceReadOnly.BackColor = Color;
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.CreditCard:
                    if (!(PreviousPaymentMethod == PaymentMethod))
                    {
                        Color Color = new Color();
                        if (txtCreditCard.Text == "0.00")
                        {
                            Color = System.Drawing.Color.White;
                        }
                        else
                        {
                            Color = System.Drawing.Color.LightSteelBlue;
                        }
                        lblCreditCard.BackColor = Color;

                        txtCreditCard.Properties.AppearanceReadOnly.BackColor = Color;
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.BankTransfer:
                    if (!(PreviousPaymentMethod == PaymentMethod))
                    {
                        Color Color = new Color();
                        if (txtBankTransfer.Text == "0.00")
                        {
                            Color = System.Drawing.Color.White;
                        }
                        else
                        {
                            Color = System.Drawing.Color.LightSteelBlue;
                        }
                        lblBankTransfer.BackColor = Color;

                        txtBankTransfer.Properties.AppearanceReadOnly.BackColor = Color;
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.GiftCard:
                    if (!(PreviousPaymentMethod == PaymentMethod))
                    {
                        Color Color = new Color();
                        if (txtVoucher.Text == "0.00")
                        {
                            Color = System.Drawing.Color.White;
                        }
                        else
                        {
                            Color = System.Drawing.Color.LightSteelBlue;
                        }
                        lblVoucher.BackColor = Color;

                        txtVoucher.Properties.AppearanceReadOnly.BackColor = Color;
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.LoyaltyCard:
                    if (!(PreviousPaymentMethod == PaymentMethod))
                    {
                        Color Color = new Color();
                        if (txtLoyalty.Text == "0.00")
                        {
                            Color = System.Drawing.Color.White;
                        }
                        else
                        {
                            Color = System.Drawing.Color.LightSteelBlue;
                        }
                        lblLoyalty.BackColor = Color;

                        txtLoyalty.Properties.AppearanceReadOnly.BackColor = Color;
                    }
                    break;
            }
        }
        /// <summary>
        /// Runs once the form is first displayed. When the entity uses MyBonus and the customer has
        /// a loyalty card, it opens the balance check dialog modally, which blocks this form until
        /// that dialog closes.
        /// </summary>
        private void frmPaymentC_Shown(object sender, EventArgs e)
        {
            if (melvinix.PubClass.MyBonusM == true)//Check if Entity uses MyBonus
            {
                if (Customers.CustomerHasLoyaltyCard(CustomerNumber))//Check if Customer has MyBonusCard
                {
                    LoyaltyCardNumber = Customers.GetLoyaltyCardNumber(CustomerNumber);
                    // The card number is passed through General.CleanNumber before the dialog
                    // receives it.
                    LoyaltyCardNumber = General.CleanNumber(LoyaltyCardNumber);
                    frmMBBalanceCheck frmMBBC = new frmMBBalanceCheck();
                    // AutoCheck and the card number are set before ShowDialog, so the dialog has
                    // them when it opens.
                    frmMBBC.AutoCheck = true;
                    frmMBBC.LoyaltyCardNumber = LoyaltyCardNumber;
                    frmMBBC.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Releases the components container when disposing is true, then hands off to the base
        /// form's disposal.
        /// </summary>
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
