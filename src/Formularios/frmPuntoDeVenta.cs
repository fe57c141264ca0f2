/*
 * Drives the main point-of-sale window. On load it places the panels, picks the branch logo from
 * the "sucursal" app setting, sets the banner text and opens the login dialog. After a successful
 * login it applies the configured colors and enables tools by permission code. It then loads
 * printers and configuration messages and syncs system update actions, running them from the
 * remote side into the local store. Logging out clears the session state in the static Globales
 * class and reopens the login dialog, so the window stays locked until someone signs in.
 * Limpia_Pantalla returns the sale area to a blank ticket.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using SelbeFen.Modulos;
using Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6;
using SelbeFen.Formularios;
using System.Net.Mail;

namespace SelbeFen.Formularios {
    public partial class frmPuntoDeVenta : Form, interfaces, interfaceTimers, interfacePuntoVenta {

        private int idUsuarioCancela = 0;
        private Listas.Conceptos33 oConcepto33 = new Listas.Conceptos33();

        #region "Referencias"

        /// <summary>
        /// Helper objects and child-window references shared by the handlers. The window references
        /// all start as null.
        /// </summary>
        private Delegados delegados = new Delegados();
        private frmAuntenticar autenticar = null;
        private int estatus = 0;
        private List<Clases.pedidosEnviados> listaPedidosEnviados = new List<Clases.pedidosEnviados>();
        private Printer impresoraTmp;
        private double totalVenta = 0;
        private frmVerPrecio verPrecios;
        private frmProductos catalogoProductos = null;
        private frmPedido pedidos = null;
        private frmClientes clientes = null;
        private frmLineas lineas = null;
        private frmMarcas marcas = null;
        private frmProveedores proveedores = null;
        private frmEmpleados empleados = null;
        private frmUsuarios usuarios = null;
        private frmColonias colonias = null;
        private frmMunicipios municipios = null;
        private frmImpresoras impresoras = null;
        private frmCredito creditos = null;
        private frmPagos pagoFacturas = null;
        private frmListaVenta ventasDiarias = null;
        private frmPedidoCliente reporteCliente = null;
        private frmReporteProductos reporteProductos = null;
        private frmListaProductos listaProductos = null;
        private frmSucursales sucursales = null;
        private frmPresupuesto presupuesto = null;
        private frmProductosFactura productosFactura = null;
        private frmListaMovimientos movimientos = null;
        private frmRecalculo recalculo = null;
        private frmNotaInterna notaInterna = null;
        private frmReporteCancelacionesDevoluciones reporteCancelaciones = null;
        private frmGastos catGastos = null;
        private frmEgresos egresos = null;
        private frmNotaSinEnvio sinEnvio = null;
        private frmDatosEmpresa datosEmpresa = null;
        private frmCargarPedido cargarPedido = null;
        private frmActualizarPrecios actualizaPrecios = null;
        private frmCambiosSucursales cambiosSucursales = null;
        private frmOrdenCompra ordenCompra = null;
        private frmReporteDeMovimientos reporteDeMovimientos = null;
        private frmParametrosGenerales parametrosGenerales = null;
        private frmCalendario calendario = null;
        private frmReporteOrdenCompra reporteOrdenCompra = null;
        private frmCalendarioConteo calendarioConteo = null;
        private frmClasificarProductos clasificarProductos = null;
        private frmCalendarioCompras calendarioCompras = null;
        private frmReportesVarios reportesVarios = null;
        private frmActualizacionAutomática actualizacionAutomatica = null;
        private frmCamiones camiones = null;
        private frmMantenimientoCamiones frmMantenimiento = null;
        private frmGastosCamiones gastosCamiones = null;
        private frmEstadoCuentaCreditos estadoCuentaCredito = null;
        private frmSueldosSalarios sueldos = null;
        private frmFaltantes faltantes = null;
        private frmPrestamo prestamo = null;
        private frmValesDevoluciones vales = null;
        /// <summary>
        /// Security helper. Login and logout both pass the whole form to ActivarControles after the
        /// permission list has been rebuilt or cleared.
        /// </summary>
        private Clases.Seguridad oSeguridad = new Clases.Seguridad();
        private Clases.Notificacion oNotificacion = new Clases.Notificacion();
        private Clases.Colores oColores = new Clases.Colores();
        /// <summary>
        /// This query object is the local connection. Every local step in
        /// buscarActualizacionesSistema goes through it: registering actions, running them, saving
        /// their status and reading them back.
        /// </summary>
        private Clases.Query oQueryColores = new Clases.Query();
        /// <summary>
        /// Query object used by buscarActualizacionesSistema to fetch the day's pending actions
        /// from the remote side.
        /// </summary>
        private Clases.QueryInternet oQueryInternet = new Clases.QueryInternet();
        /// <summary>
        /// A single instance is reused for every action row. Its fields are overwritten before each
        /// call, so each call works on the values set just before it. Its opcion field must be set
        /// to the matching operation first.
        /// </summary>
        private Clases.ActualizacionesSistema oActualizacionesSistema = new Clases.ActualizacionesSistema();
        /// <summary>
        /// Sale object whose cadenaInsert text Limpia_Pantalla empties, so a new ticket starts with
        /// no pending insert text.
        /// </summary>
        private Clases.Venta oVenta = new Clases.Venta();
        private Clases.Productos oProductos = new Clases.Productos();

        #endregion "Referencias"

        #region "Variables y constantes"

        /// <summary>
        /// Ticket date text, error counter and ticket status; Limpia_Pantalla resets all three.
        /// </summary>
        private string fechaTicket = "";
        private int error = 0;
        private Clases.Envio oEnvio = new Clases.Envio();
        private ToolTip tt = new ToolTip();
        private int contadorBanner = 0;
        private string textoEstatus = "";
        private int estatusEnvio = 0;
        private frmEnviar enviar;
        private reporteRecibidos oReporteVentaDiaria = null;

        #endregion "Variables y constantes"

        /// <summary>
        /// InitializeComponent builds all the designer controls, so it must run before any handler
        /// or helper touches them.
        /// </summary>
        public frmPuntoDeVenta() {
            InitializeComponent();
        }

        private void listadoDeFacturasToolStripMenuItem_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Public entry used by other windows to push a scanned or chosen code into the sale. Blank
        /// or whitespace-only codes are ignored. A null argument would throw at Trim. Any other
        /// code goes through the same handler as a typed code followed by Enter.
        /// </summary>
        public void establecerCodigoBuscado(string codigoBarra) {
            if (codigoBarra.Trim().Length == 0)
                return;

            // The text is set before the synthetic key event, because the handler reads txtCodigo
            // rather than the event arguments' text.
            txtCodigo.Text = codigoBarra;
            txtCodigo.Focus();
            txtCodigo_KeyDown(txtCodigo, new KeyEventArgs(Keys.Return)); // el Enter de Código, aunque la ventana que lo pide siga activa
        }

        public void establecerNumeroBuscado(string numeroTelefonico) {
        }

        /// <summary>
        /// Logs the user out and immediately asks for a new login. Session flags, tool labels and
        /// the user label are reset first. The permission list is cleared before ActivarControles,
        /// so that call sees an empty permission set.
        /// </summary>
        private void cerrarSesion() {
            mnuIniciarSesion.Enabled = true;
            mnuCerrarSesion.Enabled = false;
            Globales.Logueado = false;
            // Disabling the ticket panel blocks sales until iniciarSesion re-enables it on
            // success.
            principal.Enabled = false;
            this.toolPedido.Enabled = false;
            this.toolCredito.Enabled = false;
            this.toolClientes.Enabled = false;
            this.toolProductos.Enabled = false;
            this.toolProveedores.Enabled = false;
            this.lblNombreUsuario.Text = "Usuario";
            Globales.permisosUsuario.Clear();
            oSeguridad.ActivarControles(this);
            // Hides the order-reception area. iniciarSesion shows it again only when
            // Globales.recibirPedidos is 1.
            this.mostrarRecepcion(false);
            // Because the login dialog is modal, logout flows straight into a new login attempt. A
            // failed attempt leaves the panel disabled.
            iniciarSesion();
        }

        /// <summary>
        /// Shows the modal login dialog and sets the form up for the signed-in user. Success is
        /// known only from Globales.Logueado after the dialog closes. If it is false, only the
        /// session menus are adjusted and setup stops there.
        /// </summary>
        private void iniciarSesion() {
            frmAcceso acceso = new frmAcceso();
            // Setting Opener gives the dialog a reference back to this form before it is shown.
            acceso.Opener = this;
            acceso.ShowDialog(this);
            if (!Globales.Logueado) {
                mnuIniciarSesion.Enabled = true;
                mnuCerrarSesion.Enabled = false;
                return;
            }

            // Colors come from Globales.colorElementos. An entry in an unexpected format throws
            // here, before any control is enabled.
            cambiarColorElementos();

            // Only the value 1 turns order reception on. Any other value leaves it as it was.
            if (Globales.recibirPedidos == 1)
                mostrarRecepcion(true);

            principal.Enabled = true;
            // ActivarControles runs after the permission list has been filled by the login, unlike
            // the call in cerrarSesion.
            oSeguridad.ActivarControles(this);
            lblNombreUsuario.Text = "Usuario: " + Globales.nombreUsuario.ToUpper();
            lblHora.Text = DateTime.Now.ToString("h:mm:ss tt");
            lblFecha.Text = DateTime.Now.ToShortDateString();
            txtCodigo.Focus();
            System.Drawing.Text.InstalledFontCollection instaledFonts = new System.Drawing.Text.InstalledFontCollection();
            FontFamily[] fonts = instaledFonts.Families;

            // Each status-bar tool is enabled only when its exact code string is in the permission
            // list. For example, a list holding "11" and "21" enables toolPedido and toolClientes
            // and disables the other three.
            this.toolPedido.Enabled = Globales.permisosUsuario.Contains("11");
            this.toolCredito.Enabled = Globales.permisosUsuario.Contains("12");
            this.toolClientes.Enabled = Globales.permisosUsuario.Contains("21");
            this.toolProductos.Enabled = Globales.permisosUsuario.Contains("22");
            this.toolProveedores.Enabled = Globales.permisosUsuario.Contains("25");

            // When Globales.cargarImpresoras returns false, printer configuration is opened so
            // printers get set up before any printing.
            if (!Globales.cargarImpresoras()) {
                configurarImpresoras();
            }
            Globales.cargarMensajesConfiguracion();

            // The format button is shown only to users holding permission "211112". It is hidden
            // for everyone else.
            if (Globales.permisosUsuario.Contains("211112"))
                btnGeneraFormato.Visible = true;
            else
                btnGeneraFormato.Visible = false;

            // The session menus switch to the signed-in state only after all setup above has run.
            mnuIniciarSesion.Enabled = false;
            mnuCerrarSesion.Enabled = true;
            // Update sync runs last because its remote phase depends on the permission list loaded
            // by the login.
            buscarActualizacionesSistema();
        }

        /// <summary>
        /// Runs in two phases. First, users with permission "1010" fetch today's actions from the
        /// remote side. Each action is copied into the shared object, saved locally and, for
        /// executable types, run and marked executed. Second, for every user, the stored local
        /// actions are read back and those of type TIPO_MENSAJE are shown one by one in modal
        /// message boxes.
        /// </summary>
        private void buscarActualizacionesSistema() {
            bool ejecutaAccion;
            DataTable dtActualizaciones = new DataTable();
            // opcion must be set before each call, because the same object serves every operation.
            oActualizacionesSistema.opcion = Clases.ActualizacionesSistema.OpcionActualizacion.OBTENER_ACCIONES_INTERNET;
            // The date is formatted as year-month-day with dashes. Inside the loop it is
            // overwritten by each row's own fecha.
            oActualizacionesSistema.fecha = DateTime.Now.ToString("yyyy-MM-dd");
            if (Globales.permisosUsuario.Contains("1010")) {
                // A return value of 0 means the fetch worked. Any other value skips the remote
                // phase entirely.
                if (oActualizacionesSistema.obtenerActualizacionesInternet(oQueryInternet, ref dtActualizaciones) == 0) {
                    foreach (DataRow dr in dtActualizaciones.Rows) {
                        // Assumes the row will be executed. Only the default branch of the switch
                        // clears it.
                        ejecutaAccion = true;
                        try {
                            oActualizacionesSistema.opcion = Clases.ActualizacionesSistema.OpcionActualizacion.GUARDAR_ACCIONES_LOCAL;
                            oActualizacionesSistema.idAccion = dr["idAccion"].ToString();
                            oActualizacionesSistema.accion = dr["accion"].ToString();
                            oActualizacionesSistema.descripcion = dr["descripcion"].ToString();
                            oActualizacionesSistema.mensaje = dr["mensaje"].ToString();
                            // A non-numeric status or type makes int.Parse throw, and the catch
                            // below skips the rest of that row. A number with no named enum member
                            // still casts and reaches the default branch.
                            oActualizacionesSistema.estatus = (Clases.ActualizacionesSistema.EstatusAccion)int.Parse(dr["estatus"].ToString());
                            oActualizacionesSistema.mensajeEjecucion = dr["mensajeEjecucion"].ToString();
                            oActualizacionesSistema.vigenciaMensaje = dr["vigenciaMensaje"].ToString();
                            oActualizacionesSistema.tipo = (Clases.ActualizacionesSistema.TipoAccion)int.Parse(dr["tipo"].ToString());
                            oActualizacionesSistema.fecha = dr["fecha"].ToString();
                            // The action is saved locally before it runs. A row that throws during
                            // execution has therefore already been registered.
                            oActualizacionesSistema.registrarActualizacionesLocal(oQueryColores);
                            switch (oActualizacionesSistema.tipo) {
                                case Clases.ActualizacionesSistema.TipoAccion.TIPO_UPDATE_INSERT_DELETE:
                                    // Update, insert or delete actions run against the local
                                    // database using the text in accion.
                                    oActualizacionesSistema.opcion = Clases.ActualizacionesSistema.OpcionActualizacion.EJECUTAR_ACCION_LOCAL;
                                    oActualizacionesSistema.ejecutarAccionLocal(oQueryColores);

                                    break;

                                case Clases.ActualizacionesSistema.TipoAccion.TIPO_ARCHIVO:
                                    // For file actions, accion names the script to download. The
                                    // script runs only when the download returns 0.
                                    if (Globales.obtenerArchivoSqlFtp(oActualizacionesSistema.accion) == 0)
                                        oActualizacionesSistema.ejecutarScriptFtp(oQueryColores, oActualizacionesSistema.accion);
                                    break;

                                default:
                                    // Any other type, such as messages, is stored but not run, and
                                    // its status is not changed here.
                                    ejecutaAccion = false;
                                    break;
                            }
                            if (ejecutaAccion) {
                                // Marks the row as ESTATUS_EJECUTADO in the local store.
                                oActualizacionesSistema.opcion = Clases.ActualizacionesSistema.OpcionActualizacion.GUARDAR_ESTATUS_LOCAL;
                                oActualizacionesSistema.estatus = Clases.ActualizacionesSistema.EstatusAccion.ESTATUS_EJECUTADO;
                                oActualizacionesSistema.actualizarEstatusAccion(oQueryColores);
                            }
                        } catch {
                        }
                    }
                }
            }
            // The local phase runs for every user, whether or not the remote phase ran. It reuses
            // the same DataTable through the ref argument.
            oActualizacionesSistema.opcion = Clases.ActualizacionesSistema.OpcionActualizacion.OBTENER_ACCIONES_LOCALES;
            if (oActualizacionesSistema.obtenerActualizacionesLocales(oQueryColores, ref dtActualizaciones) == 0) {
                foreach (DataRow dr in dtActualizaciones.Rows) {
                    try {
                        oActualizacionesSistema.tipo = (Clases.ActualizacionesSistema.TipoAccion)int.Parse(dr["tipo"].ToString());
                        oActualizacionesSistema.mensaje = dr["mensaje"].ToString();
                        // Only message-type actions are shown. Each box is modal and blocks until
                        // the user dismisses it, so several messages appear one after another.
                        if (oActualizacionesSistema.tipo == Clases.ActualizacionesSistema.TipoAccion.TIPO_MENSAJE)
                            MessageBox.Show(oActualizacionesSistema.mensaje, "Comunicados " + Globales.mensaje("00001"));
                    } catch {
                    }
                }
            }
        }

        /// <summary>
        /// Lays out the window for the branch configured in app settings, sets the banner, then
        /// blocks on the login dialog. If the "sucursal" or "mensaje2" key is missing, ToString on
        /// null throws. llenarListaImagenes runs after the dialog closes, whether or not the login
        /// succeeded.
        /// </summary>
        private void frmPuntoDeVenta_Load(object sender, EventArgs e) {
            ajustar(ConfigurationManager.AppSettings["sucursal"].ToString());

            lblBanner.Text = lblBanner.Text = ConfigurationManager.AppSettings["mensaje2"].ToString();

            iniciarSesion();
            llenarListaImagenes();
        }

        /// <summary>
        /// Looks for the ticket printer among the VB6-compatibility printers by exact DeviceName.
        /// The first match is kept in impresoraTmp. With no match the field keeps its previous
        /// value, which is null at first.
        /// </summary>
        private void cargarImpresoras() {
            PrinterCollection pT = GlobalModule.Printers;

            for (int impresora = 0; impresora < pT.Count; impresora++) {
                if (pT[impresora].DeviceName == Globales.listaImpresoras["impresoraTicket"]) {
                    this.impresoraTmp = pT[impresora];
                    break;
                }
            }
        }

        /// <summary>
        /// Each key is the numeric value of a ColorElemento, and each value is an "R,G,B" string.
        /// For example, "240,240,240" becomes Color.FromArgb(240, 240, 240). A value with fewer
        /// than three parts, a non-number or a component outside 0 to 255 throws. Keys outside the
        /// four handled elements are ignored.
        /// </summary>
        private void cambiarColorElementos() {
            foreach (string key in Globales.colorElementos.Keys) {
                string[] temp = Globales.colorElementos[key].Split(',');
                Globales.ColorElemento elementoColor = (Globales.ColorElemento)int.Parse(key);

                switch (elementoColor) {
                    case Globales.ColorElemento.PANEL_PRINCIPAL:
                        panelPrincipal.BackColor = Color.FromArgb(int.Parse(temp[0]), int.Parse(temp[1]), int.Parse(temp[2]));
                        break;

                    case Globales.ColorElemento.PANEL_PEDIDOS:
                        panelPedidos.BackColor = Color.FromArgb(int.Parse(temp[0]), int.Parse(temp[1]), int.Parse(temp[2]));
                        break;

                    case Globales.ColorElemento.PANEL_BANNER:
                        panelBanner.BackColor = Color.FromArgb(int.Parse(temp[0]), int.Parse(temp[1]), int.Parse(temp[2]));
                        // The logo panel takes the banner color so it blends into the banner
                        // behind it.
                        logoSucursal.BackColor = Color.FromArgb(int.Parse(temp[0]), int.Parse(temp[1]), int.Parse(temp[2]));
                        break;

                    case Globales.ColorElemento.PANEL_TICKETS:
                        // The ticket color is applied to three controls: the ticket panel, the
                        // ticket number box and panel5.
                        principal.BackColor = Color.FromArgb(int.Parse(temp[0]), int.Parse(temp[1]), int.Parse(temp[2]));
                        lblTicket.BackColor = Color.FromArgb(int.Parse(temp[0]), int.Parse(temp[1]), int.Parse(temp[2]));
                        panel5.BackColor = Color.FromArgb(int.Parse(temp[0]), int.Parse(temp[1]), int.Parse(temp[2]));
                        break;
                }
            }
        }

        /// <summary>
        /// Picks the logo for the branch id and centers three children in their parent panels. The
        /// default logo is set first, so any id other than "3" keeps it. The centering uses integer
        /// division. For example, a 600-high parent and a 400-high child give Top = 100. A child
        /// larger than its parent gets a negative offset.
        /// </summary>
        private void ajustar(string idSucursal) {

            logoSucursal.BackgroundImage = Properties.Resources.lormeZo2;
            if (idSucursal == "1" || idSucursal == "2" || idSucursal == "4") {
                logoSucursal.BackgroundImage = Properties.Resources.lormeZo2;
            } else if (idSucursal == "3") {
                logoSucursal.BackgroundImage = Properties.Resources.logoTriunfo;
            }

            principal.Top = (panelPrincipal.Height - principal.Height) / 2;
            principal.Left = (panelPrincipal.Width - principal.Width) / 2;

            lblBanner.Left = (panelBanner.Width - lblBanner.Width) / 2;
            lblBanner.Top = (panelBanner.Height - lblBanner.Height) / 2;

            panel5.Top = (panelPedidos.Height - panel5.Height) / 2;
            panel5.Left = (panelPedidos.Width - panel5.Width) / 2;
        }

        private void button3_Click(object sender, EventArgs e) {
            // ExitThread ends the message loop on this thread, which closes its open forms without
            // asking.
            Application.ExitThread();
        }

        /// <summary>
        /// Refreshes the clock labels in the same formats used at login. "h:mm:ss tt" is a 12-hour
        /// time with an AM/PM designator.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            lblHora.Text = DateTime.Now.ToString("h:mm:ss tt");
            lblFecha.Text = DateTime.Now.ToShortDateString();
        }

        private void infoCuchillaToolStripMenuItem_Click(object sender, EventArgs e) {
        }

        #region "Venta de Productos"

        /// <summary>
        /// Resets every piece of sale state to a blank ticket: counters, totals, the product grid,
        /// input fields and button states. Pay, format and button7 start disabled. Code entry, the
        /// attendant field, save and transform are enabled, and focus returns to the code box for
        /// the next scan.
        /// </summary>
        private void Limpia_Pantalla() {
            error = 0;
            fechaTicket = "";
            estatus = 0;
            this.lblEstatusTicket.Text = "";
            this.lblEstatusTicket.BackColor = Color.Transparent;
            btnPagar.Enabled = false;
            btnGeneraFormato.Enabled = false;
            txtAtiende.Enabled = true;
            button1.Enabled = true;
            btnTransformar.Enabled = true;
            // The ampersand makes Alt+G the keyboard shortcut for the save button. The text is
            // restored here because it can differ while a ticket is in progress.
            button1.Text = "&Guardar";
            this.totalVenta = 0;
            lblTicket.Text = "0";
            // Clearing the grid rows drops every product line of the current ticket. Nothing is
            // saved here first.
            productos.Rows.Clear();
            txtCodigo.Text = "";
            txtTicket.Text = "";
            txtAtiende.Text = "";
            // All four amount boxes go back to "0.00", matching totalVenta being set to 0 above.
            txtSubtotal.Text = "0.00";
            txtTotal.Text = "0.00";
            txtIva.Text = "0.00";
            txtDescuento.Text = "0.00";
            // The first radio option becomes the default again for the new ticket.
            radioButton1.Checked = true;
            txtCodigo.Enabled = true;
            productos.ReadOnly = false;
            button7.Enabled = false;
            txtCodigo.Focus();
            // Empties the pending insert text so nothing from the previous ticket carries over.
            oVenta.cadenaInsert = "";
        }

        #endregion "Venta de Productos"

        /// <summary>
        /// A new sale simply resets the screen. Whatever was on the current ticket is dropped.
        /// </summary>
        private void nuevaVentaToolStripMenuItem_Click(object sender, EventArgs e) {
            this.Limpia_Pantalla();
        }

        /// <summary>
        /// Cancelling does the same reset as a new sale. Nothing is written back from the ticket
        /// here.
        /// </summary>
        private void cancelarToolStripMenuItem_Click(object sender, EventArgs e) {
            this.Limpia_Pantalla();
        }

        #region "Controles"

        /// <summary>
        /// Designer-created controls. InitializeComponent assigns them in the constructor.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem archivoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nuevaVentaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cancelarToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem nuevoPedidoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nuevaFacturaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nuevoPresupuestoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem salirToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem catalogosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clientesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lineasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem marcasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem provedoresToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem usuariosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem financieroToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pagosYLiquidacionesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inventarioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem movimientosDeAlmacenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recalculoDeInventariosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listadoDeProductosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ventasDelDiaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem facturacionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listadoDeFacturasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ayudaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem acercaDeToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblNombreUsuario;
        private System.Windows.Forms.ToolStripStatusLabel toolPedido;
        private System.Windows.Forms.ToolStripStatusLabel toolCredito;
        private System.Windows.Forms.ToolStripStatusLabel toolClientes;
        private System.Windows.Forms.ToolStripStatusLabel toolProveedores;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button cmdDescuento;
        private System.Windows.Forms.TextBox txtDescuento;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtIva;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtSubtotal;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker txtFecha;
        private System.Windows.Forms.TextBox txtTicket;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Product grid of the current ticket. Limpia_Pantalla clears its rows and makes it
        /// editable again.
        /// </summary>
        private System.Windows.Forms.DataGridView productos;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblFecha;
        private System.Windows.Forms.Label lblHora;
        /// <summary>
        /// Clock timer whose Tick handler refreshes lblHora and lblFecha.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TextBox txtAtiende;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ToolStripMenuItem usuariosToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem municipiosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem coloniasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configurarImpresorasToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.Timer banner;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem pedidosDelClienteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem porProductosToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolProductos;
        private System.Windows.Forms.ToolStripMenuItem sucursalesToolStripMenuItem;
        private System.Windows.Forms.CheckBox devolver;
        private System.Windows.Forms.ToolStripMenuItem nuevaNotaInternaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cancelacionesDevolucionesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem egresosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem egresosToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem nuevaNotaSinEnvioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configurarMensajesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cargarPedidoToolStripMenuItem;
        private System.Windows.Forms.DateTimePicker txtFechaInicial;
        private System.Windows.Forms.DateTimePicker txtFechaFinal;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnActualizar;
        private System.Windows.Forms.ListView lstEnvios;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem actualizacionDePreciosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem obtenerCambiosDeSucursalesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ordenDeCompraToolStripMenuItem;
        private System.Windows.Forms.Button btnPagar;
        private System.Windows.Forms.Label lblEstatusTicket;
        private System.Windows.Forms.TextBox lblTicket;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem deMovimientosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem parametrosGeneralesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calendarioDeComprasToolStripMenuItem;
        private System.Windows.Forms.PictureBox imgCargar;
        private System.Windows.Forms.ToolStripMenuItem ordenDeCompraToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem calendarioDeConteoToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip subMenuAtipica;
        private System.Windows.Forms.ToolStripMenuItem obtenerFormatoDeConteoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clasificarProductosAYBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calendarioDeComprasToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem otrosToolStripMenuItem;
        private System.Windows.Forms.Button btnImprimirReporte;
        private System.Windows.Forms.Label lblMensaje;
        private System.Windows.Forms.ToolStripMenuItem ordenDeTraspasoToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel lblNotificaciones;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel logoSucursal;
        private System.Windows.Forms.Panel panelPedidos;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panelPrincipal;
        /// <summary>
        /// Ticket panel. It is enabled only while a user is logged in and is centered in
        /// panelPrincipal by ajustar.
        /// </summary>
        private System.Windows.Forms.Panel principal;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ToolStripStatusLabel lblEstatusMostrarOcultar;
        private System.Windows.Forms.ToolStripMenuItem actualizacionAutomáticaToolStripMenuItem;
        private System.Windows.Forms.Panel panelBanner;
        private System.Windows.Forms.Label lblBanner;
        private System.Windows.Forms.Button btnGeneraFormato;
        private System.Windows.Forms.ColumnHeader nombreUsuarioManda;
        private System.Windows.Forms.ColumnHeader observacionesManda;
        /// <summary>
        /// Declared public, unlike the other controls, so code outside this form can reach this
        /// timer.
        /// </summary>
        public System.Windows.Forms.Timer timerPedidos;
        private System.Windows.Forms.Button btnTransformar;
        private System.Windows.Forms.ToolStripMenuItem camionesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gastosCamionesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gastosTransporteToolStripMenuItem;
        private System.Windows.Forms.ListView lstPedidos;
        private System.Windows.Forms.ColumnHeader cPedido;
        private System.Windows.Forms.ColumnHeader cDescripcion;
        private System.Windows.Forms.ColumnHeader usuarioOrigen;
        private System.Windows.Forms.ColumnHeader SucursalOrigen;
        private System.Windows.Forms.ColumnHeader UsuarioDestino;
        private System.Windows.Forms.ColumnHeader SucursalDestino;
        private System.Windows.Forms.ColumnHeader tipoNota;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader nombreUsuarioRecibe;
        private System.Windows.Forms.ColumnHeader observacionesRecibe;
        private System.Windows.Forms.ToolStripMenuItem créditosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sueldosYSalariosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem faltantesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem prestamoToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem devolucionesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualDeUsuarioToolStripMenuItem;
        private System.Windows.Forms.TabControl tabPedidos;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnaCantidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnaImporte;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        /// <summary>
        /// Session menu items. Login and logout keep exactly one of them enabled at a time.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuIniciarSesion;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem mnuCerrarSesion;
        private System.Windows.Forms.ImageList listaImagenesEstatus;
        private System.Windows.Forms.GroupBox groupBox1;

        #endregion "Controles"

    }
}
