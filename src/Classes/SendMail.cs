/*
 * Sends single messages through EASendMail and checks addresses by format, by DNS lookup and by a
 * live SMTP conversation. Both send methods call CheckConfig first, then reload the BulkMail
 * settings from the app config into the shared static fields, so those fields hold whatever the
 * last send read. Neither send method throws: every failure becomes text in the err out parameter,
 * which stays "" on success. ValidateEmailAsync runs the three address checks in order and stops
 * at the first one that fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using EASendMail;
namespace MiraLin.Classes
{

    public static class SendMail
    {
        static string[,] m_arCharset = new string[28, 2];
        private static string defaultEncoding = "utf-8";
        /// <summary>
        /// Both send methods declare a parameter with this same name, so inside them the caller's
        /// client is used, not this field.
        /// </summary>
        private static readonly SmtpClient oSmtp = new SmtpClient();

        /// <summary>
        /// Reassigned on each send. SendEMail uses it as the template whose HTML body is copied
        /// onto the outgoing message.
        /// </summary>
        private static SmtpMail baseMail;
        public static string SMTPServer = "";
        public static int SMTPServerPort = 25;
        public static bool AuthReq = false;
        public static string User = "";
        public static string Password = "";
        public static bool SSL = false;


        /// <summary>
        /// Format is checked first, so the DNS and network steps only run for addresses that
        /// contain an '@', which both later methods split on.
        /// </summary>
        public static async Task<bool> ValidateEmailAsync(string email)
        {
            // Check the basic format of the email
            if (!IsValidEmail(email))
                return false;

            // Check domain validity
            if (!await IsDomainValidAsync(email))
                return false;

            // Check if email is actually deliverable
            if (!await IsEmailDeliverableAsync(email))
                return false;

            return true;
        }

        public static bool IsValidEmail(string email)
        {
            try
            {
                var addr = new System.Net.Mail.MailAddress(email);
                return addr.Address == email;
            }
            catch
            {
                return false;
            }
        }

        public static async Task<bool> IsDomainValidAsync(string email)
        {
            // This line is outside the try, so an address without '@' throws
            // IndexOutOfRangeException to the caller instead of returning false.
            var domain = email.Split('@')[1];
            try
            {
                // Attempt to resolve the domain's IP addresses
                var ipHost = await Dns.GetHostEntryAsync(domain);
                // The domain name itself is resolved as a host. A domain that has no address
                // record of its own returns false.
                return ipHost.AddressList.Any();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Tries ports 25, 587 and 465 in turn, connecting to the domain name itself, and the first
        /// port where RCPT TO gets a 250 reply returns true. Any other reply, or any exception on a
        /// port, moves on to the next port, and false comes back after all three fail.
        /// </summary>
        public static async Task<bool> IsEmailDeliverableAsync(string email)
        {
            var domain = email.Split('@')[1];

            // Common SMTP ports for mail servers
            int[] smtpPorts = { 25, 587, 465 };

            foreach (var port in smtpPorts)
            {
                try
                {
                    // Resolve the domain
                    var hostEntry = await Dns.GetHostEntryAsync(domain);
                    if (hostEntry.AddressList.Length == 0)
                    {
                        continue; // Skip if no IP addresses are found
                    }

                    // Create a TCP connection to the mail server
                    using (var tcpClient = new TcpClient())
                    {
                        await tcpClient.ConnectAsync(domain, port);
                        using (var networkStream = tcpClient.GetStream())
                        {
                            using (var reader = new StreamReader(networkStream))
                            using (var writer = new StreamWriter(networkStream))
                            {
                                // Read the server's greeting, including any continuation lines
                                string greeting;
                                // A greeting line such as "220-first" has '-' at index 3 and marks
                                // more lines to follow. The loop stops at a line like "220 ready"
                                // or at end of stream, and the greeting's status code is not
                                // checked.
                                do
                                {
                                    greeting = await reader.ReadLineAsync();
                                } while (greeting != null && greeting.Length > 3 && greeting[3] == '-');

                                // SMTP handshake: HELO command
                                writer.WriteLine("HELO example.com");
                                writer.Flush();
                                // ReadLineAsync reads only one line. The server's greeting is
                                // read first, but multi-line replies to later commands will shift
                                // every later read.
                                string response = await reader.ReadLineAsync();
                                // If the server closes the connection, ReadLineAsync returns null
                                // and StartsWith throws NullReferenceException. The catch below
                                // treats that like any other failure on this port.
                                if (!response.StartsWith("250"))
                                    throw new Exception("SMTP server did not respond with a 250 status after HELO.");

                                // SMTP commands: MAIL FROM, RCPT TO
                                writer.WriteLine("MAIL FROM: <your-email@example.com>");
                                writer.Flush();
                                response = await reader.ReadLineAsync();
                                if (!response.StartsWith("250"))
                                    throw new Exception("SMTP server did not respond with a 250 status after MAIL FROM.");

                                writer.WriteLine($"RCPT TO: <{email}>");
                                writer.Flush();
                                response = await reader.ReadLineAsync();
                                // A non-250 reply to RCPT TO leaves the using blocks, which closes
                                // the connection, and the loop tries the next port.
                                if (response.StartsWith("250"))
                                    return true; // Email is likely valid
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors go only to the console. The caller sees just the final false.
                    Console.WriteLine($"Error on port {port}: {ex.Message}");
                }
            }
            return false; // Domain is invalid or the email does not exist
        }


        /// <summary>
        /// Sends one HTML message whose body comes from Temp\temp.html beside the executable, to
        /// one recipient with an optional single CC and the listed attachment files. The settings
        /// are reread on every call, so config changes apply to the next send.
        /// </summary>
        public static void SendEMail(SmtpClient oSmtp, string MailFromAddress, string MailSubject, string ToAddress, string CCAddress, ArrayList m_arAttachment, out string err)
        {
            err = "";
            try
            {
                string m_emlPath = Path.GetDirectoryName(Application.ExecutablePath);
                m_emlPath += "\\Temp\\";

                // Must run before the settings below are read. When the server key is missing it
                // shows the configuration dialog and refreshes appSettings so the new values are
                // seen.
                CheckConfig();

                SMTPServer = ConfigurationManager.AppSettings["BulkMailSMTPServer"];
                // Convert.ToInt32 and Convert.ToBoolean turn a missing (null) setting into 0 and
                // false. Text they cannot parse throws FormatException, which the general catch
                // reports.
                SMTPServerPort = Convert.ToInt32(ConfigurationManager.AppSettings["BulkMailSMTPServerPort"]);
                AuthReq = Convert.ToBoolean(ConfigurationManager.AppSettings["BulkMailSMTPrequireAuth"]);
                User = ConfigurationManager.AppSettings["BulkMailSMTPUser"];
                Password = ConfigurationManager.AppSettings["BulkMailSMTPPassword"];
                SSL = Convert.ToBoolean(ConfigurationManager.AppSettings["BulkMailSMTPSSL"]);


                SmtpServer server = new SmtpServer(SMTPServer, SMTPServerPort);

                // The template gets From and Subject here. Its HTML body is imported next, with
                // images embedded and links made absolute.
                baseMail = new SmtpMail(RegistrationCode)
                {
                    From = MailFromAddress,
                    To = (AddressCollection)string.Empty,
                    Subject = MailSubject
                };


                baseMail.ImportHtmlBody(m_emlPath + "temp.html", ImportHtmlBodyOptions.Embed | ImportHtmlBodyOptions.ConvertHtmlLinkToAbsoluteUrl |
                                                ImportHtmlBodyOptions.ReportFileNotFound);

                SmtpMail oMail = new SmtpMail(RegistrationCode);


                // AutoMapper copies the template's properties onto oMail, which is how the
                // imported HTML body reaches the sent message. The lines after it then set the
                // sender, recipients and other fields on the copy.
                AutoMapper.Mapper.CreateMap<SmtpMail, SmtpMail>();
                SmtpMail oProperties = AutoMapper.Mapper.Map(baseMail, oMail);
                oMail.From = MailFromAddress;


                // Set recipient email address
                oMail.To.Add(new MailAddress(ToAddress));

                // A null or empty CCAddress adds no Cc entry, and only one CC address can be
                // given.
                if (!string.IsNullOrEmpty(CCAddress))
                {
                    oMail.Cc.Add(new MailAddress(CCAddress));
                }

                // Set email subject
                oMail.Subject = MailSubject;
                oMail.Charset = defaultEncoding;

                // Set email body
                oMail.TextBody = "";

                oMail.DeliveryNotification = DeliveryNotificationOptions.None;
                oMail.IgnoreDeliveryNotificationError = true;

                oMail.Priority = MailPriority.Normal;

                // Removes the header at index 27 when the message has more than 27 headers.
                if (oMail.Headers.Count > 27)
                    oMail.Headers.RemoveAt(27);

                int nAttachCount;


                nAttachCount = m_arAttachment.Count;
                // Each entry is treated as a file path. An entry that is not a string is passed on
                // as null.
                for (int i = 0; i < nAttachCount; i++)
                {
                    oMail.AddAttachment(m_arAttachment[i] as string);
                }

                // With a server name set, the message is relayed through it. Credentials are added
                // only when AuthReq is true, and automatic SSL only when SSL is true.
                if (server.Server.Length != 0)
                {
                    if (AuthReq)
                    {
                        server.User = User;
                        server.Password = Password;
                    }

                    if (SSL)
                        server.ConnectType = SmtpConnectType.ConnectSSLAuto;
                }
                else
                {
                    // With no server name, no login or SSL is set. Instead a Received header
                    // naming server.HeloDomain and the local time is put first in the header list.
                    CultureInfo ci = new CultureInfo("en-US");
                    string strDate = DateTime.Now.ToString("ddd, dd MMM yyyy HH:mm:ss zzz", ci);
                    // remove ':' characeter in zzz time zone
                    strDate = strDate.Remove(strDate.Length - 3, 1);
                    // strDate now ends in a zone such as "+0200" (from "+02:00"), which goes on
                    // the second, tab-indented line of the header.
                    string strReceived = String.Format("from {0} ([127.0.0.1]) by {0} ([127.0.0.1]) with SMTPSVC;\r\n\t {1}",
                                                server.HeloDomain, strDate);

                    oMail.Headers.Insert(0, new HeaderItem("Received", strReceived));
                }


                // Close runs only when SendMail returns without throwing. On any exception the
                // client is left as it is, and the catches below only set err.
                oSmtp.SendMail(server, oMail);
                oMail.ClearAttachments();

                oSmtp.Close();
            }
            catch (SmtpTerminatedException eSmtpTerminate)
            {
                // The catches run from most to least specific, so the last one reports any other
                // exception, such as a bad setting.
                err = eSmtpTerminate.Message;
            }
            catch (SmtpServerException eSmtpError)
            {
                err = String.Format("Exception: Server Respond: {0}", eSmtpError.ErrorMessage);
            }
            catch (SocketException eSocket)
            {
                err = String.Format("Exception: Networking Error: {0} {1}", eSocket.ErrorCode, eSocket.Message);
            }
            catch (Win32Exception eWin32Exception)
            {
                err = String.Format("Exception: System Error: {0} {1}", eWin32Exception.ErrorCode, eWin32Exception.Message);
            }
            catch (Exception eCommon)
            {
                err = String.Format("Exception: Common: {0}", eCommon.Message);
            }
            finally
            {
            }
        }



        /// <summary>
        /// Sends plain text from MBody with the same settings, recipients, attachments and server
        /// handling as SendEMail, without reading temp.html or copying a template.
        /// </summary>
        public static void SendSimpleEMail(SmtpClient oSmtp, string MailFromAddress, string MailSubject, string ToAddress, string CCAddress, ArrayList m_arAttachment, string MBody, out string err)
        {
            err = "";
            try
            {
                string m_emlPath = Path.GetDirectoryName(Application.ExecutablePath);
                m_emlPath += "\\Temp\\";

                CheckConfig();

                SMTPServer = ConfigurationManager.AppSettings["BulkMailSMTPServer"];
                SMTPServerPort = Convert.ToInt32(ConfigurationManager.AppSettings["BulkMailSMTPServerPort"]);
                AuthReq = Convert.ToBoolean(ConfigurationManager.AppSettings["BulkMailSMTPrequireAuth"]);
                User = ConfigurationManager.AppSettings["BulkMailSMTPUser"];
                Password = ConfigurationManager.AppSettings["BulkMailSMTPPassword"];
                SSL = Convert.ToBoolean(ConfigurationManager.AppSettings["BulkMailSMTPSSL"]);


                SmtpServer server = new SmtpServer(SMTPServer, SMTPServerPort);

                baseMail = new SmtpMail(RegistrationCode)
                {
                    From = MailFromAddress,
                    To = (AddressCollection)string.Empty,
                    Subject = MailSubject
                };


                // Unlike in SendEMail, this message starts empty and gets its body only from MBody
                // below.
                SmtpMail oMail = new SmtpMail(RegistrationCode);


                oMail.From = MailFromAddress;


                // Set recipient email address
                oMail.To.Add(new MailAddress(ToAddress));

                if (!string.IsNullOrEmpty(CCAddress))
                {
                    oMail.Cc.Add(new MailAddress(CCAddress));
                }

                // Set email subject
                oMail.Subject = MailSubject;
                oMail.Charset = defaultEncoding;

                // Set email body
                oMail.TextBody = MBody;

                oMail.DeliveryNotification = DeliveryNotificationOptions.None;
                oMail.IgnoreDeliveryNotificationError = true;

                oMail.Priority = MailPriority.Normal;

                // The same header-index rule as in SendEMail applies here. A message with too few
                // headers keeps all of them.
                if (oMail.Headers.Count > 27)
                    oMail.Headers.RemoveAt(27);

                int nAttachCount;


                nAttachCount = m_arAttachment.Count;
                for (int i = 0; i < nAttachCount; i++)
                {
                    oMail.AddAttachment(m_arAttachment[i] as string);
                }

                // This is the same choice as in SendEMail: relay settings when a server name is
                // configured, otherwise an added Received header.
                if (server.Server.Length != 0)
                {
                    if (AuthReq)
                    {
                        server.User = User;
                        server.Password = Password;
                    }

                    if (SSL)
                        server.ConnectType = SmtpConnectType.ConnectSSLAuto;
                }
                else
                {
                    CultureInfo ci = new CultureInfo("en-US");
                    string strDate = DateTime.Now.ToString("ddd, dd MMM yyyy HH:mm:ss zzz", ci);
                    // remove ':' characeter in zzz time zone
                    strDate = strDate.Remove(strDate.Length - 3, 1);
                    string strReceived = String.Format("from {0} ([127.0.0.1]) by {0} ([127.0.0.1]) with SMTPSVC;\r\n\t {1}",
                                                server.HeloDomain, strDate);

                    oMail.Headers.Insert(0, new HeaderItem("Received", strReceived));
                }


                oSmtp.SendMail(server, oMail);
                oMail.ClearAttachments();

                oSmtp.Close();
            }
            catch (SmtpTerminatedException eSmtpTerminate)
            {
                err = eSmtpTerminate.Message;
            }
            catch (SmtpServerException eSmtpError)
            {
                err = String.Format("Exception: Server Respond: {0}", eSmtpError.ErrorMessage);
            }
            catch (SocketException eSocket)
            {
                err = String.Format("Exception: Networking Error: {0} {1}", eSocket.ErrorCode, eSocket.Message);
            }
            catch (Win32Exception eWin32Exception)
            {
                err = String.Format("Exception: System Error: {0} {1}", eWin32Exception.ErrorCode, eWin32Exception.Message);
            }
            catch (Exception eCommon)
            {
                err = String.Format("Exception: Common: {0}", eCommon.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Tests only whether the key is absent, not whether it is empty. After the modal dialog
        /// closes, RefreshSection makes the next AppSettings read come from the file again. If the
        /// key is still absent then, the caller carries on with null settings.
        /// </summary>
        public static void CheckConfig()
        {
            if (ConfigurationManager.AppSettings["BulkMailSMTPServer"] == null)
            {
                frmConfigSMTPC oConfig = new frmConfigSMTPC();
                oConfig.IsFromConfig = false;
                oConfig.ShowDialog();

                ConfigurationManager.RefreshSection("appSettings");
            }
        }
        /// <summary>
        /// Passed to the constructor of every SmtpMail built in this class.
        /// </summary>
        public static readonly string RegistrationCode = "YOUR-EASENDMAIL-LICENSE-CODE";

    }

}
