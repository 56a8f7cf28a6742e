/*
 * Lets the user remove a line from a CCV, save the CCV with its supplier postings, and keep each
 * grid line's Total equal to UnitPrice times Quantity. Deleting works on the bound lists bsCCVLine
 * and bsCCVSerial. Once the CCV has been saved (TransactionClosed), a delete also removes the
 * database rows and reverses the inventory quantities and cost that the line affected. Saving
 * commits the header through the shared data context FDB, then calls SaveLines and SaveSerLines,
 * then chooses supplier postings by CCVType and consignment status. The TransactionClosed and
 * Processed fields set during save govern what a later delete does: after a save it touches the
 * database, before one it only edits the in-memory lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using Microsoft.VisualBasic;
using MelvinixDataLib;
using MelvinixFAC;

namespace MiraLin
{
    public partial class frmCCVN : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Removes the focused CCV line after confirmation, together with its serial when it has
        /// one, and undoes the database and stock effects when the CCV has already been saved.
        /// </summary>
        private void bbtnDelete_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Deleting is blocked entirely once the CCV is marked Processed; save sets Processed
            // to false, so a saved but unprocessed CCV can still lose lines.
            if (!this.Processed)
            {
                DialogResult Rslt = XtraMessageBox.Show("Continue to Delete the selected line?", "Remove Line", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (Rslt == System.Windows.Forms.DialogResult.Yes)
                {
                    // The line removed is whichever row bsCCVLine currently points at, which is
                    // the focused grid row when the button was pressed.
                    CCVLine CCVLine = (CCVLine)this.bsCCVLine.Current;

                    // Only lines with a real serial number have a matching CCVSerial; a blank
                    // serial or "NONE" (after trimming) means the line is not serialised, and the
                    // serial steps are skipped.
                    if (CCVLine.SerialNumber.Trim() != "" && CCVLine.SerialNumber.Trim() != "NONE")
                    {
                        // Takes the first CCVSerial in the bound list whose trimmed serial equals
                        // the line's trimmed serial; List.Find returns null when nothing matches.
                        CCVSerial Ser = this.bsCCVSerial.List.OfType<CCVSerial>().ToList().Find(x => x.SerialNumber.Trim() == CCVLine.SerialNumber.Trim());

                        // FARegID identifies the serial's register record and keys the database
                        // delete and update below.
                        int ser = Ser.FARegID;

                        // btnSave_Click sets TransactionClosed to true, so database rows only
                        // exist to undo after a save; before a save, removing the item from the
                        // bound list is enough.
                        if (TransactionClosed)
                        {
                            MelvinixDataLib.InventoryDL.UpdateInvSerialNumObjectTypeFA(CCVLine.CCVNumber, InventoryDL.ObjectType.CCV, SerLine.FARegID);

                            // A fresh data context replaces the shared FDB field before the raw
                            // SQL runs. ExecuteCommand sends the {0} and {1} placeholders as
                            // parameters instead of splicing them into the text.
                            FDB = new MelvinixDataContext();
                            // The three statements remove the serial from this CCV, set the
                            // inventory serial's ObjectType back to 'GRV', and drop the CCV serial
                            // transaction for it.
                            FDB.ExecuteCommand("DELETE FROM CCVSerials where CCVNumber = {0} AND FARegID = {1}", this.CCVH.CCVNumber, ser);
                            FDB.ExecuteCommand("UPDATE InventorySerialNumber set ObjectType = 'GRV' where  FARegID = {0}", ser);
                            FDB.ExecuteCommand("DELETE FROM SerialTransaction where TransactionNumber = {0} AND SerialNumber = {1} AND TransactionType = 'CCV'", this.CCVH.CCVNumber, Ser.SerialNumber);

                        }
                        // The serial leaves the bound list by index whether or not the CCV was
                        // saved, which keeps the serial grid in step with the lines.
                        int i = this.bsCCVSerial.IndexOf(Ser);

                        this.bsCCVSerial.RemoveAt(i);
                    }


                    // For a saved CCV the line row is deleted and every stock effect the line had
                    // is reversed.
                    if (TransactionClosed)
                    {
                        FDB.ExecuteCommand("DELETE FROM CCVLine where CCVLineID = {0}", CCVLine.CCVLineID);

                        // Consignment stock uses the Cons variants and also removes the
                        // consignment record for this part on the CCV; other stock uses the plain
                        // warehouse updates.
                        if (CCVH.IsConsignment == true)
                        {
                            // The line's quantity is added back ("+") to its warehouse before the
                            // part-level quantity call runs for the same part.
                            MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseQtyOHCons(CCVLine.PartNumber, (double)CCVLine.Quantity, CCVLine.WareHouse, "+", "CCV");
                            MelvinixDataLib.InventoryDL.UpdateInventoryQtyFromWarehouseCons(CCVLine.PartNumber, "CCV");
                            MelvinixDataLib.Consignment.DeleteConsignmentsGRVItem(CCVH.CCVNumber, CCVLine.PartNumber);
                        }
                        else
                        {
                            MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseQtyOH(CCVLine.PartNumber, (double)CCVLine.Quantity, CCVLine.WareHouse, "+", "CCV");
                            MelvinixDataLib.InventoryDL.UpdateInventoryQtyFromWarehouse(CCVLine.PartNumber, "CCV");
                        }
                        // Cost and bought quantity are negated before they are passed along with
                        // the "-" operator. For a line with Total 150 and Quantity 3, the calls
                        // receive -150 and -3.
                        MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseCost(CCVLine.PartNumber, (double)CCVLine.Total * -1, CCVLine.WareHouse, "-");
                        MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseQtyBuy(CCVLine.PartNumber, (double)CCVLine.Quantity * -1, CCVLine.WareHouse, "-");
                    }

                    // The line leaves the bound list last, after the database work that reads its
                    // fields.
                    this.bsCCVLine.RemoveCurrent();

                }
            }
        }

        /// <summary>
        /// Saves the CCV after confirmation in a fixed order: header commit, line and serial saves,
        /// supplier postings by CCVType, pool number marking, then the optional firearm dispatch.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult Rslt = XtraMessageBox.Show("Continue to save this CCV?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Rslt == System.Windows.Forms.DialogResult.Yes)
                {
                    // Validate and EndEdit push pending editor values into the bound CCVHeader
                    // before it is read, so an edit still open in the focused control is kept.
                    this.Validate();
                    
                    bsCCVHeader.EndEdit();

                    CCVH = (CCVHeader)this.bsCCVHeader.Current;
                    // Marking both the header and the form fields as closed and unprocessed is
                    // what makes later deletes reverse database rows.
                    CCVH.TransactionClosed = true;
                    CCVH.Processed = false;
                    TransactionClosed = true;
                    Processed = false;
                    // Copies the header's nullable consignment flag into the form field that picks
                    // the posting branches below.
                    IsConsignment = CCVH.IsConsignment.Value;
                    
                    // A new CCV is queued for insert only when FDB holds no header with the same
                    // CCVNumber, so a repeated save does not queue a second insert. Existing
                    // headers are tracked by FDB and written by SubmitChanges.
                    if (IsNewCCV)
                    {
                        CCVHeader IH = this.FDB.CCVHeaders.Where(x => x.CCVNumber == CCVH.CCVNumber).FirstOrDefault();
                     
                        if (IH == null)
                        {
                            FDB.CCVHeaders.InsertOnSubmit(CCVH);
                        }
                    }

                    // SubmitChanges commits the header before any line, serial or financial work
                    // runs, so the header stays saved even if a later step fails.
                    FDB.SubmitChanges();
                    FDB.GetChangeSet();

                    String CCVNmbr, GRVNmbr, SuppNmbr;
                    DateTime DocDate, GRVDate;
                    DateTime AgeingDate = System.DateTime.Today.Date;
                    String DateStr;
                    Int64 Months, Periods;
                    String AgeingPd;
                    

                    CCVNmbr = CCVH.CCVNumber;
                    GRVNmbr = this.cmbGRVNumber.Text.Trim();
                    SuppNmbr = this.CCVH.SupplierNumber;
                    DocDate = this.dtCCVDate.DateTime;
                    // GRVDate starts as the current time and is used only after a linked GRV
                    // replaces it with its supplier invoice date.
                    GRVDate = DateTime.Now;

                    AgeingDate = DocDate;

                    DateStr = DocDate.ToShortDateString();
                    // DateDiff with "m" counts calendar month boundaries crossed, so a DocDate of
                    // 31 January and a current date of 1 February give 1. Periods counts months
                    // from FirstPeriodThis to the document date.
                    Months = DateAndTime.DateDiff("m", DocDate, System.DateTime.Now, FirstDayOfWeek.System, FirstWeekOfYear.System);
                    Periods = DateAndTime.DateDiff("m", this.FirstPeriodThis, DateStr, FirstDayOfWeek.System, FirstWeekOfYear.System);

                    // When the GRV box holds anything other than "CCV", that GRV's supplier
                    // invoice date replaces DocDate as the ageing date and as the base of Months
                    // and Periods.
                    if (GRVNmbr != "CCV")
                    {
                        GRVDate = MelvinixDataLib.GRV.GetSupInvDate(GRVNmbr);
                        Months = DateAndTime.DateDiff("m", GRVDate, System.DateTime.Now, FirstDayOfWeek.System, FirstWeekOfYear.System);
                        Periods = DateAndTime.DateDiff("m", this.FirstPeriodThis, GRVDate.ToShortDateString(), FirstDayOfWeek.System, FirstWeekOfYear.System);
                        AgeingDate = GRVDate;
                    }

                    // AgeingPd is the supplier's ageing period for AgeingDate. Only the Not
                    // Ordered Not Required, Overcharged and Short Supply branches use it; the
                    // other non-consignment branches pass "01".
                    AgeingPd = MelvinixDataLib.FinancialDL.GetSupplierAgeingPeriod(SuppNmbr, AgeingDate);

                    // A failure here shows a message and returns before the pool number is marked
                    // used, but the header committed above stays saved.
                    try
                    {
                        this.SaveLines();

                        this.SaveSerLines();

                        // Every case has a consignment branch that posts a zero-amount payable and
                        // journal, and a non-consignment branch that reduces the supplier's ageing
                        // bucket and balance by CCVH.Inclusive and posts that amount. A CCVType
                        // that matches no case posts nothing.
                        switch (CCVH.CCVType)
                        {
                            case "Customer Repair":
                                if (IsConsignment == true)
                                {
                                    MelvinixDataLib.FinancialDLLinq.InsertAccPayable(SuppNmbr, CCVNmbr, DocDate, GRVNmbr, DocDate, "CCV", DocDate, 0, 0, 0, DocDate, 
                                                                                DocDate, DocDate, "", false, false, false, 0, 0, false, 0, 0, false, 0, 
                                                                                0, 0, 0, false);
                                    MelvinixDataLib.FinancialDLLinq.InsertSupplierJournal(SuppNmbr, "CCV Cons - CustRep", GRVNmbr, 0, CCVNmbr, DocDate, false, "CCV", "Credit Claim", 0, 
                                                                                        melvinix.PubClass.PUserName, false);
                                }
                                else
                                {
                                    // Inclusive is taken off ageing period "01" and the balance
                                    // with "-". For an Inclusive of 1140, the supplier balance
                                    // drops by 1140.
                                    MelvinixDataLib.FinancialDL.UpdateSuppAgeingPeriod(SuppNmbr, (double)CCVH.Inclusive, "-", "01");
                                    MelvinixDataLib.FinancialDL.UpdateSuppBalance(SuppNmbr, (double)CCVH.Inclusive, "-");
                                    // IsInternational is passed as 1 or 0 when the CCV purchase
                                    // order header is created.
                                    MelvinixDataLib.GRV.InsertPOrderHeaderCCV(CCVNmbr, SuppNmbr, CCVH.SupplierName.Trim(), Convert.ToInt32(IsInternational));
                                    MelvinixDataLib.FinancialDLLinq.InsertAccPayable(SuppNmbr, CCVNmbr, DocDate, GRVNmbr, DocDate, "CCV", DocDate, 0, 0, 0, DocDate, 
                                                                                DocDate, DocDate, "", false, false, false, 0, 0, false, Convert.ToDecimal(CCVH.Inclusive), 0, false, 
                                                                                0, 0, 0, 0, false);
                                    MelvinixDataLib.FinancialDLLinq.InsertSupplierJournal(SuppNmbr, "CCV - CustRep", GRVNmbr, Convert.ToDouble(CCVH.Inclusive), CCVNmbr, DocDate, false, "CCV", "Credit Claim", 0, 
                                                                                        melvinix.PubClass.PUserName, false);
                                }
                                break;

                            // Damaged Stock posts exactly like Customer Repair and differs only in
                            // its journal descriptions.
                            case "Damaged Stock":
                                if (IsConsignment == true)
                                {
                                    MelvinixDataLib.FinancialDLLinq.InsertAccPayable(SuppNmbr, CCVNmbr, DocDate, GRVNmbr, DocDate, "CCV", DocDate, 0, 0, 0, DocDate, 
                                                                                DocDate, DocDate, "", false, false, false, 0, 0, false, 0, 0, false, 0, 
                                                                                0, 0, 0, false);
                                    MelvinixDataLib.FinancialDLLinq.InsertSupplierJournal(SuppNmbr, "CCV Cons - Damaged Stock", GRVNmbr, 0, CCVNmbr, DocDate, false, "CCV", "Credit Claim", 0, 
                                                                                        melvinix.PubClass.PUserName, false);
                                }
                                else
                                {
                                    MelvinixDataLib.FinancialDL.UpdateSuppAgeingPeriod(SuppNmbr, (double)CCVH.Inclusive, "-", "01");
                                    MelvinixDataLib.FinancialDL.UpdateSuppBalance(SuppNmbr, (double)CCVH.Inclusive, "-");
                                    MelvinixDataLib.GRV.InsertPOrderHeaderCCV(CCVNmbr, SuppNmbr, CCVH.SupplierName.Trim(), Convert.ToInt32(IsInternational));
                                    MelvinixDataLib.FinancialDLLinq.InsertAccPayable(SuppNmbr, CCVNmbr, DocDate, GRVNmbr, DocDate, "CCV", DocDate, 0, 0, 0, DocDate, 
                                                                                DocDate, DocDate, "", false, false, false, 0, 0, false, Convert.ToDecimal(CCVH.Inclusive), 0, false,
                                                                                0, 0, 0, 0, false);
                                    MelvinixDataLib.FinancialDLLinq.InsertSupplierJournal(SuppNmbr, "CCV - Damaged Stock", GRVNmbr, Convert.ToDouble(CCVH.Inclusive), CCVNmbr, DocDate, false, "CCV", "Credit Claim", 0, 
                                                                                        melvinix.PubClass.PUserName, false);
                                }
                                break;

                            // Not Ordered Not Required gives the payable's seventh argument the
                            // current time instead of DocDate, and shows the dispatch-note print
                            // button in both branches.
                            case "Not Ordered Not Required":
                                if (IsConsignment == true)
                                {
                                    MelvinixDataLib.FinancialDLLinq.InsertAccPayable(SuppNmbr, CCVNmbr, DocDate, GRVNmbr, DocDate, "CCV", System.DateTime.Now, 0, 0, 0, DocDate, 
                                                                                DocDate, DocDate, "", false, false, false, 0, 0, false, 0, 0, false, 0, 
                                                                                0, 0, 0, false);
                                    MelvinixDataLib.FinancialDLLinq.InsertSupplierJournal(SuppNmbr, "CCV Cons - NONR", GRVNmbr, 0, CCVNmbr, DocDate, false, "CCV", "Credit Claim", 0, 
                                                                                        melvinix.PubClass.PUserName, false);
                                    this.btnPrintDispNote.Visible = true;
                                }
                                else
                                {
                                    // The balance reduction is booked against the ageing period
                                    // worked out from AgeingDate, not against "01".
                                    MelvinixDataLib.FinancialDL.UpdateSuppAgeingPeriod(SuppNmbr, (double)CCVH.Inclusive, "-", AgeingPd);
                                    MelvinixDataLib.FinancialDL.UpdateSuppBalance(SuppNmbr, (double)CCVH.Inclusive, "-");
                                    MelvinixDataLib.FinancialDLLinq.InsertAccPayable(SuppNmbr, CCVNmbr, DocDate, GRVNmbr, DocDate, "CCV", System.DateTime.Now, 0, 0, 0, DocDate, 
                                                                                DocDate, DocDate, "", false, false, false, 0, 0, false, Convert.ToDecimal(CCVH.Inclusive), 0, false, 
                                                                                0, 0, 0, 0, false);
                                    
                                    MelvinixDataLib.FinancialDLLinq.InsertSupplierJournal(SuppNmbr, "CCV - NONR", GRVNmbr, Convert.ToDouble(CCVH.Inclusive), CCVNmbr, DocDate, false, "CCV", "Credit Claim", 0, 
                                                                                        melvinix.PubClass.PUserName, false);
                                    this.btnPrintDispNote.Visible = true;
                                }
                                break;

                            // The consignment payable here is keyed on the text "Overcharged" with
                            // the current time and uses the upper-cased supplier invoice number
                            // from txtSupplierInvNumber where other branches pass "CCV".
                            case "Overcharged":
                                if (IsConsignment == true)
                                {
                                    MelvinixDataLib.FinancialDLLinq.InsertAccPayable(SuppNmbr, "Overcharged", System.DateTime.Now, GRVNmbr, System.DateTime.Now, 
                                                                                this.txtSupplierInvNumber.Text.Trim().ToUpper(), DocDate, 0, 0, 0, DocDate, DocDate, DocDate, "", 
                                                                                false, false, false, 0, 0, false, 0, 0, false, 0, 0, 0, 0, false);
                                    MelvinixDataLib.FinancialDLLinq.InsertSupplierJournal(SuppNmbr, "CCV - OVERCH", GRVNmbr, 0, CCVNmbr, DocDate, false, "CCV", "Credit Claim", 0, 
                                                                                        melvinix.PubClass.PUserName, false);
                                }
                                else
                                {
                                    MelvinixDataLib.FinancialDL.UpdateSuppAgeingPeriod(SuppNmbr, (double)CCVH.Inclusive, "-", AgeingPd);
                                    MelvinixDataLib.FinancialDL.UpdateSuppBalance(SuppNmbr, (double)CCVH.Inclusive, "-");

                                    // IsPOPO chooses between a CCV purchase order header plus a
                                    // payable under the CCV number, and a payable keyed on
                                    // "Overcharged" with the supplier invoice number. The journal
                                    // after it is posted either way.
                                    if (IsPOPO)
                                    {
                                        MelvinixDataLib.GRV.InsertPOrderHeaderCCV(CCVNmbr, SuppNmbr, CCVH.SupplierName.Trim(), Convert.ToInt32(IsInternational));
                                        MelvinixDataLib.FinancialDLLinq.InsertAccPayable(SuppNmbr, CCVNmbr, DocDate, GRVNmbr, DocDate, "CCV", System.DateTime.Now, 0, 0, 0, DocDate, 
                                                                                DocDate, DocDate, "", false, false, false, 0, 0, false, Convert.ToDecimal(CCVH.Inclusive), 0, false, 
                                                                                0, 0, 0, 0, false);
                                    }
                                    else
                                    {
                                        MelvinixDataLib.FinancialDLLinq.InsertAccPayable(SuppNmbr, "Overcharged", System.DateTime.Now, GRVNmbr, System.DateTime.Now, 
                                                                                this.txtSupplierInvNumber.Text.Trim().ToUpper(), DocDate, 0, 0, 0, DocDate, DocDate, DocDate, "", false,
                                                                                false, false, 0, 0, false, Convert.ToDecimal(Convert.ToDouble(CCVH.Inclusive)), 0, false, 0, 0, 0, 0, false);
                                    }

                                    MelvinixDataLib.FinancialDLLinq.InsertSupplierJournal(SuppNmbr, "CCV - OVERCH", GRVNmbr, Convert.ToDouble(CCVH.Inclusive), CCVNmbr, DocDate, false, "CCV", "Credit Claim", 0, 
                                                                                        melvinix.PubClass.PUserName, false);
                                    // Only the non-consignment Overcharged path hides the
                                    // dispatch-note print button; the consignment path leaves it
                                    // as it was.
                                    this.btnPrintDispNote.Visible = false;
                                }
                                break;

                            // In Short Supply only the purchase order header depends on IsPOPO;
                            // the payable and journal are always posted with the full Inclusive
                            // amount.
                            case "Short Supply":
                                if (IsConsignment == true)
                                {
                                    MelvinixDataLib.FinancialDLLinq.InsertAccPayable(SuppNmbr, CCVNmbr, DocDate, GRVNmbr, DocDate, "CCV", System.DateTime.Now, 0, 0, 0, DocDate, 
                                                                                DocDate, DocDate, "", false, false, false, 0, 0, false, 0, 0, false, 0, 
                                                                                0, 0, 0, false);
                                    MelvinixDataLib.FinancialDLLinq.InsertSupplierJournal(SuppNmbr, "CCV Cons - SS", GRVNmbr, 0, CCVNmbr, DocDate, false, "CCV", "Credit Claim", 0, 
                                                                                        melvinix.PubClass.PUserName, false);
                                }
                                else
                                {
                                    MelvinixDataLib.FinancialDL.UpdateSuppAgeingPeriod(SuppNmbr, (double)CCVH.Inclusive, "-", AgeingPd);
                                    MelvinixDataLib.FinancialDL.UpdateSuppBalance(SuppNmbr, (double)CCVH.Inclusive, "-");
                                    if (IsPOPO)
                                    {
                                        MelvinixDataLib.GRV.InsertPOrderHeaderCCV(CCVNmbr, SuppNmbr, CCVH.SupplierName.Trim(), Convert.ToInt32(IsInternational));
                                    }

                                    MelvinixDataLib.FinancialDLLinq.InsertAccPayable(SuppNmbr, CCVNmbr, DocDate, GRVNmbr, DocDate, "CCV", System.DateTime.Now, 0, 0, 0, DocDate, 
                                                                            DocDate, DocDate, "", false, false, false, 0, 0, false, Convert.ToDecimal(CCVH.Inclusive), 0, false, 
                                                                            0, 0, 0, 0, false);

                                    MelvinixDataLib.FinancialDLLinq.InsertSupplierJournal(SuppNmbr, "CCV - SS", GRVNmbr, Convert.ToDouble(CCVH.Inclusive), CCVNmbr, DocDate, false, "CCV", "Credit Claim", 0, 
                                                                                        melvinix.PubClass.PUserName, false);
                                }
                                break;

                            // Stock Return posts like Customer Repair, using ageing period "01"
                            // and DocDate throughout.
                            case "Stock Return":
                                if (IsConsignment == true)
                                {
                                    MelvinixDataLib.FinancialDLLinq.InsertAccPayable(SuppNmbr, CCVNmbr, DocDate, GRVNmbr, DocDate, "CCV", DocDate, 0, 0, 0, DocDate, 
                                                                                DocDate, DocDate, "", false, false, false, 0, 0, false, 0, 0, false, 0, 
                                                                                0, 0, 0, false);
                                    MelvinixDataLib.FinancialDLLinq.InsertSupplierJournal(SuppNmbr, "CCV Cons - Stock Ret", GRVNmbr, 0, CCVNmbr, DocDate, false, "CCV", "Credit Claim", 0, 
                                                                                        melvinix.PubClass.PUserName, false);
                                    
                                }
                                else
                                {
                                    MelvinixDataLib.FinancialDL.UpdateSuppAgeingPeriod(SuppNmbr, (double)CCVH.Inclusive, "-", "01");
                                    MelvinixDataLib.FinancialDL.UpdateSuppBalance(SuppNmbr, (double)CCVH.Inclusive, "-");
                                    MelvinixDataLib.GRV.InsertPOrderHeaderCCV(CCVNmbr, SuppNmbr, CCVH.SupplierName.Trim(), Convert.ToInt32(IsInternational));
                                    MelvinixDataLib.FinancialDLLinq.InsertAccPayable(SuppNmbr, CCVNmbr, DocDate, GRVNmbr, DocDate, "CCV", DocDate, 0, 0, 0, DocDate, 
                                                                                DocDate, DocDate, "", false, false, false, 0, 0, false, Convert.ToDecimal(CCVH.Inclusive), 0, false, 
                                                                                0, 0, 0, 0, false);

                                    MelvinixDataLib.FinancialDLLinq.InsertSupplierJournal(SuppNmbr, "CCV - Stock Ret", GRVNmbr, Convert.ToDouble(CCVH.Inclusive), CCVNmbr, DocDate, false, "CCV", "Credit Claim", 0, 
                                                                                        melvinix.PubClass.PUserName, false);
                                    
                                }
                                break;
                        }

                    }
                    catch(Exception ex)
                    {
                        // Lines, serials and postings made before the failing call are not rolled
                        // back here; the user only sees the exception message.
                        XtraMessageBox.Show("The CCV lines or supplier postings could not be saved: " + ex.Message, "CCV", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The pool number reserved for a new CCV is marked used only after every
                    // posting above has succeeded.
                    if (this.IsNewCCV == true)
                    {
                        MelvinixDataLib.NumberPool.SetAsUsedPoolNumber(this.PoolField, MelvinixDataLib.NumberPool.NumberType.CCV_Entry);
                    }

                    XtraMessageBox.Show("CCV Saved", "CCV", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Moving to Saved status and refreshing the buttons and status display happens
                    // only after a successful save.
                    CCVSt = CCVStatus.Saved;

                    SetButtons();
                    SetStatus();

                    // Firearm CCVs offer an immediate dispatch. Declining leaves the CCV saved
                    // without dispatching.
                    if (this.isFirearm == true)
                    {
                        Rslt = XtraMessageBox.Show("Continue to Dispatch this/these Firearms?", "CCV", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        if (Rslt == System.Windows.Forms.DialogResult.Yes)
                        {
                            // The dispatch form gets the CCV number, document date and supplier
                            // captured during this save and is shown modally.
                            frmDispatchCCVFirearms frm = new frmDispatchCCVFirearms();
                            frm.CCVNumber = CCVNmbr;
                            frm.CCVDate = DocDate;
                            frm.SupplierNumber = SuppNmbr;
                            
                            
                            frm.ShowDialog();
                        }
                        

                    }
                    
                }
            }
            catch (Exception Er)
            {
                // Catches failures outside the inner posting block, such as in the header commit
                // or the date and ageing lookups.
                XtraMessageBox.Show("The CCV could not be saved: " + Er.Message, "CCV", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Keeps a line's Total equal to UnitPrice times Quantity whenever either of those cells is
        /// edited.
        /// </summary>
        private void gVCCVLine_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            int RowHandle = e.RowHandle;
            int ColHandle = e.Column.ColumnHandle;


            // ColumnHandle is the column's position in the view's column collection; handles 5 and
            // 6 are the price and quantity columns according to their comments. Setting Total
            // raises this event again for the Total column, which falls through the switch unless
            // its handle is 5 or 6.
            switch (ColHandle)
            {
                case 5: //invoice price

                    // A null cell converts to 0, so a blank quantity gives a Total of 0. For
                    // example, a UnitPrice of 12.50 and a Quantity of 4 set Total to 50.
                    double inv = Convert.ToDouble(((GridView)this.gVCCVLine).GetRowCellValue(RowHandle, "UnitPrice")) * Convert.ToDouble(((GridView)this.gVCCVLine).GetRowCellValue(RowHandle, "Quantity"));

                    ((GridView)this.gVCCVLine).SetRowCellValue(RowHandle, "Total", inv);

                    break;

                case 6: //invoice qty

                    // A quantity edit recomputes Total with the same product as a price edit, so
                    // both columns always leave Total consistent.
                    double invT = Convert.ToDouble(((GridView)this.gVCCVLine).GetRowCellValue(RowHandle, "UnitPrice")) * Convert.ToDouble(((GridView)this.gVCCVLine).GetRowCellValue(RowHandle, "Quantity"));

                    ((GridView)this.gVCCVLine).SetRowCellValue(RowHandle, "Total", invT);

                    break;
            }
        }
    }
}
