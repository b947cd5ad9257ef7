#!/usr/bin/env bash
# Stops what start.sh started for the folder it printed, and removes the folder.
# Usage: stop.sh <folder>
dir="$1"
[ -d "$dir" ] || exit 0
[ -f "$dir/sqlserver.pid" ] && kill "$(cat "$dir/sqlserver.pid")" 2>/dev/null
pg_bin="$(ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V | tail -1)"
if [ "$(id -u)" = 0 ]; then
  runuser -u postgres -- "$pg_bin/pg_ctl" -D "$dir/pg" -m fast -w stop >/dev/null 2>&1
else
  "$pg_bin/pg_ctl" -D "$dir/pg" -m fast -w stop >/dev/null 2>&1
fi
rm -rf "$dir"
