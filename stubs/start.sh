#!/usr/bin/env bash
# Starts the receiver stand-in (stubs/receiver) on a pseudo-terminal linked at /dev/ttyUSB0, then
# the program under Mono with the pty fix (stubs/ptyfix). Options are passed to the stand-in.
set -e
cd "$(dirname "$0")/.."
dotnet build IXLELIN.csproj -v q -nologo
gcc -shared -fPIC -o stubs/ptyfix/ptyfix.so stubs/ptyfix/ptyfix.c -ldl
python3 stubs/receiver/receiver.py --link /dev/ttyUSB0 "$@" &
receiver=$!
trap 'kill $receiver 2>/dev/null' EXIT
sleep 1
MONO_IOMAP=all LD_PRELOAD="$PWD/stubs/ptyfix/ptyfix.so" mono bin/Debug/net48/IXLELIN.exe
