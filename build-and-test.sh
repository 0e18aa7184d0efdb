#!/usr/bin/env bash
# Builds the whole solution and runs the tests under Mono inside Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build PDF.sln -c Debug
RUNNER="$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe | head -1)"
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" \
  mono "$RUNNER" tests/PDFSizeReduction.Tests/bin/Debug/net48/PDFSizeReduction.Tests.dll -noshadow
