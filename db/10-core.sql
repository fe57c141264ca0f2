-- Procedimientos del núcleo: acceso, permisos, parámetros, colores, sucursales, usuarios, catálogos y notificaciones.
DELIMITER $$

-- op 0 iniciar sesión, op 1 autorizar (0 ok, 1 no existe, 2 contraseña, 3 no autorizado)
DROP PROCEDURE IF EXISTS operacionesLogin$$
CREATE PROCEDURE operacionesLogin(pOpcion INT, pUsuario VARCHAR(50), pPassword VARCHAR(100), pIdSucursal INT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  DECLARE vPassword VARCHAR(100);
  DECLARE vAutoriza INT DEFAULT 0;
  SELECT u.idUsuario, u.password, IFNULL(r.autoriza, 0) INTO vId, vPassword, vAutoriza
    FROM usuarios u LEFT JOIN roles r ON r.idRol = u.idRol
   WHERE u.usuario = pUsuario AND u.idSucursal = pIdSucursal AND u.estatus = 1 LIMIT 1;
  IF vId IS NULL THEN
    SELECT '1' AS estatus, 0 AS idUsuario, '' AS nombreUsuario, 0 AS idSucursal, 0 AS idRol, 0 AS modificar, 0 AS PDF, 0 AS recibirPedidos;
  ELSEIF BINARY vPassword <> BINARY pPassword THEN
    SELECT '2' AS estatus, 0 AS idUsuario, '' AS nombreUsuario, 0 AS idSucursal, 0 AS idRol, 0 AS modificar, 0 AS PDF, 0 AS recibirPedidos;
  ELSEIF pOpcion = 1 THEN
    SELECT IF(vAutoriza = 1, '0', '3') AS estatus, vId AS idUsuario;
  ELSE
    SELECT '0' AS estatus, idUsuario, usuario AS nombreUsuario, idSucursal, idRol, modificar, PDF, recibirPedidos
      FROM usuarios WHERE idUsuario = vId AND idSucursal = pIdSucursal;
  END IF;
END$$

-- permisos de usuario (1-4) y parámetros del sistema (5-8)
DROP PROCEDURE IF EXISTS accionesPermisos$$
CREATE PROCEDURE accionesPermisos(pOpcion INT, pParametro INT, pValor INT, pIdSucursal INT)
BEGIN
  CASE pOpcion
    WHEN 1 THEN
      SELECT p.idPermiso, p.descripcion FROM usuariopermisos up INNER JOIN permisos p ON p.idPermiso = up.idPermiso
       WHERE up.idUsuario = pValor AND up.idSucursal = pIdSucursal ORDER BY p.idPermiso;
    WHEN 2 THEN
      INSERT IGNORE INTO usuariopermisos (idUsuario, idPermiso, idSucursal) VALUES (pValor, pParametro, pIdSucursal);
      SELECT '0' AS estatus;
    WHEN 3 THEN
      DELETE FROM usuariopermisos WHERE idUsuario = pValor AND idPermiso = pParametro AND idSucursal = pIdSucursal;
      SELECT '0' AS estatus;
    WHEN 4 THEN
      SELECT idPermiso, descripcion FROM permisos ORDER BY idPermiso;
    WHEN 5 THEN
      SELECT idParametro, descripcion, activo FROM parametros ORDER BY idParametro;
    WHEN 6 THEN
      SELECT idParametro, descripcion, activo FROM parametros WHERE idParametro = pParametro;
    WHEN 7 THEN
      UPDATE parametros SET activo = IF(pValor = 1, 1, 0) WHERE idParametro = pParametro;
      SELECT '0' AS estatus;
    WHEN 8 THEN
      SELECT activo FROM parametros WHERE idParametro = pParametro;
    ELSE
      SELECT '1' AS estatus;
  END CASE;
END$$

-- op 1 cambia el color de un elemento; cualquier otra (el llamador no la asigna: '-7') devuelve todos
DROP PROCEDURE IF EXISTS accionesColorFondo$$
CREATE PROCEDURE accionesColorFondo(pOpcion INT, pElemento INT, pColor VARCHAR(20))
BEGIN
  IF pOpcion = 1 THEN
    INSERT INTO colores (elemento, color) VALUES (pElemento, pColor) ON DUPLICATE KEY UPDATE color = pColor;
    SELECT '0' AS estatus;
  ELSE
    SELECT elemento, color FROM colores ORDER BY elemento;
  END IF;
END$$

-- op 0 lista, 1 alta, 2 consulta, 3 modificación, 4 baja
DROP PROCEDURE IF EXISTS operacionesSucursales$$
CREATE PROCEDURE operacionesSucursales(pOpcion INT, pIdSucursal INT, pDescripcion VARCHAR(100), pPropietario VARCHAR(100),
  pTelefono VARCHAR(200), pFax VARCHAR(100), pEmail VARCHAR(100), pDireccion VARCHAR(200), pCodigoPostal VARCHAR(10))
BEGIN
  CASE pOpcion
    WHEN 0 THEN
      SELECT idSucursal, descripcion FROM sucursal WHERE estatus = 1 ORDER BY idSucursal;
    WHEN 1 THEN
      INSERT INTO sucursal (descripcion, propietario, telefono, fax, email, direccion, codigoPostal, estatus)
      VALUES (pDescripcion, pPropietario, pTelefono, pFax, pEmail, pDireccion, pCodigoPostal, 1);
      SELECT '0' AS estatus, LAST_INSERT_ID() AS idSucursal;
    WHEN 2 THEN
      SELECT idSucursal, descripcion, telefono, fax, direccion, propietario, email, codigoPostal, serieFiscal
        FROM sucursal WHERE idSucursal = pIdSucursal;
    WHEN 3 THEN
      UPDATE sucursal SET descripcion = pDescripcion, propietario = pPropietario, telefono = pTelefono, fax = pFax,
             email = pEmail, direccion = pDireccion, codigoPostal = pCodigoPostal WHERE idSucursal = pIdSucursal;
      SELECT '0' AS estatus, pIdSucursal AS idSucursal;
    WHEN 4 THEN
      UPDATE sucursal SET estatus = 0 WHERE idSucursal = pIdSucursal;
      SELECT '0' AS estatus;
    WHEN 5 THEN -- textos de la empresa de la sucursal (Sucursal.GuardarDatosEmpresa: [2] título, [3] subtítulo, [4] dirección, [5] municipio, [6] RFC)
      UPDATE sucursal SET tituloEmpresa = pDescripcion, subTituloEmpresa = pPropietario, direccionEmpresa = pTelefono,
             municipioEmpresa = pFax, rfcEmpresa = pEmail WHERE idSucursal = pIdSucursal;
      SELECT '0' AS estatus, pIdSucursal AS idSucursal;
    ELSE
      SELECT '1' AS estatus;
  END CASE;
END$$

-- op 0 alta ('1' si el usuario ya existe), 1 consulta, 2 modificación, 3 baja, 5 lista, 6 usuarios de otra sucursal
DROP PROCEDURE IF EXISTS operacionesUsuarios$$
CREATE PROCEDURE operacionesUsuarios(pOpcion INT, pIdUsuario INT, pUsuario VARCHAR(50), pPassword VARCHAR(100), pEstatus INT,
  pIdEmpleado INT, pIdRol INT, pIdSucursal INT)
BEGIN
  CASE pOpcion
    WHEN 0 THEN
      IF EXISTS (SELECT 1 FROM usuarios WHERE usuario = pUsuario AND estatus = 1) THEN
        SELECT '1' AS estatus, 0 AS idUsuario;
      ELSE
        INSERT INTO usuarios (usuario, password, estatus, intentos, idEmpleado, idRol, fechaRegistro, idSucursal, estatusUsuario)
        VALUES (pUsuario, pPassword, 1, 0, pIdEmpleado, pIdRol, CURDATE(), pIdSucursal, 1);
        SELECT '0' AS estatus, LAST_INSERT_ID() AS idUsuario;
      END IF;
    WHEN 1 THEN
      SELECT idUsuario, usuario, password, idEmpleado, idRol FROM usuarios
       WHERE estatus = 1 AND idSucursal = pIdSucursal
         AND ((pIdUsuario > 0 AND idUsuario = pIdUsuario) OR (pIdUsuario <= 0 AND usuario = pUsuario));
    WHEN 2 THEN
      IF EXISTS (SELECT 1 FROM usuarios WHERE usuario = pUsuario AND estatus = 1 AND idUsuario <> pIdUsuario) THEN
        SELECT '1' AS estatus, pIdUsuario AS idUsuario;
      ELSE
        UPDATE usuarios SET usuario = pUsuario, password = pPassword, idEmpleado = pIdEmpleado, idRol = pIdRol
         WHERE idUsuario = pIdUsuario AND idSucursal = pIdSucursal;
        SELECT '0' AS estatus, pIdUsuario AS idUsuario;
      END IF;
    WHEN 3 THEN
      UPDATE usuarios SET estatus = 0 WHERE idUsuario = pIdUsuario AND idSucursal = pIdSucursal;
      SELECT '0' AS estatus;
    WHEN 5 THEN
      SELECT u.idUsuario, u.usuario, u.idEmpleado, u.idRol, IFNULL(r.descripcion, '') AS rol,
             TRIM(CONCAT(IFNULL(e.nombre, ''), ' ', IFNULL(e.paterno, ''), ' ', IFNULL(e.materno, ''))) AS empleado
        FROM usuarios u LEFT JOIN roles r ON r.idRol = u.idRol
        LEFT JOIN empleados e ON e.idEmpleado = u.idEmpleado AND e.idSucursal = u.idSucursal
       WHERE u.estatus = 1 AND u.idSucursal = pIdSucursal ORDER BY u.usuario;
    WHEN 6 THEN
      SELECT idUsuario, usuario FROM usuarios WHERE estatus = 1 AND idSucursal = pIdSucursal ORDER BY usuario;
    ELSE
      SELECT '1' AS estatus;
  END CASE;
END$$

-- op 2 unidades de medida
DROP PROCEDURE IF EXISTS obtieneCatalogos$$
CREATE PROCEDURE obtieneCatalogos(pCatalogo INT)
BEGIN
  IF pCatalogo = 2 THEN
    SELECT claveUnidad, nombre FROM unidadesMedida ORDER BY nombre;
  ELSE
    SELECT '1' AS estatus;
  END IF;
END$$

-- op 0 notificaciones de esta sucursal entre dos fechas
DROP PROCEDURE IF EXISTS accionesNotificaciones$$
CREATE PROCEDURE accionesNotificaciones(pOpcion INT, pDescripcion VARCHAR(500), pFechaInicial DATE, pFechaFinal DATE,
  pUsuario VARCHAR(50), pFechaHora VARCHAR(20), pIdSucursalOrigen INT, pIdSucursalDestino INT, pIdUsuarioOrigen INT,
  pIdUsuarioDestino INT, pEstatus INT, pIdSucursal INT)
BEGIN
  IF pOpcion = 0 THEN
    SELECT n.tipo, n.descripcion, n.usuario, DATE_FORMAT(n.fechaHora, '%d/%m/%Y %H:%i:%s') AS fechaHora,
           IFNULL(s.descripcion, '') AS sucursal
      FROM notificaciones n LEFT JOIN sucursal s ON s.idSucursal = n.idSucursalOrigen
     WHERE n.idSucursalDestino = pIdSucursal AND n.estatus = 1
       AND DATE(n.fechaHora) BETWEEN pFechaInicial AND pFechaFinal
     ORDER BY n.fechaHora DESC;
  ELSE
    SELECT '1' AS estatus;
  END IF;
END$$

DELIMITER ;
