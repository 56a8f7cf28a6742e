using System;
using System.IO;
using System.Linq;
using MelvinixDataLib;
using Xunit;

namespace MiraLin.Tests
{
    /// <summary>
    /// The customer jobs that the profile's helper screens carry, on data in the database: the duplicate check before a
    /// new customer, the customer's contacts, an SMS to the customer and the statement tab. Each test makes its own
    /// customer under a fresh number.
    /// </summary>
    public class CustomerTests
    {
        static string NewCode(string Prefix) { return Prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper(); }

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
            string id = "80" + DateTime.Now.Ticks.ToString().Substring(7, 11);
            string cell = "082" + DateTime.Now.Ticks.ToString().Substring(11, 7);
            AddCustomer(cust, id, cell);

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
                Assert.NotNull(frm.SendMessage("0821234567", ""));
                Assert.Null(frm.SendMessage("082 123 4567", text));
            }

            Assert.Contains(Directory.GetFiles(SMS.SmsGateway.OutboxFolder, "*.sms"), f => File.ReadAllText(f).Contains(text));
            Assert.Single(MiraLin.Classes.History.GetCustCommHistList(cust));
        }

        [Fact]
        public void TheStatementTabShowsTheRunningBalance()
        {
            string cust = NewCode("C");
            AddCustomer(cust, "0", "0");
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                db.ExecuteCommand("INSERT INTO Journal (Client, Amount, IntAmount, JournalDate, JournalDesc, Posted, Reference) VALUES ({0}, 100, 0, {1}, 'Invoice', 1, 'INV1')", cust, DateTime.Today.AddDays(-2));
                db.ExecuteCommand("INSERT INTO Journal (Client, Amount, IntAmount, JournalDate, JournalDesc, Posted, Reference) VALUES ({0}, -25, 0, {1}, 'Payment', 1, 'RCT1')", cust, DateTime.Today.AddDays(-1));
            }
            using (ctrlCustStatement st = new ctrlCustStatement())
            {
                st.LoadHist(cust, false);
                Assert.Equal(75.0.ToString("N2"), st.txtBalance.Text);
            }
        }
    }
}
