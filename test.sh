#!/usr/bin/env bash
# The test command: builds and runs every test. The chat system's tests need MariaDB on 127.0.0.1,
# so it is installed where missing, started where not running, and given the chat schema and user.
set -euo pipefail
cd "$(dirname "$0")"
if [ ! -x /usr/sbin/mariadbd ]; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q mariadb-server
fi
if ! mariadb-admin ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld
  chown mysql:mysql /run/mysqld
  setsid mariadbd-safe --bind-address=127.0.0.1 --port=3306 </dev/null >/dev/null 2>&1 &
  for _ in $(seq 60); do
    mariadb-admin ping >/dev/null 2>&1 && break
    sleep 1
  done
fi
mariadb < 029_TaleWorlds/sql/sessionmanager.sql
mariadb -e "CREATE USER IF NOT EXISTS 'chat'@'localhost' IDENTIFIED BY 'chat';
  CREATE USER IF NOT EXISTS 'chat'@'127.0.0.1' IDENTIFIED BY 'chat';
  GRANT ALL ON sessionmanager.* TO 'chat'@'localhost', 'chat'@'127.0.0.1';"
dotnet test Game.sln
