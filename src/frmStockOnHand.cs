/*
 * One item's stock (opened from the integrity toolbox with the item code): its own, consignment
 * and on-order quantity in each warehouse (or only in Warehouse when one is given) with the
 * totals, and the quantities of its colour/size aliases when IncludeAliases is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;

namespace MiraLin
{
    /// <summary>
    /// Builds the form state in the constructor, and only the Load handler queries data, so the
    /// item code and warehouse are fixed once the form is created.
    /// </summary>
    public class frmStockOnHand : DevExpress.XtraEditors.XtraForm
    {
        public bool IncludeAliases;
        public string ItemCode;
        public string Warehouse;

        private IContainer components = null;
        private LabelControl lblItem;
        private GridControl gcWarehouses;
        private GridView gvWarehouses;
        private GridControl gcAliases;
        private GridView gvAliases;
        private LabelControl lblTotals;

        public frmStockOnHand(bool IncludeAliases, string ItemCode, string Warehouse)
        {
            this.IncludeAliases = IncludeAliases;
            // A null item code or warehouse becomes "" after trimming, and an empty Warehouse
            // means the load keeps every warehouse row.
            this.ItemCode = (ItemCode ?? "").Trim();
            this.Warehouse = (Warehouse ?? "").Trim();
            InitializeComponent();
        }

        private void frmStockOnHand_Load(object sender, EventArgs e)
        {
            // An empty Warehouse keeps all rows. Otherwise each row's warehouse is trimmed and
            // compared ignoring case, so a stored " wh1 " matches Warehouse "WH1".
            List<Inventories.ItemInvWarehouse> WHRows = Inventories.GetItemWareHouses(ItemCode)
                .Where(x => Warehouse == "" || string.Equals((x.Warehouse ?? "").Trim(), Warehouse, StringComparison.OrdinalIgnoreCase)).ToList();
            gcWarehouses.DataSource = WHRows;
            // The totals are summed over the filtered rows only, so with a warehouse set they are
            // that warehouse's figures. "N2" shows two decimals in the current culture, e.g.
            // 1234.5 becomes "1,234.50" under en-US.
            lblTotals.Text = "On hand: " + WHRows.Sum(x => x.OnHandQty).ToString("N2") + "    Consignment: " + WHRows.Sum(x => x.ConsOHqty).ToString("N2") +
                             "    On order: " + WHRows.Sum(x => x.OnOrderQty).ToString("N2");
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // FirstOrDefault gives null when no inventory row has this part number, and
                // concatenating null adds nothing, so the label then shows just the code.
                string Description = db.Inventories.Where(x => x.PartNumber == ItemCode).Select(x => x.Description).FirstOrDefault();
                lblItem.Text = ItemCode + "  " + Description + (Warehouse == "" ? "" : "  (" + Warehouse + ")");
                if (IncludeAliases)
                {
                    // The alias query runs only when IncludeAliases is set. ToList reads the rows
                    // before the context is disposed at the end of the using block.
                    gcAliases.DataSource = db.InventoryAlias.Where(x => x.Itemcode == ItemCode)
                        .Select(x => new { x.Alias, x.Colour, x.Size, x.OnHandQty, x.ConsOnHandQty, x.OnOrderQty }).ToList();
                }
            }
            // Set after the using block, so the alias grid is shown only when aliases were loaded;
            // otherwise the warehouse grid fills the space.
            gcAliases.Visible = IncludeAliases;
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
        /// Controls are docked from the last one added to the first, so lblItem takes the top, then
        /// gcAliases and lblTotals the bottom. gcWarehouses, added first, fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblItem = new LabelControl();
            this.gcWarehouses = new GridControl();
            this.gvWarehouses = new GridView();
            this.gcAliases = new GridControl();
            this.gvAliases = new GridView();
            this.lblTotals = new LabelControl();
            ((ISupportInitialize)(this.gcWarehouses)).BeginInit();
            ((ISupportInitialize)(this.gvWarehouses)).BeginInit();
            ((ISupportInitialize)(this.gcAliases)).BeginInit();
            ((ISupportInitialize)(this.gvAliases)).BeginInit();
            this.SuspendLayout();
            this.lblItem.Dock = DockStyle.Top;
            this.lblItem.Padding = new Padding(6);
            this.gvWarehouses.GridControl = this.gcWarehouses;
            this.gvWarehouses.Name = "gvWarehouses";
            this.gvWarehouses.OptionsBehavior.Editable = false;
            this.gcWarehouses.Dock = DockStyle.Fill;
            this.gcWarehouses.MainView = this.gvWarehouses;
            this.gcWarehouses.Name = "gcWarehouses";
            this.gcWarehouses.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvWarehouses });
            this.gvAliases.GridControl = this.gcAliases;
            this.gvAliases.Name = "gvAliases";
            this.gvAliases.OptionsBehavior.Editable = false;
            this.gcAliases.Dock = DockStyle.Bottom;
            this.gcAliases.Height = 150;
            this.gcAliases.MainView = this.gvAliases;
            this.gcAliases.Name = "gcAliases";
            this.gcAliases.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvAliases });
            this.lblTotals.Dock = DockStyle.Bottom;
            this.lblTotals.Padding = new Padding(6);
            this.ClientSize = new Size(560, 400);
            this.Controls.Add(this.gcWarehouses);
            this.Controls.Add(this.lblTotals);
            this.Controls.Add(this.gcAliases);
            this.Controls.Add(this.lblItem);
            this.Name = "frmStockOnHand";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Stock On Hand";
            this.Load += new EventHandler(this.frmStockOnHand_Load);
            ((ISupportInitialize)(this.gcWarehouses)).EndInit();
            ((ISupportInitialize)(this.gvWarehouses)).EndInit();
            ((ISupportInitialize)(this.gcAliases)).EndInit();
            ((ISupportInitialize)(this.gvAliases)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
