#!/usr/bin/env bash
# Builds and runs the tests under Mono (DISPLAY must be set).
cd "$(dirname "$0")/SyncPlus.Tests" && dotnet build -v q 2>&1 | grep -E " error |rror\(s\)" ; cd bin/Debug/net48 && MONO_IOMAP=all mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe SyncPlus.Tests.dll -noappdomain "$@"
