/*
 * Builds and saves a purchase order from the form's bound data. Back-order lines for the current
 * supplier can first be pulled into the order-line and order-line-BO binding sources. On save, the
 * header in OH is committed to the FDB data context first, then each order line, then the
 * back-order links, because the later steps read PONumber and the saved lines. Inventory on-order
 * quantities and, for pay-on-PO orders, supplier accounting entries are then updated. After a
 * save, IsNewPO is cleared and the order is reloaded with ExistingOrder, so later saves skip the
 * new-order steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmPurchaseOrders : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Lets the user pick which of the supplier's outstanding back-order lines to order, then
        /// adds them to the grids only; nothing reaches the database until SaveLines and
        /// SaveBOLines run during a save.
        /// </summary>
        void CheckItemsOnBONotOrdered()
        {
            // The query keeps lines for ThisSupp that are neither ordered nor placed, and whose
            // back-order header is not cancelled; its result replaces this empty list.
            List<MelvinixDataLib.InventoryBackOrderLine> BOLinesNO = new List<MelvinixDataLib.InventoryBackOrderLine>();

            //orders on backorder;
            BOLinesNO = (from Lines in FDB.InventoryBackOrderLines
                         join BOHead in FDB.InventoryBackOrders on Lines.BONumber equals BOHead.BONumber

                         where Lines.Ordered == false && Lines.OrderPlaced == false
                         && Lines.SupplierID == ThisSupp.SupplierNumber
                         && BOHead.Cancelled == false
                         select Lines).ToList();
            // With no candidate lines the method returns without showing any dialog.
            if (BOLinesNO.Count > 0)//Remove duplicates
            {
                // The picker receives all candidates and the supplier name before it opens
                // modally; its BOLinesToOrder holds the subset the user chose.
                frmSupplierBackorderItems f12 = new frmSupplierBackorderItems();
                f12.BOLinesNO = BOLinesNO;
                f12.SupplierName = ThisSupp.SupplierName;
                f12.ShowDialog();
                if (f12.DialogResult == DialogResult.OK)
                {
                    // Refreshed from the shared PubClass so the tax lookup in the loop below uses
                    // the current tax types.
                    TaxTypeList = melvinix.PubClass.MyTaxTypes;

                    List<MelvinixDataLib.InventoryBackOrderLine> BOLinesONO = new List<MelvinixDataLib.InventoryBackOrderLine>();
                    BOLinesONO = f12.BOLinesToOrder;
                    // One order line is made per distinct PartNumber and AliasItemcode pair; for
                    // example, selected lines A/qty 2, A/qty 3 and B/qty 1 give two order lines, A
                    // with Quantity 5 and B with Quantity 1.
                    var sameItems = BOLinesONO.GroupBy(x => new { x.PartNumber, x.AliasItemcode }).ToList();
                    foreach (var item in sameItems)
                    {
                        List<MelvinixDataLib.InventoryBackOrderLine> dupRecords = new List<MelvinixDataLib.InventoryBackOrderLine>();
                        // Holds the same lines as the group; the first one supplies the
                        // descriptive fields for the new order line.
                        dupRecords = BOLinesONO.Where(x => x.AliasItemcode == item.Key.AliasItemcode && x.PartNumber == item.Key.PartNumber).ToList();
                        OLine = new MelvinixDataLib.OrderLine();
                        // AddNew appends a row to bsOrderLine and makes it Current, so the cast
                        // picks up that bound row and the object created just above is discarded.
                        bsOrderLine.AddNew();
                        OLine = (MelvinixDataLib.OrderLine)bsOrderLine.Current;
                        OLine.OrderNumber = PONumber;
                        OLine.PartNumber = dupRecords[0].PartNumber;
                        OLine.Description = dupRecords[0].Description;
                        OLine.Quantity = dupRecords.Sum(x => x.RequiredQty);
                        // Price is the part's last received cost, not a price from the back order.
                        OLine.Price = Convert.ToDouble(MelvinixDataLib.InventoryDLLINQ.GetLastReceivedCostInventory(dupRecords[0].PartNumber));
                        // Total is Quantity times Price, and the international values divide by
                        // OH.ExchRate; for example, Price 100 at ExchRate 20 gives IntPrice 5. OH
                        // must already be set when this runs.
                        OLine.Total = OLine.Quantity * OLine.Price;
                        OLine.IntPrice = OLine.Price / OH.ExchRate;
                        OLine.IntTotal = OLine.Total / OH.ExchRate;
                        OLine.MovementQty = 0;
                        OLine.Warehouse = MelvinixDataLib.InventoryDLLINQ.GetItemWarehouse(dupRecords[0].PartNumber);
                        OLine.GRVComplete = false;
                        OLine.GRVQty = 0;
                        OLine.InventoryType = MelvinixDataLib.InventoryDLLINQ.GetItemInventoryType(dupRecords[0].PartNumber);
                        OLine.BOQty = dupRecords.Sum(x => x.RequiredQty);
                        // A grouped line can cover several back orders, so it carries "NA"; the
                        // per-back-order link is kept in the OrderLineBO rows added below.
                        OLine.BONumber = "NA";
                        OLine.TAX = (double)MelvinixDataLib.InventoryDLLINQ.GetItemTAXPercentage(dupRecords[0].PartNumber, TaxTypeList);
                        OLine.IsAlias = dupRecords[0].IsAlias;
                        OLine.Colour = dupRecords[0].Colour;
                        OLine.Size = dupRecords[0].Size;
                        OLine.AliasItemcode = dupRecords[0].AliasItemcode;


                    }
                    // One OrderLineBO is added per selected back-order line, not per group, so
                    // each back order can later be marked against this purchase order.
                    foreach (var item in BOLinesONO)
                    {
                        //order line BO
                        MelvinixDataLib.OrderLineBO BOLine = new MelvinixDataLib.OrderLineBO();
                        bsOrderLineBO.AddNew();
                        BOLine = (MelvinixDataLib.OrderLineBO)bsOrderLineBO.Current;
                        BOLine.BONumber = item.BONumber;
                        BOLine.BOQty = (double)item.RequiredQty;
                        BOLine.GRVNotified = false;
                        BOLine.OrderNumber = PONumber;
                        // Alias lines are linked by alias code; SaveBOLines matches that value
                        // against AliasItemcode on the order lines.
                        BOLine.PartNumber = item.IsAlias ? item.AliasItemcode : item.PartNumber;
                        BOLine.PONotified = false;
                    }
                }
            }
        }

        private void txtDiscountPerc_KeyDown(object sender, KeyEventArgs e)
        {

            // Key code 13 is Enter, so the discount is only applied when the user presses Enter.
            if (e.KeyValue == 13)
            {
                try
                {
                    // Non-numeric text makes the conversion throw, and the error is shown instead
                    // of changing the discount.
                    OH.DiscountPerc = Convert.ToDouble(txtDiscountPerc.Text);
                    // Refreshing the grid makes the line values pick up the new discount.
                    gridVLineItems.RefreshData();

                }
                catch (Exception ex)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show((ex.InnerException ?? ex).Message.ToString(), "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void txtDiscountPercInt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                try
                {
                    // The international discount box writes the same OH.DiscountPerc field as the
                    // local one.
                    OH.DiscountPerc = Convert.ToDouble(txtDiscountPercInt.Text);
                    gridVLineItems.RefreshData();
                }
                catch (Exception ex)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show((ex.InnerException ?? ex).Message.ToString(), "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Saves the whole order after confirmation. Any exception thrown in this handler itself is
        /// caught and nothing is shown.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            try
            {

                DialogResult dlgresult = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to save this Purchase Order?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dlgresult == DialogResult.Yes)
                {

                    // International suppliers without pay-on-PO get a prompt to switch; answering
                    // No leaves the box unchecked.
                    if (IsInternational)
                    {
                        if (chkPayOnPO.Checked == false)
                        {
                            DialogResult dlgMessageBox = DevExpress.XtraEditors.XtraMessageBox.Show("International Supplier is normally paid on purchase order. Do you want to change to POP?", "POP", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (dlgMessageBox == DialogResult.Yes)
                            {
                                chkPayOnPO.Checked = true;
                            }
                        }
                    }

                    // Validate and EndEdit push pending editor values into the bound header before
                    // OH is read back from the binding source.
                    base.Validate();
                    bsOrderHeader.EndEdit();
                    OH = (MelvinixDataLib.OrderHeader)bsOrderHeader.Current;

                    // A pay-on-PO order is closed at once, which also stops the open-order branch
                    // further down from running.
                    if (chkPayOnPO.Checked == true)
                    {
                        OH.Closed = true;
                        OH.Completed = false;
                    }
                    IsConsignment = (bool)OH.IsConsignment;

                    if (IsNewPO == true)
                    {

                        // Inserting only when no header with this order number exists stops a
                        // repeated save from adding the header twice.
                        var FindIFOrderExists = FDB.OrderHeaders.Where(IH => IH.OrderNumber == OH.OrderNumber).FirstOrDefault();
                        if (FindIFOrderExists == null)
                        {
                            FDB.OrderHeaders.InsertOnSubmit(OH);
                        }

                    }

                    // The header is submitted before any line or back-order link is saved.
                    FDB.SubmitChanges();
                    FDB.GetChangeSet();
                    //=====================================================================
                    //=====================================================================
                    //Normal save
                    if (OH.Closed == false && IsNewPO == true && OH.GRV == false)//Finalize PO must not post anything
                    {
                        // Both of these blocks need a new order with GRV false; because pay-on-PO
                        // sets Closed above, at most one of them runs on a save.
                        SaveLines();
                        SaveBOLines();
                    }
                    //=====================================================================
                    //=====================================================================
                    //When saved automatically closed as it is  POP and new po
                    if (chkPayOnPO.Checked == true && IsNewPO == true && OH.GRV == false)
                    {
                        SaveLines();
                        SaveBOLines();                        
                    }
                    //=====================================================================
                    //=====================================================================

                    if (chkPayOnPO.Checked == true)
                    {
                        // Pay-on-PO posts a payable from the header amounts, a supplier journal
                        // invoice for minus the inclusive total, and matching balance and ageing
                        // updates. This block checks only the checkbox, not IsNewPO. txtInclusive
                        // must hold a number or the conversion throws.
                        MelvinixDataLib.FinancialDLLinq.InsertAccPayable(OH.SupplierNumber, PONumber, DateTime.Now, "POPO", DateTime.Now, "", DateTime.Now, Convert.ToDouble(OH.Exclusive), Convert.ToDouble(OH.VAT), Convert.ToDouble(OH.Inclusive), DateTime.Now, DateTime.Now, DateTime.Now, "", false, false, false, 0, Convert.ToDecimal(txtInclusive.Text), false, 0, 0, IsInternational, Convert.ToDouble(OH.InternationalCost), Convert.ToDouble(OH.ExchRate), 0, 0,false);
                        MelvinixDataLib.FinancialDLLinq.InsertSupplierJournal(OH.SupplierNumber.Trim(), "Invoice", PONumber, -Convert.ToDouble(OH.Inclusive), "PayOnPO", DateTime.Now, false, "POPO", "POPO", 0, melvinix.PubClass.PUserName, false);
                        MelvinixDataLib.FinancialDLLinq.UpdateSupplierBalancePurchases(OH.SupplierNumber.Trim(), -Convert.ToDouble(OH.Inclusive), DateTime.Now);
                        MelvinixDataLib.FinancialDLLinq.UpdateSupplierAgeing(OH.SupplierNumber.Trim(), Convert.ToDouble(OH.Inclusive), "+", DateTime.Now);
                        // The order is already closed here, so the close button is hidden.
                        btnCloseOrder.Visible = false;
                    }
                    //=====================================================================
                    //=====================================================================
                    //Update Purchase Order Pool Number

                    if (IsNewPO)
                        MelvinixDataLib.NumberPool.SetAsUsedPoolNumber(PoolField, MelvinixDataLib.NumberPool.NumberType.Purchase_Order_No);

                    DevExpress.XtraEditors.XtraMessageBox.Show("Purchase Order Saved", "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Clearing IsNewPO makes later saves of this form skip the insert, line and
                    // number-pool steps, and ExistingOrder reloads the saved order.
                    IsNewPO = false;
                    IsSaved = true;
                    ExistingOrder(PONumber);
                }
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Writes each bound order line and then updates inventory for it. Each line is submitted
        /// separately, so if an exception occurs, the lines saved before it stay in the database
        /// and the remaining lines are skipped.
        /// </summary>
        void SaveLines()
        {
            try
            {
                bsOrderLine.EndEdit();

                // The list is copied so the loop works on a snapshot of the binding source's rows.
                List<MelvinixDataLib.OrderLine> lstOrderLines = bsOrderLine.List.OfType<MelvinixDataLib.OrderLine>().ToList();

                foreach (MelvinixDataLib.OrderLine OLine in lstOrderLines)
                {
                    // The form-level OLine field is pointed at the current line; the loop variable
                    // has the same name, so the field needs this.
                    this.OLine = new MelvinixDataLib.OrderLine();

                    this.OLine = OLine;


                    // Descriptions longer than 49 characters are cut to their first 49, so a
                    // 60-character description keeps 49.
                    if (OLine.Description.Length > 49)
                    {
                        OLine.Description = OLine.Description.Substring(0, 49);
                    }

                    // A line is inserted when no stored row has its OLineID; the query selects
                    // PartNumber, so a null result is treated as absent.
                    var FindOrderLine = FDB.OrderLines.Where(x => x.OLineID == OLine.OLineID).Select(IL => IL.PartNumber).FirstOrDefault();
                    if (FindOrderLine == null)
                    {
                        FDB.OrderLines.InsertOnSubmit(OLine);
                    }

                    FDB.SubmitChanges();

                    ProcessNewLine(OLine);
                }

            }
            catch (Exception ex)
            {

                DevExpress.XtraEditors.XtraMessageBox.Show((ex.InnerException ?? ex).Message.ToString(), "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Adds the unreceived quantity of one line to on-order stock: Qty 10 with GRVQty 0 adds
        /// 10, and with GRVQty 4 it adds 6.
        /// </summary>
        void ProcessNewLine(MelvinixDataLib.OrderLine OLine)
        {

            try
            {
                double GRVQty = 0;
                double Qty = (double)OLine.Quantity;
                string warehouse = OLine.Warehouse;
                GRVQty = (double)OLine.GRVQty;
                string InvType = OLine.InventoryType;
                double Total = (double)OLine.Total;

                bool IsNonStockInv = MelvinixDataLib.InventoryDLLINQ.IsNonStockInvItem(OLine.PartNumber);

                // Lines with an empty part number, job number EXTERNAL, or a non-stock item skip
                // the stock updates, though the discontinued update at the end can still run.
                if (OLine.PartNumber != "" && txtJobNumber.Text != "EXTERNAL" && !IsNonStockInv)
                {

                    // The check is against the order header's warehouse, not the line's own
                    // warehouse.
                    bool currentwarehouseresult = MelvinixDataLib.InventoryDLLINQ.IsItemInWarehouse(OLine.PartNumber, OH.WarehouseShortName.Trim());
                    if (currentwarehouseresult == false)
                    {
                        DialogResult dlgresult = DevExpress.XtraEditors.XtraMessageBox.Show("Item - " + OLine.PartNumber + " - is not in Warehouse - " + OH.WarehouseShortName.Trim() + " ? Do you want to add it to selected the warehouse?", "Item Warehouse", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (dlgresult == DialogResult.Yes)
                        {

                            //NEW WAREHOUSE SYSTEM
                            string codegroup = MelvinixDataLib.InventoryDLLINQ.GetItemCodeGroup(OLine.PartNumber);
                            // The item's code group must be linked to the warehouse, so the link
                            // is created first when it is missing.
                            bool checkresult = MelvinixDataLib.InventoryDLLINQ.IsGroupAndWarehouseInCodes(codegroup, OH.WarehouseShortName.Trim());
                            if (checkresult == false)
                            {
                                MelvinixDataLib.InventoryDLLINQ.InsertGroupsInCodes(codegroup, OH.WarehouseShortName.Trim());
                            }

                            // Adding to the header warehouse inserts the item there with zero
                            // stock, raises its on-order quantity, recomputes the item's total
                            // on-order quantity from its warehouses, and moves the order line to
                            // that warehouse.
                            MelvinixDataLib.InventoryDL.InventoryWHInsert(OLine.PartNumber, OH.WarehouseShortName.Trim(), 0);//inserts the part number in selected warehouse
                            MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseOOQty(OLine.PartNumber, Qty - GRVQty, OH.WarehouseShortName.Trim(), "+");
                            MelvinixDataLib.InventoryDL.UpdateInventoryOOQtyFromWarehouse(OLine.PartNumber);
                            MelvinixDataLib.InventoryDL.UpdateOrderLineWH(PONumber, OLine.PartNumber, OH.WarehouseShortName.Trim());
                            if (OLine.IsAlias == true)
                            {
                                Inventories.UpdateAliasOnOrder(OLine.AliasItemcode, Qty - GRVQty);
                            }
                        }
                        else
                        {
                            // If the user declines, the quantity is added to the line's own
                            // warehouse instead.
                            MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseOOQty(OLine.PartNumber, Qty - GRVQty, warehouse, "+");
                            MelvinixDataLib.InventoryDL.UpdateInventoryOOQtyFromWarehouse(OLine.PartNumber);

                            if (OLine.IsAlias == true)
                            {
                                // Alias lines also raise the alias item's on-order quantity.
                                Inventories.UpdateAliasOnOrder(OLine.AliasItemcode, Qty - GRVQty);
                            }
                        }
                    }
                    else
                    {
                        // When the item is already in the header warehouse, the line's own
                        // warehouse still receives the quantity.
                        MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseOOQty(OLine.PartNumber, Qty - GRVQty, warehouse, "+");
                        MelvinixDataLib.InventoryDL.UpdateInventoryOOQtyFromWarehouse(OLine.PartNumber);

                        if (OLine.IsAlias == true)
                        {
                            Inventories.UpdateAliasOnOrder(OLine.AliasItemcode, Qty - GRVQty);
                        }
                    }

                    // When UpdateProductSupplier is set, the item's supplier becomes this order's
                    // supplier.
                    if (UpdateProductSupplier == true)
                    {
                        MelvinixDataLib.InventoryDL.UpdateInventorySupplier(OLine.PartNumber, OH.SupplierNumber.Trim());
                    }
                }
                //IMPORTANT IF IT A NEW ENTERY
                if (IsNewPO == true)
                {
                    // This runs for every line of a new order, including lines that skipped the
                    // stock updates above.
                    MelvinixDataLib.InventoryDL.UpdateInventoryDiscontinued(OLine.PartNumber);
                }

            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show((ex.InnerException ?? ex).Message.ToString(), "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Saves the back-order links and marks the back orders as ordered. btnSave_Click calls it
        /// after SaveLines, and it matches links against the order lines in bsOrderLine.
        /// </summary>
        void SaveBOLines()
        {
            try
            {
                bsOrderLineBO.EndEdit();

                List<MelvinixDataLib.OrderLine> lstOL = bsOrderLine.List.OfType<MelvinixDataLib.OrderLine>().ToList();
                List<MelvinixDataLib.OrderLineBO> lstOLBO = bsOrderLineBO.List.OfType<MelvinixDataLib.OrderLineBO>().ToList();

                foreach (MelvinixDataLib.OrderLineBO ILine in lstOLBO)
                {
                    MelvinixDataLib.OrderLineBO BOLine = new MelvinixDataLib.OrderLineBO();
                    BOLine = ILine;
                    // A link is inserted only when no row with the same part, back-order number
                    // and order number exists.
                    var FindIFBOItemExists = FDB.OrderLineBOs.Any(x => x.PartNumber == BOLine.PartNumber && x.BONumber == BOLine.BONumber && x.OrderNumber == OH.OrderNumber);
                    if (FindIFBOItemExists == false)
                    {
                        FDB.OrderLineBOs.InsertOnSubmit(BOLine);
                    }
                    FDB.SubmitChanges();
                    MelvinixDataLib.OrderLine ol = new MelvinixDataLib.OrderLine();
                    bool isAlias = false;
                    // Matching tries the part number first, then the alias code; if neither
                    // matches, ol stays the fresh OrderLine created above.
                    if (lstOL.Any(x => x.PartNumber == BOLine.PartNumber))
                    {
                        ol = lstOL.Where(x => x.PartNumber == BOLine.PartNumber).FirstOrDefault();
                    }
                    else if (lstOL.Any(x => x.AliasItemcode == BOLine.PartNumber))
                    {
                        ol = lstOL.Where(x => x.AliasItemcode == BOLine.PartNumber).FirstOrDefault();
                        isAlias = true;
                    }

                    double OLQty = (double)ol.Quantity;

                    // Each link is compared with the full line quantity: a line of 5 marks a back
                    // order needing 3 but not one needing 6.
                    if (OLQty >= ILine.BOQty)
                    {
                        if (isAlias)
                        {
                            // The customer name comes from the joined back-order header; with no
                            // match it is null and shows as empty in the header text.
                            string CustomerName = FDB.InventoryBackOrderLines.Where(x => x.AliasItemcode == ILine.PartNumber && x.BONumber == BOLine.BONumber)
                              .Join(FDB.InventoryBackOrders, BOQ => BOQ.BONumber, BOH => BOH.BONumber, (BOQ, BOH) => BOH.CustomerName).FirstOrDefault();

                            // The alias variants update the back-order line by alias code:
                            // supplier, order-created flag, PO number and order quantity, then a
                            // note on the order header.
                            MelvinixDataLib.BOrders.UpdateInventoryBackOrderLineSupplierIDAlias(ol.AliasItemcode, OH.SupplierNumber, ILine.BONumber);
                            MelvinixDataLib.BOrders.UpdateInventoryBackOrderLinePOrderCreatedAlias(ol.AliasItemcode, ILine.BONumber);
                            MelvinixDataLib.BOrders.UpdateInventoryBackOrderLinePOrderNumberAlias(ol.AliasItemcode, ILine.BONumber, PONumber);
                            MelvinixDataLib.BOrders.UpdateOrderLineQtyAlias(ol.AliasItemcode, ILine.BONumber,PONumber, ILine.BOQty);
                            MelvinixDataLib.BOrders.UpdateOrderHeaderType(PONumber, "Item: " + ol.AliasItemcode + " Qty: " + ILine.BOQty + " on Backorder. Customer: " + CustomerName);
                        }
                        else
                        {
                            string CustomerName = FDB.InventoryBackOrderLines.Where(x => x.PartNumber == ILine.PartNumber && x.BONumber == BOLine.BONumber)
                                .Join(FDB.InventoryBackOrders, BOQ => BOQ.BONumber, BOH => BOH.BONumber, (BOQ, BOH) => BOH.CustomerName).FirstOrDefault();

                            MelvinixDataLib.BOrders.UpdateInventoryBackOrderLineSupplierID(ol.PartNumber, OH.SupplierNumber, ILine.BONumber);
                            MelvinixDataLib.BOrders.UpdateInventoryBackOrderLinePOrderCreated(ol.PartNumber, ILine.BONumber);
                            MelvinixDataLib.BOrders.UpdateInventoryBackOrderLinePOrderNumber(ol.PartNumber, ILine.BONumber, PONumber);
                            MelvinixDataLib.BOrders.UpdateOrderLineQty(ol.PartNumber, ILine.BONumber, PONumber, ILine.BOQty);
                            MelvinixDataLib.BOrders.UpdateOrderHeaderType(PONumber, "Item: " + ol.PartNumber + " Qty: " + ILine.BOQty + " on Backorder. Customer: " + CustomerName);
                        }
                    }
                    OLQty = OLQty - ILine.BOQty;
                }

            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show((ex.InnerException ?? ex).Message.ToString(), "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// SelectedRow follows the grid's current row from focus changes, cell clicks and row
        /// clicks.
        /// </summary>
        private void gridVLineItems_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gridVLineItems_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gridVLineItems_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }


    }
}
