#!/usr/bin/env bash
# Build and test: installs what is missing, starts the services the tests need, builds, runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
bash scripts/install.sh
dotnet build MiraLin.sln -nologo -v q
xvfb-run -a dotnet test tests/MiraLin.Tests/MiraLin.Tests.csproj --no-build -nologo
