#!/bin/bash
# Starts the program under Mono with the sample data (src/files, copied beside the exe by the build).
set -e
here=$(cd "$(dirname "$0")" && pwd)
[ -f "$here/src/bin/sydaVia.exe" ] || dotnet build "$here/src/sydaVia.csproj"
. "$here/env.sh"
# The dllmaps of App.config name ./libsydavia_native.so: start from the exe's folder.
cd "$here/src/bin"
exec mono "$PWD/sydaVia.exe" "$@"
