/*
 * Backs a form for checking and repairing stock records, and its handlers pass state to each other
 * through form fields. The grid events set SelectedRow and SelectedMasterWH. SelectedItemCode,
 * SelectedMergedItemCode, SelectedMergedBarcode and InventoryItem are read later by the button
 * handlers. Loading a merged code fills its audit trail and analysis. When branch mode is on, it
 * also builds an InventoryData record from branch data and merges the branch GRV, credit and sale
 * history of both codes into one timeline. Merging duplicate barcodes needs the list loaded, a
 * barcode picked and one item flagged Keep and one flagged Remove. The quantity analysis runs on a
 * BackgroundWorker, using filter values copied into fields beforehand.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;
using static MelvinixDataLib.InventoryDLLINQ;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin.InventoryForms
{
    public partial class frmInventoryIntegrity : DevExpress.XtraEditors.XtraForm
    {
        void LoadMergedAuditTrail()
        {
            // Resets the view buttons and check boxes so nothing from the previously selected
            // merged record stays visible; both branches below set them again from fresh lookups.
            btnViewMergedItem.Visible = false;
            btnViewMergedItemBarcode.Visible = false;
            chkBarcodeInInventory.Checked = false;
            chkItemInInventory.Checked = false;
            InventoryItem = null;

            AuditList = new List<Inventories.ItemAuditTrail>();
            // The audit trail and non-alias analysis load in every mode, and the analysis window
            // reaches back twenty years from the moment of the call.
            AuditList = Inventories.GetItemAuditTrail(SelectedMergedItemCode);
            bsItemAuditTrail.DataSource = AuditList;

            AnalizedNonAliasList = new List<Inventories.ItemAnalysis>();
            AnalizedNonAliasList = Inventories.GetItemAnalysisNonAlias(SelectedMergedItemCode, DateTime.Now.AddYears(-20));
            bsItemAnalysis.DataSource = AnalizedNonAliasList;

            // The branch path runs only when branch inventory is enabled and Allow Master is
            // ticked. InventoryItem is assigned only inside this path, and btnRestoreItem_Click
            // inserts it only when it has been assigned here.
            if (clsDashBoard.IsBranchInventoryEnabled() && chkAllowMaster.Checked)
            {
                bsInventoryDataItem.Clear();

                InventoryItemB = new BranchInventoryWG();
                InventoryItemB = clsDashBoard.GetBranchInvItem(SelectedMergedItemCode);
                
                // The is object pattern is a null test, so this is true only when the branch
                // lookup returned a record.
                if (InventoryItemB is object)
                {
                    // Builds the record from branch figures: quantity, selling price and last
                    // action date come straight across, LRCost fills all three cost fields, text
                    // fields become NA and consignment quantity is zero.
                    InventoryItem = new InventoryData();
                    InventoryItem.ItemCode = SelectedMergedItemCode;
                    InventoryItem.Description = "NA";
                    InventoryItem.Barcode = SelectedMergedBarcode;
                    InventoryItem.InventoryGroup = "NA";
                    InventoryItem.InventoryType = "NA";
                    InventoryItem.InventoryCategory = "NA";
                    InventoryItem.OnHandQty = InventoryItemB.OnHandQty;
                    InventoryItem.ConsOnHandQty = 0.0;
                    InventoryItem.StandardCost = InventoryItemB.LRCost;
                    InventoryItem.LastReceivedCost = InventoryItemB.LRCost;
                    InventoryItem.UnitPrice = InventoryItemB.Selling;
                    InventoryItem.Location = "NA";
                    InventoryItem.Active = true;
                    InventoryItem.Units = 1;
                    InventoryItem.Size = "";
                    InventoryItem.UnitCost = InventoryItemB.LRCost;
                    InventoryItem.NotTally = false;
                    InventoryItem.IsWholesale = false;
                    InventoryItem.LastUpDate = InventoryItemB.LastActionDate;

                    // Reads the master code from the focused row of gvMergeList, so a row holding
                    // PartNumber must be focused there.
                    SelectedItemCode = gvMergeList.GetRowCellValue(gvMergeList.FocusedRowHandle, "PartNumber").ToString().Trim();

                    MergedGrvLinesM = new List<BranchGRVWG>();
                    MergedGrvLinesM = clsDashBoard.GetBranchGRVItem(SelectedItemCode);

                    MergedGrvLines = new List<BranchGRVWG>();
                    MergedGrvLines = clsDashBoard.GetBranchGRVItem(SelectedMergedItemCode);

                    // Joins the master and merged GRV lines, then sorts them by GRVDate into one
                    // history. OrderBy is stable, so lines with equal dates keep merged-code lines
                    // ahead of master lines.
                    MergedGrvLines.AddRange(MergedGrvLinesM);
                    MergedGrvLines = MergedGrvLines.OrderBy(x => x.GRVDate).ToList();

                    bsGRVLineDB.DataSource = MergedGrvLines;

                    MergedCreditsM = new List<BranchCreditWG>();
                    MergedCreditsM = clsDashBoard.GetBranchCreditItem(SelectedItemCode);

                    MergedCredits = new List<BranchCreditWG>();
                    MergedCredits = clsDashBoard.GetBranchCreditItem(SelectedMergedItemCode);

                    // Same joining as the GRV lines, ordered by CreditNoteDate.
                    MergedCredits.AddRange(MergedCreditsM);
                    MergedCredits = MergedCredits.OrderBy(x => x.CreditNoteDate).ToList();

                    bsBranchCredit.DataSource = MergedCredits;

                    MergedSalesM = new List<BranchSaleWG>();
                    MergedSalesM = clsDashBoard.GetBranchSalesItem(SelectedItemCode);

                    MergedSales = new List<BranchSaleWG>();
                    MergedSales = clsDashBoard.GetBranchSalesItem(SelectedMergedItemCode);

                    // Same joining again for sales, ordered by InvoiceDate.
                    MergedSales.AddRange(MergedSalesM);
                    MergedSales = MergedSales.OrderBy(x => x.InvoiceDate).ToList();

                    bsBranchSale.DataSource = MergedSales;
                }
                else
                {
                    // Even when the branch has no record, a zero quantity, zero cost record
                    // stamped with the current time is built, so the grid and the restore button
                    // still have an item to use.
                    XtraMessageBox.Show(" Merged Item nout found in Master Inventory", "Inventory", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    InventoryItem = new InventoryData();
                    InventoryItem.ItemCode = SelectedMergedItemCode;
                    InventoryItem.Description = "NA";
                    InventoryItem.Barcode = SelectedMergedBarcode;
                    InventoryItem.InventoryGroup = "NA";
                    InventoryItem.InventoryType = "NA";
                    InventoryItem.InventoryCategory = "NA";
                    InventoryItem.OnHandQty = 0.0;
                    InventoryItem.ConsOnHandQty = 0.0;
                    InventoryItem.StandardCost = 0.0;
                    InventoryItem.LastReceivedCost = 0.0;
                    InventoryItem.UnitPrice = 0.0;
                    InventoryItem.Location = "NA";
                    InventoryItem.Active = true;
                    InventoryItem.Units = 1;
                    InventoryItem.Size = "";
                    InventoryItem.UnitCost = 0.0;
                    InventoryItem.NotTally = false;
                    InventoryItem.IsWholesale = false;
                    InventoryItem.LastUpDate = DateTime.Now;
                }

                bsInventoryDataItem.DataSource = InventoryItem;

                // The check boxes show whether the merged barcode and item code still exist in
                // inventory, and the two view buttons follow them.
                chkBarcodeInInventory.Checked = InventoryDLLINQ.IsItemBarcodeInInventory(SelectedMergedBarcode);
                chkItemInInventory.Checked = InventoryDLLINQ.IsItemInInventory(SelectedMergedItemCode);

                // Replace Master appears only when the merged barcode matches the master barcode
                // box, ignoring case. Only the box text is trimmed, so "ab12" matches " AB12 " but
                // "ab12 " stored does not.
                btnReplaceMaster.Visible = string.Equals(SelectedMergedBarcode, txtBarcode.Text.Trim(), StringComparison.OrdinalIgnoreCase);
                // Restore is offered only when the merged code no longer exists as an inventory
                // item; the lookup is run again rather than read from the check box.
                btnRestoreItem.Visible = !InventoryDLLINQ.IsItemInInventory(SelectedMergedItemCode);
                btnViewMergedItem.Visible = chkItemInInventory.Checked ? true : false;
                btnViewMergedItemBarcode.Visible = chkBarcodeInInventory.Checked ? true : false;
            }
            else
            {
                chkBarcodeInInventory.Checked = InventoryDLLINQ.IsItemBarcodeInInventory(SelectedMergedBarcode);
                chkItemInInventory.Checked = InventoryDLLINQ.IsItemInInventory(SelectedMergedItemCode);

                btnReplaceMaster.Visible = string.Equals(SelectedMergedBarcode, txtBarcode.Text.Trim(), StringComparison.OrdinalIgnoreCase);
                btnRestoreItem.Visible = !InventoryDLLINQ.IsItemInInventory(SelectedMergedItemCode);
                btnViewMergedItem.Visible = chkItemInInventory.Checked ? true : false;
                btnViewMergedItemBarcode.Visible = chkBarcodeInInventory.Checked ? true : false;
            }
        }
        /// <summary>
        /// After confirmation, repoints audit trail rows from the merged code to the master code,
        /// merged code first, then reloads so the grids show the moved rows.
        /// </summary>
        private void btnChangeAuditToMasterCode_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to change Audittrail itemcode to Master itemcode?", "Master Item", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Inventories.UpdateAuditTraiItemCode(SelectedMergedItemCode, SelectedItemCode);
                LoadMergedAuditTrail();
            }
        }

        private void btnAdjustMergedMasterOH_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to adjust Master On Hand Quantities?", "Master Item", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Sets the warehouse chosen in gvMergeWarehouse to the two spin edit values, then
                // refreshes the master audit trail; SelectedMasterWH must be set because
                // SetMasterStock trims it.
                SetMasterStock(SelectedItemCode, SelectedMasterWH, Convert.ToDouble(suOwnQty.Value), Convert.ToDouble(suConsQty.Value), "Integrity Adjust");
                LoadMasterAuditTrail();
            }
        }

        /// <summary>
        /// Sets one warehouse's own and consignment on-hand to absolute values and logs each change
        /// as a stock adjustment. The old quantities are read before the update because they are
        /// the from values of the adjustment. For example, on-hand 10 with ownQty 7 logs 10 to 7,
        /// while consignment unchanged at 0 logs nothing. Item totals are recalculated from the
        /// warehouse rows straight after the writes, before any logging.
        /// </summary>
        private static void SetMasterStock(string itemCode, string warehouse, double ownQty, double consQty, string reason)
        {
            var warehouse1 = warehouse.Trim();

            double OnHand = InventoryDL.GetInventoryWHOHQty(itemCode, warehouse1);
            double Cons = InventoryDL.GetInventoryWHOHQtyCons(itemCode, warehouse1);

            InventoryDL.UpdateInventoryWarehouseQtyOHNewQty(itemCode, ownQty, warehouse1);
            InventoryDL.UpdateInventoryWarehouseQtyOHNewQtyCons(itemCode, consQty, warehouse1);

            InventoryDL.UpdateInventoryQtyFromWarehouse(itemCode, "Inventory Integrity");
            InventoryDL.UpdateInventoryQtyFromWarehouseCons(itemCode, "Inventory Integrity");

            // An exact double comparison, so an adjustment is written only when the quantity
            // actually changed, and always with value 0.00.
            if (ownQty != OnHand)
            {
                // Insert into stockadjust
                InventoryDL.InsertStockAdjustment(warehouse1, itemCode, OnHand, ownQty, "STOCK ADJUSTMENT", "NA", reason, StockAdjValue: 0.00);
            }
            if (consQty != Cons)
            {
                // The consignment adjustment gets the same reason prefixed with Cons, so it can be
                // told apart from the own-stock entry.
                InventoryDL.InsertStockAdjustment(warehouse1, itemCode, Cons, consQty, "STOCK ADJUSTMENT", "NA", "Cons " + reason, StockAdjValue: 0.00);
            }
        }

        private void gvMergeWarehouse_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Negative handles, such as group rows or no focused row, carry no warehouse cell and
            // are ignored.
            if (e.FocusedRowHandle < 0)
                return;

            // Focus change both stores the warehouse and shows it in txtSelectedWH; the row click
            // handler below stores it without updating the text box.
            SelectedMasterWH = gvMergeWarehouse.GetRowCellValue(e.FocusedRowHandle, "Warehouse").ToString().Trim();
            txtSelectedWH.Text = SelectedMasterWH;
        }

        private void btnViewInvItem_Click(object sender, EventArgs e)
        {
            // Reads the master code again from the focused merge list row rather than relying on
            // an earlier assignment of SelectedItemCode.
            SelectedItemCode = gvMergeList.GetRowCellValue(gvMergeList.FocusedRowHandle, "PartNumber").ToString().Trim();

            clsFormView.ViewInventory(SelectedItemCode);
        }

        private void btnViewMergedItem_Click(object sender, EventArgs e)
        {
            clsFormView.ViewInventory(SelectedMergedItemCode);
        }

        private void btnViewMergedItemBarcode_Click(object sender, EventArgs e)
        {
            clsFormView.ViewInventoryByBarcode(SelectedMergedBarcode);
        }

        private void btnRemoveMergedRec_Click(object sender, EventArgs e)
        {
            if(XtraMessageBox.Show("Continue to remove selected Merged Record?", "Merged Record", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Deletes only the alternate-number link where both code and barcode match, so
                    // the same code under another barcode stays; nothing is reloaded afterwards.
                    db.ExecuteCommand("Delete from InventoryAltNumbers where AltPartNumber = {0} AND AltBarcode = {1}", SelectedMergedItemCode, SelectedMergedBarcode);
                }
            }
        }

        private void btnRestoreItem_Click(object sender, EventArgs e)
        {
            if (InventoryItem == null)
            {
                XtraMessageBox.Show("Merged Item not loaded from Master Inventory", "Merged Record", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (XtraMessageBox.Show("Continue to RESTORE selected Merged Record?", "Merged Record", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    InventoryData InvGst = new InventoryData();
                    InventoryData restoredItem = InventoryItem;
                    // Inserts the InventoryItem built by LoadMergedAuditTrail, then its warehouse
                    // row, then drops the alternate-number link so the restored code stands on its
                    // own.
                    InventoryDLLINQ.InsertInventoryLineCustom(restoredItem);

                    // An empty warehouse selection falls back to the HUNTING warehouse; a null
                    // SelectedMasterWH is not equal to "" and is passed through.
                    var wh = SelectedMasterWH == "" ? "HUNTING" : SelectedMasterWH;  
                    InventoryDLLINQ.InsertInventoryWarehouseLineCustom(restoredItem, wh);
                    
                    db.ExecuteCommand("Delete from InventoryAltNumbers where AltPartNumber = {0} AND AltBarcode = {1}", SelectedMergedItemCode, SelectedMergedBarcode);
                }
            }
        }

        private void gvMergeWarehouse_RowClick(object sender, RowClickEventArgs e)
        {
            if (e.RowHandle < 0)
                return;

            // Row click stores the warehouse the same way but leaves txtSelectedWH unchanged.
            SelectedMasterWH = gvMergeWarehouse.GetRowCellValue(e.RowHandle, "Warehouse").ToString().Trim();
        }

        private void btnLoadDuplicateBarcodes_Click(object sender, EventArgs e)
        {
            List<Inventories.DuplicateBarcode> DBCList = new List<Inventories.DuplicateBarcode>();
            // Loads the barcodes held by more than one item; btnRemoveMerge_Click calls this again
            // to refresh after a merge.
            DBCList = Inventories.GetDuplicateBCList();
            bsDuplicateBarcode.DataSource = DBCList;
        }

        private void lstBarcodes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Takes the barcode of the current list entry and loads every inventory item carrying
            // it, where the user ticks Keep and Remove.
            var SelBC = ((Inventories.DuplicateBarcode)bsDuplicateBarcode.Current).Barcode;

            DIList = new List<Inventories.DuplicateItems>();
            DIList = Inventories.GetBarcodeInventoryList(SelBC);
            bsDuplicateItems.DataSource = DIList;
        }

        private void btnRemoveMerge_Click(object sender, EventArgs e)
        {
            if(XtraMessageBox.Show("Continue to Remove Selected Record?", "Merged Record", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Commits any check box still being edited, so its Keep or Remove flag is in
                // DIList before the flags are read.
                bsDuplicateItems.EndEdit();
                Inventories.DuplicateItems Remove = new Inventories.DuplicateItems();
                // Only the first item flagged Remove and the first flagged Keep are used; any
                // further flags are ignored.
                Remove = DIList?.Where(x => x.Remove).FirstOrDefault();
                
                Inventories.DuplicateItems Keep = new Inventories.DuplicateItems();
                Keep = DIList?.Where(x => x.Keep).FirstOrDefault();

                if (Remove == null || Keep == null)
                {
                    XtraMessageBox.Show("Select an item to Keep and an item to Remove", "Merged Record", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                MelvinixDataContext db = new MelvinixDataContext();
                // Totals the removed item over all its warehouses, so rows of 5 and 3 give RemOH
                // 8.
                double RemOH = Remove.WHInfo.Sum(x => x.OnHandQty);
                double RemOHCons = Remove.WHInfo.Sum(x => x.ConsOHQty);

                if(chkCombineQty.Checked)
                {
                    // Combining adds all the removed stock to the kept item's first warehouse row,
                    // whatever warehouse it came from; that row at 2 becomes 10 with RemOH 8.
                    db.ExecuteCommand("Update InventoryWarehouse set OnHandQty = OnHandQty + {0}, ConsOHQty = ConsOHQty + {1}  where ID = {2}", RemOH, RemOHCons, Keep.WHInfo[0].ID);
                }

                if (!chkCombineQty.Checked)
                {
                    // Without combining, the removed stock is dropped, and each warehouse gets an
                    // adjustment on the kept item recording the fall from master plus removed to
                    // master. WHStock maps trimmed warehouse names to own (Item1) and consignment
                    // (Item2) quantities.
                    var WHStock = Inventories.GetItemWarehouseStock(Keep.PartNumber);
                    var Reason = "Merged " + Remove.PartNumber + " stock not kept";

                    // Grouping on the trimmed name, with null as empty, merges rows differing only
                    // by spacing and matches the dictionary keys.
                    var WHGroups = Remove.WHInfo.GroupBy(x => (x.WH ?? "").Trim());

                    foreach (var wGrp in WHGroups)
                    {
                        // Get current stock for the master item
                        if (!WHStock.TryGetValue(wGrp.Key, out var masterStock))
                            masterStock = Tuple.Create(0.0, 0.0);

                        // Sum inventory quantities for the item group to create
                        double ownQty = wGrp.Sum(x => x.OnHandQty);
                        double consQty = wGrp.Sum(x => x.ConsOHQty);

                        // Insert into stockadjust
                        if (ownQty != 0.0) 
                        {
                            // With master own 4 and removed own 6 in this warehouse, the
                            // adjustment logs 10 down to 4; a warehouse the master lacks counts as
                            // 0.
                            InventoryDL.InsertStockAdjustment(wGrp.Key, Keep.PartNumber, masterStock.Item1 + ownQty, masterStock.Item1, "STOCK ADJUSTMENT", "NA", Reason);
                        }
                        if (consQty != 0.0)
                        {
                            InventoryDL.InsertStockAdjustment(wGrp.Key, Keep.PartNumber, masterStock.Item2 + consQty, masterStock.Item2, "STOCK ADJUSTMENT", "NA", "Cons " + Reason);
                        }
                    }

                }

                // Ready to merge inventory
                InventoryDL.UpdateInventoryTransaction(Keep.PartNumber, Remove.PartNumber);
                // Every reference is moved from the removed code to the kept code before
                // DeleteFromInventory removes the record. The removed code's warehouse rows go
                // only after their quantities were summed above.
                InventorySupplierDL.MergeItem(Keep.PartNumber, Remove.PartNumber);

                // Optionally copies the removed item's standard cost, last received cost and
                // selling price onto the kept item.
                if(chkMoveCostAndSelling.Checked)
                    db.ExecuteCommand("Update Inventory set StandardCost = {0}, LastReceivedCost =  {1}, UnitPrice =  {2}  where ID = {3}", Remove.StandardCost, Remove.LastReceivedCost, Remove.UnitPrice, Keep.ID);

                Remove.WHInfo.ForEach(w => InventoryDL.DeleteFromInventoryWH(w.ID));

                InventoryDL.UpdateInventorySerialNumber(Keep.PartNumber, Remove.PartNumber);
                InventoryDL.UpdateInventoryBackOrder(Keep.PartNumber, Remove.PartNumber);
                InventoryDL.UpdateCreditNoteLine(Keep.PartNumber, Remove.PartNumber);
                InventoryDL.UpdateCreditSerials(Keep.PartNumber, Remove.PartNumber);

                InventoryDL.UpdateCCVLine(Keep.PartNumber, Remove.PartNumber);
                InventoryDL.UpdateCCVSerials(Keep.PartNumber, Remove.PartNumber);

                InventoryDL.UpdateGRVLine(Keep.PartNumber, Remove.PartNumber);

                InventoryDL.UpdateIBTLine(Keep.PartNumber, Remove.PartNumber);
                InventoryDL.UpdateIBTSerials(Keep.PartNumber, Remove.PartNumber);

                InventoryDL.UpdateInventoryAssemblies(Keep.PartNumber, Remove.PartNumber);
                InventoryDL.UpdateInvoiceLine(Keep.PartNumber, Remove.PartNumber);
                InventoryDL.UpdateInvoiceSerials(Keep.PartNumber, Remove.PartNumber);

                InventoryDL.UpdateJobCardParts(Keep.PartNumber, Remove.PartNumber);
                InventoryDL.UpdateJobCParts(Keep.PartNumber, Remove.PartNumber);

                InventoryDL.UpdateOrderLine(Keep.PartNumber, Remove.PartNumber);
                InventoryDL.UpdateQuoteLine(Keep.PartNumber, Remove.PartNumber);
                InventoryDL.UpdateSerialTransaction(Keep.PartNumber, Remove.PartNumber);

                // Records the removed code as an alternate number of the kept item and its
                // barcode.
                InventoryDL.InsertAltNumbers(Keep.PartNumber, Keep.Barcode, Remove.PartNumber);

                InventoryDL.DeleteFromInventory(Remove.ID);

                // recalc qty
                InventoryDL.UpdateInventoryOOQtyFromWarehouse(Keep.PartNumber);
                // Totals are recalculated last so they include any quantity combined into the kept
                // item's warehouse row.
                InventoryDL.UpdateInventoryQtyFromWarehouse(Keep.PartNumber, "Inventory Integrity");
                InventoryDL.UpdateInventoryQtyFromWarehouseCons(Keep.PartNumber, "Inventory Integrity");

                // Reloads the duplicate barcode list to reflect the merge.
                btnLoadDuplicateBarcodes_Click(null, null);
            }
            
        }


        // get inventory quantity issues
        private void btnProcessItemQty_Click(object sender, EventArgs e)
        {
            // The filters are copied into fields here on the UI thread because DoWork runs on a
            // pool thread and must not read controls. A click while the worker is busy only
            // refreshes those fields.
            if (XtraMessageBox.Show("Continue to Analize OH quatities?", "Analize", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                IncludeAliases = chkIncludeAliasDetail.Checked;
                DivS = InvGTBA.cmbDivisions.SelectedItem.ToString();
                GrpS = InvGTBA.cmbGroups.SelectedItem.ToString();
                TpeS = InvGTBA.cmbTypes.SelectedItem.ToString();
                BrnS = InvGTBA.cmbBrands.SelectedItem.ToString();
                FromDate = dteQtyAnalysis.DateTime;

                if (!bgwAnalizeQTY.IsBusy)
                {
                    pgpAnalizeQty.Visible = true;
                    bgwAnalizeQTY.RunWorkerAsync();
                }
            }
        }

        private void bgwAnalizeQTY_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            e.Result = ProcessInvQty(worker, e);
        }

        /// <summary>
        /// Checks cancellation once before starting and always returns 0. The analysis lands in
        /// QtyItemList, which RunWorkerCompleted binds. If the analysis throws, QtyItemList keeps
        /// the empty list created just before, so the grid shows no rows and the error is reported.
        /// </summary>
        private long ProcessInvQty(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long outValue = 0;

            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    QtyItemList = new List<Inventories.ItemQtyAnalysis>();
                    QtyItemList = Inventories.AnalizeInventoryQty(FromDate, DivS, GrpS, TpeS, BrnS, IncludeAliases);
                }
                catch (Exception)
                {
                    throw;
                }
            }

            return outValue;
        }

        private void bgwAnalizeQTY_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread, so binding the list filled by the worker and hiding the
            // progress panel are done here.
            bsItemQtyAnalysis.DataSource = QtyItemList;
            pgpAnalizeQty.Visible = false;
            if (e.Error != null)
                XtraMessageBox.Show(e.Error.Message, "Analize", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void gvInvQtyAnalize_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // SelectedRow is shared: both analysis grid events set it.
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvInvQtyAnalize_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void bbtnViewInventory_Click(object sender, EventArgs e)
        {

        }

        private void bbtnViewInventory_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Opens the inventory item whose PartNumber is in the focused row of the analysis
            // grid.
            clsFormView.ViewInventory(gvInvQtyAnalize.GetRowCellValue(gvInvQtyAnalize.FocusedRowHandle, "PartNumber").ToString());
        }
    }
}
