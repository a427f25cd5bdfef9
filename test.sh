#!/bin/bash
# Builds the program, the stand-ins and the tests, then runs the tests under Xvfb
# (with the pty preload library of the ECU stand-in, see README).
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/Ecu/libptyline.so stubs/Ecu/ptyline.c -ldl
dotnet build tests/Drabetra.Tests -c Release -nologo -v q
out=tests/Drabetra.Tests/bin/Release/net48
# The runner is copied beside the tests, so Application.StartupPath is the tests' folder.
cp -r "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/* $out/
set +e
LD_PRELOAD=$PWD/stubs/Ecu/libptyline.so MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" \
	mono $out/xunit.console.exe $out/Drabetra.Tests.dll -parallel none "$@" | tee $out/tests.log
rc=${PIPESTATUS[0]}
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/echo "$((\1-\2-\3-\4)) passed, $((\2+\3)) failed, \4 skipped"/p' $out/tests.log | sh
exit $rc
