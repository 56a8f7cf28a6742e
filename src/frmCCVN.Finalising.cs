/*
 * Finalises a supplier credit voucher by validating the form and reading item groups first, then
 * writing everything on one shared connection inside one transaction: new lines and their stock
 * movements, new serials, the header's processed status, stock corrections for lines edited since
 * they were loaded, and the supplier journal and accounts payable figures. SaveLines and
 * SaveSerLines share the FDB data context and the form's CCVLine and SerLine fields with the click
 * handler, so they only work when called from inside that transaction with the conn it supplies.
 * If the transaction fails, the header's processed flag and date are put back and SaveFailed
 * blocks any further finalise until the form is reopened. The other buttons print, preview or
 * e-mail the voucher, raise a task and open the received note.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using MelvinixShared;
using MelvinixPrinting.Classes;
using MiraLin.Classes;
using MiraLin.UserControls;
using static MelvinixDataLib.User;
using System.Data.SqlClient;

namespace MiraLin
{
    public partial class frmCCVN : XtraForm, ICCVForm
    {

        #region << Method Events >>

        /// <summary>
        /// Walks every line bound to the grid and queues new lines for insert. Each newly inserted
        /// line gets the stock movement for the header's CCV type, while lines already stored are
        /// only resubmitted. Every inventory and consignment call is given conn, so this must run
        /// inside the caller's transaction. The shared CCVLine field is set to each line in turn
        /// and holds the last line afterwards.
        /// </summary>
        private void SaveLines(SqlConnection conn)
        {
            // Read once before the loop: the CCV number and supplier go into each consignment
            // record, and the GRV number typed in the combo box goes into the GRV line updates.
            string lCCVNumber = this.CCVH.CCVNumber;
            string lGRVNumber = this.cmbGRVNumber.Text.Trim();
            string lSupplierNumber = this.CCVH.SupplierNumber;

            // ToList copies the bound rows first, so the loop walks a fixed list of lines.
            foreach (CCVLine myCCVLine in bsCCVLine.List.OfType<CCVLine>().ToList())
            {
                // The switch below reads the shared CCVLine field rather than myCCVLine, so it has
                // to be set before anything else is done for the line.
                this.CCVLine = myCCVLine;

                // Descriptions are cut to their first 49 characters. A 60-character description
                // keeps characters 0 to 48, while one of exactly 49 is left alone because the test
                // is strictly greater than 49.
                if (this.CCVLine.Description.Length > 50 - 1)
                {
                    this.CCVLine.Description = this.CCVLine.Description.Substring(0, 50 - 1);
                }

                // A line counts as already saved when a stored row has the same CCVLineID and a
                // non-null part number. lLineSaved then decides both whether the line is inserted
                // and whether stock moves for it below.
                bool lLineSaved = (from IL in this.FDB.CCVLines
                                   where IL.CCVLineID == this.CCVLine.CCVLineID
                                   select IL.PartNumber).FirstOrDefault() != null;

                if (!lLineSaved)
                {
                    // Only new lines with a quantity above zero are queued for insert.
                    if (this.CCVLine.Quantity > 0)
                    {
                        this.FDB.CCVLines.InsertOnSubmit(this.CCVLine);
                    }
                }

                // this can throw, and it is on purpose that it does: a saved line with no
                // matching stock transaction would silently leave the warehouse wrong
                this.FDB.SubmitChanges();

                // a line that has just been saved has already had its stock movement
                // written; saving it again doubles the quantity taken out of the warehouse
                if (!lLineSaved)
                {
                    // The CCV type picks which counters move. For consignment stock every branch
                    // uses the consignment counters and writes a consignment record under the CCV
                    // number; otherwise it uses the ordinary on-hand counters. Each warehouse
                    // update is followed by the matching FromWarehouse call for the same part.
                    switch (this.CCVH.CCVType)
                    {
                        // Damaged stock only leaves on-hand stock: the GRV line and the on-order
                        // figures are not touched.
                        case "Damaged Stock":
                            if (IsConsignment)
                            {
                                InventoryDL.UpdateInventoryWarehouseQtyOHCons(this.CCVLine.PartNumber,
                                    (double)this.CCVLine.Quantity,
                                    this.CCVLine.WareHouse, "-", "CCV", conn);
                                InventoryDL.UpdateInventoryQtyFromWarehouseCons(this.CCVLine.PartNumber, "CCV", conn);

                                // The consignment record carries the line's quantity, unit price
                                // and total, with the total passed for both amount arguments and
                                // the trimmed supplier number.
                                Consignment.InsertConsignments(lCCVNumber, Consignment.DocType.CCV, this.CCVLine.PartNumber,
                                    (double)this.CCVLine.Quantity,
                                    (double)this.CCVLine.UnitPrice,
                                    (double)this.CCVLine.Total, "NONE", lSupplierNumber.Trim(), this.CCVLine.WareHouse,
                                    (double)this.CCVLine.Total, "", false, "NA", "NA", this.CCVLine.AliasItemcode, conn);
                            }
                            else
                            {
                                InventoryDL.UpdateInventoryWarehouseQtyOH(this.CCVLine.PartNumber,
                                    (double)this.CCVLine.Quantity,
                                    this.CCVLine.WareHouse, "-", "CCV", conn);
                                InventoryDL.UpdateInventoryQtyFromWarehouse(this.CCVLine.PartNumber, "CCV", conn);
                            }
                            break;

                        // Not Ordered Not Required marks the GRV line first, then takes the
                        // quantity off the on-order figure as well as off on-hand stock, on both
                        // the consignment and the normal path.
                        case "Not Ordered Not Required":
                            CCVGIN.GRVLineUpdateNotONotR(lGRVNumber, this.CCVLine.PartNumber, conn);

                            if (IsConsignment)
                            {
                                InventoryDL.UpdateInventoryWarehouseOOQty(this.CCVLine.PartNumber,
                                    (double)this.CCVLine.Quantity, this.CCVLine.WareHouse, "-", conn);
                                InventoryDL.UpdateInventoryOOQtyFromWarehouse(this.CCVLine.PartNumber, conn);

                                InventoryDL.UpdateInventoryWarehouseQtyOHCons(this.CCVLine.PartNumber,
                                    (double)this.CCVLine.Quantity,
                                    this.CCVLine.WareHouse, "-", "CCV", conn);
                                InventoryDL.UpdateInventoryQtyFromWarehouseCons(this.CCVLine.PartNumber, "CCV", conn);

                                Consignment.InsertConsignments(lCCVNumber, Consignment.DocType.CCV, this.CCVLine.PartNumber,
                                    (double)this.CCVLine.Quantity,
                                    (double)this.CCVLine.UnitPrice,
                                    (double)this.CCVLine.Total, "NONE", lSupplierNumber.Trim(), this.CCVLine.WareHouse,
                                    (double)this.CCVLine.Total, "", false, "NA", "NA", this.CCVLine.AliasItemcode, conn);
                            }
                            else
                            {
                                InventoryDL.UpdateInventoryWarehouseOOQty(this.CCVLine.PartNumber,
                                    (double)this.CCVLine.Quantity, this.CCVLine.WareHouse, "-", conn);
                                InventoryDL.UpdateInventoryOOQtyFromWarehouse(this.CCVLine.PartNumber, conn);

                                InventoryDL.UpdateInventoryWarehouseQtyOH(this.CCVLine.PartNumber,
                                    (double)this.CCVLine.Quantity,
                                    this.CCVLine.WareHouse, "-", "CCV", conn);
                                InventoryDL.UpdateInventoryQtyFromWarehouse(this.CCVLine.PartNumber, "CCV", conn);
                            }
                            break;


                        // Short Supply takes the quantity off on-hand stock like the other types,
                        // then adds the same quantity back to on-order with "+". A short of 3
                        // therefore lowers on hand by 3 and raises on order by 3. Its GRV line
                        // update is given the GRVNum field rather than the combo box text read at
                        // the top.
                        case "Short Supply":
                            CCVGIN.GRVLineUpdateShortSupply(this.GRVNum, this.CCVLine.PartNumber, conn);

                            if (IsConsignment)
                            {
                                InventoryDL.UpdateInventoryWarehouseQtyOHCons(this.CCVLine.PartNumber,
                                    (double)this.CCVLine.Quantity,
                                    this.CCVLine.WareHouse, "-", "CCV", conn);
                                InventoryDL.UpdateInventoryQtyFromWarehouseCons(this.CCVLine.PartNumber, "CCV", conn);

                                Consignment.InsertConsignments(lCCVNumber, Consignment.DocType.CCV, this.CCVLine.PartNumber,
                                    (double)this.CCVLine.Quantity,
                                    (double)this.CCVLine.UnitPrice,
                                    (double)this.CCVLine.Total, "NONE", lSupplierNumber.Trim(), this.CCVLine.WareHouse,
                                    (double)this.CCVLine.Total, "", false, "NA", "NA", this.CCVLine.AliasItemcode, conn);
                            }
                            else
                            {
                                InventoryDL.UpdateInventoryWarehouseQtyOH(this.CCVLine.PartNumber,
                                    (double)this.CCVLine.Quantity,
                                    this.CCVLine.WareHouse, "-", "CCV", conn);
                                InventoryDL.UpdateInventoryQtyFromWarehouse(this.CCVLine.PartNumber, "CCV", conn);
                            }

                            InventoryDL.UpdateInventoryWarehouseOOQty(this.CCVLine.PartNumber,
                                (double)this.CCVLine.Quantity, this.CCVLine.WareHouse, "+", conn);
                            InventoryDL.UpdateInventoryOOQtyFromWarehouse(this.CCVLine.PartNumber, conn);
                            break;

                        // Stock Return goes through the same GRV line call as Short Supply but
                        // afterwards only reduces on-hand stock.
                        case "Stock Return":
                            CCVGIN.GRVLineUpdateShortSupply(lGRVNumber, this.CCVLine.PartNumber, conn);

                            if (IsConsignment)
                            {
                                InventoryDL.UpdateInventoryWarehouseQtyOHCons(this.CCVLine.PartNumber,
                                    (double)this.CCVLine.Quantity,
                                    this.CCVLine.WareHouse, "-", "CCV", conn);
                                InventoryDL.UpdateInventoryQtyFromWarehouseCons(this.CCVLine.PartNumber, "CCV", conn);

                                Consignment.InsertConsignments(lCCVNumber, Consignment.DocType.CCV, this.CCVLine.PartNumber,
                                    (double)this.CCVLine.Quantity,
                                    (double)this.CCVLine.UnitPrice,
                                    (double)this.CCVLine.Total, "NONE", lSupplierNumber.Trim(), this.CCVLine.WareHouse,
                                    (double)this.CCVLine.Total, "", false, "NA", "NA", this.CCVLine.AliasItemcode, conn);
                            }
                            else
                            {
                                InventoryDL.UpdateInventoryWarehouseQtyOH(this.CCVLine.PartNumber,
                                    (double)this.CCVLine.Quantity,
                                    this.CCVLine.WareHouse, "-", "CCV", conn);
                                InventoryDL.UpdateInventoryQtyFromWarehouse(this.CCVLine.PartNumber, "CCV", conn);
                            }
                            break;


                    }
                    // For alias items the alias stock is also reduced, for every type except Short
                    // Supply. The consignment flag picks which alias counter is used.
                    if ((this.CCVH.CCVType == "Damaged Stock"
                        || this.CCVH.CCVType == "Not Ordered Not Required"
                        || this.CCVH.CCVType == "Stock Return") && myCCVLine.IsAlias)
                    {
                        if (IsConsignment)
                        {
                            Inventories.UpdateAliasConsOHOUT(this.CCVLine.AliasItemcode, (double)this.CCVLine.Quantity, this.CCVLine.WareHouse, conn);
                        }
                        else
                        {
                            Inventories.UpdateAliasOHOut(this.CCVLine.AliasItemcode, (double)this.CCVLine.Quantity, this.CCVLine.WareHouse, conn);
                        }
                    }
                  }
               }
            }

            /// <summary>Saves the serial numbers. Returns true if any of them were for a firearm.</summary>
            private bool SaveSerLines(SqlConnection conn, string FirearmsGroup, Dictionary<string, string> ItemGroups)
            {
                // Set once any newly saved serial belongs to the firearms group; the caller turns
                // it into the form's firearm flag after the commit.
                bool HoldsFirearm = false;

                // Rows with FARegID zero are skipped entirely and are not even resubmitted; every
                // other row is checked against the database.
                foreach (CCVSerial Line in bsCCVSerial.List.OfType<CCVSerial>().ToList())
                {
                    if (Line.FARegID == 0)
                    {
                        continue;
                    }

                    this.SerLine = Line;
                    // A serial counts as saved when this CCV already has a stored row with the
                    // same FARegID and a non-null serial number.
                    bool lSerialSaved = (from x in this.FDB.CCVSerials
                                         where x.FARegID == Line.FARegID
                                             && x.CCVNumber == this.CCVH.CCVNumber
                                         select x.SerialNumber).FirstOrDefault()!= null;

                    if (!lSerialSaved)
                    {
                        string lGrp;
                        // TryGetValue leaves lGrp null for a part missing from ItemGroups. An
                        // ordinal compare of null with a non-null FirearmsGroup is never equal, so
                        // such a serial takes the non-firearm path.
                        ItemGroups.TryGetValue(this.SerLine.PartNumber, out lGrp);
                        if (string.Compare(FirearmsGroup, lGrp, StringComparison.Ordinal) == 0)
                        {
                            // Firearm serials are updated by their FARegID, while other serials
                            // are found by part number and serial number.
                            InventoryDL.UpdateInvSerialNumObjectTypeFA(this.SerLine.CCVNumber,
                                InventoryDL.ObjectType.CCV, this.SerLine.FARegID, conn);
                            HoldsFirearm = true;
                        }
                        else
                        {
                            InventoryDL.UpdateInvSerialNumObjectType(this.SerLine.CCVNumber,
                                InventoryDL.ObjectType.CCV, this.SerLine.PartNumber, this.SerLine.SerialNumber, conn);
                        }

                        // Each new serial gets a CCV serial transaction in its own warehouse,
                        // recorded against the logged-in user and the CCV number.
                        InvoiceDL.SerialTransactionInsert(this.SerLine.Warehouse, this.SerLine.SerialNumber,
                            InvoiceDL.TransType.CCV, this.SerLine.PartNumber, melvinix.PubClass.PUserName, this.SerLine.CCVNumber, conn );

                        FDB.CCVSerials.InsertOnSubmit(this.SerLine);
                    }
                    // see SaveLines: a serial saved more than once is transacted more than once
                    this.FDB.SubmitChanges();
                }

                return HoldsFirearm;
            }

            #endregion

            #region << Button Events >>

            private void btnUpdate_Click(object sender, EventArgs e)
            {
                string FirearmsGroup;

                // The checks run in this order, and each one ends the click with nothing written:
                // a failed earlier finalise, the confirm prompt, a missing supplier credit note
                // number, the line checks and the over-return approval.
                if (this.SaveFailed)
                {
                    XtraMessageBox.Show(
                        "This CCV could not be saved earlier. Close it and open it again before finalising.",
                        "Finalise", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (XtraMessageBox.Show("Continue to Finalise this CCV?", "Finalise", MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // The supplier's credit note number is required because it is written to the
                // accounts payable entry at the end of the transaction.
                if (string.IsNullOrEmpty(this.CCVH.SupCreditNoteNo))
                {
                    XtraMessageBox.Show("Please enter the supplier Credit Note Number?", "Finalise", MessageBoxButtons.OK,
                                        MessageBoxIcon.Question);
                    return;
                }

                // Validate and the EndEdit calls push any cell still being edited into the bound
                // objects, so the totals, checks and saves below see what the user typed.
                this.Validate();
                bsCCVHeader.EndEdit();
                bsCCVLine.EndEdit();
                bsCCVSerial.EndEdit();

                this.CCVH = (CCVHeader)(bsCCVHeader.Current);
                // IsConsignment is read from the header once here and drives every stock branch in
                // SaveLines and in the later correction of edited lines. Value throws if the
                // header's flag is null.
                this.IsConsignment = this.CCVH.IsConsignment.Value;

                // Line totals are brought up to date before the lines are checked and saved.
                CalculateLineTotals();

                if (!LinesOk("Finalise"))
                {
                    return;
                }

                string lReason;
                // A false result abandons the finalise. A true result with a non-null reason means
                // an over-return was approved, and that reason goes to the audit trail.
                if (!OverReturnApproved(out lReason))
                {
                    return;
                }
                if (lReason != null)
                {
                    // The audit entry is written before the transaction and outside it. A logging
                    // failure is swallowed so it never blocks finalising, and the entry stays even
                    // if the finalise later fails.
                    try
                    {
                        AuditTrail lAuditTrail = new AuditTrail();
                        lAuditTrail.Log(DateTime.Now, melvinix.PubClass.PUserName,
                            AuditTrail.FunctionType.Accounts, AuditTrail.ActionType.CCVOverReturn,
                            this.CCVH.CCVNumber, AuditTrail.ObjectType.Supplier, this.CCVH.GRVNumber, "", "", lReason, null);
                    }
                    catch (Exception)
                    {
                    }
                }

                // The firearms group and item groups are read before the transaction opens, with
                // one lookup for each distinct part that has a registered serial. SaveSerLines
                // then only reads the dictionary, and a read failure here ends the click before
                // anything is written.
                Dictionary<string, string> ItemGroups = new Dictionary<string, string>();
                try
                {
                    FirearmsGroup = FirearmsDL.GetFirearmsInventoryGroup();
                    foreach (CCVSerial SerLin in bsCCVSerial.List.OfType<CCVSerial>().Where(x => x.FARegID != 0))
                    {
                        if (!ItemGroups.ContainsKey(SerLin.PartNumber))
                        {
                            ItemGroups[SerLin.PartNumber] = InventoryDL.GetInventoryItemGroup(SerLin.PartNumber);
                        }
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show("The CCV was not finalised: its item details could not be read.\r\n\r\n" + ex.Message,
                        "Finalise", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The old processed date is kept so it can be put back if the transaction fails.
                // The header is marked processed first so that the SubmitChanges inside the
                // transaction stores the new status.
                var lProcessedDate = this.CCVH.ProcessedDate;
                this.CCVH.Processed = true;
                this.CCVH.ProcessedDate = DateTime.Now;

                bool SerialsHoldFirearm = false;
                // Collects the names of supplier records that could not be found; they are
                // reported only after a successful commit.
                var NotFound = new List<string>();
                try
                {

                    // The whole finalise is written in one go, so if it fails it has not
                    // written half of itself: a half-saved finalise leaves the stock on
                    // hand and the supplier's account pointing at different figures, and
                    // the CCV will not finalise again. The timeout is long because a CCV
                    // carries enough lines to outlast the 30s default on a busy server.
                    SharedTransaction.Run(FDB, conn =>
                    {
                        // Lines are saved before serials, and both before the header, all on the
                        // conn the transaction supplies.
                        SaveLines(conn);
                        SerialsHoldFirearm = SaveSerLines(conn, FirearmsGroup, ItemGroups);

                        // the header's new status and processed date
                        this.FDB.SubmitChanges();

                        // a line's figures can also change after it has been saved, even
                        // though the stock movement from saving it has already been written
                        var Lines = bsCCVLine.List.OfType<CCVLine>().ToList();

                        // Each line as it was loaded is matched by ID with its edited version.
                        // Lines no longer in the grid are skipped, and lines added since loading
                        // have no original to compare with.
                        foreach (CCVLine item in this.CCVOrigLines)
                        {
                            var NewLine = Lines.Find(f => f.CCVLineID == item.CCVLineID);

                            if (NewLine != null
                                && ((double)item.Quantity != (double)NewLine.Quantity
                                    || (double)item.UnitPrice != (double)NewLine.UnitPrice))
                            {
                                // The difference moves stock against the original movement. A line
                                // loaded at 5 and now 3 gives -2, so 2 go back onto on hand with
                                // "+"; a line raised from 5 to 8 gives 3, which is taken off with
                                // "-". A price-only change gives 0 and moves no stock.
                                double lDiffQty = (double)NewLine.Quantity - (double)item.Quantity;

                                if (IsConsignment)
                                {
                                    if (lDiffQty < 0)
                                    {
                                        InventoryDL.UpdateInventoryWarehouseQtyOHCons(item.PartNumber, lDiffQty * -1, item.WareHouse, "+", "CCV", conn);

                                        if (item.IsAlias)
                                        {
                                            Inventories.UpdateAliasConsOHReceived(item.AliasItemcode, lDiffQty * -1, item.WareHouse, conn);
                                        }
                                    }
                                    if (lDiffQty > 0)
                                    {
                                        InventoryDL.UpdateInventoryWarehouseQtyOHCons(item.PartNumber, lDiffQty, item.WareHouse, "-", "CCV", conn);

                                        if (item.IsAlias)
                                        {
                                            Inventories.UpdateAliasConsOHOUT(item.AliasItemcode, lDiffQty, item.WareHouse, conn);
                                        }
                                    }

                                    InventoryDL.UpdateInventoryQtyFromWarehouseCons(item.PartNumber, "CCV", conn);

                                    // On the consignment path the CCV's records for the part are
                                    // deleted and rewritten from the edited line, so a change of
                                    // price alone still reaches them.
                                    Consignment.DeleteConsignmentsGRVItem(this.CCVH.CCVNumber, item.PartNumber, conn);
                                    Consignment.InsertConsignments(this.CCVH.CCVNumber, Consignment.DocType.CCV, item.PartNumber,
                                        (double)NewLine.Quantity, (double)NewLine.UnitPrice, (double)NewLine.Total,
                                        "NONE", this.CCVH.SupplierNumber, NewLine.WareHouse, (double)NewLine.Total,
                                        "", false, "NA", "NA", NewLine.AliasItemcode, conn);
                                }
                                else
                                {
                                    if (lDiffQty < 0)
                                    {
                                        InventoryDL.UpdateInventoryWarehouseQtyOH(item.PartNumber, lDiffQty * -1,
                                            item.WareHouse, "+", "CCV", conn);

                                        if (item.IsAlias)
                                        {
                                            Inventories.UpdateAliasOHReceived(item.AliasItemcode, lDiffQty * -1,
                                                item.WareHouse, conn);
                                        }
                                    }
                                    if (lDiffQty > 0)
                                    {
                                        InventoryDL.UpdateInventoryWarehouseQtyOH(item.PartNumber, lDiffQty,
                                            item.WareHouse, "-", "CCV", conn);

                                        if (item.IsAlias)
                                        {
                                            Inventories.UpdateAliasOHOut(item.AliasItemcode, lDiffQty,
                                                item.WareHouse, conn);
                                        }
                                    }

                                    // The FromWarehouse update runs for every changed line,
                                    // including one whose only change is its price.
                                    InventoryDL.UpdateInventoryQtyFromWarehouse(item.PartNumber, "CCV", conn);
                                }
                            }
                        }

                        // the rest of the finalise, in the same transaction as the lines
                        using (var DB = new MelvinixDataContext((IDbConnection)conn))
                        {
                            var Supplier = this.CCVH.SupplierNumber.Trim();
                            var CCVNo = this.CCVH.CCVNumber.ToUpper().Trim();

                            // The supplier journal and accounts payable amounts are only rewritten
                            // when the inclusive total differs from the header as it was loaded. A
                            // missing record is added to NotFound and does not fail the
                            // transaction.
                            if (this.CCVH.Inclusive != this.CCVHOrig.Inclusive)
                            {
                                var lSuppJournal = DB.SupplierJournals.Where(x =>
                                    x.Supplier.Trim() == Supplier && x.RefInv.ToUpper().Trim() == CCVNo).FirstOrDefault();
                                if (lSuppJournal != null)
                                {
                                    // The journal amount and the accounts payable OtherDebit both
                                    // take the header's inclusive total; OtherDebit needs it cast
                                    // to decimal.
                                    lSuppJournal.Amount = this.CCVH.Inclusive;
                                }
                                else
                                {
                                    NotFound.Add("supplier journal");
                                }
                                var laccountspayable = DB.AccountsPayables.Where(x => x.PONumber.ToUpper().Trim() == CCVNo &&
                                    x.SupplierNumber.Trim() == Supplier).FirstOrDefault();
                                if (laccountspayable != null)
                                {
                                    laccountspayable.OtherDebit = (decimal)this.CCVH.Inclusive;
                                }
                                else
                                {
                                    NotFound.Add("accounts payable entry");
                                }
                                DB.SubmitChanges();
                            }

                            // The credit note number is always written, to every accounts payable
                            // row whose PONumber equals the CCV number. ExecuteCommand sends the
                            // {0} and {1} values as parameters.
                            DB.ExecuteCommand("UPDATE AccountsPayable set SupInvNo = {0} WHERE PONumber = {1}",
                                this.CCVH.SupCreditNoteNo, CCVNo);
                        }
                    }, 120);
                }
                catch (Exception ex)
                {
                    // nothing of the above has been committed: the stock and the
                    // supplier's account are unchanged, so the figures on screen have to
                    // be put back before the CCV is opened again
                    this.CCVH.Processed = false;
                    // SaveFailed makes any later click stop at the first check, and the button is
                    // also disabled, so this form cannot finalise again.
                    this.CCVH.ProcessedDate = lProcessedDate;
                    this.SaveFailed = true;
                    this.btnUpdate.Enabled = false;
                    XtraMessageBox.Show(
                        "The CCV was not finalised, and none of its stock or supplier changes were kept.\r\n\r\nClose this CCV, open it again and finalise it again.\r\n\r\n" + ex.Message,
                        "Error Finalising CCV", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Reached only after the commit. The form is marked processed, and the firearm
                // flag is set only if a firearm serial was saved.
                Processed = true;

                if (SerialsHoldFirearm)
                {
                    this.isFirearm = true;
                }

                string lMessage = "CCV Finalised";
                if (NotFound.Count > 0)
                {
                    // With one missing record the message names just that one. With both, the join
                    // produces "supplier journal or the accounts payable entry".
                    lMessage += "\r\n\r\nThe new amount could not be written to the " + string.Join(" or the ", NotFound) +
                                " for this CCV, because none was found. Check the supplier's account.";
                }
                XtraMessageBox.Show(lMessage, "CCV", MessageBoxButtons.OK, NotFound.Count > 0 ? MessageBoxIcon.Warning : MessageBoxIcon.Information);

                // Buttons and status are refreshed for a processed CCV. The scan line control is
                // then disposed and its panel hidden and emptied, so no more lines can be scanned
                // in.
                this.CCVSt = CCVStatus.Processed;
                SetButtons();
                SetStatus();

                this.ISL.Dispose();
                this.pnlScanLine.Visible = false;
                // Controls are removed from the last index down, so each RemoveAt leaves the lower
                // indexes where they were.
                for (int x = this.pnlScanLine.Controls.Count - 1; x >= 0; x--)
                {
                    this.pnlScanLine.Controls.RemoveAt(x);
                }
            }

            /// <summary>
            /// Shown once, when the row editor opens. The cell's text box is only
            /// created when the editor is shown, and only then can it be selected.
            /// </summary>
            private void gVCCVLine_ShownEditor(object sender, EventArgs e)
            {
                // BeginInvoke runs SelectAll only after the editor has finished being shown.
                this.BeginInvoke((Action)(() => this.gVCCVLine.ActiveEditor.SelectAll()));
            }

            private void bbtnPartNumber_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
            {
                // Opens the inventory view for the part number in the row held by SelectedRow;
                // ToString throws if that cell is null.
                clsFormView.ViewInventory(gVCCVLine.GetRowCellValue(this.SelectedRow, "PartNumber").ToString());
            }

            private void btnTask_Click(object sender, EventArgs e)
            {
                string lUser = "";
                string lUserCase = this.txtUser.Text.ToUpper().Trim();

                // The typed user is added as an extra recipient only when it differs from the
                // logged-in user, ignoring case and spaces; otherwise AdditionalRecipient stays
                // empty.
                if (melvinix.PubClass.PUserName.ToUpper().Trim() != lUserCase)
                {
                    lUser = lUserCase;
                }

                // The task is prefilled with the CCV number, the supplier's name and the supplier
                // number with a SUP/ prefix, then shown non-modally as a centred fixed dialog.
                ITaskForm frmTask = AppNavigation.CreateTask();
                frmTask.iAction = 1;
                frmTask.iTransactionType = "CCV";
                frmTask.iTransactionNumber = this.txtCCVNumber.Text.Trim();
                frmTask.iCustSupNumber = "SUP/" + CCVH.SupplierNumber.Trim();
                frmTask.AdditionalRecipient = lUser;
                frmTask.iName = this.CCVH.SupplierName.Trim();
                frmTask.IsfromMainTask = false;
                frmTask.StartPosition = FormStartPosition.CenterScreen;
                frmTask.FormBorderStyle = FormBorderStyle.FixedDialog;
                frmTask.BringToFront();
                frmTask.Show();
            }

            private void btnPrint_Click(object sender, EventArgs e)
            {
                // Print and preview differ only in the second argument: false here, true in
                // btnPreview_Click.
                SupplierStatement.PrintCCV(CCVH.CCVNumber, false);
            }

            private void btnPreview_Click(object sender, EventArgs e)
            {
                SupplierStatement.PrintCCV(CCVH.CCVNumber, true);
            }

            private void btnEMail_Click(object sender, EventArgs e)
            {
                // The wait cursor is shown while the voucher is e-mailed and set back to the
                // default afterwards.
                Cursor.Current = Cursors.WaitCursor;
                SupplierStatement.EMailCCV(CCVH.CCVNumber);
                Cursor.Current = Cursors.Default;
            }

            private void btnGRV_Click(object sender, EventArgs e)
            {
                // Opens the GRV named in the combo box as an existing GRV of the plain GRV type,
                // in a separate non-modal form.
                string lGRVNumber = this.cmbGRVNumber.Text.Trim();

                frmGRVN GRVF = new frmGRVN();
                GRVF.IsNewGRV = false;
                GRVF.GRVNum = lGRVNumber.ToString();
                GRVF.GType = eNums.GRVType.GRV;

                GRVF.Show();
            }



            #endregion
        }
    }
