#!/bin/sh
# Stand-in for a serial line: a socat pty named like a serial port (first argument, e.g. /dev/ttyUSB7)
# whose other end runs StandIn.exe with the remaining arguments (phone [--new] | chip [options]).
port="$1"; shift
exec socat pty,raw,echo=0,link="$port" EXEC:"mono $(dirname "$(readlink -f "$0")")/bin/Debug/net48/StandIn.exe $*"
