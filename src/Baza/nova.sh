#!/usr/bin/env bash
# Creates a ledger database file through the running server (by default
# /var/lib/firebird/3.0/data/PRIMJER.FDB, in the folder Debian gives Firebird databases) from
# schema.sql and the sample rows of primjer.sql. An existing file of that name is replaced.
set -e
here=$(dirname "$0")
db=$(realpath -m "${1:-/var/lib/firebird/3.0/data/PRIMJER.FDB}")
[ -d "$(dirname "$db")" ] || install -d -o firebird -g firebird "$(dirname "$db")"
rm -f "$db"
{ echo "create database 'localhost:$db' user 'SYSDBA' password 'masterkey' default character set UTF8;"; cat "$here/schema.sql" "$here/primjer.sql"; } | isql-fb -b -q -ch UTF8
echo "$db"
