#!/usr/bin/env bash
# The start: installs what is missing, starts MariaDB and the outside services' stand-ins, builds,
# creates the base tables through 002's own VtOlustur if they are missing, and runs the host in
# the foreground.
set -euo pipefail
source "$(dirname "$0")/tools.sh"
kur
vt_baslat
derle
# Stand-ins (stubs/) listen on 127.0.0.1 at the addresses Host/App.config gives; stopped with
# the host, together with a MariaDB started here.
mono "$ROOT/stubs/SmsGateway/bin/Debug/SmsGateway.exe" >/dev/null &
mono "$ROOT/stubs/Takbis/bin/Debug/Takbis.exe" >/dev/null &
mono "$ROOT/stubs/Kps/bin/Debug/Kps.exe" >/dev/null &
mono "$ROOT/stubs/SmtpSunucu/bin/Debug/SmtpSunucu.exe" >/dev/null &
trap 'kill $(jobs -p) 2>/dev/null; wait' EXIT
# The code reads and writes dates and numbers in the Turkish culture of the servers it was written
# for (d/M/yyyy dates, a decimal comma it turns into a point in SQL). It runs in its own folder,
# where the files that parts read by a relative setting lie (016's receipt template, EMobilFormPath).
cd "$ROOT/Host/bin/Debug"
LANG=tr_TR.UTF-8 mono "$ROOT/Host/bin/Debug/Backend.Host.exe" --vt-olustur
