/*
 * Moves serial numbers of one item (ItemCode, Description) into the warehouse just added to it
 * (Warehouse). The item's serials in stock in its other warehouses are listed; the ticked ones
 * move to Warehouse and leave their old warehouse's on-hand quantity. The number moved is left in
 * PubClass.SerialItemTransferQty, which the caller books as the new warehouse's on hand.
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
    public class frmWarehouseSerialTransfer : DevExpress.XtraEditors.XtraForm
    {
        public string ItemCode = "";
        public string Description = "";
        public string Warehouse = "";

        /// <summary>
        /// One serial in stock outside Warehouse; Move is the tick box.
        /// </summary>
        public class SerialRow
        {
            public bool Move { get; set; }
            public int ID { get; set; }
            public string SerialNumber { get; set; }
            public string Warehouse { get; set; }
        }

        List<SerialRow> Rows = new List<SerialRow>();

        private IContainer components = null;
        private LabelControl lblItem;
        private GridControl gcSerials;
        private GridView gvSerials;
        public BindingSource bsSerials;
        private PanelControl pnlButtons;
        public SimpleButton btnTransfer;
        public SimpleButton btnClose;

        public frmWarehouseSerialTransfer()
        {
            InitializeComponent();
        }

        private void frmWarehouseSerialTransfer_Load(object sender, EventArgs e)
        {
            melvinix.PubClass.SerialItemTransferQty = 0;
            lblItem.Text = ItemCode + "  " + Description + "  to warehouse " + Warehouse;
            string InStock = InventoryDL.ObjectType.InStock.ToString();
            string Target = (Warehouse ?? "").Trim();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Rows = db.InventorySerialNumbers.Where(x => x.PartNumber == ItemCode && x.Objecttype == InStock)
                    .Select(x => new SerialRow { ID = x.ID, SerialNumber = x.SerialNumber, Warehouse = x.Warehouse })
                    .ToList().Where(x => (x.Warehouse ?? "").Trim() != Target).OrderBy(x => x.SerialNumber).ToList();
            }
            bsSerials.DataSource = Rows;
        }

        private void btnTransfer_Click(object sender, EventArgs e)
        {
            gvSerials.PostEditor();
            gvSerials.UpdateCurrentRow();
            List<SerialRow> Moving = Rows.Where(x => x.Move).ToList();
            if (Moving.Count == 0)
            {
                XtraMessageBox.Show("Tick the serial numbers to move to " + Warehouse + ".", "Serial Transfer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                foreach (SerialRow Row in Moving)
                {
                    db.ExecuteCommand("UPDATE InventorySerialNumber SET Warehouse = {0} WHERE ID = {1}", Warehouse.Trim(), Row.ID);
                }
            }
            foreach (var From in Moving.GroupBy(x => (x.Warehouse ?? "").Trim()))
            {
                InventoryDL.UpdateInventoryWarehouseQtyOH(ItemCode, From.Count(), From.Key, "-", "Serial Transfer");
            }
            melvinix.PubClass.SerialItemTransferQty = Moving.Count;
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
            this.lblItem = new LabelControl();
            this.gcSerials = new GridControl();
            this.gvSerials = new GridView();
            this.bsSerials = new BindingSource(this.components);
            this.pnlButtons = new PanelControl();
            this.btnTransfer = new SimpleButton();
            this.btnClose = new SimpleButton();
            ((ISupportInitialize)(this.gcSerials)).BeginInit();
            ((ISupportInitialize)(this.gvSerials)).BeginInit();
            ((ISupportInitialize)(this.bsSerials)).BeginInit();
            this.SuspendLayout();
            this.lblItem.Dock = DockStyle.Top;
            this.lblItem.Padding = new Padding(6);
            this.gvSerials.Columns.AddRange(new GridColumn[] {
                NewColumn("Move", "Move", 0, true),
                NewColumn("SerialNumber", "Serial No", 1, false),
                NewColumn("Warehouse", "Warehouse", 2, false)});
            this.gvSerials.GridControl = this.gcSerials;
            this.gvSerials.Name = "gvSerials";
            this.gcSerials.DataSource = this.bsSerials;
            this.gcSerials.Dock = DockStyle.Fill;
            this.gcSerials.MainView = this.gvSerials;
            this.gcSerials.Name = "gcSerials";
            this.gcSerials.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvSerials });
            this.btnTransfer.Location = new Point(6, 6);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new Size(90, 26);
            this.btnTransfer.Text = "Transfer";
            this.btnTransfer.Click += new EventHandler(this.btnTransfer_Click);
            this.btnClose.Location = new Point(102, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(90, 26);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.pnlButtons.Controls.Add(this.btnTransfer);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Size = new Size(420, 38);
            this.ClientSize = new Size(420, 300);
            this.Controls.Add(this.gcSerials);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblItem);
            this.Name = "frmWarehouseSerialTransfer";
            this.Text = "Serial Transfer";
            this.Load += new EventHandler(this.frmWarehouseSerialTransfer_Load);
            ((ISupportInitialize)(this.gcSerials)).EndInit();
            ((ISupportInitialize)(this.gvSerials)).EndInit();
            ((ISupportInitialize)(this.bsSerials)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
