#!/bin/bash
# Builds StockCommander, starts what it needs from stubs/ (MariaDB with the schema and the demo
# data, the stand-in cloud server on 127.0.0.1:8088, a mail sink on 127.0.0.1:587) and starts it.
set -e
here=$(cd "$(dirname "$0")" && pwd)
dotnet build "$here/StockCommander.slnx" -v q -nologo >/dev/null
"$here/stubs/server/setup-db.sh"
"$here/stubs/start-services.sh"
cd "$here/src/bin/Debug/net48"
mkdir -p data/cfg data/xls data/csv data/pdf data/save
LANG=fr_BE.UTF-8 MONO_IOMAP=all http_proxy=http://127.0.0.1:8088 exec mono StockCommander.exe
