using System;
using System.IO;
using System.Linq;
using MelvinixDataLib;
using Xunit;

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
                db.SubmitChanges();
            }
            Customer saved = Customers.GetCustomer(cust);
            Assert.True(saved.ChargeInterest);
            Assert.Equal("ALL", saved.StatementStatus);
            Assert.Equal(0, saved.PaymentTerms);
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
                foreach (string[] c in new[] { new[] { buyer, rep }, new[] { idle, rep }, new[] { other, "SOMEONE" } })
                    db.ExecuteCommand("INSERT INTO Customer (CustomerNumber, CustomerName, CustomertFirstName, TelCellNumber, Salesman) VALUES ({0}, 'Tester', 'Thandi', '0821234567', {1})", c[0], c[1]);
                db.ExecuteCommand("INSERT INTO InvoiceHeader (InvoiceNumber, CustomerNumber, Salesman, InvoiceDate, Inclusive, Cancelled) VALUES ({0}, {1}, {2}, {3}, 115, 0)", inv, buyer, rep, DateTime.Today);
                db.ExecuteCommand("INSERT INTO InvoiceLine (InvoiceNumber, PartNumber, Description, Quantity) VALUES ({0}, 'P1', 'Hunting knife', 2)", inv);
                db.ExecuteCommand("INSERT INTO InvoiceHeader (InvoiceNumber, CustomerNumber, Salesman, InvoiceDate, Inclusive, Cancelled) VALUES ({0}, {1}, 'SOMEONE', {2}, 50, 0)", inv + "X", other, DateTime.Today);
            }
            DateTime from = DateTime.Today.AddMonths(-6);

            var mine = Classes.LookupLists.GetMyCustList(from, rep.ToLower(), false, false, false, "*", "*", "*", false, "");
            Assert.Equal(buyer, mine.Single().CustomerNumber);
            Assert.Equal(115, mine.Single().TotalInvoice);
            Assert.Equal(2, Classes.LookupLists.GetMyCustList(from, rep, true, false, false, "*", "*", "*", false, "").Count);

            var knives = Classes.LookupLists.GetMyCustList(from, rep, false, true, false, "*", "*", "*", false, "knife");
            Assert.Equal("P1", knives.Single().CustPurchases.Single().ItemCode);
            Assert.Empty(Classes.LookupLists.GetMyCustList(from, rep, false, true, false, "*", "*", "*", false, "rifle"));
        }

        [Fact]
        public void TheLoyaltyCardIsNotResentWhileTheModuleIsNotLicensed()
        {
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
            Assert.Null(MelvinixDMS.Classes.FileDMS.GetItem(Guid.NewGuid()));
        }
    }
}
