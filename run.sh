#!/usr/bin/env bash
# ./run.sh test  : install what is missing, build, start MariaDB, fastcgi-mono-server4 and nginx on 127.0.0.1, run the tests, stop what it started.
# ./run.sh start : the same without the tests; prints the URL and serves until interrupted.
# PORT (default 8080) sets the page's port, FASTCGI_PORT (default 9000) the Mono server's; the database port is DBPort of src/web.config.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$(pwd)
MODE=${1:-}
case "$MODE" in test|start) ;; *) echo "usage: $0 test|start" >&2; exit 2 ;; esac
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9000}
setting() { sed -n "s/.*key=\"$1\" value=\"\([^\"]*\)\".*/\1/p" src/web.config; }
DB_PORT=$(setting DBPort); DB_NAME=$(setting DBName); DB_USER=$(setting DBUser); DB_PASSWORD=$(setting DBPassword)
RUN="$ROOT/.run/$MODE"
PIDS=()
stop() { for pid in "${PIDS[@]}"; do kill "$pid" 2>/dev/null || true; done; wait 2>/dev/null || true; }
trap stop EXIT
trap "exit 130" INT TERM

need=""
for p in mono-complete mono-fastcgi-server4 nginx mariadb-server; do dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"; done
if [ -n "$need" ]; then apt-get update; DEBIAN_FRONTEND=noninteractive apt-get install -y $need; fi

dotnet build DocumentTemplate.csproj -nologo -v q

# MariaDB: the test run starts from an empty data folder, the start run keeps its data.
[ "$MODE" = test ] && rm -rf "$RUN"
mkdir -p "$RUN/nginx" src/App_Data
if [ ! -d "$RUN/db/mysql" ]; then
  mariadb-install-db --datadir="$RUN/db" --user=root --lower-case-table-names=1 >"$RUN/mariadb-install.log" 2>&1
fi
mariadbd --no-defaults --datadir="$RUN/db" --user=root --socket="$RUN/db.sock" --port="$DB_PORT" --bind-address=127.0.0.1 \
  --lower-case-table-names=1 --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
  --pid-file="$RUN/db.pid" --log-error="$RUN/mariadb.log" &
PIDS+=($!)
for i in $(seq 60); do mariadb-admin --socket="$RUN/db.sock" ping >/dev/null 2>&1 && break; sleep 1; done
if ! mariadb --socket="$RUN/db.sock" -e "USE \`$DB_NAME\`" 2>/dev/null; then
  mariadb --socket="$RUN/db.sock" <<SQL
CREATE DATABASE \`$DB_NAME\` CHARACTER SET utf8mb4;
CREATE USER '$DB_USER'@'localhost' IDENTIFIED BY '$DB_PASSWORD';
CREATE USER '$DB_USER'@'127.0.0.1' IDENTIFIED BY '$DB_PASSWORD';
GRANT ALL ON *.* TO '$DB_USER'@'localhost';
GRANT ALL ON *.* TO '$DB_USER'@'127.0.0.1';
SQL
  mariadb --socket="$RUN/db.sock" "$DB_NAME" < db/schema.sql
fi

fastcgi-mono-server4 /applications=/:"$ROOT/src" /socket=tcp:127.0.0.1:"$FASTCGI_PORT" >"$RUN/fastcgi.log" 2>&1 &
PIDS+=($!)
cat > "$RUN/nginx.conf" <<CONF
daemon off;
user root;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events {}
http {
  access_log $RUN/nginx-access.log;
  client_body_temp_path $RUN/nginx/body; fastcgi_temp_path $RUN/nginx/fastcgi; proxy_temp_path $RUN/nginx/proxy;
  uwsgi_temp_path $RUN/nginx/uwsgi; scgi_temp_path $RUN/nginx/scgi;
  server {
    listen 127.0.0.1:$PORT;
    root $ROOT/src;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
    }
  }
}
CONF
nginx -c "$RUN/nginx.conf" &
PIDS+=($!)
URL="http://127.0.0.1:$PORT"
for i in $(seq 120); do curl -s -o /dev/null "$URL/logout.aspx" && break; sleep 1; done

if [ "$MODE" = test ]; then
  DOCTEMPLATE_URL="$URL" DOCTEMPLATE_DB="Server=127.0.0.1;Port=$DB_PORT;Database=$DB_NAME;Uid=$DB_USER;Pwd=$DB_PASSWORD;CharSet=utf8mb4;SslMode=Disabled" \
    dotnet test tests/DocumentTemplate.Tests.csproj -nologo
else
  echo "Serving $URL/Inventory/DocumentTemplate_New.aspx?LangID=2&StaffID=1&StaffRoleID=1&InvenID=1 (sign in first at $URL/logout.aspx); Ctrl-C stops."
  wait
fi
