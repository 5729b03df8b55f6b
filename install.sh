#!/usr/bin/env bash
# Installs from Debian what SyumasGen needs to build, test and run under Mono.
set -euo pipefail
apt-get update
DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete libgdiplus xvfb fonts-ipafont-gothic gcc
