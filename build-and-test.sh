#!/usr/bin/env bash
# Installs what SyroNix needs (Mono, Xvfb, PostgreSQL), creates its role, database and schema on the
# local PostgreSQL, builds the program and runs the tests. The tests use a database of the same name
# in a cluster of their own (port 5433), so they never touch the data on the main cluster.
set -euo pipefail
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive
need=""
for package in mono-complete xvfb xauth postgresql; do
    dpkg -s "$package" >/dev/null 2>&1 || need="$need $package"
done
if [ -n "$need" ]; then
    apt-get update -qq
    apt-get install -y -qq $need
fi
pg_lsclusters -h | grep -q '^15 *test ' || pg_createcluster 15 test --port 5433 >/dev/null
for cluster in main:5432 test:5433; do
    name=${cluster%:*} port=${cluster#*:}
    # A server stopped unclean leaves its socket lock behind; its pid may now be another process's.
    pg_ctlcluster 15 "$name" start 2>/dev/null || pg_ctlcluster 15 "$name" status >/dev/null ||
        { rm -f "/var/run/postgresql/.s.PGSQL.$port.lock"; pg_ctlcluster 15 "$name" start; }
    sql() { su postgres -c "psql -p $port -tAc \"$1\""; }
    [ "$(sql "SELECT 1 FROM pg_roles WHERE rolname = 'syronix'")" = 1 ] || sql "CREATE ROLE syronix LOGIN PASSWORD 'syronix'"
    [ "$(sql "SELECT 1 FROM pg_database WHERE datname = 'drararo_topo_plans'")" = 1 ] || su postgres -c "createdb -p $port -O syronix drararo_topo_plans"
    PGPASSWORD=syronix PGOPTIONS='-c client_min_messages=warning' psql -h localhost -p "$port" -U syronix -d drararo_topo_plans -q -v ON_ERROR_STOP=1 -f src/SyroNixCore/schema.sql
done
export MSBUILDDISABLENODEREUSE=1
dotnet build tests/SyroNix.Tests -nologo -v q
xvfb-run -a dotnet test tests/SyroNix.Tests -nologo --no-build
