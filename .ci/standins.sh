#!/bin/sh
# Builds and registers the stand-ins of the import tools' database servers (stubs/odbc-sqlserver, stubs/dbisql,
# stubs/notes). Idempotent; needs root for apt-get and /etc/odbcinst.ini.
#   out/standins/libsqlserver-standin.so   ODBC driver, registered as "SQL Server" and "SQL Anywhere 10"
#   out/standins/data/                     its data directory (catalogs; logins msr/msr and DBA/sql)
#   out/standins/sqlanywhere/              SQL Anywhere installation folder (h/odbc.h, bin/dbisql.exe)
#   out/standins/notes/                    Lotus Notes installation folder (Notes.jar, jvm/bin/java.exe)
#   out/myr/Importer.class                 the importer lnr_exec copies into the Notes folder
set -e
ROOT=$(cd "$(dirname "$0")/.." && pwd)
OUT=$ROOT/out/standins
STUBS=$ROOT/stubs

need=""
[ -e /usr/include/sqlext.h ] || need="$need unixodbc-dev"
[ -e /usr/lib/x86_64-linux-gnu/libodbc.so.2 ] || [ -e /usr/lib/libodbc.so.2 ] || need="$need unixodbc"
command -v odbcinst >/dev/null || need="$need odbcinst"
[ -e /usr/include/sqlite3.h ] || need="$need libsqlite3-dev"
command -v sqlite3 >/dev/null || need="$need sqlite3"
command -v javac >/dev/null || need="$need default-jdk-headless"
command -v cc >/dev/null || need="$need gcc"
if [ -n "$need" ]; then
    DEBIAN_FRONTEND=noninteractive apt-get install -y $need >/dev/null || { apt-get update >/dev/null; DEBIAN_FRONTEND=noninteractive apt-get install -y $need >/dev/null; }
fi

mkdir -p "$OUT/data" "$OUT/sqlanywhere/h" "$OUT/sqlanywhere/bin" "$OUT/notes/jvm/bin" "$OUT/classes" "$ROOT/out/myr"

# ODBC driver (SQL Server and SQL Anywhere stand-in) and the dbisql program
CFLAGS="-O1 -Wall -Wno-unused -Wno-format-truncation"
cc $CFLAGS -shared -fPIC -o "$OUT/libsqlserver-standin.so" "$STUBS/odbc-sqlserver/driver.c" "$STUBS/odbc-sqlserver/standin.c" -lsqlite3 -lodbcinst
cc $CFLAGS -I"$STUBS/odbc-sqlserver" -o "$OUT/sqlanywhere/bin/dbisql.exe" "$STUBS/dbisql/dbisql.c" "$STUBS/odbc-sqlserver/standin.c" -lsqlite3 -lodbcinst
cp "$STUBS/dbisql/odbc.h" "$OUT/sqlanywhere/h/odbc.h"

for name in "SQL Server" "SQL Anywhere 10"; do
    printf '[%s]\nDescription=Stand-in (stubs/odbc-sqlserver)\nDriver=%s\nDataDir=%s\nFileUsage=1\n' \
        "$name" "$OUT/libsqlserver-standin.so" "$OUT/data" > "$OUT/odbcinst-entry.ini"
    odbcinst -u -d -n "$name" >/dev/null 2>&1 || true
    odbcinst -i -d -f "$OUT/odbcinst-entry.ini" >/dev/null
done
rm -f "$OUT/odbcinst-entry.ini"

# logins of the stand-in servers (SQL Server: msr/msr; SQL Anywhere: the default DBA/sql)
sqlite3 "$OUT/data/master.db" "CREATE TABLE IF NOT EXISTS syslogins(name TEXT PRIMARY KEY COLLATE NOCASE, password TEXT);
    INSERT OR REPLACE INTO syslogins VALUES('msr', 'msr');"
sqlite3 "$OUT/data/engine.db" "CREATE TABLE IF NOT EXISTS syslogins(name TEXT PRIMARY KEY COLLATE NOCASE, password TEXT);
    INSERT OR REPLACE INTO syslogins VALUES('DBA', 'sql');"

# Lotus Notes: Notes.jar (lotus.domino stand-in), its JVM launcher, and the importer beside the tools
javac -nowarn -d "$OUT/classes" "$STUBS"/notes/lotus/domino/*.java "$STUBS/notes/Importer.java"
(cd "$OUT/classes" && jar cf "$OUT/notes/Notes.jar" lotus)
cp "$OUT/classes/Importer.class" "$ROOT/out/myr/Importer.class"
cp "$STUBS/notes/java.exe" "$OUT/notes/jvm/bin/java.exe"
chmod +x "$OUT/notes/jvm/bin/java.exe"
echo "stand-ins ready in $OUT"
