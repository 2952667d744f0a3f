#!/usr/bin/env bash
# Installs what is missing, builds, starts PostgreSQL and the SQL Server stand-in, runs the tests under Mono and Xvfb.
set -e
cd "$(dirname "$0")/.."
bash scripts/install.sh
dotnet build POS.sln -v q -nologo -clp:ErrorsOnly
bash scripts/db.sh
bash scripts/standin.sh
export MONO_IOMAP=all
out=$(mktemp)
set +e
xvfb-run -a dotnet test POS.sln --no-build -v q -nologo | tee "$out"
rc=${PIPESTATUS[0]}
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\).*/\2 passed, \1 failed/p' "$out" | tail -n 1
rm -f "$out"
exit $rc
