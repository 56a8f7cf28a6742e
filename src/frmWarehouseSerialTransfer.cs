/*
 * Moves serial numbers of one item (ItemCode, Description) into the warehouse just added to it
 * (Warehouse). The item's serials in stock in its other warehouses are listed; the ticked ones
 * move to Warehouse and leave their old warehouse's on-hand quantity. The number moved is left in
 * PubClass.SerialItemTransferQty, which the caller books as the new warehouse's on hand.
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
    public class frmWarehouseSerialTransfer : frmGridDialog
    {
        /// <summary>
        /// Set by the caller before the form is shown. Load reads all three, and ItemCode also keys
        /// the quantity update made by the transfer.
        /// </summary>
        public string ItemCode = "";
        public string Description = "";
        /// <summary>
        /// The destination warehouse. It is compared and stored trimmed, so trailing spaces here or
        /// on stored serial rows do not stop a match.
        /// </summary>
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

        /// <summary>
        /// Bound to the grid in Load. The transfer reads the Move ticks back from this same list.
        /// </summary>
        List<SerialRow> Rows = new List<SerialRow>();

        public SimpleButton btnTransfer;

        public BindingSource bsSerials { get { return bsRows; } }

        public frmWarehouseSerialTransfer()
            : base("lblItem", "Serials",
                NewColumn("Move", "Move", 0, true),
                NewColumn("SerialNumber", "Serial No", 1, false),
                NewColumn("Warehouse", "Warehouse", 2, false))
        {
            InitializeComponent();
        }

        private void frmWarehouseSerialTransfer_Load(object sender, EventArgs e)
        {
            // Cleared first so that a dialog closed without a transfer reports zero serials moved.
            melvinix.PubClass.SerialItemTransferQty = 0;
            lblTop.Text = ItemCode + "  " + Description + "  to warehouse " + Warehouse;
            string InStock = InventoryDL.ObjectType.InStock.ToString();
            string Target = (Warehouse ?? "").Trim();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Part number and stock state are filtered in the database. The warehouse test
                // runs after ToList, in memory, so the null and trim handling applies as written.
                // When no serials match, the grid is empty.
                Rows = db.InventorySerialNumbers.Where(x => x.PartNumber == ItemCode && x.Objecttype == InStock)
                    .Select(x => new SerialRow { ID = x.ID, SerialNumber = x.SerialNumber, Warehouse = x.Warehouse })
                    .ToList().Where(x => (x.Warehouse ?? "").Trim() != Target).OrderBy(x => x.SerialNumber).ToList();
            }
            bsRows.DataSource = Rows;
        }

        private void btnTransfer_Click(object sender, EventArgs e)
        {
            PostGrid();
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
                    // Each ticked serial is repointed to the new warehouse by its ID, with one
                    // command per row.
                    db.ExecuteCommand("UPDATE InventorySerialNumber SET Warehouse = {0} WHERE ID = {1}", Warehouse.Trim(), Row.ID);
                }
            }
            // Grouping by trimmed source warehouse gives one quantity decrease per warehouse. For
            // example, ticking two serials from "A " and one from "B" calls the update with 2 for
            // "A" and 1 for "B", and the total left for the caller is 3.
            foreach (var From in Moving.GroupBy(x => (x.Warehouse ?? "").Trim()))
            {
                InventoryDL.UpdateInventoryWarehouseQtyOH(ItemCode, From.Count(), From.Key, "-", "Serial Transfer");
            }
            melvinix.PubClass.SerialItemTransferQty = Moving.Count;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.btnTransfer = NewButton("btnTransfer", "Transfer", 6, 90, this.btnTransfer_Click);
            this.SuspendLayout();
            this.btnClose.Location = new Point(102, 6);
            this.btnClose.Size = new Size(90, 26);
            this.pnlButtons.Controls.Add(this.btnTransfer);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.ClientSize = new Size(420, 300);
            this.Name = "frmWarehouseSerialTransfer";
            this.Text = "Serial Transfer";
            this.Load += new EventHandler(this.frmWarehouseSerialTransfer_Load);
            this.ResumeLayout(false);
        }
    }
}
