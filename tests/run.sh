#!/usr/bin/env bash
# Builds everything and runs all tests under Mono (windows under Xvfb); prints "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
dotnet build DRHX.sln -v q -nologo || exit 1
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
[ -f stubs/line.sh ] && bash stubs/line.sh start
# a home of the run's own: Mono keeps its registry and the file dialogs' last folder there (a folder left by an
# earlier run may be gone; the dialogs fall back to Desktop)
home=$PWD/tests/bin/home
rm -rf "$home"; mkdir -p "$home/Desktop"
# a hung test fails the run instead of holding it (--foreground: under a terminal, a background group would be stopped)
HOME=$home LD_PRELOAD=$PWD/stubs/ptyioctl/bin/libptyioctl.so LD_LIBRARY_PATH=$PWD/stubs/winmm/bin xvfb-run -a -s "-screen 0 1280x1024x24" timeout --foreground -k 10 2400 mono "$runner" tests/bin/Debug/net48/DRHX.Tests.dll -xml tests/bin/results.xml -noshadow -verbose
rc=$?
[ -f stubs/line.sh ] && bash stubs/line.sh stop
python3 - <<'PY'
import xml.etree.ElementTree as E
a = E.parse('tests/bin/results.xml').getroot().find('assembly')
print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {a.get('skipped')} skipped")
PY
exit $rc
