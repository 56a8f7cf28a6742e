/*
 * Shows one stock item and lets the user edit it or create a new one. LoadInvDetail finds the item
 * by part number or barcode in a fresh data context. It binds the item and its warehouse rows to
 * binding sources and fills the one history panel that LastIndex picks. It then shows the serial,
 * assembly, alias and firearm fields that fit the item. AddNewItem and AddDuplicateItem append a
 * new Inventory row and a new InventoryWarehouse row to the same binding sources, fill them with
 * defaults or with copies of the current item, and switch the buttons into save mode. The Load
 * handler fills the tax and supplier lists, sets the price-label wording and sets up the two chart
 * series.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using MiraLin.Classes;
using MiraLin.UserControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MelvinixDataLib;

namespace MiraLin
{
    public partial class ctrlInventoryDetails : XtraUserControl
    {
        MelvinixDataLib.AuditTrail Loging = new MelvinixDataLib.AuditTrail();
        /// <summary>
        /// NewItem and NewWHItem are replaced by the objects that the binding sources append in
        /// AddNewItem or AddDuplicateItem, so these first instances only stand until one of those
        /// runs.
        /// </summary>
        public MelvinixDataLib.Inventory NewItem = new MelvinixDataLib.Inventory();
        public MelvinixDataLib.InventoryWarehouse NewWHItem = new MelvinixDataLib.InventoryWarehouse();
        /// <summary>
        /// LoadInvDetail sets this to bsDetails.Current. It is null when the lookup matched no row.
        /// </summary>
        public MelvinixDataLib.Inventory CurrentItem = new MelvinixDataLib.Inventory();
        public MelvinixDataLib.InventoryWarehouse CurrentWHItem = new MelvinixDataLib.InventoryWarehouse();
        /// <summary>
        /// LoadInvDetail replaces this with a new context on every load. The bound item, warehouse
        /// rows and serial numbers all belong to the latest load's context, and changes tracked by
        /// an earlier context are not carried over.
        /// </summary>
        public MelvinixDataLib.MelvinixDataContext db = new MelvinixDataLib.MelvinixDataContext();
        public MelvinixDataLib.MelvinixDataContext FDBAss = new MelvinixDataLib.MelvinixDataContext();
        /// <summary>
        /// Read once when the control is built, so a later change to PUserName is not seen here.
        /// </summary>
        public string ThisUser = melvinix.PubClass.PUserName;
        /// <summary>
        /// Division, IGroup, IType and IBrand are copied into the warehouse and classification
        /// fields of a new item by AddNewItem. Callers set them before that call; otherwise the new
        /// item gets "*".
        /// </summary>
        public string Division = "*";
        public string IGroup = "*";
        public string IType = "*";
        public string IBrand = "*";
        public string Itemcode = "";
        public string _Partnumber;
        public bool Deleted = false;
        public bool IsMetal = false;
        public bool IsWood = false;
        public bool IsOther = false;
        public bool Saved = false; 
        public bool NewItemSaved = false;
        public int LastIndex = 0;
        private bool IsLoadingNewItem = false;
        public bool IsNew = false;
        public bool ItemChanged = false;
        public bool ViewOnly = false;
        public bool ProfileAddNewAllowed = false;
        public bool ProfileAddNewDuplicateAllowed = false;
        public string Barcode;
        public bool AddNewCancelled = false;
        /// <summary>
        /// When true, LoadInvDetail finds the item by the Barcode field and ignores its part number
        /// argument.
        /// </summary>
        public bool InventoryByBarcode = false;
        /// <summary>
        /// Load overwrites this from the financial settings. It only picks the INCL or EXCL wording
        /// of the price labels.
        /// </summary>
        public bool TaxInclusiveRetail = true;
        /// <summary>
        /// Each history control is created once and reused. LoadInvDetail clears the panel and adds
        /// back just one of them per load.
        /// </summary>
        ctrlInvPOHistory POHistCTL = new ctrlInvPOHistory();
        ctrlInvGRVHistory GRVHistCTL = new ctrlInvGRVHistory();
        ctrlInvInvoiceHistory InvHistCTL = new ctrlInvInvoiceHistory();
        ctrlInvCreditHistory CredHistCTL = new ctrlInvCreditHistory();
        ctrlInvCCVHistory CCVHistCTL = new ctrlInvCCVHistory();
        ctrlInvIBTHistory IBTHistCTL = new ctrlInvIBTHistory();
        ctrlInvAuditTrail AuditTRCTL = new ctrlInvAuditTrail();
        ctrlInvAdjustmentHistory AdjustCTL = new ctrlInvAdjustmentHistory();
        ctrlInvSerialNumbers SerNoCTL = new ctrlInvSerialNumbers();
        ctrlInventBO InvBOCTL = new ctrlInventBO();

        List<MelvinixDataLib.TaxType> TaxTypeList = new List<TaxType>();
        List<SupplierClass.SupplierList> SuppList = new List<SupplierClass.SupplierList>();
        MelvinixDataLib.LabelSettings ThisPar = new MelvinixDataLib.LabelSettings();

        ctrlItemScanLine ISL = new ctrlItemScanLine();
        MelvinixDataLib.InventoryDLLINQ.ItemScannedLine ISCLine = new MelvinixDataLib.InventoryDLLINQ.ItemScannedLine();

        List<MelvinixDataLib.InventoryAssembly> AssemblyList = new List<MelvinixDataLib.InventoryAssembly>();
        MelvinixDataLib.InventoryAssembly AssemblyItem = new MelvinixDataLib.InventoryAssembly();

        //Start of gunnery category
        List<Inventories.ItemGroup> lstGroups = new List<Inventories.ItemGroup>();
        List<Inventories.ItemType> lstTypes = new List<Inventories.ItemType>();
        List<Inventories.ItemCategories> lstBrands = new List<Inventories.ItemCategories>();
        List<MelvinixDataLib.FACalibre> lstAltCalibres = new List<MelvinixDataLib.FACalibre>();
        List<Inventories.ItemAltModel> lstAltModel = new List<Inventories.ItemAltModel>();
        List<Inventories.ItemAltAction> lstAltAction = new List<Inventories.ItemAltAction>();
        List<MelvinixDataLib.FAType> lstAltFATypes = new List<MelvinixDataLib.FAType>();
        //End of gunnery category

        List<Inventories.ChartDataPoint> DataPointsBought = new List<Inventories.ChartDataPoint>();
        List<Inventories.ChartDataPoint> DataPointsSold = new List<Inventories.ChartDataPoint>();
        private bool GPPError = false;
        private bool LCGPPError = false;
        private bool WSGPPError = false;
        private bool WSLGPPError = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because it creates bsDetails, the text edits and the
        /// scan line whose events are hooked here.
        /// </summary>
        public ctrlInventoryDetails()
        {
            InitializeComponent();
            bsDetails.CurrencyManager.ItemChanged += CurrencyManager_ItemChanged;

            txtStandardCost.GotFocus += txtStandardCost_GotFocus;
            txtLastReceivedCost.GotFocus += txtLastReceivedCost_GotFocus;
            txtSpecialPrice.GotFocus += txtSpecialPrice_GotFocus;
            txtRetailPrice.GotFocus += txtRetailPrice_GotFocus;
            txtWebPrice.GotFocus += txtWebPrice_GotFocus;
            txtWholesalePrice.GotFocus += txtWholesalePrice_GotFocus;
            ISL.txtScanLine.EnabledChanged += txtScanLine_EnabledChanged;
        }

        /// <summary>
        /// Each cost and price box selects its whole text on focus, so typing replaces the old
        /// amount instead of inserting into it. The handlers are attached only to TextEdit
        /// controls, so the cast does not yield null.
        /// </summary>
        private void txtStandardCost_GotFocus(object sender, EventArgs e)
        {
            (sender as TextEdit).SelectAll();
        }
        private void txtLastReceivedCost_GotFocus(object sender, EventArgs e)
        {
            (sender as TextEdit).SelectAll();
        }
        private void txtSpecialPrice_GotFocus(object sender, EventArgs e)
        {
            (sender as TextEdit).SelectAll();
        }
        private void txtRetailPrice_GotFocus(object sender, EventArgs e)
        {
            (sender as TextEdit).SelectAll();
        }
        private void txtWebPrice_GotFocus(object sender, EventArgs e)
        {
            (sender as TextEdit).SelectAll();
        }
        private void txtWholesalePrice_GotFocus(object sender, EventArgs e)
        {
            (sender as TextEdit).SelectAll();
        }

        /// <summary>
        /// Runs once when the control loads. It prepares the lookups, labels, charts and rights
        /// that later item loads rely on.
        /// </summary>
        private void ctrlInventoryDetails_Load(object sender, EventArgs e)
        {
            using (MelvinixDataLib.MelvinixDataContext FDBAss = new MelvinixDataLib.MelvinixDataContext())
            {
                // A short-lived context is used and disposed at once. FirstOrDefault leaves
                // ThisPar null if the settings table is empty.
                ThisPar = FDBAss.LabelSettings.Select(P => P).FirstOrDefault();
            }

            TaxInclusiveRetail = MelvinixDataLib.FinancialDLLinq.GetRetailPriceInclusive();
            // With TaxInclusiveRetail true, all three price labels read "INCL"; with false, all
            // read "EXCL".
            lblInc.Text = TaxInclusiveRetail ? "INCL" : "EXCL";
            lblInclECOMM.Text = TaxInclusiveRetail ? "INCL" : "EXCL";
            lblInclSpecial.Text = TaxInclusiveRetail ? "INCL" : "EXCL";

            TaxTypeList = melvinix.PubClass.MyTaxTypes;
            bsTaxType.DataSource = TaxTypeList;

            SuppList = SupplierClass.GetSupplierListAll();
            bsSupplierList.DataSource = SuppList;

            // Starts in edit mode. Save stays hidden until AddNewItem or AddDuplicateItem runs,
            // and the optional tabs stay hidden until a loaded item's check boxes call for them.
            btnUpdate.Visible = true;
            btnSave.Visible = false;
            tabSerialNo.PageVisible = false;
            tabAssembly.PageVisible = false;
            tabAliases.PageVisible = false;
            SetUserRights();

            // Both series take their argument from "Arg" on a date-time axis and their value from
            // "Value" on a numeric axis. The designer must supply at least two series, or indexing
            // Series[1] throws.
            chartStats.Series[0].ArgumentScaleType = DevExpress.XtraCharts.ScaleType.DateTime;
            chartStats.Series[0].ArgumentDataMember = "Arg";
            chartStats.Series[0].ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            chartStats.Series[0].ValueDataMembers.AddRange(new string[] { "Value" });

            chartStats.Series[1].ArgumentScaleType = DevExpress.XtraCharts.ScaleType.DateTime;
            chartStats.Series[1].ArgumentDataMember = "Arg";
            chartStats.Series[1].ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            chartStats.Series[1].ValueDataMembers.AddRange(new string[] { "Value" });
            MelvinixDataLib.Parameters.EnableAverageCost();

            // RunWorkerAsync throws InvalidOperationException while the worker is still busy, so
            // the start is skipped if a run is already in progress.
            if (!bgwGTB.IsBusy)
            {
                bgwGTB.RunWorkerAsync();
            }

            SetCostingRights();

            chkAliases.Visible = MelvinixDataLib.InventoryDLLINQ.IsAliasesEnabled();
        }

        /// <summary>
        /// Finds one item by part number, or by Barcode when InventoryByBarcode is set. It binds
        /// the item and its warehouse rows, reloads the chosen history panel and serial list, and
        /// adjusts the firearm fields to the item's group. If nothing is found it shows a message
        /// and leaves the other panels as they were. Any exception is shown as an error message.
        /// </summary>
        public void LoadInvDetail(string Partnumber)
        {
            try
            {
                this.tmrGP.Enabled = true;
                // IsLoadingNewItem stays true while the binding is being replaced. It is cleared
                // on the not-found return and at the end of a normal load.
                ItemChanged = false;
                IsLoadingNewItem = true;
                bsDetails.Position = 0; bsWarehouse.Position = 0;   // Mono keeps a position past the end of the next list
                db = new MelvinixDataLib.MelvinixDataContext();
                if (InventoryByBarcode)
                {
                    // The barcode match ignores case and surrounding spaces on both sides, so "
                    // ab12 " finds "AB12". If several items share a barcode, the first row
                    // returned is used.
                    bsDetails.DataSource = db.Inventories.Where(T => T.Barcode.ToUpper().Trim() == Barcode.ToUpper().Trim()).FirstOrDefault();
                }
                else
                {
                    _Partnumber = Partnumber;
                    // The part number match ignores case but not spaces. _Partnumber is set first
                    // so the history controls use the same value.
                    bsDetails.DataSource = db.Inventories.Where(T => T.PartNumber.ToUpper() == Partnumber.ToUpper()).FirstOrDefault();
                }
                CurrentItem = new MelvinixDataLib.Inventory();
                // When the query returned null, the binding source holds no row and Current is
                // null, which the check below catches.
                CurrentItem = (MelvinixDataLib.Inventory)bsDetails.Current;
                if (CurrentItem == null)
                {
                    IsLoadingNewItem = false;
                    XtraMessageBox.Show((InventoryByBarcode ? "Barcode " + Barcode : "Item " + Partnumber) + " was not found.", "Inventory", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                // After a barcode lookup, the item's own part number replaces the parameter. The
                // warehouse, serial and history queries below then all key on the part number.
                if (InventoryByBarcode)
                {//reload this partnumber
                    _Partnumber = CurrentItem.PartNumber;
                    Partnumber = CurrentItem.PartNumber;
                }
                // This binds a deferred query for every warehouse row of the part number, compared
                // without regard to case.
                bsWarehouse.DataSource = db.InventoryWarehouses.Where(T => T.PartNumber.ToUpper() == Partnumber.ToUpper());

                pnlHistory.Controls.Clear();
                // LastIndex picks one of eight history views: 0 PO, 1 GRV, 2 invoice, 3 credit, 4
                // CCV, 5 IBT, 6 adjustments, 7 audit trail. For example, 2 loads and shows
                // InvHistCTL. Any other value leaves the panel empty after the Clear above.
                switch (LastIndex)
                {
                    case 0:
                        POHistCTL.Dock = System.Windows.Forms.DockStyle.Fill;
                        POHistCTL.LoadHistory(_Partnumber);
                        pnlHistory.Controls.Add(POHistCTL);
                        break;

                    case 1:
                        GRVHistCTL.Dock = System.Windows.Forms.DockStyle.Fill;
                        GRVHistCTL.LoadHistory(_Partnumber);
                        pnlHistory.Controls.Add(GRVHistCTL);
                        break;

                    case 2:
                        InvHistCTL.Dock = System.Windows.Forms.DockStyle.Fill;
                        InvHistCTL.LoadHistory(_Partnumber);
                        pnlHistory.Controls.Add(InvHistCTL);
                        break;

                    case 3:
                        CredHistCTL.Dock = System.Windows.Forms.DockStyle.Fill;
                        CredHistCTL.LoadHistory(_Partnumber);
                        pnlHistory.Controls.Add(CredHistCTL);
                        break;

                    case 4:
                        CCVHistCTL.Dock = System.Windows.Forms.DockStyle.Fill;
                        CCVHistCTL.LoadHistory(_Partnumber);
                        pnlHistory.Controls.Add(CCVHistCTL);
                        break;

                    case 5:
                        IBTHistCTL.Dock = System.Windows.Forms.DockStyle.Fill;
                        IBTHistCTL.LoadHistory(_Partnumber);
                        pnlHistory.Controls.Add(IBTHistCTL);
                        break;

                    case 6:
                        AdjustCTL.Dock = System.Windows.Forms.DockStyle.Fill;
                        AdjustCTL.LoadHistory(_Partnumber);
                        pnlHistory.Controls.Add(AdjustCTL);
                        break;

                    case 7:
                        AuditTRCTL.Dock = System.Windows.Forms.DockStyle.Fill;
                        AuditTRCTL.LoadHistory(_Partnumber);
                        pnlHistory.Controls.Add(AuditTRCTL);
                        break;
                }

                // The optional tabs follow the check boxes as they stand once the new item is
                // bound.
                tabSerialNo.PageVisible = chkSerial.Checked;
                tabAssembly.PageVisible = chkAssembly.Checked;
                tabAliases.PageVisible = chkAliases.Checked;
                // A null Serialised flag counts as not serialised.
                bool Serialised = CurrentItem.Serialised == null ? false : (bool)CurrentItem.Serialised;

                // The label-printing tabs are shown when the item is serialised, has aliases
                // enabled, or both.
                xtPrintSerAliasLabels.Visible = Serialised || chkAliases.Checked;

                if (Serialised)
                {
                    // This keeps serial numbers whose Objecttype is null or anything other than
                    // DISPATCHED or INVOICE. ToList runs the query now, so the grid holds a
                    // snapshot.
                    bsInventorySerialNumber.DataSource = db.InventorySerialNumbers.Where(T => T.PartNumber.ToUpper() == Partnumber.ToUpper() &&
                        (T.Objecttype == null || (T.Objecttype != "DISPATCHED" && T.Objecttype != "INVOICE"))).ToList();

                    xtPrintSerAliasLabels.SelectedTabPageIndex = 0;

                    gpSerialLabels.Visible = true; 
                    btnPrintLabels.Visible = false;
                }
                else
                {
                    btnPrintLabels.Visible = true;
                }

                // This runs after the serial branch, so an item that is both serialised and
                // aliased opens on the alias tab, index 1.
                if (chkAliases.Checked)
                {
                    xtPrintSerAliasLabels.SelectedTabPageIndex = 1;
                }


                LoadWarehouses();
                // Both panels are emptied so controls from the previous item do not stay on
                // screen. The page-change handler is then called directly to refresh whichever tab
                // is current.
                pnlSerialNo.Controls.Clear();
                pnlBackOrders.Controls.Clear();
                tabAssembly_SelectedPageChanged(tcInventory, null);


                // A null group becomes an empty string and surrounding spaces are removed before
                // the group checks.
                string ProfileItemGroup = (CurrentItem.InventoryGroup ?? "").Trim();

                // Firearm groups show calibre, action, model and firearm type, and hide the plain
                // type combo. Serialised is set to true on the entity that db tracks.
                if (IsFirearmGroup(ProfileItemGroup))
                {
                    LoadCalibres(CurrentItem.InventoryType);
                    cmbItemCalibre.Visible = true;
                    lblCalibre.Visible = true;
                    cmbItemAction.Visible = true;
                    lblAction.Visible = true;
                    lblModel.Visible = true;
                    cmbItemModel.Visible = true;
                    leFAType.Visible = true;
                    cmbItemType.Visible = false;
                    CurrentItem.Serialised = true;
                }
                else if (ProfileItemGroup.ToUpper() == "AMMUNITION")
                {
                    cmbItemCalibre.Visible = true;
                    lblCalibre.Visible = true;
                    cmbItemAction.Visible = false;
                    lblAction.Visible = false;
                    lblModel.Visible = false;
                    cmbItemModel.Visible = false;
                    leFAType.Visible = true;
                    leFAType.Visible = false;
                    cmbItemType.Visible = true;
                }
                else
                {
                    cmbItemCalibre.Visible = false;
                    lblCalibre.Visible = false;
                    cmbItemAction.Visible = false;
                    lblAction.Visible = false;
                    lblModel.Visible = false;
                    cmbItemModel.Visible = false;
                    leFAType.Visible = false;
                    cmbItemType.Visible = true;
                }

                IsLoadingNewItem = false;
                // Rights are applied again so that they account for the item just loaded.
                SetUserRights();
                SetCostingRights();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString(), "Error Loading Item", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Appends a blank item and a matching warehouse row to the binding sources and fills them
        /// with defaults. It then switches the buttons to save mode and loads the item combos for
        /// IGroup.
        /// </summary>
        public void AddNewItem()
        {
            // Cancel is offered only when ProfileAddNewAllowed is set.
            btnCancelAdd.Visible = ProfileAddNewAllowed ? true : false;

            NewItem = new MelvinixDataLib.Inventory();
            NewWHItem = new MelvinixDataLib.InventoryWarehouse();
            // AddNew appends a row and makes it Current, so the cast below picks up the new row,
            // not the item shown before.
            bsDetails.Position = bsDetails.IndexOf(bsDetails.AddNew());
            NewItemSaved = false;
            IsNew = true;
            NewItem = (MelvinixDataLib.Inventory)bsDetails.Current;
            // Text fields start empty, flags false and quantities zero. Group, type and brand come
            // from IGroup, IType and IBrand, while Deleted and Other come from the control's
            // Deleted and IsOther.
            NewItem.AccountCode = "";
            NewItem.Active = true;
            NewItem.Alert = false;
            NewItem.AltCode = "";
            NewItem.Barcode = "";
            NewItem.BarcodeImage = null;
            NewItem.BOM = false;
            NewItem.Clearance = false;
            NewItem.Cloth = "";
            NewItem.Colour = "";
            NewItem.CommissionDateFrom = DateTime.Now;
            NewItem.CommissionDateTo = DateTime.Now;
            NewItem.CommissionPerc = 0;
            NewItem.ConsOHQty = 0;
            NewItem.ConsOOQty = 0;
            NewItem.CoreItem = false;
            NewItem.Counted = 0;
            NewItem.DateFromInv = DateTime.Now;
            NewItem.DateFromWeb = DateTime.Now;
            NewItem.Deleted = Deleted;
            NewItem.Description = "";
            NewItem.Discontinued = false;
            NewItem.ImportDutyPercentage = 0;
            NewItem.Imported = false;
            NewItem.InternationalCost = 0;
            NewItem.InventoryCategory = IBrand;
            NewItem.InventoryGroup = IGroup;
            NewItem.InventoryGroupAlt2 = "*";
            NewItem.InventoryGroupAlt3 = "*";
            NewItem.InventoryType = IType;
            NewItem.IsWholesale = false;
            NewItem.LabourItem = false;
            NewItem.LabourTime = 0;
            NewItem.LastReceivedCost = 0;
            NewItem.LastReceivedDate = null;
            NewItem.LastSellingDate = new DateTime(2000, 1, 1);
            NewItem.Location = "None";
            NewItem.LotSize = false;
            NewItem.Standard = false;
            NewItem.Category = false;
            NewItem.Markup = false;
            NewItem.MarkUpPerc = 0m;
            NewItem.Metal = false;
            NewItem.NonStockItem = false;
            NewItem.Notes = "";
            NewItem.NotTally = false;
            NewItem.OnHandQty = 0;
            NewItem.OnOrderQty = 0;
            NewItem.Other = IsOther;
            NewItem.PartNumber = "";
            NewItem.Posted = false;
            NewItem.PublishWeb = false;
            NewItem.ReOrderPoint = 0;
            NewItem.ReOrderQty = 0;
            NewItem.Serialised = false;
            NewItem.SetAmt = false;
            NewItem.Sise = "";
            NewItem.SpecialPrice = 0;
            // The special-price window runs from 32 to 31 days before creation, so it has already
            // ended when the item is made.
            NewItem.SpecialPriceFromDate = DateTime.Now.AddDays(-32);
            NewItem.SpecialPriceToDate = DateTime.Now.AddDays(-31);
            NewItem.Specifications = "";
            NewItem.StandardCost = 0;
            NewItem.Supplier = "0";
            NewItem.TaxType = "VAT";
            NewItem.Thumbnail = null;
            NewItem.TransportCostPerc = 0;
            NewItem.Unit = "ea";
            NewItem.UnitPrice = 0;
            NewItem.WholesalePrice = 0;
            NewItem.Wood = false;
            NewItem.Units = 1;
            NewItem.FAAction = "NA";
            NewItem.FACalibreCode = 0;
            NewItem.FAModel = "NA";
            NewItem.FAType = "NA";
            NewItem.LastActionDate = DateTime.Now;
            NewItem.MasterAction = false;
            NewItem.BarcodeChanged = false;
            NewItem.SellingChanged = false;
            NewItem.ItemcodeChanged = false;
            NewItem.ItemcodeFrom = "";
            bsDetails.ResetBindings(false);
            (txtPartnumber.Properties as RepositoryItemTextEdit).ReadOnly = false; ;
            btnSave.Visible = true;
            btnUpdate.Visible = false;
            btnDuplicateAddNew.Visible = false;
            btnCreateBarcode.Visible = false;
            // The warehouse row is appended and made current in the same way as the item row. It
            // is placed in Division with zero stock.
            bsWarehouse.Position = bsWarehouse.IndexOf(bsWarehouse.AddNew());
            NewWHItem = (MelvinixDataLib.InventoryWarehouse)bsWarehouse.Current;
            NewWHItem.PartNumber = "";
            NewWHItem.WareHouse = Division;
            NewWHItem.OnHandQty = 0;
            NewWHItem.OnOrderQty = 0;
            NewWHItem.LastReceivedCost = 0;
            NewWHItem.Location = "None";
            NewWHItem.Active = 1;
            NewWHItem.Deleted = false;
            NewWHItem.DateOHUpdated = DateTime.Now;
            NewWHItem.ConsOHQty = 0;

            //load item groups
            SetItemCombos(IGroup);
            //end of load item groups
            SetCostingRights();
        }

        /// <summary>
        /// Creates a new item and warehouse row that copy the current item's description,
        /// classification, pricing and firearm fields. Barcode, images, notes, stock and reorder
        /// quantities are reset. An item must be current; otherwise Savedinv is null and the first
        /// copy throws.
        /// </summary>
        public void AddDuplicateItem()
        {
            MelvinixDataLib.Inventory Savedinv = new MelvinixDataLib.Inventory();
            // The source row must be captured before AddNew, because AddNew moves Current to the
            // new row.
            Savedinv = (MelvinixDataLib.Inventory)bsDetails.Current;

            NewItem = new MelvinixDataLib.Inventory();
            NewWHItem = new MelvinixDataLib.InventoryWarehouse();
            bsDetails.Position = bsDetails.IndexOf(bsDetails.AddNew());
            NewItemSaved = false;
            IsNew = true;
            NewItem = (MelvinixDataLib.Inventory)bsDetails.Current;
            NewItem.AccountCode = Savedinv.AccountCode;
            NewItem.Active = Savedinv.Active;
            NewItem.Alert = Savedinv.Alert;
            NewItem.AltCode = Savedinv.AltCode;
            // The barcode, images, notes, quantities, duty, transport cost, posting and web
            // publishing start fresh. Most other fields are copied as they are.
            NewItem.Barcode = "";
            NewItem.BarcodeImage = null;
            NewItem.BOM = Savedinv.BOM;
            NewItem.Clearance = Savedinv.Clearance;
            NewItem.Cloth = Savedinv.Cloth;
            NewItem.Colour = Savedinv.Colour;
            NewItem.CommissionDateFrom = Savedinv.CommissionDateFrom;
            NewItem.CommissionDateTo = Savedinv.CommissionDateTo;
            NewItem.CommissionPerc = Savedinv.CommissionPerc;
            NewItem.ConsOHQty = 0;
            NewItem.ConsOOQty = 0;
            NewItem.CoreItem = Savedinv.CoreItem;
            NewItem.Counted = Savedinv.Counted;
            NewItem.DateFromInv = DateTime.Now;
            NewItem.DateFromWeb = DateTime.Now;
            NewItem.Deleted = Deleted;
            NewItem.Description = Savedinv.Description;
            NewItem.Discontinued = false;
            NewItem.ImportDutyPercentage = 0;
            NewItem.Imported = Savedinv.Imported;
            NewItem.InternationalCost = 0;
            NewItem.InventoryCategory = Savedinv.InventoryCategory;
            NewItem.InventoryGroup = Savedinv.InventoryGroup;
            NewItem.InventoryGroupAlt2 = Savedinv.InventoryGroupAlt2;
            NewItem.InventoryGroupAlt3 = Savedinv.InventoryGroupAlt3;
            NewItem.InventoryType = Savedinv.InventoryType;
            NewItem.IsWholesale = Savedinv.IsWholesale;
            NewItem.LabourItem = Savedinv.LabourItem;
            NewItem.LabourTime = Savedinv.LabourTime;
            NewItem.LastReceivedCost = Savedinv.LastReceivedCost;
            NewItem.LastReceivedDate = Savedinv.LastReceivedDate;
            NewItem.LastSellingDate = Savedinv.LastSellingDate;
            NewItem.Location = Savedinv.Location;
            NewItem.LotSize = Savedinv.LotSize;
            NewItem.Standard = Savedinv.Standard;
            NewItem.Category = Savedinv.Category;
            NewItem.Markup = Savedinv.Markup;
            NewItem.MarkUpPerc = Savedinv.MarkUpPerc;
            NewItem.Metal = Savedinv.Metal;
            NewItem.NonStockItem = Savedinv.NonStockItem;
            NewItem.Notes = "";
            NewItem.NotTally = Savedinv.NotTally;
            NewItem.OnHandQty = 0;
            NewItem.OnOrderQty = 0;
            NewItem.Other = Savedinv.Other;
            // The copy starts with the source's part number in both the item and the warehouse
            // row, and the part number box is editable.
            NewItem.PartNumber = Savedinv.PartNumber;
            NewItem.Posted = false;
            NewItem.PublishWeb = false;
            NewItem.ReOrderPoint = 0;
            NewItem.ReOrderQty = 0;
            NewItem.Serialised = Savedinv.Serialised;
            NewItem.SetAmt = Savedinv.SetAmt;
            NewItem.Sise = Savedinv.Sise;
            NewItem.SpecialPrice = Savedinv.SpecialPrice;
            NewItem.SpecialPriceFromDate = Savedinv.SpecialPriceFromDate;
            NewItem.SpecialPriceToDate = Savedinv.SpecialPriceToDate;
            NewItem.Specifications = Savedinv.Specifications;
            NewItem.StandardCost = Savedinv.StandardCost;
            NewItem.Supplier = Savedinv.Supplier;
            NewItem.TaxType = Savedinv.TaxType;
            NewItem.Thumbnail = null;
            NewItem.TransportCostPerc = 0;
            NewItem.Unit = Savedinv.Unit;
            NewItem.UnitPrice = Savedinv.UnitPrice;
            NewItem.WholesalePrice = Savedinv.WholesalePrice;
            NewItem.Wood = Savedinv.Wood;
            NewItem.Units = Savedinv.Units;
            NewItem.FAAction = Savedinv.FAAction;
            NewItem.FACalibreCode = Savedinv.FACalibreCode;
            NewItem.FAModel = Savedinv.FAModel;
            NewItem.FAType = Savedinv.FAType;
            NewItem.LastActionDate = DateTime.Now;
            NewItem.MasterAction = false;
            NewItem.BarcodeChanged = false;
            NewItem.SellingChanged = false;
            NewItem.ItemcodeChanged = false;
            NewItem.ItemcodeFrom = "";
            bsDetails.ResetBindings(false);
            (txtPartnumber.Properties as RepositoryItemTextEdit).ReadOnly = false; ;
            btnSave.Visible = true;
            btnUpdate.Visible = false;
            btnDuplicateAddNew.Visible = false;
            btnCreateBarcode.Visible = false;
            bsWarehouse.Position = bsWarehouse.IndexOf(bsWarehouse.AddNew());
            NewWHItem = (MelvinixDataLib.InventoryWarehouse)bsWarehouse.Current;
            NewWHItem.PartNumber = Savedinv.PartNumber;
            // The new warehouse row goes to Division, not to the source item's warehouse, and
            // starts with zero stock and a received cost of zero.
            NewWHItem.WareHouse = Division;
            NewWHItem.OnHandQty = 0;
            NewWHItem.OnOrderQty = 0;
            NewWHItem.LastReceivedCost = 0;
            NewWHItem.Location = "None";
            NewWHItem.Active = 1;
            NewWHItem.Deleted = false;
            NewWHItem.DateOHUpdated = DateTime.Now;
            NewWHItem.ConsOHQty = 0;
            //load item groups
            SetItemCombos(Savedinv.InventoryGroup);
            //end of load item groups
            SetCostingRights();
        }
    }
}
