#!/usr/bin/env bash
# The one build-and-test command: services, build, tests (xunit under Mono).
set -e
cd "$(dirname "$0")/.."
bash scripts/servicios.sh
. scripts/entorno.sh
DOTNET_CLI_UI_LANGUAGE=en dotnet build Aplicaciones.sln -nologo -v q
bash scripts/delfin.sh tests/Aplicaciones.Tests/bin/Debug/net48
DOTNET_CLI_UI_LANGUAGE=en dotnet test tests/Aplicaciones.Tests/Aplicaciones.Tests.csproj --no-build -nologo "$@"
