#!/bin/bash
cd "$(dirname "$0")"
dotnet build src/WebApplication2 --disable-build-servers -nologo -v q || exit 1
t=$(mktemp -d)
fastcgi-mono-server4 /applications=/:$PWD/src/WebApplication2 /socket=tcp:127.0.0.1:9000 & m=$!
nginx -c $PWD/nginx.conf -g "pid $t/pid;" & n=$!
trap 'kill $m $n; wait; rm -rf $t' EXIT
trap exit INT TERM
wait
