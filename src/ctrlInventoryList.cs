/*
 * The list half of inventory maintenance (frmMaintain docks it beside ctrlInventoryDetails, under
 * the division/group/type/brand strip). LoadInvList reads the items that are not deleted for a
 * division (warehouse), group, type and brand ("*" is any) and shows them in lstInventory, whose
 * value is the item code, through a search box on the description, item code or barcode
 * (OptionIndex). The upper panel of splitContainLabour narrows the list to labour items; hosts that
 * have no use for that collapse it. IsLoading is true while LoadInvList runs and IsFiltering while
 * the list is rebound, so the host can tell a user's pick from a reload; PartNumber is the item
 * to select after a filter (the host sets it to an item just saved).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MelvinixDataLib;

namespace MiraLin
{
    public class ctrlInventoryList : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// One item of the list; Display is what the list shows.
        /// </summary>
        public class InventoryListRow
        {
            public string PartNumber { get; set; }
            public string Description { get; set; }
            public string Barcode { get; set; }
            public bool? LabourItem { get; set; }
            public string Display { get; set; }
        }

        public string Division = "*";
        public string PartNumber = string.Empty;
        public bool IsFiltering;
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
        private bool selectRequired;

        List<InventoryListRow> InvList = new List<InventoryListRow>();

        private IContainer components = null;
        private PanelControl pnlSearch;
        private PanelControl pnlButtons;
        private TextEdit txtSearch;
        private RadioGroup rgOptions;
        private CheckEdit chkLabourOnly;
        public SplitContainerControl splitContainLabour;
        public ListBoxControl lstInventory;
        public SimpleButton btnAdd;
        public SimpleButton btnCancelAdd;
        public SimpleButton btnSelectItem;
        public SimpleButton btnCloseInvForm;

        public ctrlInventoryList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True when the host opened the list to pick an item: the Select button shows.
        /// </summary>
        public bool SelectRequired
        {
            get { return selectRequired; }
            set
            {
                selectRequired = value;
                btnSelectItem.Visible = value;
            }
        }

        private void ctrlInventoryList_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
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
                            PartNumber = x.PartNumber,
                            Description = x.Description,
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
                        rows = rows.Where(x => x.PartNumber != null && inWarehouse.Contains(x.PartNumber.Trim().ToUpperInvariant())).ToList();
                    }
                }
                foreach (InventoryListRow row in rows)
                {
                    row.PartNumber = (row.PartNumber ?? string.Empty).Trim();
                    row.Description = (row.Description ?? string.Empty).Trim();
                    row.Barcode = (row.Barcode ?? string.Empty).Trim();
                    row.Display = row.PartNumber + " - " + row.Description;
                }
                InvList = rows;
            }
            catch (Exception ex)
            {
                InvList = new List<InventoryListRow>();
                XtraMessageBox.Show("The item list could not be loaded - " + ex.Message,
                    "Inventory",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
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
            string search = Convert.ToString(txtSearch.EditValue).Trim().ToUpperInvariant();
            bool labourOnly = chkLabourOnly.Checked && !splitContainLabour.Collapsed;

            IsFiltering = true;
            try
            {
                List<InventoryListRow> shown = InvList.Where(x => (!labourOnly || x.LabourItem == true)
                    && (search.Length == 0 || Field(x, OptionIndex).ToUpperInvariant().Contains(search))).ToList();
                lstInventory.DataSource = shown;
                int index = shown.FindIndex(x => string.Equals(x.PartNumber, (PartNumber ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase));
                // A load shows the first item when PartNumber is not among them (the host loads
                // what is selected while IsLoading); a filter then selects nothing, so a click on
                // any item, the first one included, is a selection change the host sees.
                if (index < 0 && IsLoading && shown.Count > 0)
                {
                    index = 0;
                }
                lstInventory.SelectedIndex = index;
                if (index >= 0)
                {
                    lstInventory.TopIndex = index;
                }
            }
            finally
            {
                IsFiltering = false;
            }
        }

        private static string Field(InventoryListRow row, int option)
        {
            switch (option)
            {
                case 1:
                    return row.PartNumber;
                case 2:
                    return row.Barcode;
                default:
                    return row.Description;
            }
        }

        private void txtSearch_EditValueChanged(object sender, EventArgs e)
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
        private void lstInventory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsFiltering && lstInventory.SelectedValue != null)
            {
                PartNumber = lstInventory.SelectedValue.ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private SimpleButton NewButton(string name, string text, int x, int y, int tab)
        {
            SimpleButton btn = new SimpleButton();
            btn.Location = new Point(x, y);
            btn.Name = name;
            btn.Size = new Size(125, 24);
            btn.TabIndex = tab;
            btn.Text = text;
            return btn;
        }

        private void InitializeComponent()
        {
            this.splitContainLabour = new SplitContainerControl();
            this.chkLabourOnly = new CheckEdit();
            this.pnlSearch = new PanelControl();
            this.txtSearch = new TextEdit();
            this.rgOptions = new RadioGroup();
            this.lstInventory = new ListBoxControl();
            this.pnlButtons = new PanelControl();
            this.btnAdd = NewButton("btnAdd", "Add Item", 4, 4, 0);
            this.btnCancelAdd = NewButton("btnCancelAdd", "Cancel Add", 4, 4, 1);
            this.btnSelectItem = NewButton("btnSelectItem", "Select Item", 135, 4, 2);
            this.btnCloseInvForm = NewButton("btnCloseInvForm", "Close", 135, 32, 3);
            ((ISupportInitialize)(this.splitContainLabour)).BeginInit();
            this.splitContainLabour.SuspendLayout();
            ((ISupportInitialize)(this.chkLabourOnly.Properties)).BeginInit();
            ((ISupportInitialize)(this.pnlSearch)).BeginInit();
            this.pnlSearch.SuspendLayout();
            ((ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
            ((ISupportInitialize)(this.rgOptions.Properties)).BeginInit();
            ((ISupportInitialize)(this.lstInventory)).BeginInit();
            ((ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkLabourOnly
            // 
            this.chkLabourOnly.Dock = DockStyle.Fill;
            this.chkLabourOnly.Name = "chkLabourOnly";
            this.chkLabourOnly.Properties.Caption = "Labour items only";
            this.chkLabourOnly.TabIndex = 0;
            this.chkLabourOnly.CheckedChanged += new EventHandler(this.chkLabourOnly_CheckedChanged);
            // 
            // txtSearch
            // 
            this.txtSearch.Dock = DockStyle.Top;
            this.txtSearch.EditValue = "";
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.TabIndex = 0;
            this.txtSearch.EditValueChanged += new EventHandler(this.txtSearch_EditValueChanged);
            // 
            // rgOptions
            // 
            this.rgOptions.Dock = DockStyle.Bottom;
            this.rgOptions.EditValue = 0;
            this.rgOptions.Name = "rgOptions";
            this.rgOptions.Properties.Columns = 3;
            this.rgOptions.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(0, "Description"),
                new RadioGroupItem(1, "Item Code"),
                new RadioGroupItem(2, "Barcode")});
            this.rgOptions.Size = new Size(262, 24);
            this.rgOptions.TabIndex = 1;
            this.rgOptions.SelectedIndexChanged += new EventHandler(this.rgOptions_SelectedIndexChanged);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.rgOptions);
            this.pnlSearch.Controls.Add(this.txtSearch);
            this.pnlSearch.Dock = DockStyle.Top;
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Padding = new Padding(2);
            this.pnlSearch.Size = new Size(266, 52);
            this.pnlSearch.TabIndex = 0;
            // 
            // lstInventory
            // 
            this.lstInventory.DisplayMember = "Display";
            this.lstInventory.Dock = DockStyle.Fill;
            this.lstInventory.Name = "lstInventory";
            this.lstInventory.TabIndex = 1;
            this.lstInventory.ValueMember = "PartNumber";
            this.lstInventory.SelectedIndexChanged += new EventHandler(this.lstInventory_SelectedIndexChanged);
            // 
            // pnlButtons
            // 
            this.btnCancelAdd.Visible = false;
            this.btnSelectItem.Visible = false;
            this.pnlButtons.Controls.Add(this.btnAdd);
            this.pnlButtons.Controls.Add(this.btnCancelAdd);
            this.pnlButtons.Controls.Add(this.btnSelectItem);
            this.pnlButtons.Controls.Add(this.btnCloseInvForm);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(266, 60);
            this.pnlButtons.TabIndex = 2;
            // 
            // splitContainLabour
            // 
            this.splitContainLabour.Dock = DockStyle.Fill;
            this.splitContainLabour.Horizontal = false;
            this.splitContainLabour.Name = "splitContainLabour";
            this.splitContainLabour.Panel1.Controls.Add(this.chkLabourOnly);
            this.splitContainLabour.Panel2.Controls.Add(this.lstInventory);
            this.splitContainLabour.Panel2.Controls.Add(this.pnlSearch);
            this.splitContainLabour.Size = new Size(266, 517);
            this.splitContainLabour.SplitterPosition = 26;
            this.splitContainLabour.TabIndex = 0;
            // 
            // ctrlInventoryList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainLabour);
            this.Controls.Add(this.pnlButtons);
            this.Name = "ctrlInventoryList";
            this.Size = new Size(266, 577);
            this.Load += new EventHandler(this.ctrlInventoryList_Load);
            ((ISupportInitialize)(this.chkLabourOnly.Properties)).EndInit();
            ((ISupportInitialize)(this.pnlSearch)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            ((ISupportInitialize)(this.txtSearch.Properties)).EndInit();
            ((ISupportInitialize)(this.rgOptions.Properties)).EndInit();
            ((ISupportInitialize)(this.lstInventory)).EndInit();
            ((ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainLabour)).EndInit();
            this.splitContainLabour.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
