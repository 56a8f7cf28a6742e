/*
 * Stand-in for EAGetMail (a commercial POP3/IMAP library): the server settings, options and
 * listing types the program uses. Receiving is handed on to MailKit (see MailClient).
 */
using System;

namespace EAGetMail
{
    public enum ServerProtocol { Pop3 = 0, Imap4 = 1 }

    /// <summary>AuthLogin signs in with the password; AuthXOAUTH2 with an OAuth access token in its place.</summary>
    public enum ServerAuthType { AuthLogin = 0, AuthXOAUTH2 = 3 }

    [Flags]
    public enum GetMailInfosOptionType { All = 0, DateRange = 4 }

    public delegate void OnReceiveResponseEventHandler(object sender, byte[] data, bool dataStream, ref bool cancel);

    public class MailServer
    {
        public MailServer(string server, string user, string password, bool ssl,
            ServerAuthType authType, ServerProtocol protocol)
        {
            Server = server;
            User = user;
            Password = password;
            SSLConnection = ssl;
            AuthType = authType;
            Protocol = protocol;
            Port = protocol == ServerProtocol.Imap4 ? (ssl ? 993 : 143) : (ssl ? 995 : 110);
        }

        public string Server { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public bool SSLConnection { get; set; }
        public ServerAuthType AuthType { get; set; }
        public ServerProtocol Protocol { get; set; }
        public int Port { get; set; }
    }

    /// <summary>One message as the server lists it: its unique ID and its place in the mailbox.</summary>
    public class MailInfo
    {
        internal MailInfo(int index, string uidl)
        {
            Index = index;
            UIDL = uidl;
        }

        /// <summary>1-based position in the mailbox.</summary>
        public int Index { get; }
        public string UIDL { get; }
    }

    public class DateRangeType
    {
        /// <summary>Mail delivered on or after this day (IMAP SINCE).</summary>
        public DateTime SINCE { get; set; }
        /// <summary>Mail delivered before this day (IMAP BEFORE); unset when MinValue.</summary>
        public DateTime BEFORE { get; set; }
    }

    /// <summary>Which messages GetMailInfos lists; only IMAP servers can be asked for a date range.</summary>
    public class GetMailInfosParamType
    {
        public GetMailInfosOptionType GetMailInfosOptions { get; set; }
        public DateRangeType DateRange { get; private set; } = new DateRangeType();

        public void Reset()
        {
            GetMailInfosOptions = GetMailInfosOptionType.All;
            DateRange = new DateRangeType();
        }
    }
}
