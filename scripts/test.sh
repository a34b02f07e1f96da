#!/usr/bin/env bash
# Sets up a clean machine (scripts/setup.sh), builds Program.sln and runs every test under Xvfb.
# A test still running after 5 minutes (e.g. one that waits on a window nobody answers) is
# ended: the run fails and names it.
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/setup.sh
export MONO_IOMAP=all
dotnet build Program.sln -nologo -v q
xvfb-run -a dotnet test Program.sln --no-build -nologo --blame-hang-timeout 5m --blame-hang-dump-type none
