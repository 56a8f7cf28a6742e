// Stand-in for DevExpress (XtraRichEdit): a RichTextBox that loads RTF, plain text, HTML (as text) and Word (.docx) text.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    public enum DocumentFormat { Undefined, PlainText, Rtf, Html, OpenXml, Mht, WordML, OpenDocument, ePub, Doc, FlatOpc }

    public class RichEditControl : RichTextBox
    {
        public RichEditControl() { ReadOnly = false; }
        /// <summary>
        /// Options is a bare object in this stub, with none of the option groups the DevExpress
        /// control exposes.
        /// </summary>
        public object Options { get; } = new object();
        public object ActiveViewType { get; set; }

        public void LoadDocument(string fileName)
        {
            string ext = Path.GetExtension(fileName).ToLowerInvariant();
            var f = ext == ".rtf" ? XtraRichEdit.DocumentFormat.Rtf : ext == ".docx" ? XtraRichEdit.DocumentFormat.OpenXml : ext == ".doc" ? XtraRichEdit.DocumentFormat.Doc : ext == ".htm" || ext == ".html" ? XtraRichEdit.DocumentFormat.Html : XtraRichEdit.DocumentFormat.PlainText;
            using (var fs = File.OpenRead(fileName)) LoadDocument(fs, f);
        }

        public void LoadDocument(Stream stream, XtraRichEdit.DocumentFormat format)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            ms.Position = 0;
            switch (format)
            {
                case XtraRichEdit.DocumentFormat.Rtf: LoadFile(ms, RichTextBoxStreamType.RichText); break;
                // Only the paragraph text of a .docx is kept here, with no formatting, whereas
                // DevExpress loads the whole formatted document.
                case XtraRichEdit.DocumentFormat.OpenXml: Text = DocxText(ms); break;
                case XtraRichEdit.DocumentFormat.Html:
                case XtraRichEdit.DocumentFormat.WordML:
                    Text = WebUtilityDecode(Regex.Replace(Regex.Replace(Encoding.UTF8.GetString(ms.ToArray()), @"<(br|/p|/div|/tr|/w:p)[^>]*>", "\n", RegexOptions.IgnoreCase), "<[^>]+>", ""));
                    break;
                case XtraRichEdit.DocumentFormat.Doc:
                    // The binary Word format: its readable text runs.
                    Text = string.Join("\n", Regex.Matches(Encoding.GetEncoding(1252).GetString(ms.ToArray()), @"[\x20-\x7E\r\n\t]{4,}").Cast<Match>().Select(m => m.Value));
                    break;
                default: Text = new StreamReader(ms).ReadToEnd(); break;
            }
        }

        static string WebUtilityDecode(string s) { return System.Net.WebUtility.HtmlDecode(s); }

        static string DocxText(Stream s)
        {
            using (var doc = global::DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(s, false))
            {
                var body = doc.MainDocumentPart?.Document?.Body;
                return body == null ? "" : string.Join("\n", body.Descendants<global::DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Select(p => p.InnerText));
            }
        }
    }
}
