// Stand-in for DevExpress (XtraPrinting): what grids and reports print, as a plain table (title, header lines, headings,
// rows, totals), shown in a preview window, printed through PrintDocument or written to PDF/CSV/HTML/MHT/XLSX files.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    internal class TableSection
    {
        public string Caption = "";
        public List<string> Headings = new List<string>();
        public List<string[]> Rows = new List<string[]>();
        public string[] Totals;
    }

    internal class TableDocument
    {
        public string Title = "";
        public List<string> HeaderLines = new List<string>();
        public List<TableSection> Sections = new List<TableSection> { new TableSection() };
        public bool Landscape;

        public List<string> Headings => Sections[0].Headings;
        public List<string[]> Rows => Sections[0].Rows;
        public string[] Totals { get { return Sections[0].Totals; } set { Sections[0].Totals = value; } }

        /// <summary>The document as lines of text, columns padded: what the preview, the printer and the PDF show.</summary>
        public List<string> ToLines()
        {
            var lines = new List<string>();
            if (!string.IsNullOrEmpty(Title)) { lines.Add(Title); lines.Add(""); }
            foreach (var h in HeaderLines) lines.Add(h);
            if (HeaderLines.Count > 0) lines.Add("");
            foreach (var s in Sections)
            {
                if (s.Headings.Count == 0 && s.Rows.Count == 0) continue;
                if (!string.IsNullOrEmpty(s.Caption)) lines.Add(s.Caption);
                int n = Math.Max(s.Headings.Count, s.Rows.Count == 0 ? 0 : s.Rows.Max(r => r.Length));
                var w = new int[n];
                Action<string[]> measure = r => { for (int i = 0; i < r.Length && i < n; i++) w[i] = Math.Max(w[i], Math.Min(40, (r[i] ?? "").Length)); };
                measure(s.Headings.ToArray());
                s.Rows.ForEach(measure);
                if (s.Totals != null) measure(s.Totals);
                Func<string[], string> fmt = r => string.Join("  ", Enumerable.Range(0, n).Select(i =>
                {
                    string t = i < r.Length ? (r[i] ?? "") : "";
                    if (t.Length > w[i]) t = t.Substring(0, w[i]);
                    return IsNumber(t) ? t.PadLeft(w[i]) : t.PadRight(w[i]);
                })).TrimEnd();
                if (s.Headings.Count > 0)
                {
                    lines.Add(fmt(s.Headings.ToArray()));
                    lines.Add(new string('-', Math.Max(1, w.Sum() + 2 * Math.Max(0, n - 1))));
                }
                foreach (var r in s.Rows) lines.Add(fmt(r));
                if (s.Totals != null && s.Totals.Any(t => !string.IsNullOrEmpty(t)))
                {
                    lines.Add(new string('-', Math.Max(1, w.Sum() + 2 * Math.Max(0, n - 1))));
                    lines.Add(fmt(s.Totals));
                }
                lines.Add("");
            }
            return lines;
        }

        static bool IsNumber(string t) { return t.Trim() != "" && decimal.TryParse(t, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out _); }

        // ------------------------------------------------------------ preview
        public static void ShowPreview(TableDocument doc, bool modal)
        {
            // The preview here is the text of ToLines in a read-only monospaced TextBox with only
            // Print, Export to PDF and Close buttons, whereas the DevExpress preview draws the
            // laid-out pages and offers zoom and many more export formats.
            var f = CreatePreviewForm(doc);
            if (modal) { f.ShowDialog(); f.Dispose(); }
            else f.Show();
        }

        internal static Form CreatePreviewForm(TableDocument doc)
        {
            var f = new Form { Text = "Print Preview" + (string.IsNullOrEmpty(doc.Title) ? "" : " - " + doc.Title), Width = 900, Height = 650, StartPosition = FormStartPosition.CenterScreen };
            var text = new TextBox
            {
                Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill,
                Font = new Font(FontFamily.GenericMonospace, 9f), BackColor = Color.White, Text = string.Join(Environment.NewLine, doc.ToLines())
            };
            var bar = new ToolStrip { Dock = DockStyle.Top };
            bar.Items.Add("Print...", null, (s, e) => Print(doc, null, true));
            bar.Items.Add("Export to PDF...", null, (s, e) =>
            {
                using (var d = new SaveFileDialog { Filter = "PDF files (*.pdf)|*.pdf", FileName = (string.IsNullOrEmpty(doc.Title) ? "Document" : doc.Title) + ".pdf" })
                    if (d.ShowDialog(f) == DialogResult.OK) doc.WritePdf(d.FileName);
            });
            bar.Items.Add("Close", null, (s, e) => f.Close());
            f.Controls.Add(text);
            f.Controls.Add(bar);
            f.Shown += (s, e) => { text.SelectionStart = 0; text.SelectionLength = 0; };
            return f;
        }

        // ------------------------------------------------------------ printer
        public static void Print(TableDocument doc, string printerName, bool showDialog)
        {
            // Printing draws these same padded text lines in an 8-point monospaced font from the
            // top margin down, page after page, rather than the formatted page layout that
            // DevExpress prints.
            var lines = doc.ToLines();
            int next = 0;
            using (var pd = new PrintDocument())
            {
                pd.DocumentName = string.IsNullOrEmpty(doc.Title) ? "Document" : doc.Title;
                if (!string.IsNullOrEmpty(printerName)) pd.PrinterSettings.PrinterName = printerName;
                pd.DefaultPageSettings.Landscape = doc.Landscape;
                if (showDialog)
                    using (var dlg = new PrintDialog { Document = pd, UseEXDialog = true })
                        if (dlg.ShowDialog() != DialogResult.OK) return;
                pd.PrintPage += (s, e) =>
                {
                    using (var font = new Font(FontFamily.GenericMonospace, 8f))
                    {
                        float y = e.MarginBounds.Top, h = font.GetHeight(e.Graphics);
                        while (next < lines.Count && y + h <= e.MarginBounds.Bottom)
                        {
                            e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                            y += h;
                        }
                    }
                    e.HasMorePages = next < lines.Count;
                };
                try { pd.Print(); }
                catch (Exception ex) when (ex is InvalidPrinterException || ex is System.ComponentModel.Win32Exception || ex is InvalidOperationException)
                {
                    MessageBox.Show("The document could not be printed: " + ex.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        // ------------------------------------------------------------ files
        public void WritePdf(string path) { using (var fs = File.Create(path)) WritePdf(fs); }
        /// <summary>
        /// The PDF holds only the padded text lines in Courier, sized between 5 and 10 points to
        /// fit the widest line, not the styled layout that a DevExpress PDF export keeps.
        /// </summary>
        public void WritePdf(Stream stream) { PdfTextWriter.Write(stream, ToLines(), Landscape); }

        public void WriteCsv(string path) { File.WriteAllText(path, ToCsv(), Encoding.UTF8); }
        public void WriteCsv(Stream stream) { var b = Encoding.UTF8.GetBytes(ToCsv()); stream.Write(b, 0, b.Length); }

        string ToCsv()
        {
            var sb = new StringBuilder();
            Func<IEnumerable<string>, string> line = r => string.Join(",", r.Select(c => "\"" + (c ?? "").Replace("\"", "\"\"") + "\""));
            foreach (var s in Sections)
            {
                if (s.Headings.Count > 0) sb.AppendLine(line(s.Headings));
                foreach (var r in s.Rows) sb.AppendLine(line(r));
                if (s.Totals != null) sb.AppendLine(line(s.Totals));
            }
            return sb.ToString();
        }

        public string ToHtml()
        {
            var sb = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(Title) + "</title></head><body>");
            if (!string.IsNullOrEmpty(Title)) sb.Append("<h2>" + WebUtility.HtmlEncode(Title) + "</h2>");
            foreach (var h in HeaderLines) sb.Append("<div>" + WebUtility.HtmlEncode(h) + "</div>");
            foreach (var s in Sections)
            {
                if (s.Headings.Count == 0 && s.Rows.Count == 0) continue;
                if (!string.IsNullOrEmpty(s.Caption)) sb.Append("<h3>" + WebUtility.HtmlEncode(s.Caption) + "</h3>");
                sb.Append("<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">");
                if (s.Headings.Count > 0) sb.Append("<tr>" + string.Concat(s.Headings.Select(c => "<th>" + WebUtility.HtmlEncode(c) + "</th>")) + "</tr>");
                foreach (var r in s.Rows) sb.Append("<tr>" + string.Concat(r.Select(c => "<td>" + WebUtility.HtmlEncode(c) + "</td>")) + "</tr>");
                if (s.Totals != null) sb.Append("<tr>" + string.Concat(s.Totals.Select(c => "<td><b>" + WebUtility.HtmlEncode(c) + "</b></td>")) + "</tr>");
                sb.Append("</table>");
            }
            return sb.Append("</body></html>").ToString();
        }

        public void WriteHtml(string path) { File.WriteAllText(path, ToHtml(), Encoding.UTF8); }
        public void WriteHtml(Stream stream) { var b = Encoding.UTF8.GetBytes(ToHtml()); stream.Write(b, 0, b.Length); }

        /// <summary>A single-part MHT (MIME HTML) file.</summary>
        public void WriteMht(string path) { using (var fs = File.Create(path)) WriteMht(fs); }
        public void WriteMht(Stream stream)
        {
            string body = Convert.ToBase64String(Encoding.UTF8.GetBytes(ToHtml()), Base64FormattingOptions.InsertLineBreaks);
            string mht = "MIME-Version: 1.0\r\nContent-Type: multipart/related; boundary=\"----=_NextPart_000\"; type=\"text/html\"\r\n\r\n"
                + "------=_NextPart_000\r\nContent-Type: text/html; charset=\"utf-8\"\r\nContent-Transfer-Encoding: base64\r\n\r\n" + body + "\r\n\r\n------=_NextPart_000--\r\n";
            var b = Encoding.ASCII.GetBytes(mht);
            stream.Write(b, 0, b.Length);
        }

        public void WriteXlsx(string path) { using (var fs = File.Create(path)) WriteXlsx(fs); }
        public void WriteXlsx(Stream stream)
        {
            using (var wb = new ClosedXML.Excel.XLWorkbook())
            {
                var ws = wb.Worksheets.Add("Sheet1");
                int r = 1;
                if (!string.IsNullOrEmpty(Title)) { ws.Cell(r, 1).Value = Title; ws.Cell(r, 1).Style.Font.Bold = true; r += 2; }
                foreach (var h in HeaderLines) ws.Cell(r++, 1).Value = h;
                foreach (var s in Sections)
                {
                    for (int i = 0; i < s.Headings.Count; i++) { ws.Cell(r, i + 1).Value = s.Headings[i]; ws.Cell(r, i + 1).Style.Font.Bold = true; }
                    if (s.Headings.Count > 0) r++;
                    foreach (var row in s.Rows.Concat(s.Totals != null ? new[] { s.Totals } : new string[0][]))
                    {
                        for (int i = 0; i < row.Length; i++)
                        {
                            if (decimal.TryParse(row[i], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture, out decimal d)) ws.Cell(r, i + 1).Value = d;
                            else ws.Cell(r, i + 1).Value = row[i] ?? "";
                        }
                        r++;
                    }
                    r++;
                }
                wb.SaveAs(stream);
            }
        }
    }

    /// <summary>Writes lines of text as a PDF (Courier, A4), one page per screenful of lines.</summary>
    internal static class PdfTextWriter
    {
        public static void Write(Stream output, IList<string> lines, bool landscape)
        {
            float pw = landscape ? 842 : 595, ph = landscape ? 595 : 842;
            int maxChars = lines.Count == 0 ? 1 : Math.Max(1, lines.Max(l => l.Length));
            float fontSize = Math.Max(5f, Math.Min(10f, (pw - 72) / (maxChars * 0.6f)));
            float lead = fontSize * 1.2f;
            int perPage = Math.Max(1, (int)((ph - 72) / lead));
            var pages = new List<List<string>>();
            for (int i = 0; i < Math.Max(1, lines.Count); i += perPage) pages.Add(lines.Skip(i).Take(perPage).ToList());

            var objects = new List<string>();
            // 1 catalog, 2 pages, 3 font, then per page: page object and content stream
            int first = 4;
            var kids = string.Join(" ", Enumerable.Range(0, pages.Count).Select(i => (first + 2 * i) + " 0 R"));
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>");
            for (int p = 0; p < pages.Count; p++)
            {
                var sb = new StringBuilder();
                sb.Append("BT /F1 ").Append(Num(fontSize)).Append(" Tf ").Append(Num(lead)).Append(" TL 36 ").Append(Num(ph - 36 - fontSize)).Append(" Td\n");
                foreach (var l in pages[p]) sb.Append('(').Append(Escape(l)).Append(") Tj T*\n");
                sb.Append("ET");
                string content = sb.ToString();
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + Num(pw) + " " + Num(ph) + "] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (first + 2 * p + 1) + " 0 R >>");
                objects.Add("<< /Length " + Latin(content).Length + " >>\nstream\n" + content + "\nendstream");
            }
            var ms = new MemoryStream();
            Action<string> put = s => { var b = Latin(s); ms.Write(b, 0, b.Length); };
            put("%PDF-1.4\n");
            var offsets = new List<long>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(ms.Position);
                put((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            long xref = ms.Position;
            var x = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (var o in offsets) x.Append(o.ToString("D10")).Append(" 00000 n \n");
            x.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            put(x.ToString());
            ms.Position = 0;
            ms.CopyTo(output);
        }

        static string Num(float f) { return f.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture); }

        // Text is written in the PDF's WinAnsi encoding: one byte per character.
        static byte[] Latin(string s)
        {
            try { return Encoding.GetEncoding(1252).GetBytes(s); }
            catch (Exception) { return Encoding.GetEncoding("iso-8859-1").GetBytes(s); }
        }

        static string Escape(string s)
        {
            var sb = new StringBuilder();
            foreach (char c in s ?? "")
            {
                if (c == '(' || c == ')' || c == '\\') sb.Append('\\').Append(c);
                else if (c < 32) sb.Append(' ');
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
