#!/usr/bin/env bash
# Builds every project of the solution and runs the xunit tests under Mono.
set -eo pipefail
cd "$(dirname "$0")"
dotnet build vBHXH.sln -c Release -nologo -v q -clp:NoSummary
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
log="$(mktemp)"
set +e
# The start tests open forms: without a display they run under Xvfb.
xvfb=""
[ -z "$DISPLAY" ] && command -v xvfb-run >/dev/null && xvfb="xvfb-run -a"
# Mono's libgdiplus/X11 is not safe with windows drawn on two threads (a screen's loader or notice thread beside
# the test's): a run that it ends with a native crash, or that hangs (a paint threw and the exit question that
# followed waits for an answer; stopped after 20 minutes), is run once more, after the stand-ins it started stop.
for try in 1 2; do
  timeout -k 10 1200 $xvfb mono "$runner" tests/vBHXH.Tests/bin/Release/net48/vBHXH.Tests.dll -noshadow -parallel none | tee "$log"
  rc=${PIPESTATUS[0]}
  case "$rc" in 124|134|137|139) ;; *) break ;; esac
  pkill -f "$(pwd)/stubs/" || true
  echo "The test run ended without its summary (exit $rc): run again."
done
set -e
total=$(grep -oE 'Total: [0-9]+' "$log" | tail -1 | grep -oE '[0-9]+' || echo 0)
failed=$(( $(grep -oE 'Failed: [0-9]+' "$log" | tail -1 | grep -oE '[0-9]+' || echo 0) + $(grep -oE 'Errors: [0-9]+' "$log" | tail -1 | grep -oE '[0-9]+' || echo 0) ))
echo "$((total - failed)) passed, $failed failed"
exit $rc
