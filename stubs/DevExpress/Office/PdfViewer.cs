// Stand-in for DevExpress (XtraPdfViewer): a viewer that lists the text a PDF file carries (no renderer).
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.XtraPdfViewer
{
    public class PdfViewer : TextBox
    {
        public PdfViewer() { Multiline = true; ReadOnly = true; ScrollBars = ScrollBars.Both; }
        public string DocumentFilePath { get; private set; }
        public bool IsDocumentOpened { get; private set; }
        public float ZoomFactor { get; set; } = 100;
        public void LoadDocument(string path) { DocumentFilePath = path; using (var fs = File.OpenRead(path)) LoadDocument(fs); }
        public void LoadDocument(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            string raw = Encoding.GetEncoding(28591).GetString(ms.ToArray());
            // The text-showing operators of uncompressed content streams: (text) Tj.
            var parts = Regex.Matches(raw, @"\(((?:\\.|[^\\)])*)\)\s*Tj").Cast<Match>().Select(m => Regex.Replace(m.Groups[1].Value, @"\\(.)", "$1"));
            Text = string.Join(Environment.NewLine, parts);
            IsDocumentOpened = true;
        }
        public void CloseDocument() { Text = ""; IsDocumentOpened = false; DocumentFilePath = null; }
        /// <summary>
        /// Print does nothing in this stub, whereas the DevExpress PdfViewer prints the loaded
        /// document.
        /// </summary>
        public void Print() { }
    }
}
