#!/usr/bin/env bash
# Stand-in for the serial cable and the drive: socat links two pseudo terminals, /dev/ttyUSB90 (the tool's
# end) and /dev/ttyUSB91 (the drive's end), and the stand-in drive (DrhxDrive, under mono) answers on
# /dev/ttyUSB91. Programs that open either end with Mono need LD_PRELOAD=<this dir>/ptyioctl/bin/libptyioctl.so.
#   line.sh start [drive arguments]   build the ioctl library if needed, start socat and the drive
#   line.sh stop                      stop them
# Drive arguments: [id [version]] [--option value ...] (mono DrhxDrive.exe --help lists them).
# PIDs and logs go to ${DRHX_LINE_DIR:-/tmp/drhx-line}.
set -u
here=$(cd "$(dirname "$0")" && pwd)
run=${DRHX_LINE_DIR:-${TMPDIR:-/tmp}/drhx-line}
lib=$here/ptyioctl/bin/libptyioctl.so
tool_end=${DRHX_TOOL_PORT:-/dev/ttyUSB90}
drive_end=${DRHX_DRIVE_PORT:-/dev/ttyUSB91}

stop() {
	for name in drive socat; do
		[ -f "$run/$name.pid" ] || continue
		pid=$(cat "$run/$name.pid")
		# only the process this script started (the pid file may be stale)
		if tr '\0' ' ' <"/proc/$pid/cmdline" 2>/dev/null | grep -q -e DrhxDrive -e socat; then
			kill "$pid" 2>/dev/null
			for _ in $(seq 30); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
		fi
		rm -f "$run/$name.pid"
	done
	for link in $tool_end $drive_end; do
		[ -L "$link" ] && [ ! -e "$link" ] && rm -f "$link"
	done
	return 0
}

case "${1:-}" in
start)
	shift
	stop
	mkdir -p "$run" "$here/ptyioctl/bin"
	if [ ! "$lib" -nt "$here/ptyioctl/ptyioctl.c" ]; then
		gcc -shared -fPIC -O2 -o "$lib" "$here/ptyioctl/ptyioctl.c" -ldl || exit 1
	fi
	mkdir -p "$here/winmm/bin"
	gcc -shared -fPIC -o "$here/winmm/bin/libwinmm.so" "$here/winmm/winmm.c" || exit 1
	exe=$(ls "$here"/DrhxDrive/bin/*/net48/DrhxDrive.exe 2>/dev/null | head -n 1)
	if [ -z "$exe" ]; then
		dotnet build "$here/DrhxDrive/DrhxDrive.csproj" -v q -nologo >&2 || exit 1
		exe=$here/DrhxDrive/bin/Debug/net48/DrhxDrive.exe
	fi
	socat pty,raw,echo=0,link=$tool_end pty,raw,echo=0,link=$drive_end </dev/null >/dev/null 2>"$run/socat.log" &
	echo $! >"$run/socat.pid"
	for _ in $(seq 50); do [ -e $tool_end ] && [ -e $drive_end ] && break; sleep 0.1; done
	if [ ! -e $drive_end ]; then
		echo "line.sh: socat made no $tool_end/$drive_end (see $run/socat.log)" >&2
		stop
		exit 1
	fi
	LD_PRELOAD=$lib mono "$exe" $drive_end "$@" </dev/null >"$run/drive.log" 2>&1 &
	echo $! >"$run/drive.pid"
	for _ in $(seq 150); do grep -qs "ready on" "$run/drive.log" && break; kill -0 "$(cat "$run/drive.pid")" 2>/dev/null || break; sleep 0.1; done
	if ! grep -qs "ready on" "$run/drive.log"; then
		echo "line.sh: the stand-in drive did not start:" >&2
		cat "$run/drive.log" >&2
		stop
		exit 1
	fi
	echo "line up: the tool uses $tool_end (run it with LD_PRELOAD=$lib); $(head -n 1 "$run/drive.log"); log $run/drive.log"
	;;
stop)
	stop
	;;
*)
	echo "usage: $0 start [drive arguments] | stop" >&2
	exit 2
	;;
esac
