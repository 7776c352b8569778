#!/bin/bash
# Starts MariaDB if needed and (re)creates the database stockcmd with the schema and the demo data.
set -e
here=$(cd "$(dirname "$0")" && pwd)
mariadb -e "SELECT 1" >/dev/null 2>&1 || service mariadb start >/dev/null
mariadb <<SQL
DROP DATABASE IF EXISTS stockcmd;
CREATE DATABASE stockcmd CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'stockcmd'@'127.0.0.1' IDENTIFIED BY 'stockcmd';
CREATE USER IF NOT EXISTS 'stockcmd'@'localhost' IDENTIFIED BY 'stockcmd';
GRANT ALL ON stockcmd.* TO 'stockcmd'@'127.0.0.1';
GRANT ALL ON stockcmd.* TO 'stockcmd'@'localhost';
SQL
mariadb --default-character-set=utf8mb4 stockcmd < "$here/../../db/schema.sql"
mariadb --default-character-set=utf8mb4 stockcmd < "$here/demo.sql"
