# 公共准备（被 test.sh / start.sh 引用）：安装依赖，启动只听 127.0.0.1 的 MariaDB，建库建表
# 数据目录在检出目录下被忽略的 .run/ 中；端口 DB_PORT，库名 DB_NAME；会员网站替身端口 SITE_PORT
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
RUN="$ROOT/.run"
SCHEMA="$ROOT/VelbeTia/db/schema.sql"

install_deps() {
  local need="" p
  for p in mono-complete libgdiplus mariadb-server xvfb; do
    dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
  done
  if [ -n "$need" ]; then
    local sudo=""
    [ "$(id -u)" != 0 ] && sudo=sudo
    $sudo apt-get update && DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y $need
  fi
}

start_db() {
  DATADIR="$RUN/mariadb-$DB_PORT"
  mkdir -p "$RUN"
  if [ ! -d "$DATADIR/mysql" ]; then
    mysql_install_db --user="$(whoami)" --datadir="$DATADIR" --auth-root-authentication-method=normal \
      >"$RUN/mariadb-install-$DB_PORT.log" 2>&1 || { cat "$RUN/mariadb-install-$DB_PORT.log"; return 1; }
  fi
  mariadbd --user="$(whoami)" --datadir="$DATADIR" --socket="$DATADIR/sock" --port="$DB_PORT" \
    --bind-address=127.0.0.1 --pid-file="$DATADIR/pid" >"$RUN/mariadb-$DB_PORT.log" 2>&1 &
  DB_PID=$!
  local i
  for i in $(seq 1 60); do
    mysqladmin -uroot -S "$DATADIR/sock" ping >/dev/null 2>&1 && break
    sleep 0.5
  done
  mysql -uroot -S "$DATADIR/sock" <<SQL || return 1
CREATE DATABASE IF NOT EXISTS $DB_NAME CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'velbetia'@'%' IDENTIFIED BY 'velbetia';
CREATE USER IF NOT EXISTS 'velbetia'@'localhost' IDENTIFIED BY 'velbetia';
GRANT ALL ON $DB_NAME.* TO 'velbetia'@'%';
GRANT ALL ON $DB_NAME.* TO 'velbetia'@'localhost';
SQL
  mysql -uroot -S "$DATADIR/sock" "$DB_NAME" <"$SCHEMA"
}

stop_db() {
  [ -n "$DB_PID" ] && kill "$DB_PID" 2>/dev/null && wait "$DB_PID" 2>/dev/null
  DB_PID=""
}

# 构建并启动会员网站替身 stubs/CloudSite，短信发件箱为 $SITE_OUTBOX
start_site() {
  SITE_OUTBOX="$RUN/sms-outbox-$SITE_PORT.txt"
  dotnet build "$ROOT/stubs/CloudSite/CloudSite.csproj" -nologo -v q || return 1
  mono "$ROOT/stubs/CloudSite/bin/Debug/net48/CloudSite.exe" "$SITE_PORT" "$SITE_OUTBOX" >"$RUN/cloudsite-$SITE_PORT.log" 2>&1 &
  SITE_PID=$!
  local i
  for i in $(seq 1 40); do (echo >"/dev/tcp/127.0.0.1/$SITE_PORT") 2>/dev/null && break; sleep 0.25; done
}

stop_site() {
  [ -n "$SITE_PID" ] && kill "$SITE_PID" 2>/dev/null && wait "$SITE_PID" 2>/dev/null
  SITE_PID=""
}
