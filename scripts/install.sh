#!/bin/bash
# Installs what the build, the portal and the tests need on a Debian machine (run as root).
set -e
apt-get update
DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete postgresql nginx-light mono-fastcgi-server4
