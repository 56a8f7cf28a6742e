/*
 * Refunds a recorded customer payment from a DevExpress dialog: the user ticks the tenders of the
 * payment to give back, may send the whole non-loyalty amount to a new gift card or a bank
 * transfer instead, and presses Refund. btnRefund_Click adds up the ticked amounts and then takes
 * one of three paths, chosen by IsPFPayment and IsLBPayment: a settlement refund against a loan
 * application, a lay-by refund that a remote dealer-payment service must accept first through
 * PostPayment, or a customer refund that can issue gift cards and reverse loyalty transactions.
 * Each path writes negative customer payment rows plus its own supplier, payable or customer
 * journal entries. The same click fills a report object bound to bsReport, which
 * PrintRefundReceipt prints if the user agrees. The public fields supply till, user, drawer and
 * path data, and RefundDone becomes true once the entries are written.
 */
using DevExpress.XtraEditors;
using MelvinixLayBy.RestClasses;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public class frmPaymentRefund : DevExpress.XtraEditors.XtraForm
    {
        public string Receiptnumber;
        public int JournalID;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnRefund;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit textEdit13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit textEdit12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit textEdit11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit textEdit10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit textEdit9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit textEdit8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit textEdit7;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.CheckEdit chkCash;
        private DevExpress.XtraEditors.CheckEdit chkCheque;
        private DevExpress.XtraEditors.CheckEdit chkCreditCard;
        private DevExpress.XtraEditors.CheckEdit chkGiftCard;
        private DevExpress.XtraEditors.CheckEdit chkBT;
        private DevExpress.XtraEditors.CheckEdit chkLoyalty;
        private System.Windows.Forms.BindingSource bsPayment;
        private DevExpress.XtraEditors.LabelControl lblLoyalty;
        private DevExpress.XtraEditors.TextEdit txtLoyaltyCard;
        private DevExpress.XtraEditors.TextEdit txtLoyaltyAmount;
        private DevExpress.XtraEditors.TextEdit txtAvailableRands;
        private DevExpress.XtraEditors.LabelControl lblMB2;
        private DevExpress.XtraEditors.TextEdit txtAvailableUnits;
        private DevExpress.XtraEditors.LabelControl lblMB1;
        private DevExpress.XtraEditors.CheckEdit chkRefundToGiftcard;
        private DevExpress.XtraEditors.CheckEdit chkRefundToBT;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private BindingSource bsReport;
        /// <summary>
        /// Source of every amount the refund uses. Cash, Cheque, CreditCard, Voucher and
        /// BankTransfer are read through .Value, so a tender must hold a value when its box is
        /// ticked and the amount is read. Loyalty is read directly.
        /// </summary>
        private MelvinixDataLib.Payment Paymentrecord = new MelvinixDataLib.Payment();
        private MelvinixMyBonus.MyBonusDataContext MBDB = new MelvinixMyBonus.MyBonusDataContext();
        /// <summary>
        /// Earning transaction reversed on the customer path when loyalty is refunded. Its
        /// InvoiceNumber, CardNumber and Amount go to the refund call, and Amount is divided by 100
        /// first.
        /// </summary>
        private MelvinixMyBonus.MBTransaction MBTrans = new MelvinixMyBonus.MBTransaction();
        /// <summary>
        /// Redemption transactions. Each one is refunded on its own call and gets its own message.
        /// </summary>
        private System.Collections.Generic.List<MelvinixMyBonus.MBTransaction> MBTransREDs = new System.Collections.Generic.List<MelvinixMyBonus.MBTransaction>();
        /// <summary>
        /// Passed unchanged to both loyalty refund calls, together with Comm.
        /// </summary>
        public string MembershipNumber = "";
        public MelvinixMyBonus.clsLoadTransaction.Community Comm = MelvinixMyBonus.clsLoadTransaction.Community.Retail;
        /// <summary>
        /// TillName, UserName and CashDrawer go onto the receipt report and into every customer
        /// payment row the refund writes.
        /// </summary>
        public string TillName = "";
        public string UserName = "";
        public string CashDrawer = "";
        /// <summary>
        /// Passed as the last argument of every InsertCustPayment call in this form.
        /// </summary>
        private string BranchCode = "NA";
        public bool RefundDone = false;
        /// <summary>
        /// IsPFPayment is tested before IsLBPayment. If both are true, only the IsPFPayment path
        /// runs. If neither is true, the customer path runs.
        /// </summary>
        public bool IsPFPayment = false;
        /// <summary>
        /// Written into the supplier journal, the payable entry and the loan finance lookup on the
        /// IsPFPayment path. A value with no PFFinances row leaves PFFin null.
        /// </summary>
        public int LoanApplicationID = 0;
        public bool IsLBPayment = false;
        /// <summary>
        /// Identifies the lay-by on the IsLBPayment path: it is used for the payment insert, the Id
        /// lookup, the dealer request and the supplier entries.
        /// </summary>
        public int LayByID = 0;
        /// <summary>
        /// DP and request are shared with PostPayment, which takes no arguments. btnRefund_Click
        /// has to fill both before it awaits PostPayment.
        /// </summary>
        private DealerPayment DP = new DealerPayment();
        private DealerPaymentRequest request = new DealerPaymentRequest();
        private DealerPaymentResponse Resp = new DealerPaymentResponse();
        /// <summary>
        /// Starts as "Cash" and is overwritten by the report-building step. PrintRefundReceipt
        /// reads it afterwards to pick the layout, so it has to be set before printing.
        /// </summary>
        private string RefundMethod = "Cash";

        private System.ComponentModel.IContainer components = null;

        public frmPaymentRefund()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closes the dialog without writing anything. Dispose runs before Close.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Dispose();
            this.Close();
        }

        /// <summary>
        /// Runs the whole refund after a Yes/No confirmation. The order is: total the ticked
        /// tenders, set up the report header, write the path-specific entries, build the report
        /// amounts and method text, lock the button, then offer to print. Choosing No does nothing.
        /// Only the lay-by path can stop partway, and it returns before any report or print step.
        /// </summary>
        private async void btnRefund_Click(object sender, EventArgs e)
        {
            DialogResult QResponse = System.Windows.Forms.DialogResult.No;
            QResponse = XtraMessageBox.Show("Continue to Refund?", "Refund", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (QResponse == System.Windows.Forms.DialogResult.Yes)
            {
                // A ticked tender adds its full recorded amount; no partial amounts can be
                // entered. With nothing ticked, the total is 0.
                double TotalRefundAmount = 0;
                double AmountExcLoyalty = 0;
                TotalRefundAmount += chkCash.Checked == true ? (double)Paymentrecord.Cash.Value : 0;
                TotalRefundAmount += chkBT.Checked == true ? (double)Paymentrecord.BankTransfer.Value : 0;
                TotalRefundAmount += chkCheque.Checked == true ? (double)Paymentrecord.Cheque.Value : 0;
                TotalRefundAmount += chkCreditCard.Checked == true ? (double)Paymentrecord.CreditCard.Value : 0;
                TotalRefundAmount += chkGiftCard.Checked == true ? (double)Paymentrecord.Voucher.Value : 0;
                TotalRefundAmount += chkLoyalty.Checked == true ? (double)Paymentrecord.Loyalty : 0;
                // Loyalty is subtracted only when chkLoyalty is ticked, as only then is it in the
                // total. Example: cash 100.00 and loyalty 20.00, both ticked, give a total of
                // 120.00 and 100.00 excluding loyalty.
                AmountExcLoyalty = TotalRefundAmount - (chkLoyalty.Checked == true ? (double)Paymentrecord.Loyalty : 0);

                // Header fields are set now. RefundAmount and RefundMethod are filled in later
                // from the same checkboxes.
                var RefundReport = new MelvinixDataLib.FinancialDLLinq.RefundReportInfo();
                RefundReport.CashDrawer = CashDrawer;
                RefundReport.CreditExchangeNumber = "";
                RefundReport.CreditNoteNumber = "";
                RefundReport.CustName = Paymentrecord.CustomerName;
                RefundReport.CustNumber = Paymentrecord.CustomerNumber;
                RefundReport.InvoiceNumber = "";
                RefundReport.RefundDate = DateTime.Now;
                if (IsPFPayment)
                {
                    RefundReport.RefundType = "PeerFin Payment";
                }
                else if (IsLBPayment)
                {
                    RefundReport.RefundType = "Lay-By Payment";
                }
                else {
                    RefundReport.RefundType = "Customer Payment";
                }
                RefundReport.TillName = TillName;
                RefundReport.UserName = UserName;

                // Writes, in order: a supplier journal and a payable for the rounded total, an
                // update to the loan's finance row, a negative payment against the loan, and a
                // negative customer payment without loyalty.
                if (IsPFPayment)
                {
                    var FDB = new MelvinixDataLib.MelvinixDataContext();
                    var PFFConfig = new MelvinixDataLib.PFConfig();
                    // Uses the first configuration row and only its supplier account.
                    PFFConfig = FDB.PFConfigs.FirstOrDefault();
                    var CreditorsAccNumber = PFFConfig.PFSupplierAccount.Trim();
                    // The supplier entries get the positive total rounded to two places. For
                    // example, 120.456 becomes 120.46.
                    MelvinixDataLib.FinancialDLLinq.InsertSupplierJournal(CreditorsAccNumber, "PeerFin Settlement Refund", LoanApplicationID.ToString(), Convert.ToDouble(Math.Round(TotalRefundAmount, 2)), Paymentrecord.CustomerNumber, DateTime.Now, true, "PeerFin", "PeerFin Settlement Refund", 0, melvinix.PubClass.PUserName, false);
                    MelvinixDataLib.FinancialDLLinq.InsertAccPayable(CreditorsAccNumber, LoanApplicationID.ToString(), DateTime.Now, Paymentrecord.CustomerNumber, DateTime.Now, LoanApplicationID.ToString(), DateTime.Now, 0, 0, 0, DateTime.Now, DateTime.Now, DateTime.Now, "", false, false, false, 0, 0, false, Convert.ToDecimal(Convert.ToDouble(Math.Round(TotalRefundAmount, 2))), 0, false, 0, 0, 0, 0, false);
                    var PFFin = new MelvinixDataLib.PFFinance();
                    PFFin = FDB.PFFinances.Where(x => x.LoanApplicationID == LoanApplicationID).FirstOrDefault();
                    // The settlement is stored as the negative rounded total. For example, 120.46
                    // is stored as -120.46. The flags mark a requested settlement that is not yet
                    // paid either way and does not release items.
                    PFFin.SettlementAmount = (double)Math.Round(TotalRefundAmount, 2) * -1;
                    PFFin.SettlementDate = DateTime.Now;
                    PFFin.SettlementPaidByCust = false;
                    PFFin.SettlementPaidToFin = false;
                    PFFin.SettlementRequested = true;
                    PFFin.AllowItemRelease = false;
                    // Saves the PFFin changes before the payment rows that follow are written.
                    FDB.SubmitChanges();
                    MelvinixDataLib.FinancialDLLinq.InsertPeerFinPayment(Paymentrecord.CustomerNumber, DateTime.Now, Paymentrecord.Receipt_Number, TotalRefundAmount * -1, LoanApplicationID, melvinix.PubClass.PUserName, "Refund");
                    // Every ticked tender goes in negated and unticked tenders as 0. The loyalty
                    // amount has no slot here.
                    MelvinixDataLib.FinancialDLLinq.InsertCustPayment(Paymentrecord.Receipt_Number, DateTime.Now, Paymentrecord.CustomerNumber,Paymentrecord.CustomerName, "", "", UserName,
                                                                 -AmountExcLoyalty, chkCash.Checked == true ? -(double)Paymentrecord.Cash.Value : 0,
                                                                 chkCheque.Checked == true ? -(double)Paymentrecord.Cheque.Value : 0,
                                                                 chkCreditCard.Checked == true ? -(double)Paymentrecord.CreditCard.Value : 0,
                                                                 chkGiftCard.Checked == true ? -(double)Paymentrecord.Voucher.Value : 0,
                                                                 chkBT.Checked == true ? -(double)Paymentrecord.BankTransfer.Value : 0,
                                                                 0, Paymentrecord.Receipt_Number, 0, "REFUND",
                                                                 0, TillName, CashDrawer, "0", 0, "", BranchCode);
                }
                else if (IsLBPayment)
                {
                    // The first LBConfigs row supplies both the supplier account and the API key
                    // used for the service request.
                    var FDB = new MelvinixDataLib.MelvinixDataContext();
                    var PFFConfig = new MelvinixDataLib.LBConfig();
                    PFFConfig = FDB.LBConfigs.FirstOrDefault();
                    var CreditorsAccNumber = PFFConfig.LBSupplierAccount.Trim();
                    // The negative lay-by payment is written before the service is called, because
                    // the request has to carry that row's Id.
                    MelvinixDataLib.FinancialDLLinq.InsertLayByPayment(Paymentrecord.CustomerNumber, DateTime.Now, Paymentrecord.Receipt_Number, TotalRefundAmount * -1, LayByID, melvinix.PubClass.PUserName, "Refund");
                    // The lay-by payment row inserted just above is looked up again to obtain its
                    // Id for the dealer request: the newest row of this lay-by and receipt, not the
                    // original payment's. FirstOrDefault yields 0 if no row is found.
                    int RecordID = FDB.LBPayments.Where(x => x.LayByID == LayByID && x.ReceiptNumber == Paymentrecord.Receipt_Number).OrderByDescending(x => x.Id).Select(x => x.Id).FirstOrDefault();
                    // DealerID is fixed at 0. The amount is negated before rounding, so a total of
                    // 120.456 is sent as -120.46.
                    request.ApiKey = PFFConfig.APIKey;
                    request.ByUser = melvinix.PubClass.PUserName;
                    DP.DealerID = 0;
                    DP.LayByID = LayByID;
                    DP.PaymentAmount = Convert.ToDouble(Math.Round(TotalRefundAmount * -1, 2));
                    DP.PaymentDate = DateTime.Now;
                    DP.PaymentType = "Refund";
                    DP.RecordID = RecordID;
                    request.LBRequest = DP;
                    Resp = new DealerPaymentResponse();
                    // By this point only the lay-by payment row is written. If the service returns
                    // null or anything but Success, that row is removed and the method returns
                    // before the other entries and the receipt. The button is off while the
                    // service is asked, so a second click cannot book the refund again.
                    btnRefund.Enabled = false;
                    // The await lets the UI keep running while the service answers. The supplier
                    // entries and customer payment are written only if the answer is Success.
                    Resp = await PostPayment();
                    if (Resp == null)
                    {
                        // The Id is passed as a command parameter, so only the row inserted above
                        // is deleted.
                        FDB.ExecuteCommand("DELETE FROM LBPayments WHERE Id = {0}", RecordID);
                        btnRefund.Enabled = true;
                        XtraMessageBox.Show("Error", "LayBy", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        if (Resp.CallStatusFlag != MelvinixLayBy.RestClasses.CallStatusFlag.Success)
                        {
                            FDB.ExecuteCommand("DELETE FROM LBPayments WHERE Id = {0}", RecordID);
                            btnRefund.Enabled = true;
                            XtraMessageBox.Show(Resp.Message, "Failure", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        else
                        {
                            XtraMessageBox.Show(Resp.Message, "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    MelvinixDataLib.FinancialDLLinq.InsertSupplierJournal(CreditorsAccNumber, "Lay-by Payment Refund", LayByID.ToString(), Convert.ToDouble(Math.Round(TotalRefundAmount, 2)), Paymentrecord.CustomerNumber, DateTime.Now, true, "PeerFin", "Lay-by Payment Refund", 0, melvinix.PubClass.PUserName, false);
                    MelvinixDataLib.FinancialDLLinq.InsertAccPayable(CreditorsAccNumber, LayByID.ToString(), DateTime.Now, Paymentrecord.CustomerNumber, DateTime.Now, LayByID.ToString(), DateTime.Now, 0, 0, 0, DateTime.Now, DateTime.Now, DateTime.Now, "", false, false, false, 0, 0, false, Convert.ToDecimal(Convert.ToDouble(Math.Round(TotalRefundAmount, 2))), 0, false, 0, 0, 0, 0, false);
                    MelvinixDataLib.FinancialDLLinq.InsertCustPayment(Paymentrecord.Receipt_Number, DateTime.Now, Paymentrecord.CustomerNumber,Paymentrecord.CustomerName, "", "", UserName,
                                                                 -AmountExcLoyalty, chkCash.Checked == true ? -(double)Paymentrecord.Cash.Value : 0,
                                                                 chkCheque.Checked == true ? -(double)Paymentrecord.Cheque.Value : 0,
                                                                 chkCreditCard.Checked == true ? -(double)Paymentrecord.CreditCard.Value : 0,
                                                                 chkGiftCard.Checked == true ? -(double)Paymentrecord.Voucher.Value : 0,
                                                                 chkBT.Checked == true ? -(double)Paymentrecord.BankTransfer.Value : 0,
                                                                 0, Paymentrecord.Receipt_Number, 0, "REFUND",
                                                                 0, TillName, CashDrawer, "0", 0, "", BranchCode);
                }
                else
                {
                    // With a gift card tender ticked and neither "Refund All To" box set, a new
                    // gift card is issued for the voucher amount. The customer payment row below
                    // still books it under the voucher column.
                    if (chkGiftCard.Checked == true & (chkRefundToBT.Checked == false && chkRefundToGiftcard.Checked == false))
                    {
                        ProcessGcsold((double)Paymentrecord.Voucher.Value);
                    }
                    // "Refund All To" Gift Card puts the whole non-loyalty amount on a new gift
                    // card, whether or not the gift card tender is ticked. The refund is booked
                    // against the voucher column instead of the original tenders; "Refund All To"
                    // Bank Transfer likewise against the bank transfer column.
                    if (chkRefundToGiftcard.Checked == true)
                    {
                        ProcessGcsold(AmountExcLoyalty);
                        MelvinixDataLib.FinancialDLLinq.InsertCustPayment(Paymentrecord.Receipt_Number, DateTime.Now, Paymentrecord.CustomerNumber, Paymentrecord.CustomerName, "", "", UserName,
                                                            -AmountExcLoyalty, 0, 0, 0,
                                                            -AmountExcLoyalty, 0, 0, Paymentrecord.Receipt_Number, 0, "REFUND",
                                                            0, TillName, CashDrawer, "0", 0, "", BranchCode);
                    }
                    else if (chkRefundToBT.Checked == true)
                    {
                        MelvinixDataLib.FinancialDLLinq.InsertCustPayment(Paymentrecord.Receipt_Number, DateTime.Now, Paymentrecord.CustomerNumber, Paymentrecord.CustomerName, "", "", UserName,
                                                            -AmountExcLoyalty, 0, 0, 0, 0,
                                                            -AmountExcLoyalty, 0, Paymentrecord.Receipt_Number, 0, "REFUND",
                                                            0, TillName, CashDrawer, "0", 0, "", BranchCode);
                    }
                    else
                    {
                        // If only loyalty is ticked, AmountExcLoyalty is 0 and no tender row is
                        // written here.
                        if (AmountExcLoyalty > 0)
                            MelvinixDataLib.FinancialDLLinq.InsertCustPayment(Paymentrecord.Receipt_Number, DateTime.Now, Paymentrecord.CustomerNumber,Paymentrecord.CustomerName, "", "", UserName,
                                                                 -AmountExcLoyalty, chkCash.Checked == true ? -(double)Paymentrecord.Cash.Value : 0,
                                                                 chkCheque.Checked == true ? -(double)Paymentrecord.Cheque.Value : 0,
                                                                 chkCreditCard.Checked == true ? -(double)Paymentrecord.CreditCard.Value : 0,
                                                                 chkGiftCard.Checked == true ? -(double)Paymentrecord.Voucher.Value : 0,
                                                                 chkBT.Checked == true ? -(double)Paymentrecord.BankTransfer.Value : 0,
                                                                 0, Paymentrecord.Receipt_Number, 0, "REFUND",
                                                                 0, TillName, CashDrawer, "0", 0, "", BranchCode);
                    }
                    // Loyalty is reversed only when its box is ticked and the recorded amount is
                    // positive. A failed call only shows a message: it does not undo any entries
                    // already written, and the method carries on.
                    if (chkLoyalty.Checked == true && Paymentrecord.Loyalty > 0)
                    {
                        //refund loyalty via transaction api 
                        if (MBTrans != null)
                        {
                            string RefundRNumber = MBTrans.InvoiceNumber + "7";
                            // Amount is divided by 100 before it is converted. For example, an
                            // Amount of 2500 is sent as 25.
                            string[] Response = MelvinixMyBonus.clsLoadTransaction.CreateRefundTransactionFromPayment(RefundRNumber, Paymentrecord.CustomerNumber, MembershipNumber, MBTrans.CardNumber, Convert.ToDouble(MBTrans.Amount / 100), Comm);
                            if (Response[0] != "OK")
                            {
                                XtraMessageBox.Show("Loyalty Points NOT Credit. Please go to the MyBonus module and check the Refund section for more details", "MyBonus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                XtraMessageBox.Show("Loyalty Points Refunded", "MyBonus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        // The loyalty customer payment row is written once, after every redemption
                        // has been attempted, and only when at least one redemption exists.
                        if (MBTransREDs.Count > 0)
                        {
                            foreach (var item in MBTransREDs)
                            {
                                string RedRefundNumber = item.InvoiceNumber;
                                string[] ResponseR = MelvinixMyBonus.clsLoadTransaction.CreateRedeemRefundTransactionFromPayment(RedRefundNumber, Paymentrecord.CustomerNumber, MembershipNumber, item.CardNumber, Convert.ToDouble(item.Amount / 100), Comm);
                                if (ResponseR[0] != "OK")
                                {
                                    XtraMessageBox.Show("Loyalty Redemption Refund Failed. Please go to the MyBonus module and check the Refund section for more details", "MyBonus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else 
                                {
                                    XtraMessageBox.Show("Loyalty Redemption Refunded", "MyBonus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            // The negative loyalty amount is both the row total and the argument
                            // just before the last two.
                            MelvinixDataLib.FinancialDLLinq.InsertCustPayment(Paymentrecord.Receipt_Number, DateTime.Now, Paymentrecord.CustomerNumber, Paymentrecord.CustomerName, "", "", UserName,
                                                                -(double)Paymentrecord.Loyalty, 0, 0, 0,
                                                                0, 0, 0, Paymentrecord.Receipt_Number, 0, "REFUND MYBONUS",
                                                                0, TillName, CashDrawer, "0", chkLoyalty.Checked == true ? -(double)Paymentrecord.Loyalty : 0, "", BranchCode);
                        }
                    }
                    // Runs only on the customer path. It uses the full positive total, loyalty
                    // included. For example, cash 100.00 plus loyalty 20.00 journals 120.00.
                    MelvinixDataLib.FinancialDLLinq.InsertCustJournal(Paymentrecord.CustomerNumber, DateTime.Now, "Refund", Paymentrecord.Receipt_Number, TotalRefundAmount, "Payment Refund", "", 0, melvinix.PubClass.PUserName, false);
                    MelvinixDataLib.FinancialDL.UpdateCustAgeingPeriod(Paymentrecord.CustomerNumber, TotalRefundAmount, "+", "01"); //Revert to previous age payment period
                }
                // Each ticked tender adds its amount and its name to the same report object, so the
                // receipt shows the whole refund and every tender in this order: cash, bank
                // transfer, cheque, credit card, gift card, loyalty. The print layout depends on
                // whether RefundMethod names a bank transfer.
                if (chkRefundToBT.Checked == false && chkRefundToGiftcard.Checked == false)
                {
                    if (chkCash.Checked == true)
                    {
                        // The first ticked tender has no method yet, so no comma goes in front of
                        // it. Cash and Cheque ticked give "Cash, Cheque", and RefundAmount adds up
                        // to their sum.
                        RefundMethod = (RefundReport.RefundMethod == null ? "" : RefundReport.RefundMethod + ", ") + "Cash";
                        RefundReport.RefundAmount += (double)Paymentrecord.Cash.Value;
                        RefundReport.RefundMethod = RefundMethod;
                        bsReport.DataSource = RefundReport;
                    }
                    if (chkBT.Checked == true)
                    {
                        RefundMethod = (RefundReport.RefundMethod == null ? "" : RefundReport.RefundMethod + ", ") + "Bank Transfer";
                        RefundReport.RefundAmount += (double)Paymentrecord.BankTransfer.Value;
                        RefundReport.RefundMethod = RefundMethod;
                        bsReport.DataSource = RefundReport;
                    }
                    if (chkCheque.Checked == true)
                    {
                        RefundMethod = (RefundReport.RefundMethod == null ? "" : RefundReport.RefundMethod + ", ") + "Cheque";
                        RefundReport.RefundAmount += (double)Paymentrecord.Cheque.Value;
                        RefundReport.RefundMethod = RefundMethod;
                        bsReport.DataSource = RefundReport;
                    }
                    if (chkCreditCard.Checked == true)
                    {
                        RefundMethod = (RefundReport.RefundMethod == null ? "" : RefundReport.RefundMethod + ", ") + "Credit Card";
                        RefundReport.RefundAmount += (double)Paymentrecord.CreditCard.Value;
                        RefundReport.RefundMethod = RefundMethod;
                        bsReport.DataSource = RefundReport;
                    }
                    if (chkGiftCard.Checked == true)
                    {
                        RefundMethod = (RefundReport.RefundMethod == null ? "" : RefundReport.RefundMethod + ", ") + "Gift Card";
                        RefundReport.RefundAmount += (double)Paymentrecord.Voucher.Value;
                        RefundReport.RefundMethod = RefundMethod;
                        bsReport.DataSource = RefundReport;
                    }
                    if (chkLoyalty.Checked == true)
                    {
                        RefundMethod = (RefundReport.RefundMethod == null ? "" : RefundReport.RefundMethod + ", ") + "Loyalty";
                        RefundReport.RefundAmount += (double)Paymentrecord.Loyalty;
                        RefundReport.RefundMethod = RefundMethod;
                        bsReport.DataSource = RefundReport;
                    }
                }
                else
                {
                    // The two checkbox handlers keep at most one of these ticked. The report shows
                    // the non-loyalty amount under a single method, and the bank transfer choice
                    // also selects the bank transfer receipt layout.
                    if (chkRefundToBT.Checked == true)
                    {
                        RefundMethod = "Bank Transfer";
                        RefundReport.RefundAmount = AmountExcLoyalty;
                        RefundReport.RefundMethod = RefundMethod;
                        bsReport.DataSource = RefundReport;
                    }
                    if (chkRefundToGiftcard.Checked == true)
                    {
                        RefundMethod = "Gift Card";
                        RefundReport.RefundAmount = AmountExcLoyalty;
                        RefundReport.RefundMethod = RefundMethod;
                        bsReport.DataSource = RefundReport;
                    }
                }
                // The button is disabled (for a lay-by already while the service is asked) so the
                // same payment cannot be refunded twice from this dialog. RefundDone tells the
                // caller that entries were written.
                btnRefund.Enabled = false;
                RefundDone = true;
                DialogResult PResponse = System.Windows.Forms.DialogResult.No;
                // The entries are already written at this point, so answering No skips only the
                // printout.
                PResponse = XtraMessageBox.Show("Continue to Print Refund Receipt?", "Refund", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (PResponse == DialogResult.Yes)
                {
                    PrintRefundReceipt();
                }
            }
        }
        /// <summary>
        /// Sends the shared request field to the lay-by REST service and returns its response,
        /// which may be null. The caller handles both null and failure.
        /// </summary>
        private async System.Threading.Tasks.Task<DealerPaymentResponse> PostPayment()
        {
            DealerPaymentResponse Resp = new DealerPaymentResponse();
            Resp = await MelvinixLayBy.RestService.RequestDealerPayment(request);
            return Resp;
        }

        /// <summary>
        /// Prints whatever bsReport holds. If no tender and no "Refund All To" box was ticked,
        /// bsReport still has only its design-time type. The Company parameter is filled with the
        /// trading name on both layouts.
        /// </summary>
        private void PrintRefundReceipt()
        {
            // Refunds that include a bank transfer use a separate small receipt layout. All other
            // refunds share one layout.
            if (RefundMethod.Contains("Bank Transfer"))
            {
                var RReport = new MiraLin.Reports.rptRefundSmallBT();
                RReport.DataSource = bsReport;
                RReport.Parameters["Company"].Value = MelvinixDataLib.FinancialDLLinq.GetTradingName();
                var printTool = new DevExpress.XtraReports.UI.ReportPrintTool(RReport);
                printTool.Print(melvinix.PubClass.PReceiptPrinter);
            }
            else
            {
                var RReport = new MiraLin.Reports.rptRefundSmall();
                RReport.DataSource = bsReport;
                RReport.Parameters["Company"].Value = MelvinixDataLib.FinancialDLLinq.GetTradingName();
                var printTool = new DevExpress.XtraReports.UI.ReportPrintTool(RReport);
                printTool.Print(melvinix.PubClass.PReceiptPrinter);
            }
        }
        /// <summary>
        /// Builds a one-card list for the customer, using AmountOut as the selling price together
        /// with the customer's name, cell and e-mail, and opens the gift card purchase dialog
        /// modally. The refund waits until that dialog is closed, and each call opens its own
        /// dialog.
        /// </summary>
        private void ProcessGcsold(double AmountOut)
        {
            var custEmail = MelvinixDataLib.CustomerCommDL.GetCustEMail(Paymentrecord.CustomerNumber);
            var custCell = MelvinixDataLib.CustomerCommDL.GetCustCell(Paymentrecord.CustomerNumber);
            var giftCards = new System.Collections.Generic.List<MelvinixGC.GC.GCLists>();
            giftCards.Add(new MelvinixGC.GC.GCLists
            {
                PartNumber = "",
                Selling = AmountOut,
                CustContact = custCell,
                CustName = Paymentrecord.CustomerName,
                CustMail = custEmail
            });

            if (giftCards.Count > 0)
            {
                var frmGiftCards = new MelvinixGC.frmCardPurchase();
                frmGiftCards.GCList.Clear();
                frmGiftCards.GCList = giftCards;
                frmGiftCards.ShowDialog();
            }
        }
        /// <summary>
        /// Ticking bank transfer clears gift card. The CheckedChanged that follows sees gift card
        /// unticked and leaves bank transfer alone, so the two handlers do not bounce back and
        /// forth.
        /// </summary>
        private void chkRefundToBT_CheckedChanged(object sender, EventArgs e)
        {
            chkRefundToGiftcard.Checked = chkRefundToBT.Checked == true ? false : chkRefundToGiftcard.Checked;
        }

        /// <summary>
        /// The mirror of the bank transfer handler: ticking gift card clears bank transfer, and
        /// unticking leaves the other box as it is.
        /// </summary>
        private void chkRefundToGiftcard_CheckedChanged(object sender, EventArgs e)
        {
            chkRefundToBT.Checked = chkRefundToGiftcard.Checked == true ? false : chkRefundToBT.Checked;
        }
        /// <summary>
        /// Disposes designer components when disposing is true, then lets the base form release
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout. The tender text edits are read-only, bound to bsPayment fields and
        /// shown with two decimals. A tick box sits to the right of each tender row, and the two
        /// "Refund All To" boxes are wired to the handlers that keep them mutually exclusive.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPaymentRefund));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnRefund = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit13 = new DevExpress.XtraEditors.TextEdit();
            this.bsPayment = new System.Windows.Forms.BindingSource();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit12 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit11 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit10 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit9 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit8 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit7 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit5 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.chkCash = new DevExpress.XtraEditors.CheckEdit();
            this.chkCheque = new DevExpress.XtraEditors.CheckEdit();
            this.chkCreditCard = new DevExpress.XtraEditors.CheckEdit();
            this.chkGiftCard = new DevExpress.XtraEditors.CheckEdit();
            this.chkBT = new DevExpress.XtraEditors.CheckEdit();
            this.chkLoyalty = new DevExpress.XtraEditors.CheckEdit();
            this.lblLoyalty = new DevExpress.XtraEditors.LabelControl();
            this.txtLoyaltyCard = new DevExpress.XtraEditors.TextEdit();
            this.txtLoyaltyAmount = new DevExpress.XtraEditors.TextEdit();
            this.txtAvailableRands = new DevExpress.XtraEditors.TextEdit();
            this.lblMB2 = new DevExpress.XtraEditors.LabelControl();
            this.txtAvailableUnits = new DevExpress.XtraEditors.TextEdit();
            this.lblMB1 = new DevExpress.XtraEditors.LabelControl();
            this.chkRefundToGiftcard = new DevExpress.XtraEditors.CheckEdit();
            this.chkRefundToBT = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.bsReport = new System.Windows.Forms.BindingSource();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit13.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheque.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreditCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGiftCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLoyalty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoyaltyCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoyaltyAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvailableRands.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvailableUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRefundToGiftcard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRefundToBT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReport)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnRefund);
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 308);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(514, 33);
            this.panelControl1.TabIndex = 0;
            // 
            // btnRefund
            // 
            this.btnRefund.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRefund.Image = ((System.Drawing.Image)(resources.GetObject("btnRefund.Image")));
            this.btnRefund.Location = new System.Drawing.Point(426, 2);
            this.btnRefund.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnRefund.Size = new System.Drawing.Size(86, 29);
            this.btnRefund.TabIndex = 71;
            this.btnRefund.Text = "Refund";
            this.btnRefund.Click += new System.EventHandler(this.btnRefund_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(2, 2);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 29);
            this.btnClose.TabIndex = 31;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(278, 201);
            this.labelControl13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(70, 16);
            this.labelControl13.TabIndex = 40;
            this.labelControl13.Text = "Loyalty Card";
            // 
            // textEdit13
            // 
            this.textEdit13.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPayment, "Loyalty", true));
            this.textEdit13.EditValue = "0.00";
            this.textEdit13.Location = new System.Drawing.Point(356, 197);
            this.textEdit13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit13.Name = "textEdit13";
            this.textEdit13.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit13.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit13.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit13.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit13.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit13.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit13.Properties.ReadOnly = true;
            this.textEdit13.Size = new System.Drawing.Size(108, 22);
            this.textEdit13.TabIndex = 39;
            // 
            // bsPayment
            // 
            this.bsPayment.DataSource = typeof(MelvinixDataLib.Payment);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(271, 169);
            this.labelControl12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(80, 16);
            this.labelControl12.TabIndex = 38;
            this.labelControl12.Text = "Bank Transfer";
            // 
            // textEdit12
            // 
            this.textEdit12.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPayment, "BankTransfer", true));
            this.textEdit12.EditValue = "0.00";
            this.textEdit12.Location = new System.Drawing.Point(356, 165);
            this.textEdit12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit12.Name = "textEdit12";
            this.textEdit12.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit12.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit12.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit12.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit12.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit12.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit12.Properties.ReadOnly = true;
            this.textEdit12.Size = new System.Drawing.Size(108, 22);
            this.textEdit12.TabIndex = 37;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(299, 137);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(50, 16);
            this.labelControl11.TabIndex = 36;
            this.labelControl11.Text = "Gift Card";
            // 
            // textEdit11
            // 
            this.textEdit11.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPayment, "Voucher", true));
            this.textEdit11.EditValue = "0.00";
            this.textEdit11.Location = new System.Drawing.Point(356, 133);
            this.textEdit11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit11.Name = "textEdit11";
            this.textEdit11.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit11.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit11.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit11.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit11.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit11.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit11.Properties.ReadOnly = true;
            this.textEdit11.Size = new System.Drawing.Size(108, 22);
            this.textEdit11.TabIndex = 35;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(285, 105);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(65, 16);
            this.labelControl10.TabIndex = 34;
            this.labelControl10.Text = "Credit Card";
            // 
            // textEdit10
            // 
            this.textEdit10.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPayment, "CreditCard", true));
            this.textEdit10.EditValue = "0.00";
            this.textEdit10.Location = new System.Drawing.Point(356, 101);
            this.textEdit10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit10.Name = "textEdit10";
            this.textEdit10.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit10.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit10.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit10.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit10.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit10.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit10.Properties.ReadOnly = true;
            this.textEdit10.Size = new System.Drawing.Size(108, 22);
            this.textEdit10.TabIndex = 33;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(306, 73);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(43, 16);
            this.labelControl9.TabIndex = 32;
            this.labelControl9.Text = "Cheque";
            // 
            // textEdit9
            // 
            this.textEdit9.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPayment, "Cheque", true));
            this.textEdit9.EditValue = "0.00";
            this.textEdit9.Location = new System.Drawing.Point(356, 69);
            this.textEdit9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit9.Name = "textEdit9";
            this.textEdit9.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit9.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit9.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit9.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit9.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit9.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit9.Properties.ReadOnly = true;
            this.textEdit9.Size = new System.Drawing.Size(108, 22);
            this.textEdit9.TabIndex = 31;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(321, 41);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(28, 16);
            this.labelControl8.TabIndex = 30;
            this.labelControl8.Text = "Cash";
            // 
            // textEdit8
            // 
            this.textEdit8.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPayment, "Cash", true));
            this.textEdit8.EditValue = "0.00";
            this.textEdit8.Location = new System.Drawing.Point(356, 37);
            this.textEdit8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit8.Name = "textEdit8";
            this.textEdit8.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit8.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit8.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit8.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit8.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit8.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit8.Properties.ReadOnly = true;
            this.textEdit8.Size = new System.Drawing.Size(108, 22);
            this.textEdit8.TabIndex = 29;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(280, 9);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(70, 16);
            this.labelControl7.TabIndex = 28;
            this.labelControl7.Text = "Amount Due";
            // 
            // textEdit7
            // 
            this.textEdit7.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPayment, "AmountDue", true));
            this.textEdit7.EditValue = "0.00";
            this.textEdit7.Location = new System.Drawing.Point(356, 5);
            this.textEdit7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit7.Name = "textEdit7";
            this.textEdit7.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit7.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit7.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit7.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit7.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit7.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit7.Properties.ReadOnly = true;
            this.textEdit7.Size = new System.Drawing.Size(147, 22);
            this.textEdit7.TabIndex = 27;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(13, 73);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(81, 16);
            this.labelControl5.TabIndex = 46;
            this.labelControl5.Text = "Payment Type";
            // 
            // textEdit5
            // 
            this.textEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPayment, "Payment_Type", true));
            this.textEdit5.Location = new System.Drawing.Point(100, 69);
            this.textEdit5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit5.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit5.Properties.ReadOnly = true;
            this.textEdit5.Size = new System.Drawing.Size(147, 22);
            this.textEdit5.TabIndex = 45;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(6, 41);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(89, 16);
            this.labelControl3.TabIndex = 44;
            this.labelControl3.Text = "Invoice Number";
            // 
            // textEdit3
            // 
            this.textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPayment, "InvoiceNumber", true));
            this.textEdit3.Location = new System.Drawing.Point(100, 37);
            this.textEdit3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit3.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit3.Properties.ReadOnly = true;
            this.textEdit3.Size = new System.Drawing.Size(147, 22);
            this.textEdit3.TabIndex = 43;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(5, 9);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(91, 16);
            this.labelControl1.TabIndex = 42;
            this.labelControl1.Text = "Receipt Number";
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPayment, "Receipt_Number", true));
            this.textEdit1.Location = new System.Drawing.Point(100, 5);
            this.textEdit1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.Size = new System.Drawing.Size(147, 22);
            this.textEdit1.TabIndex = 41;
            // 
            // chkCash
            // 
            this.chkCash.Location = new System.Drawing.Point(474, 37);
            this.chkCash.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCash.Name = "chkCash";
            this.chkCash.Properties.Caption = "";
            this.chkCash.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.chkCash.Size = new System.Drawing.Size(29, 19);
            this.chkCash.TabIndex = 47;
            // 
            // chkCheque
            // 
            this.chkCheque.Location = new System.Drawing.Point(474, 69);
            this.chkCheque.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCheque.Name = "chkCheque";
            this.chkCheque.Properties.Caption = "";
            this.chkCheque.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.chkCheque.Size = new System.Drawing.Size(29, 19);
            this.chkCheque.TabIndex = 48;
            // 
            // chkCreditCard
            // 
            this.chkCreditCard.Location = new System.Drawing.Point(474, 101);
            this.chkCreditCard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCreditCard.Name = "chkCreditCard";
            this.chkCreditCard.Properties.Caption = "";
            this.chkCreditCard.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.chkCreditCard.Size = new System.Drawing.Size(29, 19);
            this.chkCreditCard.TabIndex = 49;
            // 
            // chkGiftCard
            // 
            this.chkGiftCard.Location = new System.Drawing.Point(474, 133);
            this.chkGiftCard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkGiftCard.Name = "chkGiftCard";
            this.chkGiftCard.Properties.Caption = "";
            this.chkGiftCard.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.chkGiftCard.Size = new System.Drawing.Size(29, 19);
            this.chkGiftCard.TabIndex = 50;
            // 
            // chkBT
            // 
            this.chkBT.Location = new System.Drawing.Point(474, 165);
            this.chkBT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBT.Name = "chkBT";
            this.chkBT.Properties.Caption = "";
            this.chkBT.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.chkBT.Size = new System.Drawing.Size(29, 19);
            this.chkBT.TabIndex = 51;
            // 
            // chkLoyalty
            // 
            this.chkLoyalty.Location = new System.Drawing.Point(474, 197);
            this.chkLoyalty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkLoyalty.Name = "chkLoyalty";
            this.chkLoyalty.Properties.Caption = "";
            this.chkLoyalty.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.chkLoyalty.Size = new System.Drawing.Size(29, 19);
            this.chkLoyalty.TabIndex = 52;
            // 
            // lblLoyalty
            // 
            this.lblLoyalty.Location = new System.Drawing.Point(25, 107);
            this.lblLoyalty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblLoyalty.Name = "lblLoyalty";
            this.lblLoyalty.Size = new System.Drawing.Size(119, 16);
            this.lblLoyalty.TabIndex = 53;
            this.lblLoyalty.Text = "Loyalty Card Number";
            // 
            // txtLoyaltyCard
            // 
            this.txtLoyaltyCard.Location = new System.Drawing.Point(25, 130);
            this.txtLoyaltyCard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLoyaltyCard.Name = "txtLoyaltyCard";
            this.txtLoyaltyCard.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtLoyaltyCard.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtLoyaltyCard.Properties.ReadOnly = true;
            this.txtLoyaltyCard.Size = new System.Drawing.Size(222, 22);
            this.txtLoyaltyCard.TabIndex = 54;
            // 
            // txtLoyaltyAmount
            // 
            this.txtLoyaltyAmount.EditValue = "0.00";
            this.txtLoyaltyAmount.Location = new System.Drawing.Point(138, 162);
            this.txtLoyaltyAmount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLoyaltyAmount.Name = "txtLoyaltyAmount";
            this.txtLoyaltyAmount.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtLoyaltyAmount.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtLoyaltyAmount.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtLoyaltyAmount.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtLoyaltyAmount.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtLoyaltyAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtLoyaltyAmount.Properties.ReadOnly = true;
            this.txtLoyaltyAmount.Size = new System.Drawing.Size(108, 22);
            this.txtLoyaltyAmount.TabIndex = 55;
            // 
            // txtAvailableRands
            // 
            this.txtAvailableRands.Location = new System.Drawing.Point(128, 226);
            this.txtAvailableRands.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAvailableRands.Name = "txtAvailableRands";
            this.txtAvailableRands.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtAvailableRands.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtAvailableRands.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtAvailableRands.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAvailableRands.Properties.ReadOnly = true;
            this.txtAvailableRands.Size = new System.Drawing.Size(118, 22);
            this.txtAvailableRands.TabIndex = 59;
            // 
            // lblMB2
            // 
            this.lblMB2.Location = new System.Drawing.Point(30, 230);
            this.lblMB2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMB2.Name = "lblMB2";
            this.lblMB2.Size = new System.Drawing.Size(90, 16);
            this.lblMB2.TabIndex = 58;
            this.lblMB2.Text = "Available Rands";
            // 
            // txtAvailableUnits
            // 
            this.txtAvailableUnits.Location = new System.Drawing.Point(128, 194);
            this.txtAvailableUnits.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAvailableUnits.Name = "txtAvailableUnits";
            this.txtAvailableUnits.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtAvailableUnits.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtAvailableUnits.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtAvailableUnits.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAvailableUnits.Properties.ReadOnly = true;
            this.txtAvailableUnits.Size = new System.Drawing.Size(118, 22);
            this.txtAvailableUnits.TabIndex = 57;
            // 
            // lblMB1
            // 
            this.lblMB1.Location = new System.Drawing.Point(30, 198);
            this.lblMB1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMB1.Name = "lblMB1";
            this.lblMB1.Size = new System.Drawing.Size(83, 16);
            this.lblMB1.TabIndex = 56;
            this.lblMB1.Text = "Available Units";
            // 
            // chkRefundToGiftcard
            // 
            this.chkRefundToGiftcard.Location = new System.Drawing.Point(356, 262);
            this.chkRefundToGiftcard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkRefundToGiftcard.Name = "chkRefundToGiftcard";
            this.chkRefundToGiftcard.Properties.Caption = "Gift Card";
            this.chkRefundToGiftcard.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.chkRefundToGiftcard.Size = new System.Drawing.Size(108, 20);
            this.chkRefundToGiftcard.TabIndex = 60;
            this.chkRefundToGiftcard.CheckedChanged += new System.EventHandler(this.chkRefundToGiftcard_CheckedChanged);
            // 
            // chkRefundToBT
            // 
            this.chkRefundToBT.Location = new System.Drawing.Point(356, 231);
            this.chkRefundToBT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkRefundToBT.Name = "chkRefundToBT";
            this.chkRefundToBT.Properties.Caption = "Bank Transfer";
            this.chkRefundToBT.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.chkRefundToBT.Size = new System.Drawing.Size(108, 20);
            this.chkRefundToBT.TabIndex = 61;
            this.chkRefundToBT.CheckedChanged += new System.EventHandler(this.chkRefundToBT_CheckedChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(273, 232);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(77, 16);
            this.labelControl2.TabIndex = 62;
            this.labelControl2.Text = "Refund All To";
            // 
            // bsReport
            // 
            this.bsReport.DataSource = typeof(MelvinixDataLib.FinancialDLLinq.RefundReportInfo);
            // 
            // frmPaymentRefund
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 341);
            this.ControlBox = false;
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.chkRefundToBT);
            this.Controls.Add(this.chkRefundToGiftcard);
            this.Controls.Add(this.txtAvailableRands);
            this.Controls.Add(this.lblMB2);
            this.Controls.Add(this.txtAvailableUnits);
            this.Controls.Add(this.lblMB1);
            this.Controls.Add(this.txtLoyaltyAmount);
            this.Controls.Add(this.txtLoyaltyCard);
            this.Controls.Add(this.lblLoyalty);
            this.Controls.Add(this.chkLoyalty);
            this.Controls.Add(this.chkBT);
            this.Controls.Add(this.chkGiftCard);
            this.Controls.Add(this.chkCreditCard);
            this.Controls.Add(this.chkCheque);
            this.Controls.Add(this.chkCash);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.textEdit5);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.textEdit3);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.textEdit13);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.textEdit12);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.textEdit11);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.textEdit10);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.textEdit9);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.textEdit8);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.textEdit7);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmPaymentRefund";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Payment  Refund";
            this.Load += new System.EventHandler(this.frmPaymentRefund_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit13.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheque.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreditCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGiftCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLoyalty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoyaltyCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoyaltyAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvailableRands.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvailableUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRefundToGiftcard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRefundToBT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
