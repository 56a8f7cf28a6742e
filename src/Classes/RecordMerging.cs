/*
 * Folds a duplicate customer or supplier into the one that is kept, and finds candidates for such
 * merges. A merge repoints every linked table from the duplicate's number to the master's with
 * direct SQL updates, rewrites matching to-do rows, combines both records' notes onto the master,
 * and only then deletes the duplicate; it reports success as true or false rather than throwing.
 * Duplicates are found in two ways. One is an exact match on a space-stripped cell, IdCoNo or VAT
 * column. The other, for suppliers only, is an in-memory scan that compares name words, digit-only
 * VAT and cell numbers and lower-cased e-mail against every supplier. Results come back as the
 * flat CustMergRecords and SuppMergRecords rows declared here.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace MiraLin.Classes
{
    public static class RecordMerging
    {
        /// <summary>
        /// MasterCustNumber keeps its Customer row and gains every linked record; MergeCustNumber
        /// ends up with no linked rows and its Customer row deleted.
        /// </summary>
        public static bool MergeCustomerRecords(string MasterCustNumber, string MergeCustNumber)
        {
            bool retVal = false;

            try
            {
                using (MelvinixDataLib.MelvinixDataContext db = new MelvinixDataLib.MelvinixDataContext())
                MelvinixDataLib.SharedTransaction.Run(db, conn =>
                { 
                    // Each ExecuteCommand runs at once and repoints every row in its table; {0} is
                    // always the master and {1} the duplicate, passed as command parameters rather
                    // than pasted into the SQL text.
                    db.ExecuteCommand("UPDATE CCVHeader SET CustomerNumber = {0}  WHERE CustomerNumber = {1}", MasterCustNumber, MergeCustNumber);
                    db.ExecuteCommand("UPDATE CreditExchangeHeader SET CustomerNumber = {0}  WHERE CustomerNumber =  {1}", MasterCustNumber, MergeCustNumber);
                    db.ExecuteCommand("UPDATE CreditNoteHeader SET CustomerNumber = {0}  WHERE CustomerNumber =  {1}", MasterCustNumber, MergeCustNumber);
                    db.ExecuteCommand("UPDATE CustomerCommunication SET CustomerNumber = {0}  WHERE CustomerNumber =  {1}", MasterCustNumber, MergeCustNumber);
                    db.ExecuteCommand("UPDATE CustomerEmailAddress SET CustomerNumber = {0}  WHERE CustomerNumber =  {1}", MasterCustNumber, MergeCustNumber);
                    db.ExecuteCommand("UPDATE InventoryBackOrder SET CustomerNumber = {0}  WHERE CustomerNumber =  {1}", MasterCustNumber, MergeCustNumber);
                    db.ExecuteCommand("UPDATE InvoiceHeader SET CustomerNumber = {0}  WHERE CustomerNumber =  {1}", MasterCustNumber, MergeCustNumber);
                    db.ExecuteCommand("UPDATE JobCard SET CustomerNumber = {0}  WHERE CustomerNumber =  {1}", MasterCustNumber, MergeCustNumber);
                    // Journal and JournalLegal hold the customer number in a column named Client,
                    // not CustomerNumber.
                    db.ExecuteCommand("UPDATE Journal SET Client = {0}  WHERE Client  = {1}", MasterCustNumber, MergeCustNumber);
                    db.ExecuteCommand("UPDATE JournalLegal SET Client = {0}  WHERE Client =  {1}", MasterCustNumber, MergeCustNumber);
                    db.ExecuteCommand("UPDATE LegalyArmed SET CustomerNumber = {0}  WHERE CustomerNumber =  {1}", MasterCustNumber, MergeCustNumber);
                    db.ExecuteCommand("UPDATE Payment SET CustomerNumber = {0}  WHERE CustomerNumber =  {1}", MasterCustNumber, MergeCustNumber);
                    db.ExecuteCommand("UPDATE QuoteHeader SET CustomerNumber = {0}  WHERE CustomerNumber =  {1}", MasterCustNumber, MergeCustNumber);
                    db.ExecuteCommand("UPDATE Training SET CustomerNumber = {0}  WHERE CustomerNumber =  {1}", MasterCustNumber, MergeCustNumber);
                    // Files is matched by EntityNumber alone, the same column the supplier merge
                    // repoints.
                    db.ExecuteCommand("UPDATE Files SET EntityNumber = {0}  WHERE EntityNumber =  {1}", MasterCustNumber, MergeCustNumber);
                    // Matching is exact, so any to-do row whose CustSupNum is "CUST/" plus the
                    // duplicate's number is rewritten to the form "CUST/" plus
                    // the master number. The rows are loaded into a list first so they can be
                    // changed while looping.
                    foreach (var p in db.ToDoTables.Where(x => x.CustSupNum == "CUST/" + MergeCustNumber).ToList())
                    {
                        // Only rows of Type "CUSTOMER" also get TransNumber repointed; each row is
                        // submitted as soon as it is changed rather than all together after the
                        // loop.
                        p.CustSupNum = "CUST/" + MasterCustNumber; if(p.Type == "CUSTOMER") p.TransNumber = MasterCustNumber; db.SubmitChanges();
                    }
                    
                    // Both notes are read before the duplicate's row is deleted further down,
                    // which is why this step must stay ahead of the DELETE.
                    using (MelvinixDataLib.MelvinixDataContext dbNote = new MelvinixDataLib.MelvinixDataContext())                    
                    { 
                        var MergeNote = dbNote.Customers.Where(x => x.CustomerNumber == MergeCustNumber).Select(x => x.Notes).FirstOrDefault();
                        var MasterNote = dbNote.Customers.Where(x => x.CustomerNumber == MasterCustNumber).Select(x => x.Notes).FirstOrDefault();
                        // Merging C002 into C001 with notes "old" and "new" gives "Customer C002
                        // merged with C001", then "old", then "new" on separate lines; a missing
                        // or null note leaves an empty line.
                        var NewNote = $"Customer {MergeCustNumber} merged with {MasterCustNumber}\r\n{MergeNote}\r\n{MasterNote}";
                        
                        db.ExecuteCommand("UPDATE Customer SET Notes = {0}  WHERE CustomerNumber =  {1}", NewNote, MasterCustNumber);
                    }
                   
                    // Runs while the duplicate's Customer row still exists, between the note merge
                    // and the delete.
                    MelvinixDataLib.CustomerGroupSchema.Renumber(MergeCustNumber, MasterCustNumber, null);
                    // Deleting last means every earlier step can still find the duplicate by its
                    // number.
                    db.ExecuteCommand("DELETE FROM Customer WHERE CustomerNumber =  {0}", MergeCustNumber);
                });

                // Reached only when every command above has finished without an exception.
                retVal = true;
            }
            catch (Exception ex)
            {
                // Any exception ends the merge with false; the commands that had already run are
                // rolled back with the transaction.
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Exact-match lookup: IsCellNumber picks the cell column, otherwise IdCoNo is compared.
        /// Returns all matching customers, or an empty list when none match.
        /// </summary>
        public static List<CustMergRecords> GetDuplicateCustomers(string NumberChecked, bool IsCellNumber)
        {
            List<CustMergRecords> CustMergData = new List<CustMergRecords>();
            using (MelvinixDataLib.MelvinixDataContext db = new MelvinixDataLib.MelvinixDataContext())
            {
                // Only the column side is trimmed and stripped of spaces, so NumberChecked must
                // already be space-free: a stored " 082 123 4567" matches "0821234567", while the
                // input "082 123 4567" matches nothing. IsMaster and MergeWith always start false.
                if (IsCellNumber) { CustMergData = db.Customers.Where(C => C.TelCellNumber.Trim().Replace(" ", "") == NumberChecked).Select(C => new CustMergRecords() { CustomerNumber = C.CustomerNumber, CustomerName = C.CustomerName, Initial = C.Initial, CustomertFirstName = C.CustomertFirstName, Address1 = C.Address1, Address2 = C.Address2, Address3 = C.Address3, Address4 = C.Address4, AddressCode = C.AddressCode, TelCellNumber = C.TelCellNumber, EmailAddress = C.EmailAddress, IdCoNo = C.IdCoNo, Ageing01 = C.Ageing01, Ageing02 = C.Ageing02, Ageing03 = C.Ageing03, Ageing04 = C.Ageing04, Ageing05 = C.Ageing05, IsMaster = false, MergeWith = false }).ToList(); return CustMergData; }
                else { CustMergData = db.Customers.Where(C => C.IdCoNo.Trim().Replace(" ", "") == NumberChecked).Select(C => new CustMergRecords() { CustomerNumber = C.CustomerNumber, CustomerName = C.CustomerName, Initial = C.Initial, CustomertFirstName = C.CustomertFirstName, Address1 = C.Address1, Address2 = C.Address2, Address3 = C.Address3, Address4 = C.Address4, AddressCode = C.AddressCode, TelCellNumber = C.TelCellNumber, EmailAddress = C.EmailAddress, IdCoNo = C.IdCoNo, Ageing01 = C.Ageing01, Ageing02 = C.Ageing02, Ageing03 = C.Ageing03, Ageing04 = C.Ageing04, Ageing05 = C.Ageing05, IsMaster = false, MergeWith = false }).ToList(); return CustMergData; }
            }
        }

        /// <summary>
        /// Table of words that exist in nearly every supplier name and say
        /// nothing about which supplier it is.  If two names share only these,
        /// they are not enough to call it the same supplier.
        /// </summary>
        private static readonly HashSet<string> SupplierNoiseWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "PTY", "LTD", "CC", "THE", "AND", "INC", "BK", "EDMS",
            "BPK", "CO", "SA", "ZA", "T/A", "TA"
        };

        /// <summary>
        /// Splits a supplier name into its real words, upper-cased, leaving out
        /// single letters and the noise words.
        /// </summary>
        public static List<string> SupplierNameWords(string name)
        {
            // After upper-casing, runs of anything but A-Z and 0-9 split the name, and accented
            // letters count as separators. "A & B Leather-Works (Pty) Ltd" gives A, B, LEATHER,
            // WORKS, PTY, LTD, and the filter keeps LEATHER and WORKS. Empty pieces from leading
            // separators are dropped by the length test, and null gives an empty list.
            return System.Text.RegularExpressions.Regex.Split((name ?? "").ToUpperInvariant(), "[^A-Z0-9]+")
                .Where(w => w.Length > 1 && !SupplierNoiseWords.Contains(w))
                .ToList();
        }

        /// <summary>Levenshtein distance - how many single-letter edits turn one word into the other.</summary>
        private static int EditDistance(string a, string b)
        {
            // Two-row dynamic programming: prev starts as 0..b.Length, the cost of building each
            // prefix of b from an empty string.
            var prev = Enumerable.Range(0, b.Length + 1).ToArray();
            var curr = new int[b.Length + 1];
            for (int i = 1; i <= a.Length; i++)
            {
                // Turning the first i letters of a into an empty string costs i deletions.
                curr[0] = i;
                for (int j = 1; j <= b.Length; j++)
                {
                    // The cheapest of inserting, deleting, or substituting, where a substitution
                    // is free when the letters already match.
                    curr[j] = Math.Min(Math.Min(curr[j - 1] + 1, prev[j] + 1),
                                       prev[j - 1] + (a[i - 1] == b[j - 1] ? 0 : 1));
                }
                // Swapping the rows rather than allocating one per letter keeps memory at two
                // rows; after the swap prev holds the row just finished.
                var swap = prev; prev = curr; curr = swap;
            }
            // When a is empty the loop never runs and the result is b.Length; "LEATHERWORKS"
            // against "LEATHERWORK" gives 1.
            return prev[b.Length];
        }

        /// <summary>
        /// Do two names plausibly describe the same supplier?  Every meaningful
        /// word of the shorter name has to turn up in the other one - exactly,
        /// or within a single letter for words of five letters or more
        /// ("LEATHERWORKS" / "LEATHERWORK").
        /// </summary>
        public static bool SupplierNamesAlike(string nameA, string nameB)
        {
            var a = SupplierNameWords(nameA);
            var b = SupplierNameWords(nameB);
            // A name made only of noise words or single letters never matches anything.
            if (a.Count == 0 || b.Count == 0) return false;

            // a becomes the name with fewer words, and on a tie it stays nameA; b may carry extra
            // words without spoiling the match.
            if (a.Count > b.Count) { var swap = a; a = b; b = swap; }
            if (a.Sum(w => w.Length) < 4) return false;     // a name that short cannot carry the match on its own

            // Words under five letters need an exact match. "Leatherworks Pty" against "Cape
            // Leatherwork CC" gives a = LEATHERWORKS and b = CAPE, LEATHERWORK, at distance 1, so
            // the result is true.
            return a.All(w => b.Any(o => o == w || (w.Length >= 5 && o.Length >= 5 && EditDistance(w, o) <= 1)));
        }

        /// <summary>Just the digits off a VAT number / cell / etc., so "412-085-662" matches "4120856 62".</summary>
        private static string Digits(string s)
        {
            // Null gives an empty string, which the length checks in GetSimilarSuppliers then keep
            // from ever matching.
            return new string((s ?? "").Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// Other suppliers in the master file that look like the same
        /// supplier - similar name, or a shared VAT number, cell number or
        /// email.  exceptNumber is the supplier being compared, which must
        /// not come back as its own duplicate.
        /// </summary>
        public static List<SuppMergRecords> GetSimilarSuppliers(string name, string vat, string cell, string email, string exceptNumber)
        {
            var vatDigits  = Digits(vat);
            var cellDigits = Digits(cell);
            var mailClean  = (email ?? "").Trim().ToLowerInvariant();
            // Keeping only the last nine digits lets numbers match that differ only in what comes
            // before them: "+27 82 123 4567" and "082 123 4567" both become 821234567.
            if (cellDigits.Length > 9) cellDigits = cellDigits.Substring(cellDigits.Length - 9);

            var found = new List<SuppMergRecords>();
            using (MelvinixDataLib.MelvinixDataContext db = new MelvinixDataLib.MelvinixDataContext())
            {
                // The whole Supplier table is loaded, because the name comparison and edit
                // distance run as C# code, not as SQL.
                foreach (var s in db.Suppliers.ToList())
                {
                    // Both sides are trimmed and compared case-insensitively, and a null
                    // exceptNumber counts as empty, so then only suppliers with a blank number are
                    // skipped.
                    if (string.Equals((s.SupplierNumber ?? "").Trim(), (exceptNumber ?? "").Trim(), StringComparison.OrdinalIgnoreCase)) continue;

                    // Each test is independent, so one supplier can collect several reasons.
                    var reasons = new List<string>();
                    if (SupplierNamesAlike(name, s.SupplierName)) reasons.Add("name alike");
                    // The given VAT number needs at least 8 digits, so a blank or very short one
                    // never matches on VAT.
                    if (vatDigits.Length >= 8 && Digits(s.VATNumber) == vatDigits) reasons.Add("same VAT number");
                    var sc = Digits(s.CellNumber); if (sc.Length > 9) sc = sc.Substring(sc.Length - 9);
                    // The stored cell number is cut to its last nine digits the same way before
                    // comparing, and the given one needs nine digits or more.
                    if (cellDigits.Length >= 9 && sc == cellDigits) reasons.Add("same cell number");
                    // E-mail is compared whole after trimming and lower-casing, and only when the
                    // given address contains "@".
                    if (mailClean.Contains("@") && (s.EmailAddress ?? "").Trim().ToLowerInvariant() == mailClean) reasons.Add("same email");

                    // Suppliers that meet none of the tests are left out.
                    if (reasons.Count == 0) continue;

                    // Null ageing values become 0, and Reason joins the reasons found, for example
                    // "name alike, same VAT number".
                    found.Add(new SuppMergRecords
                    {
                        SupplierNumber = s.SupplierNumber,
                        SupplierName   = s.SupplierName,
                        Address1       = s.Address1,
                        Address2       = s.Address2,
                        Address3       = s.Address3,
                        Address4       = s.Address4,
                        AddressCode    = s.AddressCode,
                        TelCellNumber  = s.CellNumber,
                        EmailAddress   = s.EmailAddress,
                        VATNumber      = s.VATNumber,
                        Ageing01       = Convert.ToDouble(s.Ageing01 ?? 0),
                        Ageing02       = Convert.ToDouble(s.Ageing02 ?? 0),
                        Ageing03       = Convert.ToDouble(s.Ageing03 ?? 0),
                        Ageing04       = Convert.ToDouble(s.Ageing04 ?? 0),
                        Ageing05       = Convert.ToDouble(s.Ageing05 ?? 0),
                        Reason         = string.Join(", ", reasons)
                    });
                }
            }
            // Suppliers come back in the order the table returned them, with no ranking; the list
            // is empty when nothing matched.
            return found;
        }

        /// <summary>
        /// The supplier itself, with the similar ones already attached.
        /// Returns empty if the number is not found.
        /// </summary>
        public static List<SuppMergRecords> GetSupplierAndSimilar(string supplierNumber)
        {
            var result = new List<SuppMergRecords>();
            using (MelvinixDataLib.MelvinixDataContext db = new MelvinixDataLib.MelvinixDataContext())
            {
                // The number must match exactly, with no trimming.
                var s = db.Suppliers.FirstOrDefault(x => x.SupplierNumber == supplierNumber);
                if (s == null) return result;

                // The chosen supplier always comes first, marked with Reason "selected".
                result.Add(new SuppMergRecords
                {
                    SupplierNumber = s.SupplierNumber,
                    SupplierName   = s.SupplierName,
                    Address1       = s.Address1,
                    Address2       = s.Address2,
                    Address3       = s.Address3,
                    Address4       = s.Address4,
                    AddressCode    = s.AddressCode,
                    TelCellNumber  = s.CellNumber,
                    EmailAddress   = s.EmailAddress,
                    VATNumber      = s.VATNumber,
                    Ageing01       = Convert.ToDouble(s.Ageing01 ?? 0),
                    Ageing02       = Convert.ToDouble(s.Ageing02 ?? 0),
                    Ageing03       = Convert.ToDouble(s.Ageing03 ?? 0),
                    Ageing04       = Convert.ToDouble(s.Ageing04 ?? 0),
                    Ageing05       = Convert.ToDouble(s.Ageing05 ?? 0),
                    Reason         = "selected"
                });

                // Its own number is passed as exceptNumber so it is not repeated;
                // GetSimilarSuppliers opens its own data context while this one is still open.
                result.AddRange(GetSimilarSuppliers(s.SupplierName, s.VATNumber, s.CellNumber, s.EmailAddress, s.SupplierNumber));
            }
            return result;
        }

        /// <summary>
        /// Same order as the customer merge: repoint linked tables, rewrite to-do rows, merge
        /// notes, and delete the duplicate's Supplier row last, returning false on any exception.
        /// </summary>
        public static bool MergeSupplierRecords(string MasterSuppNumber, string MergeSuppNumber)
        {
            bool retVal = false;

            try
            {
                using (MelvinixDataLib.MelvinixDataContext db = new MelvinixDataLib.MelvinixDataContext())
                MelvinixDataLib.SharedTransaction.Run(db, conn =>
                {
                    db.ExecuteCommand("UPDATE AccountsPayable SET SupplierNumber = {0}  WHERE SupplierNumber = {1}", MasterSuppNumber, MergeSuppNumber);
                    db.ExecuteCommand("UPDATE CashDisb SET SupplierNumber = {0}  WHERE SupplierNumber = {1}", MasterSuppNumber, MergeSuppNumber);
                    db.ExecuteCommand("UPDATE CCVHeader SET SupplierNumber = {0}  WHERE SupplierNumber = {1}", MasterSuppNumber, MergeSuppNumber);
                    db.ExecuteCommand("UPDATE Consignments SET SupplierNumber = {0}  WHERE SupplierNumber = {1}", MasterSuppNumber, MergeSuppNumber);
                    // FAConfig keeps the supplier in UFASupplierNumber, and Inventory and
                    // SupplierJournal use a column named Supplier.
                    db.ExecuteCommand("UPDATE FAConfig SET UFASupplierNumber = {0}  WHERE UFASupplierNumber =  {1}", MasterSuppNumber, MergeSuppNumber);
                    db.ExecuteCommand("UPDATE GRVHeader SET SupplierNumber = {0}  WHERE SupplierNumber =  {1}", MasterSuppNumber, MergeSuppNumber);
                    db.ExecuteCommand("UPDATE Inventory SET Supplier = {0}  WHERE Supplier =  {1}", MasterSuppNumber, MergeSuppNumber);
                    // Called in sequence between the Inventory and JobCardOrders updates, with
                    // null as its third argument.
                    MelvinixDataLib.InventorySupplierDL.MergeSupplier(MasterSuppNumber, MergeSuppNumber, null);
                    db.ExecuteCommand("UPDATE JobCardOrders SET SupplierNumber = {0}  WHERE SupplierNumber =  {1}", MasterSuppNumber, MergeSuppNumber);
                    db.ExecuteCommand("UPDATE SupplierJournal SET Supplier = {0}  WHERE Supplier  = {1}", MasterSuppNumber, MergeSuppNumber);
                    db.ExecuteCommand("UPDATE OrderHeader SET SupplierNumber = {0}  WHERE SupplierNumber =  {1}", MasterSuppNumber, MergeSuppNumber);
                    db.ExecuteCommand("UPDATE ServiceDocket SET SupplierNumber = {0}  WHERE SupplierNumber =  {1}", MasterSuppNumber, MergeSuppNumber);
                    db.ExecuteCommand("UPDATE SupplierCommunication SET SupplierNumber = {0}  WHERE SupplierNumber =  {1}", MasterSuppNumber, MergeSuppNumber);
                    db.ExecuteCommand("UPDATE SupplierInvoiceHeader SET SupplierNumber = {0}  WHERE SupplierNumber =  {1}", MasterSuppNumber, MergeSuppNumber);
                    db.ExecuteCommand("UPDATE Files SET EntityNumber = {0}  WHERE EntityNumber =  {1}", MasterSuppNumber, MergeSuppNumber);
                    // The same exact matching as for customers, with "SUP/" as the prefix; rows
                    // of Type "SUPPLIER" also get TransNumber repointed.
                    foreach (var p in db.ToDoTables.Where(x => x.CustSupNum == "SUP/" + MergeSuppNumber).ToList())
                    {
                        p.CustSupNum = "SUP/" + MasterSuppNumber; if (p.Type == "SUPPLIER") p.TransNumber = MasterSuppNumber; db.SubmitChanges();
                    }

                    using (MelvinixDataLib.MelvinixDataContext dbNote = new MelvinixDataLib.MelvinixDataContext())
                    {
                        var SuppMergeNote = dbNote.Suppliers.Where(x => x.SupplierNumber == MergeSuppNumber).Select(x => x.Notes).FirstOrDefault();
                        var SuppMasterNote = dbNote.Suppliers.Where(x => x.SupplierNumber == MasterSuppNumber).Select(x => x.Notes).FirstOrDefault();
                        // Notes combine as "Supplier {duplicate} merged with {master}", then the
                        // duplicate's notes, then the master's, each on its own line.
                        var NewNote = $"Supplier {MergeSuppNumber} merged with {MasterSuppNumber}\r\n{SuppMergeNote}\r\n{SuppMasterNote}";

                        db.ExecuteCommand("UPDATE Supplier SET Notes = {0}  WHERE SupplierNumber =  {1}", NewNote, MasterSuppNumber);
                    }

                    // Runs only after the notes were read, since the duplicate's note is lost with
                    // this row.
                    db.ExecuteCommand("DELETE FROM Supplier WHERE SupplierNumber =  {0}", MergeSuppNumber);
                });
                retVal = true;
            }
            catch (Exception ex)
            {
                // Commands before the failing one are rolled back with the transaction; the caller
                // only sees false.
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// One flat customer row for the duplicate lists; GetDuplicateCustomers fills it and always
        /// leaves IsMaster and MergeWith false.
        /// </summary>
        public class CustMergRecords 
        { 
            public string CustomerNumber { get; set; }
            public string CustomerName { get; set; }
            public string Initial { get; set; }
            public string CustomertFirstName { get; set; }
            public string Address1 { get; set; }
            public string Address2 { get; set; }
            public string Address3 { get; set; }
            public string Address4 { get; set; }
            public string AddressCode { get; set; }
            public string TelCellNumber { get; set; }
            public string EmailAddress { get; set; }
            public string IdCoNo { get; set; }
            /// <summary>
            /// Ageing01 to Ageing05 are copied from the customer columns of the same names.
            /// </summary>
            public double Ageing01 { get; set; }
            public double Ageing02 { get; set; }
            public double Ageing03 { get; set; }
            public double Ageing04 { get; set; }
            public double Ageing05 { get; set; }
            public bool IsMaster { get; set; }
            public bool MergeWith { get; set; }
        }

        /// <summary>
        /// One flat supplier row; the methods here never set IsMaster or MergeWith, so both stay
        /// false when these methods return.
        /// </summary>
        public class SuppMergRecords
        {
            public string SupplierNumber { get; set; }
            public string SupplierName { get; set; }
            public string Address1 { get; set; }
            public string Address2 { get; set; }
            public string Address3 { get; set; }
            public string Address4 { get; set; }
            public string AddressCode { get; set; }
            public string TelCellNumber { get; set; }
            public string EmailAddress { get; set; }
            public string VATNumber { get; set; }
            public double Ageing01 { get; set; }
            public double Ageing02 { get; set; }
            public double Ageing03 { get; set; }
            public double Ageing04 { get; set; }
            public double Ageing05 { get; set; }
            public bool IsMaster { get; set; }
            public bool MergeWith { get; set; }
            /// <summary>Why we think this one is the same supplier - "selected" when it is the one picked.</summary>
            public string Reason { get; set; }
        }

        /// <summary>
        /// The supplier counterpart of GetDuplicateCustomers: IsCellNumber compares the cell
        /// column, otherwise VATNumber is compared.
        /// </summary>
        public static List<SuppMergRecords> GetDuplicateSuppliers(string NumberChecked, bool IsCellNumber)
        {
            List<SuppMergRecords> SuppMergData = new List<SuppMergRecords>();
            using (MelvinixDataLib.MelvinixDataContext db = new MelvinixDataLib.MelvinixDataContext())
            {
                // As with customers, only the column is trimmed and stripped of spaces, so
                // NumberChecked must be passed without spaces.
                if (IsCellNumber) { SuppMergData = db.Suppliers.Where(C => C.CellNumber.Trim().Replace(" ", "") == NumberChecked).Select(C => new SuppMergRecords() { SupplierNumber = C.SupplierNumber, SupplierName = C.SupplierName, Address1 = C.Address1, Address2 = C.Address2, Address3 = C.Address3, Address4 = C.Address4, AddressCode = C.AddressCode, TelCellNumber = C.CellNumber, EmailAddress = C.EmailAddress, VATNumber = C.VATNumber, Ageing01 = (double)(C.Ageing01 ?? 0), Ageing02 = (double)(C.Ageing02 ?? 0), Ageing03 = (double)(C.Ageing03 ?? 0), Ageing04 = (double)(C.Ageing04 ?? 0), Ageing05 = (double)(C.Ageing05 ?? 0), IsMaster = false, MergeWith = false }).ToList(); return SuppMergData; }
                else { SuppMergData = db.Suppliers.Where(C => C.VATNumber.Trim().Replace(" ", "") == NumberChecked).Select(C => new SuppMergRecords() { SupplierNumber = C.SupplierNumber, SupplierName = C.SupplierName, Address1 = C.Address1, Address2 = C.Address2, Address3 = C.Address3, Address4 = C.Address4, AddressCode = C.AddressCode, TelCellNumber = C.CellNumber, EmailAddress = C.EmailAddress, VATNumber = C.VATNumber, Ageing01 = (double)(C.Ageing01 ?? 0), Ageing02 = (double)(C.Ageing02 ?? 0), Ageing03 = (double)(C.Ageing03 ?? 0), Ageing04 = (double)(C.Ageing04 ?? 0), Ageing05 = (double)(C.Ageing05 ?? 0), IsMaster = false, MergeWith = false }).ToList(); return SuppMergData; }
            }
        }

    }
}
