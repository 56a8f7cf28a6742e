/*
 * Turns one scanned code into a priced, warehouse-bound sale or stocktake line held in ISCLine.
 * txtScanLine_KeyDown does all the work on Enter: it resets the per-scan fields, decides whether
 * the key is a serial number or an item code, checks a serial's status rows (which FillSerialList
 * loads into SList), then reads the inventory record, warehouse, price, cost and on-hand
 * quantities and builds the line. Every early exit jumps to the ShowScanResult label, which sets the result
 * label and the NotFound flag. EnterFromExternal and the search button feed a code into the same
 * handler, and btnViewFA_Click reuses the register ID and serial number left by the last scan.
 * Load or EnterFromExternal must run first so that the tax types, the default warehouse and the
 * used-item code are set before a scan.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace MiraLin.UserControls {
    public partial class ctrlItemScanLine : DevExpress.XtraEditors.XtraUserControl, MiraLin.IItemScanLine {
        public ctrlItemScanLine() {
            InitializeComponent();
        }

        /// <summary>
        /// The explicit interface members read and write the same public fields the handler uses,
        /// so a host working through IItemScanLine shares this control's state.
        /// </summary>
        bool MiraLin.IItemScanLine.AllowSerialItemSelect {
            get { return AllowSerialItemSelect; }
            set { AllowSerialItemSelect = value; }
        }

        bool MiraLin.IItemScanLine.CustVatable {
            get { return CustVatable; }
            set { CustVatable = value; }
        }

        bool MiraLin.IItemScanLine.IsWholesale {
            get { return IsWholesale; }
            set { IsWholesale = value; }
        }

        /// <summary>
        /// Holds the line from the last successful scan. Each scan builds a new object, so a
        /// reference a caller already holds keeps the older line.
        /// </summary>
        MelvinixDataLib.InventoryDLLINQ.ItemScannedLine MiraLin.IItemScanLine.ISCLine {
            get { return ISCLine; }
            set { ISCLine = value; }
        }

        DevExpress.XtraEditors.TextEdit MiraLin.IItemScanLine.txtScanLine {
            get { return txtScanLine; }
            set { txtScanLine = value; }
        }

        /// <summary>
        /// Passed unchanged to GetItemPriceAndCosts together with TaxTypeList.
        /// </summary>
        public bool CustVatable = true;
        /// <summary>
        /// Applied to btnItemSearch only in Load and in EnterFromExternal, so a later change has no
        /// effect until one of them runs again.
        /// </summary>
        public bool EnableSearchButton = true;

        /// <summary>
        /// KeyDown replaces this context on every Enter. FillSerialList and btnViewFA_Click query
        /// whichever instance is current.
        /// </summary>
        MelvinixDataLib.MelvinixDataContext DB = new MelvinixDataLib.MelvinixDataContext();
        /// <summary>
        /// Only compared with 20. At 20, a non-branch item missing from ThisWarehouse does not
        /// switch to its first listed warehouse.
        /// </summary>
        public int fAction = 0;

        public bool IsSerialNumber = false;
        /// <summary>
        /// When false, a scanned serial number goes through the status checks, and an item code of
        /// a serial-tracked item is refused. When true, every key takes the item-code path.
        /// </summary>
        public bool AllowSerialItemSelect = false;
        /// <summary>
        /// When set, a line is built even for a serial whose status check failed. That line uses
        /// the inventory description and a blank InventoryType, and it carries no promotion fields.
        /// </summary>
        public bool IsStocktake = false;
        public bool IsInternational = false;
        /// <summary>
        /// Selects the wholesale flag in the price lookup.
        /// </summary>
        public bool IsWholesale = false;
        /// <summary>
        /// A serial whose part number equals this code, compared after trim and upper-casing, is
        /// priced from its own register entry rather than from the item.
        /// </summary>
        string UsedFACode = "";
        public double EXRate = 0.00;
        /// <summary>
        /// Overwritten on every scan that reaches the inventory record: "Cash" for the GIFT CARD
        /// type, "ANY" otherwise.
        /// </summary>
        public string AccType = "Cash";
        /// <summary>
        /// Set to the default warehouse in Load and EnterFromExternal only. KeyDown may move it to
        /// a branch division or to the item's first warehouse and never resets it, so the next scan
        /// starts from that warehouse.
        /// </summary>
        public string ThisWarehouse = "";
        /// <summary>
        /// Copied from the shared tax types at load and passed to the price lookup.
        /// </summary>
        List<MelvinixDataLib.TaxType> TaxTypeList = new List<MelvinixDataLib.TaxType>();
        bool isFirearm = false;

        string Description = "";
        double UnitPrice = 0.00;
        double Units = 1;
        double IntUnitPrice = 0.00;
        double Discount = 0.00;
        bool SerialOpenInvoice = false;
        /// <summary>
        /// Register ID of the last status row that matched. btnViewFA_Click reads it. Nothing in
        /// KeyDown resets it at the start of a scan.
        /// </summary>
        string OpenInvFARegID = "0";
        /// <summary>
        /// Set true only when no part number resolves, and set false when one does. It is mirrored
        /// into chkNotFound at ShowScanResult.
        /// </summary>
        public bool NotFound = false;
        /// <summary>
        /// Takes the trimmed text of every scan that reaches KeyDown, whether or not the item is
        /// found.
        /// </summary>
        public string NotFoundItem = "";

        /// <summary>
        /// One row per InventorySerialNumber record that matches a serial number: its object type,
        /// its register ID (0 when null) and its TransStore flag.
        /// </summary>
        private class SerialList {
            public string Status;
            public int FARID;
            public bool TransStoreList;
        }

        public string iGroup = "*";
        public string iType = "*";
        public string iBrand = "*";
        public bool ioptPartNo = true;
        public bool ioptDescription = false;
        bool IsSerialItem = false;
        public string iWareHouse = "*";
        /// <summary>
        /// Item costs from the price lookup. For a used item they come from the register entry
        /// instead, with LRCost set equal to SDCost.
        /// </summary>
        private double SDCost;
        private double LRCost;

        //Search key
        string SerialNum = string.Empty;
        /// <summary>
        /// Starts as the raw key and is replaced by the resolved item code. An empty or null value
        /// at ShowScanResult means the item was not found.
        /// </summary>
        string PartNumber = string.Empty;
        /// <summary>
        /// Serials already on the host's transaction. A scanned serial found here jumps straight to
        /// "Item Already in List" with no lookups.
        /// </summary>
        public List<string> SerialNumbers = new List<string>();
        /// <summary>
        /// Rebuilt from scratch by every FillSerialList call.
        /// </summary>
        List<SerialList> SList = new List<SerialList>();
        public MelvinixDataLib.InventoryDLLINQ.ItemScannedLine ISCLine = new MelvinixDataLib.InventoryDLLINQ.ItemScannedLine();


        /// <summary>
        /// Repeats the Load setup so a code can be pushed in before or after Load, then runs the
        /// Enter path as if the key had been pressed. ThisWarehouse returns to the default first.
        /// </summary>
        public void EnterFromExternal(string BarItemCode) {
            TaxTypeList = melvinix.PubClass.MyTaxTypes;
            UsedFACode = MelvinixDataLib.FirearmsDL.GetUsedFirearmsItemcode();
            iWareHouse = melvinix.PubClass.PMyDefaultWH;
            ThisWarehouse = melvinix.PubClass.PMyDefaultWH;
            melvinix.PubClass.iWareHouse = melvinix.PubClass.PMyDefaultWH;
            btnItemSearch.Enabled = EnableSearchButton;
            txtScanLine.Focus();

            txtScanLine.Text = BarItemCode;
            // KeyDown reads only e.KeyValue. Keys.Enter gives 13, so the null sender is never
            // touched.
            txtScanLine_KeyDown(null, new KeyEventArgs(Keys.Enter));
        }





        public void txtScanLine_KeyDown(object sender, KeyEventArgs e) {
            // KeyValue 13 is Enter. All other keys do nothing.
            if (e.KeyValue == 13) {
                // An exception at any step shows its full text in a message box. Fields already
                // changed in this scan keep their new values.
                try {
                    // A fresh context per scan means the serial queries read current rows instead
                    // of entities that an older LINQ to SQL context has already tracked.
                    DB = new MelvinixDataLib.MelvinixDataContext();
                    MelvinixDataLib.InventoryDLLINQ.InventoryS invlst = new MelvinixDataLib.InventoryDLLINQ.InventoryS();
                    MelvinixDataLib.InventoryDLLINQ.ItemPriceAndCost itemp = new MelvinixDataLib.InventoryDLLINQ.ItemPriceAndCost();


                    // The check box shows the previous scan's result until ShowScanResult updates it.
                    chkNotFound.Checked = NotFound;
                    NotFoundItem = txtScanLine.Text.Trim();
                    // Price, cost, description and the serial flag are cleared so that nothing
                    // from the previous scan reaches the new line.
                    UnitPrice = 0.00;
                    IntUnitPrice = 0.00;
                    Discount = 0.00;
                    SDCost = 0.00;
                    LRCost = 0.00;
                    Description = "";
                    IsSerialItem = false;
                    bool IsScanned = false;
                    btnViewFA.Visible = false;
                    // PartNumber and SerialNum both start as the same trimmed key. IsSerialItem
                    // decides which of the two the rest of the scan treats as meaningful.
                    string SearchKey = txtScanLine.Text.Trim();
                    PartNumber = SearchKey;
                    SerialNum = SearchKey;
                    bool foundSerial = false;
                    bool IsSerialInvItem = false;
                    SerialOpenInvoice = false;
                    // Kept as a string and converted with Convert.ToInt32 where it is needed. "0"
                    // means no register row was matched.
                    string FARegID = "0";
                    bool IsUsedFA = false;
                    double qty = 0;
                    double WQty = 0;
                    bool Iscons = false;
                    string intType = "";
                    bool notTally = false;
                    bool isalias = false;
                    // "NA" marks a non-alias scan. It is passed as-is to the price and promotion
                    // lookups.
                    string aliasitemcode = "NA";

                    if (IsInternational) {
                        double RandValue = EXRate;
                    }


                    // True when the key is a known serial number rather than an item code or
                    // barcode.
                    IsSerialItem = MelvinixDataLib.InventoryDLLINQ.IsSerialItem(SerialNum.Trim());

                    if (IsSerialItem && !AllowSerialItemSelect) { //need to select serial item, even though its a serial item barcode, eg. pos stock return

                        // The item code comes from the serial record, for example serial S1 under
                        // item X gives PartNumber X.
                        PartNumber = MelvinixDataLib.InventoryDLLINQ.GetItemPartNumberFromInvSerials(SerialNum.Trim());
                        invlst = MelvinixDataLib.InventoryDLLINQ.GetInventoryItem(PartNumber);

                        // Upper-casing both sides makes " ab1 " match "AB1".
                        if (UsedFACode.Trim().ToUpper() == PartNumber.Trim().ToUpper()) {
                            IsUsedFA = true;
                        }

                        //This is used to identify serial number in transaction line
                        IsScanned = SerialNumbers.Contains(SerialNum.Trim());
                        if (IsScanned == true) {
                            goto ShowScanResult;
                        } else {

                            //Firearm not on file.
                            if (DB.InventorySerialNumbers.Where(x => x.PartNumber == PartNumber && x.SerialNumber == SerialNum.Trim()).ToList().Count == 0) {
                                lblSerialResult.Text = "Serial # not FOUND!";
                                OpenInvFARegID = "0";
                                foundSerial = false;
                                btnViewFA.Visible = true;
                                goto ShowScanResult;

                            } else {


                                // FillSerialList matches by serial alone, so rows under other part
                                // numbers with the same serial also count in the checks below.
                                FillSerialList(PartNumber, SerialNum.Trim());
                                // Statuses are checked in a fixed priority: GRV, ETR or NONE
                                // first, then INVOICE, DISPATCHED, OPENINVOICE, CCVRETURN and
                                // AUCTION. The first group that has any row decides, so a serial
                                // with both an INVOICE row and a GRV row is treated as available.
                                SerialList sitem = SList.Find(x => (x.Status == "GRV" || x.Status == "ETR" || x.Status == "NONE"));
                                if (sitem != null) {
                                    FARegID = sitem.FARID.ToString();
                                    OpenInvFARegID = FARegID;
                                    // An available row flagged TransStore stops the sale and keeps
                                    // the serial as storage only.
                                    if (Convert.ToBoolean(sitem.TransStoreList)) { //this is for the auction stuff. Firearm cannot be used for sale.
                                        lblSerialResult.Text = "This item is NOT FOR SALE! Storage only!";
                                        foundSerial = false;
                                        lblSerialResult.ForeColor = Color.Red;
                                        btnViewFA.Visible = true;
                                        goto ShowScanResult;
                                    } else {
                                        lblSerialResult.Text = "Item is Available.";
                                        lblSerialResult.ForeColor = Color.Green;

                                        foundSerial = true;
                                    }
                                } else {
                                    // Each refusal below records the row's register ID and shows
                                    // the status in red. Only INVOICE, DISPATCHED and OPENINVOICE
                                    // make the view button visible.
                                    SerialList sold = SList.Find(x => x.Status == "INVOICE");
                                    if (sold != null) {
                                        FARegID = sold.FARID.ToString();
                                        OpenInvFARegID = FARegID;
                                        lblSerialResult.Text = "This item is SOLD";
                                        lblSerialResult.ForeColor = Color.Red;

                                        foundSerial = false;
                                        btnViewFA.Visible = true;
                                        goto ShowScanResult;
                                    } else {
                                        SerialList ssold = SList.Find(x => x.Status == "DISPATCHED");
                                        if (ssold != null) {
                                            FARegID = ssold.FARID.ToString();
                                            OpenInvFARegID = FARegID;
                                            lblSerialResult.Text = "This Item has been DISPATCHED";
                                            lblSerialResult.ForeColor = Color.Red;

                                            foundSerial = false;
                                            btnViewFA.Visible = true;
                                            goto ShowScanResult;
                                        } else {
                                            SerialList opinv = SList.Find(x => x.Status == "OPENINVOICE");
                                            if (opinv != null) {
                                                FARegID = opinv.FARID.ToString();
                                                OpenInvFARegID = FARegID;
                                                lblSerialResult.Text = "This Serial Item is on an Open Invoice";
                                                lblSerialResult.ForeColor = Color.Red;
                                                foundSerial = false;
                                                btnViewFA.Visible = true;
                                                SerialOpenInvoice = true;
                                                goto ShowScanResult;
                                            } else {
                                                // CCVRETURN also sets SerialOpenInvoice, yet it
                                                // leaves the view button hidden.
                                                SerialList ccvreturn = SList.Find(x => x.Status == "CCVRETURN");
                                                if (ccvreturn != null) {
                                                    FARegID = ccvreturn.FARID.ToString();
                                                    OpenInvFARegID = FARegID;
                                                    lblSerialResult.Text = "This Serial Item is on a CCV Stock Return";
                                                    foundSerial = false;
                                                    lblSerialResult.ForeColor = Color.Red;
                                                    btnViewFA.Visible = false;
                                                    SerialOpenInvoice = true;
                                                    goto ShowScanResult;
                                                } else {
                                                    SerialList auction = SList.Find(x => x.Status == "AUCTION");
                                                    if (auction != null) {
                                                        FARegID = auction.FARID.ToString();
                                                        OpenInvFARegID = FARegID;
                                                        lblSerialResult.Text = "This Serial Item is on the Auction List";
                                                        foundSerial = false;
                                                        lblSerialResult.ForeColor = Color.Red;
                                                        btnViewFA.Visible = false;
                                                        SerialOpenInvoice = false;
                                                        goto ShowScanResult;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // When rows exist but none has a listed status, no jump happens.
                                // The lookups still run, the label keeps its previous text, and a
                                // line is built only when IsStocktake is set.
                                if (foundSerial == true) {
                                    SearchKey = MelvinixDataLib.InventoryDL.GetItemBarcodeSerial(PartNumber);
                                }

                            }
                        }

                    } else {


                        // Item-code path: a barcode, item code or alias is resolved to a stock
                        // item code.
                        MelvinixDataLib.InventoryDLLINQ.ItemLookup itemdetails = new MelvinixDataLib.InventoryDLLINQ.ItemLookup();
                        itemdetails = MelvinixDataLib.InventoryDLLINQ.GetItemCode(SearchKey) ?? new MelvinixDataLib.InventoryDLLINQ.ItemLookup();

                        // For an alias, PartNumber becomes the base item and aliasitemcode keeps
                        // the alias. Price, stock and promotion then use the alias.
                        isalias = itemdetails.IsAlias;
                        if (isalias) {
                            PartNumber = itemdetails.ItemCode;
                            aliasitemcode = itemdetails.AliasItemCode;
                        } else {
                            PartNumber = itemdetails.ItemCode;
                        }

                        // An item tracked by serial, scanned by its item code, is refused unless
                        // AllowSerialItemSelect is set. ShowScanResult then asks for the serial number.
                        IsSerialInvItem = MelvinixDataLib.InventoryDLLINQ.IsSerialInvItem(PartNumber);

                        if (IsSerialInvItem == true ) {
                            if (!AllowSerialItemSelect) {
                                goto ShowScanResult;
                            } 
                        }
                        // An empty or null code from GetItemCode ends as "ITEM NOT FOUND".
                        if (PartNumber == "" || PartNumber == null) {
                            goto ShowScanResult;
                        }
                    }

                    invlst = MelvinixDataLib.InventoryDLLINQ.GetInventoryItem(PartNumber);

                    // Returns without passing ShowScanResult, so the label, NotFound and ISCLine all keep
                    // the previous scan's values.
                    if (invlst == null) {
                        DevExpress.XtraEditors.XtraMessageBox.Show("The itemcode - " + PartNumber + " is not in the inventory. Please correct this in the Inventory.", "Inventory Item", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                    }

                    notTally = invlst.NotTally;

                    // A missing type is replaced with "*" after a warning and the scan carries on.
                    // This keeps the ToUpper calls below from failing on null.
                    if (invlst.InventoryType == null) {
                        invlst.InventoryType = "*";
                        DevExpress.XtraEditors.XtraMessageBox.Show("Item does not have an Inventory Type. Please correct this in the Inventory.", "Inventory Item", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }

                    if (invlst.InventoryType.ToUpper() == "GIFT CARD") {
                        AccType = "Cash";
                    } else {
                        AccType = "ANY";
                    }

                    bool isWholesaleOnly = invlst.IsWholesale;

                    //Check if its in the warehouse?
                    if (MelvinixDataLib.InventoryDLLINQ.IsItemInWarehouse(PartNumber, ThisWarehouse) == false) {
                        // Reached only when the item is not in ThisWarehouse. The list of
                        // warehouses that hold the item is loaded before any branch check.
                        List<MelvinixDataLib.InventoryDLLINQ.ItemWarehouses> lst = new List<MelvinixDataLib.InventoryDLLINQ.ItemWarehouses>();
                        lst = MelvinixDataLib.InventoryDLLINQ.GetListItemWarehouses(PartNumber);

                        // With branches on, the divisions of the user's default branch are tried
                        // in list order. The first division warehouse that holds the item becomes
                        // ThisWarehouse, upper-cased.
                        bool IsEnableBranches = MelvinixDataLib.InventoryDLLINQ.IsBranchesEnabled();
                        //Get Warehouse based of user
                        if (IsEnableBranches) {
                            string GetUsersBranchCode = MiraLin.Classes.LookupLists.GetUserDefaultBranchCode(melvinix.PubClass.PUserName);

                            List<MiraLin.Classes.LookupLists.BranchDivision> BranchDivList = new List<MiraLin.Classes.LookupLists.BranchDivision>();
                            BranchDivList = MiraLin.Classes.LookupLists.GetDivisionsByBranchList(GetUsersBranchCode);
                            bool FoundDivision = false;
                            foreach (var i in BranchDivList) {
                                if (MelvinixDataLib.InventoryDLLINQ.IsItemInWarehouse(PartNumber, i.Warehouse) == true) {
                                    ThisWarehouse = i.Warehouse.ToUpper();
                                    FoundDivision = true;
                                    break;
                                }

                            }
                            // No division warehouse holds the item, so the scan stops before
                            // pricing and leaves the previous state.
                            if (!FoundDivision) {
                                DevExpress.XtraEditors.XtraMessageBox.Show("Item not in a Warehouse. Contact system administrator.", "Inventory Item", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                return;
                            }
                        } else {
                            // Without branches, the item's first listed warehouse is taken unless
                            // fAction is 20.
                            if (lst == null) {
                                DevExpress.XtraEditors.XtraMessageBox.Show("Item not in a Warehouse. Contact system administrator.", "Inventory Item", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                return;
                            } else {
                                if (fAction != 20) {
                                    ThisWarehouse = lst[0].Warehouse.ToUpper();
                                }

                            }
                        }
                    }

                    // The two calls differ only in the wholesale argument. Both pass false and
                    // zeros for the next three arguments.
                    if (IsWholesale) {
                        itemp = MelvinixDataLib.InventoryDLLINQ.GetItemPriceAndCosts(PartNumber, IsWholesale, false, 0, 0, TaxTypeList, CustVatable, aliasitemcode);
                    } else {
                        itemp = MelvinixDataLib.InventoryDLLINQ.GetItemPriceAndCosts(PartNumber, false, false, 0, 0, TaxTypeList, CustVatable, aliasitemcode);
                    }

                    // The serial path below overrides these values for a used item.
                    UnitPrice = itemp.UnitPrice;
                    IntUnitPrice = itemp.IntUnitPrice;
                    SDCost = itemp.SDCost;
                    LRCost = itemp.LRCost;
                    Description = itemp.Description;

                    // Alias stock is read through the alias code and the non-alias stock through
                    // the part number, both for ThisWarehouse.
                    if (isalias) {
                        qty =  MiraLin.Inventories.GetAliasInventoryWHOnHand(aliasitemcode, ThisWarehouse);
                        WQty = MiraLin.Inventories.GetAliasInventoryWHConsOnHand(aliasitemcode, ThisWarehouse);
                    } else {
                        qty = MelvinixDataLib.InventoryDL.GetInventoryWHOHQty(PartNumber, ThisWarehouse);
                        WQty = MelvinixDataLib.InventoryDL.GetInventoryWHOHQtyCons(PartNumber, ThisWarehouse);
                    }

                    // Consignment applies only when there is no ordinary stock but there is
                    // consignment stock. For example qty 0 and WQty 3 sets it, while qty 2 and
                    // WQty 3 does not.
                    if (qty <= 0 && WQty > 0) {
                        Iscons = true;
                    }

                    //Continue with sale or SOQ
                    if (IsSerialItem == true) {

                        // Runs only for an available serial. The description starts from the
                        // inventory record.
                        if (foundSerial == true) {
                            Description = invlst.Description;
                            // A used item takes its price, cost and description from its register
                            // entry.
                            if (IsUsedFA) {
                                UnitPrice = MelvinixDataLib.InventoryDLLINQ.GetUsedFASellingPrice(System.Convert.ToInt32(FARegID));
                                SDCost = MelvinixDataLib.InventoryDLLINQ.GetUsedFACost(System.Convert.ToInt32(FARegID));
                                Description = MelvinixDataLib.InventoryDLLINQ.GetUsedFADescription(System.Convert.ToInt32(FARegID));
                                LRCost = SDCost;
                            } else {
                                SDCost = itemp.SDCost;
                                LRCost = itemp.LRCost;
                            }

                            // Long descriptions are cut to their first 49 characters. For example,
                            // a 60-character name keeps characters 0 to 48.
                            if (Description.Length > 49) {
                                Description = Description.Substring(0, 49);
                            }

                            lblSerialResult.Text = PartNumber;
                            // Guards Convert.ToInt32 against an empty ID.
                            if (FARegID == "") {
                                FARegID = "0";
                            }
                            string FARegNumber = MelvinixDataLib.FirearmsDL.GetFARegNum(SerialNum.Trim(), System.Convert.ToInt32(FARegID));

                            // Item code, serial number and register number go into the line's
                            // Notes, starting on a new line.
                            intType = "\r\nItemcode: " + PartNumber + " Serialnumber: " + SerialNum.Trim() + " Register number: " + FARegNumber;
                        }
                    }

                    // Common exit for every jump and for the normal flow. A repeat scan is checked
                    // first, then an unresolved code, and only then is the line built.
                    ShowScanResult:

                    if (IsScanned == true) {
                        // The box is cleared so that the next scan starts from empty text.
                        lblSerialResult.Text = "Item Already in List";
                        lblSerialResult.ForeColor = Color.Red;
                        txtScanLine.Text = "";
                    } else if (PartNumber == "" || PartNumber == null) {
                        // Only this case sets NotFound, which the host can read together with
                        // NotFoundItem.
                        lblSerialResult.Text = "ITEM NOT FOUND";
                        lblSerialResult.ForeColor = Color.Red;
                        NotFound = true;
                        chkNotFound.Checked = NotFound;

                    } else {
                        NotFound = false;
                        chkNotFound.Checked = NotFound;
                        // An item code that needs a serial number builds no line, and NotFound
                        // stays false.
                        if (IsSerialInvItem == true && !AllowSerialItemSelect) {
                            lblSerialResult.Text = "THIS IS A SERIAL ITEM, ENTER SERIALNUMBER";
                            lblSerialResult.ForeColor = Color.Red;
                        } else if (IsSerialItem == false || foundSerial == true || IsStocktake) {


                            //Fill the Scanned Line before load to Grid
                            if (IsStocktake) {
                                // Reached for a non-serial key, an available serial, or any
                                // resolved item during stocktake. Description comes from the
                                // inventory record and InventoryType is left blank.
                                ISCLine = new MelvinixDataLib.InventoryDLLINQ.ItemScannedLine();
                                ISCLine.AccType = AccType;
                                ISCLine.Barcode = invlst.Barcode;
                                ISCLine.ConsOHQty = WQty;
                                ISCLine.Description = invlst.Description;
                                ISCLine.Discount = Discount;
                                ISCLine.FARegID = FARegID;
                                ISCLine.IntUnitPrice = IntUnitPrice;
                                ISCLine.InventoryType = "";
                                ISCLine.IsConsignment = Iscons;
                                ISCLine.IsInTransactionLine = false;
                                ISCLine.IsSerialItem = IsSerialItem;
                                ISCLine.ItemCode = PartNumber;
                                ISCLine.ItemWarehouse = ThisWarehouse;
                                ISCLine.LRCost = LRCost;
                                ISCLine.Notes = intType;
                                ISCLine.NotTally = notTally;
                                ISCLine.OnHandQty = qty;
                                ISCLine.SDCost = SDCost;
                                ISCLine.Serialnumber = SerialNum;
                                ISCLine.UnitPrice = UnitPrice;
                                ISCLine.TaxPercentage = itemp.TaxPercentage;
                                ISCLine.Units = itemp.Units;
                                ISCLine.IsAlias = invlst.IsAlias;
                                ISCLine.IsAliasOnly = isalias;
                                ISCLine.AliasItemCode = aliasitemcode;
                                
                                lblSerialResult.Text = ISCLine.ItemCode + " - " + ISCLine.Description;
                                
                                lblSerialResult.ForeColor = Color.Green;
                                // The scan box is disabled after a line is built. Nothing in this
                                // control enables it again.
                                txtScanLine.Enabled = false;
                                txtScanLine.Text = "";
                                txtScanLine.Focus();
                            } else {
                                // The sale line uses the working Description, which may be cut or
                                // replaced by the used-item one, and the upper-cased inventory
                                // type.
                                ISCLine = new MelvinixDataLib.InventoryDLLINQ.ItemScannedLine();
                                ISCLine.AccType = AccType;
                                ISCLine.Barcode = invlst.Barcode;
                                ISCLine.ConsOHQty = WQty;
                                ISCLine.Description = Description;
                                ISCLine.Discount = Discount;
                                ISCLine.FARegID = FARegID;
                                ISCLine.IntUnitPrice = IntUnitPrice;
                                ISCLine.InventoryType = invlst.InventoryType.ToUpper();
                                ISCLine.IsConsignment = Iscons;
                                ISCLine.IsInTransactionLine = false;
                                ISCLine.IsSerialItem = IsSerialItem;
                                ISCLine.ItemCode = PartNumber;
                                ISCLine.ItemWarehouse = ThisWarehouse;
                                ISCLine.LRCost = LRCost;
                                ISCLine.Notes = intType;
                                ISCLine.NotTally = notTally;
                                ISCLine.OnHandQty = qty;
                                ISCLine.SDCost = SDCost;
                                ISCLine.Serialnumber = SerialNum;
                                ISCLine.UnitPrice = UnitPrice;
                                ISCLine.TaxPercentage = itemp.TaxPercentage;
                                ISCLine.Units = itemp.Units;
                                ISCLine.IsAlias = invlst.IsAlias;
                                ISCLine.IsAliasOnly = isalias;
                                ISCLine.AliasItemCode = aliasitemcode;

                                // Promotion lookups run only when the shared MyBonusM flag is on.
                                // They use both the base code and the alias code.
                                if (melvinix.PubClass.MyBonusM) {
                                    ISCLine.IsPromotion = MelvinixMyBonus.clsPromotions.IsPromotionItemActive(PartNumber, aliasitemcode);
                                    ISCLine.PromPerc = MelvinixMyBonus.clsPromotions.ActiveItemPromPerc(PartNumber, aliasitemcode);
                                } else {
                                    ISCLine.IsPromotion = false;
                                    ISCLine.PromPerc = 0.00;
                                }


                                lblSerialResult.Text = ISCLine.ItemCode + " - " + ISCLine.Description;
                                lblSerialResult.ForeColor = Color.Green;
                                txtScanLine.Enabled = false;
                                txtScanLine.Text = "";
                                txtScanLine.Focus();
                            }

                        }

                    }

                } catch (Exception ex) {
                    // Shows ex.ToString(), which includes the stack trace.
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString(), "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Replaces SList with one row per serial record that matches the trimmed serial number.
        /// </summary>
        private void FillSerialList(string Partnum, string Serialnumber) {
            SList.Clear();
            List<MelvinixDataLib.InventorySerialNumber> li = DB.InventorySerialNumbers.Where(x => x.SerialNumber == Serialnumber.Trim()).ToList();

            if (li.Count > 0) {
                foreach (MelvinixDataLib.InventorySerialNumber i in li) {
                    string status = i.Objecttype;
                    int farid = 0;
                    // A null register ID is stored as 0.
                    if (i.FARegID != null)
                        farid = Convert.ToInt32(i.FARegID);
                    // Convert.ToBoolean turns a null object into false.
                    bool translist = Convert.ToBoolean(i.TransStore);

                    SList.Add(new SerialList() {
                        Status = status,
                        FARID = farid,
                        TransStoreList = translist
                    });

                }
            }
        }

        /// <summary>
        /// Sets up the tax types, the used-item code and the default warehouse for this control and
        /// for the shared iWareHouse setting.
        /// </summary>
        private void ctrlItemScanLine_Load(object sender, EventArgs e) {
            TaxTypeList = melvinix.PubClass.MyTaxTypes;
            UsedFACode = MelvinixDataLib.FirearmsDL.GetUsedFirearmsItemcode();
            iWareHouse = melvinix.PubClass.PMyDefaultWH;
            ThisWarehouse = melvinix.PubClass.PMyDefaultWH;
            melvinix.PubClass.iWareHouse = melvinix.PubClass.PMyDefaultWH;
            btnItemSearch.Enabled = EnableSearchButton;
        }

        private void txtScanLine_EditValueChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Opens the quick-find dialog. Any result other than Cancel puts the selected code in the
        /// box and runs the same Enter path as a scan.
        /// </summary>
        private void btnItemSearch_Click(object sender, EventArgs e) {
            try {
                using (MiraLin.frmInventoryQuickFind frm = new MiraLin.frmInventoryQuickFind()) {
                    frm.ShowDialog();
                    if (frm.DialogResult != DialogResult.Cancel) {
                        txtScanLine.Text = frm.SelectedItemCode.Trim();
                        KeyEventArgs key1 = new KeyEventArgs(Keys.Enter);
                        txtScanLine_KeyDown(null, key1);
                    }
                }
            } catch (Exception ex) {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString(), "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

            }

        }

        private void txtScanLine_KeyUp(object sender, KeyEventArgs e) {

        }

        private void txtScanLine_EnabledChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Looks up serial records by the last matched register ID, or by the last scanned serial
        /// when that ID is "0". Each record whose object number is an invoice opens that invoice.
        /// </summary>
        private void btnViewFA_Click(object sender, EventArgs e) {

            List<MelvinixDataLib.InventorySerialNumber> ser = new List<MelvinixDataLib.InventorySerialNumber>();
            if (OpenInvFARegID != "0") {
                ser = DB.InventorySerialNumbers.Where(x => x.FARegID == Convert.ToInt32(OpenInvFARegID)).ToList();
            } else {
                ser = DB.InventorySerialNumbers.Where(x => x.SerialNumber == SerialNum.Trim()).ToList();
            }
            if (ser.Count > 0) {
                foreach (MelvinixDataLib.InventorySerialNumber se in ser) {
                    string objnum = se.Objectnumber.Trim();

                    if (MelvinixDataLib.TransactionsDLLinq.IsInvoice(objnum)) {
                        clsFormView.ViewInvoice(objnum.ToString());
                    } else {
                        // The question is asked once for every matching record that is not an
                        // invoice. The register opens read-only at OpenInvFARegID.
                        if (DevExpress.XtraEditors.XtraMessageBox.Show("The Open Invoice is not found. View Firearm Register?", "Invoice", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
                            using (MelvinixFAC.frmFirearmRegisterN viewFR = new MelvinixFAC.frmFirearmRegisterN()) {
                                viewFR.ViewRegisterOnly = true;
                                viewFR.FARegID = Convert.ToInt32(OpenInvFARegID);
                                viewFR.IsFromInvoice = false;
                                viewFR.ShowDialog();
                            }
                        }
                    }
                }
            }
        }
    }
}
