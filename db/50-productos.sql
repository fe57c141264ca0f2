-- Issue 6: productos, compras e inventario.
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
      INSERT INTO productos (codigoInterno, codigoBarra, descripcion, precioVenta, iva, idLinea, idMarca, idProveedor, precioCompra,
        fechaAlta, descripcion2, reorden, ubicacion, existencia, estatus, idSucursal, estatusProducto, productoReferencia, cantidadVenta,
        codigoFiscal, claveUnidad, esPropio, esEstacionario, restriccionCompra, unidadCompra, maximo, minimo, disponibilidad,
        diasEntregaProveedor, diasSeguridad, cicloRevision, disponibleEnSucursal, porcentajePrecio)
      VALUES (pCodigoInterno, IFNULL(pCodigoBarra, ''), pDescripcion, pPrecioVenta, pIva, pIdLinea, pIdMarca, pIdProveedor, pPrecioCompra,
        NOW(), IFNULL(pDescripcion2, ''), pReorden, IFNULL(pUbicacion, ''), GREATEST(pCantidad, 0), 1, pIdSucursal, 1, pProductoReferencia,
        pCantidadVenta, IFNULL(pCodigoFiscal, ''), IFNULL(pClaveUnidad, ''), pEsPropio, pEsEstacionario, pRestriccionCompra, pUnidadCompra,
        GREATEST(pMaximo, 0), GREATEST(pMinimo, 0), pDisponibilidad, pDiasEntregaProveedor, pDiasSeguridad, pCicloRevision,
        pDisponibleEnSucursal, pPorcentajePrecio);
      SET vId = LAST_INSERT_ID();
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
    SELECT idProducto, codigoInterno, codigoBarra, descripcion, precioVenta, iva, idLinea, idMarca, IFNULL(fechaAlta, NOW()) AS fechaAlta,
      idProveedor, precioCompra, descripcion2, reorden, ubicacion, existencia, existencia AS cantidad, productoReferencia, esPropio,
      esEstacionario, codigoCompuesto, cantidadVenta, diasEntregaProveedor, diasSeguridad, cicloRevision, minimo, maximo, clasificacion,
      promedioVentaDiario, unidadCompra, restriccionCompra, disponibilidad, disponibleEnSucursal, codigoFiscal, claveUnidad, porcentajePrecio
    FROM productos
    WHERE idSucursal = pIdSucursal AND estatus = 1
      AND IF(pOpcion = 6, idProducto = pIdProducto, codigoInterno = pCodigoInterno OR (IFNULL(pCodigoBarra, '') <> '' AND codigoBarra = pCodigoBarra))
    ORDER BY codigoInterno = pCodigoInterno DESC LIMIT 1;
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
    -- A: los productos que juntan el 80% del importe vendido en el periodo; B: los demás.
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
               WHERE idSucursal = pIdSucursal AND DATE(fecha) BETWEEN pFechaAlta AND pCampoAux GROUP BY idProducto) V
      ON V.idProducto = P.idProducto
    CROSS JOIN (SELECT SUM(monto) AS total FROM ventas WHERE idSucursal = pIdSucursal AND DATE(fecha) BETWEEN pFechaAlta AND pCampoAux) T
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

DELIMITER ;
