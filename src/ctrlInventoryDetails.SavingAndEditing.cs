/*
 * Runs the item editor's actions against one shared LINQ to SQL context, db, whose NewItem (while
 * IsNew) or CurrentItem is the row the bound controls edit. Save and update both commit pending
 * bsDetails edits, pass the item through GroupTypeBrandConfirmed and copy the firearm combos with
 * SetFirearmFields. They then call SubmitChanges once and reload the screen through LoadInvDetail.
 * The item-group combo drives SetItemCombos, which shows the calibre, action and serial controls
 * and keeps the Serialised flag in step. Tabs load their content only when selected, cost and
 * price edits rerun CalcGPMU, and tmrGP blinks the gross-profit boxes whose error flags are set.
 */
using DevExpress.XtraEditors;
using MelvinixDataLib;
using MelvinixLabel;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows.Forms;
using melvinix;

namespace MiraLin
{
    public partial class ctrlInventoryDetails : XtraUserControl
    {
        /// <summary>
        /// Inserts NewItem and its first warehouse row in one SubmitChanges after a chain of
        /// checks, each of which returns without saving: blank item code, duplicate code or
        /// barcode, a declined blank-barcode prompt, the group rules, price approval and the
        /// warehouse choice. Saved stays false unless every step succeeds.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.Saved = false;
            // insertPending is true only between queuing the insert and a successful SubmitChanges, so the
            // catch can tell whether db still holds a pending insert.
            bool insertPending = false;
            try
            {
                // Validate and EndEdit push the values still held in the focused editor and the
                // binding source into NewItem before they are trimmed and checked.
                this.Validate();
                this.bsDetails.EndEdit();
                this.NewItem.PartNumber = (this.NewItem.PartNumber ?? "").Trim();
                this.NewItem.Barcode = (this.NewItem.Barcode ?? "").Trim();
                if (this.NewItem.PartNumber.Length == 0)
                {
                    XtraMessageBox.Show("Please enter an Item Code.", "Inventory", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                /* An item code and a barcode must be unique across items AND aliases.
                 * A failure of the check just reports. */
                string dupCode;
                string dupBarcode;
                try
                {
                    // FindCodeInUse returns null when the text is free; otherwise it returns a
                    // phrase that the messages below place after "is already".
                    dupCode = InventoryDLLINQ.FindCodeInUse(this.NewItem.PartNumber, "", 0);
                    // A barcode equal to the item code, ignoring case, gets no lookup of its own
                    // because it would only repeat the item-code lookup.
                    dupBarcode = string.Equals(this.NewItem.Barcode, this.NewItem.PartNumber, System.StringComparison.OrdinalIgnoreCase)
                        ? null
                        : InventoryDLLINQ.FindCodeInUse(this.NewItem.Barcode, "", 0);
                }
                catch (System.Exception exDup)
                {
                    // A failed lookup blocks the save rather than letting a possible duplicate
                    // through.
                    XtraMessageBox.Show("The item was not saved: the item code and barcode could not be checked for duplicates.\n\n" + exDup.Message,
                        "Inventory", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (dupCode != null || dupBarcode != null)
                {
                    // Only one problem is named: when both the code and the barcode are taken, the
                    // item-code message is shown.
                    XtraMessageBox.Show((dupCode != null ? "The item code " + this.NewItem.PartNumber + " is already " + dupCode + "." : "The barcode " + this.NewItem.Barcode + " is already " + dupBarcode + ".")
                        + "\n\nItem codes and barcodes must be unique (also against aliases). The item was not saved.",
                        "Duplicate Item", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                /* A blank barcode means nothing scans or labels use this item - warn if it's unintentional. */
                if (this.NewItem.Barcode.Length == 0 && XtraMessageBox.Show("No barcode was entered for " + this.NewItem.PartNumber + ".\n\nLabels and scanning at the till use the barcode. You can create one with Create Barcode after saving.\n\nSave the item without a barcode?",
                    "No Barcode", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    // No is the default button; answering it returns focus to the barcode box so a
                    // barcode can be entered.
                    this.txtBarcode.Select();
                    return;
                }

                /* The group's rules apply at create time too, after the cheap checks. */
                if (!GroupTypeBrandConfirmed(this.NewItem)) return;

                // PriceApproved returns null when the price is refused, which ends the save; a
                // null UnitPrice is checked as 0.
                if (PriceApproved(this.NewItem.PartNumber, System.Convert.ToDouble(this.NewItem.UnitPrice ?? 0), this.NewItem.LastReceivedCost, this.NewItem.StandardCost, this.NewItem.NonStockItem, this.NewItem.LabourItem) == null) return;

                // The warehouse grid edits are committed before NewItemWarehouse reads them; a
                // null result from it aborts the save.
                this.bsWarehouse.EndEdit();
                string wh = NewItemWarehouse();
                if (wh == null) return;

                SetFirearmFields(this.NewItem);   // capture the calibre/action/FA type before the single save
                insertPending = true;
                // The item and its warehouse row are queued together, so the one SubmitChanges
                // writes both in a single transaction and a failure leaves neither.
                this.db.Inventories.InsertOnSubmit(this.NewItem);
                AddNewItemWarehouseRow(wh);
                this.db.SubmitChanges();
                insertPending = false;
                this.db.GetChangeSet();
                // From here the control switches to view mode for the item that now exists: the
                // code becomes read-only, Update, duplicate and barcode buttons appear, and Save
                // and Cancel are hidden.
                this.picEdit.Visible = false;
                this.picView.Visible = true;
                this.btnSave.Visible = false;
                this.Validate();
                this.Saved = true;
                this.IsNew = false;
                this.txtPartnumber.Properties.ReadOnly = true;
                this.btnSave.Visible = false;
                this.btnUpdate.Visible = true;
                this.btnDuplicateAddNew.Visible = true;
                this.btnCancelAdd.Visible = false;
                this.btnCreateBarcode.Visible = true;
                // The item is reloaded by its code from the saved row; ItemChanged is cleared only
                // after that reload.
                this.LoadInvDetail(this.NewItem.PartNumber);
                this.ItemChanged = false;
                this.SetUserRights();
                return;

            }
            catch (System.Exception ex)
            {
                if (insertPending)
                {
                    /* A failed save leaves the insert in the shared data context - start over with a fresh one. */
                    this.db = new MelvinixDataContext();
                }
                // The inner exception's message is shown when there is one, because it carries the
                // database error.
                XtraMessageBox.Show("The item was not saved - " + (ex.InnerException ?? ex).Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Prepends the typed note, stamped with the current time and the user name in upper case,
        /// above the existing notes. The whole notes text is written at once through
        /// UpdateInventoryNotes, independent of Save and Update. The confirmation is asked first,
        /// so an empty note is dropped without a message only after the user answers Yes.
        /// </summary>
        private void btnAddNote_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to add this note to Item note?", "Add Note", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes && !(this.meAddNotes.Text == string.Empty))
            {
                string existingNotes = this.meNotes.Text;
                string notes = this.meAddNotes.Text;
                notes = DateTime.Now.ToString() + ": NOTE : Added By " + this.ThisUser.ToUpper() + " : " + notes;
                // Newest first: existing notes "A" plus a new note "B" become "<time>: NOTE :
                // Added By USER : B", a line break, then "A".
                notes = notes + "\r\n" + existingNotes;
                this.meNotes.Text = notes;
                Inventories.UpdateInventoryNotes(this._Partnumber, notes);
                this.meAddNotes.Text = "";
            }
        }

        /// <summary>
        /// Recomputes UnitPrice from LastReceivedCost and MarkUpPerc, saves it at once and logs the
        /// old and new prices to the audit trail. A null LastReceivedCost throws when its Value is
        /// read, and the catch reports it without saving.
        /// </summary>
        private void btnUpdateMargin_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to update the Selling Price?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            try
            {
                this.bsDetails.EndEdit();
                Inventory invItem = (Inventory)this.bsDetails.Current;
                double marginPercent = Convert.ToDouble(invItem.MarkUpPerc);
                string taxType = this.cmbTaxType.Text;
                // Single throws unless exactly one tax type matches the combo text; the catch
                // reports this and nothing is saved.
                double taxRate = Convert.ToDouble(this.TaxTypeList.Where(x => x.TType == taxType).Select(x => x.Percentage).Single());
                double sellingPrice2 = 0.0;
                // Without tax-inclusive retail the price is cost plus markup and is not rounded:
                // cost 100 at 25% gives 125.
                if (!this.TaxInclusiveRetail)
                    sellingPrice2 = (double)invItem.LastReceivedCost.Value * (marginPercent / 100.0 + 1.0);
                else
                {
                    // With tax-inclusive retail, cost 100, markup 25% and tax 15% give 100 × 1.25
                    // × 1.15 = 143.75, which RoundSell turns into 139.
                    sellingPrice2 = (double)invItem.LastReceivedCost.Value * (marginPercent / 100.0 + 1.0) * (taxRate / 100.0 + 1.0);
                    sellingPrice2 = ctrlInventoryDetails.RoundSell(sellingPrice2);
                }
                // Captured before the change, for the audit entry.
                double oldSellingPrice = Convert.ToDouble(invItem.UnitPrice);

                /* The new price goes through the same approval check as typing the price directly. */
                if (PriceApproved(invItem.PartNumber, sellingPrice2, invItem.LastReceivedCost, invItem.StandardCost, invItem.NonStockItem, invItem.LabourItem) == null)
                    return;

                // SellingChanged and LastActionDate are set together with the price, so the one
                // SubmitChanges writes all three.
                invItem.UnitPrice = new double?(sellingPrice2);
                invItem.SellingChanged = true;
                invItem.LastActionDate = DateTime.Now;
                this.db.SubmitChanges();

                this.Loging.Log(DateTime.Now, PubClass.PUserName,
                    AuditTrail.FunctionType.Inventory,
                    AuditTrail.ActionType.UpdateMargin,
                    this._Partnumber,
                    AuditTrail.ObjectType.Item,
                    this._Partnumber,
                    oldSellingPrice.ToString("N2"),
                    sellingPrice2.ToString("N2"),
                    "Update Margin",
                    null);

                this.LoadInvDetail(invItem.PartNumber);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Unable to update the Selling Price!\n\n" + (ex.InnerException ?? ex).Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        /// <summary>
        /// Rounds a selling price. Prices up to and including 10 go to the nearest 0.5. Prices
        /// above 10 go to the nearest ten, minus one: 143.75 / 10 = 14.375 rounds to 14, giving
        /// 139. Math.Round rounds halves to even, so 125 gives 119 while 135 gives 139.
        /// </summary>
        public static double RoundSell(double price)
        {
            decimal decimalPrice = (decimal)price;
            decimal interval = 0.5m;
            double result = 0.0;
            // 7.30 leaves a remainder of 0.30, which is not below 0.25, so it becomes 7.00 + 0.50
            // = 7.50. 7.20 leaves 0.20 and becomes 7.00. A remainder of exactly 0.25 rounds up.
            if (price <= 10.0)
                result = (double)(decimalPrice - (decimalPrice % interval) + ((decimalPrice % interval) < (interval / 2m) ? decimal.Zero : interval));
            else
                result = Math.Round(price / 10.0) * 10.0 - 1.0;
            return result;
        }

        /// <summary>
        /// Saves edits to CurrentItem through the shared context. A ChangeConflictException from
        /// LINQ to SQL's optimistic concurrency check is reported with a hint to reload.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            /* A conflict means the item changed elsewhere since it was opened. */
            try
            {
                this.Validate();
                this.bsDetails.EndEdit();
                if (!GroupTypeBrandConfirmed(this.CurrentItem)) return;
                SetFirearmFields(this.CurrentItem);   // calibre/action/FA type -> InventoryGroupAlt2/3/FAType
                this.CurrentItem.LastActionDate = DateTime.Now;
                this.bsDetails.EndEdit();
                this.db.SubmitChanges();
                this.picEdit.Visible = false;
                this.picView.Visible = true;
                this.ItemChanged = false;
                this.LoadInvDetail(this._Partnumber);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("The item was not updated.\n\n" + (ex.InnerException ?? ex).Message
                    + (ex is System.Data.Linq.ChangeConflictException ? "\n\nThe item was changed elsewhere since it was opened. Reload it and make the change again." : ""),
                    "Inventory", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /* Copy the current editor values of the conditionally-visible combos onto the item being
         * saved. These controls bind no column. */
        private void SetFirearmFields(Inventory Item)
        {
            // A null item is ignored, and items in other groups keep their stored values.
            if (Item == null) return;
            string group = (Item.InventoryGroup ?? "").Trim();
            // Values are copied only for the firearm group and for ammunition, the groups whose
            // combos SetItemCombos shows.
            if (IsFirearmGroup(group) || group.Equals("AMMUNITION", System.StringComparison.OrdinalIgnoreCase))
            {
                Item.InventoryGroupAlt2 = this.cmbItemCalibre.Text.Trim();
                Item.InventoryGroupAlt3 = this.cmbItemAction.Text.Trim();
                Item.FAType = this.leFAType.Text.Trim();
            }
        }

        /* Stamp the item's row directly with a new LastActionDate and refresh this DataContext's
         * copy, so the detail reloaded afterwards shows the new date. */
        private void TouchItem()
        {
            // The raw SQL bypasses change tracking. {0} is sent as a command parameter, and the
            // date comes from the database server's clock.
            this.db.ExecuteCommand("UPDATE Inventory SET LastActionDate = GETDATE() WHERE PartNumber = {0}", this._Partnumber);
            // GetOriginalEntityState is non-null only for an entity attached to db. Refresh with
            // KeepChanges then reads the new date while keeping the unsaved edits in CurrentItem.
            if (this.CurrentItem != null && this.db.Inventories.GetOriginalEntityState(this.CurrentItem) != null)
                this.db.Refresh(RefreshMode.KeepChanges, this.CurrentItem);
        }

        /* True for the firearm group, which runs the FA number/SSS/caliber-action workflows. */
        private static bool IsFirearmGroup(string Group)
        {
            // Matches by trimmed, case-insensitive equality with the group FirearmsDL reports,
            // which is read again on every call.
            return string.Equals((Group ?? "").Trim(), (FirearmsDL.GetFirearmsInventoryGroup() ?? "").Trim(), System.StringComparison.OrdinalIgnoreCase);
        }

        private void cmbItemGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetItemCombos(Convert.ToString(this.cmbItemGroup.EditValue));
        }


        /// <summary>
        /// Both the selection change and the popup closing rerun SetItemCombos with the combo's
        /// current value.
        /// </summary>
        private void cmbItemGroup_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            string selectedGroup = Convert.ToString(this.cmbItemGroup.EditValue);
            this.SetItemCombos(selectedGroup);
        }

        /// <summary>
        /// Shows the controls for the selected group and keeps Serialised in step; a null group is
        /// treated as blank.
        /// </summary>
        private void SetItemCombos(string SelectedGroup)
        {
            SelectedGroup = SelectedGroup ?? "";
            if (IsFirearmGroup(SelectedGroup))
            {
                // Firearms are always serialised, so a new or an existing item is set to true.
                if (this.IsNew) { if (this.NewItem != null) this.NewItem.Serialised = (bool?)true; }
                else if (this.CurrentItem != null) this.CurrentItem.Serialised = (bool?)true;
                this.tabSerialNo.PageVisible = true;
                this.cmbItemCalibre.Visible = true;
                this.lblCalibre.Visible = true;
                this.cmbItemAction.Visible = true;
                this.lblAction.Visible = true;
                return;
            }
            // Ammunition shows only the calibre combo and leaves Serialised and the serial tab as
            // they were.
            if (SelectedGroup.ToUpper().Trim() == "AMMUNITION")
            {
                this.cmbItemCalibre.Visible = true;
                this.lblCalibre.Visible = true;
                this.cmbItemAction.Visible = false;
                this.lblAction.Visible = false;
                return;
            }
            // For other groups only a new item is set unserialised; an existing item keeps its
            // stored flag while the serial tab is hidden.
            if (this.IsNew) { if (this.NewItem != null) this.NewItem.Serialised = (bool?)false; }
            this.tabSerialNo.PageVisible = false;
            this.cmbItemCalibre.Visible = false;
            this.lblCalibre.Visible = false;
            this.cmbItemAction.Visible = false;
            this.lblAction.Visible = false;
        }

        /// <summary>
        /// Loads a tab's content when the tab is selected. Dispatch is by caption length, then
        /// first letter, then exact caption; the lengths in the first case list load nothing.
        /// </summary>
        private void tabAssembly_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // The panel is cleared on every change, so the back-order control goes away when
            // another tab is chosen. Nothing loads without a selected tab or a current item.
            this.pnlBackOrders.Controls.Clear();
            if (this.tcInventory.SelectedTabPage == null || this.CurrentItem == null) return;
            string selectedTab = this.tcInventory.SelectedTabPage.Text;
            if (selectedTab != null)
            {
                switch (selectedTab.Length)
                {
                    case 6:
                    case 11:
                    case 13:
                    case 15:
                    case 16:
                    case 17:
                        return;
                    case 7:
                        switch (selectedTab[0])
                        {
                            case 'A':
                                if (selectedTab == "Aliases") this.LoadAliases();
                                return;
                        }
                        return;
                    case 8:
                        if (selectedTab == "Serial #")
                        {
                            // The serial control's IsFirearm setting and the integrity-check
                            // button both follow the item's group.
                            bool isFirearm = IsFirearmGroup(this.CurrentItem.InventoryGroup);
                            this.pnlSerialNo.Controls.Clear();
                            this.SerNoCTL.Dock = DockStyle.Fill;
                            this.SerNoCTL.LoadSerialNumber(this._Partnumber);
                            this.SerNoCTL.IsFirearm = isFirearm;
                            this.pnlSerialNo.Controls.Add(this.SerNoCTL);
                            this.btnFAIntegrityCheck.Visible = isFirearm;   // FA-only audit
                        }
                        return;
                    case 9:
                        switch (selectedTab[0])
                        {
                            case 'S':
                                if (selectedTab == "Suppliers") this.LoadItemSuppliers();
                                return;
                            case 'W':
                                if (selectedTab == "Warehouse") this.LoadWarehouses();
                                return;
                        }
                        return;
                    case 10:
                        switch (selectedTab[0])
                        {
                            case 'B':
                                if (selectedTab == "BackOrders")
                                {
                                    this.InvBOCTL.Dock = DockStyle.Fill;
                                    this.InvBOCTL.LoadBackOrders(this._Partnumber);
                                    this.pnlBackOrders.Controls.Add(this.InvBOCTL);
                                }
                                return;
                            case 'S':
                                if (selectedTab == "Statistics") this.SetUpChart();
                                return;
                        }
                        return;
                    case 14:
                        if (selectedTab == "Assembly Items")
                        {
                            // A fresh context on each visit reads the assembly rows as the
                            // database holds them now, not from db's cached entities. ToUpper on
                            // both sides makes the match ignore case.
                            this.AssemblyList = new List<InventoryAssembly>();
                            this.FDBAss = new MelvinixDataContext();
                            this.AssemblyList = (from x in this.FDBAss.InventoryAssemblies
                                                 where x.AssPartNumber.ToUpper() == this._Partnumber.ToUpper()
                                                 orderby x.PartNumber
                                                 select x).ToList();
                            this.bsInventoryAssembly.DataSource = this.AssemblyList;
                            this.LoadScanLine();
                        }
                        return;
                    case 18:
                        // The caption holds "&&", the escape for a literal ampersand, so its
                        // length is 18.
                        if (selectedTab == "Costing && Pricing") this.CalcGPMU();
                        return;
                }
            }
        }

        /// <summary>
        /// Gives an early warning for a new item's code: a code already in use clears the box and
        /// returns focus to it. A failed lookup is ignored here, because btnSave repeats the check
        /// and will not save when that check fails.
        /// </summary>
        private void txtPartnumber_Leave(object sender, EventArgs e)
        {
            if (this.IsNew)
            {
                try
                {
                    string inUse = InventoryDLLINQ.FindCodeInUse(this.txtPartnumber.Text.Trim(), "", 0);
                    if (inUse != null)
                    {
                        XtraMessageBox.Show("The Item Code is already " + inUse + ". Please enter another Item Code", "Duplicate Item", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.txtPartnumber.Text = "";
                        this.txtPartnumber.Select();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void txtBarcode_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Uses the same conditions as btnSave: new items only, a non-blank barcode, and a
                // barcode different from the item code.
                if (IsNew && this.txtBarcode.Text.Trim().Length > 0 &&
                    !string.Equals(this.txtBarcode.Text.Trim(), this.txtPartnumber.Text.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    string inUse = InventoryDLLINQ.FindCodeInUse(this.txtBarcode.Text.Trim(), "", 0);
                    if (inUse != null)
                    {
                        XtraMessageBox.Show("The Barcode is already " + inUse + ". Please enter another Barcode", "Duplicate Item", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.txtBarcode.Text = "";
                        this.txtBarcode.Select();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnDuplicateAddNew_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens a non-modal task form for this item, keyed by its code under "INVENTORY".
        /// </summary>
        private void btnTask_Click(object sender, EventArgs e)
        {
            ITaskForm formCreateTask = AppNavigation.CreateTask();
            formCreateTask.TopMost = false;
            formCreateTask.iAction = 1;
            formCreateTask.iTransactionType = "INVENTORY";
            formCreateTask.iTransactionNumber = this.txtPartnumber.Text.Trim();
            formCreateTask.iCustSupNumber = "";
            // Descriptions longer than 25 characters are cut to their first 25.
            if (this.txtDescription.Text.Length > 25)
            {
                formCreateTask.iName = this.txtDescription.Text.Substring(0, 25);
            }
            else
            {
                formCreateTask.iName = this.txtDescription.Text.Trim();
            }
            formCreateTask.IsfromMainTask = false;
            formCreateTask.StartPosition = FormStartPosition.CenterScreen;
            formCreateTask.FormBorderStyle = FormBorderStyle.FixedDialog;
            formCreateTask.BringToFront();
            formCreateTask.Show();
        }

        /// <summary>
        /// Passes the barcode box text and the item code to CreateNewBarcode. On failure it shows
        /// the reason and skips the reload; on success it reloads so the stored barcode appears.
        /// </summary>
        private void btnCreateBarcode_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to create a new barcode?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string ItemNo = this.txtPartnumber.Text.Trim();
                string newBarcode = this.txtBarcode.Text.Trim();
                try
                {
                    CreateBarcodes.CreateNewBarcode(newBarcode, ItemNo);
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show("No barcode was created.\n\n" + ex.Message, "Barcode", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                this.LoadInvDetail(this._Partnumber);
            }
        }

        private void chkImported_CheckedChanged(object sender, EventArgs e)
        {
            this.pnlImported.Visible = this.chkImported.Checked;
        }


        /// <summary>
        /// Every cost, price or tax-type edit reruns CalcGPMU, so the markup and gross-profit
        /// figures follow what is entered.
        /// </summary>
        private void txtStandardCost_EditValueChanged(object sender, EventArgs e)
        {
            this.CalcGPMU();
        }

        private void txtLastReceivedCost_EditValueChanged(object sender, EventArgs e)
        {
            this.CalcGPMU();
        }

        private void txtRetailPrice_EditValueChanged(object sender, EventArgs e)
        {
            this.CalcGPMU();
        }

        private void txtWholesalePrice_EditValueChanged(object sender, EventArgs e)
        {
            this.CalcGPMU();
        }

        private void cmbTaxType_EditValueChanged(object sender, EventArgs e)
        {
            this.CalcGPMU();
        }

        /// <summary>
        /// Each tick toggles the visibility of every box whose error flag is set, so that box
        /// blinks at the timer's interval. A cleared flag forces its box visible, so it never stays
        /// hidden. The timer is stopped while the boxes are toggled and restarted afterwards.
        /// </summary>
        private void tmrGP_Tick(object sender, EventArgs e)
        {
            this.tmrGP.Enabled = false;
            if (this.GPPError)
            {
                this.txtSTGPPerc.Visible = !this.txtSTGPPerc.Visible;
            }
            else
            {
                this.txtSTGPPerc.Visible = true;
            }
            if (this.LCGPPError)
            {
                this.txtRLCGPPerc.Visible = !this.txtRLCGPPerc.Visible;
            }
            else
            {
                this.txtRLCGPPerc.Visible = true;
            }
            if (this.WSGPPError)
            {
                this.txtWSSGPPerc.Visible = !this.txtWSSGPPerc.Visible;
            }
            else
            {
                this.txtWSSGPPerc.Visible = true;
            }
            if (this.WSLGPPError)
            {
                this.txtWSLCGPPerc.Visible = !this.txtWSLCGPPerc.Visible;
            }
            else
            {
                this.txtWSLCGPPerc.Visible = true;
            }
            this.tmrGP.Enabled = true;
        }

        /// <summary>
        /// Prints general labels by the item's barcode for the quantity in spinEdtLabelQty, and
        /// only when chkSerial is unchecked. Serial labels go through btnPrintSerialLabels_Click.
        /// </summary>
        private void btnPrintLabels_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to Print Labels?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                double Copies = 0.0;
                if (this.CurrentItem == null)
                    return;
                string barcode = (this.CurrentItem.Barcode ?? "").Trim();

                /* Without a label settings row or a logo there is nothing to print with. */
                if (this.ThisPar == null || this.ThisPar.LogoLabels == null)
                {
                    XtraMessageBox.Show("Set up the label settings first.", "Labels", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Convert.ToInt32 later rounds this double to the nearest whole number, with
                // halves going to even.
                Copies = System.Convert.ToDouble(this.spinEdtLabelQty.Value);
                if (!this.chkSerial.Checked)
                {
                    FALabels.PrintGeneralLabelByBC(barcode, System.Convert.ToInt32(Copies), this.chkPrintPrice.Checked, this.ThisPar.LogoLabels.ToArray(), System.Convert.ToInt32(this.ThisPar.Label1Width), System.Convert.ToInt32(this.ThisPar.Label1Height), this.chkSpecialPrice.Checked);
                }
            }
        }

        /// <summary>
        /// Prints one label per selected, non-group row of the serial grid, using the same label
        /// settings check as the general labels.
        /// </summary>
        private void btnPrintSerialLabels_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to Print Labels?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (this.gvSerialLables.SelectedRowsCount == 0) return;
                if (this.ThisPar == null || this.ThisPar.LogoLabels == null)
                {
                    XtraMessageBox.Show("Set up the label settings first.", "Labels", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                foreach (int rowHandle in this.gvSerialLables.GetSelectedRows())
                {
                    if (!this.gvSerialLables.IsGroupRow(rowHandle))
                    {
                        string SerNo = this.gvSerialLables.GetRowCellValue(rowHandle, "SerialNumber").ToString().Trim();
                        // A positive FARegID prints through PrintSerialLabel by that id. A missing
                        // id becomes 0, and the row prints by its serial number through
                        // PrintSerialLabelNONFA.
                        int faRegId = Convert.ToInt32(this.gvSerialLables.GetRowCellValue(rowHandle, "FARegID") ?? 0);
                        if (MelvinixDataLib.General.IsNumeric(faRegId.ToString()) && faRegId > 0)
                        {
                            FALabels.PrintSerialLabel(faRegId, this.ThisPar.LogoLabels.ToArray(), System.Convert.ToInt32(this.ThisPar.Label1Width), System.Convert.ToInt32(this.ThisPar.Label1Height), this.chkPrintPrice.Checked, this.chkSpecialPrice.Checked);
                            continue;
                        }
                        FALabels.PrintSerialLabelNONFA(SerNo.Trim(), this.ThisPar.LogoLabels.ToArray(), System.Convert.ToInt32(this.ThisPar.Label1Width), System.Convert.ToInt32(this.ThisPar.Label1Height), this.chkPrintPrice.Checked, this.chkSpecialPrice.Checked);
                    }
                }
            }
        }

        /// <summary>
        /// For the colDelete column, refuses its editor in the focused row when that row's Select
        /// flag is set; the editor is shared by all rows, so it is not disabled.
        /// </summary>
        private void gvInvWarehouses_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (gvInvWarehouses.FocusedColumn.FieldName != "colDelete") return;
            e.Cancel = ((Inventories.ItemInvWarehouse)gvInvWarehouses.GetFocusedRow()).Select;
        }

        /// <summary>
        /// SelectedRow holds the grid row that was last focused or clicked, whichever event came
        /// last.
        /// </summary>
        private void gvInvWarehouses_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            this.SelectedRow = e.FocusedRowHandle;
        }

        private void gvInvWarehouses_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            this.SelectedRow = e.RowHandle;
        }

        private void gvInvWarehouses_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            this.SelectedRow = e.RowHandle;
        }

        private void btnAddWarehouse_Click(object sender, EventArgs e)
        {
            var result = XtraMessageBox.Show("Continue to add a new Warehouse?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                var frm = new frmSelectWareHouse();
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    if (InventoryDL.IsItemInInvWH(_Partnumber, frm.SelectedWarehouse))
                    {
                        XtraMessageBox.Show("The Item is already in the " + frm.SelectedWarehouse.ToUpper() + " Warehouse. Please select another Warehouse", "Warehouse Add", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // A new warehouse row starts with quantity 0.
                        InventoryDL.InventoryWHInsert(_Partnumber, frm.SelectedWarehouse, 0);
                        //Add Aliases
                        if (InventoryDLLINQ.IsAliasesEnabled() && CurrentItem.LotSize == true)
                        {
                            Inventories.AddAliasesToWarehouse(_Partnumber, frm.SelectedWarehouse);
                            LoadAliases();
                        }

                        // For serial items, the transfer dialog decides how many serials move. The
                        // quantity it leaves in PubClass.SerialItemTransferQty becomes the new
                        // warehouse's on hand. The item totals are then rebuilt from the warehouse
                        // rows.
                        if (InventoryDL.IsSerialInvItem(_Partnumber))
                        {
                            var whstransfer = new frmWarehouseSerialTransfer();
                            whstransfer.ItemCode = _Partnumber;
                            whstransfer.Warehouse = frm.SelectedWarehouse;
                            whstransfer.Description = txtDescription.Text.Trim();
                            whstransfer.StartPosition = FormStartPosition.CenterScreen;
                            whstransfer.FormBorderStyle = FormBorderStyle.FixedDialog;
                            whstransfer.BringToFront();
                            whstransfer.TopMost = false;
                            whstransfer.ShowDialog();
                            double SerialTransferQty = melvinix.PubClass.SerialItemTransferQty;

                            InventoryDL.UpdateInventoryWarehouseQtyOHNewQty(_Partnumber, SerialTransferQty, frm.SelectedWarehouse);
                            InventoryDL.UpdateInventoryQtyFromWarehouse(_Partnumber, "Inventory Detail");
                            InventoryDL.UpdateInventoryOOQtyFromWarehouse(_Partnumber);
                        }

                        Loging.Log(DateTime.Now, melvinix.PubClass.PUserName,
                            AuditTrail.FunctionType.Inventory, AuditTrail.ActionType.WarehouseAdded,
                                _Partnumber, AuditTrail.ObjectType.Inventory, _Partnumber, "", frm.SelectedWarehouse, "Inventory Detail");

                        LoadWarehouses();
                    }

                }
            }
        }

        void LoadScanLine()
        {
            pnlScanLine.Visible = true;
            //Remove all controls first
            for (var i = 0; i < pnlScanLine.Controls.Count; i++)
            {
                pnlScanLine.Controls.RemoveAt(i);
            }
            //Add controls
            ISL.Dock = DockStyle.Fill;
            pnlScanLine.Controls.Add(ISL);
            // The scan line is used in retail mode, and focus goes to its input so scanning can
            // start at once.
            ISL.IsWholesale = false;
            ISL.txtScanLine.Focus();
        }
    }
}
