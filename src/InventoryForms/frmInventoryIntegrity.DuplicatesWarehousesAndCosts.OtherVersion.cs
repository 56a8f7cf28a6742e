/*
 * Runs a set of inventory-repair tools from one form: refreshing alias on-hand totals, adding
 * missing warehouse rows, removing duplicate warehouse and item-code rows, syncing cost and
 * selling prices, reissuing duplicate alias barcodes and deleting aliases that have no master.
 * Long jobs follow one pattern. A click handler copies control values into form fields on the UI
 * thread, starts a BackgroundWorker, and the worker method fills a list field or runs an update.
 * The completed handler then hides the progress control, reports e.Error and binds the list.
 * Shorter tools query and write the database directly on the UI thread. Later steps read fields
 * that earlier handlers set, such as DAList, aliasNoMaster and SelectedRow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

namespace MiraLin.InventoryForms
{
    public partial class frmInventoryIntegrity : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// AList is reset before the busy check, so a click while the worker runs still replaces
        /// the list the running worker is about to overwrite.
        /// </summary>
        private void btnGetAliasList_Click(object sender, EventArgs e)
        {
            AList = new List<Inventories.AliasItemList>();
            if (!bgwGetAliasList.IsBusy)
            {
                pgpAliasList.Visible = true;
                bgwGetAliasList.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. An exception rethrown from ProcessAliaseList is caught by
        /// BackgroundWorker and arrives in the completed handler as e.Error instead of ending the
        /// process.
        /// </summary>
        private void bgwGetAliasList_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // Assign the result of the computation
            // to the Result property of the DoWorkEventArgs
            // object. This is will be available to the
            // RunWorkerCompleted eventhandler.
            e.Result = ProcessAliaseList(worker, e);
        }

        /// <summary>
        /// Runs on the worker thread and must not touch controls. It fills AList, which
        /// RunWorkerCompleted binds on the UI thread. The return value is always 0; a failed load
        /// leaves AList empty and its error is reported when the worker completes.
        /// </summary>
        private long ProcessAliaseList(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long ret = 0;
            if ((worker.CancellationPending == true))
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    AList = new List<Inventories.AliasItemList>();
                    // CheckAliasWHOnly is set from chkAliasWarehouseOnly on the UI thread and only
                    // read here, so the checkbox state at the moment the worker runs picks the
                    // query.
                    if (CheckAliasWHOnly)
                    {
                        AList = Inventories.GetAliasItemListNoWareHouse("*", "*", "*", "*");
                    }
                    else
                    {
                        AList = Inventories.GetAliasItemList("*", "*", "*", "*");
                    }
                }
                catch (Exception) { throw; }
            }
            return ret;
        }

        /// <summary>
        /// Runs back on the UI thread, so touching pgpAliasList and the binding source is allowed
        /// here. The list is bound even after an error, which then shows an empty grid under the
        /// message.
        /// </summary>
        private void bgwGetAliasList_RunWorkerCompleted(object sender,
                                            RunWorkerCompletedEventArgs e)
        {
            pgpAliasList.Visible = false;
            if (e.Error != null)
                XtraMessageBox.Show(e.Error.Message, "Alias List", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // On a completed run this rebinds the grid to the list the worker built.
            bsAliasItemListUpdate.DataSource = AList;
			
        }

        /// <summary>
        /// Part numbers are copied out of the grid here, before the worker starts, because the
        /// worker thread must not read grid rows. They are kept in the order GetSelectedRows
        /// returns them.
        /// </summary>
        private void btnUpdateAliasMasterOH_Click(object sender, EventArgs e)
        {
            if (!bgwUpdateAliasMasterOH.IsBusy)
            {
                SelectedPartNumber = new List<string>();
                int[] selectedrows = gvAliasUpdate.GetSelectedRows();
                foreach (int row in selectedrows)
                {
                    // GetRow returns the bound AliasItemList object for the handle, so the cast
                    // holds only while the grid is bound to that type.
                    Inventories.AliasItemList CurrentRow = (Inventories.AliasItemList)gvAliasUpdate.GetRow(row);
                    SelectedPartNumber.Add(CurrentRow.PartNumber);                    
                }
                pgpAliasList.Visible = true;
                bgwUpdateAliasMasterOH.RunWorkerAsync();
            }
        }

        private void bgwUpdateAliasMasterOH_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // Assign the result of the computation
            // to the Result property of the DoWorkEventArgs
            // object. This is will be available to the
            // RunWorkerCompleted eventhandler.
            e.Result = UpdateAliasMasterOH(worker, e);
        }

        /// <summary>
        /// Refreshes alias on-hand totals one part number at a time. A failing part is counted and
        /// the parts after it are still updated; the count is reported when the worker completes.
        /// </summary>
        private long UpdateAliasMasterOH(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long ret = 0;
            if ((worker.CancellationPending == true))
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    foreach (string item in SelectedPartNumber)
                    {
                        try
                        {
                            Inventories.UpdateAllAliasOH(item);
                        }
                        catch (Exception)
                        {
                            ret++;
                        }
                    }
                }
                catch (Exception ex) { }
            }
            return ret;
        }

        /// <summary>
        /// Result is read only when there is no error and no cancellation, because
        /// RunWorkerCompletedEventArgs.Result throws if the work ended with an exception. For
        /// example, if 2 of 5 selected parts throw, Result is 2 and the message reads "2 part
        /// number(s) could not be updated."
        /// </summary>
        private void bgwUpdateAliasMasterOH_RunWorkerCompleted(object sender,
                                            RunWorkerCompletedEventArgs e)
        {
            pgpAliasList.Visible = false;
            if (e.Error == null && !e.Cancelled && (long)e.Result > 0)
                XtraMessageBox.Show(string.Format("{0} part number(s) could not be updated.", e.Result), "Update Alias", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Loads on the UI thread, so the form does not respond until GetItemsNoWarehouseCList
        /// returns.
        /// </summary>
        private void btnGetItemsNoWareHouse_Click(object sender, EventArgs e)
        {
            itemsNoWarehouse = new List<Inventories.NoWarehouseItems>();
            itemsNoWarehouse = Inventories.GetItemsNoWarehouseCList();
            bsNoWarehouseItems.DataSource = itemsNoWarehouse;
        }

        /// <summary>
        /// Creates one warehouse line per selected grid row in the warehouse chosen in
        /// lueDefWarehouse. Quantities are copied from the row, the last received cost is set to 0
        /// and the location to "NA".
        /// </summary>
        private void btnAddWarehouseRecord_Click(object sender, EventArgs e)
        {
            DialogResult result = XtraMessageBox.Show("Continue to Add Warehouse records for selected items?", "Add Warehouse", MessageBoxButtons.YesNo, 
                MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                // ToString on EditValue throws if no default warehouse is chosen, so a warehouse
                // must be selected before confirming.
                string warehouse = lueDefWarehouse.EditValue.ToString();
                int[] selectedrows = gvNoWareHouses.GetSelectedRows();
                foreach (int row in selectedrows)
                {
                    string PartNo = gvNoWareHouses.GetRowCellValue(row, "PartNumber").ToString();
                    // The cell must hold a boxed double. Unboxing any other numeric type throws
                    // InvalidCastException, and that would end the loop after the rows already
                    // inserted.
                    double OhQty = (double)gvNoWareHouses.GetRowCellValue(row, "OnHandQty");
                    double ConsOHQty = (double)gvNoWareHouses.GetRowCellValue(row, "ConsOHQty");
                    MelvinixDataLib.InventoryDLLINQ.InventoryData inv = new MelvinixDataLib.InventoryDLLINQ.InventoryData();
                    inv.ItemCode = PartNo;
                    inv.OnHandQty = OhQty;
                    inv.ConsOnHandQty = ConsOHQty;
                    inv.LastReceivedCost = 0;
                    inv.Location = "NA";
                    MelvinixDataLib.InventoryDLLINQ.InsertInventoryWarehouseLineCustom(inv, warehouse);
                }
                // Reloads the grid from the database by calling the load handler directly.
                btnGetItemsNoWareHouse_Click(null,null);
            }
        }

        /// <summary>
        /// Loads the duplicate-warehouse masters synchronously. Each master carries its warehouse
        /// rows in WHInfo, which feed the detail view used by the remove button.
        /// </summary>
        private void btnGetDuplicateWH_Click(object sender, EventArgs e)
        {
            duplicateWH = new List<Inventories.DuplicateWHMasterItem>();
            duplicateWH = Inventories.GetDuplicateWarehouseCList();
            bsDuplicateWHMasterItem.DataSource = duplicateWH;
        }

        /// <summary>
        /// For each selected master row, it works through the detail rows the user selected under
        /// it. For each one, it copies that row's quantities onto the master inventory record and
        /// deletes the warehouse row by its ID. Any exception stops the remaining deletions, shows
        /// what failed and still reloads the list.
        /// </summary>
        private void btnRemoveSelectedDuplWarehouses_Click(object sender, EventArgs e)
        {
            DialogResult result = XtraMessageBox.Show("Continue to remove Warehouse records for selected items?", "Remove Warehouse", MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                try
                {
                    int[] selectedrows = gvDuplWHMaster.GetSelectedRows();
                    for (int master = 0; master < selectedrows.Length; master++)
                    {
                        // Detail level 0 must already be expanded for GetDetailView to return a
                        // view. If it is not, view is null and no detail row of that master can be
                        // selected, so the master is skipped.
                        DevExpress.XtraGrid.Views.Base.BaseView view = gvDuplWHMaster.GetDetailView(selectedrows[master], 0);
                        if (view == null)
                            continue;
                        Inventories.DuplicateWHMasterItem dup = (Inventories.DuplicateWHMasterItem)gvDuplWHMaster.GetRow(selectedrows[master]);
                        int[] selectedrows2 = ((DevExpress.XtraGrid.Views.Grid.GridView)view).GetSelectedRows();
                        if (selectedrows2.Length > 0)
                        {
                            for (int i = 0; i < selectedrows2.Length; i++)
                            {
                                Inventories.DuplicateWarehouseItem detail = (Inventories.DuplicateWarehouseItem)view.GetRow(selectedrows2[i]);
                                if (detail == null)
                                    continue;
                                string indPart = detail.PartNumber;
                                int indID = Convert.ToInt32(detail.ID);
                                // The master's on-hand must equal the sum of its warehouse rows,
                                // or the detail is left untouched. For example, a master with 10
                                // on hand and rows of 6 and 4 passes, while 10 against 6 and 6
                                // does not. dup and WHInfo are not reloaded inside the loop, so
                                // every detail of one master gets the same answer.
                                if (dup.OnHandQty == dup.WHInfo.Sum(x => x.OnHandQty))
                                {
                                    // Overwrites the master quantities with this detail row's
                                    // values before the row is deleted. With several details
                                    // selected, the last one processed sets the final master
                                    // quantities.
                                    Inventories.UpdateInventoryQty(detail.OnHandQty, detail.ConsOHQty, Convert.ToInt32(dup.ID));
                                    Inventories.DeleteInventoryWHByID(Convert.ToInt32(detail.ID));
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show("Warehouse records were not all removed:\r\n" + ex.Message, "Remove Warehouse", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                btnGetDuplicateWH_Click(null,null);
            }
        }
		
		/// <summary>
		/// The group, type and brand filters are read here on the UI thread into GrpS, TpeS and
		/// BrnS, because the worker cannot read the combo boxes. SelectedItem.ToString throws if
		/// any of the three has nothing selected.
		/// </summary>
		private void btnProcessCostSelling_Click(object sender, EventArgs e)
        {
            GrpS = InvGTBCost.cmbGroups.SelectedItem.ToString();
            TpeS = InvGTBCost.cmbTypes.SelectedItem.ToString();
            BrnS = InvGTBCost.cmbBrands.SelectedItem.ToString();
			if (!bgwProcessCostSelling.IsBusy)
			{
                CostSellingList= new List<Inventories.ItemCostAnalysis>();
				pgpProcessCostSelling.Visible = true;
				bgwProcessCostSelling.RunWorkerAsync();
			}
        }

        private void bgwProcessCostSelling_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = ProcessCostSelling(worker, e);
        }

        /// <summary>
        /// Any exception is swallowed, so a failed load leaves CostSellingList as the empty list
        /// made in the click handler. The grid then shows no rows and no message appears.
        /// </summary>
        private long ProcessCostSelling(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long ret = 0;
            if ((worker.CancellationPending == true))
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    CostSellingList = Inventories.GetCostSellingItemList(GrpS, TpeS, BrnS);
                }
                catch (Exception ex) { }
            }
            return ret;
        }

        /// <summary>
        /// No error check is made; whatever list the worker left is bound.
        /// </summary>
        private void bgwProcessCostSelling_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgpProcessCostSelling.Visible = false;
            bsItemCostAnalysis.DataSource = CostSellingList;
        }

        /// <summary>
        /// Only index 0 and 1 change costOrSelling. Other indexes, including -1 when nothing is
        /// selected, leave the previous choice in place.
        /// </summary>
        private void rgCostORSelling_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup rg;
            rg = sender as RadioGroup;
            if (rg != null)
            {
                switch (rg.SelectedIndex)
                {
                    case 0:
                        costOrSelling = Inventories.CostORSelling.Cost;
                        break;
                    case 1:
                        costOrSelling = Inventories.CostORSelling.Selling;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Each selected row is written back to Inventory in its own short-lived data context. The
        /// target is the row whose PartNumber and Barcode both match, so an item with several
        /// barcodes is updated one barcode at a time.
        /// </summary>
        private void btnUpdateCostSelling_Click(object sender, EventArgs e)
        {
            DialogResult result = XtraMessageBox.Show("Continue to Update Selected Records?", "Update Cost and Selling", MessageBoxButtons.YesNo,
            MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                int[] selectedrows = gvProcessCostSelling.GetSelectedRows();
                
                foreach (int row in selectedrows)
                {
                    string itemCode = gvProcessCostSelling.GetRowCellValue(row, "PartNumber").ToString();
                    string itemBarcode = gvProcessCostSelling.GetRowCellValue(row, "Barcode").ToString();
                    // Both cells must hold boxed doubles. The values are read even when only one
                    // of them is used by the chosen mode.
                    double cost = (double) gvProcessCostSelling.GetRowCellValue(row, "LastGRVCost");
                    double selling = (double)gvProcessCostSelling.GetRowCellValue(row, "LastSelling");
                    switch (costOrSelling)
                    {
                        // Cost mode writes LastGRVCost into both StandardCost and
                        // LastReceivedCost. Selling mode writes LastSelling into UnitPrice. Values
                        // go in as arguments that fill the numbered placeholders.
                        case Inventories.CostORSelling.Cost:
                            using (var FDB = new MelvinixDataLib.MelvinixDataContext())
                            {
                                FDB.ExecuteCommand("UPDATE Inventory SET StandardCost = {0}, LastReceivedCost = {0}" +
                                    " WHERE PartNumber = {1} AND Barcode = {2}", cost, itemCode, itemBarcode);
                            }
                            break;
                        case Inventories.CostORSelling.Selling:
                            using (var FDB = new MelvinixDataLib.MelvinixDataContext())
                            {
                                FDB.ExecuteCommand("UPDATE Inventory SET UnitPrice = {0}" +
                                    " WHERE PartNumber = {1} AND Barcode = {2}", selling, itemCode, itemBarcode);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// SelectedRow is shared with the gvAliasUpdate handlers, so it holds the handle from
        /// whichever grid last raised a focus or click event.
        /// </summary>
        private void gvProcessCostSelling_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvProcessCostSelling_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        /// <summary>
        /// Opens the inventory view for the part in SelectedRow. If the last event came from the
        /// other grid, the handle is looked up in this grid as it stands.
        /// </summary>
        private void bbtnViewInventCostSelling_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string itemCode = gvProcessCostSelling.GetRowCellValue(SelectedRow, "PartNumber").ToString();
            clsFormView.ViewInventory(itemCode);
        }

        /// <summary>
        /// Both the changing and changed events capture the binding source's current row into
        /// AnalisedItem. The new object made first is replaced at once by the cast of Current.
        /// </summary>
        private void gvAliasdetail_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            AnalisedItem = new Inventories.InventoryAliasAnalysisList();
            AnalisedItem = (Inventories.InventoryAliasAnalysisList)bsInventoryAliasAnalysisList.Current;
        }

        private void gvAliasdetail_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            AnalisedItem = new Inventories.InventoryAliasAnalysisList();
            AnalisedItem = (Inventories.InventoryAliasAnalysisList)bsInventoryAliasAnalysisList.Current;
        }

        /// <summary>
        /// Once the analysis list is loaded, this keeps the first row's Alias pinned to FirstAlias
        /// whenever the current item changes. AnalisedItem must be non-null and AnalisedList must
        /// hold at least one row, or this throws.
        /// </summary>
        private void bsInventoryAliasAnalysisList_CurrentItemChanged(object sender, EventArgs e)
        {
            if (AliasListAnalized)
            {
                if(AnalisedItem.Alias != null)
                {
                    if (AnalisedList[0].Alias != FirstAlias)
                    {
                        AnalisedList[0].Alias = FirstAlias;
                    }
                }
            }
        }

        private void bsInventoryAliasAnalysisList_DataSourceChanged(object sender, EventArgs e)
        {
        }

        private void gvAliasUpdate_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvAliasUpdate_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        /// <summary>
        /// Uses the same shared SelectedRow as the cost grid's view button, but reads the part
        /// number from gvAliasUpdate.
        /// </summary>
        private void bbtnViewAliasCleanItem_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string itemCode = gvAliasUpdate.GetRowCellValue(SelectedRow, "PartNumber").ToString();
            clsFormView.ViewInventory(itemCode);
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads the barcodes that are shared by more than one alias. Selecting one in the list
        /// loads the aliases that use it.
        /// </summary>
        private void btnLoadAliasDuplicateBarcodes_Click(object sender, EventArgs e)
        {
            List<Inventories.DuplicateAliasBarcode> DAB = new List<Inventories.DuplicateAliasBarcode>();
            DAB = Inventories.GetDuplicateAliasBCList();
            bsDuplicateAliasBarcode.DataSource = DAB;
        }

        /// <summary>
        /// DAList is the list that the create and update barcode buttons later filter, so it always
        /// matches the barcode last selected here. Current must not be null, or reading
        /// AliasBarcode throws.
        /// </summary>
        private void lstDuplicateAliasbarcode_SelectedIndexChanged(object sender, EventArgs e)
        {
            Inventories.DuplicateAliasBarcode item = (Inventories.DuplicateAliasBarcode)bsDuplicateAliasBarcode.Current;
            string aliasbarcode = item.AliasBarcode;
            DAList = new List<Inventories.DuplicateAliasItems>();
            DAList = Inventories.GetAliasBarcodeInventoryList(aliasbarcode);
            bsDuplicateAliasItems.DataSource = DAList;
        }

        /// <summary>
        /// Only in-memory objects change here. Each flagged item gets a barcode generated from its
        /// item code, colour and size in NewAliasBarcode, and nothing is written to the database
        /// until the update button runs.
        /// </summary>
        private void btnCreateNewBarcode_Click(object sender, EventArgs e)
        {
            DialogResult result = XtraMessageBox.Show("Continue to create a new alias barcode for selected Records?", "Create New Barcode", MessageBoxButtons.YesNo,
            MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                List<Inventories.DuplicateAliasItems> DAToChange = new List<Inventories.DuplicateAliasItems>();
                DAToChange = DAList.Where(x => x.ChangeBarcode).ToList();
                foreach (Inventories.DuplicateAliasItems item in DAToChange)
                {
                    string newaliasbarcode = MelvinixDataLib.CreateBarcodes.GenerateAliasBarcode(item.Itemcode, item.Colour, item.Size);
                    item.NewAliasBarcode = newaliasbarcode;
                    gvAliasBarcodes.RefreshData();
                }
            }            
        }

        private void btnUpdateNewAliasBarcodes_Click(object sender, EventArgs e)
        {
            DialogResult result = XtraMessageBox.Show("Continue to update alias barcode for selected Records?", "Update New Barcode", MessageBoxButtons.YesNo,
            MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                List<Inventories.DuplicateAliasItems> DAToChange = new List<Inventories.DuplicateAliasItems>();
                // Rows flagged for change whose NewAliasBarcode is still "NA" are skipped, so only
                // rows given a barcode by the create button are written.
                DAToChange = DAList.Where(x => x.ChangeBarcode && x.NewAliasBarcode != "NA").ToList();
                foreach (Inventories.DuplicateAliasItems item in DAToChange)
                {
                    // The alias row is updated and marked BarcodeChanged before the label prompt,
                    // so declining to print still keeps the new barcode.
                    FDB.ExecuteCommand("Update InventoryAlias set AliasBarcode = {0} , BarcodeChanged = 1  where ID = {1}", item.NewAliasBarcode, item.ID);
                    // The user is asked once per item that has stock. Items with a combined
                    // quantity of zero or less get no prompt.
                    if (item.ConsOHQty + item.OnHandQty > 0)
                    {
                        DialogResult result2 = XtraMessageBox.Show("Continue to print new labels?", "Confirmation", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);
                        if (result2 == DialogResult.Yes)
                        {
                            string alias = item.Alias;
                            double qty = item.ConsOHQty + item.OnHandQty;
                            // Convert.ToInt32 rounds the double quantity to the nearest whole
                            // number, with halves going to the even number. So 2.5 prints 2 labels
                            // and 3.5 prints 4.
                            MelvinixLabel.FALabels.PrintAliasLabels(alias, Convert.ToInt32(qty), true, ThisPar.LogoLabels.ToArray(), Convert.ToInt32(ThisPar.Label1Width),
                                Convert.ToInt32(ThisPar.Label1Height), false);
                        }
                    }
                    //Update Last Action Date
                    FDB.ExecuteCommand("Update Inventory set LastActionDate = GETDATE() where PartNumber = {0}", item.Itemcode);
                    gvAliasBarcodes.RefreshData();
                }
            }
        }

        /// <summary>
        /// Works through every duplicate item code in DBL. For each code, it loads the matching
        /// Inventory rows, sorts them by ID and keeps the first (lowest ID), deleting the rest. For
        /// IDs 12, 7 and 30 the order is 7, 12, 30, so 7 stays and 12 and 30 are removed.
        /// </summary>
        private void btnRemoveSelectedDIC_Click(object sender, EventArgs e)
        {
            DialogResult result = XtraMessageBox.Show("Continue to Remove Selected Record?", "Duplicate Record", MessageBoxButtons.YesNo,
            MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                MelvinixDataLib.MelvinixDataContext FDB = new MelvinixDataLib.MelvinixDataContext();
                foreach (Inventories.DuplicateItemCode Item in DBL)
                {
                    string itemcode = Item.Itemcode;
                    DITList = new List<Inventories.DuplicateItems>();
                    DITList = Inventories.GetItemcodeInventoryList(itemcode);
                    DITList = DITList.OrderBy(x => x.ID).ToList();
                    int counter = 0;
                    foreach (Inventories.DuplicateItems Iitem in DITList)
                    {
                        if (counter > 0)
                        {
                            // The ID is appended straight into the SQL text, unlike the
                            // placeholder form used elsewhere in this form.
                            FDB.ExecuteCommand("DELETE FROM Inventory where ID = " + Iitem.ID);

                            //Check warehouse items and if there are more than 1 delete the extra on
                            List<MelvinixDataLib.InventoryWarehouse> WHList = new List<MelvinixDataLib.InventoryWarehouse>();
                            // Warehouse rows are reloaded after each inventory delete. The
                            // database PartNumber is trimmed before comparing, but the part number
                            // it is compared with is not trimmed.
                            WHList = FDB.InventoryWarehouses.Where(x => x.PartNumber.Trim() == Iitem.PartNumber).ToList();
                            if (WHList.Count > 1)
                            {
                                // Groups the part's warehouse rows by warehouse name to find
                                // warehouses that appear more than once.
                                var n = from x in WHList
                                        group x by new { x.WareHouse }
                                            into grp
                                            select grp;

                                var groupedTaskList = n.ToList();
                                foreach (var Gitem in groupedTaskList)
                                {
                                    List<MelvinixDataLib.InventoryWarehouse> counterwh = WHList.Where(x => x.WareHouse == Gitem.Key.WareHouse).ToList();
                                    if (counterwh.Count > 1)
                                    {
                                        // Removes only the first row of each repeated warehouse
                                        // per pass. For example, three rows for one warehouse drop
                                        // to two, and a further pass happens only if another
                                        // inventory row for the code is deleted.
                                        FDB.ExecuteCommand("DELETE FROM InventoryWarehouse where ID = " + counterwh[0].ID);
                                    }
                                }
                            }
                            //Update Qties from warehouse
                            MelvinixDataLib.InventoryDL.UpdateInventoryOOQtyFromWarehouse(Iitem.PartNumber);
                            // The on-order, on-hand and consignment quantities are recalculated
                            // from the remaining warehouse rows after every deleted duplicate.
                            // "Inventory Integrity" is passed as the source of each change.
                            MelvinixDataLib.InventoryDL.UpdateInventoryQtyFromWarehouse(Iitem.PartNumber, "Inventory Integrity", null);
                            MelvinixDataLib.InventoryDL.UpdateInventoryQtyFromWarehouseCons(Iitem.PartNumber, "Inventory Integrity", null);
                        }
                        counter++;
                    }
                }
            }
        }

        /// <summary>
        /// Prints whatever is in QtyItemList at the moment of the click, with the company trading
        /// name set as a report parameter, and opens a preview instead of printing directly.
        /// </summary>
        private void btnPrintAnalize_Click(object sender, EventArgs e)
        {
            //Print Report
            Reports.rptInvIntegrityAnalized report = new Reports.rptInvIntegrityAnalized();
            report.bsData.DataSource = QtyItemList;
            report.Parameters["CompanyTradingName"].Value = MelvinixDataLib.Parameters.GetCompanyName();
            ReportPrintTool printTool = new ReportPrintTool(report);
            printTool.ShowPreview();
        }

        private void btnUpdateLastReceivedDate_Click(object sender, EventArgs e)
        {
            DialogResult result = XtraMessageBox.Show("Continue to update Last Received Date?", "Update", MessageBoxButtons.YesNo,
            MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                if (!bgwUpdateLRDate.IsBusy)
                {
                    pgbUpdateLRDate.Visible = true;
                    bgwUpdateLRDate.RunWorkerAsync();
                }
            }
        }

        private void bgwUpdateLRDate_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;            
            e.Result = UpdateLRDate(worker, e);
        }

        /// <summary>
        /// The exception is rethrown so BackgroundWorker reports it through e.Error, where the
        /// completed handler shows it. The return value is always 0.
        /// </summary>
        private long UpdateLRDate(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long ret = 0;
            if ((worker.CancellationPending == true))
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    Inventories.UpdateLastReceivedDate();
                }
                catch (Exception) { throw; }
            }
            return ret;
        }

        private void bgwUpdateLRDate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgbUpdateLRDate.Visible = false;
            if (e.Error != null)
                XtraMessageBox.Show("Last Received Date was not updated:\r\n" + e.Error.Message, "Update", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void chkItemCodesOnly_CheckedChanged(object sender, EventArgs e)
        {
            CheckItemCodesOnly = chkItemCodesOnly.Checked;
        }

        /// <summary>
        /// The warehouse is copied from lueChangeRecordWH on the UI thread because the worker
        /// cannot read the lookup. ToString throws if no warehouse is chosen.
        /// </summary>
        private void btnChangeRecordsWareHouse_Click(object sender, EventArgs e)
        {
            DialogResult result = XtraMessageBox.Show("Continue to update records warehouse?", "Update", MessageBoxButtons.YesNo,
            MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                SelectedWarehouse = lueChangeRecordWH.EditValue.ToString();
                if (!bgwChangeRecordsWH.IsBusy)
                {
                    pgbUpdateRecordsWH.Visible = true;
                    bgwChangeRecordsWH.RunWorkerAsync();
                }
            }
        }

        private void bgwChangeRecordsWH_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = UpdateWH(worker, e);
        }

        /// <summary>
        /// Passes SelectedWarehouse to UpdateTableWarehouses in one call. A failure is rethrown and
        /// reported by the completed handler.
        /// </summary>
        private long UpdateWH(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long ret = 0;
            if ((worker.CancellationPending == true))
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    Inventories.UpdateTableWarehouses(SelectedWarehouse);
                }
                catch (Exception) { throw; }
            }
            return ret;
        }

        private void bgwChangeRecordsWH_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgbUpdateRecordsWH.Visible = false;
            if (e.Error != null)
                XtraMessageBox.Show("Records warehouse was not updated:\r\n" + e.Error.Message, "Update", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void chkAliasWarehouseOnly_CheckedChanged(object sender, EventArgs e)
        {
            CheckAliasWHOnly = chkAliasWarehouseOnly.Checked;
        }

        /// <summary>
        /// Starts the search for aliases with no master item. The delete button works from the list
        /// this search leaves in aliasNoMaster.
        /// </summary>
        private void btnCleanupAlias_Click(object sender, EventArgs e)
        {
            if (!bgwAliasNoMater.IsBusy)
            {
                pgpAliasCleanUp.Visible = true;
                bgwAliasNoMater.RunWorkerAsync();
            }
        }

        private void bgwAliasNoMater_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = AliasNoMaster(worker, e);
        }

        /// <summary>
        /// Loads aliases that have no master item. Errors leave aliasNoMaster empty, so the delete
        /// button then removes nothing, and are reported when the worker completes.
        /// </summary>
        private long AliasNoMaster(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long ret = 0;
            if ((worker.CancellationPending == true))
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    aliasNoMaster = new List<Inventories.AliasItemNoMaster>();
                    aliasNoMaster = Inventories.GetAliasesNoMaster();
                }
                catch (Exception) { throw; }
            }
            return ret;
        }

        /// <summary>
        /// Binds aliasNoMaster even after an error, so the grid shows the empty list set before the
        /// failed call.
        /// </summary>
        private void bgwAliasNoMater_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgpAliasCleanUp.Visible = false;
            if (e.Error != null)
                XtraMessageBox.Show("The alias search failed:\r\n" + e.Error.Message, "Clean Up Alias", MessageBoxButtons.OK, MessageBoxIcon.Error);
            bsAliasItemNoMaster.DataSource = aliasNoMaster;
        }

        /// <summary>
        /// Deletes, with no confirmation, each alias in the last search result from both
        /// InventoryAlias and InventoryAliasWareHouse. The list and grid are not reloaded
        /// afterwards, so the deleted aliases stay on screen until the search runs again.
        /// </summary>
        private void btnDeleteAliasesNoWareHouse_Click(object sender, EventArgs e)
        {
            MelvinixDataLib.MelvinixDataContext FDB = new MelvinixDataLib.MelvinixDataContext();
            foreach (Inventories.AliasItemNoMaster item in aliasNoMaster)
            {
                FDB.ExecuteCommand("DELETE from InventoryAlias where Alias = {0}", item.Alias);
                FDB.ExecuteCommand("DELETE from InventoryAliasWareHouse where Alias = {0}", item.Alias);
            }
        }

        /// <summary>
        /// Releases the designer's component container only when called from Dispose, not from the
        /// finalizer, and then lets XtraForm release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
