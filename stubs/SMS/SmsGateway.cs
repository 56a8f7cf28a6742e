/*
 * Stand-in for the SMS service (the bulk-SMS gateway the program's SMS module sends through),
 * which is not rebuilt: each SMS it is given is recorded as one text file in the outbox folder
 * (appSetting "SMSOutboxFolder", else MiraLin/SMS under the local application data folder) and
 * gets a reference as a gateway would give it. Nothing is sent to a phone.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace SMS
{
    /// <summary>One recorded SMS.</summary>
    public class SmsMessage
    {
        public string Reference { get; set; }
        public string Number { get; set; }
        public string Sender { get; set; }
        public DateTime Sent { get; set; }
        public string Text { get; set; }
    }

    public static class SmsGateway
    {
        public static string OutboxFolder
        {
            get
            {
                string folder = ConfigurationManager.AppSettings["SMSOutboxFolder"];
                return string.IsNullOrWhiteSpace(folder)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MiraLin", "SMS")
                    : folder;
            }
        }

        /// <summary>
        /// Records one SMS to one number and returns its reference. A number needs at least nine
        /// digits (spaces, dashes, brackets and a leading + are allowed); an empty text is refused.
        /// </summary>
        public static string Send(string number, string text, string sender)
        {
            string digits = new string((number ?? "").Where(char.IsDigit).ToArray());
            if (digits.Length < 9 || (number ?? "").Any(c => !char.IsDigit(c) && " +-()".IndexOf(c) < 0))
                throw new ArgumentException("Not a mobile number: \"" + number + "\".", "number");
            if (string.IsNullOrWhiteSpace(text))
                throw new ArgumentException("The SMS has no text.", "text");

            DateTime now = DateTime.Now;
            string reference = now.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture) + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Directory.CreateDirectory(OutboxFolder);
            File.WriteAllText(Path.Combine(OutboxFolder, reference + ".sms"),
                "Number: " + number.Trim() + "\r\nSender: " + (sender ?? "") + "\r\nSent: "
                + now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "\r\n\r\n" + text, Encoding.UTF8);
            return reference;
        }

        /// <summary>The recorded SMS, oldest first.</summary>
        public static List<SmsMessage> Outbox()
        {
            var list = new List<SmsMessage>();
            if (!Directory.Exists(OutboxFolder)) return list;
            foreach (string file in Directory.GetFiles(OutboxFolder, "*.sms").OrderBy(f => f, StringComparer.Ordinal))
            {
                string all = File.ReadAllText(file, Encoding.UTF8);
                int blank = all.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                var head = all.Substring(0, blank).Split(new[] { "\r\n" }, StringSplitOptions.None)
                    .Select(l => l.Split(new[] { ": " }, 2, StringSplitOptions.None)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : "");
                list.Add(new SmsMessage
                {
                    Reference = Path.GetFileNameWithoutExtension(file),
                    Number = head["Number"],
                    Sender = head["Sender"],
                    Sent = DateTime.ParseExact(head["Sent"], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                    Text = all.Substring(blank + 4)
                });
            }
            return list;
        }
    }
}
