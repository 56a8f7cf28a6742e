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

		
		private ProgressPanel pgbUpdateRecordsWH;

		private SimpleButton btnChangeRecordsWareHouse;

		private LookUpEdit lueChangeRecordWH;

		private BindingSource bsWarehouses;

		private LabelControl labelControl26;

		private GroupControl groupControl17;

		private PanelControl panelControl26;

		private SimpleButton btnRemoveSelectedDuplWarehouses;

		private PanelControl panelControl25;

		private SimpleButton btnGetDuplicateWH;

		private GroupControl groupControl16;

		private PanelControl panelControl24;

		private SimpleButton btnAddWarehouseRecord;

		private LookUpEdit lueDefWarehouse;

		private LabelControl labelControl25;

		private PanelControl panelControl23;

		private SimpleButton btnGetItemsNoWareHouse;

		private PanelControl panelControl22;

		private CheckEdit chkMoveCostAndSellingDP;

		private CheckEdit chkCombineQtyDP;

		private SimpleButton btnRemoveDuplicateItem;

		private GroupControl groupControl13;

		private PanelControl panelControl19;

		private SimpleButton btnRemoveSelectedDIC;

		private SimpleButton btnLoadDuplicateItemcodes;

		private ProgressPanel pgpAnalizeQty;

		private PanelControl panelControl16;

		private PanelControl panelControl14;

		private SimpleButton btnPrintAnalize;

		private SimpleButton btnUpdateExpectedOHQTy;

		private PanelControl panelControl13;

		private SimpleButton btnProcessItemQty;

		private CheckEdit chkIncludeAliasDetail;

		private LabelControl labelControl24;

		private DateEdit dteQtyAnalysis;

		private ProgressPanel pgpAnalizeCleanup;

		private GridControl gridControl14;

		private PanelControl panelControl18;

		private SimpleButton btnProcessCanDelete;

		private PanelControl panelControl17;

		private SimpleButton btnDeleteFromInventory;

		private SimpleButton btnRemoveSelectedDuplWarehouses1;

		private GridControl gridControl17;

		private GridView gridView22;

		private GridColumn colID7;

		private GridColumn colPartNumber11;

		private GridColumn colWarehouse;

		private GridColumn colOnHandQty8;

		private GridControl gridControl16;

		private GridView gvNoWareHouses;

		private GridColumn colID5;

		private GridColumn colPartNumber7;

		private GridColumn colDescription5;

		private GridColumn colOnHandQty3;

		private GridColumn colConsOHQty3;

		private PanelControl panelControl21;

		private SimpleButton btnRemoveSelectedDupl;

		private GridControl gridControl12;

		private ListBoxControl lstDupItemcodes;

		private GridControl gridControl13;

		private GridView gvInvQtyAnalize;

		private GridColumn colBarcodeA;

		private GridColumn colPartNumber5;

		private GridColumn colDescription4;

		private GridColumn colTotalGVRQty;

		private GridColumn colTotalGVRConsQty;

		private GridColumn colCurrentOHQty1;

		private GridColumn colCurrentConsOHQty1;

		private GridColumn colTotalCCVQty;

		private GridColumn colTotalCCVConsQty;

		private GridColumn colTotalIBTQty;

		private GridColumn colTotalIBTConsQty;

		private GridColumn colTotalInvoiceQty;

		private GridColumn colTotalInvoiceConsQty;

		private GridColumn colTotalCreditQty;

		private GridColumn colTotalCreditConsQty;

		private GridColumn colTotalAdjustQty;

		private GridColumn colTotalAdjustConsQty;

		private GridColumn colExpectedOHQty;

		private GridColumn colExpectedConsOHQty;

		private GridColumn colItemCost;

		private GridColumn colTotalCost;

		private GridControl gridControl15;

		private GridView gvInvCleanup;

		private GridColumn colPartNumber6;

		private GridColumn colDesc;

		private GridColumn colBarcode2;

		private GridColumn colOH;

		private GridColumn colConsOH;

		private GridColumn colCost1;

		private GridColumn colSelling;

		private GridColumn colInvGroup2;

		private GridColumn colInvType2;

		private GridColumn colInvBrand2;

		private GridColumn colCreateDate;

		private GridColumn colLastActionDate;

		private RepositoryItemButtonEdit bbtnViewInventory;

		private RepositoryItemButtonEdit bbtnViewInventoryCleanup;

		private IContainer components;

		private CheckEdit chkItemCodesOnly;

		private BindingSource bsItemQtyAnalysis;

		private SimpleButton btnViewInventory;

		private PanelGroupToolBarDL pnlGTBA;

		private RepositoryItemButtonEdit buttonEdit2;

		private BindingSource bsDuplicateItemCode;
		private BindingSource bsCanDelete;
		private BindingSource bsNoWarehouseItems;
		private BindingSource bsDuplicateWarehouse;

		private PanelGroupToolBarDL pnlGTBCleanup;

		public frmInventoryIntegrity()
		{
			this.InitializeComponent();
			base.WindowState = FormWindowState.Maximized;
			// One warehouse list feeds both warehouse lookups through bsWarehouses. It replaces
			// the type-only data source set in InitializeComponent, so it must come after that
			// call.
			Warehouses warehouse = new Warehouses();
			warehouse.GetWarehouseList();
			this.bsWarehouses.DataSource = warehouse;
			// Defaults the start date to one month before today, date only, overriding the
			// designer value.
			this.dteQtyAnalysis.DateTime = DateTime.Now.Date.AddMonths(-1);
		}

        //================================== Analise Cleanup =================================================
        private void btnProcessCanDelete_Click(object sender, EventArgs e)
        {
            this.pnlGTBCleanup.ProcessClick("Processing Inventory ...");
            // Refresh paints the progress panel now. The analysis runs on the UI thread, so
            // without this the panel would not show until the work had ended.
            this.pgpAnalizeCleanup.Visible = true;
            this.pgpAnalizeCleanup.Refresh();
            AnalizeInventoryCleanup analizeInventoryCleanup = new AnalizeInventoryCleanup(this.chkItemCodesOnly.Checked);
            analizeInventoryCleanup.ProcessAnalizeCanDelete();
            this.bsCanDelete.DataSource = analizeInventoryCleanup._items;
            this.gridControl14.DataSource = this.bsCanDelete;
            // Delete becomes available once an analysis has filled the grid.
            this.btnDeleteFromInventory.Enabled = true;
            this.pnlGTBCleanup.ProcessClick("Processing Inventory ...");
            this.pgpAnalizeCleanup.Visible = false;
        }

        /// <summary>
        /// Every selected item is removed by its PartNumber, but only the current row leaves the
        /// grid. The other removed rows stay shown until Process Inventory is run again.
        /// </summary>
        private void btnDeleteFromInventory_Click(object sender, EventArgs e)
        {
            int[] selectedRows = this.gvInvCleanup.GetSelectedRows();
            if (selectedRows.Length != 0)
            {
                this.gridControl14.Enabled = false;
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    string fieldValue = this.gvInvCleanup.GetRowCellValue(selectedRows[i], "PartNumber").ToString();
                    InventoryItem inventoryItem1 = new InventoryItem(fieldValue);
                    inventoryItem1.RemoveRecord();
                }
                this.gridControl14.Enabled = true;
                ((BindingSource)this.gridControl14.DataSource).RemoveCurrent();
            }
        }
        //================================== Analise Cleanup =================================================

        //================================== Analise Quantities =================================================
        private void btnProcessItemQty_Click(object sender, EventArgs e)
        {
            this.pnlGTBA.ProcessClick("Processing Inventory ...");
            this.pgpAnalizeQty.Visible = true;
            this.pgpAnalizeQty.Refresh();
            // Only the date part is passed, so the chosen day counts from midnight.
            AnalizeInventoryQuantities analizeInventoryQuantities = new AnalizeInventoryQuantities(this.dteQtyAnalysis.DateTime.Date, this.chkIncludeAliasDetail.Checked);
            analizeInventoryQuantities.ProcessAnalizeQtyy();
            this.bsItemQtyAnalysis.DataSource = analizeInventoryQuantities._items;
            this.pnlGTBA.ProcessClick("Processing Inventory ...");
            this.pgpAnalizeQty.Visible = false;
        }

        /// <summary>
        /// Writes the item-level expected quantities into every warehouse record of the item.
        /// Example: an ExpectedOHQty of 12 on an item with two warehouse records sets both records
        /// to 12.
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
                    for (int num3 = 0; num3 < inventoryItem1._WarehouseList.Count; num3++)
                    {
                        Inventory inventory1 = inventoryItem1._WarehouseList[num3];
                        inventory1.OnHandQty = num;
                        inventory1.ConsOHQty = num2;
                        inventory1.UpdateRecord();
                    }
                }
                this.gridControl13.Enabled = true;
            }
        }

        private void bbtnViewInventory_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Opens the stock form for the focused row without blocking this screen.
            string text = this.gvInvQtyAnalize.GetRowCellValue(this.gvInvQtyAnalize.FocusedRowHandle, "PartNumber").ToString();
            frmStockOnHand frmStockOnHand1 = new frmStockOnHand(true, text, "");
            frmStockOnHand1.Show();
        }

        private void btnPrintAnalize_Click(object sender, EventArgs e)
        {
            gridControl13.ShowPrintPreview();
        }
        //================================== Analise Quantities =================================================

        //================================== NoWarehouse Items =================================================
        private void btnGetItemsNoWareHouse_Click(object sender, EventArgs e)
		{

			NoWarehouseItemsList noWarehouseItem = new NoWarehouseItemsList();
			this.bsNoWarehouseItems.DataSource = noWarehouseItem;
			this.gridControl16.DataSource = this.bsNoWarehouseItems;
			this.gridControl16.RefreshDataSource();
		}

        private void btnAddWarehouseRecord_Click(object sender, EventArgs e)
        {
            int[] selectedRows = this.gvNoWareHouses.GetSelectedRows();
            if (selectedRows.Length != 0)
            {
                this.gridControl16.Enabled = false;
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    string str = this.gvNoWareHouses.GetRowCellValue(selectedRows[i], "PartNumber").ToString();
                    // The same lookup warehouse, read by WarehouseShortName, is used for every
                    // selected item.
                    string fieldValue = this.lueDefWarehouse.GetColumnValue("WarehouseShortName").ToString();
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
            // A new BindingSource is created on every load. Controls still bound to the earlier
            // instance keep that instance.
            this.bsDuplicateItemCode = new BindingSource();
            this.bsDuplicateItemCode.DataSource = duplicateItemCodeList;
            this.gridControl12.DataSource = this.bsDuplicateItemCode;
            this.gridControl12.RefreshDataSource();
        }

        private void btnRemoveSelectedDIC_Click(object sender, EventArgs e)
        {
            DuplicateItemCodeList duplicateItemCodeList = new DuplicateItemCodeList(true);
            this.bsDuplicateItemCode = new BindingSource();
            this.bsDuplicateItemCode.DataSource = duplicateItemCodeList;
            this.gridControl12.DataSource = this.bsDuplicateItemCode;
            this.gridControl12.RefreshDataSource();
        }

        /// <summary>
        /// Merges the selected duplicate item rows one by one, in selection order. An item can
        /// receive cost, selling prices and quantities only from items selected before it. So the
        /// first selected item never receives any, and the last one receives from all earlier ones.
        /// </summary>
        private void btnRemoveDuplicateItem_Click(object sender, EventArgs e)
        {
            ArrayList arrayList = new ArrayList();
            int[] selectedRows = this.gvDuplItemCodes.GetSelectedRows();
            for (int num = 0; num < selectedRows.Length; num++)
            {
                // Negative row handles are group rows, not data rows, so they are skipped. Rows
                // whose ID is zero or less are skipped as well.
                if (selectedRows[num] >= 0)
                {
                    long fieldValue2 = Convert.ToInt64(this.gvDuplItemCodes.GetRowCellValue(selectedRows[num], "ID"));
                    if (fieldValue2 > 0L)
                    {
                        // An ID already in the list is processed only once, even if it was
                        // selected twice.
                        bool flag = true;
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
                                // Each earlier item with a positive Cost overwrites this item's
                                // Cost, so the last such item wins. The three selling prices are
                                // copied together whenever SellingPrice100 is positive, even if
                                // the lower tiers are zero.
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
                                    // Only warehouses with a positive OnHandQty are added, and
                                    // their ConsOHQty is carried along with them. Example: an
                                    // earlier item with 5 and 2 in a warehouse, added to the
                                    // current item's 3 and 1 there, gives 8 and 3.
                                    foreach (Inventory inventory1 in warehouseManager.GetWarehouseList(inventoryItem6.Itemcode).Where(inventory8 => inventory8.OnHandQty > 0.0))
                                    {
                                        Inventory inventory2 = warehouseManager.GetInventory(inventoryItem1.Itemcode, inventory1.Whs);
                                        inventory2.OnHandQty += inventory1.OnHandQty;
                                        inventory2.ConsOHQty += inventory1.ConsOHQty;
                                        inventory2.UpdateRecord();
                                    }
                                }
                            }
                            // The item is added only after the merges above, so it is never merged
                            // into itself.
                            arrayList.Add(inventoryItem1);
                            if (this.chkCombineQtyDP.Checked)
                            {
                                // The item is reloaded after the recalculation procedure so its
                                // warehouse list reflects what the procedure wrote. The values
                                // read below replace the sums written above.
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
            // RemoveAt shifts the later indexes, so the scan restarts from the beginning after
            // each removal. It stops after a full pass that removes nothing.
            bool flag2 = true;
            while (flag2)
            {
                flag2 = false;
                for (int l = 0; l < arrayList.Count; l++)
                {
                    InventoryItem inventoryItem7 = (InventoryItem)arrayList[l];
                    if (inventoryItem7.Barcode2 == "Remove")
                    {
                        // The change is logged while the item still exists, with its barcode
                        // recorded as the parent.
                        DataChangesLog dataChangesLog1 = new DataChangesLog(DataChangesLog.ChangeType.ItemRemoved, "sp_LGCConvertInvDupl", "None - Duplicate Itemcode", inventoryItem7.Itemcode, "Parent: " + inventoryItem7.Barcode, "Removed at Duplicated Itemcode Cleanup");
                        dataChangesLog1.LogEvent();
                        inventoryItem7.RemoveRecord();
                        arrayList.RemoveAt(l);
                        flag2 = true;
                        break;
                    }
                }
            }
            // When the duplicate-warehouse grid has a data source, the method returns here and the
            // duplicate itemcode list is not reloaded. RemoveCurrent throws when the list has no
            // current row.
            this.btnGetDuplicateWH_Click(null, null);
            if (this.gridControl17.DataSource != null)
            {
                ((BindingSource)this.gridControl17.DataSource).RemoveCurrent();
                return;
            }
            this.btnLoadDuplicateItemcodes_Click(null, null);
            if (this.gridControl12.DataSource != null)
            {
                ((BindingSource)this.gridControl12.DataSource).RemoveCurrent();
            }
        }
        //================================= Duplicate Items ===================================================

        //================================= Duplicate Warehouses ===================================================
        private void btnGetDuplicateWH_Click(object sender, EventArgs e)
        {
            DuplicateWarehouseList duplicateWarehouseList = new DuplicateWarehouseList();
            this.bsDuplicateWarehouse.DataSource = duplicateWarehouseList;
            this.gridControl17.DataSource = this.bsDuplicateWarehouse;
            this.gridControl17.RefreshDataSource();
        }

        private void btnRemoveSelectedDuplWarehouses_Click(object sender, EventArgs e)
		{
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
                        // The record is re-read by ID and removed only if that lookup found it (ID
                        // above zero).
                        if (itemWarehouse1.ID > 0L)
                        {
                            itemWarehouse1.RemoveWarehouseRecord();
                        }
                    }
                }
			}
			// Reloads the list after removal so it shows what is left.
			this.btnGetDuplicateWH_Click(null, null);
			if (this.gridControl17.DataSource != null)
			{
				((BindingSource)this.gridControl17.DataSource).RemoveCurrent();
			}
		}
        //================================= Duplicate Warehouses ===================================================


        private void lstDupItemcodes_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Every selection change in the list reruns the load handler.
			this.btnLoadDuplicateItemcodes_Click(null, null);
		}

		private void bbtnViewInventoryCleanup_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			string partnumber = "";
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
			// Fills LastActionDate for the focused row only, so a row shows it once it has been
			// focused.
			bool flag = this.gvInvCleanup.FocusedRowHandle >= 0;
			if (flag)
			{
				string fieldValue = this.gvInvCleanup.GetRowCellValue(this.gvInvCleanup.FocusedRowHandle, "PartNumber").ToString();
				try
				{
					InventoryItem inventoryItem = new InventoryItem(fieldValue);
					// When the last-sold and first-in-inventory dates are equal, the cell shows
					// yesterday if the sales count is zero or below, otherwise today. When they
					// differ, the last sold date is shown. Dates are written as yyyy-MM-dd text.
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
					// Any failure while loading the item leaves the cell unchanged and is only
					// written to the console.
					Console.Write(ex.Message);
				}
			}
		}

        private void gvInvQtyAnalize_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
        }

        /// <summary>
        /// Only the caption changes here. The analysis reads Checked when Process Inventory is
        /// pressed.
        /// </summary>
        private void chkItemCodesOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkItemCodesOnly.Checked)
            {
                this.chkItemCodesOnly.Text = "Items Only";
            }
            else
            {
                this.chkItemCodesOnly.Text = "NOT Items Only";
            }
        }

        /// <summary>
        /// Layout for the integrity tabs. The two format rules colour a current quantity cell pink
        /// when it differs from its expected value, separately for OnHandQty and ConsOHQty.
        /// </summary>
        private void InitializeComponentPart5()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmInventoryIntegrity));
            GridFormatRule gridFormatRule1 = new GridFormatRule();
            FormatConditionRuleExpression formatConditionRuleExpression1 = new FormatConditionRuleExpression();
            GridFormatRule gridFormatRule2 = new GridFormatRule();
            FormatConditionRuleExpression formatConditionRuleExpression2 = new FormatConditionRuleExpression();
            this.pgbUpdateRecordsWH.Text = "progressPanel2";
            this.pgbUpdateRecordsWH.Visible = false;
            this.btnChangeRecordsWareHouse.Image = (Image)resources.GetObject("btnChangeRecordsWareHouse.Image");
            this.btnChangeRecordsWareHouse.Location = new Point(80, 83);
            this.btnChangeRecordsWareHouse.Margin = new Padding(3, 2, 3, 2);
            this.btnChangeRecordsWareHouse.Name = "btnChangeRecordsWareHouse";
            this.btnChangeRecordsWareHouse.Size = new Size(169, 21);
            this.btnChangeRecordsWareHouse.TabIndex = 61;
            this.btnChangeRecordsWareHouse.Text = "Change Records Warehouse";
            this.btnChangeRecordsWareHouse.Click += new EventHandler(this.btnChangeRecordsWareHouse_Click);
            this.lueChangeRecordWH.EditValue = "None";
            this.lueChangeRecordWH.Location = new Point(80, 42);
            this.lueChangeRecordWH.Name = "lueChangeRecordWH";
            this.lueChangeRecordWH.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.lueChangeRecordWH.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("WarehouseShortName", "Warehouse") });
            this.lueChangeRecordWH.Properties.DataSource = this.bsWarehouses;
            this.lueChangeRecordWH.Properties.DisplayMember = "WarehouseShortName";
            this.lueChangeRecordWH.Properties.ValueMember = "WarehouseShortName";
            this.lueChangeRecordWH.Size = new Size(153, 20);
            this.lueChangeRecordWH.TabIndex = 60;
            this.bsWarehouses.DataSource = typeof(WarehouseList);
            this.labelControl26.Location = new Point(19, 45);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new Size(55, 13);
            this.labelControl26.TabIndex = 59;
            this.labelControl26.Text = "Warehouse";
            this.groupControl17.Controls.Add(this.gridControl17);
            this.groupControl17.Controls.Add(this.panelControl26);
            this.groupControl17.Controls.Add(this.panelControl25);
            this.groupControl17.Dock = DockStyle.Left;
            this.groupControl17.Location = new Point(459, 20);
            this.groupControl17.Name = "groupControl17";
            this.groupControl17.Size = new Size(540, 552);
            this.groupControl17.TabIndex = 4;
            this.groupControl17.Text = "Duplicate Warehouses";
            this.panelControl26.Controls.Add(this.btnRemoveSelectedDuplWarehouses);
            this.panelControl26.Dock = DockStyle.Bottom;
            this.panelControl26.Location = new Point(2, 525);
            this.panelControl26.Name = "panelControl26";
            this.panelControl26.Size = new Size(536, 25);
            this.panelControl26.TabIndex = 2;
            this.btnRemoveSelectedDuplWarehouses.Dock = DockStyle.Right;
            this.btnRemoveSelectedDuplWarehouses.Image = (Image)resources.GetObject("btnRemoveSelectedDuplWarehouses.Image");
            this.btnRemoveSelectedDuplWarehouses.Location = new Point(337, 2);
            this.btnRemoveSelectedDuplWarehouses.Margin = new Padding(3, 2, 3, 2);
            this.btnRemoveSelectedDuplWarehouses.Name = "btnRemoveSelectedDuplWarehouses";
            this.btnRemoveSelectedDuplWarehouses.Size = new Size(197, 21);
            this.btnRemoveSelectedDuplWarehouses.TabIndex = 2;
            this.btnRemoveSelectedDuplWarehouses.Text = "Remove Selected  Warehouses";
            this.btnRemoveSelectedDuplWarehouses.Click += new EventHandler(this.btnRemoveSelectedDuplWarehouses_Click);
            this.panelControl25.Controls.Add(this.btnGetDuplicateWH);
            this.panelControl25.Dock = DockStyle.Top;
            this.panelControl25.Location = new Point(2, 20);
            this.panelControl25.Name = "panelControl25";
            this.panelControl25.Size = new Size(536, 25);
            this.panelControl25.TabIndex = 1;
            this.btnGetDuplicateWH.Dock = DockStyle.Left;
            this.btnGetDuplicateWH.Image = (Image)resources.GetObject("btnGetDuplicateWH.Image");
            this.btnGetDuplicateWH.Location = new Point(2, 2);
            this.btnGetDuplicateWH.Margin = new Padding(3, 2, 3, 2);
            this.btnGetDuplicateWH.Name = "btnGetDuplicateWH";
            this.btnGetDuplicateWH.Size = new Size(118, 21);
            this.btnGetDuplicateWH.TabIndex = 2;
            this.btnGetDuplicateWH.Text = "Get Items";
            this.btnGetDuplicateWH.Click += new EventHandler(this.btnGetDuplicateWH_Click);
            this.groupControl16.Controls.Add(this.gridControl16);
            this.groupControl16.Controls.Add(this.panelControl24);
            this.groupControl16.Controls.Add(this.panelControl23);
            this.groupControl16.Dock = DockStyle.Left;
            this.groupControl16.Location = new Point(2, 20);
            this.groupControl16.Name = "groupControl16";
            this.groupControl16.Size = new Size(457, 552);
            this.groupControl16.TabIndex = 3;
            this.groupControl16.Text = "Items No Warehouse";
            this.gridControl16.DataSource = this.bsNoWarehouseItems;
            this.gridControl16.Dock = DockStyle.Fill;
            this.gridControl16.Location = new Point(2, 45);
            this.gridControl16.MainView = this.gvNoWareHouses;
            this.gridControl16.Name = "gridControl16";
            this.gridControl16.Size = new Size(453, 480);
            this.gridControl16.TabIndex = 2;
            this.gridControl16.ViewCollection.AddRange(new BaseView[] { this.gvNoWareHouses });
            this.bsNoWarehouseItems.DataSource = typeof(Inventories.NoWarehouseItems);
            this.gvNoWareHouses.Columns.AddRange(new GridColumn[] { this.colID5, this.colPartNumber7, this.colDescription5, this.colOnHandQty3, this.colConsOHQty3 });
            this.gvNoWareHouses.GridControl = this.gridControl16;
            this.gvNoWareHouses.Name = "gvNoWareHouses";
            this.gvNoWareHouses.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.gvNoWareHouses.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvNoWareHouses.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvNoWareHouses.OptionsSelection.MultiSelect = true;
            this.gvNoWareHouses.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            this.gvNoWareHouses.OptionsView.EnableAppearanceEvenRow = true;
            this.gvNoWareHouses.OptionsView.EnableAppearanceOddRow = true;
            this.gvNoWareHouses.OptionsView.ShowGroupPanel = false;
            this.colID5.FieldName = "ID";
            this.colID5.Name = "colID5";
            this.colPartNumber7.FieldName = "PartNumber";
            this.colPartNumber7.Name = "colPartNumber7";
            this.colPartNumber7.Visible = true;
            this.colPartNumber7.VisibleIndex = 1;
            this.colDescription5.FieldName = "Description";
            this.colDescription5.Name = "colDescription5";
            this.colDescription5.Visible = true;
            this.colDescription5.VisibleIndex = 2;
            this.colOnHandQty3.FieldName = "OnHandQty";
            this.colOnHandQty3.Name = "colOnHandQty3";
            this.colOnHandQty3.Visible = true;
            this.colOnHandQty3.VisibleIndex = 3;
            this.colConsOHQty3.FieldName = "ConsOHQty";
            this.colConsOHQty3.Name = "colConsOHQty3";
            this.colConsOHQty3.Visible = true;
            this.colConsOHQty3.VisibleIndex = 4;
            this.panelControl24.Controls.Add(this.btnAddWarehouseRecord);
            this.panelControl24.Controls.Add(this.lueDefWarehouse);
            this.panelControl24.Controls.Add(this.labelControl25);
            this.panelControl24.Dock = DockStyle.Bottom;
            this.panelControl24.Location = new Point(2, 525);
            this.panelControl24.Name = "panelControl24";
            this.panelControl24.Size = new Size(453, 25);
            this.panelControl24.TabIndex = 1;
            this.btnAddWarehouseRecord.Dock = DockStyle.Right;
            this.btnAddWarehouseRecord.Image = (Image)resources.GetObject("btnAddWarehouseRecord.Image");
            this.btnAddWarehouseRecord.Location = new Point(282, 2);
            this.btnAddWarehouseRecord.Margin = new Padding(3, 2, 3, 2);
            this.btnAddWarehouseRecord.Name = "btnAddWarehouseRecord";
            this.btnAddWarehouseRecord.Size = new Size(169, 21);
            this.btnAddWarehouseRecord.TabIndex = 59;
            this.btnAddWarehouseRecord.Text = "Add Warehouse Records";
            this.btnAddWarehouseRecord.Click += new EventHandler(this.btnAddWarehouseRecord_Click);
            this.lueDefWarehouse.EditValue = "None";
            this.lueDefWarehouse.Location = new Point(65, 4);
            this.lueDefWarehouse.Name = "lueDefWarehouse";
            this.lueDefWarehouse.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.lueDefWarehouse.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("WarehouseShortName", "Warehouse") });
            this.lueDefWarehouse.Properties.DataSource = this.bsWarehouses;
            this.lueDefWarehouse.Properties.DisplayMember = "WarehouseShortName";
            this.lueDefWarehouse.Properties.ValueMember = "WarehouseShortName";
            this.lueDefWarehouse.Size = new Size(153, 20);
            this.lueDefWarehouse.TabIndex = 58;
            this.labelControl25.Location = new Point(6, 7);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new Size(55, 13);
            this.labelControl25.TabIndex = 57;
            this.labelControl25.Text = "Warehouse";
            this.panelControl23.Controls.Add(this.btnGetItemsNoWareHouse);
            this.panelControl23.Dock = DockStyle.Top;
            this.panelControl23.Location = new Point(2, 20);
            this.panelControl23.Name = "panelControl23";
            this.panelControl23.Size = new Size(453, 25);
            this.panelControl23.TabIndex = 0;
            this.btnGetItemsNoWareHouse.Dock = DockStyle.Left;
            this.btnGetItemsNoWareHouse.Image = (Image)resources.GetObject("btnGetItemsNoWareHouse.Image");
            this.btnGetItemsNoWareHouse.Location = new Point(2, 2);
            this.btnGetItemsNoWareHouse.Margin = new Padding(3, 2, 3, 2);
            this.btnGetItemsNoWareHouse.Name = "btnGetItemsNoWareHouse";
            this.btnGetItemsNoWareHouse.Size = new Size(118, 21);
            this.btnGetItemsNoWareHouse.TabIndex = 2;
            this.btnGetItemsNoWareHouse.Text = "Get Items";
            this.btnGetItemsNoWareHouse.Click += new EventHandler(this.btnGetItemsNoWareHouse_Click);
            this.panelControl22.Controls.Add(this.chkMoveCostAndSellingDP);
            this.panelControl22.Controls.Add(this.chkCombineQtyDP);
            this.panelControl22.Controls.Add(this.btnRemoveDuplicateItem);
            this.panelControl22.Dock = DockStyle.Top;
            this.panelControl22.Location = new Point(2, 172);
            this.panelControl22.Name = "panelControl22";
            this.panelControl22.Size = new Size(1285, 26);
            this.panelControl22.TabIndex = 5;
            this.chkMoveCostAndSellingDP.Dock = DockStyle.Right;
            this.chkMoveCostAndSellingDP.EditValue = true;
            this.chkMoveCostAndSellingDP.Location = new Point(822, 2);
            this.chkMoveCostAndSellingDP.Margin = new Padding(3, 2, 3, 2);
            this.chkMoveCostAndSellingDP.Name = "chkMoveCostAndSellingDP";
            this.chkMoveCostAndSellingDP.Properties.Caption = "Move Cost && Selling to Master";
            this.chkMoveCostAndSellingDP.Size = new Size(176, 19);
            this.chkMoveCostAndSellingDP.TabIndex = 2;
            this.chkCombineQtyDP.Dock = DockStyle.Right;
            this.chkCombineQtyDP.EditValue = true;
            this.chkCombineQtyDP.Location = new Point(998, 2);
            this.chkCombineQtyDP.Margin = new Padding(3, 2, 3, 2);
            this.chkCombineQtyDP.Name = "chkCombineQtyDP";
            this.chkCombineQtyDP.Properties.Caption = "Combine Quantities";
            this.chkCombineQtyDP.Size = new Size(128, 19);
            this.chkCombineQtyDP.TabIndex = 3;
            this.btnRemoveDuplicateItem.Dock = DockStyle.Right;
            this.btnRemoveDuplicateItem.Image = (Image)resources.GetObject("btnRemoveDuplicateItem.Image");
            this.btnRemoveDuplicateItem.Location = new Point(1126, 2);
            this.btnRemoveDuplicateItem.Margin = new Padding(3, 2, 3, 2);
            this.btnRemoveDuplicateItem.Name = "btnRemoveDuplicateItem";
            this.btnRemoveDuplicateItem.Size = new Size(157, 22);
            this.btnRemoveDuplicateItem.TabIndex = 1;
            this.btnRemoveDuplicateItem.Text = "Remove Selected Record";
            this.btnRemoveDuplicateItem.Click += new EventHandler(this.btnRemoveDuplicateItem_Click);
            this.groupControl13.Controls.Add(this.lstDupItemcodes);
            this.groupControl13.Controls.Add(this.panelControl19);
            this.groupControl13.Dock = DockStyle.Left;
            this.groupControl13.Location = new Point(0, 0);
            this.groupControl13.Margin = new Padding(3, 2, 3, 2);
            this.groupControl13.Name = "groupControl13";
            this.groupControl13.Size = new Size(240, 774);
            this.groupControl13.TabIndex = 2;
            this.groupControl13.Text = "Duplicate Itemcodes";
            this.lstDupItemcodes.DataSource = this.bsDuplicateItemCode;
            this.lstDupItemcodes.DisplayMember = "Itemcode";
            this.lstDupItemcodes.Dock = DockStyle.Fill;
            this.lstDupItemcodes.Location = new Point(2, 20);
            this.lstDupItemcodes.Margin = new Padding(3, 2, 3, 2);
            this.lstDupItemcodes.Name = "lstDupItemcodes";
            this.lstDupItemcodes.Size = new Size(236, 721);
            this.lstDupItemcodes.TabIndex = 2;
            this.lstDupItemcodes.ValueMember = "Itemcode";
            this.lstDupItemcodes.SelectedIndexChanged += new EventHandler(this.lstDupItemcodes_SelectedIndexChanged);
            this.bsDuplicateItemCode.DataSource = typeof(Inventories.DuplicateItemCode);
            this.panelControl19.Controls.Add(this.btnRemoveSelectedDIC);
            this.panelControl19.Controls.Add(this.btnLoadDuplicateItemcodes);
            this.panelControl19.Dock = DockStyle.Bottom;
            this.panelControl19.Location = new Point(2, 741);
            this.panelControl19.Margin = new Padding(3, 2, 3, 2);
            this.panelControl19.Name = "panelControl19";
            this.panelControl19.Size = new Size(236, 31);
            this.panelControl19.TabIndex = 2;
            this.btnRemoveSelectedDIC.Dock = DockStyle.Left;
            this.btnRemoveSelectedDIC.Image = (Image)resources.GetObject("btnRemoveSelectedDIC.Image");
            this.btnRemoveSelectedDIC.Location = new Point(2, 2);
            this.btnRemoveSelectedDIC.Margin = new Padding(3, 2, 3, 2);
            this.btnRemoveSelectedDIC.Name = "btnRemoveSelectedDIC";
            this.btnRemoveSelectedDIC.Size = new Size(123, 27);
            this.btnRemoveSelectedDIC.TabIndex = 223;
            this.btnRemoveSelectedDIC.Text = "Remove All";
            this.btnRemoveSelectedDIC.Click += new EventHandler(this.btnRemoveSelectedDIC_Click);
            this.btnLoadDuplicateItemcodes.Dock = DockStyle.Right;
            this.btnLoadDuplicateItemcodes.Image = (Image)resources.GetObject("btnLoadDuplicateItemcodes.Image");
            this.btnLoadDuplicateItemcodes.Location = new Point(131, 2);
            this.btnLoadDuplicateItemcodes.Margin = new Padding(3, 2, 3, 2);
            this.btnLoadDuplicateItemcodes.Name = "btnLoadDuplicateItemcodes";
            this.btnLoadDuplicateItemcodes.Size = new Size(103, 27);
            this.btnLoadDuplicateItemcodes.TabIndex = 222;
            this.btnLoadDuplicateItemcodes.Text = "Load Duplicates";
            this.btnLoadDuplicateItemcodes.Click += new EventHandler(this.btnLoadDuplicateItemcodes_Click);
            this.xtpAnaliseOHQty.Controls.Add(this.panelControl16);
            this.xtpAnaliseOHQty.Controls.Add(this.panelControl14);
            this.xtpAnaliseOHQty.Controls.Add(this.panelControl13);
            this.xtpAnaliseOHQty.Margin = new Padding(3, 2, 3, 2);
            this.xtpAnaliseOHQty.Name = "xtpAnaliseOHQty";
            this.xtpAnaliseOHQty.Size = new Size(1529, 774);
            this.xtpAnaliseOHQty.Text = "Analise Inventory Quantities";
            this.panelControl16.Controls.Add(this.pgpAnalizeQty);
            this.panelControl16.Controls.Add(this.gridControl13);
            this.panelControl16.Dock = DockStyle.Fill;
            this.panelControl16.Location = new Point(0, 62);
            this.panelControl16.Margin = new Padding(3, 2, 3, 2);
            this.panelControl16.Name = "panelControl16";
            this.panelControl16.Size = new Size(1529, 683);
            this.panelControl16.TabIndex = 46;
            this.pgpAnalizeQty.Appearance.BackColor = Color.Transparent;
            this.pgpAnalizeQty.Appearance.Options.UseBackColor = true;
            this.pgpAnalizeQty.AppearanceCaption.Font = new Font("Microsoft Sans Serif", 9f);
            this.pgpAnalizeQty.AppearanceCaption.Options.UseFont = true;
            this.pgpAnalizeQty.AppearanceDescription.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.pgpAnalizeQty.AppearanceDescription.Options.UseFont = true;
            this.pgpAnalizeQty.Description = "Analyzing Inventory ...";
            this.pgpAnalizeQty.Dock = DockStyle.Top;
            this.pgpAnalizeQty.Location = new Point(2, 2);
            this.pgpAnalizeQty.Name = "pgpAnalizeQty";
            this.pgpAnalizeQty.Size = new Size(1525, 42);
            this.pgpAnalizeQty.TabIndex = 44;
            this.pgpAnalizeQty.Text = "progressPanel2";
            this.pgpAnalizeQty.Visible = false;
            this.gridControl13.DataSource = this.bsItemQtyAnalysis;
            this.gridControl13.Dock = DockStyle.Fill;
            this.gridControl13.EmbeddedNavigator.Margin = new Padding(3, 2, 3, 2);
            this.gridControl13.Location = new Point(2, 2);
            this.gridControl13.MainView = this.gvInvQtyAnalize;
            this.gridControl13.Margin = new Padding(3, 2, 3, 2);
            this.gridControl13.Name = "gridControl13";
            this.gridControl13.RepositoryItems.AddRange(new RepositoryItem[] { this.bbtnViewInventory });
            this.gridControl13.Size = new Size(1525, 679);
            this.gridControl13.TabIndex = 15;
            this.gridControl13.ViewCollection.AddRange(new BaseView[] { this.gvInvQtyAnalize });
            this.bsItemQtyAnalysis.DataSource = typeof(Inventories.ItemQtyAnalysis);
            this.gvInvQtyAnalize.Columns.AddRange(new GridColumn[] {
                this.colBarcodeA, this.colPartNumber5, this.colDescription4, this.colTotalGVRQty, this.colTotalGVRConsQty,
                this.colCurrentOHQty1, this.colCurrentConsOHQty1, this.colTotalCCVQty, this.colTotalCCVConsQty, this.colTotalIBTQty,
                this.colTotalIBTConsQty, this.colTotalInvoiceQty, this.colTotalInvoiceConsQty, this.colTotalCreditQty, this.colTotalCreditConsQty,
                this.colTotalAdjustQty, this.colTotalAdjustConsQty, this.colExpectedOHQty, this.colExpectedConsOHQty, this.colItemCost,
                this.colTotalCost });
            gridFormatRule1.Column = this.colExpectedOHQty;
            gridFormatRule1.ColumnApplyTo = this.colCurrentOHQty1;
            gridFormatRule1.Name = "ExpOwn";
            formatConditionRuleExpression1.Appearance.BackColor = Color.FromArgb(255, 192, 192);
            formatConditionRuleExpression1.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression1.Expression = "[CurrentOHQty] <> [ExpectedOHQty]";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.Column = this.colExpectedConsOHQty;
            gridFormatRule2.ColumnApplyTo = this.colCurrentConsOHQty1;
            gridFormatRule2.Name = "EXpCons";
            formatConditionRuleExpression2.Appearance.BackColor = Color.FromArgb(255, 192, 192);
            formatConditionRuleExpression2.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression2.Expression = "[CurrentConsOHQty] <> [ExpectedConsOHQty]";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            this.gvInvQtyAnalize.FormatRules.Add(gridFormatRule1);
            this.gvInvQtyAnalize.FormatRules.Add(gridFormatRule2);
            this.gvInvQtyAnalize.GridControl = this.gridControl13;
            this.gvInvQtyAnalize.Name = "gvInvQtyAnalize";
            this.gvInvQtyAnalize.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.gvInvQtyAnalize.OptionsSelection.MultiSelect = true;
            this.gvInvQtyAnalize.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            this.gvInvQtyAnalize.OptionsView.ColumnAutoWidth = false;
            this.gvInvQtyAnalize.OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.True;
            this.gvInvQtyAnalize.OptionsView.ShowGroupPanel = false;
            this.gvInvQtyAnalize.RowClick += new RowClickEventHandler(this.gvInvQtyAnalize_RowClick);
            this.gvInvQtyAnalize.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gvInvQtyAnalize_FocusedRowChanged);
            this.colBarcodeA.Caption = "Barcode";
            this.colBarcodeA.FieldName = "Barcode";
            this.colBarcodeA.Name = "colBarcodeA";
            this.colBarcodeA.OptionsColumn.AllowEdit = false;
            this.colBarcodeA.OptionsColumn.AllowFocus = false;
            this.colBarcodeA.OptionsColumn.AllowSize = false;
            this.colBarcodeA.OptionsColumn.FixedWidth = true;
            this.colBarcodeA.Visible = true;
            this.colBarcodeA.VisibleIndex = 2;
            this.colBarcodeA.Width = 100;
            this.colPartNumber5.Caption = "Itemcode";
            this.colPartNumber5.ColumnEdit = this.bbtnViewInventory;
            this.colPartNumber5.FieldName = "PartNumber";
            this.colPartNumber5.Name = "colPartNumber5";
            this.colPartNumber5.OptionsColumn.AllowSize = false;
            this.colPartNumber5.OptionsColumn.FixedWidth = true;
            this.colPartNumber5.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            this.colPartNumber5.Visible = true;
            this.colPartNumber5.VisibleIndex = 1;
            this.colPartNumber5.Width = 140;
            this.bbtnViewInventory.AutoHeight = false;
            this.bbtnViewInventory.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.bbtnViewInventory.Name = "bbtnViewInventory";
            this.bbtnViewInventory.ButtonClick += new ButtonPressedEventHandler(this.bbtnViewInventory_ButtonClick);
            this.bbtnViewInventory.Click += new EventHandler(this.bbtnViewInventory_Click);
            this.colDescription4.FieldName = "Description";
            this.colDescription4.Name = "colDescription4";
            this.colDescription4.OptionsColumn.AllowEdit = false;
            this.colDescription4.OptionsColumn.AllowFocus = false;
            this.colDescription4.OptionsColumn.ReadOnly = true;
            this.colDescription4.Visible = true;
            this.colDescription4.VisibleIndex = 3;
            this.colDescription4.Width = 350;
            this.colTotalGVRQty.Caption = "GRV Own";
            this.colTotalGVRQty.FieldName = "TotalGVRQty";
            this.colTotalGVRQty.Name = "colTotalGVRQty";
            this.colTotalGVRQty.OptionsColumn.AllowEdit = false;
            this.colTotalGVRQty.OptionsColumn.AllowFocus = false;
            this.colTotalGVRQty.OptionsColumn.AllowSize = false;
            this.colTotalGVRQty.OptionsColumn.FixedWidth = true;
            this.colTotalGVRQty.OptionsColumn.ReadOnly = true;
            this.colTotalGVRQty.Visible = true;
            this.colTotalGVRQty.VisibleIndex = 4;
            this.colTotalGVRQty.Width = 50;
            this.colTotalGVRConsQty.Caption = "GRV Cons";
            this.colTotalGVRConsQty.FieldName = "TotalGVRConsQty";
            this.colTotalGVRConsQty.Name = "colTotalGVRConsQty";
            this.colTotalGVRConsQty.OptionsColumn.AllowEdit = false;
            this.colTotalGVRConsQty.OptionsColumn.AllowFocus = false;
            this.colTotalGVRConsQty.OptionsColumn.AllowSize = false;
            this.colTotalGVRConsQty.OptionsColumn.FixedWidth = true;
            this.colTotalGVRConsQty.OptionsColumn.ReadOnly = true;
            this.colTotalGVRConsQty.Visible = true;
            this.colTotalGVRConsQty.VisibleIndex = 5;
            this.colTotalGVRConsQty.Width = 50;
            this.colTotalCCVQty.Caption = "CCV Own";
            this.colTotalCCVQty.FieldName = "TotalCCVQty";
            this.colTotalCCVQty.Name = "colTotalCCVQty";
            this.colTotalCCVQty.OptionsColumn.AllowEdit = false;
            this.colTotalCCVQty.OptionsColumn.AllowFocus = false;
            this.colTotalCCVQty.OptionsColumn.AllowSize = false;
            this.colTotalCCVQty.OptionsColumn.FixedWidth = true;
            this.colTotalCCVQty.OptionsColumn.ReadOnly = true;
            this.colTotalCCVQty.Visible = true;
            this.colTotalCCVQty.VisibleIndex = 10;
            this.colTotalCCVQty.Width = 50;
            this.colTotalCCVConsQty.Caption = "CCV Cons";
            this.colTotalCCVConsQty.FieldName = "TotalCCVConsQty";
            this.colTotalCCVConsQty.Name = "colTotalCCVConsQty";
            this.colTotalCCVConsQty.OptionsColumn.AllowEdit = false;
            this.colTotalCCVConsQty.OptionsColumn.AllowFocus = false;
            this.colTotalCCVConsQty.OptionsColumn.AllowSize = false;
            this.colTotalCCVConsQty.OptionsColumn.FixedWidth = true;
            this.colTotalCCVConsQty.OptionsColumn.ReadOnly = true;
            this.colTotalCCVConsQty.Visible = true;
            this.colTotalCCVConsQty.VisibleIndex = 11;
            this.colTotalCCVConsQty.Width = 50;
            this.colTotalIBTQty.Caption = "IBT Own";
            this.colTotalIBTQty.FieldName = "TotalIBTQty";
            this.colTotalIBTQty.Name = "colTotalIBTQty";
            this.colTotalIBTQty.OptionsColumn.AllowEdit = false;
            this.colTotalIBTQty.OptionsColumn.AllowFocus = false;
            this.colTotalIBTQty.OptionsColumn.AllowSize = false;
            this.colTotalIBTQty.OptionsColumn.FixedWidth = true;
            this.colTotalIBTQty.OptionsColumn.ReadOnly = true;
            this.colTotalIBTQty.Visible = true;
            this.colTotalIBTQty.VisibleIndex = 12;
            this.colTotalIBTQty.Width = 50;
            this.colTotalIBTConsQty.Caption = "IBT Cons";
            this.colTotalIBTConsQty.FieldName = "TotalIBTConsQty";
            this.colTotalIBTConsQty.Name = "colTotalIBTConsQty";
            this.colTotalIBTConsQty.OptionsColumn.AllowEdit = false;
            this.colTotalIBTConsQty.OptionsColumn.AllowFocus = false;
            this.colTotalIBTConsQty.OptionsColumn.AllowSize = false;
            this.colTotalIBTConsQty.OptionsColumn.FixedWidth = true;
            this.colTotalIBTConsQty.OptionsColumn.ReadOnly = true;
            this.colTotalIBTConsQty.Visible = true;
            this.colTotalIBTConsQty.VisibleIndex = 13;
            this.colTotalIBTConsQty.Width = 50;
            this.colTotalInvoiceQty.Caption = "Inv Own";
            this.colTotalInvoiceQty.FieldName = "TotalInvoiceQty";
            this.colTotalInvoiceQty.Name = "colTotalInvoiceQty";
            this.colTotalInvoiceQty.OptionsColumn.AllowEdit = false;
            this.colTotalInvoiceQty.OptionsColumn.AllowFocus = false;
            this.colTotalInvoiceQty.OptionsColumn.AllowSize = false;
            this.colTotalInvoiceQty.OptionsColumn.FixedWidth = true;
            this.colTotalInvoiceQty.OptionsColumn.ReadOnly = true;
            this.colTotalInvoiceQty.Visible = true;
            this.colTotalInvoiceQty.VisibleIndex = 6;
            this.colTotalInvoiceQty.Width = 50;
            this.colTotalInvoiceConsQty.Caption = "Inv Cons";
            this.colTotalInvoiceConsQty.FieldName = "TotalInvoiceConsQty";
            this.colTotalInvoiceConsQty.Name = "colTotalInvoiceConsQty";
            this.colTotalInvoiceConsQty.OptionsColumn.AllowEdit = false;
            this.colTotalInvoiceConsQty.OptionsColumn.AllowFocus = false;
            this.colTotalInvoiceConsQty.OptionsColumn.AllowSize = false;
            this.colTotalInvoiceConsQty.OptionsColumn.FixedWidth = true;
            this.colTotalInvoiceConsQty.OptionsColumn.ReadOnly = true;
            this.colTotalInvoiceConsQty.Visible = true;
            this.colTotalInvoiceConsQty.VisibleIndex = 7;
            this.colTotalInvoiceConsQty.Width = 50;
            this.colTotalCreditQty.Caption = "Cred Own";
            this.colTotalCreditQty.FieldName = "TotalCreditQty";
            this.colTotalCreditQty.Name = "colTotalCreditQty";
            this.colTotalCreditQty.OptionsColumn.AllowEdit = false;
            this.colTotalCreditQty.OptionsColumn.AllowFocus = false;
            this.colTotalCreditQty.OptionsColumn.AllowSize = false;
            this.colTotalCreditQty.OptionsColumn.FixedWidth = true;
            this.colTotalCreditQty.OptionsColumn.ReadOnly = true;
            this.colTotalCreditQty.Visible = true;
            this.colTotalCreditQty.VisibleIndex = 8;
            this.colTotalCreditQty.Width = 50;
            this.colTotalCreditConsQty.Caption = "Cred Cons";
            this.colTotalCreditConsQty.FieldName = "TotalCreditConsQty";
            this.colTotalCreditConsQty.Name = "colTotalCreditConsQty";
            this.colTotalCreditConsQty.OptionsColumn.AllowEdit = false;
            this.colTotalCreditConsQty.OptionsColumn.AllowFocus = false;
            this.colTotalCreditConsQty.OptionsColumn.AllowSize = false;
            this.colTotalCreditConsQty.OptionsColumn.FixedWidth = true;
            this.colTotalCreditConsQty.OptionsColumn.ReadOnly = true;
            this.colTotalCreditConsQty.Visible = true;
            this.colTotalCreditConsQty.VisibleIndex = 9;
            this.colTotalCreditConsQty.Width = 50;
            this.colTotalAdjustQty.Caption = "ADJ Own";
            this.colTotalAdjustQty.FieldName = "TotalAdjustQty";
            this.colTotalAdjustQty.Name = "colTotalAdjustQty";
            this.colTotalAdjustQty.OptionsColumn.AllowEdit = false;
            this.colTotalAdjustQty.OptionsColumn.AllowFocus = false;
            this.colTotalAdjustQty.OptionsColumn.AllowSize = false;
            this.colTotalAdjustQty.OptionsColumn.FixedWidth = true;
            this.colTotalAdjustQty.OptionsColumn.ReadOnly = true;
            this.colTotalAdjustQty.Visible = true;
            this.colTotalAdjustQty.VisibleIndex = 14;
            this.colTotalAdjustQty.Width = 50;
            this.colTotalAdjustConsQty.Caption = "ADJ Cons";
            this.colTotalAdjustConsQty.FieldName = "TotalAdjustConsQty";
            this.colTotalAdjustConsQty.Name = "colTotalAdjustConsQty";
            this.colTotalAdjustConsQty.OptionsColumn.AllowEdit = false;
            this.colTotalAdjustConsQty.OptionsColumn.AllowFocus = false;
            this.colTotalAdjustConsQty.OptionsColumn.AllowSize = false;
            this.colTotalAdjustConsQty.OptionsColumn.FixedWidth = true;
            this.colTotalAdjustConsQty.OptionsColumn.ReadOnly = true;
            this.colTotalAdjustConsQty.Visible = true;
            this.colTotalAdjustConsQty.VisibleIndex = 15;
            this.colTotalAdjustConsQty.Width = 50;
            this.colItemCost.Caption = "Cost";
            this.colItemCost.DisplayFormat.FormatString = "{0:N2}";
            this.colItemCost.DisplayFormat.FormatType = FormatType.Numeric;
            this.colItemCost.FieldName = "LastReceivedCost";
            this.colItemCost.Name = "colItemCost";
            this.colItemCost.OptionsColumn.AllowEdit = false;
            this.colItemCost.OptionsColumn.AllowFocus = false;
            this.colItemCost.OptionsColumn.AllowSize = false;
            this.colItemCost.OptionsColumn.FixedWidth = true;
            this.colItemCost.Visible = true;
            this.colItemCost.VisibleIndex = 20;
            this.colItemCost.Width = 80;
            this.colTotalCost.Caption = "Total Cost";
            this.colTotalCost.DisplayFormat.FormatString = "{0:N2}";
            this.colTotalCost.DisplayFormat.FormatType = FormatType.Numeric;
            this.colTotalCost.FieldName = "TotalCost";
            this.colTotalCost.Name = "colTotalCost";
            this.colTotalCost.OptionsColumn.AllowEdit = false;
            this.colTotalCost.OptionsColumn.AllowFocus = false;
            this.colTotalCost.OptionsColumn.AllowSize = false;
            this.colTotalCost.OptionsColumn.FixedWidth = true;
            this.colTotalCost.Visible = true;
            this.colTotalCost.VisibleIndex = 21;
            this.colTotalCost.Width = 80;
            this.panelControl14.Controls.Add(this.btnPrintAnalize);
            this.panelControl14.Controls.Add(this.btnUpdateExpectedOHQTy);
            this.panelControl14.Dock = DockStyle.Bottom;
            this.panelControl14.Location = new Point(0, 745);
            this.panelControl14.Margin = new Padding(3, 2, 3, 2);
            this.panelControl14.Name = "panelControl14";
            this.panelControl14.Size = new Size(1529, 29);
            this.panelControl14.TabIndex = 45;
            this.btnPrintAnalize.Dock = DockStyle.Right;
            this.btnPrintAnalize.Image = (Image)resources.GetObject("btnPrintAnalize.Image");
            this.btnPrintAnalize.Location = new Point(1463, 2);
            this.btnPrintAnalize.Name = "btnPrintAnalize";
            this.btnPrintAnalize.Size = new Size(64, 25);
            this.btnPrintAnalize.TabIndex = 54;
            this.btnPrintAnalize.Text = "Print";
            this.btnPrintAnalize.Click += new EventHandler(this.btnPrintAnalize_Click);
            this.btnUpdateExpectedOHQTy.Dock = DockStyle.Left;
            this.btnUpdateExpectedOHQTy.Image = (Image)resources.GetObject("btnUpdateExpectedOHQTy.Image");
            this.btnUpdateExpectedOHQTy.Location = new Point(2, 2);
            this.btnUpdateExpectedOHQTy.Margin = new Padding(3, 2, 3, 2);
            this.btnUpdateExpectedOHQTy.Name = "btnUpdateExpectedOHQTy";
            this.btnUpdateExpectedOHQTy.Size = new Size(192, 25);
            this.btnUpdateExpectedOHQTy.TabIndex = 53;
            this.btnUpdateExpectedOHQTy.Text = "Update Expected OnHand Qty";
            this.btnUpdateExpectedOHQTy.Click += new EventHandler(this.btnUpdateExpectedOHQTy_Click);
            this.panelControl13.Controls.Add(this.btnProcessItemQty);
            this.panelControl13.Controls.Add(this.chkIncludeAliasDetail);
            this.panelControl13.Controls.Add(this.pnlGTBA);
            this.panelControl13.Controls.Add(this.labelControl24);
            this.panelControl13.Controls.Add(this.dteQtyAnalysis);
            this.panelControl13.Dock = DockStyle.Top;
            this.panelControl13.Location = new Point(0, 0);
            this.panelControl13.Margin = new Padding(3, 2, 3, 2);
            this.panelControl13.Name = "panelControl13";
            this.panelControl13.Size = new Size(1529, 62);
            this.panelControl13.TabIndex = 14;
            this.btnProcessItemQty.Location = new Point(329, 33);
            this.btnProcessItemQty.Margin = new Padding(3, 2, 3, 2);
            this.btnProcessItemQty.Name = "btnProcessItemQty";
            this.btnProcessItemQty.Size = new Size(104, 24);
            this.btnProcessItemQty.TabIndex = 221;
            this.btnProcessItemQty.Text = "Process Inventory";
            this.btnProcessItemQty.Click += new EventHandler(this.btnProcessItemQty_Click);
            this.chkIncludeAliasDetail.Location = new Point(221, 35);
            this.chkIncludeAliasDetail.Margin = new Padding(3, 2, 3, 2);
            this.chkIncludeAliasDetail.Name = "chkIncludeAliasDetail";
            this.chkIncludeAliasDetail.Properties.Caption = "Include Aliases";
            this.chkIncludeAliasDetail.Size = new Size(128, 19);
            this.chkIncludeAliasDetail.TabIndex = 223;
            this.pnlGTBA.BorderStyle = BorderStyles.NoBorder;
            this.pnlGTBA.Location = new Point(10, 4);
            this.pnlGTBA.Margin = new Padding(3, 2, 3, 2);
            this.pnlGTBA.Name = "pnlGTBA";
            this.pnlGTBA.Size = new Size(889, 24);
            this.pnlGTBA.TabIndex = 222;
            this.labelControl24.Location = new Point(11, 37);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new Size(54, 13);
            this.labelControl24.TabIndex = 220;
            this.labelControl24.Text = "From Date:";
            this.dteQtyAnalysis.EditValue = new DateTime(2000, 1, 1, 6, 7, 34, 0);
            this.dteQtyAnalysis.Location = new Point(73, 34);
            this.dteQtyAnalysis.Margin = new Padding(3, 2, 3, 2);
            this.dteQtyAnalysis.Name = "dteQtyAnalysis";
            this.dteQtyAnalysis.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.dteQtyAnalysis.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.dteQtyAnalysis.Size = new Size(142, 20);
            this.dteQtyAnalysis.TabIndex = 219;
            this.xtraTabPage4.Controls.Add(this.pgpAnalizeCleanup);
            this.xtraTabPage4.Controls.Add(this.gridControl14);
            this.xtraTabPage4.Controls.Add(this.panelControl18);
            this.xtraTabPage4.Controls.Add(this.panelControl17);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new Size(1529, 774);
            this.xtraTabPage4.Text = "Inventory Cleanup";
            this.pgpAnalizeCleanup.Appearance.BackColor = Color.Transparent;
            this.pgpAnalizeCleanup.Appearance.Options.UseBackColor = true;
            this.pgpAnalizeCleanup.AppearanceCaption.Font = new Font("Microsoft Sans Serif", 9f);
            this.pgpAnalizeCleanup.AppearanceCaption.Options.UseFont = true;
            this.pgpAnalizeCleanup.AppearanceDescription.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.pgpAnalizeCleanup.AppearanceDescription.Options.UseFont = true;
            this.pgpAnalizeCleanup.Description = "Analyzing Inventory ...";
            this.pgpAnalizeCleanup.Dock = DockStyle.Top;
            this.pgpAnalizeCleanup.Location = new Point(0, 34);
            this.pgpAnalizeCleanup.Name = "pgpAnalizeCleanup";
            this.pgpAnalizeCleanup.Size = new Size(1529, 42);
            this.pgpAnalizeCleanup.TabIndex = 49;
            this.pgpAnalizeCleanup.Text = "progressPanel2";
            this.pgpAnalizeCleanup.Visible = false;
            this.gridControl14.DataSource = this.bsCanDelete;
            this.gridControl14.Dock = DockStyle.Fill;
            this.gridControl14.Location = new Point(0, 34);
            this.gridControl14.MainView = this.gvInvCleanup;
            this.gridControl14.Name = "gridControl14";
            this.gridControl14.RepositoryItems.AddRange(new RepositoryItem[] { this.bbtnViewInventoryCleanup });
            this.gridControl14.Size = new Size(1529, 711);
            this.gridControl14.TabIndex = 48;
            this.gridControl14.ViewCollection.AddRange(new BaseView[] { this.gvInvCleanup });
            this.bsCanDelete.DataSource = typeof(Inventories.CanDelete);
            this.gvInvCleanup.Columns.AddRange(new GridColumn[] {
                this.colPartNumber6, this.colDesc, this.colBarcode2, this.colOH, this.colConsOH, this.colCost1,
                this.colSelling, this.colInvGroup2, this.colInvType2, this.colInvBrand2, this.colCreateDate, this.colLastActionDate });
            this.gvInvCleanup.GridControl = this.gridControl14;
            this.gvInvCleanup.Name = "gvInvCleanup";
            this.gvInvCleanup.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.gvInvCleanup.OptionsSelection.MultiSelect = true;
            this.gvInvCleanup.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            this.gvInvCleanup.OptionsView.ShowGroupPanel = false;
            this.gvInvCleanup.RowClick += new RowClickEventHandler(this.gvInvCleanup_RowClick);
            this.gvInvCleanup.RowCellClick += new RowCellClickEventHandler(this.gvInvCleanup_RowCellClick);
            this.gvInvCleanup.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gvInvCleanup_FocusedRowChanged);
            this.colPartNumber6.ColumnEdit = this.bbtnViewInventoryCleanup;
            this.colPartNumber6.FieldName = "PartNumber";
            this.colPartNumber6.Name = "colPartNumber6";
            this.colPartNumber6.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            this.colPartNumber6.Visible = true;
            this.colPartNumber6.VisibleIndex = 1;
            this.colPartNumber6.Width = 132;
            this.bbtnViewInventoryCleanup.AutoHeight = false;
            this.bbtnViewInventoryCleanup.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.bbtnViewInventoryCleanup.Name = "bbtnViewInventoryCleanup";
            this.bbtnViewInventoryCleanup.ButtonClick += new ButtonPressedEventHandler(this.bbtnViewInventoryCleanup_ButtonClick);
            this.colDesc.FieldName = "Desc";
            this.colDesc.Name = "colDesc";
            this.colDesc.Visible = true;
            this.colDesc.VisibleIndex = 2;
            this.colDesc.Width = 113;
            this.colBarcode2.FieldName = "Barcode";
            this.colBarcode2.Name = "colBarcode2";
            this.colBarcode2.Visible = true;
            this.colBarcode2.VisibleIndex = 3;
            this.colBarcode2.Width = 113;
            this.colOH.FieldName = "OH";
            this.colOH.Name = "colOH";
            this.colOH.Visible = true;
            this.colOH.VisibleIndex = 4;
            this.colOH.Width = 113;
            this.colConsOH.FieldName = "ConsOH";
            this.colConsOH.Name = "colConsOH";
            this.colConsOH.Visible = true;
            this.colConsOH.VisibleIndex = 5;
            this.colConsOH.Width = 113;
            this.colCost1.FieldName = "Cost";
            this.colCost1.Name = "colCost1";
            this.colCost1.Visible = true;
            this.colCost1.VisibleIndex = 6;
            this.colCost1.Width = 113;
            this.colSelling.FieldName = "Selling";
            this.colSelling.Name = "colSelling";
            this.colSelling.Visible = true;
            this.colSelling.VisibleIndex = 7;
            this.colSelling.Width = 113;
            this.colInvGroup2.FieldName = "InvGroup";
            this.colInvGroup2.Name = "colInvGroup2";
            this.colInvGroup2.Visible = true;
            this.colInvGroup2.VisibleIndex = 8;
            this.colInvGroup2.Width = 113;
            this.colInvType2.FieldName = "InvType";
            this.colInvType2.Name = "colInvType2";
            this.colInvType2.Visible = true;
            this.colInvType2.VisibleIndex = 9;
            this.colInvType2.Width = 113;
            this.colInvBrand2.FieldName = "InvBrand";
            this.colInvBrand2.Name = "colInvBrand2";
            this.colInvBrand2.Visible = true;
            this.colInvBrand2.VisibleIndex = 10;
            this.colInvBrand2.Width = 113;
            this.colCreateDate.FieldName = "CreateDate";
            this.colCreateDate.Name = "colCreateDate";
            this.colCreateDate.Visible = true;
            this.colCreateDate.VisibleIndex = 11;
            this.colCreateDate.Width = 113;
            this.colLastActionDate.FieldName = "LastActionDate";
            this.colLastActionDate.Name = "colLastActionDate";
            this.colLastActionDate.Visible = true;
            this.colLastActionDate.VisibleIndex = 12;
            this.colLastActionDate.Width = 127;
            this.panelControl18.Controls.Add(this.chkItemCodesOnly);
            this.panelControl18.Controls.Add(this.pnlGTBCleanup);
            this.panelControl18.Controls.Add(this.btnProcessCanDelete);
            this.panelControl18.Dock = DockStyle.Top;
            this.panelControl18.Location = new Point(0, 0);
            this.panelControl18.Margin = new Padding(3, 2, 3, 2);
            this.panelControl18.Name = "panelControl18";
            this.panelControl18.Size = new Size(1529, 34);
            this.panelControl18.TabIndex = 47;
            this.chkItemCodesOnly.Location = new Point(905, 7);
            this.chkItemCodesOnly.Margin = new Padding(3, 2, 3, 2);
            this.chkItemCodesOnly.Name = "chkItemCodesOnly";
            this.chkItemCodesOnly.Properties.Caption = "Check Itemcodes Only";
            this.chkItemCodesOnly.Size = new Size(128, 19);
            this.chkItemCodesOnly.TabIndex = 269;
            this.chkItemCodesOnly.CheckedChanged += new EventHandler(this.chkItemCodesOnly_CheckedChanged);
            this.pnlGTBCleanup.BorderStyle = BorderStyles.NoBorder;
            this.pnlGTBCleanup.Location = new Point(10, 4);
            this.pnlGTBCleanup.Margin = new Padding(3, 2, 3, 2);
            this.pnlGTBCleanup.Name = "pnlGTBCleanup";
            this.pnlGTBCleanup.Size = new Size(889, 24);
            this.pnlGTBCleanup.TabIndex = 222;
            this.btnProcessCanDelete.Dock = DockStyle.Right;
            this.btnProcessCanDelete.Location = new Point(1392, 2);
            this.btnProcessCanDelete.Margin = new Padding(3, 2, 3, 2);
            this.btnProcessCanDelete.Name = "btnProcessCanDelete";
            this.btnProcessCanDelete.Size = new Size(135, 30);
            this.btnProcessCanDelete.TabIndex = 221;
            this.btnProcessCanDelete.Text = "Process Inventory";
            this.btnProcessCanDelete.Click += new EventHandler(this.btnProcessCanDelete_Click);
            this.panelControl17.Controls.Add(this.btnDeleteFromInventory);
            this.panelControl17.Dock = DockStyle.Bottom;
            this.panelControl17.Location = new Point(0, 745);
            this.panelControl17.Margin = new Padding(3, 2, 3, 2);
            this.panelControl17.Name = "panelControl17";
            this.panelControl17.Size = new Size(1529, 29);
            this.panelControl17.TabIndex = 46;
        }
    }
}
