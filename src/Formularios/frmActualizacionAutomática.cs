/*
 * Runs a two-phase sync between this branch and others, started by the button or by the timer, on
 * a background delegate so the form stays responsive. First it fetches pending local movements and
 * passes each one to ActualizacionAutomatica.migrarMovimientos, then updates that movement's
 * status. Next it fetches pending changes through obtenerCambiosSucursales, rewrites each stored
 * SQL text with local ids, folios and providers, runs it locally, records it on the host, and
 * writes every outcome to the bitacora. All steps share one ActualizacionAutomatica instance, so
 * its fields and opcion code must be assigned before the call that reads them. seEstaProcesando
 * stops a second run from overlapping an active one, and procesoCancelado lets the cancel button
 * or Escape stop the loops between rows.
 */
using System;
using System.Linq;
using System.Configuration;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios {
    public partial class frmActualizacionAutomática : Form {
        /// <summary>
        /// Query used to load productosProveedoresFijos at the start of obtenerCambios; Limpiar is
        /// called before each reuse.
        /// </summary>
        Clases.Query oQuery = new Clases.Query();
        QueryInternet oQueryInternet = new QueryInternet();
        /// <summary>
        /// Single shared instance for both phases: each call reads whatever idAccion, accion,
        /// accionInsertar, estatus, tipo and opcion were last assigned, so every row overwrites all
        /// of them before calling.
        /// </summary>
        ActualizacionAutomatica oActualizacionAutomatica = new ActualizacionAutomatica();
        /// <summary>
        /// Result table filled by reference in both phases; it is set to null before each fetch and
        /// again after its loop, so it holds rows only while a phase runs.
        /// </summary>
        DataTable resultadosClonados = new DataTable();
        /// <summary>
        /// Holds the delegate started with BeginInvoke and its IAsyncResult, and routes control
        /// changes made from the background thread.
        /// </summary>
        Delegados delegados = new Delegados();
        /// <summary>
        /// Outcome records for the current obtenerCambios run; cleared at its start, filled once
        /// per row, and written to the bitacora after the loop.
        /// </summary>
        List<Acciones> listaAcciones = new List<Acciones>();
        /// <summary>
        /// Maps codigoInterno to the fixed provider id for this branch; when a product update names
        /// a provider, this value replaces the looked-up one.
        /// </summary>
        Dictionary<string, string> productosProveedoresFijos = new Dictionary<string, string>();
        /// <summary>
        /// Set to true by the cancel button or Escape; each row loop checks it at the top of an
        /// iteration, so the row being processed finishes before the loop stops.
        /// </summary>
        bool procesoCancelado;
        /// <summary>
        /// True from the moment buscarCambios starts a run until that run ends, so timer ticks or
        /// clicks during a run do nothing.
        /// </summary>
        bool seEstaProcesando;

        public Modulos.interfaceTimers Opener { get; set; }

        /// <summary>
        /// The form and btnObtenerCambios get the PANEL_TICKETS color from Globales.cambiarColor
        /// after the designer builds the controls.
        /// </summary>
        public frmActualizacionAutomática() {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this, btnObtenerCambios }, Globales.ColorElemento.PANEL_TICKETS);
        }

        /// <summary>
        /// Manual start; buscarCambios is the same entry point the timer uses, so the overlap guard
        /// applies to both.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            buscarCambios();
        }

        /// <summary>
        /// Starts procesaCambios asynchronously and returns at once; the anonymous callback
        /// restores the buttons and label when the background work ends.
        /// </summary>
        private void buscarCambios() {
            if (!seEstaProcesando) {         //    ****  Verifica que no se este ejecutando nada 
                // These UI changes run on the calling (UI) thread before the background work
                // starts, so the start button is already disabled when the worker begins.
                lblMensaje.Visible = true;
                btnObtenerCambios.Enabled = false;
                btnCancelarProceso.Enabled = true;
                seEstaProcesando = true;
                // The delegate is stored on delegados so BeginInvoke can run procesaCambios on a
                // thread-pool thread.
                delegados.llamadaActualizacionAutomatica = new Modulos.Delegados.LlamadaActualizacionAutomatica(procesaCambios);    // Instanciar Delegado
                // The callback runs on the worker side once procesaCambios returns, even if it
                // returned early, so every control change in it goes through
                // delegados.modificarControles instead of touching the controls directly.
                delegados.asyncronaCambiosSucursales = delegados.llamadaActualizacionAutomatica.BeginInvoke(new AsyncCallback(delegate(IAsyncResult res) {
                    // Re-enables the start button and disables the cancel button, reversing the
                    // state set before the run began.
                    delegados.modificarControles(Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, "", null, btnObtenerCambios, null, true, null);
                    delegados.modificarControles(Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, "", null, btnCancelarProceso, null, false, null);
                    // After a cancel the flag is cleared so the next run starts fresh, and the
                    // label stays visible with the cancellation message; otherwise the label is
                    // hidden and its text cleared.
                    if (procesoCancelado) {
                        cancelarProceso(false);
                    } else {
                        delegados.modificarControles(Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, lblMensaje, null, false, null);
                        // An empty text clears the label; the color argument has no visible effect
                        // once the label is hidden.
                        cambiarMensaje("", Color.Green);
                    }
                    // procesaCambios skips its own reset when Globales.seActualizanPedidos is
                    // true, so clearing the flag here is what lets the next tick start a new run
                    // in that case.
                    if (seEstaProcesando) {
                        seEstaProcesando = false;
                    }
                    return;
                }), null);
            }

        }

        /// <summary>
        /// Background body of a run: if orders are being updated elsewhere it does nothing;
        /// otherwise it migrates outgoing movements, then applies incoming changes, and skips each
        /// phase if a cancel has already been requested.
        /// </summary>
        private void procesaCambios() {
            // Globales.seActualizanPedidos blocks the whole run; the callback in buscarCambios
            // still resets the buttons and the processing flag.
            if (!Globales.seActualizanPedidos) {
                // Clears any cancel left over from an earlier run before work starts.
                cancelarProceso(false);
                // Globales.seEstaMigrando stays true for the entire migration and change phase and
                // is cleared at the end, so other code can see that a sync is in progress.
                Globales.seEstaMigrando = true;
                Cursor.Current = Cursors.WaitCursor;
                delegados.modificarControles(Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, lblMensaje, null, true, null);
                // Migration runs first, so local movements are handled before any incoming changes
                // are applied in the same run.
                if (!procesoCancelado) { //---- Migra las acciones
                    cambiarMensaje("Buscando movimientos para migrar.", Color.Transparent);
                    migrarMovimientos();
                }
                // Checked again because a cancel pressed during migrarMovimientos also has to stop
                // the second phase.
                if (!procesoCancelado) { // ----- Obtiene los cambios
                    cambiarMensaje("Obteniendo cambios de sucursales.", Color.Transparent);
                    obtenerCambios();
                }
                // Clears the flag here as well as in the callback, so the guard is already
                // released when this method returns.
                seEstaProcesando = false;
                // Clears the shared log text the row loops built up.
                Globales.logMensajes = "";
                Cursor.Current = Cursors.WaitCursor;
                Globales.seEstaMigrando = false;
            }
        }

        /// <summary>
        /// KeyPreview is enabled on the form, so Escape reaches this handler even when a button has
        /// focus.
        /// </summary>
        private void frmActualizacionAutomática_KeyDown(object sender, KeyEventArgs e) {
            // Escape asks for confirmation; answering No leaves the form and any running process
            // untouched.
            if (e.KeyData == Keys.Escape) {
                if (MessageBox.Show(String.Format("Confirma que desea salir de la ventana de Actualización Automática"), this.Text, MessageBoxButtons.YesNo) == DialogResult.No) return;
                cancelarProceso(true);
                // The timer is stopped before closing so no further tick can start a run; a run
                // already in progress only sees the cancel flag.
                tmrActualizacionAutomatica.Enabled = false;
                this.Close();
            }
        }

        /// <summary>
        /// Sets the label text and back color through delegados because this is called from the
        /// background thread.
        /// </summary>
        private void cambiarMensaje(string texto, Color color) {
            delegados.modificarControles(Globales.OpcionesModificarControles.ASIGNAR_TEXTO, lblMensaje, color, texto);
        }

        /// <summary>
        /// Outgoing phase: fetches movements with opcion "0", passes each row to
        /// ActualizacionAutomatica.migrarMovimientos, and then saves the row's new status with
        /// opcion "1".
        /// </summary>
        private void migrarMovimientos() {
            // opcion selects which operation the shared object performs on its next call; "0" is
            // used for the fetch.
            oActualizacionAutomatica.opcion = "0";  // Obtener y enumerar los movimientos para actualizar
            resultadosClonados = null;
            int contador = 0;
            // A nonzero return from the fetch skips the whole phase, and resultadosClonados then
            // stays null.
            if (oActualizacionAutomatica.obtenerMovimientosMigrar(ref resultadosClonados) == 0) {

                // Each row is handled inside its own try, so an exception on one row (a bad
                // number, a failed call) is swallowed and the loop moves to the next row.
                foreach (DataRow r in resultadosClonados.Rows) {
                    try {
                        // A cancel stops the loop before the next row; rows already handled keep
                        // their new status.
                        if (procesoCancelado) {
                            cambiarMensaje("Proceso de Migracion Cancelado.", Color.Salmon);
                            break;
                        }
                        // Counter example: on the 7th of 120 rows the label shows "Migrando 00007
                        // de 00120 Movimientos", because both numbers use the "00000" format.
                        contador += 1;
                        cambiarMensaje(String.Format("Migrando {0} de {1} Movimientos", contador.ToString("00000"), resultadosClonados.Rows.Count.ToString("00000")), Color.Transparent);
                        Globales.logMensajes = "MIGRANDO: ";
                        // Copies every column of the row into the shared object; later calls read
                        // these fields, not the row itself.
                        oActualizacionAutomatica.idAccion = r["idAccion"].ToString();
                        // tipoAccion holds a number that is cast to the enum; text that is not a
                        // number makes int.Parse throw, and the row's catch skips that row.
                        oActualizacionAutomatica.tipoAccion = (ActualizacionAutomatica.TipoAccion)int.Parse(r["tipoAccion"].ToString());
                        oActualizacionAutomatica.accion = r["accion"].ToString();
                        oActualizacionAutomatica.accionInsertar = r["accionInsertar"].ToString();
                        oActualizacionAutomatica.idSucursal = r["idSucursal"].ToString();
                        oActualizacionAutomatica.fecha = r["fecha"].ToString();
                        oActualizacionAutomatica.migrar = r["migrar"].ToString();
                        oActualizacionAutomatica.maquina = r["maquina"].ToString();
                        // opcion "10" with estatus ESTATUS_MIGRADO and tipo TIPO_RECIBIDO are the
                        // values migrarMovimientos reads for this row.
                        oActualizacionAutomatica.opcion = "10";
                        oActualizacionAutomatica.estatus = ActualizacionAutomatica.EstatusAccion.ESTATUS_MIGRADO;
                        oActualizacionAutomatica.tipo = ActualizacionAutomatica.Tipo.TIPO_RECIBIDO;
                        oActualizacionAutomatica.identificador = r["identificador"].ToString();
                        Globales.logMensajes += " " + oActualizacionAutomatica.idAccion;
                        // Return codes as commented below: 0 success, 1 error, 2 no branches, 3
                        // connection failed; only 1 changes the status, so codes 2 and 3 are saved
                        // as ESTATUS_MIGRADO.
                        switch (oActualizacionAutomatica.migrarMovimientos()) {
                            case 0:
                                // On success an employee-image action also uploads its file
                                // (CARGAR) to FTP.
                                if (oActualizacionAutomatica.tipoAccion.Equals(ActualizacionAutomatica.TipoAccion.ACCION_ACTUALIZAR_IMAGEN_EMPLEADO)) {
                                    Globales.procesarArchivoEnFTP(oActualizacionAutomatica.accion.Substring(oActualizacionAutomatica.accion.IndexOf("/*") + 2, oActualizacionAutomatica.accion.IndexOf("*/") - oActualizacionAutomatica.accion.IndexOf("/*") - 2), Globales.TipoProcesoArchivoFtp.CARGAR);
                                }
                                break;
                            case 1: // Ocurrió un error
                                // Only an error result overrides the migrated status set before
                                // the call, so cambiarEstatusActualizacion saves ESTATUS_ERROR for
                                // this row.
                                oActualizacionAutomatica.estatus = ActualizacionAutomatica.EstatusAccion.ESTATUS_ERROR;
                                break;
                            case 2: // No encontró sucursales
                                break;
                            case 3: // Conexión fallida
                                break;
                        }
                        // opcion "1" is the status update; accion is overwritten with the log
                        // text, so the action's original SQL is no longer in the shared object
                        // after this point.
                        oActualizacionAutomatica.opcion = "1";
                        // The log text is "MIGRANDO: " plus a space and the idAccion, for example
                        // "MIGRANDO:  45", and it is stored with the status.
                        oActualizacionAutomatica.accion = Globales.logMensajes;
                        // The status update's result is not checked; a failure here is not shown
                        // anywhere.
                        if (oActualizacionAutomatica.cambiarEstatusActualizacion() == 0) { };
                    } catch (Exception) { }
                }
                // Released after the loop so the table is not kept until the next fetch.
                resultadosClonados = null;
            }
        }

        /// <summary>
        /// The size is set on load, overriding the designer's ClientSize, and the timer starts with
        /// the form.
        /// </summary>
        private void frmActualizacionAutomática_Load(object sender, EventArgs e) {
            this.Size = new System.Drawing.Size(370, 170);
            // With the designer interval of 300000 ms, a tick calls buscarCambios every five
            // minutes while the form is open; the guard skips ticks that arrive during a run.
            tmrActualizacionAutomatica.Enabled = true;
        }

        /// <summary>
        /// Runs obtenerCambios synchronously on the UI thread with a wait cursor, without the
        /// overlap guard or the cancel button state that buscarCambios sets.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            obtenerCambios();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Resolves a provider's nemonico to its idProveedor, returning -1 when the select fails or
        /// finds no row; callers treat -1 as "provider not found".
        /// </summary>
        private int obtenerIdProveedor(string nemonicoProveedor) {
            // -1 is the not-found value every caller checks for.
            int idProveedor = -1;
            using (Clases.Query oQuery = new Clases.Query()) {
                // A local Query inside using is disposed on return, and it leaves the form's
                // oQuery and Globales.oQuery untouched; the nemonico is escaped with
                // MySqlHelper.EscapeString before it goes into the SQL text.
                if (oQuery.EjecutarSelect(String.Format("select idProveedor from proveedores where nemonico='{0}'", MySqlHelper.EscapeString(nemonicoProveedor))) == 0) {
                    // With several matching rows, the first row's idProveedor is used.
                    if (oQuery.Registros > 0) {
                        idProveedor = int.Parse(oQuery.Resultado.Rows[0]["idProveedor"].ToString());
                    }
                    else idProveedor = -1;
                }
            }
            // A non-numeric idProveedor would make int.Parse throw out of this method; callers are
            // inside the row try.
            return idProveedor;
        }

        /// <summary>
        /// Incoming phase: fetches changes with opcion "11", and for each row rewrites the SQL text
        /// stored in accion by replacing placeholders with this branch's ids, runs it locally,
        /// records it on the host, and keeps an Acciones record of the outcome for the bitacora.
        /// </summary>
        private void obtenerCambios() {
            string sentencia = "";  // Para guardar la sentencia completa de INSERT
            string cadena = "";     // Para guardar la cadena completa de update
            int contador = 0;       // Para el contador del while
            // The "sucursal" appSettings key has to exist, since ToString on a missing value
            // throws before any row is read; this id replaces idSucursal and the sucursal...Nuevo
            // placeholders.
            string idSucursalActual = ConfigurationManager.AppSettings["sucursal"].ToString(); // id de la sucursal actual
            string codigoInterno = "";  // Para guardar el codigo interno del producto
            string descripcion = "";    // Para guardar la descripcion en caso de enviar como movimiento
            string valorPosicion = "";  // Para obtener la posicion de algun valor en particular
            string errorMensaje = "";   // Guarda un mensaje de error específico en cada caso
            int idRelacionado = 0;      // Guarda el producto puede utilizarse para que sirvan de referencias en diferentes funciones
            string posicionEncontrada = "";  // Guarda la posicion donde encontró un valor buscado
            int idProductoReferenciado = 0;  // Id del producto al que hará referencia en caso de aplicar
            string codigoVerificar = "";     // Código del producto que se verifica si es propio de la sucursal
            string posicionProveedor = "";   // Guarda la posicion de la marca del proveedor
            int proveedorEncontrado = -1;
            Acciones accion = null;
            // Used only to draw new folios through ObtenerFolio, which returns text that is parsed
            // as int.
            Acciones accionNoEjecutada = new Acciones();

            int folio;
            int idCliente = 0;
            int idEmpleado = 0;

            // opcion "11" is the fetch for this phase; a nonzero result skips the phase entirely,
            // including the bitacora step.
            oActualizacionAutomatica.opcion = "11";  // Obtener y enumerar los movimientos para actualizar
            resultadosClonados = null;
            int contador1 = 0;
            if (oActualizacionAutomatica.obtenerCambiosSucursales(ref resultadosClonados) == 0) {
                // Reset and reload on every run so provider overrides track changes in
                // productosProveedoresFijos.
                oQuery.Limpiar();
                // Dictionary.Add throws on a repeated key; the select is distinct on the
                // code-and-provider pair, so a code listed with two fixed providers makes Add
                // throw, and that throw is outside the row try.
                productosProveedoresFijos.Clear();
                listaAcciones.Clear();
                // This filter uses Globales.Sucursal, while the placeholder replacements use the
                // appSettings "sucursal" value.
                if (oQuery.EjecutarSelect("select distinct codigoInterno,idProveedorFijo from productosProveedoresFijos where idSucursal=" + Globales.Sucursal.ToString()) == 0) {
                    foreach (DataRow r in oQuery.Resultado.Rows) {
                        productosProveedoresFijos.Add(r["codigoInterno"].ToString(), r["idProveedorFijo"].ToString());
                    }
                }
                // Each row runs in its own try; the catch records the current errorMensaje as an
                // Error entry, so errorMensaje is reassigned before each risky step to name the
                // stage that failed.
                foreach (DataRow r in resultadosClonados.Rows) {
                    try {
                        // A cancel stops the loop; outcomes collected so far are still passed to
                        // the bitacora loop, which checks the flag itself.
                        if (procesoCancelado) {
                            cambiarMensaje("Proceso de Migracion Cancelado.", Color.Salmon);
                            break;
                        }
                        contador1 += 1;
                        cambiarMensaje(String.Format("Procesando cambio {0} de {1}.", contador1.ToString("00000"), resultadosClonados.Rows.Count.ToString("00000")), Color.Transparent);
                        Globales.logMensajes = "OBTENIENDO: ";
                        // contador counts the same rows as contador1 and is not read afterwards.
                        contador++;
                        oActualizacionAutomatica.idAccion = r["idAccion"].ToString();
                        oActualizacionAutomatica.tipoAccion = (ActualizacionAutomatica.TipoAccion)int.Parse(r["tipoAccion"].ToString());
                        oActualizacionAutomatica.accion = r["accion"].ToString();
                        oActualizacionAutomatica.accionInsertar = r["accionInsertar"].ToString();
                        // Unlike the migration phase, idSucursal is always this branch, not the
                        // row's value.
                        oActualizacionAutomatica.idSucursal = idSucursalActual;
                        oActualizacionAutomatica.fecha = r["fecha"].ToString();
                        // estatus and tipo come from the row here as numbers cast to enums; a
                        // non-numeric value throws and the catch records the row as an error.
                        oActualizacionAutomatica.estatus = (ActualizacionAutomatica.EstatusAccion)int.Parse(r["estatus"].ToString());
                        oActualizacionAutomatica.tipo = (ActualizacionAutomatica.Tipo)int.Parse(r["tipo"].ToString());
                        oActualizacionAutomatica.migrar = r["migrar"].ToString();
                        oActualizacionAutomatica.maquina = r["maquina"].ToString();
                        oActualizacionAutomatica.identificador = r["identificador"].ToString();
                        // opcion "12" is overwritten with "13" in each case before the local and
                        // host calls, and the "continue" branches call
                        // registrarAccionEjecutadaNoExitosa with "12" still set.
                        oActualizacionAutomatica.opcion = "12";
                        errorMensaje = "";
                        // A new Acciones per row; secuencia ties the record to the incoming
                        // idAccion.
                        accion = new Acciones();
                        accion.secuencia = oActualizacionAutomatica.idAccion;
                        Globales.logMensajes += " " + oActualizacionAutomatica.idAccion;
                        // Stored SQL arrives with ´ in place of '; each case turns ´ back into '
                        // to work on the text, then turns ' into ´ again before putting it in
                        // accionInsertar, and that escaped text is what
                        // registrarAccionEjecutadaExitosaLocal receives.
                        switch (oActualizacionAutomatica.tipoAccion) {
                            // Product insert: the provider marker becomes a local id, the
                            // duplicate code is rejected, the reference marker becomes a product
                            // id, and idProductoNuevo becomes a new folio.
                            case ActualizacionAutomatica.TipoAccion.ACCION_INSERTAR_PRODUCTO:  // Accion para guardar la alta del producto
                                sentencia = "insert into productos(idProducto,codigoInterno,codigoBarra,descripcion,precioVenta,iva,idLinea,idMarca,idProveedor,precioCompra,fechaAlta,descripcion2,reorden,ubicacion,existencia,estatus,idSucursal,estatusProducto,productoReferencia,cantidadVenta,codigoCompuesto,codigoFiscal,claveUnidad)values";
                                // The text holds the VALUES part only; the column list is in
                                // sentencia and is prepended later, so the value order must match
                                // that list.
                                cadena = oActualizacionAutomatica.accion.Replace("´", "'").Replace("sucursalProductoNuevo", idSucursalActual) + "; ";
                                // The provider marker runs from the first "@@@@@" through the
                                // following "@@@@@@"; for "@@@@@ABC@@@@@@" the length is the
                                // closing index minus the start plus 6, so the slice covers the
                                // whole marker and Replace("@","") leaves "ABC".
                                posicionEncontrada = cadena.Substring(cadena.IndexOf("@@@@@"), cadena.IndexOf("@@@@@@") - cadena.IndexOf("@@@@@")+6);
                                // The provider nemonico from the sending branch becomes this
                                // branch's idProveedor.
                                proveedorEncontrado = obtenerIdProveedor(posicionEncontrada.Replace("@", ""));
                                // If the provider is unknown locally, the row is logged as an
                                // error, registrarAccionEjecutadaNoExitosa is called, and continue
                                // moves on without inserting.
                                if (proveedorEncontrado == -1) {
                                    accion.estatus = "Error";
                                    accion.mensaje = "No se encontró el proveedor para el producto.";
                                    listaAcciones.Add(accion);
                                    oActualizacionAutomatica.registrarAccionEjecutadaNoExitosa();
                                    continue;
                                }
                                // The provider marker has to be replaced before the "@@@" search
                                // below, because IndexOf("@@@") would otherwise match inside this
                                // longer marker.
                                cadena = cadena.Replace(posicionEncontrada, proveedorEncontrado.ToString());
                                // After quotes are removed and the text is split on commas, index
                                // 1 is codigoInterno and index 3 is descripcion, matching the
                                // column order idProducto, codigoInterno, codigoBarra, descripcion
                                // in sentencia.
                                codigoInterno = cadena.Replace("'", "").Split(',')[1].Trim();
                                descripcion = cadena.Replace("'", "").Split(',')[3].Trim();
                                accion.objetoModificado = descripcion;
                                accion.movimiento = "Alta Producto";
                                // Globales.oQuery is shared with other code, so Limpiar is called
                                // before each select here.
                                Globales.oQuery.Limpiar();
                                // An active product with the same codigoInterno makes the insert
                                // an error; a failing select skips this check and continues.
                                if (Globales.oQuery.EjecutarSelect(String.Format("select idProducto,codigoInterno from productos where codigoInterno='{0}' and estatus=1", MySqlHelper.EscapeString(codigoInterno))) == 0) {
                                    if (Globales.oQuery.Registros > 0) {
                                        accion.estatus = "Error";
                                        accion.mensaje = "El producto que se pretende dar de alta en esta sucursal ya existe.";
                                        listaAcciones.Add(accion);
                                        oActualizacionAutomatica.registrarAccionEjecutadaNoExitosa();
                                        continue;
                                    }
                                }
                                // The reference marker runs from "@@@" through the following
                                // "@@@@"; for example
                                // "@@@productoReferenciadoCodigoInterno=A100@@@@".
                                posicionEncontrada = cadena.Substring(cadena.IndexOf("@@@"), cadena.IndexOf("@@@@") - cadena.IndexOf("@@@") + 4);
                                errorMensaje = "Ocurrio mientras se obtenía el ID del Producto.";
                                // The new product's id comes from the product folio and is drawn
                                // before the reference is resolved, because a reference value of 0
                                // points at this same id.
                                idRelacionado = int.Parse(accionNoEjecutada.ObtenerFolio("Foliador para Productos"));
                                // A reference of 0 means the product refers to itself, so the
                                // marker is replaced with the new idRelacionado.
                                if (posicionEncontrada.Equals("@@@productoReferenciadoCodigoInterno=0@@@@")) {
                                    cadena = cadena.Replace(posicionEncontrada, idRelacionado.ToString());    // Para que se referencie al mismo producto en caso de ser necesario.
                                } else {
                                    // For "@@@productoReferenciadoCodigoInterno=A100@@@@",
                                    // removing "@" and taking the text after the last "=" gives
                                    // "A100".
                                    valorPosicion = posicionEncontrada.Replace("@","").Split('=').Last();
                                    Globales.oQuery.Limpiar();
                                    // The referenced code has to belong to an active local
                                    // product; its local idProducto replaces the marker, and if
                                    // none is found the row is rejected.
                                    if (Globales.oQuery.EjecutarSelect(String.Format("select idProducto,codigoInterno from productos where codigoInterno='{0}' and estatus=1", MySqlHelper.EscapeString(valorPosicion))) == 0 && Globales.oQuery.Registros > 0) {  // Si se encuentra el producto referenciado
                                        idProductoReferenciado = int.Parse(Globales.oQuery.Resultado.Rows[0]["idProducto"].ToString());
                                        cadena = cadena.Replace(posicionEncontrada, idProductoReferenciado.ToString()); // Indica que el producto viene de un producto específico
                                    } else {
                                        accion.estatus = "Error";
                                        accion.mensaje = "No se encontró el producto referenciado con código: " + valorPosicion + " en esta sucursal para el producto.";
                                        listaAcciones.Add(accion);
                                        oActualizacionAutomatica.registrarAccionEjecutadaNoExitosa();
                                        continue;
                                    }
                                }
                                // The idProductoNuevo placeholder becomes the folio, so the row is
                                // inserted with this branch's own id.
                                cadena = cadena.Replace("idProductoNuevo", idRelacionado.ToString());
                                oActualizacionAutomatica.opcion = "13";
                                errorMensaje = "Ocurrio un error al ejecutar registrar el producto de la Sucursal ";
                                // The full statement is the column list plus the rewritten values,
                                // and the "; " appended earlier ends it.
                                oActualizacionAutomatica.accionInsertar = sentencia + cadena;
                                oActualizacionAutomatica.accionInsertar = oActualizacionAutomatica.accionInsertar.Replace("'", "´");
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaLocal(); // Para ejecutar el cambio en la base de datos 
                                // The local insert runs before the host call; if it throws, the
                                // host is never told and the catch reports the message set just
                                // before it.
                                errorMensaje = "Ocurrio un error al ejecutar registrar el movimiento de la Sucursal de la inserción del producto";
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaHost();
                                accion.estatus = "Completo";
                                accion.mensaje = "El Producto se insertó correctamente";
                                listaAcciones.Add(accion);
                                break;
                            // Product update: "-EL" in the text marks a removal; otherwise the
                            // provider and productoReferencia values are remapped to local ids
                            // before the update runs.
                            case ActualizacionAutomatica.TipoAccion.ACCION_ACTUALIZAR_PRODUCTO: // Accion para guardar el cambio de los datos de los productos
                                // A trailing space is added to the restored text before it is
                                // parsed below.
                                cadena = oActualizacionAutomatica.accion.ToString().Replace("´", "'") + " ";
                                // LastIndexOf returns -1 when "-EL" is absent; a match at index 0
                                // also counts as absent.
                                if (cadena.LastIndexOf("-EL") <= 0) {
                                    // posicionEncontrada is the productoReferencia assignment from
                                    // its name up to "where", trimmed, for example
                                    // "productoReferencia='A100'"; it is taken before the provider
                                    // marker is replaced.
                                    posicionEncontrada = cadena.Substring(cadena.IndexOf("productoReferencia"), cadena.IndexOf("where") - cadena.IndexOf("productoReferencia")).Trim();
                                    // descripcion is the text between "descripcion='" and
                                    // ",precioVenta" with quotes removed, after the last "="; it
                                    // is used only for messages.
                                    descripcion = cadena.Substring(cadena.IndexOf("descripcion='"), cadena.IndexOf(",precioVenta") - cadena.IndexOf("descripcion='")).Replace("'","").Split('=').Last();
                                    // Everything after "codigoInterno='" with the prefix, quotes
                                    // and ";" removed gives the bare code, which is the dictionary
                                    // key for fixed providers.
                                    codigoInterno = cadena.Substring(cadena.IndexOf("codigoInterno='")).Replace("codigoInterno=", "").Replace("'", "").Replace(";", "").Trim();
                                    accion.objetoModificado = descripcion;
                                    accion.movimiento = "Modificar Producto";
                                    // The same provider marker format is used as in the insert
                                    // case.
                                    posicionProveedor = cadena.Substring(cadena.IndexOf("@@@@@"), cadena.IndexOf("@@@@@@") - cadena.IndexOf("@@@@@")+6);
                                    proveedorEncontrado = obtenerIdProveedor(posicionProveedor.Replace("@",""));
                                    if (proveedorEncontrado == -1) {
                                        accion.estatus = "Error";
                                        accion.mensaje = "No se encontró el proveedor para el producto.";
                                        listaAcciones.Add(accion);
                                        oActualizacionAutomatica.registrarAccionEjecutadaNoExitosa();
                                        continue;
                                    }
                                    // A fixed provider registered for this code in
                                    // productosProveedoresFijos takes priority over the sender's
                                    // provider, but the sender's provider must still exist locally
                                    // to get past the check above.
                                    if (productosProveedoresFijos.ContainsKey(codigoInterno)) {
                                        cadena = cadena.Replace(posicionProveedor, productosProveedoresFijos[codigoInterno]);
                                    }
                                    else {
                                        cadena = cadena.Replace(posicionProveedor, proveedorEncontrado.ToString());                                        
                                    }
                                    // From "productoReferencia='A100' where" the quotes are
                                    // removed and the text after the last "=" is trimmed, giving
                                    // "A100".
                                    valorPosicion = cadena.Substring(cadena.IndexOf("productoReferencia"), cadena.IndexOf("where") - cadena.IndexOf("productoReferencia")).Replace("'", "").Split('=').Last().Trim();
                                    errorMensaje = "Error al buscar el producto referenciado con código interno:" + valorPosicion + " para el producto " + descripcion;
                                    Globales.oQuery.Limpiar();
                                    // If the referenced product is not active locally the update
                                    // is rejected; otherwise the local id is used.
                                    if (Globales.oQuery.EjecutarSelect(String.Format("select idProducto,codigoInterno,esPropio from productos where codigoInterno='{0}' and estatus=1", MySqlHelper.EscapeString(valorPosicion))) == 0 && Globales.oQuery.Registros > 0) {  // Si se encuentra el producto referenciado
                                        idProductoReferenciado = int.Parse(Globales.oQuery.Resultado.Rows[0]["idProducto"].ToString());
                                        // Replaces the whole original assignment with the local
                                        // id, for example "productoReferencia='57'".
                                        cadena = cadena.Replace(posicionEncontrada, String.Format("productoReferencia='{0}'", idProductoReferenciado));
                                    } else {
                                        accion.estatus = "Error";
                                        accion.mensaje = "No se encontró el producto referenciado con código: " + valorPosicion;
                                        listaAcciones.Add(accion);
                                        oActualizacionAutomatica.registrarAccionEjecutadaNoExitosa();
                                        continue;
                                    }
                                    errorMensaje = "Ocurrio un error al ejecutar la actualización del producto: " + descripcion;
                                }
                                else {
                                    // In removal mode only the code after "where codigoInterno='"
                                    // is kept, and it is used for the message.
                                    descripcion = cadena.Substring(cadena.IndexOf("where codigoInterno=")).Trim().Replace("where codigoInterno='", "").Replace("';", "");
                                    accion.objetoModificado = "Producto con código: " + descripcion;
                                    accion.movimiento = "Eliminar";
                                    errorMensaje = "Ocurrio un error al ejecutar la actualización del producto";
                                }
                                // Both update and removal modes reach this check, using the code
                                // from the where clause.
                                codigoVerificar = cadena.Substring(cadena.IndexOf("where codigoInterno=")).Trim().Replace("where codigoInterno='", "").Replace("';", "");
                                Globales.oQuery.Limpiar();
                                // A product marked esPropio=1 belongs to this branch, and incoming
                                // changes to it are refused; if the select itself fails, the
                                // update goes ahead.
                                if (Globales.oQuery.EjecutarSelect(String.Format("select esPropio from productos where codigoInterno='{0}' and esPropio=1;", MySqlHelper.EscapeString(codigoVerificar))) == 0) { // Si se encuentra el producto y es propio, no realiza la actualización
                                    if (Globales.oQuery.Registros > 0) {
                                        accion.estatus = "Error";
                                        accion.mensaje = "No se puede Modificar el producto con Código Interno: " + codigoVerificar + " por ser propido de la Sucursal";
                                        listaAcciones.Add(accion);
                                        oActualizacionAutomatica.registrarAccionEjecutadaNoExitosa();
                                        continue;
                                    }
                                }
                                // For updates accion is cleared and accionInsertar holds the full
                                // statement, because no column list is prepended.
                                oActualizacionAutomatica.opcion = "13";
                                oActualizacionAutomatica.accion = "";
                                // The update statement is escaped with ´ in the same way as the
                                // insert cases.
                                oActualizacionAutomatica.accionInsertar = cadena.Replace("'", "´");
                                errorMensaje = "Ocurrio un error al actualizar el producto de la Sucursal ";
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaLocal();
                                errorMensaje = "Ocurrio un error al ejecutar registrar el movimiento de la Sucursal de la actualizacion del producto " + descripcion;
                                // accionInsertar is cleared between the local and host calls, so
                                // the host call gets empty text in both fields.
                                oActualizacionAutomatica.accionInsertar = "";
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaHost();
                                accion.mensaje = "El cambio de realizó correctamente";
                                accion.estatus = "Exito";
                                listaAcciones.Add(accion);
                                break;
                            // Provider insert: the id and sucursal placeholders are replaced with
                            // a new provider folio and this branch's id; no duplicate check is
                            // made.
                            case ActualizacionAutomatica.TipoAccion.ACCION_INSERTAR_PROVEEDOR:
                                sentencia = "insert into proveedores(idProveedor,descripcion,telefono,direccion,estatus,telefono2,nemonico,Observaciones,contacto,fax,idSucursal,estatusProveedor,condicion,email,rfc,contactoCompra,contactoPago,metodoEnvio,agente1,agente2)values";
                                accion.objetoModificado = "Proveedor";
                                accion.movimiento = "Agregar proveedor";
                                errorMensaje = "Ocurrio un error al obtener el folio del Proveedor ";
                                // The folio is drawn before the text is rewritten; a non-numeric
                                // folio throws and the catch reports this message.
                                idRelacionado = int.Parse(accionNoEjecutada.ObtenerFolio("Foliador para Proveedores"));
                                // The sucursalProveedorNuevo placeholder becomes the current
                                // branch id.
                                cadena = oActualizacionAutomatica.accion.Replace("´", "'").Replace("sucursalProveedorNuevo", idSucursalActual);
                                // The idProveedorNuevo placeholder becomes the local folio.
                                cadena = cadena.Replace("idProveedorNuevo", idRelacionado.ToString());    // Se cambia el número del folio del proveedor que lo genero                                                        
                                oActualizacionAutomatica.opcion = "13";
                                oActualizacionAutomatica.accion = "";
                                errorMensaje = "Ocurrio un error al registrar el Proveedor de la Sucursal ";
                                oActualizacionAutomatica.accionInsertar = sentencia + cadena;
                                oActualizacionAutomatica.accionInsertar = oActualizacionAutomatica.accionInsertar.Replace("'", "´");
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaLocal();
                                errorMensaje = "Ocurrio un error al registrar el movimiento de la Sucursal: ";
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaHost();
                                accion.mensaje = "El cambio de realizó correctamente";
                                accion.estatus = "Exito";
                                listaAcciones.Add(accion);
                                break;
                            // Updates to providers, colonies, clients, trucks and employees follow
                            // one pattern: restore quotes, escape again into accionInsertar, run
                            // locally, then record on the host with empty texts.
                            case ActualizacionAutomatica.TipoAccion.ACCION_ACTUALIZAR_PROVEEDOR:
                                cadena = oActualizacionAutomatica.accion.ToString().Replace("´", "'") + " ";
                                accion.objetoModificado = "Proveedor";
                                accion.movimiento = "Actualizar proveedor";
                                oActualizacionAutomatica.opcion = "13";
                                oActualizacionAutomatica.accion = "";
                                oActualizacionAutomatica.accionInsertar = cadena.Replace("'", "´");
                                errorMensaje = "Ocurrio un error al actualizar el Proveedor de la Sucursal ";
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaLocal();
                                errorMensaje = "Ocurrio un error al registrar el movimiento en Host";
                                oActualizacionAutomatica.accionInsertar = "";
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaHost();
                                accion.mensaje = "El cambio de realizó correctamente";
                                accion.estatus = "Exito";
                                listaAcciones.Add(accion);
                                break;
                            // Colony insert: rejected if an active colony already has the incoming
                            // identificador as nemonico; an empty identificador skips that check.
                            case ActualizacionAutomatica.TipoAccion.ACCION_INSERTAR_COLONIA:
                            // An identificador of only spaces counts as empty, and the insert then
                            // goes ahead without a duplicate check.
                            if (oActualizacionAutomatica.identificador.Trim().Length > 0) {
                                Globales.oQuery.Limpiar();
                                if (Globales.oQuery.EjecutarSelect(String.Format("select idColonia from colonias where nemonico='{0}' and estatus=1", MySqlHelper.EscapeString(oActualizacionAutomatica.identificador))) == 0) {
                                    if (Globales.oQuery.Registros > 0) {
                                        accion.estatus = "Error";
                                        accion.mensaje = "La colonia que se pretende dar de alta en esta sucursal ya existe.";
                                        accion.movimiento = "Alta de colonia " + oActualizacionAutomatica.identificador;
                                        listaAcciones.Add(accion);
                                        oActualizacionAutomatica.registrarAccionEjecutadaNoExitosa();
                                        continue;
                                    }
                                }
                            }
                                // Column list that is prepended to the rewritten values, which
                                // must follow this order.
                                sentencia = "insert into colonias(idColonia,descripcion,idMunicipio,estatus,flete,parametro,cp,fleteDomingo,idSucursal,estatusColonia,nemonico)values";
                                accion.objetoModificado = "Colonia";
                                accion.movimiento = "Agregar Colonia";
                                errorMensaje = "Ocurrio un error al obtener el folio de la Colonia ";
                                // The new colony id comes from the colony folio.
                                folio = int.Parse(accionNoEjecutada.ObtenerFolio("Foliador para Colonias"));
                                cadena = oActualizacionAutomatica.accion.Replace("´", "'").Replace("sucursalColoniaNueva", idSucursalActual);
                                // A ";" is appended here, while the product insert appends "; ".
                                cadena = cadena.Replace("idColoniaNueva", folio.ToString()) + ";";
                                oActualizacionAutomatica.opcion = "13";
                                oActualizacionAutomatica.accion = "";
                                errorMensaje = "Ocurrio un error al registrar la Colonia";
                                oActualizacionAutomatica.accionInsertar = sentencia + cadena;
                                oActualizacionAutomatica.accionInsertar = oActualizacionAutomatica.accionInsertar.Replace("'", "´");
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaLocal();
                                errorMensaje = "Ocurrio un error al registrar el movimiento";
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaHost();
                                accion.mensaje = "El cambio se realizó correctamente";
                                accion.estatus = "Exito";
                                listaAcciones.Add(accion);
                                break;
                            case ActualizacionAutomatica.TipoAccion.ACCION_ACTUALIZAR_COLONIA:
                                cadena = oActualizacionAutomatica.accion.ToString().Replace("´", "'") + " ";
                                accion.objetoModificado = "Colonia";
                                accion.movimiento = "Actualizar Colonia";
                                oActualizacionAutomatica.opcion = "13";
                                oActualizacionAutomatica.accion = "";
                                oActualizacionAutomatica.accionInsertar = cadena.Replace("'", "´");
                                errorMensaje = "Ocurrio un error al actualizar la Colonia.";
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaLocal();
                                errorMensaje = "Ocurrio un error al registrar el movimiento en Host";
                                oActualizacionAutomatica.accionInsertar = "";
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaHost();
                                accion.mensaje = "El cambio de realizó correctamente";
                                accion.estatus = "Exito";
                                listaAcciones.Add(accion);
                                break;
                            // Client insert: the id and sucursal placeholders are replaced with a
                            // client folio and this branch's id; no duplicate check is made.
                            case ActualizacionAutomatica.TipoAccion.ACCION_INSERTAR_CLIENTE:
                                sentencia = "insert into clientes(idCliente,descripcion,telefono,celular,direccion,fechaRegistro,tipoCliente,rfcCliente,estatus,referencias,recibe,fecha2,idMunicipio,idColonia,idCp,alerta,entrecalles,estatusCliente,idSucursal)values";
                                accion.objetoModificado = "Cliente";
                                accion.movimiento = "Agregar Cliente";
                                idCliente = int.Parse(accionNoEjecutada.ObtenerFolio("Foliador para Clientes"));  // Obtiene un nuevo folio de la Sucursal         
                                // Reads the row's accion column directly, which is the same text
                                // copied into the shared object at the start of the row.
                                cadena = r["accion"].ToString().Replace("´", "'").Replace("sucursalClienteNuevo", idSucursalActual);
                                cadena = cadena.Replace("idClienteNuevo", idCliente.ToString());
                                oActualizacionAutomatica.opcion = "13";
                                oActualizacionAutomatica.accion = "";
                                errorMensaje = "Ocurrio un error al registrar el Cliente";
                                oActualizacionAutomatica.accionInsertar = sentencia + cadena;
                                oActualizacionAutomatica.accionInsertar = oActualizacionAutomatica.accionInsertar.Replace("'", "´");
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaLocal();
                                errorMensaje = "Ocurrio un error al registrar el movimiento";
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaHost();
                                accion.mensaje = "El cambio de realizó correctamente";
                                accion.estatus = "Exito";
                                listaAcciones.Add(accion);
                                break;
                            // Client updates are applied as they arrive, with no placeholder
                            // substitution.
                            case ActualizacionAutomatica.TipoAccion.ACCION_ACTUALIZAR_CLIENTE:
                                cadena = oActualizacionAutomatica.accion.ToString().Replace("´", "'") + " ";
                                accion.objetoModificado = "Cliente";
                                accion.movimiento = "Actualizar Cliente";
                                oActualizacionAutomatica.opcion = "13";
                                oActualizacionAutomatica.accion = "";
                                oActualizacionAutomatica.accionInsertar = cadena.Replace("'", "´");
                                errorMensaje = "Ocurrio un error al actualizar el Cliente.";
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaLocal();
                                errorMensaje = "Ocurrio un error al registrar el movimiento en Host";
                                oActualizacionAutomatica.accionInsertar = "";
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaHost();
                                accion.mensaje = "El cambio de realizó correctamente";
                                accion.estatus = "Exito";
                                listaAcciones.Add(accion);
                                break;
                            // Truck insert: checked against active trucks by the code inside the
                            // "@@@@" markers, then every "@" is removed so the marker becomes a
                            // plain value.
                            case ActualizacionAutomatica.TipoAccion.ACCION_INSERTAR_CAMION:
                                sentencia = "insert into camion (codigoInterno,nombre,descripcion,placas,numeroSerie,capacidad,tipo,modelo,adaptacion,chofer,estatusActual,sucursalCamion,fechaEstatus,activo,idSucursal,combustible)values";
                                accion.objetoModificado = "Camion";
                                accion.movimiento = "Agregar Camion";
                                // valorPosicion is read from the first "@@@@" onward with all "@"
                                // stripped, and the stripped text is the code compared with
                                // camion.codigoInterno.
                                valorPosicion = oActualizacionAutomatica.accion.Substring(oActualizacionAutomatica.accion.IndexOf("@@@@"), oActualizacionAutomatica.accion.IndexOf("@@@@@") + 3).Replace("@", "");
                                Globales.oQuery.Limpiar();
                                // A match with activo=1 rejects the insert; inactive trucks with
                                // the same code do not.
                                if (Globales.oQuery.EjecutarSelect(String.Format("select codigoInterno from camion where codigoInterno='{0}' and activo=1", MySqlHelper.EscapeString(valorPosicion))) == 0) {
                                    if (Globales.oQuery.Registros > 0) {
                                        accion.estatus = "Error";
                                        accion.mensaje = "El camion " + valorPosicion + " que se pretende dar de alta en esta sucursal ya existe.";
                                        listaAcciones.Add(accion);
                                        oActualizacionAutomatica.registrarAccionEjecutadaNoExitosa();
                                        continue;
                                    }
                                }
                                // No folio is drawn for trucks; after the markers are removed, the
                                // values go in as sent.
                                cadena = oActualizacionAutomatica.accion.Replace("´", "'").Replace("@", "");
                                oActualizacionAutomatica.opcion = "13";
                                oActualizacionAutomatica.accion = "";
                                errorMensaje = "Ocurrio un error al registrar el Camión";
                                oActualizacionAutomatica.accionInsertar = sentencia + cadena;
                                oActualizacionAutomatica.accionInsertar = oActualizacionAutomatica.accionInsertar.Replace("'", "´");
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaLocal();
                                errorMensaje = "Ocurrio un error al registrar el movimiento";
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaHost();
                                accion.mensaje = "El cambio de realizó correctamente";
                                accion.estatus = "Exito";
                                listaAcciones.Add(accion);
                                break;
                            // Truck updates are applied as they arrive.
                            case ActualizacionAutomatica.TipoAccion.ACCION_ACTUALIZAR_CAMION:
                                cadena = oActualizacionAutomatica.accion.ToString().Replace("´", "'") + " ";
                                accion.objetoModificado = "Camion";
                                accion.movimiento = "Modificar Camion";
                                oActualizacionAutomatica.opcion = "13";
                                oActualizacionAutomatica.accion = "";
                                oActualizacionAutomatica.accionInsertar = cadena.Replace("'", "´");
                                errorMensaje = "Ocurrio un error al actualizar el Camion.";
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaLocal();
                                errorMensaje = "Ocurrio un error al registrar el movimiento en Host";
                                oActualizacionAutomatica.accionInsertar = "";
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaHost();
                                accion.mensaje = "El cambio de realizó correctamente";
                                accion.estatus = "Exito";
                                listaAcciones.Add(accion);
                            break;
                            // Employee insert: duplicate check on identificador, then a new
                            // employee folio replaces idEmpleadoNuevo.
                            case ActualizacionAutomatica.TipoAccion.ACCION_INSERTAR_EMPLEADO:
                                sentencia = "insert into empleados(nombre,paterno,materno,idSucursal,estatus,fechaRegistro,fechaModificacion,telefono,direccion,idCategoria,idEmpleado,estatusEmpleado,codigoInterno,puesto,fechaIngreso,numeroSeguro,sueldo,numeroChecador,fechaNacimiento,curp,rfc)values";
                                accion.objetoModificado = "Empleado";
                                accion.movimiento = "Agregar Empleado";
                                // identificador is trimmed and compared with codigoInterno of
                                // active employees.
                                codigoInterno = oActualizacionAutomatica.identificador.Trim();
                                Globales.oQuery.Limpiar();
                                if (Globales.oQuery.EjecutarSelect(String.Format("select codigoInterno from empleados where codigoInterno='{0}' and estatus=1", MySqlHelper.EscapeString(codigoInterno))) == 0) {
                                    if (Globales.oQuery.Registros > 0) {
                                        accion.estatus = "Error";
                                        accion.mensaje = "El empleado " + codigoInterno + " que se pretende dar de alta en esta sucursal ya existe.";
                                        listaAcciones.Add(accion);
                                        oActualizacionAutomatica.registrarAccionEjecutadaNoExitosa();
                                        continue;
                                    }
                                }
                                errorMensaje = "Ocurrio mientras se obtenía el ID del Producto.";
                                // The new idEmpleado comes from the employee folio.
                                idEmpleado = int.Parse(accionNoEjecutada.ObtenerFolio("Foliador para Empleados"));
                                // All "@" markers are removed and idEmpleadoNuevo becomes the new
                                // folio in the same pass.
                                cadena = oActualizacionAutomatica.accion.Replace("´", "'").Replace("@", "").Replace("idEmpleadoNuevo", idEmpleado.ToString());
                                oActualizacionAutomatica.opcion = "13";
                                oActualizacionAutomatica.accion = "";
                                errorMensaje = "Ocurrio un error al registrar el Empleado";
                                oActualizacionAutomatica.accionInsertar = sentencia + cadena;
                                oActualizacionAutomatica.accionInsertar = oActualizacionAutomatica.accionInsertar.Replace("'", "´");
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaLocal();
                                errorMensaje = "Ocurrio un error al registrar el movimiento";
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaHost();
                                accion.mensaje = "El cambio de realizó correctamente";
                                accion.estatus = "Exito";
                                listaAcciones.Add(accion);
                                break;
                            // Employee updates are applied as they arrive.
                            case ActualizacionAutomatica.TipoAccion.ACCION_ACTUALIZAR_EMPLEADO:
                                cadena = oActualizacionAutomatica.accion.ToString().Replace("´", "'") + " ";
                                accion.objetoModificado = "Empleado";
                                accion.movimiento = "Modificar Empleado";
                                oActualizacionAutomatica.opcion = "13";
                                oActualizacionAutomatica.accion = "";
                                oActualizacionAutomatica.accionInsertar = cadena.Replace("'", "´");
                                errorMensaje = "Ocurrio un error al actualizar el Empleado.";
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaLocal();
                                errorMensaje = "Ocurrio un error al registrar el movimiento en Host";
                                oActualizacionAutomatica.accionInsertar = "";
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaHost();
                                accion.mensaje = "El cambio de realizó correctamente";
                                accion.estatus = "Exito";
                                listaAcciones.Add(accion);
                                break;
                            case ActualizacionAutomatica.TipoAccion.ACCION_ACTUALIZAR_IMAGEN_EMPLEADO:
                                cadena = oActualizacionAutomatica.accion.ToString().Replace("´", "'") + " ";
                                accion.objetoModificado = "Empleado";
                                accion.movimiento = "Modificar imagen del Empleado";
                                oActualizacionAutomatica.opcion = "13";
                                oActualizacionAutomatica.accion = "";
                                oActualizacionAutomatica.accionInsertar = cadena.Replace("'", "´");
                                errorMensaje = "Ocurrio un error al actualizar la imagen del Empleado.";
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaLocal();
                                errorMensaje = "Ocurrio un error al registrar el movimiento en Host";
                                oActualizacionAutomatica.accionInsertar = "";
                                oActualizacionAutomatica.registrarAccionEjecutadaExitosaHost();
                                accion.mensaje = "El cambio de realizó correctamente";
                                accion.estatus = "Exito";
                                listaAcciones.Add(accion);
                                errorMensaje = "Ocurrio un error al Mientras se actualizaba la imagen del Empleado";
                                Globales.procesarArchivoEnFTP(cadena.Substring(cadena.IndexOf("/*") + 2, cadena.IndexOf("*/") - cadena.IndexOf("/*") - 2), Globales.TipoProcesoArchivoFtp.DESCARGAR);
                                break;
                        }
                    } catch (Exception) {
                        // errorMensaje holds the last stage assigned before the throw, so the
                        // bitacora shows which step failed; the shared object's state is left as
                        // it was and the next row overwrites it.
                        accion.estatus = "Error";
                        accion.mensaje = errorMensaje;
                        listaAcciones.Add(accion);
                    }
                }
                // The incoming rows are released before the outcomes are logged.
                resultadosClonados = null;
                // The bitacora is written after all rows are handled, so a row that fails during
                // logging does not affect the changes already applied.
                foreach (Acciones ac in listaAcciones) {
                    try {
                        // A cancel here stops logging only; every change in the loop above has
                        // already been applied.
                        if (procesoCancelado) {
                            cambiarMensaje("Proceso de Migracion Cancelado.", Color.Salmon);
                            break;
                        }
                        // Each collected Acciones is passed to RegistraBitacora, and an exception
                        // from one record is ignored so the rest are still logged.
                        accion.RegistraBitacora(ac);
                    }
                    catch {
                    }
                }
            }
        }

        /// <summary>
        /// Each tick calls buscarCambios, whose guard makes a tick during an active run do nothing.
        /// </summary>
        private void tmrActualizacionAutomatica_Tick(object sender, EventArgs e) {
            buscarCambios();
        }

        private void frmActualizacionAutomática_FormClosing(object sender, FormClosingEventArgs e) {
            

        }

        /// <summary>
        /// Only requests a stop; the row being processed finishes, and the callback in
        /// buscarCambios resets the buttons when the worker ends.
        /// </summary>
        private void btnCancelarProceso_Click(object sender, EventArgs e) {
            cancelarProceso(true);
        }

        /// <summary>
        /// true asks the row loops to stop at their next check; false clears the request and is
        /// used at the start of a run and after a cancelled run ends.
        /// </summary>
        private void cancelarProceso(bool cancelar) {
            procesoCancelado = cancelar;
        }
    }
}
