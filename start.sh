#!/usr/bin/env bash
# Starts the API stand-in and the web host (both on 127.0.0.1) and prints the address to open.
set -euo pipefail
cd "$(dirname "$0")"

API_PORT=${API_PORT:-5080}
WEB_PORT=${WEB_PORT:-5000}
API="http://127.0.0.1:$API_PORT"

dotnet build stubs/ApiServer/ApiServer.csproj -v quiet -nologo
dotnet build stubs/WebHost/WebHost.csproj -v quiet -nologo

dotnet run --no-build --project stubs/ApiServer -- --urls "$API" &
api=$!
dotnet run --no-build --no-launch-profile --project stubs/WebHost -- --urls "http://127.0.0.1:$WEB_PORT" \
    --ObroZa:ApiBaseUrl="$API" --ObroZa:ShopBackendUrl="$API" &
web=$!
trap 'kill $api $web 2>/dev/null' EXIT INT TERM

echo "Open http://127.0.0.1:$WEB_PORT (sign in as student / Passw0rd!)"
wait
