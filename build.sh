#!/usr/bin/env bash
# Builds everything and runs the tests: bash build.sh
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/PlanLicencia.Tests.csproj -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
out=$(mktemp)
set +e
mono "$runner" tests/bin/Debug/net48/PlanLicencia.Tests.dll -noshadow -noappdomain -parallel none "$@" | tee "$out"
rc=${PIPESTATUS[0]}
set -e
sed -nE 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/p' "$out" |
  awk '{ printf "%d passed, %d failed, %d skipped\n", $1-$2-$3-$4, $2+$3, $4 }'
rm -f "$out"
exit $rc
