/*
 * Repairs inventory records through a set of maintenance tabs, each pairing a load action that
 * fills a binding source with a fix action that writes back through MelvinixDataContext commands or
 * the InventoryDL and InventoryDLLINQ helpers. Duplicate item codes are merged or pruned by
 * deleting Inventory rows and surplus InventoryWarehouse rows, then recalculating the item's
 * on-hand totals from its warehouse records. Slow loads and the alias on-hand update run on
 * BackgroundWorkers: the click handler copies any UI input into form fields, DoWork fills a list
 * field, and RunWorkerCompleted binds that list on the UI thread. SelectedRow is shared by several
 * grids and holds the handle of the last row focused or clicked in any of them. The cost and
 * selling update writes whichever value the costOrSelling field names, which the radio group sets.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static MiraLin.Inventories;

namespace MiraLin.InventoryForms
{
    public partial class frmInventoryIntegrity : DevExpress.XtraEditors.XtraForm
    {
        #region List Selections

        private void lstDupItemcodes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loads every Inventory record sharing the chosen code into DITList, the list the
            // remove button later reads for its Keep and Remove ticks.
            string selectedItemcode = ((DuplicateItemCode)this.bsDuplicateItemCode.Current).Itemcode;
            DITList = new List<DuplicateItems>();
            DITList = GetItemcodeInventoryList(selectedItemcode);
            bsDuplicateItemsPartNumber.DataSource = DITList;
        }

        #endregion //List Selections

        #region Buttons

        // Remove Duplicated Items in list
        private void btnRemoveDuplicateItem_Click(object sender, EventArgs e)
        {
            DialogResult answer = XtraMessageBox.Show("Continue to Remove Selected Record?", "Duplicate Record", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (answer == DialogResult.Yes)
            {
                // Commits any pending checkbox edit in the grid to the bound DuplicateItems
                // objects, so the Keep and Remove ticks read below include the last click.
                bsDuplicateItemsPartNumber.EndEdit();
                DuplicateItems Itemremove = new DuplicateItems();
                // The first row ticked Remove is the one deleted, and the first row ticked Keep
                // becomes the master; any further ticks are ignored.
                Itemremove = DITList.Where(x => x.Remove == true).FirstOrDefault();
                DuplicateItems MasterItem = new DuplicateItems();
                MasterItem = DITList.Where(x => x.Keep == true).FirstOrDefault();
                if (Itemremove == null || MasterItem == null)
                {
                    XtraMessageBox.Show("Tick one record to Remove and one record to Keep.", "Duplicate Record", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                MelvinixDataContext idc = new MelvinixDataContext();

                // Totals run across all warehouse records of the removed item; for example,
                // records holding 3 and 2 on hand give OHQ 5.
                double OHQ = Itemremove.WHInfo.Sum(x => x.OnHandQty);
                double ConOH = Itemremove.WHInfo.Sum(x => x.ConsOHQty);

                // Store the Item Warehouse Stock records for the Master Item
                Dictionary<String, Tuple<Double, Double>> StockDistribution = GetItemWarehouseStock(MasterItem.PartNumber);

                // Combine Fields

                if (chkCombineQtyDP.Checked)
                {
                    // Adds the removed item's totals to the master's first warehouse record only,
                    // so with OHQ 5 and ConOH 1, WHInfo[0] gains 5 on hand and 1 consignment,
                    // whichever warehouses the stock came from. The StockDistribution snapshot was
                    // taken before this update, so it still holds the master's stock as it was
                    // before the merge.
                    idc.ExecuteCommand("Update InventoryWarehouse set OnHandQty = OnHandQty + {0}, ConsOHQty = ConsOHQty + {1}  where ID = {2}", OHQ, ConOH, MasterItem.WHInfo[0].ID);
                }

                if (chkMoveCostAndSellingDP.Checked)
                {
                    // Copies the removed item's cost and price onto the master, overwriting the
                    // master's own values.
                    idc.ExecuteCommand("Update Inventory set StandardCost = {0}, LastReceivedCost =  {1}, UnitPrice =  {2}  where ID = {3}", Itemremove.StandardCost, Itemremove.LastReceivedCost, Itemremove.UnitPrice, MasterItem.ID);
                }

                // Delete Records
                idc.ExecuteCommand("DELETE FROM Inventory where ID = {0}", Itemremove.ID);

                //Delete Duplicated Warehouse Items with the same Warehouse, in the same item code
                List<InventoryWarehouse> wh = new List<InventoryWarehouse>();
                // The stored PartNumber is trimmed before it is compared with
                // MasterItem.PartNumber, which is used as held.
                wh = idc.InventoryWarehouses.Where(x => x.PartNumber.Trim() == MasterItem.PartNumber).ToList();

                if (wh.Count > 1)
                {
                    // Within each warehouse that has more than one record, only one record is
                    // deleted, the first listed one that did not receive the merged quantities,
                    // so two records leave one and three leave two.
                    foreach (var item in wh.GroupBy(x => new { x.WareHouse }).ToList())
                    {
                        List<InventoryWarehouse> Gitem = wh.Where(x => x.WareHouse == item.Key.WareHouse).ToList();
                        if (Gitem.Count > 1)
                        {
                            idc.ExecuteCommand("DELETE FROM InventoryWarehouse where ID = {0}", Gitem.OrderBy(x => chkCombineQtyDP.Checked && x.ID == MasterItem.WHInfo[0].ID).First().ID);
                        }
                    }
                }

                //Recalculate master Inventory record for Cons and OH values
                InventoryDL.UpdateInventoryOOQtyFromWarehouse(MasterItem.PartNumber);
                // These run after the deletes, so the master's totals are rebuilt from the
                // warehouse rows that remain.
                InventoryDL.UpdateInventoryQtyFromWarehouse(MasterItem.PartNumber, "Inventory Integrity");
                InventoryDL.UpdateInventoryQtyFromWarehouseCons(MasterItem.PartNumber, "Inventory Integrity");

                // Record the Warehouse Stock transfer
                RecordWarehouseStockChanges(MasterItem.PartNumber, StockDistribution, "STOCK ADJUSTMENT", "Integrity Duplicate Cleanup");

                // Reload the Duplicated Item list
                btnLoadDuplicateItemcodes_Click(null, null);

            }
        }
        // End Remove Duplicated Items

        #endregion //Buttons

        #region Inventory Cost Alias Clean

        private void gvInvCleanup_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // SelectedRow is shared with the cost/selling and alias update grids. Whichever grid
            // was last focused or clicked sets it; the view buttons read their own grid's focused
            // row instead.
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvInvCleanup_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            // Clicks also set it, because clicking the row that already has focus raises no focus
            // change.
            SelectedRow = e.RowHandle;
        }

        private void gvInvCleanup_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;

        }

        private void btnGetAliasList_Click(object sender, EventArgs e)
        {
            // The IsBusy check keeps a running load from being restarted, since RunWorkerAsync
            // throws when the worker is already busy.
            AList = new List<AliasItemList>();
            if (!bgwGetAliasList.IsBusy)
            {
                pgpAliasList.Visible = true;
                bgwGetAliasList.RunWorkerAsync();
            }
        }

        private void bgwGetAliasList_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // The result is always 0; the grid gets its data through the AList field, not through
            // e.Result.
            e.Result = ProcessAliaseList(worker, e);
        }

        private Int64 ProcessAliaseList(BackgroundWorker worker, DoWorkEventArgs e)
        {
            Int64 result = 0;
            // Cancellation is checked once, before the query; after that the load runs to the end.
            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                // Any exception from the query is passed on and reported when the worker
                // completes. AList was reset to an empty list just before the query, so the grid
                // then binds an empty list.
                try
                {
                    AList = new List<AliasItemList>();
                    // CheckAliasWHOnly picks which query runs; both receive "*" for all four
                    // arguments.
                    if(CheckAliasWHOnly)
                    {
                    AList = GetAliasItemListNoWareHouse("*","*","*","*");
                    }
                    else
                    {
                    AList = GetAliasItemList("*","*","*","*");
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return result;
        }

        private void bgwGetAliasList_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            pgpAliasList.Visible = false;
            if (e.Error != null)
                XtraMessageBox.Show(e.Error.Message, "Alias List", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // This handler runs on the UI thread, so it is where the worker's list reaches the
            // grid.
            bsAliasItemListUpdate.DataSource = AList;
        }

        private void btnUpdateAliasMasterOH_Click(object sender, EventArgs e)
        {
            if (!bgwUpdateAliasMasterOH.IsBusy)
            {
                // Part numbers are collected here on the UI thread, and the worker reads only
                // SelectedPartNumber, never the grid itself.
                SelectedPartNumber = new List<string>();
                int[] selectedHandles = gvAliasUpdate.GetSelectedRows();
                foreach (int rhi in selectedHandles)
                {
                    AliasItemList row = (AliasItemList)gvAliasUpdate.GetRow(rhi);
                    SelectedPartNumber.Add(row.PartNumber);
                }
                pgpAliasList.Visible = true;
                // pgpAliasList is shared with the alias load, whose separate worker can be running
                // at the same time.
                bgwUpdateAliasMasterOH.RunWorkerAsync();
            }
        }

        private void bgwUpdateAliasMasterOH_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = UpdateAliasMasterOH(worker, e);
        }

        private Int64 UpdateAliasMasterOH(BackgroundWorker worker, DoWorkEventArgs e)
        {
            Int64 result = 0;
            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    foreach (string PNo in SelectedPartNumber)
                    {
                        // Part numbers are updated one at a time. A failing part number is counted
                        // and the part numbers after it are still processed.
                        try
                        {
                            UpdateAllAliasOH(PNo);
                        }
                        catch (Exception)
                        {
                            result++;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            return result;
        }
        private void bgwUpdateAliasMasterOH_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Hides the progress panel and reports failed part numbers; the alias list is not
            // reloaded.
            pgpAliasList.Visible = false;
            if (e.Error == null && !e.Cancelled && (Int64)e.Result > 0)
                XtraMessageBox.Show(string.Format("{0} part number(s) could not be updated.", e.Result), "Update Alias", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion // Inventory Cost Alias Clean

        #region Inventory Warehouse Integrity

        private void btnGetItemsNoWareHouse_Click(object sender, EventArgs e)
        {
            itemsNoWarehouse = new List<NoWarehouseItems>();
            itemsNoWarehouse = GetItemsNoWarehouseCList();

            bsNoWarehouseItems.DataSource = itemsNoWarehouse;
        }

        private void btnAddWarehouseRecord_Click(object sender, EventArgs e)
        {
            DialogResult dr = XtraMessageBox.Show("Continue to Add Warehouse records for selected items?", "Add Warehouse", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (dr == DialogResult.Yes)
            {
                // All selected items receive a record in the one warehouse chosen in
                // lueDefWarehouse.
                string warehouse = lueDefWarehouse.EditValue.ToString();
                foreach (int rhi in gvNoWareHouses.GetSelectedRows())
                {
                    string pNumber = gvNoWareHouses.GetRowCellValue(rhi, "PartNumber").ToString();
                    // Each new warehouse line carries the item's own on-hand and consignment
                    // quantities, with a cost of 0 and location "NA".
                    double oh = (double)gvNoWareHouses.GetRowCellValue(rhi, "OnHandQty");
                    double cons = (double)gvNoWareHouses.GetRowCellValue(rhi, "ConsOHQty");

                    InventoryDLLINQ.InventoryData invdata = new InventoryDLLINQ.InventoryData();

                    invdata.ItemCode = pNumber;
                    invdata.OnHandQty = oh;
                    invdata.ConsOnHandQty = cons;
                    invdata.LastReceivedCost = 0;
                    invdata.Location = "NA";
                    InventoryDLLINQ.InsertInventoryWarehouseLineCustom(invdata, warehouse);
                }

                // The list is reloaded once, after all inserts have run.
                btnGetItemsNoWareHouse_Click(null, null);
            }
        }

        private void btnGetDuplicateWH_Click(object sender, EventArgs e)
        {
            duplicateWH = new List<DuplicateWHMasterItem>();
            duplicateWH = GetDuplicateWarehouseCList();
            bsDuplicateWHMasterItem.DataSource = duplicateWH;
        }

        private void btnRemoveSelectedDuplWarehouses_Click(object sender, EventArgs e)
        {

            DialogResult dr = XtraMessageBox.Show("Continue to remove Warehouse records for selected items?", "Remove Warehouse", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (dr == DialogResult.Yes)
            {
                try
                {
                    int[] selectedHandlesParent = gvDuplWHMaster.GetSelectedRows();
                    for (int i = 0; i < selectedHandlesParent.Length; i++)
                    {
                        // Takes the first detail view of each selected master row. Only rows
                        // selected inside that detail are removed, and a master with no detail
                        // selection is skipped.
                        var parent = gvDuplWHMaster.GetDetailView(selectedHandlesParent[i], 0);
                        if (parent == null)
                            continue;

                        DuplicateWHMasterItem parentRow = (DuplicateWHMasterItem)gvDuplWHMaster.GetRow(selectedHandlesParent[i]);

                        int[] selectedHandlesDetail = ((GridView)parent).GetSelectedRows();
                        if (selectedHandlesDetail.Length == 0)
                            continue;

                        for (int j = 0; j < selectedHandlesDetail.Length; j++)
                        {
                            DuplicateWarehouseItem row = (DuplicateWarehouseItem)parent.GetRow(selectedHandlesDetail[j]);

                            if (row != null)
                            {
                                string PartT = row.PartNumber;
                                int ID = Convert.ToInt32(row.ID);

                                // Deletion happens only when the master's OnHandQty equals the sum
                                // over its warehouse records. For example, OH 10 with records of 6
                                // and 4 passes, while OH 10 with records of 10 and 10 sums to 20
                                // and nothing is removed. parentRow is not reloaded between
                                // deletes, so later rows of the same master are checked against
                                // the loaded figures.
                                if (parentRow.OnHandQty == parentRow.WHInfo.Sum(x => x.OnHandQty))
                                {
                                    DeleteInventoryWHByID(Convert.ToInt32(row.ID));

                                    // Totals are recalculated after every single delete, not once
                                    // per master.
                                    InventoryDL.UpdateInventoryQtyFromWarehouse(PartT, "Duplicate warehouse removed");
                                    InventoryDL.UpdateInventoryQtyFromWarehouseCons(PartT, "Duplicate warehouse removed");
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show("Warehouse records were not all removed:\r\n" + ex.Message, "Remove Warehouse", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The reload also runs when an exception ended the loop early, so the grid shows
                // what remains in the database.
                btnGetDuplicateWH_Click(null, null);
            }
        }
        #endregion // Inventory Warehouse Integrity

        #region Cost Selling Integrity

        private void btnProcessCostSelling_Click(object sender, EventArgs e)
        {
            // The group, type and brand picks are copied into fields on the UI thread before the
            // worker starts. DoWork passes GrpS, TpeS and BrnS to GetCostSellingItemList instead
            // of reading the combos.
            GrpS = this.InvGTBCost.cmbGroups.SelectedItem.ToString();
            TpeS = this.InvGTBCost.cmbTypes.SelectedItem.ToString();
            BrnS = this.InvGTBCost.cmbBrands.SelectedItem.ToString();
            if (!bgwProcessCostSelling.IsBusy)
            {
                CostSellingList = new List<ItemCostAnalysis>();
                pgpProcessCostSelling.Visible = true;
                bgwProcessCostSelling.RunWorkerAsync();
            }

        }

        private void bgwProcessCostSelling_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = ProcessCostSelling(worker, e);
        }

        private Int64 ProcessCostSelling(BackgroundWorker worker, DoWorkEventArgs e)
        {
            Int64 result = 0;
            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // If this throws, CostSellingList stays the empty list set in the click
                    // handler.
                    CostSellingList = GetCostSellingItemList(GrpS, TpeS, BrnS);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return result;
        }



        private void bgwProcessCostSelling_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            pgpProcessCostSelling.Visible = false;
            if (e.Error != null)
                XtraMessageBox.Show(e.Error.Message, "Cost and Selling", MessageBoxButtons.OK, MessageBoxIcon.Error);
            bsItemCostAnalysis.DataSource = CostSellingList;
        }

        private void rgCostORSelling_SelectedIndexChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.RadioGroup rg = sender as DevExpress.XtraEditors.RadioGroup;

            if(rg!=null)
            {
                // Index 0 selects cost and 1 selects selling; any other index leaves costOrSelling
                // unchanged.
                switch(rg.SelectedIndex)
                {
                    case 0:
                        costOrSelling = CostORSelling.Cost;
                        break;
                    case 1:
                        costOrSelling = CostORSelling.Selling;
                        break;
                    default:
                        break;
                }
            }
        }

        private void btnUpdateCostSelling_Click(object sender, EventArgs e)
        {
            DialogResult dr = XtraMessageBox.Show("Continue to Update Selected Records?", "Update Cost and Selling", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == DialogResult.Yes)
            {
                foreach (int rhi in gvProcessCostSelling.GetSelectedRows())
                {
                    string pNumber = gvProcessCostSelling.GetRowCellValue(rhi, "PartNumber").ToString();
                    string barcode = gvProcessCostSelling.GetRowCellValue(rhi, "Barcode").ToString();
                    double GRVCost = (double)gvProcessCostSelling.GetRowCellValue(rhi, "LastGRVCost");
                    double selling = (double)gvProcessCostSelling.GetRowCellValue(rhi, "LastSelling");

                    // Each selected row updates only the Inventory rows that match both its
                    // PartNumber and its Barcode. Cost mode writes LastGRVCost into both
                    // StandardCost and LastReceivedCost, and selling mode writes LastSelling into
                    // UnitPrice. The list is not reloaded afterwards.
                    switch (costOrSelling)
                    {
                        case CostORSelling.Cost:
                            using (MelvinixDataContext idc = new MelvinixDataContext())
                            {
                                idc.ExecuteCommand("UPDATE Inventory SET StandardCost = {0}, LastReceivedCost = {1} WHERE PartNumber = {2} AND Barcode = {3}", GRVCost, GRVCost, pNumber, barcode);
                            }
                            break;
                        case CostORSelling.Selling:
                            using (MelvinixDataContext idc = new MelvinixDataContext())
                            {
                                idc.ExecuteCommand("UPDATE Inventory SET UnitPrice = {0} WHERE PartNumber = {1} AND Barcode = {2}", selling, pNumber, barcode);
                            }
                            break;
                        default:
                            break;
                    }


                }
            }
        }

        private void gvProcessCostSelling_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvProcessCostSelling_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void bbtnViewInventCostSelling_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Opens the inventory record for the PartNumber at this grid's focused row.
            clsFormView.ViewInventory(gvProcessCostSelling.GetRowCellValue(gvProcessCostSelling.FocusedRowHandle, "PartNumber").ToString());
        }
        #endregion // Cost Selling Integrity

        #region Alias Analysis
        private void gvAliasdetail_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            AnalisedItem = new InventoryAliasAnalysisList();
            // Both the changing and the changed event store the current analysis row as
            // AnalisedItem, which the CurrentItemChanged handler reads.
            AnalisedItem = (InventoryAliasAnalysisList)bsInventoryAliasAnalysisList.Current;
        }

        private void gvAliasdetail_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            AnalisedItem = new InventoryAliasAnalysisList();
            AnalisedItem = (InventoryAliasAnalysisList)bsInventoryAliasAnalysisList.Current;
        }

        private void bsInventoryAliasAnalysisList_CurrentItemChanged(object sender, EventArgs e)
        {
            // Once the analysis has run, any current-item change that leaves the first analysed
            // entry's Alias different from FirstAlias puts FirstAlias back, so that entry keeps
            // its alias.
            if (AliasListAnalized == true && AnalisedItem.Alias != null && AnalisedList[0].Alias != FirstAlias)
            {
                AnalisedList[0].Alias = FirstAlias;
            }
        }

        private void bsInventoryAliasAnalysisList_DataSourceChanged(object sender, EventArgs e)
        {

        }

        #endregion //Alias Analysis

        private void btnRemoveSelectedDIC_Click(object sender, EventArgs e)
        {
            DialogResult answer = XtraMessageBox.Show("Continue to Remove Selected Record?", "Duplicate Record", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (answer == DialogResult.Yes)
            {
                MelvinixDataContext idc = new MelvinixDataContext();

                // For each code in DBL, keeps the record with the lowest ID and deletes the others
                // along with their surplus warehouse rows. For example, IDs 12, 7 and 30 are
                // ordered to 7, 12, 30; c is 0 only for 7, so 12 and 30 are deleted. Unlike the
                // single remove, no quantities, cost or price are moved onto the kept record.
                foreach (var item in DBL)
                {
                    string itemcode = item.Itemcode;


                    DITList = new List<DuplicateItems>();
                    DITList = GetItemcodeInventoryList(itemcode);

                    DITList = DITList.OrderBy(x => x.ID).ToList();

                    int c = 0;
                    foreach (DuplicateItems Iitem in DITList)
                    {
                        if (c > 0)
                        {
                            // Delete Records
                            idc.ExecuteCommand("DELETE FROM Inventory where ID = {0}", Iitem.ID);

                            //Delete Duplicated Warehouse Items with the same Warehouse, in the same item code
                            List<InventoryWarehouse> wh = new List<InventoryWarehouse>();
                            // Selects the warehouse rows for the deleted record's part number,
                            // which is then cleaned with the same per-warehouse rule.
                            wh = idc.InventoryWarehouses.Where(x => x.PartNumber.Trim() == Iitem.PartNumber).ToList();

                            if (wh.Count > 1)
                            {
                                foreach (var Gitem in wh.GroupBy(x => new { x.WareHouse }).ToList())
                                {
                                    List<InventoryWarehouse> wItem = wh.Where(x => x.WareHouse == Gitem.Key.WareHouse).ToList();
                                    if (wItem.Count > 1)
                                    {
                                        // Applies the same rule as the single remove: in each
                                        // warehouse with several records, only the first listed
                                        // one is deleted.
                                        idc.ExecuteCommand("DELETE FROM InventoryWarehouse where ID = {0}", wItem[0].ID);
                                    }
                                }
                            }
                            //Recalculate master Inventory record for Cons and OH values
                            InventoryDL.UpdateInventoryOOQtyFromWarehouse(Iitem.PartNumber);
                            // Totals are rebuilt for the deleted record's PartNumber after its
                            // warehouse rows have been pruned.
                            InventoryDL.UpdateInventoryQtyFromWarehouse(Iitem.PartNumber, "Inventory Integrity");
                            InventoryDL.UpdateInventoryQtyFromWarehouseCons(Iitem.PartNumber, "Inventory Integrity");
                        }
                        c++;
                    }
                }
            }
        }

        #region Cost Alias Update

        private void gvAliasUpdate_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvAliasUpdate_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;

        }

        private void bbtnViewAliasCleanItem_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Does the same as the cost/selling view button, but reads the part number from the
            // alias update grid's focused row.
            clsFormView.ViewInventory(gvAliasUpdate.GetRowCellValue(gvAliasUpdate.FocusedRowHandle, "PartNumber").ToString()); 
        }
        #endregion

        private void simpleButton1_Click(object sender, EventArgs e)
        {

        }

        #region Alias Barcode
        private void btnLoadAliasDuplicateBarcodes_Click(object sender, EventArgs e)
        {
            List<DuplicateAliasBarcode> DAB = new List<DuplicateAliasBarcode>();

            DAB = GetDuplicateAliasBCList();

            bsDuplicateAliasBarcode.DataSource = DAB;
        }

        private void lstDuplicateAliasbarcode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Although the variable is named selectedItemcode, it holds the alias barcode of the
            // chosen entry.
            string selectedItemcode = ((DuplicateAliasBarcode)this.bsDuplicateAliasBarcode.Current).AliasBarcode;
            DAList = new List<DuplicateAliasItems>();
            DAList = GetAliasBarcodeInventoryList(selectedItemcode);
            // The ticks are set before binding, so the grid opens with the proposed barcode
            // changes already marked.
            TickAliasesWithoutStock(DAList);
            bsDuplicateAliasItems.DataSource = DAList;
        }

        /// <summary>
        /// OrderByDescending on the bool puts items with stock above zero first, and ThenBy picks
        /// the lowest ID among them, or the lowest ID overall when none have stock. That item keeps
        /// its barcode. Every other item whose on-hand plus consignment is zero or less gets
        /// ChangeBarcode set, and other stocked items stay unticked. For example, IDs 3 (qty 0), 5
        /// (qty 2) and 7 (qty 0) keep 5 and tick 3 and 7. An empty list ticks nothing.
        /// </summary>
        private static void TickAliasesWithoutStock(List<DuplicateAliasItems> Items)
        {
            var item = Items.OrderByDescending(x => x.OnHandQty + x.ConsOHQty > 0)
                            .ThenBy(x => x.ID).FirstOrDefault();

            foreach (var i in Items)
            {
                i.ChangeBarcode = i != item && i.OnHandQty + i.ConsOHQty <= 0;
            }
        }

        #endregion
    }
}
