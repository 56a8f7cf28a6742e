/*
 * Credits a closed invoice or stock transfer line by line. Loading copies each source line that
 * still has uncredited quantity into the line grid with a credit quantity of zero, and
 * SourceLineID ties every new grid line to its source row. The ItemChanged handler rebuilds line
 * totals, VAT and header totals as quantities are typed, and adds or drops serial rows.
 * btnSave_Click reads item, serial and customer details first, then writes everything inside
 * SharedTransaction.Run, and only after the commit marks the pool number used, offers a refund and
 * reverses loyalty. A new note reserves its number on Load, and FormClosing gives that number back
 * unless the note was saved.
 */
using DevExpress.Utils;
using MiraLin.Classes;
using MelvinixDataLib;
using MelvinixFAC;
using MelvinixFinance;
using MelvinixPrinting.Classes;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace MiraLin {

    /// <summary>
    /// Credit Note form
    /// </summary>
    public class frmCreditNoteN : DevExpress.XtraEditors.XtraForm, MiraLin.ICreditNoteForm {

        /// <summary>
        /// Pool slot paired with CreditNoteNumber. NewCreditNote splits it from the pool reply, a
        /// successful save replaces it when the number had to change, and FormClosing passes it
        /// back with the number when cancelling.
        /// </summary>
        public int PoolField;
        /// <summary>
        /// Holds the lines of a saved note opened by ExistingCreditNote; for a new note the lines
        /// live only in bsCreditNoteLine, and the load methods just reset this list.
        /// </summary>
        private List<CreditNoteLine> CNLines = new List<CreditNoteLine>();
        /// <summary>
        /// Serial rows on this credit note. The ItemChanged handler adds one when a serialised line
        /// first gets quantity 1 and removes it when the quantity drops to zero or below, always in
        /// step with bsCreditNoteSerial.
        /// </summary>
        private List<CreditNoteSerial> CNSerials = new List<CreditNoteSerial>();
        /// <summary>
        /// Serials on the source invoice. The ItemChanged handler manages serial rows only while
        /// this list has entries, and the save requires every credited serial to be found here; an
        /// IBT load never fills it.
        /// </summary>
        private List<InvoiceSerial> ISerials = new List<InvoiceSerial>();
        /// <summary>
        /// Invoice lines with uncredited quantity, kept so the save can find a credited line's cost
        /// price by ILineID.
        /// </summary>
        private List<InvoiceLine> ILines = new List<InvoiceLine>();
        private List<TransfersIBTLine> IBTLines = new List<TransfersIBTLine>();
        private List<TransfersIBTSerialNumber> IBTSerialItem = new List<TransfersIBTSerialNumber>();
        private List<Inventories.InventoryAliasList> InvAliases = new List<Inventories.InventoryAliasList>();
        private List<Users.WarehouseList> WHList = new List<Users.WarehouseList>();
        /// <summary>
        /// Maps each grid line object to the ILineID or IBT line ID it was copied from. The save
        /// refuses any credited line missing here, and it uses the ID to add the credited quantity
        /// against that exact source row.
        /// </summary>
        private Dictionary<CreditNoteLine, int> SourceLineID = new Dictionary<CreditNoteLine, int>();
        /// <summary>
        /// Context for invoice reads and credit note inserts; NewCreditNote and ExistingCreditNote
        /// replace it with a fresh one.
        /// </summary>
        private MelvinixDataContext db = new MelvinixDataContext();
        private CreditNoteHeader CNH = new CreditNoteHeader();
        private CreditNoteLine CNLine = new CreditNoteLine();
        private CreditNoteSerial CNSerialLine = new CreditNoteSerial();
        /// <summary>
        /// Separate context used only by LoadIBTDetail for the transfer header, lines and serials.
        /// </summary>
        private MelvinixDataContext TDB = new MelvinixDataContext();
        private TransfersIBTHeader IBTH = new TransfersIBTHeader();
        /// <summary>
        /// Number reserved for a new note, or the number to open. btnSave_Click works on a local
        /// copy and writes it back here only after a committed save, so after a failed save this
        /// still holds the number reserved on load.
        /// </summary>
        public string CreditNoteNumber = string.Empty;
        /// <summary>
        /// Set only after a committed save; it stops recalculation, blocks a second save and stops
        /// FormClosing from giving the number back.
        /// </summary>
        public bool IsSaved;
        /// <summary>
        /// IsFromInvoice and IsFromIBT are set by the opener before Show. NewCreditNote takes the
        /// invoice branch first when both are true, and shows the find-invoice controls when
        /// neither is.
        /// </summary>
        public bool IsFromInvoice;
        public bool IsFromIBT;
        public double InvoiceAmount;
        /// <summary>
        /// True makes Load reserve a number and start a blank note; false makes Load open
        /// CreditNoteNumber as a saved note.
        /// </summary>
        public bool IsNew = true;
        public string UserDefaultWH = string.Empty;
        public string CustomerNumber = string.Empty;
        public string InvoiceNumber = string.Empty;
        private GenPrinting.ReportCustomer Cust = new GenPrinting.ReportCustomer();
        /// <summary>
        /// Loyalty community chosen in ProcessLoyalty; it keeps its last value between calls.
        /// </summary>
        private MelvinixMyBonus.clsLoadTransaction.Community Comm;
        public string DefaultBranchCode;
        public bool UseAddress2;
        /// <summary>
        /// Stays NA unless branches are enabled at Load; it is written on the payment row.
        /// </summary>
        private string BranchCode = "NA";

        #region ICreditNote Implementation

        /// <summary>
        /// The interface members forward to the public fields of the same name, so setting a value
        /// through ICreditNoteForm or directly has the same effect.
        /// </summary>
        string ICreditNoteForm.CreditNoteNumber
        {
            get
            {
                return CreditNoteNumber;
            }
            set
            {
                CreditNoteNumber = value;
            }
        }

        bool ICreditNoteForm.IsFromInvoice
        {
            get
            {
                return IsFromInvoice;
            }
            set
            {
                IsFromInvoice = value;
            }
        }

        bool ICreditNoteForm.IsNew
        {
            get
            {
                return IsNew;
            }
            set
            {
                IsNew = value;
            }
        }

        /// <summary>
        /// Shows the form modelessly through the base class.
        /// </summary>
        void ICreditNoteForm.Show() {
            base.Show();
        }
        #endregion
        /// <summary>
        /// The ItemChanged hook can only be attached after InitializeComponent has created
        /// bsCreditNoteLine; it fires when a bound line changes and drives every live total.
        /// </summary>
        public frmCreditNoteN() {
            InitializeComponent();
            this.bsCreditNoteLine.CurrencyManager.ItemChanged += CurrencyManager_ItemChanged;
            // Mono's CurrencyManager raises ItemChanged only for whole-list changes: a changed line reaches the handler here,
            // and the header totals it sets are shown again.
            this.bsCreditNoteLine.ListChanged += (s, e) => { if (e.ListChangedType == ListChangedType.ItemChanged) { CurrencyManager_ItemChanged(s, (ItemChangedEventArgs)Activator.CreateInstance(typeof(ItemChangedEventArgs), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[] { e.NewIndex }, null)); bsCreditNoteHeader.ResetBindings(false); } };
        }

        private int SelectedRow;
        /// <summary>
        /// Reads the user's default warehouse and name, lets master users change the salesman, and
        /// takes branch details only when branches are enabled. It then either reserves a number
        /// and starts a new note or opens the saved one, and finally sets which buttons show.
        /// </summary>
        private void frmCreditNoteN_Load(object sender, EventArgs e) {
            UserDefaultWH = melvinix.PubClass.PMyDefaultWH;
            UserName = melvinix.PubClass.PUserName;
            AllowSalesPersonChange = melvinix.PubClass.IsMaster;
            if (InventoryDLLINQ.IsBranchesEnabled() == true) {
                BranchCode = InventoryDLLINQ.GetWarehouseBranchCode(melvinix.PubClass.PMyDefaultWH);
                DefaultBranchCode = LookupLists.GetUserDefaultBranchCode();
                UseAddress2 = LookupLists.UseAddr2ForBranch(UserDefaultWH);
            }

            IsLocked = true;
            if (IsNew == true) {
                NewCreditNote();
            } else {
                ExistingCreditNote(CreditNoteNumber);
            }
            SetupButtons();
        }

        /// <summary>
        /// Set by GetAgeingPeriod when the invoice month lies before the first period.
        /// </summary>
        private bool PreviousYear;

        /// <summary>
        /// Runs on each change to a bound line and rebuilds every line and the header totals from
        /// the whole list, not only the changed line. An index of -1 is ignored. After a committed
        /// save IsSaved stops all recalculation. Any exception is caught and shown.
        /// </summary>
        private void CurrencyManager_ItemChanged(object sender, ItemChangedEventArgs e) {
            // Set when a serial line is zeroed because its FARegID is dispatched; the totals
            // already include that line, so Recalculate runs at the end to drop it.
            bool CreditLinesCleared = false;
            try {
                if (e.Index == -1) {
                    return;
                }

                if (IsSaved == false) {
                    // Lines are read from the binding source, so every row currently in the grid
                    // is counted.
                    List<CreditNoteLine> bsCreditLines = bsCreditNoteLine.List.OfType<CreditNoteLine>().ToList();
                    double SubTotal = 0;
                    double VAT = 0;
                    double Exclusive = 0;
                    bool NoVat = CNH.NoVat;
                    foreach (CreditNoteLine line in bsCreditLines) {
                        // A line taken back to zero or below drops its serial row from both the
                        // list and the serial grid, matched upper-cased and trimmed.
                        if (line.Quantity <= 0 && !string.IsNullOrWhiteSpace(line.Serialnumber)) {
                            CreditNoteSerial TmpCreditSerial = CNSerials.FirstOrDefault(x => x.SerialNumber.ToUpper().Trim() == line.Serialnumber.ToUpper().Trim());
                            if (TmpCreditSerial != null) {
                                CNSerials.Remove(TmpCreditSerial);
                                bsCreditNoteSerial.Remove(TmpCreditSerial);
                            }
                        }

                        if (line.Quantity > 0) {
                            // The credit quantity is capped at the uncredited quantity shown as
                            // Inv Qty; typing 5 on a line with 3 left sets it back to 3.
                            if (line.Quantity > line.InvoiceQty) {
                                line.Quantity = (double)line.InvoiceQty;
                            }

                            // The line total is unit price times credit quantity; Unit_Price
                            // already carries the invoice discount, so 3 at 90.00 gives 270.00.
                            double DisTotal = Convert.ToDouble(line.Unit_Price) * Convert.ToDouble(line.Quantity);
                            double CalcTax = Convert.ToDouble(line.TAX);
                            double Discounted_Total = 0.0;
                            Discounted_Total = DisTotal;
                            // This Total is what the grid column and its footer sum show.
                            line.Total = Discounted_Total;
                            double Tax = Convert.ToDouble(line.TAX);
                            double LinTotal = Convert.ToDouble(line.Total);
                            double LinVat = 0.0;
                            double LinExcl = 0.0;
                            // VAT split by pricing mode. Wholesale with NoVat true treats the
                            // total as exclusive and adds tax on top: 100.00 at 15 gives VAT
                            // 15.00. Retail with NoVat true treats the total as inclusive: 115.00
                            // at 15 gives 100.00 exclusive and 15.00 VAT. With NoVat false, in
                            // either mode, the whole total is exclusive and VAT is zero.
                            if (CNH.IsWholeSale == true) {
                                if (NoVat == true) {
                                    LinExcl = LinTotal;
                                    LinVat = LinTotal * (Convert.ToDouble(CalcTax) / 100);
                                } else {
                                    LinExcl = LinTotal;
                                    LinVat = 0;
                                }
                            } else if (NoVat == false) {
                                LinVat = 0;
                                LinExcl = LinTotal;
                            } else {
                                LinExcl = LinTotal / (CalcTax / 100 + 1);
                                LinVat = LinTotal - LinExcl;
                            }

                            SubTotal += LinExcl;
                            VAT += LinVat;
                            Exclusive += LinExcl;
                            // Serial rows are only managed when the source invoice has serials;
                            // IBT lines carry the serial NA and never reach this.
                            if (ISerials.Count > 0) {
                                if (!string.IsNullOrWhiteSpace(line.Serialnumber) && line.Serialnumber.Trim() != string.Empty) {
                                    bool SerialOnCredit = CNSerials.Any(x => x.SerialNumber.ToUpper().Trim() == line.Serialnumber.ToUpper().Trim());
                                    if (line.Quantity == 0 && SerialOnCredit == true) {
                                        CreditNoteSerial CNSerial = new CreditNoteSerial();
                                        CNSerial = CNSerials.Where(x => x.SerialNumber.ToUpper().Trim() == line.Serialnumber.ToUpper().Trim()).FirstOrDefault();
                                        CNSerials.Remove(CNSerial);
                                        bsCreditNoteSerial.Remove(CNSerial);
                                    } else if (line.Quantity == 1 && SerialOnCredit == false) {
                                        InvoiceSerial InvSerial = new InvoiceSerial();
                                        InvSerial = ISerials.Where(x => x.SerialNumber.ToUpper().Trim() == line.Serialnumber.ToUpper().Trim()).FirstOrDefault();
                                        if (clsFA.IsFADispatched(InvSerial.FARegID)) {
                                            DevExpress.XtraEditors.XtraMessageBox.Show($"This firearm, serial number : -{line.Serialnumber.ToUpper().Trim()} , has been DISPATCHED and a credit is not allowed! Please contact admin to resolve this!", "FA Dispatched", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            line.Quantity = 0;
                                            CreditLinesCleared = true;
                                        } else {
                                            // AddNew appends a row to the serial grid and Current
                                            // returns it, so the new serial is both shown and kept
                                            // in CNSerials; the serial is stored upper-cased and
                                            // trimmed.
                                            CNSerialLine = new CreditNoteSerial();
                                            bsCreditNoteSerial.AddNew();
                                            CNSerialLine = (CreditNoteSerial)bsCreditNoteSerial.Current;
                                            CNSerialLine.CreditNoteNumber = line.CreditNoteNumber;
                                            CNSerialLine.PartNumber = InvSerial.PartNumber;
                                            CNSerialLine.SerialNumber = InvSerial.SerialNumber.ToUpper().Trim();
                                            CNSerialLine.Warehouse = InvSerial.Warehouse;
                                            CNSerials.Add(CNSerialLine);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Exclusive always equals SubTotal, and Inclusive is Exclusive plus VAT minus
                    // Rounding. Rounding holds the invoice rounding negated, so an invoice
                    // rounding of 0.02 gives 100.00 + 15.00 - (-0.02) = 115.02.
                    VAT = Math.Round(VAT, 2);
                    Exclusive = Math.Round(SubTotal, 2);
                    double TotalInclusive = Exclusive + VAT - Rounding;
                    CNH.SubTotal = Math.Round(SubTotal, 2);
                    CNH.Exclusive = Math.Round(Exclusive, 2);
                    CNH.VAT = Math.Round(VAT, 2);
                    CNH.Rounding = Math.Round(Rounding, 2);
                    CNH.Inclusive = Math.Round(TotalInclusive, 2);
                    // Refreshes the grid footer sum of Total.
                    gVCreditLines.UpdateTotalSummary();
                    if (CreditLinesCleared == true) {
                        Recalculate();
                    }
                }
            }
            catch (Exception ex) {
                DevExpress.XtraEditors.XtraMessageBox.Show("The credit totals could not be calculated: " + ex.Message, "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds line and header totals with the same capping and VAT rules as the ItemChanged
        /// handler, but never touches serial rows; it runs after a dispatched serial's line has
        /// been zeroed so that line leaves the totals.
        /// </summary>
        private void Recalculate() {
            var bsCreditLines = bsCreditNoteLine.List.OfType<CreditNoteLine>().ToList();
            double SubTotal = 0;
            double VAT = 0;
            double Exclusive = 0;
            bool NoVat = CNH.NoVat;
            foreach (CreditNoteLine line in bsCreditLines) {
                if (line.Quantity > 0) {
                    if (line.Quantity > line.InvoiceQty) {
                        line.Quantity = (double)line.InvoiceQty;
                    }

                    double DisTotal = Convert.ToDouble(line.Unit_Price) * Convert.ToDouble(line.Quantity);
                    double CalcTax = Convert.ToDouble(line.TAX);
                    double Discounted_Total = 0.0;
                    Discounted_Total = DisTotal;
                    line.Total = Discounted_Total;
                    double Tax = Convert.ToDouble(line.TAX);
                    double LinTotal = Convert.ToDouble(line.Total);
                    double LinVat = 0.0;
                    double LinExcl = 0.0;
                    if (CNH.IsWholeSale == true) {
                        if (NoVat == true) {
                            LinExcl = LinTotal;
                            LinVat = LinTotal * (Convert.ToDouble(CalcTax) / 100);
                        } else {
                            LinExcl = LinTotal;
                            LinVat = 0;
                        }
                    } else if (NoVat == false) {
                        LinVat = 0;
                        LinExcl = LinTotal;
                    } else {
                        LinExcl = LinTotal / (CalcTax / 100 + 1);
                        LinVat = LinTotal - LinExcl;
                    }

                    SubTotal += LinExcl;
                    VAT += LinVat;
                    Exclusive += LinExcl;
                }
            }

            VAT = Math.Round(VAT, 2);
            Exclusive = Math.Round(SubTotal, 2);
            double TotalInclusive = Exclusive + VAT - Rounding;
            CNH.SubTotal = Math.Round(SubTotal, 2);
            CNH.Exclusive = Math.Round(Exclusive, 2);
            CNH.VAT = Math.Round(VAT, 2);
            CNH.Rounding = Math.Round(Rounding, 2);
            CNH.Inclusive = Math.Round(TotalInclusive, 2);
            gVCreditLines.UpdateTotalSummary();
        }
        /// <summary>
        /// Rounds num to the nearest multiple of nearest: 12.37 with 0.05 is 247.4 steps, rounded
        /// to 247, giving 12.35. Math.Round on a double rounds an exact half to the even count.
        /// </summary>
        public double roundnum(double num, double nearest) {
            return Math.Floor(Math.Round(num / nearest)) * nearest;
        }

        /// <summary>
        /// SelectAll is posted with BeginInvoke so it runs after the editor has opened, and a typed
        /// quantity replaces the old one.
        /// </summary>
        private void gVCreditLines_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e) {
            this.BeginInvoke(new Action(() => gVCreditLines.ActiveEditor.SelectAll()));
        }

        /// <summary>
        /// Enter in the find box runs the same search as the Find Invoice button.
        /// </summary>
        private void txtFindInvoice_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '\r') {
                btnFindInvoice_Click(null, null);
            }
        }

        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        // Tracks whether the new credit note's number has been given back, so the
        // close handler cannot cancel the same number a second time.
        private bool NumberGivenBack;
        /// <summary>
        /// Set when the save transaction fails; from then this form refuses to save again, and
        /// closing it gives the number back.
        /// </summary>
        private bool SaveFailed;

        /// <summary>
        /// Gives back the number of an unsaved new note. Nothing happens once the note is saved,
        /// for an opened saved note, after the number was already returned, or when no number was
        /// reserved. Only a user close asks first, and No keeps the form open; any other close
        /// reason returns the number without asking.
        /// </summary>
        private void frmCreditNoteN_FormClosing(object sender, FormClosingEventArgs e) {
            if (IsSaved == true || IsNew == false || NumberGivenBack == true || string.IsNullOrEmpty(CreditNoteNumber) == true) {
                return;
            }

            if (e.CloseReason == CloseReason.UserClosing && DevExpress.XtraEditors.XtraMessageBox.Show("New Credit Note not saved! Do you want to cancel this Credit Note?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) {
                e.Cancel = true;
                return;
            }

            NumberPool.CancelPoolNumber(CreditNoteNumber, PoolField, NumberPool.NumberType.CreditNotes);
            NumberGivenBack = true;
        }

        /// <summary>
        /// Maps the invoice date to a two-character ageing bucket from its month offset to the
        /// first period. With PThisPeriod 6 and an invoice two months after the first period, diff
        /// is 2, diff + 1 is 3, x is 3 and the bucket is 04. An invoice in the current period gives
        /// 01, one before the first period's month gives 05, and five or more periods back is
        /// capped at 05.
        /// </summary>
        private string GetAgeingPeriod(DateTime invoiceDate) {
            var diff = DateAndTime.DateDiff("m", melvinix.PubClass.PFirstPeriod, invoiceDate.ToShortDateString(), FirstDayOfWeek.System, FirstWeekOfYear.System);
            // PreviousYear is true when diff + 1 is below 1, that is when the invoice month is
            // before the first period.
            PreviousYear = (diff + 1) < 1;
            string Age;
            if ((diff + 1).ToString() == melvinix.PubClass.PThisPeriod) {
                Age = "1";
            } else if ((diff + 1) < 1) {
                Age = "5";
            } else {
                int x = Convert.ToInt32(melvinix.PubClass.PThisPeriod) - Convert.ToInt32(diff + 1);
                Age = x >= 5 ? "5" : x == 0 ? "1" : (x + 1).ToString();
            }

            // Single-digit buckets are zero-padded, so 4 becomes 04 and the save reads the
            // Ageing04 amount.
            return Age.Length >= 2 ? Age : "0" + Age;
        }

        /// <summary>
        /// Saves in three stages. Checks and reads come first and can return without writing
        /// anything. The transaction then writes the note with its stock, serial and account
        /// effects, and on any exception shows the error, sets SaveFailed and disables Save. Steps
        /// after the commit, such as the number pool, audit, refund and loyalty, each report their
        /// own failure without touching the saved note.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {
            // A note is required before anything else, even on an already saved note.
            if (meNotes.Text == string.Empty) {
                DevExpress.XtraEditors.XtraMessageBox.Show("Please add a Note!", "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (IsSaved == true) {
                return;
            }

            if (SaveFailed == true) {
                DevExpress.XtraEditors.XtraMessageBox.Show("This credit note could not be saved earlier. Close it (its number is given back) and capture it again.", "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Validate and EndEdit push any cell still being edited into the bound objects, so a
            // quantity typed without leaving the cell is counted; CNH is then re-read from the
            // binding source.
            this.Validate();
            bsCreditNoteHeader.EndEdit();
            bsCreditNoteLine.EndEdit();
            bsCreditNoteSerial.EndEdit();
            CNH = (CreditNoteHeader)bsCreditNoteHeader.Current;

            // The lines that carry a quantity are the credit, and a serial belongs with one of
            // those lines. The credit amount and what goes back against the invoice count from
            // the same set.
            List<CreditNoteLine> CreditLines = bsCreditNoteLine.OfType<CreditNoteLine>().Where(x => x.Quantity > 0).ToList();
            // A serial row counts only when a credited line carries the same serial, compared
            // upper-cased and trimmed, so rows left over from a line set back to zero are not
            // saved; a null SerialNumber compares as empty.
            List<CreditNoteSerial> CreditSerials = bsCreditNoteSerial.OfType<CreditNoteSerial>().Where(s => CreditLines.Any(l => !string.IsNullOrWhiteSpace(l.Serialnumber) && l.Serialnumber.ToUpper().Trim() == (s.SerialNumber ?? "").ToUpper().Trim())).ToList();
            // Blocks a note with no credited lines, or one whose inclusive total rounds to zero or
            // less.
            if (CreditLines.Count == 0 || Math.Round(Convert.ToDouble(CNH.Inclusive), 2) <= 0) {
                DevExpress.XtraEditors.XtraMessageBox.Show("You cannot save a Credit Note without a Credit Amount! Enter the quantity to credit on at least one line.", "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Every credit line must tie back to the invoice line it credits.
            if (CreditLines.Any(l => !SourceLineID.ContainsKey(l))) {
                DevExpress.XtraEditors.XtraMessageBox.Show("A line on this credit note doesn't come from the invoice. Close the credit note and capture it again.", "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (DevExpress.XtraEditors.XtraMessageBox.Show("Continue to save this Credit Note?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) {
                return;
            }

            // Shadows the field of the same name. The transaction may move the note to another
            // number, and the field is updated only after the commit, so after a failed save
            // FormClosing still returns the originally reserved number.
            string CreditNoteNumber = CNH.CreditNoteNumber;
            string NumberUsed = CreditNoteNumber;
            string WorkInvoiceNumber = CNH.InvoiceNumber;
            // NumberSlot follows the number if the transaction has to take a new one;
            // WorkInclusive is the amount used for journal, payment, ageing and credit balance.
            int NumberSlot = PoolField;
            double WorkInclusive = Convert.ToDouble(CNH.Inclusive);

            // The ageing period depends on the invoice date, not on today.
            string AgeingPeriod = GetAgeingPeriod(this.InvoiceDate);

            // Item, serial and customer details are read before the transaction, once per item
            // and once per serial.
            Dictionary<string, bool> NonStock = new Dictionary<string, bool>();
            // Holds components only for items that GetInventoryBOM reports as assemblies; the
            // transaction looks them up with TryGetValue, so an item missing here puts back no
            // components.
            Dictionary<string, List<InventoryAssembly>> Assemblies = new Dictionary<string, List<InventoryAssembly>>();
            // SerialFARegID is keyed by the upper-cased trimmed serial, and FADispatched only by
            // non-zero IDs, so any lookup into FADispatched must first rule out zero.
            Dictionary<string, int> SerialFARegID = new Dictionary<string, int>();
            Dictionary<int, bool> FADispatched = new Dictionary<int, bool>();
            Dictionary<string, bool> HasVarCost = new Dictionary<string, bool>();
            double AgeingBalance = 0;
            double CreditLimit = 0;
            double CurrentBalance = 0;
            // The credit balance is only touched when the credit balance check is enabled and the
            // note is not Cash.
            bool UpdateCreditBalance = melvinix.PubClass.EnableCreditBalanceCheck && CNH.AccountNumber != "Cash";
            try {
                // Each item is looked up once, however many credited lines carry it.
                bool VarCost = Inventories.IsInvVarCostEnabled();
                foreach (CreditNoteLine line in CreditLines) {
                    string ItemCode = line.PartNumber;
                    if (!NonStock.ContainsKey(ItemCode)) {
                        NonStock[ItemCode] = InventoryDL.GetInventoryNonStock(ItemCode, null);
                        if (InventoryDL.GetInventoryBOM(ItemCode)) {
                            Assemblies[ItemCode] = InventoryDLLINQ.GetInventoryAssemblyItems(ItemCode);
                        }

                        if (VarCost) {
                            using (MelvinixDataContext conn = new MelvinixDataContext()) {
                                // Var cost rows are matched on the item code upper-cased and
                                // trimmed, through a short-lived context.
                                HasVarCost[ItemCode] = conn.InventoryVarCosts.Any(x => x.PartNumber.ToUpper().Trim() == ItemCode.ToUpper().Trim());
                            }
                        } else {
                            HasVarCost[ItemCode] = false;
                        }
                    }
                }

                foreach (CreditNoteSerial ser in CreditSerials) {
                    string Serial = ser.SerialNumber.ToUpper().Trim();
                    InvoiceSerial InvSerial = ISerials.Where(x => x.SerialNumber.ToUpper().Trim() == Serial).FirstOrDefault();
                    // A credited serial missing from the invoice stops the save here, before any
                    // write, through the catch below.
                    if (InvSerial == null) {
                        throw new InvalidOperationException($"Serial number {ser.SerialNumber} is not on invoice {WorkInvoiceNumber}.");
                    }

                    // A FARegID of 0 means no record, and no dispatch lookup is made for it.
                    int FARegID = Convert.ToInt32(InvSerial.FARegID);
                    SerialFARegID[Serial] = FARegID;
                    if (FARegID != 0 && !FADispatched.ContainsKey(FARegID)) {
                        FADispatched[FARegID] = FirearmsDL.IsFADispatched(FARegID);
                    }
                }

                // Consignment notes post no ageing, so the bucket balance is only read for other
                // notes.
                if (CNH.IsConsignment != true) {
                    AgeingBalance = FinancialDL.GetAgeingPeriodAmount(CNH.CustomerNumber, "Ageing" + AgeingPeriod);
                }

                if (UpdateCreditBalance) {
                    CreditLimit = CustomerCommDL.GetCustCreditLimit(CNH.CustomerNumber.Trim());
                    CurrentBalance = CustomerCommDL.GetCustCreditBalance(CNH.CustomerNumber.Trim());
                }
            } catch (Exception ex) {
                // Nothing has been written yet, so returning leaves the database unchanged and
                // Save still usable.
                DevExpress.XtraEditors.XtraMessageBox.Show("The credit note was not saved: its item, serial or customer details could not be read.\r\n\r\n" + ex.Message, "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try {
                // Everything in this callback shares the connection conn. The header, lines and
                // serials go through db, which is handed to SharedTransaction.Run, while the lock,
                // the number check and the CreditQty updates use TxDb built on conn. Any exception
                // thrown inside ends the whole save in the catch below.
                SharedTransaction.Run(this.db, conn => {
                    using (MelvinixDataContext TxDb = new MelvinixDataContext(conn)) {
                        // Serialised so that another till cannot take the same number.
                        var r = TxDb.ExecuteQuery<int>("DECLARE @r int; EXEC @r = sp_getapplock @Resource = {0}, @LockMode = 'Exclusive', @LockOwner = 'Transaction', @LockTimeout = 20000; SELECT @r;", "Melvinix.NewCreditNoteHeader");
                        // sp_getapplock returns a negative value when the lock is not granted
                        // within the 20000 ms timeout; with LockOwner Transaction the lock is held
                        // until the transaction ends.
                        if (r.Single() < 0) {
                            throw new TimeoutException("Another till is busy saving a credit note. Please try again.");
                        }

                        // Replaces the number until no saved header has it, each time taking the
                        // next number and its slot from the pool on the same connection.
                        while (TxDb.ExecuteQuery<int>("SELECT COUNT(*) FROM CreditNoteHeader WHERE CreditNoteNumber = {0}", CreditNoteNumber).Single() > 0) {
                            String[] numberResults = NumberPool.GetNextItemNumber(NumberPool.NumberType.CreditNotes, conn).Split(new Char[] { ',' });
                            CreditNoteNumber = numberResults[0];
                            NumberSlot = Convert.ToInt32(numberResults[1]);
                        }

                        // When the number changed, the header, credited lines and credited serials
                        // are all renumbered before insert, so every row carries the final number.
                        if (CNH.CreditNoteNumber != CreditNoteNumber) {
                            CNH.CreditNoteNumber = CreditNoteNumber;
                            foreach (CreditNoteLine l in CreditLines) {
                                l.CreditNoteNumber = CreditNoteNumber;
                            }
                            foreach (CreditNoteSerial s in CreditSerials) {
                                s.CreditNoteNumber = CreditNoteNumber;
                            }
                        }
                        // The header is submitted on its own before any line or serial is
                        // inserted.
                        db.CreditNoteHeaders.InsertOnSubmit(CNH);
                        db.SubmitChanges();

                        foreach (CreditNoteLine line in CreditLines) {
                            CNLine = line;
                            // Descriptions longer than 49 characters keep only their first 49.
                            if (CNLine.Description.Length > 49) {
                                CNLine.Description = CNLine.Description.Substring(0, 49);
                            }

                            // CreditQty stores the credited quantity as a decimal.
                            CNLine.CreditQty = Convert.ToDecimal((double)CNLine.Quantity);
                            db.CreditNoteLines.InsertOnSubmit(CNLine);
                            db.SubmitChanges();

                            string InvPartCode = line.PartNumber;
                            double LineQty = Convert.ToDouble(line.Quantity);
                            double TotalValue = Convert.ToDouble(line.Total);
                            string Warehouse = line.Warehouse;
                            // Every credited line has an entry here, checked before the
                            // confirmation prompt.
                            int SourceID = SourceLineID[line];

                            // A transfer has no invoice line, so no cost price is found and no var
                            // cost is added.
                            var sourceLine = IsFromIBT ? null : ILines.FirstOrDefault(x => x.ILineID == SourceID);
                            // Non-stock items skip all warehouse updates. The warehouse record is
                            // ensured before its on-hand quantity is raised, the alias warehouse
                            // likewise for alias lines, and the item totals are then refreshed
                            // from the warehouses.
                            if (!NonStock[InvPartCode]) {
                                InventoryDL.EnsureInventoryWarehouse(InvPartCode, Warehouse, conn);
                                if (CNLine.IsAlias == true) {
                                    InventoryAliasDL.EnsureAliasWarehouse(CNLine.AliasItemcode, Warehouse, conn);
                                }

                                InventoryDL.UpdateInventoryWarehouseQtyOH(InvPartCode, LineQty, Warehouse, "+", "Credit Note", conn);
                                if (CNLine.IsAlias == true) {
                                    Inventories.UpdateAliasOHReceived(CNLine.AliasItemcode, LineQty, Warehouse, conn);
                                }

                                InventoryDL.UpdateInventoryQtyFromWarehouse(InvPartCode, "Credit Note", conn);
                                // A var cost entry is added only when the item uses var costs and
                                // the source invoice line has a positive cost price.
                                if (HasVarCost[InvPartCode] && sourceLine != null && Convert.ToDouble(sourceLine.CostPrice) > 0) {
                                    Inventories.InsertInvVarCost(InvPartCode, Convert.ToDouble(sourceLine.CostPrice), (decimal)LineQty, conn);
                                }
                            }

                            // The credited quantity goes back against the line it came from, so a
                            // second credit note against the same invoice cannot credit it again.
                            int credited = IsFromIBT ? TxDb.ExecuteCommand("UPDATE TransfersIBTLines SET CreditQty = CreditQty + {0} WHERE ID = {1} AND OHTransQty + ConsTransQty - CreditQty >= {0} - 0.0001", LineQty, SourceID) : TxDb.ExecuteCommand("UPDATE InvoiceLine SET CreditQty = CreditQty + {0} WHERE ILineID = {1} AND Quantity - CreditQty >= {0} - 0.0001", LineQty, SourceID);
                            // The UPDATE only matches when the uncredited quantity still covers
                            // the credit, within 0.0001. With 5 sold and 3 credited, crediting 2
                            // tests 2 >= 1.9999 and succeeds; crediting 3 tests 2 >= 2.9999,
                            // changes no row and throws, ending the whole save.
                            if (credited != 1) {
                                throw new InvalidOperationException($"{InvPartCode.Trim()} {(line.Description ?? "").Trim()}: only part of this quantity, or none, is still uncredited on {(IsFromIBT ? "IBT " : "invoice ")}{WorkInvoiceNumber}. Another credit note may have credited it since this one was opened.");
                            }

                            // Assembly components go back by component quantity times credited
                            // quantity, so 2 per unit and 3 credited gives 6, each with an ASS ADJ
                            // inventory transaction; this runs whether or not the parent item is
                            // non-stock.
                            if (Assemblies.TryGetValue(InvPartCode, out List<InventoryAssembly> AssComponents)) {
                                foreach (InventoryAssembly ass in AssComponents) {
                                    double AssQty = Convert.ToDouble(ass.Qty * line.Quantity);
                                    InventoryDL.EnsureInventoryWarehouse(ass.PartNumber, ass.WareHouse, conn);
                                    InventoryDL.UpdateInventoryWarehouseQtyOH(ass.PartNumber, AssQty, ass.WareHouse, "+", "Credit Note", conn);
                                    InventoryDL.UpdateInventoryQtyFromWarehouse(ass.PartNumber, "Credit Note", conn);
                                    InventoryDL.InsertInventoryTransaction(ass.WareHouse, ass.PartNumber, AssQty, "ASS ADJ", "Credit Ass Item", conn, CreditNoteNumber);
                                }
                            }

                            // Consignment notes also record each credited line in the customer
                            // consignments.
                            if (CNH.IsConsignment == true) {
                                CustConsignments.InsertCustConsignments(CNH.CreditNoteNumber, CustConsignments.DocType.Credit, CNLine.PartNumber, LineQty, (double)CNLine.Unit_Price, TotalValue, "NONE", CNH.CustomerNumber, CNLine.Warehouse, 0, "", CNLine.AliasItemcode, conn);
                            }
                        }

                        foreach (CreditNoteSerial Serial in CreditSerials) {
                            CNSerialLine = Serial;
                            db.CreditNoteSerials.InsertOnSubmit(CNSerialLine);
                            db.SubmitChanges();
                            string ItemCode = CNSerialLine.PartNumber;
                            string WareHouse = CNSerialLine.Warehouse;
                            // The key is normalised the same way as when the dictionary was
                            // filled.
                            int FARegID = SerialFARegID[CNSerialLine.SerialNumber.ToUpper().Trim()];
                            // FADispatched is only read for a non-zero FARegID; a dispatched FA
                            // serial is still credited, but its FA records and serial status stay
                            // as they are.
                            bool FADisp = FARegID != 0 && FADispatched[FARegID];
                            // Clears the invoice number on both FA records, stamped with the
                            // current time.
                            if (FARegID != 0 && FADisp == false) {
                                FirearmsDL.UpdateInvNoAndDateFALL(string.Empty, DateTime.Now, FARegID, conn);
                                FirearmsDL.UpdateInvNoAndDateFARetFA(string.Empty, DateTime.Now, FARegID, conn);
                            }

                            // Logs a Credit serial transaction under the final number, then
                            // removes the serial from the invoice's serial list.
                            InvoiceDL.SerialTransactionInsert(WareHouse, CNSerialLine.SerialNumber.ToUpper().Trim(), InvoiceDL.TransType.Credit, ItemCode, melvinix.PubClass.PUserName, CreditNoteNumber, conn);
                            InvoiceDL.InvoiceSerialDelete(WorkInvoiceNumber, ItemCode, CNSerialLine.SerialNumber, conn);
                            // Unless dispatched, the serial's object type becomes CreditNote, by
                            // FARegID when it has one and otherwise by item code and serial.
                            if (FADisp == false) {
                                if (FARegID != 0) {
                                    InventoryDL.UpdateInvSerialNumObjectTypeFA(string.Empty, InventoryDL.ObjectType.CreditNote, FARegID, conn);
                                } else {
                                    InventoryDL.UpdateNonFirearmSerialDispatch(string.Empty, InventoryDL.ObjectType.CreditNote, false, ItemCode, CNSerialLine.SerialNumber, conn);
                                }
                            }
                        }

                        // One journal line per credit note, whatever the account.
                        if (CNH.IsConsignment == true) {
                            // A consignment credit posts a zero-amount Cons Credit journal line.
                            FinancialDLLinq.InsertCustJournal(CNH.CustomerNumber, DateTime.Now, "Cons Credit", CreditNoteNumber, 0, WorkInvoiceNumber, "", 0, melvinix.PubClass.PUserName, false, conn);
                        } else {
                            // Other notes post the inclusive amount as a negative: a 115.00 note
                            // posts -115.00 against the invoice number.
                            FinancialDLLinq.InsertCustJournal(CNH.CustomerNumber, DateTime.Now, "Credit", CreditNoteNumber, -WorkInclusive, WorkInvoiceNumber, "", 0, melvinix.PubClass.PUserName, false, conn);
                        }

                        // PaymentInserted starts true, so a note paid neither Cash nor Account,
                        // such as an IBT note with NA, inserts no payment and passes the check
                        // below.
                        bool PaymentInserted = true;
                        // Cash posts a negative payment of the full amount; Account posts zero for
                        // a consignment note and the negative amount otherwise.
                        if (CNH.AccountNumber == "Cash") {
                            PaymentInserted = FinancialDLLinq.InsertCustPayment(CreditNoteNumber, DateTime.Now, CNH.CustomerNumber.Trim(), CNH.CustomerName ?? "", "", "", melvinix.PubClass.PUserName, -WorkInclusive, 0, 0, 0, 0, 0, 0, CreditNoteNumber, 0, "Credit Note", 0, melvinix.PubClass.TillName, melvinix.PubClass.CashDrawer, "0", 0, "", BranchCode, conn);
                        } else if (CNH.AccountNumber == "Account") {
                            if (CNH.IsConsignment == true) {
                                PaymentInserted = FinancialDLLinq.InsertCustPayment(CreditNoteNumber, DateTime.Now, CNH.CustomerNumber.Trim(), CNH.CustomerName ?? "", "", "", melvinix.PubClass.PUserName, 0, 0, 0, 0, 0, 0, 0, CreditNoteNumber, 0, "Cons Credit Note", 0, melvinix.PubClass.TillName, melvinix.PubClass.CashDrawer, "0", 0, "", BranchCode, conn);
                            } else {
                                PaymentInserted = FinancialDLLinq.InsertCustPayment(CreditNoteNumber, DateTime.Now, CNH.CustomerNumber.Trim(), CNH.CustomerName ?? "", "", "", melvinix.PubClass.PUserName, -WorkInclusive, 0, 0, 0, 0, 0, 0, CreditNoteNumber, 0, "Acc Credit Note", 0, melvinix.PubClass.TillName, melvinix.PubClass.CashDrawer, "0", 0, "", BranchCode, conn);
                            }
                        }
                        // A payment already saved under this number stops the save.
                        if (PaymentInserted == false) {
                            throw new InvalidOperationException($"A payment for credit note {CreditNoteNumber} is already saved, so it was not saved again.");
                        }

                        // Only the ageing that the invoice carried is taken off again, and never below zero.
                        if (CNH.IsConsignment != true) {
                            // With 80.00 in the bucket a 100.00 credit deducts 80.00, with -5.00
                            // it deducts 0, and with 150.00 it deducts 100.00.
                            double AgeingDeduction = AgeingBalance >= WorkInclusive ? WorkInclusive : AgeingBalance > 0 ? AgeingBalance : 0;
                            FinancialDL.UpdateCustAgeingPeriod(CNH.CustomerNumber, AgeingDeduction, "-", AgeingPeriod, conn);
                        }

                        if (UpdateCreditBalance) {
                            // The balance read before the transaction is raised by the credit and
                            // rounded: 1200.50 plus 99.99 stores 1300.49, passed along with the
                            // credit limit.
                            double newCustBalance = Math.Round(CurrentBalance + WorkInclusive, 2);
                            CustomerCommDL.UpdateCustCreditBalance(CNH.CustomerNumber.Trim(), newCustBalance, CreditLimit, conn);
                        }
                    }
                }, 120);
            }
            catch (Exception ex) {
                // The bound header and lines may already carry a renumbered number, and SaveFailed
                // blocks any further save from this form.
                SaveFailed = true;
                btnSave.Enabled = false;
                DevExpress.XtraEditors.XtraMessageBox.Show($"The credit note was not saved, and none of its stock, serial or account changes were kept.\r\n\r\nClose it (its number is given back) and capture it again.\r\n\r\n" + ex.Message, "Error Saving Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only after the commit does the form take the final number and slot, so FormClosing
            // no longer gives anything back.
            IsSaved = true;
            IsNew = false;
            this.CreditNoteNumber = CreditNoteNumber;
            this.PoolField = NumberSlot;
            try {
                // The final number is marked used in its slot and the pool is topped up, both
                // outside the transaction.
                NumberPool.SetAsUsedPoolNumber(CreditNoteNumber, NumberSlot, NumberPool.NumberType.CreditNotes);
                NumberPool.CheckPool(NumberPool.PrefixField.CreditNotesPrefix, NumberPool.NumberField.CreditNotesNumber, NumberPool.NumberType.CreditNotes);
                AuditTrail AuditTrail = new AuditTrail();
                AuditTrail.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Credits, AuditTrail.ActionType.CreditNoteCreate, CreditNoteNumber, AuditTrail.ObjectType.Invoice, WorkInvoiceNumber, "", WorkInclusive.ToString("0.00"), $"Credit note for {(IsFromIBT ? "IBT " : "invoice ")}{WorkInvoiceNumber}: {CreditLines.Count.ToString()} line(s)");
                // Tells the user when the note was saved under another number than the one shown
                // on load.
                if (CreditNoteNumber != NumberUsed) {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Another credit note was saved with this number meanwhile, so this one was saved as " + CreditNoteNumber + ".", "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            } catch (Exception ex) {
                // The credit note is saved: a failure here only concerns the number pool and the audit trail.
                DevExpress.XtraEditors.XtraMessageBox.Show($"The credit note is saved, but a step after saving failed:\r\n{ex.Message}", "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            bool refundFormShown = false;
            double refundDue = 0;
            // Only Cash and Account notes can be refunded; the refundable amount may be less than
            // the note, and nothing is offered when it is zero or less.
            if (CNH.AccountNumber == "Account" || CNH.AccountNumber == "Cash") {
                refundDue = CreditNoteDL.GetRefundableAmount(CNH.CustomerNumber, CNH.InvoiceNumber, WorkInclusive);
                refundFormShown = refundDue > 0;
                if (!refundFormShown) {
                    DevExpress.XtraEditors.XtraMessageBox.Show("No refund is due: after this credit note the customer is not owed any money. The credit stays on the customer's account.", "Refund", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // When the refundable amount is below the rounded note total the prompt shows both,
            // such as R 150.00 of a R 200.00 note; otherwise it asks for the refundable amount
            // alone. The refund form opens modally with the final number.
            if (refundFormShown && DevExpress.XtraEditors.XtraMessageBox.Show(refundDue < Math.Round(WorkInclusive, 2) ? $"The customer is owed R {refundDue.ToString("N2")} of this R {WorkInclusive.ToString("N2")} credit note. Refund R {refundDue.ToString("N2")}?" : $"Refund Customer R {refundDue.ToString("N2")}?", "Refund", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                frmRefund frm = new frmRefund {
                    IsFromCredit = true,
                    CreditNoteNumber = CreditNoteNumber,
                    InvoiceNumber = CNH.InvoiceNumber.Trim(),
                    CreditInvoicePaymentMethod = CNH.AccountNumber.Trim(),
                    RefundAmount = refundDue,
                    CustNumber = CNH.CustomerNumber.Trim(),
                    CustName = CustomerCommDL.GetCustName(CNH.CustomerNumber.Trim()),
                    TillName = melvinix.PubClass.TillName,
                    UserName = melvinix.PubClass.PUserName,
                    CashDrawer = melvinix.PubClass.CashDrawer
                };
                frm.ShowDialog();
            }

            DevExpress.XtraEditors.XtraMessageBox.Show("Credit Note Saved", "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The header is already in the table, so a second click after a failure below would insert it again
            btnSave.Enabled = false;
            // With IsSaved now true, Save hides, Cr Qty locks, and print, preview, e-mail and task
            // buttons show.
            SetupButtons();

            // The loyalty reversal runs once the note is saved.
            try {
                ProcessLoyalty(CNH.InvoiceNumber.Trim(), CreditNoteNumber);
            } catch (Exception ex) {
                DevExpress.XtraEditors.XtraMessageBox.Show($"The credit note is saved, but the loyalty points could not be reversed:\r\n{ex.Message}", "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Reloads the note from the database with a fresh context, so the form shows what was
            // stored.
            ExistingCreditNote(CreditNoteNumber);
        }

        /// <summary>
        /// Clears any lines already loaded, then refuses an invoice that InvoiceDL does not report
        /// as closed.
        /// </summary>
        private void btnFindInvoice_Click(object sender, EventArgs e) {
            if (txtFindInvoice.Text != string.Empty) {
                bsCreditNoteLine.Clear();
                string InvNo = txtFindInvoice.Text.Trim();
                if (InvoiceDL.IsInvoiceClosed(InvNo) != true) {
                    DevExpress.XtraEditors.XtraMessageBox.Show("This Invoice is not Closed and a Credit Note is not allowed!", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                LoadInvoiceDetail(InvNo);
            } else {
                DevExpress.XtraEditors.XtraMessageBox.Show("Please enter a valid Invoice Number.", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Opens the source invoice for viewing when the note has an invoice number.
        /// </summary>
        private void btnOpenInvoice_Click(object sender, EventArgs e) {
            string InvoiceNo = txtInvoiceNo.Text.Trim();
            if (InvoiceNo != string.Empty) {
                clsFormView.ViewInvoice(InvoiceNo.ToString());
            }
        }

        /// <summary>
        /// Opens a task for this note. The note's user is added as a recipient when it differs from
        /// the current user, compared upper-cased and trimmed, and the customer number is prefixed
        /// with CUST/.
        /// </summary>
        private void btnNewTask_Click(object sender, EventArgs e) {
            string AdditionalRecipient = string.Empty;
            string UserName = this.txtUser.Text.ToUpper().Trim();
            if (melvinix.PubClass.PUserName.ToUpper().Trim() != UserName) {
                AdditionalRecipient = UserName;
            }

            ITaskForm task = AppNavigation.CreateTask();
            task.iAction = 1;
            task.iTransactionType = "CREDIT NOTE";
            task.iTransactionNumber = txtCreditNoteNumber.Text.Trim();
            task.iCustSupNumber = "CUST/" + txtCustNumber.Text.Trim();
            task.AdditionalRecipient = AdditionalRecipient;
            task.iName = txtCustName.Text.Trim();
            task.IsfromMainTask = false;
            task.StartPosition = FormStartPosition.CenterScreen;
            task.FormBorderStyle = FormBorderStyle.FixedDialog;
            task.BringToFront();
            task.Show();
        }

        /// <summary>
        /// Prints the note; Preview makes the same call with true as the third argument.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e) {
            CustomerCreditNotes.PrintCreditNote(CNH.CreditNoteNumber, CNH.CustomerNumber, false);
        }

        private void btnPreview_Click(object sender, EventArgs e) {
            CustomerCreditNotes.PrintCreditNote(CNH.CreditNoteNumber, CNH.CustomerNumber, true);
        }

        /// <summary>
        /// E-mails the note, showing a wait cursor until the call returns.
        /// </summary>
        private void btnEmail_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            CustomerCreditNotes.EMailCreditNote(CNH.CustomerNumber, CNH.CreditNoteNumber);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the help file beside the executable at the credit note topic.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e) {
            string BasePath = Path.GetDirectoryName(Application.ExecutablePath);
            Help.ShowHelp(this, "file://" + BasePath + "\\MELVINIX USER MANUAL.chm", HelpNavigator.Topic, "2281NewCreditNote.htm");
        }

        /// <summary>
        /// Reserves a number and starts a blank header. The pool reply is a number and slot
        /// separated by a comma; the number goes to the header and the slot to PoolField. The
        /// header is created through bsCreditNoteHeader.AddNew so the bound editors show it, with
        /// every total at zero. Any exception is caught without a message.
        /// </summary>
        private void NewCreditNote() {
            try {
                NumberPool.CheckPool(NumberPool.PrefixField.CreditNotesPrefix, NumberPool.NumberField.CreditNotesNumber, NumberPool.NumberType.CreditNotes);

                Thread.Sleep(500);
                CreditNoteNumber = NumberPool.GetNextItemNumber(NumberPool.NumberType.CreditNotes, null);
                Thread.Sleep(500);
                string[] Result = CreditNoteNumber.Split(new char[] { ',' });
                CreditNoteNumber = Result[0].ToString();
                PoolField = Convert.ToInt32(Result[1].ToString());
                db = new MelvinixDataContext();
                CNH = new CreditNoteHeader();
                bsCreditNoteHeader.AddNew();
                CNH = (CreditNoteHeader)bsCreditNoteHeader.Current;
                CNH.CreditNoteNumber = CreditNoteNumber;
                CNH.Warehouse = UserDefaultWH;
                CNH.Salesman = string.Empty;
                CNH.Notes = string.Empty;
                // NoVat starts true; LoadInvoiceDetail and LoadIBTDetail overwrite it from the
                // source document.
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
                // Opened from an invoice or transfer, the customer details come from the customer
                // record, the find controls are hidden and the source loads at once; otherwise the
                // header starts empty and the user finds an invoice.
                if (IsFromInvoice == true) {
                    Cust = new GenPrinting.ReportCustomer();
                    Cust = GenPrinting.GetReportCustomer(CustomerNumber);
                    CNH.InvoiceNumber = InvoiceNumber;
                    CNH.JobNumber = string.Empty;
                    CNH.OrderNumber = string.Empty;
                    CNH.User = melvinix.PubClass.PUserName;
                    CNH.CreditNoteDate = DateTime.Now;
                    CNH.CustomerNumber = CustomerNumber;
                    CNH.CustomerName = Cust.CustomerName;
                    CNH.AccountNumber = string.Empty;
                    CNH.Address1 = Cust.Address1;
                    CNH.Address2 = Cust.Address2;
                    CNH.Address3 = Cust.Address3;
                    CNH.Address4 = Cust.Address4;
                    CNH.AddressCode = Cust.AddressCode;
                    lblEnterInvoiceNumber.Visible = false;
                    txtFindInvoice.Visible = false;
                    btnFindInvoice.Visible = false;
                    // The invoice header then overwrites the customer, account and pricing fields
                    // set above.
                    LoadInvoiceDetail(InvoiceNumber);
                } else if (IsFromIBT == true) {
                    IBTH = new TransfersIBTHeader();
                    Cust = new GenPrinting.ReportCustomer();
                    Cust = GenPrinting.GetReportCustomer(CustomerNumber);
                    CNH.InvoiceNumber = InvoiceNumber;
                    CNH.JobNumber = string.Empty;
                    CNH.OrderNumber = string.Empty;
                    CNH.User = melvinix.PubClass.PUserName;
                    CNH.CreditNoteDate = DateTime.Now;
                    CNH.CustomerNumber = CustomerNumber;
                    CNH.CustomerName = Cust.CustomerName;
                    CNH.AccountNumber = string.Empty;
                    CNH.Address1 = Cust.Address1;
                    CNH.Address2 = Cust.Address2;
                    CNH.Address3 = Cust.Address3;
                    CNH.Address4 = Cust.Address4;
                    CNH.AddressCode = Cust.AddressCode;
                    lblEnterInvoiceNumber.Visible = false;
                    txtFindInvoice.Visible = false;
                    btnFindInvoice.Visible = false;
                    LoadIBTDetail(InvoiceNumber);
                } else {
                    CNH.InvoiceNumber = string.Empty;
                    CNH.JobNumber = string.Empty;
                    CNH.OrderNumber = string.Empty;
                    CNH.User = melvinix.PubClass.PUserName;
                    CNH.CreditNoteDate = DateTime.Now;
                    CNH.CustomerNumber = string.Empty;
                    CNH.CustomerName = string.Empty;
                    CNH.AccountNumber = string.Empty;
                    CNH.Address1 = string.Empty;
                    CNH.Address2 = string.Empty;
                    CNH.Address3 = string.Empty;
                    CNH.Address4 = string.Empty;
                    CNH.AddressCode = string.Empty;
                    lblEnterInvoiceNumber.Visible = true;
                    txtFindInvoice.Visible = true;
                    btnFindInvoice.Visible = true;
                }

                // Save is enabled and IsSaved cleared for every new note.
                btnSave.Enabled = true;
                IsSaved = false;
                // The header entity raises no change events: the bound editors read it again.
                bsCreditNoteHeader.ResetBindings(false);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Read by the save to choose the ageing bucket; LoadInvoiceDetail takes it from the
        /// invoice.
        /// </summary>
        public DateTime InvoiceDate;
        /// <summary>
        /// Invoice rounding with its sign flipped, taken only by the first credit note on an
        /// invoice; later ones use 0, and LoadIBTDetail leaves it unchanged.
        /// </summary>
        private double Rounding;
        private bool ISConsignment;
        private bool TaxInclusiveRetail = true;

        /// <summary>
        /// Copies an invoice into the header and builds one credit line per invoice line with
        /// uncredited quantity. With the financing module on, a financed or lay-by invoice is
        /// refused unless its agreement is cancelled, released or settled. When the invoice is not
        /// found only a message is shown.
        /// </summary>
        private void LoadInvoiceDetail(string InvoiceNumber) {
            string InvNo = InvoiceNumber;
            InvoiceHeader InvHeader = new InvoiceHeader();
            InvHeader = db.InvoiceHeaders.Where(x => x.InvoiceNumber.Trim() == InvNo).FirstOrDefault();
            if (melvinix.PubClass.MelvinixFinancingM == true) {
                PFFinance PF = db.PFFinances.Where(x => x.InvoiceNumber == InvoiceNumber.ToString()).FirstOrDefault();
                if (PF != null) {
                    // Blocks when a finance record exists but none of them is cancelled or allows
                    // item release.
                    bool pf = db.PFFinances.Any(x => x.InvoiceNumber == InvoiceNumber.ToString() & (x.ContractCancelled == true || x.AllowItemRelease == true));
                    if (pf != true) {
                        DevExpress.XtraEditors.XtraMessageBox.Show("This is a financed invoice. First cancel the finance agreement or allow realse.", "Credit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                LayByAgreement LBA = db.LayByAgreements.Where(x => x.InvoiceNumber == InvoiceNumber.ToString()).FirstOrDefault();
                if (LBA != null) {
                    // The same rule for lay-by: some agreement must be cancelled or settled.
                    bool lba = db.LayByAgreements.Any(x => x.InvoiceNumber == InvoiceNumber.ToString() & (x.TransCancelled == true || x.TransSettled == true));
                    if (lba != true) {
                        DevExpress.XtraEditors.XtraMessageBox.Show("This is a LayBy invoice. First cancel the LayBy agreement or Request Release.", "Credit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }

            if (InvHeader != null) {
                this.ISConsignment = InvHeader.IsConsignment;
                CNH.IsConsignment = InvHeader.IsConsignment;
                CNH.InvoiceNumber = InvoiceNumber;
                CNH.CustomerNumber = InvHeader.CustomerNumber;
                CNH.CustomerName = InvHeader.CustomerName;
                // AccountNumber takes the invoice's payment type, which the save matches against
                // Cash and Account.
                CNH.AccountNumber = InvHeader.PaymentType;
                CNH.Address1 = InvHeader.Address1;
                CNH.Address2 = InvHeader.Address2;
                CNH.Address3 = InvHeader.Address3;
                CNH.Address4 = InvHeader.Address4;
                CNH.AddressCode = InvHeader.AddressCode;
                CNH.IsWholeSale = InvHeader.IsWholesale;
                CNH.Salesman = InvHeader.Salesman;
                CNH.Warehouse = InvHeader.Warehouse;
                CNH.NoVat = InvHeader.NoVat;
                this.InvoiceDate = Convert.ToDateTime(InvHeader.InvoiceDate);
                TaxInclusiveRetail = InvHeader.Batched.Value;

                // Only the first credit note against an invoice takes over the invoice rounding;
                // any later one uses 0, so the rounding is credited once.
                if (db.CreditNoteHeaders.Any(x => x.InvoiceNumber.Trim() == InvoiceNumber.Trim())) {
                    Rounding = 0;
                } else {
                    Rounding = InvHeader.Rounding * -1;
                }

                ILines = new List<InvoiceLine>();
                // Only lines with quantity still uncredited are loaded; fully credited lines are
                // left out.
                this.ILines = db.InvoiceLines.Where(x => x.InvoiceNumber.Trim() == InvNo && (double)x.Quantity > (double)x.CreditQty).ToList();
                CNLines = new List<CreditNoteLine>();
                SourceLineID.Clear();
                foreach (InvoiceLine line in ILines) {
                    CNLine = new CreditNoteLine();
                    // Each line is created through bsCreditNoteLine.AddNew so it appears in the
                    // grid, and is tied to its ILineID before any field is set.
                    bsCreditNoteLine.AddNew();
                    CNLine = (CreditNoteLine)bsCreditNoteLine.Current;
                    SourceLineID[CNLine] = line.ILineID;
                    CNLine.CreditNoteNumber = CreditNoteNumber;
                    CNLine.PartNumber = line.PartNumber;
                    CNLine.Description = line.IsAlias == true ? line.Description + " - " + line.Colour : line.Description;
                    // Inv Qty shows only what is left: 5 sold with 2 already credited shows 3.
                    CNLine.InvoiceQty = (double)((double)line.Quantity - (double)line.CreditQty);
                    CNLine.Quantity = 0;
                    CNLine.CreditQty = 0;
                    // Unit price is the discounted line total over the sold quantity: 270.00 for 3
                    // gives 90.00.
                    CNLine.Unit_Price = (double)((double)line.Discounted_Total / (double)line.Quantity);
                    CNLine.Total = 0;
                    CNLine.Warehouse = line.Warehouse;
                    CNLine.Serialnumber = line.Serialnumber;
                    CNLine.TAX = line.TAX;
                    CNLine.IsAlias = line.IsAlias;
                    CNLine.Colour = line.Colour;
                    CNLine.Size = line.Size;
                    CNLine.AliasItemcode = line.AliasItemcode;
                }

                ISerials = new List<InvoiceSerial>();
                // These serials feed the serial handling in the ItemChanged handler and the save's
                // serial check.
                ISerials = db.InvoiceSerials.Where(x => x.InvoiceNumber.Trim() == InvNo).ToList();
                if (CNH.IsWholeSale) {
                    lblRetail.Text = "WHOLESALE";
                } else {
                    lblRetail.Text = "RETAIL";
                }
                bsCreditNoteHeader.ResetBindings(false);
            } else {
                DevExpress.XtraEditors.XtraMessageBox.Show("Invoice Not Found! Please try again.", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Loads a transfer as the credit source through TDB. AccountNumber and Warehouse become
        /// NA, so the save posts no payment and offers no refund, and the note is always retail.
        /// </summary>
        private void LoadIBTDetail(string InvoiceNumber) {
            this.TDB = new MelvinixDataContext();
            IBTH = new TransfersIBTHeader();
            IBTH = this.TDB.TransfersIBTHeaders.Where(x => x.IBTNumber.Trim() == InvoiceNumber).FirstOrDefault();
            if (IBTH != null) {
                CNH.InvoiceNumber = InvoiceNumber;
                CNH.CustomerNumber = IBTH.CustomerNumber;
                CNH.CustomerName = IBTH.CustomerName;
                CNH.AccountNumber = "NA";
                CNH.Address1 = IBTH.Address1;
                CNH.Address2 = IBTH.Address2;
                CNH.Address3 = IBTH.Address3;
                CNH.Address4 = IBTH.Address4;
                CNH.AddressCode = IBTH.AddressCode;
                CNH.IsWholeSale = false;
                CNH.Salesman = IBTH.UserName;
                CNH.Warehouse = "NA";
                // NoVat takes the transfer's Vatable flag, so a vatable transfer treats line
                // totals as VAT-inclusive.
                CNH.NoVat = IBTH.Vatable;
                TaxInclusiveRetail = false;
                IBTLines = new List<TransfersIBTLine>();
                // A transfer line is creditable while its on-hand plus consignment transferred
                // quantity exceeds what was credited.
                IBTLines = IBTH.TransfersIBTLines.Where(x => x.IBTNumber.Trim() == InvoiceNumber && (x.OHTransQty + x.ConsTransQty) > x.CreditQty).ToList();
                CNLines = new List<CreditNoteLine>();
                SourceLineID.Clear();
                foreach (TransfersIBTLine line in IBTLines) {
                    CNLine = new CreditNoteLine();
                    bsCreditNoteLine.AddNew();
                    CNLine = (CreditNoteLine)bsCreditNoteLine.Current;
                    SourceLineID[CNLine] = line.ID;
                    CNLine.CreditNoteNumber = CreditNoteNumber;
                    CNLine.PartNumber = line.PartNumber;
                    CNLine.Description = line.IsAlias == true ? line.Description + " - " + line.Colour : line.Description;
                    // Inv Qty is what is left to credit: 4 plus 2 transferred with 1 credited
                    // shows 5.
                    CNLine.InvoiceQty = (double)(line.OHTransQty + line.ConsTransQty - line.CreditQty);
                    CNLine.Quantity = 0;
                    CNLine.CreditQty = 0;
                    // The price is unit cost plus tax, rounded to cents: 100.00 at 15 gives
                    // 115.00.
                    CNLine.Unit_Price = Math.Round(line.UnitCost * ((line.TAX / 100) + 1), 2);
                    CNLine.Total = 0;
                    CNLine.Warehouse = line.Warehouse;
                    // The serial is set to NA, and with ISerials empty no serial rows are built
                    // for a transfer.
                    CNLine.Serialnumber = "NA";
                    CNLine.TAX = line.TAX;
                    CNLine.IsAlias = line.IsAlias;
                    CNLine.Colour = line.Colour;
                    CNLine.Size = line.Size;
                    CNLine.AliasItemcode = line.AliasItemcode;
                }

                IBTSerialItem = new List<TransfersIBTSerialNumber>();
                IBTSerialItem = this.TDB.TransfersIBTSerialNumbers.Where(x => x.IBTNumber.Trim() == InvoiceNumber).ToList();
                if (CNH.IsWholeSale) {
                    lblRetail.Text = "WHOLESALE";
                } else {
                    lblRetail.Text = "RETAIL";
                }
            } else {
                DevExpress.XtraEditors.XtraMessageBox.Show("Invoice Not Found! Please try again.", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public string UserName = string.Empty;
        private List<Users.UserList> UserLst = new List<Users.UserList>();

        /// <summary>
        /// Opens a saved note with a fresh db context and binds its header, lines and serials by
        /// number, compared trimmed; CNLines and CNSerials become the grids' lists.
        /// </summary>
        private void ExistingCreditNote(string CreditNoteNumber) {
            db = new MelvinixDataContext();
            CNH = new CreditNoteHeader();
            CNH = db.CreditNoteHeaders.Where(x => x.CreditNoteNumber.Trim() == CreditNoteNumber.Trim()).FirstOrDefault();
            bsCreditNoteHeader.DataSource = CNH;
            CNLines = new List<CreditNoteLine>();
            CNLines = db.CreditNoteLines.Where(x => x.CreditNoteNumber.Trim() == CreditNoteNumber.Trim()).ToList();
            bsCreditNoteLine.DataSource = CNLines;
            CNSerials = new List<CreditNoteSerial>();
            CNSerials = db.CreditNoteSerials.Where(x => x.CreditNoteNumber.Trim() == CreditNoteNumber.Trim()).ToList();
            bsCreditNoteSerial.DataSource = CNSerials;
            SetupButtons();
        }

        private bool AllowSalesPersonChange;
        public bool IsLocked;
        /// <summary>
        /// Buttons follow one state, new and unsaved. In that state only Save shows and Cr Qty is
        /// editable; otherwise view, e-mail, task, preview and print show instead. The Size column
        /// shows when aliases are enabled and is never hidden here, and Change Salesman shows only
        /// to master users on a saved note.
        /// </summary>
        private void SetupButtons() {
            btnViewCust.Visible = (IsNew == true & IsSaved == false ? 0 : 1) != 0;
            btnSave.Visible = (IsNew == true & IsSaved == false ? 1 : 0) != 0;
            btnEmail.Visible = (IsNew == true & IsSaved == false ? 0 : 1) != 0;
            btnNewTask.Visible = (IsNew == true & IsSaved == false ? 0 : 1) != 0;
            btnPreview.Visible = (IsNew == true & IsSaved == false ? 0 : 1) != 0;
            btnPrint.Visible = (IsNew == true & IsSaved == false ? 0 : 1) != 0;
            colCreditQty.OptionsColumn.AllowEdit = (IsNew == true & IsSaved == false ? 1 : 0) != 0;

            if (InventoryDLLINQ.IsAliasesEnabled()) {
                colSize.Visible = true;
            }

            btnChangeSalesman.Visible = (AllowSalesPersonChange == true && IsNew == false ? 1 : 0) != 0;
        }

        /// <summary>
        ///  Version 2.00 New Procedure to Process Loyalty
        /// </summary>
        private void ProcessLoyalty(string InvoiceNumber, string CreditNoteNumber) {
            // Runs only with the MyBonus module on, and only when a loyalty transaction exists for
            // the invoice number or for that number with 9 appended.
            if (melvinix.PubClass.MyBonusM == true) {
                if (MelvinixMyBonus.clsLoadTransaction.CheckInvoiceForTransaction(InvoiceNumber) || MelvinixMyBonus.clsLoadTransaction.CheckInvoiceForTransaction(InvoiceNumber + "9")) {
                    MelvinixMyBonus.MBTransaction MBTrans = new MelvinixMyBonus.MBTransaction();
                    using (MelvinixMyBonus.MyBonusDataContext MBDB = new MelvinixMyBonus.MyBonusDataContext()) {
                        // The first matching transaction's community picks Comm; an ID other than
                        // WMAN or MYBO leaves Comm at its previous value.
                        MBTrans = MBDB.MBTransactions.Where(x => (x.InvoiceNumber.Trim() == InvoiceNumber.Trim()) || (x.InvoiceNumber.Trim() == InvoiceNumber.Trim() + "9")).FirstOrDefault();
                        switch (MBTrans.CommunityID) {
                            case "WMAN":
                                Comm = MelvinixMyBonus.clsLoadTransaction.Community.Wmance;
                                break;
                            case "MYBO":
                                Comm = MelvinixMyBonus.clsLoadTransaction.Community.MYB;
                                break;
                        }

                        // The cleaned card number is passed for both card arguments of the refund
                        // transaction.
                        string CardNumber = MBTrans.CardNumber;
                        CardNumber = General.CleanNumber(CardNumber);
                        MelvinixMyBonus.clsLoadTransaction.CreateRefundTransactionFromCreditNote(CreditNoteNumber, MBTrans.CustomerNumber, CardNumber, CardNumber, Comm);
                    }
                }
            }
        }


        /// <summary>
        /// Opens the salesman change dialog modally, then reloads the note so the header shows the
        /// stored salesman.
        /// </summary>
        private void btnChangeSalesman_Click(object sender, EventArgs e) {
            frmChangeSalesPersonN frm = new frmChangeSalesPersonN();
            frm.CurrentSalesPerson = CNH.Salesman;
            frm.TransactionNumber = CNH.CreditNoteNumber;
            frm.IsInvoice = false;
            frm.ShowDialog();
            ExistingCreditNote(CNH.CreditNoteNumber);
        }

        /// <summary>
        /// Disposes the designer container, which owns the binding sources, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The line grid binds to bsCreditNoteLine: its editable Cr Qty column is
        /// the Quantity property, Inv Qty shows InvoiceQty and the Total footer sums Total. The
        /// serial grid binds to bsCreditNoteSerial. Header editors, including the read-only totals
        /// and the VAT check box bound to NoVat, bind to bsCreditNoteHeader. The find-invoice
        /// controls and Change Salesman start hidden, and Load and FormClosing are wired here.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreditNoteN));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gCCreditLines = new DevExpress.XtraGrid.GridControl();
            this.bsCreditNoteLine = new System.Windows.Forms.BindingSource(this.components);
            this.gVCreditLines = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreditQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTAX = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreditNoteNumber1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAliasItemcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gCCreditSerialLines = new DevExpress.XtraGrid.GridControl();
            this.bsCreditNoteSerial = new System.Windows.Forms.BindingSource(this.components);
            this.gVCreditSerialLines = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPartNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWarehouse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSerialNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreditNoteNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreditNoteHeader = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.txtUser = new DevExpress.XtraEditors.TextEdit();
            this.bsCreditNoteHeader = new System.Windows.Forms.BindingSource(this.components);
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.txtRounding = new DevExpress.XtraEditors.TextEdit();
            this.txtCreditAmount = new DevExpress.XtraEditors.TextEdit();
            this.txtVAT = new DevExpress.XtraEditors.TextEdit();
            this.txtExclusive = new DevExpress.XtraEditors.TextEdit();
            this.txtSubTotal = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.meNotes = new DevExpress.XtraEditors.MemoEdit();
            this.chkPrinted = new DevExpress.XtraEditors.CheckEdit();
            this.chkVAT = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnEmail = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewTask = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnChangeSalesman = new DevExpress.XtraEditors.SimpleButton();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.txtCreditNoteNumber = new DevExpress.XtraEditors.TextEdit();
            this.btnFindInvoice = new DevExpress.XtraEditors.SimpleButton();
            this.lblEnterInvoiceNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtFindInvoice = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtSalesman = new DevExpress.XtraEditors.TextEdit();
            this.txtAddCode = new DevExpress.XtraEditors.TextEdit();
            this.txtAdd4 = new DevExpress.XtraEditors.TextEdit();
            this.txtAdd3 = new DevExpress.XtraEditors.TextEdit();
            this.txtAdd2 = new DevExpress.XtraEditors.TextEdit();
            this.txtAdd1 = new DevExpress.XtraEditors.TextEdit();
            this.txtCustName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.btnOpenInvoice = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtCustNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtInvoiceNo = new DevExpress.XtraEditors.TextEdit();
            this.txtOrderNo = new DevExpress.XtraEditors.TextEdit();
            this.txtInvoiceType = new DevExpress.XtraEditors.TextEdit();
            this.txtCreditNoteDate = new DevExpress.XtraEditors.TextEdit();
            this.btnViewCust = new DevExpress.XtraEditors.SimpleButton();
            this.lblRetail = new DevExpress.XtraEditors.LabelControl();
            this.bsWarehouses = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gCCreditLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCreditNoteLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gVCreditLines)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gCCreditSerialLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCreditNoteSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gVCreditSerialLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCreditNoteHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRounding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVAT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExclusive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrinted.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVAT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditNoteNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFindInvoice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalesman.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditNoteDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWarehouses)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.xtraTabControl1);
            this.panelControl1.Controls.Add(this.panelControl4);
            this.panelControl1.Controls.Add(this.panelControl3);
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(789, 535);
            this.panelControl1.TabIndex = 0;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 136);
            this.xtraTabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(789, 258);
            this.xtraTabControl1.TabIndex = 9;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.xtraTabPage1, this.xtraTabPage2 });
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gCCreditLines);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(783, 230);
            this.xtraTabPage1.Text = "Line Items";
            // 
            // gCCreditLines
            // 
            this.gCCreditLines.DataSource = this.bsCreditNoteLine;
            this.gCCreditLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gCCreditLines.Location = new System.Drawing.Point(0, 0);
            this.gCCreditLines.MainView = this.gVCreditLines;
            this.gCCreditLines.Name = "gCCreditLines";
            this.gCCreditLines.Size = new System.Drawing.Size(783, 230);
            this.gCCreditLines.TabIndex = 0;
            this.gCCreditLines.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gVCreditLines });
            // 
            // bsCreditNoteLine
            // 
            this.bsCreditNoteLine.DataSource = typeof(MelvinixDataLib.CreditNoteLine);
            // 
            // gVCreditLines
            // 
            this.gVCreditLines.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn1, this.gridColumn2, this.colInvQty, this.colCreditQty, this.gridColumn5, this.gridColumn6, this.gridColumn7, this.colTAX, this.colCreditNoteNumber1, this.colIsAlias, this.colColour, this.colSize, this.colAliasItemcode });
            this.gVCreditLines.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gVCreditLines.GridControl = this.gCCreditLines;
            this.gVCreditLines.Name = "gVCreditLines";
            this.gVCreditLines.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gVCreditLines.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gVCreditLines.OptionsView.EnableAppearanceEvenRow = true;
            this.gVCreditLines.OptionsView.EnableAppearanceOddRow = true;
            this.gVCreditLines.OptionsView.ShowFooter = true;
            this.gVCreditLines.OptionsView.ShowGroupPanel = false;
            this.gVCreditLines.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gVCreditLines_ShowingEditor);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Item Code";
            this.gridColumn1.FieldName = "PartNumber";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Description";
            this.gridColumn2.FieldName = "Description";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.AllowFocus = false;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 275;
            // 
            // colInvQty
            // 
            this.colInvQty.Caption = "Inv Qty";
            this.colInvQty.FieldName = "InvoiceQty";
            this.colInvQty.Name = "colInvQty";
            this.colInvQty.OptionsColumn.AllowEdit = false;
            this.colInvQty.OptionsColumn.AllowFocus = false;
            this.colInvQty.OptionsColumn.FixedWidth = true;
            this.colInvQty.OptionsColumn.ReadOnly = true;
            this.colInvQty.Visible = true;
            this.colInvQty.VisibleIndex = 3;
            this.colInvQty.Width = 50;
            // 
            // colCreditQty
            // 
            this.colCreditQty.Caption = "Cr Qty";
            this.colCreditQty.FieldName = "Quantity";
            this.colCreditQty.Name = "colCreditQty";
            this.colCreditQty.OptionsColumn.AllowSize = false;
            this.colCreditQty.OptionsColumn.FixedWidth = true;
            this.colCreditQty.Visible = true;
            this.colCreditQty.VisibleIndex = 4;
            this.colCreditQty.Width = 50;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Unit Price";
            this.gridColumn5.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "Unit_Price";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.AllowFocus = false;
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.OptionsColumn.ReadOnly = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Total";
            this.gridColumn6.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "Total";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.OptionsColumn.AllowFocus = false;
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.OptionsColumn.ReadOnly = true;
            this.gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:N2}") });
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 6;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Serial #";
            this.gridColumn7.FieldName = "Serialnumber";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.OptionsColumn.AllowFocus = false;
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.OptionsColumn.ReadOnly = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 8;
            this.gridColumn7.Width = 150;
            // 
            // colTAX
            // 
            this.colTAX.FieldName = "TAX";
            this.colTAX.Name = "colTAX";
            this.colTAX.OptionsColumn.AllowEdit = false;
            this.colTAX.OptionsColumn.AllowFocus = false;
            this.colTAX.OptionsColumn.FixedWidth = true;
            this.colTAX.OptionsColumn.ReadOnly = true;
            this.colTAX.Visible = true;
            this.colTAX.VisibleIndex = 7;
            this.colTAX.Width = 50;
            // 
            // colCreditNoteNumber1
            // 
            this.colCreditNoteNumber1.FieldName = "CreditNoteNumber";
            this.colCreditNoteNumber1.Name = "colCreditNoteNumber1";
            // 
            // colIsAlias
            // 
            this.colIsAlias.FieldName = "IsAlias";
            this.colIsAlias.Name = "colIsAlias";
            // 
            // colColour
            // 
            this.colColour.FieldName = "Colour";
            this.colColour.Name = "colColour";
            // 
            // colSize
            // 
            this.colSize.FieldName = "Size";
            this.colSize.Name = "colSize";
            this.colSize.OptionsColumn.AllowEdit = false;
            this.colSize.OptionsColumn.AllowFocus = false;
            this.colSize.OptionsColumn.AllowSize = false;
            this.colSize.OptionsColumn.FixedWidth = true;
            this.colSize.OptionsColumn.ReadOnly = true;
            this.colSize.Visible = true;
            this.colSize.VisibleIndex = 1;
            this.colSize.Width = 60;
            // 
            // colAliasItemcode
            // 
            this.colAliasItemcode.FieldName = "AliasItemcode";
            this.colAliasItemcode.Name = "colAliasItemcode";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gCCreditSerialLines);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(783, 230);
            this.xtraTabPage2.Text = "Serial Numbers";
            // 
            // gCCreditSerialLines
            // 
            this.gCCreditSerialLines.DataSource = this.bsCreditNoteSerial;
            this.gCCreditSerialLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gCCreditSerialLines.Location = new System.Drawing.Point(0, 0);
            this.gCCreditSerialLines.MainView = this.gVCreditSerialLines;
            this.gCCreditSerialLines.Name = "gCCreditSerialLines";
            this.gCCreditSerialLines.Size = new System.Drawing.Size(783, 230);
            this.gCCreditSerialLines.TabIndex = 0;
            this.gCCreditSerialLines.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gVCreditSerialLines });
            // 
            // bsCreditNoteSerial
            // 
            this.bsCreditNoteSerial.DataSource = typeof(MelvinixDataLib.CreditNoteSerial);
            // 
            // gVCreditSerialLines
            // 
            this.gVCreditSerialLines.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colID, this.colPartNumber, this.colWarehouse, this.colSerialNumber, this.colCreditNoteNumber, this.colCreditNoteHeader });
            this.gVCreditSerialLines.GridControl = this.gCCreditSerialLines;
            this.gVCreditSerialLines.Name = "gVCreditSerialLines";
            this.gVCreditSerialLines.OptionsView.ShowGroupPanel = false;
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            // 
            // colPartNumber
            // 
            this.colPartNumber.FieldName = "PartNumber";
            this.colPartNumber.Name = "colPartNumber";
            this.colPartNumber.Visible = true;
            this.colPartNumber.VisibleIndex = 0;
            // 
            // colWarehouse
            // 
            this.colWarehouse.FieldName = "Warehouse";
            this.colWarehouse.Name = "colWarehouse";
            this.colWarehouse.Visible = true;
            this.colWarehouse.VisibleIndex = 1;
            // 
            // colSerialNumber
            // 
            this.colSerialNumber.FieldName = "SerialNumber";
            this.colSerialNumber.Name = "colSerialNumber";
            this.colSerialNumber.Visible = true;
            this.colSerialNumber.VisibleIndex = 2;
            // 
            // colCreditNoteNumber
            // 
            this.colCreditNoteNumber.FieldName = "CreditNoteNumber";
            this.colCreditNoteNumber.Name = "colCreditNoteNumber";
            // 
            // colCreditNoteHeader
            // 
            this.colCreditNoteHeader.FieldName = "CreditNoteHeader";
            this.colCreditNoteHeader.Name = "colCreditNoteHeader";
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.txtUser);
            this.panelControl4.Controls.Add(this.panelControl5);
            this.panelControl4.Controls.Add(this.labelControl1);
            this.panelControl4.Controls.Add(this.meNotes);
            this.panelControl4.Controls.Add(this.chkPrinted);
            this.panelControl4.Controls.Add(this.chkVAT);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Location = new System.Drawing.Point(0, 394);
            this.panelControl4.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(789, 115);
            this.panelControl4.TabIndex = 2;
            // 
            // txtUser
            // 
            this.txtUser.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCreditNoteHeader, "User", true));
            this.txtUser.Location = new System.Drawing.Point(477, 74);
            this.txtUser.Name = "txtUser";
            this.txtUser.Properties.ReadOnly = true;
            this.txtUser.Size = new System.Drawing.Size(101, 20);
            this.txtUser.TabIndex = 9;
            // 
            // bsCreditNoteHeader
            // 
            this.bsCreditNoteHeader.DataSource = typeof(MelvinixDataLib.CreditNoteHeader);
            // 
            // panelControl5
            // 
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.labelControl14);
            this.panelControl5.Controls.Add(this.txtRounding);
            this.panelControl5.Controls.Add(this.txtCreditAmount);
            this.panelControl5.Controls.Add(this.txtVAT);
            this.panelControl5.Controls.Add(this.txtExclusive);
            this.panelControl5.Controls.Add(this.txtSubTotal);
            this.panelControl5.Controls.Add(this.labelControl5);
            this.panelControl5.Controls.Add(this.labelControl4);
            this.panelControl5.Controls.Add(this.labelControl2);
            this.panelControl5.Controls.Add(this.labelControl3);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl5.Location = new System.Drawing.Point(632, 2);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(155, 111);
            this.panelControl5.TabIndex = 8;
            // 
            // labelControl14
            // 
            this.labelControl14.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.labelControl14.Location = new System.Drawing.Point(26, 72);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(45, 13);
            this.labelControl14.TabIndex = 59;
            this.labelControl14.Text = "Rounding";
            // 
            // txtRounding
            // 
            this.txtRounding.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "Rounding", true));
            this.txtRounding.EditValue = "0.00";
            this.txtRounding.Location = new System.Drawing.Point(75, 68);
            this.txtRounding.Name = "txtRounding";
            this.txtRounding.Properties.AllowFocused = false;
            this.txtRounding.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtRounding.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtRounding.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtRounding.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtRounding.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtRounding.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtRounding.Properties.ReadOnly = true;
            this.txtRounding.Size = new System.Drawing.Size(76, 20);
            this.txtRounding.TabIndex = 58;
            // 
            // txtCreditAmount
            // 
            this.txtCreditAmount.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "Inclusive", true));
            this.txtCreditAmount.EditValue = "0.00";
            this.txtCreditAmount.Location = new System.Drawing.Point(75, 89);
            this.txtCreditAmount.Name = "txtCreditAmount";
            this.txtCreditAmount.Properties.AllowFocused = false;
            this.txtCreditAmount.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtCreditAmount.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtCreditAmount.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCreditAmount.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCreditAmount.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtCreditAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCreditAmount.Properties.ReadOnly = true;
            this.txtCreditAmount.Size = new System.Drawing.Size(76, 20);
            this.txtCreditAmount.TabIndex = 53;
            // 
            // txtVAT
            // 
            this.txtVAT.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "VAT", true));
            this.txtVAT.EditValue = "0.00";
            this.txtVAT.Location = new System.Drawing.Point(75, 46);
            this.txtVAT.Name = "txtVAT";
            this.txtVAT.Properties.AllowFocused = false;
            this.txtVAT.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtVAT.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtVAT.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtVAT.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtVAT.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtVAT.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtVAT.Properties.ReadOnly = true;
            this.txtVAT.Size = new System.Drawing.Size(76, 20);
            this.txtVAT.TabIndex = 52;
            // 
            // txtExclusive
            // 
            this.txtExclusive.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "Exclusive", true));
            this.txtExclusive.EditValue = "0.00";
            this.txtExclusive.Location = new System.Drawing.Point(75, 25);
            this.txtExclusive.Name = "txtExclusive";
            this.txtExclusive.Properties.AllowFocused = false;
            this.txtExclusive.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtExclusive.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtExclusive.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtExclusive.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtExclusive.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtExclusive.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtExclusive.Properties.ReadOnly = true;
            this.txtExclusive.Size = new System.Drawing.Size(76, 20);
            this.txtExclusive.TabIndex = 51;
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "SubTotal", true));
            this.txtSubTotal.EditValue = "0.00";
            this.txtSubTotal.Location = new System.Drawing.Point(75, 4);
            this.txtSubTotal.Margin = new System.Windows.Forms.Padding(1);
            this.txtSubTotal.Name = "txtSubTotal";
            this.txtSubTotal.Properties.AllowFocused = false;
            this.txtSubTotal.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtSubTotal.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtSubTotal.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtSubTotal.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSubTotal.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtSubTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSubTotal.Properties.ReadOnly = true;
            this.txtSubTotal.Size = new System.Drawing.Size(76, 20);
            this.txtSubTotal.TabIndex = 48;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(3, 93);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(69, 13);
            this.labelControl5.TabIndex = 7;
            this.labelControl5.Text = "Credit Amount";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(51, 50);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(19, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "VAT";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(25, 8);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(45, 13);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "Sub Total";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(29, 31);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(44, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Exclusive";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(477, 54);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(58, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Created By:";
            // 
            // meNotes
            // 
            this.meNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCreditNoteHeader, "Notes", true));
            this.meNotes.Location = new System.Drawing.Point(11, 6);
            this.meNotes.Name = "meNotes";
            this.meNotes.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.meNotes.Size = new System.Drawing.Size(453, 96);
            this.meNotes.TabIndex = 0;
            // 
            // chkPrinted
            // 
            this.chkPrinted.CausesValidation = false;
            this.chkPrinted.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "Printed", true));
            this.chkPrinted.Location = new System.Drawing.Point(413, 40);
            this.chkPrinted.Name = "chkPrinted";
            this.chkPrinted.Properties.Caption = "Printed";
            this.chkPrinted.Size = new System.Drawing.Size(40, 19);
            this.chkPrinted.TabIndex = 2;
            // 
            // chkVAT
            // 
            this.chkVAT.CausesValidation = false;
            this.chkVAT.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "NoVat", true));
            this.chkVAT.Location = new System.Drawing.Point(413, 15);
            this.chkVAT.Name = "chkVAT";
            this.chkVAT.Properties.Caption = "VAT";
            this.chkVAT.Size = new System.Drawing.Size(40, 19);
            this.chkVAT.TabIndex = 1;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.btnEmail);
            this.panelControl3.Controls.Add(this.btnPreview);
            this.panelControl3.Controls.Add(this.btnPrint);
            this.panelControl3.Controls.Add(this.btnSave);
            this.panelControl3.Controls.Add(this.btnNewTask);
            this.panelControl3.Controls.Add(this.btnClose);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(0, 509);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl3.Size = new System.Drawing.Size(789, 26);
            this.panelControl3.TabIndex = 1;
            // 
            // btnEmail
            // 
            this.btnEmail.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEmail.Image = ((System.Drawing.Image)(resources.GetObject("btnEmail.Image")));
            this.btnEmail.Location = new System.Drawing.Point(513, 3);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(69, 20);
            this.btnEmail.TabIndex = 5;
            this.btnEmail.Text = "e-Mail";
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(582, 3);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(74, 20);
            this.btnPreview.TabIndex = 4;
            this.btnPreview.Text = "Preview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(656, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(65, 20);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(721, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(65, 20);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNewTask
            // 
            this.btnNewTask.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnNewTask.Image = ((System.Drawing.Image)(resources.GetObject("btnNewTask.Image")));
            this.btnNewTask.Location = new System.Drawing.Point(68, 3);
            this.btnNewTask.Name = "btnNewTask";
            this.btnNewTask.Size = new System.Drawing.Size(79, 20);
            this.btnNewTask.TabIndex = 1;
            this.btnNewTask.Text = "New Task";
            this.btnNewTask.Click += new System.EventHandler(this.btnNewTask_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(3, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(65, 20);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.btnChangeSalesman);
            this.panelControl2.Controls.Add(this.btnHelp);
            this.panelControl2.Controls.Add(this.txtCreditNoteNumber);
            this.panelControl2.Controls.Add(this.btnFindInvoice);
            this.panelControl2.Controls.Add(this.lblEnterInvoiceNumber);
            this.panelControl2.Controls.Add(this.txtFindInvoice);
            this.panelControl2.Controls.Add(this.labelControl6);
            this.panelControl2.Controls.Add(this.txtSalesman);
            this.panelControl2.Controls.Add(this.txtAddCode);
            this.panelControl2.Controls.Add(this.txtAdd4);
            this.panelControl2.Controls.Add(this.txtAdd3);
            this.panelControl2.Controls.Add(this.txtAdd2);
            this.panelControl2.Controls.Add(this.txtAdd1);
            this.panelControl2.Controls.Add(this.txtCustName);
            this.panelControl2.Controls.Add(this.labelControl13);
            this.panelControl2.Controls.Add(this.labelControl12);
            this.panelControl2.Controls.Add(this.btnOpenInvoice);
            this.panelControl2.Controls.Add(this.labelControl11);
            this.panelControl2.Controls.Add(this.labelControl10);
            this.panelControl2.Controls.Add(this.labelControl9);
            this.panelControl2.Controls.Add(this.txtCustNumber);
            this.panelControl2.Controls.Add(this.labelControl8);
            this.panelControl2.Controls.Add(this.txtInvoiceNo);
            this.panelControl2.Controls.Add(this.txtOrderNo);
            this.panelControl2.Controls.Add(this.txtInvoiceType);
            this.panelControl2.Controls.Add(this.txtCreditNoteDate);
            this.panelControl2.Controls.Add(this.btnViewCust);
            this.panelControl2.Controls.Add(this.lblRetail);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(789, 136);
            this.panelControl2.TabIndex = 0;
            // 
            // btnChangeSalesman
            // 
            this.btnChangeSalesman.Location = new System.Drawing.Point(416, 101);
            this.btnChangeSalesman.Name = "btnChangeSalesman";
            this.btnChangeSalesman.Size = new System.Drawing.Size(57, 22);
            this.btnChangeSalesman.TabIndex = 70;
            this.btnChangeSalesman.Text = "Change";
            this.btnChangeSalesman.Visible = false;
            this.btnChangeSalesman.Click += new System.EventHandler(this.btnChangeSalesman_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.Location = new System.Drawing.Point(756, 3);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(22, 23);
            this.btnHelp.TabIndex = 69;
            this.btnHelp.ToolTip = "Get Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // txtCreditNoteNumber
            // 
            this.txtCreditNoteNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "CreditNoteNumber", true));
            this.txtCreditNoteNumber.Location = new System.Drawing.Point(656, 7);
            this.txtCreditNoteNumber.MaximumSize = new System.Drawing.Size(173, 25);
            this.txtCreditNoteNumber.Name = "txtCreditNoteNumber";
            this.txtCreditNoteNumber.Properties.AllowFocused = false;
            this.txtCreditNoteNumber.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCreditNoteNumber.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtCreditNoteNumber.Properties.ReadOnly = true;
            this.txtCreditNoteNumber.Size = new System.Drawing.Size(95, 20);
            this.txtCreditNoteNumber.TabIndex = 66;
            // 
            // btnFindInvoice
            // 
            this.btnFindInvoice.Image = ((System.Drawing.Image)(resources.GetObject("btnFindInvoice.Image")));
            this.btnFindInvoice.Location = new System.Drawing.Point(459, 48);
            this.btnFindInvoice.Name = "btnFindInvoice";
            this.btnFindInvoice.Size = new System.Drawing.Size(86, 19);
            this.btnFindInvoice.TabIndex = 65;
            this.btnFindInvoice.Text = "Find Invoice";
            this.btnFindInvoice.Visible = false;
            this.btnFindInvoice.Click += new System.EventHandler(this.btnFindInvoice_Click);
            // 
            // lblEnterInvoiceNumber
            // 
            this.lblEnterInvoiceNumber.Location = new System.Drawing.Point(231, 50);
            this.lblEnterInvoiceNumber.Name = "lblEnterInvoiceNumber";
            this.lblEnterInvoiceNumber.Size = new System.Drawing.Size(104, 13);
            this.lblEnterInvoiceNumber.TabIndex = 64;
            this.lblEnterInvoiceNumber.Text = "Enter Invoice Number";
            this.lblEnterInvoiceNumber.Visible = false;
            // 
            // txtFindInvoice
            // 
            this.txtFindInvoice.Location = new System.Drawing.Point(344, 49);
            this.txtFindInvoice.Name = "txtFindInvoice";
            this.txtFindInvoice.Size = new System.Drawing.Size(110, 20);
            this.txtFindInvoice.TabIndex = 63;
            this.txtFindInvoice.Visible = false;
            this.txtFindInvoice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFindInvoice_KeyPress);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(291, 76);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(45, 13);
            this.labelControl6.TabIndex = 60;
            this.labelControl6.Text = "Salesman";
            // 
            // txtSalesman
            // 
            this.txtSalesman.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "Salesman", true));
            this.txtSalesman.Location = new System.Drawing.Point(344, 75);
            this.txtSalesman.Name = "txtSalesman";
            this.txtSalesman.Properties.ReadOnly = true;
            this.txtSalesman.Size = new System.Drawing.Size(129, 20);
            this.txtSalesman.TabIndex = 59;
            // 
            // txtAddCode
            // 
            this.txtAddCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "AddressCode", true));
            this.txtAddCode.Location = new System.Drawing.Point(9, 111);
            this.txtAddCode.Name = "txtAddCode";
            this.txtAddCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddCode.Properties.ReadOnly = true;
            this.txtAddCode.Size = new System.Drawing.Size(122, 20);
            this.txtAddCode.TabIndex = 56;
            // 
            // txtAdd4
            // 
            this.txtAdd4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "Address4", true));
            this.txtAdd4.Location = new System.Drawing.Point(9, 90);
            this.txtAdd4.Name = "txtAdd4";
            this.txtAdd4.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd4.Properties.ReadOnly = true;
            this.txtAdd4.Size = new System.Drawing.Size(203, 20);
            this.txtAdd4.TabIndex = 55;
            // 
            // txtAdd3
            // 
            this.txtAdd3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "Address3", true));
            this.txtAdd3.Location = new System.Drawing.Point(9, 69);
            this.txtAdd3.Name = "txtAdd3";
            this.txtAdd3.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd3.Properties.ReadOnly = true;
            this.txtAdd3.Size = new System.Drawing.Size(203, 20);
            this.txtAdd3.TabIndex = 54;
            // 
            // txtAdd2
            // 
            this.txtAdd2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "Address2", true));
            this.txtAdd2.Location = new System.Drawing.Point(9, 49);
            this.txtAdd2.Name = "txtAdd2";
            this.txtAdd2.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd2.Properties.ReadOnly = true;
            this.txtAdd2.Size = new System.Drawing.Size(203, 20);
            this.txtAdd2.TabIndex = 53;
            // 
            // txtAdd1
            // 
            this.txtAdd1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "Address1", true));
            this.txtAdd1.Location = new System.Drawing.Point(9, 28);
            this.txtAdd1.Name = "txtAdd1";
            this.txtAdd1.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd1.Properties.ReadOnly = true;
            this.txtAdd1.Size = new System.Drawing.Size(203, 20);
            this.txtAdd1.TabIndex = 52;
            // 
            // txtCustName
            // 
            this.txtCustName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "CustomerName", true));
            this.txtCustName.Location = new System.Drawing.Point(9, 6);
            this.txtCustName.Name = "txtCustName";
            this.txtCustName.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCustName.Properties.ReadOnly = true;
            this.txtCustName.Size = new System.Drawing.Size(203, 20);
            this.txtCustName.TabIndex = 51;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(591, 115);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(57, 13);
            this.labelControl13.TabIndex = 29;
            this.labelControl13.Text = "Customer #";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(573, 93);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(75, 13);
            this.labelControl12.TabIndex = 28;
            this.labelControl12.Text = "Invoice Number";
            // 
            // btnOpenInvoice
            // 
            this.btnOpenInvoice.Location = new System.Drawing.Point(753, 93);
            this.btnOpenInvoice.Name = "btnOpenInvoice";
            this.btnOpenInvoice.Size = new System.Drawing.Size(25, 18);
            this.btnOpenInvoice.TabIndex = 24;
            this.btnOpenInvoice.Text = "...";
            this.btnOpenInvoice.Click += new System.EventHandler(this.btnOpenInvoice_Click);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(579, 73);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(68, 13);
            this.labelControl11.TabIndex = 27;
            this.labelControl11.Text = "Order Number";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(579, 51);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(69, 13);
            this.labelControl10.TabIndex = 26;
            this.labelControl10.Text = "Payment Type";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(567, 31);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(81, 13);
            this.labelControl9.TabIndex = 25;
            this.labelControl9.Text = "Credit Note Date";
            // 
            // txtCustNumber
            // 
            this.txtCustNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "CustomerNumber", true));
            this.txtCustNumber.Location = new System.Drawing.Point(656, 114);
            this.txtCustNumber.Name = "txtCustNumber";
            this.txtCustNumber.Properties.AllowFocused = false;
            this.txtCustNumber.Properties.ReadOnly = true;
            this.txtCustNumber.Size = new System.Drawing.Size(123, 20);
            this.txtCustNumber.TabIndex = 5;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(553, 10);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(95, 13);
            this.labelControl8.TabIndex = 24;
            this.labelControl8.Text = "Credit Note Number";
            // 
            // txtInvoiceNo
            // 
            this.txtInvoiceNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "InvoiceNumber", true));
            this.txtInvoiceNo.Location = new System.Drawing.Point(656, 93);
            this.txtInvoiceNo.Name = "txtInvoiceNo";
            this.txtInvoiceNo.Properties.AllowFocused = false;
            this.txtInvoiceNo.Properties.ReadOnly = true;
            this.txtInvoiceNo.Size = new System.Drawing.Size(93, 20);
            this.txtInvoiceNo.TabIndex = 4;
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "OrderNumber", true));
            this.txtOrderNo.Location = new System.Drawing.Point(656, 72);
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Properties.AllowFocused = false;
            this.txtOrderNo.Properties.ReadOnly = true;
            this.txtOrderNo.Size = new System.Drawing.Size(123, 20);
            this.txtOrderNo.TabIndex = 3;
            // 
            // txtInvoiceType
            // 
            this.txtInvoiceType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "AccountNumber", true));
            this.txtInvoiceType.Location = new System.Drawing.Point(656, 50);
            this.txtInvoiceType.Name = "txtInvoiceType";
            this.txtInvoiceType.Properties.AllowFocused = false;
            this.txtInvoiceType.Properties.ReadOnly = true;
            this.txtInvoiceType.Size = new System.Drawing.Size(123, 20);
            this.txtInvoiceType.TabIndex = 2;
            // 
            // txtCreditNoteDate
            // 
            this.txtCreditNoteDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "CreditNoteDate", true));
            this.txtCreditNoteDate.Location = new System.Drawing.Point(656, 29);
            this.txtCreditNoteDate.Name = "txtCreditNoteDate";
            this.txtCreditNoteDate.Properties.AllowFocused = false;
            this.txtCreditNoteDate.Properties.ReadOnly = true;
            this.txtCreditNoteDate.Size = new System.Drawing.Size(123, 20);
            this.txtCreditNoteDate.TabIndex = 1;
            // 
            // btnViewCust
            // 
            this.btnViewCust.Location = new System.Drawing.Point(217, 6);
            this.btnViewCust.Name = "btnViewCust";
            this.btnViewCust.Size = new System.Drawing.Size(26, 19);
            this.btnViewCust.TabIndex = 19;
            this.btnViewCust.Text = "...";
            this.btnViewCust.Visible = false;
            // 
            // lblRetail
            // 
            this.lblRetail.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRetail.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.lblRetail.Location = new System.Drawing.Point(363, 8);
            this.lblRetail.Name = "lblRetail";
            this.lblRetail.Size = new System.Drawing.Size(54, 19);
            this.lblRetail.TabIndex = 17;
            this.lblRetail.Text = "RETAIL";
            // 
            // bsWarehouses
            // 
            this.bsWarehouses.DataSource = typeof(MelvinixDataLib.Users.WarehouseList);
            // 
            // frmCreditNoteN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(789, 535);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmCreditNoteN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Credit Note";
            this.Load += new System.EventHandler(this.frmCreditNoteN_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCreditNoteN_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gCCreditLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCreditNoteLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gVCreditLines)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gCCreditSerialLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCreditNoteSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gVCreditSerialLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCreditNoteHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRounding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVAT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExclusive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrinted.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVAT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditNoteNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFindInvoice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalesman.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditNoteDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWarehouses)).EndInit();
            this.ResumeLayout(false);
        }
        #region XtraForm Components and Declarations

        /// <summary>
        /// Owns the binding sources, so Dispose releases them through this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.MemoEdit meNotes;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton btnEmail;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnNewTask;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit chkPrinted;
        private DevExpress.XtraEditors.CheckEdit chkVAT;
        private DevExpress.XtraEditors.TextEdit txtUser;
        private DevExpress.XtraEditors.LabelControl lblRetail;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.SimpleButton btnOpenInvoice;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtCustNumber;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtInvoiceNo;
        private DevExpress.XtraEditors.TextEdit txtOrderNo;
        private DevExpress.XtraEditors.TextEdit txtInvoiceType;
        private DevExpress.XtraEditors.TextEdit txtCreditNoteDate;
        private DevExpress.XtraEditors.SimpleButton btnViewCust;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.GridControl gCCreditSerialLines;
        private DevExpress.XtraGrid.Views.Grid.GridView gVCreditSerialLines;
        private DevExpress.XtraGrid.GridControl gCCreditLines;
        private DevExpress.XtraGrid.Views.Grid.GridView gVCreditLines;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn colInvQty;
        /// <summary>
        /// Edits the line Quantity; SetupButtons allows editing only on a new unsaved note.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colCreditQty;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        /// <summary>
        /// Its CurrencyManager's ItemChanged event, hooked in the constructor, drives the live
        /// totals.
        /// </summary>
        private System.Windows.Forms.BindingSource bsCreditNoteLine;
        private System.Windows.Forms.BindingSource bsCreditNoteHeader;
        private DevExpress.XtraEditors.TextEdit txtAddCode;
        private DevExpress.XtraEditors.TextEdit txtAdd4;
        private DevExpress.XtraEditors.TextEdit txtAdd3;
        private DevExpress.XtraEditors.TextEdit txtAdd2;
        private DevExpress.XtraEditors.TextEdit txtAdd1;
        private DevExpress.XtraEditors.TextEdit txtCustName;
        private DevExpress.XtraGrid.Columns.GridColumn colTAX;
        private System.Windows.Forms.BindingSource bsWarehouses;
        /// <summary>
        /// Holds the serial rows that the ItemChanged handler adds and removes.
        /// </summary>
        private System.Windows.Forms.BindingSource bsCreditNoteSerial;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtSalesman;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colPartNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouse;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCreditNoteNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCreditNoteHeader;
        /// <summary>
        /// Shown with its box and label only when a new note was not opened from an invoice or
        /// transfer.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnFindInvoice;
        private DevExpress.XtraEditors.LabelControl lblEnterInvoiceNumber;
        private DevExpress.XtraEditors.TextEdit txtFindInvoice;
        private DevExpress.XtraGrid.Columns.GridColumn colCreditNoteNumber1;
        private DevExpress.XtraEditors.TextEdit txtSubTotal;
        private DevExpress.XtraEditors.TextEdit txtExclusive;
        private DevExpress.XtraEditors.TextEdit txtVAT;
        private DevExpress.XtraEditors.TextEdit txtCreditAmount;
        private DevExpress.XtraEditors.TextEdit txtCreditNoteNumber;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit txtRounding;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraGrid.Columns.GridColumn colIsAlias;
        private DevExpress.XtraGrid.Columns.GridColumn colColour;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colAliasItemcode;
        private DevExpress.XtraEditors.SimpleButton btnChangeSalesman;
        #endregion
    }
}
