#!/bin/bash
# SMTP sink for the portal's mail (stubs/Smtp/smtp_sink.py) on 127.0.0.1:2525; each message becomes a file in
# .run/mail (or $QUARAREX_MAIL_DIR). start: runs it in the background (pid in .run/smtp.pid); stop: ends it.
cd "$(dirname "$0")/.."
RUN="$PWD/.run"; MAIL="${QUARAREX_MAIL_DIR:-$RUN/mail}"; PID="$RUN/smtp.pid"
mkdir -p "$RUN" "$MAIL"
running() { [ -f "$PID" ] && kill -0 "$(cat "$PID")" 2>/dev/null; }
case "$1" in
  start)
    running && { echo "SMTP sink already running on 127.0.0.1:2525, mail in $MAIL"; exit 0; }
    nohup python3 stubs/Smtp/smtp_sink.py "$MAIL" 2525 >"$RUN/smtp.log" 2>&1 &
    echo $! >"$PID"
    for i in $(seq 50); do (echo >/dev/tcp/127.0.0.1/2525) 2>/dev/null && break; sleep 0.1; done
    running || { cat "$RUN/smtp.log"; exit 1; }
    echo "SMTP sink on 127.0.0.1:2525, mail in $MAIL"
    ;;
  stop)
    running && kill "$(cat "$PID")"; rm -f "$PID"
    ;;
  *) echo "usage: $0 start|stop"; exit 1 ;;
esac
