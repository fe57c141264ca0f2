-- Datos fiscales de la sucursal (Emisor.obtenerEmisor) y comprobantes fiscales timbrados (Comprobante, Timbrar).
DELIMITER $$

-- [0] op, [1] idSucursal. Op 0: los datos fiscales de la sucursal para Globales.emisor.
DROP PROCEDURE IF EXISTS accionesEmisor$$
CREATE PROCEDURE accionesEmisor(pOpcion INT, pIdSucursal INT)
BEGIN
  IF pOpcion = 0 THEN
    SELECT tituloEmpresa AS nombre, rfcEmpresa AS rfc, serieFiscal AS serie, lugarExpedicion, calleFiscal AS calle,
      noExteriorFiscal AS noExterior, coloniaFiscal AS colonia, municipioFiscal AS municipio, estadoFiscal AS estado,
      paisFiscal AS pais, codigoPostal, regimenFiscal
    FROM sucursal WHERE idSucursal = pIdSucursal;
  END IF;
END$$

-- [0] op, [1] nombreComprobante, [2] idCliente, [3] condicionesPago, [4] formaPago, [5] metodoPago, [6] idMoneda, [7] tipoCambio,
-- [8] numeroCuenta, [9] urlXmlGenerado, [10] urlPdfGenerado, [11] uuid, [12] serie, [13] tipoNota, [14] numeroDocumento,
-- [15] idUsuario, [16] motivo.
-- Ops: 0 el último comprobante timbrado con ese nombre, 1 registrar uno recién timbrado (fila: '0', idComprobante).
DROP PROCEDURE IF EXISTS accionesComprobantes$$
CREATE PROCEDURE accionesComprobantes(pOpcion INT, pNombreComprobante VARCHAR(60), pIdCliente INT, pCondicionesPago VARCHAR(100),
  pFormaPago VARCHAR(60), pMetodoPago VARCHAR(60), pIdMoneda VARCHAR(5), pTipoCambio VARCHAR(20), pNumeroCuenta VARCHAR(30),
  pUrlXmlGenerado VARCHAR(255), pUrlPdfGenerado VARCHAR(255), pUuid VARCHAR(40), pSerie VARCHAR(10), pTipoNota VARCHAR(5),
  pNumeroDocumento VARCHAR(30), pIdUsuario INT, pMotivo VARCHAR(255))
BEGIN
  IF pOpcion = 0 THEN
    SELECT idComprobante, nombreComprobante, idCliente, condicionesPago, formaPago, metodoPago, idMoneda, tipoCambio, numeroCuenta,
      urlXmlGenerado, urlPdfGenerado, uuid
    FROM comprobantes WHERE nombreComprobante = pNombreComprobante ORDER BY idComprobante DESC LIMIT 1;
  ELSEIF pOpcion = 1 THEN
    INSERT INTO comprobantes (nombreComprobante, idCliente, condicionesPago, formaPago, metodoPago, idMoneda, tipoCambio, numeroCuenta,
      urlXmlGenerado, urlPdfGenerado, uuid, serie, tipoNota, numeroDocumento, idUsuario, motivo, fechaTimbrado)
    VALUES (pNombreComprobante, pIdCliente, pCondicionesPago, pFormaPago, pMetodoPago, pIdMoneda, pTipoCambio, pNumeroCuenta,
      pUrlXmlGenerado, pUrlPdfGenerado, pUuid, pSerie, pTipoNota, pNumeroDocumento, pIdUsuario, pMotivo, NOW());
    SELECT '0' AS estatus, LAST_INSERT_ID() AS idComprobante;
  END IF;
END$$

DELIMITER ;
