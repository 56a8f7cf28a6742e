using System;
using System.Linq;
using System.Data.SqlClient;

namespace MelvinixDataLib
{
    /// <summary>
    /// Customer and supplier balances: the running balance on each journal line and the ageing
    /// columns Ageing01 (current) to Ageing05 (120 days and older) of Customer and Supplier.
    /// </summary>
    public static class FinancialDL
    {
        /// <summary>Stores the running balance of a customer's journal line (Journal.JournalKey).</summary>
        public static void UpdateCustomerJournalBalance(int JournalKey, double Balance)
        {
            Sql.Exec(null, "UPDATE Journal SET Balance = @p0 WHERE JournalKey = @p1", Balance, JournalKey);
        }

        /// <summary>Stores the running balance of a customer's legal journal line (JournalLegal.JournalKey).</summary>
        public static void UpdateCustomerLegalJournalBalance(int JournalKey, double Balance)
        {
            Sql.Exec(null, "UPDATE JournalLegal SET Balance = @p0 WHERE JournalKey = @p1", Balance, JournalKey);
        }

        /// <summary>The day of the month the supplier's statement month closes (0: the calendar month end).</summary>
        public static int GetSupplierMonthEnd(string SupplierNumber)
        {
            return (int)Sql.Number(null, "SELECT MonthEnd FROM Supplier WHERE SupplierNumber = @p0", SupplierNumber.Trim());
        }

        /// <summary>
        /// The ageing period ("01" current, "02" 30 days, ... "05" 120 days and older) of a supplier
        /// document dated DocDate: how many of the supplier's statement months have closed since.
        /// </summary>
        public static string GetSupplierAgeingPeriod(string SupplierNumber, DateTime DocDate)
        {
            return (MonthsClosed(GetSupplierMonthEnd(SupplierNumber), DocDate, DateTime.Today) + 1).ToString("00");
        }

        internal static int MonthsClosed(int MonthEnd, DateTime From, DateTime To)
        {
            int months = 0;
            for (DateTime close = PeriodClose(MonthEnd, From); close < To.Date && months < 4; close = PeriodClose(MonthEnd, close.AddDays(1)))
                months++;
            return months;
        }

        static DateTime PeriodClose(int MonthEnd, DateTime Day)
        {
            int last = DateTime.DaysInMonth(Day.Year, Day.Month);
            int end = MonthEnd <= 0 || MonthEnd > last ? last : MonthEnd;
            if (Day.Day <= end) return new DateTime(Day.Year, Day.Month, end);
            DateTime next = new DateTime(Day.Year, Day.Month, 1).AddMonths(1);
            int nextLast = DateTime.DaysInMonth(next.Year, next.Month);
            return new DateTime(next.Year, next.Month, MonthEnd <= 0 || MonthEnd > nextLast ? nextLast : MonthEnd);
        }

        /// <summary>Adds ("+") or takes ("-") Amount on the supplier's ageing column of Period ("01".."05").</summary>
        public static void UpdateSuppAgeingPeriod(string SupplierNumber, double Amount, string Sign, string Period, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE Supplier SET Ageing" + AgeingNo(Period) + " = ISNULL(Ageing" + AgeingNo(Period) + ", 0) " + Op(Sign) + " @p0 WHERE SupplierNumber = @p1", Amount, SupplierNumber.Trim());
        }

        /// <summary>Adds ("+") or takes ("-") Amount on the customer's ageing column of Period ("01".."05").</summary>
        public static void UpdateCustAgeingPeriod(string CustomerNumber, double Amount, string Sign, string Period, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE Customer SET Ageing" + AgeingNo(Period) + " = ISNULL(Ageing" + AgeingNo(Period) + ", 0) " + Op(Sign) + " @p0 WHERE CustomerNumber = @p1", Amount, CustomerNumber.Trim());
        }

        /// <summary>A line on the customer's legal account, as FinancialDLLinq.InsertCustJournalLegal.</summary>
        public static void InsertJournalLegal(string Client, DateTime JournalDate, string JournalDesc, string Reference, double Amount, string RefInv, string Reason)
        {
            FinancialDLLinq.InsertCustJournalLegal(Client, JournalDate, JournalDesc, Reference, Amount, RefInv, Reason, string.Empty);
        }

        /// <summary>The supplier's balance of the current financial period goes up (+) or down (-) by Amount.</summary>
        public static void UpdateSuppBalance(string SupplierNumber, double Amount, string Sign)
        {
            string column = PeriodColumn("Balance", DateTime.Today);
            Sql.Exec(null, "UPDATE Supplier SET " + column + " = ISNULL(" + column + ", 0) " + Op(Sign) + " @p0 WHERE SupplierNumber = @p1", Math.Round(Amount, 2), SupplierNumber.Trim());
        }

        /// <summary>
        /// The per-period column (e.g. BalanceThis03, BalanceLast11) of the financial period Date
        /// falls in, counted in months from the start of this financial year (Parameter.PerStartThis01).
        /// </summary>
        internal static string PeriodColumn(string Name, DateTime Date)
        {
            DateTime yearStart;
            using (MelvinixDataContext db = Sql.Context())
                yearStart = Convert.ToDateTime(db.Parameters.OrderBy(x => x.ID).Select(x => x.PerStartThis01).First());
            int months = (Date.Year - yearStart.Year) * 12 + Date.Month - yearStart.Month;
            if (months >= 0) return Name + "This" + (Math.Min(months, 11) + 1).ToString("00");
            return Name + "Last" + (Math.Max(months + 12, 0) + 1).ToString("00");
        }

        /// <summary>The customer's amount in ageing column Column ("Ageing01" to "Ageing05").</summary>
        public static double GetAgeingPeriodAmount(string CustomerNumber, string Column)
        {
            return Sql.Number(null, "SELECT Ageing" + AgeingNo(Column.Replace("Ageing", "")) + " FROM Customer WHERE CustomerNumber = @p0", CustomerNumber.Trim());
        }

        /// <summary>A debit (e.g. a CCV) of Amount on the creditors' book entry of the GRV.</summary>
        public static void UpdateAccPayableOtherDebit(string GRVNumber, string Reference, double Amount, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE AccountsPayable SET OtherDebit = ISNULL(OtherDebit, 0) + @p1 WHERE GRVNumber = @p0", GRVNumber.Trim(), Math.Round(Amount, 2));
        }

        public static void DeleteAccPayable(string GRVNumber, SqlConnection conn = null)
        {
            Sql.Exec(conn, "DELETE FROM AccountsPayable WHERE GRVNumber = @p0", GRVNumber.Trim());
        }

        public static void DeleteSupplierJournal(string Reference, SqlConnection conn = null)
        {
            Sql.Exec(conn, "DELETE FROM SupplierJournal WHERE Reference = @p0", Reference.Trim());
        }

        public static void UpdateOrderClosed(string PONumber) { FinancialDLLinq.UpdateOrderClosed(PONumber); }
        public static void UpdateSupplierJournalAmount(string Reference, double Amount) { FinancialDLLinq.UpdateSupplierJournalAmount(Reference, Amount); }

        /// <summary>Purchases from the supplier in month Period ("01".."12") of this or the prior financial year.</summary>
        public static void UpdateSuppPurchThisY(string SupplierNumber, double Amount, string Period) { Purch("PurchThis", SupplierNumber, Amount, Period); }
        public static void UpdateSuppPurchPriorY(string SupplierNumber, double Amount, string Period) { Purch("PurchLast", SupplierNumber, Amount, Period); }

        static void Purch(string Name, string SupplierNumber, double Amount, string Month)
        {
            int m;
            if (!int.TryParse((Month ?? "").Trim(), out m) || m < 1 || m > 12) throw new ArgumentException("Period must be 01 to 12", "Period");
            string column = Name + m.ToString("00");
            Sql.Exec(null, "UPDATE Supplier SET " + column + " = ISNULL(" + column + ", 0) + @p0 WHERE SupplierNumber = @p1", Math.Round(Amount, 2), SupplierNumber.Trim());
        }

        /// <summary>A payment line of disbursement DisbursementNo against the supplier document SupInvNo.</summary>
        public static void InsertCashDisbPaysLocal(string DisbursementNo, string SupInvNo, double Amount)
        {
            Sql.Exec(null, "INSERT INTO CashDisbPay (DisbursementNo, SupInvNo, RemitAmount) VALUES (@p0, @p1, @p2)", DisbursementNo.Trim(), SupInvNo ?? "", Math.Round(Amount, 2));
        }

        /// <summary>As InsertCashDisbPaysLocal for an international (foreign-currency) order.</summary>
        public static void InsertCashDisbPaysInt(string DisbursementNo, string SupInvNo, double Amount)
        {
            InsertCashDisbPaysLocal(DisbursementNo, SupInvNo, Amount);
        }

        /// <summary>
        /// The customer's sales of the current financial period (SalesThisNN) go up by Amount; a
        /// credit note passes a negative Amount.
        /// </summary>
        public static void UpdateCustSales(string CustomerNumber, double Amount, SqlConnection conn = null)
        {
            string column = PeriodColumn("Sales", DateTime.Today);
            Sql.Exec(conn, "UPDATE Customer SET " + column + " = ISNULL(" + column + ", 0) + @p0 WHERE CustomerNumber = @p1", Math.Round(Amount, 2), CustomerNumber.Trim());
        }

        /// <summary>The customer's balance of the current financial period goes up (+) or down (-) by Amount.</summary>
        public static void UpdateCustBalance(string CustomerNumber, double Amount, string Sign)
        {
            CustBalance(CustomerNumber, PeriodColumn("Balance", DateTime.Today), Amount, Sign);
        }

        /// <summary>The customer's balance of period Period ("01".."12") of this financial year goes up (+) or down (-).</summary>
        public static void UpdateCustBalancePeriod(string CustomerNumber, double Amount, string Sign, string Period)
        {
            int p;
            if (!int.TryParse((Period ?? "").Trim(), out p) || p < 1 || p > 12) throw new ArgumentException("Period must be 01 to 12", "Period");
            CustBalance(CustomerNumber, "BalanceThis" + p.ToString("00"), Amount, Sign);
        }

        /// <summary>
        /// A payment with no dated invoice: the amount comes off the oldest period balances first
        /// (last year's periods, then this year's), the rest off the current period.
        /// </summary>
        public static void UpdateCustBalanceOldest(string CustomerNumber, double Amount, string Sign)
        {
            string current = PeriodColumn("Balance", DateTime.Today);
            double left = Math.Round(Amount, 2);
            if (Op(Sign) == "-")
                foreach (string column in BalanceColumns())
                {
                    if (left <= 0 || column == current) break;
                    double held = Sql.Number(null, "SELECT ISNULL(" + column + ", 0) FROM Customer WHERE CustomerNumber = @p0", CustomerNumber.Trim());
                    if (held <= 0) continue;
                    double take = Math.Min(held, left);
                    CustBalance(CustomerNumber, column, take, "-");
                    left = Math.Round(left - take, 2);
                }
            if (left != 0) CustBalance(CustomerNumber, current, left, Sign);
        }

        /// <summary>CurrentBalance becomes the sum of the customer's period balances of both years.</summary>
        public static void UpdateCustCurrentBalance(string CustomerNumber)
        {
            Sql.Exec(null, "UPDATE Customer SET CurrentBalance = ROUND(" + string.Join(" + ", BalanceColumns().Select(c => "ISNULL(" + c + ", 0)")) + ", 2) WHERE CustomerNumber = @p0", CustomerNumber.Trim());
        }

        static System.Collections.Generic.IEnumerable<string> BalanceColumns()
        {
            for (int i = 1; i <= 12; i++) yield return "BalanceLast" + i.ToString("00");
            for (int i = 1; i <= 12; i++) yield return "BalanceThis" + i.ToString("00");
        }

        static void CustBalance(string CustomerNumber, string Column, double Amount, string Sign)
        {
            Sql.Exec(null, "UPDATE Customer SET " + Column + " = ISNULL(" + Column + ", 0) " + Op(Sign) + " @p0 WHERE CustomerNumber = @p1", Math.Round(Amount, 2), CustomerNumber.Trim());
        }

        /// <summary>The head of a supplier payment: disbursement DisbursementNo of Amount, paid as PaymentNumber on PayDate.</summary>
        public static void InsertCashDisb(string DisbursementNo, string PaymentNumber, string SupplierNumber, double Amount, DateTime PayDate)
        {
            Sql.Exec(null, "INSERT INTO CashDisb (DisbursementNo, PaymentNumber, SupplierNumber, DisbAmount, DisbDate) VALUES (@p0, @p1, @p2, @p3, @p4)",
                     DisbursementNo.Trim(), PaymentNumber ?? "", SupplierNumber.Trim(), Math.Round(Amount, 2), PayDate);
        }

        static string AgeingNo(string Period)
        {
            int p;
            if (!int.TryParse((Period ?? "").Trim(), out p) || p < 1 || p > 5) throw new ArgumentException("Ageing period must be 01 to 05", "Period");
            return p.ToString("00");
        }

        static string Op(string Sign)
        {
            if (Sign != "+" && Sign != "-") throw new ArgumentException("Sign must be + or -", "Sign");
            return Sign;
        }
    }
}
