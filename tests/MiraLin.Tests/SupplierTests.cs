/*
 * Tests the supplier side in two ways. One is the static methods on the supplier forms that save
 * invoices, journals, debit notes and terms, list consignments, and read usage reports and price
 * lists. The other is the supplier controls hosted on a plain Form and driven through their named
 * child controls. AddSupplier and AddItem write rows straight into the tables under codes from
 * NewCode, and Ledger reads a supplier's journal rows back. The static save methods return null on
 * success and a non-null value when they refuse. Tests that switch PubClass flags such as
 * AllowAccountJournals or IsSupervisor keep the old value and set it back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelvinixDataLib;
using MiraLin.Classes;
using MiraLin.SupplierDocuments;
using Xunit;
using static MiraLin.Tests.TestKit;

namespace MiraLin.Tests
{
    /// <summary>
    /// Suppliers, through the classes the supplier screens call: capture a supplier
    /// invoice, a journal and a debit note on the supplier's ledger, update the terms and
    /// discounts supplier payments uses, list consignment lines, import a usage report and update
    /// costs from a price list. Each test makes its own supplier and items under fresh codes.
    /// </summary>
    public class SupplierTests
    {
        /// <summary>
        /// Creates a supplier that is not VAT registered unless asked, marked non-stock, on 30
        /// payment and 7 settlement terms, with all five ageing buckets at zero.
        /// </summary>
        static string AddSupplier(bool Vatable = false)
        {
            string supp = NewCode("S");
            Exec("INSERT INTO Supplier (SupplierNumber, SupplierName, Vatable, NonStockSupplier, PaymentTerms, SettlementTerms, Ageing01, Ageing02, Ageing03, Ageing04, Ageing05) VALUES ({0}, {1}, {2}, 1, 30, 7, 0, 0, 0, 0, 0)",
                 supp, "Supplier " + supp, Vatable);
            return supp;
        }

        /// <summary>
        /// Creates a general item with no stock, a last received cost of 10, the given standard
        /// cost and a unit price of 20. Unlike the stock transfer helper, it writes no
        /// InventoryWarehouse row.
        /// </summary>
        static string AddItem(double StandardCost = 10)
        {
            string item = NewCode("P");
            Exec("INSERT INTO Inventory (PartNumber, Description, Barcode, InventoryGroup, InventoryType, InventoryCategory, OnHandQty, ConsOHQty, OnOrderQty, LastReceivedCost, StandardCost, UnitPrice, WebActive) " +
                 "VALUES ({0}, {1}, {2}, '', 'GEN', '', 0, 0, 0, 10, {3}, 20, 0)", item, "Test item " + item, "B" + item, StandardCost);
            return item;
        }

        /// <summary>
        /// Each call reads through a new context, so it sees what the code under test has saved. ID
        /// order gives the stable sequence that positional checks such as Last rely on.
        /// </summary>
        static List<SupplierJournal> Ledger(string Supplier)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
                return db.SupplierJournals.Where(x => x.Supplier == Supplier).OrderBy(x => x.ID).ToList();
        }

        [Fact]
        public void ACapturedSupplierInvoiceIsStoredBookedAndPostedForTheSameAmount()
        {
            string supp = AddSupplier();
            string invNo = NewCode("SI");
            var lines = new List<SupplierInvoiceLine>
            {
                new SupplierInvoiceLine { Description = "Cleaning", Quantity = 2, UnitCost = 50 },
                new SupplierInvoiceLine { Description = "Parts", Quantity = 1, UnitCost = 100 }
            };
            // The header carries no totals; SaveInvoice works them out from the lines and the 15
            // rate: 2 × 50 + 1 × 100 = 200 exclusive, 30 VAT, 230 inclusive.
            var header = new SupplierInvoiceHeader { SupplierNumber = supp, SupplierInvoiceNumber = invNo, Reference = "March" };

            // On success the invoice is stored as header and lines, opened as an unpaid payable
            // for the inclusive amount, and posted to the ledger.
            Assert.Null(frmCaptureSupplierInvoice.SaveInvoice(header, lines, 15, DateTime.Today));

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                SupplierInvoiceHeader h = db.SupplierInvoiceHeaders.Single(x => x.SupplierNumber == supp);
                Assert.Equal(200, h.Exclusive);
                Assert.Equal(30, h.VAT);
                Assert.Equal(230, h.Inclusive);
                Assert.Equal(2, db.SupplierInvoiceLines.Count(x => x.SupplierInvoiceNumber == invNo && x.SupplierNumber == supp));
                AccountsPayable ap = db.AccountsPayables.Single(x => x.SupplierNumber == supp);
                Assert.Equal(invNo, ap.SupInvNo);
                Assert.Equal(230m, ap.Balance);
                Assert.False(ap.PaidInFull);
            }
            SupplierJournal j = Assert.Single(Ledger(supp));
            Assert.Equal(frmCaptureSupplierInvoice.JournalDescription, j.JournalDesc);
            // The invoice posts as a credit, so the ledger amount is the inclusive 230 with a
            // negative sign.
            Assert.Equal(-230, j.Amount);

            // The same number again, and an empty number, are refused and write nothing.
            Assert.NotNull(frmCaptureSupplierInvoice.SaveInvoice(new SupplierInvoiceHeader { SupplierNumber = supp, SupplierInvoiceNumber = invNo }, lines, 15, DateTime.Today));
            // A number of a single space counts as empty.
            Assert.NotNull(frmCaptureSupplierInvoice.SaveInvoice(new SupplierInvoiceHeader { SupplierNumber = supp, SupplierInvoiceNumber = " " }, lines, 15, DateTime.Today));
            Assert.Single(Ledger(supp));
        }

        [Fact]
        public void AJournalNeedsTheRightAndPostsDebitsPositiveAndCreditsNegative()
        {
            string supp = AddSupplier();
            bool right = melvinix.PubClass.AllowAccountJournals;
            try
            {
                // Without the journal right, PostJournal refuses and the ledger stays empty.
                melvinix.PubClass.AllowAccountJournals = false;
                Assert.NotNull(frmSupplierJournal.PostJournal(supp, "Supplier Discount", 10, 15, "J1", "", DateTime.Today));
                Assert.Empty(Ledger(supp));

                melvinix.PubClass.AllowAccountJournals = true;
                // A zero amount is refused even with the right.
                Assert.NotNull(frmSupplierJournal.PostJournal(supp, "Supplier Discount", 0, 15, "J1", "", DateTime.Today));
                // A supplier discount of 10 posts as +10, with no VAT added despite the 15 rate.
                // The exclusive credit adjustment of 100 gains 15 percent and posts as -115.
                Assert.Null(frmSupplierJournal.PostJournal(supp, "Supplier Discount", 10, 15, "J1", "settled early", DateTime.Today));
                Assert.Null(frmSupplierJournal.PostJournal(supp, "Credit Adjustment Exclusive", 100, 15, "J2", "", DateTime.Today));

                List<SupplierJournal> ledger = Ledger(supp);
                Assert.Equal(new double?[] { 10, -115 }, ledger.Select(x => x.Amount).ToArray());
                // The running balance after both is 10 - 115 = -105.
                Assert.Equal(-105, ledger.Last().AccBalance);
            }
            finally
            {
                // The right is put back in finally, so later tests see the value they started
                // with.
                melvinix.PubClass.AllowAccountJournals = right;
            }
        }

        [Fact]
        public void ADebitNoteLowersWhatIsOwed()
        {
            string supp = AddSupplier();
            string dn = NewCode("DN");
            // A zero amount at a zero rate is refused, which leaves the number free for the next
            // call.
            Assert.NotNull(frmSupplierDebitNote.SaveDebitNote(new SupplierDebitNoteHeader { SupplierNumber = supp, DebitNoteNumber = dn }, 0, 0, DateTime.Today));
            Assert.Null(frmSupplierDebitNote.SaveDebitNote(new SupplierDebitNoteHeader { SupplierNumber = supp, DebitNoteNumber = dn }, 100, 15, DateTime.Today));

            SupplierJournal j = Assert.Single(Ledger(supp));
            // 100 at 15 posts as a positive 115, the opposite sign to an invoice, with the debit
            // note number as its reference.
            Assert.Equal(115, j.Amount);
            Assert.Equal(dn, j.Reference);
        }

        [Fact]
        public void UpdatedTermsAndDiscountsAreStoredOnTheSupplier()
        {
            string supp = AddSupplier();
            // The first call, with a trade discount of 120, is refused. The second stores 60 and
            // 10 for the terms, 5 as the trade discount and 2.5 as the COD discount.
            Assert.NotNull(frmUpdateSupplierTDs.UpdateTerms(supp, 30, 7, 120, 0));
            Assert.Null(frmUpdateSupplierTDs.UpdateTerms(supp, 60, 10, 5, 2.5));
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Supplier s = db.Suppliers.Single(x => x.SupplierNumber == supp);
                Assert.Equal(60, s.PaymentTerms);
                Assert.Equal(10, s.SettlementTerms);
                Assert.Equal(5, s.TradeDiscount);
                Assert.Equal(2.5, s.CODDiscount);
            }
        }

        [Fact]
        public void TheConsignmentListShowsOneItemsLinesOfOneKindSinceTheDate()
        {
            // Three consignment lines are seeded: a GRV for item, a GRV for the other item and a
            // supplier invoice for item. Filtering on supplier, item and GRV leaves G1.
            string supp = AddSupplier(), item = AddItem(), other = AddItem();
            Consignment.InsertConsignments("G1", Consignment.DocType.GRV, item, 3, 10, 30, "", supp, "MAIN", 30, "", false, "", "", "");
            Consignment.InsertConsignments("G2", Consignment.DocType.GRV, other, 1, 10, 10, "", supp, "MAIN", 10, "", false, "", "", "");
            Consignment.InsertConsignments("SI1", Consignment.DocType.SupplierInvoice, item, 1, 10, 10, "", supp, "MAIN", 10, "", false, "", "", "");

            var list = frmConsignmentList.GetList(supp, item, Consignment.DocType.GRV, DateTime.Today.AddDays(-1));

            ConsignmentTable line = Assert.Single(list);
            Assert.Equal("G1", line.DocumentNo);
            // The date is a lower bound: from yesterday today's lines are in, and from tomorrow
            // none are.
            Assert.Empty(frmConsignmentList.GetList(supp, item, Consignment.DocType.GRV, DateTime.Today.AddDays(1)));
        }

        [Fact]
        public void AUsageReportBecomesInvoiceLinesAndUnknownItemsAreLeftOut()
        {
            string item = AddItem();
            // The report is XML with one Line element per usage. The first and third lines name
            // the test item and the second names an unknown code.
            string file = Path.Combine(Path.GetTempPath(), NewCode("usage") + ".xml");
            File.WriteAllText(file, "<Usage><Line><ItemCode>" + item + "</ItemCode><Qty>3</Qty></Line>" +
                                    "<Line><ItemCode>NOSUCHITEM</ItemCode><Qty>1</Qty></Line>" +
                                    "<Line><ItemCode>" + item + "</ItemCode><Qty>2</Qty><UnitPrice>18.5</UnitPrice></Line></Usage>");
            try
            {
                var problems = new List<string>();
                var lines = CustomerForms.frmImportUsageReport.ReadUsageReport(file, "CI1", problems);

                // The unknown line is dropped, leaving 2. The first line has no price and totals 3
                // × 20 = 60, matching the item's unit price; the third has its own 18.5, so 2 ×
                // 18.5 = 37.
                Assert.Equal(2, lines.Count);
                Assert.Equal(60, lines[0].Total);
                Assert.Equal(37, lines[1].Total);
                // Every kept line carries the consignment invoice number passed in, and the
                // dropped code is reported in problems.
                Assert.All(lines, l => Assert.Equal("CI1", l.ConsInvoiceNumber));
                Assert.Contains(problems, p => p.Contains("NOSUCHITEM"));
            }
            finally
            {
                // The temp file is removed in finally, even when an assertion fails.
                File.Delete(file);
            }
        }

        [Fact]
        public void APriceListUpdatesTheCostOfTheItemsFound()
        {
            string item = AddItem(10);
            string file = Path.Combine(Path.GetTempPath(), NewCode("prices") + ".csv");
            // A header row plus two data rows: the test item at 12.40 and a code that does not
            // exist.
            File.WriteAllLines(file, new[] { "Code,Cost", item + ",12.40", "NOSUCHITEM,5" });
            try
            {
                var lines = frmSupplierPriceListsUpdate.ReadPriceList(file);
                // The header is not read as a line. The first line shows the item's current
                // standard cost of 10, and the unknown code is marked not found.
                Assert.Equal(2, lines.Count);
                Assert.Equal(10, lines[0].CurrentCost);
                Assert.False(lines[1].Found);

                // ApplyPriceList returns 1 for the single found line, and the item's standard cost
                // becomes 12.4.
                Assert.Equal(1, frmSupplierPriceListsUpdate.ApplyPriceList(lines));
                using (MelvinixDataContext db = new MelvinixDataContext())
                    Assert.Equal(12.4, db.GetTable<Inventory>().Single(x => x.PartNumber == item).StandardCost);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ANewSupplierIsNumberedFromThePoolAndSaved()
        {
            var boxes = new List<string>();
            using (CloseDialogs(boxes, true))
            using (var host = new Form())
            {
                var profile = new ctrlSupplierDetail { Dock = DockStyle.Fill };
                host.Controls.Add(profile);
                host.Show();
                // As from the list: a supplier is showing when Add Supplier is pressed.
                string shown = AddSupplier();
                profile.LoadSupplier(shown);
                // AddNewSupplier puts the control into new-supplier mode with a cleared name and a
                // number in NewSuppNumber.
                profile.AddNewSupplier();
                Assert.True(profile.IsNewSupp);
                Assert.Equal("", Find<DevExpress.XtraEditors.TextEdit>(profile, "txtSupplierName").Text);
                string number = profile.NewSuppNumber;
                Find<DevExpress.XtraEditors.TextEdit>(profile, "txtSupplierName").Text = "New Supplier " + number;
                // Saving records no dialog, marks the supplier saved and leaves new mode. The name
                // is written under the new number, while the supplier shown before keeps its name.
                profile.btnSave.PerformClick();

                Assert.Empty(boxes);
                Assert.True(profile.NewSuppSaved);
                Assert.False(profile.IsNewSupp);
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    Assert.Equal("New Supplier " + number, db.Suppliers.Single(x => x.SupplierNumber == number).SupplierName);
                    Assert.Equal("Supplier " + shown, db.Suppliers.Single(x => x.SupplierNumber == shown).SupplierName);
                }
            }
        }

        [Fact]
        public void ATradeDiscountIsStoredAndOneThatDoesNotParseLeavesTheStoredOne()
        {
            string supp = AddSupplier();
            // Trade discount starts at 0, so the stored 5 can only come from the first update.
            Exec("UPDATE Supplier SET TradeDiscount = 0 WHERE SupplierNumber = {0}", supp);
            using (var host = new Form())
            {
                var profile = new ctrlSupplierDetail { Dock = DockStyle.Fill };
                host.Controls.Add(profile);
                host.Show();
                profile.LoadSupplier(supp);
                Find<DevExpress.XtraEditors.TextEdit>(profile, "txtTradeDiscount").Text = "5";
                // The first update stores both the trade discount and the credit limit.
                Find<DevExpress.XtraEditors.TextEdit>(profile, "txtCreditLimit").Text = "1000";
                Find<DevExpress.XtraEditors.SimpleButton>(profile, "btnUpdate").PerformClick();
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    Supplier s = db.Suppliers.Single(x => x.SupplierNumber == supp);
                    Assert.Equal(5, s.TradeDiscount);
                    Assert.Equal(1000, s.CreditLimit);
                }
                // 5V does not parse. The second update still saves the new name but keeps the
                // trade discount at 5.
                Find<DevExpress.XtraEditors.TextEdit>(profile, "txtTradeDiscount").Text = "5V";
                Find<DevExpress.XtraEditors.TextEdit>(profile, "txtSupplierName").Text = "Renamed " + supp;
                Find<DevExpress.XtraEditors.SimpleButton>(profile, "btnUpdate").PerformClick();
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Supplier s = db.Suppliers.Single(x => x.SupplierNumber == supp);
                Assert.Equal("Renamed " + supp, s.SupplierName);
                Assert.Equal(5, s.TradeDiscount);
            }
        }

        [Fact]
        public void TheSupplierProfileShowsTheSupplierAndItsAgeing()
        {
            string supp = AddSupplier();
            // Ageing01 100 plus Ageing02 50 gives the total ageing of 150, shown as currency. One
            // purchase order and one GRV, each for 115, feed the history grids.
            Exec("UPDATE Supplier SET Address1 = 'Main Road', Ageing01 = 100, Ageing02 = 50, Ageing03 = 0, Ageing04 = 0, Ageing05 = 0 WHERE SupplierNumber = {0}", supp);
            Exec("INSERT INTO OrderHeader (OrderNumber, SupplierNumber, OrderDate, Inclusive, [User]) VALUES ({0}, {1}, GETDATE(), 115, 'admin')", "PO" + supp, supp);
            Exec("INSERT INTO GRVHeader (GRVNumber, OrderNumber, SupplierNumber, DeliveryDate, Inclusive, [User]) VALUES ({0}, {1}, {2}, GETDATE(), 115, 'admin')", "GRV" + supp, "PO" + supp, supp);
            using (var host = new Form())
            {
                var profile = new ctrlSupplierDetail { Dock = DockStyle.Fill };
                host.Controls.Add(profile);
                host.Show();
                profile.LoadSupplier(supp);
                Application.DoEvents();

                Assert.Equal("Supplier " + supp, Find<DevExpress.XtraEditors.TextEdit>(profile, "txtSupplierName").Text);
                Assert.Equal("Main Road", Find<DevExpress.XtraEditors.TextEdit>(profile, "txtAddress1").Text);
                Assert.Equal(150.ToString("c2"), Find<DevExpress.XtraEditors.TextEdit>(profile, "txtTotalAgeing").Text);
                Assert.False(profile.IsNewSupp);

                // Every tab of the profile opens on this supplier.
                var tabs = Find<DevExpress.XtraTab.XtraTabControl>(profile, "xtbSupplier");
                // Each tab page is selected in turn, with messages pumped, so each tab's loading
                // runs for this supplier.
                foreach (DevExpress.XtraTab.XtraTabPage page in tabs.TabPages)
                {
                    tabs.SelectedTabPage = page;
                    Application.DoEvents();
                }
                var history = Find<DevExpress.XtraEditors.RadioGroup>(profile, "rGroupHistory");
                // Each of the eight history options must put at least one control in pnlHistory.
                for (int i = 0; i < 8; i++)
                {
                    history.SelectedIndex = i;
                    Application.DoEvents();
                    Assert.NotEmpty(Find<DevExpress.XtraEditors.PanelControl>(profile, "pnlHistory").Controls.Cast<Control>());
                }
                // The PO and GRV tabs list the supplier's documents with their totals.
                history.SelectedIndex = 0;
                // Option 0 shows the purchase order grid with the seeded order's total and user;
                // option 1 shows the GRV grid with the seeded GRV.
                Application.DoEvents();
                var po = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(profile, "dgSuppHistPO").MainView;
                Assert.Equal(1, po.RowCount);
                Assert.Equal(115.0, po.GetRowCellValue(0, "Inclusive"));
                Assert.Equal("admin", po.GetRowCellValue(0, "User"));
                history.SelectedIndex = 1;
                Application.DoEvents();
                var grv = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(profile, "gridCHistoryGRV").MainView;
                Assert.Equal("GRV" + supp, grv.GetRowCellValue(0, "GRVNumber"));
            }
        }

        [Fact]
        public void SupplierPaymentsListsTheUnpaidInvoicesAndTotalsTheSelection()
        {
            string supp = AddSupplier();
            var lines = new List<SupplierInvoiceLine> { new SupplierInvoiceLine { Description = "Service", Quantity = 1, UnitCost = 200 } };
            // A 200 invoice at a zero rate gives one unpaid payable of 200.
            Assert.Null(frmCaptureSupplierInvoice.SaveInvoice(new SupplierInvoiceHeader { SupplierNumber = supp, SupplierInvoiceNumber = NewCode("SI") }, lines, 0, DateTime.Today));
            using (var host = new Form())
            {
                var payments = new ctrlSupplierPayments { Dock = DockStyle.Fill };
                host.Controls.Add(payments);
                host.Show();
                payments.LoadSupplierInvoices(supp);
                var grid = Find<DevExpress.XtraGrid.GridControl>(payments, "gcUPInvoices");
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
                // Messages are pumped for up to 20 seconds, in 20 ms steps, until the grid shows a
                // row.
                DateTime until = DateTime.Now.AddSeconds(20);
                while (view.RowCount == 0 && DateTime.Now < until)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.Equal(1, view.RowCount);
                // Selecting the row fills both the payable and the amount paid boxes with 200 in
                // N2 format.
                view.SelectRow(0);
                Application.DoEvents();
                Assert.Equal(200.ToString("N2"), Find<DevExpress.XtraEditors.TextEdit>(payments, "txtPayable").Text);
                Assert.Equal(200.ToString("N2"), Find<DevExpress.XtraEditors.TextEdit>(payments, "txtAmountPaid").Text);

                // Paid by EFT from the bank account: the invoice is settled and the payment is on
                // the supplier's ledger.
                Find<DevExpress.XtraEditors.TextEdit>(payments, "txtRef").Text = "EFT 1";
                // A reference and a bank account are filled in before the payment is processed.
                Find<DevExpress.XtraEditors.TextEdit>(payments, "leBankAccount").Text = "BANK1";
                var boxes = new List<string>();
                using (CloseDialogs(boxes, true))
                    Find<DevExpress.XtraEditors.SimpleButton>(payments, "btnProcessPayment").PerformClick();
                // After processing, the control reports paid, the payable is paid in full, and a
                // Payment journal of +200 sits on the ledger against the invoice's -200.
                Assert.True(payments.IsPaid);
                using (MelvinixDataContext db = new MelvinixDataContext())
                    Assert.True(db.AccountsPayables.Single(x => x.SupplierNumber == supp).PaidInFull);
                Assert.Contains(Ledger(supp), j => j.JournalDesc == "Payment" && j.Amount == 200);
            }
        }

        [Fact]
        public void TheSupplierStatementAndLedgerShowTheInvoiceAndTheJournalAgainstIt()
        {
            string supp = AddSupplier(), other = AddSupplier();
            string invNo = NewCode("SI");
            var lines = new List<SupplierInvoiceLine> { new SupplierInvoiceLine { Description = "Service", Quantity = 1, UnitCost = 200 } };
            Assert.Null(frmCaptureSupplierInvoice.SaveInvoice(new SupplierInvoiceHeader { SupplierNumber = supp, SupplierInvoiceNumber = invNo }, lines, 0, DateTime.Today));
            // Both suppliers get a 200 invoice, so the last check can tell their running balances
            // apart.
            Assert.Null(frmCaptureSupplierInvoice.SaveInvoice(new SupplierInvoiceHeader { SupplierNumber = other, SupplierInvoiceNumber = NewCode("SI") }, lines, 0, DateTime.Today));
            bool right = melvinix.PubClass.AllowAccountJournals;
            melvinix.PubClass.AllowAccountJournals = true;
            try
            {
                // The discount journal is dated one second after the invoice's midnight date; the
                // statement lists the invoice first and the journal second.
                Assert.Null(frmSupplierJournal.PostJournal(supp, "Supplier Discount", 20, 0, "J" + invNo, "", DateTime.Today.AddSeconds(1)));
            }
            finally
            {
                melvinix.PubClass.AllowAccountJournals = right;
            }
            using (var host = new Form())
            {
                var statement = new ctrlSupplierStatement { Dock = DockStyle.Fill };
                host.Controls.Add(statement);
                host.Show();
                statement.LoadHist(supp, false);
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(statement, "gdStatement").MainView;
                // The statement shows the invoice as a credit of 200 and the journal as a debit of
                // 20, leaving a balance of 200 - 20 = 180.
                WaitFor(() => view.RowCount == 2);
                Assert.Equal(2, view.RowCount);
                Assert.Equal(invNo, view.GetRowCellValue(0, "Reference"));
                Assert.Equal(200.0, view.GetRowCellValue(0, "Credit"));
                Assert.Equal(20.0, view.GetRowCellValue(1, "Debit"));
                Assert.Equal(180.ToString("N2"), Find<DevExpress.XtraEditors.TextEdit>(statement, "txtBalance").Text);

                // The ledger keeps each supplier's own running balance.
                Find<DevExpress.XtraEditors.RadioGroup>(statement, "rGroupStatements").SelectedIndex = 1;
                WaitFor(() => view.RowCount == 2 && ((History.SuppStatement)view.GetRow(0)).JournalKey != 0);
                // Running balance: 200 after the invoice, then 180 after the 20 discount.
                Assert.Equal(new[] { 200.0, 180.0 }, new[] { (double)view.GetRowCellValue(0, "Balance"), (double)view.GetRowCellValue(1, "Balance") });
            }
            // The other supplier's ledger has its own 200 invoice and no journal, and it must not
            // reach 180.
            Assert.DoesNotContain(Ledger(other), x => x.AccBalance == 180);
        }

        [Fact]
        public void AStatementAskedForWhileAnotherLoadsShowsTheSupplierAskedForLast()
        {
            string supp = AddSupplier(), other = AddSupplier(), invNo = NewCode("SI");
            var lines = new List<SupplierInvoiceLine> { new SupplierInvoiceLine { Description = "Service", Quantity = 1, UnitCost = 200 } };
            Assert.Null(frmCaptureSupplierInvoice.SaveInvoice(new SupplierInvoiceHeader { SupplierNumber = other, SupplierInvoiceNumber = invNo }, lines, 0, DateTime.Today));
            using (var host = new Form())
            {
                var statement = new ctrlSupplierStatement { Dock = DockStyle.Fill };
                host.Controls.Add(statement);
                host.Show();
                // The List field's current reference is kept, so the test can see when LoadHist
                // replaces it with the rows it read.
                var before = Field<List<History.SuppStatement>>(statement, "List");
                statement.LoadHist(supp, false);
                // The first supplier's rows are read, but not yet shown, when the other is asked for.
                for (int i = 0; i < 1000 && Field<List<History.SuppStatement>>(statement, "List") == before; i++)
                    System.Threading.Thread.Sleep(20);
                // The wait above is at most 1000 × 20 ms. The second request comes after the first
                // supplier's rows are read.
                statement.LoadHist(other, false);
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(statement, "gdStatement").MainView;
                WaitFor(() => view.RowCount == 1);
                // The grid must end on the other supplier's single invoice, not on the first
                // supplier's empty statement.
                Assert.Equal(invNo, view.GetRowCellValue(0, "Reference"));
            }
        }

        [Fact]
        public void ADuplicateSupplierIsMergedIntoTheMasterOnlyOnceAMasterIsTicked()
        {
            string cell = NewCode("C");
            string master = AddSupplier(), duplicate = AddSupplier();
            // Both suppliers share the cell number that the duplicates form is given as
            // NumberChecked.
            Exec("UPDATE Supplier SET CellNumber = {0} WHERE SupplierNumber IN ({1}, {2})", cell, master, duplicate);
            var boxes = new List<string>();
            bool supervisor = melvinix.PubClass.IsSupervisor;
            // Supervisor rights are switched on for the merge and put back before the form is
            // disposed.
            melvinix.PubClass.IsSupervisor = true;
            using (var form = new frmViewSuppDuplicates { NumberChecked = cell })
            {
                form.Show();
                Application.DoEvents();
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(form, "gridControl1").MainView;
                Assert.Equal(2, view.RowCount);
                // m is the master's grid row, whichever order the two rows come in; 1 - m is the
                // duplicate's row.
                int m = view.GetRowCellValue(0, "SupplierNumber").Equals(master) ? 0 : 1;
                var merge = Find<DevExpress.XtraEditors.SimpleButton>(form, "btnMerge");

                // Ticking only the duplicate for merging, with no master chosen, records a Merge
                // dialog and merges nothing.
                view.SetRowCellValue(1 - m, "MergeWith", true);
                using (CloseDialogs(boxes, true))
                    merge.PerformClick();
                Assert.Contains("Merge", boxes);
                Assert.False(form.Merged);

                // With a master ticked the merge goes through. Afterwards the master supplier
                // remains and the duplicate is gone.
                view.SetRowCellValue(m, "IsMaster", true);
                using (CloseDialogs(boxes, true))
                    merge.PerformClick();
                Assert.True(form.Merged);
                melvinix.PubClass.IsSupervisor = supervisor;
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Assert.True(db.Suppliers.Any(x => x.SupplierNumber == master));
                Assert.False(db.Suppliers.Any(x => x.SupplierNumber == duplicate));
            }
        }

        [Fact]
        public void SalesBySupplierLoadsThenPrintsToAPreview()
        {
            string supp = AddSupplier();
            using (var host = new Form())
            {
                var profile = new ctrlSupplierDetail { Dock = DockStyle.Fill };
                host.Controls.Add(profile);
                host.Show();
                profile.LoadSupplier(supp);
                var tabs = Find<DevExpress.XtraTab.XtraTabControl>(profile, "xtbSupplier");
                tabs.SelectedTabPage = tabs.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Single(p => p.Text == "Sales By Supplier");
                Application.DoEvents();
                var print = Find<DevExpress.XtraEditors.SimpleButton>(profile, "simpleButton4");
                // Print stays disabled until the sales load is started and finished. It then opens
                // a preview titled for Sales by Supplier.
                Assert.False(print.Enabled);
                Find<DevExpress.XtraEditors.SimpleButton>(profile, "btnLoadSalesBySupplier").PerformClick();
                WaitFor(() => print.Enabled);
                print.PerformClick();
                Form preview = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Print Preview - Sales by Supplier");
                preview.Close();
            }
        }

        [Fact]
        public void AnItemsSuppliedCostEditIsAlsoTheWholesalePriceStored()
        {
            string supp = AddSupplier(), item = AddItem();
            // Linking the item to the supplier makes it the one row of Items Supplied.
            Exec("UPDATE Inventory SET Supplier = {0} WHERE PartNumber = {1}", supp, item);
            using (var host = new Form())
            {
                var profile = new ctrlSupplierDetail { Dock = DockStyle.Fill };
                host.Controls.Add(profile);
                host.Show();
                profile.LoadSupplier(supp);
                var tabs = Find<DevExpress.XtraTab.XtraTabControl>(profile, "xtbSupplier");
                tabs.SelectedTabPage = tabs.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Single(p => p.Text == "Items Supplied");
                Application.DoEvents();
                Find<DevExpress.XtraEditors.SimpleButton>(profile, "btnLoadItemsSupplied").PerformClick();
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(profile, "gridCItemsSupplied").MainView;
                WaitFor(() => view.RowCount == 1);
                var row = (InventoryDLLINQ.SupplierInventory)view.GetRow(0);
                // Edits are made on the bound row object. After the update, the stored wholesale
                // price is the edited cost of 12, not the suggested retail of 25.
                row.LastRecCost = 12;
                row.SuggestedRetail = 25;
                using (CloseDialogs(new List<string>(), true))
                    Find<DevExpress.XtraEditors.SimpleButton>(profile, "btnUpdateSuppliedItems").PerformClick();
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
                Assert.Equal(12.0, db.GetTable<Inventory>().Single(x => x.PartNumber == item).WholesalePrice);
        }

        /// <summary>With a row of Items Supplied focused, an outstanding order line's Item Code button opens that line's item.</summary>
        [Fact]
        public void AnOutstandingOrderLinesItemButtonOpensItsOwnItemAfterAnItemsSuppliedRowIsFocused()
        {
            string supp = AddSupplier(), first = AddItem(), second = AddItem();
            Exec("UPDATE Inventory SET Supplier = {0} WHERE PartNumber IN ({1}, {2})", supp, first, second);
            // Two open orders, dated now and two days back, each hold one unreceived line: first
            // on PO and second on PB.
            Exec("INSERT INTO OrderHeader (OrderNumber, SupplierNumber, OrderDate, [User]) VALUES ({0}, {1}, {2}, 'admin')", "PO" + supp, supp, DateTime.Now);
            Exec("INSERT INTO OrderHeader (OrderNumber, SupplierNumber, OrderDate, [User]) VALUES ({0}, {1}, {2}, 'admin')", "PB" + supp, supp, DateTime.Now.AddDays(-2));
            Exec("INSERT INTO OrderLine (OrderNumber, PartNumber, Description, Quantity, GRVQty, BOQty, Warehouse, IsAlias) VALUES ({0}, {1}, 'first', 1, 0, 0, 'MAIN', 0)", "PO" + supp, first);
            Exec("INSERT INTO OrderLine (OrderNumber, PartNumber, Description, Quantity, GRVQty, BOQty, Warehouse, IsAlias) VALUES ({0}, {1}, 'second', 1, 0, 0, 'MAIN', 0)", "PB" + supp, second);
            using (CloseDialogs(new List<string>()))
            using (var host = new Form())
            {
                var profile = new ctrlSupplierDetail { Dock = DockStyle.Fill };
                host.Controls.Add(profile);
                host.Show();
                profile.LoadSupplier(supp);
                var tabs = Find<DevExpress.XtraTab.XtraTabControl>(profile, "xtbSupplier");
                Func<string, DevExpress.XtraTab.XtraTabPage> page = t => tabs.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Single(p => p.Text == t);
                // Outstanding Orders is shown before Items Supplied is loaded and row 1 there is
                // focused, then shown again.
                tabs.SelectedTabPage = page("Outstanding Orders");
                Application.DoEvents();
                tabs.SelectedTabPage = page("Items Supplied");
                Application.DoEvents();
                Find<DevExpress.XtraEditors.SimpleButton>(profile, "btnLoadItemsSupplied").PerformClick();
                var items = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(profile, "gridCItemsSupplied").MainView;
                WaitFor(() => items.RowCount == 2);
                items.FocusedRowHandle = 1;
                tabs.SelectedTabPage = page("Outstanding Orders");
                Application.DoEvents();
                var orders = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(profile, "gcOutstandingOrders").MainView;
                orders.FocusedColumn = orders.Columns["PartNumber"];
                orders.ShowEditor();
                var open = (DevExpress.XtraEditors.ButtonEdit)orders.ActiveEditor;
                // Button 0 of the PartNumber editor must open the profile of first, the order
                // line's own item, whatever row Items Supplied has focused.
                open.PerformClick(open.Properties.Buttons[0]);
                using (var item = Application.OpenForms.OfType<frmViewProfile>().Single())
                    Assert.Equal(first, item.Itemcode);
            }
        }

        [Fact]
        public void ASupplierTakesAnOwnNumberThatIsFreeAndItsLedgerMovesWithIt()
        {
            string supp = AddSupplier(), taken = AddSupplier(), own = NewCode("N");
            bool right = melvinix.PubClass.AllowAccountJournals;
            melvinix.PubClass.AllowAccountJournals = true;
            // One discount journal gives supp a ledger row that is then followed to the new
            // number.
            Assert.Null(frmSupplierJournal.PostJournal(supp, "Supplier Discount", 10, 0, "J1", "", DateTime.Today));
            melvinix.PubClass.AllowAccountJournals = right;
            var boxes = new List<string>();
            // The taken number is tried first, then the free one.
            foreach (string number in new[] { taken, own })
            {
                var form = new frmChangeCustNumber { SuppNumber = supp, SC = frmChangeCustNumber.SuppOrCust.Supp };
                form.Show();
                Application.DoEvents();
                Find<DevExpress.XtraEditors.CheckEdit>(form, "chkOwnNumber").Checked = true;
                Find<DevExpress.XtraEditors.TextEdit>(form, "txtNewNumber").Text = number;
                using (CloseDialogs(boxes, true))
                    Find<DevExpress.XtraEditors.SimpleButton>(form, "btnChange").PerformClick();
                // A taken number leaves the form open, and the test closes it; a free number
                // disposes it.
                Assert.Equal(number == own, form.IsDisposed);
                if (!form.IsDisposed)
                    form.Close();
            }
            // Across both attempts, exactly one dialog, Change Number, is recorded.
            Assert.Equal(new[] { "Change Number" }, boxes);
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // supp no longer exists and own does, and the single journal now sits under own.
                Assert.False(db.Suppliers.Any(x => x.SupplierNumber == supp));
                Assert.True(db.Suppliers.Any(x => x.SupplierNumber == own));
            }
            Assert.Single(Ledger(own));
        }

        /// <summary>Purchasing > Duplicate suppliers asks for the supplier to compare and lists those alike to it with the reason.</summary>
        [Fact]
        public void DuplicateSuppliersListTheSuppliersAlikeToTheOneAskedFor()
        {
            // The cell number is 08 followed by eight random digits, and it is set on both
            // suppliers.
            string cell = "08" + new Random().Next(10000000, 99999999), one = AddSupplier(), other = AddSupplier();
            Exec("UPDATE Supplier SET CellNumber = {0} WHERE SupplierNumber IN ({1}, {2})", cell, one, other);
            using (var main = new frmMain())
            {
                main.Show();
                // The menu entry is opened from the main form, with one given as the answer to its
                // prompt.
                OpenEntryAnswering(main, "Purchasing", "Duplicate suppliers", one);
                using (var dups = Application.OpenForms.OfType<frmViewSuppDuplicates>().Single())
                {
                    // CDetail holds the compared rows: the asked-for supplier with the reason
                    // selected, and the other with a reason naming the shared cell number.
                    var rows = Field<List<RecordMerging.SuppMergRecords>>(dups, "CDetail");
                    Assert.Equal("selected", rows.Single(r => r.SupplierNumber == one).Reason);
                    Assert.Contains("same cell number", rows.Single(r => r.SupplierNumber == other).Reason);
                }
            }
        }
    }
}
