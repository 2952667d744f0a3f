#!/bin/bash
# Starts the SQL Server stand-in (stubs/SqlServerStandIn) in the background: stops a previous one, waits until its port answers.
set -e
cd "$(dirname "$0")/.."
exe=$(ls stubs/SqlServerStandIn/bin/*/net48/SqlServerStandIn.exe 2>/dev/null | head -1)
[ -n "$exe" ] || { echo "standin.sh: SqlServerStandIn.exe not built (dotnet build POS.sln)" >&2; exit 1; }
port=$(sed -n 's/.*key="Port" value="\([0-9]*\)".*/\1/p' "$exe.config" | head -1)
pidfile=/tmp/sqlserverstandin.pid
log=/tmp/sqlserverstandin.log
if [ -f $pidfile ]; then
  pid=$(cat $pidfile)
  if kill -0 "$pid" 2>/dev/null && grep -q SqlServerStandIn /proc/$pid/cmdline 2>/dev/null; then
    kill "$pid"
    for i in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
  fi
  rm -f $pidfile
fi
nohup mono "$exe" >$log 2>&1 </dev/null &
echo $! >$pidfile
for i in $(seq 100); do
  (exec 3<>/dev/tcp/127.0.0.1/${port:-14330}) 2>/dev/null && exit 0
  kill -0 "$(cat $pidfile)" 2>/dev/null || break
  sleep 0.2
done
echo "standin.sh: stand-in did not start, see $log" >&2
exit 1
