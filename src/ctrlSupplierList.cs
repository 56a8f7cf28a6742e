/*
 * The list half of supplier maintenance (frmMaintain docks it beside ctrlSupplierDetail). It lists
 * the suppliers from the database in lstSuppliers, whose value is the supplier number, with a
 * search box that narrows the list by name or number. "Deleted suppliers" switches the list to
 * the suppliers marked deleted (IsDeleted), and btnDelete then reads "Activate". The host listens
 * to lstSuppliers.SelectedIndexChanged and to the buttons, and calls ReloadList after a supplier
 * is saved, deleted or activated; a supplier just added (IsNewSupplier with NewSupplierNumber) is
 * selected when the list reloads.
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
    public class ctrlSupplierList : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// One supplier of the list; Display is what the list shows.
        /// </summary>
        public class SupplierListRow
        {
            public string SupplierNumber { get; set; }
            public string SupplierName { get; set; }
            public string Display { get; set; }
        }

        public bool IsDeleted;
        public bool IsNewSupplier;
        public string NewSupplierNumber = string.Empty;
        private string SupplierNumber = string.Empty;
        private bool selectRequired;
        private bool IsFiltering;

        List<SupplierListRow> SuppList = new List<SupplierListRow>();

        private IContainer components = null;
        private PanelControl pnlSearch;
        private PanelControl pnlButtons;
        private TextEdit txtSearch;
        private RadioGroup rgOptions;
        private CheckEdit chkDeleted;
        public ListBoxControl lstSuppliers;
        public SimpleButton btnAdd;
        public SimpleButton btnCancelAdd;
        public SimpleButton btnDelete;
        public SimpleButton btnSelectSupplier;
        public SimpleButton btnCloseSupForm;

        public ctrlSupplierList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True when the host opened maintenance to pick a supplier: the Select button shows.
        /// </summary>
        public bool SelectRequired
        {
            get { return selectRequired; }
            set
            {
                selectRequired = value;
                btnSelectSupplier.Visible = value;
            }
        }

        private void ctrlSupplierList_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
            ReloadList();
        }

        /// <summary>
        /// Reads the suppliers again (the deleted ones when IsDeleted) and shows them through the
        /// current search. A supplier just added is selected and the new-supplier flag cleared.
        /// </summary>
        public void ReloadList()
        {
            bool deleted = IsDeleted;
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    SuppList = db.Suppliers
                        .Where(x => x.Deleted == deleted)
                        .OrderBy(x => x.SupplierName)
                        .Select(x => new SupplierListRow { SupplierNumber = x.SupplierNumber, SupplierName = x.SupplierName })
                        .ToList();
                }
                foreach (SupplierListRow row in SuppList)
                {
                    row.SupplierNumber = (row.SupplierNumber ?? string.Empty).Trim();
                    row.SupplierName = (row.SupplierName ?? string.Empty).Trim();
                    row.Display = row.SupplierName + " (" + row.SupplierNumber + ")";
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("The supplier list could not be loaded - " + ex.Message,
                    "Suppliers",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }

            if (IsNewSupplier && !string.IsNullOrEmpty(NewSupplierNumber))
            {
                SupplierNumber = NewSupplierNumber.Trim();
                txtSearch.EditValue = string.Empty;
                IsNewSupplier = false;
            }
            FilterList();
        }

        /// <summary>
        /// Shows the suppliers whose name (option 0) or number (option 1) holds the search text,
        /// any case, and selects the supplier picked last when it is among them.
        /// </summary>
        private void FilterList()
        {
            string search = Convert.ToString(txtSearch.EditValue).Trim().ToUpperInvariant();
            bool byNumber = rgOptions.SelectedIndex == 1;
            List<SupplierListRow> shown = SuppList.Where(x => search.Length == 0
                || (byNumber ? x.SupplierNumber : x.SupplierName).ToUpperInvariant().Contains(search)).ToList();

            IsFiltering = true;
            try
            {
                lstSuppliers.DataSource = shown;
                int index = shown.FindIndex(x => string.Equals(x.SupplierNumber, SupplierNumber, StringComparison.OrdinalIgnoreCase));
                // The host loads whatever is selected, so the list keeps the first supplier
                // selected when the one picked last is not shown.
                lstSuppliers.SelectedIndex = index >= 0 ? index : (shown.Count > 0 ? 0 : -1);
                if (index >= 0)
                {
                    lstSuppliers.TopIndex = index;
                }
            }
            finally
            {
                IsFiltering = false;
            }
        }

        private void txtSearch_EditValueChanged(object sender, EventArgs e)
        {
            FilterList();
        }

        private void rgOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterList();
        }

        private void chkDeleted_CheckedChanged(object sender, EventArgs e)
        {
            IsDeleted = chkDeleted.Checked;
            btnDelete.Text = IsDeleted ? "Activate" : "Delete";
            ReloadList();
        }

        private void lstSuppliers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsFiltering && lstSuppliers.SelectedValue != null)
            {
                SupplierNumber = lstSuppliers.SelectedValue.ToString();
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
            this.pnlSearch = new PanelControl();
            this.txtSearch = new TextEdit();
            this.rgOptions = new RadioGroup();
            this.chkDeleted = new CheckEdit();
            this.lstSuppliers = new ListBoxControl();
            this.pnlButtons = new PanelControl();
            this.btnAdd = NewButton("btnAdd", "Add Supplier", 4, 4, 0);
            this.btnCancelAdd = NewButton("btnCancelAdd", "Cancel Add", 4, 4, 1);
            this.btnSelectSupplier = NewButton("btnSelectSupplier", "Select Supplier", 135, 4, 2);
            this.btnDelete = NewButton("btnDelete", "Delete", 4, 32, 3);
            this.btnCloseSupForm = NewButton("btnCloseSupForm", "Close", 135, 32, 4);
            ((ISupportInitialize)(this.pnlSearch)).BeginInit();
            this.pnlSearch.SuspendLayout();
            ((ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
            ((ISupportInitialize)(this.rgOptions.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkDeleted.Properties)).BeginInit();
            ((ISupportInitialize)(this.lstSuppliers)).BeginInit();
            ((ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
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
            this.rgOptions.Dock = DockStyle.Left;
            this.rgOptions.EditValue = 0;
            this.rgOptions.Name = "rgOptions";
            this.rgOptions.Properties.Columns = 2;
            this.rgOptions.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(0, "Name"),
                new RadioGroupItem(1, "Number")});
            this.rgOptions.Size = new Size(130, 24);
            this.rgOptions.TabIndex = 1;
            this.rgOptions.SelectedIndexChanged += new EventHandler(this.rgOptions_SelectedIndexChanged);
            // 
            // chkDeleted
            // 
            this.chkDeleted.Dock = DockStyle.Right;
            this.chkDeleted.Name = "chkDeleted";
            this.chkDeleted.Properties.Caption = "Deleted suppliers";
            this.chkDeleted.Size = new Size(128, 24);
            this.chkDeleted.TabIndex = 2;
            this.chkDeleted.CheckedChanged += new EventHandler(this.chkDeleted_CheckedChanged);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.rgOptions);
            this.pnlSearch.Controls.Add(this.chkDeleted);
            this.pnlSearch.Controls.Add(this.txtSearch);
            this.pnlSearch.Dock = DockStyle.Top;
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Padding = new Padding(2);
            this.pnlSearch.Size = new Size(266, 52);
            this.pnlSearch.TabIndex = 0;
            // 
            // lstSuppliers
            // 
            this.lstSuppliers.DisplayMember = "Display";
            this.lstSuppliers.Dock = DockStyle.Fill;
            this.lstSuppliers.Name = "lstSuppliers";
            this.lstSuppliers.TabIndex = 1;
            this.lstSuppliers.ValueMember = "SupplierNumber";
            this.lstSuppliers.SelectedIndexChanged += new EventHandler(this.lstSuppliers_SelectedIndexChanged);
            // 
            // pnlButtons
            // 
            this.btnCancelAdd.Visible = false;
            this.btnSelectSupplier.Visible = false;
            this.pnlButtons.Controls.Add(this.btnAdd);
            this.pnlButtons.Controls.Add(this.btnCancelAdd);
            this.pnlButtons.Controls.Add(this.btnSelectSupplier);
            this.pnlButtons.Controls.Add(this.btnDelete);
            this.pnlButtons.Controls.Add(this.btnCloseSupForm);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(266, 60);
            this.pnlButtons.TabIndex = 2;
            // 
            // ctrlSupplierList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lstSuppliers);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlSearch);
            this.Name = "ctrlSupplierList";
            this.Size = new Size(266, 577);
            this.Load += new EventHandler(this.ctrlSupplierList_Load);
            ((ISupportInitialize)(this.pnlSearch)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            ((ISupportInitialize)(this.txtSearch.Properties)).EndInit();
            ((ISupportInitialize)(this.rgOptions.Properties)).EndInit();
            ((ISupportInitialize)(this.chkDeleted.Properties)).EndInit();
            ((ISupportInitialize)(this.lstSuppliers)).EndInit();
            ((ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
