#!/bin/bash
# The one test command: installs what a new machine lacks, starts a private MariaDB
# on 127.0.0.1 and a private print server (CUPS, one printer writing to /dev/null),
# runs the tests under Xvfb and stops both servers again.
set -u
cd "$(dirname "$0")"

need=""
command -v mono >/dev/null || need="$need mono-complete"
command -v xvfb-run >/dev/null || need="$need xvfb"
command -v xauth >/dev/null || need="$need xauth"
command -v mariadbd >/dev/null || command -v mysqld >/dev/null || need="$need mariadb-server"
ls /usr/lib/*/libsqlite3.so.0 >/dev/null 2>&1 || need="$need libsqlite3-0"
if [ -n "$need" ]; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $need || exit 1
fi
if [ ! -x /usr/sbin/cupsd ] || [ ! -x /usr/sbin/lpadmin ]; then
  { [ -n "$need" ] || apt-get update; } && DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends cups-daemon cups-client || exit 1
fi

tmp=$(mktemp -d)
trap 'rm -rf "$tmp"' EXIT
port=${BACKEND_MYSQL_PORT:-33061}
pass=backend_test
server=$(command -v mariadbd || command -v mysqld || echo /usr/sbin/mariadbd)
mariadb-install-db --user=root --datadir="$tmp/data" --auth-root-authentication-method=normal >"$tmp/install.log" 2>&1 || { cat "$tmp/install.log"; exit 1; }
"$server" --user=root --datadir="$tmp/data" --socket="$tmp/sock" --port="$port" --bind-address=127.0.0.1 \
  --pid-file="$tmp/pid" >"$tmp/server.log" 2>&1 &
dbpid=$!
# stop the servers and drop their folder whatever the outcome
trap 'kill "$dbpid" ${cupspid:-} 2>/dev/null; wait 2>/dev/null; rm -rf "$tmp"' EXIT
for i in $(seq 1 60); do
  mariadb -uroot --socket="$tmp/sock" -e "select 1" >/dev/null 2>&1 && break
  sleep 1
done
mariadb -uroot --socket="$tmp/sock" -e "ALTER USER 'root'@'localhost' IDENTIFIED BY '$pass'; CREATE USER IF NOT EXISTS 'root'@'127.0.0.1' IDENTIFIED BY '$pass'; GRANT ALL ON *.* TO 'root'@'127.0.0.1' WITH GRANT OPTION; CREATE DATABASE backend_test; FLUSH PRIVILEGES;" || { cat "$tmp/server.log"; exit 1; }
export BACKEND_MYSQL="Server=127.0.0.1;Port=$port;Database=backend_test;Uid=root;Pwd=$pass;SslMode=None;AllowPublicKeyRetrieval=true"

# private print server: the printer list that PrinterHelper reads comes from it
mkdir -p "$tmp/cups/spool" "$tmp/cups/cache" "$tmp/cups/state" "$tmp/cups/log"
chmod 755 "$tmp"; chown -R lp "$tmp/cups/spool" "$tmp/cups/cache" "$tmp/cups/log"
printf 'Listen %s\n<Location />\n  Order allow,deny\n  Allow all\n</Location>\n<Location /admin>\n  Order allow,deny\n  Allow all\n</Location>\n' "$tmp/cups/sock" >"$tmp/cups/cupsd.conf"
printf 'ServerRoot %s\nRequestRoot %s/spool\nCacheDir %s/cache\nStateDir %s/state\nTempDir %s/spool\nErrorLog %s/log/error_log\nFileDevice Yes\nUser lp\nGroup lp\nSystemGroup root\n' \
  "$tmp/cups" "$tmp/cups" "$tmp/cups" "$tmp/cups" "$tmp/cups" "$tmp/cups" >"$tmp/cups/cups-files.conf"
/usr/sbin/cupsd -f -c "$tmp/cups/cupsd.conf" -s "$tmp/cups/cups-files.conf" &
cupspid=$!
export CUPS_SERVER="$tmp/cups/sock" BACKEND_PRINTER=BackEndTest
for i in $(seq 1 30); do
  /usr/sbin/lpadmin -p "$BACKEND_PRINTER" -E -v file:///dev/null 2>/dev/null && break
  sleep 1
done

xvfb-run -a dotnet test tests/BackEnd.Tests.csproj
exit $?
