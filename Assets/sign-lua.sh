#!/usr/bin/env bash
# Makes the encrypted-mode files from the Lua sources: a new RSA-2048 key pair, its public key as
# BundleResources/key_ras.pub.txt, and each GameLogic/X.lua.txt signed as LuaCode/X.lua.bytes
# (the PKCS#1 v1.5 signature over SHA-1 of the source, then the source: xLua's SignatureLoader
# format). The private key is thrown away. Run it again after changing a Lua source.
set -euo pipefail
cd "$(dirname "$0")/BundleResources"
key=$(mktemp)
trap 'rm -f "$key"' EXIT
openssl genrsa -out "$key" 2048 2>/dev/null
openssl rsa -in "$key" -pubout -out key_ras.pub.txt 2>/dev/null
rm -rf LuaCode
find GameLogic -name '*.lua.txt' | while read -r src; do
    out="LuaCode/${src#GameLogic/}"
    out="${out%.txt}.bytes"
    mkdir -p "$(dirname "$out")"
    { openssl dgst -sha1 -sign "$key" "$src"; cat "$src"; } > "$out"
done
