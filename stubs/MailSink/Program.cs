/*
 * Stand-in for a mail server, for trying mail on this machine: runs the SMTP + POP3 sink until
 * Ctrl+C (or until the process is ended). Usage: MailSink.exe [folder] [smtpPort] [pop3Port]
 */
using System;
using System.Threading;

namespace MailSink
{
    static class Program
    {
        static int Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : "mail-sink";
            int smtpPort = args.Length > 1 ? int.Parse(args[1]) : 2525;
            int pop3Port = args.Length > 2 ? int.Parse(args[2]) : 1110;
            using (var sink = new Sink(folder, smtpPort, pop3Port))
            {
                sink.Start();
                Console.WriteLine("MailSink: SMTP 127.0.0.1:" + sink.SmtpPort + ", POP3 127.0.0.1:" + sink.Pop3Port + ", folder " + sink.Folder);
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
