/*
 * Shows a grid of mail rows above an HTML preview of the focused row, in one of three modes: a
 * mailbox folder for the current user, one folder picked by link type and number, or the mails of
 * one account. ShowMailbox, ShowFolder and ShowAccount set the mode fields, the toolbar buttons
 * and the visible columns, then call RefreshList, which loads rows from MailStore and puts focus
 * back on the mail that had it. Focus changes run ShowCurrent, which loads the detail, writes the
 * preview page and its picture files into a temporary folder owned by this control, and marks
 * received mail read. Toolbar handlers reply, link, unlink, toggle read, delete and fetch, then
 * reload the list, and most of them raise MailChanged. Attachments are read from the document
 * store to be opened or saved, and the preview folder is removed on Dispose.
 */
using DevExpress.XtraEditors;
using MiraLin.Classes;
using MelvinixDataLib.Mail;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MiraLin.UserControls.Mail
{
    /// <summary>
    /// The mail list and preview: one mailbox, everything linked to an account, or one folder.
    /// </summary>
    public class ctrlMailList : XtraUserControl
    {
        #region Mailbox

        /// <summary>
        /// Mailbox folder that RefreshList reads when not in account mode and _folderType is null;
        /// RowStyle also checks it so rows in the Unlinked folder are not coloured.
        /// </summary>
        private MailFolder _folder;
        private string _linkType;                           // 'C' or 'S'
        private string _accountNumber;
        /// <summary>
        /// Chooses which fields RefreshList reads: _linkType and _accountNumber when true,
        /// otherwise _folderType and _folderNumber, or _folder when _folderType is null.
        /// </summary>
        private bool _accountMode;
        /// <summary>
        /// A non-null value switches RefreshList to GetFolderMails; ShowMailbox sets it back to
        /// null so the GetMailbox branch is taken again.
        /// </summary>
        private string _folderType;
        private string _folderNumber;

        /// <summary>The data format of mails dragged out of the list.</summary>
        public const string DragFormat = "MelvinixMailItems";

        /// <summary>
        /// Shows one mailbox folder of the current user; clearing the folder fields here is what
        /// sends RefreshList to GetMailbox, and the Linked by column is hidden for the Unlinked
        /// folder.
        /// </summary>
        public void ShowMailbox(MailFolder folder)
        {
            _accountMode = false;
            _folder = folder;
            _folderType = null;
            _folderNumber = null;
            btnFetch.Visible = true;
            btnNew.Visible = false;
            btnOpenAccount.Visible = true;
            btnDelete.Visible = true;
            colUserName.Visible = false;
            colAccount.Visible = true;
            colMatchMethod.Visible = folder != MailFolder.Unlinked;
            RefreshList();
        }

        /// <summary>The mails of one folder, by link type and number.</summary>
        public void ShowFolder(string linkType, string accountNumber)
        {
            _accountMode = false;
            _folder = MailFolder.Subject;
            btnFetch.Visible = true;
            btnNew.Visible = false;
            btnOpenAccount.Visible = true;
            btnDelete.Visible = true;
            colUserName.Visible = false;
            // Setting _folderType to a non-null value is what RefreshList checks; a null number
            // becomes "" after the trim.
            _folderType = MailSubject.NormaliseType(linkType);
            _folderNumber = (accountNumber ?? "").Trim();
            colAccount.Visible = false;                     // every row is the one name
            colMatchMethod.Visible = true;                  // subject / name here
            RefreshList();
        }

        /// <summary>
        /// Shows the mails of one account: fetch, open account and delete are hidden, New mail is
        /// shown, and the user column is moved to sit just after Linked by.
        /// </summary>
        public void ShowAccount(string linkType, string accountNumber)
        {
            _accountMode = true;
            _linkType = MailSubject.NormaliseType(linkType);
            // A number that is blank after trimming makes RefreshList show an empty list without
            // querying, and makes btnNew_Click do nothing.
            _accountNumber = (accountNumber ?? "").Trim();
            btnFetch.Visible = false;
            btnNew.Visible = true;
            btnOpenAccount.Visible = false;
            btnDelete.Visible = false;
            colAccount.Visible = false;                     // every row is this account
            colUserName.Visible = true;
            colUserName.VisibleIndex = colMatchMethod.VisibleIndex + 1;
            RefreshList();
        }

        /// <summary>
        /// Reloads the rows for the current mode, sets the status text, and refocuses the mail that
        /// had focus before, found by Id; any read error leaves an empty list with the message in
        /// the status label.
        /// </summary>
        public void RefreshList()
        {
            int keepId = Current == null ? 0 : Current.Id;
            try
            {
                MailStore store = new MailStore();
                List<MailListItem> mails = _accountMode
                    ? (string.IsNullOrEmpty(_accountNumber) ? new List<MailListItem>() : store.GetAccountMails(_linkType, _accountNumber))
                    : (_folderType != null ? store.GetFolderMails(UserName, _folderType, _folderNumber) : store.GetMailbox(UserName, _folder));
                bsMails.DataSource = mails;
                // Sent mail never counts as unread. Example: 12 rows, 3 received and unread, gives
                // "12 mails, 3 unread"; 1 row with none unread gives "1 mail".
                int unread = mails.Count(m => !m.IsSent && !m.IsRead);
                lblStatus.Text = mails.Count + " mail" + (mails.Count == 1 ? "" : "s") + (unread > 0 ? ", " + unread + " unread" : "");

                // The index is a position in the data source; GetRowHandle turns it into the
                // grid's row handle, so the descending date sort does not move focus to the wrong
                // mail.
                int position = mails.FindIndex(m => m.Id == keepId);
                if (position >= 0)
                {
                    var handle = gvMails.GetRowHandle(position);
                    gvMails.ClearSelection();
                    gvMails.FocusedRowHandle = handle;
                    gvMails.SelectRow(handle);
                }
            }
            catch (Exception ex)
            {
                // The empty list still runs through ShowCurrent below, so the preview shows its
                // "no mail" page.
                bsMails.DataSource = new List<MailListItem>();
                lblStatus.Text = "Mail could not be read: " + ex.Message;
            }
            // Called whatever happened above, so the preview and the buttons always match the
            // reloaded rows even when the focused handle stayed the same.
            ShowCurrent();
        }

        private MailListItem Current
        {
            // Null when no row has focus.
            get { return gvMails.GetFocusedRow() as MailListItem; }
        }

        /// <summary>The mails highlighted, or just the one in focus.</summary>
        private List<MailListItem> Selected
        {
            get
            {
                // Negative handles, which the grid uses for group and special rows, are dropped;
                // with nothing highlighted the focused row stands in, so actions work on a single
                // clicked mail.
                List<MailListItem> mails = gvMails.GetSelectedRows()
                    .Where(h => h >= 0).Select(h => gvMails.GetRow(h) as MailListItem)
                    .Where(m => m != null).ToList();
                if (mails.Count == 0 && Current != null)
                {
                    mails.Add(Current);
                }
                return mails;
            }
        }

        /// <summary>Received mail that isn't linked: the ones to delete. Linked and sent mail is the account's history.</summary>
        private static bool CanDelete(MailListItem m)
        {
            // Example: a received row of source "Mail" with an empty account number passes; the
            // same row once linked, a sent mail or a "CommLog" row does not.
            return m != null && m.Source == "Mail" && !m.IsSent && string.IsNullOrEmpty(m.AccountNumber);
        }

        private void gvMails_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            ShowCurrent();
        }

        private void gvMails_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            UpdateButtons();
        }

        /// <summary>
        /// Every button but Delete depends on the focused row alone; Delete is enabled when any
        /// highlighted mail passes CanDelete.
        /// </summary>
        private void UpdateButtons()
        {
            MailListItem m = Current;
            bool mail = m != null && m.Source == "Mail";
            bool linked = m != null && !string.IsNullOrEmpty(m.AccountNumber);
            btnReply.Enabled = m != null;
            btnLink.Enabled = mail;
            btnUnlink.Enabled = mail && linked;
            // Here m is known to be non-null, because mail is true only for a non-null row.
            btnMarkRead.Enabled = mail && !m.IsSent;
            btnDelete.Enabled = Selected.Any(CanDelete);
            btnOpenAccount.Enabled = linked;
            // The button says what it opens
            bool supplier = m != null && m.LinkType == "S";
            string wanted = supplier ? "Open supplier" : "Open customer";
            if (btnOpenAccount.Text != wanted)
            {
                btnOpenAccount.Text = wanted;
                MailIcons.Set(btnOpenAccount, supplier ? "business%20objects/bo_vendor" : "business%20objects/bo_customer");
            }
        }

        /// <summary>
        /// Detail of the mail in the preview; Reply works from this, so it replies to what is
        /// shown. It is null when nothing is focused or the detail could not be loaded.
        /// </summary>
        private MailDetail _shown;

        /// <summary>
        /// Rebuilds the preview for the focused row: clears the attachment list and the preview
        /// folder first, loads the detail, writes the page, lists attachments, and finally marks
        /// the mail read.
        /// </summary>
        private void ShowCurrent()
        {
            MailListItem m = Current;
            // Reset before loading, so a failed load leaves Reply with nothing rather than the
            // previous mail.
            _shown = null;
            lstAttachments.Items.Clear();
            UpdateButtons();
            ClearPreviewFolder();

            if (m == null)
            {
                ShowHtml(EmptyPage(_accountMode ? "No mails with this account yet." : "No mail in this folder."));
                pnlAttachments.Visible = false;
                return;
            }

            try
            {
                _shown = new MailStore().GetDetail(m);
            }
            catch (Exception ex)
            {
                ShowHtml(EmptyPage("The mail could not be read: " + ex.Message));
                pnlAttachments.Visible = false;
                return;
            }
            // A null detail ends here: no new page is written and no read flag is set.
            if (_shown == null)
            {
                return;
            }

            try
            {
                ShowHtml(BuildPreview(m, _shown));
            }
            catch (Exception ex)
            {
                ShowHtml(EmptyPage("The mail could not be shown: " + ex.Message));
            }

            // Inline attachments are skipped because InlinePictures has already placed them in the
            // body; each list item carries the attachment as its value and an icon index from
            // FileIconIndex.
            foreach (MailAttachmentInfo a in _shown.Attachments.Where(a => !a.IsInline))
            {
                lstAttachments.Items.Add(new DevExpress.XtraEditors.Controls.ImageListBoxItem(a, FileIconIndex(a)));
            }
            pnlAttachments.Visible = lstAttachments.ItemCount > 0;

            // Reading the mail in the preview marks it read, as an inbox does
            if (m.Source == "Mail" && !m.IsSent && !m.IsRead && string.Equals(m.UserName, UserName, StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    new MailStore().MarkRead(m.Id, UserName, true);
                    // The row's own flag is changed and only that row redrawn, so the bold style
                    // goes without a full reload; any failure is swallowed and the preview stays.
                    m.IsRead = true;
                    gvMails.RefreshRow(gvMails.FocusedRowHandle);
                    MailChanged?.Invoke(this, EventArgs.Empty);
                }
                catch
                {
                    // Reading is good enough; the flag can be set by hand
                }
            }
        }

        #endregion

        #region Preview

        /// <summary>
        /// CSS font stack put at the start of the inline style attributes below.
        /// </summary>
        private const string Font = "font-family:'Segoe UI',Tahoma,Arial,sans-serif;";
        /// <summary>
        /// Removes script elements with their content, or the opening tag alone when no closing tag
        /// follows, does the same for iframe, object, embed, applet and form, and drops base, link
        /// and meta tags; the lazy .*? with Singleline stops at the first closing tag, across
        /// lines.
        /// </summary>
        private static readonly Regex Scripts = new Regex(@"<script\b[^>]*>(?:.*?</script\b[^>]*>)?|<(?:iframe|object|embed|applet|form)\b[^>]*>(?:.*?</(?:iframe|object|embed|applet|form)\b[^>]*>)?|<(?:base|link|meta)\b[^>]*>", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
        /// <summary>
        /// The lookbehind needs a space, slash or quote right before "on", so only attribute names
        /// such as onclick or onerror match; the value may be double-quoted, single-quoted, or bare
        /// up to a space or "&gt;".
        /// </summary>
        private static readonly Regex EventAttributes = new Regex(@"(?<=[\s/""'])on[a-z]+\s*=\s*(?:""[^""]*""|'[^']*'|[^\s>]+)", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        /// <summary>
        /// Matches "javascript:" and "vbscript:" also when spaces or entities sit between the parts
        /// or the colon is written as an entity. Example: "java&amp;#x09;script:" matches, since
        /// "&amp;#x09;" fits &amp;#?\w+;?.
        /// </summary>
        private static readonly Regex ScriptUrls = new Regex(@"(?:java|vb)(?:\s|&#?\w+;?)*script(?:\s|&#?\w+;?)*(?::|&colon;|&#0*58;?|&#x0*3a;?)", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        private static readonly Regex Styles = new Regex(@"<style\b[^>]*>.*?</style\s*>", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
        /// <summary>
        /// Greedy group, so it captures from the first body tag to the last closing body tag.
        /// </summary>
        private static readonly Regex Body = new Regex(@"<body\b[^>]*>(.*)</body\s*>", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
        private static readonly Regex Links = new Regex(@"(https?://[^\s<>""]+|www\.[^\s<>""]+)", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>
        /// Text used for quoting in Reply: the plain body when it has text, otherwise the HTML with
        /// scripts and styles removed, line-ending tags turned into CRLF, other tags dropped and
        /// entities decoded. Example: "&lt;p&gt;Hi&lt;/p&gt;&lt;p&gt;Bye&lt;/p&gt;" becomes
        /// "Hi\r\nBye\r\n" and then "Hi\r\nBye" after the trim.
        /// </summary>
        private static string PlainText(MailDetail d)
        {
            if (!string.IsNullOrWhiteSpace(d.BodyText))
            {
                return d.BodyText;
            }
            if (string.IsNullOrWhiteSpace(d.BodyHtml))
            {
                return "";
            }
            string t = Scripts.Replace(d.BodyHtml, "");
            t = Styles.Replace(t, "");
            t = Regex.Replace(t, @"<(br|/p|/div|/tr|/h\d)\b[^>]*>", "\r\n", RegexOptions.IgnoreCase);
            t = Regex.Replace(t, @"<[^>]+>", "");
            return WebUtility.HtmlDecode(t).Trim();
        }

        /// <summary>
        /// The body is the mail's HTML without scripts, or its plain text escaped with clickable links.
        /// </summary>
        private string BuildPreview(MailListItem item, MailDetail d)
        {
            // The folder must exist before InlinePictures and AttachedPictures write picture files
            // into it.
            PreparePreviewFolder();

            StringBuilder html = new StringBuilder();
            // X-UA-Compatible IE=edge makes the WebBrowser control use its newest document mode
            // instead of its old default.
            html.Append("<!DOCTYPE html><html><head><meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge\"><meta charset=\"utf-8\">");

            string body;
            if (!string.IsNullOrWhiteSpace(d.BodyHtml))
            {
                string markup = d.BodyHtml;
                // Styles are cut off from the body and moved to the head; what is cut leaves a space, so
                // the pieces on either side never join into a new tag or attribute
                markup = Scripts.Replace(markup, " ");
                // Runs after Scripts so only attributes on the tags that remain are handled. The
                // order matters: attributes go before URLs are rewritten.
                markup = EventAttributes.Replace(markup, " ");
                // Example: href="javascript:go()" becomes href="blocked:go()", which the
                // Navigating handler cancels.
                markup = ScriptUrls.Replace(markup, "blocked:");
                foreach (Match s in Styles.Matches(markup))
                {
                    html.Append(s.Value);
                }
                // Without a body element the whole cleaned markup is used as the body.
                Match between = Body.Match(markup);
                body = Styles.Replace(between.Success ? between.Groups[1].Value : markup, " ");
                // Leftover html, head and body tags become spaces, so they don't open a second
                // document inside the wrapping div.
                body = Regex.Replace(body, @"</?(?:html|head|body)\b[^>]*>", " ", RegexOptions.IgnoreCase);
                // Inline pictures are pointed at files in the preview folder
                body = InlinePictures(body, d.Attachments);
            }
            else
            {
                // Plain text: escape it and make sure links are clickable
                string text = WebUtility.HtmlEncode(d.BodyText ?? "");
                text = Links.Replace(text, e => "<a href=\"" + (e.Value.StartsWith("www.", StringComparison.OrdinalIgnoreCase) ? "http://" : "") + e.Value + "\">" + e.Value + "</a>");
                // pre-wrap keeps the text's own line breaks and spaces, and break-word wraps long
                // unbroken lines.
                body = "<div style=\"" + Font + "font-size:10pt;white-space:pre-wrap;word-wrap:break-word\">" + text + "</div>";
            }

            html.Append("</head><body style=\"margin:0;background:#ffffff\">");
            html.Append(Header(item, d));
            html.Append("<div style=\"padding:14px 18px\">").Append(body).Append("</div>");
            // Only pictures need an element of their own; a PDF or a Word file is offered as an attachment
            html.Append(AttachedPictures(d.Attachments));
            html.Append("</body></html>");
            return html.ToString();
        }

        /// <summary>
        /// Builds the grey header: subject, a From/To/Cc/Date table and coloured chips for the link
        /// state; every mail value passes through Enc.
        /// </summary>
        private static string Header(MailListItem item, MailDetail d)
        {
            StringBuilder h = new StringBuilder();
            h.Append("<div style=\"" + Font + "background:#f4f6f9;border-bottom:1px solid #dde3ea;padding:12px 18px\">");
            h.Append("<div style=\"font-size:14pt;color:#1f2d3d;font-weight:600;margin-bottom:6px\">")
                .Append(Enc(string.IsNullOrWhiteSpace(d.Subject) ? "(no subject)" : d.Subject))
                .Append("</div>");

            h.Append("<table cellspacing=\"0\" cellpadding=\"1\" style=\"" + Font + "font-size:9pt;color:#4a5866\">");
            // Sent mail shows our address, or the user name when there is none, plus "(sent by
            // ...)". Received mail shows the name in bold and the address in angle brackets only
            // when both are present, so a blank FromName shows the bold address alone.
            if (d.IsSent)
            {
                Row(h, "From", Enc(string.IsNullOrWhiteSpace(d.FromAddress) ? d.UserName : d.FromAddress)
                    + (string.IsNullOrWhiteSpace(d.UserName) ? "" : " <span style=\"color:#8a96a3\">(sent by " + Enc(d.UserName) + ")</span>"));
            }
            else
            {
                Row(h, "From", "<b style=\"color:#1f2d3d\">" + Enc(string.IsNullOrWhiteSpace(d.FromName) ? d.FromAddress : d.FromName)
                    + "</b>" + (string.IsNullOrWhiteSpace(d.FromName) || string.IsNullOrWhiteSpace(d.FromAddress) ? "" : " &lt;" + Enc(d.FromAddress) + "&gt;"));
            }
            Row(h, "To", Enc(d.ToAddress));
            if (!string.IsNullOrWhiteSpace(d.CcAddress))
            {
                Row(h, "Cc", Enc(d.CcAddress));
            }
            // Day and month names come from the current culture; two spaces separate date and
            // time.
            Row(h, "Date", Enc(d.MailDate.ToString("dddd, d MMMM yyyy  HH:mm")));
            h.Append("</table>");

            h.Append("<div style=\"margin-top:8px\">");
            if (string.IsNullOrEmpty(d.AccountNumber))
            {
                h.Append(Chip("Not linked to a customer or supplier", "#fff4e5", "#8a4b00"));
            }
            else
            {
                h.Append(Chip((d.LinkType == "S" ? "Supplier " : "Customer ") + d.AccountNumber
                    + (string.IsNullOrWhiteSpace(d.AccountName) ? "" : " - " + d.AccountName), "#e6f0fa", "#0b4f8a"));
            }
            // A communication log row gets its own chip instead of "Linked by", and the match
            // method is shown only for linked mail.
            if (item.Source == "CommLog")
            {
                h.Append(" ").Append(Chip("Communication log", "#eef0f2", "#4a5866"));
            }
            else if (!string.IsNullOrWhiteSpace(d.MatchMethod) && !string.IsNullOrEmpty(d.AccountNumber))
            {
                h.Append(" ").Append(Chip("Linked by " + d.MatchMethod.ToLowerInvariant(), "#eef0f2", "#4a5866"));
            }
            h.Append("</div></div>");
            return h.ToString();
        }

        /// <summary>
        /// The label goes in as it is and html is expected to be encoded already; callers pass Enc
        /// results or fixed markup.
        /// </summary>
        private static void Row(StringBuilder h, string label, string html)
        {
            h.Append("<tr><td style=\"color:#8a96a3;padding-right:10px;vertical-align:top\">").Append(label).Append("</td><td>").Append(html ?? "").Append("</td></tr>");
        }

        /// <summary>
        /// The text is encoded here, the colours are not; the border uses the background colour.
        /// </summary>
        private static string Chip(string text, string back, string fore)
        {
            return "<span style=\"" + Font + "font-size:8.5pt;background:" + back + ";color:" + fore + ";padding:2px 8px;border:1px solid " + back + "\">" + Enc(text) + "</span>";
        }

        /// <summary>
        /// A null string encodes as "".
        /// </summary>
        private static string Enc(string s)
        {
            return WebUtility.HtmlEncode(s ?? "");
        }

        /// <summary>
        /// Inline pictures (marketing logos and banners) are displayed where they belong. They are
        /// written to the temporary preview folder once, and the mail's own reference is pointed at them.
        /// </summary>
        private string InlinePictures(string body, List<MailAttachmentInfo> attachments)
        {
            foreach (MailAttachmentInfo a in attachments.Where(a => !string.IsNullOrWhiteSpace(a.ContentId)))
            {
                // Matches "cid:" followed by the escaped content id, with optional angle brackets,
                // in any case. Example: for id "logo.1" both "cid:logo.1" and "cid:<logo.1>"
                // match, and the dot is literal.
                var cid = new Regex("cid:<?" + Regex.Escape(a.ContentId) + ">?", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                // A file is written only when the body really refers to this id.
                if (!cid.IsMatch(body))
                {
                    continue;
                }
                string file = WritePreviewFile(a);
                if (file != null)
                {
                    // The reference becomes a bare file name, which resolves next to the preview
                    // HTML file in the same folder.
                    body = cid.Replace(body, file);
                }
            }
            return body;
        }

        /// <summary>
        /// Appends the non-inline image attachments below the body, each as an img pointing at a
        /// file in the preview folder with its name as caption; pictures whose file cannot be
        /// written are left out.
        /// </summary>
        private string AttachedPictures(List<MailAttachmentInfo> attachments)
        {
            // The limit is 15 * 1024 * 1024 = 15,728,640 bytes; a size of 0 counts as unknown and
            // passes.
            var pictures = attachments.Where(a => !a.IsInline && a.IsImage && (a.FileSize == 0 || a.FileSize < 15 * 1024 * 1024)).ToList();
            if (pictures.Count == 0)
            {
                return "";
            }
            StringBuilder h = new StringBuilder("<div style=\"" + Font + "border-top:1px solid #e3e8ee;padding:10px 18px\">");
            h.Append("<div style=\"font-size:9pt;color:#8a96a3;margin-bottom:6px\">Attached pictures</div>");
            foreach (MailAttachmentInfo a in pictures)
            {
                string file = WritePreviewFile(a);
                if (file != null)
                {
                    h.Append("<div style=\"margin-bottom:10px\"><img src=\"").Append(file).Append("\" alt=\"").Append(Enc(a.FileName))
                        .Append("\" style=\"max-width:100%;border:1px solid #dde3ea\"><div style=\"font-size:8.5pt;color:#8a96a3\">").Append(Enc(a.FileName)).Append("</div></div>");
                }
            }
            return h.Append("</div>").ToString();
        }

        /// <summary>
        /// Temporary folder of this control, named once with a GUID so two lists never share one.
        /// </summary>
        private string _previewFolder;
        /// <summary>
        /// Full path of the page now shown; Navigating lets through only this file. It is null when
        /// the page went in through DocumentText.
        /// </summary>
        private string _previewFile;
        /// <summary>
        /// One counter for pages and pictures, so file names never repeat in this folder. Example:
        /// a mail with two pictures writes p1.png, p2.jpg and then mail3.html.
        /// </summary>
        private int _previewCount;

        /// <summary>
        /// Writes one attachment into the preview folder and returns its bare file name, or null
        /// when it has no data or anything fails.
        /// </summary>
        private string WritePreviewFile(MailAttachmentInfo a)
        {
            try
            {
                byte[] data = new MailStore().GetFileData(a.DocID);
                if (data == null)
                {
                    return null;
                }
                string extension = Path.GetExtension(a.FileName ?? "");
                // With no extension, or one over 6 characters, the content type decides: png, then
                // gif, otherwise .jpg.
                if (string.IsNullOrEmpty(extension) || extension.Length > 6)
                {
                    extension = (a.ContentType ?? "").ToLowerInvariant().Contains("png") ? ".png" : (a.ContentType ?? "").ToLowerInvariant().Contains("gif") ? ".gif" : ".jpg";
                }
                // The counter is raised before use, so names start at 1.
                string name = "p" + ++_previewCount + SafeFileName(extension);
                File.WriteAllBytes(Path.Combine(_previewFolder, name), data);
                return name;
            }
            catch
            {
                // One missing picture must not stop the mail being shown
                return null;
            }
        }

        /// <summary>
        /// Small page for messages; the text is encoded before it goes in.
        /// </summary>
        private static string EmptyPage(string message)
        {
            return "<!DOCTYPE html><html><head><meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge\"><meta charset=\"utf-8\"></head><body style=\"margin:0;background:#ffffff\"><div style=\"" + Font + "font-size:10pt;color:#8a96a3;padding:40px;text-align:center\">" + Enc(message) + "</div></body></html>";
        }

        /// <summary>
        /// Writes the page to a file and navigates to it, so relative picture names resolve and
        /// Navigating can recognise its own file; if writing fails, the HTML goes in through
        /// DocumentText and _previewFile is null.
        /// </summary>
        private void ShowHtml(string html)
        {
            try
            {
                PreparePreviewFolder();
                _previewFile = Path.Combine(_previewFolder, "mail" + (++_previewCount) + ".html");
                // UTF8Encoding(true) writes a byte order mark, matching the page's utf-8 meta tag.
                File.WriteAllText(_previewFile, html, new UTF8Encoding(true));
                webPreview.Navigate(_previewFile);
            }
            catch
            {
                _previewFile = null;
                webPreview.DocumentText = html;
            }
        }

        /// <summary>
        /// Names the folder on the first call only; CreateDirectory runs every time so a removed
        /// folder is made again, and it does nothing when the folder exists.
        /// </summary>
        private void PreparePreviewFolder()
        {
            if (_previewFolder == null)
            {
                _previewFolder = Path.Combine(Path.GetTempPath(), "MelvinixMail", "preview-" + Guid.NewGuid().ToString("N"));
            }
            Directory.CreateDirectory(_previewFolder);
        }

        /// <summary>
        /// Deletes the files but keeps the folder; a file that can't be deleted is skipped on its
        /// own, so the others still go.
        /// </summary>
        private void ClearPreviewFolder()
        {
            try
            {
                PreparePreviewFolder();
                foreach (string f in Directory.GetFiles(_previewFolder))
                {
                    try { File.Delete(f); } catch { }
                }
            }
            catch
            {
                // Stale preview files are cleaned up at the end instead
            }
        }

        /// <summary>
        /// Removes the folder with everything in it, ignoring errors; it does nothing when no
        /// preview was ever written.
        /// </summary>
        private void DeletePreviewFolder()
        {
            if (_previewFolder == null)
            {
                return;
            }
            try { Directory.Delete(_previewFolder, true); } catch { }
        }

        /// <summary>
        /// The preview is local HTML generated from a mail: it never navigates away from its own file.
        /// Web and mail links are handed to Windows instead.
        /// </summary>
        private void webPreview_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            Uri url = e.Url;
            if (url == null)
            {
                return;
            }
            string address = url.ToString();
            // about: addresses, such as the page loaded through DocumentText, are let through.
            if (address.StartsWith("about:", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            // Only the current preview file passes; full paths are compared without regard to
            // case, so an older preview or another local file is stopped.
            if (url.IsFile && _previewFile != null && string.Equals(Path.GetFullPath(url.LocalPath), Path.GetFullPath(_previewFile), StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // Everything else is cancelled; only http, https and mailto addresses go on to the
            // shell through Process.Start, and any other scheme, "blocked:" among them, is dropped
            // without a word.
            e.Cancel = true;
            if (address.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || address.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
                || address.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    System.Diagnostics.Process.Start(address);
                }
                catch
                {
                    // No browser to open it in
                }
            }
        }

        #endregion

        #region Grid

        /// <summary>
        /// Fills the two unbound picture columns: colIcon shows communication log, sent, read or
        /// unread, and colAttach shows a clip only when the mail has attachments.
        /// </summary>
        private void gvMails_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (!e.IsGetData)
            {
                return;
            }
            MailListItem m = e.Row as MailListItem;
            if (m == null)
            {
                return;
            }
            if (e.Column == colIcon)
            {
                e.Value = MailIcons.Bitmap(m.Source == "CommLog" ? "outlook%20inspired/glyph_message" : m.IsSent ? "icon%20builder/actions_send" : (m.IsRead ? "icon%20builder/actions_envelopeopen" : "icon%20builder/actions_envelopeclose"));
            }
            else if (e.Column == colAttach)
            {
                e.Value = m.HasAttachments ? MailIcons.Bitmap("outlook%20inspired/attachfile") : null;
            }
        }

        /// <summary>
        /// Unread received mail is drawn bold with a single cached font made from the first row's
        /// font and disposed in Dispose.
        /// </summary>
        private void gvMails_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            MailListItem m = gvMails.GetRow(e.RowHandle) as MailListItem;
            if (m == null)
            {
                return;
            }
            if (!m.IsSent && !m.IsRead)
            {
                if (_boldFont == null)
                {
                    _boldFont = new Font(e.Appearance.Font, FontStyle.Bold);
                }
                e.Appearance.Font = _boldFont;
            }
            // Unlinked received mail is coloured in mailbox views other than Unlinked and outside
            // account mode; 138, 75, 0 is the #8a4b00 text colour of the "Not linked" chip.
            if (m.Source == "Mail" && !m.IsSent && string.IsNullOrEmpty(m.AccountNumber) && _folder != MailFolder.Unlinked && !_accountMode)
            {
                e.Appearance.ForeColor = Color.FromArgb(138, 75, 0);
            }
        }

        private Font _boldFont;

        /// <summary>
        /// Point.Empty means no drag is armed.
        /// </summary>
        private Point _dragFrom = Point.Empty;

        /// <summary>
        /// Arms a drag only for a plain left press on a data cell, and never in account mode.
        /// </summary>
        private void gvMails_MouseDown(object sender, MouseEventArgs e)
        {
            _dragFrom = Point.Empty;
            if (_accountMode || e.Button != MouseButtons.Left || Control.ModifierKeys != Keys.None)
            {
                return;
            }
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hit = gvMails.CalcHitInfo(e.Location);
            if (!hit.InRowCell || hit.RowHandle < 0)
            {
                return;
            }
            _dragFrom = e.Location;
            // A press on a row of a multiple selection keeps the selection, so it can be dragged whole
            if (gvMails.IsRowSelected(hit.RowHandle) && gvMails.SelectedRowsCount > 1)
            {
                // Marking the press handled stops the grid from narrowing the selection to the
                // pressed row.
                DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
            }
        }

        /// <summary>
        /// Starts the drag once the mouse moves at least the system drag size on either axis.
        /// Example: with a 4x4 size a move of 3,3 does nothing and one of 4,0 starts it.
        /// </summary>
        private void gvMails_MouseMove(object sender, MouseEventArgs e)
        {
            if (_dragFrom == Point.Empty || e.Button != MouseButtons.Left)
            {
                return;
            }
            Size dragSize = SystemInformation.DragSize;
            if (Math.Abs(e.X - _dragFrom.X) < dragSize.Width && Math.Abs(e.Y - _dragFrom.Y) < dragSize.Height)
            {
                return;
            }
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hit = gvMails.CalcHitInfo(_dragFrom);
            _dragFrom = Point.Empty;
            List<MailListItem> mails = Selected;
            // A press on a row outside the selection drags that row alone.
            MailListItem pressed = hit.RowHandle >= 0 ? gvMails.GetRow(hit.RowHandle) as MailListItem : null;
            if (pressed != null && !mails.Contains(pressed))
            {
                mails = new List<MailListItem> { pressed };
            }
            // Only real mails can be moved; the communication log stays where it is
            mails = mails.Where(m => m.Source == "Mail").ToList();
            if (mails.Count == 0)
            {
                return;
            }
            DataObject data = new DataObject();
            // The drop target receives a List<MailListItem> under DragFormat and offers a move
            // only.
            data.SetData(DragFormat, mails);
            gridMails.DoDragDrop(data, DragDropEffects.Move);
            DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
        }

        /// <summary>
        /// Reply uses _shown, the mail in the preview, which is the focused one after ShowCurrent.
        /// </summary>
        private void gvMails_DoubleClick(object sender, EventArgs e)
        {
            if (Current != null)
            {
                Reply();
            }
        }

        #endregion

        #region Toolbar

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshList();
        }

        /// <summary>
        /// Fetches on a worker thread with the user name read beforehand; the await resumes on the
        /// UI thread, and finally enables the button again on both success and failure.
        /// </summary>
        private async void btnFetch_Click(object sender, EventArgs e)
        {
            btnFetch.Enabled = false;
            lblStatus.Text = "Fetching mail...";
            string user = UserName;
            try
            {
                ReceiveMail.FetchResult result = await Task.Run(() => ReceiveMail.FetchForUser(user));
                RefreshList();                              // the new mail first, so the message is true
                lblStatus.Text = result.ToString();
                MailChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                lblStatus.Text = "Fetching mail failed: " + ex.Message;
            }
            finally
            {
                btnFetch.Enabled = true;
            }
        }

        private void btnReply_Click(object sender, EventArgs e)
        {
            Reply();
        }

        /// <summary>
        /// Opens the mailer with the reply subject, the counterpart address, a quoted body and
        /// threading headers; it does nothing when no detail is shown.
        /// </summary>
        private void Reply()
        {
            MailDetail r = _shown;
            if (r == null)
            {
                return;
            }
            // The number stays in the subject, so a reply can always be put on the same account
            string to = r.IsSent ? r.ToAddress : r.FromAddress;
            string body = Environment.NewLine + Environment.NewLine + "----- " + r.MailDate.ToString("yyyy-MM-dd HH:mm")
                + ", " + (r.IsSent ? "we wrote to " + r.ToAddress : r.FromAddress + " wrote") + ":" + Environment.NewLine +
                string.Join(Environment.NewLine, PlainText(r).Replace("\r\n", "\n").Split('\n').Select(l => "> " + l));
            // Only real mails give an In-Reply-To id; communication log rows pass null, which
            // makes the source "Mailer".
            OpenMailer(MailSubject.ForReply(r.Subject, r.LinkType, r.AccountNumber), to, body, r.LinkType, r.AccountNumber,
                r.Source == "Mail" ? r.MessageId : null, r.References);
        }

        /// <summary>
        /// Only reachable in account mode; the subject starts with the account prefix from
        /// MailSubject.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_accountNumber))
            {
                return;
            }
            OpenMailer(MailSubject.Prefix(_linkType, _accountNumber), null, null, _linkType, _accountNumber, null, null);
        }

        /// <summary>
        /// Opens the mailer as a modal dialog and reloads the list only when it reports success.
        /// "S" and "C" tie the mail to that account; any other link type sends to the given address
        /// with no account.
        /// </summary>
        private void OpenMailer(string subject, string to, string body, string linkType, string accountNumber, string inReplyTo, string references)
        {
            frmSendMailOnly f = new frmSendMailOnly
            {
                IsNew = true,
                iSubject = subject,
                ReplyToAddress = to,
                InitialBody = body,
                InReplyTo = inReplyTo,
                References = references,
                MailSource = string.IsNullOrEmpty(inReplyTo) ? "Mailer" : "Reply"
            };
            if (linkType == "S")
            {
                f.MType = eNums.MailType.Supplier;
                f.MTypeNumber = accountNumber;
            }
            else if (linkType == "C")
            {
                f.MType = eNums.MailType.Customer;
                f.MTypeNumber = accountNumber;
            }
            else
            {
                f.MType = eNums.MailType.None;
                f.SendTo = to;
            }
            f.ShowDialog(this);
            if (f.MailSuccess)
            {
                RefreshList();
            }
        }

        /// <summary>
        /// Opens the linked account's profile without waiting for it; "S" opens a supplier,
        /// anything else a customer.
        /// </summary>
        private void btnOpenAccount_Click(object sender, EventArgs e)
        {
            MailListItem m = Current;
            if (m == null || string.IsNullOrEmpty(m.AccountNumber))
            {
                return;
            }
            frmViewProfile f = new frmViewProfile();
            if (m.LinkType == "S")
            {
                f.IsSupplier = true;
                f.SupplierNumber = m.AccountNumber;
            }
            else
            {
                f.IsCustomer = true;
                f.CustNumber = m.AccountNumber;
            }
            f.Show();
        }

        private void btnLink_Click(object sender, EventArgs e)
        {
            MailListItem m = Current;
            if (m == null || m.Source != "Mail")
            {
                return;
            }
            // The link type the dialog starts with is the mail's own, else the shown account's in
            // account mode, else "C"; the using block disposes the dialog.
            using (frmLinkMail f = new frmLinkMail
            {
                LinkType = m.LinkType ?? (_accountMode ? _linkType : "C"),
                AccountNumber = m.AccountNumber
            })
            {
                if (f.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    new MailStore().Link(m.Id, f.LinkType, f.AccountNumber, UserName);
                }
                catch (Exception ex)
                {
                    // On failure the message is shown and the list is not reloaded.
                    XtraMessageBox.Show(ex.Message, "Link mail", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            RefreshList();
            MailChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Asks first; the note that it goes back to Unlinked is added only for received mail.
        /// </summary>
        private void btnUnlink_Click(object sender, EventArgs e)
        {
            MailListItem m = Current;
            if (m == null || m.Source != "Mail" || string.IsNullOrEmpty(m.AccountNumber))
            {
                return;
            }
            if (XtraMessageBox.Show("Take this mail off " + m.Account + "?" + (m.IsSent ? "" : " It goes back to Unlinked."), "Unlink mail", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            new MailStore().Unlink(m.Id, UserName);
            RefreshList();
            MailChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Toggles the read flag in the store, then flips the row's flag and redraws only that row.
        /// </summary>
        private void btnMarkRead_Click(object sender, EventArgs e)
        {
            MailListItem m = Current;
            if (m == null || m.Source != "Mail" || m.IsSent)
            {
                return;
            }
            new MailStore().MarkRead(m.Id, UserName, !m.IsRead);
            m.IsRead = !m.IsRead;
            gvMails.RefreshRow(gvMails.FocusedRowHandle);
            MailChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Deletes only the highlighted rows that pass CanDelete and says why when none do.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            List<MailListItem> all = Selected;
            List<MailListItem> chosen = all.Where(CanDelete).ToList();
            if (chosen.Count == 0)
            {
                XtraMessageBox.Show("Only received mail that isn't linked to a customer or supplier can be deleted. Mail linked to an account, and mail you sent, is the account's history and is kept.",
                    "Delete mail", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string what = chosen.Count == 1 ? "this mail" : "these " + chosen.Count + " mails";
            // Example: 5 highlighted, 3 deletable gives "these 3 mails" and adds "2 of the
            // selected mails are linked or sent and are kept."
            string kept = all.Count > chosen.Count ? Environment.NewLine + Environment.NewLine + (all.Count - chosen.Count) + " of the selected mails are linked or sent and are kept." : "";
            // Button2 makes No the default answer.
            if (XtraMessageBox.Show("Delete " + what + " from Melvinix, with " + (chosen.Count == 1 ? "its" : "their") + " attachments?"
                    + Environment.NewLine + "This can't be undone. The mail stays in your own mailbox, but Melvinix won't read it again." + kept,
                    "Delete mail", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            int deleted = 0;
            // An exception stops the loop at that mail; the ones deleted before it stay deleted
            // and are counted, and a false result is not counted.
            try
            {
                foreach (MailListItem m in chosen)
                {
                    if (new MailStore().DeleteUnlinked(m.Id))
                    {
                        deleted++;
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Deleting stopped: " + ex.Message, "Delete mail", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Selection is cleared before the reload, and the status text set after it replaces
            // the count from RefreshList.
            gvMails.ClearSelection();
            RefreshList();
            lblStatus.Text = deleted + " mail" + (deleted == 1 ? "" : "s") + " deleted";
            MailChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Attachments

        /// <summary>
        /// Extensions that ask the user before opening; they are compared in lower case.
        /// </summary>
        private static readonly string[] RunnableTypes = { ".exe", ".com", ".bat", ".cmd", ".scr", ".pif", ".cpl", ".msi", ".msp", ".msc", ".jar", ".js", ".jse", ".vb", ".vbs", ".vbe", ".wsf", ".wsh", ".ws", ".wsc", ".sct", ".hta", ".ps1", ".psm1", ".reg", ".inf", ".lnk", ".url", ".scf", ".chm", ".application", ".appref-ms", ".gadget", ".settingcontent-ms" };

        /// <summary>
        /// Index into svgFileIcons, which the constructor fills in FileIconNames order; images win
        /// over any extension and unknown types get 0.
        /// </summary>
        private static int FileIconIndex(MailAttachmentInfo a)
        {
            if (a.IsImage)
            {
                return 4;
            }
            switch (Path.GetExtension(a.FileName ?? "").ToLowerInvariant())
            {
                case ".pdf":
                    return 1;
                case ".doc":
                case ".docx":
                case ".rtf":
                case ".odt":
                    return 2;
                case ".xls":
                case ".xlsx":
                case ".csv":
                case ".ods":
                    return 3;
                case ".txt":
                case ".log":
                    return 5;
                case ".htm":
                case ".html":
                case ".mht":
                    return 6;
                default:
                    return 0;
            }
        }

        private MailAttachmentInfo SelectedAttachment
        {
            get
            {
                // The highlighted item, or the only item when the mail has exactly one attachment
                // and none is highlighted.
                return lstAttachments.SelectedValue as MailAttachmentInfo ?? (lstAttachments.ItemCount == 1 ? ((DevExpress.XtraEditors.Controls.ImageListBoxItem)lstAttachments.Items[0]).Value as MailAttachmentInfo : null);
            }
        }

        /// <summary>
        /// Returns the stored bytes, or null after warning the user that the file is gone.
        /// </summary>
        private byte[] AttachmentData(MailAttachmentInfo a)
        {
            byte[] data = new MailStore().GetFileData(a.DocID);
            if (data == null)
            {
                XtraMessageBox.Show("The file of " + a.FileName + " is no longer in the document store.", "Attachment", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return data;
        }

        private void lstAttachments_DoubleClick(object sender, EventArgs e)
        {
            OpenAttachment();
        }

        private void btnOpenAttachment_Click(object sender, EventArgs e)
        {
            OpenAttachment();
        }

        private void OpenAttachment()
        {
            MailAttachmentInfo a = SelectedAttachment;
            if (a == null)
            {
                return;
            }
            // A program or script would run as soon as Windows opens it: only when the user says so
            if (RunnableTypes.Contains(Path.GetExtension(SafeFileName(a.FileName).TrimEnd('.', ' ')).ToLowerInvariant())
                && XtraMessageBox.Show(a.FileName + " is a program or script. Opening it runs it, and one from an unknown sender can harm this computer.\r\n\r\nOpen it anyway?",
                    "Attachment", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            byte[] data = AttachmentData(a);
            if (data == null)
            {
                return;
            }

            // Copied to the user's temporary folder under its real name, so Windows knows the file type
            string folder = Path.Combine(Path.GetTempPath(), "MelvinixMail", Guid.NewGuid().ToString("N"));
            // A new folder for each open, so two attachments with the same name never overwrite
            // each other.
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, SafeFileName(a.FileName));
            File.WriteAllBytes(file, data);
            try
            {
                Process.Start(file);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Windows could not open " + a.FileName + ": " + ex.Message, "Attachment", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The data is read only after the dialog returns OK, so a cancel costs no load.
        /// </summary>
        private void btnSaveAttachment_Click(object sender, EventArgs e)
        {
            MailAttachmentInfo a = SelectedAttachment;
            if (a == null)
            {
                return;
            }
            dlgSave.FileName = SafeFileName(a.FileName);
            if (dlgSave.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            byte[] data = AttachmentData(a);
            if (data != null)
            {
                File.WriteAllBytes(dlgSave.FileName, data);
            }
        }

        /// <summary>
        /// Keeps only the name part and replaces every invalid file name character with '_'.
        /// Example: "reports/summary.pdf" gives "summary.pdf"; a null or blank name gives
        /// "attachment".
        /// </summary>
        private static string SafeFileName(string name)
        {
            string n = string.IsNullOrWhiteSpace(name) ? "attachment" : Path.GetFileName(name);
            foreach (char bad in Path.GetInvalidFileNameChars())
            {
                n = n.Replace(bad, '_');
            }
            return n;
        }

        #endregion

        #region Designer

        /// <summary>
        /// The order must match the indexes returned by FileIconIndex.
        /// </summary>
        private static readonly string[] FileIconNames = { "business%20objects/bo_fileattachment", "export/exporttopdf", "export/exporttodocx", "export/exporttoxlsx", "icon%20builder/actions_image", "export/exporttotxt", "export/exporttohtml" };
        /// <summary>
        /// Raised after read flags, links, deletions or a fetch change mail.
        /// </summary>
        public event EventHandler MailChanged;

        /// <summary>
        /// An icon that can't be loaded is replaced by an empty image so the indexes of the icons
        /// after it stay aligned.
        /// </summary>
        public ctrlMailList()
        {
            InitializeComponent();
            MailIcons.Set(btnRefresh, "icon%20builder/actions_refresh");
            MailIcons.Set(btnFetch, "outlook%20inspired/glyph_mail");
            MailIcons.Set(btnNew, "outlook%20inspired/new");
            MailIcons.Set(btnReply, "outlook%20inspired/undo");
            MailIcons.Set(btnOpenAccount, "business%20objects/bo_customer");
            MailIcons.Set(btnLink, "xaf/action_linkunlink_link");
            MailIcons.Set(btnUnlink, "xaf/action_linkunlink_unlink");
            MailIcons.Set(btnMarkRead, "icon%20builder/actions_envelopeopen");
            MailIcons.Set(btnDelete, "icon%20builder/actions_trash");
            MailIcons.Set(btnOpenAttachment, "outlook%20inspired/open");
            MailIcons.Set(btnSaveAttachment, "outlook%20inspired/saveas");
            foreach (string name in FileIconNames)
            {
                svgFileIcons.Add(MailIcons.Svg(name) ?? new DevExpress.Utils.Svg.SvgImage());
            }
        }

        /// <summary>
        /// User whose mailbox is queried and whose unread mail the preview marks read.
        /// </summary>
        private static string UserName
        {
            get { return melvinix.PubClass.PUserName; }
        }

        /// <summary>
        /// Also deletes the preview folder and the cached bold font when disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                DeletePreviewFolder();
                _boldFont?.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl pnlTools;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnMarkRead;
        private DevExpress.XtraEditors.SimpleButton btnUnlink;
        private DevExpress.XtraEditors.SimpleButton btnLink;
        private DevExpress.XtraEditors.SimpleButton btnOpenAccount;
        private DevExpress.XtraEditors.SimpleButton btnReply;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.SimpleButton btnFetch;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.SplitContainerControl splitMain;
        private DevExpress.XtraGrid.GridControl gridMails;
        private System.Windows.Forms.BindingSource bsMails;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMails;
        private DevExpress.XtraGrid.Columns.GridColumn colIcon;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repIcon;
        private DevExpress.XtraGrid.Columns.GridColumn colMailDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDirectionText;
        private DevExpress.XtraGrid.Columns.GridColumn colCorrespondent;
        private DevExpress.XtraGrid.Columns.GridColumn colSubject;
        private DevExpress.XtraGrid.Columns.GridColumn colAttach;
        private DevExpress.XtraGrid.Columns.GridColumn colAccount;
        private DevExpress.XtraGrid.Columns.GridColumn colMatchMethod;
        private DevExpress.XtraGrid.Columns.GridColumn colHasAttachments;
        private DevExpress.XtraGrid.Columns.GridColumn colIsRead;
        private DevExpress.XtraGrid.Columns.GridColumn colUserName;
        private System.Windows.Forms.WebBrowser webPreview;
        private DevExpress.XtraEditors.PanelControl pnlAttachments;
        private DevExpress.XtraEditors.ImageListBoxControl lstAttachments;
        private DevExpress.Utils.SvgImageCollection svgFileIcons;
        private DevExpress.XtraEditors.PanelControl pnlAttachmentButtons;
        private DevExpress.XtraEditors.SimpleButton btnSaveAttachment;
        private DevExpress.XtraEditors.SimpleButton btnOpenAttachment;
        private System.Windows.Forms.SaveFileDialog dlgSave;

        /// <summary>
        /// Builds the layout: toolbar on top, then a split with the grid above the preview and
        /// attachment panel; the grid is read-only, allows multiple selection and sorts by date,
        /// newest first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTools = new DevExpress.XtraEditors.PanelControl();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnMarkRead = new DevExpress.XtraEditors.SimpleButton();
            this.btnUnlink = new DevExpress.XtraEditors.SimpleButton();
            this.btnLink = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpenAccount = new DevExpress.XtraEditors.SimpleButton();
            this.btnReply = new DevExpress.XtraEditors.SimpleButton();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnFetch = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.splitMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridMails = new DevExpress.XtraGrid.GridControl();
            this.gvMails = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIcon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repIcon = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colMailDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDirectionText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCorrespondent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttach = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMatchMethod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHasAttachments = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsRead = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bsMails = new System.Windows.Forms.BindingSource(this.components);
            this.webPreview = new System.Windows.Forms.WebBrowser();
            this.pnlAttachments = new DevExpress.XtraEditors.PanelControl();
            this.lstAttachments = new DevExpress.XtraEditors.ImageListBoxControl();
            this.svgFileIcons = new DevExpress.Utils.SvgImageCollection(this.components);
            this.pnlAttachmentButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnSaveAttachment = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpenAttachment = new DevExpress.XtraEditors.SimpleButton();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTools)).BeginInit();
            this.pnlTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain.Panel1)).BeginInit();
            this.splitMain.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain.Panel2)).BeginInit();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAttachments)).BeginInit();
            this.pnlAttachments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstAttachments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgFileIcons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAttachmentButtons)).BeginInit();
            this.pnlAttachmentButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTools
            // 
            this.pnlTools.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTools.Controls.Add(this.lblStatus);
            this.pnlTools.Controls.Add(this.btnDelete);
            this.pnlTools.Controls.Add(this.btnMarkRead);
            this.pnlTools.Controls.Add(this.btnUnlink);
            this.pnlTools.Controls.Add(this.btnLink);
            this.pnlTools.Controls.Add(this.btnOpenAccount);
            this.pnlTools.Controls.Add(this.btnReply);
            this.pnlTools.Controls.Add(this.btnNew);
            this.pnlTools.Controls.Add(this.btnFetch);
            this.pnlTools.Controls.Add(this.btnRefresh);
            this.pnlTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTools.Location = new System.Drawing.Point(0, 0);
            this.pnlTools.Name = "pnlTools";
            this.pnlTools.Padding = new System.Windows.Forms.Padding(4);
            this.pnlTools.Size = new System.Drawing.Size(1000, 40);
            this.pnlTools.TabIndex = 0;
            // 
            // btnDelete
            // 
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDelete.Location = new System.Drawing.Point(814, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnDelete.Size = new System.Drawing.Size(80, 32);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.Text = "Delete";
            this.btnDelete.ToolTip = "Delete the selected unlinked mails (spam or private mail). Mail linked to a customer or supplier, and sent mail, is kept.";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnMarkRead
            // 
            this.btnMarkRead.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnMarkRead.Location = new System.Drawing.Point(704, 4);
            this.btnMarkRead.Name = "btnMarkRead";
            this.btnMarkRead.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnMarkRead.Size = new System.Drawing.Size(110, 32);
            this.btnMarkRead.TabIndex = 7;
            this.btnMarkRead.Text = "Read / Unread";
            this.btnMarkRead.ToolTip = "Mark the selected mail as read, or as unread again";
            this.btnMarkRead.Click += new System.EventHandler(this.btnMarkRead_Click);
            // 
            // btnUnlink
            // 
            this.btnUnlink.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnUnlink.Location = new System.Drawing.Point(624, 4);
            this.btnUnlink.Name = "btnUnlink";
            this.btnUnlink.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnUnlink.Size = new System.Drawing.Size(80, 32);
            this.btnUnlink.TabIndex = 6;
            this.btnUnlink.Text = "Unlink";
            this.btnUnlink.ToolTip = "Take the mail off its customer or supplier";
            this.btnUnlink.Click += new System.EventHandler(this.btnUnlink_Click);
            // 
            // btnLink
            // 
            this.btnLink.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLink.Location = new System.Drawing.Point(504, 4);
            this.btnLink.Name = "btnLink";
            this.btnLink.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnLink.Size = new System.Drawing.Size(120, 32);
            this.btnLink.TabIndex = 5;
            this.btnLink.Text = "Link to account";
            this.btnLink.ToolTip = "Link the mail to a customer or supplier";
            this.btnLink.Click += new System.EventHandler(this.btnLink_Click);
            // 
            // btnOpenAccount
            // 
            this.btnOpenAccount.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnOpenAccount.Location = new System.Drawing.Point(384, 4);
            this.btnOpenAccount.Name = "btnOpenAccount";
            this.btnOpenAccount.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnOpenAccount.Size = new System.Drawing.Size(120, 32);
            this.btnOpenAccount.TabIndex = 4;
            this.btnOpenAccount.Text = "Open customer";
            this.btnOpenAccount.ToolTip = "Open the customer or supplier this mail is linked to";
            this.btnOpenAccount.Click += new System.EventHandler(this.btnOpenAccount_Click);
            // 
            // btnReply
            // 
            this.btnReply.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnReply.Location = new System.Drawing.Point(304, 4);
            this.btnReply.Name = "btnReply";
            this.btnReply.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnReply.Size = new System.Drawing.Size(80, 32);
            this.btnReply.TabIndex = 3;
            this.btnReply.Text = "Reply";
            this.btnReply.ToolTip = "Reply to the selected mail; the account number stays in the subject";
            this.btnReply.Click += new System.EventHandler(this.btnReply_Click);
            // 
            // btnNew
            // 
            this.btnNew.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnNew.Location = new System.Drawing.Point(214, 4);
            this.btnNew.Name = "btnNew";
            this.btnNew.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnNew.Size = new System.Drawing.Size(90, 32);
            this.btnNew.TabIndex = 2;
            this.btnNew.Text = "New mail";
            this.btnNew.ToolTip = "Write a new mail to this customer or supplier";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnFetch
            // 
            this.btnFetch.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFetch.Location = new System.Drawing.Point(94, 4);
            this.btnFetch.Name = "btnFetch";
            this.btnFetch.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnFetch.Size = new System.Drawing.Size(120, 32);
            this.btnFetch.TabIndex = 1;
            this.btnFetch.Text = "Fetch mail now";
            this.btnFetch.ToolTip = "Read new mail from your mailbox now (Melvinix also does this every 10 minutes)";
            this.btnFetch.Click += new System.EventHandler(this.btnFetch_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRefresh.Location = new System.Drawing.Point(4, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnRefresh.Size = new System.Drawing.Size(90, 32);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.ToolTip = "Show the list again";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblStatus.Appearance.Options.UseForeColor = true;
            this.lblStatus.Appearance.Options.UseTextOptions = true;
            this.lblStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Location = new System.Drawing.Point(894, 4);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.lblStatus.Size = new System.Drawing.Size(102, 32);
            this.lblStatus.TabIndex = 9;
            // 
            // splitMain
            // 
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.Horizontal = false;
            this.splitMain.Location = new System.Drawing.Point(0, 40);
            this.splitMain.Name = "splitMain";
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.gridMails);
            this.splitMain.Panel1.Text = "Panel1";
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.Controls.Add(this.webPreview);
            this.splitMain.Panel2.Controls.Add(this.pnlAttachments);
            this.splitMain.Panel2.Text = "Panel2";
            this.splitMain.Size = new System.Drawing.Size(1000, 560);
            this.splitMain.SplitterPosition = 250;
            this.splitMain.TabIndex = 1;
            // 
            // gridMails
            // 
            this.gridMails.DataSource = this.bsMails;
            this.gridMails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMails.Location = new System.Drawing.Point(0, 0);
            this.gridMails.MainView = this.gvMails;
            this.gridMails.Name = "gridMails";
            this.gridMails.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repIcon});
            this.gridMails.Size = new System.Drawing.Size(1000, 250);
            this.gridMails.TabIndex = 0;
            this.gridMails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMails});
            // 
            // gvMails
            // 
            this.gvMails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIcon,
            this.colMailDate,
            this.colDirectionText,
            this.colCorrespondent,
            this.colSubject,
            this.colAttach,
            this.colAccount,
            this.colMatchMethod,
            this.colHasAttachments,
            this.colIsRead,
            this.colUserName});
            this.gvMails.GridControl = this.gridMails;
            this.gvMails.Name = "gvMails";
            this.gvMails.OptionsBehavior.Editable = false;
            this.gvMails.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvMails.OptionsSelection.MultiSelect = true;
            this.gvMails.OptionsView.ShowAutoFilterRow = true;
            this.gvMails.OptionsView.ShowGroupPanel = false;
            this.gvMails.OptionsView.ShowIndicator = false;
            this.gvMails.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvMails.RowHeight = 24;
            this.gvMails.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colMailDate, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gvMails.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gvMails_CustomUnboundColumnData);
            this.gvMails.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvMails_FocusedRowChanged);
            this.gvMails.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvMails_SelectionChanged);
            this.gvMails.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvMails_RowStyle);
            this.gvMails.DoubleClick += new System.EventHandler(this.gvMails_DoubleClick);
            this.gvMails.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvMails_MouseDown);
            this.gvMails.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gvMails_MouseMove);
            // 
            // colIcon
            // 
            this.colIcon.Caption = " ";
            this.colIcon.ColumnEdit = this.repIcon;
            this.colIcon.FieldName = "colIcon";
            this.colIcon.Name = "colIcon";
            this.colIcon.OptionsColumn.AllowSize = false;
            this.colIcon.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colIcon.OptionsColumn.FixedWidth = true;
            this.colIcon.OptionsColumn.ShowCaption = false;
            this.colIcon.OptionsFilter.AllowFilter = false;
            this.colIcon.ToolTip = "Received, unread, sent or communication log";
            this.colIcon.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colIcon.Visible = true;
            this.colIcon.VisibleIndex = 0;
            this.colIcon.Width = 30;
            // 
            // repIcon
            // 
            this.repIcon.Name = "repIcon";
            this.repIcon.PictureAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.repIcon.ShowMenu = false;
            this.repIcon.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
            // 
            // colMailDate
            // 
            this.colMailDate.Caption = "Date";
            this.colMailDate.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.colMailDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colMailDate.FieldName = "MailDate";
            this.colMailDate.Name = "colMailDate";
            this.colMailDate.Visible = true;
            this.colMailDate.VisibleIndex = 1;
            this.colMailDate.Width = 115;
            // 
            // colDirectionText
            // 
            this.colDirectionText.Caption = "In/Out";
            this.colDirectionText.FieldName = "DirectionText";
            this.colDirectionText.Name = "colDirectionText";
            this.colDirectionText.Width = 60;
            // 
            // colCorrespondent
            // 
            this.colCorrespondent.Caption = "From / To";
            this.colCorrespondent.FieldName = "Correspondent";
            this.colCorrespondent.Name = "colCorrespondent";
            this.colCorrespondent.Visible = true;
            this.colCorrespondent.VisibleIndex = 2;
            this.colCorrespondent.Width = 210;
            // 
            // colSubject
            // 
            this.colSubject.Caption = "Subject";
            this.colSubject.FieldName = "Subject";
            this.colSubject.Name = "colSubject";
            this.colSubject.Visible = true;
            this.colSubject.VisibleIndex = 3;
            this.colSubject.Width = 340;
            // 
            // colAttach
            // 
            this.colAttach.Caption = " ";
            this.colAttach.ColumnEdit = this.repIcon;
            this.colAttach.FieldName = "colAttach";
            this.colAttach.Name = "colAttach";
            this.colAttach.OptionsColumn.AllowSize = false;
            this.colAttach.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAttach.OptionsColumn.FixedWidth = true;
            this.colAttach.OptionsColumn.ShowCaption = false;
            this.colAttach.OptionsFilter.AllowFilter = false;
            this.colAttach.ToolTip = "Has attachments";
            this.colAttach.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colAttach.Visible = true;
            this.colAttach.VisibleIndex = 4;
            this.colAttach.Width = 26;
            // 
            // colAccount
            // 
            this.colAccount.Caption = "Customer / Supplier";
            this.colAccount.FieldName = "Account";
            this.colAccount.Name = "colAccount";
            this.colAccount.Visible = true;
            this.colAccount.VisibleIndex = 5;
            this.colAccount.Width = 180;
            // 
            // colMatchMethod
            // 
            this.colMatchMethod.Caption = "Linked by";
            this.colMatchMethod.FieldName = "MatchMethod";
            this.colMatchMethod.Name = "colMatchMethod";
            this.colMatchMethod.Visible = true;
            this.colMatchMethod.VisibleIndex = 6;
            this.colMatchMethod.Width = 75;
            // 
            // colHasAttachments
            // 
            this.colHasAttachments.Caption = "Attachments";
            this.colHasAttachments.FieldName = "HasAttachments";
            this.colHasAttachments.Name = "colHasAttachments";
            this.colHasAttachments.Width = 40;
            // 
            // colIsRead
            // 
            this.colIsRead.Caption = "Read";
            this.colIsRead.FieldName = "IsRead";
            this.colIsRead.Name = "colIsRead";
            this.colIsRead.Width = 40;
            // 
            // colUserName
            // 
            this.colUserName.Caption = "User";
            this.colUserName.FieldName = "UserName";
            this.colUserName.Name = "colUserName";
            this.colUserName.Visible = true;
            this.colUserName.VisibleIndex = 7;
            this.colUserName.Width = 70;
            // 
            // bsMails
            // 
            this.bsMails.DataSource = typeof(MelvinixDataLib.Mail.MailListItem);
            // 
            // webPreview
            // 
            this.webPreview.AllowWebBrowserDrop = false;
            this.webPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webPreview.IsWebBrowserContextMenuEnabled = false;
            this.webPreview.Location = new System.Drawing.Point(0, 0);
            this.webPreview.MinimumSize = new System.Drawing.Size(20, 20);
            this.webPreview.Name = "webPreview";
            this.webPreview.ScriptErrorsSuppressed = true;
            this.webPreview.Size = new System.Drawing.Size(1000, 230);
            this.webPreview.TabIndex = 1;
            this.webPreview.WebBrowserShortcutsEnabled = false;
            this.webPreview.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webPreview_Navigating);
            // 
            // pnlAttachments
            // 
            this.pnlAttachments.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlAttachments.Controls.Add(this.lstAttachments);
            this.pnlAttachments.Controls.Add(this.pnlAttachmentButtons);
            this.pnlAttachments.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttachments.Location = new System.Drawing.Point(0, 230);
            this.pnlAttachments.Name = "pnlAttachments";
            this.pnlAttachments.Padding = new System.Windows.Forms.Padding(2);
            this.pnlAttachments.Size = new System.Drawing.Size(1000, 70);
            this.pnlAttachments.TabIndex = 2;
            // 
            // lstAttachments
            // 
            this.lstAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstAttachments.ImageList = this.svgFileIcons;
            this.lstAttachments.ItemHeight = 22;
            this.lstAttachments.Location = new System.Drawing.Point(2, 2);
            this.lstAttachments.MultiColumn = true;
            this.lstAttachments.Name = "lstAttachments";
            this.lstAttachments.Size = new System.Drawing.Size(876, 66);
            this.lstAttachments.TabIndex = 0;
            this.lstAttachments.DoubleClick += new System.EventHandler(this.lstAttachments_DoubleClick);
            // 
            // svgFileIcons
            // 
            this.svgFileIcons.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // pnlAttachmentButtons
            // 
            this.pnlAttachmentButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlAttachmentButtons.Controls.Add(this.btnSaveAttachment);
            this.pnlAttachmentButtons.Controls.Add(this.btnOpenAttachment);
            this.pnlAttachmentButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlAttachmentButtons.Location = new System.Drawing.Point(878, 2);
            this.pnlAttachmentButtons.Name = "pnlAttachmentButtons";
            this.pnlAttachmentButtons.Size = new System.Drawing.Size(120, 66);
            this.pnlAttachmentButtons.TabIndex = 1;
            // 
            // btnSaveAttachment
            // 
            this.btnSaveAttachment.Location = new System.Drawing.Point(6, 35);
            this.btnSaveAttachment.Name = "btnSaveAttachment";
            this.btnSaveAttachment.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnSaveAttachment.Size = new System.Drawing.Size(110, 28);
            this.btnSaveAttachment.TabIndex = 1;
            this.btnSaveAttachment.Text = "Save as...";
            this.btnSaveAttachment.Click += new System.EventHandler(this.btnSaveAttachment_Click);
            // 
            // btnOpenAttachment
            // 
            this.btnOpenAttachment.Location = new System.Drawing.Point(6, 3);
            this.btnOpenAttachment.Name = "btnOpenAttachment";
            this.btnOpenAttachment.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnOpenAttachment.Size = new System.Drawing.Size(110, 28);
            this.btnOpenAttachment.TabIndex = 0;
            this.btnOpenAttachment.Text = "Open";
            this.btnOpenAttachment.Click += new System.EventHandler(this.btnOpenAttachment_Click);
            // 
            // ctrlMailList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.pnlTools);
            this.Name = "ctrlMailList";
            this.Size = new System.Drawing.Size(1000, 600);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTools)).EndInit();
            this.pnlTools.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitMain.Panel1)).EndInit();
            this.splitMain.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitMain.Panel2)).EndInit();
            this.splitMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).EndInit();
            this.splitMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAttachments)).EndInit();
            this.pnlAttachments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstAttachments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgFileIcons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAttachmentButtons)).EndInit();
            this.pnlAttachmentButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Designer

    }
}
