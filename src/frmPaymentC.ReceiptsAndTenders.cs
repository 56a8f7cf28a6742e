/*
 * Handles the payment screen's tender buttons, receipt printing and loyalty work for a sale or
 * account payment. The tender handlers record the previous and new payment method, call
 * PaymentMethodChanged and, unless they return early, highlight the chosen tender.
 * btnLoyalty_Click fills MPBalanceList and the MBTotal fields, and RedeemLoyalty later splits
 * RedemptionAmount across those balances. AcceptAndPrintLoyalty runs that redemption and
 * reconciles the three programme results. LoyaltyCardPaymentProcess reads INL, which
 * GetUnPaidInvoiceList fills, to award points on an account payment and may send an SMS, while the
 * print methods treat any exception as an offline printer and keep the receipt details in PubClass
 * for a later reprint.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using MelvinixPrinting.Classes;
using MiraLin.Classes;
using System.Drawing.Printing;
using MelvinixDataLib;
using static MelvinixGC.GC;
using MelvinixMyBonus;
using melvinix;
using static MelvinixMyBonus.clsClientRegistration;
using static MelvinixMyBonus.clsLoadTransaction;



namespace MiraLin
{
    public partial class frmPaymentC : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Prints the receipt for a saved invoice when IsFromInvoice is true, otherwise prints an
        /// unsaved receipt built from the form's IL list. Any exception from either call is taken
        /// to mean the receipt printer is offline. The cashier is warned and btnAccPrint is
        /// re-enabled. PubClass keeps the customer, invoice and receipt numbers together with the
        /// form's Total field and the change parsed from lblChange, rather than the rTotal and
        /// rChange arguments.
        /// </summary>
        public void PrintReceipt(string InvoiceNumber, double rTotal, double rChange, bool IsFromInvoice)
        {

            try
            {
                if (IsFromInvoice)
                {
                    Receipts.PrintReceipt(InvoiceNumber, rTotal, rChange, false);
                }

                else
                {
                    Receipts.PrintReceiptUnSaved(InvoiceNumber, rTotal, rChange, IL, true);
                }
            }
            catch (Exception)
            {
                string Message = "Payment Processed - Receipt Printer : " + PubClass.PReceiptPrinter.Trim() + "  is not online. Please check the printer.";
                XtraMessageBox.Show(Message, "Printer Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                btnAccPrint.Enabled = true;
                PubClass.ReceiptPrinted = false;
                PubClass.rCustomerNumber = CustomerNumber;
                PubClass.rInvoiceNumber = InvoiceNumber;
                PubClass.rReceiptNumber = rstReceiptNumber;
                PubClass.rTotal = Total;
                PubClass.rChange = Convert.ToDouble(lblChange.Text.Trim());
            }
            // Runs after both success and failure, so a receipt for a saved invoice always ends
            // with the form disposed and closed.
            if (IsFromInvoice)
            {
                this.Dispose();
                this.Close();
            }
        }

        /// <summary>
        /// Prints a payment slip for the amount tendered less change, so rTotal 500 with rChange 20
        /// prints 480. On failure it keeps the passed-in customer number, receipt number, total and
        /// change in PubClass. Unlike the receipt methods, it neither re-enables btnAccPrint nor
        /// closes the form.
        /// </summary>
        private void PrintPayment(string CustomerNumber, string ReceiptNumber, double rTotal, double rChange)
        {
            try
            {
                Receipts.PrintPayment(CustomerNumber, ReceiptNumber, (rTotal - rChange));
            }
            catch (Exception)
            {
                string Message = "Payment Processed - Receipt Printer : " + PubClass.PReceiptPrinter.Trim() + "  is not online. Please check the printer.";
                XtraMessageBox.Show(Message, "Printer Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                PubClass.ReceiptPrinted = false;
                PubClass.rCustomerNumber = CustomerNumber;
                PubClass.rReceiptNumber = ReceiptNumber;
                PubClass.rTotal = rTotal;
                PubClass.rChange = rChange;
            }
        }

        /// <summary>
        /// Prints an account receipt for the given customer and invoice. Its failure handling and
        /// its closing of the form when IsFromInvoice is true match PrintReceipt, including storing
        /// the form's Total and the lblChange value instead of the total and change arguments.
        /// </summary>
        public void PrintAccountReceipt(string InvoiceNumber, double rTotal, double rChange, bool IsFromInvoice, string CustomerNumber)
        {
            try
            {
                Receipts.PrintAccountReceipt(InvoiceNumber, CustomerNumber, rTotal, rChange);
            }
            catch (Exception)
            {
                string Message = "Payment Processed - Receipt Printer : " + PubClass.PReceiptPrinter.Trim() + "  is not online. Please check the printer.";
                XtraMessageBox.Show(Message, "Printer Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                btnAccPrint.Enabled = true;
                PubClass.ReceiptPrinted = false;
                PubClass.rCustomerNumber = CustomerNumber;
                PubClass.rInvoiceNumber = InvoiceNumber;
                PubClass.rReceiptNumber = rstReceiptNumber;
                PubClass.rTotal = Total;
                PubClass.rChange = Convert.ToDouble(lblChange.Text.Trim());
            }

            if (IsFromInvoice)
            {
                this.Dispose();
                this.Close();
            }
        }

        /// <summary>
        /// Opens the gift card sales dialog modally, passing the card count, the voucher amount,
        /// the customer's contact details looked up by CustomerNumber and the scanned Barcodes
        /// list. The dialog's result is not read here. txtVoucher must hold text that
        /// Convert.ToDecimal can parse, or an exception is thrown before the dialog opens.
        /// </summary>
        private void DeductGCPayment()
        {
            MelvinixGC.frmCardSales CardSales = new MelvinixGC.frmCardSales();
            CardSales.NoOfCards = NoOfCards;
            CardSales.Amount = Convert.ToDecimal(txtVoucher.Text.Trim());
            CardSales.CustCell = CustomerCommDL.GetCustCell(CustomerNumber);
            CardSales.CustName = CustomerCommDL.GetCustName(CustomerNumber);
            CardSales.CustMail = CustomerCommDL.GetCustEMail(CustomerNumber);
            CardSales.Barcodes = Barcodes;
            CardSales.ShowDialog();
        }

        /// <summary>
        /// Splits RedemptionAmount across the AgriBonus, MyBonus and Wildman balances loaded by
        /// btnLoyalty_Click and posts one redeem transaction for each programme whose share is
        /// above zero. The per-programme results are written to the LR field, which is also
        /// returned. When a programme's call answers FAIL, its amount is kept in LR so the caller
        /// can take it back off the redeemed total; any other answer stores zero.
        /// </summary>
        LoyaltyResponse RedeemLoyalty(string ReceiptNumber)
        {
            LR = new LoyaltyResponse();
            string[] Response = new string[3];

            double AgriRedeem = 0;
            double MyBonusRedeem = 0;
            double WildmanRedeem = 0;
            // Starts at the full request so that, when AgriBonus has no balance and its step is
            // skipped, MyBonus and then Wildman are still offered the whole amount.
            double RemainingAmount = (double)RedemptionAmount;

            // Asking for at least the combined balance takes every programme's full balance.
            // MBTotalRands also counts entries whose product is none of the three, so the sum
            // taken here can be below RedemptionAmount.
            if (RedemptionAmount >= MBTotalRands)
            {
                AgriRedeem = (double)MBTotalAGRI;
                MyBonusRedeem = (double)MBTotalMYBO;
                WildmanRedeem = (double)MBTotalWM;
            }

            else if(RedemptionAmount < MBTotalRands)
            {
                // Otherwise balances are used in a fixed order, AgriBonus first, then MyBonus,
                // then Wildman, each taking what it can of what is left. With 150 requested and
                // balances of 100, 30 and 50, AgriBonus takes 100, MyBonus takes 30 and Wildman
                // takes the last 20.
                if(MBTotalAGRI > 0)
                {
                    if(RedemptionAmount >= MBTotalAGRI)
                    {
                        AgriRedeem = (double)MBTotalAGRI;
                        RemainingAmount = (double)RedemptionAmount - AgriRedeem;
                    }
                    else
                    {
                        AgriRedeem = (double)RedemptionAmount;
                        RemainingAmount = 0;
                    }
                }

                if (MBTotalMYBO > 0)
                {
                    if (RemainingAmount >= (double)MBTotalMYBO)
                    {
                        MyBonusRedeem = (double)MBTotalMYBO;
                        RemainingAmount = RemainingAmount - MyBonusRedeem;
                    }
                    else
                    {
                        MyBonusRedeem = RemainingAmount;
                        RemainingAmount = 0;
                    }
                }

                // Wildman is tested on the remaining amount rather than on its own balance, and
                // takes the smaller of the two.
                if (RemainingAmount > 0)
                {
                    if (RemainingAmount >= (double)MBTotalWM)
                    {
                        WildmanRedeem = (double)MBTotalWM;
                    }
                    else
                    {
                        WildmanRedeem = RemainingAmount;
                    }
                }
            }
            
            // Each programme gets its own transaction reference, made from the first two parts of
            // the split receipt number with a programme digit between them and a trailing 0. The
            // digit is 9 for MyBonus, 8 for Wildman and 7 for AgriBonus, so parts R and 1001 would
            // give the MyBonus reference R910010.
            string[] RefParts = new string[3];
            RefParts = General.SplitMyString(ReceiptNumber);

            string MBRef = RefParts[0] + "9" + RefParts[1] + "0";
            string WMRef = RefParts[0] + "8" + RefParts[1] + "0";
            string AGRIRef = RefParts[0] + "7" + RefParts[1] + "0";


            if (AgriRedeem > 0)
            {
                // The membership number is matched on communityId, while btnLoyalty_Click totals
                // balances by productId; FirstOrDefault gives null when no entry matches. Comm is
                // a shared field, so it is left set to the last programme redeemed.
                string AgriMemNo = MPBalanceList.Where(x => x.communityId == "AGRI").Select(x => x.membershipNumber).FirstOrDefault();
                Comm = clsLoadTransaction.Community.AgriBonus;
                string[] AgriReturn = clsLoadTransaction.CreateRedeemTransactionFromPayment(AGRIRef, CustomerNumber, AgriMemNo, LoyaltyCardNumber, Convert.ToDouble(AgriRedeem), Comm);
                if (AgriReturn[0] == "FAIL")
                {
                    LR.AgrAmount = Convert.ToDouble(AgriRedeem);
                    LR.AgriAuth = AgriReturn[1];
                    LR.AgriResp = AgriReturn[0];
                }
                else
                {

                    LR.AgrAmount = 0;
                    LR.AgriAuth = AgriReturn[1];
                    LR.AgriResp = AgriReturn[0];
                }
            }
            else
            {
                LR.AgrAmount = 0;
                // A programme with nothing to redeem is marked NO RED with response OK, which
                // AcceptAndPrintLoyalty treats as complete.
                LR.AgriAuth = "NO RED";
                LR.AgriResp = "OK";
            }

            if (MyBonusRedeem > 0)
            {
                string MemNo = MPBalanceList.Where(x => x.communityId == "MYBO").Select(x => x.membershipNumber).FirstOrDefault();
                Comm = clsLoadTransaction.Community.MyBonus;
                string[] MBReturn = clsLoadTransaction.CreateRedeemTransactionFromPayment(MBRef, CustomerNumber, MemNo, LoyaltyCardNumber, Convert.ToDouble(MyBonusRedeem), Comm);
                if (MBReturn[0] == "FAIL")
                {
                    LR.MyBAmount = Convert.ToDouble(MyBonusRedeem);
                    LR.MyBAuth = MBReturn[1];
                    LR.MyBResp = MBReturn[0];
                }
                else
                {
                    LR.MyBAmount = 0;
                    LR.MyBAuth = MBReturn[1];
                    LR.MyBResp  = MBReturn[0];
                }
            }
            else
            {
                LR.MyBAmount = 0;
                LR.MyBAuth = "NO RED";
                LR.MyBResp = "OK";
            }

            if (WildmanRedeem > 0)
            {
                string MemNo = MPBalanceList.Where(x => x.communityId == "WMAN").Select(x => x.membershipNumber).FirstOrDefault();
                Comm = clsLoadTransaction.Community.Wildman;
                string[] WMReturn = clsLoadTransaction.CreateRedeemTransactionFromPayment(WMRef, CustomerNumber, MemNo, LoyaltyCardNumber, Convert.ToDouble(WildmanRedeem), Comm);
                if (WMReturn[0] == "FAIL")
                {
                    LR.WMAmount = Convert.ToDouble(WildmanRedeem);
                    LR.WMAuth = WMReturn[1];
                    LR.WMResp = WMReturn[0];
                }
                else
                {
                    LR.WMAmount = 0;
                    LR.WMAuth = WMReturn[1];
                    LR.WMResp = WMReturn[0];
                }
            }
            else
            {
                LR.WMAmount = 0;
                LR.WMAuth = "NO RED";
                LR.WMResp = "OK";
            }

            return LR;
        }

        /// <summary>
        /// Runs the loyalty redemption only when a loyalty payment was chosen and more than 1 rand
        /// is to be redeemed. In every other case it reports success without contacting any
        /// programme. The result is also stored in RedemptionSuccess.
        /// </summary>
        bool AcceptAndPrintLoyalty()
        {
            bool RedeemOk = false;
            bool WMComplete = false;
            bool MyBComplete = false;
            bool AgriComplete = false;
            string ErRMsg = "";
            decimal UsedRandsAmount = RedemptionAmount;
            if (LoyaltyPayment && RedemptionAmount > 1)
            {
                LR = RedeemLoyalty(rstReceiptNumber);

                // A programme counts as failed when its response is anything other than OK. Only a
                // FAIL response carries an amount back from RedeemLoyalty, so other failures
                // subtract nothing. Each successful programme overwrites RedemptionAuthCode, so
                // the last success in AgriBonus, MyBonus, Wildman order supplies the code that is
                // kept.
                if (LR.AgriAuth != "NO RED")
                {
                    if (LR.AgriResp == "OK")
                    {
                        RedemptionAuthCode = LR.AgriAuth;
                        AgriComplete = true;
                    }
                    else
                    {
                        ErRMsg = ErRMsg == "" ? LR.AgriResp : ErRMsg + "\r\n" + LR.AgriResp;
                        // Each failed programme's amount is subtracted from UsedRandsAmount, and
                        // ErRMsg collects every failure's response.
                        UsedRandsAmount -= (decimal)LR.AgrAmount;
                        AgriComplete = false;
                    }
                }
                else
                {
                    AgriComplete = true;
                }

                if (LR.MyBAuth != "NO RED")
                {
                    if (LR.MyBResp == "OK")
                    {
                        RedemptionAuthCode = LR.MyBAuth;
                        MyBComplete = true;
                    }
                    else
                    {
                        ErRMsg = ErRMsg == "" ? LR.MyBResp : ErRMsg + "\r\n" + LR.MyBResp;
                        UsedRandsAmount -= (decimal)LR.MyBAmount;
                        MyBComplete = false;
                    }
                }
                else
                {
                    MyBComplete = true;
                }

                if (LR.WMAuth != "NO RED")
                {
                    if (LR.WMResp == "OK")
                    {
                        RedemptionAuthCode = LR.WMAuth;
                        WMComplete = true;
                    }
                    else
                    {
                        ErRMsg = ErRMsg == "" ? LR.WMResp : ErRMsg + "\r\n" + LR.WMResp;
                        UsedRandsAmount -= (decimal)LR.WMAmount;
                        WMComplete = false;
                    }
                }
                else
                {
                    WMComplete = true;
                }

                // One failed programme fails the whole redemption. The payment method is set back
                // to loyalty card, the btnClear handler runs, the collected errors are shown and
                // the receipt number is returned to the number pool. The loyalty box then shows
                // the requested amount less the failed amounts, so asking for 150 with Wildman
                // failing on 20 shows 130.00.
                if(!WMComplete || !MyBComplete || !AgriComplete)
                {
                    PaymentMethod = clsPaymentProcessing.PaymentMethodPayment.LoyaltyCard;
                    btnClear_Click(null, null);
                    XtraMessageBox.Show(ErRMsg, "Loyalty Payment Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    NumberPool.CancelPoolNumber(rstReceiptNumber, PoolField, NumberPool.NumberType.Receipt);
                    RedeemOk = false;
                    TotalLoyaltyBalance = (double)UsedRandsAmount;
                    txtLoyalty.Text = TotalLoyaltyBalance.ToString("N2");
                }
                else
                {
                    RedeemOk = true;
                }
            }
            else
            {
                RedeemOk = true;
            }

            RedemptionSuccess = RedeemOk;
            return RedeemOk;
        }
        /// <summary>
        /// Replaces INL with the customer's unpaid invoices, which LoyaltyCardPaymentProcess reads.
        /// INL must already be non-null because Clear is called on it first.
        /// </summary>
        private void GetUnPaidInvoiceList()
        {
            INL.Clear();
            INL = TransactionsDLLinq.GetUnpaidInvoiceList(CustomerNumber);
        }
        /// <summary>
        /// Awards loyalty points for an account payment when the MyBonus module is on and INL holds
        /// invoices. Points are loaded either automatically, when the customer has a card on file,
        /// or after the cashier scans a card. Bonus payable is summed only over qualifying invoices
        /// that have no loyalty transaction yet.
        /// </summary>
        void LoyaltyCardPaymentProcess()
        {
            if (PubClass.MyBonusM)
            {
                double[] sBalancesBefore = { 0, 0 };
                double[] sBalancesAfter = { 0, 0 };
                if(INL.Count > 0)
                {
                    List<string> InvList = new List<string>();
                    InvList.Clear();
                    double BonusTotal = 0;
                    double PaymentTotal = dAmountDue;

                    foreach(var item in INL)
                    {
                        // Only invoices closed on or after this fixed cut-off earn points.
                        // The cut-off is built directly, so it does not depend on the culture.
                        if(item.ClosedDate >= new DateTime(2016, 4, 15, 0, 0, 1))
                        {
                            bool TLoaded = clsLoadTransaction.CheckInvoiceForTransaction(item.InvoiceNumber);
                            if(TLoaded == false)
                            {
                                BonusTotal = BonusTotal + InvoiceClass.GetInvoiceBonusPayable(item.InvoiceNumber);
                                InvList.Add(item.InvoiceNumber);
                            }
                        }
                    }

                    // The bonus is capped at the amount due, then reduced by any redemption, and
                    // points load only when more than 5 is left. With 400 payable, 300 due and 50
                    // redeemed, the accrual is 250. Because the cap comes first, the total can
                    // fall below zero, in which case nothing is loaded.
                    if(BonusTotal > PaymentTotal)
                    {
                        BonusTotal = PaymentTotal;
                    }

                    if(RedemptionAmount > 0)
                    {
                        BonusTotal -= (double)RedemptionAmount;
                    }
                    if (BonusTotal > 5)
                    {
                        // Automatic loading needs the setting enabled and a card on the customer's
                        // record. The community comes from the customer's profile; a name other
                        // than the three listed leaves Comm at whatever it last held.
                        if (MelvinixMyBonus.clsLoadTransaction.AutomateLoyaltyPoints() && Customers.CustomerHasLoyaltyCard(CustomerNumber))
                        {
                            switch (Customers.GetLoyaltyCommunity(CustomerNumber))
                            {
                                case "Wildman":
                                    Comm = clsLoadTransaction.Community.Wildman;
                                    break;
                                case "MyBonus":
                                    Comm = clsLoadTransaction.Community.MyBonus;
                                    break;
                                case "AgriBonus":
                                    Comm = clsLoadTransaction.Community.AgriBonus;
                                    break;
                            }

                            LoyaltyCardNumber = Customers.GetLoyaltyCardNumber(CustomerNumber);
                            LoyaltyCardNumber = General.CleanNumber(LoyaltyCardNumber);
                            // Balances are read before and after the accrual so SendLoyaltySMS can
                            // report the points earned.
                            sBalancesBefore = GetSMSBalances(LoyaltyCardNumber);

                            string[] Response = CreateAccrualTransactionFromAccountPayment(rstReceiptNumber, CustomerNumber, LoyaltyCardNumber, BonusTotal, Comm);

                            // Only an OK accrual stamps each counted invoice's Reference with the
                            // receipt number and sends the SMS; otherwise nothing further happens.
                            // ExecuteCommand passes the receipt and invoice numbers as query
                            // parameters and runs one update per invoice.
                            if (Response[0] == "OK")
                            {
                                FeroxDataContext dat = new FeroxDataContext();
                                foreach(string str in InvList)
                                {
                                    dat.ExecuteCommand("Update InvoiceHeader set Reference = {0} where InvoiceNumber = {1}", rstReceiptNumber, str);
                                }
                                
                                sBalancesAfter = GetSMSBalances(LoyaltyCardNumber);
                                SendLoyaltySMS(sBalancesBefore, sBalancesAfter);
                            }
                        }
                        else
                        {
                            // Without automation or a card on file, the cashier is asked;
                            // answering No or cancelling the scan loads nothing. A scanned card
                            // supplies both the community and the card number, and this path also
                            // confirms the load on screen.
                            DialogResult dr = XtraMessageBox.Show("Does Client have a Loyalty Card??", "MyBonus", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (dr == DialogResult.Yes)
                            {
                                MelvinixMyBonus.frmScanLoyaltyCard frmScrdsfsdLB = new MelvinixMyBonus.frmScanLoyaltyCard();
                                frmScrdsfsdLB.ShowDialog();
                                if (frmScrdsfsdLB.DialogResult == DialogResult.OK)
                                {
                                    Comm = frmScrdsfsdLB.Comm;
                                    LoyaltyCardNumber = frmScrdsfsdLB.LBarcode;
                                    LoyaltyCardNumber = General.CleanNumber(LoyaltyCardNumber);
                                    sBalancesBefore = GetSMSBalances(LoyaltyCardNumber);

                                    string[] Response = CreateAccrualTransactionFromAccountPayment(rstReceiptNumber, CustomerNumber, LoyaltyCardNumber, BonusTotal, Comm);

                                    if (Response[0] == "OK")
                                    {
                                        FeroxDataContext dat = new FeroxDataContext();
                                        foreach (string str in InvList)
                                        {
                                            dat.ExecuteCommand("Update InvoiceHeader set Reference = {0} where InvoiceNumber = {1}", rstReceiptNumber, str);
                                        }
                                        sBalancesAfter = GetSMSBalances(LoyaltyCardNumber);
                                        XtraMessageBox.Show("Loyalty Points Loaded", "MyBonus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        SendLoyaltySMS(sBalancesBefore, sBalancesAfter);
                                    }
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends the customer an SMS with points earned and rands available, but only when loyalty
        /// SMS is allowed. Index 0 of each balance array holds points and index 1 holds rands, so
        /// going from 1200 to 1450 points reports 250 earned, with the closing rands shown to two
        /// decimals. The name comes from the CUST fields, and the mobile number is passed through
        /// FormatMobileNumber twice.
        /// </summary>
        private void SendLoyaltySMS(double[] OpeningBalances, double[] ClosingBalances)
        {
            if (MelvinixMyBonus.clsLoadTransaction.AllowLoyaltySMS())
            {

                string Text = "Dear {0} \r\nYour Loyalty points have been loaded onto your card.\r\nPoints Earned: {1} \r\nRands Available: {2} \r\nThank you for your support." +
                    "\r\n\r\nKind Regards\r\nSample Outfitters";
                double EarnedPoints = ClosingBalances[0] - OpeningBalances[0];
                double RandsBalance = ClosingBalances[1];

                string Message = string.Format(Text, CUST.Title + " " + CUST.CustomertFirstName + " " + CUST.CustomerName, EarnedPoints.ToString(), RandsBalance.ToString("0.00"));
                MelvinixSMS.Classes.clsAuthenticate.QuickSend(Message, MelvinixDataLib.General.FormatMobileNumber(MelvinixDataLib.General.FormatMobileNumber(CUST.TelCellNumber)), PubClass.PUserName);
            }
        }

        /// <summary>
        /// Switches to cash, keeping the previous method, and shows the keypad. GCPayment is
        /// cleared only when the voucher box reads exactly 0.00. For an account payment, the
        /// cashier chooses whether the full cash amount is taken as the payment, and the answer is
        /// stored in TakeFullCashPayment.
        /// </summary>
        private void btnCash_Click(object sender, EventArgs e)
        {
            PreviousPaymentMethod = PaymentMethod;
            PaymentMethod = clsPaymentProcessing.PaymentMethodPayment.Cash;

            PaymentMethodChanged();
            panKeyPad.Visible = true;
            if (txtVoucher.Text == "0.00")
            {
                GCPayment = false;
            }

            btnCash.Focus();

            if(PType == clsPaymentProcessing.PaymentTypePayment.AccPayment)
            {
                DialogResult dr = XtraMessageBox.Show("Take Full Cash Amount as Account Payment?", "Account Payment", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dr == DialogResult.Yes)
                {
                    TakeFullCashPayment = true;
                }
                else
                {
                    TakeFullCashPayment = false;
                }
            }

            lblCash.BackColor = Color.PaleGreen;
            txtCash.Properties.AppearanceReadOnly.BackColor = Color.PaleGreen;
           
        }

        /// <summary>
        /// Switches to cheque with the keypad hidden and full cash payment turned off. When the
        /// voucher payment module is on, a voucher balance dialog opens with the amount due and the
        /// customer. On OK, the chosen amount is written to txtCheque in the N format, which gives
        /// two decimals with group separators. CheckChequeAmount is set afterwards in every case.
        /// </summary>
        private void btnCheque_Click(object sender, EventArgs e)
        {
            PreviousPaymentMethod = PaymentMethod;
            PaymentMethod = clsPaymentProcessing.PaymentMethodPayment.Cheque;
            panKeyPad.Visible = false;
            btnCheque.Focus();
            TakeFullCashPayment = false;

            PaymentMethodChanged();

            if (PubClass.VouchersPaymentM)
            {
                MelvinixVouchers.frmVoucherBalancePayment vbp = new MelvinixVouchers.frmVoucherBalancePayment();
                vbp.AmountDue = Convert.ToDouble(lblAmountDue.Text);
                vbp.Redeemer = CustomerNumber;
                vbp.ShowDialog();
                if(vbp.DialogResult == DialogResult.OK)
                {
                    VoucherAmountToPay = vbp.AmountToPay;
                    decimal UsedAmount = Convert.ToDecimal(VoucherAmountToPay);
                    decimal RemainingAmount = UsedAmount;
                    txtCheque.Text = String.Format("{0:N}", RemainingAmount);
                }
            }
            if (txtVoucher.Text == "0.00")
            {
                GCPayment = false;
            }

            CheckChequeAmount = true;

            lblCheque.BackColor = Color.PaleGreen;
            txtCheque.Properties.AppearanceReadOnly.BackColor = Color.PaleGreen;


        }

        /// <summary>
        /// Switches to credit card in the same way as the cash handler, but without the account
        /// payment question, and sets CheckCreditCardAmount.
        /// </summary>
        private void btnCreditCard_Click(object sender, EventArgs e)
        {
            PreviousPaymentMethod = PaymentMethod;
            PaymentMethod = clsPaymentProcessing.PaymentMethodPayment.CreditCard;

            PaymentMethodChanged();
            panKeyPad.Visible = true;
            TakeFullCashPayment = false;
            CheckCreditCardAmount = true;
            if (txtVoucher.Text == "0.00")
            {
                GCPayment = false;
            }

            btnCreditCard.Focus();

            lblCreditCard.BackColor = Color.PaleGreen;
            txtCreditCard.Properties.AppearanceReadOnly.BackColor = Color.PaleGreen;

        }

        /// <summary>
        /// Switches to bank transfer, following the same steps as the credit card handler but
        /// without setting an amount check flag.
        /// </summary>
        private void btnBankTransfer_Click(object sender, EventArgs e)
        {
            PreviousPaymentMethod = PaymentMethod;
            PaymentMethod = clsPaymentProcessing.PaymentMethodPayment.BankTransfer;

            PaymentMethodChanged();
            panKeyPad.Visible = true;
            TakeFullCashPayment = false;
            if (txtVoucher.Text == "0.00")
            {
                GCPayment = false;
            }

            btnBankTransfer.Focus();

            lblBankTransfer.BackColor = Color.PaleGreen;
            txtBankTransfer.Properties.AppearanceReadOnly.BackColor = Color.PaleGreen;

        }

        /// <summary>
        /// Switches to gift card, clears the previous gift card balance and opens the scan dialog
        /// with the amount due. When cards were scanned, GCPayment is set and the form takes the
        /// dialog's Barcodes. It then shows each card's balance and their currency total before
        /// invoking the btn5 handler as if clicked. Otherwise GCPayment is cleared.
        /// </summary>
        private void btnVoucher_Click(object sender, EventArgs e)
        {
            PreviousPaymentMethod = PaymentMethod;
            PaymentMethod = clsPaymentProcessing.PaymentMethodPayment.GiftCard;

            PaymentMethodChanged();
            panKeyPad.Visible = true;
            TakeFullCashPayment = false;
            btnVoucher.Focus();
            txtGCBalance.Text = "";
            TotalGCBalance = 0;

            MelvinixGC.frmScanBarcodeN frmcard = new MelvinixGC.frmScanBarcodeN();
            frmcard.AmountDue = Convert.ToDouble(lblAmountDue.Text);
            frmcard.ShowDialog();
            if (frmcard.CardsScanned)
            {
                GCPayment = true;
                Barcodes = new List<GCBarcode>();
                Barcodes = frmcard.Barcodes;

                txtGCBalance.Text = "";
                txtTotalGCBalance.Text = "";
                foreach (GCBarcode myBarcode in Barcodes)
                {
                    txtGCBalance.Text = txtGCBalance.Text + "Card " + myBarcode.Barcode.ToString() + ": " + myBarcode.Balance.ToString("C") + " ";
                    TotalGCBalance = TotalGCBalance + Convert.ToDouble(myBarcode.Balance);
                }

                txtTotalGCBalance.Text = TotalGCBalance.ToString("C");
                grpGCBalance.Visible = true;
                btn5_Click(null, null);
            }
            else
            {
                GCPayment = false;
            }

            lblVoucher.BackColor = Color.PaleGreen;
            txtVoucher.Properties.AppearanceReadOnly.BackColor = Color.PaleGreen;

        }

        /// <summary>
        /// Switches to loyalty card and clears all loyalty state before asking for confirmation, so
        /// declining leaves LoyaltyPayment false and RedemptionAmount at zero.
        /// </summary>
        private void btnLoyalty_Click(object sender, EventArgs e)
        {
            PreviousPaymentMethod = PaymentMethod;
            PaymentMethod = clsPaymentProcessing.PaymentMethodPayment.LoyaltyCard;

            PaymentMethodChanged();
            panKeyPad.Visible = true;
            TakeFullCashPayment = false;
            
            btnLoyalty.Focus();
            txtLoyalty.Text = "0.00";
            LoyaltyPayment = false;
            LoyaltyCardNumber = "";
            MembershipNumber = "";
            RedemptionAmount = 0;
            txtGCBalance.Text = "";
            txtTotalGCBalance.Text = "";

            DialogResult dr = XtraMessageBox.Show("Confirm Loyalty Redeem?", "Loyalty Card Payment", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr == DialogResult.Yes)
            {
                txtGCBalance.Text = "";
                TotalLoyaltyBalance = 0;
                lblGC.Text = "Membership Number";

                LoyaltyPayment = true;

                MelvinixMyBonus.frmScanLoyaltyCard frmScrddB = new MelvinixMyBonus.frmScanLoyaltyCard();
                frmScrddB.ShowDialog();

                if (frmScrddB.DialogResult == DialogResult.OK)
                {
                    Comm = frmScrddB.Comm;
                    LoyaltyCardNumber = frmScrddB.LBarcode;
                }

                // A cancelled scan leaves LoyaltyCardNumber empty, so it also stops here. This
                // return and the next leave LoyaltyPayment true and skip the tender highlight at
                // the end of the handler.
                if(LoyaltyCardNumber.Length < 10)
                {
                    XtraMessageBox.Show("Loyalty Redemption require the full card number! Please scan the barcode on the card to allow a redemption.", "Loyalty Card Payment", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string CustID = Customers.GetCustIDNumber(CustomerNumber);
                // The scanned value must equal the customer's ID number after trimming, compared
                // ordinally and case-sensitively.
                if(!string.Equals(CustID.Trim(), LoyaltyCardNumber.Trim())){
                    XtraMessageBox.Show("The ID number entered is not the same as on the customers profile. Please verify ID numbers", "Loyalty Card Payment", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }


                MPBalanceList = new List<MemberProfile>();
                string[] ErrMessage;

                // The enquiry returns the member's balance entries and an error array whose first
                // item is OK on success. The totals are reset before the check, so a failed
                // enquiry leaves them at zero.
                MPBalanceList = clsClientRegistration.BalanceEnquiryNew(LoyaltyCardNumber, out ErrMessage);

                MBTotalRands = 0;
                MBTotalMYBO = 0;
                MBTotalWM = 0;
                MBTotalAGRI = 0;

                if (ErrMessage[0].ToString() == "OK")
                {
                    MembershipNumber = MPBalanceList[0].membershipNumber;

                    // Each entry adds to its programme's total by productId and always adds to
                    // MBTotalRands, so an entry with another product counts only in MBTotalRands.
                    // With AGRI 100, MYBO 30 and one other entry of 10, txtGCBalance shows 140.00
                    // while TotalLoyaltyBalance is 130.
                    for(int i = 0; i < MPBalanceList.Count; i++)
                    {
                        if(MPBalanceList[i].productId == "AGRI")
                        {
                            MBTotalAGRI += MPBalanceList[i].availRands;
                        }
                        else if(MPBalanceList[i].productId == "MYBO")
                        {
                            MBTotalMYBO += MPBalanceList[i].availRands;
                        }
                        else if(MPBalanceList[i].productId == "WMAN")
                        {
                            MBTotalWM += MPBalanceList[i].availRands;
                        }

                        MBTotalRands += MPBalanceList[i].availRands;
                    }

                    txtGCBalance.Text = MBTotalRands.ToString("N2");
                    TotalLoyaltyBalance = Convert.ToDouble(MBTotalAGRI + MBTotalMYBO + MBTotalWM);
                }
                else
                {
                    XtraMessageBox.Show("MyBonus not available!", "MyBonus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Runs whether or not the enquiry succeeded; after a failure, TotalLoyaltyBalance
                // is still the zero set above.
                txtTotalGCBalance.Text = TotalLoyaltyBalance.ToString("C");
                grpGCBalance.Visible = true;
                btn5_Click(null, null);
            }
            else
            {
                LoyaltyPayment = false;
            }

            lblLoyalty.BackColor = Color.PaleGreen;
            txtLoyalty.Properties.AppearanceReadOnly.BackColor = Color.PaleGreen;
        }
    }
}
