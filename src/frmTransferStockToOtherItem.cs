/*
 * Builds a list of stock lines from barcode scans and then moves their quantities onto one chosen
 * target item code. A hosted scan-line control reports each scan by disabling its text box; the
 * handler turns the scanned line into a grid row, either merging it into an existing row or adding
 * a new one. The user picks the target in the lookup, and the transfer snapshots the grid rows and
 * posts them on a BackgroundWorker. For each row, stock leaves the source item and enters the
 * target item in that row's warehouse, and the same snapshot later feeds the print preview.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using melvinix;
using MiraLin.Reports;
using MiraLin.UserControls;
using MelvinixDataLib;
using static MelvinixDataLib.FirearmsLINQ;
using static MelvinixDataLib.InventoryDLLINQ;
using static MiraLin.Inventories;

namespace MiraLin
{
    public partial class frmTransferStockToOtherItem : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Scan-line user control hosted inside pnlScanLine by LoadScanLine; its txtScanLine
        /// enabled state is the signal that a scan is ready.
        /// </summary>
        private ctrlItemScanLine ISL = new ctrlItemScanLine();
        /// <summary>
        /// Holds the most recently scanned line, read from ISL.ISCLine when the scan control
        /// disables its text box.
        /// </summary>
        private ItemScannedLine ISCLine = new ItemScannedLine();
        private List<ItemPartnumber> itemcodes = new List<ItemPartnumber>();
        /// <summary>
        /// Target item code, set when the lookup closes; btnTransfer refuses to run while it is
        /// empty, and the worker and the print report both read it.
        /// </summary>
        private string SelectedItemcode = string.Empty;
        /// <summary>
        /// Snapshot of the grid rows taken when the transfer starts; the worker thread loops over
        /// it and btnPrint uses it as the report data.
        /// </summary>
        private List<StockTransferLine> transferLines = new List<StockTransferLine>();
        /// <summary>
        /// Row currently being filled or incremented; it always ends up pointing at bsData.Current,
        /// not at a detached object.
        /// </summary>
        private StockTransferLine transferLine = new StockTransferLine();
        private List<InventoryAliasList> InvAliases = new List<InventoryAliasList>();
        public string UserDefaultWH = string.Empty;
        public string UserName = string.Empty;

        private int SelectedRow = 0;


        public frmTransferStockToOtherItem()
        {
            InitializeComponent();
            // Wiring is done here rather than in the designer because ISL is created in code and
            // its text box is not a designer control.
            ISL.txtScanLine.EnabledChanged += txtScanLine_EnabledChanged;
        }

        private void frmTransferStockToOtherItem_Load(object sender, System.EventArgs e)
        {
            // Default warehouse decides which warehouse AddNewLine prefers for each scanned row.
            UserName = PubClass.PUserName;
            UserDefaultWH = Users.GetUserDefaultWarehouse(UserName);

            itemcodes = new List<ItemPartnumber>();
            itemcodes = Inventories.GetItemCodes();
            bsItemCodes.DataSource = itemcodes;

            // Scanning only works after this, because the scan control is not in the form until
            // LoadScanLine adds it.
            LoadScanLine();
        }

        private void txtScanLine_EnabledChanged(object sender, System.EventArgs e)
        {
            // Only the transition to disabled means a new scan; re-enabling the box below raises
            // this event again, and that second call does nothing because Enabled is then true.
            if (!ISL.txtScanLine.Enabled)
            {
                ISL.CustVatable = true;
                ISL.IsWholesale = false;

                ISCLine = new ItemScannedLine();
                // The object comes from the scan control, so AddNewLine may change its
                // ItemWarehouse in place.
                ISCLine = ISL.ISCLine;

                AddNewLine(ISCLine);

                ISL.txtScanLine.Enabled = true;
                ISL.txtScanLine.Focus();
            }
        }

        /// <summary>
        /// Chooses the warehouse for the scan, then picks a branch: non-tally non-alias scans
        /// always add a new row, plain or alias-only scans merge into a matching row by adding 1,
        /// and alias scans open a dialog through AddAliasLines.
        /// </summary>
        private void AddNewLine(ItemScannedLine Line)
        {
            bool IsSerail = Line.IsSerialItem;

            //CHECK IF INVENTORY IS IN THE USERS WAREHOUSE         
            if (string.Compare(UserDefaultWH.Trim().ToUpper(), Line.ItemWarehouse.Trim().ToUpper(), System.StringComparison.Ordinal) != 0)
            {
                // The scan keeps its own warehouse unless the item also exists in the user's
                // default warehouse.
                bool IsInWarehouse = InventoryDLLINQ.IsItemInWarehouse(Line.ItemCode, UserDefaultWH.Trim().ToUpper());
                if (IsInWarehouse)
                {
                    double WOHQty = InventoryDL.GetInventoryWHOHQty(Line.ItemCode, UserDefaultWH.Trim().ToUpper());
                    double WOHQtyC = InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode, UserDefaultWH.Trim().ToUpper());

                    // Switches to the user's warehouse when it holds stock, or when neither
                    // warehouse does. Example: user warehouse has 0 and 0 cons, scanned warehouse
                    // has 5, so the scan keeps its own warehouse; if the user warehouse had 2, it
                    // would switch.
                    if ((WOHQty <= 0) && (WOHQtyC <= 0))
                    {
                        double WOHQty2 = InventoryDL.GetInventoryWHOHQty(Line.ItemCode, Line.ItemWarehouse.Trim().ToUpper());
                        double WOHQty2C = InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode, Line.ItemWarehouse.Trim().ToUpper());

                        if ((WOHQty2 <= 0) && (WOHQty2C <= 0))
                        {
                            Line.ItemWarehouse = UserDefaultWH.Trim().ToUpper();
                        }
                    } else
                    {
                        Line.ItemWarehouse = UserDefaultWH.Trim().ToUpper();
                    }
                }
            }


            // In this branch a non-serial scan never merges with an existing row, so scanning the
            // same code twice gives two rows of Qty 1.
            if ((Line.NotTally) && (!Line.IsAlias))
            {
                if (IsSerail)
                {
                    // Serial numbers are compared without regard to case; non-serial rows carry
                    // "NA" as their serial number.
                    StockTransferLine RowItem = bsData.List.OfType<StockTransferLine>().ToList().Find(f => f.SerialNumber.ToUpper() == Line.Serialnumber.ToUpper());
                    int RowPos = bsData.IndexOf(RowItem);
                    if ((RowItem != null) && (RowPos > -1))
                    {
                        XtraMessageBox.Show("This serial item is already in the invoice line!", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        transferLine = new StockTransferLine();
                        // AddNew appends a StockTransferLine to the bound list and makes it
                        // current, so the cast below gets that new row and the property sets land
                        // directly in the grid data.
                        bsData.AddNew();

                        transferLine = (StockTransferLine)bsData.Current;

                        transferLine.ItemCode = Line.ItemCode;
                        transferLine.Barcode = Line.Barcode;
                        // Descriptions longer than 49 characters are cut to their first 48, so a
                        // 60-character description keeps characters 0 to 47, while one of exactly
                        // 49 is kept whole.
                        transferLine.Description = (Line.Description.Length > 49) ? Line.Description.Substring(0, 48) : Line.Description;
                        transferLine.Qty = 1;
                        transferLine.IsSerialItem = true;
                        transferLine.IsAlias = Line.IsAlias;
                        transferLine.Colour = "NA";
                        transferLine.Size = "NA";
                        transferLine.AliasItemcode = "NA";
                        transferLine.Warehouse = Line.ItemWarehouse;
                        transferLine.SerialNumber = Line.Serialnumber;
                        transferLine.IsCons = false;
                    }


                }
                else
                {
                    transferLine = new StockTransferLine();
                    bsData.AddNew();

                    transferLine = (StockTransferLine)bsData.Current;

                    transferLine.ItemCode = Line.ItemCode;
                    transferLine.Barcode = Line.Barcode;
                    transferLine.Description = (Line.Description.Length > 49) ? Line.Description.Substring(0, 48) : Line.Description;
                    transferLine.Qty = 1;
                    transferLine.IsSerialItem = false;
                    transferLine.IsAlias = false;
                    transferLine.Colour = "NA";
                    transferLine.Size = "NA";
                    transferLine.AliasItemcode = "NA";
                    transferLine.Warehouse = Line.ItemWarehouse;
                    transferLine.SerialNumber = "NA";
                    transferLine.IsCons = false;
                }
            }
            else if ((!Line.IsAlias) || (Line.IsAliasOnly))
            {
                object RowItem;
                // Alias-only scans match rows by alias code, and other scans match by item code,
                // so the same item scanned under different alias codes gets separate rows.
                if (Line.IsAliasOnly)
                {
                    RowItem = bsData.List
                        .OfType<StockTransferLine>()
                        .ToList()
                        .Find(f => f.AliasItemcode == Line.AliasItemCode);

                }
                else
                {
                    RowItem = bsData.List
                        .OfType<StockTransferLine>()
                        .ToList()
                        .Find(f => f.ItemCode == Line.ItemCode);
                }

                // When Find returns null, IndexOf gives -1, which leads into the add-new branch.
                int RowPos = bsData.IndexOf(RowItem);

                if ((RowPos > -1) && (!IsSerail))
                {
                    // Moving Position makes the matched row current before it is cast, so the Qty
                    // increment is applied to that row.
                    bsData.Position = RowPos;
                    transferLine = new StockTransferLine();
                    transferLine = (StockTransferLine)bsData.Current;
                    transferLine.Qty = transferLine.Qty + 1;
                }
                else if ((RowPos == -1) && (!IsSerail))
                {
                    transferLine = new StockTransferLine();
                    bsData.AddNew();

                    transferLine = (StockTransferLine)bsData.Current;

                    transferLine.ItemCode = Line.ItemCode;
                    transferLine.Barcode = Line.Barcode;
                    transferLine.Description = (Line.Description.Length > 49) ? Line.Description.Substring(0, 48) : Line.Description;
                    transferLine.Qty = 1;
                    transferLine.IsSerialItem = false;
                    transferLine.Warehouse = Line.ItemWarehouse;
                    transferLine.SerialNumber = "NA";
                    transferLine.IsCons = false;

                    // Colour and size come from the alias record, but the row is stored with
                    // IsAlias false, so ProcessList adjusts only item-level stock for it and not
                    // alias stock.
                    if (Line.IsAliasOnly)
                    {
                        transferLine.IsAlias = false;

                        InventoryAliasList InvAlias = new InventoryAliasList();
                        InvAlias = Inventories.GetAlias(Line.AliasItemCode);

                        transferLine.Colour = InvAlias.Colour;
                        transferLine.Size = InvAlias.Size;
                        transferLine.AliasItemcode = Line.AliasItemCode;
                    }
                    else
                    {
                        transferLine.IsAlias = false;
                        transferLine.Colour = "NA";
                        transferLine.Size = "NA";
                        transferLine.AliasItemcode = "NA";
                    }
                } else if (IsSerail)
                {
                    // Serial scans never merge by item code; they are rejected only when the same
                    // serial number is already on a row.
                    RowItem = bsData.List.OfType<StockTransferLine>().ToList().Find(f => f.SerialNumber.ToUpper() == Line.Serialnumber.ToUpper());
                    int RowPos2 = bsData.IndexOf(RowItem);
                    if ((RowItem != null) && (RowPos2 > -1))
                    {
                        XtraMessageBox.Show("This serial item is already in the invoice line!", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        transferLine = new StockTransferLine();
                        bsData.AddNew();

                        transferLine = (StockTransferLine)bsData.Current;

                        transferLine.ItemCode = Line.ItemCode;
                        transferLine.Barcode = Line.Barcode;
                        transferLine.Description = (Line.Description.Length > 49) ? Line.Description.Substring(0, 48) : Line.Description;
                        transferLine.Qty = 1;
                        transferLine.IsSerialItem = true;
                        transferLine.IsAlias = Line.IsAlias;
                        transferLine.Colour = "NA";
                        transferLine.Size = "NA";
                        transferLine.AliasItemcode = "NA";
                        transferLine.Warehouse = Line.ItemWarehouse;
                        transferLine.SerialNumber = Line.Serialnumber;
                        transferLine.IsCons = false;
                    }
                }else
                {
                    transferLine = new StockTransferLine();
                    bsData.AddNew();

                    transferLine = (StockTransferLine)bsData.Current;

                    transferLine.ItemCode = Line.ItemCode;
                    transferLine.Barcode = Line.Barcode;
                    transferLine.Description = (Line.Description.Length > 49) ? Line.Description.Substring(0, 48) : Line.Description;
                    transferLine.Qty = 1;
                    transferLine.IsSerialItem = false;
                    transferLine.IsAlias = Line.IsAlias;
                    transferLine.Colour = "NA";
                    transferLine.Size = "NA";
                    transferLine.AliasItemcode = "NA";
                    transferLine.Warehouse = Line.ItemWarehouse;
                    transferLine.SerialNumber = "NA";
                    transferLine.IsCons = false;

                    if (Line.IsAliasOnly)
                    {
                        transferLine.IsAlias = false;

                        InventoryAliasList InvAlias = new InventoryAliasList();
                        InvAlias = Inventories.GetAlias(Line.AliasItemCode);

                        transferLine.Colour = InvAlias.Colour;
                        transferLine.Size = InvAlias.Size;
                        transferLine.AliasItemcode = Line.AliasItemCode;
                    }
                    else
                    {
                        transferLine.IsAlias = false;
                        transferLine.Colour = "NA";
                        transferLine.Size = "NA";
                        transferLine.AliasItemcode = "NA";
                    }

                }

            }
            else if (Line.IsAlias)
            {
                AddAliasLines(Line);
            }
        }

        /// <summary>
        /// Lets the user pick alias quantities in frmSelectAliases; each chosen alias adds its Qty
        /// to the row with the same alias code, or creates an alias row with IsAlias true.
        /// </summary>
        private void AddAliasLines(ItemScannedLine Line)
        {
            InvAliases = new List<InventoryAliasList>();

            frmSelectAliases frm = new frmSelectAliases();
            frm.Description = Line.Description;
            frm.ItemCode = Line.ItemCode;
            frm.ShowDialog();

            // Cancelling the dialog adds nothing, and the form is still disposed below.
            if (frm.DialogResult == DialogResult.OK)
            {
                InvAliases = frm.InvAliases;

                foreach (var item in InvAliases)
                {
                    double OH = 0;

                    StockTransferLine RowItem = bsData.List.OfType<StockTransferLine>().ToList().Find(f => f.AliasItemcode == item.Alias);

                    int RowPos = bsData.IndexOf(RowItem);

                    if (RowPos > -1)
                    {
                        bsData.Position = RowPos;
                        transferLine = new StockTransferLine();

                        transferLine = (StockTransferLine)bsData.Current;
                        // Quantities add up across scans; for example, an existing alias row of 3
                        // and a dialog choice of 2 gives 5.
                        transferLine.Qty = transferLine.Qty + item.Qty;

                    }
                    else
                    {
                        transferLine = new StockTransferLine();
                        bsData.AddNew();

                        transferLine = (StockTransferLine)bsData.Current;

                        transferLine.ItemCode = Line.ItemCode;
                        transferLine.Barcode = Line.Barcode;
                        transferLine.Description = (Line.Description.Length > 49) ? Line.Description.Substring(0, 48) : Line.Description;
                        transferLine.Qty = item.Qty;
                        transferLine.IsSerialItem = false;
                        transferLine.IsAlias = true;
                        transferLine.Colour = item.Colour;
                        transferLine.Size = item.Size;
                        transferLine.AliasItemcode = item.Alias;
                        transferLine.Warehouse = Line.ItemWarehouse;
                        transferLine.SerialNumber = "NA";
                        transferLine.IsCons = false;
                    }
                }
            }
            frm.Dispose();
        }

        private void LoadScanLine()
        {
            pnlScanLine.Visible = true;
            // Clears whatever the panel holds before the scan control is docked into it.
            for (int i = 0; i < pnlScanLine.Controls.Count; i++)
            {
                pnlScanLine.Controls.RemoveAt(i);
            }

            ISL.Dock = DockStyle.Fill;
            pnlScanLine.Controls.Add(ISL);

            // Scanned prices are treated as retail here, and the scan handler sets this again
            // along with the VAT flag after each scan.
            ISL.IsWholesale = false;
            ISL.txtScanLine.Focus();

        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Dispose();
            Close();
        }

        private void PartNumberLookUpEdit_Closed(object sender, ClosedEventArgs e)
        {
            // Text is read when the dropdown closes, so the description label and SelectedItemcode
            // follow whatever the editor shows at that moment.
            SelectedItemcode = PartNumberLookUpEdit.Text.Trim();
            string Description = InventoryDLLINQ.GetItemDescription(SelectedItemcode);
            lblDescription.Text = Description;
        }

        private void btnViewItemCode_Click(object sender, System.EventArgs e)
        {
            // Opens the inventory view for the current target code, which may be empty if no item
            // was chosen yet.
            clsFormView.ViewInventory(SelectedItemcode);
        }

        private void gvLines_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            this.SelectedRow = e.RowHandle;
        }

        private void bbtnDelete_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            System.Windows.Forms.DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Delete the selected line?", "Remove Line", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                // Removes the row at bsData's current position; clicking the delete button cell
                // focuses that row in the bound grid, which moves the position to it.
                bsData.RemoveCurrent();
            }
        }

        private void btnTransfer_Click(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(SelectedItemcode))
            {
                XtraMessageBox.Show("Please select the item to transfer stock to.", "Transfer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            System.Windows.Forms.DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to transfer stock to " + SelectedItemcode + " ?", "Transfer", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                // EndEdit commits a cell still being edited, such as a Qty typed in the grid, so
                // the snapshot below includes it.
                bsData.EndEdit();
                transferLines = bsData.List.OfType<StockTransferLine>().ToList();

                pgpProcessStock.Visible = true;
                // Disabling the button and the lookup keeps SelectedItemcode and the row snapshot
                // fixed while the worker thread reads them.
                btnTransfer.Enabled = false;
                PartNumberLookUpEdit.Enabled = false;
                if (!bgwTransfer.IsBusy)
                {
                    bgwTransfer.RunWorkerAsync();
                }

            }
        }

        /// <summary>
        /// Runs on a worker thread, so it must not touch controls; it reads only the transferLines
        /// snapshot and SelectedItemcode.
        /// </summary>
        private void bgwTransfer_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;

            e.Result = ProcessList(worker, e);
        }

        /// <summary>
        /// Processes each row in order: stock leaves the source item in the row's warehouse, and
        /// for alias rows the alias too, each with a logged transaction. The same quantity then
        /// enters SelectedItemcode in that warehouse, and serial rows have their serial record
        /// moved to the target. Cancellation is checked once, before the loop starts.
        /// </summary>
        private long ProcessList(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long Result = 0;

            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {

                try
                {
                    foreach (var item in transferLines)
                    {
                        double theOH = 0;
                        double theOH2 = 0;
                        double AliasOH = 0;

                        if (item.IsAlias)
                        {
                            AliasOH = Inventories.GetAliasInventoryWHOnHand(item.AliasItemcode, item.Warehouse);
                        }

                        theOH = InventoryDL.GetInventoryWHOHQty(item.ItemCode, item.Warehouse);

                        // "-" subtracts item.Qty from the source item's on-hand quantity in that
                        // warehouse. The item's overall quantity is then refreshed from its
                        // warehouse quantities on the next call.
                        InventoryDL.UpdateInventoryWarehouseQtyOH(item.ItemCode, item.Qty, item.Warehouse, "-", "Transfer");

                        if (item.IsAlias)
                        {
                            Inventories.UpdateAliasOHOut(item.AliasItemcode, item.Qty, item.Warehouse);
                            InventoryDL.InsertInventoryTransaction(item.Warehouse, item.AliasItemcode, item.Qty, "STOCK TRANSFER", "Transfer to " + SelectedItemcode);
                        }

                        InventoryDL.UpdateInventoryQtyFromWarehouse(item.ItemCode, "Transfer");
                        InventoryDL.InsertInventoryTransaction(item.Warehouse, item.ItemCode, item.Qty, "STOCK TRANSFER", "Transfer to " + SelectedItemcode);

                        theOH2 = InventoryDL.GetInventoryWHOHQty(SelectedItemcode, item.Warehouse);

                        // The target gets the quantity in the same warehouse as the source row, so
                        // a row from warehouse B adds stock to the target item in B.
                        InventoryDL.UpdateInventoryWarehouseQtyOH(SelectedItemcode, item.Qty, item.Warehouse, "+", "Transfer");
                        InventoryDL.UpdateInventoryQtyFromWarehouse(SelectedItemcode, "Transfer");
                        // The log text joins item code and alias code; non-alias rows carry "NA",
                        // so it reads like "X-NA".
                        InventoryDL.InsertInventoryTransaction(item.Warehouse, SelectedItemcode, item.Qty, "STOCK TRANSFER", "Transfer from " + item.ItemCode + "-" + item.AliasItemcode);

                        if (item.IsSerialItem)
                        {
                            // Only serial rows move their serial record to the new item code;
                            // other rows transfer quantity alone.
                            FirearmsLINQ.UpdateInvSerialItemCode(item.SerialNumber, SelectedItemcode);
                        }

                    }
                }
                catch (System.Exception)
                {
                    // Rethrowing lets BackgroundWorker pass the exception to RunWorkerCompleted as
                    // e.Error. Rows already processed before the failure keep their changes,
                    // because each call updates on its own.
                    throw;
                }
            }

            return Result;
        }

        /// <summary>
        /// This runs even if DoWork threw. The success message and the Print button appear only
        /// when e.Error is empty; otherwise the error is shown. btnTransfer is not re-enabled here, so a second transfer needs the form
        /// to be reopened.
        /// </summary>
        private void bgwTransfer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The progress panel is hidden on both success and failure before any message is
            // shown.
            pgpProcessStock.Visible = false;
            if (e.Error != null)
            {
                XtraMessageBox.Show("Transfer failed: " + e.Error.Message, "Transfer ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            XtraMessageBox.Show("Transfer Completed", "Transfer ", MessageBoxButtons.OK, MessageBoxIcon.Information);
            btnPrint.Visible = true;

        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // Uses the transferLines snapshot rather than the live grid, so edits made after the
            // transfer do not show in the printout.
            rptStockTransfer rpt = new rptStockTransfer();
            rpt.bsData.DataSource = transferLines;
            // The first report parameter carries the target code and the description shown in the
            // label, for example "ABC123 - Red Jacket".
            rpt.Parameters[0].Value = this.SelectedItemcode + " - " + lblDescription.Text;
            DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(rpt);
            printTool.ShowPreview();
        }
    }
}
