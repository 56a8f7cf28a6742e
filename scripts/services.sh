#!/usr/bin/env bash
# Starts the services the program and the tests need, each once: PostgreSQL 15 on 127.0.0.1:55432 (data in build/pg,
# run as the postgres user) and the SQL Server stand-in (stubs/SqlServer) on 127.0.0.1:14330, which loads db/*.sql.
set -euo pipefail
repo="$(cd "$(dirname "$0")/.." && pwd)"
build="$repo/build"
pgbin=/usr/lib/postgresql/15/bin
[ -x "$pgbin/postgres" ] || pgbin="$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)"
pgdata="$build/pg"
pgport="${MIRALIN_PG_PORT:-55432}"
sqlport="${MIRALIN_SQL_PORT:-14330}"
mkdir -p "$build"
chmod 755 "$build"

as_pg() { if command -v runuser >/dev/null; then runuser -u postgres -- "$@"; else su postgres -s /bin/sh -c "$*"; fi; }
# the postgres user must reach the data directory; where a parent folder shuts it out, the data goes to /var/tmp
if ! as_pg test -x "$build"; then
  pgdata="/var/tmp/miralin-pg-$(echo "$repo" | md5sum | cut -c1-8)"
  echo "services: $build is not reachable for the postgres user; PostgreSQL data in $pgdata" >&2
fi

# PostgreSQL
if [ ! -s "$pgdata/PG_VERSION" ]; then
  mkdir -p "$pgdata"
  chown postgres:postgres "$pgdata"
  chmod 700 "$pgdata"
  as_pg "$pgbin/initdb" -D "$pgdata" -U postgres -A trust -E UTF8 --locale=C.UTF-8 >"$build/pg-initdb.log"
fi
chown -R postgres:postgres "$pgdata"
if ! as_pg "$pgbin/pg_ctl" -D "$pgdata" status >/dev/null 2>&1; then
  rm -f "$pgdata/postmaster.pid"
  as_pg "$pgbin/pg_ctl" -D "$pgdata" -l "$pgdata/server.log" -w -t 60 \
    -o "-c listen_addresses=127.0.0.1 -p $pgport -k /tmp -c max_connections=200 -c fsync=off -c synchronous_commit=off" start >/dev/null
fi

# SQL Server stand-in: started once; restarted (by its recorded pid) when its sources have changed since
accepting() { (exec 3<>"/dev/tcp/127.0.0.1/$sqlport") 2>/dev/null; }
pidfile="$build/sqlserver.pid"
stamp="$(cat "$repo"/stubs/SqlServer/*.cs "$repo"/stubs/SqlServer/*.csproj "$repo"/db/*.sql | md5sum | cut -d' ' -f1)"
if [ -s "$pidfile" ] && kill -0 "$(cat "$pidfile")" 2>/dev/null; then
  if [ "$(cat "$build/sqlserver.stamp" 2>/dev/null)" = "$stamp" ] && accepting; then
    exit 0
  fi
  kill "$(cat "$pidfile")" 2>/dev/null || true
  for _ in $(seq 1 20); do kill -0 "$(cat "$pidfile")" 2>/dev/null || break; sleep 0.25; done
fi
dotnet build "$repo/stubs/SqlServer/SqlServer.csproj" -c Release -nologo -v q -o "$build/sqlserver" >"$build/sqlserver-build.log" 2>&1 \
  || { cat "$build/sqlserver-build.log"; exit 1; }
nohup dotnet "$build/sqlserver/SqlServerStandIn.dll" --port "$sqlport" \
  --pg "Host=127.0.0.1;Port=$pgport;Username=postgres" --load "$repo/db" >"$build/sqlserver.log" 2>&1 &
echo $! >"$pidfile"
echo "$stamp" >"$build/sqlserver.stamp"
for _ in $(seq 1 120); do
  if accepting; then exit 0; fi
  if ! kill -0 "$(cat "$pidfile")" 2>/dev/null; then cat "$build/sqlserver.log"; exit 1; fi
  sleep 0.5
done
echo "SQL Server stand-in did not start; see $build/sqlserver.log" >&2
exit 1
