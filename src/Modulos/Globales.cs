/*
 * Holds process-wide static state for the Windows Forms application, including the logged-in user
 * and branch, shared database query objects, settings read from the application configuration, and
 * cached messages, printer names and colors, along with helpers that forms call. Keystroke filters
 * and text box formatters act on the KeyPressEventArgs and TextBox objects that form handlers pass
 * in. Each Excel export first shows a save dialog and then hands the chosen path to a writer that
 * builds an .xlsx workbook with OfficeOpenXml, deletes any file already at that path, saves, and
 * usually opens the result. Database helpers share the single oQuery object in a fixed order
 * (Limpiar, then EjecutarSelect, then read Registros or Resultado), so each result must be read
 * before the next helper reuses the object. Other helpers format document numbers, spell amounts
 * in Spanish words, read a CFDI stamp UUID and move files over FTP.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Configuration;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace SelbeFen.Modulos
{
    /// <summary>
    /// Every member is static or a constant, so forms use the class without creating an instance
    /// and all of them see the same values.
    /// </summary>
    public class Globales
    {
        public static int idUsuario;
        public static string usuarioPermisos;
        /// <summary>
        /// Members take the values 0 through 11 in declaration order, so inserting or reordering a
        /// member changes the number of every member after it.
        /// </summary>
        public enum UnidadDeCompra
        {
            PIEZAS = 0,
            KILOGRAMOS,
            CAJAS,
            BULTOS,
            PAQUETES,
            PARES,
            METROS,
            DOCENAS,
            LITROS,
            ROLLOS,
            LOTO,
            TONELADAS
        }
        public static DataTable resultadoClonadoEnvios;
        /// <summary>
        /// Numbering starts at 1, so AFECTAR_INTERNET_PRODUCTOS is 2 and the last member is 17.
        /// estatusParametro takes the plain integer, so callers cast these members to int.
        /// </summary>
        public enum Parametros
        {
            AFECTAR_INTERNET = 1,
            AFECTAR_INTERNET_PRODUCTOS,
            AFECTAR_INTERNET_CLIENTES,
            AFECTAR_INTERNET_COLONIAS,
            AFECTAR_INTERNET_PROVEEDORES,
            AFECTAR_INTERNET_EMPLEADOS,
            AFECTAR_INTERNET_GASTOS,
            AFECTAR_INTERNET_LINEAS,
            AFECTAR_INTERNET_MARCAS,
            AFECTAR_INTERNET_MUNICIPIOS,
            AFECTAR_INTERNET_PROVEEDOR,
            AFECTAR_INTERNET_SUCURSALES,
            AFECTAR_INTERNET_USUARIOS,
            ACTUALIZACION_AUTOMATICA,
            FOLIO_DOBLE_EN_NOTA,
            CONSULTAR_EXISTENCIA_DE_FRENTE,
            PERMITE_VENTA_DE_PRODUCTO_NO_DISPONIBLE_EN_SUCURSAL
        }

        /// <summary>
        /// Excel accounting number format: a currency symbol, two decimals, negatives in
        /// parentheses and a dash for zero. The truck expense, credit statement and summary writers
        /// below apply it to money cells.
        /// </summary>
        public static string formatoContabilidadExcel = "_($* #,##0.00_);_($* (#,##0.00);_($* \"-\"??_);_(@_)";

        /// <summary>
        /// Result codes. EjecutarSelect returns are compared against Exito, so any nonzero return
        /// counts as a failure. autorizar also compares the authentication form's result against
        /// Exito, and obtenerArchivoSqlFtp returns Exito or Error.
        /// </summary>
        public const int Ninguno = -1;
        public const int Exito = 0;
        public const int Error = 1;
        public const int Existe = 3;
        public static int TipoNota;
        public static int esRecepcion;
        public static int TipoOrden;
        public static int bloqueoImprimir;
        public const int Nuevo = 2, Editar = 3, Consultar = 4, Borrar = 5;
        public static int Modificar;
        public static int PDF;

        public static int esEnvio;
        public static int recibirPedidos;
        public static int esImpreso;
        public static int idSucursalOrigen;
        public static int idUsuarioOrigen;
        public static int idSucursalDestino;
        public static int idUsuarioDestino;
        public static int Accion;

        public const int TimeOut = 1000;
        public static bool Logueado;

        public static int Usuario;
        public static int RolUsuario;
        public static string nombreUsuario;
        /// <summary>
        /// numeroComprobante reads this field for the two-digit branch part, so it must be set
        /// before that call. The SQL built in this class takes the branch from the "sucursal" app
        /// setting instead.
        /// </summary>
        public static int Sucursal;

        public static string numeroTelefonico;
        public const string CadenaVacia = "";

        public static int cuantosInternet;

        /// <summary>
        /// Computed again on every read from the current clock, using Spanish day names in upper
        /// case. A Wednesday gives "MIÉRCOLES" with its accent, unlike
        /// diaDeLaSemanaCadenaPorNumeroDeDia, which returns "Miercoles".
        /// </summary>
        public static string diaDeLaSemana { get { return DateTime.Now.ToString("dddd", new CultureInfo("es-ES")).ToUpper(); } }

        /// <summary>
        /// Keys are the integer value of a ColorElemento written as text, for example "2" for
        /// PANEL_BANNER. Values are "R,G,B" strings, which cambiarColor splits and parses.
        /// </summary>
        public static Dictionary<string, string> colorElementos = new Dictionary<string, string>();

        /// <summary>
        /// Maps a printer type to a printer name for this machine. cargarImpresoras fills it and
        /// establecerImpresora updates it. registrarInformacionPedido reads the "impresoraRemision"
        /// key directly, so that key must be present before it runs, or the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public static Dictionary<String, String> listaImpresoras = new Dictionary<String, String>();

        /// <summary>
        /// Message code to text, loaded by cargarMensajes from the mensajesGenerales table and read
        /// through mensaje(), which returns an empty string for unknown codes.
        /// </summary>
        public static Dictionary<String, String> mensajesGlobales = new Dictionary<String, String>();
        /// <summary>
        /// Holds exactly seven fixed keys (tituloEmpresa, subTituloEmpresa, direccion, municipio,
        /// rfc, propietario, telefono), copied from this branch's sucursal row by
        /// cargarMensajesConfiguracion.
        /// </summary>
        public static Dictionary<String, String> listaMensajesConfiguracion = new Dictionary<String, String>();

        /// <summary>
        /// Besides its name, this value is used as a column count: the Kardex title spans 13
        /// columns (or 11 with a product filter), the max/min title spans 13, and the calculator
        /// starts its "Cálculos Fijos" group at column 13.
        /// </summary>
        public const int registrosRemision = 13;

        public static List<string> procedimientosEvitar = new List<string> { "accionesVentas" };
        public static List<String> permisosUsuario = new List<String>();
        public static ImageList listaImagenes;

        /// <summary>
        /// Separate query objects let different workflows keep their own Resultado. Every database
        /// helper in this class uses oQuery, and exportarExcelResultadoSelect reads oQueryReportes.
        /// </summary>
        public static Clases.Query oQuery = new Clases.Query();
        public static Clases.Query oQueryParametros = new Clases.Query();
        public static Clases.Query oQueryReportes = new Clases.Query();
        public static Clases.Query oQueryFacturas = new Clases.Query();
        public static Clases.Query oQueryEnvios = new Clases.Query();
        public static Clases.Query oQueryDirecciones = new Clases.Query();
        public static Clases.Query oQueryComprobantes = new Clases.Query();

        public static Clases.QueryInternet oQueryInternetBuscaEnvios = new Clases.QueryInternet();
        public static Clases.QueryInternet oQueryInternetInformacionEnvios = new Clases.QueryInternet();
        public static Clases.QueryInternet oQueryInternet = new Clases.QueryInternet();
        public static Clases.QueryInternet oQueryInternetAccionesSucursales = new Clases.QueryInternet();

        /// <summary>
        /// These initializers run when the class is first touched. If any named key is missing from
        /// appSettings, ToString is called on null and the type fails to initialize, so every key
        /// read here must exist in the configuration.
        /// </summary>
        public static String tituloEmpresaMatriz = ConfigurationManager.AppSettings["tituloEmpresaMatriz"].ToString();
        public static String subTituloEmpresaMatriz = ConfigurationManager.AppSettings["subTituloEmpresaMatriz"].ToString();
        public static String direccionMatriz = ConfigurationManager.AppSettings["direccionMatriz"].ToString();
        public static String municipioMatriz = ConfigurationManager.AppSettings["municipioMatriz"].ToString();
        public static String rfcMatriz = ConfigurationManager.AppSettings["rfcMatriz"].ToString();

        public static String servidorImagenes = ConfigurationManager.AppSettings["servidorImagenes"].ToString();
        /// <summary>
        /// obtenerArchivoSqlFtp concatenates a file name directly onto this value, so the setting
        /// has to end with a path separator.
        /// </summary>
        public static String SERVIDOR_SISTEMA = ConfigurationManager.AppSettings["servidorSistema"].ToString();

        public enum VentanaEnvios { ESTA_ABIERTA, ESTA_CERRADA }
        /// <summary>
        /// Starts closed. Forms elsewhere switch it, so only one shipments window is tracked at a
        /// time.
        /// </summary>
        public static VentanaEnvios estatusVentanaEnvios = VentanaEnvios.ESTA_CERRADA;

        public enum TransformarProductosTicket { NINGUNA, VENTANA_PEDIDOS, VENTANA_CREDITOS, VENTANA_MAYOREOS, VENTANA_NOTAS_SIN_ENVIO }

        public enum OrigenPedidos
        {
            PEDIDO_LOCAL = 0,
            PEDIDO_RECIBIDO = 1
        }

        /// <summary>
        /// Used as the first header line in the Kardex, purchase calculator, max/min and
        /// count-sheet workbooks.
        /// </summary>
        public static String encabezadoSucursalReportes = ConfigurationManager.AppSettings["encabezadoSucursalReportes"].ToString();

        /// <summary>
        /// Built by plain concatenation: a servidorImagenes value of "C:\img\" gives
        /// "C:\img\empleados\". The setting therefore needs a trailing separator, and
        /// procesarArchivoEnFTP appends file names directly to the result.
        /// </summary>
        public static String direccionImagenesEmpleadosLocal = String.Format("{0}{1}\\", ConfigurationManager.AppSettings["servidorImagenes"].ToString(), "empleados");

        public static string SERVIDOR_FTP = ConfigurationManager.AppSettings["servidorFtp"].ToString();
        public static string SERVIDOR_FTP_IMAGENES_PRODUCTOS = SERVIDOR_FTP + "images/productos/";
        public static string SERVIDOR_FTP_IMAGENES_EMPLEADOS = SERVIDOR_FTP + "images/empleados/";
        public static string SERVIDOR_FTP_ARCHIVOS_BD_SQL = SERVIDOR_FTP + "BD/";

        /// <summary>
        /// Read as plain strings and passed as a NetworkCredential on every FTP request made by
        /// procesarArchivoEnFTP and obtenerArchivoSqlFtp.
        /// </summary>
        public static string SERVIDOR_FTP_USER = ConfigurationManager.AppSettings["servidorFtpUser"].ToString();
        public static string SERVIDOR_FTP_PASSWORD = ConfigurationManager.AppSettings["servidorFtpPassword"].ToString();

        public static Facturacion.Emisor emisor = new Facturacion.Emisor();

        public static int BASE_TAMANIO_LABEL_MENSAJES = 1580;
        public static int BASE_TAMANIO_FUENTE_MENSAJES = 40;

        /// <summary>
        /// Each action carries an explicit number, so values stay fixed when members are added. A
        /// new member should take the next free number rather than reuse one.
        /// </summary>
        public enum OpcionesModificarControles
        {
            MOSTRAR_DATOS_GRID = 0,
            ASIGNAR_TEXTO = 1,
            ACTIVAR_DESACTIVAR = 2,
            MOSTRAR_OCULTAR = 3,
            ELIMINAR_COLUMNA = 4,
            CERRAR_FORMULARIO = 5,
            LIMPIAR_CONTROL = 6,
            AGREGAR_ELEMENTO = 7,
            SELECCIONAR_ELEMENTO = 8,
            AGREGAR_FILA_GRID = 9,
            ASIGNAR_VALOR_CELDA_GRID = 10,
            LIMPIAR_LIST_VIEW = 11,
            AGREGAR_ITEM_LIST_VIEW = 12,
            AGREGAR_SUBITEM_LIST_VIEW = 13,
            CAMBIAR_COLOR_FILA_LIST_VIEW = 14,
            CAMBIAR_COLOR_ELEMENTO_BARRA_ESTADO = 15,
            LLENAR_DATAGRID = 16,
            LIMPIAR_GRID = 17,
            OBTENER_VALOR_COMBO = 18,
            MODIFICAR_COLUMNA = 19,
            OBTENER_VALOR_COMBO_TEXTO = 20,
            ASIGNAR_FOCO_CONTROL = 21,
            AGREGAR_RANGE_ITEM_LIST_VIEW = 22
        }

        /// <summary>
        /// procesarArchivoEnFTP checks only for CARGAR, so every other value, DESCARGAR included,
        /// takes the download path.
        /// </summary>
        public enum TipoProcesoArchivoFtp
        {
            CARGAR = 0,
            DESCARGAR = 1
        }

        /// <summary>
        /// Explicit values 0 to 2 identify how a product is stocked in a branch.
        /// </summary>
        public enum DisponibilidadProducto
        {
            SIEMPRE_DISPONIBLE_EN_LA_SUCURSAL = 0,
            SOBRE_PEDIDO = 1,
            NO_SE_MANEJA_EN_LA_SUCURSAL = 2
        }

        public enum ReporteGenerado
        {
            REPORTE_ORDEN_COMPRA_TRASPASO = 0,
            REPORTE_MOVIMIENTOS_NORMAL = 1,
            REPORTE_MOVIMIENTOS_KARDEX = 2
        }

        public enum ContenidoCorreo
        {
            ORDENES_DE_COMPRA = 1,
            COMPROBANTES_FISCALES = 2
        }

        public static double porcentajeDiasSeguridad = 1.3;

        public static List<Clases.Notificaciones> listaNotificaciones = new List<Clases.Notificaciones>();

        public static bool seActualizanPedidos = false;

        public static bool seEstaMigrando = false;
        public static string logMensajes = "";

        /// <summary>
        /// KeyPress filter for integer fields. It accepts digits, control keys such as Backspace,
        /// and Unicode space separators, and swallows everything else, including '.', ',' and '-'.
        /// </summary>
        public static void Numeros(KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (Char.IsControl(e.KeyChar)) //permitir teclas de control
            {
                e.Handled = false;
            }
            else if (Char.IsSeparator(e.KeyChar))//permitir espacios
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        public static float AUMENTO_PORCENTAJE_MEJORAVIT = 10;

        /// <summary>
        /// KeyPress filter for decimal fields. Character 46 is '.', which is accepted only while
        /// the text holds no '.' yet: with "12.5" in the box, a second '.' is swallowed. The check
        /// looks at the whole current text, not the selection, so typing '.' over a selected dot is
        /// also rejected.
        /// </summary>
        public static void soloNumeros(KeyPressEventArgs e, TextBox text)
        {
            if (text.Text.Contains(".") && e.KeyChar == (char)46)
            {
                e.Handled = true;
            }
            else if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (Char.IsControl(e.KeyChar)) //permitir teclas de control
            {
                e.Handled = false;
            }
            else if (Char.IsSeparator(e.KeyChar))//permitir espacios
            {
                e.Handled = false;
            }
            else if (e.KeyChar == (char)46)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Normalises the box to two decimals with the current culture's N2 format. Blank, zero and
        /// unparsable text all become "0.00", and "1234.5" becomes "1,234.50" under a culture that
        /// uses ',' for grouping. Default double parsing accepts group separators, so running this
        /// again on its own output keeps the same text.
        /// </summary>
        public static void resetValor(TextBox text)
        {
            double aux = 0;
            if (text.Text.Trim().Length == 0 || (double.TryParse(text.Text.Trim(), out aux) && aux == 0))
            {
                text.Text = "0.00";
            }
            else if (double.TryParse(text.Text.Trim(), out aux))
            {
                text.Text = aux.ToString("N2");
            }
            else
            {
                text.Text = "0.00";
            }
        }

        //En Mono Process.Start(documento) lanza Win32Exception: se entrega el archivo al abridor del escritorio (xdg-open) si lo hay
        public static void abrirArchivo(string ruta)
        {
            // The path is quoted for the fallback so that names with spaces reach the opener as
            // one argument. A second Win32Exception is ignored, so a file with no associated
            // program simply stays closed, while other exception types still reach the caller.
            try { System.Diagnostics.Process.Start(ruta); }
            catch (System.ComponentModel.Win32Exception)
            {
                try { System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdg-open", "\"" + ruta + "\"") { UseShellExecute = false }); }
                catch (System.ComponentModel.Win32Exception) { }
            }
        }

        /// <summary>
        /// Nothing is written if the dialog is cancelled. When it is accepted, the file is saved
        /// and then opened with the system's default program.
        /// </summary>
        public static void exportarExcel(DataTable dt, String nombreArchivo, String periodo)
        {
            //Exportar a excel
            SaveFileDialog Guardar = new SaveFileDialog();
            Guardar.Filter = "Archivos de Excel (*.xlsx)|*.xlsx";
            Guardar.RestoreDirectory = true;
            Guardar.FileName = nombreArchivo + ".xlsx";
            Guardar.Title = "Guardar Listado de Productos";

            if (Guardar.ShowDialog() == DialogResult.OK)
            {
                ExportarAExcel(dt, Guardar.FileName, periodo);
                abrirArchivo(Guardar.FileName);
            }
        }

        /// <summary>
        /// The report query runs before the dialog is shown, so it runs even if the user cancels.
        /// The workbook is built from whatever oQueryReportes.Resultado holds after ReporteTickets
        /// returns.
        /// </summary>
        public static void exportarExcelResultadoSelect(String nombreArchivo, String periodo)
        {
            Clases.Reporte reporte = new Clases.Reporte();

            reporte.Operacion = 100;

            reporte.ReporteTickets();
            //Exportar a excel
            SaveFileDialog Guardar = new SaveFileDialog();
            Guardar.Filter = "Archivos de Excel (*.xlsx)|*.xlsx";
            Guardar.RestoreDirectory = true;
            Guardar.FileName = nombreArchivo + ".xlsx";
            Guardar.Title = "Guardar Listado de Productos";

            if (Guardar.ShowDialog() == DialogResult.OK)
            {
                ExportarAExcel(oQueryReportes.Resultado, Guardar.FileName, periodo);
                abrirArchivo(Guardar.FileName);
            }
        }

        /// <summary>
        /// posicionDatosAdicionales is a column letter. ExportarAExcelBasico places the optional
        /// second table under the main one, starting in that column.
        /// </summary>
        public static void exportarExcelArchivoGeneral(DataTable dt, String nombreArchivo, String nombreHoja, DataTable datosAdicionales, String posicionDatosAdicionales, String encabezadoGeneral)
        {
            //Exportar a excel
            SaveFileDialog Guardar = new SaveFileDialog();
            Guardar.Filter = "Archivos de Excel (*.xlsx)|*.xlsx";
            Guardar.RestoreDirectory = true;
            Guardar.FileName = nombreArchivo + ".xlsx";
            Guardar.Title = "Guardar reporte";

            if (Guardar.ShowDialog() == DialogResult.OK)
            {
                ExportarAExcelBasico(dt, Guardar.FileName, nombreHoja, datosAdicionales, posicionDatosAdicionales, encabezadoGeneral);
                abrirArchivo(Guardar.FileName);
            }
        }

        /// <summary>
        /// Wraps ExportarAExcelEstadoCuentaCreditos, which expects a table with at least four
        /// columns, the last four being the due-date marker columns.
        /// </summary>
        public static void exportarExcelEstadoCuentaCreditos(DataTable dt, String nombreArchivo, String nombreHoja, String encabezadoGeneral)
        {
            //Exportar a excel
            SaveFileDialog Guardar = new SaveFileDialog();
            Guardar.Filter = "Archivos de Excel (*.xlsx)|*.xlsx";
            Guardar.RestoreDirectory = true;
            Guardar.FileName = nombreArchivo + ".xlsx";
            Guardar.Title = "Guardar reporte";

            if (Guardar.ShowDialog() == DialogResult.OK)
            {
                ExportarAExcelEstadoCuentaCreditos(dt, Guardar.FileName, nombreHoja, encabezadoGeneral);
                abrirArchivo(Guardar.FileName);
            }
        }

        /// <summary>
        /// Wraps ExportarAExcelBasicoReporteGastos. The table must carry the F. INICIO, F. FINAL,
        /// CODIGO, KM INICIAL, KM FINAL, $ COMBUSTIBLE and $ MANTENIMIENTO columns.
        /// </summary>
        public static void exportarExcelGastosCamiones(DataTable dt, String nombreArchivo, String nombreHoja, String encabezadoGeneral)
        {
            //Exportar a excel
            SaveFileDialog Guardar = new SaveFileDialog();
            Guardar.Filter = "Archivos de Excel (*.xlsx)|*.xlsx";
            Guardar.RestoreDirectory = true;
            Guardar.FileName = nombreArchivo + ".xlsx";
            Guardar.Title = "Guardar reporte";

            if (Guardar.ShowDialog() == DialogResult.OK)
            {
                ExportarAExcelBasicoReporteGastos(dt, Guardar.FileName, nombreHoja, encabezadoGeneral);
                abrirArchivo(Guardar.FileName);
            }
        }

        /// <summary>
        /// Lays out rows grouped by period as stacked nine-row blocks, with one column per unit in
        /// each block. A week-total column closes each block, and a summary section after the last
        /// block adds up each unit across all periods using formulas that point back at the block
        /// cells. Rows of one period must arrive next to each other, because a change in the period
        /// text always opens a new block.
        /// </summary>
        private static void ExportarAExcelBasicoReporteGastos(DataTable dt, String nombreArchivo, String nombreHoja, String encabezadoGeneral)
        {
            // Height of one period block: the period label, the unit codes, six value rows and one
            // blank separator row.
            const Int32 registrosPorTurno = 9;

            int columnaMaxima = 0;
            int totalRegistros = dt.Rows.Count;

            String periodoActual = "", periodoAnterior = "", codigoActual = "", codigoAnterior = "", direccion = "";
            int turno = -1;
            // fila is the first row of the current block, columna the current unit column, and
            // columnaTotal the last column reached by a row that continued a period. The week
            // totals use columnaTotal as their right edge.
            int fila = 0, columna = 2, columnaTotal = 2, registros = 0;

            // Per unit code, keeps the addresses of its km and cost cells in every block, so the
            // summary can build formulas such as SUM(C7+C16) instead of copying values.
            Dictionary<String, Listas.ListaCamiones> listaUnidades = new Dictionary<String, Listas.ListaCamiones>();

            Double kmInicial = 0, kmFinal = 0, combustible = 0, mantenimiento = 0;
            string direccionKilometroInicial = "", direccionKilometroFinal = "", direccionTotalCombustible = "", direccionTotalMantenimiento = "";

            bool esNuevoPeriodo = false;

            //Si el arch¡ivo ya existe, se borra y se vuelve a crear.
            FileInfo nuevoArchivo = new FileInfo(nombreArchivo);
            // The old file is deleted before any sheet is built, so if building throws, the
            // previous file is already gone.
            if (nuevoArchivo.Exists)
            {
                nuevoArchivo.Delete();
                nuevoArchivo = new FileInfo(nombreArchivo);
            }

            using (OfficeOpenXml.ExcelPackage paqueteExcel = new OfficeOpenXml.ExcelPackage())
            {
                //Crear una hoja
                OfficeOpenXml.ExcelWorksheet hojaExcel = paqueteExcel.Workbook.Worksheets.Add(nombreHoja);
                // Freezes above row 2 so the merged title in row 1 stays visible while scrolling.
                hojaExcel.View.FreezePanes(2, 1);

                foreach (DataRow r in dt.Rows)
                {
                    registros++;

                    // The period key combines both dates as text, so two rows belong to the same
                    // block only if both dates print identically.
                    periodoActual = String.Format("[{0}]-[{1}]", r["F. INICIO"].ToString(), r["F. FINAL"].ToString());
                    if (!periodoActual.Equals(periodoAnterior))
                    {
                        columna = 2;
                        turno++;
                        // The first period gets turno 0 and starts at row 3 (period label in B3,
                        // codes in row 4, values in rows 5 to 10, row 11 left blank). The second
                        // period starts at row 12.
                        fila = turno * registrosPorTurno + 3;
                        periodoAnterior = periodoActual;
                        hojaExcel.Cells["B" + fila.ToString()].Value = periodoAnterior;
                        hojaExcel.Cells["B" + fila.ToString()].Style.Font.Bold = true;
                        esNuevoPeriodo = true;
                    }
                    else
                    {
                        // A row of the same period moves one column to the right, so the units of
                        // a period sit side by side starting at column B.
                        columna++;
                        esNuevoPeriodo = false;
                        columnaTotal = columna;
                    }
                    if (columna > columnaMaxima)
                    {
                        columnaMaxima = columna;
                    }

                    codigoActual = r["CODIGO"].ToString();
                    if (!codigoActual.Equals(codigoAnterior))
                    {
                        codigoAnterior = codigoActual;
                    }

                    // The unit code goes in the row under the period label, above that unit's six
                    // value rows.
                    hojaExcel.Cells[fila + 1, columna].Value = codigoAnterior;
                    hojaExcel.Cells[fila + 1, columna].Style.Font.Bold = true;

                    // The row captions in column A are written once per block, when its first unit
                    // is placed.
                    if (esNuevoPeriodo)
                    {
                        hojaExcel.Cells["A" + (fila + 2).ToString()].Value = "KM INICIAL";
                        hojaExcel.Cells["A" + (fila + 3).ToString()].Value = "KM FINAL";
                        hojaExcel.Cells["A" + (fila + 4).ToString()].Value = "$ COMBUSTIBLE";
                        hojaExcel.Cells["A" + (fila + 5).ToString()].Value = "$ MANTENIMIENTO";
                        hojaExcel.Cells["A" + (fila + 6).ToString()].Value = "$ TOTAL";
                        hojaExcel.Cells["A" + (fila + 7).ToString()].Value = "KM RECORRIDO";

                        hojaExcel.Cells[(fila + 2), 1, (fila + 7), 1].Style.Font.Bold = true;
                    }

                    // Double.Parse uses the current culture and throws on empty or non-numeric
                    // text, so a null km or cost cell (which turns into "") stops the export.
                    kmInicial = Double.Parse(r["KM INICIAL"].ToString());
                    kmFinal = Double.Parse(r["KM FINAL"].ToString());
                    combustible = Double.Parse(r["$ COMBUSTIBLE"].ToString());
                    mantenimiento = Double.Parse(r["$ MANTENIMIENTO"].ToString());

                    hojaExcel.Cells[(fila + 2), columna].Value = kmInicial;
                    hojaExcel.Cells[(fila + 3), columna].Value = kmFinal;
                    hojaExcel.Cells[(fila + 4), columna].Value = combustible;
                    hojaExcel.Cells[(fila + 5), columna].Value = mantenimiento;
                    // The $ TOTAL row is a formula over the fuel and maintenance cells, and KM
                    // RECORRIDO is the final km minus the initial km, so editing the sheet
                    // afterwards updates both.
                    hojaExcel.Cells[(fila + 6), columna].Formula = String.Format("SUM({0})", hojaExcel.Cells[(fila + 4), columna, (fila + 5), columna].Address);
                    hojaExcel.Cells[(fila + 7), columna].Formula = String.Format("{0}-{1}", hojaExcel.Cells[(fila + 3), columna].Address, hojaExcel.Cells[(fila + 2), columna].Address);
                    hojaExcel.Cells[(fila + 2), columna, (fila + 7), columna].Style.Numberformat.Format = formatoContabilidadExcel;

                    // The addresses are captured right after writing, so they always point at this
                    // unit's cells in the current block.
                    direccionKilometroInicial = hojaExcel.Cells[(fila + 2), columna].Address;
                    direccionKilometroFinal = hojaExcel.Cells[(fila + 3), columna].Address;
                    direccionTotalCombustible = hojaExcel.Cells[(fila + 4), columna].Address;
                    direccionTotalMantenimiento = hojaExcel.Cells[(fila + 5), columna].Address;

                    // The first time a code appears, its four address lists are created. Later
                    // blocks append to them, so a unit seen in three periods ends with three
                    // addresses per list.
                    if (!listaUnidades.ContainsKey(codigoActual))
                    {
                        //Es uno nuevo
                        listaUnidades.Add(codigoActual, new Listas.ListaCamiones());
                        listaUnidades[codigoActual].listaPosicionesGastos.Add("direccionKilometrosInicialesFila", new List<String> { direccionKilometroInicial });
                        listaUnidades[codigoActual].listaPosicionesGastos.Add("direccionKilometrosFinalesFila", new List<String> { direccionKilometroFinal });
                        listaUnidades[codigoActual].listaPosicionesGastos.Add("direccionTotalCombustibleFila", new List<String> { direccionTotalCombustible });
                        listaUnidades[codigoActual].listaPosicionesGastos.Add("direccionTotalMantenimientoFila", new List<String> { direccionTotalMantenimiento });
                    }
                    else
                    {
                        //Ya existe, agregar las referencias correspondientes.

                        listaUnidades[codigoActual].listaPosicionesGastos["direccionKilometrosInicialesFila"].Add(direccionKilometroInicial);
                        listaUnidades[codigoActual].listaPosicionesGastos["direccionKilometrosFinalesFila"].Add(direccionKilometroFinal);
                        listaUnidades[codigoActual].listaPosicionesGastos["direccionTotalCombustibleFila"].Add(direccionTotalCombustible);
                        listaUnidades[codigoActual].listaPosicionesGastos["direccionTotalMantenimientoFila"].Add(direccionTotalMantenimiento);
                    }

                    // Running numeric totals per unit are kept alongside the addresses. The sheet
                    // itself uses only the address lists through formulas.
                    listaUnidades[codigoActual].codigoInterno = codigoActual;
                    listaUnidades[codigoActual].kilometroInicial += kmInicial;
                    listaUnidades[codigoActual].kilometroFinal += kmFinal;
                    listaUnidades[codigoActual].totalCombustible += combustible;
                    listaUnidades[codigoActual].totalMantenimiento += mantenimiento;

                    //TOTAL DE LA SEMANA

                    if ((esNuevoPeriodo) && turno != 0) //Verificar que no sea el inicio
                    {
                        // When a new block starts, the previous block (which began nine rows up)
                        // gets its totals. With fila 12, the label goes in row 6 and the SUM
                        // formulas in rows 7 to 9 (fuel, maintenance, total) over columns B to
                        // columnaTotal, placed one column to the right.
                        hojaExcel.Cells[(fila - registrosPorTurno + 3), columnaTotal + 1].Value = "TOTAL SEMANA";
                        //el renglon de las sumas
                        direccion = hojaExcel.Cells[(fila - registrosPorTurno + 4), 2, (fila - registrosPorTurno + 4), columnaTotal].Address;
                        hojaExcel.Cells[(fila - registrosPorTurno + 4), columnaTotal + 1].Formula = String.Format("SUM({0})", direccion);
                        direccion = hojaExcel.Cells[(fila - registrosPorTurno + 5), 2, (fila - registrosPorTurno + 5), columnaTotal].Address;
                        hojaExcel.Cells[(fila - registrosPorTurno + 5), columnaTotal + 1].Formula = String.Format("SUM({0})", direccion);
                        direccion = hojaExcel.Cells[(fila - registrosPorTurno + 6), 2, (fila - registrosPorTurno + 6), columnaTotal].Address;
                        hojaExcel.Cells[(fila - registrosPorTurno + 6), columnaTotal + 1].Formula = String.Format("SUM({0})", direccion);
                        hojaExcel.Cells[(fila - registrosPorTurno + 4), columnaTotal + 1, (fila - registrosPorTurno + 6), columnaTotal + 1].Style.Numberformat.Format = formatoContabilidadExcel;
                    }
                    // On the last row, turno is advanced so that fila - 9 points at the current
                    // block for its own week total. fila is then left at the next empty block,
                    // where the summary section starts.
                    if (totalRegistros == registros)
                    {
                        turno++;
                        fila = turno * registrosPorTurno + 3;

                        hojaExcel.Cells[(fila - registrosPorTurno + 3), columnaTotal + 1].Value = "TOTAL SEMANA";
                        //el renglon de las suamas
                        direccion = hojaExcel.Cells[(fila - registrosPorTurno + 4), 2, (fila - registrosPorTurno + 4), columnaTotal].Address;
                        hojaExcel.Cells[(fila - registrosPorTurno + 4), columnaTotal + 1].Formula = String.Format("SUM({0})", direccion);
                        direccion = hojaExcel.Cells[(fila - registrosPorTurno + 5), 2, (fila - registrosPorTurno + 5), columnaTotal].Address;
                        hojaExcel.Cells[(fila - registrosPorTurno + 5), columnaTotal + 1].Formula = String.Format("SUM({0})", direccion);
                        direccion = hojaExcel.Cells[(fila - registrosPorTurno + 6), 2, (fila - registrosPorTurno + 6), columnaTotal].Address;
                        hojaExcel.Cells[(fila - registrosPorTurno + 6), columnaTotal + 1].Formula = String.Format("SUM({0})", direccion);
                        hojaExcel.Cells[(fila - registrosPorTurno + 4), columnaTotal + 1, (fila - registrosPorTurno + 6), columnaTotal + 1].Style.Numberformat.Format = formatoContabilidadExcel;
                    }
                }

                //joint each of the row and column ranges and set the inner text
                hojaExcel.Cells[1, 1, 1, (columnaMaxima + 1)].Merge = true;
                // Title row spanning every used column plus the week-total column. With an empty
                // table the loop never sets fila, so the summary merge below addresses row 0,
                // which OfficeOpenXml rejects.
                hojaExcel.Cells[1, 1].Value = encabezadoGeneral;
                hojaExcel.Cells[1, 1].Style.WrapText = true;
                hojaExcel.Cells[1, 1].Style.Font.Bold = true;
                hojaExcel.Cells[1, 1].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                hojaExcel.Cells[1, 1].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;
                using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[1, 1, 1, (columnaMaxima + 1)])
                {
                    r.Style.Font.Bold = true;
                    r.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                }

                //RESUMEN DEL PERIODO ACTUAL
                hojaExcel.Cells[fila, 1, (fila + 1), (columnaMaxima + 1)].Merge = true;
                // With two periods, fila is 21 here: the title takes rows 21 and 22, codes go in
                // row 23, fuel in 24, maintenance in 25, the monthly total in 26, and km from row
                // 29 onward.
                hojaExcel.Cells[fila, 1].Value = "RESUMEN DEL PERIODO SELECCIONADO";
                hojaExcel.Cells[fila, 1].Style.WrapText = true;
                hojaExcel.Cells[fila, 1].Style.Font.Bold = true;
                hojaExcel.Cells[fila, 1].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                hojaExcel.Cells[fila, 1].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;


                hojaExcel.Cells[fila + 3, 1].Value = "COMBUSTIBLE";
                hojaExcel.Cells[fila + 4, 1].Value = "MANTENIMIENTO";
                hojaExcel.Cells[fila + 5, 1].Value = "TOTAL MES";


                // Units are listed in the order given by the default string comparison of their
                // codes, one column each starting at column B.
                var listaOrdenada = listaUnidades.Keys.ToList();
                listaOrdenada.Sort();
                int numeroColumna = 1;
                String operaciones = "";
                foreach (String llave in listaOrdenada)
                {
                    numeroColumna++;

                    hojaExcel.Cells[(fila + 2), numeroColumna].Value = listaUnidades[llave].codigoInterno;
                    hojaExcel.Cells[(fila + 2), numeroColumna].Style.Font.Bold = true;

                    // Each unit's fuel and maintenance totals join its block addresses with '+'
                    // inside SUM. A unit present in blocks at rows 3 and 12, column C, gives
                    // SUM(C7+C16).
                    operaciones = "SUM(" + String.Join("+", listaUnidades[llave].listaPosicionesGastos["direccionTotalCombustibleFila"].ToArray()) + ")";
                    hojaExcel.Cells[(fila + 3), numeroColumna].Formula = operaciones;
                    operaciones = "SUM(" + String.Join("+", listaUnidades[llave].listaPosicionesGastos["direccionTotalMantenimientoFila"].ToArray()) + ")";
                    hojaExcel.Cells[(fila + 4), numeroColumna].Formula = operaciones;
                    hojaExcel.Cells[(fila + 5), numeroColumna].Formula = String.Format("SUM({0})", hojaExcel.Cells[(fila + 3), numeroColumna, (fila + 4), numeroColumna].Address);

                    // Runs only for the last unit, adding a "TOTAL DEL PERIODO" column to its
                    // right that sums every summary row across all unit columns.
                    if ((numeroColumna - 1) == listaOrdenada.Count)
                    {
                        hojaExcel.Cells[(fila + 2), (numeroColumna + 1)].Value = "TOTAL DEL PERIODO";
                        hojaExcel.Cells[(fila + 2), (numeroColumna + 1)].Style.Font.Bold = true;
                        hojaExcel.Cells[(fila + 3), (numeroColumna + 1)].Formula = String.Format("SUM({0})", hojaExcel.Cells[(fila + 3), 2, (fila + 3), numeroColumna].Address);
                        hojaExcel.Cells[(fila + 4), (numeroColumna + 1)].Formula = String.Format("SUM({0})", hojaExcel.Cells[(fila + 4), 2, (fila + 4), numeroColumna].Address);
                        hojaExcel.Cells[(fila + 5), (numeroColumna + 1)].Formula = String.Format("SUM({0})", hojaExcel.Cells[(fila + 3), (numeroColumna + 1), (fila + 4), (numeroColumna + 1)].Address);
                        hojaExcel.Cells[(fila + 8), (numeroColumna + 1)].Formula = String.Format("SUM({0})", hojaExcel.Cells[(fila + 8), 2, (fila + 8), numeroColumna].Address);
                        // Cost per km, with IFERROR returning 0 when the km total is zero or an
                        // error.
                        hojaExcel.Cells[(fila + 9), (numeroColumna + 1)].Formula = String.Format("IFERROR({0}/{1},0)", hojaExcel.Cells[(fila + 3), (numeroColumna + 1)].Address, hojaExcel.Cells[(fila + 8), (numeroColumna + 1)].Address);
                        // The total expense adds the six manual cost rows (fila+10 to fila+15) to
                        // the combined fuel and maintenance row.
                        hojaExcel.Cells[(fila + 16), (numeroColumna + 1)].Formula = String.Format("SUM({0})+SUM({1})", hojaExcel.Cells[(fila + 10), (numeroColumna + 1), (fila + 15), (numeroColumna + 1)].Address, hojaExcel.Cells[(fila + 5), (numeroColumna + 1)].Address);
                        hojaExcel.Cells[(fila + 10), (numeroColumna + 1)].Formula = String.Format("SUM({0})", hojaExcel.Cells[(fila + 10), 2, (fila + 10), numeroColumna].Address);
                        hojaExcel.Cells[(fila + 11), (numeroColumna + 1)].Formula = String.Format("SUM({0})", hojaExcel.Cells[(fila + 11), 2, (fila + 11), numeroColumna].Address);
                        hojaExcel.Cells[(fila + 12), (numeroColumna + 1)].Formula = String.Format("SUM({0})", hojaExcel.Cells[(fila + 12), 2, (fila + 12), numeroColumna].Address);
                        hojaExcel.Cells[(fila + 13), (numeroColumna + 1)].Formula = String.Format("SUM({0})", hojaExcel.Cells[(fila + 13), 2, (fila + 13), numeroColumna].Address);
                        hojaExcel.Cells[(fila + 14), (numeroColumna + 1)].Formula = String.Format("SUM({0})", hojaExcel.Cells[(fila + 14), 2, (fila + 14), numeroColumna].Address);
                        hojaExcel.Cells[(fila + 15), (numeroColumna + 1)].Formula = String.Format("SUM({0})", hojaExcel.Cells[(fila + 15), 2, (fila + 15), numeroColumna].Address);
                        hojaExcel.Cells[(fila + 17), (numeroColumna + 1)].Formula = String.Format("SUM({0})", hojaExcel.Cells[(fila + 17), 2, (fila + 17), numeroColumna].Address);
                        hojaExcel.Cells[(fila + 18), (numeroColumna + 1)].Formula = String.Format("SUM({0})", hojaExcel.Cells[(fila + 18), 2, (fila + 18), numeroColumna].Address);
                        // Availability is 1 minus maintenance hours over working hours, and 0 when
                        // working hours are zero.
                        hojaExcel.Cells[(fila + 19), (numeroColumna + 1)].Formula = String.Format("IFERROR(1-({0}/{1}),0)", hojaExcel.Cells[(fila + 17), (numeroColumna + 1)].Address, hojaExcel.Cells[(fila + 18), (numeroColumna + 1)].Address);

                        hojaExcel.Cells[(fila + 3), 2, (fila + 8), (numeroColumna + 1)].Style.Numberformat.Format = formatoContabilidadExcel;
                    }

                    // Km travelled is the sum of the unit's final km cells minus the sum of its
                    // initial km cells across all blocks.
                    hojaExcel.Cells[(fila + 8), numeroColumna].Formula = String.Format("SUM({0})-SUM({1})", String.Join("+", listaUnidades[llave].listaPosicionesGastos["direccionKilometrosFinalesFila"].ToArray()), String.Join("+", listaUnidades[llave].listaPosicionesGastos["direccionKilometrosInicialesFila"].ToArray()));
                    hojaExcel.Cells[(fila + 9), numeroColumna].Formula = String.Format("IFERROR({0}/{1},0)", hojaExcel.Cells[(fila + 3), numeroColumna].Address, hojaExcel.Cells[(fila + 8), numeroColumna].Address);
                    hojaExcel.Cells[(fila + 8), numeroColumna, (fila + 16), (numeroColumna + 1)].Style.Numberformat.Format = formatoContabilidadExcel;

                    // The insurance, tax, fines, tyres and wage rows start at zero so they can be
                    // typed in by hand, and the totals in fila+16 pick them up through the
                    // formula.
                    hojaExcel.Cells[(fila + 10), numeroColumna, (fila + 15), numeroColumna].Value = 0;
                    hojaExcel.Cells[(fila + 16), numeroColumna].Formula = String.Format("SUM({0})+SUM({1})", hojaExcel.Cells[(fila + 10), numeroColumna, (fila + 15), numeroColumna].Address, hojaExcel.Cells[(fila + 5), numeroColumna].Address);
                    // The two hours rows also start at zero for manual input, so the availability
                    // percentage shows 100% until hours are entered.
                    hojaExcel.Cells[(fila + 17), numeroColumna, (fila + 18), numeroColumna].Value = 0;
                    hojaExcel.Cells[(fila + 17), numeroColumna, (fila + 18), (numeroColumna + 1)].Style.Numberformat.Format = formatoContabilidadExcel;
                    hojaExcel.Cells[(fila + 19), numeroColumna].Formula = String.Format("IFERROR(1-({0}/{1}),0)", hojaExcel.Cells[(fila + 17), numeroColumna].Address, hojaExcel.Cells[(fila + 18), numeroColumna].Address);
                    hojaExcel.Cells[(fila + 19), numeroColumna, (fila + 19), (numeroColumna + 1)].Style.Numberformat.Format = "0%";
                }

                // Captions for the summary rows. They have to follow the fila offsets used in the
                // formulas above.
                hojaExcel.Cells[(fila + 8), 1].Value = "KILOMETROS MENSUALES";
                hojaExcel.Cells[(fila + 9), 1].Value = "RENDIMIENTO  S/KM";
                hojaExcel.Cells[(fila + 10), 1].Value = "SEGURO";
                hojaExcel.Cells[(fila + 11), 1].Value = "TENENCIA";
                hojaExcel.Cells[(fila + 12), 1].Value = "MULTAS";
                hojaExcel.Cells[(fila + 13), 1].Value = "LLANTAS";
                hojaExcel.Cells[(fila + 14), 1].Value = "SUELDO DE CHOFERES";
                hojaExcel.Cells[(fila + 15), 1].Value = "SUELDO AUXILIAR TDA.";
                hojaExcel.Cells[(fila + 16), 1].Value = "TOTAL DE GASTOS";
                hojaExcel.Cells[(fila + 17), 1].Value = "HORAS EN MANTTO";
                hojaExcel.Cells[(fila + 18), 1].Value = "HORAS HÁBILES DEL PERIODO";
                hojaExcel.Cells[(fila + 19), 1].Value = "% DE DISPONIBILIDAD";

                // Autofit covers 35 rows past the summary start, which reaches beyond its last row
                // at fila+19.
                using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[1, 1, (fila + 35), (columnaMaxima + 1)])
                {
                    r.AutoFitColumns();
                }

                // save our new workbook in the output directory and we are done!             
                paqueteExcel.SaveAs(nuevoArchivo);
            }
        }

        /// <summary>
        /// Writes the title in row 1 merged across the table width, the column headers in row 2 and
        /// the data below them. The title and header rows are frozen.
        /// </summary>
        private static void ExportarAExcelBasico(DataTable dt, String nombreArchivo, String nombreHoja, DataTable datosAdicionales, String posicionDatosAdicionales, String encabezadoGeneral)
        {
            int columnas = dt.Columns.Count;
            int registros = dt.Rows.Count;

            //Si el arch¡ivo ya existe, se borra y se vuelve a crear.
            FileInfo nuevoArchivo = new FileInfo(nombreArchivo);
            if (nuevoArchivo.Exists)
            {
                nuevoArchivo.Delete();
                nuevoArchivo = new FileInfo(nombreArchivo);
            }

            using (OfficeOpenXml.ExcelPackage paqueteExcel = new OfficeOpenXml.ExcelPackage())
            {
                //Crear una hoja
                OfficeOpenXml.ExcelWorksheet hojaExcel = paqueteExcel.Workbook.Worksheets.Add(nombreHoja);

                hojaExcel.Cells[1, 1, 1, columnas].Merge = true;
                hojaExcel.Cells[1, 1].Value = encabezadoGeneral;
                hojaExcel.Cells[1, 1].Style.WrapText = true;
                hojaExcel.Cells[1, 1].Style.Font.Bold = true;
                hojaExcel.Cells[1, 1].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                hojaExcel.Cells[1, 1].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;

                // Frozen above row 3, so both the title and the header row stay visible.
                hojaExcel.View.FreezePanes(3, 1);

                //Cargamos los datos de la tabla, en base a la celda en donde empezar a escribir
                hojaExcel.Cells["A2"].LoadFromDataTable(dt, true);

                using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[1, 1, 1, columnas])
                {
                    r.Style.Font.Bold = true;
                    r.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                }


                //autoajustamos el ancho,
                //hay un bug conocido con autofit row hight después de usar esto..así que ojo
                using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[1, 1, (registros + 2), columnas])
                {
                    r.AutoFitColumns();
                }

                // The extra table is loaded without headers, one row below a blank row after the
                // data. With 10 data rows and position "D", it starts at D14. The bold range then
                // reaches its last row (registros + 3 + its row count) and bolds everything inside
                // it, data rows included.
                if (datosAdicionales != null)
                {
                    //escribimos los datos adicionales
                    hojaExcel.Cells[posicionDatosAdicionales + (registros + 4).ToString()].LoadFromDataTable(datosAdicionales, false);
                    using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[1, 1, (registros + datosAdicionales.Rows.Count + 3), columnas])
                    {
                        r.AutoFitColumns();
                        r.Style.Font.Bold = true;
                    }
                }

                // save our new workbook in the output directory and we are done!             
                paqueteExcel.SaveAs(nuevoArchivo);
            }
        }

        /// <summary>
        /// Credit statement layout: title in row 1, a red "Vencimiento" band over the last four
        /// columns in row 2, headers in row 3 and data from row 4. The last four columns are drawn
        /// in a 16-point symbol font, so their values show as glyphs. The table needs at least four
        /// columns, or columnas - 3 falls before column A.
        /// </summary>
        private static void ExportarAExcelEstadoCuentaCreditos(DataTable dt, String nombreArchivo, String nombreHoja, String encabezadoGeneral)
        {
            int columnas = dt.Columns.Count;
            int registros = dt.Rows.Count;

            //Si el arch¡ivo ya existe, se borra y se vuelve a crear.
            FileInfo nuevoArchivo = new FileInfo(nombreArchivo);
            if (nuevoArchivo.Exists)
            {
                nuevoArchivo.Delete();
                nuevoArchivo = new FileInfo(nombreArchivo);
            }

            using (OfficeOpenXml.ExcelPackage paqueteExcel = new OfficeOpenXml.ExcelPackage())
            {
                //Crear una hoja
                OfficeOpenXml.ExcelWorksheet hojaExcel = paqueteExcel.Workbook.Worksheets.Add(nombreHoja);

                hojaExcel.Cells[1, 1, 1, columnas].Merge = true;
                hojaExcel.Cells[1, 1].Value = encabezadoGeneral;
                hojaExcel.Cells[1, 1].Style.WrapText = true;
                hojaExcel.Cells[1, 1].Style.Font.Bold = true;
                hojaExcel.Cells[1, 1].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                hojaExcel.Cells[1, 1].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;

                hojaExcel.Cells[2, (columnas - 3), 2, columnas].Merge = true;
                hojaExcel.Cells[2, (columnas - 3)].Value = "Vencimiento";
                hojaExcel.Cells[2, (columnas - 3)].Style.WrapText = true;
                hojaExcel.Cells[2, (columnas - 3)].Style.Font.Bold = true;
                hojaExcel.Cells[2, (columnas - 3)].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                hojaExcel.Cells[2, (columnas - 3)].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;
                hojaExcel.Cells[2, (columnas - 3)].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                hojaExcel.Cells[2, (columnas - 3)].Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.Red);

                hojaExcel.Cells[3, 1, 3, columnas].Style.Font.Bold = true;
                // Styling is applied before the data load and stays on the cells when the values
                // arrive. The symbol font covers data rows 4 to registros + 3 of the last four
                // columns.
                hojaExcel.Cells[4, (columnas - 3), (registros + 3), columnas].Style.Font.SetFromFont(new System.Drawing.Font("Webdings", 16));

                hojaExcel.View.FreezePanes(4, 1);

                //Cargamos los datos de la tabla, en base a la celda en donde empezar a escribir
                hojaExcel.Cells["A3"].LoadFromDataTable(dt, true);
                // Only the fifth column gets the accounting money format.
                hojaExcel.Cells[4, 5, (registros + 3), 5].Style.Numberformat.Format = formatoContabilidadExcel;

                using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[1, 1, 1, columnas])
                {
                    r.Style.Font.Bold = true;
                    r.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                }


                //autoajustamos el ancho,
                //hay un bug conocido con autofit row hight después de usar esto..así que ojo
                using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[1, 1, (registros + 2), columnas])
                {
                    r.AutoFitColumns();
                }

                // save our new workbook in the output directory and we are done!             
                paqueteExcel.SaveAs(nuevoArchivo);
            }
        }

        /// <summary>
        /// Unlike most of the exports, this one does not open the file after saving it.
        /// </summary>
        public static void exportarExcelKardex(DataTable dt, String nombreArchivo, String periodo, String productos)
        {
            //Exportar a excel
            SaveFileDialog Guardar = new SaveFileDialog();
            Guardar.Filter = "Archivos de Excel (*.xlsx)|*.xlsx";
            Guardar.RestoreDirectory = true;
            Guardar.FileName = nombreArchivo + ".xlsx";
            Guardar.Title = "Guardar Listado de Productos";

            if (Guardar.ShowDialog() == DialogResult.OK)
            {
                ExportarAExcelKardex(dt, Guardar.FileName, periodo, productos);
            }
        }

        /// <summary>
        /// Movements report: title in rows 1 to 3, the product filter line in row 4, and the table
        /// with its headers from row 5 down, with thin borders on every cell. productos must not be
        /// null, since it is trimmed before any check.
        /// </summary>
        public static void ExportarAExcelKardex(DataTable dt, String nombre, String periodo, String productos)
        {
            int columnas = dt.Columns.Count;
            int registros = dt.Rows.Count;

            //Si el arch¡ivo ya existe, se borra y se vuelve a crear.
            FileInfo nuevoArchivo = new FileInfo(nombre);
            if (nuevoArchivo.Exists)
            {
                nuevoArchivo.Delete();
                nuevoArchivo = new FileInfo(nombre);
            }

            using (OfficeOpenXml.ExcelPackage paqueteExcel = new OfficeOpenXml.ExcelPackage())
            {
                //Crear una hoja
                OfficeOpenXml.ExcelWorksheet hojaExcel = paqueteExcel.Workbook.Worksheets.Add("Productos");

                // An empty product filter makes the title span 13 columns. With a product filter
                // it spans 11.
                hojaExcel.Cells[1, 1, 3, (productos.Trim().Length == 0 ? registrosRemision : (registrosRemision - 2))].Merge = true;
                hojaExcel.Cells[1, 1].Value = encabezadoSucursalReportes + "\nReporte de Movimientos\n" + periodo;
                hojaExcel.Cells[1, 1].Style.WrapText = true;
                hojaExcel.Cells[1, 1].Style.Font.Bold = true;
                hojaExcel.Cells[1, 1].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                hojaExcel.Cells[1, 1].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;

                hojaExcel.Cells[4, 1].Value = (productos.Trim().Length > 0 ? "Producto:" : "Productos:");
                hojaExcel.Cells[4, 2, 4, 6].Merge = true;
                // The label and the text in B4:F4 switch on whether a product filter was given.
                // Without one, the report reads as covering every product with at least one
                // movement.
                hojaExcel.Cells[4, 2].Value = ((productos.Trim().Length > 0 ? productos : "Todos con al menos un movimiento"));
                hojaExcel.Cells[4, 2].Style.Font.Bold = true;

                hojaExcel.Cells[5, 1, 5, 12].Style.Font.Bold = true;

                //Cargamos los datos de la tabla, en base a la celda en donde empezar a escribir
                hojaExcel.Cells["A5"].LoadFromDataTable(dt, true);

                using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[1, 1, 1, columnas])
                {
                    r.Style.Font.Bold = true;
                    r.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                }


                //autoajustamos el ancho,
                //hay un bug conocido con autofit row hight después de usar esto..así que ojo
                using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[5, 1, (registros + 5), columnas])
                {
                    r.AutoFitColumns();

                    r.Style.Border.Top.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                    r.Style.Border.Left.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                    r.Style.Border.Right.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                    r.Style.Border.Bottom.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                }

                // save our new workbook in the output directory and we are done!             
                paqueteExcel.SaveAs(nuevoArchivo);
            }
        }

        /// <summary>
        /// Saves through exportarExcelClasificacionReporte and then opens the file.
        /// </summary>
        public static void exportarExcelClasificacion(DataTable dt, String nombreArchivo, String periodo)
        {
            //Exportar a excel
            SaveFileDialog Guardar = new SaveFileDialog();
            Guardar.Filter = "Archivos de Excel (*.xlsx)|*.xlsx";
            Guardar.RestoreDirectory = true;
            Guardar.FileName = nombreArchivo + ".xlsx";
            Guardar.Title = "Guardar Listado de Productos";

            if (Guardar.ShowDialog() == DialogResult.OK)
            {
                exportarExcelClasificacionReporte(dt, Guardar.FileName, periodo);
                abrirArchivo(Guardar.FileName);
            }
        }

        /// <summary>
        /// Saves through exportarExcelCalculadorReporte and then opens the file.
        /// </summary>
        public static void exportarExcelCalculador(DataTable dt, String nombreArchivo, String periodo)
        {
            //Exportar a excel
            SaveFileDialog Guardar = new SaveFileDialog();
            Guardar.Filter = "Archivos de Excel (*.xlsx)|*.xlsx";
            Guardar.RestoreDirectory = true;
            Guardar.FileName = nombreArchivo + ".xlsx";
            Guardar.Title = "Guardar Listado de Productos";

            if (Guardar.ShowDialog() == DialogResult.OK)
            {
                exportarExcelCalculadorReporte(dt, Guardar.FileName, periodo);
                abrirArchivo(Guardar.FileName);
            }
        }

        /// <summary>
        /// Builds the 19 fixed reasons offered as a dropdown in column T of the purchase
        /// calculator. They are loaded under the VALIDACIONES header, so the items sit in A2 to A20
        /// of the hidden sheet.
        /// </summary>
        private static DataTable cargarValidaciones()
        {
            DataTable dtValidaciones = new DataTable();
            dtValidaciones.Columns.Add("VALIDACIONES");
            dtValidaciones.Rows.Add(new object[] { "Compra en exceso por alcanzar objetivo comercial" });
            dtValidaciones.Rows.Add(new object[] { "Compra en exceso por descuento del proveedor" });
            dtValidaciones.Rows.Add(new object[] { "Compra en exceso por incremento de precio." });
            dtValidaciones.Rows.Add(new object[] { "Compra en exceso por pedido especial del cliente." });
            dtValidaciones.Rows.Add(new object[] { "Compra en exceso por posible desabasto" });
            dtValidaciones.Rows.Add(new object[] { "Compra en exceso por producto estacional" });
            dtValidaciones.Rows.Add(new object[] { "Compra en exceso por producto nuevo" });
            dtValidaciones.Rows.Add(new object[] { "Compra en exceso por producto en linea" });
            dtValidaciones.Rows.Add(new object[] { "Compra en exceso porque se termino el producto" });
            dtValidaciones.Rows.Add(new object[] { "Cuadraje por economía de fletes" });
            dtValidaciones.Rows.Add(new object[] { "Cuadraje a unidad de carga" });
            dtValidaciones.Rows.Add(new object[] { "Cuadraje por unidad de compra" });
            dtValidaciones.Rows.Add(new object[] { "No compra por falta de acuerdo en precios" });
            dtValidaciones.Rows.Add(new object[] { "No compra por falta de producto (desabasto del proveedor)" });
            dtValidaciones.Rows.Add(new object[] { "No compra por falta de unidad para recoger" });
            dtValidaciones.Rows.Add(new object[] { "No compra por limitación de recursos" });
            dtValidaciones.Rows.Add(new object[] { "No compra por no alcanzar pedido mínimo" });
            dtValidaciones.Rows.Add(new object[] { "No compra por producto descontinuado." });
            dtValidaciones.Rows.Add(new object[] { "No compra por falta de rotacion." });
            return dtValidaciones;
        }

        /// <summary>
        /// Purchase calculator: a main sheet whose data starts at row 5 under grouped headers, plus
        /// a hidden list sheet feeding a dropdown in column T. When periodo is not "maxMin",
        /// columns C to F get number formats, column S is highlighted and then replaced by a
        /// formula, and columns M, N and O become formulas.
        /// </summary>
        public static void exportarExcelCalculadorReporte(DataTable dt, String nombre, String periodo)
        {
            DataTable dtValidaciones = cargarValidaciones();
            int columnas = dt.Columns.Count;
            int registros = dt.Rows.Count;

            //Si el arch¡ivo ya existe, se borra y se vuelve a crear.
            FileInfo nuevoArchivo = new FileInfo(nombre);
            if (nuevoArchivo.Exists)
            {
                nuevoArchivo.Delete();
                nuevoArchivo = new FileInfo(nombre);
            }

            using (OfficeOpenXml.ExcelPackage paqueteExcel = new OfficeOpenXml.ExcelPackage())
            {
                //Crear una hoja
                OfficeOpenXml.ExcelWorksheet hojaExcel = paqueteExcel.Workbook.Worksheets.Add("Productos");
                OfficeOpenXml.ExcelWorksheet hojaValidaciones = paqueteExcel.Workbook.Worksheets.Add("Validaciones");

                hojaValidaciones.Cells["A1"].LoadFromDataTable(dtValidaciones, true);
                // The dropdown covers T5 down to the last data row. Its source range is built from
                // the list row count, so adding a reason to cargarValidaciones extends it
                // automatically.
                var validationList = hojaExcel.DataValidations.AddListValidation(hojaExcel.Cells[5, 20, (4 + registros), 20].Address);

                validationList.ShowErrorMessage = true;
                validationList.ErrorTitle = "Error";
                validationList.Error = "Se ha especificado un valor inválido.";
                var sheetAddress = "=Validaciones!$A$2:$A$" + (dtValidaciones.Rows.Count + 1);

                validationList.Formula.ExcelFormula = sheetAddress;
                // VeryHidden keeps the list sheet out of Excel's unhide menu while the validation
                // formula can still reference it.
                hojaValidaciones.Hidden = OfficeOpenXml.eWorkSheetHidden.VeryHidden;

                hojaExcel.Cells[1, 1, 2, (20)].Merge = true;
                hojaExcel.Cells[1, 1].Value = encabezadoSucursalReportes + "\nCalculador de Compras";
                hojaExcel.Cells[1, 1].Style.WrapText = true;
                hojaExcel.Cells[1, 1].Style.Font.Bold = true;
                hojaExcel.Cells[1, 1].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                hojaExcel.Cells[1, 1].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;


                hojaExcel.Cells[3, 1, 3, 2].Merge = true;
                hojaExcel.Cells[3, 3, 3, 7].Merge = true;
                hojaExcel.Cells[3, 3].Value = "Información de Catálogo de Productos";
                hojaExcel.Cells[3, 8, 3, 9].Merge = true;
                hojaExcel.Cells[3, 8].Value = "Referencia Min y Max";
                hojaExcel.Cells[3, 10, 3, 12].Merge = true;
                hojaExcel.Cells[3, 10].Value = "Info. De Sistema";
                hojaExcel.Cells[3, registrosRemision, 3, 15].Merge = true;
                hojaExcel.Cells[3, registrosRemision].Value = "Cálculos Fijos";
                hojaExcel.Cells[3, 16, 3, 20].Merge = true;
                hojaExcel.Cells[3, 16].Value = "DECISION DE COMPRA";

                hojaExcel.View.FreezePanes(5, 1);

                //Cargamos los datos de la tabla, en base a la celda en donde empezar a escribir
                hojaExcel.Cells["A4"].LoadFromDataTable(dt, true);

                using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[3, 1, 3, columnas])
                {
                    r.Style.Font.Bold = true;
                    r.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                }

                if (!periodo.Equals("maxMin"))
                {
                    using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[3, 7, (registros + 4), 7])
                    {
                        r.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                    }

                    using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[3, 2, (registros + 4), 2])
                    {
                        r.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                    }

                    using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[4, 3, (registros + 4), 3])
                    {
                        r.Style.Numberformat.Format = "$#,##0.00";
                    }

                    using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[4, 4, (registros + 4), 4])
                    {
                        r.Style.Numberformat.Format = "#,##0.00";
                    }

                    using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[4, 5, (registros + 4), 6])
                    {
                        r.Style.Numberformat.Format = "0.00%";
                    }

                    for (var i = 5; i <= (registros + 4); i++)
                    {
                        // Reads the loaded value of column S, so this loop must run before the
                        // next one turns S into a formula. Every data row must have a value in S,
                        // because a null Value makes the ToString call throw.
                        if (!hojaExcel.Cells["S" + i.ToString()].Value.ToString().Equals("0"))
                        {
                            hojaExcel.Cells["S" + i.ToString()].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            hojaExcel.Cells["S" + i.ToString()].Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.Red);
                        }
                    }
                    for (var i = 5; i <= (registros + 4); i++)
                    {
                        hojaExcel.Cells["M" + i.ToString()].Formula = "SUM(J" + i.ToString() + ":L" + i.ToString() + ")";
                        hojaExcel.Cells["N" + i.ToString()].Formula = String.Format("IF(I{0}<J{0},0,I{0}-M{0})", i.ToString());
                        hojaExcel.Cells["O" + i.ToString()].Formula = String.Format("IF(M{0}>H{0},0,CEILING(N{0},G{0}))", i.ToString());
                        hojaExcel.Cells["S" + i.ToString()].Formula = "P" + i.ToString() + "-O" + i.ToString();
                    }
                }

                // The autofit range stops at registros + 3, one row above the last data row at
                // registros + 4.
                using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[1, 1, (registros + 3), columnas])
                {
                    r.AutoFitColumns();
                }

                // save our new workbook in the output directory and we are done!             
                paqueteExcel.SaveAs(nuevoArchivo);
            }
        }


        /// <summary>
        /// Max/min listing with headers in row 3 and data from row 4. Unless periodo is "maxMin",
        /// the columns are formatted and a money total is added under the data.
        /// </summary>
        public static void exportarExcelClasificacionReporte(DataTable dt, String nombre, String periodo)
        {
            int columnas = dt.Columns.Count;
            int registros = dt.Rows.Count;

            //Si el arch¡ivo ya existe, se borra y se vuelve a crear.
            FileInfo nuevoArchivo = new FileInfo(nombre);
            if (nuevoArchivo.Exists)
            {
                nuevoArchivo.Delete();
                nuevoArchivo = new FileInfo(nombre);
            }

            using (OfficeOpenXml.ExcelPackage paqueteExcel = new OfficeOpenXml.ExcelPackage())
            {
                //Crear una hoja
                OfficeOpenXml.ExcelWorksheet hojaExcel = paqueteExcel.Workbook.Worksheets.Add("Productos");

                // The "maxMin" variant merges its title over 13 columns, and the other variant
                // over 7.
                if (periodo == "maxMin")
                {
                    hojaExcel.Cells[1, 1, 2, registrosRemision].Merge = true;
                }
                else
                {
                    hojaExcel.Cells[1, 1, 2, 7].Merge = true;
                }

                hojaExcel.Cells[1, 1].Value = encabezadoSucursalReportes + "\nReporte de Maximos y Minimos";
                hojaExcel.Cells[1, 1].Style.WrapText = true;
                hojaExcel.Cells[1, 1].Style.Font.Bold = true;
                hojaExcel.Cells[1, 1].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                hojaExcel.Cells[1, 1].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;

                //Cargamos los datos de la tabla, en base a la celda en donde empezar a escribir
                hojaExcel.Cells["A3"].LoadFromDataTable(dt, true);

                hojaExcel.View.FreezePanes(4, 1);

                using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[3, 1, 3, columnas])
                {
                    r.Style.Font.Bold = true;
                    r.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                }

                if (!periodo.Equals("maxMin"))
                {
                    using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[3, 7, (registros + 3), 7])
                    {
                        r.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                    }

                    using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[3, 2, (registros + 3), 2])
                    {
                        r.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                    }

                    using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[4, 3, (registros + 3), 3])
                    {
                        r.Style.Numberformat.Format = "$#,##0.00";
                    }

                    using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[4, 4, (registros + 3), 4])
                    {
                        r.Style.Numberformat.Format = "#,##0.00";
                    }

                    using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[4, 5, (registros + 3), 6])
                    {
                        r.Style.Numberformat.Format = "0.00%";
                    }

                    // The total sits two rows below the data, leaving one blank row. With 20 rows
                    // the data fills rows 4 to 23 and C25 holds SUM(C4:C23).
                    hojaExcel.Cells["C" + (registros + 5).ToString()].Formula = "SUM(C4:C" + (registros + 3).ToString() + ")";
                    hojaExcel.Cells["C" + (registros + 5).ToString()].Style.Numberformat.Format = "$#,##0.00";
                    hojaExcel.Cells["C" + (registros + 5).ToString()].Style.Font.Bold = true;
                }

                using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[1, 1, (registros + 3), columnas])
                {
                    r.AutoFitColumns();
                }

                // save our new workbook in the output directory and we are done!             
                paqueteExcel.SaveAs(nuevoArchivo);
            }
        }

        /// <summary>
        /// Plain dump with headers in row 1, which is frozen and bolded, and data from row 2.
        /// periodo has no effect on the output.
        /// </summary>
        public static void ExportarAExcel(DataTable dt, String nombre, String periodo)
        {
            int columnas = dt.Columns.Count;
            int registros = dt.Rows.Count;

            //Si el arch¡ivo ya existe, se borra y se vuelve a crear.
            FileInfo nuevoArchivo = new FileInfo(nombre);
            if (nuevoArchivo.Exists)
            {
                nuevoArchivo.Delete();
                nuevoArchivo = new FileInfo(nombre);
            }

            using (OfficeOpenXml.ExcelPackage paqueteExcel = new OfficeOpenXml.ExcelPackage())
            {
                //Crear una hoja
                OfficeOpenXml.ExcelWorksheet hojaExcel = paqueteExcel.Workbook.Worksheets.Add("Productos");

                //Cargamos los datos de la tabla, en base a la celda en donde empezar a escribir
                hojaExcel.Cells["A1"].LoadFromDataTable(dt, true);

                hojaExcel.View.FreezePanes(2, 1);

                using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[1, 1, 1, columnas])
                {
                    r.Style.Font.Bold = true;
                    r.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                }

                using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[1, 1, (registros + 1), columnas])
                {
                    r.AutoFitColumns();
                }

                // save our new workbook in the output directory and we are done!             
                paqueteExcel.SaveAs(nuevoArchivo);
            }
        }


        /// <summary>
        /// Count sheet for filling in by hand: a branch title, a blank date line, the periodo text
        /// in row 4 and the table from row 5. Column F gets a formula for each data row.
        /// </summary>
        public static void ExportarAExcelFormatoConteo(DataTable dt, String nombre, String periodo)
        {
            int columnas = dt.Columns.Count;
            int registros = dt.Rows.Count;

            //Si el arch¡ivo ya existe, se borra y se vuelve a crear.
            FileInfo nuevoArchivo = new FileInfo(nombre);
            if (nuevoArchivo.Exists)
            {
                nuevoArchivo.Delete();
                nuevoArchivo = new FileInfo(nombre);
            }

            using (OfficeOpenXml.ExcelPackage paqueteExcel = new OfficeOpenXml.ExcelPackage())
            {
                //Crear una hoja
                OfficeOpenXml.ExcelWorksheet hojaExcel = paqueteExcel.Workbook.Worksheets.Add("Productos");

                hojaExcel.Cells[1, 1, 1, 8].Merge = true;
                hojaExcel.Cells[1, 1].Value = encabezadoSucursalReportes;
                hojaExcel.Cells[1, 1].Style.Font.Bold = true;
                hojaExcel.Cells[1, 1].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;

                hojaExcel.Cells[3, 7].Value = "Fecha";
                hojaExcel.Cells[3, 7].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Right;
                hojaExcel.Cells[3, 8].Value = "___________";
                hojaExcel.Cells[3, 8].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;

                hojaExcel.Cells[4, 1, 4, 8].Merge = true;
                hojaExcel.Cells[4, 1].Value = periodo;
                hojaExcel.Cells[4, 1].Style.Font.Bold = true;
                hojaExcel.Cells[4, 1].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;

                //Cargamos los datos de la tabla, en base a la celda en donde empezar a escribir
                hojaExcel.Cells["A5"].LoadFromDataTable(dt, true);

                for (int i = 6; i <= (registros + 5); i++)
                {
                    // F holds D minus C, with a blank cell counting as 0 and VALUE turning text
                    // digits into numbers. With C6 blank and D6 "12", F6 shows 12.
                    hojaExcel.Cells["F" + i.ToString()].Formula = string.Format("value(if(len(D{0})=0,0,D{0}))-value(if(len(C{0})=0,0,C{0}))", i.ToString());
                }

                using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[5, 1, 5, columnas])
                {
                    r.Style.Font.Bold = true;
                    r.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                }


                //autoajustamos el ancho,
                //hay un bug conocido con autofit row hight después de usar esto..así que ojo
                using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[5, 1, (registros + 5), columnas])
                {
                    r.AutoFitColumns();

                    r.Style.Border.Top.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                    r.Style.Border.Left.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                    r.Style.Border.Right.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                    r.Style.Border.Bottom.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                }

                // save our new workbook in the output directory and we are done!             
                paqueteExcel.SaveAs(nuevoArchivo);
            }
        }

        /// <summary>
        /// The file name gets the current date in year-month-day form appended before the
        /// extension.
        /// </summary>
        public static void exportarExcelPrecios(DataTable dt, String nombreArchivo, String periodo)
        {
            //Exportar a excel
            SaveFileDialog Guardar = new SaveFileDialog();
            Guardar.Filter = "Archivos de Excel (*.xlsx)|*.xlsx";
            Guardar.RestoreDirectory = true;
            Guardar.FileName = nombreArchivo + DateTime.Now.ToString("yyyy-MM-dd") + ".xlsx";
            Guardar.Title = "Guardar Listado de Productos";

            if (Guardar.ShowDialog() == DialogResult.OK)
            {
                ExportarAExcelPrecios(dt, Guardar.FileName, periodo);
                abrirArchivo(Guardar.FileName);
            }
        }

        public static void ExportarAExcelPrecios(DataTable dt, String nombre, String periodo)
        {
            int columnas = dt.Columns.Count;
            int registros = dt.Rows.Count;

            //Si el arch¡ivo ya existe, se borra y se vuelve a crear.
            FileInfo nuevoArchivo = new FileInfo(nombre);
            if (nuevoArchivo.Exists)
            {
                nuevoArchivo.Delete();
                nuevoArchivo = new FileInfo(nombre);
            }

            using (OfficeOpenXml.ExcelPackage paqueteExcel = new OfficeOpenXml.ExcelPackage())
            {
                //Crear una hoja
                OfficeOpenXml.ExcelWorksheet hojaExcel = paqueteExcel.Workbook.Worksheets.Add("Productos");

                //Cargamos los datos de la tabla, en base a la celda en donde empezar a escribir
                hojaExcel.Cells["A1"].LoadFromDataTable(dt, true);

                for (int i = 2; i <= (registros + 1); i++)
                {
                    hojaExcel.Cells["K" + i.ToString()].Formula = "IF(D" + i.ToString() + "=I" + i.ToString() + ",0,1)";
                    hojaExcel.Cells["L" + i.ToString()].Formula = "IF(E" + i.ToString() + "=J" + i.ToString() + ",0,1)";
                }

                using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[1, 1, 1, columnas])
                {
                    r.Style.Font.Bold = true;
                    r.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                }

                //autoajustamos el ancho,
                //hay un bug conocido con autofit row hight después de usar esto..así que ojo
                using (OfficeOpenXml.ExcelRange r = hojaExcel.Cells[1, 1, (registros + 1), columnas])
                {
                    r.AutoFitColumns();
                }

                //Ocultamos columnas adicionales
                hojaExcel.Column(9).Hidden = true;
                hojaExcel.Column(10).Hidden = true;
                hojaExcel.Column(11).Hidden = true;
                hojaExcel.Column(12).Hidden = true;

                // save our new workbook in the output directory and we are done!             
                paqueteExcel.SaveAs(nuevoArchivo);
            }
        }

        /// <summary>
        /// Subtracts each grid row's quantity (cell 1) from the stock of the product whose internal
        /// code is in cell 0, in this branch. Every row must have values in both cells and a
        /// product that exists, because Rows[0] throws when the lookup returns nothing.
        /// </summary>
        public static void descargarInventario(DataGridView productos)
        {
            string consulta   = "";
            string condicion  = null;
            string referencia = null;

            foreach (DataGridViewRow row in productos.Rows)
            {
                oQuery.Limpiar();
                // Backslashes and single quotes are doubled so the code stays one string literal
                // inside the query.
                oQuery.EjecutarSelect("select productoReferencia from productos where codigoInterno='" + row.Cells[0].Value.ToString().Replace("\\", "\\\\").Replace("'", "''") + "' and idSucursal=" + ConfigurationManager.AppSettings["sucursal"].ToString() + ";");
                referencia = oQuery.Resultado.Rows[0]["productoReferencia"].ToString();
                condicion = " where idProducto=" + referencia + " and idSucursal=" + ConfigurationManager.AppSettings["sucursal"].ToString() + "; ";
                // The updates are only collected here. They run later as one batch, and each
                // statement ends with ";" so the texts can be joined.
                consulta += "update productos set existencia=existencia-'" + row.Cells[1].Value.ToString().Replace("\\", "\\\\").Replace("'", "''") + "'" + condicion;  
            }

            // The wait cursor covers only the batch execution, not the per-row lookups above. An
            // empty grid sends an empty query.
            Cursor.Current = Cursors.WaitCursor;
            oQuery.Limpiar();
            oQuery.EjecutarSelect(consulta);
            Cursor.Current = Cursors.Default;        
        }

        /// <summary>
        /// Returns whether the order ends up marked as a "frente". If it is not marked yet, it is
        /// marked directly. If it already is, a supervisor must authorise (type 1): with approval,
        /// marcarFrentePedido applies esFrente; on denial it returns true and nothing changes.
        /// </summary>
        public static bool crearFrentePedido(int idPedido, int esFrente)
        {
            oQuery.Limpiar();
            oQuery.EjecutarSelect(String.Format("select esFrente from pedidos where idPedido='{0}' and idSucursal='{1}';", idPedido, ConfigurationManager.AppSettings["sucursal"].ToString()));

            // Boolean.Parse accepts only "true" or "false" text, so esFrente has to come back as a
            // boolean. A "0" or "1" string would throw FormatException.
            if (!Boolean.Parse(oQuery.Resultado.Rows[0]["esFrente"].ToString().ToLower()))
                return marcarFrentePedido(idPedido, esFrente);

            int idUsuarioAutorizacion = 0;
            string motivoAutorizacion = "";

            return (autorizar(ref idUsuarioAutorizacion, ref motivoAutorizacion, 1) ? marcarFrentePedido(idPedido, esFrente) : true);
        }

        /// <summary>
        /// Returns true only when esFrente is 1. The EjecutarSelect result code is not checked, so
        /// only an exception takes the failure branch.
        /// </summary>
        public static bool marcarFrentePedido(int idPedido, int esFrente)
        {
            try
            {
                oQuery.Limpiar();
                oQuery.EjecutarSelect(String.Format("update pedidos set esFrente='{0}' where idPedido='{1}' and idSucursal='{2}';", esFrente, idPedido, ConfigurationManager.AppSettings["sucursal"].ToString()));
                return (esFrente == 1 ? true : false);
            }
            catch
            {
                // The order number is padded to six digits in the message, so 42 shows as 000042.
                MessageBox.Show("No se pudo completar la operacion para marcar/desmarcar al Pedido/Crédito " + idPedido.ToString("000000") + " como Frente", "Frentes");
                return false;
            }
        }

        /// <summary>
        /// The authentication form fills the two ref values. The call counts as authorised only
        /// when the form returns Exito.
        /// </summary>
        public static bool autorizar(ref int idUsuarioAutorizacion, ref string motivoAutorizacion, int tipo)
        {
            Formularios.frmAuntenticar frmSupervisor = new Formularios.frmAuntenticar();
            int result = frmSupervisor.Inicializar(ref idUsuarioAutorizacion, ref motivoAutorizacion, tipo);

            return (result == Exito ? true : false);
        }

        /// <summary>
        /// Any exception is turned into false, so a failure to read the parameter behaves as if it
        /// were switched off.
        /// </summary>
        public static bool estatusParametro(Int32 parametro)
        {
            try
            {
                return Clases.Seguridad.obtenerEstatusParametro(parametro);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// An empty message table is treated the same as a failed connection: the connection
        /// settings form opens, and the result is false even after a successful reconfiguration,
        /// because a restart is required. A duplicate codigo makes Dictionary.Add throw.
        /// </summary>
        public static bool cargarMensajes()
        {
            oQuery.Limpiar();
            if (oQuery.EjecutarSelect("select codigo,descripcion from mensajesGenerales;") != 0 || oQuery.Registros == 0)
            {
                MessageBox.Show("No se pudo conectar con la Base de datos.\nFavor de introducir los datos del servidor.", "Acceso");
                Formularios.frmConfiguraConexion oConfigurar = new Formularios.frmConfiguraConexion();
                int resultado = oConfigurar.inicializar();
                oConfigurar.Dispose();
                if (resultado == Exito)
                {
                    MessageBox.Show("La configuración se actualizó correctamente.\nFavor de reiniciar la Aplicación", "Acceso");
                }
                return false;
            }
            else
            {
                mensajesGlobales.Clear();
                foreach (DataRow row in oQuery.Resultado.Rows)
                {
                    mensajesGlobales.Add(row["codigo"].ToString(), row["descripcion"].ToString());
                }
                return true;
            }
        }

        /// <summary>
        /// Rows are matched on machine name only, not branch. Two rows with the same type for this
        /// machine would make Add throw. On failure or no rows the cache is left empty and false is
        /// returned.
        /// </summary>
        public static bool cargarImpresoras()
        {
            listaImpresoras.Clear();
            oQuery.Limpiar();
            if (oQuery.EjecutarSelect("select tipoImpresora,nombreImpresora from configuracionImpresoras where nombreEquipo='" + Environment.MachineName + "';") != 0 || oQuery.Registros == 0)
            {
                listaImpresoras.Clear();
                return false;
            }
            else
            {
                foreach (DataRow row in oQuery.Resultado.Rows)
                {
                    listaImpresoras.Add(row["tipoImpresora"].ToString(), row["nombreImpresora"].ToString());
                }
                return true;
            }
        }

        /// <summary>
        /// The branch comes from the "sucursal" app setting. The dictionary is cleared first, so a
        /// failed load leaves it empty. A second matching row would try to add the same seven keys
        /// again and throw.
        /// </summary>
        public static void cargarMensajesConfiguracion()
        {
            listaMensajesConfiguracion.Clear();
            oQuery.Limpiar();
            if (oQuery.EjecutarSelect(String.Format("select tituloEmpresa,subTituloEmpresa,direccionEmpresa,municipioEmpresa,rfcEmpresa,propietario,telefono from sucursal where idSucursal='{0}';", ConfigurationManager.AppSettings["sucursal"].ToString())) != 0 || oQuery.Registros == 0)
            {
                MessageBox.Show("No se pudo cargar el catalogo de mensajes de configuración de las remisiones. Favor de Validar", "Configuración de Mensajes");
                return;
            }
            else
            {
                foreach (DataRow row in oQuery.Resultado.Rows)
                {
                    listaMensajesConfiguracion.Add("tituloEmpresa", row["tituloEmpresa"].ToString());
                    listaMensajesConfiguracion.Add("subTituloEmpresa", row["subTituloEmpresa"].ToString());
                    listaMensajesConfiguracion.Add("direccion", row["direccionEmpresa"].ToString());
                    listaMensajesConfiguracion.Add("municipio", row["municipioEmpresa"].ToString());
                    listaMensajesConfiguracion.Add("rfc", row["rfcEmpresa"].ToString());
                    listaMensajesConfiguracion.Add("propietario", row["propietario"].ToString());
                    listaMensajesConfiguracion.Add("telefono", row["telefono"].ToString());
                }
            }
        }

        /// <summary>
        /// Doubles every backslash in the name through temporary markers before saving.
        /// "\\SERVER\Printer" is stored as "\\\\SERVER\\Printer", which reads back as the original
        /// inside the SQL string literal. The cache keeps the original, unescaped name.
        /// </summary>
        public static void establecerImpresora(string tipoImpresora, string nombreImpresora)
        {
            string nombreImpresoraOriginal = nombreImpresora;
            //Doble backslash
            nombreImpresora = nombreImpresora.Replace("\\\\", "##");
            //Backslash individual
            nombreImpresora = nombreImpresora.Replace("\\", "#");
            //Recorrer el doble backslash a cuadriple
            nombreImpresora = nombreImpresora.Replace("##", "\\\\\\\\");
            //Recorrer el backslash individual a doble
            nombreImpresora = nombreImpresora.Replace("#", "\\\\");

            oQuery.Limpiar();
            // Upsert on machine, type and branch: a failed select takes the insert path, the same
            // as an empty result.
            if (oQuery.EjecutarSelect(String.Format("select tipoImpresora,nombreImpresora from configuracionImpresoras where nombreEquipo='{0}' and tipoImpresora='{1}' and idSucursal='{2}';", Environment.MachineName, tipoImpresora, ConfigurationManager.AppSettings["sucursal"].ToString())) != 0 || oQuery.Registros == 0)
            {
                oQuery.Limpiar();
                oQuery.EjecutarSelect(String.Format("insert into configuracionImpresoras (nombreImpresora,nombreEquipo,tipoImpresora,idSucursal)values('{0}','{1}','{2}','{3}');", nombreImpresora, Environment.MachineName, tipoImpresora, ConfigurationManager.AppSettings["sucursal"].ToString()));
            }
            else
            {
                oQuery.Limpiar();
                oQuery.EjecutarSelect(String.Format("update configuracionImpresoras set nombreImpresora='{0}' where nombreEquipo='{1}' and tipoImpresora='{2}' and idSucursal='{3}';", nombreImpresora, Environment.MachineName, tipoImpresora, ConfigurationManager.AppSettings["sucursal"].ToString()));
            }

            // Removing and re-adding replaces the cached name, so a later
            // registrarInformacionPedido sees the new printer.
            if (listaImpresoras.ContainsKey(tipoImpresora))
            {
                listaImpresoras.Remove(tipoImpresora);
                listaImpresoras.Add(tipoImpresora, nombreImpresoraOriginal);
            }
            else
            {
                listaImpresoras.Add(tipoImpresora, nombreImpresoraOriginal);
            }
        }

        /// <summary>
        /// Unknown codes and an empty cache both produce an empty string rather than an exception.
        /// </summary>
        public static String mensaje(String codigoMensaje)
        {
            if (mensajesGlobales.Count > 0 && mensajesGlobales.ContainsKey(codigoMensaje))
            {
                return mensajesGlobales[codigoMensaje];
            }
            return "";
        }

        /// <summary>
        /// Integer division centres within the parent's client area: a 200-wide control in an
        /// 801-wide parent lands at x = 400 − 100 = 300. The control must already have a parent.
        /// </summary>
        public static void centrarControl(Control control)
        {
            control.Location = new System.Drawing.Point((control.Parent.ClientSize.Width / 2) - (control.Width / 2), (control.Parent.ClientSize.Height / 2) - (control.Height / 2));
            control.Refresh();
        }

        /// <summary>
        /// The integer value of each member is the key that cambiarColor looks up in
        /// colorElementos.
        /// </summary>
        public enum ColorElemento
        {
            PANEL_PRINCIPAL = 0,
            PANEL_PEDIDOS = 1,
            PANEL_BANNER = 2,
            PANEL_LOGO = 3,
            FONDO_BANNER_PRIMARIO = 4,
            FONDO_BANNER_SECUNDARIO = 5,
            PANEL_TICKETS = 6
        }

        /// <summary>
        /// Saves the count sheet without opening it afterwards.
        /// </summary>
        public static void ObtenerFormatoConteo(DataTable dt, String nombreArchivo, String periodo)
        {
            //Exportar a excel
            SaveFileDialog Guardar = new SaveFileDialog();
            Guardar.Filter = "Archivos de Excel (*.xlsx)|*.xlsx";
            Guardar.RestoreDirectory = true;
            Guardar.FileName = nombreArchivo + ".xlsx";
            Guardar.Title = "Guardar Listado de Productos";

            if (Guardar.ShowDialog() == DialogResult.OK)
            {
                ExportarAExcelFormatoConteo(dt, Guardar.FileName, periodo);
            }
        }

        /// <summary>
        /// Whitespace-only text counts as empty. The salmon background set here stays until
        /// something else resets it.
        /// </summary>
        public static bool validarCampoVacio(TextBox control)
        {
            if (control.Text.Trim().Length == 0)
            {
                control.BackColor = System.Drawing.Color.Salmon;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only the last text box passed to establecerMensaje is remembered. ocultarMensaje turns
        /// it white again and does not clear the reference.
        /// </summary>
        private static TextBox controlFoco;

        public static void establecerMensaje(Label control, String mensaje, TextBox foco)
        {
            controlFoco = foco;
            control.Text = mensaje;
            control.Visible = true;
            foco.BackColor = System.Drawing.Color.Salmon;
            foco.Focus();
            foco.SelectAll();
        }

        /// <summary>
        /// Only the row's default background changes here.
        /// </summary>
        public static void establecerMensaje(Label control, String mensaje, DataGridViewRow fila)
        {
            fila.DefaultCellStyle.BackColor = System.Drawing.Color.Salmon;
        }

        public static void establecerMensaje(Label control, String mensaje)
        {
            control.Text = mensaje;
            control.Visible = true;
        }

        public static void establecerMensaje(Label control, String mensaje, System.Drawing.Color color)
        {
            control.Text = mensaje;
            control.Visible = true;
            control.BackColor = color;
        }

        /// <summary>
        /// Sets the label background back to salmon, so a later two-argument establecerMensaje
        /// shows on salmon. Any exception during the reset is ignored.
        /// </summary>
        public static void ocultarMensaje(Label control)
        {
            try
            {
                control.Text = "";
                control.Visible = false;
                control.BackColor = System.Drawing.Color.Salmon;
                if (controlFoco != null)
                {
                    controlFoco.BackColor = System.Drawing.Color.White;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Prefix by note type (1 "R-", 2 "C-", 4 "N-"; 3 and any other value get none) followed by
        /// the number padded to six digits: type 2 with "57" gives "C-000057". Non-numeric text
        /// throws FormatException, and numbers longer than six digits are kept whole.
        /// </summary>
        public static String tipoNota(int tipoNota, string numeroPedido)
        {
            String pedido = "";
            switch (tipoNota)
            {
                case 1: pedido = "R-"; break;
                case 2: pedido = "C-"; break;
                case 4: pedido = "N-"; break;
                default: pedido = ""; break;
            }
            return pedido + int.Parse(numeroPedido).ToString("000000");
        }

        /// <summary>
        /// Same mapping with word prefixes for document names: type 4 with "123" gives
        /// "NOTA_000123".
        /// </summary>
        public static String tipoNotaComprobante(int tipoNota, string numeroPedido)
        {
            String pedido = "";
            switch (tipoNota)
            {
                case 1: pedido = "PEDIDO_"; break;
                case 2: pedido = "CREDITO_"; break;
                case 4: pedido = "NOTA_"; break;
                default: pedido = ""; break;
            }
            return pedido + int.Parse(numeroPedido).ToString("000000");
        }

        /// <summary>
        /// The ticket number is used as given, without padding.
        /// </summary>
        public static String tipoTicketComprobante(String numeroTicket)
        {
            return String.Format("TICKET_{0}", numeroTicket);
        }

        /// <summary>
        /// Unlike the prefix versions, type 3 has a phrase here.
        /// </summary>
        public static String tipoNota(int tipoNota)
        {
            String pedido = "";
            switch (tipoNota)
            {
                case 1: pedido = "El Pedido"; break;
                case 2: pedido = "El Credito"; break;
                case 3: pedido = "El Mayoreo"; break;
                case 4: pedido = "La Nota Sin Envio"; break;
                default: pedido = ""; break;
            }
            return pedido;
        }

        /// <summary>
        /// A remission number is padded to six digits. Any other document becomes the current date
        /// as yyyyMMdd, followed by the static Sucursal in two digits and the number in five:
        /// branch 3 and "45" give the date + "03" + "00045". A branch above 99 widens the result.
        /// </summary>
        public static String numeroComprobante(string numeroDocumento, bool esRemision)
        {
            String documento = "";
            if (esRemision)
            {
                documento = int.Parse(numeroDocumento).ToString("000000");
            }
            else
            {
                documento = String.Format("{0:yyyyMMdd}{1:00}{2:00000}", DateTime.Now, Sucursal, int.Parse(numeroDocumento));
            }

            return documento;
        }

        /// <summary>
        /// Returns 1 when a print record already existed and its counter and date were updated, and
        /// 0 when a new record was inserted with a count of 1, this machine's name and the cached
        /// remission printer. A failed select also takes the insert path.
        /// </summary>
        public static int registrarInformacionPedido(Clases.Envio oEnvio)
        {
            String consulta = "";
            consulta = String.Format("select idPedido from informacionpedido where idPedido='{0}' and idSucursalOrigen='{1}' and idSucursalDestino='{2}';", oEnvio.idPedido, oEnvio.idSucursalOrigen, oEnvio.idSucursalDestino);
            oQuery.Limpiar();
            if (oQuery.EjecutarSelect(consulta) == Exito && oQuery.Registros > 0)
            {
                consulta = String.Format("update informacionpedido set numeroImpresion=numeroImpresion+1,fechaImpresion=now() where idPedido='{0}' and idSucursalOrigen='{1}' and idSucursalDestino='{2}';", oEnvio.idPedido, oEnvio.idSucursalOrigen, oEnvio.idSucursalDestino);
                oQuery.Limpiar();
                oQuery.EjecutarSelect(consulta);
                return 1;
            }
            // De lo contrario se agrega el nuevo registro.
            else
            {
                consulta = String.Format("insert into informacionpedido (idPedido,idSucursalOrigen,idSucursalDestino,fechaImpresion,numeroImpresion,maquina,impresora)values('{0}','{1}','{2}',now(),'{3}','{4}','{5}');", oEnvio.idPedido, oEnvio.idSucursalOrigen, oEnvio.idSucursalDestino, 1, Environment.MachineName, listaImpresoras["impresoraRemision"]);
                oQuery.Limpiar();
                oQuery.EjecutarSelect(consulta);
                return 0;
            }
        }

        public static bool correoValido(String correo)
        {
            return Regex.IsMatch(correo, @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Rebuilt on every Convertir call and used only there.
        /// </summary>
        private static Regex r;

        /// <summary>
        /// Indexed by digit, so entry 0 is empty and contributes nothing.
        /// </summary>
        private static String[] UNIDADES = { "", "un ", "dos ", "tres ", "cuatro ", "cinco ", "seis ", "siete ", "ocho ", "nueve " };
        /// <summary>
        /// Entries 0 to 9 cover 10 to 19, and entries 10 to 17 cover 20 to 90. A tens digit d
        /// therefore maps to index d + 8: 4 gives 12, "cuarenta ".
        /// </summary>
        private static String[] DECENAS = {"diez ", "once ", "doce ", "trece ", "catorce ", "quince ", "dieciseis ",
            "diecisiete ", "dieciocho ", "diecinueve", "veinte ", "treinta ", "cuarenta ",
            "cincuenta ", "sesenta ", "setenta ", "ochenta ", "noventa "};
        /// <summary>
        /// Indexed by the hundreds digit. Exactly 100 is handled separately in getCentenas.
        /// </summary>
        private static String[] CENTENAS = { "", "ciento ", "doscientos ", "trecientos ", "cuatrocientos ",
            "quinientos ", "seiscientos ", "setecientos ", "ochocientos ", "novecientos " };

        /// <summary>
        /// Spells an amount in Spanish with "pesos NN/100 M.N". '.' and ',' both work as the
        /// decimal mark, so the input must carry no group separators. "1234.5" becomes "un mil
        /// doscientos treinta y cuatro pesos 50/100 M.N", since a one-digit decimal is padded on
        /// the right. Text without a digit group followed by a comma returns null.
        /// </summary>
        public static string Convertir(string numero, bool mayusculas)
        {
            String literal = "";
            String parte_decimal;
            //Coloca valores en formato estandar
            numero = numero.Replace(".", ",");
            if (numero.IndexOf(",") == -1)
            {
                //Si no tiene parte decimal, se le agrega ,00     	
                numero = numero + ",00";
            }

            r = new Regex(@"\d{1,9},\d{1,2}");
            if (r.Matches(numero).Count > 0)
            {
                String[] T = numero.Split(',');
                // Only an integer part of exactly 1 takes the singular "peso".
                parte_decimal = (int.Parse(T[0]) == 1 ? "peso " : "pesos ") + T[1].PadRight(2, '0') + "/100 M.N";
                // Picks the helper by size. Each helper handles only its range and calls the
                // smaller ones for the lower digits.
                if (int.Parse(T[0]) == 0)
                {
                    literal = "cero ";
                }
                else if (int.Parse(T[0]) > 999999)
                {
                    literal = getMillones(T[0]);
                }
                else if (int.Parse(T[0]) > 999)
                {
                    literal = getMiles(T[0]);
                }
                else if (int.Parse(T[0]) > 99)
                {
                    literal = getCentenas(T[0]);
                }
                else if (int.Parse(T[0]) > 9)
                {
                    literal = getDecenas(T[0]);
                }
                else
                {
                    literal = getUnidades(T[0]);
                }
                if (mayusculas) return (literal + parte_decimal).ToUpper();
                else return (literal + parte_decimal);
            }
            literal = null;
            return literal;
        }

        /// <summary>
        /// Uses only the last character, so "02" and "2" both give "dos ", and "0" gives an empty
        /// string.
        /// </summary>
        private static String getUnidades(String numero)
        {// 1 - 9
            //si tuviera algún 0 antes se lo quita, ejemplo: 02 = 2
            String num = numero.Substring(numero.Length - 1);
            return UNIDADES[int.Parse(num)];
        }

        /// <summary>
        /// Expects at most two digits. Below 10 it falls back to units, 10 to 19 index DECENAS
        /// directly, and 20 and up join the tens word with "y " and the units word unless the units
        /// digit is 0: "34" gives "treinta y cuatro ".
        /// </summary>
        private static String getDecenas(String num)
        {
            int n = int.Parse(num);
            if (n < 10)
            {//para casos como -> 01 - 09
                return getUnidades(num);
            }
            else if (n > 19)
            {//para 20...99
                String u = getUnidades(num);
                if (u.Equals(""))
                { //para 20,30,40,50,60,70,80,90
                    return DECENAS[int.Parse(num.Substring(0, 1)) + 8];
                }
                else return DECENAS[int.Parse(num.Substring(0, 1)) + 8] + "y " + u; //para 21-29,31-39...91-99
            }
            else return DECENAS[n - 10]; //para 10...19            
        }

        /// <summary>
        /// "205" gives "doscientos " plus getDecenas("05"), which is "cinco ". Values up to 99 are
        /// parsed again to drop leading zeros, so "045" becomes getDecenas("45") and "000" gives an
        /// empty string.
        /// </summary>
        private static String getCentenas(String num)
        {// 99 o 999
            if (int.Parse(num) > 99)
            {//es mayor de 99 ,ejemplo: 100...999                
                if (int.Parse(num) == 100)
                {//caso especial
                    return " cien ";
                }
                else return CENTENAS[int.Parse(num.Substring(0, 1))] + getDecenas(num.Substring(1));
            }
            else
            {//es menor de 100 ,ejemplo: 0...99 
                return getDecenas(int.Parse(num) + "");
            }
        }

        /// <summary>
        /// Splits off the last three digits. A zero thousands part, such as "000" inside a million,
        /// contributes nothing. Otherwise "1234" gives "un mil " + "doscientos treinta y cuatro ".
        /// </summary>
        private static String getMiles(String numero)
        {// 999 o 999999
            //Obtiene las centenas
            String c = numero.Substring(numero.Length - 3);
            //Obtiene los miles
            String m = numero.Substring(0, numero.Length - 3);
            String n = "";
            //Se comprueba que miles tenga valor entero
            if (int.Parse(m) > 0)
            {
                n = getCentenas(m);
                return n + "mil " + getCentenas(c);
            }
            else
            {
                return "" + getCentenas(c);
            }

        }

        /// <summary>
        /// The last six digits go to getMiles. A one-digit millions part takes the singular form
        /// ("1000000" gives "un millon "), and a longer one the plural ("12000000" gives "doce
        /// millones " with nothing after it).
        /// </summary>
        private static String getMillones(String numero)
        { //000 000 000           
            //Se obtiene los miles
            String miles = numero.Substring(numero.Length - 6);
            //Se obtiene los millones
            String millon = numero.Substring(0, numero.Length - 6);
            String n = "";
            if (millon.Length > 1)
            {
                n = getCentenas(millon) + "millones ";
            }
            else
            {
                n = getUnidades(millon) + "millon ";
            }
            return n + getMiles(miles);
        }

        /// <summary>
        /// Opens the first document form with the order's concepts and then frmGeneraFormatoCFDI
        /// with the order's client and the concepts converted to Facturacion.Conceptos. It returns
        /// Exito whatever the forms do.
        /// </summary>
        public static int AbrirVentanaGeneraFormatoFactura(Clases.Pedido oPedido, String serie, String tipoDocumento, bool esRemision, DateTime fechaDocumento)
        {
            Cursor.Current = Cursors.WaitCursor;
            Formularios.frmInformacionContPAQi oContPAQ = new Formularios.frmInformacionContPAQi();
            oContPAQ.inicializar(0, oPedido.lstConceptos, oPedido.idPedido, serie, tipoDocumento, esRemision, fechaDocumento);
            new Formularios.frmGeneraFormatoCFDI().inicializar(oPedido.idCliente, oPedido.lstConceptos.ConvertAll(c => new Facturacion.Conceptos(c)), oPedido.idPedido, serie, tipoDocumento, esRemision);
            Cursor.Current = Cursors.Default;

            return Exito;
        }

        /// <summary>
        /// Ticket version: passes client 0 and the ticket id in place of an order id.
        /// </summary>
        public static int AbrirVentanaGeneraFormatoFactura(Clases.Venta oVenta, String serie, String tipoDocumento, bool esRemision, DateTime fechaDocumento)
        {
            Cursor.Current = Cursors.WaitCursor;
            Formularios.frmInformacionContPAQi oContPAQ = new Formularios.frmInformacionContPAQi();
            oContPAQ.inicializar(0, oVenta.lstConceptos, oVenta.idTicket, serie, tipoDocumento, esRemision, fechaDocumento);
            new Formularios.frmGeneraFormatoCFDI().inicializar(0, oVenta.lstConceptos.ConvertAll(c => new Facturacion.Conceptos(c)), oVenta.idTicket, serie, tipoDocumento, esRemision);
            Cursor.Current = Cursors.Default;

            return Exito;
        }

        /// <summary>
        /// Status codes arrive as text. Anything other than "0" to "3" shows "-".
        /// </summary>
        public static String estatusPagoPedidoEnviado(String estatus)
        {
            String resultado;

            switch (estatus)
            {
                case "0":
                    resultado = "Por Cobrar";
                    break;
                case "1":
                    resultado = "Pago parcial";
                    break;
                case "2":
                    resultado = "Pagado";
                    break;
                case "3":
                    resultado = "Por Firma";
                    break;
                default:
                    resultado = "-";
                    break;
            }

            return resultado;
        }

        /// <summary>
        /// Returns the UUID attribute of the digital stamp inside the CFDI complement. The resolver
        /// is null, so no external resources are fetched while parsing. Both namespace URIs must
        /// match the document exactly. When the node is absent, SelectSingleNode returns null and
        /// reading Value throws.
        /// </summary>
        public static String obtenerValorXML(String xmlString, String atributoBuscal)
        {
            string atributoBuscado = string.Empty;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlString); //Usar para el origen de texto, en donde xmlString es la cadena en XML
            XmlNamespaceManager ns = new XmlNamespaceManager(xmlDoc.NameTable);
            ns.AddNamespace("cfdi", "http://www.sat.gob.mx/cfd/3");
            ns.AddNamespace("tfd", "http://www.sat.gob.mx/TimbreFiscalDigital");

            return xmlDoc.SelectSingleNode("/cfdi:Comprobante/cfdi:Complemento/tfd:TimbreFiscalDigital/@UUID", ns).Value;
        }

        /// <summary>
        /// Does nothing when the element has no stored color. A stored value that is not three
        /// comma-separated integers from 0 to 255 throws during parsing or in FromArgb.
        /// </summary>
        public static void cambiarColor(List<Control> controles,ColorElemento elemento)
        {
            if (colorElementos.ContainsKey(((int)elemento).ToString()))
            {
                String[] color = colorElementos[((int)elemento).ToString()].Split(',');
                System.Drawing.Color color2 = System.Drawing.Color.FromArgb(int.Parse(color[0]), int.Parse(color[1]), int.Parse(color[2]));
                foreach (Control c in controles)
                {
                    c.BackColor = color2;
                }
            }
        }

        /// <summary>
        /// Only visible columns are copied, named by header text, so two visible columns with the
        /// same header make Columns.Add throw. j counts visible columns, keeping each value lined
        /// up with its table column.
        /// </summary>
        public static DataTable GetDataTableFromDGV(DataGridView dgv)
        {
            var dt = new DataTable();
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                if (column.Visible)
                    dt.Columns.Add(column.HeaderText);
            }

            object[] cellValues = new object[dt.Columns.Count];
            foreach (DataGridViewRow row in dgv.Rows)
            {
                int j = 0;
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    if (dgv.Columns[i].Visible)
                        cellValues[j++] = row.Cells[i].Value;
                }
                dt.Rows.Add(cellValues);
            }

            return dt;
        }

        /// <summary>
        /// A new list is built on every call, holding the apostrophe and the acute accent.
        /// </summary>
        public static List<String> caracteresNoValidos()
        {
            return new List<String> { "'", "´" };
        }

        /// <summary>
        /// Swallows either character from caracteresNoValidos and lets every other key through.
        /// </summary>
        public static void validaCaracteresEspeciales(KeyPressEventArgs e)
        {
            if (caracteresNoValidos().Contains(e.KeyChar.ToString()))
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }

        //Escapa el texto para usarlo en un filtro de DataTable.Select (comillas y comodines)
        public static string escaparFiltro(string texto)
        {
            // "a'b" becomes "a''b" and "50%" becomes "50[%]", so the text matches literally inside
            // a quoted LIKE pattern.
            string resultado = "";
            foreach (char c in texto)
            {
                if (c == '\'')
                {
                    resultado += "''";
                }
                else if (c == '[' || c == ']' || c == '*' || c == '%')
                {
                    resultado += "[" + c + "]";
                }
                else
                {
                    resultado += c;
                }
            }
            return resultado;
        }

        /// <summary>
        /// Every exception is swallowed, so the caller cannot tell whether the transfer happened.
        /// Both directions use the employee image folder on the server and the local employee image
        /// folder.
        /// </summary>
        public static void procesarArchivoEnFTP(String nombreArchivo, TipoProcesoArchivoFtp tipoProceso)
        {
            /* Preparar el Servidor de FTP */
            try
            {
                //Cargar el archivo al FTP Server
                if (tipoProceso.Equals(TipoProcesoArchivoFtp.CARGAR))
                {
                    System.Net.FtpWebRequest requestString = (System.Net.FtpWebRequest)System.Net.FtpWebRequest.Create(SERVIDOR_FTP_IMAGENES_EMPLEADOS + nombreArchivo);

                    requestString.Credentials = new System.Net.NetworkCredential(SERVIDOR_FTP_USER, SERVIDOR_FTP_PASSWORD);
                    requestString.Method = System.Net.WebRequestMethods.Ftp.UploadFile;
                    requestString.UsePassive = true;
                    requestString.UseBinary = true;
                    requestString.KeepAlive = true;

                    // The whole local file is read into memory and then written to the request
                    // stream in one call.
                    System.IO.FileStream archivoCargar = System.IO.File.OpenRead(direccionImagenesEmpleadosLocal + nombreArchivo);

                    byte[] buffer = new byte[archivoCargar.Length];
                    archivoCargar.Read(buffer, 0, buffer.Length);

                    archivoCargar.Close();
                    System.IO.Stream requestStream = requestString.GetRequestStream();
                    requestStream.Write(buffer, 0, buffer.Length);
                    requestStream.Flush();
                    requestStream.Close();
                }
                else
                {
                    System.Net.FtpWebRequest requestString = (System.Net.FtpWebRequest)System.Net.WebRequest.Create(SERVIDOR_FTP_IMAGENES_EMPLEADOS + nombreArchivo);
                    requestString.Method = System.Net.WebRequestMethods.Ftp.DownloadFile;

                    requestString.Credentials = new System.Net.NetworkCredential(SERVIDOR_FTP_USER, SERVIDOR_FTP_PASSWORD);

                    requestString.UseBinary = true;

                    // GetResponse runs before the local file is opened, so a failed request leaves
                    // any existing local copy untouched. After that, FileMode.Create overwrites
                    // the file in 100 KB chunks until Read returns 0.
                    using (System.Net.FtpWebResponse responseString = (System.Net.FtpWebResponse)requestString.GetResponse())
                    {
                        using (System.IO.Stream archivoResponse = responseString.GetResponseStream())
                        {
                            using (System.IO.FileStream archivoDescargado = new System.IO.FileStream(direccionImagenesEmpleadosLocal + nombreArchivo, FileMode.Create))
                            {
                                byte[] buffer = new byte[102400];
                                int len = 0;

                                do
                                {
                                    len = archivoResponse.Read(buffer, 0, buffer.Length);
                                    archivoDescargado.Write(buffer, 0, len);
                                    archivoDescargado.Flush();
                                }
                                while (len != 0);
                                archivoDescargado.Flush();
                                archivoDescargado.Close();
                            }
                        }
                    }
                }
            }
            catch
            {
            }


        }

        /// <summary>
        /// Obtiene la última actualización del sistema corriendo en local.
        /// </summary>
        /// <returns>código de resultado; 0 si se obtuvo sin problemas, 1 de lo contrario.</returns>
        public static int obtenerArchivoSqlFtp(String nombreArchivo)
        {
            /* Preparar el Servidor de FTP */
            System.Net.FtpWebRequest requestString = (System.Net.FtpWebRequest)System.Net.FtpWebRequest.Create(SERVIDOR_FTP_ARCHIVOS_BD_SQL + nombreArchivo);
            // The request is created and answered before the try, so a failure at that point, such
            // as a missing file on the server, reaches the caller as an exception instead of
            // returning Error.
            requestString.Credentials = new System.Net.NetworkCredential(SERVIDOR_FTP_USER, SERVIDOR_FTP_PASSWORD);
            requestString.Method = System.Net.WebRequestMethods.Ftp.DownloadFile;
            System.Net.FtpWebResponse serverResponse = (System.Net.FtpWebResponse)requestString.GetResponse();
            System.IO.Stream streamResponse = null;
            System.IO.StreamReader streamReader = null;
            System.IO.StreamWriter nuevoArchivo = null;

            try
            {
                streamResponse = serverResponse.GetResponseStream();
                streamReader = new System.IO.StreamReader(streamResponse, System.Text.Encoding.UTF8);
                // The file is read as UTF-8 text in one piece and written to SERVIDOR_SISTEMA plus
                // the name, replacing any existing file because append is false.
                nuevoArchivo = new System.IO.StreamWriter(SERVIDOR_SISTEMA + nombreArchivo, false);
                nuevoArchivo.Write(streamReader.ReadToEnd());
            }
            catch
            {
                return Error;
            }
            finally
            {
                if (streamResponse != null) streamResponse.Close();
                if (streamReader != null) streamReader.Close();
                if (nuevoArchivo != null) nuevoArchivo.Close();
            }
            return Exito;
        }

        /// <summary>
        /// Lists active products, newest first by fechaAlta, with the date formatted as
        /// year-month-day under the fechaModificacion name. It exports only when rows come back and
        /// returns true either way.
        /// </summary>
        public static bool reporteProductosActualizados()
        {
            oQuery.Limpiar();
            if (oQuery.EjecutarSelect("select idProducto, codigoInterno, descripcion, precioVenta, precioCompra, DATE_FORMAT(fechaAlta,'%Y-%m-%d') as fechaModificacion from productos where estatus=1 order by fechaAlta desc") == Exito && oQuery.Registros > 0)
            {
                exportarExcel(oQuery.Resultado, "ReporteActualizaciones", "Periodo");
            }
            return true;
        }

        /// <summary>
        /// Here 1 is Lunes and 7 is Domingo. Names carry no accents, and any other number gives
        /// "DiaDesconocido".
        /// </summary>
        public static String diaDeLaSemanaCadenaPorNumeroDeDia(int numeroDia)
        {
            switch (numeroDia)
            {
                case 1:
                    return "Lunes";
                case 2:
                    return "Martes";
                case 3:
                    return "Miercoles";
                case 4:
                    return "Jueves";
                case 5:
                    return "Viernes";
                case 6:
                    return "Sabado";
                case 7:
                    return "Domingo";
                default:
                    return "DiaDesconocido";
            }
        }

        /// <summary>
        /// Numbering starts with Sunday as 1, unlike diaDeLaSemanaCadenaPorNumeroDeDia, where 1 is
        /// Lunes. Passing Monday's 2 to that method would give "Martes".
        /// </summary>
        public static int diaDeLaSemanaNumero(DayOfWeek diaSemana)
        {
            switch (diaSemana)
            {
                case DayOfWeek.Monday:
                    return 2;
                case DayOfWeek.Tuesday:
                    return 3;
                case DayOfWeek.Wednesday:
                    return 4;
                case DayOfWeek.Thursday:
                    return 5;
                case DayOfWeek.Friday:
                    return 6;
                case DayOfWeek.Saturday:
                    return 7;
                case DayOfWeek.Sunday:
                    return 1;
                default:
                    return -1;
            }
        }
    }
}
