/*
 * Runs a supplier claim form that either reserves a fresh number from the number pool and fills a
 * blank header, or reads a saved claim with its lines and serials into binding sources. The load
 * handler picks the path from IsNewCCV, then refreshes buttons and status. The scan-line control
 * reports a finished scan by disabling its text box, and the form turns that into a new grid line.
 * Before saving, LinesOk rejects negative or empty claims, and OverReturnApproved compares bound
 * quantities with GRV receipts less other open claims, asking for a supervisor and a reason when
 * they exceed them. Closing an unsaved new claim hands its reserved number back to the pool once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Data.Linq;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using MelvinixDataLib;
using MiraLin;
using MiraLin.Classes;
using DevExpress.XtraRichEdit;
using DevExpress.XtraGrid;
using MiraLin.UserControls;
using DevExpress.XtraPrinting;
using Microsoft.VisualBasic;
using DevExpress.XtraTab;
using System.Xml.Serialization;
using DevExpress.LookAndFeel;
using melvinix;
using EASendMail;
using System.Net.Mail;
using ItemScannedLine = MelvinixDataLib.InventoryDLLINQ.ItemScannedLine;

namespace MiraLin
{
    public partial class frmCCVN : DevExpress.XtraEditors.XtraForm, ICCVForm
    {
        /// <summary>
        /// Wires the two handlers once, after InitializeComponent, because bsCCVLine has no
        /// initializer of its own and is only usable after the designer code runs. ISL is created
        /// by its field initializer, so its text box already exists here.
        /// </summary>
        public frmCCVN()
        {
            InitializeComponent();

            // The scan-line control signals a completed scan by disabling its text box, and
            // txtScanLine_EnabledChanged reacts to that.
            ISL.txtScanLine.EnabledChanged += new EventHandler(txtScanLine_EnabledChanged);
            bsCCVLine.CurrencyManager.ItemChanged += new ItemChangedEventHandler(this.CurrencyManager_ItemChanged);
        }

        /// <summary>
        /// newCCV copies CCVTypeString into the header's CCVType, and OverReturnApproved only
        /// checks claims whose type string is one of four values. The two defaults agree:
        /// StockReturn and "Stock Return".
        /// </summary>
        public frmCCVN.CCVTypes CCVType = frmCCVN.CCVTypes.StockReturn;
        public string CCVTypeString = "Stock Return";
        public bool IsNewCCV = true;
        public string SupplierNumber = "";
        public string GRVNum = "";
        public string CCVNum = "";
        public string PONumber = "";
        public string DefaultWarehouse = "";
        public string UserName = "";
        public string UserDefaultWH = "";
        private DateTime ThisDay = DateTime.Now;

        private double VAT = 15;

        private string OpenInvFARegID;

        private bool IsFirearm;

        private bool SerialOpenInvoice;

        /// <summary>
        /// FDB holds the editable header, lines and serials. FDBOrg reloads the same claim, so
        /// CCVHOrig and CCVOrigLines are separate object instances that FDB does not track. The
        /// load handler replaces FDB and FDBOrg with fresh contexts, and newCCV replaces FDB again.
        /// </summary>
        private MelvinixDataLib.MelvinixDataContext FDB = new MelvinixDataLib.MelvinixDataContext();
        private MelvinixDataLib.MelvinixDataContext FDBLookup = new MelvinixDataLib.MelvinixDataContext();
        private MelvinixDataLib.MelvinixDataContext FDBS = new MelvinixDataLib.MelvinixDataContext();
        private MelvinixDataLib.MelvinixDataContext FDBOrg = new MelvinixDataLib.MelvinixDataContext();

        private ctrlItemScanLine ISL = new ctrlItemScanLine();

        private ItemScannedLine ISCLine = new ItemScannedLine();

        /// <summary>
        /// For an existing claim, CCVLines is bound to bsCCVLine. CCVOrigLines is only filled when
        /// the claim is not yet processed.
        /// </summary>
        private List<CCVLine> CCVLines = new List<CCVLine>();
        private List<CCVLine> CCVOrigLines = new List<CCVLine>();
        private MelvinixDataLib.CCVLine CCVLine = new MelvinixDataLib.CCVLine();
        private MelvinixDataLib.CCVHeader CCVH = new MelvinixDataLib.CCVHeader();
        private MelvinixDataLib.CCVHeader CCVHOrig = new MelvinixDataLib.CCVHeader();
        private MelvinixDataLib.CCVSerial SerLine = new MelvinixDataLib.CCVSerial();
        private List<CCVSerial> SerLines = new List<CCVSerial>();

        private Customer ThisCust = new Customer();
        private MelvinixDataLib.SupplierLINQ.SupplierHeaderInfo ThisSupp = new MelvinixDataLib.SupplierLINQ.SupplierHeaderInfo();

        private List<TaxType> TaxTypeList = new List<TaxType>();

        private List<Inventories.InventoryAliasList> InvAliases = new List<Inventories.InventoryAliasList>();        

        /// <summary>
        /// These explicit interface members forward to the public fields, so a caller holding an
        /// ICCVForm sets the same values the load handler later reads.
        /// </summary>
        string ICCVForm.CCVNum
        {
            get
            {
                return this.CCVNum;
            }
            set
            {
                this.CCVNum = value;
            }
        }

        bool ICCVForm.IsFromSupplier
        {
            get
            {
                return this.IsFromSupplier;
            }
            set
            {
                this.IsFromSupplier = value;
            }
        }

        bool ICCVForm.IsNewCCV
        {
            get
            {
                return this.IsNewCCV;
            }
            set
            {
                this.IsNewCCV = value;
            }
        }

        string ICCVForm.SupplierNumber
        {
            get
            {
                return this.SupplierNumber;
            }
            set
            {
                this.SupplierNumber = value;
            }
        }

        /// <summary>
        /// Set by the caller before the form loads. IsFromSupplier makes newCCV load the supplier,
        /// IsFromGRV also preselects GRVNum, and IsFromSupplierPayments calls LoadFromPayments.
        /// </summary>
        public bool IsConsignment = false;
        public bool IsFromExt = false;
        public bool IsFromExternal = false;
        public bool IsFromSupplier = false;
        public bool IsFromSupplierPayments = false;
        public bool IsFromGRV = false;
        public bool IsInternational = false;
        public bool IsPOPO = false;
        /// <summary>
        /// Second comma-separated part of the number pool's reply. It is passed back with the
        /// number when CancelPoolNumber returns the number.
        /// </summary>
        public int PoolField = 0;
        public int RecPoolField = 0;
        public bool IsSaved = false;
        public bool Processed = false;
        public string DefaultBranchCode = "";
        public bool UseAddress2 = false;
        /// <summary>
        /// Read from a saved header. When true, closing the form never returns the number to the
        /// pool.
        /// </summary>
        private bool TransactionClosed = false;
        private bool Cancelled = false;
        private int SelectedRow = 0;
        private bool isFirearm = false;

        private DateTime FirstPeriodThis;
        private DateTime FirstPeriodLast;

        /// <summary>
        /// Set to New by newCCV and derived from the saved flags in ExistingCCV.
        /// </summary>
        private CCVStatus CCVSt;

        public List<Classes.clsSupplierPayments.GRVListItem> GRVCCVItems = new List<Classes.clsSupplierPayments.GRVListItem>();

        /// <summary>
        /// Stops the reserved number from being handed back twice if FormClosing runs again.
        /// </summary>
        private bool NumberGivenBack = false;
        private bool SaveFailed = false;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.GroupControl grpSupplier;
        private DevExpress.XtraEditors.TextEdit txtSuppAddCode;
        private DevExpress.XtraEditors.TextEdit txtSuppAdd4;
        private DevExpress.XtraEditors.TextEdit txtSuppAdd3;
        private DevExpress.XtraEditors.TextEdit txtSuppAdd2;
        private DevExpress.XtraEditors.TextEdit txtSuppAdd1;
        private DevExpress.XtraEditors.TextEdit txtSuppName;
        private DevExpress.XtraEditors.SimpleButton btnCustomer;
        private DevExpress.XtraEditors.SimpleButton btnSupplier;
        private DevExpress.XtraEditors.ComboBoxEdit cmbCCVType;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl grpCustomer;
        private DevExpress.XtraEditors.TextEdit txtCustAddCode;
        private DevExpress.XtraEditors.TextEdit txtCustAdd4;
        private DevExpress.XtraEditors.TextEdit txtCustAdd3;
        private DevExpress.XtraEditors.TextEdit txtCustAdd2;
        private DevExpress.XtraEditors.TextEdit txtCustAdd1;
        private DevExpress.XtraEditors.TextEdit txtCustName;
        private DevExpress.XtraEditors.LabelControl lblSupCN;
        private DevExpress.XtraEditors.TextEdit txtSupCreditNumber;
        private DevExpress.XtraEditors.LabelControl lblSupInv;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblPONumber;
        private DevExpress.XtraEditors.LabelControl lblGRVNumber;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtSupplierInvNumber;
        private DevExpress.XtraEditors.SimpleButton btnGRV;
        private DevExpress.XtraEditors.TextEdit txtPONumber;
        private DevExpress.XtraEditors.TextEdit txtAccountNumber;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.LabelControl lblCustNotes;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.MemoEdit txtCustNotes;
        private DevExpress.XtraEditors.MemoEdit txtNotes;
        private DevExpress.XtraEditors.TextEdit txtUser;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraGrid.GridControl gCCCVline;
        private DevExpress.XtraGrid.Views.Grid.GridView gVCCVLine;
        private DevExpress.XtraEditors.PanelControl grpAmounts;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.SimpleButton btnTask;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnPrintDispNote;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.SimpleButton btnEMail;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private System.Windows.Forms.BindingSource bsCCVLine;
        private System.Windows.Forms.BindingSource bsCCVHeader;
        private DevExpress.XtraEditors.PanelControl pnlScanLine;
        private DevExpress.XtraTab.XtraTabControl xtCCVLines;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.TextEdit txtGRVNumber;
        private DevExpress.XtraEditors.DateEdit dtCCVDate;
        public DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraEditors.TextEdit txtCCVNumber;
        private DevExpress.XtraEditors.CheckEdit chkConsignment;
        private System.Windows.Forms.BindingSource bsGRVNumbers;
        private DevExpress.XtraGrid.Columns.GridColumn colDelete;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnDelete;
        private DevExpress.XtraGrid.Columns.GridColumn colGRVQty;
        private DevExpress.XtraGrid.Columns.GridColumn colPOQty;
        private DevExpress.XtraEditors.TextEdit txtInclusive;
        private DevExpress.XtraEditors.TextEdit txtVAT;
        private DevExpress.XtraEditors.TextEdit txtExclusive;
        private DevExpress.XtraEditors.TextEdit txtSubTotal;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource bsCCVSerial;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSerials;
        private DevExpress.XtraGrid.Columns.GridColumn colPartNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouse;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCCVNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colFARegID;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnPartNumber;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.SimpleButton btnDispatchAll;
        private DevExpress.XtraEditors.ComboBoxEdit cmbGRVNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colTAX;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colColour;
        private DevExpress.XtraGrid.Columns.GridColumn colAliasItemcode;
        private DevExpress.XtraGrid.Columns.GridColumn colIsAlias;

        /// <summary>True if no item on the form is sent back beyond what its GRV received, less what other open
        /// CCVs on that GRV already return, or if a supervisor approves the excess and gives a reason.</summary>
        /// <param name="Note">The approval and the items over the limit, or null if there was nothing to approve.</param>
        private bool OverReturnApproved(out string Note)
        {
            Note = null;
            // A blank GRV number, or the value "CCV", leaves nothing to compare against, so the
            // check passes. Claim types outside the four listed pass as well.
            var grvNumber = (CCVH.GRVNumber ?? "").Trim();
            if ((CCVH.CCVType != "Damaged Stock" && CCVH.CCVType != "Not Ordered Not Required" && CCVH.CCVType != "Stock Return" && CCVH.CCVType != "Short Supply")
                || grvNumber == "" || grvNumber == "CCV") return true;
            // This claim's own number is excluded from the "already returned" sum, so re-saving an
            // existing claim does not count its saved lines against itself.
            var thisCcv = (CCVH.CCVNumber ?? "").Trim();
            var over = new List<string>();
            // A short-lived context of its own, so these read-only queries leave FDB's tracked
            // entities alone. It is disposed when the block ends.
            using (var db = new MelvinixDataLib.MelvinixDataContext())
            {
                // Groups bound lines that have a positive quantity by trimmed part number and
                // alias code, using "NA" when the line is not an alias, to match the CASE
                // expressions in the SQL. Example: two non-alias lines for part X with quantities
                // 3 and 2 form one group (X, NA) with quantity 5.
                var groups = bsCCVLine.List.OfType<MelvinixDataLib.CCVLine>().Where(x => (x.Quantity ?? 0) > 0)
                    .GroupBy(x => new { P = (x.PartNumber ?? "").Trim(), A = x.IsAlias ? (x.AliasItemcode ?? "NA").Trim() : "NA" });
                foreach (var grp in groups)
                {
                    // ExecuteQuery turns the {n} placeholders into parameters. ISNULL makes the
                    // total 0 when the GRV has no matching line, so an item never received is
                    // always over.
                    double received = db.ExecuteQuery<double>(
                        "SELECT CAST(ISNULL(SUM(Qty), 0) AS float) FROM GRVLine WHERE GRVNumber = {0} AND PartNumber = {1} AND (CASE WHEN ISNULL(IsAlias, 0) = 1 THEN AliasItemcode ELSE 'NA' END) = {2}",
                        grvNumber, grp.Key.P, grp.Key.A).Single();
                    // Sums the same item on other claims for this GRV whose DISPNotePrinted flag
                    // is not set, limited to the same four types. ExistingCCV treats that flag as
                    // cancelled.
                    double returned = db.ExecuteQuery<double>(
                        "SELECT CAST(ISNULL(SUM(l.Quantity), 0) AS float) FROM CCVLine l JOIN CCVHeader h ON h.CCVNumber = l.CCVNumber "
                      + "WHERE h.GRVNumber = {0} AND h.CCVNumber <> {1} AND ISNULL(h.DISPNotePrinted, 0) = 0 AND l.PartNumber = {2} "
                      + "AND (CASE WHEN ISNULL(l.IsAlias, 0) = 1 THEN l.AliasItemcode ELSE 'NA' END) = {3} "
                      + "AND h.CCVType IN ('Damaged Stock', 'Not Ordered Not Required', 'Stock Return', 'Short Supply')",
                        grvNumber, thisCcv, grp.Key.P, grp.Key.A).Single();
                    double qty = grp.Sum(x => x.Quantity ?? 0);
                    // Example: received 10, other claims 4, this claim 7, and 7 > 10 - 4 + 0.0001,
                    // so the item is listed. A quantity of 6 passes. The small margin keeps a
                    // quantity exactly at the limit from being flagged through floating-point
                    // rounding.
                    if (qty > received - returned + 0.0001)
                    {
                        // Labels the item by alias code when there is one, otherwise by part
                        // number, with the description of the group's first line.
                        over.Add((grp.Key.A != "NA" ? grp.Key.A : grp.Key.P) + " " + (grp.First().Description ?? "").Trim()
                            + ": returning " + qty.ToString("0.##")
                            + ", received " + received.ToString("0.##")
                            + (returned > 0 ? ", already returned " + returned.ToString("0.##") : ""));
                    }
                }
            }
            if (over.Count == 0) return true;
            // Answering No stops the save at once, with Note still null.
            if (DevExpress.XtraEditors.XtraMessageBox.Show("More is being sent back than GRV " + grvNumber + " received:\r\n" + string.Join("\r\n", over)
                + "\r\n\r\nThe supplier would be asked for credit on stock it did not supply on this GRV. A supervisor must approve it and give a reason. Continue?",
                "More Than Received", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes) return false;
            // A null from either prompt means no approval or no reason, and the method returns
            // false.
            var supervisor = SupervisorPrompt.Ask(this, "More Than Received", "The CCV was not approved and not saved. Check the quantities, or ask a supervisor to approve it.");
            if (supervisor == null) return false;
            var reason = ReasonPrompt.Ask(this, "More Than Received", OverReturnReasons, "A reason is needed. The CCV was not saved.");
            if (reason == null) return false;
            // Note carries the approval and the full list of items over the limit. The header's
            // SNotes, which is bound to the form, gets only the approval line.
            Note = "More than GRV " + grvNumber + " received sent back, approved by " + supervisor + ": " + reason
                + "\r\n" + string.Join("\r\n", over);
            CCVH.SNotes = ((CCVH.SNotes ?? string.Empty) + "\r\nMore than GRV " + grvNumber + " received sent back, approved by " + supervisor + ": " + reason).Trim();
            return true;
        }
        /// <summary>True if no line has a quantity or cost below zero, and something is claimed - a quantity on
        /// at least one line, or an inclusive total above zero.</summary>
        private bool LinesOk(string Caption)
        {
            // Reads the bound list rather than CCVLines, so it checks whatever the grid currently
            // shows, including lines added by scanning.
            var lines = bsCCVLine.List.OfType<MelvinixDataLib.CCVLine>().ToList();
            // A null quantity or cost counts as 0, so a missing value is never treated as
            // negative.
            if (lines.Any(x => (x.Quantity ?? 0) < 0 || (x.UnitPrice ?? 0) < 0))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("A quantity or cost is below zero. Correct it first.", Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
            // A header with a positive inclusive total passes even when no line has a quantity.
            // Example: every line at quantity 0 with Inclusive 50 passes, but with Inclusive 0 it
            // is rejected.
            if (!lines.Any(x => (x.Quantity ?? 0) > 0) && (CCVH.Inclusive ?? 0) <= 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Nothing is being claimed: enter a quantity on at least one line.", Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the user, warehouse and branch first, because SetControls and newCCV rely on them.
        /// PMyDefaultWH must be set before newCCV, which copies it into DefaultWarehouse.
        /// </summary>
        private void frmCCVN_Load(object sender, EventArgs e)
        {
            TaxTypeList = melvinix.PubClass.MyTaxTypes;

            UserName = melvinix.PubClass.PUserName;
            UserDefaultWH = MelvinixDataLib.Users.GetUserDefaultWarehouse(UserName);

            FDB = new MelvinixDataLib.MelvinixDataContext();
            FDBOrg = new MelvinixDataLib.MelvinixDataContext();

            // The branch code and address choice are only looked up when branches are enabled.
            // Otherwise DefaultBranchCode stays empty and UseAddress2 false.
            if (MelvinixDataLib.InventoryDLLINQ.IsBranchesEnabled())
            {
                DefaultBranchCode = MiraLin.Classes.LookupLists.GetUserDefaultBranchCode();
                UseAddress2 = MiraLin.Classes.LookupLists.UseAddr2ForBranch(this.UserDefaultWH);
            }

            FirstPeriodThis = Parameters.GetFirstPeriodThis();

            melvinix.PubClass.PMyDefaultWH = UserDefaultWH;

            SetControls(CCVTypeString);
            // A new claim gets the scan line at once. An existing claim only gets it inside
            // ExistingCCV, and only when it is not processed.
            if (IsNewCCV)
            {
                newCCV();
                LoadScanLine();
            }
            else
            {
                ExistingCCV(CCVNum);
            }

            SetButtons();
            SetStatus();
        }

        /// <summary>
        /// Reserves the next claim number from the pool, creates a blank header through the binding
        /// source, and fills in the supplier when the caller asked for one. Any exception in the
        /// block is shown and the form closes.
        /// </summary>
        public void newCCV()
        {
            try
            {
                if (IsNewCCV)
                {
                    MelvinixDataLib.NumberPool.CheckPool(NumberPool.PrefixField.CCVN, NumberPool.NumberField.Internal,
                        NumberPool.NumberType.CCVN);
                    System.Threading.Thread.Sleep(500);
                    this.CCVNum = NumberPool.GetNextItemNumber(NumberPool.NumberType.CCVN);
                    System.Threading.Thread.Sleep(500);
                    // The pool's reply holds the number and the pool field, separated by a comma.
                    // Example: "N1,42" gives CCVNum "N1" and PoolField 42.
                    string[] numberAndSlot = CCVNum.Split(',');
                    CCVNum = numberAndSlot[0].ToString();
                    this.PoolField = Convert.ToInt32(numberAndSlot[1].ToString());

                    FDB = new MelvinixDataLib.MelvinixDataContext();

                    CCVH = new CCVHeader();
                    // AddNew makes bsCCVHeader create the header it binds to. CCVH is then pointed
                    // at that object so the writes below appear in the bound controls, and the
                    // header built on the line before is dropped.
                    bsCCVHeader.AddNew();

                    CCVH = (MelvinixDataLib.CCVHeader)bsCCVHeader.Current;
                    CCVH.CCVNumber = this.CCVNum;
                    CCVH.GRVNumber = "";
                    CCVH.CCVType = this.CCVTypeString;
                    CCVH.SupInvNumber = "";
                    CCVH.SupCreditNoteNo = "";
                    CCVH.User = this.UserName;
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
                    // NoVat starts true and is replaced by the supplier's Vatable when a supplier
                    // loads. The scan line later takes this value as CustVatable.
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

                    // The GRV and PO controls start hidden. Choosing a type or a GRV decides what
                    // is shown later.
                    lblGRVNumber.Visible = false;
                    txtGRVNumber.Visible = false;
                    btnGRV.Visible = false;
                    cmbGRVNumber.Visible = false;

                    lblPONumber.Visible = false;
                    txtPONumber.Visible = false;

                    // If the supplier lookup returns null, only an error message is shown, and the
                    // Save button keeps whatever state it had.
                    if (IsFromSupplier)
                    {
                        ThisSupp = new MelvinixDataLib.SupplierLINQ.SupplierHeaderInfo();
                        ThisSupp = MelvinixDataLib.SupplierLINQ.GetSupplierHeaderInfo(SupplierNumber);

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
                            // Coming from a GRV, the type is forced to short supply. The combo
                            // handlers are called directly with null arguments so the same code
                            // runs as for a user's choice, and the GRV list holds only that one
                            // number.
                            if (this.IsFromGRV)
                            {
                                CCVType = MiraLin.frmCCVN.CCVTypes.ShortSupply;
                                this.cmbCCVType.SelectedText = CCVTypeString;
                                this.cmbCCVType_Closed(null, null);
                                this.cmbGRVNumber.Properties.Items.Add(this.GRVNum);
                                this.cmbGRVNumber.SelectedItem = this.GRVNum;
                                this.cmbGRVNumber_Closed(null, null);
                            }
                            else
                            {
                                LoadGRVNumbers();
                            }

                            btnSave.Enabled = true;
                        }
                        else
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Supplier could not be loaded.", "CCV",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    if (IsFromSupplierPayments)
                        LoadFromPayments();

                    this.DefaultWarehouse = melvinix.PubClass.PMyDefaultWH;

                    CCVSt = CCVStatus.New;

                    IsSaved = false;
                    bsCCVHeader.ResetBindings(false);
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("New CCV could not be set up: " + ex.Message, "CCV",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
            }
        }

        /// <summary>
        /// Loads the saved header and its lines and serials into the binding sources. If no header
        /// matches, the binding sources keep their previous data and the status comes from the
        /// flags already set.
        /// </summary>
        public void ExistingCCV(string CCVNum)
        {
            CCVH = new MelvinixDataLib.CCVHeader();
            CCVH = FDB.CCVHeaders.Where(T => T.CCVNumber == CCVNum).FirstOrDefault();

            if (CCVH != null)
            {
                bsCCVHeader.DataSource = CCVH;

                this.TransactionClosed = CCVH.TransactionClosed.Value;
                this.Processed = CCVH.Processed;
                this.Cancelled = CCVH.DISPNotePrinted.Value;

                // Original copies come from FDBOrg and are only loaded for unprocessed claims,
                // which are the only ones that get the scan line for editing.
                if (!Processed)
                {
                    this.LoadScanLine();
                    this.CCVHOrig = new MelvinixDataLib.CCVHeader();
                    this.CCVHOrig = FDBOrg.CCVHeaders.Where(T => T.CCVNumber == CCVNum).FirstOrDefault();

                    this.CCVOrigLines = new List<MelvinixDataLib.CCVLine>();
                    CCVOrigLines = FDBOrg.CCVLines.Where(x => x.CCVNumber == CCVNum).ToList();
                }

                this.CCVLines = new List<MelvinixDataLib.CCVLine>();
                this.CCVLines = FDB.CCVLines.Where(x => x.CCVNumber == CCVNum).ToList();

                bsCCVLine.DataSource = CCVLines;

                this.SerLines = new List<MelvinixDataLib.CCVSerial>();
                this.SerLines = FDB.CCVSerials.Where(x => x.CCVNumber == CCVNum).ToList();

                bsCCVSerial.DataSource = SerLines;
            }

            // The status is derived from the saved flags. A printed dispatch note means Cancelled,
            // closed but not processed means Saved, and closed and processed means
            // Processed. Anything else counts as New. Example: TransactionClosed true with
            // Processed false gives Saved.
            CCVSt = Cancelled ? CCVStatus.Cancelled
                : TransactionClosed && !Processed ? CCVStatus.Saved
                : TransactionClosed && Processed ? CCVStatus.Processed : CCVStatus.New;

            SetButtons();
            SetStatus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only a new claim that is not closed and still holds a reserved number reaches the
        /// prompt. A user close asks for confirmation first, while other close reasons return the
        /// number without asking.
        /// </summary>
        private void frmCCVN_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (TransactionClosed || !IsNewCCV || NumberGivenBack || string.IsNullOrEmpty(CCVNum))
                return;
            if (e.CloseReason == CloseReason.UserClosing && DevExpress.XtraEditors.XtraMessageBox.Show("New CCV not saved! Do you want to cancel this CCV?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }

            NumberPool.CancelPoolNumber(CCVNum, PoolField, NumberPool.NumberType.CCVN);
            NumberGivenBack = true;
        }

        /// <summary>
        /// Clears the panel and docks the single ISL instance created with the form. The
        /// EnabledChanged subscription made in the constructor therefore carries over to every
        /// load.
        /// </summary>
        private void LoadScanLine()
        {
            pnlScanLine.Visible = true;
            for (int i = 0; i < pnlScanLine.Controls.Count; i++)
            {
                pnlScanLine.Controls.RemoveAt(i);
            }

            ISL.Dock = DockStyle.Fill;
            pnlScanLine.Controls.Add(ISL);
            ISL.IsWholesale = false;
            ISL.txtScanLine.Focus();
        }

        /// <summary>
        /// A disabled text box means the scan is complete. The handler copies the header's VAT flag
        /// to the control, takes its scanned line and adds it. Re-enabling fires this handler
        /// again, but with Enabled true nothing happens.
        /// </summary>
        private void txtScanLine_EnabledChanged(object sender, EventArgs e)
        {
            if (!ISL.txtScanLine.Enabled)
            {
                ISL.CustVatable = CCVH.NoVat.Value;
                ISL.IsWholesale = false;
                ISCLine = new ItemScannedLine();
                ISCLine = ISL.ISCLine;
                AddNewLine(ISCLine);
                ISL.txtScanLine.Enabled = true;
                ISL.txtScanLine.Focus();
            }
        }
    }
}
