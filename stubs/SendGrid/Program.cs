/*
 * Stand-in for the SendGrid web API (api.sendgrid.com): runs the server until Ctrl+C (or until the process is
 * ended). Usage: SendGridStandIn.exe [--port 8025] [--config App.config]; mail is handed on to the SMTP server that
 * the program's config file names (appSettings BulkMailSMTPServer and BulkMailSMTPServerPort).
 */
using System;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace SendGridStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            Func<string, string> arg = name => args.SkipWhile(a => a != name).Skip(1).FirstOrDefault();
            int port = int.Parse(arg("--port") ?? "8025");
            string smtpHost = "127.0.0.1", smtpPort = "25";
            if (arg("--config") != null)
                foreach (XElement add in XDocument.Load(arg("--config")).Descendants("appSettings").Elements("add"))
                {
                    if ((string)add.Attribute("key") == "BulkMailSMTPServer") smtpHost = (string)add.Attribute("value");
                    if ((string)add.Attribute("key") == "BulkMailSMTPServerPort") smtpPort = (string)add.Attribute("value");
                }
            using (var server = new Server(port, smtpHost, int.Parse(smtpPort)))
            {
                server.Start();
                Console.WriteLine("SendGrid stand-in: " + server.Url + ", mail to SMTP " + smtpHost + ":" + smtpPort);
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
