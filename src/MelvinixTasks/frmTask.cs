/*
 * Builds the new-task dialog in code and passes the entry to TaskCommands.Create. The caller fills
 * the document and party properties first. OnLoad turns them into the regarding label and a
 * default subject, lists the active users and makes the signed-in user the recipient when none is
 * set. Save checks the entry, keeps the returned IDs and closes with OK only when Create did not
 * throw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using MelvinixTasks.CommandHelper;

namespace MelvinixTasks
{
    /// <summary>
    /// New task on a document or party. The opening screen sets iAction (1 = new), the document
    /// (iTransactionType, iTransactionNumber), the party (iCustSupNumber, e.g. "SUP/S0001", and
    /// iName) and may name an AdditionalRecipient who gets a copy. Save stores one task per
    /// recipient and closes the form with DialogResult.OK.
    /// </summary>
    public partial class frmTask : XtraForm
    {
        /// <summary>
        /// The defaults are empty strings, but OnLoad still guards each with ?? because a caller
        /// may assign null.
        /// </summary>
        public int iAction { get; set; } = 1;
        public string iTransactionType { get; set; } = "";
        public string iTransactionNumber { get; set; } = "";
        public string iCustSupNumber { get; set; } = "";
        public string iName { get; set; } = "";
        public string AdditionalRecipient { get; set; } = "";
        /// <summary>True when opened from the main task list rather than from a document.</summary>
        public bool IsfromMainTask { get; set; }
        /// <summary>The IDs of the tasks that Save stored.</summary>
        public List<int> SavedTaskIDs { get; private set; } = new List<int>();

        /// <summary>
        /// These are created here and sized and wired in the constructor; being internal, they let
        /// code in this assembly preset a subject or recipient before OnLoad.
        /// </summary>
        internal readonly Label lblRegarding = new Label();
        internal readonly ComboBox cmbTo = new ComboBox();
        internal readonly TextBox txtSubject = new TextBox();
        internal readonly TextBox txtMessage = new TextBox();
        internal readonly CheckBox chkDue = new CheckBox();
        internal readonly DateTimePicker dtpDue = new DateTimePicker();
        internal readonly Button btnSave = new Button();
        internal readonly Button btnCancel = new Button();

        public frmTask()
        {
            Text = "New Task";
            ClientSize = new Size(460, 330);
            StartPosition = FormStartPosition.CenterParent;

            lblRegarding.Name = "lblRegarding";
            cmbTo.Name = "cmbTo";
            txtSubject.Name = "txtSubject";
            txtMessage.Name = "txtMessage";
            btnSave.Name = "btnSave";
            lblRegarding.SetBounds(12, 12, 436, 36);
            AddLabel("To", 56);
            cmbTo.SetBounds(90, 53, 358, 21);
            AddLabel("Subject", 84);
            txtSubject.SetBounds(90, 81, 358, 21);
            AddLabel("Message", 112);
            txtMessage.SetBounds(90, 109, 358, 140);
            txtMessage.Multiline = true;
            txtMessage.ScrollBars = ScrollBars.Vertical;
            chkDue.SetBounds(90, 257, 80, 21);
            chkDue.Text = "Due";
            dtpDue.SetBounds(170, 257, 140, 21);
            dtpDue.Format = DateTimePickerFormat.Short;
            // Tomorrow is only a proposal: the date counts only when Due is ticked.
            dtpDue.Value = DateTime.Today.AddDays(1);
            btnSave.SetBounds(292, 292, 75, 26);
            btnSave.Text = "Save";
            // Save sets DialogResult itself, and only on success, so a failed check or save leaves
            // the dialog open.
            btnSave.Click += (s, e) => Save();
            btnCancel.SetBounds(373, 292, 75, 26);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblRegarding, cmbTo, txtSubject, txtMessage, chkDue, dtpDue, btnSave, btnCancel });
        }

        private void AddLabel(string text, int top)
        {
            Label l = new Label { Text = text };
            l.SetBounds(12, top, 76, 18);
            Controls.Add(l);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Two lines, each trimmed so missing parts leave no stray spaces, e.g. "GRV G12" over
            // "SUP/S0001 Smith".
            lblRegarding.Text = ((iTransactionType ?? "") + " " + (iTransactionNumber ?? "")).Trim()
                + Environment.NewLine + ((iCustSupNumber ?? "") + " " + (iName ?? "")).Trim();
            // Only an empty subject is replaced: with all parts filled it reads "GRV G12 - Smith";
            // without a name, "GRV G12 - " is trimmed of spaces and hyphens to "GRV G12".
            if (txtSubject.Text.Length == 0)
                txtSubject.Text = (((iTransactionType ?? "") + " " + (iTransactionNumber ?? "")).Trim() + " - " + (iName ?? "").Trim()).Trim(' ', '-');
            try
            {
                // Trim and OrderBy run in memory after ToList, so the names are sorted as trimmed.
                using (MelvinixDataContext db = new MelvinixDataContext())
                    cmbTo.Items.AddRange(db.Users.Where(u => u.Active).Select(u => u.Username).ToList().Select(u => u.Trim()).OrderBy(u => u).ToArray());
            }
            catch (Exception ex)
            {
                // A read failure leaves the list empty but the form open; the box still accepts a
                // typed name.
                XtraMessageBox.Show("The users could not be read: " + ex.Message, "New Task", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // With no recipient preset or typed, the task goes to the signed-in user.
            if (cmbTo.Text.Length == 0)
                cmbTo.Text = melvinix.PubClass.PUserName ?? "";
        }

        /// <summary>Stores the task for the chosen user and the additional recipient.</summary>
        public void Save()
        {
            if (cmbTo.Text.Trim().Length == 0 || txtSubject.Text.Trim().Length == 0)
            {
                XtraMessageBox.Show("Choose a user and give the task a subject.", "New Task", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // SavedTaskIDs changes only when Create returns. The due date is the picked day at
                // midnight, or null when Due is unticked.
                SavedTaskIDs = TaskCommands.Create(melvinix.PubClass.PUserName, new[] { cmbTo.Text, AdditionalRecipient },
                    txtSubject.Text, txtMessage.Text, chkDue.Checked ? dtpDue.Value.Date : (DateTime?)null,
                    iTransactionType, iTransactionNumber, iCustSupNumber, iName);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("The task was not saved: " + ex.Message, "New Task", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // frmTaskList reloads its list only when this result is OK.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
