#!/usr/bin/env bash
# Build and test: installs what is missing, starts the services the tests need, builds, runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
bash scripts/install.sh
mkdir -p build
bash scripts/services.sh
dotnet build MiraLin.sln -nologo -v q
set +e
xvfb-run -a dotnet test tests/MiraLin.Tests/MiraLin.Tests.csproj --no-build -nologo 2>&1 | tee build/test.log
rc=${PIPESTATUS[0]}
set -e
# The plain closing line: N passed, N failed.
sed -nE 's/.*Failed: +([0-9]+), Passed: +([0-9]+), Skipped: +([0-9]+).*/\2 passed, \1 failed, \3 skipped/p' build/test.log | tail -1
exit $rc
