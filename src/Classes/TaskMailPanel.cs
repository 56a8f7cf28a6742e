/*
 * Formats the Tasks and Mail Box buttons from counts and opens the mail inbox window. ShowTasks
 * and ShowMail set text, tooltip and boldness together, so a button is bold exactly when its text
 * shows a bracketed count. CountUnreadMailAsync runs the store query off the UI thread, and
 * OpenMailInbox keeps at most one inbox window open.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using MiraLin.UserControls.Mail;
using MelvinixDataLib.Mail;

namespace MiraLin.Classes
{
    /// <summary>
    /// Text, tooltip and icon for the Tasks and Mail Box buttons, and opening
    /// the mail inbox.
    /// </summary>
    public static class TaskMailPanel
    {
        public const string TasksIcon = "outlook%20inspired/employeetasklist";
        public const string NewTaskIcon = "outlook%20inspired/newtask";
        public const string MailIcon = "outlook%20inspired/glyph_mail";

        /// <summary>
        /// A null button or an icon that MailIcons cannot supply leaves the button's current image
        /// unchanged.
        /// </summary>
        public static void SetIcon(SimpleButton button, string icon)
        {
            if (button == null) return;
            SvgImage img = MailIcons.Svg(icon);
            if (img != null) button.ImageOptions.SvgImage = img;
        }

        /// <summary>
        /// Count in brackets appears only when there is something to prompt for.
        /// </summary>
        public static void ShowTasks(SimpleButton button, int newTasks, int replies,
            int closed)
        {
            // Example: 2 new and 1 reply give "Tasks  (2 new, 1 reply)"; closed tasks appear only
            // in the tooltip and never make the button bold.
            var parts = new System.Collections.Generic.List<string>();
            if (newTasks > 0) parts.Add(newTasks + " new");
            if (replies > 0) parts.Add(replies + (replies == 1 ? " reply" : " replies"));
            button.Text = parts.Count == 0 ? "Tasks" : "Tasks  (" + string.Join(", ", parts) + ")";
            button.ToolTip = "Open your task list"
                + Environment.NewLine + "New: " + newTasks
                + "   Replies: " + replies + "   Closed: " + closed;
            SetBold(button, parts.Count > 0);
        }

        public static void ShowMail(SimpleButton button, int unread)
        {
            button.Text = unread > 0 ? "Mail Box  (" + unread + " unread)" : "Mail Box";
            button.ToolTip = unread > 0
                ? "Open your mail: " + unread + " unread"
                : "Open your mail";
            SetBold(button, unread > 0);
        }

        /// <summary>Unread mail in the user's own mailbox, for the button bracket.</summary>
        public static Task<int> CountUnreadMailAsync(string userName)
        {
            // Runs on the thread pool so the database query does not block the UI; the caller
            // updates the button on the UI thread once the count is back.
            return Task.Run(() => new MailStore(null, null).CountUnread(userName));
        }

        /// <summary>
        /// Opens the mail inbox. An already-open inbox is focused instead of
        /// opening a second one.
        /// </summary>
        public static void OpenMailInbox(EventHandler mailChanged)
        {
            var existing = Application.OpenForms.OfType<frmMailInbox>().FirstOrDefault();
            if (existing != null)
            {
                if (existing.WindowState == FormWindowState.Minimized)
                    existing.WindowState = FormWindowState.Normal;
                existing.Activate();
                return;
            }

            var inbox = new frmMailInbox();
            // The handler goes only to a newly created inbox; focusing an existing one keeps the
            // handlers it already has.
            if (mailChanged != null)
                inbox.MailChanged += mailChanged;
            inbox.Show();
        }

        static void SetBold(SimpleButton button, bool bold)
        {
            button.Appearance.FontStyleDelta = bold ? System.Drawing.FontStyle.Bold
                                                    : System.Drawing.FontStyle.Regular;
            // Turning UseFont off when the count is gone lets the button go back to its default
            // font.
            button.Appearance.Options.UseFont = bold;
        }
    }
}
