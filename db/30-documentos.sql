-- Documentos de venta: pedidos, créditos, mayoreo y notas sin envío (accionesPedidos), tickets y pagos (accionesVentas),
-- presupuestos (accionesPresupuestos), notas internas (accionesTraspasos) y devoluciones (accionesDevoluciones).
-- Cada escritura regresa un renglón de estatus: '0' correcto, '1' error.
DELIMITER $$

-- Ejecuta el "insert into ... values(...)" que arma la forma (sin el ';' final)
DROP PROCEDURE IF EXISTS ejecutarCadenaDocumento$$
CREATE PROCEDURE ejecutarCadenaDocumento(pCadena LONGTEXT)
BEGIN
  SET @cadenaDocumento = TRIM(TRAILING ';' FROM TRIM(pCadena));
  IF @cadenaDocumento <> '' THEN
    PREPARE sentencia FROM @cadenaDocumento;
    EXECUTE sentencia;
    DEALLOCATE PREPARE sentencia;
  END IF;
END$$

-- Suma (1) o resta (-1) a la existencia lo que dice la consulta (idProducto, cantidad); la existencia vive en el producto de referencia.
-- Cada renglón queda también en movimientos con su motivo (catalogoMovimientos), para que el recálculo (accionesMovimientos op 3) lo conserve.
DROP PROCEDURE IF EXISTS moverExistencia$$
CREATE PROCEDURE moverExistencia(pConsulta TEXT, pIdSucursal INT, pSigno INT, pIdCatalogoMovimiento INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS movimientoDocumento;
  SET @movimientoDocumento = CONCAT('CREATE TEMPORARY TABLE movimientoDocumento AS ', pConsulta);
  PREPARE sentencia FROM @movimientoDocumento;
  EXECUTE sentencia;
  DEALLOCATE PREPARE sentencia;
  INSERT INTO movimientos (idProducto, cantidad, idSucursal, tipo, fecha, idCatalogoMovimiento)
    SELECT idProducto, cantidad, pIdSucursal, IF(pSigno = 1, 1, 2), NOW(), pIdCatalogoMovimiento FROM movimientoDocumento;
  UPDATE productos p INNER JOIN (SELECT IF(x.productoReferencia > 0, x.productoReferencia, x.idProducto) AS idReferencia, SUM(m.cantidad) AS cantidad
                                   FROM movimientoDocumento m INNER JOIN productos x ON x.idProducto = m.idProducto AND x.idSucursal = pIdSucursal
                                  GROUP BY idReferencia) r ON r.idReferencia = p.idProducto
     SET p.existencia = p.existencia + pSigno * r.cantidad
   WHERE p.idSucursal = pIdSucursal;
  DROP TEMPORARY TABLE movimientoDocumento;
END$$

-- Cliente por teléfono con el flete y el parámetro de su colonia (op 0 de pedidos, presupuestos y traspasos)
DROP PROCEDURE IF EXISTS informacionClienteDocumento$$
CREATE PROCEDURE informacionClienteDocumento(pTelefono VARCHAR(30), pIdSucursal INT)
BEGIN
  SELECT c.idCliente, c.descripcion, c.rfcCliente, c.celular, c.direccion, c.referencias, c.recibe,
         IFNULL(co.flete, 0) AS flete, CAST(IFNULL(NULLIF(co.parametro, ''), '0') AS DECIMAL(12,2)) AS parametro, c.estatus AS Estatus,
         c.alerta, IFNULL(co.fleteDomingo, 0) AS fleteDomingo, c.entrecalles, 0 AS ordenTraspaso
    FROM clientes c LEFT JOIN colonias co ON co.idColonia = c.idColonia AND co.idSucursal = c.idSucursal
   WHERE pTelefono <> '' AND (c.telefono = pTelefono OR c.celular = pTelefono)
   ORDER BY c.idSucursal = pIdSucursal DESC LIMIT 1;
END$$

-- [0] op, [1] codigoBarra, [2] idPedido, [3] idSucursal, [4] monto, [5] descuento (el flete), [6] idUsuario, [7] cantidad,
-- [8] idCliente (13/14 renglón; 30-33 sucursal destino), [9] telefono, [10] direccionEntrega, [11] referencias, [12] precio,
-- [13] estatus (13/14 idProducto), [14] recibe, [15] cadenaInsert (12 motivo), [16] nombreUsuario, [17] entrega, [18] entreCalles.
-- Tipo del documento por operación: 2/11 pedido (1), 15/16 crédito (2), 17/18 mayoreo (3), 19/20 nota sin envío (4).
DROP PROCEDURE IF EXISTS accionesPedidos$$
CREATE PROCEDURE accionesPedidos(pOpcion INT, pCodigoBarra VARCHAR(50), pIdPedido INT, pIdSucursal INT, pMonto DOUBLE, pDescuento DOUBLE,
  pIdUsuario INT, pCantidad DOUBLE, pIdCliente INT, pTelefono VARCHAR(30), pDireccionEntrega VARCHAR(250), pReferencias VARCHAR(250),
  pPrecio DOUBLE, pEstatus INT, pRecibe VARCHAR(150), pCadenaInsert LONGTEXT, pNombreUsuario VARCHAR(100), pEntrega VARCHAR(50),
  pEntreCalles VARCHAR(250))
BEGIN
  DECLARE vId INT;
  DECLARE vTipo INT DEFAULT CASE WHEN pOpcion IN (2, 11) THEN 1 WHEN pOpcion IN (15, 16) THEN 2 WHEN pOpcion IN (17, 18) THEN 3 ELSE 4 END;
  DECLARE EXIT HANDLER FOR SQLEXCEPTION BEGIN ROLLBACK; SELECT '1' AS estatus; END;
  CASE
  WHEN pOpcion = 0 THEN
    CALL informacionClienteDocumento(pTelefono, pIdSucursal);
  WHEN pOpcion = 10 THEN
    -- el folio se aparta con el encabezado (tipo 0) y se confirma al guardar
    SELECT IFNULL(MAX(idPedido), 0) + 1 INTO vId FROM pedidos WHERE idSucursal = pIdSucursal;
    INSERT INTO pedidos (idPedido, direccionEntrega, referencias, idCliente, idUsuario, fecha, idSucursal, recibe, telefono, estatus,
      flete, monto, impreso, nombeUsuario, entrega, tipo, entrecalles)
    VALUES (vId, pDireccionEntrega, pReferencias, pIdCliente, pIdUsuario, NOW(), pIdSucursal, pRecibe, pTelefono, 0,
      pDescuento, pMonto, 0, pNombreUsuario, pEntrega, 0, pEntreCalles);
    SELECT vId AS idPedido;
  WHEN pOpcion IN (11, 15, 17, 19) THEN
    START TRANSACTION;
    UPDATE pedidos SET tipo = vTipo, estatus = 1, monto = pMonto
     WHERE idPedido = pIdPedido AND idSucursal = pIdSucursal AND tipo IN (0, vTipo);
    CALL ejecutarCadenaDocumento(pCadenaInsert);
    CALL moverExistencia(CONCAT('SELECT idProducto, cantidad FROM productospedido WHERE idPedido = ', pIdPedido, ' AND idSucursal = ', pIdSucursal), pIdSucursal, -1, 5);
    COMMIT;
    SELECT '0' AS estatus;
  WHEN pOpcion IN (2, 16, 18, 20) THEN
    SELECT p.idCliente AS idcliente, p.telefono,
           (SELECT c.descripcion FROM clientes c WHERE c.idCliente = p.idCliente ORDER BY c.idSucursal = p.idSucursal DESC LIMIT 1) AS cliente,
           (SELECT c.celular FROM clientes c WHERE c.idCliente = p.idCliente ORDER BY c.idSucursal = p.idSucursal DESC LIMIT 1) AS celular,
           p.nombeUsuario, p.recibe AS Recibe, p.direccionEntrega, p.referencias, p.idPedido, p.flete,
           IFNULL((SELECT CAST(IFNULL(NULLIF(co.parametro, ''), '0') AS DECIMAL(12,2)) FROM clientes c
                    INNER JOIN colonias co ON co.idColonia = c.idColonia AND co.idSucursal = c.idSucursal
                   WHERE c.idCliente = p.idCliente ORDER BY c.idSucursal = p.idSucursal DESC LIMIT 1), 0) AS parametro,
           p.impreso, p.entrega, DATE_FORMAT(p.fecha, '%Y-%m-%d %H:%i:%s') AS fecha, p.estatus,
           (SELECT COUNT(*) FROM productospedido x WHERE x.idPedido = p.idPedido AND x.idSucursal = p.idSucursal) AS renglones,
           p.entrecalles, pp.cantidad, pr.codigoInterno, pr.descripcion AS producto, pp.precio, pr.iva, pp.idProducto, pp.renglon,
           pr.codigoBarra
      FROM pedidos p
     INNER JOIN productospedido pp ON pp.idPedido = p.idPedido AND pp.idSucursal = p.idSucursal
      LEFT JOIN productos pr ON pr.idProducto = pp.idProducto AND pr.idSucursal = pp.idSucursal
     WHERE p.idPedido = pIdPedido AND p.idSucursal = pIdSucursal AND p.tipo = vTipo
     ORDER BY pp.renglon;
  WHEN pOpcion = 4 THEN
    UPDATE pedidos SET impreso = impreso + 1 WHERE idPedido = pIdPedido AND idSucursal = pIdSucursal AND tipo > 0;
    SELECT '0' AS estatus;
  WHEN pOpcion = 12 THEN
    START TRANSACTION;
    UPDATE pedidos SET estatus = 2, motivoCancelacion = pCadenaInsert, idUsuarioCancela = pIdUsuario
     WHERE idPedido = pIdPedido AND idSucursal = pIdSucursal AND tipo > 0 AND estatus <> 2;
    IF ROW_COUNT() = 0 THEN
      ROLLBACK;
      SELECT '1' AS estatus;
    ELSE
      CALL moverExistencia(CONCAT('SELECT idProducto, cantidad FROM productospedido WHERE idPedido = ', pIdPedido, ' AND idSucursal = ', pIdSucursal), pIdSucursal, 1, 2);
      COMMIT;
      SELECT '0' AS estatus;
    END IF;
  WHEN pOpcion IN (13, 14) THEN
    UPDATE productospedido SET cantidad = pCantidad, precio = IF(pOpcion = 14, pPrecio, precio)
     WHERE idPedido = pIdPedido AND idSucursal = pIdSucursal AND renglon = pIdCliente AND idProducto = pEstatus;
    UPDATE pedidos SET monto = pMonto WHERE idPedido = pIdPedido AND idSucursal = pIdSucursal AND tipo > 0;
    SELECT '0' AS estatus;
  WHEN pOpcion = 30 THEN
    -- productos que salen a la sucursal destino y el total del envío
    START TRANSACTION;
    DELETE FROM productosenvio WHERE idPedido = pIdPedido AND idSucursal = pIdSucursal AND idSucursalDestino = pIdCliente;
    CALL ejecutarCadenaDocumento(pCadenaInsert);
    UPDATE envios SET monto = pMonto WHERE idPedido = pIdPedido AND idSucursal = pIdSucursal AND idSucursalDestino = pIdCliente;
    COMMIT;
    SELECT '0' AS estatus;
  WHEN pOpcion = 31 AND NOT EXISTS (SELECT 1 FROM pedidosenviados WHERE idPedido = pIdPedido AND idSucursalOrigen = pIdSucursal
                                       AND idSucursalDestino = pIdCliente AND estatusEnvio <> 6) THEN
    -- el timer de la ventana principal ya lo regresó (o no hay envío local)
    SELECT '0' AS estatus;
  WHEN pOpcion IN (31, 33) THEN
    -- envío cancelado (31, una vez: el envío local queda cancelado y accionesEnvios op 20 contesta 6) o reenviado (33):
    -- la sucursal de origen recupera lo que había enviado
    CALL moverExistencia(CONCAT('SELECT idProducto, cantidad FROM productosenvio WHERE idPedido = ', pIdPedido, ' AND idSucursal = ', pIdSucursal,
      ' AND idSucursalDestino = ', pIdCliente, ' AND estatusRenglon <> 5'), pIdSucursal, 1, 4);
    UPDATE pedidosenviados SET estatusEnvio = 6 WHERE idPedido = pIdPedido AND idSucursalOrigen = pIdSucursal AND idSucursalDestino = pIdCliente;
    SELECT '0' AS estatus;
  WHEN pOpcion = 32 THEN
    -- envío recibido que se cancela: la sucursal destino recupera lo que le quitó accionesEnvios op 101
    CALL moverExistencia(CONCAT('SELECT idProducto, cantidad FROM productosenvio WHERE idPedido = ', pIdPedido, ' AND idSucursal = ', pIdSucursal,
      ' AND idSucursalDestino = ', pIdCliente, ' AND estatusRenglon = 5'), pIdCliente, 1, 4);
    SELECT '0' AS estatus;
  ELSE
    SELECT '1' AS estatus;
  END CASE;
END$$

-- Presupuestos: los parámetros de accionesPedidos sin entreCalles ([2] idPresupuesto). No mueven inventario.
DROP PROCEDURE IF EXISTS accionesPresupuestos$$
CREATE PROCEDURE accionesPresupuestos(pOpcion INT, pCodigoBarra VARCHAR(50), pIdPresupuesto INT, pIdSucursal INT, pMonto DOUBLE,
  pDescuento DOUBLE, pIdUsuario INT, pCantidad DOUBLE, pIdCliente INT, pTelefono VARCHAR(30), pDireccionEntrega VARCHAR(250),
  pReferencias VARCHAR(250), pPrecio DOUBLE, pEstatus INT, pRecibe VARCHAR(150), pCadenaInsert LONGTEXT, pNombreUsuario VARCHAR(100),
  pEntrega VARCHAR(50))
BEGIN
  DECLARE vId INT;
  DECLARE EXIT HANDLER FOR SQLEXCEPTION BEGIN ROLLBACK; SELECT '1' AS estatus; END;
  CASE
  WHEN pOpcion = 0 THEN
    CALL informacionClienteDocumento(pTelefono, pIdSucursal);
  WHEN pOpcion = 10 THEN
    SELECT IFNULL(MAX(idPresupuesto), 0) + 1 INTO vId FROM presupuestos WHERE idSucursal = pIdSucursal;
    INSERT INTO presupuestos (idPresupuesto, direccionEntrega, referencias, idCliente, idUsuario, fecha, idSucursal, recibe, telefono,
      estatus, monto, descuento, nombreUsuario, entrega)
    VALUES (vId, pDireccionEntrega, pReferencias, pIdCliente, pIdUsuario, NOW(), pIdSucursal, pRecibe, pTelefono, 0, pMonto, pDescuento,
      pNombreUsuario, pEntrega);
    SELECT vId AS idPresupuesto;
  WHEN pOpcion = 11 THEN
    START TRANSACTION;
    UPDATE presupuestos SET estatus = 1, monto = pMonto WHERE idPresupuesto = pIdPresupuesto AND idSucursal = pIdSucursal;
    CALL ejecutarCadenaDocumento(pCadenaInsert);
    COMMIT;
    SELECT '0' AS estatus;
  WHEN pOpcion = 2 THEN
    SELECT p.idCliente AS idcliente, p.telefono,
           (SELECT c.descripcion FROM clientes c WHERE c.idCliente = p.idCliente ORDER BY c.idSucursal = p.idSucursal DESC LIMIT 1) AS cliente,
           (SELECT c.celular FROM clientes c WHERE c.idCliente = p.idCliente ORDER BY c.idSucursal = p.idSucursal DESC LIMIT 1) AS celular,
           p.nombreUsuario AS nombeUsuario, p.recibe AS Recibe, p.direccionEntrega, p.referencias, p.idPresupuesto AS idPedido,
           p.descuento AS flete, 0 AS parametro, p.impreso, p.entrega, DATE_FORMAT(p.fecha, '%Y-%m-%d %H:%i:%s') AS fecha, p.estatus,
           '' AS entrecalles, pp.cantidad, pr.codigoInterno, pr.descripcion AS producto, pp.precio, pr.iva, pp.idProducto, pp.renglon,
           pr.codigoBarra
      FROM presupuestos p
     INNER JOIN productospresupuesto pp ON pp.idPresupuesto = p.idPresupuesto AND pp.idSucursal = p.idSucursal
      LEFT JOIN productos pr ON pr.idProducto = pp.idProducto AND pr.idSucursal = pp.idSucursal
     WHERE p.idPresupuesto = pIdPresupuesto AND p.idSucursal = pIdSucursal AND p.estatus > 0
     ORDER BY pp.renglon;
  WHEN pOpcion = 4 THEN
    UPDATE presupuestos SET impreso = impreso + 1 WHERE idPresupuesto = pIdPresupuesto AND idSucursal = pIdSucursal;
    SELECT '0' AS estatus;
  WHEN pOpcion = 12 THEN
    UPDATE presupuestos SET estatus = 2, motivoCancelacion = pCadenaInsert
     WHERE idPresupuesto = pIdPresupuesto AND idSucursal = pIdSucursal AND estatus = 1;
    SELECT IF(ROW_COUNT() > 0, '0', '1') AS estatus;
  WHEN pOpcion IN (13, 14) THEN
    UPDATE productospresupuesto SET cantidad = pCantidad, precio = IF(pOpcion = 14, pPrecio, precio)
     WHERE idPresupuesto = pIdPresupuesto AND idSucursal = pIdSucursal AND renglon = pIdCliente AND idProducto = pEstatus;
    UPDATE presupuestos SET monto = pMonto WHERE idPresupuesto = pIdPresupuesto AND idSucursal = pIdSucursal;
    SELECT '0' AS estatus;
  ELSE
    SELECT '1' AS estatus;
  END CASE;
END$$

-- Notas internas (traspasos): los parámetros de accionesPedidos ([2] idTraspaso) más [19] ordenTraspaso. Sacan la mercancía del inventario.
DROP PROCEDURE IF EXISTS accionesTraspasos$$
CREATE PROCEDURE accionesTraspasos(pOpcion INT, pCodigoBarra VARCHAR(50), pIdTraspaso INT, pIdSucursal INT, pMonto DOUBLE,
  pDescuento DOUBLE, pIdUsuario INT, pCantidad DOUBLE, pIdCliente INT, pTelefono VARCHAR(30), pDireccionEntrega VARCHAR(250),
  pReferencias VARCHAR(250), pPrecio DOUBLE, pEstatus INT, pRecibe VARCHAR(150), pCadenaInsert LONGTEXT, pNombreUsuario VARCHAR(100),
  pEntrega VARCHAR(50), pEntreCalles VARCHAR(250), pOrdenTraspaso INT)
BEGIN
  DECLARE vId INT;
  DECLARE EXIT HANDLER FOR SQLEXCEPTION BEGIN ROLLBACK; SELECT '1' AS estatus; END;
  CASE
  WHEN pOpcion = 0 THEN
    CALL informacionClienteDocumento(pTelefono, pIdSucursal);
  WHEN pOpcion = 10 THEN
    SELECT IFNULL(MAX(idTraspaso), 0) + 1 INTO vId FROM traspasos WHERE idSucursal = pIdSucursal;
    INSERT INTO traspasos (idTraspaso, direccionEntrega, referencias, idCliente, idUsuario, fecha, idSucursal, recibe, telefono, estatus,
      monto, descuento, nombreUsuario, entrega, entrecalles, ordenTraspaso)
    VALUES (vId, pDireccionEntrega, pReferencias, pIdCliente, pIdUsuario, NOW(), pIdSucursal, pRecibe, pTelefono, 0, pMonto, pDescuento,
      pNombreUsuario, pEntrega, pEntreCalles, IF(pOrdenTraspaso < 0, 0, pOrdenTraspaso));
    SELECT vId AS idTraspaso;
  WHEN pOpcion = 11 THEN
    START TRANSACTION;
    UPDATE traspasos SET estatus = 1, monto = pMonto WHERE idTraspaso = pIdTraspaso AND idSucursal = pIdSucursal;
    CALL ejecutarCadenaDocumento(pCadenaInsert);
    CALL moverExistencia(CONCAT('SELECT idProducto, cantidad FROM productostraspaso WHERE idTraspaso = ', pIdTraspaso, ' AND idSucursal = ', pIdSucursal), pIdSucursal, -1, 8);
    COMMIT;
    SELECT '0' AS estatus;
  WHEN pOpcion = 2 THEN
    SELECT t.idCliente AS idcliente, t.telefono,
           (SELECT c.descripcion FROM clientes c WHERE c.idCliente = t.idCliente ORDER BY c.idSucursal = t.idSucursal DESC LIMIT 1) AS cliente,
           (SELECT c.celular FROM clientes c WHERE c.idCliente = t.idCliente ORDER BY c.idSucursal = t.idSucursal DESC LIMIT 1) AS celular,
           t.nombreUsuario AS nombeUsuario, t.recibe AS Recibe, t.direccionEntrega, t.referencias, t.idTraspaso AS idPedido,
           t.descuento AS flete, 0 AS parametro, t.impreso, t.entrega, DATE_FORMAT(t.fecha, '%Y-%m-%d %H:%i:%s') AS fecha, t.estatus,
           t.entrecalles, t.ordenTraspaso, pt.cantidad, pr.codigoInterno, pr.descripcion AS producto, pt.precio, pr.iva, pt.idProducto,
           pt.renglon, pr.codigoBarra
      FROM traspasos t
     INNER JOIN productostraspaso pt ON pt.idTraspaso = t.idTraspaso AND pt.idSucursal = t.idSucursal
      LEFT JOIN productos pr ON pr.idProducto = pt.idProducto AND pr.idSucursal = pt.idSucursal
     WHERE t.idTraspaso = pIdTraspaso AND t.idSucursal = pIdSucursal AND t.estatus > 0
     ORDER BY pt.renglon;
  WHEN pOpcion = 4 THEN
    UPDATE traspasos SET impreso = impreso + 1 WHERE idTraspaso = pIdTraspaso AND idSucursal = pIdSucursal;
    SELECT '0' AS estatus;
  WHEN pOpcion = 12 THEN
    START TRANSACTION;
    UPDATE traspasos SET estatus = 2, motivoCancelacion = pCadenaInsert
     WHERE idTraspaso = pIdTraspaso AND idSucursal = pIdSucursal AND estatus = 1;
    IF ROW_COUNT() = 0 THEN
      ROLLBACK;
      SELECT '1' AS estatus;
    ELSE
      CALL moverExistencia(CONCAT('SELECT idProducto, cantidad FROM productostraspaso WHERE idTraspaso = ', pIdTraspaso, ' AND idSucursal = ', pIdSucursal), pIdSucursal, 1, 4);
      COMMIT;
      SELECT '0' AS estatus;
    END IF;
  WHEN pOpcion IN (13, 14) THEN
    UPDATE productostraspaso SET cantidad = pCantidad, precio = IF(pOpcion = 14, pPrecio, precio)
     WHERE idTraspaso = pIdTraspaso AND idSucursal = pIdSucursal AND renglon = pIdCliente AND idProducto = pEstatus;
    UPDATE traspasos SET monto = pMonto WHERE idTraspaso = pIdTraspaso AND idSucursal = pIdSucursal;
    SELECT '0' AS estatus;
  ELSE
    SELECT '1' AS estatus;
  END CASE;
END$$

-- Tickets (Clases.Venta): [0] op, [1] idTicket, [2] idSucursal, [3] idUsuario, [4] idTipoPago, [5] monto, [6] descuento,
-- [7] nombreUsuario, [8] cadenaInsert (12/23/31 motivo), [9] fechaInicio, [10] fechaFin, [11] origen (tipo de documento).
-- 10/20 folio nuevo de ticket/devolución, 1/21 guardar, 11/22 buscar, 12/23 cancelar, 24 ticket pagado, 25 nota pagada,
-- 26 registrar el pago (frmPagar), 27 pagos del documento, 30 ¿es atípica?, 31 marcar atípica.
DROP PROCEDURE IF EXISTS accionesVentas$$
CREATE PROCEDURE accionesVentas(pOperacion INT, pIdTicket INT, pIdSucursal INT, pIdUsuario INT, pIdTipoPago INT, pMonto DOUBLE,
  pDescuento DOUBLE, pNombreUsuario VARCHAR(100), pCadenaInsert LONGTEXT, pFechaInicio VARCHAR(20), pFechaFin VARCHAR(20), pOrigen INT)
BEGIN
  DECLARE vId INT;
  DECLARE EXIT HANDLER FOR SQLEXCEPTION BEGIN ROLLBACK; SELECT '1' AS estatus; END;
  CASE
  WHEN pOperacion = 10 THEN
    SELECT IFNULL(MAX(idTicket), 0) + 1 INTO vId FROM tickets WHERE idSucursal = pIdSucursal;
    INSERT INTO tickets (idTicket, idSucursal, idUsuario, fecha, total, estatus, pagado, idTipoPago, nombreUsuario, descuento)
    VALUES (vId, pIdSucursal, pIdUsuario, NOW(), pMonto, 0, 0, IF(pIdTipoPago < 1, 1, pIdTipoPago), pNombreUsuario, pDescuento);
    SELECT vId AS idTicket;
  WHEN pOperacion = 20 THEN
    INSERT INTO devoluciones (idDocumento, fecha, idSucursal, idUsuario, documentoDevolver, fechaMovimiento, monto, estatus)
    VALUES (0, NOW(), pIdSucursal, pIdUsuario, 0, NOW(), pMonto, 0);
    SELECT LAST_INSERT_ID() AS idTicket;
  WHEN pOperacion = 1 THEN
    START TRANSACTION;
    CALL ejecutarCadenaDocumento(pCadenaInsert);
    UPDATE tickets SET estatus = 1 WHERE idTicket = pIdTicket AND idSucursal = pIdSucursal;
    CALL moverExistencia(CONCAT('SELECT idProducto, cantidad FROM ventas WHERE idTicket = ', pIdTicket, ' AND idSucursal = ', pIdSucursal), pIdSucursal, -1, 5);
    COMMIT;
    SELECT '0' AS estatus;
  WHEN pOperacion = 21 THEN
    START TRANSACTION;
    CALL ejecutarCadenaDocumento(pCadenaInsert);
    UPDATE devoluciones SET estatus = 1 WHERE idDevolucion = pIdTicket AND idSucursal = pIdSucursal;
    CALL moverExistencia(CONCAT('SELECT idProducto, cantidad FROM productosDevolucion WHERE idDevolucion = ', pIdTicket, ' AND idSucursal = ', pIdSucursal), pIdSucursal, 1, 2);
    COMMIT;
    SELECT '0' AS estatus;
  WHEN pOperacion = 11 THEN
    SELECT t.estatus, p.codigoInterno, v.cantidad, p.descripcion, p.codigoBarra, v.monto, v.precioProducto, p.iva, v.idProducto,
           t.nombreUsuario, DATE_FORMAT(t.fecha, '%Y-%m-%d %H:%i:%s') AS fechaTicket
      FROM tickets t INNER JOIN ventas v ON v.idTicket = t.idTicket AND v.idSucursal = t.idSucursal
      LEFT JOIN productos p ON p.idProducto = v.idProducto AND p.idSucursal = v.idSucursal
     WHERE t.idTicket = pIdTicket AND t.idSucursal = pIdSucursal;
  WHEN pOperacion = 22 THEN
    SELECT d.estatus, p.codigoInterno, v.cantidad, p.descripcion, p.codigoBarra, v.monto, v.precioProducto, p.iva, v.idProducto,
           IFNULL(u.usuario, '') AS nombreUsuario, DATE_FORMAT(d.fecha, '%Y-%m-%d %H:%i:%s') AS fechaTicket
      FROM devoluciones d INNER JOIN productosDevolucion v ON v.idDevolucion = d.idDevolucion AND v.idSucursal = d.idSucursal
      LEFT JOIN productos p ON p.idProducto = v.idProducto AND p.idSucursal = v.idSucursal
      LEFT JOIN usuarios u ON u.idUsuario = d.idUsuario AND u.idSucursal = d.idSucursal
     WHERE d.idDevolucion = pIdTicket AND d.idSucursal = pIdSucursal;
  WHEN pOperacion = 12 THEN
    START TRANSACTION;
    UPDATE tickets SET estatus = 2, idUsuarioCancela = pIdUsuario, motivoCancelacion = pCadenaInsert
     WHERE idTicket = pIdTicket AND idSucursal = pIdSucursal AND estatus <> 2;
    IF ROW_COUNT() = 0 THEN
      ROLLBACK;
      SELECT '1' AS estatus;
    ELSE
      CALL moverExistencia(CONCAT('SELECT idProducto, cantidad FROM ventas WHERE idTicket = ', pIdTicket, ' AND idSucursal = ', pIdSucursal), pIdSucursal, 1, 2);
      COMMIT;
      SELECT '0' AS estatus;
    END IF;
  WHEN pOperacion = 23 THEN
    START TRANSACTION;
    UPDATE devoluciones SET estatus = 2, motivoCancelacion = pCadenaInsert
     WHERE idDevolucion = pIdTicket AND idSucursal = pIdSucursal AND estatus <> 2;
    IF ROW_COUNT() = 0 THEN
      ROLLBACK;
      SELECT '1' AS estatus;
    ELSE
      CALL moverExistencia(CONCAT('SELECT idProducto, cantidad FROM productosDevolucion WHERE idDevolucion = ', pIdTicket, ' AND idSucursal = ', pIdSucursal), pIdSucursal, -1, 5);
      COMMIT;
      SELECT '0' AS estatus;
    END IF;
  WHEN pOperacion = 24 THEN
    UPDATE tickets SET pagado = 1, estatus = 3 WHERE idTicket = pIdTicket AND idSucursal = pIdSucursal AND estatus = 1;
    SELECT IF(ROW_COUNT() > 0, '0', '1') AS estatus;
  WHEN pOperacion = 25 THEN
    UPDATE pedidos SET estatus = 3 WHERE idPedido = pIdTicket AND idSucursal = pIdSucursal AND tipo = pOrigen AND estatus = 1;
    SELECT IF(ROW_COUNT() > 0, '0', '1') AS estatus;
  WHEN pOperacion = 26 THEN
    INSERT INTO pagos (tipoDocumento, folio, idSucursal, idTipoPago, monto, fecha, idUsuario)
    VALUES (pOrigen, pIdTicket, pIdSucursal, pIdTipoPago, pMonto, NOW(), pIdUsuario);
    UPDATE tickets SET idTipoPago = pIdTipoPago WHERE pOrigen = 1 AND idTicket = pIdTicket AND idSucursal = pIdSucursal;
    SELECT '0' AS estatus;
  WHEN pOperacion = 27 THEN
    SELECT tp.descripcion AS formaPago, pg.monto, DATE_FORMAT(pg.fecha, '%Y-%m-%d %H:%i:%s') AS fecha
      FROM pagos pg LEFT JOIN tipospago tp ON tp.idTipoPago = pg.idTipoPago
     WHERE pg.tipoDocumento = pOrigen AND pg.folio = pIdTicket AND pg.idSucursal = pIdSucursal ORDER BY pg.fecha;
  WHEN pOperacion = 30 THEN
    SELECT IF(EXISTS (SELECT 1 FROM ventasAtipicas WHERE tipoDocumento = pOrigen AND folio = pIdTicket AND idSucursal = pIdSucursal),
              '0', '1') AS estatus;
  WHEN pOperacion = 31 THEN
    INSERT INTO ventasAtipicas (tipoDocumento, folio, idSucursal, fecha, motivo, idUsuario)
    VALUES (pOrigen, pIdTicket, pIdSucursal, NOW(), pCadenaInsert, pIdUsuario);
    SELECT '0' AS estatus;
  ELSE
    SELECT '1' AS estatus;
  END CASE;
END$$

-- Devoluciones (Clases.Devolucion): [0] opcion (0 buscar el documento, 1 folio, 2 guardar), [1] idDevolucion, [2] idDocumento,
-- [3] fecha, [4] idSucursal, [5] idUsuario, [6] motivoCancelacion, [7] cadenaInsert, [8] documentoDevolver (0 ticket, 1 nota),
-- [9] fechaMovimiento, [10] vigencia, [11] motivoDevolucion, [12] disposicion (0 efectivo, 1 vale), [13] monto.
DROP PROCEDURE IF EXISTS accionesDevoluciones$$
CREATE PROCEDURE accionesDevoluciones(pOpcion INT, pIdDevolucion INT, pIdDocumento INT, pFecha VARCHAR(20), pIdSucursal INT,
  pIdUsuario INT, pMotivoCancelacion VARCHAR(250), pCadenaInsert LONGTEXT, pDocumentoDevolver INT, pFechaMovimiento VARCHAR(20),
  pVigencia VARCHAR(20), pMotivoDevolucion VARCHAR(250), pDisposicion INT, pMonto DOUBLE)
BEGIN
  DECLARE EXIT HANDLER FOR SQLEXCEPTION BEGIN ROLLBACK; SELECT '1' AS estatus; END;
  CASE
  WHEN pOpcion = 0 THEN
    -- productos del ticket o de la nota que se devuelve
    IF pDocumentoDevolver = 0 THEN
      SELECT t.estatus, v.idProducto, p.codigoInterno, p.descripcion, v.cantidad, v.precioProducto AS precio, v.monto
        FROM tickets t INNER JOIN ventas v ON v.idTicket = t.idTicket AND v.idSucursal = t.idSucursal
        LEFT JOIN productos p ON p.idProducto = v.idProducto AND p.idSucursal = v.idSucursal
       WHERE t.idTicket = pIdDocumento AND t.idSucursal = pIdSucursal;
    ELSE
      SELECT pe.estatus, pp.idProducto, p.codigoInterno, p.descripcion, pp.cantidad, pp.precio, ROUND(pp.precio * pp.cantidad, 2) AS monto
        FROM pedidos pe INNER JOIN productospedido pp ON pp.idPedido = pe.idPedido AND pp.idSucursal = pe.idSucursal
        LEFT JOIN productos p ON p.idProducto = pp.idProducto AND p.idSucursal = pp.idSucursal
       WHERE pe.idPedido = pIdDocumento AND pe.idSucursal = pIdSucursal AND pe.tipo > 0;
    END IF;
  WHEN pOpcion = 1 THEN
    INSERT INTO devoluciones (idDocumento, fecha, idSucursal, idUsuario, documentoDevolver, fechaMovimiento, monto, estatus)
    VALUES (pIdDocumento, NOW(), pIdSucursal, pIdUsuario, pDocumentoDevolver, NOW(), 0, 0);
    SELECT LAST_INSERT_ID() AS idDevolucion;
  WHEN pOpcion = 2 THEN
    START TRANSACTION;
    CALL ejecutarCadenaDocumento(pCadenaInsert);
    UPDATE devoluciones SET idDocumento = pIdDocumento, documentoDevolver = pDocumentoDevolver, motivoDevolucion = pMotivoDevolucion,
           disposicion = pDisposicion, monto = pMonto, vigencia = IF(pDisposicion = 1, STR_TO_DATE(pVigencia, '%Y-%m-%d'), NULL),
           motivoCancelacion = pMotivoCancelacion, estatus = 1
     WHERE idDevolucion = pIdDevolucion AND idSucursal = pIdSucursal;
    CALL moverExistencia(CONCAT('SELECT idProducto, cantidad FROM productosDevolucion WHERE idDevolucion = ', pIdDevolucion, ' AND idSucursal = ', pIdSucursal), pIdSucursal, 1, 2);
    IF pDisposicion = 1 THEN
      INSERT INTO vales (idDevolucion, idSucursal, monto, fecha, vigencia, estatus)
      VALUES (pIdDevolucion, pIdSucursal, pMonto, NOW(), STR_TO_DATE(pVigencia, '%Y-%m-%d'), 1);
    END IF;
    COMMIT;
    SELECT '0' AS estatus, IF(pDisposicion = 1, LAST_INSERT_ID(), 0) AS idVale;
  ELSE
    SELECT '1' AS estatus;
  END CASE;
END$$

DELIMITER ;
