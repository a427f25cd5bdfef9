#!/bin/sh
# Runs a command with the ECU stand-in serving a pty at $ECU_PORT (default /dev/ttyUSB0).
# Usage: stubs/Ecu/run-with-ecu.sh [--state FILE] command args...
dir=$(cd "$(dirname "$0")" && pwd)
port=${ECU_PORT:-/dev/ttyUSB0}
state=
if [ "$1" = "--state" ]; then state="--state $2"; shift 2; fi
[ "$dir/libptyline.so" -nt "$dir/ptyline.c" ] || gcc -shared -fPIC -o "$dir/libptyline.so" "$dir/ptyline.c" -ldl || exit 1
fifo=$(mktemp -u)
mkfifo "$fifo"
python3 "$dir/ecu.py" "$port" $state >"$fifo" &
pid=$!
trap 'kill $pid 2>/dev/null; wait $pid 2>/dev/null' EXIT
trap 'exit 130' INT TERM
read -r line <"$fifo"
rm -f "$fifo"
case "$line" in ready*) ;; *) echo "ECU stand-in did not start" >&2; kill $pid 2>/dev/null; exit 1;; esac
LD_PRELOAD="$dir/libptyline.so" MONO_IOMAP=all "$@"
