using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace MelvinixDataLib
{
    /// <summary>
    /// Customer and supplier journals (Journal, JournalLegal, SupplierJournal) and supplier ageing
    /// in days. Each journal line carries the running balance of its account after it, so a debit
    /// and the matching credit bring the balance back where it was.
    /// </summary>
    public static partial class FinancialDLLinq
    {
        /// <summary>Age of a supplier invoice in days by statement months: 0, 30, 60, 90 or 120 (and older).</summary>
        public static int GetSupplierAgeingPeriodDays(string SupplierNumber, DateTime SupInvDate)
        {
            return FinancialDL.MonthsClosed(FinancialDL.GetSupplierMonthEnd(SupplierNumber), SupInvDate, DateTime.Today) * 30;
        }

        /// <summary>
        /// Days the invoice is past its due date (negative while still to come). Without a due date
        /// on the invoice it falls due PaymentTerms days after the invoice date.
        /// </summary>
        public static int GetSupplierAgeingPeriodDueDays(string SupplierNumber, DateTime SupInvDate, DateTime InvDueDate, double PaymentTerms)
        {
            DateTime due = InvDueDate > SupInvDate ? InvDueDate : SupInvDate.AddDays(PaymentTerms);
            return (DateTime.Today - due.Date).Days;
        }

        /// <summary>A line on the customer's account: Amount debits (+) or credits (-) it.</summary>
        public static void InsertCustJournal(string Client, DateTime JournalDate, string JournalDesc, string Reference, double Amount, string RefInv,
                                             string Reason, double IntAmount, string User, bool Posted = false, SqlConnection conn = null)
        {
            double balance = Math.Round(Sql.Number(conn, "SELECT SUM(Amount) FROM Journal WHERE Client = @p0", Client.Trim()) + Amount, 2);
            Sql.Exec(conn, "INSERT INTO Journal (Client, JournalDate, JournalDesc, Reference, Amount, RefInv, Reason, IntAmount, Posted, Balance) " +
                           "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                     Client.Trim(), JournalDate, JournalDesc ?? "", Reference ?? "", Math.Round(Amount, 2), RefInv ?? "", Reason ?? "", Math.Round(IntAmount, 2), Posted, balance);
        }

        /// <summary>A line on the customer's legal (handed-over) account.</summary>
        public static void InsertCustJournalLegal(string Client, DateTime JournalDate, string JournalDesc, string Reference, double Amount, string RefInv,
                                                  string Reason, string User, bool Posted = false, SqlConnection conn = null)
        {
            double balance = Math.Round(Sql.Number(conn, "SELECT SUM(Amount) FROM JournalLegal WHERE Client = @p0", Client.Trim()) + Amount, 2);
            int key = (int)Sql.Number(conn, "SELECT MAX(JournalKey) FROM JournalLegal") + 1;
            Sql.Exec(conn, "INSERT INTO JournalLegal (JournalKey, Client, JournalDate, JournalDesc, Reference, Amount, RefInv, Reason, Posted, Balance) " +
                           "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                     key, Client.Trim(), JournalDate, JournalDesc ?? "", Reference ?? "", Math.Round(Amount, 2), RefInv ?? "", Reason ?? "", Posted, balance);
        }

        /// <summary>
        /// A line on the supplier's account: invoices are entered negative (owed), payments and
        /// credits positive; the line keeps the account's running balance (AccBalance).
        /// </summary>
        public static void InsertSupplierJournal(string Supplier, string JournalDesc, string Reference, double Amount, string RefInv, DateTime InvDate,
                                                 bool Posted, string JournalType, string Reason, double IntAmount, string User, bool PaidInFull = false,
                                                 SqlConnection conn = null)
        {
            double balance = Math.Round(Sql.Number(conn, "SELECT SUM(Amount) FROM SupplierJournal WHERE Supplier = @p0", Supplier.Trim()) + Amount, 2);
            int key = (int)Sql.Number(conn, "SELECT MAX(JournalKey) FROM SupplierJournal") + 1;
            Sql.Exec(conn, "INSERT INTO SupplierJournal (Supplier, JournalDesc, Reference, Amount, RefInv, InvDate, Posted, JournalType, Reason, AccBalance, JournalKey) " +
                           "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)",
                     Supplier.Trim(), JournalDesc ?? "", Reference ?? "", Math.Round(Amount, 2), RefInv ?? "", InvDate, Posted, JournalType ?? "", Reason ?? "", balance, key);
        }
        /// <summary>
        /// A supplier document on the creditors' book (AccountsPayable): the invoice (or credit,
        /// order paid up front, refund owed) with its amounts, due dates and what is paid so far.
        /// </summary>
        public static void InsertAccPayable(string SupplierNumber, string PONumber, DateTime PODate, string GRVNumber, DateTime GRVDate, string SupInvNo, DateTime SupInvDate,
                                            double SupInvExl, double SupInvVAT, double SupInvTotal, DateTime InvDueDate, DateTime DiscountDueDate, DateTime DatePaid,
                                            string PaymentRef, bool Cash, bool Cheque, bool EFT, double AmountPaid, decimal Balance, bool PaidInFull, decimal OtherCredit,
                                            decimal OtherDebit, bool IsInternational, double IntTotal, double ExchRate, double IntAmountPaid, double IntBalance, bool IsImportCost,
                                            SqlConnection conn = null)
        {
            Sql.Exec(conn, "INSERT INTO AccountsPayable (SupplierNumber, SupInvNo, SupInvDate, GRVNumber, GRVDate, PONumber, PODate, SupInvExl, SupInvVAT, SupInvTotal, " +
                           "InvDueDate, DiscountDueDate, DatePaid, PaymentRef, Cash, Cheque, EFT, AmountPaid, Balance, PaidInFull, OtherCredit, OtherDebit, IsInternational, " +
                           "IntTotal, ExchRate, IntAmountPaid, IntBalance, IsImportCost) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, " +
                           "@p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21, @p22, @p23, @p24, @p25, @p26, @p27)",
                     SupplierNumber.Trim(), SupInvNo ?? "", SupInvDate, GRVNumber ?? "", GRVDate, PONumber ?? "", PODate, Math.Round(SupInvExl, 2), Math.Round(SupInvVAT, 2),
                     Math.Round(SupInvTotal, 2), InvDueDate, DiscountDueDate, DatePaid, PaymentRef ?? "", Cash, Cheque, EFT, Math.Round(AmountPaid, 2), Math.Round(Balance, 2),
                     PaidInFull, OtherCredit, OtherDebit, IsInternational, IntTotal, ExchRate, IntAmountPaid, IntBalance, IsImportCost);
        }

        /// <summary>
        /// A customer payment (or refund, negative) by tender: cash, cheque, card, voucher (gift
        /// card), bank transfer, loyalty, with the change given. The same receipt for the same
        /// invoice and tenders is saved only once: a second call returns false and writes nothing.
        /// </summary>
        public static bool InsertCustPayment(string InvoiceNumber, DateTime PaymentDate, string CustomerNumber, string CustomerName, string AccountNumber, string Reference,
                                             string User, double Amount, double Cash, double Cheque, double CreditCard, double Voucher, double BankTransfer, double Change,
                                             string ReceiptNumber, int CashedUp, string PaymentType, double InvoiceBalance, string TillName, string CashDrawer, string Deposit,
                                             double Loyalty, string AuthCode, string BranchCode, SqlConnection conn = null)
        {
            if (Sql.Number(conn, "SELECT COUNT(*) FROM Payment WHERE InvoiceNumber = @p0 AND Receipt_Number = @p1 AND Cash = @p2 AND Cheque = @p3 AND CreditCard = @p4 AND Voucher = @p5 AND BankTransfer = @p6",
                           InvoiceNumber ?? "", ReceiptNumber ?? "", Cash, Cheque, CreditCard, Voucher, BankTransfer) > 0)
                return false;
            Sql.Exec(conn, "INSERT INTO Payment (InvoiceNumber, PaymentDate, CustomerNumber, CustomerName, AccountNumber, Reference, [User], Amount, Cash, Cheque, CreditCard, Voucher, " +
                           "BankTransfer, Change, Receipt_Number, CashedUp, PaymentType, InvoiceBalance, TillName, CashDrawer, Loyalty, AuthCode, BranchCode) VALUES " +
                           "(@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21, @p22)",
                     InvoiceNumber ?? "", PaymentDate, CustomerNumber ?? "", CustomerName ?? "", AccountNumber ?? "", Reference ?? "", User ?? "", Math.Round(Amount, 2), Cash, Cheque,
                     CreditCard, Voucher, BankTransfer, Change, ReceiptNumber ?? "", CashedUp, PaymentType ?? "", InvoiceBalance, TillName ?? "", CashDrawer ?? "", Loyalty,
                     AuthCode ?? "", BranchCode ?? "");
            return true;
        }

        /// <summary>Moves Amount on (+) or off (-) the supplier's ageing column of the document date.</summary>
        public static void UpdateSupplierAgeing(string SupplierNumber, double Amount, string Sign, DateTime DocDate)
        {
            FinancialDL.UpdateSuppAgeingPeriod(SupplierNumber, Amount, Sign, FinancialDL.GetSupplierAgeingPeriod(SupplierNumber, DocDate));
        }

        /// <summary>Adds Amount (purchases negative, payments positive) to the supplier's balance of the financial period of Date.</summary>
        public static void UpdateSupplierBalancePurchases(string SupplierNumber, double Amount, DateTime Date)
        {
            string column = FinancialDL.PeriodColumn("Balance", Date);
            Sql.Exec(null, "UPDATE Supplier SET " + column + " = ISNULL(" + column + ", 0) + @p0 WHERE SupplierNumber = @p1", Math.Round(Amount, 2), SupplierNumber.Trim());
        }
        /// <summary>Moves Amount on (+) or off (-) the supplier's ageing column of AgeingDays (0, 30, 60, 90, 120).</summary>
        public static void UpdateSupplierAgeingPeriod(string SupplierNumber, int AgeingDays, double Amount, string Sign, SqlConnection conn = null)
        {
            FinancialDL.UpdateSuppAgeingPeriod(SupplierNumber, Amount, Sign, (Math.Min(Math.Max(AgeingDays, 0) / 30, 4) + 1).ToString("00"), conn);
        }

        /// <summary>A payment on the creditors' book entry ID: what was paid (added up), how, the reference and what is left.</summary>
        public static void UpdateAccPayablePayments(DateTime DatePaid, string PaymentRef, double AmountPaid, int PaidInFull, int Cheque, int Cash, int EFT, double Balance, int ID)
        {
            Sql.Exec(null, "UPDATE AccountsPayable SET DatePaid = @p0, PaymentRef = @p1, AmountPaid = ISNULL(AmountPaid, 0) + @p2, PaidInFull = @p3, Cheque = @p4, Cash = @p5, EFT = @p6, Balance = @p7 WHERE ID = @p8",
                     DatePaid, PaymentRef ?? "", Math.Round(AmountPaid, 2), PaidInFull == 1, Cheque == 1, Cash == 1, EFT == 1, Math.Round(Balance, 2), ID);
        }

        /// <summary>A discount (or other debit) of Amount taken on creditors' book entry ID.</summary>
        public static void UpdateAccPayableOtherDebit(int ID, double Amount)
        {
            Sql.Exec(null, "UPDATE AccountsPayable SET OtherDebit = ISNULL(OtherDebit, 0) + @p0 WHERE ID = @p1", Math.Round(Amount, 2), ID);
        }

        public static void UpdateAccPayablePaidInFull(int ID)
        {
            Sql.Exec(null, "UPDATE AccountsPayable SET PaidInFull = 1, Balance = 0 WHERE ID = @p0", ID);
        }

        /// <summary>The supplier journal lines of the order (or of the GRV) are marked paid in full or not.</summary>
        public static void UpdateSupplierJournalPaidInFullPO(string PONumber, bool Paid) { PaidInFull(PONumber, Paid); }
        public static void UpdateSupplierJournalPaidInFullGRV(string GRVNumber, bool Paid) { PaidInFull(GRVNumber, Paid); }

        static void PaidInFull(string Reference, bool Paid)
        {
            Sql.Exec(null, "UPDATE SupplierJournal SET PaidInFull = @p1 WHERE Reference = @p0", (Reference ?? "").Trim(), Paid);
        }

        /// <summary>The amount of the supplier journal line of the document (e.g. a GRV whose total changed).</summary>
        public static void UpdateSupplierJournalAmount(string Reference, double Amount)
        {
            Sql.Exec(null, "UPDATE SupplierJournal SET Amount = @p1 WHERE Reference = @p0", Reference.Trim(), Math.Round(Amount, 2));
        }

        public static void UpdateOrderClosed(string PONumber)
        {
            Sql.Exec(null, "UPDATE OrderHeader SET Closed = 1 WHERE OrderNumber = @p0", (PONumber ?? "").Trim());
        }

        /// <summary>The name the company trades under, for report headings (its company name when none is set).</summary>
        public static string GetTradingName()
        {
            string name = Sql.Text(null, "SELECT TOP 1 TradingName FROM Parameter ORDER BY ID").Trim();
            return name.Length > 0 ? name : Parameters.GetCompanyName();
        }

        /// <summary>Whether selling prices are kept including VAT (the company option RetailPriceInclusive).</summary>
        public static bool GetRetailPriceInclusive() { return Parameters.Flag("RetailPriceInclusive"); }

        /// <summary>Whether the loyalty member fee is charged (the company option MoolahMemberFee).</summary>
        public static bool GetMoolahMemberfeeEnable() { return Parameters.Flag("MoolahMemberFee"); }

        public class SuppNameList
        {
            public string SupplierNumber { get; set; }
            public string Name { get; set; }
        }

        /// <summary>What a refund slip prints.</summary>
        public class RefundReportInfo
        {
            public string CustNumber { get; set; }
            public string CustName { get; set; }
            public string InvoiceNumber { get; set; }
            public string CreditNoteNumber { get; set; }
            public string CreditExchangeNumber { get; set; }
            public DateTime RefundDate { get; set; }
            public double RefundAmount { get; set; }
            public string RefundMethod { get; set; }
            public string RefundType { get; set; }
            public string TillName { get; set; }
            public string CashDrawer { get; set; }
            public string UserName { get; set; }
        }

        /// <summary>The suppliers not deleted, local or international, by name.</summary>
        public static List<SuppNameList> GetSupplierList(bool IsInternational)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.Suppliers.Where(x => !x.Deleted && x.IsInternational == IsInternational).OrderBy(x => x.SupplierName)
                         .Select(x => new SuppNameList { SupplierNumber = x.SupplierNumber, Name = x.SupplierName }).ToList();
        }

        public static DateTime GetFirstFinancialPeriodThis() { return Convert.ToDateTime(Sql.Scalar(null, "SELECT TOP 1 PerStartThis01 FROM Parameter ORDER BY ID")); }
        public static DateTime GetFirstFinancialPeriodLast() { return Convert.ToDateTime(Sql.Scalar(null, "SELECT TOP 1 PerStartLast01 FROM Parameter ORDER BY ID")); }

        /// <summary>The amount invoice totals are rounded to (e.g. 10 for ten cents; 0 for none).</summary>
        public static double GetRounding() { return Sql.Number(null, "SELECT TOP 1 Rounding FROM Parameter ORDER BY ID"); }

        /// <summary>Whether a layby/order invoice needs a minimum deposit, whether all invoices do, and the percentage.</summary>
        public static bool GetMinimumInvoiceDepositEnable() { return Parameters.Flag("MinimumInvoiceDepositEnable"); }
        public static bool GetMinimumInvoiceDepositAllEnable() { return Parameters.Flag("MinimumInvoiceDepositAllEnable"); }
        public static double GetMinimumInvoiceDeposit() { return Sql.Number(null, "SELECT TOP 1 MinimumInvoiceDeposit FROM Parameter ORDER BY ID"); }

        /// <summary>
        /// Whether the item needs a deposit by its group, type or brand: Codes rows of CodeType
        /// DepositRequired name in LinkGroup which (Group, Type or Brand), in Code1 its value and
        /// in CodeNo1 the deposit percentage. Perc gets the highest percentage that applies.
        /// </summary>
        public static bool IsItemInGTBDepositRequired(string PartNumber, ref double Perc)
        {
            object[] item = Sql.Rows(null, "SELECT InventoryGroup, InventoryType, InventoryCategory FROM Inventory WHERE PartNumber = @p0", (PartNumber ?? "").Trim()).Find(x => true);
            if (item == null) return false;
            bool found = false;
            foreach (object[] row in Sql.Rows(null, "SELECT LinkGroup, Code1, CodeNo1 FROM Codes WHERE CodeType = 'DepositRequired' AND Active = 1"))
            {
                int at = Array.IndexOf(new[] { "GROUP", "TYPE", "BRAND" }, Convert.ToString(row[0]).Trim().ToUpper());
                double perc;
                if (at < 0 || !string.Equals(Convert.ToString(item[at]).Trim(), Convert.ToString(row[1]).Trim(), StringComparison.OrdinalIgnoreCase)
                    || !double.TryParse(Convert.ToString(row[2]), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out perc))
                    continue;
                Perc = found ? Math.Max(Perc, perc) : perc;
                found = true;
            }
            return found;
        }

        public static bool GetPrintA4Receipt() { return Parameters.Flag("PrintA4Receipt"); }
        /// <summary>Whether a new customer starts as an account customer.</summary>
        public static bool GetDefaultNewCustAccount() { return Parameters.Flag("DefaultNewCustAccount"); }
        public static bool EnableCustAgeingByStatementDate() { return Parameters.Flag("EnableCustAgeingByStatementDate"); }
        /// <summary>Whether account invoices are mailed to the customer.</summary>
        public static bool IsAccInvoiceMialEnabled() { return Parameters.Flag("AccInvoiceMailEnabled"); }

        /// <summary>The supplier's invoice is entered on the creditors' book entry of the GRV.</summary>
        public static void UpdateAccPayableGRV(string GRVNumber, string SupInvNo, DateTime SupInvDate, double Exclusive, double VAT, double Inclusive, DateTime DueDate, DateTime DiscountDate)
        {
            Sql.Exec(null, "UPDATE AccountsPayable SET SupInvNo = @p1, SupInvDate = @p2, SupInvExl = @p3, SupInvVAT = @p4, SupInvTotal = @p5, InvDueDate = @p6, DiscountDueDate = @p7 WHERE GRVNumber = @p0",
                     GRVNumber.Trim(), SupInvNo ?? "", SupInvDate, Math.Round(Exclusive, 2), Math.Round(VAT, 2), Math.Round(Inclusive, 2), DueDate, DiscountDate);
        }

        public static void UpdateACCPayableBalance(string GRVNumber, double Balance)
        {
            Sql.Exec(null, "UPDATE AccountsPayable SET Balance = @p1 WHERE GRVNumber = @p0", GRVNumber.Trim(), Math.Round(Balance, 2));
        }

        /// <summary>Links a GRV received against a paid-on-order PO (and the supplier's invoice) to that order.</summary>
        public static void InsertPOPORef(string PONumber, string GRVNumber, string SupInvNo)
        {
            Sql.Exec(null, "INSERT INTO POPORef (PONumber, GRVNumber, SupInvNo) VALUES (@p0, @p1, @p2)", (PONumber ?? "").Trim(), (GRVNumber ?? "").Trim(), SupInvNo ?? "");
        }

        public static void RefreshSupplierAgeing(string SupplierNumber) { SupplierLINQ.RefreshSupplierAgeing(SupplierNumber); }

        /// <summary>A payment (or, negative, a refund) on the customer's finance contract LoanApplicationID.</summary>
        public static void InsertPeerFinPayment(string Client, DateTime PaymentDate, string ReceiptNumber, double Amount, int LoanApplicationID, string UserName, string JournalType)
        {
            Sql.Exec(null, "INSERT INTO PFPayments (Client, PaymentDate, ReceiptNumber, Amount, LoanApplicationID, UserName, JournalType) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                     (Client ?? "").Trim(), PaymentDate, ReceiptNumber ?? "", Math.Round(Amount, 2), LoanApplicationID, UserName ?? "", JournalType ?? "");
        }

        /// <summary>A payment (or, negative, a refund) on lay-by LayByID.</summary>
        public static void InsertLayByPayment(string Client, DateTime PaymentDate, string ReceiptNumber, double Amount, int LayByID, string UserName, string JournalType)
        {
            Sql.Exec(null, "INSERT INTO LBPayments (Client, PaymentDate, ReceiptNumber, Amount, LayByID, UserName, JournalType) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                     (Client ?? "").Trim(), PaymentDate, ReceiptNumber ?? "", Math.Round(Amount, 2), LayByID, UserName ?? "", JournalType ?? "");
        }
    }
}
