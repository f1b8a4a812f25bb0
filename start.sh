#!/usr/bin/env bash
# Builds the web application and serves it on http://127.0.0.1:8080: nginx in front of Mono's
# FastCGI server, until nginx ends or this script is stopped.
set -e
root=$(cd "$(dirname "$0")" && pwd)
web="$root/Generic.SystemDataService"
dotnet build "$web"
mkdir -p "$root/.run/tmp"
cd "$web"
fastcgi-mono-server4 /applications=/:"$web" /socket=tcp:127.0.0.1:9000 &
fastcgi=$!
trap 'kill $fastcgi $nginx 2>/dev/null' EXIT
trap exit INT TERM
nginx -p "$root/.run" -c "$root/nginx.conf" &
nginx=$!
wait $nginx
