#!/bin/sh
# Starts the drive stand-in (servo, or a VFD of series 8 or 9), then the program under Mono.
# usage: ./start.sh servo|vfd [--series 8|9] [--fault N]      (builds first when the program is not built yet)
set -e
cd "$(dirname "$0")"
root=$PWD
app=002_DriverAppV204CN/bin/Debug/net48
[ -f "$app/DriverApp.exe" ] || dotnet build DriverApp.slnx -v quiet -nologo
stubs/drive.sh "$@" > /tmp/drivesim.log 2>&1 &
drive=$!
trap 'kill $drive 2>/dev/null' EXIT INT TERM
while [ ! -e "${DRIVE_PORT:-/dev/ttyUSB90}" ]; do sleep 0.1; done
cd "$app"
MONO_IOMAP=all LD_PRELOAD="$root/stubs/DriveSim/bin/Debug/net48/ptyshim.so" mono DriverApp.exe
