/*
 * Maintains an inventory item's assembly lines, its standard cost, last received cost and selling
 * price, and its colour, size and alias records and their labels. Assembly edits go from the
 * bsInventoryAssembly binding source into the FDBAss data context, and UpdateTotalCost then writes
 * the sum of the line totals into the parent item's LastReceivedCost and reloads the item. The
 * cost and price buttons share GetNewCosting, which returns -1 when the dialog is cancelled, and
 * they save through db, write an audit entry and reload. Alias actions write through direct SQL,
 * stamp the item's LastActionDate and call LoadAliases. SelectedRow holds the grid row handle that
 * is set by focus, click and right-click events and read by the cell-level handlers.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MiraLin.InventoryForms;
using MiraLin.UserControls;
using MelvinixDataLib;
using MelvinixDataLib.AccImportExport;
using MelvinixDataLib.AuditTrail;
using MelvinixDataLib.Finance;
using MelvinixDataLib.FinanceINQ;
using MelvinixDataLib.Global;
using static MelvinixDataLib.InventoryDLLINQ;
using MelvinixDataLib.Reports;
using MelvinixDataLib.Serial;
using MelvinixLabel;

namespace MiraLin
{
    public partial class ctrlInventoryDetails : XtraUserControl
    {


        /// <summary>
        /// Saves every assembly line in the binding source and submits once per line. Each line
        /// gets its Description trimmed and is inserted if it is new, then its Cost and Total are
        /// refreshed before submit. After the loop, UpdateTotalCost rolls the totals up to the
        /// parent item. Any exception stops the loop at that line and shows the error box.
        /// </summary>
        private void btnUpdateAssembly_Click(object sender, EventArgs e)
        {
            try
            {
                // EndEdit commits a pending grid edit into its object, so the list read next
                // includes the value still being typed.
                bsInventoryAssembly.EndEdit();
                var lstIA = bsInventoryAssembly.List.OfType<InventoryAssembly>().ToList();

                foreach (var IA in lstIA)
                {
                    AssemblyItem = new InventoryAssembly();
                    AssemblyItem = IA;
                    // A 300-character description keeps its first 255 characters. A null
                    // Description throws here and ends in the catch.
                    if (AssemblyItem.Description.Length > 255)
                    {
                        AssemblyItem.Description = AssemblyItem.Description.Substring(0, 255);
                    }

                    // The match ignores case, so "ab-1" and "AB-1" under the same AssPartNumber
                    // count as one line. Projecting PartNumber and testing for null turns the
                    // query into an exists check.
                    var ItemExists = FDBAss.InventoryAssemblies.Where(x =>
                            x.AssPartNumber == AssemblyItem.AssPartNumber &&
                            x.PartNumber.ToUpper() == AssemblyItem.PartNumber.ToUpper()).Select(ia => ia.PartNumber)
                        .FirstOrDefault() != null;

                    // Only lines with no stored match are queued for insert, so saving twice does
                    // not add a second row for the same component.
                    if (!ItemExists) FDBAss.InventoryAssemblies.InsertOnSubmit(AssemblyItem);

                    // Cost always comes from the component's last received cost and replaces any
                    // value typed in the grid. For example, Qty 3 with a received cost of 12.50
                    // gives a Total of 37.50.
                    AssemblyItem.Cost = GetLastReceivedCostInventory(AssemblyItem.PartNumber);
                    AssemblyItem.Total = AssemblyItem.Qty * AssemblyItem.Cost;

                    // Changes are submitted once per line, so lines before a failing one stay
                    // saved and the catch below reports the failure.
                    FDBAss.SubmitChanges();
                }

                UpdateTotalCost();
            }
            catch (Exception)
            {
                XtraMessageBox.Show("Unable to update the Assembly!", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// After confirmation, deletes the current line in the database by AssID and then removes
        /// it from the binding source, so the grid matches without a reload. The parent item's cost
        /// is recomputed only when UpdateTotalCost runs, and this handler does not call it.
        /// </summary>
        private void bbtnDeleteAss_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var Msg = XtraMessageBox.Show("Continue to Delete the selected line?", "Remove Line",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (Msg == DialogResult.Yes)
            {
                var Assembly = (InventoryAssembly) bsInventoryAssembly.Current;
                FDBAss.ExecuteCommand("DELETE FROM InventoryAssemblies where AssID = " + Assembly.AssID);
                bsInventoryAssembly.RemoveCurrent();
            }
        }

        /// <summary>
        /// Sums Total over all lines and stores the sum as the item's LastReceivedCost. For
        /// example, line totals of 37.50 and 10.00 store 47.50. Total.Value throws when a line has
        /// no Total, and the caller's catch then shows its error. LoadInvDetail reloads the item so
        /// the screen shows the new cost.
        /// </summary>
        private void UpdateTotalCost()
        {
            bsInventoryAssembly.EndEdit();
            var lstIA = bsInventoryAssembly.List.OfType<InventoryAssembly>().ToList();
            double mTotal = 0;
            foreach (var IA in lstIA)
            {
                AssemblyItem = new InventoryAssembly();
                AssemblyItem = IA;
                mTotal = mTotal + AssemblyItem.Total.Value;
            }

            // The {0} and {1} placeholders are sent by LINQ to SQL as command parameters.
            FDBAss.ExecuteCommand("UPDATE Inventory set LastReceivedCost = {0}  where PartNumber = {1}", mTotal,
                                  _Partnumber);
            LoadInvDetail(_Partnumber);
        }

        /// <summary>
        /// These three handlers keep SelectedRow set to the last focused or clicked assembly row.
        /// bbtnItemCode_ButtonClick and gridVAssembly_CellValueChanged read that value rather than
        /// a row taken from their own event.
        /// </summary>
        private void gridVAssembly_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gridVAssembly_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gridVAssembly_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void bbtnItemCode_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Opens the component item of the selected line in the inventory viewer.
            var ItemCode = gridVAssembly.GetRowCellValue(SelectedRow, "PartNumber").ToString();
            clsFormView.ViewInventory(ItemCode);
        }

        private void gridVAssembly_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var ch = e.Column.ColumnHandle;

            switch (ch)
            {
                case 4:
                    var Total = Convert.ToDouble(gridVAssembly.GetRowCellValue(SelectedRow, "Cost")) *
                                Convert.ToDouble(gridVAssembly.GetRowCellValue(SelectedRow, "Qty"));
                    gridVAssembly.SetRowCellValue(SelectedRow, "Total", Total);
                    break;
            }
        }

        /// <summary>
        /// Opens the integrity check dialog modally for the current item, passing its code,
        /// description and on-hand quantity.
        /// </summary>
        private void btnFAIntegrityCheck_Click(object sender, EventArgs e)
        {
            var mItemCode = _Partnumber;
            var mDescription = CurrentItem.Description;
            var frm = new melvinix.FrmInventoryFaCheck();
            frm.ItemCode = mItemCode;
            frm.Description = mDescription;
            var cOH = CurrentItem.OnHandQty.ToString();
            var dblOH = Convert.ToDouble(cOH);
            // Convert.ToInt32 rounds halves to the nearest even number, so an on-hand of 2.5
            // passes 2 and an on-hand of 3.5 passes 4.
            frm.CurrentOh = Convert.ToInt32(dblOH);
            frm.TopMost = false;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.FormBorderStyle = FormBorderStyle.FixedDialog;
            frm.BringToFront();
            frm.ShowDialog();
        }

        /// <summary>
        /// Abandons adding a new item. It discards pending edits on the current record, switches
        /// the form back to view mode, locks the part number, hides the save, update, duplicate and
        /// cancel buttons, and sets the flags to record that the add was cancelled.
        /// </summary>
        private void btnCancelAdd_Click(object sender, EventArgs e)
        {
            bsDetails.CancelEdit();
            picEdit.Visible = false;
            picView.Visible = true;
            NewItemSaved = false;
            IsNew = false;
            txtPartnumber.Properties.ReadOnly = true;
            btnSave.Visible = false;
            btnUpdate.Visible = false;
            btnDuplicateAddNew.Visible = false;
            AddNewCancelled = true;
            btnCancelAdd.Visible = false;
        }

        private void bgwGTB_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var worker = sender as System.ComponentModel.BackgroundWorker;
            // DoWork runs on a worker thread, so LoadC only fills fields and touches no controls.
            e.Result = LoadC(worker, e);
        }

        /// <summary>
        /// Loads the seven lookup lists unless cancellation is already pending, in which case it
        /// sets e.Cancel and loads nothing. The result is always 0. A rethrown exception is
        /// reported by BackgroundWorker through the Error property of RunWorkerCompleted.
        /// </summary>
        private long LoadC(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e)
        {
            long result = 0;
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    lstGroups = Inventories.GetItemGroup();
                    lstTypes = Inventories.GetItemType();
                    lstBrands = Inventories.GetItemBrand();
                    lstAltCalibres = Inventories.GetItemAltCal();
                    lstAltModel = Inventories.GetItemAltModels();
                    lstAltAction = Inventories.GetItemAltActions();
                    lstAltFATypes = Inventories.GetItemFATypes();
                }
                catch (Exception)
                {
                    throw;
                }
            }

            return result;
        }

        /// <summary>
        /// Runs on the UI thread after the worker finishes. Each combo box is cleared before it is
        /// filled, so loading again does not duplicate entries.
        /// </summary>
        private void bgwGTB_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            cmbItemGroup.Properties.Items.Clear();
            foreach (var tt in lstGroups)
            {
                cmbItemGroup.Properties.Items.Add(tt.Groups);
            }

            cmbItemType.Properties.Items.Clear();
            foreach (var tt in lstTypes)
            {
                cmbItemType.Properties.Items.Add(tt.Types);
            }

            cmbItemBrand.Properties.Items.Clear();
            foreach (var tt in lstBrands)
            {
                cmbItemBrand.Properties.Items.Add(tt.Brands);
            }

            // FA types and calibres are bound through binding sources rather than item lists.
            // LoadCalibres later narrows the calibre list to one FA type.
            bsFAType.DataSource = lstAltFATypes;
            bsFACalibre.DataSource = lstAltCalibres;

            cmbItemAction.Properties.Items.Clear();
            foreach (var tt in lstAltAction)
            {
                cmbItemAction.Properties.Items.Add(tt.Action);
            }

            cmbItemModel.Properties.Items.Clear();
            foreach (var tt in lstAltModel)
            {
                cmbItemModel.Properties.Items.Add(tt.Model);
            }
        }

        /// <summary>
        /// Sets StandardCost to the amount entered in the dialog and logs the old value with an
        /// "SC-" prefix together with the new value, both in N2 format.
        /// </summary>
        private void btnUpdateAVGCost_Click(object sender, EventArgs e)
        {
            try
            {
                bsDetails.EndEdit();
                var Itm = (Inventory) bsDetails.Current;
                var mPreviousCost = (double) Itm.StandardCost;
                var mNewCost = GetNewCosting();
                // Nothing is saved on cancel (-1) or when the amount is unchanged. For example, a
                // previous cost of 10.00 and an entry of 12.50 saves the new cost and logs
                // "SC-10.00" and "12.50", while entering 10.00 does nothing. Because -1 marks a
                // cancel, it cannot be stored as a cost.
                if (mNewCost != mPreviousCost && mNewCost != -1)
                {
                    Itm.StandardCost = mNewCost;
                    Itm.LastActionDate = DateTime.Now;
                    db.SubmitChanges();

                    Loging.Log(DateTime.Now, melvinix.PubClass.PUserName,
                        AuditTrail.FunctionType.InventoryMaintain, AuditTrail.ActionType.Update,
                        _Partnumber, AuditTrail.ObjectType.Item, _Partnumber, "SC-" + mPreviousCost.ToString("N2"),
                        mNewCost.ToString("N2"), "Inventory Detail");

                    LoadInvDetail(Itm.PartNumber);
                }
            }
            catch (Exception)
            {
                XtraMessageBox.Show("Unable to update the Average/Standard Cost!", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Works like the standard-cost button but changes LastReceivedCost and logs with an "LRC-"
        /// prefix.
        /// </summary>
        private void btnUpdateLRC_Click(object sender, EventArgs e)
        {
            try
            {
                bsDetails.EndEdit();
                var Itm = (Inventory) bsDetails.Current;
                var mPreviousCost = (double) Itm.LastReceivedCost;
                var mNewCost = GetNewCosting();
                if (mNewCost != mPreviousCost && mNewCost != -1)
                {
                    Itm.LastReceivedCost = mNewCost;
                    Itm.LastActionDate = DateTime.Now;
                    db.SubmitChanges();

                    Loging.Log(DateTime.Now, melvinix.PubClass.PUserName,
                        AuditTrail.FunctionType.InventoryMaintain, AuditTrail.ActionType.Update,
                        _Partnumber, AuditTrail.ObjectType.Item, _Partnumber, "LRC-" + mPreviousCost.ToString("N2"),
                        mNewCost.ToString("N2"), "Inventory Detail");

                    LoadInvDetail(Itm.PartNumber);
                }
            }
            catch (Exception)
            {
                XtraMessageBox.Show("Unable to update the Last Received Cost!", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Sets UnitPrice and WebPrice to the same amount and marks SellingChanged. The audit entry
        /// uses the UpdatePrices action and has no prefix on the old value.
        /// </summary>
        private void btnUpdateRetailPrice_Click(object sender, EventArgs e)
        {
            try
            {
                bsDetails.EndEdit();
                var Itm = (Inventory) bsDetails.Current;
                var mPreviousCost = (double) Itm.UnitPrice;
                var mNewCost = GetNewCosting();
                if (mNewCost != mPreviousCost && mNewCost != -1)
                {
                    Itm.UnitPrice = mNewCost;
                    Itm.WebPrice = mNewCost;
                    Itm.LastActionDate = DateTime.Now;
                    Itm.SellingChanged = true;
                    db.SubmitChanges();

                    Loging.Log(DateTime.Now, melvinix.PubClass.PUserName,
                        AuditTrail.FunctionType.InventoryMaintain, AuditTrail.ActionType.UpdatePrices,
                        _Partnumber, AuditTrail.ObjectType.Item, _Partnumber, mPreviousCost.ToString("N2"),
                        mNewCost.ToString("N2"), "Inventory Detail");

                    LoadInvDetail(Itm.PartNumber);
                }
            }
            catch (Exception)
            {
                XtraMessageBox.Show("Unable to update the Selling Price!", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Shows ctrlChangeCosting bound to a new InventoryCostChange. On OK it returns the Amount
        /// the control filled in, and on any other result it returns -1, which every caller checks.
        /// </summary>
        private double GetNewCosting()
        {
            double nCosting = -1;
            var cc = new InventoryCostChange();
            var ct = new UserControls.ctrlChangeCosting(cc);
            var dlgResult = XtraDialog.Show(ct, "Enter New Amount", MessageBoxButtons.OKCancel);
            if (dlgResult == DialogResult.OK) nCosting = cc.Amount;
            return nCosting;
        }

        private void btnPrintHistory_Click(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// After confirmation, computes the weighted cost, shows it in txtWeightedCost, and shows
        /// the breakdown dialog modally. The cost is stored as StandardCost only after that dialog
        /// closes. Unlike the other cost buttons, it writes no audit entry and does not change
        /// LastActionDate.
        /// </summary>
        private void btnGetWeightedCost_Click(object sender, EventArgs e)
        {
            var Msg = XtraMessageBox.Show("Continue to update the Weighted Cost?", "Confirmation",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (Msg == DialogResult.Yes)
            {
                try
                {
                    var Itm = (Inventory) bsDetails.Current;
                    double WeightedCost = GetItemWeightedCost(Itm.PartNumber);

                    txtWeightedCost.Text = WeightedCost.ToString("N2");

                    var WCBreakdown = new WeightedCostBreakdown();
                    WCBreakdown = GetItemWeightedCostDetails(Itm.PartNumber);
                    var tt = new frmWeightedCostDetail();
                    tt.cbd = WCBreakdown;
                    tt.ShowDialog();

                    Itm.StandardCost = WeightedCost;
                    db.SubmitChanges();
                }
                catch (Exception)
                {
                    XtraMessageBox.Show("Unable to update the Selling Price!", "Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Opens the supplier profile without blocking, unless the supplier lookup holds "0".
        /// </summary>
        private void btnViewSupplier_Click(object sender, EventArgs e)
        {
            if (leSupplierList.EditValue.ToString() != "0")
            {
                var vs = new frmViewProfile();
                vs.IsSupplier = true;
                vs.SupplierNumber = leSupplierList.EditValue.ToString();
                vs.BringToFront();
                vs.Show();
            }
        }

        /// <summary>
        /// When the FA type dropdown closes, the calibre list is reloaded with the calibres for the
        /// trimmed type text.
        /// </summary>
        private void leFAType_Closed(object sender, ClosedEventArgs e)
        {
            var cType = leFAType.Text.Trim();
            LoadCalibres(cType);
        }

        private void LoadCalibres(string FAType)
        {
            bsFACalibre.DataSource = Inventories.GetCalByFaType(FAType);
        }

        private void cmbItemCalibre_Closed(object sender, ClosedEventArgs e)
        {
        }

        private void cmbItemAction_Closed(object sender, ClosedEventArgs e)
        {
        }

        /// <summary>
        /// Opens the analysis window without blocking and passes the base item's quantities and
        /// cost. IsAlias is false because the base item is being analysed, not an alias.
        /// </summary>
        private void btnAnalize_Click(object sender, EventArgs e)
        {
            var Itm = (Inventory) bsDetails.Current;
            var tt = new frmInventoryItemAnalysis();
            tt.ItemCode = Itm.PartNumber.Trim();
            tt.Description = Itm.Description.Trim();
            tt.CurrentConsOH = Itm.ConsOHQty;
            tt.CurrentOH = (double) Itm.OnHandQty;
            tt.Units = (double) Itm.Units;
            tt.IsAlias = false;
            tt.LRC = (double) Itm.LastReceivedCost;
            tt.Show();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            var Itm = (Inventory) bsDetails.Current;
            var wc = GetItemWeightedCostInvQty(Itm.PartNumber, 2);
        }

        private void gvColours_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
        }

        private void gvColours_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
        }

        /// <summary>
        /// Opens the colour editor modally and then reloads the aliases so the grid shows any
        /// changes.
        /// </summary>
        private void btnAddColour_Click(object sender, EventArgs e)
        {
            var Itm = (Inventory) bsDetails.Current;
            var tt = new frmEditColours();
            tt.ItemCode = Itm.PartNumber;
            tt.Description = Itm.Description;
            tt.ShowDialog();
            LoadAliases();
        }

        /// <summary>
        /// Opens the size editor modally and then reloads the aliases.
        /// </summary>
        private void btnEditSizes_Click(object sender, EventArgs e)
        {
            var Itm = (Inventory) bsDetails.Current;
            var tt = new frmEditSizes();
            tt.ItemCode = Itm.PartNumber;
            tt.Description = Itm.Description;
            tt.ShowDialog();
            LoadAliases();
        }

        /// <summary>
        /// Opens the alias editor with the item's selling price and last received cost. After the
        /// dialog closes, LastActionDate is set to the server's GETDATE() whether or not anything
        /// changed.
        /// </summary>
        private void btnEditAliases_Click(object sender, EventArgs e)
        {
            var Itm = (Inventory) bsDetails.Current;
            var tt = new frmEditAliases();
            tt.ItemCode = Itm.PartNumber;
            tt.Description = Itm.Description;
            tt.Selling = (double) Itm.UnitPrice;
            tt.LRC = (double) Itm.LastReceivedCost;
            tt.ShowDialog();

            db.ExecuteCommand("UPDATE Inventory SET LastActionDate = GETDATE()  WHERE PartNumber = {0}",
                              _Partnumber);
            LoadAliases();
        }

        private void btnUpdateAlias_Click(object sender, EventArgs e)
        {
            // Validate makes the focused editor commit its value, and EndEdit then pushes that
            // value into the current InventoryAlia before its fields are read into the SQL.
            Validate();
            bsInventoryAlias.EndEdit();
            var Alias = (InventoryAlia) bsInventoryAlias.Current;
            // Writes the alias barcode, cost and selling price by ID and sets SellingChanged to 1.
            db.ExecuteCommand("UPDATE InventoryAlias SET AliasBarcode = {0}, AltCost = {1}, AltSelling = {2} ,SellingChanged = 1 WHERE ID = {3}",
                              Alias.AliasBarcode, Alias.AltCost, Alias.AltSelling, Alias.ID);

            db.ExecuteCommand("UPDATE Inventory SET LastActionDate = GETDATE()  WHERE PartNumber = {0}",
                              _Partnumber);

            LoadAliases();
        }

        /// <summary>
        /// Prints labels for each selected row that is not a group row, since group rows carry no
        /// cell values. The label count is the on-hand quantity, and the label size comes from
        /// ThisPar.
        /// </summary>
        private void btnPrintAliasLabels_Click(object sender, EventArgs e)
        {
            var Msg = XtraMessageBox.Show("Continue to Print Labels?", "Confirmation",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (Msg == DialogResult.Yes)
            {
                // The empty-selection check happens only after the question is answered, so
                // answering Yes with no rows selected does nothing.
                if (gvAliasLabels.SelectedRowsCount == 0) return;
                var rows = gvAliasLabels.GetSelectedRows();

                for (var i = 0; i < rows.Length; i++)
                {
                    var rowHandle = rows[i];
                    if (gvAliasLabels.IsGroupRow(rowHandle)) continue;

                    var Alias = gvAliasLabels.GetRowCellValue(rowHandle, "Alias").ToString()
                        .Trim();
                    // The quantity is rounded with Convert.ToInt32, so an on-hand of 4.5 prints 4
                    // labels.
                    var OH = Convert.ToDouble(gvAliasLabels.GetRowCellValue(rowHandle, "OnHandQty").ToString()
                        .Trim());

                    FALabels.PrintAliasLabels(Alias, Convert.ToInt32(OH), chkPrintPrice.Checked,
                        ThisPar.LogoLabels.ToArray(), Convert.ToInt32(ThisPar.Label1Width),
                        Convert.ToInt32(ThisPar.Label1Height), chkPrintSpecialPriceAlias.Checked);
                }
            }
        }
        
        private void btnPrintAlias_Click(object sender, EventArgs e)
        {
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            var p = Path.GetDirectoryName(Application.ExecutablePath);
            // Opens the maintenance topic of the help file that sits in the application folder.
            Help.ShowHelp(this, "file://" + p + @"\FEROX USER MANUAL.chm", HelpNavigator.Topic, @"2511MaintainInventory");
        }

        /// <summary>
        /// A right-click on a data row records it in SelectedRow and opens the alias popup at the
        /// cursor. Other buttons, and clicks on headers or empty space, are ignored.
        /// </summary>
        private void gvAliases_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;

            var hi = gvAliases.CalcHitInfo(e.Location);
            if (hi.HitTest != GridHitTest.Row) return;

            SelectedRow = hi.RowHandle;
            pmAliasEdit.ShowPopup(MousePosition);
        }

        /// <summary>
        /// Edits the quantity of the alias at SelectedRow, which the right-click set, and then
        /// reloads and refreshes the grid.
        /// </summary>
        private void bbtnEditAliasQty_ItemClick(object sender, ItemClickEventArgs e)
        {
            var Itm = (Inventory) bsDetails.Current;
            var AliasCode = gvAliases.GetRowCellValue(SelectedRow, "Alias");

            var eq = new frmEditAliasQty();
            eq.ItemCode = Itm.PartNumber;
            eq.AliasItemCode = AliasCode.ToString();
            eq.ShowDialog();
            LoadAliases();
            gvAliases.RefreshData();
        }

        /// <summary>
        /// Passes the Inventory object itself to the adjust form. Afterwards the item and its
        /// aliases are both reloaded, because the adjustment can change the on-hand figures shown
        /// in each.
        /// </summary>
        private void btnAdjustAliasQty_Click(object sender, EventArgs e)
        {
            var frm = new frmAdjustAliasQty();
            var Itm = (Inventory) bsDetails.Current;
            frm.Item = Itm;
            frm.ShowDialog();
            db.ExecuteCommand("UPDATE Inventory SET LastActionDate = GETDATE()  WHERE PartNumber = {0}",
                              _Partnumber);
            LoadInvDetail(Itm.PartNumber);
            LoadAliases();
            gvAliases.RefreshData();
        }

        private void btnUpdateOHFromAlias_Click(object sender, EventArgs e)
        {
        }

        private void btnNewAliasBarcode_Click(object sender, EventArgs e)
        {
            var Msg = XtraMessageBox.Show("Continue to update barcode?", "Confirmation",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (Msg == DialogResult.Yes)
            {
                var Itm = (Inventory) bsDetails.Current;
                var Alias = (InventoryAlia) bsInventoryAlias.Current;
                // The new barcode is built from the item code and the alias's colour and size. It
                // is saved with BarcodeChanged set to 1.
                var NewBarcode = CreateBarcodes.GenerateAliasBarcode(Itm.PartNumber, Alias.Colour,
                    Alias.Size);
                db.ExecuteCommand("Update InventoryAlias set AliasBarcode = {0} , BarcodeChanged = 1  where ID = {1}",
                                  NewBarcode, Alias.ID);

                // Offers to reprint only when there is stock to label. The count is consignment
                // plus on-hand, so 3 + 2 prints 5 labels. This print uses chkSpecialPrice, while
                // the multi-row print uses chkPrintSpecialPriceAlias.
                if (Alias.ConsOnHandQty + Alias.OnHandQty > 0)
                {
                    var PLabel = XtraMessageBox.Show("Continue to print new labels?", "Confirmation",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (PLabel == DialogResult.Yes)
                    {
                        var mAlias = Alias.Alias;
                        var mQty = Alias.ConsOnHandQty + Alias.OnHandQty;

                        FALabels.PrintAliasLabels(mAlias, Convert.ToInt32(mQty), chkPrintPrice.Checked,
                            ThisPar.LogoLabels.ToArray(), Convert.ToInt32(ThisPar.Label1Width),
                            Convert.ToInt32(ThisPar.Label1Height), chkSpecialPrice.Checked);
                    }
                }

                db.ExecuteCommand("Update Inventory set LastActionDate = GETDATE() where PartNumber = {0}",
                                  Itm.PartNumber);
                // Mirrors the database stamp on the in-memory item so the form shows a new date
                // without a reload. This value comes from the client clock, while the stored one
                // comes from the server's GETDATE().
                CurrentItem.LastActionDate = DateTime.Now;
                bsDetails.EndEdit();
                LoadAliases();
            }
        }
    }
}
