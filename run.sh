#!/usr/bin/env bash
# One entry point: ./run.sh test | start | stop | example
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all

case "${1:-}" in
  build)
    dotnet build Backend.slnx -nologo -v q
    ;;
  test)
    "$0" build
    dotnet test tests/Backend.Tests.csproj --no-build -nologo
    ;;
  example)
    dotnet build 001_MelnotroInstallation/example/Example.csproj -nologo -v q
    (cd 001_MelnotroInstallation/example && mono bin/Debug/net48/InstallerExample.exe files "${2:-/tmp/ExampleInstaller.exe}")
    ;;
  *)
    echo "usage: $0 test | example [installer file]" >&2
    exit 2
    ;;
esac
