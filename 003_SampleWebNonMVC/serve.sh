#!/usr/bin/env bash
# Serves the site (src/, built by `dotnet build`) on 127.0.0.1:${PORT:-8080} with Debian's
# fastcgi-mono-server4 behind nginx; Ctrl-C or a TERM ends both.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
port=${PORT:-8080}
fastcgi_port=$((port + 1))
run=$(mktemp -d)
mkdir -p "$here/src/App_Data" "$run/tmp"
[ -f "$here/src/App_Data/Membership.sqlite" ] || sqlite3 "$here/src/App_Data/Membership.sqlite" < "$here/Membership.sql"
sed -e "s|FASTCGI_PORT|$fastcgi_port|; s|PORT|$port|; s|SITE|$here/src|" "$here/nginx.conf" > "$run/nginx.conf"
fastcgi-mono-server4 /applications=/:"$here/src" /socket=tcp:127.0.0.1:$fastcgi_port &
nginx -p "$run" -c "$run/nginx.conf" -g "daemon off;" &
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
wait
