# The environment of every start and test run; sourced by inicia.sh and pruebas.sh.
RAIZ="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
export CORRIDA="${CORRIDA:-/tmp/aplicaciones}"
export LANG=es_MX.UTF-8
export MONO_IOMAP=all
export DISPLAY=:99
export ODBCINI="$RAIZ/db/odbc.ini"
export LD_PRELOAD="$CORRIDA/ptyshim.so"
