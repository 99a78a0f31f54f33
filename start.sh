#!/usr/bin/env bash
# Installs what is missing, builds the site, prepares the database and serves the site on
# http://127.0.0.1:8080/ until stopped.
set -e
cd "$(dirname "$0")"

missing=
for package in mono-complete mono-fastcgi-server4 nginx-light postgresql; do
    dpkg -s $package >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi

dotnet build src/Tickets.csproj -nologo -v q

service postgresql start >/dev/null
as_postgres() { su postgres -c "psql -tAc \"$1\""; }
[ "$(as_postgres "SELECT 1 FROM pg_roles WHERE rolname = 'tickets'")" = 1 ] ||
    as_postgres "CREATE ROLE tickets LOGIN PASSWORD 'tickets'" >/dev/null
if [ "$(as_postgres "SELECT 1 FROM pg_database WHERE datname = 'tickets'")" != 1 ]; then
    as_postgres "CREATE DATABASE tickets OWNER tickets" >/dev/null
    PGPASSWORD=tickets psql -q -h 127.0.0.1 -U tickets -d tickets -v ON_ERROR_STOP=1 -f src/App_Data/schema.sql
fi

trap 'kill $(jobs -p) 2>/dev/null; exit' INT TERM EXIT
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD/" -c nginx.conf &
echo "Serving http://127.0.0.1:8080/"
wait
