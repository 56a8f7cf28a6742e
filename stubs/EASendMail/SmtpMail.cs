/*
 * Stand-in for EASendMail's SmtpMail: one message (addresses, subject, text and HTML body,
 * attachments, extra headers). ImportHtmlBody reads an HTML file and, with Embed, takes the local
 * images it shows into the message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace EASendMail
{
    public class SmtpMail
    {
        /// <summary>The licence code is kept as given; the stand-in needs none.</summary>
        public SmtpMail(string licenseCode)
        {
            LicenseCode = licenseCode;
        }

        public string LicenseCode { get; }
        public string From { get; set; } = "";
        public AddressCollection To { get; set; } = new AddressCollection();
        public AddressCollection Cc { get; set; } = new AddressCollection();
        public string Subject { get; set; } = "";
        public string TextBody { get; set; } = "";
        public string HtmlBody { get; set; } = "";
        public string Charset { get; set; } = "utf-8";
        public MailPriority Priority { get; set; } = MailPriority.Normal;
        public DeliveryNotificationOptions DeliveryNotification { get; set; } = DeliveryNotificationOptions.None;
        public bool IgnoreDeliveryNotificationError { get; set; }
        public HeaderCollection Headers { get; set; } = new HeaderCollection();

        /// <summary>Files attached to the mail (paths).</summary>
        public List<string> Attachments { get; set; } = new List<string>();

        /// <summary>Images shown in HtmlBody, by the content ID the body refers to (cid:...), to their file paths.</summary>
        public Dictionary<string, string> EmbeddedImages { get; set; } = new Dictionary<string, string>();

        public void AddAttachment(string fileName)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException("The attachment " + fileName + " was not found.", fileName);
            Attachments.Add(fileName);
        }

        public void ClearAttachments()
        {
            Attachments.Clear();
        }

        static readonly Regex Link = new Regex(@"(?<attr>\b(?:src|href|background)\s*=\s*)(?<q>[""'])(?<url>[^""']*)\k<q>",
            RegexOptions.IgnoreCase);

        /// <summary>
        /// Reads the HTML file into HtmlBody. Embed: local images (src, background) go into the
        /// mail, the body refers to them as cid:. ConvertHtmlLinkToAbsoluteUrl: other relative links
        /// are made absolute from the file's folder. ReportFileNotFound: a missing file or image
        /// throws instead of being left out.
        /// </summary>
        public void ImportHtmlBody(string fileName, ImportHtmlBodyOptions options)
        {
            string path = fileName.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(path))
            {
                if ((options & ImportHtmlBodyOptions.ReportFileNotFound) != 0)
                    throw new FileNotFoundException("The HTML file " + fileName + " was not found.", fileName);
                return;
            }
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            HtmlBody = Link.Replace(File.ReadAllText(path), m =>
            {
                string url = m.Groups["url"].Value;
                if (url == "" || url.StartsWith("#") || url.StartsWith("cid:", StringComparison.OrdinalIgnoreCase)
                    || Regex.IsMatch(url, @"^[a-z][a-z0-9+.-]*:", RegexOptions.IgnoreCase) && !url.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
                    return m.Value;
                string local = url.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(url).LocalPath
                    : Path.Combine(folder, Uri.UnescapeDataString(url).Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar));
                bool image = !m.Groups["attr"].Value.TrimStart().StartsWith("href", StringComparison.OrdinalIgnoreCase);
                if (image && (options & ImportHtmlBodyOptions.Embed) != 0)
                {
                    if (!File.Exists(local))
                    {
                        if ((options & ImportHtmlBodyOptions.ReportFileNotFound) != 0)
                            throw new FileNotFoundException("The image " + url + " in " + fileName + " was not found.", local);
                        return m.Value;
                    }
                    string cid = Guid.NewGuid().ToString("N") + "@miralin";
                    EmbeddedImages[cid] = local;
                    return m.Groups["attr"].Value + m.Groups["q"].Value + "cid:" + cid + m.Groups["q"].Value;
                }
                if ((options & ImportHtmlBodyOptions.ConvertHtmlLinkToAbsoluteUrl) != 0)
                    return m.Groups["attr"].Value + m.Groups["q"].Value + new Uri(Path.GetFullPath(local)).AbsoluteUri + m.Groups["q"].Value;
                return m.Value;
            });
        }
    }
}
