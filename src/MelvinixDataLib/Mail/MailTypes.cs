using System;
using System.Collections.Generic;

namespace MelvinixDataLib.Mail
{
    /// <summary>One mailbox a user has Melvinix read (table MailAccount).</summary>
    public class MailAccount
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string EmailAddress { get; set; }
        /// <summary>POP3, IMAP or O365.</summary>
        public string Protocol { get; set; }
        public string Server { get; set; }
        public int Port { get; set; }
        public bool UseSsl { get; set; }
        public string LoginName { get; set; }
        /// <summary>The password, or for Outlook 365 the Microsoft refresh token.</summary>
        public string Password { get; set; }
        public bool Enabled { get; set; } = true;
        public DateTime? FetchFrom { get; set; }
        public DateTime? LastFetch { get; set; }
        public string LastError { get; set; }

        public bool IsOffice365 { get { return Protocol == "O365"; } }

        public override string ToString()
        {
            return (EmailAddress ?? "") + " (" + (Protocol == "O365" ? "Outlook 365" : Protocol) + (Enabled ? "" : ", off") + ")";
        }
    }

    /// <summary>A mail as it goes into the store: received from a mailbox, or sent.</summary>
    public class MailRecord
    {
        /// <summary>In or Out.</summary>
        public string Direction { get; set; }
        public int MailAccountId { get; set; }
        public string UserName { get; set; }
        public string Uidl { get; set; }
        public string MessageId { get; set; }
        public string InReplyTo { get; set; }
        public string References { get; set; }
        public string FromAddress { get; set; }
        public string FromName { get; set; }
        public string ToAddress { get; set; }
        public string CcAddress { get; set; }
        public string Subject { get; set; }
        public DateTime MailDate { get; set; }
        public string BodyText { get; set; }
        public string BodyHtml { get; set; }
        /// <summary>C or S with AccountNumber, when the sender already knows the account.</summary>
        public string LinkType { get; set; }
        public string AccountNumber { get; set; }
        public List<MailAttachmentData> Attachments { get; } = new List<MailAttachmentData>();
    }

    public class MailAttachmentData
    {
        public string FileName { get; set; }
        public string ContentType { get; set; }
        public byte[] Data { get; set; }
        public string ContentId { get; set; }
        public bool IsInline { get; set; }
    }

    /// <summary>An attachment as the list shows it; its bytes come from MailStore.GetFileData(DocID).</summary>
    public class MailAttachmentInfo
    {
        public int DocID { get; set; }
        public string FileName { get; set; }
        public string ContentType { get; set; }
        public string ContentId { get; set; }
        public bool IsInline { get; set; }
        public int FileSize { get; set; }

        public bool IsImage
        {
            get { return (ContentType ?? "").StartsWith("image/", StringComparison.OrdinalIgnoreCase); }
        }

        public override string ToString()
        {
            return FileName + (FileSize > 0 ? " (" + Math.Max(1, FileSize / 1024) + " KB)" : "");
        }
    }

    /// <summary>One row of the mail list.</summary>
    public class MailListItem
    {
        public int Id { get; set; }
        /// <summary>Mail (the mail store).</summary>
        public string Source { get; set; }
        public DateTime MailDate { get; set; }
        public bool IsSent { get; set; }
        public bool IsRead { get; set; }
        public string FromAddress { get; set; }
        public string FromName { get; set; }
        public string ToAddress { get; set; }
        public string Subject { get; set; }
        public bool HasAttachments { get; set; }
        public string LinkType { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
        public string MatchMethod { get; set; }
        public string UserName { get; set; }

        public string DirectionText { get { return IsSent ? "Out" : "In"; } }

        public string Correspondent
        {
            get { return IsSent ? ToAddress : (string.IsNullOrWhiteSpace(FromName) ? FromAddress : FromName); }
        }

        /// <summary>The customer or supplier, as the list shows it: "Customer C001 - Name".</summary>
        public string Account
        {
            get
            {
                if (string.IsNullOrEmpty(AccountNumber)) return "";
                return (LinkType == "S" ? "Supplier " : "Customer ") + AccountNumber
                    + (string.IsNullOrWhiteSpace(AccountName) ? "" : " - " + AccountName);
            }
        }
    }

    /// <summary>The whole of one mail, for the preview.</summary>
    public class MailDetail
    {
        public string Source { get; set; }
        public bool IsSent { get; set; }
        public string UserName { get; set; }
        public string MessageId { get; set; }
        public string References { get; set; }
        public string FromAddress { get; set; }
        public string FromName { get; set; }
        public string ToAddress { get; set; }
        public string CcAddress { get; set; }
        public string Subject { get; set; }
        public DateTime MailDate { get; set; }
        public string BodyText { get; set; }
        public string BodyHtml { get; set; }
        public string LinkType { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
        public string MatchMethod { get; set; }
        public List<MailAttachmentInfo> Attachments { get; set; } = new List<MailAttachmentInfo>();
    }

    /// <summary>The folders of a user's mailbox.</summary>
    public sealed class MailFolder
    {
        private MailFolder(string name) { Name = name; }

        public string Name { get; private set; }

        /// <summary>All mail received for the user.</summary>
        public static readonly MailFolder Inbox = new MailFolder("Inbox");
        /// <summary>Received mail not linked to a customer or supplier yet.</summary>
        public static readonly MailFolder Unlinked = new MailFolder("Unlinked");
        /// <summary>Mail linked to a customer or supplier.</summary>
        public static readonly MailFolder Subject = new MailFolder("Linked");
        /// <summary>Mail the user sent.</summary>
        public static readonly MailFolder Sent = new MailFolder("Sent");

        public static readonly MailFolder[] All = { Inbox, Unlinked, Subject, Sent };

        public override string ToString() { return Name; }
    }
}
