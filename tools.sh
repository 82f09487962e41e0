#!/usr/bin/env bash
# Shared by test.sh and start.sh: installs what a new machine lacks and starts the local MariaDB
# that the Oracle stand-in (stubs/Oracle.DataAccess) talks to. Stops only a server it started.
set -euo pipefail
export MONO_IOMAP=all
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
DB_DIR="${BACKEND_DB_DIR:-/tmp/backend-mariadb}"
DB_PORT=3306

kur()
{
    local eksik=()
    command -v mono >/dev/null || eksik+=(mono-complete)
    command -v mariadbd >/dev/null || eksik+=(mariadb-server)
    if [ ${#eksik[@]} -gt 0 ]; then
        apt-get update
        DEBIAN_FRONTEND=noninteractive apt-get install -y "${eksik[@]}"
    fi
}

derle()
{
    dotnet build "$ROOT/Backend.sln" -nologo -v q -clp:ErrorsOnly
}

# Starts the local MariaDB unless one already answers on DB_PORT, and creates the user and the
# schemas that Host/App.config names (User/Password, UserLog). A server started here is stopped
# when the script exits. Table names are kept case-insensitive, as Oracle's unquoted names are.
vt_baslat()
{
    if ! mariadb-admin --protocol=TCP -h127.0.0.1 -P"$DB_PORT" -uroot ping >/dev/null 2>&1; then
        if [ ! -d "$DB_DIR/mysql" ]; then
            mkdir -p "$DB_DIR"
            mariadb-install-db --user=root --datadir="$DB_DIR" --lower-case-table-names=1 \
                --auth-root-authentication-method=normal >"$DB_DIR/install.log" 2>&1
        fi
        mariadbd --user=root --datadir="$DB_DIR" --socket="$DB_DIR/sock" --port="$DB_PORT" \
            --bind-address=127.0.0.1 --lower-case-table-names=1 --tmpdir="$DB_DIR" \
            --log-error="$DB_DIR/error.log" --pid-file="$DB_DIR/pid" >/dev/null 2>&1 &
        VT_PID=$!
        trap 'kill "$VT_PID" 2>/dev/null; wait "$VT_PID" 2>/dev/null || true' EXIT
        local i
        for i in $(seq 1 60); do
            mariadb-admin --protocol=TCP -h127.0.0.1 -P"$DB_PORT" -uroot ping >/dev/null 2>&1 && break
            kill -0 "$VT_PID" 2>/dev/null || { cat "$DB_DIR/error.log" >&2; return 1; }
            sleep 0.5
        done
    fi
    local baglan=(--protocol=TCP -h127.0.0.1 -P"$DB_PORT")
    [ -S "$DB_DIR/sock" ] && baglan=(-S "$DB_DIR/sock")
    mariadb "${baglan[@]}" -uroot <<'SQL'
CREATE USER IF NOT EXISTS 'DORLEZA'@'%' IDENTIFIED BY 'dorleza';
CREATE USER IF NOT EXISTS 'DORLEZA'@'localhost' IDENTIFIED BY 'dorleza';
GRANT ALL PRIVILEGES ON *.* TO 'DORLEZA'@'%' WITH GRANT OPTION;
GRANT ALL PRIVILEGES ON *.* TO 'DORLEZA'@'localhost' WITH GRANT OPTION;
CREATE DATABASE IF NOT EXISTS DORLEZA;
CREATE DATABASE IF NOT EXISTS DORLEZALOG;
CREATE DATABASE IF NOT EXISTS DORLEZADOC;
SQL
}
