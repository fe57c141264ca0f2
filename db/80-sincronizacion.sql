-- Sincronización entre sucursales por el servidor central (ferreteriacentral) y actualizaciones del sistema.
-- movimientosSucursal: en la sucursal, los cambios de sus catálogos (tipo 0); en el central, los migrados de todas (tipo 1, estatus 2).
-- accionesSucursal: qué sucursal ya procesó cada acción (en el central; en la sucursal queda como bitácora de lo aplicado).
DELIMITER $$

-- Ejecuta una sentencia SQL recibida como texto (´ en lugar de ')
DROP PROCEDURE IF EXISTS ejecutarSentenciaSincronizacion$$
CREATE PROCEDURE ejecutarSentenciaSincronizacion(pSentencia LONGTEXT)
BEGIN
  SET @sentenciaSincronizacion = TRIM(TRAILING ';' FROM TRIM(REPLACE(pSentencia, '´', '''')));
  PREPARE sentencia FROM @sentenciaSincronizacion;
  EXECUTE sentencia;
  DEALLOCATE PREPARE sentencia;
END$$

-- Central: acciones de las demás sucursales que esta aún no procesa. op 0 productos, 1 proveedores, 2 colonias, 3 clientes
DROP PROCEDURE IF EXISTS accionesEjecutar$$
CREATE PROCEDURE accionesEjecutar(pOpcion INT, pIdSucursal INT)
BEGIN
  SELECT m.tipoAccion, m.idAccion, m.accion
    FROM movimientosSucursal m
   WHERE m.tipo = 1 AND m.estatus = 2 AND m.tipoAccion IN (pOpcion * 2 + 1, pOpcion * 2 + 2) AND m.idSucursal <> pIdSucursal
     AND NOT EXISTS (SELECT 1 FROM accionesSucursal a WHERE a.idSucursal = pIdSucursal AND a.idAccion = m.idAccion)
   ORDER BY m.idAccion;
END$$

-- Sucursal: 0 movimientos por migrar, 1 estatus tras migrar, 13 aplicar un cambio recibido.
-- Central: 10 recibir un movimiento, 11 cambios de otras sucursales, 12 cambio no aplicado, 13 cambio aplicado
DROP PROCEDURE IF EXISTS accionesActualizacionAutomatica$$
CREATE PROCEDURE accionesActualizacionAutomatica(pOpcion INT, pIdAccion VARCHAR(30), pTipoAccion INT, pAccion LONGTEXT,
  pAccionInsertar LONGTEXT, pIdSucursal INT, pFecha DATE, pEstatus INT, pTipo INT, pMigrar VARCHAR(10), pMaquina VARCHAR(100),
  pIdentificador VARCHAR(100))
BEGIN
  CASE pOpcion
    WHEN 0 THEN
      SELECT idAccion, tipoAccion, accion, accionInsertar, idSucursal, DATE_FORMAT(fecha, '%Y-%m-%d') AS fecha, migrar, maquina, identificador
        FROM movimientosSucursal
       WHERE tipo = 0 AND estatus IN (1, 4) AND migrar = '1' AND idSucursal = pIdSucursal
       ORDER BY idAccion;
    WHEN 1 THEN
      UPDATE movimientosSucursal SET estatus = pEstatus WHERE idAccion = pIdAccion AND idSucursal = pIdSucursal AND tipo = 0;
      SELECT '0' AS error;
    WHEN 10 THEN
      BEGIN
        DECLARE EXIT HANDLER FOR SQLEXCEPTION BEGIN ROLLBACK; SELECT '1' AS error; END;
        START TRANSACTION;
        DELETE FROM movimientosSucursal WHERE idAccion = pIdAccion AND idSucursal = pIdSucursal;
        INSERT INTO movimientosSucursal (idAccion, tipoAccion, accion, accionInsertar, idSucursal, fecha, estatus, tipo, migrar, maquina, identificador)
          VALUES (pIdAccion, pTipoAccion, pAccion, pAccionInsertar, pIdSucursal, pFecha, pEstatus, pTipo, pMigrar, pMaquina, pIdentificador);
        IF TRIM(IFNULL(pAccionInsertar, '')) <> '' THEN
          CALL ejecutarSentenciaSincronizacion(pAccionInsertar);
        END IF;
        COMMIT;
        SELECT '0' AS error;
      END;
    WHEN 11 THEN
      SELECT m.idAccion, m.tipoAccion, m.accion, m.accionInsertar, DATE_FORMAT(m.fecha, '%Y-%m-%d') AS fecha, m.estatus, m.tipo, m.migrar,
             m.maquina, m.identificador
        FROM movimientosSucursal m
       WHERE m.tipo = 1 AND m.estatus = 2 AND m.idSucursal <> pIdSucursal
         AND NOT EXISTS (SELECT 1 FROM accionesSucursal a WHERE a.idSucursal = pIdSucursal AND a.idAccion = m.idAccion)
       ORDER BY m.idAccion;
    WHEN 12 THEN
      INSERT INTO accionesSucursal (idSucursal, idAccion, fecha, maquina) VALUES (pIdSucursal, pIdAccion, NOW(), '');
      SELECT '0' AS error;
    WHEN 13 THEN
      INSERT INTO accionesSucursal (idSucursal, idAccion, fecha, maquina) VALUES (pIdSucursal, pIdAccion, NOW(), IFNULL(pMaquina, ''));
      IF TRIM(IFNULL(pAccionInsertar, '')) <> '' THEN
        CALL ejecutarSentenciaSincronizacion(pAccionInsertar);
      END IF;
      SELECT '0' AS error;
  END CASE;
END$$

-- Central: 0 acciones publicadas del día para la sucursal (idSucursal 0 = todas).
-- Sucursal: 1 guardar, 2 estatus, 3 ejecutar la sentencia (solo si sigue en espera), 4 mensajes vigentes
DROP PROCEDURE IF EXISTS accionesActualizacionesSistema$$
CREATE PROCEDURE accionesActualizacionesSistema(pOpcion INT, pIdAccion VARCHAR(30), pAccion LONGTEXT, pDescripcion VARCHAR(200),
  pMensaje TEXT, pEstatus INT, pMensajeEjecucion TEXT, pVigenciaMensaje VARCHAR(30), pIdSucursal INT, pTipo INT, pFecha VARCHAR(30))
BEGIN
  CASE pOpcion
    WHEN 0 THEN
      SELECT idAccion, accion, descripcion, mensaje, estatus, mensajeEjecucion, DATE_FORMAT(vigenciaMensaje, '%Y-%m-%d') AS vigenciaMensaje,
             tipo, DATE_FORMAT(fecha, '%Y-%m-%d') AS fecha
        FROM actualizacionessistema
       WHERE idSucursal IN (pIdSucursal, 0) AND estatus = 1 AND DATE(fecha) = DATE(pFecha)
       ORDER BY fecha, idAccion;
    WHEN 1 THEN
      INSERT INTO actualizacionessistema (idAccion, accion, descripcion, mensaje, estatus, mensajeEjecucion, vigenciaMensaje, idSucursal, tipo, fecha)
        VALUES (pIdAccion, pAccion, pDescripcion, pMensaje, pEstatus, pMensajeEjecucion, NULLIF(pVigenciaMensaje, ''), pIdSucursal, pTipo,
                IFNULL(NULLIF(pFecha, ''), NOW()))
        ON DUPLICATE KEY UPDATE idAccion = idAccion;
      SELECT '0' AS error;
    WHEN 2 THEN
      UPDATE actualizacionessistema SET estatus = pEstatus WHERE idAccion = pIdAccion AND idSucursal = pIdSucursal;
    WHEN 3 THEN
      IF EXISTS (SELECT 1 FROM actualizacionessistema WHERE idAccion = pIdAccion AND idSucursal = pIdSucursal AND estatus = 1) THEN
        CALL ejecutarSentenciaSincronizacion(pAccion);
      END IF;
    WHEN 4 THEN
      SELECT tipo, mensaje FROM actualizacionessistema
       WHERE idSucursal = pIdSucursal AND tipo = 1 AND (vigenciaMensaje IS NULL OR vigenciaMensaje >= CURDATE())
       ORDER BY fecha;
  END CASE;
END$$

DELIMITER ;
