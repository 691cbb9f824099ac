#!/usr/bin/env bash
# Stand-in for the MaNGoS game server's database: starts Debian's MariaDB on 127.0.0.1:3306 with a data
# folder of its own, loads stubs/characters.sql and returns once the server takes connections.
# Running it again while the server runs does no harm.
set -e
here=$(cd "$(dirname "$0")" && pwd)
data=${MANGOSSPY_DB_DIR:-/tmp/mangosspy-db}
sock=$data/mysqld.sock
if ! mariadb-admin --no-defaults --socket="$sock" -uroot ping >/dev/null 2>&1; then
    if [ ! -d "$data/mysql" ]; then
        mariadb-install-db --no-defaults --datadir="$data" --user="$(id -un)" \
            --auth-root-authentication-method=normal >"$data.install.log" 2>&1
    fi
    setsid mariadbd --no-defaults --datadir="$data" --socket="$sock" --pid-file="$data/mysqld.pid" \
        --bind-address=127.0.0.1 --port=3306 --user="$(id -un)" --log-error="$data/error.log" \
        </dev/null >/dev/null 2>&1 &
    for i in $(seq 60); do
        mariadb-admin --no-defaults --socket="$sock" -uroot ping >/dev/null 2>&1 && break
        sleep 1
    done
fi
mariadb --no-defaults --socket="$sock" -uroot <"$here/characters.sql"
