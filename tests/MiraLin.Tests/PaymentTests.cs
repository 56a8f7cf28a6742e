/*
 * Takes and refunds payments through the real payment screens, with invoices, customers, payments
 * and journals written straight into the database first. Buttons are clicked by name (Press, which
 * then pumps the message loop), and message boxes are closed and recorded by CloseDialogs. The
 * results are read back as Payment, journal, ageing and payables rows. Several tests change static
 * PubClass settings, such as user, till, periods, accounting and the refund right; each saves the
 * old values and restores them in finally so later tests see the originals. Amounts are checked to
 * two decimals: frmPaymentN and frmPaymentC tender, refunds negate the tenders, a supplier part
 * payment books only cash, and an account payment clears the oldest ageing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MelvinixDataLib;
using Xunit;
using static MiraLin.Tests.TestKit;

namespace MiraLin.Tests
{
    /// <summary>
    /// Taking payment at the till, through the payment screens as the invoice opens them:
    /// a cash sale paid with change and a card payment on frmPaymentN (its own save path), and a
    /// cash sale with change on the older tender screen frmPaymentC. Each first tries to accept
    /// before enough is tendered, which the screens refuse.
    /// </summary>
    public class PaymentTests
    {
        /// <summary>A closed cash sale of 46.88 that still has to be paid.</summary>
        static string CashSale()
        {
            // A new invoice number per call, so PaymentOf's Single() finds only this test's
            // payment.
            string inv = NewCode("IV");
            // The totals match: 40.77 exclusive plus 6.11 VAT is 46.88, with no discount. Paid
            // starts at 0 so the payment screens treat the invoice as unpaid.
            Exec("INSERT INTO InvoiceHeader (InvoiceNumber, CustomerNumber, CustomerName, AccountNumber, PaymentType, Salesman, InvoiceDate, SubTotal, Exclusive, VAT, Inclusive, DiscountPerc, Paid) " +
                 "VALUES ({0}, 'CASH', 'Cash Sale', 'CASH', 'Cash', 'SALES1', {1}, 46.88, 40.77, 6.11, 46.88, 0, 0)", inv, DateTime.Now);
            return inv;
        }

        /// <summary>Clicks a button of the screen by its name, as the cashier would.</summary>
        static void Press(Form frm, string name)
        {
            ((Button)frm.Controls.Find(name, true).Single()).PerformClick();
            // DoEvents lets the messages queued by the click run before the test reads the
            // screen's state.
            Application.DoEvents();
        }

        /// <summary>
        /// ExecuteQuery fills this by matching the selected column names to these property names,
        /// so the names must match the columns in PaymentOf's query.
        /// </summary>
        class PaymentRow { public double Amount { get; set; } public double Cash { get; set; } public double CreditCard { get; set; } public double Change { get; set; } public string Receipt_Number { get; set; } }

        static PaymentRow PaymentOf(string inv)
        {
            // Single() also asserts that exactly one payment was written for the invoice.
            using (MelvinixDataContext db = new MelvinixDataContext())
                return db.ExecuteQuery<PaymentRow>("SELECT Amount, Cash, CreditCard, Change, Receipt_Number FROM Payment WHERE InvoiceNumber = {0}", inv).Single();
        }

        static bool Paid(string inv)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
                return db.InvoiceHeaders.Where(x => x.InvoiceNumber == inv).Select(x => x.Paid).Single();
        }

        /// <summary>The till settings sign-in reads (frmLogin): the user, till and cash drawer.</summary>
        static void SignIn()
        {
            melvinix.PubClass.PUserName = "admin";
            // An appSetting that is not there becomes an empty string rather than null.
            melvinix.PubClass.TillName = System.Configuration.ConfigurationManager.AppSettings["Till"] ?? "";
            melvinix.PubClass.CashDrawer = System.Configuration.ConfigurationManager.AppSettings["CashDrawer"] ?? "";
        }

        static frmPaymentN NewPayment(string inv)
        {
            // As frmInvoiceN opens it to take payment on a cash sale.
            return new frmPaymentN
            {
                PaymentFrom = clsPaymentProcessing.PaymentFrom.Invoice,
                PType = clsPaymentProcessing.PaymentTypePayment.Invoice,
                InvoicePaymentType = clsPaymentProcessing.InvoiceTypePayment.Invoice,
                InvoiceNumber = inv,
                CustomerNumber = "CASH"
            };
        }

        [Fact]
        public void ACashSaleIsPaidWithR50AndGetsRoundedChange()
        {
            SignIn();
            string inv = CashSale();
            List<string> boxes = new List<string>();
            using (CloseDialogs(boxes))
            using (frmPaymentN pay = NewPayment(inv))
            {
                pay.Show();
                Application.DoEvents();
                // Nothing tendered yet: accepting is refused.
                Press(pay, "btnAccept");
                Assert.False(pay.fPaid);

                Press(pay, "btnCash");
                Press(pay, "btnKeyR50");
                Press(pay, "btnAccept");
                // On failure the recorded box texts are joined into the assertion message, which
                // shows why the screen refused.
                Assert.True(pay.fPaid, string.Join(" | ", boxes));
            }

            PaymentRow row = PaymentOf(inv);
            // Amount is the invoice total of 46.88, while Cash is the 50.00 handed over.
            Assert.Equal(46.88, row.Amount, 2);
            Assert.Equal(50.00, row.Cash, 2);
            // 3.12 change is paid out as 3.15 (5c steps).
            Assert.Equal(3.15, row.Change, 2);
            Assert.False(string.IsNullOrEmpty(row.Receipt_Number));
            Assert.True(Paid(inv));
        }

        [Fact]
        public void ACashSaleIsPaidExactlyByCardWithNoChange()
        {
            SignIn();
            string inv = CashSale();
            List<string> boxes = new List<string>();
            using (CloseDialogs(boxes))
            using (frmPaymentN pay = NewPayment(inv))
            {
                pay.Show();
                Application.DoEvents();
                Press(pay, "btnCreditCard");
                // The Exact key tenders the amount due, so the card covers the 46.88 with nothing
                // left for change.
                Press(pay, "btnKeyExact");
                Press(pay, "btnAccept");
                Assert.True(pay.fPaid, string.Join(" | ", boxes));
            }

            PaymentRow row = PaymentOf(inv);
            Assert.Equal(46.88, row.CreditCard, 2);
            // Cash and Change stay at zero on a card-only payment.
            Assert.Equal(0.00, row.Cash, 2);
            Assert.Equal(0.00, row.Change, 2);
        }

        [Fact]
        public void TheOlderTenderScreenTakesCashOnASaleAndShowsTheChange()
        {
            SignIn();
            string inv = CashSale();
            List<string> boxes = new List<string>();
            using (CloseDialogs(boxes))
            using (frmPaymentC pay = new frmPaymentC
            {
                PaymentFrom = clsPaymentProcessing.PaymentFrom.Invoice,
                PType = clsPaymentProcessing.PaymentTypePayment.Invoice,
                InvoicePaymentType = clsPaymentProcessing.InvoiceTypePayment.Cash,
                InvoiceNumber = inv,
                CustomerNumber = "CASH"
            })
            {
                pay.Show();
                Application.DoEvents();
                // The amount due comes from the invoice; with nothing tendered Accept stays off.
                Assert.Equal("46.88", pay.Controls.Find("lblAmountDue", true).Single().Text);
                Assert.False(pay.Controls.Find("btnAccept", true).Single().Enabled);

                Press(pay, "btnCash");
                // Four keypad presses, 5 0 0 0, give "50.00", so the keypad fills the amount from
                // the cents up: 5000 cents is 50.00.
                foreach (string key in new[] { "btn5", "btn0", "btn0", "btn0" })
                    Press(pay, key);
                Assert.Equal("50.00", pay.Controls.Find("txtCash", true).Single().Text);
                // 50.00 less 46.88 is 3.12, and the screen shows it as 3.15.
                Assert.Equal("3.15", pay.Controls.Find("lblChange", true).Single().Text);

                Press(pay, "btnAccept");
                Assert.True(pay.fPaid, string.Join(" | ", boxes));
            }

            PaymentRow row = PaymentOf(inv);
            Assert.Equal(50.00, row.Cash, 2);
            Assert.Equal(3.15, row.Change, 2);
            Assert.True(Paid(inv));
        }

        [Fact]
        public void AnAccountPaymentOnTheOlderTenderScreenThatFailsPartwayRecordsNothing()
        {
            SignIn();
            string cust = NewCode("AC");
            // Account 1 makes this an account customer. The journal gives it a posted invoice of
            // 100 to pay against.
            Exec("INSERT INTO Customer (CustomerNumber, CustomerName, Account) VALUES ({0}, 'One', 1)", cust);
            Exec("INSERT INTO Journal (Client, Amount, IntAmount, JournalDate, JournalDesc, Posted, Reference) VALUES ({0}, 100, 0, {1}, 'Invoice', 1, 'IV1')", cust, DateTime.Now);
            // The year began thirteen months ago and is not closed yet: today is its fourteenth
            // period, which the period balance refuses after the payment and journal are written.
            string first = melvinix.PubClass.PFirstPeriod, current = melvinix.PubClass.PThisPeriod;
            // These static settings are saved here and restored in finally, so the period change
            // cannot leak into other tests.
            bool accounting = melvinix.PubClass.Accounting;
            melvinix.PubClass.PFirstPeriod = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-13).ToShortDateString();
            melvinix.PubClass.PThisPeriod = "12";
            melvinix.PubClass.Accounting = true;
            List<string> boxes = new List<string>();
            try
            {
                using (CloseDialogs(boxes))
                using (frmPaymentC pay = new frmPaymentC
                {
                    PaymentFrom = clsPaymentProcessing.PaymentFrom.CustomerProfle,
                    PType = clsPaymentProcessing.PaymentTypePayment.AccPayment,
                    CustomerNumber = cust
                })
                {
                    pay.Show();
                    Application.DoEvents();
                    Press(pay, "btnCash");
                    foreach (string key in new[] { "btn1", "btn0", "btn0" })
                        Press(pay, key);
                    Press(pay, "btnAccept");
                    // The failed save leaves the payment unaccepted: a box containing "Payment"
                    // was shown, and Accept is enabled again so the cashier can retry.
                    Assert.False(pay.fPaid);
                    Assert.Contains("Payment", boxes);
                    Assert.True(pay.Controls.Find("btnAccept", true).Single().Enabled);
                }
            }
            finally
            {
                melvinix.PubClass.PFirstPeriod = first;
                melvinix.PubClass.PThisPeriod = current;
                melvinix.PubClass.Accounting = accounting;
            }

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // No payment row and only the original invoice journal remain, so the writes made
                // before the period check were all undone.
                Assert.Equal(0, db.Payments.Count(x => x.CustomerNumber == cust));
                Assert.Equal(1, db.Journals.Count(x => x.Client == cust));
            }
        }

        [Fact]
        public void ASupplierPaymentWithADiscountCoveringPartOfTheInvoiceBooksTheCashPaid()
        {
            string supp = NewCode("S"), grv = NewCode("G");
            Exec("INSERT INTO Supplier (SupplierNumber, SupplierName, Vatable, NonStockSupplier, PaymentTerms, SettlementTerms, Ageing01, Ageing02, Ageing03, Ageing04, Ageing05) VALUES ({0}, {1}, 1, 0, 30, 7, 0, 0, 0, 0, 0)",
                 supp, "Supplier " + supp);
            // An open payable of 400 plus 60 VAT, 460 in total, against a new supplier and GRV
            // number; nothing has been paid on it yet.
            FinancialDLLinq.InsertAccPayable(supp, "PO" + grv, DateTime.Today, grv, DateTime.Today, "INV" + grv, DateTime.Today, 400, 60, 460, DateTime.Today, DateTime.Today, DateTime.Today,
                                             "", false, false, false, 0, 460, false, 0, 0, false, 0, 1, 0, 0, false);
            using (var host = new Form())
            {
                var payments = new ctrlSupplierPayments { Dock = DockStyle.Fill };
                host.Controls.Add(payments);
                host.Show();
                payments.LoadSupplierInvoices(supp);
                var invoices = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(payments, "gcUPInvoices").MainView;
                // The invoice grid fills after LoadSupplierInvoices returns, so this waits for the
                // one row before selecting it.
                WaitFor(() => invoices.RowCount == 1);
                invoices.SelectRow(0);
                // 5% of 460 is 23.00 discount; 100.00 is paid, so 123.00 of the 460 is settled now.
                Find<Control>(payments, "txtDiscount").Text = "5";
                Find<Control>(payments, "txtTotalDiscount").Text = "23.00";
                Find<Control>(payments, "txtAmountPaid").Text = "100.00";
                Find<Control>(payments, "txtRef").Text = "Part";
                Find<Control>(payments, "leBankAccount").Text = "BANK";
                // Every box during processing is closed, with true passed as the second argument.
                using (CloseDialogs(new List<string>(), true))
                    ((Button)Find<Control>(payments, "btnProcessPayment")).PerformClick();
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Both the remittance and the payable's AmountPaid hold only the 100.00 cash, not
                // the 123.00 settled including the discount.
                Assert.Equal(100.0, db.CashDisbPays.Single(x => x.SupInvNo == "INV" + grv).RemitAmount);
                Assert.Equal(100.0, db.AccountsPayables.Single(x => x.GRVNumber == grv).AmountPaid);
            }
        }

        [Fact]
        public void APaymentRefundReadsTheReceiptWithItsPaymentTypeAndTenders()
        {
            SignIn();
            string receipt = NewCode("RC");
            // The receipt is typed 'Cash' but paid wholly by credit card, 115, so the form must
            // take the payment type and the tenders from different columns.
            Exec("INSERT INTO Payment (InvoiceNumber, Receipt_Number, PaymentDate, CustomerNumber, CustomerName, Amount, Cash, Change, CreditCard, PaymentType, TillName, CashDrawer, [User], CashedUp) " +
                 "VALUES ('IV1', {0}, {1}, 'CASH', 'Cash Sale', 115, 0, 0, 115, 'Cash', 'TILL1', '1', 'admin', 0)", receipt, DateTime.Now);
            using (frmPaymentRefund frm = new frmPaymentRefund { Receiptnumber = receipt })
            {
                frm.Show();
                Application.DoEvents();
                // textEdit5 shows the stored PaymentType; the column is fixed-width, so the text
                // is trimmed.
                Assert.Equal("Cash", frm.Controls.Find("textEdit5", true).Single().Text.Trim());
                // The tender boxes follow the non-zero columns: CreditCard 115 is ticked, and Cash
                // 0 is not.
                Assert.True(((DevExpress.XtraEditors.CheckEdit)frm.Controls.Find("chkCreditCard", true).Single()).Checked);
                Assert.False(((DevExpress.XtraEditors.CheckEdit)frm.Controls.Find("chkCash", true).Single()).Checked);
            }
        }

        [Fact]
        public void ARefundOfAReceiptThatIsNotThereSaysSoAndOpensNothing()
        {
            var boxes = new List<string>();
            using (CloseDialogs(boxes))
            using (frmPaymentRefund frm = new frmPaymentRefund { Receiptnumber = NewCode("RC") })
            {
                frm.Show();
                Application.DoEvents();
                // The form shows exactly one box and closes itself when the receipt number does
                // not exist.
                Assert.Equal(new[] { "Payment Refund" }, boxes);
                Assert.False(frm.Visible);
            }
        }

        [Fact]
        public void ALayByRefundTheServiceRefusesBooksNothingAndKeepsThePayment()
        {
            SignIn();
            string receipt = NewCode("RC");
            // Random.Next excludes its upper bound, so the ID is a six-digit number from 100000 to
            // 999998.
            int layBy = new Random().Next(100000, 999999);
            Exec("INSERT INTO Payment (InvoiceNumber, Receipt_Number, PaymentDate, CustomerNumber, CustomerName, Amount, Cash, Change, CreditCard, PaymentType, TillName, CashDrawer, [User], CashedUp) " +
                 "VALUES ('', {0}, {1}, 'CASH', 'Cash Sale', 100, 100, 0, 0, 'Lay-by Payment', 'TILL1', '1', 'admin', 0)", receipt, DateTime.Now);
            Exec("INSERT INTO LBPayments (JournalType, LayByID, ReceiptNumber, Client, PaymentDate, Amount, UserName) VALUES ('Payment', {0}, {1}, 'CASH', {2}, 100, 'admin')", layBy, receipt, DateTime.Now);
            // The lay-by refund needs a configuration row; one is added only when none exists, so
            // an existing configuration is left as it is.
            using (MelvinixDataContext db = new MelvinixDataContext())
                if (!db.LBConfigs.Any())
                    Exec("INSERT INTO LBConfig (APIKey, LBSupplierAccount) VALUES ('KEY', {0})", NewCode("S"));
            bool right = melvinix.PubClass.RefundPayment;
            // The refund right is granted for this test only and restored in finally.
            melvinix.PubClass.RefundPayment = true;
            List<string> boxes = new List<string>();
            try
            {
                using (CloseDialogs(boxes, true))
                using (frmPaymentRefund frm = new frmPaymentRefund { Receiptnumber = receipt, IsLBPayment = true, LayByID = layBy })
                {
                    frm.Show();
                    Application.DoEvents();
                    // The lay-by service is not licensed here, so it answers with a failure.
                    Press(frm, "btnRefund");
                    // The confirmation box comes first and then the failure box from the lay-by
                    // service, in that order.
                    Assert.Equal(new[] { "Refund", "Failure" }, boxes);
                    Assert.False(frm.RefundDone);
                    // Refund stays enabled and RefundDone stays false, so the refund can be tried
                    // again.
                    Assert.True(frm.Controls.Find("btnRefund", true).Single().Enabled);
                }
            }
            finally
            {
                melvinix.PubClass.RefundPayment = right;
            }

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Only the original lay-by payment journal exists; no refund journal was added.
                Assert.Equal(new[] { "Payment" }, db.LBPayments.Where(x => x.LayByID == layBy).Select(x => x.JournalType).ToArray());
                Assert.Equal(1, db.Payments.Count(x => x.Receipt_Number == receipt));
                // The supplier journal has nothing under the lay-by ID.
                Assert.Equal(0, db.ExecuteQuery<int>("SELECT COUNT(*) FROM SupplierJournal WHERE Reference = {0}", layBy.ToString()).Single());
            }
        }

        /// <summary>
        /// Refunds a customer's payment of cheque 60 and bank transfer 40 with both tenders ticked as
        /// loaded, all to bank transfer or not; gives the REFUND row and what the slip prints.
        /// </summary>
        static FinancialDLLinq.RefundReportInfo RefundChequeAndBankTransfer(bool AllToBankTransfer, out Payment Refund)
        {
            SignIn();
            string cust = NewCode("AC"), receipt = NewCode("RC");
            Exec("INSERT INTO Customer (CustomerNumber, CustomerName, Account) VALUES ({0}, 'One', 1)", cust);
            // A customer payment of 100 made up of cheque 60 and bank transfer 40; every other
            // tender is 0.
            Exec("INSERT INTO Payment (InvoiceNumber, Receipt_Number, PaymentDate, CustomerNumber, CustomerName, Amount, Cash, Cheque, CreditCard, Voucher, BankTransfer, Loyalty, Change, PaymentType, TillName, CashDrawer, [User], CashedUp) " +
                 "VALUES ('', {0}, {1}, {2}, 'One', 100, 0, 60, 0, 0, 40, 0, 0, 'Payment', 'TILL1', '1', 'admin', 0)", receipt, DateTime.Now, cust);
            bool right = melvinix.PubClass.RefundPayment;
            melvinix.PubClass.RefundPayment = true;
            try
            {
                using (CloseDialogs(new List<string>(), true))
                using (frmPaymentRefund frm = new frmPaymentRefund { Receiptnumber = receipt })
                {
                    frm.Show();
                    Application.DoEvents();
                    // When this box is ticked, the whole refund is booked as bank transfer; when
                    // it is not, each tender is refunded as paid.
                    Find<DevExpress.XtraEditors.CheckEdit>(frm, "chkRefundToBT").Checked = AllToBankTransfer;
                    Press(frm, "btnRefund");
                    using (MelvinixDataContext db = new MelvinixDataContext())
                        Refund = db.Payments.Single(x => x.Receipt_Number == receipt && x.Payment_Type == "REFUND");
                    // The slip's data comes from the form's private bsReport binding source. The
                    // return sits inside the try, so RefundPayment is restored even on this path.
                    return (FinancialDLLinq.RefundReportInfo)Field<BindingSource>(frm, "bsReport").DataSource;
                }
            }
            finally
            {
                melvinix.PubClass.RefundPayment = right;
            }
        }

        [Fact]
        public void ARefundOfChequeAndBankTransferPrintsBothTendersAndTheWholeAmount()
        {
            FinancialDLLinq.RefundReportInfo slip = RefundChequeAndBankTransfer(false, out Payment refund);
            // The refund row holds each tender negated: cheque 60 becomes -60 and bank transfer 40
            // becomes -40.
            Assert.Equal(-60.0, refund.Cheque.Value, 2);
            Assert.Equal(-40.0, refund.BankTransfer.Value, 2);
            Assert.Equal(100.0, slip.RefundAmount, 2);
            // With both tenders refunded, the slip names both of them, bank transfer first.
            Assert.Equal("Bank Transfer, Cheque", slip.RefundMethod);
        }

        [Fact]
        public void ARefundAllToBankTransferWithTheBankTransferTenderTickedBooksItAllAsBankTransfer()
        {
            FinancialDLLinq.RefundReportInfo slip = RefundChequeAndBankTransfer(true, out Payment refund);
            // Refunding everything to bank transfer moves the cheque's 60 onto bank transfer: 0
            // cheque and -100 bank transfer.
            Assert.Equal(0.0, refund.Cheque.Value, 2);
            Assert.Equal(-100.0, refund.BankTransfer.Value, 2);
            Assert.Equal(100.0, slip.RefundAmount, 2);
            Assert.Equal("Bank Transfer", slip.RefundMethod);
        }

        [Fact]
        public void AnAccountPaymentDatedFivePeriodsBackComesOffTheOldestAgeing()
        {
            SignIn();
            string cust = NewCode("AC");
            // The whole balance of 200 sits in Ageing05, the oldest bucket.
            Exec("INSERT INTO Customer (CustomerNumber, CustomerName, Account, Ageing01, Ageing02, Ageing03, Ageing04, Ageing05) VALUES ({0}, 'One', 1, 0, 0, 0, 0, 200)", cust);
            Exec("INSERT INTO Journal (Client, Amount, IntAmount, JournalDate, JournalDesc, Posted, Reference) VALUES ({0}, 200, 0, {1}, 'Invoice', 1, 'IV1')", cust, DateTime.Now);
            // The year began six months ago, so this is period 7 and a payment dated in period 2
            // is five periods back.
            DateTime start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-6);
            string first = melvinix.PubClass.PFirstPeriod, current = melvinix.PubClass.PThisPeriod;
            bool accounting = melvinix.PubClass.Accounting;
            melvinix.PubClass.PFirstPeriod = start.ToShortDateString();
            // Six months after the first period gives period 7, which is why PThisPeriod is set to
            // "7" here.
            melvinix.PubClass.PThisPeriod = "7";
            melvinix.PubClass.Accounting = true;
            List<string> boxes = new List<string>();
            try
            {
                using (CloseDialogs(boxes))
                using (frmPaymentN pay = new frmPaymentN
                {
                    PaymentFrom = clsPaymentProcessing.PaymentFrom.Account,
                    PType = clsPaymentProcessing.PaymentTypePayment.Account,
                    CustomerNumber = cust
                })
                {
                    pay.Show();
                    Application.DoEvents();
                    // One month and nine days after the start falls in period 2, and 7 − 2 = 5
                    // periods back.
                    Find<DevExpress.XtraEditors.DateEdit>(pay, "dtPaymentDate").EditValue = start.AddMonths(1).AddDays(9);
                    Press(pay, "btnCash");
                    // Exact tenders the amount due, which clears the whole balance.
                    Press(pay, "btnKeyExact");
                    Press(pay, "btnAccept");
                    Assert.True(pay.fPaid, string.Join(" | ", boxes));
                }
            }
            finally
            {
                melvinix.PubClass.PFirstPeriod = first;
                melvinix.PubClass.PThisPeriod = current;
                melvinix.PubClass.Accounting = accounting;
            }

            using (MelvinixDataContext db = new MelvinixDataContext())
                Assert.Equal(0.0, db.Customers.Where(x => x.CustomerNumber == cust).Select(x => x.Ageing05).Single(), 2);
        }
    }
}
