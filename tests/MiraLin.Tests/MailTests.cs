/*
 * Sends mail through SendMail into the SMTP side of a per-test MailSink.Sink and reads it back
 * through ReceiveMail from that sink's POP3 side. Other tests drive the customer screen's address
 * check and the mail list on real forms. The constructor starts the sink and writes the six
 * BulkMail appSettings in memory so every send goes to it, and Dispose stops the sink and deletes
 * its folder. The settings are process-wide, so a value one test changes, such as SendGridHost or
 * the port, stays until something writes it again; the constructor rewrites only the BulkMail
 * keys. Sent mail is checked as the raw files in sink.Messages(), and received mail as the
 * MailRecord objects that ReadNew hands to its callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using MelvinixDataLib.Mail;
using MiraLin.Classes;
using Xunit;

namespace MiraLin.Tests
{
    /// <summary>
    /// Mail through the program's own classes: SendMail (EASendMail stand-in, System.Net.Mail) into
    /// the local sink's SMTP side, and ReceiveMail (EAGetMail stand-in, MailKit) from its POP3 side.
    /// Each test has its own sink on free ports and its own folder.
    /// </summary>
    public class MailTests : IDisposable
    {
        /// <summary>
        /// One sink per test instance, because xUnit builds a new class instance for each test;
        /// assertions such as Messages().Single() rely on that isolation.
        /// </summary>
        readonly MailSink.Sink sink;

        public MailTests()
        {
            // Both ports are passed as 0 and read back later through SmtpPort and Pop3Port. The
            // folder name carries a fresh GUID so parallel or leftover runs do not share message
            // files.
            sink = new MailSink.Sink(Path.Combine(Path.GetTempPath(), "miralin-mailtests-" + Guid.NewGuid().ToString("N")), 0, 0);
            sink.Start();
            // SendMail reads its server from appSettings on every send: point it at this sink.
            SetAppSetting("BulkMailSMTPServer", "127.0.0.1");
            // This is read only after Start, so it holds the port the running sink actually
            // listens on.
            SetAppSetting("BulkMailSMTPServerPort", sink.SmtpPort.ToString());
            SetAppSetting("BulkMailSMTPrequireAuth", "false");
            SetAppSetting("BulkMailSMTPUser", "");
            SetAppSetting("BulkMailSMTPPassword", "");
            SetAppSetting("BulkMailSMTPSSL", "false");
            // Without the server setting SendMail would open its settings dialog and wait.
            Assert.Equal(sink.SmtpPort.ToString(), ConfigurationManager.AppSettings["BulkMailSMTPServerPort"]);
        }

        public void Dispose()
        {
            sink.Dispose();
            // Runs after the sink is disposed so its files are closed. Any failure to delete is
            // ignored so that cleanup cannot fail a test that otherwise passed.
            try { Directory.Delete(sink.Folder, true); } catch (Exception) { }
        }

        /// <summary>Sets one appSetting for this run, in memory.</summary>
        static void SetAppSetting(string key, string value)
        {
            // Mono builds AppSettings anew from one Configuration on every read: change that one.
            object system = typeof(ConfigurationManager).GetProperty("ConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null, null);
            // Each step of the chain is null-conditional: if the runtime has no such internal
            // property, config ends up null and the framework path below runs instead.
            var config = system?.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(system, null) as Configuration;
            if (config != null)
            {
                // Removing first makes the Add replace the value, rather than meet an entry that
                // already exists under the key.
                config.AppSettings.Settings.Remove(key);
                config.AppSettings.Settings.Add(key, value);
                return;
            }
            // The .NET Framework hands out one read-only collection.
            NameValueCollection settings = ConfigurationManager.AppSettings;
            // The collection from AppSettings is marked read-only, and setting an item on it would
            // throw NotSupportedException. Clearing the non-public IsReadOnly flag lets the
            // indexer below write to it.
            typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(settings, false, null);
            settings[key] = value;
        }

        /// <summary>
        /// A POP3 account aimed at this test's sink. The same password string "any" is also passed
        /// to ReadNew and Test as their second argument.
        /// </summary>
        MailAccount Pop3Account()
        {
            return new MailAccount
            {
                Id = 1,
                UserName = "admin",
                EmailAddress = "customer@example.com",
                LoginName = "customer@example.com",
                Password = "any",
                Protocol = "POP3",
                Server = "127.0.0.1",
                Port = sink.Pop3Port,
                UseSsl = false,
                Enabled = true
            };
        }

        [Fact]
        public void SentMailReachesTheSmtpSink()
        {
            string err;
            // The arguments are client, sender, subject, To, Cc, an attachment list (empty here),
            // body, and an out error string.
            SendMail.SendSimpleEMail(new EASendMail.SmtpClient(), "shop@example.com", "Your statement",
                "customer@example.com", "accounts@example.com", new ArrayList(), "Balance due: R 100.00", out err);

            // An empty error string means the send succeeded; the closed-port test shows failures
            // come back starting with "Exception:".
            Assert.Equal("", err);
            // Single() also asserts that exactly one message file reached this sink.
            string message = File.ReadAllText(sink.Messages().Single());
            Assert.Contains("Subject: Your statement", message);
            Assert.Contains("To: customer@example.com", message);
            Assert.Contains("Cc: accounts@example.com", message);
        }

        [Fact]
        public void CheckEmailOnTheCustomerScreenSendsATestMailToAWellFormedAddressAndCallsAMalformedOneInvalid()
        {
            string cust = TestKit.NewCode("C");
            // A fresh customer with a stored address, so LoadCust has something to fill the
            // address box with.
            TestKit.Exec("INSERT INTO Customer (CustomerNumber, CustomerName, EmailAddress) VALUES ({0}, {1}, {2})", cust, "Tester", "thandi@example.com");
            string sender = TestKit.NewCode("shop") + "@example.com";
            // Gives the current user (PUserID) a sender address. The SendGrid test below shows
            // that a user without one makes the send throw instead.
            TestKit.Exec("INSERT INTO UserEmail (UserID, UserEmail) VALUES ({0}, {1})", melvinix.PubClass.PUserID, sender);
            var said = new List<string>();
            // SendGrid's calls go to the stand-in, which hands the mail on to this test's sink.
            using (var sendGrid = new SendGridStandIn.Server(0, "127.0.0.1", sink.SmtpPort))
            using (TestKit.CloseDialogs(said, Note: box => TestKit.Field<string>(box, "msgbox_text")))
            using (var host = new System.Windows.Forms.Form())
            {
                // Started before its Url is used. SetAppSetting then points the validator's
                // SendGridHost at it, and it relays accepted mail to the sink's SMTP port.
                sendGrid.Start();
                SetAppSetting("SendGridHost", sendGrid.Url);
                var profile = new ctrlCustomerDetail { Dock = System.Windows.Forms.DockStyle.Fill };
                host.Controls.Add(profile);
                // The control is shown inside a visible form before LoadCust so that its editors
                // exist and accept values.
                host.Show();
                profile.LoadCust(cust);
                var check = TestKit.Find<DevExpress.XtraEditors.SimpleButton>(profile, "btnValidate");
                check.PerformClick();
                // The mail may land after PerformClick returns, so this polls the sink until a
                // file appears before the message box text is checked.
                TestKit.WaitFor(() => sink.Messages().Length > 0);
                Assert.Equal(new[] { "Email is valid and deliverable. Sending email..." }, said);
                string mail = File.ReadAllText(sink.Messages().Single());
                Assert.Contains("To: thandi@example.com", mail);
                Assert.Contains("Subject: Test Email", mail);

                // An address with no '@' in the same editor the check reads; the second click must
                // give only the rejection box.
                TestKit.Find<DevExpress.XtraEditors.TextEdit>(profile, "txtEMailAddress").Text = "thandi.example.com";
                check.PerformClick();
                TestKit.WaitFor(() => said.Count > 1);
                Assert.Equal("Email is invalid or not deliverable.", said.Last());
                // Still exactly one message: the invalid address sent nothing.
                Assert.Single(sink.Messages());
            }
            // Removes the sender address row added above so later runs start without it.
            TestKit.Exec("DELETE FROM UserEmail WHERE UserEmail = {0}", sender);
        }

        [Fact]
        public void SendGridMailRefusedForAUserWithoutAnAddressIsReported()
        {
            int was = melvinix.PubClass.PUserID;
            // PUserID is static and shared by every test, so the old value is saved above and
            // restored in the finally block.
            melvinix.PubClass.PUserID = -1;   // a user with no stored e-mail address
            try
            {
                using (var sendGrid = new SendGridStandIn.Server(0, "127.0.0.1", sink.SmtpPort))
                {
                    sendGrid.Start();
                    SetAppSetting("SendGridHost", sendGrid.Url);
                    // GetAwaiter().GetResult() waits synchronously and rethrows the task's
                    // exception itself rather than an AggregateException, so Assert.Throws can
                    // match InvalidOperationException exactly.
                    Assert.Throws<InvalidOperationException>(() => SendGridEmailValidator.SendEmailAsync("thandi@example.com", "Test Email", "text").GetAwaiter().GetResult());
                    // The refusal happens before anything reaches the sink.
                    Assert.Empty(sink.Messages());
                }
            }
            finally { melvinix.PubClass.PUserID = was; }
        }

        [Fact]
        public void SendingToAClosedPortReportsAnError()
        {
            // Overrides only the port the constructor set. The next test's constructor writes the
            // sink's port again.
            SetAppSetting("BulkMailSMTPServerPort", "1");
            string err;
            SendMail.SendSimpleEMail(new EASendMail.SmtpClient(), "shop@example.com", "Lost",
                "customer@example.com", "", new ArrayList(), "text", out err);
            // The failure comes back through the out string rather than as a thrown exception.
            Assert.StartsWith("Exception:", err);
            Assert.Empty(sink.Messages());
        }

        [Fact]
        public void ReceivedMailIsFetchedFromThePop3Sink()
        {
            string err;
            SendMail.SendSimpleEMail(new EASendMail.SmtpClient(), "supplier@example.com", "Price list",
                "customer@example.com", "", new ArrayList(), "New prices attached.", out err);
            Assert.Equal("", err);

            var stored = new List<MailRecord>();
            // The arguments are account, password, the set of UIDLs already stored, a callback for
            // skipped mail and a callback for each stored MailRecord. An empty set means every
            // mail in the box is new.
            ReceiveMail.ReadNew(Pop3Account(), "any", new HashSet<string>(), uid => { }, stored.Add);

            MailRecord record = Assert.Single(stored);
            Assert.Equal("In", record.Direction);
            Assert.Equal("Price list", record.Subject);
            Assert.Equal("supplier@example.com", record.FromAddress);
            Assert.Equal("customer@example.com", record.ToAddress);
            Assert.Contains("New prices attached.", record.BodyText);
            // The UIDL is what the second ReadNew call below uses to recognise the same message.
            Assert.False(string.IsNullOrEmpty(record.Uidl));

            // A UIDL already stored is not fetched again.
            var again = new List<MailRecord>();
            ReceiveMail.ReadNew(Pop3Account(), "any", new HashSet<string> { record.Uidl }, uid => { }, again.Add);
            Assert.Empty(again);
        }

        [Fact]
        public void MailFromBeforeTheFetchFromDateIsSkipped()
        {
            string err;
            SendMail.SendSimpleEMail(new EASendMail.SmtpClient(), "old@example.com", "Old news",
                "customer@example.com", "", new ArrayList(), "text", out err);
            Assert.Equal("", err);

            MailAccount account = Pop3Account();
            // Tomorrow's date makes the mail just sent older than FetchFrom. It should then go to
            // the skip callback instead of the store callback.
            account.FetchFrom = DateTime.Now.AddDays(1);
            var skipped = new List<string>();
            var stored = new List<MailRecord>();
            ReceiveMail.ReadNew(account, "any", new HashSet<string>(), skipped.Add, stored.Add);

            // The skip callback receives one string for the one message in the box.
            Assert.Single(skipped);
            Assert.Empty(stored);
        }

        /// <summary>A mail received from outside for a new account, shown in that account's mail list on a form.</summary>
        static MiraLin.UserControls.Mail.ctrlMailList ShowReceived(System.Windows.Forms.Form host, string html, params MailAttachmentData[] attachments)
        {
            string account = TestKit.NewCode("C");
            // A fresh account code keeps the list limited to this one mail. LinkType "C" together
            // with AccountNumber is the pair that ShowAccount selects on below.
            var mail = new MailRecord { UserName = "mailtests", FromAddress = "stranger@example.net", ToAddress = "shop@example.com", Subject = "Order query", BodyHtml = html, LinkType = "C", AccountNumber = account };
            mail.Attachments.AddRange(attachments);
            // Stored before the list control exists, so the list reads the mail back from
            // MailStore when ShowAccount runs.
            new MailStore().StoreReceived(mail);
            var list = new MiraLin.UserControls.Mail.ctrlMailList { Dock = System.Windows.Forms.DockStyle.Fill };
            host.Controls.Add(list);
            host.Show();
            list.ShowAccount("C", account);
            return list;
        }

        [Fact]
        public void ThePreviewOfAReceivedMailKeepsItsTextButNoScriptInAnyForm()
        {
            using (var host = new System.Windows.Forms.Form())
            {
                // Besides one plain paragraph, the body carries script in several shapes. These
                // include event attributes with no space before them, a script tag split around an
                // inner script tag, a script inside svg, and a link whose javascript scheme is
                // broken by an encoded tab.
                var list = ShowReceived(host, "<p>Please see the order.</p><img src=\"x\"onerror=\"alert(1)\"><svg/onload=alert(2)>"
                    + "<scr<script></script>ipt>alert(3)</script><svg><script href=\"data:,alert(4)\"/></svg><a href=\"java&#9;script:alert(5)\">order</a>");
                // The preview is read from the file whose path the list keeps in its private
                // _previewFile field, so the test checks exactly what the preview shows.
                string preview = File.ReadAllText(TestKit.Field<string>(list, "_previewFile"));
                Assert.Contains("<p>Please see the order.</p>", preview);
                // Fails on any script tag, on any on...= attribute that follows whitespace, a
                // slash or a quote, or on the tab-encoded scheme, in any letter case.
                Assert.DoesNotMatch(@"(?i)<script|[\s/""']on[a-z]+\s*=|java&#9;script", preview);
            }
        }

        [Fact]
        public void OpeningAProgramAttachedToAMailAsksFirstAndLaunchesNothingWhenTheUserSaysNo()
        {
            var said = new List<string>();
            using (var host = new System.Windows.Forms.Form())
            {
                // The attachment is named as a program and has a short byte payload.
                var list = ShowReceived(host, "<p>The invoice is attached.</p>", new MailAttachmentData { FileName = "invoice.exe", ContentType = "application/octet-stream", Data = new byte[] { 0x4d, 0x5a } });
                using (TestKit.CloseDialogs(said, Note: box => TestKit.Field<string>(box, "msgbox_text")))
                {
                    TestKit.Find<DevExpress.XtraEditors.SimpleButton>(list, "btnOpenAttachment").PerformClick();
                    // CloseDialogs records each message box's text into said and closes it;
                    // WaitFor holds until the first box has been seen.
                    TestKit.WaitFor(() => said.Count > 0);
                }
            }
            // Assert.Single also proves that no other box followed the warning.
            Assert.StartsWith("invoice.exe is a program or script.", Assert.Single(said));
        }

        [Fact]
        public void TestLogsInAndCountsTheMailbox()
        {
            string err;
            SendMail.SendSimpleEMail(new EASendMail.SmtpClient(), "a@example.com", "One", "customer@example.com", "", new ArrayList(), "1", out err);
            // Test returns one status line naming the server and the message count; the single
            // mail sent just before gives a count of 1.
            Assert.Equal("Connected to 127.0.0.1. The mailbox holds 1 mail.", ReceiveMail.Test(Pop3Account(), "any"));
        }
    }
}
