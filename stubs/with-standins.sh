#!/usr/bin/env bash
# Runs a command while stand-ins for Broadcastr's servers are up on this machine:
#   - stubs/WebService: the cloud web service at api.scorefeed.example and
#     backup.scorefeed.example, plus www.google.com:80 and /ping, on port 80 of 127.0.0.1;
#   - stubs/ftpserver.py: the FTP servers (the cloud's and the destinations'), on port 21 of
#     127.0.0.1.
# Usage: bash stubs/with-standins.sh [CMD [ARGS...]]
#   With CMD: starts both stand-ins, runs CMD, stops them, and exits with CMD's status.
#   Without CMD: starts both stand-ins and waits until Ctrl-C.
# Env: STANDIN_DIR is the work dir (default /tmp/broadcastr-standins). It holds data.xml (the
#   working copy of stubs/data.xml, copied once so edits survive), received/, ftp/<user>/ and the
#   logs webservice.log and ftpserver.log. STANDIN_FRESH=1 copies data.xml again.
#   ALSA_CONFIG_PATH is set to stubs/asound.conf, the null sound device, for CMD.
# Run it as root, because it binds ports 80 and 21 and edits /etc/hosts (it adds 127.0.0.1 for
# www.google.com, api.scorefeed.example and backup.scorefeed.example, once).
# Debian packages it needs: mono-runtime (mono-devel to build), curl and python3-pyftpdlib. The
# dotnet SDK is used only when WebService.exe has not been built yet.
set -u

HERE="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
EXE="$HERE/WebService/bin/Debug/net48/WebService.exe"
DIR="${STANDIN_DIR:-/tmp/broadcastr-standins}"
mkdir -p "$DIR" && DIR="$(cd "$DIR" && pwd)" || exit 1

if [ ! -f "$EXE" ]; then
    dotnet build "$HERE/WebService/WebService.csproj" >&2 || exit 1
fi

for host in www.google.com api.scorefeed.example backup.scorefeed.example; do
    if ! awk -v h="$host" '$1 == "127.0.0.1" { for (i = 2; i <= NF; i++) if ($i == h) found = 1 }
                           END { exit !found }' /etc/hosts; then
        [ -z "$(tail -c 1 /etc/hosts)" ] || echo >> /etc/hosts
        echo "127.0.0.1 $host" >> /etc/hosts || exit 1
    fi
done

if [ "${STANDIN_FRESH:-0}" = 1 ] || [ ! -f "$DIR/data.xml" ]; then
    cp "$HERE/data.xml" "$DIR/data.xml" || exit 1
fi

port_open() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
for port in 80 21; do
    if port_open "$port"; then
        echo "with-standins: port $port on 127.0.0.1 is already in use; stop what uses it first" >&2
        exit 1
    fi
done

WS_PID= FTP_PID=
stop_standins() {
    local pid
    for pid in $WS_PID $FTP_PID; do
        kill "$pid" 2>/dev/null
    done
    for _ in $(seq 1 50); do
        kill -0 $WS_PID $FTP_PID 2>/dev/null || break
        sleep 0.1
    done
    for pid in $WS_PID $FTP_PID; do
        kill -KILL "$pid" 2>/dev/null
    done
    wait 2>/dev/null
}
trap stop_standins EXIT
trap 'exit 130' INT
trap 'exit 143' TERM

mono "$EXE" "$DIR/data.xml" "$DIR" >"$DIR/webservice.log" 2>&1 &
WS_PID=$!
/usr/bin/python3 "$HERE/ftpserver.py" "$DIR/data.xml" "$DIR" >"$DIR/ftpserver.log" 2>&1 &
FTP_PID=$!

for _ in $(seq 1 60); do
    if ! kill -0 "$WS_PID" 2>/dev/null || ! kill -0 "$FTP_PID" 2>/dev/null; then
        break
    fi
    if [ "$(curl -s --max-time 2 http://api.scorefeed.example/ping)" = ping ] && port_open 21; then
        READY=1
        break
    fi
    sleep 0.5
done
if [ -z "${READY:-}" ]; then
    echo "with-standins: the stand-ins did not come up; see below" >&2
    tail -n 20 "$DIR/webservice.log" "$DIR/ftpserver.log" >&2
    exit 1
fi
echo "with-standins: web service and FTP server are up (work dir $DIR)" >&2

if [ $# -eq 0 ]; then
    echo "with-standins: press Ctrl-C to stop them" >&2
    wait
    exit 0
fi
export ALSA_CONFIG_PATH="$HERE/asound.conf"
"$@"
exit $?
