#!/usr/bin/env bash
# One entry point: ./run.sh build | test | cutlog [options] | init [lang=xx]
# test installs what is missing, builds everything and runs all tests.
set -e
cd "$(dirname "$0")"
[ "${1:-}" = test ] && scripts/install.sh
. scripts/env.sh
export PATH=$ROOT/stubs/bin:$PATH
cmd=${1:-cutlog}; shift || true
build() { dotnet build CutLog.slnx -nologo -v q; }
gui() { if [ -n "$DISPLAY" ]; then "$@"; else xvfb-run -a "$@"; fi; }
case "$cmd" in
  build) build ;;
  test) build; exec scripts/test.sh "$@" ;;
  cutlog) cutlog_create_db; stubs/update-server.sh; cd bin; gui mono CutLog.exe "$@" ;;
  init) cutlog_create_db; cd bin; mono cutlog_init.exe "$@" ;;
  *) echo "usage: ./run.sh build|test|cutlog [lang=xx] [config]|init [lang=xx]"; exit 2 ;;
esac
