#!/usr/bin/env bash
# Starts the SQL Server stand-in (and the local PostgreSQL it hands statements on to) on port ${DBDIFF_SQL_PORT:-14333}.
set -eu
cd "$(dirname "$0")"
port="${DBDIFF_SQL_PORT:-14333}"
ver=$(pg_lsclusters -h | awk '$2=="main"{print $1; exit}')
pg_lsclusters -h | awk '$2=="main"' | grep -q online || pg_ctlcluster "$ver" main start
sql() { (cd / && runuser -u postgres -- psql -qtAX -c "$1"); }
[ "$(sql "select 1 from pg_roles where rolname='dbdiff'")" = 1 ] || sql "CREATE ROLE dbdiff WITH LOGIN CREATEDB PASSWORD 'dbdiff'"
dotnet build -c Release SqlServerStandIn.csproj -nologo -v q >/tmp/dbdiff-sqlserver-build.log 2>&1 || { cat /tmp/dbdiff-sqlserver-build.log; exit 1; }
bash ./stop.sh
nohup dotnet bin/Release/net10.0/SqlServerStandIn.dll "$port" >/tmp/dbdiff-sqlserver.log 2>&1 &
echo $! >/tmp/dbdiff-sqlserver.pid
for _ in $(seq 1 100); do
    (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && exit 0
    kill -0 "$(cat /tmp/dbdiff-sqlserver.pid)" 2>/dev/null || break
    sleep 0.2
done
echo "SQL Server stand-in did not start:"; cat /tmp/dbdiff-sqlserver.log; exit 1
