/*
 * Shows the signed-in user's tasks in a grid and works on the selected row through TaskCommands.
 * RefreshList is the one loader: it runs on load, when Show closed changes, and after New, Reply
 * and Close task, each time binding a fresh list from TaskList.ForUser. Selecting a row shows its
 * message and, for an unread task addressed to the user, marks it read in the database and on the
 * bound row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixTasks.CommandHelper;
using MelvinixTasks.Tasks;

namespace MelvinixTasks
{
    /// <summary>
    /// The signed-in user's tasks, as the main window's Tasks button opens them: selecting a task
    /// shows its message and marks it read; New, Reply and Close work on the list. The button's
    /// counts come from TaskList.Count.
    /// </summary>
    public partial class frmTaskList : XtraForm
    {
        /// <summary>
        /// Single full-row selection, so Current means at most one task.
        /// </summary>
        internal readonly DataGridView gridTasks = new DataGridView { ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
        internal readonly TextBox txtMessage = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        internal readonly CheckBox chkClosed = new CheckBox { Text = "Show closed" };

        public frmTaskList()
        {
            Text = "Tasks";
            ClientSize = new Size(760, 480);
            gridTasks.SetBounds(12, 12, 736, 300);
            txtMessage.SetBounds(12, 318, 736, 110);
            gridTasks.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtMessage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            chkClosed.SetBounds(12, 442, 110, 24);
            chkClosed.CheckedChanged += (s, e) => RefreshList();
            AddButton("New", 400, (s, e) =>
            {
                // Opened with no document or party set, so the regarding label is blank and the
                // subject starts empty.
                using (frmTask f = new frmTask { IsfromMainTask = true })
                    if (f.ShowDialog(this) == DialogResult.OK) RefreshList();
            });
            AddButton("Reply", 487, (s, e) => Reply());
            // Closes the selected task at once, with no prompt; nothing happens when no row is
            // current.
            AddButton("Close task", 574, (s, e) => { TaskRow t = Current(); if (t != null) { TaskCommands.Close(t.ID); RefreshList(); } });
            AddButton("Refresh", 661, (s, e) => RefreshList());
            gridTasks.SelectionChanged += (s, e) => ShowCurrent();
            Controls.AddRange(new Control[] { gridTasks, txtMessage, chkClosed });
        }

        /// <summary>
        /// The buttons are 82 wide at lefts 400, 487, 574 and 661 (87 apart) and are anchored
        /// bottom-right so they follow a resize.
        /// </summary>
        private void AddButton(string text, int left, EventHandler click)
        {
            Button b = new Button { Text = text, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            b.SetBounds(left, 440, 82, 26);
            b.Click += click;
            Controls.Add(b);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RefreshList();
        }

        public void RefreshList()
        {
            // Each call binds a new list and drops the old rows; any selection change this causes
            // runs ShowCurrent.
            gridTasks.DataSource = TaskList.ForUser(melvinix.PubClass.PUserName, chkClosed.Checked);
        }

        private TaskRow Current()
        {
            return gridTasks.CurrentRow != null ? gridTasks.CurrentRow.DataBoundItem as TaskRow : null;
        }

        private void ShowCurrent()
        {
            TaskRow t = Current();
            txtMessage.Text = t != null ? t.Message : "";
            // Only tasks addressed to the user and still New are marked, so a sender viewing their
            // own task leaves it unread; unread replies to the user are marked too. Setting Status
            // on the row stops a second MarkRead when the row is selected again.
            if (t != null && t.Status == Tasks.Task.TaskItem.StatusNew && t.ToUser == melvinix.PubClass.PUserName)
            {
                TaskCommands.MarkRead(t.ID);
                t.Status = Tasks.Task.TaskItem.StatusRead;
            }
        }

        private void Reply()
        {
            TaskRow t = Current();
            if (t == null) return;
            string answer;
            using (Form prompt = new Form { Text = "Reply to " + t.FromUser, ClientSize = new Size(400, 160), StartPosition = FormStartPosition.CenterParent })
            {
                TextBox box = new TextBox { Multiline = true, Dock = DockStyle.Fill };
                Button ok = new Button { Text = "Send", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                prompt.Controls.Add(box);
                prompt.Controls.Add(ok);
                // Closing the prompt any way other than Send returns without replying.
                if (prompt.ShowDialog(this) != DialogResult.OK) return;
                answer = box.Text;
            }
            // A blank reply is dropped.
            if (answer.Trim().Length == 0) return;
            TaskCommands.Reply(t.ID, melvinix.PubClass.PUserName, answer);
            RefreshList();
        }
    }
}
