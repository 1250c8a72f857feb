#!/bin/bash
# Builds the site and serves it at http://127.0.0.1:8080/UI/Pages/Alravan-MediaGallery.aspx
set -e
cd "$(dirname "$0")"
packages="mono-fastcgi-server4 mono-mcs nginx-light postgresql"
if ! dpkg -s $packages >/dev/null 2>&1; then
    apt-get update
    apt-get install -y $packages
fi
dotnet build MVPClassLib -o src/bin
mcs -t:library -r:System.Web -out:src/bin/AjaxControlToolkit.dll stubs/AjaxControlToolkit.cs
service postgresql start
if ! runuser -u postgres -- psql -lqt | grep -qw gallery; then
    runuser -u postgres -- psql -c "CREATE USER gallery PASSWORD 'gallery'" -c "CREATE DATABASE gallery OWNER gallery"
    PGPASSWORD=gallery psql -h 127.0.0.1 -U gallery -f db/schema.sql gallery
fi
fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 &
exec nginx -c "$PWD/nginx.conf"
