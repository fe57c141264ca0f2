-- Reportes. accionesReportes (Clases.Reporte: ReporteTickets en la base local, ReporteEnvios en la central)
-- y accionesReporteMovimientos (frmReporteDeMovimientos y frmGrafica, llamado como SQL).
DELIMITER $$

-- [0] Operacion, [1] idPedido, [2] idSucursal, [3] idLinea, [4] FechaInicio, [5] FechaFin, [6] Usuario, [7] codigoBarra.
-- Ops: 29/30 formato de conteo de la zona [7] (por ubicación) o de los productos A/B (por clasificación), 37/38 lo mismo sólo con los
-- productos referenciados; [6] <> '0' muestra la existencia (frmCalendarioConteo, frmCalendarioCompras).
-- 39 formas de pago ([1] idTipoPago), 40 pérdida de venta por cliente, 41-43 gráfica de tickets y 45-47 de notas (7 días, 4 semanas,
-- 6 meses: Fecha, Cuantos), 48 seguimiento de pedidos, 49 seguimiento de envíos (frmReportesVarios; [3] 0 tickets, 1 notas).
-- 50 tickets del día [4] (frmListaVenta), 51 pedidos del cliente con teléfono [7] (frmPedidoCliente), 52 ventas por producto
-- (frmReporteProductos), 53 cancelaciones y devoluciones (frmReporteCancelacionesDevoluciones), 54 estado de cuenta de los créditos
-- de proveedores al [4] (frmEstadoCuentaCreditos), 100 listado de productos (Globales.exportarExcelResultadoSelect no pone [2]: 0 = todas).
DROP PROCEDURE IF EXISTS accionesReportes$$
CREATE PROCEDURE accionesReportes(pOperacion INT, pIdPedido INT, pIdSucursal INT, pIdLinea INT, pFechaInicio DATE, pFechaFin DATE,
  pUsuario VARCHAR(50), pCodigoBarra VARCHAR(100))
BEGIN
  CASE
    WHEN pOperacion IN (29, 30, 37, 38) THEN
      SELECT P.codigoInterno AS Codigo, P.descripcion AS Descripcion, IF(pUsuario = '0', '', P.existencia) AS Existencia,
        '' AS Conteo, P.ubicacion AS Ubicacion, '' AS Diferencia
      FROM productos P
      WHERE P.idSucursal = pIdSucursal AND P.estatus = 1
        AND IF(pOperacion IN (30, 38), P.clasificacion = pCodigoBarra, P.ubicacion LIKE CONCAT(pCodigoBarra, '%'))
        AND (pOperacion IN (29, 30) OR P.productoReferencia = P.idProducto)
      ORDER BY P.ubicacion, P.descripcion;
    WHEN pOperacion = 39 AND pIdLinea = 0 THEN
      SELECT T.idTicket AS Ticket, DATE_FORMAT(T.fecha, '%d/%m/%Y %H:%i') AS Fecha, TP.descripcion AS `Forma de Pago`, T.total AS Total
      FROM tickets T INNER JOIN tipospago TP ON TP.idTipoPago = T.idTipoPago
      WHERE T.idSucursal = pIdSucursal AND T.estatus IN (1, 3) AND T.idTipoPago = pIdPedido AND DATE(T.fecha) BETWEEN pFechaInicio AND pFechaFin
      ORDER BY T.fecha;
    WHEN pOperacion = 39 THEN
      -- las notas guardan su forma de pago en pagos (frmPagar, tipoDocumento 2)
      SELECT P.idPedido AS Nota, DATE_FORMAT(PG.fecha, '%d/%m/%Y %H:%i') AS Fecha, C.descripcion AS Cliente, TP.descripcion AS `Forma de Pago`,
        PG.monto AS Total
      FROM pagos PG
        INNER JOIN pedidos P ON P.idPedido = PG.folio AND P.idSucursal = PG.idSucursal
        INNER JOIN tipospago TP ON TP.idTipoPago = PG.idTipoPago
        LEFT JOIN clientes C ON C.idCliente = P.idCliente AND C.idSucursal = P.idSucursal
      WHERE PG.tipoDocumento = 2 AND PG.idSucursal = pIdSucursal AND PG.idTipoPago = pIdPedido AND P.estatus <> 2
        AND DATE(PG.fecha) BETWEEN pFechaInicio AND pFechaFin
      ORDER BY PG.fecha;
    WHEN pOperacion = 40 THEN
      SELECT C.descripcion AS Cliente, C.telefono AS Telefono, DATE_FORMAT(MAX(P.fecha), '%d/%m/%Y') AS `Ultima Compra`,
        COUNT(*) AS Notas, SUM(P.monto) AS Importe
      FROM pedidos P INNER JOIN clientes C ON C.idCliente = P.idCliente AND C.idSucursal = P.idSucursal
      WHERE P.idSucursal = pIdSucursal AND P.estatus IN (1, 3) AND DATE(P.fecha) < pFechaInicio
        AND NOT EXISTS (SELECT 1 FROM pedidos N WHERE N.idCliente = P.idCliente AND N.idSucursal = P.idSucursal AND N.estatus IN (1, 3)
                        AND DATE(N.fecha) BETWEEN pFechaInicio AND pFechaFin)
      GROUP BY C.idCliente, C.descripcion, C.telefono
      ORDER BY SUM(P.monto) DESC;
    WHEN pOperacion IN (41, 42, 43) THEN
      SELECT CASE pOperacion WHEN 41 THEN DATE_FORMAT(T.fecha, '%d/%m/%Y') WHEN 42 THEN DATE_FORMAT(T.fecha, 'Semana %u/%Y')
               ELSE DATE_FORMAT(T.fecha, '%m/%Y') END AS Fecha, SUM(T.total) AS Cuantos
      FROM tickets T
      WHERE T.idSucursal = pIdSucursal AND T.estatus IN (1, 3)
        AND DATE(T.fecha) > CASE pOperacion WHEN 41 THEN CURDATE() - INTERVAL 7 DAY WHEN 42 THEN CURDATE() - INTERVAL 4 WEEK
                              ELSE CURDATE() - INTERVAL 6 MONTH END
      GROUP BY 1 ORDER BY MIN(T.fecha);
    WHEN pOperacion IN (45, 46, 47) THEN
      SELECT CASE pOperacion WHEN 45 THEN DATE_FORMAT(P.fecha, '%d/%m/%Y') WHEN 46 THEN DATE_FORMAT(P.fecha, 'Semana %u/%Y')
               ELSE DATE_FORMAT(P.fecha, '%m/%Y') END AS Fecha, SUM(P.monto) AS Cuantos
      FROM pedidos P
      WHERE P.idSucursal = pIdSucursal AND P.estatus IN (1, 3)
        AND DATE(P.fecha) > CASE pOperacion WHEN 45 THEN CURDATE() - INTERVAL 7 DAY WHEN 46 THEN CURDATE() - INTERVAL 4 WEEK
                              ELSE CURDATE() - INTERVAL 6 MONTH END
      GROUP BY 1 ORDER BY MIN(P.fecha);
    WHEN pOperacion = 48 THEN
      SELECT P.idPedido AS Folio, CASE P.tipo WHEN 1 THEN 'Pedido' WHEN 2 THEN 'Crédito' WHEN 3 THEN 'Mayoreo' ELSE 'Nota sin envío' END AS Tipo,
        DATE_FORMAT(P.fecha, '%d/%m/%Y %H:%i') AS Fecha, C.descripcion AS Cliente, P.telefono AS Telefono, P.monto AS Monto,
        P.entrega AS Entrega, CASE P.estatus WHEN 2 THEN 'Cancelado' WHEN 3 THEN 'Pagado' ELSE 'Pendiente' END AS Estatus,
        IF(P.impreso > 0, 'Sí', 'No') AS Impreso
      FROM pedidos P LEFT JOIN clientes C ON C.idCliente = P.idCliente AND C.idSucursal = P.idSucursal
      WHERE P.idSucursal = pIdSucursal AND DATE(P.fecha) BETWEEN pFechaInicio AND pFechaFin
      ORDER BY P.fecha;
    WHEN pOperacion = 49 THEN
      SELECT E.idPedido AS Folio, SO.descripcion AS Origen, SD.descripcion AS Destino, DATE_FORMAT(E.fecha, '%d/%m/%Y %H:%i') AS Fecha,
        PE.cliente AS Cliente, PE.total AS Total, PE.chofer AS Chofer,
        CASE PE.estatusEnvio WHEN 1 THEN 'Enviado' WHEN 2 THEN 'Cargado' WHEN 3 THEN 'En ruta' WHEN 4 THEN 'Entregado'
          WHEN 5 THEN 'Cancelado' ELSE '' END AS Estatus, IF(PE.pagado > 0, 'Sí', 'No') AS Pagado
      FROM envios E
        LEFT JOIN pedidosenviados PE ON PE.idPedido = E.idPedido AND PE.idSucursalOrigen = E.idSucursal AND PE.idSucursalDestino = E.idSucursalDestino
        LEFT JOIN sucursal SO ON SO.idSucursal = E.idSucursal
        LEFT JOIN sucursal SD ON SD.idSucursal = E.idSucursalDestino
      WHERE pIdSucursal IN (E.idSucursal, E.idSucursalDestino) AND DATE(E.fecha) BETWEEN pFechaInicio AND pFechaFin
      ORDER BY E.fecha;
    WHEN pOperacion = 50 THEN
      SELECT T.idTicket AS Ticket, DATE_FORMAT(T.fecha, '%H:%i') AS Hora, U.usuario AS Usuario, TP.descripcion AS `Forma de Pago`,
        T.total AS Total, CASE T.estatus WHEN 2 THEN 'Cancelado' WHEN 3 THEN 'Pagado' ELSE 'Vendido' END AS Estatus
      FROM tickets T
        LEFT JOIN usuarios U ON U.idUsuario = T.idUsuario AND U.idSucursal = T.idSucursal
        LEFT JOIN tipospago TP ON TP.idTipoPago = T.idTipoPago
      WHERE T.idSucursal = pIdSucursal AND T.estatus > 0 AND DATE(T.fecha) = pFechaInicio
      ORDER BY T.idTicket;
    WHEN pOperacion = 51 THEN
      SELECT P.idPedido AS Folio, CASE P.tipo WHEN 1 THEN 'Pedido' WHEN 2 THEN 'Crédito' WHEN 3 THEN 'Mayoreo' ELSE 'Nota sin envío' END AS Tipo,
        DATE_FORMAT(P.fecha, '%d/%m/%Y %H:%i') AS Fecha, C.descripcion AS Cliente, P.direccionEntrega AS Direccion, P.monto AS Monto,
        CASE P.estatus WHEN 2 THEN 'Cancelado' WHEN 3 THEN 'Pagado' ELSE 'Pendiente' END AS Estatus
      FROM pedidos P INNER JOIN clientes C ON C.idCliente = P.idCliente AND C.idSucursal = P.idSucursal
      WHERE P.idSucursal = pIdSucursal AND C.telefono = pCodigoBarra AND DATE(P.fecha) BETWEEN pFechaInicio AND pFechaFin
      ORDER BY P.fecha;
    WHEN pOperacion = 52 THEN
      SELECT PR.codigoInterno AS Codigo, PR.descripcion AS Descripcion, SUM(V.cantidad) AS Cantidad, SUM(V.monto) AS Importe
      FROM ventas V
        INNER JOIN tickets T ON T.idTicket = V.idTicket AND T.idSucursal = V.idSucursal
        INNER JOIN productos PR ON PR.idProducto = V.idProducto AND PR.idSucursal = V.idSucursal
      WHERE V.idSucursal = pIdSucursal AND T.estatus IN (1, 3) AND DATE(T.fecha) BETWEEN pFechaInicio AND pFechaFin
      GROUP BY PR.idProducto, PR.codigoInterno, PR.descripcion
      ORDER BY SUM(V.monto) DESC;
    WHEN pOperacion = 53 THEN
      SELECT * FROM (
        SELECT 'Cancelación' AS Movimiento, T.idTicket AS Documento, DATE_FORMAT(T.fecha, '%d/%m/%Y %H:%i') AS Fecha, T.total AS Importe,
          T.motivoCancelacion AS Motivo, U.usuario AS Usuario
        FROM tickets T LEFT JOIN usuarios U ON U.idUsuario = T.idUsuarioCancela AND U.idSucursal = T.idSucursal
        WHERE pIdLinea = 0 AND T.idSucursal = pIdSucursal AND T.estatus = 2 AND DATE(T.fecha) BETWEEN pFechaInicio AND pFechaFin
        UNION ALL
        SELECT 'Cancelación', P.idPedido, DATE_FORMAT(P.fecha, '%d/%m/%Y %H:%i'), P.monto, P.motivoCancelacion, U.usuario
        FROM pedidos P LEFT JOIN usuarios U ON U.idUsuario = P.idUsuarioCancela AND U.idSucursal = P.idSucursal
        WHERE pIdLinea = 1 AND P.idSucursal = pIdSucursal AND P.estatus = 2 AND DATE(P.fecha) BETWEEN pFechaInicio AND pFechaFin
        UNION ALL
        SELECT 'Devolución', D.idDocumento, DATE_FORMAT(D.fecha, '%d/%m/%Y %H:%i'), D.monto, D.motivoDevolucion, U.usuario
        FROM devoluciones D LEFT JOIN usuarios U ON U.idUsuario = D.idUsuario AND U.idSucursal = D.idSucursal
        WHERE D.documentoDevolver = pIdLinea AND D.idDocumento > 0 AND D.idSucursal = pIdSucursal AND DATE(D.fecha) BETWEEN pFechaInicio AND pFechaFin
      ) R ORDER BY STR_TO_DATE(Fecha, '%d/%m/%Y %H:%i');
    WHEN pOperacion = 54 THEN
      -- la marca 'n' se ve como un cuadro con la letra Webdings que pone Globales.ExportarAExcelEstadoCuentaCreditos
      SELECT PV.descripcion AS Proveedor, F.factura AS Factura, DATE_FORMAT(F.fechaFactura, '%d/%m/%Y') AS Fecha,
        DATE_FORMAT(F.fechaVencimiento, '%d/%m/%Y') AS Vence, F.importe AS Importe,
        GREATEST(DATEDIFF(pFechaInicio, F.fechaVencimiento), 0) AS `Dias Vencida`,
        IF(DATEDIFF(pFechaInicio, F.fechaVencimiento) <= 0, 'n', '') AS `Por Vencer`,
        IF(DATEDIFF(pFechaInicio, F.fechaVencimiento) BETWEEN 1 AND 30, 'n', '') AS `1 a 30`,
        IF(DATEDIFF(pFechaInicio, F.fechaVencimiento) BETWEEN 31 AND 60, 'n', '') AS `31 a 60`,
        IF(DATEDIFF(pFechaInicio, F.fechaVencimiento) > 60, 'n', '') AS `Mas de 60`
      FROM facturas F LEFT JOIN proveedores PV ON PV.idProveedor = F.idProveedor AND PV.idSucursal = F.idSucursal
      WHERE F.idSucursal = pIdSucursal AND F.estatus = 2 AND F.fechaFactura <= pFechaInicio
      ORDER BY PV.descripcion, F.fechaVencimiento;
    WHEN pOperacion = 100 THEN
      SELECT P.codigoInterno AS Codigo, P.codigoBarra AS `Codigo de Barras`, P.descripcion AS Descripcion, L.descripcion AS Linea,
        M.descripcion AS Marca, P.precioVenta AS Precio, P.existencia AS Existencia, P.ubicacion AS Ubicacion
      FROM productos P
        LEFT JOIN lineas L ON L.idLinea = P.idLinea AND L.idSucursal = P.idSucursal
        LEFT JOIN marcas M ON M.idMarca = P.idMarca AND M.idSucursal = P.idSucursal
      WHERE pIdSucursal IN (0, P.idSucursal) AND P.estatus = 1
      ORDER BY P.descripcion;
    ELSE
      SELECT '1' AS estatus FROM DUAL WHERE FALSE;
  END CASE;
END$$

-- [0] tipoKardex (0 movimientos, 1 gráfica de ajustes por motivo, 2 kardex), [1] fechaInicio, [2] fechaFin,
-- [3] tipo (1 entrada, 2 salida), [4] idCatalogoMovimiento (0 = todos excepto venta), [5] idProducto (0 = todos; en el kardex la referencia).
DROP PROCEDURE IF EXISTS accionesReporteMovimientos$$
CREATE PROCEDURE accionesReporteMovimientos(pTipoKardex INT, pFechaInicio DATE, pFechaFin DATE, pTipo INT, pIdCatalogoMovimiento INT,
  pIdProducto INT)
BEGIN
  DECLARE vInicial DECIMAL(12,3) DEFAULT 0;
  IF pTipoKardex = 2 THEN
    -- la existencia parte de los movimientos anteriores al periodo
    SELECT IFNULL(SUM(IF(MV.tipo = 1, MV.cantidad, -MV.cantidad)), 0) INTO vInicial
    FROM movimientos MV INNER JOIN productos P ON P.idProducto = MV.idProducto AND P.idSucursal = MV.idSucursal
    WHERE pIdProducto IN (P.productoReferencia, P.idProducto) AND DATE(MV.fecha) < pFechaInicio;
    -- 11 columnas, las que acomoda Delegados.cambiarTamanioColumnsGrid (REPORTE_MOVIMIENTOS_KARDEX)
    SELECT DATE_FORMAT(MV.fecha, '%d/%m/%Y %H:%i') AS Fecha, CM.descripcion AS Movimiento, P.descripcion AS Descripcion,
      MV.origen AS Origen, IF(MV.tipo = 1, MV.cantidad, 0) AS Entrada, IF(MV.tipo = 2, MV.cantidad, 0) AS Salida,
      vInicial + SUM(IF(MV.tipo = 1, MV.cantidad, -MV.cantidad)) OVER (ORDER BY MV.fecha, MV.idMovimiento) AS Existencia,
      MV.idMovimiento AS Folio, MV.descripcion AS Observaciones, U.usuario AS Usuario, P.codigoInterno AS Codigo
    FROM movimientos MV
      INNER JOIN productos P ON P.idProducto = MV.idProducto AND P.idSucursal = MV.idSucursal
      LEFT JOIN catalogoMovimientos CM ON CM.idCatalogoMovimiento = MV.idCatalogoMovimiento
      LEFT JOIN usuarios U ON U.idUsuario = MV.usuario AND U.idSucursal = MV.idSucursal
    WHERE pIdProducto IN (P.productoReferencia, P.idProducto) AND DATE(MV.fecha) BETWEEN pFechaInicio AND pFechaFin
    ORDER BY MV.fecha, MV.idMovimiento;
  ELSEIF pTipoKardex = 1 THEN
    SELECT CM.descripcion AS Motivo, SUM(MV.cantidad) AS Cantidad
    FROM movimientos MV INNER JOIN catalogoMovimientos CM ON CM.idCatalogoMovimiento = MV.idCatalogoMovimiento
    WHERE MV.tipo = pTipo AND DATE(MV.fecha) BETWEEN pFechaInicio AND pFechaFin
      AND IF(pIdCatalogoMovimiento = 0, CM.descripcion <> 'Venta', MV.idCatalogoMovimiento = pIdCatalogoMovimiento)
      AND (pIdProducto = 0 OR MV.idProducto = pIdProducto)
    GROUP BY CM.idCatalogoMovimiento, CM.descripcion
    ORDER BY SUM(MV.cantidad) DESC;
  ELSE
    -- 12 columnas, las que acomoda Delegados.cambiarTamanioColumnsGrid (REPORTE_MOVIMIENTOS_NORMAL)
    SELECT MV.idMovimiento AS Folio, CM.descripcion AS Motivo, DATE_FORMAT(MV.fecha, '%d/%m/%Y %H:%i') AS Fecha,
      P.descripcion AS Descripcion, P.codigoInterno AS Codigo, MV.origen AS Origen, MV.cantidad AS Cantidad, P.precioCompra AS Costo,
      MV.cantidad * P.precioCompra AS Importe, IF(MV.tipo = 1, 'E', 'S') AS Tipo, U.usuario AS Usuario, MV.descripcion AS Observaciones
    FROM movimientos MV
      INNER JOIN productos P ON P.idProducto = MV.idProducto AND P.idSucursal = MV.idSucursal
      LEFT JOIN catalogoMovimientos CM ON CM.idCatalogoMovimiento = MV.idCatalogoMovimiento
      LEFT JOIN usuarios U ON U.idUsuario = MV.usuario AND U.idSucursal = MV.idSucursal
    WHERE MV.tipo = pTipo AND DATE(MV.fecha) BETWEEN pFechaInicio AND pFechaFin
      AND IF(pIdCatalogoMovimiento = 0, IFNULL(CM.descripcion, '') <> 'Venta', MV.idCatalogoMovimiento = pIdCatalogoMovimiento)
      AND (pIdProducto = 0 OR MV.idProducto = pIdProducto)
    ORDER BY MV.fecha, MV.idMovimiento;
  END IF;
END$$

DELIMITER ;
