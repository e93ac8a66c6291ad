#!/usr/bin/env bash
# Builds everything and runs every test: starts Xvfb when there is no display and the
# SQL Server stand-in (stubs/SqlServer) on a free port with a fresh data folder, then stops them.
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build CRM.sln -nologo -v q || exit 1
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :97 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  XVFB=$!
  export DISPLAY=:97
fi
SQL_PORT=$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1",0)); print(s.getsockname()[1])')
DATA=$(mktemp -d)
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --port "$SQL_PORT" --data "$DATA" \
  --schemas 003_CRM/db --schemas 005_CRMApplication/db > "$DATA/server.log" 2>&1 &
SERVER=$!
trap 'kill $SERVER ${XVFB:-} 2>/dev/null || true; rm -rf "$DATA"' EXIT
for _ in $(seq 1 100); do grep -q listening "$DATA/server.log" && break; sleep 0.2; done
export SQL_PORT
# The program's settings, as the tests read them, point at the stand-in's port.
sed -i -E "s/Data Source=127\.0\.0\.1(,[0-9]+)?;/Data Source=127.0.0.1,$SQL_PORT;/" 003_CRM/tests/bin/Debug/net48/CRM.Tests.dll.config
status=0
dotnet test CRM.sln --no-build -nologo --blame-hang-timeout 10m 2>&1 | tee "$DATA/test.log" || status=$?
grep -hoE 'Failed: +[0-9]+, Passed: +[0-9]+' "$DATA/test.log" | awk '{f+=$2; p+=$4} END {printf "%d passed, %d failed\n", p, f}'
if [ $status -ne 0 ]; then echo "--- stand-in log ---"; tail -n 50 "$DATA/server.log"; fi
exit $status
