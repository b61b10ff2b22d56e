#!/usr/bin/env bash
# One entry point: ./run.sh test | start | stop | example
#   test     builds everything, starts the services the tests need, runs all tests, stops them
#   start    builds and starts the registry on http://127.0.0.1:8080/AppRegistryWebService.asmx
#            (MariaDB, the stand-in server on 127.0.0.1:8091, fastcgi-mono-server4, nginx)
#   stop     stops what start started
#   example  runs the Installation library's example
set -euo pipefail
cd "$(dirname "$0")"
root=$(pwd)
run=/tmp/backend-run
export MONO_IOMAP=all

wait_port() {  # host port what
  for _ in $(seq 1 120); do
    if (exec 3<>"/dev/tcp/$1/$2") 2>/dev/null; then return 0; fi
    sleep 0.5
  done
  echo "$3 did not start on $1:$2" >&2
  exit 1
}

start_database() {
  if ! mariadb-admin ping --silent >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    (mysqld_safe --bind-address=127.0.0.1 --port=3306 > "$run/mariadb.log" 2>&1 &)
    wait_port 127.0.0.1 3306 MariaDB
    for _ in $(seq 1 60); do mariadb-admin ping --silent >/dev/null 2>&1 && break; sleep 0.5; done
  fi
  if [ -z "$(mariadb -N -e "SHOW DATABASES LIKE 'ASR'")" ]; then
    mariadb < stubs/Melnotro.Sdk.DxpAppServer/standin.sql
    mariadb < DXPAppServerRegistry/sql/schema.sql
  fi
}

start_services() {
  mkdir -p "$run"
  start_database
  nohup mono stubs/StandInServer/bin/Debug/net48/StandInServer.exe > "$run/standin.log" 2>&1 &
  echo $! > "$run/standin.pid"
  wait_port 127.0.0.1 8091 "stand-in server"
}

start_web() {
  nohup fastcgi-mono-server4 /applications=/:"$root/DXPAppServerRegistry/" /socket=tcp:127.0.0.1:9123 \
    > "$run/fastcgi.log" 2>&1 &
  echo $! > "$run/fastcgi.pid"
  wait_port 127.0.0.1 9123 fastcgi-mono-server4
  nginx -p "$run/" -c "$root/hosting/nginx.conf"
  wait_port 127.0.0.1 8080 nginx
}

stop_all() {
  [ -f "$run/nginx.pid" ] && nginx -p "$run/" -c "$root/hosting/nginx.conf" -s stop 2>/dev/null || true
  for name in fastcgi standin; do
    [ -f "$run/$name.pid" ] && kill "$(cat "$run/$name.pid")" 2>/dev/null || true
    rm -f "$run/$name.pid"
  done
  mariadb-admin shutdown 2>/dev/null || true
}

case "${1:-}" in
  build)
    dotnet build Backend.slnx -nologo -v q
    ;;
  test)
    "$0" build
    trap stop_all EXIT
    start_services
    start_web
    dotnet test tests/Backend.Tests.csproj --no-build -nologo
    ;;
  start)
    "$0" build
    start_services
    start_web
    echo "registry: http://127.0.0.1:8080/AppRegistryWebService.asmx (./run.sh stop to stop)"
    ;;
  stop)
    stop_all
    ;;
  example)
    dotnet build Melnotro.Installation/example/Example.csproj -nologo -v q
    (cd Melnotro.Installation/example && mono bin/Debug/net48/InstallerExample.exe files "${2:-/tmp/ExampleInstaller.exe}")
    ;;
  *)
    echo "usage: $0 test | start | stop | example [installer file]" >&2
    exit 2
    ;;
esac
