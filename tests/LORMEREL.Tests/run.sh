#!/usr/bin/env bash
# Builds LORMEREL and its tests, then runs them under Mono in a virtual X display, with the
# stand-ins of stubs/ (python3) started by the tests themselves.
set -e
cd "$(dirname "$0")/../.."
gcc -shared -fPIC -o stubs/gsm_modem/libptyline.so stubs/gsm_modem/ptyline.c -ldl
dotnet build tests/LORMEREL.Tests/LORMEREL.Tests.csproj -v q -nologo
mkdir -p "$(xdg-user-dir DESKTOP 2>/dev/null || echo "$HOME/Desktop")"
xvfb-run -a env LD_PRELOAD="$PWD/stubs/gsm_modem/libptyline.so" \
  mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/LORMEREL.Tests/bin/Debug/net48/LORMEREL.Tests.dll "$@"
