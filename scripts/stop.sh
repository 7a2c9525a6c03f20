#!/bin/bash
# Stops the site that scripts/start.sh started (MariaDB too with --all).
RUN=${TP_RUN:-/tmp/termproject-run-${PORT:-8080}}
for p in fastcgi nginx; do
  [ -f "$RUN/$p.pid" ] && kill $(cat "$RUN/$p.pid") 2>/dev/null
  rm -f "$RUN/$p.pid"
done
pkill -f "socket=tcp:127.0.0.1:${FCGI:-9000}" 2>/dev/null
for i in $(seq 20); do pgrep -f "socket=tcp:127.0.0.1:${FCGI:-9000}|$RUN/nginx.conf" >/dev/null || break; sleep 0.5; done
if [ "$1" = --all ]; then
  DATA=${TP_DATA:-/tmp/termproject-mariadb}
  [ -f "$DATA/mysqld.pid" ] && kill $(cat "$DATA/mysqld.pid") 2>/dev/null
fi
exit 0
