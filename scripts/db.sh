#!/usr/bin/env bash
# Starts the local PostgreSQL when it is not running (installing it where it is missing) and
# creates a fresh database iszr (user iszr, password iszr) from src/schema.sql and stubs/host.sql.
set -euo pipefail
cd "$(dirname "$0")/.."
as_postgres() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else sudo -u postgres "$@"; fi; }
if ! ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1; then
    apt-get update -qq && apt-get install -y -qq postgresql
fi
version=$(ls /usr/lib/postgresql | sort -n | tail -1)
pg_lsclusters -h | grep -q "^$version main" || pg_createcluster "$version" main
pg_ctlcluster "$version" main status >/dev/null 2>&1 || pg_ctlcluster "$version" main start
until as_postgres pg_isready -q -h 127.0.0.1; do sleep 1; done
as_postgres psql -q -v ON_ERROR_STOP=1 <<'SQL'
DROP DATABASE IF EXISTS iszr WITH (FORCE);
DROP ROLE IF EXISTS iszr;
CREATE ROLE iszr LOGIN PASSWORD 'iszr';
CREATE DATABASE iszr OWNER iszr;
ALTER ROLE iszr SET search_path = vas, public;
SQL
PGPASSWORD=iszr psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U iszr -d iszr -f stubs/host.sql -f src/schema.sql
echo "database iszr ready"
