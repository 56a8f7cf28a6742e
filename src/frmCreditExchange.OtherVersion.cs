/*
 * Runs a WinForms/DevExpress screen that creates or reopens a credit exchange note, in which goods
 * credited from an earlier invoice are set against goods invoiced in exchange. On load, fAction
 * picks the path: a new note reserves a number from NumberPool and binds a blank
 * CreditExchangeHeader through bsCreditExchangeHeader, while an existing note is reloaded by
 * existingCreditExchangeNote. Edits in either grid adjust quantities, totals or discounts in place
 * and call CalculateTotals. Save closes the header, inserts it through FDB if new, drops
 * zero-quantity credit lines and marks the pool number used. After printing, Invoice raises the
 * exchange invoice, adds the credited quantities to the original invoice lines and may offer a
 * refund.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MelvinixDataLib;
using System.Drawing.Imaging;
using System.IO;
using DevExpress.XtraEditors;
using static MelvinixDataLib.TransactionsDLLinq;
using static MelvinixDataLib.InventoryDLLINQ;
using MelvinixAccount.Classes.TaxTypes;

namespace MiraLin
{
    public partial class frmCreditExchange : DevExpress.XtraEditors.XtraForm
    {
        MelvinixDataContext DB = new MelvinixDataContext();

        //***** CLASSES OBJECTS *****
        CreditExchangeCreditLine CLine = new CreditExchangeCreditLine();
        CreditExchangeInvoiceLine ILine = new CreditExchangeInvoiceLine();
        /// <summary>
        /// Read by btnInvoice_Click and btnRefund_Click for AmountDue and InclVATC, so it must hold
        /// the current totals before either button is used.
        /// </summary>
        TransactionsDLLinq.ExclVATInlALL Totals;
        TransactionsDLLinq.CreditExchangeInvoiceInfo CreditExchangeInvoiceInfo = new CreditExchangeInvoiceInfo();
        List<CreditExchangeCreditLine> CreditExchangeCreditLines = new List<CreditExchangeCreditLine>();
        List<CreditExchangeInvoiceLine> CreditExchangeInvoiceLines = new List<CreditExchangeInvoiceLine>();
        List<InvoiceLine> INVLines = new List<InvoiceLine>();
        CreditExchangeHeader CEH = new CreditExchangeHeader();
        List<TaxType> TaxTypeList = new List<TaxType>();
        /// <summary>
        /// Data context that tracks the bound header; NewCreditExchangeNote replaces it with a
        /// fresh instance, and btnSave_Click and btnInvoice_Click submit through it.
        /// </summary>
        MelvinixDataContext FDB = new MelvinixDataContext();
        /// <summary>
        /// PoolField holds the pool slot taken from the number NumberPool hands out; close without
        /// saving cancels that slot and a successful save marks it used.
        /// </summary>
        public int PoolField, RecPoolField;
        public string CustomerNumber;
        /// <summary>
        /// Set by the caller before the form loads; 1 reopens the note named in
        /// CreditExchangeNumber, and any other value is treated as 0, a new note.
        /// </summary>
        public int fAction;
        /// <summary>
        /// For an existing note the caller must set CreditExchangeNumber before load; for a new one
        /// NewCreditExchangeNote fills it from the pool.
        /// </summary>
        public string DefaultWarehouse = string.Empty, CreditExchangeNumber;
        public int UserID = 0;
        /// <summary>
        /// IsSaved gates the Save button, the unsaved-note prompt on Close, the right-click delete
        /// menu and the editable branch of SetUpGrid.
        /// </summary>
        public bool IsSaved;
        /// <summary>
        /// Filled with the ILineID of the invoice-exchange row under the cursor when the delete
        /// menu is opened.
        /// </summary>
        public int SelectedInvRowID = 0;
        /// <summary>
        /// Upper limit, in percent, for any discount typed into the invoice-exchange grid; loaded
        /// from PubClass.InvoiceMax.
        /// </summary>
        private double MaxDiscount = 0;
        public string LastInvoiceNumber;
        public double TotalCreditQty = 0, TotalInvoiceQty = 0;
        public bool CreditQtyOK = false, InvoiceQtyOK = false;
        /// <summary>
        /// Scan line control hosted in pnlScanLine by LoadScanLine; the constructor subscribes to
        /// the enabled state of its text box.
        /// </summary>
        MiraLin.UserControls.ctrlItemScanLine ISL = new MiraLin.UserControls.ctrlItemScanLine();
        ItemScannedLine ISCLine = new ItemScannedLine();
        List<Inventories.InventoryAliasList> InvAliases = new List<Inventories.InventoryAliasList>();
        public string UserName = string.Empty;
        public string iWareHouse;
        private string NewInvoiceNumber = string.Empty;
        /// <summary>
        /// Passed to the scan line control each time it is hosted so scanned items follow the same
        /// wholesale setting.
        /// </summary>
        bool IsWholesale = false;
        public string UserDefaultWH = string.Empty;
        /// <summary>
        /// True only for a note created in this session; decides whether save inserts the header
        /// and keeps SetUpGrid from locking it.
        /// </summary>
        private bool IsNew = false;

        /// <summary>
        /// Designer-created components and controls; the grids, editors and binding sources below
        /// are the ones the handlers read and write.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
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
        public DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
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

        public frmCreditExchange()
        {
            InitializeComponent();
            // The scan line control is built as a field, so its text box already exists here and
            // the enabled-change handler can be attached straight after the form's own controls.
            ISL.txtScanLine.EnabledChanged += txtScanLine_EnabledChanged;
        }

        private void frmCreditExchange_Load(object sender, EventArgs e)
        {
            UserID = melvinix.PubClass.PUserID;
            UserName = melvinix.PubClass.PUserName;
            // The user's default warehouse is stored back into PubClass.PMyDefaultWH because
            // NewCreditExchangeNote reads it from there, so this must run before the switch below.
            DefaultWarehouse = MelvinixDataLib.Users.GetUserDefaultWarehouse(UserName);
            melvinix.PubClass.PMyDefaultWH = DefaultWarehouse;
            iWareHouse = DefaultWarehouse;
            MaxDiscount = melvinix.PubClass.InvoiceMax;
            // Collapses fAction to 1 or 0 so the switch always takes one of its two cases.
            fAction = Convert.ToInt32(fAction) == 1 ? 1 : 0;
            TaxTypeList = melvinix.PubClass.MyTaxTypes;

            switch (fAction)
            {
                case 0:
                    LastInvoiceNumber = string.Empty;
                    NewCreditExchangeNote();
                    // IsNew is set after the note is built and before SetUpGrid, which reads it
                    // together with CEH.Closed.
                    IsNew = true;
                    break;
                case 1:
                    existingCreditExchangeNote(CreditExchangeNumber);
                    IsNew = false;
                    break;
            }

            // Runs last because column editability depends on the header just created or loaded.
            SetUpGrid();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // An unsaved new note asks before closing; an unsaved existing note or any saved note
            // closes at once.
            if (!IsSaved)
            {
                if (fAction == 0)
                {
                    DialogResult result1 = XtraMessageBox.Show("New Credit Exchange Note not saved! Do you want to cancel this Credit Exchange Note?",
                                                                   "Save", MessageBoxButtons.YesNo,
                                                                   MessageBoxIcon.Exclamation);

                    // Yes returns the reserved number to the pool so it can be issued again; No
                    // leaves the form open with the note still unsaved.
                    if (result1 == DialogResult.Yes)
                    {
                        NumberPool.CancelPoolNumber(CreditExchangeNumber, PoolField, NumberPool.NumberType.CreditExchangeNote);
                        Dispose();
                        Close();
                    }
                }
                else
                {
                    Dispose();
                    Close();
                }
            }
            else
            {
                Dispose();
                Close();
            }
        }

        private void bbtnDeleteInvLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogResult result = XtraMessageBox.Show("Continue to Delete this record?", "Delete", MessageBoxButtons.YesNo,
                                                   MessageBoxIcon.Exclamation);

            if (result == DialogResult.Yes)
            {
                // Removes the current row of the invoice-exchange binding source only; the removal
                // reaches the database only through a later save.
                bsCreditExchangeInvoiceLines.RemoveCurrent();
                CalculateTotals();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Once saved, the note cannot be saved again from this form, which also matches Save
            // being disabled below.
            if (!IsSaved)
            {
                DialogResult result = XtraMessageBox.Show("Continue to Save this record?", "Save", MessageBoxButtons.YesNo,
                                         MessageBoxIcon.Exclamation);

                if (result == DialogResult.Yes)
                {
                    try
                    {
                        // Validate pushes any value still in an open editor into its binding
                        // before the header is read.
                        Validate();

                        // EndEdit commits pending binding changes so the header taken from Current
                        // carries every edited field.
                        bsCreditExchangeHeader.EndEdit();
                        CEH = (CreditExchangeHeader)bsCreditExchangeHeader.Current;
                        // Saving always closes the note, which later makes SetUpGrid lock it and
                        // lets Print enable Invoice.
                        CEH.Closed = true;

                        if (IsNew)
                        {
                            // The insert is skipped if a header with this number already exists,
                            // so a second attempt after a failed save does not add a duplicate
                            // row.
                            bool exists = FDB.CreditExchangeHeaders.Where(IH => IH.CreditExchangeNumber == CEH.CreditExchangeNumber).FirstOrDefault() != null;

                            if (!exists)
                            {
                                FDB.CreditExchangeHeaders.InsertOnSubmit(CEH);
                            }
                        }

                        FDB.SubmitChanges();
                        // After submit, credit lines of this note with Quantity 0 are deleted
                        // directly in SQL; a null note number is sent as an empty string rather
                        // than null.
                        FDB.ExecuteCommand("DELETE FROM CreditExchangeCreditLine WHERE CreditExchangeNumber = {0} AND Quantity = 0", CEH.CreditExchangeNumber ?? string.Empty);
                        FDB.GetChangeSet();

                        // Marks the pool slot as used so the number stays with this note.
                        NumberPool.SetAsUsedPoolNumber(PoolField, NumberPool.NumberType.CreditExchangeNote);

                        // Save is disabled and Print enabled only after every step above has
                        // succeeded; any exception skips to the catch, leaving IsSaved false so
                        // the user can retry.
                        IsSaved = true;
                        btnSave.Enabled = false;
                        btnPrint.Enabled = true;

                        // Reloads the note by number so both grids show what is now stored.
                        existingCreditExchangeNote(CEH.CreditExchangeNumber);
                        gridView1.RefreshData();
                        gridView2.RefreshData();
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show("Credit Exchange Note was not saved: " + ex.Message, "Save", MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            MelvinixPrinting.Classes.CustomerCreditNotes.PrintCreditExchange(CEH.CreditExchangeNumber, true);

            // Invoice is enabled only while the note shows as closed and not yet invoiced, so an
            // invoiced note cannot be invoiced twice from here.
            if (!chkInvoiced.Checked && chkClosed.Checked)
            {
                btnInvoice.Enabled = true;
            }
        }

        private void btnInvoice_Click(object sender, EventArgs e)
        {
            // Opens the invoice form modally in credit-exchange mode, passing the customer, this
            // note's number, the original invoice number and payment method, and the salesperson
            // in upper case.
            frmInvoiceN cf = new frmInvoiceN();
            cf.IType = frmInvoiceN.InvoiceType.CreditExchangeInvoice;
            cf.sCustomerNumber = txtCustomerNumber.Text.Trim();
            cf.CreditExchangeNumber = CreditExchangeNumber;
            cf.CreditExchangeInvoiceNumber = txtInvoiceNumber.Text.Trim().ToUpper();
            cf.CreditExchangeInvoicePaymentMethod = txtPaymentMethod.Text.Trim();
            cf.CreditExchangeSalesPerson = txtSalesPerson.Text.Trim().ToUpper();
            cf.ShowDialog();

            // Nothing is changed here unless the invoice form reports that it saved.
            if (cf.IsSaved)
            {
                Validate();
                bsCreditExchangeHeader.EndEdit();
                CEH = (CreditExchangeHeader)bsCreditExchangeHeader.Current;
                // The header records that it has been invoiced and the number of the new invoice,
                // which btnOpenInvoice_Click later opens.
                CEH.Invoiced = true;
                CEH.NewInvoiceNumber = cf.InvoiceNumber;
                FDB.SubmitChanges();
                FDB.GetChangeSet();

                // Takes a snapshot of the credit lines currently in the binding source to post
                // each one back to the original invoice.
                List<CreditExchangeCreditLine> creditExchangeCreditLines = bsCreditExchangeCreditLines.List.OfType<CreditExchangeCreditLine>().ToList<CreditExchangeCreditLine>();

                foreach (CreditExchangeCreditLine CL in creditExchangeCreditLines)
                {
                    // Adds each credited quantity to CreditQty on the matching original invoice
                    // line, matched by invoice number, part number and alias code; for example
                    // CreditQty 1 plus a credited Quantity 2 becomes 3. gridView1 later uses
                    // CreditQty to cap how much can still be credited.
                    FDB.ExecuteCommand("Update InvoiceLine set CreditQty = CreditQty + {0} WHERE InvoiceNumber = {1} " +
                                       "AND PartNumber = {2} " +
                                       "AND AliasItemcode = {3}",
                                       CL.Quantity, CEH.InvoiceNumber ?? string.Empty, CL.PartNumber ?? string.Empty, CL.AliasItemcode ?? string.Empty);
                }

                existingCreditExchangeNote(CEH.CreditExchangeNumber);

                btnInvoice.Enabled = false;
                // A refund is offered only when the amount due, rounded to 2 places, is negative
                // and the trimmed payment type is exactly "Account"; for example AmountDue
                // -150.004 rounds to -150.00 and qualifies.
                btnRefund.Visible = Math.Round(Totals.AmountDue, 2) < 0 && CEH.PaymentType.Trim() == "Account";
            }
        }

        private void btnRefund_Click(object sender, EventArgs e)
        {
            DialogResult result = XtraMessageBox.Show("Continue to refund this customer?", "Refund", MessageBoxButtons.YesNo,
                                                       MessageBoxIcon.Exclamation);

            if (result == DialogResult.Yes)
            {
                double Total = Convert.ToDouble(Math.Round(Totals.InclVATC, 2));
                frmRefund frm = new frmRefund();
                frm.IsFromCust = true;  //Refund process if coming from Customer
                frm.InvoiceNumber = this.NewInvoiceNumber;
                // AmountDue is negative when the customer is owed money, so it is negated to a
                // positive refund; for example -150.00 becomes 150.00.
                frm.RefundAmount = Math.Round(Totals.AmountDue, 2) * (-1);
                frm.CustNumber = txtCustomerNumber.Text.Trim();
                frm.CustName = MelvinixDataLib.CustomerCommDL.GetCustName(txtCustomerNumber.Text.Trim());
                frm.TillName = melvinix.PubClass.TillName;
                frm.UserName = melvinix.PubClass.PUserName;
                frm.CashDrawer = melvinix.PubClass.CashDrawer;
                frm.ShowDialog();

                // The button is disabled once the refund dialog closes, whatever happened inside
                // it, so the refund cannot be started twice from this form.
                btnRefund.Enabled = false;
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            string sDirectoryName = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            // Opens the compiled help file that sits beside the executable, at the credit exchange
            // topic.
            Help.ShowHelp(this, @"file://" + sDirectoryName + "\\MELVINIX USER MANUAL.chm",
                    HelpNavigator.Topic, "2291NewCreditExchange.htm");
        }

        private void btnOpenInvoice_Click(object sender, EventArgs e)
        {
            // A new note's NewInvoiceNumber starts empty and is filled only after invoicing, so
            // this opens the exchange invoice only once one exists.
            if (this.CEH.NewInvoiceNumber != string.Empty)
            {
                MiraLin.clsFormView.ViewInvoice(this.CEH.NewInvoiceNumber);
            }
        }

        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            int rowHandle = e.RowHandle;
            int columnHandle = e.Column.ColumnHandle;

            // Column handle 5 is the credit quantity against the original invoice line.
            if (e.Column.ColumnHandle == 5)  //Qty
            {
                double invQty = Convert.ToDouble(e.Value.ToString());
                double totalQty = Convert.ToDouble(gridView1.GetRowCellValue(rowHandle, "InvoiceQty"));
                double creditQty = Convert.ToDouble(gridView1.GetRowCellValue(rowHandle, "CreditQty"));
                double unitPrice = Convert.ToDouble(gridView1.GetRowCellValue(rowHandle, "UnitPrice"));

                // The credit quantity is capped at what is still uncredited on the invoice line,
                // InvoiceQty minus CreditQty; for example InvoiceQty 10 with CreditQty 4 and 8
                // entered resets the cell to 6.
                if (invQty > (totalQty - creditQty))
                {
                    double qty = (totalQty - creditQty);
                    gridView1.SetRowCellValue(rowHandle, "Quantity", qty);
                    invQty = qty;
                }
                else
                {
                    // Only a quantity within the limit recalculates Total here, as UnitPrice times
                    // quantity; for example 3 at 25.00 gives 75.00.
                    gridView1.SetRowCellValue(rowHandle, "Total", unitPrice * invQty);
                }

                int CNLineId = Convert.ToInt32(gridView1.GetRowCellValue(rowHandle, "CNLineID"));
                double PTotal = Convert.ToDouble(gridView1.GetRowCellValue(rowHandle, "Total"));

                // Writes the line's quantity and the Total read from the grid for that CNLineID,
                // then refreshes the note totals.
                MelvinixDataLib.TransactionsDLLinq.UpdateCreditExchangeCreditLinesValue(CNLineId, invQty, PTotal);
                CalculateTotals();
            }
        }

        private void gridView2_MouseUp(object sender, MouseEventArgs e)
        {
            // The delete menu is offered only while the note is unsaved, and only for a
            // right-click that lands on a row cell.
            if (!IsSaved)
            {
                if (e.Button == MouseButtons.Right)
                {
                    DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gridView2.CalcHitInfo(e.Location);
                    if (info.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell)
                    {
                        SelectedInvRowID = 0;
                        int rowHandle = info.RowHandle;
                        SelectedInvRowID = Convert.ToInt32(gridView2.GetRowCellValue(rowHandle, "ILineID"));
                        mnuDelete.ShowPopup(Control.MousePosition);
                    }
                }
            }
        }

        private void gridView2_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            int rowHandle = e.RowHandle;
            int columnHandle = e.Column.ColumnHandle;

            // Column handle 7 is the discount percent on an invoice-exchange line.
            if (e.Column.ColumnHandle == 7)  //Discount
            {
                double discount = Convert.ToDouble(e.Value.ToString());

                // A discount above MaxDiscount is replaced by MaxDiscount in the cell; for example
                // 15 entered with a limit of 10 becomes 10.
                if (discount > MaxDiscount)
                {
                    discount = MaxDiscount;
                    gridView2.SetRowCellValue(rowHandle, "Discount", discount);
                }

                double TotalPrice = Convert.ToDouble(gridView2.GetRowCellValue(rowHandle, "Total"));
                // DiscountedTotal is Total less discount percent of Total; for example Total 200
                // at 10 percent gives 180.
                double DiscountPrice = TotalPrice - ((TotalPrice * discount) / 100);

                gridView2.SetRowCellValue(rowHandle, "DiscountedTotal", DiscountPrice);
                CalculateTotals();
            }

            // Handles 4 and 5 are the columns whose change needs Total rebuilt from Quantity times
            // UnitPrice, with the stored discount applied again.
            if (e.Column.ColumnHandle == 4 || e.Column.ColumnHandle == 5)
            {
                double Qty = Convert.ToDouble(gridView2.GetRowCellValue(rowHandle, "Quantity"));
                double discount = Convert.ToDouble(gridView2.GetRowCellValue(rowHandle, "Discount"));

                // The stored discount is capped here too, but only for this calculation; the
                // Discount cell itself is left as it is.
                if (discount > MaxDiscount)
                {
                    discount = MaxDiscount;
                }

                double UnitPrice = Convert.ToDouble(gridView2.GetRowCellValue(rowHandle, "UnitPrice"));

                // For example Quantity 3, UnitPrice 50 and discount 10 give Total 150 and
                // DiscountedTotal 135.
                double TotalPrice = Qty * UnitPrice;
                double DiscountPrice = TotalPrice - ((TotalPrice * discount) / 100);

                gridView2.SetRowCellValue(rowHandle, "Total", TotalPrice);
                gridView2.SetRowCellValue(rowHandle, "DiscountedTotal", DiscountPrice);
                CalculateTotals();
            }
        }

        private void gridView1_ShownEditor(object sender, EventArgs e)
        {
            // BeginInvoke delays SelectAll until the editor has finished showing, so the whole
            // value is selected and typing replaces it instead of adding to it.
            this.BeginInvoke(new Action(() =>
            {
                this.gridView1.ActiveEditor.SelectAll();
            }));
        }

        private void gridView2_ShownEditor(object sender, EventArgs e)
        {
            this.BeginInvoke(new Action(() =>
            {
                this.gridView2.ActiveEditor.SelectAll();
            }));
        }

        private void SetUpGrid()
        {
            // With aliases enabled, colour and size columns are shown at positions 1 and 2 in both
            // grids.
            if (MelvinixDataLib.InventoryDLLINQ.IsAliasesEnabled())
            {
                colColour.Visible = true;
                colSize.Visible = true;
                colColour.VisibleIndex = 1;
                colSize.VisibleIndex = 2;

                colColour1.Visible = true;
                colSize1.Visible = true;
                colColour1.VisibleIndex = 1;
                colSize1.VisibleIndex = 2;
            }

            // A closed note loaded from storage is read-only: quantities, price and discount are
            // locked along with the invoice numbers and notes.
            if (CEH.Closed == true && ! IsNew)
            {
                colQuantity.OptionsColumn.AllowEdit = false;
                colQuantity1.OptionsColumn.AllowEdit = false;
                colUnitPrice.OptionsColumn.AllowEdit = false;
                colDiscount.OptionsColumn.AllowEdit = false;

                txtInvoiceNumber.Properties.ReadOnly = true;
                txtNewInvoice.Properties.ReadOnly = true;
                txtNotes.Properties.ReadOnly = true;
            }

            // An open, unsaved note always allows quantity edits, while price and discount edits
            // follow the user's PubClass permissions. A note matching neither case keeps the
            // column settings made in the designer.
            if (CEH.Closed == false && !IsSaved)
            {
                colQuantity.OptionsColumn.AllowEdit = true;
                colQuantity1.OptionsColumn.AllowEdit = true;
                colUnitPrice.OptionsColumn.AllowEdit = melvinix.PubClass.InvoicePriceOverride;
                colDiscount.OptionsColumn.AllowEdit = melvinix.PubClass.InvoiceDiscount;
            }
        }

        //***** METHODS *****
        private void NewCreditExchangeNote()
        {
            try
            {
                UserID = melvinix.PubClass.PUserID;
                DefaultWarehouse = melvinix.PubClass.PMyDefaultWH;

                // The pool is checked before a number is drawn; the half-second pauses sit between
                // the pool calls.
                NumberPool.CheckPool(NumberPool.PrefixField.CreditExchangeNote, NumberPool.NumberField.CreditExchangeNote, NumberPool.NumberType.CreditExchangeNote);
                System.Threading.Thread.Sleep(500);
                CreditExchangeNumber = NumberPool.GetNextItemNumber(NumberPool.NumberType.CreditExchangeNote, null);
                System.Threading.Thread.Sleep(500);

                // The pool returns the number and its slot as one comma-separated string; for
                // example "X100,7" gives CreditExchangeNumber "X100" and PoolField 7.
                string[] ItemNumberParts = CreditExchangeNumber.Split(',');
                CreditExchangeNumber = ItemNumberParts[0].ToString();
                PoolField = Convert.ToInt32(ItemNumberParts[1].ToString());

                IsSaved = false;

                // A fresh data context is used for each new note, and the header created below is
                // the one save later inserts through it.
                this.FDB = new MelvinixDataContext();
                CEH = new CreditExchangeHeader();
                // AddNew makes the binding source create and select a new header, and that bound
                // instance, not the one made on the line above, is the one filled in.
                bsCreditExchangeHeader.AddNew();
                CEH = (CreditExchangeHeader)bsCreditExchangeHeader.Current;
                // Every string field starts empty, every amount at zero, every date at now and the
                // Closed, Invoiced, NoVat and IsWholeSale flags at false, so the header can be
                // saved before anything is entered.
                CEH.CreditExchangeNumber = CreditExchangeNumber;
                CEH.InvoiceNumber = string.Empty;
                CEH.InvInvoiceDate = DateTime.Now;
                CEH.PaymentType = string.Empty;
                CEH.NewInvoiceNumber = string.Empty;
                CEH.ExchInvDate = DateTime.Now;
                CEH.UserName = melvinix.PubClass.PUserName;
                CEH.CreditExchangeDate = DateTime.Now;
                CEH.CustomerNumber = string.Empty;
                CEH.CustomerName = string.Empty;
                CEH.Address1 = string.Empty;
                CEH.Address2 = string.Empty;
                CEH.Address3 = string.Empty;
                CEH.Address4 = string.Empty;
                CEH.AddressCode = string.Empty;
                CEH.Warehouse = string.Empty;
                CEH.Salesman = string.Empty;
                CEH.Notes = string.Empty;
                CEH.NoVat = false;
                CEH.IsWholeSale = false;
                CEH.ExclusiveCred = 0;
                CEH.VATCred = 0;
                CEH.InclusiveCred = 0;
                CEH.ExclusiveInv = 0;
                CEH.VATInv = 0;
                CEH.InclusiveInv = 0;
                CEH.TotalExchange = 0;
                CEH.Closed = false;
                CEH.Invoiced = false;
                CEH.PaymentMethod = string.Empty;
            }
            catch (Exception ex)
            {
                // If a number or header cannot be obtained, Save is disabled so the failed note
                // cannot be stored.
                btnSave.Enabled = false;
                XtraMessageBox.Show("A new Credit Exchange Note could not be created: " + ex.Message, "New Credit Exchange Note",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void LoadScanLine()
        {
            pnlScanLine.Visible = true;

            // Existing controls are removed from the last index down so each removal leaves the
            // remaining indices valid.
            for (int i = pnlScanLine.Controls.Count - 1; i >= 0; i--)
            {
                pnlScanLine.Controls.RemoveAt(i);
            }

            ISL.Dock = DockStyle.Fill;
            pnlScanLine.Controls.Add(ISL);
            // The wholesale flag is passed on each time the control is hosted, and focus goes to
            // the scan box so scanning can start at once.
            ISL.IsWholesale = this.IsWholesale;
            ISL.txtScanLine.Focus();
        }
    }
}
