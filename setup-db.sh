#!/usr/bin/env bash
# Creates the SQLite databases of the programs afresh in folder $1 (default: data) from the shipped schemas.
set -euo pipefail
cd "$(dirname "$0")"
dir=${1:-data}
mkdir -p "$dir"
create() {
  rm -f "$dir/$2"
  sqlite3 "$dir/$2" < "$1"
}
create 011_EntityServices/northwnd.sql northwnd.db
create TravelDataLib/TravelRequests.sql TravelRequests.db
create 009_TravelManagerWeb/aspnetdb.sql aspnetdb.sqlite
