#!/usr/bin/env bash
# Builds doIt, runs `doIt gzip .txt -k` in a scratch folder and checks which files were gzipped.
set -e
dotnet build src -o out
t=$(mktemp -d)
cd "$t"
mkdir sub
touch a.txt "b c.txt" D.TXT e.md sub/f.txt
"$OLDPWD/out/doIt" gzip .txt -k
if [ -f a.txt.gz ] && [ -f "b c.txt.gz" ] && [ ! -e D.TXT.gz ] && [ ! -e e.md.gz ] && [ ! -e sub/f.txt.gz ]; then
  echo "1 passed, 0 failed"
else
  echo "0 passed, 1 failed"; exit 1
fi
