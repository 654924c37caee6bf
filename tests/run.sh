#!/bin/bash
# Builds the solution and runs the tests with the xUnit console runner under Mono and Xvfb.
# The runner sits in the test output folder, so Application.StartupPath is where the data is.
set -o pipefail
cd "$(dirname "$0")/.."
dotnet build WinUI.sln -nologo -v q || exit 1
export MONO_IOMAP=all
export XDG_CONFIG_HOME=$(mktemp -d)
# Mono keeps the file dialogs' last folder in $HOME/.mono: a fresh home per run.
export HOME=$XDG_CONFIG_HOME
cd tests/bin/Debug || exit 1
timeout 900 xvfb-run -a -s "-screen 0 1280x1024x24" mono xunit.console.exe Tests.dll -noshadow -parallel none "$@"
