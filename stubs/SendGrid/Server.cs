/*
 * Stand-in for the SendGrid web API (api.sendgrid.com, v3) on 127.0.0.1, for the two calls the program makes:
 *   POST /v3/validations/email  {"email": ...}  -> {"result": {verdict, score, local, host, checks, ip_address, ...}}:
 *        a malformed address is Invalid; a well-formed one is Valid when its domain resolves (DNS) and Risky when it
 *        can't be looked up here.
 *   POST /v3/mail/send  (the v3 mail body: from, personalizations, subject, content, reply_to) -> 202 Accepted; each
 *        personalization is handed on as one message to the SMTP server given (the mail sink here).
 * Any API key is accepted. Run it as a program (SendGridStandIn.exe) or start a Server in-process.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace SendGridStandIn
{
    public sealed class Server : IDisposable
    {
        static readonly Regex WellFormed = new Regex(@"^[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*@([A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?\.)+[A-Za-z]{2,}$");
        static readonly string[] RoleParts = { "admin", "accounts", "billing", "contact", "enquiries", "help", "info", "noreply", "no-reply", "office", "postmaster", "sales", "support", "webmaster" };

        readonly HttpListener http = new HttpListener();
        readonly string smtpHost;
        readonly int smtpPort;

        public int Port { get; }
        public string Url { get { return "http://127.0.0.1:" + Port; } }

        /// <summary>Port 0 takes a free port.</summary>
        public Server(int port, string smtpHost, int smtpPort)
        {
            if (port == 0)
            {
                var free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
            }
            Port = port;
            this.smtpHost = smtpHost;
            this.smtpPort = smtpPort;
            http.Prefixes.Add(Url + "/");
        }

        public void Start()
        {
            http.Start();
            http.BeginGetContext(Accept, null);
        }

        public void Dispose()
        {
            http.Close();
        }

        void Accept(IAsyncResult accepted)
        {
            HttpListenerContext context = null;
            try { context = http.EndGetContext(accepted); }
            catch (Exception) { }
            if (!http.IsListening) return;
            http.BeginGetContext(Accept, null);
            if (context != null) Serve(context);
        }

        void Serve(HttpListenerContext context)
        {
            int status;
            JObject answer;
            try
            {
                string path = context.Request.Url.AbsolutePath.TrimEnd('/');
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                if (context.Request.HttpMethod == "POST" && path == "/v3/validations/email")
                    answer = Validate((string)JObject.Parse(body)["email"] ?? "", context.Request.RemoteEndPoint.Address.ToString(), out status);
                else if (context.Request.HttpMethod == "POST" && path == "/v3/mail/send")
                    answer = Send(JObject.Parse(body), out status);
                else
                {
                    status = 404;
                    answer = Errors(null, "Not found: " + context.Request.HttpMethod + " " + path);
                }
            }
            catch (Exception ex)
            {
                status = ex is Newtonsoft.Json.JsonException ? 400 : 500;
                answer = Errors(null, ex.Message);
            }
            context.Response.StatusCode = status;
            if (answer != null)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(answer.ToString());
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            context.Response.Close();
        }

        static JObject Validate(string email, string caller, out int status)
        {
            email = email.Trim();
            int at = email.LastIndexOf('@');
            string local = at >= 0 ? email.Substring(0, at) : email, host = at >= 0 ? email.Substring(at + 1) : "";
            bool syntax = WellFormed.IsMatch(email);
            bool record = syntax && Resolves(host);
            bool role = RoleParts.Contains(local.ToLowerInvariant());
            // The share of checks passed; disposable addresses and bounces are not known here.
            double score = syntax ? ((record ? 1 : 0) + (role ? 0 : 1) + 4) / 6.0 : 0;
            status = 200;
            return new JObject
            {
                ["result"] = new JObject
                {
                    ["email"] = email,
                    ["verdict"] = !syntax ? "Invalid" : record ? "Valid" : "Risky",
                    ["score"] = Math.Round(score, 5),
                    ["local"] = local,
                    ["host"] = host,
                    ["checks"] = new JObject
                    {
                        ["domain"] = new JObject
                        {
                            ["has_valid_address_syntax"] = syntax,
                            ["has_mx_or_a_record"] = record,
                            ["is_suspected_disposable_address"] = false
                        },
                        ["local_part"] = new JObject { ["is_suspected_role_address"] = role },
                        ["additional"] = new JObject { ["has_known_bounces"] = false, ["has_suspected_bounces"] = false }
                    },
                    ["ip_address"] = caller
                }
            };
        }

        /// <summary>Whether the domain has an address record; false also when DNS can't be asked here.</summary>
        static bool Resolves(string host)
        {
            try
            {
                Task<IPAddress[]> lookup = Dns.GetHostAddressesAsync(host);
                return lookup.Wait(5000) && lookup.Result.Length > 0;
            }
            catch (AggregateException) { return false; }
        }

        JObject Send(JObject mail, out int status)
        {
            status = 400;
            JArray personalizations = mail["personalizations"] as JArray;
            if (personalizations == null || personalizations.Count == 0)
                return Errors("personalizations", "The personalizations field is required and must have at least one personalization.");
            if (!WellFormed.IsMatch((string)mail["from"]?["email"] ?? ""))
                return Errors("from.email", "The from email does not contain a valid address.");
            var content = (mail["content"] as JArray ?? new JArray()).ToList();
            if (content.Count == 0)
                return Errors("content", "Unless a valid template_id is provided, the content parameter is required.");
            foreach (JToken p in personalizations)
                foreach (JToken to in new[] { "to", "cc", "bcc" }.SelectMany(k => p[k] as JArray ?? new JArray()))
                    if (!WellFormed.IsMatch((string)to["email"] ?? ""))
                        return Errors("personalizations.to", "Does not contain a valid address: " + (string)to["email"]);

            // Only from, reply_to, content and each personalization's to, cc, bcc and subject
            // reach the SMTP message. Fields the real API also acts on, such as attachments,
            // headers, categories or send_at, are dropped here.
            using (var smtp = new SmtpClient(smtpHost, smtpPort))
                foreach (JToken p in personalizations)
                    using (var message = new MailMessage { From = Address(mail["from"]), Subject = (string)p["subject"] ?? (string)mail["subject"] ?? "" })
                    {
                        foreach (JToken to in p["to"] as JArray ?? new JArray()) message.To.Add(Address(to));
                        foreach (JToken cc in p["cc"] as JArray ?? new JArray()) message.CC.Add(Address(cc));
                        foreach (JToken bcc in p["bcc"] as JArray ?? new JArray()) message.Bcc.Add(Address(bcc));
                        if (mail["reply_to"] != null) message.ReplyToList.Add(Address(mail["reply_to"]));
                        // Each part (plain text, HTML) goes as an alternative of the message.
                        foreach (JToken part in content)
                            message.AlternateViews.Add(AlternateView.CreateAlternateViewFromString((string)part["value"], Encoding.UTF8, (string)part["type"]));
                        try { smtp.Send(message); }
                        catch (SmtpException ex)
                        {
                            status = 502;
                            return Errors(null, "The SMTP server " + smtpHost + ":" + smtpPort + " did not take the message: " + ex.Message);
                        }
                    }
            status = 202;
            return null;
        }

        static MailAddress Address(JToken address)
        {
            return new MailAddress((string)address["email"], (string)address["name"] ?? "");
        }

        static JObject Errors(string field, string message)
        {
            return new JObject { ["errors"] = new JArray(new JObject { ["message"] = message, ["field"] = field, ["help"] = null }) };
        }
    }
}
