// Tests of the SQL Server stand-in (stubs/SqlServer) through LINQ to SQL and System.Data.SqlClient, as the program
// uses them. scripts/services.sh starts the stand-in before these run; they reach it where the program's settings point.
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using Xunit;

namespace MiraLin.Tests
{
    /// <summary>
    /// Maps dbo.StandInItem for LINQ to SQL. The DbType strings match the columns StandInDatabase
    /// creates. No UpdateCheck is set, so every column takes part in the optimistic check that
    /// UpdateOfAChangedRowIsAConflict relies on.
    /// </summary>
    [Table(Name = "dbo.StandInItem")]
    public class StandInItem
    {
        /// <summary>
        /// The server fills the key, and AutoSync.OnInsert reads it back into ID during
        /// SubmitChanges, so the new row's ID can be read right after the insert.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY", AutoSync = AutoSync.OnInsert)]
        public int ID { get; set; }

        [Column(DbType = "NVarChar(50)")]
        public string Name { get; set; }

        [Column(DbType = "Money")]
        public decimal? Price { get; set; }

        [Column(DbType = "Bit NOT NULL")]
        public bool Active { get; set; }

        [Column(DbType = "DateTime")]
        public DateTime? Added { get; set; }
    }

    /// <summary>
    /// Lines point to items by ItemID alone. No association or foreign key ties the two tables, so
    /// queries write their joins out.
    /// </summary>
    [Table(Name = "dbo.StandInLine")]
    public class StandInLine
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY", AutoSync = AutoSync.OnInsert)]
        public int LineID { get; set; }

        [Column(DbType = "Int NOT NULL")]
        public int ItemID { get; set; }

        [Column(DbType = "Int NOT NULL")]
        public int Qty { get; set; }
    }

    /// <summary>
    /// Unmapped target of ExecuteQuery, which fills its properties by matching the result's column
    /// names, with no attributes needed.
    /// </summary>
    public class StandInRow
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public decimal? Price { get; set; }
    }

    /// <summary>Creates the two tables of the tests (once) and empties them.</summary>
    public class StandInDatabase
    {
        /// <summary>
        /// The program's own connection string with the catalog swapped for StandInTests, so the
        /// tests reach the same server but their own database. It is read once, on first use of the
        /// type, and fails there if the named setting is absent.
        /// </summary>
        public static readonly string ConnectionString = new SqlConnectionStringBuilder(System.Configuration.ConfigurationManager
            .ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString) { InitialCatalog = "StandInTests" }.ConnectionString;

        /// <summary>
        /// xUnit builds this fixture once for the test class, before its first test, so rows added
        /// by one test stay visible to the others of the run. The tests tell their rows apart by
        /// name and ID.
        /// </summary>
        public StandInDatabase()
        {
            using (var conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                // OBJECT_ID gives NULL for a missing table, which ExecuteScalar returns as DBNull.
                // Only StandInItem is checked, and both tables are created in one batch.
                if (new SqlCommand("SELECT OBJECT_ID('dbo.StandInItem')", conn).ExecuteScalar() is DBNull)
                {
                    new SqlCommand(@"CREATE TABLE [dbo].[StandInItem](
                        [ID] [int] IDENTITY(1,1) NOT NULL, [Name] [nvarchar](50) NULL, [Price] [money] NULL,
                        [Active] [bit] NOT NULL DEFAULT ((0)), [Added] [datetime] NULL,
                        CONSTRAINT [PK_StandInItem] PRIMARY KEY CLUSTERED ([ID] ASC)) ON [PRIMARY]
                      CREATE TABLE [dbo].[StandInLine](
                        [LineID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [ItemID] [int] NOT NULL, [Qty] [int] NOT NULL)", conn).ExecuteNonQuery();
                }
                // Emptying at each fixture start gives every run a known state. DELETE leaves the
                // identity counters where they were, so IDs do not restart at 1.
                new SqlCommand("DELETE FROM StandInLine; DELETE FROM StandInItem", conn).ExecuteNonQuery();
            }
        }
    }

    public class SqlServerStandInTests : IClassFixture<StandInDatabase>
    {
        static DataContext Db() => new DataContext(StandInDatabase.ConnectionString);

        static int AddItem(string name, decimal price, params int[] quantities)
        {
            using (var db = Db())
            {
                var item = new StandInItem { Name = name, Price = price, Active = true, Added = DateTime.Now };
                db.GetTable<StandInItem>().InsertOnSubmit(item);
                // This submit must come before the lines are built: item.ID is filled only once
                // the insert has run, and the lines copy it.
                db.SubmitChanges();
                foreach (var q in quantities) db.GetTable<StandInLine>().InsertOnSubmit(new StandInLine { ItemID = item.ID, Qty = q });
                db.SubmitChanges();
                return item.ID;
            }
        }

        [Fact]
        public void LinqQueryWithJoinGroupByAndTake()
        {
            AddItem("Query A", 1m, 5, 7);
            AddItem("Query B", 2m, 1);
            AddItem("Query C", 3m, 2, 2, 2);
            using (var db = Db())
            {
                // Worked through: A has 5+7=12 in 2 lines, B 1 in 1 line, C 2+2+2=6 in 3 lines.
                // Sorted by total that is A, C, B, and Take(2) keeps A and C, so the second row
                // has 3 lines. The inner join drops items without lines, such as "Query row",
                // although that name also starts with Query.
                var totals = (from l in db.GetTable<StandInLine>()
                              join i in db.GetTable<StandInItem>() on l.ItemID equals i.ID
                              where i.Name.StartsWith("Query") && i.Active
                              group l by i.Name into g
                              orderby g.Sum(x => x.Qty) descending
                              select new { Name = g.Key, Total = g.Sum(x => x.Qty), Lines = g.Count() }).Take(2).ToList();
                Assert.Equal(2, totals.Count);
                Assert.Equal("Query A", totals[0].Name);
                Assert.Equal(12, totals[0].Total);
                Assert.Equal(3, totals[1].Lines);
            }
        }

        [Fact]
        public void InsertGetsIdentityKey()
        {
            int first = AddItem("Identity 1", 1m);
            int second = AddItem("Identity 2", 1m);
            Assert.True(first > 0);
            // IDENTITY(1,1) steps by one, so two inserts in a row get consecutive keys as long as
            // no other insert runs between them.
            Assert.Equal(first + 1, second);
        }

        [Fact]
        public void UpdateAndDeleteThroughSubmitChanges()
        {
            int id = AddItem("Update me", 10m);
            using (var db = Db())
            {
                var item = db.GetTable<StandInItem>().Single(x => x.ID == id);
                item.Price = 12.34m;
                item.Name = "Updated";
                db.SubmitChanges();
            }
            // A second context reads from the server rather than from the first context's cache,
            // so this shows the update was written.
            using (var db = Db())
            {
                var item = db.GetTable<StandInItem>().Single(x => x.ID == id);
                Assert.Equal("Updated", item.Name);
                Assert.Equal(12.34m, item.Price);
                db.GetTable<StandInItem>().DeleteOnSubmit(item);
                db.SubmitChanges();
                Assert.False(db.GetTable<StandInItem>().Any(x => x.ID == id));
            }
        }

        [Fact]
        public void UpdateOfAChangedRowIsAConflict()
        {
            int id = AddItem("Conflict", 1m);
            using (var db = Db())
            using (var other = Db())
            {
                var item = db.GetTable<StandInItem>().Single(x => x.ID == id);
                // The other context changes Price behind db's back. db's UPDATE then puts every
                // original column value in its WHERE clause, matches no row, and SubmitChanges
                // throws ChangeConflictException.
                other.ExecuteCommand("UPDATE StandInItem SET Price = {0} WHERE ID = {1}", 2m, id);
                item.Name = "Conflict 2";
                Assert.Throws<ChangeConflictException>(() => db.SubmitChanges());
            }
        }

        [Fact]
        public void ExecuteCommandWithParameters()
        {
            int id = AddItem("Command", 1m);
            using (var db = Db())
            {
                // The {n} markers become SQL parameters. The row is named "Command", so the name
                // condition matches only under a case-insensitive collation, which the expected
                // count of 1 requires.
                int rows = db.ExecuteCommand("UPDATE StandInItem SET Price = {0}, Active = 0, Added = GETDATE() WHERE ID = {1} AND Name = {2}", 5.5m, id, "COMMAND");
                Assert.Equal(1, rows);
                var item = db.GetTable<StandInItem>().Single(x => x.ID == id);
                Assert.Equal(5.5m, item.Price);
                Assert.False(item.Active);
            }
        }

        [Fact]
        public void ExecuteQueryMapsRowsAndScalars()
        {
            int id = AddItem("Query row", 4.25m);
            using (var db = Db())
            {
                var row = db.ExecuteQuery<StandInRow>("SELECT TOP 1 ID, Name, Price FROM dbo.StandInItem WHERE ID = {0}", id).Single();
                Assert.Equal("Query row", row.Name);
                Assert.Equal(4.25m, row.Price);
                Assert.Equal(1, db.ExecuteQuery<int>("SELECT COUNT(*) FROM StandInItem WHERE ID = {0}", id).Single());
                // SUM of money would come back as decimal; the CAST to float matches the double
                // asked for, and ISNULL turns the NULL of an empty sum into 0. 4.25 is exact in
                // binary, so the equality holds.
                Assert.Equal(4.25, db.ExecuteQuery<double>("SELECT CAST(ISNULL(SUM(Price), 0) AS float) FROM StandInItem WHERE ID = {0}", id).Single());
            }
        }

        /// <summary>
        /// Reads through a plain SqlConnection outside any transaction, so it counts only rows the
        /// server has committed.
        /// </summary>
        static int CountNamed(string name)
        {
            using (var conn = new SqlConnection(StandInDatabase.ConnectionString))
            {
                conn.Open();
                var cmd = new SqlCommand("SELECT COUNT(*) FROM StandInItem WHERE Name = @name", conn);
                cmd.Parameters.AddWithValue("@name", name);
                return (int)cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// The connection opened inside the scope enlists in its ambient transaction. Complete
        /// marks the transaction to commit when the scope is disposed; without it, disposal rolls
        /// the insert back.
        /// </summary>
        static void InsertInScope(string name, bool complete)
        {
            using (var scope = new TransactionScope())
            {
                using (var conn = new SqlConnection(StandInDatabase.ConnectionString))
                {
                    conn.Open();
                    var cmd = new SqlCommand("INSERT INTO StandInItem (Name, Price, Active) VALUES (@name, @price, @active)", conn);
                    cmd.Parameters.AddWithValue("@name", name);
                    cmd.Parameters.AddWithValue("@price", 3m);
                    cmd.Parameters.AddWithValue("@active", true);
                    // A failed assertion here is an exception too. Record.Exception in the callers
                    // catches it, and their Assert.True then fails with its text.
                    Assert.Equal(1, cmd.ExecuteNonQuery());
                }
                if (complete) scope.Complete();
            }
        }

        // Mono 6.8's System.Transactions disposes SqlClient's enlistment a second time while it ends the scope
        // (Transaction.Dispose rolls back a transaction whose status is still Active), so the client throws after
        // the server has committed or rolled back. What the server did is checked here; the client's exception is
        // the runtime's, not the stand-in's.
        [Fact]
        public void SqlCommandInTransactionScopeCommits()
        {
            var e = Record.Exception(() => InsertInScope("Scope commit", true));
            Assert.True(e == null || e is TransactionAbortedException, e?.ToString());
            Assert.Equal(1, CountNamed("Scope commit"));
        }

        [Fact]
        public void SqlCommandInTransactionScopeRollsBack()
        {
            var e = Record.Exception(() => InsertInScope("Scope rollback", false));
            Assert.True(e == null || e is ObjectDisposedException, e?.ToString());
            // Zero rows confirms the server rolled back, whatever the client threw.
            Assert.Equal(0, CountNamed("Scope rollback"));
        }

        [Fact]
        public void TsqlErrorReachesCallerAsSqlException()
        {
            using (var db = Db())
            {
                var e = Assert.Throws<SqlException>(() => db.ExecuteCommand("UPDATE NoSuchTable SET Name = {0}", "x"));
                // 208 is SQL Server's error number for an invalid object name, so the server's own
                // error reaches the caller with its number intact.
                Assert.Equal(208, e.Number);
            }
        }
    }
}
