#!/usr/bin/env bash
# Builds everything, starts the site (serve.sh) on 127.0.0.1:${PORT:-8080}, runs every test with the
# Gallio.Echo stand-in and stops the site again.
set -eu
cd "$(dirname "$0")"
export PORT=${PORT:-8080} SITE_URL=http://127.0.0.1:${PORT:-8080}/
dotnet build All.slnx -nologo -v q
003_SampleWebNonMVC/serve.sh &
site=$!
trap 'kill $site; wait $site' EXIT
for i in $(seq 60); do curl -sf -o /dev/null "$SITE_URL" && break; sleep 1; done
mono build/Gallio.Echo/Gallio.Echo.exe build/Tests/Tests.dll build/SalesTaxProblem.AcceptanceTests/SalesTaxProblem.AcceptanceTests.dll build/AcceptanceTests/AcceptanceTests.dll
