#!/usr/bin/env bash
# Creates the SQLite databases of the SQL Server stand-in afresh in folder $1 (default: data) from the shipped schemas.
set -euo pipefail
cd "$(dirname "$0")"
dir=${1:-data}
mkdir -p "$dir"
for schema in 011_EntityServices/northwnd.sql TravelDataLib/TravelRequests.sql; do
  db=$dir/$(basename "$schema" .sql).db
  rm -f "$db"
  sqlite3 "$db" < "$schema"
done
