#!/usr/bin/env bash
# Starts the program the way a user would here: builds if needed, starts the stand-in server for
# the outside hosts, then runs the program under Mono through it.
set -e
cd "$(dirname "$0")"
dotnet build src/uTubeGrabber.csproj -v q -nologo
dotnet build stubs/Server/StandInServer.csproj -v q -nologo
server=stubs/Server/bin/Debug/net48
mono $server/StandInServer.exe "$PWD/$server/mail" &
server_pid=$!
trap 'kill $server_pid 2>/dev/null' EXIT
sleep 1
cd src/bin/Debug/net48
MONO_IOMAP=all http_proxy=http://127.0.0.1:8089 mono uTubeGrabber.exe
