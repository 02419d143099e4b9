#!/usr/bin/env bash
# Builds hvdb, creates its catalogue where it is missing, starts the update server stand-in and
# runs the program under Mono. HVDB_LATEST_VERSION is the version the stand-in offers
# (default 1.0.0.0), HVDB_UPDATE_PORT its port on 127.0.0.1 (default 8765).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/hvdb/hvdb.csproj -c Release -nologo -v q
db_dir="${XDG_CONFIG_HOME:-$HOME/.config}/Home Video Database"
if [ ! -f "$db_dir/Database.mdb" ]; then
  mkdir -p "$db_dir"
  sqlite3 "$db_dir/Database.mdb" < src/hvdb/Database.sql
fi
port="${HVDB_UPDATE_PORT:-8765}"
python3 stubs/update-server/update_server.py "${HVDB_LATEST_VERSION:-1.0.0.0}" "$port" &
trap 'kill $!' EXIT
http_proxy="http://127.0.0.1:$port" MONO_IOMAP=all mono src/hvdb/bin/Release/net48/hvdb.exe
