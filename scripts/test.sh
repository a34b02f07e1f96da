#!/usr/bin/env bash
# Sets up a clean machine (scripts/setup.sh), builds Program.sln and runs every test under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/setup.sh
export MONO_IOMAP=all
dotnet build Program.sln -nologo -v q
xvfb-run -a dotnet test Program.sln --no-build -nologo
