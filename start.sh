#!/bin/bash
# Starts the library site at http://localhost:8080/login.aspx.
#   bash start.sh start   serve it until stopped
#   bash start.sh test    serve it, run tests/ against it, stop, exit with the tests' status
set -e
cd "$(dirname "$0")"
service mariadb start
mysql -u root < src/library.sql
dotnet build src
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
mono=$!
trap 'kill $mono; nginx -p "$PWD/" -c nginx.conf -s stop; service mariadb stop' EXIT
nginx -p "$PWD/" -c nginx.conf
for i in $(seq 120); do
	curl -sf -o /dev/null http://localhost:8080/login.aspx && break
	sleep 1
done
echo "Serving http://localhost:8080/login.aspx"
if [ "$1" = test ]; then
	dotnet test tests
else
	wait $mono
fi
