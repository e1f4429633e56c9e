#!/usr/bin/env bash
# Builds the whole suite into bin/ and runs the tests (under Mono, in a virtual display).
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p bin
gcc -shared -fPIC -O2 -o bin/ptyserial.so stubs/ptyserial.c -ldl
dotnet build Perseus.slnx -nologo -v quiet
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
# The tests keep their settings, Profile and event log in a home of their own.
home=$(mktemp -d)
# A virtual display of their own: Xvfb picks a free one and writes its number once it is ready;
# -noreset keeps it from refusing connections while it resets after a client leaves.
Xvfb -displayfd 3 -screen 0 1024x768x24 -nolisten tcp -noreset 3>"$home/display" 2>/dev/null &
xvfb=$!
while [ ! -s "$home/display" ]; do kill -0 $xvfb; sleep 0.1; done
status=0
DISPLAY=":$(cat "$home/display")" HOME="$home" LD_PRELOAD="$PWD/bin/ptyserial.so" MONO_EVENTLOG_TYPE="local:$home/eventlog" MONO_IOMAP=all \
  mono "$runner" bin/Perseus.Tests.dll -noshadow -parallel none -xml bin/test-results.xml || status=$?
kill $xvfb && wait $xvfb || true
python3 -c "import sys,xml.etree.ElementTree as E; a=E.parse(sys.argv[1]).getroot().find('assembly'); print(a.get('passed'), 'passed,', a.get('failed'), 'failed')" bin/test-results.xml || true
rm -rf "$home"
exit $status
