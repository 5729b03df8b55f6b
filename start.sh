#!/usr/bin/env bash
# Builds SyumasGen and starts it under Mono, inside Xvfb when no display is set.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src -c Release
exe=src/bin/Release/net48/SyumasGen.exe
if [ -n "${DISPLAY:-}" ]; then exec mono "$exe"; else exec xvfb-run -a mono "$exe"; fi
