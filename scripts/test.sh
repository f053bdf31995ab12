#!/bin/bash
# Builds everything, starts the database, the mail sink and the portal, and runs the tests.
set -e
cd "$(dirname "$0")/.."
dotnet build Quararex.sln
for s in db smtp portal; do [ -f scripts/$s.sh ] && bash scripts/$s.sh start; done
dotnet test Quararex.sln --no-build
