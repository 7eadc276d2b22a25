#!/usr/bin/env bash
# Builds SocialWebcam and its tests, starts the stand-in for the maker's web services and SQL Server
# on a new data file, and runs every test under Xvfb.
set -eu
cd "$(dirname "$0")"
dotnet build tests/SocialWebcam.Tests -nologo -v q
data=$(mktemp -d)
python3 stubs/beldanex_server.py --db "$data/beldanex.db" &
server=$!
trap 'kill $server' EXIT
for i in $(seq 50); do (echo > /dev/tcp/127.0.0.1/14330) 2>/dev/null && break; sleep 0.1; done
kill -0 $server
status=0
xvfb-run -a -s "-screen 0 1024x768x24" mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/SocialWebcam.Tests/bin/Debug/net48/SocialWebcam.Tests.dll -appdomains required -xml "$data/results.xml" || status=$?
python3 -c "import sys, xml.etree.ElementTree as ET; a = ET.parse(sys.argv[1]).getroot()[0]; print('%s passed, %s failed' % (a.get('passed'), a.get('failed')))" "$data/results.xml" || true
exit $status
