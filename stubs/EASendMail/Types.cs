/*
 * Stand-in for EASendMail (a commercial SMTP library): the addresses, headers, server settings,
 * options and errors the program uses. Sending is handed on to System.Net.Mail (see SmtpClient).
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EASendMail
{
    public enum SmtpConnectType { ConnectNormal = 0, ConnectSSLAuto = 1, ConnectSTARTTLS = 2, ConnectDirectSSL = 3, ConnectTryTLS = 4 }

    public enum MailPriority { Normal = 0, High = 1, Low = 2 }

    [Flags]
    public enum DeliveryNotificationOptions { None = 0, OnSuccess = 1, OnFailure = 2, Delay = 4, Never = 8 }

    [Flags]
    public enum ImportHtmlBodyOptions { NoOptions = 0, Embed = 1, ConvertHtmlLinkToAbsoluteUrl = 2, ReportFileNotFound = 4 }

    /// <summary>One address, "name &lt;address&gt;" or a bare address.</summary>
    public class MailAddress
    {
        public MailAddress(string address)
        {
            var parsed = new System.Net.Mail.MailAddress(address);
            Address = parsed.Address;
            Name = parsed.DisplayName;
        }

        public string Address { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Name) ? Address : "\"" + Name + "\" <" + Address + ">";
        }
    }

    /// <summary>A list of addresses; a string of addresses separated by commas or semicolons converts to one.</summary>
    public class AddressCollection : List<MailAddress>
    {
        public static implicit operator AddressCollection(string addresses)
        {
            var list = new AddressCollection();
            if (!string.IsNullOrWhiteSpace(addresses))
                list.AddRange(addresses.Split(',', ';').Where(a => a.Trim() != "").Select(a => new MailAddress(a.Trim())));
            return list;
        }

        public override string ToString() { return string.Join(", ", this.Select(a => a.ToString())); }
    }

    public class HeaderItem
    {
        public HeaderItem(string headerKey, string headerValue)
        {
            HeaderKey = headerKey;
            HeaderValue = headerValue;
        }

        public string HeaderKey { get; set; }
        public string HeaderValue { get; set; }
    }

    /// <summary>
    /// The extra header lines of a message, sent as they stand. RemoveAt of a position the
    /// collection does not hold leaves it as it is: the program strips a header by the position the
    /// original library puts its own there, and this stand-in adds no such header.
    /// </summary>
    public class HeaderCollection : List<HeaderItem>
    {
        public new void RemoveAt(int index)
        {
            if (index >= 0 && index < Count) base.RemoveAt(index);
        }
    }

    /// <summary>The SMTP server a mail goes to; Port 25 unless given.</summary>
    public class SmtpServer
    {
        public SmtpServer(string server) : this(server, 25) { }

        public SmtpServer(string server, int port)
        {
            Server = server ?? "";
            Port = port;
            HeloDomain = Environment.MachineName;
        }

        public string Server { get; set; }
        public int Port { get; set; }
        public string User { get; set; } = "";
        public string Password { get; set; } = "";
        public SmtpConnectType ConnectType { get; set; } = SmtpConnectType.ConnectNormal;
        public string HeloDomain { get; set; }
    }

    /// <summary>The server answered a command with an error; ErrorMessage holds its answer.</summary>
    public class SmtpServerException : Exception
    {
        public SmtpServerException(string errorMessage, Exception inner) : base(errorMessage, inner) { ErrorMessage = errorMessage; }

        public string ErrorMessage { get; }
    }

    /// <summary>The connection ended before the mail was handed over.</summary>
    public class SmtpTerminatedException : Exception
    {
        public SmtpTerminatedException(string message, Exception inner) : base(message, inner) { }
    }
}
