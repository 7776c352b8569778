#!/bin/bash
# Starts the stand-in cloud server (port 8088) and the mail sink (127.0.0.1:587, mails printed
# to stubs/mail.log) unless they already run. The server must have been built.
here=$(cd "$(dirname "$0")" && pwd)
if ! (exec 3<>/dev/tcp/127.0.0.1/8088) 2>/dev/null; then
  nohup mono "$here/server/bin/Debug/net48/StockCmdServer.exe" > "$here/server.log" 2>&1 &
fi
if ! (exec 3<>/dev/tcp/127.0.0.1/587) 2>/dev/null; then
  nohup /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:587 -c aiosmtpd.handlers.Debugging > "$here/mail.log" 2>&1 &
fi
for i in $(seq 1 50); do
  (exec 3<>/dev/tcp/127.0.0.1/8088) 2>/dev/null && (exec 3<>/dev/tcp/127.0.0.1/587) 2>/dev/null && exit 0
  sleep 0.2
done
echo "services did not start" >&2; exit 1
