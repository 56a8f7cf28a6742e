/*
 * The list half of supplier payments (frmMaintain docks it beside ctrlSupplierPayments). It lists
 * the national or the international suppliers (IsInternational) that are not deleted in
 * lstSuppliers, whose value is the supplier number, with a search box on the name. The list is
 * read on the worker bgwLoadS while pgpLoading shows; the host runs the worker again when
 * rGroupInternational changes (after setting IsInternational), and listens to
 * lstSuppliers.SelectedIndexChanged and btnCloseSupForm.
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
    public class ctrlSupplierLisPayments : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// One supplier of the list; Display is what the list shows.
        /// </summary>
        public class SupplierPaymentRow
        {
            public string SupplierNumber { get; set; }
            public string SupplierName { get; set; }
            public string Display { get; set; }
        }

        /// <summary>
        /// Read by the worker; false lists the national suppliers.
        /// </summary>
        public bool IsInternational;

        List<SupplierPaymentRow> SuppList = new List<SupplierPaymentRow>();
        private string LoadError;

        private IContainer components = null;
        private PanelControl pnlSearch;
        private PanelControl pnlButtons;
        private TextEdit txtSearch;
        public RadioGroup rGroupInternational;
        public ListBoxControl lstSuppliers;
        public SimpleButton btnCloseSupForm;
        public DevExpress.XtraWaitForm.ProgressPanel pgpLoading;
        public BackgroundWorker bgwLoadS;

        public ctrlSupplierLisPayments()
        {
            InitializeComponent();
        }

        private void ctrlSupplierLisPayments_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
            if (!bgwLoadS.IsBusy)
            {
                pgpLoading.Visible = true;
                bgwLoadS.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on the worker thread: reads the suppliers only, the list is bound when it completes.
        /// </summary>
        private void bgwLoadS_DoWork(object sender, DoWorkEventArgs e)
        {
            bool international = IsInternational;
            LoadError = null;
            try
            {
                List<SupplierPaymentRow> rows;
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    rows = db.Suppliers
                        .Where(x => !x.Deleted && x.IsInternational == international)
                        .OrderBy(x => x.SupplierName)
                        .Select(x => new SupplierPaymentRow { SupplierNumber = x.SupplierNumber, SupplierName = x.SupplierName })
                        .ToList();
                }
                foreach (SupplierPaymentRow row in rows)
                {
                    row.SupplierNumber = (row.SupplierNumber ?? string.Empty).Trim();
                    row.SupplierName = (row.SupplierName ?? string.Empty).Trim();
                    row.Display = row.SupplierName + " (" + row.SupplierNumber + ")";
                }
                SuppList = rows;
            }
            catch (Exception ex)
            {
                SuppList = new List<SupplierPaymentRow>();
                LoadError = ex.Message;
            }
        }

        private void bgwLoadS_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgpLoading.Visible = false;
            if (LoadError != null)
            {
                XtraMessageBox.Show("The supplier list could not be loaded - " + LoadError,
                    "Suppliers",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            FilterList();
        }

        /// <summary>
        /// Shows the suppliers whose name holds the search text, any case; the list selects the
        /// first of them, which the host then loads.
        /// </summary>
        private void FilterList()
        {
            string search = Convert.ToString(txtSearch.EditValue).Trim().ToUpperInvariant();
            lstSuppliers.DataSource = SuppList.Where(x => search.Length == 0 || x.SupplierName.ToUpperInvariant().Contains(search)).ToList();
        }

        private void txtSearch_EditValueChanged(object sender, EventArgs e)
        {
            FilterList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlSearch = new PanelControl();
            this.txtSearch = new TextEdit();
            this.rGroupInternational = new RadioGroup();
            this.lstSuppliers = new ListBoxControl();
            this.pnlButtons = new PanelControl();
            this.btnCloseSupForm = new SimpleButton();
            this.pgpLoading = new DevExpress.XtraWaitForm.ProgressPanel();
            this.bgwLoadS = new BackgroundWorker();
            ((ISupportInitialize)(this.pnlSearch)).BeginInit();
            this.pnlSearch.SuspendLayout();
            ((ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
            ((ISupportInitialize)(this.rGroupInternational.Properties)).BeginInit();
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
            // rGroupInternational
            // 
            this.rGroupInternational.Dock = DockStyle.Bottom;
            this.rGroupInternational.EditValue = 0;
            this.rGroupInternational.Name = "rGroupInternational";
            this.rGroupInternational.Properties.Columns = 2;
            this.rGroupInternational.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(0, "National"),
                new RadioGroupItem(1, "International")});
            this.rGroupInternational.Size = new Size(226, 24);
            this.rGroupInternational.TabIndex = 1;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.rGroupInternational);
            this.pnlSearch.Controls.Add(this.txtSearch);
            this.pnlSearch.Dock = DockStyle.Top;
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Padding = new Padding(2);
            this.pnlSearch.Size = new Size(230, 52);
            this.pnlSearch.TabIndex = 0;
            // 
            // lstSuppliers
            // 
            this.lstSuppliers.DisplayMember = "Display";
            this.lstSuppliers.Dock = DockStyle.Fill;
            this.lstSuppliers.Name = "lstSuppliers";
            this.lstSuppliers.TabIndex = 1;
            this.lstSuppliers.ValueMember = "SupplierNumber";
            // 
            // pgpLoading
            // 
            this.pgpLoading.Description = "Loading suppliers ...";
            this.pgpLoading.Location = new Point(4, 60);
            this.pgpLoading.Name = "pgpLoading";
            this.pgpLoading.Size = new Size(220, 66);
            this.pgpLoading.TabIndex = 3;
            this.pgpLoading.Visible = false;
            // 
            // btnCloseSupForm
            // 
            this.btnCloseSupForm.Location = new Point(4, 4);
            this.btnCloseSupForm.Name = "btnCloseSupForm";
            this.btnCloseSupForm.Size = new Size(125, 24);
            this.btnCloseSupForm.TabIndex = 0;
            this.btnCloseSupForm.Text = "Close";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnCloseSupForm);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(230, 32);
            this.pnlButtons.TabIndex = 2;
            // 
            // bgwLoadS
            // 
            this.bgwLoadS.DoWork += new DoWorkEventHandler(this.bgwLoadS_DoWork);
            this.bgwLoadS.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwLoadS_RunWorkerCompleted);
            // 
            // ctrlSupplierLisPayments
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pgpLoading);
            this.Controls.Add(this.lstSuppliers);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlSearch);
            this.Name = "ctrlSupplierLisPayments";
            this.Size = new Size(230, 577);
            this.Load += new EventHandler(this.ctrlSupplierLisPayments_Load);
            ((ISupportInitialize)(this.pnlSearch)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            ((ISupportInitialize)(this.txtSearch.Properties)).EndInit();
            ((ISupportInitialize)(this.rGroupInternational.Properties)).EndInit();
            ((ISupportInitialize)(this.lstSuppliers)).EndInit();
            ((ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.pgpLoading.BringToFront();
        }
    }
}
