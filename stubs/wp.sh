#!/usr/bin/env bash
# Runs the command it is given with the stand-in portal (stubs/wp) as its HTTP proxy, then stops
# the portal and returns the command's exit code. WP_PORT chooses the port (default 18080).
here=$(cd "$(dirname "$0")" && pwd)
port=${WP_PORT:-18080}
mono "$here/wp/bin/Debug/net48/wp.exe" "$port" &
portal=$!
for i in $(seq 50); do
    (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break
    sleep 0.2
done
http_proxy=http://127.0.0.1:$port "$@"
code=$?
kill $portal
exit $code
