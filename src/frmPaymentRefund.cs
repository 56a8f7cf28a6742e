/*
 * Reverses a customer payment from the till: the refund button sums the ticked tenders, then books
 * reversing entries along one of three paths. A finance-settlement refund posts against a supplier
 * account; a lay-by refund must also succeed at a remote service before the customer entry is
 * written; an ordinary refund may issue a gift card, send everything to bank transfer or gift
 * card, and reverse loyalty transactions. All paths share the payment record, the till fields set
 * by the opener and the report object that feeds the slip. Afterwards the button is disabled and
 * the slip takes the bank-transfer layout when a bank transfer is refunded.
 */
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using MelvinixDataLib;
using MelvinixGC;
using MelvinixLayBy;
using MelvinixLayBy.RestClasses;
using MelvinixMyBonus;
using MelvinixShared;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmPaymentRefund : XtraForm
    {
        public string Receiptnumber;
        public int JournalID;

        /// <summary>
        /// Payment being refunded; every tender amount, customer number and receipt number used by
        /// the booking steps is read from here, and the bound text boxes show its values.
        /// </summary>
        private Payment Paymentrecord = new Payment();

        private MyBonusDataContext MBDB = new MyBonusDataContext();
        /// <summary>
        /// Passed unchanged to both loyalty reversal calls.
        /// </summary>
        public clsLoadTransaction.Community Comm;

        /// <summary>
        /// Earn transaction reversed when loyalty is ticked; its Amount is divided by 100 before
        /// being sent, so 2500 goes out as 25.
        /// </summary>
        private MBTransaction MBTrans = new MBTransaction();
        /// <summary>
        /// Redemption transactions; each is reversed separately, and the loyalty customer-payment
        /// entry is written only when this list is non-empty.
        /// </summary>
        private List<MBTransaction> MBTransREDs = new List<MBTransaction>();

        public string MembershipNumber = "";
        public string TillName = "";
        public string UserName = "";
        public string CashDrawer = "";
        /// <summary>
        /// Passed as the branch on every customer payment entry this form writes.
        /// </summary>
        string BranchCode = "NA";

        /// <summary>
        /// Set only after a refund has run through every booking step without an early return.
        /// </summary>
        public bool RefundDone;
        public bool IsPFPayment;
        public int LoanApplicationID;
        public bool IsLBPayment;
        public int LayByID;

        DealerPayment DP = new DealerPayment();
        DealerPaymentRequest request = new DealerPaymentRequest();
        DealerPaymentResponse Resp = new DealerPaymentResponse();
        /// <summary>
        /// Shared between the slip-data selection and PrintRefundReceipt, which prints the
        /// bank-transfer layout when this names "Bank Transfer".
        /// </summary>
        private string RefundMethod = "Cash";

        public frmPaymentRefund()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the payment and ticks every tender greater than zero. When loyalty was used, it
        /// also fetches the MyBonus transaction, the card balance and any redemptions. A receipt
        /// that is not found is said and the form closes. Any other exception is swallowed, so the
        /// form opens with whatever was loaded before the failure.
        /// </summary>
        private void frmPaymentRefund_Load(object sender, EventArgs e)
        {
            try
            {
                TillName = melvinix.PubClass.TillName;
                UserName = melvinix.PubClass.PUserName;
                CashDrawer = melvinix.PubClass.CashDrawer;
                if (MelvinixDataLib.InventoryDLLINQ.IsBranchesEnabled())
                {
                    BranchCode = MelvinixDataLib.InventoryDLLINQ.GetWarehouseBranchCode(melvinix.PubClass.PMyDefaultWH);
                }
                Paymentrecord = MiraLin.Classes.History.GetPayment(Receiptnumber);
                if (Paymentrecord == null)
                {
                    XtraMessageBox.Show("Receipt " + Receiptnumber + " was not found.", "Payment Refund", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.Close();
                    return;
                }
                bsPayment.DataSource = Paymentrecord;
                // These boxes are only preset here. Staff may untick tenders to refund only part
                // of the payment.
                chkBT.Checked = Paymentrecord.BankTransfer > 0 ? true : false;
                chkCash.Checked = Paymentrecord.Cash > 0 ? true : false;
                chkCheque.Checked = Paymentrecord.Cheque > 0 ? true : false;
                chkCreditCard.Checked = Paymentrecord.CreditCard > 0 ? true : false;
                chkGiftCard.Checked = Paymentrecord.Voucher > 0 ? true : false;
                chkLoyalty.Checked = Paymentrecord.Loyalty > 0 ? true : false;
                lblLoyalty.Visible = Paymentrecord.Loyalty > 0 ? true : false;
                txtLoyaltyCard.Visible = Paymentrecord.Loyalty > 0 ? true : false;
                txtLoyaltyAmount.Visible = Paymentrecord.Loyalty > 0 ? true : false;
                txtAvailableUnits.Visible = Paymentrecord.Loyalty > 0 ? true : false;
                txtAvailableRands.Visible = Paymentrecord.Loyalty > 0 ? true : false;
                lblMB1.Visible = Paymentrecord.Loyalty > 0 ? true : false;
                lblMB2.Visible = Paymentrecord.Loyalty > 0 ? true : false;
                // MBTrans and MBTransREDs are filled only here. They stay empty unless the payment
                // used loyalty.
                if (Paymentrecord.Loyalty > 0)
                {
                    MBTrans = new MelvinixMyBonus.MBTransaction();
                    MBTrans = MBDB.MBTransactions.Where(x => x.InvoiceNumber.Trim().ToUpper() == Receiptnumber.Trim().ToUpper()).FirstOrDefault();
                    if (MBTrans != null)
                    {
                        txtLoyaltyCard.Text = MBTrans.CardNumber;
                        // MBTransaction.Amount is held in cents. For example, 2550 is shown as
                        // 25.50.
                        txtLoyaltyAmount.Text = ((double)MBTrans.Amount / 100).ToString("N2");
                        var Balance = new MelvinixMyBonus.LoadTransactionsService.BalanceData();
                        string[] Response;
                        Balance = MelvinixMyBonus.clsLoadTransaction.BalanceEnquiry(MBTrans.CardNumber, out Response);
                        // MembershipNumber stays empty unless the balance enquiry returns an
                        // account. It is later passed to the refund calls as is.
                        if (Balance.MPAcc != null)
                        {
                            MembershipNumber = Balance.MPAcc.ToString();
                            txtAvailableUnits.Text = Balance.AvailUnits.ToString();
                            txtAvailableRands.Text = Balance.AvailRands.ToString();
                        }
                    }
                    // The first character of the receipt number is dropped. Redemption rows are
                    // then matched by substring on the invoice number, so more than one row can be
                    // returned.
                    var Reference = Receiptnumber.Substring(1, Receiptnumber.Length - 1).Trim();
                    MBTransREDs = new System.Collections.Generic.List<MelvinixMyBonus.MBTransaction>();
                    MBTransREDs = MBDB.MBTransactions.Where(x => x.InvoiceNumber.Contains(Reference) && x.TransactionType == "Redemption").ToList();
                }
            }
            catch (Exception Ex)
            {
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }

        /// <summary>
        /// Async void so the lay-by path can await the remote call on the UI thread; the remaining
        /// steps resume on that thread and can update controls and show dialogs.
        /// </summary>
        private async void btnRefund_Click(object sender, EventArgs e)
        {
            // Checked before any confirmation, so a user without the refund right never reaches
            // the booking code.
            if(melvinix.PubClass.RefundPayment == false)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("You do not have the right to refund payments. Ask an administrator to add it to one of your rights groups.",
                    "Access Rights", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if(DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Refund?", "Refund", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // Both totals come from the ticked tenders only, and each ticked tender's nullable
                // value must be set, since .Value throws on null. Example: cash 100, voucher 50
                // and loyalty 20 ticked gives AmountToRefund 170 and AmountExcLoyalty 150.
                double AmountToRefund = 0;
                double AmountExcLoyalty = 0;
                AmountToRefund += chkCash.Checked ? (double)Paymentrecord.Cash.Value : 0;
                AmountToRefund += chkBT.Checked ? (double)Paymentrecord.BankTransfer.Value : 0;
                AmountToRefund += chkCheque.Checked ? (double)Paymentrecord.Cheque.Value : 0;
                AmountToRefund += chkCreditCard.Checked ? (double)Paymentrecord.CreditCard.Value : 0;
                AmountToRefund += chkGiftCard.Checked ? (double)Paymentrecord.Voucher.Value : 0;
                AmountToRefund += chkLoyalty.Checked ? (double)Paymentrecord.Loyalty : 0;

                // Loyalty is taken back out because it is reversed through the loyalty
                // transactions and its own entry, not through the cash-type columns.
                AmountExcLoyalty = AmountToRefund - (chkLoyalty.Checked ? (double)Paymentrecord.Loyalty : 0);

                // Fields shared by every path; RefundAmount and RefundMethod are filled in after
                // booking.
                FinancialDLLinq.RefundReportInfo RefundReport = new FinancialDLLinq.RefundReportInfo();
                RefundReport.CashDrawer = CashDrawer;
                RefundReport.CreditExchangeNumber = "";
                RefundReport.CreditNoteNumber = "";
                RefundReport.CustName = Paymentrecord.CustomerName;
                RefundReport.CustNumber = Paymentrecord.CustomerNumber;
                RefundReport.InvoiceNumber = "";
                RefundReport.RefundDate = DateTime.Now;
                // IsPFPayment is tested before IsLBPayment here and in the booking branch, so if
                // both are set the record is treated as a finance payment.
                if (IsPFPayment)
                {
                    RefundReport.RefundType = "PeerFin Payment";
                }
                else if (IsLBPayment)
                {
                    RefundReport.RefundType = "Lay-By Payment";
                }
                else
                {
                    RefundReport.RefundType = "Customer Payment";
                }
                RefundReport.TillName = TillName;
                RefundReport.UserName = UserName;

                if (IsPFPayment)
                {
                    MelvinixDataContext db = new MelvinixDataContext();
                    PFConfig pfconfig = new PFConfig();
                    // FirstOrDefault returns null when there is no config row, in which case the
                    // Trim call throws before anything is written.
                    string SupplierAccount = db.PFConfigs.FirstOrDefault().PFSupplierAccount.Trim();

                    // Supplier journal and accounts-payable entry both use the rounded positive
                    // total keyed by the loan application number. Math.Round with two places uses
                    // banker's rounding, and 150.456 becomes 150.46.
                    MelvinixDataLib.FinancialDLLinq.InsertSupplierJournal(SupplierAccount, "PeerFin Settlement Refund", LoanApplicationID.ToString(),
                        Convert.ToDouble(Math.Round(AmountToRefund, 2)), Paymentrecord.CustomerNumber, DateTime.Now, true, "PeerFin", "PeerFin Settlement Refund",
                        0, melvinix.PubClass.PUserName, false);
                    MelvinixDataLib.FinancialDLLinq.InsertAccPayable(SupplierAccount, LoanApplicationID.ToString(), DateTime.Now, Paymentrecord.CustomerNumber,
                        DateTime.Now, LoanApplicationID.ToString(), DateTime.Now, 0, 0, 0, DateTime.Now, DateTime.Now, DateTime.Now, "", false, false, false,
                        0, 0, false, Convert.ToDecimal(Convert.ToDouble(Math.Round(AmountToRefund, 2))), 0, false, 0, 0, 0, 0, false);

                    PFFinance pf = new PFFinance();
                    // Requires a finance record for LoanApplicationID; it is saved by
                    // SubmitChanges on the same context that read it.
                    pf = db.PFFinances.Where(x => x.LoanApplicationID == LoanApplicationID).FirstOrDefault();
                    // The settlement is stored negative so it reads as money owed back; 150.456
                    // refunded is stored as -150.46.
                    pf.SettlementAmount = (double)Math.Round(AmountToRefund, 2) * -1;
                    pf.SettlementDate = DateTime.Now;
                    pf.SettlementPaidByCust = false;
                    pf.SettlementPaidToFin = false;
                    pf.SettlementRequested = true;
                    pf.AllowItemRelease = false;
                    db.SubmitChanges();

                    // Finance payment line uses the unrounded total negated, unlike the rounded
                    // settlement figure above.
                    MelvinixDataLib.FinancialDLLinq.InsertPeerFinPayment(Paymentrecord.CustomerNumber, DateTime.Now, Paymentrecord.Receipt_Number, AmountToRefund * -1, LoanApplicationID,
                        melvinix.PubClass.PUserName, "Refund");

                    // Customer payment entry mirrors the ticked tenders as negative amounts, with
                    // the total excluding loyalty; unticked tenders are written as zero.
                    MelvinixDataLib.FinancialDLLinq.InsertCustPayment(Paymentrecord.Receipt_Number, DateTime.Now, Paymentrecord.CustomerNumber, Paymentrecord.CustomerName, "", "", UserName,
                        -AmountExcLoyalty, chkCash.Checked ? -(double)Paymentrecord.Cash.Value : 0,
                        chkCheque.Checked ? -(double)Paymentrecord.Cheque.Value : 0,
                        chkCreditCard.Checked ? -(double)Paymentrecord.CreditCard.Value : 0,
                        chkGiftCard.Checked ? -(double)Paymentrecord.Voucher.Value : 0,
                        chkBT.Checked ? -(double)Paymentrecord.BankTransfer.Value : 0,
                        0, Paymentrecord.Receipt_Number, 0, "REFUND", 0, TillName, CashDrawer,
                        "0", 0, "", BranchCode); 
                }
                else if (IsLBPayment) 
                {
                    MelvinixDataContext db = new MelvinixDataContext();
                    LBConfig lbconfig = new LBConfig();
                    lbconfig = db.LBConfigs.FirstOrDefault();
                    // Throws if there is no lay-by config row, since the account is read from the
                    // null result.
                    string SupplierAccount = lbconfig.LBSupplierAccount.Trim();

                    // Must run before the lookup below, which finds the newest LBPayments row for
                    // this lay-by and receipt (this refund's, not the original payment's) and sends
                    // its Id as RecordID; FirstOrDefault gives 0 when none matches.
                    MelvinixDataLib.FinancialDLLinq.InsertLayByPayment(Paymentrecord.CustomerNumber, DateTime.Now, Paymentrecord.Receipt_Number,
                        AmountToRefund * -1, LayByID, melvinix.PubClass.PUserName, "Refund");

                    int RecordID = db.LBPayments.Where(x => x.LayByID == LayByID && x.ReceiptNumber == Paymentrecord.Receipt_Number)
                        .OrderByDescending(x => x.Id).Select(x => x.Id).FirstOrDefault();

                    // Fills the shared request field that PostPayment sends; the payment amount is
                    // negated and rounded, so a 150.456 refund posts -150.46.
                    request.ApiKey = lbconfig.APIKey;
                    request.ByUser = melvinix.PubClass.PUserName;
                    DP.DealerID = 0;
                    DP.LayByID = LayByID;
                    DP.PaymentAmount = Convert.ToDouble(Math.Round((AmountToRefund * -1), 2));
                    DP.PaymentDate = DateTime.Now;
                    DP.PaymentType = "Refund";
                    DP.RecordID = RecordID;
                    request.LBRequest = DP; 
                    Resp = new DealerPaymentResponse();
                    // Off while the service is asked, so a second click cannot book the refund again.
                    btnRefund.Enabled = false;
                    Resp = await PostPayment();

                    // On a null response or any flag but Success the lay-by payment row written
                    // above is removed, the button is enabled again and the handler returns: nothing
                    // else is written and RefundDone stays false.
                    if (Resp == null)
                    {
                        db.ExecuteCommand("DELETE FROM LBPayments WHERE Id = {0}", RecordID);
                        btnRefund.Enabled = true;
                        XtraMessageBox.Show("Error", "LayBy", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    if (Resp.CallStatusFlag != CallStatusFlag.Success)
                    {
                        db.ExecuteCommand("DELETE FROM LBPayments WHERE Id = {0}", RecordID);
                        btnRefund.Enabled = true;
                        XtraMessageBox.Show(Resp.Message, "Failure", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    else
                    {
                        XtraMessageBox.Show(Resp.Message, "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }


                    // Reached only after the remote service reports success. Same supplier journal
                    // and payable pair as the finance path, but keyed by LayByID.
                    MelvinixDataLib.FinancialDLLinq.InsertSupplierJournal(SupplierAccount, "Lay-by Payment Refund", LayByID.ToString(),
                        Convert.ToDouble(Math.Round(AmountToRefund, 2)), Paymentrecord.CustomerNumber, DateTime.Now, true, "PeerFin", "Lay-by Payment Refund",
                        0, melvinix.PubClass.PUserName, false);
                    MelvinixDataLib.FinancialDLLinq.InsertAccPayable(SupplierAccount, LayByID.ToString(), DateTime.Now, Paymentrecord.CustomerNumber,
                        DateTime.Now, LayByID.ToString(), DateTime.Now, 0, 0, 0, DateTime.Now, DateTime.Now, DateTime.Now, "", false, false, false,
                        0, 0, false, Convert.ToDecimal(Convert.ToDouble(Math.Round(AmountToRefund, 2))), 0, false, 0, 0, 0, 0, false);
                    MelvinixDataLib.FinancialDLLinq.InsertCustPayment(Paymentrecord.Receipt_Number, DateTime.Now, Paymentrecord.CustomerNumber, Paymentrecord.CustomerName, "", "", UserName,
                        -AmountExcLoyalty, chkCash.Checked ? -(double)Paymentrecord.Cash.Value : 0,
                        chkCheque.Checked ? -(double)Paymentrecord.Cheque.Value : 0,
                        chkCreditCard.Checked ? -(double)Paymentrecord.CreditCard.Value : 0,
                        chkGiftCard.Checked ? -(double)Paymentrecord.Voucher.Value : 0,
                        chkBT.Checked ? -(double)Paymentrecord.BankTransfer.Value : 0,
                        0, Paymentrecord.Receipt_Number, 0, "REFUND", 0, TillName, CashDrawer,
                        "0", 0, "", BranchCode); 
                }
                else
                {
                    // Gift card tender ticked with no refund-all option reissues exactly the
                    // voucher amount as a gift card through the card purchase dialog.
                    if (chkGiftCard.Checked && !chkRefundToBT.Checked && !chkRefundToGiftcard.Checked)
                        ProcessGcsold((double)Paymentrecord.Voucher.Value);

                    // Exactly one of the following three entries is written. A ticked refund-all
                    // option applies whichever tenders are ticked, its own tender too, and puts the
                    // full non-loyalty amount into a single column. Otherwise, when that amount is
                    // positive, each ticked tender is reversed in its own column; a loyalty-only
                    // refund writes none of them.
                    if (chkRefundToGiftcard.Checked)
                    {
                        ProcessGcsold(AmountExcLoyalty);
                        MelvinixDataLib.FinancialDLLinq.InsertCustPayment(Paymentrecord.Receipt_Number, DateTime.Now, Paymentrecord.CustomerNumber, Paymentrecord.CustomerName, "", "", UserName,
                        -AmountExcLoyalty, 0, 0, 0, -AmountExcLoyalty, 0,
                        0, Paymentrecord.Receipt_Number, 0, "REFUND", 0, TillName, CashDrawer,
                        "0", 0, "", BranchCode); 
                    }
                    else if (chkRefundToBT.Checked)
                    {
                        MelvinixDataLib.FinancialDLLinq.InsertCustPayment(Paymentrecord.Receipt_Number, DateTime.Now, Paymentrecord.CustomerNumber, Paymentrecord.CustomerName, "", "", UserName,
                        -AmountExcLoyalty, 0, 0, 0, 0, -AmountExcLoyalty,
                        0, Paymentrecord.Receipt_Number, 0, "REFUND", 0, TillName, CashDrawer,
                        "0", 0, "", BranchCode); 
                    }
                    else if (AmountExcLoyalty > 0)
                    {
                        MelvinixDataLib.FinancialDLLinq.InsertCustPayment(Paymentrecord.Receipt_Number, DateTime.Now, Paymentrecord.CustomerNumber, Paymentrecord.CustomerName, "", "", UserName,
                            -AmountExcLoyalty, chkCash.Checked ? -(double)Paymentrecord.Cash.Value : 0,
                            chkCheque.Checked ? -(double)Paymentrecord.Cheque.Value : 0,
                            chkCreditCard.Checked ? -(double)Paymentrecord.CreditCard.Value : 0,
                            chkGiftCard.Checked ? -(double)Paymentrecord.Voucher.Value : 0,
                            chkBT.Checked ? -(double)Paymentrecord.BankTransfer.Value : 0,
                            0, Paymentrecord.Receipt_Number, 0, "REFUND", 0, TillName, CashDrawer,
                            "0", 0, "", BranchCode); 
                    }


                    // Only when loyalty is ticked and the payment actually used loyalty; each
                    // reversal reports its own success or failure in a message box, and a failure
                    // does not stop the rest of the refund.
                    if (chkLoyalty.Checked && Paymentrecord.Loyalty > 0)
                    {
                        if (MBTrans != null)
                        {
                            // The first element of the returned result is the status; anything
                            // other than "OK" counts as a failure. The invoice number is sent with
                            // "7" appended.
                            if (clsLoadTransaction.CreateRefundTransactionFromPayment(MBTrans.InvoiceNumber + "7",
                                Paymentrecord.CustomerNumber, MembershipNumber, MBTrans.CardNumber, Convert.ToDouble(MBTrans.Amount / 100d), Comm)[0] !=
                                "OK")
                            {
                                XtraMessageBox.Show("Loyalty Points NOT Credit. Please go to the MyBonus module and check the Refund section for more details",
                                    "MyBonus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                XtraMessageBox.Show("Loyalty Points Refunded",
                                    "MyBonus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }

                        if (MBTransREDs.Count > 0)
                        {
                            foreach (MBTransaction MBTransREDss in MBTransREDs)
                            {
                                if (clsLoadTransaction.CreateRedeemRefundTransactionFromPayment(MBTransREDss.InvoiceNumber, Paymentrecord.CustomerNumber,
                                    MembershipNumber, MBTransREDss.CardNumber, Convert.ToDouble(MBTransREDss.Amount / 100d), Comm)[0] != "OK")
                                {
                                    XtraMessageBox.Show("Loyalty Redemption Refund Failed. Please go to the MyBonus module and check the Refund section for more details",
                                        "MyBonus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    XtraMessageBox.Show("Loyalty Redemption Refunded",
                                        "MyBonus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }


                            // Loyalty entry carries the loyalty amount negated both as the total
                            // and in the loyalty column, with all tender columns zero.
                            MelvinixDataLib.FinancialDLLinq.InsertCustPayment(Paymentrecord.Receipt_Number, DateTime.Now, Paymentrecord.CustomerNumber, Paymentrecord.CustomerName, "", "", UserName,
                                -(double)Paymentrecord.Loyalty, 0, 0, 0, 0, 0,
                                0, Paymentrecord.Receipt_Number, 0, "REFUND MYBONUS", 0, TillName, CashDrawer,
                                "0", chkLoyalty.Checked ? -(double)Paymentrecord.Loyalty : 0, "", BranchCode); 
                        }
                    }

                    // Journal and ageing use AmountToRefund including loyalty, added with "+" to
                    // period "01"; the finance and lay-by paths do not reach these two calls.
                    MelvinixDataLib.FinancialDLLinq.InsertCustJournal((Paymentrecord.CustomerNumber),
                        System.DateTime.Now, "Refund", Paymentrecord.Receipt_Number, AmountToRefund, "Payment Refund", "", 0,
                        melvinix.PubClass.PUserName, false);
                    MelvinixDataLib.FinancialDL.UpdateCustAgeingPeriod(Paymentrecord.CustomerNumber, AmountToRefund, "+", "01");
                }

                // Without a refund-all option each ticked tender adds its amount and its name to
                // the slip, in the order cash, bank transfer, cheque, credit card, gift card,
                // loyalty. Cash 100 and voucher 50 ticked prints "Cash, Gift Card" 150.
                if (chkRefundToBT.Checked == false && (chkRefundToGiftcard.Checked == false))
                {
                    if (chkCash.Checked)
                    {
                        RefundMethod = (RefundReport.RefundMethod == null ? "" : RefundReport.RefundMethod + ", ") + "Cash";
                        // The explicit cast from a nullable value throws if the tender has no
                        // value, as with .Value above.
                        RefundReport.RefundAmount += (double)Paymentrecord.Cash;
                        RefundReport.RefundMethod = RefundMethod;
                        bsReport.DataSource = RefundReport;
                    }

                    if (chkBT.Checked)
                    {
                        RefundMethod = (RefundReport.RefundMethod == null ? "" : RefundReport.RefundMethod + ", ") + "Bank Transfer";
                        RefundReport.RefundAmount += (double)Paymentrecord.BankTransfer;
                        RefundReport.RefundMethod = RefundMethod;
                        bsReport.DataSource = RefundReport;
                    }

                    if (chkCheque.Checked)
                    {
                        RefundMethod = (RefundReport.RefundMethod == null ? "" : RefundReport.RefundMethod + ", ") + "Cheque";
                        RefundReport.RefundAmount += (double)Paymentrecord.Cheque;
                        RefundReport.RefundMethod = RefundMethod;
                        bsReport.DataSource = RefundReport;
                    }

                    if (chkCreditCard.Checked)
                    {
                        RefundMethod = (RefundReport.RefundMethod == null ? "" : RefundReport.RefundMethod + ", ") + "Credit Card";
                        RefundReport.RefundAmount += (double)Paymentrecord.CreditCard;
                        RefundReport.RefundMethod = RefundMethod;
                        bsReport.DataSource = RefundReport;
                    }

                    if (chkGiftCard.Checked)
                    {
                        RefundMethod = (RefundReport.RefundMethod == null ? "" : RefundReport.RefundMethod + ", ") + "Gift Card";
                        RefundReport.RefundAmount += (double)Paymentrecord.Voucher;
                        RefundReport.RefundMethod = RefundMethod;
                        bsReport.DataSource = RefundReport;
                    }

                    if (chkLoyalty.Checked)
                    {
                        RefundMethod = (RefundReport.RefundMethod == null ? "" : RefundReport.RefundMethod + ", ") + "Loyalty";
                        RefundReport.RefundAmount += (double)Paymentrecord.Loyalty;
                        RefundReport.RefundMethod = RefundMethod;
                        bsReport.DataSource = RefundReport;
                    }
                }
                else
                {
                    // Refund-all options print the total excluding loyalty; the checkbox handlers
                    // keep at most one of them ticked.
                    if (chkRefundToBT.Checked)
                    {
                        RefundMethod = "Bank Transfer";
                        RefundReport.RefundAmount = AmountExcLoyalty;
                        RefundReport.RefundMethod = RefundMethod;
                        bsReport.DataSource = RefundReport;
                    }

                    if (chkRefundToGiftcard.Checked)
                    {
                        RefundMethod = "Gift Card";
                        RefundReport.RefundAmount = AmountExcLoyalty;
                        RefundReport.RefundMethod = RefundMethod;
                        bsReport.DataSource = RefundReport;
                    }
                }

                // Disabled after all booking succeeded (a lay-by refund already while the service
                // is asked), which stops a second click from booking the same refund twice.
                btnRefund.Enabled = false;
                RefundDone = true;

                if (DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Print Refund Receipt?", "Refund", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    PrintRefundReceipt();
                }
            }
        }

        /// <summary>
        /// Sends the shared request field, so the caller must fill it first; a null result is
        /// passed back to the caller to handle.
        /// </summary>
        private async Task<DealerPaymentResponse> PostPayment()
        {
            DealerPaymentResponse res = new DealerPaymentResponse();
            res = await MelvinixLayBy.RestService.RequestDealerPayment(request);
            return res;
        }

        /// <summary>
        /// Both layouts bind to bsReport, which holds the single RefundReportInfo set during the
        /// refund, take the company name from the trading name and print to the configured receipt
        /// printer without a preview.
        /// </summary>
        private void PrintRefundReceipt()
        {
            if (RefundMethod.Contains("Bank Transfer"))
            {
                MiraLin.Reports.rptRefundSmallBT rptRefundSmallBT = new MiraLin.Reports.rptRefundSmallBT();
                rptRefundSmallBT.DataSource = bsReport;
                rptRefundSmallBT.Parameters["Company"].Value = MelvinixDataLib.FinancialDLLinq.GetTradingName();
                ReportPrintTool report = new ReportPrintTool(rptRefundSmallBT, false);
                report.Print(melvinix.PubClass.PReceiptPrinter);
            }
            else
            {
                MiraLin.Reports.rptRefundSmall rptRefundSmall = new MiraLin.Reports.rptRefundSmall();
                rptRefundSmall.DataSource = bsReport;
                rptRefundSmall.Parameters["Company"].Value = MelvinixDataLib.FinancialDLLinq.GetTradingName();
                ReportPrintTool report = new ReportPrintTool(rptRefundSmall, false);
                report.Print(melvinix.PubClass.PReceiptPrinter);
            }
        }

        /// <summary>
        /// Builds a one-line gift card list with the given amount and the customer's name, mobile
        /// number and e-mail, then opens the card purchase dialog modally, so the refund waits
        /// until it is closed.
        /// </summary>
        private void ProcessGcsold(double AmountOut)
        {
            string custEMail = MelvinixDataLib.CustomerCommDL.GetCustEMail(this.Paymentrecord.CustomerNumber);
            string custCell = MelvinixDataLib.CustomerCommDL.GetCustCell(this.Paymentrecord.CustomerNumber);
            List<MelvinixGC.GC.GCLists> GCList = new List<MelvinixGC.GC.GCLists>();

            GCList.Add(new MelvinixGC.GC.GCLists
            {
                PartNumber = "",
                Selling = AmountOut,
                CustContact = custCell,
                CustName = this.Paymentrecord.CustomerName,
                CustMail = custEMail
            });

            if (GCList.Count > 0)
            {
                frmCardPurchase p = new frmCardPurchase();
                p.GCList.Clear();
                p.GCList = GCList;
                p.ShowDialog();
            }
        }

        private void chkRefundToBT_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking one refund-all option clears the other. Clearing raises the other handler,
            // which sees itself unticked and leaves this box as it is, so the two never loop.
            chkRefundToGiftcard.Checked = (chkRefundToBT.Checked) ? false : chkRefundToGiftcard.Checked;
        }

        private void chkRefundToGiftcard_CheckedChanged(object sender, EventArgs e)
        {
            chkRefundToBT.Checked = (chkRefundToGiftcard.Checked) ? false : chkRefundToBT.Checked;
        }
    }
}
