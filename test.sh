#!/usr/bin/env bash
set -euo pipefail
cd "$(dirname "$0")"
dotnet build All.slnx
export SQLCLIENT_DATA_DIR=$PWD/run/test-data
./setup-db.sh "$SQLCLIENT_DATA_DIR"
trap 'exec 3>&-; ./serve.sh stop 8011; ./serve.sh stop 8009; wait' EXIT
./serve.sh start 011_EntityServices/CustomerProfileService 8011
./serve.sh start 009_TravelManagerWeb 8009
rm -f run/travel.in && mkfifo run/travel.in
mono 010_TravelRequestService/bin/Debug/TravelRequestService.exe < run/travel.in > run/travel.log 2>&1 &
exec 3> run/travel.in
until grep -q "Press Enter" run/travel.log; do sleep 0.2; done
dotnet test All.slnx --no-build
