#!/bin/bash
# Builds the pty shim, the stand-ins, both programs and the tests, then runs every test under Xvfb.
set -e
cd "$(dirname "$0")/.."
mkdir -p stubs/bin
gcc -shared -fPIC -o stubs/bin/libptyshim.so stubs/ptyshim.c -ldl
dotnet build tests/Tests.csproj
LD_PRELOAD=$PWD/stubs/bin/libptyshim.so MONO_IOMAP=all xvfb-run -a dotnet test tests/Tests.csproj --no-build
