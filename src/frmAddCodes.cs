/*
 * Adds one inventory code of the type frmInventoryCodeMaint passes in CodeType ("InventoryGroup",
 * "InventoryType" or "InventoryCategory"). The code must not be empty and must not exist yet for
 * that type; a group is added for a chosen warehouse (groups keep their warehouse in CodeText),
 * types and brands get the text "NONE" unless a text is typed. The row takes the same defaults as
 * the host's lookup refresh.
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
    /// <summary>
    /// The result reaches the host only through DialogResult: OK after a row was inserted, Cancel
    /// otherwise.
    /// </summary>
    public class frmAddCodes : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Must be set before the form loads. Load and the save both read it, and it is stored on
        /// the new row. Any other value keeps the title "Add Code", leaves the combo empty and
        /// still saves under that type.
        /// </summary>
        public string CodeType = "";

        private IContainer components = null;
        private LabelControl lblCode;
        private LabelControl lblText;
        public TextEdit txtCode;
        public ComboBoxEdit cboText;
        public SimpleButton btnSave;
        public SimpleButton btnCancel;

        public frmAddCodes()
        {
            InitializeComponent();
        }

        private void frmAddCodes_Load(object sender, EventArgs e)
        {
            // Only groups fill the combo; for types and brands it has no items, so the text is
            // whatever is typed.
            switch (CodeType)
            {
                case "InventoryGroup":
                    Text = "Add Group";
                    lblText.Text = "Warehouse";
                    using (MelvinixDataContext DC = new MelvinixDataContext())
                    {
                        // Each short name appears once, in sorted order.
                        foreach (string WH in DC.WareHouses.Select(x => x.WarehouseShortName).Distinct().OrderBy(x => x).ToList())
                        {
                            cboText.Properties.Items.Add(WH);
                        }
                    }
                    break;
                case "InventoryType":
                    Text = "Add Type";
                    break;
                case "InventoryCategory":
                    Text = "Add Brand";
                    break;
                default:
                    break;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string NewCode = (txtCode.Text ?? "").Trim().ToUpper();
            string NewText = (cboText.Text ?? "").Trim().ToUpper();
            if (NewCode == "")
            {
                XtraMessageBox.Show("Please enter a code.", "Add Code", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCode.Focus();
                return;
            }
            // Any text in the combo counts, whether picked or typed.
            if (CodeType == "InventoryGroup" && NewText == "")
            {
                XtraMessageBox.Show("Please select the warehouse of the group.", "Add Code", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cboText.Focus();
                return;
            }
            if (NewText == "")
            {
                NewText = "NONE";
            }
            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                // Codes are compared upper-cased. A group is a duplicate only under the same
                // warehouse, so group "A" may exist for two warehouses. Types and brands compare
                // the code alone.
                if (DC.Codes.Any(x => x.CodeType == CodeType && x.Code1.ToUpper() == NewCode && (CodeType != "InventoryGroup" || x.CodeText.ToUpper() == NewText)))
                {
                    XtraMessageBox.Show("The code " + NewCode + " already exists.", "Add Code", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                Code C = new Code();
                C.Active = true;
                C.Code1 = NewCode;
                C.CodeNo1 = "0";
                C.CodeNo2 = "0";
                C.CodeNo3 = "0";
                C.CodeText = NewText;
                C.CodeType = CodeType;
                C.CoreListTarget = 0.0m;
                C.LinkGroup = "None";
                // Stored as text in the current culture's short date format.
                C.ModDate = DateTime.Now.ToShortDateString();
                C.WebLinkID = "None";
                DC.Codes.InsertOnSubmit(C);
                DC.SubmitChanges();
            }
            // Set only after SubmitChanges returns, so OK means the row was written.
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton and CancelButton make Enter save and Esc cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblCode = new LabelControl();
            this.lblText = new LabelControl();
            this.txtCode = new TextEdit();
            this.cboText = new ComboBoxEdit();
            this.btnSave = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.lblCode.Location = new Point(12, 15);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "Code";
            this.txtCode.Location = new Point(100, 12);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(220, 20);
            this.txtCode.TabIndex = 0;
            this.lblText.Location = new Point(12, 45);
            this.lblText.Name = "lblText";
            this.lblText.Text = "Text";
            this.cboText.Location = new Point(100, 42);
            this.cboText.Name = "cboText";
            this.cboText.Size = new Size(220, 20);
            this.cboText.TabIndex = 1;
            this.btnSave.Location = new Point(134, 78);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(90, 26);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new Point(230, 78);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 26);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(336, 116);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.cboText);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddCodes";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add Code";
            this.Load += new EventHandler(this.frmAddCodes_Load);
            this.ResumeLayout(false);
        }
    }
}
