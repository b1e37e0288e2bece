#!/usr/bin/env bash
# Installs what is missing, builds, starts the stand-in servers on a database and registry of the tests' own,
# and runs the tests.
set -e
cd "$(dirname "$0")"
. scripts/common.sh
install_missing
build

TEST_DATA=$(mktemp -d)
export MONO_REGISTRY_PATH="$TEST_DATA/registry"
export TEST_SQL_SERVER=127.0.0.1,14331 TEST_SQL_LOGIN=tester TEST_SQL_PASSWORD='Test#Pass1' TEST_MAILDIR="$TEST_DATA/maildir"
start_servers "$TEST_DATA" 14331 "$TEST_SQL_LOGIN" "$TEST_SQL_PASSWORD"
on_display dotnet test tests -c Release -nologo "$@"
