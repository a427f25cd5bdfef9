#!/bin/bash
# Builds the program and starts it against the ECU stand-in on $ECU_PORT (default /dev/ttyUSB0),
# under Xvfb when there is no display. ECU_STATE names the stand-in's state file.
set -e
cd "$(dirname "$0")"
dotnet build Drabetra.csproj -c Release -nologo -v q
out=$PWD/bin/Release/net48
export PATH=$PWD/stubs/Host:$PATH
export ECU_PORT=${ECU_PORT:-/dev/ttyUSB0}
# A first start points the program at the stand-in's port.
[ -f $out/Init.txt ] || printf '%s\nEnglish\n0\n0\n' "$ECU_PORT" > $out/Init.txt
x=()
[ -n "$DISPLAY" ] || x=(xvfb-run -a -s "-screen 0 1280x1024x24")
exec stubs/Ecu/run-with-ecu.sh --state "${ECU_STATE:-$out/ecu-state.json}" "${x[@]}" mono $out/Drabetra.exe
