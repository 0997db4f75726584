#!/usr/bin/env bash
# Runs encodeer as a user would and reads SOLVEVIK.txt back with openssl.
set -u
root=$(cd "$(dirname "$0")/.." && pwd)
tmp=$(mktemp -d)
trap 'rm -rf "$tmp"' EXIT
dotnet build "$root/src" -o "$tmp/bin" -v q -nologo >"$tmp/build.log" || { cat "$tmp/build.log"; exit 1; }
passed=0 failed=0
check() { if [ "$2" = "$3" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL $1: got '$2', want '$3'"; fi; }
md5() { printf %s "$1" | iconv -t UTF-16LE | openssl md5 -r | cut -c1-32; }
cd "$tmp"
dotnet bin/encodeer.dll "Jan de Vries" "00:1A:2B:3C:4D:5E"
plain=$(openssl enc -d -aes-128-cbc -K "$(md5 YOUR_ENCRYPTION_KEY)" -iv "$(md5 SOLVEVIK)" -a -A -in SOLVEVIK.txt | iconv -f UTF-16LE | tr -d '\r')
check MAC "$(sed -n 1p <<<"$plain")" "00:1A:2B:3C:4D:5E"
check name "$(sed -n 2p <<<"$plain")" "Jan de Vries"
check date "$(sed -n 3p <<<"$plain" | grep -c "$(date +%Y)")" 1
rm -f SOLVEVIK.txt
dotnet bin/encodeer.dll "Jan de Vries"
check "one argument: exit code and no file" "$?$(ls SOLVEVIK.txt 2>/dev/null)" 0
echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
