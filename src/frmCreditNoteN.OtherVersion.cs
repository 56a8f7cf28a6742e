/*
 * Runs a form that raises a customer credit note against a closed invoice or an inter-branch
 * transfer, or reopens a stored note for printing, previewing and e-mail. On load, NewCreditNote
 * either reserves a number from the number pool and builds a bound header with lines that still
 * have an uncredited quantity, or ExistingCreditNote loads a stored note. While the user types
 * credit quantities, the line binding source's ItemChanged handler clamps each quantity,
 * recomputes line and header totals, and keeps the credited serial list in step with the lines.
 * Saving writes the header, the lines and the serials through the shared data context. It then
 * posts stock, credit quantity, journal, payment, ageing, credit balance, refund and loyalty
 * updates, marks the pool number as used, and reloads the note from the database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FeroxDataLib;
using DevExpress.XtraGrid.Columns;
using FeroxPrinting.Classes;
using MiraLin.Classes;
using FeroxMyBonus;
using Microsoft.VisualBasic;

namespace MiraLin
{
    public partial class frmCreditNoteN : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// One data context is shared by loading and saving. NewCreditNote and ExistingCreditNote
        /// each replace it with a fresh instance, so entities fetched before a replacement belong
        /// to the old context.
        /// </summary>
        FeroxDataContext db = new FeroxDataContext();
        /// <summary>
        /// Working header. After NewCreditNote it is the very object held by bsCreditNoteHeader, so
        /// bound editors and code writes land on the same instance. The save handler inserts that
        /// instance.
        /// </summary>
        CreditNoteHeader CNH = new CreditNoteHeader();
        /// <summary>
        /// Scratch reference reused when building rows and while saving; each time it is reassigned
        /// to point at a bound row rather than holding its own data.
        /// </summary>
        CreditNoteLine CNLine = new CreditNoteLine();
        List<CreditNoteLine> CNLines = new List<CreditNoteLine>();
        /// <summary>
        /// Scratch reference for the serial row currently being added or saved, used in the same
        /// way as CNLine.
        /// </summary>
        CreditNoteSerial CNSerialLine = new CreditNoteSerial();
        /// <summary>
        /// Serials chosen for credit in this session. It must stay in step with bsCreditNoteSerial,
        /// because the totals handler checks it for duplicates before adding or removing a row.
        /// </summary>
        List<CreditNoteSerial> CNSerials = new List<CreditNoteSerial>();
        /// <summary>
        /// Serial rows of the source invoice. They are looked up by trimmed, upper-cased serial
        /// text to find the part, warehouse and firearm registration id for a credited serial.
        /// </summary>
        List<InvoiceSerial> ISerials = new List<InvoiceSerial>();
        /// <summary>
        /// Source invoice lines that still have an uncredited quantity. On save they are used to
        /// find the ILineID whose CreditQty is increased.
        /// </summary>
        List<InvoiceLine> ILines = new List<InvoiceLine>();
        /// <summary>
        /// Separate context for transfer data. It is used by LoadIBTDetail and by the CreditQty
        /// update on transfer lines during save.
        /// </summary>
        FeroxTransfers.TransfersDataContext TDB = new FeroxTransfers.TransfersDataContext();
        FeroxTransfers.TransfersIBTHeader IBTH = new FeroxTransfers.TransfersIBTHeader();
        /// <summary>
        /// Transfer lines with outstanding quantity. On save they map a credited row back to its
        /// transfer line ID by part number and alias code.
        /// </summary>
        List<FeroxTransfers.TransfersIBTLine> IBTLines = new List<FeroxTransfers.TransfersIBTLine>();
        List<FeroxTransfers.TransfersIBTSerialNumber> IBTSerialItem = new List<FeroxTransfers.TransfersIBTSerialNumber>();

        /// <summary>
        /// Pool slot returned with the reserved number. It is needed to cancel the number on close
        /// or to mark it used on save.
        /// </summary>
        public int PoolField;
        /// <summary>
        /// The caller sets this for an existing note; for a new note NewCreditNote overwrites it
        /// with the number taken from the pool.
        /// </summary>
        public string CreditNoteNumber = string.Empty;
        public string UserDefaultWH = string.Empty;
        public string DefaultBranchCode;
        public string CustomerNumber = string.Empty;
        public string InvoiceNumber = string.Empty;
        public bool IsSaved = false;
        /// <summary>
        /// IsNew, IsFromInvoice and IsFromIBT are read once in Load to pick which setup path runs,
        /// so the caller must set them before the form is shown.
        /// </summary>
        public bool IsNew = true;
        public bool IsFromInvoice = false;
        public bool IsFromIBT = false;
        public bool IsLocked;
        /// <summary>
        /// Filled from the invoice header in LoadInvoiceDetail and used on save to find the
        /// accounting period. For transfer or blank notes it keeps the value set by the caller, or
        /// the default.
        /// </summary>
        public DateTime InvoiceDate;
        public double InvoiceAmount = 0;
        GenPrinting.ReportCustomer Cust = new GenPrinting.ReportCustomer();
        /// <summary>
        /// Community passed to the loyalty refund. ProcessLoyalty overwrites it only for the two
        /// community ids it knows; any other id keeps this initial value.
        /// </summary>
        clsLoadTransaction.Community Comm = clsLoadTransaction.Community.WOOLWORTHS;
        public bool UseAddress2 = false;
        List<Inventories.InventoryAliasList> InvAliases = new List<Inventories.InventoryAliasList>();
        int SelectedRow = 0;

        /// <summary>
        /// Set during save when the invoice date falls before the first accounting period. It
        /// selects the previous-year sell value field for inventory postings.
        /// </summary>
        bool PreviousYear = false;
        /// <summary>
        /// Stays "NA" unless branches are enabled at load. It is written into every payment record
        /// that the save creates.
        /// </summary>
        string BranchCode = "NA";
        bool TaxInclusiveRetail = true;
        /// <summary>
        /// Negated invoice rounding, which is subtracted from the credit total. An invoice rounding
        /// of 0.02 gives -0.02 here, so the credit amount rises by 0.02. It is zero when the
        /// invoice already has a credit note, so the rounding is reversed only once.
        /// </summary>
        double Rounding = 0;
        bool ISConsignment = false;
        List<FeroxDataLib.Users.WarehouseList> WHList = new List<FeroxDataLib.Users.WarehouseList>();
        List<FeroxDataLib.Users.UserList> UserLst = new List<FeroxDataLib.Users.UserList>();
        public string UserName = string.Empty;
        /// <summary>
        /// Copied from the session's master flag at load; together with !IsNew it decides whether
        /// the salesman change button is shown.
        /// </summary>
        bool AllowSalesPersonChange = false;

        /// <summary>
        /// The designer builds the controls, then the constructor hooks row-change notification on
        /// the line binding source, which drives all live totals.
        /// </summary>
        public frmCreditNoteN()
        {
            InitializeComponent();
            // The CurrencyManager raises ItemChanged after a bound line changes, for example after
            // a credit quantity edit is committed, so every edit recomputes the whole note.
            bsCreditNoteLine.CurrencyManager.ItemChanged += new ItemChangedEventHandler(CurrencyManager_ItemChanged);
        }

        /// <summary>
        /// Reads session settings, then sets up either a new or an existing note, then sets control
        /// visibility.
        /// </summary>
        private void frmCreditNoteN_Load(object sender, EventArgs e)
        {
            // Snapshot of the session's default warehouse, user and master flag; later code uses
            // these fields rather than reading the session again.
            UserDefaultWH = ferox.PubClass.PMyDefaultWH;
            UserName = ferox.PubClass.PUserName;
            AllowSalesPersonChange = ferox.PubClass.IsMaster;
            // Branch code, default branch and the address-2 choice are filled only when branches
            // are enabled. Otherwise BranchCode stays "NA", DefaultBranchCode stays null and
            // UseAddress2 stays false.
            if (FeroxDataLib.InventoryDLLINQ.IsBranchesEnabled())
            {
                BranchCode = InventoryDLLINQ.GetWarehouseBranchCode(ferox.PubClass.PMyDefaultWH);
                DefaultBranchCode = MiraLin.Classes.LookupLists.GetUserDefaultBranchCode();
                UseAddress2 = MiraLin.Classes.LookupLists.UseAddr2ForBranch(UserDefaultWH);
            }
            IsLocked = true;

            // IsNew false loads the stored note named by CreditNoteNumber; IsNew true reserves a
            // new number and builds a fresh header.
            if (IsNew == false)
                ExistingCreditNote(CreditNoteNumber);
            else
            {
                if (IsNew == true)
                    NewCreditNote();
            }

            SetupButtons();
        }

        #region CurrencyManager

        /// <summary>
        /// Recomputes every line total and the header totals from all bound rows, clamps credit
        /// quantities to what is still open, and adds or removes credited serials for serialised
        /// lines. Any exception is shown to the user and leaves the header totals as they were.
        /// </summary>
        private void CurrencyManager_ItemChanged(object sender, ItemChangedEventArgs e)
        {
            bool RemoveRow = false;
            try
            {
                // When IsNew is true the Index is -1.
                if (e.Index == -1)
                {
                    return;
                }

                // Once the note is saved, edits no longer change the stored totals, so the whole
                // recalculation is skipped.
                if (IsSaved == false)
                {
                    List<CreditNoteLine> TmpCNLines = new List<CreditNoteLine>();
                    // All rows are read from the binding source on every change, so the header
                    // totals always reflect the full list and not only the changed row.
                    TmpCNLines = ((IEnumerable<CreditNoteLine>)bsCreditNoteLine.List).OfType<CreditNoteLine>().ToList();                    
                    double subTotal = 0;
                    double vatTotal = 0;
                    double exclusiveTotal = 0;
                    // Despite its name, NoVat true is the state in which VAT is computed below.
                    // New notes default it to true, and invoice loads copy the invoice's value.
                    bool VATChecked = CNH.NoVat;

                    // Rows with a zero quantity pass the next check so that a serial can be
                    // removed when its quantity drops to 0. Negative quantities are skipped
                    // entirely and add nothing to the totals.
                    foreach (CreditNoteLine Item in TmpCNLines)
                    {
                        // If quantity is 0 or greater.
                        if (Item.Quantity >= 0)
                        {
                            // If qty enter is greater than already invoiced qty then qty enter equals balance
                            // in invoice. Prevent minus values from invoice where client already returned value
                            // More than invoiced qty.
                            if (Item.Quantity > Item.InvoiceQty)
                            {
                                // Example: 3 open on the invoice and 5 entered gives a quantity of
                                // 3 and a line total based on 3.
                                Item.Quantity = (double)Item.InvoiceQty;
                            }

                            // Unit_Price is already the per-unit price after discount, because
                            // LoadInvoiceDetail divides the discounted line total by the invoice
                            // quantity. Example: 2 × 57.50 gives a Total of 115.00.
                            double NetPriceOfProduct = Convert.ToDouble(Item.Unit_Price) * Convert.ToDouble(Item.Quantity);
                            double tax = Convert.ToDouble(Item.TAX);
                            double LineSubTotal = 0; // Exclusive.
                            LineSubTotal = NetPriceOfProduct;
                            Item.Total = LineSubTotal;

                            double VATRate = Convert.ToDouble(Item.TAX);
                            double DiscountLessTotal = Convert.ToDouble(Item.Total);
                            double CalcVATTotal = 0;
                            double LineExclusive = 0;
                            
                            // Wholesale totals are VAT exclusive, so VAT is added on top. Example:
                            // a total of 100 at a TAX of 15 gives exclusive 100 and VAT 15. With
                            // NoVat false the VAT is 0.
                            if (CNH.IsWholeSale)
                            {
                                if (VATChecked == true)
                                {
                                    LineExclusive = DiscountLessTotal;
                                    CalcVATTotal = DiscountLessTotal * (Convert.ToDouble(VATRate) / 100);
                                }
                                else
                                {
                                    LineExclusive = DiscountLessTotal;
                                    CalcVATTotal = 0;
                                }
                            }
                            else
                            {
                                // Retail totals include VAT, so VAT is taken out of them. Example:
                                // a total of 115 at a TAX of 15 gives exclusive 115 / 1.15 = 100
                                // and VAT 15. With NoVat false the whole 115 counts as exclusive.
                                if (VATChecked == false)
                                {
                                    CalcVATTotal = 0;
                                    LineExclusive = DiscountLessTotal;
                                }
                                else
                                {
                                    LineExclusive = (DiscountLessTotal) / ((VATRate / 100) + 1);
                                    CalcVATTotal = DiscountLessTotal - LineExclusive;
                                }
                            }

                            // subTotal and exclusiveTotal gather the same amounts; exclusiveTotal
                            // is later reset from the rounded subTotal.
                            subTotal += LineExclusive;
                            vatTotal += CalcVATTotal;
                            exclusiveTotal += LineExclusive;

                            // Serial bookkeeping runs only when the source invoice has serial
                            // rows. ISerials is filled only by LoadInvoiceDetail, and transfer
                            // lines carry "NA" as their serial.
                            if (ISerials.Count > 0)
                            {
                                if (Item.Serialnumber != null && Item.Serialnumber.Trim() != string.Empty)
                                {
                                    // Serials are matched trimmed and upper-cased, so "ab12 " and
                                    // "AB12" count as the same serial.
                                    bool SerialNumberExists = CNSerials.Any(x => x.SerialNumber.ToUpper().Trim() == Item.Serialnumber.ToUpper().Trim());
                                    // If quantity is enter as being 0 and Item is in list then remove from list.
                                    if ((Item.Quantity == 0) && (SerialNumberExists == true))
                                    {
                                        CreditNoteSerial CrSerial = new CreditNoteSerial();
                                        CrSerial = CNSerials.Where(x => x.SerialNumber.ToUpper().Trim() == Item.Serialnumber.ToUpper().Trim()).FirstOrDefault();
                                        // The serial is removed from both the list and the binding
                                        // source, so the duplicate check and the saved serial rows
                                        // stay consistent.
                                        CNSerials.Remove(CrSerial);
                                        bsCreditNoteSerial.Remove(CrSerial);
                                    }
                                    else if ((Item.Quantity == 1) && (SerialNumberExists == false)) // Show you can only credit whole quantities.
                                    {
                                        InvoiceSerial Inv = new InvoiceSerial();
                                        // Only a quantity of exactly 1 adds a serial; a serialised
                                        // row with quantity 2, for example, neither adds nor
                                        // removes one. The matching invoice serial supplies the
                                        // firearm registration id checked next, and the part and
                                        // warehouse for the new row.
                                        Inv = ISerials.Where(x => x.SerialNumber.ToUpper().Trim() == Item.Serialnumber.ToUpper().Trim()).FirstOrDefault();

                                        // Firearm integration.
                                        if (FeroxFAC.clsFA.IsFADispatched(Inv.FARegID))
                                        {
                                            XtraMessageBox.Show("This firearm, serial number : -" + Item.Serialnumber.ToUpper().Trim() + " , has been DISPATCHED and a credit is not allowed! Please contact admin to resolve this!", "FA Dispatched", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            // This line's amount was already added to the running
                                            // totals above, so RemoveRow makes the handler run
                                            // Recalculate after the loop and drop the zeroed line
                                            // from the header.
                                            Item.Quantity = 0;
                                            RemoveRow = true;
                                        }
                                        else
                                        {
                                            CNSerialLine = new CreditNoteSerial();
                                            // AddNew appends a blank serial row and makes it
                                            // Current, so the cast picks up the new row and fills
                                            // it in place.
                                            bsCreditNoteSerial.AddNew();
                                            CNSerialLine = (CreditNoteSerial)bsCreditNoteSerial.Current;
                                            CNSerialLine.CreditNoteNumber = Item.CreditNoteNumber;
                                            CNSerialLine.PartNumber = Inv.PartNumber;
                                            CNSerialLine.SerialNumber = Inv.SerialNumber.ToUpper().Trim();
                                            CNSerialLine.Warehouse = Inv.Warehouse;
                                            CNSerials.Add(CNSerialLine);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // VAT and the exclusive amount are each rounded to cents before they are
                    // combined, and the header gets values rounded again to 2 places.
                    vatTotal = Math.Round(vatTotal, 2);
                    exclusiveTotal = Math.Round(subTotal, 2);
                    // Example: exclusive 100.00 + VAT 15.00 - Rounding (-0.02) gives a credit
                    // amount of 115.02.
                    double creditAmount = exclusiveTotal + vatTotal - Rounding;
                    CNH.SubTotal = Math.Round(subTotal, 2);
                    CNH.Exclusive = Math.Round(exclusiveTotal, 2);
                    CNH.VAT = Math.Round(vatTotal, 2);
                    CNH.Rounding = Math.Round(Rounding, 2);
                    CNH.Inclusive = Math.Round(creditAmount, 2);
                    // Refreshes the grid footer, which sums the Total column of every row.
                    gVCreditLines.UpdateTotalSummary();
                    if (RemoveRow == true)
                    {
                        // Recalculate repeats the totals without the serial logic, so the firearm
                        // check is not raised again.
                        Recalculate();
                    }
                }
            }
            catch (Exception es)
            {
                // Any error here leaves the header totals out of date, so the user is told.
                XtraMessageBox.Show("The credit totals could not be calculated: " + es.Message, "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same clamping and VAT arithmetic as the ItemChanged handler, but it counts only
        /// quantities above 0 and leaves serials untouched. It is called after a dispatched firearm
        /// has had its quantity set to 0.
        /// </summary>
        private void Recalculate()
        {
            List<CreditNoteLine> TmpCNLines = new List<CreditNoteLine>();
            TmpCNLines = ((IEnumerable<CreditNoteLine>)bsCreditNoteLine.List).OfType<CreditNoteLine>().ToList();            
            double subTotal = 0;
            double vatTotal = 0;
            double exclusiveTotal = 0;
            bool VATChecked = CNH.NoVat;
            
            // Rows with a quantity of 0 or less add nothing to the header totals here.
            foreach (CreditNoteLine Item in TmpCNLines)
            {
                // If quantity is greater than 0.
                if (Item.Quantity > 0)
                {
                    // If qty enter is greater than already invoiced qty then qty enter equals balance
                    // in invoice. Prevent minus values from invoice where client already returned value
                    // More than invoiced qty.
                    if (Item.Quantity > Item.InvoiceQty)
                    {
                        Item.Quantity = (double)Item.InvoiceQty;
                    }
                    double NetPriceOfProduct = Convert.ToDouble(Item.Unit_Price) * Convert.ToDouble(Item.Quantity);
                    double tax = Convert.ToDouble(Item.TAX);
                    double LineSubTotal = 0; // Exclusive.
                    LineSubTotal = NetPriceOfProduct;
                    Item.Total = LineSubTotal;

                    double VATRate = Convert.ToDouble(Item.TAX);
                    double DiscountLessTotal = Convert.ToDouble(Item.Total);
                    double CalcVATTotal = 0;
                    double LineExclusive = 0;

                    if (CNH.IsWholeSale)
                    {
                        if (VATChecked == true)
                        {
                            LineExclusive = DiscountLessTotal;
                            CalcVATTotal = DiscountLessTotal * (Convert.ToDouble(VATRate) / 100);
                        }
                        else
                        {
                            LineExclusive = DiscountLessTotal;
                            CalcVATTotal = 0;
                        }
                    }
                    else
                    {
                        if (VATChecked == false)
                        {
                            CalcVATTotal = 0;
                            LineExclusive = DiscountLessTotal;
                        }
                        else
                        {
                            LineExclusive = (DiscountLessTotal) / ((VATRate / 100) + 1);
                            CalcVATTotal = DiscountLessTotal - LineExclusive;
                        }
                    }

                    subTotal += LineExclusive;
                    vatTotal += CalcVATTotal;
                    exclusiveTotal += LineExclusive;
                }
            }
            vatTotal = Math.Round(vatTotal, 2);
            exclusiveTotal = Math.Round(subTotal, 2);
            double creditAmount = exclusiveTotal + vatTotal - Rounding;
            CNH.SubTotal = Math.Round(subTotal, 2);
            CNH.Exclusive = Math.Round(exclusiveTotal, 2);
            CNH.VAT = Math.Round(vatTotal, 2);
            CNH.Rounding = Math.Round(Rounding, 2);
            CNH.Inclusive = Math.Round(creditAmount, 2);
            gVCreditLines.UpdateTotalSummary();
        }
        /// <summary>
        /// Round to the nearest particular number.
        /// </summary>
        /// <param name="num"></param>
        /// <param name="nearest"></param>
        /// <returns></returns>
        public double roundnum(double num, double nearest)
        {
            // Divides, rounds to a whole number, then scales back. Example: 17 to the nearest 5
            // gives Round(3.4) = 3, so 15. Math.Round rounds midpoints to even, so 12.5 to the
            // nearest 5 gives Round(2.5) = 2, so 10.
            return Math.Floor(Math.Round(num / nearest)) * nearest;
        }
        #endregion

        #region Main_Form

        /// <summary>
        /// ShowingEditor fires before the in-cell editor is active, so the select-all is queued
        /// with BeginInvoke to run once ActiveEditor exists, letting a typed quantity replace the
        /// old one.
        /// </summary>
        private void gVCreditLines_ShowingEditor(object sender, CancelEventArgs e)
        {
            this.BeginInvoke(new Action(() => { gVCreditLines.ActiveEditor.SelectAll(); }));
        }

        private void txtFindInvoice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter. The find handler does not read its sender or event arguments,
            // so nulls are passed.
            if (e.KeyChar == 13)
            {
                btnFindInvoice_Click(null, null);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only a new, unsaved note asks for confirmation. Answering No leaves the form open
            // with the number still reserved. Saved or existing notes close at once.
            if (IsSaved == false)
            {
                if (IsNew == true)
                {
                    DialogResult result;
                    // Answering Yes hands the reserved number back to the pool before closing.
                    result = XtraMessageBox.Show("New Credit Note not saved! Do you want to cancel this Credit Note?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (result == DialogResult.Yes)
                    {
                        // Cancel this invoice number continue anyway.
                        NumberPool.CancelPoolNumber(CreditNoteNumber, PoolField, NumberPool.NumberType.CreditNote);
                        this.Close();
                    }
                }
                else
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Saving is allowed only with a note, a non-zero credit amount, no earlier save, and the
        /// user's confirmation. Each customer journal entry is written here: a consignment note
        /// gets a zero-amount entry and any other note gets minus the inclusive amount, before the
        /// payment rows.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty note blocks saving.
            if (meNotes.Text != string.Empty)
            {
                if (txtCreditAmount.Text != "0.00") // Ensure the credit amount is not zero.
                {
                    if (IsSaved == false)
                    {
                        DialogResult result = XtraMessageBox.Show("Continue to save this Credit Note?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (result == DialogResult.Yes)
                        {
                            // The numbers are kept before CNH is reassigned from the binding
                            // source, and they are used for every later posting and for the
                            // reload.
                            string CrNum = CNH.CreditNoteNumber;
                            string InvNum = CNH.InvoiceNumber;

                            // Header Insert first 
                            Validate();
                            // Validate and EndEdit push any pending editor values, such as the
                            // notes text, into the bound header before it is read back.
                            this.bsCreditNoteHeader.EndEdit();
                            CNH = (CreditNoteHeader)this.bsCreditNoteHeader.Current;
                            // A header that is already stored is not inserted a second time;
                            // SubmitChanges still writes any tracked changes to it.
                            bool CreditNoteNumberExists = db.CreditNoteHeaders.Any(x => x.CreditNoteNumber == CNH.CreditNoteNumber );
                            if (!CreditNoteNumberExists)
                            {
                                db.CreditNoteHeaders.InsertOnSubmit(CNH);
                            }
                            // The header is submitted on its own before any line. Each line and
                            // each serial is then submitted separately.
                            db.SubmitChanges();

                            string InvoiceDateStart = InvoiceDate.ToShortDateString();
                            string FirstPeriod = ferox.PubClass.PFirstPeriod;
                            // Whole months from the first accounting period to the invoice date.
                            // Example: first period 1 March and invoice in May gives 2, so
                            // accounting period 3.
                            long InvoiceInAccPeriod = DateAndTime.DateDiff("m", FirstPeriod, InvoiceDateStart, FirstDayOfWeek.System, FirstWeekOfYear.System);
                            string strAccDate = "1";
                            string strPrevAccDate = "1";

                            // An invoice before the first period is posted to period 1 and flagged
                            // as previous year.
                            if (InvoiceInAccPeriod + 1 < 1)
                            {
                                strAccDate = "1";
                                strPrevAccDate = "1";
                                PreviousYear = true;
                            }
                            else
                            {
                                strAccDate = Convert.ToString(InvoiceInAccPeriod + 1);
                                strPrevAccDate = Convert.ToString(InvoiceInAccPeriod + 1);
                                PreviousYear = false;
                            }

                            // When the invoice period equals the current period, ageing field 1 is
                            // used.
                            if ((InvoiceInAccPeriod + 1).ToString() == ferox.PubClass.PThisPeriod) // If last invoice was in the previous month
                            {
                                strPrevAccDate = "1";
                            }
                            else
                            {
                                // Invoices from before the first period age into field 5.
                                if (InvoiceInAccPeriod + 1 < 1)
                                {
                                    strPrevAccDate = "5";
                                }
                                else
                                {
                                    // Ageing field = periods elapsed + 1, capped at 5. Example:
                                    // current period 7 and invoice period 3 gives 4 elapsed, so
                                    // field 5. With 2 elapsed it gives field 3.
                                    int ThisAccPeriod = Convert.ToInt32(ferox.PubClass.PThisPeriod);
                                    int PrevAccPeriod = Convert.ToInt32(InvoiceInAccPeriod + 1);
                                    int PeriodCount = ThisAccPeriod - PrevAccPeriod;
                                    if (PeriodCount >= 5)
                                    {
                                        strPrevAccDate = "5";
                                    }
                                    else if (PeriodCount == 0)
                                    {
                                        strPrevAccDate = "1";
                                    }
                                    else
                                    {
                                        strPrevAccDate = Convert.ToString(PeriodCount + 1);
                                    }
                                }
                            }
                            // Periods are padded to two digits, for example "3" becomes "03", for
                            // the period-column lookups below.
                            if (strAccDate.Length < 2)
                            {
                                strAccDate = "0" + strAccDate;
                            }
                            if (strPrevAccDate.Length < 2)
                            {
                                strPrevAccDate = "0" + strPrevAccDate;
                            }
                            // Lines save next                          

                            // Details insert. Items Remove.
                            // Remove from inventory list is a refund.                            
                            bsCreditNoteLine.EndEdit();
                            // Pending grid edits are committed first, then the rows are read from
                            // the binding source.
                            List<CreditNoteLine> TmpCNLines = new List<CreditNoteLine>();
                            TmpCNLines = ((IEnumerable<CreditNoteLine>)bsCreditNoteLine.List).OfType<CreditNoteLine>().ToList();
                            foreach (CreditNoteLine CrLine in TmpCNLines)
                            {
                                // Rows with a quantity of 0 are not stored and trigger no stock,
                                // invoice or consignment updates.
                                if (CrLine.Quantity > 0)
                                {
                                    CNLine = new CreditNoteLine();
                                    // CNLine now points to the same object as the bound row, so
                                    // the truncation and the CreditQty change below are made on
                                    // that row.
                                    CNLine = (CreditNoteLine)CrLine;
                                    // Descriptions longer than 49 characters are cut to their
                                    // first 49 before insertion.
                                    if (CNLine.Description.Length > 49)
                                    {
                                        CNLine.Description = CNLine.Description.Substring(0, 49);
                                    }
                                    // CreditQty stores the decimal form of the credited quantity.
                                    CNLine.CreditQty = (decimal)CNLine.Quantity;
                                    db.CreditNoteLines.InsertOnSubmit(CNLine);
                                    db.SubmitChanges();

                                    // Now update the stock control.
                                    string ItemCode = CrLine.PartNumber;
                                    // Quantity and line total drive the stock, sell-quantity and
                                    // sell-value postings below.
                                    double Qty = Convert.ToDouble(CrLine.Quantity);
                                    double LTotal = Convert.ToDouble(CrLine.Total);
                                    string ItemWH = CrLine.Warehouse;

                                    // Now check if the item if a Non-stock type item.
                                    if (InventoryDL.GetInventoryNonStock(ItemCode, null) == false)
                                    {
                                        // For stock items, stock on hand goes up by the credited
                                        // quantity, the warehouse sell quantity goes down, and the
                                        // sell amount goes down by the line total. Non-stock items
                                        // skip all of these.
                                        InventoryDL.UpdateInventoryWarehouseQtyOH(ItemCode, Qty, ItemWH, "+", "Credit Note");
                                        InventoryDL.UpdateInventoryQtyFromWarehouse(ItemCode, "Credit Note");
                                        InventoryDL.UpdateInventoryWarehouseQtySell(ItemCode, Qty, ItemWH, "-");
 
                                        InventoryDL.UpdateInventoryWarehouseAmountSell(ItemCode, -LTotal, ItemWH);

                                        // Alias items also add the quantity back to the alias's
                                        // own on-hand count.
                                        if (CNLine.IsAlias == true)
                                        {
                                            Inventories.UpdateAliasOHReceived(CNLine.AliasItemcode, Qty, ItemWH);
                                        }

                                        // PreviousYear picks the current or prior-year sell value
                                        // field, and strAccDate picks the period column that is
                                        // reduced.
                                        if (PreviousYear == false)
                                        {
                                            InventoryDL.UpdateInventoryWHValuesPeriod(ItemCode, LTotal, InventoryDL.CodeTypeFieldName.Sellvalue, "-", strAccDate, ItemWH);
                                        }
                                        else
                                        {
                                            InventoryDL.UpdateInventoryWHValuesPeriod(ItemCode, LTotal, InventoryDL.CodeTypeFieldName.SellvaluePrev, "-", strAccDate, ItemWH);
                                        }
                                    }
                                    // Credited quantities are added back onto the source document.
                                    // Transfer lines are matched by part and alias code; invoice
                                    // lines also match on serial number. FirstOrDefault gives 0
                                    // when no line matches.
                                    if (IsFromIBT == true)
                                    {
                                        // The match ignores case and surrounding spaces on the
                                        // part number, but the alias code must match exactly.
                                        int TransLineId = IBTLines.Where(x => x.PartNumber.ToUpper().Trim() == ItemCode.ToUpper().Trim() && x.AliasItemcode == CrLine.AliasItemcode).Select(x => x.ID).FirstOrDefault();
                                        TDB.ExecuteCommand("UPDATE TransfersIBTLines SET CreditQty = CreditQty + {0} WHERE ID = {1}", Qty, TransLineId);
                                    }
                                    else
                                    {
                                        // The invoice line whose CreditQty grows is found by part
                                        // number, serial number and alias code together.
                                        int InvLineId = ILines.Where(x => x.PartNumber.ToUpper().Trim() == ItemCode.ToUpper().Trim() && x.Serialnumber.ToUpper().Trim() == CrLine.Serialnumber.ToUpper().Trim() && x.AliasItemcode == CrLine.AliasItemcode).Select(x => x.ILineID).FirstOrDefault();
                                        db.ExecuteCommand("UPDATE Invoiceline SET CreditQty = CreditQty + {0} WHERE ILineID = {1}", Qty, InvLineId);
                                    }

                                    // Update assembly items.
                                    if (InventoryDL.GetInventoryBOM(ItemCode))
                                    {
                                        // Get IASS Items.                                        
                                        List<InventoryAssembly> TmpInvAss = new List<InventoryAssembly>();
                                        // For an assembly item, each component is posted in the
                                        // same way as a stock line, scaled by the credited
                                        // quantity.
                                        TmpInvAss = InventoryDLLINQ.GetInventoryAssemblyItems(ItemCode);

                                        foreach (InventoryAssembly IASS in TmpInvAss)
                                        {
                                            string IASSItemCode = IASS.PartNumber;
                                            // Example: a component with Qty 2 per assembly and 3
                                            // assemblies credited gives 6 back into stock; the
                                            // component Total is scaled by 3 in the same way.
                                            double IASSQty = Convert.ToDouble(IASS.Qty * Convert.ToDouble(CrLine.Quantity));
                                            double IASSCost = Convert.ToDouble(IASS.Cost);
                                            double IASSTotal = Convert.ToDouble(IASS.Total * Convert.ToDouble(CrLine.Quantity));
                                            string IASSItemWH = IASS.WareHouse;

                                            InventoryDL.UpdateInventoryWarehouseQtyOH(IASSItemCode, IASSQty, IASSItemWH, "+", "Credit Note");
                                            InventoryDL.UpdateInventoryQtyFromWarehouse(IASSItemCode, "Credit Note");
                                            InventoryDL.UpdateInventoryWarehouseQtySell(IASSItemCode, IASSQty, IASSItemWH, "-");

                                            InventoryDL.UpdateInventoryWarehouseAmountSell(IASSItemCode, -IASSTotal, IASSItemWH);

                                            if (PreviousYear == false)
                                            {
                                                InventoryDL.UpdateInventoryWHValuesPeriod(IASSItemCode, IASSTotal, InventoryDL.CodeTypeFieldName.Sellvalue, "-", strAccDate, IASSItemWH);
                                            }
                                            else
                                            {
                                                InventoryDL.UpdateInventoryWHValuesPeriod(IASSItemCode, IASSTotal, InventoryDL.CodeTypeFieldName.SellvaluePrev, "-", strAccDate, IASSItemWH);
                                            }

                                            // Each component also gets its own inventory
                                            // transaction record.
                                            InventoryDL.InsertInventoryTransaction(IASS.WareHouse, IASS.PartNumber, Convert.ToDouble(IASSQty), "ASS ADJ", "Credit Ass Item");
                                        }
                                    }

                                    // Add the credit to the consignment sales table CustConsGroupSales
                                    if (CNH.IsConsignment)
                                    {
                                        // Consignment notes also record each credited line in the
                                        // consignment sales data, with the serial set to "NONE"
                                        // and no selected price.
                                        string CNNum = CNH.CreditNoteNumber;
                                        CustConsignments.DocType DType = CustConsignments.DocType.CreditNote;
                                        string PNum = CNLine.PartNumber;
                                        double QtySold = (double)CNLine.Quantity;
                                        double SalePrice = (double)CNLine.Unit_Price;
                                        double TotalSell = (double)CNLine.Total;
                                        string SerialNumber = "NONE";
                                        string CustNum = CNH.CustomerNumber;
                                        string Warehouse = CNLine.Warehouse;
                                        double SelectedPrice = 0;
                                        string PriceSelected = string.Empty;
                                        string AliasItemcode = CNLine.AliasItemcode;
                                        CustConsignments.InsertCustConsignments(CNNum, DType, PNum, QtySold, SalePrice, TotalSell, SerialNumber, CustNum, Warehouse, SelectedPrice, PriceSelected, AliasItemcode);
                                    }                                    
                                }
                            }

                            // Details insert serial numbers.
                            bsCreditNoteSerial.EndEdit();
                            List<CreditNoteSerial> TmpCNSerialLines = new List<CreditNoteSerial>();
                            TmpCNSerialLines = ((IEnumerable<CreditNoteSerial>)bsCreditNoteSerial.List).OfType<CreditNoteSerial>().ToList();
                            // Every serial row in the binding source is stored, and the serial is
                            // returned from the invoice.
                            foreach (CreditNoteSerial CrSerial in TmpCNSerialLines)
                            {
                                CNSerialLine = new CreditNoteSerial();
                                CNSerialLine = (CreditNoteSerial)CrSerial;
                                db.CreditNoteSerials.InsertOnSubmit(CNSerialLine);
                                db.SubmitChanges();

                                // Serial returns
                                string ItemCode = CNSerialLine.PartNumber;
                                string ItemWH = CNSerialLine.Warehouse;
                                bool IsFARet = false;
                                int FARegId = 0;

                                // Get Invoice Information.
                                InvoiceSerial ISNL = new InvoiceSerial();
                                // The matching invoice serial supplies the firearm registration
                                // id; an id of 0 means the serial is not a firearm.
                                ISNL = ISerials.Where(x => x.SerialNumber.ToUpper().Trim() == CNSerialLine.SerialNumber.ToUpper().Trim()).FirstOrDefault();
                                FARegId = Convert.ToInt32(ISNL.FARegID);

                                if (FARegId != 0)
                                {
                                    // The sale details are cleared only for firearms that are not
                                    // dispatched.
                                    IsFARet = FirearmsDL.IsFADispatched(FARegId);
                                    if (IsFARet == false)
                                    {
                                        FirearmsDL.UpdateInvNoAndDateFALL(string.Empty, DateTime.Now, FARegId);
                                        FirearmsDL.UpdateInvNoAndDateFARetFA(string.Empty, DateTime.Now, FARegId);
                                    }
                                }

                                // A credit-note serial transaction is written, and the serial row
                                // is then removed from the source invoice.
                                InvoiceDL.SerialTransactionInsert(ItemWH, CNSerialLine.SerialNumber.ToUpper().Trim(), InvoiceDL.TransType.CREDITN, ItemCode, ferox.PubClass.PUserName, CrNum);
                                InvoiceDL.InvoiceSerialDelete(InvNum, ItemCode, CNSerialLine.SerialNumber);                                

                                // The serial's object type is reset for credit, by registration id
                                // for firearms and by part and serial otherwise. Dispatched
                                // firearms are left as they are.
                                if (IsFARet == false)
                                {
                                    if (FARegId != 0)
                                    {
                                        InventoryDL.UpdateInvSerialNumObjectTypeFA(string.Empty, InventoryDL.ObjectType.ICredit, FARegId);
                                    }
                                    else
                                    {
                                        InventoryDL.UpdateInvSerialNumObjectType(string.Empty, InventoryDL.ObjectType.ICredit, ItemCode, CNSerialLine.SerialNumber);
                                    }
                                }
                            }

                            // Insert Customer Journal
                            if (CNH.IsConsignment)
                            {
                                //Cons credit note
                                FinancialDLLinq.InsertCustJournal(CNH.CustomerNumber, DateTime.Now, "Cons Credit", CrNum, 0, InvNum, "", 0, ferox.PubClass.PUserName, false);
                            }
                            else
                            {
                                //Normal Customer Journal entry
                                FinancialDLLinq.InsertCustJournal(CNH.CustomerNumber, DateTime.Now, "Credit", CrNum, -Convert.ToDouble(CNH.Inclusive), InvNum, "", 0, ferox.PubClass.PUserName, false);
                            }

                            // Insert Customer Payment
                            if (CNH.AccountNumber == "Cash")
                            {
                                // Payment rows depend on the payment type. Cash gets minus the
                                // inclusive amount. Account gets zero for consignment and minus
                                // the inclusive amount otherwise. Any other type, such as the "NA"
                                // used for transfers, gets no payment row.
                                FinancialDLLinq.InsertCustPayment(CrNum, DateTime.Now, CNH.CustomerNumber.Trim(), CNH.CustomerName, "", "", ferox.PubClass.PUserName, -Convert.ToDouble(CNH.Inclusive), 0, 0, 0, 0, 0, 0, CrNum, 0, "Credit Note", 0, ferox.PubClass.TillName, ferox.PubClass.CashDrawer, "0", 0, "", BranchCode);
                            }
                            else if (CNH.AccountNumber == "Account")
                            {
                                //Cons Credit Note
                                if (CNH.IsConsignment)
                                {
                                    FinancialDLLinq.InsertCustPayment(CrNum, DateTime.Now, CNH.CustomerNumber.Trim(), CNH.CustomerName, "", "", ferox.PubClass.PUserName, 0, 0, 0, 0, 0, 0, 0, CrNum, 0, "Cons Credit Note", 0, ferox.PubClass.TillName, ferox.PubClass.CashDrawer, "0", 0, "", BranchCode);
                                }
                                else
                                {
                                    FinancialDLLinq.InsertCustPayment(CrNum, DateTime.Now, CNH.CustomerNumber.Trim(), CNH.CustomerName, "", "", ferox.PubClass.PUserName, -Convert.ToDouble(CNH.Inclusive), 0, 0, 0, 0, 0, 0, CrNum, 0, "Acc Credit Note", 0, ferox.PubClass.TillName, ferox.PubClass.CashDrawer, "0", 0, "", BranchCode);
                                }
                            }
                            // Customer sales are reduced by the inclusive amount for every note,
                            // consignment included.
                            FinancialDL.UpdateCustSales(CNH.CustomerNumber.Trim(), -Convert.ToDouble(CNH.Inclusive));

                            if (!CNH.IsConsignment)
                            {
                                // chnge the outstanding balance to this ageing fields
                                string strAginingPeriodName = "Ageing" + strPrevAccDate;
                                // Example: with 80 in the chosen ageing field and a credit of 100,
                                // 80 is removed; with 150 there, 100 is removed; with 0 or less,
                                // nothing is removed.
                                double TmpOldAmount = FinancialDL.GetAgeingPeriodAmount(CNH.CustomerNumber, strAginingPeriodName);
                                if (TmpOldAmount >= Convert.ToDouble(CNH.Inclusive))
                                {
                                    FinancialDL.UpdateCustAgeingPeriod(CNH.CustomerNumber, Convert.ToDouble(CNH.Inclusive), "-", strPrevAccDate);
                                }
                                else if ((TmpOldAmount > 0) && (Convert.ToDouble(CNH.Inclusive) > TmpOldAmount))
                                {
                                    FinancialDL.UpdateCustAgeingPeriod(CNH.CustomerNumber, TmpOldAmount, "-", strPrevAccDate);
                                }
                                else
                                {
                                    FinancialDL.UpdateCustAgeingPeriod(CNH.CustomerNumber, 0, "-", strPrevAccDate);
                                }
                            }

                            // Check if the customer has credit balane enable, then we need to remove the amount from that account.
                            if (ferox.PubClass.EnableCreditBalanceCheck)
                            {
                                // When credit balance checking is on, non-cash notes raise the
                                // customer's available credit balance. Example: 400 + 115.00 gives
                                // 515.00.
                                if (CNH.AccountNumber != "Cash")
                                {
                                    double CustCreditLimit = CustomerCommDL.GetCustCreditLimit(CNH.CustomerNumber.Trim());
                                    double CreditBalanceNow = CustomerCommDL.GetCustCreditBalance(CNH.CustomerNumber.Trim());
                                    double NewCreditBalance = CreditBalanceNow + Convert.ToDouble(CNH.Inclusive);
                                    NewCreditBalance = Math.Round(NewCreditBalance, 2);
                                    CustomerCommDL.UpdateCustCreditBalance(CNH.CustomerNumber.Trim(), NewCreditBalance, CustCreditLimit);
                                }
                            }

                            // If a customer has a credit balance then ask if the customer must be refunded.
                            bool RefNow = false;
                            // A refund is offered for Cash notes. For Account notes it is offered
                            // only when the credit wipes out the balance or more. Example: balance
                            // 500 minus a credit of 115 leaves 385, so no refund prompt; a balance
                            // of 100 would leave -15, so the prompt appears.
                            double RefundAmountTons = (double)CNH.Inclusive;
                            if (CNH.AccountNumber == "Account")
                            {
                                double CurrentBalance = Customers.GetCurrentBalance(CNH.CustomerNumber.Trim());
                                if ((CurrentBalance - RefundAmountTons) > 0) // Refund amount will become final credit balance.
                                {
                                    RefNow = false;
                                }
                                else
                                {
                                    RefNow = true;
                                }
                            }
                            if (CNH.AccountNumber == "Cash")
                            {
                                RefNow = true;
                            }
                            if (RefNow == true)
                            {
                                // When the user accepts, the refund form opens modally with the
                                // credit, invoice and till details, and saving waits until it
                                // closes.
                                DialogResult result2 = XtraMessageBox.Show("Refund Customer?", "Refund", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (result2 == DialogResult.Yes)
                                {
                                    frmRefund frm2 = new frmRefund();
                                    frm2.IsFromCredit = true;
                                    frm2.CreditNoteNumber = CrNum;
                                    frm2.InvoiceNumber = CNH.InvoiceNumber.Trim();
                                    frm2.CreditInvoicePaymentMethod = CNH.AccountNumber.Trim();
                                    frm2.RefundAmount = RefundAmountTons;
                                    frm2.CustNumber = CNH.CustomerNumber.Trim();
                                    frm2.CustName = CustomerCommDL.GetCustName(CNH.CustomerNumber.Trim());
                                    frm2.TillName = ferox.PubClass.TillName;
                                    frm2.UserName = ferox.PubClass.PUserName;
                                    frm2.CashDrawer = ferox.PubClass.CashDrawer;
                                    frm2.ShowDialog();
                                }
                            }              

                            // Set as used pool number.
                            NumberPool.SetAsUsedPoolNumber(PoolField, NumberPool.NumberType.CreditNote);

                            // The pool number has just been marked used. Flipping these flags
                            // makes SetupButtons hide Save, show print, preview and e-mail, and
                            // lock the credit quantity column.
                            IsSaved = true;
                            IsNew = false;
                            XtraMessageBox.Show("Credit Note Saved", "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            btnSave.Enabled = false;
                            SetupButtons();

                            // Check if customer has loyalty account. If so process logic.
                            ProcessLoyalty(CNH.InvoiceNumber.Trim(), CrNum);

                            // Loyalty processing runs on the source invoice number first. The
                            // reload then rebinds the form to the stored rows through a fresh
                            // context.
                            ExistingCreditNote(CrNum);
                        }
                    }
                }
                else
                {
                    XtraMessageBox.Show("You cannot save a Credit Note without a Credit Amount!", "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                XtraMessageBox.Show("Please add a Note!", "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Loads a typed invoice into a blank note, but only when the invoice is closed.
        /// </summary>
        private void btnFindInvoice_Click(object sender, EventArgs e)
        {
            if (txtFindInvoice.Text != string.Empty)
            {
                // Rows from any earlier lookup are cleared before the new invoice is checked or
                // loaded.
                bsCreditNoteLine.Clear();
                string InvoiceNumber = txtFindInvoice.Text.Trim();

                bool InvoiceClosed = InvoiceDL.IsInvoiceClosed(InvoiceNumber);
                if (InvoiceClosed == false)
                {
                    XtraMessageBox.Show("This Invoice is not Closed and a Credit Note is not allowed!", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                LoadInvoiceDetail(InvoiceNumber);
            }
            else
            {
                XtraMessageBox.Show("Please enter a valid Invoice Number.", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnOpenInvoice_Click(object sender, EventArgs e)
        {
            string InvoiceNumber = txtInvoiceNo.Text.Trim();
            if (InvoiceNumber != string.Empty)
            {
                clsFormView.ViewInvoice(InvoiceNumber.ToString());
            }
        }

        private void btnNewTask_Click(object sender, EventArgs e)
        {
            string StrRec = string.Empty;
            // When the note was created by someone other than the current user, that creator is
            // added as an extra recipient of the task.
            string cUser = txtUser.Text.ToUpper().Trim();
            string MasterUser = ferox.PubClass.PUserName.ToUpper().Trim();
            if (MasterUser != cUser)
            {
                StrRec = cUser;
            }

            // The task window opens non-modally, pre-filled with the note number, the customer
            // number with a "CUST/" prefix, and the customer name.
            FeroxTasks.frmTask frm = new FeroxTasks.frmTask();
            frm.iAction = 1;
            frm.iTransactionType = "CREDIT NOTE";
            frm.iTransactionNumber = txtCreditNoteNumber.Text.Trim();
            frm.iCustSupNumber = "CUST/" + txtCustNumber.Text.Trim();
            frm.AdditionalRecipient = StrRec;
            frm.iName = txtCustName.Text.Trim();
            frm.IsfromMainTask = false;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.FormBorderStyle = FormBorderStyle.FixedDialog;
            frm.BringToFront();
            frm.Show();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Print and preview call the same routine and differ only in the preview flag.
            FeroxPrinting.Classes.CustomerCreditNotes.PrintCreditNote(CNH.CreditNoteNumber, CNH.CustomerNumber, false);
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            FeroxPrinting.Classes.CustomerCreditNotes.PrintCreditNote(CNH.CreditNoteNumber, CNH.CustomerNumber, true);
        }

        private void btnEmail_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the synchronous e-mail call.
            Cursor.Current = Cursors.WaitCursor;
            FeroxPrinting.Classes.CustomerCreditNotes.EMailCreditNote(CNH.CustomerNumber, CNH.CreditNoteNumber);
            Cursor.Current = Cursors.Default;
        }

        #endregion

        # region FormHelpManual

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the compiled help file that sits beside the executable, at the credit note
            // topic.
            string Currrent = Path.GetDirectoryName(Application.ExecutablePath);
            Help.ShowHelp(this, "file://" + Currrent + "\\FEROX USER MANUAL.chm", HelpNavigator.Topic, "2281NewCreditNote.htm");
        }
        #endregion

        #region DataSetup



        /// <summary>
        /// Reserves a credit note number from the pool, creates a bound header with defaults, then
        /// fills it from an invoice, from a transfer, or leaves it blank for an invoice search.
        /// Exceptions are caught and ignored.
        /// </summary>
        private void NewCreditNote()
        {
            try
            {
                // The pool is checked, then a number is taken. The reply holds the number and its
                // pool slot separated by a comma; for example "CN100,7" gives the number CN100 and
                // slot 7.
                NumberPool.CheckPool(NumberPool.PrefixField.CrPre, NumberPool.NumberField.CreditN, NumberPool.NumberType.CreditNote);
                System.Threading.Thread.Sleep(500);

                CreditNoteNumber = NumberPool.GetNextItemNumber(NumberPool.NumberType.CreditNote);

                System.Threading.Thread.Sleep(500);
                string[] Numbers = CreditNoteNumber.Split(',');
                CreditNoteNumber = Numbers[0].ToString();
                PoolField = Convert.ToInt32(Numbers[1].ToString());

                // A fresh context means the new header and lines are tracked apart from any
                // earlier note.
                db = new FeroxDataContext();                

                CNH = new CreditNoteHeader();
                // AddNew puts a new header into the binding source, and Current returns it, so CNH
                // and the bound editors share one object.
                bsCreditNoteHeader.AddNew();
                CNH = (CreditNoteHeader)bsCreditNoteHeader.Current;                
                CNH.CreditNoteNumber = CreditNoteNumber;
                CNH.Warehouse = UserDefaultWH;
                CNH.Salesman = string.Empty;
                CNH.Notes = string.Empty;
                // NoVat starts as true, which the totals code treats as VAT applying; invoice
                // loads replace it with the invoice's own value.
                CNH.NoVat = true;
                CNH.Printed = false;
                CNH.IsWholeSale = false;
                CNH.SubTotal = 0;
                CNH.Exclusive = 0;
                CNH.VAT = 0;
                CNH.Inclusive = 0;
                CNH.UseAddr2 = UseAddress2;
                CNH.Posted = false;
                CNH.Rounding = 0;
                CNH.IsConsignment = false;
                if (IsFromInvoice == true) // New Credit Note From Invoice
                {                   

                    // Customer details come from the customer record first; LoadInvoiceDetail
                    // overwrites most of them with the invoice header's values when the invoice is
                    // found.
                    Cust = new GenPrinting.ReportCustomer();
                    Cust = GenPrinting.GetReportCustomer(CustomerNumber);

                    // Header
                    // Need to check credit note limits
                    CNH.InvoiceNumber = InvoiceNumber;
                    CNH.JobNumber = string.Empty;
                    CNH.OrderNumber = string.Empty;
                    CNH.User = ferox.PubClass.PUserName;
                    CNH.CreditNoteDate = (DateTime?)DateTime.Now;
                    CNH.CustomerNumber = CustomerNumber;
                    CNH.CustomerName = Cust.CustomerName;
                    CNH.AccountNumber = string.Empty;                    
                    CNH.Address1 = Cust.Address1;
                    CNH.Address2 = Cust.Address2;
                    CNH.Address3 = Cust.Address3;
                    CNH.Address4 = Cust.Address4;
                    CNH.AddressCode = Cust.AddressCode;
                    // Hide invoice header controls
                    lblEnterInvoiceNumber.Visible = false;
                    txtFindInvoice.Visible = false;
                    btnFindInvoice.Visible = false;
                    LoadInvoiceDetail(InvoiceNumber);
                }
                else if (IsFromIBT == true)
                {
                    IBTH = new FeroxTransfers.TransfersIBTHeader();
                    Cust = new GenPrinting.ReportCustomer();
                    Cust = GenPrinting.GetReportCustomer(CustomerNumber);

                    // Header
                    // Need to check credit note limits
                    CNH.InvoiceNumber = InvoiceNumber;
                    CNH.JobNumber = string.Empty;
                    CNH.OrderNumber = string.Empty;
                    CNH.User = ferox.PubClass.PUserName;
                    CNH.CreditNoteDate = (DateTime?)DateTime.Now;
                    CNH.CustomerNumber = CustomerNumber;
                    CNH.CustomerName = Cust.CustomerName;
                    CNH.AccountNumber = string.Empty;
                    CNH.Address1 = Cust.Address1;
                    CNH.Address2 = Cust.Address2;
                    CNH.Address3 = Cust.Address3;
                    CNH.Address4 = Cust.Address4;
                    CNH.AddressCode = Cust.AddressCode;
                    // Hide invoice header controls
                    lblEnterInvoiceNumber.Visible = false;
                    txtFindInvoice.Visible = false;
                    btnFindInvoice.Visible = false;
                    LoadIBTDetail(InvoiceNumber);
                }
                else // New Credit Note Only.
                {                   
                    // A blank note starts with no customer, and the invoice search controls are
                    // shown so LoadInvoiceDetail can run from the Find button.
                    CNH.InvoiceNumber = string.Empty;
                    CNH.JobNumber = string.Empty;
                    CNH.OrderNumber = string.Empty;
                    CNH.User = ferox.PubClass.PUserName;
                    CNH.CreditNoteDate = (DateTime?)DateTime.Now;
                    CNH.CustomerNumber = string.Empty;
                    CNH.CustomerName = string.Empty;
                    CNH.AccountNumber = string.Empty;
                    CNH.Address1 = string.Empty;
                    CNH.Address2 = string.Empty;
                    CNH.Address3 = string.Empty;
                    CNH.Address4 = string.Empty;
                    CNH.AddressCode = string.Empty;
                    // Show invoice header controls.
                    lblEnterInvoiceNumber.Visible = true;
                    txtFindInvoice.Visible = true;
                    btnFindInvoice.Visible = true;
                }
                // Save becomes available and the note counts as unsaved, so the totals handler
                // recalculates on every edit.
                btnSave.Enabled = true;
                IsSaved = false;
            }
            catch (Exception es)
            {
                // Nothing.
            }
        }

        /// <summary>
        /// Fills the header and one line per partly uncredited invoice line, unless a finance or
        /// lay-by agreement blocks the credit. On a block or a missing invoice it returns without
        /// adding lines.
        /// </summary>
        private void LoadInvoiceDetail(string InvoiceNumber)
        {
            #region FeroxFinancing
            // A financed invoice can be credited only once its agreement is cancelled or item
            // release is allowed.
            if (ferox.PubClass.FeroxFinancingM == true)
            {
                PFFinance Pff = new PFFinance();
                Pff = db.PFFinances.Where(x => x.InvoiceNumber == InvoiceNumber).FirstOrDefault();
                if (Pff != null)
                {
                    // Any matching agreement row that is cancelled or allows release is enough to
                    // pass.
                    bool FFAgreement = db.PFFinances.Any(x => x.InvoiceNumber == InvoiceNumber && (x.ContractCancelled == true || x.AllowItemRelease == true));
                    if (FFAgreement == false)
                    {
                        XtraMessageBox.Show("This is a financed invoice. First cancel the finance agreement or allow realse.", "Credit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                }
            }
            #endregion

            #region Layby
            if (ferox.PubClass.FeroxFinancingM == true)
            {                    
                // check if customer is linked to layby agreement
                LayByAgreement Lay = new LayByAgreement();
                // Lay-by agreements are checked only when the same financing setting is on;
                // cancelled or settled agreements pass.
                Lay = db.LayByAgreements.Where(x => x.InvoiceNumber == InvoiceNumber).FirstOrDefault();
                if (Lay != null)
                {
                    bool fCancelAg = db.LayByAgreements.Any(x => x.InvoiceNumber == InvoiceNumber && (x.TransCancelled == true || x.TransSettled == true));
                    if (fCancelAg == false)
                    {
                        XtraMessageBox.Show("This is a LayBy invoice. First cancel the LayBy agreement or Request Release.", "Credit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            #endregion

            // Find the invoice headers and lines.            
            InvoiceHeader IH = new InvoiceHeader();
            // Stored invoice numbers are trimmed before comparison, but the number passed in is
            // not.
            IH = db.InvoiceHeaders.Where(x => x.InvoiceNumber.Trim() == InvoiceNumber).FirstOrDefault();
            if (IH != null)
            {              
                // Header fields are taken from the invoice, including payment type, wholesale flag
                // and NoVat, so the totals code follows the invoice's VAT mode.
                ISConsignment = IH.IsConsignment;
                CNH.IsConsignment = IH.IsConsignment;
                CNH.InvoiceNumber = InvoiceNumber;
                CNH.CustomerNumber = IH.CustomerNumber;
                CNH.CustomerName = IH.CustomerName;
                CNH.AccountNumber = IH.PaymentType;
                CNH.Address1 = IH.Address1;
                CNH.Address2 = IH.Address2;
                CNH.Address3 = IH.Address3;
                CNH.Address4 = IH.Address4;
                CNH.AddressCode = IH.AddressCode;
                CNH.IsWholeSale = IH.IsWholesale;
                CNH.Salesman = IH.Salesman;
                CNH.Warehouse = IH.Warehouse;
                CNH.NoVat = IH.NoVat;
                InvoiceDate = Convert.ToDateTime(IH.InvoiceDate);

                TaxInclusiveRetail = (bool)IH.Batched;

                // Check if a Credit Note has already been done on this invoice.
                // If a Credit Note exists do not add the Invoice rounding.
                bool exist = db.CreditNoteHeaders.Any(x => x.InvoiceNumber.Trim() == InvoiceNumber.Trim());
                if (exist)
                {
                    Rounding = 0;
                }
                else
                {
                    // The sign is flipped; see the Rounding field for how it changes the credit
                    // amount.
                    Rounding = (double)IH.Rounding * -1;
                }

                // Invoice Lines Insert.
                ILines = new List<InvoiceLine>();
                // Only lines with quantity still uncredited are offered.
                ILines = db.InvoiceLines.Where(x => x.InvoiceNumber.Trim() == InvoiceNumber && x.Quantity > (double)x.CreditQty).ToList();
                CNLines = new List<CreditNoteLine>();
                foreach (InvoiceLine ILine in ILines)
                {
                    CNLine = new CreditNoteLine();
                    // AddNew creates each row in the binding source, so the grid shows it and the
                    // save loop finds it.
                    bsCreditNoteLine.AddNew();
                    CNLine = (CreditNoteLine)bsCreditNoteLine.Current;
                    CNLine.CreditNoteNumber = CreditNoteNumber;
                    CNLine.PartNumber = ILine.PartNumber;
                    // Alias lines show their colour after the description, for example "Shirt -
                    // Blue".
                    CNLine.Description = ILine.IsAlias ? ILine.Description + " - " + ILine.Colour : ILine.Description;
                    // Open quantity: 5 invoiced with 2 already credited gives 3, the cap applied
                    // when a quantity is entered.
                    CNLine.InvoiceQty = ILine.Quantity - (double)ILine.CreditQty;
                    CNLine.Quantity = 0;
                    CNLine.CreditQty = 0;                    
                    // Per-unit discounted price. Example: a discounted total of 230 over 2 units
                    // gives 115.
                    CNLine.Unit_Price = (double)ILine.Discounted_Total / (double)ILine.Quantity;
                    CNLine.Total = 0;                    
                    CNLine.Warehouse = ILine.Warehouse;
                    CNLine.Serialnumber = ILine.Serialnumber;
                    CNLine.TAX = ILine.TAX;
                    CNLine.IsAlias = ILine.IsAlias;
                    CNLine.Colour = ILine.Colour;
                    CNLine.Size = ILine.Size;
                    CNLine.AliasItemcode = ILine.AliasItemcode;
                }

                // Get Invoice Items serials to allow correct quantity credits.
                ISerials = new List<InvoiceSerial>();
                // Invoice serials are loaded after the lines so that serial credits can be tracked
                // by the totals handler.
                ISerials = db.InvoiceSerials.Where(x => x.InvoiceNumber.Trim() == InvoiceNumber).ToList();

                #region Divider_Remove

                // The banner shows whether the note follows wholesale or retail VAT arithmetic.
                if (CNH.IsWholeSale)
                {
                    lblRetail.Text = "WHOLESALE";
                }
                else
                {
                    lblRetail.Text = "RETAIL";
                }
                #endregion

            }
            else
            {
                XtraMessageBox.Show("Invoice Not Found! Please try again.", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Fills the header and lines from a transfer instead of an invoice, using the separate
        /// transfer context.
        /// </summary>
        private void LoadIBTDetail(string InvoiceNumber)
        {
            // A fresh transfer context is used for this load, and the save's CreditQty update runs
            // on it.
            TDB = new FeroxTransfers.TransfersDataContext();
            // Find the invoice headers and lines.            
            IBTH = new FeroxTransfers.TransfersIBTHeader();
            // The transfer is looked up by its trimmed number.
            IBTH = TDB.TransfersIBTHeaders.Where(x => x.IBTNumber.Trim() == InvoiceNumber).FirstOrDefault();
            if (IBTH != null)
            {
                CNH.InvoiceNumber = InvoiceNumber;
                CNH.CustomerNumber = IBTH.CustomerNumber;
                CNH.CustomerName = IBTH.CustomerName;
                // An account type of "NA" means saving creates no payment row and offers no
                // refund.
                CNH.AccountNumber = "NA";
                CNH.Address1 = IBTH.Address1;
                CNH.Address2 = IBTH.Address2;
                CNH.Address3 = IBTH.Address3;
                CNH.Address4 = IBTH.Address4;
                CNH.AddressCode = IBTH.AddressCode;
                CNH.IsWholeSale = false;
                CNH.Salesman = IBTH.UserName;
                CNH.Warehouse = "NA";
                // The transfer's Vatable flag goes into NoVat, which the totals code reads as VAT
                // applying.
                CNH.NoVat = IBTH.Vatable;

                TaxInclusiveRetail = false;

                // Details insert.
                // The credit, the item must go back into acc. stock.
                // The Invoice Lines Insert
                IBTLines = new List<FeroxTransfers.TransfersIBTLine>();
                // Only lines whose on-hand plus consignment transfer quantity exceeds what was
                // already credited are offered.
                IBTLines = IBTH.TransfersIBTLines.Where(x => x.IBTNumber.Trim() == InvoiceNumber && (x.OHTransQty + x.ConsTransQty > x.CreditQty) ).ToList();
                CNLines = new List<CreditNoteLine>();                
                foreach (FeroxTransfers.TransfersIBTLine IBTLine in IBTLines)
                {
                    CNLine = new CreditNoteLine();
                    bsCreditNoteLine.AddNew();
                    CNLine = (CreditNoteLine)bsCreditNoteLine.Current;
                    CNLine.CreditNoteNumber = CreditNoteNumber;
                    CNLine.PartNumber = IBTLine.PartNumber;
                    CNLine.Description = IBTLine.IsAlias ? IBTLine.Description + " - " + IBTLine.Colour : IBTLine.Description;
                    // Example: 4 on hand plus 1 consignment minus 2 credited gives 3 open.
                    CNLine.InvoiceQty = IBTLine.OHTransQty + IBTLine.ConsTransQty - IBTLine.CreditQty;
                    CNLine.Quantity = 0;
                    CNLine.CreditQty = 0;
                    // Transfer cost plus tax, rounded to cents. Example: a unit cost of 100 at a
                    // TAX of 15 gives 115.00, which the retail branch of the totals code splits
                    // back into 100 and 15.
                    CNLine.Unit_Price = Math.Round((IBTLine.UnitCost * ((IBTLine.TAX / 100) + 1)), 2);
                    CNLine.Total = 0;
                    CNLine.Warehouse = IBTLine.Warehouse;
                    // Transfer lines carry "NA" as their serial, and ISerials is not filled here,
                    // so no serial rows are created for them.
                    CNLine.Serialnumber = "NA";
                    CNLine.TAX = IBTLine.TAX;
                    CNLine.IsAlias = IBTLine.IsAlias;
                    CNLine.Colour = IBTLine.Colour;
                    CNLine.Size = IBTLine.Size;
                    CNLine.AliasItemcode = IBTLine.AliasItemcode;                    
                }

                // Get Invoice Items serials to allow correct quantity credits.
                IBTSerialItem = new List<FeroxTransfers.TransfersIBTSerialNumber>();
                // Transfer serials are loaded into their own list, separate from ISerials.
                IBTSerialItem = TDB.TransfersIBTSerialNumbers.Where(x => x.IBTNumber.Trim() == InvoiceNumber).ToList();

                #region Divider_Remove

                if (CNH.IsWholeSale)
                {
                    lblRetail.Text = "WHOLESALE";
                }
                else
                {
                    lblRetail.Text = "RETAIL";
                }
                #endregion
            }
            else
            {
                XtraMessageBox.Show("Invoice Not Found! Please try again.", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Loads a stored note's header, lines and serials through a fresh context and binds them,
        /// then refreshes control visibility.
        /// </summary>
        private void ExistingCreditNote(string CreditNoteNumber)
        {
            // A new context replaces the one used for loading or saving, so the form reflects what
            // is stored now.
            db = new FeroxDataContext();
            
            //Credit Note Header
            CNH = new CreditNoteHeader();
            CNH = db.CreditNoteHeaders.Where(x => x.CreditNoteNumber.Trim() == CreditNoteNumber.Trim()).FirstOrDefault();
            // The header object itself becomes the binding source's data, replacing the type set
            // by the designer.
            bsCreditNoteHeader.DataSource = CNH;

            // Credit Note Line
            CNLines = new List<CreditNoteLine>();
            CNLines = db.CreditNoteLines.Where(x => x.CreditNoteNumber.Trim() == CreditNoteNumber.Trim()).ToList();
            bsCreditNoteLine.DataSource = CNLines;

            // Credit Note Serial
            CNSerials = new List<CreditNoteSerial>();
            CNSerials = db.CreditNoteSerials.Where(x => x.CreditNoteNumber.Trim() == CreditNoteNumber.Trim()).ToList();
            bsCreditNoteSerial.DataSource = CNSerials;
            
            // Button visibility is refreshed because IsNew and IsSaved decide which actions are
            // offered.
            SetupButtons();
        }
        #endregion

        #region Button_Setup

        private void SetupButtons()
        {           
            // Save and editing of credit quantities are shown only for a new, unsaved note.
            // Print, preview and e-mail are shown only for a stored or saved note.
            btnViewCust.Visible = ((IsNew == true) && (IsSaved == false)) ? true : false;            
            btnSave.Visible = ((IsNew == true) && (IsSaved == false)) ? true : false;
            btnEmail.Visible = ((IsNew == true) && (IsSaved == false)) ? false : true;                        
            btnNewTask.Visible = ((IsNew == true) && (IsSaved == false)) ? true : false;
            btnPreview.Visible = ((IsNew == true) && (IsSaved == false)) ? false : true;
            btnPrint.Visible = ((IsNew == true) && (IsSaved == false)) ? false : true;
            colCreditQty.OptionsColumn.AllowEdit = ((IsNew == true) && (IsSaved == false)) ? true : false;

            // The size column is shown only when aliases are enabled; nothing here hides it again.
            if (InventoryDLLINQ.IsAliasesEnabled())
            {
                colSize.Visible = true;
            }
            // Salesman changes are offered only to master users, and only on a note that is not
            // new.
            btnChangeSalesman.Visible = AllowSalesPersonChange && !IsNew ? true : false;
        }

        /// <summary>
        /// Creates a loyalty refund for the credit when the loyalty module is on and the source
        /// invoice has a loyalty transaction.
        /// </summary>
        private void ProcessLoyalty(string InvoiceNumber, string CreditNoteNumber)
        {
            if (ferox.PubClass.MyBonusM)
            {
                // The invoice number is checked both as given and with "9" appended, and the
                // transaction lookup below uses the same two forms.
                if (clsLoadTransaction.CheckInvoiceForTransaction(InvoiceNumber) || clsLoadTransaction.CheckInvoiceForTransaction(InvoiceNumber + "9"))
                {
                    MBTransaction MBT = new MBTransaction();

                    using (MyBonusDataContext MBdbc = new MyBonusDataContext())
                    {
                        MBT = MBdbc.MBTransactions.Where(x => x.InvoiceNumber.Trim() == InvoiceNumber.Trim() || x.InvoiceNumber.Trim() == InvoiceNumber.Trim() + "9").FirstOrDefault();

                        // WMAN and MYBO map to their communities; any other id keeps the current
                        // value of Comm.
                        switch (MBT.CommunityID)
                        {
                            case "WMAN":
                                Comm = clsLoadTransaction.Community.WOOLWORTHS;
                                break;
                            case "MYBO":
                                Comm = clsLoadTransaction.Community.MYBONUS;
                                break;
                        }

                        string CardNo = MBT.CardNumber;
                        //for old cards, just use cardnumber
                        CardNo = General.CleanNumber(CardNo);
                        // The cleaned card number is passed for both card arguments.
                        clsLoadTransaction.CreateRefundTransactionFromCreditNote(CreditNoteNumber, MBT.CustomerNumber, CardNo, CardNo, Comm);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Opens the salesman change dialog modally for this note, then reloads the note.
        /// </summary>
        private void btnChangeSalesman_Click(object sender, EventArgs e)
        {
            frmChangeSalesPersonN frm = new frmChangeSalesPersonN();
            frm.CurrentSalesPerson = CNH.Salesman;
            frm.TransactionNumber = CNH.CreditNoteNumber;
            frm.IsInvoice = false;
            frm.ShowDialog();
            // The reload rereads the header from the database, so the form shows the salesman
            // stored by the dialog.
            ExistingCreditNote(CNH.CreditNoteNumber);
        }        
    }
}
