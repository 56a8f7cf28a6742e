/*
 * Downloads new messages from each enabled mail account of a user into the mail store.
 * FetchForUser allows one run per process at a time and walks the accounts. FetchAccount takes a
 * per-account lock from the store, re-reads the account, works out the login secret, and gives
 * ReadNew callbacks that record skipped messages and store new ones. ReadNew logs in over POP3 or
 * IMAP, compares each message's UIDL with those already stored, and converts new mail with
 * ToRecord. Errors are collected per account in one FetchResult, so a failing mailbox does not
 * stop the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using EAGetMail;
using MelvinixDataLib.Mail;

namespace MiraLin.Classes
{
    /// <summary>
    /// Fetches the signed-in user's received mail into the mail store, for
    /// every enabled account.
    /// </summary>
    public static class ReceiveMail
    {
        public const string LicenseCode = "YOUR-EAGETMAIL-LICENSE-CODE";

        /// <summary>At most this many messages are fetched per account, each session.</summary>
        public const int MaxPerFetch = 200;

        /// <summary>
        /// Tally for one FetchForUser call, shared by every account it fetches; ToString turns it
        /// into the status line.
        /// </summary>
        public class FetchResult
        {
            public int Stored;
            /// <summary>Mail skipped because it is from before the fetch-from date.</summary>
            public int Skipped;
            /// <summary>
            /// Set only when another fetch held the flag; nothing else in the result is filled
            /// then.
            /// </summary>
            public bool AlreadyRunning;
            public List<string> Errors = new List<string>();

            public override string ToString()
            {
                if (AlreadyRunning) return "Already fetching mail.";
                // Example: Stored 1 gives "1 new mail." and 3 gives "3 new mails."; errors follow
                // after a space, and Skipped is not shown.
                string what = Stored == 0 ? "No new mail."
                    : Stored + " new mail" + (Stored == 1 ? "." : "s.");
                return Errors.Count == 0 ? what : what + " " + string.Join(" ", Errors);
            }
        }

        /// <summary>
        /// 0 while idle, 1 while a fetch runs; changed only through Interlocked, so two threads
        /// cannot both find it 0.
        /// </summary>
        static int _running;

        /// <summary>
        /// Fetches mail for every enabled account of this user. One fetch at a
        /// time per PC — the timer must not stack up and hammer the server.
        /// </summary>
        public static FetchResult FetchForUser(string userName)
        {
            var result = new FetchResult();
            // A blank user gets an empty result without taking the flag.
            if (string.IsNullOrWhiteSpace(userName)) return result;
            // Sets the flag to 1 only if it was 0; a second caller returns at once instead of
            // waiting.
            if (Interlocked.CompareExchange(ref _running, 1, 0) != 0)
            { result.AlreadyRunning = true; return result; }

            try {
                // An exception while opening the store or listing accounts ends the whole run with
                // one error; errors inside one account are caught in FetchAccount.
                var store = new MailStore(null, null);
                foreach (var account in store.GetAccounts(userName)
                                             .Where(a => a.Enabled))
                    FetchAccount(store, account, result);
            } catch (Exception ex) {
                result.Errors.Add(ex.Message);
            } finally {
                // Reset in finally, so an exception cannot leave fetching blocked for the rest of
                // the process.
                Interlocked.Exchange(ref _running, 0);
            }
            return result;
        }

        static void FetchAccount(MailStore store, MailAccount account,
            FetchResult result)
        {
            IDisposable lease = null;
            try
            {
                //One server is only asked by one login at a time, so the fetch
                //timer and a manual "Fetch mail" cannot talk to it together.
                lease = store.TryLockAccount(account.Id);
                // No lease means another fetch holds this account; it is left alone and no error
                // is recorded.
                if (lease == null) return;

                //Re-read under the lock: another login may have fetched while
                //this one waited.
                account = store.GetAccount(account.Id) ?? account;
                int id = account.Id;
                // The callbacks run once per message as it arrives, so messages stored before a
                // later error in the same mailbox stay stored and counted.
                ReadNew(account, Secret(store, account), store.GetSeenUidls(id),
                    skip: uid => { store.MarkSkipped(id, uid); ++result.Skipped; },
                    store: record => { store.StoreReceived(record); ++result.Stored; });
                // Passes null after a successful read; the catch below passes the error message
                // instead.
                store.SetFetchResult(account.Id, null);
            }
            catch (Exception ex)
            {
                // The address prefix shows which account failed when several errors share one
                // status line.
                result.Errors.Add(account.EmailAddress + ": " + ex.Message);
                //Recorded for the user's own Mailbox screen. Best-effort: a
                //database the PC cannot reach is the very thing to report.
                try { store.SetFetchResult(account.Id, ex.Message); }
                catch { }
            }
            finally
            {
                // Releasing the lease in finally lets the next fetch take this account even after
                // a failure.
                if (lease != null) lease.Dispose();
            }
        }

        /// <summary>
        /// A Microsoft account has to cash a refresh token in for an access
        /// token before every fetch. The app's client ID is a setting on the
        /// database, so the owner can change it without a rebuild.
        /// </summary>
        static string Secret(MailStore store, MailAccount account)
        {
            // Other accounts use the stored password as it is; for a Microsoft account the
            // Password field holds the refresh token.
            if (!account.IsOffice365) return account.Password;
            Office365Auth.Tokens tokens = Office365Auth.Refresh(
                store.GetSetting("Office365ClientId"),
                store.GetSetting("Office365Tenant"), account.Password);
            // Refresh hands back the old token when no new one came, so a save happens only when
            // the token changed; saving before the login keeps a new token even if the fetch then
            // fails.
            if (tokens.RefreshToken != account.Password)
                store.SaveToken(account.Id, tokens.RefreshToken);
            return tokens.AccessToken;
        }

        /// <summary>
        /// Logs into one mailbox and reads every message that is not stored yet.
        /// <paramref name="password"/> is the account password or, for a Microsoft
        /// account, the xoauth2 access token.
        /// <paramref name="seen"/> are the UIDLs already stored, as the database holds them.
        /// <paramref name="store"/> is called on the calling thread, once per
        /// new message. UIDLs are matched in memory: IMAP cannot be asked
        /// whether a UIDL is present, and one message must be stored once.
        /// </summary>
        public static void ReadNew(MailAccount account, string password,
            HashSet<string> seen, Action<string> skip, Action<MailRecord> store)
        {
            // Microsoft accounts always go over IMAP, whatever Protocol says.
            bool imap = IsImap(account);

            //IMAP UIDs are kept together with the UIDVALIDITY the server reports.
            string validity = "";
            var client = new MailClient(LicenseCode);
            // Watches raw server responses for the UIDVALIDITY the server sends when the mailbox
            // is selected, and keeps only the first value. If none is seen, validity stays empty
            // and keys read imap::<uid>.
            if (imap) client.OnReceiveResponse += delegate(object sender, byte[] data,
                bool isDataStream, ref bool cancel) {
                if (validity != "" || data == null) return;
                var match = System.Text.RegularExpressions.Regex.Match(
                    System.Text.Encoding.ASCII.GetString(data),
                    @"\[UIDVALIDITY (\d+)\]",
                    System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                if (match.Success) validity = match.Groups[1].Value;
            };
            try
            {
                client.Connect(Server(account, password));
                // Only IMAP asks the server to filter by date; POP3 lists every message and relies
                // on the header check below.
                if (imap && account.FetchFrom.HasValue)
                {
                    client.GetMailInfosParam.Reset();
                    client.GetMailInfosParam.GetMailInfosOptions =
                        GetMailInfosOptionType.DateRange;
                    //IMAP SINCE is the whole day, in the mailbox's own clock, so
                    //one day earlier is asked for; the exact date is checked below.
                    client.GetMailInfosParam.DateRange.SINCE =
                        account.FetchFrom.Value.Date.AddDays(-1);
                }

                // Counts unseen messages, skipped ones included. Example: with 250 unseen
                // messages, the first 200 are handled and the rest wait for the next run.
                int fetched = 0;
                foreach (MailInfo info in client.GetMailInfos())
                {
                    // A message listed without a UIDL cannot be matched later, so it is never
                    // fetched.
                    if (string.IsNullOrEmpty(info.UIDL)) continue;
                    //The UIDL alone can be reused by IMAP when the mailbox is
                    //recreated. That would mistake fresh mail for what was
                    //already seen.
                    string uidl = imap ? "imap:" + validity + ":" + info.UIDL
                                       : info.UIDL;
                    // Example: UID 57 under UIDVALIDITY 1000 is looked up as imap:1000:57; a POP3
                    // UIDL is looked up unchanged.
                    if (seen.Contains(uidl)) continue;

                    if (++fetched > MaxPerFetch) break;

                    //The header delivers the date without the body. Skip before
                    //GetMail, so old mail is not downloaded only to be discarded.
                    if (account.FetchFrom.HasValue)
                    {
                        var head = new Mail(LicenseCode);
                        head.Load(client.GetMailHeader(info));
                        // The exact check: FetchFrom keeps its time of day, so mail from earlier
                        // on that same day is skipped too.
                        if (MailDate(head) < account.FetchFrom.Value)
                        {
                            skip(uidl);
                            continue;
                        }
                    }

                    // The full message is downloaded only here, after the seen and date checks.
                    store(ToRecord(client.GetMail(info), account, uidl));
                }
            }
            finally
            {
                // Runs after success and failure alike; Disconnect swallows its own errors so they
                // cannot replace the original one.
                Disconnect(client, imap);
            }
        }

        /// <summary>
        /// Outlook.com / Microsoft 365 only allow IMAP.
        /// </summary>
        static bool IsImap(MailAccount a)
        {
            return a.Protocol == "IMAP" || a.IsOffice365;
        }

        static void Disconnect(MailClient client, bool imap)
        {
            // IMAP ends with LOGOUT and POP3 with QUIT; each step is tried on its own, so Close
            // still runs if the goodbye fails.
            try { if (imap) client.Logout(); else client.Quit(); } catch { }
            try { client.Close(); } catch { }
        }

        /// <summary>
        /// Logs into the mailbox without reading a single message, so the
        /// owner can find out at once whether a server and password work.
        /// Returns how many messages are in the mailbox already.
        /// </summary>
        public static string Test(MailAccount account, string password)
        {
            // Uses the same server settings as a fetch. For a Microsoft account the password must
            // already be an access token, because Server picks xoauth2.
            var client = new MailClient(LicenseCode);
            client.Connect(Server(account, password));
            try
            {
                int count = client.GetMailCount();
                return "Connected to " + account.Server + ". The mailbox holds "
                    + count + " mail" + (count == 1 ? "." : "s.");
            }
            finally
            {
                Disconnect(client, IsImap(account));
            }
        }

        static MailServer Server(MailAccount a, string password)
        {
            // A blank login name falls back to the e-mail address and a null password becomes
            // empty; Microsoft accounts use xoauth2, all others AUTH LOGIN.
            var server = new MailServer(a.Server.Trim(),
                string.IsNullOrWhiteSpace(a.LoginName) ? a.EmailAddress : a.LoginName.Trim(),
                password ?? "", a.UseSsl,
                a.IsOffice365 ? ServerAuthType.AuthXOAUTH2 : ServerAuthType.AuthLogin,
                IsImap(a) ? ServerProtocol.Imap4 : ServerProtocol.Pop3);
            // The account's port always replaces the default the constructor chose.
            server.Port = a.Port;
            return server;
        }

        //A message without a usable sent date falls back to the received time,
        //then to now.
        static DateTime MailDate(EAGetMail.Mail m)
        {
            // Dates on or before the 1990 cutoff count as unset.
            if (m.SentDate > new DateTime(1990, 1, 1)) return m.SentDate;
            if (m.ReceivedDate > new DateTime(1990, 1, 1)) return m.ReceivedDate;
            return DateTime.Now;
        }

        public static MailRecord ToRecord(EAGetMail.Mail m, MailAccount account, string uidl)
        {
            var record = new MailRecord
            {
                Direction = "In",
                MailAccountId = account.Id,
                UserName = account.UserName,
                Uidl = uidl,
                MessageId = Header(m, "Message-ID"),
                InReplyTo = Header(m, "In-Reply-To"),
                References = Header(m, "References"),
                FromAddress = m.From == null ? null : m.From.Address,
                FromName = m.From == null ? null : m.From.Name,
                ToAddress = Join(m.To),
                CcAddress = Join(m.Cc),
                Subject = m.Subject,
                MailDate = MailDate(m),
                BodyText = m.TextBody,
                BodyHtml = m.HtmlBody
            };
            // Attachments without content are dropped.
            if (m.Attachments != null)
                foreach (EAGetMail.Attachment a in m.Attachments)
                    if (a.Content != null)
                    {
                        //Content-ID comes with angle brackets; the HTML refers to
                        //it as cid:... without them.
                        string cid = string.IsNullOrWhiteSpace(a.ContentID) ? null
                            : a.ContentID.Trim().Trim('<', '>');
                        //Only an image the HTML body refers to by cid: is inline;
                        //the rest are normal attached files.
                        bool inline = cid != null
                            && (a.ContentType ?? "").StartsWith("image/",
                                StringComparison.OrdinalIgnoreCase)
                            && (m.HtmlBody ?? "").IndexOf("cid:" + cid,
                                StringComparison.OrdinalIgnoreCase) >= 0;
                        record.Attachments.Add(new MailAttachmentData
                        {
                            FileName = a.Name,
                            ContentType = a.ContentType,
                            Data = a.Content,
                            ContentId = cid,
                            IsInline = inline
                        });
                    }
            return record;
        }

        static string Header(EAGetMail.Mail m, string key)
        {
            // A missing header and a blank value both give null, so the record never holds
            // whitespace-only header text.
            string value = m.Headers == null ? null : m.Headers.GetValueOfKey(key);
            return string.IsNullOrWhiteSpace(value) ? null : value.Trim();
        }

        static string Join(MailAddress[] list)
        {
            // Null entries and blank addresses are dropped; a null or empty list gives null, but a
            // list holding only blank addresses gives an empty string.
            if (list == null || list.Length == 0) return null;
            return string.Join(", ", list.Where(a => a != null
                && !string.IsNullOrWhiteSpace(a.Address)).Select(a => a.Address));
        }
    }
}
