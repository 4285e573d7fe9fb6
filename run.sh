#!/bin/bash
# Starts the program under Mono with the sample data (src/files, copied beside the exe by the build).
# Needs: mono, Xvfb (when $DISPLAY is not set), cupsd with printer-driver-cups-pdf; run as root the
# first time (the registry key and the printer). See README.md.
set -e
here=$(cd "$(dirname "$0")" && pwd)
exe="$here/src/bin/sydaVia.exe"
[ -f "$exe" ] || dotnet build "$here/src/sydaVia.csproj"
# Program.Main checks HKLM\Software\Microsoft\.NETFramework for a subkey starting "v2"; Mono keeps HKLM here.
key=/etc/mono/registry/LocalMachine/software/microsoft/.netframework/v2.0.50727
[ -d "$key" ] || mkdir -p "$key"
# A CUPS printer that writes PDF files, set as the default printer.
if ! lpstat -r >/dev/null 2>&1; then
    /usr/sbin/cupsd
    for i in $(seq 50); do lpstat -r >/dev/null 2>&1 && break; sleep 0.1; done
fi
if ! lpstat -v PDF >/dev/null 2>&1; then
    lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
fi
lpstat -d 2>/dev/null | grep -q PDF || lpadmin -d PDF
if [ -z "$DISPLAY" ]; then
    export DISPLAY=:99
    [ -e /tmp/.X11-unix/X99 ] || { Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 & sleep 2; }
fi
export LANG=ja_JP.UTF-8 MONO_IOMAP=all
cd "$(dirname "$exe")"
exec mono sydaVia.exe "$@"
