using System;
using System.Data;
using System.Data.SqlClient;

namespace MelvinixDataLib
{
    /// <summary>
    /// Runs a piece of work as one database transaction: the DataContext's connection is opened, a
    /// local transaction is begun on it and set as the DataContext's Transaction (so its
    /// ExecuteCommand, queries and SubmitChanges run in it), and the connection is handed to the
    /// work, so the helpers given the connection all commit together or not at all. An exception
    /// rolls everything back and is passed on. (A local transaction rather than a TransactionScope:
    /// Mono disposes a scope's SqlClient enlistment twice when the scope ends.)
    /// </summary>
    public static class SharedTransaction
    {
        /// <summary>
        /// The connection and transaction of the Run in progress on this thread: the data-access
        /// classes use them when a caller inside the work passes no connection, so that nothing opens
        /// a second connection outside the transaction.
        /// </summary>
        [ThreadStatic] internal static SqlConnection Current;
        [ThreadStatic] internal static SqlTransaction CurrentTransaction;

        /// <summary>
        /// The transaction a command on this connection has to carry (null outside a Run): a
        /// SqlCommand made on the connection handed to the work needs it as its Transaction.
        /// </summary>
        public static SqlTransaction TransactionOf(SqlConnection conn)
        {
            return conn != null && conn == Current ? CurrentTransaction : null;
        }

        internal static SqlTransaction For(SqlConnection conn) { return TransactionOf(conn); }

        public static void Run(MelvinixDataContext db, Action<SqlConnection> work, int connTimeout = 60)
        {
            SqlConnection conn = (SqlConnection)db.Connection;
            if (conn.State != ConnectionState.Closed) conn.Close();
            conn.Open();
            SqlConnection outer = Current;
            SqlTransaction outerTx = CurrentTransaction;
            SqlTransaction tx = conn.BeginTransaction(IsolationLevel.ReadCommitted);
            int oldTimeout = db.CommandTimeout;
            try
            {
                db.Transaction = tx;
                db.CommandTimeout = connTimeout;
                Current = conn;
                CurrentTransaction = tx;
                work(conn);
                tx.Commit();
            }
            catch
            {
                try { if (tx.Connection != null) tx.Rollback(); } catch (InvalidOperationException) { }
                throw;
            }
            finally
            {
                Current = outer;
                CurrentTransaction = outerTx;
                db.Transaction = null;
                db.CommandTimeout = oldTimeout;
                tx.Dispose();
                conn.Close();
            }
        }
    }
}
