#!/usr/bin/env bash
# Starts the receiver stand-in (stubs/receiver) on a pseudo-terminal linked at /dev/ttyUSB0, then
# the program under Mono with the pty fix (stubs/ptyfix) and the Kermit stand-in (stubs/kermit,
# KERMIT_DEVICE names its line). Options are passed to the receiver stand-in.
set -e
cd "$(dirname "$0")/.."
dotnet build IXLELIN.csproj -v q -nologo
gcc -shared -fPIC -o stubs/ptyfix/ptyfix.so stubs/ptyfix/ptyfix.c -ldl
gcc -shared -fPIC -o stubs/kermit/libKermitInterface.so stubs/kermit/KermitInterface.c
python3 stubs/receiver/receiver.py --link /dev/ttyUSB0 "$@" &
receiver=$!
trap 'kill $receiver 2>/dev/null' EXIT
sleep 1
KERMIT_DEVICE=/dev/ttyUSB0 LD_LIBRARY_PATH="$PWD/stubs/kermit" MONO_IOMAP=all LD_PRELOAD="$PWD/stubs/ptyfix/ptyfix.so" mono bin/Debug/net48/IXLELIN.exe
