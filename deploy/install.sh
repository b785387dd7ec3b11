#!/bin/bash
# Installs what a clean Debian machine lacks for building, testing and serving the site; the .NET SDK
# (dotnet) and Node.js with npm must be there already.
set -euo pipefail
export DEBIAN_FRONTEND=noninteractive
SUDO=""; [ "$(id -u)" = 0 ] || SUDO=sudo
if ! command -v mono >/dev/null || ! command -v fastcgi-mono-server4 >/dev/null || ! command -v nginx >/dev/null; then
  $SUDO apt-get update -q
  $SUDO apt-get install -y -q mono-complete mono-fastcgi-server4 nginx libgdiplus
fi
# jQuery for the pages, from the npm registry, copied to the web root's Scripts/lib (not committed).
cd "$(dirname "$0")/.." && npm install --prefix 002_SOLVOTRAPlatformWebClient --no-audit --no-fund --loglevel=error
