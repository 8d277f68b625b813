#!/usr/bin/env bash
# Installs what is missing (Debian), builds the program, the stand-in server and the tests, and runs
# all tests under a virtual X display, one test to a process: Mono's X11 driver now and then crashes
# or hangs a process that has run many UI threads, so a test whose process dies without a result is
# run again, up to three times in all.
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
dotnet build tests/lorsarix.tests.csproj
run() { timeout 300 xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/lorsarix.tests.csproj --no-build "$@" 2>&1 || true; }
passed=0 failed=0
for test in $(run --list-tests | grep -oE '^    [a-z0-9_]+\.[a-z0-9_]+' | sort -u); do
	for try in 1 2 3; do
		out=$(run --filter "FullyQualifiedName=$test")
		summary=$(grep -E '^(Passed|Failed)!' <<<"$out" || true)
		grep -q 'Test Run Aborted' <<<"$out" && summary=""
		[ -n "$summary" ] && break
		echo "$test: the test process ended without a result; running it again"
	done
	grep -E '^\s+Failed |Error Message' -A3 <<<"$out" | grep -v '^--$' || true
	p=$(grep -oP 'Passed:\s+\K[0-9]+' <<<"$summary" || echo 0); f=$(grep -oP 'Failed:\s+\K[0-9]+' <<<"$summary" || echo 1)
	echo "$test: $p passed, $f failed"
	passed=$((passed + p)); failed=$((failed + f))
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
