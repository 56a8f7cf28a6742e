/*
 * Saves a goods-received voucher and then drives what follows it. btnSave_Click checks the screen
 * and reads item and supplier details first. It then runs one shared transaction on conn that
 * gives a new voucher a free GRV number, submits the header, updates the order or transfer
 * request, posts each line through SaveLines and allocates back-orders through SaveBOLines. Only
 * after that commit does it mark the number used in the pool, write audit entries, open supplier
 * payment, serial capture and printing, and offer texts through NotifyCustomer and SendBOSMS. The
 * other handlers open firearm-report, credit-claim and task forms for the saved voucher.
 */
using DevExpress.XtraEditors;
using MelvinixDataLib;
using MelvinixFAC;
using MelvinixPrinting.Classes;
using MelvinixSMS.Classes;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
  public partial class frmGRVN : XtraForm, IGRVForm
  {
    private void btnSave_Click(object sender, EventArgs e)
    {
      // Once a save has failed the screen's data is an uncertain mix of
      // what was saved and what was not. Never just save it again - have
      // the operator close it, which gives the GRV number back.
      if (this.SaveFailed)
      {
        XtraMessageBox.Show("This GRV could not be saved earlier. Close it (its number is given back) and capture it again.", "GRV", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      // This prompt appears only when variable cost is on but its date-gated check is off and the
      // warning flag is set. Answering No cancels the save before anything is read or written.
      if (!Inventories.IsInvVarCostAndDateEnabled() && Inventories.IsInvVarCostEnabled() && Inventories.IsInvVarCostWarningDisabled() && XtraMessageBox.Show("The Inventory Variable Cost is Enabled but the final date has been reached..\n\n You may change the final date to a later date to add variable cost records..\n\n Do you want to continue without variable cost records?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        return;
      // A NaN markup fails the == 0.0 test, because NaN compares unequal to everything, so the
      // string test catches it. One bad line, even one with no quantity, blocks the whole save.
      if (this.GRVLines.Any<GRVLine>(x => x.CurrentMarkup == 0.0 || x.CurrentMarkup.ToString() == "NaN"))
      {
        XtraMessageBox.Show("Please check the Markup column for any 'NaN' or '0' values. Update the values to a valid markup percentage.", "Markup Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }
      // Only a completely empty box is rejected here; a box holding only spaces passes.
      if (this.txtInvoiceNumber.Text == "")
      {
        XtraMessageBox.Show("Please enter the Supplier's Invoice Number.", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      else
      {
        if (XtraMessageBox.Show("Continue to save this GRV?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
          return;
        // Validate and the two EndEdit calls push any pending editor or grid edits into the bound
        // objects, so that GVH and GRVLines below carry the last values the operator typed.
        this.Validate();
        this.bsGRVHeader.EndEdit();
        this.bsGRVLine.EndEdit();
        this.GVH = (GRVHeader) this.bsGRVHeader.Current;
        this.GRVNum = this.GVH.GRVNumber;
        // The number the operator saw pinned at the top of the screen.
        // GRVNum can change below, when a retry is needed, and then only
        // this keeps the message below honest about what was asked for.
        string originalGRVNum = this.GRVNum;
        // This starts as the pool slot the form already holds. It changes only if a fresh number
        // has to be drawn inside the transaction, and it is written back to PoolField only after
        // the commit.
        int NumberSlot = this.PoolField;
        this.PONumber = this.GVH.OrderNumber.Trim();
        this.IsConsignment = this.GVH.IsConsignment.Value;
        this.GRVLines = this.bsGRVLine.List.OfType<GRVLine>().ToList<GRVLine>();
        string OverReceiveLog;
        // Each of the three checks can cancel the save. Their log texts are held until after the
        // commit and are written to the audit trail only when they are not null.
        if (!this.OverReceiveApproved(out OverReceiveLog))
          return;
        string IbtLog;
        if (!this.IbtScanChecked(out IbtLog))
          return;
        string ZeroCostLog;
        if (!this.ZeroCostApproved(out ZeroCostLog))
          return;
        Supplier AmmoSupplier = (Supplier) null;
        Dictionary<GRVLine, GRVLinePrep> Prep;
        Dictionary<string, double[]> BOPrep;
        bool VarCostEnabled;
        double GRVDiscountPerc;
        DateTime GRVDate;
        try
        {
          Prep = this.PrepareGRVLines(this.GRVLines);
          BOPrep = this.PrepareBOLines(this.GRVLines);
          if (Prep.Values.Any<GRVLinePrep>(x =>x.IsGTBAmmo))
            AmmoSupplier = AmmoClass.GetSupplierDetails(this.GVH.SupplierNumber.Trim());
          VarCostEnabled = Inventories.IsInvVarCostAndDateEnabled();
          GRVDiscountPerc = Convert.ToDouble(this.txtDiscountPerc.Text);
          GRVDate = Convert.ToDateTime(this.txtGRVDate.Text);
        }
        catch (Exception ex)
        {
          XtraMessageBox.Show("The GRV was not saved: its item or supplier details could not be read.\r\n\r\n" + ex.Message, "GRV", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }
        try
        {
          // Every write in this lambda uses conn inside one transaction, so a throw at any step
          // undoes all of them together.
          SharedTransaction.Run(this.FDB, conn =>
          {
            // The app lock is owned by the transaction and is released at commit or rollback.
            // sp_getapplock returns a negative value when the lock is not granted within 20000 ms,
            // and the TimeoutException thrown then rolls everything back.
            if (this.IsNewGRV)
            {
              // Reserve the GRV-number slots so a GRV created at the same
              // time on another PC is handed a different number.
              if (this.FDB.ExecuteQuery<int>("DECLARE @r int; EXEC @r = sp_getapplock @Resource = {0}, @LockMode = 'Exclusive', @LockOwner = 'Transaction', @LockTimeout = 20000; SELECT @r;", new object[1]
              {
                "Melvinix.NewGRVHeader"
              }).Single<int>() < 0)
                throw new TimeoutException("Another till is busy saving a GRV. Please try again.");
              string grvNumber = this.GRVNum;
              // The loop keeps drawing from the pool while the number is blank or already exists
              // in GRVHeader. Each draw returns "number,slot"; for example "X100,4" gives
              // grvNumber X100 and NumberSlot 4. If X100 is also taken, it draws again.
              while (string.IsNullOrWhiteSpace(grvNumber) || this.FDB.ExecuteQuery<int>("SELECT COUNT(*) FROM GRVHeader WHERE GRVNumber = {0}", new object[1]
              {
                grvNumber
              }).Single<int>() > 0)
              {
                string[] parts = NumberPool.GetNextItemNumber(NumberPool.NumberType.GRVNumber, conn).Split(',');
                grvNumber = parts[0];
                NumberSlot = Convert.ToInt32(parts[1]);
              }
              // The chosen number is copied onto the header and onto every line, so the lines
              // point at the same header number that gets inserted.
              this.GRVNum = grvNumber;
              this.GVH.GRVNumber = grvNumber;
              foreach (GRVLine grvLine in this.GRVLines)
                grvLine.GRVNumber = grvNumber;
              // This keeps the header from being queued for insert twice when it is already
              // pending in the change set.
              if (!this.FDB.GetChangeSet().Inserts.Contains(this.GVH))
                this.FDB.GRVHeaders.InsertOnSubmit(this.GVH);
            }
            // The header and any other tracked edits are written before the order update and line
            // posting that depend on them.
            this.FDB.SubmitChanges();
            // A transfer request is marked completed and transferred. Otherwise the purchase order
            // is flagged as received and its receipt count goes up by one.
            if (this.IsFromTransferRequest)
              this.FDB.ExecuteCommand("UPDATE TransferRequestHeader set Completed = 1, StockTransfered = 1 WHERE TRNumber = {0} AND FromBranchCode = {1}", this.TransferRequestNumber, this.RequestingBranchCode);
            else
              this.FDB.ExecuteCommand("UPDATE OrderHeader set GRV = 1, GRVCount = GRVCount + 1 WHERE OrderNumber = {0}", this.PONumber);
            this.SaveLines(conn, Prep, AmmoSupplier, VarCostEnabled, GRVDiscountPerc, GRVDate);
            if (!string.IsNullOrWhiteSpace(this.PONumber))
              MelvinixDataLib.GRV.CloseOrderIfReceived(this.PONumber, conn);
            // On-order totals are recalculated once per distinct part after all lines are posted;
            // two lines for one part trigger one recalculation. Transfers skip this step.
            if (!this.IsFromTransferRequest)
            {
              foreach (string partNumber in Prep.Keys.Select<GRVLine, string>(x => x.PartNumber).Distinct<string>())
                InventoryDL.RecalcOnOrder(partNumber, conn);
            }
            if (this.IsBOrder)
              this.SaveBOLines(conn, BOPrep);
          }, 120);
        }
        catch (Exception ex)
        {
          // Nothing above this point has been saved, so don't let the
          // operator reach here with a half-saved screen - lock it, so the
          // only thing left to do is close it and have the number given
          // back.
          this.SaveFailed = true;
          // With SaveFailed set, any later press of Save stops at the first check in this handler.
          this.btnSave.Enabled = false;
          XtraMessageBox.Show("The GRV was not saved, and none of its stock, cost, order or back-order changes were kept.\r\n\r\nClose it (its number is given back) and capture it again.\r\n\r\n" + ex.Message, "Error Saving GRV", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }
        if (this.IsNewGRV)
        {
          // This runs only after a successful commit. Pool bookkeeping errors are swallowed, so a
          // voucher that has already committed is never reported as failed.
          this.PoolField = NumberSlot;
          try
          {
            NumberPool.SetAsUsedPoolNumber(this.GRVNum, NumberSlot, NumberPool.NumberType.GRVNumber);
            NumberPool.CheckPool(NumberPool.PrefixField.PrefixField4, NumberPool.NumberField.NumberField5, NumberPool.NumberType.GRVNumber);
          }
          catch (Exception)
          {
          }
          // The operator is told when the number drawn inside the transaction differs from the one
          // shown when Save was pressed.
          if (this.GRVNum != originalGRVNum)
            XtraMessageBox.Show("Number " + originalGRVNum + " was already used, so this GRV was saved as " + this.GRVNum + ".", "GRV", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        this.btnPrint.Enabled = true;
        this.btnPreview.Enabled = true;
        // The audit entries use GRVNum after the commit, so they record the number actually saved,
        // not the one first shown.
        frmGRVN.Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Add, AuditTrail.ActionType.GRVSaved, this.GRVNum.Trim(), AuditTrail.ObjectType.Suppliers, this.txtOrderNumber.Text.Trim(), Description: "GRV");
        if (OverReceiveLog != null)
          frmGRVN.Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Add, AuditTrail.ActionType.GRVOverReceived, this.GRVNum.Trim(), AuditTrail.ObjectType.Suppliers, this.txtOrderNumber.Text.Trim(), Description: OverReceiveLog);
        if (ZeroCostLog != null)
          frmGRVN.Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Add, AuditTrail.ActionType.GRVZeroCost, this.GRVNum.Trim(), AuditTrail.ObjectType.Suppliers, this.txtOrderNumber.Text.Trim(), Description: ZeroCostLog);
        if (IbtLog != null)
          frmGRVN.Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Add, AuditTrail.ActionType.GRVIbtScan, this.GRVNum.Trim(), AuditTrail.ObjectType.Suppliers, this.txtOrderNumber.Text.Trim(), Description: IbtLog);
        // Supplier payment opens modally with the saved header and its invoice date before serial
        // capture and printing are offered.
        frmAccountsPayableN accountsPayableN = new frmAccountsPayableN();
        accountsPayableN.GRVH = this.GVH;
        accountsPayableN.InvoiceDate = this.GVH.SupplierInvDate.Value;
        accountsPayableN.ShowDialog();
        // The serial capture form gets the same line list, serial lines and transfer details, and
        // the capture button stays visible afterwards so capture can be reopened.
        if (this.IsSerialItemsinGRV())
        {
          frmGRVSerialNumbers grvSerialNumbers = new frmGRVSerialNumbers();
          grvSerialNumbers.GRVLines = this.GRVLines;
          grvSerialNumbers.GRVSerialLines = this.GRVSerialLines;
          grvSerialNumbers.GRVH = this.GVH;
          grvSerialNumbers.IsFromTransferRequest = this.IsFromTransferRequest;
          grvSerialNumbers.TransferRequestNumber = this.TransferRequestNumber;
          grvSerialNumbers.RequestingBranchCode = this.RequestingBranchCode;
          grvSerialNumbers.ShowDialog();
          this.btnCaptureSerialNumbers.Visible = true;
        }
        else
          this.btnCaptureSerialNumbers.Visible = false;
        if (XtraMessageBox.Show("Do you want to print this GRV?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          SupplierStatement.PrintGRV(this.GVH.GRVNumber, false, this.UseAddress2);
          this.btnPrintLabels.Visible = true;
        }
        // Clearing IsNewGRV means a later save no longer draws a number or inserts the header.
        // existingGRV then reloads the screen by its saved number.
        this.IsSaved = true;
        this.IsNewGRV = false;
        this.existingGRV(this.GVH.GRVNumber);
        XtraMessageBox.Show("GRV Saved", "GRV", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        // Customers are offered a text only for a back-order voucher, and only after the saved
        // message.
        if (this.IsBOrder)
          this.NotifyCustomer();
        this.btnSyncToMaster.Visible = this.AllowInterBranch && melvinix.PubClass.SystemMaintenance;
      }
    }

    /// <summary>
    /// Posts each received line's effects on conn inside the caller's transaction. Lines with a
    /// null or zero quantity are not posted, but for a transfer the in-transit row is still marked
    /// processed for them, since that update sits outside the quantity check.
    /// </summary>
    private void SaveLines(
      SqlConnection conn,
      Dictionary<GRVLine, frmGRVN.GRVLinePrep> Prep,
      Supplier AmmoSupplier,
      bool VarCostEnabled,
      double GRVDiscountPerc,
      DateTime GRVDate)
    {
      foreach (GRVLine oLine in this.GRVLines)
      {
        double? qty = oLine.Qty;
        // A null quantity counts as zero, so only lines with a positive received quantity are
        // written and posted.
        if (qty.GetValueOrDefault() > 0.0 & qty.HasValue)
        {
          // Descriptions are cut to their first 49 characters before the line is written.
          if (oLine.Description.Length > 49)
            oLine.Description = oLine.Description.Substring(0, 49);
          // A line that came off this GRV's own GRVLine rows is already in
          // the database; saving it again would post this GRV's stock
          // movements a second time. Only a new line gets inserted, and
          // only a new line's movements are posted below.
          bool IsExistingLine = this.FDB.GRVLines.GetOriginalEntityState(oLine) != null;
          if (!IsExistingLine)
            this.FDB.GRVLines.InsertOnSubmit(oLine);
          // Each line is submitted on its own, so its row exists before the stock and order
          // procedures for it run.
          this.FDB.SubmitChanges();
          if (!IsExistingLine)
          {
            GRVLinePrep grvLinePrep = Prep[oLine];
            string partNumber = oLine.PartNumber;
            double backOrderQty = oLine.BackOrder.Value;
            double receivedQty = oLine.Qty.Value;
            double received = oLine.DiscountedTotal;
            // Unit cost is the line's discounted total divided by its quantity; for example 300 /
            // 4 gives 75.
            double unitCost = received / receivedQty;
            if (grvLinePrep.IsGTBAmmo)
              AmmoClass.InsertNewAmmoReg(AmmoClass.TransType.Purchased, GRVDate, this.GVH.SupplierNumber.Trim(), AmmoSupplier.SupplierName, AmmoSupplier.RegNumber, AmmoSupplier.Address1, DateTime.Today, AmmoSupplier.FARLicense, grvLinePrep.AmmoCategory, grvLinePrep.AmmoGroup, receivedQty, partNumber, this.GRVNum, IsConsignment: this.IsConsignment, Warehouse: oLine.Warehouse, conn: conn);
            // The header discount is applied on top; for example 10% turns 75 into 75 − 7.5 =
            // 67.5. The ammo register above records quantity only, so this does not affect it.
            if (GRVDiscountPerc > 0.0)
              unitCost -= unitCost * (GRVDiscountPerc / 100.0);
            string InventoryWarehouse = oLine.Warehouse;
            // When the item isn't held in the line's warehouse, the prepared alternative warehouse
            // is used. If there is none, a zero-quantity record is created in the line's
            // warehouse, with its group code added first if it is missing, and that warehouse is
            // used.
            if (!grvLinePrep.InWarehouse)
            {
              InventoryWarehouse = grvLinePrep.OtherWarehouse;
              if (InventoryWarehouse == "")
              {
                if (!grvLinePrep.GroupInCodes)
                  InventoryDLLINQ.InsertGroupsInCodes(grvLinePrep.ItemGroup, oLine.Warehouse.Trim(), conn);
                InventoryDL.InventoryWHInsert(partNumber, oLine.Warehouse.Trim(), 0.0, conn);
                InventoryWarehouse = oLine.Warehouse.Trim();
              }
            }
            // Once any line is short-supplied the flag stays true for the rest of the save.
            if (!this.IsShortSupply)
              this.IsShortSupply = oLine.ShortSupply.Value;
            // On-order is reduced by the smaller of the received and back-order quantities;
            // receiving 10 against 6 reduces it by 6.
            double onOrderReduction = receivedQty > backOrderQty ? backOrderQty : receivedQty;
            if (oLine.IsAlias)
              MelvinixDataLib.GRV.OrderLineUpdateAlias(this.PONumber, oLine.AliasItemcode, backOrderQty, receivedQty, conn);
            else
              MelvinixDataLib.GRV.OrderLineUpdate(this.PONumber, partNumber, backOrderQty, receivedQty, conn);
            InventoryDL.UpdateInvSerialNumCostDate(this.PONumber, this.GRVNum, InventoryWarehouse, partNumber, unitCost, DateTime.Now, conn);
            // With variable cost enabled, a cost record is added for the item and its alias.
            // Otherwise the item's last cost and the alias cost are overwritten with unitCost.
            if (VarCostEnabled)
            {
              Inventories.InsertInvVarCost(partNumber, unitCost, (Decimal) receivedQty, conn);
              if (oLine.IsAlias)
                Inventories.InsertInvVarCost(oLine.AliasItemcode, unitCost, (Decimal) receivedQty, conn);
            }
            else
            {
              InventoryDL.UpdateInventorySCLastRC(partNumber, unitCost, conn);
              if (oLine.IsAlias)
                Inventories.SetAliasCost(oLine.AliasItemcode, unitCost, conn);
            }
            if (!this.IsFromTransferRequest)
              InventorySupplierDL.RecordReceipt(partNumber, this.GVH.SupplierNumber, unitCost, GRVDate, conn);
            // If the order line is fully complete, mark it so.
            if (receivedQty >= backOrderQty)
            {
              if (oLine.IsAlias)
                MelvinixDataLib.GRV.OrderLineUpdateCompleteAlias(this.PONumber, oLine.AliasItemcode, conn);
              else
                MelvinixDataLib.GRV.OrderLineUpdateComplete(this.PONumber, partNumber, conn);
            }
            // Store stock movements - skipped entirely for a non-stock item.
            if (!grvLinePrep.IsNonStock)
            {
              // On-order is reduced in the chosen warehouse first, then the item total is rebuilt
              // from its warehouses. The alias's on-order moves by the same amount, negated.
              InventoryDL.UpdateInventoryWarehouseOOQty(partNumber, onOrderReduction, InventoryWarehouse, "-", conn);
              InventoryDL.UpdateInventoryOOQtyFromWarehouse(partNumber, conn);
              if (oLine.IsAlias)
                Inventories.UpdateAliasOnOrder(oLine.AliasItemcode, onOrderReduction * -1.0, conn);
              // Consignment stock goes to separate on-hand quantities and adds a consignment
              // record with the unit cost and the line's discounted total. Ordinary stock goes to
              // normal on-hand, which is then rolled up to the item in the same way.
              if (this.IsConsignment)
              {
                InventoryDL.UpdateInventoryWarehouseQtyOHCons(partNumber, receivedQty, InventoryWarehouse, "+", "GRV", conn);
                InventoryDL.UpdateInventoryQtyFromWarehouseCons(partNumber, "GRV", conn);
                MelvinixDataLib.Consignment.InsertConsignments(this.GRVNum, MelvinixDataLib.Consignment.DocType.GRV, partNumber, receivedQty, unitCost, (double) oLine.DiscountedTotal, "NONE", this.GVH.SupplierNumber.Trim(), InventoryWarehouse, (double) oLine.DiscountedTotal, "", false, "NA", "NA", oLine.AliasItemcode, conn);
                if (oLine.IsAlias)
                  Inventories.UpdateAliasConsOHReceived(oLine.AliasItemcode, receivedQty, InventoryWarehouse, conn);
              }
              else
              {
                InventoryDL.UpdateInventoryWarehouseQtyOH(partNumber, receivedQty, InventoryWarehouse, "+", "GRV", conn);
                InventoryDL.UpdateInventoryQtyFromWarehouse(partNumber, "GRV", conn);
                if (oLine.IsAlias)
                  Inventories.UpdateAliasOHReceived(oLine.AliasItemcode, receivedQty, InventoryWarehouse, conn);
              }
            }
          }
        }
        // Every line's in-transit row for this request and branch is marked processed, whatever
        // its quantity.
        if (this.IsFromTransferRequest)
          this.FDB.ExecuteCommand("UPDATE TransferStockInTransit set Processed = 1 WHERE TRNumber = {0} AND RequestingBranch = {1} AND ItemCode = {2}", this.TransferRequestNumber, this.RequestingBranchCode, oLine.PartNumber);
      }
    }

    /// <summary>
    /// Allocates received quantities to open back-order lines. BOPrep holds, for each key of "A|"
    /// or "P|" plus part and back-order number, the already-received and open quantities read
    /// before the transaction began.
    /// </summary>
    private void SaveBOLines(SqlConnection conn, Dictionary<string, double[]> BOPrep)
    {
      List<OrderLineBO> orderLineBoList = this.bsOrderLineBO.List.OfType<OrderLineBO>().ToList<OrderLineBO>();
      foreach (GRVLine oLine in this.GRVLines)
      {
        double receivedQty = oLine.Qty.GetValueOrDefault();
        // Match the back-order line by the alias or the primary item code.
        string partNumber = oLine.IsAlias ? oLine.AliasItemcode : oLine.PartNumber;
        foreach (OrderLineBO orderLineBo in orderLineBoList.Where<OrderLineBO>(x => x.PartNumber == partNumber))
        {
          double[] boFigures = BOPrep[(oLine.IsAlias ? "A|" : "P|") + orderLineBo.PartNumber + "|" + orderLineBo.BONumber];
          double grvedQty = boFigures[0];
          double openQty = boFigures[1];
          double boQty = orderLineBo.BOQty;
          if (openQty > 0.0)
          {
            // The allocation is capped at what the back-order still needs. For example, received
            // 5, back-order 8 and already received 2 allocates 5, giving 7 received. With 10
            // received it allocates 6.
            double allocated = receivedQty >= boQty - grvedQty ? boQty - grvedQty : receivedQty;
            // receivedQty is reduced by each allocation, so later matching back-order lines share
            // only what remains of the line's received quantity. A zero-quantity line still
            // writes an update, with an allocation of 0.
            if (oLine.IsAlias)
              BOrders.UpdateInventoryBackOrderLineGRVedAlias(orderLineBo.PartNumber, orderLineBo.BONumber, allocated + grvedQty, openQty - allocated, this.GVH.GRVNumber.Trim(), conn);
            else
              BOrders.UpdateInventoryBackOrderLineGRVed(orderLineBo.PartNumber, orderLineBo.BONumber, allocated + grvedQty, openQty - allocated, this.GVH.GRVNumber.Trim(), conn);
            receivedQty -= allocated;
          }
        }
      }
    }

    /// <summary>
    /// Runs after the commit and outside the transaction. For each distinct back-order number on
    /// the screen that still has lines not yet flagged, it flags those lines as notified and then
    /// sends one text.
    /// </summary>
    private void NotifyCustomer()
    {
      if (XtraMessageBox.Show("Notify client with SMS?", "SMS", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
        return;
      List<OrderLineBO> oblines = new List<OrderLineBO>();
      List<OrderLineBO> screenLines = this.bsOrderLineBO.List.OfType<OrderLineBO>().ToList<OrderLineBO>();
      foreach (string boNumber in screenLines.Select<OrderLineBO, string>(x => x.BONumber).Distinct<string>().ToList<string>())
      {
        // The flags are read from the objects loaded on screen, so the database updates below do
        // not change which lines count as un-notified during this call.
        oblines = screenLines.Where<OrderLineBO>(x => !x.GRVNotified && x.BONumber == boNumber).ToList<OrderLineBO>();
        if (oblines.Count > 0)
        {
          foreach (OrderLineBO orderLineBo in oblines)
            this.FDB.ExecuteCommand("UPDATE OrderLineBO set GRVNotified = 1 WHERE OLBOID = {0}", orderLineBo.OLBOID);
          this.SendBOSMS(boNumber);
        }
      }
    }

    /// <summary>
    /// Builds and sends one text for a back-order. The item list names each back-order line whose
    /// part number appears on this screen with a positive quantity, numbered in order, for example
    /// "Item: 1: ..." then "Item: 2: ...".
    /// </summary>
    private void SendBOSMS(string BONumber)
    {
      // Only the first matching back-order header is used, for the customer's name and number.
      InventoryBackOrder inventoryBackOrder = this.FDB.InventoryBackOrders.Where<InventoryBackOrder>(x => x.BONumber == BONumber).FirstOrDefault<InventoryBackOrder>();
      List<InventoryBackOrderLine> boLines = this.FDB.InventoryBackOrderLines.Where<InventoryBackOrderLine>(x => x.BONumber == BONumber).ToList<InventoryBackOrderLine>();
      string itemsText = "";
      List<GRVLine> InvoiceLines = this.bsGRVLine.List.OfType<GRVLine>().ToList<GRVLine>();
      if (boLines.Count > 0)
      {
        int itemNo = 1;
        foreach (InventoryBackOrderLine backOrderLine in boLines)
        {
          if (InvoiceLines.Any<GRVLine>(x =>x.PartNumber == backOrderLine.PartNumber && x.Qty > 0.0))
          {
            itemsText = itemsText + "Item: " + itemNo.ToString() + ": " + backOrderLine.Description + "\r\n";
            ++itemNo;
          }
        }
      }
      string CustomerNumberCode = CustomerCommDL.GetCustCell(inventoryBackOrder.CustomerNumber);
      string compName = Parameters.GetCompanyName();
      // The customer's stored cell number is formatted and sent as the only destination; the
      // message names the customer, the back-order number, the received items and the company.
      string DestinationCell = General.FormatMobileNumber(CustomerNumberCode);
      string CustomerName = inventoryBackOrder.CustomerName;
      string messageBody = string.Format("Dear {0} \r\nYour items on backorder {1} have been received.\r\n Items received:\r\n {2} \r\n You are welcome to collect it from our store. \r\nThank you for your support..\r\n\r\nKind Regards\r\n{3}", CustomerName, BONumber, itemsText, compName);
      string[] DestCells = new string[1]
      {
        DestinationCell
      };
      string pusrname = melvinix.PubClass.PUserName;
      clsAuthenticate.SendSimpleMessage("", "", "", messageBody, DestCells, pusrname);
    }

    private void btnPrint350A_Click(object sender, EventArgs e)
    {
      // Without the firearm module flag only an error is shown. Otherwise the dispatch report
      // opens modelessly, filtered by this GRV's number and dated from the GRV date box.
      if (melvinix.PubClass.FirearmControlM)
      {
        frmFirearmsSAPN firearmsSapn = new frmFirearmsSAPN();
        firearmsSapn.GRVNumber = this.GVH.GRVNumber.Trim();
        firearmsSapn.IsInvoice = false;
        firearmsSapn.IsGRV = true;
        firearmsSapn.IsByFARegID = true;
        firearmsSapn.IsByDate = false;
        firearmsSapn.SAPTYPE = clsSAP350.SAPReportType.eDispatchSAP;
        firearmsSapn.DispatchDate = Convert.ToDateTime(this.txtGRVDate.Text);
        firearmsSapn.IsUsedFA = false;
        firearmsSapn.Show();
      }
      else
        XtraMessageBox.Show("Firearm Control Module not Licensed. Please contact Melvinix Software Solutions for a license.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }

    /// <summary>
    /// After confirmation, opens a new short-supply credit claim voucher for this GRV and its
    /// supplier, and waits for it to close.
    /// </summary>
    private void btnCCV_Click(object sender, EventArgs e)
    {
      if (XtraMessageBox.Show("Continue to add a new Credit Claim Voucher?", "New CCV", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
        return;
      frmCCVN frmCcvn = new frmCCVN();
      frmCcvn.CCVNum = "";
      frmCcvn.GRVNum = this.GVH.GRVNumber.Trim();
      frmCcvn.IsFromSupplier = true;
      frmCcvn.IsFromGRV = true;
      frmCcvn.IsNewCCV = true;
      frmCcvn.CCVTypeString = "Short Supply";
      frmCcvn.SupplierNumber = this.GVH.SupplierNumber.Trim();
      frmCcvn.ShowDialog();
    }

    private void btnNewTask_Click(object sender, EventArgs e)
    {
      string additionalRecipient = "";
      // The GRV's capturing user is added as an extra recipient only when that user differs from
      // the current one; both names are trimmed and compared in upper case.
      string grvUser = this.GVH.User.ToUpper().Trim();
      if (melvinix.PubClass.PUserName.ToUpper().Trim() != grvUser)
        additionalRecipient = grvUser;
      ITaskForm iTaskForm = AppNavigation.CreateTask();
      iTaskForm.iAction = 1;
      iTaskForm.iTransactionType = "GRV";
      iTaskForm.iTransactionNumber = this.GVH.GRVNumber.Trim();
      // The supplier number is passed with a "SUP/" prefix, and the task form is shown modelessly
      // in the centre of the screen.
      iTaskForm.iCustSupNumber = "SUP/" + this.GVH.SupplierNumber.Trim();
      iTaskForm.iName = this.txtSupName.Text.Trim();
      iTaskForm.AdditionalRecipient = additionalRecipient;
      iTaskForm.IsfromMainTask = false;
      iTaskForm.StartPosition = FormStartPosition.CenterScreen;
      iTaskForm.FormBorderStyle = FormBorderStyle.FixedDialog;
      iTaskForm.BringToFront();
      iTaskForm.Show();
    }
  }
}
