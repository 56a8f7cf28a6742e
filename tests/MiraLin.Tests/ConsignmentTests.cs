/*
 * Exercises the consignment screens and Consignment helpers against the database, from receiving
 * stock through usage invoices, counts, analysis, supplier changes and moving stock to
 * consignment. Each test seeds its own supplier and item through ConsignmentStock or direct SQL.
 * It then shows a form, pumps messages, clicks buttons through Click and reads the saved rows back
 * through a new MelvinixDataContext. Dialogs raised during a click are caught by CloseDialogs,
 * whose list collects their titles for assertions and whose flag picks the answer, as the Save >
 * No and Save > Yes steps show. Several tests set melvinix.PubClass globals that the screens read.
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
    /// Consignment: stock received on a consignment GRV for a supplier, sold, invoiced by
    /// the supplier (usage invoice), counted (stock adjustment), analysed and moved to consignment.
    /// Each test makes its own supplier and item under fresh codes.
    /// </summary>
    public class ConsignmentTests
    {
        /// <summary>A supplier with an item of which Received came in on a consignment GRV and Sold went out on a cash sale.</summary>
        static void ConsignmentStock(out string Supp, out string Item, double Received, double Sold)
        {
            // Fresh codes keep each test's supplier and item apart from rows left by other tests,
            // so queries such as Single on SupplierNumber find exactly one match.
            Supp = NewCode("S");
            Item = NewCode("P");
            // The supplier is created vatable; the VAT test below turns Vatable off afterwards to
            // check the reopened totals.
            Exec("INSERT INTO Supplier (SupplierNumber, SupplierName, Vatable, NonStockSupplier, PaymentTerms, SettlementTerms, Ageing01, Ageing02, Ageing03, Ageing04, Ageing05) VALUES ({0}, {1}, 1, 0, 30, 7, 0, 0, 0, 0, 0)",
                 Supp, "Supplier " + Supp);
            // OnHandQty is 0 and ConsOHQty is Received - Sold, so all stock is consignment stock,
            // for example 10 received and 3 sold leave 7. The cost is 40 and the price is 80.
            Exec("INSERT INTO Inventory (PartNumber, Description, Barcode, InventoryGroup, InventoryType, InventoryCategory, OnHandQty, ConsOHQty, OnOrderQty, LastReceivedCost, StandardCost, UnitPrice, WebActive, TaxType) " +
                 "VALUES ({0}, {1}, {2}, '', 'GEN', '', 0, {3}, 0, 40, 40, 80, 0, 'S')", Item, "Cons item " + Item, "B" + Item, Received - Sold);
            // The MAIN warehouse row mirrors the item's consignment quantity, so warehouse-level
            // reads agree with the Inventory row.
            Exec("INSERT INTO InventoryWarehouse (PartNumber, Warehouse, OnHandQty, ConsOHQty, OnOrderQty, Active, Deleted) VALUES ({0}, 'MAIN', 0, {1}, 0, 1, 0)", Item, Received - Sold);
            // Records the consignment GRV: Received units at cost 40, so 10 units give a value of
            // 400, which the analysis test expects as the total received.
            Consignment.InsertConsignments("G" + Item, Consignment.DocType.GRV, Item, Received, 40, Received * 40, "NONE", Supp, "MAIN", Received * 40, "");
            // The sale is recorded only when something was sold. It carries price 80 (total Sold *
            // 80) and cost value Sold * 40, and the latter is what the usage invoice bills, so 3
            // sold gives 120.
            if (Sold > 0)
                Consignment.InsertConsignments("I" + Item, Consignment.DocType.DocInvoice, Item, Sold, 80, Sold * 80, "NONE", Supp, "MAIN", Sold * 40, "");
        }

        /// <summary>
        /// Clicks a named DevExpress button and then pumps the message loop, so the click's
        /// handlers and any follow-up UI work run before the test asserts.
        /// </summary>
        static void Click(Control Form, string Button)
        {
            Find<DevExpress.XtraEditors.SimpleButton>(Form, Button).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void ACustomerUsageInvoiceIsNumberedForTheCustomerAndSaved()
        {
            // A new usage capture for the cash customer; IsNewCons makes the form issue a new
            // ConsInvoiceNumber on load.
            using (var frm = new frmCaptureConsUsage { sCustomerNumber = "CASH", IsNewCons = true })
            {
                frm.Show();
                Application.DoEvents();
                // The number the form issued is the one shown in its invoice number box.
                Assert.Equal(frm.ConsInvoiceNumber, Find<DevExpress.XtraEditors.TextEdit>(frm, "txtInvoiceNumber").Text);
                var boxes = new List<string>();
                using (CloseDialogs(boxes, true))
                    Click(frm, "btnSave");
                // A new context reads the saved header; Trim drops any padding stored with
                // CustomerNumber.
                using (MelvinixDataContext db = new MelvinixDataContext())
                    Assert.Equal("CASH", db.InvoiceHeaderCons.Single(x => x.ConsInvoiceNumber == frm.ConsInvoiceNumber).CustomerNumber.Trim());
            }
        }

        [Fact]
        public void ASupplierUsageInvoiceBillsWhatWasSoldAndBooksThePayable()
        {
            // 10 received and 3 sold, so the supplier has 3 units to bill at cost 40, a subtotal
            // of 120.
            ConsignmentStock(out string supp, out string item, 10, 3);
            using (var frm = new frmConsignmentInvoiceC { SuppNum = supp, fAction = (int)PubEnums.FAction.faAdd })
            {
                frm.Show();
                Application.DoEvents();
                // On add, the form shows the usage invoice number it issued.
                Assert.Equal(frm.ConsNum, Find<DevExpress.XtraEditors.TextEdit>(frm, "txtConsNumber").Text);
                Assert.Equal(120.0, Convert.ToDouble(Find<DevExpress.XtraEditors.TextEdit>(frm, "txtSubTotal").EditValue));
                var suppInv = Find<DevExpress.XtraEditors.TextEdit>(frm, "txtSuppInvNo");
                suppInv.EditValue = "SUP-" + item;
                // Setting EditValue in code does not by itself update the bound object, so
                // WriteValue pushes the supplier's invoice number through the binding before Save
                // reads it.
                suppInv.DataBindings[0].WriteValue();
                var boxes = new List<string>();
                using (CloseDialogs(boxes, true))
                    Click(frm, "btnSave");
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // The CONSINV row for this usage invoice carries the supplier's invoice
                    // number.
                    Assert.Equal("SUP-" + item, db.ConsignmentTables.Single(x => x.DocumentNo == frm.ConsNum && x.DocType == "CONSINV").ConsInvNo);
                    // The sold line is stamped with the usage invoice number, which is what keeps
                    // it off later invoices (see the empty check below).
                    Assert.Equal(frm.ConsNum, db.ConsignmentTables.Single(x => x.DocumentNo == "I" + item).ConsInvNo);
                    // The payable booked for the supplier equals the VAT-inclusive total the form
                    // showed.
                    Assert.Equal(Convert.ToDecimal(Find<DevExpress.XtraEditors.TextEdit>(frm, "txtInclusive").EditValue), db.AccountsPayables.Single(x => x.SupplierNumber == supp).Balance);
                }
                // The supplier's invoice number, updated later, reaches the payable booked for this usage invoice.
                suppInv.EditValue = "SUP2-" + item;
                // As before, the binding must be written so btnUpdateSupplierInv sees the new
                // number.
                suppInv.DataBindings[0].WriteValue();
                Click(frm, "btnUpdateSupplierInv");
                using (MelvinixDataContext db = new MelvinixDataContext())
                    Assert.Equal("SUP2-" + item, db.AccountsPayables.Single(x => x.SupplierNumber == supp).SupInvNo);
                // Nothing is left to bill: a second invoice has no lines.
                Assert.Empty(Consignment.GetConsignmentUsageInfoNew(supp, Consignment.DocType.NEW_CONSINV, false));
            }
        }

        [Fact]
        public void ASavedUsageInvoiceOfASupplierWithoutVATReopensWithoutVAT()
        {
            ConsignmentStock(out string supp, out string item, 10, 3);
            // VAT is switched off after ConsignmentStock created the supplier as vatable.
            Exec("UPDATE Supplier SET Vatable = 0 WHERE SupplierNumber = {0}", supp);
            string cons;
            using (var frm = new frmConsignmentInvoiceC { SuppNum = supp, fAction = (int)PubEnums.FAction.faAdd })
            {
                frm.Show();
                Application.DoEvents();
                using (CloseDialogs(new List<string>(), true))
                    Click(frm, "btnSave");
                // The number is kept before the form is disposed so the edit form can reopen the
                // same invoice.
                cons = frm.ConsNum;
            }
            // faEdit with ConsNum reopens the saved invoice instead of issuing a new one.
            using (var frm = new frmConsignmentInvoiceC { SuppNum = supp, ConsNum = cons, fAction = (int)PubEnums.FAction.faEdit })
            {
                frm.Show();
                Application.DoEvents();
                // With no VAT the inclusive total equals the 120 subtotal (3 units at 40), with
                // nothing added.
                Assert.Equal(120.0, Convert.ToDouble(Find<DevExpress.XtraEditors.TextEdit>(frm, "txtInclusive").EditValue));
            }
        }

        [Fact]
        public void AConsignmentGRVMovedToAnotherSupplierTakesOnlyItsOwnSuppliersLaterUsage()
        {
            ConsignmentStock(out string supp, out string item, 10, 3);
            // A third supplier, other, exists only to own a sale of the same item that must not
            // move.
            string other = NewCode("S"), to = NewCode("S"), grv = "G" + item;
            Exec("INSERT INTO Supplier (SupplierNumber, SupplierName) VALUES ({0}, 'Other'), ({1}, 'New')", other, to);
            // Another supplier's sale of the same item; the later assertions require that it stays
            // with that supplier.
            Consignment.InsertConsignments("J" + item, Consignment.DocType.DocInvoice, item, 1, 80, 80, "NONE", other, "MAIN", 40, "");
            // A consignment GRV header under the original supplier, with the same number that
            // ConsignmentStock gave the consignment GRV record.
            Exec("INSERT INTO GRVHeader (GRVNumber, SupplierNumber, DeliveryDate, OrderNumber, Inclusive, IsConsignment, [User]) VALUES ({0}, {1}, {2}, '', 0, 1, 'test')", grv, supp, DateTime.Today.AddDays(-1));
            Exec("INSERT INTO GRVLine (GRVNumber, PartNumber, Description, InventoryType, Qty, Price, Total, DiscountedTotal, IsAlias) VALUES ({0}, {1}, 'line', 'GEN', 10, 40, 400, 400, 0)", grv, item);
            int id;
            using (MelvinixDataContext db = new MelvinixDataContext())
                id = db.GRVHeaders.Single(x => x.GRVNumber == grv).GRVID;
            // Moves the consignment GRV from supp to the new supplier; the empty consignment,
            // order and payment lists mean only this GRV is listed for the change.
            Classes.clsSupplierPayments.ChangeSupplierNumber(to, new Classes.History.SuppStatement { Supplier = supp, JournalDesc = "Invoice" },
                new List<Classes.clsSupplierPayments.GRVListSuppChange> { new Classes.clsSupplierPayments.GRVListSuppChange { ID = id, GRVNumber = grv, IsCons = true } },
                new List<Classes.clsSupplierPayments.ConsListSuppChange>(), new List<Classes.clsSupplierPayments.POListSuppChange>(), new List<Classes.clsSupplierPayments.PMTListSuppChange>(), true, false);
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The original supplier's sale of the item now belongs to the new supplier.
                Assert.Equal(to, db.ConsignmentTables.Single(x => x.DocumentNo == "I" + item).SupplierNumber.Trim());
                // The other supplier's sale of the same item keeps its supplier.
                Assert.Equal(other, db.ConsignmentTables.Single(x => x.DocumentNo == "J" + item).SupplierNumber.Trim());
            }
        }

        [Fact]
        public void ACustomersUsageOfTheStockIsBilledOnTheSuppliersUsageInvoice()
        {
            // Nothing sold, so all 10 units are on consignment before the customer's usage.
            ConsignmentStock(out string supp, out string item, 10, 0);
            // As frmCaptureConsUsage records the supplier's side of a customer's usage.
            Consignment.InsertConsignments("U" + item, Consignment.DocType.SUPP, item, 2, 80, 160, "NONE", supp, "MAIN", 80, "");
            // The supplier's remaining consignment quantity is 10 received minus 2 used, which is
            // 8.
            Assert.Equal(8.0, Consignment.GetSupplierItemConsQty(item, supp));
            using (var frm = new frmConsignmentInvoiceC { SuppNum = supp, fAction = (int)PubEnums.FAction.faAdd })
            {
                frm.Show();
                Application.DoEvents();
                // Only the customer's 2 units are billed, at cost 40 each, which gives 80.
                Assert.Equal(80.0, Convert.ToDouble(Find<DevExpress.XtraEditors.TextEdit>(frm, "txtSubTotal").EditValue));
            }
        }

        [Fact]
        public void AConsignmentCountGivesItsVarianceAndNeedsTheRightToAdjust()
        {
            ConsignmentStock(out string supp, out string item, 10, 3);
            // The adjust right is a global setting, so it is saved here and restored in finally to
            // avoid leaking into other tests.
            bool right = melvinix.PubClass.ConsignmentStockAdjust;
            try
            {
                using (var frm = new frmConsignmentStockAdjustment { SupplierNumber = supp })
                {
                    frm.Show();
                    Application.DoEvents();
                    Click(frm, "btnGetStock");
                    var view = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(frm, "gcAdjustStock").MainView;
                    // WaitFor polls until the stock grid has been filled.
                    WaitFor(() => view.RowCount > 0);
                    // 10 received minus 3 sold leaves 7 on consignment.
                    Assert.Equal(7.0, view.GetRowCellValue(0, "ConsOHQty"));
                    Assert.Equal(0.0, view.GetRowCellValue(0, "AfterCons"));
                    view.SetRowCellValue(0, "ConsCountQty", 6.0);
                    // The variance is the count minus the quantity on hand: 6 - 7 = -1.
                    Assert.Equal(-1.0, view.GetRowCellValue(0, "ConsVarQty"));

                    var boxes = new List<string>();
                    // With the right removed, the adjustment must be refused with an "Access
                    // Rights" dialog.
                    melvinix.PubClass.ConsignmentStockAdjust = false;
                    using (CloseDialogs(boxes, true))
                        Click(frm, "btnAdjustSelectedStock");
                    Assert.Contains(boxes, b => b == "Access Rights");
                    melvinix.PubClass.ConsignmentStockAdjust = true;
                    using (CloseDialogs(boxes, true))
                    {
                        Click(frm, "btnAdjustSelectedStock");
                        // The button disappearing is taken as the sign that the adjustment has
                        // finished.
                        WaitFor(() => !Find<DevExpress.XtraEditors.SimpleButton>(frm, "btnAdjustSelectedStock").Visible);
                    }
                }
                using (MelvinixDataContext db = new MelvinixDataContext())
                    Assert.Equal(6.0, db.Inventories.Single(x => x.PartNumber == item).ConsOHQty);
            }
            finally
            {
                // Restores the saved right whether the test passed or failed.
                melvinix.PubClass.ConsignmentStockAdjust = right;
            }
        }

        [Fact]
        public void TheAnalysisTotalsWhatCameInAndWasSold()
        {
            ConsignmentStock(out string supp, out string item, 10, 3);
            using (var frm = new frmAnalizeConsignment { SupplierNumber = supp })
            {
                frm.Show();
                var invoiced = Find<DevExpress.XtraEditors.TextEdit>(frm, "txtConsTotalInvoiced");
                // The form is shown without pumping messages, so the test waits for the total to
                // appear. The N2 formatting follows the current culture, as the form's display
                // does.
                WaitFor(() => invoiced.Text == 120.ToString("N2"));
                Assert.Equal(120.ToString("N2"), invoiced.Text);
                // Received is 10 units at 40, which gives 400.
                Assert.Equal(400.ToString("N2"), Find<DevExpress.XtraEditors.TextEdit>(frm, "txtConsTotalReceived").Text);
                // The current value is 400 received minus 120 invoiced, which is 280, the 7 units
                // left at 40.
                Assert.Equal(280.ToString("N2"), Find<DevExpress.XtraEditors.TextEdit>(frm, "txtConsCurrentValue").Text);
            }
        }

        [Fact]
        public void StockPickedOnSupplierPaymentsIsSavedAsAStockToConsignmentDocument()
        {
            // No consignment stock at all; the 10 units set below are ordinary stock on hand.
            ConsignmentStock(out string supp, out string item, 0, 0);
            string grv = NewCode("G");
            Exec("UPDATE InventoryWarehouse SET OnHandQty = 10 WHERE PartNumber = {0}", item);
            // An ordinary GRV (IsConsignment 0) for the 10 units that will back the supplier
            // invoice.
            Exec("INSERT INTO GRVHeader (GRVNumber, DeliveryDate, IsConsignment, SupplierNumber) VALUES ({0}, {1}, 0, {2})", grv, DateTime.Today, supp);
            Exec("INSERT INTO GRVLine (GRVNumber, PartNumber, Description, Qty, Price, Warehouse, InventoryType, IsAlias) VALUES ({0}, {1}, 'Cons item', 10, 40, 'MAIN', 'GEN', 0)", grv, item);
            // Books a supplier invoice for the GRV: 400 exclusive, 60 VAT and 460 inclusive, so
            // the payments control has one invoice to list.
            FinancialDLLinq.InsertAccPayable(supp, "PO" + grv, DateTime.Today, grv, DateTime.Today, "INV" + grv, DateTime.Today, 400, 60, 460, DateTime.Today, DateTime.Today, DateTime.Today,
                                             "", false, false, false, 0, 460, false, 0, 0, false, 0, 1, 0, 0, false);
            // ctrlSupplierPayments is a control, not a form, so it is hosted in a plain Form to be
            // shown.
            using (var host = new Form())
            {
                var payments = new ctrlSupplierPayments { Dock = DockStyle.Fill };
                host.Controls.Add(payments);
                host.Show();
                payments.LoadSupplierInvoices(supp);
                var invoices = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(payments, "gcUPInvoices").MainView;
                WaitFor(() => invoices.RowCount == 1);
                invoices.SelectRow(0);
                var tabs = Find<DevExpress.XtraTab.XtraTabControl>(payments, "xtPayments");
                // The second tab page lists the selected invoice's GRV items.
                tabs.SelectedTabPage = tabs.TabPages[1];
                var items = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(payments, "gcGRVItems").MainView;
                WaitFor(() => items.RowCount == 1);
                // Moves 4 of the 10 units, and DoCCV marks the line for the move.
                items.SetRowCellValue(0, "SuggestedQty", 4.0);
                items.SetRowCellValue(0, "DoCCV", true);
                var boxes = new List<string>();
                using (CloseDialogs(boxes, true))
                    Click(payments, "btnToConsignment");
                // The button opens frmStockToConsignment itself; Single requires exactly one such
                // form to be open, and using disposes it at the end.
                using (var frm = Application.OpenForms.OfType<frmStockToConsignment>().Single())
                {
                    Assert.Equal("Supplier " + supp, Find<DevExpress.XtraEditors.TextEdit>(frm, "txtSuppName").Text);
                    var line = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(frm, "gCCCVline").MainView;
                    Assert.Equal(item, line.GetRowCellValue(0, "PartNumber"));
                    // 4 units at cost 40 gives a line total of 160.
                    Assert.Equal(160.0, Convert.ToDouble(line.GetRowCellValue(0, "Total")));
                    // Save > No writes nothing; Save > Yes writes the document and moves the 4 to consignment.
                    using (CloseDialogs(boxes, false))
                        Click(frm, "btnSave");
                    using (MelvinixDataContext db = new MelvinixDataContext())
                        Assert.False(db.CCVHeaders.Any(x => x.CCVNumber == frm.CCVNum));
                    using (CloseDialogs(boxes, true))
                        Click(frm, "btnSave");
                    using (MelvinixDataContext db = new MelvinixDataContext())
                    {
                        CCVHeader ccv = db.CCVHeaders.Single(x => x.CCVNumber == frm.CCVNum);
                        // The saved document is a closed consignment CCV for this supplier.
                        Assert.True(ccv.IsConsignment == true && ccv.SupplierNumber == supp && ccv.TransactionClosed == true);
                        Assert.Equal(4.0, db.CCVLines.Single(x => x.CCVNumber == frm.CCVNum && x.PartNumber == item).Quantity);
                        InventoryWarehouse stock = db.InventoryWarehouses.Single(x => x.PartNumber == item);
                        // Stock on hand falls from 10 to 6 and consignment stock rises from 0 to
                        // 4.
                        Assert.Equal(new[] { 6.0, 4.0 }, new[] { stock.OnHandQty, stock.ConsOHQty });
                        Assert.Equal(4.0, db.ConsignmentTables.Single(x => x.DocumentNo == frm.CCVNum && x.DocType == "CCV").TransQty);
                    }
                    // After saving, the form shows btnUpdate for finalising the document.
                    Assert.True(Find<DevExpress.XtraEditors.SimpleButton>(frm, "btnUpdate").Visible);
                }
            }
        }

        [Fact]
        public void StockToConsignmentIsNotFinalisedWithoutTheSuppliersCreditNoteNumber()
        {
            // A new, empty stock-to-consignment document with no supplier credit note number
            // entered.
            using (var frm = new frmStockToConsignment { IsNewCCV = true })
            {
                frm.Show();
                Application.DoEvents();
                var boxes = new List<string>();
                using (CloseDialogs(boxes, true))
                    typeof(frmStockToConsignment).GetMethod("btnUpdate_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(frm, new object[] { frm, EventArgs.Empty });
                // The refusal is reported in a dialog titled "Finalise".
                Assert.Contains(boxes, b => b == "Finalise");
                using (MelvinixDataContext db = new MelvinixDataContext())
                    Assert.False(db.CCVHeaders.Any(x => x.CCVNumber == frm.CCVNum));
            }
        }

        [Fact]
        public void ARetailUsageInvoiceTakesItsVATOutOfThePricesAndALineEditedAfterReopeningReachesTheTotal()
        {
            string item = NewCode("P");
            // A price of 115 including VAT, cost 50, and 10 units on consignment only.
            Exec("INSERT INTO Inventory (PartNumber, Barcode, Description, InventoryType, UnitPrice, LastReceivedCost, TaxType, Active, OnHandQty, ConsOHQty, Units) VALUES ({0}, {0}, {0}, 'GEN', 115.0, 50.0, 'S', 1, 0, 10, 1)", item);
            Exec("INSERT INTO InventoryWarehouse (PartNumber, Warehouse, OnHandQty, ConsOHQty, Active) VALUES ({0}, 'MAIN', 0, 10, 1)", item);
            melvinix.PubClass.PUserName = "admin";
            // Missing app settings fall back to empty strings instead of null.
            melvinix.PubClass.TillName = System.Configuration.ConfigurationManager.AppSettings["Till"] ?? "";
            melvinix.PubClass.CashDrawer = System.Configuration.ConfigurationManager.AppSettings["CashDrawer"] ?? "";
            using (MelvinixDataContext db = new MelvinixDataContext())
                melvinix.PubClass.MyTaxTypes = db.TaxTypes.ToList();
            string cons;
            // The cash customer is vatable retail: its price of 115.00 includes 15.00 VAT.
            using (var frm = new frmCaptureConsUsage { sCustomerNumber = "CASH", IsNewCons = true })
            {
                frm.Show();
                Application.DoEvents();
                // ISL is read from a form field and fed the item code, as a scanned barcode would
                // be, adding one unit.
                Field<UserControls.ctrlItemScanLine>(frm, "ISL").EnterFromExternal(item);
                using (CloseDialogs(new List<string>(), true))
                    Click(frm, "btnSave");
                cons = frm.ConsInvoiceNumber;
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                InvoiceHeaderCon h = db.InvoiceHeaderCons.Single(x => x.ConsInvoiceNumber == cons);
                // 115 inclusive splits into 100 exclusive and 15 VAT.
                Assert.Equal(new[] { 100m, 15m, 115m }, new[] { h.Exclusive, h.VAT, h.Inclusive });
            }
            // Reopened while open, a second unit typed into the line is what Save & Close books.
            using (var frm = new frmCaptureConsUsage { ConsInvoiceNumber = cons, IsNewCons = false })
            {
                frm.Show();
                Application.DoEvents();
                var lines = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(frm, "gridControl1").MainView;
                lines.FocusedRowHandle = 0;
                lines.SetRowCellValue(0, "Quantity", 2d);
                // Commits the grid edit to the row's data so Save & Close sees the quantity of 2.
                lines.UpdateCurrentRow();
                using (CloseDialogs(new List<string>(), true))
                    Click(frm, "btnSaveClose");
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
                Assert.Equal(230m, db.InvoiceHeaderCons.Single(x => x.ConsInvoiceNumber == cons).Inclusive);
        }
    }
}
