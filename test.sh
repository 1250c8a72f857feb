#!/bin/bash
# Starts the site, puts rows into its tables and checks what the gallery page answers.
cd "$(dirname "$0")"
export PGPASSWORD=gallery
url=http://127.0.0.1:8080/UI/Pages/Alravan-MediaGallery.aspx
setsid ./start.sh > start.log 2>&1 &
pgid=$!
for i in $(seq 900); do curl -sf -o /dev/null $url && break; sleep 1; done
sql() { psql -h 127.0.0.1 -U gallery -qc "$1" gallery; }
seen() { curl -s $url | tee page.html | grep -o 'newSlideimg\|/banner.\|ctl00_demo\|EventId="[0-9]*\|/[ab].jpg\|Spring Fair\|Book Week' | tr '\n' ' '; }
passed=0 failed=0
check() {
    if "$@"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $*"; fi
}

sql "TRUNCATE WebBanners, EventsMaster; INSERT INTO EventsMaster VALUES (7, 'Spring Fair', '/a.jpg'), (9, 'Book Week', '/b.jpg')"
events='EventId="7 /a.jpg Spring Fair EventId="9 /b.jpg Book Week '
check [ "$(seen)" = "ctl00_demo $events" ]

sql "INSERT INTO WebBanners (FormId, ImageUrl) VALUES (1, '/banner1.jpg')"
one=$(seen)
sql "INSERT INTO WebBanners (FormId, ImageUrl) VALUES (1, '/banner2.jpg')"
check [ "$one|$(seen)" = "newSlideimg /banner1 $events|ctl00_demo /banner1 /banner2 $events" ]

field() { sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" page.html; }
button=$(grep -o 'name="[^"]*" EventId="9"' page.html | cut -d'"' -f2)
curl -sD headers -o /dev/null $url --data-urlencode "__VIEWSTATE=$(field __VIEWSTATE)" \
    --data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION)" -d "$button.x=5&$button.y=5"
check grep -q '^HTTP/1.1 302' headers
check grep -q $'^Location: /UI/Pages/Event-Gallery.aspx?EventId=9\r$' headers

kill -- -$pgid
echo "$passed passed, $failed failed"
[ $failed = 0 ]
