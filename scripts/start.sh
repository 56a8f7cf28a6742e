#!/usr/bin/env bash
# Starts the program: installs what is missing, starts PostgreSQL and the SQL Server stand-in, builds, runs the
# program under Mono (under Xvfb when there is no display).
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
bash scripts/install.sh
bash scripts/services.sh
dotnet build src/MiraLin.csproj -nologo -v q
if [ -n "${DISPLAY:-}" ]; then
  exec mono src/bin/Debug/MiraLin.exe
else
  exec xvfb-run -a -s "-screen 0 1280x1024x24" mono src/bin/Debug/MiraLin.exe
fi
