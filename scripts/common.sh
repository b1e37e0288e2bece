# Shared by start.sh and test.sh: installs what is missing, builds, and starts the stand-in servers.

# Debian packages: Mono and its drawing library, a display and its window manager, SQLite's shell and the SMTP server
PACKAGES="mono-complete libgdiplus xvfb xauth openbox sqlite3 python3-aiosmtpd"

install_missing() {
	local missing=""
	for package in $PACKAGES; do
		dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
	done
	if [ -n "$missing" ]; then
		apt-get update -qq
		DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
	fi
}

build() {
	dotnet build src -c Release -nologo -v q
	dotnet build stubs/SqlServer -c Release -nologo -v q
}

wait_for_port() {
	for _ in $(seq 100); do
		(echo > "/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0
		sleep 0.2
	done
	echo "nothing answers on port $1" >&2
	return 1
}

# start_servers DATA PORT LOGIN PASSWORD: the SQL Server stand-in on PORT with DATA/BinUpdater.db,
# created from src/Schema.sql when it has no file, and the SMTP server on port 25, keeping mail in DATA/maildir.
# Both stop when the calling script ends.
start_servers() {
	mkdir -p "$1"
	[ -f "$1/BinUpdater.db" ] || sqlite3 "$1/BinUpdater.db" < src/Schema.sql
	dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll "$2" "$1" "$3" "$4" >"$1/sqlserver.log" 2>&1 &
	SERVER_PIDS="$!"
	/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox "$1/maildir" >"$1/smtp.log" 2>&1 &
	SERVER_PIDS="$SERVER_PIDS $!"
	trap 'kill $SERVER_PIDS 2>/dev/null; wait' EXIT
	wait_for_port "$2"
	wait_for_port 25
}

# on_display COMMAND...: runs on the user's display, or where DISPLAY is unset under Xvfb with a window manager,
# which minimizing a window needs
on_display() {
	if [ -n "$DISPLAY" ]; then "$@"; else xvfb-run -a sh -c 'openbox & sleep 1; "$@"' sh "$@"; fi
}
