#!/usr/bin/env bash
# Builds the page's code-behind, then serves src/ with the Mono FastCGI server behind nginx on
# http://127.0.0.1:8080/LifeCyclePage.aspx. Stopping this script stops both servers.
set -eu
cd "$(dirname "$0")"
dotnet build src

fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
fastcgi=$!
nginx -p "$PWD" -c nginx.conf -g 'daemon off;' &
web=$!
trap 'kill $fastcgi $web 2>/dev/null' EXIT
wait
