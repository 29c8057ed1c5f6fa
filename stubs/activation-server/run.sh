#!/usr/bin/env bash
# Starts the activation server stand-in (ActivationServer.cs) on 127.0.0.1:<port> (default 8631) and points the
# programs at it: writes "ActivationServer=127.0.0.1:<port>" into the [Common] section of global.ini, the file
# where the licence manager keeps its activations (Mono's ApplicationData folder, TorviBex/global.ini).
# Without that setting the programs would go to the activation server address fixed in the code.
set -euo pipefail
cd "$(dirname "$0")/../.."
port="${1:-8631}"
dotnet build -v q -nologo stubs/activation-server/activation-server.csproj > /dev/null
ini="${XDG_CONFIG_HOME:-$HOME/.config}/TorviBex/global.ini"
mkdir -p "$(dirname "$ini")"
touch "$ini"
if grep -qi '^ActivationServer=' "$ini"; then
    sed -i "s/^ActivationServer=.*/ActivationServer=127.0.0.1:$port/I" "$ini"
elif grep -qi '^\[Common\]' "$ini"; then
    sed -i "0,/^\[Common\]/I s//[Common]\nActivationServer=127.0.0.1:$port/" "$ini"
else
    printf '[Common]\nActivationServer=127.0.0.1:%s\n' "$port" >> "$ini"
fi
exec mono out/stubs/activation-server.exe "$port"
