#!/usr/bin/env bash
# Serves the site at http://127.0.0.1:8080/ until Ctrl-C, which stops both servers.
cd "$(dirname "$0")"
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
nginx -p . -c nginx.conf -e stderr &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
trap exit INT TERM
wait
