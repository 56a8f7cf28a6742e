// Stands in for Microsoft SQL Server: turns the T-SQL that the program and LINQ to SQL send into PostgreSQL
// statements (identifiers folded to lower case, TOP, CONVERT/CAST, date functions, APPLY, IDENTITY DDL, ...).
using System.Text;

namespace SqlServerStandIn;

enum K { Word, Quoted, Str, Num, Var, Sym }

sealed class Tok
{
    public K Kind;
    public string Text;
    public Tok(K kind, string text) { Kind = kind; Text = text; }
    public string Lower => Text.ToLowerInvariant();
    public bool Is(string word) => (Kind == K.Word) && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
    public bool IsSym(string s) => Kind == K.Sym && Text == s;
    public bool IsName => Kind == K.Word || Kind == K.Quoted;
    public override string ToString() => Text;
}

enum StmtKind { Sql, Ignore, Begin, Commit, Rollback, Save, Declare, SetVar, AppLock, IdentitySync, Use, Fail }

/// <summary>One translated statement of a batch.</summary>
sealed class Stmt
{
    public StmtKind Kind;
    public string Sql;                                   // PostgreSQL text ($1.. for the names in Params)
    public List<string> Params = new List<string>();     // variable/parameter names (lower case, with @)
    public string Var;                                   // DECLARE / SET / EXEC @r = target; table for IdentitySync; db for USE
    public string VarType;
    public int CurCmd;                                   // 0xC1 select, 0xC3 insert, 0xC4 delete, 0xC5 update
    public int ErrorNumber;
    public List<string> Declared = new List<string>();   // column names a CREATE/ALTER TABLE declares, as written
}

static class Translator
{
    static readonly HashSet<string> StatementStarts = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
    {
        "select", "insert", "update", "delete", "create", "alter", "drop", "declare", "set", "exec", "execute", "use",
        "begin", "commit", "rollback", "truncate", "print", "if", "go", "save", "grant", "merge",
    };

    // Words PostgreSQL reserves that T-SQL lets a program use as plain names.
    static readonly HashSet<string> PgOnlyReserved = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
    {
        "limit", "offset", "returning", "window", "analyze", "analyse", "array", "do", "only", "placing", "both", "leading",
        "trailing", "localtime", "localtimestamp", "symmetric", "asymmetric", "verbose", "freeze", "ilike", "similar",
        "lateral", "variadic", "current_role", "session_user", "concurrently", "overlaps",
    };

    static readonly HashSet<string> IndexOptions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
    {
        "pad_index", "statistics_norecompute", "ignore_dup_key", "allow_row_locks", "allow_page_locks", "fillfactor",
        "optimize_for_sequential_key", "data_compression", "sort_in_tempdb", "online", "drop_existing",
    };

    static readonly HashSet<string> TableHints = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
    {
        "nolock", "readuncommitted", "rowlock", "updlock", "holdlock", "readpast", "xlock", "tablock", "tablockx",
        "paglock", "readcommitted", "serializable", "repeatableread", "index", "forceseek", "noexpand",
    };

    // ---------- tokens ----------

    public static List<Tok> Tokenize(string sql)
    {
        var list = new List<Tok>();
        int i = 0, n = sql.Length;
        while (i < n)
        {
            char c = sql[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && sql[i + 1] == '-') { while (i < n && sql[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && sql[i + 1] == '*')
            {
                int depth = 0;
                while (i < n)
                {
                    if (sql[i] == '/' && i + 1 < n && sql[i + 1] == '*') { depth++; i += 2; }
                    else if (sql[i] == '*' && i + 1 < n && sql[i + 1] == '/') { depth--; i += 2; if (depth == 0) break; }
                    else i++;
                }
                continue;
            }
            if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"';
                var sb = new StringBuilder(); i++;
                while (i < n)
                {
                    if (sql[i] == close) { if (i + 1 < n && sql[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                    sb.Append(sql[i++]);
                }
                list.Add(new Tok(K.Quoted, sb.ToString()));
                continue;
            }
            if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\''))
            {
                if (c != '\'') i++;
                var sb = new StringBuilder(); i++;
                while (i < n)
                {
                    if (sql[i] == '\'') { if (i + 1 < n && sql[i + 1] == '\'') { sb.Append("''"); i += 2; continue; } i++; break; }
                    sb.Append(sql[i++]);
                }
                list.Add(new Tok(K.Str, sb.ToString()));
                continue;
            }
            if (c == '0' && i + 1 < n && (sql[i + 1] == 'x' || sql[i + 1] == 'X'))
            {
                int s = i; i += 2;
                while (i < n && Uri.IsHexDigit(sql[i])) i++;
                list.Add(new Tok(K.Str, "\\x" + sql.Substring(s + 2, i - s - 2)));
                list.Add(new Tok(K.Sym, "::")); list.Add(new Tok(K.Word, "bytea"));
                continue;
            }
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
            {
                int s = i;
                while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                if (i < n && (sql[i] == 'e' || sql[i] == 'E') && i + 1 < n && (char.IsDigit(sql[i + 1]) || sql[i + 1] == '-' || sql[i + 1] == '+'))
                {
                    i += 2;
                    while (i < n && char.IsDigit(sql[i])) i++;
                }
                list.Add(new Tok(K.Num, sql.Substring(s, i - s)));
                continue;
            }
            if (c == '@')
            {
                int s = i; i++;
                while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#' || sql[i] == '$')) i++;
                list.Add(new Tok(K.Var, sql.Substring(s, i - s)));
                continue;
            }
            if (char.IsLetter(c) || c == '_' || c == '#')
            {
                int s = i;
                while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '#' || sql[i] == '$')) i++;
                list.Add(new Tok(K.Word, sql.Substring(s, i - s)));
                continue;
            }
            string two = i + 1 < n ? sql.Substring(i, 2) : "";
            if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>" || two == "||" || two == "::")
            {
                list.Add(new Tok(K.Sym, two == "!=" ? "<>" : two == "!<" ? ">=" : two == "!>" ? "<=" : two)); i += 2;
                continue;
            }
            list.Add(new Tok(K.Sym, c.ToString())); i++;
        }
        return list;
    }

    static int Match(List<Tok> t, int open)
    {
        int depth = 0;
        for (int i = open; i < t.Count; i++)
        {
            if (t[i].IsSym("(")) depth++;
            else if (t[i].IsSym(")")) { depth--; if (depth == 0) return i; }
        }
        throw new TsqlException(102, "Incorrect syntax: unbalanced parentheses.");
    }

    static List<List<Tok>> SplitTop(List<Tok> t, int from, int to, Func<Tok, bool> separator)
    {
        var parts = new List<List<Tok>>(); var cur = new List<Tok>(); int depth = 0;
        for (int i = from; i < to; i++)
        {
            var x = t[i];
            if (x.IsSym("(")) depth++;
            if (x.IsSym(")")) depth--;
            if (depth == 0 && separator(x)) { parts.Add(cur); cur = new List<Tok>(); continue; }
            cur.Add(x);
        }
        parts.Add(cur);
        return parts;
    }

    // ---------- statements ----------

    /// <summary>Splits a batch into statements the way SQL Server reads them (semicolons optional).</summary>
    public static List<List<Tok>> SplitStatements(List<Tok> t)
    {
        var result = new List<List<Tok>>(); var cur = new List<Tok>(); int depth = 0;
        bool valuesSeen = false;
        void Flush() { if (cur.Count > 0) result.Add(cur); cur = new List<Tok>(); valuesSeen = false; }
        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i];
            if (x.IsSym("(")) depth++;
            if (x.IsSym(")")) depth--;
            if (depth == 0 && x.IsSym(";")) { Flush(); continue; }
            // GO ends a statement here even inside a batch, whereas SQL Server does not know GO as
            // T-SQL and leaves it to client tools, so a batch containing it fails there.
            if (depth == 0 && x.Is("go")) { Flush(); continue; }
            if (depth == 0 && cur.Count > 0 && x.Kind == K.Word && StatementStarts.Contains(x.Text) && !Continues(cur, x, valuesSeen))
                Flush();
            if (x.Is("values")) valuesSeen = true;
            cur.Add(x);
        }
        Flush();
        return result;
    }

    static bool Continues(List<Tok> cur, Tok x, bool valuesSeen)
    {
        var first = cur[0]; var prev = cur[cur.Count - 1];
        string w = x.Lower;
        if (first.Is("create") || first.Is("alter"))
            return prev.Is("as") || prev.Is("on") || prev.Is("delete") || prev.Is("update") || prev.Is("union") || prev.Is("all");
        switch (w)
        {
            case "select":
                if (prev.Is("union") || prev.Is("all") || prev.Is("except") || prev.Is("intersect") || prev.IsSym("(") || prev.Is("as") || prev.Is("for")) return true;
                if (first.Is("insert") && !valuesSeen) return true;
                if (first.Is("with") || first.Is("declare") && cur.Any(c => c.Is("cursor"))) return true;
                return false;
            case "set":
                if (first.Is("update") && !cur.Any(c => c.Is("set"))) return true;
                return prev.Is("delete") || prev.Is("update");
            case "delete": case "update":
                return prev.Is("on") || prev.Is("for") || prev.IsSym(",");
            case "exec": case "execute":
                return first.Is("insert") && !valuesSeen;
            default:
                return false;
        }
    }

    public static List<Stmt> Translate(string batch, Dictionary<string, string> names)
    {
        var stmts = new List<Stmt>();
        foreach (var st in SplitStatements(Tokenize(batch)))
            stmts.AddRange(TranslateOne(st, names));
        return stmts;
    }

    static IEnumerable<Stmt> TranslateOne(List<Tok> st, Dictionary<string, string> names)
    {
        var first = st[0].Lower;
        string second = st.Count > 1 ? st[1].Lower : "";
        switch (first)
        {
            case "set":
                if (st.Count > 2 && st[1].Kind == K.Var && st[2].IsSym("="))
                {
                    var s = Build(new List<Tok> { new Tok(K.Word, "SELECT") }.Concat(st.Skip(3)).ToList(), names);
                    s.Kind = StmtKind.SetVar; s.Var = st[1].Lower;
                    return new[] { s };
                }
                if (second == "identity_insert" && st[st.Count - 1].Is("off"))
                    return new[] { new Stmt { Kind = StmtKind.IdentitySync, Var = Name(st[st.Count - 2]) } };
                // Every other SET, such as NOCOUNT, XACT_ABORT or IDENTITY_INSERT ON, becomes an
                // ignored statement here, while SQL Server applies these options.
                return new[] { new Stmt { Kind = StmtKind.Ignore } };
            case "declare":
            {
                var list = new List<Stmt>();
                foreach (var item in SplitTop(st, 1, st.Count, x => x.IsSym(",")))
                {
                    if (item.Count < 2 || item[0].Kind != K.Var) throw new TsqlException(102, "Incorrect syntax near 'DECLARE'.");
                    int typeAt = item[1].Is("as") ? 2 : 1;
                    list.Add(new Stmt { Kind = StmtKind.Declare, Var = item[0].Lower, VarType = item[typeAt].Lower });
                    int eq = item.FindIndex(x => x.IsSym("="));
                    if (eq > 0)
                    {
                        var s = Build(new List<Tok> { new Tok(K.Word, "SELECT") }.Concat(item.Skip(eq + 1)).ToList(), names);
                        s.Kind = StmtKind.SetVar; s.Var = item[0].Lower;
                        list.Add(s);
                    }
                }
                return list;
            }
            case "begin":
                if (second == "tran" || second == "transaction") return new[] { new Stmt { Kind = StmtKind.Begin } };
                throw new TsqlException(102, "BEGIN ... END blocks are not supported by the SQL Server stand-in.");
            case "commit":
                return new[] { new Stmt { Kind = StmtKind.Commit } };
            case "rollback":
                if (st.Count > 2) return new[] { new Stmt { Kind = StmtKind.Rollback, Var = Name(st[2]) } };
                return new[] { new Stmt { Kind = StmtKind.Rollback } };
            case "save":
                // A SAVE without a name gets the name "sp" here, whereas SQL Server requires a
                // savepoint name.
                return new[] { new Stmt { Kind = StmtKind.Save, Var = st.Count > 2 ? Name(st[2]) : "sp" } };
            case "exec": case "execute":
            {
                if (st.Count > 3 && st[1].Kind == K.Var && st[2].IsSym("=") && st[3].Is("sp_getapplock"))
                {
                    int r = st.FindIndex(x => x.Kind == K.Var && x.Lower == "@resource");
                    // Only @Resource is read: the lock is always an exclusive PostgreSQL
                    // transaction lock that waits without limit, so @LockMode, @LockOwner and
                    // @LockTimeout have no effect, unlike in SQL Server.
                    var value = r > 0 && r + 2 < st.Count ? new List<Tok> { st[r + 2] } : new List<Tok> { new Tok(K.Str, "lock") };
                    var toks = Tokenize("SELECT pg_advisory_xact_lock(hashtext(CAST(").Concat(value).Concat(Tokenize("AS text)))")).ToList();
                    var s = Build(toks, names);
                    s.Kind = StmtKind.AppLock; s.Var = st[1].Lower;
                    return new[] { s };
                }
                string proc = st.Count > 1 ? st[st[1].Kind == K.Var && st.Count > 3 ? 3 : 1].Text : "";
                // Any EXEC other than sp_getapplock fails with error 2812 here, including system
                // procedures such as sp_executesql that SQL Server provides.
                return new[] { new Stmt { Kind = StmtKind.Fail, ErrorNumber = 2812, Sql = $"Could not find stored procedure '{proc}'." } };
            }
            case "use":
                return new[] { new Stmt { Kind = StmtKind.Use, Var = Name(st[1]) } };
            // PRINT is dropped here, so no informational message reaches the client as it does
            // from SQL Server, and GRANT and DENY change no permissions.
            case "print": case "dbcc": case "checkpoint": case "grant": case "deny":
                return new[] { new Stmt { Kind = StmtKind.Ignore } };
            case "if": case "while":
                throw new TsqlException(156, "IF/WHILE blocks are not supported by the SQL Server stand-in.");
            case "create":
                if (second == "database") return new[] { new Stmt { Kind = StmtKind.Ignore } };
                if (second == "procedure" || second == "proc" || second == "trigger" || second == "function")
                    throw new TsqlException(156, $"CREATE {second.ToUpperInvariant()} is not supported by the SQL Server stand-in.");
                break;
            case "alter":
                // Enabling or disabling constraint checks is ignored, so the constraints stay in
                // force here, whereas SQL Server turns their checking on or off.
                if (second == "table" && st.Any(x => x.Is("check") || x.Is("nocheck")) && st.Any(x => x.Is("constraint")) && !st.Any(x => x.Is("add")))
                    return new[] { new Stmt { Kind = StmtKind.Ignore } };
                if (second == "database") return new[] { new Stmt { Kind = StmtKind.Ignore } };
                break;
        }
        if (first == "insert" && !st[1].Is("into")) st.Insert(1, new Tok(K.Word, "INTO"));
        if (first == "delete" && !st[1].Is("from")) st.Insert(1, new Tok(K.Word, "FROM"));
        var stmt = Build(st, names);
        stmt.CurCmd = first == "select" ? 0xC1 : first == "insert" ? 0xC3 : first == "delete" ? 0xC4 : first == "update" ? 0xC5 : 0;
        return new[] { stmt };
    }

    static string Name(Tok t) => t.Kind == K.Str ? t.Text : t.Lower;

    // ---------- expression rewriting ----------

    static Stmt Build(List<Tok> st, Dictionary<string, string> names)
    {
        var t = Flat(st, names);
        t = Top(t);
        t = NullsOrder(t);
        t = Apply(t);
        t = Rewrite(t, 0, t.Count);
        CaseLiterals(t);
        var declared = new List<string>();
        if (t.Count > 0 && (t[0].Is("create") || t[0].Is("alter"))) t = Ddl(t, declared);
        var stmt = Emit(t);
        stmt.Declared = declared.Select(n => names.TryGetValue(n, out var o) ? o : n).ToList();
        return stmt;
    }

    static List<Tok> Flat(List<Tok> st, Dictionary<string, string> names)
    {
        var o = new List<Tok>();
        bool forUpdate = false;
        for (int i = 0; i < st.Count; i++)
        {
            var x = st[i];
            if (x.IsName && x.Lower == "dbo" && i + 1 < st.Count && st[i + 1].IsSym("."))
            {
                if (o.Count >= 2 && o[o.Count - 1].IsSym(".") && o[o.Count - 2].IsName) o.RemoveRange(o.Count - 2, 2); // Catalog.dbo.Table
                i++;
                continue;
            }
            if (x.IsName && i + 2 < st.Count && st[i + 1].IsSym(".") && st[i + 2].IsSym(".")) { i += 2; continue; } // db..table
            int hint = x.Is("with") && i + 2 < st.Count && st[i + 1].IsSym("(") && TableHints.Contains(st[i + 2].Text) ? i + 1
                : x.IsSym("(") && i + 1 < st.Count && st[i + 1].Kind == K.Word && TableHints.Contains(st[i + 1].Text) && i > 0 && st[i - 1].IsName ? i : -1;
            // NOLOCK, READUNCOMMITTED and READPAST are dropped with the other hints, so reads
            // neither see uncommitted rows nor skip locked ones as they do in SQL Server.
            if (hint >= 0)
            {
                // table hints go; UPDLOCK/XLOCK on a SELECT become FOR UPDATE
                int m = Match(st, hint);
                if (st[0].Is("select") && st.Skip(hint).Take(m - hint).Any(h => h.Is("updlock") || h.Is("xlock"))) forUpdate = true;
                i = m;
                continue;
            }
            if (x.Kind == K.Quoted)
            {
                Remember(names, x.Text);
                o.Add(new Tok(K.Quoted, x.Lower));
                continue;
            }
            if (x.Kind == K.Word)
            {
                Remember(names, x.Text);
                if (PgOnlyReserved.Contains(x.Text)) { o.Add(new Tok(K.Quoted, x.Lower)); continue; }
                if (x.Is("current_timestamp")) { o.AddRange(Tokenize("getdate()")); continue; }
                o.Add(x);
                continue;
            }
            if (x.Kind == K.Var)
            {
                switch (x.Lower)
                {
                    // In SQL Server, @@IDENTITY also reports identities generated in other scopes
                    // such as triggers; here it is the same as SCOPE_IDENTITY().
                    case "@@identity": o.AddRange(Tokenize("scope_identity()")); continue;
                    // @@VERSION is a fixed string here instead of the server's real version text.
                    case "@@version": o.Add(new Tok(K.Str, "Microsoft SQL Server 2008 (stand-in on PostgreSQL)")); continue;
                    case "@@spid": o.AddRange(Tokenize("pg_backend_pid()")); continue;
                }
            }
            o.Add(x);
        }
        if (forUpdate) o.AddRange(Tokenize("FOR UPDATE"));
        return o;
    }

    static void Remember(Dictionary<string, string> names, string text)
    {
        var key = text.ToLowerInvariant();
        if (!names.ContainsKey(key) || names[key] == key) names[key] = text;
    }

    /// <summary>SELECT [DISTINCT] TOP n ... becomes SELECT [DISTINCT] ... LIMIT n at the end of that query.</summary>
    static List<Tok> Top(List<Tok> t)
    {
        for (int i = 0; i < t.Count; i++)
        {
            if (!t[i].Is("select")) continue;
            int j = i + 1;
            if (j < t.Count && (t[j].Is("distinct") || t[j].Is("all"))) j++;
            if (j >= t.Count || !t[j].Is("top")) continue;
            int k = j + 1, next;
            List<Tok> expr;
            if (t[k].IsSym("(")) { int m = Match(t, k); expr = t.GetRange(k, m - k + 1); next = m + 1; }
            else { expr = new List<Tok> { t[k] }; next = k + 1; }
            // PERCENT and WITH TIES are dropped, so TOP 10 PERCENT gives 10 rows and tied rows
            // past the limit are left out, while SQL Server returns 10 percent of the rows and all
            // ties.
            if (next < t.Count && t[next].Is("percent")) next++;
            if (next + 1 < t.Count && t[next].Is("with") && t[next + 1].Is("ties")) next += 2;
            t.RemoveRange(j, next - j);
            int depth = 0, end = t.Count;
            for (int p = i + 1; p < t.Count; p++)
            {
                if (t[p].IsSym("(")) depth++;
                else if (t[p].IsSym(")")) { if (depth == 0) { end = p; break; } depth--; }
                else if (depth == 0 && (t[p].Is("union") || t[p].Is("except") || t[p].Is("intersect") || t[p].IsSym(";"))) { end = p; break; }
            }
            var limit = new List<Tok> { new Tok(K.Word, "LIMIT") };
            limit.AddRange(expr);
            t.InsertRange(end, limit);
        }
        return t;
    }

    /// <summary>SQL Server sorts NULL below every value: ORDER BY items get NULLS FIRST (ascending) or NULLS LAST (descending).</summary>
    static List<Tok> NullsOrder(List<Tok> t)
    {
        for (int i = 0; i + 1 < t.Count; i++)
        {
            if (!t[i].Is("order") || !t[i + 1].Is("by")) continue;
            int depth = 0, p = i + 2;
            for (; p <= t.Count; p++)
            {
                bool end = p == t.Count;
                if (!end)
                {
                    var x = t[p];
                    if (x.IsSym("(")) { depth++; continue; }
                    if (x.IsSym(")")) { if (depth == 0) end = true; else { depth--; continue; } }
                    else if (depth == 0 && (x.IsSym(";") || x.Is("limit") || x.Is("offset") || x.Is("fetch") || x.Is("for") || x.Is("union")
                        || x.Is("except") || x.Is("intersect") || x.Is("option") || x.Is("rows") || x.Is("range") || x.Kind == K.Word && StatementStarts.Contains(x.Text)))
                        end = true;
                }
                if (end || (depth == 0 && t[p].IsSym(",")))
                {
                    bool desc = t[p - 1].Is("desc");
                    t.InsertRange(p, new[] { new Tok(K.Word, "NULLS"), new Tok(K.Word, desc ? "LAST" : "FIRST") });
                    p += 2;
                    if (end) break;
                }
            }
            i = p;
        }
        return t;
    }

    /// <summary>CROSS APPLY becomes CROSS JOIN LATERAL, OUTER APPLY becomes LEFT JOIN LATERAL ... ON true.</summary>
    static List<Tok> Apply(List<Tok> t)
    {
        for (int i = 0; i + 1 < t.Count; i++)
        {
            if (!(t[i].Is("cross") || t[i].Is("outer")) || !t[i + 1].Is("apply")) continue;
            bool outer = t[i].Is("outer");
            t.RemoveRange(i, 2);
            t.InsertRange(i, Tokenize(outer ? "LEFT JOIN LATERAL" : "CROSS JOIN LATERAL"));
            int p = i + 3;
            if (p + 1 < t.Count && t[p].IsSym("(") && t[p + 1].IsSym("("))
            {
                // APPLY ((derived) AS t1 OUTER APPLY (...) AS t2): the join tree is flattened into the FROM list
                int m = Match(t, p);
                t.RemoveAt(m); t.RemoveAt(p);
                if (!outer) continue;
            }
            if (p < t.Count && t[p].IsSym("(")) p = Match(t, p) + 1;
            else if (p + 1 < t.Count && t[p + 1].IsSym("(")) p = Match(t, p + 1) + 1;
            else p++;
            if (p < t.Count && t[p].Is("as")) p++;
            if (p < t.Count && t[p].IsName && !StatementStarts.Contains(t[p].Text) && !IsClause(t[p])) p++;
            if (outer) t.InsertRange(p, Tokenize("ON true"));
        }
        return t;
    }

    static bool IsClause(Tok x) => x.Kind == K.Word && (x.Is("where") || x.Is("group") || x.Is("order") || x.Is("cross") || x.Is("outer")
        || x.Is("inner") || x.Is("left") || x.Is("right") || x.Is("join") || x.Is("on") || x.Is("having") || x.Is("union") || x.Is("full"));

    static List<Tok> Rewrite(List<Tok> t, int from, int to)
    {
        var o = new List<Tok>();
        for (int i = from; i < to; i++)
        {
            var x = t[i];
            if (x.IsSym("(") )
            {
                int m = Match(t, i);
                o.Add(x); o.AddRange(Rewrite(t, i + 1, m)); o.Add(t[m]);
                i = m;
                continue;
            }
            if (x.Kind != K.Word || i + 1 >= to || !t[i + 1].IsSym("(")) { o.Add(x); continue; }
            int close = Match(t, i + 1);
            var args = SplitTop(t, i + 2, close, a => a.IsSym(","));
            List<Tok> Arg(int n) => Rewrite(args[n], 0, args[n].Count);
            List<Tok> All() => Rewrite(t, i + 2, close);
            string name = x.Lower;
            switch (name)
            {
                case "isnull":
                    o.Add(new Tok(K.Word, "ms_isnull")); o.Add(t[i + 1]); o.AddRange(All()); o.Add(t[close]);
                    break;
                case "coalesce":
                {
                    // COALESCE(BitColumn, 0): 0/1 meet a bit column as in SQL Server (see CaseLiterals)
                    var parts = args.Select(a => Rewrite(a, 0, a.Count)).ToList();
                    if (parts.Any(a => Typed(a, 0, a.Count)))
                        foreach (var a in parts) if (Bit01(a, 0, a.Count)) a[0] = new Tok(K.Str, a[0].Text);
                    o.Add(x); o.Add(t[i + 1]);
                    for (int a = 0; a < parts.Count; a++) { if (a > 0) o.Add(new Tok(K.Sym, ",")); o.AddRange(parts[a]); }
                    o.Add(t[close]);
                    break;
                }
                case "count":
                {
                    int end = close;
                    List<Tok> over = null;
                    if (close + 2 < to && t[close + 1].Is("over") && t[close + 2].IsSym("(")) { end = Match(t, close + 2); over = Rewrite(t, close + 1, end + 1); }
                    o.AddRange(Tokenize("CAST(count("));
                    o.AddRange(All()); o.Add(new Tok(K.Sym, ")"));
                    if (over != null) o.AddRange(over);
                    o.AddRange(Tokenize("AS integer)"));
                    close = end;
                    break;
                }
                case "count_big":
                    o.Add(new Tok(K.Word, "count")); o.Add(t[i + 1]); o.AddRange(All()); o.Add(t[close]);
                    break;
                case "sum":
                    o.Add(new Tok(K.Word, "ms_sum")); o.Add(t[i + 1]); o.AddRange(All()); o.Add(t[close]);
                    break;
                case "newid": case "newsequentialid":
                    o.AddRange(Tokenize("gen_random_uuid()"));
                    break;
                case "avg":
                    o.Add(new Tok(K.Word, "ms_avg")); o.Add(t[i + 1]); o.AddRange(All()); o.Add(t[close]);
                    break;
                case "dateadd": case "datediff": case "datepart": case "datename":
                    o.Add(x); o.Add(t[i + 1]);
                    o.Add(new Tok(K.Str, DatePart(args[0].Count > 0 ? args[0][0].Text : "day")));
                    for (int a = 1; a < args.Count; a++) { o.Add(new Tok(K.Sym, ",")); o.AddRange(Arg(a)); }
                    o.Add(t[close]);
                    break;
                case "iif":
                    o.AddRange(Tokenize("(CASE WHEN")); o.AddRange(Arg(0)); o.Add(new Tok(K.Word, "THEN")); o.AddRange(Arg(1));
                    o.Add(new Tok(K.Word, "ELSE")); o.AddRange(Arg(2)); o.AddRange(Tokenize("END)"));
                    break;
                case "convert":
                    o.AddRange(Convert(args[0], Arg(1), args.Count > 2 ? args[2] : null));
                    break;
                case "cast":
                {
                    int asAt = -1, depth = 0;
                    for (int p = i + 2; p < close; p++)
                    {
                        if (t[p].IsSym("(")) depth++;
                        if (t[p].IsSym(")")) depth--;
                        if (depth == 0 && t[p].Is("as")) asAt = p;
                    }
                    if (asAt < 0) goto default;
                    o.AddRange(Tokenize("CAST(")); o.AddRange(Rewrite(t, i + 2, asAt)); o.Add(new Tok(K.Word, "AS"));
                    o.Add(new Tok(K.Word, MapType(t[asAt + 1].Lower, t.GetRange(asAt + 2, close - asAt - 2), false)));
                    o.Add(new Tok(K.Sym, ")"));
                    break;
                }
                default:
                    o.Add(x); o.Add(t[i + 1]); o.AddRange(All()); o.Add(t[close]);
                    break;
            }
            i = close;
        }
        return o;
    }

    /// <summary>
    /// CASE ... THEN 1 ELSE BitColumn END: SQL Server lets 0/1 meet a bit (or any number) column; the literals are
    /// passed untyped so that PostgreSQL gives them the type of the column branch.
    /// </summary>
    static void CaseLiterals(List<Tok> t)
    {
        for (int i = 0; i < t.Count; i++)
        {
            if (!t[i].Is("case")) continue;
            var branches = new List<(int from, int to)>();
            int depth = 0, nested = 0, start = -1;
            for (int p = i + 1; p < t.Count; p++)
            {
                var x = t[p];
                if (x.IsSym("(")) depth++;
                else if (x.IsSym(")")) { if (depth == 0) break; depth--; }
                else if (depth == 0 && x.Is("case")) nested++;
                else if (depth == 0 && x.Is("end") && nested > 0) nested--;
                else if (depth == 0 && nested == 0 && (x.Is("when") || x.Is("else") || x.Is("end") || x.Is("then")))
                {
                    if (start >= 0) branches.Add((start, p));
                    start = x.Is("then") || x.Is("else") ? p + 1 : -1;
                    if (x.Is("end")) break;
                }
            }
            bool literal(int k) => Bit01(t, branches[k].from, branches[k].to);
            if (!branches.Any(b => Typed(t, b.from, b.to))) continue;
            for (int k = 0; k < branches.Count; k++)
                if (literal(k)) t[branches[k].from] = new Tok(K.Str, t[branches[k].from].Text);
        }
    }

    static bool Bit01(List<Tok> t, int from, int to) => to - from == 1 && t[from].Kind == K.Num && (t[from].Text == "0" || t[from].Text == "1");

    /// <summary>A branch whose type PostgreSQL takes from the data (a column or an expression), not a literal, NULL or parameter.</summary>
    static bool Typed(List<Tok> t, int from, int to)
    {
        if (to <= from || Bit01(t, from, to)) return false;
        var x = t[from];
        if (to - from == 1 && (x.Is("null") || x.Kind == K.Str || x.Kind == K.Var)) return false;
        return !(x.IsSym("(") && to - from == 3 && t[from + 1].Is("null"));
    }

    static string DatePart(string part)
    {
        switch (part.ToLowerInvariant())
        {
            case "yy": case "yyyy": case "year": return "year";
            case "qq": case "q": case "quarter": return "quarter";
            case "mm": case "m": case "month": return "month";
            case "dy": case "y": case "dayofyear": return "dayofyear";
            case "dd": case "d": case "day": return "day";
            case "wk": case "ww": case "week": return "week";
            case "dw": case "w": case "weekday": return "weekday";
            case "hh": case "hour": return "hour";
            case "mi": case "n": case "minute": return "minute";
            case "ss": case "s": case "second": return "second";
            case "ms": case "millisecond": return "millisecond";
            default: return part.ToLowerInvariant();
        }
    }

    static readonly Dictionary<string, string> DateStyles = new Dictionary<string, string>
    {
        ["1"] = "MM/DD/YY", ["101"] = "MM/DD/YYYY", ["3"] = "DD/MM/YY", ["103"] = "DD/MM/YYYY", ["4"] = "DD.MM.YY", ["104"] = "DD.MM.YYYY",
        ["5"] = "DD-MM-YY", ["105"] = "DD-MM-YYYY", ["10"] = "MM-DD-YY", ["110"] = "MM-DD-YYYY", ["11"] = "YY/MM/DD", ["111"] = "YYYY/MM/DD",
        ["12"] = "YYMMDD", ["112"] = "YYYYMMDD", ["8"] = "HH24:MI:SS", ["108"] = "HH24:MI:SS", ["20"] = "YYYY-MM-DD HH24:MI:SS",
        ["120"] = "YYYY-MM-DD HH24:MI:SS", ["21"] = "YYYY-MM-DD HH24:MI:SS.MS", ["121"] = "YYYY-MM-DD HH24:MI:SS.MS", ["23"] = "YYYY-MM-DD",
        ["106"] = "DD Mon YYYY", ["107"] = "Mon DD, YYYY", ["126"] = "YYYY-MM-DD\"T\"HH24:MI:SS.MS",
    };

    static List<Tok> Convert(List<Tok> type, List<Tok> expr, List<Tok> style)
    {
        string pg = MapType(type[0].Lower, type.Skip(1).ToList(), false);
        var o = new List<Tok>();
        // A style not in DateStyles, for example one meant for float, money or binary values, is
        // ignored and a plain CAST follows, whereas SQL Server applies that style.
        if (style != null && style.Count == 1 && DateStyles.TryGetValue(style[0].Text, out var fmt))
        {
            bool toText = pg == "text" || pg.StartsWith("varchar") || pg.StartsWith("char");
            if (toText)
            {
                o.AddRange(Tokenize("CAST(to_char(")); o.AddRange(expr); o.Add(new Tok(K.Sym, ","));
                o.Add(new Tok(K.Str, fmt)); o.AddRange(Tokenize(") AS")); o.Add(new Tok(K.Word, pg)); o.Add(new Tok(K.Sym, ")"));
                return o;
            }
            if (pg.StartsWith("timestamp") || pg == "date")
            {
                o.AddRange(Tokenize("CAST(to_timestamp(CAST(")); o.AddRange(expr); o.AddRange(Tokenize("AS text),"));
                o.Add(new Tok(K.Str, fmt)); o.AddRange(Tokenize(") AS")); o.Add(new Tok(K.Word, pg)); o.Add(new Tok(K.Sym, ")"));
                return o;
            }
        }
        o.AddRange(Tokenize("CAST(")); o.AddRange(expr); o.Add(new Tok(K.Word, "AS")); o.Add(new Tok(K.Word, pg)); o.Add(new Tok(K.Sym, ")"));
        return o;
    }

    /// <summary>SQL Server type name (with its (args) tokens) to a PostgreSQL type; ddl maps character types to citext.</summary>
    public static string MapType(string name, List<Tok> args, bool ddl)
    {
        var a = args.Count > 0 && args[0].IsSym("(") ? args.Skip(1).TakeWhile(x => !x.IsSym(")")).Where(x => !x.IsSym(",")).Select(x => x.Lower).ToList() : new List<string>();
        switch (name)
        {
            case "int": case "integer": return "integer";
            case "bigint": return "bigint";
            // Tinyint becomes smallint, so negative values and values above 255 are accepted here,
            // which SQL Server rejects.
            case "smallint": case "tinyint": return "smallint";
            case "bit": return "boolean";
            case "decimal": case "numeric": case "dec":
                return a.Count == 2 ? $"numeric({a[0]},{a[1]})" : a.Count == 1 ? $"numeric({a[0]},0)" : "numeric(18,0)";
            case "money": return "numeric(19,4)";
            case "smallmoney": return "numeric(10,4)";
            case "float": return "double precision";
            case "real": return "real";
            // Smalldatetime keeps milliseconds here, while SQL Server rounds it to the minute;
            // datetime keeps whole milliseconds rather than SQL Server's steps of 1/300 second.
            case "datetime": case "smalldatetime": return "timestamp(3)";
            case "datetime2": return "timestamp";
            case "date": return "date";
            case "time": return "time";
            // PostgreSQL's timestamptz keeps no offset, whereas SQL Server's datetimeoffset stores
            // one with each value.
            case "datetimeoffset": return "timestamptz";
            case "char": case "nchar":
                // In DDL, char types lose their length and padding, so longer strings are stored
                // without the truncation error SQL Server raises; a char with no length in a cast
                // gets 30 here, where SQL Server gives 30 in CAST and CONVERT.
                return ddl ? "citext" : a.Count == 1 ? $"char({a[0]})" : "varchar(30)";
            case "varchar": case "nvarchar":
                // A varchar or nvarchar with no length becomes unlimited text here, while SQL
                // Server's CAST and CONVERT cut it to 30 characters.
                return ddl ? "citext" : a.Count == 1 && a[0] != "max" ? $"varchar({a[0]})" : "text";
            case "text": case "ntext": case "sysname": case "xml": case "sql_variant":
                return ddl ? "citext" : "text";
            case "uniqueidentifier": return "uuid";
            // Rowversion and timestamp become plain bytea, so no value is generated on insert or
            // update as SQL Server does.
            case "varbinary": case "binary": case "image": case "rowversion": case "timestamp": return "bytea";
            default: return name;
        }
    }

    // ---------- DDL ----------

    static List<Tok> Ddl(List<Tok> t, List<string> declared)
    {
        var o = new List<Tok>();
        bool createTable = t.Count > 2 && t[1].Is("table");
        bool alterTable = t.Count > 2 && t[1].Is("table") && t[0].Is("alter");
        if (alterTable)
        {
            // ALTER TABLE t ADD CONSTRAINT df DEFAULT (x) FOR col
            int def = t.FindIndex(x => x.Is("default")), forAt = t.FindLastIndex(x => x.Is("for"));
            if (def > 0 && forAt > def && t.Any(x => x.Is("add")))
            {
                o.AddRange(t.Take(3)); o.AddRange(Tokenize("ALTER COLUMN")); o.Add(t[forAt + 1]); o.AddRange(Tokenize("SET DEFAULT"));
                o.AddRange(t.GetRange(def + 1, forAt - def - 1));
                return o;
            }
        }
        int depth = 0;
        bool itemStart = false;
        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i];
            if (x.Is("clustered") || x.Is("nonclustered") || x.Is("rowguidcol")) continue;
            if (x.Is("textimage_on") || x.Is("filestream_on")) { i++; continue; }
            if (x.Is("on") && i + 1 < t.Count && t[i + 1].IsName && (t[i + 1].Lower == "primary" || t[i + 1].Lower == "default") && (i + 2 >= t.Count || !t[i + 2].IsSym("("))) { i++; continue; }
            if (x.Is("with") && i + 1 < t.Count && (t[i + 1].Is("check") || t[i + 1].Is("nocheck"))) { i++; continue; }
            if (x.Is("with") && i + 2 < t.Count && t[i + 1].IsSym("(") && IndexOptions.Contains(t[i + 2].Text)) { i = Match(t, i + 1); continue; }
            if (x.Is("not") && i + 2 < t.Count && t[i + 1].Is("for") && t[i + 2].Is("replication")) { i += 2; continue; }
            // The COLLATE clause is dropped, so a column keeps the case-insensitive citext
            // matching rather than its declared collation.
            if (x.Is("collate")) { i++; continue; }
            if ((x.Is("asc") || x.Is("desc")) && depth > 0 && createTable) continue;
            if (x.Is("identity"))
            {
                string seed = "1", step = "1";
                if (i + 1 < t.Count && t[i + 1].IsSym("("))
                {
                    int m = Match(t, i + 1);
                    var parts = SplitTop(t, i + 2, m, a => a.IsSym(","));
                    seed = string.Concat(parts[0].Select(p => p.Text));
                    if (parts.Count > 1) step = string.Concat(parts[1].Select(p => p.Text));
                    i = m;
                }
                // BY DEFAULT accepts explicit values at any time, whereas SQL Server rejects them
                // unless IDENTITY_INSERT is ON for the table.
                o.AddRange(Tokenize($"GENERATED BY DEFAULT AS IDENTITY (START WITH {seed} INCREMENT BY {step})"));
                continue;
            }
            if (x.IsSym("(")) { depth++; o.Add(x); itemStart = createTable && depth == 1; continue; }
            if (x.IsSym(")")) { depth--; o.Add(x); continue; }
            if (x.IsSym(",") && depth == 1 && createTable) { o.Add(x); itemStart = true; continue; }
            bool addColumn = alterTable && i > 0 && t[i - 1].Is("add") && !x.Is("constraint") && !x.Is("primary") && !x.Is("foreign") && !x.Is("unique") && !x.Is("check");
            if ((itemStart && x.IsName && !x.Is("constraint") && !x.Is("primary") && !x.Is("foreign") && !x.Is("unique") && !x.Is("check") && !x.Is("index")) || addColumn)
            {
                itemStart = false;
                o.Add(x);
                declared.Add(x.Lower);
                // the type follows the column name
                if (i + 1 < t.Count && t[i + 1].IsName)
                {
                    var type = t[i + 1].Lower; int j = i + 2;
                    var args = new List<Tok>();
                    if (j < t.Count && t[j].IsSym("(")) { int m = Match(t, j); args = t.GetRange(j, m - j + 1); j = m + 1; }
                    if (!type.Equals("as"))
                    {
                        o.Add(new Tok(K.Word, MapType(type, args, true)));
                        i = j - 1;
                    }
                }
                continue;
            }
            itemStart = false;
            o.Add(x);
        }
        return o;
    }

    // ---------- output ----------

    static Stmt Emit(List<Tok> t)
    {
        var s = new Stmt { Kind = StmtKind.Sql };
        var sb = new StringBuilder();
        Tok prev = null;
        foreach (var x in t)
        {
            bool tight = prev == null || prev.IsSym(".") || prev.IsSym("(") || prev.IsSym("::") || x.IsSym(".") || x.IsSym(",") || x.IsSym(")") || x.IsSym("::")
                || (x.IsSym("(") && prev.Kind == K.Word && !IsKeywordBeforeParen(prev));
            if (x.Is("is") && prev?.Kind == K.Var) sb.Append("::text");     // "@p IS NULL" alone gives PostgreSQL no type for @p
            if (!tight) sb.Append(' ');
            switch (x.Kind)
            {
                case K.Quoted: sb.Append('"').Append(x.Text.Replace("\"", "\"\"")).Append('"'); break;
                case K.Str: sb.Append('\'').Append(x.Text).Append('\''); break;
                case K.Var:
                {
                    var name = x.Lower;
                    int k = s.Params.IndexOf(name);
                    if (k < 0) { s.Params.Add(name); k = s.Params.Count - 1; }
                    sb.Append('$').Append(k + 1);
                    break;
                }
                default: sb.Append(x.Text); break;
            }
            prev = x;
        }
        s.Sql = sb.ToString();
        return s;
    }

    static bool IsKeywordBeforeParen(Tok w) => w.Is("in") || w.Is("as") || w.Is("and") || w.Is("or") || w.Is("not") || w.Is("exists") || w.Is("values")
        || w.Is("from") || w.Is("join") || w.Is("on") || w.Is("when") || w.Is("then") || w.Is("else") || w.Is("select") || w.Is("where") || w.Is("over") || w.Is("lateral");
}

/// <summary>A T-SQL error raised by the stand-in itself (SQL Server's number and text).</summary>
sealed class TsqlException : Exception
{
    public int Number;
    public TsqlException(int number, string message) : base(message) { Number = number; }
}
