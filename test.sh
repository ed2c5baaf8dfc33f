#!/bin/bash
# Installs what is missing (Debian's packages), builds AppNetwork, the stand-ins and the tests,
# and runs the tests under Mono and Xvfb. Exits non-zero when the build or a test fails.
set -e
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v cc >/dev/null || [ ! -e /usr/lib/libgdiplus.so.0 ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends \
    mono-complete libgdiplus xvfb xauth fonts-dejavu-core gcc libc6-dev
fi
cc -shared -fPIC -O2 -o stubs/gdi32/libGdi32.so stubs/gdi32/Gdi32.c -ldl
MONO_IOMAP=all LD_LIBRARY_PATH="$PWD/stubs/gdi32" timeout 1200 \
  xvfb-run -a dotnet test tests/AppNetwork.Tests/AppNetwork.Tests.csproj
