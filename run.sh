#!/usr/bin/env bash
# ./run.sh start: installs what is missing, builds, and starts the site with its servers at http://127.0.0.1:8080/
# ./run.sh test:  the same on a new database, then the tests, then stops what it started.  ./run.sh stop: stops it.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD RUN=$PWD/run

install() {
  local need="" p
  for p in mono-complete mono-fastcgi-server4 nginx-light ckeditor3 python3-aiosmtpd openssl; do
    dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
  done
  if [ -n "$need" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
  fi
}

build() {
  dotnet build src/MySite.csproj -nologo -v q
  dotnet build stubs/TdsSqlite -nologo -v q
}

wait_port() {
  for _ in $(seq 1 240); do (echo >/dev/tcp/127.0.0.1/"$1") 2>/dev/null && return 0; sleep 0.5; done
  echo "nothing answers on port $1" >&2; return 1
}

start() {
  mkdir -p "$RUN" src/UserImage
  dotnet stubs/TdsSqlite/bin/Debug/net10.0/TdsSqlite.dll 14330 "$RUN/UniBook.db" src/App_Data/UniBook.sql >"$RUN/tds.log" 2>&1 &
  echo $! >"$RUN/tds.pid"
  if [ ! -f "$RUN/smtp.crt" ]; then # the mail server's own certificate, trusted by the site's Mono only
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=127.0.0.1 -addext subjectAltName=IP:127.0.0.1 \
      -keyout "$RUN/smtp.key" -out "$RUN/smtp.crt" 2>/dev/null
    XDG_CONFIG_HOME="$RUN/config" cert-sync --quiet --user "$RUN/smtp.crt"
  fi
  /usr/bin/python3 stubs/MailServer/server.py 127.0.0.1:2525 "$RUN/Maildir" "$RUN/smtp.crt" "$RUN/smtp.key" >"$RUN/smtp.log" 2>&1 &
  echo $! >"$RUN/smtp.pid"
  wait_port 14330; wait_port 2525
  MONO_IOMAP=all XDG_CONFIG_HOME="$RUN/config" fastcgi-mono-server4 /applications=/:"$ROOT/src/" /socket=tcp:127.0.0.1:9000 >"$RUN/fastcgi.log" 2>&1 &
  echo $! >"$RUN/fastcgi.pid"
  nginx -p "$ROOT/" -c conf/nginx.conf
  wait_port 9000; wait_port 8080
}

stop() {
  nginx -p "$ROOT/" -c conf/nginx.conf -s stop 2>/dev/null || true
  for s in fastcgi smtp tds; do
    if [ -f "$RUN/$s.pid" ]; then kill "$(cat "$RUN/$s.pid")" 2>/dev/null || true; rm -f "$RUN/$s.pid"; fi
  done
}

case "${1:-start}" in
  start) install; build; stop; start; echo "site: http://127.0.0.1:8080/" ;;
  stop) stop ;;
  test)
    install; build; stop; rm -rf "$RUN"; mkdir -p "$RUN"
    cp src/Master/Css/top.jpg src/Master/Css/Body.jpg "$RUN/"
    trap 'stop; cp "$RUN/top.jpg" "$RUN/Body.jpg" src/Master/Css/' EXIT
    start
    MAILDIR="$RUN/Maildir" DATABASE="$RUN/UniBook.db" dotnet test tests/SiteTests -nologo | tee "$RUN/test.log"
    sed -n 's/.*Failed: *\([0-9]*\), *Passed: *\([0-9]*\).*/\2 passed, \1 failed/p' "$RUN/test.log"
    ;;
esac
