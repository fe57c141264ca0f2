-- Envíos de pedidos entre sucursales (Clases.Envio, src/Clases/Envios.cs).
-- Sucursal (base local, Query): ops 0, 20, 100, 101. Servidor central (QueryInternet): ops 1, 2, 3, 10-18.
-- Estatus del envío: 1 enviado, 2 impreso, 3 cargado, 4 en ruta, 5 entregado, 6 cancelado, 7 bloqueado.
DELIMITER $$

DROP PROCEDURE IF EXISTS accionesEnvios$$
CREATE PROCEDURE accionesEnvios(pOpcion INT, pIdPedido INT, pIdUsuarioOrigen INT, pIdSucursalOrigen INT, pIdUsuarioDestino INT,
  pIdSucursalDestino INT, pDescripcion VARCHAR(250), pEnvia VARCHAR(100), pRecibe VARCHAR(100), pCliente VARCHAR(150),
  pEntrega VARCHAR(50), pTotal DOUBLE, pPagado INT, pTipo INT, pFechaInicial DATE, pFechaFinal DATE, pChofer VARCHAR(100),
  pChecador VARCHAR(100), pHoraSalida VARCHAR(20), pObservacionSalida VARCHAR(250), pHoraEntrega VARCHAR(20),
  pObservacionEntrega VARCHAR(250), pEstatus INT, pFechaPago VARCHAR(30), pMontoAbono DOUBLE, pMontoRestante DOUBLE,
  pIdSucursalPago INT)
BEGIN
  CASE pOpcion
    -- local: copia el pedido a envios, registra el envío y regresa los renglones del pedido (frmEnviar los vuelve a insertar)
    WHEN 0 THEN
      IF NOT EXISTS (SELECT 1 FROM pedidos WHERE idPedido = pIdPedido AND idSucursal = pIdSucursalOrigen AND tipo = pTipo AND estatus <> 2) THEN
        SELECT '1' AS resultado;
      ELSE
        DELETE FROM envios WHERE idPedido = pIdPedido AND idSucursal = pIdSucursalOrigen AND tipo = pTipo AND idSucursalDestino = pIdSucursalDestino;
        INSERT INTO envios (idPedido, direccionEntrega, referencias, idCliente, idUsuario, fecha, idSucursal, recibe, telefono, estatus,
            flete, monto, impreso, nombeUsuario, entrega, tipo, entrecalles, motivoCancelacion, estatusPedido, esFrente, llaveComprobante,
            idSucursalDestino)
          SELECT idPedido, direccionEntrega, referencias, idCliente, idUsuario, fecha, idSucursal, recibe, telefono, estatus,
            flete, monto, impreso, nombeUsuario, entrega, tipo, entrecalles, motivoCancelacion, estatusPedido, esFrente, llaveComprobante,
            pIdSucursalDestino
            FROM pedidos WHERE idPedido = pIdPedido AND idSucursal = pIdSucursalOrigen AND tipo = pTipo;
        DELETE FROM pedidosenviados WHERE idPedido = pIdPedido AND idSucursalOrigen = pIdSucursalOrigen AND idSucursalDestino = pIdSucursalDestino;
        INSERT INTO pedidosenviados (idPedido, idSucursalOrigen, idSucursalDestino, tipo, idUsuarioOrigen, idUsuarioDestino, descripcion,
            envia, recibe, cliente, entrega, total, pagado, fecha, estatusEnvio, fechaPago, montoAbono, montoRestante, idSucursalPago)
          VALUES (pIdPedido, pIdSucursalOrigen, pIdSucursalDestino, pTipo, pIdUsuarioOrigen, pIdUsuarioDestino, pDescripcion,
            pEnvia, pRecibe, pCliente, pEntrega, pTotal, pPagado, NOW(), 1, NULLIF(pFechaPago, ''), pMontoAbono, pMontoRestante, pIdSucursalPago);
        SELECT '0' AS resultado, pp.renglon, pp.cantidad, pp.idPedido, pp.idProducto, pp.precio, pp.idSucursal, pp.estatusRenglon,
               IFNULL(pr.codigoInterno, '') AS codigoInterno, IFNULL(pr.descripcion, '') AS descripcion
          FROM productospedido pp
          LEFT JOIN productos pr ON pr.idProducto = pp.idProducto AND pr.idSucursal = pp.idSucursal
         WHERE pp.idPedido = pIdPedido AND pp.idSucursal = pIdSucursalOrigen AND pp.cantidad > 0
         ORDER BY pp.renglon;
      END IF;

    -- central: envíos de la sucursal (recibido = 1 los que llegan a ella, 0 los que ella mandó) entre dos fechas
    WHEN 1 THEN
      SELECT IF(pe.idSucursalDestino = pIdSucursalDestino, 1, 0) AS recibido, pe.idPedido, pe.descripcion, pe.idUsuarioOrigen,
             pe.idSucursalOrigen, pe.idUsuarioDestino, pe.idSucursalDestino,
             CASE pe.tipo WHEN 1 THEN 'Pedido' WHEN 2 THEN 'Credito' WHEN 3 THEN 'Mayoreo' ELSE 'Sin Envio' END AS tipo,
             pe.pagado, pe.envia AS usuario, pe.observacionEntrega AS observaciones, pe.estatusEnvio,
             DATE_FORMAT(pe.fecha, '%Y-%m-%d %H:%i:%s') AS fecha, pe.chofer, pe.total AS importe,
             DATE_FORMAT(IFNULL(pe.fechaPago, pe.fecha), '%Y-%m-%d') AS fechaPago, pe.montoAbono, pe.montoRestante, pe.idSucursalPago
        FROM pedidosenviados pe
       WHERE (pe.idSucursalDestino = pIdSucursalDestino OR pe.idSucursalOrigen = pIdSucursalOrigen)
         AND DATE(pe.fecha) BETWEEN pFechaInicial AND pFechaFinal
       ORDER BY pe.fecha;

    -- central: encabezado y seguimiento de un envío
    WHEN 2 THEN
      SELECT pe.idPedido, pe.cliente, pe.entrega, pe.total, IFNULL(s.descripcion, '') AS origen, pe.idSucursalOrigen,
             pe.idSucursalDestino, pe.idUsuarioDestino, pe.envia, pe.idUsuarioOrigen, DATE_FORMAT(pe.fecha, '%Y-%m-%d %H:%i:%s') AS fecha,
             pe.descripcion, pe.observacionSalida, pe.observacionEntrega, pe.checador, pe.chofer, pe.estatusEnvio, pe.pagado,
             DATE_FORMAT(IFNULL(pe.fechaPago, pe.fecha), '%Y-%m-%d') AS fechaPago, pe.montoAbono, pe.montoRestante,
             IFNULL(DATE_FORMAT(pe.horaImpresion, '%Y-%m-%d %H:%i:%s'), '') AS horaImpresion,
             IFNULL(DATE_FORMAT(pe.horaCarga, '%Y-%m-%d %H:%i:%s'), '') AS horaCarga,
             IFNULL(DATE_FORMAT(pe.horaSalida, '%Y-%m-%d %H:%i:%s'), '') AS horaSalida,
             IFNULL(DATE_FORMAT(pe.horaEntrega, '%Y-%m-%d %H:%i:%s'), '') AS horaEntrega,
             IFNULL(DATE_FORMAT(pe.horaCancelacion, '%Y-%m-%d %H:%i:%s'), '') AS horaCancelacion
        FROM pedidosenviados pe LEFT JOIN sucursal s ON s.idSucursal = pe.idSucursalOrigen
       WHERE pe.idPedido = pIdPedido AND pe.idSucursalOrigen = pIdSucursalOrigen AND pe.idSucursalDestino = pIdSucursalDestino;

    -- central: el envío con sus productos, una fila por renglón con el encabezado repetido (recepción en la sucursal destino)
    WHEN 3 THEN
      SELECT e.idCliente AS idcliente, e.telefono, IFNULL(c.descripcion, pe.cliente) AS cliente, e.nombeUsuario, e.recibe AS Recibe,
             e.direccionEntrega, e.referencias, e.idPedido, e.flete, IFNULL(col.parametro, '0') AS parametro, pe.numeroImpresiones AS impreso,
             pe.estatusEnvio, e.entrega, DATE_FORMAT(e.fecha, '%Y-%m-%d %H:%i:%s') AS fecha, IFNULL(c.celular, '') AS celular, pe.pagado,
             (SELECT MAX(x.renglon) FROM productosenvio x WHERE x.idPedido = e.idPedido AND x.idSucursal = e.idSucursal
                 AND x.idSucursalDestino = e.idSucursalDestino) AS renglones,
             e.entrecalles, s.tituloEmpresa, s.subTituloEmpresa, s.direccionEmpresa, s.municipioEmpresa, s.rfcEmpresa, e.estatus,
             pr.cantidad, IFNULL(p.codigoInterno, '') AS codigoInterno, IFNULL(p.descripcion, '') AS producto, pr.precio,
             IFNULL(p.iva, 0) AS iva, pr.idProducto, pr.renglon, IFNULL(p.codigoBarra, '') AS codigoBarra
        FROM envios e
        JOIN pedidosenviados pe ON pe.idPedido = e.idPedido AND pe.idSucursalOrigen = e.idSucursal AND pe.idSucursalDestino = e.idSucursalDestino
        JOIN productosenvio pr ON pr.idPedido = e.idPedido AND pr.idSucursal = e.idSucursal AND pr.idSucursalDestino = e.idSucursalDestino
        LEFT JOIN productos p ON p.idProducto = pr.idProducto AND p.idSucursal = pr.idSucursal
        LEFT JOIN clientes c ON c.idCliente = e.idCliente AND c.idSucursal = e.idSucursal
        LEFT JOIN colonias col ON col.idColonia = c.idColonia AND col.idSucursal = c.idSucursal
        LEFT JOIN sucursal s ON s.idSucursal = e.idSucursal
       WHERE e.idPedido = pIdPedido AND e.idSucursal = pIdSucursalOrigen AND e.idSucursalDestino = pIdSucursalDestino AND e.tipo = pTipo
       ORDER BY pr.renglon;

    -- central: registra el envío (frmEnviar inserta después envios y productosenvio)
    WHEN 10 THEN
      IF EXISTS (SELECT 1 FROM pedidosenviados WHERE idPedido = pIdPedido AND idSucursalOrigen = pIdSucursalOrigen
                   AND idSucursalDestino = pIdSucursalDestino) THEN
        SELECT '1' AS resultado;
      ELSE
        INSERT INTO pedidosenviados (idPedido, idSucursalOrigen, idSucursalDestino, tipo, idUsuarioOrigen, idUsuarioDestino, descripcion,
            envia, recibe, cliente, entrega, total, pagado, fecha, estatusEnvio, fechaPago, montoAbono, montoRestante, idSucursalPago)
          VALUES (pIdPedido, pIdSucursalOrigen, pIdSucursalDestino, pTipo, pIdUsuarioOrigen, pIdUsuarioDestino, pDescripcion,
            pEnvia, pRecibe, pCliente, pEntrega, pTotal, pPagado, NOW(), 1, NULLIF(pFechaPago, ''), pMontoAbono, pMontoRestante, pIdSucursalPago);
        SELECT '0' AS resultado;
      END IF;

    -- central: avance del envío (11 impreso, 17 cargado, 12 en ruta, 13 entregado), contador de impresiones (14)
    WHEN 11 THEN
      UPDATE pedidosenviados SET estatusEnvio = 2, horaImpresion = NOW()
       WHERE idPedido = pIdPedido AND idSucursalOrigen = pIdSucursalOrigen AND idSucursalDestino = pIdSucursalDestino AND estatusEnvio = 1;
      SELECT IF(ROW_COUNT() > 0, '0', '1') AS resultado;
    WHEN 17 THEN
      UPDATE pedidosenviados SET estatusEnvio = 3, horaCarga = NOW()
       WHERE idPedido = pIdPedido AND idSucursalOrigen = pIdSucursalOrigen AND idSucursalDestino = pIdSucursalDestino AND estatusEnvio = 2;
      SELECT IF(ROW_COUNT() > 0, '0', '1') AS resultado;
    WHEN 12 THEN
      UPDATE pedidosenviados SET estatusEnvio = 4, horaSalida = NOW(), chofer = pChofer, checador = pChecador,
             observacionSalida = pObservacionSalida
       WHERE idPedido = pIdPedido AND idSucursalOrigen = pIdSucursalOrigen AND idSucursalDestino = pIdSucursalDestino AND estatusEnvio = 3;
      SELECT IF(ROW_COUNT() > 0, '0', '1') AS resultado;
    WHEN 13 THEN
      UPDATE pedidosenviados SET estatusEnvio = 5, horaEntrega = NOW(), observacionEntrega = pObservacionEntrega
       WHERE idPedido = pIdPedido AND idSucursalOrigen = pIdSucursalOrigen AND idSucursalDestino = pIdSucursalDestino AND estatusEnvio = 4;
      SELECT IF(ROW_COUNT() > 0, '0', '1') AS resultado;
    WHEN 14 THEN
      UPDATE pedidosenviados SET numeroImpresiones = numeroImpresiones + 1
       WHERE idPedido = pIdPedido AND idSucursalOrigen = pIdSucursalOrigen AND idSucursalDestino = pIdSucursalDestino;
      SELECT IF(ROW_COUNT() > 0, '0', '1') AS resultado;

    -- central: cuántos envíos vigentes (enviado, impreso o cargado) tiene el pedido
    WHEN 15 THEN
      SELECT COUNT(*) AS cuantos FROM pedidosenviados
       WHERE idPedido = pIdPedido AND idSucursalOrigen = pIdSucursalOrigen AND estatusEnvio IN (1, 2, 3);

    -- central: cancelar (antes de entregarse) o bloquear (antes de imprimirse) el envío
    WHEN 16 THEN
      UPDATE pedidosenviados SET estatusEnvio = 6, horaCancelacion = NOW(), observacionEntrega = pObservacionEntrega,
             motivoCancelacion = pObservacionEntrega
       WHERE idPedido = pIdPedido AND idSucursalOrigen = pIdSucursalOrigen AND idSucursalDestino = pIdSucursalDestino AND estatusEnvio < 5;
      SELECT IF(ROW_COUNT() > 0, '0', '1') AS resultado;
    WHEN 18 THEN
      UPDATE pedidosenviados SET estatusEnvio = 7, observacionEntrega = pObservacionEntrega
       WHERE idPedido = pIdPedido AND idSucursalOrigen = pIdSucursalOrigen AND idSucursalDestino = pIdSucursalDestino AND estatusEnvio = 1;
      SELECT IF(ROW_COUNT() > 0, '0', '1') AS resultado;

    -- local: ¿ya se envió el pedido a esa sucursal? 0 no, 1 sí, 6 sí pero ese envío se canceló
    WHEN 20 THEN
      SELECT IFNULL((SELECT IF(estatusEnvio = 6, '6', '1') FROM pedidosenviados
                      WHERE idPedido = pIdPedido AND idSucursalOrigen = pIdSucursalOrigen AND idSucursalDestino = pIdSucursalDestino
                      ORDER BY fecha DESC LIMIT 1), '0') AS resultado;

    -- local: regresa al inventario (moverExistencia, db/30-documentos.sql) lo enviado del pedido; 1 si alguna existencia queda negativa
    WHEN 100 THEN
      CALL moverExistencia(CONCAT('SELECT idProducto, cantidad FROM productosenvio WHERE idPedido = ', pIdPedido,
        ' AND idSucursal = ', pIdSucursalOrigen, ' AND estatusRenglon <> 5'), pIdSucursalOrigen, 1, 4);
      SELECT IF(EXISTS (SELECT 1 FROM productosenvio pe
                          JOIN productos x ON x.idProducto = pe.idProducto AND x.idSucursal = pIdSucursalOrigen
                          JOIN productos r ON r.idProducto = IF(x.productoReferencia > 0, x.productoReferencia, x.idProducto) AND r.idSucursal = x.idSucursal
                         WHERE pe.idPedido = pIdPedido AND pe.idSucursal = pIdSucursalOrigen AND pe.estatusRenglon <> 5 AND r.existencia < 0),
                '1', '0') AS resultado;

    -- local: descarga del inventario de la sucursal destino los renglones recibidos (estatusRenglon 5, los insertan frmNotaSinEnvio y frmDocumentoVenta al imprimir)
    WHEN 101 THEN
      CALL moverExistencia(CONCAT('SELECT idProducto, cantidad FROM productosenvio WHERE idPedido = ', pIdPedido,
        ' AND idSucursal = ', pIdSucursalOrigen, ' AND idSucursalDestino = ', pIdSucursalDestino, ' AND estatusRenglon = 5'), pIdSucursalDestino, -1, 8);
      SELECT IF(EXISTS (SELECT 1 FROM productosenvio pe
                          JOIN productos x ON x.idProducto = pe.idProducto AND x.idSucursal = pIdSucursalDestino
                          JOIN productos r ON r.idProducto = IF(x.productoReferencia > 0, x.productoReferencia, x.idProducto) AND r.idSucursal = x.idSucursal
                         WHERE pe.idPedido = pIdPedido AND pe.idSucursal = pIdSucursalOrigen AND pe.idSucursalDestino = pIdSucursalDestino
                           AND pe.estatusRenglon = 5 AND r.existencia < 0), '1', '0') AS resultado;

    ELSE
      SELECT '1' AS resultado;
  END CASE;
END$$

DELIMITER ;
