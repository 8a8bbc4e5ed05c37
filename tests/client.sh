#!/usr/bin/env bash
# Runs the client against the stand-in server and checks its three jobs.
cd "$(dirname "$0")/.."
setsid dotnet run stubs/Server.cs & server=$!
trap 'kill -- -$server; dotnet build-server shutdown >/dev/null' EXIT
for i in $(seq 120); do (: >/dev/tcp/127.0.0.1/6789) 2>/dev/null && break; sleep 1; done
out=$(printf 'login alice\nhello\n\nlogin bob\n' | dotnet run --project src/Client/Client)
echo "$out"
[[ $out == *'token details: '*'"alice"'* && $out == *'Server Says: unknown request: hello'* && $out != *bob* ]] && echo '1 passed, 0 failed' || { echo '0 passed, 1 failed'; exit 1; }
