#!/usr/bin/env bash
# Builds Backend.sln and runs tests/Backend.Tests under Mono; fails when the build or a test fails.
set -euo pipefail
# The tests start from empty schemas: a server started here gets a new data directory.
export BACKEND_DB_DIR="${BACKEND_DB_DIR:-$(mktemp -d)}"
source "$(dirname "$0")/tools.sh"
kur
vt_baslat
derle
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
sonuc="$(mktemp)"
rc=0
# The code reads and writes dates and numbers in the Turkish culture of the servers it was written
# for (d/M/yyyy dates, a decimal comma it turns into a point in SQL): the tests run in it, as the host.
LANG=tr_TR.UTF-8 mono "$runner" "$ROOT/tests/Backend.Tests/bin/Backend.Tests.dll" -parallel none -xml "$sonuc" || rc=$?
passed=$(grep -o '<assembly [^>]*' "$sonuc" | grep -o ' passed="[0-9]*"' | grep -o '[0-9]*' || echo 0)
failed=$(grep -o '<assembly [^>]*' "$sonuc" | grep -o ' failed="[0-9]*"' | grep -o '[0-9]*' || echo 0)
echo "${passed:-0} passed, ${failed:-0} failed"
rm -f "$sonuc"
exit $rc
