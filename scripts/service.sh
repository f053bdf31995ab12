#!/bin/bash
# The sync service (006_Service, built by `dotnet build`) under mono-service.
# start: writes the settings file .run/service.xml if it is missing (portal http://127.0.0.1:8080/; 1C stand-in
#        data file $QUARAREX_1C_FILE, default tests/ZalveVio.Tests/ut11.json; portal login $QUARAREX_EMAIL and
#        $QUARAREX_PASSWORD; company $QUARAREX_COMPANY; execute time $QUARAREX_TIME, default the next minute), then
#        starts the service (lock file .run/service.lock, event log entries as files under .run/eventlog).
# stop:  ends it.
set -e
cd "$(dirname "$0")/.."
RUN="$PWD/.run"; BIN="$PWD/006_Service/bin/Debug/net48"; SETTINGS="$RUN/service.xml"; LOCK="$RUN/service.lock"
mkdir -p "$RUN"
running() { [ -f "$LOCK" ] && kill -0 "$(cat "$LOCK")" 2>/dev/null; }
x() { printf '%s' "$1" | sed 's/&/\&amp;/g; s/</\&lt;/g'; }
case "$1" in
  start)
    [ -f "$BIN/Service.exe" ] || { echo "006_Service is not built (dotnet build Quararex.sln)" >&2; exit 1; }
    running && { echo "Service already running (settings $SETTINGS)"; exit 0; }
    rm -f "$LOCK"
    [ -f "$SETTINGS" ] || cat > "$SETTINGS" <<XML
<?xml version="1.0" encoding="utf-8"?>
<configuration>
  <appSettings>
    <add key="1cVersion">82</add>
    <add key="1cUseJournal">False</add>
    <add key="1cConnectionType">File</add>
    <add key="1cPath">${QUARAREX_1C_FILE:-$PWD/tests/ZalveVio.Tests/ut11.json}</add>
    <add key="ApiUri">http://127.0.0.1:8080/api/</add>
    <add key="RootUri">http://127.0.0.1:8080/</add>
    <add key="QuararexEmail">$(x "$QUARAREX_EMAIL")</add>
    <add key="QuararexPassword">$(x "$QUARAREX_PASSWORD")</add>
    <add key="QuararexCompanyKey">$(x "$QUARAREX_COMPANY")</add>
    <add key="SyncDay">40</add>
    <add key="DeleteCommerceML">True</add>
  </appSettings>
  <customSettings>
    <ExecuteTimes><time value="${QUARAREX_TIME:-$(date -d '+1 min' +%H:%M)}" /></ExecuteTimes>
  </customSettings>
</configuration>
XML
    MONO_EVENTLOG_TYPE="local:$RUN/eventlog" mono-service -d:"$BIN" -l:"$LOCK" -m:quararex-sync Service.exe "$SETTINGS"
    for i in $(seq 50); do running && break; sleep 0.1; done
    running || { echo "Service did not start (see syslog)" >&2; exit 1; }
    echo "Service running (settings $SETTINGS, event log $RUN/eventlog)"
    ;;
  stop)
    running && kill "$(cat "$LOCK")"; rm -f "$LOCK"
    ;;
  *) echo "usage: $0 start|stop"; exit 1 ;;
esac
