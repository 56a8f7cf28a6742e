/*
 * Posts a GRV's lines to the database and from there updates stock, order, back-order,
 * consignment, cost and firearm-register records; it also holds the form's follow-up actions.
 * SaveLines is the main path: it reads the bound lines from bsGRVLine, inserts lines not yet
 * stored under this GRV number, and for each newly inserted line adjusts purchase-order lines,
 * warehouse quantities and costs. SaveBOLines then spreads each line's received quantity over the
 * matching back-order lines, and NotifyCustomer flags those lines as notified and texts each
 * affected customer through SendBOSMS. btnCancelGRV_Click runs the same quantity and cost updates
 * in reverse, deletes serials, financial entries and the GRV itself, and resets the order. These
 * methods share form state such as GVH, FDB, GRVLines, GRVSerialLines, PONumber, GRVNum and
 * IsConsignment, and the remaining handlers open related forms with values taken from GVH.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using MiraLin.Classes;

namespace MiraLin
{
    public partial class frmGRVN : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Only lines with a positive Qty are written. A line is inserted only when no stored line
        /// under this GRV number has the same part number (the alias code for alias lines), and the
        /// order, stock and cost updates run only for those newly inserted lines, so saving the
        /// same lines again does not post their stock twice. An exception stops the remaining lines
        /// and is shown in a message box, using the inner exception's text when there is one.
        /// </summary>
        private void SaveLines()
        {
            try
            {
                string ThisPeriod = melvinix.PubClass.PThisPeriod;
                string GRVNumber = GVH.GRVNumber.Trim();
                // Validate and EndEdit push pending grid edits into the bound objects before the
                // list is read, so a cell still being edited is saved with the rest.
                Validate();
                bsGRVLine.EndEdit();
                // GRVLines is replaced with a fresh snapshot of the bound list, and the
                // serial-number dialog later receives this same list.
                GRVLines = bsGRVLine.List.OfType<GRVLine>().ToList();
                foreach (GRVLine GLine in GRVLines)
                {
                    if (GLine.Qty > 0)
                    {
                        //50 Characters size
                        if (GLine.Description.Length > 49)
                        {
                            // Keeps the first 49 characters, so a 60-character description is
                            // stored as 49 characters.
                            GLine.Description = GLine.Description.Substring(0, 49);
                        }
                        bool IsItem = false;
                        if (GLine.IsAlias == true)
                        {
                            // SubmitChanges runs after every line, so a later line in the same
                            // list with the same part number finds the earlier one and is neither
                            // inserted nor posted.
                            IsItem = FDB.GRVLines.Where(x => x.GRVNumber == GRVNumber && x.PartNumber == GLine.AliasItemcode).Any();
                        }
                        else
                        {
                            IsItem = FDB.GRVLines.Where(x => x.GRVNumber == GRVNumber && x.PartNumber == GLine.PartNumber).Any();
                        }

                        if (IsItem == false)
                        {
                            FDB.GRVLines.InsertOnSubmit(GLine);
                        }
                        // Changes are submitted one line at a time, so a failure on a later line
                        // leaves the earlier lines already stored.
                        FDB.SubmitChanges();
                        // The discount text is parsed on every pass; text that is not a number
                        // throws into the catch after the current line has already been submitted.
                        double DiscPerc = System.Convert.ToDouble(txtDiscountPerc.Text);
                        //Update Supplier Movements
                        if (IsItem == false)
                        {
                            string ItemCode = GLine.PartNumber;
                            double OrgQtyBO = (double)GLine.BackOrder;
                            double OrgQtyOrd = (double)GLine.Qty;

                            // Unit price is the discounted line total divided by the received
                            // quantity, for example 300 over 4 gives 75. Qty is positive here, so
                            // the division never hits zero.
                            double TotalAmount = (double)GLine.DiscountedTotal;

                            double PriceEachTemp = TotalAmount / OrgQtyOrd;

                            // Read once here and checked further down: a non-stock item still
                            // updates order lines and cost records, but skips every warehouse
                            // quantity and cost update.
                            var NonStockCheck = InventoryDLLINQ.IsNonStockInvItem(ItemCode);

                            //Firearm Transaction
                            if (melvinix.PubClass.FirearmControlM == true)
                            {
                                // When the firearm module is on and IsItemInGTBAmmo is true, an
                                // ammunition register entry is written with the supplier's
                                // details, the item's category and group, and the received
                                // quantity. The item lookup uses its own data context; if no
                                // inventory row matches, reading Inv's properties throws into the
                                // catch.
                                if (InventoryDLLINQ.IsItemInGTBAmmo(ItemCode) == true)
                                {
                                    MelvinixDataContext FDB = new MelvinixDataContext();
                                    string SuppNum = GVH.SupplierNumber.Trim();
                                    DateTime Date = System.Convert.ToDateTime(txtGRVDate.Text);
                                    Supplier Supplier = new Supplier();
                                    Supplier = MelvinixFAC.AmmoClass.GetSupplierDetails(SuppNum);

                                    Inventory Inv = new Inventory();
                                    Inv = FDB.Inventories.Where(x => x.PartNumber == ItemCode).FirstOrDefault();
                                    MelvinixFAC.AmmoClass.InsertNewAmmoReg(MelvinixFAC.AmmoClass.TransType.Ammo,
                                         Date, SuppNum, Supplier.SupplierName,
                                         Supplier.RegNumber,
                                         Supplier.Address1, //Supplier Address
                                         DateTime.Today, //Dispatch Date as actual receive date is the same
                                         Supplier.FARLicense,
                                         Inv.InventoryCategory,
                                         Inv.InventoryGroupAlt2,
                                         OrgQtyOrd,
                                         ItemCode,
                                         GRVNum,
                                         IsConsignment, "", GLine.Warehouse);
                                }
                            }
                            //end of firearm transaction
                            if (DiscPerc > 0)
                            {
                                // The header discount is applied on top of the discounted total,
                                // for example 75 with 10 percent becomes 67.5. This happens after
                                // the firearm entry, which records quantity only.
                                PriceEachTemp = PriceEachTemp - (PriceEachTemp * (DiscPerc / 100));
                            }

                            // If the item is not linked to the line's warehouse, posting falls
                            // back to the warehouse that GetItemWarehouse returns for the item.
                            string ItemWH = GLine.Warehouse;
                            //New issue: item was received into it's first warehouse saved in inventory master instea of a newly added 2nd or 3rd warehouse
                            if (InventoryDLLINQ.IsItemInWarehouse(ItemCode, ItemWH) == false)
                            {
                                ItemWH = InventoryDLLINQ.GetItemWarehouse(ItemCode);
                                //It should exist! IF not! its a new item inserted manually.
                                if (ItemWH == "")
                                {
                                    // When no warehouse is found at all, the item's code group is
                                    // linked to the line's warehouse if it is not already, and a
                                    // warehouse record starting at zero is created for that
                                    // warehouse.
                                    string ItemCodeGroup = InventoryDLLINQ.GetItemCodeGroup(ItemCode);
                                    bool GW = InventoryDLLINQ.IsGroupAndWarehouseInCodes(ItemCodeGroup, GLine.Warehouse.Trim());
                                    if (GW == false)
                                    {
                                        InventoryDLLINQ.InsertGroupsInCodes(ItemCodeGroup, GLine.Warehouse.Trim());
                                    }

                                    InventoryDL.InventoryWHInsert(ItemCode, GLine.Warehouse.Trim(), 0);
                                }
                            }

                            string ItemType = GLine.InventoryType;
                            // IsShortSupply is a form-level flag that latches: once any line has
                            // ShortSupply set it stays true for the rest of the loop.
                            // ShortSupply.Value throws if the field is null.
                            if (IsShortSupply == false)
                            {
                                IsShortSupply = GLine.ShortSupply.Value;
                            }
                            // QtyFromBO is the smaller of received and back-ordered quantity.
                            // Receiving 10 against 6 gives 6, and receiving 4 against 6 gives 4;
                            // this is how much is taken off on-order.
                            double QtyFromBO = 0;
                            if (OrgQtyOrd > OrgQtyBO)
                            {
                                QtyFromBO = OrgQtyBO;
                            }
                            else
                            {
                                QtyFromBO = OrgQtyOrd;
                            }
                            if (GLine.IsAlias == true)
                            {
                                // Alias lines find their purchase-order line by the alias code,
                                // other lines by part number. Both pass the back order and the
                                // received quantity.
                                GRV.OrderLineUpdateAlias(PONumber, GLine.AliasItemcode, OrgQtyBO, OrgQtyOrd);
                            }
                            else
                            {
                                GRV.OrderLineUpdate(PONumber, ItemCode, OrgQtyBO, OrgQtyOrd);
                            }

                            //27 Apr 2017 Update Serial Number Table
                            InventoryDL.UpdateInvSerialNumCostDate(PONumber, GRVNum, ItemWH, ItemCode, PriceEachTemp, DateTime.Now);

                            //UPDATE STOCK CARD
                            //15/12/2019
                            if (OrgQtyOrd > 0)
                            {
                                // With variable cost tracking on, a cost entry carrying the
                                // quantity is added for the item and, for alias lines, for the
                                // alias code too. Otherwise the last cost is overwritten, and the
                                // alias cost is set to the same unit price.
                                if (Inventories.IsInvVarCostAndDateEnabled() == true)
                                {
                                    Inventories.InsertInvVarCost(ItemCode, PriceEachTemp, (decimal)OrgQtyOrd);
                                    if (GLine.IsAlias == true)
                                    {
                                        Inventories.InsertInvVarCost(GLine.AliasItemcode, PriceEachTemp, (decimal)OrgQtyOrd);
                                    }
                                }
                                else
                                {
                                    InventoryDL.UpdateInventorySCLastRC(ItemCode, PriceEachTemp);
                                    if (GLine.IsAlias == true)
                                    {
                                        Inventories.SetAliasCost(GLine.AliasItemcode, PriceEachTemp);
                                    }
                                }
                            }

                            // The order line is marked complete when the received quantity
                            // reaches the back order.
                            if (OrgQtyOrd >= OrgQtyBO)
                            {
                                // For example, a back order of 6 is completed by receiving 6 or
                                // 10, while receiving 4 leaves the order line open.
                                if (GLine.IsAlias == true)
                                {
                                    GRV.OrderLineUpdateCompleteAlias(PONumber, GLine.AliasItemcode);
                                }
                                else
                                {
                                    GRV.OrderLineUpdateComplete(PONumber, ItemCode);
                                }
                            }
                            // Everything inside this block moves warehouse figures, so non-stock
                            // items skip it entirely.
                            if (NonStockCheck == false)
                            {
                                //Old Order Quantities on OrderLine
                                InventoryDL.UpdateInventoryWarehouseOOQty(ItemCode, QtyFromBO, ItemWH, "-");
                                // Runs after the warehouse on-order change so that the item's
                                // total on-order is recomputed from warehouse figures that are
                                // already updated.
                                InventoryDL.UpdateInventoryOOQtyFromWarehouse(ItemCode);

                                //Periodic Values
                                InventoryDL.UpdateInventoryWHValuesPeriod(ItemCode, PriceEachTemp, InventoryDL.CodeTypeFieldName.NumberType_13, "+", ThisPeriod, ItemWH);

                                // Warehouse cost and bought quantity are raised by the unit price
                                // and received quantity, using ItemWH after the fallback above.
                                InventoryDL.UpdateInventoryWarehouseCost(ItemCode, PriceEachTemp, ItemWH, "+");
                                InventoryDL.UpdateInventoryWarehouseQtyBuy(ItemCode, OrgQtyOrd, ItemWH, "+");
                                if (GLine.IsAlias == true)
                                {
                                    // The alias on-order goes down by the same QtyFromBO, passed
                                    // as a negative amount.
                                    Inventories.UpdateAliasOnOrder(GLine.AliasItemcode, QtyFromBO * -1);
                                }
                                if (IsConsignment == true)
                                {
                                    // Consignment receipts go to consignment on-hand rather than
                                    // normal on-hand, and a goods-in consignment record is written
                                    // with the unit price and the line total.
                                    InventoryDL.UpdateInventoryWarehouseQtyOHCons(ItemCode, OrgQtyOrd, ItemWH, "+", "GRV", null);
                                    InventoryDL.UpdateInventoryQtyFromWarehouseCons(ItemCode, "GRV", null);
                                    Consignment.InsertConsignments(GRVNum, Consignment.DocType.GoodsIn, ItemCode, OrgQtyOrd, PriceEachTemp, TotalAmount, "NONE", GVH.SupplierNumber.Trim(), ItemWH, TotalAmount, "",
                                        false, "NA", "NA", GLine.AliasItemcode);
                                    if (GLine.IsAlias == true)
                                    {
                                        Inventories.UpdateAliasConsOHReceived(GLine.AliasItemcode, OrgQtyOrd, ItemWH);
                                    }
                                }
                                else
                                {


                                    // Normal receipts raise warehouse on-hand first, and the
                                    // item's on-hand is then recomputed from the warehouses.
                                    InventoryDL.UpdateInventoryWarehouseQtyOH(ItemCode, OrgQtyOrd, ItemWH, "+", "GRV", null);
                                    InventoryDL.UpdateInventoryQtyFromWarehouse(ItemCode, "GRV", null);
                                    if (GLine.IsAlias == true)
                                    {
                                        Inventories.UpdateAliasOHReceived(GLine.AliasItemcode, OrgQtyOrd, ItemWH);
                                    }
                                }
                            }
                        }
                    }
                    // This check sits outside the Qty > 0 block, so every line, including
                    // zero-quantity and already-stored ones, marks its transit row for this
                    // request, branch and part number as processed.
                    if (IsFromTransferRequest == true)
                    {
                        using (MelvinixTransfers.TransfersDataContext TDB = new MelvinixTransfers.TransfersDataContext())
                        {
                            TDB.ExecuteCommand("UPDATE TransferStockInTransit set Processed = 1 WHERE TRNumber = {0} AND RequestingBranch = {1} AND ItemCode = {2}", TransferRequestNumber, RequestingBranchCode, GLine.PartNumber);
                        }
                    }
                } // foreach GLine
                // Runs once after all lines. If the GRV holds serial items, the capture dialog
                // opens modally with the lines, serial list, header and transfer details, and the
                // capture button stays visible so serials can be reopened later.
                if (IsSerialItemsinGRV() == true)
                {
                    frmGRVSerialNumbers frmGRVSerial = new frmGRVSerialNumbers();
                    frmGRVSerial.GRVLines = GRVLines;
                    frmGRVSerial.GRVSerialLines = GRVSerialLines;
                    frmGRVSerial.GRVH = GVH;
                    frmGRVSerial.IsFromTransferRequest = IsFromTransferRequest;
                    frmGRVSerial.TransferRequestNumber = TransferRequestNumber;
                    frmGRVSerial.RequestingBranchCode = RequestingBranchCode;
                    frmGRVSerial.ShowDialog();
                    btnCaptureSerialNumbers.Visible = true;
                }
                else
                {
                    btnCaptureSerialNumbers.Visible = false;
                }
            }
            catch (Exception GRVLinesEx)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show((GRVLinesEx.InnerException ?? GRVLinesEx).Message.ToString(), "GRV Lines", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// For each bound GRV line, the received Qty is spread in list order over the back-order
        /// lines with the same part number (the alias code for alias lines). Each back-order line
        /// takes no more than it still lacks. Received and outstanding figures are read fresh
        /// through BOrders rather than from the bound objects.
        /// </summary>
        private void SaveBOLines()
        {
            try
            {
                //Update Back Orders //1 of 2
                List<GRVLine> IGLines = bsGRVLine.List.OfType<GRVLine>().ToList();
                List<OrderLineBO> OLineBO = bsOrderLineBO.List.OfType<OrderLineBO>().ToList();
                foreach (GRVLine ILine in IGLines)
                {
                    List<OrderLineBO> BOFilteredLines = new List<OrderLineBO>();
                    BOFilteredLines.Clear();

                    // item holds the quantity still left to hand out for this GRV line. Qty.Value
                    // and BOQty.Value throw if either field is null, and the catch reports it.
                    double ItemRemQty = (double)ILine.Qty.Value;
                    double item = (double)ILine.Qty.Value;
                    double OldBOQty = (double)ILine.BOQty.Value;
                    if (ILine.IsAlias == true)
                    {
                        BOFilteredLines = OLineBO.Where(x => x.PartNumber == ILine.AliasItemcode).ToList();
                    }
                    else
                    {
                        BOFilteredLines = OLineBO.Where(x => x.PartNumber == ILine.PartNumber).ToList();
                    }
                    foreach (OrderLineBO BOLine in BOFilteredLines)
                    {
                        //1 Oct 2016
                        double GRVedQty = 0;
                        double BOOldOutStQty = 0;
                        if (ILine.IsAlias == true)
                        {
                            GRVedQty = BOrders.GetBOrderLineRecQtyAlias(BOLine.PartNumber, BOLine.BONumber);
                            BOOldOutStQty = BOrders.GetBOrderLineOutstandingQtyAlias(BOLine.PartNumber, BOLine.BONumber);
                        }
                        else
                        {
                            GRVedQty = BOrders.GetBOrderLineRecQty(BOLine.PartNumber, BOLine.BONumber);
                            BOOldOutStQty = BOrders.GetBOrderLineOutstandingQty(BOLine.PartNumber, BOLine.BONumber);
                        }
                        double ProcessedQty = 0;
                        double BOLineQty = (double)BOLine.BOQty; //ORIGINAL BO QTY
                        if (BOOldOutStQty > 0)
                        {
                            // ProcessedQty is the smaller of what is left and the original
                            // back-order quantity minus what was received before. For a back order
                            // of 5 with 2 received earlier, 10 left gives 3, and 2 left gives 2.
                            if (item >= (BOLineQty - GRVedQty))
                            {
                                ProcessedQty = (BOLineQty - GRVedQty);
                            }
                            else if (item < (BOLineQty - GRVedQty))
                            {
                                ProcessedQty = item;
                            }

                            if (ILine.IsAlias == true)
                            {
                                // Writes the new received total (earlier plus processed) and the
                                // new outstanding (old outstanding minus processed), stamped with
                                // this GRV number. Outstanding 3 with 3 processed becomes received
                                // 5 and outstanding 0.
                                BOrders.UpdateInventoryBackOrderLineGRVedAlias(BOLine.PartNumber, BOLine.BONumber, ProcessedQty + GRVedQty, BOOldOutStQty - ProcessedQty, GVH.GRVNumber.Trim());
                            }
                            else
                            {
                                BOrders.UpdateInventoryBackOrderLineGRVed(BOLine.PartNumber, BOLine.BONumber, ProcessedQty + GRVedQty, BOOldOutStQty - ProcessedQty, GVH.GRVNumber.Trim());//Replacing order qty with GRV+Prev GRV
                            }
                            // What remains goes on to the next matching back-order line. Lines
                            // with nothing outstanding are skipped and use up nothing.
                            ItemRemQty = item - ProcessedQty;
                            item = ItemRemQty;
                        }
                    }
                }
            }
            catch(Exception GRVBOLines)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show((GRVBOLines.InnerException ?? GRVBOLines).Message.ToString(), "GRV Backorders", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //16 Jul 2020
        private void NotifyCustomer()
        {
            // Asks once. On Yes, the bound back-order lines are grouped by BONumber, and each
            // group with any line not yet GRVNotified has those lines flagged in the table and
            // gets one SMS. Flags are written before the message is sent, and this method has no
            // catch, so a failed send propagates with the lines already flagged.
            DialogResult BONotifyStatus1 = new DialogResult();
            BONotifyStatus1 = DevExpress.XtraEditors.XtraMessageBox.Show("Notify client with SMS?", "SMS", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (BONotifyStatus1 == DialogResult.Yes)
            {
                List<OrderLineBO> BOFilteredLines = new List<OrderLineBO>();
                List<OrderLineBO> OLineBO = bsOrderLineBO.List.OfType<OrderLineBO>().ToList();
                //Pull Overall
                List<string> BONumberList = OLineBO.Select(x => x.BONumber).Distinct().ToList();
                foreach (string BONumberItem in BONumberList)
                {
                    BOFilteredLines = OLineBO.Where(x => x.GRVNotified == false && x.BONumber == BONumberItem).ToList();
                    if (BOFilteredLines.Count > 0)
                    {
                        foreach (OrderLineBO BOSLine in BOFilteredLines)
                        {
                            // The flag is written straight to the table by OLBOID; the GRVNotified
                            // values of the bound objects in memory are not changed here.
                            FDB.ExecuteCommand("UPDATE OrderLineBO set GRVNotified = 1 WHERE OLBOID = " + BOSLine.OLBOID + "");
                        }
                        SendBOSMS(BONumberItem);
                    }
                }
            }
        }

        //16 Jul 2020
        private void SendBOSMS(string BONumber)
        {                               
            //THE SMS METHOD
            InventoryBackOrder BO = new InventoryBackOrder();
            // FirstOrDefault gives null when no back-order header matches, and reading
            // BO.CustomerNumber below then throws.
            BO = FDB.InventoryBackOrders.Where(x => x.BONumber == BONumber).FirstOrDefault();

            List<InventoryBackOrderLine> ILines = new List<InventoryBackOrderLine>();
            ILines = FDB.InventoryBackOrderLines.Where(x => x.BONumber == BONumber).ToList();

            string ItemList = "";
            List<GRVLine> IGLines = bsGRVLine.List.OfType<GRVLine>().ToList();
            if (ILines.Count > 0)
            {
	            int l = 1;

                foreach (InventoryBackOrderLine BOitem in ILines)
                {
                    // Lists only back-order items whose part number appears on a GRV line with a
                    // positive quantity, numbered from 1 with one per line. If two of three items
                    // arrived, the list reads "Item: 1: ..." and "Item: 2: ...". Matching uses
                    // PartNumber here, not the alias code.
                    if (IGLines.Any(x => x.PartNumber == BOitem.PartNumber && x.Qty > 0))
                    {
                        ItemList = ItemList + "Item: " + l + ": " + BOitem.Description + "\r\n";
                        l = l + 1;

                    }
                    
                }
            }
            // The customer's mobile number is formatted by General.FormatMobileNumber and sent as
            // the only recipient.
            string CustCell = CustomerCommDL.GetCustCell(BO.CustomerNumber);
            string CompanyName = Parameters.GetCompanyName();

            // Placeholders filled below: {0} customer name, {1} back-order number, {2} item list,
            // {3} company name.
            string Message = "Dear {0} \r\n" +
            "Your items on backorder {1} have been received.\r\n" +
            " Items received:\r\n {2} \r\n" +
            " You are welcome to collect it from our store. \r\n" +
            "Thank you for your support..\r\n\r\n" +
            "Kind Regards\r\n{3}";

            string[] NumList = { General.FormatMobileNumber(CustCell) };
            // The first three arguments are passed as empty strings, and the returned results are
            // not examined here.
            string[] Results = MelvinixSMS.Classes.clsAuthenticate.SendSimpleMessage("", "", "", (string.Format(Message, BO.CustomerName, BONumber, ItemList, CompanyName)), NumList, melvinix.PubClass.PUserName);
        }
        /// <summary>
        /// With the firearm module on, opens the firearm report form for this GRV in GRV mode,
        /// selected by register ID, with the GRV date text as the dispatch date. It opens modeless;
        /// without the module an error box is shown.
        /// </summary>
        private void btnPrint350A_Click(object sender, EventArgs e)
        {
            if (melvinix.PubClass.FirearmControlM == true)
            {
                MelvinixFAC.frmFirearmsSAPN f = new MelvinixFAC.frmFirearmsSAPN();
                f.GRVNumber = GVH.GRVNumber.Trim();
                f.IsInvoice = false;
                f.IsGRV = true;
                f.IsByFARegID = true;
                f.IsByDate = false;
                f.SAPTYPE = MelvinixFAC.clsSAP350.SAPReportType.GRV;
                f.DispatchDate = Convert.ToDateTime(txtGRVDate.Text);
                f.IsUsedFA = false;
                f.Show();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Firearm Control Module not Licensed. Please contact Melvinix Software Solutions for a license.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// After confirmation, opens frmCCVN modally as a new voucher linked to this GRV and its
        /// supplier, preset to the "Short Supply" type.
        /// </summary>
        private void btnCCV_Click(object sender, EventArgs e)
        {
            DialogResult CCVPromptResult = new DialogResult();
            CCVPromptResult = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to add a new Credit Claim Voucher?", "New CCV", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (CCVPromptResult == DialogResult.Yes)
            {
                frmCCVN f = new frmCCVN();
                f.CCVNum = "";
                f.GRVNum = GVH.GRVNumber.Trim();
                f.IsFromSupplier = true;
                f.IsFromGRV = true;
                f.IsNewCCV = true;
                f.CCVTypeString = "Short Supply";
                f.SupplierNumber = GVH.SupplierNumber.Trim();
                f.ShowDialog();
            }
        }

        /// <summary>
        /// AdditionalRecipient is the GRV's user when that user differs from the current user,
        /// compared trimmed and in upper case, and is empty otherwise, so the current user is not
        /// added as an extra recipient. The supplier number is sent with a "SUP/" prefix.
        /// </summary>
        private void btnNewTask_Click(object sender, EventArgs e)
        {

            string UserGRV = "";
            
            UserGRV = GVH.User.ToUpper().Trim();
            string ThisUser = melvinix.PubClass.PUserName.ToUpper().Trim();
            if (ThisUser != UserGRV)
            {
                UserGRV = UserGRV;
            }
            else { UserGRV = "";  }

            Form f = new MelvinixTasks.frmTask();
            ((MelvinixTasks.frmTask)f).iAction = 1;
            ((MelvinixTasks.frmTask)f).iTransactionType = "GRV";
            ((MelvinixTasks.frmTask)f).iTransactionNumber = GVH.GRVNumber.Trim();
            ((MelvinixTasks.frmTask)f).iCustSupNumber = "SUP/" + GVH.SupplierNumber.Trim();
            ((MelvinixTasks.frmTask)f).iName = txtSupName.Text.Trim();
            ((MelvinixTasks.frmTask)f).AdditionalRecipient = UserGRV;
            ((MelvinixTasks.frmTask)f).IsfromMainTask = false;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.FormBorderStyle = FormBorderStyle.FixedDialog;
            f.BringToFront();
            f.Show();
        }

        /// <summary>
        /// Asks twice before doing anything. Each line's receipt is then undone: on-order is
        /// restored by the smaller of received and back order, cost and bought quantity are
        /// reduced, and on-hand is reduced (consignment or normal, chosen by the header's
        /// IsConsignment). After that, serials, payable and journal entries, the GRV lines and
        /// header are deleted, and the purchase order is marked as not received.
        /// IsConsignment.Value throws if the header field is null.
        /// </summary>
        private void btnCancelGRV_Click(object sender, EventArgs e)
        {
            DialogResult DR = new DialogResult();
            DR = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to cancel this GRV?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (DR == DialogResult.Yes)
            {
                DialogResult DR2 = new DialogResult();
                DR2 = DevExpress.XtraEditors.XtraMessageBox.Show("Confirm cancellation of this GRV!", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (DR2 == DialogResult.Yes)
                {
                    bool IsC = GVH.IsConsignment.Value;
                    string GNum = GVH.GRVNumber.Trim();

                    //Order Reversal
                    GRVLines = bsGRVLine.List.OfType<GRVLine>().ToList();
                    foreach (GRVLine GRVL in GRVLines)
                    {
                        string ItemCode = GRVL.PartNumber;
                        double BOQty = (double)GRVL.BackOrder.Value;
                        double RQty = (double)GRVL.Qty.Value;
                        // Unit cost is worked out the same way as in SaveLines, with a
                        // zero-quantity guard, and the discount is taken from the current text
                        // box, so the reversed cost matches only if that discount has not changed
                        // since saving.
                        double UnitCost = RQty > 0 ? (double)GRVL.DiscountedTotal / RQty : 0;
                        double DiscPerc = System.Convert.ToDouble(txtDiscountPerc.Text);
                        if (DiscPerc > 0)
                        {
                            UnitCost = UnitCost - (UnitCost * (DiscPerc / 100));
                        }
                        string Warehouse = GRVL.Warehouse;
                        // Uses the same warehouse fallback as saving, but does not create any
                        // warehouse record.
                        if (InventoryDLLINQ.IsItemInWarehouse(ItemCode, Warehouse) == false)
                        {
                            Warehouse = InventoryDLLINQ.GetItemWarehouse(ItemCode);
                        }
                        double BOReservedQty = 0;
                        // Same rule as QtyFromBO in SaveLines: receiving 10 against a back order
                        // of 6 puts 6 back on order.
                        if (RQty > BOQty) { BOReservedQty = BOQty; }
                        else { BOReservedQty = RQty; }
                        InventoryDL.UpdateInventoryWarehouseOOQty(ItemCode, BOReservedQty, Warehouse, "+"); //add due BO reserved qty to warehouse on order.                      
                        // Recomputes the item's total on-order after the warehouse change, the
                        // same order of steps as in saving.
                        InventoryDL.UpdateInventoryOOQtyFromWarehouse(ItemCode);//Update inventory

                        //Remove Warehouse Order Cost
                        InventoryDL.UpdateInventoryWarehouseCost(ItemCode, UnitCost, Warehouse, "-");
                        // Bought quantity is reduced by the full received quantity, matching the
                        // increase made when the line was saved.
                        InventoryDL.UpdateInventoryWarehouseQtyBuy(ItemCode, RQty, Warehouse, "-");
                        if (IsC == true)
                        {
                            InventoryDL.UpdateInventoryWarehouseQtyOHCons(ItemCode, RQty, Warehouse, "-", "GRV", null);
                            InventoryDL.UpdateInventoryQtyFromWarehouseCons(ItemCode, "GRV", null);
                            Consignment.DeleteConsignmentsGRVItem(GRVNum, ItemCode);
                            if (GRVL.IsAlias == true)
                            {
                                // Alias on-hand is reduced by passing the received quantity as a
                                // negative amount.
                                Inventories.UpdateAliasConsOHReceived(GRVL.AliasItemcode, RQty * -1, Warehouse);
                            }
                        }
                        else
                        {
                            InventoryDL.UpdateInventoryWarehouseQtyOH(ItemCode, RQty, Warehouse, "-", "GRV", null);
                            InventoryDL.UpdateInventoryQtyFromWarehouse(ItemCode, "GRV", null);
                            if (GRVL.IsAlias == true)
                            {
                                Inventories.UpdateAliasOHReceived(GRVL.AliasItemcode, RQty * -1, Warehouse);
                            }
                        }

                    }

                    //Delete Serial Numbers //FirearmRegisters, InventorySerialNumbers
                    //Delete Serial Transaction
                    GRVSerialLines = bsInventorySerialNumber.List.OfType<InventorySerialNumber>().ToList();
                    // Serials come from bsInventorySerialNumber. For each one, its GRV serial
                    // transaction, firearm register entry and serial record are removed;
                    // FARegID.Value throws if the field is null.
                    foreach (InventorySerialNumber InSLine in GRVSerialLines)
                    {
                        string ItemCode = InSLine.PartNumber.Trim();
                        string Warehouse = InSLine.Warehouse;
                        string Serial = InSLine.SerialNumber;
                        int FARegID = InSLine.FARegID.Value;

                        InvoiceDL.SerialTransactionDelete(Warehouse, Serial, InvoiceDL.TransType.GRV);
                        FirearmsDL.FirearmsRegisterDelete(Serial, FARegID);
                        InventoryDL.DeleteFromInventorySerialNumber(Serial, FARegID);
                    }

                    //Delete Financials GL                  
                    FinancialDL.DeleteAccPayable(GRVNum);
                    // Both the payable and the supplier journal are removed using GRVNum.
                    FinancialDL.DeleteSupplierJournal(GRVNum);

                    //Delete GRV 
                    GRV.GRVLineDeleteAll(GRVNum);
                    // The GRV lines are deleted before the header.
                    GRV.GRVHeaderDelete(GRVNum);

                    //Mark Order as not GRV'ed.                  
                    POrderDL.UpdatePOLineNOGRV(txtOrderNumber.Text.Trim());
                    // Both the order lines and the order header are marked as not received, using
                    // the order number from the text box.
                    POrderDL.UpdatePONOGRV(txtOrderNumber.Text.Trim());

                    DevExpress.XtraEditors.XtraMessageBox.Show("GRV Cancelled", "GRV", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Opens the label-printing form for this GRV, modeless.
        /// </summary>
        private void btnPrintLabels_Click(object sender, EventArgs e)
        {
            frmPrintGRVLabelsN f = new frmPrintGRVLabelsN();
            f.GRVNumber = GVH.GRVNumber.Trim();
            f.Show();
        }

        /// <summary>
        /// Runs only for a new GRV. VAT is recalculated for the picked date before the date is
        /// stored on the header; if EditValue is not a DateTime, the cast throws and the catch
        /// leaves both VAT and the header unchanged.
        /// </summary>
        private void deSuppInvDate_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            if (GType == eNums.GRVType.New)
            {
                try
                {
                    DateTime PickedDate = (DateTime)deSuppInvDate.EditValue;
                    ChangeVAT(PickedDate);
                    GVH.SupplierInvDate = PickedDate;
                }
                catch (Exception InvoiceDate)
                {
                    
                }
            }
        }

        /// <summary>
        /// Sets the form's VAT to 15 for dates on or after the cutoff in the condition and to 14
        /// before it. Only lines with a TAX above zero are moved to the new rate, so zero-rated
        /// lines stay at zero; for example, a line at 14 becomes 15 for a later date. Totals are
        /// then recalculated.
        /// </summary>
        private void ChangeVAT(DateTime SelectedDate)
        {
            //Old Date: 2018-04-01 00:00:01.000
            if (SelectedDate >= new DateTime(2018, 4, 1))
            {
                VAT = 15;
                List<GRVLine> ILines = bsGRVLine.List.OfType<GRVLine>().ToList();
                foreach (GRVLine ILine in ILines)
                {
                    if (ILine.TAX > 0)
                    {
                        ILine.TAX = 15;
                    }
                }
            }
            else
            {

                VAT = 14;
                List<GRVLine> ILines = bsGRVLine.List.OfType<GRVLine>().ToList();
                foreach (GRVLine ILine in ILines)
                {
                    if (ILine.TAX > 0)
                    {
                        ILine.TAX = 14;
                    }
                }
            }
            CalculateLineTotals();
        }

        /// <summary>
        /// Reopens the serial dialog in edit mode with the current line and serial lists and
        /// disposes it when it closes. Unlike the dialog opened after saving, no transfer details
        /// are passed.
        /// </summary>
        private void btnCaptureSerialNumbers_Click(object sender, EventArgs e)
        {
            frmGRVSerialNumbers frmGRVSerial = new frmGRVSerialNumbers();
            frmGRVSerial.GRVLines = GRVLines;
            frmGRVSerial.GRVSerialLines = GRVSerialLines;
            frmGRVSerial.IsNew = false;
            frmGRVSerial.GRVH = GVH;
            frmGRVSerial.ShowDialog();
            frmGRVSerial.Dispose();
        }

        /// <summary>
        /// Opens the GRV's purchase order as an existing, external order, only when the header
        /// carries an order number.
        /// </summary>
        private void btnPO_Click(object sender, EventArgs e)
        {
            string OrderNum = GVH.OrderNumber.Trim();
            if (OrderNum != "")
            {
                frmPurchaseOrders f = new frmPurchaseOrders();
                f.PONumber = OrderNum;
                f.IsFromSupplier = false;
                f.IsFromExternal = true;
                f.IsNewPO = false;
                f.IsSaved = false;
                f.Show();
            }
        }

        /// <summary>
        /// Opens the supplier's profile modeless when the header has a supplier number.
        /// </summary>
        private void btnSupplier_Click(object sender, EventArgs e)
        {
            if (GVH.SupplierNumber != "")
            {
                frmViewProfile f = new frmViewProfile();
                f.IsSupplier = true;
                f.SupplierNumber = GVH.SupplierNumber.Trim();
                f.BringToFront();
                f.Show();
            }
        }
    }
}
