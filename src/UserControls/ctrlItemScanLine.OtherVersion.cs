/*
 * Resolves one scanned or typed code into a priced inventory line and publishes it in the public
 * ISCLine field for the hosting form to read. The Enter handler does the work. It treats the text
 * either as a serial number, checking the serial's stock records and their statuses, or as a part
 * number, barcode or alias. It then picks a warehouse, fetches price, cost and on-hand figures,
 * and fills ISCLine. Load or EnterFromExternal must run first, because they load the tax types,
 * the used-firearm item code and the default warehouse that the handler reads. The View button
 * reuses OpenInvFARegID, SerialNum and the data context left by the latest scan.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using MelvinixDataLib;
using MiraLin.Classes;
using MiraLin.Classes.Sales.Transactions;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using DevExpress.XtraEditors.Repository;
using MiraLin.Classes.Linq;
using static MelvinixDataLib.InventoryDLLINQ;
using MelvinixTransfers;
using MelvinixInvMan;
using MiraLin.Classes.Inventory;
using MelvinixFAC;

namespace MiraLin.UserControls
{
    public partial class ctrlItemScanLine : XtraUserControl
    {
        /// <summary>
        /// Replaced by a fresh context on every Enter scan, so btnViewFA_Click queries through
        /// whichever context the latest scan created.
        /// </summary>
        private MelvinixDataContext DB = new MelvinixDataContext();

        /// <summary>
        /// Read only in the non-branch warehouse fallback: a value of 20 keeps ThisWarehouse as it
        /// is instead of switching to the item's first listed warehouse.
        /// </summary>
        public int fAction = 0;
        /// <summary>
        /// When true, a scanned serial number is not checked as a serial but looked up like a part
        /// number, and a serial-tracked part may be added without a serial.
        /// </summary>
        public bool AllowSerialItemSelect = false;
        public bool IsSerialNumber = false;
        /// <summary>
        /// In stocktake mode a serial that failed the status checks still produces a line, and the
        /// line uses the item's stored description, a blank InventoryType and no promotion fields.
        /// </summary>
        public bool IsStocktake = false;
        /// <summary>
        /// Decides whether the price lookup is asked for wholesale prices.
        /// </summary>
        public bool IsWholesale = false;
        public bool IsInternational = false;
        /// <summary>
        /// Passed to the price lookup together with TaxTypeList.
        /// </summary>
        public bool CustVatable = true;
        public double EXRate = 0d;
        private bool isFirearm = false;
        /// <summary>
        /// Reset to "0" at the start of each scan and set to the register id of the serial record
        /// that decided the scan's status.
        /// </summary>
        private string OpenInvFARegID;
        private bool SerialOpenInvoice = false;
        /// <summary>
        /// Set true when the lookup leaves no part number and false when it finds one; chkNotFound
        /// mirrors it.
        /// </summary>
        public bool NotFound = false;
        /// <summary>
        /// Applied to btnItemSearch only in Load and EnterFromExternal, so it must be set before
        /// either runs.
        /// </summary>
        public bool EnableSearchButton = true;

        /// <summary>
        /// Loaded in Load and EnterFromExternal; a serial whose part number matches it (trimmed,
        /// case-insensitive) is priced and described from its firearm register entry.
        /// </summary>
        string UsedFACode = "";

        /// <summary>
        /// Overwritten by every successful item lookup: "Cash" for items of inventory type GIFT
        /// CARD, "ANY" for all others.
        /// </summary>
        public string AccType = "Cash"; //Used for Gift Cards
        /// <summary>
        /// Starts as the default warehouse, and a scan may move it to another warehouse that holds
        /// the item. Scans never reset it, so the next scan starts from the warehouse chosen by the
        /// previous one.
        /// </summary>
        public string ThisWarehouse = "";//Used for Internal Transfers

        //Tax
        List<MelvinixAccount.Classes.TaxTypes.TaxType> TaxTypeList = new List<MelvinixAccount.Classes.TaxTypes.TaxType>();

        /// <summary>
        /// Working values of the current scan, reset to zero or empty on every Enter before the
        /// lookup. Discount is never set to anything but zero here, so built lines carry a zero
        /// discount.
        /// </summary>
        private double UnitPrice = 0d;
        private double IntUnitPrice = 0d;
        private double Discount = 0d;
        private double SDCost = 0;
        private double LRCost = 0;
        private string Description = "";
        private double Units = 1d;

        //Finder
        public string iGroup = "*";
        public string iType = "*";
        public string iBrand = "*";
        public bool ioptPartNo = true;
        public bool ioptDescription = false;
        /// <summary>
        /// Reset to the user's default warehouse in Load and EnterFromExternal.
        /// </summary>
        public string iWareHouse = "*";

        /// <summary>
        /// Both start as the trimmed scan text. PartNumber is then replaced by the resolved item
        /// code, while SerialNum keeps the scanned text for the line and for the View button's
        /// fallback search.
        /// </summary>
        string SerialNum = string.Empty;
        string PartNumber = string.Empty;

        /// <summary>
        /// Only read here: a scanned serial already in this list is rejected with "Item Already in
        /// List" before any stock check.
        /// </summary>
        public List<string> SerialNumbers = new List<string>();

        /// <summary>
        /// True when the scanned text itself is a serial number. This differs from the local
        /// IsSerial, which marks a part number that requires serials.
        /// </summary>
        bool IsSerialItem = false;
        /// <summary>
        /// Replaced only when a line is built, so a failed or rejected scan leaves the previous
        /// scan's line in place for the host to read.
        /// </summary>
        public MelvinixDataLib.InventoryDLLINQ.ItemScannedLine ISCLine = new MelvinixDataLib.InventoryDLLINQ.ItemScannedLine();

        public ctrlItemScanLine()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the same setup as Load, so it does not depend on the Load event having fired. It
        /// then feeds the code through the Enter handler as if it had been typed.
        /// </summary>
        public void EnterFromExternal(string BarItemCode)
        {
            TaxTypeList = melvinix.PubClass.MyTaxTypes;
            UsedFACode = FirearmsDL.GetUsedFirearmsItemcode();
            iWareHouse = melvinix.PubClass.PMyDefaultWH;
            ThisWarehouse = melvinix.PubClass.PMyDefaultWH;
            melvinix.PubClass.iWareHouse = melvinix.PubClass.PMyDefaultWH;
            btnItemSearch.Enabled = EnableSearchButton;
            txtScanLine.Focus();

            txtScanLine.Text = BarItemCode;
            // Keys.Enter has key value 13, which is the value the handler tests; the handler never
            // reads its sender, so null is passed.
            KeyEventArgs arg = new KeyEventArgs(Keys.Enter);
            txtScanLine_KeyDown(null, arg);
        }

        /// <summary>
        /// The outcome of a scan shows in lblSerialResult and NotFound, and a success fills ISCLine
        /// and clears and disables the text box. Rejections jump to the end label to report the
        /// result; the two hard stops (item missing from inventory, or no warehouse found) show a
        /// message and return without touching the label or NotFound.
        /// </summary>
        public void txtScanLine_KeyDown(object sender, KeyEventArgs e)
        {
            // Any other key is ignored; both Enter and Return have key value 13.
            if (e.KeyValue == 13) //Fire on Enter Key
            {
                try
                {
                    // A new LINQ to SQL context is created so that serial status queries read
                    // current rows rather than entities cached by an earlier scan.
                    DB = new MelvinixDataContext();
                    InventoryS item = new InventoryS();
                    ItemPriceAndCost itemPC = new ItemPriceAndCost();
                    // Still shows the previous scan's result until the end label updates it.
                    chkNotFound.Checked = NotFound;

                    // Keeps the raw trimmed text whatever the outcome, so the host can see what
                    // was scanned when nothing matched.
                    NotFoundItem = txtScanLine.Text.Trim();

                    UnitPrice = 0;
                    IntUnitPrice = 0;
                    Discount = 0;
                    SDCost = 0;
                    LRCost = 0;
                    Description = "";
                    IsSerialItem = false;
                    bool SerialOnInvoice = false;
                    bool Wholesale = false;
                    btnViewFA.Visible = false;

                    var desc = "";

                    string cs = txtScanLine.Text.Trim();
                    int itemQty = 1;
                    PartNumber = cs;
                    SerialNum = cs;
                    // Becomes true only when the serial has an in-stock status record that is not
                    // marked storage-only.
                    bool IfSerialPass = false;
                    bool IsSerial = false;
                    double exrate = 0;
                    SerialOpenInvoice = false;
                    // "0" means no register id was found; btnViewFA_Click then searches by serial
                    // number instead.
                    OpenInvFARegID = "0";

                    string InWarehouseFARegID = "0";
                    bool isUsedFirearm = false;
                    double OnHand = 0;
                    double OnHandCons = 0;
                    bool IsConsignment = false;
                    string usedFARegID = "";
                    bool nottally = false;
                    bool isalias = false;

                    // "NA" is passed to the price and promotion lookups when the code did not
                    // resolve through an alias.
                    string AliasItemCode = "NA";

                    if (IsInternational)
                    {
                        exrate = EXRate;
                    }

                    // Decides between the serial branch and the part number, barcode and alias
                    // branch.
                    IsSerialItem = InventoryDLLINQ.IsSerialItem(SerialNum.Trim());

                    if (IsSerialItem && !AllowSerialItemSelect)
                    {
                        // The part number comes from the serial's stock record, not from the
                        // scanned text.
                        PartNumber = InventoryDLLINQ.GetItemPartNumberFromInvSerials(SerialNum.Trim());
                        item = InventoryDLLINQ.GetInventoryItem(PartNumber);

                        //Used Firearms
                        if (UsedFACode.Trim().ToUpper() == PartNumber.Trim().ToUpper())
                        {
                            // Marks a used firearm, whose price, cost and description are taken
                            // from its register entry further down.
                            isUsedFirearm = true;
                        }

                        //Is it already in the list?
                        SerialOnInvoice = SerialNumbers.Contains(SerialNum.Trim());

                        // A serial already on the transaction jumps straight to the end, where it
                        // is reported and the text box is cleared.
                        if (SerialOnInvoice)//If it is in the list. FAIL.
                        {
                            goto end;
                        }

                        // Requires a stock record pairing this part number with this exact serial.
                        var inv = DB.InventorySerialNumbers.Where(x => x.PartNumber == PartNumber && x.SerialNumber == SerialNum.Trim()).ToList();

                        // No such record: the View button is still offered. Because PartNumber is
                        // set, the end label reports the item as found but builds no line unless
                        // in stocktake mode.
                        if (inv.Count == 0)
                        {
                            lblSerialResult.Text = "Serial # not FOUND!";
                            IfSerialPass = false;
                            btnViewFA.Visible = true;
                            goto end;
                        }

                        // Collects every stock record with this serial number, whatever its part
                        // number, together with its status, register id and storage flag.
                        FillSerialList(PartNumber, SerialNum.Trim());

                        bool TransStore = false;

                        // Statuses are checked in a fixed priority: in-stock (GRV, ETR, NONE),
                        // then INVOICE, DISPATCHED, OPENINVOICE, CCVRETURN and AUCTION. For
                        // example, a serial with both an INVOICE and a GRV record counts as
                        // available.
                        SerialList OpenF9Inv = SList.Find(x => (x.Status == "GRV" || x.Status == "ETR") || x.Status == "NONE");

                        if (OpenF9Inv != null)
                        {
                            InWarehouseFARegID = OpenF9Inv.FARID.ToString();
                            OpenInvFARegID = InWarehouseFARegID;
                            // An in-stock record flagged as storage-only blocks the sale even
                            // though the serial is in the warehouse.
                            TransStore = Convert.ToBoolean(OpenF9Inv.TransStoreList);

                            if (TransStore)
                            {
                                lblSerialResult.Text = "This item is NOT FOR SALE! Storage only!";
                                IfSerialPass = false;
                                lblSerialResult.ForeColor = Color.Red;
                                btnViewFA.Visible = true;
                                goto end;
                            }

                            lblSerialResult.Text = "Item is Available.";
                            lblSerialResult.ForeColor = Color.Green;
                            IfSerialPass = true;
                        }
                        else
                        {
                            // No in-stock record: the first matching disposal status decides the
                            // rejection message, and the View button shows the related invoice or
                            // register entry.
                            SerialList SoldSerial = SList.Find(x => x.Status == "INVOICE");

                            if (SoldSerial != null)
                            {
                                InWarehouseFARegID = SoldSerial.FARID.ToString();
                                OpenInvFARegID = InWarehouseFARegID;
                                lblSerialResult.Text = "This item is SOLD";
                                lblSerialResult.ForeColor = Color.Red;
                                IfSerialPass = false;
                                btnViewFA.Visible = true;
                                goto end;
                            }

                            SerialList DispSerial = SList.Find(x => x.Status == "DISPATCHED");

                            if (DispSerial != null)
                            {
                                InWarehouseFARegID = DispSerial.FARID.ToString();
                                OpenInvFARegID = InWarehouseFARegID;
                                lblSerialResult.Text = "This Item has been DISPATCHED";
                                lblSerialResult.ForeColor = Color.Red;
                                IfSerialPass = false;
                                btnViewFA.Visible = true;
                                goto end;
                            }

                            SerialList SList6 = SList.Find(x => x.Status == "OPENINVOICE");

                            if (SList6 != null)
                            {
                                InWarehouseFARegID = SList6.FARID.ToString();
                                OpenInvFARegID = InWarehouseFARegID;
                                lblSerialResult.Text = "This Serial Item is on an Open Invoice";
                                lblSerialResult.ForeColor = Color.Red;
                                IfSerialPass = false;
                                btnViewFA.Visible = true;
                                SerialOpenInvoice = true;
                                goto end;
                            }

                            // CCV returns and auction items hide the View button, unlike the
                            // invoice, dispatch and open-invoice cases.
                            SerialList LSList6 = SList.Find(x => x.Status == "CCVRETURN");

                            if (LSList6 != null)
                            {
                                InWarehouseFARegID = LSList6.FARID.ToString();
                                OpenInvFARegID = InWarehouseFARegID;
                                lblSerialResult.Text = "This Serial Item is on a CCV Stock Return";
                                IfSerialPass = false;
                                lblSerialResult.ForeColor = Color.Red;
                                btnViewFA.Visible = false;
                                SerialOpenInvoice = true;
                                goto end;
                            }

                            SerialList SList5 = SList.Find(x => x.Status == "AUCTION");

                            if (SList5 != null)
                            {
                                InWarehouseFARegID = SList5.FARID.ToString();
                                OpenInvFARegID = InWarehouseFARegID;
                                lblSerialResult.Text = "This Serial Item is on the Auction List";
                                IfSerialPass = false;
                                lblSerialResult.ForeColor = Color.Red;
                                btnViewFA.Visible = false;
                                SerialOpenInvoice = false;
                                goto end;
                            }

                        }

                        // When no status matched at all, IfSerialPass stays false and the lookup
                        // still carries on below, but the end label builds a line only in
                        // stocktake mode.
                        if (IfSerialPass)
                        {
                            cs = InventoryDL.GetItemBarcodeSerial(PartNumber);
                        }
                    }
                    else
                    {
                        //Can be part number or barcode
                        ItemLookup lookup = new ItemLookup();
                        // Resolves the text as an alias first, otherwise as a part number or
                        // barcode; either way lookup.ItemCode becomes the part number.
                        lookup = InventoryDLLINQ.GetItemCode(cs);

                        isalias = lookup.IsAlias;

                        if (isalias) //Found an Item/Barcode via Aliases, make sure it's not a serial
                        {
                            PartNumber = lookup.ItemCode;
                            AliasItemCode = lookup.AliasItemCode;
                        }
                        else//No results via aliases, get partnumber (can be partnumber/barcode)
                        {
                            PartNumber = lookup.ItemCode;
                        }

                        // A part number that needs serials cannot be sold by its code alone; the
                        // end label asks for the serial number instead.
                        IsSerial = InventoryDLLINQ.IsSerialInvItem(PartNumber);

                        if (IsSerial && !AllowSerialItemSelect)//Stop
                        {
                            goto end;
                        }

                        // An unresolved code leaves PartNumber empty, which the end label reports
                        // as ITEM NOT FOUND.
                        if (PartNumber == "" || PartNumber == null)
                        {
                            goto end;
                        }
                    }

                    // Both branches meet here with a part number; for serials this is the part
                    // number from the serial's stock record.
                    item = InventoryDLLINQ.GetInventoryItem(PartNumber); //if SerialnumberStuff then use previous item itemcode

                    // Returning here skips the end label, so lblSerialResult, NotFound and ISCLine
                    // keep their earlier values.
                    if (item == null)
                    {
                        XtraMessageBox.Show("The itemcode - " + PartNumber + " is not in the inventory. Please correct this in the Inventory.", "Inventory Item",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    nottally = item.NotTally;

                    // A "*" default keeps the ToUpper call below from failing on a null type; the
                    // warning still tells the user.
                    if (item.InventoryType == null)
                    {
                        item.InventoryType = "*";
                        XtraMessageBox.Show("Item does not have an Inventory Type. Please correct this in the Inventory.", "Inventory Item",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    if (item.InventoryType.ToUpper() == "GIFT CARD")
                    {
                        AccType = "Cash";
                    }
                    else
                    {
                        AccType = "ANY";
                    }

                    Wholesale = item.IsWholesale;

                    // The item must have stock records in ThisWarehouse; otherwise another
                    // warehouse is chosen below.
                    bool inThisWarehouse = InventoryDLLINQ.IsItemInWarehouse(PartNumber, ThisWarehouse);

                    if (!inThisWarehouse) //If Item is Not in This Warehouse
                    {
                        //Are there other Warehouses
                        List<ItemWarehouses> whs = new List<ItemWarehouses>();
                        whs = InventoryDLLINQ.GetListItemWarehouses(PartNumber);


                        // With branches enabled, only warehouses of the user's default branch are
                        // tried, and the first division warehouse that holds the item becomes
                        // ThisWarehouse in upper case.
                        if (InventoryDLLINQ.IsBranchesEnabled())
                        {
                            string usrBranch = LookupLists.GetUserDefaultBranchCode(melvinix.PubClass.PUserName);
                            List<LookupLists.BranchDivision> branchDiv = new List<LookupLists.BranchDivision>();
                            branchDiv = LookupLists.GetDivisionsByBranchList(usrBranch);

                            bool itemIsInThisBranch = false;

                            foreach (LookupLists.BranchDivision division in branchDiv)
                            {
                                if (InventoryDLLINQ.IsItemInWarehouse(PartNumber, division.Warehouse))
                                {
                                    ThisWarehouse = division.Warehouse.ToUpper();
                                    itemIsInThisBranch = true;
                                    break;
                                }
                            }

                            // No warehouse in the user's branch holds the item, so the scan stops
                            // without building a line.
                            if (itemIsInThisBranch == false)
                            {
                                XtraMessageBox.Show("Item not in a Warehouse. Contact system administrator.", "Inventory Item",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        else
                        {
                            // Without branches, the item's first listed warehouse is taken, unless
                            // fAction is 20.
                            if (whs == null)
                            {
                                XtraMessageBox.Show("Item not in a Warehouse. Contact system administrator.", "Inventory Item",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            else
                            {
                                if (fAction != 20)
                                {
                                    ThisWarehouse = whs[0].Warehouse.ToUpper();
                                }
                            }
                        }
                    }

                    // Both calls pass the tax types, the customer's VAT flag and the alias code;
                    // only the wholesale argument differs.
                    if (IsWholesale)
                    {
                        itemPC = InventoryDLLINQ.GetItemPriceAndCosts
                            (PartNumber, IsWholesale, false, 0, 0, TaxTypeList, CustVatable, AliasItemCode);
                    }
                    else
                    {
                        itemPC = InventoryDLLINQ.GetItemPriceAndCosts
                            (PartNumber, false, false, 0, 0, TaxTypeList, CustVatable, AliasItemCode);
                    }

                    UnitPrice = itemPC.UnitPrice;
                    IntUnitPrice = itemPC.IntUnitPrice;
                    SDCost = itemPC.SDCost;
                    LRCost = itemPC.LRCost;
                    Description = itemPC.Description;

                    // Alias scans read their stock and consignment quantities through the alias
                    // item code; other scans read them through the part number, both in
                    // ThisWarehouse.
                    if (isalias)
                    {
                        OnHand = Inventories.GetAliasInventoryWHOnHand(AliasItemCode, ThisWarehouse);
                        OnHandCons = Inventories.GetAliasInventoryWHConsOnHand(AliasItemCode, ThisWarehouse);
                    }
                    else
                    {
                        OnHand = InventoryDL.GetInventoryWHOHQty(PartNumber, ThisWarehouse);
                        OnHandCons = InventoryDL.GetInventoryWHOHQtyCons(PartNumber, ThisWarehouse);
                    }

                    // Consignment applies only when there is no own stock but there is consignment
                    // stock: on hand 0 with 3 on consignment sets it, while on hand 2 with 3 on
                    // consignment does not.
                    if (OnHand <= 0 && OnHandCons > 0)
                    {
                        IsConsignment = true;
                    }

                    // Only a serial that passed the checks gets the item description, firearm
                    // pricing and register notes.
                    if (IsSerialItem && IfSerialPass)
                    {
                        Description = item.Description;

                        if (isUsedFirearm)
                        {
                            // The register id comes from the matched stock record's integer id, so
                            // the conversion gets a numeric string.
                            UnitPrice = InventoryDLLINQ.GetUsedFASellingPrice(Convert.ToInt32(InWarehouseFARegID));
                            SDCost = InventoryDLLINQ.GetUsedFACost(Convert.ToInt32(InWarehouseFARegID));
                            Description = InventoryDLLINQ.GetUsedFADescription(Convert.ToInt32(InWarehouseFARegID));
                            // For used firearms the register cost serves as both cost figures.
                            LRCost = SDCost;
                        }
                        else
                        {
                            SDCost = itemPC.SDCost;
                            LRCost = itemPC.LRCost;
                        }

                        //Description: Truncate to 49
                        if (Description.Length > 49)
                        {
                            // For example, a 60-character description keeps its first 49
                            // characters.
                            Description = Description.Substring(0, 49);
                        }

                        // Replaced by the success text once the line is built below.
                        lblSerialResult.Text = PartNumber;

                        if (InWarehouseFARegID == "")
                            InWarehouseFARegID = "0";

                        // Looks up the register number of this serial under the matched register
                        // id for the line's notes.
                        var FARegNumber = FirearmsDL.GetFARegNum(SerialNum.Trim(), Convert.ToInt32(InWarehouseFARegID));

                        // Becomes ISCLine.Notes and starts with a line break.
                        desc = "\r\nItemcode: " + PartNumber + " Serialnumber: " + SerialNum.Trim()
                            + " Register number: " + FARegNumber;
                    }

                // Every rejection inside the try jumps here, so the result label, NotFound and the
                // line are set in one place.
                end:

                    if (SerialOnInvoice)
                    {
                        // The rejected serial is cleared from the text box so the next scan can
                        // start at once.
                        lblSerialResult.Text = "Item Already in List";
                        lblSerialResult.ForeColor = Color.Red;
                        txtScanLine.Text = "";
                    }
                    else
                    {
                        // An empty part number means neither branch resolved the code.
                        if (PartNumber == "" || PartNumber == null)
                        {
                            lblSerialResult.Text = "ITEM NOT FOUND";
                            lblSerialResult.ForeColor = Color.Red;
                            NotFound = true;
                            chkNotFound.Checked = NotFound;
                        }
                        else
                        {
                            NotFound = false;
                            chkNotFound.Checked = NotFound;

                            // Shown only for a part number that needs serials and was scanned by
                            // its code when serial selection is off.
                            if (IsSerial && !AllowSerialItemSelect)//STOP! SERIAL NO SERIAL #
                            {
                                lblSerialResult.Text = "THIS IS A SERIAL ITEM, ENTER SERIALNUMBER";
                                lblSerialResult.ForeColor = Color.Red;
                                goto endagain;
                            }

                            // A serial that failed its status checks keeps the message set earlier
                            // and gets no line, unless in stocktake mode.
                            if (IsSerialItem && !IfSerialPass && !IsStocktake)
                            {
                                goto endagain;
                            }
                            else
                            {

                                // The stocktake line takes the item's stored description, leaves
                                // InventoryType blank and sets no promotion fields.
                                if (IsStocktake)
                                {
                                    ISCLine = new MelvinixDataLib.InventoryDLLINQ.ItemScannedLine();
                                    ISCLine.AccType = AccType;
                                    ISCLine.Barcode = item.Barcode;
                                    ISCLine.ConsOHQty = OnHandCons;
                                    ISCLine.Description = item.Description;
                                    ISCLine.Discount = Discount;
                                    ISCLine.FARegID = InWarehouseFARegID;
                                    ISCLine.IntUnitPrice = IntUnitPrice;
                                    ISCLine.InventoryType = "";
                                    ISCLine.IsConsignment = IsConsignment;
                                    ISCLine.IsInTransactionLine = false;
                                    ISCLine.IsSerialItem = IsSerialItem;
                                    ISCLine.ItemCode = PartNumber;
                                    ISCLine.ItemWarehouse = ThisWarehouse;
                                    ISCLine.LRCost = LRCost;
                                    ISCLine.Notes = desc;
                                    ISCLine.NotTally = nottally;
                                    ISCLine.OnHandQty = OnHand;
                                    ISCLine.SDCost = SDCost;
                                    ISCLine.Serialnumber = SerialNum;
                                    ISCLine.UnitPrice = UnitPrice;
                                    ISCLine.TaxPercentage = itemPC.TaxPercentage;
                                    ISCLine.Units = itemPC.Units;
                                    //------Alias
                                    ISCLine.IsAlias = item.IsAlias;
                                    ISCLine.IsAliasOnly = isalias;
                                    ISCLine.AliasItemCode = AliasItemCode;

                                    lblSerialResult.Text = ISCLine.ItemCode + " - " + ISCLine.Description;
                                    lblSerialResult.ForeColor = Color.Green;
                                    // The text box is disabled after a line is built, and no code
                                    // here re-enables it, so the host must re-enable it before the
                                    // next scan.
                                    this.txtScanLine.Enabled = false;
                                    this.txtScanLine.Text = "";
                                    this.txtScanLine.Focus();


                                }
                                else
                                {

                                    // The sales line uses the worked description, which is
                                    // truncated or replaced for serials and used firearms, and the
                                    // upper-cased inventory type.
                                    ISCLine = new MelvinixDataLib.InventoryDLLINQ.ItemScannedLine();
                                    ISCLine.AccType = AccType;
                                    ISCLine.Barcode = item.Barcode;
                                    ISCLine.ConsOHQty = OnHandCons;
                                    ISCLine.Description = Description;
                                    ISCLine.Discount = Discount;
                                    ISCLine.FARegID = InWarehouseFARegID;
                                    ISCLine.IntUnitPrice = IntUnitPrice;
                                    ISCLine.InventoryType = item.InventoryType.ToUpper();
                                    ISCLine.IsConsignment = IsConsignment;
                                    ISCLine.IsInTransactionLine = false;
                                    ISCLine.IsSerialItem = IsSerialItem;
                                    ISCLine.ItemCode = PartNumber;
                                    ISCLine.ItemWarehouse = ThisWarehouse;
                                    ISCLine.LRCost = LRCost;
                                    ISCLine.Notes = desc;
                                    ISCLine.NotTally = nottally;
                                    ISCLine.OnHandQty = OnHand;
                                    ISCLine.SDCost = SDCost;
                                    ISCLine.Serialnumber = SerialNum;
                                    ISCLine.UnitPrice = UnitPrice;
                                    ISCLine.TaxPercentage = itemPC.TaxPercentage;
                                    ISCLine.Units = itemPC.Units;
                                    ISCLine.IsAlias = item.IsAlias;
                                    ISCLine.IsAliasOnly = isalias;
                                    ISCLine.AliasItemCode = AliasItemCode;

                                    //Setup Bonus
                                    if (melvinix.PubClass.MyBonusM)
                                    {
                                        // Promotion status and percentage are looked up by part
                                        // number and alias code only when the bonus module is
                                        // switched on; otherwise they are cleared.
                                        ISCLine.IsPromotion = MelvinixMyBonus.clsPromotions.IsPromotionItemActive(PartNumber, AliasItemCode);
                                        ISCLine.PromPerc = MelvinixMyBonus.clsPromotions.ActiveItemPromPerc(PartNumber, AliasItemCode);
                                    }
                                    else
                                    {
                                        ISCLine.IsPromotion = false;
                                        ISCLine.PromPerc = 0;
                                    }



                                    lblSerialResult.Text = ISCLine.ItemCode + " - " + ISCLine.Description;
                                    lblSerialResult.ForeColor = Color.Green;
                                    this.txtScanLine.Enabled = false;
                                    this.txtScanLine.Text = "";
                                    this.txtScanLine.Focus();
                                }
                            }
                        // The target for rejections that must keep their message and leave ISCLine
                        // unchanged.
                        endagain:;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the lookup chain, such as a null field or a failed
                    // conversion, shows the full exception text instead of ending the application.
                    XtraMessageBox.Show(ex.ToString(), "Information",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        #region Serial Calls and Functions
        /// <summary>
        /// One stock record of the scanned serial: its status code, its register id (0 when none)
        /// and its storage-only flag.
        /// </summary>
        private class SerialList
        {
            public string Status;
            public int FARID;
            public bool TransStoreList;

        }

        /// <summary>
        /// Filled by FillSerialList and searched by the Enter handler for the status checks.
        /// </summary>
        private List<SerialList> SList = new List<SerialList>();

        /// <summary>
        /// The part number argument is not used; records are matched by serial number alone.
        /// </summary>
        void FillSerialList(string Partnum, string Serialnumber)
        {
            // Cleared first so that records from the previous scan never take part in this one's
            // status checks.
            SList.Clear();
            var ca = DB.InventorySerialNumbers.Where(x => x.SerialNumber == Serialnumber.Trim()).ToList();

            if (ca.Count > 0)
            {
                foreach (InventorySerialNumber inv in ca)
                {
                    string SerialStatus = inv.Objecttype;
                    int FARID = 0;

                    // A missing register id is stored as 0.
                    if (inv.FARegID != null)
                    {
                        FARID = Convert.ToInt32(inv.FARegID);
                    }

                    bool TransStoreList = Convert.ToBoolean(inv.TransStore);
                    SList.Add(new SerialList() { Status = SerialStatus, FARID = FARID, TransStoreList = TransStoreList });
                }
            }
        }

        #endregion

        /// <summary>
        /// Loads the tax types, the used-firearm code and the default warehouse that the Enter
        /// handler reads, and applies EnableSearchButton.
        /// </summary>
        private void ctrlItemScanLine_Load(object sender, EventArgs e)
        {
            TaxTypeList = melvinix.PubClass.MyTaxTypes;
            UsedFACode = FirearmsDL.GetUsedFirearmsItemcode();
            iWareHouse = melvinix.PubClass.PMyDefaultWH;
            ThisWarehouse = melvinix.PubClass.PMyDefaultWH;
            melvinix.PubClass.iWareHouse = melvinix.PubClass.PMyDefaultWH;
            btnItemSearch.Enabled = EnableSearchButton;
        }

        /// <summary>
        /// Holds the trimmed text of the latest Enter scan.
        /// </summary>
        public string NotFoundItem;

        private void txtScanLine_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the quick-find dialog. Any result other than Cancel puts the selected code in the
        /// text box and runs it through the Enter handler. Exceptions are swallowed silently.
        /// </summary>
        private void btnItemSearch_Click(object sender, EventArgs e)
        {
            #region New QuickSearch

            try
            {

                // The using block disposes the dialog after its selection has been read.
                using (frmInventoryQuickFind liveSearch = new frmInventoryQuickFind())
                {
                    liveSearch.ShowDialog();

                    if (liveSearch.DialogResult != DialogResult.Cancel)
                    {
                        txtScanLine.Text = liveSearch.SelectedItemCode.Trim();
                        KeyEventArgs e1 = new KeyEventArgs(Keys.Return);
                        txtScanLine_KeyDown(null, e1);
                    }
                }

            }
            catch (Exception)
            {

            }

            #endregion
        }



        private void txtScanLine_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void txtScanLine_EnabledChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows what holds the serial from the latest scan. For each matching stock record it
        /// opens the linked invoice, or else offers the firearm register entry in view-only mode,
        /// so several records can bring up several prompts.
        /// </summary>
        private void btnViewFA_Click(object sender, EventArgs e)
        {
            var invser = new List<InventorySerialNumber>();

            // OpenInvFARegID holds the register id found by the latest scan, and it can be null. A "0"
            // id falls back to searching by the serial number.
            if (OpenInvFARegID != "0")
            {
                invser = DB.InventorySerialNumbers.Where(x => x.FARegID == Convert.ToInt32(OpenInvFARegID)).ToList();
            }
            else
            {
                invser = DB.InventorySerialNumbers.Where(x => x.SerialNumber == SerialNum.Trim()).ToList();
            }

            if (invser.Count > 0)
            {
                foreach (InventorySerialNumber inv in invser)
                {
                    // The record's object number is checked against invoices; if it is not an
                    // invoice, the user is asked instead.
                    var objectnumber = inv.Objectnumber.Trim();

                    bool IsInvoice = TransactionsDLLinq.IsInvoice(objectnumber);

                    if (IsInvoice)
                    {
                        clsFormView.ViewInvoice(objectnumber.ToString());
                    }
                    else
                    {
                        var dr = XtraMessageBox.Show("The Open Invoice is not found. View Firearm Register?", "Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (dr == DialogResult.Yes)
                        {
                            using (frmFirearmRegisterN frmFR = new frmFirearmRegisterN())
                            {
                                frmFR.ViewRegisterOnly = true;
                                // The register shown is the one from OpenInvFARegID, not the
                                // register id of the record being looped over.
                                frmFR.FARegID = Convert.ToInt32(OpenInvFARegID);
                                frmFR.IsFromInvoice = false;
                                frmFR.ShowDialog();
                            }
                        }
                    }
                }
            }
        }

    }
}
