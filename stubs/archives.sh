#!/bin/sh
# Makes blank placeholders for the program's two archives in the folder $1: the vendor's driver
# libraries they hold can't be had, so each member holds only its own name as text.
set -e
out=$(cd "$1" && pwd)
work=$(mktemp -d)
cd "$work"
members() { for n in $(seq 1 "$2"); do printf %s "$1${n}_$3" > "$1${n}_$3"; done; }
members 0 19 atiumdag.dll
members 1 14 atiumdag.dll
members 2 16 atioglxx.dll
rm -f "$out/atiumdhkd.dll" "$out/atioglhkd.dll"
7zz a -t7z "$out/atiumdhkd.dll" ./*_atiumdag.dll > /dev/null
7zz a -t7z "$out/atioglhkd.dll" ./*_atioglxx.dll > /dev/null
rm -rf "$work"
