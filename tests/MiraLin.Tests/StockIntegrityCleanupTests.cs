/*
 * Checks each tab of the stock integrity screen, from seeded fault to stored result. AddItem
 * builds a sound item with the stock transfer tests' helper and then breaks it by SQL. OnTheScreen
 * hosts the steps, Tick selects the item's one grid row, buttons are pressed by name through
 * ClickOnItsTab, and WaitFor holds the test until a condition is met. Each test then opens a
 * MelvinixDataContext to read what was written. Codes come from NewCode, so other tests' rows in
 * the shared database stay out of the assertions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;
using MiraLin.InventoryForms;
using Xunit;
using static MiraLin.Tests.TestKit;

namespace MiraLin.Tests
{
    /// <summary>
    /// Stock integrity cleanup tools: items without a warehouse, deletable items, alias totals against the
    /// master's on-hand, through Stock > Stock integrity on items each test seeds by SQL (the program makes none of these faults).
    /// </summary>
    public class StockIntegrityCleanupTests
    {
        /// <summary>
        /// For WithWarehouse false, drops the warehouse row the shared helper made. For HasAliases,
        /// sets LotSize true, as the alias test needs.
        /// </summary>
        static void AddItem(string Item, double Qty, bool WithWarehouse = true, bool HasAliases = false)
        {
            StockTransferTests.AddItem(Item, "B" + Item, Qty);
            if (!WithWarehouse) Exec("DELETE FROM InventoryWarehouse WHERE PartNumber = {0}", Item);
            if (HasAliases) Exec("UPDATE Inventory SET LotSize = {1} WHERE PartNumber = {0}", Item, true);
        }

        /// <summary>Opens Stock > Stock integrity as the main window does and runs the steps on it; its questions are answered Yes.</summary>
        static void OnTheScreen(Action<frmInventoryIntegrity, List<string>> Steps)
        {
            var boxes = new List<string>();
            using (CloseDialogs(boxes, true))
            using (var frm = new frmInventoryIntegrity())
            {
                frm.Show();
                // The steps run while the form is shown and before it is disposed, with the same
                // boxes list the dialogs are checked through.
                Steps(frm, boxes);
            }
        }

        /// <summary>Ticks only the grid row of the item.</summary>
        static void Tick(Form Frm, string Grid, string Item)
        {
            var grid = Field<GridView>(Frm, Grid);
            // Clearing first makes the item's row the only one selected, so the tool acts on no
            // other test's items.
            grid.ClearSelection();
            grid.SelectRow(grid.LocateByValue("PartNumber", Item));
        }

        [Fact]
        public void AnItemWithoutAWarehouseIsFoundAndGetsOne()
        {
            string lone = NewCode("NW");
            AddItem(lone, 3, false);
            OnTheScreen((frm, boxes) =>
            {
                ClickOnItsTab(frm, "btnGetItemsNoWareHouse");
                var items = Field<BindingSource>(frm, "bsNoWarehouseItems");
                // The on hand of 3 stayed on the Inventory row when the warehouse row was deleted.
                Assert.Equal(3, items.List.Cast<Inventories.NoWarehouseItems>().Single(x => x.PartNumber == lone).OnHandQty);
                Tick(frm, "gvNoWareHouses", lone);
                Field<LookUpEdit>(frm, "lueDefWarehouse").EditValue = "MAIN";
                ClickOnItsTab(frm, "btnAddWarehouseRecord");
                // Once it has a warehouse, the item leaves the list.
                Assert.DoesNotContain(items.List.Cast<Inventories.NoWarehouseItems>(), x => x.PartNumber == lone);
            });
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                InventoryWarehouse added = db.InventoryWarehouses.Single(x => x.PartNumber == lone);
                Assert.Equal("MAIN", added.WareHouse.Trim());
                // The new warehouse row takes the item's on hand of 3.
                Assert.Equal(3, added.OnHandQty);
            }
        }

        [Fact]
        public void OfAnItemsTwoRowsForOneWarehouseTheTickedOneIsRemoved()
        {
            string item = NewCode("DW");
            AddItem(item, 2);
            // A second MAIN row with 0 on hand sits beside the helper's row with 2.
            Exec("INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnHandQty, ConsOHQty, OnOrderQty, Active, Deleted) VALUES ({0}, 'MAIN', 0, 0, 0, 1, 0)", item);
            OnTheScreen((frm, boxes) =>
            {
                ClickOnItsTab(frm, "btnGetDuplicateWH");
                var master = Field<GridView>(frm, "gvDuplWHMaster");
                // Focusing the master row lets GetDetailView return its detail view, the item's
                // warehouse rows. Among those, the row with 0 on hand is the seeded extra one.
                master.FocusedRowHandle = master.LocateByValue("PartNumber", item);
                Tick(frm, "gvDuplWHMaster", item);
                var rows = (GridView)master.GetDetailView(master.FocusedRowHandle, 0);
                rows.ClearSelection();
                rows.SelectRow(rows.LocateByValue("OnHandQty", 0d));
                ClickOnItsTab(frm, "btnRemoveSelectedDuplWarehouses");
            });
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Single proves one warehouse row is left and that it holds 2, so the ticked 0 row
                // went and the master's 2 is untouched.
                Assert.Equal(2, db.InventoryWarehouses.Single(x => x.PartNumber == item).OnHandQty);
                Assert.Equal(2, db.Inventories.Single(x => x.PartNumber == item).OnHandQty);
            }
        }

        [Fact]
        public void OnlyItemsWithNoHistoryAreOfferedForDeletionAndOnlyTheTickedOneIsDeleted()
        {
            string unused = NewCode("CD"), other = NewCode("CO"), used = NewCode("CU");
            AddItem(unused, 0);
            AddItem(other, 0);
            AddItem(used, 1);
            // The stock adjustment gives used a history; unused and other have none, so only those
            // two may be offered.
            InventoryDL.InsertInventoryTransaction("MAIN", used, 1, "STOCK ADJUSTMENT");
            OnTheScreen((frm, boxes) =>
            {
                ClickOnItsTab(frm, "btnProcessCanDelete");
                var list = Field<BindingSource>(frm, "bsCanDelete");
                // The list fills after the click returns, so the test waits for the item to
                // appear.
                WaitFor(() => list.List.Cast<Inventories.CanDelete>().Any(x => x.PartNumber == unused));
                var codes = list.List.Cast<Inventories.CanDelete>().Select(x => x.PartNumber).ToList();
                Assert.Contains(unused, codes);
                Assert.Contains(other, codes);
                Assert.DoesNotContain(used, codes);

                Field<GridView>(frm, "gvInvCleanup").ClearSelection();
                // With no row ticked, the delete only brings up an Info box, the first of the two
                // counted.
                ClickOnItsTab(frm, "btnDeleteFromInventory");                 // nothing ticked: nothing goes
                WaitFor(() => boxes.Count(x => x == "Info") == 1);
                Tick(frm, "gvInvCleanup", unused);
                ClickOnItsTab(frm, "btnDeleteFromInventory");
                WaitFor(() => boxes.Count(x => x == "Info") == 2);
                Assert.DoesNotContain(list.List.Cast<Inventories.CanDelete>(), x => x.PartNumber == unused);
            });
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Assert.False(db.Inventories.Any(x => x.PartNumber == unused) || db.InventoryWarehouses.Any(x => x.PartNumber == unused));
                // other was offered too but not ticked, so both of its rows remain.
                Assert.True(db.Inventories.Any(x => x.PartNumber == other) && db.InventoryWarehouses.Any(x => x.PartNumber == other));
            }
        }

        [Fact]
        public void AnItemsOnHandIsSetToWhatItsHistoryGives()
        {
            string item = NewCode("QA");
            AddItem(item, 3);
            OnTheScreen((frm, boxes) =>
            {
                ClickOnItsTab(frm, "btnProcessItemQty");
                var progress = Field<Control>(frm, "pgpAnalizeQty");
                WaitFor(() => !progress.Visible);
                var row = Field<BindingSource>(frm, "bsItemQtyAnalysis").List.Cast<Inventories.ItemQtyAnalysis>().Single(x => x.PartNumber == item);
                // The item has no transactions, so its history gives 0 against the 3 it holds.
                Assert.Equal(new[] { 3d, 0d }, new[] { row.CurrentOHQty, row.ExpectedOHQty });
                Tick(frm, "gvInvQtyAnalize", item);
                ClickOnItsTab(frm, "btnUpdateExpectedOHQTy");
                WaitFor(() => boxes.Contains("Info"));
            });
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Assert.Equal(0, db.Inventories.Single(x => x.PartNumber == item).OnHandQty);
                Assert.Equal(0, db.InventoryWarehouses.Single(x => x.PartNumber == item).OnHandQty);
                // Exactly one transaction is written, and it holds the new on hand of 0.
                Assert.Equal(0, db.InventoryTransactions.Single(x => x.PartNumber == item).Quantity);
            }
        }

        [Fact]
        public void TheAliasTotalIsShownAgainstTheMasterAndTheMasterTakesIt()
        {
            string item = NewCode("AM");
            AddItem(item, 2, true, true);
            // Worked: aliases of 3 and 4 total 7 against the master's 2, so AliasOH is 7 and the
            // master is raised to 7.
            foreach (var alias in new[] { new { Code = item + "-RED", Qty = 3 }, new { Code = item + "-BLUE", Qty = 4 } })
            {
                Exec("INSERT INTO InventoryAlias (Alias, AliasBarcode, Itemcode, PartNumber, OnHandQty) VALUES ({0}, {1}, {2}, {2}, {3})", alias.Code, "B" + alias.Code, item, alias.Qty);
                Exec("INSERT INTO InventoryAliasWarehouse (Alias, WareHouse, OnHandQty) VALUES ({0}, 'MAIN', {1})", alias.Code, alias.Qty);
            }
            OnTheScreen((frm, boxes) =>
            {
                ClickOnItsTab(frm, "btnProcessAliases");
                var progress = Field<Control>(frm, "pgpProcessInventory");
                WaitFor(() => !progress.Visible);
                var master = Field<BindingSource>(frm, "bsAliasItemList").List.Cast<Inventories.AliasItemList>().Single(x => x.PartNumber == item);
                Assert.Equal(2, master.CurrentOHQty);
                Assert.Equal(7, master.AliasOH);

                var grid = Field<GridView>(frm, "gvAliasItemList");
                grid.FocusedRowHandle = grid.LocateByValue("PartNumber", item);
                // The wait on pgpProcessStock lets any work the focus change started finish before
                // the adjust button is pressed.
                WaitFor(() => !Field<Control>(frm, "pgpProcessStock").Visible);
                ClickOnItsTab(frm, "btnAdjustMasterQty");
            });
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Assert.Equal(7, db.Inventories.Single(x => x.PartNumber == item).OnHandQty);
                Assert.Equal(7, db.InventoryWarehouses.Single(x => x.PartNumber == item).OnHandQty);
            }
        }
    }
}
