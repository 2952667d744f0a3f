#!/usr/bin/env bash
# Starts the program: scripts/start.sh <FormClassName> [constructor arguments]
set -e
cd "$(dirname "$0")/.."
bash scripts/install.sh
[ -f src/bin/Debug/net48/POS.exe ] || dotnet build POS.sln -v q -nologo -clp:ErrorsOnly
if ! (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null; then
  bash scripts/db.sh
  bash scripts/standin.sh
fi
export MONO_IOMAP=all
exec mono src/bin/Debug/net48/POS.exe "$@"
