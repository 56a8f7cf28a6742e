using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace MelvinixDataLib.Mail
{
    /// <summary>
    /// The mail store on the program's database: the users' mailboxes (MailAccount), the mail read
    /// from them or sent (MailItem, MailAttachment), the message IDs already read (MailUidl) and the
    /// shared mail settings (MailSetting). Received mail is linked to a customer or supplier by the
    /// account tag in its subject (C/ABC001) or by the sender's address.
    /// </summary>
    public class MailStore
    {
        private const string ListColumns =
            "SELECT m.Id, m.MailDate, m.Direction, m.IsRead, m.FromAddress, m.FromName, m.ToAddress, m.Subject, m.LinkType, m.AccountNumber, m.MatchMethod, m.UserName, " +
            "(SELECT COUNT(*) FROM MailAttachment a WHERE a.MailId = m.Id AND a.IsInline = 0), c.CustomerName, s.SupplierName " +
            "FROM MailItem m LEFT JOIN Customer c ON m.LinkType = 'C' AND c.CustomerNumber = m.AccountNumber " +
            "LEFT JOIN Supplier s ON m.LinkType = 'S' AND s.SupplierNumber = m.AccountNumber ";

        /// <summary>How long a fetch may hold an account before another may take it over.</summary>
        private static readonly TimeSpan LockTime = TimeSpan.FromMinutes(15);

        private readonly string connectionString;
        private readonly int? commandTimeout;

        /// <summary>
        /// The store on the given connection string, or on the program's own database when null;
        /// commands wait commandTimeout seconds, or the provider's default when null.
        /// </summary>
        public MailStore(string connectionString = null, int? commandTimeout = null)
        {
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? Sql.ConnectionString : connectionString;
            this.commandTimeout = commandTimeout;
        }

        #region Accounts

        private const string AccountColumns = "SELECT Id, UserName, EmailAddress, Protocol, Server, Port, UseSsl, LoginName, Password, Enabled, FetchFrom, LastFetch, LastError FROM MailAccount ";

        private static MailAccount ToAccount(object[] r)
        {
            return new MailAccount
            {
                Id = Convert.ToInt32(r[0]), UserName = (string)r[1], EmailAddress = (string)r[2], Protocol = (string)r[3],
                Server = (string)r[4], Port = Convert.ToInt32(r[5] ?? 0), UseSsl = Convert.ToBoolean(r[6] ?? false),
                LoginName = (string)r[7], Password = (string)r[8], Enabled = Convert.ToBoolean(r[9] ?? false),
                FetchFrom = r[10] as DateTime?, LastFetch = r[11] as DateTime?, LastError = (string)r[12]
            };
        }

        /// <summary>The user's mailboxes, in the order they were added.</summary>
        public List<MailAccount> GetAccounts(string userName)
        {
            return Rows(AccountColumns + "WHERE UserName = @p0 ORDER BY Id", userName ?? "").Select(ToAccount).ToList();
        }

        public MailAccount GetAccount(int id)
        {
            return Rows(AccountColumns + "WHERE Id = @p0", id).Select(ToAccount).FirstOrDefault();
        }

        /// <summary>Adds or updates a mailbox and returns its id. The fetch status stays as it is.</summary>
        public int SaveAccount(MailAccount a)
        {
            if (a == null) throw new ArgumentNullException("a");
            if (string.IsNullOrWhiteSpace(a.UserName)) throw new ArgumentException("The mailbox has no user.");
            if (string.IsNullOrWhiteSpace(a.EmailAddress) || !a.EmailAddress.Contains("@")) throw new ArgumentException("Enter a valid e-mail address.");
            if (string.IsNullOrWhiteSpace(a.Server)) throw new ArgumentException("Enter the mail server.");
            if (a.Port <= 0 || a.Port > 65535) throw new ArgumentException("Enter a port from 1 to 65535.");
            object[] values = { a.UserName.Trim(), a.EmailAddress.Trim(), a.Protocol ?? "POP3", a.Server.Trim(), a.Port, a.UseSsl, a.LoginName, a.Password, a.Enabled, a.FetchFrom };
            if (a.Id == 0)
            {
                a.Id = Convert.ToInt32(Scalar("INSERT INTO MailAccount (UserName, EmailAddress, Protocol, Server, Port, UseSsl, LoginName, Password, Enabled, FetchFrom) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9); SELECT CAST(SCOPE_IDENTITY() AS int)", values));
            }
            else
            {
                if (Exec("UPDATE MailAccount SET UserName = @p0, EmailAddress = @p1, Protocol = @p2, Server = @p3, Port = @p4, UseSsl = @p5, LoginName = @p6, " +
                    "Password = @p7, Enabled = @p8, FetchFrom = @p9 WHERE Id = @p10", values.Concat(new object[] { a.Id }).ToArray()) == 0)
                    throw new InvalidOperationException("The mailbox was removed meanwhile.");
            }
            return a.Id;
        }

        /// <summary>Stops reading a mailbox; the mail already read stays.</summary>
        public void DeleteAccount(int id)
        {
            Exec("DELETE FROM MailAccount WHERE Id = @p0", id);
        }

        /// <summary>Keeps a new Microsoft refresh token in place of the old one.</summary>
        public void SaveToken(int id, string refreshToken)
        {
            Exec("UPDATE MailAccount SET Password = @p0 WHERE Id = @p1", refreshToken, id);
        }

        /// <summary>Notes the time of a fetch and its error, or null when it went well.</summary>
        public void SetFetchResult(int id, string error)
        {
            Exec("UPDATE MailAccount SET LastFetch = @p0, LastError = @p1 WHERE Id = @p2", DateTime.Now, error, id);
        }

        /// <summary>
        /// Takes the account for one fetch, across all PCs; null when another fetch holds it. A lock
        /// left by a PC that died runs out after a quarter of an hour.
        /// </summary>
        public IDisposable TryLockAccount(int id)
        {
            string token = Guid.NewGuid().ToString("N");
            DateTime now = DateTime.Now;
            int taken = Exec("UPDATE MailAccount SET LockToken = @p0, LockedUntil = @p1 WHERE Id = @p2 AND (LockedUntil IS NULL OR LockedUntil < @p3)",
                token, now.Add(LockTime), id, now);
            return taken == 1 ? new Lease(this, id, token) : null;
        }

        private sealed class Lease : IDisposable
        {
            private readonly MailStore store;
            private readonly int id;
            private string token;

            public Lease(MailStore store, int id, string token) { this.store = store; this.id = id; this.token = token; }

            public void Dispose()
            {
                if (token == null) return;
                store.Exec("UPDATE MailAccount SET LockToken = NULL, LockedUntil = NULL WHERE Id = @p0 AND LockToken = @p1", id, token);
                token = null;
            }
        }

        #endregion

        #region Receiving

        /// <summary>The message IDs of this mailbox already stored, skipped or deleted.</summary>
        public HashSet<string> GetSeenUidls(int accountId)
        {
            return new HashSet<string>(Rows("SELECT Uidl FROM MailUidl WHERE MailAccountId = @p0", accountId).Select(r => (string)r[0]));
        }

        /// <summary>A message from before the fetch-from date: it is not read again.</summary>
        public void MarkSkipped(int accountId, string uidl)
        {
            Exec("INSERT INTO MailUidl (MailAccountId, Uidl, Skipped) VALUES (@p0, @p1, 1)", accountId, uidl);
        }

        /// <summary>Stores one received mail with its attachments, linked to an account where one is found.</summary>
        public void StoreReceived(MailRecord record)
        {
            Store(record, "In");
        }

        /// <summary>Stores one mail the user sent, on the account it was sent for.</summary>
        public int StoreSent(MailRecord record)
        {
            return Store(record, "Out");
        }

        private int Store(MailRecord r, string direction)
        {
            string linkType = MailSubject.NormaliseType(r.LinkType), number = linkType == null ? null : r.AccountNumber;
            string method = number == null ? null : "Sender";
            using (SqlConnection conn = Open())
            using (SqlTransaction tx = conn.BeginTransaction())
            {
                if (number == null)
                {
                    // The account tag in the subject first, then the sender's address
                    foreach (KeyValuePair<string, string> tag in MailSubject.Tags(r.Subject))
                        if (AccountName(conn, tx, tag.Key, tag.Value) != null) { linkType = tag.Key; number = tag.Value; method = "Subject"; break; }
                    if (number == null && direction == "In" && !string.IsNullOrWhiteSpace(r.FromAddress))
                    {
                        object c = Scalar(conn, tx, "SELECT MIN(CustomerNumber) FROM Customer WHERE LOWER(EmailAddress) = @p0", r.FromAddress.Trim().ToLowerInvariant());
                        object s = c != null ? null : Scalar(conn, tx, "SELECT MIN(SupplierNumber) FROM Supplier WHERE LOWER(EmailAddress) = @p0", r.FromAddress.Trim().ToLowerInvariant());
                        if (c != null) { linkType = "C"; number = (string)c; method = "Address"; }
                        else if (s != null) { linkType = "S"; number = (string)s; method = "Address"; }
                    }
                }
                int id = Convert.ToInt32(Scalar(conn, tx,
                    "INSERT INTO MailItem (MailAccountId, UserName, Direction, Uidl, MessageId, InReplyTo, MailReferences, FromAddress, FromName, ToAddress, CcAddress, " +
                    "Subject, MailDate, BodyText, BodyHtml, IsRead, LinkType, AccountNumber, MatchMethod) VALUES " +
                    "(@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18); SELECT CAST(SCOPE_IDENTITY() AS int)",
                    r.MailAccountId, r.UserName, direction, r.Uidl, r.MessageId, r.InReplyTo, r.References, r.FromAddress, r.FromName, r.ToAddress, r.CcAddress,
                    r.Subject, r.MailDate == DateTime.MinValue ? DateTime.Now : r.MailDate, r.BodyText, r.BodyHtml, direction == "Out", linkType, number, method));
                foreach (MailAttachmentData a in r.Attachments)
                    Exec(conn, tx, "INSERT INTO MailAttachment (MailId, FileName, ContentType, ContentId, IsInline, FileSize, Data) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                        id, a.FileName, a.ContentType, a.ContentId, a.IsInline, a.Data == null ? 0 : a.Data.Length, a.Data ?? new byte[0]);
                if (!string.IsNullOrEmpty(r.Uidl))
                    Exec(conn, tx, "INSERT INTO MailUidl (MailAccountId, Uidl, Skipped) VALUES (@p0, @p1, 0)", r.MailAccountId, r.Uidl);
                tx.Commit();
                return id;
            }
        }

        #endregion

        #region Lists

        /// <summary>Received mail of the user that is not read yet.</summary>
        public int CountUnread(string userName)
        {
            return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM MailItem WHERE UserName = @p0 AND Direction = 'In' AND IsRead = 0", userName ?? ""));
        }

        /// <summary>One folder of the user's own mail.</summary>
        public List<MailListItem> GetMailbox(string userName, MailFolder folder)
        {
            string where = folder == MailFolder.Sent ? "m.Direction = 'Out'"
                : folder == MailFolder.Unlinked ? "m.Direction = 'In' AND m.AccountNumber IS NULL"
                : folder == MailFolder.Subject ? "m.AccountNumber IS NOT NULL"
                : "m.Direction = 'In'";
            return List("WHERE m.UserName = @p0 AND " + where, userName ?? "");
        }

        /// <summary>The user's mail of one customer or supplier.</summary>
        public List<MailListItem> GetFolderMails(string userName, string linkType, string accountNumber)
        {
            return List("WHERE m.UserName = @p0 AND m.LinkType = @p1 AND m.AccountNumber = @p2", userName ?? "", MailSubject.NormaliseType(linkType), accountNumber ?? "");
        }

        /// <summary>All mail of one customer or supplier, whoever sent or received it.</summary>
        public List<MailListItem> GetAccountMails(string linkType, string accountNumber)
        {
            return List("WHERE m.LinkType = @p0 AND m.AccountNumber = @p1", MailSubject.NormaliseType(linkType), accountNumber ?? "");
        }

        private List<MailListItem> List(string where, params object[] args)
        {
            return Rows(ListColumns + where + " ORDER BY m.MailDate DESC, m.Id DESC", args).Select(r => new MailListItem
            {
                Id = Convert.ToInt32(r[0]), Source = "Mail", MailDate = Convert.ToDateTime(r[1]), IsSent = (string)r[2] == "Out",
                IsRead = Convert.ToBoolean(r[3] ?? false), FromAddress = (string)r[4], FromName = (string)r[5], ToAddress = (string)r[6],
                Subject = (string)r[7], LinkType = (string)r[8], AccountNumber = (string)r[9], MatchMethod = (string)r[10], UserName = (string)r[11],
                HasAttachments = Convert.ToInt32(r[12] ?? 0) > 0, AccountName = (string)(r[13] ?? r[14])
            }).ToList();
        }

        /// <summary>The whole mail behind a list row, with its attachments (without their bytes).</summary>
        public MailDetail GetDetail(MailListItem item)
        {
            if (item == null) return null;
            object[] r = Rows("SELECT Direction, UserName, MessageId, MailReferences, FromAddress, FromName, ToAddress, CcAddress, Subject, MailDate, BodyText, BodyHtml, " +
                "LinkType, AccountNumber, MatchMethod FROM MailItem WHERE Id = @p0", item.Id).FirstOrDefault();
            if (r == null) return null;
            var d = new MailDetail
            {
                Source = "Mail", IsSent = (string)r[0] == "Out", UserName = (string)r[1], MessageId = (string)r[2], References = (string)r[3],
                FromAddress = (string)r[4], FromName = (string)r[5], ToAddress = (string)r[6], CcAddress = (string)r[7], Subject = (string)r[8],
                MailDate = Convert.ToDateTime(r[9]), BodyText = (string)r[10], BodyHtml = (string)r[11], LinkType = (string)r[12],
                AccountNumber = (string)r[13], MatchMethod = (string)r[14]
            };
            using (SqlConnection conn = Open())
                d.AccountName = d.AccountNumber == null ? null : AccountName(conn, null, d.LinkType, d.AccountNumber);
            d.Attachments = Rows("SELECT Id, FileName, ContentType, ContentId, IsInline, FileSize FROM MailAttachment WHERE MailId = @p0 ORDER BY Id", item.Id)
                .Select(a => new MailAttachmentInfo
                {
                    DocID = Convert.ToInt32(a[0]), FileName = (string)a[1], ContentType = (string)a[2], ContentId = (string)a[3],
                    IsInline = Convert.ToBoolean(a[4] ?? false), FileSize = Convert.ToInt32(a[5] ?? 0)
                }).ToList();
            return d;
        }

        /// <summary>The bytes of one attachment; null when it is gone.</summary>
        public byte[] GetFileData(int docId)
        {
            return Scalar("SELECT Data FROM MailAttachment WHERE Id = @p0", docId) as byte[];
        }

        #endregion

        #region Changes

        public void MarkRead(int id, string userName, bool read)
        {
            Exec("UPDATE MailItem SET IsRead = @p0 WHERE Id = @p1", read, id);
        }

        /// <summary>Puts a mail on a customer (C) or supplier (S); the account must exist.</summary>
        public void Link(int id, string linkType, string accountNumber, string userName)
        {
            string type = MailSubject.NormaliseType(linkType);
            if (type == null) throw new ArgumentException("Choose customer or supplier.");
            if (string.IsNullOrWhiteSpace(accountNumber)) throw new ArgumentException("Choose the " + (type == "S" ? "supplier." : "customer."));
            using (SqlConnection conn = Open())
                if (AccountName(conn, null, type, accountNumber.Trim()) == null)
                    throw new ArgumentException("There is no " + (type == "S" ? "supplier " : "customer ") + accountNumber.Trim() + ".");
            Exec("UPDATE MailItem SET LinkType = @p0, AccountNumber = @p1, MatchMethod = 'Manual', LinkedBy = @p2 WHERE Id = @p3", type, accountNumber.Trim(), userName, id);
        }

        public void Unlink(int id, string userName)
        {
            Exec("UPDATE MailItem SET LinkType = NULL, AccountNumber = NULL, MatchMethod = NULL, LinkedBy = @p0 WHERE Id = @p1", userName, id);
        }

        /// <summary>
        /// Deletes a received mail that is not linked, with its attachments. Its message ID stays
        /// known, so the mail is not read again. False when the mail is linked, sent or gone.
        /// </summary>
        public bool DeleteUnlinked(int id)
        {
            using (SqlConnection conn = Open())
            using (SqlTransaction tx = conn.BeginTransaction())
            {
                if (Scalar(conn, tx, "SELECT Id FROM MailItem WHERE Id = @p0 AND Direction = 'In' AND AccountNumber IS NULL", id) == null) return false;
                Exec(conn, tx, "DELETE FROM MailAttachment WHERE MailId = @p0", id);
                Exec(conn, tx, "DELETE FROM MailItem WHERE Id = @p0", id);
                tx.Commit();
                return true;
            }
        }

        #endregion

        #region Settings

        /// <summary>A shared mail setting; "" when it is not set.</summary>
        public string GetSetting(string name)
        {
            return Convert.ToString(Scalar("SELECT SettingValue FROM MailSetting WHERE SettingName = @p0", name));
        }

        public void SaveSetting(string name, string value)
        {
            if (Exec("UPDATE MailSetting SET SettingValue = @p0 WHERE SettingName = @p1", (value ?? "").Trim(), name) == 0)
                Exec("INSERT INTO MailSetting (SettingName, SettingValue) VALUES (@p0, @p1)", name, (value ?? "").Trim());
        }

        #endregion

        #region Database

        /// <summary>The customer's or supplier's name; null when there is no such account.</summary>
        private string AccountName(SqlConnection conn, SqlTransaction tx, string type, string number)
        {
            object[] r = Rows(conn, tx, type == "S" ? "SELECT SupplierName FROM Supplier WHERE SupplierNumber = @p0" : "SELECT CustomerName FROM Customer WHERE CustomerNumber = @p0", number).FirstOrDefault();
            return r == null ? null : (string)r[0] ?? "";
        }

        private SqlConnection Open()
        {
            var conn = new SqlConnection(connectionString);
            conn.Open();
            return conn;
        }

        private SqlCommand Command(SqlConnection conn, SqlTransaction tx, string text, object[] args)
        {
            var cmd = new SqlCommand(text, conn, tx);
            if (commandTimeout.HasValue) cmd.CommandTimeout = commandTimeout.Value;
            for (int i = 0; i < args.Length; i++)
            {
                SqlParameter p = cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                if (args[i] == null) p.DbType = DbType.String;
            }
            return cmd;
        }

        private int Exec(SqlConnection conn, SqlTransaction tx, string text, params object[] args)
        {
            using (SqlCommand cmd = Command(conn, tx, text, args)) return cmd.ExecuteNonQuery();
        }

        private object Scalar(SqlConnection conn, SqlTransaction tx, string text, params object[] args)
        {
            using (SqlCommand cmd = Command(conn, tx, text, args)) { object o = cmd.ExecuteScalar(); return o is DBNull ? null : o; }
        }

        private List<object[]> Rows(SqlConnection conn, SqlTransaction tx, string text, params object[] args)
        {
            var rows = new List<object[]>();
            using (SqlCommand cmd = Command(conn, tx, text, args))
            using (SqlDataReader rd = cmd.ExecuteReader())
                while (rd.Read())
                {
                    var row = new object[rd.FieldCount];
                    rd.GetValues(row);
                    for (int i = 0; i < row.Length; i++) if (row[i] is DBNull) row[i] = null;
                    rows.Add(row);
                }
            return rows;
        }

        private int Exec(string text, params object[] args) { using (SqlConnection c = Open()) return Exec(c, null, text, args); }
        private object Scalar(string text, params object[] args) { using (SqlConnection c = Open()) return Scalar(c, null, text, args); }
        private List<object[]> Rows(string text, params object[] args) { using (SqlConnection c = Open()) return Rows(c, null, text, args); }

        #endregion
    }
}
