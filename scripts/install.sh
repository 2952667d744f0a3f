#!/usr/bin/env bash
# Installs the Debian packages the project needs when they are missing (mono-complete, xvfb, postgresql).
set -e
need=()
command -v mono >/dev/null 2>&1 && [ -d /usr/lib/mono/4.5 ] || need+=(mono-complete)
command -v xvfb-run >/dev/null 2>&1 || need+=(xvfb xauth)
command -v pg_ctlcluster >/dev/null 2>&1 && ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1 || need+=(postgresql)
if [ ${#need[@]} -gt 0 ]; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -qq >/dev/null
  apt-get install -y -qq "${need[@]}" >/dev/null
fi
