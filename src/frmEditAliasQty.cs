/*
 * Sets one alias's own and consignment on-hand quantity per warehouse (opened from the alias grid
 * of ctrlInventoryDetails with ItemCode and AliasItemCode). Each changed warehouse row is logged
 * in the audit trail with the reason given, then the alias and item totals are rebuilt from the
 * warehouse rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace MiraLin
{
    /// <summary>
    /// Edits the warehouse rows of one alias in the grid supplied by frmGridDialog, with a reason
    /// box and a Save button added to its button panel.
    /// </summary>
    public class frmEditAliasQty : frmGridDialog
    {
        /// <summary>
        /// Both are set by the caller before Load; AliasItemCode selects the warehouse rows and
        /// ItemCode is passed to the recalculation after saving.
        /// </summary>
        public string ItemCode = "";
        public string AliasItemCode = "";

        /// <summary>
        /// Kept for the form's life so the grid-bound rows stay tracked and SubmitChanges in Save
        /// writes their edits.
        /// </summary>
        MelvinixDataContext db;
        List<InventoryAliasWarehouse> WHRows = new List<InventoryAliasWarehouse>();
        /// <summary>
        /// Quantities at load, keyed by row ID: [0] own on hand, [1] consignment on hand; used to
        /// find changed rows and as the audit's old values.
        /// </summary>
        Dictionary<int, double[]> OldQty = new Dictionary<int, double[]>();

        private LabelControl lblReason;
        public TextEdit txtReason;
        public SimpleButton btnSave;

        public BindingSource bsWarehouses { get { return bsRows; } }

        public frmEditAliasQty()
            : base("lblAlias", "Warehouses",
                NewColumn("WareHouse", "Warehouse", 0, false),
                NewColumn("OnHandQty", "On Hand", 1, true),
                NewColumn("ConsOnHandQty", "Cons On Hand", 2, true))
        {
            InitializeComponent();
        }

        private void frmEditAliasQty_Load(object sender, EventArgs e)
        {
            lblTop.Text = ItemCode + "  /  " + AliasItemCode;
            db = new MelvinixDataContext();
            WHRows = db.InventoryAliasWarehouses.Where(x => x.Alias == AliasItemCode).OrderBy(x => x.WareHouse).ToList();
            OldQty = WHRows.ToDictionary(x => x.ID, x => new double[] { x.OnHandQty, x.ConsOnHandQty });
            bsRows.DataSource = WHRows;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Posts the pending cell edit and ends the binding edit so the last typed value
            // reaches WHRows before the comparison.
            PostGrid();
            bsRows.EndEdit();
            string Reason = (txtReason.Text ?? "").Trim();
            if (Reason == "")
            {
                XtraMessageBox.Show("Please enter the reason for the adjustment.", "Alias Quantity", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtReason.Focus();
                return;
            }
            // A row counts as changed when either quantity differs, for example 5/0 edited to 5/2.
            List<InventoryAliasWarehouse> Changed = WHRows.Where(x => x.OnHandQty != OldQty[x.ID][0] || x.ConsOnHandQty != OldQty[x.ID][1]).ToList();
            if (Changed.Count == 0)
            {
                // With no change the form closes without saving, logging or recalculating, and
                // DialogResult stays unset.
                Close();
                return;
            }
            // Saved before logging; each changed row then gets one entry with old and new values
            // as "own/consignment", for example "5/0" and "5/2".
            db.SubmitChanges();
            AuditTrail Log = new AuditTrail();
            foreach (InventoryAliasWarehouse W in Changed)
            {
                Log.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Inventory, AuditTrail.ActionType.Adjust,
                    AliasItemCode, AuditTrail.ObjectType.InventoryAlias, W.WareHouse,
                    OldQty[W.ID][0].ToString() + "/" + OldQty[W.ID][1].ToString(), W.OnHandQty.ToString() + "/" + W.ConsOnHandQty.ToString(), Reason);
            }
            // Runs after SubmitChanges so the recalculation for ItemCode works from the saved
            // quantities.
            InventoryAliasDL.RecalcItemFromAliases(ItemCode, "frmEditAliasQty");
            // OK tells the caller that something was saved.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblReason = new LabelControl();
            this.txtReason = new TextEdit();
            this.btnSave = NewButton("btnSave", "Save", 232, 70, this.btnSave_Click);
            this.SuspendLayout();
            this.lblReason.Location = new Point(6, 12);
            this.lblReason.Name = "lblReason";
            this.lblReason.Text = "Reason";
            this.txtReason.Location = new Point(56, 9);
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new Size(170, 20);
            this.btnClose.Location = new Point(306, 6);
            this.btnClose.Size = new Size(70, 26);
            this.pnlButtons.Controls.AddRange(new Control[] { this.lblReason, this.txtReason, this.btnSave, this.btnClose });
            this.ClientSize = new Size(384, 260);
            this.Name = "frmEditAliasQty";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Alias Quantities";
            this.Load += new EventHandler(this.frmEditAliasQty_Load);
            this.ResumeLayout(false);
        }
    }
}
