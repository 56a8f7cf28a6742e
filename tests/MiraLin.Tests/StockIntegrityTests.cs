/*
 * Drives the stock integrity form the way a user would, against a live database, then checks both
 * what the form's lists show and what the tables hold afterwards. Each test makes fresh codes with
 * NewCode and inserts the rows it needs by SQL, opens the form, clicks its buttons and reads the
 * tables back through a new data context. Pick selects one entry in a list box and hands back the
 * detail rows that selection loads, which the merge and removal tests then tick. AddAliasReceived
 * and AddLedgerRow build a small receipt and ledger history for one alias item. The analysis tests
 * check the quantities worked out from that history, either by calling the Inventories methods
 * directly or through the form's alias tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using MiraLin.InventoryForms;
using Xunit;
using static MiraLin.Tests.TestKit;

namespace MiraLin.Tests
{
    /// <summary>
    /// Stock integrity, through frmInventoryIntegrity as Stock > Stock integrity opens it: duplicate barcodes
    /// merged into the item kept, a merged item's history moved to its master, duplicate item codes and duplicate alias
    /// barcodes listed, and the stock the alias analysis works out from an item's movements and sets selected aliases to.
    /// The faulty rows the program refuses to make (a shared barcode or code) are seeded by SQL under fresh codes.
    /// </summary>
    public class StockIntegrityTests
    {
        /// <summary>Picks Value in the tool's list box (as a click would) and answers the rows it lists.</summary>
        static List<T> Pick<T>(frmInventoryIntegrity Frm, string List, string Member, string Value, string Items)
        {
            // The list box is bound to a BindingSource whose rows are read by reflection through
            // the Member property, so this helper works for any row type.
            var list = Field<ListBoxControl>(Frm, List);
            // Resetting to -1 first makes the next assignment a real change even if that index is
            // already selected, so the form's selection handler runs and fills the Items source.
            list.SelectedIndex = -1;
            // FindIndex gives -1 when no row's Member equals Value, which leaves nothing selected.
            list.SelectedIndex = ((BindingSource)list.DataSource).List.Cast<object>().ToList()
                .FindIndex(x => (string)x.GetType().GetProperty(Member).GetValue(x) == Value);
            // Items names the BindingSource the form fills for the selected entry; its rows are
            // cast to T, so T must match the type the form puts there.
            return Field<BindingSource>(Frm, Items).List.Cast<T>().ToList();
        }

        /// <summary>
        /// Two items share one barcode, with stock 1 and 2. Keep is ticked on one and Remove on the
        /// other, and the merge must take the barcode off the duplicate list and record the removed
        /// code under the kept item. The kept item must end with the combined stock of 3.
        /// </summary>
        [Fact]
        public void TwoItemsWithOneBarcodeAreMergedIntoTheKeptItemAndListedAsMerged()
        {
            string keep = NewCode("DK"), remove = NewCode("DR"), barcode = NewCode("BC");
            StockTransferTests.AddItem(keep, barcode, 1);
            StockTransferTests.AddItem(remove, barcode, 2);
            List<string> boxes = new List<string>();
            // Each dialog closed while the form is in use adds an entry to boxes; the merge is
            // expected to raise just one, checked once the form is disposed.
            using (CloseDialogs(boxes, true))
            using (var frm = new frmInventoryIntegrity())
            {
                frm.Show();
                ClickOnItsTab(frm, "btnLoadDuplicateBarcodes");
                var items = Pick<Inventories.DuplicateItems>(frm, "lstBarcodes", "Barcode", barcode, "bsDuplicateItems");
                // Both sides are ordered, so the check does not depend on the order in which the
                // form lists the items.
                Assert.Equal(new[] { keep, remove }, items.Select(x => x.PartNumber).OrderBy(x => x));
                items.Single(x => x.PartNumber == keep).Keep = true;
                items.Single(x => x.PartNumber == remove).Remove = true;
                ClickOnItsTab(frm, "btnRemoveMerge");
                Assert.DoesNotContain(Field<BindingSource>(frm, "bsDuplicateBarcode").List.Cast<Inventories.DuplicateBarcode>(), x => x.Barcode == barcode);

                ClickOnItsTab(frm, "btnLoadMergedList");
                var merged = Field<BindingSource>(frm, "bsMergedItemMasterList").List.Cast<Inventories.MergedItemMasterList>().Single(x => x.PartNumber == keep);
                // MItems holds the alternate numbers recorded under the kept item; joining them
                // shows there is exactly one, the removed code paired with the shared barcode.
                Assert.Equal(remove + " " + barcode, string.Join(",", merged.MItems.Select(x => x.AltPartNumber + " " + x.AltBarcode)));
            }
            Assert.Equal(new[] { "Merged Record" }, boxes);
            // The kept item's 1 plus the removed item's 2.
            Assert.Equal(3, StockTransferTests.OnHand("Inventory", keep));
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The removed code must leave no item row and no warehouse row behind.
                Assert.False(db.Inventories.Any(x => x.PartNumber == remove));
                Assert.False(db.InventoryWarehouses.Any(x => x.PartNumber == remove));
            }
        }

        /// <summary>
        /// An alternate-number row links a merged code to its master, while an order line still
        /// uses the merged code. Changing all merge item codes must rewrite that line to the master
        /// and delete the alternate-number row.
        /// </summary>
        [Fact]
        public void AMergedItemsOrdersMoveToItsMasterWithAWarningAndTheMergeRecordGoes()
        {
            string master = NewCode("MM"), merged = NewCode("MI"), order = NewCode("PO");
            StockTransferTests.AddItem(master, "B" + master, 0);
            Exec("INSERT INTO InventoryAltNumbers (PartNumber, AltPartNumber, AltBarcode) VALUES ({0}, {1}, {2})", master, merged, "B" + master);
            Exec("INSERT INTO OrderLine (OrderNumber, PartNumber, Description, Quantity, Price, Total, Warehouse) VALUES ({0}, {1}, 'line', 2, 10, 20, 'MAIN')", order, merged);
            List<string> boxes = new List<string>();
            using (CloseDialogs(boxes, true))
            using (var frm = new frmInventoryIntegrity())
            {
                frm.Show();
                ClickOnItsTab(frm, "btnLoadMergedList");
                var masters = Field<BindingSource>(frm, "bsMergedItemMasterList").List.Cast<Inventories.MergedItemMasterList>().ToList();
                var list = Field<DevExpress.XtraGrid.Views.Grid.GridView>(frm, "gvMergeList");
                // The grid row handle is taken as the index in the bound list, which holds while
                // the grid is neither sorted nor filtered.
                list.FocusedRowHandle = masters.FindIndex(x => x.PartNumber == master);
                var items = Field<DevExpress.XtraGrid.Views.Grid.GridView>(frm, "gvMergeItems");
                // Both row-click handlers are non-public, so they are invoked by reflection with a
                // single left click on the focused row. The list click runs first, then the
                // merged-items click, which sets the check boxes asserted below.
                foreach (var click in new[] { Tuple.Create("gvMergeList_RowClick", list), Tuple.Create("gvMergeItems_RowClick", items) })
                    typeof(frmInventoryIntegrity).GetMethod(click.Item1, BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(frm, new object[] { click.Item2, new DevExpress.XtraGrid.Views.Grid.RowClickEventArgs(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), click.Item2.FocusedRowHandle, null) });
                // The master still owns the shared barcode, but no inventory row carries the
                // merged code itself.
                Assert.True(Field<CheckEdit>(frm, "chkBarcodeInInventory").Checked);
                Assert.False(Field<CheckEdit>(frm, "chkItemInInventory").Checked);
                ClickOnItsTab(frm, "btnChangeAllMergeItemCodes");
            }
            // A confirmation and then two Merge messages, in that order.
            Assert.Equal(new[] { "Confirmation", "Merge", "Merge" }, boxes);
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Assert.Equal(master, db.ExecuteQuery<string>("SELECT PartNumber FROM OrderLine WHERE OrderNumber = {0}", order).Single());
                Assert.Equal(0, db.ExecuteQuery<int>("SELECT COUNT(*) FROM InventoryAltNumbers WHERE PartNumber = {0}", master).Single());
            }
        }

        /// <summary>
        /// The same item code is seeded twice with different barcodes. Removing the row ticked
        /// Remove must leave one row, the one with barcode B1.
        /// </summary>
        [Fact]
        public void ADuplicateItemCodeIsListedAndTheRecordTickedRemoveGoes()
        {
            string code = NewCode("DC");
            StockTransferTests.AddItem(code, "B1" + code, 2);
            StockTransferTests.AddItem(code, "B2" + code, 1);
            List<string> boxes = new List<string>();
            using (CloseDialogs(boxes, true))
            using (var frm = new frmInventoryIntegrity())
            {
                frm.Show();
                ClickOnItsTab(frm, "btnLoadDuplicateItemcodes");
                var items = Pick<Inventories.DuplicateItems>(frm, "lstDupItemcodes", "Itemcode", code, "bsDuplicateItemsPartNumber");
                Assert.Equal(new[] { "B1" + code, "B2" + code }, items.Select(x => x.Barcode).OrderBy(x => x));
                items.Single(x => x.Barcode == "B1" + code).Keep = true;
                items.Single(x => x.Barcode == "B2" + code).Remove = true;
                ClickOnItsTab(frm, "btnRemoveDuplicateItem");
                Assert.DoesNotContain(Field<BindingSource>(frm, "bsDuplicateItemCode").List.Cast<Inventories.DuplicateItemCode>(), x => x.Itemcode == code);
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
                Assert.Equal("B1" + code, db.Inventories.Single(x => x.PartNumber == code).Barcode);
        }

        /// <summary>
        /// A duplicate code whose second row has no receipt or sale dates must still be listed with
        /// both of its barcodes.
        /// </summary>
        [Fact]
        public void ADuplicateItemCodeNeverReceivedNorSoldIsListed()
        {
            string code = NewCode("DN");
            StockTransferTests.AddItem(code, "B1" + code, 0);
            StockTransferTests.AddItem(code, "B2" + code, 0);
            // Only the B2 row loses its dates, so the listing must not drop a row because its
            // dates are null.
            Exec("UPDATE Inventory SET LastReceivedDate = NULL, LastSellingDate = NULL WHERE Barcode = {0}", "B2" + code);
            using (var frm = new frmInventoryIntegrity())
            {
                frm.Show();
                ClickOnItsTab(frm, "btnLoadDuplicateItemcodes");
                var items = Pick<Inventories.DuplicateItems>(frm, "lstDupItemcodes", "Itemcode", code, "bsDuplicateItemsPartNumber");
                Assert.Equal(new[] { "B1" + code, "B2" + code }, items.Select(x => x.Barcode).OrderBy(x => x));
            }
        }

        /// <summary>
        /// Two aliases of one item share a barcode: RED holds 2 and BLUE holds 0. Only the alias
        /// with no stock is ticked for a barcode change.
        /// </summary>
        [Fact]
        public void AliasesSharingABarcodeAreListedAndThoseWithoutStockTicked()
        {
            string item = NewCode("AL"), barcode = NewCode("AB");
            StockTransferTests.AddItem(item, "B" + item, 0);
            Exec("INSERT INTO InventoryAlias (Alias, AliasBarcode, Itemcode, Colour, Size, OnHandQty) VALUES ({0}, {1}, {2}, 'RED', 'M', 2), ({3}, {1}, {2}, 'BLUE', 'M', 0)",
                 item + "-RED", barcode, item, item + "-BLUE");
            using (var frm = new frmInventoryIntegrity())
            {
                frm.Show();
                ClickOnItsTab(frm, "btnLoadAliasDuplicateBarcodes");
                var aliases = Pick<Inventories.DuplicateAliasItems>(frm, "lstDuplicateAliasbarcode", "AliasBarcode", barcode, "bsDuplicateAliasItems");
                Assert.Equal(item + "-BLUE", aliases.Single(x => x.ChangeBarcode).Alias);
                // Every listed alias carries its item's description.
                Assert.Equal(new[] { "Item " + item }, aliases.Select(x => x.Description).Distinct());
            }
        }

        /// <summary>An item with alias RED, which received 3 in MAIN two days ago.</summary>
        static string AddAliasReceived(out string Alias)
        {
            string item = NewCode("AA"), grv = NewCode("GRV");
            Alias = item + "-RED";
            // The item itself starts with no stock; the 3 units exist only on the alias's MAIN row
            // and on the receipt.
            StockTransferTests.AddItem(item, "B" + item, 0);
            Exec("INSERT INTO InventoryAlias (Alias, AliasBarcode, Itemcode, Colour, Size) VALUES ({0}, {0}, {1}, 'RED', 'M')", Alias, item);
            Exec("INSERT INTO InventoryAliasWarehouse (Alias, WareHouse, OnHandQty, ConsOnHandQty) VALUES ({0}, 'MAIN', 3, 0)", Alias);
            // A delivery two days back falls inside the twenty-day window the analysis tests pass
            // in.
            Exec("INSERT INTO GRVHeader (GRVNumber, SupplierNumber, SupplierName, DeliveryDate, OrderNumber, WarehouseShortName, IsConsignment) VALUES ({0}, 'S1', 'Supplier One', {1}, 'PO1', 'MAIN', 0)",
                 grv, DateTime.Today.AddDays(-2));
            // IsAlias together with AliasItemcode ties the 3 received to the alias as well as to
            // the item.
            Exec("INSERT INTO GRVLine (GRVNumber, PartNumber, Description, Qty, Price, Total, IsAlias, AliasItemcode, Warehouse) VALUES ({0}, {1}, 'line', 3, 10, 30, 1, {2}, 'MAIN')", grv, item, Alias);
            return item;
        }

        /// <summary>A stock ledger row of today in MAIN.</summary>
        static void AddLedgerRow(string Part, double Qty, string Type, string Reason)
        {
            // User is quoted as an identifier because USER is a reserved word in SQL. The
            // timestamp, passed as text, is midnight today and so falls after the receipt two days
            // earlier.
            Exec("INSERT INTO InventoryTransaction (PartNumber, Warehouse, Quantity, TransactionType, Reason, \"User\", DateTime, UnitCostPrice, UnitSellingPrice) VALUES ({0}, 'MAIN', {1}, {2}, {3}, 'admin', {4}, 0, 0)",
                 Part, Qty, Type, Reason, DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        [Fact]
        public void AnAssemblyInvoiceLowersTheAnalysedStockOfTheAliasAndOfTheItem()
        {
            // The alias and the item each get one assembly invoice row of 1. Against the receipt
            // of 3 this gives 2 for the alias, and 2 for the item's last analysed balance.
            string item = AddAliasReceived(out string alias);
            AddLedgerRow(alias, 1, "ASS ADJ", "Invoice Ass Item");
            AddLedgerRow(item, 1, "ASS ADJ", "Invoice Ass Item");
            Assert.Equal(2, Inventories.GetAliasAnalysisList(item).Single().AnalisedQty);
            Assert.Equal(2, Inventories.GetItemAnalysisNonAlias(item, DateTime.Today.AddDays(-20)).Last().OHQty);
        }

        [Fact]
        public void AnAliasCountSetInTheAliasQuantitiesDialogIsItsAnalysedStock()
        {
            // A stock adjustment sets a count rather than adding to one, so the alias analyses to
            // 5, not 3 plus 5.
            string item = AddAliasReceived(out string alias);
            AddLedgerRow(alias, 5, "STOCK ADJUSTMENT", "Adjust");      // as frmAdjustAliasQty writes a new count of 5
            Assert.Equal(5, Inventories.GetAliasAnalysisList(item).Single().AnalisedQty);
        }

        /// <summary>
        /// The alias is held only in SHOP with a stale count of 1. Adjusting the selected alias
        /// must write the analysed 3 to that row, and Single also requires that no second row is
        /// made.
        /// </summary>
        [Fact]
        public void TheSelectedAliasesAreSetToTheirAnalysedStockInTheWarehouseTheyAreHeldIn()
        {
            string item = AddAliasReceived(out string alias);
            // LotSize is the flag that creating aliases sets on an item, as the colours and sizes
            // test shows.
            Exec("UPDATE Inventory SET LotSize = {1} WHERE PartNumber = {0}", item, true);
            Exec("UPDATE InventoryAliasWarehouse SET WareHouse = 'SHOP', OnHandQty = 1 WHERE Alias = {0}", alias);   // the item's own warehouse is MAIN
            using (CloseDialogs(new List<string>(), true))
            using (var frm = new frmInventoryIntegrity())
            {
                frm.Show();
                ClickOnItsTab(frm, "btnProcessAliases");
                // The process shows a progress panel while it runs; waiting for it to hide ensures
                // the item grid is filled before it is searched.
                WaitFor(() => !Field<Control>(frm, "pgpProcessInventory").Visible);
                var items = Field<DevExpress.XtraGrid.Views.Grid.GridView>(frm, "gvAliasItemList");
                // Focusing the item's row loads its aliases behind a second progress panel,
                // awaited next.
                items.FocusedRowHandle = items.LocateByValue("PartNumber", item);
                WaitFor(() => !Field<Control>(frm, "pgpProcessStock").Visible);
                // Row 0 is the item's only alias.
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(frm, "gvAliasdetail").SelectRow(0);
                ClickOnItsTab(frm, "btnAdustSelectAliasWHQty");
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
                Assert.Equal(3, db.InventoryAliasWarehouses.Single(x => x.Alias == alias).OnHandQty);
        }

        [Fact]
        public void StockTransferredToAnotherItemLowersTheItemsAnalysedStock()
        {
            // The ledger quantity is positive, but the transfer reason counts it as stock leaving
            // the item, so 3 received less 1 gives 2.
            string item = AddAliasReceived(out string alias);
            AddLedgerRow(item, 1, "STOCK TRANSFER", "Transfer to OTHER");
            Assert.Equal(2, Inventories.GetItemAnalysisNonAlias(item, DateTime.Today.AddDays(-20)).Last().OHQty);
        }
    }
}
