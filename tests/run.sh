#!/usr/bin/env bash
# Instala y arranca lo que falte, carga db/, compila y corre las pruebas bajo Xvfb.
# DB_PORT (por omisión 3306) usa un MariaDB propio en ese puerto.
set -u
cd "$(dirname "$0")/.."
PORT=${DB_PORT:-3306}
falta=""
for p in mono-complete xvfb xauth mariadb-server mariadb-client cups cups-client printer-driver-cups-pdf unixodbc odbc-mariadb poppler-utils python3-aiosmtpd; do dpkg -s $p >/dev/null 2>&1 || falta="$falta $p"; done
if [ -n "$falta" ]; then apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $falta >/dev/null; fi
if [ "$PORT" = 3306 ]; then
  SOCK=/run/mysqld/mysqld.sock
  mysqladmin --socket=$SOCK ping >/dev/null 2>&1 || service mariadb start >/dev/null
else
  DATOS=/tmp/selbefen-db-$PORT; SOCK=$DATOS/mysqld.sock
  if ! mysqladmin --socket=$SOCK ping >/dev/null 2>&1; then
    [ -d $DATOS/mysql ] || mariadb-install-db --user=root --datadir=$DATOS >/dev/null
    (mariadbd --user=root --datadir=$DATOS --socket=$SOCK --port=$PORT --bind-address=127.0.0.1 >$DATOS.log 2>&1 &)
  fi
fi
for i in $(seq 30); do mysqladmin --socket=$SOCK ping >/dev/null 2>&1 && break; sleep 1; done
# Impresora: cola PDF de CUPS "SelbeFenPDF"; lo impreso queda en ~/PDF (issue 4)
lpstat -r 2>/dev/null | grep -q "scheduler is running" || cupsd
lpstat -p SelbeFenPDF >/dev/null 2>&1 || lpadmin -p SelbeFenPDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
DB_SOCKET=$SOCK bash db/load.sh || exit 1
# ContPAQi por ODBC: el nombre del controlador de FoxPro apunta al de MariaDB (issue 10)
grep -q '^\[Microsoft Visual FoxPro Driver\]' /etc/odbcinst.ini 2>/dev/null || printf '[Microsoft Visual FoxPro Driver]\nDriver=libmaodbc.so\n' >> /etc/odbcinst.ini
SMTP=$((PORT + 1000))
dotnet build tests/SelbeFen.Tests -nologo -v q || exit 1
SALIDA=tests/SelbeFen.Tests/bin/Debug
sed -i "s/port=3306/port=$PORT/g; s/\"puertoCorreo\" value=\"[0-9]*\"/\"puertoCorreo\" value=\"$SMTP\"/" $SALIDA/*.config
# Correo: un buzón SMTP local mientras corren las pruebas (issue 10)
/usr/bin/python3 stubs/Correo/buzon.py 127.0.0.1 $SMTP "$PWD/$SALIDA/run/correo" >/tmp/selbefen-smtp-$SMTP.log 2>&1 & BUZON=$!
RUNNER=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
cd $SALIDA && xvfb-run -a -s "-screen 0 1280x1024x24" mono "$RUNNER" SelbeFen.Tests.dll -noshadow -parallel none "$@"; rc=$?
kill $BUZON; exit $rc
