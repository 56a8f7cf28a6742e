// Stands in for Microsoft SQL Server: listens on 127.0.0.1:<port> for TDS clients (System.Data.SqlClient) and hands
// every statement on to PostgreSQL. Options: --port N, --pg "<Npgsql connection string>", --load <dir> (runs each
// <Catalog>.sql of the folder into its catalog when that database is still empty), --reload (drops and reloads them).
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Npgsql;

namespace SqlServerStandIn;

/// <summary>
/// Reads the port, PostgreSQL connection string and script-folder options, loads each script into
/// its catalog, then accepts TDS clients on the loopback address and serves each connection on its
/// own background thread.
/// </summary>
static class Program
{
    static int Main(string[] args)
    {
        // The default port is 14330, not SQL Server's 1433.
        int port = 14330; string load = null; bool reload = false;
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "--port": port = int.Parse(args[++i]); break;
                case "--pg": Catalogs.AdminConnectionString = args[++i]; break;
                case "--load": load = args[++i]; break;
                case "--reload": reload = true; break;
                default:
                    if (int.TryParse(args[i], out var p)) port = p;
                    else { Console.Error.WriteLine("usage: SqlServerStandIn [--port N] [--pg CONNSTRING] [--load DIR [--reload]]"); return 2; }
                    break;
            }
        }
        if (load != null && Directory.Exists(load))
            foreach (var file in Directory.GetFiles(load, "*.sql").OrderBy(f => f, StringComparer.Ordinal))
            {
                try { LoadScript(file, reload); }
                catch (Exception e) { Console.WriteLine($"{Path.GetFileName(file)}: not loaded: {e.Message}"); }
            }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            var session = new Session(client);
            new Thread(session.Run) { IsBackground = true }.Start();
        }
    }

    /// <summary>Runs db/&lt;Catalog&gt;.sql through the translation into its catalog, batch by batch (GO lines).</summary>
    static void LoadScript(string file, bool reload)
    {
        string catalog = Path.GetFileNameWithoutExtension(file);
        string text = File.ReadAllText(file);
        string hash = Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(text)));
        if (!reload && Catalogs.LoadedHash(catalog) is string loaded && loaded != hash)
        {
            Console.WriteLine($"{catalog}: {Path.GetFileName(file)} has changed since it was loaded; loading it anew");
            reload = true;
        }
        if (reload) Drop(catalog);
        Catalogs.Ensure(catalog);
        if (!Catalogs.IsEmpty(catalog)) { Console.WriteLine($"{catalog}: already loaded"); return; }
        int errors = 0, batches = 0;
        using (var session = Session.ForScript(catalog))
        {
            session.Log = TextWriter.Null;
            foreach (var batch in Regex.Split(text, @"^\s*GO\s*(?:--.*)?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                if (string.IsNullOrWhiteSpace(batch)) continue;
                batches++;
                var tw = new TokenWriter();
                var sink = new StringWriter();
                session.Log = sink;
                if (!session.RunBatch(batch, new Dictionary<string, TdsParam>(), tw, false, true))
                {
                    errors++;
                    Console.WriteLine($"{catalog}: batch {batches} failed: {sink.ToString().Trim()}\n  {batch.Trim().Split('\n')[0]}");
                }
            }
            session.RunBatch("", new Dictionary<string, TdsParam>(), new TokenWriter(), false, true);
        }
        using (var conn = new NpgsqlConnection(Catalogs.ConnectionString(catalog)))
        {
            conn.Open();
            using var sync = new NpgsqlCommand("SELECT ms_sync_identity(tablename) FROM pg_tables WHERE schemaname = 'public'", conn);
            sync.ExecuteNonQuery();
            using var table = new NpgsqlCommand("CREATE TABLE IF NOT EXISTS ms.loaded (hash text); DELETE FROM ms.loaded", conn);
            table.ExecuteNonQuery();
            using var mark = new NpgsqlCommand("INSERT INTO ms.loaded VALUES ($1)", conn);
            mark.Parameters.Add(new NpgsqlParameter { Value = hash });
            mark.ExecuteNonQuery();
        }
        Console.WriteLine($"{catalog}: loaded {file} ({batches} batches, {errors} failed)");
    }

    static void Drop(string catalog)
    {
        Catalogs.Forget(catalog);
        using var admin = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(Catalogs.AdminConnectionString) { Database = "postgres" }.ConnectionString);
        admin.Open();
        using var cmd = new NpgsqlCommand($"DROP DATABASE IF EXISTS \"{Catalogs.PgName(catalog)}\" WITH (FORCE)", admin);
        cmd.ExecuteNonQuery();
    }
}
