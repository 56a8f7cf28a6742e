using System;
using System.Collections;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using MelvinixDataLib.Mail;
using MiraLin.Classes;
using Xunit;

namespace MiraLin.Tests
{
    /// <summary>
    /// Issue 17, mail and viewers, through the program's classes: a mailbox saved in the mail store,
    /// mail fetched from the local sink by ReceiveMail into the store, counted for the Mail Box button,
    /// read, linked and deleted as the mail list does; the viewers fed with bytes.
    /// Each test works as a user of its own, so the tests share nothing in the database.
    /// </summary>
    public class AdminMailTests : IDisposable
    {
        readonly MailSink.Sink sink;
        readonly string user = "t" + Guid.NewGuid().ToString("N").Substring(0, 12);
        readonly MailStore store = new MailStore();

        public AdminMailTests()
        {
            sink = new MailSink.Sink(Path.Combine(Path.GetTempPath(), "miralin-admin-" + Guid.NewGuid().ToString("N")), 0, 0);
            sink.Start();
            SetAppSetting("BulkMailSMTPServer", "127.0.0.1");
            SetAppSetting("BulkMailSMTPServerPort", sink.SmtpPort.ToString());
            SetAppSetting("BulkMailSMTPrequireAuth", "false");
            SetAppSetting("BulkMailSMTPSSL", "false");
        }

        public void Dispose()
        {
            foreach (MailAccount a in store.GetAccounts(user)) store.DeleteAccount(a.Id);
            sink.Dispose();
            try { Directory.Delete(sink.Folder, true); } catch (Exception) { }
        }

        static void SetAppSetting(string key, string value)
        {
            object system = typeof(ConfigurationManager).GetProperty("ConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null, null);
            var config = system?.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(system, null) as Configuration;
            if (config != null)
            {
                config.AppSettings.Settings.Remove(key);
                config.AppSettings.Settings.Add(key, value);
                return;
            }
            NameValueCollection settings = ConfigurationManager.AppSettings;
            typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(settings, false, null);
            settings[key] = value;
        }

        int SaveMailbox()
        {
            return store.SaveAccount(new MailAccount
            {
                UserName = user, EmailAddress = user + "@example.com", Protocol = "POP3", Server = "127.0.0.1",
                Port = sink.Pop3Port, LoginName = user + "@example.com", Password = "any", Enabled = true
            });
        }

        void Send(string subject, string body)
        {
            string err;
            SendMail.SendSimpleEMail(new EASendMail.SmtpClient(), "supplier@example.com", subject, user + "@example.com", "", new ArrayList(), body, out err);
            Assert.Equal("", err);
        }

        [Fact]
        public void MailboxIsSavedTestedAndDeleted()
        {
            // The harmless mistake: no server
            var bad = new MailAccount { UserName = user, EmailAddress = user + "@example.com", Protocol = "POP3", Port = 110 };
            Assert.Throws<ArgumentException>(() => store.SaveAccount(bad));

            int id = SaveMailbox();
            MailAccount saved = Assert.Single(store.GetAccounts(user));
            Assert.Equal(id, saved.Id);
            Assert.Equal(sink.Pop3Port, saved.Port);
            Assert.False(saved.IsOffice365);
            Assert.Equal("Connected to 127.0.0.1. The mailbox holds 0 mails.", ReceiveMail.Test(saved, saved.Password));

            saved.Enabled = false;
            store.SaveAccount(saved);
            Assert.False(store.GetAccount(id).Enabled);
            store.DeleteAccount(id);
            Assert.Empty(store.GetAccounts(user));
        }

        [Fact]
        public void FetchedMailIsStoredCountedReadAndDeleted()
        {
            SaveMailbox();
            Send("Price list", "New prices attached.");
            Send("Delivery", "Your order is on its way.");

            ReceiveMail.FetchResult result = ReceiveMail.FetchForUser(user);
            Assert.Equal("2 new mails.", result.ToString());
            Assert.Equal(2, TaskMailPanel.CountUnreadMailAsync(user).Result);
            // Each mail is read from the server once
            Assert.Equal("No new mail.", ReceiveMail.FetchForUser(user).ToString());
            Assert.Null(store.GetAccounts(user).Single().LastError);

            var inbox = store.GetMailbox(user, MailFolder.Inbox);
            Assert.Equal(2, inbox.Count);
            MailListItem first = inbox.Single(m => m.Subject == "Price list");
            MailDetail detail = store.GetDetail(first);
            Assert.Contains("New prices attached.", detail.BodyText);
            Assert.Equal("supplier@example.com", detail.FromAddress);

            store.MarkRead(first.Id, user, true);
            Assert.Equal(1, TaskMailPanel.CountUnreadMailAsync(user).Result);

            Assert.True(store.DeleteUnlinked(first.Id));
            Assert.Single(store.GetMailbox(user, MailFolder.Inbox));
            // A deleted mail is not read again
            Assert.Equal("No new mail.", ReceiveMail.FetchForUser(user).ToString());
        }

        [Fact]
        public void MailIsLinkedOnlyToAnAccountThatExists()
        {
            SaveMailbox();
            Send("Question", "Hello");
            ReceiveMail.FetchForUser(user);
            MailListItem mail = store.GetMailbox(user, MailFolder.Unlinked).Single();

            Assert.Throws<ArgumentException>(() => store.Link(mail.Id, "C", "NO-SUCH-" + user, user));
            Assert.Throws<ArgumentException>(() => store.Link(mail.Id, "C", "", user));
            Assert.Single(store.GetMailbox(user, MailFolder.Unlinked));
        }

        [Fact]
        public void SubjectTagLinksMailToTheCustomerAndSentMailJoinsIt()
        {
            string cs = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            string number = user.ToUpperInvariant();
            Sql(cs, "INSERT INTO Customer (CustomerNumber, CustomerName) VALUES (@p0, @p1)", number, "Mail Test Customer");
            try
            {
                SaveMailbox();
                Send("C/" + number + " order 5", "Please deliver on Friday.");
                ReceiveMail.FetchForUser(user);
                MailListItem mail = store.GetAccountMails("C", number).Single();
                Assert.Equal("Subject", mail.MatchMethod);
                Assert.Equal("Customer " + number + " - Mail Test Customer", mail.Account);
                Assert.False(store.DeleteUnlinked(mail.Id));

                // The reply the mail list writes, kept as sent on the same customer
                MailDetail d = store.GetDetail(mail);
                store.StoreSent(new MailRecord { UserName = user, FromAddress = user + "@example.com", ToAddress = d.FromAddress,
                    Subject = MailSubject.ForReply(d.Subject, d.LinkType, d.AccountNumber), MailDate = DateTime.Now, BodyText = "Friday it is.",
                    LinkType = "C", AccountNumber = number });
                Assert.Equal(2, store.GetAccountMails("C", number).Count);
                Assert.Single(store.GetMailbox(user, MailFolder.Sent));

                store.Unlink(mail.Id, user);
                Assert.Single(store.GetMailbox(user, MailFolder.Unlinked));
                store.Link(mail.Id, "C", number, user);
                Assert.Equal("Manual", store.GetAccountMails("C", number).Single(m => !m.IsSent).MatchMethod);
            }
            finally
            {
                Sql(cs, "DELETE FROM MailItem WHERE UserName = @p0", user);
                Sql(cs, "DELETE FROM Customer WHERE CustomerNumber = @p0", number);
            }
        }

        static void Sql(string cs, string text, params object[] args)
        {
            using (var c = new System.Data.SqlClient.SqlConnection(cs))
            using (var cmd = new System.Data.SqlClient.SqlCommand(text, c))
            {
                c.Open();
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void FetchErrorIsKeptOnTheMailbox()
        {
            int id = store.SaveAccount(new MailAccount
            {
                UserName = user, EmailAddress = user + "@example.com", Protocol = "POP3", Server = "127.0.0.1", Port = 1, Password = "x", Enabled = true
            });
            ReceiveMail.FetchResult result = ReceiveMail.FetchForUser(user);
            Assert.Single(result.Errors);
            Assert.StartsWith(user + "@example.com: ", result.Errors[0]);
            Assert.False(string.IsNullOrEmpty(store.GetAccount(id).LastError));
            // The lock is given back after the failure
            using (IDisposable lease = store.TryLockAccount(id)) Assert.NotNull(lease);
        }

        [Fact]
        public void ReplySubjectKeepsTheAccountTag()
        {
            Assert.Equal("C/ABC001", MailSubject.Prefix("Customer", "ABC001"));
            Assert.Equal("RE: C/ABC001 Your order", MailSubject.ForReply("Your order", "C", "ABC001"));
            Assert.Equal("RE: S/X1 prices", MailSubject.ForReply("RE: S/X1 prices", "S", "X1"));
            Assert.Null(MailSubject.NormaliseType("X"));
        }

        [Fact]
        public void ViewersShowBytes()
        {
            using (var doc = new frmDocViewer { MyFile = Encoding.UTF8.GetBytes("Quote 17"), Ext = ".txt" })
            {
                doc.Show();
                Assert.Equal("Quote 17", doc.Controls[0].Text);
            }
            using (var xl = new frmXLViewer { MyFile = Encoding.UTF8.GetBytes("Item,Qty\r\nA1,3\r\n"), Ext = ".csv" })
            {
                xl.Show();
                Assert.True(xl.Visible);
            }
        }
    }
}
