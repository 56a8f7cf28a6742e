/*
 * Reads the finance module's numeric settings from appSettings and works on finance contracts
 * (PFFinance) through MelvinixDataContext, with each call opening and disposing its own context.
 * clsPFGeneral turns comma-separated settings into fixed-length arrays. clsTransactions uses its
 * processing percentage when it adds a fee line to an invoice. The changing calls of
 * clsTransactions check PubClass.MelvinixFinancingM first and throw InvalidOperationException
 * before touching the database. The forms build on FinanceForm, which lists a customer's contracts
 * through GetFinanceRecords.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using MelvinixDataLib;
using MelvinixShared;

namespace MelvinixFinance
{
    /// <summary>
    /// Settings of the customer finance module, from appSettings as comma-separated numbers:
    /// PFDepositPercentages (minimum, default), PFProcessingPercentages (fee) and
    /// PFProcessingFeeOptions (fee shown, fee added to the invoice).
    /// </summary>
    public static class clsPFGeneral
    {
        /// <summary>
        /// Always returns exactly count values: entries past count are ignored and missing or
        /// unparsable ones stay 0, so "15, 10" gives [15, 10] and "abc" gives [0, 0]. Parsing uses
        /// the invariant culture, so a decimal is written with a point.
        /// </summary>
        private static double[] Numbers(string key, int count)
        {
            double[] r = new double[count];
            // A missing key becomes an empty string, whose single part fails to parse and leaves
            // every value 0.
            string[] parts = (ConfigurationManager.AppSettings[key] ?? "").Split(',');
            for (int i = 0; i < count && i < parts.Length; i++)
                double.TryParse(parts[i], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out r[i]);
            return r;
        }

        public static double[] GetDepositPercentages() { return Numbers("PFDepositPercentages", 2); }
        public static double[] GetProcessingPercentages() { return Numbers("PFProcessingPercentages", 1); }
        /// <summary>
        /// Any non-zero number means true, so "1,0" gives [true, false].
        /// </summary>
        public static bool[] GetProcessingFeeOptions() { return Numbers("PFProcessingFeeOptions", 2).Select(x => x != 0).ToArray(); }
    }

    /// <summary>The finance contracts (PFFinance) of the customer finance module, licensed by PubClass.MelvinixFinancingM.</summary>
    public static class clsTransactions
    {
        public enum TransactionClientFilter { byCustomerNumber, byInvoiceNumber }

        private static void RequireLicence()
        {
            if (!global::melvinix.PubClass.MelvinixFinancingM)
                throw new InvalidOperationException(LicensedModuleForm.NotLicensedText("Finance"));
        }

        /// <summary>
        /// By customer, the customer's invoice numbers are fetched first and the contracts on those
        /// invoices are returned; a customer with no invoices gets an empty list.
        /// </summary>
        public static List<PFFinance> GetFinanceRecords(TransactionClientFilter filter, string value)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                if (filter == TransactionClientFilter.byInvoiceNumber)
                    return db.PFFinances.Where(x => x.InvoiceNumber == value).ToList();
                List<string> invoices = db.InvoiceHeaders.Where(h => h.CustomerNumber == value).Select(h => h.InvoiceNumber).ToList();
                return db.PFFinances.Where(x => invoices.Contains(x.InvoiceNumber)).ToList();
            }
        }

        /// <summary>
        /// Returns false when no contract has the ID or it is cancelled; otherwise marks the first
        /// match releasable and returns true, also when it was already released.
        /// </summary>
        public static bool ReleaseAsset(string customerNumber, int loanApplicationId)
        {
            RequireLicence();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                PFFinance f = db.PFFinances.FirstOrDefault(x => x.LoanApplicationID == loanApplicationId);
                if (f == null || f.ContractCancelled) return false;
                f.AllowItemRelease = true;
                db.SubmitChanges();
                return true;
            }
        }

        /// <summary>
        /// The contract must match both ID and invoice number; cancelling it a second time returns
        /// false because it is already cancelled.
        /// </summary>
        public static bool CancelFinance(string customerNumber, int loanApplicationId, string invoiceNumber, string reason)
        {
            RequireLicence();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                PFFinance f = db.PFFinances.FirstOrDefault(x => x.LoanApplicationID == loanApplicationId && x.InvoiceNumber == invoiceNumber);
                if (f == null || f.ContractCancelled) return false;
                f.ContractCancelled = true;
                db.SubmitChanges();
                return true;
            }
        }

        /// <summary>Adds the processing fee line (part number PFProcFee) to the invoice.</summary>
        public static void InsertPFProcessingFeeInInvoice(string invoiceNumber)
        {
            RequireLicence();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The total is taken before the fee line is added, so the fee is not charged on
                // itself, and an invoice without lines sums to 0. Each call adds another fee line,
                // and a later call's total includes the earlier fee.
                double total = db.InvoiceLines.Where(l => l.InvoiceNumber == invoiceNumber).Sum(l => l.Discounted_Total) ?? 0;
                // The percentage array always has one entry, 0 when unset; a total of 1000 at 5
                // percent gives a fee of 50.00.
                double fee = Math.Round(total * clsPFGeneral.GetProcessingPercentages()[0] / 100, 2);
                db.InvoiceLines.InsertOnSubmit(new InvoiceLine { InvoiceNumber = invoiceNumber, PartNumber = "PFProcFee", Description = "Finance processing fee", Quantity = 1, Discounted_Total = fee });
                db.SubmitChanges();
            }
        }
    }

    /// <summary>Base of the finance module's forms, listing the finance contracts of the invoice or customer.</summary>
    public class FinanceForm : LicensedModuleForm
    {
        public string CustomerNumber { get; set; }

        public FinanceForm(string caption) : base("Finance", () => global::melvinix.PubClass.MelvinixFinancingM, caption)
        {
        }

        /// <summary>
        /// Every finance form lists the contracts on the invoices of CustomerNumber, read when the
        /// module data loads.
        /// </summary>
        protected override object LoadModuleData()
        {
            return clsTransactions.GetFinanceRecords(clsTransactions.TransactionClientFilter.byCustomerNumber, CustomerNumber);
        }
    }

    /// <summary>
    /// The quote forms keep FinanceForm's listing, so CustomerNumber alone decides which contracts
    /// appear.
    /// </summary>
    public class frmQuote : FinanceForm
    {
        public string Invoicenumber { get; set; }
        public InvoiceHeader INV { get; set; }
        public decimal InvoiceAmount { get; set; }
        public double? Deposit { get; set; }
        public string ItemDescription { get; set; }
        public bool IsFromInvoice { get; set; }
        public bool ISFromClient { get; set; }
        public bool QuoteOnly { get; set; }

        public frmQuote() : base("Finance Quote") { }
    }

    public class frmViewQuote : FinanceForm
    {
        public int QuoteId { get; set; }
        public int LoanApplicationId { get; set; }
        public PFFinance PF { get; set; }

        public frmViewQuote() : base("Finance Quote") { }
    }
}
