/*
 * Handles the item maintenance screen's buttons. Each one reads the item or alias from its binding
 * source, changes it, writes it and then reloads the grid or item. Cost changes take an amount
 * from GetNewCosting and need a reason from AskCostReason. A selling price change goes through
 * PriceApproved instead. Each cost or price change is saved with SubmitChanges on the shared db
 * context and then written to the audit trail through Loging.Log. Alias barcodes are checked with
 * FindCodeInUse before they are written. Supplier edits are allowed only when CanEditSuppliers is
 * true, and the grid's pending rows are saved before a supplier is added.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using MiraLin.UserControls;
using System.Drawing;
using MiraLin.InventoryForms;
using MelvinixLabel;
using Ninject.Infrastructure.Language;
using DevExpress.XtraGrid.Columns;
using System.Drawing.Drawing2D;
using static MelvinixDataLib.AuditTrail;
using static MelvinixDataLib.InventoryDLLINQ;
using System.Data.Linq;

namespace MiraLin
{
    #region ctrlInventoryDetails

    public partial class ctrlInventoryDetails : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Replaces StandardCost with an amount typed into a dialog. Nothing is saved if the dialog
        /// is cancelled, the amount is unchanged, or no reason is given. The audit entry's old
        /// value carries an "SC-" prefix: a change from 12.5 to 13 logs "SC-12.50" and "13.00",
        /// with the reason after "Inventory Detail: ".
        /// </summary>
        private void btnUpdateAVGCost_Click(object sender, EventArgs e)
        {
            try
            {
                // EndEdit pushes edits still held by the bound controls into the Inventory object,
                // so the SubmitChanges below writes them along with the cost.
                bsDetails.EndEdit();
                Inventory currentItem = (Inventory)(bsDetails.Current);
                double oldValue = (double)currentItem.StandardCost;
                double newCosting = GetNewCosting();
                const string costName = "SC";

                // GetNewCosting returns -1 for a cancelled dialog, so -1 is never saved as a cost.
                if (newCosting != oldValue && newCosting != -1)
                {
                    string reason = AskCostReason();
                    // A null reason means the prompt was abandoned: the item is left as it was and
                    // nothing is logged.
                    if (reason == null) return;

                    currentItem.StandardCost = newCosting;
                    currentItem.LastActionDate = DateTime.Now;
                    // The save comes before the log, so a failed save goes to the catch and leaves
                    // no audit entry.
                    db.SubmitChanges();
                    Loging.Log(System.DateTime.Now, melvinix.PubClass.PUserName, FunctionType.Inventory, ActionType.PriceChanged, _Partnumber, ObjectType.Inventory, _Partnumber, costName + "-" + oldValue.ToString("N2"), newCosting.ToString("N2"), "Inventory Detail: " + reason, null);
                    // Reloading by part number shows the cost as it now stands.
                    LoadInvDetail(currentItem.PartNumber);
                }
            }
            catch (Exception) { XtraMessageBox.Show("Unable to update the Average/Standard Cost!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
        }

        /// <summary>
        /// Same steps as the standard cost button, applied to LastReceivedCost and logged with an
        /// "LRC-" prefix on the old value.
        /// </summary>
        private void btnUpdateLRC_Click(object sender, EventArgs e)
        {
            try
            {
                bsDetails.EndEdit();
                Inventory currentItem = (Inventory)(bsDetails.Current);
                double oldValue = Convert.ToDouble(currentItem.LastReceivedCost);
                double newCosting = GetNewCosting();
                const string costName = "LRC";

                if (newCosting != oldValue && newCosting != -1)
                {
                    string reason = AskCostReason();
                    if (reason == null) return;

                    currentItem.LastReceivedCost = newCosting;
                    currentItem.LastActionDate = DateTime.Now;
                    db.SubmitChanges();
                    Loging.Log(System.DateTime.Now, melvinix.PubClass.PUserName, FunctionType.Inventory, ActionType.PriceChanged, _Partnumber, ObjectType.Inventory, _Partnumber, costName + "-" + oldValue.ToString("N2"), newCosting.ToString("N2"), "Inventory Detail: " + reason, null);
                    LoadInvDetail(currentItem.PartNumber);
                }
            }
            catch (Exception) { XtraMessageBox.Show("Unable to update the Last Received Cost!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
        }

        /// <summary>
        /// Sets the selling price. Instead of asking for a reason, it sends prices far above cost
        /// through PriceApproved. UnitPrice and WebPrice both take the new amount, and the audit
        /// entry has no prefix and no reason.
        /// </summary>
        private void btnUpdateRetailPrice_Click(object sender, EventArgs e)
        {
            try
            {
                bsDetails.EndEdit();
                Inventory currentItem = (Inventory)(bsDetails.Current);
                double oldValue = (double)currentItem.UnitPrice;
                double newCosting = GetNewCosting();
                const string priceName = "Selling Price";

                if (newCosting != oldValue && newCosting != -1)
                {
                    // A price far above cost needs a supervisor's approval.
                    if (PriceApproved(currentItem.PartNumber, newCosting, currentItem.LastReceivedCost, currentItem.StandardCost, currentItem.NonStockItem, currentItem.LabourItem) == null)
                        return;

                    // Reaching here means PriceApproved returned "" or an approver's name. A price
                    // it had to approve has already been logged there, so that change leaves two
                    // audit entries.
                    currentItem.UnitPrice = newCosting;
                    // Change part WebPrice 
                    currentItem.WebPrice = newCosting;
                    currentItem.LastActionDate = DateTime.Now;
                    currentItem.SellingChanged = true;
                    db.SubmitChanges();
                    Loging.Log(System.DateTime.Now, melvinix.PubClass.PUserName, FunctionType.Inventory, ActionType.SalePriceChanged, _Partnumber, ObjectType.Inventory, _Partnumber, oldValue.ToString("N2"), newCosting.ToString("N2"), "Inventory Detail", null);
                    LoadInvDetail(currentItem.PartNumber);
                }
            }
            catch (Exception) { XtraMessageBox.Show("Unable to update the Selling Price!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
        }

        /// <summary>
        /// Shared by every cost change. It returns the reason picked from CostChangeReasons, or
        /// null, which each caller takes as "do not change the cost".
        /// </summary>
        private string AskCostReason()
        {
            return ReasonPrompt.Ask(FindForm(), "Cost Change", CostChangeReasons,
                "A reason is needed to change the cost. The cost was not changed.");
        }

        /// <summary>
        /// Offers the spelling already in use for the item's group, type
        /// and brand, then asks when one of them, or the supplier of a
        /// stock item, is still blank.
        /// </summary>
        /// <returns>False when the item should not be saved.</returns>
        private bool GroupTypeBrandConfirmed(MelvinixDataLib.Inventory item)
        {
            // A null item passes, so this check never blocks the caller's save for lack of an
            // item.
            if (item == null) return true;

            // Each call may show its own question and may replace the field with the spelling
            // other items use. This runs before the blank checks, so the spelling that was kept is
            // what gets tested. The field stays replaced even if the user later answers No to
            // saving.
            item.InventoryGroup = SameNameAsInUse("InventoryGroup", "group", item.InventoryGroup);
            item.InventoryType = SameNameAsInUse("InventoryType", "type", item.InventoryType);
            item.InventoryCategory = SameNameAsInUse("InventoryCategory", "brand", item.InventoryCategory);

            var left_out = new List<string>();
            // IsBlankCode counts empty, "NA", "*" and "NONE" in any case as missing, so a group of
            // " none " is reported as left out.
            if (IsBlankCode(item.InventoryGroup)) left_out.Add("group");
            if (IsBlankCode(item.InventoryType)) left_out.Add("type");
            if (IsBlankCode(item.InventoryCategory)) left_out.Add("brand");
            // Non-stock and labour items have no supplier; "0" counts as none.
            if (!(item.NonStockItem ?? false) && !(item.LabourItem ?? false))
            {
                // The supplier is trimmed before the "0" test, so " 0 " also counts as no
                // supplier.
                if (IsBlankCode(item.Supplier) || (item.Supplier ?? "").Trim() == "0")
                    left_out.Add("supplier");
            }
            // With nothing left out, no question is asked and the save goes ahead.
            if (left_out.Count == 0) return true;

            // The gaps are listed in the order they were found. With no group and no supplier, the
            // box reads "This item has no group, supplier." and adds the sentence about supplier
            // orders.
            DialogResult answer = XtraMessageBox.Show(FindForm(),
                "This item has no " + string.Join(", ", left_out) + ".\r\n\r\n" +
                "Items without them are left out of the sales and stock reports by " + string.Join(", ", left_out) +
                (left_out.Contains("supplier") ? ", and can't be put on a supplier order" : "") +
                ". Save it anyway?",
                "Item Details", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            // Only Yes lets the save go on; No returns false.
            return answer == DialogResult.Yes;
        }

        /// <summary>
        /// Offers the spelling another item already has, when this item's
        /// group type or brand is the same in a different capital letter,
        /// and returns whichever spelling the group gets to appear as.
        /// The group, type or brand list itself is not changed here; it is
        /// added through the list's own page.
        /// </summary>
        private string SameNameAsInUse(string column, string what, string value)
        {
            // The tuple holds the spelling found on other items (Item1) and how many items use it
            // (Item2).
            Tuple<string, int> other;
            try
            {
                // A failed lookup keeps the value as given, so a database error here never stops
                // the save.
                other = InventoryDL.SimilarCodeInUse(column, value);
            }
            catch (Exception)
            {
                return value;
            }
            // A null result means no other spelling is in use, and the value is kept without
            // asking.
            if (other == null) return value;

            // For example, a value of "Ammo " and a result of ("AMMO", 3) reads: the group "Ammo"
            // is spelt "AMMO" on 3 other items. A count of 1 drops the final "s".
            DialogResult answer = XtraMessageBox.Show(FindForm(),
                "The " + what + " \"" + (value ?? "").Trim() + "\" is spelt \"" + other.Item1 + "\" on " +
                other.Item2 + " other item" + (other.Item2 == 1 ? "" : "s") +
                ". Two spellings make two " + what + "s in the reports.\r\n\r\n" +
                "Use \"" + other.Item1 + "\"?",
                "Item Details", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // No keeps the value exactly as passed in, untrimmed.
            return answer == DialogResult.Yes ? other.Item1 : value;
        }

        /// <summary>
        /// Null is treated as empty. After trimming, "NA" and "*" must match exactly, while "NONE"
        /// matches in any case, so "na" is not blank but "none" is.
        /// </summary>
        private static bool IsBlankCode(string value)
        {
            string code = (value ?? "").Trim();
            return code.Length == 0 || code == "NA" || code == "*" ||
                code.Equals("NONE", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Checks the selling price against what the item cost, and asks a
        /// supervisor to approve one far above it. Returns "" when the price
        /// may be saved, or null to leave it alone.
        /// <param name="selling">The new selling price.</param>
        /// <param name="lastCost">The last received cost, or empty when there is none.</param>
        /// <param name="standardCost">The average cost, used when there is no last received cost.</param>
        /// <param name="nonStock">A non-stock item has no cost at all.</param>
        /// <param name="labour">A labour item has no cost at all.</param>
        /// </summary>
        private string PriceApproved(string partNumber, double selling, double? lastCost, double? standardCost, bool? nonStock, bool? labour)
        {
            // The last received cost is used when it is above zero; otherwise the standard cost is
            // used, with null read as 0. With no last cost and a standard cost of 8.5 the check
            // uses 8.5. With neither it uses 0.
            double cost = Convert.ToDouble(lastCost ?? 0) > 0 ? Convert.ToDouble(lastCost) : Convert.ToDouble(standardCost ?? 0);
            // A non-stock or labour item is flagged to PriceVsCostWarning. A null warning means
            // the price raises no concern, so "" is returned without any prompt.
            string warning = InventoryDL.PriceVsCostWarning(selling, cost, (nonStock ?? false) || (labour ?? false));
            if (warning == null) return "";

            // There are two gates. The user must first answer Yes, and only then is a supervisor
            // asked. A No returns null before the supervisor prompt appears.
            if (XtraMessageBox.Show(FindForm(), warning + "\r\n\r\nThis is usually a typing or test price. Check it before saving. A supervisor must approve this price. Continue?",
                "Selling Price", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                return null;

            // A null approver means the supervisor step was not completed, so the price is left
            // alone.
            string approver = SupervisorPrompt.Ask(FindForm(), "Selling Price", "The price was not approved and was not saved.");
            if (approver == null) return null;

            // The approval is logged here, with the cost used for the check as the old value. It
            // is on record even if the caller's later save fails.
            Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, FunctionType.Inventory, ActionType.SalePriceChanged, partNumber, ObjectType.Inventory, partNumber, cost.ToString("N2"), selling.ToString("N2"), "Price far above cost approved by " + approver + ": " + warning, null);
            // Callers only test the result against null, so the approver's name matters only for
            // the log above.
            return approver;
        }

        /// <summary>
        /// Returns the Amount that ctrlChangeCosting left in the InventoryCostChange object after
        /// OK, or -1 after Cancel. Every cost and price button tests for that -1.
        /// </summary>
        private double GetNewCosting()
        {
            double newcosting = -1;
            InventoryCostChange icc = new InventoryCostChange();
            DialogResult result = XtraDialog.Show(new ctrlChangeCosting(icc), "Enter New Amount", MessageBoxButtons.OKCancel);
            if (result == DialogResult.OK) { newcosting = icc.Amount; }
            return newcosting;
        }

        private void btnPrintHistory_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After a confirmation, works out the weighted cost and shows it in txtWeightedCost and in
        /// a breakdown dialog. If the cost is positive and differs from StandardCost to two
        /// decimals, it asks for a reason and saves it as the new StandardCost.
        /// </summary>
        private void btnGetWeightedCost_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to update the Weighted Cost?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    Inventory iitem;
                    iitem = (Inventory)bsDetails.Current;
                    double wCost = InventoryDLLINQ.GetItemWeightedCost(iitem.PartNumber);
                    // The text box shows the weighted cost even when it is not saved.
                    txtWeightedCost.Text = wCost.ToString("N2");
                    InventoryDLLINQ.WeightedCostBreakdown breakDown = new InventoryDLLINQ.WeightedCostBreakdown();
                    breakDown = InventoryDLLINQ.GetItemWeightedCostDetails(iitem.PartNumber);
                    frmWeightedCostDetail wcd = new frmWeightedCostDetail();
                    wcd.cbd = breakDown;
                    // The breakdown dialog is modal, so the zero check and the save wait until it
                    // is closed.
                    wcd.ShowDialog();

                    if (wCost <= 0)
                    {
                        // Nothing to work the Weighted Cost out from. Updating
                        // Standard Cost with a zero would clear the item's cost,
                        // which is not what a blank cost box here means.
                        XtraMessageBox.Show("No weighted cost could be worked out for this item, so its cost was not changed.",
                            "Weighted Cost", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    const string costName = "Weighted Cost";
                    double oldCost = Convert.ToDouble(iitem.StandardCost);

                    // Costs are compared to the cent. An old cost of 12.344 and a weighted cost of
                    // 12.3449 both round to 12.34, so nothing is asked and nothing is saved.
                    if (System.Math.Round(oldCost, 2) == System.Math.Round(wCost, 2))
                        return;

                    string reason = AskCostReason();
                    if (reason == null) return;

                    iitem.StandardCost = wCost;
                    iitem.LastActionDate = DateTime.Now;
                    db.SubmitChanges();
                    // The audit entry's old value has no prefix, and its remark starts with
                    // "Weighted Cost: " followed by the reason.
                    Loging.Log(System.DateTime.Now, melvinix.PubClass.PUserName, FunctionType.Inventory, ActionType.PriceChanged, _Partnumber, ObjectType.Inventory, _Partnumber, oldCost.ToString("N2"), wCost.ToString("N2"), costName + ": " + reason, null);
                }
                catch (Exception ex) { XtraMessageBox.Show("Unable to update the weighted cost!\n\n" + (ex.InnerException ?? ex).Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
            }
        }

        /// <summary>
        /// A blank supplier or "0" means the item has none, so no profile opens. Otherwise the
        /// profile form opens without blocking this screen.
        /// </summary>
        private void btnViewSupplier_Click(object sender, EventArgs e)
        {
            string sSupplier = Convert.ToString(leSupplierList.EditValue).Trim(); 
            if (sSupplier != "" && sSupplier != "0")
            {
                frmViewProfile frmPayees = new frmViewProfile();
                frmPayees.IsSupplier = true; 
                frmPayees.SupplierNumber = sSupplier;
                frmPayees.BringToFront();
                frmPayees.Show();
            }
        }

        /// <summary>
        /// Every close of the firearm type list reloads the calibres from the type text shown, even
        /// when the type was not changed.
        /// </summary>
        private void leFAType_Closed(object sender, ClosedEventArgs e)
        {
            string selectedFAType = leFAType.Text.Trim();
            LoadCalibres(selectedFAType);
        }

        private void LoadCalibres(string FAType)
        {
            // Replaces the calibre list's data source outright, so the earlier list's rows are
            // gone from the binding.
            bsFACalibre.DataSource = Inventories.GetCalByFaType(FAType);
        }

        private void cmbItemCalibre_Closed(object sender, ClosedEventArgs e)
        {

        }

        private void cmbItemAction_Closed(object sender, ClosedEventArgs e)
        {

        }
        /// <summary>
        /// Opens the analysis form for the main item without blocking this screen, with IsAlias
        /// false and no alias fields filled in.
        /// </summary>
        private void btnAnalize_Click(object sender, EventArgs e)
        {
            Inventory currentItem = (Inventory)(bsDetails.Current);
            frmInventoryItemAnalysis frm = new frmInventoryItemAnalysis()
            {
                ItemCode = currentItem.PartNumber.Trim(),
                Description = currentItem.Description.Trim(),
                CurrentConsOH = currentItem.ConsOHQty,
                CurrentOH = (double)currentItem.OnHandQty,
                Units = (double)currentItem.Units,
                IsAlias = false,
                LRC = (double)currentItem.LastReceivedCost
            };
            frm.Show();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            Inventory currentItem = (Inventory)(bsDetails.Current);
            double val = InventoryDLLINQ.GetItemWeightedCostInvQty(currentItem.PartNumber, 2);

        }

        private void gvColours_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {

        }

        private void gvColours_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {

        }

        /// <summary>
        /// The alias list is reloaded once the colour dialog closes, whatever the dialog's result.
        /// </summary>
        private void btnAddColour_Click(object sender, EventArgs e)
        {
            Inventory currentItem = (Inventory)(bsDetails.Current);
            frmEditColours frmColours = new frmEditColours();
            frmColours.ItemCode = currentItem.PartNumber;
            frmColours.Description = currentItem.Description;
            frmColours.ShowDialog();
            LoadAliases();
        }

        /// <summary>
        /// Same as the colour button, for sizes; aliases are reloaded when the dialog closes.
        /// </summary>
        private void btnEditSizes_Click(object sender, EventArgs e)
        {
            Inventory currentItem = (Inventory)(bsDetails.Current);
            frmEditSizes frmSizes = new frmEditSizes();
            frmSizes.ItemCode = currentItem.PartNumber;
            frmSizes.Description = currentItem.Description;
            frmSizes.ShowDialog();
            LoadAliases();
        }

        /// <summary>
        /// Also passes the item's selling price and last received cost to the alias dialog.
        /// TouchItem and the reload run after every close, whether or not anything was edited.
        /// </summary>
        private void btnEditAliases_Click(object sender, EventArgs e)
        {
            Inventory currentItem = (Inventory)(bsDetails.Current);
            frmEditAliases frmAliases = new frmEditAliases();
            frmAliases.ItemCode = currentItem.PartNumber;
            frmAliases.Description = currentItem.Description;
            frmAliases.Selling = (double)currentItem.UnitPrice;
            frmAliases.LRC = (double)currentItem.LastReceivedCost;
            frmAliases.ShowDialog();
            TouchItem();
            LoadAliases();
        }

        private void btnUpdateAlias_Click(object sender, EventArgs e)
        {
            // Validate and EndEdit push the grid's pending cell edits into the current alias
            // object before its values are read.
            Validate();
            bsInventoryAlias.EndEdit();
            InventoryAlia currentAlias = (InventoryAlia)(bsInventoryAlias.Current);
            // With no current alias, such as an empty grid, nothing is checked or written.
            if (currentAlias == null) return;

            // The barcode is trimmed, and that trimmed value is both checked and written.
            string barcode = (currentAlias.AliasBarcode ?? "").Trim();

            // An alias with nothing in its barcode scans as nothing at the
            // till, so it is asked about here while the user is looking at it.
            if (barcode.Length == 0)
            {
                // The default button is No, so pressing Enter does not save a blank barcode. Any
                // answer but Yes reloads the aliases and drops the grid edits.
                if (XtraMessageBox.Show("No barcode was entered for alias " + (currentAlias.Alias ?? "").Trim() +
                    ". Scanning at the till uses it." +
                    "\n\nSave the alias without a barcode?",
                    "No Barcode", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    LoadAliases();
                    return;
                }
            }

            try
            {
                // Saving a barcode that is already on another item's alias
                // would make both of them the same barcode at the till.
                string inUse = string.Equals(barcode, (currentAlias.Alias ?? "").Trim(), StringComparison.OrdinalIgnoreCase)
                    ? null
                    : MelvinixDataLib.InventoryDLLINQ.FindCodeInUse(barcode, "", currentAlias.ID);
                // A barcode equal to the alias's own code, in any case, is not looked up. For
                // example, a barcode "abc-r-m" on alias "ABC-R-M" skips the check.
                if (inUse != null)
                {
                    XtraMessageBox.Show("The barcode " + barcode + " is already " + inUse + ". The alias was not updated.",
                        "Duplicate Barcode", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The reload puts the stored barcode back in the grid in place of the rejected
                    // one.
                    LoadAliases();
                    return;
                }
            }
            catch (Exception ex)
            {
                // When the check itself fails, nothing is written and the grid keeps the user's
                // edits, since no reload is done here.
                XtraMessageBox.Show("The alias was not updated: its barcode could not be checked for duplicates.\n\n" + ex.Message,
                    "Alias", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // BarcodeChanged is set only where the barcode really changes.
            db.ExecuteCommand(
                "UPDATE InventoryAlias SET BarcodeChanged = CASE WHEN ISNULL(LTRIM(RTRIM(AliasBarcode)), N'') <> {0} THEN 1 ELSE BarcodeChanged END, AliasBarcode = {0}, AltCost = {1}, AltSelling = {2}, SellingChanged = 1 WHERE ID = {3}",
                barcode, currentAlias.AltCost, currentAlias.AltSelling, currentAlias.ID);
            // Both writes are direct SQL whose {n} placeholders LINQ to SQL sends as parameters.
            // SellingChanged is set to 1 on every update, even when the alias selling price is
            // unchanged. The item's LastActionDate comes from the database clock, unlike the
            // DateTime.Now used by the cost buttons.
            db.ExecuteCommand("UPDATE Inventory SET LastActionDate = GETDATE() WHERE PartNumber = {0}", _Partnumber);
            LoadAliases();
        }

        private void btnPrintAliasLabels_Click(object sender, EventArgs e)
        {
            // The confirmation is asked before the selection is checked, so with no rows selected
            // the user confirms and nothing prints.
            if (XtraMessageBox.Show("Continue to Print Labels?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (gvAliasLabels.SelectedRowsCount == 0)
                    return;

                foreach (int selectedRowHandle in gvAliasLabels.GetSelectedRows())
                {
                    // Group rows in a grouped grid carry no alias, so only data rows print.
                    if (!gvAliasLabels.IsGroupRow(selectedRowHandle))
                    {
                        string aliasItemCode = gvAliasLabels.GetRowCellValue(selectedRowHandle, "Alias").ToString().Trim();
                        // The on-hand quantity is read as text and parsed. Convert.ToInt32 then
                        // rounds half to even, so 2.5 prints 2 labels and 3.5 prints 4.
                        double oh = System.Convert.ToDouble(gvAliasLabels.GetRowCellValue(selectedRowHandle, "OnHandQty").ToString().Trim());
                        // Price and special-price printing follow the two check boxes. The logo
                        // and label size come from ThisPar.
                        MelvinixLabel.FALabels.PrintAliasLabels(aliasItemCode, Convert.ToInt32(oh), chkPrintPrice.Checked, ThisPar.LogoLabels.ToArray(), Convert.ToInt32(ThisPar.Label1Width), Convert.ToInt32(ThisPar.Label1Height), chkPrintSpecialPriceAlias.Checked);
                    }
                }

            }
        }

        private void btnPrintAlias_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Opens the analysis form for the selected alias, passing its trimmed code, colour and
        /// size along with both the item's and the alias's quantities.
        /// </summary>
        private void btnAnailzeAlias_Click(object sender, EventArgs e)
        {
            Inventory currentItem = (Inventory)(bsDetails.Current);
            InventoryAlia currentAlias = (InventoryAlia)bsInventoryAlias.Current;
            if (currentAlias == null) return;
            frmInventoryItemAnalysis frm = new frmInventoryItemAnalysis()
            {
                ItemCode = currentItem.PartNumber.Trim(),
                Description = currentItem.Description.Trim(),
                Alias = currentAlias.Alias.Trim(),
                AliasColor = (currentAlias.Colour ?? "").Trim(),
                AliasSize = (currentAlias.Size ?? "").Trim(),
                CurrentConsOH = currentItem.ConsOHQty,
                CurrentOH = (double)currentItem.OnHandQty,
                AliasCurrentConsOH = currentAlias.ConsOnHandQty,
                AliasCurrentOH = (double)currentAlias.OnHandQty,
                Units = (double)currentItem.Units,
                IsAlias = true,
                LRC = (double)currentItem.LastReceivedCost
            };
            frm.Show();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            string p = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            // The help file is looked for in the program's own folder and opened at the topic for
            // this screen.
            Help.ShowHelp(this, "file://" + p + @"\FEROX USER MANUAL.chm", HelpNavigator.Topic, "2511MaintainInventory");
        }

        private void gvAliases_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            // Only a right-click on a row cell stores that row in SelectedRow. Clicks elsewhere
            // leave the earlier value, which the popup's quantity command uses.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = gvAliases.CalcHitInfo(e.Location);
            if (hi.HitTest != DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell)
                return;
            SelectedRow = hi.RowHandle;
            pmAliasEdit.ShowPopup(Control.MousePosition);
        }

        private void bbtnEditAliasQty_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Inventory iitem = (Inventory)(bsDetails.Current);
            // Uses the row from the last right-click, not the focused row.
            object _title = (gvAliases.GetRowCellValue(SelectedRow, "Alias"));
            frmEditAliasQty frm = new frmEditAliasQty()
            {
                ItemCode = iitem.PartNumber,
                AliasItemCode = _title.ToString()
            };

            frm.ShowDialog();
            LoadAliases();
            gvAliases.RefreshData();
        }

        private void btnAdjustAliasQty_Click(object sender, EventArgs e)
        {
            // After the dialog closes, TouchItem runs, then the item and its aliases are reloaded.
            frmAdjustAliasQty frm = new frmAdjustAliasQty();
            Inventory iitem = (Inventory)(bsDetails.Current);
            frm.Item = iitem;
            frm.ShowDialog();
            TouchItem();
            //lastactiondate has been updated so refresh 
            LoadInvDetail(iitem.PartNumber);
            LoadAliases();
            gvAliases.RefreshData();
        }

        private void btnUpdateOHFromAlias_Click(object sender, EventArgs e)
        {
        }

        private void btnNewAliasBarcode_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to update barcode?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Inventory currentItem = (Inventory)(bsDetails.Current);
                InventoryAlia currentAlias = (InventoryAlia)(bsInventoryAlias.Current);
                if (currentItem == null || currentAlias == null) return;

                // The new code is generated from the part number and the alias's colour and size.
                // The alias row is current, so the grid still shows the old barcode until
                // LoadAliases below.
                string newbarcode = MelvinixDataLib.CreateBarcodes.GenerateAliasBarcode(currentItem.PartNumber, currentAlias.Colour, currentAlias.Size);
                // A freshly generated barcode can never be its own clash; this
                // catches only another alias (or the alias's own item) already
                // using the code.
                string inUse = InventoryDLLINQ.FindCodeInUse(newbarcode, "", currentAlias.ID);
                if (inUse != null)
                {
                    XtraMessageBox.Show("The new barcode " + newbarcode + " is already " + inUse + ". The alias barcode was not changed.",
                        "Duplicate Barcode", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The barcode is written before the label question, so declining to print keeps
                // the new barcode.
                MelvinixDataLib.InventoryAliasDL.SetAliasBarcode(currentAlias.ID, newbarcode);
                // Labels are offered only when stock exists. The count is consignment plus on
                // hand, so 2 and 3 give 5 labels.
                if (currentAlias.ConsOnHandQty + currentAlias.OnHandQty > 0)
                {
                    if (XtraMessageBox.Show("Continue to print new labels?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string aliasItemCode = currentAlias.Alias;
                        double oh = currentAlias.ConsOnHandQty + currentAlias.OnHandQty;
                        MelvinixLabel.FALabels.PrintAliasLabels(aliasItemCode, Convert.ToInt32(oh), chkPrintPrice.Checked, ThisPar.LogoLabels.ToArray(), Convert.ToInt32(ThisPar.Label1Width), Convert.ToInt32(ThisPar.Label1Height), chkPrintSpecialPriceAlias.Checked);
                    }
                }
                // TouchItem runs whether or not labels were printed.
                TouchItem();

                LoadAliases();
            }
        }

        private void btnUpdateBarcode_Click(object sender, EventArgs e)
        {
            frmChangeBarcode frmBarcode = new frmChangeBarcode();
            frmBarcode.ItemCode = txtPartnumber.Text.Trim();
            frmBarcode.CurrentBarcode = txtBarcode.Text.Trim();
            frmBarcode.ShowDialog();
            // The item is reloaded only after OK with a non-empty new barcode.
            if (frmBarcode.DialogResult == DialogResult.OK && frmBarcode.NewBarcode != "")
                LoadInvDetail(txtPartnumber.Text.Trim());
        }

        private bool CanEditSuppliers
        {
            // Editing needs a saved item on a screen not opened view-only, and a user who is
            // master or has inventory maintenance rights.
            get { return !ViewOnly && !IsNew && (melvinix.PubClass.IsMaster || melvinix.PubClass.InventoryMaintenance); }
        }

        private void LoadItemSuppliers()
        {
            // A new item, or one with no part number, gets an empty list, and the buttons are
            // still set from CanEditSuppliers.
            if (IsNew || string.IsNullOrWhiteSpace(_Partnumber))
            {
                bsItemSuppliers.DataSource = new List<MelvinixDataLib.InventorySupplierRow>();
                SetSupplierButtons();
                return;
            }
            try
            {
                bsItemSuppliers.DataSource = MelvinixDataLib.InventorySupplierDL.GetItemSuppliers(_Partnumber);
            }
            catch (System.Exception ex)
            {
                // A failed load also leaves an empty list, so the grid never shows the earlier
                // item's suppliers.
                bsItemSuppliers.DataSource = new List<MelvinixDataLib.InventorySupplierRow>();
                XtraMessageBox.Show("The item's suppliers could not be loaded.\n\n" + ex.Message, "Suppliers", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            SetSupplierButtons();
        }

        private void SetSupplierButtons()
        {
            // All four buttons and the grid's editing follow this one flag.
            bool can = CanEditSuppliers;
            btnAddItemSupplier.Enabled = can;
            btnSetPreferredSupplier.Enabled = can;
            btnRemoveItemSupplier.Enabled = can;
            btnSaveItemSuppliers.Enabled = can;
            gvItemSuppliers.OptionsBehavior.Editable = can;
        }

        private MelvinixDataLib.InventorySupplierRow SelectedItemSupplier()
        {
            // Closing the editor posts a value still being typed into the row first. The cast
            // returns null when no supplier row is focused.
            gvItemSuppliers.CloseEditor();
            return gvItemSuppliers.GetFocusedRow() as MelvinixDataLib.InventorySupplierRow;
        }

        private bool SaveItemSupplierEdits()
        {
            // The open cell and current row are committed first. Then every row in the list is
            // sent to SaveRows, not only the changed ones.
            gvItemSuppliers.CloseEditor();
            gvItemSuppliers.UpdateCurrentRow();
            var rows = bsItemSuppliers.List.OfType<MelvinixDataLib.InventorySupplierRow>().ToList();
            try
            {
                MelvinixDataLib.InventorySupplierDL.SaveRows(_Partnumber, rows);
                return true;
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show("The supplier details were not saved.\n\n" + ex.Message, "Suppliers", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // False tells the caller to stop, after the user has been told why.
                return false;
            }
        }

        // The partnumber does not change, so LoadInvDetail alone would
        // drive the tab control back to Item Details.
        private void AfterPreferredChanged()
        {
            // The tab is read before LoadInvDetail and put back after it. LoadItemSuppliers runs
            // last so the grid shows the rows as stored.
            int tab = tcInventory.SelectedTabPageIndex;
            LoadInvDetail(_Partnumber);
            tcInventory.SelectedTabPageIndex = tab;
            LoadItemSuppliers();
        }

        private void btnAddItemSupplier_Click(object sender, EventArgs e)
        {
            // Adding writes straight to the database, so it is refused while the item has other
            // unsaved changes.
            if (!CanEditSuppliers) return;
            // The item's other unsaved changes have to be updated first.
            if (ItemChanged)
            {
                XtraMessageBox.Show("Update the item's other changes first.", "Suppliers", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Pending grid edits are saved first because the reload after adding would drop them.
            // If that save fails, the picker is never shown.
            if (!SaveItemSupplierEdits()) return;

            using (var pick = new frmMaintain())
            {
                pick.IsSupplier = true;
                pick.SelectRequired = true;
                pick.Text = "Select Supplier";
                pick.ShowDialog();

                // Closing the picker without a choice, or with a blank supplier number, ends here.
                if (!pick.ItemSelected || string.IsNullOrWhiteSpace(pick.SupplierNumber)) return;
                string SupplierNumber = pick.SupplierNumber.Trim();
                // The picked number is trimmed and compared to the stored numbers ignoring case,
                // so "s100" matches an existing "S100".
                if (bsItemSuppliers.List.OfType<MelvinixDataLib.InventorySupplierRow>().Any(x => string.Equals(x.SupplierNumber, SupplierNumber, StringComparison.OrdinalIgnoreCase)))
                {
                    XtraMessageBox.Show("This supplier is already one of the item's suppliers.", "Suppliers", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                try
                {
                    // Captured before AddSupplier writes the row; with no
                    // preferred supplier before, the item itself is reloaded.
                    bool hadPreferred = bsItemSuppliers.List.OfType<MelvinixDataLib.InventorySupplierRow>().Any(x => x.IsPreferred);
                    MelvinixDataLib.InventorySupplierDL.AddSupplier(_Partnumber, SupplierNumber);
                    // Logged only after AddSupplier succeeded, with an empty old value and the
                    // supplier number as the new one.
                    Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, FunctionType.Inventory, ActionType.Modified, _Partnumber, ObjectType.Inventory, _Partnumber, "", SupplierNumber, "Add Item Supplier", null);
                    if (hadPreferred)
                        LoadItemSuppliers();
                    else
                        AfterPreferredChanged();
                }
                catch (System.Exception ex)
                {
                    XtraMessageBox.Show("The supplier was not added.\n\n" + ex.Message, "Suppliers", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void txtScanLine_EnabledChanged(object sender, EventArgs e)
        {
            // The scan box is disabled to signal that a line was scanned. This handler takes that
            // line, adds it to the assembly and then enables the box again for the next scan.
            if (!ISL.txtScanLine.Enabled)
            {
                ISL.CustVatable = true;
                ISL.IsWholesale = false;
                ISCLine = new ItemScannedLine();
                // The scanned line comes from the scan control, so the new instance created on the
                // line before is replaced straight away.
                ISCLine = ISL.ISCLine;
                AddNewLine(ISCLine);
                ISL.txtScanLine.Enabled = true;
                ISL.txtScanLine.Focus();
            }
        }

        private void AddNewLine(ItemScannedLine Line)
        {
            // When NotTally is set, a new component line is always added, even if the same part is
            // already in the assembly.
            if (Line.NotTally)
            {
                AssemblyItem = new InventoryAssembly();
                bsInventoryAssembly.AddNew();
                AssemblyItem = (InventoryAssembly) bsInventoryAssembly.Current;

                // Each component line is keyed to the parent part in upper case.
                AssemblyItem.AssPartNumber = _Partnumber.ToUpper();
                AssemblyItem.PartNumber = Line.ItemCode;
                AssemblyItem.Description = Line.Description;
                AssemblyItem.Qty = 1;
                AssemblyItem.Cost = Math.Round(Line.LRCost, 2);
                AssemblyItem.Total = Math.Round(Line.LRCost, 2);
                AssemblyItem.WareHouse = Line.ItemWarehouse;
            }
            else
            {
                // Otherwise a scan of a part already listed adds one to its quantity instead of
                // adding a duplicate line.
                var Component = bsInventoryAssembly.List.OfType<InventoryAssembly>().ToList()
                    .Find(f => f.PartNumber == Line.ItemCode);
                var Index = bsInventoryAssembly.IndexOf(Component);

                if (Index > -1)
                {
                    bsInventoryAssembly.Position = Index;
                    AssemblyItem = new InventoryAssembly();
                    AssemblyItem = (InventoryAssembly) bsInventoryAssembly.Current;
                    AssemblyItem.Qty = AssemblyItem.Qty + 1;
                    // The total uses the cost of the scanned line, not the cost stored on the row.
                    // For example, a cost of 4.255 and Qty 2 gives 8.51.
                    AssemblyItem.Total = Math.Round(Convert.ToDouble(Line.LRCost * AssemblyItem.Qty), 2);
                }
                else
                {
                    AssemblyItem = new InventoryAssembly();
                    bsInventoryAssembly.AddNew();
                    AssemblyItem = (InventoryAssembly) bsInventoryAssembly.Current;

                    AssemblyItem.AssPartNumber = _Partnumber.ToUpper();
                    AssemblyItem.PartNumber = Line.ItemCode;
                    AssemblyItem.Description = Line.Description;
                    AssemblyItem.Qty = 1;
                    AssemblyItem.Cost = Math.Round(Line.LRCost, 2);
                    AssemblyItem.Total = Math.Round(Line.LRCost, 2);
                    AssemblyItem.WareHouse = Line.ItemWarehouse;
                }
            }
        }
    }

    #endregion

}
