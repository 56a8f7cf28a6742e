/*
 * Runs a back-office form for editing permission groups: a list of groups on the left, and on the
 * right one group's name, description, ticked rights, two numeric limits and member users. Picking
 * a group, saving or deleting all go through LoadGroupList, ShowGroup and ShowNewGroup, which fill
 * the editors. They fill them while the shared loading flag is set, so filling never counts as an
 * edit. Any real edit sets dirty. Every action that would replace or close the shown group first
 * calls ConfirmDiscardChanges, which can save, discard or cancel. SaveGroup and CollectRights turn
 * the editors back into the values passed to UserAccountsDL.
 */
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin.GeneralUI
{
    public partial class frmUserRightsGroups : XtraForm
    {
        /// <summary>
        /// Id of the group on screen; 0 means a new group not yet saved, which New, Copy and Delete
        /// all test.
        /// </summary>
        private int currentGroupId;
        /// <summary>
        /// True while code, not the user, is filling editors or rebinding the group grid; change
        /// handlers and FocusedRowChanged ignore events raised then.
        /// </summary>
        private bool loading;
        /// <summary>
        /// Set by any user edit and cleared after a load, save, delete or a "No" to the save
        /// prompt; ConfirmDiscardChanges prompts only when it is true.
        /// </summary>
        private bool dirty;
        /// <summary>
        /// Guards the jump back to the previous row after Cancel, since setting FocusedRowHandle
        /// raises FocusedRowChanged again and would prompt a second time.
        /// </summary>
        private bool switchingBack;

        public frmUserRightsGroups()
        {
            InitializeComponent();
        }

        #region Loading

        private void frmUserRightsGroups_Load(object sender, EventArgs e)
        {
            loading = true;
            try
            {
                clbMembers.Items.Clear();
                // Active users are added first, then inactive ones, each item holding the UserID
                // as its value so ShowGroup and SaveGroup can match by id.
                foreach (bool active in new[] { true, false })
                {
                    // Deactivated accounts listed too, tagged, so an inactive member is not invisible.
                    foreach (DataRow row in UserAccountsDL.GetUsers(active).Rows)
                    {
                        String text = Convert.ToString(row["Username"]) + (active ? "" : " (inactive)");
                        clbMembers.Items.Add(
                            new CheckedListBoxItem(Convert.ToInt32(row["UserID"]), text, CheckState.Unchecked));
                    }
                }

                // The handlers are attached here rather than in the designer; the loading check
                // keeps later programmatic fills from marking the form dirty.
                foreach (BaseEdit edit in new BaseEdit[]
                    { txtGroupName, txtDescription, spnInvoiceMax, spnPOMaxValue })
                {
                    edit.EditValueChanged += (s, a) => { if (!loading) dirty = true; };
                }
            }
            finally
            {
                loading = false;
            }

            // Runs after loading is cleared; LoadGroupList sets the flag itself.
            LoadGroupList(0);
        }

        /// <summary>Reloads the group list, showing the group with the given id when there is one.</summary>
        private void LoadGroupList(int selectGroupId)
        {
            // Rebinding the grid moves focus and raises FocusedRowChanged; the loading flag stops
            // that from prompting or showing a group halfway through.
            loading = true;
            try
            {
                gcGroups.DataSource = UserAccountsDL.GetGroups();
                // With 0, no row is located and focus stays wherever rebinding left it; an id not
                // found also gives a negative handle and the same result.
                int handle = selectGroupId == 0
                    ? -1
                    : gvGroups.LocateByValue("GroupID", selectGroupId);
                if (handle >= 0)
                    gvGroups.FocusedRowHandle = handle;
            }
            finally
            {
                loading = false;
            }

            // Whatever row ends up focused is shown; an empty list falls through to a blank new
            // group.
            DataRow focused = gvGroups.GetFocusedDataRow();
            if (focused != null)
                ShowGroup(Convert.ToInt32(focused["GroupID"]));
            else
                ShowNewGroup(null, null);
        }

        private void gvGroups_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (loading || switchingBack) return;
            // The clicked group is remembered so a "Yes" save, which reloads the list, does not
            // lose it.
            DataRow target = gvGroups.GetDataRow(e.FocusedRowHandle);
            int targetId = target == null ? 0 : Convert.ToInt32(target["GroupID"]);
            // Runs after the focus has already moved, so on Cancel the old row is refocused
            // instead of the move being blocked.
            if (!ConfirmDiscardChanges())
            {
                switchingBack = true;
                gvGroups.FocusedRowHandle = e.PrevFocusedRowHandle;
                switchingBack = false;
                return;
            }

            if (targetId != 0)
            {
                int handle = gvGroups.LocateByValue("GroupID", targetId);
                if (handle >= 0 && handle != gvGroups.FocusedRowHandle)
                {
                    loading = true;
                    gvGroups.FocusedRowHandle = handle;
                    loading = false;
                }
            }

            DataRow focused = gvGroups.GetFocusedDataRow();
            if (focused != null) ShowGroup(Convert.ToInt32(focused["GroupID"]));
        }

        /// <summary>Shows one existing group: its name, note, rights and members.</summary>
        private void ShowGroup(int groupId)
        {
            // Reads the whole group list again to find this one row; if no row has the id, the
            // form falls back to a blank new group.
            DataRow groupRow = UserAccountsDL.GetGroups().AsEnumerable()
                .FirstOrDefault(r => Convert.ToInt32(r["GroupID"]) == groupId);
            if (groupRow == null)
            {
                ShowNewGroup(null, null);
                return;
            }

            loading = true;
            try
            {
                currentGroupId = groupId;
                txtGroupName.Text = Convert.ToString(groupRow["GroupName"]);
                txtDescription.Text = groupRow.IsNull("Description") ? "" : Convert.ToString(groupRow["Description"]);
                // Members are ticked by id after the rights are shown; users not in the returned
                // list are unticked, so no tick carries over from the previous group.
                ShowRights(UserAccountsDL.GetGroupRights(groupId));

                List<int> members = UserAccountsDL.GetGroupMemberIds(groupId);
                foreach (CheckedListBoxItem item in clbMembers.Items)
                    item.CheckState = members.Contains(Convert.ToInt32(item.Value))
                        ? CheckState.Checked : CheckState.Unchecked;
            }
            finally
            {
                loading = false;
            }

            // Cleared after the finally block, so any edit events raised while filling are undone
            // too.
            dirty = false;
            btnDelete.Enabled = btnCopy.Enabled = true;
        }

        /// <summary>Clears the form for a new group, optionally pre-filled (New and Copy both use this).</summary>
        private void ShowNewGroup(String name, Dictionary<String, int> rights)
        {
            loading = true;
            try
            {
                currentGroupId = 0;
                txtGroupName.Text = name ?? "";
                txtDescription.Text = "";
                // With no rights given, every catalog column maps to 0, so all flags are unticked
                // and both limits show 0.
                ShowRights(rights ?? UserRightsCatalog.All.ToDictionary(d => d.Column, d => 0));
                foreach (CheckedListBoxItem item in clbMembers.Items)
                    item.CheckState = CheckState.Unchecked;
            }
            finally
            {
                loading = false;
            }

            dirty = name != null;   // a copy counts as unsaved work
            // Delete and Copy need a saved id, so they stay disabled until ShowGroup runs for a
            // saved group.
            btnDelete.Enabled = btnCopy.Enabled = false;
            tabGroup.SelectedTabPage = tpRights;
            txtGroupName.Focus();
        }

        /// <summary>Fills the rights grid and the two numeric limits from a flag dictionary.</summary>
        private void ShowRights(Dictionary<String, int> rights)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Column", typeof(String));
            table.Columns.Add("Category", typeof(String));
            table.Columns.Add("Caption", typeof(String));
            table.Columns.Add("Allowed", typeof(Boolean));

            // Only Flag-kind rights become grid rows; a column missing from the dictionary leaves
            // flag at 0 and shows unticked.
            foreach (UserRightDef right in UserRightsCatalog.All.Where(d => d.Kind == UserRightKind.Flag))
            {
                rights.TryGetValue(right.Column, out int flag);
                table.Rows.Add(right.Column, right.Category, right.Caption, flag != 0);
            }
            gcRights.DataSource = table;

            rights.TryGetValue("InvoiceMax", out int invoiceMax);
            rights.TryGetValue("PurchaseOrderMaxValue", out int poMax);
            // Clamped into the spin editor's range: 150 becomes 100 (the designer's MaxValue) and
            // -5 becomes 0. The purchase order value is only kept at 0 or above.
            spnInvoiceMax.Value = Math.Min(Math.Max(invoiceMax, 0), (int)spnInvoiceMax.Properties.MaxValue);
            spnPOMaxValue.Value = Math.Max(poMax, 0);
        }

        /// <summary>The rights grid (plus the two numeric limits) as a column-name dictionary.</summary>
        private Dictionary<String, int> CollectRights()
        {
            // Commits a checkbox still open in the grid editor so the last tick is in the
            // DataTable before it is read.
            gvRights.CloseEditor();
            gvRights.UpdateCurrentRow();

            Dictionary<String, int> rights = ((DataTable)gcRights.DataSource).Rows.Cast<DataRow>()
                .ToDictionary(r => (String)r["Column"], r => ((Boolean)r["Allowed"]) ? 1 : 0);
            // The two limits share the dictionary with the flags under fixed column names, the
            // same keys ShowRights reads.
            rights["InvoiceMax"] = (int)spnInvoiceMax.Value;
            rights["PurchaseOrderMaxValue"] = (int)spnPOMaxValue.Value;
            return rights;
        }

        #endregion

        #region Rights and members

        private void gvRights_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Covers ticks made in the grid; ticks set by SetAllowed change the DataTable directly
            // and set dirty there instead.
            if (!loading) dirty = true;
        }

        private void clbMembers_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (!loading) dirty = true;
        }

        /// <summary>Ticks or unticks the rights in one category, or all of them when category is null.</summary>
        private void SetAllowed(Boolean allowed, String category)
        {
            // An open editor is closed first so its pending value cannot overwrite the rows
            // changed below.
            gvRights.CloseEditor();
            foreach (DataRow row in ((DataTable)gcRights.DataSource).Rows)
                if (category == null || (String)row["Category"] == category)
                    row["Allowed"] = allowed;
            // Marked dirty even when every row already had the value.
            dirty = true;
        }

        /// <summary>The category of the focused right, reading through a group row if one is focused.</summary>
        private String FocusedCategory()
        {
            int handle = gvRights.FocusedRowHandle;
            // The rights grid is grouped by Category, so a focused group row has no cell values;
            // its first child row supplies the category.
            if (gvRights.IsGroupRow(handle)) handle = gvRights.GetChildRowHandle(handle, 0);
            object value = gvRights.GetRowCellValue(handle, colRightCategory);
            // A null here makes the category buttons do nothing.
            return value == null ? null : Convert.ToString(value);
        }

        private void btnTickCategory_Click(object sender, EventArgs e)
        {
            String category = FocusedCategory();
            if (category != null) SetAllowed(true, category);
        }

        private void btnUntickCategory_Click(object sender, EventArgs e)
        {
            String category = FocusedCategory();
            if (category != null) SetAllowed(false, category);
        }

        private void btnTickAll_Click(object sender, EventArgs e) { SetAllowed(true, null); }
        private void btnUntickAll_Click(object sender, EventArgs e) { SetAllowed(false, null); }

        #endregion

        #region Buttons

        private void btnNew_Click(object sender, EventArgs e)
        {
            if (!ConfirmDiscardChanges()) return;
            ShowNewGroup(null, null);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Rights and name are read before the prompt because a "Yes" save reloads the form
            // through LoadGroupList; the copy therefore takes what was on screen, unsaved edits
            // included.
            if (currentGroupId == 0) return;
            Dictionary<String, int> rights = CollectRights();
            String name = txtGroupName.Text.Trim();
            if (!ConfirmDiscardChanges()) return;
            // Example: copying "Sales" opens an unsaved group named "Copy of Sales" with the same
            // rights and no members.
            ShowNewGroup("Copy of " + name, rights);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveGroup();
        }

        /// <summary>Saves the group. Returns false if it could not be saved (so a caller can stop what it was doing).</summary>
        private Boolean SaveGroup()
        {
            String name = txtGroupName.Text.Trim();
            if (name.Length == 0)
            {
                XtraMessageBox.Show("Enter a group name.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtGroupName.Focus();
                return false;
            }

            // The current id goes with the name, 0 for a new group.
            if (UserAccountsDL.GroupNameExists(name, currentGroupId))
            {
                XtraMessageBox.Show("There is already a group called " + name + ".", Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtGroupName.Focus();
                return false;
            }

            // Only ticked users are saved; the item values are the UserIDs stored at load.
            List<int> memberIds = clbMembers.Items.Cast<CheckedListBoxItem>()
                .Where(i => i.CheckState == CheckState.Checked)
                .Select(i => (int)i.Value)
                .ToList();

            try
            {
                // The returned id is used to refocus the saved group in the reloaded list, which
                // also gives a new group its id through ShowGroup.
                int savedId = UserAccountsDL.SaveGroup(currentGroupId, name, txtDescription.Text.Trim(),
                    CollectRights(), memberIds);

                // Refresh the logged-in user's rights so a change to their own group shows at once.
                melvinix.Classes.Users.GetUserRights(melvinix.PubClass.PUserID);

                dirty = false;
                LoadGroupList(savedId);
                return true;
            }
            catch (InvalidOperationException ex)
            {
                // Any other exception type is not caught here and leaves the method.
                XtraMessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            catch (SqlException ex)
            {
                XtraMessageBox.Show("The group was not saved:\n" + ex.Message, Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (currentGroupId == 0) return;

            // The count only changes the wording: with 3 members the prompt adds "Its 3 member(s)
            // will lose the rights this group gives them."
            int members = UserAccountsDL.GetGroupMemberIds(currentGroupId).Count;
            if (XtraMessageBox.Show("Delete the group " + txtGroupName.Text.Trim() + "?" +
                    (members > 0 ? "\n\nIts " + members + " member(s) will lose the rights this group gives them." : ""),
                Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            try
            {
                UserAccountsDL.DeleteGroup(currentGroupId);
                melvinix.Classes.Users.GetUserRights(melvinix.PubClass.PUserID);
                dirty = false;
                // With 0, focus goes wherever the rebound grid puts it, or to a blank new group
                // when none are left.
                LoadGroupList(0);
            }
            catch (InvalidOperationException ex)
            {
                XtraMessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (SqlException ex)
            {
                XtraMessageBox.Show("The group was not deleted:\n" + ex.Message, Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Change tracking

        /// <summary>Offers to save unsaved work. False means stop the action (Cancel was chosen).</summary>
        private Boolean ConfirmDiscardChanges()
        {
            if (!dirty) return true;

            DialogResult answer = XtraMessageBox.Show(
                "Save the changes to " + (currentGroupId == 0 ? "the new group" : txtGroupName.Text.Trim()) + "?",
                Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (answer == DialogResult.Cancel) return false;
            // A failed save returns false, so the caller stops and the unsaved work stays on
            // screen.
            if (answer == DialogResult.Yes) return SaveGroup();

            // Cleared so the action that follows, such as ShowGroup or closing, is not asked about
            // the same work again.
            dirty = false;
            return true;
        }

        private void frmUserRightsGroups_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Close, the Esc key (btnClose is the CancelButton) and the window's close box all
            // arrive here.
            if (!ConfirmDiscardChanges()) e.Cancel = true;
        }

        #endregion
    }
}
