/*
 * Base of frmEditColours and frmEditSizes: the codes of one kind (colour or size) of one item
 * (ItemCode, Description), opened from ctrlInventoryDetails: add a code picked from the kind's
 * list or typed (a new code also goes into that list), or remove a code that none of the item's
 * aliases uses. Each kind gives its names (Kind, Kinds) and its tables through the members below.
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
    /// <summary>
    /// A fixed-size dialog whose handlers do the shared work and call the abstract members for
    /// every table access, so a subclass supplies only its queries and row creation.
    /// </summary>
    public abstract class frmEditItemCodes : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set by the caller before the form loads. It is shown in lblItem and used by the
        /// subclasses' queries to pick the item's rows.
        /// </summary>
        public string ItemCode = "";
        public string Description = "";

        private IContainer components = null;
        private LabelControl lblItem;
        protected ListBoxControl lstCodes;
        private LabelControl lblCode;
        private LabelControl lblDesc;
        /// <summary>
        /// Protected so a subclass can expose cmbCode and txtCodeDesc under its own names and read
        /// them in its overrides.
        /// </summary>
        protected ComboBoxEdit cmbCode;
        protected TextEdit txtCodeDesc;
        public SimpleButton btnAdd;
        public SimpleButton btnRemove;
        public SimpleButton btnClose;

        // Kind ("Colour"), Kinds ("Colours") and the description label name the controls and fill the texts.
        private readonly string Kind;
        private readonly string Kinds;

        /// <summary>
        /// InitializeComponent must run first, since the control fields are null until it does.
        /// Kind Size and kinds Sizes give lstSizes, lblSize, cmbSize, txtSizeDesc, frmEditSizes and
        /// the title Item Sizes.
        /// </summary>
        protected frmEditItemCodes(string kind, string kinds, string descLabel)
        {
            Kind = kind;
            Kinds = kinds;
            InitializeComponent();
            lstCodes.Name = "lst" + Kinds;
            lblCode.Name = "lbl" + Kind;
            lblCode.Text = Kind;
            cmbCode.Name = "cmb" + Kind;
            lblDesc.Text = descLabel;
            txtCodeDesc.Name = "txt" + Kind + "Desc";
            Name = "frmEdit" + Kinds;
            Text = "Item " + Kinds;
        }

        // The kind's tables: every code of the list, the item's codes, and adding/removing one.
        protected abstract IEnumerable<string> ListCodes(MelvinixDataContext db);
        /// <summary>
        /// InList and ItemHas receive the code already trimmed and upper-cased by btnAdd_Click,
        /// while AliasUses and RemoveFromItem get it exactly as the list shows it.
        /// </summary>
        protected abstract bool InList(MelvinixDataContext db, string Code);
        protected abstract void InsertInList(string Code, string Desc);
        protected abstract List<string> ItemCodes(MelvinixDataContext db);
        protected abstract bool ItemHas(MelvinixDataContext db, string Code);
        protected abstract void AddToItem(MelvinixDataContext db, string Code);
        protected abstract bool AliasUses(MelvinixDataContext db, string Code);
        protected abstract void RemoveFromItem(MelvinixDataContext db, string Code);

        private void frmEditItemCodes_Load(object sender, EventArgs e)
        {
            lblItem.Text = ItemCode + "  " + Description;
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The list is read with ToList, then each code is trimmed and upper-cased, empties
                // are dropped and duplicates merged. So null, " red" and "RED" leave a single
                // entry RED in the combo.
                foreach (string C in ListCodes(db).ToList().Select(x => (x ?? "").Trim().ToUpper()).Where(x => x.Length > 0).Distinct().OrderBy(x => x))
                {
                    cmbCode.Properties.Items.Add(C);
                }
            }
            LoadCodes();
        }

        private void LoadCodes()
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // ItemCodes returns a materialised list, so it stays usable as the data source
                // after the context is disposed.
                lstCodes.DataSource = ItemCodes(db);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string Code = (cmbCode.Text ?? "").Trim().ToUpper();
            if (Code == "")
            {
                XtraMessageBox.Show("Please enter or select a " + Kind.ToLower() + ".", Kinds, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Checked before the list insert, so a code the item already has adds nothing
                // anywhere.
                if (ItemHas(db, Code))
                {
                    XtraMessageBox.Show("The item already has the " + Kind.ToLower() + " " + Code + ".", Kinds, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (!InList(db, Code))
                {
                    string Desc = (txtCodeDesc.Text ?? "").Trim();
                    // An empty description falls back to the code. The combo gets the new code at
                    // once, without a reload.
                    InsertInList(Code, Desc == "" ? Code : Desc);
                    cmbCode.Properties.Items.Add(Code);
                }
                // InsertInList takes no context, so this SubmitChanges writes only the row queued
                // by AddToItem.
                AddToItem(db, Code);
                db.SubmitChanges();
            }
            // Cleared only after AddToItem, which in frmEditSizes reads txtCodeDesc for the size's
            // description.
            cmbCode.Text = "";
            txtCodeDesc.Text = "";
            LoadCodes();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstCodes.SelectedValue == null)
            {
                return;
            }
            string Code = lstCodes.SelectedValue.ToString();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // A code that any alias of the item still uses is kept, and nothing is written.
                if (AliasUses(db, Code))
                {
                    XtraMessageBox.Show("The " + Kind.ToLower() + " " + Code + " is used by an alias of this item and cannot be removed.", Kinds, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                RemoveFromItem(db, Code);
                db.SubmitChanges();
            }
            LoadCodes();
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

        /// <summary>
        /// lstCodes, lblCode, cmbCode and txtCodeDesc get their names and captions in the
        /// constructor after this runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblItem = new LabelControl();
            this.lstCodes = new ListBoxControl();
            this.lblCode = new LabelControl();
            this.lblDesc = new LabelControl();
            this.cmbCode = new ComboBoxEdit();
            this.txtCodeDesc = new TextEdit();
            this.btnAdd = new SimpleButton();
            this.btnRemove = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            this.lblItem.Location = new Point(12, 12);
            this.lblItem.Name = "lblItem";
            this.lstCodes.Location = new Point(12, 36);
            this.lstCodes.Size = new Size(180, 200);
            this.lblCode.Location = new Point(206, 36);
            this.cmbCode.Location = new Point(206, 54);
            this.cmbCode.Size = new Size(160, 20);
            this.lblDesc.Location = new Point(206, 82);
            this.lblDesc.Name = "lblDesc";
            this.txtCodeDesc.Location = new Point(206, 100);
            this.txtCodeDesc.Size = new Size(160, 20);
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
            this.Controls.AddRange(new Control[] { this.lblItem, this.lstCodes, this.lblCode, this.cmbCode, this.lblDesc, this.txtCodeDesc, this.btnAdd, this.btnRemove, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.frmEditItemCodes_Load);
            this.ResumeLayout(false);
        }
    }
}
