#!/usr/bin/env bash
# Starts MariaDB on 127.0.0.1 when it is not running, creates the database and its user, and
# loads db/schema.sql (which recreates every table). Safe to run again.
set -euo pipefail
cd "$(dirname "$0")"
DB=${DB_NAME:-enterprise}
if ! mariadb-admin ping --silent >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    [ -d /var/lib/mysql/mysql ] || mariadb-install-db --user=mysql >/dev/null
    mysqld_safe --bind-address=127.0.0.1 >/dev/null 2>&1 &
    for i in $(seq 60); do mariadb-admin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb -e "CREATE DATABASE IF NOT EXISTS $DB CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'enterprise'@'localhost' IDENTIFIED BY 'enterprise';
CREATE USER IF NOT EXISTS 'enterprise'@'127.0.0.1' IDENTIFIED BY 'enterprise';
GRANT ALL ON $DB.* TO 'enterprise'@'localhost';
GRANT ALL ON $DB.* TO 'enterprise'@'127.0.0.1';"
mariadb --default-character-set=utf8mb4 "$DB" < schema.sql
echo "database $DB ready"
