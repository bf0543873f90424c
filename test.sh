#!/usr/bin/env bash
# Builds doIt, runs `doIt gzip .txt -k` in a scratch folder and checks which files were gzipped,
# then checks that `doIt cat .log --` ends when the command writes more than a pipe holds.
set -e
dotnet build src -o out
t=$(mktemp -d)
cd "$t"
mkdir sub
touch a.txt "b c.txt" D.TXT e.md sub/f.txt
head -c 200000 /dev/zero > big.log
"$OLDPWD/out/doIt" gzip .txt -k
pass=0 fail=0
if [ -f a.txt.gz ] && [ -f "b c.txt.gz" ] && [ ! -e D.TXT.gz ] && [ ! -e e.md.gz ] && [ ! -e sub/f.txt.gz ]; then
  pass=$((pass + 1)); else fail=$((fail + 1)); fi
if timeout 30 "$OLDPWD/out/doIt" cat .log --; then pass=$((pass + 1)); else fail=$((fail + 1)); fi
echo "$pass passed, $fail failed"
[ "$fail" = 0 ]
