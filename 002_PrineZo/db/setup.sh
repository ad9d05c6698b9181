#!/bin/bash
# Starts MariaDB on this machine and creates PrineZo's database, user and schema (idempotent).
# The settings' ODBC connection string points here: Driver={MariaDB Unicode};Server=localhost;Database=prinezo.
set -e
cd "$(dirname "$0")"
if ! mysqladmin ping --silent >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  (mysqld_safe >/dev/null 2>&1 &)
  for i in $(seq 1 30); do mysqladmin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi
if ! odbcinst -q -d -n "MariaDB Unicode" >/dev/null 2>&1; then
  printf '[MariaDB Unicode]\nDriver=libmaodbc.so\n' | odbcinst -i -d -r
fi
mysql -u root <<'SQL'
CREATE DATABASE IF NOT EXISTS prinezo;
CREATE USER IF NOT EXISTS 'prinezo'@'localhost' IDENTIFIED BY 'prinezo';
GRANT ALL ON prinezo.* TO 'prinezo'@'localhost';
SQL
mysql -u root prinezo < schema.sql
