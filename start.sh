#!/usr/bin/env bash
# Starts the CRM program under Mono with the SQL Server stand-in (stubs/SqlServer) on 127.0.0.1:1433.
# Data stays in ./.data between runs; delete it to start from the schema scripts again.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build CRM.sln -nologo -v q
mkdir -p .data
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --port 1433 --data .data \
  --schemas 003_CRM/db --schemas 005_CRMApplication/db > .data/server.log 2>&1 &
SERVER=$!
trap 'kill $SERVER 2>/dev/null || true' EXIT
for _ in $(seq 1 100); do grep -q listening .data/server.log && break; sleep 0.2; done
if [ -z "${DISPLAY:-}" ]; then echo "No DISPLAY: run under a display or Xvfb (e.g. xvfb-run bash start.sh)"; fi
cd 003_CRM/bin/Debug/net48 && mono CRM.exe
