/*
 * Loads an item's variant (alias) rows, each with its per-warehouse rows, into a master-detail
 * grid, and recounts the per-variant and overall on-hand and consignment totals whenever a row or
 * cell changes. The confirm handler first reads the stored quantities through a separate context
 * and then saves the grid edits through the shared context. It then writes an adjustment and an
 * audit entry per variant and warehouse, sums the quantities per warehouse into the item's
 * warehouse stock, and finally rolls up the item totals. Item must be set before the form loads,
 * because every query filters on Item.PartNumber.
 */
#region

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace MiraLin
{
    /// <summary>
    /// Represents the frmAdjustAliasQty class.
    /// </summary>
    public partial class frmAdjustAliasQty : XtraForm
    {
        /// <summary>
        /// Gets or sets the item.
        /// </summary>
        public Inventory Item = new Inventory();
        /// <summary>
        /// Gets or sets the wh items.
        /// </summary>
        public List<InventoryWarehouse> WHItems = new List<InventoryWarehouse>();
        /// <summary>
        /// Context whose tracked alias entities receive the grid edits; SubmitChanges on it is what
        /// persists them.
        /// </summary>
        MelvinixDataContext _fdb = new MelvinixDataContext();
        /// <summary>
        /// Both the grid's data source and the list the totals and adjustments iterate, so they all
        /// see the same entity instances.
        /// </summary>
        List<InventoryAlia> _invAliases = new List<InventoryAlia>();
        readonly List<InventoryAlia> _invAliasesCount = new List<InventoryAlia>();
        readonly AuditTrail _loging = new AuditTrail();
        /// <summary>
        /// Grand totals over all variants and warehouses; each recount and each confirm resets them
        /// to zero before summing.
        /// </summary>
        int _oh;
        int _cons;

        /// <summary>
        /// Represents the frmAdjustAliasQty class.
        /// </summary>
        public frmAdjustAliasQty()
        {
            InitializeComponent();
            // Recounts the totals when the current alias row changes, in addition to cell edits in
            // the detail view.
            bsInventoryAlias.CurrencyManager.ItemChanged += CurrencyManager_ItemChanged;

        }
        private void frmAdjustAliasQty_Load(object sender, EventArgs e)
        {
            // A fresh context on each load; the entities bound below belong to it, so the confirm
            // handler's SubmitChanges saves exactly these.
            _fdb = new MelvinixDataContext();
            bsDetails.DataSource = Item;
            // Warehouse rows match the part number case-insensitively by upper-casing both sides,
            // whereas the alias query below matches exactly.
            bsInventoryWarehouses.DataSource = _fdb.InventoryWarehouses.Where(T => T.PartNumber.ToUpper() == Item.PartNumber.ToUpper());
            LoadAlias();
        }
        private void LoadAlias()
        {
            // ToList materializes the rows so that later edits stay on these instances; rows are
            // ordered by colour.
            _invAliases = _fdb.InventoryAlias.Where(x => x.Itemcode == Item.PartNumber).OrderBy(x => x.Colour).ToList();
            bsInventoryAlias.Clear();
            bsInventoryAlias.DataSource = _invAliases;
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Dispose();
            Close();
        }
        private void CurrencyManager_ItemChanged(object sender, ItemChangedEventArgs e)
        {
            if (e == null)
                return;
            // Skips notifications that carry no single row index.
            if (e.Index == -1)
                return;
            CountOnHandQty();
        }
        private void CountOnHandQty()
        {
            // Commits any pending row edit first, so the sums read the values just typed.
            bsInventoryAlias.EndEdit();
            _oh = 0;
            _cons = 0;
            foreach (var itemAlias in _invAliases)
            {
                var count = 0;
                var countCon = 0;
                foreach (var itemW in itemAlias.InventoryAliasWarehouses)
                {
                    // Casting to int truncates toward zero, so 2.7 counts as 2.
                    _oh += (int)itemW.OnHandQty;
                    _cons += (int)itemW.ConsOnHandQty;
                    count += (int)itemW.OnHandQty;
                    countCon += (int)itemW.ConsOnHandQty;
                }
                // Writes each variant's sum back onto it for the read-only OH/COH columns. For
                // example, warehouse rows of 3 and 5 give the variant 8, and 8 is added to _oh.
                itemAlias.OnHandQty = count;
                itemAlias.ConsOnHandQty = countCon;
            }
            txtOH.Text = _oh.ToString();
            txtCons.Text = _cons.ToString();
        }
        private void gvAliasWH_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            CountOnHandQty();
        }
        private void btnMove_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to update Alias quantities?", "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            this.bsInventoryAlias.EndEdit();
            var aliasCodes = _invAliases.Select(x => x.Alias).ToList();
            // Maps each alias-warehouse ID to its stored on-hand and consignment values.
            var originalValues = new Dictionary<int, Tuple<double, double>>();

            // A separate context reads the database values, because _fdb's entities already hold
            // the edits. This read must come before SubmitChanges, or the stored values would
            // already be the new ones.
            using (var context = new MelvinixDataContext())
            {
                foreach (var warehouse in context.InventoryAliasWarehouses.Where(x => aliasCodes.Contains(x.Alias)))
                {
                    originalValues[warehouse.ID] = Tuple.Create(warehouse.OnHandQty, warehouse.ConsOnHandQty);
                }
            }

            _fdb.SubmitChanges();
            _oh = 0;
            _cons = 0;

            var whouseQty = new List<WHouseQty>();


            foreach (var bkp in _invAliases)
            {
                foreach (var itemW in bkp.InventoryAliasWarehouses)
                {
                    // Creates one zeroed accumulator per distinct warehouse name, on that
                    // warehouse's first occurrence.
                    if (!whouseQty.Any(x => x.WareH == itemW.WareHouse))
                    {
                        WHouseQty itm = new WHouseQty();
                        itm.WareH = itemW.WareHouse;
                        itm.OHQty = 0;
                        itm.ConsOHQty = 0;
                        whouseQty.Add(itm);
                    }
                    // A row with no stored value is recorded as changing from 0.
                    if (!originalValues.TryGetValue(itemW.ID, out var original)) original = Tuple.Create(0.0, 0.0);
                    // Each row gets two adjustments, on-hand ("Adjust") and consignment
                    // ("Cons Adjustment"), each with its old and new value and followed by an audit
                    // entry of the new value.
                    InventoryDL.InsertStockAdjustment(itemW.WareHouse, itemW.Alias, original.Item1, Convert.ToDouble(itemW.OnHandQty), "STOCK ADJUSTMENT", "NA", "Adjust");
                    _loging.Log( DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.USER, AuditTrail.ActionType.INVENTORYMODIFICATION, $"{itemW.Alias}", AuditTrail.ObjectType.INVETORY, "Adj Alias to", "", itemW.OnHandQty.ToString(), "Inventory Alias Adj");
                    InventoryDL.InsertStockAdjustment(itemW.WareHouse, itemW.Alias, original.Item2, Convert.ToDouble(itemW.ConsOnHandQty), "STOCK ADJUSTMENT", "NA", "Cons Adjustment");
                    _loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.USER, AuditTrail.ActionType.INVENTORYCONSIGNMENTMODIFICATION, $"{itemW.Alias}", AuditTrail.ObjectType.INVETORY, "Adj Alias to", "", itemW.ConsOnHandQty.ToString(), "Inventory Alias Adj");

                }
            }
            // Sums every variant's quantities per warehouse. For example, variant A with WH1 3,
            // plus variant B with WH1 4 and WH2 2, gives WH1 7 and WH2 2, each value truncated to
            // int.
            foreach (var bkp in _invAliases)
            {
                foreach (var itemW in bkp.InventoryAliasWarehouses)
                {
                    foreach (var item in whouseQty)
                    {
                        if (item.WareH != itemW.WareHouse)
                            continue;
                        item.OHQty = item.OHQty + (int)itemW.OnHandQty;
                        item.ConsOHQty = item.ConsOHQty + (int)itemW.ConsOnHandQty;
                    }
                }
            }
            foreach (var bkp in whouseQty)
            {
                // Reads the item-level warehouse quantities before updating them, so each
                // adjustment records old against new; reordering these calls would record the new
                // value as the old one.
                var originalWHQty = InventoryDL.GetInventoryWHOHQty(Item.PartNumber, bkp.WareH);
                var originalWHQtyCons = InventoryDL.GetInventoryWHOHQtyCons(Item.PartNumber, bkp.WareH);
                InventoryDL.UpdateInventoryWarehouseQtyOHNewQty(Item.PartNumber, bkp.OHQty, bkp.WareH);
                InventoryDL.InsertStockAdjustment(bkp.WareH, Item.PartNumber, originalWHQty, Convert.ToDouble(bkp.OHQty), "STOCK ADJUSTMENT", "NA", "Adjust");
                _loging.Log( DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.USER, AuditTrail.ActionType.INVENTORYMODIFICATION, Item.PartNumber, AuditTrail.ObjectType.INVETORY, "Adj to", "", bkp.OHQty.ToString(), "Inventory Alias Adj");
                InventoryDL.UpdateInventoryWarehouseQtyOHNewQtyCons(Item.PartNumber, Convert.ToDouble(bkp.ConsOHQty), bkp.WareH);
                InventoryDL.InsertStockAdjustment(bkp.WareH, Item.PartNumber, originalWHQtyCons, Convert.ToDouble(bkp.ConsOHQty), "STOCK ADJUSTMENT", "NA", "Cons Adjustment");
                _loging.Log( DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.USER, AuditTrail.ActionType.INVENTORYCONSIGNMENTMODIFICATION, Item.PartNumber, AuditTrail.ObjectType.INVETORY, "Adj to", "", bkp.ConsOHQty.ToString(), "Inventory Alias Adj");
            }

            // Runs only after every warehouse row is written, rolling item totals up from the
            // warehouses and then recalculating them from the aliases.
            InventoryDL.UpdateInventoryQtyFromWarehouse(Item.PartNumber, "Adj Alias Qty Form");
            InventoryDL.UpdateInventoryQtyFromWarehouseCons(Item.PartNumber, "Adj Alias Qty Form");
            InventoryAliasDL.RecalcItemFromAliases(Item.PartNumber, "Adj Alias Qty Form");
            XtraMessageBox.Show("Alias quantities Updated", "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
            
        }


        /// <summary>
        /// Represents the WHouseQty class.
        /// </summary>
        public class WHouseQty
        {
            /// <summary>
            /// Gets or sets the ware h.
            /// </summary>
            public string WareH { get; set; }
            /// <summary>
            /// Gets or sets the oh qty.
            /// </summary>
            public int OHQty { get; set; }
            /// <summary>
            /// Gets or sets the cons oh qty.
            /// </summary>
            public int ConsOHQty { get; set; }
        }
    }
}
