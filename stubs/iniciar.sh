#!/usr/bin/env bash
# Starts VelraZo Sync against the stand-in server: builds when needed, starts stubs/Servidor with
# the sample data in stubs/dados, then the program under Mono (Xvfb when no display is set).
# VERSAO_SERVIDOR sets the version the server offers (above the program's own: an update).
set -e
raiz="$(cd "$(dirname "$0")/.." && pwd)"
porta="${PORTA:-8765}"
saida="$raiz/src/bin/Debug/net48"
[ -f "$saida/SyncPlus.exe" ] && [ -f "$raiz/stubs/Servidor/bin/Debug/net48/Servidor.exe" ] && [ -f "$raiz/stubs/Instalador/bin/Debug/net48/Instalador.exe" ] \
  || for p in src/SyncPlus.csproj stubs/Servidor/Servidor.csproj stubs/Instalador/Instalador.csproj; do dotnet build -v q "$raiz/$p"; done
mono "$raiz/stubs/Servidor/bin/Debug/net48/Servidor.exe" "$porta" "$raiz/stubs/dados" "${VERSAO_SERVIDOR:-1.0.0.0}" "$raiz/stubs/Instalador/bin/Debug/net48/Instalador.exe" &
servidor=$!
trap 'kill $servidor 2>/dev/null' EXIT
if [ -z "${DISPLAY:-}" ]; then
  tela=$(mktemp)
  Xvfb -displayfd 3 -screen 0 1024x768x24 3>"$tela" >/dev/null 2>&1 &
  xvfb=$!
  trap 'kill $servidor $xvfb 2>/dev/null; rm -f "$tela"' EXIT
  for _ in $(seq 50); do [ -s "$tela" ] && break; sleep 0.2; done
  export DISPLAY=":$(cat "$tela")"
fi
sleep 1
cd "$saida"
SYNCPLUS_URL_SETUP="http://127.0.0.1:$porta/sync_setup/" MONO_IOMAP=all PATH="$raiz/stubs/bin:$PATH" mono SyncPlus.exe
