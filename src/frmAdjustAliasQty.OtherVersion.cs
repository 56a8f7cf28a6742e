/*
 * Shows one inventory item with its warehouse quantities and lets the user edit its aliases'
 * per-warehouse quantities in a master-detail grid. Each edit recounts every alias total and the
 * grand totals shown in txtOH and txtCons. On confirmation, btnMove_Click saves the edits and logs
 * a transaction and an audit entry for each alias warehouse row. It then sums the alias rows per
 * warehouse, writes those sums to the item's warehouse rows and refreshes the item totals from
 * them. The caller must set Item before the form loads, because binding, queries and updates all
 * key on Item.PartNumber.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace MiraLin
{
    public partial class frmAdjustAliasQty : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Bound to the read-only header fields on load; its PartNumber selects the warehouse rows
        /// and aliases and is the target of the item-level updates.
        /// </summary>
        public Inventory Item = new Inventory();
        public List<InventoryWarehouse> WHItems = new List<InventoryWarehouse>();

        /// <summary>
        /// Data context that tracks the alias entities, so SubmitChanges in btnMove_Click persists
        /// grid edits made to them; Load replaces it with a new instance.
        /// </summary>
        MelvinixDataContext FDB = new MelvinixDataContext();

        /// <summary>
        /// Same list instance that LoadAlias assigns to bsInventoryAlias, so the totals loops and
        /// the save loops see exactly the rows the grid edits.
        /// </summary>
        List<InventoryAlia> InvAliases = new List<InventoryAlia>();
        List<InventoryAlia> InvAliasesCount = new List<InventoryAlia>();

        /// <summary>
        /// Grand totals across all aliases and warehouses, reset to zero at the start of every
        /// recount.
        /// </summary>
        int OH = 0;
        int Cons = 0;

        /// <summary>
        /// Per-warehouse accumulator used in btnMove_Click, one per distinct warehouse name.
        /// </summary>
        public class WHouseQty
        {
            public string WareH { get; set; }
            public int OHQty { get; set; }
            public int ConsOHQty { get; set; }
        }

        AuditTrail _loging = new AuditTrail();

        public frmAdjustAliasQty()
        {
            InitializeComponent();

            // Recounts totals whenever a row of the bound alias list reports a change.
            bsInventoryAlias.CurrencyManager.ItemChanged += new
            ItemChangedEventHandler(CurrencyManager_ItemChanged);

        }

        private void frmAdjustAliasQty_Load(object sender, EventArgs e)
        {

            // Created before LoadAlias so the aliases are tracked by the context that
            // btnMove_Click later submits.
            FDB = new MelvinixDataContext();

            this.bsDetails.DataSource = Item;
            // Matches part numbers case-insensitively by upper-casing both sides.
            bsInventoryWarehouses.DataSource = from T in FDB.InventoryWarehouses
                                               where T.PartNumber.ToUpper() == Item.PartNumber.ToUpper()
                                               select T;




            LoadAlias();


        }




        private void LoadAlias()
        {

            InvAliases = new List<InventoryAlia>();

            // Exact Itemcode match, sorted by Colour for display.
            InvAliases = (from x in FDB.InventoryAlias
                          where x.Itemcode == Item.PartNumber
                          orderby x.Colour
                          select x).ToList();

            bsInventoryAlias.Clear();
            bsInventoryAlias.DataSource = InvAliases;

        }







        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }

        private void CurrencyManager_ItemChanged(object sender, ItemChangedEventArgs e)
        {

            if (e == null)
                return;

            // Skips notifications not tied to a single row (index -1).
            if (e.Index == -1) return;

            CountOnHandQty();

        }



        private void CountOnHandQty()
        {

            // Commits any pending cell edit first so the sums include the value just typed.
            bsInventoryAlias.EndEdit();

            OH = 0;
            Cons = 0;

            // Example: an alias with warehouse A at OH 3, Cons 1 and warehouse B at OH 2, Cons 0
            // gets OnHandQty 5 and ConsOnHandQty 1, and adds 5 and 1 to the grand totals. The int
            // casts drop any fractional part.
            foreach (InventoryAlia WHitem in InvAliases)
            {

                int OHItem = 0;
                int ConsItem = 0;

                foreach (InventoryAliasWarehouse WHIWHitem in WHitem.InventoryAliasWarehouses)
                {
                    OH = OH + (int)WHIWHitem.OnHandQty;
                    Cons = Cons + (int)WHIWHitem.ConsOnHandQty;

                    OHItem = OHItem + (int)WHIWHitem.OnHandQty;
                    ConsItem = ConsItem + (int)WHIWHitem.ConsOnHandQty;

                }


                WHitem.OnHandQty = Convert.ToDouble(OHItem);
                WHitem.ConsOnHandQty = Convert.ToDouble(ConsItem);


            }



            this.txtOH.Text = OH.ToString();
            this.txtCons.Text = Cons.ToString();


        }

        /// <summary>
        /// Edits in the nested alias-warehouse view do not go through the master list, so they
        /// trigger the recount here.
        /// </summary>
        private void gvAliasWH_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            CountOnHandQty();
        }

        private void btnMove_Click(object sender, EventArgs e)
        {
            DialogResult UpdateItem = DevExpress.XtraEditors.XtraMessageBox.Show
  (@"Continue to update Alias quantities?",
            "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            // Any answer other than Yes leaves the data unchanged.
            if (UpdateItem == DialogResult.Yes)
            {

                bsInventoryAlias.EndEdit();


                // Persists the edited alias warehouse quantities and the alias totals set by
                // CountOnHandQty before any transactions or item updates are written.
                FDB.SubmitChanges();


                OH = 0;
                Cons = 0;

                List<WHouseQty> WHQty = new List<WHouseQty>();

                foreach (InventoryAlia WHitem in InvAliases)
                {



                    foreach (InventoryAliasWarehouse WHIWHitem in WHitem.InventoryAliasWarehouses)
                    {

                        // First pass: creates one zeroed accumulator per warehouse name not seen
                        // yet; the summing happens in the second pass.
                        bool RecordExists = WHQty.Any(x => x.WareH == WHIWHitem.WareHouse);

                        if (RecordExists == false)
                        {
                            WHouseQty newRecord = new WHouseQty();

                            newRecord.WareH = WHIWHitem.WareHouse;
                            newRecord.OHQty = 0;
                            newRecord.ConsOHQty = 0;

                            WHQty.Add(newRecord);

                        }

                        // Records the alias's new absolute quantity as "Adjust" and its
                        // consignment quantity as "ConsAdjust", each with an audit entry.
                        InventoryDL.InsertInventoryTransaction(WHIWHitem.WareHouse, WHIWHitem.Alias, Convert.ToDouble(WHIWHitem.OnHandQty), "Adjust");
                        _loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Inventory, AuditTrail.ActionType.Adjust,
                         WHIWHitem.Alias, AuditTrail.ObjectType.Inventory, "Adj Alias to", "", Convert.ToString(WHIWHitem.OnHandQty), "Inventory Alias Adj", null);

                        InventoryDL.InsertInventoryTransaction(WHIWHitem.WareHouse, WHIWHitem.Alias, Convert.ToDouble(WHIWHitem.ConsOnHandQty), "ConsAdjust");
                        _loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Inventory, AuditTrail.ActionType.ConsAdjust,
                        WHIWHitem.Alias, AuditTrail.ObjectType.Inventory, "Adj Alias to", "", Convert.ToString(WHIWHitem.ConsOnHandQty), "Inventory Alias Adj", null);

                    }


                }


                // Second pass: adds each alias row into its warehouse's accumulator. Example: a
                // red alias with 4 and a blue alias with 6 in warehouse A give A an OHQty of 10.
                foreach (InventoryAlia WHitem in InvAliases)
                {

                    foreach (InventoryAliasWarehouse WHIWHitem in WHitem.InventoryAliasWarehouses)
                    {

                        foreach (WHouseQty WHQitem in WHQty)
                        {

                            if (WHQitem.WareH == WHIWHitem.WareHouse)
                            {

                                WHQitem.OHQty = WHQitem.OHQty + (int)WHIWHitem.OnHandQty;
                                WHQitem.ConsOHQty = WHQitem.ConsOHQty + (int)WHIWHitem.ConsOnHandQty;

                            }




                        }

                    }

                }






                foreach (WHouseQty WHQitem in WHQty)
                {

                    // Sets the item's warehouse quantity to the summed alias value, then logs it;
                    // the consignment quantity follows the same steps below.
                    InventoryDL.UpdateInventoryWarehouseQtyOHNewQty(Item.PartNumber, WHQitem.OHQty, WHQitem.WareH, null);
                    InventoryDL.InsertInventoryTransaction(WHQitem.WareH, Item.PartNumber, Convert.ToDouble(WHQitem.OHQty), "Adjust");
                    _loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Inventory, AuditTrail.ActionType.Adjust,
                        Item.PartNumber, AuditTrail.ObjectType.Inventory, "Adj to", "", Convert.ToString(WHQitem.OHQty), "Inventory Alias Adj", null);


                    InventoryDL.UpdateInventoryWarehouseQtyOHNewQtyCons(Item.PartNumber, Convert.ToDouble(WHQitem.ConsOHQty), WHQitem.WareH, null);
                    InventoryDL.InsertInventoryTransaction(WHQitem.WareH, Item.PartNumber, Convert.ToDouble(WHQitem.ConsOHQty), "ConsAdjust");
                    _loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Inventory, AuditTrail.ActionType.ConsAdjust,
                    Item.PartNumber, AuditTrail.ObjectType.Inventory, "Adj to", "", Convert.ToString(WHQitem.ConsOHQty), "Inventory Alias Adj", null);


                }


                // Runs after every warehouse row is written, so the item's OH and consignment
                // totals are recomputed from the final warehouse values.
                InventoryDL.UpdateInventoryQtyFromWarehouse(Item.PartNumber,"Adj Alias Qty Form",null);
                InventoryDL.UpdateInventoryQtyFromWarehouseCons(Item.PartNumber,"Adj Alias Qty Form",null);


                DevExpress.XtraEditors.XtraMessageBox.Show
             (@"Alias quantities Updated",
             "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);



            }




        }







    }
}
