/*
 * Runs a screen where goods returned on an existing invoice are exchanged for other goods. On load
 * it either starts a new note or reloads an existing one, and the grids edit the header, credit
 * lines and invoice lines through their binding sources. Save first checks that each returned part
 * still fits in what is left to credit on the invoice. It then writes the header and all lines in
 * one transaction under a number not yet in the table. If a new note closes unsaved, its pool
 * number is given back. Printing enables Invoice, which raises the new invoice; MarkInvoiced then
 * flags the note and spreads each returned quantity over the original invoice lines.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MiraLin.UserControls;
using MelvinixPrinting.Classes;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlTypes;
using MelvinixDataLib;
using DevExpress.XtraReports.UI;
using static MelvinixDataLib.InventoryDLLINQ;
using static MelvinixDataLib.TransactionsDLLinq;
using MelvinixPrinting;
using melvinix;
using static MelvinixDataLib.Inventory;

namespace MiraLin
{
    public partial class frmCreditExchange : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Totals read after invoicing; its AmountDue decides whether the refund button shows.
        /// </summary>
        MelvinixDataLib.TransactionsDLLinq.ExclVATInlALL Totals;
        /// <summary>
        /// Pool slot of CreditExchangeNumber, handed to the number pool when the number is given
        /// back or marked used; Save replaces it when it draws a different number.
        /// </summary>
        public int PoolField;
        public int RecPoolField;
        public string CustomerNumber;
        public int fAction;
        public int UserID;
        public string CreditExchangeNumber;
        public bool IsSaved;
        public string LastInvoiceNumber;
        /// <summary>
        /// Row the screen treats as chosen in the original invoice's lines; 0 until one is picked.
        /// </summary>
        public int SelectedInvRowID = 0;
        double MaxDiscount;
        #region Variables

        /// <summary>
        /// Context used for the save and invoicing transactions. CEH and its lines are tracked by
        /// it, so SubmitChanges on it writes the screen's edits.
        /// </summary>
        MelvinixDataLib.MelvinixDataContext FDB = new MelvinixDataLib.MelvinixDataContext();
        MelvinixDataLib.TransactionsDLLinq.CreditExchangeInvoiceInfo CreditExchangeInvoiceInfo = new MelvinixDataLib.TransactionsDLLinq.CreditExchangeInvoiceInfo();
        MelvinixDataLib.CreditExchangeHeader CEH = new MelvinixDataLib.CreditExchangeHeader();
        MelvinixDataLib.MelvinixDataContext DB = new MelvinixDataLib.MelvinixDataContext();
        MelvinixDataLib.CreditExchangeCreditLine CLine = new MelvinixDataLib.CreditExchangeCreditLine();
        MelvinixDataLib.CreditExchangeInvoiceLine ILine = new MelvinixDataLib.CreditExchangeInvoiceLine();

        List<MelvinixDataLib.CreditExchangeCreditLine> CreditExchangeCreditLines = new List<MelvinixDataLib.CreditExchangeCreditLine>();
        List<MelvinixDataLib.CreditExchangeInvoiceLine> CreditExchangeInvoiceLines = new List<MelvinixDataLib.CreditExchangeInvoiceLine>();
        List<MelvinixDataLib.InvoiceLine> INVLines = new List<MelvinixDataLib.InvoiceLine>();
        List<MelvinixDataLib.TaxType> TaxTypeList = new List<MelvinixDataLib.TaxType>();
        List<Inventories.InventoryAliasList> InvAliases = new List<Inventories.InventoryAliasList>();

        public string DefaultWarehouse = string.Empty;
        MiraLin.UserControls.ctrlItemScanLine ISL = new MiraLin.UserControls.ctrlItemScanLine();
        MelvinixDataLib.InventoryDLLINQ.ItemScannedLine ISCLine = new MelvinixDataLib.InventoryDLLINQ.ItemScannedLine();
        public string UserName = string.Empty;
        private string NewInvoiceNumber = string.Empty;
        public string UserDefaultWH = string.Empty;
        public string iWareHouse;
        private bool IsWholesale;
        /// <summary>
        /// Set in Load: true in add mode. Only then does Save draw a number and insert the header;
        /// otherwise it just submits changes to the tracked header.
        /// </summary>
        private bool IsNew;
        /// <summary>
        /// Becomes true once the number is cancelled in the pool, so a second FormClosing pass
        /// cannot cancel it twice.
        /// </summary>
        private bool NumberGivenBack;
        /// <summary>
        /// Set when the save transaction throws. Save then stays blocked, because the header may be
        /// in an unknown state in the context; the user must close the form and capture the note
        /// again.
        /// </summary>
        private bool SaveFailed;
        /// <summary>
        /// Number of a new invoice that was saved while marking this note invoiced failed. While it
        /// is not null, Invoice retries MarkInvoiced with it instead of opening a new invoice.
        /// </summary>
        private string InvoicedPending;
        private readonly HashSet<string> SizeWarned = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public double TotalCreditQty;
        public double TotalInvoiceQty;
        public bool CreditQtyOK;
        public bool InvoiceQtyOK;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit txtInvoiceNumber;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TextEdit txtAdd3;
        private DevExpress.XtraEditors.TextEdit txtAdd2;
        private DevExpress.XtraEditors.TextEdit txtAdd1;
        private DevExpress.XtraEditors.TextEdit txtCustName;
        private DevExpress.XtraEditors.TextEdit txtAddCode;
        private DevExpress.XtraEditors.TextEdit txtAdd4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtClosedDate;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.TextEdit txtSalesPerson;
        private DevExpress.XtraEditors.TextEdit txtPaymentType;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraGrid.GridControl grdInvoiceLines;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraGrid.GridControl grdCredExcInvLines;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.CheckEdit chkVAT;
        private DevExpress.XtraEditors.CheckEdit chkIsWholsale;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.TextEdit txtWarehouse;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtCreditExchangeNumber;
        private DevExpress.XtraEditors.LabelControl lblCreditExchangeNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCNLineID;
        private DevExpress.XtraGrid.Columns.GridColumn colCreditExchangeNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colPartNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceQty;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colCreditQty;
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouse;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialnumber;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtInclCredit;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtVATCredit;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtExclCredit;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit txtInclInv;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit txtVATInv;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit txtExclInv;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit txtAmountDue;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit txtNotes;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit txtUser;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit txtDate;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.TextEdit txtNewInvoice;
        private DevExpress.XtraEditors.CheckEdit chkInvoiced;
        private DevExpress.XtraEditors.CheckEdit chkClosed;
        private System.Windows.Forms.BindingSource bsCreditExchangeHeader;
        private DevExpress.XtraEditors.TextEdit txtCustomerNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colILineID;
        private DevExpress.XtraGrid.Columns.GridColumn colCreditExchangeNumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colPartNumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription1;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity1;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPrice1;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal1;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscount;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountedTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouse1;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialnumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colIsConsignment;
        private DevExpress.XtraGrid.Columns.GridColumn colInvQty;
        private DevExpress.XtraGrid.Columns.GridColumn colConsQty;
        private DevExpress.XtraGrid.Columns.GridColumn colCreditExchangeHeader;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraBars.PopupMenu mnuDelete;
        private DevExpress.XtraBars.BarButtonItem bbtnDeleteInvLine;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit txtPaymentMethod;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnInvoice;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.TextEdit txtTotalInvoiceQty;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit txtTotalCreditQty;
        private System.Windows.Forms.BindingSource bsCreditExchangeInvoiceLines;
        private DevExpress.XtraEditors.SimpleButton btnRefund;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl pnlScanLine;
        private DevExpress.XtraGrid.Columns.GridColumn colIsAlias;
        private DevExpress.XtraGrid.Columns.GridColumn colColour;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colAliasItemcode;
        private DevExpress.XtraGrid.Columns.GridColumn colTAX;
        private DevExpress.XtraGrid.Columns.GridColumn colColour1;
        private DevExpress.XtraGrid.Columns.GridColumn colSize1;
        private DevExpress.XtraGrid.Columns.GridColumn colAliasItemcode1;
        private DevExpress.XtraGrid.Columns.GridColumn colIsAlias1;
        private DevExpress.XtraGrid.Columns.GridColumn colTAX1;
        private System.Windows.Forms.BindingSource bsCreditExchangeCreditLines;
        private DevExpress.XtraEditors.SimpleButton btnOpenInvoice;

        #endregion

        /// <summary>
        /// ISL is created by its field initializer, so it already exists when its scan box event is
        /// wired here after InitializeComponent.
        /// </summary>
        public frmCreditExchange()
        {
            InitializeComponent();

            this.ISL.txtScanLine.EnabledChanged += txtScanLine_EnabledChanged;
        }

        private void frmCreditExchange_Load(object sender, EventArgs e)
        {
            // User, warehouse, discount ceiling and tax types are read before the note loads, so
            // the loaders and SetUpGrid see them.
            this.UserID = melvinix.PubClass.PUserID;
            this.UserName = melvinix.PubClass.PUserName;
            this.DefaultWarehouse = Users.GetUserDefaultWarehouse(UserName);
            melvinix.PubClass.PMyDefaultWH = this.DefaultWarehouse;
            this.iWareHouse = this.DefaultWarehouse;

            this.MaxDiscount = melvinix.PubClass.InvoiceMax;
            // fAction stays faEdit when it equals faEdit and becomes faAdd otherwise. The switch
            // below then matches that value against faAdd and faEdit.
            this.fAction = this.fAction == (int)MiraLin.PubEnums.FAction.faEdit ? (int)MiraLin.PubEnums.FAction.faEdit : (int)MiraLin.PubEnums.FAction.faAdd;
            this.TaxTypeList = melvinix.PubClass.MyTaxTypes;

            switch (this.fAction)
            {
                case (int)MiraLin.PubEnums.FAction.faAdd:
                    this.LastInvoiceNumber = string.Empty;
                    // A new note starts with no previous invoice number; NewCreditExchangeNote
                    // prepares the blank note, and IsNew makes Save draw and check a number.
                    this.NewCreditExchangeNote();
                    this.IsNew = true;
                    break;
                case (int)MiraLin.PubEnums.FAction.faEdit:
                    this.existingCreditExchangeNote(this.CreditExchangeNumber);
                    this.IsNew = false;
                    break;
            }

            // The grids are set up after the note is loaded, so they bind to the data just
            // prepared.
            this.SetUpGrid();

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmCreditExchange_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Nothing to give back when the note was saved, is being edited, already had its
            // number cancelled, or never got a number.
            if (this.IsSaved || this.fAction != (int)MiraLin.PubEnums.FAction.faAdd || NumberGivenBack || string.IsNullOrEmpty(this.CreditExchangeNumber)) return;

            // Only a close by the user asks first. Any other close reason skips the question and
            // gives the number back straight away.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (XtraMessageBox.Show("New Credit Exchange Note not saved! Do you want to cancel this Credit Exchange Note?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // If this closes unsaved, give the pool number back - once only, however the form is exited.
            MelvinixDataLib.NumberPool.CancelPoolNumber(this.CreditExchangeNumber, this.PoolField, MelvinixDataLib.NumberPool.NumberType.CreditExchange);
            NumberGivenBack = true;
        }

        private void bbtnDeleteInvLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (XtraMessageBox.Show("Continue to Delete this record?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // Removes the invoice line under the grid cursor; totals are recalculated at once
                // so the amounts shown match the remaining lines.
                this.bsCreditExchangeInvoiceLines.RemoveCurrent();
                this.CalculateTotals();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Once saved, the note is closed, so a second press does nothing.
            if (this.IsSaved) return;

            if (this.SaveFailed)
            {
                XtraMessageBox.Show("This credit exchange could not be saved earlier. Close it (its number is given back) and capture it again.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (XtraMessageBox.Show("Continue to Save this record?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes) return;

            // Validate and EndEdit push values still in the editors into the bound objects, so the
            // checks and the submit below read what the user typed.
            this.Validate();
            this.bsCreditExchangeHeader.EndEdit();
            this.bsCreditExchangeCreditLines.EndEdit();
            this.bsCreditExchangeInvoiceLines.EndEdit();

            this.CEH = (MelvinixDataLib.CreditExchangeHeader)this.bsCreditExchangeHeader.Current;

            // checks before anything is saved
            if (string.IsNullOrWhiteSpace(CEH.InvoiceNumber))
            {
                XtraMessageBox.Show("Enter the invoice the goods are returned on first.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Both sides must have at least one line with a quantity above zero; a null quantity
            // counts as zero.
            if (!CEH.CreditExchangeCreditLines.Any(l => (l.Quantity ?? 0) > 0) ||
                !CEH.CreditExchangeInvoiceLines.Any(l => (l.Quantity ?? 0) > 0))
            {
                XtraMessageBox.Show("Enter the quantity returned and scan what the customer takes in exchange first.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Read without locks, against FDB, so it sees credits made by other documents since
            // the screen opened.
            string CreditShort = this.CreditRoomShortfall(this.FDB);
            if (CreditShort.Length > 0)
            {
                XtraMessageBox.Show("Invoice " + CEH.InvoiceNumber + " no longer has enough left to credit for:\r\n\r\n" + CreditShort + "\r\nIt was credited after this exchange was opened. Lower the returned quantities and save again.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Marked closed before the transaction so the flag is written with the header; the
            // catch block resets it if the save fails.
            this.CEH.Closed = true;

            // Save in one transaction - the header, the credit lines and the invoice lines go
            // together, or none of them do. A new header gets a number that is not yet used.

            string FirstNumber = this.CreditExchangeNumber;
            // Starts as the current slot and is replaced whenever the loop below draws a fresh
            // number, so the slot marked used later matches the saved number.
            int NumberSlot = this.PoolField;

            try
            {
                SharedTransaction.Run(FDB, conn => 
                {
                    if (this.IsNew)
                    {
                        // One till at a time picks this header's number - otherwise two can hand
                        // each other the same one.
                        if (FDB.ExecuteQuery<int>(
                                "DECLARE @r int; EXEC @r = sp_getapplock @Resource = {0}, @LockMode = 'Exclusive', " +
                                "@LockOwner = 'Transaction', @LockTimeout = 20000; SELECT @r;",
                                "Melvinix.NewCreditExchangeHeader").Single() < 0)
                        {
                            throw new TimeoutException("Another till is busy saving a credit exchange. Please try again.");
                        }

                        string CreditExchangeNumber = this.CreditExchangeNumber;

                        // Draws from the pool until the number is neither blank nor already in
                        // CreditExchangeHeader. For example, if the screen held a number another
                        // till has just saved, the count is 1 and a new one is drawn. Each pool
                        // answer is "number,slot", split on the comma.
                        while (string.IsNullOrWhiteSpace(CreditExchangeNumber) ||
                               FDB.ExecuteQuery<int>("SELECT COUNT(*) FROM CreditExchangeHeader WHERE CreditExchangeNumber = {0}", CreditExchangeNumber).Single() > 0)
                        {
                            string[] parts = MelvinixDataLib.NumberPool.GetNextItemNumber(MelvinixDataLib.NumberPool.NumberType.CreditExchange, conn).Split(',');
                            CreditExchangeNumber = parts[0];
                            NumberSlot = Convert.ToInt32(parts[1]);
                        }

                        // Every line gets the final number too, so header and lines agree even
                        // when the number changed.
                        this.CEH.CreditExchangeNumber = CreditExchangeNumber;
                        foreach (MelvinixDataLib.CreditExchangeCreditLine cl in this.CEH.CreditExchangeCreditLines) cl.CreditExchangeNumber = CreditExchangeNumber;
                        foreach (MelvinixDataLib.CreditExchangeInvoiceLine il in this.CEH.CreditExchangeInvoiceLines) il.CreditExchangeNumber = CreditExchangeNumber;

                        // Inserted only if it is not already pending, so a header the context
                        // already tracks as new is not queued twice.
                        if (!this.FDB.GetChangeSet().Inserts.Contains(this.CEH)) this.FDB.CreditExchangeHeaders.InsertOnSubmit(this.CEH);
                    }

                    this.FDB.SubmitChanges();
                    // Runs in the same transaction after the submit, removing returned lines left
                    // at zero so only credited lines stay with the note.
                    this.FDB.ExecuteCommand(
                        "DELETE FROM CreditExchangeCreditLine WHERE CreditExchangeNumber = {0} AND Quantity = 0",
                        this.CEH.CreditExchangeNumber);
                }, 120);
            }
            catch (Exception ex)
            {
                // Rolls the in-memory flag back and disables Save; the note can only be recaptured
                // after closing, which gives the number back.
                this.CEH.Closed = false;
                this.SaveFailed = true;
                this.btnSave.Enabled = false;
                XtraMessageBox.Show("The credit exchange was not saved.\r\n\r\nClose it (its number is given back) and capture it again.\r\n\r\n" + ex.Message,
                    "Error Saving Credit Exchange", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.CreditExchangeNumber = this.CEH.CreditExchangeNumber;
            this.PoolField = NumberSlot;
            try
            {
                // Marking the number used and refilling the pool run after the commit. A failure
                // here is caught and does not undo the saved note.
                MelvinixDataLib.NumberPool.SetAsUsedPoolNumber(this.CreditExchangeNumber, NumberSlot, MelvinixDataLib.NumberPool.NumberType.CreditExchange);
                MelvinixDataLib.NumberPool.CheckPool(MelvinixDataLib.NumberPool.PrefixField.RetailCreditExchange, MelvinixDataLib.NumberPool.NumberField.RetailCreditExchange, MelvinixDataLib.NumberPool.NumberType.CreditExchange);
            }
            catch (Exception)
            {
            }

            // FirstNumber differs only when the loop had to draw a new number.
            if (this.CreditExchangeNumber != FirstNumber)
            {
                XtraMessageBox.Show("Number " + FirstNumber + " was already used, so this credit exchange was saved as " + this.CreditExchangeNumber + ".", "Credit Exchange", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            this.IsSaved = true;
            this.btnSave.Enabled = false;
            this.btnPrint.Enabled = true;
            // The saved note is reloaded from the database, so the screen shows what was stored,
            // without the deleted zero lines.
            this.existingCreditExchangeNote(this.CEH.CreditExchangeNumber);
            this.gridView1.RefreshData();
            this.gridView2.RefreshData();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Prints the note saved under CEH's number.
            MelvinixPrinting.Classes.CustomerCreditNotes.PrintCreditExchange(CEH.CreditExchangeNumber, true);

            // Invoice is enabled only after printing a note that is closed and not yet invoiced,
            // so the invoice follows a printed exchange.
            if (!this.chkInvoiced.Checked && this.chkClosed.Checked)
            {
                btnInvoice.Enabled = true;
            }
        }

        private void btnInvoice_Click(object sender, EventArgs e)
        {
            // A previous invoice was saved but the note was not marked. Retrying only the marking
            // avoids raising a second invoice.
            if (this.InvoicedPending != null)
            {
                this.MarkInvoiced(this.InvoicedPending);
                return;
            }

            // The invoice screen gets the customer, this note's number, the original invoice
            // number in upper case, its payment method and salesperson.
            frmInvoiceN frm = new frmInvoiceN
            {
                IType = frmInvoiceN.InvoiceType.CreditExchangeInvoice,
                sCustomerNumber = txtCustomerNumber.Text.Trim(),
                CreditExchangeNumber = this.CreditExchangeNumber,
                IsCreditExchange = true,
                CreditExchangeInvoiceNumber = txtInvoiceNumber.Text.Trim().ToUpper(),
                CreditExchangeInvoicePaymentMethod = txtPaymentMethod.Text.Trim(),
                CreditExchangeSalesPerson = txtSalesPerson.Text.Trim().ToUpper()
            };

            frm.ShowDialog();

            // Only an invoice the dialog reports as saved triggers the marking; cancelling leaves
            // the note unchanged.
            if (frm.IsSaved)
            {
                this.MarkInvoiced(frm.InvoiceNumber);
            }
        }


        /// <summary>
        /// Lists the original invoice's lines for one part and alias that have a quantity above
        /// zero, in ILineID order, with CreditQty read as 0 when null. Both aliases go through
        /// ISNULL with 'NA', so a null alias only matches lines whose alias is null or 'NA'. With
        /// Lock, UPDLOCK and ROWLOCK keep update locks on the rows read until the surrounding
        /// transaction ends.
        /// </summary>
        private List<InvoiceLineRoom> InvoiceRoom(MelvinixDataLib.MelvinixDataContext db, string PartNumber, string AliasItemcode, bool Lock)
            => db.ExecuteQuery<InvoiceLineRoom>(
                 "SELECT ILineID, CAST(Quantity AS float) AS Quantity, CAST(ISNULL(CreditQty, 0) AS float) AS CreditQty " +
                 "FROM InvoiceLine" + (Lock ? " WITH (UPDLOCK, ROWLOCK)" : "") +
                 " WHERE InvoiceNumber = {0} AND PartNumber = {1} AND ISNULL(AliasItemcode, 'NA') = ISNULL({2}, 'NA') AND Quantity > 0 ORDER BY ILineID",
                 this.CEH.InvoiceNumber, PartNumber, AliasItemcode).ToList();

        // What is returned has to fit in what is left to credit on the invoice now, not in what
        // the screen had when it was opened - another document may have credited it since.
        private string CreditRoomShortfall(MelvinixDataLib.MelvinixDataContext db)
        {
            // Collects one text line per part that is short; an empty result means everything
            // fits.
            StringBuilder Short = new StringBuilder();
            // Lines are grouped by part, alias and description, so repeated returns of the same
            // item are summed before comparing.
            foreach (var Line in this.CEH.CreditExchangeCreditLines.Where(l => (l.Quantity ?? 0) > 0)
                .GroupBy(l => new { l.PartNumber, l.AliasItemcode, l.Description }))
            {
                double Wants = Line.Sum(l => l.Quantity ?? 0);
                // Room is the sum over matching lines of quantity minus credited, never below zero
                // per line. For example, lines of 3 with 1 credited and 2 with 2 credited leave 2
                // + 0 = 2.
                double Room = this.InvoiceRoom(db, Line.Key.PartNumber, Line.Key.AliasItemcode, false).Sum(r => Math.Max(0d, r.Quantity - r.CreditQty));
                // The 0.0001 margin absorbs floating-point error. Returning 3 against the room of
                // 2 above exceeds 2.0001 and is reported.
                if (Wants > Room + 0.0001)
                {
                    Short.AppendLine(Line.Key.PartNumber + " " + Line.Key.Description + ": returned " + Wants.ToString("0.##") + ", left to credit " + Room.ToString("0.##"));
                }
            }
            return Short.ToString();
        }

        // Marking this invoiced flags the credit exchange with the new invoice number and credits
        // the returned quantities on the original invoice lines, all in one transaction.
        private void MarkInvoiced(string NewInvoiceNumber)
        {
            this.Validate();
            this.bsCreditExchangeHeader.EndEdit();
            this.CEH = (MelvinixDataLib.CreditExchangeHeader)this.bsCreditExchangeHeader.Current;
            // The credit lines are copied from the binding source before the transaction, so the
            // loop below works on a fixed list.
            List<MelvinixDataLib.CreditExchangeCreditLine> CreditLines = this.bsCreditExchangeCreditLines.List.OfType<MelvinixDataLib.CreditExchangeCreditLine>().ToList();
            this.CEH.Invoiced = true;
            this.CEH.NewInvoiceNumber = NewInvoiceNumber;

            StringBuilder NotCredited = new StringBuilder();
            try
            {
                SharedTransaction.Run(FDB, conn =>
                {
                    // Cleared inside the delegate, so the text holds only what the delegate's last
                    // run found.
                    NotCredited.Clear();

                    // Writes pending edits, then sets Invoiced and NewInvoiceNumber directly by
                    // the note's number within the same transaction.
                    this.FDB.SubmitChanges();
                    this.FDB.ExecuteCommand(
                        "UPDATE CreditExchangeHeader SET Invoiced = 1, NewInvoiceNumber = {0} WHERE CreditExchangeNumber = {1}",
                        NewInvoiceNumber, this.CEH.CreditExchangeNumber);

                    // Only lines with a returned quantity above zero are credited; null counts as
                    // zero.
                    foreach (MelvinixDataLib.CreditExchangeCreditLine ln in CreditLines.Where(x => (x.Quantity ?? 0) > 0))
                    {
                        // lock the lines it credits, or two invoice presses at once would both
                        // take the first one's room
                        List<InvoiceLineRoom> Room = this.InvoiceRoom(FDB, ln.PartNumber, ln.AliasItemcode, true);

                        // Left is what is still to credit for this line. It is taken from the
                        // invoice lines in ILineID order, each giving at most its remaining room.
                        double Left = ln.Quantity ?? 0;
                        foreach (InvoiceLineRoom r in Room)
                        {
                            if (Left <= 0.0001) break;
                            // For example, Left 3 over lines with room 2 and 5 takes 2 from the
                            // first and 1 from the second. A line with no room is skipped.
                            double Take = Math.Min(Left, Math.Max(0d, r.Quantity - r.CreditQty));
                            if (Take <= 0.0001) continue;

                            // The WHERE clause only adds the credit if the row still has room for
                            // Take, within 0.0001. When it touches anything but exactly one row,
                            // the throw rolls the whole transaction back.
                            if (FDB.ExecuteCommand(
                                    "UPDATE InvoiceLine SET CreditQty = ISNULL(CreditQty, 0) + {0} " +
                                    "WHERE ILineID = {1} AND Quantity - ISNULL(CreditQty, 0) >= {0} - 0.0001",
                                    Take, r.ILineID) != 1)
                            {
                                throw new InvalidOperationException("Invoice " + this.CEH.InvoiceNumber + " was credited by another till at the same time. Press Invoice again to retry.");
                            }
                            Left -= Take;
                        }
                        // Whatever the invoice lines could not absorb is reported instead of
                        // failing, because the new invoice already exists.
                        if (Left > 0.0001)
                        {
                            NotCredited.AppendLine(ln.PartNumber + " " + ln.Description + ": " + Left.ToString("0.##") + " not credited");
                        }
                    }
                }, 120);
            }
            catch (Exception ex)
            {
                // the new invoice is already saved - saying this failed, and pressing Invoice again,
                // would put a second copy of it in
                this.InvoicedPending = NewInvoiceNumber;
                XtraMessageBox.Show("Invoice " + NewInvoiceNumber + " is saved, but this credit exchange could not be marked as invoiced.\r\n\r\n" +
                    "Press Invoice again to retry; no new invoice will be made.\r\n\r\n" + ex.Message,
                    "Credit Exchange", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Marking succeeded, so a later Invoice press opens a new invoice again instead of
            // retrying.
            this.InvoicedPending = null;

            if (NotCredited.Length > 0)
            {
                try
                {
                    // The shortfall is logged to the audit trail first; a logging error is
                    // swallowed so the warning below is still shown.
                    new MelvinixDataLib.AuditTrail().Log(DateTime.Now, melvinix.PubClass.PUserName,
                        MelvinixDataLib.AuditTrail.FunctionType.CreditExchanges, MelvinixDataLib.AuditTrail.ActionType.CreditRoomRanOut,
                        this.CEH.CreditExchangeNumber, MelvinixDataLib.AuditTrail.ObjectType.CreditExchange,
                        "Credit exchange " + this.CEH.CreditExchangeNumber, "Invoice " + this.CEH.InvoiceNumber,
                        NotCredited.ToString().Trim(), "Invoice already credited by another document", null);
                }
                catch (Exception)
                {
                }
                XtraMessageBox.Show("Invoice " + this.CEH.InvoiceNumber + " had already been credited by another document, so not all of this exchange could be credited on it:\r\n\r\n" +
                    NotCredited + "\r\nInvoice " + NewInvoiceNumber + " is saved. Check the credit notes on invoice " + this.CEH.InvoiceNumber + ".",
                    "Credit Exchange", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // reload, so the screen is not showing what was on it before this
            this.existingCreditExchangeNote(this.CEH.CreditExchangeNumber);
            // The note is now invoiced, so Invoice is disabled.
            btnInvoice.Enabled = false;
            // The refund button shows only when the amount due, rounded to 2 decimals, is below
            // zero and the trimmed payment type is "Account". For example, -0.004 rounds to 0 and
            // keeps it hidden.
            btnRefund.Visible = ((Math.Round(this.Totals.AmountDue, 2) < 0) && (CEH.PaymentType.Trim() == "Account"));
        }
    }
}
