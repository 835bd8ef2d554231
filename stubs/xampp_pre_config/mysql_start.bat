#!/bin/sh
# Stand-in for the bundle's mysql_start.bat: Debian's MariaDB under the name mysqld, its data in mysql/data,
# root without password and the database local_silicadb_desk (mysql/init.sql), on localhost:3306.
# mysqld runs as a process of its own: Mono keeps naming a process it started after the script it launched.
cd "$(dirname "$0")/mysql"
[ -e bin/mysqld ] || { mkdir -p bin && cp /usr/sbin/mariadbd bin/mysqld; }
[ -d data/mysql ] || mariadb-install-db --no-defaults --user=root --datadir="$PWD/data" --auth-root-authentication-method=normal > /dev/null
bin/mysqld --no-defaults --user=root --datadir="$PWD/data" --socket="$PWD/mysql.sock" --port=3306 --bind-address=127.0.0.1 --init-file="$PWD/init.sql" > mysqld.log 2>&1 &
