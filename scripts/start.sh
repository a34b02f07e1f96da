#!/usr/bin/env bash
# Starts DraleRel against this machine: sets it up (scripts/setup.sh, which also starts the
# stand-in telephone server), builds it and the stand-ins of the programs it starts, points its
# ServerIp setting at 127.0.0.1 and runs it on Mono. Without a display it runs under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/setup.sh
dotnet build 002_DraleRel/DraleRel.csproj -nologo -v q
dotnet build stubs/programs/ArgsRecorder.csproj -nologo -v q
out=002_DraleRel/bin/Debug/net48
perl -0pi -e 's|(<setting name="ServerIp" serializeAs="String">\s*<value>)[^<]*|${1}127.0.0.1|' "$out/DraleRel.exe.config"
export MONO_IOMAP=all
cd "$out"
if [ -n "${DISPLAY:-}" ]; then exec mono DraleRel.exe "$@"; else exec xvfb-run -a mono DraleRel.exe "$@"; fi
