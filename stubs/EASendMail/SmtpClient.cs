/*
 * Stand-in for EASendMail's SmtpClient: hands each mail on to System.Net.Mail.SmtpClient, so it
 * really goes to the server that SmtpServer names. Server errors come back as
 * SmtpServerException, a dropped connection as SmtpTerminatedException, network failures as the
 * SocketException underneath.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Net.Sockets;
using System.Text;

namespace EASendMail
{
    public class SmtpClient
    {
        public void SendMail(SmtpServer server, SmtpMail mail)
        {
            using (var message = ToMessage(mail))
            using (var client = new System.Net.Mail.SmtpClient(server.Server, server.Port))
            {
                client.DeliveryMethod = SmtpDeliveryMethod.Network;
                // Every connect type but a plain one asks for TLS (STARTTLS).
                client.EnableSsl = server.ConnectType != SmtpConnectType.ConnectNormal;
                if (!string.IsNullOrEmpty(server.User))
                    client.Credentials = new NetworkCredential(server.User, server.Password);
                try
                {
                    client.Send(message);
                }
                catch (SmtpException ex)
                {
                    for (Exception e = ex; e != null; e = e.InnerException)
                    {
                        if (e is SocketException) throw (SocketException)e;
                        if (e is IOException) throw new SmtpTerminatedException(ex.Message, ex);
                    }
                    if (ex.StatusCode == SmtpStatusCode.GeneralFailure)
                        throw new SmtpTerminatedException(ex.Message, ex);
                    throw new SmtpServerException(ex.Message, ex);
                }
            }
        }

        /// <summary>Nothing stays open between mails: each send has its own connection.</summary>
        public void Close() { }

        static MailMessage ToMessage(SmtpMail mail)
        {
            Encoding encoding = Encoding.GetEncoding(string.IsNullOrEmpty(mail.Charset) ? "utf-8" : mail.Charset);
            // No byte-order mark in front of a UTF-8 body.
            if (encoding.CodePage == Encoding.UTF8.CodePage) encoding = new UTF8Encoding(false);
            var message = new MailMessage
            {
                From = new System.Net.Mail.MailAddress(mail.From),
                Subject = mail.Subject ?? "",
                SubjectEncoding = encoding,
                BodyEncoding = encoding,
                HeadersEncoding = encoding,
                Priority = mail.Priority == MailPriority.High ? System.Net.Mail.MailPriority.High
                    : mail.Priority == MailPriority.Low ? System.Net.Mail.MailPriority.Low : System.Net.Mail.MailPriority.Normal,
                DeliveryNotificationOptions = (mail.DeliveryNotification & DeliveryNotificationOptions.Never) != 0
                    ? System.Net.Mail.DeliveryNotificationOptions.Never
                    : (System.Net.Mail.DeliveryNotificationOptions)(int)mail.DeliveryNotification
            };
            foreach (MailAddress a in mail.To) message.To.Add(new System.Net.Mail.MailAddress(a.Address, a.Name));
            foreach (MailAddress a in mail.Cc) message.CC.Add(new System.Net.Mail.MailAddress(a.Address, a.Name));
            foreach (HeaderItem h in mail.Headers) message.Headers.Add(h.HeaderKey, h.HeaderValue);

            // An HTML mail goes as the body itself, with a plain-text alternative only when there
            // is text too; its images go along as inline parts named by their content IDs.
            if (string.IsNullOrEmpty(mail.HtmlBody))
                message.Body = mail.TextBody ?? "";
            else if (string.IsNullOrEmpty(mail.TextBody))
            {
                message.Body = mail.HtmlBody;
                message.IsBodyHtml = true;
            }
            else
            {
                message.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(mail.TextBody, encoding, MediaTypeNames.Text.Plain));
                message.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(mail.HtmlBody, encoding, MediaTypeNames.Text.Html));
            }
            foreach (var image in mail.EmbeddedImages)
            {
                var inline = new System.Net.Mail.Attachment(image.Value, MimeType(image.Value)) { ContentId = image.Key };
                inline.ContentDisposition.Inline = true;
                message.Attachments.Add(inline);
            }
            foreach (string file in mail.Attachments)
                message.Attachments.Add(new System.Net.Mail.Attachment(file));
            return message;
        }

        static string MimeType(string file)
        {
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".png": return "image/png";
                case ".gif": return "image/gif";
                case ".jpg": case ".jpeg": return "image/jpeg";
                case ".bmp": return "image/bmp";
                default: return "application/octet-stream";
            }
        }
    }
}
