/*
 * Saves a payment entered on the payment form and resets the form's inputs. Update_payment reads
 * the tender text boxes and the amount-due label, then picks one payment-row variant from the
 * invoice type and the deposit, gift-card and credit-exchange flags. It then writes customer
 * journal rows and moves the customer's balance and ageing buckets according to where the payment
 * came from. Finance settlements and lay-bys take a shorter path that only inserts the payment
 * row. Afterwards it locks the tender controls, marks the pool number used and, when fPaid is set,
 * calls LogPayment to write audit rows. dAmountDue, sAccount, InvoiceNumber and fPaid are form
 * fields that these methods both read and overwrite.
 */
namespace MiraLin
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraReports.UI;
    using MelvinixDataLib;
    using MelvinixPrinting;
    using System;
    using System.Windows.Forms;

    public partial class frmPaymentC : XtraForm
    {        
        /// <summary>
        /// Records one payment from the tender boxes: writes the payment row and journal entries,
        /// moves the customer's balance and ageing buckets, then locks the keypad and tender
        /// buttons so the same payment cannot be entered twice. Any exception rolls back every
        /// write, is shown, and returns false with fPaid false.
        /// </summary>
        private bool Update_payment()
        {
            try
            {
                // Every write below runs in one transaction, so a failure partway leaves none of
                // them in place.
                using (MelvinixDataContext Conn = new MelvinixDataContext())
                SharedTransaction.Run(Conn, conn =>
                {
                    // Accept and Accept-and-print are turned off before any write. They come back
                    // on only in the catch block, so a successful save leaves them off.
                    this.btnAccept.Enabled = false;
                    this.btnAccPrint.Enabled = false;
                    // The picker's date is read once and used as the date of the payment row, the
                    // journal rows and, in accounting mode, the period calculation.
                    DateTime datePayment = this.dtPaymentDate.DateTime;

                    // Finance settlements and lay-bys skip all invoice, journal and ageing work
                    // and go to the else branch, which only inserts a payment row.
                    if (!FinSettlementPayment && !(LayByPayment))
                    {
                        if ((PType == clsPaymentProcessing.PaymentTypePayment.AccPayment) && melvinix.PubClass.MyBonusM)
                            GetUnPaidInvoiceList();

                        // dAmountDue starts as the label value and is replaced below for every
                        // type except Terms. The decimal copy keeps the original label value for
                        // the negative-amount credit-exchange checks, even after dAmountDue is
                        // overwritten.
                        this.dAmountDue = Convert.ToDouble(this.lblAmountDue.Text);

                        Decimal dAmountDue1 = Convert.ToDecimal(this.lblAmountDue.Text);

                        if (InvoicePaymentType != clsPaymentProcessing.InvoiceTypePayment.Terms)
                        {
                            if (Convert.ToDouble(this.lblAmountDue.Text) > 0.0)
                            {
                                this.sAccount = this.dAmountDue.ToString();
                                // With an amount due, the recorded amount is the tendered total
                                // minus change. Example: due 100.00, cash 120.00, change 20.00
                                // gives dAmountDue 100 and sAccount "100".
                                this.dAmountDue = Convert.ToDouble(this.txtCash.Text) + Convert.ToDouble(this.txtCreditCard.Text) + Convert.ToDouble(this.txtCheque.Text) + Convert.ToDouble(this.txtBankTransfer.Text) + Convert.ToDouble(this.txtVoucher.Text) + Convert.ToDouble(this.txtLoyalty.Text) - Convert.ToDouble(this.lblChange.Text);
                            }
                            else
                            {
                                // When the label is zero or negative, sAccount holds the gross
                                // tendered total and dAmountDue the same total less change.
                                this.sAccount = (Convert.ToDouble(this.txtCash.Text) + Convert.ToDouble(this.txtCreditCard.Text) + Convert.ToDouble(this.txtCheque.Text) + Convert.ToDouble(this.txtBankTransfer.Text) + Convert.ToDouble(this.txtVoucher.Text) + Convert.ToDouble(this.txtLoyalty.Text)).ToString();
                                this.dAmountDue = Convert.ToDouble(this.txtCash.Text) + Convert.ToDouble(this.txtCreditCard.Text) + Convert.ToDouble(this.txtCheque.Text) + Convert.ToDouble(this.txtBankTransfer.Text) + Convert.ToDouble(this.txtVoucher.Text) + Convert.ToDouble(this.txtLoyalty.Text) - Convert.ToDouble(this.lblChange.Text);
                            }
                        }
                        else
                            this.sAccount = "0.00";

                        if (this.IsDeposit)
                        {
                            // For a deposit, the net tender is written as the invoice's deposit
                            // paid and kept in RequiredDepositPaid.
                            TransactionsDLLinq.UpdateInvoiceDepositPaid(this.InvoiceNumber, this.dAmountDue);
                            this.RequiredDepositPaid = this.dAmountDue;
                        }

                        if (this.InvoicePaymentType == clsPaymentProcessing.InvoiceTypePayment.Terms)
                            this.sAccount = "0.00";

                        if (this.PType == clsPaymentProcessing.PaymentTypePayment.AccPayment)
                        {
                            // Account payments are not tied to one invoice. The invoice number
                            // becomes the literal "Acc", which is then stored on the payment row.
                            this.sAccount = "0.00";
                            this.txtInvoiceNumber.Text = "Acc";
                            this.InvoiceNumber = "Acc";

                            // Every invoice in SelectedInvoices is marked paid only when the
                            // pay-invoice box is ticked.
                            if (this.chkPayInvoice.Checked)
                                foreach (string InvoiceNumber in SelectedInvoices)
                                    TransactionsDLLinq.UpdateInvoicePaid(InvoiceNumber.ToString());
                        }

                        if (this.PType == clsPaymentProcessing.PaymentTypePayment.LegalPayment)
                        {
                            // Legal payments likewise use the literal "Legal" as their invoice
                            // number and record no account amount.
                            this.sAccount = "0.00";
                            this.txtInvoiceNumber.Text = "Legal";
                            this.InvoiceNumber = "Legal";
                        }

                        if (this.InvoicePaymentType == clsPaymentProcessing.InvoiceTypePayment.Cash)
                        {
                            // Uses the text box rather than the field, so for an account payment
                            // this marks "Acc", the value just written to the box.
                            TransactionsDLLinq.UpdateInvoicePaid(this.txtInvoiceNumber.Text);
                            TransactionsDLLinq.UpdateCashInvoicePaid(this.txtInvoiceNumber.Text, this.dAmountDue);
                        }

                        // International payments insert the row with the typed payment type and an
                        // empty authorisation code in place of RedemptionAuthCode.
                        if (this.IsInternational)
                        {
                            // Voucher and bank transfer are parsed as double, like the other boxes.
                            FinancialDLLinq.InsertCustPayment(this.InvoiceNumber, datePayment, this.CustomerNumber, this.txtCustomerName.Text, this.txtAccountNumber.Text, this.txtJobNumber.Text, melvinix.PubClass.PUserName, this.dAmountDue, Convert.ToDouble(this.txtCash.Text), Convert.ToDouble(this.txtCheque.Text), Convert.ToDouble(this.txtCreditCard.Text), Convert.ToDouble(this.txtVoucher.Text), Convert.ToDouble(this.txtBankTransfer.Text), Convert.ToDouble(this.lblChange.Text), rstReceiptNumber, 0, this.txtPaymentType.Text, Convert.ToDouble(this.sAccount), melvinix.PubClass.TillName, melvinix.PubClass.CashDrawer, "0", Convert.ToDouble(this.txtLoyalty.Text), "", this.BranchCode);                            
                        }
                        else
                        {
                            // The branches are tested in order. A negative label amount on a cash
                            // credit exchange is stored as "Crd Exch" first. Any other
                            // non-deposit, non-gift-card payment uses the typed payment type. A
                            // gift-card sale is stored as "GiftCard Sale" with a zero account
                            // amount. The remaining case, a deposit, is stored as "Deposit".
                            if (dAmountDue1 < new Decimal(0) && (IsCreditExchange && (this.InvoicePaymentType == clsPaymentProcessing.InvoiceTypePayment.Cash)))
                                FinancialDLLinq.InsertCustPayment(this.InvoiceNumber, datePayment, this.CustomerNumber, this.txtCustomerName.Text, this.txtAccountNumber.Text, this.txtJobNumber.Text, melvinix.PubClass.PUserName, this.dAmountDue, Convert.ToDouble(this.txtCash.Text), Convert.ToDouble(this.txtCheque.Text), Convert.ToDouble(this.txtCreditCard.Text), Convert.ToDouble(this.txtVoucher.Text), Convert.ToDouble(this.txtBankTransfer.Text), Convert.ToDouble(this.lblChange.Text), rstReceiptNumber, 0, "Crd Exch", Convert.ToDouble(this.sAccount), melvinix.PubClass.TillName, melvinix.PubClass.CashDrawer, "0", Convert.ToDouble(this.txtLoyalty.Text), RedemptionAuthCode, this.BranchCode);
                            else if (!this.IsDeposit && (this.InvoicePaymentType != clsPaymentProcessing.InvoiceTypePayment.GCSale))
                                FinancialDLLinq.InsertCustPayment(this.InvoiceNumber, datePayment, this.CustomerNumber, this.txtCustomerName.Text, this.txtAccountNumber.Text, this.txtJobNumber.Text, melvinix.PubClass.PUserName, this.dAmountDue, Convert.ToDouble(this.txtCash.Text), Convert.ToDouble(this.txtCheque.Text), Convert.ToDouble(this.txtCreditCard.Text), Convert.ToDouble(this.txtVoucher.Text), Convert.ToDouble(this.txtBankTransfer.Text), Convert.ToDouble(this.lblChange.Text), rstReceiptNumber, 0, this.txtPaymentType.Text, Convert.ToDouble(this.sAccount), melvinix.PubClass.TillName, melvinix.PubClass.CashDrawer, "0", Convert.ToDouble(this.txtLoyalty.Text), RedemptionAuthCode, this.BranchCode);
                            else if (this.InvoicePaymentType == clsPaymentProcessing.InvoiceTypePayment.GCSale)
                                FinancialDLLinq.InsertCustPayment(this.InvoiceNumber, datePayment, this.CustomerNumber, this.txtCustomerName.Text, this.txtAccountNumber.Text, this.txtJobNumber.Text, melvinix.PubClass.PUserName, this.dAmountDue, Convert.ToDouble(this.txtCash.Text), Convert.ToDouble(this.txtCheque.Text), Convert.ToDouble(this.txtCreditCard.Text), Convert.ToDouble(this.txtVoucher.Text), Convert.ToDouble(this.txtBankTransfer.Text), Convert.ToDouble( this.lblChange.Text), rstReceiptNumber, 0, "GiftCard Sale", 0.0, melvinix.PubClass.TillName, melvinix.PubClass.CashDrawer, "0", Convert.ToDouble(this.txtLoyalty.Text), RedemptionAuthCode, this.BranchCode);
                            else
                                FinancialDLLinq.InsertCustPayment(this.InvoiceNumber, datePayment, this.CustomerNumber, this.txtCustomerName.Text, this.txtAccountNumber.Text, this.txtJobNumber.Text, melvinix.PubClass.PUserName, this.dAmountDue, Convert.ToDouble(this.txtCash.Text), Convert.ToDouble(this.txtCheque.Text), Convert.ToDouble(this.txtCreditCard.Text), Convert.ToDouble(this.txtVoucher.Text), Convert.ToDouble(this.txtBankTransfer.Text), Convert.ToDouble(this.lblChange.Text), rstReceiptNumber, 0, "Deposit", Convert.ToDouble(this.sAccount), melvinix.PubClass.TillName, melvinix.PubClass.CashDrawer, "0", Convert.ToDouble(this.txtLoyalty.Text), RedemptionAuthCode, this.BranchCode);
                        }
                        // Journal and balance work depends on where the payment came from: an
                        // invoice, a gift-card sale, or anything else. The anything-else path
                        // covers legal and account payments.
                        if (PaymentFrom == clsPaymentProcessing.PaymentFrom.Invoice)
                        {
                            // Account and cash invoices both reduce the customer's balance and the
                            // "01" ageing bucket by dAmountDue after their journal rows.
                            if (InvoicePaymentType == clsPaymentProcessing.InvoiceTypePayment.Account || InvoicePaymentType == clsPaymentProcessing.InvoiceTypePayment.Cash)
                            {
                                if (dAmountDue1 < new Decimal(0) && IsCreditExchange)
                                {
                                    // A credit exchange writes a single invoice row whose
                                    // reference is "Crd Exch" followed by the invoice number.
                                    FinancialDLLinq.InsertCustJournal(CustomerNumber, datePayment, "Invoice", InvoiceNumber, dAmountDue, "Crd Exch" + InvoiceNumber, "", dAmountDue, melvinix.PubClass.PUserName);
                                }
                                else
                                {
                                    if (!IsDeposit)
                                    {
                                        // A normal invoice payment writes an invoice row for
                                        // +dAmountDue and a payment row for -dAmountDue under the
                                        // receipt number, so the two rows net to zero.
                                        FinancialDLLinq.InsertCustJournal(CustomerNumber, datePayment, "Invoice", InvoiceNumber, dAmountDue, InvoiceNumber, "", dAmountDue, melvinix.PubClass.PUserName);
                                        FinancialDLLinq.InsertCustJournal(CustomerNumber, datePayment, "Payment", rstReceiptNumber, dAmountDue * -1, InvoiceNumber, "", dAmountDue * -1, melvinix.PubClass.PUserName);
                                    }
                                    else
                                        FinancialDLLinq.InsertCustJournal(CustomerNumber, datePayment, "Payment", rstReceiptNumber, dAmountDue * -1, InvoiceNumber, "Deposit", dAmountDue * -1, melvinix.PubClass.PUserName);
                                }
                                // "-" is passed as the direction argument to both balance and
                                // ageing updates.
                                FinancialDL.UpdateCustBalance(CustomerNumber, dAmountDue, "-");
                                FinancialDL.UpdateCustAgeingPeriod(CustomerNumber, dAmountDue, "-", "01");
                            }
                            if (InvoicePaymentType == clsPaymentProcessing.InvoiceTypePayment.Terms)
                            {
                                if (Convert.ToDouble(txtCash.Text) + Convert.ToDouble(txtCheque.Text) + Convert.ToDouble(txtCreditCard.Text) + Convert.ToDouble(txtBankTransfer.Text) + Convert.ToDouble(txtVoucher.Text) + Convert.ToDouble(txtLoyalty.Text) > this.dAmountDue)
                                {
                                }
                            }
                        }
                        else if (PaymentFrom == clsPaymentProcessing.PaymentFrom.GCSale)
                        {
                            // Gift-card sales only get a "GCPayment" journal row with the negated
                            // amount. No balance or ageing figure is touched.
                            FinancialDLLinq.InsertCustJournal(CustomerNumber, datePayment, "GCPayment", rstReceiptNumber, dAmountDue * -1, txtInvoiceNumber.Text, "", dAmountDue * -1, melvinix.PubClass.PUserName);
                        }
                        else
                        {
                            if (PType == clsPaymentProcessing.PaymentTypePayment.LegalPayment)
                            {
                                // Legal payments write a legal journal row and reduce the balance,
                                // but leave the ageing buckets unchanged.
                                FinancialDLLinq.InsertCustJournalLegal(CustomerNumber, datePayment, "Legal Payment", rstReceiptNumber, dAmountDue * -1, txtInvoiceNumber.Text, "", melvinix.PubClass.PUserName);
                                FinancialDL.UpdateCustBalance(CustomerNumber, dAmountDue, "-");
                            }
                            if (PType == clsPaymentProcessing.PaymentTypePayment.AccPayment)
                            {
                                // InvoiceNumber was set to "Acc" above on this path, so the box
                                // shows that unless the pay-invoice box swaps in the combo's
                                // selected invoice.
                                if (InvoiceNumber != "")
                                    txtInvoiceNumber.Text = InvoiceNumber;
                                if (chkPayInvoice.Checked)
                                    txtInvoiceNumber.Text = cmbInvoiceNumber.Text;
                                if (IsInternational)
                                {
                                    // This line still throws when the text does not parse as a number,
                                    // which lands in the catch below.
                                    double internationalAmount = Convert.ToDouble(string.Format("{0:N2}", txtInternationalPayment.Text.Trim()));
                                    if (InvoicePaymentType == clsPaymentProcessing.InvoiceTypePayment.Cash)
                                        FinancialDLLinq.InsertCustJournal(CustomerNumber, datePayment, "Payment", rstReceiptNumber, dAmountDue * -1, txtRefence.Text, txtRefence.Text, internationalAmount * -1, melvinix.PubClass.PUserName);
                                    else
                                        FinancialDLLinq.InsertCustJournal(CustomerNumber, datePayment, "Payment", rstReceiptNumber, dAmountDue * -1, txtRefence.Text, txtRefence.Text, internationalAmount * -1, melvinix.PubClass.PUserName);
                                }
                                else
                                {
                                    if (InvoicePaymentType == clsPaymentProcessing.InvoiceTypePayment.Cash)
                                    {
                                        if (dAmountDue1 < new Decimal(0) && IsCreditExchange)
                                        {
                                        }
                                        else
                                        {
                                            // Cash-type account payments use the invoice number
                                            // box as the journal reference. The other types below
                                            // use the reference box for both reference fields.
                                            FinancialDLLinq.InsertCustJournal(CustomerNumber, datePayment, "Payment", rstReceiptNumber, dAmountDue * -1, txtInvoiceNumber.Text, "", dAmountDue * -1, melvinix.PubClass.PUserName);
                                        }
                                    }
                                    else
                                    {
                                        if (dAmountDue1 < new Decimal(0) && IsCreditExchange)
                                        {
                                        }
                                        else
                                        {
                                            if (IsAccPaymentAccounting)
                                                FinancialDLLinq.InsertCustJournal(CustomerNumber, datePayment, "Payment", rstReceiptNumber, dAmountDue * -1, txtRefence.Text, txtRefence.Text, dAmountDue * -1, melvinix.PubClass.PUserName);
                                            else
                                                FinancialDLLinq.InsertCustJournal(CustomerNumber, datePayment, "Payment", rstReceiptNumber, dAmountDue * -1, txtRefence.Text, txtRefence.Text, dAmountDue * -1, melvinix.PubClass.PUserName);
                                        }
                                    }
                                }
                                // When paying a chosen invoice, or in accounting mode, the balance
                                // and ageing buckets are picked from a date. That date is the
                                // invoice's own date, or the payment date in accounting mode.
                                if (chkPayInvoice.Checked || IsAccPaymentAccounting)
                                {
                                    // The Now default is always replaced by one of the two
                                    // branches that follow.
                                    DateTime dtInvoiceDate = System.DateTime.Now;
                                    if (IsAccPaymentAccounting)
                                        dtInvoiceDate = Convert.ToDateTime(this.dtPaymentDate.EditValue.ToString());
                                    else
                                        dtInvoiceDate = InvoiceDL.GetInvoiceDate(cmbInvoiceNumber.Text.Trim());
                                    string fromDate = dtInvoiceDate.ToShortDateString();
                                    string toDate = melvinix.PubClass.PFirstPeriod;
                                    // DateDiff with "m" counts calendar-month boundaries from the
                                    // first-period date to the invoice date, so diff + 1 is the
                                    // invoice's period number. Example: first period starts in
                                    // March and the invoice is dated in June, so diff is 3 and the
                                    // period is 4. Both dates pass through short-date strings, so
                                    // they are parsed back under the current culture.
                                    long diff = Microsoft.VisualBasic.DateAndTime.DateDiff("m", toDate, fromDate, Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);
                                    string period = "1";
                                    string ageingperiod = "1";

                                    // An invoice dated before the first period would give a period
                                    // of zero or less, so it is clamped to period 1.
                                    if ((diff + 1) < 1)
                                    {
                                        period = "1";
                                        ageingperiod = "1";
                                    }
                                    else
                                    {
                                        period = Convert.ToString(diff + 1); ageingperiod = Convert.ToString(diff + 1);
                                    }

                                    // The ageing bucket is set by how many periods have passed before
                                    // the current period. The current period goes to bucket 1, a gap
                                    // of n goes to bucket n+1, and gaps of 5 or more, or invoices in the
                                    // first period or earlier, go to bucket 5. Example: this period 7
                                    // and invoice period 4 gives gap 3 and bucket "04".
                                    if ((diff + 1).ToString() == melvinix.PubClass.PThisPeriod)
                                        ageingperiod = "1";
                                    else
                                    {
                                        if (diff < 1)
                                            ageingperiod = "5";
                                        else
                                        {
                                            // A second example: this period 9 and invoice period 3
                                            // give calcperiod 6, which is capped to bucket "5".
                                            // Convert.ToInt32 throws here if PThisPeriod is not
                                            // numeric.
                                            int calcperiod = Convert.ToInt32(melvinix.PubClass.PThisPeriod) - Convert.ToInt32(diff + 1);
                                            if (calcperiod >= 5)
                                                ageingperiod = "5";
                                            else if (calcperiod == 0)
                                                ageingperiod = ageingperiod = "1";
                                            else
                                                ageingperiod = (calcperiod + 1).ToString();
                                        }
                                    }

                                    // Pads to two digits to match the period codes passed to the
                                    // balance updates, such as "04". Periods of 10 or more are
                                    // left as they are.
                                    if (period.Length < 2)
                                        period = "0" + period;

                                    if (ageingperiod.Length < 2)
                                        ageingperiod = "0" + ageingperiod;

                                    // The balance period and the ageing bucket can differ. The
                                    // balance uses the invoice's own period, while ageing uses its
                                    // distance from the current period.
                                    FinancialDL.UpdateCustBalancePeriod(CustomerNumber, dAmountDue, "-", period);
                                    FinancialDL.UpdateCustAgeingPeriod(CustomerNumber, dAmountDue, "-", ageingperiod);
                                }
                                else
                                {
                                    // Without a chosen invoice, the payment comes off the oldest
                                    // balance. The ageing side below follows the same rule.
                                    FinancialDL.UpdateCustBalanceOldest(CustomerNumber, dAmountDue, "-");

                                    bool invoicefound = false;

                                    // Buckets are read from "Ageing05" down to "Ageing00". The
                                    // full dAmountDue is taken from the first, and so oldest,
                                    // bucket holding a positive amount. invoicefound stops any
                                    // later bucket from being reduced. If no bucket is positive,
                                    // no ageing bucket changes.
                                    for (int i = 5; i >= 0; i--)
                                    {
                                        double calc = FinancialDL.GetAgeingPeriodAmount(CustomerNumber, "Ageing0" + i.ToString());
                                        if ((calc > 0) && (!invoicefound))
                                        {
                                            FinancialDL.UpdateCustAgeingPeriod(CustomerNumber, dAmountDue, "-", "0" + i.ToString());
                                            invoicefound = true;
                                        }
                                    }
                                }
                            }
                        }
                        // Runs after all balance and ageing changes so the current balance
                        // reflects them. fPaid is set here on every path through this branch that
                        // did not throw.
                        FinancialDL.UpdateCustCurrentBalance(CustomerNumber);
                        fPaid = true;
                    }
                    else
                    {
                        // Settlement and lay-by amounts come only from the tender boxes less
                        // change. The amount-due label is not read.
                        this.dAmountDue = Convert.ToDouble(this.txtCash.Text) + Convert.ToDouble(this.txtCreditCard.Text) + Convert.ToDouble(this.txtCheque.Text) + Convert.ToDouble(this.txtBankTransfer.Text) + Convert.ToDouble(this.txtVoucher.Text) + Convert.ToDouble(this.txtLoyalty.Text) - Convert.ToDouble(this.lblChange.Text);

                        if (FinSettlementPayment)
                        {
                            // The loan application ID stands in for the invoice number. fPaid
                            // takes the insert's return value, so a false return leaves the
                            // payment unlogged.
                            this.fPaid = FinancialDLLinq.InsertCustPayment(this.LoanApplicationID.ToString(), datePayment, this.CustomerNumber, this.txtCustomerName.Text, this.txtAccountNumber.Text, this.txtJobNumber.Text, melvinix.PubClass.PUserName, this.dAmountDue, Convert.ToDouble(this.txtCash.Text), Convert.ToDouble(this.txtCheque.Text), Convert.ToDouble(this.txtCreditCard.Text), Convert.ToDouble(this.txtVoucher.Text), Convert.ToDouble(this.txtBankTransfer.Text), Convert.ToDouble(this.lblChange.Text), rstReceiptNumber, 0, this.txtPaymentType.Text, Convert.ToDouble(this.sAccount), melvinix.PubClass.TillName, melvinix.PubClass.CashDrawer, "0", Convert.ToDouble(this.txtLoyalty.Text), RedemptionAuthCode, this.BranchCode);
                        }

                        if (this.LayByPayment)
                        {
                            // When the settlement and lay-by flags are both set, two rows are
                            // inserted and fPaid keeps the lay-by result.
                            this.fPaid = FinancialDLLinq.InsertCustPayment(this.LayByID.ToString(), datePayment, this.CustomerNumber, this.txtCustomerName.Text, this.txtAccountNumber.Text, this.txtJobNumber.Text, melvinix.PubClass.PUserName, this.dAmountDue, Convert.ToDouble(this.txtCash.Text), Convert.ToDouble(this.txtCheque.Text), Convert.ToDouble(this.txtCreditCard.Text), Convert.ToDouble(this.txtVoucher.Text), Convert.ToDouble(this.txtBankTransfer.Text), Convert.ToDouble(this.lblChange.Text), rstReceiptNumber, 0, this.txtPaymentType.Text, Convert.ToDouble(this.sAccount), melvinix.PubClass.TillName, melvinix.PubClass.CashDrawer, "0", Convert.ToDouble(this.txtLoyalty.Text), RedemptionAuthCode, this.BranchCode);
                        }
                    }
                    // The shared flag mirrors this form's result so other forms can read whether
                    // the payment went through.
                    melvinix.PubClass.fPaid = this.fPaid;
                    // Locks the keypad and every tender button so the shown amounts cannot change
                    // after saving. ClearNumbers resets the box values, but nothing here unlocks
                    // these controls.
                    this.panKeyPad.Enabled = false;
                    this.btnCash.Enabled = false;
                    this.btnCreditCard.Enabled = false;
                    this.btnCheque.Enabled = false;
                    this.btnBankTransfer.Enabled = false;
                    this.btnVoucher.Enabled = false;
                    this.btnLoyalty.Enabled = false;

                    // The payment reference is marked used whether or not fPaid ended up true.
                    NumberPool.SetAsUsedPoolNumber(PoolField, NumberPool.NumberType.PaymentRef);

                    if (this.fPaid)
                        LogPayment();
                });
                // True only means no exception was thrown. Whether a row was actually recorded is
                // reported through fPaid.
                return true;
            }
            catch (Exception ex)
            {
                // Nothing was recorded: the cashier is told, and Accept is open again to retry.
                this.fPaid = false;
                // The shared flag is cleared too, so other forms see a failed payment.
                melvinix.PubClass.fPaid = false;
                // Points the loyalty tender already redeemed for this payment stay redeemed, so the
                // next accept does not redeem them a second time.
                if (LoyaltyPayment && RedemptionAmount > 1)
                    LoyaltyPayment = false;
                // The exception text is shown, then Accept and Accept-and-print are re-enabled,
                // the only place in this file that turns them back on.
                XtraMessageBox.Show("The payment was not saved:\r\n\r\n" + ex.Message, "Payment", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.btnAccept.Enabled = true;
                this.btnAccPrint.Enabled = true;
                return false;
            }
        }
        /// <summary>
        /// Writes audit rows after a successful save: one row for dAmountDue against the invoice
        /// number in the box, then one row per tender box above zero, and one for change. Each
        /// tender row records the box's text as typed. The time is the current clock, not the
        /// payment date.
        /// </summary>
        private void LogPayment()
        {
            Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Payment, AuditTrail.ActionType.AddPayment, txtInvoiceNumber.Text, AuditTrail.ObjectType.Invoice, CustomerNumber, "", dAmountDue.ToString(), "Payment Form");
            if (Convert.ToDouble(txtCash.Text) > 0)
                Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Payment, AuditTrail.ActionType.AddPaymentCash, txtInvoiceNumber.Text, AuditTrail.ObjectType.Invoice, CustomerNumber, "", txtCash.Text, "Payment Form");
            if (Convert.ToDouble(txtCheque.Text) > 0)
                Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Payment, AuditTrail.ActionType.AddPaymentCheque, txtInvoiceNumber.Text, AuditTrail.ObjectType.Invoice, CustomerNumber, "", txtCheque.Text, "Payment Form");
            if (Convert.ToDouble(txtCreditCard.Text) > 0)
                Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Payment, AuditTrail.ActionType.AddPaymentCreditCard, txtInvoiceNumber.Text, AuditTrail.ObjectType.Invoice, CustomerNumber, "", txtCreditCard.Text, "Payment Form");
            if (Convert.ToSingle(txtVoucher.Text) > 0)
                Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Payment, AuditTrail.ActionType.AddPaymentVoucher, txtInvoiceNumber.Text, AuditTrail.ObjectType.Invoice, CustomerNumber, "" , txtVoucher.Text, "Payment Form");
            if (Convert.ToSingle(txtLoyalty.Text) > 0)
                Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Payment, AuditTrail.ActionType.AddPaymentVoucher, txtInvoiceNumber.Text, AuditTrail.ObjectType.Invoice, CustomerNumber, "" , txtLoyalty.Text, "Payment Form");
            if (Convert.ToSingle(txtBankTransfer.Text) > 0)
                Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Payment, AuditTrail.ActionType.AddPaymentBankTransfer, txtInvoiceNumber.Text, AuditTrail.ObjectType.Invoice, CustomerNumber, "", txtBankTransfer.Text, "Payment Form");
            if (Convert.ToDouble(lblChange.Text) > 0)
                Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Payment, AuditTrail.ActionType.AddPaymentChange, txtInvoiceNumber.Text, AuditTrail.ObjectType.Invoice, CustomerNumber, "", lblChange.Text, "Payment Form");
        }
        private void ClearFields()
        {
            this.txtCustomerName.Text = "";
            this.txtAccountNumber.Text = "";
            this.lblAmountDue.Text = "0.00";
            this.txtPaymentType.Text = "";
            this.txtInvoiceNumber.Text = "";
            this.txtJobNumber.Text = "";
            this.lblUserName.Text = "...";
            this.txtCash.Text = "0.00";
            this.txtCheque.Text = "0.00";
            this.txtCreditCard.Text = "0.00";
            this.txtBankTransfer.Text = "0.00";
            this.lblChange.Text = "0.00";
            this.txtVoucher.Text = "0.00";
            this.txtLoyalty.Text = "0.00";
            // sAccount is reset to "0", which still parses when it is converted on the next save.
            this.sAccount = "0";
        }
        /// <summary>
        /// Clears only the tender amounts, discount and change. The customer, invoice and amount
        /// due stay, so a new set of tenders can be entered against the same payment.
        /// </summary>
        private void ClearNumbers()
        {
            this.txtCash.Text = "0.00";
            this.txtCheque.Text = "0.00";
            this.txtCreditCard.Text = "0.00";
            this.txtBankTransfer.Text = "0.00";
            this.lblDiscount.Text = "0.00";
            this.lblChange.Text = "0.00";
            this.txtBankTransfer.Text = "0.00";
            this.txtVoucher.Text = "0.00";
            this.txtLoyalty.Text = "0.00";
        }
    }
}
