// Stands in for Microsoft SQL Server: one PostgreSQL database per SQL Server catalog, created on first use with
// the functions, operators and casts that let translated T-SQL behave as on SQL Server.
using Npgsql;

namespace SqlServerStandIn;

static class Catalogs
{
    public static string AdminConnectionString = "Host=127.0.0.1;Port=55432;Username=postgres";
    static readonly HashSet<string> Ready = new HashSet<string>();
    static readonly object Gate = new object();

    public static string PgName(string catalog) => (string.IsNullOrWhiteSpace(catalog) ? "master" : catalog.Trim()).ToLowerInvariant();

    public static string ConnectionString(string catalog)
    {
        var b = new NpgsqlConnectionStringBuilder(AdminConnectionString) { Database = PgName(catalog), Enlist = false };
        return b.ConnectionString;
    }

    /// <summary>Creates the database of the catalog (and its compatibility objects) when it is missing.</summary>
    public static void Ensure(string catalog)
    {
        string db = PgName(catalog);
        lock (Gate)
        {
            if (Ready.Contains(db)) return;
            using (var admin = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(AdminConnectionString) { Database = "postgres" }.ConnectionString))
            {
                admin.Open();
                using var check = new NpgsqlCommand("SELECT 1 FROM pg_database WHERE datname = $1", admin);
                check.Parameters.Add(new NpgsqlParameter { Value = db });
                if (check.ExecuteScalar() == null)
                {
                    using var create = new NpgsqlCommand($"CREATE DATABASE \"{db.Replace("\"", "\"\"")}\" TEMPLATE template0 ENCODING 'UTF8'", admin);
                    create.ExecuteNonQuery();
                }
            }
            for (int attempt = 0; attempt < 2; attempt++)
            {
                using var conn = new NpgsqlConnection(ConnectionString(catalog) + ";Application Name=standin-setup;Pooling=false");
                conn.Open();
                using var has = new NpgsqlCommand("SELECT (SELECT count(*) FROM pg_proc WHERE proname = 'ms_standin_v3'), (SELECT count(*) FROM pg_proc WHERE proname LIKE 'ms_standin_v%')", conn);
                using (var r = has.ExecuteReader())
                {
                    r.Read();
                    if (r.GetInt64(0) > 0) break;
                    if (r.GetInt64(1) > 0 && attempt == 0)
                    {
                        // made by an older stand-in: the catalog is made anew (db/ scripts load again)
                        r.Close();
                        conn.Close();
                        Recreate(db);
                        continue;
                    }
                }
                // Unlike SQL Server, scope_identity here is lastval(), the latest value any
                // sequence gave in the session rather than the current scope's identity. It gives
                // null when none has been taken. ms_isnull returns the common type of its two
                // arguments, where ISNULL returns the type of the first. datalength counts two
                // bytes per character for any text, as nvarchar does, where varchar gives one.
                using var setup = new NpgsqlCommand(Compat, conn);
                setup.ExecuteNonQuery();
                break;
            }
            using (var conn = new NpgsqlConnection(ConnectionString(catalog)))
            {
                conn.Open();
                conn.ReloadTypes();
            }
            Ready.Add(db);
        }
    }

    static readonly Dictionary<string, Dictionary<string, string>> Spellings = new Dictionary<string, Dictionary<string, string>>();

    /// <summary>The names the catalog's DDL declared, by their lower-case form (PostgreSQL gives them back folded).</summary>
    public static Dictionary<string, string> Names(NpgsqlConnection conn)
    {
        lock (Spellings)
        {
            if (Spellings.TryGetValue(conn.Database, out var map)) return map;
            map = new Dictionary<string, string>();
            using (var cmd = new NpgsqlCommand("SELECT lower, name FROM ms.names", conn))
            using (var r = cmd.ExecuteReader())
                while (r.Read()) map[r.GetString(0)] = r.GetString(1);
            Spellings[conn.Database] = map;
            return map;
        }
    }

    public static void Declare(NpgsqlConnection conn, IEnumerable<string> declared)
    {
        var map = Names(conn);
        foreach (var name in declared)
        {
            if (name == name.ToLowerInvariant()) continue;
            using var cmd = new NpgsqlCommand("INSERT INTO ms.names VALUES ($1, $2) ON CONFLICT (lower) DO UPDATE SET name = excluded.name", conn);
            cmd.Parameters.Add(new NpgsqlParameter { Value = name.ToLowerInvariant() });
            cmd.Parameters.Add(new NpgsqlParameter { Value = name });
            cmd.ExecuteNonQuery();
            lock (map) map[name.ToLowerInvariant()] = name;
        }
    }

    /// <summary>The hash of the script last loaded into the catalog, or null.</summary>
    public static string LoadedHash(string catalog)
    {
        using (var admin = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(AdminConnectionString) { Database = "postgres" }.ConnectionString))
        {
            admin.Open();
            using var check = new NpgsqlCommand("SELECT 1 FROM pg_database WHERE datname = $1", admin);
            check.Parameters.Add(new NpgsqlParameter { Value = PgName(catalog) });
            if (check.ExecuteScalar() == null) return null;
        }
        using var conn = new NpgsqlConnection(ConnectionString(catalog));
        conn.Open();
        using var has = new NpgsqlCommand("SELECT to_regclass('ms.loaded') IS NOT NULL", conn);
        if (!(bool)has.ExecuteScalar()) return null;
        using var cmd = new NpgsqlCommand("SELECT max(hash) FROM ms.loaded", conn);
        return cmd.ExecuteScalar() as string;
    }

    public static void Forget(string catalog)
    {
        NpgsqlConnection.ClearAllPools();
        lock (Gate) Ready.Remove(PgName(catalog));
        lock (Spellings) Spellings.Remove(PgName(catalog));
    }

    static void Recreate(string db)
    {
        NpgsqlConnection.ClearAllPools();
        using var admin = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(AdminConnectionString) { Database = "postgres" }.ConnectionString);
        admin.Open();
        using var drop = new NpgsqlCommand($"DROP DATABASE IF EXISTS \"{db}\" WITH (FORCE)", admin);
        drop.ExecuteNonQuery();
        using var create = new NpgsqlCommand($"CREATE DATABASE \"{db}\" TEMPLATE template0 ENCODING 'UTF8'", admin);
        create.ExecuteNonQuery();
        lock (Spellings) Spellings.Remove(db);
    }

    /// <summary>True when the database holds no table yet.</summary>
    public static bool IsEmpty(string catalog)
    {
        using var conn = new NpgsqlConnection(ConnectionString(catalog));
        conn.Open();
        using var cmd = new NpgsqlCommand("SELECT count(*) FROM pg_tables WHERE schemaname = 'public'", conn);
        return (long)cmd.ExecuteScalar() == 0;
    }

    /// <summary>
    /// dateadd, datediff and datepart match only the lower-case part names written out in their
    /// CASE lists. SQL Server also takes abbreviations such as yy, mm or dd, and rejects an unknown
    /// part. Here dateadd and datediff treat any other name as day, so 'mm' adds or counts days,
    /// and datepart hands it to PostgreSQL's date_part. Weekday numbering is fixed at Sunday = 1,
    /// with nothing like SET DATEFIRST.
    /// </summary>
    const string Compat = @"
CREATE EXTENSION IF NOT EXISTS citext;
SET datestyle = 'ISO, MDY';
-- bit columns are boolean: 0/1 assign to them and compare with them
UPDATE pg_cast SET castcontext = 'a' WHERE castsource = 'integer'::regtype AND casttarget = 'boolean'::regtype;
UPDATE pg_cast SET castcontext = 'a' WHERE castsource = 'boolean'::regtype AND casttarget = 'integer'::regtype;
CREATE FUNCTION ms_booleq(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 = ($2 <> 0)';
CREATE FUNCTION ms_booleq(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) = $2';
CREATE FUNCTION ms_boolne(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> ($2 <> 0)';
CREATE FUNCTION ms_boolne(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) <> $2';
CREATE OPERATOR = (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = ms_booleq, COMMUTATOR = =, NEGATOR = <>);
CREATE OPERATOR = (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = ms_booleq, COMMUTATOR = =, NEGATOR = <>);
CREATE OPERATOR <> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = ms_boolne, COMMUTATOR = <>, NEGATOR = =);
CREATE OPERATOR <> (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = ms_boolne, COMMUTATOR = <>, NEGATOR = =);
-- string + string, datetime +/- days
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
CREATE FUNCTION ms_tsplus(timestamp, double precision) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT $1 + $2 * interval ''1 day''';
CREATE FUNCTION ms_tsminus(timestamp, double precision) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT $1 - $2 * interval ''1 day''';
CREATE OPERATOR + (LEFTARG = timestamp, RIGHTARG = double precision, FUNCTION = ms_tsplus);
CREATE OPERATOR - (LEFTARG = timestamp, RIGHTARG = double precision, FUNCTION = ms_tsminus);
-- ISNULL
CREATE FUNCTION ms_isnull(anycompatible, anycompatible) RETURNS anycompatible LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2)';
CREATE FUNCTION ms_isnull(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2 <> 0)';
CREATE FUNCTION ms_isnull(text, text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2)';
CREATE FUNCTION ms_isnull(citext, citext) RETURNS citext LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2)';
-- SUM keeps SQL Server's result types (int stays int)
CREATE FUNCTION ms_sum_i2(integer, smallint) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN $2 IS NULL THEN $1 ELSE coalesce($1, 0) + $2 END';
CREATE AGGREGATE ms_sum(smallint) (SFUNC = ms_sum_i2, STYPE = integer);
CREATE AGGREGATE ms_sum(integer) (SFUNC = int4pl, STYPE = integer);
CREATE AGGREGATE ms_sum(bigint) (SFUNC = int8pl, STYPE = bigint);
CREATE AGGREGATE ms_sum(numeric) (SFUNC = numeric_add, STYPE = numeric);
CREATE AGGREGATE ms_sum(double precision) (SFUNC = float8pl, STYPE = double precision);
CREATE AGGREGATE ms_sum(real) (SFUNC = float4pl, STYPE = real);
-- AVG keeps SQL Server's result types (the average of ints is an int)
CREATE FUNCTION ms_avg_acc(numeric[], integer) RETURNS numeric[] LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN $2 IS NULL THEN $1 ELSE ARRAY[coalesce($1[1], 0) + $2, coalesce($1[2], 0) + 1] END';
CREATE FUNCTION ms_avg_acc(numeric[], bigint) RETURNS numeric[] LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN $2 IS NULL THEN $1 ELSE ARRAY[coalesce($1[1], 0) + $2, coalesce($1[2], 0) + 1] END';
CREATE FUNCTION ms_avg_acc(numeric[], smallint) RETURNS numeric[] LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN $2 IS NULL THEN $1 ELSE ARRAY[coalesce($1[1], 0) + $2, coalesce($1[2], 0) + 1] END';
CREATE FUNCTION ms_avg_int(numeric[]) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN $1 IS NULL OR $1[2] = 0 THEN NULL ELSE trunc($1[1] / $1[2])::integer END';
CREATE FUNCTION ms_avg_big(numeric[]) RETURNS bigint LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN $1 IS NULL OR $1[2] = 0 THEN NULL ELSE trunc($1[1] / $1[2])::bigint END';
CREATE AGGREGATE ms_avg(integer) (SFUNC = ms_avg_acc, STYPE = numeric[], FINALFUNC = ms_avg_int);
CREATE AGGREGATE ms_avg(smallint) (SFUNC = ms_avg_acc, STYPE = numeric[], FINALFUNC = ms_avg_int);
CREATE AGGREGATE ms_avg(bigint) (SFUNC = ms_avg_acc, STYPE = numeric[], FINALFUNC = ms_avg_big);
CREATE AGGREGATE ms_avg(numeric) (SFUNC = numeric_avg_accum, STYPE = internal, FINALFUNC = numeric_avg);
CREATE AGGREGATE ms_avg(double precision) (SFUNC = float8_accum, STYPE = double precision[], FINALFUNC = float8_avg, INITCOND = '{0,0,0}');
CREATE AGGREGATE ms_avg(real) (SFUNC = float4_accum, STYPE = double precision[], FINALFUNC = float8_avg, INITCOND = '{0,0,0}');
CREATE FUNCTION datalength(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT length($1) * 2';
CREATE FUNCTION datalength(bytea) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT octet_length($1)';
-- the names as the DDL wrote them, for SELECT * results
CREATE SCHEMA ms;
CREATE TABLE ms.names (lower text PRIMARY KEY, name text NOT NULL);
-- GETDATE on the 1/300 s grid of datetime, so values read back compare equal
CREATE FUNCTION getdate() RETURNS timestamp(3) LANGUAGE sql STABLE AS $$
  SELECT date_trunc('second', localtimestamp) + round(round((extract(microseconds FROM localtimestamp)::numeric % 1000000) / 1000 * 0.3) * 10 / 3) * interval '1 millisecond'$$;
CREATE FUNCTION getutcdate() RETURNS timestamp(3) LANGUAGE sql STABLE AS $$SELECT getdate() - (localtimestamp - (now() AT TIME ZONE 'utc'))$$;
CREATE FUNCTION sysdatetime() RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT localtimestamp';
CREATE FUNCTION len(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT length(rtrim($1))';
CREATE FUNCTION charindex(text, text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT strpos(lower($2), lower($1))';
CREATE FUNCTION charindex(text, text, integer) RETURNS integer LANGUAGE sql IMMUTABLE AS
  'SELECT CASE WHEN strpos(lower(substr($2, greatest($3, 1))), lower($1)) = 0 THEN 0 ELSE strpos(lower(substr($2, greatest($3, 1))), lower($1)) + greatest($3, 1) - 1 END';
CREATE FUNCTION space(integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT repeat('' '', $1)';
CREATE FUNCTION replicate(text, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT repeat($1, $2)';
CREATE FUNCTION round(double precision, integer) RETURNS double precision LANGUAGE sql IMMUTABLE AS 'SELECT round($1::numeric, $2)::double precision';
CREATE FUNCTION round(numeric, integer, integer) RETURNS numeric LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN $3 = 0 THEN round($1, $2) ELSE trunc($1, $2) END';
CREATE FUNCTION year(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(year FROM $1)::integer';
CREATE FUNCTION month(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(month FROM $1)::integer';
CREATE FUNCTION day(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(day FROM $1)::integer';
CREATE FUNCTION dateadd(text, double precision, timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE $1
    WHEN 'year' THEN $3 + trunc($2) * interval '1 year'
    WHEN 'quarter' THEN $3 + trunc($2) * interval '3 months'
    WHEN 'month' THEN $3 + trunc($2) * interval '1 month'
    WHEN 'week' THEN $3 + trunc($2) * interval '7 days'
    WHEN 'hour' THEN $3 + trunc($2) * interval '1 hour'
    WHEN 'minute' THEN $3 + trunc($2) * interval '1 minute'
    WHEN 'second' THEN $3 + trunc($2) * interval '1 second'
    WHEN 'millisecond' THEN $3 + trunc($2) * interval '1 millisecond'
    ELSE $3 + trunc($2) * interval '1 day' END$$;
CREATE FUNCTION datediff(text, timestamp, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE $1
    WHEN 'year' THEN (extract(year FROM $3) - extract(year FROM $2))::integer
    WHEN 'quarter' THEN ((extract(year FROM $3) - extract(year FROM $2)) * 4 + extract(quarter FROM $3) - extract(quarter FROM $2))::integer
    WHEN 'month' THEN ((extract(year FROM $3) - extract(year FROM $2)) * 12 + extract(month FROM $3) - extract(month FROM $2))::integer
    WHEN 'week' THEN ((($3::date - extract(dow FROM $3)::integer) - ($2::date - extract(dow FROM $2)::integer)) / 7)::integer
    WHEN 'hour' THEN (extract(epoch FROM date_trunc('hour', $3) - date_trunc('hour', $2)) / 3600)::integer
    WHEN 'minute' THEN (extract(epoch FROM date_trunc('minute', $3) - date_trunc('minute', $2)) / 60)::integer
    WHEN 'second' THEN extract(epoch FROM date_trunc('second', $3) - date_trunc('second', $2))::integer
    WHEN 'millisecond' THEN round(extract(epoch FROM $3 - $2) * 1000)::integer
    ELSE ($3::date - $2::date) END$$;
CREATE FUNCTION datepart(text, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE $1
    WHEN 'weekday' THEN extract(dow FROM $2)::integer + 1
    WHEN 'dayofyear' THEN extract(doy FROM $2)::integer
    WHEN 'week' THEN ((extract(doy FROM $2)::integer + extract(dow FROM date_trunc('year', $2))::integer - 1) / 7 + 1)
    WHEN 'millisecond' THEN (extract(milliseconds FROM $2)::integer % 1000)
    WHEN 'second' THEN floor(extract(second FROM $2))::integer
    ELSE date_part($1, $2)::integer END$$;
CREATE FUNCTION datename(text, timestamp) RETURNS text LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE $1 WHEN 'month' THEN trim(to_char($2, 'Month')) WHEN 'weekday' THEN trim(to_char($2, 'Day')) ELSE datepart($1, $2)::text END$$;
CREATE FUNCTION object_id(text) RETURNS integer LANGUAGE sql STABLE AS
  $$SELECT to_regclass(quote_ident(lower(regexp_replace(replace(replace($1, '[', ''), ']', ''), '^dbo\.', '', 'i'))))::oid::integer$$;
CREATE FUNCTION scope_identity() RETURNS numeric LANGUAGE plpgsql VOLATILE AS $$
BEGIN RETURN lastval(); EXCEPTION WHEN others THEN RETURN NULL; END$$;
CREATE FUNCTION ms_sync_identity(tbl text) RETURNS void LANGUAGE plpgsql AS $$
DECLARE c record; m bigint;
BEGIN
  FOR c IN SELECT column_name FROM information_schema.columns WHERE table_schema = 'public' AND table_name = tbl AND is_identity = 'YES' LOOP
    EXECUTE format('SELECT max(%I) FROM %I', c.column_name, tbl) INTO m;
    IF m IS NOT NULL THEN PERFORM setval(pg_get_serial_sequence(quote_ident(tbl), c.column_name), m); END IF;
  END LOOP;
END$$;
CREATE FUNCTION ms_standin_v3() RETURNS integer LANGUAGE sql AS 'SELECT 1';
";
}
