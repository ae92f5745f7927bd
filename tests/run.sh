#!/usr/bin/env bash
# Builds everything and runs all tests under Mono (windows under Xvfb); prints "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
dotnet build DRHX.sln -v q -nologo || exit 1
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
[ -f stubs/line.sh ] && bash stubs/line.sh start
LD_PRELOAD=$PWD/stubs/ptyioctl/bin/libptyioctl.so LD_LIBRARY_PATH=$PWD/stubs/winmm/bin xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/bin/Debug/net48/DRHX.Tests.dll -xml tests/bin/results.xml -noshadow
rc=$?
[ -f stubs/line.sh ] && bash stubs/line.sh stop
python3 - <<'PY'
import xml.etree.ElementTree as E
a = E.parse('tests/bin/results.xml').getroot().find('assembly')
print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {a.get('skipped')} skipped")
PY
exit $rc
