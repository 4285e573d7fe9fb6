# Sourced by run.sh and .ci/run: what the program needs under Mono on Linux (see README.md).
# Program.Main checks HKLM\Software\Microsoft\.NETFramework for a subkey starting "v2"; Mono keeps HKLM here.
key=/etc/mono/registry/LocalMachine/software/microsoft/.netframework/v2.0.50727
[ -d "$key" ] || mkdir -p "$key"
# A CUPS printer that writes PDF files (cups-pdf), set as the default printer.
# lpstat -r exits 0 also when the scheduler is down: read what it says.
cups_up() { LC_ALL=C lpstat -r 2>/dev/null | grep -q 'scheduler is running'; }
if ! cups_up; then
    /usr/sbin/cupsd
    for i in $(seq 50); do cups_up && break; sleep 0.1; done
fi
lpstat -v PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpstat -d 2>/dev/null | grep -q PDF || lpadmin -d PDF
# An X display: Xvfb when none is set.
if [ -z "$DISPLAY" ]; then
    export DISPLAY=:99
    kill -0 $(cat /tmp/.X99-lock 2>/dev/null) 2>/dev/null || { Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 & sleep 2; }
fi
# The date strings need the Japanese culture; MONO_IOMAP lets the program's "\" paths through.
export LANG=ja_JP.UTF-8 MONO_IOMAP=all
