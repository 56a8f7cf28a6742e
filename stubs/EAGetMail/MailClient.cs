/*
 * Stand-in for EAGetMail's MailClient: logs in to a POP3 or IMAP server through MailKit, lists
 * the messages with their unique IDs and downloads headers or whole messages as raw bytes. Every
 * answer the server sends is passed to OnReceiveResponse as it arrives.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Net.Pop3;
using MailKit.Search;
using MailKit.Security;
using MimeKit;

namespace EAGetMail
{
    public class MailClient
    {
        Pop3Client pop3;
        ImapClient imap;
        IMailFolder inbox;
        bool cancelled;

        /// <summary>The licence code is kept as given; the stand-in needs none.</summary>
        public MailClient(string licenseCode)
        {
            LicenseCode = licenseCode;
        }

        public string LicenseCode { get; }
        public GetMailInfosParamType GetMailInfosParam { get; } = new GetMailInfosParamType();
        public event OnReceiveResponseEventHandler OnReceiveResponse;

        public void Connect(MailServer server)
        {
            Close();
            cancelled = false;
            var logger = new ResponseLogger(this);
            // SSL on the plain ports means STARTTLS there; on any other port TLS from the start.
            SecureSocketOptions security = !server.SSLConnection ? SecureSocketOptions.None
                : server.Port == 110 || server.Port == 143 ? SecureSocketOptions.StartTls : SecureSocketOptions.SslOnConnect;
            MailService service;
            if (server.Protocol == ServerProtocol.Imap4) service = imap = new ImapClient(logger);
            else service = pop3 = new Pop3Client(logger);
            try
            {
                service.Connect(server.Server, server.Port, security);
                if (server.AuthType == ServerAuthType.AuthXOAUTH2)
                    service.Authenticate(new SaslMechanismOAuth2(server.User, server.Password));
                else
                    service.Authenticate(new NetworkCredential(server.User, server.Password));
                if (imap != null)
                {
                    inbox = imap.Inbox;
                    inbox.Open(FolderAccess.ReadOnly);
                }
            }
            catch
            {
                Close();
                throw;
            }
        }

        public int GetMailCount()
        {
            Check();
            return imap != null ? inbox.Count : pop3.Count;
        }

        public MailInfo[] GetMailInfos()
        {
            Check();
            if (pop3 != null)
            {
                var uids = pop3.GetMessageUids();
                return uids.Select((uid, i) => new MailInfo(i + 1, uid)).ToArray();
            }
            SearchQuery query = SearchQuery.All;
            if ((GetMailInfosParam.GetMailInfosOptions & GetMailInfosOptionType.DateRange) != 0)
            {
                query = SearchQuery.DeliveredAfter(GetMailInfosParam.DateRange.SINCE);
                if (GetMailInfosParam.DateRange.BEFORE > DateTime.MinValue)
                    query = query.And(SearchQuery.DeliveredBefore(GetMailInfosParam.DateRange.BEFORE));
            }
            // Index counts only the matched messages in UID order, so after a date-range search it
            // is not the message's place in the mailbox; the IMAP calls find a message by the UID
            // kept in UIDL instead.
            return inbox.Search(query).OrderBy(u => u.Id)
                .Select((u, i) => new MailInfo(i + 1, u.Id.ToString())).ToArray();
        }

        /// <summary>The header of one message, as raw bytes for Mail.Load.</summary>
        public byte[] GetMailHeader(MailInfo info)
        {
            Check();
            using (var stream = new MemoryStream())
            {
                if (pop3 != null)
                    using (Stream raw = pop3.GetStream(info.Index - 1, true))
                        raw.CopyTo(stream);
                else
                {
                    inbox.GetHeaders(Uid(info)).WriteTo(stream);
                    stream.WriteByte((byte)'\r');
                    stream.WriteByte((byte)'\n');
                }
                return stream.ToArray();
            }
        }

        public Mail GetMail(MailInfo info)
        {
            Check();
            var mail = new Mail(LicenseCode);
            using (Stream raw = imap != null ? inbox.GetStream(Uid(info)) : pop3.GetStream(info.Index - 1))
            using (var bytes = new MemoryStream())
            {
                raw.CopyTo(bytes);
                mail.Load(bytes.ToArray());
            }
            return mail;
        }

        /// <summary>Ends an IMAP session (LOGOUT).</summary>
        public void Logout()
        {
            if (imap != null && imap.IsConnected) imap.Disconnect(true);
        }

        /// <summary>Ends a POP3 session (QUIT).</summary>
        public void Quit()
        {
            if (pop3 != null && pop3.IsConnected) pop3.Disconnect(true);
        }

        /// <summary>Drops the connection, whatever state it is in.</summary>
        public void Close()
        {
            if (pop3 != null) pop3.Dispose();
            if (imap != null) imap.Dispose();
            pop3 = null;
            imap = null;
            inbox = null;
        }

        static UniqueId Uid(MailInfo info)
        {
            return new UniqueId(uint.Parse(info.UIDL));
        }

        void Check()
        {
            if (cancelled) throw new OperationCanceledException("The operation was cancelled by OnReceiveResponse.");
            if (pop3 == null && imap == null) throw new InvalidOperationException("Not connected to a mail server.");
        }

        /// <summary>Hands each chunk the server sends to OnReceiveResponse.</summary>
        sealed class ResponseLogger : IProtocolLogger
        {
            readonly MailClient owner;

            public ResponseLogger(MailClient owner) { this.owner = owner; }

            public IAuthenticationSecretDetector AuthenticationSecretDetector { get; set; }
            public void LogConnect(Uri uri) { }
            public void LogClient(byte[] buffer, int offset, int count) { }

            public void LogServer(byte[] buffer, int offset, int count)
            {
                OnReceiveResponseEventHandler handler = owner.OnReceiveResponse;
                if (handler == null) return;
                var data = new byte[count];
                Buffer.BlockCopy(buffer, offset, data, 0, count);
                bool cancel = false;
                handler(owner, data, false, ref cancel);
                // Cancelling only marks the client: the running call goes on to its end, and the
                // next call that runs Check throws, unlike EAGetMail, which stops the current
                // operation.
                if (cancel) owner.cancelled = true;
            }

            public void Dispose() { }
        }
    }
}
