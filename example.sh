#!/usr/bin/env bash
# Builds the example program and starts it under mono (inside xvfb-run when there is no display).
set -eu
cd "$(dirname "$0")"
dotnet build example/Example.csproj -c Debug -v q -nologo
exe=example/bin/Debug/net48/Example.exe
if [ -n "${DISPLAY:-}" ]; then mono "$exe" "$@"; else xvfb-run -a mono "$exe" "$@"; fi
