#!/bin/bash
# The receipt printer's stand-in: a CUPS scheduler of its own (cupsd, Debian's cups-daemon) in
# FOLDER, listening on the socket FOLDER/sock only (clients find it by CUPS_SERVER), with one raw
# queue, "receipt", whose device keeps the last job it is sent in FOLDER/printed (what Mono's
# PrintDocument sends: a PostScript page). Prints nothing on success.
# Usage: queue.sh FOLDER   (the scheduler's pid in FOLDER/pid; stop it with kill $(cat FOLDER/pid))
set -e
D=${1:?usage: queue.sh FOLDER}
PATH=$PATH:/usr/sbin
mkdir -p "$D"/spool "$D"/cache "$D"/tmp "$D"/bin/backend
D=$(cd "$D" && pwd)
ln -sfn /usr/lib/cups/daemon "$D"/bin/daemon
cat >"$D"/cupsd.conf <<CONF
Listen $D/sock
LogLevel warn
Printcap $D/printcap
<Location />
  Order allow,deny
  Allow all
</Location>
<Policy default>
  <Limit All>
    Order deny,allow
  </Limit>
</Policy>
CONF
cat >"$D"/cups-files.conf <<CONF
ServerRoot $D
StateDir $D
CacheDir $D/cache
RequestRoot $D/spool
TempDir $D/tmp
AccessLog $D/log
ErrorLog $D/log
PageLog $D/log
ServerBin $D/bin
DataDir /usr/share/cups
CONF
printf '<Printer receipt>\nDeviceURI receipt:%s/printed\nState Idle\nAccepting Yes\n</Printer>\n' "$D" >"$D"/printers.conf
# The device: the job's file (or its standard input) into the file its URI names. Owner-only, so
# a scheduler started as root runs it as root.
printf '#!/bin/sh\ncat ${6:+"$6"} >"${DEVICE_URI#receipt:}"\n' >"$D"/bin/backend/receipt
chmod 700 "$D"/bin/backend/receipt
cupsd -f -c "$D"/cupsd.conf -s "$D"/cups-files.conf >>"$D"/log 2>&1 &
echo $! >"$D"/pid
for i in $(seq 1 100); do
  [ -S "$D"/sock ] && exit 0
  kill -0 "$(cat "$D"/pid)" 2>/dev/null || break
  sleep 0.1
done
echo "cupsd did not start; see $D/log" >&2
exit 1
