#!/bin/bash
# Starts MariaDB for the site (installs it where missing) and loads src/TermProject/App_Data/*.sql.
set -e
cd "$(dirname "$0")/.."
DATA=${TP_DATA:-/tmp/termproject-mariadb}
if ! command -v mariadbd >/dev/null; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server >/dev/null
fi
if ! mysqladmin --protocol=tcp -h127.0.0.1 -uroot ping >/dev/null 2>&1 && ! mysqladmin --protocol=tcp -h127.0.0.1 -utermproject -ptermproject ping >/dev/null 2>&1; then
  if [ ! -d "$DATA/mysql" ]; then
    mkdir -p "$DATA"
    mariadb-install-db --user=root --datadir="$DATA" --auth-root-authentication-method=normal >/dev/null
  fi
  mariadbd --user=root --datadir="$DATA" --socket="$DATA/mysqld.sock" --pid-file="$DATA/mysqld.pid" \
    --bind-address=127.0.0.1 --port=3306 --old-mode=UTF8_IS_UTF8MB3,NO_NULL_COLLATION_IDS >"$DATA/mysqld.log" 2>&1 &
  for i in $(seq 60); do mysqladmin --socket="$DATA/mysqld.sock" -uroot ping >/dev/null 2>&1 && break; sleep 1; done
  mysql --socket="$DATA/mysqld.sock" -uroot -e "CREATE USER IF NOT EXISTS 'termproject'@'%' IDENTIFIED BY 'termproject'; GRANT ALL ON *.* TO 'termproject'@'%'; CREATE USER IF NOT EXISTS 'termproject'@'localhost' IDENTIFIED BY 'termproject'; GRANT ALL ON *.* TO 'termproject'@'localhost';"
fi
for f in src/TermProject/App_Data/*.sql; do
  [ -e "$f" ] && mysql --protocol=tcp -h127.0.0.1 -utermproject -ptermproject < "$f"
done
exit 0
