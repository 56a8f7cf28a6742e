/*
 * Cancels a received GRV after a rights check and two confirmations, undoing its effects inside
 * one shared transaction. The grid's lines and serial lines are first copied into the form's
 * GRVLines and GRVSerialLines lists. Each line then returns its open quantity to on-order and
 * removes its received stock, from consignment or from normal on-hand, adjusting alias items
 * alongside. Serial entries, firearm register rows, payables, supplier journals, the GRV lines and
 * the header are deleted next. Finally the purchase order is updated and on-order is recalculated
 * for each part.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmGRVN
    {

        private void btnCancelGRV_Click(object sender, System.EventArgs e)
        {

            // Without the CancelGRV right the user is warned and nothing else runs.
            if (!(melvinix.PubClass.CancelGRV))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("You do not have the right to cancel GRVs. Ask an administrator to add it to one of your rights groups.", "Access Rights", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            string ordNo;
            string grvNo;
            bool IsConsGRV;

            string strmsg = "Continue to cancel this GRV?";
            if (DevExpress.XtraEditors.XtraMessageBox.Show(strmsg, "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                strmsg = "Confirm cancellation of this GRV!";
                if (DevExpress.XtraEditors.XtraMessageBox.Show(strmsg, "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    IsConsGRV = GVH.IsConsignment.Value;
                    grvNo = GVH.GRVNumber.Trim();
                    ordNo = txtOrderNumber.Text.Trim();

                    // Snapshots of what the grid holds, so the loops below work on a fixed list;
                    // the same form fields are also handed to the serial number dialog.
                    GRVLines = bsGRVLine.List.OfType<MelvinixDataLib.GRVLine>().ToList();
                    GRVSerialLines = bsInventorySerialNumber.List.OfType<MelvinixDataLib.InventorySerialNumber>().ToList();

                    try
                    { 
                        // Every step below receives the same conn, and the body runs with a
                        // 120-second command timeout. Any exception, including one from .Value on
                        // a null BackOrder, Qty or FARegID, lands in the catch below.
                        MelvinixDataLib.SharedTransaction.Run(FDB, conn =>
                        {

                            //Update Warehouse Inventory (As all Receivings by GRV or Breakdown are put in the main warehouse)
                            //Remove Main Warehouse OnOrder amounts
                            foreach (MelvinixDataLib.GRVLine ln in GRVLines)
                            {
                                string partNumber = ln.PartNumber;
                                double backOrder = ln.BackOrder.Value;
                                double receivedQty = ln.Qty.Value;
                                string warehouse = ln.Warehouse;
                                // A receipt that the save booked in the item's own warehouse, as
                                // the item was not held in the line's, is reversed there too.
                                if (!MelvinixDataLib.InventoryDLLINQ.IsItemInWarehouse(partNumber, warehouse))
                                {
                                    warehouse = MelvinixDataLib.InventoryDLLINQ.GetItemWarehouse(partNumber);
                                }

                                // Only the part still outstanding goes back to on-order: Qty 10
                                // against BackOrder 4 restores 4, while on-hand below is reduced
                                // by the full 10.
                                double qty = receivedQty > backOrder ? backOrder : receivedQty;

                                MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseOOQty(partNumber, qty, warehouse, "+", conn);
                                // Recomputes the item's overall on-order from its warehouse rows,
                                // so it must come after the warehouse update.
                                MelvinixDataLib.InventoryDL.UpdateInventoryOOQtyFromWarehouse(partNumber, conn);

                                //Alias
                                if (ln.IsAlias)
                                {
                                    Inventories.UpdateAliasOnOrder(ln.AliasItemcode, qty, conn);
                                }

                                // Consignment receipts are reversed from the consignment
                                // quantities and consignment records rather than from normal
                                // on-hand.
                                if (IsConsGRV)
                                {
                                    //Remove Main Warehouse - OnHand Consignment
                                    MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseQtyOHCons(partNumber, receivedQty, warehouse, "-", "GRV", conn);
                                    MelvinixDataLib.InventoryDL.UpdateInventoryQtyFromWarehouseCons(partNumber, "GRV", conn);

                                    //Remove from Consignment
                                    MelvinixDataLib.Consignment.DeleteConsignmentsGRVItem(grvNo, partNumber, conn);

                                    //Alias Warehouse OnHandSold
                                    if (ln.IsAlias)
                                    {
                                        Inventories.UpdateAliasConsOHReceived(ln.AliasItemcode, receivedQty * -1, warehouse, conn);
                                    }
                                }
                                else
                                {
                                    //Remove Main Warehouse OnHand
                                    MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseQtyOH(partNumber, receivedQty, warehouse, "-", "GRV", conn);
                                    MelvinixDataLib.InventoryDL.UpdateInventoryQtyFromWarehouse(partNumber, "GRV", conn);

                                    //Alias Warehouse OnHandReceived
                                    if (ln.IsAlias)
                                    {
                                        Inventories.UpdateAliasOHReceived(ln.AliasItemcode, receivedQty * -1, warehouse, conn);
                                    }
                                }
                            }

                            //Delete Free Issue Serial Lines
                            foreach (MelvinixDataLib.InventorySerialNumber itrans in GRVSerialLines)
                            {
                                string serialNumber = itrans.SerialNumber;
                                int faRegID = itrans.FARegID.Value;

                                // Each serial's GRV transaction, firearm register entry and serial
                                // row are removed by serial number and register ID.
                                MelvinixDataLib.InvoiceDL.SerialTransactionDelete(itrans.Warehouse, serialNumber, MelvinixDataLib.InvoiceDL.TransType.GRV, conn);
                                MelvinixDataLib.FirearmsDL.FirearmsRegisterDelete(serialNumber, faRegID, conn);
                                MelvinixDataLib.InventoryDL.DeleteFromInventorySerialNumber(serialNumber, faRegID, conn);
                            }


                            //Delete AcctPayable Related To Inv
                            //Accounts Payable
                            MelvinixDataLib.FinancialDL.DeleteAccPayable(grvNo, conn);

                            //Delete Supplier Journals for Invoice or Credit
                            MelvinixDataLib.FinancialDL.DeleteSupplierJournal(grvNo, conn);


                            //Delete the Line Items
                            MelvinixDataLib.GRV.GRVLineDeleteAll(grvNo, conn);

                            MelvinixDataLib.GRV.GRVHeaderDelete(grvNo, conn);

                            MelvinixDataLib.POrderDL.UpdatePOLineNOGRV(ordNo, conn);
                            MelvinixDataLib.POrderDL.UpdatePONOGRV(ordNo, conn);

                            // Runs after the order has been updated. Distinct() recalculates a
                            // part that appears on several lines only once.
                            foreach (string p in GRVLines.Select(x => x.PartNumber).Distinct())
                            {
                                MelvinixDataLib.InventoryDL.RecalcOnOrder(p, conn);
                            }
                        }, connTimeout: 120);
                    }
                    catch (Exception ex)
                    {
                        // Reached for any failure inside the transaction. The method returns
                        // before the success message, and the form's lists keep the snapshot taken
                        // above.
                        DevExpress.XtraEditors.XtraMessageBox.Show("The GRV was not cancelled, and nothing was changed.\r\n\r\n" + ex.Message, "Cancel GRV", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return;
                    }

                    DevExpress.XtraEditors.XtraMessageBox.Show("GRV Cancelled", "GRV", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }

        }

    }
}
