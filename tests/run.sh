#!/usr/bin/env bash
# Builds the helper into <tmp>/player/Utility and runs its jobs from there under Mono.
set -u
cd "$(dirname "$0")/.."
t=$(mktemp -d); p=$t/player; pass=0; fail=0
check() { if eval "$2"; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1"; cat "$t/out"; fi; }
run() {
  s=$(date +%s%N)
  (cd "$p/Utility" && MONO_IOMAP=all mono SmarterUtility.exe "$@" > "$t/out")
  ms=$((($(date +%s%N) - s) / 1000000))
}
# the stand-in started in the player's folder and had closed by the time the helper returned
player_ran() { grep -q "started in $p\$" "$t/out" && grep -q "stand-in closes" "$t/out"; }
dotnet build src -o "$p/Utility" > /dev/null || exit 1

run
check "missing player" 'grep -qx "Looking for software in $p" "$t/out" &&
  [ "$(tail -n 1 "$t/out")" = "Cannot find GarteRexPlayer.exe... exit" ] && [ $ms -ge 5000 ]'

dotnet build stubs/GarteRexPlayer -o "$p" > /dev/null || exit 1
run 2
check "restart after a delay" 'grep -qx "Launching GarteRex Player in 2 seconds" "$t/out" &&
  grep -qx "Looking for software in $p" "$t/out" && player_ran && [ $ms -ge 2000 ]'
run
check "no argument" '! grep -q "Launching GarteRex Player in" "$t/out" && [ -z "$(sed -n 4p "$t/out")" ] && player_ran'

rm -rf "$t"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
