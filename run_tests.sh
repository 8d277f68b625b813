#!/usr/bin/env bash
# Installs what is missing (Debian), builds the program, the stand-in server and the tests, and runs
# all tests under a virtual X display, one test class to a process: Mono's X11 driver now and then
# crashes or hangs a process that has run many UI threads, so a class whose process dies without a
# test result is run once more.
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
passed=0 failed=0
for class in $(grep -ho '^public class [a-z0-9_]*_test' tests/*.cs | awk '{print $3}'); do
	for try in 1 2; do
		out=$(timeout 300 xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/lorsarix.tests.csproj --no-build \
			--filter "FullyQualifiedName~$class" 2>&1) || true
		summary=$(grep -E '^(Passed|Failed)!' <<<"$out" || true)
		[ -n "$summary" ] && break
		echo "$class: the test process ended without a result; running it again"
	done
	echo "$out" | grep -E '^\s+Failed |Error Message|^(Passed|Failed)!' -A3 | grep -v '^--$' || true
	p=$(grep -oP 'Passed:\s+\K[0-9]+' <<<"$summary" || echo 0); f=$(grep -oP 'Failed:\s+\K[0-9]+' <<<"$summary" || echo 1)
	passed=$((passed + p)); failed=$((failed + f))
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
