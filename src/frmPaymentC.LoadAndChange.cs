/*
 * Sets up a payment form for one of several payment sources and then works out the tendered total,
 * change and cash rounding. The Load handler reads PaymentFrom, PType and InvoicePaymentType,
 * looks up the customer or invoice through a fresh FeroxDataContext, fills the labels and picks
 * which tender buttons are enabled. lblAmountDue is the state the methods share: Load writes it,
 * CalculateChange parses it against the six tender boxes, and Load parses it once more to decide
 * whether a credit exchange refund starts by itself. GetReceiptNumber draws the next receipt
 * number from the customer number pool and splits it into the receipt number and PoolField.
 */
#region

using System;
using System.Data;
using System.Data.Linq.SqlClient;
using System.Data.SqlClient;
using System.Linq;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using MelvinixDataLib;
using Newtonsoft.Json;
using melvinix;

#endregion

namespace MiraLin
{
    public partial class frmPaymentC : XtraForm
    {
        #region "Events"

        /// <summary>
        /// Sets up the form for the payment source in PaymentFrom. It loads the customer or
        /// invoice, shows the balance owed, enables the allowed tender buttons, and then runs
        /// CalculateChange. Any exception is shown in a message, and a failed lookup leaves the form half set
        /// up.
        /// </summary>
        private void frmPaymentC_Load(object sender, EventArgs e)
        {
            try
            {
                // The branch code is looked up from the default warehouse only when branches are
                // enabled; otherwise BranchCode keeps its earlier value.
                if (InventoryDLLINQ.IsBranchesEnabled())
                    BranchCode = InventoryDLLINQ.GetWarehouseBranchCode(PubClass.PMyDefaultWH);

                DB = new FeroxDataContext();
                fPaid = false;
                sAccount = "0";

                // The VAT rate is read once here and kept in dVat for the rest of the form's work.
                dVat = Parameters.GetVAT();
                // Each of the four gift card arrays is reset to a single empty slot, so a second
                // load of the form starts with no gift card data from an earlier payment.
                PubClass.GCBarcode = new string[1];
                GCBarcode = new string[1];
                GCBalance = new decimal[1];
                GCAccountNumber = new string[1];

                // tMaxDiscount is the cap that CalculateChange applies to lblDiscount on every
                // run.
                tMaxDiscount = PubClass.InvoiceMax;

                // Setup Customer Payment
                lblPaymentDate.Text = DateTime.Now.ToString();
                lblUserName.Text = PubClass.PUserName;
                PubClass.ReceiptPrinted = false;
                lblPaymentDate.Visible = true;
                dtPaymentDate.Visible = false;
                dtPaymentDate.EditValue = DateTime.Now;

                // This only sets the starting state of the cheque button. The LegalPayment branch
                // and the Unknown/GCSale block further down can switch it on again.
                btnCheque.Enabled = PubClass.VouchersPaymentM;

                // ClearFields runs before the switch, so the settings made for each payment source
                // below are the ones that stay in place.
                ClearFields();

                Double tAmountDue;
                Double CustBalance = 0;
                Double CustBalanceInt = 0;

                // Each case loads its own record and sets the amount due. A PaymentFrom value with
                // no case of its own drops through to default, and then only the common steps
                // after the switch run.
                switch (PaymentFrom)
                {
                    case clsPaymentProcessing.PaymentFrom.Invoice:
                        txtInvoiceNumber.Visible = true;
                        cmbInvoiceNumber.Visible = false;
                        txtInvoiceNumber.Text = InvoiceNumber;
                        DB = new FeroxDataContext();
                        INVH = new InvoiceHeader();
                        // The invoice must match both the invoice number and the trimmed customer
                        // number. FirstOrDefault returns null when nothing matches, and that null
                        // is bound to bsInvoiceHeader as it is. This branch does not write
                        // lblAmountDue, so the label keeps whatever value it already had.
                        INVH =
                            DB.InvoiceHeaders.Where(x => x.InvoiceNumber == InvoiceNumber && x.CustomerNumber.Trim() == CustomerNumber.Trim())
                                .FirstOrDefault();
                        bsInvoiceHeader.DataSource = INVH;
                        CustomerNumber = CustomerNumber.Trim();

                        // Accept starts out enabled for any known invoice payment type.
                        // CalculateChange, which runs at the end of Load, can turn it off again,
                        // for example for an underpaid cash invoice.
                        if (InvoicePaymentType != clsPaymentProcessing.InvoiceTypePayment.Unknown)
                        {
                            btnAccept.Enabled = true;
                            btnAccPrint.Enabled = true;
                        }
                        else
                        {
                            btnAccept.Enabled = false;
                            btnAccPrint.Enabled = false;
                        }
                        txtPaymentType.Text = InvoicePaymentType.ToString();
                        break;

                    // The inner switch handles only AccPayment and LegalPayment. Any other PType
                    // leaves the form with just the common setup.
                    case clsPaymentProcessing.PaymentFrom.CustomerProfle:
                        switch (PType)
                        {
                            case clsPaymentProcessing.PaymentTypePayment.AccPayment:
                                txtInvoiceNumber.Text = "";
                                DB = new FeroxDataContext();
                                CUST = new Customer();
                                CUST = DB.Customers.Where(x => x.CustomerNumber == CustomerNumber).FirstOrDefault();
                                bsCustomer.DataSource = CUST;

                                lblInvoiceNumber.Visible = false;
                                lblChange.Visible = true;
                                cmbInvoiceNumber.Visible = false;
                                txtInvoiceNumber.Visible = false;
                                lblAmountDue.Visible = true;
                                txtCustomerName.Text = CUST.CustomerName;
                                lblPaymentDate.Text = DateTime.Now.ToString();
                                lblUserName.Text = PubClass.PUserName;
                                txtAccountNumber.Text = CUST.AccountNumber;
                                txtPaymentType.Text = "Acc Payment";
                                grpAccPayment.Visible = true;
                                grp1.Visible = false;
                                grpAmountDue.Visible = false;
                                grpTendered.Visible = true;
                                grpChange.Visible = true;
                                grpTendered.Visible = true;
                                btnVoucher.Enabled = PubClass.GiftCardM;
                                btnLoyalty.Enabled = PubClass.MyBonusM;

                                CustBalance = 0;
                                CustBalanceInt = 0;

                                // Sum over a nullable column gives null for an empty set, so
                                // .Value would throw. The Any check guards the account balance.
                                // The legal balance further down treats a null sum as zero.
                                if (DB.Journals.Any(x => x.Client == CustomerNumber))
                                {
                                    // Two separate queries are run over the same client's journal
                                    // rows. Amount gives the local balance, and IntAmount gives
                                    // the international balance, which is only shown when
                                    // IsInternational is set.
                                    CustBalance =
                                        DB.Journals.Where(x => x.Client == CustomerNumber).Sum(x => x.Amount).Value;
                                    CustBalanceInt =
                                        DB.Journals.Where(x => x.Client == CustomerNumber).Sum(x => x.IntAmount).Value;
                                }

                                // Rounding to two places here means lblAmountDue, which
                                // CalculateChange parses back, already holds a cents value. For
                                // example, 152.456 becomes 152.46.
                                CustBalance = Math.Round(CustBalance, 2);
                                txtBalance.Text = CustBalance.ToString("N2");
                                lblAmountDue.Text = CustBalance.ToString();
                                if (IsInternational)
                                {
                                    CustBalanceInt = Math.Round(CustBalanceInt, 2);
                                    txtInternationalPayment.Text = CustBalanceInt.ToString("N2");
                                }
                                txtBalance.Visible = true;
                                lblBalance.Visible = true;
                                lblBSAmount.Visible = true;
                                txtBSAmount.Visible = true;
                                // With accounting turned on, the fixed date label is swapped for
                                // the editable date picker, so the payment date can be chosen.
                                // IsAccPaymentAccounting records that this mode is in use.
                                if (PubClass.Accounting)
                                {
                                    lblPaymentDate.Visible = false;
                                    dtPaymentDate.Visible = true;
                                    IsAccPaymentAccounting = true;
                                }
                                if (IsInternational)
                                {
                                    lblInternationalPayment.Visible = true;
                                    txtInternationalPayment.Visible = true;
                                    lblBSAmount.Visible = true;
                                    txtBSAmount.Visible = true;
                                }
                                else
                                {
                                    lblInternationalPayment.Visible = false;
                                    txtInternationalPayment.Visible = false;
                                    lblBSAmount.Visible = false;
                                    txtBSAmount.Visible = false;
                                }
                                break;

                            // A legal payment hides the keypad and the change label. It allows
                            // cash, card, cheque and bank transfer, and never allows voucher or
                            // loyalty here. The Unknown/GCSale block below can still re-enable
                            // voucher and loyalty afterwards.
                            case clsPaymentProcessing.PaymentTypePayment.LegalPayment:
                                txtInvoiceNumber.Text = InvoiceNumber;
                                DB = new FeroxDataContext();
                                CUST4 = new Customer();
                                CUST4 = DB.Customers.Where(x => x.CustomerNumber == CustomerNumber).FirstOrDefault();
                                bsCustomer.DataSource = CUST4;

                                txtJobNumber.Visible = false;
                                lblInvoiceNumber.Visible = false;
                                lblChange.Visible = false;
                                cmbInvoiceNumber.Visible = false;
                                txtInvoiceNumber.Visible = false;
                                lblAmountDue.Visible = false;
                                txtCustomerName.Text = CUST4.CustomerName;
                                lblPaymentDate.Text = DateTime.Now.ToString();
                                lblUserName.Text = PubClass.PUserName;
                                txtAccountNumber.Text = CUST4.AccountNumber;
                                txtPaymentType.Text = "Legal Payment";
                                grp1.Visible = false;
                                grpAmountDue.Visible = false;
                                grpTendered.Visible = true;
                                panKeyPad.Visible = false;
                                btnCash.Enabled = true;
                                btnCreditCard.Enabled = true;
                                btnCheque.Enabled = true;
                                btnBankTransfer.Enabled = true;
                                btnVoucher.Enabled = false;
                                btnLoyalty.Enabled = false;
                                chkPayInvoice.Visible = false;

                                // With no JournalLegals rows for this client, Sum is null and
                                // the balance is taken as zero.
                                tAmountDue =
                                    DB.JournalLegals.Where(x => x.Client == CustomerNumber).Sum(x => x.Amount).GetValueOrDefault();

                                // lblAmountDue gets the plain ToString form of the rounded
                                // balance, and CalculateChange later converts that text back to a
                                // number.
                                tAmountDue = Math.Round(tAmountDue, 2);
                                txtBalance.Text = tAmountDue.ToString();
                                lblAmountDue.Text = tAmountDue.ToString();
                                txtBalance.Visible = true;
                                lblBalance.Visible = true;

                                if (PubClass.Accounting)
                                {
                                    lblPaymentDate.Visible = false;
                                    dtPaymentDate.Visible = true;
                                }
                                break;
                        }
                        break;

                    // A PeerFin settlement takes its amount due from FinSettlementAmount rather
                    // than from the database. It always shows the date picker and sets
                    // IsAccPaymentAccounting, whatever the accounting setting is.
                    case clsPaymentProcessing.PaymentFrom.PeerFin:
                        txtInvoiceNumber.Text = LoanApplicationID.ToString();
                        DB = new FeroxDataContext();
                        CUST = new Customer();
                        CUST = DB.Customers.Where(x => x.CustomerNumber == CustomerNumber).FirstOrDefault();
                        bsCustomer.DataSource = CUST;

                        lblInvoiceNumber.Visible = false;
                        lblChange.Visible = true;
                        cmbInvoiceNumber.Visible = false;
                        txtInvoiceNumber.Visible = false;
                        lblAmountDue.Visible = true;
                        txtCustomerName.Text = CUST.CustomerName;
                        lblPaymentDate.Text = DateTime.Now.ToString();
                        lblUserName.Text = PubClass.PUserName;
                        txtAccountNumber.Text = CUST.AccountNumber;
                        txtPaymentType.Text = "PeerFin Settlement";
                        grpAccPayment.Visible = true;
                        grp1.Visible = false;
                        grpAmountDue.Visible = false;
                        grpTendered.Visible = true;
                        grpChange.Visible = true;
                        grpTendered.Visible = true;
                        btnVoucher.Enabled = false;
                        btnLoyalty.Enabled = false;

                        tAmountDue = FinSettlementAmount;
                        tAmountDue = Math.Round(tAmountDue, 2);
                        txtBalance.Text = tAmountDue.ToString("N2");
                        lblAmountDue.Text = tAmountDue.ToString();

                        txtBalance.Visible = true;
                        lblBalance.Visible = true;
                        // The BS amount fields are shown here and hidden again further down in
                        // this case. The later assignment is the one that stays, so they end up
                        // hidden.
                        lblBSAmount.Visible = true;
                        txtBSAmount.Visible = true;
                        lblPaymentDate.Visible = false;
                        dtPaymentDate.Visible = true;
                        IsAccPaymentAccounting = true;

                        lblInternationalPayment.Visible = false;
                        txtInternationalPayment.Visible = false;
                        lblBSAmount.Visible = false;
                        txtBSAmount.Visible = false;
                        break;

                    // A lay-by payment follows the same layout as PeerFin, but the amount due
                    // comes from LayByAmount and the reference shown is LayByID.
                    case clsPaymentProcessing.PaymentFrom.LayBy:
                        txtInvoiceNumber.Text = LayByID.ToString();
                        DB = new FeroxDataContext();
                        CUST = new Customer();
                        CUST = DB.Customers.Where(x => x.CustomerNumber == CustomerNumber).FirstOrDefault();
                        bsCustomer.DataSource = CUST;

                        lblInvoiceNumber.Visible = false;
                        lblChange.Visible = true;
                        cmbInvoiceNumber.Visible = false;
                        txtInvoiceNumber.Visible = false;
                        lblAmountDue.Visible = true;
                        txtCustomerName.Text = CUST.CustomerName;
                        lblPaymentDate.Text = DateTime.Now.ToString();
                        lblUserName.Text = PubClass.PUserName;
                        txtAccountNumber.Text = CUST.AccountNumber;
                        txtPaymentType.Text = "Lay-by Payment";
                        grpAccPayment.Visible = true;
                        grp1.Visible = false;
                        grpAmountDue.Visible = false;
                        grpTendered.Visible = true;
                        grpChange.Visible = true;
                        grpTendered.Visible = true;
                        btnVoucher.Enabled = false;
                        btnLoyalty.Enabled = false;

                        tAmountDue = LayByAmount;
                        tAmountDue = Math.Round(tAmountDue, 2);
                        txtBalance.Text = tAmountDue.ToString("N2");
                        lblAmountDue.Text = tAmountDue.ToString();

                        txtBalance.Visible = true;
                        lblBalance.Visible = true;
                        lblBSAmount.Visible = true;
                        txtBSAmount.Visible = true;
                        lblPaymentDate.Visible = false;
                        dtPaymentDate.Visible = true;
                        IsAccPaymentAccounting = true;

                        lblInternationalPayment.Visible = false;
                        txtInternationalPayment.Visible = false;
                        lblBSAmount.Visible = false;
                        txtBSAmount.Visible = false;
                        break;

                    // A gift card sale keeps the invoice number visible. Its amount due comes from
                    // dAmountDue, which this method does not round.
                    case clsPaymentProcessing.PaymentFrom.GCSale:
                        txtInvoiceNumber.Visible = true;
                        cmbInvoiceNumber.Visible = false;
                        txtInvoiceNumber.Text = InvoiceNumber;
                        DB = new FeroxDataContext();
                        CUST = new Customer();
                        CUST = DB.Customers.Where(x => x.CustomerNumber == CustomerNumber).FirstOrDefault();
                        bsCustomer.DataSource = CUST;

                        lblInvoiceNumber.Visible = true;
                        lblChange.Visible = true;
                        lblAmountDue.Visible = true;
                        txtCustomerName.Text = CUST.CustomerName;
                        lblPaymentDate.Text = DateTime.Now.ToString();
                        lblUserName.Text = PubClass.PUserName;
                        txtAccountNumber.Text = CUST.AccountNumber;
                        txtPaymentType.Text = "GiftCard Sale";
                        lblAmountDue.Text = dAmountDue.ToString();
                        break;

                    default:
                        break;
                }

                // This block runs after the switch, so for Unknown and GCSale invoice types it
                // overrides the button states set by any branch. All four basic tenders are
                // enabled. Voucher stays off for a gift card sale, so a gift card cannot be paid
                // with a voucher, and otherwise follows GiftCardM.
                if (InvoicePaymentType == clsPaymentProcessing.InvoiceTypePayment.Unknown ||
                    InvoicePaymentType == clsPaymentProcessing.InvoiceTypePayment.GCSale)
                {
                    grpTendered.Visible = true;
                    grpChange.Visible = true;
                    btnCash.Enabled = true;
                    btnCreditCard.Enabled = true;
                    btnCheque.Enabled = true;
                    btnBankTransfer.Enabled = true;
                    btnVoucher.Enabled = (PaymentFrom != clsPaymentProcessing.PaymentFrom.GCSale && PubClass.GiftCardM);
                    btnLoyalty.Enabled = PubClass.MyBonusM;
                }

                // The required deposit is displayed only. Nothing in this file compares it with
                // the amount tendered.
                if (IsDeposit)
                {
                    lblRequiredDeposit.Visible = true;
                    txtRequiredDeposit.Visible = true;
                    txtRequiredDeposit.Text = RequiredDeposit.ToString("N2");
                }

                // CalculateChange must run after lblAmountDue is set, because it reads that label
                // to choose the accept, change and rounding states.
                CalculateChange();

                // A negative amount due on a credit exchange means money is owed back to the
                // customer. In that case the accept-and-print handler is invoked directly with
                // null sender and args, and the refund button is enabled. Every other case
                // disables the refund button.
                var dTemp = Convert.ToDecimal(lblAmountDue.Text);

                if (dTemp < 0 && IsCreditExchange)
                {
                    btnAccPrint_Click(null, null);
                    btnRefund.Enabled = true;
                }
                else
                    btnRefund.Enabled = false;
            }
            catch (Exception ex)
            {
                // Any failure during setup, such as a null customer or invoice, stops the
                // remaining steps, and the message text is shown to the user.
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // Validate runs in finally, so it happens whether setup finished or was cut short
                // by an exception.
                this.Validate();
            }
        }

        #endregion


        #region "units"

        /// <summary>
        /// Recomputes the tendered total from the six tender text boxes. It then sets the accept
        /// buttons, the change and the cash rounding from that total and lblAmountDue. Any
        /// exception, such as a tender box whose text does not convert to a number, is swallowed.
        /// The labels are left as they were at the point of failure.
        /// </summary>
        private void CalculateChange()
        {
            try
            {
                // The discount is clamped to tMaxDiscount before anything else. For example, a
                // discount of 15 with a cap of 10 becomes 10.
                if (Convert.ToDouble(lblDiscount.Text) > tMaxDiscount)
                    lblDiscount.Text = tMaxDiscount.ToString();

                // Rounding is reset to zero on every run, so only the branch below that applies
                // cash rounding can leave a non-zero value.
                lblRounding.Text = "0.00";
                Total = 0;

                var tAmountDue = Convert.ToDouble(lblAmountDue.Text);

                // Total is the sum of cash, credit card, cheque, bank transfer, voucher and
                // loyalty, rounded to cents. For example, 20 + 30.255 + 0 + 0 + 0 + 0 gives 50.26.
                Total = Convert.ToDouble(txtCash.Text) + Convert.ToDouble(txtCreditCard.Text) +
                        Convert.ToDouble(txtCheque.Text) +
                        Convert.ToDouble(txtBankTransfer.Text) + Convert.ToDouble(txtVoucher.Text) +
                        Convert.ToDouble(txtLoyalty.Text);
                Total = Math.Round(Total, 2);

                // Once the tender covers the amount due, accept is allowed only when there is an
                // invoice number. For example, with 100 due and 60 cash plus 40 card, accept is
                // enabled if txtInvoiceNumber has text.
                if (tAmountDue <= Total)
                {
                    if (txtInvoiceNumber.Text != "")
                    {
                        btnAccept.Enabled = true;
                        btnAccPrint.Enabled = true;
                    }
                    else
                    {
                        btnAccept.Enabled = false;
                        btnAccPrint.Enabled = false;
                    }
                }
                else
                {
                    // When the tender is short, only a cash invoice has its accept buttons turned
                    // off. Other invoice types keep whatever state the buttons already had.
                    if (InvoicePaymentType == clsPaymentProcessing.InvoiceTypePayment.Cash)
                    {
                        btnAccept.Enabled = false;
                        btnAccPrint.Enabled = false;
                    }
                }

                // Account payments accept any positive total, whatever the balance is, so a
                // partial payment goes through. Change is reset to zero here but can still be set
                // again below.
                if (PType == clsPaymentProcessing.PaymentTypePayment.AccPayment)
                {
                    lblChange.Text = "0.00";

                    if (Total > 0)
                    {
                        btnAccept.Enabled = true;
                        btnAccPrint.Enabled = true;
                    }
                    else
                    {
                        btnAccept.Enabled = false;
                        btnAccPrint.Enabled = false;
                    }
                }

                // Legal payments follow the same rule as account payments: any total above zero
                // enables accept.
                if (PType == clsPaymentProcessing.PaymentTypePayment.LegalPayment)
                {
                    lblChange.Text = "0.00";

                    if (Total > 0)
                    {
                        btnAccept.Enabled = true;
                        btnAccPrint.Enabled = true;
                    }
                    else
                    {
                        btnAccept.Enabled = false;
                        btnAccPrint.Enabled = false;
                    }
                }


                // Total is summed again from the same boxes, so the change step below works from
                // the current tender values.
                Total = Convert.ToDouble(txtCash.Text) + Convert.ToDouble(txtCreditCard.Text) +
                        Convert.ToDouble(txtCheque.Text) +
                        Convert.ToDouble(txtBankTransfer.Text) + Convert.ToDouble(txtVoucher.Text) +
                        Convert.ToDouble(txtLoyalty.Text);
                Total = Math.Round(Total, 2);

                // Change is only given when cash is the payment method, the amount due is positive
                // and the tender exceeds it. Every other case leaves change at zero.
                if (Total > Convert.ToDouble(lblAmountDue.Text) && Convert.ToDouble(lblAmountDue.Text) > 0 &&
                    PaymentMethod == clsPaymentProcessing.PaymentMethodPayment.Cash)
                {
                    // Change is first formatted with exactly two decimals, so the last character
                    // of the text is the cents digit that the switch below reads.
                    lblChange.Text = Math.Round(Total - tAmountDue, 2).ToString("F2");

                    // The change is rounded up to the next 0.05 step based on its last cents
                    // digit. For example, 50 cash on 47.38 due gives 2.62; digit 2 adds 0.03,
                    // moving it toward 2.65, and lblRounding records 0.03. Digits 0 and 5 match no
                    // case, so such amounts keep their value and zero rounding. The adjusted value
                    // is written back with plain ToString, not F2.
                    switch (Convert.ToInt32(lblChange.Text.Substring(lblChange.Text.Length - 1, 1)))
                    {
                        case 1:
                            lblChange.Text = (Convert.ToDouble(lblChange.Text) + 0.04).ToString();
                            lblRounding.Text = "0.04";
                            break;

                        case 2:
                            lblChange.Text = (Convert.ToDouble(lblChange.Text) + 0.03).ToString();
                            lblRounding.Text = "0.03";
                            break;

                        case 3:
                            lblChange.Text = (Convert.ToDouble(lblChange.Text) + 0.02).ToString();
                            lblRounding.Text = "0.02";
                            break;

                        case 4:
                            lblChange.Text = (Convert.ToDouble(lblChange.Text) + 0.01).ToString();
                            lblRounding.Text = "0.01";
                            break;

                        case 6:
                            lblChange.Text = (Convert.ToDouble(lblChange.Text) + 0.04).ToString();
                            lblRounding.Text = "0.04";
                            break;

                        case 7:
                            lblChange.Text = (Convert.ToDouble(lblChange.Text) + 0.03).ToString();
                            lblRounding.Text = "0.03";
                            break;

                        case 8:
                            lblChange.Text = (Convert.ToDouble(lblChange.Text) + 0.02).ToString();
                            lblRounding.Text = "0.02";
                            break;

                        case 9:
                            lblChange.Text = (Convert.ToDouble(lblChange.Text) + 0.01).ToString();
                            lblRounding.Text = "0.01";
                            break;
                    }

                    // Under TakeFullCashPayment the whole cash tender is kept, so both change and
                    // rounding are cleared after they were worked out.
                    if (TakeFullCashPayment)
                    {
                        lblChange.Text = "0.00";
                        lblRounding.Text = "0.00";
                    }
                }
                else
                {
                    lblChange.Text = "0.00";
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Draws the next customer receipt number from the number pool, after calling CheckPool
        /// with the AccountsBook prefix and number fields. The result is stored in rstReceiptNumber
        /// and PoolField. This method has no catch of its own, so any failure passes to its caller.
        /// </summary>
        private void GetReceiptNumber()
        {
            NumberPool.CheckPool(NumberPool.PrefixField.AccountsBook, NumberPool.NumberField.AccountsBook,
                NumberPool.NumberType.Customer);
            // Each of the two sleeps blocks the calling thread for half a second. That adds about
            // one second to every call.
            Thread.Sleep(500);
            // GetNextItemNumber returns a comma-separated string. The split below treats the first
            // part as the receipt number and the second part as the pool value.
            rstReceiptNumber = NumberPool.GetNextItemNumber(NumberPool.NumberType.Customer);
            Thread.Sleep(500);

            // The two-slot array is replaced at once by the array that Split returns. A string
            // with no comma gives a single element, and reading index 1 then throws.
            var tempItem = new string[2];
            tempItem = rstReceiptNumber.Split(',');
            rstReceiptNumber = tempItem[0].ToString();
            // The second part must be an integer. Text that is not a number makes Convert.ToInt32
            // throw, and by then rstReceiptNumber already holds the new receipt number.
            PoolField = Convert.ToInt32(tempItem[1].ToString());
        }

        #endregion
    }
}
