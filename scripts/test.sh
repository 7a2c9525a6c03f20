#!/bin/bash
# Builds the site and its tests, starts MariaDB and the site, runs the tests, stops what it started
# and prints "N passed, N failed".
cd "$(dirname "$0")/.."
dotnet build tests/TermProject.Tests -nologo -v q >/tmp/termproject-test-build.log 2>&1 || { cat /tmp/termproject-test-build.log; exit 1; }
bash scripts/start.sh || exit 1
dotnet test tests/TermProject.Tests --no-build -nologo 2>&1 | tee /tmp/termproject-test.log
rc=${PIPESTATUS[0]}
bash scripts/stop.sh --all
line=$(grep -E "(Passed|Failed)! +- Failed:" /tmp/termproject-test.log | tail -1)
failed=$(echo "$line" | sed -E 's/.*Failed: *([0-9]+).*/\1/')
passed=$(echo "$line" | sed -E 's/.*Passed: *([0-9]+).*/\1/')
echo "${passed:-0} passed, ${failed:-0} failed"
[ -n "$line" ] && exit $rc || exit 1
