#!/usr/bin/env bash
# Builds and runs the library's example (examples/LibraryExample) with Mono.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build examples/LibraryExample/LibraryExample.csproj -nologo -v q
mono examples/LibraryExample/bin/Debug/net48/LibraryExample.exe
