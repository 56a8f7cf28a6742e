/*
 * Shows the folders from MailFolder.All beside a ctrlMailList and keeps that list showing
 * whichever folder is picked. On load the first folder is selected and the Inbox is shown. After
 * that, each change of selection shows the chosen folder. Closing the mailbox dialog refreshes the
 * list. The list's MailChanged is passed on with the form as sender.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib.Mail;

namespace MiraLin.UserControls.Mail
{
    /// <summary>
    /// The signed-in user's mailbox: the folders on the left, the mail list and preview beside them.
    /// MailChanged fires whenever mail is fetched, read, linked or deleted, so the main window can
    /// count the unread mail again.
    /// </summary>
    public class frmMailInbox : XtraForm
    {
        public event EventHandler MailChanged;

        private PanelControl pnlFolders;
        private ListBoxControl lstFolders;
        private SimpleButton btnAccounts;
        private ctrlMailList ctrlMails;

        public frmMailInbox()
        {
            InitializeComponent();
            foreach (MailFolder folder in MailFolder.All)
            {
                lstFolders.Items.Add(folder);
            }
            // Raised again with this form as sender, so handlers see the inbox form rather than
            // the inner list.
            ctrlMails.MailChanged += (s, e) => MailChanged?.Invoke(this, EventArgs.Empty);
        }

        private void frmMailInbox_Load(object sender, EventArgs e)
        {
            lstFolders.SelectedIndex = 0;
            // The Inbox is shown whatever folder sits first in MailFolder.All.
            ctrlMails.ShowMailbox(MailFolder.Inbox);
        }

        private void lstFolders_SelectedIndexChanged(object sender, EventArgs e)
        {
            MailFolder folder = lstFolders.SelectedItem as MailFolder;
            // Selection changes before the window handle exists are ignored; Load then shows the
            // mailbox itself.
            if (folder != null && IsHandleCreated)
            {
                ctrlMails.ShowMailbox(folder);
            }
        }

        private void btnAccounts_Click(object sender, EventArgs e)
        {
            using (frmMailAccounts f = new frmMailAccounts())
            {
                f.ShowDialog(this);
            }
            // The list is refreshed however the dialog was closed, so changes to the mailboxes
            // show.
            ctrlMails.RefreshList();
        }

        private void InitializeComponent()
        {
            this.pnlFolders = new PanelControl();
            this.lstFolders = new ListBoxControl();
            this.btnAccounts = new SimpleButton();
            this.ctrlMails = new ctrlMailList();
            this.pnlFolders.SuspendLayout();
            this.SuspendLayout();
            this.lstFolders.Dock = DockStyle.Fill;
            this.lstFolders.Name = "lstFolders";
            this.lstFolders.TabIndex = 0;
            this.lstFolders.SelectedIndexChanged += new EventHandler(this.lstFolders_SelectedIndexChanged);
            this.btnAccounts.Dock = DockStyle.Bottom;
            this.btnAccounts.Name = "btnAccounts";
            this.btnAccounts.Size = new System.Drawing.Size(150, 30);
            this.btnAccounts.TabIndex = 1;
            this.btnAccounts.Text = "My mailboxes...";
            this.btnAccounts.Click += new EventHandler(this.btnAccounts_Click);
            this.pnlFolders.Controls.Add(this.lstFolders);
            this.pnlFolders.Controls.Add(this.btnAccounts);
            this.pnlFolders.Dock = DockStyle.Left;
            this.pnlFolders.Name = "pnlFolders";
            this.pnlFolders.Size = new System.Drawing.Size(150, 600);
            this.ctrlMails.Dock = DockStyle.Fill;
            this.ctrlMails.Name = "ctrlMails";
            this.ctrlMails.TabIndex = 1;
            this.ClientSize = new System.Drawing.Size(1150, 640);
            this.Controls.Add(this.ctrlMails);
            this.Controls.Add(this.pnlFolders);
            this.Name = "frmMailInbox";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Mail Box";
            this.Load += new EventHandler(this.frmMailInbox_Load);
            this.pnlFolders.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
