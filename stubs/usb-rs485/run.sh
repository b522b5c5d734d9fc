#!/usr/bin/env bash
# Stand-in for the USB-RS485 interface and the DMX line. Builds the preloaded serial-driver library
# (serial-ioctl.c) and the monitor (dmx-monitor.c) with gcc, starts the monitor on /dev/ttyUSB0
# with its lines in the log file $DMX_MONITOR_LOG (stubs/usb-rs485/build/dmx-monitor.log unless
# set), runs the command it is given with the library preloaded, stops the monitor and passes on
# the command's exit code.
#   stubs/usb-rs485/run.sh COMMAND [ARGS...]
set -eu
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$here/build"
gcc -shared -fPIC -O2 -o "$here/build/serial-ioctl.so" "$here/serial-ioctl.c" -ldl
gcc -O2 -o "$here/build/dmx-monitor" "$here/dmx-monitor.c"
export DMX_MONITOR_LOG=${DMX_MONITOR_LOG:-$here/build/dmx-monitor.log}
: > "$DMX_MONITOR_LOG"
"$here/build/dmx-monitor" /dev/ttyUSB0 >> "$DMX_MONITOR_LOG" &
monitor=$!
trap 'kill $monitor 2>/dev/null' EXIT
for try in $(seq 50); do [ -s "$DMX_MONITOR_LOG" ] && break; sleep 0.1; done
set +e
LD_PRELOAD="$here/build/serial-ioctl.so${LD_PRELOAD:+:$LD_PRELOAD}" "$@"
