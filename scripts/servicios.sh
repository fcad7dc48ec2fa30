#!/usr/bin/env bash
# Starts, once and idempotently, what the runs need: MariaDB on 127.0.0.1:3307 with the
# databases of db/, Xvfb on :99, and the stand-ins. Installs the Debian packages that are missing.
set -e
RAIZ="$(cd "$(dirname "$0")/.." && pwd)"
CORRIDA="${CORRIDA:-/tmp/aplicaciones}"
mkdir -p "$CORRIDA"

paquetes="mono-complete xvfb mariadb-server unixodbc odbc-mariadb sqlite3 locales x11-utils imagemagick socat gcc libc6-dev cups cups-client fonts-inconsolata fonts-crosextra-carlito"
faltan=""
for p in $paquetes; do dpkg -s "$p" >/dev/null 2>&1 || faltan="$faltan $p"; done
if [ -n "$faltan" ]; then
  apt-get update -qq >/dev/null
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $faltan >/dev/null
fi

if ! locale -a 2>/dev/null | grep -qi '^es_MX.utf8$'; then
  sed -i 's/^# *es_MX.UTF-8/es_MX.UTF-8/' /etc/locale.gen; locale-gen >/dev/null 2>&1
fi

if ! cmp -s "$RAIZ/scripts/consolas.conf" /etc/fonts/conf.d/60-consolas.conf; then
  cp "$RAIZ/scripts/consolas.conf" /etc/fonts/conf.d/60-consolas.conf; fc-cache -f >/dev/null 2>&1 || true
fi

# MariaDB: its own datadir outside the repo, loaded again whenever db/ changes.
DATOS="$CORRIDA/mariadb"
SOCKET="$DATOS/mariadb.sock"
if ! mysqladmin --socket="$SOCKET" -uroot ping >/dev/null 2>&1; then
  if [ ! -d "$DATOS/mysql" ]; then
    mkdir -p "$DATOS"; chown mysql:mysql "$DATOS"
    mariadb-install-db --user=mysql --datadir="$DATOS" --auth-root-authentication-method=socket >/dev/null
  fi
  (setsid mariadbd --user=mysql --datadir="$DATOS" --port=3307 --bind-address=127.0.0.1 \
     --socket="$SOCKET" --pid-file="$DATOS/mariadb.pid" --lower_case_table_names=1 \
     --skip-log-bin >"$CORRIDA/mariadb.log" 2>&1 &)
  for i in $(seq 60); do mysqladmin --socket="$SOCKET" -uroot ping >/dev/null 2>&1 && break; sleep 1; done
fi
firma=$(cat "$RAIZ"/db/*.sql | md5sum | cut -d' ' -f1)
if [ "$(cat "$CORRIDA/db.firma" 2>/dev/null)" != "$firma" ]; then
  mysql --socket="$SOCKET" -uroot <<SQL
DROP DATABASE IF EXISTS pv; DROP DATABASE IF EXISTS ca;
CREATE DATABASE pv; CREATE DATABASE ca;
CREATE USER IF NOT EXISTS 'ps'@'127.0.0.1' IDENTIFIED BY 'ps';
CREATE USER IF NOT EXISTS 'ps'@'localhost' IDENTIFIED BY 'ps';
GRANT ALL ON *.* TO 'ps'@'127.0.0.1'; GRANT ALL ON *.* TO 'ps'@'localhost';
SQL
  for f in pv ca; do
    [ -f "$RAIZ/db/$f.sql" ] && mysql --socket="$SOCKET" -uroot < "$RAIZ/db/$f.sql"
  done
  sed '/^-- Delfin.mdb/,$d' "$RAIZ/db/datos.sql" | mysql --socket="$SOCKET" -uroot
  echo "$firma" > "$CORRIDA/db.firma"
fi

# Xvfb on :99
if ! [ -e /tmp/.X11-unix/X99 ] || ! pgrep -x Xvfb >/dev/null; then
  rm -f /tmp/.X99-lock /tmp/.X11-unix/X99
  (setsid Xvfb :99 -screen 0 1280x1024x24 -nolisten tcp >"$CORRIDA/xvfb.log" 2>&1 &)
  for i in $(seq 20); do [ -e /tmp/.X11-unix/X99 ] && break; sleep 0.5; done
fi

# 005 calls its licence service by a fixed host name: point it at this machine.
grep -q "app-services.example" /etc/hosts || echo "127.0.0.1 app-services.example" >> /etc/hosts

# The stand-ins (stubs/): built here, started again whenever their build changes.
inicia_sustituto() { # NOMBRE PROGRAMA.exe [args]
  local nombre="$1"; shift
  local firma; firma=$(md5sum "$1" | cut -d' ' -f1)
  if [ -f "$CORRIDA/$nombre.pid" ] && kill -0 "$(cat "$CORRIDA/$nombre.pid")" 2>/dev/null; then
    [ "$(cat "$CORRIDA/$nombre.firma" 2>/dev/null)" = "$firma" ] && return 0
    kill "$(cat "$CORRIDA/$nombre.pid")" 2>/dev/null || true; sleep 1
  fi
  LANG=es_MX.UTF-8 setsid mono "$@" >"$CORRIDA/$nombre.log" 2>&1 </dev/null &
  echo $! >"$CORRIDA/$nombre.pid"
  echo "$firma" >"$CORRIDA/$nombre.firma"
}
dotnet build "$RAIZ/stubs/Servicios" -nologo -v q >/dev/null
inicia_sustituto servicios "$RAIZ/stubs/Servicios/bin/Debug/net48/Servicios.exe" "$CORRIDA"
for i in $(seq 60); do grep -q "listos" "$CORRIDA/servicios.log" 2>/dev/null && break; sleep 0.5; done
grep -q "listos" "$CORRIDA/servicios.log" || { cat "$CORRIDA/servicios.log" >&2; exit 1; }

# The card terminal's serial line: a pty pair (socat) with fixed names under the run folder; the
# program's end is $CORRIDA/terminal, the stand-in's $CORRIDA/terminal-equipo. ptyshim.so lets
# Mono open a pty as a SerialPort (LD_PRELOAD in scripts/entorno.sh).
if [ ! -f "$CORRIDA/ptyshim.so" ] || [ "$RAIZ/stubs/Terminal/ptyshim.c" -nt "$CORRIDA/ptyshim.so" ]; then
  gcc -shared -fPIC -o "$CORRIDA/ptyshim.so" "$RAIZ/stubs/Terminal/ptyshim.c" -ldl
fi
if ! { [ -f "$CORRIDA/socat.pid" ] && kill -0 "$(cat "$CORRIDA/socat.pid")" 2>/dev/null; }; then
  setsid socat pty,raw,echo=0,link="$CORRIDA/terminal" pty,raw,echo=0,link="$CORRIDA/terminal-equipo" \
    >"$CORRIDA/socat.log" 2>&1 </dev/null &
  echo $! >"$CORRIDA/socat.pid"
  for i in $(seq 20); do [ -e "$CORRIDA/terminal-equipo" ] && break; sleep 0.2; done
  [ -f "$CORRIDA/terminal.pid" ] && kill "$(cat "$CORRIDA/terminal.pid")" 2>/dev/null || true
fi
dotnet build "$RAIZ/stubs/Terminal" -nologo -v q >/dev/null
inicia_sustituto terminal "$RAIZ/stubs/Terminal/bin/Debug/net48/Terminal.exe" "$CORRIDA/terminal-equipo"

# The receipt printer: the stand-in listens on 127.0.0.1:9100 and appends each job to
# $CORRIDA/impresora.bin; CUPS serves it as the raw queue "Tickets" (socket device).
dotnet build "$RAIZ/stubs/Impresora" -nologo -v q >/dev/null
inicia_sustituto impresora "$RAIZ/stubs/Impresora/bin/Debug/net48/Impresora.exe" "$CORRIDA/impresora.bin" 9100
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
  (setsid cupsd >/dev/null 2>&1 </dev/null &)
  for i in $(seq 20); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.5; done
fi
if ! lpstat -p Tickets >/dev/null 2>&1; then
  lpadmin -p Tickets -E -v socket://127.0.0.1:9100 2>/dev/null
fi
