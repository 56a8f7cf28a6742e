/*
 * Runs one-off stock data repairs from buttons on this form. Duplicate alias barcodes are handled
 * in two ways: a bulk pass that re-barcodes aliases group by group, or a two-step manual path
 * where ticked rows in DAList first get a generated NewAliasBarcode shown in the grid and are then
 * written, with optional label reprints. The long database jobs (last received date, warehouse
 * move, orphan alias search) each run on a BackgroundWorker, with a progress bar shown before the
 * start and hidden in the completion handler. The orphan search stores its result in
 * aliasNoMaster, which the grid binds to and the delete button later consumes, so the search must
 * run before a delete.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MelvinixDataLib;

namespace MiraLin.InventoryForms
{
    public partial class frmInventoryIntegrity : XtraForm
    {
        #region Duplicate Alias Barcodes
        /// <summary>
        /// Works one shared barcode at a time. Only rows left with ChangeBarcode set after
        /// TickAliasesWithoutStock are re-barcoded. For example, with three aliases on one barcode
        /// and two of them holding stock, one alias gets a new code and the two stocked aliases are
        /// reported in cantChange.
        /// </summary>
        private void btnChangeNoStockAliasBarcodes_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Give every alias without stock that shares its barcode a new barcode?\r\n\r\nOne alias keeps each barcode (one with stock, or else the oldest). Aliases with stock are not changed.",
                "Duplicate Alias Barcodes", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Counts only writes where SetAliasBarcode returned true, so skipped or failed aliases
            // are not included.
            int changed = 0;
            var cantChange = new System.Collections.Generic.List<string>();
            var notChanged = new System.Collections.Generic.List<string>();
            // The finally block restores the cursor even when listing the duplicate groups throws;
            // such an exception leaves the handler before the grid reload and the summary.
            Cursor = Cursors.WaitCursor;
            try
            {
                foreach (Inventories.DuplicateAliasBarcode dab in Inventories.GetDuplicateAliasBCList())
                {
                    var Alias = Inventories.GetAliasBarcodeInventoryList(dab.AliasBarcode);
                    TickAliasesWithoutStock(Alias);
                    foreach (Inventories.DuplicateAliasItems item in Alias.Where(x => x.ChangeBarcode))
                    {
                        // The try is per alias, so one generation or write failure is recorded in
                        // notChanged and the loop goes on to the next alias.
                        try
                        {
                            string newCode = CreateBarcodes.GenerateAliasBarcode(item.Itemcode, item.Colour, item.Size);
                            // When FindCodeInUse returns a record, the generated code collides
                            // with one already in use; the alias keeps its old barcode and the
                            // collision is reported.
                            if (InventoryDLLINQ.FindCodeInUse(newCode, "", item.ID) != null)
                            {
                                notChanged.Add(string.Format("{0}: the new barcode {1} is already in use", item.Alias, newCode));
                                continue;
                            }
                            if (InventoryAliasDL.SetAliasBarcode(item.ID, newCode))
                                changed++;
                        }
                        catch (Exception ex)
                        {
                            notChanged.Add(string.Format("{0}: {1}", item.Alias, ex.Message));
                        }
                    }
                    // more than one alias is left on the shared barcode - those with stock need changing by hand
                    if (Alias.Count(x => !x.ChangeBarcode) > 1)
                        cantChange.Add(string.Format("{0}: {1}", dab.AliasBarcode, string.Join(", ", Alias.Where(x => !x.ChangeBarcode).Select(x => x.Alias.Trim()))));
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // Reloads the duplicate grid through its load handler, so the rows shown reflect the
            // barcodes just written.
            btnLoadAliasDuplicateBarcodes_Click(sender, e);
            // Each list is cut to its first 30 entries. Only cantChange gets a trailing ellipsis.
            // The warning icon appears only when some alias failed or collided.
            XtraMessageBox.Show(changed + " alias barcode(s) changed."
                + (cantChange.Count > 0 ? "\r\n\r\nStill shared by aliases with stock (tick and change them by hand; the branches are asked to reprint):\r\n"
                    + string.Join("\r\n", cantChange.Take(30)) + (cantChange.Count > 30 ? "\r\n..." : "") : "")
                + (notChanged.Count > 0 ? "\r\n\r\nNot changed:\r\n" + string.Join("\r\n", notChanged.Take(30)) : ""),
                "Duplicate Alias Barcodes", MessageBoxButtons.OK, notChanged.Count > 0 ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
        }

        /// <summary>
        /// Only proposes codes. Each ticked row's NewAliasBarcode is filled and shown in the grid,
        /// but nothing is written to the database until the update button is used.
        /// </summary>
        private void btnCreateNewBarcode_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to create a new alias barcode for selected Records?", "Create New Barcode", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                List<Inventories.DuplicateAliasItems> ChangList = new List<Inventories.DuplicateAliasItems>();

                foreach (Inventories.DuplicateAliasItems row in DAList.Where(x => x.ChangeBarcode).ToList())
                {
                    string NewAliasBarcode = CreateBarcodes.GenerateAliasBarcode(row.Itemcode, row.Colour, row.Size); 
                    row.NewAliasBarcode = NewAliasBarcode;
                    gvAliasBarcodes.RefreshData();
                }

            }
        }

        /// <summary>
        /// Writes the proposed codes for ticked rows. Rows whose NewAliasBarcode is still "NA" are
        /// skipped, so Create New Barcode must run first for a row to be updated.
        /// </summary>
        private void btnUpdateNewAliasBarcodes_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to update alias barcode for selected Records?", "Update New Barcode", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                List<Inventories.DuplicateAliasItems> ChangList = new List<Inventories.DuplicateAliasItems>();

                foreach (Inventories.DuplicateAliasItems row in DAList.Where(x => x.ChangeBarcode && x.NewAliasBarcode != "NA").ToList())
                {
                    if (!InventoryAliasDL.SetAliasBarcode(row.ID, row.NewAliasBarcode))
                    {
                        XtraMessageBox.Show("The alias barcode for " + row.Alias + " was not saved.", "Update New Barcode", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        continue;
                    }
                    // now print the labels for the stock in one hit
                    double Qty = row.ConsOHQty + row.OnHandQty;
                    // Rows with no stock are written without a print prompt. Rows with stock ask
                    // once per row, not once for the whole batch.
                    if (Qty > 0)
                        if (XtraMessageBox.Show("Continue to print new labels?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            string SimpleAlias = row.Alias;
                            // Convert.ToInt32 rounds a fractional quantity to the nearest even
                            // integer, so 2.5 prints 2 labels.
                            MelvinixLabel.FALabels.PrintAliasLabels(SimpleAlias, Convert.ToInt32(Qty), true, ThisPar.LogoLabels.ToArray(), Convert.ToInt32(ThisPar.Label1Width), Convert.ToInt32(ThisPar.Label1Height), false);
                        }

                    gvAliasBarcodes.RefreshData();
                }
            }
        }
        #endregion

        #region Analize

        /// <summary>
        /// Previews whatever QtyItemList holds when the button is pressed; the list is not reloaded
        /// here.
        /// </summary>
        private void btnPrintAnalize_Click(object sender, EventArgs e)
        {
            MiraLin.Reports.rptInvIntegrityAnalized TheRpt = new MiraLin.Reports.rptInvIntegrityAnalized();
            TheRpt.bsData.DataSource = QtyItemList;
            // The key must match a parameter defined in the report, or the indexer lookup fails.
            TheRpt.Parameters["CompanyTradingName"].Value = Parameters.GetCompanyName();
            ReportPrintTool PrintTool = new DevExpress.XtraReports.UI.ReportPrintTool(TheRpt, false);
            PrintTool.ShowPreview();
        }

        #endregion

        #region Update Last Received Date
        private void btnUpdateLastReceivedDate_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to update Last Received Date?", "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                if (!bgwUpdateLRDate.IsBusy)
                {
                    pgbUpdateLRDate.Visible = true;
                    bgwUpdateLRDate.RunWorkerAsync();
                }
        }
        private void bgwUpdateLRDate_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            e.Result = UpdateLRDate(worker, e);
        }

        /// <summary>
        /// Cancellation is checked once, before the single database call; after that, the call
        /// cannot be interrupted. The returned count stays 0 on every path.
        /// </summary>
        private long UpdateLRDate(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long totalCount = 0;
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return totalCount;
            }
            else
            {
                try
                {
                    // Runs on the worker thread, so it must not touch controls; the completion
                    // handler does the UI work.
                    Inventories.UpdateLastReceivedDate();
                }
                catch (Exception) { throw; }
            }
            return totalCount;
        }

        private void bgwUpdateLRDate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgbUpdateLRDate.Visible = false;
            if (e.Error != null)
                XtraMessageBox.Show("Last Received Date was not updated:\r\n" + e.Error.Message, "Update", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        private void chkItemCodesOnly_CheckedChanged(object sender, EventArgs e)
        {
            CheckItemCodesOnly = chkItemCodesOnly.Checked;
        }

        #region Update Records Warehouse
        private void btnChangeRecordsWareHouse_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to update records warehouse?", "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Read on the UI thread before the worker starts, because the worker uses the
                // field and must not read the control. A warehouse must be chosen first: with no
                // EditValue, the user is told and no work begins.
                if (lueChangeRecordWH.EditValue == null)
                {
                    XtraMessageBox.Show("Select a warehouse first.", "Update", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                SelectedWarehouse = lueChangeRecordWH.EditValue.ToString();
                if (!bgwChangeRecordsWH.IsBusy)
                {
                    pgbUpdateRecordsWH.Visible = true;
                    bgwChangeRecordsWH.RunWorkerAsync();
                }
            }

        }
        private void bgwChangeRecordsWH_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            e.Result = UpdateWH(worker, e);
        }

        private long UpdateWH(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long totalCount = 0;
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return totalCount;
            }
            else
            {
                try
                {
                    // Uses the SelectedWarehouse value captured when the button was clicked; a
                    // later change in the lookup does not affect a running update.
                    Inventories.UpdateTableWarehouses(SelectedWarehouse);
                }
                catch (Exception) { throw; }
            }
            return totalCount;
        }

        private void bgwChangeRecordsWH_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgbUpdateRecordsWH.Visible = false;
            if (e.Error != null)
                XtraMessageBox.Show("Records warehouse was not updated:\r\n" + e.Error.Message, "Update", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion

        private void chkAliasWarehouseOnly_CheckedChanged(object sender, EventArgs e)
        {
            CheckAliasWHOnly = chkAliasWarehouseOnly.Checked;
        }

        #region Clean Up Alias
        private void btnCleanupAlias_Click(object sender, EventArgs e)
        {
            // Only searches; nothing is deleted until btnDeleteAliasesNoWareHouse is used on the
            // result.
            if (!bgwAliasNoMater.IsBusy)
            {
                pgpAliasCleanUp.Visible = true;
                bgwAliasNoMater.RunWorkerAsync();
            }
        }
        private void bgwAliasNoMater_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            e.Result = AliasNoMaster(worker, e);
        }

        private long AliasNoMaster(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long totalCount = 0;
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return totalCount;
            }
            else
            {
                try
                {
                    // The empty list is assigned first, so if GetAliasesNoMaster throws,
                    // aliasNoMaster is empty rather than holding the previous search, and the grid
                    // shows no rows.
                    aliasNoMaster = new List<Inventories.AliasItemNoMaster>();
                    aliasNoMaster = Inventories.GetAliasesNoMaster();
                }
                catch (Exception) { throw; }
            }
            return totalCount;
        }

        /// <summary>
        /// Runs on the UI thread, which is why the grid binding happens here and not in the worker.
        /// </summary>
        private void bgwAliasNoMater_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgpAliasCleanUp.Visible = false;
            if (e.Error != null)
                XtraMessageBox.Show("The alias search failed:\r\n" + e.Error.Message, "Clean Up Alias", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Populate Grid
            bsAliasItemNoMaster.DataSource = aliasNoMaster;
        }

        /// <summary>
        /// Deletes every alias from the last search, not just the grid's selected rows. Each alias
        /// is removed from both the alias table and the alias warehouse table.
        /// </summary>
        private void btnDeleteAliasesNoWareHouse_Click(object sender, EventArgs e)
        {
            MelvinixDataContext db = new MelvinixDataContext();
            foreach (Inventories.AliasItemNoMaster item in aliasNoMaster)
            {
                // ExecuteCommand sends {0} as a command parameter, so the alias value is not
                // spliced into the SQL text. Each statement runs as soon as it is called.
                db.ExecuteCommand("DELETE from InventoryAlias where Alias = {0}", item.Alias);
                db.ExecuteCommand("DELETE from InventoryAliasWareHouse where Alias = {0}", item.Alias);
            }
        }

        #endregion

        /// <summary>
        /// Releases the designer's components container, then lets the base form dispose its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
