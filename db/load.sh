#!/usr/bin/env bash
# Crea desde db/*.sql las dos bases del MariaDB local: ferreteria3 (la base de la sucursal, conexion1)
# y ferreteriacentral (la sustituta del servidor central "internet", conexion2), con el mismo esquema.
# DB_SOCKET elige el servidor (por omisión el del sistema). Con nombres de base (p. ej. ferreteria3_2, la base local de otra
# sucursal, iniciar.sh con SUCURSAL=2) crea sólo esas, sin tocar las demás.
set -e
cd "$(dirname "$0")"
MYSQL="mysql -uroot ${DB_SOCKET:+--socket=$DB_SOCKET}"
$MYSQL -e "CREATE USER IF NOT EXISTS 'selbefen'@'localhost' IDENTIFIED BY 'selbefen';
  CREATE USER IF NOT EXISTS 'selbefen'@'127.0.0.1' IDENTIFIED BY 'selbefen';
  GRANT ALL ON *.* TO 'selbefen'@'localhost'; GRANT ALL ON *.* TO 'selbefen'@'127.0.0.1'; FLUSH PRIVILEGES;"
for base in ${@:-ferreteria3 ferreteriacentral}; do
  $MYSQL -e "DROP DATABASE IF EXISTS $base; CREATE DATABASE $base CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;"
  cat [0-9]*.sql | $MYSQL --default-character-set=utf8mb4 $base
done
[ $# -eq 0 ] || exit 0
# La empresa de ContPAQi (conexion3): su propia base, sólo con db/contpaqi/.
$MYSQL -e "DROP DATABASE IF EXISTS contpaqi; CREATE DATABASE contpaqi CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;"
$MYSQL --default-character-set=utf8mb4 contpaqi < contpaqi/tablas.sql
