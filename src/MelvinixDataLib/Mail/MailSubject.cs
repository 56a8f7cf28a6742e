using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace MelvinixDataLib.Mail
{
    /// <summary>
    /// The account tag in a mail subject: "C/" or "S/" and the customer or supplier number
    /// (as the customer and supplier screens start a new mail's subject), so a reply finds its way back.
    /// </summary>
    public static class MailSubject
    {
        private static readonly Regex Tag = new Regex(@"(?<![A-Za-z0-9])([CS])/([A-Za-z0-9][A-Za-z0-9\-_.]*[A-Za-z0-9]|[A-Za-z0-9])", RegexOptions.CultureInvariant);
        private static readonly Regex ReplyPrefix = new Regex(@"^\s*(re|aw|sv|antw)\s*:", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>C for a customer, S for a supplier ("Customer", "s" and the like too); null for anything else.</summary>
        public static string NormaliseType(string linkType)
        {
            string t = (linkType ?? "").Trim().ToUpperInvariant();
            if (t.StartsWith("C")) return "C";
            if (t.StartsWith("S")) return "S";
            return null;
        }

        /// <summary>The tag for an account: C/ABC001.</summary>
        public static string Prefix(string linkType, string accountNumber)
        {
            string t = NormaliseType(linkType);
            if (t == null || string.IsNullOrWhiteSpace(accountNumber)) return "";
            return t + "/" + accountNumber.Trim();
        }

        /// <summary>
        /// "RE: " and the subject, once; the account's tag is put in front when the subject lacks it.
        /// </summary>
        public static string ForReply(string subject, string linkType, string accountNumber)
        {
            string s = (subject ?? "").Trim();
            string tag = Prefix(linkType, accountNumber);
            if (tag != "" && s.IndexOf(tag, StringComparison.OrdinalIgnoreCase) < 0)
                s = tag + (s == "" ? "" : " " + s);
            return ReplyPrefix.IsMatch(s) ? s : "RE: " + s;
        }

        /// <summary>Every account tag in a subject, as (type, number), in order.</summary>
        public static List<KeyValuePair<string, string>> Tags(string subject)
        {
            var list = new List<KeyValuePair<string, string>>();
            foreach (Match m in Tag.Matches(subject ?? ""))
                list.Add(new KeyValuePair<string, string>(m.Groups[1].Value, m.Groups[2].Value));
            return list;
        }
    }
}
