#!/bin/sh
# Starts the drive stand-in on a pseudo-terminal pair made by socat: the program opens PORT (default
# /dev/ttyUSB90, a name SerialPort.GetPortNames lists), the stand-in the other end.
# usage: stubs/drive.sh servo|vfd [--series 8|9] [--fault N] [--addr A] [--image file]
set -e
here=$(cd "$(dirname "$0")" && pwd)
port=${DRIVE_PORT:-/dev/ttyUSB90}
line=/tmp/drivesim-$(basename "$port")
case "$1" in
  servo) data="$here/../002_DriverAppV204CN/DATA/SERVO/CN/SV-A204.dat" ;;
  vfd) data="$here/../002_DriverAppV204CN/DATA/VFD/CN/VF-A204.dat" ;;
  *) echo "usage: $0 servo|vfd [--series 8|9] [--fault N] [--addr A] [--image file]" >&2; exit 2 ;;
esac
socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$line" &
socat_pid=$!
trap 'kill $socat_pid 2>/dev/null' EXIT INT TERM
while [ ! -e "$port" ] || [ ! -e "$line" ]; do sleep 0.1; done
mono "$here/DriveSim/bin/Debug/net48/DriveSim.exe" "$line" "$@" --data "$data"
