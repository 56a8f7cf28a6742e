/*
 * Edits one staff login at a time. A grid lists the users, and picking one loads its record, group
 * ticks, warehouse links, message subscriptions and extra addresses into the editors; Save gathers
 * them back into one run of UserAccountsDL calls. Two flags coordinate the form: loading silences
 * change tracking and selection handling while the form fills its own controls, and dirty records
 * unsaved edits. Because of dirty, switching user, changing the filter, starting a new user, bulk
 * removal and closing all pass through ConfirmDiscardChanges first. Ticking rights groups redraws
 * a preview of the combined rights from per-group rights cached on the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using MelvinixDataLib;

namespace MiraLin.GeneralUI
{
    /// <summary>
    /// User accounts maintenance: details, rights groups, warehouses, commission
    /// and message subscriptions.
    /// </summary>
    public class frmUserAccountsN : XtraForm
    {
        // ------------------------------------------------------------------
        // State
        // ------------------------------------------------------------------

        private int currentUserId; // 0 = new, unsaved user
        /// <summary>
        /// True while code, not the person at the keyboard, is filling controls. Every change
        /// handler returns early while it is set, so loading a user never marks the form dirty and
        /// never re-enters user selection. Each setter resets it in a finally block.
        /// </summary>
        private bool loading;
        /// <summary>
        /// Set by any watched editor, group tick or grid cell edit. Cleared only after a user is
        /// shown or cleared, saved, deleted, or when the person chooses not to save.
        /// </summary>
        private bool dirty;
        /// <summary>
        /// Rows from GetGroups, read for GroupID and GroupName when the tick list is built.
        /// </summary>
        private DataTable groups;
        /// <summary>
        /// Stays true only while the previous row is refocused, so the FocusedRowChanged that this
        /// raises does not ask about unsaved changes a second time.
        /// </summary>
        private bool switchingBack; // guards the list selection while we cancel a move

        public frmUserAccountsN()
        {
            // Only builds the controls and wires their handlers; no data is read until the Load
            // event.
            InitializeComponent();
        }

        private void frmUserAccountsN_Load(object sender, EventArgs e)
        {
            // The setup below runs with loading set, so filling the warehouse combo cannot mark
            // the form dirty.
            loading = true;
            try
            {
                cboDefaultWarehouse.Properties.Items.Clear();
                // The known warehouse names become the default-warehouse choices; SetWarehouse may
                // add more later.
                cboDefaultWarehouse.Properties.Items.AddRange(UserAccountsDL.GetWarehouseNames().ToArray());

                LoadGroupList();
                // Change watchers are attached once, after InitializeComponent has created every
                // editor; calling this again would attach a second handler to each editor.
                WatchForChanges(this);
            }
            finally
            {
                loading = false;
            }

            // Runs outside the loading block because LoadUserList sets and clears the flag itself
            // and then shows the first focused user.
            LoadUserList(0);
        }

        // ------------------------------------------------------------------
        // Users list
        // ------------------------------------------------------------------

        private void LoadGroupList()
        {
            groups = UserAccountsDL.GetGroups();

            clbGroups.Items.Clear();
            foreach (DataRow g in groups.Rows)
            {
                // Each item's Value is the int GroupID, which ShowUser, CheckedGroupIds and
                // RightsOfGroup cast back, and its Description is the group name that the rights
                // preview lists under Granted by.
                clbGroups.Items.Add(new CheckedListBoxItem(
                    Convert.ToInt32(g["GroupID"]), Convert.ToString(g["GroupName"]), CheckState.Unchecked));
            }
        }

        /// <summary>
        /// Rebinds the user grid and shows one user: the row for selectUserId if it is in the list,
        /// otherwise whichever row the grid focuses, or an empty form when the list is empty.
        /// </summary>
        private void LoadUserList(int selectUserId)
        {
            loading = true;
            try
            {
                // The argument is true when the box is unticked, so by default only active users
                // are listed.
                DataTable users = UserAccountsDL.GetUsers(!chkShowInactive.Checked);
                gcUsers.DataSource = users;

                // An id of 0 skips the lookup. A user hidden by the filter gives a negative handle
                // and leaves the grid's own focus in place.
                int row = selectUserId == 0 ? -1 : gvUsers.LocateByValue("UserID", selectUserId);
                if (row >= 0)
                    gvUsers.FocusedRowHandle = row;
            }
            finally
            {
                loading = false;
            }

            // Focus changes raised during the rebind were ignored because of loading, so the
            // focused user is shown explicitly here, once.
            DataRow focused = gvUsers.GetFocusedDataRow();
            if (focused != null)
                ShowUser(Convert.ToInt32(focused["UserID"]));
            else
                ClearUser();
        }

        private void chkShowInactive_CheckedChanged(object sender, EventArgs e)
        {
            // The reload replaces the shown user, so pending edits must be settled before the
            // filter takes effect.
            if (!ConfirmDiscardChanges())
                return;

            // Passes the current id so the same user stays selected when they are still listed; 0
            // for an unsaved user falls back to the grid's focus.
            LoadUserList(currentUserId);
        }

        private void gvUsers_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // loading covers the rebinds done by LoadUserList; switchingBack covers the refocus
            // done below.
            if (loading || switchingBack)
                return;

            DataRow clicked = gvUsers.GetFocusedDataRow();
            int clickedId = clicked == null ? 0 : Convert.ToInt32(clicked["UserID"]);

            // A user with unsaved changes may not lose them just by being deselected.
            if (!ConfirmDiscardChanges())
            {
                switchingBack = true;
                // Puts the highlight back on the row whose edits are still in the editors, so the
                // list and the form keep showing the same user.
                gvUsers.FocusedRowHandle = e.PrevFocusedRowHandle;
                switchingBack = false;
                return;
            }

            // Saving reloads the list on the saved user, so the clicked user is refocused here.
            int clickedRow = clickedId == 0 ? -1 : gvUsers.LocateByValue("UserID", clickedId);
            if (clickedRow >= 0 && clickedRow != gvUsers.FocusedRowHandle)
            {
                switchingBack = true;
                gvUsers.FocusedRowHandle = clickedRow;
                switchingBack = false;
            }

            DataRow focused = gvUsers.GetFocusedDataRow();
            if (focused != null)
                ShowUser(Convert.ToInt32(focused["UserID"]));
        }

        // ------------------------------------------------------------------
        // Show / clear a user
        // ------------------------------------------------------------------

        private void ShowUser(int userId)
        {
            // A user missing from the database, for example one deleted elsewhere, empties the
            // form rather than showing stale values.
            UserAccount user = UserAccountsDL.GetUser(userId);
            if (user == null)
            {
                ClearUser();
                return;
            }

            loading = true;
            try
            {
                // Set first, so the id matches the controls for everything that reads it after
                // this block.
                currentUserId = user.UserID;

                txtUsername.Text = user.Username;
                // The three password fields are filled with the stored values and shown masked.
                txtPassword.Text = user.Password;
                txtSuperPassword.Text = user.SuperPassword;
                txtFACPassword.Text = user.FACPassword;
                txtTitle.Text = user.Title;
                txtInitial.Text = user.Initial;
                txtFirstname.Text = user.Firstname;
                txtSurname.Text = user.Surname;
                txtEmail.Text = user.EMail;
                txtCellNumber.Text = user.CellNumber;
                // Goes through SetWarehouse so that a default not among the known names still
                // displays.
                SetWarehouse(user.DefaultWarehouse);
                // The record holds doubles and the spin editors take decimals, so each numeric
                // field is cast here and cast back in SaveUser.
                spnTechniciansCost.Value = (decimal)user.TechniciansCost;
                chkActive.Checked = user.Active;
                chkTechnician.Checked = user.Technician;
                chkSalesman.Checked = user.Salesman;
                chkExternalSalesman.Checked = user.ExternalSalesman;
                chkPOSOnly.Checked = user.POSOnly;
                memoNotes.Text = user.Notes;
                txtNewNote.Text = "";

                chkEnableCommStruct.Checked = user.EnableCommStruct;
                spnCommissionPerc.Value = (decimal)user.CommissionPerc;
                spnSalesTarget1.Value = (decimal)user.SalesTarget1;
                spnSalesTarget2.Value = (decimal)user.SalesTarget2;
                spnSalesTarget3.Value = (decimal)user.SalesTarget3;
                spnCommissionPerc1.Value = (decimal)user.CommissionPerc1;
                spnCommissionPerc2.Value = (decimal)user.CommissionPerc2;
                spnCommissionPerc3.Value = (decimal)user.CommissionPerc3;
                dteLastCommPaid.EditValue = user.LastCommPaid;

                List<int> memberOf = UserAccountsDL.GetUserGroupIds(userId);
                foreach (CheckedListBoxItem item in clbGroups.Items)
                    item.CheckState = memberOf.Contains((int)item.Value) ? CheckState.Checked : CheckState.Unchecked;

                LoadWarehouses(UserAccountsDL.GetUserWarehouses(userId));
                gcMessages.DataSource = UserAccountsDL.GetMessageSubscriptions(userId);
                // The extra addresses are shown one per line; SaveUser reads them back line by
                // line from memoEmails.Lines.
                memoEmails.Text = string.Join(Environment.NewLine, UserAccountsDL.GetUserEmails(userId));

                txtUsername.Properties.ReadOnly = false;
            }
            finally
            {
                loading = false;
            }

            // Reset after the block so a freshly shown user starts with no unsaved edits.
            dirty = false;
            // Redraws the rights preview from the ticks that were just set, since group-tick
            // events were ignored while loading.
            RefreshEffectiveRights();
            UpdateButtons();
        }

        /// <summary>
        /// Puts the form into new-user state: id 0, empty fields, Active ticked, no groups or
        /// linked warehouses. Saving from this state goes out with UserID 0.
        /// </summary>
        private void ClearUser()
        {
            loading = true;
            try
            {
                currentUserId = 0;

                foreach (TextEdit t in new[] { txtUsername, txtPassword, txtSuperPassword, txtFACPassword,
                    txtTitle, txtInitial, txtFirstname, txtSurname, txtEmail, txtCellNumber, txtNewNote })
                    t.Text = "";

                cboDefaultWarehouse.EditValue = null;
                spnTechniciansCost.Value = spnCommissionPerc.Value = spnSalesTarget1.Value = spnSalesTarget2.Value =
                    spnSalesTarget3.Value = spnCommissionPerc1.Value = spnCommissionPerc2.Value = spnCommissionPerc3.Value = 0;
                chkActive.Checked = true;
                chkTechnician.Checked = chkSalesman.Checked = chkExternalSalesman.Checked = chkPOSOnly.Checked = false;
                chkEnableCommStruct.Checked = false;
                dteLastCommPaid.EditValue = null;
                memoNotes.Text = "";
                memoEmails.Text = "";

                foreach (CheckedListBoxItem item in clbGroups.Items)
                    item.CheckState = CheckState.Unchecked;

                // An empty link map gives one row per known warehouse, every one unlinked and
                // inactive.
                LoadWarehouses(new Dictionary<string, bool>());
                // Id 0 is the id this form uses for an unsaved user, so the subscriptions grid
                // stays bound when a new user is started.
                gcMessages.DataSource = UserAccountsDL.GetMessageSubscriptions(0);
            }
            finally
            {
                loading = false;
            }

            dirty = false;
            RefreshEffectiveRights();
            UpdateButtons();
        }

        private void SetWarehouse(string warehouse)
        {
            // Adds a stored default that is missing from the list. For example, with choices A and
            // B and a stored default of OLD, OLD is appended and selected, so saving unchanged
            // writes OLD back.
            if (!string.IsNullOrEmpty(warehouse) && !cboDefaultWarehouse.Properties.Items.Contains(warehouse))
                cboDefaultWarehouse.Properties.Items.Add(warehouse);

            // An empty or null warehouse leaves the combo blank, and SaveUser then refuses to save
            // until one is chosen.
            cboDefaultWarehouse.EditValue = string.IsNullOrEmpty(warehouse) ? null : (object)warehouse;
        }

        private void LoadWarehouses(Dictionary<string, bool> linked)
        {
            // Every known warehouse plus any the user is already linked to; a
            // warehouse shows as active only where the user's link says so.
            DataTable warehouses = new DataTable();
            warehouses.Columns.Add("Warehouse", typeof(string));
            warehouses.Columns.Add("Linked", typeof(bool));
            warehouses.Columns.Add("Active", typeof(bool));

            // Names are merged without regard to case, so A and a give one row. Example: known {A,
            // B} with links {B: true, C: false} gives rows A (unlinked, inactive), B (linked,
            // active) and C (linked, inactive).
            foreach (string warehouse in UserAccountsDL.GetWarehouseNames().Union(linked.Keys, StringComparer.OrdinalIgnoreCase))
                warehouses.Rows.Add(warehouse, linked.ContainsKey(warehouse), linked.ContainsKey(warehouse) && linked[warehouse]);

            gcWarehouses.DataSource = warehouses;
        }

        private void UpdateButtons()
        {
            // Delete and Add Note work on a stored user, so both are disabled for an unsaved one.
            btnDelete.Enabled = currentUserId != 0;
            btnAddNote.Enabled = currentUserId != 0;
        }

        // ------------------------------------------------------------------
        // Groups and effective rights
        // ------------------------------------------------------------------

        private List<int> CheckedGroupIds()
        {
            // Only fully Checked items count; this list is what SaveUser stores as the user's
            // groups.
            return clbGroups.Items.Cast<CheckedListBoxItem>()
                .Where(i => i.CheckState == CheckState.Checked)
                .Select(i => (int)i.Value).ToList();
        }

        /// <summary>
        /// Rights per group id, fetched on first use and kept for the life of the form. The preview
        /// looks a group up once for every right it checks, so the cache avoids repeated fetches.
        /// </summary>
        private readonly Dictionary<int, Dictionary<string, int>> groupRightsCache = new Dictionary<int, Dictionary<string, int>>();

        private Dictionary<string, int> RightsOfGroup(int groupId)
        {
            if (!groupRightsCache.TryGetValue(groupId, out Dictionary<string, int> rights))
            {
                // The returned map is keyed by rights column name; the preview reads boolean
                // columns through UserRightDef.Column and the two limit columns by name.
                rights = UserAccountsDL.GetGroupRights(groupId);
                groupRightsCache[groupId] = rights;
            }
            return rights;
        }

        /// <summary>
        /// Rebuilds the preview grid and the limits label from the currently ticked groups. It does
        /// not touch dirty, so callers decide whether the refresh counts as an edit.
        /// </summary>
        private void RefreshEffectiveRights()
        {
            List<CheckedListBoxItem> checkedItems = clbGroups.Items.Cast<CheckedListBoxItem>()
                .Where(i => i.CheckState == CheckState.Checked).ToList();

            DataTable rows = new DataTable();
            rows.Columns.Add("Category", typeof(string));
            rows.Columns.Add("Caption", typeof(string));
            rows.Columns.Add("Allowed", typeof(bool));
            rows.Columns.Add("GrantedBy", typeof(string));

            // Only on/off rights become rows; numeric limit rights are summarised in the label
            // instead.
            foreach (UserRightDef def in UserRightsCatalog.All.Where(d => d.Kind == UserRightKind.Boolean))
            {
                // A right is allowed when any ticked group holds a non-zero value for it. Example:
                // Sales has 1 and Stock has 0 for a right, both ticked, so the row shows Allowed
                // with Granted by "Sales".
                List<string> grantedBy = checkedItems
                    .Where(i => RightsOfGroup((int)(i.Value))[def.Column] != 0)
                    .Select(i => i.Description).ToList();

                rows.Rows.Add(def.Category, def.Caption, grantedBy.Count > 0, string.Join(", ", grantedBy));
            }

            // Replaces the whole table; the grid view groups and sorts it by Category.
            gcEffective.DataSource = rows;

            // The limit rights (maximum discount, maximum purchase order value) are
            // numbers, not ticks: the highest among the ticked groups is shown.
            int maxPercentage = checkedItems.Select(i => RightsOfGroup((int)i.Value)["InvoiceMax"])
                .DefaultIfEmpty(0).Max();
            // DefaultIfEmpty makes both limits 0 when no group is ticked, rather than Max throwing
            // on an empty sequence. With groups whose InvoiceMax values are 10 and 25, the
            // discount shown is 25.
            int maxPoValue = checkedItems.Select(i => RightsOfGroup((int)i.Value)["PurchaseOrderMaxValue"])
                .DefaultIfEmpty(0).Max();
            // N0 prints the order limit as a whole number with group separators.
            lblEffectiveLimits.Text = $"Maximum discount: {maxPercentage} %      Maximum purchase order value: {maxPoValue:N0}";
        }

        private void clbGroups_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (loading)
                return;

            // A group tick is an edit even though it does not change any watched editor's value,
            // so it sets dirty itself before redrawing the preview.
            dirty = true;
            RefreshEffectiveRights();
        }

        /// <summary>
        /// Marks the form dirty whenever any editor changes, so that switching users
        /// or closing asks about unsaved changes.
        /// </summary>
        private void WatchForChanges(Control parent)
        {
            // Recurses through tab pages, group boxes and panels so that nested editors are hooked
            // too. In-grid cell editors are not child controls, so grid edits are tracked by the
            // CellValueChanged handlers instead.
            foreach (Control control in parent.Controls)
            {
                // The filter box is not user data, and the notes editors are written through Add
                // Note, which saves straight away, so none of the three mark the form dirty.
                if (control is BaseEdit editor && editor != chkShowInactive && editor != txtNewNote && editor != memoNotes)
                    editor.EditValueChanged += (s, e) => { if (!loading) dirty = true; };

                WatchForChanges(control);
            }
        }

        private void gvWarehouses_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (loading)
                return;

            dirty = true;

            // The handle may not map to a data row, and then there is nothing to adjust.
            DataRow row = gvWarehouses.GetDataRow(e.RowHandle);
            if (row == null)
                return;

            // A warehouse cannot be active without being linked to the user.
            if (e.Column == colWhActive && (bool)row["Active"])
                row["Linked"] = true;

            if (e.Column == colWhLinked && !(bool)row["Linked"])
                row["Active"] = false;
        }

        private void gvMessages_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Any subscription tick counts as an unsaved edit.
            if (!loading)
                dirty = true;
        }

        // ------------------------------------------------------------------
        // Save / delete / new
        // ------------------------------------------------------------------

        /// <summary>
        /// Asks what to do with unsaved changes. Returns false if the user cancelled
        /// and stays where they are.
        /// </summary>
        private bool ConfirmDiscardChanges()
        {
            // Nothing pending means nothing to ask about, so the caller simply proceeds.
            if (!dirty)
                return true;

            DialogResult answer = XtraMessageBox.Show(
                $"Save the changes to {(currentUserId == 0 ? "the new user" : txtUsername.Text.Trim())}?",
                "User Accounts", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (answer == DialogResult.Cancel)
                return false;

            if (answer == DialogResult.Yes)
                return SaveUser();

            // Choosing No drops the edits: clearing dirty stops the next caller from asking again
            // about the same changes.
            dirty = false;
            return true;
        }

        private void frmUserAccountsN_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling keeps the form open. The Close button and Escape both end up here,
            // because btnClose is the form's CancelButton.
            if (!ConfirmDiscardChanges())
                e.Cancel = true;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            if (!ConfirmDiscardChanges())
                return;

            // Clears the form to id 0, so the next save stores a new user.
            ClearUser();
            tabUser.SelectedTabPage = tpDetails;
            txtUsername.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The true or false result matters only when ConfirmDiscardChanges calls SaveUser;
            // here it is ignored.
            SaveUser();
        }

        private bool SaveUser()
        {
            // Commits any cell still being edited into the bound tables. Without this, a tick that
            // was clicked but not yet committed would be left out of the save.
            gvWarehouses.CloseEditor();
            gvWarehouses.UpdateCurrentRow();
            gvMessages.CloseEditor();
            gvMessages.UpdateCurrentRow();

            string username = txtUsername.Text.Trim();
            // The checks below stop at the first failure, switch to the right tab and focus the
            // offending editor.
            if (username.Length == 0)
                return Invalid("Enter a username.", tpDetails, txtUsername);
            if (txtPassword.Text.Length == 0)
                return Invalid("Enter a password.", tpDetails, txtPassword);
            // The current id is passed along, which is 0 for a new user.
            if (UserAccountsDL.UsernameExists(username, currentUserId))
                return Invalid($"The username {username} is already used by another user.", tpDetails, txtUsername);
            // A null value and a blank value are both refused.
            if (cboDefaultWarehouse.EditValue == null || Convert.ToString(cboDefaultWarehouse.EditValue).Trim().Length == 0)
                return Invalid("Choose a default warehouse. The user cannot log in without one.", tpDetails, cboDefaultWarehouse);

            List<int> groupIds = CheckedGroupIds();
            // Only active users get this warning; an inactive user with no groups saves without a
            // question.
            if (groupIds.Count == 0 && chkActive.Checked)
            {
                DialogResult answer = XtraMessageBox.Show(
                    "This user is not in any rights group, so they will have no rights. Save anyway?",
                    "User Accounts", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Anything other than Yes moves the person to the groups tab to tick one.
                if (answer != DialogResult.Yes)
                {
                    tabUser.SelectedTabPage = tpGroups;
                    return false;
                }
            }

            // Text fields are trimmed except the three passwords and the notes, which are sent
            // exactly as entered.
            UserAccount user = new UserAccount
            {
                UserID = currentUserId,
                Username = username,
                Password = txtPassword.Text,
                SuperPassword = txtSuperPassword.Text,
                FACPassword = txtFACPassword.Text,
                Title = txtTitle.Text.Trim(),
                Initial = txtInitial.Text.Trim(),
                Firstname = txtFirstname.Text.Trim(),
                Surname = txtSurname.Text.Trim(),
                EMail = txtEmail.Text.Trim(),
                CellNumber = txtCellNumber.Text.Trim(),
                Active = chkActive.Checked,
                Notes = memoNotes.Text,
                TechniciansCost = (double)spnTechniciansCost.Value,
                DefaultWarehouse = Convert.ToString(cboDefaultWarehouse.EditValue).Trim(),
                Technician = chkTechnician.Checked,
                Salesman = chkSalesman.Checked,
                ExternalSalesman = chkExternalSalesman.Checked,
                POSOnly = chkPOSOnly.Checked,
                EnableCommStruct = chkEnableCommStruct.Checked,
                CommissionPerc = (double)spnCommissionPerc.Value,
                SalesTarget1 = (double)spnSalesTarget1.Value,
                SalesTarget2 = (double)spnSalesTarget2.Value,
                SalesTarget3 = (double)spnSalesTarget3.Value,
                CommissionPerc1 = (double)spnCommissionPerc1.Value,
                CommissionPerc2 = (double)spnCommissionPerc2.Value,
                CommissionPerc3 = (double)spnCommissionPerc3.Value,
                LastCommPaid = dteLastCommPaid.EditValue == null ? (DateTime?)null : dteLastCommPaid.DateTime.Date
            };

            // Only linked rows are sent, mapping each warehouse name to its Active flag. Keys
            // ignore case, so rows that differ only in case end up as one entry, and the last one
            // read wins.
            Dictionary<string, bool> warehouseLinks = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow row in ((DataTable)gcWarehouses.DataSource).Rows)
                if ((bool)row["Linked"])
                    warehouseLinks[(string)row["Warehouse"]] = (bool)row["Active"];

            try
            {
                // The returned id is used for every later call; for a new user it is the id the
                // save produced rather than 0.
                int userId = UserAccountsDL.SaveUser(user, groupIds, warehouseLinks);
                // Every line of the memo is passed as it stands, including any blank lines.
                UserAccountsDL.SaveUserEmails(userId, memoEmails.Lines);
                // Only ticked subscriptions are sent, as pairs of row ID and MessageClass.
                UserAccountsDL.SaveMessageSubscriptions(userId, ((DataTable)gcMessages.DataSource).Rows.Cast<DataRow>()
                    .Where(r => (bool)r["Subscribed"])
                    .Select(r => new KeyValuePair<int, string>(Convert.ToInt32(r["ID"]), Convert.ToString(r["MessageClass"]))));

                // Editing the logged-in user changes the logged-in user's rights and
                // default warehouse for the rest of their session too.
                if (userId == melvinix.PubClass.PUserID)
                {
                    // Reloads the rights held for the logged-in user, so changes to that user's
                    // groups take effect in this session.
                    melvinix.Classes.Users.GetUserRights(melvinix.PubClass.PUserID);
                    melvinix.PubClass.PMyDefaultWH = user.DefaultWarehouse;
                }

                // Cleared before the filter box is touched. Ticking that box runs
                // chkShowInactive_CheckedChanged, which would otherwise ask about the edits that
                // were just saved.
                dirty = false;
                // A user saved as inactive would drop out of an active-only list, so inactive
                // users are shown and the saved user can still be selected.
                if (!user.Active)
                    chkShowInactive.Checked = true;

                // Reloads the list and reselects the saved user, which also reshows the stored
                // values.
                LoadUserList(userId);
                return true;
            }
            catch (InvalidOperationException ex)
            {
                // Problems raised as InvalidOperationException are shown as a warning with their
                // own message only. Other exception types are not caught here.
                XtraMessageBox.Show(ex.Message, "User Accounts", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            catch (SqlException ex)
            {
                XtraMessageBox.Show("The user was not saved:\n" + ex.Message, "User Accounts", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Always returns false, so each validation failure can be a single return statement.
        /// </summary>
        private bool Invalid(string message, XtraTabPage page, Control focus)
        {
            XtraMessageBox.Show(message, "User Accounts", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            tabUser.SelectedTabPage = page;
            focus.Focus();
            return false;
        }

        private void btnAddNote_Click(object sender, EventArgs e)
        {
            // Notes belong to a stored user; the button is also disabled when no user is stored.
            if (currentUserId == 0)
                return;

            if (txtNewNote.Text.Trim().Length == 0)
            {
                XtraMessageBox.Show("No new note to add.", "Add Note", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The note goes straight in, without disturbing the rest of the edit.
            bool wasDirty = dirty;
            // AddNote returns the full notes text, which replaces the memo. The flag and the saved
            // dirty value make sure adding a note neither marks nor clears the other pending
            // edits.
            loading = true;
            try
            {
                memoNotes.Text = UserAccountsDL.AddNote(currentUserId, melvinix.PubClass.PUserName, txtNewNote.Text.Trim());
                txtNewNote.Text = "";
            }
            finally
            {
                loading = false;
            }
            dirty = wasDirty;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (currentUserId == 0)
                return;

            // The logged-in user is refused before any confirmation is shown.
            if (currentUserId == melvinix.PubClass.PUserID)
            {
                XtraMessageBox.Show("You cannot delete the user you are logged in as.", "User Accounts",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DialogResult answer = XtraMessageBox.Show(
                $"Delete user {txtUsername.Text.Trim()}?\n\nTo keep their history readable, consider unticking Active instead.",
                "User Accounts", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (answer != DialogResult.Yes)
                return;

            try
            {
                // Only InvalidOperationException is caught, and shown as a warning; dirty and the
                // list stay unchanged when it is thrown.
                UserAccountsDL.DeleteUser(currentUserId);
                dirty = false;
                // Reloads with no id, so the grid's own focused row is shown next.
                LoadUserList(0);
            }
            catch (InvalidOperationException ex)
            {
                XtraMessageBox.Show(ex.Message, "User Accounts", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Deletes every user (other than the one logged in) with no invoices, quotes,
        /// credit notes, payments, orders, GRVs, stock or job card records against
        /// them, after confirmation, and says how many went.
        /// </summary>
        private void btnRemoveUnused_Click(object sender, EventArgs e)
        {
            // The list is reloaded at the end, so pending edits must be settled first.
            if (!ConfirmDiscardChanges())
                return;

            Cursor = Cursors.WaitCursor;
            List<DataRow> unused;
            try
            {
                // The logged-in user is dropped from the candidates even when they have no
                // transactions.
                unused = UserAccountsDL.GetUsersWithoutTransactions().Rows.Cast<DataRow>()
                    .Where(r => Convert.ToInt32(r["UserID"]) != melvinix.PubClass.PUserID).ToList();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("The users' transactions could not be checked.\n\n" + ex.Message,
                    "Remove Unused Users", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // The cursor is restored whether or not the query succeeded.
                Cursor = Cursors.Default;
            }

            if (unused.Count == 0)
            {
                XtraMessageBox.Show("Every user has made at least one transaction. Nothing to remove.",
                    "Remove Unused Users", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // At most 25 users are named in the question. With 30 candidates the text shows 25
            // lines followed by "... and 5 more".
            string listed = string.Join("\n", unused.Take(25).Select(r =>
                {
                    string realName = Convert.ToString(r["FullName"]).Trim();
                    // Each line shows the username, the name in brackets when one is present, and
                    // a marker for inactive users.
                    return "  " + Convert.ToString(r["Username"]).Trim()
                        + (realName.Length > 0 ? " (" + realName + ")" : "")
                        + (Convert.ToBoolean(r["Active"]) ? "" : " - inactive");
                }));
            if (unused.Count > 25)
                listed += "\n  ... and " + (unused.Count - 25) + " more";

            // Button2 makes No the default, so pressing Enter does not delete anything.
            DialogResult answer = XtraMessageBox.Show(
                $"{unused.Count} user(s) never made a transaction in Melvinix (no invoices, quotes, "
                + $"credit notes, payments, orders, GRVs, stock or job card records):\n\n{listed}\n\n"
                + "Delete them? This cannot be undone.",
                "Remove Unused Users", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            if (answer != DialogResult.Yes)
                return;

            try
            {
                // All ids are passed in one call. If it throws, the method stops here, with no
                // audit line and no reload.
                UserAccountsDL.DeleteUsers(unused.Select(r => Convert.ToInt32(r["UserID"])));
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("No users were deleted.\n\n" + ex.Message,
                    "Remove Unused Users", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Record who was removed and how many. Best-effort: a failure to write the
            // history line does not undo a delete that already happened, and must not
            // tell the user the cleanup failed.
            try
            {
                // Usernames are trimmed and comma-joined, then cut to their first 250 characters;
                // a 300-character list keeps only the first 250.
                string removed = string.Join(", ", unused.Select(r => Convert.ToString(r["Username"])).Select(u => u.Trim()));
                // The count goes into its own argument, so the full number is recorded even when
                // the name list is cut short.
                new AuditTrail().Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Administration,
                    AuditTrail.ActionType.Delete, unused.Count + " unused users", AuditTrail.ObjectType.User,
                    removed.Length > 250 ? removed.Substring(0, 250) : removed, "", "", "Remove Unused Users", (SqlConnection)null);
            }
            catch (Exception)
            {
            }

            // If the user shown before was among those deleted, the lookup finds no row and
            // whichever row the grid focuses is shown instead.
            dirty = false;
            LoadUserList(currentUserId);
            XtraMessageBox.Show($"{unused.Count} unused user(s) deleted.", "Remove Unused Users",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing goes through frmUserAccountsN_FormClosing, which may cancel it.
            Close();
        }

        // ------------------------------------------------------------------
        // Layout
        // ------------------------------------------------------------------

        private IContainer components;
        private PanelControl pnlButtons;
        private SimpleButton btnClose;
        private SimpleButton btnDelete;
        private SimpleButton btnSave;
        private SimpleButton btnNew;
        private SimpleButton btnRemoveUnused;
        private GroupControl grpUsers;
        private GridControl gcUsers;
        private GridView gvUsers;
        private GridColumn colUsername;
        private GridColumn colFullName;
        private GridColumn colGroups;
        private PanelControl pnlUserFilter;
        private CheckEdit chkShowInactive;
        private XtraTabControl tabUser;
        private XtraTabPage tpDetails;
        private GroupControl grpNotes;
        private MemoEdit memoNotes;
        private PanelControl pnlAddNote;
        private SimpleButton btnAddNote;
        private TextEdit txtNewNote;
        private CheckEdit chkPOSOnly;
        private CheckEdit chkExternalSalesman;
        private CheckEdit chkSalesman;
        private CheckEdit chkTechnician;
        private CheckEdit chkActive;
        private SpinEdit spnTechniciansCost;
        private LabelControl lblTechniciansCost;
        private ComboBoxEdit cboDefaultWarehouse;
        private LabelControl lblDefaultWarehouse;
        private TextEdit txtCellNumber;
        private LabelControl lblCellNumber;
        private TextEdit txtEmail;
        private LabelControl lblEmail;
        private TextEdit txtSurname;
        private LabelControl lblSurname;
        private TextEdit txtFirstname;
        private LabelControl lblFirstname;
        private TextEdit txtInitial;
        private LabelControl lblInitial;
        private TextEdit txtTitle;
        private LabelControl lblTitle;
        private TextEdit txtFACPassword;
        private LabelControl lblFACPassword;
        private TextEdit txtSuperPassword;
        private LabelControl lblSuperPassword;
        private TextEdit txtPassword;
        private LabelControl lblPassword;
        private TextEdit txtUsername;
        private LabelControl lblUsername;
        private XtraTabPage tpGroups;
        private GroupControl grpEffective;
        private GridControl gcEffective;
        private GridView gvEffective;
        private GridColumn colEffCategory;
        private GridColumn colEffCaption;
        private GridColumn colEffAllowed;
        private GridColumn colEffGrantedBy;
        private PanelControl pnlEffectiveLimits;
        private LabelControl lblEffectiveLimits;
        private GroupControl grpMemberOf;
        private CheckedListBoxControl clbGroups;
        private XtraTabPage tpWarehouses;
        private GridControl gcWarehouses;
        private GridView gvWarehouses;
        private GridColumn colWhName;
        private GridColumn colWhLinked;
        /// <summary>
        /// The warehouse change handler compares e.Column against this column and colWhLinked, so
        /// both fields must stay the ones bound to Active and Linked.
        /// </summary>
        private GridColumn colWhActive;
        private XtraTabPage tpCommission;
        private DateEdit dteLastCommPaid;
        private LabelControl lblLastCommPaid;
        private SpinEdit spnCommissionPerc3;
        private SpinEdit spnCommissionPerc2;
        private SpinEdit spnCommissionPerc1;
        private SpinEdit spnSalesTarget3;
        private SpinEdit spnSalesTarget2;
        private SpinEdit spnSalesTarget1;
        private LabelControl lblTier3;
        private LabelControl lblTier2;
        private LabelControl lblTier1;
        private LabelControl lblTierCommission;
        private LabelControl lblTierTarget;
        private SpinEdit spnCommissionPerc;
        private LabelControl lblCommissionPerc;
        private CheckEdit chkEnableCommStruct;
        private XtraTabPage tpMessages;
        private GroupControl grpEmails;
        private MemoEdit memoEmails;
        private GroupControl grpMessages;
        private GridControl gcMessages;
        private GridView gvMessages;
        private GridColumn colMsgClass;
        private GridColumn colMsgSubscribed;

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when it exists; the controls themselves
            // are disposed by the base form.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and lays it out, and wires the form's events to the handlers
        /// above: user focus, group ticks, warehouse and message cell edits, the buttons, Load and
        /// FormClosing. It also makes btnClose the CancelButton and sets clbGroups to tick on a
        /// single click.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmUserAccountsN));
            this.pnlButtons = new PanelControl();
            this.btnClose = new SimpleButton();
            this.btnDelete = new SimpleButton();
            this.btnSave = new SimpleButton();
            this.btnNew = new SimpleButton();
            this.btnRemoveUnused = new SimpleButton();
            this.grpUsers = new GroupControl();
            this.gcUsers = new GridControl();
            this.gvUsers = new GridView();
            this.colUsername = new GridColumn();
            this.colFullName = new GridColumn();
            this.colGroups = new GridColumn();
            this.pnlUserFilter = new PanelControl();
            this.chkShowInactive = new CheckEdit();
            this.tabUser = new XtraTabControl();
            this.tpDetails = new XtraTabPage();
            this.grpNotes = new GroupControl();
            this.memoNotes = new MemoEdit();
            this.pnlAddNote = new PanelControl();
            this.btnAddNote = new SimpleButton();
            this.txtNewNote = new TextEdit();
            this.chkPOSOnly = new CheckEdit();
            this.chkExternalSalesman = new CheckEdit();
            this.chkSalesman = new CheckEdit();
            this.chkTechnician = new CheckEdit();
            this.chkActive = new CheckEdit();
            this.spnTechniciansCost = new SpinEdit();
            this.lblTechniciansCost = new LabelControl();
            this.cboDefaultWarehouse = new ComboBoxEdit();
            this.lblDefaultWarehouse = new LabelControl();
            this.txtCellNumber = new TextEdit();
            this.lblCellNumber = new LabelControl();
            this.txtEmail = new TextEdit();
            this.lblEmail = new LabelControl();
            this.txtSurname = new TextEdit();
            this.lblSurname = new LabelControl();
            this.txtFirstname = new TextEdit();
            this.lblFirstname = new LabelControl();
            this.txtInitial = new TextEdit();
            this.lblInitial = new LabelControl();
            this.txtTitle = new TextEdit();
            this.lblTitle = new LabelControl();
            this.txtFACPassword = new TextEdit();
            this.lblFACPassword = new LabelControl();
            this.txtSuperPassword = new TextEdit();
            this.lblSuperPassword = new LabelControl();
            this.txtPassword = new TextEdit();
            this.lblPassword = new LabelControl();
            this.txtUsername = new TextEdit();
            this.lblUsername = new LabelControl();
            this.tpGroups = new XtraTabPage();
            this.grpEffective = new GroupControl();
            this.gcEffective = new GridControl();
            this.gvEffective = new GridView();
            this.colEffCategory = new GridColumn();
            this.colEffCaption = new GridColumn();
            this.colEffAllowed = new GridColumn();
            this.colEffGrantedBy = new GridColumn();
            this.pnlEffectiveLimits = new PanelControl();
            this.lblEffectiveLimits = new LabelControl();
            this.grpMemberOf = new GroupControl();
            this.clbGroups = new CheckedListBoxControl();
            this.tpWarehouses = new XtraTabPage();
            this.gcWarehouses = new GridControl();
            this.gvWarehouses = new GridView();
            this.colWhName = new GridColumn();
            this.colWhLinked = new GridColumn();
            this.colWhActive = new GridColumn();
            this.tpCommission = new XtraTabPage();
            this.dteLastCommPaid = new DateEdit();
            this.lblLastCommPaid = new LabelControl();
            this.spnCommissionPerc3 = new SpinEdit();
            this.spnCommissionPerc2 = new SpinEdit();
            this.spnCommissionPerc1 = new SpinEdit();
            this.spnSalesTarget3 = new SpinEdit();
            this.spnSalesTarget2 = new SpinEdit();
            this.spnSalesTarget1 = new SpinEdit();
            this.lblTier3 = new LabelControl();
            this.lblTier2 = new LabelControl();
            this.lblTier1 = new LabelControl();
            this.lblTierCommission = new LabelControl();
            this.lblTierTarget = new LabelControl();
            this.spnCommissionPerc = new SpinEdit();
            this.lblCommissionPerc = new LabelControl();
            this.chkEnableCommStruct = new CheckEdit();
            this.tpMessages = new XtraTabPage();
            this.grpEmails = new GroupControl();
            this.memoEmails = new MemoEdit();
            this.grpMessages = new GroupControl();
            this.gcMessages = new GridControl();
            this.gvMessages = new GridView();
            this.colMsgClass = new GridColumn();
            this.colMsgSubscribed = new GridColumn();
            ((ISupportInitialize)this.pnlButtons).BeginInit();
            this.pnlButtons.SuspendLayout();
            ((ISupportInitialize)this.grpUsers).BeginInit();
            this.grpUsers.SuspendLayout();
            ((ISupportInitialize)this.gcUsers).BeginInit();
            ((ISupportInitialize)this.gvUsers).BeginInit();
            ((ISupportInitialize)this.pnlUserFilter).BeginInit();
            this.pnlUserFilter.SuspendLayout();
            ((ISupportInitialize)this.chkShowInactive.Properties).BeginInit();
            ((ISupportInitialize)this.tabUser).BeginInit();
            this.tabUser.SuspendLayout();
            this.tpDetails.SuspendLayout();
            ((ISupportInitialize)this.grpNotes).BeginInit();
            this.grpNotes.SuspendLayout();
            ((ISupportInitialize)this.memoNotes.Properties).BeginInit();
            ((ISupportInitialize)this.pnlAddNote).BeginInit();
            this.pnlAddNote.SuspendLayout();
            ((ISupportInitialize)this.txtNewNote.Properties).BeginInit();
            ((ISupportInitialize)this.chkPOSOnly.Properties).BeginInit();
            ((ISupportInitialize)this.chkExternalSalesman.Properties).BeginInit();
            ((ISupportInitialize)this.chkSalesman.Properties).BeginInit();
            ((ISupportInitialize)this.chkTechnician.Properties).BeginInit();
            ((ISupportInitialize)this.chkActive.Properties).BeginInit();
            ((ISupportInitialize)this.spnTechniciansCost.Properties).BeginInit();
            ((ISupportInitialize)this.cboDefaultWarehouse.Properties).BeginInit();
            ((ISupportInitialize)this.txtCellNumber.Properties).BeginInit();
            ((ISupportInitialize)this.txtEmail.Properties).BeginInit();
            ((ISupportInitialize)this.txtSurname.Properties).BeginInit();
            ((ISupportInitialize)this.txtFirstname.Properties).BeginInit();
            ((ISupportInitialize)this.txtInitial.Properties).BeginInit();
            ((ISupportInitialize)this.txtTitle.Properties).BeginInit();
            ((ISupportInitialize)this.txtFACPassword.Properties).BeginInit();
            ((ISupportInitialize)this.txtSuperPassword.Properties).BeginInit();
            ((ISupportInitialize)this.txtPassword.Properties).BeginInit();
            ((ISupportInitialize)this.txtUsername.Properties).BeginInit();
            this.tpGroups.SuspendLayout();
            ((ISupportInitialize)this.grpEffective).BeginInit();
            this.grpEffective.SuspendLayout();
            ((ISupportInitialize)this.gcEffective).BeginInit();
            ((ISupportInitialize)this.gvEffective).BeginInit();
            ((ISupportInitialize)this.pnlEffectiveLimits).BeginInit();
            this.pnlEffectiveLimits.SuspendLayout();
            ((ISupportInitialize)this.grpMemberOf).BeginInit();
            this.grpMemberOf.SuspendLayout();
            ((ISupportInitialize)this.clbGroups).BeginInit();
            this.tpWarehouses.SuspendLayout();
            ((ISupportInitialize)this.gcWarehouses).BeginInit();
            ((ISupportInitialize)this.gvWarehouses).BeginInit();
            this.tpCommission.SuspendLayout();
            ((ISupportInitialize)this.dteLastCommPaid.Properties).BeginInit();
            ((ISupportInitialize)this.dteLastCommPaid.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)this.spnCommissionPerc3.Properties).BeginInit();
            ((ISupportInitialize)this.spnCommissionPerc2.Properties).BeginInit();
            ((ISupportInitialize)this.spnCommissionPerc1.Properties).BeginInit();
            ((ISupportInitialize)this.spnSalesTarget3.Properties).BeginInit();
            ((ISupportInitialize)this.spnSalesTarget2.Properties).BeginInit();
            ((ISupportInitialize)this.spnSalesTarget1.Properties).BeginInit();
            ((ISupportInitialize)this.spnCommissionPerc.Properties).BeginInit();
            ((ISupportInitialize)this.chkEnableCommStruct.Properties).BeginInit();
            this.tpMessages.SuspendLayout();
            ((ISupportInitialize)this.grpEmails).BeginInit();
            this.grpEmails.SuspendLayout();
            ((ISupportInitialize)this.memoEmails.Properties).BeginInit();
            ((ISupportInitialize)this.grpMessages).BeginInit();
            this.grpMessages.SuspendLayout();
            ((ISupportInitialize)this.gcMessages).BeginInit();
            ((ISupportInitialize)this.gvMessages).BeginInit();
            this.SuspendLayout();
            //
            // pnlButtons
            //
            this.pnlButtons.Controls.Add(this.btnRemoveUnused);
            this.pnlButtons.Controls.Add(this.btnNew);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Controls.Add(this.btnDelete);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Location = new Point(0, 650);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(1100, 30);
            this.pnlButtons.TabIndex = 2;
            //
            // btnClose
            //
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Dock = DockStyle.Left;
            this.btnClose.ImageOptions.Image = (Image)resources.GetObject("btnClose.ImageOptions.Image");
            this.btnClose.Location = new Point(2, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(90, 26);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            //
            // btnDelete
            //
            this.btnDelete.Dock = DockStyle.Right;
            this.btnDelete.ImageOptions.Image = (Image)resources.GetObject("btnDelete.ImageOptions.Image");
            this.btnDelete.Location = new Point(918, 2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(90, 26);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            //
            // btnSave
            //
            this.btnSave.Dock = DockStyle.Right;
            this.btnSave.ImageOptions.Image = (Image)resources.GetObject("btnSave.ImageOptions.Image");
            this.btnSave.Location = new Point(1008, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(90, 26);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            //
            // btnNew
            //
            this.btnNew.Dock = DockStyle.Right;
            this.btnNew.ImageOptions.Image = (Image)resources.GetObject("btnNew.ImageOptions.Image");
            this.btnNew.Location = new Point(828, 2);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(90, 26);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "New User";
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            //
            // btnRemoveUnused
            //
            this.btnRemoveUnused.Dock = DockStyle.Right;
            this.btnRemoveUnused.Location = new Point(678, 2);
            this.btnRemoveUnused.Name = "btnRemoveUnused";
            this.btnRemoveUnused.Size = new Size(150, 26);
            this.btnRemoveUnused.TabIndex = 4;
            this.btnRemoveUnused.Text = "Remove Unused Users";
            this.btnRemoveUnused.ToolTip = "Delete users who never made a transaction in Melvinix";
            this.btnRemoveUnused.Click += new EventHandler(this.btnRemoveUnused_Click);
            //
            // grpUsers
            //
            this.grpUsers.Controls.Add(this.gcUsers);
            this.grpUsers.Controls.Add(this.pnlUserFilter);
            this.grpUsers.Dock = DockStyle.Left;
            this.grpUsers.Location = new Point(0, 0);
            this.grpUsers.Name = "grpUsers";
            this.grpUsers.Size = new Size(320, 650);
            this.grpUsers.TabIndex = 0;
            this.grpUsers.Text = "Users";
            //
            // gcUsers
            //
            this.gcUsers.Dock = DockStyle.Fill;
            this.gcUsers.Location = new Point(2, 57);
            this.gcUsers.MainView = this.gvUsers;
            this.gcUsers.Name = "gcUsers";
            this.gcUsers.Size = new Size(316, 591);
            this.gcUsers.TabIndex = 1;
            this.gcUsers.ViewCollection.AddRange(new BaseView[] { this.gvUsers });
            //
            // gvUsers
            //
            this.gvUsers.Columns.AddRange(new GridColumn[] { this.colUsername, this.colFullName, this.colGroups });
            this.gvUsers.GridControl = this.gcUsers;
            this.gvUsers.Name = "gvUsers";
            this.gvUsers.OptionsBehavior.Editable = false;
            this.gvUsers.OptionsFind.AlwaysVisible = true;
            this.gvUsers.OptionsView.ShowGroupPanel = false;
            this.gvUsers.OptionsView.ShowIndicator = false;
            this.gvUsers.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gvUsers_FocusedRowChanged);
            //
            // colUsername
            //
            this.colUsername.Caption = "Username";
            this.colUsername.FieldName = "Username";
            this.colUsername.Name = "colUsername";
            this.colUsername.Visible = true;
            this.colUsername.VisibleIndex = 0;
            this.colUsername.Width = 90;
            //
            // colFullName
            //
            this.colFullName.Caption = "Name";
            this.colFullName.FieldName = "FullName";
            this.colFullName.Name = "colFullName";
            this.colFullName.Visible = true;
            this.colFullName.VisibleIndex = 1;
            this.colFullName.Width = 110;
            //
            // colGroups
            //
            this.colGroups.Caption = "Groups";
            this.colGroups.FieldName = "Groups";
            this.colGroups.Name = "colGroups";
            this.colGroups.Visible = true;
            this.colGroups.VisibleIndex = 2;
            this.colGroups.Width = 110;
            //
            // pnlUserFilter
            //
            this.pnlUserFilter.Controls.Add(this.chkShowInactive);
            this.pnlUserFilter.Dock = DockStyle.Top;
            this.pnlUserFilter.Location = new Point(2, 23);
            this.pnlUserFilter.Name = "pnlUserFilter";
            this.pnlUserFilter.Size = new Size(316, 34);
            this.pnlUserFilter.TabIndex = 0;
            //
            // chkShowInactive
            //
            this.chkShowInactive.Location = new Point(6, 7);
            this.chkShowInactive.Name = "chkShowInactive";
            this.chkShowInactive.Properties.Caption = "Show inactive users";
            this.chkShowInactive.Size = new Size(200, 20);
            this.chkShowInactive.TabIndex = 0;
            this.chkShowInactive.CheckedChanged += new EventHandler(this.chkShowInactive_CheckedChanged);
            //
            // tabUser
            //
            this.tabUser.Dock = DockStyle.Fill;
            this.tabUser.Location = new Point(320, 0);
            this.tabUser.Name = "tabUser";
            this.tabUser.SelectedTabPage = this.tpDetails;
            this.tabUser.Size = new Size(780, 650);
            this.tabUser.TabIndex = 1;
            this.tabUser.TabPages.AddRange(new XtraTabPage[] { this.tpDetails, this.tpGroups, this.tpWarehouses, this.tpCommission, this.tpMessages });
            //
            // tpDetails
            //
            this.tpDetails.Controls.Add(this.grpNotes);
            this.tpDetails.Controls.Add(this.chkPOSOnly);
            this.tpDetails.Controls.Add(this.chkExternalSalesman);
            this.tpDetails.Controls.Add(this.chkSalesman);
            this.tpDetails.Controls.Add(this.chkTechnician);
            this.tpDetails.Controls.Add(this.chkActive);
            this.tpDetails.Controls.Add(this.spnTechniciansCost);
            this.tpDetails.Controls.Add(this.lblTechniciansCost);
            this.tpDetails.Controls.Add(this.cboDefaultWarehouse);
            this.tpDetails.Controls.Add(this.lblDefaultWarehouse);
            this.tpDetails.Controls.Add(this.txtCellNumber);
            this.tpDetails.Controls.Add(this.lblCellNumber);
            this.tpDetails.Controls.Add(this.txtEmail);
            this.tpDetails.Controls.Add(this.lblEmail);
            this.tpDetails.Controls.Add(this.txtSurname);
            this.tpDetails.Controls.Add(this.lblSurname);
            this.tpDetails.Controls.Add(this.txtFirstname);
            this.tpDetails.Controls.Add(this.lblFirstname);
            this.tpDetails.Controls.Add(this.txtInitial);
            this.tpDetails.Controls.Add(this.lblInitial);
            this.tpDetails.Controls.Add(this.txtTitle);
            this.tpDetails.Controls.Add(this.lblTitle);
            this.tpDetails.Controls.Add(this.txtFACPassword);
            this.tpDetails.Controls.Add(this.lblFACPassword);
            this.tpDetails.Controls.Add(this.txtSuperPassword);
            this.tpDetails.Controls.Add(this.lblSuperPassword);
            this.tpDetails.Controls.Add(this.txtPassword);
            this.tpDetails.Controls.Add(this.lblPassword);
            this.tpDetails.Controls.Add(this.txtUsername);
            this.tpDetails.Controls.Add(this.lblUsername);
            this.tpDetails.Name = "tpDetails";
            this.tpDetails.Size = new Size(778, 625);
            this.tpDetails.Text = "Details";
            //
            // grpNotes
            //
            this.grpNotes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grpNotes.Controls.Add(this.memoNotes);
            this.grpNotes.Controls.Add(this.pnlAddNote);
            this.grpNotes.Location = new Point(16, 264);
            this.grpNotes.Name = "grpNotes";
            this.grpNotes.Size = new Size(746, 346);
            this.grpNotes.TabIndex = 16;
            this.grpNotes.Text = "Notes";
            //
            // memoNotes
            //
            this.memoNotes.Dock = DockStyle.Fill;
            this.memoNotes.Location = new Point(2, 23);
            this.memoNotes.Name = "memoNotes";
            this.memoNotes.Properties.ReadOnly = true;
            this.memoNotes.Size = new Size(742, 287);
            this.memoNotes.TabIndex = 0;
            //
            // pnlAddNote
            //
            this.pnlAddNote.Controls.Add(this.btnAddNote);
            this.pnlAddNote.Controls.Add(this.txtNewNote);
            this.pnlAddNote.Dock = DockStyle.Bottom;
            this.pnlAddNote.Location = new Point(2, 310);
            this.pnlAddNote.Name = "pnlAddNote";
            this.pnlAddNote.Size = new Size(742, 34);
            this.pnlAddNote.TabIndex = 1;
            //
            // btnAddNote
            //
            this.btnAddNote.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAddNote.ImageOptions.Image = (Image)resources.GetObject("btnAddNote.ImageOptions.Image");
            this.btnAddNote.Location = new Point(636, 4);
            this.btnAddNote.Name = "btnAddNote";
            this.btnAddNote.Size = new Size(100, 26);
            this.btnAddNote.TabIndex = 1;
            this.btnAddNote.Text = "Add Note";
            this.btnAddNote.Click += new EventHandler(this.btnAddNote_Click);
            //
            // txtNewNote
            //
            this.txtNewNote.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtNewNote.Location = new Point(6, 7);
            this.txtNewNote.Name = "txtNewNote";
            this.txtNewNote.Size = new Size(622, 20);
            this.txtNewNote.TabIndex = 0;
            //
            // chkPOSOnly
            //
            this.chkPOSOnly.Location = new Point(560, 228);
            this.chkPOSOnly.Name = "chkPOSOnly";
            this.chkPOSOnly.Properties.Caption = "POS only";
            this.chkPOSOnly.Size = new Size(120, 20);
            this.chkPOSOnly.TabIndex = 15;
            //
            // chkExternalSalesman
            //
            this.chkExternalSalesman.Location = new Point(400, 228);
            this.chkExternalSalesman.Name = "chkExternalSalesman";
            this.chkExternalSalesman.Properties.Caption = "External sales person";
            this.chkExternalSalesman.Size = new Size(150, 20);
            this.chkExternalSalesman.TabIndex = 14;
            //
            // chkSalesman
            //
            this.chkSalesman.Location = new Point(270, 228);
            this.chkSalesman.Name = "chkSalesman";
            this.chkSalesman.Properties.Caption = "Sales person";
            this.chkSalesman.Size = new Size(120, 20);
            this.chkSalesman.TabIndex = 13;
            //
            // chkTechnician
            //
            this.chkTechnician.Location = new Point(140, 228);
            this.chkTechnician.Name = "chkTechnician";
            this.chkTechnician.Properties.Caption = "Technician";
            this.chkTechnician.Size = new Size(120, 20);
            this.chkTechnician.TabIndex = 12;
            //
            // chkActive
            //
            this.chkActive.Location = new Point(16, 228);
            this.chkActive.Name = "chkActive";
            this.chkActive.Properties.Caption = "Active";
            this.chkActive.Size = new Size(110, 20);
            this.chkActive.TabIndex = 11;
            //
            // spnTechniciansCost
            //
            this.spnTechniciansCost.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spnTechniciansCost.Location = new Point(540, 129);
            this.spnTechniciansCost.Name = "spnTechniciansCost";
            this.spnTechniciansCost.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.spnTechniciansCost.Properties.MaskSettings.Set("mask", "n2");
            this.spnTechniciansCost.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.spnTechniciansCost.Size = new Size(220, 20);
            this.spnTechniciansCost.TabIndex = 10;
            //
            // lblTechniciansCost
            //
            this.lblTechniciansCost.Location = new Point(400, 132);
            this.lblTechniciansCost.Name = "lblTechniciansCost";
            this.lblTechniciansCost.Size = new Size(77, 13);
            this.lblTechniciansCost.TabIndex = 0;
            this.lblTechniciansCost.Text = "Technician cost:";
            //
            // cboDefaultWarehouse
            //
            this.cboDefaultWarehouse.Location = new Point(540, 101);
            this.cboDefaultWarehouse.Name = "cboDefaultWarehouse";
            this.cboDefaultWarehouse.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cboDefaultWarehouse.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.cboDefaultWarehouse.Size = new Size(220, 20);
            this.cboDefaultWarehouse.TabIndex = 9;
            //
            // lblDefaultWarehouse
            //
            this.lblDefaultWarehouse.Location = new Point(400, 104);
            this.lblDefaultWarehouse.Name = "lblDefaultWarehouse";
            this.lblDefaultWarehouse.Size = new Size(95, 13);
            this.lblDefaultWarehouse.TabIndex = 0;
            this.lblDefaultWarehouse.Text = "Default warehouse:";
            //
            // txtCellNumber
            //
            this.txtCellNumber.Location = new Point(540, 73);
            this.txtCellNumber.Name = "txtCellNumber";
            this.txtCellNumber.Properties.MaxLength = 15;
            this.txtCellNumber.Size = new Size(220, 20);
            this.txtCellNumber.TabIndex = 8;
            //
            // lblCellNumber
            //
            this.lblCellNumber.Location = new Point(400, 76);
            this.lblCellNumber.Name = "lblCellNumber";
            this.lblCellNumber.Size = new Size(60, 13);
            this.lblCellNumber.TabIndex = 0;
            this.lblCellNumber.Text = "Cell number:";
            //
            // txtEmail
            //
            this.txtEmail.Location = new Point(540, 45);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Properties.MaxLength = 255;
            this.txtEmail.Size = new Size(220, 20);
            this.txtEmail.TabIndex = 7;
            //
            // lblEmail
            //
            this.lblEmail.Location = new Point(400, 48);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new Size(32, 13);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "E-mail:";
            //
            // txtSurname
            //
            this.txtSurname.Location = new Point(540, 17);
            this.txtSurname.Name = "txtSurname";
            this.txtSurname.Properties.MaxLength = 50;
            this.txtSurname.Size = new Size(220, 20);
            this.txtSurname.TabIndex = 6;
            //
            // lblSurname
            //
            this.lblSurname.Location = new Point(400, 20);
            this.lblSurname.Name = "lblSurname";
            this.lblSurname.Size = new Size(46, 13);
            this.lblSurname.TabIndex = 0;
            this.lblSurname.Text = "Surname:";
            //
            // txtFirstname
            //
            this.txtFirstname.Location = new Point(150, 185);
            this.txtFirstname.Name = "txtFirstname";
            this.txtFirstname.Properties.MaxLength = 50;
            this.txtFirstname.Size = new Size(220, 20);
            this.txtFirstname.TabIndex = 5;
            //
            // lblFirstname
            //
            this.lblFirstname.Location = new Point(16, 188);
            this.lblFirstname.Name = "lblFirstname";
            this.lblFirstname.Size = new Size(54, 13);
            this.lblFirstname.TabIndex = 0;
            this.lblFirstname.Text = "First name:";
            //
            // txtInitial
            //
            this.txtInitial.Location = new Point(150, 157);
            this.txtInitial.Name = "txtInitial";
            this.txtInitial.Properties.MaxLength = 50;
            this.txtInitial.Size = new Size(220, 20);
            this.txtInitial.TabIndex = 4;
            //
            // lblInitial
            //
            this.lblInitial.Location = new Point(16, 160);
            this.lblInitial.Name = "lblInitial";
            this.lblInitial.Size = new Size(35, 13);
            this.lblInitial.TabIndex = 0;
            this.lblInitial.Text = "Initials:";
            //
            // txtTitle
            //
            this.txtTitle.Location = new Point(150, 129);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Properties.MaxLength = 50;
            this.txtTitle.Size = new Size(220, 20);
            this.txtTitle.TabIndex = 3;
            //
            // lblTitle
            //
            this.lblTitle.Location = new Point(16, 132);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(24, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Title:";
            //
            // txtFACPassword
            //
            this.txtFACPassword.Location = new Point(150, 101);
            this.txtFACPassword.Name = "txtFACPassword";
            this.txtFACPassword.Properties.MaxLength = 50;
            this.txtFACPassword.Properties.UseSystemPasswordChar = true;
            this.txtFACPassword.Size = new Size(220, 20);
            this.txtFACPassword.TabIndex = 2;
            //
            // lblFACPassword
            //
            this.lblFACPassword.Location = new Point(16, 104);
            this.lblFACPassword.Name = "lblFACPassword";
            this.lblFACPassword.Size = new Size(73, 13);
            this.lblFACPassword.TabIndex = 0;
            this.lblFACPassword.Text = "FAC password:";
            //
            // txtSuperPassword
            //
            this.txtSuperPassword.Location = new Point(150, 73);
            this.txtSuperPassword.Name = "txtSuperPassword";
            this.txtSuperPassword.Properties.MaxLength = 50;
            this.txtSuperPassword.Properties.UseSystemPasswordChar = true;
            this.txtSuperPassword.Size = new Size(220, 20);
            this.txtSuperPassword.TabIndex = 2;
            //
            // lblSuperPassword
            //
            this.lblSuperPassword.Location = new Point(16, 76);
            this.lblSuperPassword.Name = "lblSuperPassword";
            this.lblSuperPassword.Size = new Size(104, 13);
            this.lblSuperPassword.TabIndex = 0;
            this.lblSuperPassword.Text = "Supervisor password:";
            //
            // txtPassword
            //
            this.txtPassword.Location = new Point(150, 45);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.MaxLength = 50;
            this.txtPassword.Properties.UseSystemPasswordChar = true;
            this.txtPassword.Size = new Size(220, 20);
            this.txtPassword.TabIndex = 1;
            //
            // lblPassword
            //
            this.lblPassword.Location = new Point(16, 48);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(50, 13);
            this.lblPassword.TabIndex = 0;
            this.lblPassword.Text = "Password:";
            //
            // txtUsername
            //
            this.txtUsername.Location = new Point(150, 17);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Properties.MaxLength = 50;
            this.txtUsername.Size = new Size(220, 20);
            this.txtUsername.TabIndex = 0;
            //
            // lblUsername
            //
            this.lblUsername.Location = new Point(16, 20);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new Size(52, 13);
            this.lblUsername.TabIndex = 0;
            this.lblUsername.Text = "Username:";
            //
            // tpGroups
            //
            this.tpGroups.Controls.Add(this.grpEffective);
            this.tpGroups.Controls.Add(this.grpMemberOf);
            this.tpGroups.Name = "tpGroups";
            this.tpGroups.Size = new Size(778, 625);
            this.tpGroups.Text = "Rights Groups";
            //
            // grpEffective
            //
            this.grpEffective.Controls.Add(this.gcEffective);
            this.grpEffective.Controls.Add(this.pnlEffectiveLimits);
            this.grpEffective.Dock = DockStyle.Fill;
            this.grpEffective.Location = new Point(280, 0);
            this.grpEffective.Name = "grpEffective";
            this.grpEffective.Size = new Size(498, 625);
            this.grpEffective.TabIndex = 1;
            this.grpEffective.Text = "Effective rights (everything any ticked group allows)";
            //
            // gcEffective
            //
            this.gcEffective.Dock = DockStyle.Fill;
            this.gcEffective.Location = new Point(2, 57);
            this.gcEffective.MainView = this.gvEffective;
            this.gcEffective.Name = "gcEffective";
            this.gcEffective.Size = new Size(494, 566);
            this.gcEffective.TabIndex = 1;
            this.gcEffective.ViewCollection.AddRange(new BaseView[] { this.gvEffective });
            //
            // gvEffective
            //
            this.gvEffective.Columns.AddRange(new GridColumn[] { this.colEffCategory, this.colEffCaption, this.colEffAllowed, this.colEffGrantedBy });
            this.gvEffective.GridControl = this.gcEffective;
            this.gvEffective.GroupCount = 1;
            this.gvEffective.Name = "gvEffective";
            this.gvEffective.OptionsBehavior.AutoExpandAllGroups = true;
            this.gvEffective.OptionsBehavior.Editable = false;
            this.gvEffective.OptionsView.ShowGroupPanel = false;
            this.gvEffective.OptionsView.ShowIndicator = false;
            this.gvEffective.SortInfo.AddRange(new GridColumnSortInfo[] {
                new GridColumnSortInfo(this.colEffCategory, DevExpress.Data.ColumnSortOrder.Ascending) });
            //
            // colEffCategory
            //
            this.colEffCategory.Caption = "Category";
            this.colEffCategory.FieldName = "Category";
            this.colEffCategory.Name = "colEffCategory";
            this.colEffCategory.Visible = true;
            this.colEffCategory.VisibleIndex = 0;
            //
            // colEffCaption
            //
            this.colEffCaption.Caption = "Right";
            this.colEffCaption.FieldName = "Caption";
            this.colEffCaption.Name = "colEffCaption";
            this.colEffCaption.Visible = true;
            this.colEffCaption.VisibleIndex = 0;
            this.colEffCaption.Width = 220;
            //
            // colEffAllowed
            //
            this.colEffAllowed.Caption = "Allowed";
            this.colEffAllowed.FieldName = "Allowed";
            this.colEffAllowed.Name = "colEffAllowed";
            this.colEffAllowed.Visible = true;
            this.colEffAllowed.VisibleIndex = 1;
            this.colEffAllowed.Width = 60;
            //
            // colEffGrantedBy
            //
            this.colEffGrantedBy.Caption = "Granted by";
            this.colEffGrantedBy.FieldName = "GrantedBy";
            this.colEffGrantedBy.Name = "colEffGrantedBy";
            this.colEffGrantedBy.Visible = true;
            this.colEffGrantedBy.VisibleIndex = 2;
            this.colEffGrantedBy.Width = 200;
            //
            // pnlEffectiveLimits
            //
            this.pnlEffectiveLimits.Controls.Add(this.lblEffectiveLimits);
            this.pnlEffectiveLimits.Dock = DockStyle.Top;
            this.pnlEffectiveLimits.Location = new Point(2, 23);
            this.pnlEffectiveLimits.Name = "pnlEffectiveLimits";
            this.pnlEffectiveLimits.Size = new Size(494, 34);
            this.pnlEffectiveLimits.TabIndex = 0;
            //
            // lblEffectiveLimits
            //
            this.lblEffectiveLimits.Location = new Point(8, 10);
            this.lblEffectiveLimits.Name = "lblEffectiveLimits";
            this.lblEffectiveLimits.Size = new Size(226, 13);
            this.lblEffectiveLimits.TabIndex = 0;
            this.lblEffectiveLimits.Text = "Maximum discount: 0 %   Maximum PO value: 0";
            //
            // grpMemberOf
            //
            this.grpMemberOf.Controls.Add(this.clbGroups);
            this.grpMemberOf.Dock = DockStyle.Left;
            this.grpMemberOf.Location = new Point(0, 0);
            this.grpMemberOf.Name = "grpMemberOf";
            this.grpMemberOf.Size = new Size(280, 625);
            this.grpMemberOf.TabIndex = 0;
            this.grpMemberOf.Text = "Member of (tick one or more groups)";
            //
            // clbGroups
            //
            this.clbGroups.CheckOnClick = true;
            this.clbGroups.Dock = DockStyle.Fill;
            this.clbGroups.Location = new Point(2, 23);
            this.clbGroups.Name = "clbGroups";
            this.clbGroups.Size = new Size(276, 600);
            this.clbGroups.TabIndex = 0;
            this.clbGroups.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.clbGroups_ItemCheck);
            //
            // tpWarehouses
            //
            this.tpWarehouses.Controls.Add(this.gcWarehouses);
            this.tpWarehouses.Name = "tpWarehouses";
            this.tpWarehouses.Size = new Size(778, 625);
            this.tpWarehouses.Text = "Warehouses";
            //
            // gcWarehouses
            //
            this.gcWarehouses.Dock = DockStyle.Fill;
            this.gcWarehouses.Location = new Point(0, 0);
            this.gcWarehouses.MainView = this.gvWarehouses;
            this.gcWarehouses.Name = "gcWarehouses";
            this.gcWarehouses.Size = new Size(778, 625);
            this.gcWarehouses.TabIndex = 0;
            this.gcWarehouses.ViewCollection.AddRange(new BaseView[] { this.gvWarehouses });
            //
            // gvWarehouses
            //
            this.gvWarehouses.Columns.AddRange(new GridColumn[] { this.colWhName, this.colWhLinked, this.colWhActive });
            this.gvWarehouses.GridControl = this.gcWarehouses;
            this.gvWarehouses.Name = "gvWarehouses";
            this.gvWarehouses.OptionsView.ShowGroupPanel = false;
            this.gvWarehouses.OptionsView.ShowIndicator = false;
            this.gvWarehouses.CellValueChanged += new CellValueChangedEventHandler(this.gvWarehouses_CellValueChanged);
            //
            // colWhName
            //
            this.colWhName.Caption = "Warehouse";
            this.colWhName.FieldName = "Warehouse";
            this.colWhName.Name = "colWhName";
            this.colWhName.OptionsColumn.AllowEdit = false;
            this.colWhName.Visible = true;
            this.colWhName.VisibleIndex = 0;
            this.colWhName.Width = 300;
            //
            // colWhLinked
            //
            this.colWhLinked.Caption = "Linked to user";
            this.colWhLinked.FieldName = "Linked";
            this.colWhLinked.Name = "colWhLinked";
            this.colWhLinked.Visible = true;
            this.colWhLinked.VisibleIndex = 1;
            this.colWhLinked.Width = 120;
            //
            // colWhActive
            //
            this.colWhActive.Caption = "Active";
            this.colWhActive.FieldName = "Active";
            this.colWhActive.Name = "colWhActive";
            this.colWhActive.Visible = true;
            this.colWhActive.VisibleIndex = 2;
            this.colWhActive.Width = 120;
            //
            // tpCommission
            //
            this.tpCommission.Controls.Add(this.dteLastCommPaid);
            this.tpCommission.Controls.Add(this.lblLastCommPaid);
            this.tpCommission.Controls.Add(this.spnCommissionPerc3);
            this.tpCommission.Controls.Add(this.spnCommissionPerc2);
            this.tpCommission.Controls.Add(this.spnCommissionPerc1);
            this.tpCommission.Controls.Add(this.spnSalesTarget3);
            this.tpCommission.Controls.Add(this.spnSalesTarget2);
            this.tpCommission.Controls.Add(this.spnSalesTarget1);
            this.tpCommission.Controls.Add(this.lblTier3);
            this.tpCommission.Controls.Add(this.lblTier2);
            this.tpCommission.Controls.Add(this.lblTier1);
            this.tpCommission.Controls.Add(this.lblTierCommission);
            this.tpCommission.Controls.Add(this.lblTierTarget);
            this.tpCommission.Controls.Add(this.spnCommissionPerc);
            this.tpCommission.Controls.Add(this.lblCommissionPerc);
            this.tpCommission.Controls.Add(this.chkEnableCommStruct);
            this.tpCommission.Name = "tpCommission";
            this.tpCommission.Size = new Size(778, 625);
            this.tpCommission.Text = "Commission";
            //
            // dteLastCommPaid
            //
            this.dteLastCommPaid.EditValue = null;
            this.dteLastCommPaid.Location = new Point(180, 200);
            this.dteLastCommPaid.Name = "dteLastCommPaid";
            this.dteLastCommPaid.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.dteLastCommPaid.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.dteLastCommPaid.Size = new Size(140, 20);
            this.dteLastCommPaid.TabIndex = 9;
            //
            // lblLastCommPaid
            //
            this.lblLastCommPaid.Location = new Point(16, 203);
            this.lblLastCommPaid.Name = "lblLastCommPaid";
            this.lblLastCommPaid.Size = new Size(118, 13);
            this.lblLastCommPaid.TabIndex = 0;
            this.lblLastCommPaid.Text = "Last commission paid on:";
            //
            // spnCommissionPerc3
            //
            this.spnCommissionPerc3.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spnCommissionPerc3.Location = new Point(340, 160);
            this.spnCommissionPerc3.Name = "spnCommissionPerc3";
            this.spnCommissionPerc3.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.spnCommissionPerc3.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.spnCommissionPerc3.Size = new Size(140, 20);
            this.spnCommissionPerc3.TabIndex = 8;
            //
            // spnCommissionPerc2
            //
            this.spnCommissionPerc2.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spnCommissionPerc2.Location = new Point(340, 132);
            this.spnCommissionPerc2.Name = "spnCommissionPerc2";
            this.spnCommissionPerc2.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.spnCommissionPerc2.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.spnCommissionPerc2.Size = new Size(140, 20);
            this.spnCommissionPerc2.TabIndex = 6;
            //
            // spnCommissionPerc1
            //
            this.spnCommissionPerc1.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spnCommissionPerc1.Location = new Point(340, 104);
            this.spnCommissionPerc1.Name = "spnCommissionPerc1";
            this.spnCommissionPerc1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.spnCommissionPerc1.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.spnCommissionPerc1.Size = new Size(140, 20);
            this.spnCommissionPerc1.TabIndex = 4;
            //
            // spnSalesTarget3
            //
            this.spnSalesTarget3.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spnSalesTarget3.Location = new Point(180, 160);
            this.spnSalesTarget3.Name = "spnSalesTarget3";
            this.spnSalesTarget3.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.spnSalesTarget3.Properties.MaxValue = new decimal(new int[] { 1215752192, 23, 0, 0 });
            this.spnSalesTarget3.Size = new Size(140, 20);
            this.spnSalesTarget3.TabIndex = 7;
            //
            // spnSalesTarget2
            //
            this.spnSalesTarget2.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spnSalesTarget2.Location = new Point(180, 132);
            this.spnSalesTarget2.Name = "spnSalesTarget2";
            this.spnSalesTarget2.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.spnSalesTarget2.Properties.MaxValue = new decimal(new int[] { 1215752192, 23, 0, 0 });
            this.spnSalesTarget2.Size = new Size(140, 20);
            this.spnSalesTarget2.TabIndex = 5;
            //
            // spnSalesTarget1
            //
            this.spnSalesTarget1.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spnSalesTarget1.Location = new Point(180, 104);
            this.spnSalesTarget1.Name = "spnSalesTarget1";
            this.spnSalesTarget1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.spnSalesTarget1.Properties.MaxValue = new decimal(new int[] { 1215752192, 23, 0, 0 });
            this.spnSalesTarget1.Size = new Size(140, 20);
            this.spnSalesTarget1.TabIndex = 3;
            //
            // lblTier3
            //
            this.lblTier3.Location = new Point(16, 163);
            this.lblTier3.Name = "lblTier3";
            this.lblTier3.Size = new Size(31, 13);
            this.lblTier3.TabIndex = 0;
            this.lblTier3.Text = "Tier 3:";
            //
            // lblTier2
            //
            this.lblTier2.Location = new Point(16, 135);
            this.lblTier2.Name = "lblTier2";
            this.lblTier2.Size = new Size(31, 13);
            this.lblTier2.TabIndex = 0;
            this.lblTier2.Text = "Tier 2:";
            //
            // lblTier1
            //
            this.lblTier1.Location = new Point(16, 107);
            this.lblTier1.Name = "lblTier1";
            this.lblTier1.Size = new Size(31, 13);
            this.lblTier1.TabIndex = 0;
            this.lblTier1.Text = "Tier 1:";
            //
            // lblTierCommission
            //
            this.lblTierCommission.Location = new Point(340, 84);
            this.lblTierCommission.Name = "lblTierCommission";
            this.lblTierCommission.Size = new Size(69, 13);
            this.lblTierCommission.TabIndex = 0;
            this.lblTierCommission.Text = "Commission %";
            //
            // lblTierTarget
            //
            this.lblTierTarget.Location = new Point(180, 84);
            this.lblTierTarget.Name = "lblTierTarget";
            this.lblTierTarget.Size = new Size(58, 13);
            this.lblTierTarget.TabIndex = 0;
            this.lblTierTarget.Text = "Sales target";
            //
            // spnCommissionPerc
            //
            this.spnCommissionPerc.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spnCommissionPerc.Location = new Point(180, 48);
            this.spnCommissionPerc.Name = "spnCommissionPerc";
            this.spnCommissionPerc.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.spnCommissionPerc.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.spnCommissionPerc.Size = new Size(140, 20);
            this.spnCommissionPerc.TabIndex = 2;
            //
            // lblCommissionPerc
            //
            this.lblCommissionPerc.Location = new Point(16, 51);
            this.lblCommissionPerc.Name = "lblCommissionPerc";
            this.lblCommissionPerc.Size = new Size(109, 13);
            this.lblCommissionPerc.TabIndex = 0;
            this.lblCommissionPerc.Text = "Default commission %:";
            //
            // chkEnableCommStruct
            //
            this.chkEnableCommStruct.Location = new Point(16, 18);
            this.chkEnableCommStruct.Name = "chkEnableCommStruct";
            this.chkEnableCommStruct.Properties.Caption = "Use the tiered commission structure below";
            this.chkEnableCommStruct.Size = new Size(300, 20);
            this.chkEnableCommStruct.TabIndex = 1;
            //
            // tpMessages
            //
            this.tpMessages.Controls.Add(this.grpEmails);
            this.tpMessages.Controls.Add(this.grpMessages);
            this.tpMessages.Name = "tpMessages";
            this.tpMessages.Size = new Size(778, 625);
            this.tpMessages.Text = "Messages && E-mail";
            //
            // grpEmails
            //
            this.grpEmails.Controls.Add(this.memoEmails);
            this.grpEmails.Dock = DockStyle.Fill;
            this.grpEmails.Location = new Point(400, 0);
            this.grpEmails.Name = "grpEmails";
            this.grpEmails.Size = new Size(378, 625);
            this.grpEmails.TabIndex = 1;
            this.grpEmails.Text = "Extra e-mail addresses (one per line)";
            //
            // memoEmails
            //
            this.memoEmails.Dock = DockStyle.Fill;
            this.memoEmails.Location = new Point(2, 23);
            this.memoEmails.Name = "memoEmails";
            this.memoEmails.Size = new Size(374, 600);
            this.memoEmails.TabIndex = 0;
            //
            // grpMessages
            //
            this.grpMessages.Controls.Add(this.gcMessages);
            this.grpMessages.Dock = DockStyle.Left;
            this.grpMessages.Location = new Point(0, 0);
            this.grpMessages.Name = "grpMessages";
            this.grpMessages.Size = new Size(400, 625);
            this.grpMessages.TabIndex = 0;
            this.grpMessages.Text = "Messages this user receives";
            //
            // gcMessages
            //
            this.gcMessages.Dock = DockStyle.Fill;
            this.gcMessages.Location = new Point(2, 23);
            this.gcMessages.MainView = this.gvMessages;
            this.gcMessages.Name = "gcMessages";
            this.gcMessages.Size = new Size(396, 600);
            this.gcMessages.TabIndex = 0;
            this.gcMessages.ViewCollection.AddRange(new BaseView[] { this.gvMessages });
            //
            // gvMessages
            //
            this.gvMessages.Columns.AddRange(new GridColumn[] { this.colMsgClass, this.colMsgSubscribed });
            this.gvMessages.GridControl = this.gcMessages;
            this.gvMessages.Name = "gvMessages";
            this.gvMessages.OptionsView.ShowGroupPanel = false;
            this.gvMessages.OptionsView.ShowIndicator = false;
            this.gvMessages.CellValueChanged += new CellValueChangedEventHandler(this.gvMessages_CellValueChanged);
            //
            // colMsgClass
            //
            this.colMsgClass.Caption = "Message";
            this.colMsgClass.FieldName = "MessageClass";
            this.colMsgClass.Name = "colMsgClass";
            this.colMsgClass.OptionsColumn.AllowEdit = false;
            this.colMsgClass.Visible = true;
            this.colMsgClass.VisibleIndex = 0;
            this.colMsgClass.Width = 280;
            //
            // colMsgSubscribed
            //
            this.colMsgSubscribed.Caption = "Receives";
            this.colMsgSubscribed.FieldName = "Subscribed";
            this.colMsgSubscribed.Name = "colMsgSubscribed";
            this.colMsgSubscribed.Visible = true;
            this.colMsgSubscribed.VisibleIndex = 1;
            this.colMsgSubscribed.Width = 80;
            //
            // frmUserAccountsN
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(1100, 680);
            this.Controls.Add(this.tabUser);
            this.Controls.Add(this.grpUsers);
            this.Controls.Add(this.pnlButtons);
            this.MinimumSize = new Size(1000, 600);
            this.Name = "frmUserAccountsN";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "User Accounts";
            this.FormClosing += new FormClosingEventHandler(this.frmUserAccountsN_FormClosing);
            this.Load += new EventHandler(this.frmUserAccountsN_Load);
            ((ISupportInitialize)this.pnlButtons).EndInit();
            this.pnlButtons.ResumeLayout(false);
            ((ISupportInitialize)this.grpUsers).EndInit();
            this.grpUsers.ResumeLayout(false);
            ((ISupportInitialize)this.gcUsers).EndInit();
            ((ISupportInitialize)this.gvUsers).EndInit();
            ((ISupportInitialize)this.pnlUserFilter).EndInit();
            this.pnlUserFilter.ResumeLayout(false);
            ((ISupportInitialize)this.chkShowInactive.Properties).EndInit();
            ((ISupportInitialize)this.tabUser).EndInit();
            this.tabUser.ResumeLayout(false);
            this.tpDetails.ResumeLayout(false);
            this.tpDetails.PerformLayout();
            ((ISupportInitialize)this.grpNotes).EndInit();
            this.grpNotes.ResumeLayout(false);
            ((ISupportInitialize)this.memoNotes.Properties).EndInit();
            ((ISupportInitialize)this.pnlAddNote).EndInit();
            this.pnlAddNote.ResumeLayout(false);
            ((ISupportInitialize)this.txtNewNote.Properties).EndInit();
            ((ISupportInitialize)this.chkPOSOnly.Properties).EndInit();
            ((ISupportInitialize)this.chkExternalSalesman.Properties).EndInit();
            ((ISupportInitialize)this.chkSalesman.Properties).EndInit();
            ((ISupportInitialize)this.chkTechnician.Properties).EndInit();
            ((ISupportInitialize)this.chkActive.Properties).EndInit();
            ((ISupportInitialize)this.spnTechniciansCost.Properties).EndInit();
            ((ISupportInitialize)this.cboDefaultWarehouse.Properties).EndInit();
            ((ISupportInitialize)this.txtCellNumber.Properties).EndInit();
            ((ISupportInitialize)this.txtEmail.Properties).EndInit();
            ((ISupportInitialize)this.txtSurname.Properties).EndInit();
            ((ISupportInitialize)this.txtFirstname.Properties).EndInit();
            ((ISupportInitialize)this.txtInitial.Properties).EndInit();
            ((ISupportInitialize)this.txtTitle.Properties).EndInit();
            ((ISupportInitialize)this.txtFACPassword.Properties).EndInit();
            ((ISupportInitialize)this.txtSuperPassword.Properties).EndInit();
            ((ISupportInitialize)this.txtPassword.Properties).EndInit();
            ((ISupportInitialize)this.txtUsername.Properties).EndInit();
            this.tpGroups.ResumeLayout(false);
            ((ISupportInitialize)this.grpEffective).EndInit();
            this.grpEffective.ResumeLayout(false);
            ((ISupportInitialize)this.gcEffective).EndInit();
            ((ISupportInitialize)this.gvEffective).EndInit();
            ((ISupportInitialize)this.pnlEffectiveLimits).EndInit();
            this.pnlEffectiveLimits.ResumeLayout(false);
            this.pnlEffectiveLimits.PerformLayout();
            ((ISupportInitialize)this.grpMemberOf).EndInit();
            this.grpMemberOf.ResumeLayout(false);
            ((ISupportInitialize)this.clbGroups).EndInit();
            this.tpWarehouses.ResumeLayout(false);
            ((ISupportInitialize)this.gcWarehouses).EndInit();
            ((ISupportInitialize)this.gvWarehouses).EndInit();
            this.tpCommission.ResumeLayout(false);
            this.tpCommission.PerformLayout();
            ((ISupportInitialize)this.dteLastCommPaid.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)this.dteLastCommPaid.Properties).EndInit();
            ((ISupportInitialize)this.spnCommissionPerc3.Properties).EndInit();
            ((ISupportInitialize)this.spnCommissionPerc2.Properties).EndInit();
            ((ISupportInitialize)this.spnCommissionPerc1.Properties).EndInit();
            ((ISupportInitialize)this.spnSalesTarget3.Properties).EndInit();
            ((ISupportInitialize)this.spnSalesTarget2.Properties).EndInit();
            ((ISupportInitialize)this.spnSalesTarget1.Properties).EndInit();
            ((ISupportInitialize)this.spnCommissionPerc.Properties).EndInit();
            ((ISupportInitialize)this.chkEnableCommStruct.Properties).EndInit();
            this.tpMessages.ResumeLayout(false);
            ((ISupportInitialize)this.grpEmails).EndInit();
            this.grpEmails.ResumeLayout(false);
            ((ISupportInitialize)this.memoEmails.Properties).EndInit();
            ((ISupportInitialize)this.grpMessages).EndInit();
            this.grpMessages.ResumeLayout(false);
            ((ISupportInitialize)this.gcMessages).EndInit();
            ((ISupportInitialize)this.gvMessages).EndInit();
            this.ResumeLayout(false);
        }
    }
}
