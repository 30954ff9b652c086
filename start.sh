#!/usr/bin/env bash
# Starts the news portal stand-in on this machine, points the app's settings at it and runs the
# phone with the app; the portal stops when the phone quits. Arguments go to the phone (--data DIR);
# the portal keeps what the app changes in the phone's data folder.
set -euo pipefail
cd "$(dirname "$0")"
port=${PORTAL_PORT:-5080}
data=$(printf '%s\n' "$@" | sed -n '/^--data$/{n;p;q}')
data=${data:-$HOME/.ralrabex-phone}
mkdir -p "$data"
dotnet build stubs/NewsPortalApi -v q -nologo >/dev/null
dotnet build stubs/Device -v q -nologo >/dev/null
dotnet stubs/NewsPortalApi/bin/Debug/net10.0/NewsPortalApi.dll --urls "http://127.0.0.1:$port" --state "$data/portal.json" >/dev/null &
portal=$!
trap 'kill $portal 2>/dev/null' EXIT
until (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do sleep 0.2; done
export RALRABEX_API_URL="http://127.0.0.1:$port/"
export RALRABEX_SITE_URL="http://127.0.0.1:$port"
export RALRABEX_SEND_URL="http://127.0.0.1:$port/api"
export RALRABEX_IMAGE_URL="http://127.0.0.1:$port/static"
dotnet stubs/Device/bin/Debug/net10.0/Device.dll "$@"
