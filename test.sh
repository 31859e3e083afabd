#!/usr/bin/env bash
# Builds everything and runs every test with the Gallio.Echo stand-in.
set -eu
cd "$(dirname "$0")"
dotnet build All.slnx -nologo -v q
mono build/Gallio.Echo/Gallio.Echo.exe build/Tests/Tests.dll build/SalesTaxProblem.AcceptanceTests/SalesTaxProblem.AcceptanceTests.dll build/AcceptanceTests/AcceptanceTests.dll
