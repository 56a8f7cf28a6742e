/*
 * Checks and repairs stock quantities for inventory items that have aliases, and lists merged
 * items with their audit trails and warehouse analysis. On load the form reads the analysis start
 * date, places a filter toolbar in each of four panels, and binds the warehouse list. A filter run
 * loads alias items on a background worker. Focusing an item starts a second worker that builds
 * the alias and non-alias analyses, and its completion handler fills the grids, totals the
 * expected master quantity and sets which repair buttons are enabled. The repair buttons write
 * through library calls or direct SQL and then run the analysis again, sharing the selected item,
 * warehouse and analysis row through fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;
namespace MiraLin.InventoryForms
{
    using static Inventories;

    public partial class frmInventoryIntegrity : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// One filter toolbar each for the alias, alias-analysis, cleanup and cost panels; the load
        /// handler replaces these instances before docking them.
        /// </summary>
        private ctrInvDGTB InvDGTB = new ctrInvDGTB();
        private ctrInvDGTB InvGTBA = new ctrInvDGTB();
        private ctrInvDGTB InvGTBC = new ctrInvDGTB();
        private ctrInvDGTB InvGTBCost = new ctrInvDGTB();

        /// <summary>
        /// Public and decimal, so a caller can set it before the form is shown.
        /// </summary>
        public decimal RowToStart = 0;
        private List<MelvinixDataLib.InventoryDLLINQ.InventoryData> InventoryList = new List<MelvinixDataLib.InventoryDLLINQ.InventoryData>();
        private MelvinixDataLib.InventoryDLLINQ.InventoryData InventoryItem = new MelvinixDataLib.InventoryDLLINQ.InventoryData();
        private BranchInventoryWG InventoryItemB = new BranchInventoryWG();
        private MelvinixDataContext FDB = new MelvinixDataContext();
        private melvinix.LabelSettings ThisPar = new melvinix.LabelSettings();

        #region Warehouse Stuff 
        private List<MelvinixDataLib.Users.WarehouseList> WHList = new List<MelvinixDataLib.Users.WarehouseList>();
        #endregion Warehouse Stuff 

        #region Divsion/Group/Type/Brand 
        /// <summary>
        /// Division, group, type and brand filters, defaulting to "*"; they are copied from the
        /// toolbar combos on the UI thread before the alias worker starts, and the worker reads
        /// only these fields.
        /// </summary>
        private string DivS = "*";
        private string GrpS = "*";
        private string TpeS = "*";
        private string BrnS = "*";

        private List<MelvinixDataLib.InventoryDLLINQ.DivisionList> lstDivisions = new List<MelvinixDataLib.InventoryDLLINQ.DivisionList>();
        #endregion Divsion/Group/Type/Brand 

        #region bools
        /// <summary>
        /// Cleared when an analysis starts and set again once its results are bound, so it is true
        /// only while the grids hold a finished analysis.
        /// </summary>
        private bool AliasListAnalized = false;
        private bool CheckItemCodesOnly = false;
        private bool CheckAliasWHOnly = false;
        private bool IncludeAliases = false;
        /// <summary>
        /// Set when an analysis is requested while the worker is busy; one flag, so several
        /// requests made during a run lead to a single rerun.
        /// </summary>
        private bool AnalysisPending = false;
        #endregion

        #region collections
        //Aliases
        private List<AliasItemList> AList = new List<AliasItemList>();
        /// <summary>
        /// Alias rows for the selected item; their AnalisedQty values add up to ExpectedMasterQty.
        /// </summary>
        private List<InventoryAliasAnalysisList> AnalisedList = new List<InventoryAliasAnalysisList>();
        /// <summary>
        /// Master warehouses of the selected item, filled by LoadWarehouses; the first entry is the
        /// preferred warehouse when alias quantities are written.
        /// </summary>
        private List<ItemInvWarehouse> ItemWarehouses = new List<ItemInvWarehouse>();
        private ItemInvWarehouse ItemWarehouse = new ItemInvWarehouse();
        private List<DuplicateItems> DIList = new List<DuplicateItems>();
        private List<DuplicateItems> DITList = new List<DuplicateItems>();
        private List<DuplicateWHMasterItem> duplicateWH = new List<DuplicateWHMasterItem>();
        private List<ItemCostAnalysis> CostSellingList = new List<ItemCostAnalysis>();
        private List<DuplicateItemCode> DBL = new List<DuplicateItemCode>();
        private List<DuplicateAliasItems> DAList = new List<DuplicateAliasItems>();
        private List<ItemAnalysis> AnalizedNonAliasList = new List<ItemAnalysis>();
        private List<ItemQtyAnalysis> QtyItemList = new List<ItemQtyAnalysis>();
        private List<CanDelete> CanDeleteList = new List<CanDelete>();
        private List<string> SelectedPartNumber = new List<string>();
        private List<NoWarehouseItems> itemsNoWarehouse = new List<NoWarehouseItems>();
        //Cleanup Merged 
        private List<MergedItemMasterList> MergedList = new List<MergedItemMasterList>();
        private List<ItemAuditTrail> AuditList = new List<ItemAuditTrail>();
        private List<BranchGRVWG> MergedGrvLines = new List<BranchGRVWG>();
        private List<BranchSaleWG> MergedSales = new List<BranchSaleWG>();
        private List<BranchCreditWG> MergedCredits = new List<BranchCreditWG>();
        private List<BranchGRVWG> MergedGrvLinesM = new List<BranchGRVWG>();
        private List<BranchSaleWG> MergedSalesM = new List<BranchSaleWG>();
        private List<BranchCreditWG> MergedCreditsM = new List<BranchCreditWG>();
        //Aliases No Master 
        private List<AliasItemNoMaster> aliasNoMaster = new List<AliasItemNoMaster>();
        #endregion

        #region doubles
        //Aliases
        private double ExpectedMasterQty = 0;
        /// <summary>
        /// Own and consignment quantities taken from the last row of the non-alias analysis; they
        /// are zero when that analysis returns no rows.
        /// </summary>
        private double NonAliasOwnQty = 0;
        private double NonAliasConsQty = 0;
        #endregion

        #region strings
        //Aliases
        private String SelectedItemCode = String.Empty;

        /// <summary>
        /// Alternate part number and barcode of the merged row last clicked, set before the merged
        /// audit trail is loaded.
        /// </summary>
        private String SelectedMergedItemCode = String.Empty;
        private String SelectedMergedBarcode = String.Empty;
        /// <summary>
        /// Warehouse picked in the master grid and in the alias grid; the warehouse change, removal
        /// and master-quantity buttons act on these values.
        /// </summary>
        private String SelectedMasterWH = String.Empty;
        private String SelectedAliasWH = String.Empty;
        private string FirstAlias = String.Empty;
        private string SelectedWarehouse = string.Empty;
        #endregion

        #region int 
        /// <summary>
        /// Shared by the alias grid and the merge grid, so it holds whichever row was picked last.
        /// </summary>
        private int SelectedRow = 0;
        #endregion

        #region enums 
        /// <summary>
        /// Decides whether the change/remove button changes or removes the selected alias
        /// warehouse; set in gvAliasWHList_FocusedRowChanged.
        /// </summary>
        RemoveOrChangeWH RORC = RemoveOrChangeWH.Change;

        Inventories.CostORSelling costOrSelling = CostORSelling.Cost;
        #endregion

        public frmInventoryIntegrity()
        {
            InitializeComponent();
        }

        private void frmInventoryIntegrity_Load(object sender, EventArgs e)
        {
            // FirstOrDefault gives the default DateTime when InventoryParameters has no rows, so
            // both date editors then show that value.
            dteQtyAnalysis.DateTime = FDB.InventoryParameters.Select(x => x.AnaliseDateFrom).FirstOrDefault();
            deFromDate.DateTime = FDB.InventoryParameters.Select(x => x.AnaliseDateFrom).FirstOrDefault();

            // New toolbars replace the field instances each time the form loads, so the panels
            // receive fresh controls.
            InvDGTB = new ctrInvDGTB();
            InvGTBA = new ctrInvDGTB();
            InvGTBC = new ctrInvDGTB();
            InvGTBCost = new ctrInvDGTB();

            for (int i = 0; i < pnlDGTB.Controls.Count; i++) { pnlDGTB.Controls.RemoveAt(i); }
            for (int i = 0; i < pnlGTBA.Controls.Count; i++) { pnlGTBA.Controls.RemoveAt(i); }
            for (int i = 0; i < pnlGTBCleanup.Controls.Count; i++) { pnlGTBCleanup.Controls.RemoveAt(i); }
            for (int i = 0; i < pnlGTBCost.Controls.Count; i++) { pnlGTBCost.Controls.RemoveAt(i); }

            // The division combo is turned off on every toolbar, so the division filter keeps the
            // value that was loaded.
            InvDGTB.cmbDivisions.Enabled = false;
            InvDGTB.Dock = DockStyle.Fill;
            pnlDGTB.Controls.Add(InvDGTB);

            InvGTBA.cmbDivisions.Enabled = false;
            InvGTBA.Dock = DockStyle.Fill;
            pnlGTBA.Controls.Add(InvGTBA);

            InvGTBC.cmbDivisions.Enabled = false;
            InvGTBC.Dock = DockStyle.Fill;
            pnlGTBCleanup.Controls.Add(InvGTBC);

            InvGTBCost.cmbDivisions.Enabled = false;
            InvGTBCost.Dock = DockStyle.Fill;
            pnlGTBCost.Controls.Add(InvGTBCost);

            lstDivisions = MelvinixDataLib.InventoryDLLINQ.GetDivisionList();

            // The warehouse binding is positioned on the first warehouse once its data source is
            // set.
            WHList = MelvinixDataLib.Users.GetWarehouseNames();
            bsWarehouses.DataSource = WHList;
            bsWarehouses.MoveFirst();

            using (melvinix.MainLINQDataContext db = new melvinix.MainLINQDataContext())
            {
                // The first LabelSettings row, or null when the table is empty.
                ThisPar = db.LabelSettings.Select(P => P).FirstOrDefault();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }

        private void btnProcessAliases_Click(object sender, EventArgs e)
        {
            // SelectedItem throws if a combo has no selection; the values are read here on the UI
            // thread because the worker uses only the copied fields.
            DivS = InvDGTB.cmbDivisions.SelectedItem.ToString();
            GrpS = InvDGTB.cmbGroups.SelectedItem.ToString();
            TpeS = InvDGTB.cmbTypes.SelectedItem.ToString();
            BrnS = InvDGTB.cmbBrands.SelectedItem.ToString();

            // A click made while the worker is still running is ignored and is not queued.
            if (!bgwProcessingAliases.IsBusy)
            {
                pgpProcessInventory.Visible = true;
                bgwProcessingAliases.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on a worker thread; its result is the returned count, and the alias list itself
        /// reaches the UI through the AList field.
        /// </summary>
        private void bgwProcessingAliases_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = ProcessAliases(worker, e);
        }

        private long ProcessAliases(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long totalBytes = 0;

            // Cancellation is checked once, before the load, so a load that has started runs to
            // the end.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // The list is emptied first, so if the load throws, the grid later binds to an
                    // empty list and not to the results of the last run.
                    AList = new List<AliasItemList>();
                    // Any failure passes to the completion handler, which reports it.
                    AList = Inventories.GetAliasItemList(DivS, GrpS, TpeS, BrnS);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return totalBytes;
        }

        /// <summary>
        /// Runs on the UI thread; the grid is rebound even after an error, so it then shows the
        /// empty list.
        /// </summary>
        private void bgwProcessingAliases_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                XtraMessageBox.Show(e.Error.Message, "Alias Items", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            bsAliasItemList.DataSource = AList;
            pgpProcessInventory.Visible = false;
        }

        AliasItemList CurrentItem = new AliasItemList();

        /// <summary>
        /// Negative handles are not data rows, so focusing a group row or clearing the focus starts
        /// no analysis.
        /// </summary>
        private void gvAliasItemList_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle < 0) { return; }
            SelectedRow = e.FocusedRowHandle;
            CurrentItem = new AliasItemList();
            CurrentItem = (AliasItemList)bsAliasItemList.Current;

            SelectedItemCode = CurrentItem.PartNumber;

            // Every focus change starts a new analysis; if the worker is still busy the request is
            // queued and run when it completes.
            btnAnalise_Click(null, null);
        }

        /// <summary>
        /// Reads the part number from CurrentItem when it runs, so a rerun triggered by
        /// AnalysisPending analyses the item focused most recently.
        /// </summary>
        private void btnAnalise_Click(object sender, EventArgs e)
        {
            SelectedItemCode = CurrentItem.PartNumber;

            AliasListAnalized = false;
            if (!bgwAnaliseStock.IsBusy)
            {
                pgpProcessStock.Visible = true;
                bgwAnaliseStock.RunWorkerAsync(SelectedItemCode);
            }
            else
            {
                AnalysisPending = true;
            }
        }

        #region Analise Stock
        private void bgwAnaliseStock_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = ProcessList(worker, e);
        }

        /// <summary>
        /// The item code arrives as the worker argument, so the code captured when the worker
        /// started is analysed even if the focus moves during the run.
        /// </summary>
        private long ProcessList(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long totalBytes = 0;

            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // On failure the error passes to the completion handler, which reports it
                    // instead of showing the lists.
                    string itemCode = (string)e.Argument;
                    AnalisedList = new List<InventoryAliasAnalysisList>();
                    AnalisedList.Clear();
                    AnalisedList = Inventories.GetAliasAnalysisList(itemCode);

                    AnalizedNonAliasList = new List<ItemAnalysis>();
                    // Non-alias history covers the last twenty years counted back from now.
                    AnalizedNonAliasList = Inventories.GetItemAnalysisNonAlias(itemCode, DateTime.Now.AddYears(-20));
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return totalBytes;
        }

        /// <summary>
        /// A queued request wins: the finished results are not bound, the flag is cleared and a new
        /// run starts for the current item, with the progress panel left visible.
        /// </summary>
        private void bgwAnaliseStock_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (AnalysisPending)
            {
                AnalysisPending = false;
                btnAnalise_Click(null, null);
                return;
            }
            if (e.Error != null)
            {
                pgpProcessStock.Visible = false;
                XtraMessageBox.Show(e.Error.Message, "Analyse Stock", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The focus moves to the first alias row, which raises gvAliasdetail_FocusedRowChanged
            // and loads that alias's warehouses.
            bsInventoryAliasAnalysisList.DataSource = AnalisedList;
            bsInventoryAliasAnalysisList.MoveFirst();
            LoadWarehouses();

            bsItemAnalysis.DataSource = AnalizedNonAliasList;
            // Expected master quantity is the sum of AnalisedQty over all alias rows, for example
            // 4 + 6 = 10.
            ExpectedMasterQty = AnalisedList.Sum(x => x.AnalisedQty);
            txtExpectedMasterQty.Text = ExpectedMasterQty.ToString("N");


            NonAliasOwnQty = 0;
            NonAliasConsQty = 0;

            if (AnalizedNonAliasList.Count > 0)
            {
                // Only the last analysis row is read for both quantities.
                NonAliasOwnQty = AnalizedNonAliasList.Last().OHQty;
                NonAliasConsQty = AnalizedNonAliasList.Last().ConsOHQty;
            }

            txtNonAliasOwnQty.Text = NonAliasOwnQty.ToString("N");
            txtNonAliasConsQty.Text = NonAliasConsQty.ToString("N");

            // The button stays off when both non-alias quantities are zero.
            if (NonAliasConsQty != 0 || NonAliasOwnQty != 0)
            {
                // Off when the master shortfall equals the negated non-alias quantities; for
                // example expected 10, current own 12 and consignment 0 give -2, and non-alias own
                // 2 with consignment 0 gives -2, so the button is disabled.
                if ((ExpectedMasterQty - (CurrentItem.CurrentConsOHQty + CurrentItem.CurrentOHQty)) == (NonAliasConsQty * -1) + (NonAliasOwnQty * -1))
                {
                    btnRemoveFromMasterQty.Enabled = false;
                }
                else
                {
                    btnRemoveFromMasterQty.Enabled = true;
                }
            }
            else
            {
                btnRemoveFromMasterQty.Enabled = false;
            }

            // "NA" stands in when the item has no alias rows.
            FirstAlias = AnalisedList.Count > 0 ? AnalisedList[0].Alias : "NA";

            gvAliasdetail.RefreshData();

            pgpProcessStock.Visible = false;
            AliasListAnalized = true;
        }


        /// <summary>
        /// Reads SelectedItemCode, so callers set that field before calling; both the analysis
        /// completion handler and LoadMasterAuditTrail use it.
        /// </summary>
        private void LoadWarehouses()
        {
            ItemWarehouses = new List<ItemInvWarehouse>();
            ItemWarehouses = Inventories.GetItemWareHouses(SelectedItemCode);
            bsItemInvWarehouse.Clear();
            bsItemInvWarehouse.DataSource = ItemWarehouses;
        }
        #endregion

        /// <summary>
        /// Current is null when the analysis list is empty, in which case the alias warehouse grid
        /// keeps its earlier rows.
        /// </summary>
        private void gvAliasdetail_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            AnalisedItem = new InventoryAliasAnalysisList();
            AnalisedItem = (InventoryAliasAnalysisList)bsInventoryAliasAnalysisList.Current;
            if (AnalisedItem != null)
            {
                bsAliasWHList.Clear();
                bsAliasWHList.DataSource = Inventories.GetAliasItemWareHouses(AnalisedItem.Alias);
            }
        }

        InventoryAliasAnalysisList AnalisedItem = new InventoryAliasAnalysisList();

        private void gvAliasdetail_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            AnalisedItem = new InventoryAliasAnalysisList();
            AnalisedItem = (InventoryAliasAnalysisList)bsInventoryAliasAnalysisList.Current;
        }

        private void btnViewInventory_Click(object sender, EventArgs e)
        {
            clsFormView.ViewInventory(SelectedItemCode);
        }

        #region Adjust Warehouse

        /// <summary>
        /// Values from the alias warehouse grid are trimmed, because the change and remove logic
        /// compares them with the trimmed master warehouse.
        /// </summary>
        private void gvAliasWHList_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            if (e.RowHandle < 0) { return; }

            SelectedAliasWH = gvAliasWHList.GetRowCellValue(e.RowHandle, "AliasWareHouse").ToString().Trim();
        }

        private void gvInvWarehouses_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            if (e.RowHandle < 0) { return; }

            SelectedMasterWH = gvInvWarehouses.GetRowCellValue(e.RowHandle, "Warehouse").ToString().Trim();
        }

        private void gvInvWarehouses_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle < 0) { return; }

            SelectedMasterWH = gvInvWarehouses.GetRowCellValue(e.FocusedRowHandle, "Warehouse").ToString().Trim();
        }

        /// <summary>
        /// Sets the button's mode by comparing the alias warehouse with the master warehouse
        /// selected last.
        /// </summary>
        private void gvAliasWHList_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle < 0) { return; }

            SelectedAliasWH = gvAliasWHList.GetRowCellValue(e.FocusedRowHandle, "AliasWareHouse").ToString().Trim();

            // When the alias already sits in the selected master warehouse, only a change is
            // offered.
            if (SelectedAliasWH.Trim() == SelectedMasterWH.Trim())
            {
                RORC = RemoveOrChangeWH.Change;
                btnChangeRemoveWH.Text = "Change Selected Warehouse";
            }
            else
            {
                // In a different warehouse, removal is offered only when the alias has more than
                // one warehouse row; an alias with a single row gets the change option.
                if (bsAliasWHList.List.Count > 1)
                {
                    RORC = RemoveOrChangeWH.Remove;
                    btnChangeRemoveWH.Text = "Remove Selected Warehouse";
                }
                else
                {
                    RORC = RemoveOrChangeWH.Change;
                    btnChangeRemoveWH.Text = "Change Selected Warehouse";
                }
            }
        }

        private void btnAdjustAliasQty_Click(object sender, EventArgs e)
        {
            DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to adjust Alias Qty?", "Alias Item", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                // True only when the expected master quantity equals the analysed alias row's own
                // plus consignment on hand, for example 10 against 7 + 3.
                Boolean ContinueAliasUpdate = false;

                if (ExpectedMasterQty == (AnalisedItem.OnHand + AnalisedItem.ConsOnHand))
                {
                    ContinueAliasUpdate = true;
                }

                // The selected alias is always set to its analysed quantity in the selected alias
                // warehouse.
                Inventories.UpdateAliasOH(AnalisedItem.Alias, AnalisedItem.AnalisedQty, SelectedAliasWH);

                // When the totals differ, every alias of the item is updated as well.
                if (!ContinueAliasUpdate)
                {
                    Inventories.UpdateAllAliasOH(SelectedItemCode);
                }
            }
        }

        private void btnAdustSelectAliasWHQty_Click(object sender, EventArgs e)
        {
            DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to adjust Alias WHQty?", "Alias Item", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                // Works on all selected rows of the alias analysis grid, not only the focused one.
                int[] selectedRowHandles = gvAliasdetail.GetSelectedRows();

                foreach (int selectedRowHandle in selectedRowHandles)
                {
                    InventoryAliasAnalysisList FoundItem = (InventoryAliasAnalysisList)gvAliasdetail.GetRow(selectedRowHandle);

                    double Qty = FoundItem.AnalisedQty;
                    string Alias = FoundItem.Alias;
                    // Each selected alias is written in the master's first warehouse when the alias
                    // has a row there, else in the alias's own first warehouse, so an alias held
                    // elsewhere, or under an item without warehouses, is still set.
                    List<string> AliasWHs = Inventories.GetAliasItemWareHouses(Alias).Select(x => x.AliasWareHouse).ToList();
                    // For example, master warehouses starting with "WH1" and alias warehouses
                    // "wh2" and "WH1" give "WH1" because the match ignores case, while alias
                    // warehouses "wh2" and "wh3" alone give "wh2".
                    string WareHouse = AliasWHs.FirstOrDefault(x => ItemWarehouses.Count > 0 && x.Equals(ItemWarehouses[0].Warehouse, StringComparison.OrdinalIgnoreCase)) ?? AliasWHs.FirstOrDefault() ?? string.Empty;

                    using (MelvinixDataLib.MelvinixDataContext DB = new MelvinixDataContext())
                    {
                        // ExecuteCommand passes the placeholders as command parameters, so the
                        // values are not spliced into the SQL text.
                        DB.ExecuteCommand("UPDATE InventoryAliasWarehouse SET OnHandQty = {0} WHERE Alias = {1} AND WareHouse = {2}", Qty, Alias, WareHouse.Trim());
                    }
                }
            }
        }

        private void btnAdjustMasterQty_Click(object sender, EventArgs e)
        {
            DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to adjust Master On Hand Qty?", "Master Item", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {

                Inventories.UpdateAllAliasOH(SelectedItemCode);

            }
        }

        /// <summary>
        /// The two paths run their steps in a different order: remove drops the alias warehouse
        /// before the optional transaction move, while change moves the transactions before
        /// changing the warehouse. Both then rerun the analysis.
        /// </summary>
        private void btnChangeRemoveWH_Click(object sender, EventArgs e)
        {
            switch (RORC)
            {
                case RemoveOrChangeWH.Remove:
                    DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to remove selected warehouse?", "Alias Warehouse", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (result == DialogResult.Yes)
                    {
                        Inventories.RemoveAliasesWarehouse(AnalisedItem.Alias, SelectedAliasWH.Trim());

                        if (chkAllTransactions.Checked)
                        {
                            // With the checkbox ticked, the alias's transactions are moved from
                            // the removed warehouse to the selected master warehouse.
                            Inventories.ChangeAliasWHAllTransactions(AnalisedItem.Alias, SelectedAliasWH.Trim(), SelectedMasterWH.Trim());
                        }

                        btnAnalise_Click(null, null);
                    }
                    break;

                case RemoveOrChangeWH.Change:

                    DialogResult result2 = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to change warehouse?", "Alias Warehouse", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (result2 == DialogResult.Yes)
                    {
                        // A second confirmation shows the source and target warehouses before
                        // anything is written.
                        DialogResult result3 = DevExpress.XtraEditors.XtraMessageBox.Show("The Alias Warehouse will be changed from " + SelectedAliasWH + " to " + SelectedMasterWH + ". Do you want to continue?", "Alias Warehouse", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (result3 == DialogResult.Yes)
                        {
                            if (chkAllTransactions.Checked)
                            {
                                Inventories.ChangeAliasWHAllTransactions(AnalisedItem.Alias, SelectedAliasWH.Trim(), SelectedMasterWH.Trim());
                            }

                            Inventories.ChangeAliasWH(AnalisedItem.Alias, SelectedAliasWH.Trim(), SelectedMasterWH.Trim());
                            btnAnalise_Click(null, null);
                        }
                    }
                    break;
            }
        }

        private void btnRemoveFromMasterQty_Click(object sender, EventArgs e)
        {
            DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to remove Qty from Master Item?", "Adjust", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                // The new quantity is the current one minus the negated non-alias quantity; for
                // example own 12 with non-alias 2 gives 12 - (2 * -1) = 14, and the consignment
                // quantity is worked out the same way.
                double TotalQty = CurrentItem.CurrentOHQty - (NonAliasOwnQty * -1);
                double TotalConQty = CurrentItem.CurrentConsOHQty - (NonAliasConsQty * -1);

                // The quantities are written to the selected master warehouse; the item-level
                // updates named after warehouses follow only after both warehouse writes.
                MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseQtyOHNewQty(SelectedItemCode, TotalQty, SelectedMasterWH.Trim(), null);
                MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseQtyOHNewQtyCons(SelectedItemCode, Convert.ToDouble(TotalConQty), SelectedMasterWH.Trim(), null);

                MelvinixDataLib.InventoryDL.UpdateInventoryQtyFromWarehouse(SelectedItemCode, "Inventory Integrity", null);
                MelvinixDataLib.InventoryDL.UpdateInventoryQtyFromWarehouseCons(SelectedItemCode, "Inventory Integrity", null);

                // A new analysis recomputes the non-alias quantities and the button state from the
                // updated data.
                btnAnalise_Click(null, null);
            }
        }

        #endregion Adjust Warehouse

        #region Cleanup Merged
        /// <summary>
        /// Each load replaces the list and rebinds the grid.
        /// </summary>
        private void btnLoadMergedList_Click(object sender, EventArgs e)
        {
            MergedList = new List<MergedItemMasterList>();
            MergedList = Inventories.GetMergedItemList();
            bsMergedItemMasterList.DataSource = MergedList;
        }

        MergeItemDetail MID = new MergeItemDetail();

        private void gvMergeList_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // Negative handles are not data rows and are skipped.
            if (e.RowHandle < 0) { return; }
            SelectedRow = e.RowHandle;
            LoadMasterAuditTrail();
        }

        /// <summary>
        /// Uses the merge grid row held in SelectedRow and overwrites SelectedItemCode, which the
        /// alias tab shares, so an alias action taken later applies to this item.
        /// </summary>
        private void LoadMasterAuditTrail()
        {
            bsInventoryDataItem.Clear();
            AuditList = new List<ItemAuditTrail>();
            SelectedItemCode = gvMergeList.GetRowCellValue(SelectedRow, "PartNumber").ToString().Trim();
            AuditList = Inventories.GetItemAuditTrail(SelectedItemCode);
            bsItemAuditTrail.DataSource = AuditList;

            // When the detail lookup returns null, only the message box is shown, and the audit
            // trail bound above stays visible.
            MID = new MergeItemDetail();
            MID = Inventories.GetMergeItemDetail(SelectedItemCode);
            if (MID != null)
            {
                bsMergeItemDetail.DataSource = MID;

                // The master warehouse picked on the alias tab is cleared so it does not carry
                // over to this item.
                SelectedMasterWH = string.Empty;

                LoadWarehouses();
                AnalizedNonAliasList = new List<ItemAnalysis>();
                AnalizedNonAliasList = Inventories.GetItemAnalysisNonAlias(SelectedItemCode, DateTime.Now.AddYears(-20));
                bsItemAnalysis.DataSource = AnalizedNonAliasList;
                if (AnalizedNonAliasList.Count > 0)
                {
                    // Like the alias analysis, only the last row is read; an empty analysis resets
                    // both quantities to zero.
                    NonAliasOwnQty = AnalizedNonAliasList[AnalizedNonAliasList.Count - 1].OHQty;
                    NonAliasConsQty = AnalizedNonAliasList[AnalizedNonAliasList.Count - 1].ConsOHQty;
                }
                else
                {
                    NonAliasOwnQty = 0;
                    NonAliasConsQty = 0;
                }
                // The double values are cast to decimal for the spin editors.
                suOwnQty.Value = (decimal)NonAliasOwnQty;
                suConsQty.Value = (decimal)NonAliasConsQty;
            }
            else
            {
                XtraMessageBox.Show("Item nout found in Inventory", "Inventory", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        private void gvMergeItems_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // The focused row is used rather than the clicked row handle from the event arguments.
            GridView _gridView = sender as GridView;
            int rowHandle = _gridView.FocusedRowHandle;

            // A click on a group row has no effect.
            if (gvMergeItems.IsGroupRow(rowHandle))
            {
            }
            else
            {

                // The row is cast to MergedItem; both fields are set from the same row before
                // LoadMergedAuditTrail runs.
                object mergedRow = _gridView.GetRow(rowHandle);
                SelectedMergedItemCode = (mergedRow as MergedItem).AltPartNumber;
                SelectedMergedBarcode = (mergedRow as MergedItem).AltBarcode;

                LoadMergedAuditTrail();
            }
        }
        #endregion Cleanup Merged
    }
}
