# Se lee con ". ./servicios.sh" desde la raíz: instala con apt-get lo que falte y arranca lo que usan los trabajos del programa en
# esta máquina: MariaDB con db/ cargado, la cola PDF de CUPS (impresoras), el nombre del controlador ODBC de ContPAQi y el FTP sustituto.
# DB_PORT (por omisión 3306) usa un MariaDB propio en ese puerto; CARGAR_DB=siempre recarga db/ (las pruebas), si no solo la primera vez.
PORT=${DB_PORT:-3306}
falta=""
for p in mono-complete xvfb xauth mariadb-server mariadb-client cups cups-client printer-driver-cups-pdf python3-pyftpdlib unixodbc odbc-mariadb poppler-utils python3-aiosmtpd locales fonts-wine; do
  dpkg -s $p >/dev/null 2>&1 || falta="$falta $p"
done
if [ -n "$falta" ]; then apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $falta >/dev/null; fi
# Cultura es-MX: sin la localidad de glibc mono toma ASCII para los procesos (lp del ticket: "uña" sale "u?a")
locale -a | grep -qx es_MX.utf8 || { sed -i 's/^# *es_MX.UTF-8 UTF-8/es_MX.UTF-8 UTF-8/' /etc/locale.gen; locale-gen >/dev/null; }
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
if [ "${CARGAR_DB:-}" = siempre ] || ! mysql -uroot --socket=$SOCK -e "use ferreteria3" 2>/dev/null; then DB_SOCKET=$SOCK bash db/load.sh || return 1; fi
# Fuentes de Windows de los formularios: fuentes.conf da Tahoma y Webdings de fonts-wine, con "Microsoft Sans Serif" en Tahoma
cmp -s fuentes.conf /etc/fonts/conf.d/65-selbefen-fuentes.conf || { cp fuentes.conf /etc/fonts/conf.d/65-selbefen-fuentes.conf && fc-cache; }
# Impresora: cola PDF de CUPS "SelbeFenPDF"; lo impreso queda en ~/PDF
lpstat -r 2>/dev/null | grep -q "scheduler is running" || cupsd
lpstat -p SelbeFenPDF >/dev/null 2>&1 || lpadmin -p SelbeFenPDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
# ContPAQi por ODBC: el nombre del controlador de FoxPro apunta al de MariaDB
grep -q '^\[Microsoft Visual FoxPro Driver\]' /etc/odbcinst.ini 2>/dev/null || printf '[Microsoft Visual FoxPro Driver]\nDriver=libmaodbc.so\n' >> /etc/odbcinst.ini
# Servidor FTP sustituto (servidorFtp del App.config): pyftpdlib sobre run/ftp en 127.0.0.1:2121
mkdir -p run/ftp/BD run/ftp/images/empleados
if ! (exec 3<>/dev/tcp/127.0.0.1/2121) 2>/dev/null; then
  (/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -w -d "$PWD/run/ftp" -u selbefen -P selbefen >run/ftp.log 2>&1 &)
fi
SMTP=$((PORT + 1000))
