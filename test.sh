#!/usr/bin/env bash
# Builds both programs and runs every test: the web tests with dotnet, the desktop tests under mono in Xvfb.
set -eo pipefail
cd "$(dirname "$0")"
log=$(mktemp)
dotnet build src/Web
dotnet build src/Desktop
dotnet test tests/Web.Tests | tee "$log"
dotnet build tests/Desktop.Tests
runner=$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: *//')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
xvfb-run -a mono "$runner" tests/Desktop.Tests/bin/Debug/net48/Desktop.Tests.dll -parallel none | tee -a "$log"
# One closing line for both runners: dotnet test's "Failed: F, Passed: P" and xunit.console's "Total: T, ..., Failed: F".
awk '/Passed: *[0-9]+/ { match($0, /Failed: *[0-9]+/); f += substr($0, RSTART + 7) + 0; match($0, /Passed: *[0-9]+/); p += substr($0, RSTART + 7) + 0 }
     /Total: [0-9]+, Errors/ { match($0, /Total: [0-9]+/); t = substr($0, RSTART + 7) + 0; match($0, /Failed: [0-9]+/); x = substr($0, RSTART + 8) + 0;
       match($0, /Skipped: [0-9]+/); s = substr($0, RSTART + 9) + 0; p += t - x - s; f += x }
     END { printf "%d passed, %d failed\n", p, f; exit f > 0 }' "$log"
