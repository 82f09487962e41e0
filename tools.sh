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

