/*
 * The colours of one item (ItemCode, Description), opened from ctrlInventoryDetails: add a colour
 * picked from the colour list or typed (a new colour also goes into the colour list), or remove
 * a colour that none of the item's aliases uses.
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
    public class frmEditColours : DevExpress.XtraEditors.XtraForm
    {
        public string ItemCode = "";
        public string Description = "";

        private IContainer components = null;
        private LabelControl lblItem;
        private ListBoxControl lstColours;
        private LabelControl lblColour;
        private LabelControl lblDesc;
        public ComboBoxEdit cmbColour;
        public TextEdit txtColourDesc;
        public SimpleButton btnAdd;
        public SimpleButton btnRemove;
        public SimpleButton btnClose;

        public frmEditColours()
        {
            InitializeComponent();
        }

        private void frmEditColours_Load(object sender, EventArgs e)
        {
            lblItem.Text = ItemCode + "  " + Description;
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                foreach (string C in db.InvColours.Select(x => x.Colour).ToList().Select(x => (x ?? "").Trim().ToUpper()).Where(x => x.Length > 0).Distinct().OrderBy(x => x))
                {
                    cmbColour.Properties.Items.Add(C);
                }
            }
            LoadColours();
        }

        private void LoadColours()
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                lstColours.DataSource = db.InventoryColours.Where(x => x.Itemcode == ItemCode).Select(x => x.ColourCode).OrderBy(x => x).ToList();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string Colour = (cmbColour.Text ?? "").Trim().ToUpper();
            if (Colour == "")
            {
                XtraMessageBox.Show("Please enter or select a colour.", "Colours", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                if (db.InventoryColours.Any(x => x.Itemcode == ItemCode && x.ColourCode.ToUpper() == Colour))
                {
                    XtraMessageBox.Show("The item already has the colour " + Colour + ".", "Colours", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (!db.InvColours.Any(x => x.Colour.ToUpper() == Colour))
                {
                    string Desc = (txtColourDesc.Text ?? "").Trim();
                    Inventories.InsertColour(Colour, Desc == "" ? Colour : Desc);
                    cmbColour.Properties.Items.Add(Colour);
                }
                InventoryColour IC = new InventoryColour();
                IC.Itemcode = ItemCode;
                IC.ColourCode = Colour;
                db.InventoryColours.InsertOnSubmit(IC);
                db.SubmitChanges();
            }
            cmbColour.Text = "";
            txtColourDesc.Text = "";
            LoadColours();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstColours.SelectedValue == null)
            {
                return;
            }
            string Colour = lstColours.SelectedValue.ToString();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                if (db.InventoryAlias.Any(x => x.Itemcode == ItemCode && x.Colour == Colour))
                {
                    XtraMessageBox.Show("The colour " + Colour + " is used by an alias of this item and cannot be removed.", "Colours", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                db.InventoryColours.DeleteAllOnSubmit(db.InventoryColours.Where(x => x.Itemcode == ItemCode && x.ColourCode == Colour).ToList());
                db.SubmitChanges();
            }
            LoadColours();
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
            this.lstColours = new ListBoxControl();
            this.lblColour = new LabelControl();
            this.lblDesc = new LabelControl();
            this.cmbColour = new ComboBoxEdit();
            this.txtColourDesc = new TextEdit();
            this.btnAdd = new SimpleButton();
            this.btnRemove = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            this.lblItem.Location = new Point(12, 12);
            this.lblItem.Name = "lblItem";
            this.lstColours.Location = new Point(12, 36);
            this.lstColours.Name = "lstColours";
            this.lstColours.Size = new Size(180, 200);
            this.lblColour.Location = new Point(206, 36);
            this.lblColour.Name = "lblColour";
            this.lblColour.Text = "Colour";
            this.cmbColour.Location = new Point(206, 54);
            this.cmbColour.Name = "cmbColour";
            this.cmbColour.Size = new Size(160, 20);
            this.lblDesc.Location = new Point(206, 82);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Text = "Description (new colour)";
            this.txtColourDesc.Location = new Point(206, 100);
            this.txtColourDesc.Name = "txtColourDesc";
            this.txtColourDesc.Size = new Size(160, 20);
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
            this.Controls.AddRange(new Control[] { this.lblItem, this.lstColours, this.lblColour, this.cmbColour, this.lblDesc, this.txtColourDesc, this.btnAdd, this.btnRemove, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditColours";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Item Colours";
            this.Load += new EventHandler(this.frmEditColours_Load);
            this.ResumeLayout(false);
        }
    }
}
