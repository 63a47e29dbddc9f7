#!/usr/bin/env bash
# Stops the SQL Server stand-in that start.sh started.
pidfile=/tmp/dbdiff-sqlserver.pid
if [ -f "$pidfile" ]; then
    kill "$(cat "$pidfile")" 2>/dev/null || true
    rm -f "$pidfile"
fi
exit 0
