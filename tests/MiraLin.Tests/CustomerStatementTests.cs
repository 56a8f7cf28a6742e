using System;
using MelvinixDataLib;
using Xunit;
using static MiraLin.Tests.TestKit;

namespace MiraLin.Tests
{
    /// <summary>The customer profile's statement tab (ctrlCustStatement), on journals in the database.</summary>
    public class CustomerStatementTests
    {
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
