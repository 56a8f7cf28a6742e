/*
 * The list half of supplier payments (frmMaintain docks it beside ctrlSupplierPayments). It lists
 * the national or the international suppliers (IsInternational) that are not deleted in
 * lstSuppliers, whose value is the supplier number, with a search box on the name. The list is
 * read on the worker bgwLoadS while pgpLoading shows; the host runs the worker again when
 * rGroupInternational changes (after setting IsInternational), and listens to
 * lstSuppliers.SelectedIndexChanged and btnCloseSupForm. The search panel, list and button panel
 * are ctrlMaintainList's (its option group is rGroupInternational here).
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
    public class ctrlSupplierLisPayments : ctrlMaintainList
    {
        /// <summary>
        /// Read by the worker; false lists the national suppliers.
        /// </summary>
        public bool IsInternational;

        List<ListRow> SuppList = new List<ListRow>();
        private string LoadError;

        public RadioGroup rGroupInternational { get { return rgOptions; } }
        public ListBoxControl lstSuppliers { get { return lstRows; } }
        public SimpleButton btnCloseSupForm;
        public DevExpress.XtraWaitForm.ProgressPanel pgpLoading;
        public BackgroundWorker bgwLoadS;

        public ctrlSupplierLisPayments()
            : base("supplier", "Suppliers", "lstSuppliers", 230, "rGroupInternational", DockStyle.Bottom, 226, "National", "International")
        {
            InitializeComponent();
        }

        protected override void LoadList()
        {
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
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    SuppList = Tidy(db.Suppliers
                        .Where(x => !x.Deleted && x.IsInternational == international)
                        .OrderBy(x => x.SupplierName)
                        .Select(x => new ListRow { Number = x.SupplierNumber, Name = x.SupplierName })
                        .ToList());
                }
            }
            catch (Exception ex)
            {
                SuppList = new List<ListRow>();
                LoadError = ex.Message;
            }
        }

        private void bgwLoadS_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgpLoading.Visible = false;
            if (LoadError != null)
            {
                ShowLoadError(LoadError);
            }
            Refilter();
        }

        /// <summary>
        /// Shows the suppliers whose name holds the search text, any case; the list selects the
        /// first of them, which the host then loads.
        /// </summary>
        protected override void Refilter()
        {
            string search = SearchText();
            lstRows.DataSource = SuppList.Where(x => Holds(x.Name, search)).ToList();
        }

        private void InitializeComponent()
        {
            this.btnCloseSupForm = NewButton("btnCloseSupForm", "Close", 4, 4, 0);
            this.pgpLoading = new DevExpress.XtraWaitForm.ProgressPanel();
            this.bgwLoadS = new BackgroundWorker();
            this.SuspendLayout();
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
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnCloseSupForm);
            this.pnlButtons.Size = new Size(230, 32);
            // 
            // bgwLoadS
            // 
            this.bgwLoadS.DoWork += new DoWorkEventHandler(this.bgwLoadS_DoWork);
            this.bgwLoadS.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwLoadS_RunWorkerCompleted);
            // 
            // ctrlSupplierLisPayments
            // 
            this.Controls.Add(this.pgpLoading);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ctrlSupplierLisPayments";
            this.ResumeLayout(false);
            this.pgpLoading.BringToFront();
        }
    }
}
