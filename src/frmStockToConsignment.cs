/*
 * Runs the consignment stock transfer document (CCV): it creates a new one or reopens a stored
 * one, then saves, finalises or cancels it. On load, IsNewCCV picks the path. newCCV draws a
 * number from the number pool and builds a blank header through bsCCVHeader, optionally filling
 * the supplier and lines. ExistingCCV reads the header, lines and serial rows through FDB, and a
 * pristine copy through FDBOrg for later comparison. The stored flags TransactionClosed, Processed
 * and DISPNotePrinted feed SetButtons, which decides what can be done next. Save inserts the
 * header before SaveLines and SaveSerLines, Finalise diffs edited lines against the copy, and
 * Cancel reverses stock and posts cancel entries by document type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MiraLin.Classes;
using MiraLin.UserControls;
using MelvinixDataLib;
using MelvinixPrinting.Classes;
using MelvinixTasks;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DateTime = System.DateTime;


namespace MiraLin
{
    public partial class frmStockToConsignment : XtraForm
    {
        private string OpenInvFARegID;

        
        #region PUBLIC VARIABLES

        public CCVTypes CCVType = CCVTypes.StockReturn;

        /// <summary>
        /// Written into a new header's CCVType. The cancel path compares the stored text with
        /// literals such as "Stock Return" and "Damaged Stock", so callers must pass one of those
        /// exact strings for a type to be handled.
        /// </summary>
        public string CCVTypeString = "Stock Return";
        private bool IsFirearm;
        public bool IsInternational;

        private bool SerialOpenInvoice = false;
        /// <summary>
        /// Chooses between the consignment and own-stock branches in SaveLines and btnCancel_Click.
        /// btnUpdate_Click overwrites it from the stored header before calling SaveLines, so on
        /// Finalise it follows the document rather than the caller.
        /// </summary>
        public bool IsConsignment = false;
        /// <summary>
        /// The Load handler calls newCCV when this is true and ExistingCCV otherwise. It also
        /// changes how Close behaves and hides Finalise. btnSave_Click sets it to false once the
        /// header and lines are written.
        /// </summary>
        public bool IsNewCCV = true;
        public bool IsFromExt = false;
        public bool IsFromExternal = false;
        /// <summary>
        /// When true, newCCV fills the supplier part of the header from SupplierNumber.
        /// </summary>
        public bool IsFromSupplier = false;
        /// <summary>
        /// When true, newCCV builds the lines from GRVCCVItems through LoadFromPayments.
        /// </summary>
        public bool IsFromSupplierPayments = false;
        public bool IsFromGRV = false;

        /// <summary>
        /// Read only when IsFromSupplier is set; it is the key passed to the supplier header
        /// lookup.
        /// </summary>
        public string SupplierNumber = "";
        public string GRVNum = "";
        /// <summary>
        /// For an existing document the caller sets this before the form loads. For a new one,
        /// newCCV overwrites it with the number taken from the pool.
        /// </summary>
        public string CCVNum = "";
        public string PONumber = "";

        public string DefaultWarehouse = "";
        
        /// <summary>
        /// Set to true after a successful save, so a caller can tell whether a document was
        /// written.
        /// </summary>
        public bool IsSaved = false;
        /// <summary>
        /// Mirrors the header's Processed flag after a load. While true, line deletes, total
        /// recalculation and note edits are blocked.
        /// </summary>
        public bool Processed = false;
        public string DefaultBranchCode;
        public string UserName = "";
        public string UserDefaultWH = "";
        public bool UseAddress2 = false;
        /// <summary>
        /// Read only by the cancel path for "Overcharged" documents. When true, that path inserts a
        /// new payables row instead of adjusting the existing other-debit amount.
        /// </summary>
        public bool IsPOPO;

        /// <summary>
        /// The part after the comma in the pool reply. It is passed back with CCVNum when the
        /// number is released on close or marked used on save.
        /// </summary>
        public int PoolField;
        public int RecPoolField;
        #endregion

        #region PRIVATE VARIABLES

        /// <summary>
        /// The ItemChanged hook is added after InitializeComponent because bsCCVLine only exists
        /// from that point. Each edit to a bound line then reruns the totals.
        /// </summary>
        public frmStockToConsignment()
        {
            InitializeComponent();
            bsCCVLine.CurrencyManager.ItemChanged += CurrencyManager_ItemChanged;
        }
        /// <summary>
        /// Copied from the stored header by ExistingCCV. It stays false for a new document, and
        /// that keeps Save visible and the supplier fields editable.
        /// </summary>
        private bool TransactionClosed;
        /// <summary>
        /// Loaded from the header's DISPNotePrinted flag. The cancel path sets that flag to true,
        /// so here it marks a cancelled document.
        /// </summary>
        private bool Cancelled;
        /// <summary>
        /// The grid row handle last focused or clicked. The part-number button reads it to know
        /// which row's item to open.
        /// </summary>
        private int SelectedRow = 0;

        private bool isFirearm;
        DateTime ThisDay = DateTime.Now;
        /// <summary>
        /// Filled during load and used by the cancel path as the start point of its
        /// month-difference calculation.
        /// </summary>
        DateTime FirstPeriodThis;
        DateTime FirstPeriodLast;

        /// <summary>
        /// Set to 14 or 15 by ChangeVAT. CalculateLineTotals uses each line's own TAX rate, not
        /// this field.
        /// </summary>
        private double VAT = 15;

        private CCVStatus CCVSt = CCVStatus.New;

        /// <summary>
        /// The main data context. The header, lines and serial rows the form edits are tracked
        /// here, so SubmitChanges on it writes their edits. Entities must be submitted through the
        /// context that loaded them.
        /// </summary>
        private MelvinixDataContext FDB = new MelvinixDataContext();
        /// <summary>
        /// Used only to look up available serial numbers in LoadFromPayments, kept apart from the
        /// context that is submitted.
        /// </summary>
        private MelvinixDataContext FDBLookup = new MelvinixDataContext();


        /// <summary>
        /// Used by Finalise to update the supplier journal and payables rows, and for the credit
        /// note update that follows.
        /// </summary>
        private MelvinixDataContext FDBS = new MelvinixDataContext();


        /// <summary>
        /// A second context, so the original header and lines are separate objects from the ones
        /// bound to the grid. Finalise diffs the edited lines against these.
        /// </summary>
        private MelvinixDataContext FDBOrg = new MelvinixDataContext();


        private ctrlItemScanLine ISL = new ctrlItemScanLine();
        private MelvinixDataLib.InventoryDLLINQ.ItemScannedLine ISCLine = new MelvinixDataLib.InventoryDLLINQ.ItemScannedLine();


        /// <summary>
        /// Lines loaded for an existing document; this list is the grid's data source.
        /// </summary>
        private List<CCVLine> CCVLines = new List<CCVLine>();

        /// <summary>
        /// Lines as stored before editing, read through FDBOrg. Filled only while the document is
        /// not processed.
        /// </summary>
        private List<CCVLine> CCVOrigLines = new List<CCVLine>();

        /// <summary>
        /// A working variable reassigned to each line inside the save, cancel and load loops.
        /// </summary>
        private CCVLine CCVLine = new CCVLine();



        /// <summary>
        /// The header being edited. For a new document it is the object created by
        /// bsCCVHeader.AddNew; for an existing one it is the tracked entity read through FDB.
        /// </summary>
        private CCVHeader CCVH = new CCVHeader();

        /// <summary>
        /// The header as stored before editing. Finalise compares its Inclusive amount with the
        /// edited header to decide whether the supplier journal and payables need updating.
        /// </summary>
        private CCVHeader CCVHOrig = new CCVHeader();



        /// <summary>
        /// A working variable for serial rows in the save, dispatch and cancel loops.
        /// </summary>
        private CCVSerial SerLine = new CCVSerial();

        private List<CCVSerial> SerLines = new List<CCVSerial>();


        private Customer ThisCust = new Customer();

        private SupplierLINQ.SupplierHeaderInfo ThisSupp = new SupplierLINQ.SupplierHeaderInfo();

        /// <summary>
        /// Tax types taken from the global settings on load. Used to look up each item's tax
        /// percentage when lines are built.
        /// </summary>
        private List<TaxType> TaxTypeList = new List<TaxType>();

        private List<Inventories.InventoryAliasList> InvAliases = new List<Inventories.InventoryAliasList>();
        #endregion
        #region GRVCCVItems

        /// <summary>
        /// Supplied by the caller and read only when IsFromSupplierPayments is set. Each entry
        /// becomes one line, or one line per unit for serial items.
        /// </summary>
        public List<Classes.clsSupplierPayments.GRVListItem> GRVCCVItems = new List<Classes.clsSupplierPayments.GRVListItem>();
        #endregion

        /// <summary>
        /// The order matters. The user, default warehouse and contexts are set up before newCCV or
        /// ExistingCCV runs, and SetButtons comes last so it sees the loaded flags.
        /// </summary>
        private void frmCCVN_Load(object sender, EventArgs e)
        {
            TaxTypeList = melvinix.PubClass.MyTaxTypes;

            UserName = melvinix.PubClass.PUserName;
            UserDefaultWH = Users.GetUserDefaultWarehouse(UserName);

            // Fresh contexts replace the ones created by the field initialisers, so a form
            // instance starts with nothing tracked.
            FDB = new MelvinixDataContext();
            FDBOrg = new MelvinixDataContext();

            // Branch code and address choice are read only when branches are enabled; otherwise
            // they keep their defaults.
            if (MelvinixDataLib.InventoryDLLINQ.IsBranchesEnabled())
            {
                DefaultBranchCode = LookupLists.GetUserDefaultBranchCode();
                UseAddress2 = LookupLists.UseAddr2ForBranch(UserDefaultWH);
            }
        
                // The cancel path needs this value later for its period calculations.
                FirstPeriodThis = Parameters.GetFirstPeriodThis();
                

            // Makes the user's warehouse the global default; newCCV then reads it back into
            // DefaultWarehouse.
            melvinix.PubClass.PMyDefaultWH = UserDefaultWH;

            if (IsNewCCV)
            {
                newCCV();
                // Refreshes the bound editors, because newCCV assigns header values in code after
                // AddNew and the editors would not otherwise show them.
                bsCCVHeader.ResetBindings(false);
            }
            else
            {
                ExistingCCV(CCVNum);
            }
            SetButtons();
        }

        /// <summary>
        /// Reserves a number, then creates the header through the binding source so the header
        /// object is the binding's current item. It sets every field to a blank or default, then
        /// optionally fills the supplier and the lines. The whole body is guarded by IsNewCCV, so
        /// calling it for an existing document does nothing.
        /// </summary>
        public void newCCV()
        {
            try
            {
                if (IsNewCCV == true)
                {
                    // Checks the CCV number pool before a number is requested from it.
                    NumberPool.CheckPool(NumberPool.PrefixField.CCV, NumberPool.NumberField.CCV, NumberPool.NumberType.CCVNO);

                    Thread.Sleep(500);
                    // The pool reply has the form "number,poolField". For example, a reply of
                    // "A,7" leaves CCVNum as "A" and PoolField as 7.
                    CCVNum = NumberPool.GetNextItemNumber(NumberPool.NumberType.CCVNO);
                    Thread.Sleep(500);

                    // If the reply has no comma, IVN[1] throws. The catch at the end then leaves
                    // newCCV without a header having been set up.
                    var IVN = CCVNum.Split(new[] { ',' });
                    CCVNum = IVN[0].ToString();
                    PoolField = Convert.ToInt32(IVN[1].ToString());

                    FDB = new MelvinixDataContext();
                    CCVH = new CCVHeader();
                    // bsCCVHeader's data source is the CCVHeader type, so AddNew creates a new
                    // header and makes it Current. The object made on the line above is replaced
                    // by it.
                    this.bsCCVHeader.AddNew();
                    CCVH = (CCVHeader)this.bsCCVHeader.Current;

                    CCVH.CCVNumber = CCVNum;
                    CCVH.GRVNumber = "";
                    CCVH.CCVType = CCVTypeString;
                    CCVH.SupInvNumber = "";
                    CCVH.SupCreditNoteNo = "";
                    CCVH.User = UserName;
                    CCVH.CCVDate = DateTime.Now;

                    CCVH.SupplierNumber = "";
                    CCVH.SupplierName = "";
                    CCVH.SupAccountNumber = "";
                    CCVH.SAddress1 = "";
                    CCVH.SAddress2 = "";
                    CCVH.SAddress3 = "";
                    CCVH.SAddress4 = "";
                    CCVH.SAddressCode = "";

                    CCVH.CustomerNumber = "";
                    CCVH.CustomerName = "";
                    CCVH.CAddress1 = "";
                    CCVH.CAddress2 = "";
                    CCVH.CAddress3 = "";
                    CCVH.CAddress4 = "";
                    CCVH.CAddressCode = "";

                    CCVH.SubTotal = 0;
                    CCVH.Exclusive = 0;
                    CCVH.VAT = 0;
                    CCVH.Inclusive = 0;
                    // CalculateLineTotals treats NoVat true as "apply each line's tax", so a new
                    // header starts with tax charged.
                    CCVH.NoVat = true;
                    CCVH.SNotes = "";
                    CCVH.CNotes = "";
                    CCVH.GINRequired = false;
                    CCVH.DISPNoteRequired = false;
                    CCVH.DISPNotePrinted = false;
                    CCVH.TransactionClosed = false;
                    CCVH.PONumber = "";
                    CCVH.IsConsignment = false;
                    CCVH.Posted = false;
                    CCVH.Processed = false;
                    CCVH.ProcessedDate = DateTime.Now;

                    // Hidden for a new document; SetButtons shows it again only once the document
                    // is closed.
                    txtGRVNumber.Visible = false;


                    if (IsFromSupplier)
                    {
                        ThisSupp = new SupplierLINQ.SupplierHeaderInfo();
                        // The lookup can return null. That case is reported in a message, and the
                        // header keeps the blanks set above.
                        ThisSupp = SupplierLINQ.GetSupplierHeaderInfo(SupplierNumber);

                        if (ThisSupp != null)
                        {
                            CCVH.SupplierNumber = ThisSupp.SupplierNumber;
                            CCVH.SupplierName = ThisSupp.SupplierName;
                            CCVH.SupAccountNumber = ThisSupp.DefaultExpenseAccount;
                            CCVH.SAddress1 = ThisSupp.Address1;
                            CCVH.SAddress2 = ThisSupp.Address2;
                            CCVH.SAddress3 = ThisSupp.Address3;
                            CCVH.SAddress4 = ThisSupp.Address4;
                            CCVH.SAddressCode = ThisSupp.AddressCode;
                            // Copies the supplier's Vatable flag. A vatable supplier therefore
                            // gets line tax added in the totals.
                            CCVH.NoVat = ThisSupp.Vatable;
                            btnSave.Enabled = true;
                        }
                        else
                        {
                            XtraMessageBox.Show("Supplier could not be loaded.", "CCV", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
       
                    
                    
                    if (IsFromSupplierPayments)
                    {
                        // Must run after CCVH exists, because LoadFromPayments appends firearm
                        // details to CCVH.SNotes.
                        LoadFromPayments();
                    }

                    DefaultWarehouse = melvinix.PubClass.PMyDefaultWH;

                    CCVSt = CCVStatus.New;
                    IsSaved = false;
                }
            }
            catch (Exception)
            {
            }

        }


        /// <summary>
        /// Reads the header by number through FDB and binds it. It then takes its closed, processed
        /// and cancelled flags, and loads the lines and serial rows. If no header matches, nothing
        /// is bound and the flags keep their earlier values.
        /// </summary>
        public void ExistingCCV(string CCVNum)
        {
            CCVH = new CCVHeader();
            CCVH = FDB.CCVHeaders.Where(T => T.CCVNumber == CCVNum).FirstOrDefault();

            if (CCVH != null)
            {
                // Binds the single tracked header, so editor changes go straight into the entity
                // that FDB will submit.
                bsCCVHeader.DataSource = CCVH;

                // These calls use .Value, so a stored header with a null TransactionClosed or
                // DISPNotePrinted throws here.
                TransactionClosed = CCVH.TransactionClosed.Value;
                Processed = CCVH.Processed;
                Cancelled = CCVH.DISPNotePrinted.Value;

                // The original copies are needed only by Finalise, which is offered only while the
                // document is not processed.
                if (!Processed)
                {
                    CCVHOrig = new CCVHeader();
                    CCVHOrig = FDBOrg.CCVHeaders.Where(T => T.CCVNumber == CCVNum).FirstOrDefault();

                    CCVOrigLines = new List<CCVLine>();
                    CCVOrigLines = (from T in FDBOrg.CCVLines where T.CCVNumber == CCVNum select T).ToList();
                }


                // The lines come from FDB, so grid edits change tracked entities, and a later
                // SubmitChanges on FDB writes them.
                CCVLines = new List<CCVLine>();
                CCVLines = (from T in FDB.CCVLines where T.CCVNumber == CCVNum select T).ToList();
                bsCCVLine.DataSource = CCVLines;

                SerLines = new List<CCVSerial>();
                SerLines = (from T in FDB.CCVSerials where T.CCVNumber == CCVNum select T).ToList();
                bsCCVSerial.DataSource = SerLines;
            }
            // Cancelled wins. After that, closed and processed gives Processed, and closed but not
            // processed gives Saved; anything else is New. For example, TransactionClosed true
            // with Processed false gives Saved.
            CCVSt = (Cancelled == true)
                ? CCVStatus.Cancelled
                : (TransactionClosed == true && Processed == true) ? CCVStatus.Processed : (TransactionClosed == true && Processed == false) ? CCVStatus.Saved : CCVStatus.New;

            SetButtons();
        }

        /// <summary>
        /// An open, unsaved new document asks before closing. On Yes, its pool number is released;
        /// on No, the form stays open. An open document that was saved before closes without
        /// asking, and so does any closed one.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (!TransactionClosed)
            {
                if (IsNewCCV)
                {
                   
                    DialogResult answer = XtraMessageBox.Show("New CCV not saved! Do you want to cancel this CCV?", "Save",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    if (answer == DialogResult.Yes)
                    {
                        // Releases the reserved number so the pool can hand it out again.
                        NumberPool.CancelPoolNumber(CCVNum, PoolField, NumberPool.NumberType.CCVNO);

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

        #region FormEvents

        /// <summary>
        /// Keeps the footer and header totals in step with each line edit. Once the document is
        /// processed, the stored totals are left untouched.
        /// </summary>
        private void CurrencyManager_ItemChanged(object sender, ItemChangedEventArgs e)
        {
            if (!Processed)
            {
                CalculateLineTotals();
            }

        }
        /// <summary>
        /// Derives the visible actions from the flags. A new document shows only Save. A saved,
        /// unprocessed one shows Finalise, Print, Preview and e-Mail. A processed, uncancelled one
        /// adds Cancel.
        /// </summary>
        private void SetButtons()
        {
            btnSave.Visible = !TransactionClosed;
            // Finalise appears only for a stored document that is closed but not yet processed.
            btnUpdate.Visible = !IsNewCCV && (TransactionClosed && Processed == false);
            btnPrint.Visible = TransactionClosed;
            btnPreview.Visible = TransactionClosed;
            btnEMail.Visible = TransactionClosed;
        
            // Cancel is offered only after processing, and never again once the document is
            // flagged as cancelled.
            btnCancel.Visible = !Cancelled && (TransactionClosed && Processed == true);

            txtSuppAddCode.Properties.ReadOnly = TransactionClosed;
            txtSuppAdd4.Properties.ReadOnly = TransactionClosed;
            txtSuppAdd3.Properties.ReadOnly = TransactionClosed;
            txtSuppAdd2.Properties.ReadOnly = TransactionClosed;
            txtSuppAdd1.Properties.ReadOnly = TransactionClosed;
            txtSuppName.Properties.ReadOnly = TransactionClosed;

            // Notes stay editable until processing. The cancel path refuses to run without a note
            // and re-opens the field for that reason.
            txtNotes.Properties.ReadOnly = Processed;
            
            txtUser.Properties.ReadOnly = true;



            txtGRVNumber.Properties.ReadOnly = TransactionClosed;
            txtCCVNumber.Properties.ReadOnly = true;

            //payments
            txtInclusive.Properties.ReadOnly = TransactionClosed;
            txtVAT.Properties.ReadOnly = TransactionClosed;
            txtExclusive.Properties.ReadOnly = TransactionClosed;
            txtSubTotal.Properties.ReadOnly = TransactionClosed;
            // The GRV number is shown only once the document is closed.
            txtGRVNumber.Visible = TransactionClosed;

        }



        /// <summary>
        /// This handler and the two click handlers below keep SelectedRow on the row the user last
        /// touched.
        /// </summary>
        private void gVCCVLine_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gVCCVLine_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gVCCVLine_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        #endregion
        #region Buttons



        /// <summary>
        /// Works on bsCCVLine.Current after a confirmation, and does nothing once processed. Serial
        /// rows are always dropped from the grid. For a closed document, the stored serial, line
        /// and stock effects are reversed in the database as well; for an open one, only the grid
        /// rows go.
        /// </summary>
        private void bbtnDelete_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (!Processed)
            {
                DialogResult answer = XtraMessageBox.Show("Continue to Delete the selected line?", "Remove Line", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (answer == DialogResult.Yes)
                {
                    CCVLine CCVLine = (CCVLine)bsCCVLine.Current;

                    // A blank or "NONE" serial means the line has no matching serial row to
                    // remove.
                    if ((CCVLine.SerialNumber.Trim() != "") && (CCVLine.SerialNumber.Trim() != "NONE"))
                    {
                        // Matches the serial row to the line by trimmed serial number.
                        CCVSerial SerLine = bsCCVSerial.List.OfType<CCVSerial>().ToList().Find(x => x.SerialNumber.Trim().Equals(CCVLine.SerialNumber.Trim()));

                        int tFARegId = SerLine.FARegID;

                        if (TransactionClosed)
                        {
                            // The serial's object type is set back to GRV before its CCV rows are
                            // deleted, so the serial shows as received stock again.
                            InventoryDL.UpdateInvSerialNumObjectTypeFA(CCVLine.CCVNumber, InventoryDL.ObjectType.GRV, SerLine.FARegID);
                            // The raw SQL commands below run on a fresh context, so no tracked
                            // entity takes part in them.
                            FDB = new MelvinixDataContext();

                            FDB.ExecuteCommand("DELETE FROM CCVSerials where CCVNumber = {0} AND FARegID = {1}", CCVH.CCVNumber, tFARegId);

                            FDB.ExecuteCommand("UPDATE InventorySerialNumber set ObjectType = 'GRV' where  FARegID = {0}", tFARegId);

                            FDB.ExecuteCommand("DELETE FROM SerialTransaction where TransactionNumber = {0} AND SerialNumber = {1} AND TransactionType = 'CCV'", CCVH.CCVNumber, SerLine.SerialNumber);

                        }
                        int SerIndex = bsCCVSerial.IndexOf(SerLine);
                        bsCCVSerial.RemoveAt(SerIndex);
                    }

                    if (TransactionClosed)
                    {
                        // Deletes the stored line directly by its ID.
                        FDB.ExecuteCommand("DELETE FROM CCVLine where CCVLineID = {0}", CCVLine.CCVLineID);

                        // A consignment document puts the quantity back into consignment on-hand
                        // and deletes its consignment row. Otherwise the quantity goes back into
                        // own on-hand stock.
                        if (CCVH.IsConsignment == true)
                        {
                            InventoryDL.UpdateInventoryWarehouseQtyOHCons(CCVLine.PartNumber,
                                (double) CCVLine.Quantity, CCVLine.WareHouse, "+", "Stock to consignment");
                            InventoryDL.UpdateInventoryQtyFromWarehouseCons(CCVLine.PartNumber, "Stock to consignment");

                            Consignment.DeleteConsignmentsGRVItem(CCVH.CCVNumber, CCVLine.PartNumber);
                        }
                        else
                        {
                            InventoryDL.UpdateInventoryWarehouseQtyOH(CCVLine.PartNumber, (double)CCVLine.Quantity, CCVLine.WareHouse, "+", "Stock to consignment");
                            InventoryDL.UpdateInventoryQtyFromWarehouse(CCVLine.PartNumber, "Stock to consignment");
                        }

                        // Backs the line out of the warehouse cost and bought-quantity figures,
                        // using its total and quantity with the "-" operation.
                        InventoryDL.UpdateInventoryWarehouseCost(CCVLine.PartNumber, (double) CCVLine.Total*-1, CCVLine.WareHouse, "-");
                        InventoryDL.UpdateInventoryWarehouseQtyBuy(CCVLine.PartNumber, (double) CCVLine.Quantity*-1, CCVLine.WareHouse, "-");

                    }
                    // Removes the line from the grid in both the open and the closed case.
                    bsCCVLine.RemoveCurrent();
                }
            }
        }

        /// <summary>
        /// Validate pushes the active editor's value into its binding, and EndEdit commits the
        /// header. Totals are then recalculated onto the header. The header is inserted and
        /// submitted before its lines, then the serial rows are saved, and the pool number is
        /// marked used. The document is then reloaded as existing.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

                DialogResult answer;
                try
                {
                    answer = XtraMessageBox.Show("Continue to save this CCV?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (answer == DialogResult.Yes)
                    {
                        // Without this, a value still being typed in an editor would not reach the
                        // header.
                        Validate();
                        bsCCVHeader.EndEdit();
                        CCVH = (CCVHeader)bsCCVHeader.Current;
                        // Writes the current totals into CCVH so the header is stored with them.
                        CalculateLineTotals();

                        // The stock leaves own stock for the supplier's consignment stock, so the
                        // header is marked consignment; SaveLines moves each new line's quantity.
                        CCVH.IsConsignment = true;
                        // TransactionClosed true with Processed false is the Saved state, which
                        // makes Finalise available after the reload.
                        CCVH.TransactionClosed = true;
                        CCVH.Processed = false;
                        // The header created by the binding is not yet known to FDB, so it has to
                        // be inserted explicitly.
                        FDB.CCVHeaders.InsertOnSubmit(CCVH);
                        FDB.SubmitChanges();

                        SaveLines();
                        SaveSerLines();

                        // Only now is the pool number confirmed, after the header and lines have
                        // been written.
                        NumberPool.SetAsUsedPoolNumber(CCVNum, PoolField, NumberPool.NumberType.CCVNO);
                        IsSaved = true;
                        IsNewCCV = false;
                        XtraMessageBox.Show("CCV Saved", "CCV", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Within FDB the query returns the tracked header just inserted.
                        // ExistingCCV therefore rebinds it and reads TransactionClosed as true,
                        // and SetButtons switches to the saved layout.
                        ExistingCCV(CCVNum);
                    }
                }
                catch (Exception)
                {

                }


        }

        #endregion
        #region Grid
        /// <summary>
        /// ColumnHandle is the column's position in gVCCVLine.Columns, in the order it was added: 5
        /// is the UnitPrice column and 6 is Total. Either recomputes Total as UnitPrice times
        /// Quantity; for example, 12.50 × 4 gives 50.
        /// </summary>
        private void gVCCVLine_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            int RowHandle = e.RowHandle;

            int FldID;
            FldID = e.Column.ColumnHandle;
            switch (FldID)
            {


                case 5:

                    double CRowTotal;
                    CRowTotal = Convert.ToDouble(gVCCVLine.GetRowCellValue(RowHandle, "UnitPrice")) * Convert.ToDouble(gVCCVLine.GetRowCellValue(RowHandle, "Quantity"));

                    gVCCVLine.SetRowCellValue(RowHandle, "Total", CRowTotal);

                    break;

                case 6:

                    double QRowTotal;
                    QRowTotal = Convert.ToDouble(gVCCVLine.GetRowCellValue(RowHandle, "UnitPrice")) * Convert.ToDouble(gVCCVLine.GetRowCellValue(RowHandle, "Quantity"));

                    gVCCVLine.SetRowCellValue(RowHandle, "Total", QRowTotal);

                    break;

            }
        }

        /// <summary>
        /// Walks every bound line. New lines with a positive quantity are inserted, and edits to
        /// lines already tracked by FDB are submitted. For each newly inserted line, its quantity
        /// is moved from own stock into consignment stock and recorded as a consignment row.
        /// Exceptions are caught and dropped, so lines processed before a failure stay written.
        /// </summary>
        private void SaveLines()
        {
            try
            {
                string SuppNo = CCVH.SupplierNumber;

                bsCCVLine.EndEdit();
                foreach (var Line in bsCCVLine.List.OfType<CCVLine>().ToList())
                {
                    CCVLine = new CCVLine();
                    CCVLine = Line;

                    // Keeps at most 49 characters; for example, a 60-character description keeps
                    // its first 49.
                    if (CCVLine.Description.Length > 49)
                    {
                        CCVLine.Description = CCVLine.Description.Substring(0, 49);
                    }

                    // A line with no stored row under its CCVLineID counts as new. This check runs
                    // before the insert, so it also controls the stock moves below.
                    bool itemExists = (from IL in FDB.CCVLines where IL.CCVLineID == CCVLine.CCVLineID select IL.PartNumber).FirstOrDefault() != null;

                    if (!itemExists)
                    {
                        // Lines with zero or negative quantity are never inserted.
                        if (Line.Quantity > 0)
                        {
                            FDB.CCVLines.InsertOnSubmit(CCVLine);
                        }
                    }

                    // Submitting inside the loop also flushes edits to lines FDB already tracks.
                    // This is how Finalise stores changed quantities and prices.
                    FDB.SubmitChanges();


                    if (!itemExists)
                    {
                        // A new line's quantity moves from own stock to the supplier's consignment
                        // stock, with its consignment row under this document's number.
                        if (Line.Quantity > 0)
                        {
                            InventoryDL.UpdateInventoryWarehouseQtyOH(CCVLine.PartNumber, (double)CCVLine.Quantity, CCVLine.WareHouse, "-", "Stock to consignment");
                            InventoryDL.UpdateInventoryQtyFromWarehouse(CCVLine.PartNumber, "Stock to consignment");
                            InventoryDL.UpdateInventoryWarehouseQtyOHCons(CCVLine.PartNumber, (double)CCVLine.Quantity, CCVLine.WareHouse, "+", "Stock to consignment");
                            InventoryDL.UpdateInventoryQtyFromWarehouseCons(CCVLine.PartNumber, "Stock to consignment");

                            // The consignment row is filed under this document's number with the
                            // supplier from the header. Line total is passed both as the value and
                            // as the outstanding amount.
                            Consignment.InsertConsignments(CCVH.CCVNumber, Consignment.DocType.CCV, CCVLine.PartNumber,
                                                        Convert.ToDouble(CCVLine.Quantity),
                                                        Convert.ToDouble(CCVLine.UnitPrice),
                                                        Convert.ToDouble(CCVLine.Total), "NONE",
                                                        SuppNo, Convert.ToString(CCVLine.WareHouse),
                                                        Convert.ToDouble(CCVLine.Total), "", false, "NA", "NA", CCVLine.AliasItemcode);
                        }

                        // The alias update runs for every new line, whatever its quantity, and
                        // takes its direction from the IsConsignment field.
                        if (IsConsignment)
                        {
                            if (Line.IsAlias)
                            {
                                Inventories.UpdateAliasConsOHOUT(CCVLine.AliasItemcode, (double)CCVLine.Quantity, CCVLine.WareHouse, null);
                            }
                        }
                        else
                        {
                            if (Line.IsAlias)
                            {
                                Inventories.UpdateAliasOHOut(CCVLine.AliasItemcode, (double)CCVLine.Quantity, CCVLine.WareHouse, null);
                            }
                        }
                    }
                }


            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stores serial rows not already stored for this document, and marks each serial as a
        /// credit claim. It also writes a CCV serial transaction for each one.
        /// </summary>
        private void SaveSerLines()
        {
            try
            {
                bsCCVSerial.EndEdit();

                foreach (var Line in bsCCVSerial.List.OfType<CCVSerial>().ToList())
                {
                    // Rows with FARegID 0 are skipped. LoadFromPayments gives that value to serial
                    // items outside the firearms group.
                    if (Line.FARegID != 0)
                    {
                        SerLine = new CCVSerial();
                        SerLine = Line;


                        // A stored row is recognised by the same FARegID under the same document
                        // number.
                        bool itemExists = (from IL in FDB.CCVSerials where (IL.FARegID == Line.FARegID && IL.CCVNumber == CCVH.CCVNumber) select IL.SerialNumber).FirstOrDefault() != null;

                        if (!itemExists)
                        {
                            // An item counts as a firearm when its inventory group exactly matches
                            // the configured firearms group, compared ordinally.
                            if (string.Compare(FirearmsDL.GetFirearmsInventoryGroup(), InventoryDL.GetInventoryItemGroup(SerLine.PartNumber), StringComparison.Ordinal) == 0)
                            {
                                //FIREARMS
                                InventoryDL.UpdateInvSerialNumObjectTypeFA(SerLine.CCVNumber, InventoryDL.ObjectType.CreditClaim, SerLine.FARegID);
                                isFirearm = true;
                            }
                            else
                            {
                                //NON FIREARMS
                                InventoryDL.UpdateInvSerialNumObjectType(SerLine.CCVNumber, InventoryDL.ObjectType.CreditClaim, SerLine.PartNumber, SerLine.SerialNumber);
                            }
                            // Logs the serial's move against this document number.
                            InvoiceDL.SerialTransactionInsert(SerLine.Warehouse, SerLine.SerialNumber, InvoiceDL.TransType.CCV, SerLine.PartNumber, melvinix.PubClass.PUserName, SerLine.CCVNumber);
                            FDB.CCVSerials.InsertOnSubmit(SerLine);
                        }


                        FDB.SubmitChanges();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion


        /// <summary>
        /// Finalise needs a supplier credit note number on the header; without one, only a message
        /// is shown. Otherwise it marks the header processed and saves new lines and serial rows.
        /// It then compares each original line with its edited version and adjusts stock and cost
        /// by the difference. If the inclusive total changed, it rewrites the supplier journal and
        /// payables amounts.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            var answer = XtraMessageBox.Show("Continue to Finalise this CCV?", "Finalise", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                if (CCVH.SupCreditNoteNo == "")
                {
                    var f1 = XtraMessageBox.Show("Please enter the supplier Credit Note Number?", "Finalise", MessageBoxButtons.OK,
                         MessageBoxIcon.Question);
                }
                else
                {

                    try
                    {


                        // Pushes pending editor values into the header before it is read.
                        Validate();

                        bsCCVHeader.EndEdit();
                        CCVH = (CCVHeader) bsCCVHeader.Current;

                        CCVH.Processed = true;
                        CCVH.ProcessedDate = DateTime.Now;

                        // Uses the stored document's consignment flag for SaveLines and the
                        // branches below; a null value throws here.
                        IsConsignment = CCVH.IsConsignment.Value;

                        // Setting this first stops ItemChanged from recalculating totals while the
                        // lines are saved.
                        Processed = true;

                        //LOGIC FOR ADJUSTING STOCK FOR THE CHANGE MADE
                        SaveLines();

                        // Stores any serial rows not yet stored before the line differences are
                        // applied.
                        SaveSerLines();

                        bsCCVLine.EndEdit();
                        FDB.SubmitChanges();
                        List<CCVLine> ItemList = bsCCVLine.List.OfType<CCVLine>().ToList();


                        // Only lines present both at load and now are compared. New lines were
                        // handled by SaveLines, and lines deleted while closed were reversed by
                        // the delete button.
                        foreach (var item in CCVOrigLines)
                        {
                            CCVLine Line1 = ItemList.Find(x => x.CCVLineID == item.CCVLineID);


                            if (Line1 != null)
                            {
                                // These .Value reads assume quantity and price are set on both the
                                // original and the edited line.
                                double OldQty = item.Quantity.Value;
                                double NewQty = Line1.Quantity.Value;

                                double OldPrice = item.UnitPrice.Value;
                                double NewPrice = Line1.UnitPrice.Value;

                                double PriceDif = NewPrice - OldPrice;


                                if ((OldQty != NewQty) ||
                                    (OldPrice != NewPrice))
                                {

                                    

                                    // Worked example: OldQty 10 and NewQty 7 give CalcQty −3, so
                                    // consignment or own on-hand is updated with 3 and "+". OldQty
                                    // 10 and NewQty 12 give +2, updated with 2 and "-".
                                    double CalcQty = NewQty - OldQty;

                                    if (IsConsignment)
                                    {
                                        if (CalcQty < 0)
                                        {
                                            InventoryDL.UpdateInventoryWarehouseQtyOHCons(item.PartNumber, CalcQty * -1,
                                                                                                       item.WareHouse, "+", "Stock to consignment");
                                                if (item.IsAlias)
                                                {
                                                // The alias receive call gets CalcQty as it is, so a
                                                // reduction passes a negative number.
                                                Inventories.UpdateAliasConsOHReceived(item.AliasItemcode, CalcQty, item.WareHouse);
                                                }
                                        }

                                        if (CalcQty > 0)
                                        {
                                            InventoryDL.UpdateInventoryWarehouseQtyOHCons(item.PartNumber, CalcQty, item.WareHouse,
                                                                                                   "-", "Stock to consignment");
                                                if (item.IsAlias)
                                                {
                                                Inventories.UpdateAliasConsOHOUT(item.AliasItemcode, CalcQty, item.WareHouse, null);
                                                }
                                        }

                                        InventoryDL.UpdateInventoryQtyFromWarehouseCons(item.PartNumber, "Stock to consignment");
                                        // The old consignment row for this part is replaced by one
                                        // carrying the edited quantity, price and total.
                                        Consignment.DeleteConsignmentsGRVItem(CCVH.CCVNumber, item.PartNumber);

                                        Consignment.InsertConsignments(CCVH.CCVNumber, Consignment.DocType.CCV, item.PartNumber,
                                                                    Convert.ToDouble(Line1.Quantity),
                                                                    Convert.ToDouble(Line1.UnitPrice),
                                                                    Convert.ToDouble(Line1.Total), "NONE",
                                                                    CCVH.SupplierNumber, Convert.ToString(Line1.WareHouse),
                                                                    Convert.ToDouble(Line1.Total), "", false, "NA", "NA", item.AliasItemcode);
                                    }
                                    else
                                    {
                                        if (CalcQty < 0)
                                        {
                                            InventoryDL.UpdateInventoryWarehouseQtyOH(item.PartNumber, CalcQty * -1,
                                                                                               item.WareHouse, "+", "Stock to consignment");
                                                if (item.IsAlias)
                                                {
                                                Inventories.UpdateAliasOHReceived(item.AliasItemcode, CalcQty, item.WareHouse);
                                                }
                                        }

                                        if (CalcQty > 0)
                                        {
                                            InventoryDL.UpdateInventoryWarehouseQtyOH(item.PartNumber, CalcQty,
                                                item.WareHouse, "-", "Stock to consignment");
                                                if (item.IsAlias)
                                                {
                                                Inventories.UpdateAliasOHOut(item.AliasItemcode, CalcQty, item.WareHouse, null);
                                                }
                                        }

                                        InventoryDL.UpdateInventoryQtyFromWarehouse(item.PartNumber, "Stock to consignment");
                                    }

                                    //Update the Inventory with the correct cost price profit.
                                    if (PriceDif < 0)
                                    {
                                        // Worked example: OldPrice 20 and NewPrice 18 give
                                        // PriceDif −2, so cost is updated with 2 and "-", and
                                        // bought quantity with −CalcQty and "-". When only the
                                        // quantity changed, neither cost block runs.
                                        InventoryDL.UpdateInventoryWarehouseCost(item.PartNumber, PriceDif * -1,
                                                             item.WareHouse, "-");
                                        InventoryDL.UpdateInventoryWarehouseQtyBuy(item.PartNumber, CalcQty * -1,
                                                              item.WareHouse, "-");
                                    }
                                    if (PriceDif > 0)
                                    {
                                        InventoryDL.UpdateInventoryWarehouseCost(item.PartNumber, PriceDif,
                                                                                                           item.WareHouse, "+");
                                        InventoryDL.UpdateInventoryWarehouseQtyBuy(item.PartNumber, CalcQty,
                                                              item.WareHouse, "+");
                                    }
                                }

                            }

                        }

                        double IncAmount;
                        double VATAmount;
                        double ExcAmount;

                        // These three values are read from the original header and are not used by
                        // the code that follows.
                        IncAmount = CCVHOrig.Inclusive.Value;
                        VATAmount = CCVHOrig.VAT.Value;
                        ExcAmount = CCVHOrig.Exclusive.Value;


                        // Journal and payables rows are rewritten only when the inclusive total
                        // differs from the stored one. Both are found by supplier number and this
                        // document's number, compared trimmed and upper-cased.
                        if (CCVH.Inclusive != CCVHOrig.Inclusive)
                        {
                            FDBS = new MelvinixDataContext();
                            SupplierJournal SuppJournal = new SupplierJournal();
                            SuppJournal = FDBS.SupplierJournals.Where(x => x.Supplier.Trim() == CCVH.SupplierNumber.Trim() &&
                                                                           x.RefInv.ToUpper().Trim() == CCVH.CCVNumber.ToUpper().Trim()).FirstOrDefault();
                            SuppJournal.Amount = CCVH.Inclusive;
                            FDBS.SubmitChanges();

                            AccountsPayable ACCPay = new AccountsPayable();
                            ACCPay = FDBS.AccountsPayables.Where(x => x.PONumber.ToUpper().Trim() == CCVH.CCVNumber.ToUpper().Trim() &&
                                                                 x.SupplierNumber.Trim() == CCVH.SupplierNumber.Trim()).FirstOrDefault();
                            ACCPay.OtherDebit = Convert.ToDecimal(CCVH.Inclusive);
                            FDBS.SubmitChanges();

                        }
                        // The supplier credit note number is written to the payables row on every
                        // Finalise, whether or not the amounts changed.
                        FDBS.ExecuteCommand("UPDATE AccountsPayable set SupInvNo = {0} WHERE PONumber = {1}", CCVH.SupCreditNoteNo ?? "", CCVH.CCVNumber.ToUpper().Trim());

                        var f1 = XtraMessageBox.Show("CCV Finalised", "CCV", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // With Processed now true, SetButtons hides Finalise and shows Cancel.
                        CCVSt = CCVStatus.Processed;
                        SetButtons();
                    }
                    catch (Exception)
                    {

                    }
                }
                
            }
        }

        /// <summary>
        /// The selection is deferred with BeginInvoke so it runs after the editor has finished
        /// showing. Typing then replaces the whole cell value.
        /// </summary>
        private void gVCCVLine_ShownEditor(object sender, EventArgs e)
        {
            BeginInvoke(new Action(() =>
            {
                if (gVCCVLine.ActiveEditor != null)
                {
                    {
                        gVCCVLine.ActiveEditor.SelectAll();
                    }
                }
            }));
        }

        private void bbtnPartNumber_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Uses the row recorded in SelectedRow, not the row whose button was pressed.
            string ItemCode = ((ColumnView)gVCCVLine).GetRowCellValue(SelectedRow, "PartNumber").ToString();
            clsFormView.ViewInventory(ItemCode);
        }

        /// <summary>
        /// Opens a task linked to this document and its supplier. The document's creator is added
        /// as a recipient when it is someone other than the current user.
        /// </summary>
        private void btnTask_Click(object sender, EventArgs e)
        {
            string addRecip = "";

            string fromrep = txtUser.Text.ToUpper().Trim();
            string currUser = melvinix.PubClass.PUserName.ToUpper().Trim();
            if (currUser != fromrep)
            {
                addRecip = fromrep;
            }

            // The supplier key is sent with a "SUP/" prefix and the document number as shown in
            // the form.
            Form f = new frmTask();
            ((frmTask)f).iAction = 1;
            ((frmTask)f).iTransactionType = "CCV";
            ((frmTask)f).iTransactionNumber = txtCCVNumber.Text.Trim();
            ((frmTask)f).iCustSupNumber = "SUP/" + CCVH.SupplierNumber.Trim();
            ((frmTask)f).AdditionalRecipient = addRecip;
            ((frmTask)f).iName = CCVH.SupplierName.Trim();
            ((frmTask)f).IsfromMainTask = false;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.FormBorderStyle = FormBorderStyle.FixedDialog;
            f.BringToFront();
            f.Show();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Print and Preview call the same report routine; the flag chooses preview (true) or
            // direct print (false).
            SupplierStatement.PrintCCV(CCVH.CCVNumber, false);
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            SupplierStatement.PrintCCV(CCVH.CCVNumber, true);
        }

        private void btnEMail_Click(object sender, EventArgs e)
        {
            // Shows a wait cursor only while the e-mail is produced.
            Cursor.Current = Cursors.WaitCursor;
            SupplierStatement.EMailCCV(CCVH.CCVNumber);
            Cursor.Current = Cursors.Default;
        }

        
        #region Loadfromsource

        /// <summary>
        /// Replaces any lines with ones built from GRVCCVItems. A serial item becomes one line per
        /// unit, each with quantity 1 and its own available serial. Any other item becomes a single
        /// line for SuggestedQty.
        /// </summary>
        private void LoadFromPayments()
        {
            CCVLines.Clear();
            bsCCVLine.Clear();
    
                foreach (Classes.clsSupplierPayments.GRVListItem item in GRVCCVItems)
                {
                    if (InventoryDLLINQ.IsSerialInvItem(item.ItemCode))
                    {
                        List<InventorySerialNumber> SerialNumbers = new List<InventorySerialNumber>();
                        // Available serials are those for the item not marked INVOICE or
                        // DISPATCHED.
                        SerialNumbers = (from x in FDBLookup.InventorySerialNumbers
                                         where x.PartNumber == item.ItemCode
                                             && x.Objecttype != "INVOICE"
                                             && x.Objecttype != "DISPATCHED"
                                         select x).ToList();

                        var cnt = SerialNumbers.Count;

                        // When any serials are found, SerialNumbers[i] assumes there are at least
                        // SuggestedQty of them.
                        for (var i = 0; i < item.SuggestedQty; i++)
                        {
                            CCVLine = new CCVLine();
                            this.bsCCVLine.AddNew();
                            CCVLine = (CCVLine)this.bsCCVLine.Current;

                            CCVLine.CCVNumber = CCVNum;
                            CCVLine.PartNumber = item.ItemCode;
                            CCVLine.Description = item.Description;
                            CCVLine.GRVQty = 0;
                            CCVLine.Quantity = 1;
                            CCVLine.UnitPrice = Math.Round((double)item.Cost, 2);
                            // Total starts at 0. CalculateLineTotals, run from ItemChanged, sets
                            // it to UnitPrice times Quantity.
                            CCVLine.Total = 0;
                            CCVLine.WareHouse = item.Warehouse;
                            CCVLine.GINNumber = "";
                            CCVLine.Dispatched = false;
                            CCVLine.Received = false;
                            CCVLine.InventoryType = item.InventoryType;
                            CCVLine.POQty = 0;
                            CCVLine.SerialNumber = (SerialNumbers.Count == 0 ? "" : SerialNumbers[i].SerialNumber);
                            CCVLine.TAX = (double)InventoryDLLINQ.GetItemTAXPercentage(item.ItemCode, TaxTypeList);
                            CCVLine.IsAlias = item.IsAlias;
                            CCVLine.Colour = item.Colour;
                            CCVLine.Size = item.Size;
                            CCVLine.AliasItemcode = item.AliasItemcode;

                            // A serial row is added only when available serials were found for the
                            // item.
                            if (cnt > 0)
                            {
                                this.bsCCVSerial.AddNew();
                                CCVSerial line2 = (CCVSerial)this.bsCCVSerial.Current;

                                if (string.Compare(FirearmsDL.GetFirearmsInventoryGroup(), InventoryDL.GetInventoryItemGroup(item.ItemCode), StringComparison.Ordinal) == 0)
                                {
                                    // Firearms take their register ID from the serial record.
                                    // Everything else gets 0, which SaveSerLines skips.
                                    line2.FARegID = Convert.ToInt32(SerialNumbers[i].FARegID);

                                    var FARegNum = FirearmsDL.GetFARegNum(SerialNumbers[i].SerialNumber.Trim(), Convert.ToInt32(SerialNumbers[i].FARegID));

                                    // Each firearm's item code, serial, register number and
                                    // current status is appended to the header notes.
                                    CCVH.SNotes += "\r\nItemcode: " + item.ItemCode + " Serialnumber: " + SerialNumbers[i].SerialNumber.Trim() + " Register number: " + FARegNum + " STATUS: " + SerialNumbers[i].Objecttype;
                                }
                                else
                                {
                                    line2.FARegID = 0;
                                }

                                line2.CCVNumber = CCVNum;
                                line2.PartNumber = item.ItemCode;
                                line2.SerialNumber = SerialNumbers[i].SerialNumber.Trim();
                                line2.Warehouse = item.Warehouse;
                            }

                        }




                    }
                    else
                    {

                        CCVLine = new CCVLine();
                        this.bsCCVLine.AddNew();
                        CCVLine = (CCVLine)this.bsCCVLine.Current;

                        CCVLine.CCVNumber = CCVNum;
                        CCVLine.PartNumber = item.ItemCode;
                        CCVLine.Description = item.Description;
                        CCVLine.GRVQty = 0;
                        // Example: SuggestedQty 3 and cost 4.256 give UnitPrice 4.26 and Total
                        // 12.78.
                        CCVLine.Quantity = item.SuggestedQty;
                        CCVLine.UnitPrice = Math.Round((double)item.Cost, 2);
                        CCVLine.Total = item.SuggestedQty * CCVLine.UnitPrice;
                        CCVLine.WareHouse = item.Warehouse;
                        CCVLine.GINNumber = "";
                        CCVLine.Dispatched = false;
                        CCVLine.Received = false;
                        CCVLine.InventoryType = item.InventoryType;
                        CCVLine.POQty = 0;
                        CCVLine.SerialNumber = "";
                        CCVLine.TAX = (double)InventoryDLLINQ.GetItemTAXPercentage(item.ItemCode, TaxTypeList);
                        CCVLine.IsAlias = item.IsAlias;
                        CCVLine.Colour = item.Colour;
                        CCVLine.Size = item.Size;
                        CCVLine.AliasItemcode = item.AliasItemcode;
                    }
                }

            
        }

        #endregion

        private void btnPrintDispNote_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Scans the serial rows to see whether any belongs to the firearms group. With the firearm
        /// module licensed and a firearm found, it confirms and opens the dispatch dialog for this
        /// document. Without the licence, the message is shown whether or not firearms are present.
        /// </summary>
        private void btnDispatchAll_Click(object sender, EventArgs e)
        {

            bsCCVSerial.EndEdit();

            foreach (var Line in bsCCVSerial.List.OfType<CCVSerial>().ToList())
            {
                SerLine = new CCVSerial();
                SerLine = Line;


                // isFirearm is a field that is never cleared here, so once true it stays true for
                // the form's life.
                if (string.Compare(FirearmsDL.GetFirearmsInventoryGroup(), InventoryDL.GetInventoryItemGroup(SerLine.PartNumber), StringComparison.Ordinal) == 0)
                {
                    isFirearm = true;
                }

            }


            if (melvinix.PubClass.FirearmControlM == true)
            {
                if (isFirearm == true)
                {
                    DialogResult answer = XtraMessageBox.Show("Continue to Dispatch this/these Firearms?", "Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (answer == DialogResult.Yes)
                    {
                        MelvinixFAC.frmDispatchCCVFirearms f1 = new MelvinixFAC.frmDispatchCCVFirearms();
                        f1.CCVNumber = txtCCVNumber.Text.Trim();
                        // The dialog gets the document number, date and supplier from the current
                        // header.
                        f1.CCVDate = CCVH.CCVDate.Value;
                        f1.SupplierNumber = CCVH.SupplierNumber;
                        f1.ShowDialog();
                    }
                }
            }
            else
            {
                XtraMessageBox.Show("Firearm Control Module not Licensed. Please contact Melvinix Software Solutions for a license.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Cancelling requires a reason in Notes. It reverses each line's stock movement according
        /// to the document type, and posts reversing supplier balance, ageing, payables and journal
        /// entries. It then returns unsaved serials to stock and flags the header as closed and
        /// cancelled.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
                DialogResult answer = XtraMessageBox.Show("Do you want to cancel this CCV?", "Cancel", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (answer == DialogResult.Yes)
                {
                    if (txtNotes.Text != "")
                    {
                        //Variables
                        var refInv = CCVH.CCVNumber;
                        var DocNum = CCVH.GRVNumber;
                        var SuppNo = CCVH.SupplierNumber.Trim();
                        // The document date sets the ageing period used for the supplier entries
                        // below.
                        var DateTrans = Convert.ToDateTime(CCVH.CCVDate);

                        var periodThis = DateTime.Now;
                        var periodDate = DateTrans;
                        var strDateTrans = DateTrans.ToShortDateString();
                        long periodDiff = DateAndTime.DateDiff("m", DateTrans, DateTime.Now, FirstDayOfWeek.System, FirstWeekOfYear.System);
                        long periodFirstDiff = DateAndTime.DateDiff("m", FirstPeriodThis, strDateTrans, FirstDayOfWeek.System, FirstWeekOfYear.System);

                        string CCVType = CCVH.CCVType.Trim();

                        // With any GRV number other than "CCV", the period values are recomputed
                        // from the document date. Either way, periodDate ends up as the document
                        // date.
                        if (DocNum != "CCV")
                        {
                            periodThis = DateTrans;
                            //CALCULATE THE DURATION IN MONTHS
                            periodDiff = DateAndTime.DateDiff("m", periodThis, DateTime.Now, FirstDayOfWeek.System, FirstWeekOfYear.System);
                            periodFirstDiff = DateAndTime.DateDiff("m", FirstPeriodThis, periodThis.ToShortDateString(), FirstDayOfWeek.System, FirstWeekOfYear.System);
                            periodDate = periodThis;
                        }
                        //Getting the supplier ageing period based on the invoice date
                        string periodField = FinancialDL.GetSupplierAgeingPeriod(SuppNo, periodDate);

                        bsCCVLine.EndEdit();

                        foreach (var Line in bsCCVLine.List.OfType<CCVLine>().ToList())
                        {
                            CCVLine = new CCVLine();
                            CCVLine = Line;

                            string stockCode = Line.PartNumber;
                            double Qty = Convert.ToDouble(Line.Quantity);
                            double Price = Convert.ToDouble(Line.UnitPrice);
                            double rowTotal = Convert.ToDouble(Line.Total);
                            string ShelfCode = Line.WareHouse;
                            string transType = Line.InventoryType;

                            // When tax applies, the amount posted to consignment includes it; for
                            // example, a total of 100 at 15% becomes 115.
                            if (CCVH.NoVat == true)
                            {
                                rowTotal += rowTotal * Convert.ToDouble(Line.TAX) / 100;
                            }

                            // "Not Ordered Not Required" adds the quantity back. For consignment,
                            // it goes to consignment on-hand, with a negative consignment row
                            // under GRVNum. Otherwise, it goes to own on-order and on-hand.
                            if (CCVType == "Not Ordered Not Required")
                            {
                                if (IsConsignment)
                                {
                                    InventoryDL.UpdateInventoryWarehouseQtyOHCons(stockCode, Qty,
                                        ShelfCode, "+", "Stock to consignment");
                                    InventoryDL.UpdateInventoryQtyFromWarehouseCons(stockCode, "Stock to consignment");

                                    Consignment.InsertConsignments(GRVNum, Consignment.DocType.CCV, stockCode, -Qty,
                                        Price, rowTotal, "NONE", SuppNo.Trim(), ShelfCode, rowTotal, "", false, "NA",
                                        "NA", Line.AliasItemcode);
                                }
                                else
                                {
                                    InventoryDL.UpdateInventoryWarehouseOOQty(stockCode, Qty, ShelfCode, "+");
                                    InventoryDL.UpdateInventoryOOQtyFromWarehouse(stockCode);

                                    InventoryDL.UpdateInventoryWarehouseQtyOH(stockCode, Qty, ShelfCode, "+", "Stock to consignment");
                                    InventoryDL.UpdateInventoryQtyFromWarehouse(stockCode, "Stock to consignment");
                                }
                                InventoryDL.UpdateInventoryWarehouseCost(stockCode, Price, ShelfCode, "+");
                                InventoryDL.UpdateInventoryWarehouseQtyBuy(stockCode, Qty, ShelfCode, "+");

                            }
                            // Stock Return and Damaged Stock add the quantity back to consignment
                            // or own on-hand in the same way, without the on-order change. Other
                            // types move no stock.
                            if (CCVType == "Stock Return" || CCVType == "Damaged Stock")
                            {
                                    if (IsConsignment)
                                    {
                                        InventoryDL.UpdateInventoryWarehouseQtyOHCons(stockCode, Qty,
                                        ShelfCode, "+", "Stock to consignment");
                                        InventoryDL.UpdateInventoryQtyFromWarehouseCons(stockCode, "Stock to consignment");

                                        Consignment.InsertConsignments(GRVNum, Consignment.DocType.CCV, stockCode, -Qty,
                                            Price, rowTotal, "NONE", SuppNo.Trim(), ShelfCode, rowTotal, "", false, "NA",
                                            "NA", Line.AliasItemcode);
                                    }
                                    else
                                    {
                                        InventoryDL.UpdateInventoryWarehouseQtyOH(stockCode, Qty, ShelfCode, "+", "Stock to consignment");
                                        InventoryDL.UpdateInventoryQtyFromWarehouse(stockCode, "Stock to consignment");
                                    }
                                InventoryDL.UpdateInventoryWarehouseCost(stockCode, Price, ShelfCode, "+");
                                InventoryDL.UpdateInventoryWarehouseQtyBuy(stockCode, Qty, ShelfCode, "+");
                            }

                            // The alias receive runs for every line, whatever the document type.
                            if (IsConsignment)
                            {
                                if (Line.IsAlias)
                                {
                                    Inventories.UpdateAliasConsOHReceived(CCVLine.AliasItemcode, CCVLine.Quantity.Value, CCVLine.WareHouse);
                                }
                            }
                            else
                            {
                                if (Line.IsAlias)
                                {
                                    Inventories.UpdateAliasOHReceived(CCVLine.AliasItemcode, CCVLine.Quantity.Value, CCVLine.WareHouse);
                                }
                            }
                        }
                        // The amount reversed is read from the inclusive total text box.
                        var origInv = Convert.ToDouble(txtInclusive.Text.Trim());

                        // Each type posts a supplier balance increase and a negative journal
                        // entry. Not Ordered Not Required and Overcharged use the ageing period
                        // found above. Stock Return and Damaged Stock use period "01" and add a
                        // payables row with the document number plus "CANCEL".
                        if (CCVType == "Not Ordered Not Required")
                        {
                            FinancialDL.UpdateSuppAgeingPeriod(SuppNo, origInv, "+",
                                                              periodField);
                            FinancialDL.UpdateSuppBalance(SuppNo, origInv, "+");
                            FinancialDL.UpdateAccPayableOtherDebit(DocNum, refInv, origInv * -1);
                            FinancialDLLinq.InsertSupplierJournal(SuppNo, "CCV - NONR CANCELL", DocNum, Convert.ToDouble(origInv) * -1, refInv,
                        DateTrans, false, "CCV", "Credit Claim", 0, melvinix.PubClass.PUserName, false);
                        }

                        if (CCVType == "Overcharged")
                        {
                            FinancialDL.UpdateSuppAgeingPeriod(SuppNo, origInv, "+",
                                                              periodField);
                            FinancialDL.UpdateSuppBalance(SuppNo, origInv, "+");
                            // For "Overcharged", IsPOPO chooses between inserting a payables row
                            // and reducing the existing other-debit amount.
                            if (IsPOPO)
                                FinancialDLLinq.InsertAccPayable(SuppNo, refInv, DateTrans, DocNum, DateTrans, "CCV", DateTrans, 0, 0, 0, DateTrans,
                                    DateTrans, DateTrans, "", false, false, false, 0, 0, false, (decimal)origInv, 0, false, 0, 0, 0,
                                    0, false);
                            else
                            {
                                FinancialDL.UpdateAccPayableOtherDebit(DocNum, refInv, origInv * -1);
                            }
                            FinancialDLLinq.InsertSupplierJournal(SuppNo, "CCV - OVERCH -CANCEL", DocNum, Convert.ToDouble(origInv) * -1, refInv,
                        DateTrans, false, "CCV", "Credit Claim", 0, melvinix.PubClass.PUserName, false);
                        }

                        if (CCVType == "Stock Return")
                        {
                            FinancialDL.UpdateSuppAgeingPeriod(SuppNo, origInv, "+",
                                                              "01");
                            FinancialDL.UpdateSuppBalance(SuppNo, origInv, "+");

                            FinancialDLLinq.InsertAccPayable(SuppNo, refInv + "CANCEL", DateTrans, DocNum, DateTrans, "CCV", DateTrans, 0, 0, 0, DateTrans,
                                DateTrans, DateTrans, "", false, false, false, 0, 0, false, 0, (decimal)origInv, false, 0, 0, 0,
                                0, false);


                            FinancialDLLinq.InsertSupplierJournal(SuppNo, "CCV - Stock Ret - CANCEL", DocNum, Convert.ToDouble(origInv) * -1, refInv,
                        DateTrans, false, "CCV", "Credit Claim", 0, melvinix.PubClass.PUserName, false);
                        }

                        if (CCVType == "Damaged Stock")
                        {
                            FinancialDL.UpdateSuppAgeingPeriod(SuppNo, origInv, "+",
                                                              "01");
                            FinancialDL.UpdateSuppBalance(SuppNo, origInv, "+");

                            FinancialDLLinq.InsertAccPayable(SuppNo, refInv + "CANCEL", DateTrans, DocNum, DateTrans, "CCV", DateTrans, 0, 0, 0, DateTrans,
                                DateTrans, DateTrans, "", false, false, false, 0, 0, false, 0, (decimal)origInv, false, 0, 0, 0,
                                0, false);


                            FinancialDLLinq.InsertSupplierJournal(SuppNo, "CCV - Damaged Stock - CANCEL", refInv, Convert.ToDouble(origInv) * -1, refInv,
                        DateTrans, false, "CCV", "Credit Claim", 0, melvinix.PubClass.PUserName, false);
                        }

                        bsCCVSerial.EndEdit();

                        List<CCVSerial> Slist = bsCCVSerial.List.OfType<CCVSerial>().ToList();

                        foreach (var Line in Slist)
                        {
                            SerLine = new CCVSerial();
                            SerLine = Line;


                            // Only serial rows with no stored match by FARegID and document number
                            // are set back to in-stock here.
                            bool itemExists = (from IL in FDB.CCVSerials where (IL.FARegID == Line.FARegID && IL.CCVNumber == CCVH.CCVNumber) select IL.SerialNumber).FirstOrDefault() != null;

                            if (!itemExists)
                            {
                                if (string.Compare(FirearmsDL.GetFirearmsInventoryGroup(), InventoryDL.GetInventoryItemGroup(SerLine.PartNumber), StringComparison.Ordinal) == 0)
                                {
                                    //FIREARMS
                                    InventoryDL.UpdateInvSerialNumObjectTypeFA("None", InventoryDL.ObjectType.InStock, SerLine.FARegID);
                                    isFirearm = true;
                                }
                                else
                                {
                                    //NON FIREARMS
                                    InventoryDL.UpdateInvSerialNumObjectType("None", InventoryDL.ObjectType.InStock, SerLine.PartNumber, SerLine.SerialNumber);
                                }
                                InvoiceDL.SerialTransactionInsert(SerLine.Warehouse, SerLine.SerialNumber, InvoiceDL.TransType.CCV, SerLine.PartNumber, melvinix.PubClass.PUserName, SerLine.CCVNumber);
                            }
                        }

                        btnCancel.Visible = false;
                        // DISPNotePrinted true is what ExistingCCV later reads as Cancelled.
                        CCVH.TransactionClosed = true;
                        CCVH.DISPNotePrinted = true;
                        bsCCVHeader.EndEdit();
                        // The header is tracked by FDB, so this writes the closed and cancelled
                        // flags.
                        FDB.SubmitChanges();

                        XtraMessageBox.Show("CCV Cancelled", "CCV Cancelled", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    else
                    {
                        XtraMessageBox.Show("Please enter a reason in the Notes area.", "CCV Cancel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Re-opens Notes so a reason can be typed, even though processing normally
                        // locks it.
                        txtNotes.Enabled = true;
                        txtNotes.Properties.ReadOnly = false;
                    }
                }
        }

        #region enum
        /// <summary>
        /// Explicit values fix each type's number. The cancel path compares the header's CCVType
        /// text, not these values.
        /// </summary>
        public enum CCVTypes
        {
            CustomerRepair = 0,
            DamagedStock = 1,
            NotOrderedNotRequired = 2,
            Overcharged = 3,
            ShortSupply = 4,
            StockReturn = 5
        }

        /// <summary>
        /// Set by ExistingCCV from the stored flags and by Finalise after processing.
        /// </summary>
        enum CCVStatus
        {
            New = 0,
            Saved = 1,
            Processed = 2,
            Cancelled = 3
        }
        #endregion

        /// <summary>
        /// Sets the rate to 15 for dates on or after a fixed cutoff and to 14 before it. Only lines
        /// with a non-zero TAX are changed, so zero-rated lines stay at 0. Totals are recalculated
        /// at the end.
        /// </summary>
        private void ChangeVAT(DateTime SelectedDate)
        {

            if (SelectedDate >= Convert.ToDateTime("01/04/2018 00:00:01"))
            {
                VAT = 15;

                foreach (CCVLine item in bsCCVLine.List.OfType<CCVLine>().ToList())
                {
                    if (item.TAX > 0)
                    {
                        item.TAX = 15;
                    }
                }
            }
            else
            {
                VAT = 14;

                foreach (CCVLine item in bsCCVLine.List.OfType<CCVLine>().ToList())
                {
                    if (item.TAX > 0)
                    {
                        item.TAX = 14;
                    }
                }

            }

            CalculateLineTotals();
        }

        /// <summary>
        /// Recomputes each line's Total as UnitPrice times Quantity and sums the subtotal,
        /// exclusive amount and tax. The results go into the amount fields and the header. Example
        /// with tax applied: 2 × 50 at 15% and 1 × 30 at 0% give SubTotal 130, Exclusive 130, VAT
        /// 15 and Inclusive 145; with NoVat false, VAT is 0 and Inclusive is 130.
        /// </summary>
        private void CalculateLineTotals()
        {

            List<CCVLine> ItemList = bsCCVLine.List.OfType<CCVLine>().ToList();
            double SubTotal = 0;
            double TaxTotal = 0;
            double ExcTotal = 0;

            // A NoVat value of true turns line tax on, and a null value throws.
            bool Tax = CCVH.NoVat.Value;





            foreach (CCVLine item in ItemList)
            {

                double rTotal = Convert.ToDouble(item.UnitPrice) * Convert.ToDouble(item.Quantity);
                double TaxRate = Convert.ToDouble(item.TAX);

                double ItemSubTotal = 0;
                ItemSubTotal = rTotal; 

                item.Total = ItemSubTotal;

                double rowvatvalue;
                double rowexcvalue;


                if (Tax == true)
                {
                    if (TaxRate > 0)
                    {
                        // Works out to subtotal × rate / 100; for example, 100 at 15 gives 15.
                        rowvatvalue = (ItemSubTotal * ((TaxRate / 100.0) + 1)) - ItemSubTotal;
                        rowexcvalue = ItemSubTotal;
                    }
                    else
                    {
                        rowvatvalue = 0;
                        rowexcvalue = ItemSubTotal;
                    }
                }
                else
                {
                    rowvatvalue = 0;
                    rowexcvalue = ItemSubTotal;
                }

                SubTotal = SubTotal + ItemSubTotal;
                TaxTotal = TaxTotal + (rowvatvalue);
                ExcTotal = ExcTotal + rowexcvalue;

            }

            txtSubTotal.EditValue = Math.Round(SubTotal, 2);
            txtExclusive.EditValue = Math.Round(ExcTotal, 2);
            // The VAT box is set through Text as an N2 string, while the other boxes take numeric
            // EditValues.
            txtVAT.Text = Math.Round(TaxTotal, 2).ToString("N2");

            double TxtTotal = (ExcTotal + TaxTotal);

            // The inclusive box receives the unrounded sum; the header value below is rounded to 2
            // places.
            txtInclusive.EditValue = Convert.ToDouble(TxtTotal);


            CCVH.SubTotal = Math.Round(SubTotal, 2);
            CCVH.Exclusive = Math.Round(ExcTotal, 2);
            CCVH.VAT = Math.Round(TaxTotal, 2);
            CCVH.Inclusive = Math.Round(TxtTotal, 2);

            // Refreshes the footer sums, because Total values were changed in code.
            gVCCVLine.UpdateTotalSummary();
        }


        #region

        /// <summary>
        /// Reruns the totals once a grid row's edit is committed.
        /// </summary>
        private void gVCCVLine_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            this.CalculateLineTotals();
        }


        #endregion

        

    }
}
