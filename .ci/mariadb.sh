#!/usr/bin/env bash
# MariaDB for the import tool myr_exec (the MySQL server it loads recovered scripts into) and its tests:
# installs mariadb-server if missing, starts it on loopback without systemd, waits until it answers and
# creates the user the runs and tests log in with. Safe to run again: a running server is left as it is.
# The user is MYR_DB_USER / MYR_DB_PASSWORD (default myr / myr), port MYR_DB_PORT (default 3306).
set -euo pipefail
MYR_DB_USER="${MYR_DB_USER:-myr}"
MYR_DB_PASSWORD="${MYR_DB_PASSWORD:-myr}"
MYR_DB_PORT="${MYR_DB_PORT:-3306}"
SOCKET=/run/mysqld/mysqld.sock

if ! command -v mariadbd >/dev/null 2>&1 && ! command -v mysqld >/dev/null 2>&1 && [ ! -x /usr/sbin/mariadbd ]; then
    export DEBIAN_FRONTEND=noninteractive
    apt-get install -y -qq mariadb-server >/dev/null 2>&1 || { apt-get update -qq && apt-get install -y -qq mariadb-server >/dev/null; }
fi

mkdir -p /run/mysqld
chown mysql:mysql /run/mysqld 2>/dev/null || true

if ! mariadb-admin --socket="$SOCKET" ping >/dev/null 2>&1; then
    if [ ! -d /var/lib/mysql/mysql ]; then
        mariadb-install-db --user=mysql --datadir=/var/lib/mysql >/dev/null
    fi
    nohup mysqld_safe --user=mysql --bind-address=127.0.0.1 --port="$MYR_DB_PORT" --socket="$SOCKET" \
        >/tmp/mariadb-myr.log 2>&1 </dev/null &
    for _ in $(seq 1 60); do
        mariadb-admin --socket="$SOCKET" ping >/dev/null 2>&1 && break
        sleep 1
    done
    mariadb-admin --socket="$SOCKET" ping >/dev/null
fi

mariadb --socket="$SOCKET" -u root <<SQL
CREATE USER IF NOT EXISTS '${MYR_DB_USER}'@'localhost' IDENTIFIED BY '${MYR_DB_PASSWORD}';
CREATE USER IF NOT EXISTS '${MYR_DB_USER}'@'127.0.0.1' IDENTIFIED BY '${MYR_DB_PASSWORD}';
GRANT ALL PRIVILEGES ON *.* TO '${MYR_DB_USER}'@'localhost';
GRANT ALL PRIVILEGES ON *.* TO '${MYR_DB_USER}'@'127.0.0.1';
FLUSH PRIVILEGES;
SQL
echo "MariaDB is up on 127.0.0.1:${MYR_DB_PORT}, user ${MYR_DB_USER}"
