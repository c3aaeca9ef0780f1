#!/bin/bash
# 构建并运行测试：./scripts/test.sh   最后一行为 “N passed, N failed”
set -o pipefail
DB_PORT="${DB_PORT:-3307}"
DB_NAME="${DB_NAME:-velbetia_test}"
SITE_PORT="${SITE_PORT:-$((DB_PORT+5000))}"
source "$(dirname "$0")/setup.sh"
install_deps || exit 1
start_db || { stop_db; exit 1; }
trap 'stop_site; stop_db' EXIT

cd "$ROOT"
dotnet build tests/VelbeTia.Tests/VelbeTia.Tests.csproj -nologo -v q || exit 1
# 会员网站替身（stubs/CloudSite），测试程序经 http_proxy 访问它
rm -f "$RUN/sms-outbox-$SITE_PORT.txt"
start_site || exit 1
export VELBETIA_SITE_OUTBOX="$SITE_OUTBOX"
export http_proxy="http://127.0.0.1:$SITE_PORT"
PKGS="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')"
export VELBETIA_TEST_DB="Server=127.0.0.1;Port=$DB_PORT;Database=$DB_NAME;Uid=velbetia;Pwd=velbetia;CharSet=utf8mb4;SslMode=Disabled"
export LANG=zh_CN.UTF-8
xvfb-run -a mono "$PKGS/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/VelbeTia.Tests/bin/Debug/net48/VelbeTia.Tests.dll -noshadow "$@" | tee "$RUN/test.log"
rc=$?
line="$(grep -E 'Total: [0-9]+' "$RUN/test.log" | tail -1)"
total="$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/')"
failed="$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')"
errors="$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')"
skipped="$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')"
[ -z "$line" ] && { total=0; failed=1; errors=0; skipped=0; }
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ "$rc" = 0 ] && [ "$((failed + errors))" = 0 ]
