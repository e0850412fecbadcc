#!/usr/bin/env bash
# Builds everything and runs the tests: bash build.sh
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/PlanLicencia.Tests.csproj -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
mono "$runner" tests/bin/Debug/net48/PlanLicencia.Tests.dll -noshadow -parallel none "$@"
