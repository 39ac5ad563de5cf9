#!/usr/bin/env bash
set -euo pipefail
cd "$(dirname "$0")"
dotnet build All.slnx
export SQLCLIENT_DATA_DIR=$PWD/run/test-data
./setup-db.sh "$SQLCLIENT_DATA_DIR"
trap 'exec 3>&-; kill ${azurite:-} 2>/dev/null || true; for port in 8011 8009 8006 8005; do ./serve.sh stop $port; done; wait' EXIT
rm -rf run/azurite run/hello-site && mkdir -p run/hello-site
./node_modules/.bin/azurite-table --tableHost 127.0.0.1 --tablePort 10002 --location run/azurite --silent --disableTelemetry &
azurite=$!
cp -r 005_HelloCloudWeb/web.config 005_HelloCloudWeb/ServiceConfiguration.cscfg 005_HelloCloudWeb/bin run/hello-site/
./serve.sh start 011_EntityServices/CustomerProfileService 8011
./serve.sh start 009_TravelManagerWeb 8009
./serve.sh start 006_UnleashedFeedbackWeb 8006
./serve.sh start run/hello-site 8005
rm -f run/travel.in && mkfifo run/travel.in
mono 010_TravelRequestService/bin/Debug/TravelRequestService.exe < run/travel.in > run/travel.log 2>&1 &
exec 3> run/travel.in
until grep -q "Press Enter" run/travel.log; do sleep 0.2; done
dotnet test All.slnx --no-build
