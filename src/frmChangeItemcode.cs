/*
 * Changes one item's code (opened from ctrlInventoryDetails with the current code and
 * description in txtPartnumber/CurrentItemCode and txtDescription/CurrentDescription). The new
 * code must be given, differ from the old one and not be another item's code or barcode. The
 * item, its warehouse rows, aliases, colours and sizes and every document line and serial that
 * names the old code move to the new one, the item remembers the code it came from, and an audit
 * entry is written. NewItemCode returns the new code with DialogResult.OK.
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
    public class frmChangeItemcode : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Every UPDATE below looks for CurrentItemCode, while txtPartnumber is only displayed, so
        /// changing the box alone changes nothing that is written.
        /// </summary>
        public string CurrentItemCode = "";
        public string CurrentDescription = "";
        public string NewItemCode = "";

        private IContainer components = null;
        private LabelControl lblPartnumber;
        private LabelControl lblDescription;
        private LabelControl lblNewItemCode;
        public TextEdit txtPartnumber;
        public TextEdit txtDescription;
        public TextEdit txtNewItemCode;
        public SimpleButton btnChange;
        public SimpleButton btnCancel;

        public frmChangeItemcode()
        {
            InitializeComponent();
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            // The old code is trimmed but keeps its case, while the new one is also upper-cased:
            // an old " abc-1" becomes "abc-1" and a typed "abc-2 " becomes "ABC-2".
            string OldCode = (CurrentItemCode ?? "").Trim();
            string NewCode = (txtNewItemCode.Text ?? "").Trim().ToUpper();
            if (NewCode == "")
            {
                XtraMessageBox.Show("Please enter the new item code.", "Edit Itemcode", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The comparison ignores case, so typing "ABC-1" for an item stored as "abc-1" is
            // refused as the same code rather than accepted as a case change.
            if (string.Equals(NewCode, OldCode, StringComparison.OrdinalIgnoreCase))
            {
                XtraMessageBox.Show("The new item code is the same as the current one.", "Edit Itemcode", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A non-null result is a phrase naming where the code is already used, and it is
            // spliced into the message; null lets the change go on.
            string InUse = InventoryDLLINQ.FindCodeInUse(NewCode, OldCode, 0);
            if (InUse != null)
            {
                XtraMessageBox.Show("The code " + NewCode + " is already " + InUse + ".", "Edit Itemcode", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Stored codes are upper-cased and trimmed before comparing, so a stored "abc-2 "
                // blocks the new code "ABC-2".
                if (db.Inventories.Any(x => x.PartNumber.ToUpper().Trim() == NewCode))
                {
                    XtraMessageBox.Show("The item code " + NewCode + " already exists.", "Edit Itemcode", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The confirmation comes only after every check has passed, so a No answer leaves
                // all tables untouched.
                if (XtraMessageBox.Show("Change item code " + OldCode + " to " + NewCode + "?", "Edit Itemcode", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                // Parameter {1} appears twice: the row found by the old code also records that
                // code in ItemcodeFrom and is flagged as changed.
                db.ExecuteCommand("UPDATE Inventory SET PartNumber = {0}, ItemcodeChanged = 1, ItemcodeFrom = {1} WHERE PartNumber = {1}", NewCode, OldCode);
                db.ExecuteCommand("UPDATE InventoryWarehouse SET PartNumber = {0} WHERE PartNumber = {1}", NewCode, OldCode);
                db.ExecuteCommand("UPDATE InventoryAlias SET Itemcode = {0}, PartNumber = {0} WHERE Itemcode = {1}", NewCode, OldCode);
                db.ExecuteCommand("UPDATE InventoryColour SET Itemcode = {0} WHERE Itemcode = {1}", NewCode, OldCode);
                db.ExecuteCommand("UPDATE InventorySize SET Itemcode = {0} WHERE Itemcode = {1}", NewCode, OldCode);
            }
            // These calls run after the item's own tables are changed and the data context is
            // disposed; each passes the new code first and the old code second.
            InventoryDL.UpdateInventoryTransaction(NewCode, OldCode);
            InventoryDL.UpdateInventorySerialNumber(NewCode, OldCode);
            InventoryDL.UpdateInventoryBackOrder(NewCode, OldCode);
            InventoryDL.UpdateCreditNoteLine(NewCode, OldCode);
            InventoryDL.UpdateCreditSerials(NewCode, OldCode);
            InventoryDL.UpdateCCVLine(NewCode, OldCode);
            InventoryDL.UpdateCCVSerials(NewCode, OldCode);
            InventoryDL.UpdateGRVLine(NewCode, OldCode);
            InventoryDL.UpdateIBTLine(NewCode, OldCode);
            InventoryDL.UpdateIBTSerials(NewCode, OldCode);
            InventoryDL.UpdateInvoiceLine(NewCode, OldCode);
            InventoryDL.UpdateInvoiceSerials(NewCode, OldCode);
            InventoryDL.UpdateJobCardParts(NewCode, OldCode);
            InventoryDL.UpdateJobCParts(NewCode, OldCode);
            InventoryDL.UpdateOrderLine(NewCode, OldCode);
            InventoryDL.UpdateQuoteLine(NewCode, OldCode);
            InventoryDL.UpdateSerialTransaction(NewCode, OldCode);
            InventoryDL.UpdateInventoryAssemblies(NewCode, OldCode);
            // The audit entry is keyed by the new code and holds the old and new codes as its
            // before and after values.
            new AuditTrail().Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.InventoryMaintain, AuditTrail.ActionType.Modified,
                NewCode, AuditTrail.ObjectType.Item, NewCode, OldCode, NewCode, "Item code changed");
            // NewItemCode is assigned only here, after all updates, so it stays empty whenever the
            // dialog ends any other way.
            NewItemCode = NewCode;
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
        /// Only txtNewItemCode is editable, and no Load handler is attached, so the read-only boxes
        /// show whatever the caller puts in them before showing the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblPartnumber = new LabelControl();
            this.lblDescription = new LabelControl();
            this.lblNewItemCode = new LabelControl();
            this.txtPartnumber = new TextEdit();
            this.txtDescription = new TextEdit();
            this.txtNewItemCode = new TextEdit();
            this.btnChange = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.lblPartnumber.Location = new Point(12, 15);
            this.lblPartnumber.Text = "Item Code";
            this.txtPartnumber.Location = new Point(120, 12);
            this.txtPartnumber.Name = "txtPartnumber";
            this.txtPartnumber.Properties.ReadOnly = true;
            this.txtPartnumber.Size = new Size(240, 20);
            this.lblDescription.Location = new Point(12, 41);
            this.lblDescription.Text = "Description";
            this.txtDescription.Location = new Point(120, 38);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.ReadOnly = true;
            this.txtDescription.Size = new Size(240, 20);
            this.lblNewItemCode.Location = new Point(12, 67);
            this.lblNewItemCode.Text = "New Item Code";
            this.txtNewItemCode.Location = new Point(120, 64);
            this.txtNewItemCode.Name = "txtNewItemCode";
            this.txtNewItemCode.Size = new Size(240, 20);
            this.btnChange.Location = new Point(184, 98);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new Size(85, 26);
            this.btnChange.Text = "Change";
            this.btnChange.Click += new EventHandler(this.btnChange_Click);
            this.btnCancel.Location = new Point(275, 98);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 26);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new Size(374, 136);
            this.Controls.AddRange(new Control[] { this.lblPartnumber, this.txtPartnumber, this.lblDescription, this.txtDescription,
                this.lblNewItemCode, this.txtNewItemCode, this.btnChange, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChangeItemcode";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit Itemcode";
            this.ResumeLayout(false);
        }
    }
}
