#!/bin/bash
# PostgreSQL for the portal (SQL Server stand-in) and for 002_DB's Oracle stand-in.
# start: starts the cluster, creates role quararex/quararex and databases quararex and oracle if missing,
#        and (re)loads 005_API/Database/schema.sql into quararex (schema dbo is dropped and recreated: a clean start).
# stop:  stops the cluster.
set -e
export PGOPTIONS="--client-min-messages=warning"
cd "$(dirname "$0")/.."
psql_() { su postgres -c "psql -v ON_ERROR_STOP=1 -qAt $*"; }
case "$1" in
  start)
    pg_lsclusters -h | grep -q '^15 *main .*online' || pg_ctlcluster 15 main start
    for i in $(seq 30); do pg_isready -q -h 127.0.0.1 && break; sleep 1; done
    [ "$(psql_ "-c \"SELECT 1 FROM pg_roles WHERE rolname='quararex'\"")" = 1 ] ||
      psql_ "-c \"CREATE ROLE quararex LOGIN PASSWORD 'quararex'\""
    for db in quararex oracle; do
      [ "$(psql_ "-c \"SELECT 1 FROM pg_database WHERE datname='$db'\"")" = 1 ] ||
        psql_ "-c \"CREATE DATABASE $db OWNER quararex ENCODING 'UTF8' TEMPLATE template0\""
    done
    psql_ "-c \"ALTER ROLE quararex SET search_path = dbo, public\""
    psql_ "-c \"ALTER DATABASE quararex SET search_path = dbo, public\""
    PGPASSWORD=quararex psql -v ON_ERROR_STOP=1 -q -h 127.0.0.1 -U quararex -d quararex -f 005_API/Database/schema.sql
    echo "PostgreSQL on 127.0.0.1:5432, database quararex (schema loaded) and oracle"
    ;;
  stop)
    pg_ctlcluster 15 main stop || true
    ;;
  *) echo "usage: $0 start|stop"; exit 1 ;;
esac
