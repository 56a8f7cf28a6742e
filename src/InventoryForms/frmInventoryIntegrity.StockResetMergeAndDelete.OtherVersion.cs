/*
 * Keeps inventory quantities and item codes consistent. It does five jobs: resets selected items'
 * on-hand and consignment quantities to their expected values, folds a merged alternate code's
 * history into a master item, cleans up the whole merged-item list, loads and deletes items listed
 * as deletable, and resolves duplicate item codes. Long jobs leave the UI thread in one of two
 * ways. Some use Task.Run with Parallel.ForEach and marshal a closing message back through Invoke.
 * Others use BackgroundWorker pairs, where DoWork fills form fields such as MergedList or
 * CanDeleteList and RunWorkerCompleted binds or reports them on the UI thread.
 * ChangeAllMergeItemCodes is the shared step that the merge, remove and cleanup paths run before
 * they delete alternate-number or inventory rows. SelectedRow is kept current by the gvInvCleanup
 * grid events and is read by the view buttons.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MiraLin.InventoryForms
{
    public partial class frmInventoryIntegrity : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Copies the selected gvInvQtyAnalize rows into InventoryUpdateInfo objects on the UI
        /// thread, then writes the expected quantities to the database on a background task, so the
        /// click returns before any update runs.
        /// </summary>
        private void btnUpdateExpectedOHQTy_Click(object sender, EventArgs e)
        {
            // With no selected rows the handler does nothing and shows no message.
            if (gvInvQtyAnalize.SelectedRowsCount > 0)
            {
                DialogResult confirmResult = XtraMessageBox.Show(
                    "Continue to create a Update Expected On Hand Qty for the selected Items?",
                    "Confirmation",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);

                if (confirmResult == DialogResult.Yes)
                {
                    List<InventoryUpdateInfo> updateList = new List<InventoryUpdateInfo>();
                    // Row handles must be read here, because the grid is a UI control and the
                    // background task below must not touch it.
                    int[] selectedRowHandles = gvInvQtyAnalize.GetSelectedRows();

                    foreach (int rowHandle in selectedRowHandles)
                    {
                        // Each cell is unboxed with a cast, so the cell must hold exactly a double
                        // (or a bool for IsAlias). A null, DBNull or int value throws here, before
                        // any row is written.
                        updateList.Add(new InventoryUpdateInfo()
                        {
                            PartNumber = gvInvQtyAnalize.GetRowCellValue(rowHandle, "PartNumber").ToString(),
                            CurrentOHQty = (double)gvInvQtyAnalize.GetRowCellValue(rowHandle, "CurrentOHQty"),
                            ExpectedOHQty = (double)gvInvQtyAnalize.GetRowCellValue(rowHandle, "ExpectedOHQty"),
                            CurrentConsOHQty = (double)gvInvQtyAnalize.GetRowCellValue(rowHandle, "CurrentConsOHQty"),
                            ExpectedConsOHQty = (double)gvInvQtyAnalize.GetRowCellValue(rowHandle, "ExpectedConsOHQty"),
                            IsAlias = (bool)gvInvQtyAnalize.GetRowCellValue(rowHandle, "IsAlias")
                        });
                    }

                    // The task runs on the thread pool and does not block the form. No grid
                    // refresh follows, so the grid keeps showing the old current values after the
                    // update.
                    Task.Run(() =>
                    {
                        // Items are processed concurrently. Each item opens its own data context,
                        // so no context is shared between threads.
                        Parallel.ForEach(updateList, item =>
                        {
                            // The try block is per item, so a failure on one part number does not
                            // stop the other items.
                            try
                            {
                                // === OHQty update ===
                                double newOHQty = item.ExpectedOHQty < 0 ? 0 : item.ExpectedOHQty;
                                // Negative expected values are clamped to zero before the
                                // comparison. With expected -3 and current 5, newOHQty is 0 and
                                // the update runs. With expected -3 and current 0 the values are
                                // equal and the item is skipped. The comparison is exact double
                                // equality.
                                if (item.CurrentOHQty != newOHQty)
                                {
                                    // The item's warehouse is looked up first. The three
                                    // statements below then zero every warehouse row for the code,
                                    // set only that warehouse's row to the new quantity, and set
                                    // the header total. Zeroing must come first, or it would wipe
                                    // the value just written. Afterwards the whole quantity sits
                                    // in one warehouse.
                                    var warehouse = MelvinixDataLib.InventoryDL.GetItemWarehouse(item.PartNumber);

                                    // No transaction wraps the three commands, so each one takes
                                    // effect on its own. A failure between them leaves the earlier
                                    // statements applied.
                                    using (var db = new MelvinixDataLib.MelvinixDataContext())
                                    {
                                        // For alias items the part number is matched against the
                                        // Alias column of the alias tables. In this branch the
                                        // header update does not touch LastActionDate.
                                        if (item.IsAlias)
                                        {
                                            // set all warehouses for this alias to 0
                                            db.ExecuteCommand("UPDATE InventoryAliasWarehouse SET OnHandQty = 0 WHERE Alias = {0}", item.PartNumber);

                                            // set specific warehouse
                                            db.ExecuteCommand("UPDATE InventoryAliasWarehouse SET OnHandQty = {0} WHERE Alias = {1} AND WareHouse = {2}", newOHQty, item.PartNumber, warehouse);

                                            // also update overall alias inventory table
                                            db.ExecuteCommand("UPDATE InventoryAlias SET OnHandQty = {0} WHERE Alias = {1}", newOHQty, item.PartNumber);
                                        }
                                        else
                                        {
                                            // Non-alias branch: the same zero, set, then total
                                            // order, applied to the InventoryWarehouse and
                                            // Inventory tables by PartNumber.
                                            db.ExecuteCommand("UPDATE InventoryWarehouse SET OnHandQty = 0 WHERE PartNumber = {0}", item.PartNumber);
                                            db.ExecuteCommand("UPDATE InventoryWarehouse SET OnHandQty = {0} WHERE PartNumber = {1} AND WareHouse = {2}", newOHQty, item.PartNumber, warehouse);
                                            // The item header's LastActionDate is stamped with the
                                            // database server's clock through GETDATE().
                                            db.ExecuteCommand("UPDATE Inventory SET OnHandQty = {0}, LastActionDate = GETDATE() WHERE PartNumber = {1}", newOHQty, item.PartNumber);
                                        }
                                    }
                                }

                                // === ConsOHQty update ===
                                double newConsOHQty = item.ExpectedConsOHQty < 0 ? 0 : item.ExpectedConsOHQty;
                                // Consignment quantities are clamped and compared the same way,
                                // independently of the on-hand update. For example, the on-hand
                                // quantity may already match while the consignment quantity still
                                // changes.
                                if (item.CurrentConsOHQty != newConsOHQty)
                                {
                                    // The warehouse is fetched again rather than reused from the
                                    // on-hand block, since that variable is scoped to it.
                                    var warehouse = MelvinixDataLib.InventoryDL.GetItemWarehouse(item.PartNumber);

                                    using (var db = new MelvinixDataLib.MelvinixDataContext())
                                    {
                                        if (item.IsAlias)
                                        {
                                            // The alias warehouse table names the consignment
                                            // column ConsOnHandQty, while the non-alias tables
                                            // below use ConsOHQty.
                                            db.ExecuteCommand("UPDATE InventoryAliasWarehouse SET ConsOnHandQty = 0 WHERE Alias = {0}", item.PartNumber);
                                            db.ExecuteCommand("UPDATE InventoryAliasWarehouse SET ConsOnHandQty = {0} WHERE Alias = {1} AND WareHouse = {2}", newConsOHQty, item.PartNumber, warehouse);
                                            db.ExecuteCommand("UPDATE InventoryAlias SET ConsOnHandQty = {0} WHERE Alias = {1}", newConsOHQty, item.PartNumber);
                                        }
                                        else
                                        {
                                            // Same zero-then-set-then-total order as above, on the
                                            // ConsOHQty column.
                                            db.ExecuteCommand("UPDATE InventoryWarehouse SET ConsOHQty = 0 WHERE PartNumber = {0}", item.PartNumber);
                                            db.ExecuteCommand("UPDATE InventoryWarehouse SET ConsOHQty = {0} WHERE PartNumber = {1} AND WareHouse = {2}", newConsOHQty, item.PartNumber, warehouse);
                                            db.ExecuteCommand("UPDATE Inventory SET ConsOHQty = {0}, LastActionDate = GETDATE() WHERE PartNumber = {1}", newConsOHQty, item.PartNumber);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // The error goes only to the console. The user still sees the
                                // completion message after the loop.
                                Console.WriteLine($"Error processing {item.PartNumber}: {ex.Message}");
                            }
                        });

                        // Show message back on UI thread
                        this.Invoke(new Action(() =>
                        {
                            // Invoke runs the message on the UI thread, because this code runs on
                            // the pool thread. It appears only after every item has finished or
                            // failed.
                            XtraMessageBox.Show("Update completed.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }));
                    });
                }
            }
        }
        /// <summary>
        /// Merges the merged code SelectedMergedItemCode into the master code SelectedItemCode
        /// synchronously on the UI thread, then removes the alternate-number link. The merged
        /// code's inventory rows are not deleted here.
        /// </summary>
        private void btnChangeAllMergeItemCodes_Click(object sender, EventArgs e)
        {

            DialogResult confirmResult = XtraMessageBox.Show("Continue to create a this item's history to master item?",
                      "Confirmation",
                      MessageBoxButtons.YesNo,
                      MessageBoxIcon.Question);

            if (confirmResult == DialogResult.Yes)
            {
                string MasterItem = SelectedItemCode;
                string Partnumber = SelectedMergedItemCode;

                // History is repointed before the link is deleted. If any update call throws, the
                // exception leaves the handler and the link row stays.
                ChangeAllMergeItemCodes(MasterItem, Partnumber);

                using (MelvinixDataLib.MelvinixDataContext db = new MelvinixDataLib.MelvinixDataContext())
                {
                    // Only the link row that matches both the merged code and
                    // SelectedMergedBarcode is removed. A link with the same code but another
                    // barcode stays.
                    db.ExecuteCommand("Delete from InventoryAltNumbers where AltPartNumber = {0} AND AltBarcode = {1}", SelectedMergedItemCode, SelectedMergedBarcode);
                }

                XtraMessageBox.Show("Merge completed!", "Merge", MessageBoxButtons.OK,
                      MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Passes the master code and the merged code to a fixed sequence of data-layer update
        /// calls, one per history area, then stamps the master's last-action date. Every caller in
        /// this class passes the master first. Each call runs on its own with no enclosing
        /// transaction, so an exception partway leaves the earlier tables changed.
        /// </summary>
        private void ChangeAllMergeItemCodes(string MasterItem, string Partnumber)
        {
            MelvinixDataLib.InventoryDL.UpdateInventorySerialNumber(MasterItem, Partnumber);
            MelvinixDataLib.InventoryDL.UpdateInventoryBackOrder(MasterItem, Partnumber);
            MelvinixDataLib.InventoryDL.UpdateCreditNoteLine(MasterItem, Partnumber);
            MelvinixDataLib.InventoryDL.UpdateCreditSerials(MasterItem, Partnumber);
            MelvinixDataLib.InventoryDL.UpdateCCVLine(MasterItem, Partnumber);
            MelvinixDataLib.InventoryDL.UpdateCCVSerials(MasterItem, Partnumber);
            MelvinixDataLib.InventoryDL.UpdateGRVLine(MasterItem, Partnumber);
            MelvinixDataLib.InventoryDL.UpdateIBTLine(MasterItem, Partnumber);
            MelvinixDataLib.InventoryDL.UpdateIBTSerials(MasterItem, Partnumber);
            MelvinixDataLib.InventoryDL.UpdateInventoryAssemblies(MasterItem, Partnumber);
            MelvinixDataLib.InventoryDL.UpdateInvoiceLine(MasterItem, Partnumber);
            MelvinixDataLib.InventoryDL.UpdateInvoiceSerials(MasterItem, Partnumber);
            MelvinixDataLib.InventoryDL.UpdateJobCardParts(MasterItem, Partnumber);
            MelvinixDataLib.InventoryDL.UpdateJobCParts(MasterItem, Partnumber);
            MelvinixDataLib.InventoryDL.UpdateOrderLine(MasterItem, Partnumber);
            MelvinixDataLib.InventoryDL.UpdateQuoteLine(MasterItem, Partnumber);
            MelvinixDataLib.InventoryDL.UpdateSerialTransaction(MasterItem, Partnumber);
            MelvinixDataLib.InventoryDL.UpdateInventoryTransaction(MasterItem, Partnumber);
            // Only the master code is passed here, after all the history updates have run.
            MelvinixDataLib.InventoryDL.UpdateInventoryLastActionDate(MasterItem);
        }

        /// <summary>
        /// Starts the merged-list cleanup after confirmation. The button is disabled and the
        /// progress panel shown until bgwCleanupMergeItems_RunWorkerCompleted reverses both.
        /// </summary>
        private void btnCleanUpMergeItems_Click(object sender, EventArgs e)
        {
            DialogResult confirmResult = XtraMessageBox.Show("Continue to cleanup merged items?",
                      "Confirmation",
                      MessageBoxButtons.YesNo,
                      MessageBoxIcon.Question);

            if (confirmResult == DialogResult.Yes)
            {
                // The IsBusy check and the disabled button both keep a second run from starting
                // while one is in progress.
                if (bgwCleanupMergeItems.IsBusy != true)
                {
                    btnCleanUpMergeItems.Enabled = false;
                    pgpAnalizeMergedItems.Visible = true;
                    // Start the asynchronous operation.
                    bgwCleanupMergeItems.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. The returned value goes into e.Result, which the completed
        /// handler does not read.
        /// </summary>
        private void bgwCleanupMergeItems_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = AnalizeMergeItems(worker, e);
        }

        /// <summary>
        /// Walks every master item from GetMergedItemList. If the master is no longer in inventory,
        /// all its alternate-number rows are deleted and its alternates skipped. Otherwise each
        /// alternate goes through four checks that may repoint its audit trail and transaction
        /// history to the master and delete its link row.
        /// </summary>
        private long AnalizeMergeItems(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long sum = 0;
            // Cancellation is checked once, before the loop. Nothing inside the loop checks it
            // again.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                // One try block surrounds the whole loop, so an exception on any item ends the run
                // for all remaining items. The completed handler still reports success because the
                // exception is caught here.
                try
                {//Get Merge item list and loop thru each
                    MergedList = new List<Inventories.MergedItemMasterList>();
                    // MergedList is a form field assigned from the worker thread. Nothing on the
                    // UI thread reads it during the run.
                    MergedList = Inventories.GetMergedItemList();
                    foreach (Inventories.MergedItemMasterList MerItem in MergedList)
                    {
                        //Get barcode of  master item
                        string MasterItemBarcode = MelvinixDataLib.InventoryDL.GetItemBarcode(MerItem.PartNumber);
                        //Check if master item is in the inventory
                        if (!MelvinixDataLib.InventoryDLLINQ.IsItemInInventory(MerItem.PartNumber))
                        {
                            //if not then delete record in Mergeditem list
                            using (MelvinixDataLib.MelvinixDataContext db = new MelvinixDataLib.MelvinixDataContext())
                                db.ExecuteCommand("Delete from InventoryAltNumbers where PartNumber = {0}", MerItem.PartNumber);
                            // The alternates of a missing master are skipped, since their link
                            // rows were just deleted by PartNumber.
                            continue;
                        }
                        //for each merge item
                        foreach (Inventories.MergedItem MergeItem in MerItem.MItems)
                        {
                            //Check if item barcode  is the inventory
                            bool BarcodeInInventory = MelvinixDataLib.InventoryDLLINQ.IsItemBarcodeInInventory(MergeItem.AltBarcode);
                            //Check if item number is in inventory
                            bool PartnumberInInventory = MelvinixDataLib.InventoryDLLINQ.IsItemInInventory(MergeItem.AltPartNumber);
                            //get audit trail list
                            AuditList = new List<Inventories.ItemAuditTrail>();
                            // The audit trail is re-read for each alternate. Its Count is used
                            // again by the branch-inventory check further down.
                            AuditList = Inventories.GetItemAuditTrail(MergeItem.AltPartNumber);
                            if (AuditList.Count > 0)
                            {
                                // If neither the alternate barcode nor the alternate code exists
                                // in inventory, the audit entries move to the master and the link
                                // row is kept. If either one exists, the entries move and the link
                                // is deleted only when the alternate barcode equals the master's
                                // barcode.
                                if (!BarcodeInInventory && !PartnumberInInventory)
                                {
                                    //change item code in audit trail
                                    Inventories.UpdateAuditTraiItemCode(MergeItem.AltPartNumber, MerItem.PartNumber);
                                }
                                else
                                {
                                    //if alt bar code = master barcode and alt item code is not in inventory
                                    if (MergeItem.AltBarcode == MasterItemBarcode)
                                    {
                                        //change item code in audit trail
                                        Inventories.UpdateAuditTraiItemCode(MergeItem.AltPartNumber, MerItem.PartNumber);
                                        //delete from merged item 
                                        using (MelvinixDataLib.MelvinixDataContext db = new MelvinixDataLib.MelvinixDataContext())
                                            db.ExecuteCommand("Delete from InventoryAltNumbers where AltPartNumber = {0} AND AltBarcode = {1}", MergeItem.AltPartNumber, MergeItem.AltBarcode);
                                    }
                                }
                            }
                            //get item transaction analysis
                            AnalizedNonAliasList = new List<Inventories.ItemAnalysis>();
                            // Only transactions from the last twenty years, counted from the
                            // current time, are considered. An alternate with only older history
                            // takes neither branch below.
                            AnalizedNonAliasList = Inventories.GetItemAnalysisNonAlias(MergeItem.AltPartNumber, DateTime.Now.AddYears(-20));
                            // Same case split as the audit-trail block, but for transaction
                            // history through ChangeAllMergeItemCodes.
                            if (AnalizedNonAliasList.Count > 0)
                            {
                                if (!BarcodeInInventory && !PartnumberInInventory)
                                {
                                    ChangeAllMergeItemCodes(MerItem.PartNumber, MergeItem.AltPartNumber);
                                }
                                else
                                {
                                    //if alt bar code = master barcode and alt item code is not in inventory
                                    if (MergeItem.AltBarcode == MasterItemBarcode)
                                    {
                                        ChangeAllMergeItemCodes(MerItem.PartNumber, MergeItem.AltPartNumber);
                                        //delete from merged item list    
                                        using (MelvinixDataLib.MelvinixDataContext db = new MelvinixDataLib.MelvinixDataContext())
                                            db.ExecuteCommand("Delete from InventoryAltNumbers where AltPartNumber = {0} AND AltBarcode = {1}", MergeItem.AltPartNumber, MergeItem.AltBarcode);

                                    }
                                }
                            }

                            // Third check, for alternates still present in inventory: it matches
                            // on the master barcode or on identical codes. It can repeat
                            // repointing already done above. The DELETE may then find no row,
                            // because an earlier branch may have removed it.
                            if (BarcodeInInventory || PartnumberInInventory)
                            {
                                //if alt bar code = master barcode and alt item code is not in inventory
                                if (MergeItem.AltBarcode == MasterItemBarcode || MerItem.PartNumber == MergeItem.AltPartNumber)
                                {
                                    //change item code in audit trail
                                    Inventories.UpdateAuditTraiItemCode(MergeItem.AltPartNumber, MerItem.PartNumber);
                                    ChangeAllMergeItemCodes(MerItem.PartNumber, MergeItem.AltPartNumber);
                                    //delete from merged item list
                                    using (MelvinixDataLib.MelvinixDataContext db = new MelvinixDataLib.MelvinixDataContext())
                                        db.ExecuteCommand("Delete from InventoryAltNumbers where AltPartNumber = {0} AND AltBarcode = {1}", MergeItem.AltPartNumber, MergeItem.AltBarcode);
                                }
                            }

                            // With branch inventory enabled, an alternate missing from branch
                            // inventory has its audit trail and history moved based on the counts
                            // read earlier. Its link row is then always deleted.
                            if (clsDashBoard.IsBranchInventoryEnabled())
                            {
                                InventoryItemB = new BranchInventoryWG();
                                InventoryItemB = clsDashBoard.GetBranchInvItem(MergeItem.AltPartNumber);

                                if (InventoryItemB == null)
                                {
                                    if (AuditList.Count > 0)
                                    {
                                        //change item code in audit trail
                                        Inventories.UpdateAuditTraiItemCode(MergeItem.AltPartNumber, MerItem.PartNumber);
                                    }
                                    if (AnalizedNonAliasList.Count > 0)
                                    {
                                        ChangeAllMergeItemCodes(MerItem.PartNumber, MergeItem.AltPartNumber);
                                    }
                                    // This delete runs even when both the audit and transaction
                                    // counts were zero.
                                    using (MelvinixDataLib.MelvinixDataContext db = new MelvinixDataLib.MelvinixDataContext())
                                        db.ExecuteCommand("Delete from InventoryAltNumbers where AltPartNumber = {0} AND AltBarcode = {1}", MergeItem.AltPartNumber, MergeItem.AltBarcode);
                                }
                            }
                        }

                    }
                }


                catch (Exception Ex) { }

            }

            return sum;
        }

        /// <summary>
        /// Runs on the UI thread. It restores the button, hides the progress panel and always shows
        /// the completion message, without checking e.Error or e.Cancelled.
        /// </summary>
        private void bgwCleanupMergeItems_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnCleanUpMergeItems.Enabled = true;
            pgpAnalizeMergedItems.Visible = false;
            XtraMessageBox.Show(" Merged Items List Cleanup completed.", "Inventory", MessageBoxButtons.OK,
                       MessageBoxIcon.Information);


        }

        /// <summary>
        /// Moves the selected merged code's history to the master, then deletes the merged code's
        /// inventory header and warehouse rows. The InventoryAltNumbers link row is not touched,
        /// and no completion message is shown.
        /// </summary>
        private void btnRemoveMergedItemFromInventory_Click(object sender, EventArgs e)
        {
            DialogResult confirmResult = XtraMessageBox.Show("Continue to Item from Inventory?",
                      "Confirmation",
                      MessageBoxButtons.YesNo,
                      MessageBoxIcon.Question);

            if (confirmResult == DialogResult.Yes)
            {
                string MasterItem = SelectedItemCode;
                string Partnumber = SelectedMergedItemCode;

                // History moves before the inventory rows are deleted. If an update throws, the
                // item is not deleted.
                ChangeAllMergeItemCodes(MasterItem, Partnumber);

                MelvinixDataLib.InventoryDL.DeleteFromInventory(Partnumber);
                MelvinixDataLib.InventoryDL.DeleteFromInventoryWH(Partnumber);
            }

        }


        /// <summary>
        /// The combo box selections are copied into fields on the UI thread, because the worker
        /// reads the fields rather than the controls. A combo with no selection throws on ToString,
        /// before the worker starts.
        /// </summary>
        private void btnProcessCanDelete_Click(object sender, EventArgs e)
        {
            if (bgwProcessCanDelete.IsBusy != true)
            {
                GrpS = InvGTBC.cmbGroups.SelectedItem.ToString();
                TpeS = InvGTBC.cmbTypes.SelectedItem.ToString();
                BrnS = InvGTBC.cmbBrands.SelectedItem.ToString();
                btnProcessCanDelete.Enabled = false;
                pgpAnalizeCleanup.Visible = true;
                // Start the asynchronous operation.
                bgwProcessCanDelete.RunWorkerAsync();
            }
        }

        private void bgwProcessCanDelete_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker runs GetCanDeleteItems and stores its result in e.Result, which
            // bgwProcessCanDelete_RunWorkerCompleted does not read.
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = GetCanDeleteItems(worker, e);
        }

        /// <summary>
        /// Fills CanDeleteList from the three filter fields. If GetCanDeleteInventory throws, the
        /// list stays as the empty list assigned just before the call, and the grid then shows no
        /// rows.
        /// </summary>
        private long GetCanDeleteItems(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long sum = 0;
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    if (CheckItemCodesOnly)
                    {
                    }
                    else
                    {
                        CanDeleteList = new List<Inventories.CanDelete>();
                        CanDeleteList = Inventories.GetCanDeleteInventory(GrpS, TpeS, BrnS);
                    }
                }
                catch (Exception Ex) { }
            }
            return sum;
        }

        /// <summary>
        /// Binds the list on the UI thread after the worker finishes, then re-enables the button
        /// and hides the progress panel.
        /// </summary>
        private void bgwProcessCanDelete_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnProcessCanDelete.Enabled = true;
            pgpAnalizeCleanup.Visible = false;

            bsCanDelete.DataSource = CanDeleteList;
            gvInvCleanup.RefreshData();
        }

        /// <summary>
        /// Deletes the selected cleanup rows' items from the database. Each distinct code is
        /// deleted in its own transaction, in parallel, on a background task.
        /// </summary>
        private void btnDeleteFromInventory_Click(object sender, EventArgs e)
        {

            DialogResult confirmResult = XtraMessageBox.Show("Continue to remove selected items from the inventory?",
                "Confirmation",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (confirmResult != DialogResult.Yes) return;

            // 1) Gather selected rows and build a distinct list of part numbers
            int[] selectedRows = gvInvCleanup.GetSelectedRows();

            // The codes are read on the UI thread. Null and blank codes are dropped and repeats
            // are removed, so selected rows with codes A, A, null and B yield [A, B].
            var partNumbers = selectedRows
                .Select(r => gvInvCleanup.GetRowCellValue(r, "PartNumber")?.ToString())
                .Where(code => !string.IsNullOrWhiteSpace(code))
                .Distinct()
                .ToList();

            // 2) Iterate through each unique item code (in parallel)
            Task.Run(() =>
            {
                // Each code gets its own data context and TransactionScope. An exception rolls
                // back that code's deletes, leaves the loop as an AggregateException inside the
                // task, and the completion message is then never shown.
                Parallel.ForEach(partNumbers, itemCode =>
                {
                    using (var db = new MelvinixDataLib.MelvinixDataContext())
                    using (var tran = new System.Transactions.TransactionScope())
                    {
                        // Warehouse rows are deleted before the item header.
                        db.ExecuteCommand("DELETE FROM InventoryWarehouse WHERE PartNumber = {0}", itemCode);
                        db.ExecuteCommand("DELETE FROM Inventory WHERE PartNumber = {0}", itemCode);

                        // Alias values are read before the alias rows are deleted, because that
                        // read needs those rows. Each alias's warehouse rows are removed first,
                        // then the aliases for the item code.
                        var aliasValues = db.InventoryAlias
                            .Where(x => x.Itemcode == itemCode)
                            .Select(x => x.Alias)
                            .ToList();

                        if (aliasValues.Any())
                        {
                            foreach (var aliasValue in aliasValues)
                            {
                                db.ExecuteCommand("DELETE FROM InventoryAliasWarehouse WHERE Alias = {0}", aliasValue);
                            }
                            db.ExecuteCommand("DELETE FROM InventoryAlias WHERE Itemcode = {0}", itemCode);
                        }

                        // Complete marks the scope to commit when it is disposed. If it is
                        // skipped, disposal rolls every statement back.
                        tran.Complete();
                    }
                });

                // 3) Refresh UI safely once deletions are complete
                this.Invoke(new MethodInvoker(() =>
                {
                    XtraMessageBox.Show("Deletion completed.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // RefreshData re-reads bsCanDelete, which still holds the same CanDeleteList,
                    // so deleted items stay visible until the list is processed again.
                    gvInvCleanup.RefreshData();
                }));
            });
        }


        /// <summary>
        /// Uses SelectedRow, which the gvInvCleanup focus and click handlers at the end of the
        /// class keep updated.
        /// </summary>
        private void bbtnViewInventoryCleanup_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            String ItemCode = gvInvCleanup.GetRowCellValue(SelectedRow, "PartNumber").ToString();
            clsFormView.ViewInventory(ItemCode);
        }

        private void bbtnViewInventoryDupBarcode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The handle comes from SelectedRow, which only the gvInvCleanup handlers set, and it
            // is applied here to gvDuplicateBarcodes.
            String ItemCode = gvDuplicateBarcodes.GetRowCellValue(SelectedRow, "PartNumber").ToString();
            clsFormView.ViewInventory(ItemCode);
        }

        private void groupControl12_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Setting the data source rebinds the duplicate-code list, which can raise the selection
        /// handler below.
        /// </summary>
        private void btnLoadDuplicateItemcodes_Click(object sender, EventArgs e)
        {
            DBL = new List<Inventories.DuplicateItemCode>();
            DBL = Inventories.GetDuplicateICList();
            bsDuplicateItemCode.DataSource = DBL;
        }

        private void lstDupItemcodes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The current item is cast from the binding source. A null Current throws on the next
            // line.
            Inventories.DuplicateItemCode DIT = (Inventories.DuplicateItemCode)bsDuplicateItemCode.Current;
            string itemcode = DIT.Itemcode;
            DITList = new List<Inventories.DuplicateItems>();
            // Loads every inventory record that shares the selected item code, for the Keep and
            // Remove choice.
            DITList = Inventories.GetItemcodeInventoryList(itemcode);
            bsDuplicateItemsPartNumber.DataSource = DITList;
        }

        /// <summary>
        /// Removes one duplicate inventory record, optionally moving its quantities, cost and
        /// selling prices to the record that is kept, then recalculates the kept item's totals.
        /// </summary>
        private void btnRemoveDuplicateItem_Click(object sender, EventArgs e)
        {
            DialogResult confirmResult = XtraMessageBox.Show("Continue to Remove Selected Record?",
                "Duplicate Record",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (confirmResult == DialogResult.Yes)
            {
                // EndEdit pushes pending checkbox edits into DITList, so the Remove and Keep flags
                // read below are current.
                bsDuplicateItemsPartNumber.EndEdit();
                Inventories.DuplicateItems ItemToDelete = new Inventories.DuplicateItems();
                // Only the first record flagged Remove and the first flagged Keep are used. If
                // either flag is missing, the result is null and the quantity sums below throw.
                ItemToDelete = DITList.Where(x => x.Remove).FirstOrDefault();
                Inventories.DuplicateItems MasterItem = new Inventories.DuplicateItems();
                MasterItem = DITList.Where(x => x.Keep).FirstOrDefault();

                MelvinixDataLib.MelvinixDataContext db = new MelvinixDataLib.MelvinixDataContext();
                // Sums every warehouse row of the removed record. For example, rows holding 3 and
                // 2 give OHQty 5.
                double OHQty = ItemToDelete.WHInfo.Sum(x => x.OnHandQty);
                double COHQty = ItemToDelete.WHInfo.Sum(x => x.ConsOHQty);

                if (chkCombineQtyDP.Checked)
                {
                    // Both totals are added to the kept record's first warehouse row, WHInfo[0],
                    // only. With OHQty 5 and that row at 4, it becomes 9.
                    db.ExecuteCommand("Update InventoryWarehouse set OnHandQty = OnHandQty + " + OHQty + ", ConsOHQty = ConsOHQty + " + COHQty + "" +
                      " where ID = " + MasterItem.WHInfo[0].ID);
                }

                if (chkMoveCostAndSellingDP.Checked)
                {
                    // Cost and prices are overwritten with the removed record's values, not
                    // merged.
                    db.ExecuteCommand("Update Inventory set StandardCost = " + ItemToDelete.StandardCost + ", LastReceivedCost =  " + ItemToDelete.LastReceivedCost + ", UnitPrice =  " + ItemToDelete.UnitPrice + "" +
                       " where ID = " + MasterItem.ID);
                }

                // Only the Inventory header is deleted here, by ID. The removed record's warehouse
                // rows are not deleted by this statement.
                db.ExecuteCommand("DELETE FROM Inventory where ID = " + ItemToDelete.ID);

                List<MelvinixDataLib.InventoryWarehouse> WHList = new List<MelvinixDataLib.InventoryWarehouse>();
                // Trim is applied to the stored PartNumber only, not to the kept record's code.
                WHList = db.InventoryWarehouses.Where(x => x.PartNumber.Trim() == MasterItem.PartNumber).ToList();

                // Warehouse rows are grouped by warehouse, and for each group with more than one
                // row the first row is deleted. A warehouse with two rows ends with one. A
                // warehouse with three rows still has two.
                if (WHList.Count > 1)
                {
                    var WHGroup = WHList.GroupBy(x => new { x.WareHouse }).ToList();

                    foreach (var item in WHGroup)
                    {
                        List<MelvinixDataLib.InventoryWarehouse> WHItems = WHList.Where(x => x.WareHouse == item.Key.WareHouse).ToList();
                        if (WHItems.Count > 1)
                        {
                            db.ExecuteCommand("DELETE FROM InventoryWarehouse where ID = " + WHItems[0].ID);
                        }
                    }

                }

                // Header quantities are recalculated from the warehouse rows, with "Inventory
                // Integrity" passed as the source label.
                MelvinixDataLib.InventoryDL.UpdateInventoryOOQtyFromWarehouse(MasterItem.PartNumber);
                MelvinixDataLib.InventoryDL.UpdateInventoryQtyFromWarehouse(MasterItem.PartNumber, "Inventory Integrity", null);
                MelvinixDataLib.InventoryDL.UpdateInventoryQtyFromWarehouseCons(MasterItem.PartNumber, "Inventory Integrity", null);

                // Reloads the duplicate-code list by calling the load handler directly with null
                // arguments.
                btnLoadDuplicateItemcodes_Click(null, null);
            }

        }

        /// <summary>
        /// SelectedRow follows the focused row and the row clicked last, so the view buttons always
        /// act on the latest row.
        /// </summary>
        private void gvInvCleanup_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvInvCleanup_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvInvCleanup_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }
    }
}
