#!/bin/bash
# Builds the library, the stand-ins in stubs/, the example and the tests, then runs under Mono:
# `./build.sh test` runs the tests, `./build.sh example` runs the example.
set -eo pipefail
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -o stubs/libole32.so stubs/ole32.c
export LD_LIBRARY_PATH="$PWD/stubs${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
case "$1" in
example)
    dotnet build example/Example.csproj -o build --nologo -v q
    mono build/Example.exe ;;
test)
    dotnet build tests/Tests.csproj -o build --nologo -v q
    packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
    status=0
    mono "$packages/nunit.consolerunner/3.22.0/tools/nunit3-console.exe" build/SyreTec.Tests.dll --inprocess --result=build/TestResult.xml | tee build/tests.log || status=$?
    grep 'Test Count' build/tests.log | sed -E 's/.*Passed: ([0-9]+), Failed: ([0-9]+).*/\1 passed, \2 failed/'
    exit $status ;;
*)
    echo "usage: $0 test|example" >&2
    exit 2 ;;
esac
