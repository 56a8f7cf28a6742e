/*
 * Inventory integrity maintenance screen. Each tab has a load handler that builds a list or
 * analysis object and binds it to a grid through a BindingSource, and an action handler that reads
 * PartNumber or ID from the selected grid rows and changes the database for each one. Actions
 * include removing items, rewriting warehouse quantities, adding warehouse records through a
 * stored procedure, merging duplicate item codes and deleting duplicate warehouse records. The
 * duplicate handlers call the load handlers with null arguments to refresh their grids. Grids are
 * disabled while an action loops over the selected rows, so the selection cannot change mid-loop.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraWaitForm;
using MelvinixDataLib;
using MelvinixDataLib.Inventories;
using MelvinixDataLib.Users;
using MelvinixInvMan;
using MelvinixInvMan.InventoryForms;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace MiraLin.InventoryForms
{
	public partial class frmInventoryIntegrity : XtraForm
	{

		
		/// <summary>
		/// Maximizes the form and loads the warehouse list into bsWarehouses. It also sets the
		/// quantity-analysis date to one month before today's date with no time part, so a first
		/// run covers the last month.
		/// </summary>
		public frmInventoryIntegrity()
		{
			this.InitializeComponent();
			base.WindowState = FormWindowState.Maximized;
			Warehouses warehouse = new Warehouses();
			warehouse.GetWarehouseList();
			this.bsWarehouses.DataSource = warehouse;
			this.dteQtyAnalysis.DateTime = DateTime.Now.Date.AddMonths(-1);
		}

        //================================== Analise Cleanup =================================================
        private void btnProcessCanDelete_Click(object sender, EventArgs e)
        {
            // ProcessClick is called with the same text before and after the analysis, bracketing
            // the work. The progress panel is shown and repainted with Refresh because the
            // analysis runs synchronously on the UI thread and would not otherwise be drawn.
            this.pnlGTBCleanup.ProcessClick("Processing Inventory ...");
            this.pgpAnalizeCleanup.Visible = true;
            this.pgpAnalizeCleanup.Refresh();
            // The "Items Only" checkbox is passed to the analysis. The delete button is only
            // enabled once a result list has been bound.
            AnalizeInventoryCleanup analizeInventoryCleanup = new AnalizeInventoryCleanup(this.chkItemCodesOnly.Checked);
            analizeInventoryCleanup.ProcessAnalizeCanDelete();
            this.bsCanDelete.DataSource = analizeInventoryCleanup._items;
            this.gridControl14.DataSource = this.bsCanDelete;
            this.btnDeleteFromInventory.Enabled = true;
            this.pnlGTBCleanup.ProcessClick("Processing Inventory ...");
            this.pgpAnalizeCleanup.Visible = false;
        }

        private void btnDeleteFromInventory_Click(object sender, EventArgs e)
        {
            // Each selected row's PartNumber is loaded as an InventoryItem and removed with
            // RemoveRecord. Selected row handles are read once before the loop, so the selection
            // is fixed for the whole pass.
            int[] selectedRows = this.gvInvCleanup.GetSelectedRows();
            if (selectedRows.Length != 0)
            {
                this.gridControl14.Enabled = false;
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    // ToString is called directly on the cell value, so a row without a PartNumber
                    // value stops the loop with an exception. Any items removed before that row
                    // stay removed.
                    string fieldValue = this.gvInvCleanup.GetRowCellValue(selectedRows[i], "PartNumber").ToString();
                    InventoryItem inventoryItem1 = new InventoryItem(fieldValue);
                    inventoryItem1.RemoveRecord();
                }
                // After the database removals, RemoveCurrent drops the BindingSource's current row
                // from the bound list.
                this.gridControl14.Enabled = true;
                ((BindingSource)this.gridControl14.DataSource).RemoveCurrent();
            }
        }
        //================================== Analise Cleanup =================================================

        //================================== Analise Quantities =================================================
        private void btnProcessItemQty_Click(object sender, EventArgs e)
        {
            // Same bracketing as the cleanup analysis. The analysis gets the chosen date's date
            // part and the alias-detail flag, and its _items list replaces the data of
            // bsItemQtyAnalysis.
            this.pnlGTBA.ProcessClick("Processing Inventory ...");
            this.pgpAnalizeQty.Visible = true;
            this.pgpAnalizeQty.Refresh();
            AnalizeInventoryQuantities analizeInventoryQuantities = new AnalizeInventoryQuantities(this.dteQtyAnalysis.DateTime.Date, this.chkIncludeAliasDetail.Checked);
            analizeInventoryQuantities.ProcessAnalizeQtyy();
            this.bsItemQtyAnalysis.DataSource = analizeInventoryQuantities._items;
            this.pnlGTBA.ProcessClick("Processing Inventory ...");
            this.pgpAnalizeQty.Visible = false;
        }

        /// <summary>
        /// Writes the item-level expected quantities into the item's own warehouse record
        /// (InventoryDL.GetItemWarehouse) and 0 into its other warehouse records. Example: an
        /// ExpectedOHQty of 12 on an item with two warehouse records sets its own to 12 and the
        /// other to 0, so the records add up to 12.
        /// </summary>
        private void btnUpdateExpectedOHQTy_Click(object sender, EventArgs e)
        {
            int[] selectedRows = this.gvInvQtyAnalize.GetSelectedRows();
            if (selectedRows.Length != 0)
            {
                this.gridControl13.Enabled = false;
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    string fieldValue = this.gvInvQtyAnalize.GetRowCellValue(selectedRows[i], "PartNumber").ToString();
                    double num = Convert.ToDouble(this.gvInvQtyAnalize.GetRowCellValue(selectedRows[i], "ExpectedOHQty"));
                    double num2 = Convert.ToDouble(this.gvInvQtyAnalize.GetRowCellValue(selectedRows[i], "ExpectedConsOHQty"));
                    InventoryItem inventoryItem1 = new InventoryItem(fieldValue);
                    // A null warehouse becomes an empty string, so any record with a non-blank Whs
                    // does not match and is set to 0. Both sides are trimmed so padded codes still
                    // compare equal.
                    string itemWarehouse = (InventoryDL.GetItemWarehouse(fieldValue) ?? "").Trim();
                    for (int num3 = 0; num3 < inventoryItem1._WarehouseList.Count; num3++)
                    {
                        Inventory inventory1 = inventoryItem1._WarehouseList[num3];
                        bool isItemWarehouse = inventory1.Whs.Trim() == itemWarehouse;
                        inventory1.OnHandQty = isItemWarehouse ? num : 0.0;
                        inventory1.ConsOHQty = isItemWarehouse ? num2 : 0.0;
                        // Every warehouse record of the item is written back, including the ones
                        // set to 0.
                        inventory1.UpdateRecord();
                    }
                }
                this.gridControl13.Enabled = true;
            }
        }

        private void bbtnViewInventory_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Opens a stock-on-hand window, without blocking this form, for the focused
            // quantity-analysis row's PartNumber.
            string text = this.gvInvQtyAnalize.GetRowCellValue(this.gvInvQtyAnalize.FocusedRowHandle, "PartNumber").ToString();
            frmStockOnHand frmStockOnHand1 = new frmStockOnHand(true, text, "");
            frmStockOnHand1.Show();
        }

        private void btnPrintAnalize_Click(object sender, EventArgs e)
        {
            // Shows a print preview of the quantity-analysis grid as it is currently displayed.
            gridControl13.ShowPrintPreview();
        }
        //================================== Analise Quantities =================================================

        //================================== NoWarehouse Items =================================================
        private void btnGetItemsNoWareHouse_Click(object sender, EventArgs e)
		{

			// Building a NoWarehouseItemsList fills it on construction. It is bound through
			// bsNoWarehouseItems, and the grid is refreshed to show it.
			NoWarehouseItemsList noWarehouseItem = new NoWarehouseItemsList();
			this.bsNoWarehouseItems.DataSource = noWarehouseItem;
			this.gridControl16.DataSource = this.bsNoWarehouseItems;
			this.gridControl16.RefreshDataSource();
		}

        private void btnAddWarehouseRecord_Click(object sender, EventArgs e)
        {
            int[] selectedRows = this.gvNoWareHouses.GetSelectedRows();
            // Nothing is done unless a default warehouse is chosen in the lookup, because its
            // WarehouseShortName is sent with every new record.
            if (this.lueDefWarehouse.GetColumnValue("WarehouseShortName") == null)
            {
                return;
            }
            if (selectedRows.Length != 0)
            {
                this.gridControl16.Enabled = false;
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    string str = this.gvNoWareHouses.GetRowCellValue(selectedRows[i], "PartNumber").ToString();
                    string fieldValue = this.lueDefWarehouse.GetColumnValue("WarehouseShortName").ToString();
                    // sp_AddInventoryRecordWH runs once per selected row with that row's item code
                    // and the chosen warehouse. Example: three selected rows with warehouse MAIN
                    // make three calls, each with MAIN.
                    StoredProcedure storedProcedure1 = new StoredProcedure("sp_AddInventoryRecordWH");
                    storedProcedure1.AddParameterWithValue("prmItemcode", str);
                    storedProcedure1.AddParameterWithValue("prmWarehouse", fieldValue);
                    storedProcedure1.ExecuteNoReturn();
                }
                this.gridControl16.Enabled = true;
                ((BindingSource)this.gridControl16.DataSource).RemoveCurrent();
            }
        }
        //================================== NoWarehouse Items =================================================


        //================================= Duplicate Items ===================================================
        private void btnLoadDuplicateItemcodes_Click(object sender, EventArgs e)
        {

            DuplicateItemCodeList duplicateItemCodeList = new DuplicateItemCodeList();
            // The same BindingSource is reused on every load, so every control bound to it
            // shows the new list.
            this.bsDuplicateItemCode.DataSource = duplicateItemCodeList;
            this.gridControl12.DataSource = this.bsDuplicateItemCode;
            this.gridControl12.RefreshDataSource();
        }

        private void btnRemoveSelectedDIC_Click(object sender, EventArgs e)
        {
            // Passing true to DuplicateItemCodeList builds a different list than the plain load. A
            // new BindingSource replaces the field, so only gridControl12 is rebound to it.
            // Controls bound to the previous BindingSource keep the old list.
            DuplicateItemCodeList duplicateItemCodeList = new DuplicateItemCodeList(true);
            this.bsDuplicateItemCode = new BindingSource();
            this.bsDuplicateItemCode.DataSource = duplicateItemCodeList;
            this.gridControl12.DataSource = this.bsDuplicateItemCode;
            this.gridControl12.RefreshDataSource();
        }

        private void btnRemoveDuplicateItem_Click(object sender, EventArgs e)
        {
            // arrayList holds each InventoryItem handled so far in this click, in selection order.
            // Later items copy prices from it and merge quantities from it, and the removal pass
            // at the end works through it.
            ArrayList arrayList = new ArrayList();
            int[] selectedRows = this.gvDuplItemCodes.GetSelectedRows();
            for (int num = 0; num < selectedRows.Length; num++)
            {
                // Negative handles belong to group rows in a DevExpress grid and carry no ID, so
                // they are skipped, as are IDs of zero or less.
                if (selectedRows[num] >= 0)
                {
                    long fieldValue2 = Convert.ToInt64(this.gvDuplItemCodes.GetRowCellValue(selectedRows[num], "ID"));
                    if (fieldValue2 > 0L)
                    {
                        bool flag = true;
                        // Skips an ID already in arrayList, so selecting the same item twice
                        // processes it only once.
                        for (int i = 0; i < arrayList.Count; i++)
                        {
                            InventoryItem inventoryItem4 = (InventoryItem)arrayList[i];
                            if (inventoryItem4.ID == fieldValue2)
                            {
                                flag = false;
                            }
                        }
                        if (flag)
                        {
                            InventoryItem inventoryItem1 = new InventoryItem(fieldValue2, "");
                            if (this.chkMoveCostAndSellingDP.Checked)
                            {
                                // Copies prices from each earlier item with a positive value, in
                                // order, so the last such item wins. Example: earlier items with
                                // Cost 5, then 0, then 7 leave the current item at Cost 7. The
                                // three selling prices move together only when SellingPrice100 is
                                // positive.
                                for (int j = 0; j < arrayList.Count; j++)
                                {
                                    InventoryItem inventoryItem5 = (InventoryItem)arrayList[j];
                                    if (inventoryItem5.Cost > 0.0)
                                    {
                                        inventoryItem1.Cost = inventoryItem5.Cost;
                                        inventoryItem1.UpdateRecord(false);
                                    }
                                    if (inventoryItem5.SellingPrice100 > 0.0)
                                    {
                                        inventoryItem1.SellingPrice100 = inventoryItem5.SellingPrice100;
                                        inventoryItem1.SellingPrice90 = inventoryItem5.SellingPrice90;
                                        inventoryItem1.SellingPrice80 = inventoryItem5.SellingPrice80;
                                        inventoryItem1.UpdateRecord(false);
                                    }
                                }
                            }
                            if (this.chkCombineQtyDP.Checked)
                            {
                                for (int k = 0; k < arrayList.Count; k++)
                                {
                                    InventoryItem inventoryItem6 = (InventoryItem)arrayList[k];
                                    WarehouseManager warehouseManager = new WarehouseManager();
                                    // For each earlier item, only warehouse records with a
                                    // positive OnHandQty are added to the current item's record in
                                    // the same warehouse. Example: 3 on hand in W1 added to the
                                    // current item's 2 in W1 gives 5; a record with 0 on hand but
                                    // some ConsOHQty is not carried over.
                                    foreach (Inventory inventory1 in warehouseManager.GetWarehouseList(inventoryItem6.Itemcode).Where(inventory8 => inventory8.OnHandQty > 0.0))
                                    {
                                        Inventory inventory2 = warehouseManager.GetInventory(inventoryItem1.Itemcode, inventory1.Whs);
                                        inventory2.OnHandQty += inventory1.OnHandQty;
                                        inventory2.ConsOHQty += inventory1.ConsOHQty;
                                        inventory2.UpdateRecord();
                                    }
                                }
                            }
                            // The item is added only after merging, so it never merges into
                            // itself. Items selected after it will then merge its prices and
                            // quantities.
                            arrayList.Add(inventoryItem1);
                            if (this.chkCombineQtyDP.Checked)
                            {
                                // The item is reloaded by item code after
                                // sp_InvHQRecalculateItemQtyFIX runs, so its _WarehouseList
                                // reflects the recalculation. Each warehouse's quantities are then
                                // set from the scalar that sp_INVQACalculateWHQtyOut returns for
                                // that item and warehouse.
                                StoredProcedure storedProcedure1 = new StoredProcedure("sp_InvHQRecalculateItemQtyFIX");
                                storedProcedure1.AddParameterWithValue("@Itemcode", inventoryItem1.Itemcode);
                                storedProcedure1.ExecuteNoReturn();
                                InventoryItem inventoryItem2 = new InventoryItem(inventoryItem1.Itemcode);
                                for (int num5 = 0; num5 < inventoryItem2._WarehouseList.Count; num5++)
                                {
                                    Inventory inventory3 = inventoryItem2._WarehouseList[num5];
                                    StoredProcedure storedProcedure2 = new StoredProcedure("sp_INVQACalculateWHQtyOut");
                                    storedProcedure2.AddParameterWithValue("@prmItemcode", inventoryItem1.Itemcode);
                                    storedProcedure2.AddParameterWithValue("@prmWarehouse", inventory3.Whs);
                                    inventory3.OnHandQty = Convert.ToDouble(storedProcedure2.Command.ExecuteScalar());
                                    StoredProcedure storedProcedure3 = new StoredProcedure("sp_INVQACalculateWHQtyOut");
                                    storedProcedure3.AddParameterWithValue("@prmItemcode", inventoryItem1.Itemcode);
                                    storedProcedure3.AddParameterWithValue("@prmWarehouse", inventory3.Whs);
                                    inventory3.ConsOHQty = Convert.ToDouble(storedProcedure3.Command.ExecuteScalar());
                                    inventory3.UpdateRecord();
                                }
                            }
                        }
                    }
                }
            }
            // Removes every collected item whose Barcode2 is "Remove", logging each removal with
            // its Barcode as the parent. After each removal the scan restarts from index 0,
            // because RemoveAt shifts the later entries down. The loop ends when a full pass
            // removes nothing.
            bool flag2 = true;
            while (flag2)
            {
                flag2 = false;
                for (int l = 0; l < arrayList.Count; l++)
                {
                    InventoryItem inventoryItem7 = (InventoryItem)arrayList[l];
                    if (inventoryItem7.Barcode2 == "Remove")
                    {
                        DataChangesLog dataChangesLog1 = new DataChangesLog(DataChangesLog.ChangeType.ItemRemoved, "sp_LGCConvertInvDupl", "None - Duplicate Itemcode", inventoryItem7.Itemcode, "Parent: " + inventoryItem7.Barcode, "Removed at Duplicated Itemcode Cleanup");
                        dataChangesLog1.LogEvent();
                        inventoryItem7.RemoveRecord();
                        arrayList.RemoveAt(l);
                        flag2 = true;
                        break;
                    }
                }
            }
            // Both lists are reloaded so they show what is left.
            this.btnGetDuplicateWH_Click(null, null);
            this.btnLoadDuplicateItemcodes_Click(null, null);
        }
        //================================= Duplicate Items ===================================================

        //================================= Duplicate Warehouses ===================================================
        private void btnGetDuplicateWH_Click(object sender, EventArgs e)
        {
            // Builds a fresh DuplicateWarehouseList on each call and rebinds it to gridControl17.
            // The removal handlers use this to refresh after deleting.
            DuplicateWarehouseList duplicateWarehouseList = new DuplicateWarehouseList();
            this.bsDuplicateWarehouse.DataSource = duplicateWarehouseList;
            this.gridControl17.DataSource = this.bsDuplicateWarehouse;
            this.gridControl17.RefreshDataSource();
        }

        private void btnRemoveSelectedDuplWarehouses_Click(object sender, EventArgs e)
		{
            // Each selected data row's ID is loaded as an ItemWarehouse, and the record is removed
            // only if the lookup found one, that is if its ID is positive. Group rows and IDs of
            // zero or less are skipped.
            int[] selectedRows = this.gridView22.GetSelectedRows();
			for (int num = 0; num < selectedRows.Length; num++)
			{
				if (selectedRows[num] >= 0)
				{
					long fieldValue = Convert.ToInt64(this.gridView22.GetRowCellValue(selectedRows[num], "ID"));
					if (fieldValue > 0L)
					{
                        ItemWarehouse itemWarehouse1 = new ItemWarehouse();
                        itemWarehouse1.GetItemWarehouse(fieldValue);
                        if (itemWarehouse1.ID > 0L)
                        {
                            itemWarehouse1.RemoveWarehouseRecord();
                        }
                    }
                }
			}
			// Reloads the duplicate warehouse list so removed records leave the grid.
			this.btnGetDuplicateWH_Click(null, null);
		}
        //================================= Duplicate Warehouses ===================================================


        private void lstDupItemcodes_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Any selection change in lstDupItemcodes just reruns the duplicate item load. The
			// list's selected value is not read here.
			this.btnLoadDuplicateItemcodes_Click(null, null);
		}

		private void bbtnViewInventoryCleanup_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			string partnumber = "";
			// Opens a stock-on-hand window for the focused cleanup row's PartNumber, as the
			// quantity tab does.
			partnumber = this.gvInvCleanup.GetRowCellValue(this.gvInvCleanup.FocusedRowHandle, "PartNumber").ToString();
			frmStockOnHand frmStockOnHand = new frmStockOnHand(true, partnumber, "");
			frmStockOnHand.Show();
		}

		private void gvInvCleanup_RowClick(object sender, RowClickEventArgs e)
		{
		}

		private void gvInvCleanup_RowCellClick(object sender, RowCellClickEventArgs e)
		{
		}

		private void gvInvQtyAnalize_RowClick(object sender, RowClickEventArgs e)
		{
		}

		private void gvInvCleanup_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			// Fills the LastActionDate cell of the newly focused cleanup row. A negative handle,
			// meaning a group row or no row, is skipped.
			bool flag = this.gvInvCleanup.FocusedRowHandle >= 0;
			if (flag)
			{
				string fieldValue = this.gvInvCleanup.GetRowCellValue(this.gvInvCleanup.FocusedRowHandle, "PartNumber").ToString();
				try
				{
					InventoryItem inventoryItem = new InventoryItem(fieldValue);
					// When LastSoldDate equals DateFirstInInventory, the sales count decides the
					// date instead. A count of zero or less shows yesterday, and any positive
					// count shows today. Otherwise the cell shows LastSoldDate; every value is
					// written as a yyyy-MM-dd string.
					bool flag2 = inventoryItem.LastSoldDate == inventoryItem.DateFirstInInventory;
					if (flag2)
					{
						double salesCount = InventorySalesQty.GetSalesCount(fieldValue, 1);
						bool flag3 = salesCount <= 0.0;
						if (flag3)
						{
							this.gvInvCleanup.SetRowCellValue(this.gvInvCleanup.FocusedRowHandle, this.colLastActionDate, DateTime.Now.Date.AddDays(-1.0).ToString("yyyy-MM-dd"));
						}
						else
						{
							this.gvInvCleanup.SetRowCellValue(this.gvInvCleanup.FocusedRowHandle, this.colLastActionDate, DateTime.Now.Date.ToString("yyyy-MM-dd"));
						}
					}
					else
					{
						this.gvInvCleanup.SetRowCellValue(this.gvInvCleanup.FocusedRowHandle, this.colLastActionDate, inventoryItem.LastSoldDate.ToString("yyyy-MM-dd"));
					}
				}
				catch (Exception ex)
				{
					// A failure while loading the item or its sales count is only written to the
					// console, so the cell keeps its previous value.
					Console.Write(ex.Message);
				}
			}
		}

        private void gvInvQtyAnalize_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
        }

        private void chkItemCodesOnly_CheckedChanged(object sender, EventArgs e)
        {
            // The caption follows the checkbox state that is later passed to the cleanup analysis.
            if (this.chkItemCodesOnly.Checked)
            {
                this.chkItemCodesOnly.Text = "Items Only";
            }
            else
            {
                this.chkItemCodesOnly.Text = "NOT Items Only";
            }
        }

    }
}
