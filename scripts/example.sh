#!/usr/bin/env bash
# Builds and runs the editor library's example (examples/LibraryExample) on Mono. Its step
# progress bar is a WinForms control, so without a display it runs under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build examples/LibraryExample/LibraryExample.csproj -nologo -v q >&2
exe=examples/LibraryExample/bin/Debug/net48/LibraryExample.exe
if [ -n "${DISPLAY:-}" ]; then exec mono "$exe"; else exec xvfb-run -a mono "$exe"; fi
