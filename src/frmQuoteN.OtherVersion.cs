/*
 * Runs the quotation screen. It opens a quote in one of the QuoteType modes, collects line items
 * from a scan-line control, keeps line and header totals in step, and writes the header and lines
 * through one LINQ to SQL data context. Load picks the mode, then UserRights, SetUpGrid, SetStatus
 * and ButtonSetup shape the grid and buttons from the header's flags; ExistingQuote repeats that
 * sequence each time it reloads a quote. A scanned item arrives when the scan control disables its
 * text box, passes through AddNewLine to be merged or appended, and ends in CalcTotals, which
 * writes the totals back onto the header QH. Save, Update, Accept, Reject and Create Invoice each
 * change the database and then reload through ExistingQuote, so QH, FDB and both binding sources
 * are replaced after each of those actions. The Costing tab rebuilds a profit list from the
 * current lines when it is selected, and its footer percentages come from running totals rather
 * than from row averages.
 */
using System;
using System.Collections.Generic;
using MelvinixDataLib;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MiraLin.Classes;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using MiraLin.UserControls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using DevExpress.XtraPdfViewer.Commands;
using DevExpress.XtraRichEdit.Services;
using System.Threading;
using System.IO;
using UserList = MelvinixDataLib.Users.UserList;
using ItemScannedLine = MelvinixDataLib.InventoryDLLINQ.ItemScannedLine;
using CostingList = MiraLin.Classes.InvoiceClass.CostingList;

namespace MiraLin
{
    public partial class frmQuoteN : DevExpress.XtraEditors.XtraForm
    {
        #region Variables..

        /// <summary>
        /// Lines loaded by ExistingQuote. The list becomes the bsQuoteLine data source, so grid
        /// edits land on these entities, which the FDB context read them and tracks them.
        /// </summary>
        private List<QuoteLine> QLines = new List<QuoteLine>();
        private List<MelvinixAccount.Classes.TaxTypes.TaxType> TaxTypeList = new List<MelvinixAccount.Classes.TaxTypes.TaxType>();
        private List<UserList> UserLst = new List<UserList>();
        /// <summary>
        /// Aliases returned by the alias picker; AddAliasLines replaces this list on each call.
        /// </summary>
        private List<MiraLin.Inventories.InventoryAliasList> InvAliases = new List<MiraLin.Inventories.InventoryAliasList>();

        /// <summary>
        /// Grid row handle of the row last focused or clicked. The inventory-view button and
        /// CalculateLineTotals act on this row, not on a row handle passed by the event that called
        /// them.
        /// </summary>
        private int SelectedRow;
        /// <summary>
        /// Data context shared by the save, update and line-save paths. NewQuote and ExistingQuote
        /// each replace it, so entities attached to an earlier context are not tracked by the new
        /// one.
        /// </summary>
        private MelvinixDataContext FDB = new MelvinixDataContext();
        /// <summary>
        /// The header being edited. For a new quote it is the object added through bsQuoteHeader;
        /// after ExistingQuote it is the entity loaded from FDB and bound directly. CalcTotals
        /// writes its totals onto this object.
        /// </summary>
        private QuoteHeader QH = new QuoteHeader();
        /// <summary>
        /// Working reference to the line that AddNewLine, AddAliasLines or SaveLines is handling;
        /// each of them reassigns it before use.
        /// </summary>
        private QuoteLine QLine = new QuoteLine();

        /// <summary>
        /// One scan-line control per form. LoadScanLine re-parents this same instance into
        /// pnlScanLine, and the constructor hooks its text box's EnabledChanged event once.
        /// </summary>
        private ctrlItemScanLine ISL = new ctrlItemScanLine();

        /// <summary>
        /// Load overwrites UserName and UserDefaultWH from the shared PubClass session values, so
        /// any value assigned before Load is replaced.
        /// </summary>
        public string UserName = string.Empty;
        /// <summary>
        /// Input for ExistingQuote mode. In the new-quote modes NewQuote overwrites it with the
        /// number taken from the pool, and each new line copies it.
        /// </summary>
        public string QuoteNumber = string.Empty;
        /// <summary>
        /// NewQuote reads this only when IsFromCustomer or IsFromJobCard is true.
        /// </summary>
        public string CustomerNumber = string.Empty;
        public bool IsFromCustomer = false;
        /// <summary>
        /// Copied into the new header. CheckJCQuotes links the quote to this job unless the value
        /// is empty or "None".
        /// </summary>
        public string JobNumber = string.Empty;
        /// <summary>
        /// Seeds the Notes of a new header.
        /// </summary>
        public string Notes = string.Empty;
        public bool IsFromJobCard = false;
        /// <summary>
        /// Together with QT set to TempCustQuote, this makes btnSave_Click record a
        /// temporary-customer transaction.
        /// </summary>
        public bool IsFromTemp = false;
        /// <summary>
        /// Set only when branches are enabled.
        /// </summary>
        public string DefaultBranchCode;

        /// <summary>
        /// The user's default warehouse. AddNewLine compares it, trimmed and upper-cased, with a
        /// scanned item's warehouse.
        /// </summary>
        public string UserDefaultWH = string.Empty;
        /// <summary>
        /// Passed to quote printing and emailing; it is set from the branch lookup only when
        /// branches are enabled.
        /// </summary>
        public bool UseAddress2 = false;
        /// <summary>
        /// When true and the customer is retail, line prices count as including TAX. Totals, merged
        /// lines and costing then strip the tax before applying a discount.
        /// </summary>
        public bool TaxInclusiveRetail = true;

        public int UserID = 0;
        /// <summary>
        /// Second part of the pool's "number,poolfield" result. It is needed to mark the number
        /// used on save or to cancel it on close.
        /// </summary>
        public int PoolField = 0;
        public int RecPoolField = 0;
        /// <summary>
        /// Selects the load path in frmQuoteN_Load.
        /// </summary>
        public QuoteType QT = QuoteType.NewQuote;
        /// <summary>
        /// False from NewQuote until a successful save. While it is false, btnClose_Click asks
        /// before discarding a new quote.
        /// </summary>
        public bool IsSaved = true;
        /// <summary>
        /// Decides insert versus update on save, and whether line changes trigger CalcTotals; it is
        /// set false after the first save.
        /// </summary>
        public bool IsNewQuote = true;
        /// <summary>
        /// Set by ButtonSetup. bbtnDelete_ButtonClick does nothing while it is false.
        /// </summary>
        private bool AllowDeleted = false;
        /// <summary>
        /// Set before each close that btnClose_Click performs.
        /// </summary>
        public bool ClosedByButton = false;
        /// <summary>
        /// While true, line changes do not trigger CalcTotals.
        /// </summary>
        private bool IsClosingQuote = false;
        /// <summary>
        /// Toggled by btnSupervisor_Click: true after reverting to the logged-in user's rights,
        /// false after a supervisor password is accepted.
        /// </summary>
        public bool IsLocked;
        private bool IsSuperVisor = false;

        /// <summary>
        /// Upper bound for a line discount; gVLineItems_CellValueChanged clamps larger values to
        /// it.
        /// </summary>
        public double iInvoiceMax;
        /// <summary>
        /// When false, UserRights and SetUpGrid make the Disc% column non-editable.
        /// </summary>
        public bool qQuoteDiscount;
        /// <summary>
        /// When false, the Unit Price column is not editable.
        /// </summary>
        public bool qQuotePriceOverride;

        /// <summary>
        /// Temporary-customer details that btnSave_Click passes to InsertTempCustTransaction.
        /// </summary>
        public string CustName, CustSurname, CustIDNo, CompName;
        public int TempID;

        /// <summary>
        /// Static, so one audit-trail object is shared by all instances of this form.
        /// </summary>
        public static MelvinixDataLib.AuditTrail Loging = new AuditTrail();
        #endregion

        #region Enums..

        /// <summary>
        /// Load path chosen in frmQuoteN_Load. Every mode except ExistingQuote draws a fresh number
        /// in NewQuote. NewQuoteCustProfile and JobCardQuote also open the scan line at once, and
        /// SetUpGrid opens it for any editable mode other than NewQuote.
        /// </summary>
        public enum QuoteType
        {
            /// <summary>
            /// The only mode in which the user picks the customer with btnCustomer; the scan line
            /// stays hidden until then.
            /// </summary>
            NewQuote = 0,
            NewQuoteCustProfile = 1,
            ExistingQuote = 2,
            JobCardQuote = 3,
            /// <summary>
            /// Customer details are prefilled only if IsFromCustomer or IsFromJobCard is set.
            /// Saving records a temporary-customer transaction.
            /// </summary>
            TempCustQuote = 4,
        }

        #endregion

        /// <summary>
        /// Last scanned line taken from the scan control.
        /// </summary>
        ItemScannedLine ISCLine = new ItemScannedLine();

        #region Form Acions..
        /// <summary>
        /// Both subscriptions need the controls that InitializeComponent creates. Hooking the line
        /// binding source's currency manager lets line edits, additions and removals reach
        /// CalcTotals for new quotes.
        /// </summary>
        public frmQuoteN()
        {
            InitializeComponent();

            // The scan control signals a finished scan by disabling its text box; see
            // txtScanLine_EnabledChanged.
            this.ISL.txtScanLine.EnabledChanged += new System.EventHandler(txtScanLine_EnabledChanged);
            bsQuoteLine.CurrencyManager.ItemChanged += new ItemChangedEventHandler(CurrencyManager_ItemChanged);

        }

        /// <summary>
        /// Order matters here. The user's warehouse and the tax-inclusive flag must be read before
        /// any new quote is built. The four setup calls at the end run after the mode has bound a
        /// header, because each of them reads QH.
        /// </summary>
        private void frmQuoteN_Load(object sender, EventArgs e)
        {
            UserName = melvinix.PubClass.PUserName;
            UserDefaultWH = MelvinixDataLib.Users.GetUserDefaultWarehouse(UserName);
            TaxInclusiveRetail = MelvinixDataLib.FinancialDLLinq.GetRetailPriceInclusive();

            // The branch code and the address-2 flag are looked up only when branches are enabled;
            // otherwise UseAddress2 keeps its default of false.
            if (MelvinixDataLib.InventoryDLLINQ.IsBranchesEnabled())
            {
                DefaultBranchCode = LookupLists.GetUserDefaultBranchCode();
                UseAddress2 = LookupLists.UseAddr2ForBranch(UserDefaultWH);
            }

            // Writes the user's default warehouse into the shared session, where NewQuote picks it
            // up as the header's Warehouse.
            melvinix.PubClass.PMyDefaultWH = UserDefaultWH;
            IsSuperVisor = melvinix.PubClass.IsSupervisor;
            UserLst = MelvinixDataLib.Users.GetUserList(true, false);
            TaxTypeList = melvinix.PubClass.MyTaxTypes;

            // For the new modes, IsSaved is set false before NewQuote so that cancelling on close
            // returns the pool number. ExistingQuote already runs the four setup calls itself, so
            // in that mode they run twice.
            switch (QT)
            {
                case QuoteType.NewQuote:
                    IsNewQuote = true;
                    IsSaved = false;
                    NewQuote();
                    // Focus goes to the customer button because, in this mode, lines cannot be
                    // scanned until a customer is picked.
                    this.btnCustomer.Focus();
                    break;
                case QuoteType.NewQuoteCustProfile:
                    IsNewQuote = true;
                    IsSaved = false;
                    NewQuote();
                    LoadScanLine();
                    break;
                case QuoteType.ExistingQuote:
                    IsNewQuote = false;
                    IsSaved = true;
                    ExistingQuote(QuoteNumber);
                    break;
                case QuoteType.JobCardQuote:
                    IsNewQuote = true;
                    IsSaved = false;
                    NewQuote();
                    LoadScanLine();
                    break;
                case QuoteType.TempCustQuote:
                    IsNewQuote = true;
                    IsSaved = false;
                    NewQuote();
                    break;
            }

            // UserRights sets the rights flags that SetUpGrid reads for Unit Price and Disc%
            // editability. ButtonSetup runs last and may override the Supervisor button visibility
            // that UserRights chose.
            UserRights();
            SetUpGrid();
            SetStatus();
            ButtonSetup();
        }
        #endregion formActions

        #region Events..

        /// <summary>
        /// Re-enabling the text box at the end raises this event again, but the Enabled check makes
        /// that second call do nothing. The header's VAT and wholesale flags are pushed into the
        /// control before its scanned line is read.
        /// </summary>
        private void txtScanLine_EnabledChanged(object sender, EventArgs e)
        {
            if (!ISL.txtScanLine.Enabled)
            {
                // CustVatable receives the header's NoVat flag, which is filled from the
                // customer's Vatable field.
                ISL.CustVatable = QH.NoVat;
                ISL.IsWholesale = QH.IsWholesale;
                ISCLine = new ItemScannedLine();
                ISCLine = ISL.ISCLine;
                // AddNewLine merges or appends the line and then recalculates totals.
                AddNewLine(ISCLine);

                ISL.txtScanLine.Enabled = true;
                ISL.txtScanLine.Focus();
            }
        }

        /// <summary>
        /// An index of -1 does not name a single row, so it is skipped. Only new quotes recalculate
        /// here; for saved quotes the line-edit handlers and delete call CalcTotals themselves.
        /// </summary>
        private void CurrencyManager_ItemChanged(object sender, ItemChangedEventArgs e)
        {
            if (e != null)
            {
                if (e.Index == -1)
                {
                    return;
                }
                
                if (IsNewQuote)
                {
                    if (!IsClosingQuote)
                    {
                        CalcTotals();
                    }
                }

            }
        }

        /// <summary>
        /// Switches on the tab caption text. The costing list is rebuilt only when the Costing page
        /// is selected and is not refreshed while that page stays open.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            switch (this.xtraTabControl1.SelectedTabPage.Text)
            {
                case "Line Items":
                    break;
                case "Costing":
                    // Rebuilt from scratch each time so that removed lines do not linger.
                    CLList = new List<CostingList>();

                    bsCostingList.Clear();

                    List<QuoteLine> Lines = bsQuoteLine.List.OfType<QuoteLine>().ToList();

                    foreach (QuoteLine QL in Lines)
                    {
                        CostingList CL = new CostingList();

                        CL.Itemcode = QL.PartNumber;
                        CL.Description = QL.Description;
                        // Selling value is the discounted line total without TAX. Wholesale and
                        // tax-exclusive retail lines are taken as they are; tax-inclusive retail
                        // lines with TAX are divided by 1 + TAX/100. Example: DiscountedTotal 207
                        // with TAX 15 gives 207 / 1.15 = 180.
                        CL.TotalSelling = QH.IsWholesale ? Convert.ToDouble(QL.DiscountedTotal) : TaxInclusiveRetail == false ?
                            Convert.ToDouble(QL.DiscountedTotal) : QL.TAX > 0 ? Convert.ToDouble(QL.DiscountedTotal) / (QL.TAX / 100 + 1) : Convert.ToDouble(QL.DiscountedTotal);
                        // Cost is the line quantity times its stored CostPrice, e.g. 2 x 60 = 120.
                        CL.TotalCost = Convert.ToDouble(QL.Quantity) * Convert.ToDouble(QL.CostPrice);
                        CL.GP = CL.TotalSelling - CL.TotalCost;
                        // Gross profit as a share of selling: (180 - 120) / 180 x 100 = 33.33.
                        CL.GPP = Math.Round((CL.TotalSelling - CL.TotalCost) / CL.TotalSelling * 100, 2);
                        // Markup as a share of cost: (180 - 120) / 120 x 100 = 50.
                        CL.MUP = Math.Round((CL.TotalSelling - CL.TotalCost) / CL.TotalCost * 100, 2);

                        CLList.Add(CL);
                    }

                    // Assigning the new list as data source refreshes the Costing grid and its
                    // footer summaries.
                    bsCostingList.DataSource = CLList;

                    break;
            }
        }

        /// <summary>
        /// Only an unsaved new quote prompts. Yes returns the pool number and closes; No leaves the
        /// form open with the number still held. Unsaved existing quotes and saved quotes close at
        /// once.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (!IsSaved)
            {
                if (IsNewQuote)
                {
                    DialogResult result = XtraMessageBox.Show("New Quotation not saved! Do you want to cancel this Quotation?", "Save", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Exclamation);

                    if (result == DialogResult.Yes)
                    {
                        // PoolField identifies the reservation being cancelled.
                        NumberPool.CancelPoolNumber(QuoteNumber, PoolField, NumberPool.NumberType.Quote);

                        ClosedByButton = true;

                        this.Dispose();
                        this.Close();
                    }
                }
                else
                {
                    ClosedByButton = true;

                    this.Dispose();
                    this.Close();
                }
            }
            else
            {
                ClosedByButton = true;

                this.Dispose();
                this.Close();
            }
        }

        /// <summary>
        /// Only an unsaved quote in NewQuote mode opens the customer picker; in every other case
        /// the button shows the profile of the header's customer.
        /// </summary>
        private void btnCustomer_Click(object sender, EventArgs e)
        {
            if (!IsSaved && QT == QuoteType.NewQuote)
            {
                frmMaintain CustSelect = new frmMaintain();
                CustSelect.IsCustomer = true;
                CustSelect.SelectRequired = true;
                CustSelect.Text = "Maintain Customers";
                // Modal. CustNumber is read from the picker after it closes, whether or not a
                // customer was chosen.
                CustSelect.ShowDialog();

                this.ThisCust = new Customer();
                this.ThisCust = Customers.GetCustomer(CustSelect.CustNumber);

                if (ThisCust != null)
                {
                    QH.CustomerNumber = ThisCust.CustomerNumber;
                    // The name is built as Title, Initial and customer name separated by single
                    // spaces.
                    QH.CustomerName = ThisCust.Title + " " + ThisCust. Initial + " " + ThisCust.CustomerName;
                    QH.AccountNumber = ThisCust.AccountNumber;
                    QH.Address1 = ThisCust.Address1;
                    QH.Address2 = ThisCust.Address2;
                    QH.Address3 = ThisCust.Address3;
                    QH.Address4 = ThisCust.Address4;
                    QH.AddressCode = ThisCust.AddressCode;
                    QH.IsWholesale = (bool)ThisCust.IsWholesale;
                    // NoVat takes the customer's Vatable flag, and CalcTotals charges VAT only
                    // when NoVat is true.
                    QH.NoVat = (bool)ThisCust.Vatable;
                    QH.VATNumber = ThisCust.VatNumber;

                    this.txtDisc.ReadOnly = false;
                    this.txtNotes.ReadOnly = false;

                    if ((bool)ThisCust.IsWholesale == true)
                    {
                        this.lblSaleType.Text = "WHOLESALE";
                    }
                    else
                    {
                        this.lblSaleType.Text = "RETAIL";
                    }

                    // LoadScanLine already copies IsWholesale from QH; the next line sets it again
                    // after loading.
                    LoadScanLine();

                    ISL.IsWholesale = QH.IsWholesale;

                    ISL.txtScanLine.Focus();

                    this.btnSave.Enabled = true;

                }
                else
                {
                    XtraMessageBox.Show("Customer could not be loaded.", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            else
            {
                clsFormView.ViewCustomer(QH.CustomerNumber);
            }
        }

        /// <summary>
        /// Reads the item code from SelectedRow, the last focused or clicked row.
        /// </summary>
        private void bbtnInventoryView_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string ItemCode = this.gVLineItems.GetRowCellValue(this.SelectedRow, "PartNumber").ToString();
            clsFormView.ViewInventory(ItemCode);
        }

        /// <summary>
        /// The selected line is removed. The database row is deleted only while the quote is not
        /// closed, and the grid row is always removed.
        /// </summary>
        private void bbtnDelete_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {

            if (AllowDeleted)
            {
                DialogResult result = XtraMessageBox.Show("Continue to Delete the selected line?", "Remove Line", MessageBoxButtons.YesNo,
                 MessageBoxIcon.Exclamation);

                if (result == DialogResult.Yes)
                {
                    // Works on the binding source's current line, which follows the grid's focused
                    // row.
                    QuoteLine QLineD = (QuoteLine)bsQuoteLine.Current;

                    int rowNo = bsQuoteLine.IndexOf(QLineD);

                    if (!QH.TransactionClosed)
                    {
                        FDB.ExecuteCommand("DELETE FROM QuoteLine where ID = {0}", QLineD.ID);
                    }

                    bsQuoteLine.RemoveAt(rowNo);

                    // Totals are recalculated here for saved quotes as well, because the
                    // ItemChanged handler does so only for new quotes.
                    CalcTotals();
                }
            }
                    
        }

        /// <summary>
        /// Opens a non-modal task form linked to this quote and its customer.
        /// </summary>
        private void btnTask_Click(object sender, EventArgs e)
        {
            string AdditionalUser = string.Empty;

            // txtUser shows the header's User. If it differs from the logged-in user, that user
            // becomes an additional recipient; both names are upper-cased and trimmed before the
            // comparison.
            string otheruser = this.txtUser.Text.ToUpper().Trim();
            string ausername = melvinix.PubClass.PUserName.ToUpper().Trim();

            if (ausername != otheruser) //not same inv user, additional user to send message
            {
                AdditionalUser = otheruser;
            }

            MelvinixTasks.frmTask frmTask = new MelvinixTasks.frmTask();
            frmTask.TopMost = false;

            frmTask.iAction = 1;
            frmTask.iTransactionType = "QUOTATION";
            frmTask.iTransactionNumber = QH.QuoteNumber.Trim();
            // Customer references are passed with a CUST/ prefix.
            frmTask.iCustSupNumber = "CUST/" + QH.CustomerNumber.Trim();
            frmTask.AdditionalRecipient= AdditionalUser;
            frmTask.iName = QH.CustomerName.Trim();
            frmTask.IsfromMainTask = false;
            frmTask.StartPosition = FormStartPosition.CenterScreen;
            frmTask.FormBorderStyle = FormBorderStyle.FixedDialog;
            frmTask.BringToFront();
            frmTask.Show();

        }

        /// <summary>
        /// Opens the job card only when the header carries a non-empty job number.
        /// </summary>
        private void btnViewJobCard_Click(object sender, EventArgs e)
        {
            if (QH.JobNumber != null && QH.JobNumber != String.Empty)
            {
                MelvinixJC.frmJobCardN JobCardN = new MelvinixJC.frmJobCardN();
                JobCardN.sJobNumber = QH.JobNumber.Trim();
                JobCardN.Show();
            }
        }

        private void btnViewInvoice_Click(object sender, EventArgs e)
        {
            if (QH.InvoiceNumber != null && QH.InvoiceNumber != String.Empty)
            {
                clsFormView.ViewInvoice(QH.InvoiceNumber);
            }
        }

        /// <summary>
        /// Save order: header first, then lines, then the pool number is marked used. A cancelled
        /// or failed save therefore leaves the number unconsumed. The header is inserted only if
        /// its quote number is not already stored, so saving twice does not duplicate it. Any
        /// exception is shown in a message, and the "Quote Saved" message is then not shown.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to save this Quote?", "Save", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Validate pushes the focused editor's value into its binding, and EndEdit
                    // commits it to the header before QH is read back from Current.
                    this.Validate();
                    bsQuoteHeader.EndEdit();
                    QH = (QuoteHeader)bsQuoteHeader.Current;

                    if (IsNewQuote)
                    {
                        bool IsIn = FDB.QuoteHeaders.Where(IH => IH.QuoteNumber == QH.QuoteNumber).FirstOrDefault() != null ? true : false;

                        if (!IsIn)
                        {
                            FDB.QuoteHeaders.InsertOnSubmit(QH);
                        }
                    }

                    // Header changes are submitted before SaveLines adds the lines.
                    FDB.SubmitChanges();
                    FDB.GetChangeSet();

                    SaveLines();

                    if (IsNewQuote)
                    {
                        NumberPool.SetAsUsedPoolNumber(PoolField, NumberPool.NumberType.Quote);
                    }

                    if (QT == QuoteType.TempCustQuote || IsFromTemp)
                    {
                        Customers.InsertTempCustTransaction(TempID, CustSurname, CustName, QH.QuoteNumber, CustIDNo, Customers.TempTransactionType.Quote);
                    }
                    
                    // Links the quote to the header's job card, or updates that link, unless the
                    // job number is empty or "None".
                    CheckJCQuotes();

                    // Clears the scan line. ExistingQuote below may load it again through
                    // SetUpGrid if the quote is still editable.
                    UnLoadScanLine();

                    DevExpress.XtraEditors.XtraMessageBox.Show("Quote Saved", "Quotation", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);

                    IsNewQuote = false;
                    IsSaved = true;
                    
                    // The reload replaces FDB, QH and both binding sources with freshly read data.
                    // It also re-runs the setup calls, which hide Save and show Update and the
                    // print, email and status buttons.
                    ExistingQuote(QH.QuoteNumber);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("The quote could not be saved:\r\n" + ex.Message, "Quotation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// IsLocked defaults to false, so unless it was set beforehand, the first click takes the
        /// else branch and reloads the logged-in user's rights.
        /// </summary>
        private void btnSupervisor_Click(object sender, EventArgs e)
        {
            if (IsLocked)
            {
                frmSupervisorPassword frm = new frmSupervisorPassword();
                frm.ShowDialog(this);

                if (frm.DialogResult == DialogResult.OK)
                {
                    // Logged as a Sales/Opened entry for this quote under the supervisor user name
                    // held in PubClass.
                    Loging.Log(DateTime.Now, melvinix.PubClass.PSuperUserName,
                        AuditTrail.FunctionType.Sales,
                        AuditTrail.ActionType.Opened, "",
                        AuditTrail.ObjectType.Quote, QH.QuoteNumber, "", "", "Quotation");

                    // UserRights below reads these three values from PubClass again, so column
                    // editability follows whatever PubClass holds after the dialog.
                    this.iInvoiceMax = melvinix.PubClass.InvoiceMax;
                    this.qQuoteDiscount = melvinix.PubClass.qQuoteDiscount;
                    this.qQuotePriceOverride = melvinix.PubClass.qQuotePriceOverride;
                    this.btnSupervisor.Text = "Lock";
                    this.IsLocked = false;
                    this.UserRights();
                }
            }
            else
            {
                // Restores the logged-in user's rights from the database into the shared PubClass,
                // where any other code reading PubClass sees them too.
                MelvinixDataLib.User User = MelvinixDataLib.Users.GetUserRights(melvinix.PubClass.PUserName);
                melvinix.PubClass.InvoiceMax = (double)User.InvoiceMax;
                melvinix.PubClass.InvoiceAmend = User.InvoiceAmend;
                melvinix.PubClass.qQuoteDiscount = User.QuoteAllowDiscount;
                melvinix.PubClass.qQuotePriceOverride = Convert.ToBoolean(User.QuotePriceOverride.ToString());
                this.iInvoiceMax = melvinix.PubClass.InvoiceMax;
                this.qQuoteDiscount = melvinix.PubClass.qQuoteDiscount;
                this.qQuotePriceOverride = melvinix.PubClass.qQuotePriceOverride;
                this.btnSupervisor.Text = "Supervisor";
                this.IsLocked = true;
                this.UserRights();
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Print and preview differ only in the last argument of PrintQuote.
            MelvinixPrinting.Classes.clsCustomerQuotes.PrintQuote(QH.QuoteNumber, UseAddress2, false);
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            MelvinixPrinting.Classes.clsCustomerQuotes.PrintQuote(QH.QuoteNumber, UseAddress2, true);
        }

        private void btnEmail_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            MelvinixPrinting.Classes.clsCustomerQuotes.EMailQuote(UseAddress2, QH.QuoteNumber);
            Cursor.Current = Cursors.Default;
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            DialogResult response = DevExpress.XtraEditors.XtraMessageBox.Show("Confirm Customer Accepted this Quotation?", "Accept Quote", MessageBoxButtons.YesNo,
               MessageBoxIcon.Exclamation);

            if (response == DialogResult.Yes)
            {
                // Accepting also closes the quote; after the reload, editing and the Accept button
                // are hidden.
                FDB.ExecuteCommand("UPDATE QuoteHeader Set Accepted = 1, TransactionClosed = 1 where QuoteNumber = {0}", QH.QuoteNumber);

                ExistingQuote(QH.QuoteNumber);

                // Runs after the reload, so QH.Accepted is already true when the job-card link is
                // written.
                CheckJCQuotes();
            }
        }

        private void btnRejected_Click(object sender, EventArgs e)
        {
            DialogResult response = DevExpress.XtraEditors.XtraMessageBox.Show("Confirm Customer Rejected this Quotation?", "Reject Quote", MessageBoxButtons.YesNo,
              MessageBoxIcon.Exclamation);

            if (response == DialogResult.Yes)
            {
                // Rejection closes the quote without setting Accepted; QuoteReject is then called
                // for the same number.
                FDB.ExecuteCommand("UPDATE QuoteHeader Set TransactionClosed = 1 where QuoteNumber = {0}", QH.QuoteNumber);

                MelvinixDataLib.TransactionsDLLinq.QuoteReject(QH.QuoteNumber);

                ExistingQuote(QH.QuoteNumber);
            }
        }

        private void btnCreateInvoice_Click(object sender, EventArgs e)
        {
            DialogResult resul = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to create Invoice?", "Invoice Quote", MessageBoxButtons.YesNo,
               MessageBoxIcon.Exclamation);

            if (resul == DialogResult.Yes)
            {
                frmInvoiceN frmInvoiceN = new frmInvoiceN();
                frmInvoiceN.IType = frmInvoiceN.InvoiceType.QuoteInvoice;
                frmInvoiceN.sCustomerNumber = QH.CustomerNumber.Trim();
                frmInvoiceN.QuoteNumber = QH.QuoteNumber;
                // Modal, so IsSaved and InvoiceNumber are read only after the invoice form has
                // closed.
                frmInvoiceN.ShowDialog();

                if (frmInvoiceN.IsSaved == true)
                {
                    // Only a saved invoice marks the quote invoiced and closed and stores the
                    // invoice number; otherwise the quote is left unchanged.
                    FDB.ExecuteCommand("UPDATE QuoteHeader Set Invoiced = 1, TransactionClosed = 1, InvoiceNumber = {0} where QuoteNumber = {1}", frmInvoiceN.InvoiceNumber, QH.QuoteNumber);
                    ExistingQuote(QH.QuoteNumber);
                }
            }
        }

        private void btnNewJobCard_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Does the same header-then-lines write as btnSave_Click, but without the prompt, the
        /// pool-number step, the temporary-customer step and the job-card step.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            this.Validate();
            bsQuoteHeader.EndEdit();
            QH = (QuoteHeader)bsQuoteHeader.Current;

            if (IsNewQuote)
            {
                bool IsIn = FDB.QuoteHeaders.Where(IH => IH.QuoteNumber == QH.QuoteNumber).FirstOrDefault() != null ? true : false;

                if (!IsIn)
                {
                    FDB.QuoteHeaders.InsertOnSubmit(QH);
                }
            }

            FDB.SubmitChanges();
            FDB.GetChangeSet();
            SaveLines();

            ExistingQuote(QH.QuoteNumber);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The help file is looked up beside the executable and opened at a fixed topic.
            string thisExePath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            System.Windows.Forms.Help.ShowHelp(this, "file://" + thisExePath + "\\MELVINIX USER MANUAL.chm", System.Windows.Forms.HelpNavigator.Topic, "2231NewQuotation.htm");

        }

        #endregion

        #region Methods..

        /// <summary>
        /// Copies the three rights from PubClass into the form and applies the price-override and
        /// discount rights to the grid columns. The Supervisor button is shown only to
        /// non-supervisors; ButtonSetup may change that again.
        /// </summary>
        private void UserRights()
        {
            iInvoiceMax = melvinix.PubClass.InvoiceMax;
            qQuoteDiscount = melvinix.PubClass.qQuoteDiscount;
            qQuotePriceOverride = melvinix.PubClass.qQuotePriceOverride;

            colUnitPrice.OptionsColumn.AllowEdit = qQuotePriceOverride;
            colDiscount.OptionsColumn.AllowEdit = qQuoteDiscount;
            if (melvinix.PubClass.IsSupervisor)
            {
                btnSupervisor.Visible = false;
            }
            else
            {
                btnSupervisor.Visible = true;
            }
        }

        private void SetUpGrid()
        {
            // When aliases are enabled, the Colour and Size columns are shown at visible positions
            // 2 and 3.
            if (MelvinixDataLib.InventoryDLLINQ.IsAliasesEnabled())
            {
                colColour.Visible = true;
                colSize.Visible = true;

                colColour.VisibleIndex = 2;
                colSize.VisibleIndex = 3;
            }

            // A quote is view-only when it is saved and closed, or whenever DNPrinted or Accepted
            // is set, even on a new quote.
            if (QH != null)
            {
                //Can view not edit..
                if ((IsNewQuote == false && QH.TransactionClosed == true) || 
                    QH.DNPrinted == true || 
                    QH.Accepted == true)
                {
                    this.colDescription.OptionsColumn.AllowEdit = false;
                    this.colQuantity.OptionsColumn.AllowEdit = false;
                    this.colUnitPrice.OptionsColumn.AllowEdit = false;
                    this.colTotal.OptionsColumn.AllowEdit = false;
                    this.colDiscounted_Total.OptionsColumn.AllowEdit = false;
                    this.colDiscount.OptionsColumn.AllowEdit = false;
                    this.txtNotes.ReadOnly = true;
                }

                else
                {
                    this.colQuantity.OptionsColumn.AllowEdit = true;
                    this.colUnitPrice.OptionsColumn.AllowEdit = qQuotePriceOverride;
                    this.colDiscount.OptionsColumn.AllowEdit = qQuoteDiscount;
                    this.txtNotes.ReadOnly = false;

                    // Opens the scan line for any editable quote except a NewQuote-mode quote that
                    // is still new and has no customer; that case waits for btnCustomer_Click.
                    if (!IsNewQuote || QT != QuoteType.NewQuote || !string.IsNullOrEmpty(QH.CustomerNumber))
                    {
                        LoadScanLine();
                    }
                }
            }
        }

        private void SetStatus()
        {
            if (QH != null)
            {
                this.lblSaleType.Visible = true;
                this.lblClosed.Visible = true;
                this.lblSaleType.Text = QH.IsWholesale == true ? "WHOLESALE" : "RETAIL";

                #region Set Closed status..
                // Checked in order: DNPrinted shows REJECTED, then Accepted without Invoiced shows
                // ACCEPTED, then Invoiced shows INVOICED, otherwise OPEN. Example: Accepted and
                // Invoiced both true gives INVOICED.
                this.lblClosed.Text =
                    this.QH.DNPrinted == true ? "REJECTED" :
                    this.QH.Accepted == true && this.QH.Invoiced == false ? "ACCEPTED" :
                    this.QH.Invoiced == true ? "INVOICED" : "OPEN";
                #endregion

                // The grid is editable and the delete column shown only when the quote is new or
                // still open and neither DNPrinted nor Accepted is set. This is the negation of
                // SetUpGrid's view-only rule.
                this.gVLineItems.OptionsBehavior.ReadOnly = ((IsNewQuote == true || QH.TransactionClosed == false) && QH.DNPrinted == false && QH.Accepted == false) ? false : true;
                this.colDelete.Visible = ((IsNewQuote == true || QH.TransactionClosed == false) && QH.DNPrinted == false && QH.Accepted == false) ? true : false;
                
            }
        }

        private void ButtonSetup()
        {
            if (QH != null)
            {
                // Save is offered only for a new quote. Update and Accept are offered for a saved
                // quote that is open and neither DNPrinted nor Accepted. Reject is offered while
                // none of DNPrinted, Accepted or Invoiced is set. Create Invoice is offered once
                // the quote is accepted and not yet invoiced.
                this.btnSave.Visible = IsNewQuote == true ? true : false;
                this.btnUpdate.Visible = IsNewQuote == true ? false : ((IsNewQuote == true || QH.TransactionClosed == false) && QH.DNPrinted == false && QH.Accepted == false) ? true : false;
                this.btnRejected.Visible = IsNewQuote == true ? false : QH.DNPrinted == false && QH.Accepted == false && QH.Invoiced == false ? true : false;
                this.btnAccept.Visible = IsNewQuote == true ? false : ((IsNewQuote == true || QH.TransactionClosed == false) && QH.DNPrinted == false && QH.Accepted == false) ? true : false;

                this.btnEmail.Visible = IsNewQuote == true ? false : true;
                this.btnPreview.Visible = IsNewQuote == true ? false : true;
                this.btnPrint.Visible = IsNewQuote == true ? false : true;
                this.btnNewJobCard.Visible = false;
                this.btnTask.Visible = IsNewQuote == true ? false : true;
                this.btnCreateInvoice.Visible = IsNewQuote == true ? false : QH.Accepted == true && QH.Invoiced == false ? true : false;
                // Hidden for supervisors and masters, and for a quote that is closed, DNPrinted
                // and Accepted all at once; otherwise shown.
                this.btnSupervisor.Visible = melvinix.PubClass.IsSupervisor == true || melvinix.PubClass.IsMaster == true ? false : (QH.TransactionClosed == true && QH.DNPrinted == true && QH.Accepted == true) ? false : true;

                // Deleting is allowed on a new quote, and on a saved quote unless it is DNPrinted
                // or Accepted. Closed status alone does not block it here, but SetStatus hides the
                // delete column for a closed quote.
                AllowDeleted = (IsNewQuote == true ? true : QH.DNPrinted == true ? false : QH.Accepted == true ? false : true);
            }
        }

        /// <summary>
        /// Called from Load, SetUpGrid, NewQuote and the customer pick, so the panel is cleared
        /// before the shared ISL control is added back.
        /// </summary>
        private void LoadScanLine()
        {
            this.pnlScanLine.Visible = true;

            for (int i = 0; i < this.pnlScanLine.Controls.Count; i++)
            {
                this.pnlScanLine.Controls.RemoveAt(i);
            }

            this.ISL.Dock = DockStyle.Fill;

            this.pnlScanLine.Controls.Add(this.ISL);
            // The control takes the sale type from the current header each time it is loaded.
            ISL.IsWholesale = this.QH.IsWholesale;
            ISL.AllowSerialItemSelect = true;

            this.ISL.txtScanLine.Focus();
        }

        /// <summary>
        /// Removes the scan control but leaves the panel visible.
        /// </summary>
        private void UnLoadScanLine()
        {
            this.pnlScanLine.Visible = true;

            for (int i = 0; i < this.pnlScanLine.Controls.Count; i++)
            {
                this.pnlScanLine.Controls.RemoveAt(i);
            }
        }

        /// <summary>
        /// Takes the next quote number from the number pool and binds a new blank header. The pool
        /// returns "number,poolfield". The first part becomes the quote number, and the second is
        /// kept in PoolField so the number can later be marked used or cancelled. A number without
        /// a comma makes numbers[1] throw; the error is shown and the form closes.
        /// </summary>
        private void NewQuote()
        {
            try
            {
                if (IsNewQuote)
                {
                    // CheckPool runs first, and each pool call is followed by a half-second pause
                    // before the next step.
                    NumberPool.CheckPool(NumberPool.PrefixField.Quote, NumberPool.NumberField.Quote, NumberPool.NumberType.Quote);
                    Thread.Sleep(500);

                    this.QuoteNumber = NumberPool.GetNextItemNumber(NumberPool.NumberType.Quote);
                    Thread.Sleep(500);

                    string[] numbers = QuoteNumber.Split(',');
                    this.QuoteNumber = numbers[0].ToString();
                    PoolField = Convert.ToInt32(numbers[1].ToString());

                    // A fresh data context for the new quote, so nothing from an earlier quote is
                    // tracked.
                    FDB = new MelvinixDataContext();
                    QH = new QuoteHeader();

                    // AddNew creates the header through the binding source and makes it Current.
                    // QH is then taken from Current, so the bound editors and QH share one object.
                    this.bsQuoteHeader.AddNew();

                    QH = (QuoteHeader)this.bsQuoteHeader.Current;
                    QH.QuoteNumber = QuoteNumber;
                    QH.OrderNumber = string.Empty;
                    QH.JobNumber = this.JobNumber;
                    QH.User = melvinix.PubClass.PUserName;
                    QH.QuoteDate = DateTime.Now;
                    QH.PaymentType = string.Empty;
                    QH.CustomerNumber = string.Empty;
                    QH.CustomerName = string.Empty;
                    QH.AccountNumber = string.Empty;
                    QH.Address1 = string.Empty;
                    QH.Address2 = string.Empty;
                    QH.Address3 = string.Empty;
                    QH.Address4 = string.Empty;
                    QH.AddressCode = string.Empty;
                    QH.SubTotal = 0;
                    QH.Discount = 0;
                    QH.Exclusive = 0;
                    QH.VAT = 0;
                    QH.Inclusive = 0;
                    QH.Notes = Notes;
                    QH.TransactionClosed = false;
                    // The warehouse comes from the session value that Load set to the user's
                    // default.
                    QH.Warehouse = melvinix.PubClass.PMyDefaultWH;
                    QH.VATNumber = string.Empty;
                    QH.Salesman = string.Empty;
                    QH.NoVat = false;
                    QH.Printed = false;
                    QH.Reference = string.Empty;
                    QH.DeliveryDate = DateTime.Now;
                    QH.ReferenceDate = DateTime.Now.ToShortDateString();
                    QH.DNPrinted = false;
                    QH.UsrLck = string.Empty;
                    QH.IsWholesale = false;
                    QH.Accepted = false;
                    QH.Invoiced = false;
                    QH.InvoiceNumber = string.Empty;

                    // Customer details are prefilled only when one of these flags is set;
                    // otherwise they stay empty until btnCustomer_Click.
                    if (this.IsFromCustomer || IsFromJobCard)
                    {
                        this.ThisCust = new Customer();
                        this.ThisCust = Customers.GetCustomer(CustomerNumber);

                        if (ThisCust != null)
                        {
                            QH.CustomerNumber = ThisCust.CustomerNumber;
                            QH.CustomerName = ThisCust.Title + " " + ThisCust.Initial + " " + ThisCust.CustomerName;
                            QH.AccountNumber = ThisCust.AccountNumber;
                            QH.Address1 = ThisCust.Address1;
                            QH.Address2 = ThisCust.Address2;
                            QH.Address3 = ThisCust.Address3;
                            QH.Address4 = ThisCust.Address4;
                            QH.AddressCode = ThisCust.AddressCode;
                            QH.IsWholesale = (bool)ThisCust.IsWholesale;
                            QH.NoVat= (bool)ThisCust.Vatable;
                            QH.VATNumber = ThisCust.VatNumber;

                            this.txtDisc.ReadOnly = false;

                            this.btnSave.Enabled = true;

                            LoadScanLine();
                        }
                        else
                        {
                            XtraMessageBox.Show("Customer could not be loaded.", "Quotation/Estimate", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }

                    IsSaved = false;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("The new quote could not be started:\r\n" + ex.Message, "Quotation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Close is posted with BeginInvoke so that it runs after Load has returned rather
                // than from inside it.
                BeginInvoke((Action)Close);
            }
        }

        /// <summary>
        /// Entry point for each scanned item. It settles which warehouse the line uses, then
        /// appends a line, merges into an existing one, or hands alias items to AddAliasLines, and
        /// finally recalculates totals.
        /// </summary>
        private void AddNewLine(ItemScannedLine Line)
        {
            bool IsSerItem = Line.IsSerialItem;

            // The item's warehouse is reconsidered only when it differs from the user's default.
            if (string.Compare(UserDefaultWH.Trim().ToUpper(), Line.ItemWarehouse.Trim().ToUpper(), StringComparison.Ordinal) != 0)//Not the same..
            {
                //Check if item is in users warehouse
                bool IsInv = MelvinixDataLib.InventoryDLLINQ.IsItemInWarehouse(Line.ItemCode, UserDefaultWH.Trim().ToUpper());

                // If the item is not stocked in the user's warehouse at all, its own warehouse is
                // kept.
                if (IsInv)
                {
                    double UserQty = MelvinixDataLib.InventoryDL.GetInventoryWHOHQty(Line.ItemCode, UserDefaultWH.Trim().ToUpper());
                    double UserQtyCons = MelvinixDataLib.InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode, UserDefaultWH.Trim().ToUpper());

                    //Check if OH qty = 0
                    if (UserQty <= 0 && UserQtyCons <= 0)
                    {
                        // The user's warehouse has nothing on hand, so the item's own warehouse is
                        // checked. The line switches to the user's warehouse only if that one is
                        // empty too. Example: user 0 and item warehouse 5 keeps the item
                        // warehouse; both at 0 switches.
                        double QtyH = MelvinixDataLib.InventoryDL.GetInventoryWHOHQty(Line.ItemCode, Line.ItemWarehouse.Trim().ToUpper());
                        double QtyHCons = MelvinixDataLib.InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode, Line.ItemWarehouse.Trim().ToUpper());

                        //Check if OH qty = 0, qty is zero..
                        if (QtyH <= 0 && QtyHCons <= 0)
                        {
                            Line.ItemWarehouse = UserDefaultWH.Trim().ToUpper();
                        }
                    }
                    else//Qty on other warehouse..
                    {
                        // Stock in the user's warehouse takes precedence over the scanned
                        // warehouse.
                        Line.ItemWarehouse = UserDefaultWH.Trim().ToUpper();
                    }
                }
            }

            // NotTally non-alias items always start a new line and are never merged into an
            // existing one.
            if (Line.NotTally && !Line.IsAlias)
            {
                QLine = new QuoteLine();

                this.bsQuoteLine.AddNew();

                QLine = (QuoteLine)bsQuoteLine.Current;

                QLine.QuoteNumber = QuoteNumber;
                QLine.PartNumber = Line.ItemCode;
                // Descriptions longer than 49 characters are cut to their first 48 here; SaveLines
                // cuts anything longer than 49 to 49.
                QLine.Description = Line.Description.Length > 49 ? Line.Description.Substring(0, 48) : Line.Description;
                QLine.Quantity = 1;
                QLine.UnitPrice = Math.Round(Line.UnitPrice, 2);
                QLine.Total = Math.Round(Line.UnitPrice, 2);
                QLine.Discount = 0;
                QLine.DiscountedTotal = Math.Round(Line.UnitPrice, 2);
                // Cost falls back to LRCost when SDCost is zero. LastReceivedCost works the other
                // way round: it prefers LRCost and falls back to a rounded SDCost.
                QLine.CostPrice = Line.SDCost != 0 ? Line.SDCost : Line.LRCost;
                QLine.LastReceivedCost = Line.LRCost == 0 ? Math.Round(Line.SDCost, 2) : Math.Round(Line.LRCost, 2);
                QLine.Warehouse = Line.ItemWarehouse;
                QLine.TAX = (double)Line.TaxPercentage;
                QLine.IsAlias = Line.IsAlias;

                // Non-alias lines carry "NA" for colour, size and alias code.
                QLine.Colour = "NA";
                QLine.Size = "NA";
                QLine.AliasItemcode = "NA";
                QLine.Barcode = Line.Barcode;
            }
            else
            {
                // Plain items and alias-only scans are merged or appended here. A scan with
                // IsAlias set but not IsAliasOnly goes to the alias picker instead.
                if (!Line.IsAlias || Line.IsAliasOnly)
                {
                    object QD = new object();

                    if (Line.IsAliasOnly)
                    {
                        // Alias-only scans match on the alias code, so different colours or sizes
                        // of one item stay on separate lines; other scans match on item code.
                        QD = bsQuoteLine.List.OfType<QuoteLine>().ToList().Find(
                            delegate (QuoteLine f) { return f.AliasItemcode == Line.AliasItemCode; });
                    }
                    else
                    {
                        QD = bsQuoteLine.List.OfType<QuoteLine>().ToList().Find(
                            delegate (QuoteLine f) { return f.PartNumber == Line.ItemCode; });
                    }

                    // When no line matches, QD is null and the index is -1.
                    int rowNo = bsQuoteLine.IndexOf(QD);

                    // Serial items are never merged into an existing line; each gets a new line
                    // below.
                    if (rowNo > -1 && IsSerItem == false)
                    {
                        double TotalTotal = 0;

                        // Moving Position makes the matched line Current so that it can be read
                        // back and updated.
                        this.bsQuoteLine.Position = rowNo;

                        QLine = new QuoteLine();

                        QLine = (QuoteLine)bsQuoteLine.Current;

                        QLine.Quantity = QLine.Quantity + 1;
                        // The new Total is built from the line's stored UnitPrice, so a manual
                        // price override on the line is carried into the new Total.
                        QLine.Total = QLine.UnitPrice != 0 ? Math.Round(Convert.ToDouble(QLine.UnitPrice * QLine.Quantity), 2) :
                            Math.Round(Convert.ToDouble(QLine.UnitPrice * QLine.Quantity), 2);


                        // The discount is re-applied to the new Total. Tax-inclusive retail
                        // removes TAX, applies the discount, then adds TAX back: Total 230 with
                        // TAX 15 and a 10% discount goes 200, then 180, then 207.
                        if (QH.IsWholesale || TaxInclusiveRetail == false)
                        {
                            TotalTotal = (double)QLine.Total;
                            QLine.DiscountedTotal = TotalTotal - (TotalTotal * (double)QLine.Discount / 100);
                        }
                        else
                        {
                            TotalTotal = QLine.TAX > 0 ? (double)QLine.Total / ((QLine.TAX / 100) + 1) : (double)QLine.Total;
                            QLine.DiscountedTotal = QLine.TAX > 0 ? (TotalTotal - (TotalTotal * (double)QLine.Discount / 100)) * ((QLine.TAX / 100) + 1) :
                                TotalTotal - (TotalTotal * (double)QLine.Discount / 100);
                        }
                    }
                    else if (rowNo == -1 || IsSerItem)
                    {
                        // No existing line, or a serial item: a new line with quantity 1 is
                        // appended.
                        QLine = new QuoteLine();

                        this.bsQuoteLine.AddNew();

                        QLine = (QuoteLine)bsQuoteLine.Current;

                        QLine.QuoteNumber = QuoteNumber;
                        QLine.PartNumber = Line.ItemCode;
                        QLine.Description = Line.Description.Length > 49 ? Line.Description.Substring(0, 48) : Line.Description;
                        QLine.Quantity = 1;
                        QLine.UnitPrice = Math.Round(Line.UnitPrice, 2);
                        QLine.Total = Math.Round(Line.UnitPrice, 2);
                        QLine.Discount = 0;
                        QLine.DiscountedTotal = Math.Round(Line.UnitPrice, 2);
                        QLine.CostPrice = Line.SDCost != 0 ? Line.SDCost : Line.LRCost;
                        QLine.LastReceivedCost = Line.LRCost == 0 ? Math.Round(Line.SDCost, 2) : Math.Round(Line.LRCost, 2);
                        QLine.Warehouse = Line.ItemWarehouse;
                        QLine.TAX = (double)Line.TaxPercentage;
                        QLine.IsAlias = Line.IsAlias;

                        if (Line.IsAliasOnly)
                        {
                            Inventories.InventoryAliasList IAL = new Inventories.InventoryAliasList();

                            // Colour and size for an alias-only line come from the alias record.
                            IAL = Inventories.GetAlias(Line.AliasItemCode);

                            QLine.Colour = IAL.Colour;
                            QLine.Size = IAL.Size;
                            QLine.AliasItemcode = Line.AliasItemCode;
                        }
                        else
                        {
                            QLine.Colour = "NA";
                            QLine.Size = "NA";
                            QLine.AliasItemcode = "NA";
                        }

                        QLine.Barcode = Line.Barcode;
                    }
                }
                else if (Line.IsAlias)
                {

                    // The alias picker adds its own lines; totals below are recalculated even if
                    // the picker was cancelled.
                    AddAliasLines(Line);
                }
            }

            CalcTotals();
        }

        /// <summary>
        /// Shows the alias picker for the scanned item. For each alias chosen, it adds one to the
        /// line with that alias code or appends a new quantity-1 line with the alias's colour,
        /// size, code and barcode. Nothing is added unless the picker closes with OK.
        /// </summary>
        private void AddAliasLines(ItemScannedLine Line)
        {
            InvAliases = new List<Inventories.InventoryAliasList>();

            frmSelectAliases FM = new frmSelectAliases();

            FM.Description = Line.Description;
            FM.ItemCode = Line.ItemCode;
            FM.ShowDialog();

            if (FM.DialogResult == DialogResult.OK)
            {
                InvAliases = FM.InvAliases;

                foreach (MiraLin.Inventories.InventoryAliasList item in InvAliases)
                {
                    double TotalTotal = 0;

                    QuoteLine QD = bsQuoteLine.List.OfType<QuoteLine>().ToList().Find(
             delegate (QuoteLine f) { return f.AliasItemcode == item.Alias; });

                    int rowNo = bsQuoteLine.IndexOf(QD);

                    if (rowNo > -1)
                    {
                        this.bsQuoteLine.Position = rowNo;

                        QLine = new QuoteLine();

                        QLine = (QuoteLine)bsQuoteLine.Current;

                        QLine.Quantity = QLine.Quantity + 1;
                        // Same re-pricing as the merge path in AddNewLine.
                        QLine.Total = QLine.UnitPrice != 0 ? Math.Round(Convert.ToDouble(QLine.UnitPrice * QLine.Quantity), 2) :
                            Math.Round(Convert.ToDouble(QLine.UnitPrice * QLine.Quantity), 2);

                        if (QH.IsWholesale || TaxInclusiveRetail == false)
                        {
                            TotalTotal = (double)QLine.Total;
                            QLine.DiscountedTotal = TotalTotal - (TotalTotal * (double)QLine.Discount / 100);
                        }
                        else
                        {
                            TotalTotal = QLine.TAX > 0 ? (double)QLine.Total / ((QLine.TAX / 100) + 1) : (double)QLine.Total;
                            QLine.DiscountedTotal = QLine.TAX > 0 ? (TotalTotal - (TotalTotal * (double)QLine.Discount / 100)) * ((QLine.TAX / 100) + 1) :
                                TotalTotal - (TotalTotal * (double)QLine.Discount / 100);
                        }
                    }
                    else
                    {
                        QLine = new QuoteLine();

                        this.bsQuoteLine.AddNew();

                        QLine = (QuoteLine)bsQuoteLine.Current;

                        QLine.QuoteNumber = QuoteNumber;
                        // Item code, price, costs and tax come from the scanned parent; only the
                        // alias fields differ from line to line.
                        QLine.PartNumber = Line.ItemCode;
                        QLine.Description = Line.Description.Length > 49 ? Line.Description.Substring(0, 48) : Line.Description;
                        QLine.Quantity = 1;
                        QLine.UnitPrice = Math.Round(Line.UnitPrice, 2);
                        QLine.Total = Math.Round(Line.UnitPrice, 2);
                        QLine.Discount = 0;
                        QLine.DiscountedTotal = Math.Round(Line.UnitPrice, 2);
                        QLine.CostPrice = Line.SDCost != 0 ? Line.SDCost : Line.LRCost;
                        QLine.LastReceivedCost = Line.LRCost == 0 ? Math.Round(Line.SDCost, 2) : Math.Round(Line.LRCost, 2);
                        QLine.Warehouse = Line.ItemWarehouse;
                        QLine.TAX = (double)Line.TaxPercentage;
                        QLine.IsAlias = true;

                        QLine.Colour = item.Colour;
                        QLine.Size = item.Size;
                        QLine.AliasItemcode = item.Alias;
                        QLine.Barcode = item.AliasBarcode;
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes each line's DiscountedTotal, then sums the header totals and writes them to
        /// both the footer editors and QH. Worked tax-inclusive retail line with NoVat true:
        /// UnitPrice 115, Quantity 2, TAX 15, Disc 10 and Total 230 give DiscountedTotal 207,
        /// SubTotal 200, Discount 20, Exclusive 180, VAT 27 and Inclusive 207.
        /// </summary>
        private void CalcTotals()
        {
            List<QuoteLine> Lines = bsQuoteLine.List.OfType<QuoteLine>().ToList();

            double TotT = 0;
            double TotDisc = 0;
            double DiscD = 0;
            double VATAmount = 0;
            double VATable = 0;

            // VAT is charged only when NoVat is true. When it is false, each discounted total
            // counts in full as exclusive and VAT stays 0.
            bool IsNoVat = QH.NoVat;

            foreach (QuoteLine QL in Lines)
            {
                //UnitPrice, Quantity, TAX, Discount, TOTAL
                double Unitprice = Convert.ToDouble(QL.UnitPrice) * Convert.ToDouble(QL.Quantity);
                double Tax = Convert.ToDouble(QL.TAX);
                double Disc = Convert.ToDouble(QL.Discount);

                double Total = 0;
                double TotTemp = 0;

                double TempUnitPrice = (Convert.ToDouble(QL.UnitPrice) * Convert.ToDouble(QL.Quantity));
                double TempDisc = (Convert.ToDouble(QL.Discount));

                // Wholesale and tax-exclusive retail apply the discount to the gross amount
                // directly: 200 less 10% gives 180. Tax-inclusive retail strips TAX first, applies
                // the discount, then restores TAX.
                if (QH.IsWholesale || TaxInclusiveRetail == false)
                {
                    Total = Unitprice;
                    TotTemp = Total - (Total * Disc / 100);
                }
                else
                {
                    Total = Tax > 0 ? (Unitprice) / ((Tax / 100) + 1) : (Unitprice);
                    TotTemp = Tax > 0 ? (Total - (Total * Disc / 100)) * ((Tax / 100) + 1) : Total - (Total * Disc / 100);
                }
                QL.DiscountedTotal = Math.Round(TotTemp, 2);

                //Start totals..
                double TAX = Convert.ToDouble(QL.TAX);
                double DiscTotal = Convert.ToDouble(QL.DiscountedTotal);
                // SubTotal is built from each line's stored Total, not from the product computed
                // above, so Total must already be current.
                double UnitPrice = Convert.ToDouble(QL.Total);
                double Discou = Convert.ToDouble(QL.Discount);

                double VATCalc = 0;
                double VATable1 = 0;

                if (QH.IsWholesale || TaxInclusiveRetail == false)
                {
                    if (!IsNoVat)
                    {
                        VATCalc = 0;
                        VATable1 = DiscTotal;
                        Discou = Convert.ToDouble(QL.Discount);
                    }
                    else
                    {
                        if (TAX > 0)
                        {
                            // VAT is added on top of the exclusive amount: 180 x 1.15 - 180 = 27.
                            VATCalc = (DiscTotal * ((TAX / 100) + 1)) - (DiscTotal);
                            VATable1 = DiscTotal;
                            Discou = Convert.ToDouble(QL.Discount);
                        }
                        else
                        {
                            VATCalc = 0;
                            VATable1 = DiscTotal;
                            Discou = Convert.ToDouble(QL.Discount);
                        }
                    }
                }
                else
                {
                    if (!IsNoVat)
                    {
                        VATCalc = 0;
                        VATable1 = DiscTotal;
                        Discou = Convert.ToDouble(QL.Discount);
                    }
                    else
                    {
                        if (TAX > 0)
                        {

                            // The inclusive Total is reduced to its exclusive value for SubTotal,
                            // and VAT is taken out of the inclusive discounted total: 207 - 207 /
                            // 1.15 = 27.
                            UnitPrice = UnitPrice / ((TAX / 100) + 1);
                            VATCalc = DiscTotal - ((DiscTotal / ((TAX / 100) + 1)));
                            VATable1 = DiscTotal - VATCalc;
                            Discou = Convert.ToDouble(QL.Discount);
                        }
                        else
                        {
                            VATCalc = 0;
                            VATable1 = DiscTotal;
                            Discou = Convert.ToDouble(QL.Discount);
                        }
                    }
                }

                //Accumulators..
                TotT = TotT + UnitPrice;

                // Discount percentages are summed here, but the header Discount written below
                // comes from SubTotal minus Exclusive instead.
                TotDisc = TotDisc + Discou;

                VATAmount = VATAmount + VATCalc;
                VATable = VATable + VATable1;
            }

            this.txtSubTotal.EditValue = Math.Round(TotT, 2);

            double avgDisc = 0;
            avgDisc = TotDisc / Lines.Count;
            // The header discount is the money difference between SubTotal and the exclusive
            // total: 200 - 180 = 20.
            DiscD = TotT - VATable;

            this.txtDisc.EditValue = Math.Round(DiscD, 2);
            this.txtExclusive.EditValue = Math.Round(VATable, 2);

            // VAT is written as formatted text, while the other editors receive numbers.
            this.txtVAT.Text = Math.Round(VATAmount, 2).ToString("N2"); 

            double TotInclusive = VATable + VATAmount;

            this.txtInclusive.EditValue = Convert.ToDouble(TotInclusive);

            #region Save Header..
            QH.SubTotal = Math.Round((double)TotT,2);
            QH.Discount = Math.Round((double)DiscD, 2);
            QH.Exclusive = Math.Round((double)VATable, 2);
            QH.VAT = Math.Round(VATAmount, 2);
            // Inclusive is cast to float and is not rounded, unlike the other header totals.
            QH.Inclusive = (float)TotInclusive;
            #endregion

        }

        /// <summary>
        /// Reloads the quote with a new data context, binds the header entity and its lines, and
        /// re-runs the four setup calls so that fields, grid and buttons match the stored flags.
        /// Quote numbers are compared trimmed on both sides. If no header matches, QH is left null,
        /// a message is shown and the setup calls are skipped. Any exception is caught and nothing
        /// is shown.
        /// </summary>
        private void ExistingQuote(string QuoteNumber)
        {
            try
            {
                UserID = melvinix.PubClass.PUserID;
                FDB = new MelvinixDataContext();
                QH = new QuoteHeader();

                QH = FDB.QuoteHeaders.Where(x => x.QuoteNumber.Trim() == QuoteNumber.Trim()).FirstOrDefault();

                if (QH != null)
                {
                    // Binding the entity itself means edits in the header editors change the
                    // tracked object that SubmitChanges later writes.
                    this.bsQuoteHeader.DataSource = QH;

                    QLines = new List<QuoteLine>();
                    QLines = FDB.QuoteLines.Where(x => x.QuoteNumber.Trim() == QuoteNumber.Trim()).ToList();

                    this.bsQuoteLine.DataSource = QLines;

                    UserRights();
                    SetUpGrid();
                    SetStatus();
                    ButtonSetup();
                }
                else
                {
                    XtraMessageBox.Show("Quote Not Found!", "Quote", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Recomputes Total and DiscountedTotal for SelectedRow through the grid, then the header
        /// totals. Wholesale example: UnitPrice 100, Quantity 2 and Discount 10 give Total 200 and
        /// DiscountedTotal 180.
        /// </summary>
        private void CalculateLineTotals()
        {
            double Total = Convert.ToDouble(this.gVLineItems.GetRowCellValue(this.SelectedRow, "UnitPrice")) *
                Convert.ToDouble(this.gVLineItems.GetRowCellValue(this.SelectedRow, "Quantity"));

            double TAX = Convert.ToDouble(this.gVLineItems.GetRowCellValue(this.SelectedRow, "TAX"));
            double Discou = Convert.ToDouble(this.gVLineItems.GetRowCellValue(this.SelectedRow, "Discount"));

            // Total is the gross price times quantity; the TAX split below affects only
            // DiscountedTotal.
            this.gVLineItems.SetRowCellValue(this.SelectedRow, "Total", Total);

            double TotalTotal = 0;
            double DiscountTotal = 0;

            if (QH.IsWholesale || TaxInclusiveRetail == false)
            {
                TotalTotal = Total;
                DiscountTotal = TotalTotal - (TotalTotal * Discou / 100);
            }
            else
            {
                TotalTotal = TAX > 0 ? Total / ((TAX / 100) + 1) : Total;
                DiscountTotal = TAX > 0 ? (TotalTotal - (TotalTotal * Discou / 100)) * ((TAX / 100) + 1) : TotalTotal - (TotalTotal * Discou / 100);
            }
            this.gVLineItems.SetRowCellValue(this.SelectedRow, "DiscountedTotal", DiscountTotal);

            CalcTotals();
        }

        /// <summary>
        /// Inserts each line whose ID is not already stored and submits after every line, so
        /// inserts and updates go out one line at a time. Errors are shown here, using the inner
        /// exception's message when there is one, and do not reach btnSave_Click's handler.
        /// </summary>
        private void SaveLines()
        {
            try
            {
                // Commits the grid's pending edit to the current line before the list is read.
                bsQuoteLine.EndEdit();

                List<QuoteLine> Lines = bsQuoteLine.List.OfType<QuoteLine>().ToList();

                foreach (QuoteLine QL in Lines)
                {
                    QLine = new QuoteLine();
                    QLine = QL;

                    if (QLine.Description.Length > 49)
                    {
                        QLine.Description = QLine.Description.Substring(0, 49);
                    }

                    // A line counts as stored when a row with its ID exists and has a PartNumber.
                    bool IsIn = FDB.QuoteLines.Where(x => x.ID == QLine.ID).Select(IL => IL.PartNumber).FirstOrDefault() != null ? true : false;

                    if (!IsIn)
                    {
                        FDB.QuoteLines.InsertOnSubmit(QLine);
                    }

                    FDB.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show((ex.InnerException ?? ex).Message.ToString(), "Quotation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Keeps the job card's link to this quote in step. If the job and quote pair exists, its
        /// Accepted flag is updated; otherwise the pair is inserted, with Accepted set to 1 or 0
        /// from the header. Skipped when the job number is empty or "None".
        /// </summary>
        private void CheckJCQuotes()
        {
            if (QH.JobNumber != string.Empty)
            {
                if (QH.JobNumber != "None")
                {
                    // A separate job-card data context, disposed at the end; inside this block its
                    // local name hides the form's FDB field.
                    using (MelvinixJC.JCSQLDataContext FDB = new MelvinixJC.JCSQLDataContext())
                    {
                        if (FDB.JobCardQuotes.Any(x => x.JobNumber == QH.JobNumber && x.QuoteNumber == QH.QuoteNumber))
                        {
                            int Accepted = 0;
                            if (QH.Accepted)
                            {
                                Accepted = 1;
                            }
                            MelvinixJC.JobCardDL.JobCardQuotesUpdateAccepted(QH.JobNumber, QH.QuoteNumber, Accepted);
                        }
                        else
                        {
                            int Accepted = 0;
                            if (QH.Accepted)
                            {
                                Accepted = 1;
                            }
                            MelvinixJC.JobCardDL.JobCardQuotesInsert(QH.JobNumber, QH.QuoteNumber, Accepted);
                        }
                    }
                }
            }
        }

        #endregion

        #region Properties..

        /// <summary>
        /// Customer picked by btnCustomer_Click or loaded by NewQuote; the result of GetCustomer
        /// replaces it, including a null result.
        /// </summary>
        private Customer ThisCust = new Customer();

        #endregion

        #region GridEvents..
        /// <summary>
        /// SelectedRow is refreshed from three events so that it follows both keyboard focus and
        /// mouse clicks.
        /// </summary>
        private void gVLineItems_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            this.SelectedRow = e.FocusedRowHandle;
        }

        private void gVLineItems_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            this.SelectedRow = e.RowHandle;
        }

        private void gVLineItems_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            this.SelectedRow = e.RowHandle;
        }

        private void gVLineItems_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            int RowHandle = e.RowHandle;
            int ColumnID = e.Column.ColumnHandle;

            // Cases key on the column's handle. The first case recomputes Total before the line
            // totals. The third clamps a Discount above iInvoiceMax down to it, e.g. 25 with a
            // maximum of 10 becomes 10. Each case then runs CalculateLineTotals on SelectedRow.
            switch (e.Column.ColumnHandle)
            {
                case 4:
                    double Total = Convert.ToDouble(this.gVLineItems.GetRowCellValue(RowHandle, "UnitPrice")) *
                        Convert.ToDouble(this.gVLineItems.GetRowCellValue(RowHandle, "Quantity"));

                    this.gVLineItems.SetRowCellValue(RowHandle, "Total", Total);

                    CalculateLineTotals();
                    break;
                case 5:
                    CalculateLineTotals();
                    break;
                case 7:
                    if (Convert.ToDouble(this.gVLineItems.GetRowCellValue(RowHandle, "Discount")) > iInvoiceMax)
                    {
                        this.gVLineItems.SetRowCellValue(RowHandle, "Discount", iInvoiceMax);
                    }
                    CalculateLineTotals();
                    break;
            }
        }

        private void gVLineItems_ShownEditor(object sender, EventArgs e)
        {
            // BeginInvoke defers SelectAll until the editor has finished opening, so typing
            // replaces the whole cell value.
            BeginInvoke((Action)(() =>
            {
                this.gVLineItems.ActiveEditor.SelectAll();
            }));
        }

        #endregion

        #region Costing..

        /// <summary>
        /// Rows behind the Costing grid, rebuilt when that tab is selected.
        /// </summary>
        List<CostingList> CLList = new List<CostingList>();

        /// <summary>
        /// Running totals shared by the custom footer summaries: the plain pair serves Tag 1 and
        /// the M pair serves Tag 2.
        /// </summary>
        double TotalCost = 0, TotalSelling = 0, TotalCostM = 0, TotalSellingM = 0;

        /// <summary>
        /// Footer percentages for GPP (Tag 1) and MUP (Tag 2) are worked from summed selling and
        /// cost, not averaged from row percentages. Example with selling 180 and 100 and cost 120
        /// and 50: GPP = (280 - 170) / 280 x 100 = 39.29 and MUP = 110 / 170 x 100 = 64.71.
        /// </summary>
        private void gvCosting_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            GridView view = sender as GridView;

            // The summary item's Tag chooses which pair of totals is used.
            int val = Convert.ToInt32((e.Item as GridSummaryItem).Tag);

            if (e.SummaryProcess == CustomSummaryProcess.Start)
            {
                TotalCost = 0;
                TotalSelling = 0;
                TotalCostM = 0;
                TotalSellingM = 0;
            }

            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                switch (val)
                {
                    case 1:
                        TotalSelling = TotalSelling + Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "TotalSelling"));
                        TotalCost = TotalCost + Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "TotalCost"));
                        break;
                    case 2:
                        TotalSellingM = TotalSellingM + Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "TotalSelling"));
                        TotalCostM = TotalCostM + Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "TotalCost"));
                        break;
                }
            }

            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                switch (val)
                {
                    case 1:
                        e.TotalValue = Math.Round((TotalSelling - TotalCost) / TotalSelling * 100, 2);
                        break;
                    case 2:
                        e.TotalValue = Math.Round((TotalSellingM - TotalCostM) / TotalCostM * 100, 2);
                        break;
                }
            }
        }

        #endregion
    }

}
