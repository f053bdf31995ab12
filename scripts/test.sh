#!/bin/bash
# Builds everything, starts the database, the mail sink and the portal, and runs the tests.
set -e
cd "$(dirname "$0")/.."
dotnet build Quararex.sln
for s in db smtp portal; do bash scripts/$s.sh start; done
mkdir -p .run
set +e
dotnet test Quararex.sln --no-build -m:1 2>&1 | tee .run/test.log
rc=${PIPESTATUS[0]}
awk '/(Passed|Failed)! +-/ { gsub(/,/, ""); f += $4; p += $6 } END { print p " passed, " f " failed" }' .run/test.log
exit $rc
