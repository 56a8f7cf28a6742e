/*
 * Runs a DevExpress form that creates or reopens a CCV record, made of a header, lines and
 * serials, of type stock return or short supply. On load it reads user, tax and branch settings
 * from the ferox.PubClass globals. For a new CCV it reserves a number from the number pool and
 * fills a blank header through bsCCVHeader; for an existing one it loads the header, lines and
 * serials from the database and works out the status. Scanned items arrive from an embedded
 * scan-line control, which signals each finished scan by disabling its text box. Closing an
 * unsaved new CCV can return the reserved number to the pool using PoolField.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using MiraLin.Classes;
using MiraLin.UserControls;
using FeroxDataLib;

namespace MiraLin
{
    public partial class frmCCVN : XtraForm
    {
        #region Fields

        #region Types

        #region Stock Return / Short Supply
        /// <summary>
        /// The enum value and the string are set independently: newCCV writes only CCVTypeString
        /// into CCVH.CCVType, and frmCCVN_Load passes the string to SetControls, while the GRV path
        /// switches CCVType itself.
        /// </summary>
        public CCVTypes CCVType = CCVTypes.StockReturn;
        public string CCVTypeString = "Stock Return";
        #endregion Stock Return / Short Supply

        private bool IsFirearm = false;
        #endregion Types

        #region Bools

        private bool SerialOpenInvoice = false;
        public bool IsConsignment = false;
        /// <summary>
        /// Chooses between newCCV and ExistingCCV in frmCCVN_Load, and decides in btnClose_Click
        /// whether closing asks to cancel and release the pool number.
        /// </summary>
        public bool IsNewCCV = true;
        public bool IsFromExt = false;        
        public bool IsFromExternal = false;
        /// <summary>
        /// When true, newCCV loads the supplier given by SupplierNumber into the header; IsFromGRV
        /// is only looked at inside that branch.
        /// </summary>
        public bool IsFromSupplier = false;        
        public bool IsFromSupplierPayments = false;
        public bool IsFromGRV = false;       
        public string SupplierNumber = "";
        public string GRVNum = "";
        /// <summary>
        /// For a new CCV this is replaced by the number taken from the pool; for an existing one
        /// the caller sets it before load as the key ExistingCCV searches by.
        /// </summary>
        public string CCVNum = "";
        public string PONumber = "";
        public string DefaultWarehouse = "";
        public bool IsSaved = false;
        public bool Processed = false;
        public string UserName = "";
        public string UserDefaultWH = "";
        public bool UseAddress2 = false;
        /// <summary>
        /// Copied from the loaded header; when true, btnClose_Click closes without any prompt.
        /// </summary>
        private bool TransactionClosed = false;
        /// <summary>
        /// Set in ExistingCCV from the header's DISPNotePrinted value, and checked first when the
        /// status is worked out, so it overrides every other status.
        /// </summary>
        private bool Cancelled = false;
        private int SelectedRow = 0;
        private bool isFirearm = false;

        #endregion Bools

        #region Other

        private string OpenInvFARegID;
        private DateTime ThisDay = DateTime.Now;
        private double VAT = 15;
        /// <summary>
        /// Starts as New and is reassigned by newCCV or ExistingCCV before SetButtons and SetStatus
        /// read it.
        /// </summary>
        private CCVStatus CCVSt = CCVStatus.New;

        #region Contexts

        /// <summary>
        /// FDB holds the header, lines and serials being edited. FDBOrg is a separate context that
        /// loads the same CCV again, so its objects are separate instances that bound edits through
        /// FDB do not change. FDB and FDBOrg are created again in frmCCVN_Load and FDB again in
        /// newCCV.
        /// </summary>
        FeroxDataContext FDB = new FeroxDataContext();
        FeroxDataContext FDBLookup = new FeroxDataContext();
        FeroxDataContext FDBS = new FeroxDataContext();
        FeroxDataContext FDBOrg = new FeroxDataContext();
        #endregion Contexts

        #region Controls

        /// <summary>
        /// A single scan-line control kept for the form's life; LoadScanLine docks it into
        /// pnlScanLine, and its EnabledChanged event is wired once in the constructor.
        /// </summary>
        readonly ctrlItemScanLine ISL = new ctrlItemScanLine();

        #endregion Controls

        #region Item

        /// <summary>
        /// Receives a copy of the scan control's last scanned line before it is passed to
        /// AddNewLine.
        /// </summary>
        FeroxDataLib.InventoryDLLINQ.ItemScannedLine ISCLine = new FeroxDataLib.InventoryDLLINQ.ItemScannedLine();
        

        #endregion Item
        
        #region Lines

        /// <summary>
        /// CCVLines is the list bound to bsCCVLine from FDB; CCVOrigLines is the copy read through
        /// FDBOrg, filled only for unprocessed CCVs.
        /// </summary>
        List<CCVLine> CCVLines = new List<CCVLine>();
        List<CCVLine> CCVOrigLines = new List<CCVLine>();

        CCVLine CCVLine = new CCVLine();

        #endregion Lines

        /// <summary>
        /// CCVH is the bound working header; CCVHOrig is the FDBOrg copy of the same row, loaded
        /// only when the CCV is not processed.
        /// </summary>
        private CCVHeader CCVH = new CCVHeader();
        private CCVHeader CCVHOrig = new CCVHeader();

        CCVSerial SerLine = new CCVSerial();

        List<CCVSerial> SerLines = new List<CCVSerial>();

        Customer ThisCust = new Customer();
        SupplierLINQ.SupplierHeaderInfo ThisSupp = new SupplierLINQ.SupplierHeaderInfo();

        List<FeroxAccount.Classes.TaxTypes.TaxType> TaxTypeList = new List<FeroxAccount.Classes.TaxTypes.TaxType>();

        public bool IsInternational;
        public bool IsPOPO;

        public List<Classes.clsSupplierPayments.GRVListItem> GRVCCVItems = new List<Classes.clsSupplierPayments.GRVListItem>();

        #endregion Other

        #region Pools

        /// <summary>
        /// Pool slot index from the second comma-separated part of the pool's reply; btnClose_Click
        /// passes it back with the number when a new CCV is cancelled.
        /// </summary>
        public int PoolField;
        public int RecPoolField;

        #endregion Pools

        #region Params

        public string DefaultBranchCode;
        DateTime FirstPeriodThis;
        DateTime FirstPeriodLast;
        
        #endregion Params
        
        #region Aliases

        List<Inventories.InventoryAliasList> InvAliases = new List<Inventories.InventoryAliasList>();

        #endregion Aliases

        #endregion Fields

        #region Enums

        /// <summary>
        /// Selects the CCV kind; the GRV path in newCCV forces ShortSupply.
        /// </summary>
        public enum CCVTypes
        {
            StockReturn,
            ShortSupply,
        }

        #endregion Enums

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private PanelControl panelControl1;
        private PanelControl panelControl2;
        private PanelControl panelControl3;
        private GroupControl grpSupplier;
        private TextEdit txtSuppAddCode;
        private TextEdit txtSuppAdd4;
        private TextEdit txtSuppAdd3;
        private TextEdit txtSuppAdd2;
        private TextEdit txtSuppAdd1;
        private TextEdit txtSuppName;
        private SimpleButton btnCustomer;
        private SimpleButton btnSupplier;
        private ComboBoxEdit cmbCCVType;
        private LabelControl labelControl1;
        private GroupControl grpCustomer;
        private TextEdit txtCustAddCode;
        private TextEdit txtCustAdd4;
        private TextEdit txtCustAdd3;
        private TextEdit txtCustAdd2;
        private TextEdit txtCustAdd1;
        private TextEdit txtCustName;
        private LabelControl lblSupCN;
        private TextEdit txtSupCreditNumber;
        private LabelControl lblSupInv;
        private LabelControl labelControl2;
        private LabelControl labelControl4;
        private LabelControl lblPONumber;
        private LabelControl lblGRVNumber;
        private LabelControl labelControl7;
        private TextEdit txtSupplierInvNumber;
        private SimpleButton btnGRV;
        private TextEdit txtPONumber;
        private TextEdit txtAccountNumber;
        private LabelControl lblStatus;
        private PanelControl panelControl4;
        private LabelControl lblCustNotes;
        private LabelControl labelControl10;
        private MemoEdit txtCustNotes;
        private MemoEdit txtNotes;
        private TextEdit txtUser;
        private LabelControl labelControl12;
        private PanelControl panelControl5;
        private GridControl gCCCVline;
        private GridView gVCCVLine;
        private PanelControl grpAmounts;
        private LabelControl labelControl13;
        private LabelControl labelControl16;
        private LabelControl labelControl14;
        private LabelControl labelControl18;
        private SimpleButton btnTask;
        private SimpleButton btnCancel;
        private SimpleButton btnPrintDispNote;
        private SimpleButton btnClose;
        private SimpleButton btnPrint;
        private SimpleButton btnPreview;
        private SimpleButton btnEMail;
        private SimpleButton btnSave;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private BindingSource bsCCVLine;
        private BindingSource bsCCVHeader;
        private PanelControl pnlScanLine;
        private XtraTabControl xtCCVLines;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage3;
        private TextEdit txtGRVNumber;
        private DateEdit dtCCVDate;
        public SimpleButton btnUpdate;
        private TextEdit txtCCVNumber;
        private CheckEdit chkConsignment;
        private BindingSource bsGRVNumbers;
        private GridColumn colDelete;
        private RepositoryItemButtonEdit bbtnDelete;
        private GridColumn colGRVQty;
        private GridColumn colPOQty;
        private TextEdit txtInclusive;
        private TextEdit txtVAT;
        private TextEdit txtExclusive;
        private TextEdit txtSubTotal;
        private GridControl gridControl1;
        private BindingSource bsCCVSerial;
        private GridView gvSerials;
        private GridColumn colPartNumber;
        private GridColumn colWarehouse;
        private GridColumn colSerialNumber;
        private GridColumn colCCVNumber;
        private GridColumn colFARegID;
        private RepositoryItemButtonEdit bbtnPartNumber;
        private PanelControl panelControl8;
        private PanelControl panelControl7;
        private PanelControl panelControl9;
        private PanelControl panelControl6;
        private SimpleButton btnDispatchAll;
        private ComboBoxEdit cmbGRVNumber;
        private GridColumn colTAX;
        private GridColumn colSize;
        private GridColumn colColour;
        private GridColumn colAliasItemcode;
        private GridColumn colIsAlias;
        #endregion Component Designer generated code

        #region Construction
        /// <summary>
        /// InitializeComponent must run first because it creates bsCCVLine, whose CurrencyManager
        /// is hooked here. The scan-line handler is attached once, so reloading the scan line later
        /// does not add duplicate handlers.
        /// </summary>
        public frmCCVN()
        {
            InitializeComponent();
            ISL.txtScanLine.EnabledChanged += txtScanLine_EnabledChanged;
            bsCCVLine.CurrencyManager.ItemChanged += new ItemChangedEventHandler(CurrencyManager_ItemChanged);
        }
        #endregion Construction

        #region Events

        #region Form

        /// <summary>
        /// Order matters: globals and the user's warehouse are read before SetControls and before
        /// newCCV copies PMyDefaultWH into DefaultWarehouse. For an existing CCV, SetButtons and
        /// SetStatus run twice, once inside ExistingCCV and again here.
        /// </summary>
        private void frmCCVN_Load(object sender, EventArgs e)
        {
            TaxTypeList = ferox.PubClass.MyTaxTypes;
            UserName = ferox.PubClass.PUserName;
            UserDefaultWH = Users.GetUserDefaultWarehouse(UserName);
            FDB = new FeroxDataContext();
            FDBOrg = new FeroxDataContext();
            // Branch code and the address-2 flag are set only when branches are enabled; otherwise
            // they keep their defaults, null and false.
            if (InventoryDLLINQ.IsBranchesEnabled())
            {
                DefaultBranchCode = LookupLists.GetUserDefaultBranchCode();
                UseAddress2 = LookupLists.UseAddr2ForBranch(UserDefaultWH);
            }
            FirstPeriodThis = Parameters.GetFirstPeriodThis();

            // Writes the user's default warehouse back to the shared global, which newCCV then
            // reads into DefaultWarehouse.
            ferox.PubClass.PMyDefaultWH = UserDefaultWH;

            SetControls(CCVTypeString);

            // A new CCV gets the scan line straight away; an existing one gets it inside
            // ExistingCCV only when it is not processed.
            if (IsNewCCV)
            {
                newCCV();
                LoadScanLine();
            }
            else
                ExistingCCV(CCVNum);

            SetButtons();
            SetStatus();
        }
        #endregion Form

        #region ScanLine
        /// <summary>
        /// The scan control marks a finished scan by disabling its text box. Only that change is
        /// handled here: the line is added, then the box is enabled again, which raises this event
        /// once more but returns at the first check.
        /// </summary>
        private void txtScanLine_EnabledChanged(object sender, EventArgs e)
        {

            if (ISL.txtScanLine.Enabled != false) return;
            // NoVat is a nullable flag read with Value; newCCV sets it to true, and for an
            // existing CCV it comes from the stored header.
            ISL.CustVatable = CCVH.NoVat.Value;
            ISL.IsWholesale = false;
            ISCLine = new FeroxDataLib.InventoryDLLINQ.ItemScannedLine();
            // Replaces the freshly created object with the control's own ISCLine, so the line
            // passed on is whatever the control last produced.
            ISCLine = ISL.ISCLine;
            AddNewLine(ISCLine);
            // Re-enabling and focusing lets the next item be scanned without clicking back into
            // the box.
            ISL.txtScanLine.Enabled = true;
            ISL.txtScanLine.Focus();
        }
        #endregion ScanLine

        #endregion Events

        #region CCV 
        /// <summary>
        /// Sets up new CCV.
        /// </summary>
        public void newCCV()
        {
            try
            {
                if (IsNewCCV)
                {
                    // Checks the CCV number pool, then takes the next ShortSupply number, with
                    // half-second pauses around the request. The reply is split on commas: for a
                    // reply of "CCV100,3", CCVNum becomes "CCV100" and PoolField becomes 3.
                    NumberPool.CheckPool(NumberPool.PrefixField.CCV, NumberPool.NumberField.CCVNumber, NumberPool.NumberType.ShortSupply);
                    System.Threading.Thread.Sleep(500);
                    CCVNum = NumberPool.GetNextItemNumber(NumberPool.NumberType.ShortSupply, null);
                    System.Threading.Thread.Sleep(500);

                    var c = CCVNum.Split(',');
                    CCVNum = c[0];
                    PoolField = Convert.ToInt32(c[1]);
                    FDB = new FeroxDataContext();
                    CCVH = new CCVHeader();
                    // AddNew creates the header object inside the binding source, so the bound
                    // controls show it; Current is cast back so the defaults below go into that
                    // same bound instance.
                    bsCCVHeader.AddNew();
                    CCVH = (CCVHeader)bsCCVHeader.Current;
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

                    // GRV and PO controls start hidden; the GRV path below calls the combo
                    // handlers, which may change them.
                    lblGRVNumber.Visible = false;
                    txtGRVNumber.Visible = false;
                    btnGRV.Visible = false;
                    cmbGRVNumber.Visible = false;
                    lblPONumber.Visible = false;
                    txtPONumber.Visible = false;

                    if (IsFromSupplier)
                    {
                        ThisSupp = new SupplierLINQ.SupplierHeaderInfo();
                        // The fields below are copied only when the lookup returns a supplier;
                        // otherwise a message is shown and the header keeps its blank defaults.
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
                            CCVH.NoVat = ThisSupp.Vatable;
                            // Coming from a GRV, the type is switched to ShortSupply and the GRV
                            // number is added as the only combo entry. The Closed handlers are
                            // then called directly with null sender and arguments, so they must
                            // not use either.
                            if (IsFromGRV)
                            {
                                CCVType = CCVTypes.ShortSupply;
                                cmbCCVType.SelectedText = CCVTypeString;
                                cmbCCVType_Closed(null, null);

                                cmbGRVNumber.Properties.Items.Add(GRVNum);
                                cmbGRVNumber.SelectedItem = GRVNum;
                                cmbGRVNumber_Closed(null, null);
                            }
                            else
                            {
                                // Without a given GRV, the supplier's GRV numbers are loaded so
                                // the user can pick one.
                                LoadGRVNumbers();
                            }
                            btnSave.Enabled = true;
                        }
                        else
                        {
                            XtraMessageBox.Show("Supplier could not be loaded.", "CCV", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    // Runs independently of the supplier branch, so a CCV opened from supplier
                    // payments also goes through LoadFromPayments.
                    if (IsFromSupplierPayments)
                    {
                        LoadFromPayments();
                    }
                    DefaultWarehouse = ferox.PubClass.PMyDefaultWH;


                    CCVSt = CCVStatus.New;
                    IsSaved = false;
                }
                else
                {

                }
            }
            catch (System.Exception ex)
            {
                // Any failure while setting up a new CCV shows the message and closes the form. A
                // pool number already taken before the failure is not handed back here.
                XtraMessageBox.Show("New CCV could not be set up: " + ex.Message, "CCV", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
            }
        }

        /// <summary>
        /// Sets up existing CCV
        /// </summary>
        /// <param name="CCVNum">CCV Number</param>
        public void ExistingCCV(string CCVNum)
        {
            // FirstOrDefault returns null when no header has this number; then nothing is bound
            // and the flags keep their earlier values.
            CCVH = new CCVHeader();
            CCVH = FDB.CCVHeaders.Where(T => T.CCVNumber == CCVNum).FirstOrDefault();

            if (CCVH != null)
            {
                bsCCVHeader.DataSource = CCVH;

                // TransactionClosed and DISPNotePrinted are nullable and read with Value, so a
                // stored null here throws instead of defaulting.
                TransactionClosed = CCVH.TransactionClosed.Value;
                Processed = CCVH.Processed;
                Cancelled = CCVH.DISPNotePrinted.Value;

                // The scan line and the FDBOrg copies are loaded only for CCVs that are not
                // processed.
                if (!Processed)
                {
                    LoadScanLine();
                    CCVHOrig = new CCVHeader();
                    CCVHOrig = FDBOrg.CCVHeaders.Where(T => T.CCVNumber == CCVNum).FirstOrDefault();
                    CCVOrigLines = new List<CCVLine>();
                    CCVOrigLines = FDBOrg.CCVLines.Where(x => x.CCVNumber == CCVNum).ToList();
                }
                CCVLines = new List<CCVLine>();
                // Lines and serials come from FDB, the same context as the header, and are bound
                // as plain lists.
                CCVLines = FDB.CCVLines.Where(x => x.CCVNumber == CCVNum).ToList();
                bsCCVLine.DataSource = CCVLines;

                SerLines = new List<CCVSerial>();

                SerLines = FDB.CCVSerials.Where(x => x.CCVNumber == CCVNum).ToList();
                bsCCVSerial.DataSource = SerLines;
            }

            // Cancelled wins first; otherwise a closed transaction gives Processed when not
            // processed and Closed when processed. For example TransactionClosed true with
            // Processed false gives Processed, and both false gives Saved. When no header was
            // found, both flags are still false, so the status is Saved.
            CCVSt = Cancelled ? CCVStatus.Cancelled
                : TransactionClosed && !Processed ? CCVStatus.Processed
                : TransactionClosed && Processed ? CCVStatus.Closed
                : CCVStatus.Saved;

            SetButtons();
            SetStatus();
        }
        #endregion CCV

        /// <summary>
        /// A new CCV whose transaction is not closed asks before closing. Yes returns the reserved
        /// number and PoolField to the pool and closes; No leaves the form open. Every other case
        /// closes at once.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (!TransactionClosed)
            {
                if (IsNewCCV)
                {
                    DialogResult Msg = XtraMessageBox.Show("New CCV not saved! Do you want to cancel this CCV?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    if (Msg == DialogResult.Yes)
                    {
                        NumberPool.CancelPoolNumber(CCVNum, PoolField, NumberPool.NumberType.ShortSupply);
                        // Dispose runs before Close in each branch.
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

        #region ScanLine

        /// <summary>
        /// Shows the scan panel, docks the shared ISL control into it to fill the space, and
        /// focuses its text box so the next scan goes straight in.
        /// </summary>
        private void LoadScanLine()
        {
            pnlScanLine.Visible = true;
            for (int a = 0; a < pnlScanLine.Controls.Count; a++)
                pnlScanLine.Controls.RemoveAt(a);

            ISL.Dock = DockStyle.Fill;
            pnlScanLine.Controls.Add(ISL);
            ISL.IsWholesale = false;
            ISL.txtScanLine.Focus();
        }
        #endregion ScanLine

    }
}
