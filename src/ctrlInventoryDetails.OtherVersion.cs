/*
 * Loads one inventory item into a details user control and arranges the tabs, history panels and
 * firearm fields around it. On load, the control reads label settings, the retail tax-inclusive
 * flag, tax types and suppliers. It then sets up the two chart series and starts the background
 * worker if it is idle. LoadInvDetail finds the item by barcode or part number in a fresh data
 * context and binds it and its warehouse rows. It then fills the history panel chosen by LastIndex
 * and the tab content chosen by the selected tab page, and sets field visibility by inventory
 * group. IsLoadingNewItem is raised at the start of the load and cleared before the not-found
 * return or after a completed load, and user and costing rights are applied again at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using System.Timers;

namespace MiraLin
{
    public partial class ctrlInventoryDetails : DevExpress.XtraEditors.XtraUserControl
    {
        #region Variables
        private MelvinixDataLib.AuditTrail Loging = new MelvinixDataLib.AuditTrail();
        public MelvinixDataLib.Inventory NewItem = new MelvinixDataLib.Inventory(); public MelvinixDataLib.InventoryWarehouse NewWHItem = new MelvinixDataLib.InventoryWarehouse();
        /// <summary>
        /// CurrentItem is replaced on every LoadInvDetail call by the entity bound to bsDetails, or
        /// by null when nothing matches.
        /// </summary>
        public MelvinixDataLib.Inventory CurrentItem = new MelvinixDataLib.Inventory(); public MelvinixDataLib.InventoryWarehouse CurrentWHItem = new MelvinixDataLib.InventoryWarehouse();
        /// <summary>
        /// db is recreated on each LoadInvDetail call, so the bound item, its warehouse rows and
        /// its serial numbers all come from the context made for that call.
        /// </summary>
        public MelvinixDataLib.MelvinixDataContext db = new MelvinixDataLib.MelvinixDataContext();
        public MelvinixDataLib.MelvinixDataContext FDBAss = new MelvinixDataLib.MelvinixDataContext();
        public string ThisUser = melvinix.PubClass.PUserName;
        public string Division = "*";
        public string IGroup = "*";
        public string IType = "*";
        public string IBrand = "*";
        public bool SelectRequired = false;
        public string Itemcode = "";
        /// <summary>
        /// Defaults to true until Load reads the financial setting; it decides whether the three
        /// price labels read INCL or EXCL.
        /// </summary>
        public bool TaxInclusiveRetail = true;
        /// <summary>
        /// The history, serial and back-order controls are built once with the form and reused;
        /// LoadInvDetail only docks them, reloads them for the current part number and adds one to
        /// its panel.
        /// </summary>
        private ctrlInvPOHistory POHistCTL = new ctrlInvPOHistory();
        private ctrlInvGRVHistory GRVHistCTL = new ctrlInvGRVHistory();
        private ctrlInvInvoiceHistory InvHistCTL = new ctrlInvInvoiceHistory();
        private ctrlInvCreditHistory CredHistCTL = new ctrlInvCreditHistory();
        private ctrlInvCCVHistory CCVHistCTL = new ctrlInvCCVHistory();
        private ctrlInvIBTHistory IBTHistCTL = new ctrlInvIBTHistory();
        private ctrlInvAuditTrail AuditTRCTL = new ctrlInvAuditTrail();
        private ctrlInvAdjustmentHistory AdjustCTL = new ctrlInvAdjustmentHistory();
        private ctrlInvSerialNumbers SerNoCTL = new ctrlInvSerialNumbers();
        private ctrlInventBO InvBOCTL = new ctrlInventBO();
        private List<Inventories.ItemStatisticsList> ItemStatList = new List<Inventories.ItemStatisticsList>();
        private List<MelvinixAccount.Classes.TaxTypes.TaxType> TaxTypeList = new List<MelvinixAccount.Classes.TaxTypes.TaxType>();
        private List<MiraLin.Classes.SupplierClass.SupplierList> SuppList = new List<MiraLin.Classes.SupplierClass.SupplierList>();
        private melvinix.LabelSettings ThisPar = new melvinix.LabelSettings();
        private UserControls.ctrlItemScanLine ISL = new UserControls.ctrlItemScanLine();
        private MelvinixDataLib.InventoryDLLINQ.ItemScannedLine ISCLine = new MelvinixDataLib.InventoryDLLINQ.ItemScannedLine();
        private List<MelvinixDataLib.InventoryAssembly> AssemblyList = new List<MelvinixDataLib.InventoryAssembly>();
        private MelvinixDataLib.InventoryAssembly AssemblyItem = new MelvinixDataLib.InventoryAssembly();
        private List<Inventories.ItemGroup> lstGroups = new List<Inventories.ItemGroup>();
        private List<Inventories.ItemType> lstTypes = new List<Inventories.ItemType>();
        private List<Inventories.ItemCategories> lstBrands = new List<Inventories.ItemCategories>();
        private List<MelvinixDataLib.FACalibre> lstAltCalibres = new List<MelvinixDataLib.FACalibre>();
        private List<Inventories.ItemAltModel> lstAltModel = new List<Inventories.ItemAltModel>();
        private List<Inventories.ItemAltAction> lstAltAction = new List<Inventories.ItemAltAction>();
        private List<MelvinixDataLib.FAType> lstAltFATypes = new List<MelvinixDataLib.FAType>();
        private List<Inventories.ChartDataPoint> DataPointsBought = new List<Inventories.ChartDataPoint>();
        private List<Inventories.ChartDataPoint> DataPointsSold = new List<Inventories.ChartDataPoint>();
        #endregion
        /// <summary>
        /// Wires the binding source's item-changed event, select-all-on-focus for the six cost and
        /// price editors, and the enabled-changed event of the scan line text box.
        /// </summary>
        public ctrlInventoryDetails()
        {
            InitializeComponent();
            this.bsDetails.CurrencyManager.ItemChanged += new ItemChangedEventHandler(CurrencyManager_ItemChanged);
            this.txtStandardCost.GotFocus += new EventHandler(txtStandardCost_GotFocus);
            this.txtLastReceivedCost.GotFocus += new EventHandler(txtLastReceivedCost_GotFocus);
            this.txtSpecialPrice.GotFocus += new EventHandler(txtSpecialPrice_GotFocus);
            this.txtRetailPrice.GotFocus += new EventHandler(txtRetailPrice_GotFocus);
            this.txtWebPrice.GotFocus += new EventHandler(txtWebPrice_GotFocus);
            this.txtWholesalePrice.GotFocus += new EventHandler(txtWholesalePrice_GotFocus);
            this.ISL.txtScanLine.EnabledChanged += new EventHandler(txtScanLine_EnabledChanged);
        }
        #region Textbox Number Select
        /// <summary>
        /// Each of the six GotFocus handlers selects the whole value, so typing replaces the figure
        /// instead of inserting digits into it; the cast with 'as' relies on these handlers being
        /// attached only to TextEdit editors in the constructor.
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
        #endregion
        #region Item Details
        /// <summary>
        /// Runs one-time setup for the control: settings, lookup lists, starting button and tab
        /// state, chart series mapping and the background worker.
        /// </summary>
        private void ctrlInventoryDetails_Load(object sender, EventArgs e)
        {
            // The label settings context is disposed right after the first row is read;
            // FirstOrDefault leaves ThisPar null when the table has no rows.
            using (melvinix.MainLINQDataContext FDB = new melvinix.MainLINQDataContext())
            {
                ThisPar = FDB.LabelSettings.Select(P => P).FirstOrDefault(); 
            }
            TaxInclusiveRetail = MelvinixDataLib.FinancialDLLinq.GetRetailPriceInclusive();
            lblInc.Text = TaxInclusiveRetail ? "INCL" : "EXCL";
            lblInclECOMM.Text = TaxInclusiveRetail ? "INCL" : "EXCL";
            lblInclSpecial.Text = TaxInclusiveRetail ? "INCL" : "EXCL";
            TaxTypeList = melvinix.PubClass.MyTaxTypes;
            bsTaxType.DataSource = TaxTypeList;
            SuppList = MiraLin.Classes.SupplierClass.GetSupplierListAll();
            bsSupplierList.DataSource = SuppList;
            // The control starts with Update shown and Save hidden, which is the state for editing
            // an existing item.
            btnUpdate.Visible = true;
            btnSave.Visible = false;
            // Serial number, assembly and alias tabs start hidden; LoadInvDetail shows each one
            // from its matching check box.
            this.tabSerialNo.PageVisible = false;
            this.tabAssembly.PageVisible = false;
            this.tabAliases.PageVisible = false;
            SetUserRights();
            // Both series read their argument from a member named "Arg" and a numeric value from a
            // member named "Value" on whatever objects are bound to them.
            this.chartStats.Series[0].ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Auto;
            this.chartStats.Series[0].ArgumentDataMember = "Arg";
            this.chartStats.Series[0].ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            this.chartStats.Series[0].ValueDataMembers.AddRange(new string[] { "Value" });
            this.chartStats.Series[1].ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Auto;
            this.chartStats.Series[1].ArgumentDataMember = "Arg";
            this.chartStats.Series[1].ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            this.chartStats.Series[1].ValueDataMembers.AddRange(new string[] { "Value" });
            if(!MelvinixDataLib.Parameters.EnableAverageCost())
            {
            }
            // The IsBusy check is needed because BackgroundWorker.RunWorkerAsync throws
            // InvalidOperationException while the worker is already running.
            if(!bgwGTB.IsBusy)
            {
                bgwGTB.RunWorkerAsync();
            }
            this.SetCostingRights(); 
            // The aliases check box is shown only when aliases are enabled in the data layer.
            this.chkAliases.Visible = MelvinixDataLib.InventoryDLLINQ.IsAliasesEnabled();
        }
        /// <summary>
        /// Binds the item with the given part number, or the one matching Barcode when
        /// InventoryByBarcode is set, and then refreshes every panel that depends on it. Any
        /// exception is shown in an error box and is not rethrown.
        /// </summary>
        public void LoadInvDetail(string Partnumber)
        {
            try
            {
            
                // ItemChanged is reset and IsLoadingNewItem stays true until the bindings and
                // visibility below are set.
                this.tmrGP.Enabled = true;
                this.ItemChanged = false;
                this.IsLoadingNewItem = true;
                db = new MelvinixDataLib.MelvinixDataContext();
                if (InventoryByBarcode)
                {
                    // The barcode match trims and uppercases both sides, but the part number match
                    // below only uppercases. For example, a stored barcode "ab12 " matches a
                    // search for "AB12", while a stored part number "ab12 " would not match
                    // "AB12".
                    this.bsDetails.DataSource = db.Inventories.Where(T => T.Barcode.ToUpper().Trim() == Barcode.ToUpper().Trim()).FirstOrDefault();
                }
                else
                {
                    // _Partnumber is the key that the history, back-order and serial controls load
                    // from.
                    this._Partnumber = Partnumber;
                    this.bsDetails.DataSource = db.Inventories.Where(T => T.PartNumber.ToUpper() == Partnumber.ToUpper()).FirstOrDefault();
                }
                this.CurrentItem = new MelvinixDataLib.Inventory();
                // Current is the single entity given to the binding source, or null when
                // FirstOrDefault found no match.
                this.CurrentItem = (MelvinixDataLib.Inventory)bsDetails.Current;
                if (this.CurrentItem == null)
                {
                    this.IsLoadingNewItem = false;
                    XtraMessageBox.Show("No inventory item matches " + (this.InventoryByBarcode ? Barcode : Partnumber) + ".", "Error Loading Item", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // On a barcode lookup, both the field and the parameter take the found item's part
                // number, so the warehouse, serial and history queries below key on part number.
                if (this.InventoryByBarcode)
                {
                    this._Partnumber = this.CurrentItem.PartNumber;
                    Partnumber = this.CurrentItem.PartNumber;
                }
                // The warehouse query is deferred and runs when the binding source enumerates it.
                this.bsWarehouse.DataSource = db.InventoryWarehouses.Where(T => T.PartNumber.ToUpper() == Partnumber.ToUpper());
                for (int i = 0; i < this.pnlHistory.Controls.Count; i++)
                {
                    this.pnlHistory.Controls.RemoveAt(i);
                }
                // LastIndex picks one of eight history views: 0 PO, 1 GRV, 2 invoice, 3 credit, 4
                // CCV, 5 IBT, 6 adjustment, 7 audit trail. Any other value adds no history
                // control.
                switch (this.LastIndex)
                {
                    case 0:
                        {
                            this.POHistCTL.Dock = DockStyle.Fill;
                            this.POHistCTL.LoadHistory(this._Partnumber);
                            this.pnlHistory.Controls.Add(this.POHistCTL);
                            break;
                        }
                    case 1:
                        {
                            this.GRVHistCTL.Dock = DockStyle.Fill;
                            this.GRVHistCTL.LoadHistory(this._Partnumber);
                            this.pnlHistory.Controls.Add(this.GRVHistCTL);
                            break;
                        }
                    case 2:
                        {
                            this.InvHistCTL.Dock = DockStyle.Fill;
                            this.InvHistCTL.LoadHistory(this._Partnumber);
                            this.pnlHistory.Controls.Add(this.InvHistCTL);
                            break;
                        }
                    case 3:
                        {
                            this.CredHistCTL.Dock = DockStyle.Fill;
                            this.CredHistCTL.LoadHistory(this._Partnumber);
                            this.pnlHistory.Controls.Add(this.CredHistCTL);
                            break;
                        }
                    case 4:
                        {
                            this.CCVHistCTL.Dock = DockStyle.Fill;
                            this.CCVHistCTL.LoadHistory(this._Partnumber);
                            this.pnlHistory.Controls.Add(this.CCVHistCTL);
                            break;
                        }
                    case 5:
                        {
                            this.IBTHistCTL.Dock = DockStyle.Fill;
                            this.IBTHistCTL.LoadHistory(this._Partnumber);
                            this.pnlHistory.Controls.Add(this.IBTHistCTL);
                            break;
                        }
                    case 6:
                        {
                            this.AdjustCTL.Dock = DockStyle.Fill;
                            this.AdjustCTL.LoadHistory(this._Partnumber);
                            this.pnlHistory.Controls.Add(this.AdjustCTL);
                            break;
                        }
                    case 7:
                        {
                            this.AuditTRCTL.Dock = DockStyle.Fill;
                            this.AuditTRCTL.LoadHistory(this._Partnumber);
                            this.pnlHistory.Controls.Add(this.AuditTRCTL);
                            break;
                        }
                }
                // Each optional tab follows its check box as it stands after the item was bound.
                this.tabSerialNo.PageVisible = chkSerial.Checked;
                this.tabAssembly.PageVisible = chkAssembly.Checked;
                this.tabAliases.PageVisible = chkAliases.Checked;
                // The label printing tab control appears when the item is serialised or aliases
                // are checked.
                this.xtPrintSerAliasLabels.Visible = CurrentItem.Serialised.Value || chkAliases.Checked;
                if (CurrentItem.Serialised.Value)
                {
                    // Only serial numbers whose Objecttype is neither DISPATCHED nor INVOICE are
                    // listed, and ToList runs the query now.
                    this.bsInventorySerialNumber.DataSource = db.InventorySerialNumbers.Where(T => T.PartNumber.ToUpper() == Partnumber.ToUpper() && T.Objecttype != "DISPATCHED" && T.Objecttype != "INVOICE").ToList();
                    this.xtPrintSerAliasLabels.SelectedTabPageIndex = 0;
                    this.gpSerialLabels.Visible = CurrentItem.Serialised.Value;
                    // In this branch the item is serialised, so the plain print button is always
                    // hidden and printing goes through the serial label group.
                    this.btnPrintLabels.Visible = CurrentItem.Serialised.Value ? false : true;
                }
                else
                {
                    this.btnPrintLabels.Visible = true;
                }
                // When aliases are checked, the alias page (index 1) is selected, which overrides
                // the serial page chosen above for an item that has both.
                if (chkAliases.Checked)
                {
                    this.xtPrintSerAliasLabels.SelectedTabPageIndex = 1;
                }
                LoadWarehouses();
                for (int i = 0; i < this.pnlSerialNo.Controls.Count; i++)
                {
                    this.pnlSerialNo.Controls.RemoveAt(i);
                }
                for (int i = 0; i < this.pnlBackOrders.Controls.Count; i++)
                {
                    this.pnlBackOrders.Controls.RemoveAt(i);
                }
                // Only the open tab is filled now: 1 aliases, 2 gross profit and markup, 7 chart,
                // 8 back orders, 10 serial numbers. Indexes 3, 6, 12 and any others load nothing
                // here.
                switch (this.tcInventory.SelectedTabPageIndex)
                {
                    case 1:
                        {
                            LoadAliases();
                            break;
                        }
                    case 2:
                        {
                            CalcGPMU();
                            break;
                        }
                    case 3:
                        {
                            break;
                        }
                    case 6:
                        {

                            break;
                        }
                    case 7:
                        {
                            SetUpChart();
                            break;
                        }
                    case 8:
                        {
                            this.InvBOCTL.Dock = DockStyle.Fill;
                            this.InvBOCTL.LoadBackOrders(this._Partnumber);
                            this.pnlBackOrders.Controls.Add(this.InvBOCTL);
                            break;
                        }
                    case 10:
                        {
                            this.SerNoCTL.Dock = DockStyle.Fill;
                            this.SerNoCTL.LoadSerialNumber(this._Partnumber);
                            this.pnlSerialNo.Controls.Add(this.SerNoCTL);
                            break;
                        }
                    case 12:
                        {
                            break;
                        }
                }
                // The group is trimmed and uppercased, but the value returned for the firearms
                // group is compared as is. For example, a group stored as " rifle " would match
                // only if that value is "RIFLE".
                if (CurrentItem.InventoryGroup.ToUpper().Trim() == MelvinixDataLib.FirearmsDL.GetFirearmsInventoryGroup())
                {
                    LoadCalibres(CurrentItem.InventoryType);
                    this.cmbItemCalibre.Visible = true;
                    this.lblCalibre.Visible = true;
                    this.cmbItemAction.Visible = true;
                    this.lblAction.Visible = true;
                    this.lblModel.Visible = true;
                    this.cmbItemModel.Visible = true;
                    this.leFAType.Visible = true;
                    this.cmbItemType.Visible = false;
                    // A firearm is marked serialised on the bound entity in memory; nothing in
                    // this method saves it.
                    CurrentItem.Serialised = true;
                }
                else if (CurrentItem.InventoryGroup.ToUpper().Trim() == "AMMUNITION")
                {
                    // Ammunition shows calibre and item type, but hides action, model and, in the
                    // end, the FA type lookup.
                    this.cmbItemCalibre.Visible = true;
                    this.lblCalibre.Visible = true;
                    this.cmbItemAction.Visible = false;
                    this.lblAction.Visible = false;
                    this.lblModel.Visible = false;
                    this.cmbItemModel.Visible = false;
                    this.leFAType.Visible = true;
                    this.leFAType.Visible = false;
                    this.cmbItemType.Visible = true;
                }
                else
                {
                    // All other groups hide every firearm field and show the normal item type box.
                    this.cmbItemCalibre.Visible = false;
                    this.lblCalibre.Visible = false;
                    this.cmbItemAction.Visible = false;
                    this.lblAction.Visible = false;
                    this.lblModel.Visible = false;
                    this.cmbItemModel.Visible = false;
                    this.leFAType.Visible = false;
                    this.cmbItemType.Visible = true;
                }
                // The flag is cleared only after the bindings and visibility are set, and rights
                // are applied again last so they take effect over the visibility set above.
                this.IsLoadingNewItem = false;
                SetUserRights();
                SetCostingRights();
            }
            catch (Exception _Ex)
            {
                // Only the exception message is shown; there is no retry or rollback of the
                // bindings made before the failure.
                XtraMessageBox.Show(_Ex.Message.ToString(), "Error Loading Item", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
