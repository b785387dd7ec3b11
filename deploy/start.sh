#!/bin/sh
# Serves the SOLVOTRA site on http://127.0.0.1:$PORT/ : Debian's nginx in front of Debian's
# fastcgi-mono-server4, web root 002_SOLVOTRAPlatformWebClient/src.
#   deploy/start.sh          build if needed, then start (the database is created by the site on first use)
#   deploy/start.sh stop     stop what start started
#   deploy/start.sh status   say whether it runs
set -e
PORT="${SOLVOTRA_PORT:-8080}"                      # the one place the port is set
HERE=$(cd "$(dirname "$0")" && pwd)
REPO=$(dirname "$HERE")
ROOT="$REPO/002_SOLVOTRAPlatformWebClient/src"
RUN="${TMPDIR:-/tmp}/solvotra-site-$PORT"          # pid files, socket, logs
DLL="$ROOT/bin/SOLVOTRA.Platform.WebClient.dll"
DOTNET="${DOTNET:-dotnet}"

stop() {    # waits until both have ended
    if [ -f "$RUN/nginx.pid" ]; then nginx -p "$RUN" -c "$RUN/nginx.conf" -e "$RUN/nginx-error.log" -s stop 2>/dev/null || true; fi
    if [ -f "$RUN/mono.pid" ]; then kill "$(cat "$RUN/mono.pid")" 2>/dev/null || true; fi
    i=0
    while [ $i -lt 100 ] && { [ -f "$RUN/nginx.pid" ] || { [ -f "$RUN/mono.pid" ] && kill -0 "$(cat "$RUN/mono.pid")" 2>/dev/null; }; }; do
        sleep 0.1; i=$((i + 1))
    done
    rm -f "$RUN/mono.pid" "$RUN/mono.sock"
}

case "${1:-start}" in
stop) stop; echo "stopped"; exit 0 ;;
status)
    if [ -f "$RUN/mono.pid" ] && kill -0 "$(cat "$RUN/mono.pid")" 2>/dev/null; then echo "running on http://127.0.0.1:$PORT/"; else echo "not running"; exit 1; fi
    exit 0 ;;
start) ;;
*) echo "usage: $0 [start|stop|status]" >&2; exit 2 ;;
esac

# Build when the web assembly is missing or older than any source or project file.
if [ ! -f "$DLL" ] || [ -n "$(find "$REPO" -path "$REPO/tests" -prune -o \( -name '*.cs' -o -name '*.csproj' -o -name '*.props' \) -newer "$DLL" -print 2>/dev/null | grep -v '/obj/\|/bin/' | head -n 1)" ]; then
    "$DOTNET" build "$REPO/002_SOLVOTRAPlatformWebClient/SOLVOTRA.Platform.WebClient.csproj" -nologo -v:q -clp:ErrorsOnly
fi
[ -f "$ROOT/Scripts/lib/jquery.min.js" ] || echo "warning: Scripts/lib is empty; run: npm install --prefix 002_SOLVOTRAPlatformWebClient" >&2

stop
mkdir -p "$RUN"
sed -e "s|@PORT@|$PORT|g" -e "s|@ROOT@|$ROOT|g" -e "s|@RUN@|$RUN|g" -e "s|@USER@|$(id -un)|g" \
    "$HERE/nginx.conf" > "$RUN/nginx.conf"

cd "$ROOT"
MONO_IOMAP=all nohup fastcgi-mono-server4 --applications="/:$ROOT" --socket=unix --filename="$RUN/mono.sock" \
    --logfile="$RUN/mono.log" --loglevels=Standard > "$RUN/mono.out" 2>&1 &
echo $! > "$RUN/mono.pid"
nginx -p "$RUN" -c "$RUN/nginx.conf" -e "$RUN/nginx-error.log" || { stop; echo "nginx did not start (port $PORT in use?)" >&2; exit 1; }

# Wait until Mono answers (the first request compiles the pages).
i=0
while :; do
    code=$(curl -s -o /dev/null -m 120 -w '%{http_code}' "http://127.0.0.1:$PORT/Login.aspx" || true)
    case "$code" in 000|502|503) ;; *) break ;; esac
    i=$((i + 1)); [ $i -lt 60 ] || { echo "site did not answer; see $RUN/mono.out" >&2; exit 1; }
    sleep 1
done
echo "SOLVOTRA site on http://127.0.0.1:$PORT/ (logs in $RUN)"
