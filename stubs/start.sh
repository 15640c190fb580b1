#!/bin/bash
# Starts the program under Mono on the screen that DISPLAY names, building it first if needed.
#   stubs/start.sh                      the program alone
#   stubs/start.sh 22 14 [--no-pump] [-v]   with the device stand-in (stubs/device.py) as that instrument
set -e
here=$(cd "$(dirname "$0")" && pwd)
root=$(dirname "$here")
exe="$root/src/bin/Release/net48/FP22_Series_v3.2.0.exe"
if [ ! -f "$exe" ] || [ -n "$(find "$root/src" "$here" -name '*.cs*' -newer "$exe" -not -path '*/obj/*' -not -path '*/bin/*')" ]; then
    dotnet build "$root/src" -c Release -nologo -v q
fi

# Windows always has this key and GetComPortNames opens it; Mono's registry starts without it.
registry="${MONO_REGISTRY_PATH:-/etc/mono/registry}"
mkdir -p "$registry/LocalMachine/system/currentcontrolset/enum"

# Values show with a decimal comma, as on the Russian Windows the program was written for and as
# the setting boxes' key filter types it.
export LANG=ru_RU.UTF-8

if [ $# -gt 0 ]; then
    # The stand-in unplugs when this script ends and closes its input.
    exec 3> >(exec python3 "$here/device.py" "$@")
fi
mono "$exe"
