#!/bin/bash
# Part of the WAS server stand-in (stubs/WasServer): a throwaway MariaDB for it.
# Usage: db.sh DATADIR PORT
# Makes a fresh MariaDB in DATADIR, starts it on 127.0.0.1:PORT in the background (its pid in
# DATADIR/pid, its log in DATADIR/log), creates the database `was` and loads Database/*.sql
# beside this script in file-name order. Prints nothing on success.
# Stop it with: kill $(cat DATADIR/pid)
set -e
D=${1:?usage: db.sh DATADIR PORT}
P=${2:?usage: db.sh DATADIR PORT}
HERE=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$D"
D=$(cd "$D" && pwd)
mariadb-install-db --no-defaults --datadir="$D/data" --auth-root-authentication-method=normal --user="$(id -un)" >"$D/log" 2>&1
mariadbd --no-defaults --datadir="$D/data" --socket="$D/sock" --port="$P" --bind-address=127.0.0.1 --user="$(id -un)" >>"$D/log" 2>&1 &
echo $! >"$D/pid"
for i in $(seq 1 100); do
  mariadb --protocol=tcp -h127.0.0.1 -P"$P" -uroot -e "select 1" >/dev/null 2>&1 && break
  kill -0 "$(cat "$D/pid")" 2>/dev/null || { echo "mariadbd did not start; see $D/log" >&2; exit 1; }
  sleep 0.2
done
mariadb --protocol=tcp -h127.0.0.1 -P"$P" -uroot -e "create database was character set utf8mb4"
for f in "$HERE"/Database/*.sql; do
  [ -e "$f" ] || continue
  mariadb --protocol=tcp -h127.0.0.1 -P"$P" -uroot was <"$f" || { echo "loading $(basename "$f") failed" >&2; exit 1; }
done
