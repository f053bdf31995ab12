#!/bin/bash
# Starts / stops the portal (005_API, built by `dotnet build`) on http://127.0.0.1:8080/:
# fastcgi-mono-server4 on 127.0.0.1:9000 behind nginx; pids, logs and temp files in <repo>/.run/.
set -e
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
RUN="$ROOT/.run"
SITE="$ROOT/005_API"
URL="http://127.0.0.1:8080/"

stop() {
    for f in "$RUN/nginx.pid" "$RUN/fastcgi.pid"; do
        [ -f "$f" ] || continue
        pid=$(cat "$f"); kill "$pid" 2>/dev/null || true
        for i in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.2; done
        rm -f "$f"
    done
}

start() {
    [ -f "$SITE/bin/API.dll" ] || { echo "005_API is not built (dotnet build Quararex.sln)" >&2; exit 1; }
    stop
    mkdir -p "$RUN/logs" "$RUN/nginx" "$RUN/mono"
    USERLINE=""; [ "$(id -u)" = 0 ] && USERLINE="user root;"
    sed -e "s|@RUN@|$RUN|g" -e "s|@SITE@|$SITE|g" -e "s|@USER@|$USERLINE|" "$ROOT/scripts/portal.nginx.conf" > "$RUN/nginx.conf"

    HOME="$RUN/mono" XDG_CONFIG_HOME="$RUN/mono" \
        nohup fastcgi-mono-server4 /applications=/:"$SITE"/ /socket=tcp:127.0.0.1:9000 \
        /logfile="$RUN/logs/fastcgi.log" /loglevels=Standard > "$RUN/logs/fastcgi.out" 2>&1 &
    echo $! > "$RUN/fastcgi.pid"
    nginx -p "$RUN" -c "$RUN/nginx.conf" -e "$RUN/logs/nginx-error.log"

    for i in $(seq 1 120); do
        code=$(curl -s -o /dev/null -w '%{http_code}' "${URL}security/index" || true)
        [ "$code" = 200 ] && { echo "Portal: $URL"; return 0; }
        sleep 1
    done
    echo "Portal did not answer at $URL (see $RUN/logs)" >&2
    exit 1
}

case "$1" in
    start) start ;;
    stop) stop ;;
    *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
