/*
 * Stand-in for a mail server, for trying mail on this machine: accepts SMTP on 127.0.0.1 (2525 by
 * default) and stores every message it is given as a .eml file in one folder; serves the files of
 * that folder over POP3 on 127.0.0.1 (1110 by default). Any user name and password are accepted.
 * Run it as a program (MailSink.exe [folder] [smtpPort] [pop3Port]) or start a Sink in-process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MailSink
{
    public sealed class Sink : IDisposable
    {
        /// <summary>Latin-1 keeps each byte of a line as one char, so messages are stored byte for byte.</summary>
        static readonly Encoding Bytes = Encoding.GetEncoding(28591);

        readonly TcpListener smtp, pop3;
        volatile bool stopped;

        public string Folder { get; }
        public int SmtpPort { get { return ((IPEndPoint)smtp.LocalEndpoint).Port; } }
        public int Pop3Port { get { return ((IPEndPoint)pop3.LocalEndpoint).Port; } }

        public Sink(string folder, int smtpPort = 2525, int pop3Port = 1110)
        {
            Folder = Path.GetFullPath(folder);
            Directory.CreateDirectory(Folder);
            smtp = new TcpListener(IPAddress.Loopback, smtpPort);
            pop3 = new TcpListener(IPAddress.Loopback, pop3Port);
        }

        public void Start()
        {
            smtp.Start();
            pop3.Start();
            new Thread(() => Accept(smtp, Smtp)) { IsBackground = true, Name = "MailSink SMTP" }.Start();
            new Thread(() => Accept(pop3, Pop3)) { IsBackground = true, Name = "MailSink POP3" }.Start();
        }

        public void Dispose()
        {
            stopped = true;
            smtp.Stop();
            pop3.Stop();
        }

        /// <summary>The stored messages, oldest first.</summary>
        public string[] Messages()
        {
            return Directory.GetFiles(Folder, "*.eml").OrderBy(f => f, StringComparer.Ordinal).ToArray();
        }

        void Accept(TcpListener listener, Action<Session> serve)
        {
            while (!stopped)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { if (stopped) return; continue; }
                ThreadPool.QueueUserWorkItem(delegate
                {
                    using (client)
                    using (var s = new Session(client.GetStream()))
                    {
                        try { serve(s); }
                        catch (IOException) { }
                        catch (ObjectDisposedException) { }
                    }
                });
            }
        }

        void Smtp(Session s)
        {
            string from = null;
            var to = new List<string>();
            s.Send("220 127.0.0.1 MailSink ESMTP ready");
            string line;
            while ((line = s.ReadLine()) != null)
            {
                string verb = Verb(line), arg = line.Length > verb.Length ? line.Substring(verb.Length).Trim() : "";
                switch (verb)
                {
                    case "EHLO":
                        s.Send("250-127.0.0.1 greets " + arg);
                        // No STARTTLS is offered, so a client that insists on TLS cannot send
                        // through this sink.
                        s.Send("250-8BITMIME");
                        s.Send("250-AUTH LOGIN PLAIN");
                        // SIZE is announced but never checked: DATA takes a message of any length,
                        // where a real server refuses one over the limit.
                        s.Send("250 SIZE 52428800");
                        break;
                    case "HELO": s.Send("250 127.0.0.1"); break;
                    case "AUTH":
                        // Any account is accepted; the answers are read and dropped.
                        if (arg.StartsWith("LOGIN", StringComparison.OrdinalIgnoreCase))
                        {
                            if (arg.Trim().Length == 5) { s.Send("334 VXNlcm5hbWU6"); s.ReadLine(); }
                            s.Send("334 UGFzc3dvcmQ6"); s.ReadLine();
                        }
                        else if (arg.Trim().Length == 5) { s.Send("334 "); s.ReadLine(); }
                        // Mechanisms other than LOGIN and PLAIN, which EHLO does not offer, also
                        // end here in success, where a real server answers them with an error.
                        s.Send("235 2.7.0 Authentication successful");
                        break;
                    case "MAIL": from = Address(arg); to.Clear(); s.Send("250 2.1.0 OK"); break;
                    case "RCPT":
                        if (from == null) { s.Send("503 5.5.1 MAIL first"); break; }
                        to.Add(Address(arg)); s.Send("250 2.1.5 OK"); break;
                    case "DATA":
                        if (to.Count == 0) { s.Send("503 5.5.1 RCPT first"); break; }
                        s.Send("354 End data with <CR><LF>.<CR><LF>");
                        var data = new StringBuilder();
                        while ((line = s.ReadLine()) != null && line != ".")
                            data.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                        if (line == null) return;
                        string name = Store(from, to, data.ToString());
                        s.Send("250 2.0.0 OK queued as " + name);
                        from = null; to.Clear();
                        break;
                    case "RSET": from = null; to.Clear(); s.Send("250 2.0.0 OK"); break;
                    case "NOOP": s.Send("250 2.0.0 OK"); break;
                    case "QUIT": s.Send("221 2.0.0 Bye"); return;
                    default: s.Send("502 5.5.2 Command not recognized"); break;
                }
            }
        }

        string Store(string from, List<string> to, string message)
        {
            string name = DateTime.UtcNow.ToString("yyyyMMddHHmmssfff") + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string received = "Received: from 127.0.0.1 by MailSink for <" + string.Join(">, <", to) + ">; "
                + DateTime.Now.ToString("ddd, dd MMM yyyy HH:mm:ss ", System.Globalization.CultureInfo.InvariantCulture)
                + DateTime.Now.ToString("zzz").Replace(":", "") + "\r\n";
            string path = Path.Combine(Folder, name + ".eml");
            File.WriteAllBytes(path + ".part", Bytes.GetBytes("Return-Path: <" + from + ">\r\n" + received + message));
            File.Move(path + ".part", path);
            return name;
        }

        void Pop3(Session s)
        {
            string[] files = null;
            var deleted = new HashSet<int>();
            s.Send("+OK MailSink POP3 ready");
            string line;
            while ((line = s.ReadLine()) != null)
            {
                string verb = Verb(line), arg = line.Length > verb.Length ? line.Substring(verb.Length).Trim() : "";
                if (verb == "QUIT")
                {
                    if (files != null)
                        foreach (int i in deleted) File.Delete(files[i]);
                    s.Send("+OK Bye");
                    return;
                }
                if (verb == "CAPA") { s.Send("+OK"); s.Send("USER"); s.Send("UIDL"); s.Send("TOP"); s.Send("."); continue; }
                if (files == null)
                {
                    // PASS is taken even without a USER before it, which RFC 1939 does not allow.
                    if (verb == "USER") s.Send("+OK");
                    // The mailbox is the folder as it is at login.
                    else if (verb == "PASS") { files = Messages(); s.Send("+OK " + files.Length + " messages"); }
                    else s.Send("-ERR log in first");
                    continue;
                }
                int n;
                bool hasArg = int.TryParse(arg.Split(' ')[0], out n);
                int index = n - 1;
                bool valid = hasArg && index >= 0 && index < files.Length && !deleted.Contains(index);
                if (hasArg && !valid && verb != "NOOP" && verb != "RSET") { s.Send("-ERR no such message"); continue; }
                var live = Enumerable.Range(0, files.Length).Where(i => !deleted.Contains(i)).ToList();
                switch (verb)
                {
                    case "STAT": s.Send("+OK " + live.Count + " " + live.Sum(i => Size(files[i]))); break;
                    case "LIST":
                    case "UIDL":
                        Func<int, string> item = i => (i + 1) + " " + (verb == "LIST" ? Size(files[i]).ToString() : Path.GetFileNameWithoutExtension(files[i]));
                        if (hasArg) { s.Send("+OK " + item(index)); break; }
                        s.Send("+OK");
                        foreach (int i in live) s.Send(item(i));
                        s.Send(".");
                        break;
                    case "RETR":
                    case "TOP":
                        if (!hasArg) { s.Send("-ERR message number needed"); break; }
                        string[] lines = Bytes.GetString(File.ReadAllBytes(files[index])).Split(new[] { "\r\n" }, StringSplitOptions.None);
                        if (lines.Length > 0 && lines[lines.Length - 1] == "") Array.Resize(ref lines, lines.Length - 1);
                        if (verb == "TOP")
                        {
                            int bodyLines;
                            // With no line count, bodyLines stays 0 and TOP sends the header and
                            // its blank line alone, where RFC 1939 makes the count required.
                            int.TryParse(arg.Split(' ').Skip(1).FirstOrDefault(), out bodyLines);
                            int header = Array.IndexOf(lines, "");
                            if (header >= 0) lines = lines.Take(header + 1 + bodyLines).ToArray();
                        }
                        s.Send("+OK");
                        foreach (string l in lines) s.Send(l.StartsWith(".") ? "." + l : l);
                        s.Send(".");
                        break;
                    case "DELE": deleted.Add(index); s.Send("+OK deleted"); break;
                    case "RSET": deleted.Clear(); s.Send("+OK"); break;
                    case "NOOP": s.Send("+OK"); break;
                    default: s.Send("-ERR unknown command"); break;
                }
            }
        }

        static long Size(string file) { return new FileInfo(file).Length; }

        static string Verb(string line)
        {
            int space = line.IndexOf(' ');
            return (space < 0 ? line : line.Substring(0, space)).ToUpperInvariant();
        }

        /// <summary>The address between angle brackets of "FROM:&lt;a@b&gt;" or "TO:&lt;a@b&gt;".</summary>
        static string Address(string arg)
        {
            int open = arg.IndexOf('<'), close = arg.IndexOf('>');
            return open >= 0 && close > open ? arg.Substring(open + 1, close - open - 1) : arg.Substring(arg.IndexOf(':') + 1).Trim();
        }

        /// <summary>One connection: reads CRLF lines and writes replies, byte for byte.</summary>
        sealed class Session : IDisposable
        {
            readonly Stream stream;
            readonly byte[] buffer = new byte[8192];
            int start, end;

            public Session(Stream stream) { this.stream = stream; }

            public void Send(string line)
            {
                byte[] b = Bytes.GetBytes(line + "\r\n");
                stream.Write(b, 0, b.Length);
            }

            /// <summary>The next line without its line end, or null when the client has gone.</summary>
            public string ReadLine()
            {
                var line = new MemoryStream();
                while (true)
                {
                    if (start == end)
                    {
                        start = 0;
                        end = stream.Read(buffer, 0, buffer.Length);
                        if (end <= 0) { end = 0; return line.Length > 0 ? Text(line) : null; }
                    }
                    byte b = buffer[start++];
                    if (b == '\n') return Text(line);
                    line.WriteByte(b);
                }
            }

            static string Text(MemoryStream line)
            {
                string s = Bytes.GetString(line.ToArray());
                return s.EndsWith("\r") ? s.Substring(0, s.Length - 1) : s;
            }

            public void Dispose() { stream.Dispose(); }
        }
    }
}
