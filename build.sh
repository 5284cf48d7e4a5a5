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
# A run that hangs (Mono's libgdiplus/X11 can throw from a paint while a screen's loader thread draws, and the
# exit question that follows waits for an answer) is stopped after 20 minutes and run once more.
for try in 1 2; do
  timeout -k 10 1200 $xvfb mono "$runner" tests/vBHXH.Tests/bin/Release/net48/vBHXH.Tests.dll -noshadow -parallel none | tee "$log"
  rc=${PIPESTATUS[0]}
  [ "$rc" = 124 ] || [ "$rc" = 137 ] || break
  echo "The test run did not end within 20 minutes: run again."
done
set -e
total=$(grep -oE 'Total: [0-9]+' "$log" | tail -1 | grep -oE '[0-9]+' || echo 0)
failed=$(( $(grep -oE 'Failed: [0-9]+' "$log" | tail -1 | grep -oE '[0-9]+' || echo 0) + $(grep -oE 'Errors: [0-9]+' "$log" | tail -1 | grep -oE '[0-9]+' || echo 0) ))
echo "$((total - failed)) passed, $failed failed"
exit $rc
