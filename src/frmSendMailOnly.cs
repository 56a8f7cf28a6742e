/*
 * Writes and sends one mail, or shows one stored mail read-only. The caller sets the public fields
 * before the form is shown, because the Load handler reads them once. With IsNew true, Load fills
 * To, CC, subject, body and the first attachment; Send checks the addresses and subject, finds the
 * sender's address, sends through SendMail.SendSimpleEMail, sets MailSuccess, then Keep writes the
 * mail to MailStore and the form closes. With IsNew false, ShowStored loads mail iCommID and locks
 * every field and the Send, Attach and Remove buttons. LinkType, worked out from MType and
 * MTypeNumber, is used both to look up the account's address and to link the kept mail to that
 * account.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MiraLin.Classes;
using MelvinixDataLib;
using MelvinixDataLib.Mail;

namespace MiraLin
{
    /// <summary>
    /// Writes and sends one mail through SendMail, to a customer or supplier (MType and MTypeNumber)
    /// or to any address. A sent mail is kept in the mail store on its account, so it shows in the
    /// account's mail list. IsNew false shows the stored mail iCommID instead, to read or reply to.
    /// MailSuccess tells the caller that the mail went out.
    /// </summary>
    public class frmSendMailOnly : XtraForm
    {
        /// <summary>
        /// Defaults to false, so a new instance opens in stored-mail mode unless the caller sets
        /// this to true.
        /// </summary>
        public bool IsNew;
        /// <summary>
        /// Read only when IsNew is false.
        /// </summary>
        public int iCommID;
        /// <summary>
        /// Used with MTypeNumber through LinkType to choose the customer or supplier account.
        /// </summary>
        public eNums.MailType MType;
        public string MTypeNumber = "";
        public string iSubject = "";
        /// <summary>
        /// First choice for the To box. ReplyToAddress comes next, then the account's own address,
        /// and a blank value counts as absent.
        /// </summary>
        public string SendTo;
        public string CC;
        /// <summary>A file to attach, such as a printed document.</summary>
        public string Document;
        public string ReplyToAddress;
        public string InitialBody;
        /// <summary>
        /// Saved on the kept record and also added to the end of References.
        /// </summary>
        public string InReplyTo;
        public string References;
        /// <summary>Where the mail was written: Mailer, Reply, or the screen that opened it.</summary>
        public string MailSource;
        /// <summary>
        /// Set only after the send reports no error. It stays true even if keeping the mail
        /// afterwards fails.
        /// </summary>
        public bool MailSuccess;

        private LabelControl lblTo;
        private TextEdit txtTo;
        private LabelControl lblCC;
        private TextEdit txtCC;
        private LabelControl lblSubject;
        private TextEdit txtSubject;
        private MemoEdit memBody;
        private ListBoxControl lstAttachments;
        private SimpleButton btnAttach;
        private SimpleButton btnRemove;
        private SimpleButton btnSend;
        private SimpleButton btnClose;
        private OpenFileDialog dlgOpen;

        public frmSendMailOnly()
        {
            InitializeComponent();
        }

        /// <summary>C for customer mail, S for supplier mail, null for mail to no account.</summary>
        private string LinkType
        {
            get
            {
                // With a blank account number there is no link, whatever MType is.
                if (string.IsNullOrWhiteSpace(MTypeNumber)) return null;
                // Four mail types map to "C". For example, CustomerDocs with number C001 gives
                // "C", Supplier gives "S", and any other type gives null.
                switch (MType)
                {
                    case eNums.MailType.Customer:
                    case eNums.MailType.CustomerDocs:
                    case eNums.MailType.FirearmsGuardian:
                    case eNums.MailType.FATriggerMail:
                        return "C";
                    case eNums.MailType.Supplier:
                        return "S";
                    default:
                        return null;
                }
            }
        }

        private void frmSendMailOnly_Load(object sender, EventArgs e)
        {
            // Stored mode returns here, before any new-mail defaults are applied.
            if (!IsNew)
            {
                ShowStored();
                return;
            }
            txtSubject.Text = iSubject ?? "";
            txtTo.Text = !string.IsNullOrWhiteSpace(SendTo) ? SendTo : !string.IsNullOrWhiteSpace(ReplyToAddress) ? ReplyToAddress : AccountAddress();
            txtCC.Text = CC ?? "";
            memBody.Text = InitialBody ?? "";
            // The document is attached only if the file exists when the form loads. A path that
            // does not exist is skipped without a message.
            if (!string.IsNullOrWhiteSpace(Document) && File.Exists(Document))
            {
                lstAttachments.Items.Add(Document);
            }
        }

        /// <summary>The e-mail address on the customer or supplier record.</summary>
        private string AccountAddress()
        {
            string type = LinkType;
            if (type == null) return "";
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // "S" searches Suppliers and anything else searches Customers. Only the first
                // match is used, and a null address becomes "".
                return (type == "S"
                    ? db.Suppliers.Where(s => s.SupplierNumber == MTypeNumber).Select(s => s.EmailAddress).FirstOrDefault()
                    : db.Customers.Where(c => c.CustomerNumber == MTypeNumber).Select(c => c.EmailAddress).FirstOrDefault()) ?? "";
            }
        }

        /// <summary>A mail already sent or received, shown read-only.</summary>
        private void ShowStored()
        {
            // Only the Id is set on the list item passed to GetDetail.
            MailDetail d = new MailStore().GetDetail(new MailListItem { Id = iCommID });
            // The fields are locked before the null check, so the "no longer in the store" case is
            // read-only too.
            txtTo.Properties.ReadOnly = txtCC.Properties.ReadOnly = txtSubject.Properties.ReadOnly = memBody.Properties.ReadOnly = true;
            btnSend.Enabled = btnAttach.Enabled = btnRemove.Enabled = false;
            if (d == null)
            {
                txtSubject.Text = "The mail is no longer in the mail store.";
                return;
            }
            // A sent mail shows its recipient here and a received mail shows its sender.
            txtTo.Text = d.IsSent ? d.ToAddress : d.FromAddress;
            txtCC.Text = d.CcAddress ?? "";
            txtSubject.Text = d.Subject ?? "";
            memBody.Text = d.BodyText ?? "";
            foreach (MailAttachmentInfo a in d.Attachments)
            {
                // These items are attachment info objects, not file paths, and the list shows them
                // through ToString.
                lstAttachments.Items.Add(a);
            }
        }

        /// <summary>The address the mail goes out from: the user's own mailbox, else the user's first e-mail address.</summary>
        private static string FromAddress()
        {
            // Uses the user's first enabled mailbox. Failing that, it uses the first user e-mail
            // entry that is not blank, trimmed. If there is neither, it returns "", which the send
            // check then rejects.
            MailAccount own = new MailStore().GetAccounts(melvinix.PubClass.PUserName).FirstOrDefault(a => a.Enabled);
            if (own != null) return own.EmailAddress;
            UserEmail mine = LookupLists.GetUserEMails(melvinix.PubClass.PUserID).FirstOrDefault(m => !string.IsNullOrWhiteSpace(m.UserEmail1));
            return mine == null ? "" : mine.UserEmail1.Trim();
        }

        private void btnAttach_Click(object sender, EventArgs e)
        {
            // Multiselect is on, so one pick can add several files.
            if (dlgOpen.ShowDialog(this) == DialogResult.OK)
            {
                foreach (string file in dlgOpen.FileNames)
                {
                    lstAttachments.Items.Add(file);
                }
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstAttachments.SelectedIndex >= 0)
            {
                lstAttachments.Items.RemoveAt(lstAttachments.SelectedIndex);
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // CC is optional: an empty CC skips its check, and anything else must pass the same
            // address check as To.
            string to = txtTo.Text.Trim(), cc = txtCC.Text.Trim();
            if (!SendMail.IsValidEmail(to))
            {
                XtraMessageBox.Show("Enter the address to send the mail to.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtTo.Focus();
                return;
            }
            if (cc != "" && !SendMail.IsValidEmail(cc))
            {
                XtraMessageBox.Show("The CC address is not valid.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCC.Focus();
                return;
            }
            if (string.IsNullOrWhiteSpace(txtSubject.Text))
            {
                XtraMessageBox.Show("Enter a subject.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtSubject.Focus();
                return;
            }
            // The sender is looked up at send time, so a mailbox added while the form is open is
            // picked up.
            string from = FromAddress();
            if (!SendMail.IsValidEmail(from))
            {
                XtraMessageBox.Show("You have no e-mail address to send from. Add your mailbox, or an e-mail address on your user account.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Every list item is turned into a string path. SendSimpleEMail takes them as an
            // ArrayList.
            ArrayList files = new ArrayList(lstAttachments.Items.Cast<object>().Select(o => o.ToString()).ToList());
            string err;
            // The send runs on the UI thread, so the wait cursor shows until SendSimpleEMail
            // returns.
            Cursor = Cursors.WaitCursor;
            SendMail.SendSimpleEMail(new EASendMail.SmtpClient(), from, txtSubject.Text.Trim(), to, cc, files, memBody.Text, out err);
            Cursor = Cursors.Default;
            // Failure comes back through err rather than an exception. The form stays open so the
            // user can fix the problem and send again.
            if (!string.IsNullOrEmpty(err))
            {
                XtraMessageBox.Show("The mail could not be sent: " + err, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Set before Keep so that a failure to store the mail does not hide the fact that it
            // went out.
            MailSuccess = true;
            Keep(from, to, cc, files);
            Close();
        }

        /// <summary>Keeps the sent mail in the mail store; the mail is out even when this fails.</summary>
        private void Keep(string from, string to, string cc, ArrayList files)
        {
            try
            {
                // When replying, InReplyTo is added to the end of References with a space. For
                // example, References "<a>" and InReplyTo "<b>" give "<a> <b>", and null
                // References gives "<b>". AccountNumber is filled only when LinkType found an
                // account, so MTypeNumber is not blank there.
                MailRecord r = new MailRecord
                {
                    UserName = melvinix.PubClass.PUserName,
                    FromAddress = from,
                    ToAddress = to,
                    CcAddress = cc == "" ? null : cc,
                    Subject = txtSubject.Text.Trim(),
                    MailDate = DateTime.Now,
                    BodyText = memBody.Text,
                    InReplyTo = InReplyTo,
                    References = string.IsNullOrWhiteSpace(InReplyTo) ? References : ((References ?? "") + " " + InReplyTo).Trim(),
                    LinkType = LinkType,
                    AccountNumber = LinkType == null ? null : MTypeNumber.Trim()
                };
                // Attachments are read again from disk. Files that are gone are left out, and
                // every file is stored with a generic binary content type.
                foreach (string file in files)
                {
                    if (File.Exists(file))
                    {
                        r.Attachments.Add(new MailAttachmentData { FileName = Path.GetFileName(file), ContentType = "application/octet-stream", Data = File.ReadAllBytes(file) });
                    }
                }
                new MailStore().StoreSent(r);
            }
            catch (Exception ex)
            {
                // Shown as information rather than a warning because the mail itself was already
                // sent.
                XtraMessageBox.Show("The mail was sent, but it could not be kept in Melvinix: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblTo = new LabelControl();
            this.txtTo = new TextEdit();
            this.lblCC = new LabelControl();
            this.txtCC = new TextEdit();
            this.lblSubject = new LabelControl();
            this.txtSubject = new TextEdit();
            this.memBody = new MemoEdit();
            this.lstAttachments = new ListBoxControl();
            this.btnAttach = new SimpleButton();
            this.btnRemove = new SimpleButton();
            this.btnSend = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.dlgOpen = new OpenFileDialog();
            this.SuspendLayout();
            this.lblTo.Location = new System.Drawing.Point(12, 15);
            this.lblTo.Text = "To";
            this.txtTo.Location = new System.Drawing.Point(70, 12);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(500, 20);
            this.txtTo.TabIndex = 0;
            this.lblCC.Location = new System.Drawing.Point(12, 41);
            this.lblCC.Text = "CC";
            this.txtCC.Location = new System.Drawing.Point(70, 38);
            this.txtCC.Name = "txtCC";
            this.txtCC.Size = new System.Drawing.Size(500, 20);
            this.txtCC.TabIndex = 1;
            this.lblSubject.Location = new System.Drawing.Point(12, 67);
            this.lblSubject.Text = "Subject";
            this.txtSubject.Location = new System.Drawing.Point(70, 64);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(500, 20);
            this.txtSubject.TabIndex = 2;
            this.memBody.Location = new System.Drawing.Point(12, 92);
            this.memBody.Name = "memBody";
            this.memBody.Size = new System.Drawing.Size(558, 260);
            this.memBody.TabIndex = 3;
            this.lstAttachments.Location = new System.Drawing.Point(12, 360);
            this.lstAttachments.Name = "lstAttachments";
            this.lstAttachments.Size = new System.Drawing.Size(470, 60);
            this.lstAttachments.TabIndex = 4;
            this.btnAttach.Location = new System.Drawing.Point(490, 360);
            this.btnAttach.Name = "btnAttach";
            this.btnAttach.Size = new System.Drawing.Size(80, 24);
            this.btnAttach.TabIndex = 5;
            this.btnAttach.Text = "Attach...";
            this.btnAttach.Click += new EventHandler(this.btnAttach_Click);
            this.btnRemove.Location = new System.Drawing.Point(490, 390);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(80, 24);
            this.btnRemove.TabIndex = 6;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            this.btnSend.Location = new System.Drawing.Point(404, 430);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(80, 26);
            this.btnSend.TabIndex = 7;
            this.btnSend.Text = "Send";
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            this.btnClose.Location = new System.Drawing.Point(490, 430);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.dlgOpen.Multiselect = true;
            this.dlgOpen.Title = "Attach files";
            this.ClientSize = new System.Drawing.Size(582, 468);
            this.Controls.AddRange(new Control[] { this.lblTo, this.txtTo, this.lblCC, this.txtCC, this.lblSubject, this.txtSubject, this.memBody,
                this.lstAttachments, this.btnAttach, this.btnRemove, this.btnSend, this.btnClose });
            this.Name = "frmSendMailOnly";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Send Mail";
            this.Load += new EventHandler(this.frmSendMailOnly_Load);
            this.ResumeLayout(false);
        }
    }
}
