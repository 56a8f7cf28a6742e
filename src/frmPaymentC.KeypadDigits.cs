/*
 * Handles keypad digits 1 through 8 on the payment form, entering amounts the way a till does:
 * each press shifts the active amount one place left and adds the digit as its last cent. Each
 * handler reads PaymentMethod to pick one of six amount text boxes, so PaymentMethod must be set
 * before a press for the digit to land anywhere. The text box is the only store for each amount.
 * Its text is parsed, shifted, reformatted with "N" and written back, and the next press parses
 * that text again. Every handler calls CalculateChange after its switch, once the field has been
 * updated. Only btn2_Click catches exceptions.
 */
using System;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmPaymentC : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Keypad digit 1. The amount in the active method's field moves one decimal place left and
        /// the digit enters as the new hundredths. Example: "1.23" becomes 12.30 + 0.01 = "12.31".
        /// The other digit handlers repeat this pattern and differ only in the cents they add.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            // There is no default branch. A PaymentMethod value outside these six cases changes no
            // field, but CalculateChange below still runs.
            switch (PaymentMethod)
            {

                // Each case touches only its own text box, so typing never alters the amounts
                // already entered for other methods.
                case clsPaymentProcessing.PaymentMethodPayment.Cash:
                    // This is an exact string match. Any other text, such as "0", "0,00" or an
                    // empty box, falls through to the parse path instead.
                    if (txtCash.Text == "0.00")
                    {
                        // From "0.00" no parsing happens on the first press. The result is
                        // formatted with the current culture so the next press reads it back.
                        txtCash.Text = string.Format("{0:N}", 0.01m);
                    }
                    else
                    {
                        // This parses with the current culture. An empty string throws
                        // FormatException, and text the culture cannot read throws as well. Here
                        // nothing catches the exception, so it leaves the click handler.
                        decimal entered = Convert.ToDecimal(txtCash.Text);
                        // Multiplying by 10 shifts every digit one place left. This relies on the
                        // field always holding two decimals. Example: 12.34 becomes 123.40, which
                        // leaves the hundredths free for the pressed digit. A value near
                        // decimal.MaxValue throws OverflowException here.
                        decimal shifted = entered * 10;
                        // The digit is added in cents, never in whole units, so pressing 1 adds
                        // 0.01. Example: 123.40 + 0.01 = 123.41.
                        shifted = shifted + 0.01m;
                        // The "N" format uses the current culture's group and decimal separators
                        // and its default decimal digits. Example: 1234.56 shows as "1,234.56" in
                        // a culture with comma grouping, and the next press parses that text back
                        // with the same culture.
                        txtCash.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                // This is the same shift-and-add as the cash case, applied to the cheque field.
                case clsPaymentProcessing.PaymentMethodPayment.Cheque:
                    // A cheque box that shows "0" or "0.0" misses this shortcut but reaches the
                    // same result: it parses to zero, and 0 * 10 + 0.01 = 0.01.
                    if (txtCheque.Text == "0.00")
                    {
                        txtCheque.Text = string.Format("{0:N}", 0.01m);
                    }
                    else
                    {
                        // Convert.ToDecimal(string) reads the text with the culture's number
                        // rules. These accept leading or trailing spaces, a leading minus sign and
                        // group separators, and they reject letters with a FormatException.
                        decimal entered = Convert.ToDecimal(txtCheque.Text);
                        decimal shifted = entered * 10;
                        // For a negative amount, the added cents move the value toward zero.
                        // Example: "-1.00" becomes -10.00 + 0.01 = -9.99.
                        shifted = shifted + 0.01m;
                        // The "N" format shows only the culture's default number of decimals, so
                        // digits beyond that place in the stored value are not kept in the text.
                        txtCheque.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                // This is the same shift-and-add, applied to the credit card field.
                case clsPaymentProcessing.PaymentMethodPayment.CreditCard:
                    // Credit card example with a larger amount: "250.00" becomes 2,500.00 + 0.01 =
                    // 2,500.01. It is written with a group separator where the culture uses one.
                    if (txtCreditCard.Text == "0.00")
                    {
                        txtCreditCard.Text = string.Format("{0:N}", 0.01m);
                    }
                    else
                    {
                        decimal entered = Convert.ToDecimal(txtCreditCard.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.01m;
                        // The value parsed on the next press comes from this text, not from any
                        // stored decimal, so whatever the format drops is gone for good.
                        txtCreditCard.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                // This is the same shift-and-add, applied to the bank transfer field.
                case clsPaymentProcessing.PaymentMethodPayment.BankTransfer:
                    // The shortcut compares text, not value. A box that reads exactly "0.00" skips
                    // parsing, while any other spelling of zero goes through Convert.ToDecimal.
                    if (txtBankTransfer.Text == "0.00")
                    {
                        txtBankTransfer.Text = string.Format("{0:N}", 0.01m);
                    }
                    else
                    {
                        // Two presses of 1 on the bank transfer field from "0.00" give "0.01" and
                        // then 0.10 + 0.01 = "0.11".
                        decimal entered = Convert.ToDecimal(txtBankTransfer.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.01m;
                        txtBankTransfer.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                // GiftCard entries go into the voucher field. The method name and the text box
                // name differ, so keep this pairing when editing either one.
                case clsPaymentProcessing.PaymentMethodPayment.GiftCard:
                    if (txtVoucher.Text == "0.00")
                    {
                        txtVoucher.Text = string.Format("{0:N}", 0.01m);
                    }
                    else
                    {
                        // Voucher amounts build up the same way. Three presses of 1 from "0.00"
                        // show "0.01", "0.11", then "1.11".
                        decimal entered = Convert.ToDecimal(txtVoucher.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.01m;
                        txtVoucher.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                // LoyaltyCard entries go into the loyalty field.
                case clsPaymentProcessing.PaymentMethodPayment.LoyaltyCard:
                    // LoyaltyCard selects txtLoyalty, the sixth and last field this switch can
                    // write.
                    if (txtLoyalty.Text == "0.00")
                    {
                        txtLoyalty.Text = string.Format("{0:N}", 0.01m);
                    }
                    else
                    {
                        // Loyalty example: "10.00" becomes 100.00 + 0.01 = "100.01".
                        decimal entered = Convert.ToDecimal(txtLoyalty.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.01m;
                        txtLoyalty.Text = string.Format("{0:N}", shifted);
                    }
                    // No case falls into another, so a single press edits at most one field.
                    break;
            }

            // This runs once per press, after the switch, whether or not a field changed.
            CalculateChange();
        }

        /// <summary>
        /// Keypad digit 2. This is the only digit handler that wraps the update in try/catch. If
        /// parsing or overflow fails, the field keeps its old text and CalculateChange still runs.
        /// Example: "4.56" becomes 45.60 + 0.02 = "45.62".
        /// </summary>
        private void btn2_Click(object sender, EventArgs e)
        {
            // An exception thrown inside the switch is swallowed by the empty catch below. Control
            // then continues to CalculateChange.
            try
            {
                // PaymentMethod is read again on each press. If it changes between presses, the
                // next digit goes to the newly selected field and the earlier field keeps its
                // text.
                switch (PaymentMethod)
                {

                    case clsPaymentProcessing.PaymentMethodPayment.Cash:
                        // This matches only the exact text "0.00". Anything else goes through
                        // Convert.ToDecimal, where an empty box throws and the catch absorbs it.
                        if (txtCash.Text == "0.00")
                        {
                            // In a culture whose decimal separator is a comma, this writes "0,02".
                            // That text fails the "0.00" comparison on the next press and takes
                            // the parse path.
                            txtCash.Text = string.Format("{0:N}", 0.02m);
                        }
                        else
                        {
                            decimal entered = Convert.ToDecimal(txtCash.Text);
                            // Same one-place shift as in btn1_Click. Example: 45.6 becomes 456.0
                            // before the digit is added.
                            decimal shifted = entered * 10;
                            // This adds two cents. Example: 456.00 + 0.02 = 456.02.
                            shifted = shifted + 0.02m;
                            // "N" output depends on the current culture, including grouping
                            // separators from 1,000 upward.
                            txtCash.Text = string.Format("{0:N}", shifted);
                        }
                        break;

                    case clsPaymentProcessing.PaymentMethodPayment.Cheque:
                        // A cheque box reading "0.00" takes the shortcut. Any other text reaches
                        // Convert.ToDecimal inside the try block.
                        if (txtCheque.Text == "0.00")
                        {
                            txtCheque.Text = string.Format("{0:N}", 0.02m);
                        }
                        else
                        {
                            // If this throws, for example on an empty cheque box, the assignment
                            // below never runs and txtCheque keeps its earlier text.
                            decimal entered = Convert.ToDecimal(txtCheque.Text);
                            decimal shifted = entered * 10;
                            shifted = shifted + 0.02m;
                            // Cheque example: "7.00" becomes 70.00 + 0.02 = "70.02".
                            txtCheque.Text = string.Format("{0:N}", shifted);
                        }
                        break;

                    case clsPaymentProcessing.PaymentMethodPayment.CreditCard:
                        if (txtCreditCard.Text == "0.00")
                        {
                            txtCreditCard.Text = string.Format("{0:N}", 0.02m);
                        }
                        else
                        {
                            // An OverflowException from the multiplication on the next line is
                            // caught as well, and the credit card text stays as it was.
                            decimal entered = Convert.ToDecimal(txtCreditCard.Text);
                            decimal shifted = entered * 10;
                            shifted = shifted + 0.02m;
                            // The formatted result here is what the following press parses, so
                            // this text feeds both the display and the next calculation.
                            txtCreditCard.Text = string.Format("{0:N}", shifted);
                        }
                        break;

                    case clsPaymentProcessing.PaymentMethodPayment.BankTransfer:
                        if (txtBankTransfer.Text == "0.00")
                        {
                            txtBankTransfer.Text = string.Format("{0:N}", 0.02m);
                        }
                        else
                        {
                            // Bank transfer example after one press of 2: "0.02" becomes 0.20 +
                            // 0.02 = "0.22".
                            decimal entered = Convert.ToDecimal(txtBankTransfer.Text);
                            decimal shifted = entered * 10;
                            shifted = shifted + 0.02m;
                            txtBankTransfer.Text = string.Format("{0:N}", shifted);
                        }
                        break;

                    // GiftCard writes to the voucher text box, as in the other handlers.
                    case clsPaymentProcessing.PaymentMethodPayment.GiftCard:
                        // GiftCard selects txtVoucher, so a voucher box that reads "0.00" gets
                        // 0.02 directly.
                        if (txtVoucher.Text == "0.00")
                        {
                            txtVoucher.Text = string.Format("{0:N}", 0.02m);
                        }
                        else
                        {
                            // If the voucher text cannot be parsed, the caught exception leaves
                            // the field untouched, and the press shows no change in it.
                            decimal entered = Convert.ToDecimal(txtVoucher.Text);
                            decimal shifted = entered * 10;
                            shifted = shifted + 0.02m;
                            txtVoucher.Text = string.Format("{0:N}", shifted);
                        }
                        break;

                    case clsPaymentProcessing.PaymentMethodPayment.LoyaltyCard:
                        if (txtLoyalty.Text == "0.00")
                        {
                            txtLoyalty.Text = string.Format("{0:N}", 0.02m);
                        }
                        else
                        {
                            // Loyalty example: "33.33" becomes 333.30 + 0.02 = "333.32".
                            decimal entered = Convert.ToDecimal(txtLoyalty.Text);
                            decimal shifted = entered * 10;
                            shifted = shifted + 0.02m;
                            txtLoyalty.Text = string.Format("{0:N}", shifted);
                        }
                        break;
                }
            }
            catch (Exception)
            {

            }

            // This sits outside the try block, so it runs even after a swallowed parse failure.
            CalculateChange();
        }

        /// <summary>
        /// Keypad digit 3. This follows btn1_Click with 0.03 and has no try/catch, so an unparsable
        /// or overflowing amount throws out of the handler. Example: "0.12" becomes 1.20 + 0.03 =
        /// "1.23".
        /// </summary>
        private void btn3_Click(object sender, EventArgs e)
        {
            // Unlike btn2_Click, a failure inside this switch leaves the handler before
            // CalculateChange, so no change is recomputed for that press.
            switch (PaymentMethod)
            {

                // Only the field for the current PaymentMethod changes.
                case clsPaymentProcessing.PaymentMethodPayment.Cash:
                    if (txtCash.Text == "0.00")
                    {
                        txtCash.Text = string.Format("{0:N}", 0.03m);
                    }
                    else
                    {
                        // This is culture-sensitive parsing, and an empty field throws
                        // FormatException.
                        decimal entered = Convert.ToDecimal(txtCash.Text);
                        // The amount shifts one place left to make room for the new hundredths
                        // digit.
                        decimal shifted = entered * 10;
                        // Example: a field that showed "1.23" is 12.30 after the shift and 12.33
                        // after this addition.
                        shifted = shifted + 0.03m;
                        txtCash.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.Cheque:
                    if (txtCheque.Text == "0.00")
                    {
                        txtCheque.Text = string.Format("{0:N}", 0.03m);
                    }
                    else
                    {
                        // Cheque example: "5.55" becomes 55.50 + 0.03 = "55.53".
                        decimal entered = Convert.ToDecimal(txtCheque.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.03m;
                        txtCheque.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.CreditCard:
                    if (txtCreditCard.Text == "0.00")
                    {
                        txtCreditCard.Text = string.Format("{0:N}", 0.03m);
                    }
                    else
                    {
                        // A FormatException or OverflowException here propagates out of
                        // btn3_Click. The credit card text is left as it was because the
                        // assignment is never reached.
                        decimal entered = Convert.ToDecimal(txtCreditCard.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.03m;
                        txtCreditCard.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.BankTransfer:
                    if (txtBankTransfer.Text == "0.00")
                    {
                        txtBankTransfer.Text = string.Format("{0:N}", 0.03m);
                    }
                    else
                    {
                        // Bank transfer example: "1,000.00" parses to 1000.00 and becomes
                        // 10,000.03 after this press, shown with grouping where the culture uses
                        // it.
                        decimal entered = Convert.ToDecimal(txtBankTransfer.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.03m;
                        txtBankTransfer.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.GiftCard:
                    if (txtVoucher.Text == "0.00")
                    {
                        txtVoucher.Text = string.Format("{0:N}", 0.03m);
                    }
                    else
                    {
                        // With GiftCard selected, pressing 3 changes txtVoucher. Example: "0.03"
                        // becomes 0.30 + 0.03 = "0.33".
                        decimal entered = Convert.ToDecimal(txtVoucher.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.03m;
                        txtVoucher.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.LoyaltyCard:
                    if (txtLoyalty.Text == "0.00")
                    {
                        txtLoyalty.Text = string.Format("{0:N}", 0.03m);
                    }
                    else
                    {
                        // Loyalty example: "2.00" becomes 20.00 + 0.03 = "20.03".
                        decimal entered = Convert.ToDecimal(txtLoyalty.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.03m;
                        txtLoyalty.Text = string.Format("{0:N}", shifted);
                    }
                    break;
            }

            // This is reached only when the switch finishes without an exception.
            CalculateChange();
        }

        /// <summary>
        /// Keypad digit 4. Same pattern, adding 0.04, with no exception handling. Example: "9.99"
        /// becomes 99.90 + 0.04 = "99.94".
        /// </summary>
        private void btn4_Click(object sender, EventArgs e)
        {
            switch (PaymentMethod)
            {

                case clsPaymentProcessing.PaymentMethodPayment.Cash:
                    // Under a two-decimal culture with a period separator, the shortcut writes
                    // "0.04". That matches what the parse path gives for any zero text.
                    if (txtCash.Text == "0.00")
                    {
                        txtCash.Text = string.Format("{0:N}", 0.04m);
                    }
                    else
                    {
                        decimal entered = Convert.ToDecimal(txtCash.Text);
                        // Repeated presses grow the amount tenfold each time. Entering six digits
                        // from "0.00" gives at most 9,999.99.
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.04m;
                        txtCash.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.Cheque:
                    if (txtCheque.Text == "0.00")
                    {
                        txtCheque.Text = string.Format("{0:N}", 0.04m);
                    }
                    else
                    {
                        // Cheque example, second press of 4: "0.04" becomes 0.40 + 0.04 = "0.44".
                        decimal entered = Convert.ToDecimal(txtCheque.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.04m;
                        txtCheque.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.CreditCard:
                    if (txtCreditCard.Text == "0.00")
                    {
                        txtCreditCard.Text = string.Format("{0:N}", 0.04m);
                    }
                    else
                    {
                        // Credit card example: "12.00" becomes 120.00 + 0.04 = "120.04".
                        decimal entered = Convert.ToDecimal(txtCreditCard.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.04m;
                        txtCreditCard.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.BankTransfer:
                    if (txtBankTransfer.Text == "0.00")
                    {
                        txtBankTransfer.Text = string.Format("{0:N}", 0.04m);
                    }
                    else
                    {
                        // Text with letters or two decimal separators throws here. The exception
                        // ends btn4_Click before CalculateChange and leaves the bank transfer text
                        // unchanged.
                        decimal entered = Convert.ToDecimal(txtBankTransfer.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.04m;
                        txtBankTransfer.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.GiftCard:
                    if (txtVoucher.Text == "0.00")
                    {
                        txtVoucher.Text = string.Format("{0:N}", 0.04m);
                    }
                    else
                    {
                        // Voucher example: "3.30" becomes 33.00 + 0.04 = "33.04".
                        decimal entered = Convert.ToDecimal(txtVoucher.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.04m;
                        txtVoucher.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.LoyaltyCard:
                    if (txtLoyalty.Text == "0.00")
                    {
                        txtLoyalty.Text = string.Format("{0:N}", 0.04m);
                    }
                    else
                    {
                        // Loyalty example: "0.99" becomes 9.90 + 0.04 = "9.94".
                        decimal entered = Convert.ToDecimal(txtLoyalty.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.04m;
                        txtLoyalty.Text = string.Format("{0:N}", shifted);
                    }
                    break;
            }

            // This is skipped whenever a conversion in the switch threw.
            CalculateChange();
        }

        /// <summary>
        /// Keypad digit 5. Same pattern, adding 0.05. Example: "0.00" gives "0.05", then a second
        /// press of 5 gives 0.50 + 0.05 = "0.55".
        /// </summary>
        private void btn5_Click(object sender, EventArgs e)
        {
            // The selected method decides which single field this press edits. A value matching no
            // case leaves all six fields as they were.
            switch (PaymentMethod)
            {

                case clsPaymentProcessing.PaymentMethodPayment.Cash:
                    // The first press from "0.00" and later presses take different paths, yet they
                    // give the same value for a two-decimal culture.
                    if (txtCash.Text == "0.00")
                    {
                        txtCash.Text = string.Format("{0:N}", 0.05m);
                    }
                    else
                    {
                        decimal entered = Convert.ToDecimal(txtCash.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.05m;
                        txtCash.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.Cheque:
                    if (txtCheque.Text == "0.00")
                    {
                        txtCheque.Text = string.Format("{0:N}", 0.05m);
                    }
                    else
                    {
                        // Cheque example: "1.50" becomes 15.00 + 0.05 = "15.05".
                        decimal entered = Convert.ToDecimal(txtCheque.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.05m;
                        txtCheque.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.CreditCard:
                    if (txtCreditCard.Text == "0.00")
                    {
                        txtCreditCard.Text = string.Format("{0:N}", 0.05m);
                    }
                    else
                    {
                        // Credit card example: "0.55" becomes 5.50 + 0.05 = "5.55".
                        decimal entered = Convert.ToDecimal(txtCreditCard.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.05m;
                        txtCreditCard.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.BankTransfer:
                    if (txtBankTransfer.Text == "0.00")
                    {
                        txtBankTransfer.Text = string.Format("{0:N}", 0.05m);
                    }
                    else
                    {
                        // Bank transfer example: "99.99" becomes 999.90 + 0.05 = "999.95".
                        decimal entered = Convert.ToDecimal(txtBankTransfer.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.05m;
                        txtBankTransfer.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.GiftCard:
                    if (txtVoucher.Text == "0.00")
                    {
                        txtVoucher.Text = string.Format("{0:N}", 0.05m);
                    }
                    else
                    {
                        // Voucher example: "2.40" becomes 24.00 + 0.05 = "24.05".
                        decimal entered = Convert.ToDecimal(txtVoucher.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.05m;
                        txtVoucher.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.LoyaltyCard:
                    if (txtLoyalty.Text == "0.00")
                    {
                        txtLoyalty.Text = string.Format("{0:N}", 0.05m);
                    }
                    else
                    {
                        // Loyalty example: "8.08" becomes 80.80 + 0.05 = "80.85".
                        decimal entered = Convert.ToDecimal(txtLoyalty.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.05m;
                        txtLoyalty.Text = string.Format("{0:N}", shifted);
                    }
                    break;
            }

            // As in the other handlers without try/catch, this runs only after the switch
            // completes normally.
            CalculateChange();
        }

        /// <summary>
        /// Keypad digit 6. Same pattern, adding 0.06. Example: "123.45" becomes 1234.50 + 0.06 =
        /// 1234.56, shown with the culture's group separator.
        /// </summary>
        private void btn6_Click(object sender, EventArgs e)
        {
            // The same digit lands in a different box depending on PaymentMethod. Six cases here
            // match the six in each of the other handlers.
            switch (PaymentMethod)
            {

                case clsPaymentProcessing.PaymentMethodPayment.Cash:
                    if (txtCash.Text == "0.00")
                    {
                        txtCash.Text = string.Format("{0:N}", 0.06m);
                    }
                    else
                    {
                        decimal entered = Convert.ToDecimal(txtCash.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.06m;
                        // The text written here is read back by Convert.ToDecimal on the next
                        // press, so the format and the parse must use the same culture.
                        txtCash.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.Cheque:
                    if (txtCheque.Text == "0.00")
                    {
                        txtCheque.Text = string.Format("{0:N}", 0.06m);
                    }
                    else
                    {
                        // Cheque example: "0.06" becomes 0.60 + 0.06 = "0.66".
                        decimal entered = Convert.ToDecimal(txtCheque.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.06m;
                        txtCheque.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.CreditCard:
                    if (txtCreditCard.Text == "0.00")
                    {
                        txtCreditCard.Text = string.Format("{0:N}", 0.06m);
                    }
                    else
                    {
                        // Credit card example: "4.20" becomes 42.00 + 0.06 = "42.06".
                        decimal entered = Convert.ToDecimal(txtCreditCard.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.06m;
                        txtCreditCard.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.BankTransfer:
                    if (txtBankTransfer.Text == "0.00")
                    {
                        txtBankTransfer.Text = string.Format("{0:N}", 0.06m);
                    }
                    else
                    {
                        // Bank transfer example: "100.00" becomes 1000.00 + 0.06 and is shown as
                        // "1,000.06" where the culture groups thousands with a comma.
                        decimal entered = Convert.ToDecimal(txtBankTransfer.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.06m;
                        txtBankTransfer.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.GiftCard:
                    if (txtVoucher.Text == "0.00")
                    {
                        txtVoucher.Text = string.Format("{0:N}", 0.06m);
                    }
                    else
                    {
                        // Voucher example: "0.70" becomes 7.00 + 0.06 = "7.06".
                        decimal entered = Convert.ToDecimal(txtVoucher.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.06m;
                        txtVoucher.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.LoyaltyCard:
                    if (txtLoyalty.Text == "0.00")
                    {
                        txtLoyalty.Text = string.Format("{0:N}", 0.06m);
                    }
                    else
                    {
                        // Loyalty example: "12.34" becomes 123.40 + 0.06 = "123.46".
                        decimal entered = Convert.ToDecimal(txtLoyalty.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.06m;
                        txtLoyalty.Text = string.Format("{0:N}", shifted);
                    }
                    break;
            }

            CalculateChange();
        }

        /// <summary>
        /// Keypad digit 7. Same pattern, adding 0.07, with no try/catch. Example: "3.00" becomes
        /// 30.00 + 0.07 = "30.07".
        /// </summary>
        private void btn7_Click(object sender, EventArgs e)
        {
            switch (PaymentMethod)
            {

                case clsPaymentProcessing.PaymentMethodPayment.Cash:
                    // When the cash box reads "0.00", the value 0.07 is formatted directly and no
                    // parse happens on this press.
                    if (txtCash.Text == "0.00")
                    {
                        txtCash.Text = string.Format("{0:N}", 0.07m);
                    }
                    else
                    {
                        decimal entered = Convert.ToDecimal(txtCash.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.07m;
                        txtCash.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.Cheque:
                    if (txtCheque.Text == "0.00")
                    {
                        txtCheque.Text = string.Format("{0:N}", 0.07m);
                    }
                    else
                    {
                        // Cheque example: "0.07" becomes 0.70 + 0.07 = "0.77".
                        decimal entered = Convert.ToDecimal(txtCheque.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.07m;
                        txtCheque.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.CreditCard:
                    if (txtCreditCard.Text == "0.00")
                    {
                        txtCreditCard.Text = string.Format("{0:N}", 0.07m);
                    }
                    else
                    {
                        // Credit card example: "1.11" becomes 11.10 + 0.07 = "11.17".
                        decimal entered = Convert.ToDecimal(txtCreditCard.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.07m;
                        txtCreditCard.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.BankTransfer:
                    if (txtBankTransfer.Text == "0.00")
                    {
                        txtBankTransfer.Text = string.Format("{0:N}", 0.07m);
                    }
                    else
                    {
                        // Bank transfer example: "45.00" becomes 450.00 + 0.07 = "450.07".
                        decimal entered = Convert.ToDecimal(txtBankTransfer.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.07m;
                        txtBankTransfer.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                // GiftCard maps to txtVoucher here too.
                case clsPaymentProcessing.PaymentMethodPayment.GiftCard:
                    if (txtVoucher.Text == "0.00")
                    {
                        txtVoucher.Text = string.Format("{0:N}", 0.07m);
                    }
                    else
                    {
                        // Voucher example: "6.50" becomes 65.00 + 0.07 = "65.07".
                        decimal entered = Convert.ToDecimal(txtVoucher.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.07m;
                        txtVoucher.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.LoyaltyCard:
                    if (txtLoyalty.Text == "0.00")
                    {
                        txtLoyalty.Text = string.Format("{0:N}", 0.07m);
                    }
                    else
                    {
                        // Loyalty example: "0.10" becomes 1.00 + 0.07 = "1.07".
                        decimal entered = Convert.ToDecimal(txtLoyalty.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.07m;
                        txtLoyalty.Text = string.Format("{0:N}", shifted);
                    }
                    break;
            }

            // This runs after the switch only if no conversion threw. A bad amount in the active
            // field skips it.
            CalculateChange();
        }

        /// <summary>
        /// Keypad digit 8. Same pattern, adding 0.08. Example: "0.50" becomes 5.00 + 0.08 = "5.08".
        /// </summary>
        private void btn8_Click(object sender, EventArgs e)
        {
            switch (PaymentMethod)
            {

                case clsPaymentProcessing.PaymentMethodPayment.Cash:
                    if (txtCash.Text == "0.00")
                    {
                        txtCash.Text = string.Format("{0:N}", 0.08m);
                    }
                    else
                    {
                        // Cash example: "2.00" becomes 20.00 + 0.08 = "20.08".
                        decimal entered = Convert.ToDecimal(txtCash.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.08m;
                        txtCash.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.Cheque:
                    if (txtCheque.Text == "0.00")
                    {
                        txtCheque.Text = string.Format("{0:N}", 0.08m);
                    }
                    else
                    {
                        // Cheque example: "8.88" becomes 88.80 + 0.08 = "88.88".
                        decimal entered = Convert.ToDecimal(txtCheque.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.08m;
                        txtCheque.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.CreditCard:
                    if (txtCreditCard.Text == "0.00")
                    {
                        txtCreditCard.Text = string.Format("{0:N}", 0.08m);
                    }
                    else
                    {
                        // Credit card example, second press of 8: "0.08" becomes 0.80 + 0.08 =
                        // "0.88".
                        decimal entered = Convert.ToDecimal(txtCreditCard.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.08m;
                        txtCreditCard.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.BankTransfer:
                    if (txtBankTransfer.Text == "0.00")
                    {
                        txtBankTransfer.Text = string.Format("{0:N}", 0.08m);
                    }
                    else
                    {
                        // Bank transfer example: "75.30" becomes 753.00 + 0.08 = "753.08".
                        decimal entered = Convert.ToDecimal(txtBankTransfer.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.08m;
                        txtBankTransfer.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.GiftCard:
                    if (txtVoucher.Text == "0.00")
                    {
                        txtVoucher.Text = string.Format("{0:N}", 0.08m);
                    }
                    else
                    {
                        // Voucher example with grouping: "1,234.50" parses to 1234.50 and becomes
                        // 12,345.08.
                        decimal entered = Convert.ToDecimal(txtVoucher.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.08m;
                        txtVoucher.Text = string.Format("{0:N}", shifted);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.LoyaltyCard:
                    if (txtLoyalty.Text == "0.00")
                    {
                        txtLoyalty.Text = string.Format("{0:N}", 0.08m);
                    }
                    else
                    {
                        // Loyalty example: "0.01" becomes 0.10 + 0.08 = "0.18".
                        decimal entered = Convert.ToDecimal(txtLoyalty.Text);
                        decimal shifted = entered * 10;
                        shifted = shifted + 0.08m;
                        txtLoyalty.Text = string.Format("{0:N}", shifted);
                    }
                    // This ends the last case. The loyalty field is the final one the switch can
                    // change before CalculateChange runs.
                    break;
            }

            // Change is recalculated after every press, including when PaymentMethod matched no
            // case.
            CalculateChange();
        }

    }
}
