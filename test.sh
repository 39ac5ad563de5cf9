#!/usr/bin/env bash
set -euo pipefail
cd "$(dirname "$0")"
dotnet build All.slnx
export SQLCLIENT_DATA_DIR=$PWD/run/test-data
./setup-db.sh "$SQLCLIENT_DATA_DIR"
trap './serve.sh stop 8011' EXIT
./serve.sh start 011_EntityServices/CustomerProfileService 8011
dotnet test All.slnx --no-build
