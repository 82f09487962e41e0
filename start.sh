#!/usr/bin/env bash
# The start: installs what is missing, starts MariaDB, builds, creates the base tables through
# 002's own VtOlustur if they are missing, and runs the host in the foreground.
set -euo pipefail
source "$(dirname "$0")/tools.sh"
kur
vt_baslat
derle
mono "$ROOT/Host/bin/Debug/Backend.Host.exe" --vt-olustur
