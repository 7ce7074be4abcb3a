#!/bin/bash
# Starts and stops what stands in for SQL Server here: MariaDB run as a plain process with its
# own data folder (<repo>/.run/mariadb, port 13306), and the TDS stand-in (SqlServerStandIn,
# port 11433) that hands the program's SQL on to it.
#   servers.sh start              start both (nothing happens to what already runs)
#   servers.sh stop               stop both
#   servers.sh createdb NAME KIND (re)create database NAME from db/KIND.sql (KIND: group|branch)
set -e
HERE=$(cd "$(dirname "$0")" && pwd)
REPO=$(cd "$HERE/../.." && pwd)
RUN=$REPO/.run
DIR=$RUN/mariadb
SOCK=$DIR/mysqld.sock
# MARIADB_PORT and SQLSERVER_PORT only serve to try a second copy beside a running one: the
# program's settings name 11433.
PORT=${MARIADB_PORT:-13306}
TDSPORT=${SQLSERVER_PORT:-11433}

sql() { mariadb --no-defaults --socket="$SOCK" -uroot "$@"; }

up() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

wait_port() {
    for _ in $(seq 1 120); do up "$1" && return 0; sleep 0.5; done
    echo "$2 did not start; see its log in $RUN" >&2; return 1
}

createdb() { # NAME KIND
    local ddl=$REPO/db/$2.sql
    [ -f "$ddl" ] || { echo "no $ddl: $1 not created" >&2; return 0; }
    sql -e "DROP DATABASE IF EXISTS \`$1\`; CREATE DATABASE \`$1\`;"
    sql "$1" < "$ddl"
}

start_mariadb() {
    mkdir -p "$DIR"
    if ! up $PORT; then
        local opts=(--no-defaults --datadir="$DIR/data" --lower-case-table-names=1
            --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci)
        if [ ! -d "$DIR/data/mysql" ]; then
            mariadb-install-db "${opts[@]}" --user=root --auth-root-authentication-method=normal --skip-test-db \
                > "$RUN/mariadb-install.log" 2>&1 || { cat "$RUN/mariadb-install.log" >&2; return 1; }
        fi
        mariadbd "${opts[@]}" --user=root --port=$PORT --bind-address=127.0.0.1 --socket="$SOCK" \
            --pid-file="$DIR/mariadb.pid" --log-error="$RUN/mariadb.log" --skip-name-resolve \
            < /dev/null > /dev/null 2>&1 9>&- &
        wait_port $PORT MariaDB
    fi
    sql -e "CREATE USER IF NOT EXISTS 'melvinix'@'%' IDENTIFIED BY 'melvinix';
        CREATE USER IF NOT EXISTS 'melvinix'@'localhost' IDENTIFIED BY 'melvinix';
        GRANT ALL PRIVILEGES ON *.* TO 'melvinix'@'%'; GRANT ALL PRIVILEGES ON *.* TO 'melvinix'@'localhost';"
    local name kind
    for pair in TelvoZo:group Melvinix:branch; do
        name=${pair%%:*}; kind=${pair##*:}
        [ -n "$(sql -N -e "SHOW DATABASES LIKE '$name'")" ] || createdb "$name" "$kind"
    done
}

start_standin() {
    local out=$RUN/sqlserver dll=$RUN/sqlserver/SqlServerStandIn.dll
    up $TDSPORT && return 0
    if [ ! -f "$dll" ] || [ -n "$(find "$HERE" -newer "$dll" \( -name '*.cs' -o -name '*.csproj' \))" ]; then
        dotnet build "$HERE/SqlServerStandIn.csproj" -c Release --disable-build-servers \
            --artifacts-path "$RUN/sqlserver-build" -o "$out" > "$RUN/sqlserver-build.log" 2>&1 9>&- \
            || { cat "$RUN/sqlserver-build.log" >&2; return 1; }
    fi
    nohup dotnet "$dll" --port $TDSPORT --mariadb 127.0.0.1:$PORT < /dev/null > "$RUN/sqlserver.log" 2>&1 9>&- &
    echo $! > "$RUN/sqlserver.pid"
    wait_port $TDSPORT "The SQL Server stand-in"
}

stop_standin() {
    [ -f "$RUN/sqlserver.pid" ] || return 0
    local pid; pid=$(cat "$RUN/sqlserver.pid")
    if kill "$pid" 2>/dev/null; then
        for _ in $(seq 1 60); do kill -0 "$pid" 2>/dev/null || break; sleep 0.5; done
    fi
    rm -f "$RUN/sqlserver.pid"
}

mkdir -p "$RUN"
exec 9> "$RUN/servers.lock"
flock 9 # one at a time (the servers started get no copy of this lock)
case "$1" in
    start) start_mariadb; start_standin ;;
    stop) stop_standin; [ ! -S "$SOCK" ] || mariadb-admin --no-defaults --socket="$SOCK" -uroot shutdown 2>/dev/null || true ;;
    createdb) [ -n "$2" ] && [ -n "$3" ] || { echo "usage: $0 createdb NAME group|branch" >&2; exit 2; }
        createdb "$2" "$3" ;;
    *) echo "usage: $0 start|stop|createdb NAME group|branch" >&2; exit 2 ;;
esac
