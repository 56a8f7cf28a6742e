/*
 * Merges duplicate customer or supplier records and finds the candidates to merge. Each merge
 * repoints every listed table from the merged number to the master number with parameterised
 * UPDATEs, retargets matching to-do rows, and combines both records' notes onto the master. It
 * then deletes the merged record, all inside one transaction on a MelvinixDataContext, and returns
 * false on any exception. The duplicate lookups read through a LINQDataContext and project
 * matching customers or suppliers into the nested CustMergRecords and SuppMergRecords rows, with
 * both selection flags cleared.
 */
using System.Collections.Generic;
using System.Linq;
using MelvinixDataLib;

namespace MiraLin.Classes
{
    public static class RecordMerging
    {
        #region Customer Merging
        /// <summary>
        /// Moves everything owned by MergeCustNumber onto MasterCustNumber and deletes the merged
        /// customer. It returns true only when the transaction commits. Any exception returns
        /// false, and nothing is committed because Commit is the last step.
        /// </summary>
        public static bool MergeCustomerRecords(string MasterCustNumber, string MergeCustNumber)
        {
            bool isSuccess = false;
            List<ToDoTable> CustTodoList;
            string MergeCustNotes;
            string MasterCustNotes;
            string MergedRecordNotes;

            try
            {
                using (MelvinixDataContext Context = new MelvinixDataContext())
                {
                    // The connection is opened and a transaction assigned on the context so that
                    // every ExecuteCommand and SubmitChanges below runs in that one transaction
                    // and commits or fails together.
                    Context.Connection.Open();
                    Context.Transaction = Context.Connection.BeginTransaction();
                    // Each UPDATE is parameterised through the {0}/{1} placeholders. A table with
                    // no rows for the merged number is simply unaffected, so the order of these
                    // statements does not matter.
                    Context.ExecuteCommand("UPDATE CCVHeader SET CustomerNumber = {0}  WHERE CustomerNumber = {1}", MasterCustNumber, MergeCustNumber);
                    Context.ExecuteCommand("UPDATE CreditExchangeHeader SET CustomerNumber = {0}  WHERE CustomerNumber =  {1}", MasterCustNumber, MergeCustNumber);
                    Context.ExecuteCommand("UPDATE CreditNoteHeader SET CustomerNumber = {0}  WHERE CustomerNumber =  {1}", MasterCustNumber, MergeCustNumber);
                    Context.ExecuteCommand("UPDATE CustomerCommunication SET CustomerNumber = {0}  WHERE CustomerNumber =  {1}", MasterCustNumber, MergeCustNumber);
                    Context.ExecuteCommand("UPDATE CustomerEmailAddress SET CustomerNumber = {0}  WHERE CustomerNumber =  {1}", MasterCustNumber, MergeCustNumber);
                    Context.ExecuteCommand("UPDATE InventoryBackOrder SET CustomerNumber = {0}  WHERE CustomerNumber =  {1}", MasterCustNumber, MergeCustNumber);
                    Context.ExecuteCommand("UPDATE InvoiceHeader SET CustomerNumber = {0}  WHERE CustomerNumber =  {1}", MasterCustNumber, MergeCustNumber);
                    Context.ExecuteCommand("UPDATE JobCard SET CustomerNumber = {0}  WHERE CustomerNumber =  {1}", MasterCustNumber, MergeCustNumber);
                    // The journal tables store the customer number in a Client column rather than
                    // CustomerNumber.
                    Context.ExecuteCommand("UPDATE Journal SET Client = {0}  WHERE Client  = {1}", MasterCustNumber, MergeCustNumber);
                    Context.ExecuteCommand("UPDATE JournalLegal SET Client = {0}  WHERE Client =  {1}", MasterCustNumber, MergeCustNumber);
                    Context.ExecuteCommand("UPDATE LegalyArmed SET CustomerNumber = {0}  WHERE CustomerNumber =  {1}", MasterCustNumber, MergeCustNumber);
                    Context.ExecuteCommand("UPDATE Payment SET CustomerNumber = {0}  WHERE CustomerNumber =  {1}", MasterCustNumber, MergeCustNumber);
                    Context.ExecuteCommand("UPDATE QuoteHeader SET CustomerNumber = {0}  WHERE CustomerNumber =  {1}", MasterCustNumber, MergeCustNumber);
                    Context.ExecuteCommand("UPDATE Training SET CustomerNumber = {0}  WHERE CustomerNumber =  {1}", MasterCustNumber, MergeCustNumber);
                    Context.ExecuteCommand("UPDATE Files SET EntityNumber = {0}  WHERE EntityNumber =  {1}", MasterCustNumber, MergeCustNumber);

                    // To-do rows tie themselves to a customer through a "CUST/" prefix plus the
                    // number. For example, merging C002 into C001 finds rows with "CUST/C002" and
                    // rewrites them to "CUST/C001".
                    CustTodoList = Context.ToDoTables.Where(x => x.CustSupNum == "CUST/" + MergeCustNumber).ToList();
                    foreach (var row in CustTodoList)
                    {
                        row.CustSupNum = "CUST/" + MasterCustNumber;
                        // TransNumber is rewritten only on rows of type CUSTOMER. Other row types
                        // keep their TransNumber.
                        if (row.Type == "CUSTOMER")
                        {
                            row.TransNumber = MasterCustNumber;
                        }
                        // Changes are submitted once per row. Because the context holds the
                        // transaction, these updates are also rolled into the final commit.
                        Context.SubmitChanges();
                    }

                    // The notes are read through a separate LINQDataContext, so this read does not
                    // go through the transaction opened above.
                    using (LINQDataContext LContext = new LINQDataContext())
                    {
                        // FirstOrDefault yields null when no customer has that number. String
                        // concatenation treats null as empty, so a missing record only leaves a
                        // blank line in the combined notes.
                        MergeCustNotes = LContext.Customers.Where(x => x.CustomerNumber == MergeCustNumber).Select(x => x.Notes).FirstOrDefault();
                        MasterCustNotes = LContext.Customers.Where(x => x.CustomerNumber == MasterCustNumber).Select(x => x.Notes).FirstOrDefault();

                        // For example, merging C002 into C001 produces "Customer C002 merged with
                        // C001", then C002's notes, then C001's notes, separated by CRLF. This
                        // must be read before the DELETE below removes C002.
                        MergedRecordNotes = "Customer " + MergeCustNumber + " merged with " + MasterCustNumber + "\r\n" + MergeCustNotes + "\r\n" + MasterCustNotes;
                        Context.ExecuteCommand("UPDATE Customer SET Notes = {0}  WHERE CustomerNumber =  {1}", MergedRecordNotes, MasterCustNumber);
                    }

                    // The merged customer is deleted only after all references and notes have
                    // moved to the master.
                    Context.ExecuteCommand("DELETE FROM Customer WHERE CustomerNumber =  {0}", MergeCustNumber);
                    Context.Transaction.Commit();
                }

                isSuccess = true;
            }
            catch (System.Exception)
            {
                isSuccess = false;
            }

            return isSuccess;
        }

        /// <summary>
        /// Returns every customer whose cell number (IsCellNumber true) or IdCoNo (false), with
        /// surrounding whitespace and all spaces removed, equals NumberChecked. NumberChecked
        /// itself is compared as given, so it must already be free of spaces to match. No match
        /// returns an empty list.
        /// </summary>
        public static List<CustMergRecords> GetDuplicateCustomers(string NumberChecked, bool IsCellNumber)
        {
            List<CustMergRecords> CustomerRecords = new List<CustMergRecords>();

            using (LINQDataContext Context = new LINQDataContext())
            {
                if (IsCellNumber)
                {
                    // A stored cell number " 082 555 1234 " becomes "0825551234" before
                    // comparison.
                    CustomerRecords = Context.Customers.Where(C => C.TelCellNumber.Trim().Replace(" ", "") == NumberChecked)
                    .Select(C => new CustMergRecords
                    {
                        CustomerNumber = C.CustomerNumber,
                        CustomerName = C.CustomerName,
                        Initial = C.Initial,
                        CustomertFirstName = C.CustomertFirstName,
                        Address1 = C.Address1,
                        Address2 = C.Address2,
                        Address3 = C.Address3,
                        Address4 = C.Address4,
                        AddressCode = C.AddressCode,
                        TelCellNumber = C.TelCellNumber,
                        EmailAddress = C.EmailAddress,
                        IdCoNo = C.IdCoNo,
                        Ageing01 = C.Ageing01,
                        Ageing02 = C.Ageing02,
                        Ageing03 = C.Ageing03,
                        Ageing04 = C.Ageing04,
                        Ageing05 = C.Ageing05,
                        IsMaster = false,
                        MergeWith = false

                    }).ToList();

                }
                else
                {
                    // The same projection as the cell-number branch, but the match is on IdCoNo
                    // normalised the same way.
                    CustomerRecords = Context.Customers.Where(C => C.IdCoNo.Trim().Replace(" ", "") == NumberChecked)
                    .Select(C => new CustMergRecords
                    {
                        CustomerNumber = C.CustomerNumber,
                        CustomerName = C.CustomerName,
                        Initial = C.Initial,
                        CustomertFirstName = C.CustomertFirstName,
                        Address1 = C.Address1,
                        Address2 = C.Address2,
                        Address3 = C.Address3,
                        Address4 = C.Address4,
                        AddressCode = C.AddressCode,
                        TelCellNumber = C.TelCellNumber,
                        EmailAddress = C.EmailAddress,
                        IdCoNo = C.IdCoNo,
                        Ageing01 = C.Ageing01,
                        Ageing02 = C.Ageing02,
                        Ageing03 = C.Ageing03,
                        Ageing04 = C.Ageing04,
                        Ageing05 = C.Ageing05,
                        IsMaster = false,
                        MergeWith = false

                    }).ToList();
                }

            }
            return CustomerRecords;

        }
        #endregion

        #region Supplier Merging
        /// <summary>
        /// Supplier counterpart of MergeCustomerRecords, with the same transaction, to-do, notes
        /// and delete steps. Everything owned by MergeSuppNumber moves to MasterSuppNumber. The
        /// method returns true only after the commit, and false on any exception.
        /// </summary>
        public static bool MergeSupplierRecords(string MasterSuppNumber, string MergeSuppNumber)
        {
            bool isSuccess = false;
            List<ToDoTable> SuppTodoList;
            string MergeSuppNotes;
            string MasterSuppNotes;
            string MergedRecordNotes;

            try
            {
                using (MelvinixDataContext Context = new MelvinixDataContext())
                {
                    Context.Connection.Open();
                    Context.Transaction = Context.Connection.BeginTransaction();
                    Context.ExecuteCommand("UPDATE AccountsPayable SET SupplierNumber = {0}  WHERE SupplierNumber = {1}", MasterSuppNumber, MergeSuppNumber);
                    Context.ExecuteCommand("UPDATE CashDisb SET SupplierNumber = {0}  WHERE SupplierNumber = {1}", MasterSuppNumber, MergeSuppNumber);
                    Context.ExecuteCommand("UPDATE CCVHeader SET SupplierNumber = {0}  WHERE SupplierNumber = {1}", MasterSuppNumber, MergeSuppNumber);
                    Context.ExecuteCommand("UPDATE Consignments SET SupplierNumber = {0}  WHERE SupplierNumber = {1}", MasterSuppNumber, MergeSuppNumber);
                    // FAConfig and the Inventory and SupplierJournal tables keep the supplier
                    // number in differently named columns (UFASupplierNumber, Supplier). Each
                    // UPDATE names the column that table uses.
                    Context.ExecuteCommand("UPDATE FAConfig SET UFASupplierNumber = {0}  WHERE UFASupplierNumber =  {1}", MasterSuppNumber, MergeSuppNumber);
                    Context.ExecuteCommand("UPDATE GRVHeader SET SupplierNumber = {0}  WHERE SupplierNumber =  {1}", MasterSuppNumber, MergeSuppNumber);
                    Context.ExecuteCommand("UPDATE Inventory SET Supplier = {0}  WHERE Supplier =  {1}", MasterSuppNumber, MergeSuppNumber);
                    Context.ExecuteCommand("UPDATE JobCardOrders SET SupplierNumber = {0}  WHERE SupplierNumber =  {1}", MasterSuppNumber, MergeSuppNumber);
                    Context.ExecuteCommand("UPDATE SupplierJournal SET Supplier = {0}  WHERE Supplier  = {1}", MasterSuppNumber, MergeSuppNumber);
                    Context.ExecuteCommand("UPDATE OrderHeader SET SupplierNumber = {0}  WHERE SupplierNumber =  {1}", MasterSuppNumber, MergeSuppNumber);
                    Context.ExecuteCommand("UPDATE ServiceDocket SET SupplierNumber = {0}  WHERE SupplierNumber =  {1}", MasterSuppNumber, MergeSuppNumber);
                    Context.ExecuteCommand("UPDATE SupplierCommunication SET SupplierNumber = {0}  WHERE SupplierNumber =  {1}", MasterSuppNumber, MergeSuppNumber);
                    Context.ExecuteCommand("UPDATE SupplierInvoiceHeader SET SupplierNumber = {0}  WHERE SupplierNumber =  {1}", MasterSuppNumber, MergeSuppNumber);
                    Context.ExecuteCommand("UPDATE Files SET EntityNumber = {0}  WHERE EntityNumber =  {1}", MasterSuppNumber, MergeSuppNumber);

                    // Supplier to-do rows use the "SUP/" prefix. Only rows of type SUPPLIER also
                    // get their TransNumber changed to the master number.
                    SuppTodoList = Context.ToDoTables.Where(x => x.CustSupNum == "SUP/" + MergeSuppNumber).ToList();
                    foreach (var row in SuppTodoList)
                    {
                        row.CustSupNum = "SUP/" + MasterSuppNumber;
                        if (row.Type == "SUPPLIER")
                        {
                            row.TransNumber = MasterSuppNumber;
                        }
                        // Submitted inside the open transaction, so the rewrite only lasts if the
                        // final commit succeeds.
                        Context.SubmitChanges();
                    }

                    // The notes come from a separate LINQDataContext, and a missing supplier
                    // contributes an empty line.
                    using(LINQDataContext LContext = new LINQDataContext())
                    {
                        MergeSuppNotes = LContext.Suppliers.Where(x => x.SupplierNumber == MergeSuppNumber).Select(x => x.Notes).FirstOrDefault();
                        MasterSuppNotes = LContext.Suppliers.Where(x => x.SupplierNumber == MasterSuppNumber).Select(x => x.Notes).FirstOrDefault();

                        // The merged supplier's notes come before the master's, under a "Supplier
                        // X merged with Y" header line.
                        MergedRecordNotes = "Supplier " + MergeSuppNumber + " merged with " + MasterSuppNumber + "\r\n" + MergeSuppNotes + "\r\n" + MasterSuppNotes;
                        Context.ExecuteCommand("UPDATE Supplier SET Notes = {0}  WHERE SupplierNumber =  {1}", MergedRecordNotes, MasterSuppNumber);
                    }

                    // Deleting last leaves no remaining row still pointing at the removed supplier
                    // number within this set of tables.
                    Context.ExecuteCommand("DELETE FROM Supplier WHERE SupplierNumber =  {0}", MergeSuppNumber);
                    Context.Transaction.Commit();

                }

                isSuccess = true;
            }
            catch (System.Exception)
            {
                isSuccess = false;
            }

            return isSuccess;
        }

        /// <summary>
        /// Finds suppliers by normalised cell number or by VAT number, depending on IsCellNumber.
        /// Spaces are stripped only from the stored value, not from NumberChecked.
        /// </summary>
        public static List<SuppMergRecords> GetDuplicateSuppliers(string NumberChecked, bool IsCellNumber)
        {
            List<SuppMergRecords> SupplierRecords = new List<SuppMergRecords>();

            using (LINQDataContext Context = new LINQDataContext())
            {
                if (IsCellNumber)
                {
                    // The ageing columns may be null here. The ?? 0 turns a null into 0 before the
                    // cast to double, so an empty bucket shows as 0.
                    SupplierRecords = Context.Suppliers.Where(C => C.CellNumber.Trim().Replace(" ", "") == NumberChecked)
                   .Select(C => new SuppMergRecords
                   {
                       SupplierNumber = C.SupplierNumber,
                       SupplierName  = C.SupplierName, 
                       Address1 = C.Address1,
                       Address2 = C.Address2,
                       Address3 = C.Address3,
                       Address4 = C.Address4,
                       AddressCode = C.AddressCode,
                       TelCellNumber = C.CellNumber,
                       EmailAddress = C.EmailAddress,
                       VATNumber = C.VATNumber,
                       Ageing01 = (double)(C.Ageing01 ?? 0),
                       Ageing02 = (double)(C.Ageing02 ?? 0),
                       Ageing03 = (double)(C.Ageing03 ?? 0),
                       Ageing04 = (double)(C.Ageing04 ?? 0),
                       Ageing05 = (double)(C.Ageing05 ?? 0),
                       IsMaster = false,
                       MergeWith = false

                   }).ToList();
                }
                else
                {
                    // VAT branch, with the same projection and the same null-to-zero handling of
                    // ageing.
                    SupplierRecords = Context.Suppliers.Where(C => C.VATNumber.Trim().Replace(" ", "") == NumberChecked)
                   .Select(C => new SuppMergRecords
                   {
                       SupplierNumber = C.SupplierNumber,
                       SupplierName = C.SupplierName,
                       Address1 = C.Address1,
                       Address2 = C.Address2,
                       Address3 = C.Address3,
                       Address4 = C.Address4,
                       AddressCode = C.AddressCode,
                       TelCellNumber = C.CellNumber,
                       EmailAddress = C.EmailAddress,
                       VATNumber = C.VATNumber ,
                       Ageing01 = (double)(C.Ageing01 ?? 0),
                       Ageing02 = (double)(C.Ageing02 ?? 0),
                       Ageing03 = (double)(C.Ageing03 ?? 0),
                       Ageing04 = (double)(C.Ageing04 ?? 0),
                       Ageing05 = (double)(C.Ageing05 ?? 0),
                       IsMaster = false,
                       MergeWith = false

                   }).ToList();
                }
               
            }

            return SupplierRecords;
        }

        #endregion

        #region Merge Classes

        /// <summary>
        /// One row of the customer duplicate list, combining contact details, IdCoNo and the five
        /// ageing buckets with two selection flags.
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
            public double Ageing01 { get; set; }
            public double Ageing02 { get; set; }
            public double Ageing03 { get; set; }
            public double Ageing04 { get; set; }
            public double Ageing05 { get; set; }
            /// <summary>
            /// Both flags are set false by GetDuplicateCustomers on every row it returns.
            /// </summary>
            public bool IsMaster { get; set; }
            public bool MergeWith { get; set; }
        }

        /// <summary>
        /// One row of the supplier duplicate list. VATNumber takes the place of the customer's
        /// IdCoNo.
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
            /// <summary>
            /// Filled from the supplier's CellNumber column.
            /// </summary>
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
        }
        #endregion

    }
}
