using System;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using System.Linq;

namespace MelvinixDataLib
{
    /// <summary>
    /// Document and account numbers (invoices, GRVs, orders, receipts, customers, ...). Each series
    /// (NumberSeries: NumberType, Prefix, NextNumber) hands out its numbers through a pool (table
    /// NumberPool: PoolField identity, NumberType, Number, Status, DateTaken). CheckPool makes sure a
    /// free number waits in the pool; GetNextItemNumber reserves one and returns "number,poolField";
    /// SetAsUsedPoolNumber marks it used once the document is saved, after which it is never handed
    /// out again; CancelPoolNumber gives a reserved, unused number back to the pool.
    /// The many NumberType names the screens use for one document kind share one series.
    /// </summary>
    public static class NumberPool
    {
        public enum NumberType
        {
            Undefined, CCV, CCVN, CCVNO, CCV_Entry, COEX, CONSINV, CUSTOMERNUMBER, CashDisbursement, CreditExchange,
            CreditExchangeNote, CreditNote, CreditNotes, Customer, CustomerNumber, DISBURSEMENT, DisbursementNum, GRVN,
            GRVNumber, GetGRVNum, GoodsReceivedVoucher, INVOICE, Invoice, InvoiceCons, PO, PONumber, POrder, PaymentNum,
            PaymentRef, PurchaseOrder, Purchase_Order_No, Quote, Receipt, SUPPLIERNUMBER, ShortSupply, Supplier,
            ntCheckSupplier, ClosedInvoice
        }

        /// <summary>Names of the prefix settings the screens pass to CheckPool (kept with the series).</summary>
        public static class PrefixField
        {
            public const string AccountsBook = "AccountsBook";
            public const string Barcode = "Barcode";
            public const string CCV = "CCV";
            public const string CCVN = "CCVN";
            public const string CCVPrefix = "CCVPrefix";
            public const string COEX = "COEX";
            public const string CONSINV = "CONSINV";
            public const string CUSTOMER = "CUSTOMER";
            public const string CrPre = "CrPre";
            public const string CreditExchangeNote = "CreditExchangeNote";
            public const string CreditNotesPrefix = "CreditNotesPrefix";
            public const string Customers_Custcat = "Customers_Custcat";
            public const string DisbursementNumPrefix = "DisbursementNumPrefix";
            public const string DisbursementPrefix = "DisbursementPrefix";
            public const string GRVN = "GRVN";
            public const string GRVPrefix = "GRVPrefix";
            public const string Invoice = "Invoice";
            public const string InvoiceCons = "InvoiceCons";
            public const string MidPrefix = "MidPrefix";
            public const string NumberPoolCustNumber = "NumberPoolCustNumber";
            public const string PO = "PO";
            public const string PaymentNumPrefix = "PaymentNumPrefix";
            public const string PaymentPrefix = "PaymentPrefix";
            public const string PrefixField4 = "PrefixField4";
            public const string Quote = "Quote";
            public const string RetailCreditExchange = "RetailCreditExchange";
            public const string SUPPLIER = "SUPPLIER";
            public const string lbl007_PONumber = "lbl007_PONumber";
            public const string pCheckSupplier = "pCheckSupplier";
        }

        /// <summary>Names of the number settings the screens pass to CheckPool (kept with the series).</summary>
        public static class NumberField
        {
            public const string AccountsBook = "AccountsBook";
            public const string Barcode = "Barcode";
            public const string CCV = "CCV";
            public const string CCVNumber = "CCVNumber";
            public const string COEX = "COEX";
            public const string CONSINV = "CONSINV";
            public const string CUSTOMERNUMBER = "CUSTOMERNUMBER";
            public const string CreditExchangeNote = "CreditExchangeNote";
            public const string CreditN = "CreditN";
            public const string CreditNotesNumber = "CreditNotesNumber";
            public const string Customers_CustomerCat = "Customers_CustomerCat";
            public const string DisbursementNum = "DisbursementNum";
            public const string DisbursementPrefixField = "DisbursementPrefixField";
            public const string Field7 = "Field7";
            public const string GRVN = "GRVN";
            public const string GRVNumber = "GRVNumber";
            public const string Internal = "Internal";
            public const string InvoiceCons = "InvoiceCons";
            public const string NowSeven = "NowSeven";
            public const string Number = "Number";
            public const string NumberField5 = "NumberField5";
            public const string PO = "PO";
            public const string PaymentNum = "PaymentNum";
            public const string PaymentPrefixField = "PaymentPrefixField";
            public const string Quote = "Quote";
            public const string RetailCreditExchange = "RetailCreditExchange";
            public const string SUPPLIERNUMBER = "SUPPLIERNUMBER";
            public const string fCheckSupplier = "fCheckSupplier";
            public const string numbCustomer = "numbCustomer";
        }

        const int Free = 0, Reserved = 1, Used = 2;

        /// <summary>The series a NumberType draws from.</summary>
        public static string Series(NumberType Type)
        {
            switch (Type)
            {
                case NumberType.CCV: case NumberType.CCVN: case NumberType.CCVNO: case NumberType.CCV_Entry: return "CCV";
                case NumberType.COEX: case NumberType.CreditExchange: case NumberType.CreditExchangeNote: return "COEX";
                case NumberType.CONSINV: case NumberType.InvoiceCons: return "CONSINV";
                case NumberType.CUSTOMERNUMBER: case NumberType.Customer: case NumberType.CustomerNumber: return "CUSTOMER";
                case NumberType.SUPPLIERNUMBER: case NumberType.Supplier: case NumberType.ntCheckSupplier: return "SUPPLIER";
                case NumberType.CashDisbursement: case NumberType.DISBURSEMENT: case NumberType.DisbursementNum: return "DISBURSEMENT";
                case NumberType.CreditNote: case NumberType.CreditNotes: return "CREDITNOTE";
                case NumberType.GRVN: case NumberType.GRVNumber: case NumberType.GetGRVNum: case NumberType.GoodsReceivedVoucher: return "GRV";
                case NumberType.INVOICE: case NumberType.Invoice: case NumberType.ClosedInvoice: return "INVOICE";
                case NumberType.PO: case NumberType.PONumber: case NumberType.POrder: case NumberType.PurchaseOrder: case NumberType.Purchase_Order_No: return "PO";
                case NumberType.PaymentNum: case NumberType.PaymentRef: return "PAYMENT";
                default: return Type.ToString().ToUpper();
            }
        }

        /// <summary>
        /// Makes sure the series has a free number in the pool: when none waits, the series counter
        /// is moved on first (the UPDATE locks the series row until the insert is done, so two
        /// stations never draw the same number) and the number it passed is put in the pool.
        /// </summary>
        public static void CheckPool(string Prefix, string Number, NumberType Type, SqlConnection conn = null)
        {
            string series = Series(Type);
            conn = conn ?? SharedTransaction.Current;
            if (Sql.Number(conn, "SELECT COUNT(*) FROM NumberPool WHERE NumberType = @p0 AND Status = @p1", series, Free) > 0)
                return;
            using (SqlConnection own = conn == null ? new SqlConnection(Sql.ConnectionString) : null)
            {
                SqlConnection c = conn ?? own;
                if (c.State != System.Data.ConnectionState.Open) c.Open();
                SqlTransaction tx = conn == null ? c.BeginTransaction() : null;
                try
                {
                    Exec(c, tx, "UPDATE NumberSeries SET NextNumber = NextNumber + 1 WHERE NumberType = @p0", series);
                    object[] row = Row(c, tx, "SELECT Prefix, NextNumber FROM NumberSeries WHERE NumberType = @p0", series);
                    if (row == null)
                    {
                        Exec(c, tx, "INSERT INTO NumberSeries (NumberType, Prefix, PrefixField, NumberField, NextNumber) VALUES (@p0, @p1, @p2, @p3, @p4)", series, "", Prefix ?? "", Number ?? "", 2);
                        row = new object[] { "", 2 };
                    }
                    string number = (row[0] == null || row[0] is DBNull ? "" : row[0].ToString().Trim()) + (Convert.ToInt32(row[1]) - 1);
                    Exec(c, tx, "INSERT INTO NumberPool (NumberType, Number, Status, DateTaken) VALUES (@p0, @p1, @p2, NULL)", series, number, Free);
                    if (tx != null) tx.Commit();
                }
                catch
                {
                    if (tx != null) tx.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Reserves the lowest free number of the series and returns "number,poolField". A number
        /// another station reserved in the same instant is skipped (the UPDATE only takes a free
        /// row), and an empty pool is topped up first.
        /// </summary>
        public static string GetNextItemNumber(NumberType Type, SqlConnection conn = null)
        {
            string series = Series(Type);
            for (int attempt = 0; attempt < 20; attempt++)
            {
                object[] row = Sql.Rows(conn, "SELECT PoolField, Number FROM NumberPool WHERE NumberType = @p0 AND Status = @p1 ORDER BY PoolField", series, Free).FirstOrDefault();
                if (row == null)
                {
                    CheckPool(null, null, Type, conn);
                    continue;
                }
                int poolField = Convert.ToInt32(row[0]);
                if (Sql.Exec(conn, "UPDATE NumberPool SET Status = @p0, DateTaken = @p1 WHERE PoolField = @p2 AND Status = @p3", Reserved, DateTime.Now, poolField, Free) == 1)
                    return row[1].ToString().Trim() + "," + poolField;
            }
            throw new InvalidOperationException("No number could be reserved for " + series + ".");
        }

        /// <summary>The reserved number is now on a saved document: it leaves the pool for good.</summary>
        public static void SetAsUsedPoolNumber(int PoolField, NumberType Type, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE NumberPool SET Status = @p0, DateTaken = @p1 WHERE PoolField = @p2", Used, DateTime.Now, PoolField);
        }

        public static void SetAsUsedPoolNumber(string Number, int PoolField, NumberType Type, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE NumberPool SET Status = @p0, DateTaken = @p1 WHERE PoolField = @p2 AND Number = @p3", Used, DateTime.Now, PoolField, (Number ?? "").Trim());
        }

        /// <summary>
        /// The document was not saved: its reserved number goes back to the pool for the next one.
        /// A number already used stays used.
        /// </summary>
        public static void CancelPoolNumber(string Number, int PoolField, NumberType Type, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE NumberPool SET Status = @p0, DateTaken = NULL WHERE PoolField = @p1 AND Number = @p2 AND Status = @p3", Free, PoolField, (Number ?? "").Trim(), Reserved);
        }

        /// <summary>
        /// Takes the next number of a series straight from its counter (for numbers used at once,
        /// such as barcodes): the UPDATE moves the counter first, so no number is given twice.
        /// </summary>
        internal static int NextInSeries(string Series)
        {
            SqlConnection conn = SharedTransaction.Current;
            using (SqlConnection own = conn == null ? new SqlConnection(Sql.ConnectionString) : null)
            {
                SqlConnection c = conn ?? own;
                if (c.State != System.Data.ConnectionState.Open) c.Open();
                // The series row stays locked from the UPDATE to the commit, so two stations
                // never read the same number.
                SqlTransaction tx = conn == null ? c.BeginTransaction() : null;
                try
                {
                    if (Exec(c, tx, "UPDATE NumberSeries SET NextNumber = NextNumber + 1 WHERE NumberType = @p0", Series) == 0)
                        Exec(c, tx, "INSERT INTO NumberSeries (NumberType, Prefix, PrefixField, NumberField, NextNumber) VALUES (@p0, '', '', '', 2)", Series);
                    int number = Convert.ToInt32(Row(c, tx, "SELECT NextNumber FROM NumberSeries WHERE NumberType = @p0", Series)[0]) - 1;
                    if (tx != null) tx.Commit();
                    return number;
                }
                catch
                {
                    if (tx != null) tx.Rollback();
                    throw;
                }
            }
        }

        static int Exec(SqlConnection c, SqlTransaction tx, string text, params object[] args)
        {
            using (SqlCommand cmd = Make(c, tx, text, args)) return cmd.ExecuteNonQuery();
        }

        static object[] Row(SqlConnection c, SqlTransaction tx, string text, params object[] args)
        {
            using (SqlCommand cmd = Make(c, tx, text, args))
            using (SqlDataReader rd = cmd.ExecuteReader())
            {
                if (!rd.Read()) return null;
                object[] row = new object[rd.FieldCount];
                rd.GetValues(row);
                return row;
            }
        }

        static SqlCommand Make(SqlConnection c, SqlTransaction tx, string text, object[] args)
        {
            SqlCommand cmd = new SqlCommand(text, c, tx ?? SharedTransaction.For(c));
            for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            return cmd;
        }
    }

    /// <summary>The LINQ-era entry to the same pool.</summary>
    public static class NumberpoolDLLinq
    {
        public enum NumberType { Customer, CustomerNumber, Invoice, ClosedInvoice }

        public static string GetNextItemNumber(NumberType Type)
        {
            return NumberPool.GetNextItemNumber((NumberPool.NumberType)Enum.Parse(typeof(NumberPool.NumberType), Type.ToString()));
        }

        /// <summary>
        /// Numbers reserved more than a day ago whose document was never saved nor cancelled (a
        /// station closed mid-way) go back to the pool; used numbers are left alone.
        /// </summary>
        public static void CleanUpNumberPool()
        {
            Sql.Exec(null, "UPDATE NumberPool SET Status = 0, DateTaken = NULL WHERE Status = 1 AND DateTaken < @p0", DateTime.Now.AddDays(-1));
        }
    }

    /// <summary>A number of a series in the pool (Status 0 free, 1 reserved, 2 used).</summary>
    [Table(Name = "dbo.NumberPool")]
    public class NumberPoolEntry
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int PoolField { get; set; }
        [Column] public string NumberType { get; set; }
        [Column] public string Number { get; set; }
        [Column] public int Status { get; set; }
        [Column] public DateTime? DateTaken { get; set; }
    }

    /// <summary>A number series: its prefix and the next number it will put in the pool.</summary>
    [Table(Name = "dbo.NumberSeries")]
    public class NumberSeries
    {
        [Column(IsPrimaryKey = true)] public string NumberType { get; set; }
        [Column] public string Prefix { get; set; }
        [Column] public string PrefixField { get; set; }
        [Column] public string NumberField { get; set; }
        [Column] public int NextNumber { get; set; }
    }
}
