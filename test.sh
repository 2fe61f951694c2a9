#!/usr/bin/env bash
# Builds the program and runs all its tests under Mono and Xvfb, installing what is missing.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb xauth
fi
grep -q " db.example db-server.example" /etc/hosts || echo "127.0.0.1 db.example db-server.example" >> /etc/hosts
dotnet build stubs/SqlServer
dotnet build tests/OrderQuerytool.Tests
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll "$(mktemp -d)" db &
server=$!
trap 'kill $server' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; do kill -0 $server; sleep 0.2; done
log=$(mktemp)
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
MONO_IOMAP=all xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/OrderQuerytool.Tests/bin/Debug/net48/OrderQuerytool.Tests.dll -parallel none | tee "$log"
awk '/Total:/ { gsub(",", ""); print $3 - $5 - $7 - $9 " passed, " $7 + $5 " failed" }' "$log"
