#!/bin/bash
# 启动程序：./scripts/start.sh
# 安装依赖，启动 MariaDB（数据保存在 .run/ 中，多次运行之间保留）与会员网站替身 stubs/CloudSite，
# 构建后以 LANG=zh_CN.UTF-8、http_proxy 指向替身运行 mono VelbeTia.exe；程序退出时停止本脚本所起的一切
DB_PORT="${DB_PORT:-3306}"
DB_NAME="${DB_NAME:-velbetia}"
SITE_PORT="${SITE_PORT:-8090}"
source "$(dirname "$0")/setup.sh"
install_deps || exit 1
# 中文字体，界面文字才能显示
if ! dpkg -s fonts-wqy-microhei >/dev/null 2>&1; then
  sudo=""
  [ "$(id -u)" != 0 ] && sudo=sudo
  $sudo apt-get update && DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y fonts-wqy-microhei || exit 1
fi
start_db || { stop_db; exit 1; }
stop_x() { [ -n "$X_PID" ] && kill "$X_PID" 2>/dev/null && wait "$X_PID" 2>/dev/null; X_PID=""; }
trap 'stop_x; stop_site; stop_db' EXIT

cd "$ROOT"
dotnet build VelbeTia/VelbeTia.csproj -nologo -v q || exit 1
BIN="$ROOT/VelbeTia/bin/Debug/net48"
# 程序的连接串指向本次启动的数据库
[ -f "$BIN/VelbeTia.exe.config" ] && sed -i -E "s/Port=[0-9]+;Database=[^;]+;/Port=$DB_PORT;Database=$DB_NAME;/" "$BIN/VelbeTia.exe.config"

start_site || exit 1
echo "会员网站替身：端口 $SITE_PORT，短信发件箱 $SITE_OUTBOX"

# 没有显示器时起一个 Xvfb
if [ -z "$DISPLAY" ]; then
  n=90
  while [ -e "/tmp/.X11-unix/X$n" ] || [ -e "/tmp/.X$n-lock" ]; do n=$((n + 1)); done
  Xvfb ":$n" -screen 0 1280x900x24 >"$RUN/xvfb.log" 2>&1 &
  X_PID=$!
  export DISPLAY=":$n"
  sleep 1
  echo "没有显示器，程序运行在 Xvfb $DISPLAY 上"
fi

[ -f "$BIN/VelbeTia.exe" ] || { echo "未找到 $BIN/VelbeTia.exe（程序入口尚未加入编译）"; exit 1; }
cd "$BIN"
LANG=zh_CN.UTF-8 http_proxy="http://127.0.0.1:$SITE_PORT" mono VelbeTia.exe "$@"
# 软件授权→重启（Application.Restart）另起一个 mono VelbeTia.exe 后本进程即退出：等它结束再停数据库与替身
while pgrep -f "mono $BIN/VelbeTia.exe" >/dev/null; do sleep 2; done
