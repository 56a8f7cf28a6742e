/*
 * The list half of supplier maintenance (frmMaintain docks it beside ctrlSupplierDetail). It lists
 * the suppliers from the database in lstSuppliers, whose value is the supplier number, with a
 * search box that narrows the list by name or number. "Deleted suppliers" switches the list to
 * the suppliers marked deleted (IsDeleted), and btnDelete then reads "Activate". The host listens
 * to lstSuppliers.SelectedIndexChanged and to the buttons, and calls ReloadList after a supplier
 * is saved, deleted or activated; a supplier just added (IsNewSupplier with NewSupplierNumber) is
 * selected when the list reloads. The search panel, list and button panel are ctrlMaintainList's.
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
    public class ctrlSupplierList : ctrlMaintainList
    {
        public bool IsDeleted;
        public bool IsNewSupplier;
        public string NewSupplierNumber = string.Empty;
        private string SupplierNumber = string.Empty;

        List<ListRow> SuppList = new List<ListRow>();

        private CheckEdit chkDeleted;
        public ListBoxControl lstSuppliers { get { return lstRows; } }
        public SimpleButton btnAdd;
        public SimpleButton btnCancelAdd;
        public SimpleButton btnDelete;
        public SimpleButton btnSelectSupplier;
        public SimpleButton btnCloseSupForm;

        public ctrlSupplierList()
            : base("supplier", "Suppliers", "lstSuppliers", 266, "rgOptions", DockStyle.Left, 130, "Name", "Number")
        {
            InitializeComponent();
        }

        protected override void LoadList()
        {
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
                    SuppList = Tidy(db.Suppliers
                        .Where(x => x.Deleted == deleted)
                        .OrderBy(x => x.SupplierName)
                        .Select(x => new ListRow { Number = x.SupplierNumber, Name = x.SupplierName })
                        .ToList());
                }
            }
            catch (Exception ex)
            {
                ShowLoadError(ex.Message);
            }

            if (IsNewSupplier && !string.IsNullOrEmpty(NewSupplierNumber))
            {
                SupplierNumber = NewSupplierNumber.Trim();
                txtSearch.EditValue = string.Empty;
                IsNewSupplier = false;
            }
            Refilter();
        }

        /// <summary>
        /// Shows the suppliers whose name (option 0) or number (option 1) holds the search text,
        /// any case, and selects the supplier picked last when it is among them. The host loads
        /// whatever is selected, so the list keeps the first supplier selected when the one picked
        /// last is not shown.
        /// </summary>
        protected override void Refilter()
        {
            string search = SearchText();
            bool byNumber = rgOptions.SelectedIndex == 1;
            ShowRows(SuppList.Where(x => Holds(byNumber ? x.Number : x.Name, search)).ToList(), SupplierNumber, true);
        }

        private void rgOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            Refilter();
        }

        private void chkDeleted_CheckedChanged(object sender, EventArgs e)
        {
            IsDeleted = chkDeleted.Checked;
            btnDelete.Text = IsDeleted ? "Activate" : "Delete";
            ReloadList();
        }

        protected override void Picked(string Number)
        {
            SupplierNumber = Number;
        }

        private void InitializeComponent()
        {
            this.chkDeleted = new CheckEdit();
            this.btnAdd = NewButton("btnAdd", "Add Supplier", 4, 4, 0);
            this.btnCancelAdd = NewButton("btnCancelAdd", "Cancel Add", 4, 4, 1);
            this.btnSelectSupplier = NewButton("btnSelectSupplier", "Select Supplier", 135, 4, 2);
            this.btnDelete = NewButton("btnDelete", "Delete", 4, 32, 3);
            this.btnCloseSupForm = NewButton("btnCloseSupForm", "Close", 135, 32, 4);
            ((ISupportInitialize)(this.chkDeleted.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chkDeleted on the right of the search panel, beside rgOptions
            // 
            this.rgOptions.SelectedIndexChanged += new EventHandler(this.rgOptions_SelectedIndexChanged);
            this.chkDeleted.Dock = DockStyle.Right;
            this.chkDeleted.Name = "chkDeleted";
            this.chkDeleted.Properties.Caption = "Deleted suppliers";
            this.chkDeleted.Size = new Size(128, 24);
            this.chkDeleted.TabIndex = 2;
            this.chkDeleted.CheckedChanged += new EventHandler(this.chkDeleted_CheckedChanged);
            this.pnlSearch.Controls.Add(this.chkDeleted);
            this.pnlSearch.Controls.SetChildIndex(this.chkDeleted, 1);
            // 
            // pnlButtons
            // 
            this.btnCancelAdd.Visible = false;
            this.btnSelectSupplier.Visible = false;
            this.SelectButton = this.btnSelectSupplier;
            this.pnlButtons.Controls.AddRange(new Control[] { this.btnAdd, this.btnCancelAdd, this.btnSelectSupplier, this.btnDelete, this.btnCloseSupForm });
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ctrlSupplierList";
            ((ISupportInitialize)(this.chkDeleted.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
