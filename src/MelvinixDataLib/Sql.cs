/*
 * Runs parameterised SQL for the data-access classes. Each helper goes through Use, which takes
 * the caller's connection, else the SharedTransaction.Run connection on this thread, else opens a
 * short-lived one of its own. Command binds the arguments as @p0, @p1, ... and attaches the Run's
 * transaction when the connection is the Run's. Scalar turns DBNull into null, and Number and Text
 * turn null into 0 or an empty string, so a missing row and a NULL value read the same.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace MelvinixDataLib
{
    /// <summary>
    /// Parameterised commands on the program's database for the data-access classes: on the
    /// connection a caller passes (inside SharedTransaction.Run), else on a connection of its own
    /// opened with MelvinixDataContext's connection string. Values go in as @p0, @p1, ...
    /// </summary>
    internal static class Sql
    {
        internal static string ConnectionString
        {
            // Each read builds and disposes a DataContext just to take its configured connection
            // string.
            get { using (MelvinixDataContext dc = new MelvinixDataContext()) return dc.Connection.ConnectionString; }
        }

        /// <summary>A DataContext on the connection of the SharedTransaction.Run in progress, else on its own.</summary>
        internal static MelvinixDataContext Context(SqlConnection conn = null)
        {
            conn = conn ?? SharedTransaction.Current;
            if (conn == null) return new MelvinixDataContext();
            // A context on the Run's connection carries its transaction (see its constructor).
            return new MelvinixDataContext(conn);
        }

        static T Use<T>(SqlConnection conn, Func<SqlConnection, T> work)
        {
            conn = conn ?? SharedTransaction.Current;
            if (conn != null)
            {
                // A borrowed connection is opened if needed but never closed or disposed here,
                // because its owner still uses it.
                if (conn.State != ConnectionState.Open) conn.Open();
                return work(conn);
            }
            using (SqlConnection own = new SqlConnection(ConnectionString))
            {
                own.Open();
                return work(own);
            }
        }

        static SqlCommand Command(SqlConnection conn, string text, object[] args)
        {
            // For returns the Run's transaction only when conn is the Run's connection; SqlClient
            // rejects a command without it on a connection whose transaction is still pending.
            SqlCommand cmd = new SqlCommand(text, conn, SharedTransaction.For(conn));
            // Argument i is bound as @p{i}, e.g. args {series, 0} bind @p0 and @p1, and a null
            // argument is bound as DBNull, which writes SQL NULL.
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            return cmd;
        }

        internal static int Exec(SqlConnection conn, string text, params object[] args)
        {
            return Use(conn, c => { using (SqlCommand cmd = Command(c, text, args)) return cmd.ExecuteNonQuery(); });
        }

        internal static object Scalar(SqlConnection conn, string text, params object[] args)
        {
            return Use(conn, c => { using (SqlCommand cmd = Command(c, text, args)) { object o = cmd.ExecuteScalar(); return o is DBNull ? null : o; } });
        }

        internal static double Number(SqlConnection conn, string text, params object[] args)
        {
            object o = Scalar(conn, text, args);
            return o == null ? 0 : Convert.ToDouble(o);
        }

        internal static string Text(SqlConnection conn, string text, params object[] args)
        {
            object o = Scalar(conn, text, args);
            return o == null ? string.Empty : o.ToString();
        }

        internal static List<object[]> Rows(SqlConnection conn, string text, params object[] args)
        {
            return Use(conn, c =>
            {
                List<object[]> rows = new List<object[]>();
                using (SqlCommand cmd = Command(c, text, args))
                using (SqlDataReader rd = cmd.ExecuteReader())
                    while (rd.Read())
                    {
                        object[] row = new object[rd.FieldCount];
                        rd.GetValues(row);
                        // DBNull cells become null, so callers only test against null.
                        for (int i = 0; i < row.Length; i++) if (row[i] is DBNull) row[i] = null;
                        rows.Add(row);
                    }
                return rows;
            });
        }
    }
}
