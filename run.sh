#!/usr/bin/env bash
# XPTOApplication. `bash run.sh test`: installs what it needs, starts MariaDB on 127.0.0.1, loads the schema,
# builds and runs the tests. `bash run.sh OBJECT ARGS...`: the same set-up, then the example runs OBJECT.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v mysqld_safe >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel mariadb-server >/dev/null
fi
if ! mysqladmin ping --silent >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  mysqld_safe --user=mysql --bind-address=127.0.0.1 >/dev/null 2>&1 &
  for i in $(seq 60); do mysqladmin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi
# xpto is the example's database, kept between runs; xptotest is made anew for each test run.
[ "${1:-}" = test ] && mysql -e "DROP DATABASE IF EXISTS xptotest"
for db in xpto xptotest; do
  if ! mysql -e "USE $db" 2>/dev/null; then
    mysql -e "CREATE DATABASE $db; CREATE USER IF NOT EXISTS xpto@'127.0.0.1' IDENTIFIED BY 'xpto'; GRANT ALL ON $db.* TO xpto@'127.0.0.1';"
    mysql "$db" < XPTOApplication/xptoapplication.sql
  fi
done
if [ "${1:-}" = test ]; then
  dotnet build tests -c Release -nologo -v q >&2
  mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe tests/bin/Release/net48/Tests.dll
else
  dotnet build example -c Release -nologo -v q >&2
  mono example/bin/Release/net48/example.exe "$@"
fi
