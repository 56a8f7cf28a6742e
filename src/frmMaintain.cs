/*
 * Hosts one of four maintenance modes (customers, suppliers, inventory or supplier payments),
 * chosen by the IsCustomer, IsSupplier, IsInventory or IsSupplierPayment flag the caller sets
 * before showing the form. The constructor wires every child control's buttons and lists to
 * handlers here once, and frmMaintain_Load then docks the list control for the chosen mode into
 * pnlControlList and its detail control into pnlDetails, adding the inventory filter strip only in
 * inventory mode. List selections copy the chosen key into CustNumber, SupplierNumber or ItemCode
 * and ask the detail control to load it, while IsNew blocks those loads during an unsaved customer
 * or supplier entry. Select buttons publish the choice to melvinix.PubClass and close the form, so
 * the caller reads the result after ShowDialog returns.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using MiraLin.Classes;
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace MiraLin;
public partial class frmMaintain : XtraForm, IMaintainForm {
   
    //Connect to LINQ database engine
    public MelvinixDataContext db = new ();
    #region Inventory
    /// <summary>
    /// Mode flags read only by frmMaintain_Load; each true flag docks its own controls, and the
    /// sections run in order customer, supplier, inventory, payment.
    /// </summary>
    public bool IsInventory;
    public bool IsCustomer;
    public bool IsSupplier;
    public bool IsSupplierPayment;
    public bool SelectRequired;
    public bool ItemSelected;
    public bool IsDeleted;
    public string Group = "*";
    public string Type = "*";
    public string Category = "*";
    public string SearchText = string.Empty;
    /// <summary>
    /// The This* values hold the current text of the four filter combos, where "*" stands for no
    /// filter; adding an inventory item is refused while ThisDivision is still "*".
    /// </summary>
    public string ThisDivision = "*";
    public string ThisGroup = "*";
    public string ThisType = "*";
    public string ThisCategory = "*";
    public bool SearchPartNumber;
    public bool SearchBarcode;
    public bool SearchDescription;
    public bool IsFromMaint;
    public bool IsExternal;
    /// <summary>
    /// True while a new customer or supplier is being entered; the list selection handlers skip
    /// loading details while it is set, and the close buttons ask for confirmation instead of
    /// closing at once.
    /// </summary>
    public bool IsNew;
    public string Div;
    //Connect to LINQ database engine
    public MelvinixDataContext DB = new ();
    //
    List<Inventories.ItemGroup> lstGroups = new ();
    /// <summary>
    /// These lists, together with lstGroups, are filled by LoadC on the worker thread and copied
    /// into the detail control's combos by bgwGTB_RunWorkerCompleted, so the controls are touched
    /// only back on the UI thread.
    /// </summary>
    List<Inventories.ItemType> lstTypes = new ();
    List<Inventories.ItemCategories> lstBrands = new ();
    List<FACalibre> lstAltCalibres = new ();
    List<Inventories.ItemAltModel> lstAltModel = new ();
    List<Inventories.ItemAltAction> lstAltAction = new ();

    //Inventory
    ctrlInventoryList InvListCTL = new ();
    ctrlInventoryDetails InvDetailCTL = new ();
    /// <summary>
    /// InvDGTB carries the division, group, type and brand combos; their Closed events reload the
    /// inventory list through LoadInvList.
    /// </summary>
    ctrInvDGTB InvDGTB = new ();
    #endregion
    #region Customers
    /// <summary>
    /// CustDetailCTL is given a reference to CustListCTL in frmMaintain_Load, so both must exist
    /// before the form loads, which these field initializers ensure.
    /// </summary>
    public ctrlCustomerList CustListCTL = new ();
    public ctrlCustomerDetail CustDetailCTL = new ();
    #endregion
    #region Suppliers
    ctrlSupplierList SupListCTL = new ();
    ctrlSupplierDetail SupDetailCTl = new ();
    #endregion
    #region
    /// <summary>
    /// Payment mode pairs a supplier list with the invoice view; IsInternational is pushed into
    /// both before each load.
    /// </summary>
    ctrlSupplierLisPayments SupListPMTCTL = new ();
    ctrlSupplierPayments SuppPayments = new ();
    #endregion
    public string _currentFile;
    public string Division;
    public int Discontinued;
    public byte[] MainPic;
    /// <summary>
    /// CustNumber, SupplierNumber and ItemCode hold the last selected key and stay readable on the
    /// form after it closes.
    /// </summary>
    public string CustNumber;
    public string SupplierNumber;
    public string ItemCode;
    /// <summary>
    /// Toggled by the payment list's radio group: index 0 gives false and index 1 gives true.
    /// </summary>
    bool IsInternational;

    /// <summary>
    /// The explicit IMaintainForm members map onto the public fields, so a caller holding only the
    /// interface can choose customer or supplier mode, set SelectRequired and read back the
    /// selected numbers; inventory and payment modes are set only through the concrete class.
    /// </summary>
    bool IMaintainForm.IsCustomer {
        get { return IsCustomer; }
        set { IsCustomer = value; }
    }
    bool IMaintainForm.IsSupplier {
        get { return IsSupplier; }
        set { IsSupplier = value; }
    }
    bool IMaintainForm.SelectRequired {
        get { return SelectRequired; }
        set { SelectRequired = value; }
    }
    string IMaintainForm.CustNumber {
        get { return CustNumber; }
        set { CustNumber = value; }
    }
    string IMaintainForm.SupplierNumber {
        get { return SupplierNumber; }
        set { SupplierNumber = value; }
    }
    /// <summary>
    /// Forwards to the base form so interface callers get the normal modal dialog and its
    /// DialogResult.
    /// </summary>
    DialogResult IMaintainForm.ShowDialog() {
        return base.ShowDialog();
    }

    /// <summary>
    /// Handlers for every mode are attached here whatever mode is later chosen; controls that are
    /// never docked simply never raise them.
    /// </summary>
    public frmMaintain() {
        InitializeComponent();
        //Events
        #region Customers
        CustListCTL.btnCloseCustForm.Click += btnCloseCustForm_Click;
        CustListCTL.lstCustomers.SelectedIndexChanged += lstCustomers_SelectedIndexChanged;
        CustListCTL.btnSelectCust.Click += btnSelectCust_Click;
        CustListCTL.btnAdd.Click += btnAddCust_Click;
        CustListCTL.btnCancelAdd.Click += btnCancelAddCust_Click;
        CustDetailCTL.btnSave.Click += btnSaveNewCust_Click;
        #endregion
        #region Suppliers
        SupListCTL.btnCloseSupForm.Click += btnCloseSupForm_Click;
        SupListCTL.lstSuppliers.SelectedIndexChanged += lstSuppliers_SelectedIndexChanged;
        SupListCTL.btnSelectSupplier.Click += btnSelectSupplier_Click;
        SupListCTL.btnAdd.Click += btnAdd_Click;
        SupListCTL.btnCancelAdd.Click += btnCancelAdd_Click;
        SupListCTL.btnDelete.Click += btnDeleteSupp_Click;
        SupDetailCTl.btnSave.Click += btnSaveNewSupp_Click;
        #endregion
        #region SuppliersPmt
        SupListPMTCTL.btnCloseSupForm.Click += btnCloseSupPmtForm_Click;
        SupListPMTCTL.lstSuppliers.SelectedIndexChanged += lstSuppliersPmt_SelectedIndexChanged;
        SupListPMTCTL.rGroupInternational.SelectedIndexChanged += rGroupInternationalPM_SelectedIndexChanged;
        #endregion
        #region Inventory
        InvListCTL.btnCloseInvForm.Click += btnCloseInvForm_Click;
        InvListCTL.btnAdd.Click += btnAddInvList_Click;
        InvDetailCTL.btnDuplicateAddNew.Click += btnDuplicateAddNew_Click;
        InvListCTL.btnCancelAdd.Click += btnCancelAddInv_Click;
        InvDetailCTL.btnSave.Click += btnSaveInvDetail_Click;
        InvListCTL.btnSelectItem.Click += btnSelectItem_Click;
        InvDGTB.cmbDivisions.Closed += cmbDivisions_Closed;
        InvDGTB.cmbGroups.Closed += cmbGroups_Closed;
        InvDGTB.cmbTypes.Closed += cmbTypes_Closed;
        InvDGTB.cmbBrands.Closed += cmbBrands_Closed;
        InvListCTL.lstInventory.SelectedIndexChanged += lstInventory_SelectedIndexChanged;
        #endregion
    }
    /// <summary>
    /// Runs once when the form is shown, so the mode flags and SelectRequired must be set before
    /// ShowDialog. Collapsing Panel1 of splitInventory hides the 33-pixel strip holding
    /// pnlInventory, which only inventory mode fills.
    /// </summary>
    private void frmMaintain_Load(object? sender, EventArgs e) {
        if (IsCustomer) {
            MelvinixDataLib.Customers.RemoveDuplicateCustomers();
            for (int i = 0; i < pnlInventory.Controls.Count; i++) { pnlInventory.Controls.RemoveAt(i); }
            for (int i = 0; i < pnlDetails.Controls.Count; i++) { pnlDetails.Controls.RemoveAt(i); }
            for (int i = 0; i < pnlControlList.Controls.Count; i++) { pnlControlList.Controls.RemoveAt(i); }
            splitInventory.CollapsePanel = SplitCollapsePanel.Panel1;
            splitInventory.Collapsed = true;
            #region
            CustListCTL.Dock = DockStyle.Fill;
            // SelectRequired is copied into the list and detail controls so they see the caller's
            // choice; changing the form field after Load does not reach them.
            CustListCTL.SelectRequired = SelectRequired;
            pnlControlList.Controls.Add(CustListCTL);
            CustDetailCTL.Dock = DockStyle.Fill;
            CustDetailCTL.CustListCTL = CustListCTL;
            CustDetailCTL.SelectRequired = SelectRequired;
            pnlDetails.Controls.Add(CustDetailCTL);
            #endregion
        }
        if (IsSupplier) {
            for (int i = 0; i < pnlInventory.Controls.Count; i++) { pnlInventory.Controls.RemoveAt(i); }
            for (int i = 0; i < pnlDetails.Controls.Count; i++) { pnlDetails.Controls.RemoveAt(i); }
            for (int i = 0; i < pnlControlList.Controls.Count; i++) { pnlControlList.Controls.RemoveAt(i); }
            splitInventory.CollapsePanel = SplitCollapsePanel.Panel1;
            splitInventory.Collapsed = true;
            SupListCTL.SelectRequired = SelectRequired;
            SupListCTL.Dock = DockStyle.Fill;
            pnlControlList.Controls.Add(SupListCTL);
            SupDetailCTl.Dock = DockStyle.Fill;
            pnlDetails.Controls.Add(SupDetailCTl);
        }
        // Inventory mode keeps the top strip open for the filter combos and hides the labour parts
        // of the list and detail controls.
        if (IsInventory) {
            for (int i = 0; i < pnlInventory.Controls.Count; i++) { pnlInventory.Controls.RemoveAt(i); }
            for (int i = 0; i < pnlDetails.Controls.Count; i++) { pnlDetails.Controls.RemoveAt(i); }
            for (int i = 0; i < pnlControlList.Controls.Count; i++) { pnlControlList.Controls.RemoveAt(i); }
            InvDGTB.Dock = DockStyle.Fill;
            InvDGTB.IsInventory = true;
            pnlInventory.Controls.Add(InvDGTB);
            //
            InvListCTL.splitContainLabour.CollapsePanel = SplitCollapsePanel.Panel1;
            InvListCTL.splitContainLabour.Collapsed = true;
            InvListCTL.Dock = DockStyle.Fill;
            // The list starts on ThisDivision, which is "*" unless the caller set it before
            // showing the form.
            InvListCTL.Division = ThisDivision;
            InvListCTL.IsFromMaint = IsFromMaint;
            InvListCTL.SelectRequired = SelectRequired;
            pnlControlList.Controls.Add(InvListCTL);
            //
            InvDetailCTL.Dock = DockStyle.Fill;
            InvDetailCTL.pnlLabourItems.Visible = false;
            pnlDetails.Controls.Add(InvDetailCTL);
        }
        if (IsSupplierPayment) {
            for (int i = 0; i < pnlInventory.Controls.Count; i++) { pnlInventory.Controls.RemoveAt(i); }
            for (int i = 0; i < pnlDetails.Controls.Count; i++) { pnlDetails.Controls.RemoveAt(i); }
            for (int i = 0; i < pnlControlList.Controls.Count; i++) { pnlControlList.Controls.RemoveAt(i); }
            splitInventory.CollapsePanel = SplitCollapsePanel.Panel1;
            splitInventory.Collapsed = true;
            // Payment mode narrows the list side from the designer's 266 pixels to 230 and opens
            // maximized with the control box shown.
            scVertical.SplitterPosition = 230;
            ControlBox = true;
            WindowState = FormWindowState.Maximized;
            SupListPMTCTL.Dock = DockStyle.Fill;
            pnlControlList.Controls.Add(SupListPMTCTL);
            SuppPayments.Dock = DockStyle.Fill;
            pnlDetails.Controls.Add(SuppPayments);
        }
    }
    /// <summary>
    /// ItemCode already holds the code set by lstInventory_SelectedIndexChanged, so closing is all
    /// that is needed for the caller to read it.
    /// </summary>
    private void btnSelectItem_Click(object sender,EventArgs e) {
        Close();
        Dispose();
    }
    /// <summary>
    /// Adding needs a concrete warehouse: with "*" selected the user is told to pick one and
    /// nothing changes. On success the Add button is swapped for Cancel until the item is saved or
    /// the add is cancelled.
    /// </summary>
    private void btnAddInvList_Click(object? sender,EventArgs e) {
        if (XtraMessageBox.Show("Continue to add a new Item to the Inventory?",
            "New Inventory Item",
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Warning) == DialogResult.Yes) {
            ThisDivision = InvDGTB.cmbDivisions.SelectedItem.ToString();
            if (ThisDivision == "*") {//warhouse must be selected
                XtraMessageBox.Show("Please select a Warehouse to add this item to",
                    "Select Warehouse",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            InvListCTL.btnCancelAdd.Visible = true;
            InvListCTL.btnAdd.Visible = false;
            InvDetailCTL.Division = ThisDivision;
            InvDetailCTL.AddNewItem();
        }
    }
    /// <summary>
    /// Same flow as btnAddInvList_Click, but the detail control starts a duplicate of the loaded
    /// item instead of an empty one.
    /// </summary>
    private void btnDuplicateAddNew_Click(object? sender,EventArgs e) {
        if (XtraMessageBox.Show("Continue to add a new Duplicate Item to the Inventory?",
            "New Duplicate Inventory Item",
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Warning) == DialogResult.Yes) {
            ThisDivision = InvDGTB.cmbDivisions.SelectedItem.ToString();
            if (ThisDivision == "*") {//warhouse must be selected
                XtraMessageBox.Show("Please select a Warehouse to add this item to",
                    "Select Warehouse",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            InvListCTL.btnCancelAdd.Visible = true;
            InvListCTL.btnAdd.Visible = false;
            InvDetailCTL.Division = ThisDivision;
            InvDetailCTL.AddDuplicateItem();
        }
    }
    /// <summary>
    /// Restores the Add button and lets the detail control discard the unsaved item; answering No
    /// leaves the item being entered untouched.
    /// </summary>
    private void btnCancelAddInv_Click(object? sender,EventArgs e) {
        if (XtraMessageBox.Show("Cancel Add New Item?",
            "New Inventory Item",
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Warning) == DialogResult.Yes) {
            InvListCTL.btnCancelAdd.Visible = false;
            InvListCTL.btnAdd.Visible = true;
            InvDetailCTL.CancelAddNewInventoryItem();
        }
    }
    /// <summary>
    /// Shares the Save click with the detail control and acts only when InvDetailCTL.Saved is true;
    /// otherwise nothing happens here.
    /// </summary>
    private void btnSaveInvDetail_Click(object? sender,EventArgs e) {
        if (InvDetailCTL.Saved) {
            XtraMessageBox.Show("Item Saved",
                "Save Successfull",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
            InvListCTL.btnCancelAdd.Visible = false;
            InvListCTL.btnAdd.Visible = true;

            //Get Back selected Division
            ThisDivision = InvDGTB.cmbDivisions.SelectedItem.ToString();
            ThisType = InvDGTB.cmbTypes.SelectedItem.ToString();
            ThisGroup = InvDGTB.cmbGroups.SelectedItem.ToString();
            ThisCategory = InvDGTB.cmbBrands.SelectedItem.ToString();
            InvListCTL.LoadInvList(ThisDivision, ThisGroup, ThisType, ThisCategory);
            InvListCTL.PartNumber = InvDetailCTL._Partnumber;
            InvListCTL.FilterList(InvListCTL.OptionIndex);
        }
    }
    private byte[] ReadFile(string sPath) {
        //Open file for reading
        FileInfo info = new (sPath);

        //Get file length
        long lngLen = info.Length;
        using FileStream fs = new (sPath,FileMode.Open,FileAccess.Read);

        //Read file 
        using BinaryReader br = new (fs);
        byte[] bytImage = br.ReadBytes((int)lngLen);

        return bytImage;
    }
    private void btnCloseFormInvListCTL_Click(object? sender,EventArgs e) {
        GC.Collect();
        Dispose();
        Close();
    }
    private void btnCloseInvDetailCTL_Click(object? sender,EventArgs e) {
        Dispose();
        Close();
    }
    private void btnCloseInvForm_Click(object sender, EventArgs e) {
        Dispose();
        Close();
    }
    /// <summary>
    /// Each filter combo reloads the list when its dropdown closes, whether or not the value
    /// changed.
    /// </summary>
    private void cmbDivisions_Closed(object? sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e) {
        LoadInvList();
    }
    private void cmbGroups_Closed(object? sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e) {
        LoadInvList();
    }
    private void cmbTypes_Closed(object? sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e) {
        LoadInvList();
    }
    private void cmbBrands_Closed(object? sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e) {
        LoadInvList();
    }
    /// <summary>
    /// Reads all four combos, reloads the list with them and copies the same values into the detail
    /// control, keeping list and detail on one division, group, type and brand.
    /// </summary>
    private void LoadInvList() {
        ThisDivision = InvDGTB.cmbDivisions.SelectedItem.ToString();
        ThisType = InvDGTB.cmbTypes.SelectedItem.ToString();
        ThisGroup = InvDGTB.cmbGroups.SelectedItem.ToString();
        ThisCategory = InvDGTB.cmbBrands.SelectedItem.ToString();

        InvListCTL.LoadInvList(ThisDivision, ThisGroup, ThisType, ThisCategory);
        InvDetailCTL.Division = ThisDivision;
        InvDetailCTL.IGroup = ThisGroup;
        InvDetailCTL.IType = ThisType;
        InvDetailCTL.IBrand = ThisCategory;
    }
    /// <summary>
    /// Loads details only when the change is not from a check action, and either no filtering is
    /// under way or the list is loading; for example, IsFiltering true with IsLoading false skips
    /// the load. A null SelectedValue also skips it.
    /// </summary>
    private void lstInventory_SelectedIndexChanged(object? sender, EventArgs e) {
        try {
            if (!InvListCTL.IsFromCheck) {
                if (!InvListCTL.IsFiltering || InvListCTL.IsLoading) {
                    if (InvListCTL.lstInventory.SelectedValue != null) {
                        ThisDivision = InvDGTB.cmbDivisions.SelectedItem.ToString();
                        string code = InvListCTL.lstInventory.SelectedValue.ToString();
                        InvDetailCTL.Division = this.ThisDivision;
                        InvDetailCTL.LoadInvDetail(code);
                        this.ItemCode = code;
                    }
                }
            }
        } catch (Exception) {
        }

    }
    /// <summary>
    /// Runs on a worker thread; whatever LoadC returns becomes e.Result for
    /// bgwGTB_RunWorkerCompleted.
    /// </summary>
    private void bgwGTB_DoWork(object? sender, System.ComponentModel.DoWorkEventArgs e) {
        BackgroundWorker worker = sender as BackgroundWorker;
        e.Result = LoadC(worker,e);
    }
    /// <summary>
    /// Honors a pending cancellation by setting e.Cancel before any query runs; otherwise the six
    /// lookup lists are replaced in turn. The returned value is always 0.
    /// </summary>
    private long LoadC(BackgroundWorker worker, DoWorkEventArgs e) {
        long rtr = 0;
        if ((worker.CancellationPending == true)) {
            e.Cancel = true;
        } else {
            //Group
            try {
                lstGroups = Inventories.GetItemGroup();
                //Type
                lstTypes = Inventories.GetItemType();
                //Brand
                lstBrands = Inventories.GetItemBrand();
                //Calibre
                lstAltCalibres = Inventories.GetItemAltCal();
                //Model
                lstAltModel = Inventories.GetItemAltModels();
                //Action
                lstAltAction = Inventories.GetItemAltActions();
            } catch (Exception) {
                // Rethrowing leaves the exception to the BackgroundWorker, which hands it to the
                // completed handler in e.Error.
                throw;
            }
        }
        return rtr;
    }
    /// <summary>
    /// Runs on the UI thread after LoadC. Each combo is cleared before refilling so repeated runs
    /// do not duplicate entries; calibres are bound through the binding source instead of copied.
    /// </summary>
    private void bgwGTB_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e) {
        if (e.Error != null) {
            XtraMessageBox.Show("The item lookups could not be loaded - " + e.Error.Message,
                                "Inventory Lookups",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
            return;
        }
        InvDetailCTL.cmbItemGroup.Properties.Items.Clear();
        foreach (Inventories.ItemGroup group in lstGroups) {
            InvDetailCTL.cmbItemGroup.Properties.Items.Add(group.Groups);
        }

        InvDetailCTL.cmbItemType.Properties.Items.Clear();
        foreach (Inventories.ItemType type in lstTypes) {
            InvDetailCTL.cmbItemType.Properties.Items.Add(type.Types);
        }

        InvDetailCTL.cmbItemBrand.Properties.Items.Clear();
        foreach (Inventories.ItemCategories category in lstBrands) {
            InvDetailCTL.cmbItemBrand.Properties.Items.Add(category.Brands);
        }

        InvDetailCTL.bsFACalibre.DataSource = lstAltCalibres;

        InvDetailCTL.cmbItemAction.Properties.Items.Clear();
        foreach (Inventories.ItemAltAction action in lstAltAction) {
            InvDetailCTL.cmbItemAction.Properties.Items.Add(action.Action);
        }

        InvDetailCTL.cmbItemModel.Properties.Items.Clear();
        foreach (Inventories.ItemAltModel model in lstAltModel) {
            InvDetailCTL.cmbItemModel.Properties.Items.Add(model.Model);
        }
    }

    #region Customers
    /// <summary>
    /// With no unsaved customer the form closes at once; otherwise a Yes cancels the new entry
    /// first, and No keeps the form open with the entry intact.
    /// </summary>
    private void btnCloseCustForm_Click(object? sender,EventArgs e) {
        if (!IsNew) {
            GC.Collect();
            Dispose();
            Close();
        } else {
            if (XtraMessageBox.Show("New Customer not Saved! Do you want to close without saving?",
             "New Customer",
             MessageBoxButtons.YesNo,
             MessageBoxIcon.Warning) == DialogResult.Yes) {
                CustListCTL.btnCancelAdd.Visible = false;
                CustListCTL.btnAdd.Visible = true;
                CustDetailCTL.CancellAddNewCust();
                GC.Collect();
                Dispose();
                Close();
            }
        }
    }
    /// <summary>
    /// Skips loading while the list is filtering, reacting to a check, or a new customer is being
    /// entered. A null SelectedValue throws on ToString and the catch leaves the detail pane as it
    /// was.
    /// </summary>
    private void lstCustomers_SelectedIndexChanged(object? sender,EventArgs e) {

        try {
            if (!CustListCTL.IsFromCheck) {
                if (!CustListCTL.IsFiltering && !IsNew) {
                    CustNumber = CustListCTL.lstCustomers.SelectedValue.ToString();
                    CustDetailCTL.LoadCust(CustNumber);
                }
            }
        } catch (Exception) {
        }
    }
    private void btnAddCust_Click(object? sender,EventArgs e) {
        if (XtraMessageBox.Show("Continue to add a new Customer?",
             "New Customer",
             MessageBoxButtons.YesNo,
             MessageBoxIcon.Warning) == DialogResult.Yes) {
            // IsNew is raised before AddNewCust so selection changes during the reset do not load
            // an existing customer over the blank entry.
            IsNew = true;
            CustListCTL.btnCancelAdd.Visible = true;
            CustListCTL.btnAdd.Visible = false;
            try {
                CustDetailCTL.AddNewCust();
            } catch (Exception ex) {
                XtraMessageBox.Show("The new customer could not be started - " + ex.Message,
                                    "New Customer",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
            }
            //
            IsNew = CustDetailCTL.IsNewCust;
            CustListCTL.btnCancelAdd.Visible = IsNew;
            CustListCTL.btnAdd.Visible = !IsNew;
        }
    }
    /// <summary>
    /// Clears IsNew before cancelling so the list can load customers again.
    /// </summary>
    private void btnCancelAddCust_Click(object? sender,EventArgs e) {
        if (XtraMessageBox.Show("Cancel Add New Customer?",
             "New Customer",
             MessageBoxButtons.YesNo,
             MessageBoxIcon.Warning) == DialogResult.Yes) {
            IsNew = false;
            CustListCTL.btnCancelAdd.Visible = false;
            CustListCTL.btnAdd.Visible = true;
            CustDetailCTL.CancellAddNewCust();
        }
    }
    /// <summary>
    /// Acts only after the detail control reports a successful save; the list gets the new number
    /// and the IsNewCustomer flag before it reloads.
    /// </summary>
    private void btnSaveNewCust_Click(object? sender,EventArgs e) {
        if (CustDetailCTL.NewCustSaved) {
            CustListCTL.btnCancelAdd.Visible = false;
            CustListCTL.btnAdd.Visible = true;
            CustListCTL.NewCustNumber = CustDetailCTL.NewCustNumber;
            CustListCTL.IsNewCustomer = true;
            IsNew = false;
            CustListCTL.LoadCustList();//reload the list so the new customer can be seen
        }
    }
    /// <summary>
    /// Publishes the customer id and number to melvinix.PubClass before the balance check, so a
    /// warning never stops the selection.
    /// </summary>
    private void btnSelectCust_Click(object? sender,EventArgs e) {
        melvinix.PubClass.CUSTId = Customers.GetCustID(CustNumber);
        melvinix.PubClass.CustNum = CustNumber;
        //Var check of customer account balances
        #region
        if (!Customers.GetCashAccountCust().Trim().Equals(CustNumber.Trim(),
            StringComparison.OrdinalIgnoreCase)) {//Dont check the cash account customer
            // Every customer but the cash account, matched after trimming and ignoring case, is
            // checked; only a positive balance warns, shown with the current culture's currency
            // format, e.g. 125.5 as "$125.50" under en-US. Zero or credit balances pass silently.
            double value = History.GetCustBalances(CustNumber.Trim());
            if (value > 0) {
                XtraMessageBox.Show("Customer's outstanding balance is " + value.ToString("C2"),
                    "Balance warning",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }
        #endregion
        GC.Collect();
        Dispose();
        Close();
    }
    #endregion
    #region Suppliers
    /// <summary>
    /// Unlike the customer list there is no filtering check; while IsNew is set the selection is
    /// ignored, and a null SelectedValue ends in the catch.
    /// </summary>
    private void lstSuppliers_SelectedIndexChanged(object? sender,EventArgs e) {
        try {
            if (!IsNew) {
                SupplierNumber = SupListCTL.lstSuppliers.SelectedValue.ToString();
                SupDetailCTl.LoadSupplier(SupplierNumber);
            }
        } catch (Exception) {
        }
    }
    /// <summary>
    /// ItemSelected false and SUPId 0 tell the caller that no supplier was chosen; the
    /// unsaved-entry prompt works as for customers.
    /// </summary>
    private void btnCloseSupForm_Click(object? sender,EventArgs e) {
        ItemSelected = false;
        if (!IsNew) {
            melvinix.PubClass.SUPId = 0; //close without selecting a supplier
            GC.Collect();
            Dispose();
            Close();
        } else {
            if (XtraMessageBox.Show("New Supplier not Saved! Do you want to close without saving?",
             "New Supplier",
             MessageBoxButtons.YesNo,
             MessageBoxIcon.Warning) == DialogResult.Yes) {
                SupListCTL.btnCancelAdd.Visible = false;
                SupListCTL.btnAdd.Visible = true;
                SupDetailCTl.CancelAddSupplier();
                melvinix.PubClass.SUPId = 0; //close without selecting a supplier
                GC.Collect();
                Dispose();
                Close();
            }
        }
    }
    /// <summary>
    /// IsNew is set only after AddNewSupplier returns, from the detail control's IsNewSupp, so a
    /// failed start leaves the Add button visible.
    /// </summary>
    private void btnAdd_Click(object? sender,EventArgs e) {
        if (XtraMessageBox.Show("Continue to add a new Supplier?",
             "New Supplier",
             MessageBoxButtons.YesNo,
             MessageBoxIcon.Warning) == DialogResult.Yes) {
            try {
                SupDetailCTl.AddNewSupplier();
            } catch (Exception ex) {
                XtraMessageBox.Show("The new supplier could not be started - " + ex.Message,
                                    "New Supplier",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
            }
            IsNew = SupDetailCTl.IsNewSupp;
            SupListCTL.btnAdd.Visible = !IsNew;
            SupListCTL.btnCancelAdd.Visible = IsNew;
        }
    }
    private void btnCancelAdd_Click(object? sender,EventArgs e) {
        if (XtraMessageBox.Show("Cancel Add New Supplier?",
             "New Supplier",
             MessageBoxButtons.YesNo,
             MessageBoxIcon.Warning) == DialogResult.Yes) {
            SupListCTL.btnCancelAdd.Visible = false;
            SupListCTL.btnAdd.Visible = true;
            SupDetailCTl.CancelAddSupplier();
            IsNew = false;
        }
    }
    /// <summary>
    /// Runs only after a successful save; the list receives the new supplier number and flag before
    /// reloading.
    /// </summary>
    private void btnSaveNewSupp_Click(object? sender,EventArgs e) {
        if (SupDetailCTl.NewSuppSaved) {
            SupListCTL.btnCancelAdd.Visible = false;
            SupListCTL.btnAdd.Visible = true;
            IsNew = false;
            SupListCTL.NewSupplierNumber = SupDetailCTl.NewSuppNumber;
            SupListCTL.IsNewSupplier = true;
            SupListCTL.ReloadList();//reload the list so the new supplier can be seen
        }
    }
    /// <summary>
    /// Requires the SupplierDelete right before anything else. The same button deletes or
    /// reactivates depending on the list's IsDeleted state, acting on the last selected
    /// SupplierNumber.
    /// </summary>
    private void btnDeleteSupp_Click(object? sender,EventArgs e) {
        if (!melvinix.PubClass.SupplierDelete) { XtraMessageBox.Show("You do not have the right to delete or reactivate suppliers. Ask an administrator to add it to one of your rights groups.","Access Rights",MessageBoxButtons.OK,MessageBoxIcon.Warning);return; }
        bool IsDel = SupListCTL.IsDeleted;
        if (XtraMessageBox.Show(
            IsDel == true ? "Continue to Activate this Supplier?" : "Continue to Delete this Supplier?",
            IsDel == true ? "Activate" : "Delete",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning) == DialogResult.Yes) {
            // The flag written is the opposite of the current state: a listed supplier (IsDel
            // false) gets 1, a deleted one (IsDel true) gets 0.
            SupplierCommDL.UpdateSupplierDeleted(SupplierNumber,!IsDel ? 1 : 0);
            SupListCTL.ReloadList();
        }
    }
    /// <summary>
    /// ItemSelected and SUPId are set before closing so the caller can distinguish this from
    /// btnCloseSupForm_Click.
    /// </summary>
    private void btnSelectSupplier_Click(object sender,EventArgs e) {
        ItemSelected = true;
        melvinix.PubClass.SUPId = SupplierLINQ.GetSuppID(SupplierNumber);
        GC.Collect();
        Dispose();
        Close();
    }
    #endregion
    #region Suppliers Payments
    /// <summary>
    /// IsInternational is passed before loading so the invoice view uses the current radio choice;
    /// a null SelectedValue is swallowed.
    /// </summary>
    private void lstSuppliersPmt_SelectedIndexChanged(object? sender,EventArgs e) {
        try {
            SupplierNumber = SupListPMTCTL.lstSuppliers.SelectedValue.ToString();
            SuppPayments.IsInternational = IsInternational;
            SuppPayments.LoadSupplierInvoices(SupplierNumber);
        } catch (Exception) {
        }
    }
    /// <summary>
    /// Indexes other than 0 or 1 keep the previous setting. The supplier list reloads only when its
    /// worker is idle; a change made while it is busy updates IsInternational here but starts no
    /// reload.
    /// </summary>
    private void rGroupInternationalPM_SelectedIndexChanged(object? sender,EventArgs e) {
        var rGroup = sender as RadioGroup;
        if (rGroup != null) {
            switch (rGroup.SelectedIndex) {
                case 0:
                    IsInternational = false;
                    break;
                case 1:
                    IsInternational = true;
                    break;
            }
        }
        if (!SupListPMTCTL.bgwLoadS.IsBusy) {
            SupListPMTCTL.IsInternational = IsInternational;
            SupListPMTCTL.pgpLoading.Visible = true;
            SupListPMTCTL.bgwLoadS.RunWorkerAsync();
        }
    }
    /// <summary>
    /// Payment mode has no unsaved state to confirm, so closing is unconditional.
    /// </summary>
    private void btnCloseSupPmtForm_Click(object sender,EventArgs e) {
        GC.Collect();
        Dispose();
        Close();
    }
    #endregion
}
