// Stands in for Microsoft SQL Server: one client connection (login, batches, RPC, transactions, attention),
// each statement run on the catalog's PostgreSQL database and answered with SQL Server's result tokens.
using System.Buffers.Binary;
using System.Net.Sockets;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn;

/// <summary>
/// Reads TDS messages in a loop and dispatches prelogin, login, SQL batches, RPC calls and
/// transaction-manager requests. Each statement is translated and run over the session's single
/// Npgsql connection, and the results are written back as SQL Server tokens. The transaction flag
/// and the current catalog live on the session and carry from one request to the next.
/// </summary>
sealed class Session : IDisposable
{
    readonly TdsWire wire;
    readonly TcpClient client;
    NpgsqlConnection pg;
    string catalog, loginCatalog;
    bool inTransaction;
    byte[] descriptor = new byte[8];
    static long transactionCounter;
    Dictionary<string, TdsParam> vars = new Dictionary<string, TdsParam>();
    public TextWriter Log = Console.Out;

    public Session(TcpClient client)
    {
        this.client = client;
        wire = client == null ? null : new TdsWire(client.GetStream());
    }

    /// <summary>A session without a client, to run scripts into a catalog.</summary>
    public static Session ForScript(string catalog)
    {
        var s = new Session(null);
        s.Open(catalog);
        return s;
    }

    void Open(string name)
    {
        Catalogs.Ensure(name);
        pg?.Dispose();
        pg = new NpgsqlConnection(Catalogs.ConnectionString(name));
        pg.Open();
        catalog = name;
    }

    public void Dispose()
    {
        try { if (inTransaction) Pg("ROLLBACK"); } catch { }
        pg?.Dispose();
        client?.Dispose();
    }

    // ---------- protocol ----------

    public void Run()
    {
        try
        {
            while (true)
            {
                int type = wire.ReadMessage(out var data, out var status);
                if (type < 0) return;
                var tw = new TokenWriter();
                switch (type)
                {
                    case 0x12: wire.WriteMessage(0x04, PreLogin()); continue;
                    case 0x10: if (!Login(data, tw)) { wire.WriteMessage(0x04, tw.ToArray()); return; } continue;
                    case 0x01:
                    {
                        Reset(status);
                        var r = new TdsReader(data); r.SkipAllHeaders();
                        RunBatch(r.Rest(), new Dictionary<string, TdsParam>(), tw, false, true);
                        break;
                    }
                    case 0x03: Reset(status); Rpc(new TdsReader(data), tw); break;
                    case 0x0E: Reset(status); TransactionRequest(new TdsReader(data), tw); break;
                    case 0x06: tw.Done(0xFD, TokenWriter.DoneAttn, 0, 0); break;
                    default:
                        tw.Message(true, 50000, 1, 16, $"TDS message type 0x{type:X2} is not supported by the SQL Server stand-in.", "MIRALIN", 1);
                        tw.Done(0xFD, TokenWriter.DoneError, 0, 0);
                        break;
                }
                wire.WriteMessage(0x04, tw.ToArray());
            }
        }
        catch (IOException) { }
        catch (Exception e) { Log.WriteLine("session ended: " + e); }
        finally { Dispose(); }
    }

    static byte[] PreLogin()
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
        var options = new (byte token, byte[] data)[]
        {
            (0, new byte[] { 10, 0, 0x06, 0x40, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 }),
        };
        var ms = new MemoryStream();
        int offset = options.Length * 5 + 1;
        foreach (var o in options)
        {
            ms.WriteByte(o.token); ms.WriteByte((byte)(offset >> 8)); ms.WriteByte((byte)offset);
            ms.WriteByte((byte)(o.data.Length >> 8)); ms.WriteByte((byte)o.data.Length);
            offset += o.data.Length;
        }
        ms.WriteByte(0xFF);
        foreach (var o in options) ms.Write(o.data);
        return ms.ToArray();
    }

    bool Login(byte[] data, TokenWriter tw)
    {
        // The login's user name and password are never read, so any credentials are accepted,
        // unlike SQL Server, which rejects a bad login with error 18456.
        var r = new TdsReader(data);
        int packetSize = BinaryPrimitives.ReadInt32LittleEndian(data.AsSpan(8));
        string Field(int at) { int off = BinaryPrimitives.ReadUInt16LittleEndian(data.AsSpan(at)); int len = BinaryPrimitives.ReadUInt16LittleEndian(data.AsSpan(at + 2)); r.Pos = off; return r.Unicode(len); }
        string database = Field(68);
        if (string.IsNullOrEmpty(database)) database = "master";
        try { Open(database); loginCatalog = database; }
        catch (Exception e)
        {
            tw.Message(true, 4060, 1, 11, $"Cannot open database \"{database}\" requested by the login. {e.Message}", "MIRALIN", 1);
            tw.Done(0xFD, TokenWriter.DoneError, 0, 0);
            return false;
        }
        if (packetSize < 512 || packetSize > 32767) packetSize = 4096;
        tw.EnvChange(1, database, "master");
        tw.Message(false, 5701, 2, 0, $"Changed database context to '{database}'.", "MIRALIN", 1);
        tw.EnvChangeBinary(7, TokenWriter.Collation, new byte[0]);
        tw.EnvChange(2, "us_english", "");
        tw.LoginAck();
        tw.EnvChange(4, packetSize.ToString(), "4096");
        tw.Done(0xFD, 0, 0, 0);
        wire.WriteMessage(0x04, tw.ToArray());
        wire.PacketSize = packetSize;
        return true;
    }

    void Reset(byte status)
    {
        if ((status & 0x08) == 0) return;   // RESETCONNECTION on a pooled connection
        // A reset here only rolls back and returns to the login database, whereas SQL Server also
        // drops temporary tables and restores SET options and other session state.
        if (inTransaction) { Pg("ROLLBACK"); inTransaction = false; }
        if (catalog != loginCatalog) Open(loginCatalog);
    }

    void Rpc(TdsReader r, TokenWriter tw)
    {
        r.SkipAllHeaders();
        while (r.More)
        {
            int nameLen = r.UShort();
            string proc = nameLen == 0xFFFF ? ProcName(r.UShort()) : r.Unicode(nameLen);
            r.UShort(); // option flags
            var ps = new List<TdsParam>();
            while (r.More && r.PeekBatchEnd() == false) ps.Add(r.Param());
            bool last = !r.More;
            if (r.More) r.Byte();
            bool ok = true;
            // Only sp_executesql and sp_reset_connection run; every other procedure, including
            // sp_prepare and sp_execute, fails with error 2812, whereas SQL Server executes them.
            // Output parameter values are never sent back.
            switch (proc.ToLowerInvariant())
            {
                case "sp_executesql":
                {
                    var named = new Dictionary<string, TdsParam>(StringComparer.OrdinalIgnoreCase);
                    foreach (var p in ps.Skip(2)) named[p.Name] = p;
                    ok = RunBatch(ps.Count > 0 ? ps[0].Value as string ?? "" : "", named, tw, true, false);
                    break;
                }
                case "sp_reset_connection":
                    if (inTransaction) { Pg("ROLLBACK"); inTransaction = false; }
                    break;
                default:
                    tw.Message(true, 2812, 62, 16, $"Could not find stored procedure '{proc}'.", "MIRALIN", 1);
                    ok = false;
                    break;
            }
            tw.ReturnStatus(ok ? 0 : -6);
            tw.Done(0xFE, (last ? 0 : TokenWriter.DoneMore) | (ok ? 0 : TokenWriter.DoneError), 0, 0);
        }
    }

    static string ProcName(int id) => id switch
    {
        1 => "sp_cursor", 2 => "sp_cursoropen", 3 => "sp_cursorprepare", 4 => "sp_cursorexecute", 5 => "sp_cursorprepexec",
        6 => "sp_cursorunprepare", 7 => "sp_cursorfetch", 8 => "sp_cursoroption", 9 => "sp_cursorclose", 10 => "sp_executesql",
        11 => "sp_prepare", 12 => "sp_execute", 13 => "sp_prepexec", 14 => "sp_prepexecrpc", 15 => "sp_unprepare", _ => "proc#" + id,
    };

    void TransactionRequest(TdsReader r, TokenWriter tw)
    {
        r.SkipAllHeaders();
        int request = r.UShort();
        try
        {
            switch (request)
            {
                case 5: Begin(tw); break;                                                     // TM_BEGIN_XACT
                case 7:                                                                        // TM_COMMIT_XACT
                case 8:                                                                        // TM_ROLLBACK_XACT
                {
                    string name = r.More ? r.BVarChar() : "";
                    byte flags = r.More ? r.Byte() : (byte)0;
                    if (request == 8 && name.Length > 0 && inTransaction) { Pg($"ROLLBACK TO SAVEPOINT \"{name}\""); break; }
                    if (request == 7) Commit(tw); else Rollback(tw);
                    if ((flags & 1) != 0) Begin(tw);
                    break;
                }
                case 9: Pg($"SAVEPOINT \"{(r.More ? r.BVarChar() : "sp")}\""); break;        // TM_SAVE_XACT
                // Requests other than begin, commit, rollback and save, such as enlisting in or
                // promoting to a distributed transaction, fail here, whereas SQL Server serves
                // them.
                default: throw new TsqlException(8509, "Distributed transactions are not supported by the SQL Server stand-in.");
            }
            tw.Done(0xFD, 0, 0, 0);
        }
        catch (Exception e)
        {
            Error(tw, e);
            tw.Done(0xFD, TokenWriter.DoneError, 0, 0);
        }
    }

    void Begin(TokenWriter tw)
    {
        // A BEGIN inside an open transaction is ignored and nesting is not counted, so the first
        // COMMIT ends the whole transaction; SQL Server counts nesting in @@TRANCOUNT and commits
        // only at the outermost COMMIT.
        if (inTransaction) return;
        Pg("BEGIN");
        inTransaction = true;
        descriptor = BitConverter.GetBytes(Interlocked.Increment(ref transactionCounter));
        tw?.EnvChangeBinary(8, descriptor, new byte[0]);
    }

    void Commit(TokenWriter tw)
    {
        if (!inTransaction) throw new TsqlException(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        Pg("COMMIT");
        inTransaction = false;
        tw?.EnvChangeBinary(9, new byte[0], descriptor);
    }

    void Rollback(TokenWriter tw)
    {
        if (!inTransaction) throw new TsqlException(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        Pg("ROLLBACK");
        inTransaction = false;
        tw?.EnvChangeBinary(10, new byte[0], descriptor);
    }

    void Pg(string sql)
    {
        using var cmd = new NpgsqlCommand(sql, pg);
        cmd.ExecuteNonQuery();
    }

    // ---------- statements ----------

    /// <summary>Runs a T-SQL batch; returns false after an error (the error is in the token stream).</summary>
    public bool RunBatch(string text, Dictionary<string, TdsParam> ps, TokenWriter tw, bool inProc, bool final)
    {
        vars = new Dictionary<string, TdsParam>(StringComparer.OrdinalIgnoreCase);
        byte doneToken = inProc ? (byte)0xFF : (byte)0xFD;
        var names = new Dictionary<string, string>();
        List<Stmt> stmts;
        try { stmts = Translator.Translate(text, names); }
        catch (Exception e)
        {
            Error(tw, e);
            tw.Done(doneToken, TokenWriter.DoneError | (final ? 0 : TokenWriter.DoneMore), 0, 0);
            return false;
        }
        bool ok = true;
        for (int i = 0; i < stmts.Count; i++)
        {
            var st = stmts[i];
            bool more = !final || i < stmts.Count - 1;
            long count = -1;
            try { count = Execute(st, ps, names, tw); }
            catch (Exception e)
            {
                // constraint and duplicate-object errors end the statement only; the others end the batch
                bool statementOnly = Error(tw, e) is 2714 or 2627 or 2601 or 547 or 515 or 8152 or 8134;
                ok = false;
                if (!statementOnly) more = !final;
                tw.Done(doneToken, TokenWriter.DoneError | (more ? TokenWriter.DoneMore : 0), st.CurCmd, 0);
                if (statementOnly) continue;
                return false;
            }
            if (count >= 0) vars["@@rowcount"] = new TdsParam { SqlType = "int", Value = (int)count };
            tw.Done(doneToken, (more ? TokenWriter.DoneMore : 0) | (count >= 0 ? TokenWriter.DoneCount : 0), st.CurCmd, Math.Max(0, count));
        }
        if (stmts.Count == 0 && final) tw.Done(doneToken, 0, 0, 0);
        return ok;
    }

    long Execute(Stmt st, Dictionary<string, TdsParam> ps, Dictionary<string, string> names, TokenWriter tw)
    {
        switch (st.Kind)
        {
            case StmtKind.Ignore: return -1;
            case StmtKind.Fail: throw new TsqlException(st.ErrorNumber, st.Sql);
            case StmtKind.Begin: Begin(tw); return -1;
            case StmtKind.Commit: Commit(tw); return -1;
            case StmtKind.Rollback:
                if (st.Var != null && inTransaction && !st.Var.StartsWith("tran")) { Pg($"ROLLBACK TO SAVEPOINT \"{st.Var}\""); return -1; }
                Rollback(tw); return -1;
            case StmtKind.Save: Pg($"SAVEPOINT \"{st.Var}\""); return -1;
            case StmtKind.Declare:
                vars[st.Var] = new TdsParam { Name = st.Var, SqlType = st.VarType, Value = null };
                return -1;
            case StmtKind.IdentitySync:
                Pg($"SELECT ms_sync_identity('{st.Var.Replace("'", "''")}')");
                return -1;
            case StmtKind.Use:
                Open(st.Var);
                tw.EnvChange(1, st.Var, catalog);
                return -1;
        }
        using var cmd = new NpgsqlCommand(st.Sql, pg);
        foreach (var name in st.Params)
        {
            if (!ps.TryGetValue(name, out var p) && !vars.TryGetValue(name, out p))
                throw new TsqlException(137, $"Must declare the scalar variable \"{name}\".");
            cmd.Parameters.Add(ToNpgsql(p));
        }
        var spellings = Catalogs.Names(pg);
        if (inTransaction) Pg("SAVEPOINT ms_statement");
        try
        {
            long count;
            using (var reader = cmd.ExecuteReader())
            {
                if (reader.FieldCount > 0)
                {
                    var rows = new List<object[]>();
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                    if (st.Kind == StmtKind.SetVar || st.Kind == StmtKind.AppLock)
                    {
                        object v = rows.Count > 0 ? rows[0][0] : null;
                        // The application-lock result is always reported as 0, whereas
                        // sp_getapplock in SQL Server can also return 1 after a wait, or a
                        // negative code on timeout or deadlock.
                        if (st.Kind == StmtKind.AppLock) v = 0;
                        if (v is DBNull) v = null;
                        vars[st.Var] = new TdsParam { Name = st.Var, SqlType = SqlTypeOf(v, vars.TryGetValue(st.Var, out var old) ? old.SqlType : "nvarchar"), Value = v };
                        count = -1;
                    }
                    else
                    {
                        var cols = Columns(reader, rows, names, spellings);
                        tw.ColMetadata(cols);
                        foreach (var row in rows) tw.Row(cols, row);
                        count = rows.Count;
                    }
                }
                else count = reader.RecordsAffected;
            }
            if (st.Declared.Count > 0) Catalogs.Declare(pg, st.Declared);
            if (inTransaction) Pg("RELEASE SAVEPOINT ms_statement");
            return count;
        }
        catch
        {
            if (inTransaction) Pg("ROLLBACK TO SAVEPOINT ms_statement");
            throw;
        }
    }

    static string SqlTypeOf(object v, string declared) => v switch
    {
        int => "int", long => "bigint", short => "smallint", bool => "bit", decimal => "decimal", double => "float", float => "real",
        DateTime => "datetime", Guid => "uniqueidentifier", byte[] => "varbinary", string => "nvarchar", _ => declared,
    };

    static NpgsqlParameter ToNpgsql(TdsParam p)
    {
        var np = new NpgsqlParameter();
        object v = p.Value;
        switch (p.SqlType)
        {
            case "int": np.NpgsqlDbType = NpgsqlDbType.Integer; break;
            case "bigint": np.NpgsqlDbType = NpgsqlDbType.Bigint; break;
            case "smallint": case "tinyint": np.NpgsqlDbType = NpgsqlDbType.Smallint; if (v != null) v = System.Convert.ToInt16(v); break;
            case "bit": np.NpgsqlDbType = NpgsqlDbType.Boolean; break;
            case "decimal": case "numeric": case "money": np.NpgsqlDbType = NpgsqlDbType.Numeric; break;
            case "float": np.NpgsqlDbType = NpgsqlDbType.Double; break;
            case "real": np.NpgsqlDbType = NpgsqlDbType.Real; break;
            case "datetime": case "datetime2": case "smalldatetime": np.NpgsqlDbType = NpgsqlDbType.Timestamp; break;
            case "date": np.NpgsqlDbType = NpgsqlDbType.Date; break;
            case "time": np.NpgsqlDbType = NpgsqlDbType.Time; break;
            case "uniqueidentifier": np.NpgsqlDbType = NpgsqlDbType.Uuid; break;
            case "varbinary": case "image": case "binary": np.NpgsqlDbType = NpgsqlDbType.Bytea; break;
            default: np.NpgsqlDbType = NpgsqlDbType.Unknown; if (v != null) v = System.Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture); break;
        }
        np.Value = v ?? DBNull.Value;
        return np;
    }

    static List<Column> Columns(NpgsqlDataReader reader, List<object[]> rows, Dictionary<string, string> names, Dictionary<string, string> declared)
    {
        var cols = new List<Column>();
        for (int i = 0; i < reader.FieldCount; i++)
        {
            var name = reader.GetName(i);
            if (name == "?column?") name = "";
            if (names.TryGetValue(name, out var original) && original != name) name = original;
            else lock (declared) if (declared.TryGetValue(name, out original)) name = original;
            var c = new Column { Name = name };
            var t = reader.GetFieldType(i);
            if (t == typeof(int)) { c.Type = 0x26; c.Length = 4; }
            else if (t == typeof(long)) { c.Type = 0x26; c.Length = 8; }
            else if (t == typeof(short)) { c.Type = 0x26; c.Length = 2; }
            else if (t == typeof(bool)) { c.Type = 0x68; c.Length = 1; }
            else if (t == typeof(double)) { c.Type = 0x6D; c.Length = 8; }
            else if (t == typeof(float)) { c.Type = 0x6D; c.Length = 4; }
            else if (t == typeof(Guid)) { c.Type = 0x24; c.Length = 16; }
            else if (t == typeof(byte[])) c.Type = 0xA5;
            else if (t == typeof(DateTime) || t == typeof(DateTimeOffset) || t == typeof(DateOnly))
            {
                if (reader.GetDataTypeName(i) == "date") c.Type = 0x28; else { c.Type = 0x6F; c.Length = 8; }
            }
            else if (t == typeof(TimeSpan) || t == typeof(TimeOnly)) c.Type = 0x29;
            else if (t == typeof(decimal))
            {
                c.Type = 0x6A;
                int scale = 0;
                foreach (var row in rows) if (row[i] is decimal d) scale = Math.Max(scale, (decimal.GetBits(d)[3] >> 16) & 0xFF);
                c.Scale = (byte)scale;
            }
            else c.Type = 0xE7;
            cols.Add(c);
        }
        return cols;
    }

    int Error(TokenWriter tw, Exception e)
    {
        int number = 50000; string text = e.Message;
        switch (e)
        {
            case TsqlException t: number = t.Number; break;
            case PostgresException p:
                text = p.MessageText + (p.Detail != null ? " " + p.Detail : "");
                number = p.SqlState switch
                {
                    "23505" => 2627, "23503" => 547, "23502" => 515, "42P01" => 208, "42703" => 207, "42601" => 102, "22012" => 8134,
                    "22003" => 8115, "40P01" => 1205, "55P03" => 1222, "57014" => 1222, "22001" => 8152, "42883" => 195, "42P07" => 2714,
                    _ => 50000,
                };
                if (number == 2627) text = "Violation of PRIMARY KEY or UNIQUE KEY constraint. " + text;
                if (number == 547) text = "The statement conflicted with the REFERENCE constraint. " + text;
                if (number == 515) text = "Cannot insert the value NULL into column. " + text;
                if (number == 208) text = "Invalid object name. " + text;
                break;
        }
        Log.WriteLine($"error {number}: {text}");
        // Every error is sent with state 1 and severity 16, whereas SQL Server gives each error
        // its own severity, such as 13 for the deadlock error 1205.
        tw.Message(true, number, 1, 16, text, "MIRALIN", 1);
        return number;
    }
}
