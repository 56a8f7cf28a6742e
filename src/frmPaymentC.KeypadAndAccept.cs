/*
 * Builds payment amounts from keypad buttons and keyboard shortcuts, then saves the payment and
 * optionally prints it. Each digit handler works on the text box of the method held in
 * PaymentMethod, shifting its value one or two decimal places left and adding the digit as
 * hundredths, then calls CalculateChange. Accept and Accept-and-print share a sequence: check the
 * international fields, get a receipt number, redeem loyalty, save through Update_payment, deduct
 * gift card funds, copy the receipt details into PubClass, and then either start CloseTimer or
 * enable Refund when a credit exchange leaves a negative amount due. Label TextChanged handlers
 * rewrite numbers to two decimals, and the cheque, credit card and voucher handlers cap what was
 * entered against the amount due.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Management;
using System.Net.Mail;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MiraLin;
using MelvinixDataLib;
using MelvinixPrinting.Classes;
using Queue = System.Data.DataTable;
using DevExpress.XtraReports.UI;
using MelvinixReports;
using SendGrid;
using SendGrid.Helpers.Mail;
using Newtonsoft.Json;
using melvinix;

namespace MiraLin
{
    public partial class frmPaymentC : XtraForm
    {
        /// <summary>
        /// Keypad 9: adds 9 as the new last hundredths digit of the active method's amount. Amounts
        /// are entered cents-first, so pressing 1, 2, 9 gives 0.01, 0.12, then 1.29.
        /// </summary>
        private void btn9_Click(object sender, EventArgs e)
        {
            // PaymentMethod picks the one text box to edit; a method with no case here leaves
            // every box unchanged, but CalculateChange still runs.
            switch (PaymentMethod)
            {
                case clsPaymentProcessing.PaymentMethodPayment.Cash:
                    // This is an exact string match on "0.00", the reset value used throughout
                    // this form; a zero shown any other way falls through to the arithmetic
                    // branch, which gives the same 0.09.
                    if (txtCash.Text == "0.00")
                    {
                        txtCash.Text = string.Format("{0:N}", 0.09m);
                    }
                    else
                    {
                        // The box holds text formatted with "{0:N}", so it is parsed back with the
                        // current culture before the shift.
                        var bgCash = Convert.ToDecimal(txtCash.Text);
                        var xbgCash = bgCash*10;
                        // The .09 literal is a double converted to decimal, so it adds exactly
                        // 0.09. Worked: "1.23" becomes 1.23 * 10 = 12.30, plus 0.09 gives 12.39,
                        // shown as "12.39".
                        xbgCash = xbgCash + Convert.ToDecimal(.09);
                        txtCash.Text = string.Format("{0:N}", xbgCash);
                    }
                    break;

                // The remaining cases repeat the cash logic on each method's own box; the gift
                // card method writes to txtVoucher.
                case clsPaymentProcessing.PaymentMethodPayment.Cheque:
                    if (txtCheque.Text == "0.00")
                    {
                        txtCheque.Text = string.Format("{0:N}", 0.09m);
                    }
                    else
                    {
                        var bgCheque = Convert.ToDecimal(txtCheque.Text);
                        var xbgCheque = bgCheque*10;
                        xbgCheque = xbgCheque + Convert.ToDecimal(.09);
                        txtCheque.Text = string.Format("{0:N}", xbgCheque);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.CreditCard:
                    if (txtCreditCard.Text == "0.00")
                    {
                        txtCreditCard.Text = string.Format("{0:N}", 0.09m);
                    }
                    else
                    {
                        var bgCreditCard = Convert.ToDecimal(txtCreditCard.Text);
                        var xbgCreditCard = bgCreditCard*10;
                        xbgCreditCard = xbgCreditCard + Convert.ToDecimal(.09);
                        txtCreditCard.Text = string.Format("{0:N}", xbgCreditCard);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.BankTransfer:
                    if (txtBankTransfer.Text == "0.00")
                    {
                        txtBankTransfer.Text = string.Format("{0:N}", 0.09m);
                    }
                    else
                    {
                        var bgBankTransfer = Convert.ToDecimal(txtBankTransfer.Text);
                        var xbgBankTransfer = bgBankTransfer*10;
                        xbgBankTransfer = xbgBankTransfer + Convert.ToDecimal(.09);
                        txtBankTransfer.Text = string.Format("{0:N}", xbgBankTransfer);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.GiftCard:
                    if (txtVoucher.Text == "0.00")
                    {
                        txtVoucher.Text = string.Format("{0:N}", 0.09m);
                    }
                    else
                    {
                        var bgVoucher = Convert.ToDecimal(txtVoucher.Text);
                        var xbgVoucher = bgVoucher*10;
                        xbgVoucher = xbgVoucher + Convert.ToDecimal(.09);
                        txtVoucher.Text = string.Format("{0:N}", xbgVoucher);
                    }

                    break;

                case clsPaymentProcessing.PaymentMethodPayment.LoyaltyCard:
                    if (txtLoyalty.Text == "0.00")
                    {
                        txtLoyalty.Text = string.Format("{0:N}", 0.09m);
                    }
                    else
                    {
                        var bgLoyalty = Convert.ToDecimal(txtLoyalty.Text);
                        var xbgLoyalty = bgLoyalty*10;
                        xbgLoyalty = xbgLoyalty + Convert.ToDecimal(.09);
                        txtLoyalty.Text = string.Format("{0:N}", xbgLoyalty);
                    }
                    break;
            }

            // Recalculates change after every key so the change display follows each digit.
            CalculateChange();
        }

        private void btnDot_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keypad 0: shifts the active amount one decimal place left with a zero hundredths digit.
        /// Worked: "1.23" becomes "12.30". A box already at "0.00" stays there, so leading zeros
        /// add nothing.
        /// </summary>
        private void btn0_Click(object sender, EventArgs e)
        {
            switch (PaymentMethod)
            {
                case clsPaymentProcessing.PaymentMethodPayment.Cash:
                    if (txtCash.Text == "0.00")
                    {
                        txtCash.Text = "0.00";
                    }
                    else
                    {
                        // Multiplying by 10 is the whole effect; no digit is added because the new
                        // hundredths digit is 0.
                        var bgCash = Convert.ToDecimal(txtCash.Text);
                        var xbgCash = bgCash*10;
                        txtCash.Text = string.Format("{0:N}", xbgCash);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.Cheque:
                    if (txtCheque.Text == "0.00")
                    {
                        txtCheque.Text = "0.00";
                    }
                    else
                    {
                        var bgCheque = Convert.ToDecimal(txtCheque.Text);
                        var xbgCheque = bgCheque*10;
                        txtCheque.Text = string.Format("{0:N}", xbgCheque);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.CreditCard:
                    if (txtCreditCard.Text == "0.00")
                    {
                        txtCreditCard.Text = "0.00";
                    }
                    else
                    {
                        var bgCreditCard = Convert.ToDecimal(txtCreditCard.Text);
                        var xbgCreditCard = bgCreditCard*10;
                        txtCreditCard.Text = string.Format("{0:N}", xbgCreditCard);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.BankTransfer:
                    if (txtBankTransfer.Text == "0.00")
                    {
                        txtBankTransfer.Text = "0.00";
                    }
                    else
                    {
                        var bgBankTransfer = Convert.ToDecimal(txtBankTransfer.Text);
                        var xbgBankTransfer = bgBankTransfer*10;
                        txtBankTransfer.Text = string.Format("{0:N}", xbgBankTransfer);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.GiftCard:
                    if (txtVoucher.Text == "0.00")
                    {
                        txtVoucher.Text = "0.00";
                    }
                    else
                    {
                        var bgVoucher = Convert.ToDecimal(txtVoucher.Text);
                        var xbgVoucher = bgVoucher*10;
                        txtVoucher.Text = string.Format("{0:N}", xbgVoucher);
                    }

                    break;

                case clsPaymentProcessing.PaymentMethodPayment.LoyaltyCard:
                    if (txtLoyalty.Text == "0.00")
                    {
                        txtLoyalty.Text = "0.00";
                    }
                    else
                    {
                        var bgLoyalty = Convert.ToDecimal(txtLoyalty.Text);
                        var xbgLoyalty = bgLoyalty*10;
                        txtLoyalty.Text = string.Format("{0:N}", xbgLoyalty);
                    }
                    break;
            }

            CalculateChange();
        }

        /// <summary>
        /// Keypad 00: shifts the active amount two decimal places left, the same as pressing 0
        /// twice. Worked: "1.23" becomes 123.00, shown as "123.00".
        /// </summary>
        private void btn00_Click(object sender, EventArgs e)
        {
            switch (PaymentMethod)
            {
                case clsPaymentProcessing.PaymentMethodPayment.Cash:
                    if (txtCash.Text == "0.00")
                    {
                        txtCash.Text = "0.00";
                    }
                    else
                    {
                        var bgCash = Convert.ToDecimal(txtCash.Text);
                        // The factor 100 moves the value two decimal places at once; any box other
                        // than an exact "0.00" is multiplied.
                        var xbgCash = bgCash*100;
                        txtCash.Text = string.Format("{0:N}", xbgCash);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.Cheque:
                    if (txtCheque.Text == "0.00")
                    {
                        txtCheque.Text = "0.00";
                    }
                    else
                    {
                        var bgCheque = Convert.ToDecimal(txtCheque.Text);
                        var xbgCheque = bgCheque*100;
                        txtCheque.Text = string.Format("{0:N}", xbgCheque);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.CreditCard:
                    if (txtCreditCard.Text == "0.00")
                    {
                        txtCreditCard.Text = "0.00";
                    }
                    else
                    {
                        var bgCreditCard = Convert.ToDecimal(txtCreditCard.Text);
                        var xbgCreditCard = bgCreditCard*100;
                        txtCreditCard.Text = string.Format("{0:N}", xbgCreditCard);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.BankTransfer:
                    if (txtBankTransfer.Text == "0.00")
                    {
                        txtBankTransfer.Text = "0.00";
                    }
                    else
                    {
                        var bgBankTransfer = Convert.ToDecimal(txtBankTransfer.Text);
                        var xbgBankTransfer = bgBankTransfer*100;
                        txtBankTransfer.Text = string.Format("{0:N}", xbgBankTransfer);
                    }
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.GiftCard:
                    if (txtVoucher.Text == "0.00")
                    {
                        txtVoucher.Text = "0.00";
                    }
                    else
                    {
                        var bgVoucher = Convert.ToDecimal(txtVoucher.Text);
                        var xbgVoucher = bgVoucher*100;
                        txtVoucher.Text = string.Format("{0:N}", xbgVoucher);
                    }

                    break;

                case clsPaymentProcessing.PaymentMethodPayment.LoyaltyCard:
                    if (txtLoyalty.Text == "0.00")
                    {
                        txtLoyalty.Text = "0.00";
                    }
                    else
                    {
                        var bgLoyalty = Convert.ToDecimal(txtLoyalty.Text);
                        var xbgLoyalty = bgLoyalty*100;
                        txtLoyalty.Text = string.Format("{0:N}", xbgLoyalty);
                    }
                    break;
            }

            CalculateChange();
        }

        /// <summary>
        /// Resets only the active method's box to "0.00" and leaves the other methods' amounts
        /// alone, then recalculates change.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            switch (PaymentMethod)
            {
                case clsPaymentProcessing.PaymentMethodPayment.Cash:
                    txtCash.Text = "0.00";
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.Cheque:
                    // Turns back on the over-payment prompt in txtCheque_TextChanged, which
                    // answering Yes there switches off.
                    CheckChequeAmount = true;
                    txtCheque.Text = "0.00";
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.CreditCard:
                    // Turns back on the over-payment prompt in txtCreditCard_TextChanged in the
                    // same way as for cheques.
                    CheckCreditCardAmount = true;
                    txtCreditCard.Text = "0.00";
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.BankTransfer:
                    txtBankTransfer.Text = "0.00";
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.GiftCard:
                    txtVoucher.Text = "0.00";
                    break;

                case clsPaymentProcessing.PaymentMethodPayment.LoyaltyCard:
                    txtLoyalty.Text = "0.00";
                    // Clearing loyalty also drops the redemption state and the gift card balance
                    // displays, so a later accept no longer carries a loyalty redemption set up
                    // earlier.
                    LoyaltyPayment = false;
                    LoyaltyCardNumber = "";
                    MembershipNumber = "";
                    RedemptionAmount = 0;
                    txtGCBalance.Text = "";
                    txtTotalGCBalance.Text = "";
                    break;
            }

            CalculateChange();
        }

        /// <summary>
        /// Keyboard shortcuts: F2 to F7 select a payment method, F9 closes the form, C clears the
        /// active amount and the numeric keypad keys act as the on-screen digit buttons. The
        /// top-row digit keys are not mapped.
        /// </summary>
        private void frmPaymentC_KeyDown(object sender, KeyEventArgs e)
        {
            // The cast means this handler only works when it is attached to a frmPaymentC itself;
            // any other sender throws an InvalidCastException.
            var frm = (frmPaymentC)sender;

            // While the reference box has focus, every key is left alone, so typing a C or a digit
            // into the reference does not clear or change the amount.
            if (frm.txtRefence.EditorContainsFocus) return;

            // These are separate if statements rather than an else chain, but a KeyCode has one
            // value, so at most one branch runs per key press.
            if (e.KeyCode == Keys.F2)
            {
                btnCash_Click(null, null);
            }

            if (e.KeyCode == Keys.F3)
            {
                btnCheque_Click(null, null);
            }

            if (e.KeyCode == Keys.F4)
            {
                btnCreditCard_Click(null, null);
            }

            if (e.KeyCode == Keys.F5)
            {
                btnBankTransfer_Click(null, null);
            }

            if (e.KeyCode == Keys.F6)
            {
                btnVoucher_Click(null, null);
            }

            if (e.KeyCode == Keys.F7)
            {
                btnLoyalty_Click(null, null);
            }

            if (e.KeyCode == Keys.F8)
            {
            }

            // F9 disposes the form and then closes it, with no save; any amounts entered are
            // dropped.
            if (e.KeyCode == Keys.F9)
            {
                Dispose();
                Close();
            }

            if (e.KeyCode == Keys.F11)
            {
            }

            // Plain C clears the active amount, which is why the reference-box check above has to
            // run first.
            if (e.KeyCode == Keys.C)
            {
                btnClear_Click(null, null);
            }

            if (e.KeyCode == Keys.NumPad1)
            {
                btn1_Click(null, null);
            }

            if (e.KeyCode == Keys.NumPad0)
            {
                btn0_Click(null, null);

            }
            if (e.KeyCode == Keys.NumPad2)
            {
                btn2_Click(null, null);
            }

            if (e.KeyCode == Keys.NumPad3)
            {
                btn3_Click(null, null);
            }

            if (e.KeyCode == Keys.NumPad4)
            {
                btn4_Click(null, null);
            }

            if (e.KeyCode == Keys.NumPad5)
            {
                btn5_Click(null, null);
            }

            if (e.KeyCode == Keys.NumPad6)
            {
                btn6_Click(null, null);
            }

            if (e.KeyCode == Keys.NumPad7)
            {
                btn7_Click(null, null);
            }

            if (e.KeyCode == Keys.NumPad8)
            {
                btn8_Click(null, null);
            }

            if (e.KeyCode == Keys.NumPad9)
            {
                btn9_Click(null, null);
            }
        }

        /// <summary>
        /// Saves the payment without printing a receipt. International payments need both the
        /// customer-currency amount and the bank statement amount before anything is saved.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            // Either field still at "0.00" blocks the save, and each missing field gets its own
            // message, so the cashier may see two boxes.
            if (IsInternational && (txtInternationalPayment.Text == "0.00" || txtBSAmount.Text == "0.00"))
            {
                if (txtInternationalPayment.Text == "0.00")
                {
                    XtraMessageBox.Show("Please enter the International Payment made in Customer Currency",
                        "Payment", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                if (txtBSAmount.Text == "0.00")
                {
                    XtraMessageBox.Show("Please enter the Bank Statement Amount",
                        "Payment", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // The receipt number is fetched before loyalty redemption and saving, so both can
                // use it through rstReceiptNumber.
                GetReceiptNumber();

                //Redeem Loyalty Card Before Payment//

                var paid = AcceptAndPrintLoyalty();

                // AcceptAndPrintLoyalty runs before Update_payment; when it reports failure,
                // nothing is saved and the Accept buttons stay as they were.
                if (paid)
                {
                    // A payment that was not saved has been shown to the cashier; the screen stays
                    // open with Accept on, and nothing after it runs.
                    if (!Update_payment())
                    {
                        return;
                    }
                    // Everything from here on runs only after Update_payment has reported success,
                    // so gift card deduction and loyalty processing are never applied to a payment
                    // that was not stored.
                    TakeFullCashPayment = false;
                    if (GCPayment)
                    {
                        DeductGCPayment();
                    }

                    // Loyalty card processing after saving runs only for account payments, and
                    // only when PubClass.MyBonusM is set.
                    if (PType == clsPaymentProcessing.PaymentTypePayment.AccPayment
                        && PubClass.MyBonusM)
                    {
                        LoyaltyCardPaymentProcess();
                    }

                    // The PubClass r fields keep the last receipt's customer, invoice, receipt
                    // number, total and change for use outside this form.
                    PubClass.rCustomerNumber = CustomerNumber;
                    PubClass.rInvoiceNumber = InvoiceNumber;
                    PubClass.rReceiptNumber = rstReceiptNumber;
                    PubClass.rTotal = Total;
                    // The change is read back from the label text, which lblChange_TextChanged has
                    // formatted to two decimals.
                    PubClass.rChange = Convert.ToDouble(lblChange.Text.Trim());

                    var amtDue = Convert.ToDecimal(lblAmountDue.Text);
                    // A negative amount due on a credit exchange means money is owed back to the
                    // customer: the close timer is stopped and Refund is enabled so the form stays
                    // open for the refund.
                    if (amtDue < 0 && IsCreditExchange)
                    {
                        CloseTimer.Enabled = false;
                        btnRefund.Enabled = true;
                    }
                    else
                    {
                        // Otherwise the timer closes the form when it ticks, and Refund stays off.
                        CloseTimer.Enabled = true;
                        btnRefund.Enabled = false;
                    }

                }
                else
                {
                    XtraMessageBox.Show("Loyalty Redemption Failed.", "Payment", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }
            }
            // Reached after a successful save and also after the international check shows its
            // messages; the early returns for a failed loyalty redemption or a failed save skip
            // it.
            btnAccPrint.Enabled = false;
        }

        /// <summary>
        /// Same steps as btnAccept_Click, but also prints a receipt chosen by payment type. A
        /// payment is saved before anything is printed.
        /// </summary>
        private void btnAccPrint_Click(object sender, EventArgs e)
        {
            if (IsInternational && (txtInternationalPayment.Text == "0.00" || txtBSAmount.Text == "0.00"))
            {
                if (txtInternationalPayment.Text == "0.00")
                {
                    XtraMessageBox.Show("Please enter the International Payment made in Customer Currency",
                        "Payment", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                if (txtBSAmount.Text == "0.00")
                {
                    XtraMessageBox.Show("Please enter the Bank Statement Amount",
                        "Payment", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                GetReceiptNumber();

                //Redeem Loyalty Card Before Payment//

                var paid = AcceptAndPrintLoyalty();

                if (paid)
                {
                    // When the printer is not online, the warning branch below runs instead. It
                    // still saves the payment, without a receipt.
                    if (PrinterStatusHelper.CheckPrinterStatus(UserInfo.GetUserRecieptPrinter(PubClass.PUserName)).ToString() == "Online")
                    {
                        // A failed save returns before any receipt is printed or PubClass is
                        // updated.
                        if (!Update_payment())
                        {
                            return;
                        }

                        // Account payments print a payment receipt and mark it printed in
                        // PubClass.ReceiptPrinted, which the offline branch below sets to false.
                        if (PType == clsPaymentProcessing.PaymentTypePayment.AccPayment)
                        {
                            PubClass.ReceiptPrinted = true;
                            PrintPayment(CustomerNumber, rstReceiptNumber, Total, Convert.ToDouble(lblChange.Text.Trim()));
                        }
                        else if (PType == clsPaymentProcessing.PaymentTypePayment.PeerFin)
                        {
                            // The PeerFin and LayBy branches check the printer status a second
                            // time right before printing; if it is no longer online, the payment
                            // stays saved and no receipt is printed.
                            if (PrinterStatusHelper.CheckPrinterStatus(UserInfo.GetUserRecieptPrinter(PubClass.PUserName)).ToString() == "Online")
                            {
                                MelvinixPrinting.Classes.Receipts.PrintPeerFinPaymentReceipt(CustomerNumber, LoanApplicationID, Total, Convert.ToDouble(lblChange.Text.Trim()), PaymentMethod.ToString(), rstReceiptNumber, DateTime.Now, false);
                            }
                        }
                        else if (PType == clsPaymentProcessing.PaymentTypePayment.LayBy)
                        {
                            if (PrinterStatusHelper.CheckPrinterStatus(UserInfo.GetUserRecieptPrinter(PubClass.PUserName)).ToString() == "Online")
                            {
                                // The LayBy receipt reference is LayByID with "LB" in front of it.
                                MelvinixPrinting.Classes.Receipts.PrintLayByPaymentReceipt(CustomerNumber, "LB" + LayByID, Total, Convert.ToDouble(lblChange.Text.Trim()), PaymentMethod.ToString(), rstReceiptNumber, DateTime.Now, false);
                            }
                        }
                        else
                        {
                            // For other payment types a setting chooses an A4 invoice on the
                            // user's A4 printer or a till receipt; the A4 route checks the A4
                            // printer separately and prints nothing if it is offline, and it does
                            // not set ReceiptPrinted.
                            if (FinancialDLLinq.GetPrintA4Receipt())
                            {
                                if (PrinterStatusHelper.CheckPrinterStatus(UserInfo.GetUserA4Printer(PubClass.PUserName)).ToString() == "Online")
                                {
                                    MelvinixPrinting.Classes.CustomerInvoice.PrintA4UnsavedInvoice(InvoiceNumber, CustomerNumber, false, true, IL);
                                }
                            }
                            else
                            {
                                PubClass.ReceiptPrinted = true;
                                PrintReceipt(InvoiceNumber, Total, Convert.ToDouble(lblChange.Text.Trim()), false);
                            }
                        }

                        PubClass.rCustomerNumber = CustomerNumber;
                        PubClass.rInvoiceNumber = InvoiceNumber;
                        PubClass.rReceiptNumber = rstReceiptNumber;
                        PubClass.rTotal = Total;
                        PubClass.rChange = Convert.ToDouble(lblChange.Text.Trim());
                    }
                    else
                    {
                        // Offline route: the payment is still saved, and a failed save returns
                        // before the warning.
                        if (!Update_payment())
                        {
                            return;
                        }

                        // The message names PubClass.PReceiptPrinter, while the status check above
                        // used the printer returned by UserInfo.GetUserRecieptPrinter for the
                        // current user.
                        string Message = "Payment Processed - Receipt Printer : " + PubClass.PReceiptPrinter.Trim() + "  is not online. Please check the printer.";

                        XtraMessageBox.Show(Message, "Printer Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        btnAccPrint.Enabled = false;
                        // ReceiptPrinted false records that this saved payment has no receipt.
                        PubClass.ReceiptPrinted = false;

                        PubClass.rCustomerNumber = CustomerNumber;
                        PubClass.rInvoiceNumber = InvoiceNumber;
                        PubClass.rReceiptNumber = rstReceiptNumber;
                        PubClass.rTotal = Total;
                        PubClass.rChange = Convert.ToDouble(lblChange.Text.Trim());
                    }

                    // Both printer routes join here, so gift card deduction and loyalty processing
                    // run only after a successful save, whichever route was taken.
                    TakeFullCashPayment = false;
                    if (GCPayment)
                    {
                        DeductGCPayment();
                    }

                    if (PType == clsPaymentProcessing.PaymentTypePayment.AccPayment
                            && PubClass.MyBonusM)
                    {
                        LoyaltyCardPaymentProcess();
                    }

                    // Same close-or-refund choice as in btnAccept_Click, based on the amount due.
                    var amtDue = Convert.ToDecimal(lblAmountDue.Text);
                    if (amtDue < 0 && IsCreditExchange)
                    {
                        CloseTimer.Enabled = false;
                        btnRefund.Enabled = true;
                    }
                    else
                    {
                        CloseTimer.Enabled = true;
                        btnRefund.Enabled = false;
                    }

                }
                else
                {
                    XtraMessageBox.Show("Loyalty Redemption Failed.", "Payment", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Opens the refund dialog for a credit exchange that left a negative amount due, passing
        /// the exchange details, customer, till, user and cash drawer.
        /// </summary>
        private void btnRefund_Click(object sender, EventArgs e)
        {
            // The label holds the negative amount owed to the customer.
            var amt = Convert.ToDouble(lblAmountDue.Text);

            var frm = new frmRefund();

            frm.IsCreditExchange = true;
            frm.InvoiceNumber = InvoiceNumber;
            frm.CreditExchangeInvoiceNumber = CreditExchangeInvoiceNumber;
            frm.CreditExchangeNumber = CreditExchangeNumber;
            frm.CreditExchangeInvoicePaymentMethod = CreditExchangeInvoicePaymentMethod;
            // The amount is negated to get a positive refund. Worked: a label of "-25.00" gives a
            // RefundAmount of 25.
            frm.RefundAmount = (amt*-1);
            frm.CustNumber = CustomerNumber;
            frm.CustName = CustomerCommDL.GetCustName(CustomerNumber);
            frm.TillName = PubClass.TillName;
            frm.UserName = PubClass.PUserName;
            frm.CashDrawer = PubClass.CashDrawer;
            // The dialog is modal, so the lines below run only after it closes; it is then
            // disposed.
            frm.ShowDialog();
            frm.Dispose();

            // After the refund dialog, Refund is turned off and the close timer is started,
            // however the dialog ended.
            btnRefund.Enabled = false;
            CloseTimer.Enabled = true;
        }

        /// <summary>
        /// Clicking the credit card label points the keypad at the credit card box.
        /// </summary>
        private void lblCreditCard_Click(object sender, EventArgs e)
        {
            PaymentMethod = clsPaymentProcessing.PaymentMethodPayment.CreditCard;
        }

        /// <summary>
        /// Rewrites the total as a number with two decimals. Worked: "1234.5" becomes "1,234.50" in
        /// a culture that groups thousands with commas. Text that is not a number is left as it is
        /// because the exception is swallowed.
        /// </summary>
        private void lblTotal_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var lt = Convert.ToDecimal(lblTotal.Text);
                // The rewritten text parses back to the same value, so if the event fires again
                // for this change, the second pass leaves the text the same.
                lblTotal.Text = string.Format("{0:N2}", lt);
            }
            catch (Exception)
            { }

        }

        /// <summary>
        /// Same two-decimal rewrite for rounding, with text that is not a number left unchanged.
        /// </summary>
        private void lblRounding_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var lt = Convert.ToDecimal(lblRounding.Text);
                lblRounding.Text = string.Format("{0:N2}", lt);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Same two-decimal rewrite for the amount excluding VAT.
        /// </summary>
        private void lblExcl_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var lt = Convert.ToDecimal(lblExcl.Text);
                lblExcl.Text = string.Format("{0:N2}", lt);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Same two-decimal rewrite for the VAT percentage.
        /// </summary>
        private void lblVATPerc_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var lt = Convert.ToDecimal(lblVATPerc.Text);
                lblVATPerc.Text = string.Format("{0:N2}", lt);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Besides the two-decimal rewrite, this handler keeps the Refund button in step with the
        /// amount due whenever the label changes.
        /// </summary>
        private void lblAmountDue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var lt = Convert.ToDecimal(lblAmountDue.Text);
                lblAmountDue.Text = string.Format("{0:N2}", lt);

                // Refund is available only when the amount due is below zero and this is a credit
                // exchange; any other value turns it off.
                if (lt < 0 && IsCreditExchange)
                {
                    btnRefund.Enabled = true;
                }
                else
                {
                    btnRefund.Enabled = false;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Rewrites the change with two decimals. This handler has no try block, so text that is
        /// not a number throws here instead of being ignored.
        /// </summary>
        private void lblChange_TextChanged(object sender, EventArgs e)
        {
            var lt = Convert.ToDecimal(lblChange.Text);
            lblChange.Text = string.Format("{0:N2}", lt);
        }

        /// <summary>
        /// Closes the form after a completed payment, once the interval set on CloseTimer has
        /// passed.
        /// </summary>
        private void CloseTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so it cannot tick again while the form is being disposed
            // and closed.
            CloseTimer.Enabled = false;
            Dispose();
            Close();
        }

        /// <summary>
        /// Switches between paying specific invoices and paying against the balance.
        /// </summary>
        private void chkPayInvoice_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPayInvoice.Checked)
            {
                // The list is cleared and then replaced with a new list of the customer's unpaid
                // invoices, which becomes the data source for the lookup.
                INL.Clear();
                INL = TransactionsDLLinq.GetUnpaidInvoiceList(CustomerNumber);
                bsLookupInvoiceList.DataSource = INL;

                cmbInvoiceNumber.Visible = true;
                lblBalance.Text = "Invoice Amt";

                grp1.Visible = false;
                grpAmountDue.Visible = true;
            }
            else
            {
                // Unchecking drops any invoices already selected, hides the invoice controls and
                // the amount-due group, and restores the "Balance" caption.
                SelectedInvoices.Clear();

                lblInvoiceNumber.Visible = false;
                cmbInvoiceNumber.Visible = false;
                grp1.Visible = false;
                grpAmountDue.Visible = false;

                lblBalance.Text = "Balance";
            }
        }

        /// <summary>
        /// Keeps the credit card amount within what is still owed. Positive amounts only are
        /// checked; zero or less is left as entered.
        /// </summary>
        private void txtCreditCard_TextChanged(object sender, EventArgs e)
        {
            var lt = Convert.ToDouble(txtCreditCard.Text.Trim());
            var tot = Convert.ToDouble(lblAmountDue.Text.Trim());
            if (lt > 0)
            {
                // Every invoice payment type other than CashOnly takes the default route: an
                // over-payment prompt that can be switched off.
                switch (InvoicePaymentType)
                {
                    default:
                        // After the cashier answers Yes once, CheckCreditCardAmount stays false
                        // and no further prompts appear until btnClear_Click sets it again.
                        if (CheckCreditCardAmount)
                        {
                            if (lt > tot)
                            {
                                DialogResult Response;
                                Response = XtraMessageBox.Show(
                                                        "Allow Credit Card Payment to exceed Required Payment?",
                                                        "Credit Card Payment", MessageBoxButtons.YesNo,
                                                        MessageBoxIcon.Warning);

                                if (Response == DialogResult.Yes)
                                {
                                    CheckCreditCardAmount = false;
                                }
                                else
                                {
                                    // On No, the card amount is set to what the other five methods
                                    // leave unpaid.
                                    var cashAmt = Convert.ToDouble(txtCash.Text.Trim());
                                    var chequeAmt = Convert.ToDouble(txtCheque.Text.Trim());
                                    var bankTransferAmt = Convert.ToDouble(txtBankTransfer.Text.Trim());
                                    var voucherAmt = Convert.ToDouble(txtVoucher.Text.Trim());
                                    var loyaltyAmt = Convert.ToDouble(txtLoyalty.Text.Trim());

                                    // Worked: amount due 100, cash 30 and the rest 0 gives 100 -
                                    // 30 = 70, so a card entry of 120 becomes "70.00".
                                    var theBalance = tot - (cashAmt + chequeAmt + bankTransferAmt + voucherAmt + loyaltyAmt);

                                    txtCreditCard.Text = theBalance.ToString("N2");
                                }
                            }
                        }
                        break;

                    // For CashOnly invoices the card amount is always replaced by the remaining
                    // balance, whatever was typed. Worked: amount due 100 and cash 40 gives
                    // "60.00".
                    case clsPaymentProcessing.InvoiceTypePayment.CashOnly:
                        var cashAmt1 = Convert.ToDouble(txtCash.Text.Trim());
                        var chequeAmt1 = Convert.ToDouble(txtCheque.Text.Trim());
                        var bankTransferAmt1 = Convert.ToDouble(txtBankTransfer.Text.Trim());
                        var voucherAmt1 = Convert.ToDouble(txtVoucher.Text.Trim());
                        var loyaltyAmt1 = Convert.ToDouble(txtLoyalty.Text.Trim());

                        var theBalance1 = tot - (cashAmt1 + chequeAmt1 + bankTransferAmt1 + voucherAmt1 + loyaltyAmt1);

                        txtCreditCard.Text = theBalance1.ToString("N2");
                        break;
                }
            }
        }

        /// <summary>
        /// Keeps the cheque amount within the amount due. As with credit cards, only positive
        /// amounts are checked.
        /// </summary>
        private void txtCheque_TextChanged(object sender, EventArgs e)
        {
            var lt = Convert.ToDouble(txtCheque.Text.Trim());
            var tot = Convert.ToDouble(lblAmountDue.Text.Trim());
            if (lt > 0)
            {
                switch (InvoicePaymentType)
                {
                    default:
                        if (CheckChequeAmount)
                        {
                            if (lt > tot)
                            {
                                DialogResult Response;
                                Response = XtraMessageBox.Show(
                                                        "Allow Cheque Payment to exceed Required Payment?",
                                                        "Cheque Payment", MessageBoxButtons.YesNo,
                                                        MessageBoxIcon.Warning);

                                // Yes allows cheques above the amount due and stops further
                                // prompts until btnClear_Click resets the flag.
                                if (Response == DialogResult.Yes)
                                {
                                    CheckChequeAmount = false;
                                }
                                else
                                {
                                    // On No, the cheque becomes the full amount due; unlike the
                                    // credit card handler, amounts entered under other methods are
                                    // not subtracted.
                                    txtCheque.Text = tot.ToString("N2");
                                }
                            }
                        }
                        break;

                    // For CashOnly invoices an over-large cheque is reduced to the amount due with
                    // no prompt; smaller amounts are kept.
                    case clsPaymentProcessing.InvoiceTypePayment.CashOnly:
                        if (lt > tot)
                        {
                            txtCheque.Text = tot.ToString("N2");
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Any positive voucher entry is replaced by the smaller of the amount due and
        /// TotalGCBalance, so the typed value itself is never kept.
        /// </summary>
        private void txtVoucher_TextChanged(object sender, EventArgs e)
        {
            var lt = Convert.ToDouble(txtVoucher.Text.Trim());
            var tot = Convert.ToDouble(lblAmountDue.Text.Trim());
            if (lt > 0)
            {
                // Worked: amount due 50 with a balance of 30 gives "30.00"; amount due 20 with a
                // balance of 30 gives "20.00". A tie uses the balance, which is the same value.
                if (tot >= TotalGCBalance)
                {
                    txtVoucher.Text = TotalGCBalance.ToString("N2");
                }
                else if (tot < TotalGCBalance)
                {
                    txtVoucher.Text = tot.ToString("N2");
                }
            }
        }
    }
}
