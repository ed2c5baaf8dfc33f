#!/bin/bash
# Starts the stand-in chapter server (if it is not running yet) and AppNetwork under Mono:
#   ./start.sh edit|export|import <story id> <story name> <chapter count> [<chapter number>]
set -e
root=$(cd "$(dirname "$0")" && pwd)
out=$root/src/bin/Debug/net48
server=$root/stubs/ChapterServer/bin/Debug/net48/ChapterServer.exe
[ -e "$out/AppNetwork.exe" ] || dotnet build "$root/src/AppNetwork.csproj" >&2
[ -e "$server" ] || dotnet build "$root/stubs/ChapterServer/ChapterServer.csproj" >&2
[ -e "$root/stubs/gdi32/libGdi32.so" ] || cc -shared -fPIC -O2 -o "$root/stubs/gdi32/libGdi32.so" "$root/stubs/gdi32/Gdi32.c" -ldl
port=$(sed -n 's|.*<HOST>http://localhost:\([0-9]*\)/.*|\1|p' "$out/config.app")
if ! (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
  nohup mono "$server" "$port" >> "$out/server.log" 2>&1 &
  sleep 2
fi
for p in explorer.exe TextEditor.exe GenNameCharactor.exe; do
  install -m 755 "$root/stubs/programs/program.sh" "$out/$p"
done
cd "$out"
PATH="$out:$PATH" MONO_IOMAP=all LD_LIBRARY_PATH="$root/stubs/gdi32" exec mono AppNetwork.exe "$@"
