#!/usr/bin/env bash
set -euo pipefail
cd "$(dirname "$0")"
dotnet build All.slnx
dotnet test All.slnx --no-build
