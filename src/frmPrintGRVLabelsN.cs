/*
 * Loads the label lines for the GRV number set in GRVNumber on a background worker, binds them to
 * a check-box grid, and then acts on the selected rows. Load reads the label settings first, then
 * starts the worker; DoWork fills _GList and RunWorkerCompleted binds it and re-enables the three
 * action buttons. Update Selling Price writes cost and selling back for each selected row and
 * reloads the list. Print Labels chooses a label count, optional barcode creation and an alias,
 * plain or serial print path for each row, and every print call takes its logo and label size from
 * ThisPar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelvinixDataLib;
using MelvinixLabel;
using DevExpress.XtraEditors;

namespace MiraLin
{
    public partial class frmPrintGRVLabelsN : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Rows for the current GRV. Each load replaces the whole list on the worker thread, and
        /// RunWorkerCompleted and Print List both read it; before the first load finishes it is
        /// empty.
        /// </summary>
        private List<Inventories.GRVLabelPrint> _GList = new List<Inventories.GRVLabelPrint>();
        /// <summary>
        /// Filters both the label list load and the serial number query. It is read when the list
        /// loads, so it has to be set before the form is shown.
        /// </summary>
        public string GRVNumber;
        /// <summary>
        /// Replaced on each CreateSerialLables call with the serial numbers of one item in this
        /// GRV.
        /// </summary>
        private List<MelvinixDataLib.InventorySerialNumber> GRVSerialLines = new List<MelvinixDataLib.InventorySerialNumber>();
        /// <summary>
        /// Data context used only for the serial number query. Load replaces it with a new context.
        /// </summary>
        private MelvinixDataLib.MelvinixDataContext FDB = new MelvinixDataLib.MelvinixDataContext();
        /// <summary>
        /// Printing reads the logo and label width and height from here, so it needs the first
        /// LabelSettings row that Load reads.
        /// </summary>
        private melvinix.LabelSettings ThisPar = new melvinix.LabelSettings();

        private int SelectedRow;
        /// <summary>
        /// Mirrors chkOneOnly. When true, each non-serial row prints exactly one label, even with
        /// Print OH Qty checked, because the print loop forces the count to 1 again just before
        /// each print call.
        /// </summary>
        bool OneOnly = false;
        /// <summary>
        /// Holds the result of the last HasSellingPriceChanged call.
        /// </summary>
        private bool SellingPriceChanged = false;

        public frmPrintGRVLabelsN()
        {
            InitializeComponent();
        }

        private void frmPrintGRVLabelsN_Load(object sender, EventArgs e)
        {
            // The settings come from a separate context that is disposed as soon as the single row
            // is read.
            using (melvinix.MainLINQDataContext DB = new melvinix.MainLINQDataContext())
            {
                ThisPar = (from P in DB.LabelSettings
                           select P).FirstOrDefault();
            }
            FDB = new MelvinixDataLib.MelvinixDataContext();
            // RunWorkerAsync throws while the worker is still running, hence the IsBusy guard. The
            // buttons stay disabled until RunWorkerCompleted, so no update or print can start
            // against a list that is still loading.
            if (!bgwLoadList.IsBusy)
            {
                pgpProcessStock.Visible = true;
                btnPrintLabels.Enabled = false;
                btnPrintList.Enabled = false;
                btnUpdatePrice.Enabled = false;
                bgwLoadList.RunWorkerAsync();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }

        private void gvPrintLabels_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void bbtnViewInventory_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The row used here is the focused row, which is the row whose button was pressed.
            var SCode = gvPrintLabels.GetRowCellValue(gvPrintLabels.FocusedRowHandle, "MasterItemCode").ToString().Trim();
            MiraLin.clsFormView.ViewInventory(SCode);
        }

        private void bgwLoadList_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
            // This runs off the UI thread, so ProcessList only replaces _GList and leaves all
            // controls to RunWorkerCompleted.
            e.Result = ProcessList(worker, e);
        }

        private long ProcessList(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e)
        {
            long Count = 0;
            // Cancellation is checked once, before the load. Once the load starts, it runs to the
            // end.
            if ((worker.CancellationPending == true))
            {
                e.Cancel = true;
            }
            else
            {
                // If loading fails, the error is passed on to RunWorkerCompleted, which reports it,
                // and _GList keeps whatever it already held.
                try
                {
                    // Assigns a new list object instead of editing the bound one, so the grid
                    // keeps showing the old rows until RunWorkerCompleted rebinds.
                    _GList = Inventories.GetGRVLabelPrintList(GRVNumber);
                }
                catch (Exception)
                { throw; }
            }
            return Count;
        }

        private void bgwLoadList_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // After the error message the previous _GList is bound again and the buttons come
            // back, so the form stays usable. On a failed first load that list is the empty one
            // from the field initializer.
            if (e.Error != null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Could not load the GRV label list: " + e.Error.Message, "Load", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            bsGRVLabelPrint.DataSource = _GList;
            pgpProcessStock.Visible = false;
            btnPrintLabels.Enabled = true;
            btnPrintList.Enabled = true;
            btnUpdatePrice.Enabled = true;
        }

        private void btnUpdatePrice_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult DResult = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Update the Selling Price?",
                                                                                                "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo,
                                                                                                System.Windows.Forms.MessageBoxIcon.Question);

            if (DResult == System.Windows.Forms.DialogResult.Yes)
            {
                // The confirmation comes first. With no rows ticked, nothing is written and no
                // further message appears.
                if (gvPrintLabels.SelectedRowsCount == 0) return;
                var indexes = gvPrintLabels.GetSelectedRows();
                // Each row is written as soon as it is read. If a conversion fails part way, the
                // rows already handled keep their new values.
                for (int x = 0; x < indexes.Length; x++)
                {
                    int ri = indexes[x];
                    // Group rows hold no item values and are passed over.
                    if (!gvPrintLabels.IsGroupRow(ri))
                    {
                        // Line price mode stores the SellingPrice typed into the grid exactly as
                        // it stands. For example, cost 10.00 and grid price 14.99 store a selling
                        // price of 14.99.
                        if (chkLinePrice.Checked)
                        {
                            var SCode = gvPrintLabels.GetRowCellValue(ri, "MasterItemCode").ToString().Trim();
                            var IC = gvPrintLabels.GetRowCellValue(ri, "ItemCode").ToString().Trim();
                            var Ia = Convert.ToBoolean(gvPrintLabels.GetRowCellValue(ri, "IsAlias").ToString().Trim());
                            var Cost = Convert.ToDouble(gvPrintLabels.GetRowCellValue(ri, "Cost").ToString().Trim());
                            var Selling = Convert.ToDouble(gvPrintLabels.GetRowCellValue(ri, "SellingPrice").ToString().Trim());

                            Inventories.SetInventoryCost(SCode, Cost);
                            InventoryDL.UpdateInventorySelling(SCode, Selling);
                            // For variant rows the master item has already been updated, and the
                            // alias record, keyed by ItemCode, gets the same cost and selling
                            // price.
                            if (Ia)
                            {
                                Inventories.SetAliasSelling(IC, Selling);
                                Inventories.SetAliasCost(IC, Cost);
                            }
                        }
                        else
                        {
                            // Markup mode takes the spin edit value, which the designer defaults
                            // to 50 and limits to 1 through 300. Any selling price edited in the
                            // grid is not used in this mode.
                            var MU = Convert.ToDouble(seMarkup.Value);
                            var SCode = gvPrintLabels.GetRowCellValue(ri, "MasterItemCode").ToString().Trim();
                            var IC = gvPrintLabels.GetRowCellValue(ri, "ItemCode").ToString().Trim();
                            var Cost = Convert.ToDouble(gvPrintLabels.GetRowCellValue(ri, "Cost").ToString().Trim());
                            var Ia = Convert.ToBoolean(gvPrintLabels.GetRowCellValue(ri, "IsAlias").ToString().Trim());

                            Inventories.SetInventoryCost(SCode, Cost);
                            // Cost and margin are both written before the new selling price is
                            // fetched. The fetched value is then stored on the master item and
                            // copied to the alias.
                            InventoryDL.UpdateInventoryDefaultMargin(SCode, MU);
                            var Sell = InventoryDL.GetInventoryNewSelling(SCode);
                            InventoryDL.UpdateInventorySelling(SCode, Sell);
                            if (Ia)
                            {
                                Inventories.SetAliasSelling(IC, Sell);
                                Inventories.SetAliasCost(IC, Cost);
                            }
                        }
                    }
                }

                // Reloads the list so the grid shows the stored prices. The completion message
                // appears straight after the reload starts, not after it ends, and if the worker
                // is still busy no reload happens.
                if (!bgwLoadList.IsBusy)
                {
                    pgpProcessStock.Visible = true;
                    btnPrintLabels.Enabled = false;
                    btnPrintList.Enabled = false;
                    btnUpdatePrice.Enabled = false;
                    bgwLoadList.RunWorkerAsync();
                }
                DevExpress.XtraEditors.XtraMessageBox.Show("Selling Price Updated", "Update");
            }
        }

        private void btnPrintLabels_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult DResult = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Print Labels?",
                                                                                                "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo,
                                                                                                System.Windows.Forms.MessageBoxIcon.Question);

            if (DResult == System.Windows.Forms.DialogResult.Yes)
            {
                // The warning does not stop printing. It only fires when a grid price differs from
                // the stored one.
                if (HasSellingPriceChanged())
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Remember to Update Selling Price!", "Selling Price Changed", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }

                // The selection is checked after the price warning, so the warning can show even
                // when nothing is ticked.
                if (gvPrintLabels.SelectedRowsCount == 0) return;
                var indexes = gvPrintLabels.GetSelectedRows();
                for (int x = 0; x < indexes.Length; x++)
                {
                    int ri = indexes[x];
                    if (!gvPrintLabels.IsGroupRow(ri))
                    {
                        var SCode = gvPrintLabels.GetRowCellValue(ri, "MasterItemCode").ToString().Trim();
                        var IC = gvPrintLabels.GetRowCellValue(ri, "ItemCode").ToString().Trim();
                        var BC = gvPrintLabels.GetRowCellValue(ri, "Barcode").ToString().Trim();
                        var Desc = gvPrintLabels.GetRowCellValue(ri, "Description").ToString().Trim();
                        var Qty = Convert.ToDouble(gvPrintLabels.GetRowCellValue(ri, "Qty").ToString().Trim());
                        var OH = Convert.ToDouble(gvPrintLabels.GetRowCellValue(ri, "OnHand").ToString().Trim());
                        var Ia = Convert.ToBoolean(gvPrintLabels.GetRowCellValue(ri, "IsAlias").ToString().Trim());
                        var IsSerial = Convert.ToBoolean(gvPrintLabels.GetRowCellValue(ri, "IsSerialItem").ToString().Trim());
                        var Colour = gvPrintLabels.GetRowCellValue(ri, "Colour").ToString().Trim();
                        var Size = gvPrintLabels.GetRowCellValue(ri, "Size").ToString().Trim();
                        // Serial items ignore this count and print one label per serial number
                        // instead.
                        var LQty = 1;
                        if (!IsSerial)
                        {
                            // Convert.ToInt32 on a double rounds to the nearest even integer on a
                            // tie. An on-hand of 2.5 prints 2 labels, 3.5 prints 4, and 2.4 prints
                            // 2.
                            if (chkPrintOHQty.Checked) { LQty = Convert.ToInt32(OH); }
                            else { LQty = OneOnly ? 1 : Convert.ToInt32(Qty); }

                            // Creating a barcode replaces BC with the barcode read back from the
                            // database after a 200 ms pause. Variant rows generate it from the
                            // master code, colour and size; other rows build it from the old
                            // barcode and master code.
                            if (chkCreateBarcodes.Checked)
                            {
                                if (Ia)
                                {
                                    MelvinixDataLib.CreateBarcodes.GenerateAliasBarcode(SCode, Colour, Size);
                                    System.Threading.Thread.Sleep(200);
                                    BC = Inventories.GetAliasInventoryBarcode(IC);
                                }
                                else 
                                {
                                    FALabels.CreateNewBarcode(BC, SCode);
                                    System.Threading.Thread.Sleep(200);
                                    BC = InventoryDLLINQ.GetItemBarcode(SCode);
                                }
                            }
                            // Variant labels are printed by ItemCode, other labels by barcode, so
                            // for non-variant rows BC must already hold any newly created barcode.
                            if (Ia)
                            {
                                if (OneOnly) { LQty = 1; }
                                FALabels.PrintAliasLabels(IC, Convert.ToInt32(LQty), chkPrintPrice.Checked, ThisPar.LogoLabels?.ToArray(), Convert.ToInt32(ThisPar.Label1Width), Convert.ToInt32(ThisPar.Label1Height), chkSpecialPrice.Checked);
                            }
                            else
                            {
                                if (OneOnly) { LQty = 1; }
                                FALabels.PrintGeneralLabelByBC(BC, LQty, chkPrintPrice.Checked, ThisPar.LogoLabels?.ToArray(), Convert.ToInt32(ThisPar.Label1Width), Convert.ToInt32(ThisPar.Label1Height), chkSpecialPrice.Checked);
                            }
                        }
                        else
                        {
                            // Prints every serial number recorded for this GRV and master code.
                            // Qty, on-hand quantity and Print One Only have no effect here.
                            CreateSerialLables(SCode);
                        }
                    }
                }

                // Appears once, after the loop, and reports nothing about each row.
                DevExpress.XtraEditors.XtraMessageBox.Show("Labels Printed", "Printing");
            }
        }

        private void CreateSerialLables(string ItemCode)
        {
            GRVSerialLines = new List<MelvinixDataLib.InventorySerialNumber>();
            // Queries again on each call, so each serial item gets its own list from the database.
            GRVSerialLines = FDB.InventorySerialNumbers.Where(x => (x.GRVNumber == GRVNumber)
                                                                && (x.PartNumber == ItemCode)).ToList();

            foreach (var tin in GRVSerialLines)
            {
                string RawSerial = tin.SerialNumber;
                // A null register id converts to 0. A positive id prints the register label by id,
                // while zero or below prints a label from the trimmed raw serial text.
                int FARegID = Convert.ToInt32(tin.FARegID);
                if ((MelvinixDataLib.General.IsNumeric(FARegID.ToString())) && (FARegID > 0))
                {
                    FALabels.PrintSerialLabel(FARegID, ThisPar.LogoLabels?.ToArray(), Convert.ToInt32(ThisPar.Label1Width), Convert.ToInt32(ThisPar.Label1Height), chkPrintPrice.Checked, chkSpecialPrice.Checked);
                }
                else
                {
                    FALabels.PrintSerialLabelNONFA(RawSerial.Trim(), ThisPar.LogoLabels?.ToArray(), Convert.ToInt32(ThisPar.Label1Width), Convert.ToInt32(ThisPar.Label1Height), chkPrintPrice.Checked, chkSpecialPrice.Checked);
                }
            }
        }

        private void btnPrintList_Click(object sender, EventArgs e)
        {
            // Prints every loaded row ordered by ItemCode, not only the ticked ones. Selling
            // prices edited in the grid appear too, because the grid edits these same objects.
            MelvinixPrinting.Classes.SupplierStatement.PrintGRVLablesList(_GList.OrderBy(x => x.ItemCode).ToList());
        }

        private bool HasSellingPriceChanged()
        {
            SellingPriceChanged = false;
            // Every row in the list is checked, not just the selected rows. The check stops at the
            // first row whose grid price differs from the stored price.
            var DataGRV = ((System.Collections.IEnumerable)bsGRVLabelPrint.List).OfType<Inventories.GRVLabelPrint>().ToList();
            foreach (var X in DataGRV)
            {
                if (X.IsAlias)
                {
                    var CostAndSelling = InventoryDLLINQ.GetAliasCostAndSelling(X.ItemCode);
                    // The alias lookup returns two values, and the grid price is compared with the
                    // second of them.
                    var Sell = CostAndSelling[1];
                    // The comparison is exact on doubles. A grid price of 12.5 against a stored
                    // 12.50000001 counts as changed.
                    if (X.SellingPrice != Sell)
                    {
                        SellingPriceChanged = true;
                        return SellingPriceChanged;
                    }
                }
                else
                {
                    // Non-variant rows are compared with the master item's stored selling price.
                    var Sell = InventoryDLLINQ.GetSellingPriceInventory(X.MasterItemCode);
                    if (X.SellingPrice != Sell)
                    {
                        SellingPriceChanged = true;
                        return SellingPriceChanged;
                    }
                }
            }
            return SellingPriceChanged;
        }

        private void chkOneOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Copied into a field so the print loop reads a plain bool instead of the control.
            OneOnly = chkOneOnly.Checked;
        }
    }
}
