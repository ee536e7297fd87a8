#!/usr/bin/env bash
# Installs what a fresh machine lacks (Debian packages; NuGet packages come with dotnet restore).
pkgs="mono-complete xvfb xauth firebird3.0-server-core libfbclient2 firebird3.0-utils libtaoframework-opengl3.0-cil"
missing=$(for p in $pkgs; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
[ -z "$missing" ] && exit 0
export DEBIAN_FRONTEND=noninteractive
apt-get update -q && apt-get install -y -q $missing
