/*
 * The sizes of one item (ItemCode, Description), opened from ctrlInventoryDetails: add a size
 * picked from the size list or typed (a new size also goes into the size list), or remove
 * a size that none of the item's aliases uses.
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
    public class frmEditSizes : DevExpress.XtraEditors.XtraForm
    {
        public string ItemCode = "";
        public string Description = "";

        private IContainer components = null;
        private LabelControl lblItem;
        private ListBoxControl lstSizes;
        private LabelControl lblSize;
        private LabelControl lblDesc;
        public ComboBoxEdit cmbSize;
        public TextEdit txtSizeDesc;
        public SimpleButton btnAdd;
        public SimpleButton btnRemove;
        public SimpleButton btnClose;

        public frmEditSizes()
        {
            InitializeComponent();
        }

        private void frmEditSizes_Load(object sender, EventArgs e)
        {
            lblItem.Text = ItemCode + "  " + Description;
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                foreach (string C in db.InvSizes.Select(x => x.Size).ToList().Select(x => (x ?? "").Trim().ToUpper()).Where(x => x.Length > 0).Distinct().OrderBy(x => x))
                {
                    cmbSize.Properties.Items.Add(C);
                }
            }
            LoadSizes();
        }

        private void LoadSizes()
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                lstSizes.DataSource = db.InventorySizes.Where(x => x.Itemcode == ItemCode).Select(x => x.Size).OrderBy(x => x).ToList();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string Size = (cmbSize.Text ?? "").Trim().ToUpper();
            if (Size == "")
            {
                XtraMessageBox.Show("Please enter or select a size.", "Sizes", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                if (db.InventorySizes.Any(x => x.Itemcode == ItemCode && x.Size.ToUpper() == Size))
                {
                    XtraMessageBox.Show("The item already has the size " + Size + ".", "Sizes", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (!db.InvSizes.Any(x => x.Size.ToUpper() == Size))
                {
                    string Desc = (txtSizeDesc.Text ?? "").Trim();
                    Inventories.InsertSize(Size, Desc == "" ? Size : Desc);
                    cmbSize.Properties.Items.Add(Size);
                }
                InventorySize IS = new InventorySize();
                IS.Itemcode = ItemCode;
                IS.Size = Size;
                IS.SizeDesc = (txtSizeDesc.Text ?? "").Trim() == "" ? Size : txtSizeDesc.Text.Trim();
                db.InventorySizes.InsertOnSubmit(IS);
                db.SubmitChanges();
            }
            cmbSize.Text = "";
            txtSizeDesc.Text = "";
            LoadSizes();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstSizes.SelectedValue == null)
            {
                return;
            }
            string Size = lstSizes.SelectedValue.ToString();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                if (db.InventoryAlias.Any(x => x.Itemcode == ItemCode && x.Size == Size))
                {
                    XtraMessageBox.Show("The size " + Size + " is used by an alias of this item and cannot be removed.", "Sizes", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                db.InventorySizes.DeleteAllOnSubmit(db.InventorySizes.Where(x => x.Itemcode == ItemCode && x.Size == Size).ToList());
                db.SubmitChanges();
            }
            LoadSizes();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblItem = new LabelControl();
            this.lstSizes = new ListBoxControl();
            this.lblSize = new LabelControl();
            this.lblDesc = new LabelControl();
            this.cmbSize = new ComboBoxEdit();
            this.txtSizeDesc = new TextEdit();
            this.btnAdd = new SimpleButton();
            this.btnRemove = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            this.lblItem.Location = new Point(12, 12);
            this.lblItem.Name = "lblItem";
            this.lstSizes.Location = new Point(12, 36);
            this.lstSizes.Name = "lstSizes";
            this.lstSizes.Size = new Size(180, 200);
            this.lblSize.Location = new Point(206, 36);
            this.lblSize.Name = "lblSize";
            this.lblSize.Text = "Size";
            this.cmbSize.Location = new Point(206, 54);
            this.cmbSize.Name = "cmbSize";
            this.cmbSize.Size = new Size(160, 20);
            this.lblDesc.Location = new Point(206, 82);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Text = "Description";
            this.txtSizeDesc.Location = new Point(206, 100);
            this.txtSizeDesc.Name = "txtSizeDesc";
            this.txtSizeDesc.Size = new Size(160, 20);
            this.btnAdd.Location = new Point(206, 130);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(78, 26);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnRemove.Location = new Point(288, 130);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(78, 26);
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            this.btnClose.Location = new Point(288, 210);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(78, 26);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ClientSize = new Size(380, 248);
            this.Controls.AddRange(new Control[] { this.lblItem, this.lstSizes, this.lblSize, this.cmbSize, this.lblDesc, this.txtSizeDesc, this.btnAdd, this.btnRemove, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditSizes";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Item Sizes";
            this.Load += new EventHandler(this.frmEditSizes_Load);
            this.ResumeLayout(false);
        }
    }
}
