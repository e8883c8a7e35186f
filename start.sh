#!/usr/bin/env bash
# Starts NorvoFen at http://127.0.0.1:8080/ and stays in the foreground until stopped (Ctrl+C):
# PostgreSQL and the database (db.sh), an SMTP server printing every mail on 127.0.0.1:2525,
# fastcgi-mono-server4 and nginx. Builds the site first when it has not been built.
set -euo pipefail
cd "$(dirname "$0")"
root="$PWD/NorvoFen.Mobile.Server/src/NorvoFen/Mobile/Server"
[ -f "$root/bin/NorvoFen.Mobile.Server.dll" ] || dotnet build NorvoFen.Mobile.Server/NorvoFen.Mobile.Server.csproj
./db.sh
trap 'kill $(jobs -p) 2>/dev/null' EXIT
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 &
MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$root"/ /socket=tcp:127.0.0.1:9000 &
sed -e "s|WEBROOT|$root|" -e "s|HTTP_PORT|8080|" -e "s|FASTCGI_PORT|9000|" NorvoFen.Mobile.Server/nginx.conf > /tmp/norvofen-nginx.conf
nginx -c /tmp/norvofen-nginx.conf -g 'daemon off;' &
echo "NorvoFen: http://127.0.0.1:8080/"
wait
