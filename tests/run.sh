#!/usr/bin/env bash
# Builds the program and its tests, brings up MariaDB and the SQL Server stand-in when they are not
# running, runs the tests under Mono and Xvfb, and ends with the line "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
bash stubs/SqlServer/servers.sh start || exit 1
dotnet build tests/Tests.csproj -v q -nologo || exit 1
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
# TEST_DB_PREFIX (optional) names every database of the run apart, e.g. for two runs at once.
sed "s/Initial Catalog=/Initial Catalog=${TEST_DB_PREFIX:-}/" src/App.config > tests/bin/Debug/net48/PribeNia.Tests.dll.config
log=$(mktemp)
xvfb-run -a mono "$runner" tests/bin/Debug/net48/PribeNia.Tests.dll -parallel none "$@" 2>&1 | tee "$log"
summary=$(grep -E "Total: [0-9]+" "$log" | tail -1)
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
[ -n "$total" ] || { echo "0 passed, 1 failed"; exit 1; }
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$failed" -eq 0 ]
