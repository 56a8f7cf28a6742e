/*
 * Lets a user remove lines from a supplier credit claim (CCV) and save the claim while keeping
 * stock, serial records and the supplier ledger in step. Removing a line touches the database only
 * once the claim has been saved (TransactionClosed); before that it just drops rows from the bound
 * lists. Saving first reads supplier and item details. Then, inside one shared transaction, it
 * takes a free number under an application lock, submits the header, writes lines and serials, and
 * posts the ledger through PostSupplierLedger. Number-pool bookkeeping, audit logging and the
 * firearm dispatch prompt run only after that transaction succeeds, and a failed save sets
 * SaveFailed so the form refuses to save again.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MelvinixDataLib;
using melvinix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmCCVN : XtraForm, ICCVForm
    {
        /// <summary>
        /// Removes the current grid line after the user confirms, and does nothing for a processed
        /// CCV. For a saved CCV, the line's stored rows and stock are reversed in one transaction
        /// before the bound lists change, so a failure leaves both the screen and the database as
        /// they were.
        /// </summary>
        private void bbtnDelete_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {

            if (this.Processed)
            {
                return;
            }
            if (XtraMessageBox.Show("Continue to Delete the selected line?", "Remove Line", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
            {
                return;
            }
            MelvinixDataLib.CCVLine DelLine = (MelvinixDataLib.CCVLine)this.bsCCVLine.Current;
            MelvinixDataLib.CCVSerial DelSerial = null;
            // A serial is looked up only when the line has a real serial number: blank or the text
            // NONE means it has none, so DelSerial stays null and all serial steps are skipped.
            if (DelLine.SerialNumber.Trim() != "" && DelLine.SerialNumber.Trim() != "NONE")
            {
                // Matches on the trimmed serial number; Find returns null when no serial row
                // matches, which also skips the serial clean-up.
                DelSerial = Enumerable.ToList<MelvinixDataLib.CCVSerial>(Enumerable.OfType<MelvinixDataLib.CCVSerial>((System.Collections.IEnumerable)this.bsCCVSerial.List)).Find((Predicate<MelvinixDataLib.CCVSerial>)(x => x.SerialNumber.Trim() == DelLine.SerialNumber.Trim()));
            }
            // An unsaved CCV has nothing stored yet, so only the in-memory rows are removed
            // further down.
            if (this.TransactionClosed)
            {
                try
                {
                    SharedTransaction.Run(this.FDB, conn =>
                    {
                        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext((IDbConnection)conn))
                        {
                            if (DelSerial != null)
                            {
                                // The inventory serial is updated for this CCV before its CCV
                                // serial and transaction rows are deleted and its object type is
                                // set to GRV, all on the same connection.
                                InventoryDL.UpdateInvSerialNumObjectTypeFA(DelLine.CCVNumber, InventoryDL.ObjectType.CCV, DelSerial.FARegID, conn);
                                melvinixDataContext.ExecuteCommand("DELETE FROM CCVSerials where CCVNumber = {0} AND FARegID = {1}", this.CCVH.CCVNumber, DelSerial.FARegID);
                                melvinixDataContext.ExecuteCommand("UPDATE InventorySerialNumber set ObjectType = 'GRV' where FARegID = {0}", DelSerial.FARegID);
                                melvinixDataContext.ExecuteCommand("DELETE FROM SerialTransaction where TransactionNumber = {0} AND SerialNumber = {1} AND TransactionType = 'CCV'", this.CCVH.CCVNumber, DelSerial.SerialNumber);
                            }
                            // A line with CCVLineID 0 has never been stored, so no delete runs and
                            // deletedRows is 0; stock is added back only when a stored row was
                            // actually removed.
                            int deletedRows = DelLine.CCVLineID != 0 ? melvinixDataContext.ExecuteCommand("DELETE FROM CCVLine where CCVLineID = {0}", DelLine.CCVLineID) : 0;
                            if (deletedRows > 0)
                            {
                                // The line quantity is added back ("+") to the line's warehouse
                                // and the item total is then refreshed from its warehouses;
                                // consignment stock uses its own counters and also drops the
                                // consignment record for this part.
                                if (this.CCVH.IsConsignment.GetValueOrDefault())
                                {
                                    InventoryDL.UpdateInventoryWarehouseQtyOHCons(DelLine.PartNumber, (double)DelLine.Quantity.Value, DelLine.WareHouse, "+", "CCV", conn);
                                    InventoryDL.UpdateInventoryQtyFromWarehouseCons(DelLine.PartNumber, "CCV", conn);
                                    MelvinixDataLib.Consignment.DeleteConsignmentsGRVItem(this.CCVH.CCVNumber, DelLine.PartNumber, conn);
                                }
                                else
                                {
                                    InventoryDL.UpdateInventoryWarehouseQtyOH(DelLine.PartNumber, (double)DelLine.Quantity.Value, DelLine.WareHouse, "+", "CCV", conn);
                                    InventoryDL.UpdateInventoryQtyFromWarehouse(DelLine.PartNumber, "CCV", conn);
                                }
                            }
                        }
                    }, 120);
                }
                catch (Exception ex)
                {
                    // Returning here keeps the grid row, so the screen still matches the database
                    // after the rollback.
                    XtraMessageBox.Show("The line was not deleted, and its stock and serial were left as they were.\r\n\r\n" + ex.Message, "Remove Line", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            // The serial is removed first; RemoveCurrent removes whichever line is current, which
            // is still the line read above.
            if (DelSerial != null)
            {
                this.bsCCVSerial.RemoveAt(this.bsCCVSerial.IndexOf(DelSerial));
            }
            this.bsCCVLine.RemoveCurrent();
        }

        /// <summary>
        /// Saves in three stages: reads that may fail without writing anything, one transaction
        /// holding every database change, then follow-up work that cannot undo the save.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string FirearmsGroup;
            string AgeingPeriod;
            // After a failed save the header and lines keep the number given to them inside the
            // rolled-back transaction, so another save from this form is refused.
            if (SaveFailed)
            {
                XtraMessageBox.Show("This CCV could not be saved earlier. Close it (its number is given back) and capture it again.",
                    "Save", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (XtraMessageBox.Show("Continue to save this CCV?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Validate and EndEdit push pending editor and grid edits into the bound objects so
            // the totals and checks below see them.
            this.Validate();
            this.bsCCVHeader.EndEdit();
            this.bsCCVLine.EndEdit();
            this.bsCCVSerial.EndEdit();
            this.CCVH = (CCVHeader)this.bsCCVHeader.Current;
            this.IsConsignment = this.CCVH.IsConsignment.Value;
            this.CalculateLineTotals();
            if (!this.LinesOk("Save"))
            {
                return;
            }
            // A non-null overReturnTag is logged after saving as a separate approval audit entry.
            string overReturnTag;
            if (!this.OverReturnApproved(out overReturnTag))
            {
                return;
            }
            // ccvNumber ends up as the number actually used, while originalCCVNum keeps the number
            // held when saving began so a change can be reported.
            string ccvNumber = this.CCVH.CCVNumber;
            string originalCCVNum = ccvNumber;
            // NumberSlot starts as the held pool slot and changes only if a new number is drawn in
            // the loop below.
            int NumberSlot = this.PoolField;
            string GRVNumber = this.cmbGRVNumber.Text.Trim();
            string supplierNumber = this.CCVH.SupplierNumber;
            DateTime CCVDate = this.dtCCVDate.DateTime;
            Dictionary<string, string> ItemGroups = new Dictionary<string, string>();
            // These reads run before the transaction, so a failure here stops the save before
            // anything is written.
            try
            {
                DateTime ageingDate = CCVDate;
                // Ageing is based on the supplier invoice date of the chosen GRV; when the GRV box
                // holds the text CCV, the CCV date is used instead.
                if (GRVNumber != "CCV")
                {
                    ageingDate = GRV.GetSupInvDate(GRVNumber);
                }
                AgeingPeriod = FinancialDL.GetSupplierAgeingPeriod(supplierNumber, ageingDate);
                FirearmsGroup = FirearmsDL.GetFirearmsInventoryGroup();
                // Item groups are cached per part number for serials with a nonzero FARegID, so
                // three serials of one part and one of another need only two lookups; SaveSerLines
                // receives this map.
                foreach (CCVSerial ccvSerial in this.bsCCVSerial.List.OfType<CCVSerial>().Where<CCVSerial>(x => x.FARegID != 0))
                {
                    if (!ItemGroups.ContainsKey(ccvSerial.PartNumber))
                    {
                        ItemGroups[ccvSerial.PartNumber] = InventoryDL.GetInventoryItemGroup(ccvSerial.PartNumber);
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("The CCV was not saved: its supplier and item details could not be read.\r\n\r\n" + ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The header is flagged closed before SubmitChanges so the flag is stored with it; the
            // catch below resets it if the transaction fails.
            this.CCVH.TransactionClosed = true;
            this.CCVH.Processed = false;
            bool SerialsHoldFirearm = false;
            try
            {
                // The header, lines, serials and ledger postings all run through this one call on
                // the same conn, and the catch below treats any exception as nothing kept.
                SharedTransaction.Run(this.FDB, conn =>
                {
                    if (this.IsNewCCV)
                    {
                        // sp_getapplock with LockOwner Transaction holds an exclusive lock on
                        // Melvinix.NewCCVHeader until the transaction ends, so two saves cannot
                        // settle on the same free number; a negative result, for example after
                        // waiting 20000 ms, means the lock was not granted.
                        if (this.FDB.ExecuteQuery<int>("DECLARE @r int; EXEC @r = sp_getapplock @Resource = {0}, @LockMode = 'Exclusive', @LockOwner = 'Transaction', @LockTimeout = 20000; SELECT @r;", "Melvinix.NewCCVHeader").Single<int>() < 0)
                        {
                            throw new TimeoutException("Another till is busy saving a CCV. Please try again.");
                        }
                        string[] numberAndSlot;
                        // Keeps drawing from the pool while the number is blank or already in
                        // CCVHeader; the pool returns "number,slot". Example: if another save
                        // already stored the held number, the count is 1, a new number is drawn,
                        // and the loop stops once the count is 0.
                        while (string.IsNullOrWhiteSpace(ccvNumber) || this.FDB.ExecuteQuery<int>("SELECT COUNT(*) FROM CCVHeader WHERE CCVNumber = {0}", ccvNumber).Single<int>() > 0)
                        {
                            numberAndSlot = NumberPool.GetNextItemNumber(NumberPool.NumberType.CCV, conn).Split(',');
                            ccvNumber = numberAndSlot[0];
                            NumberSlot = Convert.ToInt32(numberAndSlot[1]);
                        }
                        // The chosen number is copied to the header, lines and serials before
                        // SubmitChanges so every row is stored under it.
                        this.CCVH.CCVNumber = ccvNumber;
                        foreach (MelvinixDataLib.CCVLine ccvLine in this.bsCCVLine.List.OfType<MelvinixDataLib.CCVLine>())
                        {
                            ccvLine.CCVNumber = ccvNumber;
                        }
                        foreach (CCVSerial ccvSerial in this.bsCCVSerial.List.OfType<CCVSerial>())
                        {
                            ccvSerial.CCVNumber = ccvNumber;
                        }
                        // The header is queued for insert only if it is not already pending, so it
                        // is never inserted twice.
                        if (!this.FDB.GetChangeSet().Inserts.Contains(this.CCVH))
                        {
                            this.FDB.CCVHeaders.InsertOnSubmit(this.CCVH);
                        }
                    }
                    // The header is submitted first; the line, serial and ledger writes that
                    // follow are all passed the same conn.
                    this.FDB.SubmitChanges();

                    this.SaveLines(conn);
                    // The result sets isFirearm after commit, which drives the dispatch prompt at
                    // the end.
                    SerialsHoldFirearm = this.SaveSerLines(conn, FirearmsGroup, ItemGroups);
                    this.PostSupplierLedger(conn, ccvNumber, GRVNumber, supplierNumber, CCVDate, AgeingPeriod);
                }, 120);
            }
            catch (Exception ex)
            {
                // The rollback does not undo in-memory changes such as the new number, so the
                // flags are reset, saving is disabled and the user is told to close and recapture.
                this.CCVH.TransactionClosed = false;
                this.TransactionClosed = false;
                this.Processed = false;
                this.SaveFailed = true;
                this.btnSave.Enabled = false;
                XtraMessageBox.Show("The CCV was not saved, and none of its stock, serial or supplier changes were kept.\r\n\r\nClose this CCV (its number is given back) and capture it again.\r\n\r\n" + ex.Message, "Error Saving CCV",
                     MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.TransactionClosed = true;
            this.Processed = false;
            if (SerialsHoldFirearm)
            {
                this.isFirearm = true;
            }
            // Pool bookkeeping runs after the commit, and an exception here does not affect the
            // saved CCV.
            if (this.IsNewCCV)
            {
                this.CCVNum = ccvNumber;
                this.PoolField = NumberSlot;
                try
                {
                    NumberPool.SetAsUsedPoolNumber(ccvNumber, NumberSlot, NumberPool.NumberType.CCV);
                    NumberPool.CheckPool(NumberPool.PrefixField.CCVPrefix, NumberPool.NumberField.CCV, NumberPool.NumberType.CCV);
                }
                catch (Exception ex)
                {
                }
                // ccvNumber differs from originalCCVNum only when the loop drew a new number because
                // the held one was blank or taken.
                if (ccvNumber != originalCCVNum)
                {
                    XtraMessageBox.Show("Number " + originalCCVNum + " was already used, so this CCV was saved as " + ccvNumber + ".", "CCV", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            // Audit entries are written outside the transaction with a null connection; the amount
            // is formatted to two decimals, so 1234.5 is logged as 1234.50.
            try
            {
                AuditTrail auditTrail = new AuditTrail();
                auditTrail.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Capture, AuditTrail.ActionType.CaptureCCV, ccvNumber, AuditTrail.ObjectType.CCV, GRVNumber, "", string.Format("{0:0.00}", this.CCVH.Inclusive.GetValueOrDefault()), this.CCVH.CCVType + " to " + supplierNumber, (SqlConnection)null);
                if (overReturnTag != null)
                {
                    auditTrail.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Capture, AuditTrail.ActionType.ApproveCCVOverReturn, ccvNumber, AuditTrail.ObjectType.CCV, GRVNumber, "", "", overReturnTag, (SqlConnection)null);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("The CCV was saved, but its audit entries could not be written.\r\n\r\n" + ex.Message, "CCV", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // The dispatch note button is shown for Not Ordered Not Required and hidden for
            // non-consignment Overcharged; other types leave it as it was.
            if (this.CCVH.CCVType == "Not Ordered Not Required")
            {
                this.btnPrintDispNote.Visible = true;
            }
            else if (this.CCVH.CCVType == "Overcharged" && !this.IsConsignment)
            {
                this.btnPrintDispNote.Visible = false;
            }

            XtraMessageBox.Show("CCV Saved", "CCV", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.CCVSt = frmCCVN.CCVStatus.Saved;
            this.SetButtons();
            this.SetStatus();
            // This save only ever sets isFirearm to true and does not clear it; the dispatch form
            // receives the final number, date and supplier.
            if (isFirearm && XtraMessageBox.Show("Continue to Dispatch this/these Firearms?", "CCV", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                new MelvinixFAC.frmDispatchCCVFirearms()
                {
                    CCVNumber = ccvNumber,
                    CCVDate = CCVDate,
                    SupplierNumber = supplierNumber
                }.ShowDialog();
        }

        /// <summary>
        /// Posts the credit to the supplier according to CCVType. Consignment CCVs write a payable
        /// and journal with zero amounts and leave ageing alone; other CCVs reduce ageing by the
        /// inclusive amount ("-") and record it in the payable and journal. Example: Inclusive
        /// 115.00 reduces ageing by 115 and records a 115 credit. A CCVType matching no case posts
        /// nothing.
        /// </summary>
        private void PostSupplierLedger(SqlConnection conn, string CCVNumber, string GRVNumber, string iSupplierNumber, DateTime CCVDate, string AgeingPeriod)
        {
            // Inclusive.Value throws when the header has no amount, which ends the surrounding
            // transaction with nothing kept.
            double ccvAmount = this.CCVH.Inclusive.Value;
            switch (this.CCVH.CCVType)
            {
                case "Customer Repair":
                    if (this.IsConsignment)
                    {
                        FinancialDLLinq.InsertAccPayable(iSupplierNumber, CCVNumber, CCVDate, GRVNumber, CCVDate, "CCV", CCVDate,
                            0d, 0d, 0d, CCVDate, CCVDate, CCVDate, "", false, false, false, 0d, 0M, false, 0M, 0M, false, 0d, 0d, 0d, 0d, false, conn);
                        FinancialDLLinq.InsertSupplierJournal(iSupplierNumber, "CCV Cons - CustRep", GRVNumber, 0d, CCVNumber, CCVDate, false, "CCV", "Credit Claim", 0.0, PubClass.PUserName, false, conn);
                        break;
                    }
                    // Customer Repair, Damaged Stock and Stock Return reduce ageing period "01"
                    // instead of the computed AgeingPeriod, and they also add a purchase-order
                    // header record for the CCV.
                    FinancialDL.UpdateSuppAgeingPeriod(iSupplierNumber, ccvAmount, "-", "01", conn);
                    GRV.InsertPOrderHeaderCCV(CCVNumber, iSupplierNumber, this.CCVH.SupplierName.Trim(), Convert.ToInt32(this.IsInternational), conn);
                    FinancialDLLinq.InsertAccPayable(iSupplierNumber, CCVNumber, CCVDate, GRVNumber, CCVDate, "CCV", CCVDate,
                        0d, 0d, 0d, CCVDate, CCVDate, CCVDate, "", false, false, false, 0d, 0M, false, Convert.ToDecimal(ccvAmount), 0M, false, 0d, 0d, 0d, 0d, false, conn);
                    FinancialDLLinq.InsertSupplierJournal(iSupplierNumber, "CCV - CustRep", GRVNumber, ccvAmount, CCVNumber, CCVDate, false, "CCV", "Credit Claim", 0.0, PubClass.PUserName, false, conn);
                    break;
                case "Damaged Stock":
                    if (this.IsConsignment)
                    {
                        FinancialDLLinq.InsertAccPayable(iSupplierNumber, CCVNumber, CCVDate, GRVNumber, CCVDate, "CCV", CCVDate,
                            0d, 0d, 0d, CCVDate, CCVDate, CCVDate, "", false, false, false, 0d, 0M, false, 0M, 0M, false, 0d, 0d, 0d, 0d, false, conn);
                        FinancialDLLinq.InsertSupplierJournal(iSupplierNumber, "CCV Cons - Damaged Stock", GRVNumber, 0d, CCVNumber, CCVDate, false, "CCV", "Credit Claim", 0.0, PubClass.PUserName, false, conn);
                        break;
                    }
                    FinancialDL.UpdateSuppAgeingPeriod(iSupplierNumber, ccvAmount, "-", "01", conn);
                    GRV.InsertPOrderHeaderCCV(CCVNumber, iSupplierNumber, this.CCVH.SupplierName.Trim(), Convert.ToInt32(this.IsInternational), conn);
                    FinancialDLLinq.InsertAccPayable(iSupplierNumber, CCVNumber, CCVDate, GRVNumber, CCVDate, "CCV", CCVDate,
                       0d, 0d, 0d, CCVDate, CCVDate, CCVDate, "", false, false, false, 0d, 0M, false, Convert.ToDecimal(ccvAmount), 0M, false, 0d, 0d, 0d, 0d, false, conn);
                    FinancialDLLinq.InsertSupplierJournal(iSupplierNumber, "CCV - Damaged Stock", GRVNumber, ccvAmount, CCVNumber, CCVDate, false, "CCV", "Credit Claim", 0.0, PubClass.PUserName, false, conn);
                    break;
                case "Not Ordered Not Required":
                    if (this.IsConsignment)
                    {
                        // Not Ordered Not Required passes DateTime.Now where the other types pass
                        // CCVDate for one of the payable dates.
                        FinancialDLLinq.InsertAccPayable(iSupplierNumber, CCVNumber, CCVDate, GRVNumber, CCVDate, "CCV", DateTime.Now,
                            0d, 0d, 0d, CCVDate, CCVDate, CCVDate, "", false, false, false, 0d, 0M, false, 0M, 0M, false, 0d, 0d, 0d, 0d, false, conn);
                        FinancialDLLinq.InsertSupplierJournal(iSupplierNumber, "CCV Cons - NONR", GRVNumber, 0d, CCVNumber, CCVDate, false, "CCV", "Credit Claim", 0.0, PubClass.PUserName, false, conn);
                        break;
                    }
                    // Unlike the types above, this case uses the AgeingPeriod computed from the
                    // invoice date and adds no purchase-order header.
                    FinancialDL.UpdateSuppAgeingPeriod(iSupplierNumber, ccvAmount, "-", AgeingPeriod, conn);
                    FinancialDLLinq.InsertAccPayable(iSupplierNumber, CCVNumber, CCVDate, GRVNumber, CCVDate, "CCV", DateTime.Now,
                       0d, 0d, 0d, CCVDate, CCVDate, CCVDate, "", false, false, false, 0d, 0M, false, Convert.ToDecimal(ccvAmount), 0M, false, 0d, 0d, 0d, 0d, false, conn);
                    FinancialDLLinq.InsertSupplierJournal(iSupplierNumber, "CCV - NONR", GRVNumber, ccvAmount, CCVNumber, CCVDate, false, "CCV", "Credit Claim", 0.0, PubClass.PUserName, false, conn);
                    break;
                case "Overcharged":
                    if (this.IsConsignment)
                    {
                        // Overcharged passes the text Overcharged where other types pass the CCV
                        // number, and the trimmed upper-case supplier invoice number where they
                        // pass CCV, with DateTime.Now for two dates.
                        FinancialDLLinq.InsertAccPayable(iSupplierNumber, "Overcharged", DateTime.Now, GRVNumber, DateTime.Now, this.txtSupplierInvNumber.Text.Trim().ToUpper(), CCVDate,
                            0d, 0d, 0d, CCVDate, CCVDate, CCVDate, "", false, false, false, 0d, 0M, false, 0M, 0M, false, 0d, 0d, 0d, 0d, false, conn);
                        FinancialDLLinq.InsertSupplierJournal(iSupplierNumber, "CCV - OVERCH", GRVNumber, 0d, CCVNumber, CCVDate, false, "CCV", "Credit Claim", 0.0, PubClass.PUserName, false, conn);
                        break;
                    }
                    FinancialDL.UpdateSuppAgeingPeriod(iSupplierNumber, ccvAmount, "-", AgeingPeriod, conn);
                    // IsPOPO picks whether the payable is keyed by CCV number with a
                    // purchase-order header, or by the Overcharged text and supplier invoice
                    // number.
                    if (this.IsPOPO)
                    {
                        GRV.InsertPOrderHeaderCCV(CCVNumber, iSupplierNumber, this.CCVH.SupplierName.Trim(), Convert.ToInt32(this.IsInternational), conn);
                        FinancialDLLinq.InsertAccPayable(iSupplierNumber, CCVNumber, CCVDate, GRVNumber, CCVDate, "CCV", DateTime.Now,
                         0d, 0d, 0d, CCVDate, CCVDate, CCVDate, "", false, false, false, 0d, 0M, false, Convert.ToDecimal(ccvAmount), 0M, false, 0d, 0d, 0d, 0d, false, conn);
                    }
                    else
                    {
                        FinancialDLLinq.InsertAccPayable(iSupplierNumber, "Overcharged", DateTime.Now, GRVNumber, DateTime.Now, this.txtSupplierInvNumber.Text.Trim().ToUpper(), CCVDate,
                           0d, 0d, 0d, CCVDate, CCVDate, CCVDate, "", false, false, false, 0d, 0M, false, Convert.ToDecimal(ccvAmount), 0M, false, 0d, 0d, 0d, 0d, false, conn);
                    }
                    FinancialDLLinq.InsertSupplierJournal(iSupplierNumber, "CCV - OVERCH", GRVNumber, ccvAmount, CCVNumber, CCVDate, false, "CCV", "Credit Claim", 0.0, PubClass.PUserName, false, conn);
                    break;
                case "Stock Return":
                    if (this.IsConsignment)
                    {
                        FinancialDLLinq.InsertAccPayable(iSupplierNumber, CCVNumber, CCVDate, GRVNumber, CCVDate, "CCV", CCVDate,
                            0d, 0d, 0d, CCVDate, CCVDate, CCVDate, "", false, false, false, 0d, 0M, false, 0M, 0M, false, 0d, 0d, 0d, 0d, false, conn);
                        FinancialDLLinq.InsertSupplierJournal(iSupplierNumber, "CCV Cons - Stock Ret", GRVNumber, 0d, CCVNumber, CCVDate, false, "CCV", "Credit Claim", 0.0, PubClass.PUserName, false, conn);
                        break;
                    }
                    FinancialDL.UpdateSuppAgeingPeriod(iSupplierNumber, ccvAmount, "-", "01", conn);
                    GRV.InsertPOrderHeaderCCV(CCVNumber, iSupplierNumber, this.CCVH.SupplierName.Trim(), Convert.ToInt32(this.IsInternational), conn);
                    FinancialDLLinq.InsertAccPayable(iSupplierNumber, CCVNumber, CCVDate, GRVNumber, CCVDate, "CCV", CCVDate,
                       0d, 0d, 0d, CCVDate, CCVDate, CCVDate, "", false, false, false, 0d, 0M, false, Convert.ToDecimal(ccvAmount), 0M, false, 0d, 0d, 0d, 0d, false, conn);
                    FinancialDLLinq.InsertSupplierJournal(iSupplierNumber, "CCV - Stock Ret", GRVNumber, ccvAmount, CCVNumber, CCVDate, false, "CCV", "Credit Claim", 0.0, PubClass.PUserName, false, conn);
                    break;
                case "Short Supply":
                    if (this.IsConsignment)
                    {
                        FinancialDLLinq.InsertAccPayable(iSupplierNumber, CCVNumber, CCVDate, GRVNumber, CCVDate, "CCV", DateTime.Now,
                            0d, 0d, 0d, CCVDate, CCVDate, CCVDate, "", false, false, false, 0d, 0M, false, 0M, 0M, false, 0d, 0d, 0d, 0d, false, conn);
                        FinancialDLLinq.InsertSupplierJournal(iSupplierNumber, "CCV Cons - SS", GRVNumber, 0d, CCVNumber, CCVDate, false, "CCV", "Credit Claim", 0.0, PubClass.PUserName, false, conn);
                        break;
                    }
                    FinancialDL.UpdateSuppAgeingPeriod(iSupplierNumber, ccvAmount, "-", AgeingPeriod, conn);
                    // For Short Supply, IsPOPO only decides whether a purchase-order header is
                    // added; the payable always uses the CCV number.
                    if (this.IsPOPO)
                    {
                        GRV.InsertPOrderHeaderCCV(CCVNumber, iSupplierNumber, this.CCVH.SupplierName.Trim(), Convert.ToInt32(this.IsInternational), conn);
                    }
                    FinancialDLLinq.InsertAccPayable(iSupplierNumber, CCVNumber, CCVDate, GRVNumber, CCVDate, "CCV", DateTime.Now,
                        0d, 0d, 0d, CCVDate, CCVDate, CCVDate, "", false, false, false, 0d, 0M, false, Convert.ToDecimal(ccvAmount), 0M, false, 0d, 0d, 0d, 0d, false, conn);
                    FinancialDLLinq.InsertSupplierJournal(iSupplierNumber, "CCV - SS", GRVNumber, ccvAmount, CCVNumber, CCVDate, false, "CCV", "Credit Claim", 0.0, PubClass.PUserName, false, conn);
                    break;
            }
        }

        private void gVCCVLine_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            int rowHandle = e.RowHandle;
            int columnHandle = e.Column.ColumnHandle;
            switch (columnHandle)
            {
                case 5:
                case 6:
                    double lineTotal = Convert.ToDouble(this.gVCCVLine.GetRowCellValue(rowHandle, "UnitPrice")) * Convert.ToDouble(this.gVCCVLine.GetRowCellValue(rowHandle, "Quantity"));
                    this.gVCCVLine.SetRowCellValue(rowHandle, "Total", lineTotal);
                    break;
            }
        }
    }
}
