#!/bin/bash
# Installs and starts PostgreSQL, creates role pos and (re)creates every database db/<name>/ from its *.sql files.
set -eu -o pipefail
export DEBIAN_FRONTEND=noninteractive PGCLIENTENCODING=UTF8 PGOPTIONS='-c client_min_messages=warning'
DB_DIR="$(cd "$(dirname "$0")/.." && pwd)/db"
SUDO=""; [ "$(id -u)" -eq 0 ] || SUDO="sudo -n"

# Runs a command quietly; on failure shows its output and stops.
run() {
  local out
  if ! out=$("$@" 2>&1 </dev/null); then
    printf '%s\n' "$out" >&2; echo "db.sh: failed: $*" >&2; exit 1
  fi
}
as_pg() { if [ -z "$SUDO" ]; then (cd /tmp && runuser -u postgres -- "$@"); else (cd /tmp && sudo -n -u postgres "$@"); fi; }

exec 9>/tmp/pos-db.lock; flock 9

if ! ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1 || ! command -v pg_ctlcluster >/dev/null; then
  ls /var/lib/apt/lists/*Packages >/dev/null 2>&1 || run $SUDO apt-get update -qq
  if ! $SUDO apt-get install -y -qq postgresql >/dev/null 2>&1 </dev/null; then
    run $SUDO apt-get update -qq
    run $SUDO apt-get install -y -qq postgresql
  fi
fi

VER=$(ls /usr/lib/postgresql | sort -V | tail -n 1)
[ -d "/etc/postgresql/$VER/main" ] || run $SUDO pg_createcluster "$VER" main
$SUDO pg_ctlcluster "$VER" main status >/dev/null 2>&1 || run $SUDO pg_ctlcluster "$VER" main start 9>&-
for i in $(seq 60); do pg_isready -q -h localhost -p 5432 && break; sleep 0.5; done
run pg_isready -h localhost -p 5432

run as_pg psql -qX -v ON_ERROR_STOP=1 -c "
DO \$\$ BEGIN IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'pos') THEN CREATE ROLE pos; END IF; END \$\$;
ALTER ROLE pos LOGIN SUPERUSER PASSWORD 'pos';
ALTER ROLE pos SET search_path = dbo, public;"

export PGPASSWORD=pos
PSQL="psql -qX -v ON_ERROR_STOP=1 -h localhost -p 5432 -U pos"
for d in $(find "$DB_DIR" -mindepth 1 -maxdepth 1 -type d | LC_ALL=C sort); do
  name=$(basename "$d")
  run $PSQL -d postgres -c "DROP DATABASE IF EXISTS \"$name\" WITH (FORCE)"
  run $PSQL -d postgres -c "CREATE DATABASE \"$name\" OWNER pos ENCODING 'UTF8' LOCALE 'C.UTF-8' TEMPLATE template0"
  run $PSQL -d "$name" -c "CREATE SCHEMA dbo AUTHORIZATION pos"
  for f in $(find "$d" -maxdepth 1 -name '*.sql' | LC_ALL=C sort); do
    run $PSQL -d "$name" -f "$f"
  done
done
