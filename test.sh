#!/bin/bash
# Builds everything and runs the tests: MariaDB with the demo data, the stand-in cloud server and
# the mail sink are started first (stubs/), the windows run under xvfb.
set -e
here=$(cd "$(dirname "$0")" && pwd)
dotnet build "$here/StockCommander.slnx" -v q -nologo
"$here/stubs/server/setup-db.sh"
"$here/stubs/start-services.sh"
LANG=fr_BE.UTF-8 MONO_IOMAP=all xvfb-run -a dotnet test "$here/tests/StockCommander.Tests" --no-build
