/*
 * Lets a user inspect and repair merged, duplicate and miscounted inventory items, working on
 * database tables and the form's shared fields. LoadMergedAuditTrail loads the audit trail and
 * analysis for SelectedMergedItemCode and, in branch mode, merges GRV, credit and sale lines of
 * the master and merged codes; its flags and the InventoryItem it builds decide which buttons
 * appear and feed btnRestoreItem_Click. The duplicate-barcode handlers list items sharing a
 * barcode and fold a "Remove" item into a "Keep" item. The quantity analysis copies filter values
 * into fields on the UI thread, runs Inventories.AnalizeInventoryQty on a BackgroundWorker and
 * binds QtyItemList when it completes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using static MelvinixDataLib.InventoryDLLINQ;

namespace MiraLin.InventoryForms
{
    public partial class frmInventoryIntegrity : XtraForm
    {

        /// <summary>
        /// Rebinds every grid on the merged-item view for the current SelectedMergedItemCode and
        /// SelectedMergedBarcode, and is called again after any action that changes the audit
        /// trail. The view buttons and check boxes are reset first so they only show the state of
        /// the item now being loaded.
        /// </summary>
        void LoadMergedAuditTrail() {

            btnViewMergedItem.Visible = false;
            btnViewMergedItemBarcode.Visible = false;

            chkBarcodeInInventory.Checked = false;
            chkItemInInventory.Checked = false;

            AuditList = new List<Inventories.ItemAuditTrail>();
            AuditList = Inventories.GetItemAuditTrail(SelectedMergedItemCode);
            bsItemAuditTrail.DataSource = AuditList;

            AnalizedNonAliasList = new List<Inventories.ItemAnalysis>();
            // The analysis starts 20 years before the current time, so it covers all history older
            // records are likely to have.
            AnalizedNonAliasList = Inventories.GetItemAnalysisNonAlias(SelectedMergedItemCode, DateTime.Now.AddYears(-20));
            bsItemAnalysis.DataSource = AnalizedNonAliasList;

            // The branch path runs only when branch inventory is enabled and the user ticked
            // chkAllowMaster; otherwise only the in-inventory flags and button visibility are
            // refreshed.
            if (clsDashBoard.IsBranchInventoryEnabled() && chkAllowMaster.Checked) {
                bsInventoryDataItem.Clear();
                InventoryItemB = new BranchInventoryWG();
                InventoryItemB = clsDashBoard.GetBranchInvItem(SelectedMergedItemCode);

                // A null result means the merged code has no branch record; the else branch then
                // builds a placeholder item with zero quantities and prices.
                if (InventoryItemB != null)
                {

                    // Builds a display-only InventoryData from the branch record: quantity, costs
                    // and selling price come from the branch, and text fields are filled with
                    // "NA". btnRestoreItem_Click later inserts this same object into inventory.
                    InventoryItem = new InventoryData();
                    InventoryItem.ItemCode = SelectedMergedItemCode;
                    InventoryItem.Description = "NA";
                    InventoryItem.Barcode = SelectedMergedBarcode;
                    InventoryItem.InventoryGroup = "NA";
                    InventoryItem.InventoryType = "NA";
                    InventoryItem.InventoryCategory = "NA";
                    InventoryItem.OnHandQty = InventoryItemB.OnHandQty;
                    InventoryItem.ConsOnHandQty = 0;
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

                    // SelectedItemCode is the master item, read from gvMergeList at SelectedRow,
                    // so the GRV, credit and sale lists below combine the master's lines with the
                    // merged code's lines.
                    SelectedItemCode = gvMergeList.GetRowCellValue(SelectedRow, "PartNumber").ToString().Trim();

                    MergedGrvLinesM = new List<BranchGRVWG>();
                    MergedGrvLinesM = clsDashBoard.GetBranchGRVItem(SelectedItemCode);

                    MergedGrvLines = new List<BranchGRVWG>();
                    MergedGrvLines = clsDashBoard.GetBranchGRVItem(SelectedMergedItemCode);
                    MergedGrvLines.AddRange(MergedGrvLinesM);
                    // Sorting after AddRange interleaves both codes by date; master GRVs of 1 Mar
                    // and 1 Jan plus a merged GRV of 1 Feb come out as Jan, Feb, Mar. Ties keep
                    // merged-code lines first because OrderBy is stable.
                    MergedGrvLines = MergedGrvLines.OrderBy(x => x.GRVDate).ToList();

                    bsGRVLineDB.DataSource = MergedGrvLines;

                    MergedCreditsM = new List<BranchCreditWG>();
                    MergedCreditsM = clsDashBoard.GetBranchCreditItem(SelectedItemCode);

                    MergedCredits = new List<BranchCreditWG>();
                    MergedCredits = clsDashBoard.GetBranchCreditItem(SelectedMergedItemCode);
                    MergedCredits.AddRange(MergedCreditsM);
                    MergedCredits = MergedCredits.OrderBy(x => x.CreditNoteDate).ToList();
                    bsBranchCredit.DataSource = MergedCredits;

                    MergedSalesM = new List<BranchSaleWG>();
                    MergedSalesM = clsDashBoard.GetBranchSalesItem(SelectedItemCode);

                    MergedSales = new List<BranchSaleWG>();
                    MergedSales = clsDashBoard.GetBranchSalesItem(SelectedMergedItemCode);
                    MergedSales.AddRange(MergedSalesM);
                    MergedSales = MergedSales.OrderBy(x => x.InvoiceDate).ToList();
                    bsBranchSale.DataSource = MergedSales;
                }
                else {
                    // The placeholder below still lets InventoryItem match SelectedMergedItemCode,
                    // so a restore can insert it with zero quantity and cost.
                    XtraMessageBox.Show(" Merged Item nout found in Master Inventory", "Inventory", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    InventoryItem = new InventoryData();
                    InventoryItem.ItemCode = SelectedMergedItemCode;
                    InventoryItem.Description = "NA";
                    InventoryItem.Barcode = SelectedMergedBarcode;
                    InventoryItem.InventoryGroup = "NA";
                    InventoryItem.InventoryType = "NA";
                    InventoryItem.InventoryCategory = "NA";
                    InventoryItem.OnHandQty = 0;
                    InventoryItem.ConsOnHandQty = 0;
                    InventoryItem.StandardCost = 0;
                    InventoryItem.LastReceivedCost = 0;
                    InventoryItem.UnitPrice = 0;
                    InventoryItem.Location = "NA";
                    InventoryItem.Active = true;
                    InventoryItem.Units = 1;
                    InventoryItem.Size = "";
                    InventoryItem.UnitCost = 0;
                    InventoryItem.NotTally = false;
                    InventoryItem.IsWholesale = false;
                    InventoryItem.LastUpDate = DateTime.Now;
                }

                bsInventoryDataItem.DataSource = InventoryItem;

                chkBarcodeInInventory.Checked = InventoryDLLINQ.IsItemBarcodeInInventory(SelectedMergedBarcode);
                chkItemInInventory.Checked = InventoryDLLINQ.IsItemInInventory(SelectedMergedItemCode);

                // Replace Master is offered only when the merged barcode equals the master barcode
                // text, ignoring case and surrounding spaces in the text box.
                btnReplaceMaster.Visible = string.Equals(SelectedMergedBarcode, txtBarcode.Text.Trim(), StringComparison.OrdinalIgnoreCase);
                // Restore is offered only when the merged item code no longer exists in inventory,
                // since restoring would otherwise insert it a second time.
                btnRestoreItem.Visible = InventoryDLLINQ.IsItemInInventory(SelectedMergedItemCode) ? false : true;
                btnViewMergedItem.Visible = chkItemInInventory.Checked ? true : false;
                btnViewMergedItemBarcode.Visible = chkBarcodeInInventory.Checked ? true : false;

            }
            else {

                // Same flag and button logic as the branch path, without building InventoryItem or
                // loading branch transactions.
                chkBarcodeInInventory.Checked = InventoryDLLINQ.IsItemBarcodeInInventory(SelectedMergedBarcode);
                chkItemInInventory.Checked = InventoryDLLINQ.IsItemInInventory(SelectedMergedItemCode);

                btnReplaceMaster.Visible = string.Equals(SelectedMergedBarcode, txtBarcode.Text.Trim(), StringComparison.OrdinalIgnoreCase);
                btnRestoreItem.Visible = InventoryDLLINQ.IsItemInInventory(SelectedMergedItemCode) ? false : true;
                btnViewMergedItem.Visible = chkItemInInventory.Checked ? true : false;
                btnViewMergedItemBarcode.Visible = chkBarcodeInInventory.Checked ? true : false;
            }
        }

        /// <summary>
        /// Rewrites audit trail rows from the merged code to the master code after confirmation,
        /// then reloads so the grids show the moved rows under the master.
        /// </summary>
        private void btnChangeAuditToMasterCode_Click(object sender, EventArgs e)
        {
            DialogResult Result = XtraMessageBox.Show("Continue to change Audittrail itemcode to Master itemcode?", "Master Item", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (Result == DialogResult.Yes)
            {
                Inventories.UpdateAuditTraiItemCode(SelectedMergedItemCode, SelectedItemCode);
                LoadMergedAuditTrail();
            }
        }

        /// <summary>
        /// Sets the master item's own and consignment on-hand quantities in the selected warehouse
        /// to the spin-edit values, then recalculates the item totals from its warehouse rows. The
        /// warehouse writes must come before the recalculation, or the totals would be built from
        /// the old warehouse figures. A warehouse must have been picked in gvMergeWarehouse so
        /// SelectedMasterWH holds a value.
        /// </summary>
        private void btnAdjustMergedMasterOH_Click(object sender, EventArgs e)
        {
            DialogResult Result = XtraMessageBox.Show("Continue to adjust Master On Hand Quantities?", "Master Item", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (Result == DialogResult.Yes)
            {

                InventoryDL.UpdateInventoryWarehouseQtyOHNewQty(SelectedItemCode, Convert.ToDouble(suOwnQty.Value), SelectedMasterWH.Trim());
                InventoryDL.UpdateInventoryWarehouseQtyOHNewQtyCons(SelectedItemCode, Convert.ToDouble(suConsQty.Value), SelectedMasterWH.Trim());
                InventoryDL.UpdateInventoryQtyFromWarehouse(SelectedItemCode, "Inventory Integrity");
                InventoryDL.UpdateInventoryQtyFromWarehouseCons(SelectedItemCode, "Inventory Integrity");
                LoadMasterAuditTrail();
            }
        }

        private void gvMergeWarehouse_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Negative handles are not data rows (for example group rows or no focus), so they
            // carry no warehouse value.
            if (e.FocusedRowHandle < 0)
                return;

            SelectedMasterWH = gvMergeWarehouse.GetRowCellValue(e.FocusedRowHandle, "Warehouse").ToString().Trim();
            txtSelectedWH.Text = SelectedMasterWH;
        }

        /// <summary>
        /// Re-reads the master code from gvMergeList at SelectedRow before opening it, so the
        /// viewer follows the row currently selected rather than an earlier load.
        /// </summary>
        private void btnViewInvItem_Click(object sender, EventArgs e)
        {
            SelectedItemCode = gvMergeList.GetRowCellValue(SelectedRow, "PartNumber").ToString().Trim();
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

        /// <summary>
        /// Deletes only the alias link row whose alternate part number and barcode both match the
        /// merged selection; the inventory item itself is left untouched. The form is not reloaded
        /// afterwards.
        /// </summary>
        private void btnRemoveMergedRec_Click(object sender, EventArgs e)
        {
            DialogResult Result = XtraMessageBox.Show("Continue to remove selected Merged Record?", "Merged Record", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (Result == DialogResult.Yes)
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // ExecuteCommand fills {0} and {1} as command parameters, so the codes are
                    // passed as values rather than spliced into the SQL text.
                    dc.ExecuteCommand("Delete from InventoryAltNumbers where AltPartNumber = {0} AND AltBarcode = {1}",
                        SelectedMergedItemCode, SelectedMergedBarcode);
                }
            }
        }

        /// <summary>
        /// Turns the merged record back into a standalone item: inserts InventoryItem, gives it a
        /// warehouse line, and deletes the alias link so the code is no longer treated as merged.
        /// </summary>
        private void btnRestoreItem_Click(object sender, EventArgs e)
        {
            DialogResult Result = XtraMessageBox.Show("Continue to RESTORE selected Merged Record?", "Merged Record", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (Result == DialogResult.Yes)
            {
                // InventoryItem is only built by the branch path of LoadMergedAuditTrail; the code
                // check stops a restore from inserting details loaded for a different merged
                // record.
                if (InventoryItem == null || InventoryItem.ItemCode != SelectedMergedItemCode)
                {
                    XtraMessageBox.Show("Merged Item details are not loaded for the selected record.", "Merged Record", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    InventoryData Item = new InventoryData();
                    // Item refers to the same object as InventoryItem, so the inserted values are
                    // exactly those shown in the merged view.
                    Item = InventoryItem;
                    InventoryDLLINQ.InsertInventoryLineCustom(Item);
                    // With no warehouse selected the line is created in the "HUNTING" warehouse.
                    string WH = SelectedMasterWH == "" ? "HUNTING" : SelectedMasterWH;
                    InventoryDLLINQ.InsertInventoryWarehouseLineCustom(Item, WH);
                    dc.ExecuteCommand("Delete from InventoryAltNumbers where AltPartNumber = {0} AND AltBarcode = {1}",
                        SelectedMergedItemCode, SelectedMergedBarcode);

                }
            }
        }

        /// <summary>
        /// Also sets SelectedMasterWH on a click, since clicking an already focused row does not
        /// raise FocusedRowChanged.
        /// </summary>
        private void gvMergeWarehouse_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            if (e.RowHandle < 0)
                return;

            SelectedMasterWH = gvMergeWarehouse.GetRowCellValue(e.RowHandle, "Warehouse").ToString().Trim();
        }

        /// <summary>
        /// Fills the duplicate-barcode list; also called after a merge with null arguments to
        /// refresh it.
        /// </summary>
        private void btnLoadDuplicateBarcodes_Click(object sender, EventArgs e)
        {
            List<Inventories.DuplicateBarcode> DBList = new List<Inventories.DuplicateBarcode>();
            DBList = Inventories.GetDuplicateBCList();
            bsDuplicateBarcode.DataSource = DBList;
        }

        /// <summary>
        /// Loads every inventory item sharing the current barcode into DIList, which
        /// btnRemoveMerge_Click reads for its Remove and Keep flags.
        /// </summary>
        private void lstBarcodes_SelectedIndexChanged(object sender, EventArgs e)
        {
            Inventories.DuplicateBarcode DBC = (Inventories.DuplicateBarcode)bsDuplicateBarcode.Current;
            if (DBC == null)
                return;
            string BC = DBC.Barcode;

            DIList = new List<Inventories.DuplicateItems>();
            DIList = Inventories.GetBarcodeInventoryList(BC);
            bsDuplicateItems.DataSource = DIList;
        }

        /// <summary>
        /// Folds the item flagged Remove into the item flagged Keep: optionally moves its
        /// quantities and prices, then deletes its warehouse rows, runs the per-table updates,
        /// records the removed code as an alternate number of the kept item, deletes the removed
        /// item and recalculates the kept item's totals.
        /// </summary>
        private void btnRemoveMerge_Click(object sender, EventArgs e)
        {
            DialogResult Result = XtraMessageBox.Show("Continue to Remove Selected Record?", "Merged Record", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (Result == DialogResult.Yes)
            {
                // EndEdit commits a check box still being edited in the grid, so the Remove and
                // Keep flags read below include the user's last click.
                bsDuplicateItems.EndEdit();
                Inventories.DuplicateItems DlpInv = new Inventories.DuplicateItems();
                // Only the first item flagged Remove and the first flagged Keep are used; further
                // flagged rows are ignored.
                DlpInv = DIList.Where(x => x.Remove).FirstOrDefault();

                Inventories.DuplicateItems DlpInvKeep = new Inventories.DuplicateItems();
                DlpInvKeep = DIList.Where(x => x.Keep).FirstOrDefault();

                if (DlpInv == null || DlpInvKeep == null)
                {
                    XtraMessageBox.Show("Select one record to Remove and one record to Keep.", "Merged Record", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                MelvinixDataContext dc = new MelvinixDataContext();

                // Totals span all warehouse rows of the removed item: 3 in one warehouse and 2 in
                // another give OldOHQty = 5.
                double OldOHQty = DlpInv.WHInfo.Sum(x => x.OnHandQty);
                double OldConsOHQty = DlpInv.WHInfo.Sum(x => x.ConsOHQty);

                // Both totals are added to the kept item's first warehouse row (WHInfo[0]) only,
                // whatever warehouse the removed stock was in.
                if (chkCombineQty.Checked) {
                    //Combine OH Qty
                    dc.ExecuteCommand("Update InventoryWarehouse set OnHandQty = OnHandQty + {0}, ConsOHQty = ConsOHQty + {1}  where ID = {2}",
                        OldOHQty, OldConsOHQty, DlpInvKeep.WHInfo[0].ID);
                }
                //Move Cost and Selling Prices
                if (chkMoveCostAndSelling.Checked) {
                    // Overwrites the kept item's standard cost, last received cost and unit price
                    // with the removed item's values.
                    dc.ExecuteCommand("Update Inventory set StandardCost = {0}, LastReceivedCost =  {1}, UnitPrice =  {2}  where ID = {3}",
                        DlpInv.StandardCost, DlpInv.LastReceivedCost, DlpInv.UnitPrice, DlpInvKeep.ID);
                }


                // The removed item's warehouse rows go first; the quantities were already summed
                // above, so they are no longer needed.
                InventoryDL.DeleteFromInventoryWH(DlpInv.ID);
                // Each of these calls is passed the kept part number first and the removed part
                // number second, one call per transaction or serial table, before the removed item
                // is deleted.
                InventoryDL.UpdateInventorySerialNumber(DlpInvKeep.PartNumber, DlpInv.PartNumber);
                InventoryDL.UpdateInventoryBackOrder(DlpInvKeep.PartNumber, DlpInv.PartNumber);
                InventoryDL.UpdateCreditNoteLine(DlpInvKeep.PartNumber, DlpInv.PartNumber);
                InventoryDL.UpdateCreditSerials(DlpInvKeep.PartNumber, DlpInv.PartNumber);
                InventoryDL.UpdateCCVLine(DlpInvKeep.PartNumber, DlpInv.PartNumber);
                InventoryDL.UpdateCCVSerials(DlpInvKeep.PartNumber, DlpInv.PartNumber);
                InventoryDL.UpdateGRVLine(DlpInvKeep.PartNumber, DlpInv.PartNumber);
                InventoryDL.UpdateIBTLine(DlpInvKeep.PartNumber, DlpInv.PartNumber);
                InventoryDL.UpdateIBTSerials(DlpInvKeep.PartNumber, DlpInv.PartNumber);
                InventoryDL.UpdateInventoryAssemblies(DlpInvKeep.PartNumber, DlpInv.PartNumber);
                InventoryDL.UpdateInvoiceLine(DlpInvKeep.PartNumber, DlpInv.PartNumber);
                InventoryDL.UpdateInvoiceSerials(DlpInvKeep.PartNumber, DlpInv.PartNumber);
                InventoryDL.UpdateJobCardParts(DlpInvKeep.PartNumber, DlpInv.PartNumber);
                InventoryDL.UpdateJobCParts(DlpInvKeep.PartNumber, DlpInv.PartNumber);
                InventoryDL.UpdateOrderLine(DlpInvKeep.PartNumber, DlpInv.PartNumber);
                InventoryDL.UpdateQuoteLine(DlpInvKeep.PartNumber, DlpInv.PartNumber);
                InventoryDL.UpdateSerialTransaction(DlpInvKeep.PartNumber, DlpInv.PartNumber);

                // The alternate-number row links the removed part number to the kept item's code
                // and barcode.
                InventoryDL.InsertAltNumbers(DlpInvKeep.PartNumber, DlpInvKeep.Barcode, DlpInv.PartNumber);

                InventoryDL.DeleteFromInventory(DlpInv.ID);

                // Recalculates the kept item's on-order, own and consignment totals from its
                // warehouse rows, which now include any combined quantities.
                InventoryDL.UpdateInventoryOOQtyFromWarehouse(DlpInvKeep.PartNumber);
                InventoryDL.UpdateInventoryQtyFromWarehouse(DlpInvKeep.PartNumber, "Inventory Integrity");
                InventoryDL.UpdateInventoryQtyFromWarehouseCons(DlpInvKeep.PartNumber, "Inventory Integrity");

                btnLoadDuplicateBarcodes_Click(null, null);

            }
        }

        /// <summary>
        /// Copies every filter the background analysis needs into form fields here on the UI
        /// thread, because the DoWork handler runs on a worker thread and must not read controls.
        /// </summary>
        private void btnProcessItemQty_Click(object sender, EventArgs e)
        {
            DialogResult Result = XtraMessageBox.Show("Continue to Analize OH quatities?", "Analize", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (Result == DialogResult.Yes)
            {

                IncludeAliases = chkIncludeAliasDetail.Checked;

                DivS = InvGTBA.cmbDivisions.SelectedItem.ToString();
                GrpS = InvGTBA.cmbGroups.SelectedItem.ToString();
                TpeS = InvGTBA.cmbTypes.SelectedItem.ToString();
                BrnS = InvGTBA.cmbBrands.SelectedItem.ToString();

                FromDate = dteQtyAnalysis.DateTime;

                // If an analysis is already running the click does nothing further, so only one
                // worker run at a time writes QtyItemList.
                if (bgwAnalizeQTY.IsBusy != true)
                {

                    pgpAnalizeQty.Visible = true;

                    // Start the asynchronous operation.
                    bgwAnalizeQTY.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread; the real output is left in QtyItemList and read by the
        /// completed handler.
        /// </summary>
        private void bgwAnalizeQTY_DoWork(object sender, DoWorkEventArgs e)
        {
            // Get the BackgroundWorker that raised this event.
            BackgroundWorker worker = sender as BackgroundWorker;

            // Assign the result of the computation
            // to the Result property of the DoWorkEventArgs
            // object. This is will be available to the 
            // RunWorkerCompleted eventhandler.
            e.Result = ProcessInvQty(worker, e);
        }

        /// <summary>
        /// Result is never changed, so the method always returns 0; callers must read QtyItemList
        /// instead.
        /// </summary>
        private long ProcessInvQty(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long Result = 0;

            // Cancellation is checked once, before the query; a query already running is not
            // interrupted.
            if ((worker.CancellationPending == true))
            {
                e.Cancel = true;

            }
            else
            {
                try {

                    // QtyItemList is replaced with an empty list before the query, so a failed
                    // query leaves an empty grid instead of the previous results.
                    QtyItemList = new List<Inventories.ItemQtyAnalysis>();
                    QtyItemList = Inventories.AnalizeInventoryQty(FromDate, DivS, GrpS, TpeS, BrnS, IncludeAliases);
                }
                catch (Exception) {
                    // Rethrowing lets BackgroundWorker catch the exception and pass it to
                    // RunWorkerCompleted as e.Error.
                    throw;

                    
                }
            }

            return Result;

        }

        /// <summary>
        /// Runs back on the UI thread, so it can bind the grid and hide the progress panel; an
        /// error message is shown after the list is bound.
        /// </summary>
        private void bgwAnalizeQTY_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bsItemQtyAnalysis.DataSource = QtyItemList;
            pgpAnalizeQty.Visible = false;
            if (e.Error != null)
                XtraMessageBox.Show(e.Error.Message, "Analize", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// SelectedRow is shared state: it is also read as a row handle of gvMergeList in
        /// LoadMergedAuditTrail and btnViewInvItem_Click.
        /// </summary>
        private void gvInvQtyAnalize_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvInvQtyAnalize_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void bbtnViewInventory_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the item in the row last focused or clicked in the analysis grid, using
        /// SelectedRow rather than the row the button belongs to.
        /// </summary>
        private void bbtnViewInventory_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string ItemCode = gvInvQtyAnalize.GetRowCellValue(SelectedRow, "PartNumber").ToString();
            clsFormView.ViewInventory(ItemCode);

        }

        /// <summary>
        /// For each selected analysis row, writes ExpectedOHQty as the item's on-hand quantity,
        /// targeting alias tables for alias rows and inventory tables otherwise. Each cell cast
        /// requires the grid column to hold a double or bool value.
        /// </summary>
        private void btnUpdateExpectedOHQTy_ClickOld(object sender, EventArgs e)
        {
            if (gvInvQtyAnalize.SelectedRowsCount <= 0)
                return;

            DialogResult Result = XtraMessageBox.Show("Continue to create a Update Expected On Hand Qty for the selected Items?", "Confirmation", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            if (Result == DialogResult.Yes) {

                int[] selectedrows = gvInvQtyAnalize.GetSelectedRows();

                foreach (int selectedrow in selectedrows) {

                    string ItemCode = gvInvQtyAnalize.GetRowCellValue(selectedrow, "PartNumber").ToString();
                    double ohqty = (Double)gvInvQtyAnalize.GetRowCellValue(selectedrow, "CurrentOHQty");
                    double consqty = (Double)gvInvQtyAnalize.GetRowCellValue(selectedrow, "CurrentConsOHQty");
                    double newohqty = (Double)gvInvQtyAnalize.GetRowCellValue(selectedrow, "ExpectedOHQty");
                    // GetItemWarehouse picks the one warehouse that will receive the whole
                    // expected quantity.
                    string WHn = InventoryDL.GetItemWarehouse(ItemCode);
                    bool IsAlias = (bool)gvInvQtyAnalize.GetRowCellValue(selectedrow, "IsAlias");

                    // Negative expected quantities are clamped; an ExpectedOHQty of -4 is written
                    // as 0.
                    newohqty = newohqty < 0 ? 0 : newohqty;


                    using (MelvinixDataContext dc = new MelvinixDataContext()) {
                        if (IsAlias) {
                            // Every warehouse row is zeroed first, then only the chosen warehouse
                            // is set, so the warehouse rows add up to the header quantity written
                            // next.
                            dc.ExecuteCommand("UPDATE InventoryAliasWarehouse SET OnHandQty = 0 WHERE Alias = {0}", ItemCode);
                            dc.ExecuteCommand("UPDATE InventoryAliasWarehouse SET OnHandQty = {0} WHERE Alias = {1} AND WareHouse = {2}", newohqty, ItemCode, WHn);
                            dc.ExecuteCommand("UPDATE InventoryAlias SET OnHandQty = {0} WHERE Alias = {1}", newohqty, ItemCode);
                        }
                        else {
                            dc.ExecuteCommand("UPDATE InventoryWarehouse SET OnHandQty = 0 WHERE PartNumber = {0}", ItemCode);
                            dc.ExecuteCommand("UPDATE InventoryWarehouse SET OnHandQty = {0} WHERE PartNumber = {1} AND WareHouse = {2}", newohqty, ItemCode, WHn);
                            dc.ExecuteCommand("UPDATE Inventory SET OnHandQty = {0}, LastActionDate = GETDATE() WHERE PartNumber = {1}", newohqty, ItemCode);
                        }
                    }
                }
            }
        }
    }
}
