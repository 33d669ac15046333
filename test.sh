#!/usr/bin/env bash
# Tests the shop: builds a fresh Web/App_Data/shop.db, starts the host (start.sh) on ports 8081/9001,
# runs the xunit project in tests/ against it, and stops the host, also when tests fail.
set -euo pipefail
cd "$(dirname "$0")"
export PORT=8081 FCGI_PORT=9001 SCRATCH=/tmp/shop-test
export CAPTCHA_CHARS=7   # the test host's captcha always shows 7777
rm -f Web/App_Data/shop.db Web/template.xml "$SCRATCH/mail.log" "$SCRATCH/suggestions.log"
setsid ./start.sh > "$SCRATCH.log" 2>&1 &
host=$!
stop() {
    kill -- -"$host" 2>/dev/null || true
    nginx -c "$SCRATCH/nginx.conf" -p "$SCRATCH" -s stop 2>/dev/null || true
}
trap stop EXIT
for i in $(seq 1 900); do   # a new machine installs the runtime first
    curl -s -o /dev/null --max-time 60 "http://127.0.0.1:$PORT/Admin/Login.aspx" && break
    kill -0 "$host" 2>/dev/null || { cat "$SCRATCH.log"; exit 1; }
    sleep 1
done
SHOP_URL="http://127.0.0.1:$PORT/" SHOP_DB="$PWD/Web/App_Data/shop.db" SHOP_MAIL="$SCRATCH/mail.log" SHOP_SUGGESTIONS="$SCRATCH/suggestions.log" dotnet test tests/Shop.Tests.csproj -nologo
