#!/usr/bin/env bash
# Arranca SelbeFen en esta máquina: los servicios (servicios.sh; db/ se carga solo la primera vez), compila y abre el programa
# con la cultura es-MX en la pantalla $DISPLAY, o en un Xvfb propio si no hay pantalla. DB_PORT elige un MariaDB propio, como en las pruebas.
set -u
cd "$(dirname "$0")"
. ./servicios.sh || exit 1
dotnet build -nologo -v q || exit 1
cd bin/Debug && mkdir -p run/sistema run/imagenes
sed -i "s/port=3306/port=$PORT/g; s/\"puertoCorreo\" value=\"[0-9]*\"/\"puertoCorreo\" value=\"$SMTP\"/" SelbeFen.exe.config
(exec 3<>/dev/tcp/127.0.0.1/$SMTP) 2>/dev/null || (/usr/bin/python3 ../../stubs/Correo/buzon.py 127.0.0.1 $SMTP "$PWD/run/correo" >run/correo.log 2>&1 &)
if [ -n "${DISPLAY:-}" ]; then exec env LC_ALL=es_MX.UTF-8 mono SelbeFen.exe; else exec xvfb-run -a -s "-screen 0 1280x1024x24" env LC_ALL=es_MX.UTF-8 mono SelbeFen.exe; fi
