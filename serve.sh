#!/usr/bin/env bash
# Serves an ASP.NET site under Mono (fastcgi-mono-server4 behind nginx) on 127.0.0.1:PORT.
#   serve.sh start SITE_DIR PORT     serve.sh stop PORT
set -euo pipefail
cd "$(dirname "$0")"
port=${3:-${2:-}}
run=$PWD/run/$port
if [ "$1" = stop ]; then
  [ -f "$run/nginx.pid" ] && nginx -c "$run/nginx.conf" -s stop 2>/dev/null || true
  [ -f "$run/mono.pid" ] && kill "$(cat "$run/mono.pid")" 2>/dev/null || true
  rm -f "$run/mono.pid"
  exit 0
fi
site=$(cd "$2" && pwd)
mkdir -p "$run"
cat > "$run/nginx.conf" <<CONF
pid $run/nginx.pid;
error_log $run/nginx.log;
events {}
http {
  access_log off;
  client_body_temp_path $run/body;
  fastcgi_temp_path $run/fastcgi;
  server {
    listen 127.0.0.1:$port;
    location / {
      fastcgi_pass 127.0.0.1:$((port + 1000));
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME $site\$fastcgi_script_name;
    }
  }
}
CONF
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$((port + 1000)) > "$run/mono.log" 2>&1 &
echo $! > "$run/mono.pid"
nginx -c "$run/nginx.conf"
for i in $(seq 100); do
  [ "$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$port/")" != 502 ] && break
  sleep 0.3
done
