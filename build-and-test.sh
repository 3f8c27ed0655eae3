#!/usr/bin/env bash
# Installs what SyroNix needs (Mono, Xvfb, PostgreSQL), creates its role, database and schema on the
# local PostgreSQL (and a test database beside it), builds the program and runs the tests.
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
pg_ctlcluster 15 main start 2>/dev/null || pg_ctlcluster 15 main status >/dev/null
sql() { su postgres -c "psql -tAc \"$1\""; }
[ "$(sql "SELECT 1 FROM pg_roles WHERE rolname = 'syronix'")" = 1 ] || sql "CREATE ROLE syronix LOGIN PASSWORD 'syronix'"
for db in drararo_topo_plans syronix_test; do
    [ "$(sql "SELECT 1 FROM pg_database WHERE datname = '$db'")" = 1 ] || su postgres -c "createdb -O syronix $db"
    PGPASSWORD=syronix psql -h localhost -U syronix -d "$db" -q -v ON_ERROR_STOP=1 -f src/SyroNixCore/schema.sql
done
dotnet build src/SyroNix.csproj -nologo -v q
xvfb-run -a dotnet test tests/SyroNix.Tests -nologo
