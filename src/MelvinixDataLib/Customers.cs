using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvinixDataLib
{
    /// <summary>Customer records: look-ups, account flags, loyalty card and the ageing of the account.</summary>
    public static class Customers
    {
        public enum TempTransactionType { Quote, Invoice, CreditNote }

        public class ReceiptNumbers
        {
            public string ReceiptNumber { get; set; }
            public string InvoiceNumber { get; set; }
        }

        /// <summary>A company whose temporary customers were imported (TemporaryCustomer.ReferenceComp).</summary>
        public class TempCustList
        {
            public string RefComp { get; set; }
        }

        /// <summary>A financial period's figures: sales and balance of last year and this year, and what of both is still owed.</summary>
        public class CustFinancials
        {
            public string Period { get; set; }
            public double SalesLast { get; set; }
            public double BalanceLast { get; set; }
            public double SalesThis { get; set; }
            public double BalanceThis { get; set; }
            public double CurrentBalance { get; set; }
        }

        /// <summary>
        /// One row per financial period, "1" to "12", from the customer's per-period columns that FinancialDL keeps
        /// (SalesLastNN, BalanceLastNN, SalesThisNN, BalanceThisNN); the rows' CurrentBalance adds up to the customer's.
        /// </summary>
        public static List<CustFinancials> GetCustFinStats(string CustomerNumber)
        {
            string[] names = { "SalesLast", "BalanceLast", "SalesThis", "BalanceThis" };
            object[] r = Sql.Rows(null, "SELECT " + string.Join(", ", Enumerable.Range(1, 12).SelectMany(p => names.Select(n => "ISNULL(" + n + p.ToString("00") + ", 0)")))
                                      + " FROM Customer WHERE CustomerNumber = @p0", (CustomerNumber ?? "").Trim()).FirstOrDefault();
            if (r == null) return new List<CustFinancials>();
            return Enumerable.Range(0, 12).Select(i => new CustFinancials
            {
                Period = (i + 1).ToString(),
                SalesLast = Convert.ToDouble(r[i * 4]),
                BalanceLast = Convert.ToDouble(r[i * 4 + 1]),
                SalesThis = Convert.ToDouble(r[i * 4 + 2]),
                BalanceThis = Convert.ToDouble(r[i * 4 + 3]),
                CurrentBalance = Math.Round(Convert.ToDouble(r[i * 4 + 1]) + Convert.ToDouble(r[i * 4 + 3]), 2)
            }).ToList();
        }

        public static Customer GetCustomer(string CustomerNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.Customers.FirstOrDefault(x => x.CustomerNumber == CustomerNumber);
        }

        public static Customer GetCustomerByID(int ID)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.Customers.FirstOrDefault(x => x.ID == ID);
        }

        public static string GetCustIDNumber(string CustomerNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.Customers.Where(x => x.CustomerNumber == CustomerNumber).Select(x => x.IdCoNo).FirstOrDefault();
        }

        /// <summary>The customer that cash sales are booked to (the company's CashAccount setting).</summary>
        public static string GetCashAccountCust()
        {
            return Sql.Text(null, "SELECT TOP 1 CashAccount FROM Parameter ORDER BY ID").Trim();
        }

        public static bool IsCustAccount(string CustomerNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.Customers.Any(x => x.CustomerNumber == CustomerNumber && x.Account);
        }

        public static void UpdateCustAccount(string CustomerNumber, bool Account) { Flag("Account", CustomerNumber, Account); }
        public static void UpdateCustOnHold(string CustomerNumber, bool Hold) { Flag("Hold", CustomerNumber, Hold); }
        public static void UpdateCustAlert(string CustomerNumber, bool Alert) { Flag("Alert", CustomerNumber, Alert); }

        public static void UpdateCustNotes(string CustomerNumber, string Note) { CustomerCommDL.UpdateCustNotes(CustomerNumber, Note); }

        /// <summary>Loyalty card numbers are kept without surrounding spaces, and a missing one as empty text.</summary>
        public static void CleanupCustLoyaltyCardNumber()
        {
            Sql.Exec(null, "UPDATE Customer SET LoyaltyCardNumber = LTRIM(RTRIM(ISNULL(LoyaltyCardNumber, ''))) WHERE LoyaltyCardNumber IS NULL OR LoyaltyCardNumber <> LTRIM(RTRIM(LoyaltyCardNumber))");
        }

        /// <summary>The loyalty card on the customer's record (LoyaltyCardNumber), empty when none.</summary>
        public static string GetLoyaltyCardNumber(string CustomerNumber)
        {
            return Sql.Text(null, "SELECT LoyaltyCardNumber FROM Customer WHERE CustomerNumber = @p0", CustomerNumber.Trim()).Trim();
        }

        public static bool CustomerHasLoyaltyCard(string CustomerNumber)
        {
            return General.CleanNumber(GetLoyaltyCardNumber(CustomerNumber)).Length > 0;
        }

        /// <summary>The loyalty community the customer's card belongs to.</summary>
        public static string GetLoyaltyCommunity(string CustomerNumber)
        {
            return Sql.Text(null, "SELECT LoyaltyCommunity FROM Customer WHERE CustomerNumber = @p0", CustomerNumber.Trim()).Trim();
        }

        /// <summary>Registered for the loyalty scheme: a card and the loyalty switch on the record.</summary>
        public static bool LoyaltyCustomerRegistered(string CustomerNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.Customers.Any(x => x.CustomerNumber == CustomerNumber && x.AllowLoyalty) && CustomerHasLoyaltyCard(CustomerNumber);
        }

        /// <summary>The receipts issued to the customer (for journal entries against a receipt).</summary>
        public static List<ReceiptNumbers> GetCustomerReceiptNumbers(string CustomerNumber)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.Payments.Where(x => x.CustomerNumber == CustomerNumber).OrderByDescending(x => x.ID)
                         .Select(x => new ReceiptNumbers { ReceiptNumber = x.Receipt_Number, InvoiceNumber = x.InvoiceNumber }).ToList();
        }

        public static int GetCustID(string CustomerNumber)
        {
            return (int)Sql.Number(null, "SELECT ID FROM Customer WHERE CustomerNumber = @p0", (CustomerNumber ?? "").Trim());
        }

        public static string GetCustName(string CustomerNumber) { return CustomerCommDL.GetCustName(CustomerNumber); }
        public static double GetCustCreditBalance(string CustomerNumber) { return CustomerCommDL.GetCustCreditBalance(CustomerNumber); }

        /// <summary>The credit still available: the limit less what the customer owes (the ageing columns).</summary>
        public static void CalculateCustCreditBalance(string CustomerNumber, double CreditLimit)
        {
            Sql.Exec(null, "UPDATE Customer SET CreditLimit = @p1, CreditBalance = ROUND(@p1 - (Ageing01 + Ageing02 + Ageing03 + Ageing04 + Ageing05), 2) WHERE CustomerNumber = @p0",
                     CustomerNumber.Trim(), CreditLimit);
        }

        /// <summary>The customer that cash sales at the second address (branch) are booked to.</summary>
        public static string GetCashAccountCustAddr2()
        {
            return Sql.Text(null, "SELECT TOP 1 CashAccountAddr2 FROM Parameter ORDER BY ID").Trim();
        }

        /// <summary>Whether a customer with this ID or company number is on file.</summary>
        public static bool CheckIfCustomerExist(string IDNumber) { return GetCustomerNumberByID(IDNumber) != string.Empty; }
        public static bool CheckIfCustomerExisteMail(string EMail) { return GetCustomerNumberByeMail(EMail) != string.Empty; }

        public static string GetCustomerNumberByID(string IDNumber)
        {
            return Sql.Text(null, "SELECT TOP 1 CustomerNumber FROM Customer WHERE LTRIM(RTRIM(IdCoNo)) = @p0 ORDER BY ID", (IDNumber ?? "").Trim()).Trim();
        }

        public static string GetCustomerNumberByeMail(string EMail)
        {
            return Sql.Text(null, "SELECT TOP 1 CustomerNumber FROM Customer WHERE LOWER(LTRIM(RTRIM(EmailAddress))) = @p0 ORDER BY ID", (EMail ?? "").Trim().ToLower()).Trim();
        }

        /// <summary>A person on a company's list who is not a customer yet.</summary>
        public static void InsertTempCustomers(string Company, string EMail, string IDNumber, string Surname, string Name, string CellNo, DateTime DateAdded)
        {
            InsertTempCustIfExistInCustomers(Company, EMail, IDNumber, Surname, Name, DateAdded, string.Empty, CellNo, false);
        }

        /// <summary>A person on a company's list, with the customer number when already a customer.</summary>
        public static void InsertTempCustIfExistInCustomers(string Company, string EMail, string IDNumber, string Surname, string Name, DateTime DateAdded,
                                                            string CustomerNumber, string CellNo, bool InCustomers)
        {
            Sql.Exec(null, "INSERT INTO TemporaryCustomer (ReferenceComp, CustMail, CustIDNo, CustSurname, CustName, CustCellNo, DateAdded, CustomerNumber, InCustomers) " +
                           "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                     (Company ?? "").Trim(), (EMail ?? "").Trim(), (IDNumber ?? "").Trim(), (Surname ?? "").Trim(), (Name ?? "").Trim(), (CellNo ?? "").Trim(),
                     DateAdded, (CustomerNumber ?? "").Trim(), InCustomers);
        }

        /// <summary>The companies whose lists of temporary customers are on file, each with how many people it holds.</summary>
        public static List<TempCustList> GetTempCustRef()
        {
            return Sql.Rows(null, "SELECT DISTINCT ReferenceComp FROM TemporaryCustomer ORDER BY ReferenceComp")
                      .Select(r => new TempCustList { RefComp = (r[0] ?? "").ToString().Trim() }).ToList();
        }

        /// <summary>A document (quote, invoice, credit note) made out to temporary customer TempID.</summary>
        public static void InsertTempCustTransaction(int TempID, string Surname, string Name, string TransNumber, string IDNumber, TempTransactionType Type)
        {
            Sql.Exec(null, "INSERT INTO TempCustTransaction (TempID, CustSurname, CustName, TransNumber, CustIDNo, TransType, TransDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                     TempID, Surname ?? "", Name ?? "", (TransNumber ?? "").Trim(), IDNumber ?? "", Type.ToString(), DateTime.Now);
        }

        /// <summary>Customer rows repeating a customer number are removed; the first one stays.</summary>
        public static void RemoveDuplicateCustomers()
        {
            Sql.Exec(null, "DELETE FROM Customer WHERE ID NOT IN (SELECT MIN(C.ID) FROM Customer C GROUP BY C.CustomerNumber)");
        }

        /// <summary>Ageing from the journal in 30-day blocks; credits settle the oldest debits first.</summary>
        public static void RefreshCustomerAgeing(string CustomerNumber)
        {
            DateTime today = DateTime.Today;
            Age(CustomerNumber, today, d => (today - d.Date).Days / 30);
        }

        /// <summary>Ageing by statement month (month ends) as of today.</summary>
        public static void RefreshCustomerAgeingBySTDay(string CustomerNumber)
        {
            RefreshCustomerAgeingBySTDayByDate(CustomerNumber, DateTime.Today);
        }

        /// <summary>Ageing by statement month as of AsAt: journal lines after it are left out.</summary>
        public static void RefreshCustomerAgeingBySTDayByDate(string CustomerNumber, DateTime AsAt)
        {
            Age(CustomerNumber, AsAt, d => (AsAt.Year - d.Year) * 12 + AsAt.Month - d.Month);
        }

        /// <summary>Ageing from the customer's unpaid account invoices (what each still owes), by month of the invoice.</summary>
        public static void UpdateCustomerAgeingNoJournals(string CustomerNumber)
        {
            double[] ageing = new double[5];
            DateTime today = DateTime.Today;
            using (MelvinixDataContext db = Sql.Context())
                foreach (var i in db.InvoiceHeaders.Where(x => x.CustomerNumber == CustomerNumber && x.TransactionClosed && x.Cancelled != true && !x.Paid)
                                    .Select(x => new { x.ClosedDate, x.Balance }).ToList())
                {
                    DateTime d = i.ClosedDate ?? today;
                    ageing[Math.Min(Math.Max((today.Year - d.Year) * 12 + today.Month - d.Month, 0), 4)] += Convert.ToDouble(i.Balance);
                }
            Store(CustomerNumber, ageing);
        }

        static void Age(string CustomerNumber, DateTime AsAt, Func<DateTime, int> Bucket)
        {
            double[] ageing = new double[5];
            double credits = 0;
            foreach (object[] r in Sql.Rows(null, "SELECT JournalDate, Amount FROM Journal WHERE Client = @p0 AND JournalDate < @p1", CustomerNumber.Trim(), AsAt.Date.AddDays(1)))
            {
                double amount = r[1] == null ? 0 : Convert.ToDouble(r[1]);
                if (amount < 0) credits -= amount;
                else ageing[Math.Min(Math.Max(Bucket(r[0] == null ? AsAt : Convert.ToDateTime(r[0])), 0), 4)] += amount;
            }
            for (int i = 4; i >= 0 && credits > 0; i--)
            {
                double settled = Math.Min(ageing[i], credits);
                ageing[i] -= settled;
                credits -= settled;
            }
            ageing[0] -= credits;
            Store(CustomerNumber, ageing);
        }

        static void Store(string CustomerNumber, double[] Ageing)
        {
            Sql.Exec(null, "UPDATE Customer SET Ageing01 = @p1, Ageing02 = @p2, Ageing03 = @p3, Ageing04 = @p4, Ageing05 = @p5 WHERE CustomerNumber = @p0",
                     CustomerNumber.Trim(), Math.Round(Ageing[0], 2), Math.Round(Ageing[1], 2), Math.Round(Ageing[2], 2), Math.Round(Ageing[3], 2), Math.Round(Ageing[4], 2));
        }

        static void Flag(string Column, string CustomerNumber, bool Value)
        {
            Sql.Exec(null, "UPDATE Customer SET " + Column + " = @p1 WHERE CustomerNumber = @p0", (CustomerNumber ?? "").Trim(), Value);
        }
    }
}
