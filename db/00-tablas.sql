-- Tablas de SelbeFen (la misma estructura en ferreteria3 y en ferreteriacentral).

-- Sucursales, usuarios, permisos y configuración
CREATE TABLE sucursal (
  idSucursal INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  descripcion VARCHAR(100) NOT NULL DEFAULT '', telefono VARCHAR(50) DEFAULT '', direccion VARCHAR(200) DEFAULT '',
  propietario VARCHAR(100) DEFAULT '', email VARCHAR(100) DEFAULT '', fax VARCHAR(50) DEFAULT '', estatus INT NOT NULL DEFAULT 1,
  codigoPostal VARCHAR(10) DEFAULT '', serieFiscal VARCHAR(10) DEFAULT '',
  tituloEmpresa VARCHAR(150) DEFAULT '', subTituloEmpresa VARCHAR(150) DEFAULT '', direccionEmpresa VARCHAR(200) DEFAULT '',
  municipioEmpresa VARCHAR(100) DEFAULT '', rfcEmpresa VARCHAR(20) DEFAULT '',
  lugarExpedicion VARCHAR(100) DEFAULT '', calleFiscal VARCHAR(150) DEFAULT '', noExteriorFiscal VARCHAR(20) DEFAULT '',
  coloniaFiscal VARCHAR(100) DEFAULT '', municipioFiscal VARCHAR(100) DEFAULT '', estadoFiscal VARCHAR(100) DEFAULT '',
  paisFiscal VARCHAR(50) DEFAULT '', regimenFiscal VARCHAR(150) DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE roles (
  idRol INT NOT NULL AUTO_INCREMENT PRIMARY KEY, descripcion VARCHAR(50) NOT NULL, autoriza INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE usuarios (
  idUsuario INT NOT NULL AUTO_INCREMENT, usuario VARCHAR(50) NOT NULL, password VARCHAR(100) NOT NULL DEFAULT '',
  estatus INT NOT NULL DEFAULT 1, intentos INT NOT NULL DEFAULT 0, idEmpleado INT NOT NULL DEFAULT 0, idRol INT NOT NULL DEFAULT 0,
  fechaRegistro DATE, idSucursal INT NOT NULL DEFAULT 1, estatusUsuario INT NOT NULL DEFAULT 1,
  modificar INT NOT NULL DEFAULT 0, PDF INT NOT NULL DEFAULT 0, recibirPedidos INT NOT NULL DEFAULT 0,
  PRIMARY KEY (idUsuario, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE permisos (
  idPermiso INT NOT NULL PRIMARY KEY, descripcion VARCHAR(100) NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE usuariopermisos (
  idUsuario INT NOT NULL, idPermiso INT NOT NULL, idSucursal INT NOT NULL DEFAULT 1,
  PRIMARY KEY (idUsuario, idPermiso, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE parametros (
  idParametro INT NOT NULL PRIMARY KEY, descripcion VARCHAR(100) NOT NULL DEFAULT '', activo TINYINT(1) NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE mensajesGenerales (
  codigo VARCHAR(10) NOT NULL PRIMARY KEY, descripcion VARCHAR(500) NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE colores (
  elemento INT NOT NULL PRIMARY KEY, color VARCHAR(20) NOT NULL DEFAULT '255,255,255'
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE configuracionImpresoras (
  idConfiguracion INT NOT NULL AUTO_INCREMENT PRIMARY KEY, nombreImpresora VARCHAR(200) NOT NULL DEFAULT '',
  nombreEquipo VARCHAR(100) NOT NULL DEFAULT '', tipoImpresora VARCHAR(50) NOT NULL DEFAULT '', idSucursal INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE notificaciones (
  idNotificacion INT NOT NULL AUTO_INCREMENT PRIMARY KEY, tipo VARCHAR(50) NOT NULL DEFAULT '', descripcion VARCHAR(500) DEFAULT '',
  usuario VARCHAR(50) DEFAULT '', fechaHora DATETIME, idSucursalOrigen INT DEFAULT 0, idSucursalDestino INT DEFAULT 0,
  idUsuarioOrigen INT DEFAULT 0, idUsuarioDestino INT DEFAULT 0, estatus INT NOT NULL DEFAULT 1, idSucursal INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE folios (
  Folio INT NOT NULL DEFAULT 0, descripcion VARCHAR(100) NOT NULL, idSucursal INT NOT NULL DEFAULT 1,
  PRIMARY KEY (descripcion, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE accionesBitacora (
  secuencia VARCHAR(50), objetoModificado VARCHAR(100), movimiento VARCHAR(100), estatus VARCHAR(20), mensaje TEXT, fecha DATETIME
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Sincronización con el servidor central
CREATE TABLE movimientosSucursal (
  idAccion VARCHAR(30) NOT NULL, tipoAccion INT NOT NULL DEFAULT 0, accion LONGTEXT, accionInsertar LONGTEXT,
  idSucursal INT NOT NULL DEFAULT 1, fecha DATETIME, estatus INT NOT NULL DEFAULT 1, tipo INT NOT NULL DEFAULT 0,
  migrar VARCHAR(10) DEFAULT '', maquina VARCHAR(100) DEFAULT '', identificador VARCHAR(100) DEFAULT '',
  KEY (idAccion, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE accionesSucursal (
  idSucursal INT NOT NULL, idAccion VARCHAR(30) NOT NULL, fecha DATETIME, maquina VARCHAR(100) DEFAULT '',
  KEY (idSucursal, idAccion)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE actualizacionessistema (
  idAccion VARCHAR(30) NOT NULL, accion LONGTEXT, descripcion VARCHAR(200) DEFAULT '', mensaje TEXT, estatus INT NOT NULL DEFAULT 1,
  mensajeEjecucion TEXT, vigenciaMensaje DATE, idSucursal INT NOT NULL DEFAULT 1, tipo INT NOT NULL DEFAULT 1, fecha DATETIME,
  PRIMARY KEY (idAccion, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Catálogos geográficos y de clientes
CREATE TABLE estados (
  idEstado INT NOT NULL AUTO_INCREMENT PRIMARY KEY, descripcion VARCHAR(100) NOT NULL, idPais VARCHAR(3) NOT NULL DEFAULT 'MX'
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE municipios (
  idMunicipio INT NOT NULL AUTO_INCREMENT, descripcion VARCHAR(100) NOT NULL, idEstado INT NOT NULL DEFAULT 0,
  estatus INT NOT NULL DEFAULT 1, estatusMunicipio INT NOT NULL DEFAULT 1, idSucursal INT NOT NULL DEFAULT 1,
  PRIMARY KEY (idMunicipio, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE colonias (
  idColonia INT NOT NULL AUTO_INCREMENT, descripcion VARCHAR(100) NOT NULL, idMunicipio INT NOT NULL DEFAULT 0,
  estatus INT NOT NULL DEFAULT 1, flete DECIMAL(12,2) NOT NULL DEFAULT 0, parametro VARCHAR(50) DEFAULT '', cp VARCHAR(10) DEFAULT '',
  fleteDomingo DECIMAL(12,2) NOT NULL DEFAULT 0, idSucursal INT NOT NULL DEFAULT 1, estatusColonia INT NOT NULL DEFAULT 1,
  nemonico VARCHAR(30) DEFAULT '',
  PRIMARY KEY (idColonia, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE clientes (
  idCliente INT NOT NULL AUTO_INCREMENT, descripcion VARCHAR(150) NOT NULL DEFAULT '', telefono VARCHAR(30) DEFAULT '',
  celular VARCHAR(30) DEFAULT '', direccion VARCHAR(250) DEFAULT '', fechaRegistro DATETIME, tipoCliente INT DEFAULT 0,
  rfcCliente VARCHAR(20) DEFAULT '', estatus INT NOT NULL DEFAULT 1, referencias VARCHAR(250) DEFAULT '', recibe VARCHAR(150) DEFAULT '',
  fecha2 VARCHAR(20) DEFAULT '', idMunicipio INT DEFAULT 0, idColonia INT DEFAULT 0, idCp INT DEFAULT 0, alerta VARCHAR(250) DEFAULT '',
  entrecalles VARCHAR(250) DEFAULT '', estatusCliente INT NOT NULL DEFAULT 1, idSucursal INT NOT NULL DEFAULT 1,
  idSegmentoCliente INT NOT NULL DEFAULT 0,
  PRIMARY KEY (idCliente, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE direccionesCliente (
  idDireccion INT NOT NULL AUTO_INCREMENT PRIMARY KEY, idCliente INT NOT NULL, idMunicipio INT DEFAULT 0, idColonia INT DEFAULT 0,
  idCp INT DEFAULT 0, referencias VARCHAR(250) DEFAULT '', recibe VARCHAR(150) DEFAULT '', entrecalles VARCHAR(250) DEFAULT '',
  idSucursal INT NOT NULL DEFAULT 1, estatus INT NOT NULL DEFAULT 1, direccion VARCHAR(250) DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE direccionesFiscales (
  idDireccionFiscal INT NOT NULL AUTO_INCREMENT PRIMARY KEY, idCliente INT NOT NULL, rfc VARCHAR(20) DEFAULT '', calle VARCHAR(150) DEFAULT '',
  noExterior VARCHAR(20) DEFAULT '', noInterior VARCHAR(20) DEFAULT '', referencia VARCHAR(250) DEFAULT '', pais VARCHAR(50) DEFAULT '',
  estado INT DEFAULT 0, municipio INT DEFAULT 0, colonia INT DEFAULT 0, codigoPostal VARCHAR(10) DEFAULT '', nuevaColonia VARCHAR(100) DEFAULT '',
  telefono VARCHAR(30) DEFAULT '', fax VARCHAR(30) DEFAULT '', correoElectronico VARCHAR(100) DEFAULT '',
  idSucursal INT NOT NULL DEFAULT 1, idUsuario INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Catálogos de productos, proveedores y gastos
CREATE TABLE lineas (
  idLinea INT NOT NULL AUTO_INCREMENT, descripcion VARCHAR(100) NOT NULL, estatus INT NOT NULL DEFAULT 1,
  idSucursal INT NOT NULL DEFAULT 1, estatusLinea INT NOT NULL DEFAULT 1, PRIMARY KEY (idLinea, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE marcas (
  idMarca INT NOT NULL AUTO_INCREMENT, descripcion VARCHAR(100) NOT NULL, estatus INT NOT NULL DEFAULT 1,
  idSucursal INT NOT NULL DEFAULT 1, estatusMarca INT NOT NULL DEFAULT 1, PRIMARY KEY (idMarca, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE proveedores (
  idProveedor INT NOT NULL AUTO_INCREMENT, descripcion VARCHAR(150) NOT NULL DEFAULT '', telefono VARCHAR(30) DEFAULT '',
  direccion VARCHAR(250) DEFAULT '', estatus INT NOT NULL DEFAULT 1, telefono2 VARCHAR(30) DEFAULT '', nemonico VARCHAR(30) DEFAULT '',
  Observaciones VARCHAR(250) DEFAULT '', contacto VARCHAR(100) DEFAULT '', fax VARCHAR(30) DEFAULT '', idSucursal INT NOT NULL DEFAULT 1,
  estatusProveedor INT NOT NULL DEFAULT 1, condicion VARCHAR(100) DEFAULT '', email VARCHAR(100) DEFAULT '', rfc VARCHAR(20) DEFAULT '',
  contactoCompra VARCHAR(100) DEFAULT '', contactoPago VARCHAR(100) DEFAULT '', metodoEnvio VARCHAR(100) DEFAULT '',
  agente1 VARCHAR(100) DEFAULT '', agente2 VARCHAR(100) DEFAULT '', PRIMARY KEY (idProveedor, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE productos (
  idProducto INT NOT NULL AUTO_INCREMENT, codigoInterno VARCHAR(30) NOT NULL DEFAULT '', codigoBarra VARCHAR(50) DEFAULT '',
  descripcion VARCHAR(200) NOT NULL DEFAULT '', precioVenta DECIMAL(12,2) NOT NULL DEFAULT 0, iva INT NOT NULL DEFAULT 0,
  idLinea INT DEFAULT 0, idMarca INT DEFAULT 0, idProveedor INT DEFAULT 0, precioCompra DECIMAL(12,2) NOT NULL DEFAULT 0,
  fechaAlta DATETIME, descripcion2 VARCHAR(250) DEFAULT '', reorden INT NOT NULL DEFAULT 0, ubicacion VARCHAR(50) DEFAULT '',
  existencia DECIMAL(12,3) NOT NULL DEFAULT 0, estatus INT NOT NULL DEFAULT 1, idSucursal INT NOT NULL DEFAULT 1,
  estatusProducto INT NOT NULL DEFAULT 1, productoReferencia INT NOT NULL DEFAULT 0, cantidadVenta DECIMAL(12,3) NOT NULL DEFAULT 1,
  codigoCompuesto VARCHAR(50) DEFAULT '', codigoFiscal VARCHAR(20) DEFAULT '', claveUnidad VARCHAR(5) DEFAULT '',
  esPropio INT NOT NULL DEFAULT 0, esEstacionario INT NOT NULL DEFAULT 0, clasificacion VARCHAR(2) DEFAULT '',
  restriccionCompra INT NOT NULL DEFAULT 0, unidadCompra INT NOT NULL DEFAULT 0, maximo DECIMAL(12,3) NOT NULL DEFAULT 0,
  minimo DECIMAL(12,3) NOT NULL DEFAULT 0, disponibilidad INT NOT NULL DEFAULT 0, diasEntregaProveedor INT NOT NULL DEFAULT 0,
  diasSeguridad INT NOT NULL DEFAULT 0, cicloRevision INT NOT NULL DEFAULT 0, disponibleEnSucursal INT NOT NULL DEFAULT 1,
  baseCodigoInterno VARCHAR(30) DEFAULT '', promedioVentaDiario DECIMAL(12,3) NOT NULL DEFAULT 0,
  porcentajePrecio DECIMAL(12,2) NOT NULL DEFAULT 0,
  PRIMARY KEY (idProducto, idSucursal), KEY (codigoInterno)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE productosProveedoresFijos (
  codigoInterno VARCHAR(30) NOT NULL, idProveedorFijo INT NOT NULL, idSucursal INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE unidadesMedida (
  claveUnidad VARCHAR(5) NOT NULL PRIMARY KEY, nombre VARCHAR(100) NOT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE catalogoMovimientos (
  idCatalogoMovimiento INT NOT NULL AUTO_INCREMENT PRIMARY KEY, descripcion VARCHAR(100) NOT NULL, tipo INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE movimientos (
  idMovimiento INT NOT NULL AUTO_INCREMENT PRIMARY KEY, idProducto INT NOT NULL, cantidad DECIMAL(12,3) NOT NULL DEFAULT 0,
  descripcion VARCHAR(250) DEFAULT '', idSucursal INT NOT NULL DEFAULT 1, tipo INT NOT NULL DEFAULT 1, fecha DATETIME,
  origen VARCHAR(50) DEFAULT '', usuario INT DEFAULT 0, idCatalogoMovimiento INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Faltantes (
  idFaltantes INT NOT NULL AUTO_INCREMENT PRIMARY KEY, codigoInterno VARCHAR(30) NOT NULL, usuarioCreacion VARCHAR(50) DEFAULT '',
  idUsuarioCreacion INT DEFAULT 0, fechaCreacion DATETIME, usuarioAtencion VARCHAR(50) DEFAULT '', idUsuarioAtencion INT DEFAULT 0,
  fechaAtencion DATETIME, estatus INT NOT NULL DEFAULT 0, idSucursal INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE calendarioconteo (
  idCalendarioConteo INT NOT NULL AUTO_INCREMENT PRIMARY KEY, descripcion VARCHAR(100) DEFAULT '', clave VARCHAR(50) NOT NULL,
  fecha DATE, parametro INT NOT NULL DEFAULT 0, idSucursal INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE accionCorrectiva (
  idAccionCorrectiva INT NOT NULL AUTO_INCREMENT PRIMARY KEY, idSucursal INT NOT NULL, accion TEXT, fecha DATETIME, rangoFechas VARCHAR(50)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE catalogogastos (
  idGasto INT NOT NULL AUTO_INCREMENT, descripcion VARCHAR(100) NOT NULL, estatus INT NOT NULL DEFAULT 1,
  idSucursal INT NOT NULL DEFAULT 1, estatusgasto INT NOT NULL DEFAULT 1, PRIMARY KEY (idGasto, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE egresos (
  idEgreso INT NOT NULL AUTO_INCREMENT PRIMARY KEY, idGasto INT NOT NULL, fecha DATETIME, monto DECIMAL(12,2) NOT NULL DEFAULT 0,
  idSucursal INT NOT NULL DEFAULT 1, descripcion VARCHAR(250) DEFAULT '', fechaEgreso DATE, referencia VARCHAR(100) DEFAULT '',
  estatus INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tipospago (
  idTipoPago INT NOT NULL PRIMARY KEY, descripcion VARCHAR(50) NOT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Ventas, devoluciones y vales
CREATE TABLE tickets (
  idTicket INT NOT NULL, idSucursal INT NOT NULL DEFAULT 1, idUsuario INT NOT NULL DEFAULT 0, fecha DATETIME,
  total DECIMAL(12,2) NOT NULL DEFAULT 0, estatus INT NOT NULL DEFAULT 1, pagado INT NOT NULL DEFAULT 0, idTipoPago INT DEFAULT 1,
  idUsuarioCancela INT DEFAULT 0, motivoCancelacion VARCHAR(250) DEFAULT '', nombreUsuario VARCHAR(100) DEFAULT '',
  descuento DECIMAL(12,2) NOT NULL DEFAULT 0, PRIMARY KEY (idTicket, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE ventas (
  idProducto INT NOT NULL, cantidad DECIMAL(12,3) NOT NULL DEFAULT 0, monto DECIMAL(12,2) NOT NULL DEFAULT 0, idTicket INT NOT NULL,
  origen INT NOT NULL DEFAULT 0, fecha DATETIME, idSucursal INT NOT NULL DEFAULT 1, precioProducto DECIMAL(12,2) NOT NULL DEFAULT 0,
  KEY (idTicket, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE devoluciones (
  idDevolucion INT NOT NULL AUTO_INCREMENT, idDocumento INT NOT NULL DEFAULT 0, fecha DATETIME, idSucursal INT NOT NULL DEFAULT 1,
  idUsuario INT DEFAULT 0, motivoCancelacion VARCHAR(250) DEFAULT '', documentoDevolver INT NOT NULL DEFAULT 0, fechaMovimiento DATETIME,
  vigencia DATE, motivoDevolucion VARCHAR(250) DEFAULT '', disposicion INT NOT NULL DEFAULT 0, monto DECIMAL(12,2) NOT NULL DEFAULT 0,
  estatus INT NOT NULL DEFAULT 1, PRIMARY KEY (idDevolucion, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE productosDevolucion (
  idProducto INT NOT NULL, cantidad DECIMAL(12,3) NOT NULL DEFAULT 0, monto DECIMAL(12,2) NOT NULL DEFAULT 0, idDevolucion INT NOT NULL,
  origen INT NOT NULL DEFAULT 0, fecha DATETIME, idSucursal INT NOT NULL DEFAULT 1, precioProducto DECIMAL(12,2) NOT NULL DEFAULT 0,
  KEY (idDevolucion, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE vales (
  idVale INT NOT NULL AUTO_INCREMENT PRIMARY KEY, idDevolucion INT NOT NULL, idSucursal INT NOT NULL DEFAULT 1,
  monto DECIMAL(12,2) NOT NULL DEFAULT 0, fecha DATETIME, vigencia DATE, estatus INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- pagos de tickets (tipoDocumento 1) y notas (2) por forma de pago (frmPagar); documentos marcados como atípicos
CREATE TABLE pagos (
  idPago INT NOT NULL AUTO_INCREMENT PRIMARY KEY, tipoDocumento INT NOT NULL, folio INT NOT NULL, idSucursal INT NOT NULL DEFAULT 1,
  idTipoPago INT NOT NULL DEFAULT 1, monto DECIMAL(12,2) NOT NULL DEFAULT 0, fecha DATETIME, idUsuario INT DEFAULT 0,
  KEY (tipoDocumento, folio, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE ventasAtipicas (
  tipoDocumento INT NOT NULL, folio INT NOT NULL, idSucursal INT NOT NULL DEFAULT 1, fecha DATETIME, motivo VARCHAR(250) DEFAULT '',
  idUsuario INT DEFAULT 0, PRIMARY KEY (tipoDocumento, folio, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Pedidos, créditos, presupuestos, traspasos y envíos
CREATE TABLE pedidos (
  idPedido INT NOT NULL, direccionEntrega VARCHAR(250) DEFAULT '', referencias VARCHAR(250) DEFAULT '', idCliente INT NOT NULL DEFAULT 0,
  idUsuario INT NOT NULL DEFAULT 0, fecha DATETIME, idSucursal INT NOT NULL DEFAULT 1, recibe VARCHAR(150) DEFAULT '',
  telefono VARCHAR(30) DEFAULT '', estatus INT NOT NULL DEFAULT 1, flete DECIMAL(12,2) NOT NULL DEFAULT 0,
  monto DECIMAL(12,2) NOT NULL DEFAULT 0, impreso INT NOT NULL DEFAULT 0, nombeUsuario VARCHAR(100) DEFAULT '',
  entrega VARCHAR(50) DEFAULT '', tipo INT NOT NULL DEFAULT 1, entrecalles VARCHAR(250) DEFAULT '', motivoCancelacion VARCHAR(250) DEFAULT '',
  estatusPedido INT NOT NULL DEFAULT 1, esFrente TINYINT(1) NOT NULL DEFAULT 0, llaveComprobante VARCHAR(100) DEFAULT '',
  descuento DECIMAL(12,2) NOT NULL DEFAULT 0, idUsuarioCancela INT DEFAULT 0,
  PRIMARY KEY (idPedido, idSucursal, tipo)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE productospedido (
  idPedido INT NOT NULL, idProducto INT NOT NULL, precio DECIMAL(12,2) NOT NULL DEFAULT 0, cantidad DECIMAL(12,3) NOT NULL DEFAULT 0,
  idSucursal INT NOT NULL DEFAULT 1, renglon INT NOT NULL, estatusRenglon INT NOT NULL DEFAULT 1,
  KEY (idPedido, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE presupuestos (
  idPresupuesto INT NOT NULL, direccionEntrega VARCHAR(250) DEFAULT '', referencias VARCHAR(250) DEFAULT '', idCliente INT NOT NULL DEFAULT 0,
  idUsuario INT NOT NULL DEFAULT 0, fecha DATETIME, idSucursal INT NOT NULL DEFAULT 1, recibe VARCHAR(150) DEFAULT '',
  telefono VARCHAR(30) DEFAULT '', estatus INT NOT NULL DEFAULT 1, monto DECIMAL(12,2) NOT NULL DEFAULT 0,
  descuento DECIMAL(12,2) NOT NULL DEFAULT 0, nombreUsuario VARCHAR(100) DEFAULT '', entrega VARCHAR(50) DEFAULT '',
  motivoCancelacion VARCHAR(250) DEFAULT '', impreso INT NOT NULL DEFAULT 0, PRIMARY KEY (idPresupuesto, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE productospresupuesto (
  idPresupuesto INT NOT NULL, idProducto INT NOT NULL, precio DECIMAL(12,2) NOT NULL DEFAULT 0, cantidad DECIMAL(12,3) NOT NULL DEFAULT 0,
  idSucursal INT NOT NULL DEFAULT 1, renglon INT NOT NULL, estatusRenglon INT NOT NULL DEFAULT 1, KEY (idPresupuesto, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE traspasos (
  idTraspaso INT NOT NULL, direccionEntrega VARCHAR(250) DEFAULT '', referencias VARCHAR(250) DEFAULT '', idCliente INT NOT NULL DEFAULT 0,
  idUsuario INT NOT NULL DEFAULT 0, fecha DATETIME, idSucursal INT NOT NULL DEFAULT 1, recibe VARCHAR(150) DEFAULT '',
  telefono VARCHAR(30) DEFAULT '', estatus INT NOT NULL DEFAULT 1, monto DECIMAL(12,2) NOT NULL DEFAULT 0,
  descuento DECIMAL(12,2) NOT NULL DEFAULT 0, nombreUsuario VARCHAR(100) DEFAULT '', entrega VARCHAR(50) DEFAULT '',
  entrecalles VARCHAR(250) DEFAULT '', ordenTraspaso INT DEFAULT 0, motivoCancelacion VARCHAR(250) DEFAULT '',
  impreso INT NOT NULL DEFAULT 0, PRIMARY KEY (idTraspaso, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE productostraspaso (
  idTraspaso INT NOT NULL, idProducto INT NOT NULL, precio DECIMAL(12,2) NOT NULL DEFAULT 0, cantidad DECIMAL(12,3) NOT NULL DEFAULT 0,
  idSucursal INT NOT NULL DEFAULT 1, renglon INT NOT NULL, estatusRenglon INT NOT NULL DEFAULT 1, KEY (idTraspaso, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE envios (
  idPedido INT NOT NULL, direccionEntrega VARCHAR(250) DEFAULT '', referencias VARCHAR(250) DEFAULT '', idCliente INT NOT NULL DEFAULT 0,
  idUsuario INT NOT NULL DEFAULT 0, fecha DATETIME, idSucursal INT NOT NULL DEFAULT 1, recibe VARCHAR(150) DEFAULT '',
  telefono VARCHAR(30) DEFAULT '', estatus INT NOT NULL DEFAULT 1, flete DECIMAL(12,2) NOT NULL DEFAULT 0,
  monto DECIMAL(12,2) NOT NULL DEFAULT 0, impreso INT NOT NULL DEFAULT 0, nombeUsuario VARCHAR(100) DEFAULT '',
  entrega VARCHAR(50) DEFAULT '', tipo INT NOT NULL DEFAULT 1, entrecalles VARCHAR(250) DEFAULT '', motivoCancelacion VARCHAR(250) DEFAULT '',
  estatusPedido INT NOT NULL DEFAULT 1, esFrente TINYINT(1) NOT NULL DEFAULT 0, llaveComprobante VARCHAR(100) DEFAULT '',
  idSucursalDestino INT NOT NULL DEFAULT 0,
  KEY (idPedido, idSucursal, idSucursalDestino)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE productosenvio (
  idPedido INT NOT NULL, idProducto INT NOT NULL, precio DECIMAL(12,2) NOT NULL DEFAULT 0, cantidad DECIMAL(12,3) NOT NULL DEFAULT 0,
  idSucursal INT NOT NULL DEFAULT 1, renglon INT NOT NULL, estatusRenglon INT NOT NULL DEFAULT 1, idSucursalDestino INT NOT NULL DEFAULT 0,
  KEY (idPedido, idSucursal, idSucursalDestino)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- seguimiento del envío entre sucursales (accionesEnvios)
CREATE TABLE pedidosenviados (
  idPedido INT NOT NULL, idSucursalOrigen INT NOT NULL, idSucursalDestino INT NOT NULL, tipo INT NOT NULL DEFAULT 1,
  idUsuarioOrigen INT DEFAULT 0, idUsuarioDestino INT DEFAULT 0, descripcion VARCHAR(250) DEFAULT '', envia VARCHAR(100) DEFAULT '',
  recibe VARCHAR(100) DEFAULT '', cliente VARCHAR(150) DEFAULT '', entrega VARCHAR(50) DEFAULT '', total DECIMAL(12,2) NOT NULL DEFAULT 0,
  pagado INT NOT NULL DEFAULT 0, fecha DATETIME, chofer VARCHAR(100) DEFAULT '', checador VARCHAR(100) DEFAULT '',
  horaImpresion DATETIME, horaCarga DATETIME, horaSalida DATETIME, horaEntrega DATETIME, horaCancelacion DATETIME,
  observacionSalida VARCHAR(250) DEFAULT '', observacionEntrega VARCHAR(250) DEFAULT '', estatusEnvio INT NOT NULL DEFAULT 1,
  numeroImpresiones INT NOT NULL DEFAULT 0, fechaPago DATETIME, montoAbono DECIMAL(12,2) NOT NULL DEFAULT 0,
  montoRestante DECIMAL(12,2) NOT NULL DEFAULT 0, idSucursalPago INT DEFAULT 0, motivoCancelacion VARCHAR(250) DEFAULT '',
  KEY (idPedido, idSucursalOrigen, idSucursalDestino)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE informacionpedido (
  idPedido INT NOT NULL, idSucursalOrigen INT NOT NULL, idSucursalDestino INT NOT NULL, fechaImpresion DATETIME,
  numeroImpresion INT NOT NULL DEFAULT 0, maquina VARCHAR(100) DEFAULT '', impresora VARCHAR(200) DEFAULT '',
  KEY (idPedido, idSucursalOrigen, idSucursalDestino)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Compras: órdenes y facturas de proveedor
CREATE TABLE orden (
  idOrden INT NOT NULL AUTO_INCREMENT PRIMARY KEY, idProveedor INT NOT NULL DEFAULT 0, idSucursal INT NOT NULL DEFAULT 1,
  comentarios VARCHAR(500) DEFAULT '', fecha DATETIME, estatus INT NOT NULL DEFAULT 1, metodoSurtido INT NOT NULL DEFAULT 0,
  fechaEstatus DATETIME, tipoOrden INT NOT NULL DEFAULT 0, referenciaOrden VARCHAR(100) DEFAULT '', usuarioCreacion INT DEFAULT 0,
  usuarioAutoriza INT DEFAULT 0, usuarioEstatus INT DEFAULT 0, maquina VARCHAR(100) DEFAULT '', creador VARCHAR(100) DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE ordentraspaso (
  idOrden INT NOT NULL AUTO_INCREMENT PRIMARY KEY, idProveedor INT NOT NULL DEFAULT 0, idSucursal INT NOT NULL DEFAULT 1,
  comentarios VARCHAR(500) DEFAULT '', fecha DATETIME, estatus INT NOT NULL DEFAULT 1, metodoSurtido INT NOT NULL DEFAULT 0,
  fechaEstatus DATETIME, tipoOrden INT NOT NULL DEFAULT 1, referenciaOrden VARCHAR(100) DEFAULT '', usuarioCreacion INT DEFAULT 0,
  usuarioAutoriza INT DEFAULT 0, usuarioEstatus INT DEFAULT 0, maquina VARCHAR(100) DEFAULT '', creador VARCHAR(100) DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE productosorden (
  idOrden INT NOT NULL, idProducto INT NOT NULL, cantidad DECIMAL(12,3) NOT NULL DEFAULT 0, precio DECIMAL(12,2) NOT NULL DEFAULT 0,
  idSucursal INT NOT NULL DEFAULT 1, renglon INT NOT NULL DEFAULT 0, tipoOrden INT NOT NULL DEFAULT 0, KEY (idOrden, tipoOrden)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE facturas (
  idFactura INT NOT NULL AUTO_INCREMENT PRIMARY KEY, idProveedor INT NOT NULL DEFAULT 0, factura VARCHAR(50) NOT NULL DEFAULT '',
  importe DECIMAL(12,2) NOT NULL DEFAULT 0, condicionesPago VARCHAR(100) DEFAULT '', fechaFactura DATE, fechaRevision DATE,
  fechaVencimiento DATE, Observaciones VARCHAR(500) DEFAULT '', estatus INT NOT NULL DEFAULT 2, origen INT NOT NULL DEFAULT 0,
  fechaPago DATE, idSucursal INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Comprobantes fiscales (CFDI) timbrados de tickets y remisiones
CREATE TABLE comprobantes (
  idComprobante INT NOT NULL AUTO_INCREMENT PRIMARY KEY, nombreComprobante VARCHAR(60) NOT NULL, idCliente INT DEFAULT 0,
  condicionesPago VARCHAR(100) DEFAULT '', formaPago VARCHAR(60) DEFAULT '', metodoPago VARCHAR(60) DEFAULT '', idMoneda VARCHAR(5) DEFAULT '',
  tipoCambio VARCHAR(20) DEFAULT '', numeroCuenta VARCHAR(30) DEFAULT '', urlXmlGenerado VARCHAR(255) DEFAULT '',
  urlPdfGenerado VARCHAR(255) DEFAULT '', uuid VARCHAR(40) DEFAULT '', serie VARCHAR(10) DEFAULT '', tipoNota VARCHAR(5) DEFAULT '',
  numeroDocumento VARCHAR(30) DEFAULT '', idUsuario INT DEFAULT 0, motivo VARCHAR(255) DEFAULT '', fechaTimbrado DATETIME,
  KEY (nombreComprobante)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE productosfactura (
  idFactura INT NOT NULL, idProducto INT NOT NULL, cantidad DECIMAL(12,3) NOT NULL DEFAULT 0, precio DECIMAL(12,2) NOT NULL DEFAULT 0,
  idSucursal INT NOT NULL DEFAULT 1, renglon INT NOT NULL DEFAULT 0, KEY (idFactura)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Personal y camiones
CREATE TABLE categoriasEmpleado (
  idCategoria INT NOT NULL AUTO_INCREMENT PRIMARY KEY, descripcion VARCHAR(100) NOT NULL,
  sueldoMinimo DECIMAL(12,2) NOT NULL DEFAULT 0, sueldoMaximo DECIMAL(12,2) NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE empleados (
  idEmpleado INT NOT NULL AUTO_INCREMENT, nombre VARCHAR(100) NOT NULL DEFAULT '', paterno VARCHAR(100) DEFAULT '',
  materno VARCHAR(100) DEFAULT '', idSucursal INT NOT NULL DEFAULT 1, estatus INT NOT NULL DEFAULT 1, fechaRegistro DATETIME,
  fechaModificacion DATETIME, telefono VARCHAR(30) DEFAULT '', direccion VARCHAR(250) DEFAULT '', idCategoria INT DEFAULT 0,
  estatusEmpleado INT NOT NULL DEFAULT 1, codigoInterno VARCHAR(30) DEFAULT '', puesto INT DEFAULT 0, fechaIngreso DATE,
  numeroSeguro VARCHAR(30) DEFAULT '', sueldo DECIMAL(12,2) NOT NULL DEFAULT 0, numeroChecador VARCHAR(30) DEFAULT '',
  fechaNacimiento DATE, curp VARCHAR(20) DEFAULT '', rfc VARCHAR(20) DEFAULT '', imagen LONGTEXT,
  PRIMARY KEY (idEmpleado, idSucursal), KEY (codigoInterno)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE horarios (
  idHorarioEmpleado INT NOT NULL AUTO_INCREMENT PRIMARY KEY, fecha DATE, codigoInterno VARCHAR(30) NOT NULL,
  entrada VARCHAR(10) DEFAULT '', salidaComida VARCHAR(10) DEFAULT '', entradaComida VARCHAR(10) DEFAULT '', salida VARCHAR(10) DEFAULT '',
  retardo INT NOT NULL DEFAULT 0, falta INT NOT NULL DEFAULT 0, idSucursal INT NOT NULL DEFAULT 1, vacaciones INT NOT NULL DEFAULT 0,
  permiso INT NOT NULL DEFAULT 0, idUsuarioRegistro INT DEFAULT 0, fechaRegistro DATETIME, idUsuarioAutoriza INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE catalogosueldo (
  idCatalogoSueldo INT NOT NULL AUTO_INCREMENT PRIMARY KEY, descripcion VARCHAR(100) NOT NULL, idSucursal INT NOT NULL DEFAULT 1,
  estatus INT NOT NULL DEFAULT 1, movimiento INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE sueldoempleado (
  idSueldoEmpleado INT NOT NULL AUTO_INCREMENT PRIMARY KEY, codigoInterno VARCHAR(30) NOT NULL, semanaSueldo INT DEFAULT 0,
  fechaSueldo DATE, descuento DECIMAL(12,2) NOT NULL DEFAULT 0, premios DECIMAL(12,2) NOT NULL DEFAULT 0,
  total DECIMAL(12,2) NOT NULL DEFAULT 0, periodo VARCHAR(50) DEFAULT '', idSucursal INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE desglosesueldo (
  idDesgloseSueldo INT NOT NULL AUTO_INCREMENT PRIMARY KEY, codigoInterno VARCHAR(30) NOT NULL, cantidad DECIMAL(12,2) NOT NULL DEFAULT 0,
  semanaSueldo INT DEFAULT 0, fecha DATE, idCatalogoSueldo INT DEFAULT 0, importe DECIMAL(12,2) NOT NULL DEFAULT 0,
  total DECIMAL(12,2) NOT NULL DEFAULT 0, idSucursal INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE prestamos (
  idPrestamosIncidencia INT NOT NULL AUTO_INCREMENT PRIMARY KEY, codigoInterno VARCHAR(30) NOT NULL, idCatalogoSueldo INT DEFAULT 0,
  monto DECIMAL(12,2) NOT NULL DEFAULT 0, fecha DATE, fechaRegistro DATETIME, idSucursal INT NOT NULL DEFAULT 1, idUsuario INT DEFAULT 0,
  estatus INT NOT NULL DEFAULT 1, fechaEstatus DATETIME, tipo INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE abonosprestamo (
  idAbonoPrestamo INT NOT NULL AUTO_INCREMENT PRIMARY KEY, codigoPrestamo INT NOT NULL, abono DECIMAL(12,2) NOT NULL DEFAULT 0,
  fechaAbono DATE, idUsuario INT DEFAULT 0, montoPendiente DECIMAL(12,2) NOT NULL DEFAULT 0, fechaRegistro DATETIME
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE camion (
  codigoInterno VARCHAR(30) NOT NULL, nombre VARCHAR(100) NOT NULL DEFAULT '', descripcion VARCHAR(250) DEFAULT '',
  placas VARCHAR(20) DEFAULT '', numeroSerie VARCHAR(50) DEFAULT '', capacidad VARCHAR(50) DEFAULT '', tipo INT DEFAULT 0,
  modelo VARCHAR(50) DEFAULT '', adaptacion VARCHAR(100) DEFAULT '', chofer VARCHAR(30) DEFAULT '', estatusActual INT DEFAULT 0,
  sucursalCamion INT DEFAULT 1, fechaEstatus DATE, activo INT NOT NULL DEFAULT 1, idSucursal INT NOT NULL DEFAULT 1,
  combustible INT DEFAULT 0, PRIMARY KEY (codigoInterno)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE gastoscamiones (
  idGastoCamion INT NOT NULL AUTO_INCREMENT PRIMARY KEY, codigoInterno VARCHAR(30) NOT NULL, fechaInicio DATE, fechaFin DATE,
  kilometrajeInicial DECIMAL(12,2) NOT NULL DEFAULT 0, kilometrajeFinal DECIMAL(12,2) NOT NULL DEFAULT 0,
  totalCombustible DECIMAL(12,2) NOT NULL DEFAULT 0, totalMantenimiento DECIMAL(12,2) NOT NULL DEFAULT 0,
  idSucursal INT NOT NULL DEFAULT 1, fechaGasto DATE, litros DECIMAL(12,2) NOT NULL DEFAULT 0, costoLitro DECIMAL(12,2) NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE mantenimientos (
  idMantenimiento INT NOT NULL AUTO_INCREMENT PRIMARY KEY, codigoInterno VARCHAR(30) NOT NULL, tipoMantenimiento INT DEFAULT 1,
  falla INT DEFAULT 0, fecha DATE, ordenReparacion VARCHAR(50) DEFAULT '', kilometros DECIMAL(12,2) NOT NULL DEFAULT 0,
  horasMantenimiento DECIMAL(12,2) NOT NULL DEFAULT 0, costo DECIMAL(12,2) NOT NULL DEFAULT 0, observaciones VARCHAR(500) DEFAULT '',
  idSucursal INT NOT NULL DEFAULT 1, idUsuario INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
