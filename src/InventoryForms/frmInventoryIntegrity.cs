/*
 * Checks a master item's on-hand stock against the stock of the alias codes sold under it, and
 * writes corrections back through the data-layer calls. Selecting a row in the alias list sets
 * CurrentItem and SelectedItemCode and starts a background analysis. When the analysis completes,
 * the grids are filled and the shared quantity fields (ExpectedMasterQty, NonAliasOwnQty,
 * NonAliasConsQty) are set. The adjust, remove and warehouse buttons then read those fields, along
 * with AnalisedItem, SelectedMasterWH and SelectedAliasWH, so they act on whatever the latest
 * analysis and grid focus left behind. The merged-items tab reuses SelectedItemCode and
 * SelectedMasterWH, so loading a merged item's audit trail also changes the item that the
 * alias-tab buttons act on.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;
using MelvinixDataLib.DashBoardModel;
using static MelvinixDataLib.InventoryDLLINQ;
using static MelvinixDataLib.Users;
using static Inventories;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin.InventoryForms
{
    public partial class frmInventoryIntegrity : DevExpress.XtraEditors.XtraForm
    {
        public frmInventoryIntegrity() {
            InitializeComponent();
        }
        /// <summary>
        /// Four separate filter controls, one for each tab panel; Load replaces all four with fresh
        /// instances before docking them.
        /// </summary>
        ctrInvDGTB InvDGTB = new ctrInvDGTB();
        ctrInvDGTB InvGTBA = new ctrInvDGTB();
        ctrInvDGTB InvGTBC = new ctrInvDGTB();
        ctrInvDGTB InvGTBCost = new ctrInvDGTB();
        /// <summary>
        /// The four filter strings start as "*" and are overwritten from InvDGTB's combos each time
        /// aliases are processed; the worker reads only these strings.
        /// </summary>
        string DivS = "*";
        string GrpS = "*";
        string TpeS = "*";
        string BrnS = "*";
        List<AliasItemList> AList = new List<AliasItemList>();
        AliasItemList CurrentItem = new AliasItemList();
        List<InventoryAliasAnalysisList> AnalisedList = new List<InventoryAliasAnalysisList>();
        InventoryAliasAnalysisList AnalisedItem = new InventoryAliasAnalysisList();
        List<ItemAnalysis> AnalizedNonAliasList = new List<ItemAnalysis>();
        List<MergedItemMasterList> MergedList = new List<MergedItemMasterList>();
        List<ItemAuditTrail> AuditList = new List<ItemAuditTrail>();
        List<DivisionList> lstDivisions = new List<DivisionList>();
        List<ItemInvWarehouse> ItemWarehouses = new List<ItemInvWarehouse>();
        ItemInvWarehouse ItemWarehouse = new ItemInvWarehouse();
        MergeItemDetail MID = new MergeItemDetail();
        List<MelvinixDataLib.Users.WarehouseList> WHList = new List<MelvinixDataLib.Users.WarehouseList>();
        List<DuplicateWHMasterItem> duplicateWH = new List<DuplicateWHMasterItem>();
        List<ItemCostAnalysis> CostSellingList = new List<ItemCostAnalysis>();
        List<DuplicateItemCode> DBL = new List<DuplicateItemCode>();
        List<DuplicateAliasItems> DAList = new List<DuplicateAliasItems>();
        string SelectedItemCode = string.Empty;
        string SelectedMergedItemCode = string.Empty;
        string SelectedMergedBarcode = string.Empty;
        string SelectedMasterWH = string.Empty;
        string SelectedAliasWH = string.Empty;
        /// <summary>
        /// Chosen in gvAliasWHList_FocusedRowChanged and read in btnChangeRemoveWH_Click; starts as
        /// Change, so before any alias warehouse row is focused the button acts as a change.
        /// </summary>
        enum RemoveOrChangeWH { Remove, Change };
        RemoveOrChangeWH RORC = RemoveOrChangeWH.Change;
        List<InventoryData> InventoryList = new List<InventoryData>();
        InventoryData InventoryItem = new InventoryData();
        BranchInventoryWG InventoryItemB = new BranchInventoryWG();
        List<BranchGRVWG> MergedGrvLines = new List<BranchGRVWG>();
        List<BranchSaleWG> MergedSales = new List<BranchSaleWG>();
        List<BranchCreditWG> MergedCredits = new List<BranchCreditWG>();
        List<BranchGRVWG> MergedGrvLinesM = new List<BranchGRVWG>();
        List<BranchSaleWG> MergedSalesM = new List<BranchSaleWG>();
        List<BranchCreditWG> MergedCreditsM = new List<BranchCreditWG>();
        List<ItemQtyAnalysis> QtyItemList = new List<ItemQtyAnalysis>();
        List<CanDelete> CanDeleteList = new List<CanDelete>();
        /// <summary>
        /// Context kept for the form's lifetime and used at load for the date parameters; the label
        /// settings are read through a short-lived context instead.
        /// </summary>
        MelvinixDataContext FDB = new MelvinixDataContext();
        LabelSettings ThisPar = new LabelSettings();
        List<NoWarehouseItems> itemsNoWarehouse = new List<NoWarehouseItems>();
        string FirstAlias = string.Empty;
        string SelectedWarehouse = string.Empty;
        List<AliasItemNoMaster> aliasNoMaster = new List<AliasItemNoMaster>();
        private void frmInventoryIntegrity_Load(object sender, EventArgs e) {
            // Both date editors start at AnaliseDateFrom from the first InventoryParameters row.
            dteQtyAnalysis.DateTime = FDB.InventoryParameters.Select(x => x.AnaliseDateFrom).FirstOrDefault();
            deFromDate.DateTime = FDB.InventoryParameters.Select(x => x.AnaliseDateFrom).FirstOrDefault();
            InvDGTB = new ctrInvDGTB();
            InvGTBA = new ctrInvDGTB();
            InvGTBC = new ctrInvDGTB();
            InvGTBCost = new ctrInvDGTB();
            for (int i = 0; i < pnlDGTB.Controls.Count; i++) { pnlDGTB.Controls.RemoveAt(i); }
            for (int i = 0; i < pnlGTBA.Controls.Count; i++) { pnlGTBA.Controls.RemoveAt(i); }
            for (int i = 0; i < pnlGTBCleanup.Controls.Count; i++) { pnlGTBCleanup.Controls.RemoveAt(i); }
            for (int i = 0; i < pnlGTBCost.Controls.Count; i++) { pnlGTBCost.Controls.RemoveAt(i); }

            // The divisions combo is disabled on every filter control, but btnProcessAliases_Click
            // still reads its SelectedItem, so it keeps whatever value the control initialises
            // with.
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

            lstDivisions = InventoryDLLINQ.GetDivisionList();

            WHList = Users.GetWarehouseNames();
            // Binds the full warehouse name list once at load and positions the binding source on
            // its first entry.
            bsWarehouses.DataSource = WHList;
            bsWarehouses.MoveFirst();

            // Check Settings

            using (var DB = new MelvinixDataContext()) {
                ThisPar = DB.LabelSettings.Select(P => P).FirstOrDefault();
            }


        }

        private void btnClose_Click(object sender, EventArgs e) {
            Dispose();
            Close();
        }
        private void btnProcessAliases_Click(object sender, EventArgs e) {
            // The filter values are copied into fields here, on the UI thread, because the
            // background worker must not read the combo boxes itself; a combo with no selected
            // item throws here, before the worker starts.
            DivS = InvDGTB.cmbDivisions.SelectedItem.ToString();
            GrpS = InvDGTB.cmbGroups.SelectedItem.ToString();
            TpeS = InvDGTB.cmbTypes.SelectedItem.ToString();
            BrnS = InvDGTB.cmbBrands.SelectedItem.ToString();

            // A click while a load is still running is ignored, not queued.
            if (!bgwProcessingAliases.IsBusy) {
                pgpProcessInventory.Visible = true;
                bgwProcessingAliases.RunWorkerAsync();
            }
        }

        private void bgwProcessingAliases_DoWork(object sender, DoWorkEventArgs e) {

            BackgroundWorker worker = sender as BackgroundWorker;
            //Do my work
            e.Result = ProcessAliases(worker, e);

        }

        /// <summary>
        /// Always returns 0. If GetAliasItemList throws, AList stays the empty list created just
        /// before the call, so the grid is cleared instead of keeping the old rows, and the
        /// completion handler reports the error.
        /// </summary>
        private long ProcessAliases(BackgroundWorker worker, DoWorkEventArgs e) {
            long retval = 0;
            if (worker.CancellationPending) {
                e.Cancel = true;
            } else {
                try {
                    AList = new List<AliasItemList>();
                    AList = GetAliasItemList(DivS, GrpS, TpeS, BrnS);
                }
                catch (Exception) {
                    throw;
                }
            }
            return retval;
        }

        /// <summary>
        /// Runs on the UI thread and binds AList whether the work completed, failed or was
        /// cancelled; a failure is reported first.
        /// </summary>
        private void bgwProcessingAliases_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (e.Error != null) {
                XtraMessageBox.Show(e.Error.Message, "Alias Items", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            bsAliasItemList.DataSource = AList;
            pgpProcessInventory.Visible = false;
        }

        private void gvAliasItemList_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
            // Negative handles (group rows or no row) are ignored, so CurrentItem always comes
            // from a data row.
            if (e.FocusedRowHandle < 0) { return; }

            SelectedRow = e.FocusedRowHandle;
            CurrentItem = new AliasItemList();
            CurrentItem = (AliasItemList)bsAliasItemList.Current;
            SelectedItemCode = CurrentItem.PartNumber;
            // Starts the analysis immediately; if an analysis is still running, a new one is
            // queued and runs when it completes.
            btnAnalise_Click(null, null);
        }

        private void btnAnalise_Click(object sender, EventArgs e) {
            SelectedItemCode = CurrentItem.PartNumber;
            // Stays false until bgwAnaliseStock_RunWorkerCompleted has filled the grids and
            // quantity fields.
            AliasListAnalized = false;
            if (!bgwAnaliseStock.IsBusy) {
                pgpProcessStock.Visible = true;
                bgwAnaliseStock.RunWorkerAsync();
            } else {
                AnalysisPending = true;
            }
        }
        private void bgwAnaliseStock_DoWork(object sender, DoWorkEventArgs e) {

            BackgroundWorker worker = sender as BackgroundWorker;
            //Do my work
            e.Result = ProcessList(worker, e);
        }

        /// <summary>
        /// Loads the per-alias analysis and then the non-alias history from twenty years back.
        /// An exception passes to the completion handler, which reports it instead of showing the
        /// lists.
        /// </summary>
        private long ProcessList(BackgroundWorker worker, DoWorkEventArgs e) {
            long retval = 0;
            if (worker.CancellationPending) {
                e.Cancel = true;
            } else {
                try {
                    AnalisedList = new List<InventoryAliasAnalysisList>();
                    AnalisedList.Clear();
                    AnalisedList = GetAliasAnalysisList(SelectedItemCode);

                    AnalizedNonAliasList = new List<ItemAnalysis>();
                    AnalizedNonAliasList = GetItemAnalysisNonAlias(SelectedItemCode, DateTime.Now.AddYears(-20));

                }
                catch (Exception) {
                    throw;
                }
            }
            return retval;
        }

        private void bgwAnaliseStock_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (AnalysisPending) {
                AnalysisPending = false;
                btnAnalise_Click(null, null);
                return;
            }
            if (e.Error != null) {
                pgpProcessStock.Visible = false;
                XtraMessageBox.Show(e.Error.Message, "Analyse Stock", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            bsInventoryAliasAnalysisList.DataSource = AnalisedList;
            bsInventoryAliasAnalysisList.MoveFirst();
            LoadWarehouses();


            bsItemAnalysis.DataSource = AnalizedNonAliasList;

            // The expected master quantity is the sum of every alias's AnalisedQty; for example,
            // aliases at 60 and 40 give 100.
            ExpectedMasterQty = AnalisedList.Sum(x => x.AnalisedQty);
            txtExpectedMasterQty.Text = ExpectedMasterQty.ToString("N");


            NonAliasOwnQty = 0;
            NonAliasConsQty = 0;
            if (AnalizedNonAliasList.Count > 0) {
                // The last analysis row supplies the non-alias own and consignment quantities;
                // with no rows both stay 0.
                NonAliasOwnQty = AnalizedNonAliasList.Last().OHQty;
                NonAliasConsQty = AnalizedNonAliasList.Last().ConsOHQty;
            }
            txtNonAliasOwnQty.Text = NonAliasOwnQty.ToString("N");
            txtNonAliasConsQty.Text = NonAliasConsQty.ToString("N");
            // The remove button is enabled only when non-alias quantity exists and does not
            // explain the gap. Example: expected 100, current own 90 plus consignment 5 leaves 5;
            // non-alias own -3 and consignment -2 give 3 + 2 = 5, so the button is disabled. With
            // own at -4 the right side is 6 and the button is enabled.
            if (NonAliasOwnQty != 0 || NonAliasConsQty != 0) {
                if (ExpectedMasterQty - (CurrentItem.CurrentOHQty + CurrentItem.CurrentConsOHQty) == (NonAliasConsQty * -1) + (NonAliasOwnQty * -1)) {
                    btnRemoveFromMasterQty.Enabled = false;
                } else {
                    btnRemoveFromMasterQty.Enabled = true;
                }
            } else {
                btnRemoveFromMasterQty.Enabled = false;
            }
            // "NA" marks an item whose analysis returned no aliases.
            FirstAlias = AnalisedList.Count > 0 ? AnalisedList[0].Alias : "NA";
            gvAliasdetail.RefreshData();
            pgpProcessStock.Visible = false;
            AliasListAnalized = true;
        }

        /// <summary>
        /// Rebinds the master item's warehouses for SelectedItemCode; it is called both after an
        /// alias analysis and when a merged item is loaded.
        /// </summary>
        private void LoadWarehouses() {
            ItemWarehouses = new List<ItemInvWarehouse>();
            ItemWarehouses = Inventories.GetItemWareHouses(SelectedItemCode);

            bsItemInvWarehouse.Clear();
            bsItemInvWarehouse.DataSource = ItemWarehouses;

        }
        private void gvAliasdetail_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {

            AnalisedItem = new InventoryAliasAnalysisList();
            AnalisedItem = (InventoryAliasAnalysisList)bsInventoryAliasAnalysisList.Current;
            // Current is null when the analysis list is empty, so the alias warehouse grid is then
            // left as it was.
            if (AnalisedItem != null) {
                bsAliasWHList.Clear();
                bsAliasWHList.DataSource = GetAliasItemWareHouses(AnalisedItem.Alias);
            }
        }

        private void gvAliasdetail_RowClick(object sender, RowClickEventArgs e) {
            AnalisedItem = new InventoryAliasAnalysisList();
            AnalisedItem = (InventoryAliasAnalysisList)bsInventoryAliasAnalysisList.Current;
        }

        private void btnViewInventory_Click(object sender, EventArgs e) {

            MiraLin.clsFormView.ViewInventory(SelectedItemCode);
        }

        private void gvAliasWHList_RowClick(object sender, RowClickEventArgs e) {
            if (e.RowHandle < 0) { return; }

            // Click and focus change both store the trimmed warehouse code, so mouse and keyboard
            // selection update the same field.
            SelectedAliasWH = gvAliasWHList.GetRowCellValue(e.RowHandle, "AliasWareHouse").ToString().Trim();
        }

        private void gvInvWarehouses_RowClick(object sender, RowClickEventArgs e) {
            if (e.RowHandle < 0) { return; }

            SelectedMasterWH = gvInvWarehouses.GetRowCellValue(e.RowHandle, "Warehouse").ToString().Trim();
        }

        private void gvInvWarehouses_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
            if (e.FocusedRowHandle < 0) { return; }

            SelectedMasterWH = gvInvWarehouses.GetRowCellValue(e.FocusedRowHandle, "Warehouse").ToString().Trim();
        }
        private void gvAliasWHList_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
            if (e.FocusedRowHandle < 0) { return; }

            SelectedAliasWH = gvAliasWHList.GetRowCellValue(e.FocusedRowHandle, "AliasWareHouse").ToString().Trim();

            // A warehouse matching the focused master warehouse can only be changed. A different
            // one is removed when the alias has other warehouses, and changed when it is the
            // alias's only warehouse. Example: master "A" and alias rows "A" and "B" with "B"
            // focused gives Remove; "B" alone gives Change.
            if (SelectedAliasWH.Trim() == SelectedMasterWH.Trim()) {
                RORC = RemoveOrChangeWH.Change;
                btnChangeRemoveWH.Text = "Change Selected Warehouse";
            } else {
                if (bsAliasWHList.List.Count > 1) {
                    RORC = RemoveOrChangeWH.Remove;
                    btnChangeRemoveWH.Text = "Remove Selected Warehouse";
                } else {
                    RORC = RemoveOrChangeWH.Change;
                    btnChangeRemoveWH.Text = "Change Selected Warehouse";
                }
            }
        }

        private void btnAdjustAliasQty_Click(object sender, EventArgs e) {
            if (XtraMessageBox.Show("Continue to adjust Alias Qty?", "Alias Item", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                double ExpectedQty = ExpectedMasterQty;
                double AnQty = AnalisedItem.OnHand + AnalisedItem.ConsOnHand;
                double WHQTY;
                double WHQtyOwn;


                // The alias's current own warehouse quantity is read before UpdateAliasOH
                // overwrites it, so the adjustment record can carry the quantity before the change
                // next to the new AnalisedQty.
                GetAliasWarehouseStock(AnalisedItem.Alias, SelectedAliasWH, out WHQtyOwn, out WHQTY);
                UpdateAliasOH(AnalisedItem.Alias, AnalisedItem.AnalisedQty, SelectedAliasWH);
                InventoryDL.InsertStockAdjustment(SelectedAliasWH.Trim(), AnalisedItem.Alias, WHQtyOwn, AnalisedItem.AnalisedQty, "STOCK ADJUSTMENT", "NA", "Integrity Alias Adjust", 0);
                // After the single alias is set, the master's quantity is recalculated from all
                // its aliases.
                UpdateAllAliasOH(SelectedItemCode);
            }
        }

        private void btnAdustSelectAliasWHQty_Click(object sender, EventArgs e) {
            if (XtraMessageBox.Show("Continue to adjust Alias WHQty?", "Alias Item", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                // Every selected alias row is set to its AnalisedQty in the master's first warehouse
                // when the alias has a row there, else in the alias's own first warehouse, so an
                // alias held elsewhere, or under an item without warehouses, is still set.
                foreach (int i in gvAliasdetail.GetSelectedRows()) {
                    var AItem = (InventoryAliasAnalysisList)gvAliasdetail.GetRow(i);
                    var newStock = AItem.AnalisedQty;
                    var AliasC = AItem.Alias;
                    var AliasWHs = GetAliasItemWareHouses(AliasC).Select(x => x.AliasWareHouse).ToList();
                    var WHC = AliasWHs.FirstOrDefault(x => ItemWarehouses.Count > 0 && x.Equals(ItemWarehouses[0].Warehouse, StringComparison.OrdinalIgnoreCase)) ?? AliasWHs.FirstOrDefault() ?? string.Empty;

                    double WHQtyOwn;
                    double WHQTYCon;
                    GetAliasWarehouseStock(AliasC, WHC, out WHQtyOwn, out WHQTYCon);
                    UpdateAliasOH(AliasC, newStock, WHC.Trim());
                    InventoryDL.InsertStockAdjustment(WHC.Trim(), AliasC, WHQtyOwn, newStock, "STOCK ADJUSTMENT", "NA", "Integrity Alias Adjust", 0);
                }

                // The master is recalculated once after all selected aliases are written, not once
                // per row.
                InventoryAliasDL.RecalcItemFromAliases(SelectedItemCode, "Integrity Alias Adjust");
            }
        }

        private void btnAdjustMasterQty_Click(object sender, EventArgs e) {
            if (XtraMessageBox.Show("Continue to adjust Master On Hand Qty?", "Master Item", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                // Only recalculates the master from its aliases; no alias quantity is changed.
                UpdateAllAliasOH(SelectedItemCode);
            }
        }

        private void btnChangeRemoveWH_Click(object sender, EventArgs e) {
            switch (RORC) {
                case RemoveOrChangeWH.Remove:
                    if (XtraMessageBox.Show("Continue to remove selected warehouse?", "Alias Warehouse", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.Yes) {
                        // The alias warehouse is removed first; when chkAllTransactions is
                        // checked, that alias's transactions are then moved from the removed
                        // warehouse to the master warehouse.
                        RemoveAliasesWarehouse(AnalisedItem.Alias, SelectedAliasWH.Trim());
                        if (chkAllTransactions.Checked) {
                            ChangeAliasWHAllTransactions(AnalisedItem.Alias, SelectedAliasWH.Trim(), SelectedMasterWH.Trim());
                        }
                        // Re-running the analysis refreshes the grids and quantity fields after
                        // the change.
                        btnAnalise_Click(null, null);
                    }
                    break;
                case RemoveOrChangeWH.Change:
                    if (XtraMessageBox.Show("Continue to change warehouse?", "Alias Warehouse", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.Yes) {
                        // A second confirmation names both warehouses, because a change rewrites
                        // the alias's warehouse and, with the checkbox, all of its transactions.
                        if (XtraMessageBox.Show("The Alias Warehouse will be changed from " + SelectedAliasWH + " to " + SelectedMasterWH + ". Do you want to continue?", "Alias Warehouse", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.Yes) {
                            if (chkAllTransactions.Checked) {
                                ChangeAliasWHAllTransactions(AnalisedItem.Alias, SelectedAliasWH.Trim(), SelectedMasterWH.Trim());
                            }
                            ChangeAliasWH(AnalisedItem.Alias, SelectedAliasWH.Trim(), SelectedMasterWH.Trim());
                            btnAnalise_Click(null, null);
                        }
                    }
                    break;
                default:
                    break;
            }

        }

        private void btnRemoveFromMasterQty_Click(object sender, EventArgs e) {
            if (XtraMessageBox.Show("Continue to remove Qty from Master Item?", "Adjust", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                // Subtracting the negated non-alias quantity adds it. Example: current own 90 and
                // non-alias own -3 give 87; current consignment 5 and non-alias consignment -2
                // give 3.
                var mQty = CurrentItem.CurrentOHQty - (NonAliasOwnQty * -1);
                var cQty = CurrentItem.CurrentConsOHQty - (NonAliasConsQty * -1);
                // The stock is written to SelectedMasterWH, which LoadMasterAuditTrail resets to
                // empty until a master warehouse row is focused or clicked.
                SetMasterStock(SelectedItemCode, SelectedMasterWH, mQty, cQty, "Integrity Remove From Master");
                btnAnalise_Click(null, null);
            }
        }

        private void btnLoadMergedList_Click(object sender, EventArgs e) {
            MergedList = new List<MergedItemMasterList>();
            // Runs on the UI thread, unlike the alias load.
            MergedList = GetMergedItemList();
            bsMergedItemMasterList.DataSource = MergedList;
        }


        private void gvMergeList_RowClick(object sender, RowClickEventArgs e) {
            // The clicked handle is stored in SelectedRow, which LoadMasterAuditTrail reads to
            // find the part number.
            SelectedRow = e.RowHandle;
            LoadMasterAuditTrail();
        }

        private void LoadMasterAuditTrail() {
            // Clears the inventory data binding and then replaces SelectedItemCode with the
            // clicked master's part number, so the alias-tab actions now target this item.
            bsInventoryDataItem.Clear();
            AuditList = new List<ItemAuditTrail>();
            SelectedItemCode = gvMergeList.GetRowCellValue(SelectedRow, "PartNumber").ToString().Trim();
            AuditList = GetItemAuditTrail(SelectedItemCode);
            // The audit trail is bound even when no merge detail is found.
            bsItemAuditTrail.DataSource = AuditList;
            MID = new MergeItemDetail();
            MID = GetMergeItemDetail(SelectedItemCode);
            if (MID != null) {
                bsMergeItemDetail.DataSource = MID;
                // Clearing SelectedMasterWH stops a warehouse chosen for the previous item from
                // being used with this one.
                SelectedMasterWH = string.Empty;
                LoadWarehouses();
                #region Load Item Analysis
                AnalizedNonAliasList = new List<ItemAnalysis>();
                AnalizedNonAliasList = GetItemAnalysisNonAlias(SelectedItemCode, DateTime.Now.AddYears(-20));


                bsItemAnalysis.DataSource = AnalizedNonAliasList;
                // As in the alias analysis, the last history row supplies the own and consignment
                // quantities, and an empty history gives 0 for both.
                if (AnalizedNonAliasList.Count > 0) {
                    NonAliasOwnQty = AnalizedNonAliasList[AnalizedNonAliasList.Count - 1].OHQty;
                    NonAliasConsQty = AnalizedNonAliasList[AnalizedNonAliasList.Count - 1].ConsOHQty;
                } else {
                    NonAliasOwnQty = 0;
                    NonAliasConsQty = 0;
                }
                // The spin editors show the non-alias quantities as decimals for this merged item.
                suOwnQty.Value = (decimal)NonAliasOwnQty;
                suConsQty.Value = (decimal)NonAliasConsQty;
                #endregion
            }
            else {
                XtraMessageBox.Show("Item nout found in Inventory", "Inventory", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }
        private List<DuplicateItems> DIList = new List<DuplicateItems>();
        private List<DuplicateItems> DITList = new List<DuplicateItems>();
        private List<string> SelectedPartNumber = new List<string>();


        private void gvMergeItems_RowClick(object sender, RowClickEventArgs e) {
            var array = sender as GridView;
            int handle = array.FocusedRowHandle;
            // Group rows have no MergedItem behind them, so they return early; the focused handle
            // is used rather than the clicked one.
            if (gvMergeItems.IsGroupRow(handle)) {
                return;
            }
            object temp = array.GetRow(handle);

            // The alternate part number and barcode are kept so LoadMergedAuditTrail can load the
            // history of the code merged into the master.
            SelectedMergedItemCode = (temp as MergedItem).AltPartNumber;
            SelectedMergedBarcode = (temp as MergedItem).AltBarcode;
            LoadMergedAuditTrail();

        }
    }
}
