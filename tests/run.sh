#!/bin/bash
# Runs the built starter in fresh folders; run under xvfb-run -a.
pass=0 fail=0
check() { if [ "$2" = "$3" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL $1: got '$2'"; fi; }
fresh() { d=$(mktemp -d); cp src/bin/Debug/net48/OpenDrarinor.exe "$d"; }
# Closes the error box with Enter; prints the exit code and whether the box came.
boxed() {
  mono "$d/OpenDrarinor.exe" 2>/dev/null & pid=$!
  w=$(timeout 20 xdotool search --sync --onlyvisible --name 'Drarinor MU' | head -1)
  [ -n "$w" ] && xdotool key --window "$w" Return 2>/dev/null || kill $pid
  wait $pid; echo "$? ${w:+box}"
}

fresh; cp -r stubs/launcher "$d"
check started "$(cd / && timeout 20 mono "$d/OpenDrarinor.exe"; echo $?)" "$d/launcher
0"
fresh
check missing "$(boxed)" "1 box"
fresh; mkdir "$d/launcher"; touch "$d/launcher/Drarinor Launcher.exe"
check unstartable "$(boxed)" "1 box"

echo "$pass passed, $fail failed"
[ $fail = 0 ]
