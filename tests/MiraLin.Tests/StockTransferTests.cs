/*
 * Tests the screen that moves stock from one item code to another. frmTransferStockToOtherItem is
 * driven through its own controls, and the stock is then read back from the Inventory and
 * InventoryWarehouse tables. Each form test first seeds fresh items with AddItem and puts a user
 * name and the tax types on PubClass, then checks totals with OnHand after the form is disposed.
 * One test reads the item analysis directly for an inter-branch transfer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MelvinixDataLib;
using MiraLin.InventoryForms;
using Xunit;
using static MiraLin.Tests.TestKit;

namespace MiraLin.Tests
{
    /// <summary>
    /// Stock: move stock to another item code and print the transfer, through its screen, on items of its own.
    /// </summary>
    public class StockTransferTests
    {
        /// <summary>
        /// Sums OnHandQty over all matching rows, so for InventoryWarehouse it totals every
        /// warehouse; Single takes the one aggregate row. The table name is joined into the SQL
        /// text, while the part number is passed as a parameter.
        /// </summary>
        internal static double OnHand(string Table, string PartNumber)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
                return db.ExecuteQuery<double>("SELECT SUM(OnHandQty) FROM " + Table + " WHERE PartNumber = {0}", PartNumber).Single();
        }

        /// <summary>An item with Qty on hand in MAIN.</summary>
        internal static void AddItem(string Item, string Barcode, double Qty)
        {
            // Writes the same quantity to the item row and its MAIN warehouse row, so both OnHand
            // totals start equal.
            Exec("INSERT INTO Inventory (PartNumber, Description, Barcode, InventoryType, OnHandQty, ConsOHQty, OnOrderQty, LastReceivedCost, StandardCost, UnitPrice, LastReceivedDate) " +
                 "VALUES ({0}, {1}, {2}, 'GEN', {3}, 0, 0, 10, 10, 20, {4})", Item, "Item " + Item, Barcode, Qty, DateTime.Today);
            Exec("INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnHandQty, ConsOHQty, OnOrderQty, Active, Deleted) VALUES ({0}, 'MAIN', {1}, 0, 0, 1, 0)", Item, Qty);
        }

        [Fact]
        public void StockScannedFromOneItemMovesToTheChosenItemAndThePrintNamesIt()
        {
            string from = NewCode("TF"), to = NewCode("TT");
            AddItem(from, "B" + from, 5);
            AddItem(to, "B" + to, 0);
            melvinix.PubClass.PUserName = "admin";
            using (MelvinixDataContext db = new MelvinixDataContext())
                melvinix.PubClass.MyTaxTypes = db.TaxTypes.ToList();

            List<string> boxes = new List<string>();
            using (CloseDialogs(boxes, true))
            using (var frm = new frmTransferStockToOtherItem())
            {
                frm.Show();
                Application.DoEvents();
                var scan = Field<UserControls.ctrlItemScanLine>(frm, "ISL");
                var lines = Field<BindingSource>(frm, "bsData");
                scan.EnterFromExternal("X" + from);                 // not an item: refused
                // A refused scan shows ITEM NOT FOUND on the scan line's result label and adds no
                // line.
                Assert.Equal("ITEM NOT FOUND", Field<DevExpress.XtraEditors.LabelControl>(scan, "lblSerialResult").Text);
                Assert.Empty(lines.List);
                scan.EnterFromExternal("B" + from);
                // Scanning the same barcode twice gives one line with a quantity of 2, not two
                // lines.
                scan.EnterFromExternal("B" + from);
                var line = Assert.Single(lines.List.Cast<Inventories.StockTransferLine>());
                Assert.Equal(2, line.Qty);
                Assert.Contains(Field<BindingSource>(frm, "bsItemCodes").List.Cast<Inventories.ItemPartnumber>(), x => x.Partnumber == to);

                var target = Field<DevExpress.XtraEditors.LookUpEdit>(frm, "PartNumberLookUpEdit");
                target.EditValue = to;
                // The lookup's close handler is called by reflection, with the lookup as sender
                // and null event arguments.
                frm.GetType().GetMethod("PartNumberLookUpEdit_Closed", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { target, null });
                Field<DevExpress.XtraEditors.SimpleButton>(frm, "btnTransfer").PerformClick();
                var print = Field<DevExpress.XtraEditors.SimpleButton>(frm, "btnPrint");
                // The test waits for the print button to show before checking for the Transfer
                // dialog.
                WaitFor(() => print.Visible);
                Assert.Contains("Transfer", boxes);

                print.PerformClick();
                // The preview is found by its title prefix, and its single text box holds the
                // printed text.
                Form preview = Application.OpenForms.Cast<Form>().Single(f => f.Text.StartsWith("Print Preview"));
                string text = preview.Controls.OfType<TextBox>().Single().Text;
                preview.Close();
                Assert.Contains("To: " + to + " - Item " + to, text);
                Assert.Contains(from, text);
            }
            // From starts at 5 and loses the 2 scanned units, leaving 3; to starts at 0 and gains
            // 2, in both tables.
            Assert.Equal(3, OnHand("Inventory", from));
            Assert.Equal(3, OnHand("InventoryWarehouse", from));
            Assert.Equal(2, OnHand("Inventory", to));
            Assert.Equal(2, OnHand("InventoryWarehouse", to));
        }

        [Fact]
        public void AConsignmentTransferBeyondTheConsignmentStockTakesTheRestFromNormalStockInTheItemAnalysis()
        {
            string item = NewCode("TA"), ibt = NewCode("IBT");
            AddItem(item, "B" + item, 0);
            // The IBT is written straight to the tables as closed and processed: 1 unit from
            // normal stock and 3 from consignment, while the item holds 0.
            Exec("INSERT INTO TransfersIBTHeader (IBTNumber, IBTDate, TransactionCancelled, TransactionClosed, Processed) VALUES ({0}, {1}, 0, 1, 1)", ibt, DateTime.Today);
            Exec("INSERT INTO TransfersIBTLines (IBTNumber, PartNumber, Description, OHTransQty, ConsTransQty, Warehouse, IsAlias) VALUES ({0}, {1}, 'out', 1, 3, 'MAIN', 0)", ibt, item);
            // Analysis from yesterday covers today's IBT.
            Inventories.ItemAnalysis row = Assert.Single(Inventories.GetItemAnalysis(item, DateTime.Today.AddDays(-1)));
            Assert.Equal(-4, row.OHQty);                 // 1 normal + 3 consignment, none of it on consignment hand
            // Consignment on hand stays at 0 instead of going negative.
            Assert.Equal(0, row.ConsOHQty);
        }
    

        [Fact]
        public void ATransferWithNoTargetItemChosenIsRefusedAndMovesNoStock()
        {
            string from = NewCode("TF");
            AddItem(from, "B" + from, 5);
            melvinix.PubClass.PUserName = "admin";
            using (MelvinixDataContext db = new MelvinixDataContext())
                melvinix.PubClass.MyTaxTypes = db.TaxTypes.ToList();

            List<string> boxes = new List<string>();
            using (CloseDialogs(boxes, true))
            using (var frm = new frmTransferStockToOtherItem())
            {
                frm.Show();
                Application.DoEvents();
                // Only the source is scanned; no target is chosen before Transfer is pressed.
                Field<UserControls.ctrlItemScanLine>(frm, "ISL").EnterFromExternal("B" + from);
                Field<DevExpress.XtraEditors.SimpleButton>(frm, "btnTransfer").PerformClick();
                var worker = Field<System.ComponentModel.BackgroundWorker>(frm, "bgwTransfer");
                // Waiting until bgwTransfer is idle and pumping messages once more lets its
                // completion run before the form is disposed.
                WaitFor(() => !worker.IsBusy);
                Application.DoEvents();
            }
            // Both totals still hold the 5 units from AddItem.
            Assert.Equal(5, OnHand("Inventory", from));
            Assert.Equal(5, OnHand("InventoryWarehouse", from));
        }
    }
}
