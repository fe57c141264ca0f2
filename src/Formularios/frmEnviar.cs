/*
 * Shows one order shipment between branches and moves it through its monitoring steps. Inicializar
 * is the entry point: it stores the origin and destination ids in Modulos.Globales, checks the
 * remote connection, fills the branch list, and then either loads a stored shipment (mode 3) or
 * pre-fills a new one, before showing the form modally. The Aceptar handler (button2_Click) either
 * advances a stored shipment's status or, for a new one, validates the inputs, copies the client
 * and colony to the remote database, saves the shipment, and pushes its envios row and product
 * lines. Much of the form's state is shared between handlers: estatusEnvio, oEnvio, and the id
 * lists idSucursal and idUsuario, which run in step with the combo box items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Configuration;
using MySql.Data.MySqlClient;


namespace SelbeFen.Formularios
{
    public partial class frmEnviar : Form
    {
        /// <summary>
        /// Numeric note type taken from the tipos map. It picks which viewer btnVisualizar opens
        /// (1, 2 or 3, 4). Value 2 forces the "Por Firma" collection status. It stays 0 when
        /// Inicializar gets a blank tipo.
        /// </summary>
        int tipoNota;
        /// <summary>
        /// Numeric total parsed from Inicializar's total text for a new shipment;
        /// chkMontosCeros_CheckedChanged restores txtTotal from it when the box is unchecked.
        /// </summary>
        private double total;
        private frmAuntenticar autenticar;
        /// <summary>
        /// Mode 3 means a stored shipment is loaded and the collection fields are locked. Mode 2
        /// drops the configured local branch from the destination list and shows it as the origin.
        /// </summary>
        private int modoOperacion;
        /// <summary>
        /// Status that drives both procesarImpresos and button2_Click. Values 1 to 5 map to the
        /// Impreso, Cargado, En ruta and Entregado steps, 6 shows the cancelled banner and 7 shows
        /// the blocked banner. cargarEnvio overwrites it from the database, and the cancel and view
        /// handlers also change it.
        /// </summary>
        private int estatusEnvio;
        /// <summary>
        /// Set by the caller before Inicializar; the value 1 opens the form as a read-only view,
        /// with Aceptar and Ver pedido hidden.
        /// </summary>
        public int origen;
        /// <summary>
        /// Shared by loading, saving, status changes, cancelling and blocking; its ids come either
        /// from Inicializar in mode 3 or from cargarParametrosEnvio.
        /// </summary>
        private Clases.Envio oEnvio = new Clases.Envio();
        private Clases.Pedido oPedido = new Clases.Pedido();
        /// <summary>
        /// Used only on the path that replaces a shipment already sent with the same
        /// characteristics.
        /// </summary>
        private Clases.Pedido oPedidoReenviar = new Clases.Pedido();
        private frmPedido fPedido;
        private frmCredito fCredito;
        private frmNotaSinEnvio fNotaSinEnvio;
        /// <summary>
        /// Parallel to cboSucursal.Items: idSucursal[i] is the id of the branch shown at index i.
        /// Both are cleared and refilled together, so a selected index can always be mapped back to
        /// an id.
        /// </summary>
        private List<string> idSucursal = new List<string>();
        private Clases.Sucursal oSucursal = new Clases.Sucursal();
        /// <summary>
        /// Parallel to cboUsuario.Items in the same way; refilled by cargarUsuarios each time the
        /// branch changes.
        /// </summary>
        private List<string> idUsuario = new List<string>();
        private Clases.Usuario oUsuario = new Clases.Usuario();
        /// <summary>
        /// Maps the tipo text passed to Inicializar to tipoNota. Inicializar indexes it directly,
        /// so a non-blank text that is not a key throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, int> tipos = new Dictionary<string, int>();
        /// <summary>
        /// cargarTipos must run here, because Inicializar reads tipos.
        /// </summary>
        public frmEnviar()
        {
            InitializeComponent();
            cargarTipos();
            Modulos.Globales.cambiarColor(new List<Control> {
                this, btnVisualizar, btnCancelar, btnCancelarenvio, btnAceptar }, Modulos.Globales.ColorElemento.PANEL_TICKETS);
        }

        /// <summary>
        /// Turns null into an empty string and escapes the text for use inside the single-quoted
        /// values of the hand-built insert statements. A DBNull column also becomes an empty
        /// string, since its ToString returns "".
        /// </summary>
        private static string Escapar(object valor)
        {
            return MySqlHelper.EscapeString(valor == null ? "" : valor.ToString());
        }

        /// <summary>
        /// Forces the window size at load, replacing the client size set in InitializeComponent.
        /// </summary>
        private void frmEnviar_Load(object sender, EventArgs e)
        {
            this.Size = new System.Drawing.Size(520, 605);
        }

        /// <summary>
        /// Returns 1 when the remote check fails, in which case the form is closed without being
        /// shown. Otherwise it returns 0 only after the modal dialog has closed, so the caller
        /// blocks until the user leaves the form.
        /// </summary>
        public int Inicializar(string idPedido, string Cliente, string entrega, string total, int modoOperacion,
            int idUsuarioOrigen, int idSucursalOrigen, int idUsuarioDestino, int idSucursalDestino, string tipo, int estatusEnvio)
        {            
            this.modoOperacion = modoOperacion;
            // These four ids stay in Modulos.Globales after the form closes.
            Modulos.Globales.idSucursalOrigen = idSucursalOrigen;
            Modulos.Globales.idUsuarioOrigen = idUsuarioOrigen;
            Modulos.Globales.idSucursalDestino = idSucursalDestino;
            Modulos.Globales.idUsuarioDestino = idUsuarioDestino;
            this.estatusEnvio = estatusEnvio;

            // A blank tipo leaves tipoNota at 0, so no viewer matches in btnVisualizar_Click.
            if (tipo.Trim().Length > 0)
                tipoNota = tipos[tipo];

            // Setting the index fires cboEstatusCobro_SelectedIndexChanged. Outside mode 3 it sets
            // abono to "0.00" and restan to txtTotal.Text, which is still empty here; the
            // new-shipment branch below then overwrites both.
            cboEstatusCobro.SelectedIndex = 0;

            
            //Revisa si hay conexion con el internet y el servidor está disponible
            if (Modulos.Globales.oQueryInternetInformacionEnvios.EjecutarSelect("select now();") != 0)
            {
                MessageBox.Show("La nota no se puede enviar debido a que no hay conexion con la base de datos.", this.Text);
                this.Close();                
                return 1;
            }

            Cursor.Current = Cursors.WaitCursor;
            // Must run before cargarEnvio. cargarEnvio maps the stored destination id to a combo
            // index through idSucursal, and setting that index fires cargarUsuarios, which fills
            // idUsuario in time for the user lookup.
            cargarSucursales();
            if (modoOperacion == 3)//Cargar los Parámetros del Envío Ya existente
            {
                // Only the text before the first '-' is parsed; for example, "457-A" gives 457,
                // and text without a dash is parsed whole.
                oEnvio.idPedido = int.Parse(idPedido.Split('-').First());
                oEnvio.idUsuarioOrigen = idUsuarioOrigen;
                oEnvio.idSucursalOrigen = idSucursalOrigen;
                oEnvio.idUsuarioDestino = idUsuarioDestino;
                oEnvio.idSucursalDestino = idSucursalDestino;
                // cargarEnvio replaces estatusEnvio with the stored value, so procesarImpresos
                // works from the database status rather than the one passed in.
                cargarEnvio();                
                procesarImpresos();
            }
            else//Cargar los parámetros del Envío a efectuarse
            {
                // New shipment: restan starts equal to the total and abono at zero, which matches
                // the "Por Cobrar" index selected above.
                txtPedido.Text = idPedido;
                txtCliente.Text = Cliente;
                txtEntrega.Text = entrega;
                txtTotal.Text = total;
                txtRestan.Text = total;
                txtAbono.Text = "0.00";
                txtFecha.Text = DateTime.Now.ToString();

                btnVisualizar.Visible = false;
                txtObservacionesEntrega.ReadOnly = true;
                txtObservacionesSalida.ReadOnly = true;
                txtChofer.ReadOnly = true;
                txtChecador.ReadOnly = true;
                // The total text must parse as a double in the current culture, or a
                // FormatException escapes Inicializar.
                this.total = double.Parse(total);
                btnCancelarenvio.Visible = false;

                // Credit notes are fixed to "Por Firma" (index 3). The selection change runs the
                // handler again, which zeroes abono and sets restan to the total.
                if (tipoNota == 2)
                {
                    cboEstatusCobro.SelectedIndex = 3;
                    cboEstatusCobro.Enabled = false;
                }
            }

            Cursor.Current = Cursors.Default;
            // Read-only view: every monitoring text box is locked and both action buttons are
            // hidden.
            if (origen == 1)
            {
                txtObservacionesEntrega.ReadOnly = true;
                txtObservacionesSalida.ReadOnly = true;
                txtChofer.ReadOnly = true;
                txtChecador.ReadOnly = true;
                btnVisualizar.Visible = false;
                btnAceptar.Visible = false;                
            }
            else
            {
                // Cancelling is offered only for stored shipments that have not reached status 5.
                btnCancelarenvio.Visible = this.estatusEnvio < 5 && modoOperacion == 3;
                // This overrides the visibility set by procesarImpresos. With status 1, for
                // example, Aceptar becomes visible again, and clicking it then only closes the
                // form.
                btnAceptar.Visible = !(this.estatusEnvio == 6);
            }

            // Ver pedido ends up visible only for a stored shipment opened outside the read-only
            // view, whatever the branches above set.
            btnVisualizar.Visible = modoOperacion == 3 && origen != 1;
            // The global flag is open for exactly as long as ShowDialog blocks.
            Modulos.Globales.estatusVentanaEnvios = Modulos.Globales.VentanaEnvios.ESTA_ABIERTA;
            this.ShowDialog();
            Modulos.Globales.estatusVentanaEnvios = Modulos.Globales.VentanaEnvios.ESTA_CERRADA;

            return 0;
        }
        /// <summary>
        /// Maps estatusEnvio onto the monitoring panel: it checks the current step's radio button,
        /// paints completed steps green, and unlocks only the fields the next Aceptar step
        /// validates. Status 3 unlocks the departure fields that validaEntradas(4) requires, and
        /// status 4 unlocks the delivery observations that validaEntradas(5) requires.
        /// Modulos.Globales.esImpreso is 0 only for status 1 and 1 for statuses 2 to 5.
        /// </summary>
        private void procesarImpresos()
        {
            // Default before the status checks; statuses 1 and 2 hide it again.
            btnAceptar.Visible = true;            

            if (this.estatusEnvio == 1)
            {
                Modulos.Globales.esImpreso = 0;
                rImpreso.Checked = true;
                txtObservacionesSalida.ReadOnly = true;
                txtObservacionesEntrega.ReadOnly = true;
                txtChofer.ReadOnly = true;
                txtChecador.ReadOnly = true;
                btnAceptar.Visible = false;
                // Blocking is offered only while the shipment has not been printed;
                // button1_Click_1 enforces the same rule.
                btnBloquear.Visible = true;
            }

            if (this.estatusEnvio == 2)
            {
                Modulos.Globales.esImpreso = 1;
                rImpreso.BackColor = Color.Green;
                rCargando.Checked = true;
                txtObservacionesSalida.ReadOnly = true;
                txtObservacionesEntrega.ReadOnly = true;
                txtChofer.ReadOnly = true;
                txtChecador.ReadOnly = true;
                btnAceptar.Visible = false;
            }

            if (this.estatusEnvio == 3)
            {
                Modulos.Globales.esImpreso = 1;
                rImpreso.BackColor = Color.Green;
                rCargando.BackColor = Color.Green;
                rSalida.Checked = true;
                txtObservacionesSalida.ReadOnly = false;
                txtChofer.ReadOnly = false;
                txtChecador.ReadOnly = false;
                txtObservacionesEntrega.ReadOnly = true;
            }

            if (this.estatusEnvio == 4)
            {
                Modulos.Globales.esImpreso = 1;
                rImpreso.BackColor = Color.Green;
                rCargando.BackColor = Color.Green;
                rSalida.BackColor = Color.Green;
                sEntregado.Checked = true;
                txtObservacionesSalida.ReadOnly = true;
                txtChofer.ReadOnly = true;
                txtChecador.ReadOnly = true;
                txtObservacionesEntrega.ReadOnly = false;                
            }

            if (this.estatusEnvio == 5)
            {
                Modulos.Globales.esImpreso = 1;
                rImpreso.BackColor = Color.Green;
                rCargando.BackColor = Color.Green;
                rSalida.BackColor = Color.Green;
                sEntregado.BackColor = Color.Green;

                this.sEntregado.Checked = true;                
                this.txtObservacionesSalida.ReadOnly = true;
                this.txtChofer.ReadOnly = true;
                this.txtChecador.ReadOnly = true;
                this.txtObservacionesEntrega.ReadOnly = true;                
            }

            // Cancelled: shows the banner whose text cargarEnvio filled with the cancellation
            // time.
            if (this.estatusEnvio == 6)
            {
                lblMensaje.Visible = true;
                this.txtObservacionesSalida.ReadOnly = true;
                this.txtChofer.ReadOnly = true;
                this.txtChecador.ReadOnly = true;
                this.txtObservacionesEntrega.ReadOnly = true;
            }

            // Blocked: reuses the same banner with its own colour and text.
            if (this.estatusEnvio == 7)
            {
                lblMensaje.BackColor = Color.DarkKhaki;
                lblMensaje.Visible = true;
                lblMensaje.Text = "Pedido Bloqueado";
                this.txtObservacionesSalida.ReadOnly = true;
                this.txtChofer.ReadOnly = true;
                this.txtChecador.ReadOnly = true;
                this.txtObservacionesEntrega.ReadOnly = true;
            }

            // txtTotal holds "N"-formatted text such as "1,234.50", which double.Parse accepts
            // because its default style allows group separators. A zero total checks the box, and
            // its handler then rewrites txtTotal as "0.00".
            chkMontosCeros.Enabled = false;
            chkMontosCeros.Checked = double.Parse(txtTotal.Text) == 0 ? true : false;
        }
        /// <summary>
        /// Fills every field from oEnvio.tablaEnvios and locks all the inputs. If several rows come
        /// back, the last row's values remain. The table is released afterwards; nothing changes if
        /// ObtenerInformacionEnvio fails.
        /// </summary>
        private void cargarEnvio()
        {
            if (oEnvio.ObtenerInformacionEnvio() == 0)
            {
                foreach (DataRow dr in this.oEnvio.tablaEnvios.Rows)
                {
                    txtPedido.Text = dr["idPedido"].ToString();
                    txtCliente.Text = dr["cliente"].ToString();
                    txtEntrega.Text = dr["entrega"].ToString();
                    // The stored total is reformatted with "N", for example 1234.5 becomes
                    // "1,234.50" in a culture that uses commas.
                    txtTotal.Text = double.Parse(dr["total"].ToString()).ToString("N");
                    txtOrigen.Text = dr["origen"].ToString();
                    // The ids are kept in Tag for btnVisualizar_Click and
                    // guardarInformacionPedidoBdLocal, which parse them back.
                    txtOrigen.Tag = dr["idSucursalOrigen"].ToString();
                    // IndexOf gives -1 when the destination branch is not in the loaded list, and
                    // index -1 leaves the combo with no selection. A valid index fires
                    // cargarUsuarios, which refills idUsuario before the next line looks it up.
                    cboSucursal.SelectedIndex = int.Parse(idSucursal.IndexOf(dr["idSucursalDestino"].ToString()).ToString());
                    cboUsuario.SelectedIndex = int.Parse(idUsuario.IndexOf(dr["idUsuarioDestino"].ToString()).ToString());
                    txtEnvia.Text = dr["envia"].ToString();
                    txtEnvia.Tag = dr["idUsuarioOrigen"].ToString();
                    txtFecha.Text = dr["fecha"].ToString();
                    this.txtComentarios.Text = dr["descripcion"].ToString();
                    this.txtObservacionesSalida.Text = dr["observacionSalida"].ToString();
                    this.txtObservacionesEntrega.Text = dr["observacionEntrega"].ToString();
                    this.txtChecador.Text = dr["checador"].ToString();
                    this.txtChofer.Text = dr["chofer"].ToString();
                    // Replaces the status passed to Inicializar; procesarImpresos and
                    // button2_Click use this value.
                    this.estatusEnvio = int.Parse(dr["estatusEnvio"].ToString());

                    cboSucursal.Enabled = false;
                    cboUsuario.Enabled = false;
                    txtEnvia.ReadOnly = true;
                    txtComentarios.ReadOnly = true;
                    chkPagado.Enabled = false;
                    btnAceptar.Visible = false;
                    cboEstatusCobro.Enabled = false;
                    txtFechaPago.Enabled = false;
                    txtAbono.ReadOnly = true;
                    txtRestan.ReadOnly = true;

                    // The stored "pagado" value is used directly as the index into the four
                    // collection states. The change handler does nothing here because the mode is
                    // 3.
                    cboEstatusCobro.SelectedIndex = int.Parse(dr["pagado"].ToString().Trim());
                    // Only the first ten characters, the date part, are parsed, so any time
                    // portion is ignored.
                    txtFechaPago.Value = DateTime.Parse(dr["fechaPago"].ToString().Substring(0,10));
                    txtAbono.Text = double.Parse(dr["montoAbono"].ToString().Trim()).ToString("N");
                    txtRestan.Text = double.Parse(dr["montoRestante"].ToString().Trim()).ToString("N");

                    lblImpreso.Text = dr["horaImpresion"].ToString().Trim();
                    lblCargando.Text = dr["horaCarga"].ToString().Trim();
                    lblEnRuta.Text = dr["horaSalida"].ToString().Trim();
                    lblEntregado.Text = dr["horaEntrega"].ToString().Trim();
                    // Pre-filled banner text; procesarImpresos shows it only for status 6, and
                    // status 7 replaces it.
                    lblMensaje.Text = "Cancelado - " + dr["horaCancelacion"].ToString().Trim();
                }
                oEnvio.tablaEnvios = null;
            }
        }
        /// <summary>
        /// Rebuilds the destination user list for the selected branch. cboSucursal must have a
        /// valid selection, or idSucursal[-1] throws ArgumentOutOfRangeException.
        /// </summary>
        private void cargarUsuarios()
        {
            idUsuario.Clear();
            cboUsuario.Items.Clear();

            oUsuario.idSucursal = int.Parse(idSucursal[cboSucursal.SelectedIndex]);

            if (oUsuario.ObtenerUsuariosEnvio() == 0)
            {
                foreach (DataRow dr in this.oUsuario.tablaUsuarios.Rows)
                {
                    idUsuario.Add(dr["idUsuario"].ToString());                    
                    cboUsuario.Items.Add(dr["usuario"].ToString());
                }
                oUsuario.tablaUsuarios = null;
            }
        }
        /// <summary>
        /// Loads the branch catalog from the remote side. In mode 2 the configured local branch is
        /// left out of the destination list and its description goes into txtOrigen instead; in
        /// every other mode all branches are listed.
        /// </summary>
        private void cargarSucursales()
        {
            idSucursal.Clear();
            cboSucursal.Items.Clear();

            if (oSucursal.CargarSucursalesInternet() == 0)
            {
                foreach (DataRow dr in this.oSucursal.tablaSucursales.Rows)
                {
                    // AppSettings["sucursal"] must exist, since ToString is called on it for every
                    // row.
                    if (!dr["idSucursal"].ToString().Equals(ConfigurationManager.AppSettings["sucursal"].ToString()) || modoOperacion != 2)
                    {
                        idSucursal.Add(dr["idSucursal"].ToString());
                        cboSucursal.Items.Add(dr["descripcion"].ToString());
                    }

                    if (dr["idSucursal"].ToString().Equals(ConfigurationManager.AppSettings["sucursal"].ToString()) && modoOperacion == 2)
                        txtOrigen.Text = dr["descripcion"].ToString();
                }
                oSucursal.tablaSucursales = null;
            }
            else
            {
                MessageBox.Show("Error al cargar el catálogo de Sucursales", this.Text);
            }
        }
        /// <summary>
        /// Salir resets the send flag before closing; the Escape key does the same.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Modulos.Globales.esEnvio = 0;
            this.Close();
        }
        /// <summary>
        /// The estatus argument is the status being moved to. Moving to 4 (en ruta) requires the
        /// departure observations, the checker and the driver; moving to 5 requires the delivery
        /// observations. Any other value always passes. Missing items are gathered into one
        /// message.
        /// </summary>
        private bool validaEntradas(int estatus)
        {
            string cadenaAncho = "";
            if (estatus == 4)
            {
             if (txtObservacionesSalida.Text.Trim().Length == 0)
                 cadenaAncho += "-->Unas Observaciones de Salida.\n";

                if (txtChecador.Text.Trim().Length == 0)
                    cadenaAncho += "-->El checador que validó la Salida.\n";

                if (txtChofer.Text.Trim().Length == 0)
                    cadenaAncho += "-->El chofer.\n";
            }

            if (estatus == 5)
            {
                if (txtObservacionesEntrega.Text.Trim().Length == 0)
                    cadenaAncho += "-->Las observaciones de la Entrega.\n";                
            }            
            
            if (cadenaAncho.Trim().Length == 0)
                return true;
            
            MessageBox.Show("Favor de especificar:\n" + cadenaAncho, this.Text);
            return false;
        }
        /// <summary>
        /// Copies the monitoring fields into oEnvio and asks it to change the remote status. Any
        /// exception is shown as a message, and the callers in button2_Click close the form either
        /// way.
        /// </summary>
        private void cambiarEstatusInternet( int opcion, int estatus)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                this.oEnvio.opcion = opcion;
                // txtPedido must hold a plain integer here; cargarEnvio fills it from the idPedido
                // column.
                this.oEnvio.idPedido = int.Parse(txtPedido.Text);
                this.oEnvio.observacionSalida = this.txtObservacionesSalida.Text.Trim();                
                this.oEnvio.ObservacionEntrega = this.txtObservacionesEntrega.Text.Trim();
                this.oEnvio.checador = this.txtChecador.Text.Trim();
                this.oEnvio.chofer = this.txtChofer.Text.Trim();
                this.oEnvio.estatus = estatus;
                this.oEnvio.CambiarEstatusInternet();
            }
            catch 
            {
                MessageBox.Show("Ocurrio un error mientras se Guardaban los cambios.", this.Text);
            }

            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Aceptar. For a stored shipment it advances one step: 2 goes to 3, 3 goes to 4 after
        /// validating departure data, and 4 goes to 5 after validating delivery data and copying
        /// the row locally. Statuses 5, 6, 1 and 7 just close. Any other status, such as a new
        /// shipment, runs the full send below.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (estatusEnvio == 2)
            {
                this.cambiarEstatusInternet(17, 3);
                this.Close();
                return;
            }

            if (estatusEnvio == 3)
            {

                if (!this.validaEntradas(4))
                {
                    return;
                }

                this.cambiarEstatusInternet(12, 4);
                this.Close();
                return;
            }

            if (estatusEnvio == 4)
            {
                if (!this.validaEntradas(5))
                {
                    return;
                }

                this.cambiarEstatusInternet(13, 5);
                // Errors in the local copy are swallowed, so the form still closes after the
                // remote status change.
                try
                {
                    guardarInformacionPedidoBdLocal();
                }
                catch
                {
                }
                this.Close();
                return;
            }

            if (this.estatusEnvio == 5 || this.estatusEnvio == 6 || this.estatusEnvio == 1 || this.estatusEnvio == 7)
            {
                this.Close();
                return;
            }
            // Full send of a new shipment. The steps are: validate the inputs, load oEnvio, make
            // sure the client and colony exist remotely, save the shipment (replacing any earlier
            // one), and then push the product lines and the envios row.
            Cursor.Current = Cursors.WaitCursor;

            //Valida entradas de texto
            if (!validaEntradas())
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            //Carga las entradas del textbox
            cargarParametrosEnvio();

            //Busca información del cliente y la envía a internet            
            if (!buscarClienteInternet())
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            // A result of 1 or 6 means a matching shipment already exists and must be replaced,
            // with the user's consent and authorization. Any other result goes straight to
            // GuardarEnvio.
            int estatus = oEnvio.ValidaEnvioExistente();

            if (estatus == 1 || estatus == 6)
            {
                //Valida Clave de Autorización
                int resultado = 0;
                string cadenaAncho = "";
                if (MessageBox.Show("El pedido " + oEnvio.idPedido.ToString() +
                    " ya ha sido enviado con anterioridad con las mismas Caracteristicas.\nDesea reemplazar el existente por este?",
                    "Envío de Pedidos", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }
                autenticar = new frmAuntenticar();
                // A non-zero result from the authorization dialog aborts the replacement without
                // deleting anything.
                if (autenticar.Inicializar(ref resultado, ref cadenaAncho, 1) != 0)
                {
                    autenticar = null;
                    Cursor.Current = Cursors.Default;
                    return;
                }
                autenticar = null;                

                //Elimina datos existentes
                try
                {
                    oPedidoReenviar.idPedido = oEnvio.idPedido;
                    oPedidoReenviar.idSucursal = oEnvio.idSucursalOrigen;
                    oPedidoReenviar.idCliente = oEnvio.idSucursalDestino;

                    // Inventory is returned for the earlier shipment only when its status is not
                    // 6.
                    if (estatus != 6)
                        oPedidoReenviar.RegresarInventarioFrenteCancelado(33);

                    // The same three deletes run on the local connection (oQuery) and the remote
                    // one (oQueryInternet), so both sides are cleared before GuardarEnvio writes
                    // the new shipment.
                    string Query = string.Format("delete from pedidosenviados where idPedido={0} and idSucursalOrigen={1} and idSucursalDestino={2}; " +
                                "delete from envios where idPedido={0} and idSucursal={1} and idSucursalDestino={2}; " +
                                "delete from productosenvio where idPedido={0} and idSucursal={1} and idSucursalDestino={2};",
                                oEnvio.idPedido, oEnvio.idSucursalOrigen, oEnvio.idSucursalDestino);
                    string QueryF = string.Format("delete from pedidosenviados where idPedido={0} and idSucursalOrigen={1} and idSucursalDestino={2}; " +
                                "delete from envios where idPedido={0} and idSucursal={1} and idSucursalDestino={2}; " +
                                "delete from productosenvio where idPedido={0} and idSucursal={1} and idSucursalDestino={2};",
                                oEnvio.idPedido, oEnvio.idSucursalOrigen, oEnvio.idSucursalDestino);
                    Modulos.Globales.oQuery.EjecutarSelect(Query);
                    Modulos.Globales.oQueryInternet.EjecutarSelect(QueryF);
                    // The save result replaces estatus, so the block below runs only when the
                    // re-save returns 0.
                    estatus = oEnvio.GuardarEnvio();
                }
                catch 
                {
                    MessageBox.Show("No se pudo reemplazar el pedido anterior por el actual. Intente nuevamente.", this.Text);
                    Cursor.Current = Cursors.Default;
                    return;
                }
            }
            else
            {
                estatus = oEnvio.GuardarEnvio();
            }

            // Any non-zero save result leaves the form open without a message.
            if (estatus == 0)
            {
                string envios = "";
                string productosEnvio = "";
                Modulos.Globales.esEnvio = 0;
                string query;
                //Se revisará si hay algo que seleccionar del pedido
                if (Modulos.Globales.resultadoClonadoEnvios.Rows.Count == 0)
                {
                    this.Close();
                    return;
                }  

                //Variables para la selección de productos a removerse
                List<String> idProductos = new List<string>();
                Dictionary<string, string> productosConNuevoValor = new Dictionary<string, string>();

                // When the user picks products, the selection form fills productosConNuevoValor,
                // which maps each chosen renglon to its new quantity text, and fills idProductos.
                if (MessageBox.Show("El pedido " + oEnvio.idPedido.ToString() + " contiene " + Modulos.Globales.resultadoClonadoEnvios.Rows.Count +
                    " Productos .\n¿Desea seleccionar cuales se enviarán?", "Envío de Pedidos", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Formularios.frmSeleccionaProductos frmSeleccionaProductos = new Formularios.frmSeleccionaProductos();
                    frmSeleccionaProductos.seleccionarProductos(oEnvio.idPedido, Modulos.Globales.resultadoClonadoEnvios, ref idProductos, ref productosConNuevoValor);
                }


                //Remueve los elementos no seleccionados de la colección de productos de la venta
                if (productosConNuevoValor.Count > 0)
                {
                    List<DataRow> indicesRemover = new List<DataRow>();
                    foreach (DataRow dr in Modulos.Globales.resultadoClonadoEnvios.Rows)
                    {
                        if (!productosConNuevoValor.ContainsKey(dr["renglon"].ToString()))                        
                            indicesRemover.Add(dr);
                    }

                    foreach (DataRow dr in indicesRemover)
                        Modulos.Globales.resultadoClonadoEnvios.Rows.Remove(dr);                    
                }

                // Builds one multi-row insert: every row ends with "," except the last, which ends
                // with ";". For example, two rows give "insert into productosenvio
                // values(...),(...);". The column order is idPedido, idProducto, price, quantity,
                // idSucursal, renglon, estatusRenglon, destination branch.
                productosEnvio = "insert into productosenvio values";
                int i = 0;
                // This local total hides the field of the same name. It sums price times quantity
                // over the remaining rows; for example, rows priced 10.5 × 2 and 4 × 3 give 33.
                // With Montos Ceros checked every price counts as 0, so the total is 0.
                double total = 0;
                string cantidad = "0";

                foreach (DataRow dr in Modulos.Globales.resultadoClonadoEnvios.Rows)
                {
                    i++;                    

                    // The chosen quantity wins when a selection was made; otherwise the row's own
                    // cantidad is used.
                    if (productosConNuevoValor.Count > 0)
                        cantidad = productosConNuevoValor[dr["renglon"].ToString()];
                    else
                        cantidad = dr["cantidad"].ToString();


                    if (i == Modulos.Globales.resultadoClonadoEnvios.Rows.Count)
                        productosEnvio = productosEnvio + "(" + dr["idPedido"].ToString() + "," + dr["idProducto"].ToString() + "," +
                            (this.chkMontosCeros.Checked ? "0.00" : dr["precio"].ToString()) + "," + double.Parse(cantidad) + "," + dr["idSucursal"].ToString() + "," +
                            dr["renglon"].ToString() + "," + dr["estatusRenglon"].ToString() + "," + oEnvio.idSucursalDestino.ToString() + ");";
                    else
                        productosEnvio = productosEnvio + "(" + dr["idPedido"].ToString() + "," + dr["idProducto"].ToString() + "," +
                            (this.chkMontosCeros.Checked ? "0.00" : dr["precio"].ToString()) + "," + double.Parse(cantidad) + "," + dr["idSucursal"].ToString() + "," +
                            dr["renglon"].ToString() + "," + dr["estatusRenglon"].ToString() + "," + oEnvio.idSucursalDestino.ToString() + "),";

                    total += double.Parse(this.chkMontosCeros.Checked ? "0.00" : dr["precio"].ToString()) * double.Parse(cantidad);
                }


                //Recupera la información del pedido insertada y la guarda en Remoto.
                query = "select * from envios where idPedido=" + oEnvio.idPedido.ToString() + " and idSucursal=" +
                    oEnvio.idSucursalOrigen.ToString() + " and tipo=" + Modulos.Globales.TipoNota.ToString() +
                    " and idSucursalDestino=" + oEnvio.idSucursalDestino.ToString() + ";";

                // Re-reads the envios row that GuardarEnvio just wrote locally, so it can be
                // copied to the remote side column by column.
                Modulos.Globales.oQuery.Limpiar();
                if (Modulos.Globales.oQuery.EjecutarSelect(query) != 0)
                {
                    this.Close();
                    return;
                }

                // More than one matching row closes the form without sending anything remotely.
                if (Modulos.Globales.oQuery.Resultado.Rows.Count > 1)
                {
                    this.Close();
                    return;
                }

                envios = "insert into envios values(";
                foreach (DataRow dr1 in Modulos.Globales.oQuery.Resultado.Rows)
                {
                    // The monto column is replaced by the computed total only when the user made a
                    // product selection. The fecha column is reformatted as yyyy-MM-dd HH:mm:ss,
                    // and esFrente's boolean text becomes '1' or '0'.
                    envios = envios + dr1["idPedido"].ToString() + ",'" + Escapar(dr1["direccionEntrega"]) + "','" + Escapar(dr1["referencias"]) +
                         "'," + dr1["idCliente"].ToString() + "," + dr1["idUsuario"].ToString() + ",'" + Convert.ToDateTime(dr1["fecha"].ToString()).ToString("yyyy-MM-dd HH:mm:ss") + "'," +
                         dr1["idSucursal"].ToString() + ",'" + Escapar(dr1["recibe"]) + "','" + Escapar(dr1["telefono"]) + "'," + dr1["estatus"].ToString() + "," +
                         dr1["flete"].ToString() + "," + (idProductos.Count == 0 ? dr1["monto"].ToString() : total.ToString()) + "," + dr1["impreso"].ToString() + ",'" + Escapar(dr1["nombeUsuario"]) + 
                         "','" + Escapar(dr1["entrega"]) + "'," + dr1["tipo"].ToString() + ",'" + Escapar(dr1["entrecalles"]) + "','" + Escapar(dr1["motivoCancelacion"]) + "'," +
                         dr1["estatusPedido"].ToString() + ",'" + (dr1["esFrente"].ToString().ToLower() == "true" ? "1" : "0") + "','" + 
                         Escapar(dr1["llaveComprobante"]) + "','" + dr1["idSucursalDestino"].ToString() + "');";
                }

                oPedido.idPedido                = oEnvio.idPedido;
                oPedido.idSucursal              = oEnvio.idSucursalOrigen;
                oPedido.cadenaInsert            = productosEnvio;
                // idCliente receives the destination branch id here, as it does on the replace and
                // cancel paths.
                oPedido.idCliente               = oEnvio.idSucursalDestino;
                oPedido.monto                   = total;
                oPedido.GuardarDatosEnvio();

                oEnvio.total = total;
                // The envios row and the product lines are sent as one batch on the information
                // connection, and only when GuardarEnvioInternet returns 0.
                if (oEnvio.GuardarEnvioInternet() == 0)
                {
                    Modulos.Globales.oQueryInternetInformacionEnvios.EjecutarSelect(envios + " " + productosEnvio);
                    MessageBox.Show("El Pedido se envió correctamente.", this.Text);
                }
                else
                    MessageBox.Show("Ocurrió un error al guardar la informacion del envio", this.Text);
                // The form closes whether the remote save succeeded or failed.
                this.Close();
            }
            Cursor.Current = Cursors.WaitCursor;
        }
        /// <summary>
        /// Copies the form into oEnvio. Both combos must have a selection (checked by
        /// validaEntradas()), and every amount text must parse as a double.
        /// </summary>
        private void cargarParametrosEnvio()
        {
            oEnvio.idPedido             = int.Parse(txtPedido.Text);
            oEnvio.idUsuarioOrigen      = Modulos.Globales.Usuario;
            oEnvio.idSucursalOrigen     = int.Parse(ConfigurationManager.AppSettings["sucursal"].ToString());
            oEnvio.idUsuarioDestino     = int.Parse(idUsuario[cboUsuario.SelectedIndex]);
            oEnvio.idSucursalDestino    = int.Parse(idSucursal[cboSucursal.SelectedIndex]);
            oEnvio.descripcion          = txtComentarios.Text.Trim();
            oEnvio.envia                = txtEnvia.Text.Trim();
            oEnvio.recibe               = cboUsuario.Text;
            oEnvio.cliente              = txtCliente.Text.Trim();
            oEnvio.entrega              = txtEntrega.Text.Trim();
            oEnvio.total                = double.Parse(txtTotal.Text.Trim());
            oEnvio.pagado               = cboEstatusCobro.SelectedIndex;
            // The payment date is sent as yyyy-MM-dd, without a time.
            oEnvio.fechaPago            = txtFechaPago.Value.ToString("yyyy-MM-dd");
            oEnvio.montoAbono           = double.Parse(txtAbono.Text.Trim());
            oEnvio.montoRestante        = double.Parse(txtRestan.Text.Trim());
            // The paying branch is recorded only for "Pagado" (index 2); every other state stores
            // 0.
            oEnvio.idSucursalPago       = cboEstatusCobro.SelectedIndex == 2 ? int.Parse(ConfigurationManager.AppSettings["sucursal"].ToString()) : 0;
        }
        /// <summary>
        /// After delivery, copies the shipment's envios row from the remote information database
        /// into the local one. Its local esFrente=1 row is deleted and a new row is inserted with
        /// esFrente forced to '1'. It relies on the Tag ids set by cargarEnvio, so it only works
        /// for a loaded shipment. If the select fails or returns no rows, nothing is written.
        /// </summary>
        private void guardarInformacionPedidoBdLocal()
        {
            string query = "";
            oEnvio.idPedido = int.Parse(txtPedido.Text);
            oEnvio.idUsuarioOrigen = int.Parse(txtEnvia.Tag.ToString());
            oEnvio.idSucursalOrigen = int.Parse(txtOrigen.Tag.ToString());
            oEnvio.idUsuarioDestino = int.Parse(idUsuario[cboUsuario.SelectedIndex]);
            oEnvio.idSucursalDestino = int.Parse(idSucursal[cboSucursal.SelectedIndex]);
            oEnvio.tipo = tipoNota;

            string queryEliminar = string.Format("delete from envios where idPedido='{0}' and idSucursal='{1}' and tipo='{2}' and idSucursalDestino='{3}' and esFrente=1; ",
                oEnvio.idPedido, oEnvio.idSucursalOrigen, oEnvio.tipo, oEnvio.idSucursalDestino);


            string Query = string.Format("select * from envios where idPedido='{0}' and idSucursal='{1}' and tipo='{2}' and idSucursalDestino='{3}'",
                oEnvio.idPedido, oEnvio.idSucursalOrigen, oEnvio.tipo, oEnvio.idSucursalDestino);

            Modulos.Globales.oQueryInternetInformacionEnvios.Limpiar();

            if (Modulos.Globales.oQueryInternetInformacionEnvios.EjecutarSelect(Query) == 0 && Modulos.Globales.oQueryInternetInformacionEnvios.Resultado.Rows.Count > 0)
            {
                // Only the first matching row is copied.
                DataRow dr1 = Modulos.Globales.oQueryInternetInformacionEnvios.Resultado.Rows[0];
                query = "insert into envios values (";
                query = query + dr1["idPedido"].ToString() + ",'" + Escapar(dr1["direccionEntrega"]) + "','" + 
                Escapar(dr1["referencias"]) + "'," + dr1["idCliente"].ToString() + ","
                     + dr1["idUsuario"].ToString() + ",'" + Convert.ToDateTime(dr1["fecha"].ToString()).ToString("yyyy-MM-dd HH:mm:ss") + "'," +
                     dr1["idSucursal"].ToString() + ",'" + Escapar(dr1["recibe"]) + "','" +
                     Escapar(dr1["telefono"]) + "'," + dr1["estatus"].ToString() + "," + dr1["flete"].ToString() + "," +
                     dr1["monto"].ToString() + "," + dr1["impreso"].ToString() + ",'" + Escapar(dr1["nombeUsuario"]) + "','" +
                     Escapar(dr1["entrega"]) + "'," + dr1["tipo"].ToString() + ",'" + Escapar(dr1["entrecalles"]) + "','" +
                     Escapar(dr1["motivoCancelacion"]) + "'," +
                     dr1["estatusPedido"].ToString() + ",'1','" + Escapar(dr1["llaveComprobante"]) + "','" + dr1["idSucursalDestino"].ToString() + "');";

                Modulos.Globales.oQuery.Limpiar();
                // The delete and the insert run as one batch, so the old row is removed before the
                // new one is added.
                if (Modulos.Globales.oQuery.EjecutarSelect(queryEliminar + query) != 0)
                {
                    MessageBox.Show("Ocurrió un error al guardar la informacion del envio", this.Text);
                    return;
                }
            }
        }
        /// <summary>
        /// Makes sure the order's client and its colony exist remotely before the shipment is
        /// saved, inserting them from the local catalogs when missing. It returns false, after
        /// showing a message, when the local order lookup or either remote insert fails.
        /// </summary>
        private Boolean buscarClienteInternet()
        {
            Clases.Cliente oCliente = new Clases.Cliente();
            Clases.Colonia oColonia = new Clases.Colonia();
            string query = "select A.*,B.idColonia from pedidos A inner join " +
            "clientes B on (A.idCliente=B.idCliente and A.idSucursal=B.idSucursal) where " +
            "A.idPedido=" + oEnvio.idPedido.ToString() + " and A.idSucursal=" + oEnvio.idSucursalOrigen.ToString() +
            " and A.tipo=" + Modulos.Globales.TipoNota.ToString() + ";";

            Modulos.Globales.oQuery.Limpiar();
            // An empty result still passes this check; Rows[0] below then throws inside the try,
            // and the client message is shown.
            if (Modulos.Globales.oQuery.EjecutarSelect(query) != 0)
            {
                MessageBox.Show("No se encontró información del pedido para Enviar. Intentelo nuevamente.", this.Text);
                return false;
            }

            try
            {
                /*Busca si existe el cliente en internet y lo guarda si no existe*/
                Modulos.Globales.oQueryInternet.Limpiar();
              // The fourth column of the local order row is used as the client id.
              // Modulos.Globales.cuantosInternet is then read as the row count of this remote
              // lookup.
              Modulos.Globales.oQueryInternet.EjecutarSelect("select idCliente from clientes where idCliente=" +
                    Modulos.Globales.oQuery.Resultado.Rows[0][3].ToString() + " and idSucursal=" + oEnvio.idSucursalOrigen.ToString() + ";");

                if (Modulos.Globales.cuantosInternet == 0)
                {
                    oCliente.idCliente = int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0][3].ToString());
                    oCliente.BuscarClientes();
                    Modulos.Globales.oQueryInternet.Limpiar();
                    Modulos.Globales.oQueryInternet.EjecutarSelect("insert into clientes (idCliente,descripcion," +
                    "telefono,celular,direccion,estatus,referencias,recibe,idMunicipio,idColonia,alerta,entrecalles,estatusCliente,idSucursal)values(" +
                    "'" + oCliente.idCliente + "','" + Escapar(oCliente.descripcion) + "','" + Escapar(oCliente.telefono) + "','" +
                    Escapar(oCliente.celular) + "','" + Escapar(oCliente.direccion) + "','" + Escapar(oCliente.estatus) + "','" + Escapar(oCliente.referencias)
                    + "','" + Escapar(oCliente.recibe) + "','" + oCliente.idMunicipio + "','" + oCliente.idColonia + "','" +
                    Escapar(oCliente.alerta) + "','" + Escapar(oCliente.entreCalles) + "','" + Escapar(oCliente.estatusCliente) + "','" +
                    oEnvio.idSucursalOrigen + "')");
                }
            }
            catch
            {
                MessageBox.Show("El cliente no existe en internet, y no se pudo guardar. Intentelo nuevamente.", this.Text);
                return false;
            }

            try
            {
                /*Busca si existe la colonia en internet y la guarda si no*/
                Modulos.Globales.oQueryInternet.Limpiar();
                Modulos.Globales.oQueryInternet.EjecutarSelect("select idColonia from colonias where idColonia=" +
                Modulos.Globales.oQuery.Resultado.Rows[0]["idColonia"].ToString() +
                    " and idSucursal=" + oEnvio.idSucursalOrigen.ToString() + ";");
                // The same existence check as for the client, using the idColonia column added by
                // the join.
                if (Modulos.Globales.cuantosInternet == 0)
                {
                    oColonia.idColonia = int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0]["idColonia"].ToString());
                    oColonia.InformacionColonia();
                    Modulos.Globales.oQueryInternet.Limpiar();
                    // The estatus and estatusColonia columns are always inserted as 1 for a copied
                    // colony.
                    Modulos.Globales.oQueryInternet.EjecutarSelect("insert into colonias (idColonia,descripcion,idMunicipio," +
                    "estatus,flete,parametro,cp,fleteDomingo,idSucursal,estatusColonia,nemonico)values('" + oColonia.idColonia +
                    "','" + Escapar(oColonia.descripcion) + "','" + oColonia.idMunicipio + "','" + 1 + "','" + oColonia.flete
                        + "','" + Escapar(oColonia.parametro) + "','" + Escapar(oColonia.cp) + "','" + oColonia.fleteDomingo + "','" + oEnvio.idSucursalOrigen + "','" + 1 + "','" + Escapar(oColonia.nemonico) + "')");
                }
            }
            catch
            {
                MessageBox.Show("La colonia del cliente no existe en Internet, y no se pudo guardar. Intentelo nuevamente.", this.Text);
                return false;
            }


            return true;
        }
        /// <summary>
        /// Checks for a new send: a real order number, a destination branch and user, a sender
        /// name, and a positive payment when "Pago parcial" (index 1) is chosen. txtAbono must
        /// parse as a double, or the check throws.
        /// </summary>
        private bool validaEntradas()
        {
            string cadenaAncho = "";

            if (txtPedido.Text == "0")
                cadenaAncho += "-->Un pedido válido para enviar.\n";

            if (this.cboSucursal.SelectedIndex == -1)
                cadenaAncho += "-->Una Sucursal de Destino.\n";

            if (this.cboUsuario.SelectedIndex == -1)
                cadenaAncho += "-->Un Usuario de Destino.\n";

            if (this.txtEnvia.Text.Trim().Length == 0)
                cadenaAncho += "-->Quien envia el pedido.\n";

            if (double.Parse(txtAbono.Text.Trim()) <= 0.0 && cboEstatusCobro.SelectedIndex == 1)
                { txtAbono.Focus(); cadenaAncho += "-->Un abono mayor a Cero ó cambie el estatus del Pedido.\n"; }

            
            if (cadenaAncho.Trim().Length == 0)
                return true;


            MessageBox.Show("Favor de especificar:\n" + cadenaAncho, this.Text);
            return false;
        }
        /// <summary>
        /// KeyPreview is set on the form, so Escape closes it even while a child control has focus.
        /// </summary>
        private void frmEnviar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Modulos.Globales.esEnvio = 0;
                this.Close();
            }
        }
        /// <summary>
        /// Changing the branch rebuilds the user list, which leaves cboUsuario without a selection.
        /// </summary>
        private void cboSucursal_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.cargarUsuarios();
            Cursor.Current = Cursors.Default;
        }
        private void txtEnvia_Leave(object sender, EventArgs e)
        {
            txtEnvia.Text = txtEnvia.Text.ToUpper();
        }
        private void txtComentarios_Leave(object sender, EventArgs e)
        {
            txtComentarios.Text = txtComentarios.Text.ToUpper();
        }
        /// <summary>
        /// Opens the viewer for the note type, after deciding whether printing is still too early.
        /// diferenciaDias is the truncated day count to the payment date plus one. The cut-off hour
        /// is 15, or 12 on Saturday and Sunday. For example, at 10:00 with a date of tomorrow, the
        /// gap is 14 hours, so Days is 0 and diferenciaDias is 1, the hour is below 15 and today is
        /// earlier, so printing is blocked; at 16:00 it is allowed. A date two days away is blocked
        /// at any hour.
        /// </summary>
        private void btnVisualizar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            DateTime date = DateTime.Now;

            TimeSpan diferencia = txtFechaPago.Value - date;

           int diferenciaDias = diferencia.Days + 1;

           Modulos.Globales.bloqueoImprimir = 0;

            int horaImpresion = 15;

            if (Modulos.Globales.diaDeLaSemana.Equals("DOMINGO") || Modulos.Globales.diaDeLaSemana.Equals("SABADO"))
            {
                horaImpresion = 12;
            }

            DateTime dt1 = new DateTime(date.Year, date.Month, date.Day);
            DateTime dt2 = new DateTime(txtFechaPago.Value.Year, txtFechaPago.Value.Month, txtFechaPago.Value.Day);

            int hora = date.Hour;

            // A date in the past gives zero or a negative count, and printing is not blocked.
            if (diferenciaDias > 0)
            {
                if (diferenciaDias > 1 || (diferenciaDias == 1 && hora < horaImpresion && dt1 < dt2))
                {
                    MessageBox.Show(string.Format("El Pedido #{0} esta programado para el dia {1} por lo que deberá de imprimirse un día antes despues de las {2} horas",
                    txtPedido.Text, txtFechaPago.Text, horaImpresion), this.Text);
                    Modulos.Globales.bloqueoImprimir = 1; 
                }
               
            }

            Modulos.Globales.esRecepcion = 1;

            // Each viewer gets the order, the origin ids from the Tag values, the destination ids
            // from the parallel lists, the note type, and the payment texts; a tipoNota of 0 opens
            // none.
            if (tipoNota == 1)
            {
                fPedido = new frmPedido();
                fPedido.Inicializa(int.Parse(txtPedido.Text), int.Parse(txtEnvia.Tag.ToString()), int.Parse(txtOrigen.Tag.ToString()), int.Parse(idUsuario[cboUsuario.SelectedIndex]),
                int.Parse(idSucursal[cboSucursal.SelectedIndex]), tipoNota, this.txtAbono.Text, this.txtRestan.Text);
            }

            if (tipoNota == 2 || tipoNota == 3)
            {
                fCredito = new frmCredito();
                fCredito.Inicializa(int.Parse(txtPedido.Text), int.Parse(txtEnvia.Tag.ToString()), int.Parse(txtOrigen.Tag.ToString()), int.Parse(idUsuario[cboUsuario.SelectedIndex]),
                int.Parse(idSucursal[cboSucursal.SelectedIndex]), tipoNota, this.txtAbono.Text, this.txtRestan.Text);
            }

            if (tipoNota == 4)
            {
                fNotaSinEnvio = new frmNotaSinEnvio();
                fNotaSinEnvio.Inicializa(int.Parse(txtPedido.Text), int.Parse(txtEnvia.Tag.ToString()), int.Parse(txtOrigen.Tag.ToString()), int.Parse(idUsuario[cboUsuario.SelectedIndex]),
                int.Parse(idSucursal[cboSucursal.SelectedIndex]), tipoNota, this.txtAbono.Text, this.txtRestan.Text);
            }

            // When esImpreso is 1 and the En ruta step is not yet green (it is green only for
            // statuses 4 and 5), the panel is moved to en ruta, estatusEnvio is set to 2 and the
            // form closes.
            if (Modulos.Globales.esImpreso == 1 && rSalida.BackColor != Color.Green)
            {
                rImpreso.BackColor = Color.Green;
                rImpreso.Enabled = false;
                rSalida.Checked = true;

                txtObservacionesSalida.ReadOnly = false;
                btnAceptar.Visible = true;
                txtChecador.ReadOnly = false;
                txtChofer.ReadOnly = false;
                estatusEnvio = 2;

                this.Close();
            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Run once from the constructor; calling it again would throw because Dictionary.Add
        /// rejects duplicate keys.
        /// </summary>
        private void cargarTipos()
        {
            tipos.Add("Pedido", 1);
            tipos.Add("Credito", 2);
            tipos.Add("Mayoreo", 3);
            tipos.Add("Sin Envio", 4);
        }
        /// <summary>
        /// Unchecking restores the original total, formatted with "N", for example 1500 becomes
        /// "1,500.00".
        /// </summary>
        private void chkMontosCeros_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMontosCeros.Checked)
                txtTotal.Text = "0.00";
            else            
                txtTotal.Text = total.ToString("N");            
        }

        /// <summary>
        /// Applies only outside mode 3. "Por Cobrar" (0) and "Por Firma" (3) zero the payment and
        /// owe the full total. "Pago parcial" (1) opens the payment field for input. "Pagado" (2)
        /// sets the payment to the total and nothing remaining.
        /// </summary>
        private void cboEstatusCobro_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            if (this.modoOperacion != 3)
            {
                if (cboEstatusCobro.SelectedIndex == 0 || cboEstatusCobro.SelectedIndex == 3)
                {
                    txtAbono.ReadOnly = true;
                    txtAbono.Text = "0.00";
                    txtRestan.Text = txtTotal.Text;
                }

                if (cboEstatusCobro.SelectedIndex == 1)
                {
                    txtAbono.ReadOnly = false;
                    txtAbono.Focus();
                }

                if (cboEstatusCobro.SelectedIndex == 2)
                {
                    txtAbono.ReadOnly = true;
                    txtAbono.Text = this.txtTotal.Text;
                    txtRestan.Text = "0.00";
                }
            }
        }

        /// <summary>
        /// Recomputes the remaining amount when the user leaves an editable payment field. For
        /// example, with a total of 1,000.00 and a payment of 250, restan becomes "750.00". A
        /// payment equal to the total switches to "Pagado", and that handler sets abono and restan.
        /// A payment above the total is refused and the full total is owed. Non-numeric text skips
        /// all the checks.
        /// </summary>
        private void txtAbono_Leave(object sender, EventArgs e)
        {
            double abono = 0;
            double total = double.Parse(this.txtTotal.Text.Trim());
            if (double.TryParse(txtAbono.Text.Trim(), out abono))
            {
               if (abono <= 0.0 && !this.txtAbono.ReadOnly)
                    this.txtRestan.Text = txtTotal.Text;

               if (abono > total && !this.txtAbono.ReadOnly)
               {
                   MessageBox.Show("El valor del Abono no puede ser Mayor al Valor total de la Venta.", this.Text);
                   this.txtAbono.Focus();
                   this.txtRestan.Text = txtTotal.Text;
               }

               if (abono == total && !txtAbono.ReadOnly)
               {
                   // Locked before the index change, so the "Pagado" handler's rewrite of abono
                   // cannot re-enter this logic as an editable field.
                   txtAbono.ReadOnly = true;
                   this.cboEstatusCobro.SelectedIndex = 2;
                   this.txtRestan.Text = "0.00";
               }

               if (abono < total && abono > 0 && !this.txtAbono.ReadOnly)
                   this.txtRestan.Text = (total - abono).ToString("N");
            }
            Modulos.Globales.resetValor(txtAbono);
        }

        /// <summary>
        /// Filters special characters first, then restricts the payment field to numeric input.
        /// </summary>
        private void txtAbono_KeyPress(object sender, KeyPressEventArgs e)
        {
            Modulos.Globales.validaCaracteresEspeciales(e);
            Modulos.Globales.soloNumeros(e, txtAbono);
        }

        /// <summary>
        /// Cancels a received shipment after confirmation and authorization. The authorization
        /// dialog writes its text into oEnvio.ObservacionEntrega through the ref argument. After a
        /// successful remote cancel, estatusEnvio becomes 5, so Aceptar then only closes the form;
        /// inventory is returned only when the shipment had not been printed yet.
        /// </summary>
        private void btnCancelarenvio_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Confirma que desea Cancelar la Remisión " + txtPedido.Text + " Recibida",
                "Envío de Pedidos", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            //Valida Clave de Autorización
            int resultado = 0;
            autenticar = new frmAuntenticar();
            if (autenticar.Inicializar(ref resultado, ref  oEnvio.ObservacionEntrega, 0) != 0)
            {
                autenticar = null;               
                Cursor.Current = Cursors.Default;
                return;
            }
            autenticar = null;            

            if (oEnvio.CancelarPedidoEnviadoInternet() == 0)
            {
                oPedido.idPedido = oEnvio.idPedido;
                oPedido.idSucursal = oEnvio.idSucursalOrigen;
                oPedido.idCliente = oEnvio.idSucursalDestino;

                lblMensaje.Visible = true;
                btnCancelarenvio.Visible = false;

                if (estatusEnvio == 1)
                {
                   estatusEnvio = 5;
                   return; 
                }
                else
                {
                    estatusEnvio = 5;
                    oPedido.RegresarInventarioFrenteCancelado(32);
                }                
            }
        }

        /// <summary>
        /// Each read-only or free-text box passes its keystrokes through the same special-character
        /// filter.
        /// </summary>
        private void txtPedido_KeyPress(object sender, KeyPressEventArgs e)
        {
            Modulos.Globales.validaCaracteresEspeciales(e);
        }

        private void txtOrigen_KeyPress(object sender, KeyPressEventArgs e)
        {
            Modulos.Globales.validaCaracteresEspeciales(e);
        }

        private void txtFecha_KeyPress(object sender, KeyPressEventArgs e)
        {
            Modulos.Globales.validaCaracteresEspeciales(e);
        }

        private void txtCliente_KeyPress(object sender, KeyPressEventArgs e)
        {
            Modulos.Globales.validaCaracteresEspeciales(e);
        }

        private void txtEntrega_KeyPress(object sender, KeyPressEventArgs e)
        {
            Modulos.Globales.validaCaracteresEspeciales(e);
        }

        private void txtTotal_KeyPress(object sender, KeyPressEventArgs e)
        {
            Modulos.Globales.validaCaracteresEspeciales(e);
        }

        private void txtRestan_KeyPress(object sender, KeyPressEventArgs e)
        {
            Modulos.Globales.validaCaracteresEspeciales(e);
        }

        private void txtEnvia_KeyPress(object sender, KeyPressEventArgs e)
        {
            Modulos.Globales.validaCaracteresEspeciales(e);
        }

        private void txtComentarios_KeyPress(object sender, KeyPressEventArgs e)
        {
            Modulos.Globales.validaCaracteresEspeciales(e);
        }

        private void txtObservacionesSalida_KeyPress(object sender, KeyPressEventArgs e)
        {
            Modulos.Globales.validaCaracteresEspeciales(e);
        }

        private void txtChofer_KeyPress(object sender, KeyPressEventArgs e)
        {
            Modulos.Globales.validaCaracteresEspeciales(e);
        }

        private void txtChecador_KeyPress(object sender, KeyPressEventArgs e)
        {
            Modulos.Globales.validaCaracteresEspeciales(e);
        }

        /// <summary>
        /// Same filter for the delivery observations.
        /// </summary>
        private void txtObservacionesEntrega_KeyPress(object sender, KeyPressEventArgs e)
        {
            Modulos.Globales.validaCaracteresEspeciales(e);
        }

        /// <summary>
        /// Blocks a shipment that has not been printed yet (status 1), after confirmation and
        /// authorization. On remote success the blocked banner is shown, the button is hidden, and
        /// the authorization text is placed in the delivery observations box. estatusEnvio itself
        /// is left unchanged here.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            if (estatusEnvio != 1)
            {
                MessageBox.Show("El Bloqueo solo puede realizarse cuando el Envio no ha sido Impreso. \nFavor de validar", "Envío de Pedidos");
                return;
            }

            if (MessageBox.Show("Confirma que desea Bloquear el Envío " + txtPedido.Text, "Envío de Pedidos", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            //Valida Clave de Autorización
            int resultado = 0;            
            autenticar = new frmAuntenticar();
            if (autenticar.Inicializar(ref resultado, ref  oEnvio.ObservacionEntrega, 0) != 0)
            {
                autenticar = null;
                Cursor.Current = Cursors.Default;
                return;
            }
            autenticar = null;
            

            if (oEnvio.BloquearPedidoEnviadoInternet() == 0)
            {
                MessageBox.Show("El Bloqueo del Envío " + txtPedido.Text + " se ha realizado correctamente.", "Envío de Pedidos");
                lblMensaje.BackColor = Color.DarkKhaki;
                lblMensaje.Visible = true;                
                lblMensaje.Text = "Pedido Bloqueado";
                btnBloquear.Visible = false;
                txtObservacionesEntrega.Text = oEnvio.ObservacionEntrega;
            }
        }

    }
}
