#!/usr/bin/env bash
# Starts the program: builds, creates the SQLite database from db/schema.sql when it is absent,
# and serves web/ through fastcgi-mono-server4 behind nginx on 127.0.0.1:$PORT. Ctrl-C stops both.
set -euo pipefail
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}
DB=${DB:-$PWD/run/planlicencia.db}
mkdir -p run/adjuntos
dotnet build PlanLicencia.csproj -nologo -v q
if [ ! -f "$DB" ]; then
  sqlite3 "$DB" < db/schema.sql
  [ -f db/sample.sql ] && sqlite3 "$DB" < db/sample.sql
fi
export GX_DATABASE_FILE="$DB"
sed -e "s#@PORT@#$PORT#; s#@FCGI_PORT@#$FCGI_PORT#; s#@ROOT@#$PWD/web#; s#@RUN@#$PWD/run#" db/nginx.conf > run/nginx.conf
fastcgi-mono-server4 /applications=/:"$PWD/web" /socket=tcp:127.0.0.1:$FCGI_PORT > run/fastcgi.log 2>&1 &
FCGI=$!
nginx -c "$PWD/run/nginx.conf" -p "$PWD/run" &
NGINX=$!
trap 'kill $FCGI $NGINX 2>/dev/null; wait 2>/dev/null' EXIT INT TERM
echo "Plan de licencias on http://127.0.0.1:$PORT/"
wait
