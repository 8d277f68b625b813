#!/usr/bin/env bash
# Installs what is missing (Debian), builds the program, the stand-in server and the tests, and runs
# all tests under a virtual X display.
set -euo pipefail
cd "$(dirname "$0")"
need=""
command -v mono >/dev/null || need="$need mono-devel"
command -v xvfb-run >/dev/null || need="$need xvfb"
command -v xauth >/dev/null || need="$need xauth"
command -v gcc >/dev/null || need="$need gcc"
[ -e /usr/include/X11/Xlib.h ] || need="$need libx11-dev"
if [ -n "$need" ]; then
	apt-get update
	DEBIAN_FRONTEND=noninteractive apt-get install -y $need
fi
xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/lorsarix.tests.csproj "$@"
