/*
 * Checks the customer statement on journals written straight to the database: the running balance
 * ctrlCustStatement shows after LoadHist, the interest debit History.GetCustStatement reports, and
 * the lines of the printed preview. Each test adds a bare customer, inserts posted Journal rows
 * dated today or a day or two before, then reads the result. The print test hosts the control in a
 * shown form and reads the modal preview from a WinForms timer while btnPrint's click is still
 * running.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MelvinixDataLib;
using Xunit;
using static MiraLin.Tests.TestKit;

namespace MiraLin.Tests
{
    /// <summary>The customer profile's statement tab (ctrlCustStatement), on journals in the database.</summary>
    public class CustomerStatementTests
    {
        /// <summary>
        /// Inserts only the columns the statement needs; the ID and cell number are "0" because
        /// these tests never look a customer up by them.
        /// </summary>
        static void AddCustomer(string Number)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                db.ExecuteCommand("INSERT INTO Customer (CustomerNumber, CustomerName, CustomertFirstName, IdCoNo, TelCellNumber) VALUES ({0}, {1}, {2}, {3}, {4})",
                                  Number, "Tester", "Thandi", "0", "0");
            }
        }

        [Fact]
        public void TheStatementTabShowsTheRunningBalance()
        {
            string cust = NewCode("C");
            AddCustomer(cust);
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The invoice is dated two days back and the payment one day back, so the
                // statement takes them in that order: 100, then 100 - 25 = 75.
                db.ExecuteCommand("INSERT INTO Journal (Client, Amount, IntAmount, JournalDate, JournalDesc, Posted, Reference) VALUES ({0}, 100, 0, {1}, 'Invoice', 1, 'INV1')", cust, DateTime.Today.AddDays(-2));
                db.ExecuteCommand("INSERT INTO Journal (Client, Amount, IntAmount, JournalDate, JournalDesc, Posted, Reference) VALUES ({0}, -25, 0, {1}, 'Payment', 1, 'RCT1')", cust, DateTime.Today.AddDays(-1));
            }
            using (ctrlCustStatement st = new ctrlCustStatement())
            {
                st.LoadHist(cust, false);
                // Formatting 75.0 with "N2" under the current culture keeps the assert independent
                // of the machine's decimal and group separators.
                Assert.Equal(75.0.ToString("N2"), st.txtBalance.Text);
            }
        }

        [Fact]
        public void InterestChargedIsAPositiveInterestDebit()
        {
            string cust = NewCode("C");
            AddCustomer(cust);
            // Amount is 0 and IntAmount carries the charge, so the one statement line is expected
            // to show it as an interest debit and not as a plain debit.
            Exec("INSERT INTO Journal (Client, Amount, IntAmount, JournalDate, JournalDesc, Posted, Reference) VALUES ({0}, 0, 12.5, {1}, 'Interest', 1, 'INT1')", cust, DateTime.Today);

            Assert.Equal(12.5, MiraLin.Classes.History.GetCustStatement(cust, true).Single().IntDebit);
        }

        /// <summary>The tab's Print previews the lines that make the closing balance, the credit among them.</summary>
        [Fact]
        public void ThePrintedStatementListsTheCreditsItsBalanceCounts()
        {
            string cust = NewCode("C");
            AddCustomer(cust);
            // The payment comes first by date, so the running balance goes -150, then -150 + 400 =
            // 250, which the two patterns below expect on the matching lines.
            Exec("INSERT INTO Journal (Client, Amount, IntAmount, JournalDate, JournalDesc, Posted, Reference) VALUES ({0}, -150, 0, {1}, 'Payment', 1, 'RCT7')", cust, DateTime.Today.AddDays(-2));
            Exec("INSERT INTO Journal (Client, Amount, IntAmount, JournalDate, JournalDesc, Posted, Reference) VALUES ({0}, 400, 0, {1}, 'Invoice', 1, 'INV7')", cust, DateTime.Today.AddDays(-1));
            using (var host = new Form())
            {
                var st = new ctrlCustStatement { Dock = DockStyle.Fill };
                host.Controls.Add(st);
                host.Show();
                st.LoadHist(cust, false);
                // the preview is a dialog: read and closed as it comes up
                string text = "";
                // A WinForms timer ticks on the UI thread, so it still fires inside the preview's
                // modal message loop while PerformClick has not yet returned.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // Matched on being modal and on the caption prefix; until the preview is up
                    // this finds nothing and the tick simply waits for the next one.
                    Form preview = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Text.StartsWith("Print Preview"));
                    if (preview == null) return;
                    // The preview is expected to hold exactly one TextBox; Single throws if it
                    // holds none or several.
                    text = preview.Controls.OfType<TextBox>().Single().Text;
                    preview.Close();
                };
                timer.Start();
                Field<DevExpress.XtraEditors.SimpleButton>(st, "btnPrint").PerformClick();
                // Disposed only after the click returns, that is once the preview has been closed
                // and its text captured.
                timer.Dispose();
                Assert.Matches(@"RCT7 +Payment +-150\.00 +-150\.00", text);
                Assert.Matches(@"INV7 +Invoice +400\.00 +250\.00", text);
            }
        }
    }
}
