#!/usr/bin/env bash
# Starts the program on your display, with the SQL Server stand-in (stubs/SqlServer) on the data
# folder .data/ unless port 1433 already answers; installs Mono when it is missing.
set -euo pipefail
cd "$(dirname "$0")"
command -v mono >/dev/null || { apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete; }
grep -q " db.example db-server.example" /etc/hosts || echo "127.0.0.1 db.example db-server.example" >> /etc/hosts
dotnet build src
if ! (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; then
  dotnet build stubs/SqlServer
  dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll .data db &
  trap "kill $!" EXIT
  until (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; do sleep 0.2; done
fi
MONO_IOMAP=all mono src/bin/Debug/net48/OrderQuerytool.exe
