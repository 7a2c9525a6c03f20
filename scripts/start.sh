#!/bin/bash
# Builds the site, starts MariaDB and serves the site on http://127.0.0.1:${PORT:-8080}/
# (fastcgi-mono-server4 behind nginx, both in the background); scripts/stop.sh stops them.
set -e
cd "$(dirname "$0")/.."
PORT=${PORT:-8080}
FCGI=${FCGI:-9000}
RUN=${TP_RUN:-/tmp/termproject-run-$PORT}
SITE=$(pwd)/src/TermProject
bash scripts/db.sh
dotnet build src/TermProject/TermProject.csproj -nologo -v q >"$RUN.build.log" 2>&1 || { cat "$RUN.build.log"; exit 1; }
bash scripts/stop.sh >/dev/null 2>&1 || true
mkdir -p "$RUN"
sed -e "s|@PORT@|$PORT|; s|@FCGI@|$FCGI|; s|@RUN@|$RUN|g; s|@SITE@|$SITE|" scripts/nginx.conf > "$RUN/nginx.conf"
MONO_ENV_OPTIONS=--debug fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$FCGI >"$RUN/fastcgi.log" 2>&1 &
echo $! > "$RUN/fastcgi.pid"
nginx -c "$RUN/nginx.conf" >"$RUN/nginx.log" 2>&1 &
echo $! > "$RUN/nginx.pid"
for i in $(seq 120); do
  code=$(curl -s -o /dev/null -w '%{http_code}' --max-time 60 "http://127.0.0.1:$PORT/" || true)
  [ "$code" = 200 ] && { echo "site on http://127.0.0.1:$PORT/"; exit 0; }
  sleep 1
done
echo "the site did not start; see $RUN/fastcgi.log"; exit 1
