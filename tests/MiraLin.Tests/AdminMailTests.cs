/*
 * Exercises the mail store, mail fetching, the viewers and several administration screens against
 * a live database and a local mail sink. The constructor starts the sink and points the bulk-mail
 * settings at its SMTP port. Each instance invents its own user name, so mailboxes, mail rows,
 * groups and tasks made by one test do not meet those of another. Dispose removes the user's
 * mailboxes and the sink's folder. Tests that touch shared rows (Parameter, DefaultPrinters,
 * Customer) snapshot or create them first and restore or delete them in a finally block. The
 * screen tests reach private controls by reflection through F, Click and Answering.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using MiraLin.GeneralUI;
using MiraLin.UserControls.Mail;
using MelvinixDataLib.Mail;
using MiraLin.Classes;
using Xunit;
using static MiraLin.Tests.TestKit;

namespace MiraLin.Tests
{
    /// <summary>
    /// Mail and viewers, through the program's classes: a mailbox saved in the mail store,
    /// mail fetched from the local sink by ReceiveMail into the store, counted for the Mail Box button,
    /// read, linked and deleted as the mail list does; the viewers fed with bytes.
    /// Each test works as a user of its own, so the tests share nothing in the database.
    /// </summary>
    public class AdminMailTests : IDisposable
    {
        /// <summary>
        /// Local mail server for this instance: mail sent through its SMTP port is read back over
        /// its POP3 port, and its Folder holds the files the last test inspects.
        /// </summary>
        readonly MailSink.Sink sink;
        /// <summary>
        /// A "t" followed by the first 12 of the Guid's 32 hex digits, 13 characters in all. Other
        /// tests derive names from it: the first 10 characters for a login, "G" plus it for a
        /// rights group, and its upper-case form for a customer number.
        /// </summary>
        readonly string user = "t" + Guid.NewGuid().ToString("N").Substring(0, 12);
        /// <summary>
        /// One store serves every helper and test in the instance, and Dispose uses it to find this
        /// user's mailboxes.
        /// </summary>
        readonly MailStore store = new MailStore();

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh sink with an empty
        /// mailbox and fresh settings.
        /// </summary>
        public AdminMailTests()
        {
            // A new folder under the temp path for each instance. The ports are never assumed: the
            // test reads SmtpPort and Pop3Port after Start.
            sink = new MailSink.Sink(Path.Combine(Path.GetTempPath(), "miralin-admin-" + Guid.NewGuid().ToString("N")), 0, 0);
            sink.Start();
            // These four settings send outgoing mail to the sink on the loopback address, without
            // authentication or SSL, so Send and the reply screen deliver into this sink.
            SetAppSetting("BulkMailSMTPServer", "127.0.0.1");
            SetAppSetting("BulkMailSMTPServerPort", sink.SmtpPort.ToString());
            SetAppSetting("BulkMailSMTPrequireAuth", "false");
            SetAppSetting("BulkMailSMTPSSL", "false");
        }

        /// <summary>
        /// Runs after every test, whether it passed or failed.
        /// </summary>
        public void Dispose()
        {
            // Only mailboxes are removed here. Tests that leave mail rows delete them by UserName
            // in their own finally blocks.
            foreach (MailAccount a in store.GetAccounts(user)) store.DeleteAccount(a.Id);
            // The sink is disposed before its folder is deleted. Any failure to delete the folder
            // is swallowed, so cleanup never fails the test.
            sink.Dispose();
            try { Directory.Delete(sink.Folder, true); } catch (Exception) { }
        }

        /// <summary>
        /// Changes an appSettings value in memory only: no Configuration.Save is called, so the
        /// config file on disk is left alone.
        /// </summary>
        static void SetAppSetting(string key, string value)
        {
            // Each null-conditional step yields null when a non-public member is absent. The code
            // then takes the fallback path below instead of throwing.
            object system = typeof(ConfigurationManager).GetProperty("ConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null, null);
            var config = system?.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(system, null) as Configuration;
            if (config != null)
            {
                // The key is removed before it is added, so it ends up holding only the new value.
                config.AppSettings.Settings.Remove(key);
                config.AppSettings.Settings.Add(key, value);
                return;
            }
            // Fallback path: the AppSettings collection is read-only, so its non-public
            // NameObjectCollectionBase.IsReadOnly flag is cleared before the indexer assignment,
            // which would otherwise throw.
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
            // The error text must come back empty, or the test stops here before any fetch.
            Assert.Equal("", err);
        }

        [Fact]
        public void MailboxIsSavedTestedAndDeleted()
        {
            // The harmless mistake: no server
            var bad = new MailAccount { UserName = user, EmailAddress = user + "@example.com", Protocol = "POP3", Port = 110 };
            // A mailbox without a Server is refused with ArgumentException. The Single check on
            // the next lines also proves it was not stored.
            Assert.Throws<ArgumentException>(() => store.SaveAccount(bad));

            int id = SaveMailbox();
            MailAccount saved = Assert.Single(store.GetAccounts(user));
            Assert.Equal(id, saved.Id);
            Assert.Equal(sink.Pop3Port, saved.Port);
            Assert.False(saved.IsOffice365);
            // The mailbox starts empty because the sink is new and nothing has been sent yet.
            Assert.Equal("Connected to 127.0.0.1. The mailbox holds 0 mails.", ReceiveMail.Test(saved, saved.Password));

            // Saving the account again with its existing Id updates it rather than adding a second
            // one, as GetAccount(id) then shows.
            saved.Enabled = false;
            store.SaveAccount(saved);
            Assert.False(store.GetAccount(id).Enabled);
            store.DeleteAccount(id);
            Assert.Empty(store.GetAccounts(user));
        }

        [Fact]
        public void FetchedMailIsStoredCountedReadAndDeleted()
        {
            // Two mails are sent before the fetch, so the fetch result should count 2.
            SaveMailbox();
            Send("Price list", "New prices attached.");
            Send("Delivery", "Your order is on its way.");

            // FetchForUser reads the user's saved mailboxes and stores what it finds. Its ToString
            // is the text shown to the user.
            ReceiveMail.FetchResult result = ReceiveMail.FetchForUser(user);
            Assert.Equal("2 new mails.", result.ToString());
            // .Result blocks until the async count finishes; nothing has been marked read yet.
            Assert.Equal(2, TaskMailPanel.CountUnreadMailAsync(user).Result);
            // Each mail is read from the server once
            Assert.Equal("No new mail.", ReceiveMail.FetchForUser(user).ToString());
            // A successful fetch leaves LastError null on the mailbox.
            Assert.Null(store.GetAccounts(user).Single().LastError);

            var inbox = store.GetMailbox(user, MailFolder.Inbox);
            Assert.Equal(2, inbox.Count);
            // Inbox order is not relied on; the mail is picked by its subject.
            MailListItem first = inbox.Single(m => m.Subject == "Price list");
            MailDetail detail = store.GetDetail(first);
            Assert.Contains("New prices attached.", detail.BodyText);
            Assert.Equal("supplier@example.com", detail.FromAddress);

            // Marking one of two mails read drops the unread count from 2 to 1.
            store.MarkRead(first.Id, user, true);
            Assert.Equal(1, TaskMailPanel.CountUnreadMailAsync(user).Result);

            // DeleteUnlinked returns true for a mail linked to no account. The linked case in a
            // later test returns false.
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
            // The subject carries no account tag, so the fetched mail lands in the Unlinked
            // folder.
            MailListItem mail = store.GetMailbox(user, MailFolder.Unlinked).Single();

            // Linking is refused with ArgumentException both for a customer number that does not
            // exist and for an empty number.
            Assert.Throws<ArgumentException>(() => store.Link(mail.Id, "C", "NO-SUCH-" + user, user));
            Assert.Throws<ArgumentException>(() => store.Link(mail.Id, "C", "", user));
            // After both refusals the mail is still unlinked.
            Assert.Single(store.GetMailbox(user, MailFolder.Unlinked));
        }

        [Fact]
        public void SubjectTagLinksMailToTheCustomerAndSentMailJoinsIt()
        {
            // Read straight from the config so the test can insert and clean up rows with plain
            // SQL.
            string cs = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            // E.g. user "t3fa9..." becomes customer number "T3FA9...", unique to this test.
            string number = user.ToUpperInvariant();
            Sql(cs, "INSERT INTO Customer (CustomerNumber, CustomerName) VALUES (@p0, @p1)", number, "Mail Test Customer");
            try
            {
                SaveMailbox();
                // The subject starts with the tag MailSubject.Prefix builds, "C/" plus the number,
                // which should link the mail on fetch.
                Send("C/" + number + " order 5", "Please deliver on Friday.");
                ReceiveMail.FetchForUser(user);
                // The fetched mail is found through the customer, not the user's mailbox, showing
                // that the subject tag linked it.
                MailListItem mail = store.GetAccountMails("C", number).Single();
                Assert.Equal("Subject", mail.MatchMethod);
                Assert.Equal("Customer " + number + " - Mail Test Customer", mail.Account);
                // A linked mail is not deleted: DeleteUnlinked returns false and leaves it.
                Assert.False(store.DeleteUnlinked(mail.Id));

                // The reply the mail list writes, kept as sent on the same customer
                MailDetail d = store.GetDetail(mail);
                // The reply subject comes from ForReply with the received mail's link type and
                // number, and the record itself is linked to the same customer.
                store.StoreSent(new MailRecord { UserName = user, FromAddress = user + "@example.com", ToAddress = d.FromAddress,
                    Subject = MailSubject.ForReply(d.Subject, d.LinkType, d.AccountNumber), MailDate = DateTime.Now, BodyText = "Friday it is.",
                    LinkType = "C", AccountNumber = number });
                // The customer now shows two mails: the one received and the one sent.
                Assert.Equal(2, store.GetAccountMails("C", number).Count);
                Assert.Single(store.GetMailbox(user, MailFolder.Sent));

                // Unlinking moves the mail back to Unlinked. Linking it by hand afterwards records
                // the match method as "Manual" instead of "Subject".
                store.Unlink(mail.Id, user);
                Assert.Single(store.GetMailbox(user, MailFolder.Unlinked));
                store.Link(mail.Id, "C", number, user);
                // The !IsSent filter picks the received mail out of the two the customer holds.
                Assert.Equal("Manual", store.GetAccountMails("C", number).Single(m => !m.IsSent).MatchMethod);
            }
            finally
            {
                // Mail rows are deleted before the customer they point to.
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
            // Port 1 on the loopback address is expected to refuse the connection, so the fetch
            // fails for this mailbox.
            int id = store.SaveAccount(new MailAccount
            {
                UserName = user, EmailAddress = user + "@example.com", Protocol = "POP3", Server = "127.0.0.1", Port = 1, Password = "x", Enabled = true
            });
            ReceiveMail.FetchResult result = ReceiveMail.FetchForUser(user);
            // The failure comes back as exactly one error line, prefixed with the mailbox address
            // and ": ", rather than as an exception.
            Assert.Single(result.Errors);
            Assert.StartsWith(user + "@example.com: ", result.Errors[0]);
            // The failure is also stored on the mailbox as LastError.
            Assert.False(string.IsNullOrEmpty(store.GetAccount(id).LastError));
            // The lock is given back after the failure
            using (IDisposable lease = store.TryLockAccount(id)) Assert.NotNull(lease);
        }

        [Fact]
        public void ReplySubjectKeepsTheAccountTag()
        {
            // The long type name "Customer" is shortened to the one-letter tag "C".
            Assert.Equal("C/ABC001", MailSubject.Prefix("Customer", "ABC001"));
            // A reply gets "RE: " plus the tag before the original subject.
            Assert.Equal("RE: C/ABC001 Your order", MailSubject.ForReply("Your order", "C", "ABC001"));
            // A subject that already starts with "RE: " and the tag is left unchanged, so repeated
            // replies do not stack prefixes.
            Assert.Equal("RE: S/X1 prices", MailSubject.ForReply("RE: S/X1 prices", "S", "X1"));
            // A type letter it does not know gives null.
            Assert.Null(MailSubject.NormaliseType("X"));
        }

        [Fact]
        public void ViewersShowBytes()
        {
            // The document viewer is fed raw bytes and an extension. For .txt it shows the text in
            // its first control.
            using (var doc = new frmDocViewer { MyFile = Encoding.UTF8.GetBytes("Quote 17"), Ext = ".txt" })
            {
                doc.Show();
                Assert.Equal("Quote 17", doc.Controls[0].Text);
            }
            // For the spreadsheet viewer the test only checks that the CSV bytes open without
            // error and the form shows.
            using (var xl = new frmXLViewer { MyFile = Encoding.UTF8.GetBytes("Item,Qty\r\nA1,3\r\n"), Ext = ".csv" })
            {
                xl.Show();
                Assert.True(xl.Visible);
            }
        }

        // ----- The administration and mail screens, driven as a user drives them -----

        static T F<T>(object o, string name)
        {
            // Looks the field up on the runtime type, public or not. A wrong name makes GetField
            // return null and the call throw NullReferenceException; a field of the wrong type
            // throws InvalidCastException.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// PerformClick raises Click only when the button can be selected, i.e. visible and
        /// enabled. A hidden button does nothing, which is why one test makes btnUpdateImage
        /// visible first.
        /// </summary>
        static void Click(object form, string button) { F<Button>(form, button).PerformClick(); }

        /// <summary>Answers the boxes that come up while act runs: a button named in answers is clicked, else the box is
        /// closed. Returns the captions and buttons of the boxes seen.</summary>
        static List<string> Answering(Action act, params string[] answers)
        {
            // One entry per box, "caption: button/button", e.g. "Confirm: &Yes/&No". Tests count
            // the entries to check how many boxes came up.
            var seen = new List<string>();
            // A Windows Forms timer ticks on the UI thread while a modal box runs its own message
            // loop inside act, so it can answer boxes that would otherwise block act forever.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only modal forms are answered. The form under test and its hosts are left
                    // open.
                    if (!open.Modal) continue;
                    List<Button> buttons = Descendants(open).OfType<Button>().ToList();
                    seen.Add(open.Text + ": " + string.Join("/", buttons.Select(b => b.Text)));
                    // The "&" mnemonic marker is stripped before comparing, so "&Yes" matches an
                    // answer of "Yes".
                    Button yes = buttons.FirstOrDefault(b => answers.Contains(b.Text.Replace("&", "")));
                    // With no matching button the box is just closed, as when the user presses its
                    // close button.
                    if (yes != null) yes.PerformClick(); else open.Close();
                }
            };
            timer.Start();
            // After act returns, it waits until no modal form is open, so a box raised late is
            // still answered. The timer is stopped even when act throws.
            try { act(); WaitFor(() => !Application.OpenForms.Cast<Form>().Any(f => f.Modal)); }
            finally { timer.Stop(); }
            return seen;
        }

        [Fact]
        public void CompanyPeriodsFollowThePickedDateAndPrefixesAreSaved()
        {
            // The whole Parameter row is kept before the screen changes it, so the finally block
            // can put every value back.
            Parameter before;
            using (var db = new MelvinixDataContext()) before = db.Parameters.First();
            try
            {
                using (var frm = new frmCompanyInformation())
                {
                    frm.Show();
                    // The user picks 1 March 2025 as the first period of last year in the drop-down
                    var picked = new DateTime(2025, 3, 1);
                    // The private CloseUp handler is called directly with 1 March 2025 as the
                    // start of last year's first period, as if the user had picked it in the
                    // drop-down.
                    frm.GetType().GetMethod("dtPerStartLast1_CloseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(frm, new object[] { F<DateEdit>(frm, "dtPerStartLast1"), new DevExpress.XtraEditors.Controls.CloseUpEventArgs(picked) });
                    // The generated periods show at once
                    Assert.Equal(new DateTime(2027, 2, 28), Convert.ToDateTime(F<TextEdit>(frm, "textEdit89").EditValue));
                    // The prefix box is on another tab, so that tab is selected and messages are
                    // pumped before typing, as a user would select it.
                    TextEdit prefix = F<TextEdit>(frm, "textEdit30");
                    // On the Sequence Numbering tab
                    Control page = prefix;
                    while (!(page is DevExpress.XtraTab.XtraTabPage)) page = page.Parent;
                    ((DevExpress.XtraTab.XtraTabControl)page.Parent).SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)page;
                    Application.DoEvents();
                    prefix.EditValue = "TI";
                    // WriteValue pushes the typed text into the bound Parameter before Save runs.
                    prefix.DataBindings[0].WriteValue();
                    Click(frm, "btnSave");
                }
                using (var db = new MelvinixDataContext())
                {
                    // A new context reads the saved row from the database, not the screen's copy.
                    Parameter saved = db.Parameters.First();
                    Assert.Equal("TI", saved.InvoiceNumberPrefix);
                    Assert.Equal(new DateTime(2026, 3, 1), saved.PerStartThis01);
                    Assert.Equal(new DateTime(2027, 2, 28), saved.PerEndThis12);
                }
            }
            finally
            {
                using (var db = new MelvinixDataContext())
                {
                    Parameter row = db.Parameters.First();
                    // Copies every writable property except ID from the snapshot back onto the
                    // row, restoring the periods and prefix the test changed.
                    foreach (PropertyInfo p in typeof(Parameter).GetProperties().Where(p => p.Name != "ID" && p.CanWrite))
                        p.SetValue(row, p.GetValue(before, null), null);
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void CompanyPeriodsPickedFromFebruaryEndOnTheLastDayOfEachMonth()
        {
            using (var frm = new frmCompanyInformation())
            {
                frm.Show();
                // A start of 1 February 2025 makes each period a calendar month.
                frm.GetType().GetMethod("dtPerStartLast1_CloseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(frm, new object[] { F<DateEdit>(frm, "dtPerStartLast1"), new DevExpress.XtraEditors.Controls.CloseUpEventArgs(new DateTime(2025, 2, 1)) });
                // Period 2 of last year, March
                Assert.Equal(new DateTime(2025, 3, 31), Convert.ToDateTime(F<TextEdit>(frm, "textEdit68").EditValue));
            }
        }

        [Fact]
        public void ClosingTheEmptyPeriodDropDownWithoutAPickLeavesThePeriods()
        {
            using (var frm = new frmCompanyInformation())
            {
                frm.Show();
                // The start date's tab is selected before its popup is opened, as on the screen.
                DateEdit start = F<DateEdit>(frm, "dtPerStartLast1");
                // On the Financial Periods tab
                Control page = start;
                while (!(page is DevExpress.XtraTab.XtraTabPage)) page = page.Parent;
                ((DevExpress.XtraTab.XtraTabControl)page.Parent).SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)page;
                Application.DoEvents();
                // The period-2 end date as generated on opening; it must be the same after the
                // popup closes.
                object end = F<TextEdit>(frm, "textEdit68").EditValue;
                // With no value and the popup cancelled, the CloseUp handler has no date to build
                // periods from and must leave them as they were.
                start.EditValue = null;
                start.ShowPopup();
                start.CancelPopup();
                Assert.Equal(end, F<TextEdit>(frm, "textEdit68").EditValue);
            }
        }

        [Fact]
        public void AMainLogoIsSavedWhileThereIsNoLabelLogo()
        {
            Parameter before;
            using (var db = new MelvinixDataContext()) before = db.Parameters.First();
            // Clears the label logo so the save runs in the state this test is about.
            Exec("UPDATE Parameter SET LogoLabels = NULL");
            try
            {
                using (var frm = new frmCompanyInformation())
                {
                    frm.Show();
                    // On the tab with the logos
                    Control page = frm.picImage;
                    while (!(page is DevExpress.XtraTab.XtraTabPage)) page = page.Parent;
                    ((DevExpress.XtraTab.XtraTabControl)page.Parent).SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)page;
                    Application.DoEvents();
                    // As Load Image shows the chosen file in the main logo box
                    frm.picImage.Image = new System.Drawing.Bitmap(4, 4);
                    // Made visible so PerformClick in Click takes effect.
                    frm.btnUpdateImage.Visible = true;
                    Click(frm, "btnUpdateImage");
                }
                using (var db = new MelvinixDataContext())
                    Assert.NotNull(db.Parameters.First().Logo);
            }
            finally
            {
                // Only the two logo columns are restored, since they are the only ones this test
                // changes.
                using (var db = new MelvinixDataContext())
                {
                    Parameter row = db.Parameters.First();
                    row.Logo = before.Logo;
                    row.LogoLabels = before.LogoLabels;
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void UserIsAddedWithPasswordGroupAndWarehouseSignsInAndIsDeleted()
        {
            // The screen is used under the admin session; the message explains any failed sign-in.
            Assert.True(frmLogin.SignIn("admin", "admin", out string message), message);
            // The first 10 characters of the test's user name, unique to this test.
            string name = user.Substring(0, 10);
            using (var frm = new frmUserAccountsN())
            {
                frm.Show();
                Click(frm, "btnNew");
                F<TextEdit>(frm, "txtUsername").Text = name;
                F<TextEdit>(frm, "txtFirstname").Text = "Test";
                // The harmless mistake: no password yet
                Assert.Single(Answering(() => Click(frm, "btnSave")));
                Assert.False(UserAccountsDL.UsernameExists(name, 0));

                F<TextEdit>(frm, "txtPassword").Text = "pw1";
                F<ComboBoxEdit>(frm, "cboDefaultWarehouse").EditValue = "MAIN";
                // Ticking a rights group as a click on the list does
                CheckedListBoxControl groups = F<CheckedListBoxControl>(frm, "clbGroups");
                // The position of the "Administrators" group in the list, found by its text.
                int admins = groups.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>().ToList().FindIndex(i => i.ToString() == "Administrators");
                ((CheckedListBox)groups).SetItemChecked(admins, true);
                // With password, warehouse and group set, the save raises no box at all and the
                // user exists.
                Assert.Empty(Answering(() => Click(frm, "btnSave")));
                Assert.True(UserAccountsDL.UsernameExists(name, 0));

                // Signing in as the new user loads its rights from the group and its default
                // warehouse into PubClass.
                Assert.True(frmLogin.SignIn(name, "pw1", out message), message);
                Assert.True(melvinix.PubClass.UserMaintenance);   // from the group
                Assert.Equal("MAIN", melvinix.PubClass.PMyDefaultWH);

                // The admin session is restored before the delete, and the delete's confirmation
                // is answered "Yes".
                Assert.True(frmLogin.SignIn("admin", "admin", out message), message);
                Answering(() => Click(frm, "btnDelete"), "Yes");
                Assert.False(UserAccountsDL.UsernameExists(name, 0));
            }
        }

        [Fact]
        public void RightsGroupIsSavedWithAMemberCopiedWithoutMembersAndDeleted()
        {
            Assert.True(frmLogin.SignIn("admin", "admin", out string message), message);
            string name = "G" + user;
            string cs = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            // Counts the members of group g from the Members column, or gives -1 when no group by
            // that name exists, so -1 means deleted.
            Func<string, int> members = g => UserAccountsDL.GetGroups().Rows.Cast<System.Data.DataRow>().Where(r => (string)r["GroupName"] == g).Select(r => Convert.ToInt32(r["Members"])).DefaultIfEmpty(-1).First();
            try
            {
                using (var frm = new frmUserRightsGroups())
                {
                    frm.Show();
                    Click(frm, "btnNew");
                    F<TextEdit>(frm, "txtGroupName").Text = name;
                    CheckedListBoxControl list = F<CheckedListBoxControl>(frm, "clbMembers");
                    int admin = list.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>().ToList().FindIndex(i => i.ToString() == "admin");
                    ((CheckedListBox)list).SetItemChecked(admin, true);
                    // Any box raised on save is closed; the member count checks the outcome.
                    Answering(() => Click(frm, "btnSave"));
                    Assert.Equal(1, members(name));

                    // A copy keeps the rights and starts without members, as its list shows
                    Answering(() => Click(frm, "btnCopy"));
                    Assert.Empty(((CheckedListBox)list).CheckedIndices);
                    F<TextEdit>(frm, "txtGroupName").Text = name + "C";
                    Answering(() => Click(frm, "btnSave"));
                    Assert.Equal(0, members(name + "C"));

                    // Deletes the copy, the group the screen now shows, answering "Yes" to the
                    // confirmation.
                    Answering(() => Click(frm, "btnDelete"), "Yes");
                    Assert.Equal(-1, members(name + "C"));
                }
            }
            finally
            {
                // Removes both groups with any members left, member rows first, matching the name
                // and the copy by the LIKE prefix.
                Sql(cs, "DELETE FROM UserRightsGroupMember WHERE GroupID IN (SELECT GroupID FROM UserRightsGroup WHERE GroupName LIKE @p0)", name + "%");
                Sql(cs, "DELETE FROM UserRightsGroup WHERE GroupName LIKE @p0", name + "%");
            }
        }

        [Fact]
        public void WorkstationPrintersAreSavedForThisUserAndTill()
        {
            Assert.True(frmLogin.SignIn("admin", "admin", out string message), message);
            // Printer rows are keyed by this machine's processor id joined with the Till setting,
            // together with the user name.
            string cpu = melvinix.PubClass.ProcessorID + ConfigurationManager.AppSettings["Till"];
            DefaultPrinter before;
            // May be null when this user and machine had no printer row before, in which case the
            // finally block deletes the row the test created.
            using (var db = new MelvinixDataContext()) before = db.DefaultPrinters.FirstOrDefault(p => p.CPUID == cpu && p.UserName == "admin");
            try
            {
                using (var frm = new frmUserPrinters())
                {
                    frm.Show();
                    F<TextEdit>(frm, "txtDefaultPrinter").Text = "Office A4 " + user;
                    F<TextEdit>(frm, "txtReceiptPrinter").Text = "Till Slip";
                    F<TextEdit>(frm, "txtLabelPrinter").Text = "Zebra Labels";
                    // Pushes each typed name into the bound row before Save.
                    foreach (string t in new[] { "txtDefaultPrinter", "txtReceiptPrinter", "txtLabelPrinter" }) F<TextEdit>(frm, t).DataBindings[0].WriteValue();
                    Click(frm, "btnSave");
                }
                using (var db = new MelvinixDataContext())
                {
                    DefaultPrinter row = db.DefaultPrinters.Single(p => p.CPUID == cpu && p.UserName == "admin");
                    Assert.Equal("Office A4 " + user, row.DefaultPrinter1);
                    Assert.Equal("Zebra Labels", row.LabelPrinter);
                }
                // Saving also updates the receipt printer held in memory for the session.
                Assert.Equal("Till Slip", melvinix.PubClass.PReceiptPrinter);
            }
            finally
            {
                using (var db = new MelvinixDataContext())
                {
                    DefaultPrinter row = db.DefaultPrinters.Single(p => p.CPUID == cpu && p.UserName == "admin");
                    // The row is deleted if it was new, or its three printer columns are put back.
                    if (before == null) db.DefaultPrinters.DeleteOnSubmit(row);
                    else { row.DefaultPrinter1 = before.DefaultPrinter1; row.ReceiptPrinter = before.ReceiptPrinter; row.LabelPrinter = before.LabelPrinter; }
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void MailboxScreenTestsSavesAndRemovesAMailbox()
        {
            // The screen works for the signed-in user name, so it is switched to the test user and
            // restored in finally.
            string was = melvinix.PubClass.PUserName;
            melvinix.PubClass.PUserName = user;
            try
            {
                using (var frm = new frmMailAccounts())
                {
                    frm.Show();
                    ComboBoxEdit email = F<ComboBoxEdit>(frm, "cboEmail");
                    // The login name follows the address while it is typed
                    foreach (string typed in new[] { "b", "bo", "box@example.com" }) email.Text = typed;
                    Assert.Equal("box@example.com", F<TextEdit>(frm, "txtLogin").Text);
                    // The harmless mistake: no server
                    Assert.Single(Answering(() => Click(frm, "btnSave")));
                    Assert.Empty(store.GetAccounts(user));

                    F<TextEdit>(frm, "txtServer").Text = "127.0.0.1";
                    F<SpinEdit>(frm, "spnPort").Value = sink.Pop3Port;
                    F<TextEdit>(frm, "txtPassword").Text = "any";
                    // The connection test runs in the background; its result appears in the status
                    // label, which is awaited.
                    Click(frm, "btnTest");
                    LabelControl status = F<LabelControl>(frm, "lblLastFetch");
                    WaitFor(() => status.Text.StartsWith("Connected"));
                    Assert.Equal("Connected to 127.0.0.1. The mailbox holds 0 mails.", status.Text);
                    // The saved mailbox keeps the port set in the spin box.
                    Answering(() => Click(frm, "btnSave"));
                    MailAccount saved = Assert.Single(store.GetAccounts(user));
                    Assert.Equal(sink.Pop3Port, saved.Port);

                    // Deleting asks for confirmation, answered "Yes", and the mailbox is gone.
                    Answering(() => Click(frm, "btnDelete"), "Yes");
                    Assert.Empty(store.GetAccounts(user));
                }
            }
            finally { melvinix.PubClass.PUserName = was; }
        }

        [Fact]
        public void MailIsFetchedShownBoldRepliedToAndKeptAsSent()
        {
            string was = melvinix.PubClass.PUserName;
            melvinix.PubClass.PUserName = user;
            // Exceptions raised in the list's UI handlers, painting included, go to
            // Application.ThreadException and are collected here for checking.
            var errors = new List<Exception>();
            ThreadExceptionEventHandler onError = (s, e) => errors.Add(e.Exception);
            Application.ThreadException += onError;
            try
            {
                SaveMailbox();
                Send("Price list", "New prices.");
                Send("Quote for 10 safes", "Please quote 10 safes.");
                using (var host = new Form { Size = new System.Drawing.Size(1000, 600) })
                {
                    var list = new ctrlMailList { Dock = DockStyle.Fill };
                    host.Controls.Add(list);
                    host.Show();
                    list.ShowMailbox(MailFolder.Inbox);
                    // Fetching from the list runs in the background; the status label shows the
                    // result when it is done.
                    Click(list, "btnFetch");
                    WaitFor(() => F<LabelControl>(list, "lblStatus").Text == "2 new mails.");
                    Assert.Equal("2 new mails.", F<LabelControl>(list, "lblStatus").Text);
                    // The newest mail is focused and read; the other row stays unread and is painted bold
                    WaitFor(() => TaskMailPanel.CountUnreadMailAsync(user).Result == 1);
                    Assert.Equal(1, TaskMailPanel.CountUnreadMailAsync(user).Result);
                    // Forces a repaint so the bold unread row is actually drawn. The check that no
                    // errors were collected shows that painting threw nothing.
                    host.Refresh();
                    Application.DoEvents();
                    Assert.Empty(errors);

                    // Reply opens the send form and Click does not return until it is done, so
                    // this timer does the typing and sending from inside that wait.
                    var reply = new System.Windows.Forms.Timer { Interval = 100 };
                    reply.Tick += (s, e) =>
                    {
                        frmSendMailOnly f = Application.OpenForms.OfType<frmSendMailOnly>().FirstOrDefault();
                        // Waits until the form is shown, then stops itself so it acts only once.
                        if (f == null || !f.Visible) return;
                        reply.Stop();
                        Assert.Equal("RE: Quote for 10 safes", F<TextEdit>(f, "txtSubject").Text);
                        MemoEdit body = F<MemoEdit>(f, "memBody");
                        Assert.True(Descendants(body).OfType<TextBox>().First().Height > 100);   // the body is more than one line high
                        // The reply text goes in front of whatever the form placed in the body.
                        body.Text = "10 safes at R4500 each." + body.Text;
                        Click(f, "btnSend");
                    };
                    reply.Start();
                    Click(list, "btnReply");
                    // Stopped again in case the form never appeared.
                    reply.Stop();
                }
                MailListItem sent = Assert.Single(store.GetMailbox(user, MailFolder.Sent));
                Assert.Equal("RE: Quote for 10 safes", sent.Subject);
                // The sent reply is both stored in the Sent folder and delivered to the sink as a
                // file holding its subject line.
                Assert.Contains(Directory.GetFiles(sink.Folder), f => File.ReadAllText(f).Contains("Subject: RE: Quote for 10 safes"));
            }
            finally
            {
                Application.ThreadException -= onError;
                melvinix.PubClass.PUserName = was;
                string cs = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                Sql(cs, "DELETE FROM MailItem WHERE UserName = @p0", user);
            }
        }

        [Fact]
        public void OpeningAFolderLeavesOtherLinkedMailUnread()
        {
            string was = melvinix.PubClass.PUserName;
            melvinix.PubClass.PUserName = user;
            string cs = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            string number = user.ToUpperInvariant();
            Sql(cs, "INSERT INTO Customer (CustomerNumber, CustomerName) VALUES (@p0, @p1)", number, "Folder Test Customer");
            try
            {
                SaveMailbox();
                Send("C/" + number + " order 6", "Please deliver on Monday.");
                ReceiveMail.FetchForUser(user);
                using (var host = new Form { Size = new System.Drawing.Size(1000, 600) })
                {
                    var list = new ctrlMailList { Dock = DockStyle.Fill };
                    host.Controls.Add(list);
                    host.Show();
                    // Opens the folder of a customer number that is not the one the mail was
                    // linked to.
                    list.ShowFolder("C", number + "X");
                    Application.DoEvents();
                    // The mail linked to the real customer stays unread, so opening another folder
                    // marks nothing read.
                    Assert.Equal(1, TaskMailPanel.CountUnreadMailAsync(user).Result);
                }
            }
            finally
            {
                melvinix.PubClass.PUserName = was;
                Sql(cs, "DELETE FROM MailItem WHERE UserName = @p0", user);
                Sql(cs, "DELETE FROM Customer WHERE CustomerNumber = @p0", number);
            }
        }

        [Fact]
        public void TaskFromACustomerProfileIsCountedOnTheTasksButton()
        {
            string was = melvinix.PubClass.PUserName;
            melvinix.PubClass.PUserName = user;
            string cs = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                // The user's count of new tasks before the test, so the check works whatever tasks
                // already exist.
                int before = MelvinixTasks.Tasks.TaskList.Count(user).NewTasks;
                using (var task = new MelvinixTasks.frmTask { iAction = 1, iTransactionType = "CUSTOMER", iTransactionNumber = "C1", iCustSupNumber = "C1", iName = "Buyer" })
                {
                    task.Show();
                    // The task form's controls are found by control Name among its descendants,
                    // not through its fields.
                    Control to = Descendants(task).First(c => c.Name == "cmbTo");
                    to.Text = user;
                    Descendants(task).First(c => c.Name == "txtMessage").Text = "Phone about the quote";
                    // The harmless mistake: no subject
                    Control subject = Descendants(task).First(c => c.Name == "txtSubject");
                    // The default subject is kept, blanked to draw exactly one box on Save, then
                    // put back before the real save.
                    string given = subject.Text;
                    subject.Text = "";
                    Assert.Single(Answering(() => task.Save()));
                    subject.Text = given;
                    task.Save();
                    // A single task is saved, and the count of new tasks rises by one.
                    Assert.Single(task.SavedTaskIDs);
                }
                Assert.Equal(before + 1, MelvinixTasks.Tasks.TaskList.Count(user).NewTasks);
                using (var main = new frmMain())
                {
                    main.Show();
                    // The main form's Tasks button text is filled in after it shows, so the test
                    // waits for it to contain "new" before checking the number.
                    WaitFor(() => main.btnTasks.Text.Contains("new"));
                    Assert.Contains("(" + (before + 1) + " new)", main.btnTasks.Text);
                }
            }
            finally
            {
                melvinix.PubClass.PUserName = was;
                Sql(cs, "DELETE FROM Tasks WHERE ToUser = @p0", user);
            }
        }

        [Fact]
        public void DocumentGridOfAProfileReadsTheFileId()
        {
            string dms = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.MelvinixDMSConnectionString"].ConnectionString;
            Guid id = Guid.NewGuid();
            // A file row whose entity number is the test user's name, which no other row should
            // share.
            Sql(dms, "INSERT INTO Files (Id, EntityNumber, OriginalName) VALUES (@p0, @p1, 'id.pdf')", id, user);
            try
            {
                using (var host = new Form())
                {
                    var grid = new DevExpress.XtraGrid.GridControl();
                    var view = new DevExpress.XtraGrid.Views.Grid.GridView();
                    grid.MainView = view;
                    host.Controls.Add(grid);
                    host.Show();
                    // The grid is bound to the file list of that entity, as a profile binds its
                    // document grid.
                    grid.DataSource = MelvinixDMS.Classes.DMS.GetFileListEntityNumber(user);
                    // As the customer and supplier profiles read the row they view, delete or mail
                    Assert.Equal(id, Guid.Parse(view.GetRowCellValue(0, "Id").ToString()));
                }
            }
            finally { Sql(dms, "DELETE FROM Files WHERE Id = @p0", id); }
        }
    }
}
