#!/bin/bash
cd "$(dirname "$0")"
t=$(mktemp -d)
./start.sh & s=$!
trap 'kill $s; wait; rm -rf $t' EXIT
u=http://127.0.0.1:8080
p=0 f=0
ok() { if [ $? = 0 ]; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $1"; fi; }
for i in $(seq 300); do curl -fs -o /dev/null $u/ && break; sleep 1; done
curl -fs $u/ | grep -q 'action="/Home/ExportChart"'; ok Index
curl -fs $u/Home/About | grep -q 'Your application description page.'; ok About
curl -fs -D $t/h -o $t/x.xlsx --data-urlencode 'ChartModel={"exportSettings":{"fileName":"Sales"},"series":[{}],"title":"T"}' $u/Home/ExportChart &&
grep -q 'filename=Sales.xlsx' $t/h && unzip -p $t/x.xlsx xl/sharedStrings.xml | grep -q 'Xvalue.*YValue1.*Mary' &&
unzip -p $t/x.xlsx xl/worksheets/sheet1.xml | grep -q '<v>9.7</v>' && unzip -p $t/x.xlsx xl/charts/chart1.xml | grep -q 4286F4; ok ExportChart
echo "$p passed, $f failed"
[ $f = 0 ]
