/*
 * Each test builds its own supplier, items and documents in a live database, mostly through Exec
 * SQL. It then drives the real screens or calls the static query classes, and checks the resulting
 * rows. Screens that open modal boxes are handled by Answer: a Windows Forms timer ticks on the UI
 * thread inside the modal message loop and answers whatever dialog is open. Click posts each click
 * for later, so a box that a click opens is caught on a following tick. The static Serials field
 * passes serial numbers to Answer and is emptied when they are used. NewOrder saves a purchase
 * order through its screen, and many tests start from such an order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using MelvinixDataLib;
using Xunit;
using static MiraLin.Tests.TestKit;

namespace MiraLin.Tests
{
    /// <summary>
    /// Purchasing and receiving, through the classes the screens call: the CCV and GRV
    /// lists of the filter panels, an IBT brought onto a purchase order, the orders a new GRV can
    /// receive, alias stock inside a document's transaction, and import costs booked on a GRV.
    /// Each test makes its own supplier, items and documents under fresh codes.
    /// </summary>
    public class PurchasingTests
    {
        /// <summary>
        /// The name is always "Supplier " plus the code; the GRV tests compare the supplier name
        /// box with that text.
        /// </summary>
        static string AddSupplier(bool IsBranch = false)
        {
            string supp = NewCode("S");
            Exec("INSERT INTO Supplier (SupplierNumber, SupplierName, IsBranch) VALUES ({0}, {1}, {2})", supp, "Supplier " + supp, IsBranch);
            return supp;
        }

        /// <summary>
        /// Every item costs 10 (LastReceivedCost) and sells at 20 (UnitPrice). Those figures give
        /// the totals checked later: 10 per scanned unit on an order, and 20 on the label screen.
        /// All quantities start at zero, with a single MAIN warehouse row to match PMyDefaultWH.
        /// </summary>
        static string AddItem()
        {
            string item = NewCode("P");
            Exec("INSERT INTO Inventory (PartNumber, Description, Barcode, InventoryGroup, InventoryType, InventoryCategory, OnHandQty, ConsOHQty, OnOrderQty, LastReceivedCost, UnitPrice, WebActive) " +
                 "VALUES ({0}, {1}, {2}, '', 'GEN', '', 0, 0, 0, 10, 20, 0)", item, "Test item " + item, "B" + item);
            Exec("INSERT INTO InventoryWarehouse (PartNumber, Warehouse, OnHandQty, OnOrderQty) VALUES ({0}, 'MAIN', 0, 0)", item);
            return item;
        }

        /// <summary>
        /// Seeds a GRV with one line, outside any order. Inclusive is Total × 1.15 and the unit
        /// price is Total / Qty; for example Qty 3 and Total 30 give price 10 and inclusive 34.5.
        /// DiscountedTotal repeats Total.
        /// </summary>
        static void AddGRV(string GRVNumber, string Supplier, DateTime Date, string Item, double Qty, double Total)
        {
            Exec("INSERT INTO GRVHeader (GRVNumber, SupplierNumber, SupplierName, DeliveryDate, OrderNumber, Exclusive, Inclusive, [User]) VALUES ({0}, {1}, {2}, {3}, '', {4}, {5}, 'test')",
                 GRVNumber, Supplier, "Supplier " + Supplier, Date, Total, Total * 1.15);
            Exec("INSERT INTO GRVLine (GRVNumber, PartNumber, Description, InventoryType, Qty, Price, Total, DiscountedTotal, IsAlias) VALUES ({0}, {1}, 'line', 'GEN', {2}, {3}, {4}, {4}, 0)",
                 GRVNumber, Item, Qty, Total / Qty, Total);
        }

        /// <summary>
        /// Searches all descendants by name and takes the first match. First throws
        /// InvalidOperationException when nothing matches.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control { return (T)parent.Controls.Find(name, true).First(); }

        /// <summary>Answers the dialogs a screen opens while ask runs: message boxes get Yes (or OK), the supplier picker
        /// picks the supplier given. Returns the captions seen.</summary>
        static List<string> Answer(Action ask, string supplier = null, params string[] answers)
        {
            // Queued answers are taken only by boxes that show a No button. Boxes with only OK,
            // and the special forms below, leave the queue untouched.
            Queue<string> next = new Queue<string>(answers);
            List<string> seen = new List<string>();
            // A Windows Forms timer ticks on the UI thread. It therefore keeps firing inside the
            // message loop of a modal dialog that ask opens, while ask itself is still blocked.
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot, because closing or clicking can change
                // Application.OpenForms during the loop.
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only modal forms are answered. The screen under test is shown modelessly, so
                    // it is passed over.
                    if (!open.Modal || open.IsDisposed) continue;
                    // A caption is added each time a tick finds that form open, so the list counts
                    // sightings. A box met on two ticks appears twice.
                    seen.Add(open.Text);
                    // The supplier picker gets the given supplier, and then its select button.
                    // With no supplier given, it falls through to the generic button handling
                    // below.
                    if (open is frmMaintain && supplier != null)
                    {
                        Find<ListBox>(open, "lstSuppliers").SelectedValue = supplier;
                        Click(Find<Button>(open, "btnSelectSupplier"));
                        continue;
                    }
                    // The serial capture gets the serials from Serials once. While Serials is
                    // null, the form is left as it is.
                    if (open is frmGRVSerialNumbers)
                    {
                        var sn = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(open, "gridControl1").MainView;
                        // Serials is cleared straight away, so later ticks that still see this
                        // form do not type the serials a second time.
                        string[] typed = Serials;
                        Serials = null;
                        // Typing is posted for after this tick. Row edits, and any box they raise,
                        // then run outside the tick handler and can be answered by later ticks.
                        if (typed != null) open.BeginInvoke((Action)(() =>
                        {
                            // Extra serials go on the last row: with three serials and two rows,
                            // row 0 gets SN-A, row 1 gets SN-A (the repeat), and row 1 then gets
                            // SN-B.
                            for (int i = 0; i < typed.Length; i++) { int row = Math.Min(i, sn.RowCount - 1); sn.FocusedRowHandle = row; sn.SetRowCellValue(row, "SerialNumber", typed[i]); }
                            Find<Button>(open, "btnSave").PerformClick();
                            Find<Button>(open, "btnClose").PerformClick();
                        }));
                        continue;
                    }
                    // The payable screen is simply saved with whatever it holds.
                    if (open is frmAccountsPayableN)
                    {
                        Click(Find<Button>(open, "btnSave"));
                        continue;
                    }
                    // Buttons inside panels and group boxes are found too.
                    List<Button> buttons = AllButtons(open).ToList();
                    // For example, the answers "Yes","No" first let a save question take Yes and
                    // then the print question take No. With the queue empty, pick stays null.
                    string pick = buttons.Any(b => b.Text.Replace("&", "") == "No") && next.Count > 0 ? next.Dequeue() : null;
                    // The & mnemonics are removed before comparing. With no pick, Yes is preferred
                    // and OK is accepted.
                    Button yes = buttons.FirstOrDefault(b => b.Text.Replace("&", "") == (pick ?? "Yes") || pick == null && b.Text.Replace("&", "") == "OK");
                    // A form with no matching button is closed instead.
                    if (yes != null) Click(yes); else open.Close();
                }
            };
            // Started before ask, because the dialogs that ask opens block until they are
            // answered.
            timer.Start();
            // The finally block stops the timer even when ask throws, so no ticks leak into the
            // next test.
            try { ask(); }
            finally { timer.Stop(); }
            return seen;
        }

        /// <summary>The serial numbers Answer types into the serial capture of a saved GRV, row by row, before its Save.</summary>
        static string[] Serials;

        /// <summary>Clicks once the timer's tick is over, so that a box the click opens is answered too.</summary>
        static void Click(Button b) { b.BeginInvoke((Action)b.PerformClick); }

        /// <summary>
        /// Depth first: a control's own buttons come before those of its nested children.
        /// </summary>
        static IEnumerable<Button> AllButtons(Control c)
        {
            foreach (Control child in c.Controls)
            {
                if (child is Button b) yield return b;
                foreach (Button inner in AllButtons(child)) yield return inner;
            }
        }

        [Fact]
        public void APurchaseOrderIsSavedForThePickedSupplierWithItsScannedLines()
        {
            // The widget is scanned twice, so it must end up as one line rather than two.
            string supp = AddSupplier(), widget = AddItem(), gadget = AddItem();
            string po = NewOrder(supp, widget, gadget, widget);
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                OrderHeader oh = db.OrderHeaders.Single(x => x.OrderNumber == po);
                Assert.Equal(supp, oh.SupplierNumber.Trim());
                // Three scans at a cost of 10 each give 30.
                Assert.Equal(30, oh.Inclusive);
                // Single fails if the two widget scans made two lines. The quantity must be 2.
                Assert.Equal(2, db.OrderLines.Single(x => x.OrderNumber == po && x.PartNumber == widget).Quantity);
                // The order's 2 widgets are counted as on order in Inventory.
                Assert.Equal(2, db.Inventories.Single(x => x.PartNumber == widget).OnOrderQty);
            }
        }

        /// <summary>A purchase order made on its screen as a user does: pick the supplier, scan the items, save.</summary>
        static string NewOrder(string supp, params string[] items)
        {
            // The form reads the user and the default warehouse from these statics. MAIN matches
            // the warehouse row AddItem creates.
            melvinix.PubClass.PUserName = "test";
            melvinix.PubClass.PMyDefaultWH = "MAIN";
            using (var frm = new frmPurchaseOrders { IsNewPO = true })
            {
                frm.Show();
                Button save = Find<Button>(frm, "btnSave");
                // No supplier yet: the order can't be saved.
                Assert.False(save.Enabled);
                // The supplier button opens the picker as a modal dialog. Answer picks supp in it.
                Answer(() => Find<Button>(frm, "btnSupplier").PerformClick(), supp);
                // The screen must be enabled again after the picker closes.
                Assert.True(frm.Enabled);
                Assert.True(save.Enabled);
                // The scan control is the parent of the txtScanLine box. EnterFromExternal feeds
                // it a code as a scan would.
                var scan = (UserControls.ctrlItemScanLine)Find<Control>(frm, "txtScanLine").Parent;
                // each scan is taken in before the next, as at a user's pace
                foreach (string item in items) { scan.EnterFromExternal(item); Application.DoEvents(); }
                // 10 per scanned unit, for example three items give "30.00".
                Assert.Equal((10 * items.Length).ToString("0.00"), Find<Control>(frm, "txtInclusive").Text);
                // Every box raised while saving gets Yes or OK.
                Answer(() => save.PerformClick());
                // The saved number is read from the number box after saving.
                return Find<Control>(frm, "txtPONumber").Text;
            }
        }

        [Fact]
        public void AnOrderIsReceivedOnAGRVAndTheSupplierInvoiceBooked()
        {
            string supp = AddSupplier(), widget = AddItem(), gadget = AddItem();
            // 3 widgets and 1 gadget are ordered, giving two order lines.
            string po = NewOrder(supp, widget, widget, widget, gadget);
            // The GRV is opened on that order, as it would be from outside the GRV screen.
            using (var grv = new frmGRVN { GType = Classes.eNums.GRVType.eGRV, IsFromExternal = true, SelectedPONumber = po })
            {
                grv.Show();
                Application.DoEvents();
                Assert.Equal("Supplier " + supp, Find<Control>(grv, "txtSupName").Text);
                var lines = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(grv, "gcGRVLines").MainView;
                // One grid row for each ordered part.
                Assert.Equal(2, lines.RowCount);
                for (int i = 0; i < lines.RowCount; i++)
                {
                    lines.FocusedRowHandle = i;
                    // Receives 2 of the 3 widgets and the 1 gadget, which is 3 units at 10 = 30.
                    lines.SetRowCellValue(i, "Qty", lines.GetRowCellValue(i, "PartNumber").ToString() == widget ? 2d : 1d);
                    lines.UpdateCurrentRow();
                }
                // No supplier invoice number: not saved.
                Assert.Contains("Confirmation", Answer(() => Find<Button>(grv, "btnSave").PerformClick()));
                // A save that was refused leaves the Save button on view.
                Assert.True(Find<Button>(grv, "btnSave").Visible);
                var invoice = (DevExpress.XtraEditors.TextEdit)Find<Control>(grv, "txtInvoiceNumber");
                invoice.EditValue = "INV-" + po;
                // WriteValue pushes the typed number to the bound data without waiting for the box
                // to lose focus.
                invoice.DataBindings[0].WriteValue();
                // Save: yes; the payable is saved; print the GRV: no.
                Answer(() => Find<Button>(grv, "btnSave").PerformClick(), null, "Yes", "No");
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                GRVHeader h = db.GRVHeaders.Single(x => x.OrderNumber == po && x.SupplierNumber == supp);
                // Inclusive 30 is 2 × 10 + 1 × 10.
                Assert.Equal(30, h.Inclusive);
                AccountsPayable ap = db.AccountsPayables.Single(x => x.GRVNumber == h.GRVNumber && x.SupplierNumber == supp);
                Assert.Equal("INV-" + po, ap.SupInvNo.Trim());
                Assert.Equal(30m, ap.SupInvTotal);
                // The supplier's journal amounts must sum to −30, the payable booked against the
                // supplier's account.
                Assert.Equal(-30d, db.SupplierJournals.Where(x => x.Supplier == supp).Sum(x => x.Amount ?? 0));
                Assert.Equal(2, db.Inventories.Single(x => x.PartNumber == widget).OnHandQty);
                // 3 widgets were ordered and 2 received, so 1 remains on order.
                Assert.Equal(1, db.Inventories.Single(x => x.PartNumber == widget).OnOrderQty);
                Assert.Equal(2, db.OrderLines.Single(x => x.OrderNumber == po && x.PartNumber == widget).GRVQty);
            }
        }

        [Fact]
        public void AConsignmentGRVSavedTwiceOwesNothingKeepsTheTypedInvoiceAndOneJournalEntry()
        {
            string supp = AddSupplier();
            // The header is never inserted into the database. The payable screen is handed this
            // object directly, consignment flag and all.
            var h = new GRVHeader { GRVNumber = NewCode("G"), SupplierNumber = supp, OrderNumber = NewCode("O"), IsConsignment = true, Exclusive = 100, VAT = 15, Inclusive = 115,
                                    DeliveryDate = DateTime.Today, OrderDate = DateTime.Today, SupplierInvDate = DateTime.Today, InvoiceNo = "C1" };
            // The same header is saved twice, with C1 and then C2 typed in. The second save must
            // update the first payable and not add a second one.
            foreach (string typed in new[] { "C1", "C2" })
                using (var frm = new frmAccountsPayableN { GRVH = h, InvoiceDate = DateTime.Today })
                {
                    frm.Show();
                    Find<Control>(frm, "txtInvoiceNo").Text = typed;
                    Find<Button>(frm, "btnSave").PerformClick();
                }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                AccountsPayable ap = db.AccountsPayables.Single(x => x.GRVNumber == h.GRVNumber);
                // A consignment GRV owes nothing, even though its inclusive is 115.
                Assert.Equal(0m, ap.Balance);
                Assert.Equal("C2", ap.SupInvNo.Trim());
                // Saving a second time must not post another journal entry against the GRV.
                Assert.Equal(1, db.SupplierJournals.Count(x => x.Reference == h.GRVNumber));
            }
        }

        [Fact]
        public void AnOrderIsCancelledOnlyWithAReasonAndAnotherClosed()
        {
            string supp = AddSupplier(), item = AddItem();
            string cancel = NewOrder(supp, item, item), close = NewOrder(supp, item);
            // This static switch allows the form to cancel orders.
            melvinix.PubClass.CancelPurchaseOrder = true;
            using (var frm = new frmPurchaseOrders { PONumber = cancel })
            {
                frm.Show();
                // Yes, cancel it: refused, there is no reason.
                Assert.Contains("Purchase Order", Answer(() => Find<Button>(frm, "btnCancel").PerformClick(), null, "Yes"));
                Find<Control>(frm, "txtCancelReason").Text = "Ordered twice";
                // The reason must be typed before the second cancel.
                Answer(() => Find<Button>(frm, "btnCancel").PerformClick(), null, "Yes");
            }
            using (var frm = new frmPurchaseOrders { PONumber = close })
            {
                frm.Show();
                Answer(() => Find<Button>(frm, "btnCloseOrder").PerformClick(), null, "Yes");
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                OrderHeader c = db.OrderHeaders.Single(x => x.OrderNumber == cancel);
                Assert.True(c.Cancelled);
                Assert.Equal("Ordered twice", c.CancelReason.Trim());
                // The cancelled order no longer counts as on order; the closed one is closed and completed.
                Assert.Equal(1, db.Inventories.Single(x => x.PartNumber == item).OnOrderQty);
                OrderHeader d = db.OrderHeaders.Single(x => x.OrderNumber == close);
                Assert.True(d.Closed && d.Completed);
            }
        }

        [Fact]
        public void TheLabelScreenListsTheGRVsItemsWithTheirSellingPrices()
        {
            string supp = AddSupplier(), item = AddItem(), grv = NewCode("GRV");
            AddGRV(grv, supp, DateTime.Today, item, 3, 30);
            using (var frm = new frmPrintGRVLabelsN { GRVNumber = grv })
            {
                frm.Show();
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(frm, "gcPrintLabels").MainView;
                // Polls for up to 5 seconds (100 × 50 ms) while the grid is empty.
                for (int i = 0; i < 100 && view.RowCount == 0; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                Assert.Equal(1, view.RowCount);
                Assert.Equal(item, view.GetRowCellValue(0, "ItemCode").ToString().Trim());
                // 20 is the UnitPrice AddItem gives every item.
                Assert.Equal(20d, Convert.ToDouble(view.GetRowCellValue(0, "SellingPrice")));
                Assert.True(Find<Button>(frm, "btnPrintLabels").Enabled);
            }
        }

        [Fact]
        public void ACreditClaimFromAGRVIsSavedFinalisedAndCancelledWithAReason()
        {
            string supp = AddSupplier(), item = AddItem(), grv = NewCode("GRV");
            AddGRV(grv, supp, DateTime.Today, item, 3, 30);
            // ShortSupply marks the line as one a short-supply claim can take. It is also put in
            // the MAIN warehouse.
            Exec("UPDATE GRVLine SET ShortSupply = 1, BackOrder = 0, Warehouse = 'MAIN' WHERE GRVNumber = {0}", grv);
            // Sets the GRV's consignment, VAT, invoice number and supplier invoice date columns
            // before the claim is made.
            Exec("UPDATE GRVHeader SET IsConsignment = 0, NoVat = 1, InvoiceNo = {1}, SupplierInvDate = DeliveryDate WHERE GRVNumber = {0}", grv, "INV-" + grv);
            melvinix.PubClass.PUserName = "test";
            string ccv;
            // As the GRV's New CCV button opens it: a short-supply claim on this GRV.
            using (var frm = new frmCCVN { CCVNum = "", GRVNum = grv, IsFromSupplier = true, IsFromGRV = true, IsNewCCV = true, CCVTypeString = "Short Supply", SupplierNumber = supp })
            {
                frm.Show();
                var lines = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(frm, "gCCCVline").MainView;
                // The one short-supply line of the GRV is offered.
                Assert.Equal(1, lines.RowCount);
                // Nothing claimed yet: refused.
                Answer(() => Find<Button>(frm, "btnSave").PerformClick());
                // A new data context reads the database afresh. No header may exist after the
                // refused save.
                Assert.Empty(new MelvinixDataContext().CCVHeaders.Where(x => x.GRVNumber == grv));
                lines.FocusedRowHandle = 0;
                // Claims 1 of the 3 received.
                lines.SetRowCellValue(0, "Quantity", 1d);
                lines.UpdateCurrentRow();
                Answer(() => Find<Button>(frm, "btnSave").PerformClick());
                // A freshly saved claim does not offer Finalise.
                Assert.False(Find<Button>(frm, "btnUpdate").Visible);
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                CCVHeader h = db.CCVHeaders.Single(x => x.GRVNumber == grv);
                // A saved claim is closed but not yet processed.
                Assert.True(h.TransactionClosed.Value && !h.Processed);
                ccv = h.CCVNumber;
            }
            // This static switch allows claims to be cancelled on the form.
            melvinix.PubClass.CancelCCV = true;
            // Reopened as the CCV list opens it: Finalise is offered on a saved claim.
            using (var frm = new frmCCVN { CCVNum = ccv, IsNewCCV = false, SupplierNumber = "" })
            {
                frm.Show();
                Button finalise = Find<Button>(frm, "btnUpdate");
                Assert.True(finalise.Visible);
                // No supplier credit note number: not finalised.
                Answer(() => finalise.PerformClick());
                // Still unprocessed after the refused attempt.
                Assert.False(new MelvinixDataContext().CCVHeaders.Single(x => x.CCVNumber == ccv).Processed);
                var credit = (DevExpress.XtraEditors.TextEdit)Find<Control>(frm, "txtSupCreditNumber");
                credit.EditValue = "SCN-" + ccv;
                // WriteValue pushes the credit note number to the bound data before Finalise reads
                // it.
                credit.DataBindings[0].WriteValue();
                Answer(() => finalise.PerformClick());
                Assert.Equal("FINALISED", Find<Control>(frm, "lblStatus").Text);
                // Cancel without a reason in the notes: refused; with one: cancelled.
                Answer(() => Find<Button>(frm, "btnCancel").PerformClick());
                // A cancel is recorded in DISPNotePrinted, which must still be false after the
                // refused attempt.
                Assert.False(new MelvinixDataContext().CCVHeaders.Single(x => x.CCVNumber == ccv).DISPNotePrinted.Value);
                Find<Control>(frm, "txtNotes").Text = "Supplier sent the short item";
                Answer(() => Find<Button>(frm, "btnCancel").PerformClick());
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                CCVHeader h = db.CCVHeaders.Single(x => x.CCVNumber == ccv);
                Assert.True(h.Processed);
                Assert.Equal("SCN-" + ccv, h.SupCreditNoteNo.Trim());
                Assert.True(h.DISPNotePrinted.Value);
                // The line keeps the 1 claimed.
                Assert.Equal(1, db.CCVLines.Single(x => x.CCVNumber == ccv).Quantity);
            }
        }

        [Fact]
        public void TheCCVListShowsOneSuppliersClaimsOfThePeriod()
        {
            string supp = AddSupplier(), other = AddSupplier();
            string inRange = NewCode("CCV"), tooOld = NewCode("CCV"), otherSupp = NewCode("CCV");
            // Three claims are made for supp: one dated yesterday, one 40 days back, and one for a
            // different supplier dated yesterday.
            Exec("INSERT INTO CCVHeader (CCVNumber, SupplierNumber, SupplierName, CCVDate, CCVType, Inclusive, DISPNotePrinted, TransactionClosed, Processed) VALUES ({0}, {1}, 'A', {2}, 'Stock Return', 115, 1, 1, 0)",
                 inRange, supp, DateTime.Today.AddDays(-1));
            Exec("INSERT INTO CCVHeader (CCVNumber, SupplierNumber, SupplierName, CCVDate, Inclusive) VALUES ({0}, {1}, 'A', {2}, 10)", tooOld, supp, DateTime.Today.AddDays(-40));
            Exec("INSERT INTO CCVHeader (CCVNumber, SupplierNumber, SupplierName, CCVDate, Inclusive) VALUES ({0}, {1}, 'B', {2}, 10)", otherSupp, other, DateTime.Today.AddDays(-1));

            // Asks for supp's claims from a week back to tomorrow. The two flags are passed as
            // they stand.
            List<Inventories.CCVFilterItem> list = Inventories.GetCCVFilterData(DateTime.Today.AddDays(-7), DateTime.Today.AddDays(1), true, false, supp);

            // Assert.Single fails unless only the claim inside the period and for this supplier
            // comes back.
            Inventories.CCVFilterItem ccv = Assert.Single(list);
            Assert.Equal(inRange, ccv.CCVNumber.Trim());
            Assert.Equal(115, ccv.Inclusive);
            // As the CCV screen reads it: a printed dispatch note means cancelled.
            Assert.True(ccv.Cancelled);
            Assert.True(ccv.Closed);
            // With the third argument false, both of supp's claims come back (yesterday's and the
            // 40-day-old one), although the period given is today only.
            Assert.Equal(2, Inventories.GetCCVFilterData(DateTime.Today, DateTime.Today, false, false, supp).Count);
        }

        [Fact]
        public void TheGRVReportCountsWhatWasSoldAndReturnedSinceTheGRV()
        {
            string supp = AddSupplier(), item = AddItem(), grv = NewCode("GRV"), inv = NewCode("INV"), oldInv = NewCode("INV"), ccv = NewCode("CCV");
            // 10 units received 5 days ago for 100, a unit cost of 10.
            AddGRV(grv, supp, DateTime.Today.AddDays(-5), item, 10, 100);
            // 4 sold after the GRV, 3 sold before it (not counted), 1 sent back on a CCV against it.
            Exec("INSERT INTO InvoiceHeader (InvoiceNumber, InvoiceDate) VALUES ({0}, {1})", inv, DateTime.Today.AddDays(-2));
            Exec("INSERT INTO InvoiceLine (InvoiceNumber, PartNumber, Quantity, Total, IsAlias) VALUES ({0}, {1}, 4, 80, 0)", inv, item);
            Exec("INSERT INTO InvoiceHeader (InvoiceNumber, InvoiceDate) VALUES ({0}, {1})", oldInv, DateTime.Today.AddDays(-9));
            Exec("INSERT INTO InvoiceLine (InvoiceNumber, PartNumber, Quantity, Total, IsAlias) VALUES ({0}, {1}, 3, 60, 0)", oldInv, item);
            Exec("INSERT INTO CCVHeader (CCVNumber, SupplierNumber, GRVNumber, CCVDate) VALUES ({0}, {1}, {2}, {3})", ccv, supp, grv, DateTime.Today);
            Exec("INSERT INTO CCVLine (CCVNumber, PartNumber, Quantity, Total, IsAlias) VALUES ({0}, {1}, 1, 10, 0)", ccv, item);

            List<Inventories.GRVFilterItem> list = Inventories.GetGRVFilterData(DateTime.Today.AddDays(-7), DateTime.Today, true, false, supp, true, Inventories.GRVFilterOptions.All, false);

            Inventories.GRVFilterItem g = Assert.Single(list);
            Inventories.GRVCalcItem line = Assert.Single(Assert.Single(g.FilterItems).ItemsDetail);
            Assert.Equal(4, line.SalesQty);
            Assert.Equal(1, line.CCVQty);
            // 10 received − 4 sold − 1 returned = 5.
            Assert.Equal(5, line.OnHandQty);
            // 4 sold out of 10 received is 40 percent. With one line, the GRV's total percentage
            // is the same.
            Assert.Equal(40, line.SalesPerc);
            Assert.Equal(40, g.TotalSalesPerc);

            // The returns export keeps the items with stock left, costed at the GRV's unit cost.
            Inventories.GRVExportItem left = Assert.Single(Inventories.GetGRVExportReport(list, false, true));
            Assert.Equal(50, left.TotalReturnCost);
            // Without detail loaded, the export works it out itself.
            List<Inventories.GRVFilterItem> plain = Inventories.GetGRVFilterData(DateTime.Today.AddDays(-7), DateTime.Today, true, false, supp, false, Inventories.GRVFilterOptions.All, false);
            Assert.Equal(4, Assert.Single(Inventories.GetGRVExportReport(plain, false, false)).SalesQty);
        }

        [Fact]
        public void TheBranchOptionSplitsBranchSuppliersFromTheOthers()
        {
            string branch = AddSupplier(true), item = AddItem(), grv = NewCode("GRV");
            AddGRV(grv, branch, DateTime.Today, item, 2, 20);

            // A GRV of a branch supplier is left out by NonBranches and kept by Branches.
            Assert.Empty(Inventories.GetGRVFilterData(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1), true, false, branch, false, Inventories.GRVFilterOptions.NonBranches, false));
            Assert.Single(Inventories.GetGRVFilterData(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1), true, false, branch, false, Inventories.GRVFilterOptions.Branches, false));
            Assert.False(Inventories.IsSupplierAllowIncrementalPayments(branch));
            // The presence of a header row for the supplier is what turns incremental payments on.
            Exec("INSERT INTO SuppIncrementalPaymentsHeader (SupplierNumber) VALUES ({0})", branch);
            Assert.True(Inventories.IsSupplierAllowIncrementalPayments(branch));
        }

        [Fact]
        public void AnIBTIsMatchedToLocalItemsForAPurchaseOrder()
        {
            string item = AddItem(), ibt = NewCode("IBT"), cancelled = NewCode("IBT");
            // This IBT holds one known item and one part that is not in Inventory. A second IBT is
            // marked cancelled.
            Exec("INSERT INTO TransfersIBTHeader (IBTNumber, IBTDate, TransactionCancelled) VALUES ({0}, {1}, 0)", ibt, DateTime.Today);
            Exec("INSERT INTO TransfersIBTLines (IBTNumber, PartNumber, Description, OHTransQty, ConsTransQty, UnitCost, TAX, Warehouse, IsAlias) VALUES ({0}, {1}, 'known', 3, 0, 12.5, 15, 'WHX', 0)", ibt, item);
            Exec("INSERT INTO TransfersIBTLines (IBTNumber, PartNumber, Description, OHTransQty, UnitCost, TAX, Warehouse, IsAlias) VALUES ({0}, 'NOSUCHITEM', 'unknown', 1, 5, 15, 'WHX', 0)", ibt);
            Exec("INSERT INTO TransfersIBTHeader (IBTNumber, IBTDate, TransactionCancelled) VALUES ({0}, {1}, 1)", cancelled, DateTime.Today);

            // The lines are matched against local stock for warehouse MAIN.
            List<Inventories.IBTToPO> lines = SupplierDocuments.frmImportIBT.LoadIBTLines(ibt, "MAIN");

            Assert.Equal(2, lines.Count);
            Assert.True(lines[0].ItemFound);
            Assert.Equal(item, lines[0].LocalItemCode);
            // Qty is the on-hand transferred quantity (3), since the consignment quantity is 0.
            Assert.Equal(3, lines[0].Qty);
            Assert.Equal(12.5, lines[0].Cost);
            // The IBT line says WHX, but the warehouse passed in (MAIN) is what comes back.
            Assert.Equal("MAIN", lines[0].Warehouse);
            // An unknown part is still returned, marked as not found.
            Assert.False(lines[1].ItemFound);
            // A cancelled IBT, and a number that does not exist, both give null rather than an
            // empty list.
            Assert.Null(SupplierDocuments.frmImportIBT.LoadIBTLines(cancelled, "MAIN"));
            Assert.Null(SupplierDocuments.frmImportIBT.LoadIBTLines(NewCode("IBT"), "MAIN"));
        }

        [Fact]
        public void BackOrderLinesTickedGoOnTheOrder()
        {
            var lines = new List<InventoryBackOrderLine>
            {
                new InventoryBackOrderLine { BONumber = "BO1", PartNumber = "P1", Description = "one", RequiredQty = 2 },
                new InventoryBackOrderLine { BONumber = "BO2", PartNumber = "P2", Description = "two", RequiredQty = 3 }
            };
            // Each back-order line becomes a grid row that can be ticked for ordering.
            using (var frm = new frmSupplierBackorderItems { BOLinesNO = lines, SupplierName = "Acme" })
            {
                List<string> boxes = new List<string>();
                // Closes any modal box other than the form itself, and records its caption.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                        if (open != frm && open.Modal) { boxes.Add(open.Text); open.Close(); }
                };
                frm.Show();
                timer.Start();
                // Nothing ticked: the form says so and stays open.
                frm.btnOK.PerformClick();
                Assert.Single(boxes);
                Assert.NotEqual(DialogResult.OK, frm.DialogResult);
                // Ticks only the second row, P2.
                frm.gridBOLines.Rows[1].Cells["colOrder"].Value = true;
                frm.btnOK.PerformClick();
                timer.Stop();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                // Only the ticked line is handed on.
                Assert.Equal("P2", Assert.Single(frm.BOLinesToOrder).PartNumber);
            }
        }

        /// <summary>Answers the prompt windows as a user would: the reason box gets answer (or is cancelled when null), message boxes are closed.</summary>
        static List<string> Answering(Func<string> ask, string answer, out string result)
        {
            List<string> seen = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!open.Modal) continue;
                    seen.Add(open.Text);
                    // The first ComboBox directly on the form is taken to be the reason box. A box
                    // without one is just closed.
                    ComboBox reason = open.Controls.OfType<ComboBox>().FirstOrDefault();
                    if (reason != null && answer != null)
                    {
                        reason.Text = answer;
                        // Setting DialogResult on a modal form closes it, so the prompt returns as
                        // if OK had been pressed.
                        open.DialogResult = DialogResult.OK;
                    }
                    else open.Close();
                }
            };
            timer.Start();
            // ask blocks while its prompt is open. The ticks answer the prompt from inside that
            // modal loop.
            result = ask();
            timer.Stop();
            return seen;
        }

        [Fact]
        public void AnOverReceiveNeedsASupervisorAndAReason()
        {
            string result;
            // The supervisor cancels: not approved, and the user is told why.
            Answering(() => SupervisorPrompt.Ask(null, "Stock at Zero Cost", "The GRV was not approved and not saved."), null, out result);
            Assert.Null(result);
            // A reason picked is handed back; an empty one is refused.
            Answering(() => ReasonPrompt.Ask(null, "Stock at Zero Cost", new[] { "Free stock", "Sample" }, "A reason is needed."), "Sample", out result);
            Assert.Equal("Sample", result);
            // No reason is given: the reason box is closed, and then the box about the missing
            // reason.
            List<string> seen = Answering(() => ReasonPrompt.Ask(null, "Stock at Zero Cost", new[] { "Free stock" }, "A reason is needed."), null, out result);
            Assert.Null(result);
            // Two captions: the reason prompt and the message that follows it.
            Assert.Equal(2, seen.Count);
        }

        [Fact]
        public void ANewGRVOffersOnlyTheOrdersThatCanStillBeReceived()
        {
            string supp = AddSupplier(), open = NewCode("PO"), done = NewCode("PO"), cancelled = NewCode("PO");
            // One open order, one completed and one cancelled, all for the same supplier and date.
            Exec("INSERT INTO OrderHeader (OrderNumber, SupplierNumber, OrderDate, Completed, Cancelled, Inclusive) VALUES ({0}, {1}, {2}, 0, 0, 50)", open, supp, DateTime.Today);
            Exec("INSERT INTO OrderHeader (OrderNumber, SupplierNumber, OrderDate, Completed, Cancelled, Inclusive) VALUES ({0}, {1}, {2}, 1, 0, 50)", done, supp, DateTime.Today);
            Exec("INSERT INTO OrderHeader (OrderNumber, SupplierNumber, OrderDate, Completed, Cancelled, Inclusive) VALUES ({0}, {1}, {2}, 0, 1, 50)", cancelled, supp, DateTime.Today);
            GRV.InsertPOrderHeaderCCV(NewCode("CCV"), supp, "Supplier", 0);     // a saved credit claim

            var orders = UserControls.Other.ctrlGRVPOPick.GetOpenOrders(supp);

            // Only the order that is neither completed nor cancelled is offered. The saved claim
            // does not show up either.
            Assert.Equal(open, Assert.Single(orders).OrderNumber);
        }

        [Fact]
        public void AliasOnOrderMovesOnlyWhenTheOrderCommits()
        {
            string alias = NewCode("AL");
            Exec("INSERT INTO InventoryAlias (Alias, PartNumber, OnOrderQty, OnHandQty, ConsOnHandQty) VALUES ({0}, 'X', 0, 0, 0)", alias);
            // Each read uses a new data context, so it sees only what is committed.
            Func<double> onOrder = () => { using (MelvinixDataContext db = new MelvinixDataContext()) return db.InventoryAlias.Where(x => x.Alias == alias).Select(x => x.OnOrderQty).First(); };

            using (MelvinixDataContext db = new MelvinixDataContext())
                Assert.Throws<InvalidOperationException>(() => SharedTransaction.Run(db, conn =>
                {
                    Inventories.UpdateAliasOnOrder(alias, 3, conn);
                    throw new InvalidOperationException("save failed");
                }));
            // Rolled back: the alias is still at 0.
            Assert.Equal(0, onOrder());

            using (MelvinixDataContext db = new MelvinixDataContext())
                SharedTransaction.Run(db, conn => Inventories.UpdateAliasOnOrder(alias, 3, conn));
            Assert.Equal(3, onOrder());
        }

        [Fact]
        public void ImportCostsAreBookedOnTheAgentsAccountAndMarkTheGRV()
        {
            string supp = AddSupplier(), agent = AddSupplier(), item = AddItem(), grv = NewCode("GRV");
            // The GRV is worth 1000 exclusive.
            AddGRV(grv, supp, DateTime.Today, item, 1, 1000);
            melvinix.PubClass.PUserName = "test";

            // The form is made through the factory the app resolves under AppForms.ImportCost. Its
            // arguments include the GRV number, today's date as text, and the GRV's 1000.
            Form frm = AppForms.Require<AppForms.ImportCostFactory>(AppForms.ImportCost, "Import Cost").Invoke(true, 1, 0, grv, "", DateTime.Today.ToShortDateString(), 1000);
            var costs = (melvinix.frmImportCost)frm;
            List<string> boxes = new List<string>();
            // Closes every modal box other than the cost form, and records its caption.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    if (open != frm && open.Modal)
                    {
                        boxes.Add(open.Text);
                        open.Close();
                    }
            };
            frm.Show();
            DataGridView grid = costs.gridCosts;
            // Saving with nothing entered is refused.
            timer.Start();
            // With no cost lines, Save must raise a box and leave the form open.
            costs.btnSave.PerformClick();
            Application.DoEvents();
            Assert.True(frm.Visible);
            int row = grid.Rows.Add();
            grid.Rows[row].Cells["colSupplier"].Value = agent;
            grid.Rows[row].Cells["colInvNo"].Value = "CLR-1";
            grid.Rows[row].Cells["colInvDate"].Value = DateTime.Today;
            grid.Rows[row].Cells["colDueDate"].Value = DateTime.Today;
            grid.Rows[row].Cells["colExcl"].Value = 200d;
            // The agent's clearing invoice is 200 exclusive plus 30 VAT, which is 230.
            grid.Rows[row].Cells["colVAT"].Value = 30d;
            costs.btnSave.PerformClick();
            timer.Stop();

            // One box for the refused save and one more after the real save.
            Assert.Equal(2, boxes.Count);
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // One payable on the GRV, booked to the agent rather than to the GRV's supplier.
                AccountsPayable ap = Assert.Single(db.AccountsPayables.Where(x => x.GRVNumber == grv));
                Assert.True(ap.IsImportCost);
                Assert.Equal(agent, ap.SupplierNumber.Trim());
                Assert.Equal(230m, ap.SupInvTotal);
                // The agent's journal is 230 in arrears.
                Assert.Equal(-230d, db.SupplierJournals.Where(x => x.Supplier == agent).Sum(x => x.Amount ?? 0));
                // The GRV is marked as having its import costs done.
                Assert.True(db.GRVHeaders.First(x => x.GRVNumber == grv).ImportCostsDone);
            }
        }

        [Fact]
        public void TheSerialsOfAReceivedSerialisedItemAreWrittenAndARepeatRefused()
        {
            string supp = AddSupplier(), item = AddItem();
            Exec("UPDATE Inventory SET Serialised = 1 WHERE PartNumber = {0}", item);
            // 2 units of the serialised item are ordered.
            string po = NewOrder(supp, item, item);
            List<string> seen;
            using (var grv = new frmGRVN { GType = Classes.eNums.GRVType.eGRV, IsFromExternal = true, SelectedPONumber = po })
            {
                grv.Show();
                Application.DoEvents();
                var grid = Find<DevExpress.XtraGrid.GridControl>(grv, "gcGRVLines");
                // The grid is focused first, so moving focus away from it later commits the edited
                // row.
                grid.Focus();
                ((DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView).SetRowCellValue(0, "Qty", 2d);
                var invoice = (DevExpress.XtraEditors.TextEdit)Find<Control>(grv, "txtInvoiceNumber");
                // Leaving the grid for the invoice box saves the line: the totals follow.
                invoice.Focus();
                // The 2 received at 10 each make 20.
                Assert.Equal("20", Find<Control>(grv, "txtInclusive").Text);
                invoice.EditValue = "INV-" + po;
                invoice.DataBindings[0].WriteValue();
                // The second serial first repeats the first (refused with a box), then the two distinct ones.
                Serials = new[] { "SN-A" + po, "SN-A" + po, "SN-B" + po };
                // Save the GRV: yes; save the serials: yes; print the GRV: no.
                seen = Answer(() => Find<Button>(grv, "btnSave").PerformClick(), null, "Yes", "Yes", "No");
            }
            // Answer used up the serials and cleared the field.
            Assert.Null(Serials);
            // Asked to save, the repeat refused, saved.
            Assert.Equal(3, seen.Count(x => x == "Save"));
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                string grvNumber = db.GRVHeaders.Single(x => x.OrderNumber == po).GRVNumber;
                List<string> saved = db.InventorySerialNumbers.Where(x => x.PartNumber == item && x.GRVNumber == grvNumber).Select(x => x.SerialNumber).ToList();
                // The repeated serial was not stored: only the two distinct serials are kept
                // against this GRV.
                Assert.Equal(new[] { "SN-A" + po, "SN-B" + po }, saved.Select(x => x.Trim()).OrderBy(x => x));
            }
        }

        [Fact]
        public void TheGRVListFilteredByASupplierShowsOnlyThatSuppliersGRVs()
        {
            string supp = AddSupplier(), other = AddSupplier(), item = AddItem(), mine = NewCode("GRV");
            // Two GRVs are made on the same day, one for each supplier.
            AddGRV(mine, supp, DateTime.Today, item, 1, 10);
            AddGRV(NewCode("GRV"), other, DateTime.Today, item, 1, 20);
            using (var host = new frmFilterHost("GRVs", new UserControls.Filters.ctrlFilterGRV()))
            {
                host.Show();
                Application.DoEvents();
                // The supplier lookup is set to the first supplier before the list is run.
                Find<DevExpress.XtraEditors.SearchLookUpEdit>(host, "sluSuppliers").EditValue = supp;
                // Unticking All sets the branch option to All.
                Find<DevExpress.XtraEditors.CheckEdit>(host, "chkALL").Checked = false;
                Find<Button>(host, "btnProcessGRV").PerformClick();
                var grid = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(host, "gcGRVList").MainView;
                // Polls for up to 5 seconds while the grid is empty.
                for (int i = 0; i < 100 && grid.RowCount == 0; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                Assert.Equal(1, grid.RowCount);
                // The other supplier's GRV is not in the list.
                Assert.Equal(mine, grid.GetRowCellValue(0, "GRVNumber").ToString());
            }
        }

        [Fact]
        public void TheListWindowsShowEveryFilterControlOfTheirPanelUncovered()
        {
            // Each filter panel is checked in a host window of its own.
            foreach (Control panel in new Control[] { new UserControls.Filters.ctrlFilterGRV(), new UserControls.Filters.crtlFilterPO(), new UserControls.Filters.ctrlFilterCCV() })
                using (var host = new frmFilterHost("List", panel))
                {
                    host.Show();
                    Application.DoEvents();
                    // The panels' bars are every child except the result grid.
                    foreach (Control bar in panel.Controls.Cast<Control>().Where(c => !(c is DevExpress.XtraGrid.GridControl)))
                    {
                        // Visible controls of a bar, leaving out labels.
                        List<Control> shown = bar.Controls.Cast<Control>().Where(c => c.Visible && !(c is DevExpress.XtraEditors.LabelControl)).ToList();
                        foreach (Control c in shown)
                        {
                            // The control's client area, mapped through screen coordinates into
                            // the host's client coordinates, must fit inside the host's client
                            // area.
                            Assert.True(host.ClientRectangle.Contains(host.RectangleToClient(c.RectangleToScreen(c.ClientRectangle))), c.Name + " is cut off");
                            // Bounds are relative to the same parent bar, so any two controls in
                            // shown can be compared directly for overlap.
                            Assert.DoesNotContain(shown, o => o != c && o.Bounds.IntersectsWith(c.Bounds));
                        }
                    }
                }
        }

        [Fact]
        public void AGRVOpenedFromTheListClosesWithClose()
        {
            string supp = AddSupplier(), grv = NewCode("GRV");
            AddGRV(grv, supp, DateTime.Today, AddItem(), 1, 10);
            // A GRV that already exists is opened from the list, with its number and a GType value
            // of 1.
            var frm = new frmGRVN { IsNewGRV = false, GRVNum = grv, GType = (Classes.eNums.GRVType)1 };
            frm.Show();
            Application.DoEvents();
            Assert.Equal("Supplier " + supp, Find<Control>(frm, "txtSupName").Text);
            Find<Button>(frm, "btnClose").PerformClick();
            Application.DoEvents();
            // Close on a modelessly shown form disposes it, so IsDisposed shows that the form
            // really closed.
            Assert.True(frm.IsDisposed);
        }

        [Fact]
        public void TheGRVListTakesTheLastDayACalendarHoldsAsItsToDate()
        {
            string grv = NewCode("GRV");
            AddGRV(grv, AddSupplier(), DateTime.Today, AddItem(), 1, 10);
            using (var host = new frmFilterHost("GRVs", new UserControls.Filters.ctrlFilterGRV()))
            {
                host.Show();
                Application.DoEvents();
                // The latest day a DateTime can hold, taken as the to-date.
                Find<DevExpress.XtraEditors.DateEdit>(host, "deTo").EditValue = new DateTime(9999, 12, 31);
                Find<Button>(host, "btnProcessGRV").PerformClick();
                var grid = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(host, "gcGRVList").MainView;
                // WaitFor is given the print button's visibility as the sign that the list has
                // loaded.
                WaitFor(() => Find<Button>(host, "btnPrint").Visible);
                // Today's GRV must be listed even with that far-off to-date.
                Assert.Contains(grv, Enumerable.Range(0, grid.RowCount).Select(i => grid.GetRowCellValue(i, "GRVNumber").ToString()));
            }
        }

        [Fact]
        public void AScanOnAReopenedOrderRaisesItsTotal()
        {
            string widget = AddItem();
            // One widget at 10 is on the saved order.
            string po = NewOrder(AddSupplier(), widget);
            using (var frm = new frmPurchaseOrders { PONumber = po, BONumber = "", IsFromExternal = true, IsNewPO = false })
            {
                frm.Show();
                Application.DoEvents();
                ((UserControls.ctrlItemScanLine)Find<Control>(frm, "txtScanLine").Parent).EnterFromExternal(widget);
                Application.DoEvents();
                // A second scan on the reopened order adds another 10: 10 + 10 = 20.00.
                Assert.Equal("20.00", Find<Control>(frm, "txtInclusive").Text);
            }
        }

        [Fact]
        public void ANewGRVFromTheMainWindowReceivesTheOrderPickedBesideIt()
        {
            string supp = AddSupplier(), widget = AddItem(), gadget = AddItem();
            string po = NewOrder(supp, widget, gadget, widget);
            using (var main = new frmMain())
            {
                main.Show();
                // Reaches New GRV through the main menu, by the item texts.
                var purchasing = main.MainMenu.Items.OfType<ToolStripMenuItem>().Single(x => x.Text == "Purchasing");
                purchasing.DropDownItems.OfType<ToolStripMenuItem>().Single(x => x.Text == "New GRV").PerformClick();
                // The GRV screen the menu opened is the last frmGRVN among the open forms.
                using (var grv = Application.OpenForms.OfType<frmGRVN>().Last())
                {
                    Application.DoEvents();
                    var pick = Find<DevExpress.XtraEditors.LookUpEdit>(grv, "leSearch");
                    pick.EditValue = supp;
                    // Opening and closing the popup commits the set value, as a pick by the user
                    // would.
                    pick.ShowPopup();
                    pick.ClosePopup();
                    // The supplier picked is the GRV's before any order is chosen (a GRV by scanning takes it).
                    Assert.Equal("Supplier " + supp, Find<Control>(grv, "txtSupName").Text);
                    var orders = Find<DevExpress.XtraEditors.ListBoxControl>(grv, "lstPONumbers");
                    orders.SelectedValue = po;
                    // OnDoubleClick is protected, so reflection raises the list's DoubleClick as a
                    // user's double-click would, with the order selected.
                    typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(orders, new object[] { EventArgs.Empty });
                    var lines = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(grv, "gcGRVLines").MainView;
                    // Both ordered parts are on the GRV. The lists are sorted, so grid order does
                    // not matter.
                    Assert.Equal(new[] { gadget, widget }.OrderBy(x => x), Enumerable.Range(0, lines.RowCount).Select(i => lines.GetRowCellValue(i, "PartNumber").ToString()).OrderBy(x => x));
                    Assert.Equal(po, Find<Control>(grv, "txtOrderNumber").Text.Trim());
                }
            }
        }

        [Fact]
        public void AClaimTurnedFromCustomerRepairToShortSupplyOffersItsGRVs()
        {
            string supp = AddSupplier(), item = AddItem(), grv = NewCode("GRV");
            AddGRV(grv, supp, DateTime.Today, item, 3, 30);
            Exec("UPDATE GRVLine SET ShortSupply = 1 WHERE GRVNumber = {0}", grv);
            melvinix.PubClass.PUserName = "test";
            using (var frm = new frmCCVN { CCVNum = "", IsFromSupplier = true, IsNewCCV = true, SupplierNumber = supp })
            {
                frm.Show();
                var type = Find<DevExpress.XtraEditors.ComboBoxEdit>(frm, "cmbCCVType");
                // The type is set to Customer Repair and then to Short Supply. Each value is
                // committed through its popup.
                foreach (string picked in new[] { "Customer Repair", "Short Supply" })
                {
                    type.EditValue = picked;
                    type.ShowPopup();
                    type.ClosePopup();
                }
                // After the switch to Short Supply, the GRV choice and its label are shown.
                Assert.True(Find<Control>(frm, "cmbGRVNumber").Visible);
                Assert.True(Find<Control>(frm, "lblGRVNumber").Visible);
            }
        }

        [Fact]
        public void ANewGRVFromASupplierTakesEachOfItsAddressLines()
        {
            string supp = AddSupplier();
            // The address lines are given distinct texts, so each one can be told apart on the
            // form.
            Exec("UPDATE Supplier SET Address3 = 'Line three', Address4 = 'Line four' WHERE SupplierNumber = {0}", supp);
            using (var grv = new frmGRVN { IsNewGRV = true, IsFromExt = true, IsFromSupplier = true, SupplierNumber = supp, GRVNum = "", GType = Classes.eNums.GRVType.New })
            {
                grv.Show();
                // The third and fourth address lines must each land in their own box.
                Assert.Equal(new[] { "Line three", "Line four" }, new[] { Find<Control>(grv, "txtAdd3").Text, Find<Control>(grv, "txtAdd4").Text });
            }
        }

        [Fact]
        public void OnANewGRVTheOrderedLineRefusesItsDeleteButtonAndAScannedLineOffersIt()
        {
            string supp = AddSupplier(), ordered = AddItem(), scanned = AddItem(), last = AddItem();
            // One ordered line; a second part is scanned in on the GRV.
            string po = NewOrder(supp, ordered);
            using (var grv = new frmGRVN { GType = Classes.eNums.GRVType.New, IsFromExternal = true, SelectedPONumber = po })
            {
                grv.Show();
                var scan = (UserControls.ctrlItemScanLine)Find<Control>(grv, "txtScanLine").Parent;
                scan.EnterFromExternal(scanned);
                Application.DoEvents();
                var lines = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(grv, "gcGRVLines").MainView;
                // The ordered line comes first and the scanned line after it.
                Assert.Equal(new[] { ordered, scanned }, new[] { lines.GetRowCellValue(0, "PartNumber"), lines.GetRowCellValue(1, "PartNumber") });
                lines.FocusedColumn = lines.Columns["colDelete"];
                lines.FocusedRowHandle = 0;
                lines.ShowEditor();
                // On the ordered line, the delete column gives no editor.
                Assert.Null(lines.ActiveEditor);
                lines.FocusedRowHandle = 1;
                // A line scanned next becomes the current line; the scanned line clicked on is the one deleted.
                scan.EnterFromExternal(last);
                Application.DoEvents();
                lines.FocusedRowHandle = 1;
                lines.ShowEditor();
                Application.DoEvents();
                // On the scanned line, the delete cell opens a button editor.
                var delete = (DevExpress.XtraEditors.ButtonEdit)lines.ActiveEditor;
                Assert.True(delete.Properties.Enabled);
                // Presses the editor's first button. The confirmation gets Yes.
                Answer(() => delete.PerformClick(delete.Properties.Buttons[0]), null, "Yes");
                // Rows were ordered, scanned and last. Row 1, the scanned line, is the one
                // removed.
                Assert.Equal(new[] { ordered, last }, new[] { lines.GetRowCellValue(0, "PartNumber"), lines.GetRowCellValue(1, "PartNumber") });
            }
        }

        [Fact]
        public void MoreReceivedThanOrderedCompletesTheOrderLine()
        {
            string supp = AddSupplier(), widget = AddItem();
            // Only 1 widget is ordered.
            string po = NewOrder(supp, widget);
            using (var grv = new frmGRVN { GType = Classes.eNums.GRVType.eGRV, IsFromExternal = true, SelectedPONumber = po })
            {
                grv.Show();
                Application.DoEvents();
                var lines = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(grv, "gcGRVLines").MainView;
                lines.FocusedRowHandle = 0;
                // More than ordered: continue (yes).
                Assert.Contains("Confirmation", Answer(() => { lines.SetRowCellValue(0, "Qty", 2d); lines.UpdateCurrentRow(); }));
                var invoice = (DevExpress.XtraEditors.TextEdit)Find<Control>(grv, "txtInvoiceNumber");
                invoice.EditValue = "INV-" + po;
                invoice.DataBindings[0].WriteValue();
                // Save: yes; print the GRV: no.
                Answer(() => Find<Button>(grv, "btnSave").PerformClick(), null, "Yes", "No");
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
                Assert.True(db.OrderLines.Single(x => x.OrderNumber == po && x.PartNumber == widget).GRVComplete);
        }

        [Fact]
        public void TwoGRVLinesOfOnePartOverWhatIsStillOutstandingAreReportedTogether()
        {
            string supp = AddSupplier(), widget = AddItem();
            // The first order line is for 2 widgets.
            string po = NewOrder(supp, widget, widget);
            // A second line of the same part, for 2, is added directly, bringing the order to 4
            // widgets.
            Exec("INSERT INTO OrderLine (OrderNumber, PartNumber, Description, Quantity, GRVQty, BOQty, Price, Warehouse, InventoryType, IsAlias) VALUES ({0}, {1}, 'second', 2, 0, 0, 10, 'MAIN', 'GEN', 0)", po, widget);
            List<string> seen;
            using (var grv = new frmGRVN { GType = Classes.eNums.GRVType.eGRV, IsFromExternal = true, SelectedPONumber = po })
            {
                grv.Show();
                Application.DoEvents();
                // Another GRV receives the second line's 2 meanwhile: 2 of the 4 are still outstanding.
                Exec("UPDATE OrderLine SET GRVQty = 2 WHERE OrderNumber = {0} AND Description = 'second'", po);
                var lines = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(grv, "gcGRVLines").MainView;
                // Two rows, one per order line, although both are the same part.
                Assert.Equal(2, lines.RowCount);
                for (int i = 0; i < lines.RowCount; i++)
                {
                    lines.FocusedRowHandle = i;
                    // 2 on the first line and 1 on the second: 3 received, where only 2 are
                    // outstanding.
                    lines.SetRowCellValue(i, "Qty", i == 0 ? 2d : 1d);
                    lines.UpdateCurrentRow();
                }
                var invoice = (DevExpress.XtraEditors.TextEdit)Find<Control>(grv, "txtInvoiceNumber");
                invoice.EditValue = "INV-" + po;
                invoice.DataBindings[0].WriteValue();
                // Save: yes; save anyway: no (or print the GRV: no).
                seen = Answer(() => Find<Button>(grv, "btnSave").PerformClick(), null, "Yes", "No");
            }
            // Both lines of the part are reported together, in one "Already Received" box.
            Assert.Contains("Already Received", seen);
            using (MelvinixDataContext db = new MelvinixDataContext())
                Assert.False(db.GRVHeaders.Any(x => x.OrderNumber == po));
        }

        [Fact]
        public void LabelsPrintedAfterAPriceIsRaisedInTheGridRemindToUpdateIt()
        {
            string supp = AddSupplier(), item = AddItem(), grv = NewCode("GRV");
            AddGRV(grv, supp, DateTime.Today, item, 3, 30);
            using (var frm = new frmPrintGRVLabelsN { GRVNumber = grv })
            {
                frm.Show();
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(frm, "gcPrintLabels").MainView;
                // Waits until the row is loaded and the print button is enabled.
                WaitFor(() => view.RowCount == 1 && Find<Button>(frm, "btnPrintLabels").Enabled);
                // Raises the selling price from 20 to 25 in the grid.
                view.SetRowCellValue(0, "SellingPrice", 25d);
                // Clears the selection, so no row is ticked for printing.
                view.ClearSelection();
                // Print: yes; no row is ticked, so nothing is printed after the reminder.
                Assert.Contains("Selling Price Changed", Answer(() => Find<Button>(frm, "btnPrintLabels").PerformClick()));
            }
        }

        [Fact]
        public void TheBackOrderedQuantityTakenOnAScanGoesOnTheOrderLine()
        {
            // A fresh back-order number, which is only inserted once the supplier has been picked.
            string supp = AddSupplier(), widget = AddItem(), bo = NewCode("BO");
            melvinix.PubClass.PUserName = "test";
            melvinix.PubClass.PMyDefaultWH = "MAIN";
            using (var frm = new frmPurchaseOrders { IsNewPO = true })
            {
                frm.Show();
                Answer(() => Find<Button>(frm, "btnSupplier").PerformClick(), supp);
                // A customer's back order of 3 for this supplier, open when the item is scanned.
                Exec("INSERT INTO InventoryBackOrder (BONumber, BODate, CustomerName, Cancelled) VALUES ({0}, {1}, 'Customer', 0)", bo, DateTime.Today);
                // The line asks for 3 of the widget from this supplier. 'NA' is the alias column's
                // value.
                Exec("INSERT INTO InventoryBackOrderLine (BONumber, PartNumber, Description, RequiredQty, SupplierID, AliasItemcode, IsAlias) VALUES ({0}, {1}, 'line', 3, {2}, 'NA', 0)", bo, widget, supp);
                var scan = (UserControls.ctrlItemScanLine)Find<Control>(frm, "txtScanLine").Parent;
                // Yes: the back-ordered quantity is added to the scanned one.
                Answer(() => { scan.EnterFromExternal(widget); Application.DoEvents(); });
                // 1 scanned + 3 back-ordered = 4 units at 10 = 40.00.
                Assert.Equal("40.00", Find<Control>(frm, "txtInclusive").Text);
                Answer(() => Find<Button>(frm, "btnSave").PerformClick());
                string po = Find<Control>(frm, "txtPONumber").Text;
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // The order line holds the 4.
                    Assert.Equal(4, db.OrderLines.Single(x => x.OrderNumber == po && x.PartNumber == widget).Quantity);
                    // The back-order line is marked as ordered.
                    Assert.True(db.InventoryBackOrderLines.Single(x => x.BONumber == bo).Ordered);
                }
            }
        }

        [Fact]
        public void ALineDeletedFromAnOrderIsTakenOffItsTotals()
        {
            string supp = AddSupplier(), widget = AddItem(), gadget = AddItem();
            melvinix.PubClass.PUserName = "test";
            melvinix.PubClass.PMyDefaultWH = "MAIN";
            using (var frm = new frmPurchaseOrders { IsNewPO = true })
            {
                frm.Show();
                Answer(() => Find<Button>(frm, "btnSupplier").PerformClick(), supp);
                var scan = (UserControls.ctrlItemScanLine)Find<Control>(frm, "txtScanLine").Parent;
                foreach (string item in new[] { widget, gadget }) { scan.EnterFromExternal(item); Application.DoEvents(); }
                // Two items at 10 each make 20.00.
                Assert.Equal("20.00", Find<Control>(frm, "txtInclusive").Text);
                var lines = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(frm, "gridControl1").MainView;
                // Focuses the second row, the gadget, in the delete column, and opens its editor.
                lines.FocusedRowHandle = 1;
                lines.FocusedColumn = lines.Columns["colDelete"];
                lines.ShowEditor();
                var delete = (DevExpress.XtraEditors.ButtonEdit)lines.ActiveEditor;
                // Presses the delete button. The confirmation gets Yes.
                Answer(() => delete.PerformClick(delete.Properties.Buttons[0]));
                Assert.Equal(1, lines.RowCount);
                // Only the widget's 10 is left in the total.
                Assert.Equal("10.00", Find<Control>(frm, "txtInclusive").Text);
            }
        }
    }
}
