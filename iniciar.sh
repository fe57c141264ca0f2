#!/usr/bin/env bash
# Arranca SelbeFen en esta máquina: los servicios (servicios.sh; db/ se carga solo la primera vez), compila y abre el programa
# con la cultura es-MX en la pantalla $DISPLAY, o en un Xvfb propio si no hay pantalla. DB_PORT elige un MariaDB propio, como en las pruebas.
# SUCURSAL=2 abre la sucursal 2 junto a la 1: su copia del programa en bin/Sucursal2 (sucursal=2 en su config) y su base local
# ferreteria3_2 en el mismo MariaDB (db/ cargado la primera vez); el central (ferreteriacentral), el FTP y el correo son los de la 1.
set -u
cd "$(dirname "$0")"
. ./servicios.sh || exit 1
SALIDA=bin/Debug BASE=ferreteria3
if [ "${SUCURSAL:-1}" != 1 ]; then
  SALIDA=bin/Sucursal$SUCURSAL BASE=ferreteria3_$SUCURSAL
  mysql -uroot --socket=$SOCK -e "use $BASE" 2>/dev/null || DB_SOCKET=$SOCK bash db/load.sh $BASE || exit 1
fi
dotnet build -nologo -v q -o $SALIDA || exit 1
cd $SALIDA && mkdir -p run/sistema run/imagenes
sed -i "s/port=[0-9]*;/port=$PORT;/g; s/database=ferreteria3;/database=$BASE;/; s/\"sucursal\" value=\"1\"/\"sucursal\" value=\"${SUCURSAL:-1}\"/; s/\"puertoCorreo\" value=\"[0-9]*\"/\"puertoCorreo\" value=\"$SMTP\"/" SelbeFen.exe.config
(exec 3<>/dev/tcp/127.0.0.1/$SMTP) 2>/dev/null || (/usr/bin/python3 ../../stubs/Correo/buzon.py 127.0.0.1 $SMTP "$PWD/run/correo" >run/correo.log 2>&1 &)
if [ -n "${DISPLAY:-}" ]; then exec env LC_ALL=es_MX.UTF-8 mono SelbeFen.exe; else exec xvfb-run -a -s "-screen 0 1280x1024x24" env LC_ALL=es_MX.UTF-8 mono SelbeFen.exe; fi
