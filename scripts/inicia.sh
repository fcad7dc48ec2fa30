#!/usr/bin/env bash
# Starts a program or the examples: scripts/inicia.sh NAME [args]
set -e
cd "$(dirname "$0")/.."
nombre="$1"; shift || true
case "$nombre" in
  zenvitec)      proyecto=ZenviTec/ZenviTec; exe=ZenviTec.exe ;;
  basculas)      proyecto=PSInterfacesBasculas; exe=PSInterfacesBasculas.exe ;;
  pruebabanorte) proyecto=PSBanorte/pruebaBanorte; exe=pruebaBanorte.exe ;;
  ejemplo)       proyecto=ejemplos; exe=ejemplos.exe ;;
  *) echo "uso: scripts/inicia.sh zenvitec EMPRESA USUARIO|basculas|pruebabanorte|ejemplo PARTE [args]" >&2; exit 2 ;;
esac
bash scripts/servicios.sh
. scripts/entorno.sh
dotnet build "$proyecto" -nologo -v q >/dev/null
bash scripts/delfin.sh "$proyecto/bin/Debug/net48"
exec mono "$proyecto/bin/Debug/net48/$exe" "$@"
