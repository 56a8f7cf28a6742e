using System;
using System.Linq;

namespace MelvinixDataLib
{
    /// <summary>
    /// The company's settings on its system parameter row (table Parameter): name, VAT rate,
    /// document captions, the first day of the financial year and the options screens switch on.
    /// </summary>
    public static class Parameters
    {
        public static string GetCompanyName() { return Text("CompanyName"); }

        /// <summary>The VAT rate in percent (15 for 15%).</summary>
        public static double GetVAT() { return Sql.Number(null, "SELECT TOP 1 VAT FROM Parameter ORDER BY ID"); }

        /// <summary>The caption printed on quotations (e.g. "Quotation" or "Estimate").</summary>
        public static string GetQuotationString() { return Text("QuotationString"); }

        public static string GetInvoiceExtraTypeString() { return Text("InvoiceExtraType"); }

        /// <summary>The first day of this financial year: the start of its first period.</summary>
        public static DateTime GetFirstPeriodThis()
        {
            using (MelvinixDataContext db = Sql.Context())
                return Convert.ToDateTime(db.Parameters.OrderBy(x => x.ID).Select(x => x.PerStartThis01).First());
        }

        public static bool EnableAverageCost() { return Flag("EnableAverageCost"); }
        public static bool EnableCashInvoicePaymentLater() { return Flag("EnableCashInvoicePaymentLater"); }
        public static bool EnableGenSign() { return Flag("EnableGenSign"); }
        public static bool EnableInvoiceExtra() { return Flag("EnableInvoiceExtra"); }
        public static bool EnforceCustDetail() { return Flag("EnforceCustDetail"); }
        public static bool DisableInvoiceWhenCustIsOnHold() { return Flag("DisableInvoiceWhenCustIsOnHold"); }
        /// <summary>Whether an invoice may stay open while it is financed (finance contracts on open invoices).</summary>
        public static bool AllowOpenInvoiceFinance() { return Flag("AllowOpenInvoiceFinance"); }

        static string Text(string Column)
        {
            return Sql.Text(null, "SELECT TOP 1 " + Column + " FROM Parameter ORDER BY ID").Trim();
        }

        internal static bool Flag(string Column)
        {
            return Sql.Number(null, "SELECT TOP 1 CASE WHEN " + Column + " = 1 THEN 1 ELSE 0 END FROM Parameter ORDER BY ID") == 1;
        }
    }
}
