using System.Data.SqlClient;

namespace MelvinixDataLib
{
    /// <summary>A customer's contact details, notes, legal notes and credit for the sales and communication screens.</summary>
    public static class CustomerCommDL
    {
        public static string GetCustName(string CustomerNumber) { return Text("CustomerName", CustomerNumber); }
        public static string GetCustCell(string CustomerNumber) { return Text("TelCellNumber", CustomerNumber); }
        public static string GetCustEMail(string CustomerNumber) { return Text("EmailAddress", CustomerNumber); }
        public static string GetCustNotes(string CustomerNumber) { return Text("Notes", CustomerNumber); }
        public static string GetCustLegalNotes(string CustomerNumber) { return Text("LegalNotes", CustomerNumber); }

        /// <summary>The credit the customer still has available on account.</summary>
        public static double GetCustCreditBalance(string CustomerNumber)
        {
            return Sql.Number(null, "SELECT CreditBalance FROM Customer WHERE CustomerNumber = @p0", CustomerNumber.Trim());
        }

        public static double GetCustCreditLimit(string CustomerNumber)
        {
            return Sql.Number(null, "SELECT CreditLimit FROM Customer WHERE CustomerNumber = @p0", CustomerNumber.Trim());
        }

        /// <summary>Whether sales to the customer on account stop at the credit limit.</summary>
        public static bool GetCustEnforceCreditLimit(string CustomerNumber)
        {
            return Sql.Number(null, "SELECT COUNT(*) FROM Customer WHERE CustomerNumber = @p0 AND EnforceCreditLimit = 1", CustomerNumber.Trim()) > 0;
        }

        /// <summary>The customer's available credit after a sale or credit note, with the limit it is measured against.</summary>
        public static void UpdateCustCreditBalance(string CustomerNumber, double CreditBalance, double CreditLimit, SqlConnection conn = null)
        {
            Sql.Exec(conn, "UPDATE Customer SET CreditBalance = @p1, CreditLimit = @p2 WHERE CustomerNumber = @p0", CustomerNumber.Trim(), CreditBalance, CreditLimit);
        }

        /// <summary>Adds the note (which brings its own line break) after the customer's notes.</summary>
        public static void UpdateCustNotes(string CustomerNumber, string Note) { Append("Notes", CustomerNumber, Note); }
        public static void UpdateCustLegalNotes(string CustomerNumber, string Note) { Append("LegalNotes", CustomerNumber, Note); }

        /// <summary>Replaces the customer's notes.</summary>
        public static void ReplaceCustNotes(string CustomerNumber, string Notes)
        {
            Sql.Exec(null, "UPDATE Customer SET Notes = @p1 WHERE CustomerNumber = @p0", (CustomerNumber ?? "").Trim(), Notes ?? "");
        }

        public static void ReplaceCustLegalNotes(string CustomerNumber, string Notes)
        {
            Sql.Exec(null, "UPDATE Customer SET LegalNotes = @p1 WHERE CustomerNumber = @p0", CustomerNumber.Trim(), Notes ?? "");
        }

        /// <summary>The account was handed over for legal action (1) or taken back (0).</summary>
        public static void UpdateLegalActionTaken(string CustomerNumber, int Taken)
        {
            Sql.Exec(null, "UPDATE Customer SET LegalActionTaken = @p1 WHERE CustomerNumber = @p0", CustomerNumber.Trim(), Taken == 1);
        }

        public static void UpdateLegalActionAmount(string CustomerNumber, double Amount)
        {
            Sql.Exec(null, "UPDATE Customer SET LegalActionAmount = @p1 WHERE CustomerNumber = @p0", CustomerNumber.Trim(), Amount);
        }

        public static void UpdateSupplierNotes(string SupplierNumber, string Note)
        {
            Sql.Exec(null, "UPDATE Supplier SET Notes = ISNULL(Notes, '') + @p1 WHERE SupplierNumber = @p0", SupplierNumber.Trim(), Note ?? "");
        }

        /// <summary>A customer may be deleted only with no documents or journal lines and nothing owed either way.</summary>
        public static bool CanDeleteCust(string CustomerNumber)
        {
            string c = (CustomerNumber ?? "").Trim();
            return Sql.Number(null, "SELECT (SELECT COUNT(*) FROM InvoiceHeader WHERE CustomerNumber = @p0) + (SELECT COUNT(*) FROM QuoteHeader WHERE CustomerNumber = @p0) + " +
                                    "(SELECT COUNT(*) FROM CreditNoteHeader WHERE CustomerNumber = @p0) + (SELECT COUNT(*) FROM Journal WHERE Client = @p0) + " +
                                    "(SELECT COUNT(*) FROM Customer WHERE CustomerNumber = @p0 AND (Ageing01 <> 0 OR Ageing02 <> 0 OR Ageing03 <> 0 OR Ageing04 <> 0 OR Ageing05 <> 0))", c) == 0;
        }

        public static void DeleteFromCustomer(string CustomerNumber)
        {
            Sql.Exec(null, "DELETE FROM Customer WHERE CustomerNumber = @p0", CustomerNumber.Trim());
        }

        static string Text(string Column, string CustomerNumber)
        {
            return Sql.Text(null, "SELECT " + Column + " FROM Customer WHERE CustomerNumber = @p0", (CustomerNumber ?? "").Trim()).Trim();
        }

        static void Append(string Column, string CustomerNumber, string Note)
        {
            Sql.Exec(null, "UPDATE Customer SET " + Column + " = @p1 WHERE CustomerNumber = @p0", (CustomerNumber ?? "").Trim(), Text(Column, CustomerNumber) + (Note ?? ""));
        }
    }
}
