#!/usr/bin/env bash
# Makes Delfin.mdb (SQLite, served by stubs/Jet) in each folder given, from db/delfin.sql and the
# Delfin part of db/datos.sql, when it is missing or older than those files.
RAIZ="$(cd "$(dirname "$0")/.." && pwd)"
for carpeta in "$@"; do
  mdb="$carpeta/Delfin.mdb"
  if [ ! -f "$mdb" ] || [ "$RAIZ/db/delfin.sql" -nt "$mdb" ] || [ "$RAIZ/db/datos.sql" -nt "$mdb" ]; then
    mkdir -p "$carpeta"; rm -f "$mdb"
    { cat "$RAIZ/db/delfin.sql"; sed -n '/^-- Delfin.mdb/,$p' "$RAIZ/db/datos.sql"; } | sqlite3 "$mdb"
  fi
done
