/*
 * Drives the editing events of an inventory item screen. The item group choice shows or hides the
 * firearm and ammunition fields and sets the serialised flag. Tab changes load each page's data
 * when it is opened, and leaving the code or barcode box checks for duplicates. Cost, price and
 * tax edits recalculate gross profit and markup, while a timer blinks any percentage flagged in
 * error. Label buttons print plain or per-serial labels. The warehouse grid lets the user check
 * one destination row and delete another, moving its quantities inside a transaction before the
 * row is removed; the grid handlers share SelectedRow for this.
 */
#define TRIAL
#define PRO

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FeroxDataLib;
using ferox;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using FeroxLabel;
using DevExpress.XtraTab;
using DevExpress.XtraGrid.Views.Base;
using System.Transactions;
using FeroxAccount.Classes.TaxTypes;

namespace MiraLin
{
    public partial class ctrlInventoryDetails : DevExpress.XtraEditors.XtraUserControl
    {
        private void cmbItemGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The group is compared exactly, without trimming, against the configured firearms
            // group. Only the firearms and fallback branches touch chkSerial, so choosing
            // ammunition leaves the serial checkbox and tab as they were.
            if (cmbItemGroup.EditValue.ToString() == FirearmsDL.GetFirearmsInventoryGroup())
            {
                chkSerial.Checked = true;
                tabSerialNo.PageVisible = true;
                cmbItemCalibre.Visible = true;
                lblCalibre.Visible = true;
                cmbItemAction.Visible = true;
                lblAction.Visible = true;
            }
            else if (cmbItemGroup.EditValue.ToString().ToUpper().Trim() == "AMMUNITION")
            {
                cmbItemCalibre.Visible = true;
                lblCalibre.Visible = true;
                cmbItemAction.Visible = false;
                lblAction.Visible = false;
            }
            else
            {
                chkSerial.Checked = false;
                tabSerialNo.PageVisible = false;
                cmbItemCalibre.Visible = false;
                lblCalibre.Visible = false;
                cmbItemAction.Visible = false;
                lblAction.Visible = false;
            }
        }

        private void cmbItemGroup_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            var SelectedGroup = cmbItemGroup.EditValue.ToString();
            SetItemCombos(SelectedGroup);
        }

        void SetItemCombos(string SelectedGroup)
        {
            //Compare with dealer config Firearm Group
            var FADealerGroup = FirearmsDL.GetFirearmsInventoryGroup();
            // A result of zero means the trimmed names are equal. For example, " Firearms "
            // against "Firearms" matches here, where the exact comparison in the index-changed
            // handler would not.
            int CStrings = FADealerGroup.Trim().CompareTo(SelectedGroup.Trim());

            if (CStrings == 0)
            {
                // The flag is written to whichever item object is being edited: NewItem while
                // adding, CurrentItem otherwise.
                if (IsNew)
                {
                    NewItem.Serialised = true;
                }
                else
                {
                    CurrentItem.Serialised = true;
                }
                tabSerialNo.PageVisible = true;
                cmbItemCalibre.Visible = true;
                lblCalibre.Visible = true;
                cmbItemAction.Visible = true;
                lblAction.Visible = true;
            }
            else if ((SelectedGroup.ToUpper().Trim()) == "AMMUNITION")
            {
                cmbItemCalibre.Visible = true;
                lblCalibre.Visible = true;
                cmbItemAction.Visible = false;
                lblAction.Visible = false;
            }
            else
            {
                // Only a new item has its serialised flag cleared; an existing item keeps whatever
                // flag it already had when moved out of the firearms group.
                if (IsNew)
                {
                    NewItem.Serialised = false;
                }
                tabSerialNo.PageVisible = false;
                cmbItemCalibre.Visible = false;
                lblCalibre.Visible = false;
                cmbItemAction.Visible = false;
                lblAction.Visible = false;
            }
        }

        void tabAssembly_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            //Remve all controls if user is changing tab
            for (var i = 0; i < pnlBackOrders.Controls.Count; i++)
            {
                pnlBackOrders.Controls.RemoveAt(i);
            }

            // The switch below keys on the page caption text, so each case string must match the
            // caption exactly. "Costing && Pricing" uses the doubled ampersand that stands for one
            // displayed ampersand.
            var TabIndex = tcInventory.SelectedTabPageIndex;
            switch (tcInventory.SelectedTabPage.Text)
            {
                case "Item Info":
                    break;
                case "Aliases":
                    LoadAliases();
                    break;
                case "Costing && Pricing":
                    //Add GPMU
                    CalcGPMU();
                    break;
                case "Print Labels":
                    break;
                case "Warehouse":
                    LoadWarehouses();
                    break;
                case "Notes":
                    break;
                case "History":
                    break;
                case "Statistics":
                    SetUpChart();
                    break;
                case "BackOrders":
                    // The back-order control is docked and filled before it is placed in the panel
                    // that was emptied at the top of this handler.
                    InvBOCTL.Dock = DockStyle.Fill;
                    InvBOCTL.LoadBackOrders(_Partnumber);
                    pnlBackOrders.Controls.Add(InvBOCTL);
                    break;
                case "Image":
                    break;
                case "Serial #":
                    string inventorygroup = CurrentItem.InventoryGroup;
                    var fagroup = FirearmsDL.GetFirearmsInventoryGroup();

                    SerNoCTL.Dock = DockStyle.Fill;
                    SerNoCTL.LoadSerialNumber(_Partnumber);
                    // Both the firearm flag and the integrity button use a case-insensitive match
                    // between the item's group and the firearms group.
                    SerNoCTL.IsFirearm = inventorygroup.ToUpper() == fagroup.ToUpper();
                    pnlSerialNo.Controls.Add(SerNoCTL);

                    //Check Integrity
                    btnFAIntegrityCheck.Visible = inventorygroup.ToUpper() == fagroup.ToUpper();
                    break;
                case "Assembly Items":
                    // A fresh data context and list are created on every visit, so the assembly
                    // grid always shows rows re-read from the database, matched case-insensitively
                    // on the assembly part number and ordered by component part number.
                    AssemblyList = new List<FeroxDataLib.InventoryAssembly>();
                    FDBAss = new FeroxDataLib.FeroxDataContext();

                    AssemblyList = FDBAss.InventoryAssemblies.Where(x => x.AssPartNumber.ToUpper() == _Partnumber.ToUpper()).OrderBy(x => x.PartNumber).ToList();
                    bsInventoryAssembly.DataSource = AssemblyList;
                    LoadScanLine();
                    break;
            }

        }

        private void txtPartnumber_Leave(object sender, EventArgs e)
        {
            // The duplicate check runs only while adding an item, because an existing item's own
            // code would always be found.
            if (IsNew)
            {
                try
                {
                    var IsInInv = InventoryDLLINQ.GetInventoryIsInInv(txtPartnumber.Text.Trim());
                    // On a duplicate, the box is cleared and focus is sent back so the user must
                    // enter another code before moving on.
                    if (IsInInv)
                    {
                        XtraMessageBox.Show("The Item Code is already in the Inventory. Please enter another Item Code", "Duplicate Item", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPartnumber.Text = "";
                        txtPartnumber.Select();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void txtBarcode_Leave(object sender, EventArgs e)
        {
            try
            {
                // The barcode is checked only when the item has been marked as changed; otherwise
                // leaving the box does nothing.
                if (ItemChanged)
                {
                    if (InventoryDLLINQ.GetInventoryIsBarcodeInInv(txtBarcode.Text.Trim()))
                    {
                        XtraMessageBox.Show("The Barode is already in the Inventory. Please enter another Barcode", "Duplicate Item", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtBarcode.Text = "";
                        txtBarcode.Select();
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        private void btnDuplicateAddNew_Click(object sender, EventArgs e)
        {
        }

        private void btnTask_Click(object sender, EventArgs e)
        {
            Form frm = new FeroxTasks.frmTask() { TopMost = false };
            ((FeroxTasks.frmTask)frm).iAction = 1;
            ((FeroxTasks.frmTask)frm).iTransactionType = "INVENTORY";
            ((FeroxTasks.frmTask)frm).iTransactionNumber = txtPartnumber.Text.Trim();
            ((FeroxTasks.frmTask)frm).iCustSupNumber = "";
            // The task name is capped at 25 characters. A 30-character description passes its
            // first 25 characters untrimmed, while a shorter one is trimmed.
            if (txtDescription.Text.Length > 25)
            {
                ((FeroxTasks.frmTask)frm).iName = txtDescription.Text.Substring(0, 25);
            }
            else
            {
                ((FeroxTasks.frmTask)frm).iName = txtDescription.Text.Trim();
            }
            ((FeroxTasks.frmTask)frm).IsfromMainTask = false;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.FormBorderStyle = FormBorderStyle.FixedDialog;
            frm.BringToFront();
            // The task form is opened modeless with Show, so this handler returns straight away
            // and the screen stays usable.
            frm.Show();
        }

        private void btnCreateBarcode_Click(object sender, EventArgs e)
        {
            var result = XtraMessageBox.Show("Continue to create a new barcode?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                var Itemcode = txtPartnumber.Text.Trim();
                var Barcode = txtBarcode.Text.Trim();
                CreateBarcodes.CreateNewBarcode(Barcode, Itemcode);
                // The detail is reloaded for _Partnumber rather than the text box value, so the
                // new barcode appears as stored.
                LoadInvDetail(_Partnumber);
            }
        }

        private void chkImported_CheckedChanged(object sender, EventArgs e)
        {
            pnlImported.Visible = chkImported.Checked;
        }

        private void txtStandardCost_EditValueChanged(object sender, EventArgs e)
        {
            // Each cost, price and tax edit recomputes the profit figures straight away, so the
            // Costing and Pricing fields follow every keystroke.
            CalcGPMU();
        }

        private void txtLastReceivedCost_EditValueChanged(object sender, EventArgs e)
        {
            CalcGPMU();
        }

        private void txtRetailPrice_EditValueChanged(object sender, EventArgs e)
        {
            CalcGPMU();
        }

        private void txtWholesalePrice_EditValueChanged(object sender, EventArgs e)
        {
            CalcGPMU();
        }

        private void cmbTaxType_EditValueChanged(object sender, EventArgs e)
        {
            CalcGPMU();
        }

        private void tmrGP_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while the four fields are updated and restarted at the end, so
            // ticks cannot overlap.
            tmrGP.Enabled = false;
            if (GPPError)
            {
                // While an error flag is set, each tick flips the field's visibility, which makes
                // it blink. Once the flag clears, the field is forced visible, so it cannot stay
                // hidden after a blink.
                txtSTGPPerc.Visible = (txtSTGPPerc.Visible ? false : true);
            }
            else
            {
                txtSTGPPerc.Visible = true;
            }

            if (LCGPPError)
            {
                txtRLCGPPerc.Visible = (txtRLCGPPerc.Visible ? false : true);
            }
            else
            {
                txtRLCGPPerc.Visible = true;
            }


            if (WSGPPError)
            {
                txtWSSGPPerc.Visible = (txtWSSGPPerc.Visible ? false : true);
            }
            else
            {
                txtWSSGPPerc.Visible = true;
            }

            if (WSLGPPError)
            {
                txtWSLCGPPerc.Visible = (txtWSLCGPPerc.Visible ? false : true);
            }
            else
            {
                txtWSLCGPPerc.Visible = true;
            }
            tmrGP.Enabled = true;
        }

        private void btnPrintLabels_Click(object sender, EventArgs e)
        {
            var result = XtraMessageBox.Show("Continue to Print Labels?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                var itemCode = CurrentItem.PartNumber.Trim();
                var barCode = CurrentItem.Barcode.Trim();
                var Description = CurrentItem.Description.Trim();
                double PrintQty = 0;
                bool SerialItem = false;

                PrintQty = Convert.ToDouble(spinEdtLabelQty.Value);
                SerialItem = chkSerial.Checked;

                //Print label as normal if this is not a serial  Item
                if (!SerialItem)
                {
                    // The quantity comes from the spin editor as a double and is cast to int for
                    // the print call, with the logo and the first label size taken from ThisPar.
                    FALabels.PrintGeneralLabelByBC(barCode, Convert.ToInt32(PrintQty), chkPrintPrice.Checked, ThisPar.LogoLabels.ToArray(), Convert.ToInt32(ThisPar.Label1Width), Convert.ToInt32(ThisPar.Label1Height), chkSpecialPrice.Checked);
                }
            }
        }

        private void btnPrintSerialLabels_Click(object sender, EventArgs e)
        {
            var result = XtraMessageBox.Show("Continue to Print Labels?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // Nothing happens unless at least one row is selected in the serial label grid.
                if (gvSerialLables.SelectedRowsCount == 0) { return; }
                var rows = gvSerialLables.GetSelectedRows();

                for (int i = 0; i < rows.Length; i++)
                {
                    var rHandle = rows[i];

                    // Group rows carry no serial data and are skipped; each selected data row
                    // prints one label.
                    if (!gvSerialLables.IsGroupRow(rHandle))
                    {
                        var SerNo = gvSerialLables.GetRowCellValue(rHandle, "SerialNumber").ToString().Trim();
                        var FAID = Convert.ToInt32(gvSerialLables.GetRowCellValue(rHandle, "FARegID").ToString().Trim());

                        //Check if the serial nr is here
                        if (FAID > 0 && General.IsNumeric(FAID.ToString()))
                        {
                            FALabels.PrintSerialLabel(FAID, ThisPar.LogoLabels.ToArray(), Convert.ToInt32(ThisPar.Label1Width), Convert.ToInt32(ThisPar.Label1Height), chkPrintPrice.Checked, chkSpecialPrice.Checked);  //50,35
                        }
                        else
                        {
                            FALabels.PrintSerialLabelNONFA(SerNo.Trim(), ThisPar.LogoLabels.ToArray(), Convert.ToInt32(ThisPar.Label1Width), Convert.ToInt32(ThisPar.Label1Height), chkPrintPrice.Checked, chkSpecialPrice.Checked);  //50,35
                        }

                    }
                }
            }
        }

        private void gvInvWarehouses_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var gView = sender as GridView;
            if (gView.FocusedColumn.FieldName == "colDelete")
            {
                // The focused row must be an ItemInvWarehouse for this cast to succeed; its Select
                // flag marks the destination warehouse.
                var SelectedWH = (bool)((Inventories.ItemInvWarehouse)gView.GetFocusedRow()).Select;
                var key = new object();
                key = !SelectedWH;
                // The delete button in a row is refused while that row is checked, because the
                // checked row is the destination and cannot be removed. The editor is shared by
                // all rows, so only the focused row's editor is cancelled.
                e.Cancel = !(bool)key;
            }
        }

        private void gvInvWarehouses_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // SelectedRow is updated on focus change, cell click and row click, so the delete
            // button acts on whichever row the user touched last.
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvInvWarehouses_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvInvWarehouses_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void bbtnDeleteWarehouse_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            bsItemInvWarehouse.EndEdit();  //Ensures the datasource is updated first.
            // More than one warehouse row is needed so that one can receive the stock while
            // another is removed.
            var CheckSourceWH = bsItemInvWarehouse.Count;
            var SelectedCount = 0;
            double OnHandQty = 0;
            double OnOrderQty = 0;
            int ID;
            double ConsignQty = 0;
            int RecID = 0;
            double WHOHQty = 0;
            double WHOOQty = 0;
            double WHConsOHQty = 0;
            var WarehouseFrom = "";
            var WarehouseTo = "";

            // This pass counts the checked rows and copies the checked row's name, ID and
            // quantities into the WarehouseFrom and WH variables, which form the destination
            // totals.
            for (int i = 0; i < gvInvWarehouses.DataRowCount; i++)
            {
                var SelectedWH = (bool)gvInvWarehouses.GetRowCellValue(i, "Select");
                if (SelectedWH)
                {
                    WarehouseFrom = (string)gvInvWarehouses.GetRowCellValue(i, "Warehouse");
                    RecID = (int)gvInvWarehouses.GetRowCellValue(i, "ID");
                    WHOHQty = (double)gvInvWarehouses.GetRowCellValue(i, "OnHandQty");
                    WHOOQty = (double)gvInvWarehouses.GetRowCellValue(i, "OnOrderQty");
                    WHConsOHQty = (double)gvInvWarehouses.GetRowCellValue(i, "ConsOHqty");
                }
                SelectedCount += (SelectedWH ? 1 : 0);
            }

            if (CheckSourceWH > 1 && SelectedCount == 1)
            {
                // The row to delete is the last touched row, and it must not be the checked
                // destination row.
                bool SelectedWH = (bool)gvInvWarehouses.GetRowCellValue(SelectedRow, "Select");
                if (!SelectedWH)
                {

                    var result = XtraMessageBox.Show("Continue to remove the selected Warehouse?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        try
                        {
                            WarehouseTo = (string)gvInvWarehouses.GetRowCellValue(SelectedRow, "Warehouse");
                            ID = (int)gvInvWarehouses.GetRowCellValue(SelectedRow, "ID");
                            OnHandQty = (double)gvInvWarehouses.GetRowCellValue(SelectedRow, "OnHandQty");
                            OnOrderQty = (double)gvInvWarehouses.GetRowCellValue(SelectedRow, "OnOrderQty");
                            ConsignQty = (double)gvInvWarehouses.GetRowCellValue(SelectedRow, "ConsOHqty");

                            using (var scope = new TransactionScope())
                            {
                            // Each destination quantity is set to its own value plus the deleted
                            // row's value. For example, destination on-hand 10 and deleted on-hand
                            // 4 sets the destination to 14; on-order and consignment quantities
                            // are added the same way.
                            InventoryDL.UpdateInventoryWarehouseOOQtySET(_Partnumber, Convert.ToDouble(WHOOQty + OnOrderQty), WarehouseFrom.Trim());
                            InventoryDL.UpdateInventoryWarehouseQtyOHNewQty(_Partnumber, Convert.ToDouble(WHOHQty + OnHandQty), WarehouseFrom.Trim());
                            InventoryDL.UpdateInventoryWarehouseQtyOHNewQtyCons(_Partnumber, Convert.ToDouble(WHConsOHQty + ConsignQty), WarehouseFrom.Trim());

                            // Serial numbers are only reassigned between the two warehouses when
                            // the item is serialised.
                            if (InventoryDL.IsSerialInvItem(_Partnumber))
                            {
                                InventoryDL.UpdateInvSerialNumWHFromWH(WarehouseFrom.Trim(), WarehouseTo, _Partnumber);
                            }

                            //Remove Aliases
                            if (InventoryDLLINQ.IsAliasesEnabled() && CurrentItem.LotSize == true)
                            {
                                Inventories.RemoveAliasesFromWarehouse(_Partnumber, WarehouseTo, WarehouseFrom);
                                LoadAliases();
                            }

                            // Deleted last, after quantities, serials and aliases have moved. If
                            // any call throws, the changes are rolled back, the delete and the
                            // audit entry are skipped, and a message is shown.
                            InventoryDL.DeleteFromInventoryWH(ID);
                            scope.Complete();
                            }

                            // The audit entry is written only after the transaction completes,
                            // recording the removed warehouse name.
                            Loging.Log(DateTime.Now, ferox.PubClass.PUserName,
                            FeroxDataLib.AuditTrail.FunctionType.Inventory, FeroxDataLib.AuditTrail.ActionType.WarehouseDeleted,
                                _Partnumber, FeroxDataLib.AuditTrail.ObjectType.Inventory, _Partnumber, "", WarehouseTo, "Inventory Detail");

                            // The grid is reloaded so the deleted row disappears and the
                            // destination shows its new totals.
                            LoadWarehouses();
                        }
                        catch (Exception)
                        {
                            XtraMessageBox.Show("The Warehouse could not be removed.", "Warehouse", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    XtraMessageBox.Show("You cannot remove the selected warehouse. Please select another warehouse.", "Warehouse", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else if (CheckSourceWH == 1)
            {
                XtraMessageBox.Show("Only 1 Warehouse available. You cannot remove this warehouse. Please add another warehouse before removing this warehouse.", "Warehouse", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (SelectedCount > 1)
            {
                XtraMessageBox.Show("Please select only 1 warehouse to transfer to.", "Warehouse", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (SelectedCount == 0)
            {
                XtraMessageBox.Show("Please select a warehouse to transfer stock to.", "Warehouse", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void gvInvWarehouses_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var gView = sender as GridView;
            // Negative row handles, such as group rows, are ignored.
            if (e.RowHandle >= 0)
            {
                if (e.Column.FieldName == "Select")
                {
                    // BeginUpdate and EndUpdate wrap the changes so the grid repaints once after
                    // all rows are updated.
                    gView.BeginUpdate();
                    bool IsChecked = (bool)e.Value;
                    var RecID = (int)gView.GetRowCellValue(e.RowHandle, "ID");
                    // Checking a row unchecks every row with a different ID, so at most one
                    // warehouse is checked as the destination. Unchecking a row leaves the other
                    // rows unchanged.
                    if (IsChecked)
                    {
                        //de-select all other selected row.
                        for (int i = 0; i < gView.DataRowCount; i++)
                        {
                            if (RecID != (int)gView.GetRowCellValue(i, "ID"))
                            {
                                gView.SetRowCellValue(i, "Select", false);
                            }
                        }
                    }
                    gView.RefreshData();
                    gView.Focus();
                    gView.EndUpdate();
                }
            }
        }
        
        private void btnMinimumSelling_Click(object sender, EventArgs e)
        {
            //Fill Pricing 3 textboxes
            txtMinSelling.Text = InventoryDL.GetInventoryMinimumSelling(_Partnumber).ToString("N2");
            var TaxType = cmbTaxType.Text;
            // Single requires exactly one tax type whose name matches the combo text; no match or
            // several matches throw.
            decimal TaxPercentage = Convert.ToDecimal(TaxTypeList.Where(x => x.TType == TaxType).Select(x => x.Percentage).Single());
            // Values default to 1 when a box is empty, which keeps the divisions below from
            // dividing by zero.
            double StandardCost = 1;
            double MarkupMinimum = 1;
            double SellingMinimum = 1;

            if (txtStandardCost.Text.ToString() != "")
            {
                StandardCost = Math.Round(Convert.ToDouble(txtStandardCost.Text.ToString()), 2);
            }
            if (txtMinSelling.Text.ToString() != "")
            {
                SellingMinimum = Math.Round(Convert.ToDouble(txtMinSelling.Text.ToString()), 2);
                // Tax is removed from the tax-inclusive price. For example, at 15% tax, 115 gives
                // 115 / 1.15 = 100, so value is 15 and SellingMinimum becomes 100.
                var value = SellingMinimum - (SellingMinimum / ((Convert.ToDouble(TaxPercentage) / 100) + 1));
                SellingMinimum = Math.Round(SellingMinimum - value, 2);
            }
            // Continuing with selling 100 and cost 80, GP% is (100 - 80) / 100 * 100 = 20 and
            // markup is (100 - 80) / 80 * 100 = 25.
            double GPPercMIN = Math.Round((SellingMinimum - StandardCost) / SellingMinimum * 100, 2); //(Selling - COST) / Selling * 100")    GP%
            double MarkupMIN = Math.Round((SellingMinimum - Convert.ToDouble(StandardCost)) / Convert.ToDouble(StandardCost) * 100, 2); //(Selling - COST) / COST * 100")     MARKUP%

            txtSTGPPercMin.Text = Math.Round(GPPercMIN, 2).ToString("N2");
            txtSTMarkupMin.Text = Math.Round(MarkupMIN, 2).ToString("N2");
        }

        private void btnChangeItemCode_Click(object sender, EventArgs e)
        {
            // The ordinal comparison trims only the item's group, so the configured firearms group
            // must match it exactly, including case.
            if (string.Compare(FirearmsDL.GetFirearmsInventoryGroup(), CurrentItem.InventoryGroup.Trim(), StringComparison.Ordinal) == 0)
            {
                XtraMessageBox.Show("You are not allowed to change a Firearms Itemcode. Please add a new Itemcode and transfer a serialnumber to the new Itemcode.", "Edit Itemcode", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                var frm = new frmChangeItemcode();
                frm.txtDescription.Text = txtDescription.Text.Trim();
                frm.CurrentDescription = txtDescription.Text.Trim();
                frm.txtPartnumber.Text = txtPartnumber.Text.Trim();
                frm.CurrentItemCode = txtPartnumber.Text.Trim();
                frm.ShowDialog();
                // The detail is reloaded under the new code only when the dialog returns OK with a
                // non-empty new code; a cancel leaves the screen as it was.
                if (frm.DialogResult == DialogResult.OK && frm.NewItemCode != "")
                {
                    LoadInvDetail(frm.NewItemCode);
                }
            }
        }


    }
}
