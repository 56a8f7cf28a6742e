/*
 * Exercises the stock maintenance screens and stock routines against a live database. Each test
 * inserts its own rows by SQL under codes from NewCode, opens a form or control, acts on it and
 * then checks the tables through a new data context. Any modal window that appears is caught by a
 * WinForms timer from CloseDialogs, AnswerYes or Answer. That timer records the window's caption
 * and control texts in a list the test asserts on, then answers or closes the window. ShowItem
 * hosts the item detail control in a plain form, and Click reaches its buttons even on tab pages
 * not yet shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MelvinixDataLib;
using Xunit;
using static MiraLin.Tests.TestKit;

namespace MiraLin.Tests
{
    /// <summary>
    /// Stock, through the screens the stock jobs use: maintain inventory codes, view an
    /// item's history, and edit an item's colours, sizes, aliases and alias quantities. Each test
    /// makes its own item and codes under fresh codes; message boxes are counted and closed.
    /// </summary>
    public class StockTests
    {
        /// <summary>
        /// Inserts a bare GEN item with no stock, last received cost 10, unit price 20 and barcode
        /// B plus the code. No warehouse row is made, so tests that need one add it themselves.
        /// </summary>
        static string AddItem()
        {
            string item = NewCode("P");
            Exec("INSERT INTO Inventory (PartNumber, Description, Barcode, InventoryGroup, InventoryType, InventoryCategory, OnHandQty, ConsOHQty, OnOrderQty, LastReceivedCost, UnitPrice, WebActive) " +
                 "VALUES ({0}, {1}, {2}, '', 'GEN', '', 0, 0, 0, 10, 20, 0)", item, "Test item " + item, "B" + item);
            return item;
        }

        /// <summary>
        /// An empty code is refused and the form stays open, a new code is saved, and the same code
        /// again is refused. The two refusals give the two messages counted afterwards.
        /// </summary>
        [Fact]
        public void ABrandIsAddedOnceAndTheCodeListShowsIt()
        {
            string brand = NewCode("BR");
            List<string> boxes = new List<string>();
            using (CloseDialogs(boxes))
            {
                using (var add = new frmAddCodes { CodeType = "InventoryCategory" })
                {
                    add.Show();
                    add.btnSave.PerformClick();             // no code: refused
                    Assert.True(add.Visible);
                    add.txtCode.Text = brand.ToLower();
                    add.btnSave.PerformClick();
                    Assert.Equal(DialogResult.OK, add.DialogResult);
                }
                using (var again = new frmAddCodes { CodeType = "InventoryCategory" })
                {
                    again.Show();
                    again.txtCode.Text = brand;
                    again.btnSave.PerformClick();           // already there: refused
                    Assert.NotEqual(DialogResult.OK, again.DialogResult);
                }
            }
            Assert.Equal(2, boxes.Count);
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // A saved code gets the text NONE and starts active.
                Code c = Assert.Single(db.Codes.Where(x => x.CodeType == "InventoryCategory" && x.Code1 == brand));
                Assert.Equal("NONE", c.CodeText);
                Assert.True(c.Active);
            }
            // LastIndex 2 opens the category group, the one brands are stored in, as GetBrandList
            // then confirms.
            using (var maint = new frmInventoryCodeMaint { LastIndex = 2 })
            {
                maint.Show();
                Assert.Equal("InventoryCategory", maint.CodeGroup);
            }
            Assert.Contains(InventoryDLLINQ.GetBrandList(), x => x.Brands == brand);
        }

        /// <summary>
        /// Printing the group-type list must yield one window listing the group heading, a Type
        /// column heading, a dashed rule and the linked type.
        /// </summary>
        [Fact]
        public void TheGroupTypeListPrintsEachGroupWithItsTypes()
        {
            string group = NewCode("GG"), type = NewCode("GT");
            Exec("INSERT INTO CodeLinksGT (InventoryGroup, InventoryType) VALUES ({0}, {1})", group, type);
            List<string> boxes = new List<string>();
            using (AnswerYes(boxes))
            using (var maint = new frmInventoryCodeMaint())
            {
                maint.Show();
                Field<DevExpress.XtraEditors.SimpleButton>(maint, "btnPrintGTList").PerformClick();
            }
            // The whitespace and dash runs are matched loosely, so column padding and rule length
            // do not matter.
            Assert.Matches("Types: " + group + @"\s+Type\s+-+\s+" + type, Assert.Single(boxes));
        }

        /// <summary>
        /// One receipt carries lines for two items; the history must list only the loaded item's
        /// line, with quantity 3.
        /// </summary>
        [Fact]
        public void TheGRVHistoryTabListsTheItemsReceipts()
        {
            string item = AddItem(), other = AddItem(), grv = NewCode("GRV");
            // The warehouse is stored with a trailing space, so the row must come back as WH1,
            // trimmed.
            Exec("INSERT INTO GRVHeader (GRVNumber, SupplierNumber, SupplierName, DeliveryDate, OrderNumber, WarehouseShortName, IsConsignment) VALUES ({0}, 'S1', 'Supplier One', {1}, 'PO1', 'WH1 ', 0)",
                 grv, DateTime.Today);
            Exec("INSERT INTO GRVLine (GRVNumber, PartNumber, Description, Qty, Price, Total, IsAlias) VALUES ({0}, {1}, 'line', 3, 10, 30, 0)", grv, item);
            Exec("INSERT INTO GRVLine (GRVNumber, PartNumber, Description, Qty, Price, Total, IsAlias) VALUES ({0}, {1}, 'line', 1, 10, 10, 0)", grv, other);

            using (var host = new Form())
            {
                var tab = new ctrlInvGRVHistory { Dock = DockStyle.Fill };
                host.Controls.Add(tab);
                host.Show();
                tab.LoadHistory(item);
                var row = Assert.Single(tab.bsHistory.List.Cast<Inventories.ItemGRVHistory>());
                Assert.Equal(grv, row.GRVNo.Trim());
                Assert.Equal(3, row.Qty);
                Assert.Equal("WH1", row.Warehouse);
                Assert.Equal(item, tab._Partnumber);
            }
        }

        /// <summary>
        /// One colour and one size make one alias, named item-RED-L in upper case although red was
        /// typed. The alias takes its cost from LRC, gets a barcode, and the item is flagged
        /// LotSize. A count of 5 then entered on the alias's warehouse row, once a reason is given,
        /// becomes the alias's and the item's on-hand quantity.
        /// </summary>
        [Fact]
        public void ColoursAndSizesMakeAliasesWhoseQuantitiesRollUpToTheItem()
        {
            string item = AddItem();
            Exec("INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnHandQty, ConsOHQty, Active, Deleted) VALUES ({0}, 'WH1', 0, 0, 1, 0)", item);
            List<string> boxes = new List<string>();
            using (CloseDialogs(boxes))
            {
                using (var colours = new frmEditColours { ItemCode = item, Description = "Test" })
                {
                    colours.Show();
                    colours.btnAdd.PerformClick();          // no colour: refused
                    colours.cmbColour.Text = "red";
                    colours.btnAdd.PerformClick();
                }
                using (var sizes = new frmEditSizes { ItemCode = item, Description = "Test" })
                {
                    sizes.Show();
                    sizes.cmbSize.Text = "L";
                    sizes.btnAdd.PerformClick();
                }
                using (var aliases = new frmEditAliases { ItemCode = item, Description = "Test", Selling = 20, LRC = 10 })
                {
                    aliases.Show();
                    aliases.btnCreate.PerformClick();
                    InventoryAlia made = Assert.Single(aliases.bsAliases.List.Cast<InventoryAlia>());
                    Assert.Equal(item + "-RED-L", made.Alias);
                }
            }
            // Only the empty-colour refusal raises a window; adding the size and creating the
            // alias raise none.
            Assert.Single(boxes);
            string alias = item + "-RED-L";
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                InventoryAlia a = db.InventoryAlias.Single(x => x.Alias == alias);
                Assert.Equal(10, a.AltCost);
                Assert.False(string.IsNullOrWhiteSpace(a.AliasBarcode));
                Assert.True(db.ExecuteQuery<bool>("SELECT LotSize FROM Inventory WHERE PartNumber = {0}", item).Single());
            }

            boxes.Clear();
            using (CloseDialogs(boxes))
            using (var qty = new frmEditAliasQty { ItemCode = item, AliasItemCode = alias })
            {
                qty.Show();
                ((InventoryAliasWarehouse)qty.bsWarehouses.List[0]).OnHandQty = 5;
                qty.btnSave.PerformClick();                 // no reason: refused
                Assert.Single(boxes);
                qty.txtReason.Text = "Counted";
                qty.btnSave.PerformClick();
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Assert.Equal(5, db.InventoryAlias.Single(x => x.Alias == alias).OnHandQty);
                // With one alias holding 5, the item's total is also 5.
                Assert.Equal(5, db.ExecuteQuery<double>("SELECT OnHandQty FROM Inventory WHERE PartNumber = {0}", item).Single());
            }
        }
        /// <summary>
        /// Answers Yes on every modal window that has a Yes button (else closes it) and keeps their captions and texts.
        /// </summary>
        static Timer AnswerYes(List<string> Boxes) { return Answer(Boxes, f => false); }

        /// <summary>
        /// As AnswerYes, but first offers each modal window to Act, which returns true when it has answered the window itself.
        /// </summary>
        static Timer Answer(List<string> Boxes, Func<Form, bool> Act)
        {
            // A WinForms timer ticks from the UI message loop, which keeps running while a modal
            // window is shown, so a tick can reach a window that is blocking the test's own call.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The open forms are copied first, because answering or closing a window changes
                // Application.OpenForms during the loop.
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    if (open.Modal && open.Visible)
                    {
                        // Each entry is the caption, a colon, then the texts of all nested
                        // controls joined by spaces. For example, a prompt captioned Update with
                        // Yes and No buttons is recorded as Update:Yes No.
                        Boxes.Add(open.Text + ":" + string.Join(" ", Nested(open).Select(c => c.Text)));
                        if (Act(open)) continue;
                        // Ampersands are removed so that a mnemonic such as &Yes still matches.
                        Button yes = open.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                        // Closing a modal window without a Yes button leaves it with a
                        // DialogResult of Cancel.
                        if (yes != null) yes.PerformClick(); else open.Close();
                    }
            };
            // The caller disposes the timer at the end of its using block, which stops the ticks.
            timer.Start();
            return timer;
        }

        static IEnumerable<Control> Nested(Control Parent)
        {
            // Depth first: each control comes before its own children.
            return Parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Nested(c)));
        }

        /// <summary>Clicks the button of the given text on a window.</summary>
        static void Press(Form Window, string Text)
        {
            // First throws when the window has no button with that text.
            Nested(Window).OfType<Button>().First(b => b.Text.Replace("&", "") == Text).PerformClick();
        }

        /// <summary>Brings the tab page holding a button of the item screen to the front and clicks the button.</summary>
        static void Click(ctrlInventoryDetails Screen, string Button)
        {
            var button = Field<DevExpress.XtraEditors.SimpleButton>(Screen, Button);
            // Each tab page met on the way up is set on tcInventory, so the outermost page is the
            // one left selected.
            for (Control c = button; c != null; c = c.Parent)
                if (c is DevExpress.XtraTab.XtraTabPage page) Field<DevExpress.XtraTab.XtraTabControl>(Screen, "tcInventory").SelectedTabPage = page;
            // OnClick, as PerformClick does, but also for a button on a tab page not yet laid out
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
        }

        static ctrlInventoryDetails ShowItem(Form Host, string Item)
        {
            var ctl = new ctrlInventoryDetails { Dock = DockStyle.Fill, Division = "MAIN" };
            Host.Controls.Add(ctl);
            Host.Show();
            // Passing null leaves the control empty, ready for AddNewItem.
            if (Item != null) ctl.LoadInvDetail(Item);
            return ctl;
        }

        static string Barcode(string Item)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
                return db.Inventories.Single(x => x.PartNumber == Item).Barcode;
        }

        static List<AuditTrailTA> Audit(string Item)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
                return db.AuditTrailTAs.Where(x => x.ObjectID == Item).OrderBy(x => x.ID).ToList();
        }

        /// <summary>
        /// A duplicate starts as a copy of the source but without its barcode, and saving it under
        /// the source's code is refused. Given a new code and barcode it saves, and the copy gets
        /// its own MAIN warehouse row with no stock while the source keeps its 4.
        /// </summary>
        [Fact]
        public void AnItemIsEditedAndDuplicatedUnderANewCodeWithItsOwnWarehouseRow()
        {
            string item = AddItem(), copy = NewCode("D");
            Exec("UPDATE Inventory SET InventoryGroup = 'TOOLS', InventoryCategory = 'ACME' WHERE PartNumber = {0}", item);
            Exec("INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnHandQty, ConsOHQty, OnOrderQty, Active, Deleted) VALUES ({0}, 'MAIN', 4, 0, 0, 1, 0)", item);
            List<string> boxes = new List<string>();
            using (AnswerYes(boxes))
            using (var host = new Form())
            {
                var ctl = ShowItem(host, item);
                ctl.AddDuplicateItem();
                Assert.Equal("", ctl.txtBarcode.Text);               // the copy starts without the barcode
                Assert.Equal("Test item " + item, Field<DevExpress.XtraEditors.TextEdit>(ctl, "txtDescription").Text);   // the editors show the copy
                ctl.btnSave.PerformClick();                          // same item code: refused
                Assert.False(ctl.Saved);
                ((Inventory)ctl.bsDetails.Current).PartNumber = copy;
                ((Inventory)ctl.bsDetails.Current).Barcode = "B" + copy;
                ctl.btnSave.PerformClick();
                Assert.True(ctl.Saved, string.Join("|", boxes));
                // Of all recorded windows, exactly one has only an OK button, and it is captioned
                // Duplicate Item.
                Assert.Equal(new[] { "Duplicate Item:OK" }, boxes.Where(b => b.EndsWith(":OK")));
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Inventory source = db.Inventories.Single(x => x.PartNumber == item), made = db.Inventories.Single(x => x.PartNumber == copy);
                Assert.Equal("B" + item, source.Barcode);
                Assert.Equal(source.Description, made.Description);
                Assert.Equal("TOOLS", made.InventoryGroup);
                Assert.Equal("B" + copy, made.Barcode);
                InventoryWarehouse wh = db.InventoryWarehouses.Single(x => x.PartNumber == copy);
                Assert.Equal("MAIN", wh.WareHouse.Trim());
                Assert.Equal(0, wh.OnHandQty);
                Assert.Equal(4, db.InventoryWarehouses.Single(x => x.PartNumber == item).OnHandQty);
            }
        }

        [Fact]
        public void CostAndSellingPriceChangeNeedAnAmountAndACostReasonAndAreAudited()
        {
            string item = AddItem();
            Exec("UPDATE Inventory SET StandardCost = 10 WHERE PartNumber = {0}", item);
            List<string> boxes = new List<string>();
            // The amount dialog appears four times: cancelled, 12.5 with no reason, 12.5 with a
            // reason, then 25 for the retail price. A reason is asked only on the second and third
            // cost changes.
            var amounts = new Queue<decimal?>(new decimal?[] { null, 12.5m, 12.5m, 25m });   // null: the amount dialog is cancelled
            var reasons = new Queue<string>(new[] { "", "Supplier price changed" });            // "": no reason given
            using (Answer(boxes, f =>
            {
                // The amount dialog is recognised by the ctrlChangeCosting it hosts and the reason
                // dialog by its cmbReason combo. Any other window returns false and gets the
                // Yes-or-close handling.
                var amount = Nested(f).OfType<ctrlChangeCosting>().FirstOrDefault();
                if (amount != null)
                {
                    decimal? next = amounts.Dequeue();
                    if (next == null) { Press(f, "Cancel"); return true; }
                    amount.spnAmount.Value = next.Value;
                    Press(f, "OK");
                    return true;
                }
                var reason = Nested(f).OfType<ComboBox>().FirstOrDefault(c => c.Name == "cmbReason");
                if (reason == null) return false;
                reason.Text = reasons.Dequeue();
                Press(f, "OK");
                return true;
            }))
            using (var host = new Form())
            {
                var ctl = ShowItem(host, item);
                Click(ctl, "btnUpdateAVGCost");      // cancelled: nothing changes
                Click(ctl, "btnUpdateAVGCost");      // no reason: refused
                Assert.True(2 == boxes.Count(b => b.StartsWith("Cost Change:")), string.Join("|", boxes));   // the reason asked, then refused
                Click(ctl, "btnUpdateAVGCost");
                Click(ctl, "btnUpdateRetailPrice");
                // Commas become points, so the check holds under a culture that writes decimals
                // with a comma.
                Assert.Equal("12.5", Field<Control>(ctl, "txtStandardCost").Text.Replace(",", "."));
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Inventory i = db.Inventories.Single(x => x.PartNumber == item);
                Assert.Equal(12.5, i.StandardCost);
                Assert.Equal(25, i.UnitPrice);
                // The retail change also sets the web price.
                Assert.Equal(25, i.WebPrice);
            }
            List<AuditTrailTA> log = Audit(item);
            AuditTrailTA cost = Assert.Single(log, x => x.ActionType == "PriceChanged");
            // The old value is written as the cost kind plus the old amount to two places, so the
            // standard cost of 10 is recorded as SC-10.00.
            Assert.Equal("SC-10.00", cost.OldValue);
            // The chosen reason is stored after the screen's name.
            Assert.Equal("Inventory Detail: Supplier price changed", cost.Reason);
            Assert.Equal("25.00", Assert.Single(log, x => x.ActionType == "SalePriceChanged").NewValue);
        }

        /// <summary>
        /// The first pick, MAIN, already holds the item and is refused with a Warehouse Add
        /// message. The second pick adds the new warehouse, active and with no stock, and writes
        /// one WarehouseAdded audit entry.
        /// </summary>
        [Fact]
        public void AWarehouseIsAddedToAnItemOnceAndStartsActiveWithNoStock()
        {
            string item = AddItem(), warehouse = NewCode("W");
            // The fresh code serves as both account number and short name, so the picker lists it
            // under that code.
            Exec("INSERT INTO WareHouse (AccountNumber, Alert, WarehouseShortName) VALUES ({0}, 0, {0})", warehouse);
            Exec("INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnHandQty, ConsOHQty, OnOrderQty, Active, Deleted) VALUES ({0}, 'MAIN', 4, 0, 0, 1, 0)", item);
            List<string> boxes = new List<string>();
            var picks = new Queue<string>(new[] { "MAIN", warehouse });      // MAIN: the item is already there
            using (Answer(boxes, f =>
            {
                if (!(f is frmSelectWareHouse)) return false;
                Nested(f).OfType<DevExpress.XtraEditors.ListBoxControl>().Single().SelectedItem = picks.Dequeue();
                Press(f, "OK");
                return true;
            }))
            using (var host = new Form())
            {
                var ctl = ShowItem(host, item);
                Click(ctl, "btnAddWarehouse");
                Assert.True(boxes.Contains("Warehouse Add:OK"), string.Join("|", boxes));
                Click(ctl, "btnAddWarehouse");
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Assert.True(db.InventoryWarehouses.Count(x => x.PartNumber == item) == 2, string.Join("|", boxes));
                InventoryWarehouse added = db.InventoryWarehouses.Single(x => x.PartNumber == item && x.WareHouse == warehouse);
                Assert.Equal(1, added.Active);
                Assert.Equal(0, added.OnHandQty);
                Assert.Equal(2, db.InventoryWarehouses.Count(x => x.PartNumber == item));
            }
            Assert.Equal(warehouse, Assert.Single(Audit(item), x => x.ActionType == "WarehouseAdded").NewValue);
        }

        [Fact]
        public void AdjustQuantitiesWritesTheAliasWarehouseCountsAndRollsThemUpToTheItem()
        {
            string item = AddItem(), alias = item + "-RED-L";
            Exec("INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnHandQty, ConsOHQty, OnOrderQty, Active, Deleted) VALUES ({0}, 'MAIN', 0, 0, 0, 1, 0)", item);
            Exec("INSERT INTO InventoryAlias (Alias, Itemcode, PartNumber, Colour, Size, AliasBarcode) VALUES ({0}, {1}, {1}, 'RED', 'L', {0})", alias, item);
            Exec("INSERT INTO InventoryAliasWarehouse (Alias, WareHouse, OnHandQty, ConsOnHandQty) VALUES ({0}, 'MAIN', 0, 0)", alias);
            List<string> boxes = new List<string>();
            // The callback reads confirm at every tick, so setting it before the second click
            // turns the answer from No to Yes.
            bool confirm = false;
            using (Answer(boxes, f =>
            {
                // Only the Update prompt that offers No is answered here; the closing Update
                // message, which has only OK, falls through and is closed.
                if (f.Text != "Update" || !Nested(f).Any(c => c.Text == "No")) return false;
                Press(f, confirm ? "Yes" : "No");
                return true;
            }))
            using (MelvinixDataContext db = new MelvinixDataContext())
            using (var adjust = new frmAdjustAliasQty { Item = db.Inventories.Single(x => x.PartNumber == item) })
            {
                adjust.Show();
                InventoryAlia row = Field<BindingSource>(adjust, "bsInventoryAlias").List.Cast<InventoryAlia>().Single();
                row.InventoryAliasWarehouses.Single().OnHandQty = 3;
                row.InventoryAliasWarehouses.Single().ConsOnHandQty = 1;
                var move = Field<DevExpress.XtraEditors.SimpleButton>(adjust, "btnMove");
                move.PerformClick();                         // answered No: nothing is written
                // The item's MAIN row still holds 0 after the No.
                Assert.Equal(0, InventoryDL.GetInventoryWHOHQty(item, "MAIN"));
                confirm = true;
                move.PerformClick();
            }
            // Two prompts, one for each click, then one OK message after the confirmed write.
            Assert.Equal(new[] { "Update:Yes No", "Update:Yes No", "Update:OK" }, boxes);
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Assert.Equal(3, db.InventoryAliasWarehouses.Single(x => x.Alias == alias).OnHandQty);
                Assert.Equal(3, db.InventoryAlias.Single(x => x.Alias == alias).OnHandQty);
                Assert.Equal(3, db.InventoryWarehouses.Single(x => x.PartNumber == item).OnHandQty);
                Assert.Equal(1, db.InventoryWarehouses.Single(x => x.PartNumber == item).ConsOHQty);
                Assert.Equal(3, db.ExecuteQuery<double>("SELECT OnHandQty FROM Inventory WHERE PartNumber = {0}", item).Single());
            }
        }

        /// <summary>
        /// An empty barcode is refused, and so is another item's barcode, each with its own
        /// message. A fresh barcode is then written, the item is flagged BarcodeChanged and an
        /// audit entry keeps the old and new values.
        /// </summary>
        [Fact]
        public void ABarcodeChangeRefusesAnotherItemsBarcodeAndWritesANewOne()
        {
            string item = AddItem(), other = AddItem(), barcode = NewCode("N");
            List<string> boxes = new List<string>();
            using (AnswerYes(boxes))
            {
                using (var change = new frmChangeBarcode { ItemCode = item, CurrentBarcode = "B" + item })
                {
                    change.Show();
                    change.btnUpdateBarcode.PerformClick();          // empty: refused
                    change.txtNewBarcode.Text = "B" + other;
                    change.btnUpdateBarcode.PerformClick();          // another item's barcode: refused
                }
                Assert.Equal(new[] { "Change barcode:OK", "Duplicate Item:OK" }, boxes);
                Assert.Equal("B" + item, Barcode(item));
                using (var change = new frmChangeBarcode { ItemCode = item, CurrentBarcode = "B" + item })
                {
                    change.Show();
                    change.txtNewBarcode.Text = barcode;
                    change.btnUpdateBarcode.PerformClick();
                }
            }
            Assert.Equal(barcode, Barcode(item));
            Assert.True(new MelvinixDataContext().Inventories.Single(x => x.PartNumber == item).BarcodeChanged);
            // The audit entry is looked up under the item code in upper case.
            AuditTrailTA log = Assert.Single(Audit(item.ToUpper()), x => x.Reason == "Inventory Barcode");
            Assert.Equal("B" + item, log.OldValue);
            Assert.Equal(barcode, log.NewValue);
        }

        /// <summary>
        /// A new item opens with the VAT tax type. Its group list is opened and cancelled, so no
        /// group is chosen. Once saved, the item is not serialised and its tax percentage comes out
        /// as 15.
        /// </summary>
        [Fact]
        public void ANewItemWithNoGroupIsNotSerialisedAndTakesTheStandardVATRate()
        {
            string item = NewCode("N");
            List<string> boxes = new List<string>();
            using (AnswerYes(boxes))
            using (var host = new Form())
            {
                var ctl = ShowItem(host, null);
                ctl.AddNewItem();
                Assert.Equal("VAT", Field<DevExpress.XtraEditors.LookUpEdit>(ctl, "cmbTaxType").EditValue);   // the editors show the new item's defaults
                ctl.cmbItemGroup.ShowPopup();
                ctl.cmbItemGroup.CancelPopup();                      // the empty group list opened and closed
                var made = (Inventory)ctl.bsDetails.Current;
                made.PartNumber = item;
                made.Description = "Hammer " + item;
                made.Barcode = "B" + item;
                made.StandardCost = made.LastReceivedCost = 10;
                made.UnitPrice = 20;
                ctl.btnSave.PerformClick();
                Assert.True(ctl.Saved, string.Join("|", boxes));
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Inventory i = db.Inventories.Single(x => x.PartNumber == item);
                // A null Serialised counts as not serialised.
                Assert.False(i.Serialised ?? false);
                Assert.Equal(15, InventoryDLLINQ.GetItemTAXPercentage(item, db.TaxTypes.ToList()));
            }
        }

        /// <summary>
        /// The alias has two MAIN rows of 2 each and one WH2 row of 3. The recount must merge the
        /// duplicate, leaving two rows, and set MAIN to 2, WH2 to 3 and the item to 5. Counting the
        /// duplicate would give 4 for MAIN and 7 in all.
        /// </summary>
        [Fact]
        public void RecountingAnAliasHeldInTwoWarehousesKeepsEachWarehousesOwnCount()
        {
            string item = AddItem(), alias = item + "-RED-L";
            foreach (string wh in new[] { "MAIN", "WH2" })
                Exec("INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnHandQty, ConsOHQty, OnOrderQty, Active, Deleted) VALUES ({0}, {1}, 0, 0, 0, 1, 0)", item, wh);
            Exec("INSERT INTO InventoryAlias (Alias, Itemcode, PartNumber, Colour, Size, AliasBarcode, OnHandQty, ConsOnHandQty) VALUES ({0}, {1}, {1}, 'RED', 'L', {0}, 5, 0)", alias, item);
            foreach (var row in new[] { Tuple.Create("MAIN", 2), Tuple.Create("MAIN", 2), Tuple.Create("WH2", 3) })     // MAIN twice: a duplicate row
                Exec("INSERT INTO InventoryAliasWarehouse (Alias, WareHouse, OnHandQty, ConsOnHandQty) VALUES ({0}, {1}, {2}, 0)", alias, row.Item1, row.Item2);

            Inventories.UpdateAllAliasOH(item);

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Assert.Equal(2, db.InventoryAliasWarehouses.Count(x => x.Alias == alias));
                Assert.Equal(2, db.InventoryWarehouses.Single(x => x.PartNumber == item && x.WareHouse == "MAIN").OnHandQty);
                Assert.Equal(3, db.InventoryWarehouses.Single(x => x.PartNumber == item && x.WareHouse == "WH2").OnHandQty);
                Assert.Equal(5, db.ExecuteQuery<double>("SELECT OnHandQty FROM Inventory WHERE PartNumber = {0}", item).Single());
            }
        }

        /// <summary>
        /// With the other filters given as *, an item with rows in two warehouses must appear once
        /// in each analysis, not once per warehouse.
        /// </summary>
        [Fact]
        public void TheStockAnalysesListAnItemStockedInTwoWarehousesOnce()
        {
            string item = AddItem(), group = NewCode("G");
            Exec("UPDATE Inventory SET InventoryGroup = {0} WHERE PartNumber = {1}", group, item);
            foreach (string wh in new[] { "MAIN", "WH2" })
                Exec("INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnHandQty, ConsOHQty, OnOrderQty, Active, Deleted) VALUES ({0}, {1}, 0, 0, 0, 1, 0)", item, wh);

            Assert.Single(Inventories.AnalizeInventoryCost(DateTime.Today.AddDays(-1), "*", group, "*", "*"));
            Assert.Single(Inventories.AnalizeInventoryQty(DateTime.Today.AddDays(-1), "*", group, "*", "*", false));
        }

        /// <summary>
        /// An item with no last received cost is given 8; the audit records the old value as
        /// LRC-0.00.
        /// </summary>
        [Fact]
        public void AFirstLastReceivedCostIsSetOnAnItemThatHasNone()
        {
            string item = AddItem();
            Exec("UPDATE Inventory SET LastReceivedCost = NULL WHERE PartNumber = {0}", item);
            List<string> boxes = new List<string>();
            using (Answer(boxes, f =>
            {
                var amount = Nested(f).OfType<ctrlChangeCosting>().FirstOrDefault();
                if (amount != null) { amount.spnAmount.Value = 8; Press(f, "OK"); return true; }
                var reason = Nested(f).OfType<ComboBox>().FirstOrDefault(c => c.Name == "cmbReason");
                if (reason == null) return false;
                reason.Text = "First receipt";
                Press(f, "OK");
                return true;
            }))
            using (var host = new Form())
                Click(ShowItem(host, item), "btnUpdateLRC");
            using (MelvinixDataContext db = new MelvinixDataContext())
                Assert.Equal(8, db.Inventories.Single(x => x.PartNumber == item).LastReceivedCost);
            Assert.Equal("LRC-0.00", Assert.Single(Audit(item), x => x.ActionType == "PriceChanged").OldValue);
        }

        [Fact]
        public void AWarehouseRowWithNoOnOrderQuantityIsListedWithNoneOnOrder()
        {
            string item = AddItem();
            // OnOrderQty is left out of the insert, so the row's value is null, which the list
            // must report as 0.
            Exec("INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnHandQty, ConsOHQty, Active, Deleted) VALUES ({0}, 'MAIN', 4, 0, 1, 0)", item);
            Inventories.ItemInvWarehouse wh = Assert.Single(Inventories.GetItemWareHouses(item));
            Assert.Equal(4, wh.OnHandQty);
            Assert.Equal(0, wh.OnOrderQty);
        }

        /// <summary>
        /// QtySellThis03 holds the period-3 sales of 7 on the MAIN row. Asking about WH2, where the
        /// item has no row, throws rather than answering 0.
        /// </summary>
        [Fact]
        public void AMonthsSalesQuantityIsReadFromTheItemsWarehouseAndAWarehouseItIsNotInIsNotTakenForNoSales()
        {
            string item = AddItem();
            Exec("INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnHandQty, ConsOHQty, OnOrderQty, Active, Deleted, QtySellThis03) VALUES ({0}, 'MAIN', 0, 0, 0, 1, 0, 7)", item);
            Assert.Equal(7, Inventories.GetCurrentQtySellPeriodValue(item, "MAIN", 3));
            Assert.Throws<InvalidOperationException>(() => Inventories.GetCurrentQtySellPeriodValue(item, "WH2", 3));
        }

        /// <summary>
        /// Another item already holds this item's code, in lower case, as its barcode. Entering
        /// that value is refused with a Duplicate Item message and the dialog stays open. A fresh
        /// barcode is then accepted by the same dialog.
        /// </summary>
        [Fact]
        public void ABarcodeLikeTheItemCodeIsRefusedWhileAnotherItemHoldsItAndTheRefusalKeepsTheDialogOpen()
        {
            string item = AddItem(), other = AddItem(), barcode = NewCode("N");
            Exec("UPDATE Inventory SET Barcode = {0} WHERE PartNumber = {1}", item.ToLower(), other);
            List<string> boxes = new List<string>();
            using (AnswerYes(boxes))
            using (var change = new frmChangeBarcode { ItemCode = item, CurrentBarcode = "B" + item })
            {
                change.Show();
                change.txtNewBarcode.Text = item.ToLower();      // the item's own code, but another item's barcode: refused
                change.btnUpdateBarcode.PerformClick();
                Assert.Equal(new[] { "Duplicate Item:OK" }, boxes);
                Assert.NotEqual(DialogResult.OK, change.DialogResult);
                change.txtNewBarcode.Text = barcode;
                change.btnUpdateBarcode.PerformClick();
                Assert.Equal(DialogResult.OK, change.DialogResult);
            }
            Assert.Equal(barcode, Barcode(item));
        }
    }
}
