#!/bin/sh
# Builds the stand-ins for the native libraries into stubs/bin.
set -e
cd "$(dirname "$0")"
mkdir -p bin
g++ -shared -fPIC -O2 -Wall -o bin/libSettingsInterface.so SettingsInterface.cpp
g++ -shared -fPIC -O2 -Wall -o bin/libObrotroReceiverUpdaterHelper.so ObrotroReceiverUpdaterHelper.cpp
