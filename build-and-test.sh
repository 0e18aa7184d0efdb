#!/usr/bin/env bash
# Builds the whole solution and runs the tests under Mono inside Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build PDF.sln -c Debug
RUNNER="$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe | head -1)"
# Xvfb on a display number with neither a lock nor a socket left by an earlier server; a run whose
# server was not ready ("Could not open display") is tried again. Such a run can hang when it ends,
# so a run is stopped after five minutes.
log="$(mktemp)"
for attempt in 1 2 3; do
  n=$((100 + RANDOM % 800))
  while [ -e "/tmp/.X$n-lock" ] || [ -e "/tmp/.X11-unix/X$n" ]; do n=$((n + 1)); done
  status=0
  timeout -k 10 300 xvfb-run -n "$n" -s "-screen 0 1280x1024x24" \
    mono "$RUNNER" tests/PDFSizeReduction.Tests/bin/Debug/net48/PDFSizeReduction.Tests.dll \
    tests/SmartPDFViewer.Tests/bin/Debug/net48/SmartPDFViewer.Tests.dll \
    tests/SimplePDFViewer.Tests/bin/Debug/net48/SimplePDFViewer.Tests.dll -noshadow 2>&1 | tee "$log" || status=$?
  grep -q "Could not open display" "$log" || break
done
rm -f "$log"
exit "$status"
