/*
 * Adds a supplier's back-ordered items to the purchase order being captured, and saves the order
 * with its stock, back-order and supplier effects. CheckItemsOnBONotOrdered groups the chosen
 * back-order lines into one OrderLine per part and alias. It also adds one OrderLineBO for each
 * source line. btnSave_Click reads the UI state and asks every warehouse question through
 * PrepareNewLines before it opens one shared transaction. Inside that transaction it reserves the
 * number, inserts the header, runs SaveLines, which calls ProcessNewLine for each line, and posts
 * the pay-on-PO payable and journal. The number pool is marked used only after the transaction
 * succeeds, and a failed save sets SaveFailed, which blocks any later save on this form.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using MelvinixDataLib;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmPurchaseOrders : DevExpress.XtraEditors.XtraForm, IPurchaseOrderForm
    {
        /// <summary>
        /// Offers the current supplier's open back-order lines in a dialog and appends the chosen
        /// ones to the bound order lines and back-order link lines, stamped with the current
        /// PONumber.
        /// </summary>
        private void CheckItemsOnBONotOrdered()
        {
            List<InventoryBackOrderLine> BOLinesNO = new List<InventoryBackOrderLine>();

            // Picks lines that are neither ordered nor placed, belong to ThisSupp, and whose
            // back-order header is not cancelled; the inner join also drops any line that has no
            // header row.
            BOLinesNO = (from Lines in FDB.InventoryBackOrderLines
                         join BOHead in FDB.InventoryBackOrders on Lines.BONumber equals BOHead.BONumber
                         where Lines.Ordered == false && Lines.OrderPlaced == false &&
                         Lines.SupplierID == ThisSupp.SupplierNumber && BOHead.Cancelled == false
                         select Lines).ToList();

            // With no matching lines no dialog is shown and the order is left unchanged.
            if (BOLinesNO.Count > 0)
            {
                frmSupplierBackorderItems frmBOItems = new frmSupplierBackorderItems();
                frmBOItems.BOLinesNO = BOLinesNO;
                frmBOItems.SupplierName = ThisSupp.SupplierName;
                frmBOItems.ShowDialog();

                // Only OK adds anything; BOLinesToOrder holds the user's selection, which may be a
                // subset of BOLinesNO.
                if (frmBOItems.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // Refreshed here so the tax percentage lookup for each new line uses the
                    // current tax types.
                    TaxTypeList = melvinix.PubClass.MyTaxTypes.ToList();
                    List<InventoryBackOrderLine> myBOLines = new List<InventoryBackOrderLine>();
                    myBOLines = frmBOItems.BOLinesToOrder;
                    List<InventoryBackOrderLine> GroupItems;

                    // One order line per part and alias pair. For example, part P back-ordered on
                    // two back-orders with RequiredQty 3 and 2 gives one OrderLine with Quantity 5
                    // and BOQty 5. The second loop then adds two OrderLineBO rows of 3 and 2.
                    foreach (var Items in myBOLines.GroupBy(x => new { x.PartNumber, x.AliasItemcode }).ToList())
                    {
                        GroupItems = new List<InventoryBackOrderLine>();
                        // Re-selects the group's own members; GroupItems[0] supplies the
                        // descriptive fields shared by the group.
                        GroupItems = myBOLines.Where(x => x.AliasItemcode == Items.Key.AliasItemcode && x.PartNumber == Items.Key.PartNumber).ToList();

                        OLine = new OrderLine();
                        bsOrderLine.AddNew();
                        {
                            // AddNew appends a row to the binding source and makes it current, so
                            // the fields are set on the object the grid shows and the save later
                            // reads from bsOrderLine.List.
                            OLine = (OrderLine)bsOrderLine.Current;

                            OLine.OrderNumber = PONumber;
                            OLine.PartNumber = GroupItems[0].PartNumber;
                            OLine.Description = GroupItems[0].Description;
                            OLine.Quantity = GroupItems.Sum(x => x.RequiredQty);

                            //Need to calculate Local and International Cost Of Items
                            double COSTOFITEM = MelvinixDataLib.InventorySupplierDL.GetSupplierCost(GroupItems[0].PartNumber, OH.SupplierNumber);
                            // Uses the supplier's cost when it is above zero, otherwise the item's
                            // last received cost, then passes it through RoundUpCost. For example,
                            // a supplier cost of 0 and a last received cost of 12.5 price the line
                            // from 12.5.
                            OLine.Price = RoundUpCost(COSTOFITEM > 0 ? COSTOFITEM : Convert.ToDouble(MelvinixDataLib.InventoryDLLINQ.GetLastReceivedCostInventory(GroupItems[0].PartNumber)));
                            OLine.Total = OLine.Quantity * OLine.Price;
                            // International figures are the local ones divided by the header
                            // exchange rate; Price 150 at ExchRate 15 gives IntPrice 10.
                            OLine.IntPrice = OLine.Price / OH.ExchRate;
                            OLine.IntTotal = OLine.Total / OH.ExchRate;

                            // A new line has nothing moved or received, so ProcessNewLine later
                            // adds the full Quantity minus GRVQty, here the whole quantity, to
                            // stock on order.
                            OLine.MovementQty = 0;
                            OLine.Warehouse = MelvinixDataLib.InventoryDLLINQ.GetItemWarehouse(GroupItems[0].PartNumber);

                            OLine.GRVComplete = false;
                            OLine.GRVQty = 0;

                            OLine.InventoryType = MelvinixDataLib.InventoryDLLINQ.GetItemInventoryType(GroupItems[0].PartNumber);

                            OLine.BOQty = GroupItems.Sum(x => x.RequiredQty);
                            // A grouped line can come from several back-orders, so it carries no
                            // single number; the individual links are the OrderLineBO rows added
                            // below.
                            OLine.BONumber = "NA";
                            OLine.TAX = MelvinixDataLib.InventoryDLLINQ.GetItemTAXPercentage(GroupItems[0].PartNumber, TaxTypeList);

                            OLine.IsAlias = GroupItems[0].IsAlias;
                            OLine.Colour = GroupItems[0].Colour;
                            OLine.Size = GroupItems[0].Size;
                            OLine.AliasItemcode = GroupItems[0].AliasItemcode;
                        }
                    }


                    // Not grouped: each selected back-order line keeps its own quantity and
                    // number. For an alias item the link records the alias code instead of the
                    // part number.
                    foreach (InventoryBackOrderLine Item in myBOLines)
                    {
                        OrderLineBO BOLine = new OrderLineBO();
                        bsOrderLineBO.AddNew();
                        {
                            BOLine = (OrderLineBO)bsOrderLineBO.Current;
                            BOLine.BONumber = Item.BONumber;
                            BOLine.BOQty = (double)Item.RequiredQty;
                            BOLine.GRVNotified = false;
                            BOLine.OrderNumber = PONumber;
                            BOLine.PartNumber = Item.IsAlias ? Item.AliasItemcode : Item.PartNumber;
                            BOLine.PONotified = false;
                        }
                    }
                }
            }
        }

        private void txtDiscountPerc_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter; the discount is applied only when the user presses it.
            if (e.KeyValue == 13)
            {
                try
                {                    
                    OH.DiscountPerc = Convert.ToDouble(txtDiscountPerc.Text);
                    // Redraws the line grid so it shows the header's new discount.
                    gridVLineItems.RefreshData();
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show((ex.InnerException ?? ex).Message.ToString(), "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }

        /// <summary>
        /// Same Enter handling as txtDiscountPerc_KeyDown, with the same error display.
        /// </summary>
        private void txtDiscountPercInt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                try
                {
                    OH.DiscountPerc = Convert.ToDouble(txtDiscountPercInt.Text);
                    gridVLineItems.RefreshData();
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show((ex.InnerException ?? ex).Message.ToString(), "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }

        // Gathers, for each line, every piece of SQL-derived information the save
        // needs (the warehouse-membership check and its prompt), up front. Nothing
        // here writes to the database.
        private Dictionary<OrderLine, NewLinePrep> PrepareNewLines(IEnumerable<OrderLine> Lines)
        {
            var Prep = new Dictionary<OrderLine, NewLinePrep>();
            // Trimmed once and used both for the membership check and in the prompt text.
            string Wh = OH.WarehouseShortName.Trim();

            foreach (OrderLine Item in Lines)
            {
                NewLinePrep P = new NewLinePrep();
                P.IsNonStock = MelvinixDataLib.InventoryDLLINQ.IsNonStockInvItem(Item.PartNumber);
                // Defaults to true so lines skipped by the check below (blank part, EXTERNAL job,
                // non-stock) take the plain path in ProcessNewLine.
                P.InSelectedWh = true;

                //If this is a General Ledger (external) order, there is nothing in inventory to update.
                if (Item.PartNumber != "" && txtJobNumber.Text != "EXTERNAL" && !P.IsNonStock)
                {
                    //Check if item is in selected warehouse and update accordingly. If not prompt to ask if they want to add it.	
                    P.InSelectedWh = MelvinixDataLib.InventoryDLLINQ.IsItemInWarehouse(Item.PartNumber, Wh);
                    if (!P.InSelectedWh)
                    {
                        var MyResult = XtraMessageBox.Show("Item - " + Item.PartNumber + " - is not in Warehouse - " + Wh + " ? Do you want to add it to selected the warehouse?",
                            "Item Warehouse", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        // Answering No leaves AddToSelectedWh false, so the line's on-order
                        // quantity goes to the warehouse already on the line.
                        P.AddToSelectedWh = (MyResult == System.Windows.Forms.DialogResult.Yes);

                        if (P.AddToSelectedWh)
                        {
                            // The item group and whether that group already exists for this
                            // warehouse are read now, so the transaction only has to write.
                            P.ItemGroup = MelvinixDataLib.InventoryDLLINQ.GetItemCodeGroup(Item.PartNumber);
                            P.GroupInCodes = MelvinixDataLib.InventoryDLLINQ.IsGroupAndWarehouseInCodes(P.ItemGroup, Wh);
                        }
                    }
                }

                // Keyed by the line object; SaveLines looks up Prep[OLine] for every line it
                // saves, so each line passed there must have an entry here.
                Prep[Item] = P;
            }

            return Prep;
        }

        /// <summary>
        /// Saves the order in three stages: UI reads and prompts, then one shared transaction, then
        /// number-pool bookkeeping and reload state once the commit succeeds.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Dictionary<OrderLine, NewLinePrep> Prep;

            // Set when an earlier transaction failed; the reserved number is still held, so this
            // form refuses to save again.
            if(SaveFailed)
            {
                XtraMessageBox.Show("This purchase order could not be saved earlier. Close it (its number is given back) and capture it again.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (XtraMessageBox.Show("Continue to save this Purchase Order?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                return;

            if (IsInternational && !chkPayOnPO.Checked)
            {
                // Answering Yes ticks the box before chkPayOnPO is read below, so the order is
                // saved as pay on PO.
                if (XtraMessageBox.Show("International Supplier is normally paid on purchase order. Do you want to change to POP?", "POP", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    chkPayOnPO.Checked = true;
                }
            }

            // Validate commits any pending editor value, and the EndEdit calls push grid and
            // header edits into the bound objects before the save reads them.
            this.Validate();

            bsOrderHeader.EndEdit();
            bsOrderLine.EndEdit();
            bsOrderLineBO.EndEdit();
            OH = (OrderHeader)bsOrderHeader.Current;

            // Snapshot what the save needs from the UI up front. The pay-on-PO marker
            // and closed/completed flags are also set here.
            bool PayOnPO = chkPayOnPO.Checked;
            // Kept so both failure paths can undo the pay-on-PO flag changes made just below.
            bool WasClosed = OH.Closed;
            bool WasCompleted = OH.Completed;
            if (PayOnPO)
            {
                OH.Closed = true;
                OH.Completed = false;
            }

            IsConsignment = OH.IsConsignment.Value;
            // Lines post only for a new order that has no GRV, and is either open or paid on PO. A
            // new pay-on-PO order is Closed by the lines above, so it still posts through the
            // PayOnPO term.
            bool PostLines = IsNewPO && OH.GRV == false && (OH.Closed == false | PayOnPO == true);

            List<OrderLine> OrderLines = bsOrderLine.List.OfType<OrderLine>().ToList();

            // OriginalNumber drives the saved message if the number changes. NumberSlot starts
            // from PoolField and is replaced when a fresh number is drawn, but it is written back
            // only after a commit.
            string OriginalNumber = PONumber;
            int NumberSlot = PoolField;
            double PayOnPOInclusive = 0;
            int AgeingPeriod = 0;

            // Compute the per-line item prompts and the supplier reads up front, outside
            // the transaction: the "add to selected warehouse?" prompts need a local
            // MessageBox here.
            try
            {
                // PrepareNewLines runs before the transaction opens, so the warehouse prompts run
                // while no lock is held. Prep stays empty when PostLines is false, which is safe
                // because SaveLines runs only when PostLines is true.
                Prep = PostLines ? PrepareNewLines(OrderLines) : new Dictionary<OrderLine, NewLinePrep>();

                if (PayOnPO)
                {
                    AgeingPeriod = MelvinixDataLib.FinancialDLLinq.GetSupplierAgeingPeriodDays(OH.SupplierNumber.Trim(), DateTime.Now);
                    // Bad text in the inclusive box throws here and is reported by the catch below
                    // before anything is written.
                    PayOnPOInclusive = Convert.ToDouble(txtInclusive.Text);
                }
            }
            catch (Exception ex)
            {
                // Nothing has reached the database yet, so only the header flags need restoring.
                OH.Closed = WasClosed;
                OH.Completed = WasCompleted;
                XtraMessageBox.Show("The purchase order was not saved: its item or supplier details could not be read.\r\n\r\n" + ex.Message, "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Every data call below receives conn, so all the writes join the one transaction
                // that is committed or rolled back together.
                SharedTransaction.Run(FDB, (System.Data.SqlClient.SqlConnection conn) =>
                {
                    // New-order number reservation and the header insert (when this is a
                    // new order). For an existing order the number is already fixed and the
                    // header row exists, so this is a plain submit.
                    if (IsNewPO)
                    {
                        // Serialise the number reservation.
                        if (FDB.ExecuteQuery<int>(
                                "DECLARE @r int; EXEC @r = sp_getapplock @Resource = {0}, @LockMode = 'Exclusive', @LockOwner = 'Transaction', @LockTimeout = 20000; SELECT @r;",
                                "Melvinix.NewOrderHeader").Single() < 0)
                            throw new TimeoutException("Another till is busy saving a purchase order. Please try again.");

                        // Reserve the number (skip a clash with an existing order).
                        string Candidate = PONumber;
                        // A blank number, or one already in OrderHeader, draws the next pool
                        // entry, returned as "number,slot". The loop repeats until an unused
                        // number is found, and the lock above stops two saves from taking the same
                        // candidate.
                        while (string.IsNullOrWhiteSpace(Candidate) ||
                               FDB.ExecuteQuery<int>("SELECT COUNT(*) FROM OrderHeader WHERE OrderNumber = {0}", Candidate).Single() > 0)
                        {
                            var pool = MelvinixDataLib.NumberPool.GetNextItemNumber(NumberPool.NumberType.POrder, conn).Split(',');
                            Candidate = pool[0];
                            NumberSlot = Convert.ToInt32(pool[1]);
                        }
                        PONumber = Candidate;
                        // The chosen number is copied onto the header, every order line and every
                        // back-order link before submitting, so all rows carry the same
                        // OrderNumber.
                        OH.OrderNumber = Candidate;
                        foreach (OrderLine OLine in OrderLines) OLine.OrderNumber = Candidate;
                        foreach (OrderLineBO OLineBO in bsOrderLineBO.List.OfType<OrderLineBO>()) OLineBO.OrderNumber = Candidate;

                        // Avoids queuing the header a second time when it is already a pending
                        // insert in the data context.
                        if (!FDB.GetChangeSet().Inserts.Contains(OH))
                            FDB.OrderHeaders.InsertOnSubmit(OH);
                    }
                    // Writes the pending changes, including the new header row, inside the
                    // transaction.
                    FDB.SubmitChanges();

                    if (PostLines)
                    {
                        // Order lines: inventory on-order / alias / supplier history.
                        SaveLines(conn, OrderLines, Prep);

                        // Back-order lines.
                        SaveBOLines(conn, OrderLines);

                        // Recalculate inventory quantity on order from order lines.
                        List<string> distinctParts = OrderLines.Select(x => x.PartNumber).Distinct().ToList();
                        // Recalculated once per distinct part after all lines are saved, so a part
                        // on several lines is totalled from the stored lines.
                        foreach (string Part in distinctParts)
                            MelvinixDataLib.InventoryDL.RecalcOnOrder(Part, conn);
                    }

                    // Pay on PO: create the POPO payable + journal, stamp the age.
                    if (PayOnPO)
                    {
                        // Posts a POPO payable with the header's exclusive, VAT and inclusive
                        // amounts. The inclusive value captured from txtInclusive before the
                        // transaction is also passed.
                        MelvinixDataLib.FinancialDLLinq.InsertAccPayable(OH.SupplierNumber, PONumber, DateTime.Now, "POPO",
                            DateTime.Now, "", DateTime.Now, Convert.ToDouble(OH.Exclusive), Convert.ToDouble(OH.VAT), Convert.ToDouble(OH.Inclusive),
                            DateTime.Now, DateTime.Now, DateTime.Now, "", false, false, false, 0, Convert.ToDecimal(PayOnPOInclusive), false, 0, 0,
                            IsInternational, Convert.ToDouble(OH.InternationalCost), Convert.ToDouble(OH.ExchRate), 0, 0, false, conn);


                        // Journal amount is the negated inclusive total; an inclusive of 1150 is
                        // posted as -1150.
                        MelvinixDataLib.FinancialDLLinq.InsertSupplierJournal(OH.SupplierNumber.Trim(), "Invoice", PONumber, (-Convert.ToDouble(OH.Inclusive)), "PayOnPO",
                            DateTime.Now, false, "POPO", "POPO", 0, melvinix.PubClass.PUserName, false, conn);

                        // Adds the inclusive total to the supplier's ageing period, which was
                        // looked up before the transaction.
                        MelvinixDataLib.FinancialDLLinq.UpdateSupplierAgeingPeriod(OH.SupplierNumber.Trim(), AgeingPeriod, Convert.ToDouble(OH.Inclusive), "+", conn);
                    }
                }, 120);
            }
            catch (Exception ex)
            {
                // The save failed before anything was committed (a lock timeout or any
                // other error) and the transaction rolled back everything. Its
                // purchase-order number was already handed out, so put things back the
                // way they were, keep the number, and make the user close the screen
                // (the number is given back to the pool) before capturing again.
                OH.Closed = WasClosed;
                // SaveFailed and the disabled button together stop a second attempt with the same
                // held number.
                OH.Completed = WasCompleted;
                SaveFailed = true;
                btnSave.Enabled = false;
                XtraMessageBox.Show("The purchase order was not saved, and none of its stock on order, back-order or supplier changes were kept.\r\n\r\nClose it (its number is given back) and capture it again.\r\n\r\n" + ex.Message,
                    "Error Saving Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // Once the order is paid on PO, the close-order button is hidden.
            if (PayOnPO)
                btnCloseOrder.Visible = false;

            if (IsNewPO)
            {
                // The pool slot is recorded only after the commit, so a failed save keeps the slot
                // from before.
                PoolField = NumberSlot;
                try
                {
                    // Marks the reserved number used in the pool only now that the order is
                    // committed.
                    MelvinixDataLib.NumberPool.SetAsUsedPoolNumber(PONumber, NumberSlot, MelvinixDataLib.NumberPool.NumberType.POrder);
                    MelvinixDataLib.NumberPool.CheckPool(MelvinixDataLib.NumberPool.PrefixField.MidPrefix, MelvinixDataLib.NumberPool.NumberField.NowSeven, MelvinixDataLib.NumberPool.NumberType.POrder);
                }
                catch (Exception)
                {
                }
            }

            // Names both numbers when the reservation loop had to replace the one first shown.
            XtraMessageBox.Show(PONumber != OriginalNumber
                ? "Purchase Order Saved.\r\n\r\nNumber " + OriginalNumber + " was already used, so it was saved as " + PONumber + "."
                : "Purchase Order Saved", "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // With IsNewPO false, a later save skips number reservation and line posting, because
            // PostLines needs a new order.
            IsNewPO = false;
            IsSaved = true;
            ExistingOrder(PONumber);
        }

        // Line save phase: items on the purchase order (OrderLines) update the
        // inventory on-order figures, alias-master on-order and supplier purchase
        // history. Runs inside the single shared save transaction and throws on a
        // failed save statement.
        private void SaveLines(System.Data.SqlClient.SqlConnection conn, List<OrderLine> OrderLines, Dictionary<OrderLine, NewLinePrep> Prep)
        {
            // Each line is saved and then processed before the next one, all within the caller's
            // transaction.
            foreach (OrderLine OLineTemp in OrderLines)
            {
                // Assigns the form's OLine field as well, then passes the same object on.
                OLine = OLineTemp;

                //Check to make sure its len is not greater than the database field for description. 
                if (OLine.Description.Length > 49)
                    OLine.Description = OLine.Description.Substring(0, 49);

                // Queues an insert only when no stored row has this OLineID; existing lines are
                // just updated by SubmitChanges.
                if (FDB.OrderLines.Where(x => x.OLineID == OLine.OLineID).Select(IL => IL.PartNumber).FirstOrDefault() == null)
                    FDB.OrderLines.InsertOnSubmit(OLine);
                // Submitted per line so the row exists before ProcessNewLine's statements, such as
                // UpdateOrderLineWH, act on it by order number and part.
                FDB.SubmitChanges();

                // Throws KeyNotFoundException if the line had no entry from PrepareNewLines.
                ProcessNewLine(OLine, Prep[OLine], conn);
            }
        }

        // ---------------------------------------------------------------------
        // Process New Line: for one saved order line, update inventory on-order
        // (plus adding the item to the selected warehouse), re-write alias
        // on-order, and record the order against the supplier. The line's
        // "is it in the right warehouse" decision was gathered up front by
        // PrepareNewLines, so the warehouse membership check and prompt run
        // before the transaction, not inside it. Only SQL statements run here.
        // ---------------------------------------------------------------------
        private void ProcessNewLine(OrderLine OLine, NewLinePrep P, System.Data.SqlClient.SqlConnection conn)
        {
            // Quantity minus GRVQty is the amount still on order; Quantity 10 with GRVQty 0 adds
            // 10.
            double Qty = OLine.Quantity.Value;
            double Grv = OLine.GRVQty.Value;
            // The line's own warehouse, used when the item is not being added to the order's
            // warehouse.
            string OldWh = OLine.Warehouse;
            string Wh = OH.WarehouseShortName.Trim();

            // If this is a General Ledger (external) order, there is nothing in inventory to update.
            if (OLine.PartNumber != "" && txtJobNumber.Text != "EXTERNAL" && !P.IsNonStock)
            {
                //Add the item to the selected warehouse when the user chose to.
                if (!P.InSelectedWh && P.AddToSelectedWh)
                {
                    // The group must exist for the warehouse before the item's warehouse row is
                    // inserted.
                    if (!P.GroupInCodes)
                        MelvinixDataLib.InventoryDLLINQ.InsertGroupsInCodes(P.ItemGroup, Wh, conn);

                    // Creates the warehouse row at zero stock and adds the on-order amount there.
                    // It then rolls the warehouse figures up to the item total and points the
                    // order line at the new warehouse.
                    MelvinixDataLib.InventoryDL.InventoryWHInsert(OLine.PartNumber, Wh, 0, conn);
                    MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseOOQty(OLine.PartNumber, (Qty - Grv), Wh, "+", conn);
                    MelvinixDataLib.InventoryDL.UpdateInventoryOOQtyFromWarehouse(OLine.PartNumber, conn);
                    MelvinixDataLib.InventoryDL.UpdateOrderLineWH(PONumber, OLine.PartNumber, Wh, conn);
                    if (OLine.IsAlias)
                        Inventories.UpdateAliasOnOrder(OLine.AliasItemcode, (Qty - Grv), conn);
                }
                else
                {
                    // Ordinary path: the on-order amount goes to the line's existing warehouse.
                    // For an alias line the same amount is also added to the alias's on-order
                    // figure.
                    MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseOOQty(OLine.PartNumber, (Qty - Grv), OldWh, "+", conn);
                    MelvinixDataLib.InventoryDL.UpdateInventoryOOQtyFromWarehouse(OLine.PartNumber, conn);
                    if (OLine.IsAlias)
                        Inventories.UpdateAliasOnOrder(OLine.AliasItemcode, (Qty - Grv), conn);
                }

                //Update supplier purchase history / supplier product (visible => also update the supplier product file).
                MelvinixDataLib.InventorySupplierDL.RecordOrder(OLine.PartNumber, OH.SupplierNumber, DateTime.Now, UpdateProductSupplier && chkUpdateProductSupplier.Visible, conn);
            }

            //Update Discontinued Status. On a new order this applies to every line.
            if (IsNewPO)
                MelvinixDataLib.InventoryDL.UpdateInventoryDiscontinued(OLine.PartNumber, conn);
        }
    }
}
