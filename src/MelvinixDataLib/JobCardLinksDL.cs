using System.Data.SqlClient;

namespace MelvinixDataLib
{
    /// <summary>The quotes and invoices made out for a job card (table JobCardLinks).</summary>
    public static class JobCardLinksDL
    {
        /// <summary>Job cards are a licensed module: a job card is only made while it is licensed.</summary>
        public static void CheckM21Status()
        {
            if (!melvinix.PubClass.JobCardM)
                throw new System.InvalidOperationException("The job card module is not licensed.");
        }

        /// <summary>Records the quote made for the job card, or updates whether it was accepted.</summary>
        public static void SaveJobCardQuote(string JobNumber, string QuoteNumber, bool Accepted)
        {
            if (Sql.Exec(null, "UPDATE JobCardLinks SET Accepted = @p2 WHERE JobNumber = @p0 AND QuoteNumber = @p1", JobNumber.Trim(), QuoteNumber.Trim(), Accepted) == 0)
                Sql.Exec(null, "INSERT INTO JobCardLinks (JobNumber, QuoteNumber, InvoiceNumber, Accepted) VALUES (@p0, @p1, '', @p2)", JobNumber.Trim(), QuoteNumber.Trim(), Accepted);
        }

        /// <summary>The job card was invoiced: its accepted quotes (or, with none, the job card itself) get the invoice number.</summary>
        public static void UpdateJobcardQuoteInvoiceNumbers(string JobNumber, string InvoiceNumber, SqlConnection conn = null)
        {
            if (Sql.Exec(conn, "UPDATE JobCardLinks SET InvoiceNumber = @p1 WHERE JobNumber = @p0 AND Accepted = 1", JobNumber.Trim(), InvoiceNumber.Trim()) == 0)
                Sql.Exec(conn, "INSERT INTO JobCardLinks (JobNumber, QuoteNumber, InvoiceNumber, Accepted) VALUES (@p0, '', @p1, 0)", JobNumber.Trim(), InvoiceNumber.Trim());
        }
    }
}
