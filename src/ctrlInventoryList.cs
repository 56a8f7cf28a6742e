/*
 * The list half of inventory maintenance (frmMaintain docks it beside ctrlInventoryDetails, under
 * the division/group/type/brand strip). LoadInvList reads the items that are not deleted for a
 * division (warehouse), group, type and brand ("*" is any) and shows them in lstInventory, whose
 * value is the item code, through a search box on the description, item code or barcode
 * (OptionIndex). The upper panel of splitContainLabour narrows the list to labour items; hosts that
 * have no use for that collapse it. IsLoading is true while LoadInvList runs and IsFiltering while
 * the list is rebound, so the host can tell a user's pick from a reload; PartNumber is the item
 * to select after a filter (the host sets it to an item just saved). The search panel, list and
 * button panel are ctrlMaintainList's.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace MiraLin
{
    public class ctrlInventoryList : ctrlMaintainList
    {
        /// <summary>
        /// One item of the list (Number and Name are its item code and description).
        /// </summary>
        public class InventoryListRow : ListRow
        {
            public string Barcode { get; set; }
            public bool? LabourItem { get; set; }
        }

        public string Division = "*";
        public string PartNumber = string.Empty;
        public bool IsFromCheck;
        /// <summary>
        /// Set by the host when the list is opened as inventory maintenance rather than only to
        /// pick an item.
        /// </summary>
        public bool IsFromMaint;
        public bool IsLoading;
        /// <summary>
        /// Index of the search option: 0 description, 1 item code, 2 barcode.
        /// </summary>
        public int OptionIndex;

        List<InventoryListRow> InvList = new List<InventoryListRow>();

        private CheckEdit chkLabourOnly;
        public SplitContainerControl splitContainLabour;
        public ListBoxControl lstInventory { get { return lstRows; } }
        public SimpleButton btnAdd;
        public SimpleButton btnCancelAdd;
        public SimpleButton btnSelectItem;
        public SimpleButton btnCloseInvForm;

        public ctrlInventoryList()
            : base("item", "Inventory", "lstInventory", 266, "rgOptions", DockStyle.Bottom, 262, "Description", "Item Code", "Barcode")
        {
            InitializeComponent();
        }

        protected override void LoadList()
        {
            LoadInvList(Division, "*", "*", "*");
        }

        /// <summary>
        /// Reads the items of the division, group, type and brand given ("*" is any) and shows them
        /// through the current search.
        /// </summary>
        public void LoadInvList(string Division, string Group, string Type, string Brand)
        {
            this.Division = string.IsNullOrEmpty(Division) ? "*" : Division.Trim();
            string div = this.Division;
            string grp = string.IsNullOrEmpty(Group) ? "*" : Group.Trim();
            string tpe = string.IsNullOrEmpty(Type) ? "*" : Type.Trim();
            string brn = string.IsNullOrEmpty(Brand) ? "*" : Brand.Trim();

            IsLoading = true;
            try
            {
                List<InventoryListRow> rows;
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    rows = db.Inventories
                        .Where(x => !x.Deleted
                            && (grp == "*" || x.InventoryGroup == grp)
                            && (tpe == "*" || x.InventoryType == tpe)
                            && (brn == "*" || x.InventoryCategory == brn))
                        .OrderBy(x => x.Description)
                        .Select(x => new InventoryListRow
                        {
                            Number = x.PartNumber,
                            Name = x.Description,
                            Barcode = x.Barcode,
                            LabourItem = x.LabourItem
                        })
                        .ToList();

                    if (div != "*")
                    {
                        HashSet<string> inWarehouse = new HashSet<string>(db.InventoryWarehouses
                            .Where(w => w.WareHouse == div && !w.Deleted)
                            .Select(w => w.PartNumber)
                            .ToList()
                            .Where(p => p != null)
                            .Select(p => p.Trim().ToUpperInvariant()));
                        rows = rows.Where(x => x.Number != null && inWarehouse.Contains(x.Number.Trim().ToUpperInvariant())).ToList();
                    }
                }
                InvList = Tidy(rows, true);
            }
            catch (Exception ex)
            {
                InvList = new List<InventoryListRow>();
                ShowLoadError(ex.Message);
            }
            FilterList(OptionIndex);
            IsLoading = false;
        }

        /// <summary>
        /// Shows the items whose field picked by the option holds the search text (any case),
        /// labour items only when that is ticked, and selects PartNumber when it is among them.
        /// While a checked item is being shown (IsFromCheck) the search is cleared so that item is
        /// always in the list.
        /// </summary>
        public void FilterList(int OptionIndex)
        {
            this.OptionIndex = OptionIndex;
            if (IsFromCheck)
            {
                txtSearch.EditValue = string.Empty;
            }
            string search = SearchText();
            bool labourOnly = chkLabourOnly.Checked && !splitContainLabour.Collapsed;
            // A load shows the first item when PartNumber is not among them (the host loads
            // what is selected while IsLoading); a filter then selects nothing, so a click on
            // any item, the first one included, is a selection change the host sees.
            ShowRows(InvList.Where(x => (!labourOnly || x.LabourItem == true) && Holds(Field(x, OptionIndex), search)).ToList(), PartNumber, IsLoading);
        }

        private static string Field(InventoryListRow row, int option)
        {
            switch (option)
            {
                case 1:
                    return row.Number;
                case 2:
                    return (row.Barcode ?? string.Empty).Trim();
                default:
                    return row.Name;
            }
        }

        protected override void Refilter()
        {
            FilterList(OptionIndex);
        }

        private void rgOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterList(rgOptions.SelectedIndex < 0 ? 0 : rgOptions.SelectedIndex);
        }

        private void chkLabourOnly_CheckedChanged(object sender, EventArgs e)
        {
            FilterList(OptionIndex);
        }

        /// <summary>
        /// Remembers the item picked by the user, so a later filter keeps it selected.
        /// </summary>
        protected override void Picked(string Number)
        {
            PartNumber = Number;
        }

        private void InitializeComponent()
        {
            this.splitContainLabour = new SplitContainerControl();
            this.chkLabourOnly = new CheckEdit();
            this.btnAdd = NewButton("btnAdd", "Add Item", 4, 4, 0);
            this.btnCancelAdd = NewButton("btnCancelAdd", "Cancel Add", 4, 4, 1);
            this.btnSelectItem = NewButton("btnSelectItem", "Select Item", 135, 4, 2);
            this.btnCloseInvForm = NewButton("btnCloseInvForm", "Close", 135, 32, 3);
            ((ISupportInitialize)(this.splitContainLabour)).BeginInit();
            this.splitContainLabour.SuspendLayout();
            ((ISupportInitialize)(this.chkLabourOnly.Properties)).BeginInit();
            this.SuspendLayout();
            this.rgOptions.SelectedIndexChanged += new EventHandler(this.rgOptions_SelectedIndexChanged);
            // 
            // chkLabourOnly
            // 
            this.chkLabourOnly.Dock = DockStyle.Fill;
            this.chkLabourOnly.Name = "chkLabourOnly";
            this.chkLabourOnly.Properties.Caption = "Labour items only";
            this.chkLabourOnly.TabIndex = 0;
            this.chkLabourOnly.CheckedChanged += new EventHandler(this.chkLabourOnly_CheckedChanged);
            // 
            // pnlButtons
            // 
            this.btnCancelAdd.Visible = false;
            this.btnSelectItem.Visible = false;
            this.SelectButton = this.btnSelectItem;
            this.pnlButtons.Controls.AddRange(new Control[] { this.btnAdd, this.btnCancelAdd, this.btnSelectItem, this.btnCloseInvForm });
            // 
            // splitContainLabour: the labour tick above the search panel and the list
            // 
            this.splitContainLabour.Dock = DockStyle.Fill;
            this.splitContainLabour.Horizontal = false;
            this.splitContainLabour.Name = "splitContainLabour";
            this.splitContainLabour.Panel1.Controls.Add(this.chkLabourOnly);
            this.splitContainLabour.Panel2.Controls.Add(this.lstRows);
            this.splitContainLabour.Panel2.Controls.Add(this.pnlSearch);
            this.splitContainLabour.Size = new Size(266, 517);
            this.splitContainLabour.SplitterPosition = 26;
            this.splitContainLabour.TabIndex = 0;
            // 
            // ctrlInventoryList
            // 
            this.Controls.Add(this.splitContainLabour);
            this.Controls.SetChildIndex(this.splitContainLabour, 0);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ctrlInventoryList";
            ((ISupportInitialize)(this.chkLabourOnly.Properties)).EndInit();
            ((ISupportInitialize)(this.splitContainLabour)).EndInit();
            this.splitContainLabour.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
