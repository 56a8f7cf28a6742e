/*
 * Keeps the staff logins and the rights groups behind the user maintenance screens.
 * UserRightsCatalog lists the rights columns of UserRightsGroup, and the group reads and saves
 * build their SQL from it, so each of its Column names must exist in that table. The saves replace
 * a user's or group's dependent rows by deleting them and inserting the new set, all inside one
 * transaction through InTransaction. SaveGroup and DeleteGroup finish with KeepUserMaintenance,
 * which throws when no group with members would still give User maintenance. Reads open their own
 * connection through Table or the Sql helper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace MelvinixDataLib
{
    /// <summary>Whether a right is a tick (Flag, also called Boolean) or a number (Limit).</summary>
    public enum UserRightKind { Flag, Boolean = Flag, Limit }

    /// <summary>One right: its column in UserRightsGroup, where the screens group it and what they call it.</summary>
    public class UserRightDef
    {
        /// <summary>
        /// Goes straight into SQL text in GetGroupRights and SaveGroup, so it must be a real column
        /// name of UserRightsGroup.
        /// </summary>
        public string Column { get; set; }
        public string Category { get; set; }
        public string Caption { get; set; }
        /// <summary>
        /// Flag and Boolean are the same value; GetGroupRights reads both kinds as an int, 0 or 1
        /// for a flag and the limit for a Limit.
        /// </summary>
        public UserRightKind Kind { get; set; }
    }

    /// <summary>Every right a rights group can give (the rights columns of UserRightsGroup).</summary>
    public static class UserRightsCatalog
    {
        /// <summary>
        /// The position of each entry fixes where its value sits in the rows GetGroupRights reads
        /// and in the parameters SaveGroup writes; both lists are built from this one, so adding a
        /// right means adding its entry here and its column to the table.
        /// </summary>
        public static readonly IReadOnlyList<UserRightDef> All = new List<UserRightDef>
        {
            Flag("IsSupervisor", "System", "Supervisor"), Flag("IsMaster", "System", "Master user"),
            Flag("SystemMaintenance", "System", "System maintenance"), Flag("UserMaintenance", "System", "User maintenance"),
            Flag("InvoiceNew", "Sales", "New invoices"), Flag("InvoiceAmend", "Sales", "Amend invoices"), Flag("InvoiceDiscount", "Sales", "Invoice discounts"),
            Flag("InvoicePriceOverride", "Sales", "Override invoice prices"), Flag("AllowInvoiceCancel", "Sales", "Cancel invoices"),
            Flag("ChangeInvoiceDate", "Sales", "Change invoice dates"), Flag("AllowSalesPersonChange", "Sales", "Change the salesperson"),
            Flag("AllowLateLoyaltyDiscount", "Sales", "Late loyalty discounts"), Flag("QuoteAllowDiscount", "Sales", "Quote discounts"),
            Flag("QuotePriceOverride", "Sales", "Override quote prices"), Flag("ReprintReceipt", "Sales", "Reprint receipts"),
            Flag("Jobcard", "Sales", "Job cards"), Flag("ValreRio", "Sales", "Cash up"),
            Flag("PaymentOverride", "Payments", "Override payments"), Flag("AllowBankTransferPayments", "Payments", "Bank transfer payments"),
            Flag("RefundPayment", "Payments", "Refund payments"), Flag("RefundCreditNote", "Payments", "Refund credit notes"),
            Flag("CustomerAccountInfo", "Customers", "Customer account details"), Flag("CustomerLegal", "Customers", "Customer legal actions"),
            Flag("CustomerStatus", "Customers", "Customer status"), Flag("AllowCustBlock", "Customers", "Block customers"),
            Flag("InventoryMaintenance", "Stock", "Item maintenance"), Flag("InventoryAmendCostPrice", "Stock", "Amend cost prices"),
            Flag("InventoryChangeSellingPrice", "Stock", "Change selling prices"), Flag("InventoryStockAdjustment", "Stock", "Stock adjustments"),
            Flag("ConsignmentStockAdjust", "Stock", "Consignment stock adjustments"), Flag("WarehouseTransfer", "Stock", "Warehouse transfers"),
            Flag("MaintainWarehouse", "Stock", "Warehouse maintenance"),
            Flag("CancelPurchaseOrder", "Purchasing", "Cancel purchase orders"), Flag("CancelGRV", "Purchasing", "Cancel GRVs"),
            Flag("GRVEditCostPrice", "Purchasing", "Edit GRV cost prices"), Flag("CancelCCV", "Purchasing", "Cancel CCVs"),
            Flag("SupplierDelete", "Purchasing", "Delete suppliers"),
            Flag("Accounting", "Accounts", "Accounting"), Flag("AllowAccountJournals", "Accounts", "Account journals"),
            new UserRightDef { Column = "InvoiceMax", Category = "Limits", Caption = "Maximum discount %", Kind = UserRightKind.Limit },
            new UserRightDef { Column = "PurchaseOrderMaxValue", Category = "Limits", Caption = "Maximum purchase order value", Kind = UserRightKind.Limit }
        };

        /// <summary>
        /// Shorthand for a right of kind Flag.
        /// </summary>
        static UserRightDef Flag(string Column, string Category, string Caption)
        {
            return new UserRightDef { Column = Column, Category = Category, Caption = Caption, Kind = UserRightKind.Flag };
        }
    }

    /// <summary>A staff login (table Users) as the user accounts screen edits it.</summary>
    public class UserAccount
    {
        /// <summary>
        /// 0 marks a user not yet stored; SaveUser inserts it and returns the new ID.
        /// </summary>
        public int UserID { get; set; }
        public string Username { get; set; }
        /// <summary>
        /// GetUser leaves the three password fields and Notes untrimmed, while the name and contact
        /// fields are trimmed.
        /// </summary>
        public string Password { get; set; }
        public string SuperPassword { get; set; }
        public string FACPassword { get; set; }
        public string Title { get; set; }
        public string Initial { get; set; }
        public string Firstname { get; set; }
        public string Surname { get; set; }
        public string EMail { get; set; }
        public string CellNumber { get; set; }
        /// <summary>
        /// A warehouse short name, the same kind of name as the keys of the warehouse link
        /// dictionary.
        /// </summary>
        public string DefaultWarehouse { get; set; }
        public double TechniciansCost { get; set; }
        public bool Active { get; set; }
        public bool Technician { get; set; }
        public bool Salesman { get; set; }
        public bool ExternalSalesman { get; set; }
        public bool POSOnly { get; set; }
        public string Notes { get; set; }
        public bool EnableCommStruct { get; set; }
        public double CommissionPerc { get; set; }
        public double SalesTarget1 { get; set; }
        public double SalesTarget2 { get; set; }
        public double SalesTarget3 { get; set; }
        public double CommissionPerc1 { get; set; }
        public double CommissionPerc2 { get; set; }
        public double CommissionPerc3 { get; set; }
        /// <summary>
        /// Null when the column holds no date.
        /// </summary>
        public DateTime? LastCommPaid { get; set; }
    }

    /// <summary>
    /// Staff logins, the rights groups they are members of (UserRightsGroup, UserRightsGroupMember),
    /// the warehouses they work in (UserWarehouse), their extra mail addresses (UserEmail) and the
    /// messages they receive (UserMessageSubscription). A user's rights are those of its groups.
    /// </summary>
    public static class UserAccountsDL
    {
        static readonly string[] UserColumns =
        {
            "Username", "Password", "SuperPassword", "FACPassword", "Title", "Initial", "Firstname", "Surname", "EMail", "CellNumber", "DefaultWarehouse",
            "TechniciansCost", "Active", "Technician", "Salesman", "ExternalSalesman", "POSOnly", "Notes", "EnableCommStruct", "CommissionPerc",
            "SalesTarget1", "SalesTarget2", "SalesTarget3", "CommissionPerc1", "CommissionPerc2", "CommissionPerc3", "LastCommPaid"
        };

        /// <summary>Users (active or inactive ones) with their full name and the groups they are in.</summary>
        public static DataTable GetUsers(bool Active)
        {
            // The full name is trimmed so a user with only a surname has no leading space.
            DataTable users = Table("SELECT UserID, Username, LTRIM(RTRIM(ISNULL(Firstname, '') + ' ' + ISNULL(Surname, ''))) AS FullName, Active FROM Users WHERE Active = @p0 ORDER BY Username", Active);
            // Added in memory; it is not a database column.
            users.Columns.Add("Groups", typeof(string));
            // All memberships are read in one query and matched to each user in memory; the
            // ordering by GroupName makes each user's list alphabetical, and a user in no group
            // gets an empty string.
            var groups = Sql.Rows(null, "SELECT M.UserID, G.GroupName FROM UserRightsGroupMember M INNER JOIN UserRightsGroup G ON G.GroupID = M.GroupID ORDER BY G.GroupName");
            foreach (DataRow u in users.Rows)
                u["Groups"] = string.Join(", ", groups.Where(g => Convert.ToInt32(g[0]) == Convert.ToInt32(u["UserID"])).Select(g => Convert.ToString(g[1]).Trim()));
            return users;
        }

        /// <summary>The rights groups with how many members each has.</summary>
        public static DataTable GetGroups()
        {
            // Members is 0 for a group nobody belongs to.
            return Table("SELECT G.GroupID, G.GroupName, G.Description, (SELECT COUNT(*) FROM UserRightsGroupMember M WHERE M.GroupID = G.GroupID) AS Members FROM UserRightsGroup G ORDER BY G.GroupName");
        }

        public static UserAccount GetUser(int UserID)
        {
            // UserID comes first, so UserColumns[i] is read from r[i + 1]; LastCommPaid, the last
            // of the columns, is r[27]. No matching user gives null.
            object[] r = Sql.Rows(null, "SELECT UserID, " + string.Join(", ", UserColumns) + " FROM Users WHERE UserID = @p0", UserID).FirstOrDefault();
            if (r == null) return null;
            Func<int, string> s = i => Convert.ToString(r[i + 1]) ?? "";
            Func<int, double> d = i => r[i + 1] == null ? 0 : Convert.ToDouble(r[i + 1]);
            Func<int, bool> b = i => r[i + 1] != null && Convert.ToBoolean(r[i + 1]);
            return new UserAccount
            {
                UserID = Convert.ToInt32(r[0]), Username = s(0).Trim(), Password = s(1), SuperPassword = s(2), FACPassword = s(3), Title = s(4).Trim(), Initial = s(5).Trim(),
                Firstname = s(6).Trim(), Surname = s(7).Trim(), EMail = s(8).Trim(), CellNumber = s(9).Trim(), DefaultWarehouse = s(10).Trim(), TechniciansCost = d(11),
                Active = b(12), Technician = b(13), Salesman = b(14), ExternalSalesman = b(15), POSOnly = b(16), Notes = s(17), EnableCommStruct = b(18), CommissionPerc = d(19),
                SalesTarget1 = d(20), SalesTarget2 = d(21), SalesTarget3 = d(22), CommissionPerc1 = d(23), CommissionPerc2 = d(24), CommissionPerc3 = d(25), LastCommPaid = r[27] as DateTime?
            };
        }

        /// <summary>
        /// Both lists pass through Ids, which removes repeated IDs.
        /// </summary>
        public static List<int> GetUserGroupIds(int UserID) { return Ids("SELECT GroupID FROM UserRightsGroupMember WHERE UserID = @p0", UserID); }
        public static List<int> GetGroupMemberIds(int GroupID) { return Ids("SELECT UserID FROM UserRightsGroupMember WHERE GroupID = @p0", GroupID); }

        /// <summary>The warehouses the user is linked to, each with whether the link is active.</summary>
        public static Dictionary<string, bool> GetUserWarehouses(int UserID)
        {
            // Keys ignore case, so names differing only in case merge into one entry and the last
            // row read decides its Active value.
            Dictionary<string, bool> links = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
            // UserWarehouse is keyed by the user name, so the join goes through Users to reach it
            // from the ID.
            foreach (object[] r in Sql.Rows(null, "SELECT W.WarehouseShortName, W.Active FROM UserWarehouse W INNER JOIN Users U ON U.Username = W.[User] WHERE U.UserID = @p0", UserID))
                links[Convert.ToString(r[0]).Trim()] = r[1] != null && Convert.ToBoolean(r[1]);
            return links;
        }

        public static List<string> GetWarehouseNames()
        {
            // Names are trimmed and names blank after trimming are left out.
            return Sql.Rows(null, "SELECT DISTINCT WarehouseShortName FROM WareHouse WHERE WarehouseShortName IS NOT NULL ORDER BY WarehouseShortName")
                      .Select(r => Convert.ToString(r[0]).Trim()).Where(x => x.Length > 0).ToList();
        }

        /// <summary>Every kind of message, ticked where the user receives it.</summary>
        public static DataTable GetMessageSubscriptions(int UserID)
        {
            // The CASE is cast to bit so the Subscribed column loads as true or false rather than
            // as a number.
            return Table("SELECT C.ID, C.MessageClass, C.Description, CAST(CASE WHEN EXISTS (SELECT 1 FROM UserMessageSubscription S WHERE S.UserID = @p0 AND S.MessageClassID = C.ID) THEN 1 ELSE 0 END AS bit) AS Subscribed " +
                         "FROM MessageClass C ORDER BY C.MessageClass", UserID);
        }

        public static List<string> GetUserEmails(int UserID)
        {
            return Sql.Rows(null, "SELECT UserEmail FROM UserEmail WHERE UserID = @p0 ORDER BY ID", UserID).Select(r => Convert.ToString(r[0]).Trim()).ToList();
        }

        public static bool UsernameExists(string Username, int ExceptUserID)
        {
            // Both sides are trimmed and upper-cased, so " anna " and "ANNA" collide. ExceptUserID
            // keeps the user's own row from counting against itself; a new user passes 0.
            return Sql.Number(null, "SELECT COUNT(*) FROM Users WHERE UPPER(LTRIM(RTRIM(Username))) = @p0 AND UserID <> @p1", (Username ?? "").Trim().ToUpper(), ExceptUserID) > 0;
        }

        public static bool GroupNameExists(string GroupName, int ExceptGroupID)
        {
            // Same trimmed, case-blind test as UsernameExists, for group names.
            return Sql.Number(null, "SELECT COUNT(*) FROM UserRightsGroup WHERE UPPER(LTRIM(RTRIM(GroupName))) = @p0 AND GroupID <> @p1", (GroupName ?? "").Trim().ToUpper(), ExceptGroupID) > 0;
        }

        /// <summary>
        /// Stores the user (a new one when UserID is 0), its groups and its warehouse links
        /// together; returns its UserID.
        /// </summary>
        public static int SaveUser(UserAccount User, List<int> GroupIds, Dictionary<string, bool> WarehouseLinks)
        {
            // In UserColumns order; the text fields are stored as empty strings when null, except
            // Username, which goes in as given.
            object[] values =
            {
                User.Username, User.Password ?? "", User.SuperPassword ?? "", User.FACPassword ?? "", User.Title ?? "", User.Initial ?? "", User.Firstname ?? "", User.Surname ?? "",
                User.EMail ?? "", User.CellNumber ?? "", User.DefaultWarehouse ?? "", User.TechniciansCost, User.Active, User.Technician, User.Salesman, User.ExternalSalesman,
                User.POSOnly, User.Notes ?? "", User.EnableCommStruct, User.CommissionPerc, User.SalesTarget1, User.SalesTarget2, User.SalesTarget3, User.CommissionPerc1,
                User.CommissionPerc2, User.CommissionPerc3, User.LastCommPaid
            };
            // Set inside the transaction when a new row is inserted, then returned.
            int id = User.UserID;
            InTransaction(conn =>
            {
                // The current stored name is read before any update so that warehouse links filed
                // under it can be removed when the user is renamed.
                string oldName = id == 0 ? null : Sql.Text(conn, "SELECT Username FROM Users WHERE UserID = @p0", id).Trim();
                if (id == 0)
                {
                    // The parameters @p0 to @p26 match UserColumns one for one.
                    Sql.Exec(conn, "INSERT INTO Users (" + string.Join(", ", UserColumns) + ") VALUES (" + string.Join(", ", UserColumns.Select((c, i) => "@p" + i)) + ")", values);
                    // The new ID is taken as the highest UserID now carrying this name, read on
                    // the same connection right after the insert.
                    id = (int)Sql.Number(conn, "SELECT MAX(UserID) FROM Users WHERE Username = @p0", User.Username);
                }
                else
                    Sql.Exec(conn, "UPDATE Users SET " + string.Join(", ", UserColumns.Select((c, i) => c + " = @p" + i)) + " WHERE UserID = @p" + values.Length, values.Concat(new object[] { id }).ToArray());

                // Memberships are replaced wholesale; Distinct stops a repeated group ID from
                // being inserted twice.
                Sql.Exec(conn, "DELETE FROM UserRightsGroupMember WHERE UserID = @p0", id);
                foreach (int group in GroupIds.Distinct())
                    Sql.Exec(conn, "INSERT INTO UserRightsGroupMember (GroupID, UserID) VALUES (@p0, @p1)", group, id);

                // Links under both the new and the old name are removed, so a rename moves the
                // links to the new name; for a new user both parameters are the same name.
                Sql.Exec(conn, "DELETE FROM UserWarehouse WHERE [User] = @p0 OR [User] = @p1", User.Username, oldName ?? User.Username);
                // Each link is written under the new name with its key trimmed.
                foreach (var link in WarehouseLinks)
                    Sql.Exec(conn, "INSERT INTO UserWarehouse ([User], WarehouseShortName, Active) VALUES (@p0, @p1, @p2)", User.Username, link.Key.Trim(), link.Value);
            });
            return id;
        }

        /// <summary>The user's extra mail addresses become the given lines (blank lines left out).</summary>
        public static void SaveUserEmails(int UserID, IEnumerable<string> Emails)
        {
            InTransaction(conn =>
            {
                Sql.Exec(conn, "DELETE FROM UserEmail WHERE UserID = @p0", UserID);
                // A null list clears every address. Lines are trimmed, blank ones dropped and
                // repeats that differ only in case removed, the first spelling kept.
                foreach (string mail in (Emails ?? new string[0]).Select(x => (x ?? "").Trim()).Where(x => x.Length > 0).Distinct(StringComparer.OrdinalIgnoreCase))
                    Sql.Exec(conn, "INSERT INTO UserEmail (UserID, UserEmail) VALUES (@p0, @p1)", UserID, mail);
            });
        }

        /// <summary>The user receives exactly the given kinds of message (message class ID and name).</summary>
        public static void SaveMessageSubscriptions(int UserID, IEnumerable<KeyValuePair<int, string>> Subscriptions)
        {
            InTransaction(conn =>
            {
                // The given set replaces the old one; repeated pairs are not removed, and the
                // class name is stored next to its ID.
                Sql.Exec(conn, "DELETE FROM UserMessageSubscription WHERE UserID = @p0", UserID);
                foreach (var s in Subscriptions)
                    Sql.Exec(conn, "INSERT INTO UserMessageSubscription (UserID, MessageClassID, MessageClass) VALUES (@p0, @p1, @p2)", UserID, s.Key, s.Value ?? "");
            });
        }

        /// <summary>Adds a dated note, signed by the user who writes it, under the user's notes; returns all the notes.</summary>
        public static string AddNote(int UserID, string ByUser, string Note)
        {
            // The read and the write run as separate statements outside a transaction.
            string notes = Sql.Text(null, "SELECT Notes FROM Users WHERE UserID = @p0", UserID);
            // The new line is the time in "yyyy-MM-dd HH:mm" form, the trimmed writer name, a
            // colon and the note; a line break is put in front only when notes already exist.
            notes = (notes.Length > 0 ? notes + "\r\n" : "") + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " " + (ByUser ?? "").Trim() + ": " + Note;
            Sql.Exec(null, "UPDATE Users SET Notes = @p1 WHERE UserID = @p0", UserID, notes);
            // The whole notes text is returned so the screen can show it without reading again.
            return notes;
        }

        /// <summary>
        /// Shorthand for a single-user DeleteUsers.
        /// </summary>
        public static void DeleteUser(int UserID) { DeleteUsers(new[] { UserID }); }

        /// <summary>The users go, with their group memberships, warehouse links, addresses and subscriptions.</summary>
        public static void DeleteUsers(IEnumerable<int> UserIDs)
        {
            // All the given users go in one transaction, each with all its dependent rows.
            InTransaction(conn =>
            {
                foreach (int id in UserIDs)
                {
                    // Warehouse links are found by user name through Users, so they must go before
                    // the Users row is deleted at the end of the list below.
                    Sql.Exec(conn, "DELETE FROM UserWarehouse WHERE [User] IN (SELECT Username FROM Users WHERE UserID = @p0)", id);
                    foreach (string table in new[] { "UserRightsGroupMember", "UserEmail", "UserMessageSubscription", "Users" })
                        Sql.Exec(conn, "DELETE FROM " + table + " WHERE UserID = @p0", id);
                }
            });
        }

        /// <summary>The users whose name is on no document, payment, stock movement or audit entry.</summary>
        public static DataTable GetUsersWithoutTransactions()
        {
            // Each entry is "Table.Column" for a column holding a user name; adding a source means
            // adding one entry in that form.
            string[] tables = { "InvoiceHeader.[User]", "QuoteHeader.[User]", "CreditNoteHeader.[User]", "CreditExchangeHeader.UserName", "Payment.[User]", "OrderHeader.[User]", "GRVHeader.[User]",
                                "CCVHeader.[User]", "InventoryTransaction.[User]", "InventoryBackOrder.[User]", "TransfersIBTHeader.UserName", "AuditTrailTA.UserName" };
            // Each entry becomes one NOT EXISTS test, all joined by AND. Example: "Payment.[User]"
            // becomes "NOT EXISTS (SELECT 1 FROM Payment T WHERE T.[User] = U.Username)".
            string unused = string.Join(" AND ", tables.Select(t => t.Split('.')).Select(t => "NOT EXISTS (SELECT 1 FROM " + t[0] + " T WHERE T." + t[1] + " = U.Username)"));
            return Table("SELECT U.UserID, U.Username, LTRIM(RTRIM(ISNULL(U.Firstname, '') + ' ' + ISNULL(U.Surname, ''))) AS FullName, U.Active FROM Users U WHERE " + unused +
                         " ORDER BY U.Username");
        }

        /// <summary>The group's value of every right of the catalog (0 for none).</summary>
        public static Dictionary<string, int> GetGroupRights(int GroupID)
        {
            // The columns are selected in catalog order, so r[i] belongs to catalog entry i; when
            // no group has this ID every right reads as 0, as does a null column.
            object[] r = Sql.Rows(null, "SELECT " + string.Join(", ", UserRightsCatalog.All.Select(d => d.Column)) + " FROM UserRightsGroup WHERE GroupID = @p0", GroupID).FirstOrDefault();
            // Keys ignore case so callers can look rights up by any casing of the column name;
            // every value becomes a whole number.
            return UserRightsCatalog.All.Select((d, i) => new { d.Column, Value = r == null || r[i] == null ? 0 : Convert.ToInt32(r[i]) })
                                        .ToDictionary(x => x.Column, x => x.Value, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Stores the group (a new one when GroupID is 0) with its rights and members; returns its
        /// GroupID. Refused when no group with members would be left to give User maintenance.
        /// </summary>
        public static int SaveGroup(int GroupID, string GroupName, string Description, Dictionary<string, int> Rights, List<int> MemberIds)
        {
            // Replaced with the new ID when a group is inserted, then returned.
            int id = GroupID;
            InTransaction(conn =>
            {
                List<UserRightDef> rights = UserRightsCatalog.All.ToList();
                // A catalog right missing from Rights is stored as 0, and keys not in the catalog
                // are ignored; GroupName is trimmed and a null Description is stored as empty
                // text.
                object[] values = new object[] { GroupName.Trim(), Description ?? "" }.Concat(rights.Select(d => (object)(Rights.TryGetValue(d.Column, out int v) ? v : 0))).ToArray();
                // Kept in step with values, so the name at position i takes @pi. Example: with two
                // rights, GroupName is @p0, Description @p1, the rights @p2 and @p3, and on update
                // the GroupID is @p4.
                string[] columns = new[] { "GroupName", "Description" }.Concat(rights.Select(d => d.Column)).ToArray();
                if (id == 0)
                {
                    Sql.Exec(conn, "INSERT INTO UserRightsGroup (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")", values);
                    // The new ID is taken as the highest GroupID with this trimmed name, read
                    // right after the insert on the same connection.
                    id = (int)Sql.Number(conn, "SELECT MAX(GroupID) FROM UserRightsGroup WHERE GroupName = @p0", GroupName.Trim());
                }
                else
                    Sql.Exec(conn, "UPDATE UserRightsGroup SET " + string.Join(", ", columns.Select((c, i) => c + " = @p" + i)) + " WHERE GroupID = @p" + values.Length, values.Concat(new object[] { id }).ToArray());
                // Members are replaced wholesale; Distinct stops a repeated user ID from being
                // inserted twice.
                Sql.Exec(conn, "DELETE FROM UserRightsGroupMember WHERE GroupID = @p0", id);
                foreach (int user in MemberIds.Distinct())
                    Sql.Exec(conn, "INSERT INTO UserRightsGroupMember (GroupID, UserID) VALUES (@p0, @p1)", id, user);
                // Runs last, on the same connection, so it sees the group's new rights and
                // members.
                KeepUserMaintenance(conn);
            });
            return id;
        }

        /// <summary>The group goes with its memberships; refused when it is the last with members that gives User maintenance.</summary>
        public static void DeleteGroup(int GroupID)
        {
            InTransaction(conn =>
            {
                // Memberships go first, then the group row itself.
                Sql.Exec(conn, "DELETE FROM UserRightsGroupMember WHERE GroupID = @p0", GroupID);
                Sql.Exec(conn, "DELETE FROM UserRightsGroup WHERE GroupID = @p0", GroupID);
                // Checked after the delete so a group that was the last to give User maintenance
                // to anyone causes the throw.
                KeepUserMaintenance(conn);
            });
        }

        /// <summary>Someone must still be able to maintain the users, else nobody could give rights again.</summary>
        static void KeepUserMaintenance(SqlConnection conn)
        {
            // Counts membership rows of groups with a non-zero UserMaintenance value. Example: one
            // such group with no members counts 0, so the save throws inside the transaction.
            if (Sql.Number(conn, "SELECT COUNT(*) FROM UserRightsGroup G INNER JOIN UserRightsGroupMember M ON M.GroupID = G.GroupID WHERE G.UserMaintenance <> 0") == 0)
                throw new InvalidOperationException("No group with members would give User maintenance any more, so nobody could manage the users. Nothing was changed.");
        }

        /// <summary>
        /// Takes the first column of each row as an int, with repeats removed.
        /// </summary>
        static List<int> Ids(string Text, int Key)
        {
            return Sql.Rows(null, Text, Key).Select(r => Convert.ToInt32(r[0])).Distinct().ToList();
        }

        /// <summary>
        /// Opens its own connection from Sql.ConnectionString for each call, so it runs outside any
        /// transaction InTransaction holds.
        /// </summary>
        static DataTable Table(string Text, params object[] Args)
        {
            DataTable table = new DataTable();
            using (SqlConnection conn = new SqlConnection(Sql.ConnectionString))
            using (SqlCommand cmd = new SqlCommand(Text, conn))
            {
                // Parameters are named @p0, @p1 and on in argument order, and a null argument is
                // sent as DBNull.
                for (int i = 0; i < Args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, Args[i] ?? DBNull.Value);
                conn.Open();
                // The reader's whole result is loaded into the table before the connection closes.
                using (SqlDataReader rd = cmd.ExecuteReader()) table.Load(rd);
            }
            return table;
        }

        /// <summary>Runs the writes on one connection in one local transaction.</summary>
        static void InTransaction(Action<SqlConnection> Work)
        {
            // A fresh data context per call, so each save or delete is its own transaction; every
            // statement in Work is given the connection it receives.
            using (MelvinixDataContext db = new MelvinixDataContext())
                SharedTransaction.Run(db, Work);
        }
    }
}
