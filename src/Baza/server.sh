#!/usr/bin/env bash
# Sets up and starts Debian's Firebird 3 server (firebird3.0-server) on localhost:3050, without
# systemd, with the SYSDBA password that the program logs in with. Does nothing if it runs already.
set -e
up() { (echo > /dev/tcp/127.0.0.1/3050) 2>/dev/null; }
up && exit 0
install -d -o firebird -g firebird /run/firebird3.0 /tmp/firebird
echo "create or alter user SYSDBA password 'masterkey' using plugin Srp; commit;" |
	runuser -u firebird -- isql-fb -b -q -user SYSDBA /var/lib/firebird/3.0/system/security3.fdb
setpriv --reuid=firebird --regid=firebird --init-groups /usr/sbin/firebird > /tmp/firebird/server.log 2>&1 &
echo $! > /tmp/firebird/server.pid
for i in $(seq 100); do up && exit 0; sleep 0.2; done
echo "Firebird did not start: see /tmp/firebird/server.log" >&2
exit 1
