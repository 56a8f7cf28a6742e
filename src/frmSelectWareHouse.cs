/*
 * Asks which warehouse to use (ctrlInventoryDetails asks it when a new item matches none): lists
 * the warehouses and returns the chosen short name in SelectedWarehouse with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace MiraLin
{
    public class frmSelectWareHouse : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Empty until OK is pressed, so callers check DialogResult before using it.
        /// </summary>
        public string SelectedWarehouse = "";

        private IContainer components = null;
        private ListBoxControl lstWarehouses;
        private PanelControl pnlButtons;
        public SimpleButton btnOK;
        public SimpleButton btnCancel;

        public frmSelectWareHouse()
        {
            InitializeComponent();
        }

        private void frmSelectWareHouse_Load(object sender, EventArgs e)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The names are loaded into memory first. They are then trimmed, null or blank
                // names are dropped, duplicates left after trimming are removed, and the rest are
                // sorted. For example, "JHB ", "JHB" and null give one "JHB".
                lstWarehouses.DataSource = db.WareHouses.Select(x => x.WarehouseShortName).ToList()
                    .Select(x => (x ?? "").Trim()).Where(x => x.Length > 0).Distinct().OrderBy(x => x).ToList();
            }
        }

        /// <summary>
        /// Double-clicking the list also runs this handler. With nothing selected, a warning is
        /// shown and the form stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lstWarehouses.SelectedValue == null)
            {
                XtraMessageBox.Show("Please select a warehouse.", "Warehouse", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The selected entry is returned as its string form.
            SelectedWarehouse = lstWarehouses.SelectedValue.ToString();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, so after construction it is not null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.lstWarehouses = new ListBoxControl();
            this.pnlButtons = new PanelControl();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.lstWarehouses.Dock = DockStyle.Fill;
            this.lstWarehouses.Name = "lstWarehouses";
            this.lstWarehouses.DoubleClick += new EventHandler(this.btnOK_Click);
            this.btnOK.Location = new Point(70, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 26);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(156, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 26);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(244, 38);
            this.ClientSize = new Size(244, 260);
            this.Controls.Add(this.lstWarehouses);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectWareHouse";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Warehouse";
            this.Load += new EventHandler(this.frmSelectWareHouse_Load);
            this.ResumeLayout(false);
        }
    }
}
