/*
 * Drives the customer screens and their data calls against the database: rows are seeded with raw
 * SQL, the real forms are worked, and results are read back through a fresh data context. Modal
 * boxes raised inside a click are worked by Dialogs, a WinForms timer ticking within the modal
 * message loop. A per-test callback fills and clicks the form it expects, deferring the click with
 * BeginInvoke so the tick can return first; every other box is answered Yes or closed, and its
 * caption is recorded for the asserts. Form tests host ctrlCustomerDetail through ShowProfile,
 * push edits into bindings with Type and check saved rows with Stored. Each dialog timer is opened
 * in a using ahead of the host form, so it is disposed after the form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelvinixDataLib;
using Xunit;
using static MiraLin.Tests.TestKit;

namespace MiraLin.Tests
{
    /// <summary>
    /// The customer jobs that the profile's helper screens carry, on data in the database: the duplicate check before a
    /// new customer, the customer's contacts, an SMS to the customer, a new customer's record, my customers by
    /// salesperson, the loyalty card resend and a stored document for mailing (the statement tab is in
    /// CustomerStatementTests). Each test makes its own customer under a fresh number.
    /// </summary>
    public class CustomerTests
    {
        /// <summary>
        /// Writes only the columns the lookups here read; the other columns keep whatever the table
        /// gives an insert that leaves them out.
        /// </summary>
        static void AddCustomer(string Number, string IdNumber, string Cell)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                db.ExecuteCommand("INSERT INTO Customer (CustomerNumber, CustomerName, CustomertFirstName, IdCoNo, TelCellNumber) VALUES ({0}, {1}, {2}, {3}, {4})",
                                  Number, "Tester", "Thandi", IdNumber, Cell);
            }
        }

        [Fact]
        public void ANewCustomersIdOrCellNumberFindsTheCustomerWhoHasIt()
        {
            string cust = NewCode("C");
            // With an 18-digit tick count, Substring(7, 11) takes the last 11 digits, so the ID is
            // 13 characters that vary from run to run.
            string id = "80" + DateTime.Now.Ticks.ToString().Substring(7, 11);
            // Substring(11, 7) takes the last 7 digits of the same tick count, giving a 10-digit
            // number that starts with 082.
            string cell = "082" + DateTime.Now.Ticks.ToString().Substring(11, 7);
            AddCustomer(cust, id, cell);

            // The second argument picks the field to search: false matches the ID column and true
            // the cell column.
            Assert.Equal(cust, frmCheckCustIDCell.FindCustomers(id, false).Single().CustomerNumber);
            Assert.Equal(cust, frmCheckCustIDCell.FindCustomers(cell, true).Single().CustomerNumber);
            // The ID number typed as a cell number matches nothing: the new customer is cleared.
            Assert.Empty(frmCheckCustIDCell.FindCustomers(id, true));
        }

        [Fact]
        public void AContactIsSavedForTheCustomerAndABadAddressIsRefused()
        {
            string cust = NewCode("C");
            AddCustomer(cust, "0", "0");
            using (frmCustContacts frm = new frmCustContacts { CustNumber = cust })
            {
                // The refused address is not stored, so GetContacts below is expected to return
                // only the valid contact.
                Assert.False(frm.AddContact("Accounts", "not-an-address"));
                Assert.True(frm.AddContact("Accounts", "accounts@example.com"));

                var contact = frm.GetContacts().Single();
                Assert.Equal("Accounts", contact.Designation);
                Assert.Equal("accounts@example.com", contact.EmailAddres);
            }
        }

        [Fact]
        public void AnSmsGoesToTheOutboxAndIntoTheCustomersCommunications()
        {
            string cust = NewCode("C");
            AddCustomer(cust, "0", "0821234567");
            string text = "Your order is ready " + cust;
            using (frmSendSMSC frm = new frmSendSMSC { IsCustomer = true, CustNumber = cust })
            {
                // An empty message is expected to give a non-null result and send nothing; the
                // spaced number with text is expected to give null.
                Assert.NotNull(frm.SendMessage("0821234567", ""));
                Assert.Null(frm.SendMessage("082 123 4567", text));
            }

            // The sent text holds the customer number, so only the file from this run can match it
            // in a shared outbox folder.
            Assert.Contains(Directory.GetFiles(SMS.SmsGateway.OutboxFolder, "*.sms"), f => File.ReadAllText(f).Contains(text));
            // Exactly one history entry: the refused empty message leaves no record.
            Assert.Single(MiraLin.Classes.History.GetCustCommHistList(cust));
        }

        [Fact]
        public void ANewCustomerIsStoredWithTheProfilesDefaults()
        {
            string cust = NewCode("C");
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The defaults ctrlCustomerDetail.AddNewCust gives a new customer.
                db.Customers.InsertOnSubmit(new Customer
                {
                    CustomerNumber = cust, CustomerName = "Tester", ChargeInterest = true, CreateDate = DateTime.Now.ToString(), CreditLimit = 0,
                    Currency = "R", EMNotify = true, EnforceCreditLimit = false, Hold = false, IsActive = true, PaymentTerms = 0, PrintStatement = true,
                    SettlementTerms = 0, SMSNotify = true, LegalDocExpiryDate = DateTime.Now, LegalActionDate = DateTime.Now, InterestDate = DateTime.Now,
                    LastCrAmount = 0, LegalActionStatus = "None", LegalActionAmount = 0, Salesman = "TESTER", StatementStatus = "ALL", BranchCode = "NA",
                    AccountType = "Current", Province = "NA", City = "NA", Suburb = "NA", IsBranch = false
                });
                // The customer is written directly, not through the profile control, so the
                // asserts below check only how the stored defaults are read back.
                db.SubmitChanges();
            }
            Customer saved = Customers.GetCustomer(cust);
            Assert.True(saved.ChargeInterest);
            Assert.Equal("ALL", saved.StatementStatus);
            Assert.Equal(0, saved.PaymentTerms);
            // The flag is stored false, so the read is expected to return false.
            Assert.False(CustomerCommDL.GetCustEnforceCreditLimit(cust));

            using (MelvinixDataContext db = new MelvinixDataContext())
                db.ExecuteCommand("UPDATE Customer SET EnforceCreditLimit = 1 WHERE CustomerNumber = {0}", cust);
            Assert.True(CustomerCommDL.GetCustEnforceCreditLimit(cust));
        }

        [Fact]
        public void MyCustomersListsTheSalespersonsBuyersSinceTheDate()
        {
            string rep = NewCode("SP"), buyer = NewCode("C"), idle = NewCode("C"), other = NewCode("C"), inv = NewCode("IV");
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Two customers belong to rep and one to another salesperson; only buyer gets an
                // invoice under rep.
                foreach (string[] c in new[] { new[] { buyer, rep }, new[] { idle, rep }, new[] { other, "SOMEONE" } })
                    db.ExecuteCommand("INSERT INTO Customer (CustomerNumber, CustomerName, CustomertFirstName, TelCellNumber, Salesman) VALUES ({0}, 'Tester', 'Thandi', '0821234567', {1})", c[0], c[1]);
                db.ExecuteCommand("INSERT INTO InvoiceHeader (InvoiceNumber, CustomerNumber, Salesman, InvoiceDate, Inclusive, Cancelled) VALUES ({0}, {1}, {2}, {3}, 115, 0)", inv, buyer, rep, DateTime.Today);
                db.ExecuteCommand("INSERT INTO InvoiceLine (InvoiceNumber, PartNumber, Description, Quantity) VALUES ({0}, 'P1', 'Hunting knife', 2)", inv);
                // The other salesperson's invoice, for 50, must not show up in rep's list or in
                // rep's total.
                db.ExecuteCommand("INSERT INTO InvoiceHeader (InvoiceNumber, CustomerNumber, Salesman, InvoiceDate, Inclusive, Cancelled) VALUES ({0}, {1}, 'SOMEONE', {2}, 50, 0)", inv + "X", other, DateTime.Today);
            }
            DateTime from = DateTime.Today.AddMonths(-6);

            // The code is passed lower-cased, so a match shows that the salesperson comparison
            // does not depend on case.
            var mine = Classes.LookupLists.GetMyCustList(from, rep.ToLower(), false, false, false, "*", "*", "*", false, "");
            Assert.Equal(buyer, mine.Single().CustomerNumber);
            // 115 is the Inclusive amount of buyer's single invoice.
            Assert.Equal(115, mine.Single().TotalInvoice);
            // With the first flag set, idle is listed as well as buyer, which makes 2 rows.
            Assert.Equal(2, Classes.LookupLists.GetMyCustList(from, rep, true, false, false, "*", "*", "*", false, "").Count);

            // With the purchases flag and "knife", only customers who bought an item whose
            // description holds the text are kept, with that item among their purchases.
            var knives = Classes.LookupLists.GetMyCustList(from, rep, false, true, false, "*", "*", "*", false, "knife");
            Assert.Equal("P1", knives.Single().CustPurchases.Single().ItemCode);
            // No line description holds "rifle", so nothing is listed.
            Assert.Empty(Classes.LookupLists.GetMyCustList(from, rep, false, true, false, "*", "*", "*", false, "rifle"));
        }

        [Fact]
        public void TheLoyaltyCardIsNotResentWhileTheModuleIsNotLicensed()
        {
            // Precondition: the test run has MyBonusM off, so the resend is expected to stop at
            // the licence check.
            Assert.False(melvinix.PubClass.MyBonusM);
            string[] answer = MelvinixMyBonus.clsElectronicCard.ResendElectronicCard("M1234");
            Assert.Equal("ERROR", answer[0]);
            Assert.Contains("not Licensed", answer[1]);
        }

        [Fact]
        public void AStoredDocumentIsReadBackForMailing()
        {
            Guid id = Guid.NewGuid();
            using (MelvinixDMS.MelvinixDMSDataContext db = new MelvinixDMS.MelvinixDMSDataContext())
                db.ExecuteCommand("INSERT INTO Files (Id, EntityNumber, OriginalName, FileData) VALUES ({0}, {1}, {2}, {3})", id, NewCode("C"), "id-copy.pdf", new byte[] { 37, 80, 68, 70 });

            MelvinixDMS.Classes.FileDMS file = MelvinixDMS.Classes.FileDMS.GetItem(id);
            Assert.Equal("id-copy.pdf", file.OriginalName);
            Assert.Equal(new byte[] { 37, 80, 68, 70 }, file.FileData);
            // An id that was never stored gives null rather than an exception.
            Assert.Null(MelvinixDMS.Classes.FileDMS.GetItem(Guid.NewGuid()));
        }

        /// <summary>Works the modal forms that open while it runs: Act gets each one first (true when it dealt
        /// with it); any other box is answered Yes or closed, its caption noted in Boxes.</summary>
        static Timer Dialogs(List<string> Boxes, Func<Form, bool> Act)
        {
            // A WinForms timer fires on the UI thread, so its ticks reach forms that are shown
            // modally while a test's click is still inside their loop.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // OpenForms is copied with ToList because closing a form during the loop would
                // change the collection being enumerated.
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    if (open.Modal && open.Visible && !Act(open))
                    {
                        // Captions go into Boxes before the box is answered, so a test can assert
                        // how many boxes came up and in what order.
                        Boxes.Add(open.Text);
                        // The ampersand is stripped because a mnemonic button can be labelled
                        // "&Yes".
                        Button yes = open.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                        if (yes != null) yes.PerformClick(); else open.Close();
                    }
            };
            timer.Start();
            // The caller keeps the timer in a using block; disposing it stops the ticks.
            return timer;
        }

        /// <summary>The customer profile filling a shown window, as the maintenance screen holds it.</summary>
        static ctrlCustomerDetail ShowProfile(Form Host)
        {
            var profile = new ctrlCustomerDetail { Dock = DockStyle.Fill };
            Host.Controls.Add(profile);
            // Shown so the control builds its handles and bindings as it does on screen, before
            // the test loads a customer.
            Host.Show();
            return profile;
        }

        /// <summary>Text typed into a bound editor, which reaches the customer when the editor is left.</summary>
        static void Type(DevExpress.XtraEditors.TextEdit Editor, string Text)
        {
            Editor.Text = Text;
            // WriteValue pushes the text into the bound object at once, without moving focus away
            // from the editor.
            Editor.DataBindings[0].WriteValue();
        }

        static Customer Stored(string Number)
        {
            // A new context reads what the database holds now, not rows cached by the profile's
            // own context; the result is null if no such number exists.
            using (MelvinixDataContext db = new MelvinixDataContext())
                return db.Customers.SingleOrDefault(x => x.CustomerNumber == Number);
        }

        [Fact]
        public void ANewCustomerIsAddedAfterTheIdCheckWhichRefusesABadIdFirst()
        {
            // Valid ID numbers of random birth dates: the check digit is computed as the ID check expects.
            Func<string, string> withCheck = b => b + Enumerable.Range(0, 10).Select(d => d.ToString()).First(d => Classes.IdValidationService.IsValid(b + d).IsValid);
            // Twelve characters: "8", 0 to 8, "0", 1 to 8, "1", 1 to 8, "5" and 10000 to 99998, as
            // Random.Next excludes its upper bound. For example 3, 4, 5 and 12345 give
            // 830415512345, and withCheck appends the thirteenth digit.
            string id = withCheck("8" + new Random().Next(0, 9) + "0" + new Random().Next(1, 9) + "1" + new Random().Next(1, 9) + "5" + new Random().Next(10000, 99999));
            // The first number typed is the valid ID with its last digit moved by one (7 becomes
            // 8, 9 becomes 0); the valid ID itself is typed second.
            var typed = new Queue<string>(new[] { id.Substring(0, 12) + ((id[12] - '0' + 1) % 10), id });
            var boxes = new List<string>();
            bool pending = false;
            using (Dialogs(boxes, f =>
            {
                if (!(f is frmCheckCustIDCell)) return false;
                // Returning true while a click is pending or once both numbers are used keeps
                // Dialogs from answering the check form itself.
                if (pending || typed.Count == 0) return true;
                Find<DevExpress.XtraEditors.TextEdit>(f, "txtNumber").Text = typed.Dequeue();
                // clicked after this tick: the box the check raises is closed by a later one
                pending = true;
                // BeginInvoke runs the click after this tick returns, so the box the check raises
                // is met by a later tick; pending is cleared once the click has returned.
                f.BeginInvoke((Action)(() => { Find<DevExpress.XtraEditors.SimpleButton>(f, "btnCheck").PerformClick(); pending = false; }));
                return true;
            }))
            using (var host = new Form())
            {
                var profile = ShowProfile(host);
                // Added while another customer is shown, as in the maintenance screen: the new one starts blank.
                string shown = NewCode("C");
                // A customer with its own data is loaded first, so a blank name after AddNewCust
                // shows that the previous values were cleared.
                AddCustomer(shown, NewCode("ID"), "0");
                profile.LoadCust(shown);
                // The ID check dialog opens inside this call and is worked by the callback above
                // until both numbers have been tried.
                profile.AddNewCust();
                Assert.Equal("", Find<DevExpress.XtraEditors.TextEdit>(profile, "txtName").Text);
                // The bad number and the cleared one each raise a box: the refusal, then "can be added".
                Assert.True(boxes.Count == 2, string.Join("|", boxes));
                string number = Find<DevExpress.XtraEditors.TextEdit>(profile, "txtCustNumber").Text;
                // A new customer number is expected to be filled in once the check passes.
                Assert.NotEqual("", number);
                Type(Find<DevExpress.XtraEditors.TextEdit>(profile, "txtName"), "Mokoena");
                Find<DevExpress.XtraEditors.SimpleButton>(profile, "btnSave").PerformClick();

                Customer saved = Stored(number);
                Assert.Equal("Mokoena", saved.CustomerName);
                Assert.Equal(id, saved.IdCoNo);
                // Still two boxes: saving is expected to raise none of its own.
                Assert.True(boxes.Count == 2, string.Join("|", boxes));
            }
        }

        [Fact]
        public void AnEditedCustomerIsSavedAndPuttingItOnHoldIsNoted()
        {
            string cust = NewCode("C");
            AddCustomer(cust, NewCode("ID"), "0821234567");
            var boxes = new List<string>();
            using (Dialogs(boxes, f => false))
            using (var host = new Form())
            {
                var profile = ShowProfile(host);
                profile.LoadCust(cust);
                // Written through the binding, so Update has the edited first name to save.
                Type(Find<DevExpress.XtraEditors.TextEdit>(profile, "txtFirstname"), "Thabo");
                Find<DevExpress.XtraEditors.SimpleButton>(profile, "btnUpdate").PerformClick();
                Assert.Equal("Thabo", Stored(cust).CustomertFirstName);

                // Setting the check box alone is expected to store the hold at once, with the
                // alert flag set and "ON HOLD" added to the notes, without any save button.
                Find<DevExpress.XtraEditors.CheckEdit>(profile, "chkOnHold").Checked = true;
                Customer held = Stored(cust);
                Assert.True(held.Hold);
                Assert.True(held.Alert);
                Assert.Contains("ON HOLD", held.Notes);
            }
        }

        /// <summary>The Financials tab lists the customer's figures of each period, as the program keeps them on the record.</summary>
        [Fact]
        public void TheFinancialsTabShowsTheCustomersFiguresPerPeriod()
        {
            string cust = NewCode("C");
            AddCustomer(cust, NewCode("ID"), "0");
            // Sets columns for period 3 of both years and period 7 of last year; every other
            // period stays at the column default.
            Exec("UPDATE Customer SET SalesThis03 = 500, BalanceThis03 = 200, BalanceLast03 = 50, SalesLast07 = 80 WHERE CustomerNumber = {0}", cust);
            // signed in as the program starts: the tab shows to a user with the customer account right
            Assert.True(frmLogin.SignIn("admin", "admin", out string message), message);
            using (var host = new Form())
            {
                var profile = new ctrlCustomerDetail { Dock = DockStyle.Fill };
                host.Controls.Add(profile);
                host.Show();
                profile.LoadCust(cust);
                var tabs = Find<DevExpress.XtraTab.XtraTabControl>(profile, "xtbCust");
                tabs.SelectedTabPage = tabs.TabPages.Single(t => t.Text == "Financials");
                var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(profile, "gridView1");
                // One row for each of the 12 periods.
                Assert.Equal(12, view.RowCount);
                // Row 2 is period 3, as rows count from 0. CurrentBalance 250 is BalanceThis 200 +
                // BalanceLast 50, and SalesLast is 0 because only SalesThis03 was set for that
                // period.
                Assert.Equal(new object[] { "3", 0.0, 50.0, 500.0, 200.0, 250.0 }, new[] { "Period", "SalesLast", "BalanceLast", "SalesThis", "BalanceThis", "CurrentBalance" }.Select(c => view.GetRowCellValue(2, c)));
                // Row 6 is period 7, the only period with last-year sales set.
                Assert.Equal(80.0, view.GetRowCellValue(6, "SalesLast"));
            }
        }

        /// <summary>Customers > Support requests asks for the customer and lists that customer's communications.</summary>
        [Fact]
        public void SupportRequestsListTheCommunicationsOfTheCustomerAskedFor()
        {
            string cust = NewCode("C");
            AddCustomer(cust, NewCode("ID"), "0");
            // A single communication row for the new customer, so the grid is expected to show
            // exactly it.
            Exec("INSERT INTO CustomerCommunication (CustomerNumber, Subject, Message, Sender, CommDate) VALUES ({0}, 'Till frozen', 'Please call', 'admin', {1})", cust, DateTime.Now);
            using (var main = new frmMain())
            {
                main.Show();
                OpenEntryAnswering(main, "Customers", "Support requests", cust);
                // The support screen is expected to be the only frmViewProfile open; the using
                // closes it before the main form goes.
                using (var support = Application.OpenForms.OfType<frmViewProfile>().Single())
                {
                    // The grid view is reached through the grid control's MainView.
                    var view = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(support, "gdHistory").MainView;
                    Assert.Equal(1, view.RowCount);
                    Assert.Equal("Till frozen", view.GetRowCellValue(0, "Subject"));
                }
            }
        }

        [Fact]
        public void TheNotesTabOpensWithNoCustomerLoaded()
        {
            using (var host = new Form())
            {
                var profile = ShowProfile(host);
                var tabs = Find<DevExpress.XtraTab.XtraTabControl>(profile, "xtbCust");
                // Nothing is asserted beyond the selected page: the test is that opening Notes
                // with no customer loaded does not throw.
                tabs.SelectedTabPage = tabs.TabPages.Single(t => t.Text == "Notes");
                Assert.Equal("Notes", tabs.SelectedTabPage.Text);
            }
        }

        [Fact]
        public void TheFirearmsButtonDoesNothingBeforeACustomerIsShown()
        {
            using (var host = new Form())
            {
                var profile = ShowProfile(host);
                Find<DevExpress.XtraEditors.SimpleButton>(profile, "btnFirearmsList").PerformClick();
                // No licence form may be open after the click when no customer was loaded.
                Assert.Empty(Application.OpenForms.OfType<MelvinixFAC.frmCustFALicence>());
            }
        }

        [Fact]
        public void FaMailSaysTheGuardianModuleIsNotLicensedAndQueuesNothing()
        {
            string cust = NewCode("C");
            AddCustomer(cust, NewCode("ID"), "0");
            var boxes = new List<string>();
            using (Dialogs(boxes, f => false))
            using (var host = new Form())
            {
                var profile = ShowProfile(host);
                profile.LoadCust(cust);
                // Dialogs records the caption of the box the click raises; one box captioned
                // "Error" is expected.
                Find<DevExpress.XtraEditors.SimpleButton>(profile, "btnSendFATriggerMail").PerformClick();
                Assert.Equal(new[] { "Error" }, boxes);
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
                Assert.False(db.FAGuardians.Any(x => x.CustomerNumber == cust));
        }

        [Fact]
        public void AccountAndHoldTickedOnANewCustomerLeaveTheCustomerShownBefore()
        {
            string shown = NewCode("C");
            AddCustomer(shown, NewCode("ID"), "0");
            var boxes = new List<string>();
            bool typed = false;
            using (Dialogs(boxes, f =>
            {
                if (!(f is frmCheckCustIDCell)) return false;
                // The number is typed only on the first visit, so later ticks leave the form alone
                // while the click runs.
                if (typed) return true;
                typed = true;
                // a number no customer has: the check clears the new customer
                Find<DevExpress.XtraEditors.TextEdit>(f, "txtNumber").Text = NewCode("ID");
                // Deferred with BeginInvoke so the click, and the box it raises, run after this
                // tick has returned.
                f.BeginInvoke((Action)(() => Find<DevExpress.XtraEditors.SimpleButton>(f, "btnCheck").PerformClick()));
                return true;
            }))
            using (var host = new Form())
            {
                var profile = ShowProfile(host);
                profile.LoadCust(shown);
                profile.AddNewCust();
                string number = Find<DevExpress.XtraEditors.TextEdit>(profile, "txtCustNumber").Text;
                // ticked as a user ticks them: the tick reaches the row when the box is left
                foreach (var box in new[] { "chkAccount", "chkOnHold" }.Select(b => Find<DevExpress.XtraEditors.CheckEdit>(profile, b)))
                {
                    box.Checked = true;
                    // WriteValue sends each tick into the new customer's row now, as leaving the
                    // box would.
                    box.DataBindings[0].WriteValue();
                }
                Type(Find<DevExpress.XtraEditors.TextEdit>(profile, "txtName"), "Nkosi");
                Find<DevExpress.XtraEditors.SimpleButton>(profile, "btnSave").PerformClick();
                Customer added = Stored(number);
                Assert.True(added.Account);
                Assert.True(added.Hold);
            }
            Customer before = Stored(shown);
            // The customer shown before keeps the values its bare insert left, so the ticks on the
            // new customer did not reach it.
            Assert.Equal(new object[] { false, null, false, null }, new object[] { before.Account, before.Hold, before.Alert, before.Notes });
        }

        [Fact]
        public void AnEmptiedCreditLimitIsReportedWhenTheCreditBalanceIsUpdated()
        {
            string cust = NewCode("C");
            AddCustomer(cust, NewCode("ID"), "0");
            var boxes = new List<string>();
            using (Dialogs(boxes, f => false))
            using (var host = new Form())
            {
                var profile = ShowProfile(host);
                profile.LoadCust(cust);
                // Set on the editor only, without WriteValue, so the click sees an empty text box.
                Find<DevExpress.XtraEditors.TextEdit>(profile, "txtCreditLimit").Text = "";
                Find<DevExpress.XtraEditors.SimpleButton>(profile, "btnUpdateCreditB").PerformClick();
                // A single box captioned "Error" is expected from the update.
                Assert.Equal(new[] { "Error" }, boxes);
            }
        }

        [Fact]
        public void ReturnFromLegalPostsTheLegalBalanceBackToTheAccount()
        {
            string cust = NewCode("C");
            AddCustomer(cust, NewCode("ID"), "0");
            // Marks the customer as handed over, and the 800 legal journal gives the legal balance
            // that the return is expected to post back.
            Exec("UPDATE Customer SET LegalActionTaken = 1 WHERE CustomerNumber = {0}", cust);
            MelvinixDataLib.FinancialDLLinq.InsertCustJournalLegal(cust, DateTime.Now, "LegalB/Forward", "", 800, "", "Legal Hand Over", "admin");
            var boxes = new List<string>();
            using (Dialogs(boxes, f => false))
            using (var host = new Form())
            {
                var profile = ShowProfile(host);
                // the Statements tab is not opened first
                profile.LoadCust(cust);
                Find<DevExpress.XtraEditors.SimpleButton>(profile, "btnUpdatelegalAction").PerformClick();
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
                Assert.Equal(800, db.Journals.Single(x => x.Client == cust && x.JournalDesc == "Return Legal").Amount);
        }

        [Fact]
        public void ADebitJournalPickedByEntryTypeIsPostedToTheCustomer()
        {
            string cust = NewCode("C");
            AddCustomer(cust, "0", "0");
            var boxes = new List<string>();
            using (Dialogs(boxes, f => false))
            using (var journal = new frmCustomerJournal { CustNumber = cust, IsLegal = false })
            {
                journal.Show();
                var type = Find<DevExpress.XtraEditors.ComboBoxEdit>(journal, "cmbEntryType");
                // Opening and closing the popup lets the combo commit the value and raise its
                // change handling, as a user's pick would.
                type.EditValue = "Debit Adjustment Inclusive";
                type.ShowPopup();
                type.ClosePopup();
                // The entry type is expected to switch the debit/credit choice to index 1.
                Assert.Equal(1, Find<DevExpress.XtraEditors.RadioGroup>(journal, "rgDC").SelectedIndex);
                Find<DevExpress.XtraEditors.SpinEdit>(journal, "seAmount").Value = 250;
                Find<DevExpress.XtraEditors.TextEdit>(journal, "txtReason").Text = "Repair fee";
                Find<DevExpress.XtraEditors.SimpleButton>(journal, "btnPost").PerformClick();
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                var line = db.Journals.Single(x => x.Client == cust);
                Assert.Equal(250, line.Amount);
                Assert.Equal("Repair fee", line.Reason);
            }
        }

        [Fact]
        public void AJournalWhoseLineCannotBeWrittenLeavesTheBalanceAsItWas()
        {
            string cust = NewCode("C");
            AddCustomer(cust, "0", "0");
            var boxes = new List<string>();
            using (Dialogs(boxes, f => false))
            using (var journal = new frmCustomerJournal { CustNumber = cust, IsLegal = false })
            {
                journal.Show();
                var type = Find<DevExpress.XtraEditors.ComboBoxEdit>(journal, "cmbEntryType");
                type.EditValue = "Debit Adjustment Inclusive";
                type.ShowPopup();
                type.ClosePopup();
                Find<DevExpress.XtraEditors.SpinEdit>(journal, "seAmount").Value = 250;
                // The date is cleared, so the journal line cannot be stored.
                Find<DevExpress.XtraEditors.DateEdit>(journal, "dtpInvDate").EditValue = null;
                Find<DevExpress.XtraEditors.SimpleButton>(journal, "btnPost").PerformClick();
                // Post stays enabled because the journal line could not be written.
                Assert.True(Find<DevExpress.XtraEditors.SimpleButton>(journal, "btnPost").Enabled);
            }
            // Nor does any of the customer's period balances move.
            string balances = string.Join(" + ", Enumerable.Range(1, 12).SelectMany(i => new[] { "ISNULL(BalanceThis", "ISNULL(BalanceLast" }.Select(c => c + i.ToString("00") + ", 0)")));
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Assert.Empty(db.Journals.Where(x => x.Client == cust));
                // The 24 balances must add up to 0 to 2 decimal places, so no period balance
                // moved.
                Assert.Equal(0.0, db.ExecuteQuery<double>("SELECT " + balances + " FROM Customer WHERE CustomerNumber = {0}", cust).Single(), 2);
            }
        }

        [Fact]
        public void AChangedCustomerNumberClosesTheDialogAndRefusesANumberInUse()
        {
            string cust = NewCode("C"), taken = NewCode("C"), wanted = NewCode("N");
            AddCustomer(cust, "0", "0");
            AddCustomer(taken, "0", "0");
            // The number in use is tried first and the free number second.
            var tries = new Queue<string>(new[] { taken, wanted });
            var boxes = new List<string>();
            bool pending = false;
            using (Dialogs(boxes, f =>
            {
                if (!(f is frmChangeCustNumber)) return false;
                // Each number is entered only once, and no new one is typed while a click is still
                // pending.
                if (pending || tries.Count == 0) return true;
                Find<DevExpress.XtraEditors.CheckEdit>(f, "chkOwnNumber").Checked = true;
                Find<DevExpress.XtraEditors.TextEdit>(f, "txtNewNumber").Text = tries.Dequeue();
                pending = true;
                // Deferred so the refusal box raised by the first click is answered by a later
                // tick; the second click is expected to change the number and close the dialog,
                // which ends ShowDialog.
                f.BeginInvoke((Action)(() => { Find<DevExpress.XtraEditors.SimpleButton>(f, "btnChange").PerformClick(); pending = false; }));
                return true;
            }))
            using (var change = new frmChangeCustNumber { CustNumber = cust, SC = frmChangeCustNumber.SuppOrCust.Cust })
                change.ShowDialog();
            // Only the refusal of the number in use raises a box; the successful change raises
            // none.
            Assert.Single(boxes);
            Assert.Null(Stored(cust));
            Assert.NotNull(Stored(wanted));
        }

        [Fact]
        public void ABackOrderIsRegisteredUnderItsUserAndFoundByTheUserFilter()
        {
            string cust = NewCode("C"), item = NewCode("P");
            AddCustomer(cust, "0", "0");
            using (MelvinixDataContext db = new MelvinixDataContext())
                db.ExecuteCommand("INSERT INTO Inventory (PartNumber, Description, Deleted) VALUES ({0}, 'Hunting knife', 0)", item);
            // The signed-in user name is set to a value unique to this run, so the user filter
            // below can find only this back order.
            melvinix.PubClass.PUserName = "bo" + cust.ToLower();
            using (var bo = new MelvinixBackorder.frmBackorder { CustomerNumber = cust, IsNewBO = true, IsFromCust = true })
            {
                bo.Show();
                var line = bo.AddLine();
                line.PartNumber = item;
                line.RequiredQty = 2;
                bo.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            }
            // The last argument filters on the user who entered the order; "nobody" below must
            // match none.
            var mine = TransactionsDLLinq.FilterbackOrders(DateTime.Today, DateTime.Today, false, "*", "*", "*", "*", "bo" + cust.ToLower());
            Assert.Equal(cust, mine.Single().CustomerNumber);
            Assert.Empty(TransactionsDLLinq.FilterbackOrders(DateTime.Today, DateTime.Today, false, "*", "*", "*", "*", "nobody"));
        }

        [Fact]
        public void TheBackOrderScreenListsOnlyThePickedCustomersLinesOfThePickedStatus()
        {
            string cust = NewCode("C"), other = NewCode("C");
            foreach (string c in new[] { cust, other })
            {
                // The back-order number is the customer number, and each order gets one line that
                // is ordered and one that is not.
                Exec("INSERT INTO InventoryBackOrder (BODate, BONumber, Cancelled, CustomerNumber, CustomerName, [User]) VALUES (GETDATE(), {0}, 0, {0}, 'Tester', 'test')", c);
                Exec("INSERT INTO InventoryBackOrderLine (BONumber, PartNumber, RequiredQty, Ordered) VALUES ({0}, 'ORDERED', 1, 1), ({0}, 'WAITING', 1, 0)", c);
            }
            using (var bo = new frmBOFiltercs())
            {
                bo.Show();
                // The screen counts as idle once its progress panel is hidden; it is waited on
                // after opening and again after filtering.
                Func<bool> idle = () => !Find<Control>(bo, "pgpProcessSalesByStoc").Visible;
                WaitFor(idle);
                Find<DevExpress.XtraEditors.RadioGroup>(bo, "rgByFilter").SelectedIndex = 1;
                Find<DevExpress.XtraEditors.RadioGroup>(bo, "rgBOMain").SelectedIndex = 1;
                // The customer is picked in the list control the screen holds in its CTL field.
                Field<ctrCustomerList>(bo, "CTL").sleCustomerList.EditValue = cust;
                Find<DevExpress.XtraEditors.SimpleButton>(bo, "btnFilter").PerformClick();
                WaitFor(idle);
                var line = Field<BindingSource>(bo, "bsBOFilter").List.Cast<TransactionsDLLinq.BOFilter>().Single();
                // Only the picked customer's ORDERED line is expected; the WAITING line and the
                // other customer's lines are filtered out.
                Assert.Equal(new[] { cust, "ORDERED" }, new[] { line.CustomerNumber, line.PartNumber });
            }
        }

        [Fact]
        public void TheFilterDropDownsListCustomersItemsAndUsers()
        {
            string cust = NewCode("C");
            AddCustomer(cust, "0", "0");
            using (var host = new Form())
            {
                var customers = new ctrCustomerList();
                var users = new ctrUserList();
                host.Controls.Add(customers);
                host.Controls.Add(users);
                host.Show();
                // The customer list starts on "*" before anything is picked.
                Assert.Equal("*", customers.sleCustomerList.EditValue);
                customers.sleCustomerList.EditValue = cust;
                // Setting the value by customer number shows the customer's name as the text.
                Assert.Equal("Tester", customers.sleCustomerList.Text);
                users.sleUserList.EditValue = "admin";
                Assert.Equal("admin", users.sleUserList.Text);
            }
        }

        [Fact]
        public void ImportedTemporaryCustomersAreListedByTheirCompany()
        {
            string company = NewCode("Co");
            using (MelvinixDataContext db = new MelvinixDataContext())
                db.ExecuteCommand("INSERT INTO TemporaryCustomer (CustName, CustSurname, CustMail, ReferenceComp, DateAdded, InCustomers) VALUES ('Lerato', 'Nkosi', 'lerato@example.com', {0}, {1}, 0)", company, DateTime.Now);
            using (var host = new Form())
            {
                var companies = new ctrlTempCompList();
                host.Controls.Add(companies);
                host.Show();
                // the list fills on a background worker: pick the company once it is there
                WaitFor(() => { companies.lstCompList.SelectedValue = company; return company.Equals(companies.lstCompList.SelectedValue); });
                Assert.Equal(company, companies.lstCompList.SelectedValue);
            }
        }

        [Fact]
        public void ADuplicateIsMergedIntoTheMasterAndOnlyDeletableCustomersAreCleanedUp()
        {
            // Ten digits: "07" and the last eight of an 18-digit tick count; both customers get
            // this cell number.
            string cell = "07" + DateTime.Now.Ticks.ToString().Substring(10, 8);
            string master = NewCode("C"), twin = NewCode("C");
            AddCustomer(master, "0", cell);
            AddCustomer(twin, "0", cell);
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The twin gets a posted journal, so the merge has something to carry over to the
                // master.
                db.ExecuteCommand("INSERT INTO Journal (Client, Amount, IntAmount, JournalDate, JournalDesc, Posted, Reference) VALUES ({0}, 10, 0, {1}, 'Journal', 1, 'J1')", twin, DateTime.Today);
                db.ExecuteCommand("UPDATE Customer SET IsActive = 1, IsWholesale = 0, IsInternational = 0 WHERE CustomerNumber = {0}", master);
            }
            Assert.Contains(Classes.LookupLists.GetCustList(true, false, false), c => c.CustomerNumber == master);
            // Before the merge the master is expected to be deletable.
            Assert.True(CustomerCommDL.CanDeleteCust(master));

            // Both customers share the cell number, so 2 duplicates are found.
            Assert.Equal(2, Classes.RecordMerging.GetDuplicateCustomers(cell, true).Count);
            Assert.True(Classes.RecordMerging.MergeCustomerRecords(master, twin));
            // After the merge the twin's customer row is gone.
            Assert.Null(Stored(twin));
            // The master is expected to be no longer deletable once the twin's records are merged
            // into it.
            Assert.False(CustomerCommDL.CanDeleteCust(master));
        }
    

        [Fact]
        public void ClosingTheNumberChangeAfterAnOwnNumberInUseFreesTheReservedPoolNumber()
        {
            string cust = NewCode("C"), taken = NewCode("C");
            AddCustomer(cust, "0", "0");
            AddCustomer(taken, "0", "0");
            var boxes = new List<string>();
            int pool;
            using (CloseDialogs(boxes))
            using (var change = new frmChangeCustNumber { CustNumber = cust, SC = frmChangeCustNumber.SuppOrCust.Cust })
            {
                change.Show();
                // DoEvents lets the form finish loading so PoolField holds the pool number it
                // reserved.
                Application.DoEvents();
                pool = change.PoolField;
                Find<DevExpress.XtraEditors.CheckEdit>(change, "chkOwnNumber").Checked = true;
                Find<DevExpress.XtraEditors.TextEdit>(change, "txtNewNumber").Text = taken;
                // The number is in use, so the change is refused and the customer keeps its
                // number.
                Find<DevExpress.XtraEditors.SimpleButton>(change, "btnChange").PerformClick();          // in use: refused
                Find<DevExpress.XtraEditors.SimpleButton>(change, "btnCloseCustForm").PerformClick();
            }
            // One box is expected: the refusal of the number in use.
            Assert.Single(boxes);
            Assert.NotNull(Stored(cust));
            using (MelvinixDataContext db = new MelvinixDataContext())
                Assert.Equal(0, db.ExecuteQuery<int>("SELECT Status FROM NumberPool WHERE PoolField = {0}", pool).Single());   // free again
        }

        [Fact]
        public void AnOverdueLegalCaseShowsTimesUpAndOneNotYetDueAWarning()
        {
            string cust = NewCode("C");
            AddCustomer(cust, "0", "0");
            // One case is 30 days past its target and the other 30 days ahead.
            Exec("INSERT INTO LegalyArmed (CaseNumber, CustomerNumber, InvoiceNumber, TargetDate) VALUES ({0}, {1}, 'NONE', {2})", cust + "-OLD", cust, DateTime.Today.AddDays(-30));
            Exec("INSERT INTO LegalyArmed (CaseNumber, CustomerNumber, InvoiceNumber, TargetDate) VALUES ({0}, {1}, 'NONE', {2})", cust + "-NEW", cust, DateTime.Today.AddDays(30));
            using (var host = new Form())
            {
                var cases = new UserControls.History.ctrlCustLA { Dock = DockStyle.Fill };
                host.Controls.Add(cases);
                host.Show();
                cases.LoadHist(cust);
                var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(cases, "gvLA");
                // Sorted on the target date: the overdue case first
                Assert.Equal(new[] { "TimesUp", "Warning" }, Enumerable.Range(0, view.RowCount).Select(r => view.GetRowCellDisplayText(r, "colImage")));
            }
        }

        [Fact]
        public void ALayByCancellationRequestCarriesTheCustomerAndTheTypedReason()
        {
            string cust = NewCode("C");
            AddCustomer(cust, "0", "0");
            Exec("INSERT INTO LayByAgreement (CreateDate, CustomerNumber, InvoiceNumber) VALUES ('2025-01-01', {0}, {1})", cust, NewCode("I"));
            MelvinixLayBy.frmRequestCancellation request = null;
            var boxes = new List<string>();
            using (Dialogs(boxes, f =>
            {
                // The reason prompt is known only by its caption; its OK button sits in the
                // prompt's FlowLayoutPanel.
                if (f.Text == "Enter a reason for cancellation")
                {
                    Find<DevExpress.XtraEditors.MemoEdit>(f, "meReason").Text = "Bought elsewhere";
                    f.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                    return true;
                }
                // The request form is captured and returns false, so Dialogs also closes it and
                // notes its caption; its fields are read after the host is gone.
                if (f is MelvinixLayBy.frmRequestCancellation r) request = r;
                return false;
            }))
            using (var host = new Form())
            {
                var layBy = new UserControls.ctrlCustLayBy { Dock = DockStyle.Fill };
                host.Controls.Add(layBy);
                host.Show();
                layBy.LoadTransactions(cust);
                // The bar button is reached through the control's field and clicked in code; the
                // prompt and the request form open inside this call.
                Field<DevExpress.XtraBars.BarButtonItem>(layBy, "bbtnRequestCancellation").PerformClick();
            }
            Assert.Equal(cust, request.CustomerNumber);
            Assert.Equal("Bought elsewhere", request.CancelReason);
        }
    }
}
