#!/usr/bin/env bash
# Starts the shop: builds it, builds Web/App_Data/shop.db when missing, and serves Web/ with
# fastcgi-mono-server4 behind nginx on http://127.0.0.1:$PORT/ (8080 unless PORT is set).
# Also serves the supplier site stand-in (stubs/SupplierSite) on 127.0.0.1:$SUPPLIER_PORT (PORT + 1000
# unless set), a local mail server on 127.0.0.1:$SMTP_PORT (PORT + 2000 unless set) that writes what
# it receives to $SCRATCH/mail.log, and the suggestion server stand-in (stubs/Suggest) on
# 127.0.0.1:$SUGGEST_PORT (PORT + 3000 unless set); the seeded rows and settings point at them.
# Runs in the foreground; Ctrl-C (or ending it) stops them all.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}
SCRATCH=${SCRATCH:-/tmp/shop-$PORT}
SUPPLIER_PORT=${SUPPLIER_PORT:-$((PORT + 1000))}
SMTP_PORT=${SMTP_PORT:-$((PORT + 2000))}
SUGGEST_PORT=${SUGGEST_PORT:-$((PORT + 3000))}

missing=()
for p in mono-complete mono-fastcgi-server4 nginx-light sqlite3 fonts-wqy-microhei python3-aiosmtpd; do
    dpkg -s "$p" >/dev/null 2>&1 || missing+=("$p")
done
if [ ${#missing[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}"
fi

dotnet build Shop.csproj -nologo -v q
if [ ! -f Web/App_Data/shop.db ]; then
    sqlite3 Web/App_Data/shop.db < Web/App_Data/schema.sql
    sed -e "s|@SUPPLIER@|http://127.0.0.1:$SUPPLIER_PORT|g" -e "s|@SMTP_PORT@|$SMTP_PORT|g" Web/App_Data/seed.sql | sqlite3 Web/App_Data/shop.db
fi
[ -f Web/template.xml ] || cp Web/Template/PcTemplate/template.xml Web/template.xml
printf '<appSettings>\n  <add key="SuggestUrl" value="http://127.0.0.1:%s/Ajax/SendKJ.aspx" />\n</appSettings>\n' "$SUGGEST_PORT" > Web/App_Data/suggest.config

mkdir -p "$SCRATCH"
sed -e "s|@PORT@|$PORT|g" -e "s|@FCGI_PORT@|$FCGI_PORT|g" -e "s|@SCRATCH@|$SCRATCH|g" -e "s|@WEB@|$ROOT/Web|g" \
    nginx.conf > "$SCRATCH/nginx.conf"
nginx -c "$SCRATCH/nginx.conf" -p "$SCRATCH"
python3 stubs/SupplierSite/supplier.py "$SUPPLIER_PORT" &
supplier=$!
/usr/bin/python3 -u -m aiosmtpd -n -l 127.0.0.1:"$SMTP_PORT" -c aiosmtpd.handlers.Debugging >> "$SCRATCH/mail.log" 2>&1 &
mail=$!
python3 stubs/Suggest/suggest.py "$SUGGEST_PORT" "$SCRATCH/suggestions.log" &
suggest=$!
trap 'nginx -c "$SCRATCH/nginx.conf" -p "$SCRATCH" -s stop 2>/dev/null || true; kill $supplier $mail $suggest 2>/dev/null || true' EXIT
echo "serving http://127.0.0.1:$PORT/"
fastcgi-mono-server4 /applications=/:"$ROOT/Web" /socket=tcp:127.0.0.1:"$FCGI_PORT" /printlog=false
