/*
 * Lets the user browse inventory records from a server-side XPO collection bound to the grid and
 * narrow them in two ways: a find box whose search column is picked by the radio group, and filter
 * combos hosted in an embedded control. Closing any of the four combos copies their selections
 * into the This* fields and rebuilds the grid's column filter. Clicking a row does the reverse and
 * pushes that row's group, type and category, plus its warehouse when needed, into the combos.
 * Double-clicking a row stores its part number in SelectedItemCode, sets DialogResult to OK and
 * disposes the form, so the caller reads the code once the dialog returns. The two add buttons
 * create items through clsFormView, then rebuild the data layer and search for the returned item
 * code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Configuration;
using MelvinixDataLib;
using DevExpress.XtraGrid.Columns;

namespace MiraLin
{
	public partial class frmInventoryQuickFind : DevExpress.XtraEditors.XtraForm
    {
        #region myDecs

        /// <summary>
        /// Each of the four This* fields holds a current filter value, and "*" means no filter;
        /// FilterGrid skips any value equal to "*". ThisDivision is never filtered on and is only
        /// passed to the add calls.
        /// </summary>
        public string ThisDivision = "*";
        public string ThisGroup = "*";
        public string ThisType = "*";
        public string ThisCategory = "*";
        string ConnectionString;
        /// <summary>
        /// Grid row handle kept current by the focus-change, cell-click and row-click handlers.
        /// GetGTB, the item button, double-click and duplicate all read the row from here.
        /// </summary>
        int SelectedRow = 0;
        /// <summary>
        /// Stays empty unless a double-click manages to read the PartNumber cell.
        /// </summary>
        public string SelectedItemCode = "";
        List<Inventories.InventoryQuickFindList> InvList = new List<Inventories.InventoryQuickFindList>();
        /// <summary>
        /// Supplies the division, group, type and brand combos. It is docked into pnlInventory on
        /// Load, and its Closed events are wired in the constructor.
        /// </summary>
        ctrInvDGTB InvDGTB = new ctrInvDGTB();
        /// <summary>
        /// Overwritten on Load from the financial settings and used only to choose the price column
        /// captions.
        /// </summary>
        public bool TaxInclusiveRetail = true;
        /// <summary>
        /// Set by double-click; once true, row clicks stop syncing the filter combos from the
        /// clicked row.
        /// </summary>
        bool ItemSelected = false;

        #endregion

        #region Main Functions

        public frmInventoryQuickFind()
		{
			InitializeComponent();
            InvDGTB.cmbDivisions.Closed += new ClosedEventHandler(cmbDivisions_Closed);
            InvDGTB.cmbGroups.Closed += new ClosedEventHandler(cmbGroups_Closed);
            InvDGTB.cmbTypes.Closed += new ClosedEventHandler(cmbTypes_Closed);
            InvDGTB.cmbBrands.Closed += new ClosedEventHandler(cmbBrands_Closed);
            ConnectionString = GetConnectionString();

            // Replaces the process-wide XPO default data layer with one built from this form's
            // connection string. AutoCreateOption.None stops XPO from creating or changing the
            // database schema.
            DevExpress.Xpo.XpoDefault.DataLayer = DevExpress.Xpo.XpoDefault.GetDataLayer(ConnectionString, DevExpress.Xpo.DB.AutoCreateOption.None);
            DevExpress.Xpo.XpoDefault.Session = null;
            gridControl1.DataSource = xpServerCollectionSource1;
            // Matches the first radio option, so the find box searches Description until another
            // option is picked.
            gvItemList.OptionsFind.FindFilterColumns = "Description";
        }

        private void frmInventoryQuickFind_Load(object sender, EventArgs e)
        {
            for (int a = 0; a < pnlInventory.Controls.Count; a++)
            {
                pnlInventory.Controls.RemoveAt(a);
            }
            // The filter control is added only on Load, so the combos are on screen before any row
            // or combo event can read them.
            InvDGTB.Dock = DockStyle.Fill;
            InvDGTB.IsInventory = true;
            pnlInventory.Controls.Add(InvDGTB);

            // The Add New button is available only when the InventoryMaintenance flag is set.
            if (melvinix.PubClass.InventoryMaintenance)
            {
                btnAdd.Enabled = true;
            }
            else
            {
                btnAdd.Enabled = false;
            }

            // The captions tell the user whether the displayed prices include tax.
            TaxInclusiveRetail = FinancialDLLinq.GetRetailPriceInclusive();
            if (TaxInclusiveRetail == false)
            {
                colUnitPrice.Caption = "Exclusive Unit Price";
                colSpecialPrice.Caption = "Exclusive Special Price";
            }
            else
            {
                colUnitPrice.Caption = "Inclusive Unit Price";
                colSpecialPrice.Caption = "Inclusive Special Price";
            }
        }

        /// <summary>
        /// Prefixes the app's configured connection string with the XPO provider key.
        /// RefreshSection makes it re-read from the config file, and a missing named entry throws
        /// at the ConnectionString access.
        /// </summary>
        private string GetConnectionString()
        {
            string ret = "";
            ConfigurationManager.RefreshSection("connectionStrings");
            string sObj = "melvinix.Properties.Settings.NewDataSQLConnectionString";
            string part1 = ConfigurationManager.ConnectionStrings[sObj].ConnectionString;
            ret = "XpoProvider=MSSqlServer;" + part1;
            return ret;
        }
        private void gvItemList_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }
        private void gvItemList_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }
        private void gvItemList_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // Syncs the combos from the clicked row, but only while no item has been chosen by
            // double-click.
            SelectedRow = e.RowHandle;
            if (ItemSelected == false)
            {
                GetGTB();
            }
        }
        /// <summary>
        /// Reads the row's part number. If the item is not in the selected warehouse, it looks up
        /// the item's own warehouse, selects it and reloads that warehouse's groups before setting
        /// the other combos. Values are trimmed and upper-cased, so " tools " becomes "TOOLS".
        /// FilterGrid is not called, so the grid filter stays as it was.
        /// </summary>
        private void GetGTB()
        {
            try
            {
                string PartNumber = gvItemList.GetRowCellValue(SelectedRow, "PartNumber").ToString();
                string strDivision = InvDGTB.cmbDivisions.SelectedItem.ToString();
                bool IsItemInWh = InventoryDLLINQ.IsItemInWarehouse(PartNumber, strDivision.Trim().ToUpper());
                if (IsItemInWh == false)
                {
                    strDivision = InventoryDLLINQ.GetItemWarehouse(PartNumber);
                    InvDGTB.cmbDivisions.SelectedItem = strDivision.Trim().ToUpper();
                    InvDGTB.ListGroupsByDivision(strDivision.Trim().ToUpper());
                }
                // Convert.ToString turns a null cell into an empty string, whereas the PartNumber
                // read above throws on null.
                string strGroup = Convert.ToString(gvItemList.GetRowCellValue(SelectedRow, "InventoryGroup"));
                string strType = Convert.ToString(gvItemList.GetRowCellValue(SelectedRow, "InventoryType"));
                string strCategory = Convert.ToString(gvItemList.GetRowCellValue(SelectedRow, "InventoryCategory"));
                InvDGTB.cmbGroups.SelectedItem = strGroup.Trim().ToUpper();
                InvDGTB.cmbTypes.SelectedItem = strType.Trim().ToUpper();
                InvDGTB.cmbBrands.SelectedItem = strCategory.Trim().ToUpper();
                ThisDivision = strDivision.Trim().ToUpper();
                ThisType = strType.Trim().ToUpper();
                ThisGroup = strGroup.Trim().ToUpper();
                ThisCategory = strCategory.Trim().ToUpper();
            }
            catch (Exception ex)
            {
                // Any failure, such as an empty PartNumber cell or a combo with no selection,
                // lands here. LoadInvList then re-reads the combos and reapplies their filter.
                XtraMessageBox.Show("The filters could not be matched to the selected item: " + ex.Message, "Inventory Filters", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                LoadInvList();
            }
        }
        private void bbtnInventory_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Opens the item view for the row in SelectedRow, which may differ from the row whose
            // button was pressed if no click updated it first.
            string PartNumber = gvItemList.GetRowCellValue(SelectedRow, "PartNumber").ToString();
            clsFormView.ViewInventory(PartNumber);
        }
        private void rgOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup radioGroup = sender as RadioGroup;
            if (radioGroup != null)
            {
                // Index 0 searches Description, 1 searches PartNumber and 2 searches Barcode. Any
                // other index leaves the find column unchanged.
                switch (radioGroup.SelectedIndex)
                {
                    case 0:
                        gvItemList.OptionsFind.FindFilterColumns = "Description";
                        break;

                    case 1:
                        gvItemList.OptionsFind.FindFilterColumns = "PartNumber";
                        break;

                    case 2:
                        gvItemList.OptionsFind.FindFilterColumns = "Barcode";
                        break;

                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }

        private void gvItemList_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Set first, so later row clicks no longer sync the combos even if reading the
                // cell fails below.
                ItemSelected = true;
                SelectedItemCode = gvItemList.GetRowCellValue(SelectedRow, "PartNumber").ToString();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception)
            {
                
            }
            // Runs whether or not the read worked; after a failure DialogResult is not set to OK
            // here and SelectedItemCode keeps its old value.
            this.Dispose();
            this.Close();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// All four combo handlers refilter the grid as soon as their dropdown closes.
        /// </summary>
        private void cmbDivisions_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            LoadInvList();
        }
        private void cmbGroups_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            LoadInvList();
        }
        private void cmbTypes_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            LoadInvList();
        }
        private void cmbBrands_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            LoadInvList();
        }

        /// <summary>
        /// Throws if any combo has no selected item, because ToString is called on its
        /// SelectedItem.
        /// </summary>
        private void LoadInvList()
        {
            ThisDivision = InvDGTB.cmbDivisions.SelectedItem.ToString();
            ThisType = InvDGTB.cmbTypes.SelectedItem.ToString();
            ThisGroup = InvDGTB.cmbGroups.SelectedItem.ToString();
            ThisCategory = InvDGTB.cmbBrands.SelectedItem.ToString();
            FilterGrid();
        }

        /// <summary>
        /// Clears the column filter and adds an equality condition for each field that is not "*".
        /// Single quotes are doubled, so O'NEIL becomes [InventoryGroup] = 'O''NEIL'. These
        /// conditions combine with the find box text and the source's fixed WebActive filter.
        /// </summary>
        private void FilterGrid()
        {
            DevExpress.XtraGrid.Views.Base.ColumnView view = this.gvItemList;
            view.ActiveFilter.Clear();
            if (ThisGroup != "*")
            {
                view.ActiveFilter.Add(view.Columns["InventoryGroup"], new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[InventoryGroup] = '" + ThisGroup.Replace("'", "''") + "'", ""));
            }
            if (ThisType != "*")
            {
                view.ActiveFilter.Add(view.Columns["InventoryType"], new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[InventoryType] = '" + ThisType.Replace("'", "''") + "'", ""));
            }
            if (ThisCategory != "*")
            {
                view.ActiveFilter.Add(view.Columns["InventoryCategory"], new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[InventoryCategory] = '" + ThisCategory.Replace("'", "''") + "'", ""));
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Needs two confirmations and a specific warehouse, because "*" cannot take a new
            // item.
            DialogResult result = XtraMessageBox.Show("Continue to add a new Item to the Inventory?", "New Inventory Item", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                ThisDivision = InvDGTB.cmbDivisions.SelectedItem.ToString();
                if (ThisDivision == "*")
                {
                    XtraMessageBox.Show("Please select a Warehouse to add this item to", "Select Warehouse", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                DialogResult result1 = XtraMessageBox.Show("Continue to add a new Item to " + ThisDivision + " Division?", "New Inventory Item", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (result1 == System.Windows.Forms.DialogResult.Yes)
                {
                    // The call returns "CANCELLED" when no item was created; any other value is
                    // used as the new item code.
                    string itemcode = clsFormView.AddInventoryFromQF(ThisDivision, ThisGroup, ThisType, ThisCategory);
                    if (itemcode != "CANCELLED")
                    {
                        // The data layer and data source are rebuilt before searching, so the grid
                        // reads the newly added record.
                        DevExpress.Xpo.XpoDefault.DataLayer = DevExpress.Xpo.XpoDefault.GetDataLayer(ConnectionString, DevExpress.Xpo.DB.AutoCreateOption.None);
                        DevExpress.Xpo.XpoDefault.Session = null;
                        gridControl1.DataSource = xpServerCollectionSource1;
                        // Switching to the Itemcode option lets the radio handler point the find
                        // box at PartNumber, and the new code is then searched for.
                        rgOptions.SelectedIndex = 1;
                        DevExpress.XtraGrid.Views.Base.ColumnView view = this.gvItemList;
                        view.ApplyFindFilter(itemcode);
                    }
                    
                    
                }
            }
        }

        #endregion

        private void btnDuplicateAddNew_Click(object sender, EventArgs e)
        {
            //select row
            object cellValue = gvItemList.GetRowCellValue(SelectedRow, "PartNumber");
            // Returns silently when the selected row has no PartNumber value, for example when
            // nothing is selected.
            if (cellValue == null)
            {
                return;
            }
            string itemcode = cellValue.ToString();
            DialogResult result = XtraMessageBox.Show("Continue to add a Duplicate Item from " + itemcode + " to the Inventory?", "New Duplicate Inventory Item", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                ThisDivision = InvDGTB.cmbDivisions.SelectedItem.ToString();
                if (ThisDivision == "*")
                {
                    XtraMessageBox.Show("Please select a Warehouse to add this item to", "Select Warehouse", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                DialogResult result1 = XtraMessageBox.Show("Continue to add a new Item to " + ThisDivision + " Division?", "New Inventory Item", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (result1 == System.Windows.Forms.DialogResult.Yes)
                {
                    string NewItemcode;
                    // Only the division and source item code are passed; the group, type and brand
                    // filters play no part in a duplicate.
                    NewItemcode = clsFormView.AddDuplicateInventoryFromQF(ThisDivision, itemcode);
                    if (NewItemcode != "CANCELLED")
                    {
                        DevExpress.Xpo.XpoDefault.DataLayer = DevExpress.Xpo.XpoDefault.GetDataLayer(ConnectionString, DevExpress.Xpo.DB.AutoCreateOption.None);
                        DevExpress.Xpo.XpoDefault.Session = null;
                        gridControl1.DataSource = xpServerCollectionSource1;
                        rgOptions.SelectedIndex = 1;
                        DevExpress.XtraGrid.Views.Base.ColumnView view = this.gvItemList;
                        view.ApplyFindFilter(NewItemcode);
                    }
                }
            }
        }
    }
}
