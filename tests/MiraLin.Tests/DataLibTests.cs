/*
 * The data-access classes are called directly against the database. Each test sets up rows with
 * parameterised raw SQL (AddItem, Exec, ExecuteCommand), then calls the class under test and reads
 * back stored quantities, balances, ageing buckets, numbers and audit rows. Filtering every query
 * by the test's own code keeps rows from other tests out of Single and Count. Several tests call
 * methods in the same order the application does, as in the GRV cancel.
 */
using System;
using System.Linq;
using MelvinixDataLib;
using Xunit;
using static MiraLin.Tests.TestKit;

namespace MiraLin.Tests
{
    /// <summary>
    /// The rules the data-access classes keep, on data in the database (SQL Server stand-in), seen
    /// through the classes that call them (Inventories, History). Each test makes
    /// its own item, customer or supplier under a fresh code.
    /// </summary>
    public class DataLibTests
    {
        /// <summary>
        /// Inserts a bare Inventory row with zero quantities, cost 10 and price 20; warehouse
        /// quantities are added afterwards by the callers.
        /// </summary>
        static void AddItem(string PartNumber, string Group)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                db.ExecuteCommand("INSERT INTO Inventory (PartNumber, Description, InventoryGroup, InventoryType, InventoryCategory, OnHandQty, ConsOHQty, OnOrderQty, LastReceivedCost, UnitPrice, WebActive) " +
                                  "VALUES ({0}, {1}, {2}, '', '', 0, 0, 0, 10, 20, 0)", PartNumber, "Test item " + PartNumber, Group);
            }
        }

        [Fact]
        public void ANumberIsTakenOnceAndNeverAgain()
        {
            NumberPool.CheckPool(NumberPool.PrefixField.Quote, NumberPool.NumberField.Quote, NumberPool.NumberType.Quote);
            // GetNextItemNumber returns "number,id": element 0 is the number itself and element 1
            // the integer pool id that SetAsUsedPoolNumber and CancelPoolNumber take.
            string[] first = NumberPool.GetNextItemNumber(NumberPool.NumberType.Quote).Split(',');
            string[] second = NumberPool.GetNextItemNumber(NumberPool.NumberType.Quote).Split(',');
            Assert.NotEqual(first[0], second[0]);

            // The first is saved: cancelling it afterwards does not put it back.
            NumberPool.SetAsUsedPoolNumber(Convert.ToInt32(first[1]), NumberPool.NumberType.Quote);
            // The number is already marked used, so this cancel must not return it to the pool.
            NumberPool.CancelPoolNumber(first[0], Convert.ToInt32(first[1]), NumberPool.NumberType.Quote);
            // The second is not saved: it goes back and is the next one handed out.
            NumberPool.CancelPoolNumber(second[0], Convert.ToInt32(second[1]), NumberPool.NumberType.Quote);
            string[] third = NumberPool.GetNextItemNumber(NumberPool.NumberType.Quote).Split(',');

            // A returned number that was never saved is handed out again first.
            Assert.Equal(second[0], third[0]);
            string[] fourth = NumberPool.GetNextItemNumber(NumberPool.NumberType.Quote).Split(',');
            // The fourth number must differ from the used first and the reissued third, so neither
            // is handed out twice.
            Assert.NotEqual(first[0], fourth[0]);
            Assert.NotEqual(third[0], fourth[0]);
        }

        [Fact]
        public void AStockMoveChangesOnlyTheWarehouseItNames()
        {
            string item = NewCode("T6S");
            AddItem(item, "");
            // NewQty sets absolute quantities: WHA 10 and WHB 4, which
            // UpdateInventoryQtyFromWarehouse then brings into the item's total.
            InventoryDL.UpdateInventoryWarehouseQtyOHNewQty(item, 10, "WHA");
            InventoryDL.UpdateInventoryWarehouseQtyOHNewQty(item, 4, "WHB");
            InventoryDL.UpdateInventoryQtyFromWarehouse(item, "Test");

            // An invoice takes 3 off WHA; a GRV puts 5 into WHC, where the item had no row yet.
            InventoryDL.UpdateInventoryWarehouseQtyOH(item, 3, "WHA", "-", "Invoice");
            InventoryDL.UpdateInventoryWarehouseQtyOH(item, 5, "WHC", "+", "GRV");

            // Traced: WHA 10 − 3 = 7, WHB stays 4, WHC 0 + 5 = 5, and the item total is 7 + 4 + 5
            // = 16.
            Assert.Equal(7, InventoryDL.GetInventoryWHOHQty(item, "WHA"));
            Assert.Equal(4, InventoryDL.GetInventoryWHOHQty(item, "WHB"));
            Assert.Equal(5, InventoryDL.GetInventoryWHOHQty(item, "WHC"));
            Assert.True(Inventories.IsItemInWarehouse(item, "WHC"));
            Assert.Equal(16, InventoryDL.GetInventoryOHQty(item));
            Assert.Equal("WHA", InventoryDLLINQ.GetItemWarehouse(item));
        }

        [Fact]
        public void MovementsSinceADateAddUpToTheExpectedStock()
        {
            // A fresh group lets the analysis, filtered by that group, return exactly one row for
            // Single.
            string item = NewCode("T6M"), group = NewCode("G");
            AddItem(item, group);
            InventoryDL.UpdateInventoryWarehouseQtyOHNewQty(item, 0, "WHA");
            string grv = NewCode("GRV"), inv = NewCode("INV");
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Both documents are dated today and flagged as not consignment, so their
                // quantities count as ordinary received and invoiced stock.
                db.ExecuteCommand("INSERT INTO GRVHeader (GRVNumber, DeliveryDate, IsConsignment, SupplierNumber) VALUES ({0}, {1}, 0, 'S1')", grv, DateTime.Today);
                db.ExecuteCommand("INSERT INTO GRVLine (GRVNumber, PartNumber, Qty, Warehouse, IsAlias) VALUES ({0}, {1}, 10, 'WHA', 0)", grv, item);
                db.ExecuteCommand("INSERT INTO InvoiceHeader (InvoiceNumber, ClosedDate, TransactionClosed, Cancelled, IsConsignment) VALUES ({0}, {1}, 1, 0, 0)", inv, DateTime.Today);
                db.ExecuteCommand("INSERT INTO InvoiceLine (InvoiceNumber, PartNumber, Quantity, InvQty, ConsQty, Warehouse, IsAlias, IsConsignment) VALUES ({0}, {1}, 3, 3, 0, 'WHA', 0, 0)", inv, item);
            }

            // Starting the analysis yesterday puts today's GRV and invoice inside the window;
            // expected stock is 0 + 10 received − 3 invoiced = 7.
            var analysis = Inventories.AnalizeInventoryCost(DateTime.Today.AddDays(-1), "*", group, "*", "*").Single();

            Assert.Equal(10, analysis.TotalGVRQty);
            Assert.Equal(3, analysis.TotalInvoiceQty);
            Assert.Equal(0, analysis.TotalGVRConsQty);
            Assert.Equal(7, analysis.ExpectedOHQty);
        }

        [Fact]
        public void AWarehouseChangeOfAnAliasLeavesAnAuditEntry()
        {
            string alias = NewCode("T6A");
            using (MelvinixDataContext db = new MelvinixDataContext())
                db.ExecuteCommand("INSERT INTO InventoryAliasWarehouse (Alias, WareHouse, OnHandQty, ConsOnHandQty) VALUES ({0}, 'WHA', 2, 0)", alias);

            // Moving the alias must write exactly one audit row, which Single enforces.
            Inventories.ChangeAliasWH(alias, "WHA", "WHB");

            var entry = Inventories.GetItemAuditTrail(alias).Single();
            Assert.Equal("AliasWarehouseChanged", entry.ActionType);
            Assert.Equal("InventoryAlias", entry.ObjectType);
            Assert.Equal("WHA", entry.OldValue);
            Assert.Equal("WHB", entry.NewValue);
            Assert.Equal("Change Alias Warehouse", entry.Reason);
        }

        [Fact]
        public void AnInvoiceAndItsPaymentLeaveTheAccountBalanced()
        {
            string cust = NewCode("T6C");
            DateTime day = DateTime.Today;
            // The times 9, 10 and 11 o'clock keep the order by JournalDate fixed: 250.40, then +
            // 100 = 350.40, then − 250.40 = 100.
            FinancialDLLinq.InsertCustJournal(cust, day.AddHours(9), "Invoice", "INV1", 250.40, "INV1", "", 250.40, "test");
            FinancialDLLinq.InsertCustJournal(cust, day.AddHours(10), "Invoice", "INV2", 100, "INV2", "", 100, "test");
            FinancialDLLinq.InsertCustJournal(cust, day.AddHours(11), "Payment", "RC1", -250.40, "INV1", "", -250.40, "test");

            // The statement recomputes and stores the running balance of every line.
            var statement = Classes.History.GetCustStatement(cust, false).OrderBy(x => x.JournalDate).ToList();

            Assert.Equal(new[] { 250.40, 350.40, 100.0 }, statement.Select(x => x.Balance).ToArray());
            // The last running balance must equal total debits less total credits to two decimals,
            // so the payment's negative amount must show as a credit.
            Assert.Equal(statement.Sum(x => x.Debit) - statement.Sum(x => x.Credit), statement.Last().Balance, 2);
        }

        [Fact]
        public void SupplierInvoicesAgeByTheSuppliersStatementMonths()
        {
            string supp = NewCode("T6P");
            using (MelvinixDataContext db = new MelvinixDataContext())
                db.ExecuteCommand("INSERT INTO Supplier (SupplierNumber, SupplierName, MonthEnd, Ageing01, Ageing02, Ageing03, Ageing04, Ageing05) VALUES ({0}, 'Test supplier', 0, 0, 0, 0, 0, 0)", supp);
            // The sixth day of the month two months back, which falls in ageing period "03",
            // counted as 60 days.
            DateTime twoMonthsBack = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-2).AddDays(5);

            string period = FinancialDL.GetSupplierAgeingPeriod(supp, twoMonthsBack);
            // Both calls hit the same bucket: + 120 then − 20 leaves Ageing03 at 100.
            FinancialDL.UpdateSuppAgeingPeriod(supp, 120, "+", period);
            FinancialDL.UpdateSuppAgeingPeriod(supp, 20, "-", period);

            Assert.Equal("03", period);
            Assert.Equal(60, FinancialDLLinq.GetSupplierAgeingPeriodDays(supp, twoMonthsBack));
            using (MelvinixDataContext db = new MelvinixDataContext())
                Assert.Equal(100, db.Suppliers.Where(x => x.SupplierNumber == supp).Select(x => (double?)x.Ageing03).Single());
        }

        [Fact]
        public void ASharedTransactionCommitsAllOrNothing()
        {
            // The first Run completes, while the second makes the same three writes and then
            // throws, so the asserts can compare kept and rolled-back work.
            string kept = NewCode("T6T"), dropped = NewCode("T6T");
            using (MelvinixDataContext db = new MelvinixDataContext())
                SharedTransaction.Run(db, conn =>
                {
                    db.ExecuteCommand("INSERT INTO Inventory (PartNumber, Description, OnHandQty, ConsOHQty, OnOrderQty, WebActive) VALUES ({0}, 'Test', 0, 0, 0, 0)", kept);
                    // Passing conn makes the warehouse update and the audit log take part in the
                    // shared transaction.
                    InventoryDL.UpdateInventoryWarehouseQtyOHNewQty(kept, 5, "WHA", conn);
                    new AuditTrail().Log(DateTime.Now, "test", AuditTrail.FunctionType.Inventory, AuditTrail.ActionType.Adjust, kept, AuditTrail.ObjectType.Item, "", "", "5", "", conn);
                });
            using (MelvinixDataContext db = new MelvinixDataContext())
                Assert.Throws<InvalidOperationException>(() => SharedTransaction.Run(db, conn =>
                {
                    db.ExecuteCommand("INSERT INTO Inventory (PartNumber, Description, OnHandQty, ConsOHQty, OnOrderQty, WebActive) VALUES ({0}, 'Test', 0, 0, 0, 0)", dropped);
                    InventoryDL.UpdateInventoryWarehouseQtyOHNewQty(dropped, 5, "WHA", conn);
                    new AuditTrail().Log(DateTime.Now, "test", AuditTrail.FunctionType.Inventory, AuditTrail.ActionType.Adjust, dropped, AuditTrail.ObjectType.Item, "", "", "5", "", conn);
                    // The exception leaves Run (Assert.Throws sees it), and the Inventory row, the
                    // warehouse quantity and the audit row of the dropped item must all be gone.
                    throw new InvalidOperationException("abandoned");
                }));

            Assert.Equal(5, InventoryDL.GetInventoryWHOHQty(kept, "WHA"));
            Assert.False(InventoryDLLINQ.IsItemInInventory(dropped));
            Assert.Equal(0, InventoryDL.GetInventoryWHOHQty(dropped, "WHA"));
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Assert.Equal(1, db.AuditTrailTAs.Count(x => x.ObjectID == kept));
                Assert.Equal(0, db.AuditTrailTAs.Count(x => x.ObjectID == dropped));
            }
        }

        [Fact]
        public void APaymentComesOffTheOldestBalanceAndTheCurrentBalanceIsTheirSum()
        {
            string cust = NewCode("T6C");
            // The oldest bucket starts at 80, so a payment of 100 clears it and needs 20 more from
            // a newer bucket.
            using (MelvinixDataContext db = new MelvinixDataContext())
                db.ExecuteCommand("INSERT INTO Customer (CustomerNumber, CustomerName, BalanceLast05) VALUES ({0}, 'Test customer', 80)", cust);
            FinancialDL.UpdateCustBalance(cust, 200, "+");
            FinancialDL.UpdateCustBalanceOldest(cust, 100, "-");
            // Current balance is recomputed from the buckets: 80 + 200 − 100 = 180.
            FinancialDL.UpdateCustCurrentBalance(cust);

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Assert.Equal(0, db.ExecuteQuery<double>("SELECT BalanceLast05 FROM Customer WHERE CustomerNumber = {0}", cust).Single());
                Assert.Equal(180, db.ExecuteQuery<double>("SELECT CurrentBalance FROM Customer WHERE CustomerNumber = {0}", cust).Single());
            }
        }

        [Fact]
        public void SupplierPaymentsSettleTheOldestAgeingFirst()
        {
            string supp = NewCode("T6A");
            using (MelvinixDataContext db = new MelvinixDataContext())
                db.ExecuteCommand("INSERT INTO Supplier (SupplierNumber, SupplierName, MonthEnd, Ageing01, Ageing02, Ageing03, Ageing04, Ageing05) VALUES ({0}, 'Test supplier', 0, 0, 0, 0, 0, 0)", supp);
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // G1 for 300 on the fourth day of the month two months back, G2 for 50 today, and a
            // payment of 100 against G1; after the refresh Ageing01 holds 50 and Ageing03 holds
            // 300 − 100 = 200.
            FinancialDLLinq.InsertSupplierJournal(supp, "GRV", "G1", 300, "G1", month.AddMonths(-2).AddDays(3), true, "GRV", "", 0, "test");
            FinancialDLLinq.InsertSupplierJournal(supp, "GRV", "G2", 50, "G2", DateTime.Today, true, "GRV", "", 0, "test");
            FinancialDLLinq.InsertSupplierJournal(supp, "Payment", "P1", -100, "G1", DateTime.Today, true, "Payment", "", 0, "test");

            SupplierLINQ.RefreshSupplierAgeing(supp);

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                var s = db.Suppliers.Single(x => x.SupplierNumber == supp);
                Assert.Equal(new double[] { 50, 0, 200, 0, 0 }, new[] { s.Ageing01, s.Ageing02, s.Ageing03, s.Ageing04, s.Ageing05 }.Select(x => (double)x).ToArray());
            }
        }

        [Fact]
        public void TheCashUpSumsEachDrawerAndIsTakenOnce()
        {
            string till = NewCode("TILL");
            // A sale of 150 paid 100 in cash and 50 in another tender, then a cash refund of 30:
            // the drawer holds 100 − 30 = 70 cash and 150 − 30 = 120 in total.
            FinancialDLLinq.InsertCustPayment("INV" + till, DateTime.Now, "C1", "Cust", "", "", "tester", 150, 100, 0, 50, 0, 0, 0, "RC" + till, 0, "Cash", 0, till, "1", "0", 0, "", "");
            FinancialDLLinq.InsertCustPayment("INV" + till, DateTime.Now, "C1", "Cust", "", "", "tester", -30, -30, 0, 0, 0, 0, 0, "RF" + till, 0, "REFUND", 0, till, "1", "0", 0, "", "");

            var drawer = FinancialDLLinq.GetValreRioUserInfoNotCashedUp().Single(x => x.Till == till);
            Assert.Equal(70, drawer.Cash);
            Assert.Equal(120, drawer.Total);
            // Uses >= because payments from other tills not yet cashed up also count towards the
            // reversal total.
            Assert.True(FinancialDLLinq.GetValreRioSummaryNotCasshedUP().PaymentReversalCash >= 30);

            // Marks the listed payments as cashed up, so this till's payments must leave the
            // not-cashed-up list.
            FinancialDLLinq.UpdateCashedUp(FinancialDLLinq.GetValreRioPaymentsNotCashedUPList());
            Assert.DoesNotContain(FinancialDLLinq.GetValreRioPaymentsNotCashedUPList(), x => x.TillNo == till);
        }

        [Fact]
        public void AShortItemIsWarnedAboutOnce()
        {
            string item = NewCode("T6W");
            AddItem(item, "");
            // Two in stock and three wanted makes the item short in WHA.
            InventoryDL.UpdateInventoryWarehouseQtyOHNewQty(item, 2, "WHA");
            var warned = new System.Collections.Generic.HashSet<string>();
            var wanted = new System.Collections.Generic.List<Tuple<string, string, double>> { Tuple.Create(item, "WHA", 3.0) };

            Assert.Single(InventoryDL.ItemShortWarnings(wanted, warned));
            // The first call recorded the item in the warned set, so a second call with the same
            // set gives nothing.
            Assert.Empty(InventoryDL.ItemShortWarnings(wanted, warned));
            // Wanting exactly the two on hand is not short, even with an empty warned set.
            Assert.Empty(InventoryDL.ItemShortWarnings(new System.Collections.Generic.List<Tuple<string, string, double>> { Tuple.Create(item, "WHA", 2.0) }, new System.Collections.Generic.HashSet<string>()));
        }

        [Fact]
        public void ACustomersConsignmentValueIsWhatWasSentLessInvoicedAndReturned()
        {
            string cust = NewCode("T6K");
            // Sent 10 × 20 = 200, invoiced 60 and credited 20, giving balances of 200 sent, 60
            // invoiced and 200 − 60 − 20 = 120 still out.
            CustConsignments.InsertCustConsignments("QI1", CustConsignments.DocType.QDocInvoice, "ITEM", 10, 20, 200, "NONE", cust, "WHA", 100, "", "");
            CustConsignments.InsertCustConsignments("IN1", CustConsignments.DocType.Invoice, "ITEM", 3, 20, 60, "NONE", cust, "WHA", 30, "", "");
            CustConsignments.InsertCustConsignments("CN1", CustConsignments.DocType.Credit, "ITEM", 1, 20, 20, "NONE", cust, "WHA", 10, "", "");

            Assert.Equal(new[] { 200.0, 60.0, 120.0 }, CustConsignments.GetCustConsBalances(cust));
        }

        [Fact]
        public void ANewInvoiceNeverTakesANumberAnotherInvoiceHas()
        {
            NumberPool.CheckPool(NumberPool.PrefixField.Invoice, null, NumberPool.NumberType.Invoice);
            // The next pool number is given straight to another invoice row, so it is already in
            // use when the guarded insert runs.
            string taken = NumberPool.GetNextItemNumber(NumberPool.NumberType.Invoice).Split(',')[0];
            using (MelvinixDataContext db = new MelvinixDataContext())
                db.ExecuteCommand("INSERT INTO InvoiceHeader (InvoiceNumber, CustomerNumber) VALUES ({0}, 'OTHER')", taken);

            string given = null;
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                InvoiceHeader ivh = new InvoiceHeader { InvoiceNumber = taken, CustomerNumber = NewCode("T6I") };
                // InsertNewHeader must replace the taken number and report the new one through the
                // callback.
                InvoiceNumberGuard.InsertNewHeader(db, ivh, (number, pool) => given = number);
                db.SubmitChanges();
            }

            Assert.NotEqual(taken, given);
            using (MelvinixDataContext db = new MelvinixDataContext())
                Assert.Equal(1, db.InvoiceHeaders.Count(x => x.InvoiceNumber == given));
        }

        [Fact]
        public void AGroupsRightsAndMembersAreWhatWasSaved()
        {
            int userId;
            using (MelvinixDataContext db = new MelvinixDataContext())
                userId = db.ExecuteQuery<int>("SELECT MIN(UserID) FROM Users").Single();
            string name = NewCode("GRP");
            // Id 0 is passed and the returned id is used as the new group's.
            int groupId = UserAccountsDL.SaveGroup(0, name, "test", new System.Collections.Generic.Dictionary<string, int> { { "CancelGRV", 1 }, { "InvoiceMax", 15 } },
                                                   new System.Collections.Generic.List<int> { userId });

            Assert.True(UserAccountsDL.GroupNameExists(name, 0));
            Assert.Equal(1, UserAccountsDL.GetGroupRights(groupId)["CancelGRV"]);
            // CancelCCV was never saved, yet reads as 0, so rights that were not given come back
            // as 0.
            Assert.Equal(0, UserAccountsDL.GetGroupRights(groupId)["CancelCCV"]);
            Assert.Contains(groupId, UserAccountsDL.GetUserGroupIds(userId));

            UserAccountsDL.DeleteGroup(groupId);
            // Deleting the group also drops the user's membership of it.
            Assert.DoesNotContain(groupId, UserAccountsDL.GetUserGroupIds(userId));
        }
    

        [Fact]
        public void ACancelledGRVLeavesTheOrderWithWhatTheOtherGRVsReceived()
        {
            string po = NewCode("PO"), g1 = NewCode("G"), g2 = NewCode("G"), item = NewCode("T6P");
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The order of 10 was fully received, 6 on g1 and 4 on g2, and is marked closed
                // and complete with a GRV count of 2.
                db.ExecuteCommand("INSERT INTO OrderHeader (OrderNumber, GRV, GRVCount, Closed, Completed, Cancelled) VALUES ({0}, 1, 2, 1, 1, 0)", po);
                db.ExecuteCommand("INSERT INTO OrderLine (OrderNumber, PartNumber, IsAlias, Quantity, GRVQty, BOQty, GRVComplete) VALUES ({0}, {1}, 0, 10, 10, 0, 1)", po, item);
                db.ExecuteCommand("INSERT INTO GRVHeader (GRVNumber, OrderNumber) VALUES ({0}, {1}), ({2}, {1})", g1, po, g2);
                db.ExecuteCommand("INSERT INTO GRVLine (GRVNumber, PartNumber, Qty, IsAlias) VALUES ({0}, {2}, 6, 0), ({1}, {2}, 4, 0)", g1, g2, item);
            }
            // As the GRV screen cancels g2: its lines and header go, then the order is updated.
            GRV.GRVLineDeleteAll(g2);
            GRV.GRVHeaderDelete(g2);
            // The order is recomputed from the GRV lines left, so the deletes above must run
            // first; afterwards 6 received, 4 back-ordered, one GRV, and the order open again.
            POrderDL.UpdatePOLineNOGRV(po);
            POrderDL.UpdatePONOGRV(po);

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                OrderLine line = db.OrderLines.Single(x => x.OrderNumber == po);
                OrderHeader head = db.OrderHeaders.Single(x => x.OrderNumber == po);
                Assert.Equal(6, line.GRVQty);
                Assert.Equal(4, line.BOQty);
                Assert.False(line.GRVComplete);
                Assert.Equal(1, head.GRVCount);
                Assert.False(head.Closed);
            }
        }

        [Fact]
        public void AnOpenLegalCaseShowsOneRowPerLine()
        {
            string cust = NewCode("T6C"), legalCase = NewCode("LA");
            Exec("INSERT INTO LegalyArmed (CaseNumber, CustomerNumber, DateOpened) VALUES ({0}, {1}, {2})", legalCase, cust, DateTime.Today);
            // Two lines of 100 and 50 under one case must come back as two rows totalling 150.
            Exec("INSERT INTO LegallyArmedLine (CaseNumber, Description, Total) VALUES ({0}, 'Licence', 100), ({0}, 'Competency', 50)", legalCase);

            var rows = Classes.History.GetCustLAHistList(cust);

            Assert.Equal(new[] { "Competency", "Licence" }, rows.Select(x => x.Description).OrderBy(x => x).ToArray());
            Assert.Equal(150, rows.Sum(x => x.Total));
        }

        [Fact]
        public void SuppliersWithNoAgeingYetAreFoundAsDuplicates()
        {
            // Builds a cell number from "07" and eight digits of the clock ticks, so earlier runs
            // are unlikely to share it.
            string cell = "07" + DateTime.Now.Ticks.ToString().Substring(10, 8);
            // Neither supplier gets ageing columns, and both must still be found by their shared
            // cell number.
            Exec("INSERT INTO Supplier (SupplierNumber, SupplierName, CellNumber) VALUES ({0}, 'Test supplier', {2}), ({1}, 'Test supplier', {2})", NewCode("T6P"), NewCode("T6P"), cell);

            Assert.Equal(2, Classes.RecordMerging.GetDuplicateSuppliers(cell, true).Count);
        }

        [Fact]
        public void AMergeLeavesTheTasksOfACustomerWhoseNumberHoldsTheDuplicates()
        {
            // other is twin's number plus "1", so twin's number is contained in the task's key
            // "CUST/" + other, and the merge must leave that task alone.
            string master = NewCode("C"), twin = NewCode("C"), other = twin + "1";
            Exec("INSERT INTO Customer (CustomerNumber, CustomerName) VALUES ({0}, 'Tester'), ({1}, 'Tester'), ({2}, 'Tester')", master, twin, other);
            Exec("INSERT INTO ToDoTable (CustSupNum, TransNumber, Type) VALUES ({0}, {1}, 'CUSTOMER')", "CUST/" + other, other);

            Assert.True(Classes.RecordMerging.MergeCustomerRecords(master, twin));
            using (MelvinixDataContext db = new MelvinixDataContext())
                Assert.Equal(1, db.ToDoTables.Count(x => x.CustSupNum == "CUST/" + other && x.TransNumber == other));
        }
    }
}
