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
status=0
HOME="$home" LD_PRELOAD="$PWD/bin/ptyserial.so" MONO_EVENTLOG_TYPE="local:$home/eventlog" MONO_IOMAP=all \
  xvfb-run -a mono "$runner" bin/Perseus.Tests.dll -noshadow -parallel none -xml bin/test-results.xml || status=$?
python3 -c "import sys,xml.etree.ElementTree as E; a=E.parse(sys.argv[1]).getroot().find('assembly'); print(a.get('passed'), 'passed,', a.get('failed'), 'failed')" bin/test-results.xml || true
rm -rf "$home"
exit $status
