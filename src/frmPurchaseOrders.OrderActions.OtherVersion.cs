/*
 * Handles the purchase order form's line grid and its action buttons: deleting and editing lines,
 * saving updates, closing, cancelling, receiving goods, printing, emailing and creating tasks.
 * Saving, deleting and cancelling keep on-order stock in step with line quantities through
 * InventoryDL, first per warehouse and then rebuilt per part. Back orders linked to the order are
 * marked as placed, and the customer can be sent an SMS; this runs from the confirm button or
 * after emailing. Most actions finish by calling ExistingOrder(PONumber) to reload, while
 * CheckOrderStatus picks the visible buttons from ordered versus received totals. Price edits and
 * the currency toggle convert between Price and IntPrice using OH.ExchRate.
 */
using melvinix;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Linq;
using MelvinixDataLib;
using DevExpress.XtraGrid.Views.Layout;
using MiraLin.Classes;

namespace MiraLin
{
    public partial class frmPurchaseOrders : DevExpress.XtraEditors.XtraForm
    {
        #region Grid Actions

        /// <summary>
        /// Removes the selected line only when nothing has been received against it, judged by the
        /// grid's GRVQty cell. For a saved order it deletes the row and lowers on-order stock by
        /// the outstanding amount; for a new order only the binding list changes. Example: Quantity
        /// 10 with GRVQty 0 takes 10 off the warehouse on-order figure.
        /// </summary>
        private void bbtnDlete_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // The unboxing cast needs the cell to hold a double; a null or other type throws
                // and is reported by the catch below.
                double GRVQty = (double)gridVLineItems.GetRowCellValue(SelectedRow, "GRVQty");

                if (GRVQty == 0)
                {
                    DialogResult result3 = XtraMessageBox.Show("Continue to Delete the selected line?", "Remove Line", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (result3 == DialogResult.Yes)
                    {
                        // Takes the line object from bsOrderLine.Current, which must be the same
                        // row as SelectedRow in the grid.
                        OrderLine OL = (OrderLine)bsOrderLine.Current;

                        if (!IsNewPO)
                        {
                            FDB.ExecuteCommand("DELETE FROM OrderLine where OLineID = {0}", OL.OLineID);
                            // Outstanding quantity is Quantity minus GRVQty with the "-" sign; the
                            // per-part figure is rebuilt after the warehouse figure changes, so
                            // the two calls must stay in this order.
                            InventoryDL.UpdateInventoryWarehouseOOQty(OL.PartNumber, (double)OL.Quantity.Value - (double)OL.GRVQty.Value, OL.Warehouse, "-");
                            InventoryDL.UpdateInventoryOOQtyFromWarehouse(OL.PartNumber);
                        }

                        // For a new order this is the only removal, because no database row exists
                        // yet.
                        bsOrderLine.RemoveCurrent();
                    }
                }
                else
                {
                    XtraMessageBox.Show("Selected line cannot be deleted! Items already recieved (GRV).", "Remove Line", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            catch (Exception Ex)
            {
                // Shows the inner exception's message when there is one, else the exception's own
                // message.
                XtraMessageBox.Show((Ex.InnerException ?? Ex).Message.ToString(), "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void bbtnItemcode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Reads the part number from the selected grid row and opens the inventory view for
            // it.
            string ItemCode = gridVLineItems.GetRowCellValue(SelectedRow, "PartNumber").ToString();
            
            clsFormView.ViewInventory(ItemCode);
        }

        private void gridVLineItems_ShowingEditor(object sender, CancelEventArgs e)
        {
            // BeginInvoke runs SelectAll after this event returns, once the editor is active, so
            // typing replaces the whole cell value.
            this.BeginInvoke(new Action(() =>
            {
                gridVLineItems.ActiveEditor.SelectAll();
            }));
        }

        #endregion

        #region Buttons

        /// <summary>
        /// Opens the goods-received form modally with this order preselected. After the dialog
        /// closes, ExistingOrder reloads the order so received quantities and button states reflect
        /// the new receipt.
        /// </summary>
        private void btnGRV_Click(object sender, EventArgs e)
        {
            try
            {
                string POno = OH.OrderNumber.Trim();
                string SupCode = OH.SupplierNumber;

                frmGRVN frmGRVExternal = new frmGRVN();
                frmGRVExternal.GType = eNums.GRVType.New;
                frmGRVExternal.IsFromTransactionsNew = false;
                frmGRVExternal.IsFromExternal = true;
                frmGRVExternal.SelectedPONumber = POno;
                frmGRVExternal.ShowDialog();
                
                ExistingOrder(POno);
            }
            catch (Exception Ex)
            {
                XtraMessageBox.Show(Ex.ToString(), "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Sums ordered and received quantities over all lines and uses the totals to choose
        /// between closed, unreceived and partly received states. In the closed state it flags the
        /// header Closed and Completed and hides the receiving controls.
        /// </summary>
        private void CheckOrderStatus()
        {
            try
            {
                double OrderQty = 0;
                double GRVQty = 0;

                FDBS = new MelvinixDataContext();

                OrderLines = new List<OrderLine>();
                // Reloads the lines through FDB and rebinds them, so the totals below use stored
                // GRVQty values rather than unsaved grid edits.
                OrderLines = FDB.OrderLines.Where(x => x.OrderNumber == PONumber).ToList();
                bsOrderLine.DataSource = OrderLines;

                List<OrderLine> lines = bsOrderLine.List.OfType<OrderLine>().ToList();
                foreach (OrderLine OLines in lines)
                {
                    OrderQty = OrderQty + (double)OLines.Quantity.Value;
                    GRVQty = GRVQty + (double)OLines.GRVQty.Value;
                }

                // Example: lines of 5 and 3 ordered with 8 received gives 8 <= 8, so the order
                // closes. An order with no lines gives 0 <= 0 and also takes this branch.
                if (OrderQty <= GRVQty)
                {
                    btnCloseOrder.Visible = false;
                    FDBS.ExecuteCommand("UPDATE OrderHeader set  Closed  = 1 where OrderNumber = {0}", PONumber);
                    FDBS.ExecuteCommand("UPDATE OrderHeader set  Completed  = 1 where OrderNumber = {0}", PONumber);
                    FDBS.GetChangeSet();

                    btnCancel.Visible = false;
                    btnGRV.Visible = false;

                    // The scan-line panel's controls are removed from the last index down, so each
                    // RemoveAt index is still valid as the count shrinks.
                    ISL.Dispose();
                    pnlScanLine.Visible = false;
                    for (int i = pnlScanLine.Controls.Count - 1; i >= 0; i--)
                    {
                        pnlScanLine.Controls.RemoveAt(i);
                    }
                }
                else if (GRVQty == 0)
                {
                    // Reached only when something is ordered but nothing is received; cancelling
                    // is still offered.
                    btnCloseOrder.Visible = false;
                    btnCancel.Visible = true;
                    btnGRV.Visible = true;
                }
                else if (OrderQty > GRVQty)
                {
                    // Partly received: cancelling is hidden and only receiving stays available.
                    btnCloseOrder.Visible = false;
                    btnCancel.Visible = false;
                    btnGRV.Visible = true;
                }
            }
            catch (Exception Ex)
            {
                XtraMessageBox.Show((Ex.InnerException ?? Ex).Message.ToString(), "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens a task linked to this purchase order and supplier. The order's user becomes an
        /// extra recipient only when it differs from the current user, compared upper-cased and
        /// trimmed; for example, "abc " and "ABC" count as the same user.
        /// </summary>
        private void btnTask_Click(object sender, EventArgs e)
        {
            string AddRecepient = "";
            string OPO = OH.User.ToUpper().Trim();
            string CPO = melvinix.PubClass.PUserName.ToUpper().Trim();

            if (CPO != OPO)
            {
                AddRecepient = OPO;
            }

            MelvinixTasks.frmTask Task = new MelvinixTasks.frmTask();
            Task.TopMost = false;
            Task.iAction = 1;
            Task.iTransactionType = "PURCHASE ORDER";
            Task.iTransactionNumber = OH.OrderNumber.Trim();
            // The customer or supplier number is given a "SUP/" prefix before it is passed to the
            // task form.
            Task.iCustSupNumber = "SUP/" + OH.SupplierNumber.Trim();
            Task.AdditionalRecipient = AddRecepient;
            Task.iName = OH.SupplierName.Trim();
            Task.IsfromMainTask = false;
            Task.StartPosition = FormStartPosition.CenterScreen;
            Task.FormBorderStyle = FormBorderStyle.FixedDialog;
            Task.BringToFront();
            Task.Show();
        }

        #region Back Order Telephonic Order Placement

        /// <summary>
        /// Asks for confirmation before marking the linked back orders as placed.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            DialogResult result3 = XtraMessageBox.Show("Confirm this telephonic Purchase Order?", "Process", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result3 == DialogResult.Yes)
            {
                ConfirmBOOrderPlaced();
            }
        }

        /// <summary>
        /// For each distinct back order number, updates every not-yet-notified line as ordered on
        /// this PO and supplier. It then optionally flags those lines notified, sends one SMS per
        /// back order, and reloads the order.
        /// </summary>
        private void ConfirmBOOrderPlaced()
        {
            //If the BO order exists in the BO lines table then update the corresponding line with the order number
            List<OrderLineBO> Lines = new List<OrderLineBO>();
            List<string> BOs = new List<string>();
            // Distinct numbers let each back order be processed and texted once, even when it has
            // several lines.
            BOs = BOLines.Select(x => x.BONumber).Distinct().ToList();

            // The grid lines are only used to check whether a back-order part appears on this
            // order as an alias code.
            List<OrderLine> OLines = bsOrderLine.List.OfType<OrderLine>().ToList();
            foreach (string Item in BOs)
            {
                Lines = BOLines.Where(x => x.BONumber == Item && x.PONotified == false).ToList();
                foreach (OrderLineBO BOitem in Lines)
                {
                    // When a line's AliasItemcode matches the back-order part, the update matches
                    // on AliasItemcode instead of PartNumber.
                    bool IsAlias = OLines.Any(x => x.AliasItemcode == BOitem.PartNumber);
                    if (IsAlias)
                    {
                        // ExecuteCommand sends the {n} values as SQL parameters; GETDATE() stamps
                        // the placement with the database server's time.
                        FDB.ExecuteCommand("UPDATE InventoryBackOrderLine set PONumber = {0}, SupplierID = {1}, OrderPlaced = 1, OrderPlacedDate = GETDATE(), Ordered = 1 WHERE BONumber = {2} AND AliasItemcode = {3} ", BOitem.OrderNumber, OH.SupplierNumber, Item, BOitem.PartNumber);
                    }
                    else
                    {
                        //Call for each item
                        FDB.ExecuteCommand("UPDATE InventoryBackOrderLine set PONumber = {0}, SupplierID = {1}, OrderPlaced = 1, OrderPlacedDate = GETDATE(), Ordered = 1 WHERE BONumber = {2} AND PartNumber = {3} ", BOitem.OrderNumber, OH.SupplierNumber, Item, BOitem.PartNumber);
                    }
                }
            }

            // Declining skips both the notified flag and the SMS, so the lines stay eligible for a
            // later confirmation, such as after the next email.
            var result3 = XtraMessageBox.Show("Notify client with SMS?", "SMS", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result3 == DialogResult.Yes)
            {
                foreach (string Item in BOs)
                {
                    // This reads the in-memory BOLines, which the SQL updates above do not change,
                    // so it selects the same lines as the first loop.
                    Lines = BOLines.Where(x => x.PONotified == false && x.BONumber == Item).ToList();
                    if (Lines.Count > 0)
                    {
                        foreach (OrderLineBO item in Lines)
                        {
                            FDB.ExecuteCommand("UPDATE OrderLineBO set PONotified = 1 WHERE OLBOID = {0}", item.OLBOID);
                        }

                        // One message per back order, sent after all of its lines are flagged.
                        SendBOSMS(Item);
                    }
                }
            }

            //Refresh display
            ExistingOrder(PONumber);
        }

        /// <summary>
        /// Builds and sends one SMS about a back order to the customer's cell number, listing every
        /// line of that back order.
        /// </summary>
        private void SendBOSMS(string BONumber)
        {
            //Get to cell
            InventoryBackOrder I = new InventoryBackOrder();
            // A back order header must exist for BONumber; the customer number and name are read
            // from it.
            I = FDB.InventoryBackOrders.Where(x => x.BONumber == BONumber).FirstOrDefault();
            string SendTo = CustomerCommDL.GetCustCell(I.CustomerNumber);

            //Get company Name
            string CompName = Parameters.GetCompanyName();

            //Build Description
            List<InventoryBackOrderLine> BOLine = new List<InventoryBackOrderLine>();
            string Description = "";

            BOLine = FDB.InventoryBackOrderLines.Where(x => x.BONumber == BONumber).ToList();
            if (BOLine.Count > 0)
            {
                int Num = 1;
                foreach (var item in BOLine)
                {
                    // Lines are numbered from 1, for example "Item: 1: <description>" followed by
                    // a line break, then "Item: 2: ...".
                    Description = Description + "Item: " + Num.ToString() + ": " + item.Description + "\r\n";
                    Num++;
                }
            }

            //Build SMS
            string SMSMessage = "Dear {0} \r\nYour items on backorder {1} have been ordered.\r\n Items ordered:\r\n {2} \r\nYou will be notified as soon as items are received. \r\nThank you for your support.\r\n\r\nKind Regards\r\n{3}";
            // A single recipient, with the number passed through General.FormatMobileNumber first.
            string[] numbers = new string[]
                    {
                        General.FormatMobileNumber(SendTo) 
                    };
            // Placeholders fill in order: customer name, back order number, item list, company
            // name.
            var responses = MelvinixSMS.Classes.clsAuthenticate.SendSimpleMessage("", "", "", string.Format(SMSMessage, I.CustomerName, BONumber, Description, CompName), numbers, PubClass.PUserName);
        }

        #endregion


        /// <summary>
        /// After confirmation, sets Closed and Completed on the header and hides the close button.
        /// </summary>
        private void btnCloseOrder_Click(object sender, EventArgs e)
        {
            DialogResult result3 = XtraMessageBox.Show("Do you want to Close this Purchase Order?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result3 == DialogResult.Yes)
            {
                FDB.ExecuteCommand("UPDATE OrderHeader set  Closed  = 1 where OrderNumber = {0}", PONumber);
                FDB.ExecuteCommand("UPDATE OrderHeader set  Completed  = 1 where OrderNumber = {0}", PONumber);

                XtraMessageBox.Show("Purchase Order Closed", "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                btnCloseOrder.Visible = false;
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            string PO = OH.OrderNumber;
            bool IsPreview = false;
            // IsInternational is the inverse of ChangedByLocal; the currency toggle in the on
            // position sets ChangedByLocal, which prints the local version.
            bool IsInternational = (ChangedByLocal == true) ? false : true;
            MelvinixPrinting.Classes.SupplierStatement.PrintPO(PO, IsPreview, IsInternational, ByGTB);
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            string PO = OH.OrderNumber;
            bool IsPreview = true;
            bool IsInternational = (ChangedByLocal == true) ? false : true;
            // Uses the same arguments as printing, but with preview on.
            MelvinixPrinting.Classes.SupplierStatement.PrintPO(PO, IsPreview, IsInternational, ByGTB);
        }

        private void btnEMail_Click(object sender, EventArgs e)
        {
            // The wait cursor is shown only while the email is built and sent.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            string PO = OH.OrderNumber;
            bool IsInternational = (ChangedByLocal == true) ? false : true;
            MelvinixPrinting.Classes.SupplierStatement.EMailPO(PO, IsInternational);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            // After emailing, any back-order line not yet notified triggers the same confirmation
            // and SMS flow as the confirm button.
            if (BOLines.Count > 0)
            {
                if (BOLines.Any(x=>x.PONotified == false))
                {
                    ConfirmBOOrderPlaced();
                }
            }
        }

        /// <summary>
        /// Saves grid edits, inserts lines that are not yet in the database, then adjusts on-order
        /// stock by each existing line's quantity change. Original values are read from a separate
        /// context first, so they reflect the database before this save.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            DialogResult result3 = XtraMessageBox.Show("Continue to Update this Purchase Order?", "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result3 == DialogResult.Yes)
            {
                try
                {
                    FDBOrg = new MelvinixDataContext();

                    OrigOH = new OrderHeader();
                    OrigOH = FDBOrg.OrderHeaders.Where(T => T.OrderNumber == PONumber).FirstOrDefault();

                    OrigOrderLines = new List<OrderLine>();
                    OrigOrderLines = FDBOrg.OrderLines.Where(x => x.OrderNumber == PONumber).ToList();

                    // Validate pushes the value still in an open editor into the data source
                    // before EndEdit commits the rows.
                    this.Validate();

                    bsOrderHeader.EndEdit();
                    // OH is refreshed from the header binding source so later actions use the
                    // edited header.
                    OH = (OrderHeader)bsOrderHeader.Current;

                    //Committ the changed row values to the underlying datasource.
                    bsOrderLine.EndEdit();

                    List<OrderLine> lines = bsOrderLine.List.OfType<OrderLine>().ToList();

                    foreach (OrderLine item in lines)
                    {
                        OLine = new OrderLine();
                        OLine = item;

                        //Check length of description
                        if (OLine.Description.Length > 49)
                        {
                            // Descriptions are cut to their first 49 characters; a 60-character
                            // description keeps only those 49.
                            OLine.Description = OLine.Description.Substring(0, 49);
                        }

                        // A line counts as existing when FDB finds a row with its OLineID and that
                        // row's PartNumber is not null.
                        bool exists = FDB.OrderLines.Where(x => x.OLineID == OLine.OLineID).Select(IL => IL.PartNumber).FirstOrDefault() != null;

                        if (!exists)
                        {
                            FDB.OrderLines.InsertOnSubmit(OLine);
                            // Only new lines go through ProcessNewLine; they are not in
                            // OrigOrderLines, so the quantity comparison below skips them.
                            ProcessNewLine(OLine);
                        }
                    }

                    // SubmitChanges writes the inserted lines along with whatever other changes
                    // FDB is tracking.
                    FDB.SubmitChanges();
                    FDB.GetChangeSet();

                    foreach (OrderLine item in OrigOrderLines)
                    {
                        //Find corresponding line and check qty
                        OrderLine OL = lines.Find(f => f.OLineID == item.OLineID);
                        // Lines in the original list but no longer in the grid produce no stock
                        // change here.
                        if (OL != null)
                        {
                            // Compare decimal values
                            double Orig = (double)item.Quantity.Value;
                            double Updt = (double)OL.Quantity.Value;

                            if (Orig != Updt)
                            {
                                // Example: original 10 and updated 7 gives Dif -3, so 3 comes off
                                // on-order; 10 to 12 gives +2, which is added.
                                double Dif = Updt - Orig;

                                if (Dif < 0)
                                {
                                    InventoryDL.UpdateInventoryWarehouseOOQty(item.PartNumber, (double)Dif * -1, item.Warehouse, "-");
                                }

                                if (Dif > 0)
                                {
                                    InventoryDL.UpdateInventoryWarehouseOOQty(item.PartNumber, (double)Dif, item.Warehouse, "+");
                                }

                                // Runs only when the quantity changed, rebuilding the part's total
                                // from its warehouses.
                                InventoryDL.UpdateInventoryOOQtyFromWarehouse(item.PartNumber);
                            }
                        }
                    }

                    // Reloads the order so the grid shows stored values, including the new line
                    // IDs.
                    ExistingOrder(PONumber);

                    XtraMessageBox.Show("Purchase Order Updated", "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (Exception Ex)
                {
                    XtraMessageBox.Show(Ex.ToString(), "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        //Cancel
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancelling needs a non-empty reason. It flags the header Cancelled, reverses any
            // pay-on-order supplier entries, and removes each line's outstanding quantity from
            // on-order stock.
            DialogResult result3 = XtraMessageBox.Show("Do you want to Cancel this Purchase Order?", "Cancel", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result3 == DialogResult.Yes)
            {
                if (txtCancelReason.Text != "")
                {
                    try
                    {
                        FDBS = new MelvinixDataContext();

                        // The reason is stored trimmed, keyed on OH.OrderNumber.
                        FDBS.ExecuteCommand("Update OrderHeader set Cancelled = 1, CancelReason = {0} WHERE OrderNumber = {1}", txtCancelReason.Text.Trim(), OH.OrderNumber);

                        //Check PPO
                        if (OH.PPO == true)
                        {
                            // For an order with PPO set, the payable and journal rows created for
                            // it, marked 'POPO' and 'PayOnPO', are removed, and the supplier
                            // balance and ageing are updated with the order's Inclusive amount.
                            FDBS.ExecuteCommand("DELETE FROM  AccountsPayable WHERE PONumber = {0} AND SupplierNumber = {1} AND GRVNumber = 'POPO'", OH.OrderNumber, OH.SupplierNumber.Trim());
                            FDBS.ExecuteCommand("DELETE FROM  SupplierJournal WHERE Reference = {0} AND Supplier = {1} AND RefInv = 'PayOnPO'", OH.OrderNumber, OH.SupplierNumber.Trim());
                            FinancialDLLinq.UpdateSupplierBalancePurchases(OH.SupplierNumber.Trim(), Convert.ToDouble(OH.Inclusive), DateTime.Now);
                            FinancialDLLinq.UpdateSupplierAgeing(OH.SupplierNumber.Trim(), Convert.ToDouble(OH.Inclusive), "-", DateTime.Now);
                        }

                        bsOrderLine.EndEdit();
                        List<OrderLine> lines = bsOrderLine.List.OfType<OrderLine>().ToList();
                        foreach (OrderLine OLine in lines)
                        {
                            double QtyGRV = 0;
                            string Item = OLine.PartNumber;
                            double Qty = (double)OLine.Quantity.Value;
                            string WH = OLine.Warehouse;
                            QtyGRV = (double)OLine.GRVQty.Value;
                            string IT = OLine.InventoryType;
                            double GRVTotal = (double)OLine.Total.Value;

                            bool NonStockItem = InventoryDLLINQ.IsNonStockInvItem(Item);

                            // Lines with an empty part number, or an order whose job number is
                            // "EXTERNAL", leave stock untouched.
                            if (Item != "" && txtJobNumber.Text != "EXTERNAL")
                            {
                                // Only the unreceived part is removed; for example, Quantity 10
                                // with GRVQty 4 removes 6.
                                InventoryDL.UpdateInventoryWarehouseOOQty(Item, Qty - QtyGRV, WH, "-");
                                InventoryDL.UpdateInventoryOOQtyFromWarehouse(Item);

                                if (OLine.IsAlias)
                                {
                                    // Alias lines also lower the alias code's on-order figure by
                                    // the same amount, passed as a negative; in the example above
                                    // that is -6.
                                    Inventories.UpdateAliasOnOrder(OLine.AliasItemcode, (Qty - QtyGRV) * -1);
                                }
                            }
                        }

                        ExistingOrder(PONumber);

                        XtraMessageBox.Show("Purchase Order Cancelled", "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // The cancel button is hidden only after the whole process succeeds.
                        btnCancel.Visible = false;
                    }
                    catch (Exception Ex)
                    {
                        XtraMessageBox.Show((Ex.InnerException ?? Ex).Message.ToString(), "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else
                {
                    XtraMessageBox.Show("Please enter a reason for the cancellation!", "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        } //Cancel

        #endregion

        #region Internal Values

        /// <summary>
        /// Off shows the international amount group with the "R" label and clears ChangedByLocal.
        /// On labels the toggle with the order's currency, sets ChangedByLocal and shows the local
        /// amounts.
        /// </summary>
        private void tgSwitchCurrency_Toggled(object sender, EventArgs e)
        {
            bool isActive = true;
            bool Chekr = tgSwitchCurrency.IsOn;
            if (Chekr == false)
            {
                tgSwitchCurrency.Properties.OffText = "R";
                ChangedByLocal = false;
                grpAmountInt.Visible = true;
                grpAmounts.Visible = false;
            }
            else
            {
                if (Chekr == isActive)
                {
                    tgSwitchCurrency.Properties.OnText = OH.SCurrency;
                    ChangedByLocal = true;
                    grpAmountInt.Visible = false;
                    grpAmounts.Visible = true;
                }
            }

            // The grid layout is rebuilt for the new toggle state after the flags and groups
            // change.
            SetupGrid(tgSwitchCurrency.IsOn);
        }

        /// <summary>
        /// Responds to edits by column handle: 7 is Price, 5 is IntPrice and 4 is Quantity. Price
        /// and IntPrice are converted into each other only on international orders, and only in the
        /// currency mode matching the edited column.
        /// </summary>
        private void gridVLineItems_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            int rowHandle2 = e.RowHandle;
            int ColHandle = e.Column.ColumnHandle;
            double NewTotal = 0;

            switch (ColHandle)
            {
                case 7: //Price

                    if (IsInternational == true && tgSwitchCurrency.IsOn == false)
                    {
                        double RandPrice = Convert.ToDouble(gridVLineItems.GetRowCellValue(rowHandle2, "Price"));
                        double ExchRate = OH.ExchRate;

                        // Example: Price 150 at ExchRate 15 gives IntPrice 10.00; decimal division
                        // keeps the two-place rounding exact.
                        gridVLineItems.SetRowCellValue(rowHandle2, "IntPrice", Math.Round((decimal)RandPrice / (decimal)ExchRate, 2));
                        ChangedByLocal = false;
                    }

                    CalculateLineTotals();

                    break;

                case 5: //IntPrice

                    if (IsInternational == true && tgSwitchCurrency.IsOn == true)
                    {
                        double IntPrice = Convert.ToDouble(gridVLineItems.GetRowCellValue(rowHandle2, "IntPrice"));
                        double ExchRate = OH.ExchRate;

                        // Example: IntPrice 10 at ExchRate 15 gives Price 150.00.
                        gridVLineItems.SetRowCellValue(rowHandle2, "Price", Math.Round((decimal)IntPrice * (decimal)ExchRate, 2));
                    }

                    CalculateLineTotals();

                    break;

                case 4: //Qty

                    // Total here is Price times Quantity for the edited row; for example, 150 × 4
                    // = 600.
                    NewTotal = Convert.ToDouble(gridVLineItems.GetRowCellValue(rowHandle2, "Price")) * Convert.ToDouble(gridVLineItems.GetRowCellValue(rowHandle2, "Quantity"));
                    gridVLineItems.SetRowCellValue(rowHandle2, "Total", NewTotal);

                    CalculateLineTotals();

                    break;
            }
        }

        /// <summary>
        /// Recomputes IntTotal, for international orders, and Total on SelectedRow as price times
        /// quantity. The result relies on SelectedRow being the row that was just edited.
        /// </summary>
        private void CalculateLineTotals()
        {
            if (IsInternational == true)
            {
                gridVLineItems.SetRowCellValue(SelectedRow, "IntTotal", Convert.ToDouble(gridVLineItems.GetRowCellValue(SelectedRow, "IntPrice")) * Convert.ToDouble(gridVLineItems.GetRowCellValue(SelectedRow, "Quantity")));
            }

            double NewTotal = Convert.ToDouble(gridVLineItems.GetRowCellValue(SelectedRow, "Price")) * Convert.ToDouble(gridVLineItems.GetRowCellValue(SelectedRow, "Quantity"));
            gridVLineItems.SetRowCellValue(SelectedRow, "Total", NewTotal);
        }

        /// <summary>
        /// Key value 13 is Enter. The typed rate is stored on OH and, while the order is new or not
        /// closed, every line's IntPrice is recomputed from its Price.
        /// </summary>
        private void txtExchRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                try
                {
                    double Rate = Convert.ToDouble(txtExchRate.Text);
                    OH.ExchRate = Rate;

                    if (IsNewPO == true || Closed == false)
                    {
                        List<OrderLine> lines = bsOrderLine.List.OfType<OrderLine>().ToList();
                        foreach (OrderLine OLine in lines)
                        {
                            // Example: Price 150 at rate 15 gives IntPrice 10.00, rounded to 2
                            // places.
                            OLine.IntPrice = Math.Round((double)OLine.Price.Value / Rate, 2);
                        }
                    }
                }
                catch (Exception) { }
            }
        }


        #endregion

        private void btnViewJobCard_Click(object sender, EventArgs e)
        {
            MelvinixJC.frmJobCardN Jobcard = new MelvinixJC.frmJobCardN();
            // The job card form is opened with OH.Type as its job number.
            Jobcard.sJobNumber = OH.Type.ToString();
            Jobcard.Show();
        }
    }
}
