#!/bin/sh
# Builds everything and runs the tests under Mono's xunit console runner.
set -e
cd "$(dirname "$0")"
[ -n "$DISPLAY" ] || exec xvfb-run -a -s "-screen 0 1920x1200x24" "$0" "$@"  # the forms need a display
dotnet build DriverApp.slnx -v quiet -nologo
runner="$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: *//')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
set +e
LD_PRELOAD="$PWD/tests/bin/Debug/net48/ptyshim.so" mono "$runner" tests/bin/Debug/net48/Tests.dll -parallel none -noshadow "$@" > /tmp/driverapp-tests.log 2>&1
rc=$?
cat /tmp/driverapp-tests.log
awk '/Tests  Total:/ { gsub(",", ""); t += $3; e += $5; f += $7; s += $9 }
     END { printf "%d passed, %d failed, %d skipped\n", t - e - f - s, e + f, s }' /tmp/driverapp-tests.log
exit $rc
