#!/usr/bin/env bash
# Builds the solution and runs the tests against a scratch MariaDB on 127.0.0.1:3307
# (the port in tests/TORSAREL.Tests/App.config). Installs mono-complete and mariadb-server
# when they are missing. Exits non-zero when the build or a test fails.
set -euo pipefail
cd "$(dirname "$0")"

need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v mariadbd >/dev/null || need+=(mariadb-server)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi

data=$(mktemp -d)
sock="$data/mysqld.sock"
mariadb-install-db --no-defaults --datadir="$data/db" --user="$(id -un)" >/dev/null
mariadbd --no-defaults --datadir="$data/db" --socket="$sock" --bind-address=127.0.0.1 \
  --port=3307 --lower_case_table_names=1 --user="$(id -un)" --skip-log-bin \
  >"$data/mariadb.log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null; wait $server 2>/dev/null; rm -rf "$data"' EXIT
for _ in $(seq 60); do
  mariadb-admin --no-defaults -S "$sock" -u root ping >/dev/null 2>&1 && break
  sleep 1
done
mariadb --no-defaults -S "$sock" -u root <<'SQL'
CREATE DATABASE torsarel CHARACTER SET utf8;
CREATE USER 'torsarel'@'127.0.0.1' IDENTIFIED BY 'torsarel';
GRANT ALL ON torsarel.* TO 'torsarel'@'127.0.0.1';
SQL
mariadb --no-defaults -S "$sock" -u root torsarel < TORSAREL.MySqlDAL/sql/torsarel.sql

dotnet build TORSAREL.sln -nologo -v q
mono tests/TORSAREL.Tests/bin/Debug/TORSAREL.Tests.exe
