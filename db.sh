#!/usr/bin/env bash
# Starts PostgreSQL and creates the norvofen role, the norvofen and norvofen_test databases and
# their tables when missing.
set -euo pipefail
cd "$(dirname "$0")"
pg_ctlcluster 15 main start 2>/dev/null || true
until pg_isready -q -h 127.0.0.1; do sleep 1; done
as_postgres() { su postgres -c "$1"; }
as_postgres "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname='norvofen'\"" | grep -q 1 ||
  as_postgres "psql -c \"CREATE ROLE norvofen LOGIN PASSWORD 'norvofen'\""
for db in norvofen norvofen_test; do
  as_postgres "psql -tAc \"SELECT 1 FROM pg_database WHERE datname='$db'\"" | grep -q 1 ||
    as_postgres "createdb -O norvofen $db"
  PGOPTIONS="-c client_min_messages=warning" PGPASSWORD=norvofen psql -q -h 127.0.0.1 -U norvofen -d "$db" -f NorvoFen.Infrastructure/schema.sql
done
