#!/usr/bin/env bash
# Instala y arranca lo que falte (servicios.sh), recarga db/, compila y corre las pruebas bajo Xvfb.
# DB_PORT (por omisión 3306) usa un MariaDB propio en ese puerto.
set -u
cd "$(dirname "$0")/.."
CARGAR_DB=siempre . ./servicios.sh || exit 1
dotnet build tests/SelbeFen.Tests -nologo -v q || exit 1
SALIDA=tests/SelbeFen.Tests/bin/Debug
# Correo: un buzón SMTP local mientras corren las pruebas, en otro puerto que el del programa abierto con iniciar.sh
SMTP=$((PORT + 1001))
sed -i "s/port=[0-9]*;/port=$PORT;/g; s/\"puertoCorreo\" value=\"[0-9]*\"/\"puertoCorreo\" value=\"$SMTP\"/" $SALIDA/*.config
mkdir -p $SALIDA/run/sistema $SALIDA/run/imagenes
/usr/bin/python3 stubs/Correo/buzon.py 127.0.0.1 $SMTP "$PWD/$SALIDA/run/correo" >/tmp/selbefen-smtp-$SMTP.log 2>&1 & BUZON=$!
RUNNER=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
cd $SALIDA && xvfb-run -a -s "-screen 0 1280x1024x24" env LC_ALL=es_MX.UTF-8 mono "$RUNNER" SelbeFen.Tests.dll -noshadow -parallel none "$@"; rc=$?
kill $BUZON; exit $rc
