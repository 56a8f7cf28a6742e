/*
 * Drives the stock screens from code: each test seeds its rows straight into the database with
 * Exec, creates and shows a form or control, reaches its private members by name with Field, and
 * presses buttons with PerformClick or calls a private handler by reflection. Results are then
 * read from the form's binding sources and from the database. Each test takes fresh codes from
 * NewCode, so tests share the database without reading each other's rows. The list handed to
 * CloseDialogs is where the tests look for the message boxes that came up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;
using MiraLin.InventoryForms;
using MiraLin.UserControls;
using Xunit;
using static MiraLin.Tests.TestKit;

namespace MiraLin.Tests
{
    /// <summary>
    /// Stock: quick-find, the item history tabs, the stock quantity and cost analysis, the item
    /// movement analysis with its on-hand adjustment, and the scan line. Each test makes its own item
    /// (under its own group) with a received GRV of 3 and a closed cash sale of 1 in warehouse MAIN.
    /// </summary>
    public class StockAnalysisTests
    {
        /// <summary>An item of its own group in MAIN (on hand 2) with a GRV of 3 and a closed invoice of 1.</summary>
        static string AddItemWithMovements(out string Group)
        {
            // Group comes back through the out parameter so the stock analysis can filter on a
            // group that holds only this item.
            string item = NewCode("Q"), grv = NewCode("GRV"), inv = NewCode("INV");
            Group = NewCode("G");
            Exec("INSERT INTO Codes (Code1, CodeText, CodeType, Active) VALUES ({0}, 'Test group', 'InventoryGroup', 1)", Group);
            // On hand 2 is what the movements give, 3 received minus 1 sold, so the analyses find
            // nothing to correct. The barcode is "B" plus the code and the unit price is 20; the
            // scan test reads both back.
            Exec("INSERT INTO Inventory (PartNumber, Description, Barcode, InventoryGroup, InventoryType, InventoryCategory, OnHandQty, ConsOHQty, OnOrderQty, LastReceivedCost, StandardCost, UnitPrice, WebActive) " +
                 "VALUES ({0}, {1}, {2}, {3}, 'GEN', '', 2, 0, 0, 10, 10, 20, 0)", item, "Analysis item " + item, "B" + item, Group);
            Exec("INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnHandQty, ConsOHQty, OnOrderQty, Active, Deleted) VALUES ({0}, 'MAIN', 2, 0, 0, 1, 0)", item);
            // The GRV two days back and the invoice one day back both fall inside the seven-day
            // window the analyses use, in that order, GRV before INV.
            Exec("INSERT INTO GRVHeader (GRVNumber, SupplierNumber, SupplierName, DeliveryDate, OrderNumber, WarehouseShortName, IsConsignment) VALUES ({0}, 'S1', 'Supplier One', {1}, 'PO1', 'MAIN', 0)",
                 grv, DateTime.Today.AddDays(-2));
            Exec("INSERT INTO GRVLine (GRVNumber, PartNumber, Description, Qty, Price, Total, IsAlias, Warehouse) VALUES ({0}, {1}, 'line', 3, 10, 30, 0, 'MAIN')", grv, item);
            // {1} fills both InvoiceDate and ClosedDate, and TransactionClosed = 1 marks the sale
            // closed.
            Exec("INSERT INTO InvoiceHeader (InvoiceNumber, CustomerNumber, CustomerName, InvoiceDate, ClosedDate, TransactionClosed, Cancelled) VALUES ({0}, 'CASH', 'Cash Sale', {1}, {1}, 1, 0)",
                 inv, DateTime.Today.AddDays(-1));
            Exec("INSERT INTO InvoiceLine (InvoiceNumber, PartNumber, Description, Quantity, InvQty, ConsQty, UnitPrice, Warehouse) VALUES ({0}, {1}, 'line', 1, 1, 0, 20, 'MAIN')", inv, item);
            return item;
        }

        /// <summary>
        /// Finds the named SimpleButton field of the owner and clicks it.
        /// </summary>
        static void Click(object Owner, string Button) { Field<SimpleButton>(Owner, Button).PerformClick(); }

        [Fact]
        public void QuickFindFindsAnItemByCodeAndByDescriptionAndReturnsIt()
        {
            string item = AddItemWithMovements(out string group);
            List<string> boxes = new List<string>();
            using (CloseDialogs(boxes, true))
            using (var find = new frmInventoryQuickFind())
            {
                find.Show();
                GridView view = Field<GridView>(find, "gvItemList");
                RadioGroup options = Field<RadioGroup>(find, "rgOptions");
                options.SelectedIndex = 1;                          // item code
                // The item code is new to this test, so exactly one row passes the find filter.
                view.ApplyFindFilter(item);
                Assert.Equal(1, view.RowCount);
                options.SelectedIndex = 0;                          // description
                // The lower-cased description still finds the row, so the filter ignores case.
                view.ApplyFindFilter("analysis item " + item.ToLower());
                Assert.Equal(item, view.GetRowCellValue(0, "PartNumber").ToString().Trim());
                Assert.Equal(1, view.RowCount);

                Click(find, "btnDuplicateAddNew");                  // no warehouse picked ("*"): refused
                Assert.Contains("Select Warehouse", boxes);

                // The grid's private DoubleClick handler is invoked with the view as sender. The
                // assertions show it closes the form with OK and exposes the code found.
                find.GetType().GetMethod("gvItemList_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(find, new object[] { view, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, find.DialogResult);
                Assert.Equal(item, find.SelectedItemCode.Trim());
            }
        }

        [Fact]
        public void TheHistoryTabsListTheItemsInvoicesAndAdjustments()
        {
            string item = AddItemWithMovements(out string group);
            // "User" is quoted because USER is a reserved word in T-SQL. This is the item's only
            // InventoryTransaction, since the seed writes none.
            Exec("INSERT INTO InventoryTransaction (PartNumber, Warehouse, Quantity, Reason, \"User\", DateTime, UnitCostPrice, UnitSellingPrice) VALUES ({0}, 'MAIN', 4, 'Counted', 'admin', {1}, 10, 20)",
                 item, DateTime.Today);
            using (var host = new Form())
            {
                var invoices = new ctrlInvInvoiceHistory { Dock = DockStyle.Top };
                var adjustments = new ctrlInvAdjustmentHistory { Dock = DockStyle.Bottom };
                host.Controls.Add(invoices);
                host.Controls.Add(adjustments);
                host.Show();
                invoices.LoadHistory(item);
                adjustments.LoadHistory(item);
                // Assert.Single also checks there is exactly one row: the seeded sale of 1 in
                // MAIN.
                var sale = Assert.Single(invoices.bsHistory.List.Cast<Inventories.ItemInvoiceHistory>());
                Assert.Equal(1, sale.Qty);
                Assert.Equal("MAIN", sale.Warehouse);
                var adj = Assert.Single(adjustments.bsHistory.List.Cast<Inventories.ItemAdjustments>());
                Assert.Equal(4, adj.Qty);
                Assert.Equal("Counted", adj.Reason);
            }
        }

        [Fact]
        public void TheStockAnalysisOfAGroupTotalsTheItemsMovements()
        {
            string item = AddItemWithMovements(out string group);
            List<string> boxes = new List<string>();
            using (CloseDialogs(boxes, true))
            using (var frm = new frmStockAnalysis())
            {
                frm.Show();
                // The group filter is the control at index 0 of pnlDGTB. Picking this test's group
                // limits the analysis to its one item.
                ctrInvDGTB filter = (ctrInvDGTB)Field<PanelControl>(frm, "pnlDGTB").Controls[0];
                filter.cmbGroups.SelectedItem = group;
                // Seven days back takes in the GRV of two days ago and yesterday's invoice.
                Field<DateEdit>(frm, "deFromDate").EditValue = DateTime.Today.AddDays(-7);
                Click(frm, "btnProcessInventory");
                var busy = Field<System.ComponentModel.BackgroundWorker>(frm, "bgwAnaliseStock");
                // The analysis runs on a BackgroundWorker whose events come back through the
                // message loop. The loop is pumped until the worker is idle or 60 seconds pass,
                // and the extra DoEvents lets its queued completion handler fill the binding
                // source.
                for (DateTime until = DateTime.Now.AddSeconds(60); busy.IsBusy && DateTime.Now < until; ) Application.DoEvents();
                Application.DoEvents();
                var row = Assert.Single(Field<BindingSource>(frm, "bsItemQtyCostAnalysis").List.Cast<Inventories.ItemQtyCostAnalysis>());
                Assert.Equal(item, row.PartNumber);
                Assert.Equal(3, row.TotalGVRQty);
                Assert.Equal(1, row.TotalInvoiceQty);
                // Worked: 3 received minus 1 invoiced gives the expected on hand of 2.
                Assert.Equal(2, row.ExpectedOHQty);
                Click(frm, "btnPrint");                             // preview of the grid
                // The preview is found among the open forms by its title; Single fails if none or
                // two are open.
                Form preview = Application.OpenForms.Cast<Form>().Single(f => f.Text.StartsWith("Print Preview"));
                Assert.Contains(item, preview.Controls.OfType<TextBox>().Single().Text);
                preview.Close();
            }
        }

        [Fact]
        public void TheItemAnalysisRecomputesTheOnHandAndTheAdjustmentIsWrittenBack()
        {
            string item = AddItemWithMovements(out string group);
            // Worked: the movements give 0 + 3 - 1 = 2 while the warehouse row says 7. CurrentOH =
            // 7 hands the form the same drifted figure.
            Exec("UPDATE InventoryWarehouse SET OnHandQty = 7 WHERE PartNumber = {0}", item);     // drifted from the movements
            List<string> boxes = new List<string>();
            using (CloseDialogs(boxes, true))
            using (var frm = new frmInventoryItemAnalysis { ItemCode = item, Description = "Analysis item", CurrentOH = 7, Units = 1, LRC = 10 })
            {
                frm.Show();
                frm.btnAnalize.PerformClick();
                var rows = Field<BindingSource>(frm, "bsItemAnalysis").List.Cast<Inventories.ItemAnalysis>().ToList();
                // Rows come in date order, GRV then INV, and the last one carries the running on
                // hand after both.
                Assert.Equal(new[] { "GRV", "INV" }, rows.Select(x => x.TransType));
                Assert.Equal(2, rows.Last().OHQty);
                Click(frm, "btnPrint");                             // rptStockItemAnalysis preview
                // the Adjust button shows only with the user's stock-adjustment right: its handler is run as the button runs it
                frm.GetType().GetMethod("btnAdjustMergedMasterOH_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { frm, EventArgs.Empty });
                frm.btnAnalize.PerformClick();                      // analysed again: the adjustment sets the on-hand it counted
                Assert.Equal(2, Field<BindingSource>(frm, "bsItemAnalysis").List.Cast<Inventories.ItemAnalysis>().Last().OHQty);
            }
            Assert.Contains("Master Item", boxes);
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The warehouse row and the master Inventory row both hold 2 now. Inventory's
                // OnHandQty is read as a double.
                Assert.Equal(2, db.InventoryWarehouses.Single(x => x.PartNumber == item).OnHandQty);
                Assert.Equal(2, db.ExecuteQuery<double>("SELECT OnHandQty FROM Inventory WHERE PartNumber = {0}", item).Single());
            }
            // One adjustment row, holding the on hand it set (2), not the change of -5 from 7.
            var adj = Assert.Single(Inventories.GetItemAdjHistory(item));
            Assert.Equal(2, adj.Qty);
        }

        [Fact]
        public void TheAliasQuantitiesDialogsAdjustmentIsAnalysedAsTheOwnAndConsignmentStockItSet()
        {
            string item = NewCode("Q"), alias = item + "-RED-L";
            // The user name set here is what the dialog writes into the transactions it adds,
            // which the last assertion checks together with the seeded 'admin' row.
            melvinix.PubClass.PUserName = "admin";
            Exec("INSERT INTO Inventory (PartNumber, Description, InventoryType, OnHandQty, ConsOHQty, OnOrderQty, LastReceivedCost, UnitPrice, WebActive) VALUES ({0}, 'Aliased', 'GEN', 10, 0, 0, 1, 1, 0)", item);
            Exec("INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnHandQty, ConsOHQty, OnOrderQty, Active, Deleted) VALUES ({0}, 'MAIN', 10, 0, 0, 1, 0)", item);
            // This adjustment sets own stock to 10 as of yesterday, the starting point of the
            // analysis.
            Exec("INSERT INTO InventoryTransaction (PartNumber, Warehouse, Quantity, TransactionType, Reason, \"User\", DateTime, UnitCostPrice, UnitSellingPrice) VALUES ({0}, 'MAIN', 10, 'STOCK ADJUSTMENT', 'Adjustment', 'admin', {1}, 0, 0)",
                 item, DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"));     // Adjust Qty to 10, yesterday
            // The alias is its own barcode and points to the item through both Itemcode and
            // PartNumber. Its MAIN row starts at 0 own and 0 consignment.
            Exec("INSERT INTO InventoryAlias (Alias, Itemcode, PartNumber, Colour, Size, AliasBarcode) VALUES ({0}, {1}, {1}, 'RED', 'L', {0})", alias, item);
            Exec("INSERT INTO InventoryAliasWarehouse (Alias, WareHouse, OnHandQty, ConsOnHandQty) VALUES ({0}, 'MAIN', 0, 0)", alias);
            List<string> boxes = new List<string>();
            // The context stays open for the whole dialog, because the form is handed one of its
            // entities as Item.
            using (CloseDialogs(boxes, true))
            using (MelvinixDataContext db = new MelvinixDataContext())
            using (var adjust = new frmAdjustAliasQty { Item = db.Inventories.Single(x => x.PartNumber == item) })
            {
                adjust.Show();
                // The one MAIN row of the single alias is edited through the entity the dialog
                // binds, as typing into its grid would.
                InventoryAliasWarehouse row = Field<BindingSource>(adjust, "bsInventoryAlias").List.Cast<InventoryAlia>().Single().InventoryAliasWarehouses.Single();
                row.OnHandQty = 7;                                  // own 10 -> 7
                row.ConsOnHandQty = 2;                              // consignment 0 -> 2
                Click(adjust, "btnMove");
            }
            Assert.Contains("Update", boxes);
            // Worked: yesterday's adjustment gives 10 own and 0 consignment, and the dialog's
            // change leaves the last analysis row at 7 own and 2 consignment.
            var last = Inventories.GetItemAnalysis(item, DateTime.Today.AddDays(-7)).Last();
            Assert.Equal(7, last.OHQty);
            Assert.Equal(2, last.ConsOHQty);
            using (MelvinixDataContext db = new MelvinixDataContext())
                Assert.All(db.InventoryTransactions.Where(x => x.PartNumber == item).Select(x => x.User).ToList(), u => Assert.Equal("admin", u));
        }

        [Fact]
        public void AnItemWithoutMovementsIsReportedAndNotAnalysed()
        {
            string item = NewCode("Q");
            Exec("INSERT INTO Inventory (PartNumber, Description, InventoryType, OnHandQty, ConsOHQty, OnOrderQty, LastReceivedCost, UnitPrice, WebActive) VALUES ({0}, 'Idle', 'GEN', 0, 0, 0, 1, 1, 0)", item);
            List<string> boxes = new List<string>();
            using (CloseDialogs(boxes, true))
            using (var frm = new frmInventoryItemAnalysis { ItemCode = item, Description = "Idle" })
            {
                frm.Show();
                frm.btnAnalize.PerformClick();
                // An item with no GRV, invoice or transaction leaves the analysis empty.
                Assert.Empty(Field<BindingSource>(frm, "bsItemAnalysis").List);
            }
            // Comparing the whole list means that box came up exactly once and no other box did.
            Assert.Equal(new[] { "Analize Item" }, boxes);
        }

        [Fact]
        public void AScannedCodeBecomesAPricedLineAndAnUnknownCodeIsRefused()
        {
            string item = AddItemWithMovements(out string group);
            List<string> boxes = new List<string>();
            using (CloseDialogs(boxes, true))
            using (var host = new Form())
            {
                // ThisWarehouse is what the scanned line carries as ItemWarehouse.
                var scan = new ctrlItemScanLine { Dock = DockStyle.Fill, ThisWarehouse = "MAIN" };
                host.Controls.Add(scan);
                host.Show();
                scan.txtScanLine.Text = NewCode("NOSUCH");
                // The KeyDown handler is called directly with Enter, as pressing Enter in the
                // field would call it.
                scan.txtScanLine_KeyDown(null, new KeyEventArgs(Keys.Enter));
                Assert.True(scan.txtScanLine.Enabled);              // nothing scanned
                Assert.NotEqual(item, scan.ISCLine.ItemCode);

                scan.txtScanLine.Text = "B" + item;                 // by barcode
                scan.txtScanLine_KeyDown(null, new KeyEventArgs(Keys.Enter));
                // ISCLine is read through the IItemScanLine interface, as a host reads it.
                IItemScanLine line = scan;
                Assert.Equal(item, line.ISCLine.ItemCode);
                Assert.Equal("MAIN", line.ISCLine.ItemWarehouse);
                // 20 is the UnitPrice the seed gave the item.
                Assert.Equal(20, line.ISCLine.UnitPrice);
                Assert.False(scan.txtScanLine.Enabled);             // the host's signal that a line is ready
            }
        }
    }
}
