-- Productos, compras e inventario.
-- accionesProductos (Productos.cs), accionesOrden / accionesOrdenTraspaso (Orden.cs), accionesFacturas (Factura.cs),
-- accionesProductosFactura (ClassProductosFactura.cs), accionesMovimientos (Movimientos.cs; op 3 = frmRecalculo),
-- accionesFaltantes (Faltantes.cs), operacionesCalendarioConteo (CalendarioConteo.cs).
DELIMITER $$

-- [0] op, [1] idProducto, [2] codigoInterno, [3] codigoBarra, [4] descripcion, [5] precioCompra, [6] precioVenta, [7] iva,
-- [8] idLinea, [9] idMarca, [10] idProveedor, [11] fechaAlta, [12] descripcion2, [13] reorden, [14] idSucursal, [15] cantidad,
-- [16] ubicacion, [17] productoReferencia, [18] esPropio, [19] esEstacionario, [20] cantidadVenta, [21] diasEntregaProveedor,
-- [22] diasSeguridad, [23] cicloRevision, [24] disponibleEnSucursal, [25] campoAux, [26] unidadCompra, [27] restriccionCompra,
-- [28] disponibilidad, [29] minimo, [30] maximo, [31] productoReferenciadoCodigoInterno, [32] codigoFiscal, [33] claveUnidad,
-- [34] porcentajePrecio.
-- Ops: 1 alta, 2 cambios (fila: error 0 ok / 1 código repetido, idProducto, codigoCompuesto), 4 buscar por código (venta),
-- 5 lista, 6 buscar por id, 7 baja, 8 producto y su referencia (kardex),
-- 9 clasificación A/B con mínimo y máximo por las ventas entre [11] y [25] (frmClasificarProductos).
DROP PROCEDURE IF EXISTS accionesProductos$$
CREATE PROCEDURE accionesProductos(pOpcion INT, pIdProducto INT, pCodigoInterno VARCHAR(30), pCodigoBarra VARCHAR(50),
  pDescripcion VARCHAR(200), pPrecioCompra DOUBLE, pPrecioVenta DOUBLE, pIva DOUBLE, pIdLinea INT, pIdMarca INT, pIdProveedor INT,
  pFechaAlta VARCHAR(30), pDescripcion2 VARCHAR(250), pReorden DOUBLE, pIdSucursal INT, pCantidad DOUBLE, pUbicacion VARCHAR(50),
  pProductoReferencia INT, pEsPropio INT, pEsEstacionario INT, pCantidadVenta DOUBLE, pDiasEntregaProveedor DOUBLE,
  pDiasSeguridad DOUBLE, pCicloRevision DOUBLE, pDisponibleEnSucursal INT, pCampoAux VARCHAR(100), pUnidadCompra INT,
  pRestriccionCompra DOUBLE, pDisponibilidad INT, pMinimo DOUBLE, pMaximo DOUBLE, pReferenciaCodigoInterno VARCHAR(30),
  pCodigoFiscal VARCHAR(20), pClaveUnidad VARCHAR(5), pPorcentajePrecio DOUBLE)
BEGIN
  DECLARE vId INT DEFAULT 0;
  DECLARE vDias INT DEFAULT 1;
  IF pOpcion IN (1, 2) THEN
    IF EXISTS (SELECT 1 FROM productos WHERE idSucursal = pIdSucursal AND estatus = 1 AND idProducto <> IF(pOpcion = 2, pIdProducto, 0)
               AND (codigoInterno = pCodigoInterno OR (IFNULL(pCodigoBarra, '') <> '' AND codigoBarra = pCodigoBarra))) THEN
      SELECT '1' AS error, 0 AS idProducto, '' AS codigoCompuesto;
    ELSEIF pOpcion = 1 THEN
      -- El id sale del "Foliador para Productos", el mismo que toma Actualización automática al recibir un producto
      SELECT GREATEST(IFNULL((SELECT MAX(Folio) FROM folios WHERE descripcion = 'Foliador para Productos' AND idSucursal = pIdSucursal), 0),
        IFNULL((SELECT MAX(idProducto) FROM productos WHERE idSucursal = pIdSucursal), 0)) + 1 INTO vId;
      UPDATE folios SET Folio = vId WHERE descripcion = 'Foliador para Productos' AND idSucursal = pIdSucursal;
      INSERT INTO productos (idProducto, codigoInterno, codigoBarra, descripcion, precioVenta, iva, idLinea, idMarca, idProveedor, precioCompra,
        fechaAlta, descripcion2, reorden, ubicacion, existencia, estatus, idSucursal, estatusProducto, productoReferencia, cantidadVenta,
        codigoFiscal, claveUnidad, esPropio, esEstacionario, restriccionCompra, unidadCompra, maximo, minimo, disponibilidad,
        diasEntregaProveedor, diasSeguridad, cicloRevision, disponibleEnSucursal, porcentajePrecio)
      VALUES (vId, pCodigoInterno, IFNULL(pCodigoBarra, ''), pDescripcion, pPrecioVenta, pIva, pIdLinea, pIdMarca, pIdProveedor, pPrecioCompra,
        NOW(), IFNULL(pDescripcion2, ''), pReorden, IFNULL(pUbicacion, ''), GREATEST(pCantidad, 0), 1, pIdSucursal, 1, pProductoReferencia,
        pCantidadVenta, IFNULL(pCodigoFiscal, ''), IFNULL(pClaveUnidad, ''), pEsPropio, pEsEstacionario, pRestriccionCompra, pUnidadCompra,
        GREATEST(pMaximo, 0), GREATEST(pMinimo, 0), pDisponibilidad, pDiasEntregaProveedor, pDiasSeguridad, pCicloRevision,
        pDisponibleEnSucursal, pPorcentajePrecio);
      -- Sin producto de referencia, el producto es su propia referencia
      UPDATE productos SET productoReferencia = IF(pProductoReferencia > 0, pProductoReferencia, vId),
        codigoCompuesto = CONCAT(LPAD(pIdLinea, 3, '0'), '-', LPAD(pIdMarca, 3, '0'), '-', LPAD(vId, 4, '0'))
        WHERE idProducto = vId AND idSucursal = pIdSucursal;
      -- La existencia inicial queda como movimiento de entrada, para que el recálculo la conserve
      IF pCantidad > 0 THEN
        INSERT INTO movimientos (idProducto, cantidad, descripcion, idSucursal, tipo, fecha, origen, usuario, idCatalogoMovimiento)
        VALUES (vId, pCantidad, 'EXISTENCIA INICIAL', pIdSucursal, 1, NOW(), 'PRODUCTOS', 0, 3);
      END IF;
      SELECT '0' AS error, vId AS idProducto, codigoCompuesto FROM productos WHERE idProducto = vId AND idSucursal = pIdSucursal;
    ELSE
      UPDATE productos SET codigoBarra = IFNULL(pCodigoBarra, ''), descripcion = pDescripcion, precioVenta = pPrecioVenta, iva = pIva,
        idLinea = pIdLinea, idMarca = pIdMarca, idProveedor = pIdProveedor, precioCompra = pPrecioCompra, fechaAlta = NOW(),
        descripcion2 = IFNULL(pDescripcion2, ''), reorden = pReorden, ubicacion = IFNULL(pUbicacion, ''),
        productoReferencia = IF(pProductoReferencia > 0, pProductoReferencia, idProducto), esPropio = pEsPropio,
        esEstacionario = pEsEstacionario, cantidadVenta = pCantidadVenta, diasEntregaProveedor = pDiasEntregaProveedor,
        diasSeguridad = pDiasSeguridad, cicloRevision = pCicloRevision, disponibleEnSucursal = pDisponibleEnSucursal,
        unidadCompra = pUnidadCompra, restriccionCompra = pRestriccionCompra, disponibilidad = pDisponibilidad,
        minimo = GREATEST(pMinimo, 0), maximo = GREATEST(pMaximo, 0), codigoFiscal = IFNULL(pCodigoFiscal, ''),
        claveUnidad = IFNULL(pClaveUnidad, ''), porcentajePrecio = pPorcentajePrecio, estatusProducto = 2,
        codigoCompuesto = CONCAT(LPAD(pIdLinea, 3, '0'), '-', LPAD(pIdMarca, 3, '0'), '-', LPAD(idProducto, 4, '0'))
        WHERE idProducto = pIdProducto AND idSucursal = pIdSucursal AND estatus = 1;
      IF ROW_COUNT() > 0 THEN
        SELECT '0' AS error, pIdProducto AS idProducto, codigoCompuesto FROM productos WHERE idProducto = pIdProducto AND idSucursal = pIdSucursal;
      ELSE
        SELECT '2' AS error, 0 AS idProducto, '' AS codigoCompuesto;
      END IF;
    END IF;
  ELSEIF pOpcion IN (4, 6) THEN
    -- La existencia es la del producto de referencia, como la descuenta Globales.descargarInventario
    SELECT P.idProducto, P.codigoInterno, P.codigoBarra, P.descripcion, P.precioVenta, P.iva, P.idLinea, P.idMarca,
      IFNULL(P.fechaAlta, NOW()) AS fechaAlta, P.idProveedor, P.precioCompra, P.descripcion2, P.reorden, P.ubicacion,
      IFNULL(R.existencia, P.existencia) AS existencia, IFNULL(R.existencia, P.existencia) AS cantidad, P.productoReferencia, P.esPropio,
      P.esEstacionario, P.codigoCompuesto, P.cantidadVenta, P.diasEntregaProveedor, P.diasSeguridad, P.cicloRevision, P.minimo, P.maximo,
      P.clasificacion, P.promedioVentaDiario, P.unidadCompra, P.restriccionCompra, P.disponibilidad, P.disponibleEnSucursal, P.codigoFiscal,
      P.claveUnidad, P.porcentajePrecio
    FROM productos P LEFT JOIN productos R ON R.idProducto = P.productoReferencia AND R.idSucursal = P.idSucursal
    WHERE P.idSucursal = pIdSucursal AND P.estatus = 1
      AND IF(pOpcion = 6, P.idProducto = pIdProducto, P.codigoInterno = pCodigoInterno OR (IFNULL(pCodigoBarra, '') <> '' AND P.codigoBarra = pCodigoBarra))
    ORDER BY P.codigoInterno = pCodigoInterno DESC LIMIT 1;
  ELSEIF pOpcion = 5 THEN
    SELECT idProducto, codigoInterno, descripcion, precioVenta FROM productos
    WHERE idSucursal = pIdSucursal AND estatus = 1 AND descripcion LIKE CONCAT(IFNULL(pDescripcion, ''), '%')
    ORDER BY descripcion;
  ELSEIF pOpcion = 7 THEN
    UPDATE productos SET codigoInterno = CONCAT(codigoInterno, '-EL'), estatus = 0, clasificacion = 'O', fechaAlta = NOW()
    WHERE idProducto = pIdProducto AND idSucursal = pIdSucursal AND estatus = 1;
    SELECT IF(ROW_COUNT() > 0, '0', '1') AS error;
  ELSEIF pOpcion = 8 THEN
    SELECT A.idProducto, A.descripcion, IFNULL(B.idProducto, A.idProducto) AS idProductoReferenciado,
      IFNULL(B.codigoInterno, A.codigoInterno) AS productoReferenciadoCodigoInterno,
      IFNULL(B.descripcion, A.descripcion) AS descripcionProductoReferenciado
    FROM productos A LEFT JOIN productos B ON B.idProducto = A.productoReferencia AND B.idSucursal = A.idSucursal
    WHERE A.idSucursal = pIdSucursal AND A.estatus = 1
      AND (A.codigoInterno = pCodigoInterno OR (IFNULL(pCodigoBarra, '') <> '' AND A.codigoBarra = pCodigoBarra))
    ORDER BY A.codigoInterno = pCodigoInterno DESC LIMIT 1;
  ELSEIF pOpcion = 9 THEN
    -- A: los productos que juntan el 80% del importe vendido en el periodo (tickets vigentes o pagados, como los reportes); B: los demás.
    -- Promedio diario = cantidad vendida / días del periodo; mínimo = promedio * (días de entrega + días de seguridad);
    -- máximo = mínimo + promedio * ciclo de revisión (sin ventas en el periodo, el mínimo y el máximo se quedan).
    SET vDias = GREATEST(DATEDIFF(pCampoAux, pFechaAlta) + 1, 1);
    DROP TEMPORARY TABLE IF EXISTS tmpClasificacion;
    CREATE TEMPORARY TABLE tmpClasificacion AS
    SELECT P.idProducto, P.codigoInterno, P.descripcion, IFNULL(V.importe, 0) AS importe, IFNULL(V.cantidad, 0) AS cantidad,
      IFNULL(V.importe, 0) / NULLIF(T.total, 0) AS participacion,
      SUM(IFNULL(V.importe, 0)) OVER (ORDER BY IFNULL(V.importe, 0) DESC, P.idProducto) / NULLIF(T.total, 0) AS acumulado,
      IFNULL(V.cantidad, 0) / vDias AS promedio, P.diasEntregaProveedor, P.diasSeguridad, P.cicloRevision
    FROM productos P
    LEFT JOIN (SELECT idProducto, SUM(monto) AS importe, SUM(cantidad) AS cantidad FROM ventas
               WHERE idSucursal = pIdSucursal AND DATE(fecha) BETWEEN pFechaAlta AND pCampoAux
                 AND idTicket IN (SELECT idTicket FROM tickets WHERE idSucursal = pIdSucursal AND estatus IN (1, 3)) GROUP BY idProducto) V
      ON V.idProducto = P.idProducto
    CROSS JOIN (SELECT SUM(monto) AS total FROM ventas WHERE idSucursal = pIdSucursal AND DATE(fecha) BETWEEN pFechaAlta AND pCampoAux
                  AND idTicket IN (SELECT idTicket FROM tickets WHERE idSucursal = pIdSucursal AND estatus IN (1, 3))) T
    WHERE P.idSucursal = pIdSucursal AND P.estatus = 1;
    UPDATE productos P JOIN tmpClasificacion C ON C.idProducto = P.idProducto
    SET P.clasificacion = IF(C.importe > 0 AND C.acumulado - C.participacion < 0.8, 'A', 'B'),
      P.promedioVentaDiario = C.promedio,
      P.minimo = IF(C.promedio > 0, CEIL(C.promedio * (C.diasEntregaProveedor + C.diasSeguridad)), P.minimo),
      P.maximo = IF(C.promedio > 0, CEIL(C.promedio * (C.diasEntregaProveedor + C.diasSeguridad)) + CEIL(C.promedio * C.cicloRevision), P.maximo)
    WHERE P.idSucursal = pIdSucursal;
    SELECT C.descripcion AS Producto, C.codigoInterno AS Codigo, C.importe AS Importe, C.cantidad AS Cantidad,
      IFNULL(C.participacion, 0) AS Participacion, IFNULL(C.acumulado, 0) AS Acumulado, P.clasificacion AS Clasificacion,
      P.promedioVentaDiario AS PromedioDiario, P.minimo AS Minimo, P.maximo AS Maximo
    FROM tmpClasificacion C JOIN productos P ON P.idProducto = C.idProducto AND P.idSucursal = pIdSucursal
    ORDER BY C.importe DESC, C.idProducto;
    DROP TEMPORARY TABLE tmpClasificacion;
  END IF;
END$$

-- Órdenes de compra (orden, a un proveedor) y de traspaso (ordentraspaso, idProveedor = sucursal); los productos en productosorden.
-- [0] opcion, [1] idOrden, [2] idProveedor, [3] idSucursal, [4] fecha, [5] estatus, [6] metodoSurtido, [7] comentarios,
-- [8] usuarioCreacion, [9] maquina, [10] usuarioAutoriza, [11] usuarioEstatus, [12] cadenaInsert (insert de productosorden con
-- el texto idOrdenNueva en lugar del folio), [13] tipoOrden, [14] referenciaOrden, [15] creador.
-- Ops: 1 guardar (fila idOrden), 2 cambiar estatus (fila idOrden; 0 = no existe), 3 obtener (encabezado y sus productos).
DROP PROCEDURE IF EXISTS ordenAcciones$$
CREATE PROCEDURE ordenAcciones(pTraspaso INT, pOpcion INT, pIdOrden INT, pIdProveedor INT, pIdSucursal INT, pFecha VARCHAR(30),
  pEstatus INT, pMetodoSurtido INT, pComentarios VARCHAR(500), pUsuarioCreacion INT, pMaquina VARCHAR(100), pUsuarioAutoriza INT,
  pUsuarioEstatus INT, pCadenaInsert LONGTEXT, pTipoOrden INT, pReferenciaOrden VARCHAR(100), pCreador VARCHAR(100))
BEGIN
  DECLARE vId INT DEFAULT 0;
  IF pOpcion = 1 THEN
    IF pTraspaso = 0 THEN
      INSERT INTO orden (idProveedor, idSucursal, comentarios, fecha, estatus, metodoSurtido, fechaEstatus, tipoOrden, referenciaOrden,
        usuarioCreacion, usuarioAutoriza, usuarioEstatus, maquina, creador)
      VALUES (pIdProveedor, pIdSucursal, IFNULL(pComentarios, ''), IFNULL(STR_TO_DATE(NULLIF(pFecha, ''), '%Y-%m-%d'), NOW()), 1,
        pMetodoSurtido, NOW(), 0, IFNULL(pReferenciaOrden, ''), pUsuarioCreacion, pUsuarioAutoriza, pUsuarioEstatus, pMaquina, IFNULL(pCreador, ''));
    ELSE
      INSERT INTO ordentraspaso (idProveedor, idSucursal, comentarios, fecha, estatus, metodoSurtido, fechaEstatus, tipoOrden, referenciaOrden,
        usuarioCreacion, usuarioAutoriza, usuarioEstatus, maquina, creador)
      VALUES (pIdProveedor, pIdSucursal, IFNULL(pComentarios, ''), IFNULL(STR_TO_DATE(NULLIF(pFecha, ''), '%Y-%m-%d'), NOW()), 1,
        pMetodoSurtido, NOW(), 1, IFNULL(pReferenciaOrden, ''), pUsuarioCreacion, pUsuarioAutoriza, pUsuarioEstatus, pMaquina, IFNULL(pCreador, ''));
    END IF;
    SET vId = LAST_INSERT_ID();
    IF IFNULL(pCadenaInsert, '') <> '' THEN
      SET @sqlOrden = TRIM(TRAILING ';' FROM REPLACE(pCadenaInsert, 'idOrdenNueva', vId));
      PREPARE stmtOrden FROM @sqlOrden;
      EXECUTE stmtOrden;
      DEALLOCATE PREPARE stmtOrden;
    END IF;
    SELECT vId AS idOrden;
  ELSEIF pOpcion = 2 THEN
    IF pTraspaso = 0 THEN
      UPDATE orden SET estatus = pEstatus, metodoSurtido = pMetodoSurtido, fechaEstatus = NOW(), usuarioEstatus = pUsuarioEstatus,
        referenciaOrden = IF(IFNULL(pReferenciaOrden, '') <> '', pReferenciaOrden, referenciaOrden) WHERE idOrden = pIdOrden;
    ELSE
      UPDATE ordentraspaso SET estatus = pEstatus, metodoSurtido = pMetodoSurtido, fechaEstatus = NOW(), usuarioEstatus = pUsuarioEstatus,
        referenciaOrden = IF(IFNULL(pReferenciaOrden, '') <> '', pReferenciaOrden, referenciaOrden) WHERE idOrden = pIdOrden;
    END IF;
    SELECT IF(ROW_COUNT() > 0, pIdOrden, 0) AS idOrden;
  ELSEIF pOpcion = 3 THEN
    SELECT O.idOrden, O.idProveedor, O.fecha, O.estatus, O.metodoSurtido, O.comentarios, O.creador, O.referenciaOrden,
      P.codigoInterno, P.descripcion, D.cantidad, D.precio, D.idProducto
    FROM (SELECT idOrden, idProveedor, fecha, estatus, metodoSurtido, comentarios, creador, referenciaOrden FROM orden
          WHERE pTraspaso = 0 AND idOrden = pIdOrden
          UNION ALL
          SELECT idOrden, idProveedor, fecha, estatus, metodoSurtido, comentarios, creador, referenciaOrden FROM ordentraspaso
          WHERE pTraspaso = 1 AND idOrden = pIdOrden) O
    LEFT JOIN productosorden D ON D.idOrden = O.idOrden AND D.tipoOrden = pTraspaso
    LEFT JOIN productos P ON P.idProducto = D.idProducto AND P.idSucursal = D.idSucursal
    ORDER BY D.renglon;
  END IF;
END$$

DROP PROCEDURE IF EXISTS accionesOrden$$
CREATE PROCEDURE accionesOrden(pOpcion INT, pIdOrden INT, pIdProveedor INT, pIdSucursal INT, pFecha VARCHAR(30), pEstatus INT,
  pMetodoSurtido INT, pComentarios VARCHAR(500), pUsuarioCreacion INT, pMaquina VARCHAR(100), pUsuarioAutoriza INT, pUsuarioEstatus INT,
  pCadenaInsert LONGTEXT, pTipoOrden INT, pReferenciaOrden VARCHAR(100), pCreador VARCHAR(100))
BEGIN
  CALL ordenAcciones(0, pOpcion, pIdOrden, pIdProveedor, pIdSucursal, pFecha, pEstatus, pMetodoSurtido, pComentarios, pUsuarioCreacion,
    pMaquina, pUsuarioAutoriza, pUsuarioEstatus, pCadenaInsert, pTipoOrden, pReferenciaOrden, pCreador);
END$$

DROP PROCEDURE IF EXISTS accionesOrdenTraspaso$$
CREATE PROCEDURE accionesOrdenTraspaso(pOpcion INT, pIdOrden INT, pIdProveedor INT, pIdSucursal INT, pFecha VARCHAR(30), pEstatus INT,
  pMetodoSurtido INT, pComentarios VARCHAR(500), pUsuarioCreacion INT, pMaquina VARCHAR(100), pUsuarioAutoriza INT, pUsuarioEstatus INT,
  pCadenaInsert LONGTEXT, pTipoOrden INT, pReferenciaOrden VARCHAR(100), pCreador VARCHAR(100))
BEGIN
  CALL ordenAcciones(1, pOpcion, pIdOrden, pIdProveedor, pIdSucursal, pFecha, pEstatus, pMetodoSurtido, pComentarios, pUsuarioCreacion,
    pMaquina, pUsuarioAutoriza, pUsuarioEstatus, pCadenaInsert, pTipoOrden, pReferenciaOrden, pCreador);
END$$

-- Facturas de proveedores. [0] operacion, [1] idFactura, [2] idProveedor, [3] factura, [4] importe, [5] condicionesPago,
-- [6] fechaFactura, [7] fechaRevision, [8] fechaVencimiento, [9] Observaciones, [10] estatus (0 todas, 1 pagada, 2 pendiente,
-- 3 cancelada), [11] origen, [12] fechaPago, [13] idSucursal.
-- Ops: 1 alta, 2 cambios/pago (fila: 0 ok / 1 ya existe, idFactura), 3 buscar por id, 4 consultar por estatus y proveedor (0 = todos).
DROP PROCEDURE IF EXISTS accionesFacturas$$
CREATE PROCEDURE accionesFacturas(pOperacion INT, pIdFactura INT, pIdProveedor INT, pFactura VARCHAR(50), pImporte DOUBLE,
  pCondicionesPago VARCHAR(100), pFechaFactura VARCHAR(30), pFechaRevision VARCHAR(30), pFechaVencimiento VARCHAR(30),
  pObservaciones VARCHAR(500), pEstatus INT, pOrigen INT, pFechaPago VARCHAR(30), pIdSucursal INT)
BEGIN
  IF pOperacion IN (1, 2) THEN
    IF EXISTS (SELECT 1 FROM facturas WHERE idProveedor = pIdProveedor AND factura = pFactura AND idSucursal = pIdSucursal
               AND idFactura <> IF(pOperacion = 2, pIdFactura, 0)) THEN
      SELECT '1' AS error, 0 AS idFactura;
    ELSEIF pOperacion = 1 THEN
      INSERT INTO facturas (idProveedor, factura, importe, condicionesPago, fechaFactura, fechaRevision, fechaVencimiento, Observaciones,
        estatus, origen, fechaPago, idSucursal)
      VALUES (pIdProveedor, pFactura, pImporte, IFNULL(pCondicionesPago, ''), NULLIF(pFechaFactura, ''), NULLIF(pFechaRevision, ''),
        NULLIF(pFechaVencimiento, ''), IFNULL(pObservaciones, ''), IF(pEstatus > 0, pEstatus, 2), pOrigen, NULLIF(pFechaPago, ''), pIdSucursal);
      SELECT '0' AS error, LAST_INSERT_ID() AS idFactura;
    ELSE
      UPDATE facturas SET idProveedor = pIdProveedor, factura = pFactura, importe = pImporte, condicionesPago = IFNULL(pCondicionesPago, ''),
        fechaFactura = NULLIF(pFechaFactura, ''), fechaRevision = NULLIF(pFechaRevision, ''), fechaVencimiento = NULLIF(pFechaVencimiento, ''),
        Observaciones = IFNULL(pObservaciones, ''), estatus = pEstatus, origen = pOrigen, fechaPago = NULLIF(pFechaPago, '')
      WHERE idFactura = pIdFactura AND idSucursal = pIdSucursal;
      SELECT IF(ROW_COUNT() >= 0 AND EXISTS (SELECT 1 FROM facturas WHERE idFactura = pIdFactura), '0', '2') AS error, pIdFactura AS idFactura;
    END IF;
  ELSEIF pOperacion = 3 THEN
    SELECT F.idFactura, F.idProveedor, F.factura, F.importe, F.condicionesPago, DATE_FORMAT(F.fechaFactura, '%Y-%m-%d') AS fechaFactura,
      DATE_FORMAT(F.fechaRevision, '%Y-%m-%d') AS fechaRevision, DATE_FORMAT(F.fechaVencimiento, '%Y-%m-%d') AS fechaVencimiento,
      F.Observaciones, F.estatus, F.origen, IFNULL(P.descripcion, '') AS Descripcion, IFNULL(DATE_FORMAT(F.fechaPago, '%Y-%m-%d'), '') AS fechaPago
    FROM facturas F LEFT JOIN proveedores P ON P.idProveedor = F.idProveedor AND P.idSucursal = F.idSucursal
    WHERE F.idFactura = pIdFactura AND F.idSucursal = pIdSucursal;
  ELSEIF pOperacion = 4 THEN
    SELECT F.idFactura AS Folio, IFNULL(P.descripcion, '') AS Proveedor, F.factura AS Factura, F.importe AS Importe,
      DATE_FORMAT(F.fechaFactura, '%Y-%m-%d') AS Fecha, DATE_FORMAT(F.fechaVencimiento, '%Y-%m-%d') AS Vencimiento,
      CASE F.estatus WHEN 1 THEN 'Pagada' WHEN 2 THEN 'Pendiente' WHEN 3 THEN 'Cancelada' ELSE '' END AS Estatus,
      IFNULL(DATE_FORMAT(F.fechaPago, '%Y-%m-%d'), '') AS Pago
    FROM facturas F LEFT JOIN proveedores P ON P.idProveedor = F.idProveedor AND P.idSucursal = F.idSucursal
    WHERE F.idSucursal = pIdSucursal AND (pEstatus <= 0 OR F.estatus = pEstatus) AND (pIdProveedor <= 0 OR F.idProveedor = pIdProveedor)
    ORDER BY F.fechaVencimiento, F.idFactura;
  END IF;
END$$

-- Productos de una factura de proveedor. [0] op, [1] idFactura, [2] cadenaInsertar (insert into productosfactura values ...), [3] idSucursal.
-- Ops: 0 productos de la factura, 1 guardar (en una transacción reemplaza los productos de la factura por la cadena; si falla
-- quedan los anteriores), 2 eliminar todos (fila 0 = ok).
DROP PROCEDURE IF EXISTS accionesProductosFactura$$
CREATE PROCEDURE accionesProductosFactura(pOpcion INT, pIdFactura INT, pCadenaInsertar LONGTEXT, pIdSucursal INT)
BEGIN
  DECLARE EXIT HANDLER FOR SQLEXCEPTION BEGIN ROLLBACK; RESIGNAL; END;
  IF pOpcion = 0 THEN
    SELECT P.codigoInterno AS Codigo, P.descripcion AS Producto, D.cantidad AS Cantidad, D.precio AS Precio,
      D.cantidad * D.precio AS Importe, D.idProducto
    FROM productosfactura D LEFT JOIN productos P ON P.idProducto = D.idProducto AND P.idSucursal = D.idSucursal
    WHERE D.idFactura = pIdFactura ORDER BY D.renglon;
  ELSEIF pOpcion = 1 THEN
    START TRANSACTION;
    DELETE FROM productosfactura WHERE idFactura = pIdFactura;
    SET @sqlFactura = TRIM(TRAILING ';' FROM pCadenaInsertar);
    PREPARE stmtFactura FROM @sqlFactura;
    EXECUTE stmtFactura;
    DEALLOCATE PREPARE stmtFactura;
    COMMIT;
    SELECT '0' AS error;
  ELSEIF pOpcion = 2 THEN
    DELETE FROM productosfactura WHERE idFactura = pIdFactura;
    SELECT '0' AS error;
  END IF;
END$$

-- Movimientos de almacén. [0] op, [1] idMovimiento, [2] idProducto, [3] cantidad, [4] descripcion, [5] idSucursal,
-- [6] tipo (1 entrada, 2 salida), [7] fecha, [8] origen, [9] usuario, [10] fechaFin, [11] idCatalogoMovimiento.
-- Ops: 0 registrar (mueve la existencia; fila 0 ok / 1 sin producto), 1 movimientos entre [7] y [10] (tipo 0 = todos),
-- 2 un movimiento, 3 recalcular la existencia desde los movimientos (producto [2], 0 = todos) (frmRecalculo).
-- La existencia vive en el producto de referencia (productoReferencia), como la descuenta Globales.descargarInventario.
DROP PROCEDURE IF EXISTS accionesMovimientos$$
CREATE PROCEDURE accionesMovimientos(pOpcion INT, pIdMovimiento INT, pIdProducto INT, pCantidad DOUBLE, pDescripcion VARCHAR(250),
  pIdSucursal INT, pTipo INT, pFecha VARCHAR(30), pOrigen VARCHAR(50), pUsuario INT, pFechaFin VARCHAR(30), pIdCatalogoMovimiento INT)
BEGIN
  DECLARE vId INT DEFAULT 0;
  DECLARE vReferencia INT DEFAULT 0;
  IF pOpcion = 0 THEN
    IF NOT EXISTS (SELECT 1 FROM productos WHERE idProducto = pIdProducto AND idSucursal = pIdSucursal AND estatus = 1) THEN
      SELECT '1' AS error, 0 AS idMovimiento;
    ELSE
      INSERT INTO movimientos (idProducto, cantidad, descripcion, idSucursal, tipo, fecha, origen, usuario, idCatalogoMovimiento)
      VALUES (pIdProducto, pCantidad, IFNULL(pDescripcion, ''), pIdSucursal, pTipo, NOW(), IFNULL(pOrigen, ''), pUsuario, pIdCatalogoMovimiento);
      -- Mueve la existencia del producto de referencia, como Globales.descargarInventario
      SET vId = LAST_INSERT_ID();
      SELECT IF(productoReferencia > 0, productoReferencia, idProducto) INTO vReferencia FROM productos
      WHERE idProducto = pIdProducto AND idSucursal = pIdSucursal;
      UPDATE productos SET existencia = existencia + IF(pTipo = 1, pCantidad, -pCantidad)
      WHERE idProducto = vReferencia AND idSucursal = pIdSucursal;
      SELECT '0' AS error, vId AS idMovimiento;
    END IF;
  ELSEIF pOpcion IN (1, 2) THEN
    SELECT M.idMovimiento AS Folio, DATE_FORMAT(M.fecha, '%Y-%m-%d %H:%i') AS Fecha, P.codigoInterno AS Codigo, P.descripcion AS Producto,
      IF(M.tipo = 1, 'Entrada', 'Salida') AS Tipo, IFNULL(C.descripcion, '') AS Motivo, M.cantidad AS Cantidad,
      M.descripcion AS Descripcion, IFNULL(U.usuario, '') AS Usuario
    FROM movimientos M
    LEFT JOIN productos P ON P.idProducto = M.idProducto AND P.idSucursal = M.idSucursal
    LEFT JOIN catalogoMovimientos C ON C.idCatalogoMovimiento = M.idCatalogoMovimiento
    LEFT JOIN usuarios U ON U.idUsuario = M.usuario
    WHERE M.idSucursal = pIdSucursal
      AND IF(pOpcion = 2, M.idMovimiento = pIdMovimiento,
             DATE(M.fecha) BETWEEN pFecha AND pFechaFin AND (pTipo <= 0 OR M.tipo = pTipo) AND (pIdProducto <= 0 OR M.idProducto = pIdProducto))
    ORDER BY M.fecha, M.idMovimiento;
  ELSEIF pOpcion = 3 THEN
    DROP TEMPORARY TABLE IF EXISTS tmpRecalculo;
    CREATE TEMPORARY TABLE tmpRecalculo AS
    SELECT P.idProducto, P.codigoInterno, P.descripcion, P.existencia AS anterior,
      IFNULL((SELECT SUM(IF(M.tipo = 1, M.cantidad, -M.cantidad)) FROM movimientos M
              JOIN productos Q ON Q.idProducto = M.idProducto AND Q.idSucursal = M.idSucursal
              WHERE IF(Q.productoReferencia > 0, Q.productoReferencia, Q.idProducto) = P.idProducto AND M.idSucursal = P.idSucursal), 0) AS recalculada
    FROM productos P WHERE P.idSucursal = pIdSucursal AND P.estatus = 1 AND (pIdProducto <= 0 OR P.idProducto = pIdProducto);
    UPDATE productos P JOIN tmpRecalculo R ON R.idProducto = P.idProducto SET P.existencia = R.recalculada WHERE P.idSucursal = pIdSucursal;
    SELECT codigoInterno AS Codigo, descripcion AS Producto, anterior AS Anterior, recalculada AS Recalculada
    FROM tmpRecalculo ORDER BY anterior <> recalculada DESC, descripcion;
    DROP TEMPORARY TABLE tmpRecalculo;
  END IF;
END$$

-- Faltantes. [0] op, [1] idFaltantes, [2] codigoInterno, [3] usuarioCreacion, [4] idUsuarioCreacion, [5] estatus (0 creado,
-- 1 atendido, 2 cancelado, 3 todos), [6] idUsuarioAtencion, [7] idSucursal.
-- Ops: 0 lista por estatus, 1 por id, 2 cambiar estatus (atender/cancelar), 3 eliminar, 4 registrar (fila 0 = ok).
DROP PROCEDURE IF EXISTS accionesFaltantes$$
CREATE PROCEDURE accionesFaltantes(pOpcion INT, pIdFaltantes INT, pCodigoInterno VARCHAR(30), pUsuarioCreacion VARCHAR(50),
  pIdUsuarioCreacion INT, pEstatus INT, pIdUsuarioAtencion INT, pIdSucursal INT)
BEGIN
  IF pOpcion = 0 THEN
    SELECT F.idFaltantes, F.codigoInterno, IFNULL(P.descripcion, '') AS descripcion, F.usuarioCreacion,
      DATE_FORMAT(F.fechaCreacion, '%Y-%m-%d %H:%i') AS fechaCreacion, F.usuarioAtencion,
      IFNULL(DATE_FORMAT(F.fechaAtencion, '%Y-%m-%d %H:%i'), '') AS fechaAtencion,
      CASE F.estatus WHEN 0 THEN 'Creado' WHEN 1 THEN 'Atendido' WHEN 2 THEN 'Cancelado' ELSE '' END AS estatus
    FROM Faltantes F LEFT JOIN productos P ON P.codigoInterno = F.codigoInterno AND P.idSucursal = F.idSucursal AND P.estatus = 1
    WHERE F.idSucursal = pIdSucursal AND (pEstatus = 3 OR F.estatus = pEstatus)
    ORDER BY F.fechaCreacion, F.idFaltantes;
  ELSEIF pOpcion = 1 THEN
    SELECT idFaltantes, codigoInterno, usuarioCreacion, idUsuarioCreacion, estatus, idUsuarioAtencion, idSucursal
    FROM Faltantes WHERE idFaltantes = pIdFaltantes;
  ELSEIF pOpcion = 2 THEN
    UPDATE Faltantes SET estatus = pEstatus, idUsuarioAtencion = pIdUsuarioAtencion, fechaAtencion = NOW(),
      usuarioAtencion = IFNULL((SELECT usuario FROM usuarios WHERE idUsuario = pIdUsuarioAtencion LIMIT 1), '')
    WHERE idFaltantes = pIdFaltantes;
    SELECT '0' AS error;
  ELSEIF pOpcion = 3 THEN
    DELETE FROM Faltantes WHERE idFaltantes = pIdFaltantes;
    SELECT '0' AS error;
  ELSEIF pOpcion = 4 THEN
    INSERT INTO Faltantes (codigoInterno, usuarioCreacion, idUsuarioCreacion, fechaCreacion, estatus, idSucursal)
    VALUES (pCodigoInterno, IFNULL(pUsuarioCreacion, ''), pIdUsuarioCreacion, NOW(), pEstatus, pIdSucursal);
    SELECT '0' AS error, LAST_INSERT_ID() AS idFaltantes;
  END IF;
END$$

-- Calendario de conteo / de compras. [0] opcion, [1] idCalendarioConteo, [2] descripcion, [3] clave (zona: las dos primeras letras
-- de la ubicación; A y B: productos por clasificación), [4] fecha (yyyy-MM-dd), [5] parametro (días), [6] -, [7] idSucursal, [8] -.
-- Ops: 0 zonas y productos a contar (zona, clave), 1 guardar la fecha de la clave, 2 fecha (dd/MM/yyyy) y parámetro de la clave.
DROP PROCEDURE IF EXISTS operacionesCalendarioConteo$$
CREATE PROCEDURE operacionesCalendarioConteo(pOpcion INT, pIdCalendarioConteo INT, pDescripcion VARCHAR(100), pClave VARCHAR(50),
  pFecha VARCHAR(30), pParametro INT, pAux1 VARCHAR(50), pIdSucursal INT, pAux2 VARCHAR(50))
BEGIN
  IF pOpcion = 0 THEN
    SELECT zona, clave FROM (
      SELECT DISTINCT CONCAT('ZONA ', UPPER(LEFT(ubicacion, 2))) AS zona, UPPER(LEFT(ubicacion, 2)) AS clave, 0 AS orden
      FROM productos WHERE idSucursal = pIdSucursal AND estatus = 1 AND LENGTH(TRIM(ubicacion)) >= 2
      UNION ALL SELECT 'PRODUCTOS A', 'A', 1 UNION ALL SELECT 'PRODUCTOS B', 'B', 1) Z
    ORDER BY orden, clave;
  ELSEIF pOpcion = 1 THEN
    IF EXISTS (SELECT 1 FROM calendarioconteo WHERE clave = pClave AND idSucursal = pIdSucursal) THEN
      UPDATE calendarioconteo SET fecha = pFecha, parametro = pParametro, descripcion = IFNULL(pDescripcion, '')
      WHERE clave = pClave AND idSucursal = pIdSucursal;
    ELSE
      INSERT INTO calendarioconteo (descripcion, clave, fecha, parametro, idSucursal)
      VALUES (IFNULL(pDescripcion, ''), pClave, pFecha, pParametro, pIdSucursal);
    END IF;
    SELECT '0' AS error;
  ELSEIF pOpcion = 2 THEN
    SELECT DATE_FORMAT(fecha, '%d/%m/%Y') AS fecha, parametro FROM calendarioconteo WHERE clave = pClave AND idSucursal = pIdSucursal;
  END IF;
END$$

DELIMITER ;
