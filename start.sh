#!/usr/bin/env bash
# Builds hvdb, creates its catalogue where it is missing and runs it under Mono.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/hvdb/hvdb.csproj -c Release -nologo -v q
db_dir="${XDG_CONFIG_HOME:-$HOME/.config}/Home Video Database"
if [ ! -f "$db_dir/Database.mdb" ]; then
  mkdir -p "$db_dir"
  sqlite3 "$db_dir/Database.mdb" < src/hvdb/Database.sql
fi
MONO_IOMAP=all mono src/hvdb/bin/Release/net48/hvdb.exe
