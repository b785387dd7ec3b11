#!/bin/bash
# Installs what a clean Debian machine lacks for building, testing and serving the site.
set -euo pipefail
export DEBIAN_FRONTEND=noninteractive
SUDO=""; [ "$(id -u)" = 0 ] || SUDO=sudo
if ! command -v mono >/dev/null || ! command -v fastcgi-mono-server4 >/dev/null || ! command -v nginx >/dev/null; then
  $SUDO apt-get update -q
  $SUDO apt-get install -y -q mono-complete mono-fastcgi-server4 nginx libgdiplus
fi
