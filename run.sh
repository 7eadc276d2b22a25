#!/usr/bin/env bash
# Starts SocialWebcam: builds it, starts the stand-in for the maker's web services and SQL Server
# (stubs/beldanex_server.py) on data/beldanex.db, then runs the program under Mono on $DISPLAY,
# or under Xvfb where there is no display.
set -eu
cd "$(dirname "$0")"
dotnet build SocialWebcam.csproj -nologo -v q
mkdir -p data
python3 stubs/beldanex_server.py --db data/beldanex.db &
server=$!
trap 'kill $server' EXIT
for i in $(seq 50); do (echo > /dev/tcp/127.0.0.1/14330) 2>/dev/null && break; sleep 0.1; done
kill -0 $server
if [ -n "${DISPLAY:-}" ]; then
    mono bin/Debug/net48/SocialWebcam.exe
else
    xvfb-run -a -s "-screen 0 1024x768x24" mono bin/Debug/net48/SocialWebcam.exe
fi
