/*
 * Manages one purchase order on screen: deleting, editing and receiving lines, closing the order,
 * printing and emailing it, and marking linked customer back orders as ordered. Database writes go
 * through FDB. The delete, update and back order confirmation steps each pass the connection from
 * SharedTransaction.Run to the InventoryDL and BOrders helpers, so all their writes share that one
 * connection. The grid events keep SelectedRow current for the row buttons, while bsOrderLine
 * holds the lines being edited. After receiving goods, confirming back orders or updating,
 * ExistingOrder(PONumber) reloads the order so the form shows what was stored. A failed update
 * sets SaveFailed, which blocks any further update from this form instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Windows.Forms;
using MelvinixDataLib;
using MelvinixPrinting.Classes;
using SupplierStatement = MelvinixPrinting.Classes.SupplierStatement;
using DevExpress.XtraEditors;

namespace MiraLin
{
    public partial class frmPurchaseOrders : DevExpress.XtraEditors.XtraForm, IPurchaseOrderForm
    {
        /// <summary>
        /// Saves the back order links held in bsOrderLineBO for the current order, then copies each
        /// linked back order line onto this purchase order through the BOrders helpers on the given
        /// connection.
        /// </summary>
        private void SaveBOLines(SqlConnection conn, List<OrderLine> OrderLines)
        {
            List<OrderLineBO> BOLnes = bsOrderLineBO.List.OfType<OrderLineBO>().ToList();

            foreach (OrderLineBO BOLine in BOLnes)
            {
                // A link is inserted only if no row with the same PartNumber, BONumber and
                // OrderNumber exists yet, so calling this again does not add duplicate links.
                if (!(from x in FDB.OrderLineBOs
                      where x.PartNumber == BOLine.PartNumber && x.BONumber == BOLine.BONumber && x.OrderNumber == OH.OrderNumber
                      select x).Any())
                {
                    FDB.OrderLineBOs.InsertOnSubmit(BOLine);
                }

                FDB.SubmitChanges();

                bool IsAlias = false;
                // A back order line is matched to an order line by PartNumber first, then by
                // AliasItemcode. IsAlias records which match was used, because the back order
                // tables are then updated through the alias variants of the helpers.
                OrderLine OL = OrderLines.FirstOrDefault(x => x.PartNumber == BOLine.PartNumber);
                if (OL == null)
                {
                    OL = OrderLines.FirstOrDefault(x => x.AliasItemcode == BOLine.PartNumber);
                    IsAlias = OL == null ? false : true;
                }

                if (OL == null)
                    continue;

                // The back order is marked only when this order covers its whole quantity. For
                // example, an order line of 2 against a back order of 3 is skipped and stays
                // unmarked.
                if (OL.Quantity.Value < BOLine.BOQty)
                    continue;

                if (IsAlias)
                {
                    string CustName = (from BOQ in FDB.InventoryBackOrderLines
                                       join BOH in FDB.InventoryBackOrders on BOQ.BONumber equals BOH.BONumber
                                       where BOQ.AliasItemcode == BOLine.PartNumber && BOQ.BONumber == BOLine.BONumber
                                       select BOH.CustomerName).FirstOrDefault();
                    BOrders.UpdateInventoryBackOrderLineSupplierIDAlias(OL.AliasItemcode, OH.SupplierNumber, BOLine.BONumber, conn);
                    BOrders.UpdateInventoryBackOrderLinePOrderCreatedAlias(OL.AliasItemcode, BOLine.BONumber, conn);
                    BOrders.UpdateInventoryBackOrderLinePOrderNumberAlias(OL.AliasItemcode, BOLine.BONumber, PONumber, conn);
                    BOrders.UpdateOrderLineQtyAlias(OL.AliasItemcode, BOLine.BONumber, PONumber, BOLine.BOQty, conn);
                    // The header type text names the item, the quantity and the back order
                    // customer. CustName is null when the join finds no row, and concatenation
                    // then adds nothing after "Customer: ".
                    BOrders.UpdateOrderHeaderType(PONumber, "Item: " + OL.AliasItemcode + " Qty: " + BOLine.BOQty.ToString() + " on Backorder. Customer: " + CustName, conn);
                }
                else
                {
                    string CustName = (from BOQ in FDB.InventoryBackOrderLines
                                       join BOH in FDB.InventoryBackOrders on BOQ.BONumber equals BOH.BONumber
                                       where BOQ.PartNumber == BOLine.PartNumber && BOQ.BONumber == BOLine.BONumber
                                       select BOH.CustomerName).FirstOrDefault();
                    BOrders.UpdateInventoryBackOrderLineSupplierID(OL.PartNumber, OH.SupplierNumber, BOLine.BONumber, conn);
                    BOrders.UpdateInventoryBackOrderLinePOrderCreated(OL.PartNumber, BOLine.BONumber, conn);
                    BOrders.UpdateInventoryBackOrderLinePOrderNumber(OL.PartNumber, BOLine.BONumber, PONumber, conn);
                    BOrders.UpdateOrderLineQty(OL.PartNumber, BOLine.BONumber, PONumber, BOLine.BOQty, conn);
                    BOrders.UpdateOrderHeaderType(PONumber, "Item: " + OL.PartNumber + " Qty: " + BOLine.BOQty.ToString() + " on Backorder. Customer: " + CustName, conn);
                }
            }
        }

        /// <summary>
        /// The focused row, a clicked cell and a clicked row all update SelectedRow, which the
        /// delete and item-code buttons read.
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

        private void bbtnDlete_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // A line that already has received quantity (GRVQty) can't be removed. Any non-zero
            // value blocks the delete.
            if ((double)gridVLineItems.GetRowCellValue(SelectedRow, "GRVQty") != 0)
            {
                XtraMessageBox.Show("Selected line cannot be deleted! Items already recieved (GRV).", "Remove Line", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (XtraMessageBox.Show("Continue to Delete the selected line?", "Remove Line", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            OrderLine DelLine = (OrderLine)bsOrderLine.Current;
            // On a new order the line has not been stored yet, so it is only taken off the binding
            // source. On a saved order, the row is deleted and its stock on order is reduced
            // first.
            if (!IsNewPO)
            {
                try
                {
                    MelvinixDataLib.SharedTransaction.Run(FDB, conn =>
                    {
                        FDB.ExecuteCommand("DELETE FROM OrderLine where OLineID = {0}", DelLine.OLineID);
                        // Reduces the warehouse on-order figure by the outstanding quantity,
                        // Quantity minus GRVQty. Because GRVQty is 0 here, an ordered 10 takes 10
                        // off on order. The item total is then rebuilt from the warehouses and
                        // recalculated.
                        MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseOOQty(DelLine.PartNumber, DelLine.Quantity.Value - DelLine.GRVQty.Value, DelLine.Warehouse, "-", conn);
                        MelvinixDataLib.InventoryDL.UpdateInventoryOOQtyFromWarehouse(DelLine.PartNumber, conn);
                        MelvinixDataLib.InventoryDL.RecalcOnOrder(DelLine.PartNumber, conn);
                    }, 120);
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show("The line was not deleted, and its stock on order was left as it was.\r\n\r\n" + ex.Message,
                                        "Remove Line", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Runs only after the database work succeeded, or when the order is new, so the grid
            // never drops a line that is still stored.
            bsOrderLine.RemoveCurrent();
        }
     

        private void bbtnItemcode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            clsFormView.ViewInventory(gridVLineItems.GetRowCellValue(SelectedRow, "PartNumber").ToString());
        }

        private void gridVLineItems_ShowingEditor(object sender, CancelEventArgs e)
        {
            // BeginInvoke defers the call until the editor has been created and shown.
            // ActiveEditor is then available, and selecting its text means typing replaces the old
            // value.
            this.BeginInvoke(new Action(() =>
            {
                this.gridVLineItems.ActiveEditor.SelectAll();
            }));
        }

        private void btnGRV_Click(object sender, EventArgs e)
        {
            try
            {
                string PONo = OH.OrderNumber.Trim();
                string Sno = OH.SupplierNumber;
                // Opens the goods received form modally, preset to this order, then reloads the
                // order so received quantities and button states are current.
                frmGRVN frmGRV = new frmGRVN();
                frmGRV.GType = MiraLin.Classes.eNums.GRVType.eGRV;
                frmGRV.IsFromTransactionsNew = false;
                frmGRV.IsFromExternal = true;
                frmGRV.SelectedPONumber = PONo;
                frmGRV.ShowDialog();
                ExistingOrder(PONo);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString(), "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reloads the order lines and sets the buttons from their totals. If everything has been
        /// received, the order is marked closed and completed, and the scan line panel is removed.
        /// </summary>
        private void CheckOrderStatus()
        {
            try
            {
                double OrderQty = 0;
                double RecieveQty = 0;
                FDBS = new MelvinixDataLib.MelvinixDataContext();
                OrderLines = new List<OrderLine>();
                OrderLines = (from x in FDB.OrderLines
                              where x.OrderNumber == PONumber
                              select x).ToList();
                bsOrderLine.DataSource = OrderLines;

                List<OrderLine> data = bsOrderLine.List.OfType<OrderLine>().ToList();
                foreach (OrderLine drv in data)
                {
                    OrderQty += (double)drv.Quantity;
                    RecieveQty += (double)drv.GRVQty;
                }

                // Example: ordered 10 + 5 = 15 and received 15 closes the order. Received 0 leaves
                // both Cancel and GRV available. Received 8 leaves only GRV, because a partly
                // received order can't be cancelled.
                if (OrderQty <= RecieveQty)
                {
                    btnCloseOrder.Visible = false;
                    FDBS.ExecuteCommand("UPDATE OrderHeader set Closed = 1, Completed = 1 where OrderNumber = {0}", PONumber);
                    FDBS.GetChangeSet();
                    btnCancel.Visible = false;
                    btnGRV.Visible = false;
                    ISL.Dispose();
                    pnlScanLine.Visible = false;
                    for (int i = pnlScanLine.Controls.Count - 1; i >= 0; i--)
                        pnlScanLine.Controls.RemoveAt(i);
                }
                else
                {
                    if (RecieveQty == 0)
                    {
                        btnCloseOrder.Visible = false;
                        btnCancel.Visible = true;
                        btnGRV.Visible = true;
                    }
                    else if (OrderQty > RecieveQty)
                    {
                        btnCloseOrder.Visible = false;
                        btnCancel.Visible = false;
                        btnGRV.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows the inner exception's message when there is one, since that usually
                // carries the database error.
                XtraMessageBox.Show((ex.InnerException ?? ex).Message.ToString(), "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnTask_Click(object sender, EventArgs e)
        {
            // The order's creating user is added as a recipient only when that user is not the one
            // logged in. The comparison is trimmed and upper-cased, so case and padding do not
            // matter.
            string AdditionalRecipient = "";
            string User = OH.User.ToUpper().Trim();
            if (melvinix.PubClass.PUserName.ToUpper().Trim() != User)
                AdditionalRecipient = User;

            ITaskForm frmFolTask = MiraLin.AppNavigation.CreateTask();
            frmFolTask.TopMost = false;
            frmFolTask.iAction = 1;
            frmFolTask.iTransactionType = "PURCHASE ORDER";
            frmFolTask.iTransactionNumber = OH.OrderNumber.Trim();
            // The counterparty number is prefixed with "SUP/", marking it as a supplier.
            frmFolTask.iCustSupNumber = "SUP/" + OH.SupplierNumber.Trim();
            frmFolTask.AdditionalRecipient = AdditionalRecipient;
            frmFolTask.iName = OH.SupplierName.Trim();
            frmFolTask.IsfromMainTask = false;
            frmFolTask.StartPosition = FormStartPosition.CenterScreen;
            frmFolTask.FormBorderStyle = FormBorderStyle.FixedDialog;
            frmFolTask.BringToFront();
            frmFolTask.Show();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Confirm this telephonic Purchase Order?", "Process", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                ConfirmBOOrderPlaced();
            }
        }
        /// <summary>
        /// Marks every back order linked to this order as ordered with this supplier, inside one
        /// SharedTransaction.Run call. It then offers to text each customer and reloads the order.
        /// It is called after a telephonic confirmation and after emailing.
        /// </summary>
        private void ConfirmBOOrderPlaced()
        {
            // Works on distinct back order numbers, so each customer gets at most one SMS even
            // when several lines share a back order.
            List<string> BONumbers = BOLines.Select(x => x.BONumber).Distinct().ToList();
            List<OrderLine> OrderLines = bsOrderLine.List.OfType<OrderLine>().ToList();

            try
            {
                MelvinixDataLib.SharedTransaction.Run(FDB, conn =>
                {
                    foreach (string BONumber in BONumbers)
                    {
                        List<OrderLineBO> BOLnes = BOLines.Where(B => B.BONumber == BONumber).ToList();
                        foreach (OrderLineBO BOLine in BOLnes)
                        {
                            bool IsAlias = false;
                            // Uses the same matching and full-quantity rule as SaveBOLines:
                            // PartNumber first, then AliasItemcode, and skip when the order line
                            // quantity is below the back order quantity.
                            OrderLine OL = OrderLines.FirstOrDefault(x => x.PartNumber == BOLine.PartNumber);
                            if (OL == null)
                            {
                                OL = OrderLines.FirstOrDefault(x => x.AliasItemcode == BOLine.PartNumber);
                                IsAlias = OL == null ? false : true;
                            }

                            if (OL == null)
                                continue;

                            if (OL.Quantity.Value < BOLine.BOQty)
                                continue;

                            if (IsAlias)
                            {
                                string CustName = (from BOQ in FDB.InventoryBackOrderLines
                                                   join BOH in FDB.InventoryBackOrders on BOQ.BONumber equals BOH.BONumber
                                                   where BOQ.AliasItemcode == BOLine.PartNumber && BOQ.BONumber == BOLine.BONumber
                                                   select BOH.CustomerName).FirstOrDefault();
                                BOrders.UpdateInventoryBackOrderLineSupplierIDAlias(OL.AliasItemcode, OH.SupplierNumber, BOLine.BONumber, conn);
                                BOrders.UpdateInventoryBackOrderLinePOrderCreatedAlias(OL.AliasItemcode, BOLine.BONumber, conn);
                                BOrders.UpdateInventoryBackOrderLinePOrderNumberAlias(OL.AliasItemcode, BOLine.BONumber, PONumber, conn);
                                BOrders.UpdateOrderLineQtyAlias(OL.AliasItemcode, BOLine.BONumber, PONumber, BOLine.BOQty, conn);
                                BOrders.UpdateOrderHeaderType(PONumber, "Item: " + OL.AliasItemcode + " Qty: " + BOLine.BOQty.ToString() + " on Backorder. Customer: " + CustName, conn);
                            }
                            else
                            {
                                string CustName = (from BOQ in FDB.InventoryBackOrderLines
                                                   join BOH in FDB.InventoryBackOrders on BOQ.BONumber equals BOH.BONumber
                                                   where BOQ.PartNumber == BOLine.PartNumber && BOQ.BONumber == BOLine.BONumber
                                                   select BOH.CustomerName).FirstOrDefault();
                                BOrders.UpdateInventoryBackOrderLineSupplierID(OL.PartNumber, OH.SupplierNumber, BOLine.BONumber, conn);
                                BOrders.UpdateInventoryBackOrderLinePOrderCreated(OL.PartNumber, BOLine.BONumber, conn);
                                BOrders.UpdateInventoryBackOrderLinePOrderNumber(OL.PartNumber, BOLine.BONumber, PONumber, conn);
                                BOrders.UpdateOrderLineQty(OL.PartNumber, BOLine.BONumber, PONumber, BOLine.BOQty, conn);
                                BOrders.UpdateOrderHeaderType(PONumber, "Item: " + OL.PartNumber + " Qty: " + BOLine.BOQty.ToString() + " on Backorder. Customer: " + CustName, conn);
                            }
                        }
                    }
                }, 120);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("The back orders were not marked as ordered.\r\n\r\n" + ex.Message,
                                    "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // If the marking fails, no SMS is sent and the form is not reloaded.
                return;
            }

            if (XtraMessageBox.Show("Notify client with SMS?", "SMS", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                foreach (string item in BONumbers)
                {
                    List<OrderLineBO> BOLnes = BOLines.Where(B => B.BONumber == item).ToList();
                    if (BOLnes.Count > 0)
                    {
                        // PONotified is set on each link before its SMS is sent. btnEMail_Click
                        // only calls back into this method while some link is still unnotified.
                        foreach (OrderLineBO BOLine in BOLnes)
                            FDB.ExecuteCommand("UPDATE OrderLineBO set PONotified = 1 WHERE OLBOID = {0}", BOLine.OLBOID);
                        SendBOSMS(item);
                    }
                }
            }
            ExistingOrder(PONumber);
        }
        /// <summary>
        /// Builds and sends one SMS for a back order. It lists every line of that back order with a
        /// running number, for example "Item: 1: &lt;description&gt;", "Item: 2: ...".
        /// </summary>
        private void SendBOSMS(string BONumber)
        {
            InventoryBackOrder BOH = new InventoryBackOrder();
            BOH = (from x in FDB.InventoryBackOrders
                   where x.BONumber == BONumber
                   select x).FirstOrDefault();

            string custCell = MelvinixDataLib.CustomerCommDL.GetCustCell(BOH.CustomerNumber);
            string CompanyName = MelvinixDataLib.Parameters.GetCompanyName();

            List<InventoryBackOrderLine> BOLines = new List<InventoryBackOrderLine>();
            string lines = "";
            BOLines = (from x in FDB.InventoryBackOrderLines
                       where x.BONumber == BONumber
                       select x).ToList();
            if (BOLines.Count > 0)
            {
                int itemCode = 1;
                foreach (InventoryBackOrderLine itemLine in BOLines)
                {
                    lines = lines + "Item: " + itemCode + ": " + itemLine.Description + "\r\n";
                    itemCode++;
                }
            }

            // Placeholders in order: {0} customer name, {1} back order number, {2} the numbered
            // item list, {3} the company name from Parameters.
            string SMS = "Dear {0} \r\nYour items on backorder {1} have been ordered.\r\n Items ordered:\r\n {2} \r\nYou will be notified as soon as items are received. \r\nThank you for your support.\r\n\r\nKind Regards\r\n{3}";
            string[] numbersArray = new string[1];
            string gsmMessage = string.Format(SMS, BOH.CustomerName, BONumber, lines, CompanyName);
            // The customer's cell number is formatted by FormatMobileNumber and sent as the single
            // recipient.
            numbersArray[0] = MelvinixDataLib.General.FormatMobileNumber(custCell);

            MelvinixSMS.Classes.clsAuthenticate.SendSimpleMessage("", "", "", gsmMessage, numbersArray, melvinix.PubClass.PUserName);
        }

        private void btnCloseOrder_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Do you want to Close this Purchase Order?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // Closing sets both Closed and Completed on the header, no matter how much has
                // been received.
                FDB.ExecuteCommand("UPDATE OrderHeader set Closed = 1, Completed = 1 where OrderNumber = {0}", PONumber);
                XtraMessageBox.Show("Purchase Order Closed", "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                btnCloseOrder.Visible = false;
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The second argument is true only in btnPreview_Click, which is the only difference
            // between printing and previewing.
            SupplierStatement.PrintPO(OH.OrderNumber, false, !ChangedByLocal, ByGTB);
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            SupplierStatement.PrintPO(OH.OrderNumber, true, !ChangedByLocal, ByGTB);
        }

        private void btnEMail_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            MelvinixPrinting.Classes.SupplierStatement.EMailPO(OH.OrderNumber, !ChangedByLocal);
            Cursor.Current = Cursors.Default;
            // After emailing, back orders are confirmed only if at least one link has not yet been
            // notified, so a repeated email does not send the SMS again.
            if (BOLines.Count > 0)
            {
                if (BOLines.Any(x => x.PONotified == false))
                    ConfirmBOOrderPlaced();
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to Update this Purchase Order?", "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // SaveFailed is set when an earlier update threw. This form's data context still holds
            // the pending, unsaved changes from that attempt, so a further update from it is
            // refused.
            if (SaveFailed)
            {
                XtraMessageBox.Show("This purchase order could not be saved earlier. Close it and open it again before updating it.",
                                    "Update", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Work out the changes first, against an untouched copy of the database
            // and while the form is still as it was loaded. If anything throws here,
            // nothing has been written yet and the form is left as it is.
            List<OrderLine> NewLines;
            Dictionary<OrderLine, NewLinePrep> Prep;
            List<OrderLine> OrderLines;
            try
            {
                // A fresh data context gives the header and lines exactly as stored. The quantity
                // changes below are measured against these rows.
                FDBOrg = new MelvinixDataLib.MelvinixDataContext();
                OrigOH = FDBOrg.OrderHeaders.Where(T => T.OrderNumber == PONumber).FirstOrDefault();
                OrigOrderLines = FDBOrg.OrderLines.Where(x => x.OrderNumber == PONumber).ToList();

                // Validate and EndEdit push any open grid or editor value into the bound objects
                // before they are read.
                Validate();
                bsOrderHeader.EndEdit();
                OH = (OrderHeader)bsOrderHeader.Current;

                bsOrderLine.EndEdit();
                OrderLines = bsOrderLine.List.OfType<OrderLine>().ToList();

                var SavedIDs = new HashSet<int>(
                    OrigOrderLines.Select(x => x.OLineID));
                // A line added on the form has an OLineID not found among the stored rows, so the
                // lines missing from SavedIDs are exactly the ones to insert.
                NewLines = OrderLines.Where(x => !SavedIDs.Contains(x.OLineID)).ToList();
                Prep = PrepareNewLines(NewLines);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("The purchase order was not updated: its details could not be read.\r\n\r\n" + ex.Message,
                                    "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // One transaction for everything, on one connection. Either the new
            // lines and the stock on order adjustments all go in, or none of them do.
            try
            {
                MelvinixDataLib.SharedTransaction.Run(FDB, conn =>
                {
                    foreach (var NLine in NewLines)
                    {
                        // Descriptions are cut to 49 characters, so a 60-character description
                        // keeps its first 49.
                        if (NLine.Description.Length > 49)
                            NLine.Description = NLine.Description.Substring(0, 49);
                        FDB.OrderLines.InsertOnSubmit(NLine);
                    }

                    // Saved before the adjustments so the generated OLineID exists
                    // for anything hanging off the lines.
                    FDB.SubmitChanges();

                    // Prep holds the results of PrepareNewLines, worked out before the
                    // transaction. Each new line is processed with its own entry on the same
                    // connection.
                    foreach (var NLine in NewLines)
                        ProcessNewLine(NLine, Prep[NLine], conn);

                    // Existing lines that were changed
                    foreach (OrderLine NOL in OrigOrderLines)
                    {
                        // Stored lines missing from the form are skipped here.
                        // bbtnDlete_ButtonClick already deleted them and took them off on order.
                        // The recalculation below still covers their items.
                        OrderLine OL = OrderLines.Find(f => f.OLineID == NOL.OLineID);
                        if (OL != null)
                        {
                            // The difference is the edited quantity minus the stored one. For
                            // example, stored 10 and edited 6 gives -4, so 4 is taken off the
                            // warehouse on-order figure with "-". Editing to 13 instead adds 3
                            // with "+".
                            double QtyChange = OL.Quantity.Value - NOL.Quantity.Value;
                            if (QtyChange != 0)
                            {
                                if (QtyChange < 0)
                                    MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseOOQty(NOL.PartNumber, (QtyChange * -1), NOL.Warehouse, "-", conn);
                                else
                                    MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseOOQty(NOL.PartNumber, QtyChange, NOL.Warehouse, "+", conn);

                                MelvinixDataLib.InventoryDL.UpdateInventoryOOQtyFromWarehouse(NOL.PartNumber, conn);
                            }
                        }
                    }

                    // Recalculate the on-order figure for every item on this order,
                    // whether it was added, removed or changed.
                    foreach (string items in OrderLines.Select(x => x.PartNumber)
                                                       .Union(OrigOrderLines.Select(x => x.PartNumber)).Distinct())
                    {
                        // Items on the form and items stored before the edit are both included, so
                        // an item that moved off this order is recalculated too.
                        MelvinixDataLib.InventoryDL.RecalcOnOrder(items, conn);
                    }
                }, 120);
            }
            catch (Exception ex)
            {
                // Nothing was kept. This form still holds its pending copy; it has
                // to be closed and opened again before anything else is updated
                // from it.
                SaveFailed = true;
                XtraMessageBox.Show("The purchase order was not updated, and none of its stock on order changes were kept.\r\n\r\n" +
                                    "Close it, open it again and update it again.\r\n\r\n" + ex.Message,
                                    "Error Updating Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The order is reloaded only after the transaction succeeded, so the form then shows
            // the stored lines with their new OLineIDs.
            ExistingOrder(PONumber);
            XtraMessageBox.Show("Purchase Order Updated", "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        }

    }
}
