#!/usr/bin/env bash
# Builds the program and its tests, runs the tests under Mono in a virtual display and ends with
# the line "N passed, N failed". Exits non-zero when the build breaks or a test fails.
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/melneBex.Tests.csproj -nologo -v q || exit 1
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: *//')
log=$(mktemp)
# -noreset: Mono opens the display twice; a server that resets when the first connection closes can
# refuse the second on a busy machine. The time limit ends the run should Mono hang after a native crash.
MONO_IOMAP=all timeout -k 10 900 xvfb-run -a -s -noreset mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Debug/net48/melneBex.Tests.dll -noshadow 2>&1 | tee "$log"
status=${PIPESTATUS[0]}
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$log" | tail -1)
read -r total errors failed skipped <<< "$(echo "$summary" | tr -dc '0-9 ' | tr -s ' ')"
if [ -z "${total:-}" ]; then echo "0 passed, 1 failed"; exit 1; fi
echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed"
[ "$status" -eq 0 ] && [ "$((errors + failed))" -eq 0 ]
