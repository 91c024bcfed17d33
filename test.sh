#!/bin/bash
# 安装缺少的软件，启动 MariaDB 并建库建表，编译并运行测试（无 DISPLAY 时启动 Xvfb）
set -e
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v Xvfb >/dev/null || [ ! -x /usr/sbin/mariadbd ]; then
    apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel xvfb mariadb-server
fi
service mariadb start
mysql < src/DB/JALRINOR.sql
if [ -z "$DISPLAY" ]; then
    Xvfb :99 -screen 0 1280x800x24 -noreset &
    export DISPLAY=:99
fi
dotnet test tests/JALRINOR.Tests.csproj
