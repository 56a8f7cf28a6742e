/*
 * Drives a stock-integrity screen that rewrites item quantities, moves merged items' history onto
 * a master item, and deletes unused items, all from grid selections and buttons. Quantity resets
 * and deletions snapshot grid values on the UI thread, run each item in parallel on a background
 * task, and return to the UI thread through Invoke to report. Merge handling funnels through
 * ChangeAllMergeItemCodes, which repoints history inside one SQL transaction, and then removes
 * rows from InventoryAltNumbers. The merge cleanup and the deletable-item listing use
 * BackgroundWorker pairs that share form fields with their completion handlers.
 */
using DevExpress.XtraEditors;
using MelvinixDataLib;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MiraLin.InventoryForms
{
    public partial class frmInventoryIntegrity : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Nothing happens when no row is selected or the user answers No; otherwise every selected
        /// row is reset to its expected quantities without further prompts.
        /// </summary>
        private void btnUpdateExpectedOHQTy_Click(object sender, EventArgs e)
        {
            if (gvInvQtyAnalize.SelectedRowsCount > 0)
            {
                if (XtraMessageBox.Show("Continue to create a Update Expected On Hand Qty for the selected Items?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Snapshot selected cell values on the UI thread (grid must not be touched from workers).
                    var updateList = new List<InventoryUpdateInfo>();
                    // GetSelectedRows returns row handles, which GetRowCellValue takes directly.
                    int[] selected = gvInvQtyAnalize.GetSelectedRows();
                    for (int h = 0; h < selected.Length; h++)
                    {
                        // These are unboxing casts, so each cell must hold a boxed double or bool;
                        // a null or differently typed cell throws here, on the UI thread, before
                        // any update is started.
                        updateList.Add(new InventoryUpdateInfo
                        {
                            PartNumber = gvInvQtyAnalize.GetRowCellValue(selected[h], "PartNumber").ToString(),
                            CurrentOHQty = (double)gvInvQtyAnalize.GetRowCellValue(selected[h], "CurrentOHQty"),
                            ExpectedOHQty = (double)gvInvQtyAnalize.GetRowCellValue(selected[h], "ExpectedOHQty"),
                            CurrentConsOHQty = (double)gvInvQtyAnalize.GetRowCellValue(selected[h], "CurrentConsOHQty"),
                            ExpectedConsOHQty = (double)gvInvQtyAnalize.GetRowCellValue(selected[h], "ExpectedConsOHQty"),
                            IsAlias = (bool)gvInvQtyAnalize.GetRowCellValue(selected[h], "IsAlias")
                        });
                    }

                    // Fire the updates on a background task so the UI thread stays free
                    // (hundreds of items × SQL round-trips would block the Windows UI awfully).
                    Task.Run(() =>
                    {
                        // A ConcurrentBag is used because Parallel.ForEach runs the body on
                        // several threads at once and a plain List is not safe for concurrent Add.
                        var Failed = new ConcurrentBag<string>();

                        Parallel.ForEach(updateList, item =>
                        {
                            try
                            {
                                // SetExpectedStock opens its own data context per call, so
                                // parallel items share no LINQ to SQL state.
                                SetExpectedStock(item);
                            }
                            catch (Exception ex)
                            {
                                // Catching per item lets one failing part number be reported while
                                // the remaining items still run.
                                Failed.Add(item.PartNumber + ": " + ex.Message);
                            }
                        });

                        // Invoke runs the message box on the form's thread, and the background
                        // task waits until the call has finished.
                        Invoke(new Action(() =>
                        {
                            if (Failed.IsEmpty)
                            {
                                XtraMessageBox.Show("Update completed.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                // Show a capped preview of the failed items.
                                string preview = string.Join("\n", Failed.Take(20));
                                // Failed.Count reports the full number of failures even though the
                                // preview lists at most 20 of them.
                                XtraMessageBox.Show("Update completed, but " + Failed.Count + " item(s) were not updated:\n\n" + preview, "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }));
                    });
                }
            }
        }

        /// <summary>
        /// Applies one item's expected quantities: negative targets are clamped to 0, all
        /// warehouses are zeroed and the target goes to the primary warehouse, every changed
        /// warehouse gets a stock adjustment, and the parent totals are then recomputed. Example:
        /// current 5, expected -3 gives expectedOwn 0, so updateOwn is true and the own quantity is
        /// reset to 0.
        /// </summary>
        private static void SetExpectedStock(InventoryUpdateInfo item)
        {
            // El valor esperado del total se aplica al almacén principal y los demás arrancan en cero.
            double expectedOwn = item.ExpectedOHQty < 0 ? 0 : item.ExpectedOHQty;
            double expectedCons = item.ExpectedConsOHQty < 0 ? 0 : item.ExpectedConsOHQty;

            // Own and consignment quantities are decided independently, so an item can have only
            // one of the two rewritten; the comparison is exact double equality.
            bool updateOwn = item.CurrentOHQty != expectedOwn;
            bool updateCons = item.CurrentConsOHQty != expectedCons;

            // When both quantities already match, the method returns without opening a data
            // context or writing anything.
            if (!updateOwn && !updateCons)
            {
                return;
            }

            string PartNumber = item.PartNumber;

            // A null warehouse is turned into an empty string so Trim cannot throw.
            string PrimaryWarehouse = (InventoryDL.GetItemWarehouse(PartNumber) ?? "").Trim();

            // The snapshot has to be read before the UPDATE statements below, because the
            // adjustments record each warehouse's old value. The non-alias projection casts to
            // double? and coalesces null quantities to 0; both branches must yield the same
            // anonymous type (same property names and types) for the conditional operator to
            // compile.
            using (MelvinixDataContext Inv = new MelvinixDataContext())
            {
                // Cantidades por almacén antes de actualizar, para registrar los ajustes
                var WarehouseBeforeList = item.IsAlias
                    ? Inv.InventoryAliasWarehouses
                        .Where(x => x.Alias == PartNumber)
                        .Select(x => new
                        {
                            WareHouse = x.WareHouse,
                            Own = x.OnHandQty,
                            Cons = x.ConsOnHandQty
                        })
                        .ToList()
                    : Inv.InventoryWarehouses
                        .Where(x => x.PartNumber == PartNumber)
                        .Select(x => new
                        {
                            WareHouse = x.WareHouse,
                            Own = (double?)x.OnHandQty ?? 0d,
                            Cons = (double?)x.ConsOHQty ?? 0d
                        })
                        .ToList();

                // The order matters: every warehouse row is zeroed first and only then is the
                // primary one set, so reversing the two statements would leave the primary at 0
                // too. Example: warehouse A (primary) 4 and B 2 with expected 5 end as A=5, B=0,
                // and the item's total becomes 5. If no row exists for the primary warehouse, the
                // second statement changes nothing and all warehouses stay at 0.
                if (updateOwn)
                {
                    if (item.IsAlias)
                    {
                        // ExecuteCommand turns the {0}, {1} placeholders into SQL parameters, so
                        // the part number and quantities are not spliced into the SQL text.
                        Inv.ExecuteCommand("UPDATE InventoryAliasWarehouse SET OnHandQty = 0 WHERE Alias = {0}", PartNumber);
                        Inv.ExecuteCommand("UPDATE InventoryAliasWarehouse SET OnHandQty = {0} WHERE Alias = {1} AND WareHouse = {2}", expectedOwn, PartNumber, PrimaryWarehouse);
                        Inv.ExecuteCommand("UPDATE InventoryAlias SET OnHandQty = {0} WHERE Alias = {1}", expectedOwn, PartNumber);
                    }
                    else
                    {
                        Inv.ExecuteCommand("UPDATE InventoryWarehouse SET OnHandQty = 0 WHERE PartNumber = {0}", PartNumber);
                        Inv.ExecuteCommand("UPDATE InventoryWarehouse SET OnHandQty = {0} WHERE PartNumber = {1} AND WareHouse = {2}", expectedOwn, PartNumber, PrimaryWarehouse);
                        // Only the non-alias Inventory row gets LastActionDate stamped; the alias
                        // statements set quantities only.
                        Inv.ExecuteCommand("UPDATE Inventory SET OnHandQty = {0}, LastActionDate = GETDATE() WHERE PartNumber = {1}", expectedOwn, PartNumber);
                    }
                }

                // The consignment reset follows the same zero-then-set pattern, using
                // ConsOnHandQty on alias tables and ConsOHQty on regular ones.
                if (updateCons)
                {
                    if (item.IsAlias)
                    {
                        Inv.ExecuteCommand("UPDATE InventoryAliasWarehouse SET ConsOnHandQty = 0 WHERE Alias = {0}", PartNumber);
                        Inv.ExecuteCommand("UPDATE InventoryAliasWarehouse SET ConsOnHandQty = {0} WHERE Alias = {1} AND WareHouse = {2}", expectedCons, PartNumber, PrimaryWarehouse);
                        Inv.ExecuteCommand("UPDATE InventoryAlias SET ConsOnHandQty = {0} WHERE Alias = {1}", expectedCons, PartNumber);
                    }
                    else
                    {
                        Inv.ExecuteCommand("UPDATE InventoryWarehouse SET ConsOHQty = 0 WHERE PartNumber = {0}", PartNumber);
                        Inv.ExecuteCommand("UPDATE InventoryWarehouse SET ConsOHQty = {0} WHERE PartNumber = {1} AND WareHouse = {2}", expectedCons, PartNumber, PrimaryWarehouse);
                        Inv.ExecuteCommand("UPDATE Inventory SET ConsOHQty = {0}, LastActionDate = GETDATE() WHERE PartNumber = {1}", expectedCons, PartNumber);
                    }
                }

                // Adjustments are only written for warehouses present in the earlier snapshot.
                // Tracing A (primary) 4 and B 2 with expected 5 gives two records: A 4 to 5 and B
                // 2 to 0.
                foreach (var Before in WarehouseBeforeList)
                {
                    // Both sides are trimmed so that trailing spaces in stored warehouse codes do
                    // not make the primary warehouse compare as different.
                    string WareHouseCode = Before.WareHouse.Trim();
                    bool IsPrimary = WareHouseCode == PrimaryWarehouse;

                    if (updateOwn)
                    {
                        double After = IsPrimary ? expectedOwn : 0;

                        // A warehouse whose value is unchanged gets no adjustment record; for
                        // instance, a non-primary warehouse already at 0 is skipped.
                        if (After != Before.Own)
                        {
                            InventoryDL.InsertStockAdjustment(
                                WareHouseCode,
                                PartNumber,
                                Before.Own,
                                After,
                                "STOCK ADJUSTMENT",
                                "NA",
                                "Integrity Expected Qty",
                                0d,
                                null,
                                null);
                        }
                    }

                    // Consignment adjustments use their own reason text so they can be told apart
                    // from on-hand adjustments.
                    if (updateCons)
                    {
                        double After = IsPrimary ? expectedCons : 0;

                        if (After != Before.Cons)
                        {
                            InventoryDL.InsertStockAdjustment(
                                WareHouseCode,
                                PartNumber,
                                Before.Cons,
                                After,
                                "STOCK ADJUSTMENT",
                                "NA",
                                "Cons Integrity Expected Qty",
                                0d,
                                null,
                                null);
                        }
                    }
                }

                // After the direct writes, the parent totals are recomputed from the warehouse
                // rows: alias items through their base item code, regular items through both the
                // own and the consignment recalculation.
                if (item.IsAlias)
                {
                    // FirstOrDefault yields null when no InventoryAlias row matches, and that null
                    // is passed on unchanged.
                    string AliasBase = Inv.InventoryAlias
                        .Where(x => x.Alias == PartNumber)
                        .Select(x => x.Itemcode)
                        .FirstOrDefault();

                    InventoryAliasDL.RecalcItemFromAliases(AliasBase, "Integrity Expected Qty");
                }
                else
                {
                    // Both recalculations run even when only one of the two quantities was changed
                    // above.
                    InventoryDL.UpdateInventoryQtyFromWarehouse(PartNumber, "Integrity Expected Qty");
                    InventoryDL.UpdateInventoryQtyFromWarehouseCons(PartNumber, "Integrity Expected Qty");
                }
            }
        }

        /// <summary>
        /// Repoints the selected merged item's history to the selected master, shows any warnings,
        /// and then deletes the link row that matches both the merged code and its barcode.
        /// </summary>
        private void btnChangeAllMergeItemCodes_Click(object sender, EventArgs e)
        {
            if(XtraMessageBox.Show("Continue to create a this item's history to master item?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string ItemMaster, Partnumber;
                ItemMaster = SelectedItemCode;
                Partnumber = SelectedMergedItemCode;
                // The warning box is modal, so the link row is deleted only after the user closes
                // it. If the merge throws, the deletion and the completion message are never
                // reached.
                ShowMergeWarnings(ChangeAllMergeItemCodes(ItemMaster, Partnumber));

                using (MelvinixDataLib.MelvinixDataContext invana = new MelvinixDataLib.MelvinixDataContext())
                {
                    // Null selections are compared as empty strings, so the filter never receives
                    // a null parameter.
                    invana.ExecuteCommand("Delete from InventoryAltNumbers where AltPartNumber = {0} AND AltBarcode = {1}", SelectedMergedItemCode ?? "", SelectedMergedBarcode ?? "");
                }
                XtraMessageBox.Show("Merge completed!", "Merge", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// MoveReferences runs on a single connection and transaction; if it throws, the
        /// transaction is disposed without Commit, which rolls it back, and the exception
        /// propagates to the caller. The master's LastActionDate is updated only after a successful
        /// commit, outside the transaction.
        /// </summary>
        List<string> ChangeAllMergeItemCodes(string MasterItem, string Partnumber)
        {
            // Repoints history that references Partnumber to MasterItem in one transaction
            // and returns the warnings collected while doing so.
            var warnings = new List<string>();

            using (var conn = new SqlConnection(DbConfig.MainConnectionString))
            {
                conn.Open();
                using (var tx = conn.BeginTransaction())
                {
                    ItemMerge.MoveReferences(conn, tx, MasterItem, Partnumber, warnings);
                    tx.Commit();
                }
            }

            InventoryDL.UpdateInventoryLastActionDate(MasterItem);
            return warnings;
        }

        /// <summary>
        /// A null or empty warning list shows no message.
        /// </summary>
        private static void ShowMergeWarnings(List<string> warnings)
        {
            if (warnings != null && warnings.Count > 0)
            {
                XtraMessageBox.Show("Please check:\n" + string.Join("\n", warnings), "Merge", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The IsBusy check stops a second run from starting; the button stays disabled and the
        /// progress panel stays visible until RunWorkerCompleted restores them.
        /// </summary>
        private void btnCleanUpMergeItems_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to cleanup merged items?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (!bgwCleanupMergeItems.IsBusy)
                {
                    btnCleanUpMergeItems.Enabled = false;
                    pgpAnalizeMergedItems.Visible = true;
                    bgwCleanupMergeItems.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// DoWork runs on a thread-pool thread; its return value reaches RunWorkerCompleted through
        /// e.Result.
        /// </summary>
        private void bgwCleanupMergeItems_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;
            e.Result = AnalizeMergeItems(bw, e);
        }

        /// <summary>
        /// Cancellation is checked only once, before the pass begins. For each master, a master no
        /// longer in inventory has all its link rows removed; otherwise each linked item is checked
        /// against three rules (gone from inventory, same barcode as master, same code as master)
        /// and, when branch inventory is enabled, against the branch record. Audit trail and
        /// history are then moved to the master and the link is deleted. Any exception ends the
        /// rest of the pass and is passed on to the completion handler, which reports it.
        /// </summary>
        private long AnalizeMergeItems(BackgroundWorker worker, DoWorkEventArgs e)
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
                    MergedList = new List<Inventories.MergedItemMasterList>();
                    MergedList = Inventories.GetMergedItemList();
                    foreach (var mitem in MergedList)
                    {
                        // The master's barcode is fetched once per master and compared with each
                        // linked item's AltBarcode below.
                        string ItemMasterBarcode = InventoryDL.GetItemBarcode(mitem.PartNumber);
                        if (!InventoryDLLINQ.IsItemInInventory(mitem.PartNumber))
                        {//If Item not in Inventory
                            //Delete master item from Item Merge Master/Slave table
                            using (MelvinixDataLib.MelvinixDataContext invana = new MelvinixDataLib.MelvinixDataContext())
                            {
                                // This deletes by PartNumber, so every link row of the missing
                                // master is removed at once.
                                invana.ExecuteCommand("Delete from InventoryAltNumbers where PartNumber = {0}", mitem.PartNumber ?? "");
                            }
                        }
                        else
                        {
                            foreach (Inventories.MergedItem item in mitem.MItems)
                            {
                                // These two presence flags decide each rule below: when both are
                                // false, the merged item has left the inventory entirely.
                                bool IsBarcode = InventoryDLLINQ.IsItemBarcodeInInventory(item.AltBarcode);
                                bool IsPartnumber = InventoryDLLINQ.IsItemInInventory(item.AltPartNumber);
                                AuditList = new List<Inventories.ItemAuditTrail>();
                                AuditList = Inventories.GetItemAuditTrail(item.AltPartNumber);
                                // Rule for audit trail: when the merged item is gone, or it still
                                // exists but shares the master's barcode, its audit entries move
                                // to the master; only in the shared-barcode case is the link row
                                // deleted here.
                                if (AuditList.Count > 0)
                                {
                                    if (!IsBarcode && !IsPartnumber)
                                    {
                                        Inventories.UpdateAuditTraiItemCode(item.AltPartNumber, mitem.PartNumber);
                                    }
                                    else if (item.AltBarcode == ItemMasterBarcode)
                                    {
                                        Inventories.UpdateAuditTraiItemCode(item.AltPartNumber, mitem.PartNumber);                                        
                                        using (MelvinixDataLib.MelvinixDataContext invana = new MelvinixDataLib.MelvinixDataContext())
                                        {
                                            invana.ExecuteCommand("Delete from InventoryAltNumbers where AltPartNumber = {0} AND AltBarcode = {1}", item.AltPartNumber ?? "", item.AltBarcode ?? "");
                                        }
                                    }
                                }
                                AnalizedNonAliasList = new List<Inventories.ItemAnalysis>();
                                // History is looked up from 20 years before now; anything older
                                // does not count towards the check below.
                                AnalizedNonAliasList = Inventories.GetItemAnalysisNonAlias(item.AltPartNumber, DateTime.Now.AddYears(-20));
                                if (AnalizedNonAliasList.Count > 0)
                                {
                                    if (!IsBarcode && !IsPartnumber)
                                    {
                                        // The warnings that ChangeAllMergeItemCodes returns are
                                        // discarded in this pass, so none of them are shown.
                                        ChangeAllMergeItemCodes(mitem.PartNumber, item.AltPartNumber);
                                    }
                                    else if (item.AltBarcode == ItemMasterBarcode)
                                    {
                                        ChangeAllMergeItemCodes(mitem.PartNumber, item.AltPartNumber);                                        
                                        using (MelvinixDataLib.MelvinixDataContext invana = new MelvinixDataLib.MelvinixDataContext())
                                        {
                                            invana.ExecuteCommand("Delete from InventoryAltNumbers where AltPartNumber = {0} AND AltBarcode = {1}", item.AltPartNumber ?? "", item.AltBarcode ?? "");
                                        }
                                    }
                                }
                                // When the merged item still exists in any form and matches the
                                // master by barcode or by code, both the audit trail and the
                                // history are moved and the link is removed, even if the rules
                                // above have already handled this item.
                                if ((IsBarcode) || (IsPartnumber))
                                {
                                    // Barcode same or Master Item same
                                    if (item.AltBarcode == ItemMasterBarcode || mitem.PartNumber == item.AltPartNumber)
                                    {
                                        Inventories.UpdateAuditTraiItemCode(item.AltPartNumber, mitem.PartNumber);
                                        ChangeAllMergeItemCodes(mitem.PartNumber, item.AltPartNumber);
                                        using (MelvinixDataLib.MelvinixDataContext invana = new MelvinixDataLib.MelvinixDataContext())
                                        {
                                            invana.ExecuteCommand("Delete from InventoryAltNumbers where AltPartNumber = {0} AND AltBarcode = {1}", item.AltPartNumber ?? "", item.AltBarcode ?? "");
                                        }
                                    }
                                }
                                // With branch inventory enabled, a merged code that has no branch
                                // record is merged and unlinked without any barcode check. The
                                // counts tested here come from the lists fetched earlier in the
                                // same iteration, before any of the moves above.
                                if (clsDashBoard.IsBranchInventoryEnabled())
                                {
                                    InventoryItemB = new BranchInventoryWG();
                                    InventoryItemB = clsDashBoard.GetBranchInvItem(item.AltPartNumber);
                                    if (InventoryItemB == null)
                                    {
                                        if (AuditList.Count > 0)
                                        {
                                            Inventories.UpdateAuditTraiItemCode(item.AltPartNumber, mitem.PartNumber);
                                        }
                                        if (AnalizedNonAliasList.Count > 0)
                                        {
                                            ChangeAllMergeItemCodes(mitem.PartNumber, item.AltPartNumber);
                                        }
                                        using (MelvinixDataLib.MelvinixDataContext invana = new MelvinixDataLib.MelvinixDataContext())
                                        {
                                            invana.ExecuteCommand("Delete from InventoryAltNumbers where AltPartNumber = {0} AND AltBarcode = {1}", item.AltPartNumber ?? "", item.AltBarcode ?? "");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return result;
        }

        /// <summary>
        /// Runs on the UI thread after DoWork, including after an exception, and reports either
        /// the failure or completion.
        /// </summary>
        private void bgwCleanupMergeItems_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnCleanUpMergeItems.Enabled = true;
            pgpAnalizeMergedItems.Visible = false;
            if (e.Error != null)
            {
                XtraMessageBox.Show(" Merged Items List Cleanup did not complete: " + e.Error.Message, "Inventory", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            XtraMessageBox.Show(" Merged Items List Cleanup completed.", "Inventory", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Moves the merged item's history to the master, then deletes the merged item's inventory
        /// and warehouse rows; if the merge throws, nothing is deleted.
        /// </summary>
        private void btnRemoveMergedItemFromInventory_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to Item from Inventory?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string ItemMaster, Partnumber;
                ItemMaster = SelectedItemCode;
                Partnumber = SelectedMergedItemCode;
                ShowMergeWarnings(ChangeAllMergeItemCodes(ItemMaster, Partnumber));
                InventoryDL.DeleteFromInventory(Partnumber);
                InventoryDL.DeleteFromInventoryWH(Partnumber);
            }
        }

        /// <summary>
        /// The combo selections are copied into fields on the UI thread because the worker must not
        /// read controls. A combo with nothing selected makes ToString throw before the worker
        /// starts.
        /// </summary>
        private void btnProcessCanDelete_Click(object sender, EventArgs e)
        {
            if (!bgwProcessCanDelete.IsBusy)
            {
                GrpS = InvGTBC.cmbGroups.SelectedItem.ToString();
                TpeS = InvGTBC.cmbTypes.SelectedItem.ToString();
                BrnS = InvGTBC.cmbBrands.SelectedItem.ToString();
                btnProcessCanDelete.Enabled = false;
                pgpAnalizeCleanup.Visible = true;
                bgwProcessCanDelete.RunWorkerAsync();
            }
        }

        private void bgwProcessCanDelete_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;
            e.Result = GetCanDeleteItems(bw, e);
        }

        /// <summary>
        /// When CheckItemCodesOnly is set, CanDeleteList is left untouched, so the completion
        /// handler rebinds whatever list it held before.
        /// </summary>
        private long GetCanDeleteItems(BackgroundWorker worker, DoWorkEventArgs e)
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
                    if (!CheckItemCodesOnly)
                    {
                        CanDeleteList = new List<Inventories.CanDelete>();
                        CanDeleteList = Inventories.GetCanDeleteInventory(GrpS, TpeS, BrnS);
                    }
                }
                catch (Exception)
                {
                }
            }
            return result;
        }

        /// <summary>
        /// Rebinding happens here on the UI thread, since the list was built on the worker thread.
        /// </summary>
        private void bgwProcessCanDelete_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnProcessCanDelete.Enabled = true;
            pgpAnalizeCleanup.Visible = false;
            bsCanDelete.DataSource = CanDeleteList;
            gvInvCleanup.RefreshData();
        }

        /// <summary>
        /// Selected part numbers are read on the UI thread, blanks and nulls are dropped, and
        /// duplicates are removed, so each code is deleted only once even if selected twice.
        /// </summary>
        private void btnDeleteFromInventory_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to remove selected items from the inventory?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            int[] GridSelected = gvInvCleanup.GetSelectedRows();
            List<string> partNumbers = GridSelected
                .Select(h => gvInvCleanup.GetRowCellValue(h, "PartNumber")?.ToString())
                .Where(code => !string.IsNullOrWhiteSpace(code))
                .Distinct()
                .ToList();
            var deleted = new ConcurrentBag<string>();

            Task.Run(() =>
            {
                // Each item runs in its own data context and TransactionScope. The commands
                // execute after the scope is created, so they join its ambient transaction, and a
                // failure rolls back only that item. If any item throws, Parallel.ForEach stops
                // starting new items and rethrows, so the completion message below is not reached.
                Parallel.ForEach(partNumbers, itemCode =>
                {
                    using (var Inv = new MelvinixDataContext())
                    using (var scope = new System.Transactions.TransactionScope())
                    {
                        // Warehouse rows are deleted before the Inventory row they belong to.
                        Inv.ExecuteCommand(
                            "DELETE FROM InventoryWarehouse WHERE PartNumber = {0}",
                            itemCode);
                        Inv.ExecuteCommand(
                            "DELETE FROM Inventory WHERE PartNumber = {0}",
                            itemCode);

                        // Remove child alias rows before deleting the item alias entry.
                        var aliasList = Inv.InventoryAlias.Where(x => x.Itemcode == itemCode).Select(x => x.Alias).ToList();
                        if (aliasList.Any())
                        {
                            foreach (var alias in aliasList)
                            {
                                Inv.ExecuteCommand(
                                    "DELETE FROM InventoryAliasWarehouse WHERE Alias = {0}",
                                    alias);
                            }

                            Inv.ExecuteCommand(
                                "DELETE FROM InventoryAlias WHERE Itemcode = {0}",
                                itemCode);
                        }

                        // Without Complete, disposing the scope rolls back every delete made for
                        // this item.
                        scope.Complete();
                    }
                    deleted.Add(itemCode);
                });

                // Invoke runs the message and the grid refresh on the UI thread.
                Invoke(new MethodInvoker(() =>
                {
                    XtraMessageBox.Show("Deletion completed.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    RemoveDeletedRows(deleted);
                    gvInvCleanup.RefreshData();
                }));
            }).ContinueWith(t => Invoke(new MethodInvoker(() =>
            {
                XtraMessageBox.Show("Deletion did not complete: " + t.Exception.GetBaseException().Message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
                RemoveDeletedRows(deleted);
            })), TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Takes the deleted items out of the bound list on the UI thread, leaving the other rows
        /// and their ticks as they are.
        /// </summary>
        private void RemoveDeletedRows(ConcurrentBag<string> deleted)
        {
            foreach (Inventories.CanDelete row in bsCanDelete.List.Cast<Inventories.CanDelete>().Where(x => deleted.Contains(x.PartNumber)).ToList())
            {
                bsCanDelete.Remove(row);
            }
        }

        /// <summary>
        /// Opens the inventory view for the part number in the focused cleanup grid row; a null
        /// cell makes ToString throw.
        /// </summary>
        private void bbtnViewInventoryCleanup_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            clsFormView.ViewInventory(gvInvCleanup.GetRowCellValue(gvInvCleanup.FocusedRowHandle, "PartNumber").ToString());
        }

        /// <summary>
        /// Opens the same view, but for the focused row of the duplicate-barcode grid.
        /// </summary>
        private void bbtnViewInventoryDupBarcode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            clsFormView.ViewInventory(gvDuplicateBarcodes.GetRowCellValue(gvDuplicateBarcodes.FocusedRowHandle, "PartNumber").ToString());
        }

        private void groupControl12_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Loads the duplicate item-code list synchronously on the UI thread and binds it through
        /// bsDuplicateItemCode.
        /// </summary>
        private void btnLoadDuplicateItemcodes_Click(object sender, EventArgs e)
        {
            DBL = new List<Inventories.DuplicateItemCode>();
            DBL = Inventories.GetDuplicateICList();
            bsDuplicateItemCode.DataSource = DBL;
        }
    }
}
