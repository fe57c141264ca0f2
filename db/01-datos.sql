-- Datos iniciales para el primer arranque.

-- Sucursales (1 = esta sucursal, 2 = otra sucursal para envíos y traspasos)
INSERT INTO sucursal (idSucursal, descripcion, telefono, direccion, propietario, email, fax, estatus, codigoPostal, serieFiscal,
  tituloEmpresa, subTituloEmpresa, direccionEmpresa, municipioEmpresa, rfcEmpresa) VALUES
 (1, 'Matriz', '81 8000 0001', 'Av. Juárez 100, Centro', 'Ferretería SelbeFen', 'matriz@selbefen.mx', '', 1, '64000', 'A',
  'FERRETERÍA SELBEFEN', 'Materiales y herramientas', 'Av. Juárez 100, Col. Centro, C.P. 64000', 'Monterrey, N.L.', 'FSE010101AAA'),
 (2, 'Sucursal Guadalupe', '81 8000 0002', 'Av. Benito Juárez 200, Linda Vista', 'Ferretería SelbeFen', 'guadalupe@selbefen.mx', '', 1, '67130', 'B',
  'FERRETERÍA SELBEFEN', 'Sucursal Guadalupe', 'Av. Benito Juárez 200, Col. Linda Vista, C.P. 67130', 'Guadalupe, N.L.', 'FSE010101AAA');

-- Roles, empleados y usuarios (admin/admin con todos los permisos; cajero/cajero con pocos y sin autorizar;
-- guadalupe/guadalupe, el de la sucursal 2, como admin en la 1: autoriza y tiene todos los permisos en su sucursal)
INSERT INTO roles (idRol, descripcion, autoriza) VALUES (1, 'Administrador', 1), (2, 'Supervisor', 1), (3, 'Cajero', 0);

INSERT INTO categoriasEmpleado (idCategoria, descripcion, sueldoMinimo, sueldoMaximo) VALUES
 (1, 'Administrativo', 1500.00, 6000.00), (2, 'Ventas', 1200.00, 4000.00), (3, 'Reparto', 1200.00, 4500.00);

INSERT INTO empleados (idEmpleado, nombre, paterno, materno, idSucursal, estatus, fechaRegistro, fechaModificacion, telefono, direccion,
  idCategoria, estatusEmpleado, codigoInterno, puesto, fechaIngreso, numeroSeguro, sueldo, numeroChecador, fechaNacimiento, curp, rfc, imagen) VALUES
 (1, 'Administrador', 'General', '', 1, 1, NOW(), NOW(), '', '', 1, 1, 'E1', 1, '2020-01-01', '', 5000.00, '1', '1980-01-01', '', '', ''),
 (2, 'Cajero', 'Mostrador', '', 1, 1, NOW(), NOW(), '', '', 2, 1, 'E2', 7, '2020-01-01', '', 2500.00, '2', '1990-01-01', '', '', '');

INSERT INTO usuarios (idUsuario, usuario, password, estatus, intentos, idEmpleado, idRol, fechaRegistro, idSucursal, estatusUsuario,
  modificar, PDF, recibirPedidos) VALUES
 (1, 'admin', 'admin', 1, 0, 1, 1, CURDATE(), 1, 1, 1, 1, 1),
 (2, 'cajero', 'cajero', 1, 0, 2, 3, CURDATE(), 1, 1, 0, 0, 0),
 (3, 'guadalupe', 'guadalupe', 1, 0, 0, 1, CURDATE(), 2, 1, 1, 1, 1);

-- Catálogo de permisos (los códigos que revisa el código)
INSERT INTO permisos (idPermiso, descripcion) VALUES
 (11, 'Pedidos'), (12, 'Créditos'), (21, 'Clientes'), (22, 'Productos'), (25, 'Proveedores'),
 (111, 'Cobrar nota'), (221, 'Altas (productos, camiones)'), (222, 'Modificaciones (productos, camiones)'),
 (223, 'Bajas (productos, camiones)'), (224, 'Modificar precio de compra'), (225, 'Productos ContPAQi'),
 (261, 'Alta de empleados'), (262, 'Modificar empleados'), (263, 'Baja de empleados'),
 (291, 'Alta de colonias'), (292, 'Modificar colonias'), (293, 'Baja de colonias'),
 (1010, 'Actualizaciones del sistema'), (2011, 'Alta de sucursales'), (2012, 'Modificar sucursales'), (2013, 'Baja de sucursales'),
 (2041, 'Alta de camiones'), (2042, 'Modificar camiones'), (2043, 'Baja de camiones'), (2601, 'Ver sueldo de empleados'),
 (99999, 'Reimprimir documentos'), (121212, 'Cancelar nota'), (211112, 'Generar formato CFDI'), (666777, 'Pagar envíos'),
 (911991, 'Calendario de conteo con cantidades'), (9111999, 'Cambiar colores de la pantalla');

-- Códigos de los menús de la ventana principal (Tag de cada opción)
INSERT INTO permisos (idPermiso, descripcion) VALUES
 (13, 'Menú Nuevo mayoreo'), (14, 'Menú Nuevo presupuesto'), (15, 'Menú Nueva nota interna'), (16, 'Menú Nueva nota sin envío'),
 (17, 'Menú Cargar pedido'), (23, 'Menú Líneas'), (24, 'Menú Marcas'), (26, 'Menú Empleados'),
 (27, 'Menú Usuarios'), (28, 'Menú Municipios'), (29, 'Menú Colonias'), (201, 'Menú Sucursales'),
 (202, 'Menú Gastos'), (204, 'Menú Camiones'), (205, 'Menú Mantenimiento'), (206, 'Menú Gastos de transporte'),
 (207, 'Menú Datos de la empresa'), (208, 'Menú Parámetros generales'), (31, 'Menú Pagos y liquidaciones'), (32, 'Menú Egresos'),
 (33, 'Menú Estado de cuenta de créditos'), (34, 'Menú Sueldos y salarios'), (35, 'Menú Préstamos e incidencias'), (36, 'Menú Devoluciones y vales'),
 (41, 'Menú Movimientos de almacén'), (42, 'Menú Recálculo de inventarios'), (43, 'Menú Actualización de precios'), (44, 'Menú Obtener cambios de sucursales'),
 (45, 'Menú Actualización automática'), (46, 'Menú Orden de compra'), (47, 'Menú Orden de traspaso'), (48, 'Menú Calendario de compras'),
 (49, 'Menú Calendario de conteo'), (401, 'Menú Clasificar productos A y B'), (402, 'Menú Faltantes'), (51, 'Menú Listado de productos'),
 (52, 'Menú Ventas del día'), (53, 'Menú Pedidos del cliente'), (54, 'Menú Ventas por producto'), (55, 'Menú Cancelaciones y devoluciones'),
 (56, 'Menú De movimientos'), (57, 'Menú De órdenes de compra'), (58, 'Menú Calendario de compras (zonas)'), (59, 'Menú Otros'),
 (61, 'Menú Listado de facturas'), (62, 'Menú Facturas y productos');

INSERT INTO usuariopermisos (idUsuario, idPermiso, idSucursal) SELECT 1, idPermiso, 1 FROM permisos;
INSERT INTO usuariopermisos (idUsuario, idPermiso, idSucursal) SELECT 3, idPermiso, 2 FROM permisos;
INSERT INTO usuariopermisos (idUsuario, idPermiso, idSucursal) VALUES (2, 11, 1), (2, 12, 1), (2, 21, 1);

-- Parámetros (Globales.Parametros 1..17); sin afectar el servidor central por omisión
INSERT INTO parametros (idParametro, descripcion, activo) VALUES
 (1, 'Afectar internet', 0), (2, 'Afectar internet productos', 0), (3, 'Afectar internet clientes', 0),
 (4, 'Afectar internet colonias', 0), (5, 'Afectar internet proveedores', 0), (6, 'Afectar internet empleados', 0),
 (7, 'Afectar internet gastos', 0), (8, 'Afectar internet líneas', 0), (9, 'Afectar internet marcas', 0),
 (10, 'Afectar internet municipios', 0), (11, 'Afectar internet proveedor', 0), (12, 'Afectar internet sucursales', 0),
 (13, 'Afectar internet usuarios', 0), (14, 'Actualización automática (recepción de pedidos)', 1),
 (15, 'Folio doble en nota', 1), (16, 'Consultar existencia de frente', 0),
 (17, 'Permite venta de producto no disponible en sucursal', 0);

-- Mensajes generales y colores de la pantalla principal (elementos 0-6, "R,G,B")
INSERT INTO mensajesGenerales (codigo, descripcion) VALUES ('00001', 'SelbeFen');

INSERT INTO colores (elemento, color) VALUES
 (0, '240,240,240'), (1, '224,224,224'), (2, '0,64,128'), (3, '0,64,128'), (4, '0,64,128'), (5, '0,96,160'), (6, '255,255,255');

-- Estados, municipios y colonias
INSERT INTO estados (idEstado, descripcion, idPais) VALUES (1, 'Nuevo León', 'MX'), (2, 'Coahuila', 'MX');
INSERT INTO municipios (idMunicipio, descripcion, idEstado, estatus, estatusMunicipio, idSucursal) VALUES
 (1, 'Monterrey', 1, 1, 1, 1), (2, 'Guadalupe', 1, 1, 1, 1), (3, 'Saltillo', 2, 1, 1, 1);
INSERT INTO colonias (idColonia, descripcion, idMunicipio, estatus, flete, parametro, cp, fleteDomingo, idSucursal, estatusColonia, nemonico) VALUES
 (1, 'Centro', 1, 1, 50.00, '1', '64000', 80.00, 1, 1, 'COL1'),
 (2, 'Mitras Centro', 1, 1, 60.00, '1', '64460', 90.00, 1, 1, 'COL2'),
 (3, 'Linda Vista', 2, 1, 70.00, '1', '67130', 100.00, 1, 1, 'COL3');

-- Catálogos varios
INSERT INTO tipospago (idTipoPago, descripcion) VALUES
 (1, 'Efectivo'), (2, 'Tarjeta de crédito'), (3, 'Tarjeta de débito'), (4, 'Transferencia'), (5, 'Cheque'), (6, 'Vale');

INSERT INTO catalogoMovimientos (idCatalogoMovimiento, descripcion, tipo) VALUES
 (1, 'Compra', 1), (2, 'Devolución de cliente', 1), (3, 'Ajuste de entrada', 1), (4, 'Traspaso recibido', 1),
 (5, 'Venta', 2), (6, 'Ajuste de salida', 2), (7, 'Merma', 2), (8, 'Traspaso enviado', 2);

INSERT INTO unidadesMedida (claveUnidad, nombre) VALUES
 ('H87', 'Pieza'), ('KGM', 'Kilogramo'), ('MTR', 'Metro'), ('LTR', 'Litro'), ('XBX', 'Caja'),
 ('XPK', 'Paquete'), ('PR', 'Par'), ('TNE', 'Tonelada'), ('E48', 'Unidad de servicio');

INSERT INTO folios (Folio, descripcion, idSucursal) VALUES
 (2, 'Foliador para Productos', 1), (0, 'Foliador para Proveedores', 1), (3, 'Foliador para Colonias', 1),
 (0, 'Foliador para Clientes', 1), (2, 'Foliador para Empleados', 1),
 (2, 'Foliador para Productos', 2), (0, 'Foliador para Proveedores', 2), (0, 'Foliador para Colonias', 2),
 (0, 'Foliador para Clientes', 2), (0, 'Foliador para Empleados', 2);

-- Datos fiscales de las sucursales (Globales.emisor) y un cliente con dirección fiscal para sus comprobantes (CFDI)
UPDATE sucursal SET lugarExpedicion = 'MONTERREY, NUEVO LEÓN', calleFiscal = 'AV. JUÁREZ', noExteriorFiscal = '100', coloniaFiscal = 'CENTRO',
  municipioFiscal = 'MONTERREY', estadoFiscal = 'NUEVO LEÓN', paisFiscal = 'MÉXICO', regimenFiscal = 'RÉGIMEN GENERAL DE LEY PERSONAS MORALES';
UPDATE sucursal SET lugarExpedicion = 'GUADALUPE, NUEVO LEÓN', calleFiscal = 'AV. BENITO JUÁREZ', noExteriorFiscal = '200',
  coloniaFiscal = 'LINDA VISTA', municipioFiscal = 'GUADALUPE' WHERE idSucursal = 2;
INSERT INTO clientes (idCliente, descripcion, telefono, direccion, fechaRegistro, rfcCliente, referencias, idMunicipio, idColonia, idSucursal) VALUES
 (1001, 'CONSTRUCTORA DEL NORTE SA DE CV', '8183330000', 'Hidalgo 250, Centro', NOW(), 'CNO050505AB1', 'Frente a la plaza', 1, 1, 1);
INSERT INTO direccionesFiscales (idCliente, rfc, calle, noExterior, pais, estado, municipio, colonia, codigoPostal, telefono, correoElectronico, idSucursal) VALUES
 (1001, 'CNO050505AB1', 'HIDALGO', '250', 'MÉXICO', 1, 1, 1, '64000', '8183330000', 'compras@constructoranorte.mx', 1);
-- Catálogos: líneas, marcas y conceptos de gasto de arranque (Marcas.GuardarMarca toma un id nuevo igual a 1 por error)
INSERT IGNORE INTO lineas (idLinea, descripcion, estatus, idSucursal, estatusLinea) VALUES
 (1, 'HERRAMIENTA MANUAL', 1, 1, 1), (2, 'PLOMERÍA', 1, 1, 1), (3, 'ELECTRICIDAD', 1, 1, 1);
INSERT IGNORE INTO marcas (idMarca, descripcion, estatus, idSucursal, estatusMarca) VALUES
 (1, 'GENÉRICA', 1, 1, 1), (2, 'TRUPER', 1, 1, 1), (3, 'URREA', 1, 1, 1);
INSERT IGNORE INTO catalogogastos (idGasto, descripcion, estatus, idSucursal, estatusgasto) VALUES
 (1, 'LUZ', 1, 1, 1), (2, 'AGUA', 1, 1, 1), (3, 'PAPELERÍA', 1, 1, 1);

-- Personal: conceptos de préstamos e incidencias para los sueldos
INSERT INTO catalogosueldo (idCatalogoSueldo, descripcion, idSucursal, estatus, movimiento) VALUES
 (1, 'PRÉSTAMO', 1, 1, 1), (2, 'BONO', 1, 1, 0), (3, 'FALTA', 1, 1, 1);

-- Producto de descuento del punto de venta (calcularDescuento agrega un renglón con el código 987654 y el importe negativo)
-- (ids 1 y 2: los foliadores de productos de las dos sucursales empiezan en 2, arriba)
INSERT INTO productos (codigoInterno, codigoBarra, descripcion, precioVenta, idSucursal, fechaAlta) VALUES
 ('987654', '987654', 'DESCUENTO', 0, 1, NOW()), ('987654', '987654', 'DESCUENTO', 0, 2, NOW());
