#!/usr/bin/env bash
# Builds every project, starts the SQL Server stand-in and runs the tests under Mono and Xvfb.
# Its last line is "N passed, N failed"; it exits non-zero when the build or a test fails.
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all

dotnet build DbDiff.sln -nologo -v q || { echo "0 passed, 1 failed"; exit 1; }

if [ -f stubs/SqlServer/start.sh ]; then
    bash stubs/SqlServer/start.sh || { echo "0 passed, 1 failed"; exit 1; }
    trap 'bash stubs/SqlServer/stop.sh' EXIT
fi

packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
results=$(mktemp)
xvfb-run -a mono "$runner" DBDiff.Test/bin/Debug/net48/DBDiff.Test.dll -noshadow -xml "$results"
rc=$?

total=$(grep -o '<assembly [^>]*' "$results" | grep -o ' total="[0-9]*"' | grep -o '[0-9]*')
failed=$(grep -o '<assembly [^>]*' "$results" | grep -o ' failed="[0-9]*"' | grep -o '[0-9]*')
errors=$(grep -o '<assembly [^>]*' "$results" | grep -o ' errors="[0-9]*"' | grep -o '[0-9]*')
passed=$(grep -o '<assembly [^>]*' "$results" | grep -o ' passed="[0-9]*"' | grep -o '[0-9]*')
rm -f "$results"
echo "${passed:-0} passed, $(( ${failed:-1} + ${errors:-0} )) failed"
[ "$rc" -eq 0 ] && [ "${total:-0}" -gt 0 ]
