/*
 * Data access for the firearm and ammunition registers. clsFA reads dispatch state from
 * FirearmsAll in two ways: through LINQ for a single entry, and through a raw SQL join of
 * InvoiceSerials, InvoiceHeader, FirearmsAll and Inventory for the report of firearms sold but not
 * yet dispatched. AmmoClass writes ammunition movements to AmmoRegister, either on a connection
 * the caller already holds or on one it opens and closes itself. The enums here are the type
 * values the forms and register carry, and the SAPS 271 entry points only run a licence check.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using MelvinixDataLib;

namespace MelvinixFAC
{
    /// <summary>Firearm control: the firearms register (table FirearmsAll) and its dispatch state.</summary>
    public static class clsFA
    {
        /// <summary>
        /// frmFirearmDispatchN carries one of these in its FADT property.
        /// </summary>
        public enum FirearmDispatchType { None, Invoice, CCV }

        /// <summary>
        /// One row per invoice serial line that links to a register entry. Brand, GroupName and
        /// MasterType take the inventory category, group and type columns respectively.
        /// </summary>
        public class FirearmSoldNotDisp
        {
            public int FARegID { get; set; }
            public string InvoiceNumber { get; set; }
            public DateTime? InvoiceDate { get; set; }
            public string CustomerNumber { get; set; }
            public string SalesPerson { get; set; }
            public string PartNumber { get; set; }
            public string Description { get; set; }
            public string Brand { get; set; }
            public string GroupName { get; set; }
            public string MasterType { get; set; }
            public string SerialNumber { get; set; }
        }

        /// <summary>True when the register entry is marked dispatched.</summary>
        public static bool IsFADispatched(int faRegId)
        {
            // Comparing with true makes both a missing entry and a null Dispatched flag read as
            // not dispatched; for example, an ID with no row gives false.
            using (MelvinixDataContext db = new MelvinixDataContext())
                return db.FIREARMSALLs.Where(x => x.ID == faRegId).Select(x => x.Dispatched).FirstOrDefault() == true;
        }

        /// <summary>
        /// Firearms invoiced from fromDate whose register entry is not dispatched, for one sales
        /// person (userName) or all; cancelled invoices are left out when excludeCancelled.
        /// </summary>
        public static List<FirearmSoldNotDisp> GetFASoldNotDispatchedBySalesPerson(DateTime fromDate, bool allUsers, string userName, bool excludeCancelled)
        {
            List<FirearmSoldNotDisp> list = new List<FirearmSoldNotDisp>();
            // The inner joins drop serial lines with no invoice header or no register entry. The
            // left join keeps lines whose part is missing from Inventory, leaving description and
            // category fields null. A NULL Dispatched counts as not dispatched, and a NULL
            // Cancelled counts as not cancelled.
            using (SqlConnection conn = new SqlConnection(global::melvinix.Properties.Settings.Default.NewDataSQLConnectionString))
            using (SqlCommand cmd = new SqlCommand(
                "SELECT f.ID, h.InvoiceNumber, h.InvoiceDate, h.CustomerNumber, h.Salesman, s.PartNumber, i.Description, i.InventoryCategory, i.InventoryGroup, i.InventoryType, s.SerialNumber " +
                "FROM InvoiceSerials s JOIN InvoiceHeader h ON h.InvoiceNumber = s.InvoiceNumber JOIN FirearmsAll f ON f.ID = s.FARegID " +
                "LEFT JOIN Inventory i ON i.PartNumber = s.PartNumber " +
                "WHERE h.InvoiceDate >= @from AND (f.Dispatched IS NULL OR f.Dispatched = 0) AND (@all = 1 OR UPPER(h.Salesman) = @user) " +
                "AND (@excl = 0 OR ISNULL(h.Cancelled, 0) = 0) ORDER BY h.InvoiceDate", conn))
            {
                // Only the date part is sent, so a fromDate of 14:30 still includes invoices from
                // midnight that day.
                cmd.Parameters.AddWithValue("@from", fromDate.Date);
                // With @all = 1 the salesman test is skipped and userName plays no part.
                cmd.Parameters.AddWithValue("@all", allUsers ? 1 : 0);
                // Both sides are upper-cased, so "sales1" matches a salesman stored as "Sales1". A
                // null userName becomes an empty string and then matches only salesman names that
                // are empty.
                cmd.Parameters.AddWithValue("@user", (userName ?? "").ToUpper());
                // With @excl = 0, cancelled invoices stay in the result.
                cmd.Parameters.AddWithValue("@excl", excludeCancelled ? 1 : 0);
                conn.Open();
                // Fields are read by index, which ties each one to the column order of the SELECT;
                // adding or moving a column means renumbering these. The as casts turn DBNull into
                // null. GetInt32 suits f.ID, which the inner join on FirearmsAll always supplies.
                using (SqlDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                        list.Add(new FirearmSoldNotDisp
                        {
                            FARegID = r.GetInt32(0),
                            InvoiceNumber = r[1] as string,
                            InvoiceDate = r[2] as DateTime?,
                            CustomerNumber = r[3] as string,
                            SalesPerson = r[4] as string,
                            PartNumber = r[5] as string,
                            Description = r[6] as string,
                            Brand = r[7] as string,
                            GroupName = r[8] as string,
                            MasterType = r[9] as string,
                            SerialNumber = r[10] as string
                        });
            }
            // An empty list, never null, comes back when nothing matches.
            return list;
        }
    }

    /// <summary>The ammunition register: what ammunition came in and went out, with whom and under which licence.</summary>
    public static class AmmoClass
    {
        /// <summary>
        /// Stored as text through ToString, so renaming a member changes the value written to
        /// AmmoRegister.TransType.
        /// </summary>
        public enum TransType { Purchased, Invoice, TTOutgoing, Ammo }

        public static Supplier GetSupplierDetails(string supplierNumber)
        {
            // Null when no supplier has that number.
            using (MelvinixDataContext db = new MelvinixDataContext())
                return db.Suppliers.FirstOrDefault(x => x.SupplierNumber == supplierNumber);
        }

        /// <summary>
        /// Adds one line to the register (table AmmoRegister: the party in CustNo, Names, IDOrReg and
        /// PhysicalAddress, the document in TransactionNumber), on the caller's connection when given.
        /// </summary>
        public static void InsertNewAmmoReg(TransType type, DateTime transDate, string partyNumber, string partyName, string licenceOrReg,
            string address, DateTime captureDate, string licenceNumber, string category, string calibre, double qty, string partNumber,
            string documentNumber, bool IsConsignment, string Warehouse, SqlConnection conn)
        {
            // A null conn makes the method open, use and dispose its own connection. A caller's
            // connection must already be open, and it is left open afterwards.
            bool own = conn == null;
            if (own)
            {
                conn = new SqlConnection(global::melvinix.Properties.Settings.Default.NewDataSQLConnectionString);
                conn.Open();
            }
            try
            {
                using (SqlCommand cmd = new SqlCommand(
                    "INSERT INTO AmmoRegister (TransType, TransDate, CustNo, Names, IDOrReg, PhysicalAddress, CaptureDate, LicenceNumber, Category, Calibre, Qty, PartNumber, TransactionNumber, IsConsignment, Warehouse, UserName) " +
                    "VALUES (@t, @d, @pn, @pname, @reg, @addr, @cd, @lic, @cat, @cal, @qty, @part, @doc, @cons, @wh, @user)", conn))
                {
                    // The enum name is written, for example "TTOutgoing".
                    cmd.Parameters.AddWithValue("@t", type.ToString());
                    cmd.Parameters.AddWithValue("@d", transDate);
                    // Null texts are written as empty strings, so the text columns never receive
                    // NULL from here.
                    cmd.Parameters.AddWithValue("@pn", partyNumber ?? "");
                    cmd.Parameters.AddWithValue("@pname", partyName ?? "");
                    cmd.Parameters.AddWithValue("@reg", licenceOrReg ?? "");
                    cmd.Parameters.AddWithValue("@addr", address ?? "");
                    cmd.Parameters.AddWithValue("@cd", captureDate);
                    cmd.Parameters.AddWithValue("@lic", licenceNumber ?? "");
                    cmd.Parameters.AddWithValue("@cat", category ?? "");
                    cmd.Parameters.AddWithValue("@cal", calibre ?? "");
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@part", partNumber ?? "");
                    cmd.Parameters.AddWithValue("@doc", documentNumber ?? "");
                    cmd.Parameters.AddWithValue("@cons", IsConsignment);
                    cmd.Parameters.AddWithValue("@wh", Warehouse ?? "");
                    // The line is stamped with PubClass.PUserName as read at call time, or with an
                    // empty string when that is null.
                    cmd.Parameters.AddWithValue("@user", global::melvinix.PubClass.PUserName ?? "");
                    cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                // Only the connection opened here is disposed, and this happens even when the
                // insert throws.
                if (own) conn.Dispose();
            }
        }

        /// <summary>
        /// The form the sales invoice calls: a text after IsConsignment that every caller leaves
        /// empty and the register keeps no column for; the line is added as above.
        /// </summary>
        public static void InsertNewAmmoReg(TransType type, DateTime transDate, string partyNumber, string partyName, string licenceOrReg,
            string address, DateTime captureDate, string licenceNumber, string category, string calibre, double qty, string partNumber,
            string documentNumber, bool IsConsignment, string note, string Warehouse, SqlConnection conn)
        {
            // note is dropped; every other argument, including conn, passes through unchanged.
            InsertNewAmmoReg(type, transDate, partyNumber, partyName, licenceOrReg, address, captureDate, licenceNumber, category, calibre,
                qty, partNumber, documentNumber, IsConsignment, Warehouse, conn);
        }
    }

    public static class clsSAP350
    {
        /// <summary>
        /// frmFirearmsSAPN carries one of these in its SAPTYPE property.
        /// </summary>
        public enum SAPReportType { GRV, eDispatchSAP }
    }

    /// <summary>The SAPS 271 documents of a firearm sale (part of the firearm register's paperwork).</summary>
    public static class clsSAPS271
    {
        /// <summary>
        /// Both SAPS 271 entry points have the clsFAAmmoMatch licence check as their only step.
        /// </summary>
        public static void PrintSAPSDocuments(string invoiceNumber, bool batch)
        {
            Classes.clsFAAmmoMatch.RequireLicence();
        }

        public static void EMailSAPSDocuments(string invoiceNumber, string customerNumber)
        {
            Classes.clsFAAmmoMatch.RequireLicence();
        }
    }
}
