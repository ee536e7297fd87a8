#!/usr/bin/env bash
# Stands in for the maker's update server behind Resources.URLCurrentVersion
# (http://127.0.0.1:8731/cutlog/version.txt): Python's http.server serves var/www on 127.0.0.1:8731
# in the background, started unless one already answers there. Each start copies stubs/www into
# var/www; its cutlog/version.txt holds the built program's PrgVersion.BuildNumber, and another first
# line written into var/www/cutlog/version.txt makes the program offer that version as newer.
cd "$(dirname "$0")/.."
mkdir -p var/www && cp -r stubs/www/. var/www/
up() { (exec 3<>/dev/tcp/127.0.0.1/8731) 2>/dev/null; }
up && exit 0
setsid python3 -m http.server 8731 --bind 127.0.0.1 --directory var/www >var/update-server.log 2>&1 </dev/null &
echo $! >var/update-server.pid
for i in $(seq 50); do up && exit 0; sleep 0.1; done
echo "update server did not start, see var/update-server.log" >&2; exit 1
