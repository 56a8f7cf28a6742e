using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MelvinixDataLib;
using Xunit;

namespace MiraLin.Tests
{
    /// <summary>
    /// Issue 12, stock, through the screens the stock jobs use: maintain inventory codes, view an
    /// item's history, and edit an item's colours, sizes, aliases and alias quantities. Each test
    /// makes its own item and codes under fresh codes; message boxes are counted and closed.
    /// </summary>
    public class StockTests
    {
        static string NewCode(string Prefix) { return Prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper(); }

        static void Exec(string sql, params object[] args)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
                db.ExecuteCommand(sql, args);
        }

        static string AddItem()
        {
            string item = NewCode("P");
            Exec("INSERT INTO Inventory (PartNumber, Description, Barcode, InventoryGroup, InventoryType, InventoryCategory, OnHandQty, ConsOHQty, OnOrderQty, LastReceivedCost, UnitPrice, WebActive) " +
                 "VALUES ({0}, {1}, {2}, '', 'GEN', '', 0, 0, 0, 10, 20, 0)", item, "Test item " + item, "B" + item);
            return item;
        }

        /// <summary>
        /// Closes every modal window (the message boxes) while it runs and keeps their captions.
        /// </summary>
        static Timer CloseDialogs(List<string> Boxes)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    if (open.Modal)
                    {
                        Boxes.Add(open.Text);
                        open.Close();
                    }
            };
            timer.Start();
            return timer;
        }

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
                Code c = Assert.Single(db.Codes.Where(x => x.CodeType == "InventoryCategory" && x.Code1 == brand));
                Assert.Equal("NONE", c.CodeText);
                Assert.True(c.Active);
            }
            using (var maint = new frmInventoryCodeMaint { LastIndex = 2 })
            {
                maint.Show();
                Assert.Equal("InventoryCategory", maint.CodeGroup);
            }
            Assert.Contains(InventoryDLLINQ.GetBrandList(), x => x.Brands == brand);
        }

        [Fact]
        public void TheGRVHistoryTabListsTheItemsReceipts()
        {
            string item = AddItem(), other = AddItem(), grv = NewCode("GRV");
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
            Assert.Single(boxes);
            string alias = item + "-RED-L";
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                InventoryAlia a = db.InventoryAlias.Single(x => x.Alias == alias);
                Assert.Equal(10, a.AltCost);
                Assert.False(string.IsNullOrWhiteSpace(a.AliasBarcode));
                Assert.True(db.ExecuteQuery<bool>("SELECT LotSize FROM Inventory WHERE PartNumber = {0}", item).Single());
            }

            InventoryAliasDL.EnsureAliasWarehouse(alias, "WH1");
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
                Assert.Equal(5, db.ExecuteQuery<double>("SELECT OnHandQty FROM Inventory WHERE PartNumber = {0}", item).Single());
            }
        }
            /// <summary>
        /// Answers Yes on every modal window that has a Yes button (else closes it) and keeps their captions.
        /// </summary>
        static Timer AnswerYes(List<string> Boxes)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    if (open.Modal)
                    {
                        Boxes.Add(open.Text + ":" + string.Join(" ", open.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).Select(c => c.Text)));
                        Button yes = open.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                        if (yes != null) yes.PerformClick(); else open.Close();
                    }
            };
            timer.Start();
            return timer;
        }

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
                var ctl = new ctrlInventoryDetails { Dock = DockStyle.Fill, Division = "MAIN" };
                host.Controls.Add(ctl);
                host.Show();
                ctl.LoadInvDetail(item);
                ctl.AddDuplicateItem();
                Assert.Equal("", ctl.txtBarcode.Text);               // the copy starts without the barcode
                ctl.btnSave.PerformClick();                          // same item code: refused
                Assert.False(ctl.Saved);
                ((Inventory)ctl.bsDetails.Current).PartNumber = copy;
                ((Inventory)ctl.bsDetails.Current).Barcode = "B" + copy;
                ctl.btnSave.PerformClick();
                Assert.True(ctl.Saved, string.Join("|", boxes));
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
    }
}
