/*
 * Sets one alias's own and consignment on-hand quantity per warehouse (opened from the alias grid
 * of ctrlInventoryDetails with ItemCode and AliasItemCode). Each changed warehouse row is logged
 * in the audit trail with the reason given, then the alias and item totals are rebuilt from the
 * warehouse rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;

namespace MiraLin
{
    public class frmEditAliasQty : DevExpress.XtraEditors.XtraForm
    {
        public string ItemCode = "";
        public string AliasItemCode = "";

        MelvinixDataContext db;
        List<InventoryAliasWarehouse> WHRows = new List<InventoryAliasWarehouse>();
        Dictionary<int, double[]> OldQty = new Dictionary<int, double[]>();

        private IContainer components = null;
        private LabelControl lblAlias;
        private GridControl gcWarehouses;
        private GridView gvWarehouses;
        public BindingSource bsWarehouses;
        private PanelControl pnlButtons;
        private LabelControl lblReason;
        public TextEdit txtReason;
        public SimpleButton btnSave;
        public SimpleButton btnClose;

        public frmEditAliasQty()
        {
            InitializeComponent();
        }

        private void frmEditAliasQty_Load(object sender, EventArgs e)
        {
            lblAlias.Text = ItemCode + "  /  " + AliasItemCode;
            db = new MelvinixDataContext();
            WHRows = db.InventoryAliasWarehouses.Where(x => x.Alias == AliasItemCode).OrderBy(x => x.WareHouse).ToList();
            OldQty = WHRows.ToDictionary(x => x.ID, x => new double[] { x.OnHandQty, x.ConsOnHandQty });
            bsWarehouses.DataSource = WHRows;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            gvWarehouses.PostEditor();
            gvWarehouses.UpdateCurrentRow();
            bsWarehouses.EndEdit();
            string Reason = (txtReason.Text ?? "").Trim();
            if (Reason == "")
            {
                XtraMessageBox.Show("Please enter the reason for the adjustment.", "Alias Quantity", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtReason.Focus();
                return;
            }
            List<InventoryAliasWarehouse> Changed = WHRows.Where(x => x.OnHandQty != OldQty[x.ID][0] || x.ConsOnHandQty != OldQty[x.ID][1]).ToList();
            if (Changed.Count == 0)
            {
                Close();
                return;
            }
            db.SubmitChanges();
            AuditTrail Log = new AuditTrail();
            foreach (InventoryAliasWarehouse W in Changed)
            {
                Log.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Inventory, AuditTrail.ActionType.Adjust,
                    AliasItemCode, AuditTrail.ObjectType.InventoryAlias, W.WareHouse,
                    OldQty[W.ID][0].ToString() + "/" + OldQty[W.ID][1].ToString(), W.OnHandQty.ToString() + "/" + W.ConsOnHandQty.ToString(), Reason);
            }
            InventoryAliasDL.RecalcItemFromAliases(ItemCode, "frmEditAliasQty");
            DialogResult = DialogResult.OK;
            Close();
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

        private static GridColumn NewColumn(string FieldName, string Caption, int Index, bool Editable)
        {
            GridColumn col = new GridColumn();
            col.FieldName = FieldName;
            col.Name = "col" + FieldName;
            col.Caption = Caption;
            col.OptionsColumn.AllowEdit = Editable;
            col.Visible = true;
            col.VisibleIndex = Index;
            return col;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblAlias = new LabelControl();
            this.gcWarehouses = new GridControl();
            this.gvWarehouses = new GridView();
            this.bsWarehouses = new BindingSource(this.components);
            this.pnlButtons = new PanelControl();
            this.lblReason = new LabelControl();
            this.txtReason = new TextEdit();
            this.btnSave = new SimpleButton();
            this.btnClose = new SimpleButton();
            ((ISupportInitialize)(this.gcWarehouses)).BeginInit();
            ((ISupportInitialize)(this.gvWarehouses)).BeginInit();
            ((ISupportInitialize)(this.bsWarehouses)).BeginInit();
            this.SuspendLayout();
            this.lblAlias.Dock = DockStyle.Top;
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Padding = new Padding(6);
            this.gvWarehouses.Columns.AddRange(new GridColumn[] {
                NewColumn("WareHouse", "Warehouse", 0, false),
                NewColumn("OnHandQty", "On Hand", 1, true),
                NewColumn("ConsOnHandQty", "Cons On Hand", 2, true)});
            this.gvWarehouses.GridControl = this.gcWarehouses;
            this.gvWarehouses.Name = "gvWarehouses";
            this.gcWarehouses.DataSource = this.bsWarehouses;
            this.gcWarehouses.Dock = DockStyle.Fill;
            this.gcWarehouses.MainView = this.gvWarehouses;
            this.gcWarehouses.Name = "gcWarehouses";
            this.gcWarehouses.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvWarehouses });
            this.lblReason.Location = new Point(6, 12);
            this.lblReason.Name = "lblReason";
            this.lblReason.Text = "Reason";
            this.txtReason.Location = new Point(56, 9);
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new Size(170, 20);
            this.btnSave.Location = new Point(232, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(70, 26);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.Location = new Point(306, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(70, 26);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.pnlButtons.Controls.AddRange(new Control[] { this.lblReason, this.txtReason, this.btnSave, this.btnClose });
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(384, 38);
            this.ClientSize = new Size(384, 260);
            this.Controls.Add(this.gcWarehouses);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblAlias);
            this.Name = "frmEditAliasQty";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Alias Quantities";
            this.Load += new EventHandler(this.frmEditAliasQty_Load);
            ((ISupportInitialize)(this.gcWarehouses)).EndInit();
            ((ISupportInitialize)(this.gvWarehouses)).EndInit();
            ((ISupportInitialize)(this.bsWarehouses)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
