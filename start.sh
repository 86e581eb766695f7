#!/bin/bash
# Starts the database and the site on http://127.0.0.1:8080/.
cd "$(dirname "$0")"
pg_ctlcluster 15 main start 2>/dev/null
pkill -f fastcgi-mono-server4; nginx -p "$PWD" -c nginx.conf -s quit 2>/dev/null; sleep 1
nohup fastcgi-mono-server4 /applications=/:"$PWD"/src/ /socket=tcp:127.0.0.1:9000 > /tmp/inventario-fastcgi.log 2>&1 &
nginx -p "$PWD" -c nginx.conf 2> /tmp/inventario-nginx.log
