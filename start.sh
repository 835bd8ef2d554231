#!/bin/sh
# Starts the launcher under Mono, as README says: the browser stand-in on PATH, a display (Xvfb where there is none),
# and a server folder on this machine ($BRIDATIA_SERVER_DIR, else ~/desktopserversilica) in server.txt.
cd "$(dirname "$0")"
[ -f bin/Debug/net48/BridaTia.exe ] || dotnet build -v q || exit 1
dir="${BRIDATIA_SERVER_DIR:-$HOME/desktopserversilica}"
settings=/usr/share/BridaTia/BridaTia/server.txt
saved=$(base64 -d "$settings" 2>/dev/null | sed -n 's/.*"applicationpath":"\([^"]*\)".*/\1/p' | base64 -d 2>/dev/null)
if [ ! -d "$saved" ]; then
    mkdir -p "$dir" "$(dirname "$settings")"
    printf '{"server":"localhost","db":"local_silicadb_desk","dbuser":"root","dbuserpw":"","applicationpath":"%s","apachePort":"25319"}' \
        "$(printf %s "$dir" | base64 -w0)" | base64 -w0 > "$settings"
    saved="$dir"
fi
# files unpacked from a zip have no run bit here
chmod +x "$saved"/*.bat 2>/dev/null
export PATH="$PWD/stubs/browser:$PATH" MONO_IOMAP=all
if [ -z "$DISPLAY" ]; then exec xvfb-run -a mono bin/Debug/net48/BridaTia.exe; fi
exec mono bin/Debug/net48/BridaTia.exe
