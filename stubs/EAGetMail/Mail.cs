/*
 * Stand-in for EAGetMail's Mail, MailAddress, Attachment and HeaderCollection: one received
 * message, parsed from its raw bytes by MimeKit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MimeKit;
using MimeKit.Utils;

namespace EAGetMail
{
    public class MailAddress
    {
        public MailAddress(string name, string address)
        {
            Name = name ?? "";
            Address = address ?? "";
        }

        public string Name { get; }
        public string Address { get; }
    }

    public class Attachment
    {
        public string Name { get; internal set; }
        public string ContentType { get; internal set; }
        /// <summary>With its angle brackets, as it stands in the mail; empty when the part has none.</summary>
        public string ContentID { get; internal set; }
        /// <summary>The decoded bytes.</summary>
        public byte[] Content { get; internal set; }
    }

    public class HeaderCollection
    {
        readonly HeaderList headers;

        internal HeaderCollection(HeaderList headers) { this.headers = headers; }

        public int Count { get { return headers.Count; } }

        /// <summary>The value of the first header of that name, or "" when the mail has none.</summary>
        public string GetValueOfKey(string key)
        {
            Header h = headers.FirstOrDefault(x => string.Equals(x.Field, key, StringComparison.OrdinalIgnoreCase));
            return h == null ? "" : h.Value;
        }
    }

    public class Mail
    {
        MimeMessage message = new MimeMessage();

        /// <summary>The licence code is kept as given; the stand-in needs none.</summary>
        public Mail(string licenseCode)
        {
            LicenseCode = licenseCode;
        }

        public string LicenseCode { get; }

        /// <summary>Reads a whole message or only its header, as the server sent it.</summary>
        public void Load(byte[] data)
        {
            using (var stream = new MemoryStream(data ?? new byte[0]))
                message = MimeMessage.Load(stream);
        }

        public MailAddress From
        {
            get
            {
                MailboxAddress a = message.From.Mailboxes.FirstOrDefault();
                return a == null ? null : new MailAddress(a.Name, a.Address);
            }
        }

        public MailAddress[] To { get { return Addresses(message.To); } }
        public MailAddress[] Cc { get { return Addresses(message.Cc); } }
        public string Subject { get { return message.Subject ?? ""; } }
        public string TextBody { get { return message.TextBody ?? ""; } }
        public string HtmlBody { get { return message.HtmlBody ?? ""; } }
        public HeaderCollection Headers { get { return new HeaderCollection(message.Headers); } }

        /// <summary>The Date header in local time; MinValue when the mail has none.</summary>
        public DateTime SentDate
        {
            get { return message.Headers.Contains(HeaderId.Date) ? message.Date.LocalDateTime : DateTime.MinValue; }
        }

        /// <summary>When the last server took the mail in (the newest Received header), local time; MinValue when unknown.</summary>
        public DateTime ReceivedDate
        {
            get
            {
                Header received = message.Headers.FirstOrDefault(h => h.Id == HeaderId.Received);
                DateTimeOffset date;
                if (received != null && received.Value.LastIndexOf(';') >= 0
                    && DateUtils.TryParse(received.Value.Substring(received.Value.LastIndexOf(';') + 1).Trim(), out date))
                    return date.LocalDateTime;
                return DateTime.MinValue;
            }
        }

        /// <summary>Every part that is not the text or HTML body: attached files and inline images.</summary>
        public Attachment[] Attachments
        {
            get
            {
                var list = new List<Attachment>();
                foreach (MimeEntity entity in message.BodyParts)
                {
                    var part = entity as MimePart;
                    if (part != null && (part is TextPart) && !part.IsAttachment) continue;
                    var content = new MemoryStream();
                    if (part != null) part.Content?.DecodeTo(content);
                    else if (entity is MessagePart) ((MessagePart)entity).Message?.WriteTo(content);
                    else continue;
                    list.Add(new Attachment
                    {
                        Name = entity.ContentDisposition?.FileName ?? entity.ContentType.Name
                            ?? (entity is MessagePart ? "message.eml" : "attachment"),
                        ContentType = entity.ContentType.MimeType,
                        ContentID = string.IsNullOrEmpty(entity.ContentId) ? "" : "<" + entity.ContentId + ">",
                        Content = content.ToArray()
                    });
                }
                return list.ToArray();
            }
        }

        static MailAddress[] Addresses(InternetAddressList list)
        {
            return list.Mailboxes.Select(a => new MailAddress(a.Name, a.Address)).ToArray();
        }
    }
}
