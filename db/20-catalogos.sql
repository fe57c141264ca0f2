-- Procedimientos de los catálogos (clientes y sus direcciones, líneas, marcas, gastos, proveedores, colonias/municipios/estados).
-- Contrato (procedures.md §0): tantos parámetros como el arreglo del que llama, el código de operación primero; las escrituras regresan
-- un renglón de estatus (columna 0 = '0' correcto, columna 1 = id nuevo).
DELIMITER $$

DROP PROCEDURE IF EXISTS operacionesClientes$$
CREATE PROCEDURE operacionesClientes(pOpcion INT, pIdCliente INT, pDescripcion VARCHAR(200), pTelefono VARCHAR(30), pCelular VARCHAR(30),
  pDireccion VARCHAR(300), pRfcCliente VARCHAR(300), pTipoCliente INT, pReferencias VARCHAR(300), pRecibe VARCHAR(200),
  pIdMunicipio INT, pIdColonia INT, pIdCp INT, pAlerta VARCHAR(300), pIdSucursal VARCHAR(10), pIdSegmentoCliente INT)
BEGIN
  DECLARE vId INT;
  CASE pOpcion
    WHEN 0 THEN -- alta (en la pantalla [6] lleva las entre calles); el id sigue al foliador que usa la sincronización (frmCambiosSucursales.cs:450)
      IF EXISTS (SELECT 1 FROM clientes WHERE telefono = pTelefono AND estatus <> 0) THEN
        SELECT '1' AS estatus, 0 AS idCliente;
      ELSE
        SELECT GREATEST(IFNULL((SELECT MAX(Folio) FROM folios WHERE descripcion = 'Foliador para Clientes' AND idSucursal = pIdSucursal), 0),
          IFNULL((SELECT MAX(idCliente) FROM clientes WHERE idSucursal = pIdSucursal), 0)) + 1 INTO vId;
        UPDATE folios SET Folio = vId WHERE descripcion = 'Foliador para Clientes' AND idSucursal = pIdSucursal;
        INSERT INTO clientes (idCliente, descripcion, telefono, celular, direccion, fechaRegistro, tipoCliente, rfcCliente, estatus, referencias, recibe,
          fecha2, idMunicipio, idColonia, idCp, alerta, entrecalles, estatusCliente, idSucursal, idSegmentoCliente)
        VALUES (vId, pDescripcion, pTelefono, pCelular, pDireccion, NOW(), IF(pTipoCliente < 0, 0, pTipoCliente), '', 1, pReferencias, pRecibe,
          NOW(), pIdMunicipio, pIdColonia, IF(pIdCp < 0, 0, pIdCp), pAlerta, pRfcCliente, 1, pIdSucursal, IF(pIdSegmentoCliente < 0, 0, pIdSegmentoCliente));
        SELECT '0' AS estatus, vId AS idCliente;
      END IF;
    WHEN 1 THEN
      SELECT C.idCliente, C.descripcion, C.telefono, C.celular, C.direccion, C.referencias, C.recibe, C.idMunicipio, C.idColonia, C.idCp, C.estatus,
        C.alerta, C.entrecalles, C.estatusCliente, C.idSucursal AS sucursalAlta, C.idSegmentoCliente, IFNULL(M.idEstado, 0) AS idEstado
      FROM clientes C LEFT JOIN municipios M ON M.idMunicipio = C.idMunicipio
      WHERE C.idCliente = pIdCliente;
    WHEN 2 THEN
      SELECT C.idCliente AS Numero, C.descripcion AS Cliente, C.telefono AS Telefono, C.celular AS Celular, C.direccion AS Direccion,
        CO.descripcion AS Colonia, M.descripcion AS Municipio, C.entrecalles AS EntreCalles, C.referencias AS Referencias
      FROM clientes C LEFT JOIN colonias CO ON CO.idColonia = C.idColonia LEFT JOIN municipios M ON M.idMunicipio = C.idMunicipio
      WHERE C.estatus <> 0 ORDER BY C.descripcion;
    WHEN 3 THEN
      IF NOT EXISTS (SELECT 1 FROM clientes WHERE idCliente = pIdCliente AND estatus <> 0) THEN
        SELECT '2' AS estatus, pIdCliente AS idCliente;
      ELSE
        UPDATE clientes SET descripcion = pDescripcion, celular = pCelular, direccion = pDireccion, entrecalles = pRfcCliente,
          referencias = pReferencias, recibe = pRecibe, idMunicipio = pIdMunicipio, idColonia = pIdColonia, alerta = pAlerta, estatusCliente = 2
        WHERE idCliente = pIdCliente;
        SELECT '0' AS estatus, pIdCliente AS idCliente;
      END IF;
    WHEN 4 THEN
      UPDATE clientes SET estatus = 0 WHERE idCliente = pIdCliente AND estatus <> 0;
      SELECT IF(ROW_COUNT() > 0, '0', '1') AS estatus;
    WHEN 10 THEN
      SELECT idCliente, descripcion, telefono, celular, direccion FROM clientes WHERE estatus <> 0 ORDER BY descripcion;
  END CASE;
END$$

DROP PROCEDURE IF EXISTS accionesDireccionFiscal$$
CREATE PROCEDURE accionesDireccionFiscal(pOpcion INT, pIdDireccionFiscal INT, pIdCliente INT, pRfc VARCHAR(20), pCalle VARCHAR(200),
  pNoExterior VARCHAR(30), pNoInterior VARCHAR(30), pReferencia VARCHAR(300), pPais VARCHAR(60), pEstado INT, pMunicipio INT, pColonia INT,
  pCodigoPostal VARCHAR(10), pNuevaColonia VARCHAR(200), pTelefono VARCHAR(30), pFax VARCHAR(30), pCorreoElectronico VARCHAR(200),
  pIdSucursal VARCHAR(10), pIdUsuario INT)
BEGIN
  CASE pOpcion
    WHEN 1 THEN
      SELECT idDireccionFiscal, idCliente, rfc, calle, noExterior, noInterior, referencia, pais, estado, municipio, colonia, codigoPostal,
        nuevaColonia, telefono, fax, correoElectronico
      FROM direccionesFiscales WHERE idCliente = pIdCliente ORDER BY idDireccionFiscal DESC LIMIT 1;
    WHEN 2 THEN -- guarda la dirección fiscal del cliente (alta o cambio); afectados = 0 es correcto
      IF EXISTS (SELECT 1 FROM direccionesFiscales WHERE idCliente = pIdCliente) THEN
        UPDATE direccionesFiscales SET rfc = pRfc, calle = pCalle, noExterior = pNoExterior, noInterior = pNoInterior, referencia = pReferencia,
          pais = pPais, estado = pEstado, municipio = pMunicipio, colonia = pColonia, codigoPostal = pCodigoPostal, nuevaColonia = pNuevaColonia,
          telefono = pTelefono, fax = pFax, correoElectronico = pCorreoElectronico, idUsuario = pIdUsuario
        WHERE idCliente = pIdCliente;
      ELSE
        INSERT INTO direccionesFiscales (idCliente, rfc, calle, noExterior, noInterior, referencia, pais, estado, municipio, colonia, codigoPostal,
          nuevaColonia, telefono, fax, correoElectronico, idSucursal, idUsuario)
        VALUES (pIdCliente, pRfc, pCalle, pNoExterior, pNoInterior, pReferencia, pPais, pEstado, pMunicipio, pColonia, pCodigoPostal,
          pNuevaColonia, pTelefono, pFax, pCorreoElectronico, pIdSucursal, pIdUsuario);
      END IF;
      SELECT 0 AS afectados;
  END CASE;
END$$

DROP PROCEDURE IF EXISTS accionesDirecciones$$
CREATE PROCEDURE accionesDirecciones(pOpcion INT, pIdDireccion INT, pIdCliente INT, pIdMunicipio INT, pIdColonia INT, pIdCp INT,
  pReferencias VARCHAR(300), pRecibe VARCHAR(200), pEntrecalles VARCHAR(300), pIdSucursal VARCHAR(10), pEstatus INT, pDireccion VARCHAR(300))
BEGIN
  CASE pOpcion
    WHEN 0 THEN -- la dirección principal del cliente (idDireccion 0) y las de entrega registradas
      SELECT 0 AS idDireccion, C.direccion, C.entrecalles, C.referencias, C.recibe, IFNULL(CO.descripcion, '') AS colonia, C.idMunicipio,
        C.idColonia, IFNULL(CO.flete, 0) AS flete, IFNULL(CO.parametro, 0) AS parametro, IFNULL(CO.fleteDomingo, 0) AS fleteDomingo
      FROM clientes C LEFT JOIN colonias CO ON CO.idColonia = C.idColonia
      WHERE C.idCliente = pIdCliente
      UNION ALL
      SELECT D.idDireccion, D.direccion, D.entrecalles, D.referencias, D.recibe, IFNULL(CO.descripcion, ''), D.idMunicipio, D.idColonia,
        IFNULL(CO.flete, 0), IFNULL(CO.parametro, 0), IFNULL(CO.fleteDomingo, 0)
      FROM direccionesCliente D LEFT JOIN colonias CO ON CO.idColonia = D.idColonia
      WHERE D.idCliente = pIdCliente AND D.estatus = 1;
    WHEN 1 THEN
      INSERT INTO direccionesCliente (idCliente, idMunicipio, idColonia, idCp, referencias, recibe, entrecalles, idSucursal, estatus, direccion)
      VALUES (pIdCliente, pIdMunicipio, pIdColonia, pIdCp, pReferencias, pRecibe, pEntrecalles, pIdSucursal, 1, pDireccion);
      SELECT '0' AS estatus, LAST_INSERT_ID() AS idDireccion;
    WHEN 2 THEN
      UPDATE direccionesCliente SET idMunicipio = pIdMunicipio, idColonia = pIdColonia, referencias = pReferencias, recibe = pRecibe,
        entrecalles = pEntrecalles, direccion = pDireccion
      WHERE idDireccion = pIdDireccion AND idCliente = pIdCliente AND estatus = 1;
      SELECT IF(ROW_COUNT() >= 0 AND EXISTS (SELECT 1 FROM direccionesCliente WHERE idDireccion = pIdDireccion AND estatus = 1), '0', '1') AS estatus, pIdDireccion AS idDireccion;
    WHEN 3 THEN
      UPDATE direccionesCliente SET estatus = 0 WHERE idDireccion = pIdDireccion AND idCliente = pIdCliente AND estatus = 1;
      SELECT IF(ROW_COUNT() > 0, '0', '1') AS estatus;
    WHEN 4 THEN
      SELECT 1 + COUNT(*) AS cuantos FROM direccionesCliente WHERE idCliente = pIdCliente AND estatus = 1;
  END CASE;
END$$

-- Líneas, marcas, conceptos de gasto y proveedores: 0 buscar, 1 alta, 2 cambio, 3 obtener, 5 baja (estatus 0)
DROP PROCEDURE IF EXISTS accionesLineas$$
CREATE PROCEDURE accionesLineas(pOpcion INT, pId INT, pDescripcion VARCHAR(200), pIdSucursal VARCHAR(10))
BEGIN
  CASE pOpcion
    WHEN 0 THEN
      SELECT idLinea, descripcion FROM lineas WHERE estatus = 1 AND descripcion LIKE CONCAT('%', IFNULL(pDescripcion, ''), '%') ORDER BY descripcion;
    WHEN 1 THEN
      IF EXISTS (SELECT 1 FROM lineas WHERE estatus = 1 AND descripcion = pDescripcion) THEN
        SELECT '1' AS estatus, 0 AS idLinea;
      ELSE
        INSERT INTO lineas (descripcion, estatus, idSucursal, estatusLinea) VALUES (pDescripcion, 1, pIdSucursal, 1);
        SELECT '0' AS estatus, LAST_INSERT_ID() AS idLinea;
      END IF;
    WHEN 2 THEN
      IF EXISTS (SELECT 1 FROM lineas WHERE estatus = 1 AND descripcion = pDescripcion AND idLinea <> pId)
         OR NOT EXISTS (SELECT 1 FROM lineas WHERE estatus = 1 AND idLinea = pId) THEN
        SELECT '1' AS estatus, pId AS idLinea;
      ELSE
        UPDATE lineas SET descripcion = pDescripcion, estatusLinea = 2 WHERE idLinea = pId;
        SELECT '0' AS estatus, pId AS idLinea;
      END IF;
    WHEN 3 THEN
      SELECT idLinea, descripcion AS Linea FROM lineas WHERE idLinea = pId;
    WHEN 5 THEN
      UPDATE lineas SET estatus = 0 WHERE idLinea = pId AND estatus = 1;
      SELECT IF(ROW_COUNT() > 0, '0', '1') AS estatus;
  END CASE;
END$$

DROP PROCEDURE IF EXISTS accionesMarcas$$
CREATE PROCEDURE accionesMarcas(pOpcion INT, pId INT, pDescripcion VARCHAR(200), pIdSucursal VARCHAR(10))
BEGIN
  CASE pOpcion
    WHEN 0 THEN
      SELECT idMarca, descripcion FROM marcas WHERE estatus = 1 AND descripcion LIKE CONCAT('%', IFNULL(pDescripcion, ''), '%') ORDER BY descripcion;
    WHEN 1 THEN
      IF EXISTS (SELECT 1 FROM marcas WHERE estatus = 1 AND descripcion = pDescripcion) THEN
        SELECT '1' AS estatus, 0 AS idMarca;
      ELSE
        INSERT INTO marcas (descripcion, estatus, idSucursal, estatusMarca) VALUES (pDescripcion, 1, pIdSucursal, 1);
        SELECT LAST_INSERT_ID() AS idMarca;
      END IF;
    WHEN 2 THEN
      IF EXISTS (SELECT 1 FROM marcas WHERE estatus = 1 AND descripcion = pDescripcion AND idMarca <> pId)
         OR NOT EXISTS (SELECT 1 FROM marcas WHERE estatus = 1 AND idMarca = pId) THEN
        SELECT '1' AS estatus, pId AS idMarca;
      ELSE
        UPDATE marcas SET descripcion = pDescripcion, estatusMarca = 2 WHERE idMarca = pId;
        SELECT '0' AS estatus, pId AS idMarca;
      END IF;
    WHEN 3 THEN
      SELECT idMarca, descripcion AS Marca FROM marcas WHERE idMarca = pId;
    WHEN 5 THEN
      UPDATE marcas SET estatus = 0 WHERE idMarca = pId AND estatus = 1;
      SELECT IF(ROW_COUNT() > 0, '0', '1') AS estatus;
  END CASE;
END$$

DROP PROCEDURE IF EXISTS accionesGastos$$
CREATE PROCEDURE accionesGastos(pOpcion INT, pId INT, pDescripcion VARCHAR(200), pIdSucursal VARCHAR(10))
BEGIN
  CASE pOpcion
    WHEN 0 THEN
      SELECT idGasto, descripcion FROM catalogogastos WHERE estatus = 1 AND descripcion LIKE CONCAT('%', IFNULL(pDescripcion, ''), '%') ORDER BY descripcion;
    WHEN 1 THEN
      IF EXISTS (SELECT 1 FROM catalogogastos WHERE estatus = 1 AND descripcion = pDescripcion) THEN
        SELECT '1' AS estatus, 0 AS idGasto;
      ELSE
        INSERT INTO catalogogastos (descripcion, estatus, idSucursal, estatusgasto) VALUES (pDescripcion, 1, pIdSucursal, 1);
        SELECT '0' AS estatus, LAST_INSERT_ID() AS idGasto;
      END IF;
    WHEN 2 THEN
      IF EXISTS (SELECT 1 FROM catalogogastos WHERE estatus = 1 AND descripcion = pDescripcion AND idGasto <> pId)
         OR NOT EXISTS (SELECT 1 FROM catalogogastos WHERE estatus = 1 AND idGasto = pId) THEN
        SELECT '1' AS estatus, pId AS idGasto;
      ELSE
        UPDATE catalogogastos SET descripcion = pDescripcion, estatusgasto = 2 WHERE idGasto = pId;
        SELECT '0' AS estatus, pId AS idGasto;
      END IF;
    WHEN 3 THEN
      SELECT idGasto, descripcion AS Gasto FROM catalogogastos WHERE idGasto = pId;
    WHEN 5 THEN
      UPDATE catalogogastos SET estatus = 0 WHERE idGasto = pId AND estatus = 1;
      SELECT IF(ROW_COUNT() > 0, '0', '1') AS estatus;
  END CASE;
END$$

DROP PROCEDURE IF EXISTS accionesProveedores$$
CREATE PROCEDURE accionesProveedores(pOpcion INT, pId INT, pDescripcion VARCHAR(200), pIdSucursal VARCHAR(10))
BEGIN
  DECLARE vId INT;
  CASE pOpcion
    WHEN 0 THEN
      SELECT idProveedor, descripcion, nemonico FROM proveedores WHERE estatus = 1 AND descripcion LIKE CONCAT('%', IFNULL(pDescripcion, ''), '%') ORDER BY descripcion;
    WHEN 1 THEN
      IF EXISTS (SELECT 1 FROM proveedores WHERE estatus = 1 AND descripcion = pDescripcion) THEN
        SELECT '1' AS estatus, 0 AS idProveedor;
      ELSE
        SELECT GREATEST(IFNULL((SELECT MAX(Folio) FROM folios WHERE descripcion = 'Foliador para Proveedores' AND idSucursal = pIdSucursal), 0),
          IFNULL((SELECT MAX(idProveedor) FROM proveedores WHERE idSucursal = pIdSucursal), 0)) + 1 INTO vId;
        UPDATE folios SET Folio = vId WHERE descripcion = 'Foliador para Proveedores' AND idSucursal = pIdSucursal;
        INSERT INTO proveedores (idProveedor, descripcion, estatus, idSucursal, estatusProveedor, nemonico)
        VALUES (vId, pDescripcion, 1, pIdSucursal, 1, CONCAT('PROV', pIdSucursal, '-', vId));
        SELECT '0' AS estatus, vId AS idProveedor, CONCAT('PROV', pIdSucursal, '-', vId) AS nemonico;
      END IF;
    WHEN 2 THEN
      IF EXISTS (SELECT 1 FROM proveedores WHERE estatus = 1 AND descripcion = pDescripcion AND idProveedor <> pId)
         OR NOT EXISTS (SELECT 1 FROM proveedores WHERE estatus = 1 AND idProveedor = pId) THEN
        SELECT '1' AS estatus, pId AS idProveedor;
      ELSE
        UPDATE proveedores SET descripcion = pDescripcion, estatusProveedor = 2 WHERE idProveedor = pId;
        SELECT '0' AS estatus, pId AS idProveedor;
      END IF;
    WHEN 3 THEN
      SELECT idProveedor, descripcion AS Proveedor FROM proveedores WHERE idProveedor = pId;
    WHEN 4 THEN -- órdenes de compra (frmReporteOrdenCompra)
      SELECT idProveedor, IFNULL(email, '') AS direccionOrden, descripcion AS Proveedor FROM proveedores WHERE estatus = 1 ORDER BY descripcion;
    WHEN 5 THEN
      UPDATE proveedores SET estatus = 0 WHERE idProveedor = pId AND estatus = 1;
      SELECT IF(ROW_COUNT() > 0, '0', '1') AS estatus;
  END CASE;
END$$

-- Colonias, municipios y estados (Colonia.cs, Municipio.cs). [1] es idColonia, idEstado, idMunicipio (op 22) o 'MX' (op 23)
DROP PROCEDURE IF EXISTS accionesColonias$$
CREATE PROCEDURE accionesColonias(pOpcion INT, pId VARCHAR(20), pDescripcion VARCHAR(200), pIdMunicipio VARCHAR(20), pFlete DOUBLE,
  pParametro DOUBLE, pCp VARCHAR(10), pFleteDomingo DOUBLE, pIdSucursal VARCHAR(10))
BEGIN
  DECLARE vId INT;
  CASE pOpcion
    WHEN 0 THEN
      SELECT idMunicipio, descripcion FROM municipios WHERE estatus = 1 AND (IFNULL(pId, '') = '' OR idEstado = pId) ORDER BY descripcion;
    WHEN 1 THEN
      IF EXISTS (SELECT 1 FROM municipios WHERE estatus = 1 AND descripcion = pDescripcion AND idEstado = pId) THEN
        SELECT '1' AS estatus, 0 AS idMunicipio;
      ELSE
        INSERT INTO municipios (descripcion, idEstado, estatus, estatusMunicipio, idSucursal) VALUES (pDescripcion, pId, 1, 1, pIdSucursal);
        SELECT '0' AS estatus, LAST_INSERT_ID() AS idMunicipio;
      END IF;
    WHEN 2 THEN
      UPDATE municipios SET descripcion = pDescripcion, idEstado = pId, estatusMunicipio = 2 WHERE idMunicipio = pIdMunicipio AND estatus = 1;
      SELECT IF(EXISTS (SELECT 1 FROM municipios WHERE idMunicipio = pIdMunicipio AND estatus = 1), '0', '1') AS estatus, pIdMunicipio AS idMunicipio;
    WHEN 3 THEN
      SELECT idMunicipio, descripcion FROM municipios
      WHERE estatus = 1 AND descripcion LIKE CONCAT('%', IFNULL(pDescripcion, ''), '%') AND (IFNULL(pId, '') = '' OR idEstado = pId) ORDER BY descripcion;
    WHEN 4 THEN
      SELECT A.idColonia, A.descripcion AS Colonia, IFNULL(B.descripcion, '') AS Municipio, A.flete AS Flete, A.parametro AS Parametro, A.cp AS CodigoPostal
      FROM colonias A LEFT JOIN municipios B ON B.idMunicipio = A.idMunicipio
      WHERE A.estatus = 1 AND A.descripcion LIKE CONCAT('%', IFNULL(pDescripcion, ''), '%') ORDER BY A.descripcion;
    WHEN 5 THEN
      IF EXISTS (SELECT 1 FROM colonias WHERE estatus = 1 AND descripcion = pDescripcion AND idMunicipio = pIdMunicipio) THEN
        SELECT '1' AS estatus, 0 AS idColonia, '' AS nemonico;
      ELSE
        SELECT GREATEST(IFNULL((SELECT MAX(Folio) FROM folios WHERE descripcion = 'Foliador para Colonias' AND idSucursal = pIdSucursal), 0),
          IFNULL((SELECT MAX(idColonia) FROM colonias WHERE idSucursal = pIdSucursal), 0)) + 1 INTO vId;
        UPDATE folios SET Folio = vId WHERE descripcion = 'Foliador para Colonias' AND idSucursal = pIdSucursal;
        INSERT INTO colonias (idColonia, descripcion, idMunicipio, estatus, flete, parametro, cp, fleteDomingo, idSucursal, estatusColonia, nemonico)
        VALUES (vId, pDescripcion, pIdMunicipio, 1, pFlete, pParametro, pCp, pFleteDomingo, pIdSucursal, 1, CONCAT('COL', pIdSucursal, '-', vId));
        SELECT '0' AS estatus, vId AS idColonia, CONCAT('COL', pIdSucursal, '-', vId) AS nemonico;
      END IF;
    WHEN 6 THEN
      IF NOT EXISTS (SELECT 1 FROM colonias WHERE idColonia = pId AND estatus = 1) THEN
        SELECT '1' AS estatus, pId AS idColonia, '' AS nemonico;
      ELSE
        UPDATE colonias SET descripcion = pDescripcion, idMunicipio = pIdMunicipio, flete = pFlete, parametro = pParametro, cp = pCp,
          fleteDomingo = pFleteDomingo, estatusColonia = 2
        WHERE idColonia = pId;
        SELECT '0' AS estatus, idColonia, nemonico FROM colonias WHERE idColonia = pId;
      END IF;
    WHEN 10 THEN
      SELECT idColonia, descripcion FROM colonias WHERE estatus = 1 AND idMunicipio = pIdMunicipio ORDER BY descripcion;
    WHEN 11 THEN
      UPDATE colonias SET estatus = 0 WHERE idColonia = pId AND estatus = 1;
      SELECT IF(ROW_COUNT() > 0, '0', '1') AS estatus;
    WHEN 21 THEN
      SELECT idColonia, descripcion, idMunicipio, flete, parametro, cp, fleteDomingo, nemonico FROM colonias WHERE idColonia = pId;
    WHEN 22 THEN
      SELECT idMunicipio, descripcion, idEstado FROM municipios WHERE idMunicipio = pId;
    WHEN 23 THEN
      SELECT idEstado, descripcion FROM estados WHERE idPais = pId ORDER BY descripcion;
  END CASE;
END$$

DELIMITER ;
