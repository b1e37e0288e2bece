#!/usr/bin/env bash
# Starts BinUpdater: installs and builds what is missing, sets up what the product's installer would,
# starts the stand-in servers and runs the program.
set -e
cd "$(dirname "$0")"
. scripts/common.sh
install_missing
build

# The connection's registry key with blank values (the program asks for each) and the "ZalviRia" service
csharp -e '
var objKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Default);
if (objKey.OpenSubKey(@"Software\Wow6432Node\Dralanix\Paths") == null)
{
	var objPaths = objKey.CreateSubKey(@"Software\Wow6432Node\Dralanix\Paths");
	foreach (var strName in new[] { "SERVER", "LOGIN", "PASSWORD", "DATABASENAME" }) objPaths.SetValue(strName, "");
	objPaths.Close();
}
objKey.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\ZalviRia").Close();'

start_servers data 1433 binupdater Dralanix1
on_display mono src/bin/Release/net48/BinUpdater.exe
