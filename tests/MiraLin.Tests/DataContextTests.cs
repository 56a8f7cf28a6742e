/*
 * Each test writes through one LINQ to SQL context, disposes it, and reads back through a new one,
 * so the asserts see what the database stored rather than objects cached by the writing context.
 * NewInvoice supplies the same two-line invoice to every test. The third test reaches the history
 * and dashboard contexts only after the invoice is committed.
 */
using System;
using System.Linq;
using MelvinixDataLib;
using Xunit;
using static MiraLin.Tests.TestKit;

namespace MiraLin.Tests
{
    /// <summary>
    /// The LINQ to SQL DataContexts over the databases of db/ (SQL Server stand-in): an invoice with
    /// lines written and read back through MelvinixDataContext and its older name FeroxDataContext,
    /// and DashBoardDataContext and HistoryDCDataContext reading their tables.
    /// </summary>
    public class DataContextTests
    {
        /// <summary>
        /// Builds an unsaved header with two lines whose amounts agree: 2 × 10 + 1 × 5 = 25
        /// subtotal, 15% VAT is 3.75, inclusive 28.75, and the line totals 23 + 5.75 also make
        /// 28.75.
        /// </summary>
        static InvoiceHeader NewInvoice(string Number, string Customer)
        {
            InvoiceHeader IVH = new InvoiceHeader { InvoiceNumber = Number, CustomerNumber = Customer, CustomerName = "Test customer", InvoiceDate = DateTime.Today, ClosedDate = DateTime.Today, TransactionClosed = true, Cancelled = false, PaymentType = "CASH", Warehouse = "MAIN" };
            // Adding lines to the header's InvoiceLines set makes them reachable from the header,
            // so InsertOnSubmit of the header also inserts both lines.
            IVH.InvoiceLines.Add(new InvoiceLine { InvoiceNumber = Number, PartNumber = "ITEM1", Description = "First item", Quantity = 2, UnitPrice = 10, TAX = 15, Total = 23, Warehouse = "MAIN" });
            IVH.InvoiceLines.Add(new InvoiceLine { InvoiceNumber = Number, PartNumber = "ITEM2", Description = "Second item", Quantity = 1, UnitPrice = 5, TAX = 15, Total = 5.75, Warehouse = "MAIN" });
            // VAT and Inclusive are decimals while line Total is a double, which is why one assert
            // compares with 28.75m and the other with 28.75.
            IVH.SubTotal = 25; IVH.VAT = 3.75m; IVH.Inclusive = 28.75m;
            return IVH;
        }

        [Fact]
        public void AnInvoiceWithLinesIsStoredAndReadBack()
        {
            string number = NewCode("INV"), customer = NewCode("C");
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                db.InvoiceHeaders.InsertOnSubmit(NewInvoice(number, customer));
                db.SubmitChanges();
            }
            // A fresh context makes Single query the database instead of returning the instance
            // tracked by the writing context.
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                InvoiceHeader IVH = db.InvoiceHeaders.Single(x => x.InvoiceNumber == number);
                // InvID is never set in NewInvoice, so a positive value shows the database
                // assigned the key on insert.
                Assert.True(IVH.InvID > 0);
                Assert.Equal(28.75m, IVH.Inclusive);
                Assert.Equal(new[] { "ITEM1", "ITEM2" }, IVH.InvoiceLines.OrderBy(x => x.PartNumber).Select(x => x.PartNumber).ToArray());
                Assert.Equal(28.75, db.InvoiceLines.Where(x => x.InvoiceNumber == number).Sum(x => x.Total));
                // Within one context the identity map gives back the same header object through
                // the line's reference.
                Assert.Same(IVH, IVH.InvoiceLines.First().InvoiceHeader);
            }
        }

        /// <summary>
        /// The write goes through FeroxDataContext, the edit through MelvinixDataContext, and the
        /// read through FeroxDataContext again, so both contexts must map the same tables and
        /// columns.
        /// </summary>
        [Fact]
        public void TheOlderNameFeroxDataContextWorksOnTheSameTables()
        {
            string number = NewCode("INV");
            using (FeroxDataContext db = new FeroxDataContext())
            {
                db.InvoiceHeaders.InsertOnSubmit(NewInvoice(number, NewCode("C")));
                db.SubmitChanges();
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                InvoiceHeader IVH = db.InvoiceHeaders.Single(x => x.InvoiceNumber == number);
                Assert.Equal(2, IVH.InvoiceLines.Count);
                InvoiceLine line = db.InvoiceLines.Single(x => x.InvoiceNumber == number && x.PartNumber == "ITEM2");
                // Changing a property of a tracked entity is enough; SubmitChanges detects it and
                // writes the update.
                line.Quantity = 3;
                db.SubmitChanges();
            }
            using (FeroxDataContext db = new FeroxDataContext())
            {
                Assert.Equal(3, db.InvoiceLines.Single(x => x.InvoiceNumber == number && x.PartNumber == "ITEM2").Quantity);
            }
        }

        [Fact]
        public void TheFirstCommitsHistoryAndDashBoardContextsQueryTheirTables()
        {
            string number = NewCode("INV"), customer = NewCode("C");
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                db.InvoiceHeaders.InsertOnSubmit(NewInvoice(number, customer));
                db.SubmitChanges();
            }
            using (HistoryDCDataContext hist = new HistoryDCDataContext())
            {
                // The invoice committed above must appear in the history context under its
                // customer, and Single also requires exactly one such row.
                CustInvoiceHist row = hist.CustInvoiceHists.Single(x => x.CustomerNumber == customer);
                Assert.Equal(number, row.InvoiceNumber);
                Assert.Empty(hist.LegalyArmeds.Where(x => x.CustomerNumber == customer).ToList());
            }

            string item = NewCode("T5D");
            using (DashBoardDataContext dash = new DashBoardDataContext())
            {
                // Rows are inserted with raw SQL whose {0} and {1} placeholders become parameters,
                // then read back through the dashboard entities and their associations.
                dash.ExecuteCommand("INSERT INTO InventoryWG (ItemCode, Description) VALUES ({0}, 'Dashboard item')", item);
                dash.ExecuteCommand("INSERT INTO BranchInventory (BranchID, ItemCode, OnHandQty, LRCost, Selling) VALUES (7, {0}, 4, 10, 20)", item);
                dash.ExecuteCommand("INSERT INTO BranchSales (BranchID, ItemCode, InvoiceDate) VALUES (7, {0}, {1})", item, DateTime.Today);
                BranchInventoryWG stock = dash.BranchInventoryWGs.Single(x => x.BranchID == 7 && x.ItemCode == item);
                Assert.Equal(4, stock.OnHandQty);
                // Exactly one sale row and one branch stock row must be reached through the
                // associations for branch 7 and this item.
                Assert.Single(stock.BranchSaleWGs);
                Assert.Single(dash.InventoryWGs.Single(x => x.ItemCode == item).BranchInventoryWGs);
                Assert.Empty(dash.BranchCreditWGs.Where(x => x.ItemCode == item).ToList());
            }
        }
    }
}
