#!/usr/bin/env bash
# Builds the site and serves it on http://127.0.0.1:${PORT:-8080}/ until stopped:
# nginx in front of mono-fastcgi-server4, both on this machine only.
set -e
cd "$(dirname "$0")"
dotnet build src/WebApplication1.csproj -nologo -v q
run=$(mktemp -d)
sed -e "s|@PORT@|${PORT:-8080}|; s|@RUN@|$run|; s|@ROOT@|$PWD/src|" nginx.conf > "$run/nginx.conf"
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"' EXIT
trap exit INT TERM
fastcgi-mono-server4 --applications=/:"$PWD/src" --socket=unix:"$run/fastcgi.sock" &
nginx -p "$run" -c nginx.conf -e stderr &
wait -n
