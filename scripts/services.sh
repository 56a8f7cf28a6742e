#!/usr/bin/env bash
# Starts the services the program and the tests need, each once: PostgreSQL 15 on 127.0.0.1:55432 (data in build/pg,
# run as the postgres user), the SQL Server stand-in (stubs/SqlServer) on 127.0.0.1:14330, which loads db/*.sql, the
# mail sink (stubs/MailSink: SMTP 127.0.0.1:2525, POP3 1110, mail kept in build/mail) and the SendGrid stand-in
# (stubs/SendGrid) on 127.0.0.1:8025, which hands mail on to the SMTP server of src/App.config (the sink).
set -euo pipefail
repo="$(cd "$(dirname "$0")/.." && pwd)"
build="$repo/build"
pgbin=/usr/lib/postgresql/15/bin
[ -x "$pgbin/postgres" ] || pgbin="$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)"
pgdata="$build/pg"
pgport="${MIRALIN_PG_PORT:-55432}"
sqlport="${MIRALIN_SQL_PORT:-14330}"
smtpport="${MIRALIN_SMTP_PORT:-2525}"
pop3port="${MIRALIN_POP3_PORT:-1110}"
sendgridport="${MIRALIN_SENDGRID_PORT:-8025}"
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

# Each stand-in is started once: left running while its recorded pid lives, its sources are unchanged and its port
# accepts; otherwise (re)built into build/<name> and started. start_once NAME PORT STAMP PROJECT COMMAND...
accepting() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
start_once() {
  local name="$1" port="$2" stamp="$3" project="$4" pidfile="$build/$1.pid"
  shift 4
  if [ -s "$pidfile" ] && kill -0 "$(cat "$pidfile")" 2>/dev/null; then
    if [ "$(cat "$build/$name.stamp" 2>/dev/null)" = "$stamp" ] && accepting "$port"; then
      return 0
    fi
    kill "$(cat "$pidfile")" 2>/dev/null || true
    for _ in $(seq 1 20); do kill -0 "$(cat "$pidfile")" 2>/dev/null || break; sleep 0.25; done
  fi
  dotnet build "$project" -c Release -nologo -v q -o "$build/$name" >"$build/$name-build.log" 2>&1 \
    || { cat "$build/$name-build.log"; exit 1; }
  nohup "$@" >"$build/$name.log" 2>&1 &
  echo $! >"$pidfile"
  echo "$stamp" >"$build/$name.stamp"
  for _ in $(seq 1 120); do
    if accepting "$port"; then return 0; fi
    if ! kill -0 "$(cat "$pidfile")" 2>/dev/null; then cat "$build/$name.log"; exit 1; fi
    sleep 0.5
  done
  echo "$name did not start; see $build/$name.log" >&2
  exit 1
}
stamp() { cat "$@" | md5sum | cut -d' ' -f1; }

# SQL Server stand-in
start_once sqlserver "$sqlport" "$(stamp "$repo"/stubs/SqlServer/*.cs "$repo"/stubs/SqlServer/*.csproj "$repo"/db/*.sql)" \
  "$repo/stubs/SqlServer/SqlServer.csproj" dotnet "$build/sqlserver/SqlServerStandIn.dll" --port "$sqlport" \
  --pg "Host=127.0.0.1;Port=$pgport;Username=postgres" --load "$repo/db"
# the mail sink and the SendGrid stand-in (restarted when the program's settings change)
start_once mailsink "$smtpport" "$(stamp "$repo"/stubs/MailSink/*.cs "$repo"/stubs/MailSink/*.csproj)-$smtpport-$pop3port" \
  "$repo/stubs/MailSink/MailSink.csproj" mono "$build/mailsink/MailSink.exe" "$build/mail" "$smtpport" "$pop3port"
start_once sendgrid "$sendgridport" "$(stamp "$repo"/stubs/SendGrid/*.cs "$repo"/stubs/SendGrid/*.csproj "$repo/src/App.config")" \
  "$repo/stubs/SendGrid/SendGrid.csproj" mono "$build/sendgrid/SendGridStandIn.exe" --port "$sendgridport" \
  --config "$repo/src/App.config"
