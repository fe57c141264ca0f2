-- Personal (empleados, asistencia, sueldos, préstamos) y camiones (catálogo, mantenimientos, gastos), egresos
DELIMITER $$

DROP PROCEDURE IF EXISTS accionesEmpleados$$
CREATE PROCEDURE accionesEmpleados(pOp INT, pIdEmpleado INT, pNombre VARCHAR(100), pPaterno VARCHAR(100), pMaterno VARCHAR(100),
  pIdSucursal INT, pTelefono VARCHAR(50), pDireccion VARCHAR(250), pNombreCompleto VARCHAR(300), pCodigoInterno VARCHAR(20), pPuesto INT,
  pFechaIngreso VARCHAR(20), pNumeroSeguro VARCHAR(30), pIdCategoria INT, pSueldo DOUBLE, pNumeroChecador VARCHAR(20), pFechaNacimiento VARCHAR(20),
  pCurp VARCHAR(20), pRfc VARCHAR(20), pImagen VARCHAR(200))
BEGIN
  DECLARE vId INT;
  -- La ventana reenvía las fechas como las recibió de la op 1 (dd/mm/aaaa) o como aaaa-mm-dd al guardar
  SET pFechaIngreso = IF(pFechaIngreso LIKE '__/__/____', CONCAT(SUBSTRING(pFechaIngreso, 7, 4), '-', SUBSTRING(pFechaIngreso, 4, 2), '-', SUBSTRING(pFechaIngreso, 1, 2)), NULLIF(pFechaIngreso, ''));
  SET pFechaNacimiento = IF(pFechaNacimiento LIKE '__/__/____', CONCAT(SUBSTRING(pFechaNacimiento, 7, 4), '-', SUBSTRING(pFechaNacimiento, 4, 2), '-', SUBSTRING(pFechaNacimiento, 1, 2)), NULLIF(pFechaNacimiento, ''));
  CASE pOp
  WHEN 0 THEN
    SELECT codigoInterno, CONCAT_WS(' ', nombre, paterno, materno) AS nombre, idSucursal
      FROM empleados WHERE estatusEmpleado = 1 ORDER BY nombre, paterno, materno;
  WHEN 1 THEN
    SELECT idEmpleado, nombre, paterno, materno, idSucursal, telefono, direccion, DATE_FORMAT(fechaRegistro, '%Y-%m-%d') AS fechaRegistro,
           codigoInterno, puesto, DATE_FORMAT(fechaIngreso, '%d/%m/%Y') AS fechaIngreso, numeroSeguro, idCategoria, sueldo, numeroChecador,
           IFNULL(DATE_FORMAT(fechaNacimiento, '%d/%m/%Y'), '') AS fechaNacimiento, curp, rfc, IFNULL(imagen, '') AS imagen
      FROM empleados WHERE codigoInterno = pCodigoInterno;
  WHEN 2 THEN
    INSERT INTO empleados (nombre, paterno, materno, idSucursal, estatus, fechaRegistro, fechaModificacion, telefono, direccion, idCategoria,
                           estatusEmpleado, codigoInterno, puesto, fechaIngreso, numeroSeguro, sueldo, numeroChecador, fechaNacimiento, curp, rfc, imagen)
    VALUES (UPPER(pNombre), UPPER(pPaterno), UPPER(pMaterno), pIdSucursal, 1, NOW(), NOW(), pTelefono, UPPER(pDireccion), pIdCategoria,
            1, '', pPuesto, pFechaIngreso, pNumeroSeguro, pSueldo, pNumeroChecador, pFechaNacimiento, pCurp, pRfc, '');
    SET vId = LAST_INSERT_ID();
    UPDATE folios SET Folio = Folio + 1 WHERE descripcion = 'Foliador para Empleados' AND idSucursal = pIdSucursal;
    UPDATE empleados SET codigoInterno = CONCAT('E', (SELECT Folio FROM folios WHERE descripcion = 'Foliador para Empleados' AND idSucursal = pIdSucursal))
     WHERE idEmpleado = vId;
    SELECT idEmpleado, codigoInterno FROM empleados WHERE idEmpleado = vId;
  WHEN 3 THEN
    UPDATE empleados SET nombre = UPPER(pNombre), paterno = UPPER(pPaterno), materno = UPPER(pMaterno), idSucursal = pIdSucursal,
           fechaModificacion = NOW(), telefono = pTelefono, direccion = UPPER(pDireccion), puesto = pPuesto, fechaIngreso = pFechaIngreso,
           numeroSeguro = pNumeroSeguro, idCategoria = pIdCategoria, sueldo = pSueldo, numeroChecador = pNumeroChecador,
           fechaNacimiento = pFechaNacimiento, curp = pCurp, rfc = pRfc
     WHERE codigoInterno = pCodigoInterno;
    SELECT idEmpleado, codigoInterno FROM empleados WHERE codigoInterno = pCodigoInterno;
  WHEN 4 THEN
    UPDATE empleados SET estatusEmpleado = 0, fechaModificacion = NOW() WHERE codigoInterno = pCodigoInterno AND estatusEmpleado = 1;
    SELECT IF(ROW_COUNT() > 0, 'SI', 'NO') AS resultado;
  WHEN 5 THEN
    SELECT codigoInterno, CONCAT_WS(' ', nombre, paterno, materno) AS nombre, idSucursal
      FROM empleados WHERE estatusEmpleado = 1 AND puesto = pPuesto ORDER BY nombre;
  WHEN 6 THEN
    SELECT codigoInterno, CONCAT_WS(' ', nombre, paterno, materno) AS nombre
      FROM empleados WHERE estatusEmpleado = 1 AND puesto = 4 ORDER BY nombre;
  WHEN 7 THEN
    SELECT idCategoria, descripcion, sueldoMinimo, sueldoMaximo FROM categoriasEmpleado ORDER BY idCategoria;
  WHEN 8 THEN
    UPDATE empleados SET imagen = pImagen, fechaModificacion = NOW() WHERE codigoInterno = pCodigoInterno;
    SELECT idEmpleado, codigoInterno FROM empleados WHERE codigoInterno = pCodigoInterno;
  END CASE;
END$$

DROP PROCEDURE IF EXISTS accionesHorarios$$
CREATE PROCEDURE accionesHorarios(pOp INT, pIdHorarioEmpleado INT, pFechaInicio DATE, pFechaFin DATE, pFecha DATE, pCodigoInterno VARCHAR(20),
  pEntrada VARCHAR(8), pSalidaComida VARCHAR(8), pEntradaComida VARCHAR(8), pSalida VARCHAR(8), pRetardo INT, pFalta INT, pIdSucursal INT,
  pVacaciones INT, pPermiso INT, pIdUsuarioRegistro INT, pFechaRegistro DATETIME, pIdUsuarioAutoriza INT)
BEGIN
  CASE pOp
  WHEN 0 THEN
    SELECT idHorarioEmpleado, DATE_FORMAT(fecha, '%Y-%m-%d') AS fecha, entrada, salidaComida, entradaComida, salida,
           retardo, falta, vacaciones, permiso
      FROM horarios WHERE codigoInterno = pCodigoInterno AND fecha BETWEEN pFechaInicio AND pFechaFin ORDER BY fecha;
  WHEN 1 THEN
    IF EXISTS (SELECT 1 FROM horarios WHERE codigoInterno = pCodigoInterno AND fecha = pFecha) THEN
      SELECT 0 AS afectados, 0 AS idHorarioEmpleado;
    ELSE
      INSERT INTO horarios (fecha, codigoInterno, entrada, salidaComida, entradaComida, salida, retardo, falta, idSucursal,
                                   vacaciones, permiso, idUsuarioRegistro, fechaRegistro, idUsuarioAutoriza)
      VALUES (pFecha, pCodigoInterno, pEntrada, pSalidaComida, pEntradaComida, pSalida, pRetardo, pFalta, pIdSucursal,
              pVacaciones, pPermiso, pIdUsuarioRegistro, NOW(), pIdUsuarioAutoriza);
      SELECT ROW_COUNT() AS afectados, LAST_INSERT_ID() AS idHorarioEmpleado;
    END IF;
  WHEN 2 THEN
    UPDATE horarios SET fecha = pFecha, entrada = pEntrada, salidaComida = pSalidaComida, entradaComida = pEntradaComida,
           salida = pSalida, retardo = pRetardo, falta = pFalta, vacaciones = pVacaciones, permiso = pPermiso, idUsuarioAutoriza = pIdUsuarioAutoriza
     WHERE idHorarioEmpleado = pIdHorarioEmpleado;
    SELECT COUNT(*) AS afectados, pIdHorarioEmpleado AS idHorarioEmpleado FROM horarios WHERE idHorarioEmpleado = pIdHorarioEmpleado;
  END CASE;
END$$

DROP PROCEDURE IF EXISTS accionesCatalogoSueldo$$
CREATE PROCEDURE accionesCatalogoSueldo(pOp INT, pIdCatalogoSueldo INT, pDescripcion VARCHAR(100), pIdSucursal INT, pEstatus INT, pMovimiento INT)
BEGIN
  CASE pOp
  WHEN 0 THEN
    SELECT idCatalogoSueldo, descripcion, IF(movimiento = 0, 'PERCEPCIÓN', 'DEDUCCIÓN') AS tipoMovimiento, IF(estatus = 1, 'ACTIVO', 'INACTIVO') AS activo
      FROM catalogosueldo ORDER BY idCatalogoSueldo;
  WHEN 1 THEN
    SELECT idCatalogoSueldo, descripcion, idSucursal, estatus, movimiento FROM catalogosueldo WHERE idCatalogoSueldo = pIdCatalogoSueldo;
  WHEN 2 THEN
    UPDATE catalogosueldo SET descripcion = pDescripcion, estatus = pEstatus, movimiento = pMovimiento WHERE idCatalogoSueldo = pIdCatalogoSueldo;
    SELECT 0 AS estatus, pIdCatalogoSueldo AS idCatalogoSueldo;
  WHEN 3 THEN
    -- Un concepto usado en préstamos o sueldos no se borra
    IF NOT EXISTS (SELECT 1 FROM prestamos WHERE idCatalogoSueldo = pIdCatalogoSueldo)
       AND NOT EXISTS (SELECT 1 FROM desglosesueldo WHERE idCatalogoSueldo = pIdCatalogoSueldo) THEN
      DELETE FROM catalogosueldo WHERE idCatalogoSueldo = pIdCatalogoSueldo;
      SELECT 0 AS estatus, pIdCatalogoSueldo AS idCatalogoSueldo;
    END IF;
  WHEN 4 THEN
    INSERT INTO catalogosueldo (descripcion, idSucursal, estatus, movimiento) VALUES (pDescripcion, pIdSucursal, pEstatus, pMovimiento);
    SELECT 0 AS estatus, LAST_INSERT_ID() AS idCatalogoSueldo;
  END CASE;
END$$

DROP PROCEDURE IF EXISTS accionesPrestamosIncidencia$$
CREATE PROCEDURE accionesPrestamosIncidencia(pOp INT, pIdPrestamosIncidencia INT, pCodigoInterno VARCHAR(20), pIdCatalogoSueldo INT, pMonto DOUBLE,
  pFecha DATE, pIdSucursal INT, pIdUsuario INT, pEstatus INT, pTipo INT)
BEGIN
  DECLARE vSueldo DECIMAL(12,2);
  DECLARE vLunes DATE;
  DECLARE vSemana INT;
  DECLARE vPremios, vDescuento DECIMAL(12,2);
  CASE pOp
  WHEN 0 THEN
    SELECT p.idPrestamosIncidencia, c.descripcion AS concepto, IF(p.tipo = 0, 'PRÉSTAMO', 'INCIDENCIA') AS tipo, p.monto,
           DATE_FORMAT(p.fecha, '%Y-%m-%d') AS fecha,
           IF(p.tipo = 0, p.monto - IFNULL((SELECT SUM(a.abono) FROM abonosprestamo a WHERE a.codigoPrestamo = p.idPrestamosIncidencia), 0), 0) AS pendiente,
           IF(p.estatus = 1, 'PENDIENTE', 'PAGADO') AS estatus
      FROM prestamos p LEFT JOIN catalogosueldo c ON c.idCatalogoSueldo = p.idCatalogoSueldo
     WHERE p.codigoInterno = pCodigoInterno ORDER BY p.fecha DESC, p.idPrestamosIncidencia DESC;
  WHEN 1 THEN
    SELECT idPrestamosIncidencia, codigoInterno, idCatalogoSueldo, monto, DATE_FORMAT(fecha, '%Y-%m-%d') AS fecha,
           DATE_FORMAT(fechaRegistro, '%Y-%m-%d %H:%i:%s') AS fechaRegistro, idSucursal, idUsuario, estatus,
           IFNULL(DATE_FORMAT(fechaEstatus, '%Y-%m-%d %H:%i:%s'), '') AS fechaEstatus, tipo
      FROM prestamos WHERE idPrestamosIncidencia = pIdPrestamosIncidencia;
  WHEN 2 THEN
    UPDATE prestamos SET idCatalogoSueldo = pIdCatalogoSueldo, monto = pMonto, fecha = pFecha, tipo = pTipo
     WHERE idPrestamosIncidencia = pIdPrestamosIncidencia;
    SELECT 0 AS estatus, pIdPrestamosIncidencia AS idPrestamosIncidencia;
  WHEN 3 THEN
    -- Un préstamo con abonos no se borra
    IF NOT EXISTS (SELECT 1 FROM abonosprestamo WHERE codigoPrestamo = pIdPrestamosIncidencia) THEN
      DELETE FROM prestamos WHERE idPrestamosIncidencia = pIdPrestamosIncidencia;
      SELECT 0 AS estatus, pIdPrestamosIncidencia AS idPrestamosIncidencia;
    END IF;
  WHEN 4 THEN
    INSERT INTO prestamos (codigoInterno, idCatalogoSueldo, monto, fecha, fechaRegistro, idSucursal, idUsuario, estatus, fechaEstatus, tipo)
    VALUES (pCodigoInterno, pIdCatalogoSueldo, pMonto, pFecha, NOW(), pIdSucursal, pIdUsuario, 1, NOW(), pTipo);
    SELECT 0 AS estatus, LAST_INSERT_ID() AS idPrestamosIncidencia;
  WHEN 5 THEN
    SELECT idCatalogoSueldo, descripcion, movimiento FROM catalogosueldo WHERE estatus = 1 ORDER BY descripcion;
  WHEN 6 THEN
    -- Sueldo de la semana (lunes a domingo) que contiene pFecha: sueldo del empleado, más/menos las incidencias
    -- de la semana según su concepto, menos los abonos a préstamos de la semana. Se guarda y se devuelve el desglose.
    SELECT sueldo INTO vSueldo FROM empleados WHERE codigoInterno = pCodigoInterno AND estatusEmpleado = 1 LIMIT 1;
    IF vSueldo IS NOT NULL THEN
      SET vLunes = DATE_SUB(pFecha, INTERVAL WEEKDAY(pFecha) DAY);
      SET vSemana = YEARWEEK(vLunes, 3);
      DELETE FROM desglosesueldo WHERE codigoInterno = pCodigoInterno AND semanaSueldo = vSemana;
      DELETE FROM sueldoempleado WHERE codigoInterno = pCodigoInterno AND semanaSueldo = vSemana;
      INSERT INTO desglosesueldo (codigoInterno, cantidad, semanaSueldo, fecha, idCatalogoSueldo, importe, total, idSucursal)
      VALUES (pCodigoInterno, 1, vSemana, CURDATE(), 0, vSueldo, vSueldo, pIdSucursal);
      INSERT INTO desglosesueldo (codigoInterno, cantidad, semanaSueldo, fecha, idCatalogoSueldo, importe, total, idSucursal)
      SELECT pCodigoInterno, 1, vSemana, p.fecha, p.idCatalogoSueldo, IF(c.movimiento = 0, p.monto, -p.monto), IF(c.movimiento = 0, p.monto, -p.monto), pIdSucursal
        FROM prestamos p JOIN catalogosueldo c ON c.idCatalogoSueldo = p.idCatalogoSueldo
       WHERE p.codigoInterno = pCodigoInterno AND p.tipo = 1 AND p.fecha BETWEEN vLunes AND DATE_ADD(vLunes, INTERVAL 6 DAY);
      INSERT INTO desglosesueldo (codigoInterno, cantidad, semanaSueldo, fecha, idCatalogoSueldo, importe, total, idSucursal)
      SELECT pCodigoInterno, 1, vSemana, a.fechaAbono, p.idCatalogoSueldo, -a.abono, -a.abono, pIdSucursal
        FROM abonosprestamo a JOIN prestamos p ON p.idPrestamosIncidencia = a.codigoPrestamo
       WHERE p.codigoInterno = pCodigoInterno AND a.fechaAbono BETWEEN vLunes AND DATE_ADD(vLunes, INTERVAL 6 DAY);
      SELECT IFNULL(SUM(IF(importe > 0 AND idCatalogoSueldo <> 0, importe, 0)), 0), IFNULL(SUM(IF(importe < 0, -importe, 0)), 0)
        INTO vPremios, vDescuento
        FROM desglosesueldo WHERE codigoInterno = pCodigoInterno AND semanaSueldo = vSemana;
      INSERT INTO sueldoempleado (codigoInterno, semanaSueldo, fechaSueldo, descuento, premios, total, periodo, idSucursal)
      VALUES (pCodigoInterno, vSemana, vLunes, vDescuento, vPremios, vSueldo + vPremios - vDescuento,
              CONCAT(DATE_FORMAT(vLunes, '%d/%m/%Y'), ' AL ', DATE_FORMAT(DATE_ADD(vLunes, INTERVAL 6 DAY), '%d/%m/%Y')), pIdSucursal);
      SELECT IFNULL(c.descripcion, 'SUELDO SEMANAL') AS concepto, DATE_FORMAT(d.fecha, '%Y-%m-%d') AS fecha, d.importe, s.total, s.periodo
        FROM desglosesueldo d JOIN sueldoempleado s ON s.codigoInterno = d.codigoInterno AND s.semanaSueldo = d.semanaSueldo
        LEFT JOIN catalogosueldo c ON c.idCatalogoSueldo = d.idCatalogoSueldo
       WHERE d.codigoInterno = pCodigoInterno AND d.semanaSueldo = vSemana ORDER BY d.idDesgloseSueldo;
    END IF;
  END CASE;
END$$

DROP PROCEDURE IF EXISTS accionesAbonoPrestamo$$
CREATE PROCEDURE accionesAbonoPrestamo(pOp INT, pCodigoPrestamo INT, pAbono DOUBLE, pFechaAbono DATE, pIdUsuario INT)
BEGIN
  DECLARE vMonto, vAbonado DECIMAL(12,2);
  DECLARE vUltimo INT;
  SELECT monto INTO vMonto FROM prestamos WHERE idPrestamosIncidencia = pCodigoPrestamo AND tipo = 0;
  SELECT IFNULL(SUM(abono), 0), MAX(idAbonoPrestamo) INTO vAbonado, vUltimo FROM abonosprestamo WHERE codigoPrestamo = pCodigoPrestamo;
  CASE pOp
  WHEN 0 THEN
    SELECT idAbonoPrestamo, DATE_FORMAT(fechaAbono, '%Y-%m-%d') AS fechaAbono, abono, montoPendiente
      FROM abonosprestamo WHERE codigoPrestamo = pCodigoPrestamo ORDER BY idAbonoPrestamo;
  WHEN 1 THEN
    SELECT idAbonoPrestamo, codigoPrestamo, abono, DATE_FORMAT(fechaAbono, '%Y-%m-%d') AS fechaAbono, idUsuario,
           vMonto - vAbonado AS montoPendiente, DATE_FORMAT(fechaRegistro, '%Y-%m-%d %H:%i:%s') AS fechaRegistro
      FROM abonosprestamo WHERE idAbonoPrestamo = vUltimo;
  WHEN 2 THEN
    -- Corrige el último abono del préstamo
    IF vUltimo IS NOT NULL AND vAbonado - (SELECT abono FROM abonosprestamo WHERE idAbonoPrestamo = vUltimo) + pAbono <= vMonto THEN
      UPDATE abonosprestamo SET abono = pAbono, fechaAbono = pFechaAbono, idUsuario = pIdUsuario,
             montoPendiente = vMonto - (vAbonado - abono + pAbono) WHERE idAbonoPrestamo = vUltimo;
      UPDATE prestamos SET estatus = IF(vMonto - (SELECT SUM(abono) FROM abonosprestamo WHERE codigoPrestamo = pCodigoPrestamo) > 0, 1, 0),
             fechaEstatus = NOW() WHERE idPrestamosIncidencia = pCodigoPrestamo;
      SELECT 0 AS estatus, vUltimo AS idAbonoPrestamo;
    END IF;
  WHEN 3 THEN
    -- Elimina el último abono del préstamo
    IF vUltimo IS NOT NULL THEN
      DELETE FROM abonosprestamo WHERE idAbonoPrestamo = vUltimo;
      UPDATE prestamos SET estatus = 1, fechaEstatus = NOW() WHERE idPrestamosIncidencia = pCodigoPrestamo;
      SELECT 0 AS estatus, vUltimo AS idAbonoPrestamo;
    END IF;
  WHEN 4 THEN
    -- Solo préstamos, y sin abonar más de lo pendiente
    IF vMonto IS NOT NULL AND pAbono > 0 AND pAbono <= vMonto - vAbonado THEN
      INSERT INTO abonosprestamo (codigoPrestamo, abono, fechaAbono, idUsuario, montoPendiente, fechaRegistro)
      VALUES (pCodigoPrestamo, pAbono, pFechaAbono, pIdUsuario, vMonto - vAbonado - pAbono, NOW());
      SELECT 0 AS estatus, LAST_INSERT_ID() AS idAbonoPrestamo;
      IF vMonto - vAbonado - pAbono = 0 THEN
        UPDATE prestamos SET estatus = 0, fechaEstatus = NOW() WHERE idPrestamosIncidencia = pCodigoPrestamo;
      END IF;
    END IF;
  END CASE;
END$$

DROP PROCEDURE IF EXISTS accionesSueldoEmpleado$$
CREATE PROCEDURE accionesSueldoEmpleado(pOp INT, pIdSueldoEmpleado INT, p2 VARCHAR(50), p3 VARCHAR(50), p4 VARCHAR(50),
  p5 VARCHAR(50), p6 VARCHAR(50), p7 VARCHAR(50), p8 VARCHAR(50))
BEGIN
  CASE pOp
  WHEN 0 THEN
    SELECT s.idSueldoEmpleado, s.codigoInterno, CONCAT_WS(' ', e.nombre, e.paterno, e.materno) AS empleado, s.semanaSueldo, s.periodo,
           s.premios, s.descuento, s.total
      FROM sueldoempleado s LEFT JOIN empleados e ON e.codigoInterno = s.codigoInterno
     WHERE pIdSueldoEmpleado <= 0 OR s.idSueldoEmpleado = pIdSueldoEmpleado
     ORDER BY s.fechaSueldo DESC, empleado;
  END CASE;
END$$

DROP PROCEDURE IF EXISTS accionesDesgloseSueldoEmpleado$$
CREATE PROCEDURE accionesDesgloseSueldoEmpleado(pOp INT, pCodigoInterno VARCHAR(20), p2 VARCHAR(50), p3 VARCHAR(50), p4 VARCHAR(50),
  p5 VARCHAR(50), p6 VARCHAR(50), p7 VARCHAR(50), p8 VARCHAR(50))
BEGIN
  CASE pOp
  WHEN 0 THEN
    SELECT d.semanaSueldo, DATE_FORMAT(d.fecha, '%Y-%m-%d') AS fecha, IFNULL(c.descripcion, 'SUELDO SEMANAL') AS concepto, d.cantidad, d.importe, d.total
      FROM desglosesueldo d LEFT JOIN catalogosueldo c ON c.idCatalogoSueldo = d.idCatalogoSueldo
     WHERE d.codigoInterno = pCodigoInterno ORDER BY d.semanaSueldo DESC, d.idDesgloseSueldo;
  END CASE;
END$$

DROP PROCEDURE IF EXISTS accionesCamiones$$
CREATE PROCEDURE accionesCamiones(pAccion INT, pCodigoInterno VARCHAR(20), pNombre VARCHAR(100), pDescripcion VARCHAR(250), pPlacas VARCHAR(20),
  pNumeroSerie VARCHAR(50), pCapacidad VARCHAR(50), pTipo INT, pModelo VARCHAR(10), pAdaptacion VARCHAR(250), pChofer VARCHAR(20),
  pEstatusActual INT, pSucursalCamion INT, pFechaEstatus DATE, pActivo INT, pIdSucursal INT, pCombustible INT)
BEGIN
  CASE pAccion
  WHEN 0 THEN
    SELECT c.codigoInterno, c.nombre,
           IFNULL((SELECT MAX(g.kilometrajeFinal) FROM gastoscamiones g WHERE g.codigoInterno = c.codigoInterno), 0) AS kilometrajeFinal
      FROM camion c WHERE c.activo = 1 ORDER BY c.nombre;
  WHEN 1 THEN
    SELECT codigoInterno, nombre, descripcion, placas, numeroSerie, capacidad, tipo, modelo, adaptacion, chofer, estatusActual,
           sucursalCamion, DATE_FORMAT(fechaEstatus, '%Y-%m-%d') AS fechaEstatus, activo, idSucursal, combustible
      FROM camion WHERE codigoInterno = pCodigoInterno;
  WHEN 2 THEN
    IF EXISTS (SELECT 1 FROM camion WHERE codigoInterno = pCodigoInterno) THEN
      SELECT 'EXISTE' AS msj;
    ELSE
      INSERT INTO camion (codigoInterno, nombre, descripcion, placas, numeroSerie, capacidad, tipo, modelo, adaptacion, chofer, estatusActual,
                          sucursalCamion, fechaEstatus, activo, idSucursal, combustible)
      VALUES (pCodigoInterno, pNombre, pDescripcion, pPlacas, pNumeroSerie, pCapacidad, pTipo, pModelo, pAdaptacion, pChofer, pEstatusActual,
              pSucursalCamion, pFechaEstatus, pActivo, pIdSucursal, pCombustible);
      SELECT 'REGISTRADO' AS msj;
    END IF;
  WHEN 3 THEN
    UPDATE camion SET nombre = pNombre, descripcion = pDescripcion, placas = pPlacas, numeroSerie = pNumeroSerie, capacidad = pCapacidad,
           tipo = pTipo, modelo = pModelo, adaptacion = pAdaptacion, chofer = pChofer, estatusActual = pEstatusActual,
           sucursalCamion = pSucursalCamion, fechaEstatus = pFechaEstatus, activo = pActivo, combustible = pCombustible
     WHERE codigoInterno = pCodigoInterno;
    SELECT 'ACTUALIZADO' AS msj;
  WHEN 4 THEN
    UPDATE camion SET activo = 0, fechaEstatus = CURDATE() WHERE codigoInterno = pCodigoInterno;
    SELECT 'ELIMINADO' AS msj;
  END CASE;
END$$

DROP PROCEDURE IF EXISTS accionesMantenimientos$$
CREATE PROCEDURE accionesMantenimientos(pAccion INT, pIdMantenimiento INT, pCodigoInterno VARCHAR(20), pTipoMantenimiento INT, pFalla INT,
  pFecha DATE, pOrdenReparacion VARCHAR(50), pKilometros DOUBLE, pHorasMantenimiento DOUBLE, pCosto DOUBLE, pObservaciones VARCHAR(500),
  pIdSucursal INT, pIdUsuario INT, pFechaInicio DATE, pFechaFin DATE)
BEGIN
  CASE pAccion
  WHEN 0 THEN
    SELECT m.idMantenimiento, m.codigoInterno, c.nombre AS camion, m.tipoMantenimiento, m.falla, DATE_FORMAT(m.fecha, '%Y-%m-%d') AS fecha,
           m.ordenReparacion, m.kilometros, m.horasMantenimiento, m.costo, m.observaciones
      FROM mantenimientos m LEFT JOIN camion c ON c.codigoInterno = m.codigoInterno
     WHERE m.fecha BETWEEN pFechaInicio AND pFechaFin
       AND (IFNULL(pCodigoInterno, '') = '' OR m.codigoInterno = pCodigoInterno)
       AND (pTipoMantenimiento = 0 OR m.tipoMantenimiento = pTipoMantenimiento)
       AND (pFalla = 0 OR m.falla = pFalla)
     ORDER BY m.fecha, m.idMantenimiento;
  WHEN 1 THEN
    INSERT INTO mantenimientos (codigoInterno, tipoMantenimiento, falla, fecha, ordenReparacion, kilometros, horasMantenimiento, costo,
                                       observaciones, idSucursal, idUsuario)
    VALUES (pCodigoInterno, pTipoMantenimiento, pFalla, pFecha, pOrdenReparacion, pKilometros, pHorasMantenimiento, pCosto,
            pObservaciones, pIdSucursal, pIdUsuario);
    SELECT 0 AS estatus, LAST_INSERT_ID() AS idMantenimiento;
  WHEN 2 THEN
    SELECT idMantenimiento, codigoInterno, tipoMantenimiento, falla, DATE_FORMAT(fecha, '%Y-%m-%d') AS fecha, ordenReparacion, kilometros,
           horasMantenimiento, costo, observaciones, idSucursal, idUsuario
      FROM mantenimientos WHERE idMantenimiento = pIdMantenimiento;
  WHEN 3 THEN
    UPDATE mantenimientos SET codigoInterno = pCodigoInterno, tipoMantenimiento = pTipoMantenimiento, falla = pFalla, fecha = pFecha,
           ordenReparacion = pOrdenReparacion, kilometros = pKilometros, horasMantenimiento = pHorasMantenimiento, costo = pCosto,
           observaciones = pObservaciones, idUsuario = pIdUsuario
     WHERE idMantenimiento = pIdMantenimiento;
    SELECT 0 AS estatus, pIdMantenimiento AS idMantenimiento;
  END CASE;
END$$

DROP PROCEDURE IF EXISTS accionesGastosCamiones$$
CREATE PROCEDURE accionesGastosCamiones(pAccion INT, pIdGastoCamion INT, pCodigoInterno VARCHAR(20), pFechaInicio DATE, pFechaFin DATE,
  pKilometrajeInicial DOUBLE, pKilometrajeFinal DOUBLE, pTotalCombustible DOUBLE, pTotalMantenimiento DOUBLE, pIdSucursal INT,
  pFechaGasto DATE, pLitros DOUBLE, pCostoLitro DOUBLE)
BEGIN
  DECLARE vId INT;
  CASE pAccion
  WHEN 0 THEN
    -- Una carga más en el mismo periodo del camión se suma; un periodo que se encima con otro no se registra
    SELECT idGastoCamion INTO vId FROM gastoscamiones
     WHERE codigoInterno = pCodigoInterno AND fechaInicio = pFechaInicio AND fechaFin = pFechaFin LIMIT 1;
    IF vId IS NOT NULL THEN
      UPDATE gastoscamiones SET totalCombustible = totalCombustible + pLitros * pCostoLitro, litros = litros + pLitros,
             kilometrajeFinal = GREATEST(kilometrajeFinal, pKilometrajeFinal), fechaGasto = pFechaGasto, costoLitro = pCostoLitro
       WHERE idGastoCamion = vId;
      SELECT 'ACTUALIZADO' AS msj, vId AS idGastoCamion;
    ELSEIF EXISTS (SELECT 1 FROM gastoscamiones WHERE codigoInterno = pCodigoInterno AND fechaInicio <= pFechaFin AND fechaFin >= pFechaInicio) THEN
      SELECT 'EXISTE' AS msj, 0 AS idGastoCamion;
    ELSE
      INSERT INTO gastoscamiones (codigoInterno, fechaInicio, fechaFin, kilometrajeInicial, kilometrajeFinal, totalCombustible, totalMantenimiento,
                                  idSucursal, fechaGasto, litros, costoLitro)
      VALUES (pCodigoInterno, pFechaInicio, pFechaFin, pKilometrajeInicial, pKilometrajeFinal, pLitros * pCostoLitro, 0,
              pIdSucursal, pFechaGasto, pLitros, pCostoLitro);
      SELECT 'REGISTRADO' AS msj, LAST_INSERT_ID() AS idGastoCamion;
    END IF;
  WHEN 1 THEN
    UPDATE gastoscamiones SET fechaInicio = pFechaInicio, fechaFin = pFechaFin, kilometrajeInicial = pKilometrajeInicial,
           kilometrajeFinal = pKilometrajeFinal, totalCombustible = totalCombustible + pLitros * pCostoLitro, litros = litros + pLitros,
           fechaGasto = pFechaGasto
     WHERE idGastoCamion = pIdGastoCamion;
    SELECT 'ACTUALIZADO' AS msj, pIdGastoCamion AS idGastoCamion;
  WHEN 2 THEN
    SELECT g.idGastoCamion, g.codigoInterno, DATE_FORMAT(g.fechaInicio, '%Y-%m-%d') AS fechaInicio, DATE_FORMAT(g.fechaFin, '%Y-%m-%d') AS fechaFin,
           g.kilometrajeInicial, g.kilometrajeFinal, g.totalCombustible,
           IFNULL((SELECT SUM(m.costo) FROM mantenimientos m WHERE m.codigoInterno = g.codigoInterno AND m.fecha BETWEEN g.fechaInicio AND g.fechaFin), 0) AS totalMantenimiento,
           g.idSucursal, DATE_FORMAT(g.fechaGasto, '%Y-%m-%d') AS fechaGasto
      FROM gastoscamiones g WHERE g.idGastoCamion = pIdGastoCamion;
  WHEN 3 THEN
    -- Reporte para Globales.exportarExcelGastosCamiones: el mantenimiento es la suma de los mantenimientos del camión en el periodo
    SELECT DATE_FORMAT(g.fechaInicio, '%d/%m/%Y') AS `F. INICIO`, DATE_FORMAT(g.fechaFin, '%d/%m/%Y') AS `F. FINAL`, g.codigoInterno AS CODIGO,
           g.kilometrajeInicial AS `KM INICIAL`, g.kilometrajeFinal AS `KM FINAL`, g.totalCombustible AS `$ COMBUSTIBLE`,
           IFNULL((SELECT SUM(m.costo) FROM mantenimientos m WHERE m.codigoInterno = g.codigoInterno AND m.fecha BETWEEN g.fechaInicio AND g.fechaFin), 0) AS `$ MANTENIMIENTO`
      FROM gastoscamiones g WHERE g.fechaInicio BETWEEN pFechaInicio AND pFechaFin
     ORDER BY g.fechaInicio, g.fechaFin, g.codigoInterno;
  WHEN 4 THEN
    SELECT g.idGastoCamion, g.codigoInterno, c.nombre AS camion, DATE_FORMAT(g.fechaInicio, '%Y-%m-%d') AS fechaInicio,
           DATE_FORMAT(g.fechaFin, '%Y-%m-%d') AS fechaFin, g.kilometrajeInicial, g.kilometrajeFinal, g.litros, g.totalCombustible,
           IFNULL((SELECT SUM(m.costo) FROM mantenimientos m WHERE m.codigoInterno = g.codigoInterno AND m.fecha BETWEEN g.fechaInicio AND g.fechaFin), 0) AS totalMantenimiento,
           DATE_FORMAT(g.fechaGasto, '%Y-%m-%d') AS fechaGasto
      FROM gastoscamiones g LEFT JOIN camion c ON c.codigoInterno = g.codigoInterno
     WHERE g.fechaInicio BETWEEN pFechaInicio AND pFechaFin ORDER BY g.fechaInicio, g.codigoInterno;
  WHEN 5 THEN
    -- Solo se elimina el último periodo registrado del camión
    SELECT MAX(idGastoCamion) INTO vId FROM gastoscamiones
     WHERE codigoInterno = (SELECT codigoInterno FROM gastoscamiones WHERE idGastoCamion = pIdGastoCamion);
    IF vId IS NULL THEN
      SELECT 'NO' AS msj;
    ELSEIF vId <> pIdGastoCamion THEN
      SELECT 'MAYOR' AS msj;
    ELSE
      DELETE FROM gastoscamiones WHERE idGastoCamion = pIdGastoCamion;
      SELECT 'ELIMINADO' AS msj;
    END IF;
  END CASE;
END$$

DROP PROCEDURE IF EXISTS accionesEgresos$$
CREATE PROCEDURE accionesEgresos(pOperacion INT, pIdEgreso INT, pIdGasto INT, pFecha DATE, pMonto DOUBLE, pIdSucursal INT,
  pDescripcion VARCHAR(250), pFechaEgreso DATE, pReferencia VARCHAR(100))
BEGIN
  CASE pOperacion
  WHEN 0 THEN
    IF NOT EXISTS (SELECT 1 FROM catalogogastos WHERE idGasto = pIdGasto) OR pMonto <= 0 THEN
      SELECT '1' AS estatus, 0 AS idEgreso;
    ELSE
      INSERT INTO egresos (idGasto, fecha, monto, idSucursal, descripcion, fechaEgreso, referencia)
      VALUES (pIdGasto, pFecha, pMonto, pIdSucursal, pDescripcion, pFechaEgreso, pReferencia);
      SELECT '0' AS estatus, LAST_INSERT_ID() AS idEgreso;
    END IF;
  WHEN 1 THEN
    -- Egresos de la sucursal entre pFecha y pFechaEgreso
    SELECT e.idEgreso, g.descripcion AS Gasto, DATE_FORMAT(e.fechaEgreso, '%Y-%m-%d') AS fechaEgreso, e.monto, e.descripcion, e.referencia
      FROM egresos e LEFT JOIN catalogogastos g ON g.idGasto = e.idGasto
     WHERE e.idSucursal = pIdSucursal AND e.fechaEgreso BETWEEN pFecha AND pFechaEgreso
     ORDER BY e.fechaEgreso, e.idEgreso;
  END CASE;
END$$

DELIMITER ;
