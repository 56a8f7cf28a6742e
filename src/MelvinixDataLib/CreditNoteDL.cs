using System;

namespace MelvinixDataLib
{
    /// <summary>Refunds on credit notes.</summary>
    public static class CreditNoteDL
    {
        /// <summary>
        /// What may be paid back after a credit note of CreditAmount: at most the note, and only
        /// what the customer is owed - on account, the credit on its journal; else what was paid
        /// on the invoice (less refunds) beyond what the invoice still comes to after its credit notes.
        /// </summary>
        public static double GetRefundableAmount(string CustomerNumber, string InvoiceNumber, double CreditAmount)
        {
            double owed;
            if (Customers.IsCustAccount(CustomerNumber))
                owed = -Sql.Number(null, "SELECT SUM(Amount) FROM Journal WHERE Client = @p0", CustomerNumber.Trim());
            else
            {
                string inv = (InvoiceNumber ?? "").Trim();
                double paid = Sql.Number(null, "SELECT SUM(Amount) FROM Payment WHERE InvoiceNumber = @p0", inv);
                double total = Sql.Number(null, "SELECT SUM(Inclusive) FROM InvoiceHeader WHERE InvoiceNumber = @p0", inv);
                double credited = Sql.Number(null, "SELECT SUM(Inclusive) FROM CreditNoteHeader WHERE InvoiceNumber = @p0", inv);
                owed = paid - (total - credited);
            }
            return Math.Round(Math.Max(0, Math.Min(CreditAmount, owed)), 2);
        }
    }
}
