#!/usr/bin/env bash
# Builds the program and runs its tests under Mono on a virtual display, with a fresh HOME
# (the program keeps its world files and settings there).
set -euo pipefail
cd "$(dirname "$0")/.."
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null; then
    apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb
fi
dotnet build tests/WindowsApplication4.Tests
log=$(mktemp)
status=0
HOME=$(mktemp -d) MONO_IOMAP=all xvfb-run -a dotnet test tests/WindowsApplication4.Tests --no-build 2>&1 | tee "$log" || status=$?
summary=$(grep -E "(Passed|Failed)!" "$log" | tail -n 1)
echo "tests: $(sed -E 's/.*Passed: *([0-9]+).*/\1/' <<<"$summary") passed, $(sed -E 's/.*Failed: *([0-9]+),.*/\1/' <<<"$summary") failed"
exit $status
