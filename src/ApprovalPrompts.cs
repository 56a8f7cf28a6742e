/*
 * The two questions a document screen asks before it lets a user past one of its checks (more
 * returned than received, stock at zero cost, an IBT received twice, a price below cost...): a
 * supervisor's approval, and the reason for it.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MiraLin
{
    /// <summary>Asks a supervisor to sign in (MelvinixAccount.frmSupervisorPassword).</summary>
    public static class SupervisorPrompt
    {
        /// <summary>
        /// Returns the approving supervisor's user name, or null (after showing notApproved under
        /// caption) when the supervisor cancels.
        /// </summary>
        public static string Ask(IWin32Window owner, string caption, string notApproved)
        {
            using (MelvinixAccount.frmSupervisorPassword frm = new MelvinixAccount.frmSupervisorPassword())
            {
                frm.Text = caption;
                if (frm.ShowDialog(owner) == DialogResult.OK && !string.IsNullOrWhiteSpace(melvinix.PubClass.PSuperUserName))
                {
                    return melvinix.PubClass.PSuperUserName.Trim();
                }
            }
            XtraMessageBox.Show(notApproved, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return null;
        }
    }

    /// <summary>Asks for a reason: one of the given reasons, or one typed in.</summary>
    public static class ReasonPrompt
    {
        /// <summary>
        /// Returns the reason chosen or typed, or null (after showing noReason under caption) when
        /// the user cancels or leaves it empty.
        /// </summary>
        public static string Ask(IWin32Window owner, string caption, string[] reasons, string noReason)
        {
            string reason = null;
            using (Form frm = new Form())
            {
                frm.Text = caption;
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.MinimizeBox = false;
                frm.MaximizeBox = false;
                frm.ClientSize = new Size(420, 110);

                Label lbl = new Label { Text = "Reason", AutoSize = true, Location = new Point(12, 15) };
                ComboBox cmbReason = new ComboBox { Name = "cmbReason", Location = new Point(80, 12), Width = 328, DropDownStyle = ComboBoxStyle.DropDown };
                if (reasons != null)
                {
                    cmbReason.Items.AddRange(reasons);
                }
                Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(252, 70), Size = new Size(75, 26) };
                Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(333, 70), Size = new Size(75, 26) };
                frm.Controls.AddRange(new Control[] { lbl, cmbReason, btnOK, btnCancel });
                frm.AcceptButton = btnOK;
                frm.CancelButton = btnCancel;

                if (frm.ShowDialog(owner) == DialogResult.OK)
                {
                    reason = cmbReason.Text.Trim();
                }
            }
            if (string.IsNullOrEmpty(reason))
            {
                XtraMessageBox.Show(noReason, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            return reason;
        }
    }
}
