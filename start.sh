#!/usr/bin/env bash
# Starts the program: builds, creates the SQLite database from db/schema.sql when it is absent,
# and serves web/ through fastcgi-mono-server4 behind nginx on 127.0.0.1:$PORT; prints the inicio.aspx
# addresses to open. Ctrl-C stops both.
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
YEAR=$(date +%Y)
ADDR="http://127.0.0.1:$PORT/inicio.aspx"
echo "Plan de licencias on http://127.0.0.1:$PORT/ (inicio.aspx stands in for the sign-in and the menu)"
echo "Employee Ana Pérez (1001) requests a leave:"
echo "  $ADDR?usuario=1001&nombre=P%C3%A9rez%2C+Ana&empresa=Plan+de+licencias&FunId=1001&FunAL=1&PLiCorrel=0&TLicId=LA&PLiDias=0&anio=$YEAR&Mode=INS&fechaCierre=&supervisa=N"
echo "Supervisor Luis Gómez (1002) registers a leave for Ana (to open one of hers: Mode=UPD, DSP or DLT and its PLiCorrel):"
echo "  $ADDR?usuario=1002&nombre=G%C3%B3mez%2C+Luis&empresa=Plan+de+licencias&modulos=SS&FunId=1001&FunAL=1&PLiCorrel=0&TLicId=LA&PLiDias=0&anio=$YEAR&Mode=INS&fechaCierre=&supervisa=S"
wait
