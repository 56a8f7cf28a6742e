using System;
using System.Data.SqlClient;

namespace MelvinixDataLib
{
    /// <summary>
    /// Invoices and the serial numbers on them: each movement of a serial-numbered unit (received,
    /// sold, returned, sent back to the supplier) is kept in SerialTransaction.
    /// </summary>
    public static class InvoiceDL
    {
        public enum TransType { GRV, In, trDisp, Credit, CCV, CCVOut }

        /// <summary>A movement of serial number SerialNumber of the item in Warehouse, on document TransactionNumber (User is who did it; the ledger keeps no user column).</summary>
        public static void SerialTransactionInsert(string Warehouse, string SerialNumber, TransType Type, string PartNumber, string User, string TransactionNumber, SqlConnection conn = null)
        {
            Sql.Exec(conn, "INSERT INTO SerialTransaction (WareHouse, SerialNumber, TransactionType, PartNumber, TransactionNumber) VALUES (@p0, @p1, @p2, @p3, @p4)",
                     (Warehouse ?? "").Trim(), (SerialNumber ?? "").Trim(), Type.ToString(), (PartNumber ?? "").Trim(), TransactionNumber ?? "");
        }

        /// <summary>The movement of the serial number of that kind in the warehouse is taken out again (its document was undone).</summary>
        public static void SerialTransactionDelete(string Warehouse, string SerialNumber, TransType Type, SqlConnection conn = null)
        {
            Sql.Exec(conn, "DELETE FROM SerialTransaction WHERE WareHouse = @p0 AND SerialNumber = @p1 AND TransactionType = @p2", (Warehouse ?? "").Trim(), (SerialNumber ?? "").Trim(), Type.ToString());
        }

        /// <summary>The serial number sold on the invoice for the item (empty when none).</summary>
        public static string GetInvoiceSerialItemNumber(string InvoiceNumber, string PartNumber)
        {
            return Sql.Text(null, "SELECT SerialNumber FROM InvoiceSerials WHERE InvoiceNumber = @p0 AND PartNumber = @p1", InvoiceNumber.Trim(), PartNumber.Trim()).Trim();
        }

        /// <summary>The serial number comes off the invoice.</summary>
        public static void InvoiceSerialDelete(string InvoiceNumber, string PartNumber, string SerialNumber, SqlConnection conn = null)
        {
            Sql.Exec(conn, "DELETE FROM InvoiceSerials WHERE InvoiceNumber = @p0 AND PartNumber = @p1 AND SerialNumber = @p2", InvoiceNumber.Trim(), PartNumber.Trim(), (SerialNumber ?? "").Trim());
        }

        public static DateTime GetInvoiceDate(string InvoiceNumber)
        {
            object date = Sql.Scalar(null, "SELECT InvoiceDate FROM InvoiceHeader WHERE InvoiceNumber = @p0", InvoiceNumber.Trim());
            if (date == null) throw new ArgumentException("No invoice " + InvoiceNumber, "InvoiceNumber");
            return Convert.ToDateTime(date);
        }

        public static bool IsInvoiceClosed(string InvoiceNumber)
        {
            return Sql.Number(null, "SELECT COUNT(*) FROM InvoiceHeader WHERE InvoiceNumber = @p0 AND TransactionClosed = 1", InvoiceNumber.Trim()) > 0;
        }

        /// <summary>The quotation was (1) or was not (0) turned into invoice InvoiceNumber.</summary>
        public static void UpdateQuoteInvoiced(string QuoteNumber, string InvoiceNumber, int Invoiced, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE QuoteHeader SET Invoiced = @p2, InvoiceNumber = @p1, Accepted = @p2 WHERE QuoteNumber = @p0", QuoteNumber.Trim(), Invoiced == 1 ? InvoiceNumber ?? "" : "", Invoiced == 1);
        }

        /// <summary>The invoice's salesman changes; false when there is no such invoice.</summary>
        public static bool UpdateInvoiceSalesPerson(string InvoiceNumber, string Salesman)
        {
            return Sql.Exec(null, "UPDATE InvoiceHeader SET Salesman = @p1 WHERE InvoiceNumber = @p0", InvoiceNumber.Trim(), Salesman ?? "") > 0;
        }
    }
}
