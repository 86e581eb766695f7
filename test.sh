#!/bin/bash
# Installs what is missing, loads the database, builds, starts the site and runs the tests.
set -e
cd "$(dirname "$0")"
command -v fastcgi-mono-server4 > /dev/null || { apt-get update -q; apt-get install -y -q mono-devel mono-fastcgi-server4 nginx-light; }
pg_ctlcluster 15 main start 2>/dev/null || true
su postgres -c "psql -q -v ON_ERROR_STOP=1" <<'SQL'
DROP DATABASE IF EXISTS inventario WITH (FORCE);
DROP ROLE IF EXISTS inventario;
CREATE ROLE inventario LOGIN PASSWORD 'inventario';
CREATE DATABASE inventario OWNER inventario;
SQL
PGPASSWORD=inventario psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U inventario -f db/inventario.sql
for p in Caltavan.Inv stubs/*/; do dotnet build -v q "$p" -o src/Bin; done
bash start.sh
for i in $(seq 60); do curl -sf -o /dev/null http://127.0.0.1:8080/Login.aspx && break; sleep 2; done
dotnet test tests
