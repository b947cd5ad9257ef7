#!/usr/bin/env bash
# Starts the SQL Server stand-in for a run: a PostgreSQL cluster of its own in a temp folder, a
# database holding schema.sql and the store files given, and the stand-in on 127.0.0.1.
# Settings (environment): SQLSERVER_PORT (the stand-in, default 14330), SQLSERVER_PG_PORT
# (PostgreSQL, default SQLSERVER_PORT+1), SQLSERVER_DATABASE (default TorriroStore),
# SQLSERVER_USER and SQLSERVER_PASSWORD (the login the code sends), SQLSERVER_DIR (default a new
# temp folder). Usage: start.sh [store.sql ...]; prints the folder, which stop.sh takes.
set -e
here="$(cd "$(dirname "$0")" && pwd)"
root="$here/../.."
port="${SQLSERVER_PORT:-14330}"
pg_port="${SQLSERVER_PG_PORT:-$((port + 1))}"
database="${SQLSERVER_DATABASE:-TorriroStore}"
user="${SQLSERVER_USER:-wizrmsuser}"
password="${SQLSERVER_PASSWORD:-YOUR_DB_PASSWORD}"
dir="${SQLSERVER_DIR:-$(mktemp -d)}"

pg_bin="$(ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V | tail -1)"
if [ -z "$pg_bin" ]; then
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
  pg_bin="$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)"
fi
exe="$root/bin/stubs/SqlServer/SqlServer.exe"
[ -f "$exe" ] || dotnet build -v q "$here/SqlServer.csproj" >/dev/null

# PostgreSQL refuses to run as root: the cluster belongs to the postgres account then.
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
mkdir -p "$dir/pg"
chmod 755 "$dir"
printf '%s\n' "$password" > "$dir/pwfile"
[ "$(id -u)" = 0 ] && chown postgres "$dir/pg" "$dir/pwfile"
as_pg "$pg_bin/initdb" -D "$dir/pg" -U "$user" --pwfile="$dir/pwfile" -A scram-sha-256 -E UTF8 >"$dir/initdb.log"
rm -f "$dir/pwfile"
as_pg "$pg_bin/pg_ctl" -D "$dir/pg" -l "$dir/pg/postgres.log" -w \
  -o "-p $pg_port -c listen_addresses=127.0.0.1 -k $dir/pg" start >/dev/null
trap 'as_pg "$pg_bin/pg_ctl" -D "$dir/pg" -m fast stop >/dev/null; echo "start.sh failed: see $dir" >&2' ERR

export PGPASSWORD="$password"
psql=(psql -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p "$pg_port" -U "$user")
"${psql[@]}" -d postgres -c "create database \"$database\"" \
  -c "alter database \"$database\" set search_path = dbo, public"
for file in "$here/schema.sql" "$@"; do
  "${psql[@]}" -d "$database" -f "$file"
done

SQLSERVER_USER="$user" SQLSERVER_PASSWORD="$password" SQLSERVER_DATABASE="$database" \
  nohup mono "$exe" "$port" "$pg_port" >"$dir/sqlserver.log" 2>&1 &
echo $! >"$dir/sqlserver.pid"
for _ in $(seq 100); do
  (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && { echo "$dir"; exit 0; }
  sleep 0.2
done
kill "$(cat "$dir/sqlserver.pid")" 2>/dev/null
false
