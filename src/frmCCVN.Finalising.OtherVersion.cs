/*
 * Finalises a supplier CCV and provides the form's other action handlers. btnUpdate_Click drives
 * finalisation. It marks the bound header as processed and sets IsConsignment, which SaveLines
 * reads, so that must happen first. SaveLines stores new lines and moves their stock, and
 * SaveSerLines stores serial rows. The handler then reconciles edited lines against the
 * CCVOrigLines snapshot and pushes a changed inclusive total against the CCVHOrig snapshot to the
 * supplier journal and accounts payable. The data context FDB holds the line and header changes,
 * while FDBS handles the ledger rows. The remaining handlers open related forms, print or email
 * the CCV, and select grid editor text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using MiraLin;
using MiraLin.Classes;
using MiraLin.UserControls;
using FeroxDataLib;
using ferox;

namespace MiraLin
{
    public partial class frmCCVN : XtraForm
    {
        /// <summary>
        /// Save CCV Lines
        /// </summary>
        private void SaveLines()
        {
            // Any exception is rethrown unchanged, so btnUpdate_Click's catch reports it and skips
            // every finalisation step after this call. Lines already submitted stay committed.
            try
            {
                string number = this.CCVH.CCVNumber;
                // The GRV number is taken from the combo text rather than the header and is passed
                // to the GRV line updates below.
                string GRVnumber = cmbGRVNumber.Text.Trim();
                string Sup = this.CCVH.SupplierNumber;
                DateTime date = this.dtCCVDate.DateTime;
                // Committing the pending grid edit first ensures the list below carries the values
                // the user last typed.
                this.bsCCVLine.EndEdit();
                // The list is copied, so the loop walks a fixed snapshot of the bound CCVLine
                // objects.
                List<CCVLine> Lines = this.bsCCVLine.List.OfType<CCVLine>().ToList();
                foreach (CCVLine Line in Lines)
                {
                    this.CCVLine = new CCVLine();
                    // The form field now refers to the bound row object itself, so the truncation
                    // below changes the row shown in the grid.
                    this.CCVLine = Line;

                    // Descriptions are cut to their first 49 characters. For example, a
                    // 60-character description keeps characters 0 to 48.
                    if (CCVLine.Description.Length > 49)
                    {
                        CCVLine.Description = CCVLine.Description.Substring(0, 49);
                    }

                    // A line counts as existing only if a stored row with the same CCVLineID has a
                    // non-null PartNumber. Lines not yet in the database therefore read as new.
                    bool Exists = FDB.CCVLines.Where(x => x.CCVLineID == CCVLine.CCVLineID).Select(IL => IL.PartNumber).FirstOrDefault() != null;

                    // A new line with a quantity of 0 or less is not inserted, yet it still
                    // reaches the stock updates below because they test only Exists.
                    if (!Exists && CCVLine.Quantity > 0)
                    { FDB.CCVLines.InsertOnSubmit(CCVLine); }
                    
                    // Submitting after each line also writes any edits made to lines already
                    // tracked by FDB, not just the insert.
                    FDB.SubmitChanges();

                    // Only newly stored lines move stock here. Quantity and price changes on lines
                    // that already existed are reconciled in btnUpdate_Click against CCVOrigLines.
                    if (!Exists)
                    {
                        // CCVType is matched exactly and case-sensitively. Any other value skips
                        // the per-type stock changes, but the alias update after the switch still
                        // runs.
                        switch (CCVH.CCVType)
                        {
                            // The GRV line is updated, then on-order and on-hand are reduced by
                            // the line quantity, and cost and quantity bought are reduced by unit
                            // price and quantity. Consignment stock uses the Cons variants and
                            // also records a consignment entry.
                            case "Not Ordered Not Required":
                                CCVGIN.GRVLineUpdateNotONotR(GRVnumber, CCVLine.PartNumber);
                                if (IsConsignment)
                                {
                                    InventoryDL.UpdateInventoryWarehouseOOQty(CCVLine.PartNumber, (double)CCVLine.Quantity, CCVLine.WareHouse, "-");
                                    // The warehouse figure is changed first and the item-level
                                    // total is then recalculated from the warehouses, so this
                                    // order must be kept.
                                    InventoryDL.UpdateInventoryOOQtyFromWarehouse(CCVLine.PartNumber);
                                    InventoryDL.UpdateInventoryWarehouseQtyOHCons(CCVLine.PartNumber, (double)CCVLine.Quantity, CCVLine.WareHouse, "-", "CCV");
                                    InventoryDL.UpdateInventoryQtyFromWarehouseCons(CCVLine.PartNumber, "CCV");
                                    // The consignment entry is written with document type GIN, the
                                    // CCV number and the line's quantity, price, total, warehouse
                                    // and alias code.
                                    Consignment.InsertConsignments(number, Consignment.DocType.GIN, CCVLine.PartNumber, (double)CCVLine.Quantity, (double)CCVLine.UnitPrice, (double)CCVLine.Total, "NONE", Sup.Trim(), CCVLine.WareHouse, (double)CCVLine.Total, "", false, "NA", "NA", CCVLine.AliasItemcode);
                                }
                                else
                                {
                                    InventoryDL.UpdateInventoryWarehouseOOQty(CCVLine.PartNumber, (double)CCVLine.Quantity, CCVLine.WareHouse, "-");
                                    InventoryDL.UpdateInventoryOOQtyFromWarehouse(CCVLine.PartNumber);
                                    InventoryDL.UpdateInventoryWarehouseQtyOH(CCVLine.PartNumber, (double)CCVLine.Quantity, CCVLine.WareHouse, "-", "CCV");
                                    InventoryDL.UpdateInventoryQtyFromWarehouse(CCVLine.PartNumber, "CCV");
                                }
                                InventoryDL.UpdateInventoryWarehouseCost(CCVLine.PartNumber, (double)CCVLine.UnitPrice, CCVLine.WareHouse, "-");
                                InventoryDL.UpdateInventoryWarehouseQtyBuy(CCVLine.PartNumber, (double)CCVLine.Quantity, CCVLine.WareHouse, "-");
                                break;
                            // Short Supply passes the GRVNum field to the GRV update, not the
                            // GRVnumber local read from the combo. It also adds the quantity back
                            // to on-order ("+") instead of removing it.
                            case "Short Supply":
                                CCVGIN.GRVLineUpdateShortSupply(GRVNum, CCVLine.PartNumber);
                                if (IsConsignment)
                                {
                                    InventoryDL.UpdateInventoryWarehouseQtyOHCons(CCVLine.PartNumber, (double)CCVLine.Quantity, CCVLine.WareHouse, "-", "CCV");
                                    InventoryDL.UpdateInventoryQtyFromWarehouseCons(CCVLine.PartNumber, "CCV");
                                    Consignment.InsertConsignments(number, Consignment.DocType.GIN, CCVLine.PartNumber, (double)CCVLine.Quantity, (double)CCVLine.UnitPrice, (double)CCVLine.Total, "NONE", Sup.Trim(), CCVLine.WareHouse, (double)CCVLine.Total, "", false, "NA", "NA", CCVLine.AliasItemcode);
                                }
                                else
                                {
                                    InventoryDL.UpdateInventoryWarehouseQtyOH(CCVLine.PartNumber, (double)CCVLine.Quantity, CCVLine.WareHouse, "-", "CCV");
                                    InventoryDL.UpdateInventoryQtyFromWarehouse(CCVLine.PartNumber, "CCV");
                                }
                                InventoryDL.UpdateInventoryWarehouseOOQty(CCVLine.PartNumber, (double)CCVLine.Quantity, CCVLine.WareHouse, "+");
                                InventoryDL.UpdateInventoryOOQtyFromWarehouse(CCVLine.PartNumber);
                                InventoryDL.UpdateInventoryWarehouseCost(CCVLine.PartNumber, (double)CCVLine.UnitPrice, CCVLine.WareHouse, "-");
                                InventoryDL.UpdateInventoryWarehouseQtyBuy(CCVLine.PartNumber, (double)CCVLine.Quantity, CCVLine.WareHouse, "-");
                                break;
                            // Stock Return uses the same GRV line update as Short Supply but
                            // leaves on-order quantities unchanged.
                            case "Stock Return":
                                CCVGIN.GRVLineUpdateShortSupply(GRVnumber, CCVLine.PartNumber);
                                if (IsConsignment)
                                {
                                    InventoryDL.UpdateInventoryWarehouseQtyOHCons(CCVLine.PartNumber, (double)CCVLine.Quantity, CCVLine.WareHouse, "-", "CCV");
                                    InventoryDL.UpdateInventoryQtyFromWarehouseCons(CCVLine.PartNumber, "CCV");
                                    Consignment.InsertConsignments(number, Consignment.DocType.GIN, CCVLine.PartNumber, (double)CCVLine.Quantity, (double)CCVLine.UnitPrice, (double)CCVLine.Total, "NONE", Sup.Trim(), CCVLine.WareHouse, (double)CCVLine.Total, "", false, "NA", "NA", CCVLine.AliasItemcode);
                                }
                                else
                                {
                                    InventoryDL.UpdateInventoryWarehouseQtyOH(CCVLine.PartNumber, (double)CCVLine.Quantity, CCVLine.WareHouse, "-", "CCV");
                                    InventoryDL.UpdateInventoryQtyFromWarehouse(CCVLine.PartNumber, "CCV");
                                }
                                InventoryDL.UpdateInventoryWarehouseCost(CCVLine.PartNumber, (double)CCVLine.UnitPrice, CCVLine.WareHouse, "-");
                                InventoryDL.UpdateInventoryWarehouseQtyBuy(CCVLine.PartNumber, (double)CCVLine.Quantity, CCVLine.WareHouse, "-");
                                break;

                            // Damaged Stock touches no GRV line. It only reduces on-hand, cost and
                            // quantity bought.
                            case "Damaged Stock":
                                if (IsConsignment)
                                {
                                    InventoryDL.UpdateInventoryWarehouseQtyOHCons(CCVLine.PartNumber, (double)CCVLine.Quantity, CCVLine.WareHouse, "-", "CCV");
                                    InventoryDL.UpdateInventoryQtyFromWarehouseCons(CCVLine.PartNumber, "CCV");
                                    Consignment.InsertConsignments(number, Consignment.DocType.GIN, CCVLine.PartNumber, (double)CCVLine.Quantity, (double)CCVLine.UnitPrice, (double)CCVLine.Total, "NONE", Sup.Trim(), CCVLine.WareHouse, (double)CCVLine.Total, "", false, "NA", "NA", CCVLine.AliasItemcode);
                                }
                                else
                                {
                                    InventoryDL.UpdateInventoryWarehouseQtyOH(CCVLine.PartNumber, (double)CCVLine.Quantity, CCVLine.WareHouse, "-", "CCV");
                                    InventoryDL.UpdateInventoryQtyFromWarehouse(CCVLine.PartNumber, "CCV");
                                }
                                InventoryDL.UpdateInventoryWarehouseCost(CCVLine.PartNumber, (double)CCVLine.UnitPrice, CCVLine.WareHouse, "-");
                                InventoryDL.UpdateInventoryWarehouseQtyBuy(CCVLine.PartNumber, (double)CCVLine.Quantity, CCVLine.WareHouse, "-");
                                break;

                            default:
                                break;
                        }

                        // Alias items also have the quantity booked out of the alias stock, using
                        // the consignment or the normal alias update to match the branch above.
                        if (IsConsignment)
                        {
                            if (Line.IsAlias)
                            {
                                Inventories.UpdateAliasConsOHOUT(CCVLine.AliasItemcode, (double)CCVLine.Quantity, CCVLine.WareHouse);
                            }
                        }
                        else
                        {
                            if (Line.IsAlias)
                            {
                                Inventories.UpdateAliasOHOut(CCVLine.AliasItemcode, (double)CCVLine.Quantity, CCVLine.WareHouse);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Save Serial Lines
        /// </summary>
        private void SaveSerLines()
        {
            // As in SaveLines, failures are rethrown to btnUpdate_Click, so serial rows submitted
            // before the failure remain stored.
            try
            {
                // The pending grid edit is committed so the snapshot includes the current serial
                // row values.
                this.bsCCVSerial.EndEdit();
                List<CCVSerial> lines = this.bsCCVSerial.List.OfType<CCVSerial>().ToList();
                foreach (CCVSerial Line in lines)
                {
                    // Rows with FARegID 0 are skipped entirely: they are neither inserted nor
                    // submitted.
                    if (Line.FARegID != 0)
                    {
                        SerLine = new CCVSerial();
                        SerLine = Line;
                        // Existence is keyed on FARegID plus the header's CCV number, not on the
                        // serial number. A new row whose stored SerialNumber is null still counts
                        // as new.
                        bool Exists = FDB.CCVSerials.Where(x => x.FARegID == Line.FARegID && x.CCVNumber == CCVH.CCVNumber).Select(IL => IL.SerialNumber).FirstOrDefault() != null;
                        if (!Exists)
                        {
                            // An item is treated as a firearm when its inventory group equals the
                            // firearms group under an ordinal, case-sensitive comparison. Firearm
                            // serials are then updated by FARegID, and other serials by part and
                            // serial number.
                            if (string.Compare(FirearmsDL.GetFirearmsInventoryGroup(), InventoryDL.GetInventoryItemGroup(SerLine.PartNumber), StringComparison.Ordinal) == 0)
                            {
                                InventoryDL.UpdateInvSerialNumObjectTypeFA(SerLine.CCVNumber, InventoryDL.ObjectType.CCV, SerLine.FARegID);
                                // isFirearm is only ever set to true here and is never cleared.
                                isFirearm = true;
                            }
                            else
                            {
                                InventoryDL.UpdateInvSerialNumObjectType(SerLine.CCVNumber, InventoryDL.ObjectType.CCV, SerLine.PartNumber, SerLine.SerialNumber);
                            }

                            // Each new serial gets a CCV transaction stamped with the warehouse,
                            // the part and the logged-in user.
                            InvoiceDL.SerialTransactionInsert(SerLine.Warehouse, SerLine.SerialNumber, InvoiceDL.TransType.CCV, SerLine.PartNumber, PubClass.PUserName, SerLine.CCVNumber, null);
                            FDB.CCVSerials.InsertOnSubmit(SerLine);
                        }
                        // Changes are submitted per row, including rows that already existed.
                        FDB.SubmitChanges();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Answering No leaves everything untouched.
            DialogResult Dr = XtraMessageBox.Show("Continue to Finalise this CCV?", "Finalise", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (Dr == DialogResult.Yes)
            {
                // A null or empty supplier credit note number blocks finalisation. A value made
                // only of spaces passes this check.
                if (string.IsNullOrEmpty(CCVH.SupCreditNoteNo))
                {
                    XtraMessageBox.Show("Please enter the supplier Credit Note Number?", "Finalise", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
                else
                {
                    try
                    {
                        // Validate commits the focused editor and EndEdit pushes the values into
                        // the header before it is marked processed.
                        this.Validate();
                        this.bsCCVHeader.EndEdit();
                        this.CCVH = (CCVHeader)this.bsCCVHeader.Current;
                        this.CCVH.Processed = true;
                        this.CCVH.ProcessedDate = new DateTime?(DateTime.Now);
                        // Casting the nullable flag throws when IsConsignment is null. The catch
                        // below then shows that error before any lines have been saved.
                        this.IsConsignment = (bool)this.CCVH.IsConsignment;
                        this.Processed = true;
                        // SaveLines must run after IsConsignment is set, because it chooses the
                        // consignment or normal stock updates from that field.
                        SaveLines();
                        SaveSerLines();


                        this.bsCCVLine.EndEdit();
                        // This submit writes the processed flag, the processed date and any
                        // remaining line edits.
                        this.FDB.SubmitChanges();
                        List<CCVLine> NewLines = this.bsCCVLine.List.OfType<CCVLine>().ToList();

                        // Each original line is matched to its current line by CCVLineID.
                        // Originals with no current match are skipped, so removed lines make no
                        // stock adjustment here.
                        foreach (CCVLine item in this.CCVOrigLines)
                        {
                            double Dif;
                            double Total= 0d;
                            CCVLine line = NewLines.Find(f => f.CCVLineID == item.CCVLineID);

                            if (line != null)
                            {
                                double ItemOrigQty = (double)item.Quantity;
                                double ItemNewQty = (double)line.Quantity;
                                double ItemOrigPrice = (double)item.UnitPrice;
                                double ItemNewPrice = (double)line.UnitPrice;

                                // Total is the per-unit price difference, not a line total.
                                Total = ItemNewPrice - ItemOrigPrice;

                                if (ItemOrigQty != ItemNewQty || ItemOrigPrice != ItemNewPrice)
                                {
                                    // Dif is the quantity change. For example, 10 changed to 7
                                    // gives -3, so 3 is added back to on-hand; 10 changed to 12
                                    // gives 2, so 2 more is removed.
                                    Dif = ItemNewQty - ItemOrigQty;

                                    if (IsConsignment)
                                    {
                                        if (Dif < 0)
                                        {
                                            InventoryDL.UpdateInventoryWarehouseQtyOHCons(item.PartNumber, Dif * -1, item.WareHouse, "+", "CCV");
                                            if (item.IsAlias)
                                            {
                                                Inventories.UpdateAliasConsOHReceived(item.AliasItemcode, Dif * -1, item.WareHouse);
                                            }
                                        }
                                        if (Dif > 0)
                                        {
                                            InventoryDL.UpdateInventoryWarehouseQtyOHCons(item.PartNumber, Dif, item.WareHouse, "-", "CCV");
                                            if (item.IsAlias)
                                            {
                                                Inventories.UpdateAliasConsOHOUT(item.AliasItemcode, Dif, item.WareHouse);
                                            }
                                        }
                                        InventoryDL.UpdateInventoryQtyFromWarehouseCons(item.PartNumber, "CCV");

                                        // Existing consignment entries for this CCV and part are
                                        // deleted and replaced by one entry carrying the current
                                        // quantity, price and total.
                                        Consignment.DeleteConsignmentsGRVItem(CCVH.CCVNumber, item.PartNumber);

                                        Consignment.InsertConsignments(CCVH.CCVNumber, Consignment.DocType.GIN, item.PartNumber, (double)line.Quantity, (double)line.UnitPrice, (double)line.Total, "NONE", CCVH.SupplierNumber, line.WareHouse, (double)line.Total, "", false, "NA", "NA", line.AliasItemcode);
                                    }
                                    else
                                    {
                                        if (Dif < 0)
                                        {
                                            InventoryDL.UpdateInventoryWarehouseQtyOH(item.PartNumber, Dif * -1, item.WareHouse, "+", "CCV");
                                            if (item.IsAlias)
                                            {
                                                Inventories.UpdateAliasOHReceived(item.AliasItemcode, Dif * -1, item.WareHouse);
                                            }
                                        }

                                        if (Dif > 0)
                                        {
                                            InventoryDL.UpdateInventoryWarehouseQtyOH(item.PartNumber, Dif, item.WareHouse, "-", "CCV");
                                            if (item.IsAlias)
                                            {
                                                Inventories.UpdateAliasOHOut(item.AliasItemcode, Dif, item.WareHouse);
                                            }
                                        }
                                        InventoryDL.UpdateInventoryQtyFromWarehouse(item.PartNumber, "CCV");
                                    }

                                    // The cost and quantity-bought changes follow the sign of the
                                    // price difference. For example, price 5.00 to 4.50 with
                                    // quantity 10 to 7 gives Total -0.50 and Dif -3, so cost gets
                                    // "-" 0.50 and quantity bought gets "-" 3. A quantity-only
                                    // change (Total 0) adjusts neither.
                                    if (Total < 0)
                                    {
                                        InventoryDL.UpdateInventoryWarehouseCost(item.PartNumber, Total * -1, item.WareHouse, "-");
                                        InventoryDL.UpdateInventoryWarehouseQtyBuy(item.PartNumber, Dif * -1, item.WareHouse, "-");
                                    }
                                    if (Total > 0)
                                    {
                                        InventoryDL.UpdateInventoryWarehouseCost(item.PartNumber, Total, item.WareHouse, "+");
                                        InventoryDL.UpdateInventoryWarehouseQtyBuy(item.PartNumber, Dif, item.WareHouse, "+");
                                    }
                                }
                            }
                        }

                        // These original totals are read, but only Inclusive is compared below.
                        double Exclusive = (double)CCVHOrig.Exclusive;
                        double vat = (double)CCVHOrig.VAT;
                        double Inclusive = (double)CCVHOrig.Inclusive;

                        // The ledger is touched only when the inclusive total changed. A fresh
                        // FeroxDataContext is used for the journal and accounts payable rows.
                        if (CCVH.Inclusive != CCVHOrig.Inclusive)
                        {
                            this.FDBS = new FeroxDataContext();
                            SupplierJournal JLine = new SupplierJournal();
                            // The journal row is matched on the trimmed supplier and a trimmed,
                            // case-insensitive reference. If no row matches, FirstOrDefault
                            // returns null, the next line throws, and the catch reports it after
                            // the earlier steps are already committed.
                            JLine = this.FDBS.SupplierJournals.Where(x => x.Supplier.Trim() == CCVH.SupplierNumber.Trim() && x.RefInv.ToUpper().Trim() == CCVH.CCVNumber.ToUpper().Trim()).FirstOrDefault();
                            JLine.Amount = this.CCVH.Inclusive;
                            this.FDBS.SubmitChanges();

                            AccountsPayable Acc = new AccountsPayable();
                            Acc = this.FDBS.AccountsPayables.Where(x => x.PONumber.ToUpper().Trim() == CCVH.CCVNumber.ToUpper().Trim() && x.SupplierNumber.Trim() == CCVH.SupplierNumber.Trim()).FirstOrDefault();
                            // OtherDebit is set to the new inclusive total, replacing the previous
                            // amount.
                            Acc.OtherDebit = new decimal?((decimal)this.CCVH.Inclusive);
                            this.FDBS.SubmitChanges();
                        }
                        // The {0} and {1} placeholders are sent as SQL parameters. Rows are
                        // matched on PONumber alone, and a null credit note number is stored as an
                        // empty string.
                        this.FDBS.ExecuteCommand("UPDATE AccountsPayable set SupInvNo = {0} WHERE PONumber = {1}", CCVH.SupCreditNoteNo ?? "", this.CCVH.CCVNumber.ToUpper().Trim());

                        XtraMessageBox.Show("CCV Finalised", "CCV", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        // The status changes only after every step above has succeeded. SetButtons
                        // and SetStatus then refresh the form for that status.
                        CCVSt = CCVStatus.Processed;

                        SetButtons();
                        SetStatus();

                        // Once finalised, the scan line control is disposed and its panel is
                        // hidden and emptied.
                        this.ISL.Dispose();
                        pnlScanLine.Visible = false;
                        for (int i = 0; i < pnlScanLine.Controls.Count; i++)
                        {
                            pnlScanLine.Controls.RemoveAt(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message, "Finalise", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        
        
        private void gVCCVLine_ShownEditor(object sender, EventArgs e)
        {
            // BeginInvoke delays SelectAll until this event has returned and the editor has
            // finished opening, so the whole cell value ends up selected.
            BeginInvoke(new Action(() =>
            {
                gVCCVLine.ActiveEditor.SelectAll();
            }));
        }

        private void bbtnPartNumber_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The part number is read from the row held in SelectedRow. A null cell value makes
            // ToString throw.
            string ItemNum = gVCCVLine.GetRowCellValue(SelectedRow, "PartNumber").ToString();
            clsFormView.ViewInventory(ItemNum);
        }

        private void btnTask_Click(object sender, EventArgs e)
        {
            string Username = "";
            string Assigned = txtUser.Text.ToUpper().Trim();
            string Loggedin = PubClass.PUserName.ToUpper().Trim();
            // An additional recipient is added only when the assigned user differs from the
            // logged-in user. The comparison is trimmed and case-insensitive.
            if (Loggedin != Assigned)
            {
                Username = Assigned;
            }

            Form Taskfrm = new FeroxTasks.frmTask();
            ((FeroxTasks.frmTask)Taskfrm).iAction = 1;            // Supplier CCV
            ((FeroxTasks.frmTask)Taskfrm).iTransactionType = "CCV";
            ((FeroxTasks.frmTask)Taskfrm).iTransactionNumber = txtCCVNumber.Text.Trim();
            ((FeroxTasks.frmTask)Taskfrm).iCustSupNumber = "SUP/" + CCVH.SupplierNumber.Trim();
            ((FeroxTasks.frmTask)Taskfrm).AdditionalRecipient = Username;
            ((FeroxTasks.frmTask)Taskfrm).iName = CCVH.SupplierName.Trim();
            ((FeroxTasks.frmTask)Taskfrm).IsfromMainTask = false;
            Taskfrm.StartPosition = FormStartPosition.CenterScreen;
            Taskfrm.FormBorderStyle = FormBorderStyle.FixedDialog;
            Taskfrm.BringToFront();
            // The task form is shown non-modally, so this handler returns immediately.
            Taskfrm.Show();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Passing false prints the CCV directly, while btnPreview_Click passes true to preview
            // it.
            FeroxPrinting.Classes.SupplierStatement.PrintCCV(CCVH.CCVNumber, false);
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            FeroxPrinting.Classes.SupplierStatement.PrintCCV(CCVH.CCVNumber, true);
        }
        
        private void btnEMail_Click(object sender, EventArgs e)
        {
            // The wait cursor is not restored if EMailCCV throws.
            Cursor.Current = Cursors.WaitCursor;
            FeroxPrinting.Classes.SupplierStatement.EMailCCV(CCVH.CCVNumber);
            Cursor.Current = Cursors.Default;
        }

        private void btnGRV_Click(object sender, EventArgs e)
        {
            // The linked GRV is opened non-modally as an existing GRV, using the number from the
            // combo text.
            string Num = cmbGRVNumber.Text.Trim();
            frmGRVN Frmgrv = new frmGRVN();
            Frmgrv.IsNewGRV = false;
            Frmgrv.GRVNum = Num.ToString();
            Frmgrv.GType = eNums.GRVType.Existing;
            Frmgrv.Show();
        }
    }
}
