#!/bin/bash
# 启动一个工站（默认 FrmExpress，参数 Frmwt 打开称重工站），同时在后台启动 MES 替代品
set -e
cd "$(dirname "$0")"
dotnet build -v q src/JALRINOR.csproj && dotnet build -v q stubs/Mes/Mes.csproj
mono stubs/Mes/bin/Debug/net48/Mes.exe src/bin/Debug/net48/JALRINOR.exe.config YOUR_32_BYTE_ENCRYPTION_KEY_HERE YOUR_32_CHARACTER_AES_KEY_HERE__ &
trap "kill $!" EXIT
mono src/bin/Debug/net48/JALRINOR.exe "$@"
