#!/usr/bin/env bash
# Runs the NUnit 2 fixtures (the library's own and tests/) under Mono on a test database of their own.
cd "$(dirname "$0")/.."
# each run has a data folder (and so a registry and database) of its own
export CUTLOG_DATA=$PWD/var/testdata-$$
trap 'rm -rf "$CUTLOG_DATA" "$CUTLOG_DB"' EXIT
. scripts/env.sh
export PATH=$ROOT/stubs/bin:$PATH
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/nunit.runners/2.6.4/tools/nunit-console.exe
cutlog_create_db fresh
"$ROOT"/stubs/update-server.sh
cd bin
if [ -n "$DISPLAY" ]; then x=; else x="xvfb-run -a"; fi
$x mono "$runner" -nologo -noshadow -xml="$CUTLOG_DATA/TestResult.xml" Fenrobex.dll Tests.dll "$@"
rc=$?
if [ -f "$CUTLOG_DATA/TestResult.xml" ]; then
  python3 - "$CUTLOG_DATA/TestResult.xml" <<'PY'
import sys, xml.etree.ElementTree as E
r = E.parse(sys.argv[1]).getroot()
n = lambda k: int(r.get(k, 0))
failed = n('failures') + n('errors')
print(f"{n('total') - n('errors') - n('failures') - n('not-run')} passed, {failed} failed, {n('not-run')} skipped")
PY
fi
exit $rc
