using System;
using System.Linq;

namespace MelvinixDataLib
{
    /// <summary>
    /// Makes sure a new invoice header never takes a number another invoice already has: the
    /// number the screen reserved is checked against the saved invoices just before the insert, and
    /// replaced by the next free pool number when taken.
    /// </summary>
    public static class InvoiceNumberGuard
    {
        /// <summary>
        /// Gives IVH a free invoice number (its reserved one when still free), queues it for insert
        /// on db and calls back with the number and its pool entry.
        /// </summary>
        public static void InsertNewHeader(MelvinixDataContext db, InvoiceHeader IVH, Action<string, int> NumberAssigned)
        {
            string series = NumberPool.Series(NumberPool.NumberType.Invoice);
            string number = (IVH.InvoiceNumber ?? "").Trim();
            int poolField = (int)Sql.Number(null, "SELECT MAX(PoolField) FROM NumberPool WHERE NumberType = @p0 AND Number = @p1", series, number);
            while (number.Length == 0 || db.InvoiceHeaders.Any(x => x.InvoiceNumber == number))
            {
                // The number is on a saved invoice already: it stays used, and the next one is taken.
                if (poolField > 0) NumberPool.SetAsUsedPoolNumber(poolField, NumberPool.NumberType.Invoice);
                string[] next = NumberPool.GetNextItemNumber(NumberPool.NumberType.Invoice).Split(',');
                number = next[0].Trim();
                poolField = Convert.ToInt32(next[1]);
            }
            IVH.InvoiceNumber = number;
            db.InvoiceHeaders.InsertOnSubmit(IVH);
            NumberAssigned(number, poolField);
        }

        /// <summary>
        /// A new invoice that was saved open but is abandoned: its serials, lines and header are
        /// removed so that its number can go back to the pool. A closed invoice is never removed.
        /// </summary>
        public static void CancelNewInvoice(MelvinixDataContext db, string InvoiceNumber)
        {
            string number = (InvoiceNumber ?? "").Trim();
            if (number.Length == 0) return;
            if (db.InvoiceHeaders.Any(x => x.InvoiceNumber == number && x.TransactionClosed))
                throw new InvalidOperationException("Invoice " + number + " is closed and can't be cancelled.");
            SharedTransaction.Run(db, conn =>
            {
                db.ExecuteCommand("DELETE FROM InvoiceSerials WHERE InvoiceNumber = {0}", number);
                db.ExecuteCommand("DELETE FROM InvoiceLine WHERE InvoiceNumber = {0}", number);
                db.ExecuteCommand("DELETE FROM InvoiceHeader WHERE InvoiceNumber = {0} AND TransactionClosed = 0", number);
            });
        }
    }
}
